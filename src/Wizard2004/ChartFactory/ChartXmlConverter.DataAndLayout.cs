/*
 * Moves chart settings between XML and the chart model, in both directions: cell data and
 * formatting, margin and layout settings, and sets of point-size fitting parameters. The read
 * methods walk an XPathNavigator and write into the shared chart field or a passed-in ChartLayout
 * or FitTestParameters. The write methods emit elements through the shared xmlWriter, so each must
 * run while that writer is positioned inside the intended parent element. Element and attribute
 * names mostly come from the lookup helper rather than literals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Xml;
using System.Xml.XPath;
using Wizard2004;

namespace ChartFactory
{
    public partial class ChartXmlConverter
    {

        /// <summary>
        /// Emits one element holding all six fitting values and the given name. It writes nothing
        /// when every value matches previousParameters, so only sets that differ from that baseline
        /// reach the XML. When any single value differs, all six are written, not just the changed
        /// ones. XmlConvert gives culture-independent text for the numbers.
        /// </summary>
        private void WriteFitTestParameters(FitTestParameters previousParameters, FitTestParameters parameters, string name)
        {
            // Exit if points are equal.
            if (previousParameters.MinimumSmartPlacePointSize == parameters.MinimumSmartPlacePointSize && previousParameters.PointSizeBegin == parameters.PointSizeBegin && previousParameters.PointSizeDecrement == parameters.PointSizeDecrement && previousParameters.PointSizeEnd == parameters.PointSizeEnd && previousParameters.PointSizeRange == parameters.PointSizeRange && previousParameters.Quotient == parameters.Quotient)
            {
                return;
            }
            // Save.
            xmlWriter.WriteStartElement(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95714));
            xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95752), name);
            xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95762), XmlConvert.ToString(parameters.MinimumSmartPlacePointSize));
            xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95818), XmlConvert.ToString(parameters.PointSizeBegin));
            xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95850), XmlConvert.ToString(parameters.PointSizeDecrement));
            xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95890), XmlConvert.ToString(parameters.PointSizeEnd));
            xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95918), XmlConvert.ToString(parameters.PointSizeRange));
            xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95950), XmlConvert.ToString(parameters.Quotient));
            xmlWriter.WriteEndElement();
        }
        /// <summary>
        /// Loads the cell array into the chart first, then walks the XML rows and cells a second
        /// time by position. For each cell it copies formula, prefix, format, reading order, back
        /// color and conditional formats onto the matching DataCell. Row and column counters index
        /// chart.ChartDataArray directly, so the array built from the same document must be at
        /// least as large as the XML grid.
        /// </summary>
        private void ReadChartData(XPathNavigator doc)
        {
            int row = 0;
            int col = 0;
            XPathNodeIterator sourceRowIterator;
            XPathNodeIterator cellIterator = null;
            DataCell dataCell;
            string text;
            string attrNames;
            int color;
            
            // Create array.
            object[,] sourceData = ConvertInternal(doc);

            // ChartDataArray is read after this call, so the chart must already hold cells built
            // from sourceData before the loop starts.
            chart.SetChartData(sourceData);
            // Get conditional formatting.
            FormatConditions formatCondition = new FormatConditions();
            // The condition set is filled once here from the whole document and is then shared by
            // every cell that names a condition below.
            UpdateConditionalFormatReferences(doc, formatCondition);
            sourceRowIterator = doc.Select(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95470));
            for (row = 0; sourceRowIterator.MoveNext(); row++)
            {
                cellIterator = sourceRowIterator.Current.SelectChildren(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95512), string.Empty);
                // A continue inside this loop still runs col++, so skipped cells keep later cells
                // aligned with their array columns.
                for (col = 0; cellIterator.MoveNext(); col++)
                {
                    dataCell = chart.ChartDataArray[row, col];
                    if (dataCell == null)
                    {
                        continue;
                    }
                    // The second argument of XPathNavigator.GetAttribute is a namespace URI, not a
                    // default value; a missing attribute comes back as an empty string, which is
                    // what the checks below test for.
                    attrNames = cellIterator.Current.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95524), "");
                    if (attrNames == string.Empty)
                    {
                        attrNames = typeof(double).FullName;
                        // If there are no attributes.
                        if (attrNames == string.Empty)
                        {
                            continue;
                        }
                    }
                    // Formula.
                    text = cellIterator.Current.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95536), string.Empty);
                    // A missing formula clears any formula the cell already had instead of leaving
                    // it in place.
                    if (text != string.Empty)
                    {
                        dataCell.Formula = text;
                    }
                    else
                    {
                        // Set at null for string.
                        dataCell.Formula = null;
                    }

                    text = cellIterator.Current.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95554), string.Empty);
                    if (text != string.Empty)
                    {
                        SetPrefixChar(dataCell, text);
                    }

                    // Cell format.
                    text = cellIterator.Current.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95578), "");
                    // When the cell carries no format attribute, the fallback string from the
                    // lookup is used, so CellFormat is always overwritten.
                    if (text == string.Empty)
                    {
                        text = T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95602);
                    }
                    dataCell.CellFormat = text;

                    // Reading order.
                    text = cellIterator.Current.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95620), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95648));
                    // The attribute is looked up in the namespace given by the second argument.
                    // When it is present it must be a valid integer, otherwise XmlConvert.ToInt32
                    // throws and stops the whole read.
                    if (text != string.Empty)
                    {
                        dataCell.ReadingOrder = XmlConvert.ToInt32(text);
                    }

                    // Color.
                    color = WizColor.Transparent.Color.ToArgb();
                    WizColor back = null;
                    {
                        text = cellIterator.Current.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95662), string.Empty);
                        if (text != string.Empty)
                        {
                            try
                            {
                                // The text is read as bare hex digits with no prefix. For example
                                // "FF0000" gives 16711680, and eight digits such as "FFFF0000"
                                // give the negative value -65536 because the top bit is the sign.
                                color = int.Parse(text, System.Globalization.NumberStyles.AllowHexSpecifier);
                                back = new WizColor(color);
                            }
                            catch
                            {
                                // Malformed hex is swallowed and leaves back null, so the cell
                                // keeps its existing BackColor rather than failing the load.
                                back = null;
                            }
                        }
                    }
                    // The transparent default assigned to color above is never applied; only a
                    // successfully parsed value reaches BackColor.
                    if (back != null)
                    {
                        dataCell.BackColor = new WizColor(color);
                    }

                    // Conditional formatting.
                    text = cellIterator.Current.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95674), string.Empty);
                    if (text != string.Empty)
                    {
                        ApplyConditionalFormats(formatCondition, dataCell, text);
                    }
                }
            }
            // Runs once after every cell has been updated, so the per-cell changes are reflected
            // together.
            chart.UpdateChartObjects();
            chart.RecalculateChart();
        }
        /// <summary>
        /// Restores the margin line positions and layout flags from XML into chartLayout, then
        /// repairs inconsistent values. Both arguments are required. An unknown enum name or a
        /// non-numeric percent in any margin element throws.
        /// </summary>
        private void ReadChartLayout(ChartLayout chartLayout, XPathNavigator plotsNav)
        {
            if (chartLayout == null)
            {
                throw new ArgumentNullException(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96388), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96404));
            }
            XPathNodeIterator iter;
            ResizeLineEnum retType;
            double percent;

            if (plotsNav == null)
            {
                throw new ArgumentNullException(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96472), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96494));
            }

            // The first selection restores lines without marking them. Only lines already present
            // in MarginLines are updated; unknown margin types are parsed but ignored.
            iter = plotsNav.Select(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96546));

            while (iter.MoveNext())
            {
                retType = (ResizeLineEnum)Enum.Parse(typeof(ResizeLineEnum), iter.Current.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96608), string.Empty));
                percent = XmlConvert.ToDouble(iter.Current.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96620), string.Empty));
                if (chartLayout.MarginLines.ContainsKey(retType))
                {
                    ((ResizeLine)chartLayout.MarginLines[retType]).PercentValue = Math.Round(percent, 5);
                }
            }
            // Lines from this second selection are flagged IsNew, and their percent is capped at
            // 1. For example, 1.2345678 rounds to 1.23457 and then becomes 1.
            iter = plotsNav.Select(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96634));
            while (iter.MoveNext())
            {
                retType = (ResizeLineEnum)Enum.Parse(typeof(ResizeLineEnum), iter.Current.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96702), string.Empty));
                percent = XmlConvert.ToDouble(iter.Current.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96714), string.Empty));
                if (chartLayout.MarginLines.ContainsKey(retType))
                {
                    ((ResizeLine)chartLayout.MarginLines[retType]).IsNew = true;
                    ((ResizeLine)chartLayout.MarginLines[retType]).PercentValue = Math.Min(Math.Round(percent, 5), 1);
                }
            }

            // If the data row line sits above the axis title line, it is moved halfway between the
            // axis title and the edge. For example, title 0.8 and row 0.6 give 0.8 + (1 - 0.8) / 2
            // = 0.9.
            if (((ResizeLine)chartLayout.MarginLines[ResizeLineEnum.BottomDataRow]).PercentValue < ((ResizeLine)chartLayout.MarginLines[ResizeLineEnum.BottomAxisTitle]).PercentValue)
            {
                ((ResizeLine)chartLayout.MarginLines[ResizeLineEnum.BottomDataRow]).PercentValue = ((ResizeLine)chartLayout.MarginLines[ResizeLineEnum.BottomAxisTitle]).PercentValue + (1 - ((ResizeLine)chartLayout.MarginLines[ResizeLineEnum.BottomAxisTitle]).PercentValue) / 2;
            }

            // The same midpoint repair for the right side applies only while the static
            // ShowRightTitleMargin switch is on.
            if (ChartLayout.ShowRightTitleMargin && ((ResizeLine)chartLayout.MarginLines[ResizeLineEnum.RightDataColumn]).PercentValue < ((ResizeLine)chartLayout.MarginLines[ResizeLineEnum.RightAxisTitle]).PercentValue)
            {
                ((ResizeLine)chartLayout.MarginLines[ResizeLineEnum.RightDataColumn]).PercentValue = ((ResizeLine)chartLayout.MarginLines[ResizeLineEnum.RightAxisTitle]).PercentValue + (1 - ((ResizeLine)chartLayout.MarginLines[ResizeLineEnum.RightAxisTitle]).PercentValue) / 2;
            }

            // Repositions the navigator at the root so the next selection is evaluated from the
            // top of the document, not from where plotsNav was passed in.
            plotsNav.MoveToRoot();

            XPathNodeIterator chIter = plotsNav.Select(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96728));
            if (chIter.MoveNext())
            {
                // ValueIsTrue is used for four of the flags, so an absent attribute turns them
                // off. LeftInnerMarginAutoAdjust instead falls back to false through Get.
                XMLAttributesReader chProps = new XMLAttributesReader(chIter.Current);
                chartLayout.ShowVerticalDataTable = chProps.ValueIsTrue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96776));
                chartLayout.ShowHorizontalDataTable = chProps.ValueIsTrue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96822));
                chartLayout.ShowLegendBottom = chProps.ValueIsTrue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96872));
                chartLayout.CustomLayout = chProps.ValueIsTrue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96908));
                chartLayout.LeftInnerMarginAutoAdjust = chProps.Get<bool>(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96936), false);
                
                // Border for versions 3 to 7 only.
                if (VersionModified.Major < 8 && VersionModified.Major > 2 && this.chart is XYChartPolicy && chart.ChartBorder != null)
                {
                    // Only applies to files whose VersionModified major number is 3 through 7 and
                    // to XY charts that already have a border. One attribute then sets the
                    // visibility of all four sides.
                    BorderLine bottom = chart.ChartBorder.Bottom;
                    BorderLine left = chart.ChartBorder.Left;
                    bool val;
                    chart.ChartBorder.Right.Visible = val = chart.ChartBorder.Top.Visible = chProps.ValueIsTrue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96990));
                    left.Visible = val;
                    bottom.Visible = val;
                    // Both assignments take the result of Clone() rather than the
                    // WizColor.FieldColor instance itself, and the border is marked custom.
                    chart.DefaultCharBorderColor = (WizColor)WizColor.FieldColor.Clone();
                    chart.ChartBorder.Color = (WizColor)chart.DefaultCharBorderColor.Clone();
                    chart.ChartBorder.IsCustom = true;
                }
                // Get margins layout if possible.
                chartLayout.MarginsLayout = Settings.Current.MarginsLayout;
                // Starts from the current settings' layout and overrides it only when the
                // attribute is present. Enum.Parse accepts either a member name or its numeric
                // value, and throws on anything else.
                string layout = chIter.Current.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(97022), string.Empty);
                if (layout != string.Empty)
                {
                    chartLayout.MarginsLayout = (MarginsLayoutEnum)Enum.Parse(typeof(MarginsLayoutEnum), layout);
                }
            }

            // Runs even when no layout element was found, so the margin repairs above are always
            // followed by the layout's own validation.
            chartLayout.ValidateMargins();
        }
        /// <summary>
        /// Fills parameters from the attributes of docNav, with each value falling back to the one
        /// parameters already holds. When no "name" attribute exists, it returns before touching
        /// parameters. The attribute for the minimum size is "MinimumPointSize", not the property's
        /// name.
        /// </summary>
        private void ReadFitTestParameters(FitTestParameters parameters, out string name, XPathNavigator docNav)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(95970), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96008));
            }
            if (docNav == null)
            {
                throw new ArgumentNullException(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96086), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(96108));
            }
            int minPointSize;
            int beginPointSize;
            int pointSizeDecrement;
            int endPointSize;
            int rangePointSize;
            double quotient;
            XMLAttributesReader DocNavReader = new XMLAttributesReader(docNav);
            if (!DocNavReader.Read("name", out name))
            {
                return;
            }
            minPointSize = DocNavReader.Get<int>("MinimumPointSize", parameters.MinimumSmartPlacePointSize);
            beginPointSize = DocNavReader.Get<int>("PointSizeBegin", parameters.PointSizeBegin);
            pointSizeDecrement = DocNavReader.Get<int>("PointSizeDecrement", parameters.PointSizeDecrement);
            endPointSize = DocNavReader.Get<int>("PointSizeEnd", parameters.PointSizeEnd);
            rangePointSize = DocNavReader.Get<int>("PointSizeRange", parameters.PointSizeRange);
            quotient = DocNavReader.Get<double>("Quotient", parameters.Quotient);
            // The argument order here (begin, end, decrement, range, minimum, quotient) differs
            // from the read order above, so any change must follow setParameters' signature.
            parameters.setParameters(beginPointSize, endPointSize, pointSizeDecrement, rangePointSize, minPointSize, quotient);
        }
        /// <summary>
        /// Writes one element for chartLayout holding its flags and a child element per margin
        /// line. Lines not marked IsNew are written first, then IsNew lines under a different
        /// element name. The subtype argument is not used.
        /// </summary>
        private void WriteChartLayout(ChartSubTypeEnum subtype, ChartLayout chartLayout, bool Threed)
        {
            IEnumerator enumer;
            ResizeLine resizeLine;

            // Save margins
            this.xmlWriter.WriteStartElement(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(97052));
            // Save horizontal and vertical data objects.
            if (chartLayout.ShowVerticalDataTable == true)
            {
                // The three data table and legend flags are written only when true, so a false
                // value is stored as an absent attribute.
                xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(97078), XmlConvert.ToString(chartLayout.ShowVerticalDataTable));
            }
            if (chartLayout.ShowHorizontalDataTable == true)
            {
                xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(97124), XmlConvert.ToString(chartLayout.ShowHorizontalDataTable));
            }
            if (chartLayout.ShowLegendBottom == true)
            {
                xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(97174), XmlConvert.ToString(chartLayout.ShowLegendBottom));
            }
            // The 3D flag, the margins layout and LeftInnerMarginAutoAdjust are always written,
            // whatever their value.
            xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(97210), XmlConvert.ToString(Threed));
            // Save type.
            xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(97242), XmlConvert.ToString((int)GetMarginsLayout(chartLayout)));
            if (chartLayout.CustomLayout == true)
            {
                xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(97272), XmlConvert.ToString(chartLayout.CustomLayout));
            }
            xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(97300), XmlConvert.ToString(chartLayout.LeftInnerMarginAutoAdjust));

            // The same Values collection is walked twice so that every plain line precedes every
            // IsNew line inside the element. The try/finally blocks dispose the enumerator when it
            // is IDisposable, as foreach would.
            enumer = chartLayout.MarginLines.Values.GetEnumerator();
            try
            {
                while (enumer.MoveNext())
                {
                    resizeLine = (ResizeLine)enumer.Current;
                    if (resizeLine.IsNew)
                    {
                        continue;
                    }
                    this.xmlWriter.WriteStartElement(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(97354));
                    this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(97370), XmlConvert.ToString((int)resizeLine.MarginType));
                    // PercentValue is written at full precision; rounding to five decimals happens
                    // only when it is read back.
                    this.xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(97382), XmlConvert.ToString(resizeLine.PercentValue));
                    xmlWriter.WriteEndElement();
                }
            }
            finally
            {
                IDisposable disposable = enumer as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            enumer = chartLayout.MarginLines.Values.GetEnumerator();
            try
            {
                while (enumer.MoveNext())
                {
                    resizeLine = (ResizeLine)enumer.Current;
                    if (!resizeLine.IsNew)
                    {
                        continue;
                    }
                    // IsNew lines use their own element name, so they stay distinguishable from
                    // the plain lines written in the first pass.
                    xmlWriter.WriteStartElement(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(97396));
                    xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(97418), XmlConvert.ToString((int)resizeLine.MarginType));
                    xmlWriter.WriteAttributeString(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(97430), XmlConvert.ToString(resizeLine.PercentValue));
                    xmlWriter.WriteEndElement();
                }
            }
            finally
            {
                IDisposable disposable = enumer as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            // Closes the layout element opened at the start, after both passes over the margin
            // lines.
            this.xmlWriter.WriteEndElement();
        }
    }
}
