/*
 * Declares one contract per axis, X, Y and Y2, that adds a log-scale flag and a conversion check
 * to that axis's linear and formatting contracts.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Wizard2004
{
	public interface IConvertableXAxis : ILinearXAxis, IFormatAxes
	{
		bool XisLog { get; set; }
		bool CanConvertX(out string message);
	}
	
	public interface IConvertableY2Axis : ILinearY2Axis, IFormatAxes
	{
		bool Y2isLog { get; set; }
		bool CanConvertY2(out string message);
	}

	public interface IConvertableYAxis : ILinearYAxis, IFormatAxes
	{
		bool YisLog { get; set; }
		bool CanConvertY(out string message);
	}
}
