/*
 * Part of ChartXmlConverter that moves chart reference elements between the object model and XML:
 * constant vertical lines, reference bubbles, quadrant lines, normative bands and growth-share
 * values. The write methods emit elements through the shared xmlWriter field, and the read methods
 * take an XPathNavigator positioned on the saved element. Most element and attribute names come
 * from Res.GetString lookups. Reading and writing are paired by convention: optional values are
 * written only in some states, and on read an absent attribute either leaves the target property
 * unchanged or restores a default.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using Wizard2004;
using System.Xml.XPath;
using System.Data;



namespace ChartFactory
{
    public partial class ChartXmlConverter
    {

        #region Save and Write Methods

        #region write and save constant lines

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteAndSaveVertConstLines(VerticalLine constLine)
        {
            // Every attribute is written before WriteXmlElement and ExportLabel, because XmlWriter
            // accepts attributes only while the start tag is still open. The status is stored as
            // the integer value of LineStatus, not its name.
            xmlWriter.WriteStartElement("verticalLine");
            xmlWriter.WriteAttributeString("status", XmlConvert.ToString((int)constLine.LineStatus));
            xmlWriter.WriteAttributeString("percentFromAxis", XmlConvert.ToString(constLine.PercentFromAxis));
            xmlWriter.WriteAttributeString("valueInLabelText", XmlConvert.ToString(constLine.ValueInLabelText));
            xmlWriter.WriteAttributeString("titleInLabelText", XmlConvert.ToString(constLine.TitleInLabelText));
            xmlWriter.WriteAttributeString(Res.GetString(125148), constLine.Title);
            WriteXmlElement(constLine);
            ExportLabel(LabelTypeEnum.Vertical_Line_Label.ToString(), constLine.Label);
            xmlWriter.WriteEndElement();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetAndSetRefVertLineWriteableAttributes(ReferenceBubble vertLine, ChartPolicy chartPolicy, XPathNavigator node)
        {
            string attLabel;
            XPathNodeIterator iter;

            // Attributes are checked first so that nothing on the bubble is changed when an
            // argument is null.
            if (vertLine == null)
                throw new ArgumentNullException(Res.GetString(125162), Res.GetString(125196));
            if (node == null)
                throw new ArgumentNullException(Res.GetString(125270), Res.GetString(125292));

            // XPathNavigator.GetAttribute returns an empty string when the attribute is missing,
            // so each empty check leaves the property unchanged. Non-empty text that is not valid
            // for XmlConvert throws a FormatException partway through loading.
            attLabel = node.GetAttribute(Res.GetString(125354), string.Empty);
            if (attLabel != string.Empty)
                vertLine.Automatic = XmlConvert.ToBoolean(attLabel);

            attLabel = node.GetAttribute(Res.GetString(125376), string.Empty);
            if (attLabel != string.Empty)
            {
                vertLine.Visible = XmlConvert.ToBoolean(attLabel);
            }
            attLabel = node.GetAttribute(Res.GetString(125394), string.Empty);
            if (attLabel != string.Empty)
            {
                vertLine.Title = attLabel;
            }
            attLabel = node.GetAttribute(Res.GetString(125408), string.Empty);
            if (attLabel != string.Empty)
            {
                vertLine.Value = XmlConvert.ToDouble(attLabel);
            }

            // The second argument of each Set call tells a value read from the file (true) apart
            // from a default (false). The writer emits color, pattern and border only when the
            // matching Is…Custom check holds.
            WizColor bubbleColor = ReadColor(node, Res.GetString(125422));
            if (bubbleColor != null)
            {
                vertLine.SetBubbleColor(bubbleColor, true);
            }
            else
                vertLine.SetBubbleColor(vertLine.DefaultBubbleColor, false);

            // The pattern is stored as its DisplayOrderUI number and resolved back through
            // WizardPatterns.GetByDisplayOrderUI, the reverse of what WriteAndSaveRefBubble
            // writes.
            attLabel = node.GetAttribute(Res.GetString(125436), string.Empty);
            if (attLabel != string.Empty)
                vertLine.SetBubblePattern(PatternStyle.WizardPatterns.GetByDisplayOrderUI(XmlConvert.ToInt32(attLabel)), true);
            else
                vertLine.SetBubblePattern(vertLine.DefaultPattern, false);

            // Only the first matching child element is read. When there is no such child, none of
            // the border setters run, so the bubble keeps its current border settings rather than
            // being reset to DefaultBorderStyle.
            iter = node.Select(Res.GetString(125454));
            if (iter.MoveNext())
            {
                WizColor borderColor = ReadColor((XPathNavigator)iter.Current, Res.GetString(125470));
                if (borderColor != null)
                    vertLine.SetBubbleBorderColor(borderColor, true);
                else
                    vertLine.SetBubbleBorderColor(vertLine.DefaultBorderStyle.Color, false);

                // Enum.Parse needs a DashStyle member name such as "Dash", the form produced by
                // ToString on save, and throws an ArgumentException for any other text.
                attLabel = iter.Current.GetAttribute("borderStyle", string.Empty);
                if (attLabel != string.Empty)
                    vertLine.SetBubbleBorder((DashStyle)Enum.Parse(typeof(DashStyle), attLabel), true);
                else
                    vertLine.SetBubbleBorder(vertLine.DefaultBorderStyle.DashStyle, false);
                attLabel = iter.Current.GetAttribute("borderWidth", string.Empty);
                if (attLabel != string.Empty)
                    vertLine.SetBubbleBorderWidth(XmlConvert.ToSingle(attLabel), true);
                else
                    vertLine.SetBubbleBorderWidth(vertLine.DefaultBorderStyle.Width, false);
                // This attribute has no else branch, so when it is absent the border visibility
                // stays as it was.
                attLabel = iter.Current.GetAttribute("isBorderVisible", string.Empty);
                if (attLabel != string.Empty)
                    vertLine.SetBorderToVisible(XmlConvert.ToBoolean(attLabel));
            }

            XPathNodeIterator pathIter;
            pathIter = node.Select("numberFormat");
            if (pathIter.MoveNext() && (pathIter.Current != null))
                ReadFormatProperties(vertLine.NumberFormat, pathIter.Current);
            // This call comes after Title, Value and NumberFormat are loaded, so anything it uses
            // from them reflects the file. The saved label below is applied after it.
            vertLine.SetLabelText();

            // Only the label written as Reference_Bubble_Label is applied. This matches the type
            // name passed to ExportLabel on save.
            pathIter = node.Select(string.Format("LabelStatus[@DisplayOrder='{0}']", LabelTypeEnum.Reference_Bubble_Label));
            if (pathIter.MoveNext())
            {
                InitializeGenericLabelFromXPath(vertLine.Label, pathIter.Current);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteAndSaveRefBubble(ReferenceBubble bubble)
        {
            // Both checks run before WriteStartElement, so a failure leaves no half-open element
            // in the writer.
            if (bubble == null)
                throw new ArgumentNullException(Res.GetString(125656), Res.GetString(125690));
            if (xmlWriter == null)
                throw new ArgumentNullException(Res.GetString(125764), Res.GetString(125786));

            xmlWriter.WriteStartElement(Res.GetString(125860));
            // Automatic, Visible and Value are always written. XmlConvert formats them
            // culture-independently, which matches the XmlConvert parsing on read.
            xmlWriter.WriteAttributeString(Res.GetString(125894), XmlConvert.ToString(bubble.Automatic));
            xmlWriter.WriteAttributeString(Res.GetString(125916), XmlConvert.ToString(bubble.Visible));
            XmlAttributesCreator.AddWriteableAttribute(xmlWriter, Res.GetString(125934), bubble.Title);
            xmlWriter.WriteAttributeString(Res.GetString(125948), XmlConvert.ToString(bubble.Value));

            // The color and its custom flag are written only for a custom color. On read, a
            // missing color makes the bubble fall back to DefaultBubbleColor.
            if (bubble.IsBubbleColorCustom())
            {
                WriteColor(bubble.GetBubbleColor(), Res.GetString(125962));
                xmlWriter.WriteAttributeString(Res.GetString(125976), XmlConvert.ToString(bubble.IsBubbleColorCustom()));
            }
            if (bubble.IsBubblePatternCustom())
            {
                xmlWriter.WriteAttributeString(Res.GetString(126006), XmlConvert.ToString(bubble.GetBubblePattern().DisplayOrderUI));
            }
            // The label is exported after all attributes of the bubble element, since XmlWriter
            // accepts no more attributes once child content has started.
            ExportLabel(LabelTypeEnum.Reference_Bubble_Label.ToString(), bubble.Label);

            // The border becomes a child element of its own, written only when
            // IsBubbleBorderCustom is true. Its color, dash-style name, width and visibility are
            // grouped there.
            if (bubble.IsBubbleBorderCustom())
            {
                xmlWriter.WriteStartElement(Res.GetString(126024));
                WriteColor(bubble.GetBubbleBorderColor(), Res.GetString(126040));
                xmlWriter.WriteAttributeString(Res.GetString(126054), bubble.GetBubbleBorder().ToString());
                xmlWriter.WriteAttributeString(Res.GetString(126080), XmlConvert.ToString(bubble.GetBubbleBorderWidth()));
                xmlWriter.WriteAttributeString(Res.GetString(126122), XmlConvert.ToString(bubble.IsBorderVisible));
                xmlWriter.WriteEndElement();
            }

            // The default format is passed with the bubble's own format, so WriteNumberFormat can
            // compare the two when it writes.
            WriteNumberFormat(bubble.NumberFormat, ReferenceBubble.DefaultNumberFormat, Res.GetString(126156));
            xmlWriter.WriteEndElement();
        }

        #endregion

        #region write and save quad lines

        /// <summary>
        /// Gets the Quadrant Lines from the file
        /// </summary>
        /// <param name="quadLines"></param>
        /// <param name="node"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetQuadrantLinesFromFile(IQuadrantLines quadLines, XPathNavigator node)
        {
            string attrValue;
            if (quadLines == null)
                throw new ArgumentNullException(Res.GetString(126184), Res.GetString(126198));
            if (node == null)
                throw new ArgumentNullException(Res.GetString(126252), Res.GetString(126274));

            // Each of the four attributes is optional. A missing one leaves the matching property
            // on quadLines as it was, which is how the writer's omitted false visibility flags are
            // handled.
            attrValue = node.GetAttribute(Res.GetString(126336), string.Empty);
            if (attrValue != string.Empty)
                quadLines.HorizontalLineVisible = XmlConvert.ToBoolean(attrValue);
            attrValue = node.GetAttribute(Res.GetString(126382), string.Empty);
            if (attrValue != string.Empty)
                quadLines.HorizontalLineValue = XmlConvert.ToDouble(attrValue);
            attrValue = node.GetAttribute(Res.GetString(126424), string.Empty);
            if (attrValue != string.Empty)
                quadLines.VerticalLineVisible = XmlConvert.ToBoolean(attrValue);
            attrValue = node.GetAttribute(Res.GetString(126466), string.Empty);
            if (attrValue != string.Empty)
                quadLines.VerticalLineValue = XmlConvert.ToDouble(attrValue);

            // The style is rebuilt from a Clone of the chart-wide quadrant line style held in the
            // chart field, passed through the dark-color substitution. This happens before
            // SetLineInfoFromXML so that line settings saved in the file override that baseline.
            quadLines.QuadrantLinesStyle = WizDrawingExtensions.GetDarkColorSubstituteWizLineStyle((ChartLineStyle)chart.ChartAppearance.ChartLines.QuadrantLines.Clone());

            SetLineInfoFromXML(quadLines.QuadrantLinesStyle, node, Res.GetString(126504));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteQuadrantLinesToFile(IQuadrantLines quadLines)
        {
            if (quadLines == null)
                throw new ArgumentNullException(Res.GetString(126544), Res.GetString(126558));
            if (xmlWriter == null)
                throw new ArgumentNullException(Res.GetString(126612), Res.GetString(126634));

            // Nothing is written when neither line is visible and both values are zero. For
            // example, both invisible with values 0 gives no element. An invisible vertical line
            // with value 2.5 writes the element with both values and no visibility attributes.
            if (!(quadLines.HorizontalLineVisible || quadLines.HorizontalLineValue != 0) &&
                !(quadLines.VerticalLineVisible || quadLines.VerticalLineValue != 0))
                return;

            xmlWriter.WriteStartElement(Res.GetString(126708));
            // Visibility attributes are written only when true. The reader sets a visibility only
            // when its attribute is present.
            if (quadLines.HorizontalLineVisible)
                xmlWriter.WriteAttributeString(Res.GetString(126738), XmlConvert.ToString(quadLines.HorizontalLineVisible));
            xmlWriter.WriteAttributeString(Res.GetString(126784), XmlConvert.ToString(quadLines.HorizontalLineValue));
            if (quadLines.VerticalLineVisible)
                XmlAttributesCreator.AddWriteableAttribute(xmlWriter, Res.GetString(126826), XmlConvert.ToString(quadLines.VerticalLineVisible));
            xmlWriter.WriteAttributeString(Res.GetString(126868), XmlConvert.ToString(quadLines.VerticalLineValue));
            ApplyStreamPropToLine(quadLines.QuadrantLinesStyle, xmlWriter, Res.GetString(126906));
            xmlWriter.WriteEndElement();
        }

        #endregion


        #region write and save normative bands

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetNormativeBandFromFile(INormativeBand band, XPathNavigator node)
        {
            if (band == null)
                throw new ArgumentNullException(Res.GetString(126946), Res.GetString(126960));
            if (node == null)
                throw new ArgumentNullException(Res.GetString(127014), Res.GetString(127036));

            XMLAttributesReader reader = new XMLAttributesReader(node);
            // The element is read through XMLAttributesReader with true passed as the fallback for
            // Automatic. An automatic band returns at once, so its Intercept, Slope and Width are
            // neither read nor changed.
            band.NormativeBand.Automatic = reader.Get<bool>(Res.GetString(127098), true);
            if (band.NormativeBand.Automatic)
                return;

            band.NormativeBand.Intercept = reader.Get<double>(Res.GetString(127150), band.NormativeBand.Intercept);
            band.NormativeBand.Slope = reader.Get<double>(Res.GetString(127172), band.NormativeBand.Slope);
            // The fallback for Width goes through a cast to the concrete NormativeBand type, so
            // this line needs band.NormativeBand to be that class.
            band.NormativeBand.Width = reader.Get<double>(Res.GetString(127186), ((NormativeBand)band.NormativeBand).Width);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteNormativeBandToFile(INormativeBand band)
        {
            if (band == null)
                throw new ArgumentNullException(Res.GetString(127200), Res.GetString(127214));
            if (xmlWriter == null)
            {
                throw new ArgumentNullException(Res.GetString(127268), Res.GetString(127290));
            }
            // The element is always written, even for an automatic band, where it stays empty. The
            // reader's fallback then marks the band automatic.
            xmlWriter.WriteStartElement(Res.GetString(127364));
            if (!band.NormativeBand.Automatic)
            {
                XmlAttributesCreator.AddWriteableAttribute(xmlWriter, Res.GetString(127394), XmlConvert.ToString(band.NormativeBand.Intercept));
                xmlWriter.WriteAttributeString(Res.GetString(127416), XmlConvert.ToString(band.NormativeBand.Slope));
                xmlWriter.WriteAttributeString(Res.GetString(127430), XmlConvert.ToString(band.NormativeBand.Width));
                // This attribute is written only inside the non-automatic branch, so its value is
                // always false. For example, a manual band with Intercept 1, Slope 0.5 and Width 2
                // writes all four attributes, and the reader restores those numbers.
                xmlWriter.WriteAttributeString(Res.GetString(127444), XmlConvert.ToString(band.NormativeBand.Automatic));
            }
            xmlWriter.WriteEndElement();
        }

        #endregion

        #region write and save growth share lines

        /// <summary>
        /// gets the Growth Share Values from the file
        /// </summary>
        /// <param name="growthShare"></param>
        /// <param name="node"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetGrowthShareFromFile(IGrowthShare growthShare, XPathNavigator node)
        {
            if (growthShare == null)
                throw new ArgumentNullException(Res.GetString(127496), Res.GetString(127510));
            if (node == null)
                throw new ArgumentNullException(Res.GetString(127564), Res.GetString(127586));
            // Each value passes its current setting to NodeExt.Get as the fallback. The three
            // properties are read independently of each other.
            growthShare.CompetitiveLineValue = NodeExt.Get<double>(node, Res.GetString(127648), growthShare.CompetitiveLineValue);
            growthShare.GrowthLineValue = NodeExt.Get<double>(node, Res.GetString(127692), growthShare.GrowthLineValue);
            growthShare.ShareLineValue = NodeExt.Get<double>(node, Res.GetString(127726), growthShare.ShareLineValue);
        }

        #endregion
        #endregion

    }
}
