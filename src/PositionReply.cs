/*
 * The position reply entry; its parsing and properties all come from ReplyData.
 */
namespace BelriRix
{
	class PositionReply : ReplyData
	{
	}
}
