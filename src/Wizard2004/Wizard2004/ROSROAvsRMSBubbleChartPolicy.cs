using System;
using System.Runtime.Serialization;

namespace Wizard2004
{
    /// <summary>
    /// Bubble chart with log X axis and a normative band
    /// </summary>
    [Serializable]
    //   11)            Relative Difference from the Peer Group 
    //    (log) (new indicator)
    //       Ratio of Sample Performance to Nation (log)
    //       in columns: "B-A, C-A" Normalized over ratios# 
    public class ROSROAvsRMSBubbleChartPolicy : XLogBubbleChartPolicy, INormativeBand
    {
        /// <summary>
        /// A new chart with its normative band, fitted to the data.
        /// </summary>
        public ROSROAvsRMSBubbleChartPolicy()
        {
            NormativeBand = new NormativeBand();
        }

        #region constructors
        public override GeneralizedType GeneralizedType
        {
            get { return GeneralizedType.ROSROAoverRMS; }
        }
        /// <summary>
        /// ChartType
        /// </summary>
        public override ChartSubTypeEnum ChartType
        {
            get { return ChartSubTypeEnum.NormalRange; }
        }

        public ROSROAvsRMSBubbleChartPolicy(ROSROAvsRMSBubbleChartPolicy cp)
            : base(cp)
        {
            // do nothing
        }

        public ROSROAvsRMSBubbleChartPolicy(SerializationInfo info, StreamingContext content)
            : base(info, content)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("ROSROAvsRMS_Version", 0);
            }
            catch (SerializationException ex)
            {
                throw ex;
            }
        }


        public override bool EqualsTo(object obj)
        {
            using (new EqLogger(typeof(ROSROAvsRMSBubbleChartPolicy)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);
            }
            return EqLogger.LastResult;          
        }

        public override object Clone()
        {
            ROSROAvsRMSBubbleChartPolicy cp = new ROSROAvsRMSBubbleChartPolicy(this);
            return cp;
        }
        #endregion

        #region INormativeBand Members
        public bool IsNormativeBandAutomatic
        {
            get { return NormativeBand.Automatic; }
            set { NormativeBand.Automatic = value; }
        }
        /// <summary>
        /// slope of the normative band
        /// </summary>
        public double NormativeBandSlope
        {
            get { return NormativeBand.Slope; }
            set { NormativeBand.Slope = value; }
        }
        /// <summary>
        /// y intercept of the normative band
        /// </summary>
        public double NormativeBandIntercept
        {
            get { return NormativeBand.Intercept; }
            set { NormativeBand.Intercept = value; }
        }
        /// <summary>
        /// width of the normative band
        /// </summary>
        public double NormativeBandWidth
        {
            get { return NormativeBand.Width; }
            set { NormativeBand.Width = value; }
        }
        /// <summary>
        /// set mananual normative band
        /// </summary>
        public void SetManualNomativeBand(bool isManual, double slope, double intercept, double stdError)
        {
            // The flag is inverted: passing true for isManual turns automatic fitting off.
            NormativeBand.Automatic = !isManual;  // !manual -> automatic
            NormativeBand.Slope = slope;
            NormativeBand.Intercept = intercept;
            // The standard error supplied by the caller becomes the band width.
            NormativeBand.Width = stdError;
        }
        /// <summary>
        /// set if the series is included in the normative
        /// band
        /// </summary>
        public void SeriesIncludedInNormativeBand(int rowIndex, bool include)
        {
            BubbleSeries bubbleSeries = null;
            // The cast throws if the entry is not a BubbleSeries; the null check only covers a
            // null entry, and an index out of range fails in the indexer.
            bubbleSeries = (BubbleSeries)series[rowIndex];
            if (bubbleSeries != null)
                bubbleSeries.IncludeInNormativeBand = include;
        }
        #endregion

        #region overrides
        /// <summary>
        /// PostConversion
        /// </summary>
        public override bool PostConversion(IChartPolicy originalChart, System.Collections.Generic.Dictionary<string, object> prm)
        {
            // X is log and Y linear for this chart; both axes are locked before the base
            // conversion so it sees the final scale state.
            YisLog = false;
            XisLog = true;
            XAxis.Convertable = false;
            YAxis.Convertable = false;

            base.PostConversion(originalChart, prm);

            if (originalChart is ScatterChartPolicy)
            {
                ScatterChartPolicy sc = originalChart as ScatterChartPolicy;

                // The bubble layout uses five columns, indexes 0 to 4; the array is only
                // reallocated when its last column index is below 5, and any cells it held are
                // lost.
                int newColumnCount = 5;
                int oldWidth = chartDataArray.Data.GetUpperBound(0);
                if (chartDataArray.Data.GetUpperBound(1) < newColumnCount)
                    chartDataArray.Data = new DataCell[oldWidth + 1, newColumnCount];

                int widthSc = sc.ChartDataArray.Data.GetUpperBound(0);
                int rowsCount = sc.ChartDataArray.RowCount;
                // Only rows with a non-null first cell are copied; others remain null in the new
                // array.
                for (int i = 0; i <= sc.ChartDataArray.Data.GetUpperBound(0); i++)
                {
                    // check if the row and therefore series is included
                    if (sc.ChartDataArray.Data[i, 0] != null)
                    {
                        for (int j = 0; j <= sc.ChartDataArray.Data.GetUpperBound(1); j++)
                        {
                            //double dimension for bubble chart
                            chartDataArray.Data[i, j] = sc.ChartDataArray.Data[i, j];
                        }

                        // Row 0 holds headers, so no constant size or moved value is added there.
                        if (i > 0)  // don't insert header dummy value
                        {
                            // A constant bubble size of 1 goes in column 3 and the scatter's
                            // column 3 value shifts to column 4.
                            chartDataArray.Data[i, 3] = new DataCell(i, 3, string.Empty, 1);
                            chartDataArray.Data[i, 4] = sc.ChartDataArray.Data[i, 3];
                        }
                    }
                }
                // since we have changed the control from a 3 column to a 5
                // the columns need to be resized, this is not done on the
                // sheets own so we need to clear out the settings and allow
                // them to be done so everything looks pretty
                this.SheetControlColumnWidths = new System.Collections.Generic.Dictionary<int, double>();
                // Row heights are reset together with column widths so the sheet recomputes both
                // for the new layout.
                this.SheetControlRowHeights = new System.Collections.Generic.Dictionary<int, double>();
            }
            return true;
        }
        #endregion      
    }
}
