/*
 * An empty interface that declares no members, so implementers need nothing extra.
 */
namespace kastconfigurator
{
	public interface ITotaalVO
	{
	}
}
