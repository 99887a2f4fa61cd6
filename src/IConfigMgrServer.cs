/*
 * The public interface that ConfigMgrServer implements, with a GuidAttribute for COM. Initialize
 * must succeed before any getter returns parsed data. Command getters need SetCommandType first
 * and reply getters need SetReplyType first. The Misc, serial, GPIB, TCP and jog box getters need
 * no selection.
 */
using System.Runtime.InteropServices;

namespace BelriRix
{
	[GuidAttribute("E23CE754-2028-4FCE-92BE-C8AE4B2D4D4B")]

	public interface IConfigMgrServer
	{
        // version 1.0.0.1
		bool Initialize();

		// version 1.0.0.3
		byte AxisX();
		byte AxisY();
		byte AxisZ();
		byte Terminator();
		bool HasJogBox();
		bool HasRotaryTable();
		bool IsArmMachine();
		bool ReadoutButton();
		bool ReverseIJKVector();
		int RequestInterval();
		string Transport();
		double XYZScale();

        // version 1.0.0.2
		bool HWFlowControl();
		int BaudRate();
		int DeviceNum();
		int Size();
		string CommString();
		string Device();
		string Parity();
		/// <summary>
		/// Returns the character code of the first parity letter, not the parity text.
		/// </summary>
		int ParityCh();
		int StopBitsNdx();
		string StopBits();

		string Controller();
		string JogBox();

		int CmmIPPort();
		int HostIPPort();
		string HostIPAddress();
		string CmmIPAddress();

		/// <summary>
		/// Returns false and clears the selection for any type outside 0 to 5.
		/// </summary>
		bool SetCommandType(int type);
		bool AckIR();
		bool IsBinaryCmd();
		bool MultiRecordResponse();
		int CommandCount();
		int IntermediateResponseCount();
		int ResponseCount();
		string Command();
		byte CommandTerminator();
		string IntermediateResponse();
		string Response();

		/// <summary>
		/// Returns false and clears the selection for any type outside 0 to 3.
		/// </summary>
		bool SetReplyType(int type);
		bool IsBinaryReply();
		bool MultiRecordReplies();
		int ReplyCount();
		string Reply();
		byte ReplyTerminator();

		bool IsBinaryJogBox();
		bool MultiRecordReply();
		int Mapping();
		int MessageCount();
		int JogBoxReplyCount();
		string Message();
		string JogBoxReply();
		string JogBoxTerminator();

		string CmdName();
	}
}
