using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class WizTimeLine
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public WizTimeLine(WizTimeLine other)
        {
            FieldCopy.CopyAll(this, other, typeof(WizTimeLine));
        }

        public WizTimeLine()
        {
        }
    }
}
