/*
 * The rotate reply entry; its parsing and properties all come from ReplyData.
 */
namespace BelriRix
{
	class RotateReply : ReplyData
	{
	}
}
