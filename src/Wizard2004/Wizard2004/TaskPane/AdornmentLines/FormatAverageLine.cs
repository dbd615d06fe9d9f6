/*
 * Edits the chart policy's selected average line from a task pane. SetChartPolicy reads that line
 * and the policy's two linear axes, stores their scale ranges, and fills the child editors while
 * the refreshing flag is set, so the editors' change events are ignored. Each editor handler then
 * writes its value into the line, marks it selected and calls SaveAndRecalculate; most handlers
 * then call SetChartPolicy again to rebuild the pane from the updated line. The text box's
 * changing handler rejects values outside the stored range of the chosen axis. The axis radio
 * group moves the line between the two axes' average-line lists.
 */
using System;
using DevExpress.XtraEditors;
using Wizard2004;
using RenreTra;


namespace Wizard2004.TaskPane.AdornmentLines
{
    public partial class FormatAverageLine : BaseTaskPaneControl, IChartEditorTaskPaneControl
    {
        /// <summary>
        /// The line being edited, taken from selectedAverageLine in SetChartPolicy; every handler
        /// writes into it.
        /// </summary>
        private AverageLine mAverageLine;

        private LinearAxis ya = null;
        private LinearAxis yb = null;

        /// <summary>
        /// Scale ranges stored when SetChartPolicy runs and used by txbLineValue_EditValueChanging
        /// and rgSelYAxis_EditValueChanged; the yb pair is only refreshed when a second axis is
        /// present.
        /// </summary>
        private double yaMaxValue = 0.0;
        private double yaMinValue = 0.0;
        private double ybMaxValue = 0.0;
        private double ybMinValue = 0.0;

        // Values of the line
        private double oldWizardLineValue = 0.0;

        private bool hasYaAndYb;
        /// <summary>
        /// True while the pane sets its own controls from code; every handler except btnApply_Click
        /// returns at once while it is set, so loading the pane writes nothing back into the line.
        /// </summary>
        private bool refreshing;
        /// <summary>
        /// Whether the first rgLineValue item, the automatic choice, may be enabled for the line's
        /// current axis.
        /// </summary>
        private bool y1GroupValue;
        private bool oldY1RadioGroupValue;
        private bool oldY2RadioGroupValue;

        protected override UndoOperationEnum UndoOperation
        {
            // The three undo flags are combined with bitwise OR into one value.
            get { return UndoOperationEnum.ChangeOperation | UndoOperationEnum.SetValueOperation | UndoOperationEnum.AddOperation; }
        }

        /// <summary>
        /// Returns true without reloading while savingData is set, and false when the policy does
        /// not implement IAverageLines or has no selected line.
        /// </summary>
        public bool SetChartPolicy(object cp, TaskPaneEnum pane)
        {
            if (savingData)
                return true;


            this.chartPolicy = cp as IChartPolicy;

            if (chartPolicy is IAverageLines)
            {
                if (((IAverageLines)chartPolicy).selectedAverageLine == null)
                    return false;

                this.ya = chartPolicy is ILinearYAxis ? ((ILinearYAxis)chartPolicy).YAxis : null;
                this.yb = chartPolicy is ILinearY2Axis ? ((ILinearY2Axis)chartPolicy).Y2Axis : null;
                this.hasYaAndYb = this.yb != null;

                this.yaMaxValue = this.ya.ScaleMaxValue;
                this.yaMinValue = this.ya.ScaleMinValue;

                // True only when the line's axis has no calculated line yet and the chart supports
                // calculation.
                this.y1GroupValue = !((IAverageLines)chartPolicy).ChartHasCalculatedLine(((IAverageLines)chartPolicy).selectedAverageLine.YAxis) && AverageLine.ChartSupportCalculation(chartPolicy);
                // Since && binds tighter than ||, each value is (line on this axis side and
                // Automatic) or (the same calculation test as y1GroupValue).
                this.oldY1RadioGroupValue = Ext2.IsXorY(((AverageLine)((IAverageLines)chartPolicy).selectedAverageLine).YAxis) && ((WizardAdornmentLine)((IAverageLines)chartPolicy).selectedAverageLine).LineStatus == AdornmentLineStatus.Automatic || !((IAverageLines)chartPolicy).ChartHasCalculatedLine(((IAverageLines)chartPolicy).selectedAverageLine.YAxis) && AverageLine.ChartSupportCalculation(chartPolicy);
                this.oldY2RadioGroupValue = Ext2.IsX2orY2(((IAverageLines)chartPolicy).selectedAverageLine.YAxis) && ((WizardAdornmentLine)((IAverageLines)chartPolicy).selectedAverageLine).LineStatus == AdornmentLineStatus.Automatic || !((IAverageLines)chartPolicy).ChartHasCalculatedLine(((IAverageLines)chartPolicy).selectedAverageLine.YAxis) && AverageLine.ChartSupportCalculation(chartPolicy);

                if (hasYaAndYb && this.yb != null)
                {
                    // Store max and min values for Y2 axis.
                    this.ybMaxValue = this.yb.ScaleMaxValue;
                    this.ybMinValue = this.yb.ScaleMinValue;
                }

                this.mAverageLine = ((IAverageLines)chartPolicy).selectedAverageLine;
                // Set before the child editors are initialized so their ValueChanged events do not
                // save half-loaded values.
                this.refreshing = true;
                aaControl.InitLineAppearance(mAverageLine);
                ctlLineLabelDisplay.InitLineLabelDisplay(mAverageLine,false);

                // An automatic line shows its computed value in a disabled text box; a
                // user-entered line shows its stored Value and allows editing.
                if (mAverageLine.LineStatus == AdornmentLineStatus.Automatic)
                {
                    this.oldWizardLineValue = mAverageLine.GetCalculatedValue(chartPolicy);
                    this.rgLineValue.EditValue = true;
                    txbLineValue.Enabled = false;
                }
                else
                {
                    this.oldWizardLineValue = ((WizardAdornmentLine)mAverageLine).Value;
                    this.rgLineValue.EditValue = false;
                    this.rgLineValue.Properties.Items[0].Enabled = this.y1GroupValue;
                    txbLineValue.Enabled = true;
                }
                // Formatted with the invariant culture and "G", so 1234.5 is shown as "1234.5"
                // whatever the UI culture, matching the invariant parsing in the handlers.
                txbLineValue.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:G}", this.oldWizardLineValue);
               

                // Group Line Options (X or Y axis radiogroup). Only enable when we have two axis and a plotted series in both.
                grpSelYAxis.Visible = ((ILinearYAxis)chartPolicy).YAxis.HasDataPlotted && hasYaAndYb && ((ILinearY2Axis)chartPolicy).Y2Axis.HasDataPlotted;

                // In horizontal charts the line's axis is X or X2, so this test maps X as well as
                // Y to the Y choice.
                rgSelYAxis.EditValue = Ext2.IsXorY(mAverageLine.YAxis) ? DimensionEnum.Y : DimensionEnum.Y2;

                numberFormatEditor1.InitializeFormatEditor();
                numberFormatEditor1.RefreshNumberFormat(((WizardAdornmentLine)(mAverageLine)).ValueNumberFormat, true, true, true);
                numberFormatEditor1.RefreshCombos();
                this.refreshing = false;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Copies width, colour and dash style from the appearance editor into the line.
        /// </summary>
        private void ctlLinearAaControl_AALinearAaControlChanged(object sender, EventArgs e)
        {
            if (refreshing)
                return;

            mAverageLine.LineWidth = aaControl.LineWidth;
            mAverageLine.Color = aaControl.LineColor;
            mAverageLine.LineDashStyle = aaControl.LineStyle;
            mAverageLine.Selected = true;
            SaveAndRecalculate();
        }

        /// <summary>
        /// Copies the label's title text, value-in-label and title settings into the line.
        /// </summary>
        private void ctlLineLabelDisplay1_ControlChanged(object sender, EventArgs e)
        {
            if (refreshing)
                return;

            mAverageLine.TitleInLabelText = ctlLineLabelDisplay.TitleInLabel;
            mAverageLine.ValueInLabelText = ctlLineLabelDisplay.ValueInLabel;
            mAverageLine.Title = ctlLineLabelDisplay.LabelTitle;
            mAverageLine.Selected = true;
            SaveAndRecalculate();
        }

        /// <summary>
        /// Shared by rgLineValue and txbLineValue; the closing SetChartPolicy call rebuilds the
        /// pane, so the text box's enabled state follows the new LineStatus.
        /// </summary>
        private void groupLineValue_EditValueChanged(object sender, EventArgs e)
        {
            if (refreshing)
                return;

            //Calculated or user entered value for the line
            if (Convert.ToBoolean(this.rgLineValue.EditValue))
            {
                this.mAverageLine.LineStatus = AdornmentLineStatus.Automatic;
            }
            else
            {
                this.mAverageLine.LineStatus = AdornmentLineStatus.UserEntered;
                // The text is parsed with the invariant culture, like the other parsing calls
                // in this class.
                this.mAverageLine.Value =  Convert.ToDouble(this.txbLineValue.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            this.mAverageLine.Selected = true;
            SaveAndRecalculate();
            SetChartPolicy(chartPolicy, TaskPaneEnum.Formatting);
        }

        /// <summary>
        /// Runs before the text box accepts new text; cancelling keeps the previous text. With a Y
        /// range of 0 to 100, typing "150" shows RangeErrorMessage1 and is cancelled, while "100"
        /// is accepted because both bounds are inclusive.
        /// </summary>
        private void txbLineValue_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (this.refreshing)
                return;

            if (e.OldValue == null && e.NewValue == null)
                return;

            // The text is parsed with the invariant culture, and a trailing '.' is trimmed so that
            // a partly typed number such as "12." is still read. A null new value, or text that
            // cannot be read as a number, rejects the edit.
            string newText = e.NewValue as string;
            double tempValue;
            if (newText == null || !double.TryParse(newText.TrimEnd('.'), System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out tempValue))
            {
                e.Cancel = true;
                return;
            }

            // When Y2 is chosen but no second axis exists, no range check is made.
            if ((DimensionEnum)this.rgSelYAxis.EditValue == DimensionEnum.Y)
            {
                if (tempValue > this.yaMaxValue)
                {
                    Wizard2004.RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("AverageLine_RangeErrorMessage1"));
                    e.Cancel = true;
                    return;
                }
                else if (tempValue < this.yaMinValue)
                {
                    Wizard2004.RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("AverageLine_RangeErrorMessage3"));
                    e.Cancel = true;
                    return;
                }
            }
            else if (hasYaAndYb)
            {
                // Checked against the second axis range stored in SetChartPolicy, not the axis's
                // current scale.
                if (tempValue > this.ybMaxValue)
                {
                    Wizard2004.RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("AverageLine_RangeErrorMessage2"));
                    e.Cancel = true;
                    return;
                }
                else if (tempValue < this.ybMinValue)
                {
                    Wizard2004.RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("AverageLine_RangeErrorMessage4"));
                    e.Cancel = true;
                    return;
                }
            }

        }

        /// <summary>
        /// Marks the format as explicitly set and stores a clone rather than the editor's own
        /// instance.
        /// </summary>
        private void formatEditor1_ValueChanged(object sender, EventArgs e)
        {
            if (refreshing)
                return;

            mAverageLine.NumberFormatFollowsDefaults = false;
            mAverageLine.ValueNumberFormat = (NumberFormat)this.numberFormatEditor1.NumberFormat.Clone();
            mAverageLine.Selected = true;
            SaveAndRecalculate();
            SetChartPolicy(chartPolicy, TaskPaneEnum.Formatting);
        }

        /// <summary>
        /// Not guarded by refreshing: restores the line's settings from the policy, refreshes the
        /// number format editor from the restored format, then saves and rebuilds the pane.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            this.mAverageLine.Restore(chartPolicy);

            this.numberFormatEditor1.RefreshNumberFormat(((WizardAdornmentLine)(mAverageLine)).ValueNumberFormat, true, true, false);
            this.numberFormatEditor1.RefreshCombos();

            mAverageLine.Selected = true;
            SaveAndRecalculate();
            SetChartPolicy(this.chartPolicy, TaskPaneEnum.Formatting);
        }

        /// <summary>
        /// Returns unless the radio group reports IsModified, so a value set from code does not
        /// move the line.
        /// </summary>
        private void rgSelYAxis_EditValueChanged(object sender, EventArgs e)
        {
            if (refreshing)
                return;

            if (!this.rgSelYAxis.IsModified)
                return;

            // OldYAxis is recorded first so the list move below knows which axis the line came
            // from; in horizontal charts Y maps to X and Y2 to X2.
            this.mAverageLine.OldYAxis = this.mAverageLine.YAxis;
            if (chartPolicy.ChartOrientation == ChartOrientation.Horizontal)
                this.mAverageLine.YAxis = (DimensionEnum)rgSelYAxis.EditValue == DimensionEnum.Y ? DimensionEnum.X : DimensionEnum.X2;
            else
                this.mAverageLine.YAxis = (DimensionEnum)rgSelYAxis.EditValue;

            // Recalculate Values        
            this.y1GroupValue = !((IAverageLines)chartPolicy).ChartHasCalculatedLine(this.mAverageLine.YAxis) && AverageLine.ChartSupportCalculation(chartPolicy) || (Ext2.IsXorY(this.mAverageLine.YAxis) ? this.oldY1RadioGroupValue : this.oldY2RadioGroupValue);
            // Set before rgLineValue is changed from code so groupLineValue_EditValueChanged
            // ignores that change.
            this.refreshing = true;

            this.rgLineValue.Properties.Items[0].Enabled = this.y1GroupValue;
            // If Automatic was chosen but is not allowed on the new axis, the choice falls back to
            // user entered.
            if ((bool)this.rgLineValue.EditValue)
                this.rgLineValue.EditValue = this.y1GroupValue;

            if ((bool)this.rgLineValue.EditValue && this.y1GroupValue)
            {
                this.mAverageLine.LineStatus = AdornmentLineStatus.Automatic;
            }
            else
            {
                this.mAverageLine.LineStatus = AdornmentLineStatus.UserEntered;

                // A stored value outside the new axis range is replaced by the calculated value
                // when allowed, otherwise by the axis's next average value. With a Y2 range of 0
                // to 10 and a stored value of 50, the line gets a replacement; a stored 5 keeps
                // the text box value.
                if (Ext2.IsX2orY2(this.mAverageLine.YAxis) && chartPolicy is ILinearY2Axis && (oldWizardLineValue > this.ybMaxValue || oldWizardLineValue < this.ybMinValue))
                {
                    if (this.y1GroupValue)
                        this.mAverageLine.Value = this.mAverageLine.GetCalculatedValue(chartPolicy);
                    else
                        this.mAverageLine.Value = ((ILinearY2Axis)this.chartPolicy).Y2Axis.CalculateNextAverageLineValue();
                }
                else if (Ext2.IsXorY(this.mAverageLine.YAxis) && chartPolicy is ILinearYAxis && (oldWizardLineValue > this.yaMaxValue || oldWizardLineValue < this.yaMinValue))
                {
                    if (this.y1GroupValue)
                        this.mAverageLine.Value = this.mAverageLine.GetCalculatedValue(chartPolicy);
                    else
                        this.mAverageLine.Value = ((ILinearYAxis)this.chartPolicy).YAxis.CalculateNextAverageLineValue();
                }
                else
                    this.mAverageLine.Value = Convert.ToDouble(this.txbLineValue.Text, System.Globalization.CultureInfo.InvariantCulture);
            }

            // The line is moved between the two axes' lists only when its axis side actually
            // changed.
            if (Ext2.IsXorY(this.mAverageLine.YAxis))
            {
                if (this.mAverageLine.OldYAxis != this.mAverageLine.YAxis && Ext2.IsX2orY2(this.mAverageLine.OldYAxis))
                {
                    ((ILinearY2Axis)chartPolicy).Y2Axis.GetAverageLines().Remove(this.mAverageLine);
                    ((ILinearYAxis)chartPolicy).YAxis.GetAverageLines().Add(this.mAverageLine);
                }
            }
            else if (this.mAverageLine.OldYAxis != this.mAverageLine.YAxis && Ext2.IsXorY(this.mAverageLine.OldYAxis))
            {
                ((ILinearYAxis)chartPolicy).YAxis.GetAverageLines().Remove(this.mAverageLine);
                ((ILinearY2Axis)chartPolicy).Y2Axis.GetAverageLines().Add(this.mAverageLine);
            }

            // Cleared before saving so that the following SetChartPolicy call reloads the pane
            // normally.
            this.refreshing = false;
            this.mAverageLine.Selected = true;
            SaveAndRecalculate();
            SetChartPolicy(chartPolicy, TaskPaneEnum.Formatting);
        }
    }
    
}
