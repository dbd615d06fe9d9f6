/*
 * Writes and reads the XML for Gantt chart styling: milestone labels and markers, data-point
 * markers, line styles and text runs. Export methods mostly write through the shared xmlWriter and
 * emit only values flagged custom or differing from a default. Import methods read through an
 * XPathNavigator, leave absent values untouched and set the custom flags again when they apply a
 * value. A milestone nests its DataPointMarker under Occurrence 0, and import looks it up by the
 * same number, so the two sides must stay in step.
 */
using System;
using System.Data.SqlTypes;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Wizard2004;
using Path = System.IO.Path;

namespace ChartFactory
{
    public partial class ChartXmlConverter
    {
        /// <summary>
        /// Writes one Milestone element keyed by the given Index string. The visibility flags are
        /// written only when true, so a missing attribute means hidden on import.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportMilestoneLabels(WizMilestone wizMilestone, string StartMarkerStyle)
        {
            xmlWriter.WriteStartElement("Milestone");
            xmlWriter.WriteAttributeString("Index", StartMarkerStyle);

            if (wizMilestone.StartDateLabel.Visible)
                xmlWriter.WriteAttributeString("ShowStartMarkerLabel", XmlConvert.ToString(true));

            if (wizMilestone.CustomLabel.Visible)
                xmlWriter.WriteAttributeString("ShowCustomLabel", XmlConvert.ToString(true));
                        
            // ExportLabel skips hidden labels, so a LabelStatus for a label appears only when it
            // is visible and ShouldSerialize agrees.
            ExportLabel(wizMilestone.StartDateLabel.LabelType.ToString(), wizMilestone.StartDateLabel);
            ExportLabel(wizMilestone.CustomLabel.LabelType.ToString(), wizMilestone.CustomLabel);
            // Occurrence 0 must match the number ImportMilestoneOccurrence passes to
            // ImportMarkerStyle.
            ExportMarkerStyle(0, wizMilestone.StartMarkerStyle);

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Uses the Index attribute, defaulting to -1, to pick the occurrence from task.Occurrences
        /// and casts it to WizMilestone. A null entry ends the import.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImportMilestoneOccurrence(XPathNavigator xml, WizTask task)
        {
            XMLAttributesReader nodeReader = new XMLAttributesReader(xml);
            int index = nodeReader.Get("Index", -1);
            WizMilestone wMilestone = (WizMilestone)task.Occurrences[index];
            if (wMilestone == null)
                return;

            ImportMarkerStyle(xml, 0, wMilestone.StartMarkerStyle);

            // Both flags default to false when the attribute is missing, which mirrors export
            // writing them only when true.
            wMilestone.StartDateLabel.Visible = nodeReader.Get("ShowStartMarkerLabel", false);
            wMilestone.CustomLabel.Visible = nodeReader.Get("ShowCustomLabel", false);

            // Labels are matched by the enum member name used as DisplayOrder, so each of the two
            // labels picks only its own LabelStatus children.
            ImportLabel(xml, wMilestone.StartDateLabel, LabelTypeEnum.Milestone_Date);
            ImportLabel(xml, wMilestone.CustomLabel, LabelTypeEnum.Milestone_Label);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImportLabel(XPathNavigator xml, IWizLabel label, LabelTypeEnum ele)
        {
            // Every matching LabelStatus child is applied to the same label in turn. With no
            // match, the label keeps its current settings.
            foreach (XPathNavigator node in xml.Select(String.Format("LabelStatus[@DisplayOrder='{0}']", ele.ToString())))
                InitializeGenericLabelFromXPath(label, node);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportMarkerStyle(int occurrence, DataMarkerStyle settings)
        {
            // With neither custom flag set, no element is written, and import then returns null
            // for this occurrence.
            if (!settings.IsCustom && !settings.IsColorCustom)
                return;

            xmlWriter.WriteStartElement("DataPointMarker");
            xmlWriter.WriteAttributeString("Occurrence", occurrence.ToString());

            if (settings.IsCustom)
            {
                // The shape is stored as the enum's integer value, not its name.
                xmlWriter.WriteAttributeString("Shape", XmlConvert.ToString((int)settings.MarkerType));
                xmlWriter.WriteAttributeString("Size", XmlConvert.ToString(settings.Size));
            }
            if (settings.IsColorCustom)
                WriteColor(settings.Color, "Color");

            xmlWriter.WriteEndElement();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataMarkerStyle ImportMarkerStyle(XPathNavigator xml, int occurrence, DataMarkerStyle setting)
        {
            // Returns null when no marker for this occurrence exists. Otherwise only the first
            // match is read, and the passed setting is changed in place and returned.
            XPathNodeIterator markers = xml.Select(String.Format("DataPointMarker[@Occurrence='{0}']", occurrence));
            if (!markers.MoveNext())
                return null;

            try
            {
                string nodeValue = markers.Current.GetAttribute("Shape", String.Empty);
                if (nodeValue != String.Empty)
                {
                    // Enum.Parse accepts the numeric text that export writes, so "3" maps to the
                    // member whose value is 3. The empty catch lets a bad Shape keep the old type
                    // while Size is still read.
                    setting.MarkerType = (MarkerStyleEnum)Enum.Parse(typeof(MarkerStyleEnum), nodeValue);
                    setting.IsCustom = true;
                }
            }
            catch { }
            try
            {
                // string(@Size) gives an empty string when the attribute is missing, so the custom
                // flag is not set in that case.
                string nodeValue = (string)markers.Current.Evaluate("string(@Size)");
                if (nodeValue != string.Empty)
                {
                    setting.Size = XmlConvert.ToInt32(nodeValue);
                    setting.IsCustom = true;
                }
            }
            catch { }
            WizColor nodeColor = ReadColor(markers.Current, "Color");
            if (nodeColor != null)
                setting.SetColor(nodeColor, true);

            return setting;
        }

        /// <summary>
        /// Adds attributes to whatever element the caller has already opened, so a start element
        /// must come first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportLineStyle(DataLineStyle ls)
        {
            if (ls.IsCustom)
            {
                // When the width equals the default, Type is written even if the dash is the
                // default. This way a custom style always writes at least one of Type or Weight.
                if (ls.DashStyle != LineStyle.DefaultLineStyle.DashStyle || ls.Width == LineStyle.DefaultLineStyle.Weight)
                    xmlWriter.WriteAttributeString("Type", XmlConvert.ToString((int)ls.DashStyle));
                if (ls.Width != LineStyle.DefaultLineStyle.Weight)
                    xmlWriter.WriteAttributeString("Weight", XmlConvert.ToString(ls.Width));
            }
            if (ls.IsColorCustom)
                WriteColor(ls.Color, "Color");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImportLineStyle(DataLineStyle ls, XPathNavigator xml)
        {
            WizColor color = ReadColor(xml, "Color");

            // Each attribute that Get reports as read replaces its value and marks the style
            // custom. Missing attributes leave ls as it was.
            XMLAttributesReader nodeReader = new XMLAttributesReader(xml);
            {
                float weight = 0;
                if (nodeReader.Get("Weight", ref weight))
                {
                    ls.Width = weight;
                    ls.IsCustom = true;
                }
                DashStyle style = DashStyle.Solid;
                if (nodeReader.Get("Type", ref style))
                {
                    ls.DashStyle = style;
                    ls.IsCustom = true;
                }
            }

            if (color != null)
            {
                ls.Color = color;
                ls.IsColorCustom = true;
            }
        }

        /// <summary>
        /// Style attributes record only how the run differs from the given defaults, so the import
        /// needs the same default style passed to it as fStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportTextRun(TextRun textRun, XmlWriter xw, int runIndex, float defaultSizeInPoints, bool defaultBold, bool defaultItalic, bool defaultUnderline, bool defaultStrikeout)
        {
            xw.WriteStartElement("Text");

            // For a run of blanks only the length is stored, and ImportLabelSpace rebuilds it as
            // spaces.
            if (textRun.Blanks)
                xw.WriteAttributeString("Blanks", XmlConvert.ToString(textRun.String.Length));
            else
                xw.WriteAttributeString("String", textRun.String);

            // Stored as the ANSI font name; import converts it back with GetLocalizedFontName.
            xw.WriteAttributeString("FontFamilyAnsiName", Localization.GetAnsiFontName(textRun.Font.FontFamily.Name));
            if (!(textRun.Font.SizeInPoints).Equals(defaultSizeInPoints))
                xw.WriteAttributeString("SizeInPoints", XmlConvert.ToString(textRun.Font.SizeInPoints));
            // The value written is the negated default. For example, with defaultBold false and a
            // bold run, DefaultIsBold="true" is written. Import only ORs flags into fStyle, so a
            // true value adds the style.
            if (!((textRun.Font.Style & FontStyle.Bold) != 0).Equals(defaultBold))
                xw.WriteAttributeString("DefaultIsBold", XmlConvert.ToString(!defaultBold));
            if (!((textRun.Font.Style & FontStyle.Italic) != 0).Equals(defaultItalic))
                xw.WriteAttributeString("DefaultIsItalic", XmlConvert.ToString(!defaultItalic));
            if (!((textRun.Font.Style & FontStyle.Underline) != 0).Equals(defaultUnderline))
                xw.WriteAttributeString("DefaultIsUnderlined", XmlConvert.ToString(!defaultUnderline));
            if (!((textRun.Font.Style & FontStyle.Strikeout) != 0).Equals(defaultStrikeout))
                xw.WriteAttributeString("DefaultIsStrikeout", XmlConvert.ToString(!defaultStrikeout));

            xw.WriteEndElement();
        }

        /// <summary>
        /// Builds one run using the label's color. Font family and size fall back to the label's
        /// values when the attributes are missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private TextRun ImportLabelSpace(IWizLabel label, XPathNavigator xml, FontStyle fStyle)
        {
            string nodeSText = "";
            float fontSiz;
            string fontAts;
            XMLAttributesReader nodeReader;

            fontSiz = label.FontSize;
            fontAts = label.FontFamily;
            nodeReader = new XMLAttributesReader(xml);
            fontAts = Localization.GetLocalizedFontName(nodeReader.Get("FontFamilyAnsiName", fontAts));
            fontSiz = nodeReader.Get("SizeInPoints", fontSiz);

            if (nodeReader.ValueIsTrue("DefaultIsBold"))
                fStyle |= FontStyle.Bold;
            if (nodeReader.ValueIsTrue("DefaultIsItalic"))
                fStyle |= FontStyle.Italic;
            if (nodeReader.ValueIsTrue("DefaultIsUnderlined"))
                fStyle |= FontStyle.Underline;
            if (nodeReader.ValueIsTrue("DefaultIsStrikeout"))
                fStyle |= FontStyle.Strikeout;
            string txt;
            int numBlanksToMake = 0;
            // Blanks="3" yields three spaces. A negative or missing count falls back to the String
            // attribute.
            if (nodeReader.Get("Blanks", ref numBlanksToMake) && numBlanksToMake >= 0)
            {
                StringBuilder txtBlanks = new StringBuilder(numBlanksToMake);
                txtBlanks.Append(' ', numBlanksToMake);
                txt = txtBlanks.ToString();
            }
            else
                txt = nodeReader.Get("String", nodeSText);

            // An empty result returns null, as with Blanks="0" or no text at all. Callers must
            // handle a missing run.
            if (txt == "")
            {
                return null;
            }

            return new TextRun(txt, label.Color, fontAts, fontSiz, fStyle);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportLabelSettings(string xmlLabelType, IWizLabel label)
        {
            // Unlike ExportLabel, this ignores Visible and depends only on ShouldSerialize.
            if (!label.ShouldSerialize())
                return;

            WriteLabelStatus(xmlLabelType, label);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportLabel(string xmlLabelType, IWizLabel label)
        {
            if (label.Visible && label.ShouldSerialize())
                WriteLabelStatus(xmlLabelType, label);
        }
    }
}
