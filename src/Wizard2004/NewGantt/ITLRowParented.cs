/*
 * Gives an item a read-write link to its parent TimelineRow.
 */
namespace NewGantt
{
	public interface ITLRowParented
	{
		TimelineRow ParentRow { get; set; }
	}
}
