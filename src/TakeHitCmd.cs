/*
 * The take-hit command entry; its parsing and properties all come from CommandData.
 */
namespace BelriRix
{
	class TakeHitCmd : CommandData
	{
	}
}
