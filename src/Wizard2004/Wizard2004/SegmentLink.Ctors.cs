using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class SegmentLink
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public SegmentLink(SegmentLink other)
        {
            FieldCopy.CopyAll(this, other, typeof(SegmentLink));
        }

        /// <summary>
        /// A visible manual link from the source point to the destination point drawn in (a copy
        /// of) the given style (the automatic links' makers mark theirs, and the chart XML writes
        /// the mark of those alone).
        /// </summary>
        public SegmentLink(ConnectionPoint source, ConnectionPoint destination, WizLineStyle style)
        {
            sourcePoint = source;
            destinationPoint = destination;
            SegmentLinkStyle = style;
            visible = true;
            manualLink = true;
        }

        /// <summary>
        /// A visible link read back, between its two points, in the default line style (its
        /// style is not kept with it).
        /// </summary>
        protected SegmentLink(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : this(null, null, new WizLineStyle())
        {
            removedAutomaticLink = info.GetBoolean(nameof(removedAutomaticLink));
            sourcePoint = (ConnectionPoint)info.GetValue(nameof(sourcePoint), typeof(ConnectionPoint));
            destinationPoint = (ConnectionPoint)info.GetValue(nameof(destinationPoint), typeof(ConnectionPoint));
        }
    }
}
