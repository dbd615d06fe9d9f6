/*
 * Serializes one chart label's state as a LabelStatus XML element on the shared xmlWriter.
 * WriteLabelStatus opens the element, then writes attributes, most of them only when a changed
 * flag is set or a value differs from a default or from what the label's status already implies.
 * For series and segment labels it hands bold, italic and underline to WriteFontStyle, which
 * writes only the flags that differ from the owning series' custom font. When the display text
 * carries several runs, each run goes out through ExportTextRun before the element is closed.
 */
using System;
using System.Drawing;
using System.Xml;

using Wizard2004;
using ChartFactory;

using System.Xml.Serialization;
using System.Xml.Schema;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace ChartFactory
{
    public partial class ChartXmlConverter
    {
        #region Label Status Write...
        /// <summary>
        /// Writes a single LabelStatus element for the given label, with displayOrderString as its
        /// DisplayOrder attribute.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        void WriteLabelStatus(string displayOrderString, IWizLabel label)
        {
            xmlWriter.WriteStartElement("LabelStatus");
            xmlWriter.WriteAttributeString("DisplayOrder", displayOrderString);
            // The label type is stored as its integer value rather than its name.
            xmlWriter.WriteAttributeString("LabelType", XmlConvert.ToString((int) label.LabelType));
            if (label.IsAsianVerticalLabel)
                xmlWriter.WriteAttributeString("IsAsianVerticalLabel", XmlConvert.ToString(true));

            // Unlike LabelType, Status is written by enum name, for example "Resized".
            xmlWriter.WriteAttributeString("Status", label.Status.ToString());
            // A Resized status already implies resizing, so the separate flag is written only for
            // other statuses; the Annotated flag below follows the same rule.
            if (label.IsResized && label.Status != LabelStatusEnum.Resized)
                xmlWriter.WriteAttributeString("IsResized", XmlConvert.ToString(true));

            if (label.Annotated && label.Status != LabelStatusEnum.Annotated)
                xmlWriter.WriteAttributeString("Annotated", XmlConvert.ToString(true));

            // SpecialFontSize is written only for unchanged labels, and only when it has a value.
            if (label.Status == LabelStatusEnum.NoChange)
                if (label.SpecialFontSize != null)
                    xmlWriter.WriteAttributeString("SpecialFontSize", XmlConvert.ToString((float)label.SpecialFontSize));

            // Stored as "X;Y" in XmlConvert's invariant form, for example "12.5;30", the form the
            // readers' points take.
            if (label.IsManualLabel)
                xmlWriter.WriteAttributeString("UserLocation", XmlConvert.ToString(label.Location.X) + ";" + XmlConvert.ToString(label.Location.Y));
            // Elbow is written only when it differs from WizDrawingUtilities.SIDE_ELBOW_SIZE.
            if (label.Elbow != WizDrawingUtilities.SIDE_ELBOW_SIZE)
                xmlWriter.WriteAttributeString("Elbow", XmlConvert.ToString(label.Elbow));
            if (label.IsTextChanged)
                xmlWriter.WriteAttributeString("Text", label.Text);

            float fontSize = label.FontSize;
            // Edited and Moved labels always record FontSize. Resized labels record it only when
            // it is a number, so a Resized label whose font size is NaN omits the attribute.
            if (label.Status == LabelStatusEnum.Edited || label.Status == LabelStatusEnum.Moved ||
                (label.Status == LabelStatusEnum.Resized && !Single.IsNaN(fontSize)))
                xmlWriter.WriteAttributeString("FontSize", XmlConvert.ToString(label.FontSize));

            if (label.IsColorChanged)
            {
                WriteColor(label.Color, "LabelColor");
            }

            // An edited label records its CJKV family even when that family is unchanged.
            if (label.IsCJKVFamilyChanged || label.Status == LabelStatusEnum.Edited)
                xmlWriter.WriteAttributeString("CJKVFontFamily", label.CJKVFontFamily);

            if (label.Status == LabelStatusEnum.Edited || label.Status == LabelStatusEnum.Moved)
                xmlWriter.WriteAttributeString("FontFamily", label.FontFamily);

            if (label.IsNonCJKVFamilyChanged)
                xmlWriter.WriteAttributeString("IsNonCJKVFamilyChanged", XmlConvert.ToString(true));

            if (label.IsCJKVFamilyChanged)
                xmlWriter.WriteAttributeString("IsCJKVFamilyChanged", XmlConvert.ToString(true));

            // bold, italic, and underline are already in FontStyle bits or
            //     are handled explicitly below
            if (label.LabelType == default(LabelTypeEnum) || label.LabelType == LabelTypeEnum.Series_Label)
            {
                if (label.Parent is ISeries)
                {
                    Series series = (Series)label.Parent;
                    WriteFontStyle(series.CustomFont.FontStyle, label);
                }
                else
                {
                    // A segment label uses its series' font. A parent that is neither a series nor
                    // a segment gets no bold, italic or underline attributes.
                    ISegment segment = label.Parent as ISegment;
                    if (segment != null)
                    {
                        WriteFontStyle(segment.Series.CustomFont.FontStyle, label);
                    }
                }
            }
            else
            {
                if (label.Bold)
                    xmlWriter.WriteAttributeString("Bold", XmlConvert.ToString(true));
                if (label.Italic)
                    xmlWriter.WriteAttributeString("Italic", XmlConvert.ToString(true));
                if (label.Underline)
                    xmlWriter.WriteAttributeString("Underline", XmlConvert.ToString(true));
            }
            if (label.Strikeout)
                xmlWriter.WriteAttributeString("Strikeout", XmlConvert.ToString(true));

            if (label.IsRotated || label.IsManualLabel)
            {
                if (!label.IsRotated || !label.IsManualLabel &&
                     label.LabelType == LabelTypeEnum.Y_Axis_Title_Label &&
                     label.Rotation == LabelFactory.GetDefaultRotation(LabelTypeEnum.Y_Axis_Title_Label) &&
                     label.LabelType == LabelTypeEnum.Y2_Axis_Title_Label &&
                     label.Rotation == LabelFactory.GetDefaultRotation(LabelTypeEnum.Y2_Axis_Title_Label))
                {
                }
                else
                    xmlWriter.WriteAttributeString("Rotation", XmlConvert.ToString(label.Rotation));
            }
            else if ((label.LabelType == LabelTypeEnum.Y_Axis_Title_Label &&
                      label.Rotation != LabelFactory.GetDefaultRotation(LabelTypeEnum.Y_Axis_Title_Label)) ||
                     (label.LabelType == LabelTypeEnum.Y2_Axis_Title_Label &&
                      label.Rotation != LabelFactory.GetDefaultRotation(LabelTypeEnum.Y2_Axis_Title_Label)))
            {
                // An unrotated, non-manual Y or Y2 axis title stores Rotation only when it differs
                // from the default that LabelFactory gives for its type.
                xmlWriter.WriteAttributeString("Rotation", XmlConvert.ToString(label.Rotation));
            }

            if (label.IsAlignmentChanged)
                xmlWriter.WriteAttributeString("LineAlignment", label.LineAlignment.ToString()); // for text alignment
            // ContentAlignment is omitted when it is MiddleCenter, and WordWrap below is written
            // only when it is off.
            if (label.ContentAlignment != ContentAlignment.MiddleCenter)
                xmlWriter.WriteAttributeString("ContentAlignment", label.ContentAlignment.ToString());
            if (label.WordWrap == false)
                xmlWriter.WriteAttributeString("WordWrap", XmlConvert.ToString(false));
            if (label.WordWrapManual)
                xmlWriter.WriteAttributeString("WordWrapManual", XmlConvert.ToString(true));
            if (label.IsTextChanged)
                xmlWriter.WriteAttributeString("IsTextChanged", XmlConvert.ToString(true));

            if (label.Opaque)
                xmlWriter.WriteAttributeString("Opaque", XmlConvert.ToString(true));

            CenteredAnchoredWizLabel cawLabel = label as CenteredAnchoredWizLabel;
            if (cawLabel != null)
            {
                // Only centered-anchored labels carry RotationAlignment, stored as an integer.
                xmlWriter.WriteAttributeString("RotationAlignment", XmlConvert.ToString((int)cawLabel.RotationAlignment));
            }

            WizBulletLabel wizbl = label as WizBulletLabel;
            if (wizbl != null)
            {
                // Bullet labels add both indentations, the bullet's font family and the bullet
                // text.
                xmlWriter.WriteAttributeString("BulletIndentation", XmlConvert.ToString(wizbl.Indentation));
                xmlWriter.WriteAttributeString("BulletTextIndentation", XmlConvert.ToString(wizbl.TextIndentation));
                xmlWriter.WriteAttributeString("BulletFontFamily", wizbl.Bullet.FontFamily);
                xmlWriter.WriteAttributeString("Bullet", wizbl.Bullet.Text);
            }

            WizLabel wl = label as WizLabel;
            // ShowAnnotationLine is written only as false, and never for hidden labels.
            if (!wl.ShowAnnotationLine && wl.Status != LabelStatusEnum.Hidden)
                xmlWriter.WriteAttributeString("ShowAnnotationLine", XmlConvert.ToString(wl.ShowAnnotationLine));

            if (wl.AnnotationAnchorType != AnnotationAnchorTypeEnum.anchorNone)
                xmlWriter.WriteAttributeString("AnnotationAnchorType", XmlConvert.ToString((int)wl.AnnotationAnchorType));

            // if not smart placed
            DisplayString cds = label.CurrentDisplayString as DisplayString;
            // Per-run formatting is exported when the label is not smart placed and not annotated,
            // and when it is partially edited, its display text differs from Text, or the display
            // string has more than one run. For example, a display string with three runs yields
            // three ExportTextRun calls.
            bool isMultiRun =
                wl != null && !wl.IsSmartPlaced && wl.Status != LabelStatusEnum.Annotated
                && (wl.IsLabelPartiallyEdited || (label.Text != label.CurrentDisplayString.Text || cds.RunsLength > 1));
            if (isMultiRun)
            {
                //we store font attribute of each run
                bool isBold = (cds.IsAllSameBold == true);
                bool isItalic = (cds.IsAllSameItalic == true);
                bool isUnderline = (cds.IsAllSameUnderline == true);
                bool isStrikeout = (cds.IsAllSameStrikeout == true);

                for (int i = 0; i < cds.RunsLength; i++)
                {
                    ExportTextRun(
                        cds[i],
                        xmlWriter,
                        label.Color.DisplayOrderUI,
                        label.FontSize,
                        isBold,
                        isItalic,
                        isUnderline,
                        isStrikeout);
                }
            }
            // The runs come after every attribute, because XmlWriter accepts no further attributes
            // once element content has started.
            xmlWriter.WriteEndElement();
        }
        #endregion

        /// <summary>
        /// Writes a Bold, Italic or Underline attribute holding the label's own value only when
        /// that value differs from the matching bit of style. For example, with a bold series font
        /// and a non-bold label it writes Bold="false", and with an italic label under a non-italic
        /// font it writes Italic="true".
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void WriteFontStyle(FontStyle style, IWizLabel label)
        {
            if (style.HasFlag(FontStyle.Bold) != label.Bold)
                xmlWriter.WriteAttributeString("Bold", XmlConvert.ToString(label.Bold));
            if (style.HasFlag(FontStyle.Italic) != label.Italic)
                xmlWriter.WriteAttributeString("Italic", XmlConvert.ToString(label.Italic));
            if (style.HasFlag(FontStyle.Underline) != label.Underline)
                xmlWriter.WriteAttributeString("Underline", XmlConvert.ToString(label.Underline));
        }
    }
}
