/*
 * Sets up the growth-share, totals and average-lines tabs of the chart format dialog, based on
 * which capability interfaces the shared m_chartPolicy implements. Each Init method removes its
 * tab when the policy lacks the needed interface, and otherwise loads that tab's controls from the
 * policy. The growth-share numeric controls write their values back into the policy, then
 * recalculate and redraw the preview chart. The average-line buttons add, edit, restore and delete
 * lines in the Y and Y2 axis collections, and each ends by rebuilding the list through
 * RefreshAverageLinesList, which also sets whether Edit and Restore are enabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SYROREL.Utils.Debugging;


namespace Wizard2004
{
	public partial class FormatChartDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Loads the share, growth and competitive line controls from the policy's IGrowthShare
		/// values, with limits taken from the XY axis ranges, or removes the tab when the policy is
		/// not IGrowthShare.
		/// </summary>
		private void InitGrowthShareTab()
		{
			IGrowthShare bar = m_chartPolicy as IGrowthShare;

			if (bar == null)
			{
				tcMain.TabPages.Remove(tabGrowthShare);
				return;
			}

			// The handlers are detached so that setting Minimum, Maximum and Value below does not
			// write back into the policy or recalculate the preview; the finally block always
			// reattaches them.
			numShareLine.ValueChanged -= new EventHandler(numShareLine_ValueChanged);
		    numGrowthLine.ValueChanged -= new EventHandler(numGrowthLine_ValueChanged);
		    numCompetitiveLine.ValueChanged -= new EventHandler(numCompetitiveLine_ValueChanged);

			try
			{
				// The share and competitive lines are bounded by the X axis range and the growth
				// line by the Y axis range; a policy that is not IXYChartPolicy throws here and
				// falls into the catch.
				numShareLine.Maximum = Convert.ToDecimal(((IXYChartPolicy) m_chartPolicy).XAxisMaxValue);
				numShareLine.Minimum = Convert.ToDecimal(((IXYChartPolicy) m_chartPolicy).XAxisMinValue);
				// The share and growth controls step by 0.1, while the competitive control uses
				// the finer step of 0.05.
				numShareLine.Increment = 1.0M/10;

				numGrowthLine.Maximum = Convert.ToDecimal(((IXYChartPolicy)m_chartPolicy).YAxisMaxValue);
			    numGrowthLine.Minimum = Convert.ToDecimal(((IXYChartPolicy)m_chartPolicy).YAxisMinValue);
                numGrowthLine.Increment = 1.0M / 10;

				numCompetitiveLine.Maximum = Convert.ToDecimal(((IXYChartPolicy) m_chartPolicy).XAxisMaxValue);
				numCompetitiveLine.Minimum = Convert.ToDecimal(((IXYChartPolicy)m_chartPolicy).XAxisMinValue);
                numCompetitiveLine.Increment = 5.0M/100;


				// A stored value is applied only when it lies inside the axis range, because
				// setting NumericUpDown.Value outside Minimum..Maximum throws; for example, with
				// an X axis of 0..2, a share value of 2.5 is skipped and the control keeps its
				// current value.
				double numShareValue = bar.ShareLineValue;
				if (numShareValue <= ((IXYChartPolicy) m_chartPolicy).XAxisMaxValue &&
					numShareValue >= ((IXYChartPolicy) m_chartPolicy).XAxisMinValue)
				{
					numShareLine.Value = Convert.ToDecimal(bar.ShareLineValue);
				}
				double grLineValue = bar.GrowthLineValue;
				if (grLineValue <= ((IXYChartPolicy)m_chartPolicy).YAxisMaxValue &&
					grLineValue >= ((IXYChartPolicy)m_chartPolicy).YAxisMinValue)
				{
					numGrowthLine.Value = Convert.ToDecimal(bar.GrowthLineValue);
				}

				double CompValue = bar.CompetitiveLineValue;
				if (CompValue <= ((IXYChartPolicy) m_chartPolicy).XAxisMaxValue &&
					CompValue >= ((IXYChartPolicy) m_chartPolicy).XAxisMinValue)
				{
					numCompetitiveLine.Value = Convert.ToDecimal(bar.CompetitiveLineValue);
				}
			}
			catch (Exception exp)
			{
			    // Any failure while loading is logged rather than shown to the user, and the tab
			    // stays in the dialog.
			    Logger.LogError(Name + "Error painting preview chart: ", exp);
			}
			finally
			{
				numShareLine.ValueChanged += new EventHandler(numShareLine_ValueChanged);
				numGrowthLine.ValueChanged += new EventHandler(numGrowthLine_ValueChanged);
				numCompetitiveLine.ValueChanged += new EventHandler(numCompetitiveLine_ValueChanged);

				// This runs in finally, so the preview thumbnail is added even when loading the
				// values failed.
				AddCorrelationCalibrationThumbnail(pnlGrowthSharePreview, chartGrowthShare, grpGrowthSharePreview);
			}
		}

		/// <summary>
		/// Writes the new share value into the policy, then rebuilds the preview data and
		/// invalidates the preview chart so it repaints.
		/// </summary>
		private void numShareLine_ValueChanged(object sender, EventArgs e)
		{
			if (m_chartPolicy == null || !(m_chartPolicy is IGrowthShare))
			{
				return;
			}
			((IGrowthShare) m_chartPolicy).ShareLineValue = Convert.ToDouble(numShareLine.Value);
			
			m_chartPolicy.RecalculatePreviewChart();
		    chartGrowthShare.InvalidateChart();
		}

	    /// <summary>
	    /// Same flow as the share handler, but for the growth line value.
	    /// </summary>
	    private void numGrowthLine_ValueChanged(object sender, EventArgs e)
		{
			IGrowthShare growthShareChart = m_chartPolicy as IGrowthShare;

			if (growthShareChart == null)
			{
				return;
			}

			growthShareChart.GrowthLineValue = Convert.ToDouble(numGrowthLine.Value);

			m_chartPolicy.RecalculatePreviewChart();
			chartGrowthShare.InvalidateChart();
		}

	    /// <summary>
	    /// Same flow as the share handler, but for the competitive line value.
	    /// </summary>
	    private void numCompetitiveLine_ValueChanged(object sender, EventArgs e)
		{
			if (m_chartPolicy == null || !(m_chartPolicy is IGrowthShare))
			{
				return;
			}
			((IGrowthShare) m_chartPolicy).CompetitiveLineValue = Convert.ToDouble(numCompetitiveLine.Value);

			m_chartPolicy.RecalculatePreviewChart();
			chartGrowthShare.InvalidateChart();
		}

		/// <summary>
		/// Removes the fit-test tab from the tab control.
		/// </summary>
		private void RemoveFirstTab()
		{
			tcMain.TabPages.Remove(tabFitTest);
        }

		/// <summary>
		/// Chooses the Intitialize overload of the totals control from the interfaces the policy
		/// implements, or removes the tab when it implements neither.
		/// </summary>
		private void InitTotalsTab()
		{
		    if ( !(m_chartPolicy is IBarTotals ) && !(m_chartPolicy is IGrandTotal ))
			{
				tcMain.TabPages.Remove(tabTotals);
				return;
			}

			// The combined case must be tested first; otherwise a policy with both interfaces
			// would match a single-interface branch and lose the other one.
			if ( m_chartPolicy is IBarTotals && (m_chartPolicy is IGrandTotal) )
			{
				vBarTotals.Intitialize((IBarTotals)m_chartPolicy,(IGrandTotal)m_chartPolicy, ref validator, ref formatHandler);
			}
			else if ( m_chartPolicy is IBarTotals )
			{
				vBarTotals.Intitialize((IBarTotals)m_chartPolicy, ref validator, ref formatHandler);
			}
			else if ( m_chartPolicy is IGrandTotal )
			{
				vBarTotals.Intitialize((IGrandTotal)m_chartPolicy, ref validator, ref formatHandler);
			}
		}

		/// <summary>
		/// Sends this event through the same path as the Edit button.
		/// </summary>
		private void EditSelectedLine(object sender, EventArgs e)
		{
			btnEdit_Click(sender,e);
		}

		/// <summary>
		/// Keeps the tab only for policies with a linear Y or Y2 axis; Edit and Restore start
		/// disabled until RefreshAverageLinesList finds at least one line.
		/// </summary>
		private void InitAverageLinesTab()
		{
			if ( !(m_chartPolicy is ILinearYAxis || m_chartPolicy is ILinearY2Axis ))
			{
				tcMain.TabPages.Remove(tabPageAverageLines);
				return;
			}

			btnEdit.Enabled = false;
			btnRestore.Enabled = false;
		}

		/// <summary>
		/// Builds a default line, lets the user adjust it in AverageLineDlg, and on OK adds the
		/// result to the Y or Y2 collection chosen in the dialog.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			LinearAxis nYAxis = null;
			LinearAxis y2Axis = null;

			try
			{
				AverageLine resultLine;
				AverageLine tempLine = new AverageLine(m_chartPolicy, true);
				if (m_chartPolicy is ILinearYAxis)
				{
					nYAxis = ((ILinearYAxis)m_chartPolicy).YAxis;
				}

				if (m_chartPolicy is ILinearY2Axis)
				{
					y2Axis = ((ILinearY2Axis) m_chartPolicy).Y2Axis;
				}

				// Without a primary Y axis nothing is added, even when a Y2 axis exists.
				if (nYAxis == null)
				{
					return;
				}

				// The default value is the line's calculated value; it is replaced by the axis's
				// next average-line value when the chart already has a calculated Y line or does
				// not support calculation.
				tempLine.Value = tempLine.GetCalculatedValue(m_chartPolicy);

				if (((IAverageLines)m_chartPolicy).ChartHasCalculatedLine(DimensionEnum.DIM_VALUEY) || !AverageLine.ChartSupportCalculation(m_chartPolicy))
				{
					tempLine.UpdateLineValue(m_chartPolicy, nYAxis.CalculateNextAverageLineValue() );
				}

				// The last argument tells the dialog whether a Y2 axis can be chosen.
				AverageLineDlg dlg = new AverageLineDlg(m_chartPolicy,nYAxis, y2Axis, tempLine, m_chartPolicy is ILinearY2Axis);
				dlg.Colors = WizColor.WizardColors;

				DialogResult result = dlg.ShowDialog(this);
				if (DialogResult.OK == result)
				{
					resultLine = dlg.GetSelectedLine();
					
					if (resultLine == null)
					{
						return;
					}

					// check which type we need to add a line in
					if (resultLine.YAxis == DimensionEnum.DIM_VALUEY2)
					{
						// A line assigned to Y2 is added only when the policy has a Y2 axis.
						if (m_chartPolicy is ILinearY2Axis)
						{
							((ILinearY2Axis)m_chartPolicy).Y2Axis.GetAverageLines().Add(resultLine);
						}
					}
					else
					{
						((ILinearYAxis)m_chartPolicy).YAxis.GetAverageLines().Add(resultLine);
					}
					RefreshAverageLinesList();
				}
			}
			catch (Exception exc)
			{
				// Any exception from building, showing or adding the line is reported to the user
				// in a message box.
				RuntimeUserMessage.DisplayErrorMessage(this, exc.Message);
			}
		}

		/// <summary>
		/// Edits the first selected line and, on OK, decides from the new axis, the original line's
		/// axis and OldYAxis which collection loses the original and which one gains the edited
		/// line.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			// get the current items and check if we need to move it 
			if (lstAverageLines.SelectedItems.Count > 0)
			{
				ListViewItem item = lstAverageLines.SelectedItems[0];
				if (item == null)
				{
					RuntimeUserMessage.DisplayInformationMessage(this,Resources.Please_select_an_item);
					return;
				}

                // The list item's Tag holds the AverageLine it shows.
                AverageLine averageLine = (AverageLine)item.Tag;

                LinearAxis nYAxis = null;
                LinearAxis y2Axis = null;

                if (m_chartPolicy is ILinearYAxis)
                {
                    nYAxis = ((ILinearYAxis)m_chartPolicy).YAxis;
                }

                if (m_chartPolicy is ILinearY2Axis)
                {
                    y2Axis = ((ILinearY2Axis)m_chartPolicy).Y2Axis;
                }

                AverageLineDlg dlg = new AverageLineDlg(m_chartPolicy, nYAxis, y2Axis, averageLine, m_chartPolicy is ILinearY2Axis);
                dlg.Colors = WizColor.WizardColors;

                // This dialog is owned by the main session window, unlike the Add dialog, which is
                // owned by this form.
                DialogResult result = dlg.ShowDialog(SessionUI.MainWindow);
                if (DialogResult.OK == result)
                {
                    AverageLine selectedLine = dlg.GetSelectedLine();
                    selectedLine.SetContextMenu();
                
                // Y2 case: when the axis changed and OldYAxis records Y, the original is removed
                // from Y and the edited line added to Y2; for example YAxis=Y2, original Y,
                // OldYAxis=Y moves the line across, while any other combination replaces it inside
                // the Y2 list.
                if (selectedLine.YAxis != DimensionEnum.DIM_VALUEY)
                    {
                        if (selectedLine.YAxis != averageLine.YAxis)
                        {
                            if (selectedLine.OldYAxis != DimensionEnum.NONE &&
                                selectedLine.OldYAxis != selectedLine.YAxis &&
                                selectedLine.OldYAxis == DimensionEnum.DIM_VALUEY)
                            {

                                ((ILinearYAxis) m_chartPolicy).YAxis.GetAverageLines().Remove(averageLine);
                                ((ILinearY2Axis)m_chartPolicy).Y2Axis.GetAverageLines().Add(selectedLine);
                            }
                            else
                            {
                                ((ILinearY2Axis) m_chartPolicy).Y2Axis.GetAverageLines().Remove(averageLine);
                                ((ILinearY2Axis) m_chartPolicy).Y2Axis.GetAverageLines().Add(selectedLine);
                            }
                        }
                        else
                        {
                            ((ILinearY2Axis) m_chartPolicy).Y2Axis.GetAverageLines().Remove(averageLine);
                            ((ILinearY2Axis) m_chartPolicy).Y2Axis.GetAverageLines().Add(selectedLine);
                        }
                    }
                    else
                    {
                        // Mirror of the Y2 case: when OldYAxis records Y2, the line moves from Y2
                        // to Y; otherwise it is replaced within the Y list.
                        if (selectedLine.YAxis != averageLine.YAxis)
                        {
                            if (selectedLine.OldYAxis != DimensionEnum.NONE &&
                                selectedLine.OldYAxis != selectedLine.YAxis &&
                                selectedLine.OldYAxis == DimensionEnum.DIM_VALUEY2)
                            {

                                ((ILinearY2Axis) m_chartPolicy).Y2Axis.GetAverageLines().Remove(averageLine);
                                ((ILinearYAxis)m_chartPolicy).YAxis.GetAverageLines().Add(selectedLine);
                            }
                            else
                            {
                                ((ILinearYAxis) m_chartPolicy).YAxis.GetAverageLines().Remove(averageLine);
                                ((ILinearYAxis) m_chartPolicy).YAxis.GetAverageLines().Add(selectedLine);
                            }
                        }
                        else
                        {
                            ((ILinearYAxis) m_chartPolicy).YAxis.GetAverageLines().Remove(averageLine);
                            ((ILinearYAxis) m_chartPolicy).YAxis.GetAverageLines().Add(selectedLine);
                        }
                    }
                }

                // The chart is recalculated and the list rebuilt even when the dialog was
                // cancelled.
                m_chartPolicy.RecalculateChart();

                RefreshAverageLinesList();
			}
			else
			{
				RuntimeUserMessage.DisplayInformationMessage(this,Resources.Please_select_an_item);
			}
		}


		/// <summary>
		/// After confirmation, restores the selected line through AverageLine.Restore and rebuilds
		/// the list.
		/// </summary>
		private void btnRestore_Click(object sender, EventArgs e)
		{
            ListViewItem item = null;
			if (lstAverageLines.SelectedItems.Count > 0)
			{
				item = lstAverageLines.SelectedItems[0];
			}

			if (item == null)
			{
				RuntimeUserMessage.DisplayInformationMessage(this,Resources.Please_select_an_item);
				return;
			}

			if ( DialogResult.Yes == RuntimeUserMessage.DisplayUserMessage(this,Resources.Are_you_sure_you_wish_to_resto,
                MessageBoxButtons.YesNo,MessageBoxIcon.Question) )
			{
				AverageLine averageLine = (AverageLine)item.Tag;
				averageLine.Restore(m_chartPolicy);
			    RefreshAverageLinesList();
            }
		}

		/// <summary>
		/// The Y2 axis is read only when the policy also has a primary Y axis, so a Y2-only policy
		/// restores nothing.
		/// </summary>
		private void btnRestoreAll_Click(object sender, EventArgs e)
		{
			LinearAxis nYAxis = null;
			LinearAxis y2Axis = null;

			if (m_chartPolicy is ILinearYAxis)
			{
				nYAxis = ((ILinearYAxis)m_chartPolicy).YAxis;
				if (m_chartPolicy is ILinearY2Axis)
				{
					y2Axis = ((ILinearY2Axis)m_chartPolicy).Y2Axis;
                }
			}

			// Both collections are restored only after the user answers Yes.
			if ( DialogResult.Yes == RuntimeUserMessage.DisplayUserMessage(this,Resources.Are_you_sure_you_wish_to_resto0,
                MessageBoxButtons.YesNo,MessageBoxIcon.Question) )
			{
				if (nYAxis != null)
				{
					foreach (AverageLine line in  nYAxis.GetAverageLines())
					{
						line.Restore(m_chartPolicy);
					}
				}

				if (y2Axis != null)
				{
					foreach (AverageLine line in  y2Axis.GetAverageLines())
					{
						line.Restore(m_chartPolicy);
					}
				}

			    RefreshAverageLinesList();
            }
		}

		/// <summary>
		/// After confirmation, removes the selected line from the collection that matches its
		/// YAxis, using the same rule as Add.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
            ListViewItem item = null;
			if (lstAverageLines.SelectedItems.Count > 0)
			{
				item = lstAverageLines.SelectedItems[0];
			}

			if (item == null)
			{
				RuntimeUserMessage.DisplayInformationMessage(this,Resources.Please_select_an_item);
				return;
			}

			if ( DialogResult.Yes == RuntimeUserMessage.DisplayUserMessage(this,Resources.Are_you_sure_you_wish_to_delet,
                MessageBoxButtons.YesNo,MessageBoxIcon.Question) )
			{
				AverageLine averageLine = (AverageLine)item.Tag;

                if (averageLine.YAxis == DimensionEnum.DIM_VALUEY2)
				{
					if (m_chartPolicy is ILinearY2Axis)
                    {
						((ILinearY2Axis)m_chartPolicy).Y2Axis.GetAverageLines().Remove(averageLine);
					}
				}
				else
				{
					((ILinearYAxis)m_chartPolicy).YAxis.GetAverageLines().Remove(averageLine);
				}

				RefreshAverageLinesList();
			}
		}

		/// <summary>
		/// After confirmation, empties both axis collections; as in Restore All, Y2 is cleared only
		/// when the policy also has a Y axis.
		/// </summary>
		private void btnDeleteAll_Click(object sender, EventArgs e)
		{
			if ( DialogResult.Yes == RuntimeUserMessage.DisplayUserMessage(this,Resources.Are_you_sure_you_wish_to_delet0,
                MessageBoxButtons.YesNo,MessageBoxIcon.Question) )
			{
				LinearAxis nYAxis = null;
				LinearAxis y2Axis = null;

				if (m_chartPolicy is ILinearYAxis)
				{
					nYAxis = ((ILinearYAxis)m_chartPolicy).YAxis;
					if (m_chartPolicy is ILinearY2Axis)
					{
						y2Axis = ((ILinearY2Axis)m_chartPolicy).Y2Axis;
					}
				}

				if (nYAxis != null)
				{
					nYAxis.GetAverageLines().Clear();
				}

				if (y2Axis != null)
				{
					y2Axis.GetAverageLines().Clear();
				}

				RefreshAverageLinesList();
			}
		}

	    /// <summary>
	    /// Clears the list and fills it with the Y lines followed by the Y2 lines; Edit and Restore
	    /// are enabled only when at least one line is listed.
	    /// </summary>
	    private void RefreshAverageLinesList()
		{
			lstAverageLines.Items.Clear();

			if (m_chartPolicy is ILinearYAxis)
			{
				ListComparisonLines(((ILinearYAxis)m_chartPolicy).YAxis.GetAverageLines());
			}

			if (m_chartPolicy is ILinearY2Axis)
			{
				ListComparisonLines(((ILinearY2Axis)m_chartPolicy).Y2Axis.GetAverageLines());
			}

			btnEdit.Enabled = lstAverageLines.Items.Count > 0;
			btnRestore.Enabled = lstAverageLines.Items.Count > 0;
		}
	}
}
