/*
 * Wraps a set of editor controls as typed properties and change events: line color, dash style,
 * line and arrow width (each with an auto checkbox), start and end items from one shared list,
 * label title and parts, growth and average calculation, axis dimension and two number formats.
 * Almost every property reads or writes a control directly, so the view's own state is just the
 * update flag, the last average value and its bounds. Each control's change is routed through
 * OnValueChanged, which raises one specific event and then the general ValueChanged. Code that
 * fills the view should wrap its property writes in BeginUpdate and EndUpdate, so those writes
 * raise no events and skip the start/end and average-value checks.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Wizard2004.TaskPane
{
    public partial class FormatAdornmentLinesView : UserControl, IAdornmentLinesView, IPresentationViewBase
    {
        public FormatAdornmentLinesView()
        {
            InitializeComponent();

            // Every handler below passes its specific event to OnValueChanged, so one user edit
            // raises that event and then ValueChanged, unless an update is in progress.
            uxColorCombo.ValueChanged += (sender, e) => { OnValueChanged(ColorChanged); };
            uxColorIsAuto.CheckedChanged += (sender, e) => { OnValueChanged(ColorIsAutoChanged); };
            uxLineStyleCombo.SelectedIndexChanged += (sender, e) => { OnValueChanged(DashStyleChanged); };
            uxLineStyleIsAuto.CheckedChanged += (sender, e) => { OnValueChanged(DashStyleIsAutoChanged); };
            uxLineWidth.ValueChanged += (sender, e) => { OnValueChanged(LineWidthChanged); };
            uxLineWidthIsAuto.CheckedChanged += (sender, e) => { OnValueChanged(LineWidthIsAutoChanged); };
            uxLineArrowWith.ValueChanged += (sender, e) => { OnValueChanged(ArrowWidthChanged); };
            uxArrowWidthIsAuto.CheckedChanged += (sender, e) => { OnValueChanged(ArrowWidthIsAutoChanged); };
            uxStart.SelectedIndexChanged += (sender, e) => { OnValueChanged(StartSelectedIndexChanged); };
            // The changing handlers can cancel a selection before it is applied, which keeps start
            // and end on different items; see uxEnd_EditValueChanging.
            uxStart.EditValueChanging += uxStart_EditValueChanging;
            uxEnd.SelectedIndexChanged += (sender, e) => { OnValueChanged(EndSelectedIndexChanged); };
            uxEnd.EditValueChanging += uxEnd_EditValueChanging;
            // The designer buffers this editor's change event with a 100 ms delay, so TitleChanged
            // follows a pause in typing rather than each keystroke.
            editLabel.EditValueChanged += (sender, e) => { OnValueChanged(TitleChanged); };
            checkBoxShowTitle.CheckedChanged += (sender, e) => { OnValueChanged(IncludeTitleInLabelChanged); };
            checkBoxShowValue.CheckedChanged += (sender, e) => { OnValueChanged(IncludeValueInLabelChanged); };
            checkBoxShowNumber.CheckedChanged += (sender, e) => { OnValueChanged(IncludeNumberInLabelChanged); };
            checkBoxShowPercent.CheckedChanged += (sender, e) => { OnValueChanged(IncludePercentInLabelChanged); };
            uxUseBarsAsYears.CheckedChanged += (sender, e) => { OnValueChanged(UseBarsAsYearsChanged); };
            // ShowAsCAGR reads this radio value inverted.
            uxGrowthCalculation.EditValueChanged += (sender, e) =>{ OnValueChanged(ShowAsCAGRChanged); };
            uxAverageCalculation.EditValueChanged += (sender, e) =>{ OnValueChanged(AverageValueChanged); };
            // AverageValueChanged has two sources: a change of the radio choice and a completed
            // validation of the typed value. Validating runs before Validated, so by this point
            // unparsable text has been restored and out-of-range numbers clamped.
            uxAverageValue.Validated += (sender, e) => { OnValueChanged(AverageValueChanged); };
            uxAverageValue.Validating += uxAverageValue_Validating;
            uxLineAxisDimension.EditValueChanged += (sender, e) =>{ OnValueChanged(AxisDimensionChanged); };
            numberFormatNumber.ValueChanged += (sender, e) => { OnValueChanged(ValueNumberFormatChanged); };
            numberFormatPercent.ValueChanged += (sender, e) => { OnValueChanged(PercentNumberFormatChanged); };
            buttonRestoreDefaults.Click += (sender, e) => { OnValueChanged(DefaultsRestored); };
        }

        public event EventHandler<EventArgs> DefaultsRestored;
        public event EventHandler<EventArgs> ValueChanged;
        public event EventHandler<EventArgs> ColorChanged;
        public event EventHandler<EventArgs> ColorIsAutoChanged;
        public event EventHandler<EventArgs> DashStyleChanged;
        public event EventHandler<EventArgs> DashStyleIsAutoChanged;
        public event EventHandler<EventArgs> LineWidthChanged;
        public event EventHandler<EventArgs> LineWidthIsAutoChanged;
        public event EventHandler<EventArgs> ArrowWidthChanged;
        public event EventHandler<EventArgs> ArrowWidthIsAutoChanged;
        public event EventHandler<EventArgs> StartSelectedIndexChanged;
        public event EventHandler<EventArgs> EndSelectedIndexChanged;
        public event EventHandler<EventArgs> TitleChanged;
        public event EventHandler<EventArgs> IncludeTitleInLabelChanged;
        public event EventHandler<EventArgs> IncludeValueInLabelChanged;
        public event EventHandler<EventArgs> IncludeNumberInLabelChanged;
        public event EventHandler<EventArgs> IncludePercentInLabelChanged;
        public event EventHandler<EventArgs> UseBarsAsYearsChanged;
        public event EventHandler<EventArgs> ShowAsCAGRChanged;
        public event EventHandler<EventArgs> AverageValueChanged;
        public event EventHandler<EventArgs> AxisDimensionChanged;
        public event EventHandler<EventArgs> ValueNumberFormatChanged;
        public event EventHandler<EventArgs> PercentNumberFormatChanged;

        /// <summary>
        /// A single flag, not a counter: after nested BeginUpdate calls, the first EndUpdate
        /// already turns suppression off.
        /// </summary>
        protected bool updating;

        /// <summary>
        /// Both events are raised with a null sender and null arguments, so handlers must not read
        /// either; subscribers learn what changed only from which event fired, then read the view's
        /// properties. Nothing is raised while updating is set.
        /// </summary>
        public void OnValueChanged(EventHandler<EventArgs> action)
        {
            if (updating)
            {
                return;
            }

            if(action != null)
            {
                action(null, null);
            }

            if (ValueChanged != null)
            {
                ValueChanged(null, null);
            }
        }

        public void BeginUpdate()
        {
            updating = true;
        }

        public void EndUpdate()
        {
            updating = false;
        }

        public Wizard2004.WizColor Color
        {
            get { return uxColorCombo.Color; }
            set { uxColorCombo.Color = value; }
        }

        public bool ColorIsAuto
        {
            get { return uxColorIsAuto.Checked; }
            set { uxColorIsAuto.Checked = value; }
        }

        public DashStyle DashStyle
        {
            // The combo's item index is used directly as the DashStyle value, so its five items
            // must stay in enum order: index 2 reads as DashStyle.Dot, and setting DashStyle.Dot
            // selects index 2.
            get { return (DashStyle)uxLineStyleCombo.SelectedIndex; }
            set { uxLineStyleCombo.SelectedIndex = (int)value; }
        }

        public bool DashStyleIsAuto
        {
            get { return uxLineStyleIsAuto.Checked; }
            set { uxLineStyleIsAuto.Checked = value; }
        }

        public float LineWidth
        {
            // The designer limits this editor to 0.25 through 50 in steps of 0.25; the float is
            // converted to decimal on write and read back as a float.
            get { return uxLineWidth.ValueAsFloat; }
            set { uxLineWidth.Value = Convert.ToDecimal(value); }
        }

        public bool LineWidthIsAuto
        {
            get { return uxLineWidthIsAuto.Checked; }
            set { uxLineWidthIsAuto.Checked = value; }
        }

        public float ArrowWidth
        {
            // The designer limits this editor to 1 through 100, shown with one decimal place.
            get { return uxLineArrowWith.ValueAsFloat; }
            set { uxLineArrowWith.Value = Convert.ToDecimal(value); }
        }

        public bool ArrowWidthIsAuto
        {
            get { return uxArrowWidthIsAuto.Checked; }
            set { uxArrowWidthIsAuto.Checked = value; }
        }

        /// <summary>
        /// Write-only; shows or hides the arrow-width label, editor and auto checkbox together.
        /// </summary>
        public bool ArrowWidthVisible
        {
            set
            {
                labelArrowWidth.Visible = value;
                uxLineArrowWith.Visible = value;
                uxArrowWidthIsAuto.Visible = value;
            }
        }

        public bool GroupPositionVisible
        {
            set { groupPosition.Visible = value; }
        }

        public List<object> BarSegmentDataSource
        {
            // A null list is ignored and the current items stay. Both combos get the same list in
            // the same order, so StartSelectedIndex and EndSelectedIndex are positions in the
            // caller's list, and both start at index 0.
            set
            {
                if (value != null)
                {
                    InitializeCombo(uxStart, value);
                    InitializeCombo(uxEnd, value);
                }
            }
        }

        public int StartSelectedIndex
        {
            get { return uxStart.SelectedIndex; }
            set { uxStart.SelectedIndex = value; }
        }

        public int EndSelectedIndex
        {
            get { return uxEnd.SelectedIndex; }
            set { uxEnd.SelectedIndex = value; }
        }

        public string Title
        {
            get { return editLabel.Text; }
            set { editLabel.Text = value; }
        }

        public bool IncludeTitleInLabel
        {
            get { return checkBoxShowTitle.Checked; }
            set { checkBoxShowTitle.Checked = value; }
        }

        public bool IncludeValueInLabel
        {
            get { return checkBoxShowValue.Checked; }
            set { checkBoxShowValue.Checked = value; }
        }

        public bool ValueInLabelIsVisible
        {
            set { checkBoxShowValue.Visible = value; }
        }

        public bool IncludeNumberInLabel
        {
            get { return checkBoxShowNumber.Checked; }
            set { checkBoxShowNumber.Checked = value; }
        }

        public bool NumberInLabelIsVisible
        {
            set { checkBoxShowNumber.Visible = value; }
        }

        public bool IncludePercentInLabel
        {
            get { return checkBoxShowPercent.Checked; }
            set { checkBoxShowPercent.Checked = value; }
        }

        public bool PercentInLabelIsVisible
        {
            set { checkBoxShowPercent.Visible = value; }
        }

        public bool GroupCalculationVisible
        {
            set { groupCalculation.Visible = value; }
        }

        public bool UseBarsAsYears
        {
            get { return uxUseBarsAsYears.Checked; }
            set { uxUseBarsAsYears.Checked = value; }
        }

        public bool UseBarsAsYearsEnable
        {
            set { uxUseBarsAsYears.Enabled = value; }
        }

        public bool ShowAsCAGR
        {
            // The radio group stores the opposite flag: EditValue false means CAGR. Only a boxed
            // false reads as true here; null or any other value reads as false.
            get { return false.Equals(uxGrowthCalculation.EditValue); }
            set { uxGrowthCalculation.EditValue = !value; }
        }

        public bool GrowthCalculationVisible
        {
            set { panelGrowthCalculation.Visible = value; }
        }

        /// <summary>
        /// The last value written through AverageValue; validation restores it when the typed text
        /// is not a number. Clamping in validation does not update it.
        /// </summary>
        private double averageValue;

        public double AverageValue
        {
            // The text must parse as a number in the current culture. The setter writes it with
            // the same culture, so values round-trip; uxAverageValue_Validating puts the value set
            // last back in place of text that does not parse.
            get { return Convert.ToDouble(uxAverageValue.Text); }
            set { uxAverageValue.Text = value.ToString(); averageValue = value; }
        }

        /// <summary>
        /// Both bounds default to 0 and are used only by validation; until they are set, any typed
        /// number other than 0 is clamped to 0.
        /// </summary>
        public double MaxAverageValue { get; set; }

        public double MinAverageValue { get; set; }

        public bool AverageValueIsCalculated
        {
            // True only when EditValue holds a boxed true; null or any other value reads as false.
            get { return true.Equals(uxAverageCalculation.EditValue); }
            set { uxAverageCalculation.EditValue = value; }
        }

        public bool AverageValueEnable
        {
            set { uxAverageValue.Enabled = value; }
        }

        public bool AverageValueVisible
        {
            set { panelAverageCalculation.Visible = value; }
        }

        public bool AverageCanBeCalculated
        {
            // Enables or disables only the first radio item; the other item stays selectable.
            set { uxAverageCalculation.Properties.Items[0].Enabled = value; }
        }

        public bool GroupAxisVisible
        {
            set { groupLineAxis.Visible = value; }
        }

        public DimensionEnum AxisDimension
        {
            // Unboxes EditValue, so the radio items' values loaded from resources must be
            // DimensionEnum values.
            get { return (DimensionEnum)uxLineAxisDimension.EditValue; }
            set { uxLineAxisDimension.EditValue = value; }
        }
		
	    public bool GroupNumberFormatVisible
        {
            set { groupNumberFormat.Visible = value; }
        }

        public Wizard2004.NumberFormat ValueNumberFormat
        {
            // Returns a copy, so the caller can change it without affecting what the combo holds.
            get { return (Wizard2004.NumberFormat)numberFormatNumber.numberFormat.Clone(); }
            set
            {
                if (value != null)
                {
                    // The flags are written onto the caller's object before it is handed on, so
                    // the caller sees them changed too.
                    value.EnableShowAsPercent = true;
                    value.EnableNewLine = true;
                    numberFormatNumber.InitNumberFormat(value, true, true, true);
                }
            }
        }

        public Wizard2004.NumberFormat PercentNumberFormat
        {
            get { return (Wizard2004.NumberFormat)numberFormatPercent?.numberFormat.Clone(); }
            set
            {
                if (value != null)
                {
                    // Whatever the caller passed, the percent format is forced to show as a
                    // percentage and its show-as-percent option is turned off.
                    value.EnableShowAsPercent = false;
                    value.ShowAsPercentage = true;
                    value.EnableNewLine = true;
                    numberFormatPercent.InitNumberFormat(value, false, true, true);
                }
            }
        }

        public bool PercentNumberFormatVisible
        {
            set { tablePercentNF.Visible = value; }
        }

        private void InitializeCombo(ComboBoxEditEx cmb, List<object> items)
        {
            try
            {
                // Items are replaced inside a Properties update block; Sorted is cleared so each
                // item keeps its list position, which the index properties and the shared
                // start/end indexes rely on.
                cmb.Properties.BeginUpdate();
                cmb.Properties.Items.Clear();
                cmb.Properties.Sorted = false;

                foreach (var item in items)
                {
                    cmb.Properties.Items.Add(item);
                }

                // Any exception in these steps is logged and swallowed, so the caller sees no
                // error.
                cmb.SelectedIndex = 0;
                cmb.Properties.EndUpdate();
                cmb.SetDropDownRows();
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("Init Line Combos", ex);
            }
        }

        private void uxEnd_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (updating)
                return;

            // Cancels when the newly picked item is the one selected in uxStart, so start and end
            // never name the same item. With items A, B, C and start on B, picking B in end is
            // refused and end keeps its value. Skipped while updating, so code can set both
            // freely.
            e.Cancel = e.NewValue.Equals(uxStart.SelectedItem);
        }

        private void uxStart_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (updating)
                return;

            // Mirrors uxEnd_EditValueChanging: a start equal to the current end item is refused.
            e.Cancel = e.NewValue.Equals(uxEnd.SelectedItem);
        }

        private void uxAverageValue_Validating(object sender, CancelEventArgs e)
        {
            if (updating)
            {
                return;
            }

            double avgValue;

            // Text that does not parse, such as an emptied box, is refused: the value set last is
            // shown again. Validation is never cancelled, so focus can always leave.
            if (!double.TryParse(uxAverageValue.Text, out avgValue))
            {
                uxAverageValue.Text = averageValue.ToString();
            }
            else
            {
                // Out-of-range numbers are clamped through EditValue, not Text. With bounds 0 and
                // 100, typing 150 shows 100 and typing -5 shows 0; the field averageValue keeps
                // its old value.
                if (avgValue < this.MinAverageValue)
                {
                    uxAverageValue.EditValue = this.MinAverageValue;
                    return;
                }

                if (avgValue > this.MaxAverageValue)
                {
                    uxAverageValue.EditValue = this.MaxAverageValue;
                    return;
                }
            }
        }
    }
}
