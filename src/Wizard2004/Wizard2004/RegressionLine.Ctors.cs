using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class RegressionLine
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public RegressionLine(RegressionLine other)
        {
            FieldCopy.CopyAll(this, other, typeof(RegressionLine));
        }

        /// <summary>
        /// A new regression line, hidden (DefaultVisibility) with its labels shown once it is
        /// (DefaultLabelsVisibility): the slope, intercept, observations and R2 labels are
        /// DefaultLabel()s, its style follows the data set's (the owner sets it to auto), and its
        /// line is placed when the chart is calculated.
        /// </summary>
        public RegressionLine()
        {
            visible = DefaultVisibility;
            labelsVisible = DefaultLabelsVisibility;
            labelSlope = DefaultLabel();
            labelIntercept = DefaultLabel();
            labelObs = DefaultLabel();
            labelR2 = DefaultLabel();
            style = new DataLineStyle();
            line = new WizLine(true);
        }

        /// <summary>
        /// A line read back: its visibility, labels, style and labels' visibility (the fitted
        /// values are calculated again).
        /// </summary>
        protected RegressionLine(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            visible = info.GetBoolean("Visible");
            labelIntercept = (IWizLabel)info.GetValue("LabelIntercept", typeof(IWizLabel));
            labelObs = (IWizLabel)info.GetValue("LabelObs", typeof(IWizLabel));
            labelR2 = (IWizLabel)info.GetValue("LabelR2", typeof(IWizLabel));
            labelSlope = (IWizLabel)info.GetValue("LabelSlope", typeof(IWizLabel));
            style = (DataLineStyle)info.GetValue("style", typeof(DataLineStyle));
            labelsVisible = info.GetBoolean("labelsVisible");
        }
    }
}
