/*
 * Gives an item a read-write link to its parent Task.
 */
namespace NewGantt
{
	public interface ITaskParented
	{
		Task ParentTask { get; set; }
	}
}
