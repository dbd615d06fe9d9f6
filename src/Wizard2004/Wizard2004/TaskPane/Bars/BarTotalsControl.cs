/*
 * Lets the user turn bar totals on or off for a bar chart and shows the number format those totals
 * use. The editors are bound to the base class's fb member, but only when it implements
 * IBarTotals. SetControls copies the chart's state into the check box and the number format
 * editor, and SaveChanges writes the check box back. Both return false and do nothing when fb is
 * not an IBarTotals. Edits in either editor go to the base class's change handlers, which the
 * constructor wires up after InitializeComponent creates the controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Wizard2004.Properties;

namespace Wizard2004.TaskPane.Bars
{
    /// <summary>
    /// Class for choosing if bar totals are shown on a barchart and what formatting is used
    /// </summary>
    public class BarTotalsControl : BaseValueChangedControl
    {
        private NumberFormatPresenter nfPresenter;

        private IContainer components;
        private GroupControl groupBarTotals;
        private CheckEdit checkBoxShowBT;
        private ucNumberFormatInBox uxNumberFormatInBox;

        /// <summary>
        /// Null when fb is null or does not implement IBarTotals, which is why SetControls and
        /// SaveChanges test it first.
        /// </summary>
        private IBarTotals chart
        {
            get { return fb as IBarTotals; }
        }

        public BarTotalsControl()
        {
            InitializeComponent();

            // This wiring must come after InitializeComponent, because the check box and the
            // number format control it refers to are created there.
            checkBoxShowBT.EditValueChanged += new EventHandler(OnEditValueChanged);
            nfPresenter = new NumberFormatPresenter( uxNumberFormatInBox.uxNumberFormat);
            nfPresenter.ValueChanged += new EventHandler<NumberFormatChangedEventArgs>((sender, e) => OnValueChanged());
        }

        /// <summary>
        /// Sets the state of the controls
        /// </summary>
        protected override bool SetControls()
        {
            if (chart == null)
            {
                return false;
            }
            // The format box is enabled only while totals are included, so a chart with
            // IncludeBarTotals false shows its format greyed out.
            uxNumberFormatInBox.Enabled = chart.IncludeBarTotals;
            checkBoxShowBT.Checked = chart.IncludeBarTotals;
            // Currency and unit sources are supplied on every call, before the chart's format is
            // presented.
            nfPresenter.InitializeCurrencyAndUnits(new CurrencySource() as IComboSource, new UnitSource());
            nfPresenter.Present(chart.BarTotalsNumberFormat, true);
            return true;
        }

        /// <summary>
        /// Saves the changes made by the user
        /// </summary>
        protected override bool SaveChanges()
        {
            if (chart == null)
            {
                return false;
            }
            // Copies the check box state into IncludeBarTotals on the chart.
            chart.IncludeBarTotals = checkBoxShowBT.Checked;
            return true;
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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BarTotalsControl));
            groupBarTotals = new GroupControl();
            checkBoxShowBT = new CheckEdit();
            uxNumberFormatInBox = new ucNumberFormatInBox();
            ((ISupportInitialize)groupBarTotals).BeginInit();
            groupBarTotals.SuspendLayout();
            ((ISupportInitialize)checkBoxShowBT.Properties).BeginInit();
            SuspendLayout();
            // 
            // groupBarTotals
            // 
            resources.ApplyResources(groupBarTotals, "groupBarTotals");
            groupBarTotals.Controls.Add(uxNumberFormatInBox);
            groupBarTotals.Controls.Add(checkBoxShowBT);
            groupBarTotals.Name = "groupBarTotals";
            // 
            // checkBoxShowBT
            // 
            resources.ApplyResources(checkBoxShowBT, "checkBoxShowBT");
            checkBoxShowBT.Name = "checkBoxShowBT";
            checkBoxShowBT.Properties.Caption = resources.GetString("checkBoxShowBT.Properties.Caption");
            // 
            // uxNumberFormatInBox
            // 
            resources.ApplyResources(uxNumberFormatInBox, "uxNumberFormatInBox");
            uxNumberFormatInBox.Name = "uxNumberFormatInBox";
            // 
            // BarTotalsControl
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(groupBarTotals);
            Name = "BarTotalsControl";
            ((ISupportInitialize)groupBarTotals).EndInit();
            groupBarTotals.ResumeLayout(false);
            groupBarTotals.PerformLayout();
            ((ISupportInitialize)checkBoxShowBT.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
