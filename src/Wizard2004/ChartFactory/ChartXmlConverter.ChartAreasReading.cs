/*
 * Reads chart-area settings from XML through an XPathNavigator and writes them onto the chart
 * policy held in the shared chart field. Convert first calls UpdateChart, then reads attributes of
 * one selected node, and most settings are written only when their attribute is present and
 * non-empty. Type tests on the policy decide which groups apply: bubble, pie, bar, scatter, mekko,
 * segment-value, net-line and line-chart settings each have their own attributes or number-format
 * nodes. The navigator is then moved to another node, and normative band, grand total and bar
 * total settings are loaded relative to that position.
 */
using System;
using System.Linq;
using System.Xml.XPath;
using System.Xml;
using System.Runtime.CompilerServices;
using Wizard2004;

namespace ChartFactory
{
    public partial class ChartXmlConverter
    {

        #region Methods

        #region Private Methods
        /// <summary>
        /// The order of steps matters: bb_scatChart is set first because later type tests run
        /// against it, and format nodes are read in sequence because some fallbacks clone formats
        /// that earlier steps have already filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Convert(XPathNavigator nav)
        {
            XPathNodeIterator chartAreasIter;
            string attributeValue;

            // The as cast gives null when chart is not a BarBubbleScatterChartPolicy. The bar,
            // scatter, mekko, pie, segment, band and totals tests below use this field, while the
            // scale-power tests use chart directly.
            bb_scatChart = chart as BarBubbleScatterChartPolicy;

            // Runs before any attribute is read here, so the values applied below are written
            // after it.
            UpdateChart(nav);
            chartAreasIter = nav.Select(EncodedStrings.Get(116810));
            // The first node the selection returns is the source for all the attributes up to the
            // segment-values block.
            chartAreasIter.MoveNext();
            // GetAttribute returns an empty string when the attribute is missing, so the empty
            // check treats an absent attribute and an empty one the same way and leaves the
            // property unchanged.
            attributeValue = chartAreasIter.Current.GetAttribute(EncodedStrings.Get(116868), string.Empty);
            if (attributeValue != string.Empty)
            {
                // Enum.Parse with no ignoreCase argument is case-sensitive and throws on a name
                // that is not in SeriesLabelDisplayEnum. UpdateLabelDisplay(true) then applies the
                // new mode.
                bb_scatChart.SeriesLabelDisplay = (SeriesLabelDisplayEnum)System.Enum.Parse(typeof(SeriesLabelDisplayEnum), attributeValue);
                bb_scatChart.UpdateLabelDisplay(true);
            }

            attributeValue = chartAreasIter.Current.GetAttribute(EncodedStrings.Get(116908), string.Empty);
            if (attributeValue != string.Empty)
            {
                // XmlConvert.ToBoolean accepts only "true", "false", "1" or "0", with surrounding
                // whitespace allowed, and throws FormatException on any other text.
                bb_scatChart.ShowSeriesTextLabels = XmlConvert.ToBoolean(attributeValue);
            }

            attributeValue = chartAreasIter.Current.GetAttribute(EncodedStrings.Get(116952), string.Empty);
            if (attributeValue != string.Empty)
            {
                bb_scatChart.UseSeriesBarsWithEmptyNames = NodeExt.Get<bool>(chartAreasIter, EncodedStrings.Get(117010), false);
            }
            // These two values are assigned without an empty-attribute check. False is passed to
            // NodeExt.Get as the default.
            chart.AutoSmartPlaceAllUnplaced = NodeExt.Get<bool>(chartAreasIter, EncodedStrings.Get(117068), false);

            chart.TransposeData = NodeExt.Get<bool>(chartAreasIter, EncodedStrings.Get(117122), false);

            // The reader wraps the same node. Each Get call below passes the property's current
            // value as its fallback.
            XMLAttributesReader reader = new XMLAttributesReader(chartAreasIter.Current);
            XYChartPolicy xyChartPolicy = chart as XYChartPolicy;
            // The is test is false for null, so only bubble policies read this scale power.
            if (xyChartPolicy is BubbleChartPolicy)
            {
                xyChartPolicy.GlobalDataScalePow = reader.Get<int>(EncodedStrings.Get(117152), xyChartPolicy.GlobalDataScalePow);
            }
            // Pie charts are detected here through IPieChart on chart. The later PieChartPolicy
            // test on bb_scatChart handles the start angle separately.
            IPieChart pieChart = chart as IPieChart;
            if (pieChart != null)
            {
                pieChart.GlobalDataScalePow = reader.Get<int>(EncodedStrings.Get(117192), pieChart.GlobalDataScalePow);
            }

            // Bar-specific data table sizing, row order, other-series and coloring settings apply
            // only when the policy is a BarChartPolicy.
            BarChartPolicy barPolicy = bb_scatChart as BarChartPolicy;
            if (barPolicy != null)
            {
                attributeValue = chartAreasIter.Current.GetAttribute(EncodedStrings.Get(117232), string.Empty);
                if (attributeValue != string.Empty)
                {
                    barPolicy.FixedWidthDataTable = XmlConvert.ToBoolean(attributeValue);
                }

                attributeValue = chartAreasIter.Current.GetAttribute(EncodedStrings.Get(117274), string.Empty);
                if (attributeValue != string.Empty)
                {
                    barPolicy.FixedHeightDataTable = XmlConvert.ToBoolean(attributeValue);
                }

                attributeValue = chartAreasIter.Current.GetAttribute(EncodedStrings.Get(117318), string.Empty);
                if (attributeValue != string.Empty)
                {
                    // Row order is set through SetDataRowsOrderIsReverse rather than by direct
                    // assignment.
                    SetDataRowsOrderIsReverse(barPolicy, XmlConvert.ToBoolean(attributeValue));
                }

                // The other-series flag is read only when the bar policy also implements
                // IOtherSeries.
                if (bb_scatChart is IOtherSeries)
                {
                    attributeValue = chartAreasIter.Current.GetAttribute(EncodedStrings.Get(117366), string.Empty);
                    if (attributeValue != string.Empty)
                    {
                        barPolicy.DisplayOtherSeriesFirst = XmlConvert.ToBoolean(attributeValue);
                    }
                }
                // ColoringMode.BeforeSort is passed to NodeExt.Get as the default and is assigned
                // without a presence check.
                barPolicy.ColoringMode = NodeExt.Get<ColoringMode>(chartAreasIter, EncodedStrings.Get(117416), ColoringMode.BeforeSort);
            }

            ScatterChartPolicy scatterChartPolicy = bb_scatChart as ScatterChartPolicy;
            // Scatter policies read four flags for the intercept, object count, R² and slope.
            if (scatterChartPolicy != null)
            {
                attributeValue = chartAreasIter.Current.GetAttribute(EncodedStrings.Get(117444), string.Empty);
                if (attributeValue != string.Empty)
                {
                    scatterChartPolicy.IncludeIntercept = XmlConvert.ToBoolean(attributeValue);
                }

                attributeValue = chartAreasIter.Current.GetAttribute(EncodedStrings.Get(117480), string.Empty);
                if (attributeValue != string.Empty)
                {
                    // The object-count flag goes through SetIncludeObjectCount rather than a
                    // property setter.
                    SetIncludeObjectCount(scatterChartPolicy, XmlConvert.ToBoolean(attributeValue));
                }

                attributeValue = chartAreasIter.Current.GetAttribute(EncodedStrings.Get(117520), string.Empty);
                if (attributeValue != string.Empty)
                {
                    scatterChartPolicy.IncludeR2 = XmlConvert.ToBoolean(attributeValue);
                }

                attributeValue = chartAreasIter.Current.GetAttribute(EncodedStrings.Get(117542), string.Empty);
                if (attributeValue != string.Empty)
                {
                    scatterChartPolicy.IncludeSlope = XmlConvert.ToBoolean(attributeValue);
                }
            }

            BarMekkoChartPolicy mekkoChartPolicy = bb_scatChart as BarMekkoChartPolicy;
            // Mekko settings read two attributes by literal name and one through EncodedStrings.
            if (mekkoChartPolicy != null)
            {
                attributeValue = chartAreasIter.Current.GetAttribute("UseLinearXAxix", string.Empty);
                if (attributeValue != string.Empty)
                {
                    mekkoChartPolicy.UseLinearXAxix = XmlConvert.ToBoolean(attributeValue);
                }

                attributeValue = chartAreasIter.Current.GetAttribute(EncodedStrings.Get(117602), string.Empty);
                if (attributeValue != string.Empty)
                {
                    mekkoChartPolicy.SortByAbsValue = XmlConvert.ToBoolean(attributeValue);
                }

                attributeValue = chartAreasIter.Current.GetAttribute("SortByWidth", string.Empty);
                if (attributeValue != string.Empty)
                {
                    mekkoChartPolicy.SortByWidth = XmlConvert.ToBoolean(attributeValue);
                }
            }

            PieChartPolicy pieChartPolicy = bb_scatChart as PieChartPolicy;
            if (pieChartPolicy != null)
            {
                attributeValue = chartAreasIter.Current.GetAttribute("StartAngle", string.Empty);
                if (attributeValue != string.Empty)
                {
                    // XmlConvert.ToSingle parses culture-invariant text, so "45.5" is read as 45.5
                    // whatever the current locale, and a comma decimal separator throws.
                    pieChartPolicy.StartAngle = XmlConvert.ToSingle(attributeValue);
                }
            }

            // The three casts are made once here. The net-line and line-chart casts are used only
            // inside the segment-values block.
            ISegmentValues segmentValues = bb_scatChart as ISegmentValues;
            ISeriesAsNetLine seriesAsNetLine = bb_scatChart as ISeriesAsNetLine;
            ILineChart lineChart = bb_scatChart as ILineChart;
            // The block is entered only when the policy has segment values, since every part of it
            // uses them. The net-line and line-chart parts also read the label node that follows.
            if (segmentValues != null)
            {
                // chartAreasIter is reassigned to a different node. Every read in this block is
                // relative to that node.
                chartAreasIter = nav.Select(EncodedStrings.Get(117684));
                if (chartAreasIter.MoveNext())
                {
                    // changed records whether any of the four label flags was written, so
                    // UpdateLabelDisplay runs once and only then.
                    bool changed = false;
                    attributeValue = chartAreasIter.Current.GetAttribute("ShowValueLabels", string.Empty);
                    if (attributeValue != string.Empty)
                    {
                        segmentValues.ShowValueLabels = XmlConvert.ToBoolean(attributeValue);
                        changed = true;
                    }

                    attributeValue = chartAreasIter.Current.GetAttribute(EncodedStrings.Get(117810), string.Empty);
                    if (attributeValue != string.Empty)
                    {
                        segmentValues.ShowValuePartLabels = XmlConvert.ToBoolean(attributeValue);
                        changed = true;
                    }

                    attributeValue = chartAreasIter.Current.GetAttribute("ShowPercentPartLabels", string.Empty);
                    if (attributeValue != string.Empty)
                    {
                        segmentValues.ShowPercentPartLabels = XmlConvert.ToBoolean(attributeValue);
                        changed = true;
                    }

                    attributeValue = chartAreasIter.Current.GetAttribute("ShowSeriesTextLabels", string.Empty);
                    if (attributeValue != string.Empty)
                    {
                        segmentValues.ShowSeriesTextLabels = XmlConvert.ToBoolean(attributeValue);
                        changed = true;
                    }

                    if (changed)
                    {
                        bb_scatChart.UpdateLabelDisplay(true);
                    }

                    // Each format node below is selected relative to the label node.
                    // ReadFormatProperties receives the policy's existing format object as its
                    // target.
                    XPathNodeIterator seriesTextIter = chartAreasIter.Current.Select(EncodedStrings.Get(117940));
                    if (seriesTextIter.MoveNext() && seriesTextIter.Current != null)
                    {
                        ReadFormatProperties(segmentValues.SegmentNumberFormat, seriesTextIter.Current);
                    }

                    seriesTextIter = chartAreasIter.Current.Select(EncodedStrings.Get(117974));
                    if (seriesTextIter.MoveNext())
                    {
                        if (seriesTextIter.Current != null)
                        {
                            ReadFormatProperties(segmentValues.SegmentY2NumberFormat, seriesTextIter.Current);
                        }
                    }

                    // Net-line formats are read only when the policy implements ISeriesAsNetLine.
                    if (seriesAsNetLine != null)
                    {
                        seriesTextIter = chartAreasIter.Current.Select(EncodedStrings.Get(118020));
                        if (seriesTextIter.MoveNext())
                        {
                            if (seriesTextIter.Current != null)
                            {
                                ReadFormatProperties(seriesAsNetLine.NetLineFormat, seriesTextIter.Current);
                            }
                            else
                            {
                                // This clones the segment number format after it was read from its
                                // own node, so the net-line fallback picks up those values.
                                seriesAsNetLine.NetLineFormat = (NumberFormat)segmentValues.SegmentNumberFormat.Clone();
                            }
                        }

                        seriesTextIter = chartAreasIter.Current.Select(EncodedStrings.Get(118050));
                        if (seriesTextIter.MoveNext())
                        {
                            if (seriesTextIter.Current != null)
                            {
                                ReadFormatProperties(seriesAsNetLine.NetLineY2Format, seriesTextIter.Current);
                            }
                            else
                            {
                                // The Y2 net line format falls back to a clone of the default
                                // lines number format.
                                seriesAsNetLine.NetLineY2Format = (NumberFormat)ChartComponentFactory.LinesValuesNumberFormat.Clone();
                            }
                        }
                    }

                    // Line-series formats are read only when the policy implements ILineChart.
                    if (lineChart != null)
                    {
                        seriesTextIter = chartAreasIter.Current.Select(EncodedStrings.Get(118084));
                        if (seriesTextIter.MoveNext())
                        {
                            if (seriesTextIter.Current != null)
                            {
                                ReadFormatProperties(lineChart.LineSeriesNumberFormat, seriesTextIter.Current);
                            }
                            else
                            {
                                // The line series format falls back to a clone of the default
                                // lines number format.
                                lineChart.LineSeriesNumberFormat = (NumberFormat)ChartComponentFactory.LinesValuesNumberFormat.Clone();
                            }
                        }

                        seriesTextIter = chartAreasIter.Current.Select(EncodedStrings.Get(118120));
                        if (seriesTextIter.MoveNext())
                        {
                            if (seriesTextIter.Current != null)
                            {
                                ReadFormatProperties(lineChart.LineSeriesY2NumberFormat, seriesTextIter.Current);
                            }
                            else
                            {
                                // The Y2 line-series fallback clones the primary segment number
                                // format, as filled from its node, not the Y2 segment format.
                                lineChart.LineSeriesY2NumberFormat = (NumberFormat)segmentValues.SegmentNumberFormat.Clone();
                            }
                        }
                    }

                    // If a percent-format node exists, it is read into SegmentPercentFormat. The
                    // else-if branch runs only when no such node exists.
                    seriesTextIter = chartAreasIter.Current.Select(EncodedStrings.Get(118172));
                    if (seriesTextIter.MoveNext())
                    {
                        if (seriesTextIter.Current != null)
                        {
                            ReadFormatProperties(segmentValues.SegmentPercentFormat, seriesTextIter.Current);
                        }
                    }
                    else if (segmentValues.SegmentNumberFormat.ShowAsPercentage && ModifiedBefore(9, 2))
                    {
                        segmentValues.ShowPercentPartLabels = true;
                        segmentValues.ShowValuePartLabels = false;
                        // When value labels are on, the label parts are switched on the policy
                        // itself, keeping the current series-text setting. Otherwise
                        // ChangeSegmentLabelDisplay does it.
                        if (segmentValues.ShowValueLabels)
                        {
                            segmentValues.ChangeSegmentLabelPartsDisplay(false, true, segmentValues.ShowSeriesTextLabels);
                        }
                        else
                        {
                            ChangeSegmentLabelDisplay(segmentValues, true, false);
                        }

                        // This must run before the next line. If the order were swapped, the
                        // percent format would clone the default format instead of the percentage
                        // one that was just read.
                        segmentValues.SegmentPercentFormat = (NumberFormat)segmentValues.SegmentNumberFormat.Clone();
                        // The segment number format is then replaced by a clone of the factory
                        // default segment-values format.
                        segmentValues.SegmentNumberFormat = (NumberFormat)ChartComponentFactory.SegmentValuesNumberFormat.Clone();
                    }

                    // The Y2 percent format is read from its own node when one is found.
                    seriesTextIter = chartAreasIter.Current.Select(EncodedStrings.Get(118220));
                    if (seriesTextIter.MoveNext())
                    {
                        if (seriesTextIter.Current != null)
                        {
                            ReadFormatProperties(segmentValues.SegmentY2PercentFormat, seriesTextIter.Current);
                        }
                        else
                        {
                            segmentValues.SegmentY2PercentFormat = (NumberFormat)segmentValues.SegmentY2PercentFormat.Clone();
                        }
                    }
                }
            }

            // The navigator is moved to the selected node, so the band and totals selections below
            // are made relative to this new position.
            chartAreasIter = nav.Select(EncodedStrings.Get(118266));
            chartAreasIter.MoveNext();
            nav.MoveTo(chartAreasIter.Current);

            // Band settings are read only when their node exists.
            chartAreasIter = nav.Select(EncodedStrings.Get(118324));
            if (chartAreasIter.MoveNext())
            {
                INormativeBand normativeBand = bb_scatChart as INormativeBand;
                if (normativeBand != null)
                {
                    // The band settings of the node are read onto the normative band. Only
                    // policies that implement INormativeBand take part.
                    GetNormativeBandFromFile(normativeBand, chartAreasIter.Current);
                }
            }

            // Grand-total settings apply only to policies that implement IGrandTotal.
            // LoadGrandTotalsProperties receives both the interface and the policy.
            IGrandTotal chartPolicy = bb_scatChart as IGrandTotal;
            if (chartPolicy != null)
            {
                chartAreasIter = nav.Select(EncodedStrings.Get(118354));
                if (chartAreasIter.MoveNext())
                {
                    LoadGrandTotalsProperties(chartPolicy, bb_scatChart, chartAreasIter.Current);
                }
            }

            // Bar-total settings apply only to policies that implement IBarTotals, and they are
            // read from a node selected relative to the moved navigator.
            IBarTotals barChartPolicy = bb_scatChart as IBarTotals;
            if (barChartPolicy != null)
            {
                chartAreasIter = nav.Select(EncodedStrings.Get(118378));
                if (chartAreasIter.MoveNext())
                {
                    LoadBarTotalsProperties(barChartPolicy, chartAreasIter.Current);
                }
            }
        }
        #endregion Private Methods

        #endregion Methods
    }
}
