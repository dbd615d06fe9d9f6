using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class SegmentLink
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public SegmentLink(SegmentLink other)
        {
            FieldCopy.CopyAll(this, other, typeof(SegmentLink));
        }
    }
}
