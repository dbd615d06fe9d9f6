using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;

namespace Wizard2004
{

    /// <summary>
    /// Reference bubble shown on a chart.
    /// </summary>
    [Serializable]
    public partial class ReferenceBubble: ISerializable, ICloneable, ISelectable
    {
        /// <summary>Default value of bubble value.</summary>
        public const double DefaultValue = 1.0;
        /// <summary>Default visible property value.</summary>
        public const bool DefaultVisible = true;
        /// <summary>Default Automatic property value.</summary>
        public const bool DefaultAuto = true;
        #region Variables
        #region bubble
        private Bubble bubbleObject;
        /// <summary>Bubble object to use.</summary>
        public Bubble bubble
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return bubbleObject; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { bubbleObject = value; }
        }
        #endregion bubble
        #region bubble default properties

        /// <summary>Gets default bubble color.</summary>
        public WizColor DefaultBubbleColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // White on a light background, black otherwise. A new WizColor is created on each
                // call.
                if (Session.Presentation.WizardBackgroundColor.Intensity == ColorIntensityEnum.Light)
                    return new WizColor(Color.White);
                else
                    return new WizColor(Color.Black);
            }
        }

        /// <summary>Gets or sets default bubble border style.</summary>
        public ChartLineStyle DefaultBorderStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>Gets default bubble pattern.</summary>
        public PatternStyle DefaultPattern
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (PatternStyle)PatternStyle.WizardPatterns.GetSolidWizPattern(); }
        }
        #endregion bubble default properties
        #region numberFormat
        /// <summary>Number format to use.</summary>
        public static NumberFormat DefaultNumberFormat
        {
            // A new instance on each call, so callers can change the result without affecting the
            // default.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new NumberFormat(false) { ShowSign = true };  }
        }
        private NumberFormat numberFormat;
        #endregion numberFormat
        #region Automatic
        private bool automatic;
        #endregion Automatic
        #region title
        private string title;
        #endregion title
        #region visible
        private bool visible;
        #endregion visible

        /// <summary>Gets or sets manual label.</summary>
        private IWizLabel label;

        /// <summary>Border's visibility.</summary>
        private bool isBorderVisible;

        #endregion Variables
        #region ISerializable methods
        /// <summary>
        /// Populates a <see cref="SerializationInfo"/> with the
        /// data needed to serialize the target object.
        /// </summary>
        /// <param name="info">[out] The <see cref="SerializationInfo"/>
        /// to populate with data.</param>
        /// <param name="content">[in] The destination for this serialization.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            // Written as version 0 so the reading side can tell this layout apart from others.
            info.AddValue("version", 0);
            info.AddValue(nameof(bubble), bubble);
            info.AddValue(nameof(automatic), automatic);
            info.AddValue(nameof(numberFormat), numberFormat);
            info.AddValue(nameof(title), title);
            // serialize visible and label
            info.AddValue(nameof(visible), visible);
            info.AddValue(nameof(label), label);
            // The value is stored only for manual bubbles; an automatic bubble gets its value from
            // Compute again.
            if (!automatic)
            {
                info.AddValue(nameof(Value), bubble.Value);
            }
        }
        #endregion ISerializable mehtods
        #region Tracing
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EqualsTo(object obj)
        {
            using (new EqLogger(typeof(ReferenceBubble)))
            {
                ReferenceBubble b = obj as ReferenceBubble;

                EqLogger.Log(nameof(bubble), bubble, b.bubble);
                EqLogger.Log(nameof(automatic), automatic, b.automatic);
                EqLogger.Log(nameof(numberFormat), numberFormat, b.numberFormat);
                EqLogger.Log(nameof(title), title, b.title);

                EqLogger.Log(nameof(visible), visible, b.visible);
                EqLogger.Log(nameof(label), label, b.label);
                // Matches GetObjectData: the value takes part in the comparison only when it would
                // be saved.
                if (!automatic)
                    EqLogger.Log(nameof(Value), bubble.Value, b.bubble.Value);
            }

            return EqLogger.LastResult;
        }
        #endregion
        #region ICloneable impl
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            ReferenceBubble newBubble = new ReferenceBubble(this);
            return newBubble;
        }
        #endregion ICloneable impl

        #region Bubble Options

        /// <summary>
        /// Sets the context menu of the main window for this reference bubble.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetContextMenu()
        {
            Shell.Window.SetContextMenuFor(this, "ReferenceBubble");
        }

        /// <summary> Updates label text, color and position.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateLabelSettings()
        {
            // Text and color are set before the position is recalculated so the label is placed
            // using its current text.
            SetLabelText();
            SetLabelTextColor();
            // recalculate label's position
            label.Recalculate(LabelRect);
        }
        #endregion Bubbleoptions

        #region Getters
        /// <summary>Gets rectangle.</summary>
        public RectangleF Rectangle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return bubble.Shape.GetBounds(); }
        }

        /// <summary>Gets size of this bubble.</summary>
        public float Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return bubble.Size; }
        }

        /// <summary>Gets or sets border's visibility.</summary>
        public bool IsBorderVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isBorderVisible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isBorderVisible = value; }
        }

        /// <summary>Sets bubble border color.</summary>
        /// <param name="col">new color</param>
        /// <param name="isCustom">isCustom property value. Shows whether color is from custom or default palette</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBubbleBorderColor(WizColor col, bool isCustom)
        {
            // The color and its custom flag are set together so the palette choice stays with the
            // color.
            bubble.Style.Border.Color = col;
            bubble.Style.Border.IsCustom = isCustom;
        }

        /// <summary>Sets bubble border width.</summary>
        /// <param name="width">new width.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBubbleBorderWidth(float width)
        {
            bubble.Style.Border.Width = width;
        }

        /// <summary>Sets bubble color.</summary>
        /// <param name="col">new color</param>
        /// <param name="isCustom">isCustom property value. Shows whether color is from custom or default palette</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBubbleColor(WizColor col, bool isCustom)
        {
            bubble.SetColor(col, isCustom);
        }

        /// <summary>Gets bubble border color.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WizColor GetBubbleBorderColor()
        {
            return bubble.Style.Border.Color;
        }

        /// <summary>Gets bubble border width.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetBubbleBorderWidth()
        {
            return bubble.Style.Border.Width;
        }

        /// <summary>Gets bubble color.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WizColor GetBubbleColor()
        {
            return bubble.Style.Color;
        }

        /// <summary>Gets bubble pattern.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PatternStyle GetBubblePattern()
        {
            return bubble.Style.Pattern;
        }

        /// <summary>Sets bubble pattern.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBubblePattern(PatternStyle p, bool isCustom)
        {
            bubble.Style.SetPattern(p, isCustom);
        }

        /// <summary>Sets bubble border width.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBubbleBorderWidth(float width, bool isCustom)
        {
            // Unlike the one-argument overload, this one also records whether the width is custom.
            bubble.Style.Border.Width = width;
            bubble.Style.Border.IsCustom = isCustom;
        }

        /// <summary>Sets bubble border.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBubbleBorder(DashStyle borderStyle, bool isCustom)
        {
            // SetBorder replaces the border settings, so the current color is saved here and put
            // back afterwards. This way changing only the dash style keeps the user's border
            // color.
            WizColor tempBorderColor = bubble.Style.Border.Color;// that is evil, but this is an only way because of border redesign.
            bubble.Style.SetBorder(borderStyle);
            bubble.Style.Border.Color = tempBorderColor;
            bubble.Style.Border.IsCustom = isCustom;
        }

        /// <summary>Gets bubble border.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DashStyle GetBubbleBorder()
        {
            return bubble.Style.Border.Style;
        }

        /// <summary>Returns whether bubble's pattern is custom or not.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsBubblePatternCustom()
        {
            return bubble.Style.IsPatternCustom;
        }
        
        /// <summary>Returns whether bubble's color is custom or not.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsBubbleColorCustom()
        {
            return bubble.Style.IsColorCustom;
        }
        
        /// <summary>Returns whether bubble's border is custom or not.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsBubbleBorderCustom()
        {
            return bubble.Style.Border.IsCustom;
        }
        #endregion getters

        #region Setters
        /// <summary>Sets border's visibility.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBorderToVisible(bool visible)
        {
            // Hiding the border marks it custom, so a hidden border counts as a user choice rather
            // than a default.
            if (!visible)
                bubble.Style.Border.IsCustom = true;
            // The color is saved and put back around the side visibility changes so hiding or
            // showing the sides does not alter it.
            WizColor tempBorderColor = bubble.Style.Border.Color;
            bubble.Style.Border.Top.Visible = visible;
            bubble.Style.Border.Bottom.Visible = visible;
            bubble.Style.Border.Left.Visible = visible;
            bubble.Style.Border.Right.Visible = visible;
            bubble.Style.Border.Color = tempBorderColor;
            isBorderVisible = visible;            
        }

        /// <summary>Resets bubble border to global default.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetBubbleBorder()
        {
            // Reset runs first, then color, dash style and width are taken from
            // DefaultBorderStyle.
            bubble.Style.Border.Reset();
            bubble.Style.Border.Color = DefaultBorderStyle.Color;
            bubble.Style.Border.Style = DefaultBorderStyle.DashStyle;
            bubble.Style.Border.Width = DefaultBorderStyle.Width;
        }

        /// <summary> Sets bubble's default values to those specified in DefaultXXX properties.
        /// Size is taken from the presentation, border style and width from DefaultBorderStyle.
        /// If !IsBubbleColorCustom then bubble color gets set to DefaultBubbleColor and border color to that of DefaultBorderStyle.
        /// If !IsBubblePatternCustom then pattern gets set to DefaultPattern.
        /// In any case, colors which are set to be default depend on the WizardBackgroundColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetBubbleDefaults()
        {
            //size
            {
                // Size comes from the presentation's setting, not from this bubble.
                bubble.Size = (float)Session.Presentation.ReferenceBubbleSize;
            }
            //border style
            {
                bubble.Style.Border.Style = DefaultBorderStyle.DashStyle;
                bubble.Style.Border.Width = DefaultBorderStyle.Width;
                // Colors are reset only when the user has not chosen a custom color; the border's
                // custom flag is cleared with them.
                if (!bubble.Style.IsColorCustom)
                {
                    bubble.SetColor(DefaultBubbleColor, false);
                    bubble.Style.Border.Color = DefaultBorderStyle.Color;
                    bubble.Style.Border.IsCustom = false;
                }
            }

            //pattern
            {
                // A custom pattern is kept; otherwise the solid default is used.
                if (!bubble.Style.IsPatternCustom)
                    bubble.SetPattern(DefaultPattern, false);
            }
        }

        /// <summary>Will adjust the reference bubble size to a given height. This property is set automatically 
        /// depending on the size of chart or chart is adjusting itself automatically based on data.
        /// </summary>
        /// <param name="height"> The bubble dimiameter in pixels</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AdjustReferenceBubleSize(float height)
        {
            // The presentation turns the height in pixels into the bubble size; this method does
            // not move the bubble.
            var size = (float)Session.Presentation.CalculateReferenceBubbleSize(height);
            this.bubble.Size = size;
            
        }

        /// <summary>
        /// Places the bubble in the bottom left corner of the rectangle and calculates its shape.
        /// </summary>
        /// <param name="rect">Rectangle to place the bubble in.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateSize(RectangleF rect)
        {
            // Location is the bubble's center, so offsetting by half the size puts the bubble in
            // the corner. Example: left 10, bottom 100, size 20 gives center (20, 90).
            float x = rect.Left + bubble.Size / 2;
            float y = rect.Bottom - bubble.Size / 2;
            bubble.Location = new PointF(x, y);
            bubble.CalculateShape();
        }

        /// <summary>Computes a rounded bubble value from the given value. This method does not move this bubble.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Compute(double val)
        {
            if (val > 0)
            {
                double scaledValue = 0;
                int n = 0;			
                double dNormalized = 0;
                double dAbs = Math.Abs(val);

                // shift is the decimal exponent of the value, so 37 gives shift 1 and 0.037 gives
                // shift -2; powTen is 10 raised to its absolute value.
                int shift = Convert.ToInt32(Math.Floor(Math.Log10(dAbs)));
			
                // calculate power of ten
                double powTen = 1;
                for (int i = 1; i <= Math.Abs(shift); i++)
                    powTen *= 10;  

                // normalize value to number between 0 and 10
                if (shift >= 0)
                {
                    dNormalized = dAbs / powTen;
                }
                else
                {
                    dNormalized = dAbs * powTen;
                }

                // The ranges share their end points and the first matching branch wins, so 1.2
                // takes n 5 with 0.25 (1.25), not n 3 with 0.5. The result is n steps of
                // scaledValue, always between 1 and 10 before scaling back.
                if (dNormalized <= 1.0)
                {
                    n = 5;
                    scaledValue = 0.2;
                }
                else if ((dNormalized >= 1.0) && (dNormalized <= 1.2))
                {
                    n = 5;
                    scaledValue = 0.25;
                }
                else if ((dNormalized >= 1.2) && (dNormalized <= 1.5))
                {
                    n = 3;
                    scaledValue = 0.5;
                }
                else if ((dNormalized >= 1.5) && (dNormalized <= 2.0))
                {
                    n = 4;
                    scaledValue = 0.5;
                }
                else if ((dNormalized >= 2) && (dNormalized <= 3))
                {
                    n = 3;
                    scaledValue = 1.0;
                }
                else if ((dNormalized >= 3) && (dNormalized <= 4))
                {
                    n = 4;
                    scaledValue = 1.0;
                }
                else if ((dNormalized >= 4) && (dNormalized <= 5))
                {
                    n = 5;
                    scaledValue = 1.0;
                }
                else if ((dNormalized >= 5) && (dNormalized <= 6))
                {
                    n = 3;
                    scaledValue = 2.0;
                }
                else if ((dNormalized >= 6) && (dNormalized <= 7.5))
                {
                    n = 4;
                    scaledValue = 2.0;
                }
                else if (dNormalized >= 7.5)
                {
                    n = 5;
                    scaledValue = 2.0;
                }
                if (Math.Abs(dNormalized - 10) < 1e-38)
                    shift++;

                if (shift >= 0)
                {
                    scaledValue *= powTen;
                }
                else
                {
                    scaledValue /= powTen;
                }

                // set bubble value
                bubble.Value = Math.Round((Math.Sign(dAbs) * scaledValue) * n, 13);
            }
            else
            {
                // Zero and negative inputs have no logarithm, so the bubble falls back to a value
                // of 1.
                bubble.Value = 1;
            }
            // Decimal places follow the rounded value, so 0.04 is shown with enough places to be
            // visible in the label.
            numberFormat.CalculatedDecimalPlaces = NumberFormat.ComputeDecimalPlaces(bubble.Value);
        }
        #endregion setters

        #region Number format
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeNumberFormat()
        {
            // Only a format that differs from the default is saved.
            return !this.NumberFormat.Equals(DefaultNumberFormat);
        }

        /// <summary>Gets or sets number format to use.</summary>
        public NumberFormat NumberFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return numberFormat; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { numberFormat = value; }
        }
        #endregion Number format
        #region Automatic
        /// <summary>Gets or sets whether this bubble updates its value automatically.</summary>
        public bool Automatic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return automatic; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { automatic = value; }
        }
        #endregion Automatic
        #region Value
        /// <summary>Gets or sets value of bubble.</summary>
        public double Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return bubble.Value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { bubble.Value = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeValue()
        {
            // Same rule as GetObjectData: automatic values are not saved.
            return !automatic;
        }
        #endregion Value
        #region Visible
        /// <summary>Gets or sets whether this bubble should be drawn.</summary>
        public bool Visible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return visible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { visible = value;  bubble.Visible = visible; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeVisible()
        {
            // Only the non-default hidden state needs saving.
            return !Visible;
        }
        #endregion Visible
        #region Title
        /// <summary>Gets or sets reference bubble title.</summary>
        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return title; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { title = value;}
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeTitle()
        {
            // Null and empty titles are both treated as no title.
            return Title != null && Title != string.Empty;
        }
        #endregion title
        #region ISelectable members
        /// <summary>Gets or sets whether this shape is selected.</summary>
        public bool Selected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return bubble.Selected; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                bubble.Selected = value;
            }
        }

        /// <summary>
        /// Determines whether the specified point is contained in this object.
        /// </summary>
        /// <param name="pt">[in] The point to check.</param>
        /// <returns>true if this object contains the specified point, false
        /// otherwise.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(PointF pt)
        {
            return bubble.Contains(pt);
        }
        #endregion 

        #region Label
        /// <summary>Set label text color.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLabelTextColor()
        {
            // A manual label keeps its own background and color. An automatic one takes the bubble
            // style's opacity and a contrasting color, unless its color was changed.
            if (!label.IsManualLabel)
                label.Opaque = bubble.Style.IsLabelBackgroundOpaque();
            if (!label.IsManualLabel && !label.IsColorChanged)
                label.Color = bubble.Style.GetContrastColor();
		}

        /// <summary>Sets label text.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLabelText()
        {
            // Text the user has edited is kept; only a generated label is rebuilt from the value
            // and title.
            if (!label.IsTextChanged)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(numberFormat.FormattedString(Value, true));
                // The title goes on its own line under the value; an empty title adds no line.
                if (!string.IsNullOrEmpty(title))
                    sb.Append("\n").Append(title);

                label.Text = sb.ToString();
            }
        }

        /// <summary>Gets or sets manual label.</summary>
        public IWizLabel Label
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return label; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { label = value; }
        }

         /// <summary>Gets label rectangle.</summary>
        public RectangleF LabelRect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return bubble.LabelRect; }
        }
        #endregion
        #region Drawing methods
        /// <summary>
        /// Draws bubble.
        /// </summary>
        /// <param name="g">Graphics object to use.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Draw(Graphics g)
        {
            try
            {
                // In black-and-white mode the bubble is filled plain white and only its border is
                // drawn, so fill colors and patterns do not appear.
                if (visible && WizDrawingUtilities.UseBWSubstitution)
                {
                    // fill bubble 's path with white color
                    WizDrawingUtilities.FillPath(g, Brushes.White, bubble.Shape);
                    // try to draw border of the bubble
                    try
                    {
                        bubble.Style.Border.Draw(g, bubble.Shape, false);
                    }
                    catch (Exception ex)
                    {
                        WizDrawingUtilities.DrawingError(ex);
                    }
                }
                else bubble.Draw(g);

                if (Selected)
                    DrawSelectionMarkers(g);
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        ///<summary>Called from Chart's Draw() to draw this reference bubble's selection markers</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawSelectionMarkers(Graphics g)
        {
            try
            {
                // Checked again because Chart's Draw calls this method directly, not only through
                // Draw.
                if (Selected)
                    bubble.DrawSelectionMarkers(g);
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        /// <summary>Draws label.</summary>
        /// <param name="g">Graphics to use.</param>
        /// <param name="labelsToDraw">Labels to draw.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawLabel(Graphics g, DrawLabelTypeEnum labelsToDraw)
        {
            try
            {
                if (visible)
                    label.Draw(g);
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }
        #endregion
    }
}
