/*
 * Walks a loaded configuration document along the same element names that the data classes read.
 * ReadConfigData takes the root, WriteMisc and WriteCommTypeInfo look for the Misc and CommInfo
 * children, and the per-section methods visit each known child below them. Each level returns true
 * only when a call below it returned true for at least one matching child. ReadConfigData needs
 * both top-level results to be true.
 */
using System.Xml;                     // includes XmlNode class



namespace BelriRix
{
	class ConfigMgrCom
	{

		#region constructor

		public ConfigMgrCom()
		{
			m_nBinary = 0;
		}
		#endregion
		#region others
		/// <summary>
		/// Returns false when the document has no root element. The &amp;&amp; stops after
		/// WriteMisc, so WriteCommTypeInfo runs only when WriteMisc returned true.
		/// </summary>
		public bool ReadConfigData( BelriRix.IDocument hIDoc)
		{
			bool bRtn = false;
			XmlElement root = hIDoc.Doc.DocumentElement; // obtain Configuration node

			if(root != null)
			{
				if(WriteMisc( root ) && WriteCommTypeInfo( root ))
					bRtn = true;

			}
			return bRtn;
		}
		#endregion

		#region binaryMisc
		/// <summary>
		/// Every Misc child is visited, and one true result is enough for true. A root with no Misc
		/// child gives false.
		/// </summary>
		private bool WriteMisc(XmlNode node)
		{
			bool bRtn = false;
			{
				foreach (XmlNode child in node)
				{
					switch (child.Name)
					{
						case "Misc":
						if( WriteMiscChild( child ))
							bRtn = true;
							break;
						default:
							break;
					}
				}
			}
			return bRtn;
		}
		/// <summary>
		/// Each recognised child must hold a text node, because FirstChild.Value throws
		/// NullReferenceException when FirstChild is null.
		/// </summary>
		private bool WriteMiscChild(XmlNode node)
		{
			bool bRtn = false;
			foreach (XmlNode child in node)
			{
				switch (child.Name)
				{
					case "AxisX":
					{
						string sAxis = child.FirstChild.Value;
					}
					break;
					case "AxisY":
					{
						string sAxis = child.FirstChild.Value;
					}
					break;
					case "AxisZ":
					{
						string sAxis = child.FirstChild.Value;
					}
					break;
					case "Terminator":
					{
						string sTerm = child.FirstChild.Value;
					}
					break;
					case "HasJogbox":
					{
						string sVal = child.FirstChild.Value;
					}
					break;
					case "HasRotaryTable":
					{
						string sVal = child.FirstChild.Value;
					}
					break;
					case "IsArmMachine":
					{
						string sVal = child.FirstChild.Value;
					}
					break;
					case "ReadoutButton":
					{
						string sVal = child.FirstChild.Value;
					}
					break;
					case "RequestInterval":
					{
						string sREcord = child.FirstChild.Value;
					}
					break;
					case "ReverseIJKVector":
					{
						string sVal = child.FirstChild.Value;
					}
					break;
					case "Transport":
					{
						string sXportLayer = child.FirstChild.Value;
					}
					break;
					case "XYZscale":
					{
						string sREcord = child.FirstChild.Value;
					}
					break;
					default:
						break;
				}
			}
			return bRtn;
		}
		#endregion

		#region binaryCommType
		private bool WriteCommTypeInfo(XmlNode node)
		{
			bool bRtn = false;

			foreach (XmlNode child in node)
			{
				switch (child.Name)
				{
					case "CommInfo":
						if(WriteCommTypeInfoChild(child))
							bRtn = true;
						break;
					default:
						break;
				}
			}
			return bRtn;
		}

		/// <summary>
		/// Dispatches on the transport names SERIAL, GPIB and TCP. A string switch compares
		/// ordinally, so the names must match in letter case.
		/// </summary>
		private bool WriteCommTypeInfoChild(XmlNode node )
		{
			bool bRtn = false;
			foreach (XmlNode child in node)
			{
				switch (child.Name)
				{
					case "SERIAL":
						if(WriteCommTypeSerial(child))
							bRtn = true;
						break;
					case "GPIB":
						if(WriteCommTypeGPIB(child))
							bRtn = true;
						break;
					case "TCP":
						if(WriteCommTypeTCP(child))
							bRtn = true;
						break;
					default:
						break;
				}
			}
			return bRtn;
		}

		private bool WriteCommTypeTCP(XmlNode node )
		{
			bool bRtn = false;
			foreach (XmlNode child in node)
			{
				switch (child.Name)
				{
					// Unlike the host entries, the CMM entries do not read FirstChild, so an empty
					// CMM element does not throw here.
					case "CMMAddress-IP":
					{
					}
					break;
					case "CMMPort-IP":
					{
					}
					break;
					case "HostAddress-IP":
					{
						string sHostIP = child.FirstChild.Value;
					}
					break;
					case "HostPort-IP":
					{
						string sPort = child.FirstChild.Value;
					}
					break;
					default:
						break;
				}
			}
			return bRtn;
		}
		private bool WriteCommTypeGPIB(XmlNode node )
		{
			bool bRtn = false;
			foreach (XmlNode child in node)
			{
				switch (child.Name)
				{
					case "Controller":
					{
						string sController = child.FirstChild.Value;
					}
					break;
					case "Jogbox":
					{
						string sJogbox = child.FirstChild.Value;
					}
					break;
					default:
						break;
				}
			}
			return bRtn;
		}
		private bool WriteCommTypeSerial(XmlNode node )
		{
			bool bRtn = false;
			foreach (XmlNode child in node)
			{
				switch (child.Name)
				{
					case "BaudRate":
					{
						string sREcord = child.FirstChild.Value;
					}
					break;
					case "FlowControlHW":
					{
						string sREcord = child.FirstChild.Value;
					}
					break;
					case "COM":
					{
						string sREcord = child.FirstChild.Value;
					}
					break;
					case "Parity":
					{
						string sREcord = child.FirstChild.Value;
					}
					break;
					case "Size":
					{
						string sREcord = child.FirstChild.Value;
					}
					break;
					case "StopBits":
					{
						string sREcord = child.FirstChild.Value;
					}
					break;
					default:
						break;
				}
			}
			return bRtn;
		}
		#endregion

		int m_nBinary;

	}
}
