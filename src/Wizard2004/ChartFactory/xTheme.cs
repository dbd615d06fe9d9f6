/*
 * Holds a chart formatting theme (fonts, a named colour palette, colour sets per chart group, line
 * colours and two display flags) and saves it to or loads it from an XML file. Saving runs
 * ToXmlFile into ToXml, which writes a Theme element with an optional Font child, then Palette,
 * Colors and Settings, through the private Write helpers. Loading runs FromXmlFile into FromXml,
 * which selects each of those children by name and hands it to a matching reader. Most readers
 * keep the current value when their element is absent, so a file can layer a partial theme over
 * existing values. Colours are strings, mostly kept in key-to-colour dictionaries that are written
 * as entry elements with a key attribute; the two ConvertColorRefs overloads move such
 * dictionaries into and out of SortedList form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace ChartFactory
{
    /// <summary>
    /// xTheme describes formatting elements that are used for 
    /// display of Priravio charts
    /// </summary>
    public class xTheme
    {
        private string fontName;
        private string farEastFontName;
        /// <summary>
        /// Keyed by each colour's Name when loaded; PaletteFromXml replaces it as a whole when the
        /// file has at least one color element.
        /// </summary>
        private Dictionary<string, xColor> palette;
        /// <summary>
        /// Colour set for one chart group; unlike the other three groups it also carries a separate
        /// no-shading colour for bubbles.
        /// </summary>
        private xTheme.ChartGroupColorsBarBubbles barsAndBubbles;
        private xTheme.ChartGroupColors linesStyleOn;
        private xTheme.ChartGroupColors linesStyleOff;
        private xTheme.ChartGroupColors dataSetMarkers;
        private xTheme.xThemeSettings settings;
        /// <summary>
        /// Gantt colours by key; ColorsFromXml fills the SYROREL.GanttColorsEnum.BorderAndLines key
        /// from the chart border colour when the file's Gantt list lacks that key.
        /// </summary>
        private Dictionary<string, string> gantt;
        /// <summary>
        /// Line colours keyed by line role, such as "DataLine" or "Gridline"; when the file has no
        /// ChartLines element, ColorsFromXml derives these entries from the single-colour fields
        /// below.
        /// </summary>
        private Dictionary<string, string> chartLines;
        /// <summary>
        /// The six single colours from here on are each written as their own element on save; on
        /// load, only BubblesScattersBackgroundColor is read when a ChartLines element is present,
        /// and the other five are read only when it is absent.
        /// </summary>
        private string netLineColor;
        private string segmentBorderColor;
        private string axesLinesColor;
        private string adornmentLinesColor;
        private string chartBorderColor;
        private string bubblesScattersBackgroundColor;

        public xTheme()
        {
            // All collections start empty and non-null, so the writers and the key-based writes in
            // ColorsFromXml can use them directly; fonts and single colours start null, and the
            // xThemeSettings flags start false.
            this.palette = new Dictionary<string, xColor>();
            this.barsAndBubbles = new xTheme.ChartGroupColorsBarBubbles();
            this.linesStyleOn = new xTheme.ChartGroupColors();
            this.linesStyleOff = new xTheme.ChartGroupColors();
            this.dataSetMarkers = new xTheme.ChartGroupColors();
            this.settings = new xTheme.xThemeSettings();
            this.gantt = new Dictionary<string, string>();
            this.chartLines = new Dictionary<string, string>();
        }

        /// <summary>
        /// Chart font
        /// </summary>
        public string FontName
        {
            // Written under Font/FontName only when non-null and only when ToXml is asked to
            // include fonts; on load a missing FontName element leaves this value as it was.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.fontName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.fontName = value;
            }
        }

        /// <summary>
        /// Handled like FontName, under Font/FarEastFontName.
        /// </summary>
        public string FarEastFontName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.farEastFontName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.farEastFontName = value;
            }
        }

        /// <summary>
        /// Only the values are written on save, so the dictionary keys themselves are not stored; a
        /// loaded palette is keyed by each colour's Name.
        /// </summary>
        public Dictionary<string, xColor> Palette
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.palette;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.palette = value;
            }
        }

        public xTheme.ChartGroupColorsBarBubbles BarsAndBubbles
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.barsAndBubbles;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.barsAndBubbles = value;
            }
        }

        public xTheme.ChartGroupColors LinesStyleOn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.linesStyleOn;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.linesStyleOn = value;
            }
        }

        public xTheme.ChartGroupColors LinesStyleOff
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.linesStyleOff;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.linesStyleOff = value;
            }
        }

        public xTheme.ChartGroupColors DataSetMarkers
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.dataSetMarkers;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.dataSetMarkers = value;
            }
        }

        public xTheme.xThemeSettings Settings
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.settings;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.settings = value;
            }
        }

        /// <summary>
        /// Replaced wholesale when the file has a Gantt element; otherwise kept, and it may gain a
        /// BorderAndLines entry while loading.
        /// </summary>
        public Dictionary<string, string> Gantt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.gantt;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.gantt = value;
            }
        }

        /// <summary>
        /// A ChartLines element in the file replaces this dictionary; without one, existing keys
        /// survive and only the derived line keys are overwritten.
        /// </summary>
        public Dictionary<string, string> ChartLines
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.chartLines;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.chartLines = value;
            }
        }

        /// <summary>
        /// Copied to ChartLines["DataLine"] when loading a file without a ChartLines element.
        /// </summary>
        public string NetLineColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.netLineColor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.netLineColor = value;
            }
        }

        /// <summary>
        /// Copied to ChartLines["SegmentBorderColor"] when loading a file without a ChartLines
        /// element.
        /// </summary>
        public string SegmentBorderColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.segmentBorderColor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.segmentBorderColor = value;
            }
        }

        /// <summary>
        /// When loading without ChartLines, a missing AxesLinesColor element resets this to
        /// Wizard2004.WizColor.FieldColor.Name rather than keeping the current value, and the
        /// result feeds nine ChartLines keys.
        /// </summary>
        public string AxesLinesColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.axesLinesColor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.axesLinesColor = value;
            }
        }

        /// <summary>
        /// Saved and read under the element name AdjustmentLines, not AdornmentLinesColor; when
        /// that element is missing it takes the same FieldColor fallback as AxesLinesColor.
        /// </summary>
        public string AdornmentLinesColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.adornmentLinesColor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.adornmentLinesColor = value;
            }
        }

        /// <summary>
        /// Saved and read under the element name BorderDummy; on load it also supplies the Gantt
        /// BorderAndLines colour when the Gantt list has none.
        /// </summary>
        public string ChartBorderColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.chartBorderColor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.chartBorderColor = value;
            }
        }

        /// <summary>
        /// Saved and read under the element name Bubbles, and read every time a Colors element is
        /// loaded, whether or not ChartLines is present.
        /// </summary>
        public string BubblesScattersBackgroundColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.bubblesScattersBackgroundColor;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.bubblesScattersBackgroundColor = value;
            }
        }

        /// <summary>
        /// Copies a SortedList into a string dictionary, and the type of the first key decides the
        /// key form: integer keys become "ID_" plus the number (key 7 gives "ID_7"), and string
        /// keys are copied unchanged. Every key must share the first key's type, because the loop
        /// casts each key to it, and every value must be a string. An empty list yields an empty
        /// dictionary.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Dictionary<string, string> ConvertColorRefs(SortedList list)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>(list.Count);
            if (list.Count != 0)
            {
                // GetKeyList is in sorted order, so index 0 is the smallest key, and its type
                // picks the branch for the whole list.
                if (list.GetKeyList()[0] is int)
                {
                    foreach (int index in (IEnumerable)list.Keys)
                        dictionary["ID_" + index.ToString()] = (string)list[(object)index];
                }
                else
                {
                    foreach (string index in (IEnumerable)list.Keys)
                        dictionary[index] = (string)list[(object)index];
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Copies back into a SortedList, which orders the string keys as they are inserted. Keys
        /// produced as "ID_7" stay strings here, so a round trip through both overloads does not
        /// give back integer keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SortedList ConvertColorRefs(Dictionary<string, string> dic)
        {
            SortedList sortedList = new SortedList();
            foreach (string index in dic.Keys)
                sortedList[(object)index] = (object)dic[index];
            return sortedList;
        }

        /// <summary>
        /// Reads the color settings from xml file
        /// </summary>
        /// <param name="fileName">The full path of the XML file</param>
        /// <returns>the theme, or null if the file holds none</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static xTheme FromXmlFile(string fileName)
        {
            // The instance is built before the checks but is returned only once a Theme root is
            // found. A name without an extension gets ".cth", so "dark" is looked up as
            // "dark.cth", while a name with any extension is used unchanged. A missing file
            // returns null rather than throwing.
            xTheme result = new xTheme();
            if (!Path.HasExtension(fileName))
                fileName = Path.ChangeExtension(fileName, ".cth");
            if (!File.Exists(fileName))
                return null;
            // DTD processing is prohibited and no resolver is set, so a file that contains a DTD
            // makes the reader throw instead of being loaded.
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            XPathDocument document;
            // The whole file is parsed into an XPathDocument, and the reader is closed before any
            // value is applied to the theme.
            using (XmlReader reader = XmlReader.Create(fileName, readerSettings))
                document = new XPathDocument(reader);
            // Selecting from the document root matches only a root element named Theme; a file
            // with any other root returns null.
            XPathNodeIterator xpathNodeIterator = document.CreateNavigator().Select("Theme");
            if (!xpathNodeIterator.MoveNext())
                return null;
            result.FromXml(xpathNodeIterator.Current);
            return result;
        }

        /// <summary>
        /// Save color setting to Xml file
        /// </summary>
        /// <param name="fileName">The full path to the XML file</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ToXmlFile(string fileName, bool IncludeFonts)
        {
            // Applies the same ".cth" default extension as FromXmlFile, so a name saved here is
            // found again by it. The writer is flushed and closed in the finally block even when
            // ToXml throws, which can leave a partly written file. With IncludeFonts false no Font
            // element is written, and a later load keeps whatever fonts the target instance
            // already has.
            XmlWriterSettings settings = (XmlWriterSettings)null;
            XmlWriter writer = (XmlWriter)null;
            try
            {
                if (!Path.HasExtension(fileName))
                    fileName = Path.ChangeExtension(fileName, ".cth");
                settings = new XmlWriterSettings();
                // Output is indented; with CheckCharacters off, the writer does not check
                // characters for validity.
                settings.Indent = true;
                settings.CheckCharacters = false;
                writer = XmlWriter.Create(fileName, settings);
                this.ToXml(writer, IncludeFonts);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Flush();
                    writer.Close();
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ToXml(XmlWriter xmlWriter, bool IncludeFonts)
        {
            // Writes one Theme element whose children come in the order Font (optional), Palette,
            // Colors, Settings. FromXml selects children by name, so reading does not depend on
            // this order. The caller owns the writer and must flush or close it.
            xmlWriter.WriteStartElement("Theme");
            if (IncludeFonts)
                this.WriteFonts(xmlWriter);
            this.WritePalette(xmlWriter);
            this.WriteColors(xmlWriter);
            this.WriteSettings(xmlWriter);
            xmlWriter.WriteEndElement();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FromXml(XPathNavigator themeNode)
        {
            // Each child is selected by name, and each reader uses only its first match; an absent
            // child leaves the matching members as they were.
            this.FontsFromXml(themeNode.Select("Font"));
            this.PaletteFromXml(themeNode.Select("Palette"));
            this.ColorsFromXml(themeNode.Select("Colors"));
            this.SettingsFromXml(themeNode.Select("Settings"));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteFonts(XmlWriter xw)
        {
            // When fonts are included, the Font element is always written, even if both names are
            // null; a null name produces no child, and on load a missing child leaves the current
            // name in place.
            xw.WriteStartElement("Font");
            if (this.FontName != null)
            {
                xw.WriteStartElement("FontName");
                xw.WriteString(this.FontName);
                xw.WriteEndElement();
            }
            if (this.FarEastFontName != null)
            {
                xw.WriteStartElement("FarEastFontName");
                xw.WriteString(this.FarEastFontName);
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FontsFromXml(XPathNodeIterator fontsNode)
        {
            // Only the first Font element is read, and each name is set only when its own child
            // element exists.
            if (!fontsNode.MoveNext())
                return;
            XPathNodeIterator xpathNodeIterator = fontsNode.Current.Select("FontName");
            if (xpathNodeIterator.MoveNext())
                this.FontName = xpathNodeIterator.Current.Value;
            xpathNodeIterator = fontsNode.Current.Select("FarEastFontName");
            if (xpathNodeIterator.MoveNext())
                this.FarEastFontName = xpathNodeIterator.Current.Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WritePalette(XmlWriter xw)
        {
            // Each colour writes its own XML through xColor.ToXml, in the dictionary's value
            // order; the Palette element is written even when the palette is empty.
            xw.WriteStartElement("Palette");
            foreach (xColor xColor in this.Palette.Values)
                xColor.ToXml(xw);
            xw.WriteEndElement();
        }

        /// <summary>
        /// reads the Property from the xml document
        /// </summary>
        /// <param name="nodePalette"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PaletteFromXml(XPathNodeIterator nodePalette)
        {
            // Returns without change when there is no Palette element or it has no color children,
            // so an empty palette saved earlier leaves the existing palette in place on load.
            if (!nodePalette.MoveNext())
                return;
            XPathNodeIterator xpathNodeIterator = nodePalette.Current.Select("color");
            if (xpathNodeIterator.Count == 0)
                return;
            // Otherwise the palette is replaced, not merged. Dictionary.Add throws on a second
            // colour with the same Name, and colours for which xColor.FromXml returns null are
            // dropped.
            this.Palette = new Dictionary<string, xColor>(xpathNodeIterator.Count);
            while (xpathNodeIterator.MoveNext())
            {
                xColor xcolor = xColor.FromXml(xpathNodeIterator.Current);
                if (xcolor != null)
                    this.Palette.Add(xcolor.Name, xcolor);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteColorElement(XmlWriter xw, string elementName, string color)
        {
            // Wraps a single colour in one entry keyed "attr"; ReadColor later reads these
            // elements by their string value, so the key is not checked on load.
            xw.WriteStartElement(elementName);
            this.WriteEntry(xw, "attr", color);
            xw.WriteEndElement();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteBarBubblesColors(XmlWriter xw, string elementName, xTheme.ChartGroupColorsBarBubbles chartGroupColor)
        {
            // Writes two entries, both keyed "attr": first NoShading, then BubblesNoShading, or
            // NoShading again when that is null. ColorsFromXml tells them apart only by position
            // (entry[1], entry[2]), so this order must stay fixed. The BW and Color lists follow
            // and are left out when empty.
            xw.WriteStartElement(elementName);
            this.WriteEntry(xw, "attr", chartGroupColor.NoShading);
            if (chartGroupColor.BubblesNoShading != null)
                this.WriteEntry(xw, "attr", chartGroupColor.BubblesNoShading);
            else
                this.WriteEntry(xw, "attr", chartGroupColor.NoShading);
            this.WriteColorList(xw, "BW", chartGroupColor.BW);
            this.WriteColorList(xw, "Color", chartGroupColor.Color);
            xw.WriteEndElement();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteGroupColors(XmlWriter xw, string elementName, xTheme.ChartGroupColors chartGroupColor)
        {
            // Same layout with a single "attr" entry; readers select "<group>/entry", which
            // matches only this direct child and not the entries nested under BW or Color.
            xw.WriteStartElement(elementName);
            this.WriteEntry(xw, "attr", chartGroupColor.NoShading);
            this.WriteColorList(xw, "BW", chartGroupColor.BW);
            this.WriteColorList(xw, "Color", chartGroupColor.Color);
            xw.WriteEndElement();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteColors(XmlWriter xw)
        {
            // Element names written here must match the paths in ColorsFromXml: LinesStyleOff and
            // LinesStyleOn sit inside LineStyles, and three properties use other names
            // (AdjustmentLines, Bubbles, BorderDummy).
            xw.WriteStartElement("Colors");
            this.WriteBarBubblesColors(xw, "BarsAndBubbles", this.BarsAndBubbles);
            this.WriteGroupColors(xw, "DataSetMarkers", this.DataSetMarkers);
            xw.WriteStartElement("LineStyles");
            this.WriteGroupColors(xw, "LinesStyleOff", this.LinesStyleOff);
            this.WriteGroupColors(xw, "LinesStyleOn", this.LinesStyleOn);
            xw.WriteEndElement();
            // ChartLines is written alongside the separate colour elements below; if it is empty,
            // WriteColorList leaves it out, and a later load then rebuilds ChartLines from those
            // separate elements.
            this.WriteColorList(xw, "Gantt", this.Gantt);
            this.WriteColorList(xw, "ChartLines", this.ChartLines);
            this.WriteColorElement(xw, "NetLineColor", this.NetLineColor);
            this.WriteColorElement(xw, "SegmentBorderColor", this.SegmentBorderColor);
            this.WriteColorElement(xw, "AxesLinesColor", this.AxesLinesColor);
            this.WriteColorElement(xw, "AdjustmentLines", this.AdornmentLinesColor);
            this.WriteColorElement(xw, "Bubbles", this.BubblesScattersBackgroundColor);
            this.WriteColorElement(xw, "BorderDummy", this.ChartBorderColor);
            xw.WriteEndElement();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteColorList(XmlWriter xw, string elementName, Dictionary<string, string> list)
        {
            // A null or empty list writes nothing at all, so on load ReadColorList finds no
            // element and keeps the existing dictionary instead of clearing it.
            if (list == null || list.Count == 0)
                return;
            xw.WriteStartElement(elementName);
            foreach (string key in list.Keys)
                this.WriteEntry(xw, key, list[key]);
            xw.WriteEndElement();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteEntry(XmlWriter xw, string key, string value)
        {
            // Every colour list and single colour uses this shape, an entry element with a key
            // attribute and the colour as text; ReadColorList reads it back through the key
            // attribute.
            xw.WriteStartElement("entry");
            xw.WriteAttributeString("key", key);
            xw.WriteString(value);
            xw.WriteEndElement();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ColorsFromXml(XPathNodeIterator colorsNode)
        {
            // Each read passes the current value as its fallback, so a missing element keeps what
            // the instance already had; ReadColorList swaps in a whole new dictionary when its
            // element exists instead of merging.
            if (!colorsNode.MoveNext())
                return;
            this.BarsAndBubbles.BW = this.ReadColorList(colorsNode.Current.Select("BarsAndBubbles/BW"), this.BarsAndBubbles.BW);
            this.BarsAndBubbles.Color = this.ReadColorList(colorsNode.Current.Select("BarsAndBubbles/Color"), this.BarsAndBubbles.Color);
            // entry[1] and entry[2] are positional and match the write order in
            // WriteBarBubblesColors.
            this.BarsAndBubbles.NoShading = this.ReadColor(colorsNode.Current.Select("BarsAndBubbles/entry[1]"), this.BarsAndBubbles.NoShading);
            // When the second entry is missing, BubblesNoShading falls back to the NoShading value
            // just read, not to its own previous value.
            this.BarsAndBubbles.BubblesNoShading = this.ReadColor(colorsNode.Current.Select("BarsAndBubbles/entry[2]"), this.BarsAndBubbles.NoShading);
            this.DataSetMarkers.BW = this.ReadColorList(colorsNode.Current.Select("DataSetMarkers/BW"), this.DataSetMarkers.BW);
            this.DataSetMarkers.Color = this.ReadColorList(colorsNode.Current.Select("DataSetMarkers/Color"), this.DataSetMarkers.Color);
            this.DataSetMarkers.NoShading = this.ReadColor(colorsNode.Current.Select("DataSetMarkers/entry"), this.DataSetMarkers.NoShading);
            this.LinesStyleOn.BW = this.ReadColorList(colorsNode.Current.Select("LineStyles/LinesStyleOn/BW"), this.LinesStyleOn.BW);
            this.LinesStyleOn.Color = this.ReadColorList(colorsNode.Current.Select("LineStyles/LinesStyleOn/Color"), this.LinesStyleOn.Color);
            this.LinesStyleOn.NoShading = this.ReadColor(colorsNode.Current.Select("LineStyles/LinesStyleOn/entry"), this.LinesStyleOn.NoShading);
            this.LinesStyleOff.BW = this.ReadColorList(colorsNode.Current.Select("LineStyles/LinesStyleOff/BW"), this.LinesStyleOff.BW);
            this.LinesStyleOff.Color = this.ReadColorList(colorsNode.Current.Select("LineStyles/LinesStyleOff/Color"), this.LinesStyleOff.Color);
            this.LinesStyleOff.NoShading = this.ReadColor(colorsNode.Current.Select("LineStyles/LinesStyleOff/entry"), this.LinesStyleOff.NoShading);
            // Gantt is read before the ChartLines branch, so a BorderAndLines key from the file
            // wins over the border colour filled in further down.
            this.Gantt = this.ReadColorList(colorsNode.Current.Select("Gantt"), this.Gantt);
            XPathNodeIterator xpathNodeIterator = colorsNode.Current.Select("ChartLines");
            // When a ChartLines element is present, ChartLines is replaced from it, and the separate
            // line-colour properties and the Gantt border are left untouched.
            if (xpathNodeIterator.Count > 0)
            {
                this.ChartLines = this.ReadColorList(xpathNodeIterator, this.ChartLines);
            }
            else
            {
                // Without a ChartLines element, ChartLines is built from the separate elements below.
                // ChartLines and Gantt must be non-null here, because they are written into by
                // key.
                this.NetLineColor = this.ReadColor(colorsNode.Current.Select("NetLineColor"), this.NetLineColor);
                // Keys that this branch does not set survive from the dictionary's earlier
                // contents.
                this.ChartLines["DataLine"] = this.NetLineColor;
                this.SegmentBorderColor = this.ReadColor(colorsNode.Current.Select("SegmentBorderColor"), this.SegmentBorderColor);
                this.ChartLines["SegmentBorderColor"] = this.SegmentBorderColor;
                // Unlike the other colours, a missing AxesLinesColor element falls back to
                // Wizard2004.WizColor.FieldColor.Name instead of the current value, and that one
                // colour is copied to the nine axis-type line keys below.
                this.AxesLinesColor = this.ReadColor(colorsNode.Current.Select("AxesLinesColor"), Wizard2004.WizColor.FieldColor.Name);
                this.ChartLines["BenchmarkLine"] = this.AxesLinesColor;
                this.ChartLines["NetLine"] = this.AxesLinesColor;
                this.ChartLines["ThirdLine"] = this.AxesLinesColor;
                this.ChartLines["ThresholdLine"] = this.AxesLinesColor;
                this.ChartLines["VerticalPlotLine"] = this.AxesLinesColor;
                this.ChartLines["Numberline"] = this.AxesLinesColor;
                this.ChartLines["PriceLine"] = this.AxesLinesColor;
                this.ChartLines["ProjectionLine"] = this.AxesLinesColor;
                this.ChartLines["Gridline"] = this.AxesLinesColor;
                this.ChartLines["AxisLine"] = "";
                // Read from the AdjustmentLines element with the same FieldColor fallback, and
                // copied to the six arrow, centreline and median keys below.
                this.AdornmentLinesColor = this.ReadColor(colorsNode.Current.Select("AdjustmentLines"), Wizard2004.WizColor.FieldColor.Name);
                this.ChartLines["DynamicArrow"] = this.AdornmentLinesColor;
                this.ChartLines["ProjectionCenterlineBottom"] = this.AdornmentLinesColor;
                this.ChartLines["BaseCenterline"] = this.AdornmentLinesColor;
                this.ChartLines["ProjectionCenterlineTop"] = this.AdornmentLinesColor;
                this.ChartLines["DynamicCentererLine"] = this.AdornmentLinesColor;
                this.ChartLines["Median"] = this.AdornmentLinesColor;
                this.ChartBorderColor = this.ReadColor(colorsNode.Current.Select("BorderDummy"), this.ChartBorderColor);
                // The border colour goes into Gantt only when BorderAndLines is absent, so a value
                // from the file's Gantt list is kept.
                if (!this.Gantt.ContainsKey(SYROREL.GanttColorsEnum.BorderAndLines.ToString()))
                    this.Gantt[SYROREL.GanttColorsEnum.BorderAndLines.ToString()] = this.ChartBorderColor;
                this.ChartLines["ChartBorder"] = this.ChartBorderColor;
            }
            // Read in both branches; a missing Bubbles element keeps the current value.
            this.BubblesScattersBackgroundColor = this.ReadColor(colorsNode.Current.Select("Bubbles"), this.BubblesScattersBackgroundColor);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ReadColor(XPathNodeIterator node, string oldValue)
        {
            // Only the first node of the iterator is used, and its string value is all of its
            // descendant text. With no node, oldValue comes back unchanged, including null.
            if (node.MoveNext())
                return node.Current.Value;
            else
                return oldValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Dictionary<string, string> ReadColorList(XPathNodeIterator node, Dictionary<string, string> defaultList)
        {
            // Only the first matching element is read, and a new dictionary is returned, so
            // defaults absent from the file are dropped rather than merged. Entries for which
            // XMLAttributesReader.Read reports no key are skipped, and a repeated key keeps its
            // last value. An element with no entries yields an empty dictionary, unlike a missing
            // element.
            if (!node.MoveNext())
                return defaultList;
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            XPathNodeIterator xpathNodeIterator = node.Current.Select("entry");
            while (xpathNodeIterator.MoveNext())
            {
                string strOut;
                if (new XMLAttributesReader(xpathNodeIterator.Current).Read("key", out strOut))
                    dictionary[strOut] = xpathNodeIterator.Current.Value;
            }
            return dictionary;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteSettings(XmlWriter xw)
        {
            // Wraps the flags in a Settings element, which SettingsFromXml selects and passes to
            // xThemeSettings.FromXML.
            xw.WriteStartElement("Settings");
            this.Settings.ToXML(xw);
            xw.WriteEndElement();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SettingsFromXml(XPathNodeIterator node)
        {
            // With no Settings element the flags stay as they are (false on a fresh instance),
            // whereas a Settings element that lacks a flag sets that flag to true through
            // ReadBool's default.
            if (!node.MoveNext())
                return;
            this.Settings.FromXML(node.Current);
        }

        /// <summary>
        /// Colour set for one chart group: a black-and-white list, a colour list and one no-shading
        /// colour. The dictionaries start empty and NoShading starts null; WriteGroupColors writes
        /// them as an "attr" entry followed by the BW and Color lists.
        /// </summary>
        public class ChartGroupColors
        {
            private Dictionary<string, string> bw;
            private Dictionary<string, string> color;
            private string noShading;

            public ChartGroupColors()
            {
                this.bw = new Dictionary<string, string>();
                this.color = new Dictionary<string, string>();
            }

            public Dictionary<string, string> BW
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.bw;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.bw = value;
                }
            }

            public Dictionary<string, string> Color
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.color;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.color = value;
                }
            }

            public string NoShading
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.noShading;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.noShading = value;
                }
            }
        }

        /// <summary>
        /// Adds a no-shading colour for bubbles, written as a second "attr" entry; when it is null,
        /// NoShading is written in its place.
        /// </summary>
        public class ChartGroupColorsBarBubbles : xTheme.ChartGroupColors
        {
            private string bubblesNoShading;

            public string BubblesNoShading
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.bubblesNoShading;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.bubblesNoShading = value;
                }
            }
        }

        /// <summary>
        /// Various theme settings omited by some users
        /// </summary>
        public class xThemeSettings
        {
            /// <summary>
            /// Both flags start false and are set from XML only when a Settings element exists.
            /// </summary>
            private bool showOfficeCode;
            private bool showFileName;

            /// <summary>
            /// Show date and time code
            /// </summary>
            public bool ShowOfficeCode
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.showOfficeCode;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.showOfficeCode = value;
                }
            }

            /// <summary>
            /// Show current xlt workbook file name
            /// </summary>
            public bool ShowFileName
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.showFileName;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this.showFileName = value;
                }
            }

            /// <summary>
            /// Save as Xml to stream
            /// </summary>
            /// <param name="xmlWriter">XMLWreter</param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void ToXML(XmlWriter xmlWriter)
            {
                // Each flag becomes its own element holding bool.ToString(), so the text is "True"
                // or "False".
                this.WriteBool(xmlWriter, "ShowOfficeCode", this.ShowOfficeCode);
                this.WriteBool(xmlWriter, "ShowFileName", this.ShowFileName);
            }

            /// <summary>
            /// Read Xml to stream
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void FromXML(XPathNavigator node)
            {
                // A flag that is missing or does not parse becomes true; bool.TryParse ignores
                // case, so the values ToXML writes are read back as they were.
                this.ShowOfficeCode = this.ReadBool(node, "ShowOfficeCode", true);
                this.ShowFileName = this.ReadBool(node, "ShowFileName", true);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void WriteBool(XmlWriter writer, string elementName, bool value)
            {
                writer.WriteStartElement(elementName);
                writer.WriteString(value.ToString());
                writer.WriteEndElement();
            }

            /// <summary>
            /// The path is resolved relative to the Settings node, and only the first match is
            /// parsed.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool ReadBool(XPathNavigator node, string path, bool defaultValue)
            {
                XPathNodeIterator xpathNodeIterator = node.Select(path);
                bool result;
                if (xpathNodeIterator.MoveNext() && bool.TryParse(xpathNodeIterator.Current.Value, out result))
                    return result;
                return defaultValue;
            }
        }
    }
}
