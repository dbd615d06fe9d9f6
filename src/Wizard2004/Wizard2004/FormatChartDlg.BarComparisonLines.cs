/*
 * Shows and edits the comparison lines, chart style and pie start angle of the chart policy held
 * in m_chartPolicy, and adjusts the Gantt tabs. Each handler changes the policy first, then calls
 * RecalculatePreviewChart, repaints the preview chart and calls UpdateComparisonControls, which
 * rebuilds the list and button states from the policy. Each list row keeps its BarComparisonLine
 * in Tag. The edit, delete and restore handlers read it from the first selected row and set it as
 * the policy's SelectedBarComparisonLine before calling into the policy.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Wizard2004
{
	/// <summary>
	/// Summary description for FormatChartDlg.
	/// </summary>
	public partial class FormatChartDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds the list from the policy's lines and enables the row buttons only when there is
		/// at least one row.
		/// </summary>
		private void UpdateComparisonControls()
		{
			lstComparisonLines.Items.Clear();

			if (m_chartPolicy is IBarComparisonLines)
			{
				FillLinesList(((IBarComparisonLines)m_chartPolicy).BarComparisonLines);
			}

			btnEditComparisonLine.Enabled = lstComparisonLines.Items.Count > 0;
			btnRestoreComparisonLine.Enabled = lstComparisonLines.Items.Count > 0;
			btnRestoreAllComparisonLines.Enabled = lstComparisonLines.Items.Count > 0;
			btnDeleteComparisonLine.Enabled = lstComparisonLines.Items.Count > 0;
			btnDeleteAllComparisonLines.Enabled = lstComparisonLines.Items.Count > 0;

			bool isRestorable = false;

			// Restore-all is enabled only if some line no longer has both an automatic line status
			// and an automatic label status. The loop stops at the first such line.
			foreach (WizardAdornmentLine line in ((IBarComparisonLines)m_chartPolicy).BarComparisonLines)
			{
				if (line.LineStatus != AdornmentLineStatus.Automatic || line.Label.Status != LabelStatusEnum.lsAutomatic)
				{
					isRestorable = true;
					break;
				}
			}

			// This overrides the earlier setting of the restore-all button, which looked only at
			// the row count.
			btnRestoreAllComparisonLines.Enabled = lstComparisonLines.Items.Count > 0 && isRestorable;
		}

		/// <summary>
		/// Numbers the rows from 1. Columns are number, start, end and label, and Tag keeps the
		/// line so later handlers can find it.
		/// </summary>
		private void FillLinesList(ArrayList lines)
		{
			ListViewItem item = null;

			int i = 1;

			// For bar, Marimekko, line and curve charts, each end is shown as "bar name - series
			// name" from its segment. Other chart types show the StartBar and EndBar text and the
			// label's Text.
			if (((IFitTestParameters)m_chartPolicy).ChartType == ChartSubTypeEnum.csBarChart ||
				((IFitTestParameters)m_chartPolicy).ChartType == ChartSubTypeEnum.csMarimekkoChart ||
				((IFitTestParameters)m_chartPolicy).ChartType == ChartSubTypeEnum.csLineChart ||
				((IFitTestParameters)m_chartPolicy).ChartType == ChartSubTypeEnum.csCurveChart)
			{
				foreach (BarComparisonLine line in lines)
				{
					item = lstComparisonLines.Items.Add((i++).ToString());
					item.Tag = line;
					item.SubItems.Add(((Segment)((WizardAdornmentLine)line).StartSegment).Bar.Name + " - " + ((Segment)((WizardAdornmentLine)line).StartSegment).Series.Name);
					item.SubItems.Add(((Segment)((WizardAdornmentLine)line).EndSegment).Bar.Name + " - " + ((Segment)((WizardAdornmentLine)line).EndSegment).Series.Name);
					item.SubItems.Add(((WizardAdornmentLine)line).Label.ToString());
				}
			}
			else
			{
				foreach (BarComparisonLine line in lines)
				{
					item = lstComparisonLines.Items.Add((i++).ToString());

					item.Tag = line;
					item.SubItems.Add(((WizardAdornmentLine)line).StartBar.ToString());
					item.SubItems.Add(((WizardAdornmentLine)line).EndBar.ToString());
					item.SubItems.Add(((WizardAdornmentLine)line).Label.Text);
				}
			}
		}

		/// <summary>
		/// Runs the edit dialog on a new line that is already in the policy's list. Any exception
		/// is shown as a warning instead of being thrown.
		/// </summary>
		private void Button_ComparisonAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (m_chartPolicy is IBarComparisonLines)
				{
					IBarComparisonLines policy = m_chartPolicy as IBarComparisonLines;

					// The new line is added to the collection before the dialog opens, and it is
					// taken out again if the dialog is cancelled.
					policy.SelectedBarComparisonLine = new BarComparisonLine(m_chartPolicy);

					if (policy.SelectedBarComparisonLine != null)
					{
						policy.BarComparisonLines.Add(policy.SelectedBarComparisonLine);

						BarComparisonLineDlg dialog = new BarComparisonLineDlg(m_chartPolicy, policy.SelectedBarComparisonLine, Resources.Add);
						dialog.Colors = WizColor.WizardColors;

						DialogResult result = dialog.ShowDialog(SessionUI.MainWindow);

						if (result == DialogResult.OK)
						{
							BarComparisonLine newline = dialog.GetSelectedLine();

							// When the ends changed, the line is taken out, its forced offset is
							// reset to 0 and computed against the remaining lines only, and then
							// it is appended at the end. Otherwise the dialog's line replaces it
							// at the same index.
							if (dialog.BoundariesChanged)
							{
								policy.BarComparisonLines.Remove(policy.SelectedBarComparisonLine);

								((WizardAdornmentLine)policy.SelectedBarComparisonLine).ForcedOffset = 0;
								((WizardAdornmentLine)policy.SelectedBarComparisonLine).CalculateForcedOffset(policy.BarComparisonLines);

								policy.BarComparisonLines.Add(policy.SelectedBarComparisonLine);
							}
							else
							{
								policy.BarComparisonLines[policy.BarComparisonLines.IndexOf(policy.SelectedBarComparisonLine)] = newline;
							}

							m_chartPolicy.RecalculatePreviewChart();
							chartComparisonLines.InvalidateChart();

							UpdateComparisonControls();
						}
						else
						{
							// Initialize attached the new line to its bars or segments, so it is
							// detached from them too.
							BarComparisonLine cancelledLine = policy.SelectedBarComparisonLine;
							// Stacked bar lines are held by their bars, and other non-line-chart
							// lines by their segments. Line-chart lines skip both branches and are
							// only removed from the list.
							if (!cancelledLine.IsLineChart && cancelledLine.IsStacked && cancelledLine.StartBar != null && cancelledLine.EndBar != null)
							{
								((IBarComparisonLinesContainer)cancelledLine.StartBar).RemoveLine(cancelledLine);
								((IBarComparisonLinesContainer)cancelledLine.EndBar).RemoveLine(cancelledLine);
							}
							else if (!cancelledLine.IsLineChart && !cancelledLine.IsStacked && cancelledLine.StartSegment != null && cancelledLine.EndSegment != null)
							{
								((IBarComparisonLinesContainer)cancelledLine.StartSegment).RemoveLine(cancelledLine);
								((IBarComparisonLinesContainer)cancelledLine.EndSegment).RemoveLine(cancelledLine);
							}
							policy.BarComparisonLines.Remove(cancelledLine);
						}
					}
				}
			}
			catch(Exception ex)
			{
				RuntimeUserMessage.DisplayWarningMessage(SessionUI.MainWindow, ex.Message);
			}
		}

		/// <summary>
		/// Does nothing but show a message if no row is selected or the user does not answer Yes.
		/// </summary>
		private void Button_ComparisonDelete_Click(object sender, System.EventArgs e)
		{
			ListViewItem item = null;

			if (lstComparisonLines.SelectedItems.Count > 0)
				item = lstComparisonLines.SelectedItems[0];

			if (item == null)
			{
				RuntimeUserMessage.DisplayInformationMessage(this, Resources.Please_select_an_item);
				return;
			}

			if (DialogResult.Yes != RuntimeUserMessage.DisplayUserMessage(this, Resources.Are_you_sure_you_wish_to_delete, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				return;

			((IBarComparisonLines)m_chartPolicy).SelectedBarComparisonLine = (BarComparisonLine)item.Tag;
			((WizardAdornmentLine)((IBarComparisonLines)m_chartPolicy).SelectedBarComparisonLine).Selected = true;

			((IBarComparisonLines)m_chartPolicy).RemoveBarComparisonLines(false, false);
			// The row's line is made the selected line and flagged Selected before
			// RemoveBarComparisonLines runs with false as its first argument. Delete-all passes
			// true instead.
			m_chartPolicy.RecalculatePreviewChart();
			chartComparisonLines.InvalidateChart();

			UpdateComparisonControls();
		}

		/// <summary>
		/// Edits the selected row's line in the same dialog as Add. Double-clicking the list also
		/// runs it.
		/// </summary>
		private void comparisonbutton_Click(object sender, System.EventArgs e)
		{
			ListViewItem item = null;

			if (lstComparisonLines.SelectedItems.Count > 0)
				item = lstComparisonLines.SelectedItems[0];

			if (item == null)
			{
				RuntimeUserMessage.DisplayInformationMessage(this, Resources.Please_select_an_item);
				return;
			}

			IBarComparisonLines policy = m_chartPolicy as IBarComparisonLines;

			policy.SelectedBarComparisonLine = (BarComparisonLine)item.Tag;

			if (policy == null)
				return;


			if (policy.SelectedBarComparisonLine == null)
				return;

			BarComparisonLineDlg dialog = new BarComparisonLineDlg(m_chartPolicy, policy.SelectedBarComparisonLine, Resources.Edit);
			dialog.Colors = WizColor.WizardColors;

			DialogResult result = dialog.ShowDialog(SessionUI.MainWindow);

			if (DialogResult.OK != result)
				return;

			BarComparisonLine newline = dialog.GetSelectedLine();

			// Same ordering as in Add: the line is removed, its offset is computed against the
			// other lines, and then it is re-added.
			if (dialog.BoundariesChanged)
			{
				policy.BarComparisonLines.Remove(policy.SelectedBarComparisonLine);

				((WizardAdornmentLine)policy.SelectedBarComparisonLine).ForcedOffset = 0;
				((WizardAdornmentLine)policy.SelectedBarComparisonLine).CalculateForcedOffset(policy.BarComparisonLines);

				policy.BarComparisonLines.Add(policy.SelectedBarComparisonLine);
			}
			else
			{
				policy.BarComparisonLines[policy.BarComparisonLines.IndexOf(policy.SelectedBarComparisonLine)] = newline;
			}

			// Unlike Add, this also calls RecalculateChart before the preview is refreshed.
			m_chartPolicy.RecalculateChart();

			m_chartPolicy.RecalculatePreviewChart();
			chartComparisonLines.InvalidateChart();
			UpdateComparisonControls();
		}

		private void Button_ComparisonBarDeleteAll_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.Yes != RuntimeUserMessage.DisplayUserMessage(this, Resources.Are_you_sure_you_wish_to_delet0, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				return;

			(m_chartPolicy as IBarComparisonLines).RemoveBarComparisonLines(true, false);

			m_chartPolicy.RecalculatePreviewChart();
			chartComparisonLines.InvalidateChart();
			UpdateComparisonControls();
		}

		private void ComparisonRestore_Click(object sender, System.EventArgs e)
		{
			ListViewItem item = null;

			if (lstComparisonLines.SelectedItems.Count > 0)
				item = lstComparisonLines.SelectedItems[0];

			if (item == null)
			{
				RuntimeUserMessage.DisplayInformationMessage(this, Resources.Please_select_an_item);
				return;
			}

			if (DialogResult.Yes != RuntimeUserMessage.DisplayUserMessage(this, Resources.Are_you_sure_you_wish_to_resto, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				return;

			(m_chartPolicy as IBarComparisonLines).SelectedBarComparisonLine = (BarComparisonLine)item.Tag;
			(m_chartPolicy as IBarComparisonLines).RestoreBarComparisonLines(false);
			(m_chartPolicy as IBarComparisonLines).SelectedBarComparisonLine = null;

			m_chartPolicy.RecalculatePreviewChart();
			chartComparisonLines.InvalidateChart();

			UpdateComparisonControls();
		}

		private void buttonComparisonRestoreAll_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.Yes != RuntimeUserMessage.DisplayUserMessage(this, Resources.Are_you_sure_you_wish_to_resto1, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				return;

			(m_chartPolicy as IBarComparisonLines).RestoreBarComparisonLines(true);

			m_chartPolicy.RecalculatePreviewChart();
			chartComparisonLines.InvalidateChart();
			UpdateComparisonControls();
		}

		private void listViewLines_DoubleClick(object sender, System.EventArgs e)
		{
			comparisonbutton_Click(sender, e);
		}

		/// <summary>
		/// Stores the numeric box's decimal value as a float start angle and redraws the general
		/// preview.
		/// </summary>
		private void pieangleup_ValueChanged(object sender, System.EventArgs e)
		{
			((IPieChart)m_chartPolicy).StartAngle = Convert.ToSingle(numStartAngle.Value);

			m_chartPolicy.RecalculatePreviewChart();
			chartGeneral.InvalidateChart();
		}

		private void pieangle_TextChanged(object sender, System.EventArgs e)
		{
			numStartAngle.Value.ToString();
		}

		/// <summary>
		/// Sets the radio buttons and the transparency box from the policy. The box is checked only
		/// when BackgroundTransparency is exactly 1.0.
		/// </summary>
		private void ReloadStyleVariaton(IChartStyle style)
		{
			// The handlers are detached while Checked is set in code, so these updates do not call
			// StyleRadioButtonCheckedChanged or chkTransparent_CheckedChanged again. They are
			// attached again at the end.
			this.rbStylePie.CheckedChanged -= new System.EventHandler(this.StyleRadioButtonCheckedChanged);
			this.rbStyleBar.CheckedChanged -= new System.EventHandler(this.StyleRadioButtonCheckedChanged);
			this.rbStyleStandard.CheckedChanged -= new System.EventHandler(this.StyleRadioButtonCheckedChanged);

			chkTransparent.CheckedChanged -= new System.EventHandler(this.chkTransparent_CheckedChanged);
			chkTransparent.Checked = m_chartPolicy.BackgroundTransparency == 1.0;

			rbStylePie.Checked = style.ChartStyle == FormatChartStyleEnum.ctdpStylePie;
			rbStyleBar.Checked = style.ChartStyle == FormatChartStyleEnum.ctdpStyleBar;
			rbStyleStandard.Checked = style.ChartStyle == FormatChartStyleEnum.ctdpStyleStandard;

			this.rbStylePie.CheckedChanged += new System.EventHandler(this.StyleRadioButtonCheckedChanged);
			this.rbStyleBar.CheckedChanged += new System.EventHandler(this.StyleRadioButtonCheckedChanged);
			this.rbStyleStandard.CheckedChanged += new System.EventHandler(this.StyleRadioButtonCheckedChanged);

			chkTransparent.CheckedChanged += new System.EventHandler(this.chkTransparent_CheckedChanged);
		}

		/// <summary>
		/// Applies the chosen style and reloads the controls. It does nothing when the policy has
		/// no IChartStyle.
		/// </summary>
		private void StyleRadioButtonCheckedChanged(object sender, System.EventArgs e)
		{
			IChartStyle style = m_chartPolicy as IChartStyle;

			if(style == null)
				return;

			RadioButton btn = (RadioButton) sender;

			// Switching from bar to standard raises CheckedChanged on both buttons. The early
			// return for the button that was unchecked means SetChartStyle runs only once.
			if(btn == rbStyleStandard)
			{
				if(!this.rbStyleStandard.Checked)
					return;

				style.SetChartStyle(FormatChartStyleEnum.ctdpStyleStandard);
				ReloadStyleVariaton(style);
			}
			else
			{
				if(btn == rbStyleBar)
				{
					if(!this.rbStyleBar.Checked)
						return;

					style.SetChartStyle(FormatChartStyleEnum.ctdpStyleBar);
					ReloadStyleVariaton(style);
				}
				else
				{
					// Any sender other than the standard or bar button is treated as the pie
					// button.
					if(!this.rbStylePie.Checked)
						return;

					style.SetChartStyle(FormatChartStyleEnum.ctdpStylePie);
					ReloadStyleVariaton(style);

				}
			}

			chartGeneral.Invalidate();
		}

		/// <summary>
		/// For a policy that is not a Gantt chart, the time scale and gridlines tabs are removed.
		/// For a Gantt chart, its resource, date line, gridline, header and time scale options are
		/// filled in.
		/// </summary>
		private void ReloadGanttValues()
		{
			IGanttChartPolicy policy = m_chartPolicy as IGanttChartPolicy;

			if(policy == null)
			{
				this.tcMain.TabPages.Remove(tabTimeScale);
				this.tcMain.TabPages.Remove(tabGridlines);
				return;
			}

			PopulateResourceAndDateLineOptions();
			PopulateGridlinesAndHeaderOptions();
			PopulateTimeScaleOptions();
		}
	}
}
