using System;
using System.Xml;	// includes XmlNode class

namespace BelriRix
{
	partial class JogBoxData : IJogBoxData
	{
		const string
			sJogNone = "0",
			sJogD0toD1 = "1",
			sJogD2toD0 = "2";

		/// <summary>
		/// Counts grow on every call and are reset only by the constructor.
		/// </summary>
		public void GetJogBoxData(XmlNode node)
		{
			m_pXmlNode = node;
			m_sName = node.Name;
			m_sCmdName = node.Name;

			foreach (XmlNode child in node)
			{
				string str = child.FirstChild.Value;
				switch (child.Name)
				{
					case "IsBinary":
						m_bIsBinary = System.Convert.ToBoolean(str);
						break;
					case "MultiRecordReply":
						m_bMultiRecordReply = System.Convert.ToBoolean(str);
						break;
					case "Name":
						if (str == "null")
							m_sCmdName = null;
						else
							m_sCmdName = str;
						break;
					case "Mapping":
						// Only these two exact strings are matched; any other text takes the last
						// branch.
						if (str == "DEVICE_1_KB_TO_DEVICE_0")
							m_nMapping = System.Convert.ToInt32(sJogD2toD0);
						else
							if (str == "DEVICE_0_KB_TO_DEVICE_1")
							m_nMapping = System.Convert.ToInt32(sJogD0toD1);
						else
								m_nMapping = System.Convert.ToInt32(sJogNone);
						break;
					case "Message":
						if (str == "null")
							m_sMessage = null;
						else
						{
							m_sMessage = str;
							m_nMessageCount++;
						}
						break;
					case "Reply":
						if (str == "null")
							m_sReply = null;
						else
						{
							m_sReply = str;
							m_nReplyCount++;
						}
						break;
					case "Terminator":
						// The terminator is kept as raw text, unlike the byte terminators in the
						// command and reply data; "null" means no terminator.
						if (str == "null")
							m_sTerminator = null;
						else
							m_sTerminator = str;
						break;
					default:
						break;
				}
			}
		}
	}
}
