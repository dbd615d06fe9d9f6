/*
 * Writes a chart axis as a PropsAxis XML element and reads number-format settings back from an XML
 * node. WriteAxisProperties builds a default axis for the same subtype, axis type and chart
 * orientation, compares the real axis to it, and writes nothing when they match and no lines,
 * reversal or placeholder gaps are present. When it does write, most attributes appear only where
 * the axis differs from that default, while some linear and categorical settings are always
 * emitted. Number formats go through WriteNumberFormat, which writes only a format that differs
 * from its default. ReadFormatProperties applies only the attributes it finds onto an existing
 * NumberFormat, so absent attributes keep the values the caller set. Both writers use the shared
 * xmlWriter field, which must be set before they are called.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using Wizard2004;
using System.Xml.Schema;

namespace ChartFactory
{
    /// <summary>
    /// Converts a XmlDocument to a Chart or a Chart to a XmlDocument.
    /// </summary>
    public partial class ChartXmlConverter
    {

        #region Convert Chart to XML

        //Places all properities of the axis into an XML string
        [MethodImpl(MethodImplOptions.NoInlining)]
        void WriteAxisProperties(ChartSubTypeEnum subType, Axis axis)
        {
            // The axis must be non-null because every later step reads from it and from its
            // default counterpart.
            if (axis == null)
            {
                throw new ArgumentNullException("axis", "axis is null");
            }

            // The shared writer must already be positioned inside the parent element before this
            // method runs, since PropsAxis is written as a child at the current position.
            if (xmlWriter == null)
            {
                throw new ArgumentNullException("m_writer", "m_writer is null");
            }

            //Create a default axis that we can use to compare the values of the current axis
            //to. This should be done in a simpler way, but this will work.
            bool valuesChanged = false;

            // linearAxis stays null for other axis kinds, which skips the linear-only checks and
            // the whole linear attribute block below.
            LinearAxis linearAxis = axis as LinearAxis;
            LinearAxis defaultLinearAxis = null;

            // Average lines force a write, even when the axis otherwise matches its default.
            if (linearAxis != null && linearAxis.AverageLines.Count > 0)
            {
                valuesChanged = true;
            }

            Axis defAxis = null;

            //Hack to solve the issue with new pareto chart
            //broke old charts.
            if (linearAxis != null && linearAxis.SecondLinearXAxis)
            {
                // An axis marked as a second linear X axis is compared against the bar-mekko
                // default X axis instead of the factory default, so its attributes are measured
                // against that baseline.
                defAxis = BarMekkoChartPolicy.DefaultXAxis(true);
            }
            else
            {
                // The baseline depends on the chart subtype, the axis type and the chart's current
                // orientation, so the same axis can produce different attributes under a different
                // orientation.
                defAxis = ChartComponentFactory.DefaultAxis(subType, axis.Type(), chart.ChartOrientation);
            }

            // A difference found by IsDefault forces a write; average lines already did so above
            // even if the axis otherwise matched.
            if (axis.IsDefault(defAxis) == false)
            {
                valuesChanged = true;
            }

            CategoricalAxis categoricalAxis = axis as CategoricalAxis;

            if (categoricalAxis != null)
            {
                // A categorical axis with vertical lines or a reversed order is always written,
                // because these are not part of the default comparison.
                if (categoricalAxis.GetVerticalLines().Count > 0 || categoricalAxis.IsReversed)
                {
                    valuesChanged = true;
                }

                // Placeholder bar gaps likewise force the element to be written.
                if (categoricalAxis.totalPlaceholderBarGaps > 0)
                {
                    valuesChanged = true;
                }
            }

            // With no differences the axis produces no PropsAxis element at all.
            if (!valuesChanged)
            {
                return;
            }

            xmlWriter.WriteStartElement("PropsAxis");

            XmlWriter writer = xmlWriter;
            string str = "AxisMode";
            var axisType = axis.Type();
            // AxisMode is the only attribute always present, taken from the axis type's name.
            writer.WriteAttributeString(str, axisType.ToString());

            if (axis.SwapSide)
            {
                // SwapAxis is written only when true, so its absence means false.
                xmlWriter.WriteAttributeString("SwapAxis", XmlConvert.ToString(true));
            }

            if (axis is LogAxis)
            {
                // Every LogAxis gets DefaultSide set to true, whatever its other values.
                xmlWriter.WriteAttributeString("DefaultSide", XmlConvert.ToString(true));
            }

            if (axis.AreLabelsHidden != defAxis.AreLabelsHidden)
            {
                xmlWriter.WriteAttributeString("LabelsHidden", XmlConvert.ToString(axis.AreLabelsHidden));
            }

            if (axis.AreTickMarksHidden != defAxis.AreTickMarksHidden)
            {
                WriteAttributeEncodedString(xmlWriter, "TickMarksHidden", XmlConvert.ToString(axis.AreTickMarksHidden));
            }

            if (axis.IsLineHidden != defAxis.IsLineHidden)
            {
                xmlWriter.WriteAttributeString("LineHidden", XmlConvert.ToString(axis.IsLineHidden));
            }

            if (axis.Visible != defAxis.Visible)
            {
                xmlWriter.WriteAttributeString("Visible", XmlConvert.ToString(axis.Visible));
            }

            if (axis.Title != defAxis.Title)
            {
                WriteAttributeEncodedString(xmlWriter, "Title", axis.Title);
            }

            if (axis.Dimension != defAxis.Dimension)
            {
                // The check compares Dimension, but the value written is GetAxisDimension(axis)
                // cast to an integer.
                xmlWriter.WriteAttributeString("D_Alignment", XmlConvert.ToString((int)GetAxisDimension(axis)));
            }

            if (axis.MajorTickMarkPosition != defAxis.MajorTickMarkPosition)
            {
                xmlWriter.WriteAttributeString("MajorTickPosition", XmlConvert.ToString((int)axis.MajorTickMarkPosition));
            }

            if (axis.MinorTickMarkPosition != defAxis.MinorTickMarkPosition)
            {
                xmlWriter.WriteAttributeString("MinorTickPosition", XmlConvert.ToString((int)axis.MinorTickMarkPosition));
            }

            if (axis.TickMarkLabelPosition != defAxis.TickMarkLabelPosition)
            {
                xmlWriter.WriteAttributeString("TickLabelPosition", XmlConvert.ToString((int)axis.TickMarkLabelPosition));
            }

            if (axis.LineStyle != defAxis.LineStyle)
            {
                WriteAttributeEncodedString(xmlWriter, "LineStyle", XmlConvert.ToString((int)axis.LineStyle));
            }

            if (axis.MajorGridLines != defAxis.MajorGridLines)
            {
                xmlWriter.WriteAttributeString("MajorGridLines", XmlConvert.ToString(axis.MajorGridLines));
            }

            // If the default is not a LinearAxis, the linear block is skipped even when the axis
            // itself is linear.
            defaultLinearAxis = defAxis as LinearAxis;

            if (linearAxis != null && defaultLinearAxis != null)
            {
                if (linearAxis.IsZeroLineVisible != defaultLinearAxis.IsZeroLineVisible)
                {
                    xmlWriter.WriteAttributeString("AreZeroLineVisible", XmlConvert.ToString(linearAxis.IsZeroLineVisible));
                }

                if (linearAxis.IsScaleComputed != defaultLinearAxis.IsScaleComputed)
                {
                    xmlWriter.WriteAttributeString("AreScaleValuesComputed", XmlConvert.ToString(linearAxis.IsScaleComputed));
                }
                if (linearAxis.IsScaleReversed != defaultLinearAxis.IsScaleReversed)
                {
                    xmlWriter.WriteAttributeString("IsReversed", XmlConvert.ToString(linearAxis.IsScaleReversed));
                }

                // When the scale is set by hand, the maximum, minimum and both intervals are all
                // written together, whether or not each one matches the default.
                if (linearAxis.IsScaleComputed == false)
                {
                    xmlWriter.WriteAttributeString("ScaleMaxValue", XmlConvert.ToString(linearAxis.ScaleMaxValue));
                    xmlWriter.WriteAttributeString("ScaleMinValue", XmlConvert.ToString(linearAxis.ScaleMinValue));
                    xmlWriter.WriteAttributeString("Increment", XmlConvert.ToString(linearAxis.MajorScaleInterval));
                    xmlWriter.WriteAttributeString("MinorScaleInterval", XmlConvert.ToString(linearAxis.MinorScaleInterval));
                }

                if (linearAxis.ScaleNumberDisplay != defaultLinearAxis.ScaleNumberDisplay)
                {
                    xmlWriter.WriteAttributeString("NumberDisplay", XmlConvert.ToString((int)linearAxis.ScaleNumberDisplay));
                }

                // These four linear values are written every time the linear block runs, with no
                // comparison.
                xmlWriter.WriteAttributeString("HasSeriesAssigned", XmlConvert.ToString(linearAxis.HasSeriesAssigned));
                xmlWriter.WriteAttributeString("ZeroLineStyle", XmlConvert.ToString((int)linearAxis.ZeroLineStyle));
                xmlWriter.WriteAttributeString("IsHundredPercent", XmlConvert.ToString(linearAxis.IsHundredPercent));
                xmlWriter.WriteAttributeString("EnableTickLabels", XmlConvert.ToString(linearAxis.EnableTickLabels));

                // The data scale power is omitted when it is zero.
                if (linearAxis.GlobalDataScalePow != 0)
                {
                    xmlWriter.WriteAttributeString("ScaleDataScalePow", XmlConvert.ToString(linearAxis.GlobalDataScalePow));
                }

                // Grid line visibility and style are written only when the axis reports grid lines
                // as available.
                if (linearAxis.AreGridLinesAvailable())
                {
                    xmlWriter.WriteAttributeString("AreGridLinesVisible", XmlConvert.ToString(linearAxis.IsGridLinesVisible));
                    ApplyStreamPropToLine(linearAxis.GridLinesStyle, xmlWriter, "AxisGridlinesLineStyle");
                }

                // The axis number format is compared against the default axis's format and written
                // only if different.
                WriteNumberFormat(linearAxis.NumberFormat, defaultLinearAxis.NumberFormat);

                if (linearAxis.AverageLines.Count > 0)
                {
                    // XmlWriter needs all of an element's attributes before its child content, so
                    // the child groups come after the attribute writes; each average line is saved
                    // inside one AverageMarks element.
                    xmlWriter.WriteStartElement("AverageMarks");
                    foreach (AverageLine line in linearAxis.AverageLines)
                    {
                        SaveNonVisualComponents(line);
                    }
                    xmlWriter.WriteEndElement(); //AverageMarks
                }

                if (linearAxis.AxisBreaks.Count > 0)
                {
                    // Each axis break is saved inside a single AxisBreaks wrapper element.
                    xmlWriter.WriteStartElement("AxisBreaks");
                    foreach (AxisBreak line in linearAxis.AxisBreaks)
                    {
                        SaveNonVisualComponents(line);
                    }
                    xmlWriter.WriteEndElement();//AxisBreaks
                }
            }

            if (categoricalAxis != null)
            {
                // For a categorical axis, IsReversed is written only when true and uses the same
                // attribute name as the linear scale reversal.
                if (categoricalAxis.IsReversed)
                    xmlWriter.WriteAttributeString("IsReversed", XmlConvert.ToString(categoricalAxis.IsReversed));

                // The bar gap, tick mark and clustering settings are always written for a
                // categorical axis.
                xmlWriter.WriteAttributeString("BarGapType", XmlConvert.ToString((int)categoricalAxis.BarGapType));
                xmlWriter.WriteAttributeString("BarGapWidthPercent", XmlConvert.ToString(categoricalAxis.BarGapWidthPercent));
                xmlWriter.WriteAttributeString("AllowShowTickMarks", XmlConvert.ToString(categoricalAxis.AllowShowTickMarks));
                xmlWriter.WriteAttributeString("ClusterByCount", XmlConvert.ToString(categoricalAxis.ClusterByCount));
                xmlWriter.WriteAttributeString("ShowEveryNthTickMark", XmlConvert.ToString(categoricalAxis.ShowEveryNthTickMark));
                // The placeholder gaps are stored as their string forms joined by commas; an empty
                // collection gives an empty attribute.
                xmlWriter.WriteAttributeString("GapsPlaceholders", string.Join(",", categoricalAxis.GapsPlaceholders));

                if (categoricalAxis.GetVerticalLines().Count > 0)
                {
                    xmlWriter.WriteStartElement("VerticalLines");
                    foreach (VerticalLine line in categoricalAxis.GetVerticalLines())
                    {
                        SaveNonVisualComponents(line);
                    }
                    xmlWriter.WriteEndElement();//VerticalLines

                }
            }

            // The axis line style and the axis label are saved for every written axis, whatever
            // its type.
            ApplyStreamPropToLine(axis.AxisLineStyle, xmlWriter, "AxisLineStyle");

            SaveNonVisualComponents("AxisLabel", axis.Label);

            // Tick mark labels are saved under names built from their index, e.g. index 1 gives
            // "TickMarks1TickLabel"; null labels are skipped, so the saved indices can have gaps.
            for (int ii = 0; ii < axis.TickMarks.Length; ii++)
            {
                IWizLabel label = axis.TickMarks[ii].Label;
                if (label != null)
                {
                    SaveNonVisualComponents(String.Format("TickMarks{0}TickLabel", ii), label);
                }
            }

            xmlWriter.WriteEndElement(); //PropsAxis
        }

        //Save the number format to xml.
        [MethodImpl(MethodImplOptions.NoInlining)]
        void WriteNumberFormat(NumberFormat format, NumberFormat defaultFormat, string attributeName = "NumberFormat")
        {
            // The format, its default and the shared writer must all be non-null; the default is
            // passed on so only differing values need to be saved.
            if (format == null)
            {
                throw new ArgumentNullException("format", "format is null");
            }

            if (defaultFormat == null)
            {
                throw new ArgumentNullException("defaultFormat", "defaultFormat is null");
            }

            if (xmlWriter == null)
            {
                throw new ArgumentNullException("m_writer", "m_writer is null");
            }

            // An equal format writes nothing; otherwise it is saved under attributeName, which is
            // "NumberFormat" unless the caller names another.
            if (format.Equals(defaultFormat) == false)
            {
                SaveNonVisualComponents(format, defaultFormat, false, attributeName);
            }
        }

        #endregion

        #region Read a Chart from Xml document. Used by load function.

        //Load the number format from xml.
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool ReadFormatProperties(NumberFormat format, XPathNavigator node)
        {
            if (format == null)
            {
                throw new ArgumentNullException("format", "format is null");
            }

            if (node == null)
            {
                throw new ArgumentNullException("node", "node is null");
            }
            string attribute = null;
            bool valuesRead = false;

            // node.Get receives the current value as its fallback, so ShowPlusSign keeps its value
            // when the attribute is missing.
            format.ShowPlusSign = node.Get("ShowPositiveSign", format.ShowPlusSign);

            // The XPath string() call yields an empty string for a missing attribute, so a missing
            // attribute and an explicitly empty one are both ignored.
            attribute = (string)node.Eval("string(@Format)", string.Empty);
            if (attribute != string.Empty)
            {
                // The Format attribute sets ShowAsPercentage through StringToBool, not XmlConvert.
                format.ShowAsPercentage = StringToBool(attribute);
            }

            attribute = node.GetAttribute("NumbersFormatChanged", string.Empty);
            if (attribute != string.Empty)
            {
                // XmlConvert.ToBoolean accepts only "true", "false", "1" or "0" and throws
                // FormatException on any other text, so a bad value here aborts the read.
                format.UseAutoFormat = XmlConvert.ToBoolean(attribute);
            }

            attribute = node.GetAttribute("ThousandsSeparator", string.Empty);
            if (attribute != string.Empty)
            {
                format.UseThousandSeparator = StringToBool(attribute);
            }

            attribute = node.GetAttribute("DecimalPlaces", string.Empty);
            if (attribute != string.Empty)
            {
                // DecimalPlaces must be an integer string, or XmlConvert.ToInt32 throws.
                format.DecimalPlaces = XmlConvert.ToInt32(attribute);
            }

            attribute = node.GetAttribute("PositiveSignShow", string.Empty);
            if (attribute != string.Empty)
            {
                format.ShowSign = StringToBool(attribute);
            }

            attribute = node.GetAttribute("IsDecimalPlusesShow", string.Empty);
            if (attribute != string.Empty)
            {
                format.ShowBrackets = XmlConvert.ToBoolean(attribute);
            }

            attribute = node.GetAttribute("NewLine", string.Empty);
            if (attribute != string.Empty)
            {
                format.NewLine = XmlConvert.ToBoolean(attribute);
            }

            attribute = (string)node.Eval("string(@ShowCurrencyInNumberFormat)", string.Empty);
            if (attribute != string.Empty)
            {
                format.ShowCurrency = XmlConvert.ToBoolean(attribute);
            }

            attribute = node.GetAttribute("NumberScale", string.Empty);
            if (attribute != string.Empty)
            {
                // The unit is looked up among the default units first; only when that returns null
                // is the custom unit list tried, and its result is used as is.
                format.UnitInfo = NumberFormat.DefaultUnits.GetUnit(attribute);
                if (format.UnitInfo == null)
                {
                    format.UnitInfo = NumberFormat.CustomUnits.GetUnit(attribute);
                }
            }

            attribute = node.GetAttribute("CurrencySymbol", string.Empty);
            if (attribute != string.Empty)
            {
                // Currency lookup follows the same order: default currencies first, then custom
                // currencies.
                format.CurrencyInfo = NumberFormat.DefaultCurrencies.GetCurrency(attribute);
                if (format.CurrencyInfo == null)
                {
                    format.CurrencyInfo = NumberFormat.CustomCurrencies.GetCurrency(attribute);
                }
            }

            attribute = (string)node.Eval("string(@ShowPercentInNumberFormat)", string.Empty);
            if (attribute != string.Empty)
            {
                // The ShowPercentInNumberFormat attribute is not applied to the format; its value
                // is handed back to the caller, and the method returns false when the attribute is
                // absent.
                valuesRead = XmlConvert.ToBoolean(attribute);
            }
            return valuesRead;
        }
        #endregion
    }
}
