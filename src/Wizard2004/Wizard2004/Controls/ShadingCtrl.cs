/*
 * A shading picker control where the user chooses no shading, alternating columns or rows, or
 * shading of one time period; it raises OnSelectionChanged when the user changes that choice.
 * InitializeComponent builds the child controls and wires their handlers, so it must run before
 * Populate or either property is used. Populate fills the period list, and ShadingType and
 * ShadingPeriod read or set the radio buttons and combo boxes.
 */
namespace Wizard2004.Controls
{
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using RenreTra;

    public class ShadingCtrl : UserControl
    {
        private GroupBox groupBox;
        private RadioButton noneRadioButton;
        private RadioButton alternateRadioButton;
        private RadioButton periodRadioButton;
        private ComboBox periodComboBox;
        private ComboBox alternateComboBox;
        private Container components;
        private EventHandler selectionChanged;

        public event EventHandler OnSelectionChanged
        {
            // Lock-free subscribe: combine with the current delegate and retry if another thread
            // swapped the field in between, so no concurrent subscription is lost.
            add
            {
                EventHandler handler2;
                EventHandler onSelectionChanged = this.selectionChanged;
                do
                {
                    handler2 = onSelectionChanged;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    onSelectionChanged = Interlocked.CompareExchange<EventHandler>(ref this.selectionChanged, handler3, handler2);
                }
                while (onSelectionChanged != handler2);
            }
            // Mirrors add, retrying Delegate.Remove until the compare-exchange sees an unchanged
            // field.
            remove
            {
                EventHandler handler2;
                EventHandler onSelectionChanged = this.selectionChanged;
                do
                {
                    handler2 = onSelectionChanged;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    onSelectionChanged = Interlocked.CompareExchange<EventHandler>(ref this.selectionChanged, handler3, handler2);
                }
                while (onSelectionChanged != handler2);
            }
        }

        /// <summary>
        /// Lists level 1 periods, then level 2 periods, skipping a level whose time heading is
        /// None, and selects the first entry if there is one. Call this before setting
        /// ShadingPeriod, because that setter only matches entries already listed.
        /// </summary>
        public void Populate(WizHeader header)
        {
            this.periodComboBox.Items.Clear();
            if (header.Level1.TimeHeading != TimeHeadingEnum.None)
            {
                foreach (WizTimePeriod period in header.Level1TimePeriods)
                {
                    this.periodComboBox.Items.Add(period);
                }
            }
            if (header.Level2.TimeHeading != TimeHeadingEnum.None)
            {
                foreach (WizTimePeriod item in header.Level2TimePeriods)
                {
                    this.periodComboBox.Items.Add(item);
                }
            }
            if (this.periodComboBox.Items.Count > 0)
            {
                this.periodComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The getter yields null when nothing is selected. The setter matches by start and end
        /// date rather than by reference, picks the first match, and leaves the selection unchanged
        /// when nothing matches.
        /// </summary>
        public WizTimePeriod ShadingPeriod
        {
            get =>
                (this.periodComboBox.SelectedItem as WizTimePeriod);
            set
            {
                foreach (WizTimePeriod current in this.periodComboBox.Items)
                {
                    if ((current.StartPeriodDate == value.StartPeriodDate) && (current.EndPeriodDate == value.EndPeriodDate))
                    {
                        this.periodComboBox.SelectedItem = current;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Alternate combo index 0 means Columns, and any other index means Rows. When neither None
        /// nor Alternate is checked, the period button must be, which reads back as ColumnsRows.
        /// </summary>
        public ShadingTypeEnum ShadingType
        {
            get
            {
                if (this.noneRadioButton.Checked)
                {
                    return ShadingTypeEnum.None;
                }
                if (!this.alternateRadioButton.Checked)
                {
                    return ShadingTypeEnum.ColumnsRows;
                }
                if (this.alternateComboBox.SelectedIndex == 0)
                {
                    return ShadingTypeEnum.Columns;
                }
                return ShadingTypeEnum.Rows;
            }
            set
            {
                // Checking the alternate button first can fire its CheckedChanged handler, which
                // may set the last index; the explicit index written afterwards overrides that.
                switch (value)
                {
                    case ShadingTypeEnum.None:
                        this.noneRadioButton.Checked = true;
                        return;

                    case ShadingTypeEnum.Columns:
                        this.alternateRadioButton.Checked = true;
                        this.alternateComboBox.SelectedIndex = 0;
                        return;

                    case ShadingTypeEnum.Rows:
                        this.alternateRadioButton.Checked = true;
                        this.alternateComboBox.SelectedIndex = 1;
                        return;
                }
                // Any value other than the three cases, such as ColumnsRows, selects period
                // shading.
                this.periodRadioButton.Checked = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, layout and the two alternate-combo items come from resources. The None button
        /// starts checked, so ShadingType reads None until changed.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ShadingCtrl));
            this.groupBox = new GroupBox();
            this.alternateComboBox = new ComboBox();
            this.periodComboBox = new ComboBox();
            this.periodRadioButton = new RadioButton();
            this.alternateRadioButton = new RadioButton();
            this.noneRadioButton = new RadioButton();
            this.groupBox.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.groupBox, "VAjZdTNYlF");
            this.groupBox.Controls.Add(this.alternateComboBox);
            this.groupBox.Controls.Add(this.periodComboBox);
            this.groupBox.Controls.Add(this.periodRadioButton);
            this.groupBox.Controls.Add(this.alternateRadioButton);
            this.groupBox.Controls.Add(this.noneRadioButton);
            this.groupBox.FlatStyle = FlatStyle.System;
            this.groupBox.Name = "VAjZdTNYlF";
            this.groupBox.TabStop = false;
            manager.ApplyResources(this.alternateComboBox, "CdWZ5gm56g");
            this.alternateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.alternateComboBox.Items.AddRange(new object[] { manager.GetString("CdWZ5gm56g.Items"), manager.GetString("CdWZ5gm56g.Items1") });
            this.alternateComboBox.Name = "CdWZ5gm56g";
            this.alternateComboBox.SelectionChangeCommitted += new EventHandler(this.comboBox_SelectionChangeCommitted);
            manager.ApplyResources(this.periodComboBox, "jsiZoTSSk0");
            this.periodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.periodComboBox.Name = "jsiZoTSSk0";
            this.periodComboBox.SelectionChangeCommitted += new EventHandler(this.comboBox_SelectionChangeCommitted);
            manager.ApplyResources(this.periodRadioButton, "UFcZ4YW7YH");
            this.periodRadioButton.Name = "UFcZ4YW7YH";
            this.periodRadioButton.CheckedChanged += new EventHandler(this.periodRadioButton_CheckedChanged);
            manager.ApplyResources(this.alternateRadioButton, "O9HZfOGCF9");
            this.alternateRadioButton.Name = "O9HZfOGCF9";
            this.alternateRadioButton.CheckedChanged += new EventHandler(this.alternateRadioButton_CheckedChanged);
            manager.ApplyResources(this.noneRadioButton, "f5nZlgY7om");
            this.noneRadioButton.Checked = true;
            this.noneRadioButton.Name = "f5nZlgY7om";
            this.noneRadioButton.TabStop = true;
            this.noneRadioButton.CheckedChanged += new EventHandler(this.noneRadioButton_CheckedChanged);
            manager.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox);
            this.Name = "ShadingCtrl";
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The period combo is visible and enabled only while period shading is chosen. The event
        /// fires only when the sender is the active control, so changes made through the
        /// ShadingType setter stay silent.
        /// </summary>
        private void periodRadioButton_CheckedChanged(object b, EventArgs c)
        {
            this.periodComboBox.Visible = this.periodComboBox.Enabled = this.periodRadioButton.Checked;
            if ((this.selectionChanged != null) && b.Equals(this.ActiveControl))
            {
                this.selectionChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// SelectionChangeCommitted is raised only when the user commits a choice, not when
        /// SelectedIndex is set in code.
        /// </summary>
        private void comboBox_SelectionChangeCommitted(object b, EventArgs c)
        {
            if (this.selectionChanged != null)
            {
                this.selectionChanged(this, new EventArgs());
            }
        }

        private void noneRadioButton_CheckedChanged(object b, EventArgs c)
        {
            if ((this.selectionChanged != null) && b.Equals(this.ActiveControl))
            {
                this.selectionChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// When the user picks Alternate, the combo defaults to its last item. With two items that
        /// is index 1, so ShadingType reads Rows by the time the event fires.
        /// </summary>
        private void alternateRadioButton_CheckedChanged(object b, EventArgs c)
        {
            this.alternateComboBox.Visible = this.alternateRadioButton.Checked;
            if (b.Equals(this.ActiveControl) && this.alternateRadioButton.Checked)
            {
                this.alternateComboBox.SelectedIndex = this.alternateComboBox.Items.Count - 1;
            }
            if ((this.selectionChanged != null) && b.Equals(this.ActiveControl))
            {
                this.selectionChanged(this, new EventArgs());
            }
        }
    }
}
