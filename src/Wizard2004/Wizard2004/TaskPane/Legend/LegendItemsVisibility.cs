/*
 * Lists every legend item in a checked list, checked when the item is visible, and writes each
 * check change back to the legend by position.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Legend
{
    public class LegendItemsVisibility : BaseValueChangedControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupBoxHideItems;
        private System.Windows.Forms.CheckedListBox checkedListBoxShow;

        private ILegend legend => fb as ILegend;

        public LegendItemsVisibility()
        {
            this.InitializeComponent();
            this.groupBoxHideItems.Text = WizardResourceManager.String("FormatLegendGroupBoxHideItems");
        }

        protected override bool SetControls()
        {
            if (this.legend == null) return false;
            // The list is rebuilt from scratch on each load, in the order GetLegendItems returns,
            // and ItemCheck relies on that order.
            this.checkedListBoxShow.Items.Clear();
            foreach (Wizard2004.Legend.LegendItem item in this.legend.Legend.GetLegendItems())
            {
                this.checkedListBoxShow.Items.Add(item.Description, item.Visible);
            }
            return true;
        }

        /// <summary>
        /// ItemCheck fires before the box's state changes, so e.NewValue gives the new visibility,
        /// and e.Index maps to the legend item at that position. The event is ignored while
        /// initializing.
        /// </summary>
        private void checkedListBoxShow_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (initializing) return;
            (fb as ILegend).Legend.SetLegendItemVisiblity(e.Index, e.NewValue == CheckState.Checked);
            this.OnValueChanged();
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard2004.TaskPane.Legend.LegendItemsVisibility));
            this.groupBoxHideItems = new DevExpress.XtraEditors.GroupControl();
            this.checkedListBoxShow = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxHideItems)).BeginInit();
            this.groupBoxHideItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxHideItems
            // 
            resources.ApplyResources(this.groupBoxHideItems, "groupBoxHideItems");
            this.groupBoxHideItems.Controls.Add(this.checkedListBoxShow);
            this.groupBoxHideItems.Name = "groupBoxHideItems";
            // 
            // checkedListBoxShow
            // 
            resources.ApplyResources(this.checkedListBoxShow, "checkedListBoxShow");
            this.checkedListBoxShow.CheckOnClick = true;
            this.checkedListBoxShow.Name = "checkedListBoxShow";
            this.checkedListBoxShow.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxShow_ItemCheck);
            // 
            // LegendItemsVisibility
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxHideItems);
            this.Name = "LegendItemsVisibility";
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxHideItems)).EndInit();
            this.groupBoxHideItems.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
