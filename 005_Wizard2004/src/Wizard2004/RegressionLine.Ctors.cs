using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class RegressionLine
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public RegressionLine(RegressionLine other)
        {
            FieldCopy.CopyAll(this, other, typeof(RegressionLine));
        }

        public RegressionLine()
        {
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
