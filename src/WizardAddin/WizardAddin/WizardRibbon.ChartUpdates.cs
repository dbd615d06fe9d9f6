/*
 * Runs two batch operations from the ribbon on every slide of the active PowerPoint presentation:
 * refreshing the Excel links of each chart, and re-applying chart formatting, optionally to
 * borders only. Each operation uses frmUpdateExcel first as a modal confirmation dialog, then as a
 * modeless progress window with a Stop button. It gathers the shapes recognized as charts by their
 * tags or their OLE ProgID, converts embedded OLE charts first, and calls chartEditor.UpdateChart
 * on each one. The results are stored as MgChart items and grouped by slide into a failure report,
 * which the same form shows as a final modal dialog from finally. The shared bRunAlready field
 * blocks a second run while one is active. MainAddIn's selectionchanging and slidechanging flags
 * stay true for the whole run and are reset in finally.
 */
namespace WizardAddin
{
    using SYROREL.Utils;
    using Debugging = SYROREL.Utils.Debugging;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.PowerPoint;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Wizard2004;

    public partial class WizardRibbon
    {
        /// <summary>
        /// Refreshes every recognized chart in the active presentation against Excel. It exits
        /// silently if there are no slides or a run is already active. Otherwise it asks for
        /// confirmation and opens an Excel session through MainAddIn. It then updates each chart
        /// slide by slide, moving the view to that slide first, and ends by showing either a
        /// per-slide failure report or the all-successful message. In finally it restores the
        /// original view type and slide, and closes the Excel session using the flag returned when
        /// the session was opened.
        /// </summary>
        public void RefreshExcelLinks()
        {
            // report holds the text for the final dialog. It stays empty unless the report is
            // built after the slide loop or an exception message replaces it.
            string report = string.Empty;
            // updateOK is rewritten for each chart and matters only when it is copied into that
            // chart's MgChart item.
            bool updateOK = false;
            bool anyFailed = false;
            // converted keeps the result of the latest conversion check or attempt for an embedded
            // OLE chart.
            OLEConversionEnum converted = OLEConversionEnum.SUCCESS;
            // chartShapes is refilled for each slide and cleared at the end of that slide's pass.
            ArrayList chartShapes = new ArrayList();
            // A single form instance has three roles in turn: modal confirmation, modeless
            // progress window, and modal result dialog.
            frmUpdateExcel progressForm = new frmUpdateExcel();
            // Both early exits happen before bRunAlready is set and before the try block, so there
            // is nothing to reset and no dialog appears.
            if (this.ppt.ActivePresentation.Slides.Count == 0)
            {
                return;
            }
            // bRunAlready is also checked and set by UpdateAllChartsDo, so either operation blocks
            // the other while it runs.
            if (bRunAlready)
            {
                return;
            }
            progressForm.setLblDiagText("");
            progressForm.lblWait.Visible = true;
            progressForm.btnOK.Visible = true;
            progressForm.lblWait.Text = string.Format(global::Wizard2004.Resources.Refresh_Excel_Links_for_all_ch, Environment.NewLine);
            progressForm.btnOK.Text = global::Wizard2004.Resources.Continue;
            progressForm.btncancel.Visible = true;
            progressForm.btncancel.Text = global::Wizard2004.Resources.Cancel;
            // ShowDialog blocks until the user answers. isCancel is read afterwards to decide
            // whether to continue.
            progressForm.ShowDialog();
            if (progressForm.isCancel)
            {
                return;
            }
            // Set only after the user confirms. From here on every exit, including the returns
            // inside try, passes through finally, which clears it.
            bRunAlready = true;
            // Used by the restore in finally if an exception occurs before the current slide index
            // is read.
            int startSlideIndex = 1;
            // Read before try so that finally can always put the original view type back.
            PpViewType viewType = this.ppt.ActiveWindow.ViewType;
            bool ExcelCreated = false;
            try
            {
                // ExcelCreated is filled by this call and later passed to CloseSessionWithExcel in
                // finally. If this call throws, it stays false.
                Globals.MainAddIn.getExcelPriravioAddIn(true, out ExcelCreated, true);
                // Used only while building the report, to hold the charts of one slide keyed and
                // ordered by MgChart. SortedList.Add throws if a key compares equal to one already
                // in the list.
                SortedList<MgChart, string> slideCharts = new SortedList<MgChart, string>();
                new List<MgChart>();
                Microsoft.Office.Interop.PowerPoint.Presentation presentation = this.ppt.ActivePresentation;
                if (presentation == null)
                {
                    return;
                }
                // These MainAddIn flags stay true while the loop selects slides and are reset in
                // finally.
                this.MainAddIn.selectionchanging = true;
                this.MainAddIn.slidechanging = true;
                progressForm.setLblDiagText("");
                progressForm.lblWait.Visible = true;
                // Switches the form to progress mode: the Continue button is hidden and the cancel
                // button becomes Stop.
                progressForm.btnOK.Visible = false;
                progressForm.btncancel.Text = global::Wizard2004.Resources.Stop;
                // Show, not ShowDialog, keeps the form modeless so the loop keeps running.
                // DoEvents lets the form paint.
                progressForm.Show();
                System.Windows.Forms.Application.DoEvents();
                List<MgChart> chartCollection = new List<MgChart>();
                // Slide view is forced so the active window has a current slide to read here and
                // to compare against in the selection loops below.
                this.ppt.ActiveWindow.ViewType = PpViewType.ppViewSlide;
                startSlideIndex = this.ppt.ActiveWindow.View.Slide.SlideIndex;
                Cursor.Current = Cursors.WaitCursor;
                foreach (Slide slide in presentation.Slides)
                {
                    // maxI numbers the charts within the current slide for the progress text. It
                    // restarts at 0 on each slide.
                    int maxI = 0;
                    // newShape is passed by ref to every UpdateChart call on this slide and is not
                    // reset between charts.
                    Shape newShape = null;
                    // All shapes to process are gathered first, so the second loop works on a
                    // fixed list even if an update changes slide.Shapes. A shape counts as a chart
                    // when its Priravio tag equals PriravioChart, when its PriravioXML1 tag is not
                    // empty, or when it is an embedded OLE object with one of the two ProgIDs.
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in slide.Shapes)
                    {
                        if ((shape.Tags["Priravio"] == "PriravioChart") || (shape.Tags["PriravioXML1"] != ""))
                        {
                            chartShapes.Add(shape);
                        }
                        else if ((shape.Type == Microsoft.Office.Core.MsoShapeType.msoEmbeddedOLEObject) && ((shape.OLEFormat.ProgID == PRIRAVIO_PROG_ID) || (shape.OLEFormat.ProgID == PRIRAVIO_PROG_ID_1)))
                        {
                            chartShapes.Add(shape);
                        }
                    }
                    // The same tests choose the path for each shape: tagged shapes are updated
                    // directly, and OLE-only shapes are converted first. A shape that passes both
                    // tests takes the tagged path.
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in chartShapes)
                    {
                        int slideIndex = slide.SlideIndex;
                        bool updated = false;
                        if ((shape.Tags["Priravio"] == "PriravioChart") || (shape.Tags["PriravioXML1"] != ""))
                        {
                            maxI++;
                            progressForm.lblWait.Text = string.Format(global::Wizard2004.Resources.Updating_chart_0_on_slide_1_Pl, maxI.ToString(), slideIndex.ToString());
                            progressForm.btncancel.Text = global::Wizard2004.Resources.Stop;
                            // Refresh repaints the label right away, because no message loop runs
                            // until the next DoEvents.
                            progressForm.Refresh();
                            int i = 0;
                            // Selects the chart's slide and pumps messages until the active window
                            // shows it, so the update runs with this slide as the current one. It
                            // gives up after 10000 attempts.
                            while ((((Slide)this.ppt.ActiveWindow.View.Slide).SlideIndex != slide.SlideIndex) && (i < 10000))
                            {
                                slide.Select();
                                System.Windows.Forms.Application.DoEvents();
                                i++;
                            }
                            if (i >= 10000)
                            {
                                Debugging.Logger.LogError("Refresh All Excel Links", "Cannot select shape slide parent");
                                // Returns without an exception, so the summary dialog shows
                                // whatever report holds at this point.
                                return;
                            }
                            // The item is created with the original shape and false. Its UpdateOK
                            // is set after the update.
                            MgChart item = new MgChart(slideIndex, shape, false);
                            // The second argument is true here and false in UpdateAllChartsDo. The
                            // other flags are the same in both.
                            updated = this.MainAddIn.chartEditor.UpdateChart(shape, 
                                ref newShape,
                                true,
                                true,
                                false);
                            // anyFailed becomes true after the first failure and never resets. It
                            // alone decides whether the failure report or the all-successful
                            // message is built.
                            if (!updated)
                            {
                                updateOK = false;
                                anyFailed = true;
                            }
                            else
                            {
                                updateOK = true;
                                // Stop can only be noticed between charts, and only after a
                                // successful update; a failed chart moves straight on. The form is
                                // hidden, isCancel is read, and the form is shown again with
                                // DoEvents so a pending Stop click gets processed. Throwing here
                                // leaves through catch, which shows the "Stopped by user" message.
                                progressForm.Hide();
                                if (progressForm.isCancel)
                                {
                                    throw new Exception("Stopped by user");
                                }
                                progressForm.Show();
                                System.Windows.Forms.Application.DoEvents();
                                // The hide, check and show cycle runs twice. A click handled
                                // during the first DoEvents is caught by the second check instead
                                // of waiting for the next chart.
                                progressForm.Hide();
                                if (progressForm.isCancel)
                                {
                                    throw new Exception("Stopped by user");
                                }
                                progressForm.Show();
                                System.Windows.Forms.Application.DoEvents();
                            }
                            item.UpdateOK = updateOK;
                            chartCollection.Add(item);
                        }
                        else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoEmbeddedOLEObject)
                        {
                            if ((shape.OLEFormat.ProgID == PRIRAVIO_PROG_ID) || (shape.OLEFormat.ProgID == PRIRAVIO_PROG_ID_1))
                            {
                                maxI++;
                                // convertedShape is filled only on this path, by TryConvertShape.
                                Shape convertedShape = null;
                                progressForm.lblWait.Text = string.Format(global::Wizard2004.Resources.Updating_chart_0_on_slide_1_Pl, maxI.ToString(), slideIndex.ToString());
                                progressForm.btncancel.Text = global::Wizard2004.Resources.Stop;
                                progressForm.Refresh();
                                int i = 0;
                                while ((((Slide)this.ppt.ActiveWindow.View.Slide).SlideIndex != slide.SlideIndex) && (i < 10000))
                                {
                                    slide.Select();
                                    System.Windows.Forms.Application.DoEvents();
                                    i++;
                                }
                                if (i >= 10000)
                                {
                                    Debugging.Logger.LogError("Refresh All Excel Links", "Cannot select shape slide parent");
                                    // The same give-up exit as on the tagged path. report is still
                                    // empty here because it is built only after all slides are
                                    // done.
                                    return;
                                }
                                MgChart item = new MgChart(slideIndex, shape, false);
                                // Runs a conversion check before the real conversion. Any result
                                // other than SUCCESS is stored on the item so the report can give
                                // a reason. updated stays false, so the chart counts as failed.
                                converted = ChartEditor.OLEDataCanBeConverted(shape);
                                if (converted != OLEConversionEnum.SUCCESS)
                                {
                                    updated = false;
                                    item.ConversionFailed = true;
                                    item.ConvertedFromOLE = converted;
                                }
                                else
                                {
                                    // convertedShape receives the converted shape, and only that shape is
                                    // updated. The original shape is not passed to UpdateChart.
                                    converted = ChartEditor.TryConvertShape(shape, ref convertedShape);
                                    if (converted == OLEConversionEnum.SUCCESS)
                                    {
                                        updated = this.MainAddIn.chartEditor.UpdateChart(convertedShape, ref newShape, 
                                            true, true, false);
                                    }
                                    else
                                    {
                                        // The check passed but the conversion itself failed.
                                        // updated keeps its false value, so the chart counts as
                                        // failed, with the reason stored on the item.
                                        item.ConversionFailed = true;
                                        item.ConvertedFromOLE = converted;
                                    }
                                }
                                if (!updated)
                                {
                                    updateOK = false;
                                    anyFailed = true;
                                }
                                else
                                {
                                    updateOK = true;
                                    progressForm.Hide();
                                    if (progressForm.isCancel)
                                    {
                                        throw new Exception("Stopped by user");
                                    }
                                    progressForm.Show();
                                    System.Windows.Forms.Application.DoEvents();
                                    progressForm.Hide();
                                    if (progressForm.isCancel)
                                    {
                                        throw new Exception("Stopped by user");
                                    }
                                    progressForm.Show();
                                    System.Windows.Forms.Application.DoEvents();
                                }
                                item.UpdateOK = updateOK;
                                chartCollection.Add(item);
                            }
                        }
                    }
                    // Cleared for each slide so the next slide's pass sees only its own shapes.
                    chartShapes.Clear();
                }
                // Report building. chartCollection is in slide order, so charts are grouped by
                // SlideNumber. The group collected in slideCharts is written out when the slide number
                // changes, and the last group is written after the loop.
                if (anyFailed)
                {
                    report = global::Wizard2004.Resources.Charts_on_the_following_slides;
                    // Slide indices start at 1, so groupSlideNumber = 0 makes the first chart start a new
                    // group. The flush at that point sees an empty slideCharts and writes nothing.
                    int groupSlideNumber = 0;
                    // Example: items for slides 2, 2 and 5, where only one chart on slide 2
                    // failed. The first slide-2 chart flushes the empty list and starts group 2,
                    // and the second chart joins it. The slide-5 chart flushes group 2 (Count 2),
                    // which writes one positional line for the failed chart, then starts group 5.
                    // After the loop, group 5 holds one chart with UpdateOK true, so nothing more
                    // is written.
                    foreach (MgChart chart in chartCollection)
                    {
                        if (groupSlideNumber != chart.SlideNumber)
                        {
                            // One chart on a slide uses the text already stored in slideCharts.Values,
                            // which names only the slide. Several charts on a slide use the
                            // positional form, e.g. the second chart on slide 3 is written as
                            // chart 2 on slide 3. Only charts with UpdateOK false are written, so
                            // a slide whose charts all succeeded adds nothing.
                            if (slideCharts.Count == 1)
                            {
                                // A failed chart whose ConvertedFromOLE is SUCCESS gets its stored
                                // text plus a semicolon, with no reason.
                                if (!slideCharts.Keys[0].UpdateOK)
                                {
                                    if (slideCharts.Keys[0].ConvertedFromOLE != OLEConversionEnum.SUCCESS)
                                    {
                                        switch (slideCharts.Keys[0].ConvertedFromOLE)
                                        {
                                            case OLEConversionEnum.NET4_NOT_INSTALLED:
                                                // NET4_NOT_INSTALLED has its own reason text. Every
                                                // other non-SUCCESS value is reported as corrupted
                                                // chart data.
                                                report = report + string.Format(global::Wizard2004.Resources._0_1_2_Reason_NET_4_0_Extended, slideCharts.Values[0], Environment.NewLine, "\t");
                                                break;

                                            default:
                                                report = report + string.Format(global::Wizard2004.Resources._0_1_2_Reason_Corrupted_chart_, slideCharts.Values[0], Environment.NewLine, "\t");
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        report = report + slideCharts.Values[0] + ";";
                                    }
                                }
                            }
                            else if (slideCharts.Count > 1)
                            {
                                // i + 1 is the chart's position in the SortedList key order, which
                                // follows MgChart's comparison rather than the order in which the
                                // charts were updated.
                                for (int i = 0; i < slideCharts.Count; i++)
                                {
                                    if (!slideCharts.Keys[i].UpdateOK)
                                    {
                                        if (slideCharts.Keys[i].ConvertedFromOLE != OLEConversionEnum.SUCCESS)
                                        {
                                            switch (slideCharts.Keys[i].ConvertedFromOLE)
                                            {
                                                case OLEConversionEnum.NET4_NOT_INSTALLED:
                                                    report = report + string.Format(global::Wizard2004.Resources._0_1_Chart_2_on_slide_3_0_1_Re, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber, global::Wizard2004.Resources._NET_4_0_Extended_is_not_insta });
                                                    break;

                                                // These two cases produce the same text as the
                                                // default case.
                                                case OLEConversionEnum.OLE_CHART_DATA:
                                                case OLEConversionEnum.VALID_PRIRAVIO_DATA:
                                                    report = report + string.Format(global::Wizard2004.Resources._0_1_Chart_2_on_slide_3_0_1_Re, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber, global::Wizard2004.Resources.Corrupted_chart_data });
                                                    break;

                                                default:
                                                    report = report + string.Format(global::Wizard2004.Resources._0_1_Chart_2_on_slide_3_0_1_Re, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber, global::Wizard2004.Resources.Corrupted_chart_data });
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            report = report + string.Format(global::Wizard2004.Resources._0_1_Chart_2_on_slide_3, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber });
                                        }
                                    }
                                }
                            }
                            // Starts the next group with the current chart's slide.
                            groupSlideNumber = chart.SlideNumber;
                            slideCharts.Clear();
                        }
                        // Every chart, passed or failed, is added with its single-chart label.
                        // Failed charts are picked out only when the group is written.
                        slideCharts.Add(chart, string.Format(global::Wizard2004.Resources._0_1_Chart_on_slide_2, Environment.NewLine, "\t", chart.SlideNumber));
                    }
                    // The last group is never flushed inside the loop, so the same single-chart
                    // and multi-chart logic is repeated here for it.
                    if (slideCharts.Count == 1)
                    {
                        if (!slideCharts.Keys[0].UpdateOK)
                        {
                            if (slideCharts.Keys[0].ConvertedFromOLE != OLEConversionEnum.SUCCESS)
                            {
                                switch (slideCharts.Keys[0].ConvertedFromOLE)
                                {
                                    case OLEConversionEnum.NET4_NOT_INSTALLED:
                                        report = report + string.Format(global::Wizard2004.Resources._0_1_2_Reason_NET_4_0_Extended, slideCharts.Values[0], Environment.NewLine, "\t");
                                        break;

                                    default:
                                        report = report + string.Format(global::Wizard2004.Resources._0_1_2_Reason_Corrupted_chart_, slideCharts.Values[0], Environment.NewLine, "\t");
                                        break;
                                }
                            }
                            else
                            {
                                report = report + slideCharts.Values[0] + ";";
                            }
                        }
                    }
                    else if (slideCharts.Count > 1)
                    {
                        for (int i = 0; i < slideCharts.Count; i++)
                        {
                            if (!slideCharts.Keys[i].UpdateOK)
                            {
                                if (slideCharts.Keys[i].ConvertedFromOLE != OLEConversionEnum.SUCCESS)
                                {
                                    switch (slideCharts.Keys[i].ConvertedFromOLE)
                                    {
                                        case OLEConversionEnum.NET4_NOT_INSTALLED:
                                            report = report + string.Format(global::Wizard2004.Resources._0_1_Chart_2_on_slide_3_0_1_Re, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber, global::Wizard2004.Resources._NET_4_0_Extended_is_not_insta });
                                            break;

                                        case OLEConversionEnum.OLE_CHART_DATA:
                                        case OLEConversionEnum.VALID_PRIRAVIO_DATA:
                                            report = report + string.Format(global::Wizard2004.Resources._0_1_Chart_2_on_slide_3_0_1_Re, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber, global::Wizard2004.Resources.Corrupted_chart_data });
                                            break;

                                        default:
                                            report = report + string.Format(global::Wizard2004.Resources._0_1_Chart_2_on_slide_3_0_1_Re, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber, global::Wizard2004.Resources.Corrupted_chart_data });
                                            break;
                                    }
                                }
                                else
                                {
                                    report = report + string.Format(global::Wizard2004.Resources._0_1_Chart_2_on_slide_3, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber });
                                }
                            }
                        }
                    }
                    // The closing note is appended once, after all groups.
                    report = report + string.Format(global::Wizard2004.Resources._0_Note_Charts_are_numbered_le, Environment.NewLine);
                }
                else
                {
                    // Also reached when no charts were found at all, because anyFailed then stays
                    // false.
                    report = global::Wizard2004.Resources.All_charts_were_successfully_u;
                }
            }
            catch (Exception exception)
            {
                // The exception message, including "Stopped by user", replaces any partial report.
                // It is shown twice: in this message box and then in the result dialog from
                // finally.
                report = exception.Message;
                MessageBox.Show(exception.Message, global::Wizard2004.Resources.Error);
            }
            finally
            {
                // The dialog is switched to a modal result view that shows report. The rest of the
                // cleanup waits until the user closes it.
                progressForm.Hide();
                progressForm.lblWait.Visible = false;
                progressForm.setLblDiagText(report);
                progressForm.btnOK.Visible = true;
                progressForm.btncancel.Visible = false;
                progressForm.ShowDialog();
                // The cursor is reset only after the user closes the result dialog.
                Cursor.Current = Cursors.Default;
                progressForm.Refresh();
                // Returns to the slide and view type that were active before the run.
                // startSlideIndex is 1 if the run failed before reading it.
                this.ppt.ActiveWindow.View.GotoSlide(startSlideIndex, MsoTriState.msoFalse);
                this.ppt.ActiveWindow.ViewType = viewType;
                this.ppt.Activate();
                // Clearing the flag lets either operation run again.
                bRunAlready = false;
                this.MainAddIn.selectionchanging = false;
                this.MainAddIn.slidechanging = false;
                // Labels the undo entry for this run.
                UndoEntry.SetUndoString(global::Wizard2004.Resources.label_emf_excelRefresh);
                // Closes the Excel session opened at the start, passing back the flag that call
                // returned.
                Globals.MainAddIn.CloseSessionWithExcel(ExcelCreated);
            }
        }

        /// <summary>
        /// Ribbon callback for the borders-only variant. It runs UpdateAllChartsDo through
        /// UndoEntry.ExecuteMethod with true as its only extra parameter.
        /// </summary>
        public void UpdateBordersAllCharts(IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegateParams(this.UpdateAllChartsDo), control, new object[] { true });
        }

        /// <summary>
        /// Same route with false, so every chart gets a full update.
        /// </summary>
        public void UpdateAllCharts(IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegateParams(this.UpdateAllChartsDo), control, new object[] { false });
        }

        /// <summary>
        /// Re-applies formatting to every recognized chart, or only to borders when the first extra
        /// parameter is true. It follows the same flow as RefreshExcelLinks: confirmation,
        /// gathering per slide, OLE conversion, UpdateChart per chart, and a grouped failure
        /// report. It opens no Excel session, does not change the view or select slides, and passes
        /// false as UpdateChart's second argument.
        /// </summary>
        public void UpdateAllChartsDo(IRibbonControl control, params object[] prm)
        {
            bool updateOnlyBorders = false;
            try
            {
                // Anything other than a leading bool true gives false. A null prm throws on
                // prm.Length, and the empty catch leaves the value false.
                updateOnlyBorders = (prm.Length != 0) && ((prm[0] is bool) && ((bool)prm[0]));
            }
            catch { }
            // An open chart editor is saved and closed first. This runs before the slide-count and
            // bRunAlready checks, so it happens even when the method then returns.
            if (this.MainAddIn.chartEditor != null && this.MainAddIn.chartEditor.IsFormOpened())
            {
                this.MainAddIn.chartEditor.SaveAndClose(false, false);
            }
            string report = string.Empty;
            bool updateOK = false;
            bool anyFailed = false;
            OLEConversionEnum converted = OLEConversionEnum.SUCCESS;
            ArrayList chartShapes = new ArrayList();
            frmUpdateExcel progressForm = new frmUpdateExcel();
            progressForm.Text = Wizard2004.Resources.Update_all_charts;
            if (this.ppt.ActivePresentation.Slides.Count == 0)
            {
                return;
            }
            if (bRunAlready)
            {
                return;
            }
            progressForm.setLblDiagText("");
            progressForm.lblWait.Visible = true;
            // The prompt text depends on the mode chosen by prm.
            progressForm.lblWait.Text = string.Format(updateOnlyBorders ? Wizard2004.Resources.Update_all_charts_borders : Wizard2004.Resources.Update_all_charts_to_the_color, Environment.NewLine);
            progressForm.btnOK.Visible = true;
            progressForm.btnOK.Text = Wizard2004.Resources.Continue;
            progressForm.btncancel.Visible = true;
            progressForm.btncancel.Text = Wizard2004.Resources.Cancel;
            progressForm.ShowDialog();
            if (progressForm.isCancel)
            {
                return;
            }
            // Set only after confirmation. From here every exit passes through finally, which
            // clears it.
            bRunAlready = true;
            try
            {
                SortedList<MgChart, string> slideCharts = new SortedList<MgChart, string>();
                new List<MgChart>();
                Microsoft.Office.Interop.PowerPoint.Presentation presentation = this.ppt.ActivePresentation;
                if (presentation == null)
                {
                    return;
                }
                this.MainAddIn.selectionchanging = true;
                this.MainAddIn.slidechanging = true;
                progressForm.setLblDiagText("");
                progressForm.lblWait.Visible = true;
                progressForm.btnOK.Visible = false;
                progressForm.btncancel.Text = Wizard2004.Resources.Stop;
                progressForm.Show();
                List<MgChart> chartCollection = new List<MgChart>();
                Cursor.Current = Cursors.WaitCursor;
                foreach (Slide slide in presentation.Slides)
                {
                    int maxI = 0;
                    Shape newShape = null;
                    foreach (Shape shape in slide.Shapes)
                    {
                        if ((shape.Tags["Priravio"] == "PriravioChart") || (shape.Tags["PriravioXML1"] != ""))
                        {
                            chartShapes.Add(shape);
                        }
                        else if ((shape.Type == MsoShapeType.msoEmbeddedOLEObject) && ((shape.OLEFormat.ProgID == PRIRAVIO_PROG_ID) ||
                                                                                       (shape.OLEFormat.ProgID == PRIRAVIO_PROG_ID_1)))
                        {
                            chartShapes.Add(shape);
                        }
                    }
                    // There is no slide selection loop here; charts are updated without moving the
                    // view.
                    foreach (Shape shape in chartShapes)
                    {
                        int slideIndex = slide.SlideIndex;
                        bool updated = false;
                        if ((shape.Tags["Priravio"] == "PriravioChart") || (shape.Tags["PriravioXML1"] != ""))
                        {
                            maxI++;
                            progressForm.lblWait.Text = string.Format(Wizard2004.Resources.Updating_chart_0_on_slide_1_Pl, maxI.ToString(), slideIndex.ToString());
                            progressForm.Refresh();
                            // The session flag is set only around each UpdateChart call. It is cleared right
                            // after, and again in finally in case UpdateChart throws, so a later
                            // update cannot inherit borders-only mode.
                            Wizard2004.Session.UpdateOnlyBorders = updateOnlyBorders;
                            updated = this.MainAddIn.chartEditor.UpdateChart(shape, 
                                        ref newShape, false, true, false);
                            Wizard2004.Session.UpdateOnlyBorders = false;
                            if (!updated)
                            {
                                updateOK = false;
                                anyFailed = true;
                            }
                            else
                            {
                                updateOK = true;
                                progressForm.Hide();
                                if (progressForm.isCancel)
                                {
                                    throw new Exception("Stopped by user");
                                }
                                progressForm.Show();
                                System.Windows.Forms.Application.DoEvents();
                                progressForm.Hide();
                                if (progressForm.isCancel)
                                {
                                    throw new Exception("Stopped by user");
                                }
                                progressForm.Show();
                                System.Windows.Forms.Application.DoEvents();
                            }
                            // After a success the item records newShape, the shape UpdateChart
                            // handed back through ref. After a failure it records the original
                            // shape.
                            MgChart item;
                            if (updateOK)
                            {
                                item = new MgChart(slideIndex, newShape, updateOK);
                                chartCollection.Add(item);
                            }
                            else
                            {
                                // The tagged path never sets ConvertedFromOLE, so a failed tagged
                                // chart is reported using the value the MgChart constructor gives
                                // it.
                                item = new MgChart(slideIndex, shape, updateOK);
                                chartCollection.Add(item);
                            }
                        }
                        else if (shape.Type == MsoShapeType.msoEmbeddedOLEObject)
                        {
                            if ((shape.OLEFormat.ProgID == PRIRAVIO_PROG_ID) || (shape.OLEFormat.ProgID == PRIRAVIO_PROG_ID_1))
                            {
                                maxI++;
                                Shape convertedShape = null;
                                progressForm.lblWait.Text = string.Format(Wizard2004.Resources.Updating_chart_0_on_slide_1_Pl, maxI.ToString(), slideIndex.ToString());
                                progressForm.Refresh();
                                // Unlike RefreshExcelLinks, this path never sets ConversionFailed.
                                // Only ConvertedFromOLE is stored, and only for failed charts.
                                converted = ChartEditor.OLEDataCanBeConverted(shape);
                                if (converted != OLEConversionEnum.SUCCESS)
                                {
                                    updated = false;
                                }
                                else
                                {
                                    converted = ChartEditor.TryConvertShape(shape, ref convertedShape);
                                    if (converted == OLEConversionEnum.SUCCESS)
                                    {
                                        Wizard2004.Session.UpdateOnlyBorders = updateOnlyBorders;
                                        updated = this.MainAddIn.chartEditor.UpdateChart(convertedShape, 
                                                    ref newShape, false, true, false);
                                        Wizard2004.Session.UpdateOnlyBorders = false;
                                    }
                                    else
                                    {
                                        updated = false;
                                    }
                                }
                                if (!updated)
                                {
                                    updateOK = false;
                                    anyFailed = true;
                                }
                                else
                                {
                                    updateOK = true;
                                    progressForm.Hide();
                                    if (progressForm.isCancel)
                                    {
                                        throw new Exception("Stopped by user");
                                    }
                                    progressForm.Show();
                                    System.Windows.Forms.Application.DoEvents();
                                    progressForm.Hide();
                                    if (progressForm.isCancel)
                                    {
                                        throw new Exception("Stopped by user");
                                    }
                                    progressForm.Show();
                                    System.Windows.Forms.Application.DoEvents();
                                }
                                MgChart item;
                                if (updateOK)
                                {
                                    item = new MgChart(slideIndex, newShape, updateOK);
                                    chartCollection.Add(item);
                                }
                                else
                                {
                                    // A failed item records the converted shape if conversion
                                    // produced one, otherwise the original, together with the
                                    // latest conversion result. If conversion succeeded but
                                    // UpdateChart failed, converted is SUCCESS, so the report
                                    // lists the chart without a reason.
                                    item = new MgChart(slideIndex, convertedShape != null ? convertedShape : shape, updateOK);
                                    item.ConvertedFromOLE = converted;
                                    chartCollection.Add(item);
                                }
                            }
                        }
                    }
                    chartShapes.Clear();
                }
                if (anyFailed)
                {
                    // The heading uses a different resource from RefreshExcelLinks. The grouping
                    // below works the same way, including the empty first flush.
                    report = Wizard2004.Resources.Charts_on_the_following_slides0;
                    int groupSlideNumber = 0;
                    foreach (MgChart chart in chartCollection)
                    {
                        if (groupSlideNumber != chart.SlideNumber)
                        {
                            if (slideCharts.Count == 1)
                            {
                                if (!slideCharts.Keys[0].UpdateOK)
                                {
                                    if (slideCharts.Keys[0].ConvertedFromOLE != OLEConversionEnum.SUCCESS)
                                    {
                                        switch (slideCharts.Keys[0].ConvertedFromOLE)
                                        {
                                            case OLEConversionEnum.NET4_NOT_INSTALLED:
                                                report = report + string.Format(Wizard2004.Resources._0_1_2_Reason_NET_4_0_Extended, slideCharts.Values[0], Environment.NewLine, "\t");
                                                break;

                                            default:
                                                report = report + string.Format(Wizard2004.Resources._0_1_2_Reason_Corrupted_chart_, slideCharts.Values[0], Environment.NewLine, "\t");
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        report = report + slideCharts.Values[0] + ";";
                                    }
                                }
                            }
                            else if (slideCharts.Count > 1)
                            {
                                for (int i = 0; i < slideCharts.Count; i++)
                                {
                                    if (!slideCharts.Keys[i].UpdateOK)
                                    {
                                        if (slideCharts.Keys[i].ConvertedFromOLE != OLEConversionEnum.SUCCESS)
                                        {
                                            switch (slideCharts.Keys[i].ConvertedFromOLE)
                                            {
                                                case OLEConversionEnum.NET4_NOT_INSTALLED:
                                                    report = report + string.Format(Wizard2004.Resources._0_1_Chart_2_on_slide_3_0_1_Re, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber, Wizard2004.Resources._NET_4_0_Extended_is_not_insta });
                                                    break;

                                                case OLEConversionEnum.OLE_CHART_DATA:
                                                case OLEConversionEnum.VALID_PRIRAVIO_DATA:
                                                    report = report + string.Format(Wizard2004.Resources._0_1_Chart_2_on_slide_3_0_1_Re, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber, Wizard2004.Resources.Corrupted_chart_data });
                                                    break;

                                                default:
                                                    report = report + string.Format(Wizard2004.Resources._0_1_Chart_2_on_slide_3_0_1_Re, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber, Wizard2004.Resources.Corrupted_chart_data });
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            report = report + string.Format(Wizard2004.Resources._0_1_Chart_2_on_slide_3, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber });
                                        }
                                    }
                                }
                            }
                            groupSlideNumber = chart.SlideNumber;
                            slideCharts.Clear();
                        }
                        slideCharts.Add(chart, string.Format(Wizard2004.Resources._0_1_Chart_on_slide_2, Environment.NewLine, "\t", chart.SlideNumber));
                    }
                    // Flushes the last group, which the loop above never writes.
                    if (slideCharts.Count == 1)
                    {
                        if (!slideCharts.Keys[0].UpdateOK)
                        {
                            if (slideCharts.Keys[0].ConvertedFromOLE != OLEConversionEnum.SUCCESS)
                            {
                                switch (slideCharts.Keys[0].ConvertedFromOLE)
                                {
                                    case OLEConversionEnum.NET4_NOT_INSTALLED:
                                        report = report + string.Format(Wizard2004.Resources._0_1_2_Reason_NET_4_0_Extended, slideCharts.Values[0], Environment.NewLine, "\t");
                                        break;

                                    default:
                                        report = report + string.Format(Wizard2004.Resources._0_1_2_Reason_Corrupted_chart_, slideCharts.Values[0], Environment.NewLine, "\t");
                                        break;
                                }
                            }
                            else
                            {
                                report = report + slideCharts.Values[0] + ";";
                            }
                        }
                    }
                    else if (slideCharts.Count > 1)
                    {
                        for (int i = 0; i < slideCharts.Count; i++)
                        {
                            if (!slideCharts.Keys[i].UpdateOK)
                            {
                                if (slideCharts.Keys[i].ConvertedFromOLE != OLEConversionEnum.SUCCESS)
                                {
                                    switch (slideCharts.Keys[i].ConvertedFromOLE)
                                    {
                                        case OLEConversionEnum.NET4_NOT_INSTALLED:
                                            report = report + string.Format(Wizard2004.Resources._0_1_Chart_2_on_slide_3_0_1_Re, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber, Wizard2004.Resources._NET_4_0_Extended_is_not_insta });
                                            break;

                                        case OLEConversionEnum.OLE_CHART_DATA:
                                        case OLEConversionEnum.VALID_PRIRAVIO_DATA:
                                            report = report + string.Format(Wizard2004.Resources._0_1_Chart_2_on_slide_3_0_1_Re, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber, Wizard2004.Resources.Corrupted_chart_data });
                                            break;

                                        default:
                                            report = report + string.Format(Wizard2004.Resources._0_1_Chart_2_on_slide_3_0_1_Re, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber, Wizard2004.Resources.Corrupted_chart_data });
                                            break;
                                    }
                                }
                                else
                                {
                                    report = report + string.Format(Wizard2004.Resources._0_1_Chart_2_on_slide_3, new object[] { Environment.NewLine, "\t", (i + 1), slideCharts.Keys[i].SlideNumber });
                                }
                            }
                        }
                    }
                    report = report + string.Format(Wizard2004.Resources._0_Note_Charts_are_numbered_le, Environment.NewLine);
                }
                else
                {
                    // Also reached when the presentation has slides but no recognized charts.
                    report = Wizard2004.Resources.All_charts_were_successfully_u;
                }
            }
            catch (Exception exception)
            {
                report = exception.Message;
                MessageBox.Show(exception.Message, Wizard2004.Resources.Error);
            }
            finally
            {
                Wizard2004.Session.UpdateOnlyBorders = false;
                progressForm.Hide();
                progressForm.lblWait.Visible = false;
                progressForm.setLblDiagText(report);
                progressForm.btnOK.Visible = true;
                // Because the cancel button is hidden, the OK button takes its position and
                // becomes the only button in the result dialog.
                progressForm.btnOK.Text = Wizard2004.Resources.OK;
                progressForm.btnOK.Left = progressForm.btncancel.Left;
                progressForm.btncancel.Visible = false;
                progressForm.ShowDialog();
                Cursor.Current = Cursors.Default;
                progressForm.Refresh();
                // No view or slide restore is needed because this method never changes them.
                this.ppt.Activate();
                bRunAlready = false;
                this.MainAddIn.selectionchanging = false;
                this.MainAddIn.slidechanging = false;
                // Labels the undo entry created through UndoEntry.ExecuteMethod.
                UndoEntry.SetUndoString(global::Wizard2004.Resources.Refresh_Charts);
            }
        }
    }
}
