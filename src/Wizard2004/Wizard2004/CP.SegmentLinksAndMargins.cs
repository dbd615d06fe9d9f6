/*
 * Menu and ribbon handlers for segment links, segment value labels, comparison lines, margins,
 * Gantt labels and label fitting. Each handler first casts the shared chartPolicy to the interface
 * or class it needs and returns quietly when the cast fails, so an item that does not fit the
 * current chart type does nothing. Most of them then change the policy, recalculate or invalidate
 * the chart, and add an entry to the session undo stack. Tool check states in Shell.Window are
 * kept in step with the toggles they show.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using Wizard2004;
using Wizard2004.Properties;

namespace Wizard2004
{
    public partial class CP
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MenuRemoveAllSegmentLinks()
        {
            // Only policies that implement ISegmentLinks support removal; the view is redrawn
            // right away so the removed links disappear.
            ISegmentLinks iPolicy = chartPolicy as ISegmentLinks;
            if (iPolicy != null)
            {
                iPolicy.RemoveSegmentLinks();
                (Session.ChartView as IChartView).InvalidateChart();
            }
            // This runs outside the if, so an undo entry is recorded whether or not any links were
            // removed.
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Segment_Link_Style);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void MenuRemoveSelectedSegmentLinks()
        {
            // Removing only the selected links redraws the chart but adds nothing to the undo
            // stack, unlike removing all of them.
            ISegmentLinks iPolicy = chartPolicy as ISegmentLinks;
            if (iPolicy == null) return;
            iPolicy.RemoveSelectedSegmentLinks();
            Session.ChartView.InvalidateChart();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void MenuSetSegmentPropertiesValue()
        {
            // Copies the first selected link's line style and width into the two toolbar controls,
            // so the controls show that link's current settings.
            StackedBarChartPolicy iStackBarchart = chartPolicy as StackedBarChartPolicy;
            if (iStackBarchart == null) return;
            if (iStackBarchart.SegmentLinks.Count > 0)
            {
                // The loop stops at the first selected link; with no link selected the controls
                // keep their earlier values.
                SegmentLink selected = null;
                foreach (SegmentLink segment in iStackBarchart.SegmentLinks)
                {
                    if (segment.Selected) { selected = segment; break; }
                }
                if (selected == null) return;
                Controller.SetTLStyleValue(Shell.Window[T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(284726)], selected.SegmentLinkStyle.Style.Value);
                Controller.SetTLWeightValue(Shell.Window[T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(284770)], selected.SegmentLinkStyle.Width.Value, 2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void MenuSetSegmentPropertiesColor(string commandName, object commandValue)
        {
            // A commandValue equal to the looked-up value resets each selected link's color to its
            // default; any other value becomes an override color.
            StackedBarChartPolicy iStackBarchart = chartPolicy as StackedBarChartPolicy;
            if (iStackBarchart == null) return;
            bool useOverride = true;
            // string.Equals(object) is true only when commandValue is a string with the same
            // characters, so a null or non-string value always takes the override path.
            if (T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(284814).Equals(commandValue)) useOverride = false;
            WizColor wizCol = null;
            // One clone is made before the loop, and every selected link is given that same
            // WizColor instance.
            if (useOverride) wizCol = (WizColor)ClearColor(commandName, commandValue).Clone();
            foreach (SegmentLink segment in iStackBarchart.SegmentLinks)
            {
                if (!segment.Selected) continue;
                // Links that are not selected keep their color, and with nothing selected only the
                // undo entry is recorded.
                if (useOverride) segment.SegmentLinkStyle.Color.Value = wizCol;
                else segment.SegmentLinkStyle.Color.IsDefault = true;
            }
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Segment_Link_Style);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void MenuChangeSelectedSegmentLinksStyle(string commandName, object commandValue)
        {
            StackedBarChartPolicy iStackBarchart = chartPolicy as StackedBarChartPolicy;
            if (iStackBarchart == null) return;
            // The dash style comes from the tool item's current Value rather than from
            // commandValue; the cast throws if that Value is not a boxed DashStyle.
            DashStyle dStyle = (DashStyle)(((UIToolItem)(Shell.Window[T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(284826)])).Value);
            foreach (SegmentLink segment in iStackBarchart.SegmentLinks)
            {
                if (segment.Selected) segment.SegmentLinkStyle.Style.Value = dStyle;
            }
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Segment_Link_Style);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void MenuChangeSelectedSegmentLinksWeight(string commandName, float weightValue)
        {
            StackedBarChartPolicy iStackBarchart = chartPolicy as StackedBarChartPolicy;
            if (iStackBarchart == null) return;
            foreach (SegmentLink segment in iStackBarchart.SegmentLinks)
            {
                // weightValue is written unchanged to each selected link; links that are not
                // selected keep their width.
                if (segment.Selected) segment.SegmentLinkStyle.Width.Value = weightValue;
            }
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Segment_Link_Style);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MenuToggleLinkSeriesComparisonLines()
        {
            ISeriesComparisonLines iPolicy = chartPolicy as ISeriesComparisonLines;
            if (iPolicy == null) return;
            // Flipping the flag is not enough on its own, so the chart is recalculated before the
            // state is added to the undo stack under Format_Series.
            iPolicy.ShowComparisonLines = !iPolicy.ShowComparisonLines;
            chartPolicy.RecalculateChart();
            Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Format_Series);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MenuSegmentValueChanged(bool isFromAddInRibbon, string mnuItem)
        {
            ISegmentValues segmentValues = chartPolicy as ISegmentValues;
            if (segmentValues == null) return;

            // Ribbon calls mark the chosen item as checked before acting, except for the one item
            // excluded here; the line-values toggle below sets its own check state afterwards.
            if (isFromAddInRibbon && mnuItem != T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(284870))
                Shell.Window.SetToolChecked(mnuItem, true);

            // Each known item maps to a fixed set of flags. Branches that pass
            // segmentValues.ShowSeriesTextLabels keep that setting as it is, and any item that
            // matches no branch falls through to ChangeSegmentLabelDisplay(true, false).
            if (mnuItem == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285044))
                segmentValues.ChangeSegmentLabelDisplay(true, true);
            else if (mnuItem == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285012))
                segmentValues.ChangeSegmentLabelDisplay(false, true);
            else if (mnuItem == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(284974))
                segmentValues.ChangeSegmentLabelPartsDisplay(true, true, segmentValues.ShowSeriesTextLabels);
            else if (mnuItem == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285218))
                segmentValues.ChangeSegmentLabelPartsDisplay(true, false, false);
            else if (mnuItem == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285168))
                segmentValues.ChangeSegmentLabelPartsDisplay(true, true, true);
            else if (mnuItem == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(284924))
                segmentValues.ChangeSegmentLabelPartsDisplay(false, true, segmentValues.ShowSeriesTextLabels);
            else if (mnuItem == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285088))
                segmentValues.ChangeSegmentLabelPartsDisplay(true, false, true);
            else if (mnuItem == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285126))
                segmentValues.ChangeSegmentLabelPartsDisplay(false, true, true);
            else if (mnuItem == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285250))
                segmentValues.ChangeSegmentLabelPartsDisplay(false, true, false);
            else if (mnuItem == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285284))
                segmentValues.ChangeSegmentLabelPartsDisplay(true, true, false);
            else if (mnuItem == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(284950))
                segmentValues.ChangeSegmentLabelPartsDisplay(true, false, segmentValues.ShowSeriesTextLabels);
            else if (mnuItem == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285328))
            {
                // IncludeNetLineValues is set from ShowLineSegmentValues before
                // ChangeLineSegmentValues runs, so it is the negation of the value before the
                // change; policies without ISeriesAsNetLine skip this step.
                ISeriesAsNetLine netLine = chartPolicy as ISeriesAsNetLine;
                if (netLine != null)
                    netLine.IncludeNetLineValues = !segmentValues.ShowLineSegmentValues;
                // The returned value, not a local toggle, sets the ribbon check, so the check mark
                // follows whatever state the policy ends up in.
                bool lineValuesShown = segmentValues.ChangeLineSegmentValues();
                if (isFromAddInRibbon)
                    Shell.Window.SetToolChecked(mnuItem, lineValuesShown);
            }
            else
                segmentValues.ChangeSegmentLabelDisplay(true, false);
        }

        /// <summary>
        /// Performs Reset Margins procedures
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetMargins()
        {
            // Selection is cleared first, then the layout is applied and fitted to the legend
            // before the chart is recalculated, so the redraw and the undo entry both reflect the
            // new geometry.
            chartPolicy.DeselectAll();
            chartPolicy.SetMarginsLayouts(MarginsLayoutEnum.Normal);
            chartPolicy.AdjustChartLayoutToLegend();
            chartPolicy.RecalculateChart();
            Session.ChartView.ClearMarginSelection();
            // Reset and narrowing both invalidate the view and record the same Reset_Margins undo
            // kind.
            Session.ChartView.InvalidateChart();
            Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Reset_Margins);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNarrowMargins()
        {
            // Same sequence as ResetMargins with the Narrow layout. The order of steps matters in
            // the same way: the layout and legend fit must come before the recalculation.
            chartPolicy.DeselectAll();
            chartPolicy.SetMarginsLayouts(MarginsLayoutEnum.Narrow);
            chartPolicy.AdjustChartLayoutToLegend();
            chartPolicy.RecalculateChart();
            Session.ChartView.ClearMarginSelection();
            Session.ChartView.InvalidateChart();
            Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Reset_Margins);
        }

        /// <summary>
        /// Performs Hide & Show Margins
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideShowMargins()
        {
            chartPolicy.DeselectAll();
            // The margins view is a toggle of ResizeMode. Both tool items are set to the new value
            // so their check marks match it, and no undo entry is recorded because chart data does
            // not change.
            bool visible = !Session.ChartView.ResizeMode;
            Session.ChartView.ResizeMode = visible;
            Shell.Window.SetToolChecked(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285382), visible);
            Shell.Window.SetToolChecked(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285408), visible);
            Session.ChartView.InvalidateChart();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void MenuToggleGanttLabelDisplay(string commandName)
        {
            IGanttChartPolicy gPolicy = chartPolicy as IGanttChartPolicy;
            if (gPolicy == null) return;

            // HideAll is the fallback when commandName matches none of the six looked-up names.
            GanttLabelDisplayEnum labelDisplaySetting = GanttLabelDisplayEnum.HideAll;
            if (commandName == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285436))
                labelDisplaySetting = GanttLabelDisplayEnum.ShowMilestoneFreeForm;
            else if (commandName == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285482))
                labelDisplaySetting = GanttLabelDisplayEnum.ShowMilestoneDate;
            else if (commandName == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285520))
                labelDisplaySetting = GanttLabelDisplayEnum.ShowTimeLineFreeForm;
            else if (commandName == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285564))
                labelDisplaySetting = GanttLabelDisplayEnum.ShowTimeLineDuration;
            else if (commandName == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285608))
                labelDisplaySetting = GanttLabelDisplayEnum.ShowTimeLineEndDate;
            else if (commandName == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(285650))
                labelDisplaySetting = GanttLabelDisplayEnum.ShowTimeLineStartDate;

            // A false result means the selected occurrence's label did not change, so the change
            // event, the label refit, the redraw and the undo entry are all skipped.
            if (!gPolicy.TogleSelectedOccurenceLabel(labelDisplaySetting)) return;

            // Listeners are told first, then labels are fit-tested and the label manager is
            // updated before the chart is invalidated, so the redraw uses the refitted labels.
            Session.RaiseLabelsChanged(gPolicy);
            chartPolicy.LabelManager.FitTestLabels();
            chartPolicy.LabelManager.UpdateLabelManager(true);
            chartPolicy.Invalidate();
            Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Labels_Display);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectModifiedLabels()
        {
            // This and the next two handlers pass straight through to the label manager, with no
            // recalculation or undo entry here.
            this.chartPolicy.LabelManager.SelectModifiedLabels();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RestoreAllModifiedLabels()
        {
            this.chartPolicy.LabelManager.RestoreAllModifiedLabels();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RestoreSelectedModifiedLabels()
        {
            this.chartPolicy.LabelManager.RestoreSelectedModifiedLabels();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AutoRecalFitTest()
        {
            // AcceptOnChildShown is cleared before the automatic recalculation fit test runs, and
            // the whole window is then refreshed.
            chartPolicy.AcceptOnChildShown = false;
            chartPolicy.AutoRecalcFitTest();
            Shell.Window.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RunBestFitFont()
        {
            // IgnoreOnLabelsChanged stays true only while the best-fit pass runs, so label changes
            // raised by that pass are handled by the single recalculation and Format_Chart undo
            // entry that follow.
            Session.IgnoreOnLabelsChanged = true;
            chartPolicy.RunBestFitFont();
            Session.IgnoreOnLabelsChanged = false;
            Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Format_Chart);
        }
    }
}
