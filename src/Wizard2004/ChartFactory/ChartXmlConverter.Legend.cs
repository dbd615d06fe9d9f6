/*
 * Converts a chart legend between its object model and XML, and reads line styling from XML.
 * ProvideAdditionalLegendProperties applies legend item XML to items that already exist in the
 * legend. Legend writes the legend element and uses StoreLegendItem for one child per item, so the
 * item attributes it writes are the ones the reader looks for. SetLineInfoFromXML fills a
 * WizLineStyle from the attributes of one matched node. The writing methods share the xmlWriter
 * field, which must be set before Legend is called. Both directions branch on legend.newLegend,
 * and position and size are handled only for the old legend.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.CompilerServices;
using System.Data;
using Wizard2004;

namespace ChartFactory
{
    /// <summary>
    /// xml converter to priravio object model
    /// </summary>
    public partial class ChartXmlConverter
    {
        #region Deserialization / Convert XML To Code Behind Objects

        #region legend

        /// <summary>
        /// adjust legend object model
        /// </summary>
        /// <param name="legend">wizard2004 handle</param>
        /// <param name="keyNav">legend xml-node having key</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProvideAdditionalLegendProperties(Wizard2004.BarBubbleScatterChartPolicy policy, Wizard2004.Legend legend, XPathNavigator keyNav)
        {
            if (legend == null) throw new ArgumentNullException("arg_legend", "Provide valid legend object, ProvideAdditionalLegendProperties");
            if (keyNav == null) throw new ArgumentNullException("arg_keyNav", "Provide valid key navigator, ProvideAdditionalLegendProperties");

            // The leading "//" makes the XPath start at the document root, so every legend item in
            // the whole document is visited, wherever keyNav points.
            XPathNodeIterator iter = keyNav.Select(String.Format("//{0}/{1}", Constants.sMkXmlNodeLegend, Constants.sMkXmlNodeLegendItem));

            string key = null;
            while (iter.MoveNext())
            {
                XMLAttributesReader r = new XMLAttributesReader(iter.Current);
                // Item elements without a Key attribute are skipped.
                if (!r.Read("Key", out key))
                    continue;

                // Only items already in the legend are updated. A key with no matching item is
                // ignored, so XML cannot add legend items.
                Wizard2004.Legend.LegendItem item = legend[key];
                if (item == null)
                    continue;

                // Visibility falls back to true when the attribute is absent. Display index and
                // autofit hiding keep the item's current values instead.
                item.Visible = r.Get<bool>(Constants.sMkXmlAttr4LegendItemVisibility, true);
                item.DisplayIndex = r.Get<int>(Constants.sMkXmlAttr4ItemDisplayIndex, item.DisplayIndex);
                item.AutoFitTestHide = r.Get<bool>(Constants.sMkXmlAttr4AutofitHide, item.AutoFitTestHide);

                // Both start at zero but are applied only when the reads below succeed, so a
                // missing attribute leaves Location and Size unchanged.
                PointF pt = new PointF();
                SizeF size = new SizeF();
                // Position and size attributes are used only for the old legend (!newLegend)
                if (!legend.newLegend)
                {
                    // Get the xml Position attribute
                    if (r.Get<PointF>(Constants.sMkXmlAttr4LegendItemPosition, ref pt))
                    {
                        // Setting Moved makes the item go through MoveLegendItem below, and it
                        // makes StoreLegendItem write the position back out on save.
                        item.Location = pt;
                        item.Moved = true;
                    }

                    // Get the xml size attribute
                    if (r.Get<SizeF>(Constants.sMkXmlAttr4LegendItemSize, ref size))
                        item.Size = size;
                }

                // The item's label is its child written under the text label node's name.
                XPathNodeIterator itrLabel = iter.Current.Select(String.Format("LabelStatus[@DisplayOrder='{0}']", Wizard2004C.WZC.sWizTextLabelNode));
                if (itrLabel.MoveNext())
                {
                    // Parent is set to the item after the label is initialized, so the label ends
                    // up attached to this item whatever the initializer did.
                    InitializeGenericLabelFromXPath(item.Label, itrLabel.Current);
                    item.Label.Parent = item;
                }

                //Labels get created automatically - but we need to preserve the manually positioned labels
                if (legend.newLegend)
                    continue;

                // Labels that are not smart placed are passed through MakePlaced before the item
                // is positioned.
                if(!(item.Label.IsSmartPlaced))
                    item.Label.MakePlaced();

                // A moved item is moved through the legend with its stored location. Otherwise
                // only its label is repositioned against the item's current location.
                if (item.Moved)
                    legend.MoveLegendItem(item, item.Location);
                else
                    item.RepositionItemLabel(item.Location);
            }
        }

        /// <summary>
        /// write legend to xml
        /// </summary>
        /// <param name="chartSubType">chart type</param>
        /// <param name="legend">priravio-handle</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Legend(ChartSubTypeEnum chartSubType, Legend legend)
        {
            // Both checks run before anything is written, so a failure leaves no half-written
            // legend element.
            if (legend == null)
                throw new ArgumentNullException("arg_legend", "Legend Is Null");
            if (xmlWriter == null)
                throw new ArgumentNullException("arg_xmlWriter", "Xml writer is not initialized");

            // This element stays open until WriteEndElement below, so the item elements written in
            // the loop become its children.
            xmlWriter.WriteStartElement(Constants.sMkXmlNodeLegend);
            // required/internal
            xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendEnabled, System.Xml.XmlConvert.ToString(legend.Visible));

            // In the old layout, border style and anchors are written as integer enum values.
            if (!legend.newLegend)
            {
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendBorderStyle, System.Xml.XmlConvert.ToString((int)legend.BorderStyle));
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendVerticalAnchor, System.Xml.XmlConvert.ToString((int)legend.VerticalAnchor));
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendHorizontalAnchor, System.Xml.XmlConvert.ToString((int)legend.HorizontalAnchor));

                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendFitTestFixedFont, System.Xml.XmlConvert.ToString(legend.FitTestFixedFont));
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendItemAutoArrangeSpacing, XmlConvert.ToString(legend.AutomaticItemSpacing));
                xmlWriter.WriteNonNullAttrStr(Constants.sMkXmlAttr4LegendItemAutoArrangeGroup, System.Xml.XmlConvert.ToString(legend.AutomaticItemPosition));

                // Transparency is written only when false. A true value is left out of the XML.
                if (!legend.Transparent)
                    xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendTransparent, System.Xml.XmlConvert.ToString(legend.Transparent));

                // The item order is written only when it differs from the default for this chart
                // subtype, and as an integer. The new-legend branch writes it as the enum name
                // instead.
                if (legend.LegendItemOrder != GetDefaultLegendOrder(chartSubType))
                    xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendOrder, System.Xml.XmlConvert.ToString((int)legend.LegendItemOrder));

                if (!legend.HasBorder)
                    xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendBorder, System.Xml.XmlConvert.ToString(legend.HasBorder));

                // The position is written as "X", the separator, then "Y", each formatted by
                // XmlConvert. For example, a location of (12.5, 40) gives "12.5", the separator,
                // then "40".
                if (!(legend.AutomaticPosition))
                    xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendPosition, System.Xml.XmlConvert.ToString(legend.Location.X) + Constants.sPointSeparator + System.Xml.XmlConvert.ToString(legend.Location.Y));

                // In the old layout the size is always written, in the same pair format as the
                // position.
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendSize, System.Xml.XmlConvert.ToString(legend.Size.Width) + Constants.sPointSeparator + System.Xml.XmlConvert.ToString(legend.Size.Height));
            }
            else
            {
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendDefaultPosition, System.Xml.XmlConvert.ToString((int)legend.BorderStyle));

                // These four attributes are written unconditionally in the new layout, unlike the
                // old one, which omits transparency and border when they are true.
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendFitTestFixedFont, (XmlConvert.ToString(legend.FitTestFixedFont)));
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4EnforceFixedFontFitTest, System.Xml.XmlConvert.ToString(legend.LegendFontEnforced));
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendTransparent, System.Xml.XmlConvert.ToString(legend.Transparent));
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendBorder, System.Xml.XmlConvert.ToString(legend.HasBorder));

                Wizard2004.LegendDefaultPositionEnum defLegendPosition = (Wizard2004.LegendDefaultPositionEnum)Enum.Parse(typeof(Wizard2004.LegendDefaultPositionEnum), Wizard2004.Settings.Current.DefaultLegendPoisition);
                Wizard2004.LegendDefault legendDefaults = Wizard2004.Settings.Current.LegendDefaults.GetLegendDefaultsForPosition(legend.DefaultPosition);// use DefaultLegendPoition anyways since the smart legend will be always defaulted to "Right" position

                // Smart position, order and alignments are written as enum names through ToString,
                // not as integers.
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendPositionSmart, legend.DefaultPosition.ToString());
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendOrder, legend.LegendItemOrder.ToString());
                //legends defaults
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendsVAlign, legend.LegendItemsVAlignment.ToString());
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendsHAlign, legend.LegendItemsHAlignment.ToString());
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendsDisplayOrder, legend.DisplayOrder.ToString());

                #region `text labels attributes`
                // This branch only runs when newLegend is true, so in effect the position and size
                // are written only when automatic positioning is off.
                if (!(legend.AutomaticPosition && legend.newLegend))
                {
                    xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendPosition, System.Xml.XmlConvert.ToString(legend.Location.X) + Constants.sPointSeparator + System.Xml.XmlConvert.ToString(legend.Location.Y));
                    xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendSize, System.Xml.XmlConvert.ToString(legend.Size.Width) + Constants.sPointSeparator + System.Xml.XmlConvert.ToString(legend.Size.Height));
                }

                // The text color is written only when it has changed.
                if (legend.IsColorChanged)
                    WriteColor(legend.Color, Constants.sMkXmlNodeLegendTextColor);

                // The CJKV font family is written only when it has changed, together with a flag
                // set to true.
                if (legend.IsCJKVFamilyChanged)
                {
                    xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendCjkvFamily, legend.CJKVFontFamily);
                    xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendCjkvUseCJKV, System.Xml.XmlConvert.ToString(true));
                }

                // Likewise, the non-CJKV family is written with an enforce flag only when it has
                // changed.
                if (legend.IsNonCJKVFamilyChanged)
                {
                    xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4EnforceFontFamily, System.Xml.XmlConvert.ToString(true));
                    xmlWriter.WriteNonNullAttrStr(Constants.sMkXmlAttr4LegendFontFamily, legend.FontFamily);
                }

                // Font styles are written only when set. An absent attribute stands for false.
                if (legend.Bold)
                    xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendBoldfont, XmlConvert.ToString(true));
                if (legend.Italic)
                    xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendItalicFont, System.Xml.XmlConvert.ToString(true));
                if (legend.Underline)
                    xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendUnderlineFont, System.Xml.XmlConvert.ToString(legend.Underline));
                #endregion

                if (legend.Strikeout)
                    xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendStrikeout, System.Xml.XmlConvert.ToString(true));

                // The hide-invisible-items flag is likewise written only when true.
                if (legend.invisibleItems)
                    xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendHideInvisibleItems, System.Xml.XmlConvert.ToString(true));
            }

            // Null entries in the item collection are skipped.
            foreach (Wizard2004.Legend.LegendItem item in legend.GetLegendItems())
            {
                if (item == null)
                    continue;
                StoreLegendItem(item);
            }
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the legend item.
        /// </summary>
        /// <param name="item">The item.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StoreLegendItem(Legend.LegendItem item)
        {
            // Key, display index, visibility and autofit hide are always written. These are the
            // attributes ProvideAdditionalLegendProperties reads back.
            xmlWriter.WriteStartElement(Constants.sMkXmlNodeLegendItem);
            xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendItemKey, item.Key);
            xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4ItemDisplayIndex, System.Xml.XmlConvert.ToString(item.DisplayIndex));
            xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendItemVisibility, XmlConvert.ToString(item.Visible));
            xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4AutofitHide, XmlConvert.ToString(item.AutoFitTestHide));
            // This requires item.Parent to be non-null, because the layout choice is taken from
            // the owning legend.
            if (!(item.Parent.newLegend))
            {
                // The position is written only for moved items. This mirrors the reader, which
                // sets Moved only when a position attribute is present.
                if (item.Moved)
                    xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendItemPosition, System.Xml.XmlConvert.ToString(item.Location.X) + Constants.sPointSeparator + System.Xml.XmlConvert.ToString(item.Location.Y));
                
                xmlWriter.WriteAttributeString(Constants.sMkXmlAttr4LegendItemSize, System.Xml.XmlConvert.ToString(item.Size.Width) + Constants.sPointSeparator + System.Xml.XmlConvert.ToString(item.Size.Height));
            }
            // The label is written under the text label node name, which is the name the reader's
            // LabelStatus lookup selects.
            ExportLabel(Wizard2004C.WZC.sWizTextLabelNode, item.Label);
            xmlWriter.WriteEndElement();
        }

        #endregion       
  
        /// <summary>
        /// sets the from XML.
        /// </summary>
        /// <param name="xmlNav">The XML nav.</param>
        /// <param name="xPath">The x path.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetLineInfoFromXML(WizLineStyle lineStyle, XPathNavigator xmlNav,string xPath)
        {

            // Reads the width, color and dash style of a WizLineStyle from the first node that
            // matches xPath.
            XPathNodeIterator xIterator = null;
            XMLAttributesReader reader;
            string strValue = null;
            WizColor color=null;

            xIterator = xmlNav.Select(xPath);
            // With no match, lineStyle is left untouched. Matches after the first are ignored.
            if (!xIterator.MoveNext())
                return;

            xmlNav = xIterator.Current;
            reader = new XMLAttributesReader(xmlNav);
            // The IsDefault flags are read before their values, because each flag decides whether
            // a value goes into DefaultValue or Value. XmlConvert.ToBoolean throws on text other
            // than true, false, 1 or 0.
            strValue = xmlNav.GetAttribute(Constants.sMkXmlAttr4ItemBorderUserwidth, string.Empty);
            if (strValue != string.Empty)
            {
                lineStyle.Width.IsDefault = XmlConvert.ToBoolean(strValue);
            }
            // A trend line width takes precedence over the border width. The -1 fallback and the
            // positive check mean a zero, negative or missing width leaves the style unchanged.
            strValue = xmlNav.GetAttribute(Constants.sMkXmlAttr4TrendLineWidth, string.Empty);
            if (strValue != string.Empty)
            {
                float width = reader.Get<float>(Constants.sMkXmlAttr4TrendLineWidth, -1);
                if (width > 0)
                {
                    if (lineStyle.Width.IsDefault)
                        lineStyle.Width.DefaultValue = width;
                    else
                        lineStyle.Width.Value = width;
                }
            }
            else
            {
                //since border width is not exposed in Priravio
                strValue = xmlNav.GetAttribute(Constants.sMkXmlAttr4ItemBorder, string.Empty);
                if (strValue != string.Empty)
                {
                    // This width is stored in HiMetric units and is converted to pixels before it
                    // is applied, whereas the trend line width above is used as read.
                    float width = reader.Get<float>(Constants.sMkXmlAttr4ExcelMetricsBorder, -1);
                    if (width > 0)
                    {
                        if (lineStyle.Width.IsDefault)
                            lineStyle.Width.DefaultValue = Wizard2004.Conv.HiMetricsToPixel(width);
                        else
                            lineStyle.Width.Value = Wizard2004.Conv.HiMetricsToPixel(width);
                    }
                }
            }
            // The color's IsDefault is taken from the user-defined border attribute, before the
            // color value is read.
            strValue = xmlNav.GetAttribute(Constants.sMkXmlAttr4ItemBorderUserdefined, string.Empty);
            if (strValue != string.Empty)
            {
                lineStyle.Color.IsDefault = XmlConvert.ToBoolean(strValue);
            }
            color = ReadColor(xmlNav, Constants.sMkXmlNodeItemColor);
            // Unlike width and style, a color read while IsDefault is true is not stored into a
            // default slot. It is dropped.
            if (color != null && !lineStyle.Color.IsDefault)
                lineStyle.Color.Value = color;
            strValue = xmlNav.GetAttribute(Constants.sMkXmlAttr4userDefinedBorderStyle, string.Empty);
            if (strValue != string.Empty)
            {
                lineStyle.Style.IsDefault = XmlConvert.ToBoolean(strValue);
            }
            // The style is parsed by DashStyle name. Enum.Parse is case-sensitive here, throws on
            // an unknown name, and also accepts a numeric string.
            strValue = xmlNav.GetAttribute(Constants.sMkXmlAttr4ItemStyle, string.Empty);
            if (strValue != string.Empty)
            {
                if (lineStyle.Style.IsDefault)
                    lineStyle.Style.DefaultValue = (DashStyle)Enum.Parse(typeof(DashStyle), strValue);
                else lineStyle.Style.Value = (DashStyle)Enum.Parse(typeof(DashStyle), strValue);
            }
        }
    }
        #endregion
}
