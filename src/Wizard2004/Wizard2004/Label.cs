/*
 * Holds the position, state and two display strings of a drawable text label: a current one that
 * is drawn and measured, and an original one that receives the same font, size, style and color
 * edits. Derived classes fill the four boundaryPoints in RecalculatePosition. Each setter that
 * changes text, font or rotation calls it afterward, so hit tests, fit checks and drawing always
 * read an outline that matches the text. The editing flag blocks serialization, boundary math and
 * line queries. InPlaceEditMode lets Draw paint an enlarged white edit frame and pass the
 * selection range to the display string. Draw rotates the graphics transform about boundary point
 * 0, draws the text, then restores the saved transform.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.Serialization;

namespace Wizard2004
{   
    /// <summary>
    /// The protected Serialize and Deserialize helpers write and read the base fields under fixed
    /// key names, so a key renamed in one must be renamed in the other.
    /// </summary>
    [Serializable()]   
    public abstract class Label : ICloneable 
    {
        /// <summary>
        /// Reads and writes the same public currentDisplayString field, so both routes see the same
        /// object.
        /// </summary>
        public IDisplayString CurrentDisplayString
        {
            get { return currentDisplayString; }
            set { currentDisplayString = value; }
        }

        // Class to hold label positions.  The derived class will
        // calculate positions.  stringAlignment gives format for drawing string.
        private WizLabel parent;
        /// <summary>
        /// While true, Serialize, CreateDrawingGraphicsPath and CheckFit throw
        /// WizardEditedLabelException. GetLineCount and GetLineHeight catch it and return 0. Draw
        /// throws it unless InPlaceEditMode is also set.
        /// </summary>
        protected internal bool editing;
        protected bool visible;
        /// <summary>
        /// Passed straight to currentDisplayString.Draw; the TextAlignment property converts to and
        /// from the program's own enum.
        /// </summary>
        protected internal StringAlignment stringAlignment;
        protected bool selected;
        /// <summary>
        /// Four corners, joined in the order 0-1-2-3-0 to form the label outline. Index 0 is also
        /// the rotation pivot in Draw. Every reader indexes 0 to 3 directly, so the array must hold
        /// four points before any drawing or hit test.
        /// </summary>
        protected PointF[] boundaryPoints;
        /// <summary>
        /// Angle given as a float to RotateAt in Draw and to the display string in GetPosition;
        /// changing it through SetRotation recomputes the outline.
        /// </summary>
        protected int rotation;
        /// <summary>
        /// When set, Draw fills the outline white before the text, hiding whatever lies beneath.
        /// </summary>
        protected bool opaque;
        /// <summary>
        /// Chooses the selection frame in Draw: a filled rounded frame when movable, a plain square
        /// outline otherwise.
        /// </summary>
        protected bool isMovable;
        /// <summary>
        /// When set, Draw paints no selection frame outside in-place editing.
        /// </summary>
        protected bool isLegend;
        /// <summary>
        /// Family names applied to the display strings; the font setters store them only after both
        /// strings accept the change.
        /// </summary>
        protected string nonCJKVFamily;
        protected string cjkvFamily;

        /// <summary>
        /// Toggling this through the property always clears the selection range.
        /// </summary>
        private bool inPlaceEditMode = false;
        /// <summary>
        /// A start of -1 means no highlighted range; Draw sends -1 whenever in-place editing is
        /// off.
        /// </summary>
        private int selectionStart;
        private int selectionLength;
        
        /// <summary>
        /// When non-null, its HomeRect replaces the label's own bounds for the selection frame in
        /// Draw and for the edit-mode hit test in Contains.
        /// </summary>
        public WizLabel Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }

        public Label()
        {
        }

        /// <summary>
        /// Text returns the original string's text and CurrentText the current one's; most setters
        /// update both so they stay aligned.
        /// </summary>
        public IDisplayString currentDisplayString;
        public IDisplayString originalDisplayString;

        /// <summary>
        /// Must refill boundaryPoints from the current string; it runs after every layout change:
        /// SetRotation, SetText, each font setter and SetDisplayString.
        /// </summary>
        protected internal abstract void RecalculatePosition(Graphics g);

        public abstract object Clone();

        /// <summary>
        /// Center maps to Center, Right to Far, Left and None to Near. A value outside the named
        /// cases falls to default, which jumps to the Left case, so it also yields Near.
        /// </summary>
        protected static StringAlignment ConvertToStringAlignment(TextAlignment lineAlign) 
        {
            StringAlignment sa = new StringAlignment();
            switch(lineAlign) 
            {
                    // System.Drawing.StringAlignment.Center causes
                    // the text to be centered between the left and right labels.
                case TextAlignment.Center :
                    sa = StringAlignment.Center;
                    break;
                case TextAlignment.Right:
                    sa = StringAlignment.Far;
                    break;
                default:
                    lineAlign = TextAlignment.Left;
                    goto case TextAlignment.Left;
                case TextAlignment.Left:
                    sa = StringAlignment.Near;
                    break;
                case TextAlignment.None:
                    sa = StringAlignment.Near;
                    break;
            }
            return sa;
        }

        /// <summary>
        /// Near maps to Left, Center to Center, Far to Right. A round trip through both converters
        /// turns None into Left: None becomes Near, which reads back as Left.
        /// </summary>
        protected static TextAlignment ConverToTextAlignment(StringAlignment stringAlign) 
        {
            TextAlignment ta = new TextAlignment();
            switch(stringAlign) 
            {
                case StringAlignment.Near :
                    ta = TextAlignment.Left;
                    break;
                case StringAlignment.Center:
                    ta = TextAlignment.Center;
                    break;
                case StringAlignment.Far:
                    ta = TextAlignment.Right;
                    break;
                default:
                    ta = TextAlignment.None;
                    break;
            }
            return ta;
        }

        /// <summary>
        /// Writes Version 1 and the base fields. isMovable, isLegend, the font family names and
        /// parent are not written, so Deserialize leaves them untouched.
        /// </summary>
        protected void Serialize(SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            if (editing)
                throw new WizardEditedLabelException(this, "Edited labels cannot be serialized");
            info.AddValue("Version", 1);
            info.AddValue("Visible",visible);
            info.AddValue("stringAlignment", stringAlignment);
            info.AddValue("selected", selected);
            info.AddValue("currentDisplayString", currentDisplayString);
            info.AddValue("originalDisplayString", originalDisplayString );
            info.AddValue("boundaryPoints", boundaryPoints);
            info.AddValue("rotation", rotation);
            info.AddValue("opaque", opaque);
        }

        /// <summary>
        /// The comparisons run inside an EqLogger scope, and the result is read from
        /// EqLogger.LastResult after that scope closes. opaque and originalDisplayString are not
        /// compared.
        /// </summary>
        public virtual bool EqualsTo(Object obj)    //derivated classes call Super.EqualsTo
        {
            using (new EqLogger(typeof(Label)))
            {
                Label label = obj as Label;
                EqLogger.Log("visible", visible, label.visible);
                EqLogger.Log("stringAlignment",stringAlignment, label.stringAlignment );
                EqLogger.Log("selected", selected, label.selected);
                EqLogger.Log("currentDisplayString", currentDisplayString, label.currentDisplayString);
                EqLogger.Log("boundaryPoints", boundaryPoints, label.boundaryPoints);
                EqLogger.Log("rotation", rotation, label.rotation);
            }
            return EqLogger.LastResult;
        }

        /// <summary>
        /// Reads back the keys Serialize wrote; the display strings are cast to DisplayString, the
        /// concrete type behind the IDisplayString fields.
        /// </summary>
        protected void Deserialize(SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            int version = 1;   
            info.GetInt32("Version");
            switch(version)     
            {
                case 1:
                    visible = info.GetBoolean("Visible");
                    stringAlignment = (StringAlignment)info.GetValue("stringAlignment",typeof(StringAlignment));
                    selected = info.GetBoolean("selected");
                    boundaryPoints = (PointF[])info.GetValue("boundaryPoints",typeof(PointF[]));
                    rotation = info.GetInt32("rotation");
                    opaque = info.GetBoolean("opaque");
                    currentDisplayString = (DisplayString)info.GetValue("currentDisplayString", typeof(DisplayString));
                    originalDisplayString = (DisplayString)info.GetValue("originalDisplayString", typeof(DisplayString));
                    break;

            }
        }

        /// <summary>
        /// Builds Asian vertical strings from another label's Western strings using this label's
        /// cjkvFamily, so that field should be set first. If the source strings are not Western,
        /// the as casts pass null to the constructor.
        /// </summary>
        protected void ConvertFromWesternDisplayString(Label label)
        {
            WesternDisplayString original = label.currentDisplayString as WesternDisplayString;
            WesternDisplayString pristineOriginal = label.originalDisplayString as WesternDisplayString;

            currentDisplayString = new AsianVerticalDisplayString( original, cjkvFamily );
            originalDisplayString = new AsianVerticalDisplayString( pristineOriginal, cjkvFamily );
        }

        /// <summary>
        /// Reverse of ConvertFromWesternDisplayString: wraps another label's Asian vertical strings
        /// in Western strings; non-Asian sources become null through the as casts.
        /// </summary>
        protected void ConvertFromAsianDisplayString(Label label)
        {
            AsianVerticalDisplayString original = label.currentDisplayString as AsianVerticalDisplayString;
            AsianVerticalDisplayString pristineOriginal = label.originalDisplayString as AsianVerticalDisplayString;
            currentDisplayString = new WesternDisplayString(original);
            originalDisplayString = new WesternDisplayString(pristineOriginal);
        }

        /// <summary>
        /// Gives this label its own clones of another label's strings, so later edits here do not
        /// reach the source; a null source string throws.
        /// </summary>
        protected void CloneDisplayString(Label label)
        {
            currentDisplayString = (DisplayString)label.currentDisplayString.Clone();
            originalDisplayString = (DisplayString)label.originalDisplayString.Clone();
        }

        /// <summary>
        /// Returns a closed quadrilateral through the four boundary points. The caller owns the
        /// path and must dispose it.
        /// </summary>
        protected GraphicsPath CreateDrawingGraphicsPath()
            // returns a GraphicsPath that outlines a label's boundary points.  all derived classes must use this for consistency.
        {
            if (editing)
                throw new WizardEditedLabelException(this, "Labels must be made current to perform boundary calculations");

            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(boundaryPoints[0], boundaryPoints[1]);
            gp.AddLine(boundaryPoints[1], boundaryPoints[2]);
            gp.AddLine(boundaryPoints[2], boundaryPoints[3]);
            gp.AddLine(boundaryPoints[3], boundaryPoints[0]);

            return gp;
        }

        /// <summary>
        /// Axis-aligned bounds of the possibly rotated outline; corners (0,0), (10,0), (10,5),
        /// (0,5) give the rectangle at 0,0 with size 10 by 5.
        /// </summary>
        public RectangleF GetPathRect()
        {
            GraphicsPath gp = CreateDrawingGraphicsPath();
            return gp.GetBounds();
        }

        /// <summary>
        /// The caller owns the returned Region and must dispose it, as Contains and Intersects do.
        /// </summary>
        private Region CreateLabelRegion()
        {
            return new Region(CreateDrawingGraphicsPath());
        }

        /// <summary>
        /// Outside in-place editing, a point counts only if it lies in the exact outline region. In
        /// edit mode the test uses the outline bounds grown by 100 on every side, or the parent's
        /// HomeRect when there is a parent, matching the frame Draw paints.
        /// </summary>
        public bool Contains(PointF pt)
        {
            // uses drawing area, not currentdisplaystring.rect.  looks like a little larger than actual label.
            RectangleF rect;

            if (!InPlaceEditMode)
            // this is very hacky
            {
                GraphicsPath gpath = new GraphicsPath();

                gpath.AddLine(boundaryPoints[0], boundaryPoints[1]);
                gpath.AddLine(boundaryPoints[1], boundaryPoints[2]);
                gpath.AddLine(boundaryPoints[2], boundaryPoints[3]);
                gpath.AddLine(boundaryPoints[3], boundaryPoints[0]);

                Region region = CreateLabelRegion();

                bool ret = region.IsVisible(pt);
                
                region.Dispose();

                return ret;
            }

            rect = GetPathRect();
            // Inflate(100,100) grows each side by 100, so bounds at 10,10 with size 50 by 20
            // become -90,-90 with size 250 by 220.
            rect.Inflate(100, 100);

            if (Parent != null)
                rect = Parent.HomeRect;
            
            return rect.Contains(pt);
        }

        /// <summary>
        /// True when any part of rect falls inside the outline region, not only when rect lies
        /// wholly inside it.
        /// </summary>
        public bool Intersects(RectangleF rect)
        {
            Region region = CreateLabelRegion();
            
            bool ret = region.IsVisible(rect);
            
            region.Dispose();

            return ret;
        }

        /// <summary>
        /// Fits when all four corners lie inside the drawing area widened by one unit on each side.
        /// An area at 0,0 of size 100 by 50 becomes -1,-1 of size 102 by 52. RectangleF.Contains
        /// excludes the right and bottom edges, so a corner at x 100.5 fits and one at x 101 does
        /// not.
        /// </summary>
        protected internal bool CheckFit(RectangleF drawingArea)
        {
            if (editing)
                throw new WizardEditedLabelException(this, "Labels must be made current to perform boundary calculations");

            RectangleF hotArea = drawingArea;
            hotArea.X = drawingArea.X - 1;
            hotArea.Y = drawingArea.Y - 1;
            hotArea.Width = drawingArea.Width + 2;
            hotArea.Height = drawingArea.Height + 2;

            bool topLeft = hotArea.Contains( boundaryPoints[0] );
            bool topRight = hotArea.Contains( boundaryPoints[1] );
            bool bottomRight = hotArea.Contains( boundaryPoints[2] );
            bool bottomLeft = hotArea.Contains( boundaryPoints[3] );

            if (topLeft && topRight && bottomRight && bottomLeft)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The field is stored before recalculating, so derived layout code sees the new angle.
        /// </summary>
        public void SetRotation(Graphics g, int rotation)
        {
            this.rotation = rotation;
            RecalculatePosition(g);
        }

        /// <summary>
        /// True only for a Western string whose paragraph direction is right to left; Asian
        /// vertical strings always give false.
        /// </summary>
        public bool isRTL()
        {
            return ((currentDisplayString is WesternDisplayString) 
                && ((WesternDisplayString)currentDisplayString).ParagraphDirection == ParagraphDirectionEnum.RightToLeft);
        }

        // set the text to a display string, but also calculate 
        // a new position
        public void SetText (Graphics g, string text, 
            string nonCJKVFontFamily, string cjkvFontFamily, 
            float fontSizeInPoints, FontStyle style, 
            WizColor color) 
        {
            // The families are stored before the call below, which receives them. Afterward the
            // original string is replaced by a clone of the current one, so both hold the same
            // text before the position is recalculated.
            cjkvFamily = cjkvFontFamily;

            this.nonCJKVFamily = nonCJKVFontFamily;
            currentDisplayString.SetText (text,nonCJKVFamily,cjkvFamily,fontSizeInPoints, style,color);
            originalDisplayString = (DisplayString)currentDisplayString.Clone();
            RecalculatePosition(g);
        }

        /// <summary>
        /// Applies the family to the current string, then the original, returning false at the
        /// first refusal. A refusal by the original string comes after the current one has already
        /// changed, and in that case the field and the layout are not updated.
        /// </summary>
        public bool SetNonCJKVFontFamily(Graphics g, string nonCJKVFontFamily)
        {
            if ( ! this.currentDisplayString.SetNonCJKVFontFamily( nonCJKVFontFamily ) )
                return false;

            if ( ! this.originalDisplayString.SetNonCJKVFontFamily( nonCJKVFontFamily ) )
                return false;

            RecalculatePosition(g);

            nonCJKVFamily = nonCJKVFontFamily;

            return true;
        }

        /// <summary>
        /// Same order and early return as SetNonCJKVFontFamily, for the CJKV family.
        /// </summary>
        public bool SetCJKVFontFamily(Graphics g, string cjkvFontFamily)
        {
            if ( ! this.currentDisplayString.SetCJKVFontFamily( cjkvFontFamily ) )
                return false;

            if ( ! this.originalDisplayString.SetCJKVFontFamily( cjkvFontFamily ) )
                return false;

            RecalculatePosition(g);

            cjkvFamily = cjkvFontFamily;

            return true;
        }

        /// <summary>
        /// Sets the size on both strings, then recalculates the outline because a new size changes
        /// the text extent.
        /// </summary>
        public void SetFontAttributes(
            Graphics g, 
            float fontSizeInPoints)
        {
            currentDisplayString.SetFontSize(fontSizeInPoints);
            originalDisplayString.SetFontSize(fontSizeInPoints);

            RecalculatePosition(g);
        }

        /// <summary>
        /// Replaces the style on both strings; AddFontAttributes and RemoveFontAttributes below add
        /// or remove flags instead of replacing them.
        /// </summary>
        public void SetFontAttributes(
            Graphics g, 
            FontStyle style)
        {
            currentDisplayString.SetFontStyle(style);
            originalDisplayString.SetFontStyle( style );

            RecalculatePosition(g);
        }

        public void AddFontAttributes(Graphics g, 
            FontStyle style)
        {
            currentDisplayString.AddFontStyle(style);
            originalDisplayString.AddFontStyle(style);
            
            RecalculatePosition(g);
        }

        public void RemoveFontAttributes(
            Graphics g, 
            FontStyle style)
        {
            currentDisplayString.RemoveFontStyle(style);
            originalDisplayString.RemoveFontStyle(style);

            RecalculatePosition(g);
        }

        /// <summary>
        /// Changes only color on both strings and does not call RecalculatePosition.
        /// </summary>
        public void SetColor(WizColor color)
        {
            currentDisplayString.SetColor(color);
            originalDisplayString.SetColor(color);
        }

        /// <summary>
        /// The invisible check comes first, so a hidden label returns without the editing check.
        /// The editing exception is thrown outside the try block and reaches the caller. Any later
        /// failure is caught, marked on screen and logged.
        /// </summary>
        public void Draw(Graphics g, bool ganttMode)
        {
            if (!visible)
                return;

            if (editing && !InPlaceEditMode)  
                throw new WizardEditedLabelException(this,"Labels must be made current to draw");

            try 
            {
               
                // The frame surrounds rootrect: the parent's HomeRect when there is a parent, else
                // the outline bounds.
                if (selected)
                {
                    GraphicsPath gp = CreateDrawingGraphicsPath();
                    GraphicsPath selpath;
                    RectangleF boundingRect = gp.GetBounds();
                    RectangleF rootrect = boundingRect;

                    if ( this.Parent != null )
                        rootrect = this.Parent.HomeRect;

                    // In edit mode the frame is a square white box with a black border; without a
                    // parent it is grown by 100 per side, as in Contains.
                    if (InPlaceEditMode)
                    {
                        if ( this.Parent == null )
                        {
                            rootrect.Inflate(100,100);
                        }
                        selpath = ObjectSelectionGraphics.GetRoundedRect(rootrect, 0);

                        using (Brush brush = new SolidBrush( Color.White ))
                        {
                            WizDrawingUtilities.FillPath(g, brush, selpath); 
                        }

                        using (Pen pen = new Pen( Color.Black ))
                        {
                            WizDrawingUtilities.DrawPath(g, pen, selpath, false);
                        }

                        selpath.Dispose();
                    }
                    // Selected labels can select all labels when sync zoom is used    
                    else if ( !isLegend && !ganttMode)  
                    // added above line: if it's a label but the parent is a legend, then don't draw the rect
                    {
                        // Movable labels get a rounded frame filled with InactiveCaptionText and
                        // outlined in black with the light selection pen width.
                        if (isMovable)          // draw new selection frame for movable labels
                        {
                            // Draw the new selection frame like other objects
                            selpath = ObjectSelectionGraphics.GetRoundedRect(rootrect, ObjectSelectionGraphics.LABEL_SELECTION_RADIOUS);
                            using (Brush brush = new SolidBrush(SystemColors.InactiveCaptionText))
                            {
                                WizDrawingUtilities.FillPath(g, brush, selpath);
                            }

                            // Fix for textboxes ,legends 
                            // Attempt to fix "Selection area is red"
                            Brush brush1 = new SolidBrush(Color.Black);
                            try
                            {
                                using (Pen pen = new Pen(brush1, ObjectSelectionGraphics.LBL_LIGHT_SELECTION_PEN_WIDTH))
                                {
                                    WizDrawingUtilities.DrawPath(g, pen, selpath, false);
                                }
                            }
                            finally
                            {
                                if (brush1 != null)
                                    brush1.Dispose();
                            }
                        }
                        else
                        {
                            // The using block disposes the pen that the LabelSelectionPen property
                            // returns.
                            selpath = ObjectSelectionGraphics.GetRoundedRect(rootrect, 0);
                            using (Pen pen = ObjectSelectionGraphics.LabelSelectionPen)
                            {
                                WizDrawingUtilities.DrawPath(g, pen, selpath, false);
                            }
                            selpath.Dispose();
                        }
                    }
                
                    gp.Dispose();
                }

                // The white fill runs after any selection frame and before the text, so it covers
                // the frame inside the outline.
                if (opaque)
                {   
                    GraphicsPath gp = CreateDrawingGraphicsPath();                 
                    using (SolidBrush sbrush = new SolidBrush( Color.White ))
                    {
                        WizDrawingUtilities.FillPath(g, sbrush, gp);
                    }
                    gp.Dispose();
                }
            
                // The Graphics.Transform getter returns a copy, so translate can be rotated and
                // assigned back. The separate clone in old restores the exact prior transform
                // after drawing.
                Matrix old = g.Transform;
                Matrix translate = old;
                old = (Matrix)old.Clone();

                // The pivot is boundary point 0, so the text rotates about that corner.
                PointF pt = new PointF[]{boundaryPoints[0]}[0] ;
                WizDrawingUtilities.RotateAt(g, translate,(float)rotation, pt, MatrixOrder.Prepend );

                g.Transform = translate;
                PointF[] pts = new PointF[4];
                for (int i = 0 ; i< 4; i++){
                    pts[i] = boundaryPoints[i];
                }
                translate.TransformPoints( pts );

                // -1 hides any highlight unless in-place editing is on.
                currentDisplayString.SelectionStart = InPlaceEditMode? SelectionStart : -1;
                currentDisplayString.SelectionLength = SelectionLength;
                // The text is placed by boundary points 0 and 3 under the rotated transform.
                currentDisplayString.Draw(g, stringAlignment, UpperLeft, UpperRight);
                g.Transform = old;

            }
            catch (Exception ex) 
            {
                using (Pen errorPen = new Pen(Color.Red))
                {
                    WizDrawingUtilities.DrawLine(g, errorPen, UpperLeft, LowerRight, false);
                    WizDrawingUtilities.DrawLine(g, errorPen, UpperRight, LowerLeft, false);
                }

                string msg = Ext.GenerateExceptionMessage( ex );

                string strFull = this.GetType() + " : " + this.currentDisplayString.Text;
                strFull += "\n rotation=" + this.rotation;
                strFull += "\n UpperLeft=" + boundaryPoints[0].X + ":" + boundaryPoints[0].Y;
                strFull += "\n UpperRight=" + boundaryPoints[1].X + ":" + boundaryPoints[1].Y;
                strFull += "\n LowerRight=" + boundaryPoints[2].X + ":" + boundaryPoints[2].Y;
                strFull += "\n LowerLeft=" + boundaryPoints[3].X + ":" + boundaryPoints[3].Y;

                Shell.Logger.LogError("Label.Draw " + DateTime.Now.ToString(), msg + "\n" + strFull);
            }
        }

        /// <summary>
        /// Both names go through the localization lookup from the stored family fields, not from
        /// the display strings.
        /// </summary>
        public void GetLocalizedFontNames(out string westernFontName, out string asianFontName)
        {
            westernFontName =  Localization.GetLocalizedFontName(nonCJKVFamily);
            asianFontName = Localization.GetLocalizedFontName(cjkvFamily);
        }

        public bool Visible
        { 
            get{ return visible; } 
            set{ visible = value;  } 
        }

        public bool IsLegend
        {
            get { return isLegend; }
            set { isLegend = value; }
        }

        public bool IsMovable
        {
            get { return isMovable; }
            set { isMovable = value; }
        }
        
        public bool Selected 
        {
            get{ return selected; } 
            set{ selected = value; } 
        }

        public bool Opaque 
        { 
            get{ return opaque; }
            set{ opaque = value; }
        }

        public float FontSizePoints
        {
            get 
            {
                return this.currentDisplayString.FontSizeInPoints;
            }
        }

        /// <summary>
        /// b == true already implies HasValue, so the result is true only when every character is
        /// bold; false and null both give false. The three properties below follow the same rule.
        /// </summary>
        public bool AllBold
        {
            get
            {
                bool? b = this.currentDisplayString.IsAllSameBold;
                if (b == true)
                    return b.HasValue;
                else
                    return false;
            }
        }

        public bool AllItalic
        {
            get
            {
                bool? b = this.currentDisplayString.IsAllSameItalic;
                if (b == true)
                    return b.HasValue;
                else
                    return false;
            }
        }

        public bool AllUnderline
        {
            get
            {
                bool? b = this.currentDisplayString.IsAllSameUnderline;
                if (b == true)
                    return b.HasValue;
                else
                    return false;
            }
        }

        public bool AllStrikeout
        {
            get 
            {
                bool? b = this.currentDisplayString.IsAllSameStrikeout;
                if (b == true)
                    return b.HasValue;
                else
                    return false;
            }
        }

        public WizColor WizColor
        {
            get 
            {
                return this.currentDisplayString.WizColor;
            }
        }

        internal WizColor InitialCharWizColor
        {
            get
            {
                return this.currentDisplayString.InitialCharWizColor;
            }
        }

        /// <summary>
        /// Reads the original string; CurrentText below reads the current one.
        /// </summary>
        public string Text 
        {
            get{ return this.originalDisplayString.Text; }
        }

        public string CurrentText
        {
            get { return this.currentDisplayString.Text; }
        }

        /// <summary>
        /// Stored as a StringAlignment, so setting None reads back as Left.
        /// </summary>
        public TextAlignment TextAlignment
        {
            get { return Label.ConverToTextAlignment( this.stringAlignment ); }
            set { this.stringAlignment = Label.ConvertToStringAlignment( value ); }
        }

        // depending on alignment, these points are quite diff.
        public PointF UpperLeft
        {
            get { return boundaryPoints[0]; }
            set { boundaryPoints[0] = value; }
        }

        public PointF LowerLeft
        {
            get { return boundaryPoints[1]; }
            set { boundaryPoints[1] = value; }
        }

        public PointF LowerRight
        {
            get { return boundaryPoints[2]; }
            set { boundaryPoints[2] = value; }
        }

        public PointF UpperRight
        {
            get { return boundaryPoints[3]; }
            set { boundaryPoints[3] = value; }
        }

        public int Rotation
        {
            get { return rotation; }
        }

        /// <summary>
        /// Any failure, including the editing exception, yields 0 instead of propagating.
        /// </summary>
        public int GetLineCount()
        {
            int ret;

            try 
            {
                if (editing)
                    throw new WizardEditedLabelException(this, "Labels must be made current to perform line calculations");
    
                ret = currentDisplayString.GetLineCount();                
            }
            catch (System.Exception)
            {
                ret = 0; // anything less than 2
            }
            return ret;
        }
        
        /// <summary>
        /// Returns 0 on any failure, including the editing check, in the same way as GetLineCount.
        /// </summary>
        public float GetLineHeight()
        {
            float ret;

            try
            {
                if (editing)
                    throw new WizardEditedLabelException(this, "Labels must be made current to perform line calculations");

                ret = currentDisplayString.GetLineHeight();
            }
            catch (System.Exception)
            {
                ret = 0.0f; // anything less than 2
            }

            return ret;
        }

        public string NonCJKVFamily
        {
            get { return nonCJKVFamily; }
            set { nonCJKVFamily = value; }
        }

        public string CJKVFamily
        {
            get { return cjkvFamily; }
            set { cjkvFamily = value; }
        }

        /// <summary>
        /// The three Asian vertical label types need an AsianVerticalDisplayString and every other
        /// label a WesternDisplayString; a clone of the other kind makes the cast throw. The
        /// original is cloned from the current one. The layout is then recalculated with the
        /// session's metafile graphics, not a caller-supplied one.
        /// </summary>
        public void SetDisplayString( IDisplayString displayString )
        {
            if (    ( this is AsianVerticalPlacedAutomaticLabel)
                ||  ( this is AsianVerticalCenteredAutomaticLabel)
                ||  ( this is AsianVerticalManualLabel)
               )
            {
                currentDisplayString = (AsianVerticalDisplayString)displayString.Clone(); 
                originalDisplayString = (AsianVerticalDisplayString)currentDisplayString.Clone();
            }
            else
            {
                currentDisplayString = (WesternDisplayString)displayString.Clone();
                originalDisplayString = (WesternDisplayString)currentDisplayString.Clone();
            }

            RecalculatePosition( Session.MetafileGraphics.Graphics );
        }

        #region new Font Calc Methods

        public bool InPlaceEditMode
        {
            get { return inPlaceEditMode; }
            // Turning editing on or off clears the selection to start -1 and length 0.
            set
            { 
                inPlaceEditMode = value;
                this.SelectionStart = -1;
                this.SelectionLength = 0;
            }
        }

        public int SelectionStart
        {
            get { return selectionStart; }
            set { selectionStart = value; }
        }

        public int SelectionLength
        {
            get { return selectionLength; }
            set { selectionLength = value; }
        }

        /// <summary>
        /// The current string receives the label rotation along with the point, and its result is
        /// returned unchanged.
        /// </summary>
        public int GetPosition(PointF pt)
        {
            return this.currentDisplayString.GetPosition(pt, this.Rotation);
        }

        /// <summary>
        /// Forwards the up or down direction to the current string and returns its result
        /// unchanged.
        /// </summary>
        public int GetPosition(bool up)
        {
            return this.currentDisplayString.GetPosition(up);
        }
        #endregion
    }
}
