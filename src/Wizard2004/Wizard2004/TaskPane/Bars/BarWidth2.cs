/*
 * Provides a bar width view with two radio options, Automatic and Row, plus a combo box that lists
 * rows. Callers reach it through the IBarWidthView properties and events. A caller fills Rows,
 * sets OptionAuto, OptionRow and SelectedIndex, and listens for OptionAutoIsSet, OptionRowIsSet
 * and SelectedIndexChanged. Every handler returns at once while the inherited updating flag is
 * set, so changes made in code raise no events. A user change raises the matching event and then
 * OnValueChanged. The option handlers ignore the half of a radio switch that unchecks, so one user
 * switch gives a single event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Wizard2004.Properties;

namespace Wizard2004.TaskPane.Bars
{
    /// <summary>
    /// This is the UserControl that provides a selection of bar width
    /// methods for the Bar
    /// </summary>
    public class BarWidth2 : PMViewBaseControl, IBarWidthView
    {
        private IContainer components;
        private GroupControl pnlBarWidth;
        private ComboBoxEditEx comboBoxRow;
        private CheckEdit uxRow;
        private CheckEdit uxAutomatic;

        // event
        /// <summary>
        /// Option Automatic has been checked
        /// </summary>
        public event EventHandler<EventArgs> OptionAutoIsSet;

        /// <summary>
        /// Option Row has been checked
        /// </summary>
        public event EventHandler<EventArgs> OptionRowIsSet;

        /// <summary>
        /// The selected index has been changed
        /// </summary>
        public event EventHandler<EventArgs> SelectedIndexChanged;

        //  ------------  Properties -------------
        /// <summary>
        /// Option "Automatic" selection
        /// </summary>
        public bool OptionAuto
        {
            // Setting true checks Automatic and, through the shared radio group, clears Row.
            // Unless updating is set, the handler then raises OptionAutoIsSet just as a user click
            // would.
            set
            {
                uxAutomatic.Checked = value;
            }
            get
            {
                return uxAutomatic.Checked;
            }
        }

        /// <summary>
        /// Option "Row" selection
        /// </summary>
        public bool OptionRow
        {
            // Setting true clears Automatic through the shared radio group. Unless updating is
            // set, it raises OptionRowIsSet.
            set
            {
                uxRow.Checked = value;
            }
            get
            {
                return uxRow.Checked;
            }
        }

        /// <summary>
        /// selected index in the ComboBox
        /// </summary>
        public int SelectedIndex
        {
            set
            {
                // Changing the index changes the combo box's edit value. That fires
                // SelectedIndexChanged and OnValueChanged unless updating is set.
                comboBoxRow.SelectedIndex = value;
            }
            get
            {
                // Returns -1 when the edit value matches no item, for example on start, when the
                // designer text is not in Rows.
                return comboBoxRow.SelectedIndex;
            }
        }

        /// <summary>
        /// List of rows
        /// </summary>
        public List<string> Rows
        {
            set
            {
                // Clearing first makes each assignment replace the list instead of appending to
                // it. Indexes follow list order: Rows = {"A","B"} and then SelectedIndex = 1
                // selects "B".
                comboBoxRow.Properties.Items.Clear();
                comboBoxRow.Properties.Items.AddRange(value);
            }
        }

        /// <summary>
        /// Visibility of the view
        /// </summary>
        bool IBarWidthView.Visible
        {
            set
            {
                // This explicit implementation forwards to Control.Visible, and the interface
                // exposes only a setter.
                Visible = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public BarWidth2()
        {
            InitializeComponent();           
            // These resource strings overwrite the literals set in InitializeComponent, so they
            // must come after it.
            uxAutomatic.Text = Resources.Automatic;
            comboBoxRow.Properties.NullText = Resources.Select_a_row_for_100percent;
        }

        //  ----------- Implementation ----------

        /// <summary>
        /// Event Handler for the change of the index in the Row ComboBox
        /// </summary>
        private void comboBoxRow_EditValueChanged(object sender, EventArgs e)
        {
            if (updating)
            { // we are updating the UI programatically
                return;
            }
           
            // call event handler
            SelectedIndexChanged?.Invoke(this, e);
            // OnValueChanged runs after SelectedIndexChanged, so subscribers to that event see the
            // new index first.
            OnValueChanged();
        }

        /// <summary>
        ///  Event Handler for the Automatic option
        /// </summary>
        private void uxAutomatic_CheckedChanged(object sender, EventArgs e)
        {

            if (updating)
            { // we are updating the UI programatically
                return;
            }
            // A radio switch fires CheckedChanged on both editors. Switching from Row to Automatic
            // raises OptionAutoIsSet once, while the uncheck of Row returns here in
            // uxRow_CheckedChanged.
            if (!uxAutomatic.Checked) return;

            // call event handler 
            OptionAutoIsSet?.Invoke(this, e);           
            OnValueChanged();
        }

        /// <summary>
        ///  Event handler for the case when you select the option "Row"
        /// </summary>
        private void uxRow_CheckedChanged(object sender, EventArgs e)
        {
            if (updating)
            { // we are updating the UI programatically
                return;
            }
            // Mirrors the Automatic handler: only the editor that became checked reports.
            if (!uxRow.Checked) return;

            // call event handler
            OptionRowIsSet?.Invoke(this, e);
            OnValueChanged();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both check edits use RadioGroupIndex 101, which makes them mutually exclusive. uxRow has
        /// no caption and is docked left of the combo box, so it acts as the radio button for the
        /// row choice.
        /// </summary>
        private void InitializeComponent()
        {
            pnlBarWidth = new GroupControl();
            comboBoxRow = new ComboBoxEditEx();
            uxRow = new CheckEdit();
            uxAutomatic = new CheckEdit();
            ((ISupportInitialize)pnlBarWidth).BeginInit();
            pnlBarWidth.SuspendLayout();
            ((ISupportInitialize)comboBoxRow.Properties).BeginInit();
            ((ISupportInitialize)uxRow.Properties).BeginInit();
            ((ISupportInitialize)uxAutomatic.Properties).BeginInit();
            SuspendLayout();
            // 
            // pnlBarWidth
            // 
            pnlBarWidth.AutoSize = true;
            pnlBarWidth.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlBarWidth.Controls.Add(comboBoxRow);
            pnlBarWidth.Controls.Add(uxRow);
            pnlBarWidth.Controls.Add(uxAutomatic);
            pnlBarWidth.Dock = DockStyle.Top;
            pnlBarWidth.Location = new Point(0, 0);
            pnlBarWidth.Margin = new Padding(7, 3, 1, 3);
            pnlBarWidth.Name = "pnlBarWidth";
            pnlBarWidth.Padding = new Padding(3);
            pnlBarWidth.Size = new Size(266, 65);
            pnlBarWidth.TabIndex = 1;
            pnlBarWidth.Text = "Bar Width";
            // 
            // comboBoxRow
            // 
            comboBoxRow.Dock = DockStyle.Top;
            comboBoxRow.EditValue = "Select the row";
            comboBoxRow.Location = new Point(22, 40);
            comboBoxRow.Margin = new Padding(0);
            comboBoxRow.Name = "comboBoxRow";
            comboBoxRow.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxRow.Properties.NullText = "Select the row";
            comboBoxRow.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxRow.Size = new Size(239, 20);
            comboBoxRow.TabIndex = 3;
            comboBoxRow.EditValueChanged += new EventHandler(comboBoxRow_EditValueChanged);
            // 
            // uxRow
            // 
            uxRow.Dock = DockStyle.Left;
            uxRow.Location = new Point(5, 40);
            uxRow.Margin = new Padding(0);
            uxRow.Name = "uxRow";
            uxRow.Properties.AutoWidth = true;
            uxRow.Properties.Caption = "";
            uxRow.Properties.CheckStyle = CheckStyles.Radio;
            uxRow.Properties.FullFocusRect = true;
            uxRow.Properties.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            uxRow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            uxRow.Properties.RadioGroupIndex = 101;
            uxRow.Size = new Size(17, 20);
            uxRow.TabIndex = 2;
            uxRow.TabStop = false;
            uxRow.CheckedChanged += new EventHandler(uxRow_CheckedChanged);
            // 
            // uxAutomatic
            // 
            uxAutomatic.Dock = DockStyle.Top;
            uxAutomatic.Location = new Point(5, 23);
            uxAutomatic.Margin = new Padding(0, 3, 1, 1);
            uxAutomatic.Name = "uxAutomatic";
            uxAutomatic.Properties.AutoWidth = true;
            uxAutomatic.Properties.Caption = "Automatic";
            uxAutomatic.Properties.CheckStyle = CheckStyles.Radio;
            uxAutomatic.Properties.FullFocusRect = true;
            uxAutomatic.Properties.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            uxAutomatic.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            uxAutomatic.Properties.RadioGroupIndex = 101;
            uxAutomatic.Size = new Size(256, 17);
            uxAutomatic.TabIndex = 0;
            uxAutomatic.TabStop = false;
            uxAutomatic.CheckedChanged += new EventHandler(uxAutomatic_CheckedChanged);
            // 
            // BarWidth2
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlBarWidth);
            Name = "BarWidth2";
            Size = new Size(266, 67);
            ((ISupportInitialize)pnlBarWidth).EndInit();
            pnlBarWidth.ResumeLayout(false);
            ((ISupportInitialize)comboBoxRow.Properties).EndInit();
            ((ISupportInitialize)uxRow.Properties).EndInit();
            ((ISupportInitialize)uxAutomatic.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
