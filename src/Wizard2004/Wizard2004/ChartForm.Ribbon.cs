/*
 * Turns ribbon command strings into actions on the chart form. Each command is a '%'-separated
 * string: the first token selects a case, and a few cases read a second token as their argument
 * (zoom percentage, output format, style, theme or chart type name). Most cases pass the work to
 * CP.Controller, chartFormMenus or Session, and many then call RefreshPriravioRibbon so the
 * ribbon's checked and enabled states match the changed chart. Cases that open a dialog set the
 * activation flag, so the form is not brought forward over that dialog. Every other path,
 * including an unmatched command, ends with Activate.
 */
using System;
using System.Windows.Forms;

namespace Wizard2004
{
    public partial class ChartForm
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it keeps its own stack frame. The
        /// caller can pass true for doNotAcivateChartWindow to skip the closing Activate call. Some
        /// cases below set the flag to true, but no case sets it back to false, so a true value
        /// from the caller always holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PriravioChartRibbonCommands(string Command, bool doNotAcivateChartWindow = false)
        {
            // For example, "Zoom%150" splits into ["Zoom", "150"], and a command without '%' gives
            // a one-element array. Cases that read values[1] (Zoom, PriravioMenuStyle,
            // PriravioMenuTheme, PriravioChartType) need the argument to be present, because
            // values[1] throws IndexOutOfRangeException when it is missing. A null Command throws
            // at Split.
            string[] values = Command.Split('%');

            // C# string switches match by exact, case-sensitive comparison. Stacked case labels
            // let two command names share one action.
            switch (values[0])
            {
                case "Zoom":
                    // Convert.ToInt32("150") gives 150, and a non-numeric token throws
                    // FormatException. The zoom is applied and the display redrawn before the undo
                    // entry is pushed, so the entry is recorded after the change.
                    chartDisplay.SetZoomPercentage(Convert.ToInt32(values[1]));
                    PriravioChartDisplay_ControlRefresh();
                    Session.AddToUndoStack(this, chartPolicy, UndoOperationEnum.Zoom);
                    break;

                case "NextClone":
                    // Clone navigation goes through the controller's string-keyed Execute with a
                    // null argument. The ribbon is then refreshed so its state matches the clone
                    // now shown.
                    CP.Controller.Execute("NextClone", null);
                    RefreshPriravioRibbon();
                    break;

                case "PrevClone":
                    CP.Controller.Execute("PrevClone", null);
                    RefreshPriravioRibbon();
                    break;

                case "PriravioMenuRefreshMenu":
                    CP.Controller.Execute("RefreshMenu", null);
                    RefreshPriravioRibbon();
                    break;

                case "PriravioMenuSkins":
                    CP.Controller.Execute("Skins", null);
                    RefreshPriravioRibbon();
                    break;

                case "PriravioToggleDockedSidebarVisible":
                    CP.Controller.Execute("ToggleDockedSidebarVisible", null);
                    RefreshPriravioRibbon();
                    break;

                case "UseLineStyles":
                    // These toggles use dedicated controller methods instead of Execute, and each
                    // is followed by a ribbon refresh.
                    CP.Controller.MenuUseLineStylesChecked();
                    RefreshPriravioRibbon();
                    break;

                case "UseChartBackground":
                    CP.Controller.MenuUseChartBackground();
                    RefreshPriravioRibbon();
                    break;

                case "AxisLabelDisplay":
                case "ChangeChartLabelDisplayHorizontal":
                    // Both labels reach the same call, and the menu string chosen from
                    // Wizard2004Strings picks the label layout. None of the label-display cases
                    // refresh the ribbon here.
                    chartFormMenus.ChangeLabelDisplay(Wizard2004Strings.Strings.MenuZOrderHorizontalSubMenu1, true);
                    break;

                case "AxisLabelDisplay1":
                case "ChangeChartLabelDisplayVertical":
                    chartFormMenus.ChangeLabelDisplay(Wizard2004Strings.Strings.MenuZOrderVerticalSubMenu1, true);
                    break;

                case "AxisLabelDisplay2":
                case "ChangeChartLabelDisplayVertical2":
                    chartFormMenus.ChangeLabelDisplay(Wizard2004Strings.Strings.MenuZOrderVerticalSubMenu2, true);
                    break;

                case "AxisLabelDisplay3":
                case "ChangeChartLabelDisplayHorizontal2":
                    chartFormMenus.ChangeLabelDisplay(Wizard2004Strings.Strings.MenuZOrderHorizontalSubMenu2, true);
                    break;

                case "AxisLabelDisplay4":
                case "ChangeChartLabelDisplayToDefaults":
                    chartFormMenus.ChangeLabelDisplay(Wizard2004Strings.Strings.PriravioMenuLabelDisplayToDefaults, true);
                    break;

                case "AxisValueLabels":
                case "PriravioMenuBarsCloneConversion":
                    // The key sent to MenuSegmentValueChanged does not always match the case
                    // label. "PriravioMenuBarsCloneConversion" sends "AxisValueLabels",
                    // "PriravioConvertChartsTo2dChart" sends "ShowSegValues", and
                    // "PriravioConvertChartsToPoliticalSegments" sends "ResetValuesLabelBoxes".
                    CP.Controller.MenuSegmentValueChanged(true, "AxisValueLabels");
                    RefreshPriravioRibbon();
                    break;

                case "MenuShowSegValues":
                case "PriravioConvertChartsTo2dChart":
                    CP.Controller.MenuSegmentValueChanged(true, "ShowSegValues");
                    RefreshPriravioRibbon();
                    break;

                case "MenuResetValuesLabelBoxes":
                case "PriravioConvertChartsToPoliticalSegments":
                    CP.Controller.MenuSegmentValueChanged(true, "ResetValuesLabelBoxes");
                    RefreshPriravioRibbon();
                    break;

                case "MenuRestorePolygonAngles":
                    // The single-label segment commands below pass their own key stripped of the
                    // "Menu" prefix. For example, "MenuEvenlySpace" sends "EvenlySpace".
                    CP.Controller.MenuSegmentValueChanged(true, "RestorePolygonAngles");
                    RefreshPriravioRibbon();
                    break;

                case "MenuAutoScaleValues":
                    CP.Controller.MenuSegmentValueChanged(true, "AutoScaleValues");
                    RefreshPriravioRibbon();
                    break;

                case "MenuRotateSegValuesDown":
                    CP.Controller.MenuSegmentValueChanged(true, "RotateSegValuesDown");
                    RefreshPriravioRibbon();
                    break;

                case "MenuToggleOpenPolygonShape":
                    CP.Controller.MenuSegmentValueChanged(true, "ToggleOpenPolygonShape");
                    RefreshPriravioRibbon();
                    break;

                case "MenuEvenlySpace":
                    CP.Controller.MenuSegmentValueChanged(true, "EvenlySpace");
                    RefreshPriravioRibbon();
                    break;

                case "PriravioConvertChartsToWaterfallChart":
                    // These two pass the full command name as the key, unlike the cases above that
                    // drop a prefix.
                    CP.Controller.MenuSegmentValueChanged(true, "PriravioConvertChartsToWaterfallChart");
                    RefreshPriravioRibbon();
                    break;

                case "PriravioTransposeChartData":
                    CP.Controller.MenuSegmentValueChanged(true, "PriravioTransposeChartData");
                    RefreshPriravioRibbon();
                    break;

                case "MenuVerticalAxisFont":
                    // "MenuVerticalAxisFont" runs through the controller's Execute and refreshes
                    // the ribbon, while "MenuVerticalAxisFont2" further down goes through
                    // ChangeLabelDisplay without a refresh.
                    CP.Controller.Execute("MenuVerticalAxisFont", null);
                    RefreshPriravioRibbon();
                    break;

                case "PriravioMenuSegmentSubTitleVisible":
                    chartFormMenus.ChangeLabelDisplay(Wizard2004Strings.Strings.MenuSegmentSubTitleVisible, true);
                    break;

                case "PriravioMenuSegmentSubTitleCollapsed":
                    chartFormMenus.ChangeLabelDisplay(Wizard2004Strings.Strings.MenuSegmentSubTitleCollapsed, true);
                    break;

                case "PriravioMenuSegmentSubTitleClone":
                    chartFormMenus.ChangeLabelDisplay(Wizard2004Strings.Strings.MenuSegmentSubTitleClone, true);
                    break;

                case "PriravioMenuSegmentValue":
                    chartFormMenus.ChangeLabelDisplay(Wizard2004Strings.Strings.PriravioMenuSegmentValue, true);
                    break;

                case "PriravioMenuXAxisLabel":
                    chartFormMenus.ChangeLabelDisplay(Wizard2004Strings.Strings.MenuXAxisLabel, true);
                    break;

                case "MenuHorizontalAxisFont":
                    chartFormMenus.ChangeLabelDisplay(Wizard2004Strings.Strings.MenuHorizontalAxisFont, true);
                    break;

                case "MenuVerticalAxisFont2":
                    chartFormMenus.ChangeLabelDisplay(Wizard2004Strings.Strings.MenuVerticalAxisFont2, true);
                    break;

                case "MenuFormatFonts":
                    // This case passes a literal key instead of a Wizard2004Strings resource like
                    // its neighbours.
                    chartFormMenus.ChangeLabelDisplay("MenuFormatFonts", true);
                    break;

                case "SelectModifiedLabels":
                    // The modified-label and fitting commands call the controller directly and
                    // leave the ribbon as it is.
                    CP.Controller.SelectModifiedLabels();
                    break;

                case "RestoreSelectedModifiedLabels":
                    CP.Controller.RestoreSelectedModifiedLabels();
                    break;

                case "RestoreAllModifiedLabels":
                    CP.Controller.RestoreAllModifiedLabels();
                    break;

                case "AutoRecalFitTest":
                    CP.Controller.AutoRecalFitTest();
                    break;

                case "RunBestFitFont":
                    CP.Controller.RunBestFitFont();
                    break;

                case "PriravioFormatChart":
                    {
                        // Setting the flag skips the closing Activate so the form does not take
                        // focus over the dialog. DeselectAll clears the chart selection first, so
                        // the dialog opens with nothing selected. The braces only scope the
                        // statements.
                        doNotAcivateChartWindow = true;
                        DeselectAll();
                        chartFormMenus.ShowFormatChartDlg(FormatChartTabs.FPOptions);
                    }
                    break;

                case "PriravioFormatChart2":
                    {
                        doNotAcivateChartWindow = true;
                        DeselectAll();
                        chartFormMenus.ShowFormatChartDlg(FormatChartTabs.FPObjects);
                    }
                    break;

                // This case does not call DeselectAll, so the current selection stays while the
                // format bars open on the average-lines tab.
                case "PriravioShowFormatBars":
                    doNotAcivateChartWindow = true;
                    chartFormMenus.ShowFormatBars(FormatBarTabs.MMBAverageLines);
                    break;

                case "ShowPriravioMenuWorkbookExcelRange":
                    {
                        doNotAcivateChartWindow = true;
                        // This command opens the series format dialog on its legend tab, and
                        // "ShowPriravioMenuSeriesFormat" below opens the axes format on its X-axis
                        // tab. Each action is tied to the case label and not to the command's
                        // wording.
                        chartFormMenus.ShowFormatSeriesDlg(FormatSeriesTabs.FSLegend);
                    }
                    break;

                case "ShowPriravioMenuSeriesFormat":
                    {
                        doNotAcivateChartWindow = true;
                        DeselectAll();
                        chartFormMenus.MenuShowFormatAxes(FormatAxesTabs.FSXAxis);
                    }
                    break;

                case "ShowPriravioMenuAxesFormat":
                    {
                        doNotAcivateChartWindow = true;
                        ShowAxesFormat();
                    }
                    break;

                case "Show2ndPriravioMenuSeriesFormat":
                    {
                        doNotAcivateChartWindow = true;
                        ShowSecondSeriesFormat();
                    }
                    break;

                case "MenuTitleFonts":
                    // Font and preset commands pass their resource string as the Execute key.
                    CP.Controller.Execute(Wizard2004Strings.Strings.MenuTitleFonts, null);
                    break;

                case "MenuChartFonts":
                    CP.Controller.Execute(Wizard2004Strings.Strings.MenuChartFonts, null);
                    break;

                case "MenuPreset1":
                    CP.Controller.Execute(Wizard2004Strings.Strings.MenuPreset1, null);
                    break;

                case "MenuPreset2":
                    CP.Controller.Execute(Wizard2004Strings.Strings.MenuPreset2, null);
                    break;

                case "Refresh":
                    // RefreshChartDisplay updates the chart. Control.Refresh then invalidates the
                    // form and repaints it before returning.
                    RefreshChartDisplay();
                    this.Refresh();
                    break;

                case "OutputFormat":
                    // "OutputFormat%png" stores "png" on the chart policy before exporting.
                    // Without an argument, ExportChart runs with whatever format the policy
                    // already holds.
                    if (values.Length > 1)
                        chartDisplay.ChartPolicy.OutputFormat = values[1];
                    ExportChart();
                    break;

                case "ApplyTheme":
                    // The click handler is called directly with null for both sender and event
                    // args. The ribbon refresh afterwards picks up the applied theme.
                    chartFormMenus.menuApplyTheme_ItemClick(null, null);
                    RefreshPriravioRibbon();
                    break;

                case "ShowProperties":
                    chartFormMenus.ShowProperties();
                    break;

                case "LinkToExcel":
                    // Each Excel link change is followed by a form repaint. OpenLinkToExcel,
                    // ResetMargins and ResetFontsMargins do not repaint here.
                    chartFormMenus.LinkToExcel();
                    this.Refresh();
                    break;

                case "LinkToSelectedRange":
                    chartFormMenus.LinkToSelectedRange();
                    this.Refresh();
                    break;

                case "RefreshLink":
                    chartFormMenus.RefreshLinkToExcel();
                    this.Refresh();
                    break;

                case "toggleMMBExcelAutoUpdateState":
                    chartFormMenus.AlterExcelAutoUpdate();
                    this.Refresh();
                    break;

                case "UnlinkExcelLink":
                    chartFormMenus.RemoveLinkToExcel();
                    this.Refresh();
                    break;

                case "OpenLinkToExcel":
                    chartFormMenus.OpenLinkToExcel();
                    break;

                case "ResetMargins":
                    chartFormMenus.ResetMargins();
                    break;

                case "ResetFontsMargins":
                    chartFormMenus.ResetFontsAndMargins();
                    break;

                case "Undo":
                    // Undo and Redo go to the Session with the menu name as the source string.
                    Session.ChartPolicyUndo("MenuUndo");
                    break;

                case "Redo":
                    Session.ChartPolicyRedo("MenuRedo");
                    break;

                case "PriravioMenuInsertGrowthLine":
                    CP.Controller.MenuInsertGrowthLines();
                    break;

                case "PriravioSelectionTextEditor":
                    CP.Controller.Execute(Wizard2004Strings.Strings.PriravioSelectionTextEditor, null);
                    break;

                case "PriravioLabelDuplicatedInfo":
                    CP.Controller.Execute(Wizard2004Strings.Strings.PriravioLabelDuplicatedInfo, null);
                    break;

                case "PriravioMenuInsertRegressionLine":
                    // Only policies that implement IAverageLines get a regression line, and others
                    // fall through to activation. The dimension starts as Y. The Y axis is taken
                    // if present, and the Y2 axis replaces it when the Y axis is missing or has no
                    // series assigned. For example, if the Y axis has no series and Y2 has one,
                    // Y2's Dimension is used. If neither axis has a series assigned, Y is kept.
                    if (chartPolicy is IAverageLines)
                    {
                        DimensionEnum chartDimension = DimensionEnum.Y;
                        LinearAxis axis = null;
                        if (chartPolicy is ILinearYAxis)
                            axis = (chartPolicy as ILinearYAxis).YAxis;
                        if ((axis == null || !axis.HasSeriesAssigned) && chartPolicy is ILinearY2Axis)
                            axis = (chartPolicy as ILinearY2Axis).Y2Axis;
                        if (axis != null && axis.HasSeriesAssigned)
                            chartDimension = ((Axis)axis).Dimension;
                        InsertRegressionLine(chartPolicy as IAverageLines, chartDimension);
                    }
                    break;

                case "PriravioHiddenXAxisLabels":
                    CP.Controller.Execute(Wizard2004Strings.Strings.PriravioHiddenXAxisLabels, null);
                    break;

                case "PriravioHiddenXValueLabels":
                    CP.Controller.Execute(Wizard2004Strings.Strings.PriravioHiddenXValueLabels, null);
                    break;

                case "PriravioMenuInsertVerticalLine":
                    if (chartPolicy is IVerticalLines)
                        (chartPolicy as IVerticalLines).InsertVerticalLine(Session.ChartView.GetChartMousePosition(), true);
                    break;

                case "PriravioSortAscending":
                    CP.Controller.Execute("PriravioSortAscending", null);
                    break;

                case "PriravioSortDescending":
                    CP.Controller.Execute("PriravioSortDescending", null);
                    break;

                case "PriravioPopupMenu":
                    CP.Controller.PopupMenu();
                    break;

                case "PriravioSortTransposeByPrimary":
                    CP.Controller.Execute("PriravioSortTransposeByPrimary", null);
                    break;

                case "PriravioSortTransposeByFirst":
                    CP.Controller.Execute("PriravioSortTransposeByFirst", null);
                    break;

                case "PriravioInsertSegmentTableComparisonLine":
                    // Comparison and character lines are inserted through the controller, with no
                    // ribbon refresh.
                    CP.Controller.MenuInsertSegmentComparisonLines();
                    break;

                case "PriravioInsertCharLine":
                    CP.Controller.Execute(Wizard2004Strings.Strings.PriravioInsertCharLine, null);
                    break;

                case "PriravioInsertCharLine2":
                    CP.Controller.Execute(Wizard2004Strings.Strings.MenuInsertCharLine2, null);
                    break;

                case "PriravioFormatChart3":
                    // The numbered PriravioFormatChart3–6 commands open the chart format through
                    // MenuFormatChart on fixed tabs. Unlike PriravioFormatChart and
                    // PriravioFormatChart2, they neither deselect nor set the activation flag, so
                    // the form is activated afterwards.
                    chartFormMenus.MenuFormatChart(FormatChartTabs.FPPlot);
                    break;

                case "PriravioFormatChart4":
                    chartFormMenus.MenuFormatChart(FormatChartTabs.FPVLines);
                    break;

                case "PriravioFormatChart5":
                    chartFormMenus.MenuFormatChart(FormatChartTabs.FPVLabels);
                    break;

                case "PriravioFormatChart6":
                    chartFormMenus.MenuFormatChart(FormatChartTabs.FPHLines);
                    break;

                case "PriravioShowFormatAverageLines":
                    // The average-lines tab is offered only when the policy implements
                    // IAverageLines. Otherwise nothing opens.
                    if (chartPolicy is IAverageLines)
                        chartFormMenus.ShowFormatChartDlg(FormatChartTabs.FPAverageLines);
                    break;

                case "PriravioMenuFormatBarClonesChart":
                    // "PriravioMenuFormatBarClonesChart" opens the Gantt task formatting.
                    chartFormMenus.MenuFormatGanttTasks();
                    break;

                case "PriravioMenuFormatGanttBars":
                    chartFormMenus.MenuFormatGanttBars();
                    break;

                case "PriravioMenuFormatGanttGridlines":
                    chartFormMenus.MenuFormatGanttGridlines();
                    break;

                case "PriravioMenuStyle":
                    // values[1] carries the style name. After the style changes, the ribbon is
                    // refreshed and the colour style gallery is rebuilt so it matches the new
                    // style.
                    CP.Controller.ChangeChartStyle(values[1]);
                    RefreshPriravioRibbon();
                    InitColorStyleGallery();
                    break;

                case "PriravioMenuTheme":
                    CP.Controller.SetTheme(values[1]);
                    RefreshPriravioRibbon();
                    break;

                case "PriravioMenuValueLabel":
                    chartFormMenus.ChangeLabelDisplay("MenuValueLabel", true);
                    break;

                case "MenuShowFormatLegend":
                    // Legend commands set the flag so the form stays behind the opened legend
                    // dialog. Only the legend-format case clears the selection first.
                    doNotAcivateChartWindow = true;
                    DeselectAll();
                    chartFormMenus.MenuShowFormatLegend();
                    break;

                case "PriravioMenuLegendItemStyle":
                    doNotAcivateChartWindow = true;
                    chartFormMenus.MenuLegendItemStyle();
                    break;

                case "PriravioChartType":
                    // Enum.Parse is case-sensitive and accepts a member name or a number.
                    // "PriravioChartType%Pie" gives GeneralizedType.Pie, and an unknown name
                    // throws ArgumentException.
                    ChangeChartType((GeneralizedType)Enum.Parse(typeof(GeneralizedType), values[1]));
                    RefreshPriravioRibbon();
                    break;

                // The fixed chart-type commands do not call RefreshPriravioRibbon. Only the
                // parameterised "PriravioChartType" case refreshes the ribbon itself.
                case "PriravioChartTypeBarClustered":
                    ChangeChartType(GeneralizedType.Bar);
                    break;

                case "PriravioChartTypeBarClusteredSimple":
                    ChangeChartType(GeneralizedType.BarSimple);
                    break;

                case "PriravioChartTypeSmallMultipleBar":
                    ChangeChartType(GeneralizedType.SmallMultipleBar);
                    break;

                case "PriravioChartTypeWaterfall":
                    ChangeChartType(GeneralizedType.Waterfall);
                    break;

                case "PriravioChartTypeSegmentBar":
                    ChangeChartType(GeneralizedType.Segment);
                    break;

                case "PriravioChartTypeSegmentBarPositiveOnly":
                    ChangeChartType(GeneralizedType.SegmentSimple);
                    break;

                case "PriravioChartTypeMultipleSegmentBar":
                    ChangeChartType(GeneralizedType.MultipleSegment);
                    break;

                case "PriravioChartTypeComparisonSegmentBar":
                    ChangeChartType(GeneralizedType.ComparisonSegment);
                    break;

                case "PriravioChartTypePolygon":
                    ChangeChartType(GeneralizedType.Polygon);
                    break;

                case "PriravioChartTypeArea":
                    ChangeChartType(GeneralizedType.Area);
                    break;

                case "PriravioChartTypePie":
                // Pie and donut commands both map to GeneralizedType.Pie, and
                // "PriravioChartTypeGantt" maps to ProjectTimeline.
                case "PriravioChartTypeDonut":
                    ChangeChartType(GeneralizedType.Pie);
                    break;

                case "PriravioChartTypePlot":
                    ChangeChartType(GeneralizedType.Plot);
                    break;

                case "PriravioChartTypeMatrix":
                    ChangeChartType(GeneralizedType.Matrix);
                    break;

                case "PriravioChartTypeFlash":
                    ChangeChartType(GeneralizedType.Flash);
                    break;

                case "PriravioChartTypeProjectTimeline":
                case "PriravioChartTypeGantt":
                    ChangeChartType(GeneralizedType.ProjectTimeline);
                    break;

                case "PriravioChartTypeBubble":
                    ChangeChartType(GeneralizedType.Bubble);
                    break;

                case "PriravioChartTypeHistogram":
                    ChangeChartType(GeneralizedType.Histogram);
                    break;

                case "PriravioCheckSpelling":
                    // The spelling, text-editor and segment-line commands delegate without a
                    // ribbon refresh.
                    chartFormMenus.CheckSpelling();
                    break;

                case "InsertTextEditor":
                    CP.Controller.Execute(Wizard2004Strings.Strings.PriravioTextEditor, null);
                    break;

                case "ToggleSegmentLineMode":
                    CP.Controller.MenuToggleSegmentLineMode();
                    break;

                case "AcceptSegmentLineCalculations":
                    CP.Controller.Execute(Wizard2004Strings.Strings.PriravioAcceptSegmentLineCalculations, null);
                    break;

                case "ShowAutomaticSegmentLinks":
                    CP.Controller.ShowAutomaticSegmentLinks();
                    break;

                case "MenuToggleTransposeData":
                    // The flag is flipped before the data array is replaced by its transposed
                    // form. UpdateChartObjects and RecalculateChart then run, in that order, on
                    // the new data, and the undo entry is pushed last so it holds the transposed
                    // state. This case does not refresh the ribbon.
                    chartPolicy.TransposeData = !chartPolicy.TransposeData;
                    chartPolicy.ChartDataArray = chartPolicy.ChartDataArray.TransposeChartDataArrayPlusOneRow();
                    chartPolicy.UpdateChartObjects();
                    chartPolicy.RecalculateChart();
                    Session.AddToUndoStack(this, chartPolicy, UndoOperationEnum.AlterTranspose);
                    break;

                default:
                    // Unmatched commands do nothing here but still reach the activation step
                    // below.
                    break;
            }

            // Form.Activate brings the form to the front and gives it focus. The call is skipped
            // when the caller passed true or when a dialog case set the flag.
            if (doNotAcivateChartWindow == false)
                Activate();
        }
    }
}
