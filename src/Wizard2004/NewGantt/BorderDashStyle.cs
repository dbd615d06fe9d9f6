/*
 * Solid through Custom share the values 0 to 5 of System.Drawing.Drawing2D.DashStyle; None, at -1,
 * has no counterpart there.
 */
namespace NewGantt
{
	public enum BorderDashStyle
	{
		None		= -1,
		Solid		= 0,
		Dash		= 1,
		Dot			= 2,
		DashDot		= 3,
		DashDotDot	= 4,
		Custom		= 5
	}
}
