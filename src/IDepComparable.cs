/*
 * Exposes an item's own name and the names it depends on.
 */
namespace Minonex.WVH
{
	public interface IDepComparable
	{
		string[] Dependencies { get; }
		string DepName { get; }
	}
}
