using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class WizLineStyle
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public WizLineStyle(WizLineStyle other)
        {
            FieldCopy.CopyAll(this, other, typeof(WizLineStyle));
        }

        public WizLineStyle()
        {
        }
    }
}
