/*
 * Exposes the parsed configuration through IConfigMgrServer, with a GuidAttribute for COM.
 * Initialize builds a Reader that loads the XML file, locates each section's node and hands the
 * nodes to new data objects, which parse them; every later call reads from those objects. All
 * state is static, so every instance sees the objects built by the most recent Initialize. Command
 * getters read the entry that SetCommandType last selected, and reply getters read the entry that
 * SetReplyType last selected, so the selection call must come first.
 */
using System;
using System.Xml;	// includes XmlNode class
using System.Runtime.InteropServices;

namespace BelriRix
{
	[GuidAttribute("E23CE754-2028-4FCE-92BE-C8AE4B2D4D4B")]

	public class ConfigMgrServer : IConfigMgrServer
	{
		#region Static Constructor/Readers/Object Member Variables

		/// <summary>
		/// Every field here is static: all instances share them, and each Initialize replaces them
		/// with newly built objects. m_hIDoc and m_hIReader are the same Reader seen through two
		/// interfaces.
		/// </summary>
		static IDocument
			m_hIDoc;

		static Reader
			m_hReader;
		static IReader
			m_hIReader;

		static MiscData
			m_hMiscData;
		static IMiscData
			m_hIMiscData;

		static GPIBData
			m_hGPIBData;
		static IGPIBData
			m_hIGPIBData;

		static SerialData
			m_hSerialData;
		static ISerialData
			m_hISerialData;

		static TCPData
			m_hTCPData;
		static ITCPData
			m_hITCPData;

		static InitializationSequence
			m_hInitializationSequence;
		static ICommandData
			m_hIInitializationSequence;

		static HomingSequence
			m_hHomingSequence;
		static ICommandData
			m_hIHomingSequence;

		/// <summary>
		/// The command entry that the command getters read. It is null until SetCommandType picks a
		/// valid type, and each Initialize sets it back to null.
		/// </summary>
		static ICommandData
			m_hICommandType;		//make the proper type in SetCommandType

		static TakeHitCmd
			m_hTakeHitCmd;
		static ICommandData
			m_hITakeHitCmd;

		static GetPositionCmd
			m_hGetPositionCmd;
		static ICommandData
			m_hIGetPositionCmd;

		static RotateTableCmd
			m_hRotateTableCmd;
		static ICommandData
			m_hIRotateTableCmd;

		static ManualScanCmd
			m_hManualScanCmd;
		static ICommandData
			m_hIManualScanCmd;

		/// <summary>
		/// The reply entry that the reply getters read. Initialize leaves it on the scan reply,
		/// because its loop ends with type 3.
		/// </summary>
		static IReplyData
			m_hIReplyType;		//make the proper type in SetReplyType

		static HitReply
			m_hHitReply;
		static IReplyData
			m_hIHitReply;

		static PositionReply
			m_hPositionReply;
		static IReplyData
			m_hIPositionReply;

		static RotateReply
			m_hRotateReply;
		static IReplyData
			m_hIRotateReply;

		static ScanReply
			m_hScanReply;
		static IReplyData
			m_hIScanReply;

	  	// jogbox vars and objects
		static JogBoxData
			m_hJogBoxData;
		static IJogBoxData
			m_hIJogBoxData;

		//	xml node vars
		static XmlNode
			m_nodeMisc,
			m_nodeCommInfo,
			m_nodeInitializationSequence,
			m_nodeHomingSequence,
			m_nodeCommands,
			m_nodeReplies,
			m_nodeJogBox;

		/// <summary>
		/// A node stays null when CommInfo has no matching element. The matching Get...Data call
		/// then throws on the foreach, so Initialize returns false.
		/// </summary>
		static XmlNode	// after loop they contain the nodes being accessed
			m_ciGPIB,
			m_ciSerial,
			m_ciTCP;

		/// <summary>
		/// These point at the section elements themselves, not at children of them.
		/// </summary>
		static XmlNode
			m_ciInitializationSequence,
			m_ciHomingSequence;

		/// <summary>
		/// Command nodes found under Commands by element name. If a name appears twice, the later
		/// element wins.
		/// </summary>
		static XmlNode
			m_ciTakeHit,
			m_ciGetPosition,
			m_ciRotateTable,
			m_ciManualScan;

		/// <summary>
		/// Reply nodes found under Replies. A reply with no matching element stays null, and its
		/// GetReplyData call then throws on node.Name.
		/// </summary>
		static XmlNode
			m_ciHitReply,
			m_ciPositionReply,
			m_ciRotateReply,
			m_ciScanReply;

		// jogbox nodes
		static XmlNode
			m_ciJogBoxData;

		#endregion

		#region Init
		/// <summary>
		/// Returns false when anything throws. Examples are a missing or malformed file, a missing
		/// section, or a value that a Convert call rejects. The exception is dropped, and the
		/// objects built before it stay in place, partly filled.
		/// </summary>
		public bool Initialize()
		{
			bool bInit = false;

			try
			{
				InitInterfaceVars();
				InitXmlNodeVars();

				// InitXmlNodeVars must run first to set the nodes. Each Get call then parses one
				// node into its own object.
				m_hMiscData.GetMiscData(m_nodeMisc);
				m_hGPIBData.GetGPIBData(m_ciGPIB);
				m_hSerialData.GetSerialData(m_ciSerial);
				m_hTCPData.GetTCPData(m_ciTCP);

				m_hInitializationSequence.GetCommandData(m_ciInitializationSequence);
				m_hHomingSequence.GetCommandData(m_ciHomingSequence);

				m_hTakeHitCmd.GetCommandData(m_ciTakeHit);
				m_hGetPositionCmd.GetCommandData(m_ciGetPosition);
				m_hRotateTableCmd.GetCommandData(m_ciRotateTable);
				m_hManualScanCmd.GetCommandData(m_ciManualScan);

				m_hHitReply.GetReplyData(m_ciHitReply);
				m_hPositionReply.GetReplyData(m_ciPositionReply);
				m_hRotateReply.GetReplyData(m_ciRotateReply);
				m_hScanReply.GetReplyData(m_ciScanReply);

				// This leaves the scan reply selected, because the last pass sets type 3. The
				// flags that are read are not kept.
				for (int nType = 0; nType < 4; nType++)
				{	// fill all data structures
					SetReplyType(nType);
					IsBinaryReply();
					MultiRecordReplies();
				}

				// Takes only the last Command element under JogBox. With no such element the node
				// is null, this call throws, and Initialize returns false.
				m_hJogBoxData.GetJogBoxData(m_ciJogBoxData);

				bInit = true;
			}
			catch (System.Exception)
			{
			}
			return bInit;
		}

		/// <summary>
		/// Builds a new Reader, which loads the XML file at once, and one data object per section.
		/// Each interface field ends up referring to the object just built.
		/// </summary>
		private static void InitInterfaceVars()
		{
			m_hReader = new Reader();

			m_hIReader = null;
			if (m_hReader != null)
				m_hIReader = m_hReader;

			m_hIDoc = null;
			if (m_hReader != null)
				m_hIDoc = m_hReader;

			m_hMiscData = new MiscData();
			m_hIMiscData = null;
			if (m_hMiscData != null)
				m_hIMiscData = m_hMiscData;

			m_hGPIBData = new GPIBData();
			m_hIGPIBData = null;
			if (m_hGPIBData != null)
				m_hIGPIBData = m_hGPIBData;

			m_hSerialData = new SerialData();
			m_hISerialData = null;
			if (m_hSerialData != null)
				m_hISerialData = m_hSerialData;

			m_hTCPData = new TCPData();
			m_hITCPData = null;
			if (m_hTCPData != null)
				m_hITCPData = m_hTCPData;

			m_hInitializationSequence = new InitializationSequence();
			m_hIInitializationSequence = null;
			if (m_hInitializationSequence != null)
				m_hIInitializationSequence = m_hInitializationSequence;

			m_hHomingSequence = new HomingSequence();
			m_hIHomingSequence = null;
			if (m_hHomingSequence != null)
				m_hIHomingSequence = m_hHomingSequence;

			m_hTakeHitCmd = new TakeHitCmd();
			m_hITakeHitCmd = null;
			if (m_hTakeHitCmd != null)
				m_hITakeHitCmd = m_hTakeHitCmd;

			m_hGetPositionCmd = new GetPositionCmd();
			m_hIGetPositionCmd = null;
			if (m_hGetPositionCmd != null)
				m_hIGetPositionCmd = m_hGetPositionCmd;

			m_hRotateTableCmd = new RotateTableCmd();
			m_hIRotateTableCmd = null;
			if (m_hRotateTableCmd != null)
				m_hIRotateTableCmd = m_hRotateTableCmd;

			m_hManualScanCmd = new ManualScanCmd();
			m_hIManualScanCmd = null;
			if (m_hManualScanCmd != null)
				m_hIManualScanCmd = m_hManualScanCmd;

			m_hHitReply = new HitReply();
			m_hIHitReply = null;
			if (m_hHitReply != null)
				m_hIHitReply = m_hHitReply;

			m_hPositionReply = new PositionReply();
			m_hIPositionReply = null;
			if (m_hPositionReply != null)
				m_hIPositionReply = m_hPositionReply;

			m_hRotateReply = new RotateReply();
			m_hIRotateReply = null;
			if (m_hRotateReply != null)
				m_hIRotateReply = m_hRotateReply;

			m_hScanReply = new ScanReply();
			m_hIScanReply = null;
			if (m_hScanReply != null)
				m_hIScanReply = m_hScanReply;

			m_hJogBoxData = new JogBoxData();
			m_hIJogBoxData = null;
			if (m_hJogBoxData != null)
				m_hIJogBoxData = m_hJogBoxData;
		}

		/// <summary>
		/// Needs a root element and the CommInfo, Commands, Replies and JogBox sections. A missing
		/// section leaves its node null, and the foreach over it throws.
		/// </summary>
		private static void InitXmlNodeVars()
		{
			XmlElement root = m_hIDoc.Doc.DocumentElement; // obtain Configuration node

			// A second Initialize must not keep the nodes of the file read before.
			m_nodeMisc = m_nodeCommInfo = m_nodeInitializationSequence = m_nodeHomingSequence = null;
			m_nodeCommands = m_nodeReplies = m_nodeJogBox = null;
			m_ciGPIB = m_ciSerial = m_ciTCP = m_ciJogBoxData = null;
			m_ciTakeHit = m_ciGetPosition = m_ciRotateTable = m_ciManualScan = null;
			m_ciHitReply = m_ciPositionReply = m_ciRotateReply = m_ciScanReply = null;

			// Top-level children are matched by exact name. An element repeated at this level
			// replaces the one found before it.
			foreach (XmlNode child in root)
			{
				switch (child.Name)
				{
					case "Misc":
						m_nodeMisc = child;
						break;
					case "CommInfo":
						m_nodeCommInfo = child;
						break;
					case "InitializationSequence":
						m_nodeInitializationSequence = child;
						break;
					case "HomingSequence":
						m_nodeHomingSequence = child;
						break;
					case "Commands":
						m_nodeCommands = child;
						break;
					case "Replies":
						m_nodeReplies = child;
						break;
					case "JogBox":
						m_nodeJogBox = child;
						break;
					default:
						break;
				}
			}

			// now get the specific node data 
			foreach (XmlNode child in m_nodeCommInfo)
			{
				switch (child.Name)
				{
					case "GPIB":
						m_ciGPIB = child;
						break;
					case "SERIAL":
						m_ciSerial = child;
						break;
					case "TCP":
						m_ciTCP = child;
						break;
					default:
						break;
				}
			}

			// now pointers to specific commands
			m_hICommandType = null;
			m_ciInitializationSequence = m_nodeInitializationSequence;
			m_ciHomingSequence = m_nodeHomingSequence;
			//TakeHit, GetPosition, RotateTable, ManualScan
			foreach (XmlNode child in m_nodeCommands)
			{
				switch (child.Name)
				{
					case "TakeHit":
						m_ciTakeHit = child;
						break;
					case "GetPosition":
						m_ciGetPosition = child;
						break;
					case "RotateTable":
						m_ciRotateTable = child;
						break;
					case "ManualScan":
						m_ciManualScan = child;
						break;
					default:
						break;
				}
			}
			// now specific replies
			m_hIReplyType = null;
			//HitReply, PositionReply, RotateReply, ScanReply;
			foreach (XmlNode child in m_nodeReplies)
			{
				switch (child.Name)
				{
					case "HitReply":
						m_ciHitReply = child;
						break;
					case "PositionReply":
						m_ciPositionReply = child;
						break;
					case "RotateReply":
						m_ciRotateReply = child;
						break;
					case "ScanReply":
						m_ciScanReply = child;
						break;
					default:
						break;
				}
			}
			// jogbox
			foreach (XmlNode child in m_nodeJogBox)
			{
				switch (child.Name)
				{
					// Of the JogBox children only Command elements are taken, and the last one
					// wins.
					case "Command":
						m_ciJogBoxData = child;
						break;
					default:
						break;
				}
			}

		}
		#endregion

		#region Misc
		/// <summary>
		/// The Misc getters return the values parsed by GetMiscData, or MiscData's constructor
		/// defaults for absent tags. They throw NullReferenceException before the first Initialize.
		/// </summary>
		public byte AxisX()
		{
			byte nAxis = m_hIMiscData.AxisX;
			return nAxis;
		}
		public byte AxisY()
		{
			byte nAxis = m_hIMiscData.AxisY;
			return nAxis;
		}
		public byte AxisZ()
		{
			byte nAxis = m_hIMiscData.AxisZ;
			return nAxis;
		}
		public byte Terminator()
		{
			byte ucTerm = m_hIMiscData.Terminator;
			return ucTerm;
		}
		public bool HasJogBox()
		{
			bool bHasJogBox = m_hIMiscData.HasJogBox;
			return bHasJogBox;
		}
		public bool HasRotaryTable()
		{
			bool bHasRotaryTable = m_hIMiscData.HasRotaryTable;
			return bHasRotaryTable;
		}
		public bool IsArmMachine()
		{
			bool bIsArm = m_hIMiscData.IsArmMachine;
			return bIsArm;
		}
		public bool ReadoutButton()
		{
			bool bReadoutBtn = m_hIMiscData.ReadoutButton;
			return bReadoutBtn;
		}
		public bool ReverseIJKVector()
		{
			bool bReverseIJK = m_hIMiscData.ReverseIJKVector;
			return bReverseIJK;
		}
		public int RequestInterval()
		{
			int nReqInterval = m_hIMiscData.RequestInterval;
			return nReqInterval;
		}
		public string Transport()
		{
			string sTransport = m_hIMiscData.Transport;
			return sTransport;
		}
		public double XYZScale()
		{
			double dXYZScale = m_hIMiscData.XYZScale;
			return dXYZScale;
		}

		#endregion

		#region CommInfo

		// serial
		public bool HWFlowControl()
		{
			bool bEnable = m_hISerialData.HWFlowControl;
			return bEnable;
		}
		public int BaudRate()
		{
			int nBaudRate = m_hISerialData.BaudRate;
			return nBaudRate;
		}
		/// <summary>
		/// Drops the first three characters, the length of "COM", and parses the rest, so the
		/// default "COM7" gives 7. A name with no number after those characters throws
		/// FormatException. A name shorter than three characters throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public int DeviceNum()
		{
			string sDevStr = m_hISerialData.Device.Substring("COM".Length);
			int nDevNum = System.Convert.ToInt32(sDevStr);
			return nDevNum;
		}
		public int Size()
		{
			int nSize = m_hISerialData.Size;
			return nSize;
		}
		public string CommString()
		{
			string sCommStr = m_hISerialData.CommString();
			return sCommStr;
		}
		public string Device()
		{
			string sDevStr = m_hISerialData.Device;
			return sDevStr;
		}
		public string Parity()
		{
			string sParity = m_hISerialData.Parity;
			return sParity;
		}
		/// <summary>
		/// Returns the character code of the parity text's first letter, so the default "None"
		/// gives 'N', which is 78. An empty parity string throws ArgumentOutOfRangeException.
		/// </summary>
		public int ParityCh()
		{
			string sParity = m_hISerialData.Parity.Substring(0, 1);
			int nParityCh = System.Convert.ToChar(sParity);
			return nParityCh;
		}
		/// <summary>
		/// Maps the stop-bit text to index 0, 1 or 2. Any other text, such as "1.0", falls back to
		/// 0, the same result as "1".
		/// </summary>
		public int StopBitsNdx()
		{
			string sStopBits = m_hISerialData.StopBits;
			int nStopBits;
			switch (sStopBits)
			{
				case "1":	// ONESTOPBIT
					nStopBits = 0;
					break;
				case "1.5":	// ONE5STOPBITS
					nStopBits = 1;
					break;
				case "2":	// TWOSTOPBITS
					nStopBits = 2;
					break;
				default:
					nStopBits = 0;
					break;
			}
			return nStopBits;
		}
		public string StopBits()
		{
			string sStopBits = m_hISerialData.StopBits;
			return sStopBits;
		}

		// gpib
		public string Controller()
		{
			string sController = m_hIGPIBData.Controller;
			return sController;
		}
		public string JogBox()
		{
			string sJogBox = m_hIGPIBData.JogBox;
			return sJogBox;
		}

		// tcp
		public int CmmIPPort()
		{
			int nCmmIPPort = m_hITCPData.CmmIPPort;
			return nCmmIPPort;
		}
		public int HostIPPort()
		{
			int nHostIPPort = m_hITCPData.HostIPPort;
			return nHostIPPort;
		}
		public string HostIPAddress()
		{
			string sHostIPAddress = m_hITCPData.HostIPAddress;
			return sHostIPAddress;
		}
		public string CmmIPAddress()
		{
			string sCmmIPAddress = m_hITCPData.CmmIPAddress;
			return sCmmIPAddress;
		}
		#endregion

		#region Commands
		/// <summary>
		/// Types 0 to 5 select the initialization sequence, homing sequence, take-hit,
		/// get-position, rotate-table and manual-scan entries. Any other value clears the selection
		/// and returns false. After that, every command getter throws NullReferenceException until
		/// a valid type is set.
		/// </summary>
		public bool SetCommandType(int type)
		{
			bool bSet = true;

			switch (type)
			{
				case 0:
					m_hICommandType = m_hIInitializationSequence;
					break;
				case 1:
					m_hICommandType = m_hIHomingSequence;
					break;
				case 2:
					m_hICommandType = m_hITakeHitCmd;
					break;
				case 3:
					m_hICommandType = m_hIGetPositionCmd;
					break;
				case 4:
					m_hICommandType = m_hIRotateTableCmd;
					break;
				case 5:
					m_hICommandType = m_hIManualScanCmd;
					break;
				default:
					m_hICommandType = null;
					bSet = false;
					break;
			}
			return bSet;
		}
		/// <summary>
		/// The getters below only read the current selection; none of them selects anything.
		/// </summary>
		public bool AckIR()
		{
			bool bAckIR = m_hICommandType.AckIR;
			return bAckIR;
		}
		public bool IsBinaryCmd()
		{
			bool bIsBinary = m_hICommandType.IsBinary;
			return bIsBinary;
		}
		public bool MultiRecordResponse()
		{
			bool bMltRecRes = m_hICommandType.MultiRecordResponse;
			return bMltRecRes;
		}
		public int CommandCount()
		{
			int nCmdCnt = m_hICommandType.CommandCount;
			return nCmdCnt;
		}
		public int IntermediateResponseCount()
		{
			int nIRCnt = m_hICommandType.IntermediateResponseCount;
			return nIRCnt;
		}
		public int ResponseCount()
		{
			int nResCnt = m_hICommandType.ResponseCount;
			return nResCnt;
		}
		public string Command()
		{
			string sCommand = m_hICommandType.Command;
			return sCommand;
		}
		public byte CommandTerminator()
		{
			byte ucCmdTerm = m_hICommandType.Terminator;
			return ucCmdTerm;
		}
		public string IntermediateResponse()
		{
			string sIR = m_hICommandType.IntermediateResponse;
			return sIR;
		}
		public string Response()
		{
			string sResponse = m_hICommandType.Response;
			return sResponse;
		}
		#endregion

		#region Replies
		/// <summary>
		/// Types 0 to 3 select the hit, position, rotate and scan replies. Other values clear the
		/// selection and return false, and the reply getters then throw.
		/// </summary>
		public bool SetReplyType(int type)
		{
			bool bReplySet = true;
			switch (type)
			{
				case 0:
					m_hIReplyType = m_hHitReply;
					break;
				case 1:
					m_hIReplyType = m_hPositionReply;
					break;
				case 2:
					m_hIReplyType = m_hRotateReply;
					break;
				case 3:
					m_hIReplyType = m_hScanReply;
					break;
				default:
					m_hIReplyType = null;
					bReplySet = false;
					break;
			}
			return bReplySet;
		}
		public bool IsBinaryReply()
		{
			bool bIsBinary = m_hIReplyType.IsBinary;
			return bIsBinary;
		}
		public bool MultiRecordReplies()
		{
			bool bMultiRecord = m_hIReplyType.MultiRecordReplies;
			return bMultiRecord;
		}
		public int ReplyCount()
		{
			int nReplyCnt = m_hIReplyType.ReplyCount;
			return nReplyCnt;
		}
		public string Reply()
		{
			string sReply = m_hIReplyType.Reply;
			return sReply;
		}
		public byte ReplyTerminator()
		{
			byte ucTerminator = m_hIReplyType.Terminator;
			return ucTerminator;
		}
		#endregion

		#region JogBox
		/// <summary>
		/// The jog box getters read the single JogBoxData object, so unlike commands and replies
		/// they need no selection first.
		/// </summary>
		public bool IsBinaryJogBox()
		{
			bool bIsBinary = m_hIJogBoxData.IsBinary;
			return bIsBinary;
		}
		public bool MultiRecordReply()
		{
			bool bMulti = m_hIJogBoxData.MultiRecordReply;
			return bMulti;
		}
		public int Mapping()
		{
			int nMapping = m_hIJogBoxData.Mapping;
			return nMapping;
		}
		public int MessageCount()
		{
			int nMsgCnt = m_hIJogBoxData.MessageCount;
			return nMsgCnt;
		}
		public int JogBoxReplyCount()
		{
			int nReplyCnt = m_hIJogBoxData.ReplyCount;
			return nReplyCnt;
		}
		public string Message()
		{
			string sMsg = m_hIJogBoxData.Message;
			return sMsg;
		}
		public string JogBoxReply()
		{
			string sReply = m_hIJogBoxData.Reply;
			return sReply;
		}
		public string JogBoxTerminator()
		{
			string sTerminator = m_hIJogBoxData.Terminator;
			return sTerminator;
		}
		public string CmdName()
		{
			string sCmdName = m_hIJogBoxData.CmdName;
			return sCmdName;
		}
		#endregion

		/// <summary>
		/// A sample run that loads the configuration, then reads the terminator of each of the six
		/// command types and the four reply types. No result is kept, and any exception ends the
		/// run without output.
		/// </summary>
		private static void Main(string[] args)
		{
			try
			{
				ConfigMgrServer cfg = new ConfigMgrServer();

				cfg.Initialize();
				cfg.Terminator();

				// Throws when the Parity text is empty, and the catch below then ends the run.
				cfg.ParityCh();
				for (int n = 0; n < 6; n++)
				{
					cfg.SetCommandType(n);
					cfg.CommandTerminator();
				}

				for (int n = 0; n < 4; n++)
				{
					cfg.SetReplyType(n);
					cfg.ReplyTerminator();
				}

			}
			catch (System.Exception)
			{
			}
		} // end main
	} // end class
}
