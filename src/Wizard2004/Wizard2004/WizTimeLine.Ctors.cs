using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class WizTimeLine
    {
        /// <summary>
        /// A copy of the given one (its fields).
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
