/*
 * Shows the legend item order options for the chart held in fb and writes the chosen order back to
 * its legend. SetControls picks one of two radio groups. It uses the bars group when fb is a
 * BarChartPolicy that colors by bar, and the series group otherwise; the series group's FirstBar
 * and LastBar options follow the orders the legend supports. Both groups feed
 * radioListItemOrder_CheckedChanged. The embedded custom-sort control is enabled only when Custom
 * is selected, and on load only while automatic item positioning is on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Wizard2004.TaskPane.Legend
{
    public class LegendItemsOrder : BaseValueChangedControl
    {
        /// <summary>
        /// Filled from the legend on every SetControls call. Only its keys are read, to decide
        /// which FirstBar/LastBar options the series group offers.
        /// </summary>
        private System.Collections.SortedList itemOrders;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.PanelControlEx panel4;
        /// <summary>
        /// Its minimum and current height change by 22 for each option added to or removed from
        /// radioGroupSeriesOrder.
        /// </summary>
        private DevExpress.XtraEditors.PanelControlEx panelSeriesRadioOptions;
        private DevExpress.XtraEditors.RadioGroup radioGroupSeriesOrder;
        private ucLegendCustomSort ucLegendCustomSort1;
        private DevExpress.XtraEditors.RadioGroup radioGroupBarsOrder;
        private DevExpress.XtraEditors.PanelControl panelControlBarsRadioOptions;

        /// <summary>
        /// Null when fb is not an ILegend; SetControls then changes nothing and returns false.
        /// </summary>
        private ILegend legend => fb as ILegend;

        public LegendItemsOrder()
        {
            this.InitializeComponent();
            this.groupBox1.Text = WizardResourceManager.String("FormatLegendGroupBox1");
            this.ucLegendCustomSort1.LegendCustomSortChanged += OnLegendCustomSortChanged;
        }

        protected override bool SetControls()
        {
            if (this.legend == null) return false;
            // True unless fb is a BarChartPolicy whose ColoringMode is Bar, so exactly one of the
            // two option panels is shown.
            var visibleBySeries = this.IsVisibleBySeries();
            this.panelSeriesRadioOptions.Visible = visibleBySeries;
            this.panelControlBarsRadioOptions.Visible = !visibleBySeries;
            this.itemOrders = this.legend.LegendItemOrdersList();
            if (visibleBySeries)
            {
                // Each remove/add pair leaves the option present exactly when its key is in
                // itemOrders. Remove acts only on a missing key, and add acts only on a present
                // key with no existing item, so repeated loads don't duplicate options or resize
                // the panel twice.
                RemoveItemFromSeriesRadioGroup(LegendItemOrderEnum.FirstBar);
                AddItemToSeriesRadioGroup(LegendItemOrderEnum.FirstBar, BaseResourceStrings.GetString("First_Bar"));
                RemoveItemFromSeriesRadioGroup(LegendItemOrderEnum.LastBar);
                AddItemToSeriesRadioGroup(LegendItemOrderEnum.LastBar, BaseResourceStrings.GetString("Last_Bar"));
                this.radioGroupSeriesOrder.EditValue = this.legend.Legend.LegendItemOrder;
                this.radioGroupSeriesOrder.Enabled = this.legend.Legend.AutomaticItemPosition;
                // This runs after EditValue is set, so it overrides the enablement the
                // EditValueChanged handler just applied and adds the AutomaticItemPosition
                // condition.
                this.EnableDisableCustomOrder(legend.Legend.AutomaticItemPosition &&
                                              (LegendItemOrderEnum) this.radioGroupSeriesOrder.EditValue ==
                                              LegendItemOrderEnum.Custom);
            }
            else
            {
                this.radioGroupBarsOrder.EditValue = this.legend.Legend.LegendItemOrder;
                this.radioGroupBarsOrder.Enabled = this.legend.Legend.AutomaticItemPosition;
                this.EnableDisableCustomOrder(legend.Legend.AutomaticItemPosition &&
                                              (LegendItemOrderEnum)this.radioGroupBarsOrder.EditValue ==
                                              LegendItemOrderEnum.Custom);
            }
            // The custom-sort control receives the legend whether or not it is enabled.
            this.ucLegendCustomSort1.FillDataSet(legend);
            return true;
        }
        
        private void AddItemToSeriesRadioGroup(LegendItemOrderEnum legendItemOrderEnum, string description)
        {
            if (this.itemOrders.ContainsKey(legendItemOrderEnum))
            {
                if (this.radioGroupSeriesOrder.Properties.Items.GetItemByValue(legendItemOrderEnum) == null)
                {
                    var radioItem = new RadioGroupItem(legendItemOrderEnum, description);
                    this.radioGroupSeriesOrder.Properties.Items.Add(radioItem);
                    this.panelSeriesRadioOptions.MinimumSize = new System.Drawing.Size(this.panelSeriesRadioOptions.MinimumSize.Width, this.panelSeriesRadioOptions.MinimumSize.Height + 22);
                    this.panelSeriesRadioOptions.Size = new System.Drawing.Size(this.panelSeriesRadioOptions.Width, this.panelSeriesRadioOptions.Height + 22);
                }
            }
        }

        private void RemoveItemFromSeriesRadioGroup(LegendItemOrderEnum legendItemOrderEnum)
        {
            if (!this.itemOrders.ContainsKey(legendItemOrderEnum))
            {
                var item = this.radioGroupSeriesOrder.Properties.Items.GetItemIndexByValue(legendItemOrderEnum);
                if (item != -1)
                {
                    this.radioGroupSeriesOrder.Properties.Items.RemoveAt(item);
                    this.panelSeriesRadioOptions.MinimumSize = new System.Drawing.Size(this.panelSeriesRadioOptions.MinimumSize.Width, this.panelSeriesRadioOptions.MinimumSize.Height - 22);
                    this.panelSeriesRadioOptions.Size = new System.Drawing.Size(this.panelSeriesRadioOptions.Width, this.panelSeriesRadioOptions.Height - 22);
                }
            }
        }
        
        private void EnableDisableCustomOrder(bool enable)
        {
            this.ucLegendCustomSort1.Enabled = enable;
        }

        /// <summary>
        /// When the custom sort changes, the order selected in whichever radio group is visible is
        /// re-applied, and then the change is raised with the original sender.
        /// </summary>
        protected void OnLegendCustomSortChanged(object sender, EventArgs e)
        {
            this.legend.Legend.LegendItemOrder = (LegendItemOrderEnum)this.GetVisibleRadioGroup().EditValue;
            this.OnValueChanged(sender, e);
        }

        /// <summary>
        /// Shared by both radio groups. While initializing, only the custom-sort enablement follows
        /// the selection; the legend is left untouched and no change is raised. A sender that isn't
        /// a RadioGroup skips straight to raising the change.
        /// </summary>
        private void radioListItemOrder_CheckedChanged(object sender, EventArgs e)
        {
            var radioGroup = sender as RadioGroup;
            if (radioGroup != null)
            {
                this.EnableDisableCustomOrder((LegendItemOrderEnum) radioGroup.EditValue == LegendItemOrderEnum.Custom);
                if (this.initializing) return;
                this.legend.Legend.LegendItemOrder = (LegendItemOrderEnum)radioGroup.EditValue;
            }
            this.OnValueChanged();
        }

        private RadioGroup GetVisibleRadioGroup()
        {
            if (!this.IsVisibleBySeries()) return this.radioGroupBarsOrder;
            return this.radioGroupSeriesOrder;
        }

        private bool IsVisibleBySeries()
        {
            var barChart = this.fb as BarChartPolicy;
            return barChart == null || barChart.ColoringMode != ColoringMode.Bar;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both radio groups take their option values and captions from the resource file, and both
        /// route EditValueChanged to radioListItemOrder_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard2004.TaskPane.Legend.LegendItemsOrder));
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.panel4 = new DevExpress.XtraEditors.PanelControlEx();
            this.panelControlBarsRadioOptions = new DevExpress.XtraEditors.PanelControl();
            this.radioGroupBarsOrder = new DevExpress.XtraEditors.RadioGroup();
            this.panelSeriesRadioOptions = new DevExpress.XtraEditors.PanelControlEx();
            this.radioGroupSeriesOrder = new DevExpress.XtraEditors.RadioGroup();
            this.ucLegendCustomSort1 = new Wizard2004.TaskPane.Legend.ucLegendCustomSort();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBarsRadioOptions)).BeginInit();
            this.panelControlBarsRadioOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupBarsOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSeriesRadioOptions)).BeginInit();
            this.panelSeriesRadioOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSeriesOrder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupBox1.Appearance.BackColor")));
            this.groupBox1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Name = "groupBox1";
            // 
            // panel4
            // 
            this.panel4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel4.Appearance.BackColor")));
            this.panel4.Appearance.Options.UseBackColor = true;
            this.panel4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel4.Controls.Add(this.ucLegendCustomSort1);
            this.panel4.Controls.Add(this.panelControlBarsRadioOptions);
            this.panel4.Controls.Add(this.panelSeriesRadioOptions);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panelControlBarsRadioOptions
            // 
            this.panelControlBarsRadioOptions.Controls.Add(this.radioGroupBarsOrder);
            resources.ApplyResources(this.panelControlBarsRadioOptions, "panelControlBarsRadioOptions");
            this.panelControlBarsRadioOptions.Name = "panelControlBarsRadioOptions";
            // 
            // radioGroupBarsOrder
            // 
            resources.ApplyResources(this.radioGroupBarsOrder, "radioGroupBarsOrder");
            this.radioGroupBarsOrder.Name = "radioGroupBarsOrder";
            this.radioGroupBarsOrder.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioGroupBarsOrder.Properties.Appearance.BackColor")));
            this.radioGroupBarsOrder.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupBarsOrder.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupBarsOrder.Properties.Items"), resources.GetString("radioGroupBarsOrder.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupBarsOrder.Properties.Items2"), resources.GetString("radioGroupBarsOrder.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupBarsOrder.Properties.Items4"), resources.GetString("radioGroupBarsOrder.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupBarsOrder.Properties.Items6"), resources.GetString("radioGroupBarsOrder.Properties.Items7"))});
            this.radioGroupBarsOrder.EditValueChanged += new System.EventHandler(this.radioListItemOrder_CheckedChanged);
            // 
            // panelSeriesRadioOptions
            // 
            this.panelSeriesRadioOptions.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelSeriesRadioOptions.Appearance.BackColor")));
            this.panelSeriesRadioOptions.Appearance.Options.UseBackColor = true;
            this.panelSeriesRadioOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSeriesRadioOptions.Controls.Add(this.radioGroupSeriesOrder);
            resources.ApplyResources(this.panelSeriesRadioOptions, "panelSeriesRadioOptions");
            this.panelSeriesRadioOptions.Name = "panelSeriesRadioOptions";
            // 
            // radioGroupSeriesOrder
            // 
            resources.ApplyResources(this.radioGroupSeriesOrder, "radioGroupSeriesOrder");
            this.radioGroupSeriesOrder.Name = "radioGroupSeriesOrder";
            this.radioGroupSeriesOrder.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioGroupSeriesOrder.Properties.Appearance.BackColor")));
            this.radioGroupSeriesOrder.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupSeriesOrder.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupSeriesOrder.Properties.Items"), resources.GetString("radioGroupSeriesOrder.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupSeriesOrder.Properties.Items2"), resources.GetString("radioGroupSeriesOrder.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupSeriesOrder.Properties.Items4"), resources.GetString("radioGroupSeriesOrder.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupSeriesOrder.Properties.Items6"), resources.GetString("radioGroupSeriesOrder.Properties.Items7")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupSeriesOrder.Properties.Items8"), resources.GetString("radioGroupSeriesOrder.Properties.Items9"))});
            this.radioGroupSeriesOrder.EditValueChanged += new System.EventHandler(this.radioListItemOrder_CheckedChanged);
            // 
            // ucLegendCustomSort1
            // 
            resources.ApplyResources(this.ucLegendCustomSort1, "ucLegendCustomSort1");
            this.ucLegendCustomSort1.Name = "ucLegendCustomSort1";
            // 
            // LegendItemsOrder
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "LegendSeriesOrder";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBarsRadioOptions)).EndInit();
            this.panelControlBarsRadioOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupBarsOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSeriesRadioOptions)).EndInit();
            this.panelSeriesRadioOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSeriesOrder.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
