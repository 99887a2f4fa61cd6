/*
 * The get-position command entry; its parsing and properties all come from CommandData.
 */
namespace BelriRix
{
	class GetPositionCmd : CommandData
	{
	}
}
