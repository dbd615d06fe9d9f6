using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class NamedRangeSync
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public NamedRangeSync(NamedRangeSync other)
        {
            FieldCopy.CopyAll(this, other, typeof(NamedRangeSync));
        }
    }
}
