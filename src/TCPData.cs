/*
 * Holds the CMM and host IP addresses and ports, with constructor defaults that GetTCPData
 * overwrites from the children of the TCP element. Unlike in GPIBData and SerialData, these fields
 * belong to each instance.
 */
using System;
using System.Xml;	// includes XmlNode class

namespace BelriRix
{
	class TCPData : ITCPData
	{
		private int m_nCmmIPPort;
		private int m_nHostIPPort;
		private string m_sCmmIPAddress;
		private string m_sHostIPAddress;

		public TCPData()
		{
			m_nCmmIPPort = 4712;
			m_nHostIPPort = 4714;
			m_sCmmIPAddress = "203.0.113.202";
			m_sHostIPAddress = "203.0.113.155";
		}

		public void GetTCPData(XmlNode node)
		{
			foreach (XmlNode child in node)
			{
				// Each child needs a text node. Port text that Convert.ToInt32 rejects throws,
				// with the earlier children already applied.
				string str = child.FirstChild.Value;
				switch (child.Name)
				{
					case "CMMAddress-IP":
						m_sCmmIPAddress = str;
						break;
					case "CMMPort-IP":
						m_nCmmIPPort = System.Convert.ToInt32(str);
						break;
					case "HostAddress-IP":
						m_sHostIPAddress = str;
						break;
					case "HostPort-IP":
						m_nHostIPPort = System.Convert.ToInt32(str);
						break;

					default:
						break;
				}
			}
		}

		#region ITCPData Members: Properties
		int ITCPData.CmmIPPort
		{
			get { return m_nCmmIPPort; }
			set { m_nCmmIPPort = value; }
		}
		int ITCPData.HostIPPort
		{
			get { return m_nHostIPPort; }
			set { m_nHostIPPort = value; }
		}
		string ITCPData.CmmIPAddress
		{
			get { return m_sCmmIPAddress; }
			set { m_sCmmIPAddress = value; }
		}
		string ITCPData.HostIPAddress
		{
			get { return m_sHostIPAddress; }
			set { m_sHostIPAddress = value; }
		}

		#endregion
	}
}
