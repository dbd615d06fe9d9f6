using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class WizBorder
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public WizBorder(WizBorder other)
        {
            FieldCopy.CopyAll(this, other, typeof(WizBorder));
        }
    }
}
