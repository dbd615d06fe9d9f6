using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    /// <summary>
    /// A bar series is a legend item: its name, and its style drawn as the legend key.
    /// </summary>
    public partial class BarChartSeries : ILegendItemStyle
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public BarChartSeries(BarChartSeries other)
            : base(other)
        {
            FieldCopy.Copy(this, other, typeof(BarChartSeries));
        }

        public BarChartSeries()
        {
        }

        /// <summary>
        /// A series of the given row with the default segment border (its colour and pattern are
        /// given by the chart's colour update).
        /// </summary>
        public BarChartSeries(string name, int rowIndex)
            : base(name, rowIndex)
        {
            style = new AreaStyle(1.0f);
        }

        /// <summary>
        /// A series read back: its style.
        /// </summary>
        protected BarChartSeries(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            style = (AreaStyle)info.GetValue("礂砊穸礜砊礛礎穐砊礆礎礐礌", typeof(AreaStyle));
        }
    }
}
