/*
 * Gives untyped access to chart objects: each static method casts its object arguments to a
 * concrete chart, line, axis, legend or style type, then reads one member, assigns one member or
 * forwards one call. Callers can hold bars, segments, lines and policies as plain objects and
 * route every typed access through these helpers. An argument of the wrong type throws
 * InvalidCastException at the cast, and a null argument whose member is then read throws
 * NullReferenceException.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
namespace Wizard2004
{
	public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
	{
		/// <summary>
		/// NoInlining keeps each accessor as its own call frame, so the JIT never folds it into a
		/// caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadBarDisplayOrder(object bar)
		{
			return ((Bar)bar).DisplayOrder;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadClusterVisibleDataPointSegments(object clusterBar)
		{
			return ((ClusterBar)clusterBar).VisibleDataPointSegments;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AssignLineEndBar(object line, object bar)
		{
			((WizardAdornmentLine)line).EndBar = (Bar)bar;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static AdornmentLineChartTypes ReadLineChartType(object line, object policy)
		{
			// The chart type comes from the line together with the given policy, so the same line
			// can report different types under different policies.
			return ((WizardAdornmentLine)line).GetChartType((IChartPolicy)policy);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadLineIsLineChart(object line)
		{
			return ((WizardAdornmentLine)line).IsLineChart;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadPolicyBarComparisonLines(object policy)
		{
			// Succeeds only for policies that implement IBarComparisonLines, which is not among
			// the interfaces this class declares.
			return ((IBarComparisonLines)policy).BarComparisonLines;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadSegmentColumnIndex(object segment)
		{
			return ((Segment)segment).ColumnIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AssignLineEndSegment(object line, object segment)
		{
			((WizardAdornmentLine)line).EndSegment = (DataPointSegment)segment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadBarColumnIndex(object bar)
		{
			return ((Bar)bar).ColumnIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadBarVisibleSegments(object bar)
		{
			return ((Bar)bar).VisibleSegments;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AssignComparisonStartBarSegment(object line, object segment)
		{
			((SegmentComparisonLine)line).StartBarSegment = (DataPointSegment)segment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AssignLineStartSegment(object line, object segment)
		{
			((WizardAdornmentLine)line).StartSegment = (DataPointSegment)segment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static PointF ReadBarTickMarkLocation(object bar)
		{
			// Needs a DataPointBar, a narrower type than the Bar cast used by the other bar
			// accessors.
			return ((DataPointBar)bar).BarTickMarkLocation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadAxisIsReversed(object axis)
		{
			return ((CategoricalAxis)axis).IsReversed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadPolicyBars(object policy)
		{
			return ((IBarChartPolicy)policy).Bars;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadPolicyDrawOrders(object policy, int seriesCount)
		{
			// Casts to BarChartPolicy rather than an interface, so only policies derived from this
			// class are accepted; seriesCount is passed through unchanged.
			return ((BarChartPolicy)policy).GetDrawOrders(seriesCount);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadDrawOrderPattern(object drawOrder)
		{
			return ((DrawOrder)drawOrder).Pattern;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshLegendItem(object legend, object itemStyle)
		{
			((Legend)legend).UpdateLegendItem((ILegendItemStyle)itemStyle);
		}

		/// <summary>
		/// The isCustom flag goes unchanged to SetPattern; ApplyStyleColor below handles colours
		/// the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyStylePattern(object style, object pattern, bool isCustom)
		{
			((ICustomStyle)style).SetPattern((PatternStyle)pattern, isCustom);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadWizardColors()
		{
			// Takes no argument and returns the shared static WizardColors value.
			return WizColor.WizardColors;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyStyleColor(object style, object color, bool isCustom)
		{
			((ICustomStyle)style).SetColor((WizColor)color, isCustom);
		}
	}
}
