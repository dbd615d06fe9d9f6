using System;
using System.Runtime.Serialization;

namespace Wizard2004
{
    /// <summary>
    /// Bubble chart with X axios converted to linear log
    /// </summary>
    [Serializable]
    //   10)        Growth (line slope) vs Forward Growth (log)
    //       Market Share (log) due to growth vs .Market share (log)
    //       in columns B_Cvs A_C: pure share effect  
    public class GrowthShareBubbleChartPolicy : XLogBubbleChartPolicy, IGrowthShare
    {
        /// <summary>
        /// A new growth-share chart: log X axis (from the base), its growth, share and competitive
        /// lines, and the growth-share axes and line values (GrowthShareDefaultAxesSettings).
        /// </summary>
        public GrowthShareBubbleChartPolicy()
        {
            GrowthShareLines = new GrowthShareLines();
            GrowthShareDefaultAxesSettings();
        }

        #region constructors
        public override GeneralizedType GeneralizedType
        {
            get { return GeneralizedType.GrowthShare; }
        }
        /// <summary>
        /// ChartType
        /// </summary>
        public override ChartSubTypeEnum ChartType
        {
            get { return ChartSubTypeEnum.GrowthShare; }
        }

        public GrowthShareBubbleChartPolicy(GrowthShareBubbleChartPolicy cp)
            : base(cp)
        {
            // do nothing
        }

        public GrowthShareBubbleChartPolicy(SerializationInfo info, StreamingContext content)
            : base(info, content)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("GrowthShare_Version", 0);
            }
            catch (SerializationException ex)
            {
                throw ex;
            }
        }

        public override bool EqualsTo(object obj)
        {
            using (new EqLogger(typeof(GrowthShareBubbleChartPolicy)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);
            }
            return EqLogger.LastResult;        
        }

        public override object Clone()
        {
            GrowthShareBubbleChartPolicy cp = new GrowthShareBubbleChartPolicy(this);
            return cp;
        }

        #endregion

        #region IGrowthShare Members
        /// <summary>
        /// default value for growth line
        /// </summary>
        public const double DefaultGrowthLineValue = 0.1;
        /// <summary>
        /// default value for share line
        /// </summary>
        public const double DefaultShareLineValue = 1.5;
        /// <summary>
        /// default value for competitive line
        /// </summary>
        public const double DefaultCompetitiveLineValue = 1;
        public double GrowthLineValue
        {
            get
            {
                // Growth maps to the horizontal line and share to the vertical line.
                return GrowthShareLines.HorizontalLine.Value;
            }
            set
            {
                GrowthShareLines.HorizontalLine.Value = value;
            }
        }
        public double ShareLineValue
        {
            get
            {
                return GrowthShareLines.VerticalLine.Value;
            }
            set
            {
                GrowthShareLines.VerticalLine.Value = value;
            }
        }
        public double CompetitiveLineValue
        {
            get
            {
                return GrowthShareLines.CompetitiveLine.Value;
            }
            set
            {
                GrowthShareLines.CompetitiveLine.Value = value;
            }
        }
        /// <summary>
        /// Sets the vertical share line, the same one ShareLineValue writes.
        /// </summary>
        public void SetShareLine(double val)
        {
            GrowthShareLines.VerticalLine.Value = val;
        }
        #endregion

        #region overrides
        /// <summary>
        /// PostConversion
        /// </summary>
        public override bool PostConversion(IChartPolicy originalChart, System.Collections.Generic.Dictionary<string, object> prm)
        {
            YisLog = false;
            // X is set to log and Y to linear before the base conversion, and both axes are locked
            // against further conversion.
            XisLog = true;
            XAxis.Convertable = false;
            YAxis.Convertable = false;

            base.PostConversion(originalChart, prm);

            // Assume we converting one of 11 charts to this chart
            GrowthShareDefaultAxesSettings();

            return true;
        }
        /// <summary>
        /// Set default axes settings for growth-share
        /// </summary>
        private void GrowthShareDefaultAxesSettings()
        {
            // The X axis runs reversed from 10 down to 0.1, the same value as the default growth
            // line; with a log scale the minimum must stay above zero.
            xAxis.IsScaleReversed = true;
            xAxis.IsScaleComputed = false;
            xAxis.ScaleMaxValue = 10.0;
            xAxis.ScaleMinValue = DefaultGrowthLineValue;
            GrowthShareLines.CompetitiveLine.Value = DefaultCompetitiveLineValue;
            GrowthShareLines.VerticalLine.Value = DefaultShareLineValue;
            GrowthShareLines.HorizontalLine.Value = DefaultGrowthLineValue;
            // Y is shown as percentages over a fixed range of 0 to 0.2 in steps of 0.05, giving
            // five gridlines at 0%, 5%, 10%, 15% and 20%.
            yAxis.NumberFormat.ShowAsPercentage = true;
            yAxis.IsScaleComputed = false;
            yAxis.ScaleMaxValue = 0.2;
            yAxis.ScaleMinValue = 0;
            yAxis.MajorScaleInterval = 0.05;
        }
        #endregion
    }
}
