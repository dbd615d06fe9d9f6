using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class AreaChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public AreaChartPolicy(AreaChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(AreaChartPolicy));
        }

        /// <summary>
        /// A chart read back: the label manager of series charts and its axes.
        /// </summary>
        protected AreaChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            labelManager = new SeriesChartLabelManager(this);
            xAxis = (CategoricalAxis)info.GetValue("xAxis", typeof(CategoricalAxis));
            yAxis = (LinearAxis)info.GetValue("yAxis", typeof(LinearAxis));
        }

        /// <summary>
        /// A new chart: the label manager of series charts, its default axes, a second Y axis with
        /// no series yet and no line series shown yet.
        /// </summary>
        public AreaChartPolicy()
        {
            labelManager = new SeriesChartLabelManager(this);
            yAxis = DefaultYAxis();
            xAxis = DefaultXAxis();
            y2Axis = new LinearAxis(DimensionEnum.Y2, false, AxisType.Y2Axis);
            lineSeriesForDisplay = new ArrayList();
        }
    }
}
