/*
 * Reads and writes the sheet control's column widths and row heights, chart colours and the series
 * of bar, bubble and scatter charts as XML. Export goes through the shared xmlWriter and import
 * through XPathNavigator nodes. A colour is written as a palette display-order number, or, for a
 * custom colour, as a hex ARGB value that may also carry a name and an intensity. ReadColor
 * reverses this and can add a new colour to the shared WizColor palette. Width and height entries
 * are exported as child elements of one wrapper element and imported into the chart's
 * dictionaries, keyed by index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.XPath;
using Wizard2004;

namespace ChartFactory
{
    /// <summary>
    /// Convert chart objects from/into xml
    /// </summary>
    public partial class ChartXmlConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportSheetControlSettings()
        {
            // Writes one wrapper element holding every column width and then every row height, in
            // the dictionaries' enumeration order; XmlConvert keeps the numbers independent of the
            // current culture.
            xmlWriter.WriteStartElement(StringTable.Get(97444));
            foreach (KeyValuePair<int, double> column in chart.SheetControlColumnWidths)
            {
                xmlWriter.WriteStartElement(StringTable.Get(97492));
                xmlWriter.WriteAttributeString(StringTable.Get(97518), XmlConvert.ToString(column.Key));
                xmlWriter.WriteAttributeString(StringTable.Get(97532), XmlConvert.ToString(column.Value));
                xmlWriter.WriteEndElement();
            }
            foreach (KeyValuePair<int, double> row in chart.SheetControlRowHeights)
            {
                xmlWriter.WriteStartElement(StringTable.Get(97546));
                xmlWriter.WriteAttributeString(StringTable.Get(97568), XmlConvert.ToString(row.Key));
                xmlWriter.WriteAttributeString(StringTable.Get(97582), XmlConvert.ToString(row.Value));
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImportSheetControlSettings(XPathNavigator node)
        {
            // Column widths are imported before row heights; each call adds to the existing
            // dictionary and does not clear it first.
            ImportSheetControlValues(node, StringTable.Get(97596), chart.SheetControlColumnWidths);
            ImportSheetControlValues(node, StringTable.Get(97690), chart.SheetControlRowHeights);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImportSheetControlValues(XPathNavigator node, string settingType, IDictionary<int, double> list)
        {
            XPathNodeIterator xPathNodeIterator = node.Select(settingType);
            while (xPathNodeIterator.MoveNext())
            {
                XMLAttributesReader xmlAttributesReader = new XMLAttributesReader(xPathNodeIterator.Current);
                // A missing size attribute falls back to 8.09 and a missing index to 0, so two
                // entries that both lack an index collide on key 0.
                double num = xmlAttributesReader.Get<double>(StringTable.Get(97780), 8.09);
                int key = xmlAttributesReader.Get<int>(StringTable.Get(97794), 0);
                // Add throws on a key that is already present, following the IDictionary contract,
                // so a repeated index in the XML ends the import with an exception.
                list.Add(key, num);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteColor(WizColor color, string attributeName = "Color")
        {
            // A negative Index marks a colour that is not a plain palette entry; only indexes -1
            // and -2 also get name and intensity attributes.
            if (color.Index < 0)
            {
                // The custom colour's attributes carry the colour's name in front, so two colours
                // on one element write attributes of their own.
                xmlWriter.WriteAttributeString(attributeName + StringTable.Get(97808), GetColor(color).ToArgb().ToString(StringTable.Get(97820)));
                if (color.Index == -2 || color.Index == -1)
                {
                    if (color.Name.StartsWith(StringTable.Get(97826)))
                        color.Name = StringTable.Get(97832);
                    xmlWriter.WriteAttributeString(attributeName + StringTable.Get(97844), color.Name);
                    xmlWriter.WriteAttributeString(attributeName + StringTable.Get(97866), GetColorIntensity(color).ToString());
                }
                return;
            }
            // A palette colour is written by display order only when it equals the palette entry
            // at that display order.
            if (color.Index < WizColor.WizardColors.Count && color.Equals((object)WizColor.WizardColors.GetByDisplayOrderUI(color.DisplayOrderUI)))
            {
                xmlWriter.WriteAttributeString(attributeName, XmlConvert.ToString(color.DisplayOrderUI));
                return;
            }
            // Otherwise the palette is searched by RGB value; if no entry matches, no attribute is
            // written for this colour.
            WizColor byRgb = WizColor.WizardColors.GetByRGB(color.Color);
            if (byRgb != null)
                xmlWriter.WriteAttributeString(attributeName, XmlConvert.ToString(byRgb.DisplayOrderUI));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private WizColor OverrideWizColorWithXMLInformation(XPathNavigator node, WizColor time)
        {
            // Returns the colour found in the XML, or the passed-in time value when ReadColor
            // yields null.
            WizColor wizColor = ReadColor(node, StringTable.Get(97888));
            if (wizColor != null)
                return wizColor;
            return time;
        }

        /// <summary>
        /// Reads a colour written by WriteColor. A palette index wins; otherwise the hex
        /// ARGB value is used. Returns null when neither is present or the value cannot be parsed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WizColor ReadColor(XPathNavigator node, string attributeName = "Color")
        {
            string attributeValue = node.GetAttribute(attributeName, string.Empty);
            if (attributeValue != string.Empty)
                return WizColor.WizardColors.GetByDisplayOrderUI(XmlConvert.ToInt32(attributeValue));
            // The hex, intensity and name attributes are read under fixed names from the string
            // table, not under names built from attributeName.
            attributeValue = node.GetAttribute(StringTable.Get(97902), string.Empty);
            if (attributeValue == string.Empty)
                return null;
            int num4;
            try
            {
                // The value is plain hex without a prefix, as written by WriteColor; a
                // malformed value yields null rather than an exception.
                num4 = int.Parse(attributeValue, NumberStyles.AllowHexSpecifier);
            }
            catch
            {
                return null;
            }
            attributeValue = node.GetAttribute(StringTable.Get(97914), string.Empty);
            WizColor color;
            if (attributeValue != string.Empty)
            {
                try
                {
                    // An intensity that Enum.Parse does not recognise makes the catch block return
                    // null.
                    ColorIntensityEnum result = (ColorIntensityEnum)Enum.Parse(typeof(ColorIntensityEnum), attributeValue);
                    string colorName = node.GetAttribute(StringTable.Get(97936), string.Empty);
                    color = new WizColor(colorName, result, num4);
                    if (colorName == StringTable.Get(97958))
                        color.Name = WizColor.GetCustomColorName(color);
                }
                catch
                {
                    return null;
                }
                return color;
            }
            // With no intensity the colour is treated as a new palette entry. It is appended at
            // the end: with 40 sorted items it gets display order 40. The palette is then notified
            // of the change, so each such read adds to the shared palette.
            color = new WizColor(num4);
            SetColorDisplayOrderUI(color, WizColor.WizardColors.SortedItemList.Length);
            WizColor.WizardColors.Add(color);
            Session.OnColorPaletteChanged();
            return color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportBarBubbleScatterChartPolicyAttributes(BarBubbleScatterChartPolicy chart)
        {
            ArrayList sortedSeries = new ArrayList();
            // With a custom series sort order every series is exported, whether or not
            // ShouldSerialize returns true.
            bool flag = chart is ISeriesSorting && (chart as ISeriesSorting).SeriesSortOrder == SortTypeEnum.Custom;
            foreach (Series series in (IEnumerable)chart.Series.Values)
            {
                // The non-short-circuit | means ShouldSerialize is called for every series, even
                // when flag is already true.
                if (series.ShouldSerialize() | flag)
                {
                    sortedSeries.Add((object)series);
                    continue;
                }
                // NetLineSeries are always exported, and LineSeries are exported when the chart
                // implements ISeriesDisplay.
                if (series is NetLineSeries)
                {
                    sortedSeries.Add((object)series);
                    continue;
                }
                if (chart is ISeriesDisplay && series is LineSeries)
                    sortedSeries.Add((object)series);
            }
            // When no series qualifies, no wrapper element is written at all.
            if (sortedSeries.Count <= 0)
                return;
            xmlWriter.WriteStartElement(StringTable.Get(97970));
            foreach (Series series in sortedSeries)
            {
                WriteVisualMaterial(chart, series);
            }
            xmlWriter.WriteEndElement();
        }
    }
}
