using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ConnectionPoint
    {
        public ConnectionPoint()
        {
        }

        /// <summary>
        /// A handle around realPoint on the given side of the bar at columnIndex.
        /// </summary>
        public ConnectionPoint(RectangleF rectangle, PointF realPoint, LinkSegmentSideEnum segmentSide, int columnIndex, RectPointEnum location, IBarSegment parentSegment)
        {
            this.rectangle = rectangle;
            this.realPoint = realPoint;
            this.segmentSide = segmentSide;
            this.columnIndex = columnIndex;
            this.location = location;
            this.parentSegment = parentSegment;
        }

        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public ConnectionPoint(ConnectionPoint other)
        {
            FieldCopy.CopyAll(this, other, typeof(ConnectionPoint));
        }
    }
}
