/*
 * Stores the settings of one jog-box command: its message and reply text, terminator, mapping and
 * flags. Every property is an explicit IJogBoxData member, so callers reach them only through that
 * interface. MessageCount, ReplyCount and Name have no setter there, so only this class or a
 * subclass can change them.
 */
using System;
using System.Xml;

namespace BelriRix {
	partial class JogBoxData : IJogBoxData {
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
		/// <summary>
		/// None of the properties in this part of the class exposes this node.
		/// </summary>
		protected XmlNode m_pXmlNode;

		/// <summary>
		/// Starts with no message, reply or names, zero counts and both flags off; the terminator
		/// is the only field given a non-empty default.
		/// </summary>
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
