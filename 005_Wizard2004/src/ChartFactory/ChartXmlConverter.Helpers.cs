using System;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;
using Wizard2004;

namespace ChartFactory
{
    /// <summary>
    /// The converter's shared pieces: attribute and value writing, colours, borders, number
    /// formats and labels as child elements, and the loading progress.
    /// </summary>
    public partial class ChartXmlConverter
    {
        /// <summary>
        /// The loading stage now running (for error reports).
        /// </summary>
        private string loadingStep = string.Empty;

        private void SetLoadingStep(string step)
        {
            loadingStep = step;
            ReportProgress(step);
        }

        private bool IsLoadingCancelled()
        {
            return IsCancelPending;
        }

        /// <summary>
        /// Whether loading must stop (the user cancelled it).
        /// </summary>
        private bool HandleConvertException()
        {
            return IsCancelPending;
        }

        private void WriteAttributeEncodedString(XmlWriter writer, string name, object value)
        {
            if (value != null)
                writer.WriteAttributeString(name, value.ToString());
        }

        private object SaveBoolAsString(object value)
        {
            return XmlConvert.ToString(System.Convert.ToBoolean(value, CultureInfo.InvariantCulture));
        }

        private object IntToXml(int value)
        {
            return XmlConvert.ToString(value);
        }

        private object FloatToXml(float value)
        {
            return XmlConvert.ToString(value);
        }

        private static bool StringToBool(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            value = value.Trim();
            return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(value, "yes", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Writes the colour as a child element of the given name.
        /// </summary>
        private void WriteColor(WizColor color, string name)
        {
            if (color == null)
                return;
            xmlWriter.WriteStartElement(name);
            color.ToXML(xmlWriter);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// The colour of the node's child element of the given name; null when there is none.
        /// </summary>
        private WizColor ReadColor(XPathNavigator node, string name)
        {
            XPathNavigator child = node == null ? null : node.SelectSingleNode(name);
            return child == null ? null : WizColor.CreateFromXML(child);
        }

        /// <summary>
        /// Writes a border and its four sides.
        /// </summary>
        private void SaveBorder(WizBorder border)
        {
            if (border == null)
                return;
            xmlWriter.WriteStartElement("Border");
            xmlWriter.WriteAttributeString("IsCustom", XmlConvert.ToString(border.IsCustom));
            SaveBorderLine("Top", border.Top);
            SaveBorderLine("Bottom", border.Bottom);
            SaveBorderLine("Left", border.Left);
            SaveBorderLine("Right", border.Right);
            xmlWriter.WriteEndElement();
        }

        private void SaveBorderLine(string name, BorderLine line)
        {
            if (line == null)
                return;
            xmlWriter.WriteStartElement(name);
            xmlWriter.WriteAttributeString("Visible", XmlConvert.ToString(line.Visible));
            xmlWriter.WriteAttributeString("Width", XmlConvert.ToString(line.Width));
            xmlWriter.WriteAttributeString("Style", line.Style.ToString());
            WriteColor(line.Color, "Color");
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Reads a border written by SaveBorder under the node; sides without a width get
        /// defaultWidth.
        /// </summary>
        private void LoadBorder(WizBorder border, XPathNavigator node, float defaultWidth)
        {
            XPathNavigator element = node == null ? null : node.SelectSingleNode("Border");
            if (border == null || element == null)
                return;
            border.IsCustom = element.Get("IsCustom", border.IsCustom);
            LoadBorderLine(border.Top, element.SelectSingleNode("Top"), defaultWidth);
            LoadBorderLine(border.Bottom, element.SelectSingleNode("Bottom"), defaultWidth);
            LoadBorderLine(border.Left, element.SelectSingleNode("Left"), defaultWidth);
            LoadBorderLine(border.Right, element.SelectSingleNode("Right"), defaultWidth);
        }

        private void LoadBorderLine(BorderLine line, XPathNavigator node, float defaultWidth)
        {
            if (line == null || node == null)
                return;
            line.Visible = node.Get("Visible", line.Visible);
            line.Width = node.Get("Width", defaultWidth);
            string style = node.GetAttribute("Style", string.Empty);
            DashStyle dashStyle;
            if (Enum.TryParse(style, out dashStyle))
                line.Style = dashStyle;
            WizColor color = ReadColor(node, "Color");
            if (color != null)
                line.Color = color;
        }

        /// <summary>
        /// Writes the number format's settings that differ from the default, as attributes of an
        /// element of the given name (read back by ReadFormatProperties).
        /// </summary>
        private void SaveNonVisualComponents(NumberFormat format, NumberFormat defaultFormat, bool showPercent, string name)
        {
            xmlWriter.WriteStartElement(name);
            if (format.ShowPlusSign != defaultFormat.ShowPlusSign)
                xmlWriter.WriteAttributeString("ShowPositiveSign", XmlConvert.ToString(format.ShowPlusSign));
            if (format.ShowAsPercentage != defaultFormat.ShowAsPercentage)
                xmlWriter.WriteAttributeString("Format", XmlConvert.ToString(format.ShowAsPercentage));
            if (format.UseAutoFormat != defaultFormat.UseAutoFormat)
                xmlWriter.WriteAttributeString("NumbersFormatChanged", XmlConvert.ToString(format.UseAutoFormat));
            if (format.UseThousandSeparator != defaultFormat.UseThousandSeparator)
                xmlWriter.WriteAttributeString("ThousandsSeparator", XmlConvert.ToString(format.UseThousandSeparator));
            if (format.DecimalPlaces != defaultFormat.DecimalPlaces)
                xmlWriter.WriteAttributeString("DecimalPlaces", XmlConvert.ToString(format.DecimalPlaces));
            if (format.ShowSign != defaultFormat.ShowSign)
                xmlWriter.WriteAttributeString("PositiveSignShow", XmlConvert.ToString(format.ShowSign));
            if (format.ShowBrackets != defaultFormat.ShowBrackets)
                xmlWriter.WriteAttributeString("IsDecimalPlusesShow", XmlConvert.ToString(format.ShowBrackets));
            if (format.NewLine != defaultFormat.NewLine)
                xmlWriter.WriteAttributeString("NewLine", XmlConvert.ToString(format.NewLine));
            if (format.ShowCurrency != defaultFormat.ShowCurrency)
                xmlWriter.WriteAttributeString("ShowCurrencyInNumberFormat", XmlConvert.ToString(format.ShowCurrency));
            if (format.UnitInfo != null)
                xmlWriter.WriteAttributeString("NumberScale", format.UnitInfo.Text);
            if (format.CurrencyInfo != null)
                xmlWriter.WriteAttributeString("CurrencySymbol", format.CurrencyInfo.Text);
            if (showPercent)
                xmlWriter.WriteAttributeString("ShowPercentInNumberFormat", XmlConvert.ToString(showPercent));
            xmlWriter.WriteEndElement();
        }

        private void SaveNonVisualComponents(AverageLine line)
        {
            WriteAverageLine(line);
        }

        private void SaveNonVisualComponents(AxisBreak line)
        {
            WriteAxisBreak(line);
        }

        private void SaveNonVisualComponents(VerticalLine line)
        {
            WriteAndSaveVertConstLines(line);
        }

        private void SaveNonVisualComponents(string name, IWizLabel label)
        {
            ExportLabel(name, label);
        }

        /// <summary>
        /// A draw order's colours as the theme keeps them: order key to colour name.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> InitToString(System.Collections.SortedList colors)
        {
            var result = new System.Collections.Generic.Dictionary<string, string>();
            if (colors == null)
                return result;
            foreach (System.Collections.DictionaryEntry e in colors)
            {
                WizColor color = e.Value as WizColor;
                result[e.Key.ToString()] = color != null ? color.Name : System.Convert.ToString(e.Value, CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>
        /// Writes a Gantt element's colour as its "..._color" child.
        /// </summary>
        private void ColorStylesToXml(WizColor color, string name)
        {
            WriteColor(color, name);
        }

        /// <summary>
        /// The colour of the node's "..._color" child (as ColorStylesToXml writes it); the given
        /// colour when there is none.
        /// </summary>
        private WizColor ColorStylesFromXml(XPathNavigator node, WizColor defaultColor)
        {
            XPathNavigator child = node == null ? null : node.SelectSingleNode("*[substring(local-name(), string-length(local-name()) - 5) = '_color']");
            WizColor color = child == null ? null : WizColor.CreateFromXML(child);
            return color ?? defaultColor;
        }
    }
}
