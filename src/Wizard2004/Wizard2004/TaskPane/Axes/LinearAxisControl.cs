/*
 * Lets the user edit one chart axis, linear or log, in a task pane. InitializeLinearAxisFormat
 * binds the control to an axis and a chart policy (kept in fb) and fills the editors from them,
 * and SaveChanges writes the editors back. The initializing flag is set while editors are filled
 * from code, so the change handlers stay quiet and report only user edits through OnValueChanged
 * or OnEditValueChanged. The scale min, max and interval are checked against the axis's current
 * scale: errors show through err when an editor is validated, and are skipped without a message
 * when saving. Turning log on or off replaces the axis object, either by building a LogAxis or
 * LinearAxis and storing it in the policy, or by setting a log flag on the policy and reading the
 * axis back.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Wizard2004.Properties;
using System.Collections.Generic;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using System.Linq;
using System.Xml.Serialization;
using SYROREL.Utils;
using System.Drawing.Design;
namespace Wizard2004.TaskPane.Axes
{
    /// <summary>
    /// typically used by line and bar charts
    /// </summary>
    public partial class LinearAxisControl : BaseValueChangedControl
    {
        /// <summary>
        /// The axis being edited; the log toggle can replace it with a new object, so later reads
        /// and saves use whatever is stored here.
        /// </summary>
        LinearAxis axis;
        /// <summary>
        /// Copied from axis.Convertable on each init; decides whether the log checkbox is shown.
        /// </summary>
        bool allowConvert;
        /// <summary>
        /// Chooses which policy property receives the axis after a log conversion.
        /// </summary>
        bool isSecundaryAxis;
        NumberFormatPresenter nfPresenter;

        /// <summary>
        /// Read only inside InitializeLinearAxisFormat to show or hide the reverse checkbox, so set
        /// it before that call.
        /// </summary>
        public bool AllowReverse { get; set; }
        /// <summary>
        /// Read only inside InitializeLinearAxisFormat to show or hide the zero-line checkbox.
        /// </summary>
        public bool AllowZeroLine { get; set; }

        /// <summary>
        /// Localized messages for the scale editors, read from resources once per type.
        /// </summary>
        private static string InvalidScaleMax = Resources.The_Max_Value_must_be_greater_;
        private static string InvalidScaleMaxDataMax = Resources.This_value_for_Max_is_less_tha;
        private static string InvalidScaleMin = Resources.The_Min_Value_must_be_less_tha;
        private static string InvalidScaleMinDataMin = Resources.This_value_for_Min_is_greater_;
        private static string AdjustScaleMax = Resources.The_Tick_Interval_will_increas;
        private static string InvalidTickInterval = Resources.The_Tick_Interval_must_be_posi;
        private static string InvalidScaleForLogAxis = Resources.Log_Axis_scale_must_be_greater;
        
        public LinearAxisControl()
        {
            InitializeComponent();

            // Maps false to all tick labels and true to top only; the default of false lets
            // SaveChanges cast EditValue to bool even before an axis is bound.
            DevExExtender.Init(uxFormatOuterTicLabelsOnly, new ValueDescriptionPair[]{
                new ValueDescriptionPair(false, Resources.All),
                new ValueDescriptionPair(true, Resources.Top_Only)
            }, false);
            uxFormatOuterTicLabelsOnly.EditValue = false;

            DevExExtender.Init(uxTitleOrientation, new ValueDescriptionPair[]{
                new ValueDescriptionPair(OrientationEnum.Horizontal, Resources.Horizontal),
                new ValueDescriptionPair(OrientationEnum.HorizontalMixed, Resources.HorizontalAligned),
                new ValueDescriptionPair(OrientationEnum.Vertical, Resources.Vertical),
            }, false);
            uxTitleOrientation.EditValue = OrientationEnum.Horizontal;

            // The designer items are replaced so the radio values are booleans, true meaning
            // computed; SetScaleUI and SaveChanges cast EditValue to bool.
            uxScaleComputed.Properties.Items.Clear();
            uxScaleComputed.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(true, Resources.Computed),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(false, Resources.Manual)
            });

            lineStyle.Caption = Resources.Line_Style;

            // Number format edits go straight to OnValueChanged, with no check of the initializing
            // flag.
            nfPresenter = new NumberFormatPresenter(uxNumberFormatInBox.uxNumberFormat);
            nfPresenter.ValueChanged += (sender, e) =>
            {
                OnValueChanged();
            };
        }
        protected override bool SetControls()
        {
            return true;    // don't depend on an out-of-date selected-cb
        }

        /// <summary>
        /// Returns at once while data is being saved or when axis is null; otherwise it must run
        /// before SaveChanges, which dereferences axis and fb. The initializing flag stops the
        /// editor writes below from raising change notifications.
        /// </summary>
        public void InitializeLinearAxisFormat(IChartPolicy cp, LinearAxis axis, bool isSecondary = false)
        {
            if (savingData) return;

            if (axis == null) return;
            initializing = true;

            isSecundaryAxis = isSecondary;

            this.fb = cp;

            this.axis = axis;

            allowConvert = axis.Convertable;

            this.checkBoxReverseDirection.Visible = AllowReverse;
            this.checkBoxReverseDirection.Checked = this.axis.IsScaleReversed;

            this.checkBoxHideZeroLine.Visible = AllowZeroLine;
            // The checkbox stores the inverse: checked means the zero line is hidden.
            this.checkBoxHideZeroLine.Checked = !this.axis.IsZeroLineVisible;

            // Grid lines are offered only when the axis reports them available and the policy is
            // neither a Marimekko nor an area chart policy.
            this.checkBoxShowGridLines.Enabled =
                this.checkBoxShowGridLines.Visible = axis.AreGridLinesAvailable() && !(fb is MarimekkoChartPolicy) && !(fb is AreaChartPolicy);
            // Outer tick label format and title orientation are shown only for X and Y dimension
            // axes.
            pnlFormatOuterTicLabelsOnly.Visible =
                uxTitleOrientation.Visible =
                uxTitleOrientationLabel.Visible = axis.Dimension == DimensionEnum.XAxis || axis.Dimension == DimensionEnum.YAxis;

            UpdateDisplay();

            // only initialize the cc for non-100%
            // the control used for this determination is the
            // same as here, NFS.label
            if (!this.axis.IsHundredPercent)
                nfPresenter.InitializeCurrencyAndUnits(new CurrencySource(), new UnitSource());

            // might have to transform here for the 100% % thing
            nfPresenter.Present(this.axis.NumberFormat, !this.axis.IsHundredPercent);

            lineStyle.Init(axis.AxisLineStyle);

            initializing = false;
        }

        /// <summary>
        /// Copies axis and policy state into the editors; several checkboxes hold hidden flags, so
        /// checkBoxVisible checked means axis.Visible is false. Also run after each manual scale
        /// edit.
        /// </summary>
        private void UpdateDisplay()
        {
            checkBoxUseLog.Visible = allowConvert;
            // Log axes get no interval editor, so the interval is cleared and disabled.
            SetIntervalUX(axis is LogAxis ? true : false);


            textBoxTitle.EditValue = axis.Title;
            checkBoxVisible.Checked = !axis.Visible;
            checkBoxHideLabels.Checked = axis.AreLabelsHidden;
            checkBoxHideTicks.Checked = axis.AreTickMarksHidden;
            checkBoxHideAxisTitle.Checked = axis.IsAxisLabelHidden;
            uxHideAxisLine.Checked = axis.IsLineHidden;
            checkBoxShowGridLines.Checked = axis.IsGridLinesVisible;
            uxTitleOrientation.EditValue = fb.VerticalAxisTitleOrientation;
            uxFormatOuterTicLabelsOnly.EditValue = fb.FormatOuterTicLabelsOnly;

            if (axis.Type() != AxisType.LEFT)
            {
                uxTitleOrientation.EditValue = fb.VerticalAxisTitleOrientation;
            }
            // Clearing IsModified keeps this programmatic value from counting as a user choice in
            // uxTitleOrientation_EditValueChanged and SaveChanges.
            uxTitleOrientation.IsModified = false;

            SetScaleUI();
        }

        /// <summary>
        /// Saves and restores the caller's initializing value, so a call made during
        /// InitializeLinearAxisFormat leaves the flag set until that method clears it.
        /// </summary>
        private void SetScaleUI()
        {
            bool diddleInit = initializing;
            initializing = true;

            // switching data may have changed range
            uxTitleOrientation.IsModified = false;
            uxScaleComputed.IsModified = false;
            uxScaleComputed.EditValue = axis.IsScaleComputed;
            // set increments
            double inc = axis.GetStep(axis.ScaleMaxValue - axis.ScaleMinValue, true, true);

            // Spin step is one unit in the last decimal place of the finer bound: if max gives 1
            // place and min 0, dec is 1 and the step is 10^-1 = 0.1; percentage formats use at
            // least 2 places, giving 0.01.
            int decMax = NumberFormat.ComputeDecimalPlaces(axis.ScaleMaxValue);
            int decMin = NumberFormat.ComputeDecimalPlaces(axis.ScaleMinValue);
            int dec = Math.Max(decMax, decMin);
            if (axis.NumberFormat.ShowAsPercentage && dec < 2)
                dec = 2;
            inc = Math.Pow(10, -dec);
            textBoxMax.Properties.Increment = textBoxMin.Properties.Increment = (decimal)inc;

            // The interval step uses the finer of the interval's own decimal places and the
            // bounds' places.
            dec = Math.Max(NumberFormat.ComputeDecimalPlaces(axis.MajorScaleInterval), dec);
            if (axis.NumberFormat.ShowAsPercentage && dec < 2)
                dec = 2;
            inc = Math.Pow(10, -dec);
            textBoxInterval.Properties.Increment = (decimal)inc;

            textBoxMax.Value = (decimal)axis.ScaleMaxValue;
            textBoxMin.Value = (decimal)axis.ScaleMinValue;
            // A disabled interval editor (log axis) stays blank instead of showing a value.
            if (textBoxInterval.Enabled)
            {
                textBoxInterval.Value = (decimal)axis.MajorScaleInterval;
            }

            int decs = axis.NumberFormat.CalculatedDecimalPlaces;
            if (axis.NumberFormat.ShowAsPercentage)
                decs += 2;
            string fmt = decs == 0 ? "#,##0" : "";
            fmt = "";
            textBoxMax.Properties.DisplayFormat.FormatString = fmt;
            textBoxMin.Properties.DisplayFormat.FormatString = fmt;
            textBoxInterval.Properties.DisplayFormat.FormatString = fmt;

            // clear errors
            err.SetError(textBoxMax, "");
            err.SetError(textBoxMin, "");
            err.SetError(textBoxInterval, "");

            // Scale editing is possible only when the axis has data plotted and series assigned.
            pnlScale.Enabled = axis.HasDataPlotted && axis.HasSeriesAssigned;

            // Log is allowed only for positive data minimum and, with a manual scale, a positive
            // scale minimum; a data minimum of 0 disables it.
            checkBoxUseLog.Enabled = axis.MinValue > 0
                && (axis.IsScaleComputed || axis.ScaleMinValue > 0);

            initializing = diddleInit;
        }

        /// <summary>
        /// Writes editor state into axis and fb. Manual scale values are written only if they pass
        /// validation, otherwise the axis keeps its old value with no message. Checks use the
        /// axis's scale as updated so far, in the order interval, max, min: with an old scale 0..10
        /// and entries min 20, max 30, max 30 passes against old min 0 and is stored, then min 20
        /// passes against the new max 30.
        /// </summary>
        protected override bool SaveChanges()
        {
            axis.Title = textBoxTitle.Text;
            axis.Visible = !checkBoxVisible.Checked;
            axis.AreTickMarksHidden = checkBoxHideTicks.Checked;
            axis.AreLabelsHidden = checkBoxHideLabels.Checked;
            axis.IsAxisLabelHidden = checkBoxHideAxisTitle.Checked;
            axis.IsLineHidden =  uxHideAxisLine.Checked;

            // must know this since max/min are not valid before next lines
            axis.IsGridLinesVisible = this.checkBoxShowGridLines.Checked;

            // Captured before the overwrite so a 100% axis is recomputed only when the user
            // switches to computed.
            var isScaleCompChanged = axis.IsScaleComputed != (bool)uxScaleComputed.EditValue;
            axis.IsScaleComputed = (bool)uxScaleComputed.EditValue;

            // scale increment, min, max
            if (!axis.IsScaleComputed)
            {
                if (ValidateInterval(true))
                {
                    axis.MajorScaleInterval = (double)(double)textBoxInterval.Value;
                }

                if (ValidateMax(true))
                {
                    axis.ScaleMaxValue = (double)(double)textBoxMax.Value;
                }
                if (ValidateMin(true))
                {
                    axis.ScaleMinValue = (double)(double)textBoxMin.Value;
                }
            }
            else if (axis.IsHundredPercent && isScaleCompChanged)
            {
                // recompute 100% axis if appropriate.
                axis.SetAxis100Percent();
            }
            axis.IsZeroLineVisible = !checkBoxHideZeroLine.Checked;
            axis.IsScaleReversed = checkBoxReverseDirection.Checked;

            bool decimalPlaces = axis.NumberFormat.TrimTrailingZeros;
            axis.NumberFormat.TrimTrailingZeros = decimalPlaces;

            // The label is restored only when the user changed the orientation and the label
            // status is None.
            if (uxTitleOrientation.IsModified && axis.Label.Status == LabelStatusEnum.None)
            {
                axis.Label.Restore();
            }
            fb.VerticalAxisTitleOrientation = (OrientationEnum)uxTitleOrientation.EditValue;
            fb.FormatOuterTicLabelsOnly = (bool)uxFormatOuterTicLabelsOnly.EditValue;

            return true;
        }

        protected void ux_EditValueChanged(object sender, EventArgs e)
        {
            OnEditValueChanged(sender, e);
        }
        /// <summary>
        /// Reacts only to a user change outside initialization, then refreshes the scale editors
        /// for the new mode.
        /// </summary>
        private void uxScaleComputed_EditValueChanged(object sender, EventArgs e)
        {
            if (!initializing && uxScaleComputed.IsModified )
            {
                OnValueChanged();
                SetScaleUI();
            }
        }

        /// <summary>
        /// Returns whether the min editor is usable; with noMessage false it also puts the reason
        /// on err. A log axis needs min above 0, and min must stay below the axis's current
        /// ScaleMaxValue. Errors are cleared in SetScaleUI, not here.
        /// </summary>
        private bool ValidateMin(bool noMessage = true)
        {
            try
            {
                double min = Convert.ToDouble(textBoxMin.Value);
                if (axis is LogAxis && min <= 0)
                {
                    if (!noMessage)
                    {
                        err.SetError(textBoxMin, InvalidScaleForLogAxis);
                    }
                    return false;
                }
                if (min >= axis.ScaleMaxValue)
                {
                    if (!noMessage)
                    {
                        err.SetError(textBoxMin, InvalidScaleMin);
                    }
                    return false;
                }
            }
            catch (Exception)
            {
                // Any conversion failure counts as an invalid number.
                if (!noMessage)
                {
                    err.SetError(textBoxMin, RuntimeUserMessage.InvalidNumber);
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// Mirror of ValidateMin: max must be above 0 on a log axis and above the axis's current
        /// ScaleMinValue.
        /// </summary>
        private bool ValidateMax(bool noMessage = true)
        {
            try
            {
                double max = Convert.ToDouble(textBoxMax.Value);
                if (axis is LogAxis && max <= 0)
                {
                    if (!noMessage)
                    {
                        err.SetError(textBoxMax, InvalidScaleForLogAxis);
                    }
                    return false;
                }
                if (max <= axis.ScaleMinValue)
                {
                    if (!noMessage)
                    {
                        err.SetError(textBoxMax, InvalidScaleMax);
                    }
                    return false;
                }
            }
            catch (Exception)
            {
                if (!noMessage)
                {
                    err.SetError(textBoxMax, RuntimeUserMessage.InvalidNumber);
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// The interval must be positive and give at least one step over the current range once
        /// rounded by Convert.ToInt32. Range 10 with interval 15 gives 0.667, rounded to 1, and
        /// passes; interval 20 gives 0.5, rounded to even 0, and fails.
        /// </summary>
        private bool ValidateInterval(bool noMessage = true)
        {
            try
            {
                if (textBoxInterval.Value <= 0
                    || Convert.ToInt32((axis.ScaleMaxValue - axis.ScaleMinValue) / (double)textBoxInterval.Value) == 0)
                {
                    if (!noMessage)
                    {
                        err.SetError(textBoxInterval, InvalidTickInterval);
                    }
                    return false;
                }
            }
            catch
            {
                // Reached when Convert.ToInt32 overflows, as with a very small interval on a wide
                // range; the same message is shown.
                if (!noMessage)
                {
                    err.SetError(textBoxInterval, InvalidTickInterval);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// e.Cancel is not set, so focus can leave; the error icon and the selected text mark the
        /// bad entry.
        /// </summary>
        private void textBoxMin_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateMin(false))
            {
                textBoxMin.Select(0, textBoxMin.Text.Length);
            }
        }
        private void textBoxMax_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateMax(false))
            {
                textBoxMax.Select(0, textBoxMax.Text.Length);
            }
        }
        private void textBoxInterval_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateInterval(false))
            {
                textBoxInterval.Select(0, textBoxInterval.Text.Length);
            }
        }

        /// <summary>
        /// Sets the memo's reading direction from its first character and updates it only when it
        /// differs; an empty title keeps the current direction.
        /// </summary>
        private void textBoxTitle_EditValueChanged(object sender, EventArgs e)
        {
            if (textBoxTitle.Text.Length > 0)
            {
                // set direction according to language
                RightToLeft val = CharType.IsCharacterRTL(textBoxTitle.Text[0]) ? RightToLeft.Yes : RightToLeft.No;
                if (textBoxTitle.RightToLeft != val)
                {
                    textBoxTitle.RightToLeft = val;
                }
            }
            ux_EditValueChanged(sender, e);
        }
        private void numberFormatEditor1_ValueChanged(object sender, EventArgs e)
        {
            OnValueChanged();
        }

        /// <summary>
        /// Setting the checkbox here raises checkBoxUseLog_EditValueChanged, which returns early
        /// because callers set initializing or the value is unmodified.
        /// </summary>
        private void SetIntervalUX(bool isLog)
        {
            checkBoxUseLog.Checked = isLog;
            textBoxInterval.Enabled = !isLog;
            labelInterval.Enabled = !isLog;
            if (isLog)
            {
                textBoxInterval.EditValue = null;
            }
            else
            {
                textBoxInterval.Value = (decimal)axis.MajorScaleInterval;
            }
        }
        /// <summary>
        /// Handles only user toggles outside initialization. The interval editor is updated under
        /// initializing so its own handler stays silent, then the axis is converted.
        /// </summary>
        private void checkBoxUseLog_EditValueChanged(object sender, EventArgs e)
        {
            if (!checkBoxUseLog.IsModified || initializing) return;

            initializing = true;
            SetIntervalUX(checkBoxUseLog.Checked);
            initializing = false;

            // only if has convert ... :)
            if (axis.Convertable)
            {
                // The new axis is built from the old one with the same number format, so the
                // editor's later reads use the converted object.
                if (checkBoxUseLog.Checked)
                {
                    axis = new LogAxis(axis, axis.NumberFormat);
                }
                else
                {
                    axis = new LinearAxis(axis, axis.NumberFormat);
                }

                // A secondary axis goes to Y2 when the policy has a Y2 axis property, and to X
                // when the policy already holds a non-null X axis.
                if (isSecundaryAxis)
                {
                    if (fb is ILinearY2Axis)
                        (fb as ILinearY2Axis).Y2Axis = axis;
                    if (fb is ILinearXAxis && (fb as ILinearXAxis).XAxis != null)
                        (fb as ILinearXAxis).XAxis = axis;
                }
                else if (fb != null && fb is ILinearYAxis)
                {
                    (fb as ILinearYAxis).YAxis = axis;
                }
            }
            else
            {
                // If Log value is zero or below, display warning message.
                string msg = "";
                // Non-convertable axes are changed through the policy's log flag; the axis is then
                // read back from the policy, and any refusal message from CanConvert is put on the
                // log checkbox.
                if (isSecundaryAxis)
                {
                    IConvertableY2Axis convy2 = fb as IConvertableY2Axis;
                    if (convy2 != null)
                    {
                        convy2.Y2isLog = checkBoxUseLog.Checked;
                        if (!convy2.CanConvertY2(out msg))
                        {
                            err.SetError(checkBoxUseLog, msg);
                        }
                        axis = (convy2 as ILinearY2Axis).Y2Axis;
                    }
                    IConvertableXAxis convx = fb as IConvertableXAxis;
                    if (convx != null)
                    {
                        if (!convx.CanConvertX(out msg))
                        {
                            err.SetError(checkBoxUseLog, msg);
                        }
                        convx.XisLog = checkBoxUseLog.Checked;
                        axis = (convx as ILinearXAxis).XAxis;
                    }
                }
                else
                {
                    IConvertableYAxis convy = fb as IConvertableYAxis;
                    if (convy != null)
                    {
                        if (!convy.CanConvertY(out msg))
                        {
                            err.SetError(checkBoxUseLog, msg);
                        }
                        convy.YisLog = checkBoxUseLog.Checked;
                        axis = (convy as ILinearYAxis).YAxis;
                    }
                }
            }

            OnValueChanged();
        }
        private void lineStyle_ValueChanged(object sender, EventArgs e)
        {
            OnValueChanged();
        }

        /// <summary>
        /// Ignores invalid entries without a message; a valid manual entry switches the radio to
        /// manual, reports the change, then reloads all editors from the axis.
        /// </summary>
        private void Scale_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            if (sender == textBoxMax && !ValidateMax(true)) return;
            if (sender == textBoxMin && !ValidateMin(true)) return;
            if (sender == textBoxInterval && !ValidateInterval(true)) return;

            // switch back to manual if manually set
            uxScaleComputed.EditValue = false;

            ux_EditValueChanged(sender, e);

            UpdateDisplay();
        }
        /// <summary>
        /// Only user changes made outside initialization are reported.
        /// </summary>
        private void uxTitleOrientation_EditValueChanged(object sender, EventArgs e)
        {
            if (!uxTitleOrientation.IsModified || initializing) return;
            OnValueChanged();
        }
        /// <summary>
        /// Same guard as the title orientation handler, for the outer tick label format.
        /// </summary>
        private void uxScaleValues_EditValueChanged(object sender, EventArgs e)
        {
            if (!uxFormatOuterTicLabelsOnly.IsModified || initializing) return;
            OnValueChanged();
        }
    }
}
