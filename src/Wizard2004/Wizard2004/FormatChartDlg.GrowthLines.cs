/*
 * Drives the growth-lines tab of the chart formatting dialog and sets up the preview thumbnails
 * for it and for the bar-comparison tab. Each button handler that changes lines edits the chart
 * policy through its IGrowthLines interface. It then recalculates the preview chart, invalidates
 * the thumbnail and calls OnCheckAvailability, which rebuilds lstGrowthLines from the policy and
 * resets the buttons. List rows keep their line object in Tag, and the delete, modify and reset
 * handlers read it back from the first selected row. The page initializers remove their tab when
 * the policy lacks the matching interface; otherwise they bind a thumbnail chart to the same
 * policy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard2004
{
	public partial class FormatChartDlg : System.Windows.Forms.Form
	{
		#region Methods
        /// <summary>
        /// Fills lstAverageLines with one row per AverageLine, in list order, appending to any rows
        /// already present. The columns are value, label text, dash style, color name, Y axis
        /// description and width.
        /// </summary>
        private void ListComparisonLines(ArrayList lines)
        {
            ListViewItem item = null;

            // Now load columns
            foreach (AverageLine averageLine in lines)
            {
                item = lstAverageLines.Items.Add(averageLine.Value.ToString());
                // Keeping the line object in Tag lets later code reach the line behind a row
                // without searching.
                item.Tag = averageLine;
                item.SubItems.Add(averageLine.Label.Text.ToString());
                item.SubItems.Add(averageLine.LineDashStyle.ToString());
                item.SubItems.Add(averageLine.Color.Name.ToString());
                item.SubItems.Add(EnumHelper.GetDescriptionString(averageLine.YAxis));
                // The width is stored in himetric units and shown in points by dividing by
                // HimetricsPerPoint; a width equal to twice that constant shows as 2.
                decimal sngPoints = Convert.ToDecimal(averageLine.LineWidth / WizDrawingUtilities.HimetricsPerPoint);
                item.SubItems.Add(sngPoints.ToString());                          // Display in point size
            }
        }

		/// <summary>
		/// Opens an empty GrowthLineDlg and, on OK, inserts the chosen line into the policy. Any
		/// exception is caught and shown as a warning over the main window instead of escaping the
		/// click handler.
		/// </summary>
		private void cmdNew_Click(object sender, EventArgs e)
		{
			try
			{
				// Only for line charts
				if( this.m_chartPolicy is IGrowthLines )
				{
					GrowthLineDlg dlg = new GrowthLineDlg(this.m_chartPolicy);
					dlg.Colors = WizColor.WizardColors;									

					// Cancel leaves the policy, preview and list untouched.
					if( DialogResult.OK == dlg.ShowDialog(this) )
					{
						// Add growth line
                        (this.m_chartPolicy as IGrowthLines).InsertGrowthLine(dlg.GetSelectedLine(), true);
						this.m_chartPolicy.RecalculatePreviewChart();

						// Redisplay
                        this.chartGrowthLines.InvalidateChart();
						// Rebuilding the list here makes the new line appear as a numbered row and
						// enables the buttons that need at least one row.
						OnCheckAvailability();                                                
					}
				}
			}
			catch(Exception ex)
			{
                RuntimeUserMessage.DisplayWarningMessage(SessionUI.MainWindow, ex.Message);
			}
		}

        /// <summary>
        /// Deletes the line behind the first selected row after a Yes/No confirmation; with nothing
        /// selected it only shows a prompt.
        /// </summary>
        private void cmdDelete_Click(object sender, System.EventArgs e)
        {
            ListViewItem item = null;
            if (lstGrowthLines.SelectedItems.Count > 0)
            {
                item = lstGrowthLines.SelectedItems[0];
            }

            if (item == null)
            {
                RuntimeUserMessage.DisplayInformationMessage(this, Resources.Please_select_an_item);
                return;
            }
            else
            {
                string sMessage1 = Resources.Are_you_sure_you_wish_to_delet;
                DialogResult Response;
                Response = RuntimeUserMessage.DisplayUserMessage(this, sMessage1, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                if (DialogResult.Yes == Response)
                {
                    // ArrayList.Remove drops the first element equal to this object and does
                    // nothing if it is not in the list.
                    WizardGrowthLine gLine = (WizardGrowthLine)item.Tag;
                    (this.m_chartPolicy as IGrowthLines).GrowthLines.Remove(gLine);
                    this.m_chartPolicy.RecalculatePreviewChart();

                    //Redisplay
                    this.chartGrowthLines.InvalidateChart();
                    OnCheckAvailability();
                }
            }

        }



        /// <summary>
        /// Edits the line behind the first selected row in GrowthLineDlg and writes the result back
        /// into the policy's list, then recalculates both the full chart and the preview.
        /// </summary>
        private void cmdModify_Click(object sender, System.EventArgs e)
        {
            ListViewItem item = null;
            // initialize
            if (lstGrowthLines.SelectedItems.Count > 0)
            {
                item = lstGrowthLines.SelectedItems[0];
            }

            if (item == null)
            {	// Warn user
                RuntimeUserMessage.DisplayInformationMessage(this, Resources.Please_select_an_item);
                return;
            }

            IGrowthLines growthLines = this.m_chartPolicy as IGrowthLines;
            // The selected line is stored on the policy before the dialog opens, because the
            // dialog is built from growthLines.SelectedGrowthLine.
            growthLines.SelectedGrowthLine = (WizardGrowthLine)item.Tag;

            if (growthLines == null || growthLines.SelectedGrowthLine == null)
                return;

            // Edit parameters for this growth line
            GrowthLineDlg dlg = new GrowthLineDlg(this.m_chartPolicy, growthLines.SelectedGrowthLine);
            dlg.Colors = WizColor.WizardColors;
            // The edit dialog is owned by the main window, unlike the new-line dialog, which is
            // owned by this form.
            DialogResult res = dlg.ShowDialog(SessionUI.MainWindow);
            if (DialogResult.OK != res)
                return;

            WizardGrowthLine growthLine = dlg.GetSelectedLine();

            // When the boundaries change, the list is rearranged around the old line and the
            // edited line is inserted again with its moved midpoint cleared. Otherwise the edited
            // line simply takes the old line's slot, so its row number stays the same.
            if (dlg.BoundariesChanged == true)
            {
                GrowthLinesController.ArrangeGrowthLines(growthLines.GrowthLines, growthLines.SelectedGrowthLine);
                growthLine.MovedMidPoint = PointF.Empty;
                growthLines.InsertGrowthLine(growthLine, true);
            }
            else
            {
                growthLines.GrowthLines[growthLines.GrowthLines.IndexOf(growthLines.SelectedGrowthLine)] = growthLine;
            }

            // Unlike the other handlers, this one recalculates the full chart as well as the
            // preview.
            this.m_chartPolicy.RecalculateChart();

            this.m_chartPolicy.RecalculatePreviewChart();
            this.chartGrowthLines.InvalidateChart();

            OnCheckAvailability();

        }

        /// <summary>
        /// After confirmation, calls RemoveGrowthLines(true, false) on the policy and refreshes the
        /// preview and the list.
        /// </summary>
        private void cmdClear_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == RuntimeUserMessage.DisplayUserMessage(this, Resources.Are_you_sure_you_wish_to_delet0, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
            {
                (this.m_chartPolicy as IGrowthLines).RemoveGrowthLines(true, false);
                this.m_chartPolicy.RecalculatePreviewChart();

                //Redisplay
                this.chartGrowthLines.InvalidateChart();
                OnCheckAvailability();
            }
        }

        /// <summary>
        /// Resets the line behind the first selected row after confirmation.
        /// </summary>
        private void cmdReset_Click(object sender, EventArgs e)
        {
            ListViewItem item = null;
            if (lstGrowthLines.SelectedItems.Count > 0)
            {
                item = lstGrowthLines.SelectedItems[0];
            }
            if (item == null)
            {
                RuntimeUserMessage.DisplayInformationMessage(this, Resources.Please_select_an_item);
                return;
            }

            if (DialogResult.Yes == RuntimeUserMessage.DisplayUserMessage(this, Resources.Are_you_sure_you_wish_to_resto, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
            {
                (this.m_chartPolicy as IGrowthLines).SelectedGrowthLine = (WizardGrowthLine)item.Tag;
                (this.m_chartPolicy as IGrowthLines).RestoreGrowthLines(false);
                (this.m_chartPolicy as IGrowthLines).SelectedGrowthLine = null;                
                // SelectedGrowthLine is set only for the RestoreGrowthLines(false) call and set
                // back to null before the refresh.
                this.m_chartPolicy.RecalculatePreviewChart();
                this.chartGrowthLines.InvalidateChart();
                OnCheckAvailability();
            }
        }

        /// <summary>
        /// After its own confirmation message, calls RestoreGrowthLines(true) without setting a
        /// selected line, then refreshes like the other handlers.
        /// </summary>
        private void cmdClearBeta_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == RuntimeUserMessage.DisplayUserMessage(this, Resources.Are_you_sure_you_wish_to_resto0, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
            {
                (this.m_chartPolicy as IGrowthLines).RestoreGrowthLines(true);
                this.m_chartPolicy.RecalculatePreviewChart();
                this.chartGrowthLines.InvalidateChart();
                OnCheckAvailability();
            }
        }

        /// <summary>
        /// Runs the tab setup: a policy without IGrowthLines loses the tab entirely, so no later
        /// handler on this page meets a null cast there.
        /// </summary>
        private void InitializeGrowthLinesPage()
        {
            IGrowthLines growthLines = m_chartPolicy as IGrowthLines;
            if (growthLines == null)
            {
                tcMain.TabPages.Remove(growthLinesTab);
                return;
            }

            // Warning messages are silenced while the thumbnail is built, and the previous setting
            // is put back rather than forced to false.
            bool fOldSetting = RuntimeUserMessage.WarningSilentMode;
            RuntimeUserMessage.WarningSilentMode = true;
            AddCorrelationCalibrationThumbnail(pnlGrowthLinesPreview, chartGrowthLines, grpGrowthLinesPreview);
            RuntimeUserMessage.WarningSilentMode = fOldSetting;

            // Edit and restore start disabled until OnCheckAvailability finds rows to enable them.
            btnRestoreGrowthLine.Enabled = false;
            btnEditGrowthLine.Enabled = false;
        }

        /// <summary>
        /// Rebuilds lstGrowthLines from the policy's current list and enables the buttons from the
        /// row count. Clearing first means any earlier selection is lost after every change.
        /// </summary>
        private void OnCheckAvailability()
        {
            lstGrowthLines.Items.Clear();

            if (m_chartPolicy is IGrowthLines)
            {
                ListGrowthLines((m_chartPolicy as IGrowthLines).GrowthLines);
            }

            btnEditGrowthLine.Enabled = lstGrowthLines.Items.Count > 0;
            btnRestoreGrowthLine.Enabled = lstGrowthLines.Items.Count > 0;
            btnRestoreAllGrowthLines.Enabled = lstGrowthLines.Items.Count > 0;
            btnDeleteGrowthLine.Enabled = lstGrowthLines.Items.Count > 0;
            btnDeleteAllGrowthLines.Enabled = lstGrowthLines.Items.Count > 0;

            bool bDisabledLineAvailable = false;
            foreach (WizardGrowthLine gLine in ((IGrowthLines)m_chartPolicy).GrowthLines)
            {
                // A line counts as restorable when either the line itself or its label is not in
                // Normal status. The Reset All button (btnRestoreAllGrowthLines) is enabled only if at least one
                // such line exists.
                if (gLine.LineStatus != AdornmentLineStatus.Normal || gLine.Label.Status != LabelStatusEnum.Normal)
                {
                    bDisabledLineAvailable = true;
                    break;
                }
            }
            // This overrides the plain count-based enabling of btnRestoreAllGrowthLines a few lines above. It
            // must stay after the loop so the stricter rule wins.
            btnRestoreAllGrowthLines.Enabled = lstGrowthLines.Items.Count > 0 && bDisabledLineAvailable;
        }

        /// <summary>
        /// Adds one row per growth line, numbered from 1 in list order, so three lines give rows 1,
        /// 2 and 3.
        /// </summary>
        private void ListGrowthLines(ArrayList lines)
        {
            ListViewItem item = null;
            int index = 1;

            // For the four stacked bar subtypes, the start and end columns combine the bar name
            // and series name of the start and end segments. All other types show StartBar and
            // EndBar directly.
            if (m_chartPolicy.ChartType == ChartSubTypeEnum.StackedBar
                || m_chartPolicy.ChartType == ChartSubTypeEnum.Stacked100Bar
                || m_chartPolicy.ChartType == ChartSubTypeEnum.HorizontalStackedBar
                || m_chartPolicy.ChartType == ChartSubTypeEnum.HorizontalStacked100Bar)
            {
                foreach (WizardGrowthLine growthLine in lines)
                {
                    item = lstGrowthLines.Items.Add((index++).ToString());
                    item.Tag = growthLine;
                    item.SubItems.Add(string.Concat(((Segment)growthLine.StartSegment).Bar.Name, "", ((Segment)growthLine.StartSegment).Series.Name));
                    item.SubItems.Add(string.Concat(((Segment)growthLine.EndSegment).Bar.Name, "", ((Segment)growthLine.EndSegment).Series.Name));
                    item.SubItems.Add(growthLine.Label.Text);
                }
            }
            else
            {
                foreach (WizardGrowthLine growthLine in lines)
                {
                    item = lstGrowthLines.Items.Add((index++).ToString());
                    item.Tag = growthLine;
                    item.SubItems.Add(growthLine.StartBar.ToString());
                    item.SubItems.Add(growthLine.EndBar.ToString());
                    item.SubItems.Add(growthLine.Label.Text);
                }
            }
        }

        /// <summary>
        /// Mouse handler that forwards to cmdModify_Click, so it opens the edit dialog for the
        /// currently selected growth-line row.
        /// </summary>
        private void MoveComparisonLine(object sender, MouseEventArgs e)
        {
            cmdModify_Click(sender, e);
        }

        /// <summary>
        /// Sizes the preview panel inside the group box with a 10-pixel margin on each side and the
        /// chart's aspect ratio, centers it, and binds the thumbnail chart to this dialog's policy.
        /// </summary>
        private void AddCorrelationCalibrationThumbnail(System.Windows.Forms.Panel pnlParent, ChartControl chart, System.Windows.Forms.GroupBox gParent)
        {
            int margin, w;
            margin = 10;

            gParent.FlatStyle = FlatStyle.System;
            // For a 300 by 200 group box the available area is 280 by 180. If CalculateChartSize
            // returns 280 by 160, the panel is placed at Top 20 and Left 10.
            w = gParent.Width - 2 * margin;

            int h = gParent.Height - 2 * margin;

            pnlParent.Size = Presentation.CalculateChartSize(new Size(w, h), Chart.AspectRatio);

            // Move it
            pnlParent.Top = (gParent.Height - pnlParent.Height) / 2;
            pnlParent.Left = (gParent.Width - pnlParent.Width) / 2;

            // Move chart to fill 
            chart.Dock = DockStyle.Fill;

            chart.Chart = this.m_chartPolicy;
            chart.BackColor = Session.Presentation.WizardBackgroundColor.Color;

            chart.Thumbnail = true;
            // The policy is put into preview mode before the first preview recalculation, so the
            // thumbnail draws from preview data.
            this.m_chartPolicy.InPreview = true;

            // Initialize to recalculate
            this.m_chartPolicy.RecalculatePreviewChart();
            chart.Invalidate();
        }

        /// <summary>
        /// Does the same setup as the growth-lines page for the bar-comparison tab, removing the
        /// tab when the policy lacks IBarComparisonLines.
        /// </summary>
        private void InitializeBarComparisonPage()
        {
            IBarComparisonLines iBarComparisonLines = m_chartPolicy as IBarComparisonLines;
            if (iBarComparisonLines == null)
            {
                tcMain.TabPages.Remove(barComparisonTab);
                return;
            }

            bool fOldSetting = RuntimeUserMessage.WarningSilentMode;
            RuntimeUserMessage.WarningSilentMode = true;
            AddCorrelationCalibrationThumbnail(pnlComparisonLinesPreview, chartComparisonLines, grpComparisonLinesPreview);
            RuntimeUserMessage.WarningSilentMode = fOldSetting;

            btnRestoreComparisonLine.Enabled = false;
            btnEditComparisonLine.Enabled = false;
        }
        #endregion
    }
}
