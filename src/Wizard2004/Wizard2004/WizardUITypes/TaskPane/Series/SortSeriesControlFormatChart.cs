/*
 * A collapsible panel that holds a SortSeriesControl inside a group box, with a check-box expander
 * placed in the same group. Toggling the expander resizes the whole user control. When collapsed,
 * its height is cut to the top of the highest visible child other than the expander. When
 * expanded, the heights of those children are added to that top. Layout, caption, images and sizes
 * come from resources applied in InitializeComponent.
 */
namespace Wizard2004.WizardUITypes.TaskPane.Series
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.ComponentModel;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.LookAndFeel;

    public class SortSeriesControlFormatChart : UserControl
    {
        private IContainer components;
        public CheckEdit uxExpand;
        private GroupControl groupControlPnl;
        public Wizard2004.TaskPane.Series.SortSeriesControl uxSortSeriesControl;

        #region---------    Public/Offical Methods    ---------

        /// <summary>
        /// The main constructor - Calls InitializeComponent()
        /// </summary>
        public SortSeriesControlFormatChart()
        {
            InitializeComponent();
            // Adds four leading spaces to the caption loaded from resources, so this must run
            // after InitializeComponent.
            groupControlPnl.Text = "    " + groupControlPnl.Text;
        }

        #endregion

        #region---------    Create User Control Methods    ---------

        /// <summary>
        /// Common handler for event the Expander Control
        /// </summary>
        private void uxExpand_CheckedChanged(object sender, EventArgs e)
        {
            var controlList = new List<Control>();
            foreach (Control control in groupControlPnl.Controls)
            {
                controlList.Add(control);
            }

            // Gaps between children are ignored. For example, visible children at Top 20 with
            // Height 100 and at Top 130 with Height 30 give a collapsed height of 20 and an
            // expanded height of 20 + 130 = 150.
            var controlHeights = (from c in controlList where c.Visible && c != uxExpand select c.Height).Sum();
            // Min throws InvalidOperationException over no items, so the height is left as it is
            // when no control but uxExpand is visible. Sum gives 0. uxExpand is left out of both.
            var visibleTops = (from c in controlList where c.Visible && c != uxExpand select c.Top).ToList();
            if (visibleTops.Count == 0)
            {
                return;
            }
            var controlTops = visibleTops.Min();

            if (!uxExpand.Checked)
            {
                // Ending the height at the topmost child's Top clips every child below it out of
                // view.
                this.Height = controlTops;
            }
            else
            {
                this.Height = controlTops + controlHeights;
            }
        }

        public int ExpanderWidth
        {
            get { return uxExpand.Width; } 
            // The width is always read from uxExpand, and any assigned value is discarded.
            set { }
        }

        [DefaultValue(true)]
        public bool Expanded
        {
            get { return uxExpand.Checked; }
            // Setting this raises CheckedChanged when the value differs, which resizes the
            // control.
            set { uxExpand.Checked = value; }
        }

        [DefaultValue(true)]
        public bool ExpanderVisible
        {
            get
            {
                return uxExpand.Visible;
            }

            set
            {
                uxExpand.Visible = value;
            }
        }

        #endregion

        #region---------   System Generated Code    ---------

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it is null here unless set
            // elsewhere.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // This method is required by the DevExpress designer and cannot be removed or modified.
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SortSeriesControlFormatChart));
            this.uxExpand = new CheckEdit();
            this.groupControlPnl = new GroupControl();
            this.uxSortSeriesControl = new Wizard2004.TaskPane.Series.SortSeriesControl();
            ((ISupportInitialize)(this.uxExpand.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControlPnl)).BeginInit();
            this.groupControlPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxExpand
            // 
            resources.ApplyResources(this.uxExpand, "uxExpand");
            this.uxExpand.Name = "uxExpand";
            this.uxExpand.Properties.Caption = resources.GetString("uxExpand.Properties.Caption");
            this.uxExpand.Properties.CheckStyle = CheckStyles.UserDefined;
            this.uxExpand.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.uxExpand.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxExpand.Properties.PictureChecked = (System.Drawing.Image)(resources.GetObject("uxExpand.Properties.PictureChecked"));
            this.uxExpand.Properties.PictureUnchecked = (System.Drawing.Image)(resources.GetObject("uxExpand.Properties.PictureUnchecked"));
            this.uxExpand.CheckedChanged += new EventHandler(this.uxExpand_CheckedChanged);
            // 
            // groupControlPnl
            // 
            resources.ApplyResources(this.groupControlPnl, "groupControlPnl");
            this.groupControlPnl.Controls.Add(this.uxSortSeriesControl);
            this.groupControlPnl.Controls.Add(this.uxExpand);
            this.groupControlPnl.Name = "groupControlPnl";
            // 
            // uxSortSeriesControl
            // 
            resources.ApplyResources(this.uxSortSeriesControl, "uxSortSeriesControl");
            this.uxSortSeriesControl.Name = "uxSortSeriesControl";
            // 
            // SortSeriesControlFormatChart
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupControlPnl);
            this.Name = "SortSeriesControlFormatChart";
            ((ISupportInitialize)(this.uxExpand.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControlPnl)).EndInit();
            this.groupControlPnl.ResumeLayout(false);
            this.groupControlPnl.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
