using System;
using System.IO;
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
		static readonly string m_sShipped = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "BelriRix.xml"));

		/// <summary>
		/// The shipped file with one fragment replaced.
		/// </summary>
		static string Shipped(string sOld, string sNew)
		{
			Assert.Contains(sOld, m_sShipped);
			return m_sShipped.Replace(sOld, sNew);
		}

		/// <summary>
		/// Writes sXml as BelriRix.xml (no file when it is null) and checks what Initialize() returns.
		/// </summary>
		static IConfigMgrServer Initialize(string sXml, bool bInit = true)
		{
			string sDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(sDir);
			if (sXml != null)
				File.WriteAllText(Path.Combine(sDir, "BelriRix.xml"), sXml);
			Directory.SetCurrentDirectory(sDir);

			IConfigMgrServer cfg = new ConfigMgrServer();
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
		#endregion
	}
}
