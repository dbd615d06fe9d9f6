using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class FormatConditions
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public FormatConditions(FormatConditions other)
        {
            FieldCopy.CopyAll(this, other, typeof(FormatConditions));
        }
    }
}
