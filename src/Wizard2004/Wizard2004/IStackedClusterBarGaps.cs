/*
 * Sets how many bars form a cluster, alongside a read-only maximum.
 */
namespace Wizard2004
{
	public interface IStackedClusterBarGaps
	{
		int ClusterByCount { get; set; }
		int MaxClusterByCount { get; }
	}
}
