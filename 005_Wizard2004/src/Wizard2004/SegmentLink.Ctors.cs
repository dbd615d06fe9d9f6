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

        /// <summary>
        /// A visible link from the source point to the destination point drawn in (a copy of)
        /// the given style.
        /// </summary>
        public SegmentLink(ConnectionPoint source, ConnectionPoint destination, WizLineStyle style)
        {
            sourcePoint = source;
            destinationPoint = destination;
            SegmentLinkStyle = style;
            visible = true;
        }
    }
}
