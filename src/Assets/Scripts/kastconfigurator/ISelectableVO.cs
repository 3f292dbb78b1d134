/*
 * Exposes only a read-only string id and a read-only string key.
 */
namespace kastconfigurator
{
	public interface ISelectableVO
	{
		string id { get; }
		string key { get; }
	}
}
