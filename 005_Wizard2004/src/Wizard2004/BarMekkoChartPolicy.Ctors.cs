using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class BarMekkoChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public BarMekkoChartPolicy(BarMekkoChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(BarMekkoChartPolicy));
        }

        /// <summary>
        /// A new chart: bar widths computed from the data, bar totals and the grand total shown,
        /// series in data order, its default axes, its total number formats, the default grand
        /// total label and no bars drawn yet.
        /// </summary>
        public BarMekkoChartPolicy()
        {
            barWidthType = DefaultBarWidthType;
            includeBarTotals = DefaultIncludeBarTotals;
            includeGrandTotal = DefaultIncludeGrandTotal;
            seriesSortOrder = DefaultSeriesSortOrder;
            grandTotalNumberFormat = new NumberFormat();
            barTotalsNumberFormat = new NumberFormat();
            barTotalsY2NumberFormat = new NumberFormat();
            labelGrandTotal = GrandTotalDefaultLabel;
            yAxis = DefaultYAxis();
            y2Axis = new LinearAxis(DimensionEnum.Y2, false, AxisType.Y2Axis);
            xAxis = DefaultXAxis(useLinearXAxis);
            barsDrawOrder = new ArrayList();
            lineSeriesForDisplay = new ArrayList();
        }
    }
}
