using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class LineSegment
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public LineSegment(LineSegment other)
        {
            FieldCopy.CopyAll(this, other, typeof(LineSegment));
        }

        public LineSegment(int rowIndex, int columnIndex, string text, double val)
            : base(rowIndex, columnIndex, text, val)
        {
        }

        /// <summary>
        /// A line segment holding the data cell of another kind of segment.
        /// </summary>
        public LineSegment(ISegment other)
            : base(other)
        {
        }

        protected LineSegment(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
