using System;

namespace BelriRix
{
	/// <summary>
	/// Does the part of the CMM driver, the COM client that is not on this machine: creates the
	/// server, calls Initialize() and prints every setting that IConfigMgrServer offers. Like
	/// Reader, it reads BelriRix.xml from the folder it is run in.
	/// </summary>
	class Example
	{
		static int Main(string[] args)
		{
			IConfigMgrServer cfg = new ConfigMgrServer();
			if (!cfg.Initialize())
			{
				Console.WriteLine("BelriRix.xml is missing or invalid in the current folder");
				return 1;
			}

			Console.WriteLine("Misc: AxisX={0} AxisY={1} AxisZ={2} Terminator={3} HasJogBox={4} HasRotaryTable={5} IsArmMachine={6}",
				cfg.AxisX(), cfg.AxisY(), cfg.AxisZ(), cfg.Terminator(), cfg.HasJogBox(), cfg.HasRotaryTable(), cfg.IsArmMachine());
			Console.WriteLine("Misc: ReadoutButton={0} ReverseIJKVector={1} RequestInterval={2} Transport={3} XYZScale={4}",
				cfg.ReadoutButton(), cfg.ReverseIJKVector(), cfg.RequestInterval(), cfg.Transport(), cfg.XYZScale());
			Console.WriteLine("Serial: CommString={0} Device={1} DeviceNum={2} BaudRate={3} Size={4} Parity={5} ParityCh={6} StopBits={7} StopBitsNdx={8} HWFlowControl={9}",
				cfg.CommString(), cfg.Device(), cfg.DeviceNum(), cfg.BaudRate(), cfg.Size(), cfg.Parity(), cfg.ParityCh(), cfg.StopBits(), cfg.StopBitsNdx(), cfg.HWFlowControl());
			Console.WriteLine("GPIB: Controller={0} JogBox={1}", cfg.Controller(), cfg.JogBox());
			Console.WriteLine("TCP: CmmIPAddress={0} CmmIPPort={1} HostIPAddress={2} HostIPPort={3}",
				cfg.CmmIPAddress(), cfg.CmmIPPort(), cfg.HostIPAddress(), cfg.HostIPPort());

			for (int nType = 0; cfg.SetCommandType(nType); nType++)
				Console.WriteLine("Command type {0}: Command={1} CommandCount={2} Terminator={3} IntermediateResponse={4} IntermediateResponseCount={5} AckIR={6} IsBinary={7} MultiRecordResponse={8} Response={9} ResponseCount={10}",
					nType, Text(cfg.Command()), cfg.CommandCount(), cfg.CommandTerminator(), Text(cfg.IntermediateResponse()), cfg.IntermediateResponseCount(),
					cfg.AckIR(), cfg.IsBinaryCmd(), cfg.MultiRecordResponse(), Text(cfg.Response()), cfg.ResponseCount());

			for (int nType = 0; cfg.SetReplyType(nType); nType++)
				Console.WriteLine("Reply type {0}: Reply={1} ReplyCount={2} Terminator={3} IsBinary={4} MultiRecordReplies={5}",
					nType, Text(cfg.Reply()), cfg.ReplyCount(), cfg.ReplyTerminator(), cfg.IsBinaryReply(), cfg.MultiRecordReplies());

			Console.WriteLine("JogBox: CmdName={0} Message={1} MessageCount={2} Reply={3} ReplyCount={4} Terminator={5} Mapping={6} IsBinary={7} MultiRecordReply={8}",
				Text(cfg.CmdName()), Text(cfg.Message()), cfg.MessageCount(), Text(cfg.JogBoxReply()), cfg.JogBoxReplyCount(), Text(cfg.JogBoxTerminator()),
				cfg.Mapping(), cfg.IsBinaryJogBox(), cfg.MultiRecordReply());
			return 0;
		}

		/// <summary>
		/// Shows a null string as "null" and a carriage return or line feed as \r or \n.
		/// </summary>
		static string Text(string s)
		{
			if (s == null)
				return "null";
			return s.Replace("\r", "\\r").Replace("\n", "\\n");
		}
	}
}
