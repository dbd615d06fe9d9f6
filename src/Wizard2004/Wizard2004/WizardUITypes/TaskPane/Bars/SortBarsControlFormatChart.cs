/*
 * A collapsible panel holding a SortBarsControl and an expander check box, uxExpand. Toggling
 * uxExpand resizes the whole control, so the group's other visible children are either shown or
 * cut off. Expanded and ExpanderVisible pass straight through to uxExpand, so setting Expanded
 * runs the same resize as a user click whenever the checked state actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Wizard2004.WizardUITypes.TaskPane.Bars
{
    public partial class SortBarsControlFormatChart : UserControl
    {

        public SortBarsControlFormatChart()
        {
          
            InitializeComponent();
            // Runs after InitializeComponent so the caption already applied from resources gets
            // four leading spaces.
            groupControlPnl.Text = "    " + groupControlPnl.Text;
        }

        /// <summary>
        /// Collapsed height is the Top of the highest visible child other than uxExpand. Expanded
        /// adds those children's summed heights. Tops 20 and heights 50 and 30 give 20 and 100. Min
        /// throws when no such child is visible, so the height is then left as it is.
        /// </summary>
        private void uxExpand_CheckedChanged_1(object sender, EventArgs e)
        {
            // ControlCollection is only a non-generic IEnumerable, so the children are copied into
            // a List<Control> to query them with LINQ.
            var controls = new List<Control>();
            foreach (Control c in groupControlPnl.Controls)
            {
                controls.Add(c);
            }
            if (!controls.Any(c => c.Visible && c != uxExpand))
                return;
            var visibleHeight =
                controls
                 .Where(c => c.Visible && c != uxExpand)
                 .Select(c => c.Height)
                 .Sum();
            var notVisibleHeight =
               controls
                 .Where(c => c.Visible && c != uxExpand)
                 .Select(c => c.Top)
                 .Min();

            if (!uxExpand.Checked)
            {
                this.Height = notVisibleHeight;                
            }
            else
            {
                this.Height = notVisibleHeight + visibleHeight;
            }
        }
        /// <summary>
        /// Reports the expander check box's current width.
        /// </summary>
        public int ExpanderWidth
        {
            get
            {
                return uxExpand.Width;
            }
            set
            {}
        }
        /// <summary>
        /// DefaultValue only guides designer serialization and reset; it doesn't set
        /// uxExpand.Checked, whose starting state comes from InitializeComponent.
        /// </summary>
        [DefaultValue(true)]
        public bool Expanded
        {
            get
            {
                return uxExpand.Checked;
            }
            set
            {
                // A changed value raises uxExpand.CheckedChanged, which recomputes this control's
                // height.
                uxExpand.Checked = value;
            }
        }
        /// <summary>
        /// Hiding the expander leaves the height math unchanged, since that math excludes uxExpand
        /// whatever its visibility.
        /// </summary>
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

        private void groupControlPnl_Resize(object sender, EventArgs e)
        {
            uxExpand.Width = this.Width;
        }
    }
}
