/*
 * Applies a new display string to the wrapped label and records at most one kind of formatting
 * change plus an optional text change before recomputing the status. It exposes the inner label's
 * edit-mode, caret and selection state, hit-tests points and builds highlight paths. It also
 * writes the label's changed settings as XML attributes and restores them from XML. ToXML writes
 * attributes onto an element the caller has already opened, and appends TextRun child elements
 * only for partially edited labels. FromXML replays attributes in a fixed order: vertical layout,
 * visibility and placement first, then size, color, family, rotation, alignment, location, text
 * and style, and finally the text runs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Xml;
using System.Xml.XPath;

namespace Wizard2004
{

    public abstract partial class WizLabel : IHSelectable, IWizLabel
    {

        /// <summary>
        /// Sets display string for label and sets appropriate status-changed flags (font size, color,...)
        /// if necessary
        /// </summary>
        /// <param name="updateTextChangedFlag">if set to true - updates text-changed flag too</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDisplayString(IDisplayString displayString, bool updateTextChangedFlag)
        {
            // Take snapshots before the new string is applied, so every comparison below measures
            // the change this call makes. The display string and color are cloned so that later
            // mutation of the label cannot alter the baseline.
            DisplayString ds = (DisplayString)label.CurrentDisplayString.Clone();
            float fontSizeInPoints = label.CurrentDisplayString.FontSizeInPoints;
            WizColor color = (WizColor)label.CurrentDisplayString.WizColor.Clone();
            string cjkvFamily = CJKVFontFamily;
            string family = FontFamily;

            // A single family name shared by the whole string; when it is null, both
            // family-consistency branches below are skipped.
            string fontFamily = label.CurrentDisplayString.IsAllSameFontFamily;
            bool causesResize = false;
            // The type of the incoming string picks which family flag a family-consistency
            // mismatch raises: Western strings raise the non-CJKV flag and all others raise the
            // CJKV flag.
            if (displayString is WesternDisplayString)
                causesResize = true;

            // Style traits are read through the label's properties now, because after
            // label.SetDisplayString they report the new string's values.
            bool bold = Bold;
            bool italic = Italic;
            bool strikeout = Strikeout;
            bool underline = Underline;

            label.SetDisplayString(displayString);
            // For a partially edited label whose change marks are drawn, only textChanged is
            // raised. The method returns early, so none of the format flags below are set and
            // updateTextChangedFlag is ignored.
            if (this.IsLabelPartiallyEdited2 && !this.DoNotDrawTextChangedMarks)
            {
                this.textChanged = true;
                SetStatus();
                return;
            }
            else if (!fontSizeInPoints.Equals(label.CurrentDisplayString.FontSizeInPoints))
            {
                // The branches form one else-if chain, so only the first difference found is
                // flagged. For example, if both size (10pt to 12pt) and color change, only resized
                // is set. Flags are only ever set to true here and never cleared.
                resized = true;
            }
            else if (!family.Equals(this.FontFamily))
            {
                nonCJKVFamilyChanged = true;
            }
            else if (!cjkvFamily.Equals(this.CJKVFontFamily))
            {
                cjkvFamilyChanged = true;
            }
            else if (causesResize && fontFamily != null && !fontFamily.Equals(label.CurrentDisplayString.IsAllSameFontFamily))
            {
                // The per-label families match, but the shared family of the whole string differs;
                // this counts as a non-CJKV family change only for Western strings.
                nonCJKVFamilyChanged = true;
            }
            else if ((causesResize == false) && fontFamily != null && fontFamily != label.CurrentDisplayString.IsAllSameFontFamily)
            {
                cjkvFamilyChanged = true;
            }
            else if (color.Equals(label.CurrentDisplayString.WizColor))
            {
                // Style changes are looked for only when the color is unchanged. If both color and
                // bold change, only colorChanged is raised.
                if (bold != this.Bold ||
                   italic != this.Italic ||
                   strikeout != this.Strikeout ||
                   underline != this.Underline)
                {
                    fontStyleChanged = true;
                }
            }
            else
            {
                colorChanged = true;
            }

            // Text equality is checked independently of the chain above, so a call can raise both
            // a format flag and textChanged.
            if (updateTextChangedFlag)
            {
                // The new string is compared with the clone taken at the start; the second
                // argument is true when word wrap is on, or when the label is both manual and
                // rotated.
                if (!ds.EqualsTo((DisplayString)label.CurrentDisplayString, wordWrap || (this.IsManualLabel && this.IsRotated)))
                {
                    textChanged = true;
                }
            }

            // The status is recomputed from whatever flags are now set, both here and on the
            // early-return path.
            SetStatus();
        }

        /// <summary>
        /// A nullable font size that is stored and returned unchanged; nothing in this part reads
        /// it.
        /// </summary>
        public float? SpecialFontSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.specialFontSize; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this.specialFontSize = value; }
        }

        #region EDIT

        // Edit a label and position the caret - or exit edit mode.
        public bool EditMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return label.InPlaceEditMode; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { label.InPlaceEditMode = value; }
        }

        /// <summary>
        /// Selection and caret members pass straight through to the inner label, which owns the
        /// in-place edit state.
        /// </summary>
        public int SelectionStart
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return label.SelectionStart; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { label.SelectionStart = value; }
        }

        public int SelectionLength
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return label.SelectionLength; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { label.SelectionLength = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetPosition(PointF pt)
        {
            return label.GetPosition(pt);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetPosition(bool up)
        {
            return label.GetPosition(up);
        }

        /// <summary>
        /// Return the EDIT control's Display
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string getDisplayStringText()
        {
            try
            {
                // Any exception while reading the text, such as a missing current display string,
                // yields an empty string instead of propagating.
                return label.currentDisplayString.Text;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// When true, SetDisplayString skips its partial-edit early return and falls through to the
        /// normal change detection.
        /// </summary>
        public bool DoNotDrawTextChangedMarks
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.doNotDrawTextChangedMarks; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this.doNotDrawTextChangedMarks = value; }
        }
        
        #endregion EDIT

        #region ISelectable Members

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IHSelectable CheckObject(PointF pt)
        {
            // Hit test: returns this label when the point is inside it and null otherwise, so
            // callers can test labels one by one.
            if (Contains(pt))
            {
                return (IHSelectable)this;
            }
            else
            {
                return null;
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual System.Drawing.Drawing2D.GraphicsPath GetHighlightSelectionPath()
        {
            // A new GraphicsPath is created on each call, so the caller owns it and must dispose
            // it.
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            RectangleF rect = label.GetPathRect();
            // 2 points converted to himetrics; Inflate adds this on every side, so the rectangle
            // grows by twice this value in width and height.
            float inflateVal = Conv.PointToHimetrics(2.0f);
            rect.Inflate(inflateVal, inflateVal);
            path.AddRectangle(rect);

            return path;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual System.Drawing.Drawing2D.GraphicsPath[] GetHighlightPath()
        {
            // Highlight and selection both use the same single rectangle, and each call builds a
            // separate path instance.
            return new System.Drawing.Drawing2D.GraphicsPath[] { GetHighlightSelectionPath() };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual System.Drawing.Drawing2D.GraphicsPath[] GetSelectionPath()
        {
            return new System.Drawing.Drawing2D.GraphicsPath[] { GetHighlightSelectionPath() };
        }

        /// <summary>
        /// Read-only view of contentAlignmentChanged, which ToXML uses to force serialization.
        /// </summary>
        public bool ContentAlignmentChaged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return contentAlignmentChanged; }
        }

        #endregion


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ToXML(System.Xml.XmlWriter wr)
        {
            // Export a label control to XML format.
            if (!ShouldSerialize() && !contentAlignmentChanged && !alignmentChanged)
                return;

            // An empty label writes nothing, even if alignment changed.
            if (Text == "")
                return;

            // Only emit non-default property settings as attributes of the
            // parent "Label" element node.
            if (IsAsianVerticalLabel)
                wr.WriteAttributeString(SerializationTags.XmlSerializeAsianVertical, System.Xml.XmlConvert.ToString(true));

            // Status is always written once the guards pass; every other attribute below is
            // conditional.
            wr.WriteAttributeString(SerializationTags.XmlStatus, this.Status.ToString());
            if (IsResized)
            {
                wr.WriteAttributeString(SerializationTags.XmlIsFontSizeChanged, (string)Conv.B2S(true));

                float fontSize = FontSize;
                // float.Equals treats NaN as equal to NaN, unlike ==, so an unset (NaN) size is
                // correctly left out.
                if (!fontSize.Equals(float.NaN))
                {
                    wr.WriteAttributeString(SerializationTags.XmlFontSize, System.Xml.XmlConvert.ToString(FontSize));
                }
            }
            // Only manual labels store their position, as "X", separator, "Y" in XmlConvert's
            // culture-invariant format.
            if (IsManualLabel)
                wr.WriteAttributeString(SerializationTags.XmlLocation, XmlConvert.ToString(this.Location.X) + SerializationTags.XmlParameterSeparator + XmlConvert.ToString(this.Location.Y));

            if (IsTextChanged)
            {
                wr.WriteAttributeString(SerializationTags.XmlText, this.label.Text);
            }

            if (IsColorChanged)
                WriteColorAttribute(wr, Color);

            // Both family names are written only for Edited or Moved labels, whether or not they
            // changed.
            if (Status == LabelStatusEnum.Edited || Status == LabelStatusEnum.Moved)
            {
                wr.WriteAttributeString(SerializationTags.XmlFontFamily, FontFamily);
                wr.WriteAttributeString(SerializationTags.XmlCJKVFontFamily, CJKVFontFamily);
            }

            // Style attributes appear only when true; FromXML treats a missing attribute as not
            // set.
            if (Bold)
                wr.WriteAttributeString(SerializationTags.XmlBoldStyle, (string)Conv.B2S(true));

            if (Italic)
                wr.WriteAttributeString(SerializationTags.XmlItalicStyle, XmlConvert.ToString(true));

            if (Underline)
                wr.WriteAttributeString(SerializationTags.XmlUnderlineStyle, XmlConvert.ToString(true));

            if (Strikeout)
                wr.WriteAttributeString(SerializationTags.XmlStrikeoutStyle, XmlConvert.ToString(true));

            // Rotation is written when it differs from the default for the label type, and also
            // for rotated or manual labels even when it matches.
            if (IsRotated || IsManualLabel || Rotation != LabelFactory.GetDefaultRotation(LabelType))
                wr.WriteAttributeString(SerializationTags.XmlSerializeRotation, System.Xml.XmlConvert.ToString(this.label.Rotation));
            if (contentAlignmentChanged)
            {
                wr.WriteAttributeString(SerializationTags.XmlSerializeContentAlignment, ContentAlignment.ToString());
            }
            if (alignmentChanged)
            {
                wr.WriteAttributeString(SerializationTags.XmlSerializeLineAlignment, LineAlignment.ToString());
            }
            if (WordWrap != LabelFactory.GetDefaultWordWrap(labelType))
                wr.WriteAttributeString(SerializationTags.XmlSerializeWordWrap, System.Xml.XmlConvert.ToString(WordWrap));

            // WordWrapManual is written on every serialized label, whereas WordWrap is written
            // only when it differs from the type's default.
            wr.WriteAttributeString(SerializationTags.XmlSerializeWordWrapManual, System.Xml.XmlConvert.ToString(WordWrapManual));

            if (Opaque)
                wr.WriteAttributeString(SerializationTags.XmlSerializeOpaque, System.Xml.XmlConvert.ToString(true));

            DisplayString ds = CurrentDisplayString as DisplayString;
            // Run elements come last because an XmlWriter cannot add attributes to an element
            // after child content has been started.
            if (IsLabelPartiallyEdited)
            {
                // Label-wide traits: only a true value counts, so a mixed or false string is
                // treated as not bold, and runs are compared against that.
                bool lblIsBold = ds.IsAllSameBold == true;
                bool lblIsItalic = ds.IsAllSameItalic == true;
                bool lblIsUnderline = ds.IsAllSameUnderline == true;
                bool lblIsStrikeout = ds.IsAllSameStrikeout == true;

                for (int i = 0; i < ds.RunsLength; i++)
                {
                    // The label's color order, font size and traits are passed in so each run
                    // writes only where it differs from the label.
                    TextRunToXml(ds[i], wr, Color.DisplayOrderUI, FontSize, lblIsBold, lblIsItalic, lblIsUnderline, lblIsStrikeout);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TextRunToXml(TextRun textRun, System.Xml.XmlWriter wr, int labelColor, float labelFontSize, bool labelIsBold, bool labelIsItalic, bool labelIsUnderline, bool labelIsStrikeout)
        {
            // One TextRun child element per run, closed at the end of this method.
            wr.WriteStartElement(SerializationTags.XmlTextRun);

            // Runs made only of blanks store their length instead of their text.
            if (textRun.Blanks)
                wr.WriteAttributeString(SerializationTags.XmlTextRunLength, System.Xml.XmlConvert.ToString(textRun.String.Length));
            else
            {
                wr.WriteAttributeString(SerializationTags.XmlTextRunText, textRun.String);
            }

            //Serialize FontFamily here, so that we can bring it back by attribute
            string fontFamily = textRun.Font.FontFamily.Name;

            // The family is always written for each run, after being passed through
            // Conv.GDIplusClean.
            wr.WriteAttributeString(SerializationTags.XmlTextRunFontFamily, (string)Conv.GDIplusClean(fontFamily, false));

            // The size attribute appears only when the run's point size differs from the label's
            // font size.
            if (!textRun.Font.SizeInPoints.Equals(labelFontSize))
                wr.WriteAttributeString(SerializationTags.XmlTextRunFontSize, System.Xml.XmlConvert.ToString(textRun.Font.Size));

            // Only traits that differ from the label's are written
            if (!((textRun.Font.Style & FontStyle.Bold) != 0).Equals(labelIsBold))
                wr.WriteAttributeString(SerializationTags.XmlTextRunIsBold, System.Xml.XmlConvert.ToString(!labelIsBold));

            // The value written is the negation of the label trait, which equals the run's own
            // trait. For example, with an italic label and a non-italic run, false is written.
            if (!((textRun.Font.Style & FontStyle.Italic) != 0).Equals(labelIsItalic))
                wr.WriteAttributeString(SerializationTags.XmlTextRunIsItalic, System.Xml.XmlConvert.ToString(!labelIsItalic));

            if (!((textRun.Font.Style & FontStyle.Underline) != 0).Equals(labelIsUnderline))
                wr.WriteAttributeString(SerializationTags.XmlTextRunIsUnderline, System.Xml.XmlConvert.ToString(!labelIsUnderline));

            if (!((textRun.Font.Style & FontStyle.Strikeout) != 0).Equals(labelIsStrikeout))
                wr.WriteAttributeString(SerializationTags.XmlTextRunIsStrikeout, System.Xml.XmlConvert.ToString(!labelIsStrikeout));

            wr.WriteEndElement();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FromXML(System.Xml.XPath.XPathNavigator node)
        {
            // The reader wraps this node's attributes; absent attributes fall back to the given
            // defaults or make Get return false.
            ChartFactory.XMLAttributesReader xml = new ChartFactory.XMLAttributesReader(node);

            // Vertical layout is set first, because the display string type built for the text
            // runs at the end depends on IsAsianVerticalLabel.
            if (xml.ValueIsTrue(SerializationTags.XmlSerializeAsianVertical) && !IsAsianVerticalLabel)
            {
                IFitTestParameters fitTestParameters = Session.Chart;

                SetAsianVertical(fitTestParameters);
            }

            // A missing status is treated as Unplaced, which also blocks the style setters further
            // down.
            LabelStatusEnum status = xml.Get(SerializationTags.XmlStatus, LabelStatusEnum.Unplaced);
            if (status == LabelStatusEnum.Hidden)
            {
                Visible = false;
            }
            else
            {
                Visible = true;

                if (status == LabelStatusEnum.SmartPlaced)
                    IsSmartPlaced = true;
            }

            #region Clear the wordWrap variable (flag)
            // The word-wrap flag is cleared before the XML value is applied, so an absent
            // attribute leaves the type default from the WordWrap property.
            wordWrap = false;
            #endregion

            // Automatic labels are auto-placed before the size, font and text are applied on top
            // of that placement.
            if (Visible && IsAutomaticLabel)
            {
                AutoPlace();
            }

            bool fontChanged = xml.ValueIsTrue(SerializationTags.XmlIsFontSizeChanged);
            float fontSize = FontSize;

            // A stored size is applied only when the status is Resized or the font-size-changed
            // flag is present.
            if (xml.Get(SerializationTags.XmlFontSize, ref fontSize) && (status == LabelStatusEnum.Resized || fontChanged))
                SetFontSize(fontSize);

            // A null color means the node holds none, and the current color is kept.
            WizColor wizColor = GetWizColor(node);

            if (wizColor != null)
                SetColor(wizColor);

            {
                string cjkvFamilyName;

                // Families are applied only when present and different, which avoids needless Set
                // calls.
                if (xml.Read(SerializationTags.XmlFontFamily, out string fontFamilyName) && FontFamily != fontFamilyName)
                    SetFontFamily(fontFamilyName);

                if (xml.Read(SerializationTags.XmlCJKVFontFamily, out cjkvFamilyName) && CJKVFontFamily != cjkvFamilyName)
                    SetCJKVFontFamily(cjkvFamilyName);
            }

            int rotation = 0;

            // The default here uses LabelType as it stands before it is read from XML further
            // down.
            if (xml.Get(SerializationTags.XmlSerializeRotation, ref rotation))
                if (rotation != LabelFactory.GetDefaultRotation(LabelType))
                    Rotate(rotation, Session.Chart);

            // The current values act as defaults, so an absent attribute leaves ContentAlignment
            // unchanged.
            ContentAlignment = xml.Get(SerializationTags.XmlSerializeContentAlignment, ContentAlignment);

            TextAlignment tempLineAlignment = TextAlignment.None;

            // alignmentChanged is raised only when a line alignment is actually present, which
            // makes ToXML write it back.
            if (xml.Get(SerializationTags.XmlSerializeLineAlignment, ref tempLineAlignment))
            {
                LineAlignment = tempLineAlignment;
                alignmentChanged = true;
            }
            bool tempBool = false;
            if (xml.Get(SerializationTags.XmlSerializeWordWrapManual, ref tempBool))
            {
                WordWrapManual = tempBool;
            }
            WordWrap = xml.Get(SerializationTags.XmlSerializeWordWrap, WordWrap);

            // Manual layout forces the text to be re-set below, even when it is unchanged.
            bool manualLayout = xml.Get(SerializationTags.XmlManualLayout, false);

            // An absent Opaque attribute resets the label to non-opaque instead of keeping its
            // current state.
            label.Opaque = xml.Get(SerializationTags.XmlSerializeOpaque, false);

            PointF location = new PointF(0, 0);

            // A stored location always moves the label; ToXML writes one only for manual labels.
            if (xml.Get(SerializationTags.XmlLocation, ref location))
            {
                Move(location);
            }


            // Bullet labels also read indentation and bullet settings, and rebuild spacing from
            // the truncated integer font size.
            if (this is WizBulletLabel)
            {
                string lableIndentation = node.GetAttribute(SerializationTags.XmlLableIndentationAmt, string.Empty);

                if (lableIndentation != string.Empty)
                    ((WizBulletLabel)this).Indentation = System.Xml.XmlConvert.ToInt32(lableIndentation);

                Bullet bullet = new Bullet();
                string fontValue = node.GetAttribute(SerializationTags.XmlLableBulletFontFamily, string.Empty);

                if (fontValue != string.Empty)
                    bullet.FontFamily = fontValue;

                string font = node.GetAttribute(SerializationTags.XmlLableBulletText, string.Empty);
                // A missing bullet text becomes an empty string.
                bullet.Text = font;

                ((WizBulletLabel)this).Bullet = bullet;
                ((WizBulletLabel)this).SetSpacing((int)FontSize);

            }

            // LabelType is read late; the earlier default-rotation check used the previous type.
            LabelType = xml.Get(SerializationTags.XmlLabelType, LabelType);

            // Draw Text
            if (xml.ReadLabelText(SerializationTags.XmlText, out string text))
            {
                // Precedence: the text is set when it is non-empty and different, or
                // unconditionally when manualLayout is true.
                if (!string.IsNullOrEmpty(text) && label.Text != text || manualLayout)
                    SetText(text, true);
            }

            // Get style
            FontStyle style = FontStyle.Regular;

            // Each style is applied to the label only when the status is not Unplaced, but it
            // always goes into the base style passed to TextRunFromXml.
            if (xml.ValueIsTrue(SerializationTags.XmlBoldStyle))
            {
                if (status != LabelStatusEnum.Unplaced)
                {
                    SetBold(true);
                }
                style |= FontStyle.Bold;
            }

            if (xml.ValueIsTrue(SerializationTags.XmlItalicStyle))
            {
                if (status != LabelStatusEnum.Unplaced)
                {
                    SetItalic(true);
                }

                style |= FontStyle.Italic;
            }

            if (xml.ValueIsTrue(SerializationTags.XmlUnderlineStyle))
            {
                if (status != LabelStatusEnum.Unplaced)
                {
                    SetUnderline(true);
                }

                style |= FontStyle.Underline;
            }

            if (xml.ValueIsTrue(SerializationTags.XmlStrikeoutStyle))
            {
                if (status != LabelStatusEnum.Unplaced)
                {
                    SetStrikeout(true);
                }

                style |= FontStyle.Strikeout;
            }

            if (status == LabelStatusEnum.SmartPlaced)
                IsSmartPlaced = true;

            // Smart-placed and annotated labels keep their restored text and skip rebuilding from
            // runs.
            if (IsSmartPlaced || Status == LabelStatusEnum.Annotated)
                return;

            DisplayString ds;
            float currSize;

            // The query string is formatted with the segment label type name to select the run
            // nodes.
            XPathNodeIterator iter = node.Select(string.Format(SerializationTags.XmlLabelTextRunNodes, LabelTypeEnum.Segment_Label.ToString()));

            ArrayList textRuns = new ArrayList(iter.Count);

            while (iter.MoveNext())
            {
                // Runs that come back null are skipped; if none remain, the display string is left
                // as it is.
                TextRun run = TextRunFromXml(iter.Current, style);
                if (run != null)
                    textRuns.Add(run);
            }

            if (textRuns.Count > 0)
            {
                // The display string type matches the label's layout, so SetDisplayString raises
                // the non-CJKV flag on family mismatches only for Western strings.
                if (IsAsianVerticalLabel)
                {
                    ds = (DisplayString)DisplayStringFactory.CreateAsianVerticalDisplayString();
                }
                else
                {
                    ds = (DisplayString)DisplayStringFactory.CreateWesternDisplayString();
                }
                ds.SetTextRuns(textRuns);
                StringAlignment sa = StringAlignment.Center;
                // Left maps to Near and Right to Far; None and any other value fall back to
                // Center.
                if (LineAlignment == TextAlignment.Left)
                    sa = StringAlignment.Near;
                else if (LineAlignment == TextAlignment.Right)
                    sa = StringAlignment.Far;
                ds.CalculateLinesAndMeasureString(Session.MetafileGraphics.Graphics, sa);

                // The text-changed flag is recomputed only if the label was already marked as
                // text-changed.
                SetDisplayString(ds, IsTextChanged);
                currSize = FontSize; // Used below check

                // After the runs are applied, a NaN font size is set again explicitly.
                if (currSize.Equals(float.NaN))
                    SetFontSize(float.NaN);
            }
        }

    }

}
