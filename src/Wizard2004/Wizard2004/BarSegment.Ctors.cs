using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class BarSegment
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public BarSegment(BarSegment other)
        {
            FieldCopy.CopyAll(this, other, typeof(BarSegment));
        }

        /// <summary>
        /// A segment with the default border (its colour and pattern are the series'), its label
        /// centred in it and no connection points yet.
        /// </summary>
        public BarSegment()
        {
            style = new AreaStyle(1.0f);
            connectionPoints = new ArrayList();
            DefaultContentAlignment = ContentAlignment.MiddleCenter;
            DefaultTextAlignment = TextAlignment.Center;
        }

        public BarSegment(int rowIndex, int columnIndex, string text, double val)
            : this()
        {
            InitCell(rowIndex, columnIndex, text, val);
        }

        /// <summary>
        /// A bar segment holding the data cell of another kind of segment.
        /// </summary>
        public BarSegment(ISegment other)
            : this()
        {
            InitCell(other);
        }

        /// <summary>
        /// A segment read back, its label centred in it and no connection points yet: its style and
        /// whether it is in the "other" series.
        /// </summary>
        protected BarSegment(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            connectionPoints = new ArrayList();
            DefaultContentAlignment = ContentAlignment.MiddleCenter;
            DefaultTextAlignment = TextAlignment.Center;
            style = (AreaStyle)info.GetValue("Style", typeof(AreaStyle));
            isInOther = info.GetBoolean("IS_IN_OTHER");
        }
    }
}
