/*
 * Handles the main form's ribbon: menu clicks go to mainFormBase or the controller, caption
 * buttons and series menu items open format dialogs on a given tab, and the skin menu and
 * look-and-feel items switch the application theme. Group visibility is set from the interfaces
 * the current chart policy implements. A deep-copy routine clones the chart policy, writes the
 * clone to an XML file in the temp directory and loads it back. It can also compare the result
 * with an untouched clone and make the loaded copy the session's chart.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

using SYROREL.Utils.Debugging;
using static Wizard2004.CP;


namespace Wizard2004
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, ITerminateWizard, IAppWindow, IMainForm
    {
        /// <summary>
        /// Menu state for non-label items is refreshed only when mainFormBase.ItemClick returns
        /// true; otherwise the click has no further effect here.
        /// </summary>
        private void BarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (mainFormBase.ItemClick(sender, e))
            {
                CP.Controller.SetSelectedNonLabelItemMenus();
            }
        }
        private void ChartPolicyCloneDeepCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            IChartPolicy chartPolicyCloneDeepCopy = null;

            // The first pass runs without the comparison and its result is dropped; only the
            // second pass, which shows the equality message box, supplies the copy that is
            // installed.
            CloneDeepCopyMethod(false);

            chartPolicyCloneDeepCopy = CloneDeepCopyMethod(true);
            if (chartPolicyCloneDeepCopy != null)
            {
                // The instance is swapped with UndoOperationEnum.None, and the copy is then pushed
                // onto the undo stack as a ModifyChart entry by the next line.
                Session.ChangeChartPolicyInstance("ChartPolicyCloneDeepCopy_ItemClick: ", chartPolicyCloneDeepCopy, UndoOperationEnum.None, true);
                Session.UndoStack.Add(chartPolicyCloneDeepCopy, UndoOperationEnum.ModifyChart);
            }
        }

        /// <summary>
        /// Both passes run and both results are dropped, so the session chart is left as it was;
        /// the user sees only the equality message box from the second pass.
        /// </summary>
        private void ChartPolicyCloneDeepCopy_XMLSerialization_ItemClick(object sender, ItemClickEventArgs e)
        {
            CloneDeepCopyMethod(false);
            CloneDeepCopyMethod(true);
        }

        /// <summary>
        /// Deselects and recalculates the live chart, clones it twice, round-trips one clone
        /// through XML, and recalculates the loaded copy. When parallel is true it compares the
        /// loaded copy with the other clone and shows EqLogger.IsEqual. It returns the loaded copy,
        /// or null after logging and showing any exception, and the caller checks for that null.
        /// </summary>
        private IChartPolicy CloneDeepCopyMethod(bool parallel)
        {
            Controller.ChartPolicy.DeselectAll();
            if (Controller.ChartPolicy is IBarTotals)
            {
                (Controller.ChartPolicy as IBarTotals).IncludeBarTotals = (Controller.ChartPolicy as IBarTotals).IncludeBarTotals;
            }
            Controller.ChartPolicy.RecalculateChart();

            // The first clone is serialized; the second is never touched and serves as the
            // baseline for the comparison.
            IChartPolicy chartPolicyClone = (IChartPolicy)((ICloneable)Controller.ChartPolicy).Clone();
            IChartPolicy chartPolicyCloneOriginal = (IChartPolicy)((ICloneable)Controller.ChartPolicy).Clone();

            // The file name is fixed, so every call overwrites the same temp file.
            string tempPathName = Path.GetTempPath() + @"Temporary_Directory.xml";
            try
            {
                // The cast to the concrete ChartPolicy is inside the try, so a policy of another
                // type ends in the catch block and returns null.
                CP.ChartPolicyDesserialize.SaveEqChartToXmlWinMin((ChartPolicy)chartPolicyClone, tempPathName);
                IChartPolicy chartPolicyCloneDeepCopy = ChartPolicyFactory.LoadChartFromXml(tempPathName);

                chartPolicyCloneDeepCopy.RecalculateChart();

                if (parallel)
                {
                    // EqLogger's static state is reset before the comparison scope opens, and
                    // IsEqual is read only after the scope is disposed.
                    EqLogger.Reset();
                    using (new EqLogger(typeof(IChartPolicy)))
                    {
                        Logger.LogError("Cloning Deep Copy Debugging", "original, loadedPolicy");
                        EqLogger.Log("Original Chart Policy and clone Deep compare", chartPolicyCloneOriginal, chartPolicyCloneDeepCopy);
                    }
                    MessageBox.Show(EqLogger.IsEqual.ToString(), "Test for equality");
                }

                return chartPolicyCloneDeepCopy;
            }
            catch (Exception e)
            {
                Logger.LogError("Cloning or loading chart XML error.", e);
                MessageBox.Show(e.Message);
                return null;
            }
        }

        /// <summary>
        /// The group title is reset to Timeline on every call and changes to Date Line only when
        /// the first selected segment is a WizDateLine; with no selection it stays Timeline.
        /// </summary>
        public void SetSelectedGanttMenu()
        {
            rpgroupTimeline.Text = Resources.Timeline;
            if (ChartPolicy.SelectedSegments.Count == 0)
                return;
            if (Controller.ChartPolicy.SelectedSegments[0] is WizDateLine)
                rpgroupTimeline.Text = Resources.Date_Line;
        }

        /// <summary>
        /// The selected styles are checked in a fixed order (timeline, milestone, date line), and
        /// the first non-null one picks the dialog; if all are null, nothing opens.
        /// </summary>
        private void pgrTimelinesSegment_ShowCaptionButtonClick(object sender, RibbonPageGroupEventArgs e)
        {
            if (Controller.selectedTimelinesStyle != null)
            {
                mainFormBase.TimelinesSegment();
            }
            else if (Controller.selectedMilestonesStyle != null)
            {
                mainFormBase.MilestonesSegment();
            }
            else if (Controller.selectedDateLineStyle != null)
            {
                mainFormBase.DateLinesSegment();
            }
        }


        private void pgrGanttSegment_ShowCaptionButtonClick(object sender, RibbonPageGroupEventArgs e)
        {
            ShowFormatGanttDlg(Controller.ChartPolicy);
        }

        /// <summary>
        /// Only a boxed true gives Always; null, false or any other object gives Never.
        /// </summary>
        private BarItemVisibility BoolToItemVisibility(object b)
        {
            if (b != null && b.Equals(true))
            {
                return BarItemVisibility.Always;
            }
            else
            {
                return BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// The dimension defaults to X. If the Y axis has series, its dimension is used; otherwise
        /// the Y2 axis is tried. Example: Y has no series and Y2 has series, so Y2's dimension is
        /// used. If the chart has no ILinearY2Axis, axis still holds the Y axis that failed the
        /// check, so X stays.
        /// </summary>
        private void UnsortedAxisItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ChartPolicy is IAverageLines)
            {
                DimensionEnum dimension = DimensionEnum.X;
                LinearAxis axis = null;
                if (ChartPolicy is ILinearYAxis)
                {
                    axis = (ChartPolicy as ILinearYAxis).YAxis;
                }

                if (axis != null && axis.HasSeriesAssigned)
                {
                    dimension = axis.Dimension;
                }
                else
                {
                    if (ChartPolicy is ILinearY2Axis)
                    {
                        axis = (ChartPolicy as ILinearY2Axis).Y2Axis;
                    }
                    if (axis != null && axis.HasSeriesAssigned)
                        dimension = axis.Dimension;
                }

                (ChartPolicy as IAverageLines).InsertAverageLine(dimension);
            }
        }

        /// <summary>
        /// Opens the format chart dialog on the X-axis major gridline tab.
        /// </summary>
        private void barButtonItem10_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainFormBase.ShowFormatChartDlg(FormatChartTabs.MajorGridlineXAxis);
        }

        private void iMajorGridlineY1Axis_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainFormBase.ShowFormatChartDlg(FormatChartTabs.MajorGridlineYAxis);
        }

        /// <summary>
        /// The ribbon is forced to initialize before items are created in its Items collection.
        /// Each skin gets one check item, and all share GroupIndex 999, so checking one unchecks
        /// the rest. The Tag holds the skin name for ItemLookAndFeel_ItemClick1. Only the first
        /// link is added with beginGroup true.
        /// </summary>
        private void InitPaintStyleManu()
        {
            ribbon.ForceInitialize();
            bool beginGroup = true;

            foreach (DevExpress.Skins.SkinContainer cnt in DevExpress.Skins.SkinManager.Default.Skins)
            {
                DevExpress.XtraBars.BarCheckItem item = ribbon.Items.CreateCheckItem(cnt.SkinName, false);
                item.GroupIndex = 999;
                item.Tag = cnt.SkinName;
                item.ItemClick += new ItemClickEventHandler(ItemLookAndFeel_ItemClick1);
                menuPaintStyle.ItemLinks.Add(item, beginGroup);
                beginGroup = false;
            }
        }

        /// <summary>
        /// Expects the item's Tag to be a boxed int holding a LookAndFeelStyle value; skin items
        /// carry string Tags and are wired to ItemLookAndFeel_ItemClick1 instead.
        /// </summary>
        private void ItemLookAndFeel_ItemClick(object sender, ItemClickEventArgs e)
        {
            defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = false;
            defaultLookAndFeel1.LookAndFeel.Style = (LookAndFeelStyle)(int)((BarCheckItem)e.Item).Tag;
        }

        /// <summary>
        /// Style is set to Skin before SkinName, so the named skin takes effect.
        /// </summary>
        private void ItemLookAndFeel_ItemClick1(object sender, ItemClickEventArgs e)
        {
            defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = false;
            defaultLookAndFeel1.LookAndFeel.Style = LookAndFeelStyle.Skin;
            defaultLookAndFeel1.LookAndFeel.SkinName = (e.Item as BarCheckItem).Tag.ToString();
        }

        private void ItemWindowsXPTheme_ItemClick(object sender, ItemClickEventArgs e)
        {
            defaultLookAndFeel1.LookAndFeel.UseDefaultLookAndFeel = false;
            defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
        }

        /// <summary>
        /// A selected legend item brings up the chart page. A segment selection raised by a chart
        /// policy then picks the first visible page among DataSet, Gantt and Segments, which
        /// overrides the chart page. Menu status is refreshed in every case.
        /// </summary>
        private void ControllerSelectedItemChanged(object sender, EventArgs e)
        {
            var legend = Controller.ChartPolicy as ILegend;
            if (legend != null && legend.Legend.LegendItemsSelectedCount > 0)
            {
                ribbon.SelectedPage = rpageChart;
            }
            if (ChartPolicy.SelectedSegments.Count > 0 && sender is IChartPolicy)
            {
                if (rpageDataSet.Visible)
                {
                    ribbon.SelectedPage = rpageDataSet;
                }
                else if (rpageGantt.Visible)
                {
                    ribbon.SelectedPage = rpageGantt;
                }
                else if (rpageSegments.Visible)
                {
                    ribbon.SelectedPage = rpageSegments;
                }
            }
            CP.Controller.ChangeMenuStatus();
        }

        private void RibbonPageGroupShowCaptionButtonClick(object sender, RibbonPageGroupEventArgs e)
        {
            mainFormBase.ShowFormatRibbonPageGroup();
        }

        private void FormatChartRibbonPageGroupShowCaptionButtonClick(object sender, RibbonPageGroupEventArgs e)
        {
            mainFormBase.ShowFormatChartDlg();
        }

        private void FormatRibbonPageShowCaptionButtonClick(object sender, RibbonPageGroupEventArgs e)
        {
            mainFormBase.ShowFormatRibbonLabel();
        }

        /// <summary>
        /// The group is shown only for series charts, and its items are then given the group's
        /// visibility.
        /// </summary>
        public void InitFormatSeriesMenus()
        {
            var chart = Controller.ChartPolicy as ISeriesChart;
            pgroupFormatSeries.Visible = (chart != null);
            SetGroupItemsVisibility(pgroupFormatSeries);
        }

        /// <summary>
        /// Shared by the series menu handlers below; each passes the tab to open.
        /// </summary>
        private void ShowFormatSeries(FormatSeriesTabs tab)
        {
            mainFormBase.ShowFormatSeries(tab);
        }

        private void rgSeriesFormat_ShowCaptionButtonClick(object sender, RibbonPageGroupEventArgs e)
        {
            mainFormBase.ShowFormatSeries(FormatSeriesTabs.GeneralSeries);
        }

        private void XFontSeriesMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFormatSeries(FormatSeriesTabs.XFontSeries);
        }

        /// <summary>
        /// Opens the threshold tab.
        /// </summary>
        private void BestStyleSeriesMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFormatSeries(FormatSeriesTabs.ThresholdSeries);
        }

        private void LineStyleSeriesMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFormatSeries(FormatSeriesTabs.LineStyleSeries);
        }

        private void OutlineColorSeriesMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFormatSeries(FormatSeriesTabs.LineOutlineColorSeries);
        }

        private void ThicknessSeriesMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFormatSeries(FormatSeriesTabs.LineThicknessSeries);
        }

        private void PatternSeriesMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFormatSeries(FormatSeriesTabs.PatternSeries);
        }

        private void ColorPerSerieMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFormatSeries(FormatSeriesTabs.PaintColorPerSerie);
        }

        private void OutlineColorPerSerieMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFormatSeries(FormatSeriesTabs.OutlineColorPerSerie);
        }

        private void ThicknessPerSerieMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFormatSeries(FormatSeriesTabs.OutlineThicknessPerSerie);
        }

        private void YFontSeriesMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFormatSeries(FormatSeriesTabs.YFontSeries);
        }

        private void LineStyleSingleSeriesMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFormatSeries(FormatSeriesTabs.LineStyleSingleSeries);
        }

        private void LineColorSingleSeriesMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFormatSeries(FormatSeriesTabs.LineColorSingleSeries);
        }

        private void LineThicknessSingleSeriesMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFormatSeries(FormatSeriesTabs.LineThicknessSingleSeries);
        }

        /// <summary>
        /// A LineChartPolicy always hides the generic series group, even if it also implements
        /// ICustomSeriesStyle.
        /// </summary>
        private void InitSeriesGroupMenus()
        {
            pgrLineSeries.Visible = Controller.ChartPolicy is ILineChart || Controller.ChartPolicy is ISeriesAsNetLine;
            if (Controller.ChartPolicy is LineChartPolicy)
            {
                pgrSeries.Visible = false;
            }
            else
                pgrSeries.Visible = Controller.ChartPolicy is ICustomSeriesStyle;
            var segStyle = Controller.ChartPolicy as ICustomSegmentStyle;
            pgrSegments.Visible = segStyle != null;
        }

        /// <summary>
        /// Copies the group's visibility to every item link and to the links one level down in each
        /// BarSubItem; deeper nesting is not visited. An exception ends the loop without notice and
        /// leaves the items already processed changed.
        /// </summary>
        private void SetGroupItemsVisibility(RibbonPageGroup group)
        {
            try
            {
                foreach (BarItemLink link in group.ItemLinks)
                {
                    link.Item.Visibility = BoolToItemVisibility(group.Visible);
                    if (link.Item is BarSubItem)
                    {
                        foreach (BarItemLink subLink in (link.Item as BarSubItem).ItemLinks)
                        {
                            subLink.Item.Visibility = BoolToItemVisibility(group.Visible);
                        }
                    }
                }
            }
            catch
            {
            }
        }

    }
}
