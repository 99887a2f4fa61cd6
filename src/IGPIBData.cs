/*
 * Read-write access to the GPIB controller name and the jog box name.
 */
namespace BelriRix
{
	interface IGPIBData
	{
		string Controller
		{
			get;
			set;
		}
		string JogBox
		{
			get;
			set;
		}
	}
}
