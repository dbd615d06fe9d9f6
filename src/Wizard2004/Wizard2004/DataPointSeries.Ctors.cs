using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class DataPointSeries
    {
        protected DataPointSeries()
        {
        }

        /// <summary>
        /// A point series of the given row with its default label.
        /// </summary>
        protected DataPointSeries(string name, int rowIndex)
            : base(name, rowIndex)
        {
            label = DefaultLabel();
        }

        /// <summary>
        /// A series read back: its label and whether the label shows the X and Y values.
        /// </summary>
        protected DataPointSeries(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            label = (IWizLabel)info.GetValue("LABEL", typeof(IWizLabel));
            labelIncludeXValue = info.GetBoolean("LABELINCLUDEXVALUE");
            labelIncludeYValue = info.GetBoolean("LABELINCLUDEYVALUE");
        }
    }
}
