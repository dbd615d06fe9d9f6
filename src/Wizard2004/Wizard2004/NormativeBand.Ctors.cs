using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class NormativeBand
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public NormativeBand(NormativeBand other)
        {
            FieldCopy.CopyAll(this, other, typeof(NormativeBand));
        }

        /// <summary>
        /// A band read back, its two lines shown when it is: whether it is fitted to the data, and
        /// when it is not, its slope, intercept, width and visibility.
        /// </summary>
        protected NormativeBand(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            line1 = new WizLine(true);
            line2 = new WizLine(true);
            automatic = info.GetBoolean("automatic");
            if (!automatic)
            {
                slope = info.GetDouble("slope");
                intercept = info.GetDouble("intercept");
                width = info.GetDouble("width");
                visible = info.GetBoolean("visible");
            }
        }

        /// <summary>
        /// A new band, fitted to the data (automatic, as a saved band without attributes reads
        /// back); its two lines are shown when the band is, and it is shown once two series take
        /// part (CanDisplay).
        /// </summary>
        public NormativeBand()
        {
            automatic = true;
            line1 = new WizLine(true);
            line2 = new WizLine(true);
        }
    }
}
