namespace BelriRix
{
	/// <summary>
	/// Command data for rotating the table.
	/// </summary>
	class RotateTableCmd : CommandData
	{
	}
}
