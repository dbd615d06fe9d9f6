using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class OtherSeries
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public OtherSeries(OtherSeries other)
        {
            FieldCopy.CopyAll(this, other, typeof(OtherSeries));
        }

        /// <summary>
        /// The "other" bucket made from a series: its name, row and axis, with a display segment
        /// for each of the bars.
        /// </summary>
        public OtherSeries(StackedBarSeries series, System.Collections.SortedList bars)
            : base(series.Name, series.RowIndex, series.Axis)
        {
            displaySegments = new System.Collections.SortedList();
            RefreshOtherSeriesForEachBar(bars);
        }

        /// <summary>
        /// The "other" series read back: its display segments.
        /// </summary>
        protected OtherSeries(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            displaySegments = (System.Collections.SortedList)info.GetValue(Resources.DisplaySegments, typeof(System.Collections.SortedList));
        }
    }
}
