/*
 * Static one-line adapters let callers that hold only untyped object references read, write or
 * invoke a single member of a chart model type. The model types include adornment and comparison
 * lines, bar, scatter and bubble policies, axes, Gantt policies and time periods. Each method
 * casts its arguments to the needed class or interface and forwards one property access or method
 * call, so the methods share no state and can be called in any order. A wrong argument type throws
 * InvalidCastException at the cast, and a null target throws NullReferenceException at the member
 * access. A few methods wrap framework calls instead: XmlConvert, XPathNavigator, reflection,
 * string.Concat and IDisposable.
 */
using System;
using System.Linq;
using System.Windows;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using Wizard2004;


namespace ChartFactory {
public partial class ChartXmlConverter {
    /// <summary>
    /// The target is cast to WizardAdornmentLine and the value to DataPointSegment, so a value of
    /// any other type throws InvalidCastException before StartSegment is assigned.
    /// </summary>
    internal static void SetAdornmentLineStartSegment(object a, object b) { ((WizardAdornmentLine)a).StartSegment = (DataPointSegment)b; }
    internal static void SetAdornmentLineEndSegment(object a, object b) { ((WizardAdornmentLine)a).EndSegment = (DataPointSegment)b; }
    /// <summary>
    /// Bool setters take the value already typed as bool, so no unboxing happens; only the target
    /// needs a cast.
    /// </summary>
    internal static void SetShowNumberCalculation(object a, bool value) { ((WizardAdornmentLine)a).ShowNumberCalculation = value; }
    internal static void SetShowPercentCalculation(object a, bool value) { ((WizardAdornmentLine)a).ShowPercentCalculation = value; }
    internal static void SetNumberFormatFollowsDefaults(object a, bool value) { ((WizardAdornmentLine)a).NumberFormatFollowsDefaults = value; }
    /// <summary>
    /// The cast is to the IGrowthLines interface, so any class implementing it is accepted, not one
    /// concrete chart type.
    /// </summary>
    internal static object GetGrowthLinesFormatNumber(object a) { return ((IGrowthLines)a).GrowthLinesFormatNumber; }
    internal static object GetAdornmentLineStartSegment(object a) { return ((WizardAdornmentLine)a).StartSegment; }
    internal static bool GetValueInLabelText(object a) { return ((WizardAdornmentLine)a).ValueInLabelText; }
    internal static object GetAdornmentLineLabel(object a) { return ((WizardAdornmentLine)a).Label; }
    internal static bool GetAdornmentLineIsStacked(object a) { return ((WizardAdornmentLine)a).IsStacked; }
    /// <summary>
    /// This reads from a ClusterBar, while the next method reads from a Bar; passing one where the
    /// other is expected throws InvalidCastException unless the object is of both types.
    /// </summary>
    internal static object GetVisibleBarSegmentsAndOtherSegments(object a) { return ((ClusterBar)a).VisibleBarSegmentsAndOtherSegments; }
    internal static object GetBarVisibleSegments(object a) { return ((Bar)a).VisibleSegments; }
    internal static object GetBarComparisonLinesPercentNumberFormat(object a) { return ((IBarComparisonLines)a).BarComparisonLinesPercentNumberFormat; }
    /// <summary>
    /// Returns whatever NumberFormat.Clone produces, rather than the NumberFormat reference that
    /// was passed in.
    /// </summary>
    internal static object CloneNumberFormat(object a) { return ((NumberFormat)a).Clone(); }
    internal static object GetValueNumberFormat(object a) { return ((WizardAdornmentLine)a).ValueNumberFormat; }
    internal static object GetBarComparisonLinesFormatNumber(object a) { return ((IBarComparisonLines)a).BarComparisonLinesFormatNumber; }
    /// <summary>
    /// Both arguments are cast before RemoveLine runs: the container to
    /// IBarComparisonLinesContainer and the line to BarComparisonLine.
    /// </summary>
    internal static void RemoveBarComparisonLine(object a, object b) { ((IBarComparisonLinesContainer)a).RemoveLine((BarComparisonLine)b); }
    /// <summary>
    /// Reads a static property of ChartComponentFactory, so no instance argument is needed. The
    /// same holds for the other GetDefault methods in this class.
    /// </summary>
    internal static object GetDefaultBarComparisonLinesValuesNumberFormat() { return ChartComponentFactory.BarComparisonLinesValuesNumberFormat; }
    /// <summary>
    /// Forwards to WizardGrowthLine.ShouldSerializeArrowSize and returns its bool unchanged.
    /// </summary>
    internal static bool ShouldSerializeGrowthLineArrowSize(object a) { return ((WizardGrowthLine)a).ShouldSerializeArrowSize(); }
    internal static object GetVisibleDataPointSegments(object a) { return ((ClusterBar)a).VisibleDataPointSegments; }
    internal static object GetAdornmentLineEndSegment(object a) { return ((WizardAdornmentLine)a).EndSegment; }
    internal static bool GetNumberFormatFollowsDefaults(object a) { return ((WizardAdornmentLine)a).NumberFormatFollowsDefaults; }
    /// <summary>
    /// Objects that do not implement IDisposable throw InvalidCastException here, and Dispose is
    /// never reached.
    /// </summary>
    internal static void DisposeObject(object a) { ((IDisposable)a).Dispose(); }
    internal static bool GetAdornmentLineIsLineChart(object a) { return ((WizardAdornmentLine)a).IsLineChart; }
    internal static object GetSegmentComparisonLinesPercentNumberFormat(object a) { return ((ISegmentComparisonLines)a).SegmentComparisonLinesPercentNumberFormat; }
    internal static void SetValueNumberFormat(object a, object b) { ((WizardAdornmentLine)a).ValueNumberFormat = (NumberFormat)b; }
    /// <summary>
    /// Casting null to string succeeds, and string.Concat treats null as empty, so ("a", null, "c")
    /// gives "ac". A non-string argument, such as a boxed int, throws InvalidCastException.
    /// </summary>
    internal static object ConcatStrings(object a, object b, object c) { return string.Concat((string)a, (string)b, (string)c); }
    internal static bool GetShowComparisonLines(object a) { return ((ISeriesComparisonLines)a).ShowComparisonLines; }
    internal static bool GetDisplayOtherSeriesFirst(object a) { return ((BarChartPolicy)a).DisplayOtherSeriesFirst; }
    internal static bool GetIncludeObjectCount(object a) { return ((ScatterChartPolicy)a).IncludeObjectCount; }
    internal static bool GetSortByWidth(object a) { return ((BarChartPolicy)a).SortByWidth; }
    internal static object GetDefaultSegmentPercentNumberFormat() { return ChartComponentFactory.SegmentPercentNumberFormat; }
    internal static bool GetShowLineSegmentValues(object a) { return ((ISegmentValues)a).ShowLineSegmentValues; }
    internal static object GetPolicyLegend(object a) { return ((BarBubbleScatterChartPolicy)a).Legend; }
    internal static object GetChartBorder(object a) { return ((ChartPolicy)a).ChartBorder; }
    /// <summary>
    /// MoveToRoot changes the navigator's own position, so every holder of this navigator sees it
    /// at the root node afterwards.
    /// </summary>
    internal static void MoveNavigatorToRoot(object a) { ((XPathNavigator)a).MoveToRoot(); }
    internal static void SetDataRowsOrderIsReverse(object a, bool value) { ((BarChartPolicy)a).DataRowsOrderIsReverse = value; }
    internal static void SetIncludeObjectCount(object a, bool value) { ((ScatterChartPolicy)a).IncludeObjectCount = value; }
    internal static void SetShowValueLabels(object a, bool value) { ((ISegmentValues)a).ShowValueLabels = value; }
    internal static void SetShowLineSegmentValues(object a, bool value) { ((ISegmentValues)a).ShowLineSegmentValues = value; }
    internal static void SetShowPercentPartLabels(object a, bool value) { ((ISegmentValues)a).ShowPercentPartLabels = value; }
    internal static object GetNetLineFormat(object a) { return ((ISeriesAsNetLine)a).NetLineFormat; }
    internal static object GetSegmentY2NumberFormat(object a) { return ((ISegmentValues)a).SegmentY2NumberFormat; }
    internal static object GetSegmentNumberFormat(object a) { return ((ISegmentValues)a).SegmentNumberFormat; }
    /// <summary>
    /// The two flags are forwarded in the same order: first showSeriesText, then showValues.
    /// Swapping them at a call site would swap their effects.
    /// </summary>
    internal static void ChangeSegmentLabelDisplay(object a, bool showSeriesText, bool showValues) { ((ISegmentValues)a).ChangeSegmentLabelDisplay(showSeriesText, showValues); }
    internal static object GetLineStyleColor(object a) { return ((ChartLineStyle)a).Color; }
    /// <summary>
    /// The colour is cast to WizColor and WizColor.Clone's result is returned.
    /// </summary>
    internal static object CloneColor(object a) { return ((WizColor)a).Clone(); }
    internal static void SetDefaultSegmentBorderColor(object a, object b) { ((ChartPolicy)a).DefaultSegmentBorderColor = (WizColor)b; }
    internal static object GetAxisBreakLines(object a) { return ((ChartLines)a).AxisBreakLines; }
    internal static void SetLineStyleWidth(object a, float value) { ((ChartLineStyle)a).Width = value; }
    internal static object GetDataSetLines(object a) { return ((ChartLines)a).DataSetLines; }
    /// <summary>
    /// The return type is the System.Drawing.Drawing2D DashStyle enum itself, so the result is not
    /// boxed to object as most getters here are.
    /// </summary>
    internal static System.Drawing.Drawing2D.DashStyle GetLineStyleDashStyle(object a) { return ((ChartLineStyle)a).DashStyle; }
    internal static void UpdatePolicyColors(object a) { ((BarChartPolicy)a).UpdateColors(); }
    internal static object GetReferenceBubble(object a) { return ((BubbleChartPolicy)a).ReferenceBubble; }
    /// <summary>
    /// Both the row index and the changeTableFormat flag are passed to
    /// BarMekkoChartPolicy.SetUserBarWidthRow without checks, so range handling is left to that
    /// method.
    /// </summary>
    internal static void SetUserBarWidthRow(object a, int rowIndex, bool changeTableFormat) { ((BarMekkoChartPolicy)a).SetUserBarWidthRow(rowIndex, changeTableFormat); }
    internal static void SetSegmentBorderColor(object a, object b) { ((ChartPolicy)a).SegmentBorderColor = (WizColor)b; }
    /// <summary>
    /// The first argument is the MethodBase and the second is the target instance, which may be
    /// null for a static method. The third must be an object[] of arguments or null. Exceptions
    /// thrown by the invoked method come back wrapped in TargetInvocationException, and a void
    /// method returns null.
    /// </summary>
    internal static object InvokeMethod(object a, object b, object c) { return ((System.Reflection.MethodBase)a).Invoke(b, (object[])c); }
    internal static object GetGrowthLines(object a) { return ((IGrowthLines)a).GrowthLines; }
    /// <summary>
    /// Returns nothing to the caller; the flag is simply forwarded to
    /// ClusterBar.GetBarSegmentsForDisplay.
    /// </summary>
    internal static void GetBarSegmentsForDisplay(object a, bool displayOtherSeriesFirst) { ((ClusterBar)a).GetBarSegmentsForDisplay(displayOtherSeriesFirst); }
    internal static void GetSeriesForDisplay(object a) { ((BarBubbleScatterChartPolicy)a).GetSeriesForDisplay(); }
    internal static void SetBarGapValue(object a, float value) { ((IBarGaps)a).BarGapValue = value; }
    internal static void SetYAxis(object a, object b) { ((ILinearYAxis)a).YAxis = (LinearAxis)b; }
    internal static object GetAxisBreaks(object a) { return ((LinearAxis)a).AxisBreaks; }
    internal static object GetY2Axis(object a) { return ((ILinearY2Axis)a).Y2Axis; }
    internal static object GetXAxis(object a) { return ((ILinearXAxis)a).XAxis; }
    /// <summary>
    /// The value parameter is typed DimensionEnum, so AverageLine.YAxis is set from an enum, not
    /// from an axis object as SetYAxis does.
    /// </summary>
    internal static void SetAverageLineYAxis(object a, DimensionEnum value) { ((AverageLine)a).YAxis = value; }
    /// <summary>
    /// XmlConvert.ToString ignores the current culture, so 1.5 always becomes "1.5", never "1,5".
    /// Infinities and NaN use the XML Schema forms, for example "INF" and "NaN".
    /// </summary>
    internal static object DoubleToXmlString(double a) { return XmlConvert.ToString(a); }
    internal static object GetAxisNumberFormat(object a) { return ((LinearAxis)a).NumberFormat; }
    /// <summary>
    /// AxisBreak.Min is returned as a double directly, with no boxing.
    /// </summary>
    internal static double GetAxisBreakMin(object a) { return ((AxisBreak)a).Min; }
    internal static object GetAdornmentLineTitle(object a) { return ((WizardAdornmentLine)a).Title; }
    internal static bool IsBubblePatternCustom(object a) { return ((ReferenceBubble)a).IsBubblePatternCustom(); }
    internal static void SetHorizontalLineVisible(object a, bool value) { ((IQuadrantLines)a).HorizontalLineVisible = value; }
    internal static object GetQuadrantLines(object a) { return ((ChartLines)a).QuadrantLines; }
    internal static bool GetHorizontalLineVisible(object a) { return ((IQuadrantLines)a).HorizontalLineVisible; }
    internal static object GetNormativeBand(object a) { return ((INormativeBand)a).NormativeBand; }
    internal static double GetNormativeBandWidth(object a) { return ((NormativeBand)a).Width; }
    internal static double GetGrowthLineValue(object a) { return ((IGrowthShare)a).GrowthLineValue; }
    internal static double GetShareLineValue(object a) { return ((IGrowthShare)a).ShareLineValue; }
    internal static object GetDefaultRegressionLinesValuesNumberFormat() { return ChartComponentFactory.RegressionLinesValuesNumberFormat; }
    internal static object GetRegressionLineStyleInfo(object a) { return ((RegressionLine)a).LineStyleInfo; }
    internal static object GetRegressionLabelNumOfObs(object a) { return ((RegressionLine)a).LabelNumOfObs; }
    internal static void SetRegressionShowLabels(object a, bool value) { ((RegressionLine)a).ShowLabels = value; }
    internal static void SetDataLineStyleIsCustom(object a, bool value) { ((DataLineStyle)a).IsCustom = value; }
    /// <summary>
    /// DataSet is written with its full Wizard2004.DataSets namespace, here and in SetAreaStyle.
    /// </summary>
    internal static bool GetShowConnectionLine(object a) { return ((Wizard2004.DataSets.DataSet)a).ShowConnectionLine; }
    internal static bool GetIsColorCustom(object a) { return ((SeriesLineStyle)a).IsColorCustom; }
    internal static void SetIsColorCustom(object a, bool value) { ((SeriesLineStyle)a).IsColorCustom = value; }
    internal static void SetIsMarkerStyleCustom(object a, bool value) { ((SeriesLineStyle)a).IsMarkerStyleCustom = value; }
    internal static void SetIsLineStyleCustom(object a, bool value) { ((SeriesLineStyle)a).IsLineStyleCustom = value; }
    internal static void SetAreaStyle(object a, object b) { ((Wizard2004.DataSets.DataSet)a).AreaStyle = (AreaStyle)b; }
    /// <summary>
    /// The pattern is cast to PatternStyle and passed with the isCustom flag in a single SetPattern
    /// call, so both are set together.
    /// </summary>
    internal static void SetAreaPattern(object a, object b, bool isCustom) { ((AreaStyle)a).SetPattern((PatternStyle)b, isCustom); }
    /// <summary>
    /// The Gantt accessors name GanttChartPolicy by its full namespace and return its enum values
    /// unboxed.
    /// </summary>
    internal static HeaderTypeEnum GetDisplayVertTimelineDataAreaGridlines(object a) { return ((SYROREL.Charts.Gantt.GanttChartPolicy)a).DisplayVertTimelineDataAreaGridlines; }
    internal static GanttLabelDisplayEnum GetLabelsDisplayMask(object a) { return ((SYROREL.Charts.Gantt.GanttChartPolicy)a).LabelsDisplayMask; }
    internal static bool GetFitTestTableLocked(object a) { return ((FitTestParametersTable)a).Locked; }
    /// <summary>
    /// The key is cast to string, so a null key is passed on to GetParameters unchanged, and a
    /// non-string key throws InvalidCastException.
    /// </summary>
    internal static object GetFitTestParameters(object a, object b) { return ((FitTestParametersTable)a).GetParameters((string)b); }
    internal static object GetFitTestTable(object a) { return ((SYROREL.Charts.Gantt.GanttChartPolicy)a).FitTestTable; }
    internal static object GetCustomShadingPeriod(object a) { return ((SYROREL.Charts.Gantt.GanttChartPolicy)a).CustomShadingPeriod; }
    internal static object GetGanttHeader(object a) { return ((SYROREL.Charts.Gantt.GanttChartPolicy)a).Header; }
    internal static void SetUseAutoDateRange(object a, bool value) { ((SYROREL.Charts.Gantt.GanttChartPolicy)a).UseAutoDateRange = value; }
    /// <summary>
    /// The end date is returned as the raw long that RangeEndDate holds, with no conversion to
    /// DateTime.
    /// </summary>
    internal static long GetRangeEndDate(object a) { return ((SYROREL.Charts.Gantt.GanttChartPolicy)a).RangeEndDate; }
    internal static void SetDisplayResourceDataAreaGridlines(object a, bool value) { ((SYROREL.Charts.Gantt.GanttChartPolicy)a).DisplayResourceDataAreaGridlines = value; }
    internal static void SetFitTestTableLocked(object a, bool value) { ((FitTestParametersTable)a).Locked = value; }
    /// <summary>
    /// Level is read and written as an int on WizTimePeriod, and the setter below forwards any
    /// value without a range check.
    /// </summary>
    internal static int GetTimePeriodLevel(object a) { return ((WizTimePeriod)a).Level; }
    internal static void SetTimePeriodLevel(object a, int value) { ((WizTimePeriod)a).Level = value; }
    internal static object GetTaskShadingColor(object a) { return ((WizTask)a).ShadingColor; }
    internal static long GetStartPeriodDate(object a) { return ((WizTimePeriod)a).StartPeriodDate; }
    internal static long GetEndPeriodDate(object a) { return ((WizTimePeriod)a).EndPeriodDate; }
    internal static object GetTimePeriodLabel(object a) { return ((WizTimePeriod)a).Label; }
}
}
