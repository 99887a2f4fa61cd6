using System;
using System.Xml;	// includes XmlNode class

namespace BelriRix
{
	partial class JogBoxData : IJogBoxData
	{
		bool m_bMultiRecordReply;
		bool m_bIsBinary;

		int m_nMapping;
		int m_nMessageCount;
		int m_nReplyCount;

		string m_sMessage;
		string m_sReply;
		string m_sTerminator;
		string m_sCmdName;

		/// <summary>
		/// Counts grow on every call and are never reset, because no constructor resets them.
		/// </summary>
		public void GetJogBoxData(XmlNode node)
		{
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
						// command and reply data.
						m_sTerminator = str;
						break;
					default:
						break;
				}
			}
		}

		#region IJogBoxData Members: Properties and Methods

		bool IJogBoxData.IsBinary
		{
			get { return m_bIsBinary; }
			set { m_bIsBinary = value; }
		}
		bool IJogBoxData.MultiRecordReply
		{
			get { return m_bMultiRecordReply; }
			set { m_bMultiRecordReply = value; }
		}
		int IJogBoxData.Mapping
		{
			get { return m_nMapping; }
			set { m_nMapping = value; }
		}
		int IJogBoxData.MessageCount
		{
			get { return m_nMessageCount; }
		}
		int IJogBoxData.ReplyCount
		{
			get { return m_nReplyCount; }
		}
		string IJogBoxData.Message
		{
			get { return m_sMessage; }
			set { m_sMessage = value; }
		}
		string IJogBoxData.Reply
		{
			get { return m_sReply; }
			set { m_sReply = value; }
		}
		string IJogBoxData.Terminator
		{
			get { return m_sTerminator; }
			set { m_sTerminator = value; }
		}

		string IJogBoxData.CmdName
		{
			get { return m_sCmdName; }
		}



		#endregion
	}
}
