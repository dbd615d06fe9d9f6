using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Wizard2004.TaskPane.Series
{
    /// <summary>
    /// TaskPane for the 100% Series Calculation Wizard.
    /// </summary>
    public class ucPercentageCalculationOptions : PMViewBaseControl, IPercentageCalculationOptionsView
    {
        /// <summary tag="markdown">
        /// Shows or hides the option Grand Total.
        /// </summary>
        public bool GrandTotalVisible { set { uxGrandTotal.Visible = value; } }

        /// <summary tag="markdown">
        /// This flag is true only when the option Automatic is checked.
        /// </summary>
        public bool OptionAuto
        {
            get { return this.uxAutomatic.Checked; }
            set
            {
                this.uxAutomatic.Checked = value;
            }
        }

        /// <summary tag="markdown">
        /// This flag is true only when the option Grand Total is checked.
        /// </summary>
        public bool OptionGrandTotal
        {
            get { return this.uxGrandTotal.Checked; }
            set
            {
                this.uxGrandTotal.Checked = value;
            }

        }

        /// <summary tag="markdown">
        /// This flag is true only when the option Row X is checked.
        /// </summary>
        public bool OptionRow
        {
            get { return this.uxRow.Checked; }
            set
            {
                this.uxRow.Checked = value;
            }
        }

        /// <summary tag="markdown">
        /// It is the index of the list of rows for the 100% row series.
        /// </summary>
        public int SelectedIndex
        {
            get { return this.comboBoxRow.SelectedIndex; }
            set { this.comboBoxRow.SelectedIndex = value; }
        }

        /// <summary tag="markdown">
        /// It is the list of rows for the 100% row series.
        /// </summary>
        public System.Collections.Generic.List<string> Rows { set { comboBoxRow.Properties.Items.Clear(); comboBoxRow.Properties.Items.AddRange(value); } }

        /// <summary tag="markdown">
        /// Shows or hides this view.
        /// </summary>
        bool IPercentageCalculationOptionsView.Visible { set { this.Visible = value; } }

        /// <summary tag="markdown">
        /// Occurs when is set the option Automatic.
        /// </summary>
        public event EventHandler<EventArgs> OptionAutoIsSet;

        /// <summary tag="markdown">
        /// Occurs when is set the option Grand Total.
        /// </summary>
        public event EventHandler<EventArgs> OptionGrandTotalIsSet;

        /// <summary tag="markdown">
        /// Occurs when is set the option Row.
        /// </summary>
        public event EventHandler<EventArgs> OptionRowIsSet;

        /// <summary tag="markdown">
        /// Occurs when the index of Row's list for 100% series is changed.
        /// </summary>
        public event EventHandler<EventArgs> SelectedIndexChanged;

        /// <summary tag="markdown">
        /// Constructor for a new instance of this control.
        /// </summary>
        public ucPercentageCalculationOptions()
        {
            InitializeComponent();

            this.uxAutomatic.Text = Properties.Resources.Bar_Totals;
            this.uxGrandTotal.Text = Properties.Resources.Grand_Total;
            this.comboBoxRow.Properties.NullText = Properties.Resources.Select_a_row_for_100percent;
        }

        /// <summary tag="markdown">
        /// This event is occurs when the choice of row for the 100% calculation is changed.
        /// </summary>
        /// <param name="sender">Element that generated the firing of the event.</param>
        /// <param name="e">Properties of argument when the event is fired.</param>
        private void comboBoxRow_EditValueChanged(object sender, EventArgs e)
        {
            if (this.updating)
                return;

            if (SelectedIndexChanged != null) SelectedIndexChanged(this, e);

            OnValueChanged();
        }

        /// <summary tag="markdown">
        /// This event is occurs when the option Automatic is checked.
        /// </summary>
        /// <param name="sender">Element that generated the firing of the event.</param>
        /// <param name="e">Properties of argument when the event is fired.</param>
        private void uxAutomatic_CheckedChanged(object sender, EventArgs e)
        {
            if (this.updating)
                return;

            if (!uxAutomatic.Checked)
                return;

            if (OptionAutoIsSet != null) OptionAutoIsSet(this, e);

            OnValueChanged();
        }

        /// <summary tag="markdown">
        /// This event is occurs when the option Grand Total is checked.
        /// </summary>
        /// <param name="sender">Element that generated the firing of the event.</param>
        /// <param name="e">Properties of argument when the event is fired.</param>
        private void uxGrandTotal_CheckedChanged(object sender, EventArgs e)
        {
            if (this.updating)
                return;

            if (!uxGrandTotal.Checked)
                return;

            if (OptionGrandTotalIsSet != null) OptionGrandTotalIsSet(this, e);

            OnValueChanged();
        }

        /// <summary tag="markdown">
        /// This event is occurs when the option Row X is checked.
        /// </summary>
        /// <param name="sender">Element that generated the firing of the event.</param>
        /// <param name="e">Properties of argument when the event is fired.</param>
        private void uxRow_CheckedChanged(object sender, EventArgs e)
        {
            if (this.updating)
                return;

            if (!uxRow.Checked)
                return;

            if (OptionRowIsSet != null) OptionRowIsSet(this, e);

            OnValueChanged();
        }

        #region Component Designer generated code

        /// <summary tag="markdown">
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.ComboBoxEditEx comboBoxRow;
        private DevExpress.XtraEditors.GroupControl pnlSerie100Percent;
        private DevExpress.XtraEditors.CheckEdit uxRow;
        private DevExpress.XtraEditors.CheckEdit uxGrandTotal;
        private DevExpress.XtraEditors.CheckEdit uxAutomatic;

        /// <summary tag="markdown">
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary tag="markdown">
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPercentageCalculationOptions));
            this.comboBoxRow = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.pnlSerie100Percent = new DevExpress.XtraEditors.GroupControl();
            this.uxRow = new DevExpress.XtraEditors.CheckEdit();
            this.uxGrandTotal = new DevExpress.XtraEditors.CheckEdit();
            this.uxAutomatic = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSerie100Percent)).BeginInit();
            this.pnlSerie100Percent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrandTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutomatic.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxRow
            // 
            resources.ApplyResources(this.comboBoxRow, "comboBoxRow");
            this.comboBoxRow.Name = "comboBoxRow";
            this.comboBoxRow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxRow.Properties.Buttons"))))});
            this.comboBoxRow.Properties.NullText = resources.GetString("comboBoxRow.Properties.NullText");
            this.comboBoxRow.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxRow.EditValueChanged += new System.EventHandler(this.comboBoxRow_EditValueChanged);
            // 
            // pnlSerie100Percent
            // 
            resources.ApplyResources(this.pnlSerie100Percent, "pnlSerie100Percent");
            this.pnlSerie100Percent.Controls.Add(this.comboBoxRow);
            this.pnlSerie100Percent.Controls.Add(this.uxRow);
            this.pnlSerie100Percent.Controls.Add(this.uxGrandTotal);
            this.pnlSerie100Percent.Controls.Add(this.uxAutomatic);
            this.pnlSerie100Percent.Name = "pnlSerie100Percent";
            // 
            // uxRow
            // 
            resources.ApplyResources(this.uxRow, "uxRow");
            this.uxRow.Name = "uxRow";
            this.uxRow.Properties.AutoWidth = true;
            this.uxRow.Properties.Caption = resources.GetString("uxRow.Properties.Caption");
            this.uxRow.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxRow.Properties.FullFocusRect = true;
            this.uxRow.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxRow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxRow.Properties.RadioGroupIndex = 101;
            this.uxRow.TabStop = false;
            this.uxRow.CheckedChanged += new System.EventHandler(this.uxRow_CheckedChanged);
            // 
            // uxGrandTotal
            // 
            resources.ApplyResources(this.uxGrandTotal, "uxGrandTotal");
            this.uxGrandTotal.Name = "uxGrandTotal";
            this.uxGrandTotal.Properties.AutoWidth = true;
            this.uxGrandTotal.Properties.Caption = resources.GetString("uxGrandTotal.Properties.Caption");
            this.uxGrandTotal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxGrandTotal.Properties.FullFocusRect = true;
            this.uxGrandTotal.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxGrandTotal.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxGrandTotal.Properties.RadioGroupIndex = 101;
            this.uxGrandTotal.TabStop = false;
            this.uxGrandTotal.CheckedChanged += new System.EventHandler(this.uxGrandTotal_CheckedChanged);
            // 
            // uxAutomatic
            // 
            resources.ApplyResources(this.uxAutomatic, "uxAutomatic");
            this.uxAutomatic.Name = "uxAutomatic";
            this.uxAutomatic.Properties.AutoWidth = true;
            this.uxAutomatic.Properties.Caption = resources.GetString("uxAutomatic.Properties.Caption");
            this.uxAutomatic.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxAutomatic.Properties.FullFocusRect = true;
            this.uxAutomatic.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxAutomatic.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxAutomatic.Properties.RadioGroupIndex = 101;
            this.uxAutomatic.TabStop = false;
            this.uxAutomatic.CheckedChanged += new System.EventHandler(this.uxAutomatic_CheckedChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSerie100Percent);
            this.Name = "Serie100Percent";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSerie100Percent)).EndInit();
            this.pnlSerie100Percent.ResumeLayout(false);
            this.pnlSerie100Percent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGrandTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutomatic.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Component Designer generated code
    }
}
