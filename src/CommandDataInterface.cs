using System;
using System.Runtime.InteropServices;

namespace BelriRix {
	/// <summary>
	/// The fixed GUID identifies this interface to COM clients, so changing it or reordering
	/// members breaks existing callers.
	/// </summary>
	[Guid("93F37D4B-7BDB-45a6-9EA0-A5D0B6A987DA")]
	public interface IConfigMgrServer {
		bool Initialize();

		bool HasJogBox();

		bool HasRotaryTable();

		bool IsArmMachine();

		bool ReadoutButton();

		bool ReverseIJKVector();

		byte AxisX();

		byte AxisY();

		byte AxisZ();

		byte Terminator();

		double XYZScale();

		int RequestInterval();

		string Transport();

		string Controller();

		string JogBox();

		// Serial Interface methods
		bool HWFlowControl();

		int BaudRate();

		int DeviceNum();

		int ParityCh();

		int Size();

		int StopBitsNdx();

		string CommString();

		string Device();

		string Parity();

		string StopBits();

		// TCP/IP Interface methods
		int CmmIPPort();

		int HostIPPort();

		string CmmIPAddress();

		string HostIPAddress();

		// Command Methods
		bool SetCommandType (int type);
	
		bool AckIR();

		bool IsBinaryCmd();

		bool MultiRecordResponse();

		byte CommandTerminator();

		int CommandCount();

		int IntermediateResponseCount();

		int ResponseCount();

		string Command();

		string IntermediateResponse();

		string Response();

		//Reply Methods
		bool SetReplyType (int type);
	
		bool IsBinaryReply();

		bool MultiRecordReplies();

		byte ReplyTerminator();

		int ReplyCount();

		string Reply();

		// jogbox methods
		bool IsBinaryJogBox();

		bool MultiRecordReply();

		int Mapping();
	
		int MessageCount();

		int JogBoxReplyCount();

		string Message();

		string JogBoxReply();

		/// <summary>
		/// Returned as a string rather than a byte, unlike the other terminators, because a jog box
		/// terminator may be null or longer than one character.
		/// </summary>
		string JogBoxTerminator();

		string CmdName();
	}

	interface ICommandData {
		bool AckIR {get; set; }

		bool IsBinary {get; set; }

		bool MultiRecordResponse {get; set; }

		bool HasCommandData();

		byte Terminator {get; set; }

		/// <summary>
		/// The count properties are read-only because they are tallied while the settings are read,
		/// not set by callers.
		/// </summary>
		int CommandCount { get; }

		int IntermediateResponseCount { get; }

		int ResponseCount { get; }

		string Command {get; set; }

		string IntermediateResponse {get; set; }

		string Response {get; set; }

		string Name { get; }
	}

	interface IReplyData {
		bool IsBinary {get; set; }

		bool MultiRecordReplies {get; set; }

		byte Terminator {get; set; }

		int ReplyCount { get; }

		string Reply {get; set; }

		string Name { get; }
	}

	interface IJogBoxData {
		bool IsBinary {get; set; }

		bool MultiRecordReply {get; set; }

		int Mapping {get; set; }

		int MessageCount { get; }

		int ReplyCount { get; }

		string Message {get; set; }

		string Reply {get; set; }

		/// <summary>
		/// May be null when the settings file gives "null"; the default is a carriage return.
		/// </summary>
		string Terminator {get; set; }

		string Name { get; }

		string CmdName { get; set; }
	}

	interface IDocument {
		System.Xml.XmlDocument Doc { get; }
	}

	interface IReader {
		System.Xml.XmlTextReader Reader { get; }
	}

	interface IMiscData {
		bool HasJogBox {get; set; }

		bool HasRotaryTable {get; set;}

		bool IsArmMachine {get; set;}

		bool ReadoutButton {get; set;}

		bool ReverseIJKVector {get; set;}

		byte AxisX {get; set;}

		byte AxisY {get; set;}

		byte AxisZ {get; set;}

		byte Terminator {get; set;}

		double XYZScale {get; set;}

		int RequestInterval {get; set;}

		string Transport {get; set;}
	}

	interface IGPIBData {
		string Controller {get; set;}
		string JogBox {get; set;}
	}

	interface ISerialData {
		bool HWFlowControl {get; set;}

		int BaudRate {get; set;}

		int Size {get; set;}
	
		/// <summary>
		/// Built from Device, BaudRate, Parity, Size and StopBits, so Parity must not be empty.
		/// </summary>
		string CommString();

		string Device {get; set;}

		string Parity {get; set;}
		
		string StopBits {get; set;}
	}

	interface ITCPData {
		int CmmIPPort {get; set;}

		int HostIPPort {get; set;}

		string CmmIPAddress {get; set;}

		string HostIPAddress {get; set;}
	}
}
