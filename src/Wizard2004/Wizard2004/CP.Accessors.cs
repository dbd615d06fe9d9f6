/*
 * Apart from AlwaysTrue and AlwaysFalse, each static helper on CP is one statement that does one
 * of two things. Most cast their object-typed arguments to the expected interface or class and
 * perform a single property read, property write or method call. The rest read a static member
 * such as Session.ChartView, Shell.SysMessage, Settings.Current or Controller. Every helper is
 * marked NoInlining, so the JIT keeps each as a distinct call instead of merging its body into
 * callers. Several helpers chain: GetController supplies the CP for the Call helpers, and
 * GetArrayListEnumerator, EnumeratorMoveNext and GetEnumeratorCurrent must be called in that
 * order. A wrong-typed operand throws InvalidCastException at the cast, and a null target fails
 * when its member is accessed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Wizard2004;
using System.Runtime.CompilerServices;


namespace Wizard2004
{
    public partial class CP 
    {
        /// <summary>
        /// Returns the constant true; because inlining is disabled, a caller branching on this
        /// result keeps a real call and test instead of having the JIT fold in the constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        /// <summary>
        /// Counterpart of AlwaysTrue that returns false, kept out of line by the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// toolbar must be an EngineToolbarManager. toolName is cast to string, so a null name is
        /// passed on as null, while any non-string object throws InvalidCastException before the
        /// toolbar is touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolVisibleEnable(object toolbar, object toolName, bool visible, bool enabled)
        {
            ((EngineToolbarManager)toolbar).SetToolVisibleEnable((string)toolName, visible, enabled);
        }

        /// <summary>
        /// Same casting rules as SetToolVisibleEnable, but only the enabled flag is forwarded and
        /// no visibility flag is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolEnabled(object toolbar, object toolName, bool enable)
        {
            ((EngineToolbarManager)toolbar).SetToolEnabled((string)toolName, enable);
        }

        /// <summary>
        /// Needs only IChartPolicyBase, the same interface used by InvalidatePolicy,
        /// RecalculateChart and SetPaletteName, rather than IChartPolicy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetLabelsLocked(object policy)
        {
            return ((IChartPolicyBase)policy).LabelsLocked;
        }

        /// <summary>
        /// policy must implement IChartPolicy; an object that implements only IChartPolicyBase
        /// fails this cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MergeMenus(object policy)
        {
            ((IChartPolicy)policy).MergeMenus();
        }

        /// <summary>
        /// view must implement IChartView, as returned for example by GetSessionChartView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetResizeMode(object view)
        {
            return ((IChartView)view).ResizeMode;
        }

        /// <summary>
        /// The returned object can be given to UpdateLabelUIDisplay, HideLabels, HideAllLabels,
        /// UnselectAllLabels, RefreshAllLabelsCollection and SetDefaultFontFamily, which each cast
        /// it to ILabelManager.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLabelManager(object policy)
        {
            return ((IChartPolicy)policy).LabelManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateLabelUIDisplay(object labelManager)
        {
            ((ILabelManager)labelManager).UpdateUIDisplay();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetInLinkSegmentMode(object segmentLinks)
        {
            return ((ISegmentLinks)segmentLinks).InLinkSegmentMode;
        }

        /// <summary>
        /// link must be exactly a SegmentLink or a subclass, so any other link type throws
        /// InvalidCastException; style is cast to WizLineStyle before assignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSegmentLinkStyle(object link, object style)
        {
            ((SegmentLink)link).SegmentLinkStyle = (WizLineStyle)style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetManualLink(object link)
        {
            return ((SegmentLink)link).ManualLink;
        }

        /// <summary>
        /// Valid only after EnumeratorMoveNext on the same enumerator has returned true; before the
        /// first MoveNext or after it returns false, an ArrayList enumerator throws
        /// InvalidOperationException here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Reads the static Session.ChartView; the result is the operand that the IChartView
        /// helpers, such as GetResizeMode, InvalidateChart and GetChartMousePosition, cast back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSessionChartView()
        {
            return Session.ChartView;
        }

        /// <summary>
        /// The enumerator starts before the first element. For a two-item list, EnumeratorMoveNext
        /// returns true, GetEnumeratorCurrent gives item 0, then true and item 1, then MoveNext
        /// returns false. Adding or removing items mid-loop makes the next MoveNext throw
        /// InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetArrayListEnumerator(object list)
        {
            return ((System.Collections.ArrayList)list).GetEnumerator();
        }

        /// <summary>
        /// Looks a tool up through the manager's string indexer; the result is the item that
        /// SetToolItemVisible, SetToolItemChecked and SetToolItemEnabled cast to UIToolItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolItem(object toolbar, object toolName)
        {
            return ((EngineToolbarManager)toolbar)[(string)toolName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetSegmentLinkSelected(object link)
        {
            return ((SegmentLink)link).Selected;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowComparisonLines(object lines, bool value)
        {
            ((ISeriesComparisonLines)lines).ShowComparisonLines = value;
        }

        /// <summary>
        /// All three flags are bool and forwarded positionally as value part, percent part, series
        /// name, so swapping arguments at a call site compiles but shows different label parts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ChangeSegmentLabelPartsDisplay(object segmentValues, bool showValuePart, bool showPercentPart, bool includeSeriesName)
        {
            ((ISegmentValues)segmentValues).ChangeSegmentLabelPartsDisplay(showValuePart, showPercentPart, includeSeriesName);
        }

        /// <summary>
        /// Calls the interface method on any IChartLayout, unlike SetMarginsLayout, which writes
        /// the property directly and requires the concrete ChartLayout class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMarginsLayouts(object chartLayout, MarginsLayoutEnum layout)
        {
            ((IChartLayout)chartLayout).SetMarginsLayouts(layout);
        }

        /// <summary>
        /// Acts on the view; InvalidatePolicy is the counterpart that acts on the policy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvalidateChart(object view)
        {
            ((IChartView)view).InvalidateChart();
        }

        /// <summary>
        /// Reads the static Session.UndoStack and hands it back untyped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSessionUndoStack()
        {
            return Session.UndoStack;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLockVerginState(object policy, bool value)
        {
            ((IChartPolicy)policy).LockVerginState = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIconForMenuAutoRecalcFitTest(object toolbar)
        {
            ((EngineToolbarManager)toolbar).SetIconForMenuAutoRecalcFitTest();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunBestFitFont(object policy)
        {
            ((IChartPolicy)policy).RunBestFitFont();
        }

        /// <summary>
        /// The restoreCollection flag is forwarded unchanged; its effect lives in the IGrowthLines
        /// implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RestoreGrowthLines(object growthLines, bool restoreCollection)
        {
            ((IGrowthLines)growthLines).RestoreGrowthLines(restoreCollection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSysMessage()
        {
            return Shell.SysMessage;
        }

        /// <summary>
        /// Same shape as RestoreGrowthLines, but the target must implement ISegmentComparisonLines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RestoreSegmentComparisonLines(object lines, bool restoreCollection)
        {
            ((ISegmentComparisonLines)lines).RestoreSegmentComparisonLines(restoreCollection);
        }

        /// <summary>
        /// Arguments go in title-then-value order, matching ShowAverageTitleAndValue and
        /// ShowGrowthTitleAndValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowSegmentComparisonLineTitleAndValue(object lines, bool showTitle, bool showValue)
        {
            ((ISegmentComparisonLines)lines).ShowSegmentComparisonLineTitleAndValue(showTitle, showValue);
        }

        /// <summary>
        /// Calls Invalidate on the policy through IChartPolicyBase, whereas InvalidateChart calls
        /// InvalidateChart on an IChartView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvalidatePolicy(object policy)
        {
            ((IChartPolicyBase)policy).Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemVisible(object item, bool value)
        {
            ((UIToolItem)item).Visible = value;
        }

        /// <summary>
        /// controller must be a CP instance, such as the value from GetController; the CP member it
        /// calls is reachable because this helper is itself a member of CP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallInitFormatBarsMenus(object controller)
        {
            ((CP)controller).initFormatBarsMenus();
        }

        /// <summary>
        /// Same rule as CallInitFormatBarsMenus: a non-CP controller throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallInitSelectedBarsMenu(object controller)
        {
            ((CP)controller).InitSelectedBarsMenu();
        }

        /// <summary>
        /// Reads the ChartLayout property of an IChartLayout implementer. SetMarginsLayout and
        /// SetLeftInnerMarginAutoAdjust need an object of class ChartLayout, while
        /// SetMarginsLayouts accepts any IChartLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChartLayout(object chartLayout)
        {
            return ((IChartLayout)chartLayout).ChartLayout;
        }

        /// <summary>
        /// resetAll is forwarded to the CP instance's MenuResetSegmentLink; the controller must be
        /// a CP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallMenuResetSegmentLink(object controller, bool resetAll)
        {
            ((CP)controller).MenuResetSegmentLink(resetAll);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RestoreVerticalLines(object verticalLines, bool restoreAll)
        {
            ((IVerticalLines)verticalLines).RestoreVerticalLines(restoreAll);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RestoreBarComparisonLines(object lines, bool restoreCollection)
        {
            ((IBarComparisonLines)lines).RestoreBarComparisonLines(restoreCollection);
        }

        /// <summary>
        /// Returns the static Controller untyped; the Call helpers cast it back to CP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetController()
        {
            return Controller;
        }

        /// <summary>
        /// Advances the enumerator and returns false once the last element has been passed, after
        /// which GetEnumeratorCurrent may no longer be used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EnumeratorMoveNext(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetEnableAsianFont(object policy)
        {
            return ((IChartPolicyBase)policy).EnableAsianFont;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveAllLabelsFromOther(object policy)
        {
            ((IChartPolicy)policy).RemoveAllLabelsFromOther();
        }

        /// <summary>
        /// The selected object is passed with no cast, so any value, including null, reaches
        /// Session.SelectedObjectChanged as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifySelectedObjectChanged(object selected)
        {
            Session.SelectedObjectChanged(selected);
        }

        /// <summary>
        /// align chooses the spacing direction passed to the policy's SpaceSelectedItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SpaceSelectedItems(object policy, AlignTypeEnum align)
        {
            ((IChartPolicy)policy).SpaceSelectedItems(align);
        }

        /// <summary>
        /// The result feeds HideMiniToolbars, which casts it to IAppWindow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSessionAppWindow()
        {
            return Session.AppWindow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HideMiniToolbars(object appWindow)
        {
            ((IAppWindow)appWindow).HideMiniToolbars();
        }

        /// <summary>
        /// Reads SelectedLabels statically from the Wizard2004.LabelManager type rather than from a
        /// per-policy manager such as the one GetLabelManager returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedLabels()
        {
            return Wizard2004.LabelManager.SelectedLabels;
        }

        /// <summary>
        /// list must be an ArrayList; the count is its current size, so it changes if items are
        /// added between calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetArrayListCount(object list)
        {
            return ((System.Collections.ArrayList)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HideLabels(object labelManager)
        {
            ((ILabelManager)labelManager).Hide();
        }

        /// <summary>
        /// HideAll is a separate call from Hide in HideLabels; the helpers differ only in which
        /// ILabelManager method they forward to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HideAllLabels(object labelManager)
        {
            ((ILabelManager)labelManager).HideAll();
        }

        /// <summary>
        /// Requires the LinearAxis class, whereas GetAxisDimension, GetAxisVisible and
        /// GetAxisSelected cast only to Axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetHasSeriesAssigned(object axis)
        {
            return ((LinearAxis)axis).HasSeriesAssigned;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DimensionEnum GetAxisDimension(object axis)
        {
            return ((Axis)axis).Dimension;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UnselectAllLabels(object labelManager)
        {
            ((ILabelManager)labelManager).UnselectAllLabels();
        }

        /// <summary>
        /// Returns the bool result of RemoveSelectedAxisBreak unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RemoveSelectedAxisBreak(object axisBreak)
        {
            return ((IAxisBreak)axisBreak).RemoveSelectedAxisBreak();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PointF GetChartMousePosition(object view)
        {
            return ((IChartView)view).GetChartMousePosition();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SortTypeEnum GetSeriesSortOrder(object sorting)
        {
            return ((ISeriesSorting)sorting).SeriesSortOrder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReloadAxisTitlePreferences(object settings)
        {
            ((Settings)settings).ReloadAxisTitlePreferences();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RestoreSelectedLabels(object policy)
        {
            ((IChartPolicy)policy).RestoreSelectedLabels();
        }

        /// <summary>
        /// The X-axis getters differ only in the interface cast: GetLinearXAxis needs ILinearXAxis
        /// and GetCategoricalXAxis needs ICategoricalXAxis, so the policy's interfaces decide which
        /// one succeeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLinearXAxis(object policy)
        {
            return ((ILinearXAxis)policy).XAxis;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLinearYAxis(object policy)
        {
            return ((ILinearYAxis)policy).YAxis;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemChecked(object item, bool value)
        {
            ((UIToolItem)item).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCategoricalXAxis(object policy)
        {
            return ((ICategoricalXAxis)policy).XAxis;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAxisVisible(object axis)
        {
            return ((Axis)axis).Visible;
        }

        /// <summary>
        /// Reads the Y2Axis of an ILinearY2Axis, the secondary counterpart of GetLinearYAxis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLinearY2Axis(object policy)
        {
            return ((ILinearY2Axis)policy).Y2Axis;
        }

        /// <summary>
        /// Reads Checked, the property that SetToolItemChecked writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetToolItemChecked(object item)
        {
            return ((UIToolItem)item).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAxisSelected(object axis)
        {
            return ((Axis)axis).Selected;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAxisLabelHidden(object axis, bool value)
        {
            ((Axis)axis).IsAxisLabelHidden = value;
        }

        /// <summary>
        /// Requires LinearAxis, like GetHasSeriesAssigned and GetGridLinesStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAxisNumberFormat(object axis)
        {
            return ((LinearAxis)axis).NumberFormat;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAreTickMarksHidden(object axis)
        {
            return ((Axis)axis).AreTickMarksHidden;
        }

        /// <summary>
        /// displayName is cast to string and, with isFromAddInRibbon, forwarded to the CP
        /// instance's ChangeLabelDisplay.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallChangeLabelDisplay(object controller, object displayName, bool isFromAddInRibbon)
        {
            ((CP)controller).ChangeLabelDisplay((string)displayName, isFromAddInRibbon);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelVisible(object label, bool value)
        {
            ((IWizLabel)label).Visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedBarComparisonLine(object lines)
        {
            return ((IBarComparisonLines)lines).SelectedBarComparisonLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetLegend(object legend)
        {
            ((ILegend)legend).ResetLegend();
        }

        /// <summary>
        /// Title-then-value order is forwarded to IAverageLines.ShowTitleAndValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowAverageTitleAndValue(object averageLines, bool showTitle, bool showValue)
        {
            ((IAverageLines)averageLines).ShowTitleAndValue(showTitle, showValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowGrowthTitleAndValue(object growthLines, bool showTitle, bool showValue)
        {
            ((IGrowthLines)growthLines).ShowGrowthTitleAndValue(showTitle, showValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedSegmentComparisonLine(object lines)
        {
            return ((ISegmentComparisonLines)lines).SelectedSegmentComparisonLine;
        }

        /// <summary>
        /// Order here is number, percent, title, unlike the title-then-value helpers, so arguments
        /// must be matched by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowBarComparisonLineNumberAndPercent(object lines, bool showNumber, bool showPercent, bool showTitle)
        {
            ((IBarComparisonLines)lines).ShowBarComparisonLineNumberAndPercent(showNumber, showPercent, showTitle);
        }

        /// <summary>
        /// line must be a WizardAdornmentLine, a concrete class cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetValueInLabelText(object line)
        {
            return ((WizardAdornmentLine)line).ValueInLabelText;
        }

        /// <summary>
        /// Same number, percent, title order as ShowBarComparisonLineNumberAndPercent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowGrowthLineNumberAndPercent(object growthLines, bool showNumber, bool showPercent, bool showTitle)
        {
            ((IGrowthLines)growthLines).ShowGrowthLineNumberAndPercent(showNumber, showPercent, showTitle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RecalculateChart(object policy)
        {
            ((IChartPolicyBase)policy).RecalculateChart();
        }

        /// <summary>
        /// Reads the static Settings.Current; the result suits GetChartAppearance and
        /// ReloadAxisTitlePreferences, which cast to Settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentSettings()
        {
            return Settings.Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyColorsForLabels(object policy)
        {
            ((IChartPolicy)policy).ApplyColorsForLabels();
        }

        /// <summary>
        /// appearance must be a ChartAppearance and chartLines a ChartLines; the value is assigned
        /// as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChartLines(object appearance, object chartLines)
        {
            ((ChartAppearance)appearance).ChartLines = (ChartLines)chartLines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReferenceBubbleBorder(object chartLines)
        {
            return ((ChartLines)chartLines).ReferenceBubbleBorder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshAllLabelsCollection(object labelManager)
        {
            ((ILabelManager)labelManager).RefreshAllLabelsCollection();
        }

        /// <summary>
        /// Removes directory and last extension only: "charts/report.v2.wiz" gives "report.v2". A
        /// null path gives null, and a non-string throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileNameWithoutExtension(object path)
        {
            return Path.GetFileNameWithoutExtension((string)path);
        }

        /// <summary>
        /// Writes the property on the ChartLayout class directly; compare SetMarginsLayouts, which
        /// calls the interface method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMarginsLayout(object chartLayout, MarginsLayoutEnum value)
        {
            ((ChartLayout)chartLayout).MarginsLayout = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLeftInnerMarginAutoAdjust(object chartLayout, bool value)
        {
            ((ChartLayout)chartLayout).LeftInnerMarginAutoAdjust = value;
        }

        /// <summary>
        /// paletteName is cast to string, so a null name is assigned as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPaletteName(object policy, object paletteName)
        {
            ((IChartPolicyBase)policy).PaletteName = (string)paletteName;
        }

        /// <summary>
        /// Both message parts are cast to string and passed in the same order to ILogger.LogInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogInfo(object logger, object first, object second)
        {
            ((ILogger)logger).LogInfo((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChartAppearance(object settings)
        {
            return ((Settings)settings).ChartAppearance;
        }

        /// <summary>
        /// Requires the concrete ChartPolicy class; policies of other classes throw
        /// InvalidCastException here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultCharBorderColor(object policy, object color)
        {
            ((ChartPolicy)policy).DefaultCharBorderColor = (WizColor)color;
        }

        /// <summary>
        /// The default is read from ChartPolicy, while SetSegmentBorderColor writes through
        /// IChartPolicy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultSegmentBorderColor(object policy)
        {
            return ((ChartPolicy)policy).DefaultSegmentBorderColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSegmentBorderColor(object policy, object color)
        {
            ((IChartPolicy)policy).SegmentBorderColor = (WizColor)color;
        }

        /// <summary>
        /// Only a BubbleChartPolicy has this property; other policy types fail the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReferenceBubble(object policy)
        {
            return ((BubbleChartPolicy)policy).ReferenceBubble;
        }

        /// <summary>
        /// Both family names are cast to string and forwarded in order to
        /// ILabelManager.SetDefaultFontFamily.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultFontFamily(object labelManager, object first, object second)
        {
            ((ILabelManager)labelManager).SetDefaultFontFamily((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAxisLabel(object axis)
        {
            return ((Axis)axis).Label;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatOuterTicLabelsOnly(object policy, bool value)
        {
            ((IChartPolicyBase)policy).FormatOuterTicLabelsOnly = value;
        }

        /// <summary>
        /// Requires BarChartPolicy, the same class GetSegmentLinksLineStyle needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawSegmentBorders(object policy, bool value)
        {
            ((BarChartPolicy)policy).DrawSegmentBorders = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetLineStyleWidth(object lineStyle)
        {
            return ((ChartLineStyle)lineStyle).Width;
        }

        /// <summary>
        /// bubble must be a ReferenceBubble, such as the value from GetReferenceBubble.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReferenceBubbleDefaultBorderStyle(object bubble)
        {
            return ((ReferenceBubble)bubble).DefaultBorderStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProjectingLineStyle(object line)
        {
            return ((SegmentComparisonLine)line).ProjectingLineStyle;
        }

        /// <summary>
        /// Requires the BarBubbleScatterChartPolicy class; the Series object is returned untyped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPolicySeries(object policy)
        {
            return ((BarBubbleScatterChartPolicy)policy).Series;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSegmentLinksLineStyle(object policy)
        {
            return ((BarChartPolicy)policy).SegmentLinksLineStyle;
        }

        /// <summary>
        /// value must be a WizValue&lt;float&gt;; a WizValue with any other type argument, such as
        /// the DashStyle one used by SetDashStyleValueIsDefault, throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFloatValueIsDefault(object value, bool isDefault)
        {
            ((WizValue<float>)value).IsDefault = isDefault;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQuadrantLines(object chartLines)
        {
            return ((ChartLines)chartLines).QuadrantLines;
        }

        /// <summary>
        /// Returns the LinearAxis grid-line style object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridLinesStyle(object axis)
        {
            return ((LinearAxis)axis).GridLinesStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDashStyleValueIsDefault(object value, bool isDefault)
        {
            ((WizValue<System.Drawing.Drawing2D.DashStyle>)value).IsDefault = isDefault;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedSegments(object policy)
        {
            return ((IChartPolicy)policy).SelectedSegments;
        }

        /// <summary>
        /// This one calls a method rather than reading a property, and needs IGanttChartPolicy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedTimelinesStyle(object policy)
        {
            return ((IGanttChartPolicy)policy).GetSelectedTimelinesStyle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTimeLineStyle(object timeLine)
        {
            return ((WizTimeLine)timeLine).TimeLineStyle;
        }

        /// <summary>
        /// Casts to WizDateLine but reads its TimeLineStyle property, the same name as
        /// GetTimeLineStyle reads on WizTimeLine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDateLineStyle(object dateLine)
        {
            return ((WizDateLine)dateLine).TimeLineStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemEnabled(object item, bool value)
        {
            ((UIToolItem)item).Enabled = value;
        }

        /// <summary>
        /// style is an int and item a TimelineItems, both forwarded to
        /// IGanttChartPolicy.SetSelectedItemsStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedItemsStyle(object policy, int style, TimelineItems item)
        {
            ((IGanttChartPolicy)policy).SetSelectedItemsStyle(style, item);
        }

        /// <summary>
        /// markerStyle must be a DataMarkerStyle; its Size is returned as float.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetDataMarkerSize(object markerStyle)
        {
            return ((DataMarkerStyle)markerStyle).Size;
        }
    }
    
}
