/*
 * Declares the Y2 linear axis, a read-only restriction flag, assignment of a series row to an axis
 * by dimension, and the series display order.
 */
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Wizard2004
{
	public interface ILinearY2Axis : IFormatAxes
	{
		LinearAxis Y2Axis{ get; set; }
		bool RestrictY2AxisToLineSeries { get; }
		void SetSeriesAxis(int rowIndex, DimensionEnum dimension);
		ArrayList SeriesDisplayOrder { get; }
	}
}
