/*
 * AxisType numbers its axes 0 to 3, then YRight 4 onward, with secondary aliasing Y2Axis;
 * IPresentationView declares no members.
 */
namespace Wizard2004
{
	public enum AxisType
	{
		XAxis = 0,
		YAxis	= 1,
		Y2Axis	= 2,
		SpiderAxis	= 3,
		YRight,
		YLeft,
		XBottom,
		Right,
		LEFT,
		Y,
		secondary = Y2Axis
	}
	public enum HorizontalAnchorEnum
	{
		None = 0,
		Left, Center, Right
	}

	public interface IPresentationView
	{
	}
}
