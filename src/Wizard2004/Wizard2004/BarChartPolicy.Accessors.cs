/*
 * Static internal wrappers let callers that hold chart objects as plain object values reach those
 * objects' members. Most wrappers cast their arguments to a concrete type or interface and forward
 * to one property, indexer or method of that object. The types reached include policies, bars,
 * segments, axes, labels, adornment lines, lists, toolbars and hover results. A few wrappers take
 * no arguments and read static Shell, Session or Resources members on each call. No wrapper keeps
 * state of its own, and none of them depends on any other being called first.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	/// <summary>
	/// Class defining chart history and state information.
	/// </summary>
	public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
	{
		/// <summary>
		/// Every wrapper here follows the same pattern: cast, then a single member access. A wrong
		/// runtime type throws InvalidCastException. A null argument passes the reference cast and
		/// then throws NullReferenceException on the member access. NoInlining stops the JIT from
		/// inlining the wrapper, so it stays a separate call frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetCategoricalIsReverse(object policy)
		{
			return ((BarChartPolicy)policy).CategoricalIsReverse;
		}

		/// <summary>
		/// The hit-test result comes back as object, so the caller casts it before use. The reverse
		/// flag is forwarded unchanged, and a caller can get it from GetCategoricalIsReverse.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ClusterBarHitTestValidConnectionPoints(object clusterBar, PointF point, int index, LinkSegmentSideEnum side, bool categoricalIsReversed)
		{
			return ((ClusterBar)clusterBar).HitTestValidConnectionPoints(point, index, side, categoricalIsReversed);
		}

		/// <summary>
		/// Reads the static Shell.Window each time it is called, so a caller always sees its
		/// current value and never a copy cached here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetShellWindow()
		{
			return Shell.Window;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvalidateChart(object policy)
		{
			((ChartPolicy)policy).Invalidate();
		}

		/// <summary>
		/// The chart argument only needs to implement ICategoricalXAxis. GetLinearYAxis and
		/// GetSeriesAxis do the same for the other two axis interfaces, so one chart object can
		/// answer all three.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCategoricalXAxis(object chart)
		{
			return ((ICategoricalXAxis)chart).XAxis;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SegmentLinksMouseDownConnectionPoints(object links, PointF point)
		{
			return ((ISegmentLinks)links).MouseDownConnectionPoints(point);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAxisSelected(object axis)
		{
			return ((Axis)axis).Selected;
		}

		/// <summary>
		/// The policy must be a StackedBarChartPolicy or a type derived from it. Any other policy
		/// object throws InvalidCastException here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetStackedConnectionPoints(object policy)
		{
			((StackedBarChartPolicy)policy).ResetConnectionPoints();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RelativePositionEnum GetConnectionPointPositionRelativeXAxis(object connectionPoint)
		{
			return ((ConnectionPoint)connectionPoint).PositionRelativeXAxis;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LinkSegmentSideEnum GetConnectionPointSegmentSide(object connectionPoint)
		{
			return ((ConnectionPoint)connectionPoint).SegmentSide;
		}

		/// <summary>
		/// Like ClusterBarHitTestValidConnectionPoints, but without the index and side filters. The
		/// result is also returned untyped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ClusterBarHitTestConnectionPoints(object clusterBar, PointF point, bool categoricalIsReverse)
		{
			return ((ClusterBar)clusterBar).HitTestConnectionPoints(point, categoricalIsReverse);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AdornmentLineOverlapSelectionMarkers(object line, RectangleF point)
		{
			return ((WizardAdornmentLine)line).OverlapSelectionMarkers(point);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHoverResultSender(object hoverResult, object sender)
		{
			((HoverResult)hoverResult).Sender = sender;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLinearYAxis(object chart)
		{
			return ((ILinearYAxis)chart).YAxis;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSeriesAxis(object chart)
		{
			return ((ISeriesAxis)chart).Axis;
		}

		/// <summary>
		/// Writes through the concrete Bar class, while IsBarVisible reads through IBar. An IBar
		/// that is not a Bar can be read by IsBarVisible but fails to cast here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarVisible(object bar, bool value)
		{
			((Bar)bar).Visible = value;
		}

		/// <summary>
		/// The list must be an ArrayList in particular. A List&lt;T&gt; or any other IList fails
		/// the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object HitTestObjectList(PointF pt, object list)
		{
			return WizDrawingUtilities.HitTestObjects(pt, (ArrayList)list);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectableContextMenu(object selectable)
		{
			((ISelectable)selectable).SetContextMenu();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSeriesNamedRange(object series)
		{
			return ((ISeries)series).NamedRange;
		}

		/// <summary>
		/// A null entry passes the DataTableEntry cast and is assigned as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLegendAlignedCAGR(object legend, object entry)
		{
			((Legend)legend).AlignedCAGR = (DataTableEntry)entry;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataCellValue(object cell)
		{
			return ((DataCell)cell).Value;
		}

		/// <summary>
		/// A null text passes the string cast and is stored as null. Any non-string object throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellDataText(object cell, object text)
		{
			((ICellData)cell).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSegmentUnscaledValue(object segment, double value)
		{
			((ISegment)segment).UnscaledValue = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSegmentSeries(object segment, object series)
		{
			((ISegment)segment).SetSeries((ISeries)series);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSegmentKey(object segment)
		{
			return ((ISegment)segment).Key;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataCellText(object cell)
		{
			return ((DataCell)cell).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarName(object bar, object name)
		{
			((IBar)bar).Name = (string)name;
		}

		/// <summary>
		/// Indexes the ChartData with i first and j second. A value-typed cell comes back boxed as
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChartDataItem(object chartData, int i, int j)
		{
			return ((ChartData)chartData)[i, j];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChartDataData(object chartData)
		{
			return ((ChartData)chartData).Data;
		}

		/// <summary>
		/// Returns the highest valid index in the given dimension. For a 3-by-4 array, dimension 0
		/// gives 2 and dimension 1 gives 3. An empty dimension gives -1. A dimension outside the
		/// array's rank throws IndexOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetArrayUpperBound(object array, int dimension)
		{
			return ((Array)array).GetUpperBound(dimension);
		}

		/// <summary>
		/// Like GetShellWindow, this reads the static Shell.Logger on each call. LogLoggerError can
		/// then take the result as its logger argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetShellLogger()
		{
			return Shell.Logger;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarHorizontal(object bar, bool value)
		{
			((IBar)bar).Horizontal = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static SizeF GetAreaSeriesOuterLabelSize(object series)
		{
			return ((AreaSeries)series).OuterLabelSize;
		}

		/// <summary>
		/// Casts to the Series class, not to the ISeries interface used by GetSeriesName. An
		/// ISeries that is not a Series throws InvalidCastException here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSeriesRowIndex(object series)
		{
			return ((Series)series).RowIndex;
		}

		/// <summary>
		/// ArrayList.Contains scans the list in order and compares with Equals, so the cost grows
		/// with list length. A null item matches a null element.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ListContains(object list, object item)
		{
			return ((ArrayList)list).Contains(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSeriesSegmentList(object series)
		{
			return ((ISeries)series).SegmentList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateCustomStyleSettings(object customStyle, object color, object pattern)
		{
			((ICustomStyle)customStyle).UpdateStyleSettings((WizColor)color, (PatternStyle)pattern);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAreaStyleColorCustom(object areaStyle)
		{
			return ((AreaStyle)areaStyle).IsColorCustom;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAreaStyleColor(object areaStyle)
		{
			return ((AreaStyle)areaStyle).Color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAreaStylePattern(object areaStyle)
		{
			return ((AreaStyle)areaStyle).Pattern;
		}

		/// <summary>
		/// The colour and its custom flag are set together in one call. IsAreaStyleColorCustom and
		/// GetAreaStyleColor read the two values back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAreaStyleColor(object areaStyle, object color, bool isCustom)
		{
			((AreaStyle)areaStyle).SetColor((WizColor)color, isCustom);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAreaStylePatternCustom(object areaStyle)
		{
			return ((AreaStyle)areaStyle).IsPatternCustom;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetChartTransposeData(object policy)
		{
			return ((ChartPolicy)policy).TransposeData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelHomeRectSelected(object label, bool value)
		{
			((IWizLabel)label).IsHomeRectSelected = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateChartObjectsOf(object policy)
		{
			((ChartPolicy)policy).UpdateChartObjects();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSegmentLinkSourcePoint(object link)
		{
			return ((SegmentLink)link).SourcePoint;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLabelParent(object label)
		{
			return ((WizLabel)label).Parent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsBarVisible(object bar)
		{
			return ((IBar)bar).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DimensionEnum GetAxisDimension(object axis)
		{
			return ((Axis)axis).Dimension;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataTableEntry(object parent)
		{
			return ((IDataTableEntryParent)parent).DataTableEntry;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataTableFormat(object parent, DataTableFormatEnum value)
		{
			((IDataTableEntryParent)parent).DataTableFormat = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAppearanceChartLines(object appearance)
		{
			return ((ChartAppearance)appearance).ChartLines;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderAllowPartialBorder(object border, bool value)
		{
			((WizBorder)border).AllowPartialBorder = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLinearAxisBreaks(object axis)
		{
			return ((LinearAxis)axis).AxisBreaks;
		}

		/// <summary>
		/// Takes the collection from GetLinearAxisBreaks, cast to AxisBreaksCollection, and asks it
		/// to rebuild its items from its intervals.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CreateAxisBreakItemsFromIntervals(object axisBreaks)
		{
			((AxisBreaksCollection)axisBreaks).CreateItemsFromIntervals();
		}

		/// <summary>
		/// The clone is returned as object. SetAdornmentLinePercentNumberFormat accepts such a
		/// value after casting it back to NumberFormat.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CloneNumberFormat(object numberFormat)
		{
			return ((NumberFormat)numberFormat).Clone();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAdornmentLinePercentNumberFormat(object line, object numberFormat)
		{
			((WizardAdornmentLine)line).PercentNumberFormat = (NumberFormat)numberFormat;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static AdornmentLineStatus GetAdornmentLineStatus(object line)
		{
			return ((WizardAdornmentLine)line).LineStatus;
		}

		/// <summary>
		/// The bars argument must be an ArrayList, and the policy must implement IChartPolicy. The
		/// bool that UpdateLine produces is passed straight back to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool UpdateAdornmentLine(object line, object policy, object bars, bool insOrDelEmptyBar)
		{
			return ((WizardAdornmentLine)line).UpdateLine((IChartPolicy)policy, (ArrayList)bars, insOrDelEmptyBar);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAdornmentLineLabel(object line)
		{
			return ((WizardAdornmentLine)line).Label;
		}

		/// <summary>
		/// ArrayList.Clear sets Count to zero and leaves Capacity unchanged. Any caller holding the
		/// same list instance sees it empty afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearList(object list)
		{
			((ArrayList)list).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CloneAdornmentLine(object line)
		{
			return ((WizardAdornmentLine)line).Clone();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAdornmentLineTitleInLabelText(object line, bool value)
		{
			((WizardAdornmentLine)line).TitleInLabelText = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAdornmentLineShowNumberCalculation(object line, bool value)
		{
			((WizardAdornmentLine)line).ShowNumberCalculation = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RecalculateChartOf(object policy)
		{
			((ChartPolicy)policy).RecalculateChart();
		}

		/// <summary>
		/// The key is cast to string before it goes to SetToolChecked. A null key passes that cast,
		/// and the manager then handles it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolbarToolChecked(object toolbarManager, object key, bool check)
		{
			((EngineToolbarManager)toolbarManager).SetToolChecked((string)key, check);
		}

		/// <summary>
		/// Looks up the tool through the manager's string indexer. SetToolItemEnabled and
		/// SetToolItemChecked accept the returned object if it is a UIToolItem.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarTool(object toolbarManager, object key)
		{
			return ((EngineToolbarManager)toolbarManager)[(string)key];
		}

		/// <summary>
		/// The != operator on two strings compares their characters with ordinal comparison, not
		/// their references. Two nulls count as equal, and null differs from "". A non-string
		/// argument throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringsDiffer(object first, object second)
		{
			return (string)first != (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolItemEnabled(object toolItem, bool value)
		{
			((UIToolItem)toolItem).Enabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolItemChecked(object toolItem, bool value)
		{
			((UIToolItem)toolItem).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetAdornmentLineShowPercentCalculation(object line)
		{
			return ((WizardAdornmentLine)line).ShowPercentCalculation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAdornmentLineVerticalChart(object line)
		{
			return ((WizardAdornmentLine)line).IsVerticalChart;
		}

		/// <summary>
		/// StringBuilder.Append returns the same builder instance, so the result can be used for
		/// chained calls. A null text appends nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AppendString(object builder, object text)
		{
			return ((System.Text.StringBuilder)builder).Append((string)text);
		}

		/// <summary>
		/// Like UpdateAdornmentLine, this needs an IChartPolicy and an ArrayList of bars, and the
		/// line repositions itself from the given point. Nothing is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RepositionAdornmentLine(object line, PointF point, object policy, object bars)
		{
			((WizardAdornmentLine)line).RepositionLine(point, (IChartPolicy)policy, (ArrayList)bars);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAdornmentLineMovingAction(object line, AdornmentLineActions value)
		{
			((WizardAdornmentLine)line).LineMovingAction = value;
		}

		/// <summary>
		/// Reads Session.UndoStack each time it is called, so a caller always gets the stack the
		/// session exposes at that moment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUndoStack()
		{
			return Session.UndoStack;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AdornmentLineInvalidMoveAction(object line)
		{
			((WizardAdornmentLine)line).InvalidMoveAction();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static AdornmentLineActions GetAdornmentLineMovingAction(object line)
		{
			return ((WizardAdornmentLine)line).LineMovingAction;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHoverResultCursor(object hoverResult, MGCursor value)
		{
			((HoverResult)hoverResult).Cursor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAdornmentLineStacked(object line)
		{
			return ((WizardAdornmentLine)line).IsStacked;
		}

		/// <summary>
		/// Returns a resource format string as object. FormatArray or FormatTwo can fill its
		/// placeholders, and the argument count must cover every placeholder index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFromToSegmentsFormat()
		{
			return Resources.From_0_1_To_2_3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBarName(object bar)
		{
			return ((Bar)bar).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAdornmentLineEndSegment(object line)
		{
			return ((WizardAdornmentLine)line).EndSegment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAdornmentLineCanBeDrawn(object line, bool value)
		{
			((WizardAdornmentLine)line).LineCanBeDrawn = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAdornmentLineMovingValue(object line)
		{
			return ((WizardAdornmentLine)line).MovingValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAdornmentLineStartBar(object line)
		{
			return ((WizardAdornmentLine)line).StartBar;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAdornmentLineMovingToSegment(object line)
		{
			return ((WizardAdornmentLine)line).MovingToSegment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSegmentSeries(object segment)
		{
			return ((Segment)segment).Series;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAdornmentLineEndBar(object line)
		{
			return ((WizardAdornmentLine)line).EndBar;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAdornmentLineSelected(object line)
		{
			return ((WizardAdornmentLine)line).Selected;
		}

		/// <summary>
		/// The line must be a BarComparisonLine. UpdateComparisonLinesCollection calls a separate
		/// member on the same container interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveComparisonLine(object container, object line)
		{
			((IBarComparisonLinesContainer)container).RemoveLine((BarComparisonLine)line);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAdornmentLineStartSegment(object line)
		{
			return ((WizardAdornmentLine)line).StartSegment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateComparisonLinesCollection(object container)
		{
			((IBarComparisonLinesContainer)container).UpdateBarComparisonLinesCollection();
		}

		/// <summary>
		/// The message must be a string or null, and the exception must be an Exception or null.
		/// Both go to ILogger.LogError unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogLoggerError(object logger, object message, object exception)
		{
			((ILogger)logger).LogError((string)message, (Exception)exception);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RestoreAdornmentLine(object line, object policy)
		{
			((WizardAdornmentLine)line).Restore((IChartPolicy)policy);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static LabelStatusEnum GetLabelStatus(object label)
		{
			return ((IWizLabel)label).Status;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolbarToolEnabled(object toolbarManager, object key, bool enable)
		{
			((EngineToolbarManager)toolbarManager).SetToolEnabled((string)key, enable);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBarComparisonLineFormat()
		{
			return Resources.Bar_Comparison_Line_0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MGCursor GetHoverResultCursor(object hoverResult)
		{
			return ((HoverResult)hoverResult).Cursor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLabelText(object label)
		{
			return ((IWizLabel)label).Text;
		}

		/// <summary>
		/// Fills {0} and {1} in the format string. For example, "{0}-{1}" with 3 and 7 gives "3-7".
		/// A placeholder index of 2 or more throws FormatException, and a null format throws
		/// ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatTwo(object format, object arg0, object arg1)
		{
			return string.Format((string)format, arg0, arg1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAdornmentLineMovingToBar(object line)
		{
			return ((WizardAdornmentLine)line).MovingToBar;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static AdornmentLineChartTypes GetAdornmentLineChartType(object line)
		{
			return ((WizardAdornmentLine)line).ChartType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void NotifySelectedObjectChanged(object selected)
		{
			Session.SelectedObjectChanged(selected);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetNumberFormatFollowsDefaults(object line)
		{
			return ((WizardAdornmentLine)line).NumberFormatFollowsDefaults;
		}

		/// <summary>
		/// Reads the start segment from a SegmentComparisonLine. SetComparisonLineEndBarSegment
		/// writes the matching end segment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComparisonLineStartBarSegment(object line)
		{
			return ((SegmentComparisonLine)line).StartBarSegment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHoverResultToolTipText(object hoverResult, object text)
		{
			((HoverResult)hoverResult).ToolTipText = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsValidAdornmentLineMovingArea(object line, PointF point, object policy)
		{
			return ((WizardAdornmentLine)line).ValidMovingArea(point, (IChartPolicy)policy);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MGCursor GetAdornmentLineMovingCursor(object line, AdornmentLineActions action)
		{
			return ((WizardAdornmentLine)line).GetMovingCursor(action);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSeriesName(object series)
		{
			return ((ISeries)series).Name;
		}

		/// <summary>
		/// The args object must be an object[]. A string[] also passes the cast because arrays of
		/// reference types are covariant. A null array makes string.Format throw
		/// ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatArray(object format, object args)
		{
			return string.Format((string)format, (object[])args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFromToFormat()
		{
			return Resources.From_0_To_1;
		}

		/// <summary>
		/// IndexOf compares with Equals and returns the first matching position. It returns -1 when
		/// the item is absent, so a caller must check for -1 before using the result as an index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ListIndexOf(object list, object item)
		{
			return ((ArrayList)list).IndexOf(item);
		}

		/// <summary>
		/// Casts to the concrete Bar class, so an IBar that is not a Bar fails here. A null bar
		/// clears the start bar.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAdornmentLineStartBar(object line, object bar)
		{
			((WizardAdornmentLine)line).StartBar = (Bar)bar;
		}

		/// <summary>
		/// Only a DataPointSegment can be assigned, and null is allowed. The line must be a
		/// SegmentComparisonLine, the same type that GetComparisonLineStartBarSegment reads from.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComparisonLineEndBarSegment(object line, object segment)
		{
			((SegmentComparisonLine)line).EndBarSegment = (DataPointSegment)segment;
		}
	}
}
