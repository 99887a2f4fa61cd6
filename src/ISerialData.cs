/*
 * Read-write serial port settings, plus CommString, which joins them into one port configuration
 * string.
 */
namespace BelriRix
{
	interface ISerialData
	{
		bool HWFlowControl
		{
			get;
			set;
		}
		int BaudRate
		{
			get;
			set;
		}
		string Device
		{
			get;
			set;
		}
		string Parity
		{
			get;
			set;
		}
		int Size
		{
			get;
			set;
		}
		string StopBits
		{
			get;
			set;
		}
		string CommString();
	}
}
