using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class StackedBarSeries
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public StackedBarSeries(StackedBarSeries other)
        {
            FieldCopy.CopyAll(this, other, typeof(StackedBarSeries));
        }

        public StackedBarSeries()
        {
        }

        public StackedBarSeries(string name, int rowIndex, LinearAxis axis)
            : base(name, rowIndex)
        {
            Axis = axis;
        }

        /// <summary>
        /// The stacked bar series that replaces a line series of the same row: name, row, axis,
        /// visibility and named range are kept; the segments are converted by the caller.
        /// </summary>
        public StackedBarSeries(LineSeries other)
            : this(other.Name, other.RowIndex, other.Axis)
        {
            this.visible = other.Visible;
            this.namedRange = other.NamedRange;
        }

        /// <summary>
        /// A series read back: whether it gives the bar widths, is included in the sort and is the
        /// "other" series, and its axis.
        /// </summary>
        protected StackedBarSeries(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            useAsBarWidths = info.GetBoolean("useAsBarWidths");
            includeInSort = info.GetBoolean("includeInSort");
            isOtherSeries = info.GetBoolean("isOtherSeries");
            axis = (LinearAxis)info.GetValue("axis", typeof(LinearAxis));
        }
    }
}
