using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class WizTimePeriod
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public WizTimePeriod(WizTimePeriod other)
        {
            FieldCopy.CopyAll(this, other, typeof(WizTimePeriod));
        }

        public WizTimePeriod()
        {
        }
    }
}
