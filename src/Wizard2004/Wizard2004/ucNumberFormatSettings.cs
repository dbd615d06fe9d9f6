/*
 * A user control that edits a number format: the style for negative numbers, the decimal separator
 * and the thousands separator, plus a "use system settings" box and an "auto" box. Before writing
 * any editor from code, the control clears that editor's IsModified flag, and every change handler
 * returns early when the flag is false, so only edits that leave the flag set raise ValueChanged.
 * Such an edit to any value unchecks both boxes. Checking "use system" loads values from the
 * current culture, and checking "auto" loads them from NumberFormat after reloading
 * Settings.Current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Globalization;

namespace Wizard2004 {
    public partial class ucNumberFormatSettings : UserControl {
        /// <summary>
        /// The designer's item lists are replaced with the NumberFormat lists. The negative-format
        /// editor is bound to NegativeFormats, and index 0 (parentheses) is selected.
        /// </summary>
        public ucNumberFormatSettings() {
            InitializeComponent();
            //override the settings the designer generated set
            uxDecimalSeparator.Properties.Items.Clear();
            uxDecimalSeparator.Properties.Items.AddRange(NumberFormat.DecimalSeparators);
            uxThousandsSeparator.Properties.Items.Clear();
            uxThousandsSeparator.Properties.Items.AddRange(NumberFormat.ThousandsSeparators);
            DevExExtender.Init(this.uxNegativeFormat, NegativeFormats, true);
            this.uxNegativeFormat.SelectedIndex = 0;
        }

        [Category("Data")]
        public event EventHandler<EventArgs> ValueChanged;
        [Category("Data")]
        public bool ShowUseSystemSettings {
            get {
                return uxUseSystem.Visible;
            }
            set {
                uxUseSystem.IsModified = false;
                // The checkbox and its label are shown or hidden together.
                uxUseSystem.Visible = uxUseSystemLabel.Visible = value;
            }
        }
        [Category("Data")]
        public bool ShowAuto {
            get { return uxAuto.Visible; }
            set { uxAuto.Visible = uxAutoLabel.Visible = value; }
        }
        [Category("Data")]
        public bool UseSystemSettings {
            get {
                return uxUseSystem.Checked;
            }
            set {
                uxUseSystem.IsModified = false;
                uxUseSystem.Checked = value;
                // Checking the box loads the culture's values right away. Unchecking it keeps
                // whatever values are shown.
                if (uxUseSystem.Checked) InitWithSystemSettings();
            }
        }
        [Category("Data")]
        public bool IsCustom
        {
            get
            {
                return !uxAuto.Checked;
            }
            set
            {
                uxAuto.Checked = !value;
                uxAuto.IsModified = false;
            } 
        }
        [Category("Data")]
        public NegativeNumberFormatStyleEnum NegativeNumberFormat {
            get { return (NegativeNumberFormatStyleEnum) uxNegativeFormat.EditValue; }
            set {
                uxNegativeFormat.IsModified = false;
                // While "use system" is checked, writes are ignored so the culture's values stay.
                // The same rule holds for both separator setters.
                if (!uxUseSystem.Checked) uxNegativeFormat.EditValue = value;
            }
        }

        [Category("Data")]
        public string DecimalSeparator {
            get {
                return uxDecimalSeparator.Text;
            }
            set {
                uxDecimalSeparator.IsModified = false;
                if (!uxUseSystem.Checked) {
                    // A value missing from the list is appended so the combo can show it. A null
                    // or empty value is not added but is still assigned.
                    if (!string.IsNullOrEmpty(value) && !uxDecimalSeparator.Properties.Items.Contains(value)) uxDecimalSeparator.Properties.Items.Add(value);

                    uxDecimalSeparator.EditValue = value;
                }
            }
        }

        [Category("Data")]
        public string ThousandsSeparator {
            get {
                return uxThousandsSeparator.Text;
            }
            set {
                // A no-break space (U+00A0) becomes an ordinary space, the same as
                // InitWithSystemSettings does, so both paths match one list entry.
                if (value == "\u00A0") value = " ";
                uxThousandsSeparator.IsModified = false;
                if (!uxUseSystem.Checked) {
                    if (!string.IsNullOrEmpty(value) && !uxThousandsSeparator.Properties.Items.Contains(value)) uxThousandsSeparator.Properties.Items.Add(value);

                    uxThousandsSeparator.EditValue = value;
                }

            }
        }

        /// <summary>
        /// Order matters: the constructor selects index 0 as the default.
        /// </summary>
        public static readonly ValueDescriptionPair[] NegativeFormats = new ValueDescriptionPair[] {
            new ValueDescriptionPair(NegativeNumberFormatStyleEnum.Parentheses, "(1.1)"),
            new ValueDescriptionPair(NegativeNumberFormatStyleEnum.LeadingMinus, "-1.1"),
            new ValueDescriptionPair(NegativeNumberFormatStyleEnum.LeadingMinusWithSpace, "- 1.1"),
            new ValueDescriptionPair(NegativeNumberFormatStyleEnum.TrailingMinus, "1.1-"),
            new ValueDescriptionPair(NegativeNumberFormatStyleEnum.TrailingMinusWithSpace, "1.1 -"),
            new ValueDescriptionPair(NegativeNumberFormatStyleEnum.None, "1.1")
    };

        public void InitWithSystemSettings() {
            int negPattern = CultureInfo.CurrentCulture.NumberFormat.NumberNegativePattern;
            // A pattern above the item count falls back to 1. The pattern number is cast straight
            // to the enum; .NET patterns 0 to 4 are "(n)", "-n", "- n", "n-" and "n -", the same
            // order as the first five entries of NegativeFormats.
            if (negPattern > uxNegativeFormat.Properties.Items.Count) negPattern = 1;
            uxNegativeFormat.IsModified = false;
            uxNegativeFormat.EditValue = (NegativeNumberFormatStyleEnum)negPattern;

            String separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (!uxDecimalSeparator.Properties.Items.Contains(separator)) uxDecimalSeparator.Properties.Items.Add(separator);
            uxDecimalSeparator.IsModified = false;
            uxDecimalSeparator.EditValue = separator;

            separator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            if (separator == "\u00A0") separator = " ";
            if (!uxThousandsSeparator.Properties.Items.Contains(separator)) uxThousandsSeparator.Properties.Items.Add(separator);
            uxThousandsSeparator.IsModified = false;
            uxThousandsSeparator.EditValue = separator;
        }

        private void uxUseSystem_CheckedChanged(object sender, EventArgs e) {
            // Changes made from code leave IsModified false and stop here.
            if (!(sender as BaseEdit).IsModified) return;

            if (uxUseSystem.Checked) InitWithSystemSettings();
            OnValueChanged();
        }

        private void ux_EditValueChanged(object sender, EventArgs e) {
            if (!(sender as BaseEdit).IsModified) return;

            // A user edit means the values are neither system nor auto. Each box's flag is cleared
            // before it is unchecked, so its own CheckedChanged handler returns early and does not
            // reload values or raise the event a second time.
            uxUseSystem.IsModified = false;
            uxUseSystem.Checked = false;
            uxAuto.IsModified = false;
            uxAuto.Checked = false;
            OnValueChanged();
        }
        protected void OnValueChanged() {
            // With no subscribers, nothing is raised.
            if (ValueChanged != null) ValueChanged(this, new EventArgs());
        }

        /// <summary>
        /// If the value just chosen in ux1 equals ux2, ux2 flips between "," and "." so the two
        /// separators stay distinct. For example, with decimal "." and thousands ",", choosing ","
        /// as the decimal sets thousands to ".". Any other equal pair, such as two spaces, is left
        /// as is. ux2's flag is cleared so its own handler does not call Switch back.
        /// </summary>
        private void Switch(ComboBoxEditEx ux1, ComboBoxEditEx ux2) {
            if (ux1.EditValue.Equals(ux2.EditValue)) {
                ux2.IsModified = false;
                if (ux1.EditValue as string == ",") ux2.EditValue = ".";
                else if (ux1.EditValue as string == ".") ux2.EditValue = ",";
            }
        }

        private void uxThousandsSeparator_EditValueChanged(object sender, EventArgs e) {
            if (!(sender as BaseEdit).IsModified) return;
            // Switch runs before the boxes are cleared, so the other separator is already adjusted
            // when ValueChanged fires.
            Switch(uxThousandsSeparator, uxDecimalSeparator);
            uxUseSystem.IsModified = false;
            uxUseSystem.Checked = false;
            uxAuto.IsModified = false;
            uxAuto.Checked = false;
            OnValueChanged();
        }

        private void uxDecimalSeparator_EditValueChanged(object sender, EventArgs e) {
            if (!(sender as BaseEdit).IsModified) return;
            Switch(uxDecimalSeparator, uxThousandsSeparator);
            uxUseSystem.IsModified = false;
            uxUseSystem.Checked = false;
            uxAuto.IsModified = false;
            uxAuto.Checked = false;
            OnValueChanged();
        }

        private void uxDecimalSeparator_SelectedIndexChanged(object sender, EventArgs e) {

        }

        private void uxAuto_CheckedChanged(object sender, EventArgs e) {
            // This handler tests uxAuto's own flag rather than the sender's.
            if (!uxAuto.IsModified) return;
            if (uxAuto.Checked) {
                // The flag is cleared before loading, so each editor's handler returns early as
                // its value is written. Unchecking "auto" keeps the current values and only raises
                // ValueChanged.
                uxAuto.IsModified = false;
                InitWithDefaultSettings();
            }
            OnValueChanged();
        }

        private void InitWithDefaultSettings() {
            // The reload runs before the NumberFormat values below are read.
            Settings.Current.ReloadNumberFormats();

            uxNegativeFormat.IsModified = false;
            uxNegativeFormat.EditValue = NumberFormat.NegativeNumberFormat;
            uxDecimalSeparator.IsModified = false;
            uxDecimalSeparator.EditValue = NumberFormat.DecimalSeparator;
            uxThousandsSeparator.IsModified = false;
            uxThousandsSeparator.EditValue = NumberFormat.ThousandSeparator;
        }
    }
}
