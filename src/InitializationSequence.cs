/*
 * The initialization sequence entry; its parsing and properties all come from CommandData.
 */
namespace BelriRix
{
	class InitializationSequence : CommandData
	{
	}
}
