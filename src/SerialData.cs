/*
 * Holds serial port settings read from the SERIAL element and builds a port configuration string
 * from them. The fields are static, so all instances share one set of values, and each constructor
 * call resets that set to the defaults.
 */
using System;
using System.Xml;	// includes XmlNode class

namespace BelriRix
{
	class SerialData : ISerialData
	{
		private static bool
			m_bHWFlowControl;
		private static int
			m_nBaudRate,
			m_nSize;
		private static string
			m_sCommString,
			m_sDevice,
			m_sParity,
			m_sStopBits;

		public SerialData()
		{
			m_bHWFlowControl = true;
			m_nBaudRate = 9600;
			m_nSize = 8;
			m_sCommString = null;
			m_sDevice = "COM7";
			m_sParity = "None";
			m_sStopBits = "1";
		}

		/// <summary>
		/// Overwrites only the settings whose tags appear. Each tag needs a text child, and numeric
		/// text that Convert rejects throws partway through the loop.
		/// </summary>
		public void GetSerialData(XmlNode node)
		{
			foreach (XmlNode child in node)
			{
				string str = child.FirstChild.Value;
				switch (child.Name)
				{
					case "BaudRate":
						m_nBaudRate = System.Convert.ToInt32(str);
						break;
					case "FlowControlHW":
						m_bHWFlowControl = System.Convert.ToBoolean(str);
						break;
					case "COM":
						m_sDevice = str;
						break;
					case "Parity":
						m_sParity = str;
						break;
					case "Size":
						m_nSize = System.Convert.ToInt32(str);
						break;
					case "StopBits":
						m_sStopBits = str;
						break;
					default:
						break;
				}
			}
		}

		#region ISerialData Members: Properties & Methods
		bool ISerialData.HWFlowControl
		{
			get { return m_bHWFlowControl; }
			set { m_bHWFlowControl = value; }
		}
		int ISerialData.BaudRate
		{
			get { return m_nBaudRate; }
			set { m_nBaudRate = value; }
		}
		string ISerialData.Device
		{
			get { return m_sDevice; }
			set { m_sDevice = value; }
		}
		string ISerialData.Parity
		{
			get { return m_sParity; }
			set { m_sParity = value; }
		}
		int ISerialData.Size
		{
			get { return m_nSize; }
			set { m_nSize = value; }
		}
		string ISerialData.StopBits
		{
			get { return m_sStopBits; }
			set { m_sStopBits = value; }
		}
		/// <summary>
		/// Joins the device, baud rate, first parity letter, data size and stop bits, so the
		/// defaults give "COM7:9600,N,8,1". An empty parity string throws IndexOutOfRangeException.
		/// </summary>
		string ISerialData.CommString()
		{    // Pass in the baud rate, port, parity, data size, and stop bits to config com port
			m_sCommString = null;

			m_sCommString = m_sDevice;		// serial com port

			m_sCommString += ":";
			m_sCommString += m_nBaudRate.ToString();
			m_sCommString += ",";
			// Appends a single char, so "Even" contributes only 'E'.
			m_sCommString += m_sParity[0];
			m_sCommString += ",";
			m_sCommString += m_nSize.ToString();
			m_sCommString += ",";
			m_sCommString += m_sStopBits;
			return m_sCommString;
		}

		#endregion
	}
}
