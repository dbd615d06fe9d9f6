/*
 * Keeps a table of chart captions built once from localized resources and session strings, plus a
 * run of static accessors that each take untyped object arguments, cast them to one chart, style,
 * border, series or tool-item type, and read, write or invoke a single member. Because each
 * accessor casts directly, an argument of the wrong type throws InvalidCastException, and a null
 * argument throws at the cast or at the member access, so callers must pass exactly the kind of
 * object each accessor expects. The accessors keep no state of their own; those reading Resources
 * or Session fetch the value on every call.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Collections;

namespace Wizard2004
{
	public partial class CP
	{

		/// <summary>
		/// Captions are plain public static fields filled in by the static constructor below, which
		/// the runtime runs once before the first field is read; nothing here stops other code from
		/// overwriting them afterwards.
		/// </summary>
		private class Captions
		{
			/// <summary>
			/// Shared lead-in text fetched from the session by key, then concatenated onto the
			/// front of every Prefixed caption during initialization.
			/// </summary>
			public static string Prefix;

			public static string BarTotals;

			public static string PrefixedBarTotals;

			public static string GrandTotal;

			public static string XAxis;

			public static string YAxis;

			public static string Y2Axis;

			public static string SegmentValues;

			public static string PrefixedSegmentValues;

			public static string SegmentPercentValues;

			public static string PrefixedSegmentPercentValues;

			/// <summary>
			/// Line-series caption with a session-supplied suffix appended; the constructor shows
			/// how its prefixed form differs.
			/// </summary>
			public static string LineSeriesText;

			public static string PrefixedLineSeriesText;

			public static string NetLineSeries;

			public static string PrefixedNetLineSeries;

			public static string ReferenceBubble;

			public static string RegressionLineSlope;

			public static string GrowthLines;

			public static string GrowthLinesPercent;

			public static string DataRowsColumns;

			public static string BarComparisonLines;

			public static string BarComparisonLinesPercent;

			/// <summary>
			/// Prefix must be assigned first, because the Prefixed captions read it while being
			/// built; were it assigned later, it would still be null, and C# concatenation treats
			/// null as empty, so the prefix would be silently dropped. Each prefixed value is a
			/// snapshot, so changing Prefix later leaves them unchanged.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static Captions()
			{
				CP.Captions.Prefix = Session.GetProductKeyString(402324);
				CP.Captions.BarTotals = Resources.Bar_Totals;
				CP.Captions.PrefixedBarTotals = CP.Captions.Prefix + Resources.Bar_Totals;
				CP.Captions.GrandTotal = Resources.Grand_Total;
				CP.Captions.XAxis = Resources.X_Axis;
				CP.Captions.YAxis = Resources.Y_Axis;
				CP.Captions.Y2Axis = Resources._2Y_Axis;
				CP.Captions.SegmentValues = Resources.Segment_Values;
				CP.Captions.PrefixedSegmentValues = CP.Captions.Prefix + Resources.Segment_Values;
				CP.Captions.SegmentPercentValues = Resources.Segment_Percent_Values;
				CP.Captions.PrefixedSegmentPercentValues = CP.Captions.Prefix + Resources.Segment_Percent_Values;
				// The suffix comes from a different session key than the one
				// PrefixedLineSeriesText uses on the next line, so PrefixedLineSeriesText need not
				// equal Prefix + LineSeriesText.
				CP.Captions.LineSeriesText = Resources.Line_Series + Session.GetProductKeyString(402334);
				CP.Captions.PrefixedLineSeriesText = CP.Captions.Prefix + Resources.Line_Series + Session.GetProductKeyString(402342);
				CP.Captions.NetLineSeries = Resources.Net_Line_Series;
				CP.Captions.PrefixedNetLineSeries = CP.Captions.Prefix + Resources.Net_Line_Series;
				CP.Captions.ReferenceBubble = Resources.Reference_Bubble;
				CP.Captions.RegressionLineSlope = Resources.Regression_Line_Slope;
				CP.Captions.GrowthLines = Resources.Growth_Lines;
				CP.Captions.GrowthLinesPercent = Resources.Growth_Lines_Percent;
				CP.Captions.DataRowsColumns = Resources.Data_Rows_Columns;
				CP.Captions.BarComparisonLines = Resources.Bar_Comparison_Lines;
				CP.Captions.BarComparisonLinesPercent = Resources.Bar_Comparison_Lines_Percent;
			}
		}

		/// <summary>
		/// Signature for a callback that takes no arguments and returns nothing.
		/// </summary>
		public delegate void VoidDelegate();

		/// <summary>
		/// Most helpers below follow this shape: the argument arrives as object, is cast to the
		/// concrete type, and one member is read; the result goes back as object unless a bool,
		/// float, int or enum return type is declared.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAdornmentLineStyle(object a)
		{
			return ((WizardAdornmentLine)a).Style;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAdornmentLineStatus(object a, AdornmentLineStatus value)
		{
			((WizardAdornmentLine)a).LineStatus = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAdornmentLineTitle(object a)
		{
			return ((WizardAdornmentLine)a).Title;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetShowAsPercentage(object a)
		{
			return ((NumberFormat)a).ShowAsPercentage;
		}

		/// <summary>
		/// Whatever Clone produces is returned untyped, so it must be cast back to NumberFormat
		/// before use.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CloneNumberFormat(object a)
		{
			return ((NumberFormat)a).Clone();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedGrowthLine(object a)
		{
			return ((IGrowthLines)a).SelectedGrowthLine;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedAverageLine(object a)
		{
			return ((IAverageLines)a).selectedAverageLine;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAdornmentLineValueNumberFormat(object a)
		{
			return ((WizardAdornmentLine)a).ValueNumberFormat;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float GetGrowthLineArrowSize(object a)
		{
			return ((WizardGrowthLine)a).ArrowSize;
		}

		/// <summary>
		/// b is passed on without a cast, so any object, null included, reaches the Value setter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolItemValue(object a, object b)
		{
			((UIToolItem)a).Value = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSegmentComparisonLinesFormatNumber(object a)
		{
			return ((ISegmentComparisonLines)a).SegmentComparisonLinesFormatNumber;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetToolItemValue(object a)
		{
			return ((UIToolItem)a).Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedVerticalLine(object a)
		{
			return ((IVerticalLines)a).SelectedVerticalLine;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetReferenceBubbleVisible(object a, bool value)
		{
			((IBubbleChart)a).IsReferenceBubbleVisible = value;
		}

		/// <summary>
		/// Compares ordinally through string.Equals(string): a null b gives false, a null a throws
		/// NullReferenceException, and a non-string in either slot throws InvalidCastException.
		/// Example: "Axis" against "axis" gives false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object a, object b)
		{
			return ((string)a).Equals((string)b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAxisLabelsHidden(object a, bool value)
		{
			((Axis)a).AreLabelsHidden = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static LabelTypeEnum GetLabelType(object a)
		{
			return ((IWizLabel)a).LabelType;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLabelParent(object a)
		{
			return ((IWizLabel)a).Parent;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSegmentSeries(object a)
		{
			return ((Segment)a).Series;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetReferenceBubbleNumberFormat(object a)
		{
			return ((IBubbleChart)a).ReferenceBubbleNumberFormat;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDataTableNumberFormat(object a)
		{
			return ((IDataTable)a).DataTableNumberFormat;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetIsCustomNumberFormat(object a)
		{
			return ((DataTableEntry)a).IsCustomNumberFormat;
		}

		/// <summary>
		/// b is cast to NumberFormat before the setter runs, so an object of another type throws
		/// before the entry is touched, unlike SetToolItemValue, which passes its value through as
		/// is.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDataTableEntryNumberFormat(object a, object b)
		{
			((DataTableEntry)a).NumberFormat = (NumberFormat)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSeriesLineStyleMarker(object a)
		{
			return ((SeriesLineStyleMultiselect)a).Marker;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSeriesLineStyleLine(object a)
		{
			return ((SeriesLineStyleMultiselect)a).Line;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedSegmentsStyle(object a)
		{
			return ((IChartPolicy)a).GetSelectedSegmentsStyle();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetRegressionLineVisible(object a)
		{
			return ((RegressionLine)a).Visible;
		}

		/// <summary>
		/// Resets the border as a whole; SetBorderAll and SetBorderIsCustom change single members
		/// of the same WizBorder instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResetBorder(object a)
		{
			((WizBorder)a).Reset();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBorderAll(object a)
		{
			return ((WizBorder)a).All;
		}

		/// <summary>
		/// Same cast-before-assign rule as SetDataTableEntryNumberFormat, here with BorderLine.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBorderAll(object a, object b)
		{
			((WizBorder)a).All = (BorderLine)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBorderLineVisible(object a, bool value)
		{
			((BorderLine)a).Visible = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAreaStyleBorder(object a)
		{
			return ((AreaStyle)a).Border;
		}

		/// <summary>
		/// Caption getters such as this one read the resource on each call instead of storing it in
		/// Captions, so they return whatever Resources gives at that moment.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBiggestOnRightCaption()
		{
			return Resources.Biggest_on_Right1;
		}

		/// <summary>
		/// The object results of the caption getters can be passed straight in as b, since b is
		/// cast to string here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolItemCaption(object a, object b)
		{
			((UIToolItem)a).Caption = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBiggestOnBottomCaption()
		{
			return Resources.Biggest_on_Bottom1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetOnTheLeftCaption()
		{
			return Resources.On_the_Left;
		}

		/// <summary>
		/// An object that does not implement IDisposable throws InvalidCastException here instead
		/// of being skipped.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object a)
		{
			((IDisposable)a).Dispose();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetRestrictY2AxisToLineSeries(object a)
		{
			return ((ILinearY2Axis)a).RestrictY2AxisToLineSeries;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetPieSeriesHighlighted(object a)
		{
			return ((PieSeries)a).IsHighlighted;
		}

		/// <summary>
		/// Like GetSelectedBars and GetSelectedSegmentsStyle, this can take the value returned by
		/// GetChartPolicy, provided that value implements IChartPolicy.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedSeries(object a)
		{
			return ((IChartPolicy)a).SelectedSeries;
		}

		/// <summary>
		/// Reads the position through the StackedBarSeries class, whereas
		/// GetStackedBarExcludedFromSortPosition reads the same-named member through IStackedBar,
		/// so the accessor must match the object's actual type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetSeriesExcludedFromSortPosition(object a)
		{
			return ((StackedBarSeries)a).ExcludedFromSortPosition;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedBars(object a)
		{
			return ((IChartPolicy)a).SelectedBars;
		}

		/// <summary>
		/// The result can be tested with ext.IsHorizontal and ext.IsVertical, each of which accepts
		/// two of the orientations.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static ChartOrientation GetChartOrientation(object a)
		{
			return ((IBarChartPolicy)a).ChartOrientation;
		}

		/// <summary>
		/// b must lie in 0 to Count-1, otherwise ArrayList throws ArgumentOutOfRangeException; for
		/// a three-item list, b = 3 throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetListItem(object a, int b)
		{
			return ((System.Collections.ArrayList)a)[b];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSeriesVisible(object a, bool value)
		{
			((ISeries)a).Visible = value;
		}

		/// <summary>
		/// The returned entry can serve as input to ResetDataTableEntry, GetIsCustomNumberFormat
		/// and SetDataTableEntryNumberFormat, as long as it is a DataTableEntry.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDataTableEntry(object a)
		{
			return ((IDataTableEntryParent)a).DataTableEntry;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResetDataTableEntry(object a)
		{
			((DataTableEntry)a).Reset();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSeriesIncludeInSort(object a, bool value)
		{
			((StackedBarSeries)a).IncludeInSort = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSeriesExcludedFromSortPosition(object a, int value)
		{
			((StackedBarSeries)a).ExcludedFromSortPosition = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPieSeriesHighlighted(object a, bool value)
		{
			((PieSeries)a).IsHighlighted = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DimensionEnum GetDimension(object a)
		{
			return ((IBarChartPolicy)a).Dimension;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFirstOnLeftCaption()
		{
			return Resources.First_on_Left;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetSortByWidth(object a)
		{
			return ((IBarSorting)a).SortByWidth;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static SortTypeEnum GetBarSortOrder(object a)
		{
			return ((IBarSorting)a).BarSortOrder;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetStackedBarExcludedFromSortPosition(object a)
		{
			return ((IStackedBar)a).ExcludedFromSortPosition;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStackedBarIncludeInSort(object a, bool value)
		{
			((IStackedBar)a).IncludeInSort = value;
		}

		/// <summary>
		/// Returns -1 when b is absent; ArrayList.IndexOf matches with Equals and stops at the
		/// first hit, so among duplicates the lowest index wins.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetListIndex(object a, object b)
		{
			return ((System.Collections.ArrayList)a).IndexOf(b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ConvertToLineSeries(object a, int rowIndex, bool useMarkersOnly)
		{
			((ISeriesDisplay)a).ConvertToLineSeries(rowIndex, useMarkersOnly);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetColorName(object a)
		{
			return ((WizColor)a).Name;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBorderIsCustom(object a, bool value)
		{
			((WizBorder)a).IsCustom = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAreaAutoColor(object a)
		{
			((AreaStyle)a).SetAutoColor();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CloneColor(object a)
		{
			return ((WizColor)a).Clone();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDataSetSeries(object a)
		{
			return ((DataSetStyleMultiselect)a).Series;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDataSetRegressionLine(object a)
		{
			return ((DataSetStyleMultiselect)a).RegressionLine;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLineStyleColor(object a, object b)
		{
			((LineStyleMultiselect)a).Color = (WizColor)b;
		}

		/// <summary>
		/// Reads Session.ChartPolicy on every call with no caching, so a policy replaced in the
		/// session is seen by the next call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChartPolicy()
		{
			return Session.ChartPolicy;
		}
	}
}
