/*
 * Tests build BelriRix.xml variants from the shipped file and write each one into its own
 * temporary folder. They make that folder current and check what IConfigMgrServer returns. A regex
 * edit changes exactly one fragment, so each test isolates one setting or one mistake. The current
 * directory is shared by the whole process, so these tests must not run in parallel, and the
 * assembly attribute above turns parallel runs off.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelriRix.Tests
{
	/// <summary>
	/// Each test writes BelriRix.xml into a new temporary folder, makes that folder current, as the
	/// CMM driver's is, and initializes the server through IConfigMgrServer.
	/// </summary>
	public class ConfigMgrServerTests
	{
		/// <summary>
		/// The shipped file is read once from the test output folder, and every test starts from
		/// this text.
		/// </summary>
		static readonly string m_sShipped = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "BelriRix.xml"));

		/// <summary>
		/// The shipped file with the one fragment that sPattern matches replaced.
		/// </summary>
		static string Shipped(string sPattern, string sNew)
		{
			// Failing on zero or several matches keeps a pattern from silently changing nothing,
			// or more than one section. Singleline lets .* cross line breaks, so "<Misc>.*</Misc>"
			// covers the whole element.
			Assert.Single(Regex.Matches(m_sShipped, sPattern, RegexOptions.Singleline));
			return Regex.Replace(m_sShipped, sPattern, sNew, RegexOptions.Singleline);
		}

		/// <summary>
		/// Writes sXml as BelriRix.xml (no file when it is null) and checks what Initialize() returns.
		/// </summary>
		static IConfigMgrServer Initialize(string sXml, bool bInit = true)
		{
			// A random name gives each call an empty folder, so a file left by an earlier test is
			// never read. The folders are not deleted.
			string sDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(sDir);
			if (sXml != null)
				File.WriteAllText(Path.Combine(sDir, "BelriRix.xml"), sXml);
			// Initialize() reads from the current folder, so it must be set before the server is
			// created.
			Directory.SetCurrentDirectory(sDir);

			IConfigMgrServer cfg = new ConfigMgrServer();
			// Tests that expect a failure pass false. The check is made here, so the caller only
			// gets back the server.
			Assert.Equal(bInit, cfg.Initialize());
			return cfg;
		}

		#region Initialize
		[Fact]
		public void ShippedFileInitializes()
		{
			IConfigMgrServer cfg = Initialize(m_sShipped);
			Assert.Equal("SERIAL", cfg.Transport());
			Assert.Equal("JogKey", cfg.CmdName());
		}

		/// <summary>
		/// Each follows a good file, so that nothing of the file read before is kept.
		/// </summary>
		[Theory]
		[InlineData(null, null)]
		[InlineData("<TCP>.*</TCP>", "")]
		[InlineData("<Command>\\s*<Name>.*</Command>", "<Name>JogKey</Name>")]
		[InlineData("<Size>7</Size>", "<Size></Size>")]
		[InlineData("<AckIR>True</AckIR>", "<AckIR>Yes</AckIR>")]
		[InlineData("<CMMPort-IP>5001</CMMPort-IP>", "<CMMPort-IP>CMM</CMMPort-IP>")]
		public void MistakeInFileFailsInitialize(string sPattern, string sNew)
		{
			Initialize(m_sShipped);
			// A null pattern writes no file, which covers a missing file. The other rows remove
			// TCP, reduce the command sections to a bare Name, empty Size, give AckIR a
			// non-boolean value, or give the port a non-number.
			Initialize(sPattern == null ? null : Shipped(sPattern, sNew), false);
		}
		#endregion

		#region Misc
		[Fact]
		public void MiscReadsEveryValueAndKeepsDefaults()
		{
			// The tags HasJogbox and XYZscale are spelled as the server reads them, which differs
			// from the method names. Axes and Terminator come back as bytes.
			IConfigMgrServer cfg = Initialize(Shipped("<Misc>.*</Misc>", "<Misc><AxisX>1</AxisX><AxisY>3</AxisY><AxisZ>5</AxisZ>"
				+ "<Terminator>10</Terminator><HasJogbox>True</HasJogbox><HasRotaryTable>False</HasRotaryTable><IsArmMachine>True</IsArmMachine>"
				+ "<ReadoutButton>False</ReadoutButton><RequestInterval>20</RequestInterval><ReverseIJKVector>True</ReverseIJKVector>"
				+ "<Transport>TCP</Transport><XYZscale>2.5</XYZscale></Misc>"));
			Assert.Equal(new object[] { (byte)1, (byte)3, (byte)5, (byte)10, true, false, true, false, 20, true, "TCP", 2.5 },
				new object[] { cfg.AxisX(), cfg.AxisY(), cfg.AxisZ(), cfg.Terminator(), cfg.HasJogBox(), cfg.HasRotaryTable(), cfg.IsArmMachine(),
					cfg.ReadoutButton(), cfg.RequestInterval(), cfg.ReverseIJKVector(), cfg.Transport(), cfg.XYZScale() });

			// With RequestInterval removed, the value falls back to 15.
			cfg = Initialize(Shipped("<RequestInterval>50</RequestInterval>", ""));
			Assert.Equal(15, cfg.RequestInterval());
		}
		#endregion

		#region CommInfo
		[Fact]
		public void SerialLink()
		{
			IConfigMgrServer cfg = Initialize(m_sShipped);
			// ParityCh returns the parity letter's character code as an int, so 'E' is compared as
			// 69.
			Assert.Equal(new object[] { "COM1:19200,E,7,2", "COM1", 1, 19200, 7, "Even", (int)'E', false },
				new object[] { cfg.CommString(), cfg.Device(), cfg.DeviceNum(), cfg.BaudRate(), cfg.Size(), cfg.Parity(), cfg.ParityCh(), cfg.HWFlowControl() });
		}

		[Theory]
		[InlineData("1", 0)]
		[InlineData("1.5", 1)]
		[InlineData("2", 2)]
		[InlineData("ONESTOPBIT", 0)]
		public void StopBitsIndex(string sStopBits, int nNdx)
		{
			// StopBitsNdx maps "1", "1.5" and "2" to 0, 1 and 2, and the name ONESTOPBIT also
			// gives 0. StopBits returns the text as written.
			IConfigMgrServer cfg = Initialize(Shipped("<StopBits>2</StopBits>", "<StopBits>" + sStopBits + "</StopBits>"));
			Assert.Equal(sStopBits, cfg.StopBits());
			Assert.Equal(nNdx, cfg.StopBitsNdx());
		}

		[Fact]
		public void GPIBLink()
		{
			IConfigMgrServer cfg = Initialize(m_sShipped);
			Assert.Equal("GPIB0", cfg.Controller());
			Assert.Equal("GPIB1", cfg.JogBox());
		}

		[Fact]
		public void TCPLink()
		{
			// Only the host address is changed. "localhost" comes back unchanged, so addresses are
			// returned as text.
			IConfigMgrServer cfg = Initialize(Shipped("<HostAddress-IP>127.0.0.1", "<HostAddress-IP>localhost"));
			Assert.Equal(new object[] { "127.0.0.1", 5001, "localhost", 5002 },
				new object[] { cfg.CmmIPAddress(), cfg.CmmIPPort(), cfg.HostIPAddress(), cfg.HostIPPort() });
		}
		#endregion

		#region Commands
		[Theory]
		[InlineData(0, "INIT", "READY", false)]
		[InlineData(1, "HOME", "HOMED", false)]
		[InlineData(2, "HIT", null, false)]
		[InlineData(3, "POS", null, false)]
		[InlineData(4, "ROT", "ROTATED", false)]
		[InlineData(5, "SCAN", null, true)]
		public void CommandTypeSelectsItsSection(int nType, string sCommand, string sResponse, bool bMultiRecord)
		{
			IConfigMgrServer cfg = Initialize(m_sShipped);
			Assert.True(cfg.SetCommandType(nType));
			// For types without a response, Response is null and ResponseCount is 0. Every type
			// has terminator byte 13.
			Assert.Equal(new object[] { sCommand, 1, sResponse, sResponse == null ? 0 : 1, bMultiRecord, false, (byte)13 },
				new object[] { cfg.Command(), cfg.CommandCount(), cfg.Response(), cfg.ResponseCount(), cfg.MultiRecordResponse(), cfg.IsBinaryCmd(),
					cfg.CommandTerminator() });
		}

		[Fact]
		public void HomingSequenceAcknowledgesIntermediateResponse()
		{
			IConfigMgrServer cfg = Initialize(m_sShipped);
			cfg.SetCommandType(1);
			Assert.True(cfg.AckIR());
			Assert.Equal("HOMING", cfg.IntermediateResponse());
			Assert.Equal(1, cfg.IntermediateResponseCount());
			// Switching back to type 0 clears the homing values, which shows a selection does not
			// keep data from the previous one.
			cfg.SetCommandType(0);
			Assert.False(cfg.AckIR());
			Assert.Null(cfg.IntermediateResponse());
			Assert.Equal(0, cfg.IntermediateResponseCount());
		}

		[Fact]
		public void NullCommandAndTerminatorAreNotSet()
		{
			// The literal text "null" counts as no value. The command is null, its count is 0 and
			// the byte terminator is 0.
			IConfigMgrServer cfg = Initialize(Shipped("<Command>HIT</Command>\\s*<Terminator>13", "<Command>null</Command><Terminator>null"));
			cfg.SetCommandType(2);
			Assert.Null(cfg.Command());
			Assert.Equal(0, cfg.CommandCount());
			Assert.Equal(0, cfg.CommandTerminator());
		}

		[Fact]
		public void RepeatedCommandIsCountedAndLastKept()
		{
			// With two Command elements, the count is 2 and the last value wins.
			IConfigMgrServer cfg = Initialize(Shipped("<Command>POS</Command>", "<Command>POS</Command><Command>POS2</Command>"));
			cfg.SetCommandType(3);
			Assert.Equal("POS2", cfg.Command());
			Assert.Equal(2, cfg.CommandCount());
		}

		[Fact]
		public void UnknownTypeIsRefused()
		{
			IConfigMgrServer cfg = Initialize(m_sShipped);
			// The shipped file has command types 0 to 5 and reply types 0 to 3. The first number
			// past each range is refused, which is where Example's loops stop.
			Assert.False(cfg.SetCommandType(6));
			Assert.False(cfg.SetReplyType(4));
		}
		#endregion

		#region Replies
		[Theory]
		[InlineData(0, "HIT", false)]
		[InlineData(1, "POS", false)]
		[InlineData(2, "ANGLE", false)]
		[InlineData(3, "SCAN", true)]
		public void ReplyTypeSelectsItsReply(int nType, string sReply, bool bMultiRecord)
		{
			IConfigMgrServer cfg = Initialize(m_sShipped);
			Assert.True(cfg.SetReplyType(nType));
			Assert.Equal(new object[] { sReply, 1, (byte)13, false, bMultiRecord },
				new object[] { cfg.Reply(), cfg.ReplyCount(), cfg.ReplyTerminator(), cfg.IsBinaryReply(), cfg.MultiRecordReplies() });
		}

		[Fact]
		public void NullReplyAndTerminatorAreNotSet()
		{
			// Same rule as for commands: "null" leaves the reply, its count and its terminator
			// unset.
			IConfigMgrServer cfg = Initialize(Shipped("<Reply>ANGLE</Reply>\\s*<Terminator>13", "<Reply>null</Reply><Terminator>null"));
			cfg.SetReplyType(2);
			Assert.Null(cfg.Reply());
			Assert.Equal(0, cfg.ReplyCount());
			Assert.Equal(0, cfg.ReplyTerminator());
		}
		#endregion

		#region JogBox
		[Fact]
		public void JogBoxCommand()
		{
			IConfigMgrServer cfg = Initialize(m_sShipped);
			// Unlike the command and reply terminators, the jog box terminator is a string, here a
			// carriage return.
			Assert.Equal(new object[] { "JogKey", "KEY", 1, "ACK", 1, "\r", false, false },
				new object[] { cfg.CmdName(), cfg.Message(), cfg.MessageCount(), cfg.JogBoxReply(), cfg.JogBoxReplyCount(), cfg.JogBoxTerminator(),
					cfg.IsBinaryJogBox(), cfg.MultiRecordReply() });
		}

		[Fact]
		public void JogBoxNullValuesAreNotSet()
		{
			// A null Terminator element is added after Message. The string terminator becomes null
			// rather than 0.
			IConfigMgrServer cfg = Initialize(Shipped("<Message>KEY</Message>", "<Message>null</Message><Terminator>null</Terminator>"));
			Assert.Null(cfg.Message());
			Assert.Equal(0, cfg.MessageCount());
			Assert.Null(cfg.JogBoxTerminator());
		}

		[Theory]
		[InlineData("DEVICE_1_KB_TO_DEVICE_0", 2)]
		[InlineData("DEVICE_0_KB_TO_DEVICE_1", 1)]
		[InlineData("NONE", 0)]
		public void MappingFollowsItsName(string sMapping, int nMapping)
		{
			// Each mapping name gives a number: DEVICE_1_KB_TO_DEVICE_0 is 2,
			// DEVICE_0_KB_TO_DEVICE_1 is 1, and NONE is 0.
			IConfigMgrServer cfg = Initialize(Shipped("<Mapping>DEVICE_0_KB_TO_DEVICE_1</Mapping>", "<Mapping>" + sMapping + "</Mapping>"));
			Assert.Equal(nMapping, cfg.Mapping());
		}
		#endregion
	}
}
