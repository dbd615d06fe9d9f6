/*
 * Has two values, Horizontal 0 and Vertical 1; Rotated90 is an alias of Vertical.
 */
namespace NewGantt
{
	public enum TextOrientation { Horizontal, Vertical, Rotated90 = Vertical }
}
