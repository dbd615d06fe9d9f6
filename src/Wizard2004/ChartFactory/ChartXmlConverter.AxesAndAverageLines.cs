/*
 * Reads and writes the XML form of chart axes, axis breaks, average lines and vertical lines for
 * the chart held in bb_scatChart, and reapplies axis templates from a chart XML navigator.
 * UpdateChart drives the axis pass: it prepares series (and bars) for display, sets the default
 * axis line style, applies each matching axis element through ApplyLegacyTemplateOnAxis, then
 * finishes the axis styles and rebuilds chart objects when breaks or scaling appear.
 * PopulateAverageLine, ReadAxisBreak and GetVerticalLine fill existing objects from attributes and
 * leave a property untouched when its attribute is absent or empty. WriteAverageLine and
 * WriteAxisBreak emit elements through the shared xmlWriter in a form those readers parse back.
 * XPath, element and attribute strings come from StringDecoder.Decode.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using Wizard2004;
using System.Xml.XPath;
using System.Reflection;
using System.Security;


namespace ChartFactory
{
    public partial class ChartXmlConverter
    {
        /// <summary>
        /// Copies number format settings from the chart XML onto the Y axis only, and only when
        /// bb_scatChart is set and implements ILinearYAxis. The axis element is found by formatting
        /// its Type() into an XPath. The first child format node found under it is read into the
        /// axis NumberFormat object in place. Without a matching element nothing changes.
        /// </summary>
        private void FillInNumberFormat(XPathNavigator chart)
        {
            LinearAxis currentAxis;
            XPathNodeIterator axisIterator;
            if (bb_scatChart != null)
            {
                ILinearYAxis iLinearYAxis = bb_scatChart as ILinearYAxis;
                if (iLinearYAxis != null)
                {
                    // y axis
                    currentAxis = iLinearYAxis.YAxis;
                    // The axis Type() fills the placeholder of the decoded XPath, so the lookup
                    // targets the element for this particular axis kind.
                    axisIterator = chart.Select(string.Format(StringDecoder.Decode(122932), currentAxis.Type()));
                    if (axisIterator.MoveNext())
                    {
                        XPathNodeIterator xpnit = axisIterator.Current.Select(StringDecoder.Decode(123022));
                        if (xpnit.MoveNext() && xpnit.Current != null)
                        {
                            ReadFormatProperties(
                                iLinearYAxis.YAxis.NumberFormat, xpnit.Current);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies chart XML to the axes of bb_scatChart. It relies on bb_scatChart being non-null,
        /// since its first call dereferences it without a check. hasBreaks and hasScaling collect,
        /// across the Y, Y2 and linear X axes, whether any updated axis has at least one break or a
        /// nonzero GlobalDataScalePow. For example, Y with no breaks and power 0 plus Y2 with two
        /// breaks leaves hasBreaks true, which triggers UpdateChartObjects at the end.
        /// </summary>
        private void UpdateChart(XPathNavigator chart)
        {
            bool hasBreaks = false;
            bool hasScaling = false;

            // Update DefaultAxisLineStyle BEFORE updating the axes.

            bb_scatChart.GetSeriesForDisplay();

            // Bar charts also prepare their bars for display here, after the series and before any
            // axis work.
            if (bb_scatChart is BarChartPolicy)
            {
                (bb_scatChart as BarChartPolicy).GetBarsForDisplay();
            }

            // check for a special method to turn off redundant labels or perform some other such optimization
            System.Reflection.MethodInfo turnOffRedundantLabelsMethodInfo = bb_scatChart.GetType().GetMethod(StringDecoder.Decode(123056));
            // Both optional methods are looked up by name through reflection on the runtime type.
            // The second one is invoked only when the first exists, and it always runs before the
            // first.
            if (turnOffRedundantLabelsMethodInfo != null)
            {
                System.Reflection.MethodInfo tag = bb_scatChart.GetType().GetMethod(StringDecoder.Decode(123086));
                if (null != tag)
                    tag.Invoke(bb_scatChart, new object[] { });
                turnOffRedundantLabelsMethodInfo.Invoke(bb_scatChart, new object[] { });
            }

            IAxesStyle iASOC = bb_scatChart as IAxesStyle;
            if (iASOC != null)
            {
                // The starting style comes from the chart appearance's value axis lines. The XML
                // line info is then layered on top, and a dark color substitute is taken, in that
                // order, before the style is pushed to the axes.
                iASOC.DefaultAxisLineStyle = bb_scatChart.ChartAppearance.ChartLines.ValueAxes.GetDarkColorSubstituteWizLineStyle();

                // apply sketch theme to the value axes
                SetLineInfoFromXML(iASOC.DefaultAxisLineStyle, chart, StringDecoder.Decode(123124));

                iASOC.DefaultAxisLineStyle = iASOC.DefaultAxisLineStyle.GetDarkColorSubstitute();
                // Passing false here and true after the categorical axis gap update splits the
                // style update into two passes around the axis changes.
                iASOC.UpdateAxesDefaultStyle(false);
            }

            ILinearYAxis iLinearYAxis = bb_scatChart as ILinearYAxis;
            if (iLinearYAxis != null)
            {
                XPathNodeIterator axisIterator = chart.Select(string.Format(StringDecoder.Decode(123234), iLinearYAxis.YAxis.Type()));
                if (axisIterator.MoveNext())
                {
                    // The template call returns an axis object that replaces the current one, so
                    // the break and scale checks must read the property again after this
                    // assignment.
                    iLinearYAxis.YAxis = (LinearAxis)ApplyLegacyTemplateOnAxis(iLinearYAxis.YAxis, axisIterator.Current);
                    hasBreaks = hasBreaks
                                || iLinearYAxis.YAxis.AxisBreaks.Count > 0;
                    hasScaling = hasScaling
                                 || iLinearYAxis.YAxis.GlobalDataScalePow != 0;
                }
            }

            ILinearY2Axis iLinearY2Axis = bb_scatChart as ILinearY2Axis;
            if (iLinearY2Axis != null)
            {
                XPathNodeIterator axisIterator = chart.Select(string.Format(StringDecoder.Decode(123324), iLinearY2Axis.Y2Axis.Type()));
                if (axisIterator.MoveNext())
                {
                    iLinearY2Axis.Y2Axis = (LinearAxis)ApplyLegacyTemplateOnAxis(iLinearY2Axis.Y2Axis, axisIterator.Current);
                    hasBreaks = hasBreaks
                                || iLinearY2Axis.Y2Axis.AxisBreaks.Count > 0;
                    hasScaling = hasScaling
                                 || iLinearY2Axis.Y2Axis.GlobalDataScalePow != 0;
                }
            }

            // The linear X axis is handled only when it is non-null. The interface cast is
            // repeated on each access instead of being kept in a local.
            if (bb_scatChart is ILinearXAxis && ((ILinearXAxis)bb_scatChart).XAxis != null)
            {
                XPathNodeIterator axisIterator = chart.Select(string.Format(StringDecoder.Decode(123414), ((ILinearXAxis)bb_scatChart).XAxis.Type()));
                if (axisIterator.MoveNext())
                {
                    ((ILinearXAxis)bb_scatChart).XAxis = (LinearAxis)ApplyLegacyTemplateOnAxis(((ILinearXAxis)bb_scatChart).XAxis, axisIterator.Current);
                    hasBreaks = hasBreaks
                                || ((ILinearXAxis)bb_scatChart).XAxis.AxisBreaks.Count > 0;
                    hasScaling = hasScaling
                                 || ((ILinearXAxis)bb_scatChart).XAxis.GlobalDataScalePow != 0;
                }
            }

            if (bb_scatChart is ICategoricalXAxis)
            {
                ICategoricalXAxis categoricalXChartPolicy = bb_scatChart as ICategoricalXAxis;
                if (categoricalXChartPolicy.XAxis != null)
                {
                    XPathNodeIterator axisIterator = chart.Select(string.Format(StringDecoder.Decode(123504), categoricalXChartPolicy.XAxis.Type()));
                    if (axisIterator.MoveNext())
                    {
                        // Categorical axes only take the template. Their breaks and scaling are
                        // not counted toward hasBreaks or hasScaling.
                        categoricalXChartPolicy.XAxis = (CategoricalAxis)ApplyLegacyTemplateOnAxis(categoricalXChartPolicy.XAxis, axisIterator.Current);
                    }

                    // Axis gap placeholders are refreshed for bar charts other than Mekko bar
                    // charts, and only once a categorical X axis exists.
                    if (bb_scatChart is BarChartPolicy && !(bb_scatChart is BarMekkoChartPolicy))
                    {
                        BarChartPolicy barChartPolicy = bb_scatChart as BarChartPolicy;
                        barChartPolicy.UpdateAxisGapPlaceholders(false);
                    }
                }
            }

            if (iASOC != null) // needed this to run after the updateaxisgap
            {
                iASOC.UpdateAxesDefaultStyle(true);
            }

            // Chart objects are rebuilt only when a linear axis ended up with breaks or a data
            // scale power. Otherwise the axis update alone stands.
            if (hasBreaks || hasScaling)
            {
                bb_scatChart.UpdateChartObjects();
            }
        }

        /// <summary>
        /// Fills an existing AverageLine from its XML element and throws ArgumentNullException if
        /// either argument is null. Parse errors from Enum.Parse or XmlConvert on malformed
        /// attribute text propagate to the caller. The order matters: the title check needs Value
        /// and Title already read, and the number format block compares against a clone taken
        /// before any format data is read.
        /// </summary>
        private void PopulateAverageLine(AverageLine averageLine, XPathNavigator averageLineElement)
        {
            if (averageLine == null)
            {
                throw new ArgumentNullException(StringDecoder.Decode(123594), StringDecoder.Decode(123620));
            }

            if (averageLineElement == null)
            {
                throw new ArgumentNullException(StringDecoder.Decode(123686), StringDecoder.Decode(123708));
            }

            // LineStatus resolves in order: the enum attribute, parsed by name or by numeric value
            // (WriteAverageLine writes it as an int); then a boolean attribute, where true gives
            // Automatic and false gives Modified; and Modified when both are missing.
            string attribute = averageLineElement.GetAttribute(StringDecoder.Decode(123770), string.Empty);
            if (attribute != string.Empty)
            {
                averageLine.LineStatus =
                    (AdornmentLineStatus)Enum.Parse(typeof(AdornmentLineStatus), attribute);
            }
            else
            {
                attribute =
                    averageLineElement.GetAttribute(StringDecoder.Decode(123786), string.Empty);
                if (attribute != string.Empty)
                {
                    if (XmlConvert.ToBoolean(attribute))
                    {
                        averageLine.LineStatus = AdornmentLineStatus.Automatic;
                    }
                    else
                    {
                        averageLine.LineStatus = AdornmentLineStatus.Modified;
                    }
                }
                else
                {
                    averageLine.LineStatus = AdornmentLineStatus.Modified;
                }
            }

            attribute =
                averageLineElement.GetAttribute(StringDecoder.Decode(123806), string.Empty);
            if (attribute != string.Empty)
            {
                averageLine.Value = XmlConvert.ToDouble(attribute);
            }

            attribute =
                averageLineElement.GetAttribute(StringDecoder.Decode(123820), string.Empty);
            if (attribute != string.Empty)
            {
                averageLine.Title = attribute;
            }

            attribute =
                averageLineElement.GetAttribute(StringDecoder.Decode(123834), string.Empty);
            if (attribute != string.Empty)
            {
                averageLine.TitleInLabelText = XmlConvert.ToBoolean(attribute);
            }

            attribute =
                averageLineElement.GetAttribute(StringDecoder.Decode(123862), string.Empty);
            if (attribute != string.Empty)
            {
                averageLine.ValueInLabelText = XmlConvert.ToBoolean(attribute);
            }

            // A title that equals the value formatted with either decoded format string only
            // repeats the value, so it is cleared. If Value is 2.5 and the title reads exactly as
            // either format renders 2.5, Title becomes empty.
            if ((string.Format(StringDecoder.Decode(123890), averageLine.Value) == averageLine.Title)
                || (string.Format(StringDecoder.Decode(123906), averageLine.Value) == averageLine.Title))
            {
                averageLine.Title = string.Empty;
            }

            ReadXmlElement(averageLine, averageLineElement);

            // YAxis tries two attributes holding DimensionEnum text, then a third attribute that
            // maps to Y on a match with a decoded string and to Y2 for any other non-empty text.
            // If all three are missing, YAxis keeps its prior value.
            attribute =
                averageLineElement.GetAttribute(StringDecoder.Decode(123922), string.Empty);
            if (attribute != string.Empty)
            {
                averageLine.YAxis =
                    (DimensionEnum)Enum.Parse(typeof(DimensionEnum), attribute);
            }
            else
            {
                attribute =
                    averageLineElement.GetAttribute(StringDecoder.Decode(123944), string.Empty);
                if (attribute != string.Empty)
                {
                    averageLine.YAxis =
                        (DimensionEnum)Enum.Parse(typeof(DimensionEnum), attribute);
                }
                else
                {
                    attribute =
                        averageLineElement.GetAttribute(StringDecoder.Decode(123974), string.Empty);
                    if (attribute != string.Empty)
                    {
                        averageLine.YAxis =
                            attribute == StringDecoder.Decode(123988) ? DimensionEnum.Y : DimensionEnum.Y2;
                    }
                }
            }

            // The flag starts as true, so an element without the attribute keeps the default
            // formatting. Custom format data is read only when the attribute is present and parses
            // to false.
            averageLine.NumberFormatFollowsDefaults = true;
            // Save the default number format, read in the data, then check.
            NumberFormat defaultNumberFormat =
                (NumberFormat)averageLine.ValueNumberFormat.Clone();
            attribute =
                averageLineElement.GetAttribute(StringDecoder.Decode(123994), string.Empty);
            if (attribute != string.Empty)
            {
                averageLine.NumberFormatFollowsDefaults = XmlConvert.ToBoolean(attribute);
                if (!averageLine.NumberFormatFollowsDefaults)
                {
                    XPathNodeIterator xpnit =
                        averageLineElement.Select(StringDecoder.Decode(124050));
                    if (xpnit.MoveNext() && xpnit.Current != null)
                    {
                        // The format is read into the clone, not into ValueNumberFormat, so the
                        // property is replaced in one assignment. It then gets a further clone and
                        // not the local object, and the label text is rebuilt to reflect the new
                        // format.
                        ReadFormatProperties(
                            defaultNumberFormat, xpnit.Current);
                    }

                    averageLine.ValueNumberFormat = (NumberFormat)defaultNumberFormat.Clone();
                    averageLine.SetLabelText();
                }
            }

            // The first label element of the average line label type, if any, configures the
            // existing Label object.
            XPathNodeIterator labelTextIterator =
                averageLineElement.Select(string.Format(StringDecoder.Decode(124084), LabelTypeEnum.Average_Line_Label));
            if (labelTextIterator.MoveNext())
            {
                InitializeGenericLabelFromXPath(averageLine.Label, labelTextIterator.Current);
            }
        }

        /// <summary>
        /// Writes one average line element through xmlWriter, which must be positioned inside an
        /// open parent element. LineStatus is written as its integer value, which Enum.Parse in
        /// PopulateAverageLine accepts. YAxis is written as its enum name.
        /// </summary>
        private void WriteAverageLine(AverageLine averageLine)
        {
            xmlWriter.WriteStartElement(StringDecoder.Decode(124120));
            xmlWriter.WriteAttributeString(StringDecoder.Decode(124146), XmlConvert.ToString((int)averageLine.LineStatus));
            xmlWriter.WriteAttributeString(StringDecoder.Decode(124162), XmlConvert.ToString(averageLine.Value));
            xmlWriter.WriteAttributeString(StringDecoder.Decode(124176), averageLine.Title);
            xmlWriter.WriteAttributeString(StringDecoder.Decode(124190), XmlConvert.ToString(averageLine.TitleInLabelText));
            xmlWriter.WriteAttributeString(StringDecoder.Decode(124218), XmlConvert.ToString(averageLine.ValueInLabelText));
            xmlWriter.WriteAttributeString(StringDecoder.Decode(124246), averageLine.YAxis.ToString());
            WriteXmlElement(averageLine);

            // A second dimension attribute records X or Y as Y and every other dimension as Y2.
            // This gives the reader's final fallback a simple two-way value.
            if (averageLine.YAxis == DimensionEnum.Y || averageLine.YAxis == DimensionEnum.X)
            {
                xmlWriter.WriteAttributeString(StringDecoder.Decode(124268), DimensionEnum.Y.ToString());
            }
            else
            {
                xmlWriter.WriteAttributeString(StringDecoder.Decode(124298),
                                             DimensionEnum.Y2.ToString());
            }

            // Number format data is written only when the line does not follow defaults, matching
            // the reader, which looks for it only in that case. The Y2 or Y axis number format is
            // passed alongside it, chosen by IsX2orY2. This reads the converter's chart field
            // through an interface cast.
            if (!averageLine.NumberFormatFollowsDefaults)
            {
                xmlWriter.WriteAttributeString(StringDecoder.Decode(124328), XmlConvert.ToString(averageLine.NumberFormatFollowsDefaults));

                if (averageLine.YAxis.IsX2orY2())
                {
                    WriteNumberFormat(averageLine.ValueNumberFormat, (chart as ILinearY2Axis).Y2Axis.NumberFormat, StringDecoder.Decode(124384));
                }
                else
                {
                    WriteNumberFormat(averageLine.ValueNumberFormat,
                        (chart as ILinearYAxis).YAxis.NumberFormat, StringDecoder.Decode(124412));
                }
            }

            ExportLabel(LabelTypeEnum.Average_Line_Label.ToString(), averageLine.Label);
            xmlWriter.WriteEndElement();
        }
        /// <summary>
        /// Copies break bounds, style, height and bar column index from attributes onto an existing
        /// AxisBreak, skipping any attribute that is missing or empty. The chartPolicy parameter is
        /// not read here. Style accepts either the enum name or the integer that WriteAxisBreak
        /// emits. BarColumnIndex uses int.Parse with the current culture, unlike the XmlConvert
        /// calls used elsewhere.
        /// </summary>
        private void ReadAxisBreak(AxisBreak axisBreak, ChartPolicy chartPolicy, XPathNavigator axisBreakElement)
        {
            string attribute =
                axisBreakElement.GetAttribute(StringDecoder.Decode(124440), string.Empty);
            if (attribute != string.Empty)
            {
                axisBreak.Min = XmlConvert.ToDouble(attribute);
            }

            attribute =
                axisBreakElement.GetAttribute(StringDecoder.Decode(124450), string.Empty);
            if (attribute != string.Empty)
            {
                axisBreak.Max = XmlConvert.ToDouble(attribute);
            }

            attribute =
                axisBreakElement.GetAttribute(StringDecoder.Decode(124460), string.Empty);
            if (attribute != string.Empty)
            {
                axisBreak.Style =
                    (AxisBreak.StyleEnum)Enum.Parse(typeof(AxisBreak.StyleEnum), attribute);
            }

            attribute =
                 axisBreakElement.GetAttribute(StringDecoder.Decode(124474), string.Empty);
            if (attribute != string.Empty)
            {
                // Height is parsed as a double and narrowed to float to fit the property.
                axisBreak.Height = (float)XmlConvert.ToDouble(attribute);
            }

            attribute =
                axisBreakElement.GetAttribute(StringDecoder.Decode(124490), string.Empty);
            if (attribute != string.Empty)
            {
                axisBreak.BarColumnIndex = int.Parse(attribute);
            }
        }
        /// <summary>
        /// Writes one axis break element. Min, Max and Style are always written. Height is written
        /// only when it is not the default, and BarColumnIndex only when it has a value, so on
        /// reading those properties keep whatever the fresh AxisBreak already holds.
        /// </summary>
        private void WriteAxisBreak(AxisBreak axisBreak)
        {
            xmlWriter.WriteStartElement(StringDecoder.Decode(124522));

            xmlWriter.WriteAttributeString(StringDecoder.Decode(124544), XmlConvert.ToString(axisBreak.Min));
            xmlWriter.WriteAttributeString(StringDecoder.Decode(124554), XmlConvert.ToString(axisBreak.Max));
            xmlWriter.WriteAttributeString(StringDecoder.Decode(124564), XmlConvert.ToString((int)axisBreak.Style));
            if (!axisBreak.IsDefaultHeight)
            {
                xmlWriter.WriteAttributeString(StringDecoder.Decode(124578), XmlConvert.ToString(axisBreak.Height));
            }

            if (axisBreak.BarColumnIndex != null)
            {
                xmlWriter.WriteAttributeString(StringDecoder.Decode(124594), XmlConvert.ToString(axisBreak.BarColumnIndex.Value));
            }
            xmlWriter.WriteEndElement();
        }
        /// <summary>
        /// Fills an existing VerticalLine from XML the same way PopulateAverageLine does. It throws
        /// on null arguments and uses the same LineStatus fallback (enum attribute, then boolean,
        /// then Modified). It reads PercentFromAxis in place of a value, and it has no title
        /// clearing, axis selection or number format step. Empty or missing attributes leave the
        /// properties unchanged.
        /// </summary>
        private void GetVerticalLine(VerticalLine verticalLine, XPathNavigator verticalLineElement)
        {
            if (verticalLine == null)
            {
                throw new ArgumentNullException(StringDecoder.Decode(124626), StringDecoder.Decode(124654));
            }

            if (verticalLineElement == null)
            {
                throw new ArgumentNullException(StringDecoder.Decode(124722), StringDecoder.Decode(124744));
            }

            string attribute =
                verticalLineElement.GetAttribute(StringDecoder.Decode(124806), string.Empty);
            if (attribute != string.Empty)
            {
                verticalLine.LineStatus =
                    (AdornmentLineStatus)Enum.Parse(typeof(AdornmentLineStatus), attribute);
            }
            else
            {
                attribute =
                    verticalLineElement.GetAttribute(StringDecoder.Decode(124822), string.Empty);
                if (attribute != string.Empty)
                {
                    if (XmlConvert.ToBoolean(attribute))
                    {
                        verticalLine.LineStatus = AdornmentLineStatus.Automatic;
                    }
                    else
                    {
                        verticalLine.LineStatus = AdornmentLineStatus.Modified;
                    }
                }
                else
                {
                    verticalLine.LineStatus = AdornmentLineStatus.Modified;
                }
            }

            attribute =
                verticalLineElement.GetAttribute(StringDecoder.Decode(124842), string.Empty);
            if (attribute != string.Empty)
            {
                verticalLine.PercentFromAxis = XmlConvert.ToDouble(attribute);
            }

            attribute =
                verticalLineElement.GetAttribute(StringDecoder.Decode(124876), string.Empty);
            if (attribute != string.Empty)
            {
                verticalLine.Title = attribute;
            }

            attribute =
                verticalLineElement.GetAttribute(StringDecoder.Decode(124890), string.Empty);
            if (attribute != string.Empty)
            {
                verticalLine.TitleInLabelText = XmlConvert.ToBoolean(attribute);
            }

            attribute =
                verticalLineElement.GetAttribute(StringDecoder.Decode(124926), string.Empty);
            if (attribute != string.Empty)
            {
                verticalLine.ValueInLabelText = XmlConvert.ToBoolean(attribute);
            }

            // Generic element data is read after the line-specific attributes and before the
            // label, the same order used for average lines.
            ReadXmlElement(verticalLine, verticalLineElement);

            // The first label element of the vertical line label type, if present, initializes the
            // existing Label object. If there is none, the label is left as it was.
            XPathNodeIterator labelTextIterator =
                verticalLineElement.Select(string.Format(StringDecoder.Decode(124962), LabelTypeEnum.Vertical_Line_Label));
            if (labelTextIterator.MoveNext())
            {
                InitializeGenericLabelFromXPath(verticalLine.Label, labelTextIterator.Current);
            }
        }
    }
}
