using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class FormatCondition
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public FormatCondition(FormatCondition other)
        {
            FieldCopy.CopyAll(this, other, typeof(FormatCondition));
        }
    }
}
