using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class DataPointSegment
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public DataPointSegment(DataPointSegment other)
        {
            FieldCopy.CopyAll(this, other, typeof(DataPointSegment));
        }

        /// <summary>
        /// A segment with its default label.
        /// </summary>
        public DataPointSegment()
        {
            label = DefaultSegmentLabel();
        }

        public DataPointSegment(int rowIndex, int columnIndex, string text, double val)
            : this()
        {
            InitCell(rowIndex, columnIndex, text, val);
        }

        /// <summary>
        /// A data point segment holding the data cell of another kind of segment.
        /// </summary>
        public DataPointSegment(ISegment other)
            : this()
        {
            InitCell(other);
        }

        /// <summary>
        /// A segment read back: its label.
        /// </summary>
        protected DataPointSegment(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            label = (IWizLabel)info.GetValue("DataPointSegment_Label", typeof(IWizLabel));
        }
    }
}
