using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ScatterChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public ScatterChartPolicy(ScatterChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(ScatterChartPolicy));
        }

        /// <summary>
        /// Restores the fields this class declares from the serialized values.
        /// </summary>
        protected ScatterChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            FieldCopy.Restore(this, typeof(ScatterChartPolicy), info);
        }

        /// <summary>
        /// A new scatter chart: hidden quadrant lines and the factory's regression-line number
        /// format (the one the chart reader starts from).
        /// </summary>
        public ScatterChartPolicy()
        {
            QuadrantLines = new QuadrantLines();
            regressionNumberFormat = ChartFactory.ChartComponentFactory.RegressionLinesValuesNumberFormat;
        }
    }
}
