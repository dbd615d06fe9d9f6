using System;
using System.Runtime.Serialization;

namespace Wizard2004
{
    /// <summary>
    /// Bubble chart with linear X and Y axes
    /// </summary>
    [Serializable]
    //    9)        Growth (line slope) vs (line slope)
    //       Growth (log) vs .Growth (log)
    //       in columns BC: growth differential log(A/B) relationship
    public class GrowthGrowthBubbleChartPolicy : XYLinearBubbleChartPolicy, IGrowthGrowth
    {
        /// <summary>
        /// A new growth-growth chart, with its growth line (equal growth on both axes) shown.
        /// </summary>
        public GrowthGrowthBubbleChartPolicy()
        {
            GrowthLine = new WizLine(true);
        }

        #region constructors

        public override GeneralizedType GeneralizedType
        {
            get { return GeneralizedType.GrowthGrowth; }
        }
        /// <summary>
        /// ChartType
        /// </summary>
        public override ChartSubTypeEnum ChartType
        {
            get { return ChartSubTypeEnum.GrowthGrowth; }
        }

        public GrowthGrowthBubbleChartPolicy(GrowthGrowthBubbleChartPolicy cp)
            : base(cp)
        {
            // do nothing
        }

        public GrowthGrowthBubbleChartPolicy(SerializationInfo info, StreamingContext content)
            : base(info, content)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                // A version entry is written after the base data so later formats of this type can
                // be told apart on load.
                info.AddValue("GrowthGrowths_Version", 0);
            }
            catch (SerializationException ex)
            {
                // Rethrowing this way resets the exception's stack trace to this method.
                throw ex;
            }
        }

        public override bool EqualsTo(object obj)
        {
            // The base comparison runs inside the logger scope; the returned value is the logger's
            // final result rather than the base result directly.
            using (new EqLogger(typeof(GrowthGrowthBubbleChartPolicy)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);
            }
            return EqLogger.LastResult;
        }
        public override object Clone()
        {
            GrowthGrowthBubbleChartPolicy cp = new GrowthGrowthBubbleChartPolicy(this);
            return cp;
        }
        #endregion

        #region overrides
        /// <summary>
        /// PostConversion
        /// </summary>
        public override bool PostConversion(IChartPolicy originalChart, System.Collections.Generic.Dictionary<string, object> prm)
        {
            // Scales are forced to linear and the axes locked before the base conversion, so the
            // base sees the final axis state.
            YisLog = false;
            XisLog = false;
            XAxis.Convertable = false;
            YAxis.Convertable = false;

            base.PostConversion(originalChart, prm);

            return true;
        }
        #endregion
    }
}
