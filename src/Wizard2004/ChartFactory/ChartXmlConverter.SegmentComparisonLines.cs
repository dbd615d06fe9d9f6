/*
 * Writes comparison lines and their number formats to XML and reads them back into chart objects.
 * ExtractBarComparisonLinesFromXml reads the chart-level value and percent formats, starting from
 * ChartComponentFactory values and moving a percent-style value format into the percent slot when
 * no percent element exists. WriteSegmentComparisonLines writes a segmentComparisonLines element
 * with one segmentComparisonLine child for each line that has both bars.
 * ExtractSegmentComparisonLineFromXml reads one such child, finding bars by ColumnIndex in the
 * policy's BarsDisplayOrder and segments by position in each bar's visible segment list. Writer
 * and reader share attribute names, and an attribute the writer leaves out comes back as the
 * reader's default.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;

using Wizard2004;

namespace ChartFactory
{
    public partial class ChartXmlConverter
    {
        #region Comparison Lines
        /// <summary>
        /// Sets the comparison line format data from the attribute information stored in the given <see cref="System.Xml.XPath.XPathNavigator"/> into the comparison line object.
        /// </summary>
        /// <param name="navigator">Incoming XML info</param>
        /// <param name="comparisonLines">the comparison lines object to set attributes to</param>
        private void ExtractBarComparisonLinesFromXml(IBarComparisonLines comparisonLines, XPathNavigator navigator)
        {
            NumberFormat valueFormat, percentFormat;
            XPathNodeIterator iterator;
            bool valueFormatMissing, percentValuesMissing;

            // Both formats start as the values returned by ChartComponentFactory.
            // ReadFormatProperties writes whatever the XML holds into these objects, so a missing
            // node leaves the factory value in place.
            valueFormat = ChartComponentFactory.BarComparisonLinesValuesNumberFormat;
            percentFormat = ChartComponentFactory.BarComparisonLinesPercentValuesNumberFormat;

            // The path matches ValueNumberFormatting two levels below the navigator, and only the
            // first match is read. valueFormatMissing stays true unless that element exists and
            // has at least one NumberFormat child.
            iterator = navigator.Select(@"*/*/ValueNumberFormatting");
            valueFormatMissing = true;
            iterator.MoveNext();

            if (iterator.Current != null)
            {
                iterator = iterator.Current.Select(@"NumberFormat");
                iterator.MoveNext();
                // Count is taken over the NumberFormat children of the matched element. Zero
                // children counts as missing, even when the ValueNumberFormatting element itself
                // is present.
                valueFormatMissing = iterator.Count == 0;

                if (iterator.Current != null)
                {
                    ReadFormatProperties(valueFormat, iterator.Current);
                }
            }

            // percentValuesMissing becomes true only when no PercentNumberFormatting element
            // exists at all. An element with no NumberFormat child still counts as present, and
            // the percent format then keeps its factory value.
            iterator = navigator.Select(@"*/*/PercentNumberFormatting");
            percentValuesMissing = false;

            if (iterator.Count > 0)
            {
                iterator.MoveNext();

                if (iterator.Current != null)
                {
                    iterator = iterator.Current.Select(@"NumberFormat");
                    iterator.MoveNext();

                    if (iterator.Current != null)
                    {
                        ReadFormatProperties(percentFormat, iterator.Current);
                    }
                }
            }
            else
            {
                percentValuesMissing = true;
            }

            // older files keep percentages in the value format
            if (percentValuesMissing)
            {
                // Cases when the percent element is absent. If the value format has
                // ShowAsPercentage, it moves to the percent slot, the value slot gets the factory
                // value again, and the conversion flag is true. If the value format is missing,
                // the flag is true and both formats stay unchanged. Otherwise the flag is false.
                // When the percent element exists, the flag is not assigned here.
                if (valueFormatMissing || valueFormat.ShowAsPercentage)
                {
                    comparisonLines.BarComparisonLinesNumberFormatNeedsConversion = true;

                    if (valueFormat.ShowAsPercentage)
                    {
                        // The percent slot gets a Clone of the value format that was read, and
                        // only then is valueFormat pointed back at the factory value.
                        percentFormat = (NumberFormat)valueFormat.Clone();
                        valueFormat = ChartComponentFactory.BarComparisonLinesValuesNumberFormat;
                    }
                }
                else
                {
                    comparisonLines.BarComparisonLinesNumberFormatNeedsConversion = false;
                }
            }

            // Both properties are assigned on every call, even when the XML held neither format.
            comparisonLines.BarComparisonLinesFormatNumber = valueFormat;
            comparisonLines.BarComparisonLinesPercentNumberFormat = percentFormat;
        }

        /// <summary>
        /// Writes the given segment comparison lines to the <see cref="System.Xml.XmlWriter"/>
        /// </summary>
        /// <param name="lines"></param>
        private void WriteSegmentComparisonLines(ISegmentComparisonLines lines)
        {
            // An empty collection writes nothing, not even the wrapper element.
            if (lines.SegmentComparisonLines.Count <= 0)
            {
                return;
            }

            bb_scatChart.GetSeriesForDisplay();

            // GetBarsForDisplay runs only when the lines object is a BarChartPolicy. Other
            // ISegmentComparisonLines implementations go straight to writing.
            if (lines is BarChartPolicy)
            {
                (lines as BarChartPolicy).GetBarsForDisplay();
            }

            xmlWriter.WriteStartElement(@"segmentComparisonLines");

            foreach (SegmentComparisonLine line in lines.SegmentComparisonLines)
            {
                // A line without both bars joins nothing and is not drawn; it is not written, as
                // its segment indexes cannot be and the reader could not place it.
                if (line.StartBar != null && line.EndBar != null)
                    WriteSegmentComparisonLine(line);
            }

            // The wrapper is closed even when the loop skipped every line, so it can be written
            // with no children.
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the given segment comparison line to the <see cref="System.Xml.XmlWriter"/>
        /// </summary>
        /// <param name="line"></param>
        private void WriteSegmentComparisonLine(SegmentComparisonLine line)
        {
            // XmlWriter accepts attributes only before an element's child content starts. So every
            // plain attribute of this line has to be written before WriteNumberFormat and
            // ExportLabel produce their output.
            xmlWriter.WriteStartElement(@"segmentComparisonLine");

            WriteXmlElement(line);

            // arrowSize is written only when ShouldSerializeArrowSize returns true. The reader
            // uses 4 when the attribute is absent.
            if (line.ShouldSerializeArrowSize())
            {
                xmlWriter.WriteAttributeString(@"arrowSize", XmlConvert.ToString(line.ArrowSize));
            }

            // The status is written as the enum's integer value. Enum.Parse in the reader accepts
            // a numeric string, so the value comes back as the same member.
            xmlWriter.WriteAttributeString(@"lineStatus", XmlConvert.ToString((int)line.LineStatus));

            // movedOffset is left out for Automatic lines and for a zero offset. The reader resets
            // the offset to 0 and ignores the attribute for Automatic lines, so both cases read
            // back as 0.
            if (line.LineStatus != AdornmentLineStatus.Automatic && line.MovedOffset != 0f)
            {
                xmlWriter.WriteAttributeString(@"movedOffset", XmlConvert.ToString(line.MovedOffset));
            }

            if (line.StartBar != null)
            {
                // The value written is the bar's ColumnIndex, not its position in a list. The
                // reader matches it against Bar.ColumnIndex while walking BarsDisplayOrder.
                xmlWriter.WriteAttributeString(@"startBarIndex", XmlConvert.ToString(line.StartBar.ColumnIndex));
            }

            if (line.EndBar != null)
            {
                xmlWriter.WriteAttributeString(@"endBarIndex", XmlConvert.ToString(line.EndBar.ColumnIndex));
            }

            // The segment list follows the chart kind. Stacked lines use
            // StackedBar.VisibleDataPointSegments with StartBarSegment and EndBarSegment. Line
            // charts use DataPointBar.VisibleSegments with StartSegment and EndSegment. All others
            // use ClusterBar.VisibleDataPointSegments. The reader makes the same choice. For
            // example, the third visible segment is written as 2 and read back as entry 2. A
            // segment not in the list gives IndexOf -1, which the reader skips.
            if (line.IsStacked)
            {
                xmlWriter.WriteAttributeString(@"startBarSegmentIndex", XmlConvert.ToString((line.StartBar as StackedBar).VisibleDataPointSegments.IndexOf(line.StartBarSegment)));
                xmlWriter.WriteAttributeString(@"endBarSegmentIndex", XmlConvert.ToString((line.EndBar as StackedBar).VisibleDataPointSegments.IndexOf(line.EndBarSegment)));
            }
            else if (line.IsLineChart)
            {
                xmlWriter.WriteAttributeString(@"startBarSegmentIndex", XmlConvert.ToString((line.StartBar as DataPointBar).VisibleSegments.IndexOf(line.StartSegment)));
                xmlWriter.WriteAttributeString(@"endBarSegmentIndex", XmlConvert.ToString((line.EndBar as DataPointBar).VisibleSegments.IndexOf(line.EndSegment)));
            }
            else
            {
                xmlWriter.WriteAttributeString(@"startBarSegmentIndex", XmlConvert.ToString((line.StartBar as ClusterBar).VisibleDataPointSegments.IndexOf(line.StartSegment)));
                xmlWriter.WriteAttributeString(@"endBarSegmentIndex", XmlConvert.ToString(((ArrayList)(line.EndBar as ClusterBar).VisibleDataPointSegments).IndexOf(line.EndSegment)));
            }

            // The title and the four label flags are always written. The reader's defaults (true,
            // true, false, true for the flags, and empty for the title) apply only to data without
            // these attributes.
            xmlWriter.WriteAttributeString(@"title", line.Title);
            xmlWriter.WriteAttributeString(@"titleInLabelText", XmlConvert.ToString(line.TitleInLabelText));
            xmlWriter.WriteAttributeString(@"valueInLabelText", XmlConvert.ToString(line.ValueInLabelText));
            xmlWriter.WriteAttributeString(@"showNumberCalculation", XmlConvert.ToString(line.ShowNumberCalculation));
            xmlWriter.WriteAttributeString(@"showPercentCalculation", XmlConvert.ToString(line.ShowPercentCalculation));

            // The flag and the value format are written only when the line overrides the chart
            // format. With the attribute absent, the reader sets NumberFormatFollowsDefaults to
            // true and uses a clone of the chart's format. The chart's
            // SegmentComparisonLinesFormatNumber is passed along with the line's own format.
            if (!line.NumberFormatFollowsDefaults)
            {
                xmlWriter.WriteAttributeString(@"numberFormatFollowsDefaults", XmlConvert.ToString(line.NumberFormatFollowsDefaults));
                WriteNumberFormat(line.ValueNumberFormat, (chart as ISegmentComparisonLines).SegmentComparisonLinesFormatNumber, @"valueNumberFormat");
            }

            if (!line.PercentNumberFormatFollowsDefaults)
            {
                // Unlike the value format, the percent format is wrapped in its own
                // percentNumberFormatSettings element. The flag is an attribute of that element,
                // and the reader looks for percentNumberFormat inside it.
                xmlWriter.WriteStartElement(@"percentNumberFormatSettings");
                xmlWriter.WriteAttributeString(@"percentNumberFormatFollowsDefaults", XmlConvert.ToString(line.PercentNumberFormatFollowsDefaults));
                WriteNumberFormat(line.PercentNumberFormat, (chart as ISegmentComparisonLines).SegmentComparisonLinesPercentNumberFormat, @"percentNumberFormat");
                xmlWriter.WriteEndElement();
            }

            // The label is written last, after every attribute of the line. The reader looks for
            // it as a LabelStatus child whose DisplayOrder is Segment_Comparison_Line_Label.
            ExportLabel(line.Label.LabelType.ToString(), line.Label);

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Extracts the comparison line data from the XmlNode.
        /// </summary>
        private void ExtractSegmentComparisonLineFromXml(SegmentComparisonLine comparisonLine, IChartPolicy chartPolicy, XPathNavigator node)
        {
            string movedOffset;
            XPathNodeIterator iterator;

            // All three arguments are checked before anything is read, so a null argument leaves
            // comparisonLine untouched.
            if (chartPolicy == null)
            {
                throw new ArgumentNullException(@"chartPolicy", @"The chart policy of the comparison line must not be null.");
            }

            if (comparisonLine == null)
            {
                throw new ArgumentNullException(@"comparisonLine", @"The comparison line must not be null.");
            }

            if (node == null)
            {
                throw new ArgumentNullException(@"comparisonLineNode", @"The comparison line node must not be null.");
            }

            ReadXmlElement(comparisonLine, node);

            // movedOffset is the scratch string for every attribute read in this method, not only
            // for the moved offset.
            movedOffset = node.GetAttribute(@"arrowSize", string.Empty);

            // 4 is the arrow size used when the attribute is missing. It is written only when it
            // differs from the line's default arrow size.
            comparisonLine.ArrowSize = 4f;
            if (movedOffset != string.Empty)
            {
                comparisonLine.ArrowSize = XmlConvert.ToSingle(movedOffset);
            }

            movedOffset = node.GetAttribute(@"lineStatus", string.Empty);

            // Like most settings below, the status is reset before the attribute is checked. An
            // absent attribute therefore gives Automatic rather than the line's earlier value.
            comparisonLine.LineStatus = AdornmentLineStatus.Automatic;
            if (movedOffset != string.Empty)
            {
                comparisonLine.LineStatus = (AdornmentLineStatus)Enum.Parse(typeof(AdornmentLineStatus), movedOffset);
            }

            comparisonLine.MovedOffset = 0;

            // The offset is read only for a non-Automatic status. An Automatic line keeps 0 even
            // if the XML holds a movedOffset.
            if ((int)comparisonLine.LineStatus != (int)AdornmentLineStatus.Automatic)
            {
                movedOffset = node.GetAttribute(@"movedOffset", string.Empty);

                if (movedOffset != string.Empty)
                {
                    comparisonLine.MovedOffset = XmlConvert.ToSingle(movedOffset);
                }
            }

            // The first bar in BarsDisplayOrder whose ColumnIndex equals the stored value becomes
            // StartBar. If no bar matches, or the attribute is absent, StartBar is not reset and
            // keeps its earlier value.
            movedOffset = node.GetAttribute(@"startBarIndex", string.Empty);

            int nIndex;

            if (movedOffset != string.Empty)
            {
                nIndex = XmlConvert.ToInt32(movedOffset);

                foreach (Bar bar in (chartPolicy as IBarChartPolicy).BarsDisplayOrder)
                {
                    if (nIndex != bar.ColumnIndex)
                    {
                        continue;
                    }

                    comparisonLine.StartBar = bar;
                    break;
                }
            }

            // EndBar is found the same way as StartBar, and it also keeps its earlier value when
            // no bar matches.
            movedOffset = node.GetAttribute(@"endBarIndex", string.Empty);

            if (movedOffset != string.Empty)
            {
                nIndex = XmlConvert.ToInt32(movedOffset);

                foreach (Bar bar in (chartPolicy as IBarChartPolicy).BarsDisplayOrder)
                {
                    if (nIndex != bar.ColumnIndex)
                    {
                        continue;
                    }

                    comparisonLine.EndBar = bar;
                    break;
                }
            }

            // Segments are resolved only after both bars are found. A stale index that is outside
            // the visible list is skipped, and the segment keeps its earlier value.
            if (comparisonLine.IsStacked && comparisonLine.StartBar != null && comparisonLine.EndBar != null)
            {
                movedOffset = node.GetAttribute(@"startBarSegmentIndex", string.Empty);

                if (movedOffset != string.Empty)
                {
                    nIndex = XmlConvert.ToInt32(movedOffset);

                    // The range check rejects the -1 that IndexOf gives the writer for a segment
                    // it could not find, and any index past the current visible list.
                    if (nIndex >= 0 && nIndex < (comparisonLine.StartBar as StackedBar).VisibleDataPointSegments.Count)
                    {
                        // Both branches store the same list entry. If the entry is neither a
                        // BarSegment nor a DataPointSegment, the as cast stores null.
                        if ((comparisonLine.StartBar as StackedBar).VisibleDataPointSegments[nIndex] is BarSegment)
                        {
                            comparisonLine.StartBarSegment = (comparisonLine.StartBar as StackedBar).VisibleDataPointSegments[nIndex] as BarSegment;
                        }
                        else
                        {
                            comparisonLine.StartBarSegment = (comparisonLine.StartBar as StackedBar).VisibleDataPointSegments[nIndex] as DataPointSegment;
                        }
                    }
                }

                movedOffset = node.GetAttribute(@"endBarSegmentIndex", string.Empty);

                if (movedOffset != string.Empty)
                {
                    int nEndBarSegment = XmlConvert.ToInt32(movedOffset);

                    if (nEndBarSegment >= 0 && nEndBarSegment < (comparisonLine.EndBar as StackedBar).VisibleDataPointSegments.Count)
                    {
                        if ((comparisonLine.EndBar as StackedBar).VisibleDataPointSegments[nEndBarSegment] is BarSegment)
                        {
                            comparisonLine.EndBarSegment = (comparisonLine.EndBar as StackedBar).VisibleDataPointSegments[nEndBarSegment] as BarSegment;
                        }
                        else
                        {
                            comparisonLine.EndBarSegment = (comparisonLine.EndBar as StackedBar).VisibleDataPointSegments[nEndBarSegment] as DataPointSegment;
                        }
                    }
                }
            }
            else if (!comparisonLine.IsStacked && comparisonLine.StartBar != null && comparisonLine.EndBar != null)
            {
                movedOffset = node.GetAttribute(@"startBarSegmentIndex", string.Empty);

                if (movedOffset != string.Empty)
                {
                    int nStartBarSegment = XmlConvert.ToInt32(movedOffset);

                    // Line charts index DataPointBar.VisibleSegments, and other non-stacked charts
                    // index ClusterBar.VisibleDataPointSegments. This mirrors the writer's choice,
                    // so an index is read from the same kind of list it was taken from.
                    if (comparisonLine.IsLineChart)
                    {
                        if (nStartBarSegment >= 0 && nStartBarSegment < (comparisonLine.StartBar as DataPointBar).VisibleSegments.Count)
                        {
                            comparisonLine.StartSegment = (comparisonLine.StartBar as DataPointBar).VisibleSegments[nStartBarSegment] as DataPointSegment;
                        }
                    }
                    else if (nStartBarSegment >= 0 && nStartBarSegment < (comparisonLine.StartBar as ClusterBar).VisibleDataPointSegments.Count)
                    {
                        if ((comparisonLine.StartBar as ClusterBar).VisibleDataPointSegments[nStartBarSegment] is ClusterBarSegment)
                        {
                            comparisonLine.StartSegment = (comparisonLine.StartBar as ClusterBar).VisibleDataPointSegments[nStartBarSegment] as ClusterBarSegment;
                        }
                        else
                        {
                            comparisonLine.StartSegment = (comparisonLine.StartBar as ClusterBar).VisibleDataPointSegments[nStartBarSegment] as DataPointSegment;
                        }
                    }
                }

                movedOffset = node.GetAttribute(@"endBarSegmentIndex", string.Empty);

                if (movedOffset != string.Empty)
                {
                    int nEndBarSegment = XmlConvert.ToInt32(movedOffset);

                    if (comparisonLine.IsLineChart)
                    {
                        if (nEndBarSegment >= 0 && nEndBarSegment < (comparisonLine.EndBar as DataPointBar).VisibleSegments.Count)
                        {
                            comparisonLine.EndSegment = (comparisonLine.EndBar as DataPointBar).VisibleSegments[nEndBarSegment] as DataPointSegment;
                        }
                    }
                    else if (nEndBarSegment >= 0 && nEndBarSegment < (comparisonLine.EndBar as ClusterBar).VisibleDataPointSegments.Count)
                    {
                        if ((comparisonLine.EndBar as ClusterBar).VisibleDataPointSegments[nEndBarSegment] is ClusterBarSegment)
                        {
                            comparisonLine.EndSegment = (comparisonLine.EndBar as ClusterBar).VisibleDataPointSegments[nEndBarSegment] as ClusterBarSegment;
                        }
                        else
                        {
                            comparisonLine.EndSegment = (comparisonLine.EndBar as ClusterBar).VisibleDataPointSegments[nEndBarSegment] as DataPointSegment;
                        }
                    }
                }
            }

            // ShowCAGR is always false after reading, because the writer never stores it.
            comparisonLine.ShowCAGR = false;
            comparisonLine.TitleInLabelText = true;
            movedOffset = node.GetAttribute(@"titleInLabelText", string.Empty);

            if (movedOffset != string.Empty)
            {
                comparisonLine.TitleInLabelText = XmlConvert.ToBoolean(movedOffset);
            }

            comparisonLine.ValueInLabelText = true;
            movedOffset = node.GetAttribute(@"valueInLabelText", string.Empty);

            if (movedOffset != string.Empty)
            {
                comparisonLine.ValueInLabelText = XmlConvert.ToBoolean(movedOffset);
            }

            // showNumberCalculation is read through Get<bool> with false as its default.
            // titleInLabelText, valueInLabelText and showPercentCalculation default to true when
            // absent.
            comparisonLine.ShowNumberCalculation = node.Get<bool>(@"showNumberCalculation", false);

            comparisonLine.ShowPercentCalculation = true;
            movedOffset = node.GetAttribute(@"showPercentCalculation", string.Empty);

            if (movedOffset != string.Empty)
            {
                comparisonLine.ShowPercentCalculation = XmlConvert.ToBoolean(movedOffset);
            }

            // An absent or empty title attribute leaves the title as string.Empty.
            comparisonLine.Title = string.Empty;
            movedOffset = node.GetAttribute(@"title", string.Empty);

            if (movedOffset != string.Empty)
            {
                comparisonLine.Title = movedOffset;
            }

            comparisonLine.PercentNumberFormatFollowsDefaults = true;
            // The percent format starts from a Clone of the chart-level format.
            // ReadFormatProperties then writes into that clone rather than into the chart-level
            // object.
            comparisonLine.PercentNumberFormat = (NumberFormat)(chartPolicy as ISegmentComparisonLines).SegmentComparisonLinesPercentNumberFormat.Clone();

            iterator = node.Select(@"percentNumberFormatSettings");

            if (iterator.MoveNext() && iterator.Current != null)
            {
                // The settings element is used only when it carries
                // percentNumberFormatFollowsDefaults. Without that attribute, the flag stays true
                // and any percentNumberFormat child is ignored.
                movedOffset = iterator.Current.GetAttribute(@"percentNumberFormatFollowsDefaults", string.Empty);

                if (movedOffset != string.Empty)
                {
                    comparisonLine.PercentNumberFormatFollowsDefaults = XmlConvert.ToBoolean(movedOffset);

                    if (!comparisonLine.PercentNumberFormatFollowsDefaults)
                    {
                        XPathNodeIterator iter = iterator.Current.Select(@"percentNumberFormat");
                        if (iter.MoveNext() && iter.Current != null)
                        {
                            ReadFormatProperties(comparisonLine.PercentNumberFormat, iter.Current);
                        }
                    }
                }
            }

            comparisonLine.NumberFormatFollowsDefaults = true;
            // The value format follows the same pattern as the percent format, except that its
            // flag is an attribute on the line node and valueNumberFormat is a direct child.
            comparisonLine.ValueNumberFormat = (NumberFormat)(chartPolicy as ISegmentComparisonLines).SegmentComparisonLinesFormatNumber.Clone();

            movedOffset = node.GetAttribute(@"numberFormatFollowsDefaults", string.Empty);

            if (movedOffset != string.Empty)
            {
                comparisonLine.NumberFormatFollowsDefaults = XmlConvert.ToBoolean(movedOffset);

                if (!comparisonLine.NumberFormatFollowsDefaults)
                {
                    XPathNodeIterator iter = node.Select(@"valueNumberFormat");

                    if (iter.MoveNext() && iter.Current != null)
                    {
                        ReadFormatProperties(comparisonLine.ValueNumberFormat, iter.Current);
                    }
                }
            }

            // Both calls come after the bars, segments and formats are resolved. They receive the
            // same BarsDisplayOrder that was searched for the bars.
            comparisonLine.CheckIfLineFromBeginToEnd((chartPolicy as IBarChartPolicy).BarsDisplayOrder, false);
            comparisonLine.UpdateLine(chartPolicy, (ArrayList)(chartPolicy as IBarChartPolicy).BarsDisplayOrder, false);

            // update the labels
            iterator = node.Select(string.Format(@"LabelStatus[@DisplayOrder='{0}']", LabelTypeEnum.Segment_Comparison_Line_Label.ToString()));

            // The label is initialized only when a LabelStatus child with the comparison-line
            // DisplayOrder exists. Otherwise comparisonLine.Label is left as it was.
            if (iterator.MoveNext() && iterator.Current != null)
            {
                InitializeGenericLabelFromXPath(comparisonLine.Label, iterator.Current);
            }
        }
        #endregion
    }
}
