/*
 * The contract for one parsed command entry: flags, command and response texts, a terminator byte,
 * counts of non-null elements read, and the source element name. ConfigMgrServer reads these
 * through its current command selection.
 */
namespace BelriRix
{
	interface ICommandData
	{
		bool AckIR
		{
			get;
			set;
		}
		bool MultiRecordResponse
		{
			get;
			set;
		}
		bool IsBinary
		{
			get;
			set;
		}

		bool HasCommandData();
		int CommandCount
		{
			get;
		}
		int IntermediateResponseCount
		{
			get;
		}
		int ResponseCount
		{
			get;
		}
		string Command
		{
			get;
			set; // inits
		}
		byte Terminator
		{
			get;
			set;
		}
		string IntermediateResponse
		{
			get;
			set;
		}
		string Response
		{
			get;
			set;
		}
		string Name
		{
			get;
		}
	}
}
