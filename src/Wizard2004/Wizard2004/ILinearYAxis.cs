/*
 * Exposes the chart's Y axis as a LinearAxis, alongside axis formatting.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Wizard2004
{
	public interface ILinearYAxis : IFormatAxes
	{
		LinearAxis YAxis { get; set; }
	}
}
