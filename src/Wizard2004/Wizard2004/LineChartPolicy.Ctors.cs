using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class LineChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public LineChartPolicy(LineChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(LineChartPolicy));
        }

        /// <summary>
        /// A new chart with the label manager of series charts.
        /// </summary>
        public LineChartPolicy()
        {
            labelManager = new SeriesChartLabelManager(this);
        }

        /// <summary>
        /// A chart read back: the label manager of series charts, its line styles, axes and marker
        /// setting.
        /// </summary>
        protected LineChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            labelManager = new SeriesChartLabelManager(this);
            useLineStyles = info.GetBoolean(Serialization.LINE_CHART_USE_LINE_STYLES);
            xAxis = (CategoricalAxis)info.GetValue(Serialization.XAXIS, typeof(CategoricalAxis));
            yAxis = (LinearAxis)info.GetValue(Serialization.YAXIS, typeof(LinearAxis));
            useMarkersOnly = info.GetBoolean("UseMarkersOnly");
        }
    }
}
