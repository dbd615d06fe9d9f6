using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class NormativeBand
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public NormativeBand(NormativeBand other)
        {
            FieldCopy.CopyAll(this, other, typeof(NormativeBand));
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
