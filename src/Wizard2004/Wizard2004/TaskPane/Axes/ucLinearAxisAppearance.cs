/*
 * Presents axis appearance options in a single panel of editors. Each boolean property reads or
 * writes one check box, or the edit value of the combo box. The setters ending in Visible show or
 * hide those editors. The constructor builds the controls and then fills the combo with its two
 * choices. Every editor's value change goes through ux_Changed to the inherited OnChanged.
 */
using System;
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Axes
{
    public partial class ucLinearAxisAppearance : UserControl_IPresentationViewBase, ILinearAxisAppearanceView
    {
        public bool HideAxis { get { return uxHideAxis.Checked; } set { uxHideAxis.Checked = value; } }

        public bool HideTickmarks { get { return uxHideTicks.Checked; } set { uxHideTicks.Checked = value; } }

        public bool HideLine { get { return uxHideLine.Checked; } set { uxHideLine.Checked = value; } }

        public bool HideTitle { get { return uxHideTitle.Checked; } set { uxHideTitle.Checked = value; } }

        public bool HideDashedZeroLine { get { return uxHideZeroLine.Checked; } set { uxHideZeroLine.Checked = value; } }

        public bool HideLabels { get { return uxHideLabels.Checked; } set { uxHideLabels.Checked = value; } }

        public bool ShowGridlines { get { return uxShowGridlines.Checked; } set { uxShowGridlines.Checked = value; } }

        /// <summary>
        /// The combo's items carry the bool values false and true set in InitializaValues, so
        /// EditValue is unboxed straight to bool.
        /// </summary>
        public bool FormatOuterTicLabelsOnly { get { return (bool)uxOuterTicLabelsOnly.EditValue;} set { uxOuterTicLabelsOnly.EditValue = value;}}

        /// <summary>
        /// Hiding the gridlines box also disables it.
        /// </summary>
        public bool ShowGridlinesVisible { set { uxShowGridlines.Enabled = uxShowGridlines.Visible = value; } }

        public bool OuterTicLabelsOnlyVisible { set { uxOuterTicLabelsOnlyLabel.Visible = uxOuterTicLabelsOnly.Visible = value; } }

        public bool HideDashedZeroLineVisible { set { uxHideZeroLine.Visible = value; } }

        public ucLinearAxisAppearance()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates uxOuterTicLabelsOnly.
            InitializaValues();
        }

        /// <summary> 
        /// Populates the Control with values
        /// </summary>
        protected void InitializaValues()
        {
            // false is paired with the All caption and true with Top_Only, so a true
            // FormatOuterTicLabelsOnly means top only.
            DevExExtender.Init(uxOuterTicLabelsOnly, new ValueDescriptionPair[] { new ValueDescriptionPair(false, Wizard2004.Properties.Resources.All),
                                                                              new ValueDescriptionPair(true, Wizard2004.Properties.Resources.Top_Only)}, false);
        }

        protected void ux_Changed(object sender, EventArgs e)
        {
            // The designer wires every editor's EditValueChanged here, with that editor as sender.
            OnChanged(sender, e);
        }
    }
}
