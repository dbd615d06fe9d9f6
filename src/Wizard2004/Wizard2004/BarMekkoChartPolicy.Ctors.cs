using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class BarMekkoChartPolicy
    {
        /// <summary>
        /// A copy of the given one (its fields).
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

        /// <summary>
        /// A chart read back: its bar widths, totals, sort orders, axes and grand total label; the
        /// second Y axis and the draw lists it does not keep are a new chart's.
        /// </summary>
        protected BarMekkoChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            barTotalsY2NumberFormat = new NumberFormat();
            y2Axis = new LinearAxis(DimensionEnum.Y2, false, AxisType.Y2Axis);
            barsDrawOrder = new ArrayList();
            lineSeriesForDisplay = new ArrayList();
            includeGrandTotal = info.GetBoolean("includeGrandTotal");
            barWidthType = (BarWidthTypeEnum)info.GetValue("BarWidthType", typeof(BarWidthTypeEnum));
            barWidthRowIndex = info.GetInt32("BarWidthRowIndex");
            includeBarTotals = info.GetBoolean("includeBarTotals");
            barTotalsNumberFormat = (NumberFormat)info.GetValue("barTotalsNumberFormat", typeof(NumberFormat));
            grandTotalNumberFormat = (NumberFormat)info.GetValue("grandTotalNumberFormat", typeof(NumberFormat));
            seriesSortOrder = (SortTypeEnum)info.GetValue("SeriesSortOrder", typeof(SortTypeEnum));
            BarSortOrder = (SortTypeEnum)info.GetValue("BarSortOrder", typeof(SortTypeEnum));
            xAxis = (Axis)info.GetValue("xAxis", typeof(Axis));
            yAxis = (LinearAxis)info.GetValue("yAxis", typeof(LinearAxis));
            labelGrandTotal = (IWizLabel)info.GetValue("labelGrandTotal", typeof(IWizLabel));
            barWidthRowSeries = (ISeries)info.GetValue("barWidthRowSeries", typeof(ISeries));
            grandTotalCalc = (GrandTotalCalcEnum)info.GetValue("grandTotalCalc", typeof(GrandTotalCalcEnum));
        }
    }
}
