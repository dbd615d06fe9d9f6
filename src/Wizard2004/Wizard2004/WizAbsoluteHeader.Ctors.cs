using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class WizAbsoluteHeader
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public WizAbsoluteHeader(WizAbsoluteHeader other)
        {
            FieldCopy.CopyAll(this, other, typeof(WizAbsoluteHeader));
        }
    }
}
