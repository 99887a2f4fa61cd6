using System;
using System.Xml;

namespace BelriRix {
	class SerialData : ISerialData {
		protected bool m_bHWFlowControl;
		protected int m_nBaudRate;
		protected int m_nSize;
		protected string m_sDevice;
		protected string m_sParity;
		protected string m_sStopBits;

		/// <summary>
		/// These defaults stay in effect for any setting the file omits.
		/// </summary>
		public SerialData () {
			m_bHWFlowControl = false;
			m_nBaudRate = 19200;
			m_nSize = 8;
			m_sDevice = "COM1";
			m_sParity = "ODD";
			m_sStopBits = "ONESTOPBIT";
		}

		/// <summary>
		/// A child with no text first child throws a null reference; a bad Baud, Size or
		/// HWFlowControl value throws a conversion exception.
		/// </summary>
		public void GetSerialData (XmlNode node) {
			foreach (XmlNode child in node) {
				string value = child.FirstChild.Value;

				switch (child.Name) {
					case "Device":
						m_sDevice = value;
						break;
					case "Baud":
						m_nBaudRate = Convert.ToInt32(value);
						break;
					case "HWFlowControl":
						m_bHWFlowControl = Convert.ToBoolean(value);
						break;
					case "Parity":
						m_sParity = value;
						break;
					case "StopBits":
						m_sStopBits = value;
						break;
					case "Size":
						m_nSize = Convert.ToInt32(value);
					break;
				}
			}
		}

		bool ISerialData.HWFlowControl {
			get { return m_bHWFlowControl; }
			set { m_bHWFlowControl = value; }
		}

		int ISerialData.BaudRate {
			get { return m_nBaudRate; }
			set { m_nBaudRate = value; }
		}

		int ISerialData.Size {
			get { return m_nSize; }
			set { m_nSize = value; }
		}

		string ISerialData.CommString () {
			// Only the first letter of the parity is used, and Substring throws if Parity is
			// empty. With the defaults this gives "COM1 19200 O,8,ONESTOPBIT".
			string szPort = m_sDevice + " " + m_nBaudRate.ToString() + " " + m_sParity.Substring(0, 1) + "," + m_nSize.ToString() + "," + m_sStopBits;
			return szPort;
		}

		string ISerialData.Device {
			get { return m_sDevice; }
			set { m_sDevice = value; }
		}

		string ISerialData.Parity {
			get { return m_sParity; }
			set { m_sParity = value; }
		}

		string ISerialData.StopBits {
			get { return m_sStopBits; }
			set { m_sStopBits = value; }
		}
	}
}
