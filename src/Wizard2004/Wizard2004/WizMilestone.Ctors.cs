using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class WizMilestone
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public WizMilestone(WizMilestone other)
        {
            FieldCopy.CopyAll(this, other, typeof(WizMilestone));
        }

        public WizMilestone()
        {
        }
    }
}
