using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class AreaChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public AreaChartPolicy(AreaChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(AreaChartPolicy));
        }

        /// <summary>
        /// Restores the fields this class declares from the serialized values.
        /// </summary>
        protected AreaChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            FieldCopy.Restore(this, typeof(AreaChartPolicy), info);
        }

        /// <summary>
        /// A new chart: its default axes, a second Y axis with no series yet and no line series
        /// shown yet.
        /// </summary>
        public AreaChartPolicy()
        {
            yAxis = DefaultYAxis();
            xAxis = DefaultXAxis();
            y2Axis = new LinearAxis(DimensionEnum.Y2, false, AxisType.Y2Axis);
            lineSeriesForDisplay = new ArrayList();
        }
    }
}
