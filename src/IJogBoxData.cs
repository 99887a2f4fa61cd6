/*
 * Read-write access to a parsed jog box entry. The two counts are read-only and grow with each
 * non-null Message or Reply read.
 */
namespace BelriRix
{
	interface IJogBoxData
	{
		bool IsBinary
		{
			get;
			set;
		}
		bool MultiRecordReply
		{
			get;
			set;
		}
		int Mapping
		{
			get;
			set;
		}
		int MessageCount
		{
			get;
		}
		int ReplyCount
		{
			get;
		}
		string Message
		{
			get;
			set;
		}
		string Reply
		{
			get;
			set;
		}

		string Terminator
		{
			get;
			set;
		}
		string Name
		{
			get;
		}
		string CmdName
		{
			get;
			set;
		}

	}
}
