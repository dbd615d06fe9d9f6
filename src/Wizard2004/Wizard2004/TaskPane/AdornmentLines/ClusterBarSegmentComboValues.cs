/*
 * Pairs a segment with its bar column and its position inside that bar, and shows it as text made
 * of the bar name, a string fetched by number, and the series name.
 */
using System.Windows.Forms;
namespace Wizard2004.TaskPane.AdornmentLines
{
	public struct ClusterBarSegmentComboValues
	{
		public DataPointSegment segment;

		public int barColumnIndex;

		public int segIndexInsideBar;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Throws if segment is null or is not a Segment.
			return ((Wizard2004.Segment)segment).Bar.Name + yHTWWbPRg2BvKYJNdxx.dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(525732) + (string)GetSeriesName(GetSeries(segment));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSeries(object b)
		{
			// b must be a Segment.
			return ((Wizard2004.Segment)b).Series;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSeriesName(object b)
		{
			// b must implement ISeries; ToString passes in what GetSeries returns.
			return ((ISeries)b).Name;
		}

	}
}
