using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class WizTask
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public WizTask(WizTask other)
        {
            FieldCopy.CopyAll(this, other, typeof(WizTask));
        }
    }
}
