/*
 * Prepares the chart's right-click popup menus just before they open, and handles the value
 * changes of the editors placed in those menus and toolbars. Manager_QueryShowPopupMenu starts
 * from the clicked object held in menuSource and configures a menu only when it is the one stored
 * in pmenu. It sets item visibility, enabled and checked states from the interfaces the current
 * chart policy implements and from the source's type, rewrites the policy's selected series and
 * segments, and raises label-selection notifications. Spin editors depend on an order of calls:
 * WidthSize_ShowingEditor records the activating bar item in spinActivator, and the later
 * value-change handlers use that item's name as the controller command. Font and title editors
 * forward their values to the chart display or to controller commands with fixed names.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Security;

using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;


namespace Wizard2004
{
    public partial class MainFormBase
    {
        public void Manager_QueryShowPopupMenu(object sender, DevExpress.XtraBars.QueryShowPopupMenuEventArgs e)
        {
            // The flag is set before any of the early returns below, so it is raised even for
            // menus this handler then skips.
            this.isPopupMenuActive = true;
            var popupMenu = e.Menu as DevExpress.XtraBars.PopupMenu;
            if (popupMenu != null)
            {
                // This applies to every PopupMenu, including ones rejected by the pmenu check that
                // follows.
                popupMenu.AllowRibbonQATMenu = false;
            }
            // Here the source becomes the first selected label, so at least one label must be
            // selected. Storing this menu in pmenu lets it pass the check below.
            if (e.Menu.Name == "pMenuLabelManager")
            {
                this.menuSource = LabelManager.SelectedLabels[0];
                pmenu = e.Menu as DevExpress.XtraBars.PopupMenu;
            }

            // Only the menu held in pmenu is configured; any other menu leaves here with only the
            // flag and the toolbar setting above applied.
            if (e.Menu != pmenu)
            {
                return;
            }

            if (e.Menu.Name == "pMenuLabelEdit")
            {
                // Each item on the label edit menu's ribbon mini toolbar is turned back on before
                // the menu shows.
                foreach (DevExpress.XtraBars.BarItemLink link in (e.Menu as DevExpress.XtraBars.PopupMenu).RibbonToolbar.ItemLinks)
                {
                    link.Item.Enabled = true;
                }
            }
            if (e.Menu.Name == "pMenuChart" || e.Menu.Name == "pMenuLabel")
            {
                chartPolicy.LabelManager.UpdateContextMenuItems();
            }

            // These three flags are gathered by the branches below and applied together near the
            // end: singleStyle shows series style items, groupStyle shows segment style, color and
            // pattern items, and replaceLabel marks the labels of all selected segments as
            // selected.
            bool groupStyle = false;
            bool singleStyle = false;
            bool replaceLabel = false;

            // Axis commands are shown only for an axis source; for an axis, its menu items are set
            // and the axis itself is marked selected.
            grOrient.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            SetAxisCommandsVisibility(menuSource is Axis);
            if (menuSource is Axis)
            {
                Axis tempAxis = menuSource as Axis;
                SetAxisMenuItems(tempAxis);
                tempAxis.Selected = true;
            }

            // The reset item shows only for a linear axis and is enabled only while that axis
            // reports IsScaleComputed as false.
            menuAxisReset.Visibility = IsVisible(menuSource is LinearAxis);
            if (menuSource is LinearAxis)
            {
                menuAxisReset.Enabled = !((menuSource as LinearAxis).IsScaleComputed);
            }

            // One bar-gap item is reached by name through Shell.Window and the other through its
            // field; both show only on a categorical axis of a chart that supports bar gaps.
            Shell.Window["menuAddBarGap"].Visible = (chartPolicy is IBarGaps && menuSource is CategoricalAxis);
            menuAutomaticBarGaps.Visibility = IsVisible(chartPolicy is IBarGaps && menuSource is CategoricalAxis);
            if (chartPolicy is IBarGaps)
            {
                // This runs for any bar-gap chart, but the item stays hidden unless the source is
                // a categorical axis; it is enabled only when the gap type is not already
                // Automatic.
                menuAutomaticBarGaps.Enabled = (chartPolicy as IBarGaps).BarGapType != BarWidthTypeEnum.Automatic;
            }

            // The axis for a break is resolved in order: the source itself when it is a linear
            // axis other than a log axis, the Axis of an ISeriesAxis source, the series of a bar
            // segment, or the series of a bar segment that owns a clicked label. A log axis falls
            // through to the other checks and, unless it also implements ISeriesAxis, leaves axis
            // null.
            if (chartPolicy is IAxisBreak && this.menuAxisBreakInsert != null)
            {
                bool hasBreak = ((menuSource is LinearAxis) && !(menuSource is LogAxis));
                AxisBreak axisBreak = null;
                LinearAxis axis = null;
                if (hasBreak)
                {
                    axis = (menuSource as LinearAxis);
                }
                else if (menuSource is ISeriesAxis)
                {
                    axis = (menuSource as ISeriesAxis).Axis;
                }
                else if (menuSource is BarSegment)
                {
                    ISeriesAxis best = (menuSource as BarSegment).Series as ISeriesAxis;
                    if (best != null)
                    {
                        axis = best.Axis;
                    }
                }
                else if (menuSource is WizLabel && (menuSource as WizLabel).Parent is BarSegment)
                {
                    ISeriesAxis best = ((menuSource as WizLabel).Parent as BarSegment).Series as ISeriesAxis;
                    if (best != null)
                    {
                        axis = best.Axis;
                    }
                }
                // With no axis, axisBreak stays null, so the item ends up enabled but hidden.
                menuAxisBreakInsert.Visibility = IsVisible(axis != null);
                if (axis != null)
                {
                    // Insertion is disabled when the axis already has a break at the mouse
                    // position given in chart coordinates.
                    PointF mousePos = chartDisplay.GetChartMousePosition();
                    axisBreak = axis.AxisBreaks.GetBreakByValue(mousePos);
                }
                menuAxisBreakInsert.Enabled = axisBreak == null;
            }

            if (chartPolicy is IAverageLines)
            {
                menuAverageLineInsert.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                // On an axis source the item is hidden for a horizontal axis of a vertical chart,
                // otherwise shown whenever the axis dimension is defined. The dimension goes into
                // Tag, where the insert command can read it.
                if (menuSource is Axis)
                {
                    Axis tempAxis = menuSource as Axis;
                    if (tempAxis.Dimension == DimensionEnum.Horizontal && chartPolicy.ChartOrientation == ChartOrientation.Vertical)
                    {
                        menuAverageLineInsert.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }
                    else
                    {
                        menuAverageLineInsert.Visibility = IsVisible(tempAxis.Dimension != DimensionEnum.Undefined);
                    }
                    menuAverageLineInsert.Tag = tempAxis.Dimension;
                }
                else if (e.Menu.Name == "pMenuAverageLine")
                {
                    if (chartPolicy is IAverageLines)
                    {
                        AverageLine avgLine = (chartPolicy as IAverageLines).selectedAverageLine;
                        if (avgLine != null)
                        {
                            // The three display checks are mutually exclusive: both flags check
                            // title-and-value, only ValueInLabelText checks value, only
                            // TitleInLabelText checks title, and neither flag leaves all three
                            // unchecked.
                            menuShowTitleAndValue.Checked = avgLine.ValueInLabelText && avgLine.TitleInLabelText;
                            menuShowValue.Checked = avgLine.ValueInLabelText && !avgLine.TitleInLabelText;
                            menuShowTitle.Checked = !avgLine.ValueInLabelText && avgLine.TitleInLabelText;
                            menuShowTitle.Enabled = avgLine.Title != string.Empty;
                            // Switching to the computed average is offered only when the chart can
                            // calculate one, this line is not already Auto, and no calculated line
                            // yet exists on its Y axis.
                            menuAverageLineComputedAverage.Checked = avgLine.LineStatus == AdornmentLineStatus.Auto;
                            menuAverageLineComputedAverage.Enabled = AverageLine.ChartSupportCalculation(chartPolicy)
                                && avgLine.LineStatus != AdornmentLineStatus.Auto && !(chartPolicy as IAverageLines).ChartHasCalculatedLine(avgLine.YAxis);
                        }
                    }
                }
                else if (e.Menu.Name == "pMenuChart")
                {
                    PointF chartPoint = chartDisplay.GetChartMousePosition();
                    bool isHorizontal = chartPolicy.ChartOrientation == ChartOrientation.Horizontal;
                    // && binds tighter than ||, so this reads (vertical and Y within top..bottom
                    // margins) or (horizontal and X within left..right margins). For example, a
                    // vertical chart with margins 10 and 200 and a mouse Y of 250 disables the
                    // item.
                    menuAverageLineInsert.Enabled = !isHorizontal
                        && chartPoint.Y >= chartPolicy.TopInnerMarginChartValue && chartPoint.Y <= chartPolicy.BottomInnerMarginChartValue
                        || isHorizontal
                        && chartPoint.X >= chartPolicy.LeftInnerMarginChartValue && chartPoint.X <= chartPolicy.RightInnerMarginChartValue;
                    // A null Tag means the insert comes from the chart area rather than from an
                    // axis, so no dimension is passed.
                    menuAverageLineInsert.Tag = null;
                }
            }
            else
            {
                menuAverageLineInsert.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            // Each line-insert item shows only when the policy implements the matching interface;
            // bar comparison lines are excluded for Marimekko charts, and vertical lines also need
            // VerticalLinesAvailable.
            menuGrowthLineInsert.Visibility = IsVisible(chartPolicy is IGrowthLines);
            menuSgmtLineInsertChartMenu.Visibility = IsVisible(chartPolicy is ISegmentComparisonLines);
            menuBCLineInsertChartMenu.Visibility = IsVisible(chartPolicy is IBarComparisonLines && !(chartPolicy is MarimekkoChartPolicy));
            menuVerticalLineInsert.Visibility = IsVisible(ChartPolicy is IVerticalLines
                && ((ChartPolicy as IVerticalLines).VerticalLinesAvailable));

            if (e.Menu.Name == "pMenuLegendLabel" || e.Menu.Name == "pMenuLegendItem")
            {
                if (this.ChartPolicy is BarBubbleScatterChartPolicy)
                {
                    // The type of the first selected legend item decides the branch, and the
                    // foreach casts every item to that kind, so the list is expected to hold only
                    // one kind.
                    ArrayList selectedSeriesList = (this.ChartPolicy as BarBubbleScatterChartPolicy).GetSelectedLegendItmes();
                    if (selectedSeriesList.Count > 0)
                    {
                        // Data sets are copied straight into the selected segments and enable the
                        // segment (group) style items.
                        if (selectedSeriesList[0] is IDataSet)
                        {
                            this.ChartPolicy.SelectedSegments.Clear();
                            foreach (ISelectable selectable in selectedSeriesList)
                            {
                                this.ChartPolicy.SelectedSegments.Add(selectable);
                            }
                            groupStyle = true;
                        }
                        else
                        {
                            // Series are selected by their segments: pie, area, bubble, line and
                            // net-line series are selected as whole series, an OtherSeries
                            // contributes its display segments, and any other series contributes
                            // its visible segments.
                            this.ChartPolicy.SelectedSeries.Clear();
                            this.ChartPolicy.SelectedSegments.Clear();
                            foreach (ISeries series in selectedSeriesList)
                            {
                                if (series is PieSeries || series is AreaSeries || series is BubbleSeries || series is LineSeries ||
                                    series is NetLineSeries)
                                {
                                    this.ChartPolicy.SelectedSegments.Add(series);
                                }
                                else
                                {
                                    if (series is OtherSeries)
                                    {
                                        foreach (ISelectable segment in (series as OtherSeries).DisplaySegments.Values)
                                        {
                                            this.ChartPolicy.SelectedSegments.Add(segment);
                                        }
                                    }
                                    else
                                    {
                                        foreach (ISelectable segment in series.VisibleSegments)
                                        {
                                            this.ChartPolicy.SelectedSegments.Add(segment);
                                        }
                                    }
                                }
                                // A series joins SelectedSeries only when it shares ICustomStyle
                                // or ISeriesLineStyle with the first item, so a mixed selection
                                // keeps just the series the style commands can treat alike.
                                if ((selectedSeriesList[0] is ICustomStyle && series is ICustomStyle) || 
                                    (selectedSeriesList[0] is ISeriesLineStyle && series is ISeriesLineStyle))
                                {
                                    this.ChartPolicy.SelectedSeries.Add(series);
                                }
                            }
                            singleStyle = true;
                        }

                        // Alignment groups need at least two legend items; the style groups are
                        // chosen from the first item's type.
                        groupAlignH.Visibility = groupAlignV.Visibility = IsVisible(selectedSeriesList.Count > 1);
                        grLegendItemStyle.Visibility = IsVisible(selectedSeriesList[0] is ICustomStyle);
                        grLegendItemStyleLine.Visibility = IsVisible(!(selectedSeriesList[0] is IDataSet) && selectedSeriesList[0] is ISeriesLineStyle);
                        grLegendItemStyleScatter.Visibility = IsVisible(selectedSeriesList[0] is IDataSet);
                    }
                }
            }

            {

                // The one-line option starts hidden and is shown again only for axis title,
                // average line and data table labels; its check mark is the inverse of WordWrap.
                DevExExtender.SetVisibility(this.menuLabelShowOnOneLine, false);

                if (menuSource is WizLabel)
                {
                    WizLabel label = menuSource as WizLabel;
                    DevExExtender.SetVisibility(this.menuLabelShowOnOneLine, label.LabelType == LabelTypeEnum.AxisTitle || label.LabelType == LabelTypeEnum.AverageLine
                        || label.LabelType == LabelTypeEnum.DataTable);
                    this.menuLabelShowOnOneLine.Checked = !label.WordWrap;
                    // With more than one selected label, the single-item actions are hidden and
                    // every branch below ends with an empty item list.
                    bool useGroup = LabelManager.SelectedLabels.Count > 1;
                    menuShowLabelsBars.Visibility = menuFormatNumbers.Visibility = IsVisible(!useGroup);
                    bool showAxisTitleFormat = (label.LabelType == LabelTypeEnum.CategoryTitle
                        || label.LabelType == LabelTypeEnum.AxisTitle
                        || label.LabelType == LabelTypeEnum.AverageLine
                        || label.LabelType == LabelTypeEnum.ReferenceLine
                        || label.LabelType == LabelTypeEnum.ScaleLabel);
                    // This overrides the axis command visibility set earlier from menuSource, now
                    // deciding by the label's type.
                    SetAxisCommandsVisibility(showAxisTitleFormat);
                    if (label.Parent is Axis)
                    {
                        Axis axis = label.Parent as Axis;
                        SetAxisMenuItems(axis);
                        axis.Selected = true;
                    }
                    else if (label.Parent is TickMark)
                    {
                        // A tick mark label reaches its axis through the controller by the tick's
                        // axis type, and that axis is then set up and selected like an axis
                        // parent.
                        TickMark tick = label.Parent as TickMark;
                        Axis axis = CP.Controller.GetAxis(tick.AxisType);
                        SetAxisMenuItems(axis);
                        axis.Selected = true;
                    }

                    if (label.LabelType == LabelTypeEnum.BarDataPoint)
                    {
                        if (label.Parent is BarSegment)
                        {
                            // A single bar label makes its bar segment the only selected segment,
                            // then refreshes the controller's segment, series and bar menus before
                            // the item list is chosen.
                            if (!useGroup)
                            {
                                this.ChartPolicy.SelectedSegments.Clear();
                                this.ChartPolicy.SelectedSegments.Add(label.Parent as BarSegment);
                                CP.Controller.SetSelectedSegmentsMenu();
                                CP.Controller.SetSelectedSeriesMenu();
                                CP.Controller.SetSelectedBarsMenu();
                                this.SetPreviousBarsList();
                                groupStyle = true;
                                singleStyle = true;
                                this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] {menuFormatBars,
                                menuFormatSeries, menuShowLabelsBars, menuShowSegmentText, menuBarShowBarLabel, menuBarIncludedInSort,
                                menuSeriesIncludedInSort, menuIncludeSeriesInTotal, menuBarTotalCascade,
                                menuSetPreviousBar, menuShowAsLine, menuSeriesShowAsNetLine, menuShowBarAs, menuShowSeriesAs, menuAverageLineInsert, menuAxisBreakInsert});
                            }
                        }
                        else if (label.Parent is PieSeries)
                        {
                            if (!useGroup)
                            {
                                this.ChartPolicy.SelectedSegments.Clear();
                                this.ChartPolicy.SelectedSegments.Add(label.Parent as PieSeries);
                                CP.Controller.SetSelectedSeriesMenu();
                                groupStyle = false;
                                singleStyle = true;
                                this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] { menuShowLabelsBars, menuShowSegmentText });
                            }
                        }
                        else
                        {
                            // Bar data point labels whose parent is neither a bar segment nor a
                            // pie series get an empty item list.
                            this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] { });
                        }
                    }
                    else if (label.LabelType == LabelTypeEnum.PointMarker)
                    {
                        if (label.Parent is AreaSeries)
                        {
                            if (!useGroup)
                            {
                                this.ChartPolicy.SelectedSegments.Clear();
                                this.ChartPolicy.SelectedSegments.Add(label.Parent as AreaSeries);
                                CP.Controller.SetSelectedSeriesMenu();
                                groupStyle = false;
                                singleStyle = true;
                                this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] { menuFormatSeries, menuShowLabelsBars, menuShowSegmentText, menuShowSeriesAs });
                            }
                        }
                        else if (label.Parent is BubbleSeries)
                        {
                            if (!useGroup)
                            {
                                this.ChartPolicy.SelectedSegments.Clear();
                                this.ChartPolicy.SelectedSegments.Add(label.Parent as BubbleSeries);
                                CP.Controller.SetSelectedSeriesMenu();
                                // A bubble series parent is assumed to belong to a
                                // BubbleChartPolicy; with data sets the segment style group is
                                // enabled as well.
                                if ((this.ChartPolicy as BubbleChartPolicy).UseDataSets)
                                {
                                    CP.Controller.SetSelectedSegmentsMenu();
                                    CP.Controller.EnableGroupStyle(true);
                                    groupStyle = true;
                                }
                                else
                                {
                                    CP.Controller.EnableGroupStyle(false);
                                    groupStyle = false;
                                }
                                singleStyle = true;
                                this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] { menuBubbleOrder, menuFormatSeries });
                            }
                            // The order submenu is reset for single and grouped selections alike,
                            // but it is visible only for a single label. Its check marks come from
                            // the first selected segment when any segment is selected.
                            menuBubbleOrder.Reset();
                            menuBubbleOrder.Visibility = useGroup ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
                            if (this.ChartPolicy.SelectedSegments.Count > 0)
                            {
                                this.SetBubbleSortOrderMenus((this.ChartPolicy as BubbleChartPolicy).SelectedSegments[0] as BubbleSeries);
                            }
                        }
                        else
                        {
                            this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] { });
                        }
                    }
                    else if (label.LabelType == LabelTypeEnum.CategoryLabel || label.LabelType == LabelTypeEnum.CategoryTitle ||
                        label.LabelType == LabelTypeEnum.ReferenceLine || label.LabelType == LabelTypeEnum.AxisTitle ||
                        label.LabelType == LabelTypeEnum.ScaleLabel || label.LabelType == LabelTypeEnum.AverageLine)
                    {
                        // Category, reference line, axis title, scale and average line labels only
                        // offer axis formatting.
                        this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] { menuFormatAxes });
                    }
                    else if (label.LabelType == LabelTypeEnum.DataValue || label.LabelType == LabelTypeEnum.DataPercent)
                    {
                        if (!useGroup)
                        {
                            // Value and percent labels offer bar formatting only for a single
                            // label; a group gets the empty list at the end.
                            this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] { menuFormatBars });
                        }
                    }
                    else if (label.LabelType == LabelTypeEnum.DataTable)
                    {
                        CP.Controller.SetDataTableSeriesVisibility();
                        this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] { menuShowSeriesAs });
                    }
                    else if (label.LabelType == LabelTypeEnum.DataTableHeader)
                    {
                        // On a horizontal chart with a data table, the header acts on series;
                        // otherwise it acts on data-point bars.
                        if (this.chartPolicy is IDataTable && this.chartPolicy.ChartOrientation == ChartOrientation.Horizontal)
                        {
                            CP.Controller.SetDataTableSeriesVisibility();
                            this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] { menuShowSeriesAs });
                        }
                        else
                        {
                            CP.Controller.SetDataPointBarVisibility();
                            this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] { menuShowBarAs });
                        }
                    }
                    else if (label.LabelType == LabelTypeEnum.Legend)
                    {
                        this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] { menuFormatLegend });
                    }
                    else
                    {
                        this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] { });
                    }
                    // For a group this runs last, so it replaces whatever list the type branches
                    // above set.
                    if (useGroup)
                    {
                        this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] { });
                    }
                }
                else if (menuSource is BarSegment)
                {
                    // Object sources set replaceLabel so that the labels of all selected segments
                    // are selected further down.
                    replaceLabel = true;
                    this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] {menuFormatBars,
                        menuFormatSeries, menuShowLabelsBars, menuShowSegmentText, menuBarShowBarLabel, menuBarIncludedInSort,
                        menuSeriesIncludedInSort, menuIncludeSeriesInTotal, menuBarTotalCascade,
                        menuSetPreviousBar, menuShowAsLine, menuSeriesShowAsNetLine, menuShowBarAs,
                    menuShowSeriesAs, menuAverageLineInsert, menuAxisBreakInsert, menuFormatStyle});
                    groupStyle = true;
                    singleStyle = true;
                    CP.Controller.SetSelectedSeriesMenu();
                    CP.Controller.SetSelectedBarMenu();
                    this.SetPreviousBarsList();
                }
                else if (menuSource is PieSeries)
                {
                    replaceLabel = true;
                    this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] { menuShowLabelsBars, menuShowSegmentText, menuShowSeriesAs, menuFormatStyle });
                    groupStyle = false;
                    singleStyle = true;
                }
                else if (menuSource is AreaSeries)
                {
                    replaceLabel = true;
                    this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] {
                    menuSeriesStyle, menuAxisBreakInsert, menuShowBarAs, menuShowAsLine, menuShowSeriesAs, menuFormatStyle});
                    groupStyle = false;
                    singleStyle = true;
                }
                else if (menuSource is BubbleSeries)
                {
                    replaceLabel = true;
                    // Group styling for bubbles depends on whether the chart uses data sets.
                    if ((this.ChartPolicy as BubbleChartPolicy).UseDataSets)
                    {
                        CP.Controller.EnableGroupStyle(true);
                        groupStyle = true;
                    }
                    else
                    {
                        CP.Controller.EnableGroupStyle(false);
                        groupStyle = false;
                    }
                    this.SetLabelMenu(new DevExpress.XtraBars.BarItem[] { menuBubbleOrder, menuFormatSeries, menuFormatStyle });
                    menuBubbleOrder.Reset();
                    // This reads SelectedSegments[0] and needs at least one selected segment; the
                    // order submenu hides when more than one is selected.
                    this.SetBubbleSortOrderMenus((this.ChartPolicy as BubbleChartPolicy).SelectedSegments[0] as BubbleSeries);
                    menuBubbleOrder.Visibility = (this.ChartPolicy as BubbleChartPolicy).SelectedSegments.Count > 1 ?
                        DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
                    singleStyle = true;
                }
                else if (menuSource is ReferenceBubble)
                {
                    replaceLabel = true;
                    (this.chartPolicy as BubbleChartPolicy).ReferenceBubble.Label.Selected = true;
                    // The caption takes Resources.Hide while the reference bubble label is visible
                    // and Resources.Show while it is not.
                    this.menuToggleRefBubbleLabel.Caption = String.Format(Resources._0_Reference_Bubble_Label, (this.chartPolicy as BubbleChartPolicy).ReferenceBubbleLabel.Visible ? Resources.Hide : Resources.Show);
                    Session.RaiseLabelSelectionChanged(this.chartPolicy);
                    CP.Controller.SetSelectedReferenceBubbleMenuItems();
                }
                else if (menuSource is WizardAdornmentLine)
                {
                    (menuSource as WizardAdornmentLine).Label.Selected = true;
                    // Selecting an adornment line selects its label and sends one notification.
                    Session.RaiseLabelSelectionChanged(this.chartPolicy);
                }
                // This test is made on menuSource, not on chartPolicy.
                if (menuSource is IGanttChartPolicy)
                {
                    menuShowLabelsBars.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }


                // Example: a bar segment source sets both flags, so series and segment style,
                // color, pattern and both text captions show; a pie source sets only singleStyle,
                // so only series style and, on a pie chart, the highlight item appear.
                grSeriesStyle.Visibility = menuSeriesBorderStyle.Visibility = IsVisible(singleStyle);
                grSegmentStyle.Visibility = menuSegmentBorderStyle.Visibility = IsVisible(groupStyle);
                menuBarColor.Visibility = menuBarPattern.Visibility = IsVisible(groupStyle);
                menuPieSeriesHighlight.Visibility = IsVisible(this.chartPolicy is IPieChart && singleStyle);
                barTxtSeries.Visibility = barTxtSegment.Visibility = IsVisible(singleStyle && groupStyle);

                if (replaceLabel)
                {
                    replaceLabel = false;
                    // Every selected segment is cast to ILabelParent and must implement it; one
                    // notification follows the whole loop rather than one per label.
                    for (int i = 0; i < this.chartPolicy.SelectedSegments.Count; i++)
                    {
                        ((this.chartPolicy.SelectedSegments[i]) as ILabelParent).SetLabelSelected(true);
                    }
                    Session.RaiseLabelSelectionChanged(this.chartPolicy);
                }
                // Each label tool keeps its current enabled state and also uses it as its
                // visibility, so a disabled tool is removed from the menu rather than shown greyed
                // out.
                bool labelOrSegmentSelected = (ToolBarManager.GetTool("menuShowLabel").Enabled);
                ToolBarManager.SetToolVisibleEnable("menuShowLabel", labelOrSegmentSelected, labelOrSegmentSelected);
                labelOrSegmentSelected = (ToolBarManager.GetTool("menuHideLabel").Enabled);
                ToolBarManager.SetToolVisibleEnable("menuHideLabel", labelOrSegmentSelected, labelOrSegmentSelected);
                labelOrSegmentSelected = (ToolBarManager.GetTool("menuObjectHideLabel").Enabled);
                ToolBarManager.SetToolVisibleEnable("menuObjectHideLabel", labelOrSegmentSelected, labelOrSegmentSelected);
            }
        }

        /// <summary>
        /// ExcludedFromSortPosition -1 checks Front and 1 checks Back; any other value leaves both
        /// unchecked, independent of the Sorted check.
        /// </summary>
        private void SetBubbleSortOrderMenus(BubbleSeries bubble)
        {
            menuBubbleOrderSorted.Checked = bubble.IncludeInSort;
            menuBubbleOrderFront.Checked = bubble.ExcludedFromSortPosition == -1;
            menuBubbleOrderBack.Checked = bubble.ExcludedFromSortPosition == 1;
        }

        /// <summary>
        /// Does nothing when no menu has been stored in pmenu or that menu has no ribbon toolbar.
        /// </summary>
        public void HideRibbonMiniToolbar()
        {
            if (pmenu != null && pmenu.RibbonToolbar != null)
            {
                pmenu.RibbonToolbar.Hide();
            }
        }

        /// <summary>
        /// The sending bar item's name is used as the controller command, with no argument.
        /// </summary>
        public void EditValueChanged(object sender, System.EventArgs e)
        {
            CP.Controller.Execute((sender as DevExpress.XtraBars.BarItem).Name, null);
        }

        /// <summary>
        /// A null EditValue is also ignored; otherwise its string form becomes the chart's font
        /// name.
        /// </summary>
        public void cmbFontName_EditValueChanged(object sender, System.EventArgs e)
        {
            DevExpress.XtraBars.BarEditItem item = sender as DevExpress.XtraBars.BarEditItem;

            // Do not process event if the tag is set to "NoEvent"
            if ("NoEvent".Equals(item.Tag))
                return;

            if (item.EditValue != null)
            {
                this.chartDisplay.SetFontName(item.EditValue.ToString());
            }
        }

        /// <summary>
        /// Unlike the other font handlers, the guards read the cmbAsianFontName field's Tag and
        /// EditValue, while the value applied is taken from the sender.
        /// </summary>
        public void cmbAsianFontName_EditValueChanged(object sender, System.EventArgs e)
        {
            DevExpress.XtraBars.BarEditItem item = sender as DevExpress.XtraBars.BarEditItem;
            // Do not process event if the tag is set to "NoEvent"
            if ("NoEvent".Equals(this.cmbAsianFontName.Tag))
                return;

            if (this.cmbAsianFontName.EditValue != null)
            {
                this.chartDisplay.SetAsianFontName(item.EditValue.ToString());
            }
        }


        /// <summary>
        /// Same pattern as cmbFontName_EditValueChanged, applied to the legend font.
        /// </summary>
        public void cmbLFontName_EditValueChanged(object sender, System.EventArgs e)
        {
            DevExpress.XtraBars.BarEditItem item = sender as DevExpress.XtraBars.BarEditItem;

            // Do not process event if the tag is set to "NoEvent"
            if ("NoEvent".Equals(item.Tag))
                return;

            if (item.EditValue != null)
            {
                this.chartDisplay.SetLegendFontName(item.EditValue.ToString());
            }
        }

        /// <summary>
        /// Same pattern, applied to the legend's Asian font.
        /// </summary>
        public void cmbLAsianFontName_EditValueChanged(object sender, System.EventArgs e)
        {
            DevExpress.XtraBars.BarEditItem item = sender as DevExpress.XtraBars.BarEditItem;

            // Do not process event if the tag is set to "NoEvent"
            if ("NoEvent".Equals(item.Tag))
                return;

            if (item.EditValue != null)
            {
                this.chartDisplay.SetLegendAsianFontName(item.EditValue.ToString());
            }
        }

        /// <summary>
        /// EditValue is unboxed as decimal and then converted to float. The command name comes from
        /// spinActivator, so the editor must have been opened through WidthSize_ShowingEditor
        /// first.
        /// </summary>
        public void rspStartAngle_EditValueChanged(object sender, System.EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit item = sender as DevExpress.XtraEditors.SpinEdit;

            if (item.EditValue == null)
                return;

            CP.Controller.Execute(spinActivator.Name, (float)(decimal)item.EditValue);
        }

        /// <summary>
        /// Records the bar item whose editor is opening so that later spin handlers know which
        /// command to run.
        /// </summary>
        public void WidthSize_ShowingEditor(object sender, DevExpress.XtraBars.ItemCancelEventArgs e)
        {
            spinActivator = sender as DevExpress.XtraBars.BarEditItem;
            if (spinActivator.Edit is DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit && spinActivator.EditValue != null)
            {
                // 0.1 is kept when the value is none of float, double or decimal; that gives an
                // increment of 0.1.
                float w = 0.1f;
                if (spinActivator.EditValue is float)
                {
                    w = (float)spinActivator.EditValue;
                }
                else if (spinActivator.EditValue is double)
                {
                    w = (float)(double)spinActivator.EditValue;
                }
                else if (spinActivator.EditValue is decimal)
                {
                    w = (float)(decimal)spinActivator.EditValue;
                }
                DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit sp = spinActivator.Edit as DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit;
                // A non-null Tag on the repository item keeps its own increment; otherwise the
                // step is sized from the current value, so 25 gives a step of 1.
                if (sp.Tag == null)
                {
                    sp.Increment = (decimal)GetIncrement(w);
                }
            }
        }

        /// <summary>
        /// Sends the new weight, then adjusts the step for the next click: from 10 the step becomes
        /// 0.5, and after stepping down to 9.5 it becomes 0.1.
        /// </summary>
        public void rspnWeight_EditValueChanged(object sender, System.EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit item = sender as DevExpress.XtraEditors.SpinEdit;

            if (item.EditValue == null)
                return;

            float w = (float)(decimal)item.EditValue;
            CP.Controller.Execute(spinActivator.Name, w);
            item.Properties.Increment = (decimal)GetIncrement(w);
        }

        /// <summary>
        /// Same as the weight handler, but the increment stays as it is.
        /// </summary>
        public void rspnWidth_EditValueChanged(object sender, System.EventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit item = sender as DevExpress.XtraEditors.SpinEdit;

            if (item.EditValue == null)
                return;

            float w = (float)(decimal)item.EditValue;
            CP.Controller.Execute(spinActivator.Name, w);
        }

        /// <summary>
        /// The checks run from large to small, and the last one that matches wins: 100 and above
        /// gives 10, 40 to under 100 gives 5, 20 to under 40 gives 1, 10 to under 20 gives 0.5, and
        /// below 10, including negatives, gives 0.1. For example, 40 gives 5, and NaN fails every
        /// test and gives 10.
        /// </summary>
        static public double GetIncrement(float w)
        {
            double increment = 10;
            if (w < 100)
            {
                increment = 5.00;
            }
            if (w < 40)
            {
                increment = 1.00;
            }
            if (w < 20)
            {
                increment = 0.50;
            }
            if (w < 10)
            {
                increment = 0.10;
            }
            return increment;
        }

        /// <summary>
        /// Each change sends the editor's full current text to the growth line title command; the
        /// sender must be a TextEdit.
        /// </summary>
        public void rteGrowthLineTitle_EditValueChanging(object sender, System.EventArgs e)
        {
            CP.Controller.Execute("menuGrowhtLineTitle", ((DevExpress.XtraEditors.TextEdit)sender).Text);
        }

        /// <summary>
        /// Same as the growth line title, for average lines.
        /// </summary>
        public void rteLineTitle_EditValueChanging(object sender, System.EventArgs e)
        {
            CP.Controller.Execute("menuAvrgLineTitle", ((DevExpress.XtraEditors.TextEdit)sender).Text);
        }

        /// <summary>
        /// Same pattern, for bar comparison lines.
        /// </summary>
        public void rteBCLineTitle_EditValueChanging(object sender, System.EventArgs e)
        {
            CP.Controller.Execute("menuBCLineTitle", ((DevExpress.XtraEditors.TextEdit)sender).Text);
        }

        /// <summary>
        /// Same pattern, for segment comparison lines.
        /// </summary>
        public void rteSgmtLineTitle_EditValueChanging(object sender, System.EventArgs e)
        {
            CP.Controller.Execute("menuSgmtLineTitle", ((DevExpress.XtraEditors.TextEdit)sender).Text);
        }

        /// <summary>
        /// Same pattern, for vertical lines.
        /// </summary>
        public void rteVerticalLineTitle_EditValueChanging(object sender, System.EventArgs e)
        {
            CP.Controller.Execute("menuVerticalLineTitle", ((DevExpress.XtraEditors.TextEdit)sender).Text);
        }
    }
}
