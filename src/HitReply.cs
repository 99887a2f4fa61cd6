/*
 * The hit reply entry; its parsing and properties all come from ReplyData.
 */
namespace BelriRix
{
	class HitReply : ReplyData
	{
	}
}
