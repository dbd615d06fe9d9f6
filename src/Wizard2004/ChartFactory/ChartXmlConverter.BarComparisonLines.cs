/*
 * Converts a chart's bar comparison lines to XML and restores them from XML. On the write side,
 * WriteBarComparisonLines emits a container element that holds one element per line, and
 * WriteBarComparisonLineValuesNumberFormat writes the chart-level value and percent formats. On
 * the read side, ReadBarComparisonLineParametersBarSpecific first resets each line property to a
 * default and then overrides it from the attributes that are present. It resolves bars by column
 * index against the policy's BarsDisplayOrder and then resolves segments by their index within
 * those bars. Finally it re-registers the line with the containers it belongs to. Both sides share
 * the partial class's xmlWriter and chart.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.CompilerServices;
using Wizard2004;

namespace ChartFactory
{
    /// <summary>
    /// Special class for functions translating Charts to XML and XML to Charts
    /// </summary>
    public partial class ChartXmlConverter
    {
        #region Private XML writer functions

        /// <summary>
        /// When the collection is empty, nothing at all is written, not even the BarComparisonLines
        /// element. Otherwise each line becomes one child element, in collection order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteBarComparisonLines(IBarComparisonLines b)
        {
            if (b.BarComparisonLines.Count > 0)
            {
                this.xmlWriter.WriteStartElement("BarComparisonLines");
                foreach (BarComparisonLine barComparisonLine in b.BarComparisonLines)
                {
                    this.WriteBarComparisonLine(barComparisonLine);
                }
                this.xmlWriter.WriteEndElement();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteBarComparisonLine(BarComparisonLine b)
        {
            // All attributes of the line are written before any child element is started, because
            // XmlWriter cannot add attributes to an element once a child has been opened. The
            // PercentNumberFormatting block and the label therefore come last.
            this.xmlWriter.WriteStartElement("BarComparisonLine");
            // The shared adornment line attributes are written first and read back first by
            // ReadXmlElement.
            this.WriteXmlElement(b);
            // ArrowSize is omitted when ShouldSerializeArrowSize returns false. The reader then
            // falls back to 4.
            if (b.ShouldSerializeArrowSize())
            {
                this.xmlWriter.WriteAttributeString("ArrowSize", XmlConvert.ToString(b.ArrowSize));
            }
            // The enum is stored as its integer value. On reading, Enum.Parse accepts that numeric
            // string, so "1" maps back to the member whose value is 1.
            this.xmlWriter.WriteAttributeString("Status", XmlConvert.ToString((int)b.LineStatus));
            // Only the offset that matches the status is stored. The reader zeroes both offsets,
            // so the other one is not kept across a round trip.
            if (b.LineStatus == AdornmentLineStatus.Automatic)
            {
                this.xmlWriter.WriteAttributeString("ForcedOffset", XmlConvert.ToString(b.ForcedOffset));
            }
            else
            {
                this.xmlWriter.WriteAttributeString("MovedOffset", XmlConvert.ToString(b.MovedOffset));
            }
            // Bars are identified by ColumnIndex. The reader matches this value against the
            // ColumnIndex of each bar in BarsDisplayOrder. A null bar writes no attribute, and the
            // reader then leaves that end's bar unchanged.
            if (b.StartBar != null)
            {
                this.xmlWriter.WriteAttributeString("StartBar", XmlConvert.ToString(b.StartBar.ColumnIndex));
            }
            if (b.EndBar != null)
            {
                this.xmlWriter.WriteAttributeString("EndBar", XmlConvert.ToString(b.EndBar.ColumnIndex));
            }
            // Segments are stored as their position in the bar's visible segment list. Line charts
            // use the DataPointBar list, and other charts use the ClusterBar list, which also
            // holds the other segments. IndexOf gives -1 for a segment missing from the list, and
            // the reader ignores any out-of-range index.
            if (!b.IsStacked)
            {
                if (b.IsLineChart)
                {
                    this.xmlWriter.WriteAttributeString("StartSegment", XmlConvert.ToString(((DataPointBar)b.StartBar).VisibleSegments.IndexOf(b.StartSegment)));
                    this.xmlWriter.WriteAttributeString("EndSegment", XmlConvert.ToString(((DataPointBar)b.EndBar).VisibleSegments.IndexOf(b.EndSegment)));
                }
                else
                {
                    this.xmlWriter.WriteAttributeString("StartSegment", XmlConvert.ToString(((ClusterBar)b.StartBar).VisibleBarSegmentsAndOtherSegments.IndexOf(b.StartSegment)));
                    this.xmlWriter.WriteAttributeString("EndSegment", XmlConvert.ToString(((ClusterBar)b.EndBar).VisibleBarSegmentsAndOtherSegments.IndexOf(b.EndSegment)));
                }
            }
            // Title is always written. The reader treats an empty value like a missing one and
            // leaves Title as an empty string.
            this.xmlWriter.WriteAttributeString("Title", b.Title);
            // TitleInLabelText is stored under the attribute name UseShortName, and the reader
            // maps it back to TitleInLabelText.
            this.xmlWriter.WriteAttributeString("UseShortName", XmlConvert.ToString(b.TitleInLabelText));
            this.xmlWriter.WriteAttributeString("ValueInLabelText", XmlConvert.ToString(b.ValueInLabelText));
            this.xmlWriter.WriteAttributeString("ShowNumberCalculation", XmlConvert.ToString(b.ShowNumberCalculation));
            this.xmlWriter.WriteAttributeString("ShowPercentCalculation", XmlConvert.ToString(b.ShowPercentCalculation));
            // ValueFollowsDefaults appears only when it is false, so its presence alone tells the
            // reader to look for a ValueNumberFormat child. The format sits directly under the
            // line element.
            if (!b.NumberFormatFollowsDefaults)
            {
                this.xmlWriter.WriteAttributeString("ValueFollowsDefaults", XmlConvert.ToString(b.NumberFormatFollowsDefaults));
                WriteNumberFormat(b.ValueNumberFormat, ((IBarComparisonLines)this.chart).BarComparisonLinesFormatNumber, "ValueNumberFormat");
            }
            // Unlike the value format, the percent format is nested inside a
            // PercentNumberFormatting wrapper. The reader mirrors this with two nested Selects.
            if (!b.PercentNumberFormatFollowsDefaults)
            {
                this.xmlWriter.WriteStartElement("PercentNumberFormatting");
                this.xmlWriter.WriteAttributeString("PercentNumberFormatFollowsDefaults", XmlConvert.ToString(b.PercentNumberFormatFollowsDefaults));
                WriteNumberFormat(b.PercentNumberFormat, ((IBarComparisonLines)this.chart).BarComparisonLinesPercentNumberFormat, "PercentNumberFormat");
                this.xmlWriter.WriteEndElement();
            }
            // The label is written under its type name. The reader selects it again with a
            // LabelStatus[@DisplayOrder] match on Bar_Comparison_Line_Label.
            this.ExportLabel(b.Label.LabelType.ToString(), b.Label);
            this.xmlWriter.WriteEndElement();
        }

        #endregion

        #region Private XML reader functions

        /// <summary>
        /// Reads the bar comparison line parameters.
        /// </summary>
        /// <param name="barComparisonLine">The bar comparison line.</param>
        /// <param name="chartPolicy">The chart policy.</param>
        /// <param name="writer">The navigator positioned on the line element.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadBarComparisonLineParametersBarSpecific(BarComparisonLine barComparisonLine, IChartPolicy chartPolicy, XPathNavigator writer)
        {
            // Besides being non-null, chartPolicy must also implement IBarChartPolicy and
            // IBarComparisonLines, because the code below casts it to both.
            if (chartPolicy == null)
            {
                throw new ArgumentNullException("chartPolicy", "The chart policy must not be null.");
            }
            if (barComparisonLine == null)
            {
                throw new ArgumentNullException("barComparisonLine", "The bar comparison line must not be null.");
            }
            if (writer == null)
            {
                throw new ArgumentNullException("writer", "The navigator must not be null.");
            }

            string attribute = null;
            // Read before the other attributes, in the same order as WriteXmlElement on the write
            // side.
            ReadXmlElement(barComparisonLine, writer);
            // XPathNavigator.GetAttribute returns an empty string for a missing attribute. A
            // missing or empty attribute therefore leaves the default just assigned; for example,
            // a file without ArrowSize gets 4.
            attribute = writer.GetAttribute("ArrowSize", string.Empty);
            barComparisonLine.ArrowSize = 4f;
            if (attribute != string.Empty)
            {
                barComparisonLine.ArrowSize = XmlConvert.ToSingle(attribute);
            }
            attribute = writer.GetAttribute("Status", string.Empty);
            barComparisonLine.LineStatus = AdornmentLineStatus.Automatic;
            if (attribute != string.Empty)
            {
                barComparisonLine.LineStatus = (AdornmentLineStatus)Enum.Parse(typeof(AdornmentLineStatus), attribute);
            }
            // Both offsets are reset here so that the offset not matching the status never keeps a
            // value from before the load.
            barComparisonLine.ForcedOffset = 0f;
            barComparisonLine.MovedOffset = 0f;
            if (barComparisonLine.LineStatus == AdornmentLineStatus.Automatic)
            {
                attribute = writer.GetAttribute("ForcedOffset", string.Empty);
                if (attribute != string.Empty)
                {
                    barComparisonLine.ForcedOffset = XmlConvert.ToSingle(attribute);
                }
            }
            else
            {
                attribute = writer.GetAttribute("MovedOffset", string.Empty);
                if (attribute != string.Empty)
                {
                    barComparisonLine.MovedOffset = XmlConvert.ToSingle(attribute);
                }
            }
            // Scans BarsDisplayOrder and takes the first bar whose ColumnIndex equals the stored
            // index. If no bar matches, StartBar stays as it was. For non-line charts, the line is
            // first removed from its current start bar's container. Registration is rebuilt near
            // the end of this method.
            attribute = writer.GetAttribute("StartBar", string.Empty);
            if (attribute != string.Empty)
            {
                int index = XmlConvert.ToInt32(attribute);
                foreach (Bar bar in ((IBarChartPolicy)chartPolicy).BarsDisplayOrder)
                {
                    if (index == bar.ColumnIndex)
                    {
                        if (!barComparisonLine.IsLineChart)
                        {
                            ((IBarComparisonLinesContainer)barComparisonLine.StartBar).RemoveLine(barComparisonLine);
                        }
                        barComparisonLine.StartBar = bar;
                        break;
                    }
                }
            }
            // Resolved the same way as StartBar, against the same BarsDisplayOrder.
            attribute = writer.GetAttribute("EndBar", string.Empty);
            if (attribute != string.Empty)
            {
                int index = XmlConvert.ToInt32(attribute);
                foreach (Bar bar2 in ((IBarChartPolicy)chartPolicy).BarsDisplayOrder)
                {
                    if (index == bar2.ColumnIndex)
                    {
                        if (!barComparisonLine.IsLineChart)
                        {
                            ((IBarComparisonLinesContainer)barComparisonLine.EndBar).RemoveLine(barComparisonLine);
                        }
                        barComparisonLine.EndBar = bar2;
                        break;
                    }
                }
            }
            // Segment indexes refer to the visible segment lists of the resolved bars. They can
            // only be looked up after both StartBar and EndBar are set, and never for stacked
            // lines.
            if (!barComparisonLine.IsStacked && barComparisonLine.StartBar != null && barComparisonLine.EndBar != null)
            {
                attribute = writer.GetAttribute("StartSegment", string.Empty);
                if (attribute != string.Empty)
                {
                    // An index outside the visible list keeps the current segment; this covers -1
                    // written for a segment that was not visible, or a list that has since shrunk.
                    // For cluster bars, the line is detached from its old segment's container
                    // before the new segment is assigned.
                    int i = XmlConvert.ToInt32(attribute);
                    if (barComparisonLine.IsLineChart)
                    {
                        if (i >= 0 && i < ((DataPointBar)barComparisonLine.StartBar).VisibleSegments.Count)
                        {
                            barComparisonLine.StartSegment = (DataPointSegment)((DataPointBar)barComparisonLine.StartBar).VisibleSegments[i];
                        }
                    }
                    else if (i >= 0 && i < ((ClusterBar)barComparisonLine.StartBar).VisibleBarSegmentsAndOtherSegments.Count)
                    {
                        ((IBarComparisonLinesContainer)barComparisonLine.StartSegment).RemoveLine(barComparisonLine);
                        barComparisonLine.StartSegment = (ClusterBarSegment)((ClusterBar)barComparisonLine.StartBar).VisibleBarSegmentsAndOtherSegments[i];
                    }
                }
                // Resolved like StartSegment, using the end bar's visible lists.
                attribute = writer.GetAttribute("EndSegment", string.Empty);
                if (attribute != string.Empty)
                {
                    int i = XmlConvert.ToInt32(attribute);
                    if (barComparisonLine.IsLineChart)
                    {
                        if (i >= 0 && i < ((DataPointBar)barComparisonLine.EndBar).VisibleSegments.Count)
                        {
                            barComparisonLine.EndSegment = (DataPointSegment)((DataPointBar)barComparisonLine.EndBar).VisibleSegments[i];
                        }
                    }
                    else if (i >= 0 && i < ((ClusterBar)barComparisonLine.EndBar).VisibleBarSegmentsAndOtherSegments.Count)
                    {
                        ((IBarComparisonLinesContainer)barComparisonLine.EndSegment).RemoveLine(barComparisonLine);
                        barComparisonLine.EndSegment = (ClusterBarSegment)((ClusterBar)barComparisonLine.EndBar).VisibleBarSegmentsAndOtherSegments[i];
                    }
                }
            }

            // ShowCAGR has no attribute in this format and is always reset to false.
            barComparisonLine.ShowCAGR = false;
            barComparisonLine.TitleInLabelText = true;
            attribute = writer.GetAttribute("UseShortName", string.Empty);
            if (attribute != string.Empty)
            {
                barComparisonLine.TitleInLabelText = XmlConvert.ToBoolean(attribute);
            }
            barComparisonLine.ValueInLabelText = true;
            attribute = writer.GetAttribute("ValueInLabelText", string.Empty);
            if (attribute != string.Empty)
            {
                barComparisonLine.ValueInLabelText = XmlConvert.ToBoolean(attribute);
            }
            // Read through Get with false passed as the fallback argument.
            barComparisonLine.ShowNumberCalculation = writer.Get<bool>("ShowNumberCalculation", false);
            barComparisonLine.ShowPercentCalculation = true;
            // Set when the file has no ShowPercentCalculation attribute. In that case the two
            // calculation flags are derived further down, from the value format or from the
            // policy.
            bool shouldCalculatePercent = false;
            attribute = writer.GetAttribute("ShowPercentCalculation", string.Empty);
            if (attribute != string.Empty)
            {
                barComparisonLine.ShowPercentCalculation = XmlConvert.ToBoolean(attribute);
            }
            else
            {
                shouldCalculatePercent = true;
            }
            barComparisonLine.Title = string.Empty;
            attribute = writer.GetAttribute("Title", string.Empty);
            if (attribute != string.Empty)
            {
                barComparisonLine.Title = attribute;
            }
            // Starts from the policy's percent format through Clone. ReadFormatProperties
            // overwrites it only when the wrapper says the defaults are not followed. This must
            // run before the value format block, which may replace PercentNumberFormat; reversing
            // the two would lose that replacement.
            barComparisonLine.PercentNumberFormatFollowsDefaults = true;
            barComparisonLine.PercentNumberFormat = (NumberFormat)((IBarComparisonLines)chartPolicy).BarComparisonLinesPercentNumberFormat.Clone();
            XPathNodeIterator iteratorPercentNumberFormatting = writer.Select("PercentNumberFormatting");
            if (iteratorPercentNumberFormatting.MoveNext() && iteratorPercentNumberFormatting.Current != null)
            {
                attribute = iteratorPercentNumberFormatting.Current.GetAttribute("PercentNumberFormatFollowsDefaults", string.Empty);
                if (attribute != string.Empty)
                {
                    barComparisonLine.PercentNumberFormatFollowsDefaults = XmlConvert.ToBoolean(attribute);
                    if (!barComparisonLine.PercentNumberFormatFollowsDefaults)
                    {
                        XPathNodeIterator iterator = iteratorPercentNumberFormatting.Current.Select("PercentNumberFormat");
                        if (iterator.MoveNext() && iterator.Current != null)
                        {
                            ReadFormatProperties(barComparisonLine.PercentNumberFormat, iterator.Current);
                        }
                    }
                }
            }
            barComparisonLine.NumberFormatFollowsDefaults = true;
            // The value format likewise starts from the policy's BarComparisonLinesFormatNumber
            // through Clone.
            barComparisonLine.ValueNumberFormat = (NumberFormat)((IBarComparisonLines)chartPolicy).BarComparisonLinesFormatNumber.Clone();
            attribute = writer.GetAttribute("ValueFollowsDefaults", string.Empty);
            if (attribute != string.Empty)
            {
                barComparisonLine.NumberFormatFollowsDefaults = XmlConvert.ToBoolean(attribute);
                if (!barComparisonLine.NumberFormatFollowsDefaults)
                {
                    XPathNodeIterator iterator2 = writer.Select("ValueNumberFormat");
                    if (iterator2.MoveNext() && iterator2.Current != null)
                    {
                        ReadFormatProperties(barComparisonLine.ValueNumberFormat, iterator2.Current);
                    }
                    // Example: with no ShowPercentCalculation attribute and
                    // ValueFollowsDefaults="false", a stored value format with ShowAsPercentage
                    // set becomes the percent format. The value format is then reset from the
                    // policy, percent is shown and number is hidden. A non-percentage format
                    // instead shows number and hides percent.
                    if (shouldCalculatePercent)
                    {
                        if (barComparisonLine.ValueNumberFormat.ShowAsPercentage)
                        {
                            barComparisonLine.PercentNumberFormat = (NumberFormat)barComparisonLine.ValueNumberFormat.Clone();
                            barComparisonLine.ValueNumberFormat = (NumberFormat)((IBarComparisonLines)chartPolicy).BarComparisonLinesFormatNumber.Clone();
                            barComparisonLine.ShowPercentCalculation = true;
                            barComparisonLine.ShowNumberCalculation = false;
                        }
                        else
                        {
                            barComparisonLine.ShowPercentCalculation = false;
                            barComparisonLine.ShowNumberCalculation = true;
                        }
                    }
                }
            }
            // When the value format follows defaults, the policy's nullable flag decides: true
            // shows percent, and false shows number. When the flag is null, ShowPercentCalculation
            // stays true and ShowNumberCalculation keeps the value read above.
            if (shouldCalculatePercent && barComparisonLine.NumberFormatFollowsDefaults)
            {
                bool? barComparisonLinesNumberFormatNeedsConversion = ((IBarComparisonLines)chartPolicy).BarComparisonLinesNumberFormatNeedsConversion;
                if (barComparisonLinesNumberFormatNeedsConversion.HasValue)
                {
                    barComparisonLine.ShowPercentCalculation = ((IBarComparisonLines)chartPolicy).BarComparisonLinesNumberFormatNeedsConversion.Value;
                    barComparisonLine.ShowNumberCalculation = !((IBarComparisonLines)chartPolicy).BarComparisonLinesNumberFormatNeedsConversion.Value;
                }
            }
            // Runs only after bars, segments, offsets and flags are all set, because both calls
            // receive the fully loaded line together with BarsDisplayOrder.
            barComparisonLine.CheckIfLineFromBeginToEnd(((IBarChartPolicy)chartPolicy).BarsDisplayOrder, false);
            barComparisonLine.UpdateLine(chartPolicy, ((IBarChartPolicy)chartPolicy).BarsDisplayOrder, false);
            // Line charts are not registered with any container. Stacked lines register on their
            // start and end bars, and other lines register on their start and end segments. Each
            // container drops the line, inserts it again and then refreshes its collection.
            if (!barComparisonLine.IsLineChart)
            {
                if (barComparisonLine.IsStacked)
                {
                    ((IBarComparisonLinesContainer)barComparisonLine.StartBar).RemoveLine(barComparisonLine);
                    ((IBarComparisonLinesContainer)barComparisonLine.StartBar).InsertLine(barComparisonLine);
                    ((IBarComparisonLinesContainer)barComparisonLine.StartBar).UpdateBarComparisonLinesCollection();
                    ((IBarComparisonLinesContainer)barComparisonLine.EndBar).RemoveLine(barComparisonLine);
                    ((IBarComparisonLinesContainer)barComparisonLine.EndBar).InsertLine(barComparisonLine);
                    ((IBarComparisonLinesContainer)barComparisonLine.EndBar).UpdateBarComparisonLinesCollection();
                }
                else
                {
                    ((IBarComparisonLinesContainer)barComparisonLine.StartSegment).RemoveLine(barComparisonLine);
                    ((IBarComparisonLinesContainer)barComparisonLine.StartSegment).InsertLine(barComparisonLine);
                    ((IBarComparisonLinesContainer)barComparisonLine.StartSegment).UpdateBarComparisonLinesCollection();
                    ((IBarComparisonLinesContainer)barComparisonLine.EndSegment).RemoveLine(barComparisonLine);
                    ((IBarComparisonLinesContainer)barComparisonLine.EndSegment).InsertLine(barComparisonLine);
                    ((IBarComparisonLinesContainer)barComparisonLine.EndSegment).UpdateBarComparisonLinesCollection();
                }
            }
            // The label is found by matching its DisplayOrder attribute against the enum name.
            // When no node matches, the label keeps its current state.
            XPathNodeIterator labelNodeIterator = writer.Select(string.Format("LabelStatus[@DisplayOrder='{0}']", LabelTypeEnum.Bar_Comparison_Line_Label.ToString()));
            if (labelNodeIterator.MoveNext() && labelNodeIterator.Current != null)
            {
                InitializeGenericLabelFromXPath(barComparisonLine.Label, labelNodeIterator.Current);
            }
        }

        /// <summary>
        /// Writes the bar comparison line values number format.
        /// </summary>
        /// <param name="b">The b.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteBarComparisonLineValuesNumberFormat(IBarComparisonLines b)
        {
            // Each chart-level format is written in its own wrapper element, with an inner
            // NumberFormat element. A null format writes nothing, so either wrapper may be absent.
            // The second argument passed to WriteNumberFormat is the matching format from
            // ChartComponentFactory.
            if (b.BarComparisonLinesFormatNumber != null)
            {
                this.xmlWriter.WriteStartElement("ValueNumberFormatting");
                WriteNumberFormat(b.BarComparisonLinesFormatNumber, ChartComponentFactory.BarComparisonLinesValuesNumberFormat, "NumberFormat");
                this.xmlWriter.WriteEndElement();
            }
            if (b.BarComparisonLinesPercentNumberFormat != null)
            {
                this.xmlWriter.WriteStartElement("PercentNumberFormatting");
                WriteNumberFormat(b.BarComparisonLinesPercentNumberFormat, ChartComponentFactory.BarComparisonLinesPercentValuesNumberFormat, "NumberFormat");
                this.xmlWriter.WriteEndElement();
            }
        }

        #endregion
    }
}
