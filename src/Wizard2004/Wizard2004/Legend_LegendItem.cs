namespace Wizard2004
{
    using System;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Runtime.Serialization;
    using System.Text;

    #region Documentation Tags
    /// <summary>Container for series keys and labels on chart legend.</summary>
    #endregion
    public partial class Legend : ISerializable, ICloneable, ISelectable
    {
        #region Legend Structures

        #region Documentation Tags
        /// <summary>
        /// Single item of the legend: a series key and its label.
        /// </summary>
        #endregion
        public partial class LegendItem : ICloneable, ISerializable, ILabelParent, ISelectable
        {
            #region Constructor
            #region Documentation Tags
            /// <summary>Create Legend.LegendItem.</summary>
            #endregion
            private LegendItem()
            {
                // New items start visible with no drag offset. The key size is fixed from the
                // width and height constants.
                visible = true;
                KEY_SIZE = new SizeF(KEY_WIDTH, KEY_HEIGHT);
                mouseOffset = new PointF(0f, 0f);
            }


            #region Documentation Tags
            /// <summary>Legend.LegendItem read back: its key, label, display index, visibility,
            /// place, fit test hiding, whether it was moved, and its size.</summary>
            #endregion
            private LegendItem(SerializationInfo info, StreamingContext content)
                : this()
            {
                key = info.GetString(WizardResourceManager.String("serialKey"));
                label = (IWizLabel)info.GetValue(WizardResourceManager.String("serialLabel"), typeof(IWizLabel));
                displayIndex = info.GetInt32(WizardResourceManager.String("serialDisplayIndex"));
                visible = info.GetBoolean(WizardResourceManager.String("serialVisible"));
                location = (PointF)info.GetValue(WizardResourceManager.String("serialLocation"), typeof(PointF));
                autoFitTestHide = info.GetBoolean(WizardResourceManager.String("serialAutoFitTestHide"));
                moved = info.GetBoolean(WizardResourceManager.String("serialMoved"));
                size = (SizeF)info.GetValue(WizardResourceManager.String("serialSize"), typeof(SizeF));
            }
            #endregion
            #region ISerializable Members

            #region Documentation Tags
            /// <summary>For internal Legend use only.</summary>
            #endregion
            public void GetObjectData(SerializationInfo info, StreamingContext content)
            {
                // The version is written before the fields. Keep it in step with any change to the
                // set of fields saved below. Selection, text, style, parent, last location and
                // mouse offset are not saved here.
                info.AddValue(WizardResourceManager.String("Serialization_Version"), 4);
                info.AddValue(WizardResourceManager.String("serialKey"), key);


                info.AddValue(WizardResourceManager.String("serialLabel"), label);
                info.AddValue(WizardResourceManager.String("serialDisplayIndex"), displayIndex);
                info.AddValue(WizardResourceManager.String("serialVisible"), visible);
                info.AddValue(WizardResourceManager.String("serialLocation"), location);
                info.AddValue(WizardResourceManager.String("serialAutoFitTestHide"), autoFitTestHide);
                info.AddValue(WizardResourceManager.String("serialMoved"), moved);
                info.AddValue(WizardResourceManager.String("serialSize"), size);
            }
            #endregion

            #region EqualsTo (for testing)
            public bool EqualsTo(Object obj)
            {
                using (var x = new EqLogger(typeof(LegendItem)))
                {
                    LegendItem item = obj as LegendItem;

                    // Visibility is always compared. The remaining fields are compared only when
                    // this item is visible, so two hidden items differing elsewhere are not logged
                    // as different.
                    EqLogger.Log("visible: {0} {1}", visible, item.visible);
                    if (visible)
                    {
                        EqLogger.Log("key: {0} {1}", key, item.key);
                        EqLogger.Log("label: {0} {1}", label, item.label);
                        EqLogger.Log("displayIndex: {0} {1}", displayIndex, item.displayIndex);
                        EqLogger.Log("location: {0} {1}", location, item.location);
                        EqLogger.Log("autoFitTestHide: {0} {1}", autoFitTestHide, item.autoFitTestHide);
                        EqLogger.Log("size: {0} {1}", size, item.size);
                        EqLogger.Log("moved: {0} {1}", moved, item.moved);
                    }
                }
                // The result is read after the logger scope has been disposed, so it reflects
                // every comparison logged above.
                return EqLogger.LastResult;
            }
            #endregion

            #region Documentation Tags
            /// <summary>Returns a copy of object</summary>
            #endregion
            public Object Clone()
            {
                // The constructor resets the mouse offset to zero, so a clone never carries a drag
                // in progress.
                LegendItem item = new LegendItem();

                item.selected = this.selected;
                item.size = this.size;
                item.text = this.text;
                // The label is cloned and re-parented so the copy's label reports to the copy
                // rather than to this item.
                item.label = (IWizLabel)this.label.Clone();
                // Without this the cloned label would still point at the original item.
                item.label.Parent = item;
                item.displayIndex = this.displayIndex;
                item.key = this.key;
                item.visible = this.visible;
                item.lastLocation = this.lastLocation;
                item.autoFitTestHide = this.autoFitTestHide;
                item.moved = this.moved;
                // The parent legend is shared, not copied. The style is cloned so that changes to
                // one item's key do not affect the other.
                item.parent = this.parent;
                item.style = this.style == null ? null : (ILegendItemStyle)this.style.Clone();
                item.location = this.location;
                return item;
            }

            #region Documentation Tags
            /// <summary>Draws Legend.LegendItem.</summary>
            #endregion
            public void Draw(System.Drawing.Graphics g)
            {
                // Hidden items draw nothing, including their selection marks and label.
                if (!visible)
                    return;

                RectangleF legend_item_rect = new RectangleF(location, size);

                // Items hidden by the auto-fit test keep their location and size but are not
                // drawn.
                if (!this.AutoFitTestHide)
                {
                    RectangleF key_location = GetKeyRect();

                    //Just to center line series keys in a similar looking way as the actual chart keys.
                    if (style is LineSeries)
                    {
                        // Line-series keys are shifted left and widened by INSET so their preview
                        // lines up like the chart's own keys. This changes only the drawing
                        // rectangle, not GetKeyRect.
                        key_location.Location = new PointF(key_location.X - 75, key_location.Y);
                        key_location.Size = new SizeF(key_location.Width + INSET, key_location.Height);
                    }

                    // The last argument is false only for line series.
                    style.DrawPreviewInHimetrics(g, key_location, (!(style is LineSeries)));

                    //draw selection marks around legend item
                    if (this.Selected)
                    {
                        RectangleF selectionRect = legend_item_rect;
                        // The ghost rectangle covers the whole item, key and label together, not
                        // just the key.
                        ObjectSelectionGraphics.DrawSelectionGhostRect(g, selectionRect, 3f, false);
                    }

                    label.Draw(g);
                }
            }

            #region Documentation Tags
            /// <summary>Draws selection markers for the legend item.</summary>
            #endregion
            public void DrawSelectionMarkers(Graphics g)
            {
                //no implementation
            }

            #region Documentation Tags
            /// <summary>Selects or deselects label.</summary>
            #endregion
            public void SetLabelSelected(bool selected)
            {
                // Assigns only on an actual change, so the setter runs only when the state
                // differs.
                if (label.Selected != selected)
                    label.Selected = selected;
            }

            #region Documentation Tags
            /// <summary>Sets labels Color to Legend's text Color.</summary>
            #endregion
            public void SetLabelTextColor()
            {
                // Manual labels keep their own colour. A missing label is skipped.
                if (label == null || label.IsManualLabel)
                    return;

                label.Color = parent.color;
            }
            #region Documentation Tags
            /// <summary>Returns true if LegendItem is visible.</summary>
            #endregion
            public bool IsVisible()
            {
                return visible;
            }
            #region Documentation Tags
            /// <summary>Gets the label defaults for the Legend</summary>
            #endregion
            public virtual void GetLabelDefaultFontAttributes(out bool Bold, out bool Italic, out bool Underline, out bool StrikeOut)
            {
                Bold = parent.bold;
                Italic = parent.italic;
                Underline = parent.underline;
                StrikeOut = parent.strikeOut;
            }

            #region Documentation Tags
            /// <summary>formats the input Label like the Legend</summary>
            #endregion
            public void ResetLabelFormat(IWizLabel label)
            {
                label.Bold = parent.bold;
                label.Italic = parent.italic;
                label.Strikeout = parent.strikeOut;
                label.Underline = parent.underline;
                // A null family on the legend leaves the label's current default family in place.
                if (null != parent.cJKVFontFamily)
                    label.SetDefaultCJKVFontFamily(parent.cJKVFontFamily);
                if (null != parent.fontFamily)
                    label.SetDefaultFontFamily(parent.fontFamily);
                label.Color = parent.Color;
            }

            #region Documentation Tags
            /// <summary>Gets the descriptor of the item to display in the properties list.</summary>
            #endregion
            public System.String Description
            {
                get
                {
                    System.Text.StringBuilder d = new System.Text.StringBuilder();
                    // Line feeds become the space resource and carriage returns the colon
                    // resource, so the description stays on one line in the properties list.
                    d.Append(text
                        ).Append(WizardResourceManager.String("Field_Title_LabelFor")
                        ).Append(label.Text).Append(WizardResourceManager.String("Field_Title_2Quotes")
                        ).Replace(WizardResourceManager.String("Field_Title_LineFeed"), WizardResourceManager.String("spaceValue")
                        ).Replace(WizardResourceManager.String("Field_Title_CarriageReturn"), WizardResourceManager.String("Field_Title_Colon"
                        ));
                    return d.ToString();
                }
            }

            #region Properties exposed to public through ActualPropertyGrid
            #region Documentation Tags
            /// <summary>The offset of mouse when dragging</summary>
            #endregion
            public PointF MouseOffset
            {
                set { mouseOffset = value; }
                get { return mouseOffset; }
            }
            /// <summary>flag to hide items that do not fit.</summary>
            public bool AutoFitTestHide
            {
                set { autoFitTestHide = value; }
                get { return autoFitTestHide; }
            }
            #region Documentation Tags
            /// <summary>Gets or sets true if LegendItem is visible.</summary>
            #endregion
            public bool Visible
            {
                set { visible = value; }
                get { return visible; }
            }
            #region Documentation Tags
            /// <summary>Gets or sets key of LegendItem.</summary>
            #endregion
            public System.String Key
            {
                set { key = value; }
                get { return key; }
            }
            #region Documentation Tags
            /// <summary>Gets series key style of LegendItem.</summary>
            #endregion
            public ILegendItemStyle Style
            {
                get { return style; }
            }

            public void UpdateLegendItemStyle(ILegendItemStyle style)
            {
                this.style = style;
            }

            #region Documentation Tags
            /// <summary>Moves LegendItem to the specified location.</summary>
            #endregion
            public bool MoveLegendItem(PointF newLoc, RectangleF boundingRect)
            {
                // Location must be set before the label is repositioned, because the label
                // rectangle is derived from it.
                this.location = newLoc;

                this.RepositionItemLabel();

                moved = true;

                // The item is moved and marked as moved even when this returns false. The result
                // only reports whether the key still lies inside the bounds.
                return boundingRect.Contains(GetKeyRect());
            }

            #region Documentation Tags
            /// <summary>Moves Legend.LegendItem to the specified location.</summary>
            #endregion
            public void RepositionItemLabel(System.Drawing.PointF location)
            {
                this.location = location;
                RepositionItemLabel();
            }

            #region Documentation Tags
            /// <summary>Moves Label of Legend.LegendItem to its correct location (after the key).</summary>
            #endregion
            public void RepositionItemLabel()
            {
                // Recalculate first so the label's line breaks match the current rectangle. Then
                // move it to that rectangle's corner.
                label.Recalculate(this.GetLabelRect(), label.ContentAlignment);
                label.Reposition(this.GetLabelRect().Location);
            }
            #region Documentation Tags
            /// <summary>Returns the key's <see cref="System.Drawing.RectangleF" /> based on the internally-set Legend.LegendItem location.</summary>
            #endregion
            public RectangleF GetKeyRect()
            {
                float x;
                PointF key_location;

                //once the label is placed, the key is centered on the first line of the label;
                //otherwise it sits at the inset from the item's location.
                if (!Label.IsPlaced)
                {
                    x = location.X + INSET;
                    key_location = new PointF(x, Location.Y + INSET);
                }
                else
                {
                    if (Label != null && !(Label.LabelRect.IsEmpty))
                    {
                        float labelHeightMidPoint = Label.GetFirstLineHeight() / 2;

                        x = location.X + INSET;
                        // Centres the key on the label's first line. Example: label top 1000,
                        // first line height 400, so the midpoint is 200; with KEY_HEIGHT 100 the
                        // key top is 1000 + 200 - 50 = 1150.
                        key_location = new PointF(x, Label.LabelRect.Location.Y + labelHeightMidPoint - KEY_HEIGHT / 2);
                    }
                    else
                    {
                        x = location.X + INSET;
                        // A placed label with an empty rectangle falls back to the same inset
                        // position as an unplaced one.
                        key_location = new PointF(x, Location.Y + INSET);
                    }
                }
                return new RectangleF(key_location, KEY_SIZE);

            }

            #region Documentation Tags
            /// <summary>Returns label's <see cref="System.Drawing.RectangleF" /> based on the internally-set Legend.LegendItem location.</summary>
            #endregion
            public RectangleF GetLabelRect()
            {
                RectangleF rect = new RectangleF(location, size);
                float ylocation = rect.Y;
                // The label starts after the inset, the key width and one text gap. Its width also
                // subtracts a gap at the right edge, so the text never touches the item border.
                float xlocation = location.X + INSET + KEY_WIDTH + SPACE_TO_TEXT;
                float width = rect.Right - xlocation - SPACE_TO_TEXT;
                // A size narrower than the key area would give a negative width. Clamp it to zero
                // so the label rectangle stays valid.
                if (width < 0)
                    width = 0;

                float height = rect.Height;
                // Clamped for the same reason, in case a negative height was assigned through
                // Size.
                if (height < 0)
                    height = 0;
                RectangleF label_rect = new RectangleF(new PointF(xlocation, ylocation), new SizeF(width, height));

                return label_rect;

            }

            #region Documentation Tags
            /// <summary>Gets or sets the index the LegendItem should be displayed at, starting at 1.</summary>
            #endregion
            public Int32 DisplayIndex
            {
                set { displayIndex = value; }
                get { return displayIndex; }
            }
            #region Documentation Tags
            /// <summary>Gets or sets descriptive text of LegendItem.</summary>
            #endregion
            public String Text
            {
                set { text = value; }
                get { return text; }
            }
            #region Documentation Tags
            /// <summary>Gets or sets the label of LegendItem.</summary>
            #endregion
            public IWizLabel Label
            {
                get { return label; }
                set
                {
                    label = value;
                    // Every label assigned here has square handles turned off, whatever it had
                    // before.
                    label.HasSquareHandles = false; //CSCIA_ECHO00289663
                }
            }
            #region Documentation Tags
            /// <summary>Gets, sets selection (gets or sets a value indicating whether the title is selected.</summary>
            #endregion
            public bool Selected
            {
                set { selected = value; }
                get { return selected; }
            }
            #region Documentation Tags
            /// <summary>Gets, sets if LegendItem has been moved (true) or not (false).</summary>
            #endregion
            public bool Moved
            {
                get { return moved; }

                set { moved = value; }
            }
            #region Documentation Tags
            /// <summary>Gets/sets size of Legend.LegendItem in HIMETRIC units.</summary>
            #endregion
            public SizeF Size
            {
                set { size = value; }
                get { return size; }
            }
            #region Documentation Tags
            /// <summary>Gets/sets parent of of Legend.LegendItem.</summary>
            #endregion
            public Legend Parent
            {
                get { return parent; }
                set { parent = value; }
            }
            #region Documentation Tags
            /// <summary>Gets/sets location of Legend.LegendItem in HIMETRIC units.</summary>
            #endregion
            public PointF Location
            {
                set { location = value; }
                get { return location; }
            }

            public PointF LastLocation
            {
                get { return lastLocation; }
                set { lastLocation = value; }
            }
            #endregion

            #region Documentation Tags
            /// <summary>Returns true if Ponits lies in HIMETRIC coordinate space inside the LegendItem's key or name bounding rectangle.</summary>
            #endregion
            public bool Contains(PointF pt)
            {
                RectangleF rect = GetKeyRect();

                // Older legends hit-test the whole item rectangle, so items with empty text can
                // still be dragged and resized. Newer legends test only the key.
                if (!parent.newLegend)
                {
                    //fix: dragging and resizing doesn't work if the item has no text
                    rect = new RectangleF(location, this.Size);
                }
                return rect.Contains(pt);
            }
            #region Documentation Tags
            /// <summary>Sets the context menu for the legend item</summary>
            #endregion
            public void SetContextMenu()
            {
                // The context menu is registered under the legend title resource, so items share
                // the legend's menu.
                Shell.Window.SetContextMenuFor(this, WizardResourceManager.String("Title_Legend"));
            }
            #region Documentation Tags
            /// <summary>Called when in-place edit of the legend item is finished.</summary>
            #endregion
            public void OnFinishInPlaceEdit()
            {
                SizeF AvailSize = GetAvailableSize(GetKeyRect().Right + SPACE, GetLabelRect().Top);

                //Make sure the keys on the legend item (if indeed it is one) are resized with the item
                Size = new SizeF((GetKeyRect().Width + SPACE + AvailSize.Width),
                    AvailSize.Height < Size.Height ? Size.Height : AvailSize.Height);
                //end fix for 4844243
                label.Recalculate(GetLabelRect(), label.ContentAlignment);

                #region fix cq 1277115 and test cases 3473069 and 3487057
                //while in place edit doesn't resize LI because of inner size checking cannot increase font.
                if (float.IsNaN(label.FontSize))
                {
                    // A NaN font size has no value to keep, so FitInRange is used. Otherwise
                    // Convert.ToInt32 rounds the size to the nearest integer (midpoints to even)
                    // before FitSize.
                    label.FitInRange(0, true);
                }
                else
                    label.FitInRange(Convert.ToInt32(label.FontSize), true);
                //need to repostion again because fontsize or bound has changed by last place
                //not that Resize(New size...) doesn't reposition, that's why it is here and not upper resize 4844243
                Size = new SizeF(INSET + (float)(GetKeyRect().Width + 160) + label.LabelRect.Width,
                    label.LabelRect.Height + SPACE < MIN_HEIGHT ? LegendItem.MIN_HEIGHT : label.LabelRect.Height + SPACE);
                #endregion end fix 1277115
            }
            #region Documentation Tags
            /// <summary>Gets the maximum size our LegendItem can grow to that would fit inside the Chart.</summary>
            #endregion
            private SizeF GetAvailableSize(float xDelta, float yDelta)
            {
                Legend p = Parent;
                if (p != null)
                {
                    // This is the room from the given point to the legend's bottom-right corner.
                    // Example: legend at (1000, 500) with size (4000, 2000) and xDelta 2000 gives
                    // an available width of 3000.
                    return new SizeF((p.Location.X + p.Size.Width) - xDelta, (p.Location.Y + p.Size.Height) - yDelta);
                }

                // With no parent there is no bound to grow into, so the current size is returned
                // unchanged.
                return new SizeF(Size.Width, Size.Height);
            }
        }
        #endregion
    }
}
