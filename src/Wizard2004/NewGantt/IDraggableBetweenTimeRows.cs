namespace NewGantt
{
	/// <summary>
	/// Items that can be dragged from one timeline row to another.
	/// </summary>
	public interface IDraggableBetweenTimeRows
	{
	}
}
