/*
 * Defines the general XY bubble chart policy, which keeps two quadrant lines and derives its chart
 * subtype from whether each axis is logarithmic. Quadrant line values are rounded to 13 decimal
 * places as they are set. After a conversion, both axes stay convertible. When the source is a
 * scatter chart, its data grid is copied into a five-column grid, its fourth column is moved one
 * place right, and the saved sheet sizes are cleared.
 */
using System;
using System.Collections.Generic;

namespace Wizard2004
{
    /// <summary>
    /// Bubble chart with quadrant lines and linear or log axes
    /// </summary>
    [Serializable]
    //   8) Bubble                      
    //       with 2 qudrant lines
    public class XYBubbleChartPolicy : BubbleChartPolicy, IQuadrantLines
    {
        /// <summary>
        /// A new XY bubble chart, with hidden quadrant lines.
        /// </summary>
        public XYBubbleChartPolicy()
        {
            QuadrantLines = new QuadrantLines();
        }

        #region constructors
        public override GeneralizedType GeneralizedType
        {
            get { return GeneralizedType.XYBubbleChart; }
        }
        /// <summary>
        /// ChartType
        /// </summary>
        public override ChartSubTypeEnum ChartType
        {
            get
            {
                // Each pair of log flags maps to one subtype, using the enum names as they stand:
                // X log only gives ScatterLinearLog, Y log only gives ScatterLogLinear, both give
                // ScatterLogLog, and neither gives ScatterLinear.
                if (XisLog && !YisLog)
                    return ChartSubTypeEnum.ScatterLinearLog;
                else if (!XisLog && YisLog)
                    return ChartSubTypeEnum.ScatterLogLinear;
                else if (XisLog && YisLog)
                    return ChartSubTypeEnum.ScatterLogLog;
                else
                    return ChartSubTypeEnum.ScatterLinear;
            }
        }

        public XYBubbleChartPolicy(XYBubbleChartPolicy cp)
            : base(cp)
        {
            // do nothing
        }

        public XYBubbleChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext content)
            : base(info, content)
        {
        }

        public override object Clone()
        {
            XYBubbleChartPolicy cp = new XYBubbleChartPolicy(this);
            return cp;
        }
        #endregion

        #region IQuadrantLines Members
        public double VerticalLineValue
        {
            get { return QuadrantLines.VerticalLine.Value; }
            // Rounding to 13 decimals drops floating-point noise from computed values. For
            // example, 0.1 + 0.2 = 0.30000000000000004 is stored as 0.3.
            set { QuadrantLines.VerticalLine.Value = Math.Round(value, 13); }
        }
        public double HorizontalLineValue
        {
            get { return QuadrantLines.HorizontalLine.Value; }
            set { QuadrantLines.HorizontalLine.Value = Math.Round(value, 13); }
        }
        public bool VerticalLineVisible
        {
            get { return QuadrantLines.VerticalLine.Visible; }
            set { QuadrantLines.VerticalLine.Visible = value; }
        }
        public bool HorizontalLineVisible
        {
            get { return QuadrantLines.HorizontalLine.Visible; }
            set { QuadrantLines.HorizontalLine.Visible = value; }
        }
        #endregion

        #region overrides
        /// <summary>
        /// Call on axis type changed
        /// </summary>
        protected override void OnAxisTypeChanged(LinearAxis axis)
        {
        }
        /// <summary>
        /// Do some stuff for re-convertion
        /// </summary>
        public override bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm)
        {
            // Both axes are marked convertible before the base conversion runs, so they keep
            // whatever log or linear state they had.
            XAxis.Convertable = true;
            YAxis.Convertable = true;

            base.PostConversion(originalChart, prm);

            if (originalChart is ScatterChartPolicy)
            {
                ScatterChartPolicy sc = originalChart as ScatterChartPolicy;

                int newColumnCount = 5;
                int oldWidth = chartDataArray.Data.GetUpperBound(0);
                // A grid whose last column index is below 5 is replaced by an empty grid with the
                // same row count and five columns. The old cells are not carried over; they are
                // refilled from the scatter data below.
                if (chartDataArray.Data.GetUpperBound(1) < newColumnCount)
                    chartDataArray.Data = new DataCell[oldWidth + 1, newColumnCount];

                int widthSc = sc.ChartDataArray.Data.GetUpperBound(0);
                int rowsCount = sc.ChartDataArray.RowCount;
                // Rows whose first cell is null are skipped and stay null in the new grid.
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

                        // Row 0 is copied as it is, with no cells added to columns 3 and 4.
                        if (i > 0)  // don't insert header dummy value
                        {
                            // Column 3 copied from the scatter is overwritten by a new cell, and
                            // the scatter's column 3 moves to column 4. A scatter row a, b, c, d
                            // becomes a, b, c, new cell, d.
                            chartDataArray.Data[i, 3] = new DataCell(i, 3, string.Empty, 1);
                            chartDataArray.Data[i, 4] = sc.ChartDataArray.Data[i, 3];
                        }
                    }
                }
                // The saved widths and heights describe the old layout, so they are cleared and
                // the sheet sizes the five-column grid itself.
                this.SheetControlColumnWidths = new Dictionary<int, double>();
                this.SheetControlRowHeights = new Dictionary<int, double>();
            }
            return true;
        }
        #endregion      
    }
}
