namespace BelriRix
{
	/// <summary>
	/// Command data for rotating the table.
	/// </summary>
	partial class RotateTableCmd : CommandData
	{
	}
}
