/*
 * Lets the user choose which data series supplies the bar widths of a chart policy that implements
 * IBarUserWidths, or choose the automatic setting. SetControls fills the combo box with the
 * automatic entry first, then one entry per series, and selects the current choice. The change
 * handler maps the selection back to a row index and then calls OnValueChanged. The handler acts
 * only when initializing is false.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Bars
{
    /// <summary>
    /// Summary description for BarWidth.
    /// </summary>
    public class BarWidth : BaseValueChangedControl
    {
        /// <summary>
        /// Set once in the static constructor; it is always the text at combo index 0.
        /// </summary>
        static string noneString;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ComboBoxEditEx comboBarWidthRow;
        private DevExpress.XtraEditors.LabelControl labelControlBars;

        /// <summary>
        /// Null when chartPolicy does not implement IBarUserWidths; both SetControls and the
        /// handler then do nothing.
        /// </summary>
        IBarUserWidths ibarUserWidthsChartPolicy
        {
            get
            {
                return this.chartPolicy as IBarUserWidths;
            }
        }

        protected override bool SetControls()
        {
            if (this.ibarUserWidthsChartPolicy != null)
            {
                // Cleared first so that repeated calls do not add duplicate entries.
                this.comboBarWidthRow.Properties.Items.Clear();
                this.comboBarWidthRow.Properties.Items.Add(noneString);
                foreach (ISeries series in ibarUserWidthsChartPolicy.Series.Values)
                    this.comboBarWidthRow.Properties.Items.Add(series.GetDescription(chartPolicy.TransposeData));
                // One row per series plus the automatic row, so three series give four rows.
                comboBarWidthRow.Properties.DropDownRows = ibarUserWidthsChartPolicy.Series.Values.Count + 1;
                // Combo index is the series position plus one, because index 0 is automatic; a key
                // at position 2 selects index 3.
                if (ibarUserWidthsChartPolicy.BarWidthType != BarWidthTypeEnum.Automatic)
                    this.comboBarWidthRow.SelectedIndex = ibarUserWidthsChartPolicy.Series.IndexOfKey(ibarUserWidthsChartPolicy.BarWidthRowIndex) + 1;
                else
                    this.comboBarWidthRow.SelectedIndex = 0;

                return true;
            }
            return false;
        }

        private void comboBarWidthRow_EditValueChanged(object sender, System.EventArgs e)
        {
            if (!initializing && this.ibarUserWidthsChartPolicy != null)
            {
                // Clears UseAsBarWidths on the stacked series that currently supplies the widths
                // before the new choice is applied.
                if (ibarUserWidthsChartPolicy.BarWidthType == BarWidthTypeEnum.StackedBarDescriptionWidth)
                {
                    StackedBarSeries stackedBarSeries = ibarUserWidthsChartPolicy.Series[ibarUserWidthsChartPolicy.BarWidthRowIndex] as StackedBarSeries;
                    stackedBarSeries.UseAsBarWidths = false;
                }

                // Row 0 is passed for the automatic entry.
                if (comboBarWidthRow.SelectedIndex == 0)
                {
                    ibarUserWidthsChartPolicy.SetUserBarWidthRow(0);
                }
                else
                {
                    // Subtracting one undoes the automatic offset; the series' RowIndex, not its
                    // position, is passed on.
                    ISeries series = ibarUserWidthsChartPolicy.Series.GetByIndex(comboBarWidthRow.SelectedIndex - 1) as ISeries;
                    ibarUserWidthsChartPolicy.SetUserBarWidthRow(series.RowIndex);
                }
                this.OnValueChanged();
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarWidth));
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.comboBarWidthRow = new DevExpress.XtraEditors.ComboBoxEditEx();
			this.labelControlBars = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBarWidthRow.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl1
			// 
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Controls.Add(this.comboBarWidthRow);
			this.groupControl1.Controls.Add(this.labelControlBars);
			this.groupControl1.Name = "groupControl1";
			// 
			// comboBarWidthRow
			// 
			resources.ApplyResources(this.comboBarWidthRow, "comboBarWidthRow");
			this.comboBarWidthRow.Name = "comboBarWidthRow";
			this.comboBarWidthRow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBarWidthRow.Properties.Buttons"))))});
			this.comboBarWidthRow.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBarWidthRow.EditValueChanged += new System.EventHandler(this.comboBarWidthRow_EditValueChanged);
			// 
			// labelControlBars
			// 
			this.labelControlBars.AllowDrop = true;
			this.labelControlBars.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelControlBars.Appearance.BackColor")));
			resources.ApplyResources(this.labelControlBars, "labelControlBars");
			this.labelControlBars.Name = "labelControlBars";
			// 
			// BarWidth
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupControl1);
			this.Name = "BarWidth";
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBarWidthRow.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        static BarWidth()
        {
            noneString = Wizard2004.Properties.Resources.Automatic;
        }
    }
}
