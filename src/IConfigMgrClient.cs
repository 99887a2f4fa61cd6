/*
 * An empty public interface that declares no members.
 */
namespace BelriRix
{
	public interface IConfigMgrClient
	{

	}
}
