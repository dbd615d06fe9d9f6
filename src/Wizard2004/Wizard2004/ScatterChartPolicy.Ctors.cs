using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ScatterChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public ScatterChartPolicy(ScatterChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(ScatterChartPolicy));
        }

        /// <summary>
        /// A chart read back: its data sets and regression labels.
        /// </summary>
        protected ScatterChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            dataSets = (DataSets)info.GetValue("dataSets", typeof(DataSets));
            includeInterceptLabel = info.GetBoolean("includeIL");
            includeObsLabel = info.GetBoolean("includeOL");
            includeR2Label = info.GetBoolean("includeRL");
            includeSlopeLabel = info.GetBoolean("includeSL");
            regressionNumberFormat = (NumberFormat)info.GetValue("regressionNumberFormat", typeof(NumberFormat));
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
