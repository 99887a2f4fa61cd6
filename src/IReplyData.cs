/*
 * The contract for one parsed reply entry: flags, reply text, reply count, terminator byte and
 * source element name.
 */
namespace BelriRix
{
	interface IReplyData
	{
		bool IsBinary
		{
			get;
			set;
		}
		bool MultiRecordReplies
		{
			get;
			set;
		}
		int ReplyCount
		{
			get;
		}
		string Reply
		{
			get;
			set;
		}
		string Name
		{
			get;
		}
		byte Terminator
		{
			get;
			set;
		}

	}
}
