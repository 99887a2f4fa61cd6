/*
 * Holds one reply entry parsed from an XML element. GetReplyData copies the known children into
 * protected fields, and the IReplyData properties expose them. Text "null" clears the reply or
 * sets the terminator to 0x00. Each non-null Reply element adds one to ReplyCount.
 */
using System;
using System.Xml;	// includes XmlNode class

namespace BelriRix
{
	class ReplyData : IReplyData
	{
		protected bool m_bIsBinary;
		protected bool m_bMultiRecordReplies;
		protected byte m_ucTerminator;

		protected int m_nReplyCount;

		protected string m_sReply;
		protected string m_sName;

		protected XmlNode m_pXmlNode;

		public ReplyData()
		{
			m_bIsBinary = false;
			m_bMultiRecordReplies = false;
			m_nReplyCount = 0;
			m_sReply = null;
			m_sName = null;
			m_ucTerminator = 0x0D;
			m_pXmlNode = null;

		}

		/// <summary>
		/// Counts carry over between calls on one object. Two Reply children give a ReplyCount of 2
		/// and keep the second text. Each child needs a text node, or FirstChild.Value throws.
		/// </summary>
		public void GetReplyData(XmlNode node)
		{
			m_pXmlNode = node;
			m_sName = node.Name;

			foreach (XmlNode child in node)
			{
				string str = child.FirstChild.Value;
				switch (child.Name)
				{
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
						if (str == "null")
							m_ucTerminator = 0x00;
						else
							m_ucTerminator = System.Convert.ToByte(str);
						break;
					case "IsBinary":
						m_bIsBinary = System.Convert.ToBoolean(str);
						break;
					case "MultiRecordReplies":
						m_bMultiRecordReplies = System.Convert.ToBoolean(str);
						break;
					default:
						break;
				}
			}
		}

		#region IReplyData Members: Properties
		bool IReplyData.IsBinary
		{
			get { return m_bIsBinary; }
			set { m_bIsBinary = value; }
		}
		bool IReplyData.MultiRecordReplies
		{
			get { return m_bMultiRecordReplies; }
			set { m_bMultiRecordReplies = value; }
		}
		int IReplyData.ReplyCount
		{
			get { return m_nReplyCount; }
		}
		string IReplyData.Reply
		{
			get { return m_sReply; }
			set { m_sReply = value; }
		}
		string IReplyData.Name
		{
			get { return m_sName; }
		}
		byte IReplyData.Terminator
		{
			get { return m_ucTerminator; }
			set { m_ucTerminator = value; }
		}


		#endregion

	}
}
