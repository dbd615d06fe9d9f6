/*
 * Builds a dialog for editing a chart's axes and reference bubble, shown as tab pages. The two
 * initialisers read the axis that was right-clicked from ToolBarManager.ContextMenuSource, then
 * add a tab page for each axis the chart policy exposes. They load each page's control, select the
 * page whose axis name matches the clicked axis, and clear the context source. One currency list
 * and one unit list are shared by reference among the axis controls and the number format editor.
 * OnOkClick registers any new units and currencies, writes values back only for pages that were
 * added, then defers to the base dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SYROREL.Utils;
namespace Wizard2004
{
	public partial class FormatAxesDlg : WizardFormatDialog
	{
		#region Helper Structures and Variables
		/// <summary>
		/// Both lists stay null until the first InitializeFormatEditor or
		/// InitializeLinearAxisFormat call fills them through its ref parameters. The same
		/// instances then feed every control.
		/// </summary>
		private SortedList currencySymbolList = null;
        private SortedList unitList = null;
		#endregion

		private System.Windows.Forms.TabPage bubbleTabPage;
		private System.Windows.Forms.Label referenceLabel;
		private System.Windows.Forms.GroupBox visibilityGroupBox;
		private System.Windows.Forms.CheckBox cbHideLabel;
		private System.Windows.Forms.CheckBox cbHideBubble;
		private System.Windows.Forms.GroupBox autoManualGroupBox;
		private System.Windows.Forms.NumericUpDown value2;
		private System.Windows.Forms.CheckBox cbAutomatic;
		private System.Windows.Forms.TextBox referenceBubbleTitleTextBox;
		private System.Windows.Forms.TabPage yAxisTabPage;
		private LinearAxisControl yAxisControl;
		private System.Windows.Forms.TabPage secondaryYAxisTabPage;
		private LinearAxisControl secYAxisControl;
		private System.Windows.Forms.TabPage xAxisTabPage;
		private CategoricalAxisControl xAxisControl;

		private System.ComponentModel.IContainer components = null;
		private NumberFormatEditor nfEditor;

		/// <summary>
		/// The warning text for a non-positive reference bubble value is loaded once for all
		/// instances.
		/// </summary>
		static FormatAxesDlg()
		{
			referenceBubbleValueMessage = Resources.Reference_bubble_value_must_be;
		}
		#region Public Methods
		/// <summary>
		/// Sets localised captions. Axis tab captions are later overwritten with the axis name when
		/// each axis control is initialised.
		/// </summary>
		private void InitializeDialogForChart()
		{
			Text = WizardResourceManager.String("FormatAxesDlg_Title");
			yAxisTabPage.Text = WizardResourceManager.String("FormatAxesDlg_YAxis");
			secondaryYAxisTabPage.Text = (string)WizardResourceManager.String("FormatAxesDlg_SecondaryYAxis");
			xAxisTabPage.Text = WizardResourceManager.String("FormatAxesDlg_XAxis");
			bubbleTabPage.Text = WizardResourceManager.String("FormatAxesDlg_ReferenceBubble");
			referenceLabel.Text = WizardResourceManager.String("FormatAxesDlg_ReferenceLabel");
			autoManualGroupBox.Text = (string)WizardResourceManager.String("FormatAxesDlg_BubbleSize");
			cbAutomatic.Text = WizardResourceManager.String("FormatAxesDlg_Automatic");
			visibilityGroupBox.Text = WizardResourceManager.String("FormatAxesDlg_Visibility");
			cbHideBubble.Text = WizardResourceManager.String("FormatAxesDlg_HideBubble");
			cbHideLabel.Text = WizardResourceManager.String("FormatAxesDlg_HideLabel");
		}

		/// <summary>
		/// Set the default tab desired in the format dialog.
		/// </summary>
		/// <param name="tab"></param>
		public void SetDefaultTab(FormatAxesTabs tab)
		{
			// Only the bubble tab is handled here. Any other value leaves the current selection as
			// it is.
			switch (tab)
			{
				case FormatAxesTabs.BubbleTab:
					{
						tabControl.SelectedTab = bubbleTabPage;
						break;
					}
				default:
					break;
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Adds the right tab pages for Charts Y axis, Y2 axis and X axis 
		/// </summary>
		private void InitializeAxisControls()
		{
			// get the axis that was clicked on from a pop-up menu
			Axis axis = ToolBarManager.ContextMenuSource as Axis;
			// clear any object that may not be null
			ToolBarManager.ContextMenuSource = null;
			if (chartPolicy is ILinearYAxis)
			{
				// For example, a chart with a Y2 axis and no series on its primary Y axis gets no
				// Y tab. A chart without Y2 always gets one.
				if (!(chartPolicy is ILinearY2Axis) || ((ILinearYAxis)chartPolicy).YAxis.HasSeriesAssigned)
				{
	                InitializeLinearYAxisControl(((ILinearYAxis)chartPolicy).YAxis);
					if (axis != null && ((Axis)((ILinearYAxis)chartPolicy).YAxis).Name == axis.Name)
					{
						tabControl.SelectedTab = yAxisTabPage;
					}
				}
			}
			//check if there is a second axis to draw
			if(chartPolicy is ILinearXAxis)
			{
				if (((ILinearXAxis)chartPolicy).XAxis != null)
				{
					InitializeLinearXAxisControl(((ILinearXAxis)chartPolicy).XAxis);
					if( axis != null && ((Axis)((ILinearXAxis)chartPolicy).XAxis).Name == axis.Name)
					{
						// A linear X axis is shown on the secondary Y page, because
						// InitializeLinearXAxisControl loads it into the secondary control.
						tabControl.SelectedTab = secondaryYAxisTabPage;
					}
				}
			}
			// Y2 is only offered when series are plotted against it. It uses the same page and
			// control as a linear X axis.
			if (chartPolicy is ILinearY2Axis && ((LinearAxis)((ILinearY2Axis)chartPolicy).Y2Axis).HasSeriesAssigned)
			{
				InitializeLinearSecondaryYAxisControl(((ILinearY2Axis)chartPolicy).Y2Axis);
				if(axis != null && ((Axis)((ILinearY2Axis)chartPolicy).Y2Axis).Name == axis.Name)
				{
					tabControl.SelectedTab = secondaryYAxisTabPage;
				}
			}
			//check if there is an x axis to draw
			if (chartPolicy is ICategoricalXAxis && ((ICategoricalXAxis)chartPolicy).XAxis != null)
			{
				InitializeCategoricalAxisControl(((ICategoricalXAxis)chartPolicy).XAxis);
				if (axis != null && ((Axis)((ICategoricalXAxis)chartPolicy).XAxis).Name == axis.Name)
				{
					tabControl.SelectedTab = xAxisTabPage;
				}
			}
		}

		/// <summary>
		/// Setting the linear axes and reference bubble format dialog properties.
		/// </summary>
		/// <param name="policy"></param>
		private void InitializeLinearChartPolicyProperties(IXYChartPolicy policy)
		{
			// get the axis that was clicked on from a pop-up menu
			Axis axis = ToolBarManager.ContextMenuSource as Axis;
			if (chartPolicy is ILinearYAxis)
			{
				LinearAxis linearAxis = ((ILinearYAxis)chartPolicy).YAxis;
				// A logarithmic axis cannot offer a zero line, so the option is turned off for it.
				yAxisControl.AllowZeroLine = !(linearAxis is LogAxis);
				yAxisControl.AllowReverse = true;
				InitializeLinearYAxisControl(linearAxis);
				if (axis != null)
				{
					if (((Axis)linearAxis).Name == axis.Name)
					{
						tabControl.SelectedTab = yAxisTabPage;
					}
				}
			}
			if (chartPolicy is ILinearXAxis && ((ILinearXAxis)chartPolicy).XAxis != null)
			{
				LinearAxis linearAxis = ((ILinearXAxis)chartPolicy).XAxis;
				secYAxisControl.AllowZeroLine = !(linearAxis is LogAxis);
				secYAxisControl.AllowReverse = true;
				InitializeLinearXAxisControl(linearAxis);
				if (axis != null && ((Axis)linearAxis).Name == axis.Name)
				{
					tabControl.SelectedTab = secondaryYAxisTabPage;
				}
			}
			IBubbleChart bubbleChart = chartPolicy as IBubbleChart;
			if (bubbleChart != null)
			{
				// The bubble page is added only when the policy is a bubble chart. OnOkClick
				// checks for the page before writing any bubble settings.
				tabControl.TabPages.Add(bubbleTabPage);
				nfEditor.InitializeFormatEditor(bubbleChart.ReferenceBubbleNumberFormat, ref currencySymbolList, ref unitList, true);
				referenceBubbleTitleTextBox.Text = bubbleChart.ReferenceBubbleTitle;
				cbAutomatic.Checked = bubbleChart.IsReferenceBubbleAutomatic;
				// The maximum is raised before Value is assigned. Otherwise a stored value above
				// the designer's limit of 1000 would be out of range for the spinner.
				value2.Maximum = decimal.MaxValue;
				// The value is rounded to the spinner's two decimal places, so 12.347 is shown as
				// 12.35.
				value2.Value = Math.Round(Convert.ToDecimal(bubbleChart.ReferenceBubbleValue), value2.DecimalPlaces);
				cbHideBubble.Checked = !bubbleChart.IsReferenceBubbleVisible;
				cbHideLabel.Checked = !bubbleChart.ReferenceBubbleLabel.Visible;
				// ContextMenuSource is checked before it is cleared at the end. This lets a dialog
				// opened from the reference bubble or its label open on the bubble page.
				if (ToolBarManager.ContextMenuSource is ReferenceBubble || ToolBarManager.ContextMenuSource is WizLabel)
				{
					tabControl.SelectedTab = bubbleTabPage;
				}
			}
			// clear any object that may not be null
			ToolBarManager.ContextMenuSource = null;
		}

		private void InitializeLinearYAxisControl(LinearAxis linearYAxis)
		{
			tabControl.TabPages.Add(yAxisTabPage);
			yAxisControl.InitializeLinearAxisFormat(linearYAxis, ref currencySymbolList, ref unitList);
			yAxisTabPage.Text = ((Axis)linearYAxis).Name;
		}

		private void InitializeLinearXAxisControl(LinearAxis linearXAxis)
		{
			tabControl.TabPages.Add(secondaryYAxisTabPage);
			secYAxisControl.InitializeLinearAxisFormat(linearXAxis, ref currencySymbolList, ref unitList);
			secondaryYAxisTabPage.Text = ((Axis)linearXAxis).Name;
		}

		/// <summary>
		/// Setting secondary Y axis linear properties on combo.
		/// </summary>
		/// <param name="linearAxis"></param>
		private void InitializeLinearSecondaryYAxisControl(LinearAxis linearAxis)
		{
			tabControl.TabPages.Add(secondaryYAxisTabPage);
			secYAxisControl.InitializeLinearAxisFormat(linearAxis, ref currencySymbolList, ref unitList);
			secondaryYAxisTabPage.Text = ((Axis)linearAxis).Name;
		}

		/// <summary>
		/// Setting the categorical X axis format dialog properties on combo.
		/// </summary>
		/// <param name="categoricalAxis"></param>
		private void InitializeCategoricalAxisControl(CategoricalAxis categoricalAxis)
		{
			tabControl.TabPages.Add(xAxisTabPage);
			xAxisControl.InitializeCategoricalAxis(categoricalAxis);
			xAxisTabPage.Text = ((Axis)categoricalAxis).Name;
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Applies the edited axes and reference bubble settings to the chart.
		/// </summary>
		protected override void OnOkClick()
		{
			// New units and currencies typed in any editor are registered before the formats that
			// use them are written back.
			NumberFormat.AddNewUnitsAndCurrencies(currencySymbolList, unitList);
			// Writing back only for pages that are present means an axis that had no page is never
			// replaced.
			if (tabControl.TabPages.Contains(xAxisTabPage) && chartPolicy is ICategoricalXAxis && ((ICategoricalXAxis)chartPolicy).XAxis != null)
			{
				((ICategoricalXAxis)chartPolicy).XAxis = xAxisControl.Axis;
			}
			if (tabControl.TabPages.Contains(yAxisTabPage) && chartPolicy is ILinearYAxis)
			{
				((ILinearYAxis)chartPolicy).YAxis = yAxisControl.Axis;
			}
			// The shared secondary control is written back only to the axis it was last loaded
			// with: Y2 when it has series assigned, otherwise the linear X axis.
			if (tabControl.TabPages.Contains(secondaryYAxisTabPage))
			{
				// The same test used when the page was loaded decides where the control's axis
				// goes. If both Y2 and linear X qualify, Y2 takes the value.
				if (chartPolicy is ILinearY2Axis && ((LinearAxis)((ILinearY2Axis)chartPolicy).Y2Axis).HasSeriesAssigned)
				{
					((ILinearY2Axis)chartPolicy).Y2Axis = secYAxisControl.Axis;
				}
				else if (chartPolicy is ILinearXAxis && ((ILinearXAxis)chartPolicy).XAxis != null)
				{
					((ILinearXAxis)chartPolicy).XAxis = secYAxisControl.Axis;
				}
			}
			if (tabControl.TabPages.Contains(bubbleTabPage))
			{
				IBubbleChart bubbleChart = chartPolicy as IBubbleChart;
				if (bubbleChart != null)
				{
					bubbleChart.ReferenceBubbleTitle = referenceBubbleTitleTextBox.Text;
					bubbleChart.IsReferenceBubbleVisible = !cbHideBubble.Checked;
					bubbleChart.ReferenceBubbleLabel.Visible = !cbHideLabel.Checked;
					bubbleChart.IsReferenceBubbleAutomatic = cbAutomatic.Checked;
					bubbleChart.ReferenceBubbleNumberFormat = nfEditor.NumberFormat;
					if (!bubbleChart.IsReferenceBubbleAutomatic)
					{
						// A manual value is applied only if it is still positive after rounding.
						// For example, 0.004 rounds to 0.00 and leaves the chart's existing value
						// unchanged.
						double referenceValue = Convert.ToDouble(Math.Round(value2.Value, value2.DecimalPlaces));
						if (referenceValue > 0d)
						{
							bubbleChart.ReferenceBubbleValue = referenceValue;
						}
					}
				}
			}
			base.OnOkClick();
		}
		#endregion

		#region Event Handlers

		private void FormatAxesDlg_TabIndexChanged(object sender, EventArgs e)
		{
			// No refresh happens until an initialiser has created the shared lists. A refresh
			// reloads the combos of the newly selected page, so units or currencies added on one
			// page appear on the others.
			if (currencySymbolList != null && unitList != null)
			{
				if (tabControl.SelectedTab == yAxisTabPage)
				{
					yAxisControl.RefereshCombos();
				}
				if (tabControl.SelectedTab == secondaryYAxisTabPage)
				{
					secYAxisControl.RefereshCombos();
				}
				if (tabControl.SelectedTab == bubbleTabPage)
				{
					nfEditor.RefreshCombos();
				}
			}
		}

		private void value2_Validating(object sender, CancelEventArgs e)
		{
			if (value2.Enabled)
			{
				// The check only runs in manual mode. A value that rounds to zero or below shows a
				// warning, resets to 1 and cancels validation, which keeps focus on the spinner.
				// The automatic checkbox has CausesValidation turned off, so checking it does not
				// trigger this check.
				if (Math.Round(value2.Value, value2.DecimalPlaces) <= 0)
				{
					RuntimeUserMessage.DisplayWarningMessage(this, referenceBubbleValueMessage);
					value2.Value = 1;
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Handler for pressing the F1 button. It launches the help for this dialog,
		/// if there's a valid help id.
		/// </summary>
		/// <param name="sender">The object which raises this event. This should be the dialog.</param>
		/// <param name="hlpevent">Help event arguments.</param>
		private void FormatChartDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// The help id is the dialog's Tag, set to "0" by the designer. A failed conversion or
			// help lookup is ignored. Handled is still set, so the event is not passed on.
			try
			{
				try
				{
					SessionUI.ShowHelpTopic(this, (object)Convert.ToInt32(this.Tag));
				}
				catch
				{
				}
			}
			finally
			{
				hlpevent.Handled = true;
			}
		}

		/// <summary>
		/// Switch the layout of the text based on its first typed character.
		/// </summary>
		/// <param name="sender">The object that raised this event.</param>
		/// <param name="e">Event Arguments</param>
		private void OnTextChanged(object sender, EventArgs e)
		{
			// The text direction follows the first character only. Empty text keeps the direction
			// it already has.
			if (referenceBubbleTitleTextBox.Text.Length > 0)
			{
				System.Windows.Forms.RightToLeft currentRTL = CharType.IsCharacterRTL(referenceBubbleTitleTextBox.Text[0]) ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No;
				// The direction is only assigned when it changes, which avoids setting RightToLeft
				// again on every keystroke.
				if (referenceBubbleTitleTextBox.RightToLeft != currentRTL)
				{
					referenceBubbleTitleTextBox.RightToLeft = currentRTL;
				}
			}
		}
		#endregion

        /// <summary>
        /// Shared by all dialogs and set by the static constructor.
        /// </summary>
        private static string referenceBubbleValueMessage;

        private void cbAutomatic_CheckedChanged(object sender, System.EventArgs e)
        {
            // In automatic mode the spinner is disabled and reset to 1. This makes the Validating
            // handler skip it, and leaves a positive value behind if manual mode is chosen again.
            value2.Enabled = !this.cbAutomatic.Checked;
            if (!value2.Enabled)
                value2.Value = Convert.ToDecimal(1);
        }

        private void cbHideBubble_CheckedChanged(object sender, System.EventArgs e)
        {
            // Hiding the bubble also hides and locks its label. Showing the bubble again unchecks
            // the label box and unlocks it, so the label becomes visible again unless the user
            // rechecks it.
            this.cbHideLabel.Enabled = !cbHideBubble.Checked;
            this.cbHideLabel.Checked = this.cbHideBubble.Checked;
        }                        
	}
}
