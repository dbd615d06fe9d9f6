/*
 * Writes a bar, bubble, scatter or related chart policy, held in the converter's chart field, as
 * one XML element through the shared xmlWriter. The method casts chart to
 * BarBubbleScatterChartPolicy and stores the result in bb_scatChart. If the cast fails it returns
 * without writing anything. Otherwise it opens an element, writes its attributes, then writes
 * child elements and helper output, and closes the element at the end. Which parts appear depends
 * on which policy classes and capability interfaces the object implements, tested one at a time
 * with as/is casts. Many values are written only when they differ from a default, so unchanged
 * settings add nothing to the output.
 */
namespace ChartFactory
{
    using System.Runtime.CompilerServices;
    using System.Xml;
    using Wizard2004;

    public partial class ChartXmlConverter
    {
        /// <summary>
        /// NoInlining keeps this method as a separate frame, so it shows up by name in stack traces
        /// and profiler output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteBarBubbleScatterChartPolicy()
        {
            // The cast result is kept in the bb_scatChart field, not a local. When chart is some
            // other policy type, the field is set to null before the early return below.
            this.bb_scatChart = this.chart as BarBubbleScatterChartPolicy;
            if (this.bb_scatChart == null)
            {
                return;
            }

            // This element stays open until the last WriteEndElement of the method, so every
            // attribute, child element and helper write in between belongs to it.
            this.xmlWriter.WriteStartElement(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114234));
            // The enum is written as its integer value, and only when it differs from the default
            // that ChartComponentFactory gives for this ChartType. A chart left at that default
            // gets no attribute.
            if (this.bb_scatChart.SeriesLabelDisplay != ChartComponentFactory.DefaultSeriesLabelDisplay(this.bb_scatChart.ChartType))
            {
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114270), XmlConvert.ToString((int)this.bb_scatChart.SeriesLabelDisplay));
            }
            // The flag is emitted only when it is false, so whenever this attribute appears its
            // text is "false".
            if (!this.bb_scatChart.ShowSeriesTextLabels)
            {
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114310), XmlConvert.ToString(this.bb_scatChart.ShowSeriesTextLabels));
            }
            // These two flags go through WriteAttributeEncodedString, which takes the writer as an
            // argument. Both are written on every call, whatever their value.
            this.WriteAttributeEncodedString(this.xmlWriter, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114354), XmlConvert.ToString(this.bb_scatChart.UseSeriesBarsWithEmptyNames));
            this.WriteAttributeEncodedString(this.xmlWriter, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114412), XmlConvert.ToString(this.chart.AutoSmartPlaceAllUnplaced));

            // chart and bb_scatChart are the same object here. The first is used for members
            // declared on the general policy type, the second for members of the cast type.
            this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114466), XmlConvert.ToString(this.chart.TransposeData));
            // The line-width group is written on every call. Two of the widths pass through
            // FloatToXml and two through GetLineStyleWidth, so their text formats can differ from
            // the plain XmlConvert output used by the others.
            this.WriteAttributeEncodedString(this.xmlWriter, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114496), XmlConvert.ToString(this.bb_scatChart.ChartAppearance.ChartLines.ValueAxes.Width));
            this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114540), (string)this.FloatToXml(GetLineStyleWidth(this.bb_scatChart.ChartAppearance.ChartLines.ChartBorder)));
            this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114598), XmlConvert.ToString(this.bb_scatChart.ChartAppearance.ChartLines.SegmentBorder.Width));
            this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114660), (string)this.FloatToXml(this.bb_scatChart.ChartAppearance.ChartLines.LineSeries.Width));
            this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114708), XmlConvert.ToString(GetLineStyleWidth(this.bb_scatChart.ChartAppearance.ChartLines.GrowthLines)));

            // UseColorsFromSpreadsheet is written on every call, true or false.
            this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114762), XmlConvert.ToString(this.bb_scatChart.UseColorsFromSpreadsheet));

            // XYChartPolicy is tested against chart, so the bubble scale is written only when
            // that object is also a BubbleChartPolicy.
            XYChartPolicy xyPolicy = this.chart as XYChartPolicy;
            // A GlobalDataScalePow of 0 writes nothing. Any other value is written with
            // XmlConvert.
            if ((xyPolicy is BubbleChartPolicy) && (xyPolicy.GlobalDataScalePow != 0))
            {
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114814), XmlConvert.ToString(xyPolicy.GlobalDataScalePow));
            }
            // The pie scale is tested against chart, which is the same object as bb_scatChart. It
            // is formatted with IntToXml, and a value of 0 is left out.
            IPieChart pieChart = this.chart as IPieChart;
            if ((pieChart != null) && (pieChart.GlobalDataScalePow != 0))
            {
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114854), (string)this.IntToXml(pieChart.GlobalDataScalePow));
            }

            // The row index is written only when the policy supports an Other series and one has
            // actually been set. A null Other writes no attribute.
            IOtherSeries otherSeries = this.bb_scatChart as IOtherSeries;
            if ((otherSeries != null) && (otherSeries.Other != null))
            {
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114894), (string)this.IntToXml(otherSeries.Other.RowIndex));
            }
            ISeriesComparisonLines comparisonLines = this.bb_scatChart as ISeriesComparisonLines;
            if ((comparisonLines != null) && comparisonLines.ShowComparisonLines)
            {
                // Written only when comparison lines are shown.
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114920), XmlConvert.ToString(GetShowComparisonLines(comparisonLines)));
            }
            // The row index is written only for Mekko policies whose bar width type is
            // UserSpecified. Any other width type writes no attribute.
            BarMekkoChartPolicy mekkoPolicy = this.bb_scatChart as BarMekkoChartPolicy;
            if ((mekkoPolicy != null) && (mekkoPolicy.BarWidthType == BarWidthTypeEnum.UserSpecified))
            {
                this.WriteAttributeEncodedString(this.xmlWriter, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114962), XmlConvert.ToString(mekkoPolicy.BarWidthRowIndex));
            }
            // The 100% reference is written in one of two forms. UserSpecified writes the row
            // index under one attribute name. GrandTotal writes the enum's name, from ToString,
            // under a second name. Any other type writes nothing.
            BarChartPolicy barPolicy = this.bb_scatChart as BarChartPolicy;
            if (barPolicy != null)
            {
                if (barPolicy.Serie100PercentType == Serie100PercentTypeEnum.UserSpecified)
                {
                    this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(114998), (string)this.IntToXml(barPolicy.Serie100PercentRowIndex));
                }
                else if (barPolicy.Serie100PercentType == Serie100PercentTypeEnum.GrandTotal)
                {
                    this.WriteAttributeEncodedString(this.xmlWriter, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115048), barPolicy.Serie100PercentType.ToString());
                }
            }

            // IncludeNetLineValues is written only when true, so the attribute's value is always
            // "true".
            ISeriesAsNetLine netLine = this.bb_scatChart as ISeriesAsNetLine;
            if ((netLine != null) && netLine.IncludeNetLineValues)
            {
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115090), XmlConvert.ToString(netLine.IncludeNetLineValues));
            }
            // Each sort order is written as its integer enum value and is left out when set to
            // NoSort. Bar order and series order are tested separately, so a policy can emit
            // either one, both or neither.
            IBarSorting barSorting = this.bb_scatChart as IBarSorting;
            if ((barSorting != null) && (barSorting.BarSortOrder != SortTypeEnum.NoSort))
            {
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115134), XmlConvert.ToString((int)barSorting.BarSortOrder));
            }
            ISeriesSorting seriesSorting = this.bb_scatChart as ISeriesSorting;
            if ((seriesSorting != null) && (seriesSorting.SeriesSortOrder != SortTypeEnum.NoSort))
            {
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115162), XmlConvert.ToString((int)seriesSorting.SeriesSortOrder));
            }
            // barPolicy is the BarChartPolicy cast from above. For bars,
            // PositiveNumbersReversedOrder is written every time, whatever its value.
            if (barPolicy != null)
            {
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115196), XmlConvert.ToString(barPolicy.PositiveNumbersReversedOrder));
            }
            // Both line flags follow the same rule: each attribute appears only when its flag is
            // true, and the two are independent of each other.
            ILineChart lineChart = this.bb_scatChart as ILineChart;
            if (lineChart != null)
            {
                if (lineChart.UseLineStyles)
                {
                    this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115248), XmlConvert.ToString(lineChart.UseLineStyles));
                }
                if (lineChart.UseMarkersOnly)
                {
                    this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115278), XmlConvert.ToString(lineChart.UseMarkersOnly));
                }
            }
            // A cluster count of 1 or less writes nothing. For example, a count of 3 writes
            // IntToXml(3) through WriteAttributeEncodedString.
            IStackedClusterBarGaps clusterGaps = this.bb_scatChart as IStackedClusterBarGaps;
            if ((clusterGaps != null) && (clusterGaps.ClusterByCount > 1))
            {
                this.WriteAttributeEncodedString(this.xmlWriter, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115310), this.IntToXml(clusterGaps.ClusterByCount));
            }
            // Only BarGapValue is written, and only when the gap type is not Computed. The gap
            // type itself never reaches the output here.
            IBarGaps barGaps = this.bb_scatChart as IBarGaps;
            if ((barGaps != null) && (barGaps.BarGapType != BarWidthTypeEnum.Computed))
            {
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115342), (string)this.FloatToXml(barGaps.BarGapValue));
            }
            // This second cast returns the same reference as barPolicy. For every bar policy it
            // writes the four data-table settings without conditions, with ColoringMode written as
            // its enum name.
            BarChartPolicy dataTablePolicy = this.bb_scatChart as BarChartPolicy;
            if (dataTablePolicy != null)
            {
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115368), XmlConvert.ToString(dataTablePolicy.FixedWidthDataTable));
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115410), XmlConvert.ToString(dataTablePolicy.FixedHeightDataTable));
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115454), XmlConvert.ToString(dataTablePolicy.DataRowsOrderIsReverse));
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115502), dataTablePolicy.ColoringMode.ToString());
                // DisplayOtherSeriesFirst is written only for bar policies that also implement
                // IOtherSeries.
                if (this.bb_scatChart is IOtherSeries)
                {
                    this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115530), XmlConvert.ToString(GetDisplayOtherSeriesFirst(dataTablePolicy)));
                }
            }
            // The scatter regression flags mix formatters: IncludeObjectCount goes through
            // SaveBoolAsString, and the others through XmlConvert. SerializeRegressionPolicy and
            // SerializeLinePolicy then write while the outer element is still open, so their
            // output belongs to it.
            ScatterChartPolicy scatterPolicy = this.bb_scatChart as ScatterChartPolicy;
            if (scatterPolicy != null)
            {
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115580), XmlConvert.ToString(scatterPolicy.IncludeIntercept));
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115616), (string)this.SaveBoolAsString(GetIncludeObjectCount(scatterPolicy)));
                this.WriteAttributeEncodedString(this.xmlWriter, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115656), XmlConvert.ToString(scatterPolicy.IncludeR2));
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115678), XmlConvert.ToString(scatterPolicy.IncludeSlope));
                this.SerializeRegressionPolicy(scatterPolicy);
                this.SerializeLinePolicy(scatterPolicy);
            }
            // The policy is cast to BarMekkoChartPolicy again for each of the three Mekko
            // attributes. UseLinearXAxix is formatted with SaveBoolAsString, and the other two
            // with XmlConvert.
            if (this.bb_scatChart is BarMekkoChartPolicy)
            {
                this.WriteAttributeEncodedString(this.xmlWriter, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115706), this.SaveBoolAsString(((BarMekkoChartPolicy)this.bb_scatChart).UseLinearXAxix));
                this.WriteAttributeEncodedString(this.xmlWriter, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115738), XmlConvert.ToString(((BarMekkoChartPolicy)this.bb_scatChart).SortByAbsValue));
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115770), XmlConvert.ToString(GetSortByWidth((BarMekkoChartPolicy)this.bb_scatChart)));
            }
            // StartAngle is written only for PieChartPolicy, and it is not compared to any
            // default.
            PieChartPolicy piePolicy = this.bb_scatChart as PieChartPolicy;
            if (piePolicy != null)
            {
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115796), XmlConvert.ToString(piePolicy.StartAngle));
            }
            // ChartLinesController receives the same writer and a name, so whatever it writes
            // nests inside the outer element opened at the start.
            ChartLinesController.SaveToXml(this.bb_scatChart.ChartAppearance.ChartLines, this.xmlWriter, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115820));

            if (this.bb_scatChart != null)
            {
                // The axis line style is read through a direct cast to IAxesStyle, so the policy
                // must implement that interface or the cast throws InvalidCastException. The width
                // is converted with Conv.ToHiMetrics before it is written.
                this.xmlWriter.WriteStartElement(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115844));
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115878), XmlConvert.ToString(Conv.ToHiMetrics(((IAxesStyle)this.bb_scatChart).DefaultAxisLineStyle.Width.Value)));
                this.ApplyStreamPropToLine(((IAxesStyle)this.bb_scatChart).DefaultAxisLineStyle, this.xmlWriter, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115922));
                this.xmlWriter.WriteEndElement();
            }

            // Axis properties are written in a fixed order: Y, then Y2 only when it has a series
            // assigned, then linear X, then categorical X. Each of the two X axes is skipped when
            // its XAxis is null.
            ILinearYAxis linearYAxis = this.bb_scatChart as ILinearYAxis;
            if (linearYAxis != null)
            {
                this.WriteAxisProperties(this.bb_scatChart.ChartType, linearYAxis.YAxis);
            }
            ILinearY2Axis linearY2Axis = this.bb_scatChart as ILinearY2Axis;
            if ((linearY2Axis != null) && linearY2Axis.Y2Axis.HasSeriesAssigned)
            {
                this.WriteAxisProperties(this.bb_scatChart.ChartType, linearY2Axis.Y2Axis);
            }
            ILinearXAxis linearXAxis = this.bb_scatChart as ILinearXAxis;
            if ((linearXAxis != null) && (linearXAxis.XAxis != null))
            {
                this.WriteAxisProperties(this.bb_scatChart.ChartType, linearXAxis.XAxis);
            }
            ICategoricalXAxis categoricalXAxis = this.bb_scatChart as ICategoricalXAxis;
            if ((categoricalXAxis != null) && (categoricalXAxis.XAxis != null))
            {
                this.WriteAxisProperties(this.bb_scatChart.ChartType, categoricalXAxis.XAxis);
            }

            // This child element holds two colors: the current segment border color first, then
            // the default one.
            this.xmlWriter.WriteStartElement(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115944));
            this.WriteColor(this.bb_scatChart.SegmentBorderColor, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(115986));
            this.WriteColor(this.bb_scatChart.DefaultSegmentBorderColor, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116026));
            this.xmlWriter.WriteEndElement();

            // The local named chart is an ILineChart view of bb_scatChart. Inside this block,
            // chart refers to that local, while this.chart still refers to the field.
            ISegmentValues values = this.bb_scatChart as ISegmentValues;
            ISeriesAsNetLine x = this.bb_scatChart as ISeriesAsNetLine;
            ILineChart chart = this.bb_scatChart as ILineChart;
            if (values != null)
            {
                // The number-format element is created only when some label flag or format departs
                // from its usual value. For example, with ShowValueLabels false,
                // ShowValuePartLabels true, ShowPercentPartLabels false and every format equal to
                // its ChartComponentFactory value, writeFormats stays false and no element is
                // written.
                bool writeFormats = values.ShowValueLabels
                    || !values.SegmentNumberFormat.Equals(ChartComponentFactory.SegmentValuesNumberFormat)
                    || !values.SegmentY2NumberFormat.Equals(ChartComponentFactory.SegmentValuesNumberFormat)
                    || !values.SegmentPercentFormat.Equals(GetDefaultSegmentPercentNumberFormat())
                    || !values.SegmentY2PercentFormat.Equals(ChartComponentFactory.SegmentPercentNumberFormat)
                    || !values.ShowValuePartLabels
                    || values.ShowPercentPartLabels
                    || GetShowLineSegmentValues(values)
                    || ((x != null) && !x.NetLineFormat.Equals(ChartComponentFactory.LinesValuesNumberFormat))
                    || ((x != null) && !x.NetLineY2Format.Equals(ChartComponentFactory.LinesValuesNumberFormat))
                    || ((chart != null) && !NumberFormatEquals(chart.LineSeriesNumberFormat, ChartComponentFactory.LinesValuesNumberFormat))
                    || ((chart != null) && !chart.LineSeriesY2NumberFormat.Equals(ChartComponentFactory.LinesValuesNumberFormat));
                if (writeFormats)
                {
                    this.xmlWriter.WriteStartElement(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116080));
                    // Inside the element, each flag is written only in its non-default direction.
                    // This matches the tests that set writeFormats.
                    if (values.ShowValueLabels)
                    {
                        this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116110), XmlConvert.ToString(values.ShowValueLabels));
                    }
                    if (!values.ShowValuePartLabels)
                    {
                        this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116144), XmlConvert.ToString(values.ShowValuePartLabels));
                    }
                    if (values.ShowPercentPartLabels)
                    {
                        this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116184), XmlConvert.ToString(values.ShowPercentPartLabels));
                    }
                    if (values.ShowLineSegmentValues)
                    {
                        this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116228), (string)this.SaveBoolAsString(values.ShowLineSegmentValues));
                    }
                    // Each WriteNumberFormat call receives a format, the matching
                    // ChartComponentFactory format and a name. Net-line formats are added only for
                    // ISeriesAsNetLine, and line-series formats only for ILineChart.
                    this.WriteNumberFormat(values.SegmentNumberFormat, ChartComponentFactory.SegmentValuesNumberFormat, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116274));
                    this.WriteNumberFormat(values.SegmentY2NumberFormat, ChartComponentFactory.SegmentValuesNumberFormat, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116302));
                    this.WriteNumberFormat(values.SegmentPercentFormat, ChartComponentFactory.SegmentPercentNumberFormat, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116348));
                    this.WriteNumberFormat(values.SegmentY2PercentFormat, ChartComponentFactory.SegmentPercentNumberFormat, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116390));
                    if (x != null)
                    {
                        this.WriteNumberFormat(x.NetLineFormat, ChartComponentFactory.LinesValuesNumberFormat, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116436));
                        this.WriteNumberFormat(x.NetLineY2Format, ChartComponentFactory.LinesValuesNumberFormat, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116466));
                    }
                    if (chart != null)
                    {
                        this.WriteNumberFormat(chart.LineSeriesNumberFormat, ChartComponentFactory.LinesValuesNumberFormat, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116500));
                        this.WriteNumberFormat(chart.LineSeriesY2NumberFormat, ChartComponentFactory.LinesValuesNumberFormat, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116536));
                    }
                    this.xmlWriter.WriteEndElement();
                }
            }

            // Normative band output is delegated to WriteNormativeBandToFile for any policy that
            // implements INormativeBand.
            INormativeBand nband = this.bb_scatChart as INormativeBand;
            if (nband != null)
            {
                this.WriteNormativeBandToFile(nband);
            }

            // The data-table element wraps a single number format and is written for every
            // IDataTable policy.
            IDataTable table = this.bb_scatChart as IDataTable;
            if (table != null)
            {
                this.xmlWriter.WriteStartElement(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116588));
                this.WriteNumberFormat(table.DataTableNumberFormat, ChartComponentFactory.DataTableNumberFormat, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116610));
                this.xmlWriter.WriteEndElement();
            }
            // From here on, helpers write in a fixed order, all nested in the outer element:
            // exported attributes, bar series, bubble data, segment links, growth lines,
            // comparison lines, legend, reference bubble, quadrant lines, border, growth-share
            // axis, grand totals, bar totals and bubble data sets.
            this.ExportBarBubbleScatterChartPolicyAttributes(this.bb_scatChart);
            if (this.bb_scatChart is BarChartPolicy)
            {
                this.WriteBarSerie(this.bb_scatChart as BarChartPolicy);
            }
            // SaveBubble is called for every policy type, not only bubble charts.
            this.SaveBubble(this.bb_scatChart);
            if (this.bb_scatChart is BarChartPolicy)
            {
                // Bar policies write their segment-link line style through ApplyStreamPropToLine,
                // followed by SaveSegmentLinksep.
                this.ApplyStreamPropToLine((this.bb_scatChart as BarChartPolicy).SegmentLinksLineStyle, this.xmlWriter, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116638));
                this.SaveSegmentLinksep(this.bb_scatChart as BarChartPolicy);
            }
            if (this.bb_scatChart is IGrowthLines)
            {
                // Growth-line charts make two calls in sequence: SaveGrowthLines, then
                // ToXmlGrowthLines.
                this.SaveGrowthLines(this.bb_scatChart as IGrowthLines);
                this.ToXmlGrowthLines(this.bb_scatChart as IGrowthLines);
            }
            if (this.bb_scatChart is IBarComparisonLines)
            {
                // Bar comparison lines are written before their value number format. Segment
                // comparison lines are followed by doUnderfilledDimensions.
                this.WriteBarComparisonLines(this.bb_scatChart as IBarComparisonLines);
                this.WriteBarComparisonLineValuesNumberFormat(this.bb_scatChart as IBarComparisonLines);
            }
            if (this.bb_scatChart is ISegmentComparisonLines)
            {
                this.WriteSegmentComparisonLines(this.bb_scatChart as ISegmentComparisonLines);
                this.doUnderfilledDimensions(this.bb_scatChart as ISegmentComparisonLines);
            }

            // The legend is written only when GetPolicyLegend returns a legend and the policy's
            // Legend is visible. A hidden legend adds nothing.
            if ((GetPolicyLegend(this.bb_scatChart) != null) && this.bb_scatChart.Legend.Visible)
            {
                this.Legend(this.bb_scatChart.ChartType, this.bb_scatChart.Legend);
            }
            BubbleChartPolicy bubblePolicy = this.bb_scatChart as BubbleChartPolicy;
            if (bubblePolicy != null)
            {
                // Only BubbleChartPolicy has a reference bubble, and it is passed to
                // WriteAndSaveRefBubble.
                this.WriteAndSaveRefBubble(bubblePolicy.ReferenceBubble);
            }
            IQuadrantLines quadrantLines = this.bb_scatChart as IQuadrantLines;
            if (quadrantLines != null)
            {
                this.WriteQuadrantLinesToFile(quadrantLines);
            }

            // The border element carries the width converted to HiMetrics and the style as an
            // integer. For a custom border it also holds the default border color and SaveBorder's
            // output. XY charts with a custom border get SaveBorder only inside the element.
            if (this.bb_scatChart.ChartBorder != null)
            {
                // For non-XY charts with a custom border, SaveBorder runs once before the border
                // element opens and again inside it at the custom branch below. Both writes land
                // in the output, in that order.
                if (!(this.bb_scatChart is XYChartPolicy) && this.bb_scatChart.ChartBorder.IsCustom)
                {
                    this.SaveBorder(this.bb_scatChart.ChartBorder);
                }
                this.xmlWriter.WriteStartElement(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116684));
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116710), XmlConvert.ToString(Conv.ToHiMetrics(this.bb_scatChart.ChartBorder.Width)));
                this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116746), XmlConvert.ToString((int)this.bb_scatChart.ChartBorder.Style));
                if (this.bb_scatChart.ChartBorder.IsCustom)
                {
                    this.WriteColor(this.bb_scatChart.DefaultCharBorderColor, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(116760));
                    this.SaveBorder(this.bb_scatChart.ChartBorder);
                }
                this.xmlWriter.WriteEndElement();
            }

            IGrowthShare growthShare = this.bb_scatChart as IGrowthShare;
            if (growthShare != null)
            {
                // Growth-share policies get their axis through SerializeAxis. Grand totals and bar
                // totals follow, each written only when the policy implements that interface.
                this.SerializeAxis(growthShare);
            }
            IGrandTotal grandTotal = this.bb_scatChart as IGrandTotal;
            if (grandTotal != null)
            {
                this.ToXmlGrandTotals(grandTotal);
            }
            IBarTotals barTotals = this.bb_scatChart as IBarTotals;
            if (barTotals != null)
            {
                this.SaveBarTotalsProperties(barTotals);
            }
            if (this.bb_scatChart is BubbleChartPolicy)
            {
                // Bubble data sets are the last part written inside the outer element.
                this.WriteBubbleDataSets(this.bb_scatChart as BubbleChartPolicy);
            }
            // This closes the element opened at the start. It matches only if every helper above
            // has closed the elements it opened.
            this.xmlWriter.WriteEndElement();
        }
    }
}
