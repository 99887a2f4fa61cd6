/*
 * Read-write CMM and host IP addresses and ports for the TCP transport.
 */
namespace BelriRix
{
	interface ITCPData
	{
		int CmmIPPort
		{
			get;
			set;
		}
		int HostIPPort
		{
			get;
			set;
		}
		string CmmIPAddress
		{
			get;
			set;
		}
		string HostIPAddress
		{
			get;
			set;
		}
	}
}
