/*
 * Holds one command entry parsed from an XML element. GetCommandData copies the element's child
 * values into protected fields, and the ICommandData properties expose them. Text equal to "null"
 * clears a string field or sets the terminator to zero. Each non-null Command,
 * IntermediateResponse or Response element adds one to that field's count.
 */
using System;

using System.Xml;	// includes XmlNode class

namespace BelriRix
{
	class CommandData : ICommandData
	{
		protected bool m_bAckIR;
		protected bool m_bIsBinary;
		protected bool m_bMultiRecordResponse;
		protected byte m_ucTerminator;

		protected int m_nCommandCount;
		protected int m_nIntermediateResponseCount;
		protected int m_nResponseCount;

		protected string m_sCommand;
		protected string m_sIntermediateResponse;
		protected string m_sResponse;
		protected string m_sName;

		protected XmlNode m_pXmlNode;

		public CommandData()
		{
			m_bAckIR = false;
			m_bIsBinary = false;
			m_bMultiRecordResponse = false;
			// This is the terminator when the element has no Terminator child; a Terminator of
			// "null" gives 0x00 instead.
			m_ucTerminator = 0x0D;
			m_nCommandCount = 0;
			m_nIntermediateResponseCount = 0;
			m_nResponseCount = 0;
			m_sCommand = null;
			m_sIntermediateResponse = null;
			m_sResponse = null;
			m_pXmlNode = null;

		}

		/// <summary>
		/// Counts are not reset here, so a second call on the same object adds to the earlier
		/// counts. With two Command children "A" then "B", Command ends as "B" and CommandCount is
		/// 2.
		/// </summary>
		public void GetCommandData(XmlNode node)
		{
			m_pXmlNode = node;
			m_sName = node.Name;
			foreach (XmlNode child in node)
			{
				// Each child must have a first child node. An empty element leaves FirstChild
				// null, and this line throws NullReferenceException.
				string str = child.FirstChild.Value;
				switch (child.Name)
				{
					case "Command":
						if (str == "null")
							m_sCommand = null;
						else
						{
							m_sCommand = str;
							m_nCommandCount++;
						}
						break;
					case "Terminator":
						if (str == "null")
							m_ucTerminator = 0x00;
						else
							m_ucTerminator = System.Convert.ToByte(str);
						break;
					case "IntermediateResponse":
						if (str == "null")
							m_sIntermediateResponse = null;
						else
						{
							m_sIntermediateResponse = str;
							m_nIntermediateResponseCount++;
						}
						break;
					case "AckIR":
						// Convert.ToBoolean accepts "true" or "false" in any letter case and
						// throws FormatException on anything else.
						m_bAckIR = System.Convert.ToBoolean(str);
						break;
					case "IsBinary":
						m_bIsBinary = System.Convert.ToBoolean(str);
						break;
					case "MultiRecordResponse":
						m_bMultiRecordResponse = System.Convert.ToBoolean(str);
						break;
					case "Response":
						if (str == "null")
							m_sResponse = null;
						else
						{
							m_sResponse = str;
							m_nResponseCount++;
						}
						break;
					default:
						break;
				}
			}
		}

		#region ICommandData Members: Properties
		bool ICommandData.AckIR
		{
			get { return m_bAckIR; }
			set { m_bAckIR = value; }
		}
		bool ICommandData.MultiRecordResponse
		{
			get { return m_bMultiRecordResponse; }
			set { m_bMultiRecordResponse = value; }
		}
		bool ICommandData.IsBinary
		{
			get { return m_bIsBinary; }
			set { m_bIsBinary = value; }
		}

		/// <summary>
		/// Returns false when no Command was read, or when the last Command element was "null",
		/// since that resets the field to null.
		/// </summary>
		bool ICommandData.HasCommandData()
		{
			if (string.IsNullOrEmpty(m_sCommand))
				return false;
			else
				return true;
		}
		int ICommandData.CommandCount
		{
			get { return m_nCommandCount; }
		}
		int ICommandData.IntermediateResponseCount
		{
			get { return m_nIntermediateResponseCount; }
		}
		int ICommandData.ResponseCount
		{
			get { return m_nResponseCount; }
		}
		string ICommandData.Command
		{
			get { return m_sCommand; }
			set { m_sCommand = value; }
		}
		byte ICommandData.Terminator
		{
			get { return m_ucTerminator; }
			set { m_ucTerminator = value; }
		}
		string ICommandData.IntermediateResponse
		{
			get { return m_sIntermediateResponse; }
			set { m_sIntermediateResponse = value; }
		}
		string ICommandData.Response
		{
			get { return m_sResponse; }
			set { m_sResponse = value; }
		}
		string ICommandData.Name
		{
			get { return m_sName; }
		}

	}
		#endregion
}
