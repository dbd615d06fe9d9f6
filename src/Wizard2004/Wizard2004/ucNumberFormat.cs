/*
 * A WinForms user control for editing how numbers are shown: the negative-number style, the
 * decimal separator and the thousands separator. It also has two check boxes that fill the three
 * editors from the current culture or from the program's saved number format. Every handler acts
 * only when the sending editor's IsModified flag is set, so only user edits react. Code that fills
 * an editor clears that editor's IsModified first, which keeps the handlers from unchecking boxes
 * or raising ValueChanged while values are loaded. Any user change that goes through a handler
 * raises ValueChanged once.
 */
namespace Wizard2004
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using yHTWWbPRg2BvKYJNdxx;

    public class ucNumberFormat : UserControl
    {
        /// <summary>
        /// Pairs each negative-number style with sample text for display. It is built once in the
        /// static constructor, in a fixed order with Default last.
        /// </summary>
        public static readonly ValueDescriptionPair[] NegativeFormats;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label thousandsSeparatorLabel;
        private System.Windows.Forms.Label negativeFormatLabel;
        private System.Windows.Forms.Label decimalSeparatorLabel;
        private CheckEdit useSystemSettingsCheckEdit;
        private System.Windows.Forms.Label useSystemSettingsLabel;
        private ComboBoxEditEx decimalSeparatorComboBox;
        private ComboBoxEditEx thousandsSeparatorComboBox;
        private ImageComboBoxEdit negativeFormatComboBox;
        private System.Windows.Forms.Label autoLabel;
        private CheckEdit autoCheckEdit;

        // Events
        [Category("Data")]
        public event System.EventHandler<System.EventArgs> ValueChanged;

        // Properties
        [Category("Data")]
        public bool ShowUseSystemSettings
        {
            get
            {
                return this.useSystemSettingsCheckEdit.Visible;
            }

            set
            {
                // IsModified is cleared here as well, so the check box's next change is not taken
                // as a user edit.
                this.useSystemSettingsCheckEdit.IsModified = false;
                this.useSystemSettingsCheckEdit.Visible = this.useSystemSettingsLabel.Visible = value;
            }
        }

        [Category("Data")]
        public bool ShowAuto
        {
            get
            {
                return this.autoCheckEdit.Visible;
            }

            set
            {
                this.autoCheckEdit.Visible = this.autoLabel.Visible = value;
            }
        }

        [Category("Data")]
        public bool UseSystemSettings
        {
            get
            {
                return this.useSystemSettingsCheckEdit.Checked;
            }

            set
            {
                // IsModified is cleared before Checked is set, so the CheckedChanged handler
                // returns early and raises no ValueChanged. When the value is true, this setter
                // loads the culture values itself. Setting it to false leaves the current values
                // in place.
                this.useSystemSettingsCheckEdit.IsModified = false;
                this.useSystemSettingsCheckEdit.Checked = value;
                if (this.useSystemSettingsCheckEdit.Checked)
                {
                    this.InitWithSystemSettings();
                }
            }
        }

        [Category("Data")]
        public bool IsCustom
        {
            // IsCustom is the inverse of the auto check box, so true means the program's format is
            // not followed.
            get
            {
                return !this.autoCheckEdit.Checked;
            }

            set
            {
                this.autoCheckEdit.Checked = !value;
                this.autoCheckEdit.IsModified = false;
            }
        }

        [Category("Data")]
        public NegativeNumberFormatStyleEnum NegativeNumberFormat
        {
            get
            {
                return (NegativeNumberFormatStyleEnum)this.negativeFormatComboBox.EditValue;
            }

            set
            {
                // While system settings are checked, the assignment is ignored, though IsModified
                // is still cleared.
                this.negativeFormatComboBox.IsModified = false;
                if (!this.useSystemSettingsCheckEdit.Checked)
                {
                    this.negativeFormatComboBox.EditValue = value;
                }
            }
        }

        [Category("Data")]
        public string DecimalSeparator
        {
            get
            {
                return this.decimalSeparatorComboBox.Text;
            }

            set
            {
                this.decimalSeparatorComboBox.IsModified = false;
                if (!this.useSystemSettingsCheckEdit.Checked)
                {
                    // The separator combos use DisableTextEditor, so a value must be in the item
                    // list before it can be shown. A missing, non-empty value is added first. A
                    // null or empty value is assigned without being added.
                    if (!string.IsNullOrEmpty(value) && !this.decimalSeparatorComboBox.Properties.Items.Contains(value))
                    {
                        this.decimalSeparatorComboBox.Properties.Items.Add(value);
                    }
                    this.decimalSeparatorComboBox.EditValue = value;
                }
            }
        }

        [Category("Data")]
        public string ThousandsSeparator
        {
            get
            {
                return this.thousandsSeparatorComboBox.Text;
            }

            set
            {
                // One fixed string is replaced with another before use. InitWithSystemSettings
                // applies the same substitution to the culture's group separator.
                if (value == dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673442))
                {
                    value = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673448);
                }
                this.thousandsSeparatorComboBox.IsModified = false;
                if (!this.useSystemSettingsCheckEdit.Checked)
                {
                    if (!string.IsNullOrEmpty(value) && !this.thousandsSeparatorComboBox.Properties.Items.Contains(value))
                    {
                        this.thousandsSeparatorComboBox.Properties.Items.Add(value);
                    }
                    this.thousandsSeparatorComboBox.EditValue = value;
                }
            }
        }

        public void InitWithSystemSettings()
        {
            // A pattern larger than the number of items falls back to 1. For example, with 3
            // items, pattern 4 becomes 1, and pattern 3 is kept because the test is strictly
            // greater-than.
            int num = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberNegativePattern;
            if (num > this.negativeFormatComboBox.Properties.Items.Count)
            {
                num = 1;
            }
            this.negativeFormatComboBox.IsModified = false;
            this.negativeFormatComboBox.EditValue = (NegativeNumberFormatStyleEnum)num;

            string str = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // The culture's separator is added to the list if it is missing, because the editor
            // cannot take typed text.
            if (!this.decimalSeparatorComboBox.Properties.Items.Contains(str))
            {
                this.decimalSeparatorComboBox.Properties.Items.Add(str);
            }
            this.decimalSeparatorComboBox.IsModified = false;
            this.decimalSeparatorComboBox.EditValue = str;

            str = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            if (str == dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673454))
            {
                str = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673460);
            }
            if (!this.thousandsSeparatorComboBox.Properties.Items.Contains(str))
            {
                this.thousandsSeparatorComboBox.Properties.Items.Add(str);
            }
            this.thousandsSeparatorComboBox.IsModified = false;
            this.thousandsSeparatorComboBox.EditValue = str;
        }

        private void useSystemSettingsCheckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            // Programmatic changes return here, with no reload and no event. Unchecking by the
            // user keeps the current values and only raises ValueChanged.
            if (!(sender as BaseEdit).IsModified)
            {
                return;
            }
            if (this.useSystemSettingsCheckEdit.Checked)
            {
                this.InitWithSystemSettings();
            }
            this.OnValueChanged();
        }

        private void negativeFormatComboBox_EditValueChanged(object sender, System.EventArgs e)
        {
            // A user pick turns off both check boxes. Their IsModified is cleared first, so their
            // handlers do not reload values or raise a second event.
            if ((sender as BaseEdit).IsModified)
            {
                this.useSystemSettingsCheckEdit.IsModified = false;
                this.useSystemSettingsCheckEdit.Checked = false;
                this.autoCheckEdit.IsModified = false;
                this.autoCheckEdit.Checked = false;
                this.OnValueChanged();
            }
        }

        protected void OnValueChanged()
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new System.EventArgs());
            }
        }

        private void SeparateSeparators(ComboBoxEditEx changed, ComboBoxEditEx other)
        {
            // The check only runs when both editors now hold equal values, compared with Equals on
            // the changed editor's value. For one fixed value the other editor is switched to a
            // set alternative, and likewise for a second fixed value. Any other equal value is
            // left as it is. The other editor's IsModified is cleared so its own handler does not
            // run this logic in reverse.
            if (changed.EditValue.Equals(other.EditValue))
            {
                other.IsModified = false;
                if (changed.EditValue as string == dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673466))
                {
                    other.EditValue = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673472);
                }
                else if (changed.EditValue as string == dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673478))
                {
                    other.EditValue = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673484);
                }
            }
        }

        private void thousandsSeparatorComboBox_EditValueChanged(object sender, System.EventArgs e)
        {
            if (!(sender as BaseEdit).IsModified)
            {
                return;
            }
            // Clashes between the two separators are resolved before the check boxes are cleared
            // and the single ValueChanged is raised.
            this.SeparateSeparators(this.thousandsSeparatorComboBox, this.decimalSeparatorComboBox);
            this.useSystemSettingsCheckEdit.IsModified = false;
            this.useSystemSettingsCheckEdit.Checked = false;
            this.autoCheckEdit.IsModified = false;
            this.autoCheckEdit.Checked = false;
            this.OnValueChanged();
        }

        private void decimalSeparatorComboBox_EditValueChanged(object sender, System.EventArgs e)
        {
            if (!(sender as BaseEdit).IsModified)
            {
                return;
            }
            // This mirrors the thousands handler with the roles swapped, so the decimal value just
            // chosen wins and the thousands editor gives way.
            this.SeparateSeparators(this.decimalSeparatorComboBox, this.thousandsSeparatorComboBox);
            this.useSystemSettingsCheckEdit.IsModified = false;
            this.useSystemSettingsCheckEdit.Checked = false;
            this.autoCheckEdit.IsModified = false;
            this.autoCheckEdit.Checked = false;
            this.OnValueChanged();
        }

        private void autoCheckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            // This handler tests the field rather than the sender. When auto is checked,
            // IsModified is cleared before loading, so the load is not seen as a user edit.
            // Unchecking only raises ValueChanged and keeps the values.
            if (!this.autoCheckEdit.IsModified)
            {
                return;
            }
            if (this.autoCheckEdit.Checked)
            {
                this.autoCheckEdit.IsModified = false;
                this.LoadProgramNumberFormat();
            }
            this.OnValueChanged();
        }

        private void LoadProgramNumberFormat()
        {
            // Settings are reloaded before NumberFormat is read, so the editors get the stored
            // values rather than older ones. Each editor's IsModified is cleared before
            // assignment, so its handler does not uncheck auto. Unlike InitWithSystemSettings,
            // values are not added to the item lists here.
            Settings.Current.ReloadNumberFormats();
            this.negativeFormatComboBox.IsModified = false;
            this.negativeFormatComboBox.EditValue = NumberFormat.NegativeNumberFormat;
            this.decimalSeparatorComboBox.IsModified = false;
            this.decimalSeparatorComboBox.EditValue = NumberFormat.DecimalSeparator;
            this.thousandsSeparatorComboBox.IsModified = false;
            this.thousandsSeparatorComboBox.EditValue = NumberFormat.ThousandSeparator;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The child editors are released
            // through the base class as controls of the form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds a two-column grid with labels in column 0 and editors in column 1. The rows
        /// are use-system-settings (0), auto (1), negative format (2), decimal separator (3) and
        /// thousands separator (4). It wires the four change handlers, and it sets both separator
        /// combos to DisableTextEditor, which is why values must be in their item lists.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ucNumberFormat));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.autoLabel = new System.Windows.Forms.Label();
            this.autoCheckEdit = new CheckEdit();
            this.thousandsSeparatorLabel = new System.Windows.Forms.Label();
            this.negativeFormatLabel = new System.Windows.Forms.Label();
            this.decimalSeparatorLabel = new System.Windows.Forms.Label();
            this.useSystemSettingsCheckEdit = new CheckEdit();
            this.useSystemSettingsLabel = new System.Windows.Forms.Label();
            this.decimalSeparatorComboBox = new ComboBoxEditEx();
            this.thousandsSeparatorComboBox = new ComboBoxEditEx();
            this.negativeFormatComboBox = new ImageComboBoxEdit();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.autoCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.useSystemSettingsCheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.decimalSeparatorComboBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.thousandsSeparatorComboBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.negativeFormatComboBox.Properties).BeginInit();
            this.SuspendLayout();

            manager.ApplyResources(this.tableLayoutPanel, dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673490));
            this.tableLayoutPanel.Controls.Add(this.autoLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.autoCheckEdit, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.thousandsSeparatorLabel, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.negativeFormatLabel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.decimalSeparatorLabel, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.useSystemSettingsCheckEdit, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.useSystemSettingsLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.decimalSeparatorComboBox, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.thousandsSeparatorComboBox, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.negativeFormatComboBox, 1, 2);
            this.tableLayoutPanel.Name = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673528);

            manager.ApplyResources(this.autoLabel, dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673566));
            this.autoLabel.Name = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673592);

            manager.ApplyResources(this.autoCheckEdit, dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673618));
            this.autoCheckEdit.Name = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673634);
            this.autoCheckEdit.Properties.Caption = manager.GetString(dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673650));
            this.autoCheckEdit.CheckedChanged += new System.EventHandler(this.autoCheckEdit_CheckedChanged);

            manager.ApplyResources(this.thousandsSeparatorLabel, dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673704));
            this.thousandsSeparatorLabel.Name = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673720);

            manager.ApplyResources(this.negativeFormatLabel, dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673736));
            this.negativeFormatLabel.Name = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673752);

            manager.ApplyResources(this.decimalSeparatorLabel, dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673768));
            this.decimalSeparatorLabel.Name = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673784);

            manager.ApplyResources(this.useSystemSettingsCheckEdit, dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673800));
            this.useSystemSettingsCheckEdit.Name = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673826);
            this.useSystemSettingsCheckEdit.Properties.Caption = manager.GetString(dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673852));
            this.useSystemSettingsCheckEdit.CheckedChanged += new System.EventHandler(this.useSystemSettingsCheckEdit_CheckedChanged);

            manager.ApplyResources(this.useSystemSettingsLabel, dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673916));
            this.useSystemSettingsLabel.Name = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673952);

            manager.ApplyResources(this.decimalSeparatorComboBox, dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(673988));
            this.decimalSeparatorComboBox.Name = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(674028);
            this.decimalSeparatorComboBox.Properties.AutoHeight = (bool)manager.GetObject(dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(674068));
            this.decimalSeparatorComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)manager.GetObject(dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(674152))) });
            this.decimalSeparatorComboBox.Properties.NullText = manager.GetString(dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(674230));
            this.decimalSeparatorComboBox.Properties.NullValuePrompt = manager.GetString(dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(674310));
            this.decimalSeparatorComboBox.Properties.NullValuePromptShowForEmptyValue = (bool)manager.GetObject(dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(674404));
            this.decimalSeparatorComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.decimalSeparatorComboBox.EditValueChanged += new System.EventHandler(this.decimalSeparatorComboBox_EditValueChanged);

            manager.ApplyResources(this.thousandsSeparatorComboBox, dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(674532));
            this.thousandsSeparatorComboBox.Name = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(674576);
            this.thousandsSeparatorComboBox.Properties.AutoHeight = (bool)manager.GetObject(dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(674620));
            this.thousandsSeparatorComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)manager.GetObject(dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(674708))) });
            this.thousandsSeparatorComboBox.Properties.NullText = manager.GetString(dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(674790));
            this.thousandsSeparatorComboBox.Properties.NullValuePrompt = manager.GetString(dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(674874));
            this.thousandsSeparatorComboBox.Properties.NullValuePromptShowForEmptyValue = (bool)manager.GetObject(dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(674972));
            this.thousandsSeparatorComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.thousandsSeparatorComboBox.EditValueChanged += new System.EventHandler(this.thousandsSeparatorComboBox_EditValueChanged);

            manager.ApplyResources(this.negativeFormatComboBox, dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(675104));
            this.negativeFormatComboBox.Name = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(675140);
            this.negativeFormatComboBox.Properties.Appearance.Options.UseTextOptions = true;
            this.negativeFormatComboBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.negativeFormatComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)manager.GetObject(dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(675176))) });
            this.negativeFormatComboBox.EditValueChanged += new System.EventHandler(this.negativeFormatComboBox_EditValueChanged);

            manager.ApplyResources(this, dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(675250));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = dTxhHePxxV99NhIbhBI.TP7Ar1B5Wvj(675264);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.autoCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.useSystemSettingsCheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.decimalSeparatorComboBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.thousandsSeparatorComboBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.negativeFormatComboBox.Properties).EndInit();
            this.ResumeLayout(false);
        }

        static ucNumberFormat()
        {
            // The array holds six entries, one per style, filled in index order. NegativeFormats
            // is assigned only after every slot is set.
            ValueDescriptionPair[] formats = new ValueDescriptionPair[6];
            R7gtWuP3Rlx079rC5nt.flYGP8PZs9WGfn1WaP3.IxcvdBXzsxxru();
            formats[0] = new ValueDescriptionPair(NegativeNumberFormatStyleEnum.Parentheses, "(1.1)");
            formats[1] = new ValueDescriptionPair(NegativeNumberFormatStyleEnum.LeadingMinus, "-1.1");
            formats[2] = new ValueDescriptionPair(NegativeNumberFormatStyleEnum.LeadingMinusSpace, "- 1.1");
            formats[3] = new ValueDescriptionPair(NegativeNumberFormatStyleEnum.TrailingMinus, "1.1-");
            formats[4] = new ValueDescriptionPair(NegativeNumberFormatStyleEnum.TrailingMinusSpace, "1.1 -");
            formats[5] = new ValueDescriptionPair(NegativeNumberFormatStyleEnum.Default, "(Default)");
            NegativeFormats = formats;
        }
    }
}
