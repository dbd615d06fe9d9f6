/*
 * Provides CP's menu actions for chart adornment lines (average, growth, bar comparison, segment
 * comparison and vertical lines), plus two undo helpers and a reset to the default theme. Each
 * action tests the shared chartPolicy field against one line interface at a time and acts on the
 * first kind that has a selected line, so the order of the checks decides which kind wins when
 * several could match. Actions that change line geometry call RecalculateChart and then record an
 * entry on Session.UndoStack. The title and value actions only forward flags to the policy.
 * SetDefaultTheme resets style, defaults, theme files, palette and colours, then recalculates,
 * invalidates and refreshes all labels.
 */
using ChartFactory;



namespace Wizard2004
{
	public partial class CP
	{
#region Growth menus
        /// <summary>
        /// Returns true only when the policy implements IGrowthLines and its RemoveGrowthLines
        /// reports that something was removed. Only then is the chart recalculated, an undo entry
        /// added and the view notified. A policy without growth lines, or a removal that changes
        /// nothing, returns false and leaves the chart and undo stack untouched.
        /// </summary>
        public bool MenuRemoveGrowthLines(bool removeAll, bool selectLabelsOnly = false)
        {
            if (chartPolicy is IGrowthLines)
            {
                if ((chartPolicy as IGrowthLines).RemoveGrowthLines(removeAll, selectLabelsOnly))
                {
                    // Recalculation runs before the undo entry and the selection notification, so
                    // both are handed the already-recalculated policy.
                    chartPolicy.RecalculateChart();
                    // removeAll picks the undo operation: true records the remove-all operation,
                    // false records the single-line removal.
                    Session.UndoStack.Add(chartPolicy, removeAll ? UndoOperationEnum.Remove_All_Growth_Growth_Lines : UndoOperationEnum.Remove_Growth_Line);
                    // The removed line may have been the selected object, so the chart view is
                    // told that the selection changed.
                    Session.ChartView.OnSelectedObjectChanged(chartPolicy);
                    return true;
                }
            }
            return false;
        }
#endregion Growth menus

#region Restore menus
        /// <summary>
        /// Restores exactly one selected item, chosen in a fixed priority: the axis on a
        /// BarBubbleScatterChartPolicy, then the average, growth, bar comparison, segment
        /// comparison and vertical lines, then the legend, and finally the selected labels. Each
        /// branch returns straight away, so a selected line shadows a selected legend or labels.
        /// With nothing selected the method does nothing.
        /// </summary>
        private void MenuRestoreSelected()
        {
            // A selected axis on any other policy type does not stop the method; it falls through
            // to the line checks below.
            if (GetSelectedAxis() != null)
            {
                if (chartPolicy is BarBubbleScatterChartPolicy)
                {
                    (chartPolicy as BarBubbleScatterChartPolicy).ResetSelectedAxis();
                    return;
                }
            }
            IAverageLines averageLinesChart;
            if ((averageLinesChart = chartPolicy as IAverageLines) != null && averageLinesChart.selectedAverageLine != null)
            {
                averageLinesChart.RestoreAverageLines(false);
                return;
            }
            // The 'as' cast gives null for other policies, and the 'is' pattern fails on null, so
            // this branch runs only for growth-line charts. Unlike the other kinds, the growth
            // restore goes through CP's own MenuRestoreGrowthLines rather than calling the
            // interface directly.
            if ((chartPolicy as IGrowthLines) is IGrowthLines growthLinesChart && growthLinesChart.SelectedGrowthLine != null)
            {
                MenuRestoreGrowthLines(false);
                return;
            }
            IBarComparisonLines barComparisonLines;
            if ((barComparisonLines = chartPolicy as IBarComparisonLines) != null && barComparisonLines.SelectedBarComparisonLine != null)
            {
                barComparisonLines.RestoreBarComparisonLines(false);
                return;
            }
            ISegmentComparisonLines segmentComparisonLines;
            if ((segmentComparisonLines = chartPolicy as ISegmentComparisonLines) != null && segmentComparisonLines.SelectedSegmentComparisonLine != null)
            {
                segmentComparisonLines.RestoreSegmentComparisonLines(false);
                return;
            }
            IVerticalLines verticalLinesChart;
            if ((verticalLinesChart = chartPolicy as IVerticalLines) != null && verticalLinesChart.SelectedVerticalLine != null)
            {
                verticalLinesChart.RestoreVerticalLines(false);
                return;
            }
            ILegend legendChart;
            if ((legendChart = chartPolicy as ILegend) != null && legendChart.Legend.Selected)
            {
                legendChart.Legend.Restore();
                return;
            }
            // This check reads the selection from the static Wizard2004.LabelManager, not from
            // chartPolicy.LabelManager, which SetDefaultTheme refreshes.
            if (Wizard2004.LabelManager.SelectedLabels.Count > 0)
            {
                chartPolicy.RestoreSelectedLabels();
                return;
            }
        }
#endregion

#region Switch Direction
        /// <summary>
        /// Flips the direction of the first selected line in the order growth, bar comparison, then
        /// segment comparison. Each branch recalculates and then pushes its own undo operation.
        /// Average and vertical lines are not handled, and with no matching selection nothing is
        /// recalculated or recorded.
        /// </summary>
        private void MenuSwitchDirection()
        {
            if (chartPolicy is IGrowthLines growthLinesChart && growthLinesChart.SelectedGrowthLine != null)
            {
                growthLinesChart.ChangeLineDirection();
                chartPolicy.RecalculateChart();
                Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Change_Direction_Growth_Line);
            }
            else if (chartPolicy is IBarComparisonLines barComparisonLinesChart && barComparisonLinesChart.SelectedBarComparisonLine != null)
            {
                barComparisonLinesChart.ChangeBarComparisonLineDirection();
                chartPolicy.RecalculateChart();
                Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Change_Direction_Bar_Comparison_Line);
            }
            else if (chartPolicy is ISegmentComparisonLines segmentLinesChart && segmentLinesChart.SelectedSegmentComparisonLine != null)
            {
                segmentLinesChart.ChangeSegmentComparisonLineDirection();
                chartPolicy.RecalculateChart();
                Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Change_Direction_Segment_Comparison_Line);
            }
        }
        #endregion

#region Show Title and Number Menus
        /// <summary>
        /// Displays the title and value 
        /// </summary>
        private void MenuShowTitleAndValue()
        {
            // The flags form a table shared with the next two methods: (true) shows, (false, true)
            // removes and (true, true) moves. The single-argument call relies on the policy's
            // default for the second parameter. No recalculation or undo entry happens here.
            if (chartPolicy is IAverageLines averageLinesChart && averageLinesChart.selectedAverageLine != null)
            {
                averageLinesChart.ShowTitleAndValue(true);
            }
            else if (chartPolicy is IGrowthLines growthLinesChart && growthLinesChart.SelectedGrowthLine != null)
            {
                growthLinesChart.ShowGrowthTitleAndValue(true);
            }
            else if (chartPolicy is IBarComparisonLines barComparisonLinesChart && barComparisonLinesChart.SelectedBarComparisonLine != null)
            {
                barComparisonLinesChart.ShowBarComparisonLineTitleAndValue(true);
            }
            else if (chartPolicy is ISegmentComparisonLines segmentLinesChart && segmentLinesChart.SelectedSegmentComparisonLine != null)
            {
                segmentLinesChart.ShowSegmentComparisonLineTitleAndValue(true);
            }
        }

        /// <summary>
        /// Same priority order as the show action (average, growth, bar comparison, segment
        /// comparison); only the first match is changed.
        /// </summary>
        private void MenuRemoveTitleAndValue()
        {
            if (chartPolicy is IAverageLines averageLinesChart && averageLinesChart.selectedAverageLine != null)
            {
                averageLinesChart.ShowTitleAndValue(false, true);
            }
            else if (chartPolicy is IGrowthLines growthLinesChart && growthLinesChart.SelectedGrowthLine != null)
            {
                growthLinesChart.ShowGrowthTitleAndValue(false, true);
            }
            else if (chartPolicy is IBarComparisonLines barComparisonLinesChart && barComparisonLinesChart.SelectedBarComparisonLine != null)
            {
                barComparisonLinesChart.ShowBarComparisonLineTitleAndValue(false, true);
            }
            else if (chartPolicy is ISegmentComparisonLines segmentLinesChart && segmentLinesChart.SelectedSegmentComparisonLine != null)
            {
                segmentLinesChart.ShowSegmentComparisonLineTitleAndValue(false, true);
            }
        }

        /// <summary>
        /// Only the selected line of the first matching kind is moved, even when another kind also
        /// has a selection.
        /// </summary>
        private void MenuMoveTitleAndValue()
        {
            if (chartPolicy is IAverageLines averageLinesChart && averageLinesChart.selectedAverageLine != null)
            {
                // All four lines use their Show methods with (true, true) to get the move behaviour.
                averageLinesChart.ShowTitleAndValue(true, true);
            }
            else if (chartPolicy is IGrowthLines growthLinesChart && growthLinesChart.SelectedGrowthLine != null)
            {
                growthLinesChart.ShowGrowthTitleAndValue(true, true);
            }
            else if (chartPolicy is IBarComparisonLines barComparisonLinesChart && barComparisonLinesChart.SelectedBarComparisonLine != null)
            {
                barComparisonLinesChart.ShowBarComparisonLineTitleAndValue(true, true);
            }
            else if (chartPolicy is ISegmentComparisonLines segmentLinesChart && segmentLinesChart.SelectedSegmentComparisonLine != null)
            {
                segmentLinesChart.ShowSegmentComparisonLineTitleAndValue(true, true);
            }
        }

        /// <summary>
        /// Covers only growth, bar comparison and segment comparison lines; average lines have no
        /// label variant here. The call depends on the selected line's flags. With both
        /// TitleInLabelText and ValueInLabelText set, the third argument is true. With only
        /// ValueInLabelText set, the call is made without the title. With ValueInLabelText false,
        /// for example title true and value false, no call is made at all.
        /// </summary>
        private void MenuShowTitlesValuesInLabel()
        {
            if (chartPolicy is IGrowthLines growthLinesChart && growthLinesChart.SelectedGrowthLine != null)
            {
                if (growthLinesChart.SelectedGrowthLine.TitleInLabelText && growthLinesChart.SelectedGrowthLine.ValueInLabelText)
                {
                    // The arguments are (true, false, true): show, not move, and include the
                    // title.
                    growthLinesChart.ShowGrowthLineNumberAndPercent(true, false, true);
                }
                else if (growthLinesChart.SelectedGrowthLine.ValueInLabelText)
                {
                    // The growth and bar comparison branches pass a single argument and rely on
                    // the defaults for the other two. The segment branch below passes (true,
                    // false, false) explicitly.
                    growthLinesChart.ShowGrowthLineNumberAndPercent(true);
                }
            }
            else if (chartPolicy is IBarComparisonLines barComparisonLinesChart && barComparisonLinesChart.SelectedBarComparisonLine != null)
            {
                if (barComparisonLinesChart.SelectedBarComparisonLine.TitleInLabelText && barComparisonLinesChart.SelectedBarComparisonLine.ValueInLabelText)
                {
                    barComparisonLinesChart.ShowBarComparisonLineNumberAndPercent(true, false, true);
                }
                else if (barComparisonLinesChart.SelectedBarComparisonLine.ValueInLabelText)
                {
                    barComparisonLinesChart.ShowBarComparisonLineNumberAndPercent(true);
                }
            }
            else if (chartPolicy is ISegmentComparisonLines segmentLinesChart && segmentLinesChart.SelectedSegmentComparisonLine != null)
            {
                if (segmentLinesChart.SelectedSegmentComparisonLine.TitleInLabelText && segmentLinesChart.SelectedSegmentComparisonLine.ValueInLabelText)
                {
                    segmentLinesChart.ShowSegmentComparisonLineNumberAndPercent(true, false, true);
                }
                else if (segmentLinesChart.SelectedSegmentComparisonLine.ValueInLabelText)
                {
                    segmentLinesChart.ShowSegmentComparisonLineNumberAndPercent(true, false, false);
                }
            }
        }

        /// <summary>
        /// Mirrors the show action with the first two flags set to (false, true). The third flag
        /// again says whether the title is part of the label, and is taken from the selected line's
        /// TitleInLabelText.
        /// </summary>
        private void MenuRemoveTitlesValuesFromLabel()
        {
            if (chartPolicy is IGrowthLines growthLinesChart && growthLinesChart.SelectedGrowthLine != null)
            {
                if (growthLinesChart.SelectedGrowthLine.TitleInLabelText && growthLinesChart.SelectedGrowthLine.ValueInLabelText)
                {
                    // Both texts are in the label, so both are removed: (false, true, true).
                    growthLinesChart.ShowGrowthLineNumberAndPercent(false, true, true);
                }
                else if (growthLinesChart.SelectedGrowthLine.ValueInLabelText)
                {
                    // Only the value is in the label, so the title flag is false.
                    growthLinesChart.ShowGrowthLineNumberAndPercent(false, true, false);
                }
            }
            else if (chartPolicy is IBarComparisonLines barComparisonLinesChart && barComparisonLinesChart.SelectedBarComparisonLine != null)
            {
                if (barComparisonLinesChart.SelectedBarComparisonLine.TitleInLabelText && barComparisonLinesChart.SelectedBarComparisonLine.ValueInLabelText)
                {
                    barComparisonLinesChart.ShowBarComparisonLineNumberAndPercent(false, true, true);
                }
                else if (barComparisonLinesChart.SelectedBarComparisonLine.ValueInLabelText)
                {
                    barComparisonLinesChart.ShowBarComparisonLineNumberAndPercent(false, true, false);
                }
            }
            else if (chartPolicy is ISegmentComparisonLines segmentLinesChart && segmentLinesChart.SelectedSegmentComparisonLine != null)
            {
                if (segmentLinesChart.SelectedSegmentComparisonLine.TitleInLabelText && segmentLinesChart.SelectedSegmentComparisonLine.ValueInLabelText)
                {
                    segmentLinesChart.ShowSegmentComparisonLineNumberAndPercent(false, true, true);
                }
                else if (segmentLinesChart.SelectedSegmentComparisonLine.ValueInLabelText)
                {
                    segmentLinesChart.ShowSegmentComparisonLineNumberAndPercent(false, true, false);
                }
            }
        }

        /// <summary>
        /// Uses (true, true) as the first two flags, the move combination, matching the (true,
        /// true) move call for the title and value. Nothing happens unless the selected line has
        /// ValueInLabelText set.
        /// </summary>
        private void MenuMoveTitlesValuesToLabel()
        {
            if (chartPolicy is IGrowthLines growthLinesChart && growthLinesChart.SelectedGrowthLine != null)
            {
                if (growthLinesChart.SelectedGrowthLine.TitleInLabelText && growthLinesChart.SelectedGrowthLine.ValueInLabelText)
                {
                    growthLinesChart.ShowGrowthLineNumberAndPercent(true, true, true);
                }
                else if (growthLinesChart.SelectedGrowthLine.ValueInLabelText)
                {
                    growthLinesChart.ShowGrowthLineNumberAndPercent(true, true, false);
                }
            }
            else if (chartPolicy is IBarComparisonLines barComparisonLinesChart && barComparisonLinesChart.SelectedBarComparisonLine != null)
            {
                if (barComparisonLinesChart.SelectedBarComparisonLine.TitleInLabelText && barComparisonLinesChart.SelectedBarComparisonLine.ValueInLabelText)
                {
                    barComparisonLinesChart.ShowBarComparisonLineNumberAndPercent(true, true, true);
                }
                else if (barComparisonLinesChart.SelectedBarComparisonLine.ValueInLabelText)
                {
                    barComparisonLinesChart.ShowBarComparisonLineNumberAndPercent(true, true, false);
                }
            }
            else if (chartPolicy is ISegmentComparisonLines segmentLinesChart && segmentLinesChart.SelectedSegmentComparisonLine != null)
            {
                if (segmentLinesChart.SelectedSegmentComparisonLine.TitleInLabelText && segmentLinesChart.SelectedSegmentComparisonLine.ValueInLabelText)
                {
                    segmentLinesChart.ShowSegmentComparisonLineNumberAndPercent(true, true, true);
                }
                else if (segmentLinesChart.SelectedSegmentComparisonLine.ValueInLabelText)
                {
                    segmentLinesChart.ShowSegmentComparisonLineNumberAndPercent(true, true, false);
                }
            }
        }
#endregion

#region Undo
        /// <summary>
        /// Shared tail for edits made elsewhere. The chart is recalculated, a new undo entry is
        /// added with a null third argument, and the selected-item menus are refreshed to match the
        /// new state.
        /// </summary>
        public void RecalculateAndPushIntoUndoStack(UndoOperationEnum undoOperation)
        {
            chartPolicy.RecalculateChart();
            Session.UndoStack.Add(chartPolicy, undoOperation, null);
            SetSelectedNonLabelItemMenus();
        }

        /// <summary>
        /// Identical to RecalculateAndPushIntoUndoStack except that it calls MergeOrAdd instead of
        /// Add on the undo stack.
        /// </summary>
        public void RecalculateAndMergeUndoStack(UndoOperationEnum undoOperation)
        {
            chartPolicy.RecalculateChart();
            Session.UndoStack.MergeOrAdd(chartPolicy, undoOperation, null);
            SetSelectedNonLabelItemMenus();
        }
#endregion

#region Theme
        /// <summary>
        /// The order of steps matters. Style and defaults come first, then the theme files and
        /// palette, then chart lines and border colours derived from them, and last a
        /// recalculation, repaint and label refresh.
        /// </summary>
        public void SetDefaultTheme()
        {
            // The style is changed only when it differs, so an already multi-colour chart does not
            // go through MenuChangeChartStyle again.
            if (chartPolicy.ChartStyle != FormatChartStyleEnum.MultiColor)
            {
                MenuChangeChartStyle(FormatChartStyleEnum.MultiColor, true);
            }
            // The sub-menu image is set even when the style was already multi-colour.
            Shell.Window.SetSubMenuImage("CsmMultiColor", 114);
            Session.ReloadDefaults(false);

            // A user default theme file is loaded only when a path is configured. It is passed a
            // null policy.
            if (!string.IsNullOrEmpty(Settings.Current.DefaultThemeFilePath))
            {
                ChartFactory.ChartXmlConverter.LoadTheme(Settings.Current.DefaultThemeFilePath, (IChartPolicy)null, true);
            }
            // "Freshness" is the fallback palette. It stays in place when there is no template or
            // when the template's theme fails to load.
            this.ChartPolicy.PaletteName = "Freshness";
            if (!string.IsNullOrEmpty(Session.Presentation.Template))
            {
                // On success the palette is named after the template. On failure only an info
                // entry is logged, and the method carries on with the fallback palette.
                if (ChartFactory.ChartXmlConverter.LoadThemeForTemplate(chartPolicy))
                {
                    this.ChartPolicy.PaletteName = Session.Presentation.Template;
                }
                else
                {
                    Shell.Logger.LogInfo("Failed Loading Theme for Template", "Theme: " + Session.Presentation.Template + " not Loaded in CP");
                }
            }
            Shell.Window.SetToolChecked("DefaultTheme", true);
            (chartPolicy as ChartPolicy).ChartAppearance.ChartLines = Settings.Current.ChartAppearance.ChartLines.Clone();
            // Chart lines are taken from the current settings before the custom colours are
            // updated and the default border colours are derived below.
            chartPolicy.UpdateCustomColors();

            (this.ChartPolicy as ChartPolicy).DefaultCharBorderColor = (chartPolicy as ChartPolicy).GetDefaultChartBorderColor();
            (chartPolicy as ChartPolicy).DefaultSegmentBorderColor = (chartPolicy as ChartPolicy).GetDefaultBorderColor();
            // The segment border colour is reset to the default just computed, so any custom
            // segment border colour is dropped.
            chartPolicy.SegmentBorderColor = (chartPolicy as ChartPolicy).DefaultSegmentBorderColor;
            // Bar policies refresh their colours, and XY policies refresh their border colours.
            // Any other policy type gets neither step.
            if (chartPolicy is BarChartPolicy)
            {
                (chartPolicy as BarChartPolicy).UpdateColors();
            }
            else if (chartPolicy is XYChartPolicy)
            {
                // The bubble check is nested inside the XY branch, so the reference-bubble border
                // is set only for a bubble policy that is also an XYChartPolicy. It is set before
                // UpdateBordersColors runs.
                if (chartPolicy is BubbleChartPolicy)
                {
                    (chartPolicy as BubbleChartPolicy).ReferenceBubble.DefaultBorderStyle = Settings.Current.ChartAppearance.ChartLines.ReferenceBubbleBorder.Clone();
                }
                (chartPolicy as XYChartPolicy).UpdateBordersColors();
            }

            // These steps run last, after every style, colour and border change, so the layout,
            // the repaint and the label collection all reflect the final theme.
            chartPolicy.RecalculateChart();
            chartPolicy.Invalidate();
            chartPolicy.LabelManager.RefreshAllLabelsCollection();
        }
#endregion
    }
}
