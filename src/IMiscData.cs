/*
 * Read-write access to the general machine settings, from the axis values and terminator to the
 * request interval, transport name and XYZ scale. MiscData implements it and supplies the
 * defaults.
 */
namespace BelriRix
{
	interface IMiscData
	{
		bool HasJogBox
		{
			get;
			set;
		}
		bool HasRotaryTable
		{
			get;
			set;
		}
		bool IsArmMachine
		{
			get;
			set;
		}
		bool ReadoutButton
		{
			get;
			set;
		}
		bool ReverseIJKVector
		{
			get;
			set;
		}

		double XYZScale
		{
			get;
			set;
		}
		byte AxisX
		{
			get;
			set;
		}
		byte AxisY
		{
			get;
			set;
		}
		byte AxisZ
		{
			get;
			set;
		}
		byte Terminator
		{
			get;
			set;
		}
		int RequestInterval
		{
			get;
			set;
		}
		string Transport
		{
			get;
			set;
		}

	}
}
