using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class BarChartSeries
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public BarChartSeries(BarChartSeries other)
            : base(other)
        {
            FieldCopy.Copy(this, other, typeof(BarChartSeries));
        }

        public BarChartSeries()
        {
        }

        public BarChartSeries(string name, int rowIndex)
            : base(name, rowIndex)
        {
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
