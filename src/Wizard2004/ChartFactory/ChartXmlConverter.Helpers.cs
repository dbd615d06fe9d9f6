using System;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;
using Wizard2004;

namespace ChartFactory
{
    /// <summary>
    /// The converter's shared pieces: attribute and value writing, number formats and labels as
    /// child elements, Gantt colours, and the loading progress.
    /// </summary>
    public partial class ChartXmlConverter
    {
        /// <summary>
        /// The loading stage now running (for error reports).
        /// </summary>
        private string loadingStep = string.Empty;

        /// <summary>
        /// The node the loading stage is reading (for error reports); cleared when loading ends.
        /// </summary>
        private XPathNodeIterator exceptionIterator = null;

        /// <summary>
        /// The chart being written or read.
        /// </summary>
        private ChartPolicy ChartPolicy
        {
            get { return chart; }
        }

        /// <summary>
        /// The XPath of the label children that carry a stored location (the UserLocation that
        /// WriteLabelStatus writes for manually placed labels).
        /// </summary>
        private static string GetHiMetricsLocationVerticalAlignXpath()
        {
            return "*[@UserLocation]";
        }

        /// <summary>
        /// Gives a chart made for loading the engine's current appearance (palette, draw orders
        /// and line styles) until the saved theme is read.
        /// </summary>
        private void CreateEnginePalette(ChartPolicy chartPolicy)
        {
            chartPolicy.ChartAppearance = Settings.Current.ChartAppearance.Clone();
        }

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
        /// Writes a Gantt element's colour as its "..._color" attribute.
        /// </summary>
        private void ColorStylesToXml(WizColor color, string name)
        {
            WriteColor(color, name);
        }

        /// <summary>
        /// The colour of the node's "..._color" attribute (as ColorStylesToXml writes it); the
        /// given colour when there is none.
        /// </summary>
        private WizColor ColorStylesFromXml(XPathNavigator node, WizColor defaultColor)
        {
            XPathNavigator attribute = node == null ? null : node.SelectSingleNode("@*[substring(local-name(), string-length(local-name()) - 5) = '_color']");
            WizColor color = attribute == null ? null : ReadColor(node, attribute.LocalName);
            return color ?? defaultColor;
        }
    }
}
