/*
 * The scan reply entry; its parsing and properties all come from ReplyData.
 */
namespace BelriRix
{
	class ScanReply : ReplyData
	{
	}
}
