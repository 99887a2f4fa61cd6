/*
 * The manual-scan command entry; its parsing and properties all come from CommandData.
 */
namespace BelriRix
{
	class ManualScanCmd : CommandData
	{
	}
}
