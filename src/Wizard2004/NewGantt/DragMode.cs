/*
 * Numbers drag modes 0 to 5 in declaration order; DragNone is an alias of None and so equals 0.
 */
namespace NewGantt
{
	public enum DragMode { None, MoveLeftEdge, MoveRightEdge, Move, MoveBottomEdge, MoveTask, DragNone = None }
}
