using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// ChartAxis Interface.
	/// <para>This interface, (defacto pure abstract), has these subtypes: </para>
	/// <para>    FormatAxes</para>
	/// <para>        LinearAxis  </para>
	/// <para>            LinearXAxis   </para>
	/// <para>            LinearYAxis   </para>
	/// <para>            LinearY2Axis   </para>
	/// <para>        NonLinearAxis DateAxis  </para>
	/// <para>            XAxisDate    </para>
	/// <para>            YAxisDate </para>
	/// <para>            Y2AxisDate   </para>
	/// <para>        NonLinearAxis CategoryAxis </para>
	/// <para>            XAxisCategory </para>
	/// <para>            YAxisCategory  </para>
	/// <para>            Y2AxisCategory   </para>
	/// </summary>
	public interface ILinearXAxis : IFormatAxes
	{
		/// <summary>
		/// Linear X axis object.
		/// </summary>
		LinearAxis XAxis { get; set; }
	}
}
