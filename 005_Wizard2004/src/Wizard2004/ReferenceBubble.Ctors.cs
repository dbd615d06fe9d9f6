using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ReferenceBubble
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public ReferenceBubble(ReferenceBubble other)
        {
            FieldCopy.CopyAll(this, other, typeof(ReferenceBubble));
        }
    }
}
