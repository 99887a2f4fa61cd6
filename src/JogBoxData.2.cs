using System;
using System.Xml;

namespace BelriRix {
	/// <summary>
	/// Holds one jog box message definition read from a child element of the settings file; fields
	/// keep their constructor defaults until GetJogBoxData overwrites them.
	/// </summary>
	class JogBoxData : IJogBoxData {
		protected bool m_bIsBinary;
		protected bool m_bMultiRecordReply;
		protected int m_nMapping;
		protected int m_nMessageCount;
		protected int m_nReplyCount;
		protected string m_sMessage;
		protected string m_sReply;
		protected string m_sTerminator;
		protected string m_sName;
		protected string m_sCmdName;
		protected XmlNode m_pXmlNode;

		public JogBoxData () {
			m_bIsBinary = false;
			m_bMultiRecordReply = false;
			m_nMapping = 0;
			m_nMessageCount = 0;
			m_nReplyCount = 0;
			m_sMessage = null;
			m_sReply = null;
			m_sTerminator = "\r"; // ***Note: \r (CR) *** is the default ***
			m_sName = null;
			m_sCmdName = null;
			m_pXmlNode = null;
		}

		/// <summary>
		/// Each child element must have a text first child, otherwise FirstChild is null and
		/// reading Value throws. Unknown element names are ignored, and a repeated element
		/// overwrites the earlier value.
		/// </summary>
		public void GetJogBoxData (XmlNode node) {
			m_pXmlNode = node;
			m_sName = node.Name;
			foreach (XmlNode child in node) {
				string value = child.FirstChild.Value;

				switch (child.Name) {
					case "Message":
						// The literal text "null" clears the field, so the file can state that
						// there is no message; only a real message raises the count.
						if (value == "null") { // literal "null" to allow no message in config file
							m_sMessage = null;
						} else {
							m_sMessage = value;
							// The count grows once per non-null Message element, so two Message
							// elements give a count of 2 while only the last text is kept.
							m_nMessageCount++;
						}
						break;
					case "Name":
						if (value == "null") {
							m_sCmdName = null;
						} else {
							m_sCmdName = value;
						}
						break;
					case "Reply":
						if (value == "null") {
							m_sReply = null;
						} else {
							m_sReply = value;
							m_nReplyCount++;
						}
						break;
					case "Terminator":
						// A "null" terminator replaces the carriage-return default with no
						// terminator at all.
						if (value == "null") {
							m_sTerminator = null;
						} else {
							m_sTerminator = value;
						}
						break;
					case "IsBinary":
						// Convert.ToBoolean accepts only "True" or "False", ignoring case, and
						// throws FormatException on any other text.
						m_bIsBinary = Convert.ToBoolean(value);
						break;
					case "MultiRecordReply":
						m_bMultiRecordReply = Convert.ToBoolean(value);
						break;
					case "Mapping":
						// Throws FormatException on non-numeric text and OverflowException outside
						// the Int32 range.
						m_nMapping = Convert.ToInt32(value);
						break;
					default:
						break;
				}
			}
		}

		bool IJogBoxData.IsBinary {
			get { return m_bIsBinary; }
			set { m_bIsBinary = value; }
		}

		bool IJogBoxData.MultiRecordReply {
			get { return m_bMultiRecordReply; }
			set { m_bMultiRecordReply = value; }
		}

		int IJogBoxData.Mapping {
			get { return m_nMapping; }
			set { m_nMapping = value; }
		}

		int IJogBoxData.MessageCount {
			get { return m_nMessageCount; }
		}

		int IJogBoxData.ReplyCount {
			get { return m_nReplyCount; }
		}

		string IJogBoxData.Message {
			get { return m_sMessage; }
			set { m_sMessage = value; }
		}

		string IJogBoxData.Reply {
			get { return m_sReply; }
			set { m_sReply = value; }
		}

		string IJogBoxData.Terminator {
			get { return m_sTerminator; }
			set { m_sTerminator = value; }
		}

		string IJogBoxData.Name {
			get { return m_sName; }
		}

		string IJogBoxData.CmdName {
			get { return m_sCmdName; }
			set { m_sCmdName = value; }
		}
	}
}
