using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Wizard2004.TaskPane.Axes
{
    /// <summary>
    /// Quick-format view of a categorical axis: hide the axis, its line or its title. Each box
    /// raises ValueChanged (unless the presenter is updating the view).
    /// </summary>
    public class ucCategoricalAxisAppearance : UserControl_IPresentationViewBase, ICategoricalAxisAppearanceView
    {
        private readonly CheckEdit uxHideAxis = new CheckEdit();
        private readonly CheckEdit uxHideLine = new CheckEdit();
        private readonly CheckEdit uxHideTitle = new CheckEdit();

        public bool HideAxis { get { return uxHideAxis.Checked; } set { uxHideAxis.Checked = value; } }

        public bool HideAxisLine { get { return uxHideLine.Checked; } set { uxHideLine.Checked = value; } }

        public bool HideAxisTitle { get { return uxHideTitle.Checked; } set { uxHideTitle.Checked = value; } }

        public ucCategoricalAxisAppearance()
        {
            uxHideAxis.Text = "Hide axis";
            uxHideLine.Text = "Hide line";
            uxHideTitle.Text = "Hide title";
            int top = 3;
            foreach (CheckEdit box in new[] { uxHideAxis, uxHideLine, uxHideTitle })
            {
                box.SetBounds(3, top, 180, 20);
                box.CheckedChanged += ux_Changed;
                Controls.Add(box);
                top += 23;
            }
            Height = top + 3;
        }

        protected void ux_Changed(object sender, EventArgs e)
        {
            OnChanged(sender, e);
        }
    }
}
