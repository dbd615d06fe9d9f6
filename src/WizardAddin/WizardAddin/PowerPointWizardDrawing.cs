/*
 * Turns chart drawing calls into native PowerPoint shapes on the slide that holds an existing
 * shape, with the shapes standing in for that shape's area. StartPowerpointDrawing records the
 * target bounds and the chart's own size, binds this instance's methods into the static delegates
 * of Wizard2004.WizDrawingUtilities, raises its DrawToPP flag and adds a transparent cover
 * rectangle. While the flag is set, the bound methods do the drawing: they clip each element
 * against the chart area, map chart coordinates into slide points, add a shape and record its name
 * in shapeList. EndPowerpointDrawing lowers the flag, logs the timers and counters, and returns
 * the recorded shapes as one group. StartPowerpointDrawing must run before any bound method or
 * EndPowerpointDrawing, because they rely on the fields it sets.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

using System.Xml.Serialization;

using Microsoft.Office.Interop.PowerPoint;

using System.Collections.Generic;
using Font = System.Drawing.Font;

namespace WizardAddin
{
    using SYROREL.Utils.Debugging;
    //////////////////////////////////////////
    //
    //      Methods to Draw in Powerpoint
    //
    /// <summary>
    /// This class encapsulates the needed functions to write the Chart methods in PowerPoint
    /// </summary>
    class PowerPointWizardDrawing
    {
        /// <summary>
        /// Source coordinate space of the chart: origin (0,0) and the size passed to
        /// StartPowerpointDrawing. Clipping tests and the convert methods measure against it.
        /// </summary>
        RectangleF himerticRectange;
        /// <summary>
        /// Target area in slide points, taken from the replaced shape's Left, Top, Width and
        /// Height. The convert methods map the source rectangle linearly onto it.
        /// </summary>
        RectangleF PPRectangle;
        /// <summary>
        /// Names of every shape added during one drawing, in creation order, with the cover shape
        /// first. EndPowerpointDrawing looks the shapes up by these names to build the group, so a
        /// shape that is not listed is left out of the group.
        /// </summary>
        List<string> shapeList;
        public List<string> ShapeList { get { return shapeList; } }
        /// <summary>
        /// Slide that owns the replaced shape. Every new shape is added to its Shapes collection.
        /// </summary>
        Slide parentSlide;
        /// <summary>
        /// Transparent, borderless rectangle placed exactly over the replaced shape. Because it is
        /// listed first and spans the whole target area, the final group covers at least that area.
        /// </summary>
        Microsoft.Office.Interop.PowerPoint.Shape coverShape;
        /// <summary>
        /// Per-drawing counters that feed only the verbose log line in EndPowerpointDrawing.
        /// </summary>
        int nRectangles, nLines, nPaths, nLables;

        /// <summary>
        /// Stat Drawing on PowerPoint 
        /// </summary>
        /// <param name="OldShape">The shape to be coverd by Priravio</param>
        /// <param name="chartSize">The diamentins for the HTML coordinates</param>
        public void StartPowerpointDrawing(Microsoft.Office.Interop.PowerPoint.Shape OldShape, SizeF chartSize)
        {
            // Both rectangles must be set before any convert method runs; the scale factors divide
            // by himerticRectange's width and height, so a zero chartSize makes them divide by
            // zero.
            PPRectangle = new RectangleF(OldShape.Left, OldShape.Top, OldShape.Width, OldShape.Height);
            // Chart coordinates are relative to (0,0). For example, a chart of 800 by 600 drawn
            // into a shape at (100,50) sized 400 by 300 halves every length and then shifts it by
            // (100,50).
            himerticRectange = new RectangleF(new PointF(0, 0), chartSize);
            shapeList = new List<string>();
            // Debug data
            nRectangles = 0;
            nLines = 0;
            nPaths = 0;
            nLables = 0;

            // Each timer is started and paused at once, so later ResumeWatch/PauseWatch pairs in
            // the drawing methods add up time per category, and EndPowerpointDrawing stops and
            // logs the totals.
            DebugControl.performanceMonitor.StartWatch("Drawing Rectangles");
            DebugControl.performanceMonitor.PauseWatch("Drawing Rectangles");
            DebugControl.performanceMonitor.StartWatch("Drawing Lines");
            DebugControl.performanceMonitor.PauseWatch("Drawing Lines");
            DebugControl.performanceMonitor.StartWatch("Formatting Lines");
            DebugControl.performanceMonitor.PauseWatch("Formatting Lines");
            DebugControl.performanceMonitor.StartWatch("Drawing Paths");
            DebugControl.performanceMonitor.PauseWatch("Drawing Paths");
            DebugControl.performanceMonitor.StartWatch("Drawing Labels");
            DebugControl.performanceMonitor.PauseWatch("Drawing Labels");
            DebugControl.performanceMonitor.StartWatch("Adding Labels");
            DebugControl.performanceMonitor.PauseWatch("Adding Labels");
            DebugControl.performanceMonitor.StartWatch("Add Text to label");
            DebugControl.performanceMonitor.PauseWatch("Add Text to label");
            DebugControl.performanceMonitor.StartWatch("Formato debel");
            DebugControl.performanceMonitor.PauseWatch("Formato debel");
            DebugControl.performanceMonitor.StartWatch("Resize label");
            DebugControl.performanceMonitor.PauseWatch("Resize label");
            DebugControl.performanceMonitor.StartWatch("SetFont label");
            DebugControl.performanceMonitor.PauseWatch("SetFont label");
            DebugControl.performanceMonitor.StartWatch("Other operations with label");
            DebugControl.performanceMonitor.PauseWatch("Other operations with label");
            
            // The slide is taken from the shape's Parent, so the replaced shape must sit directly
            // on a slide for this cast to succeed.
            parentSlide = (Slide)OldShape.Parent;


            // Points the shared static delegates at this instance; any drawing routed through them
            // from now on lands on this object's slide and lists.
            init(); // Sets the binding for the  drawing functions

            // A shape to cover the chart. A great hack! 
            //   In order to keep shapes in order we will always insert them ORDERED LEFT TO RIGHT
            // IF this does not work we will insert this before any other shape !
            coverShape = parentSlide.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, OldShape.Left, OldShape.Top, OldShape.Width, OldShape.Height);

            // The tag marks the cover rectangle so it can be recognised among the slide's shapes
            // later.
            coverShape.Tags.Add("PriravioCoverShape", "1");
            // Transparency 1 and a hidden line leave the cover invisible while it still sets the
            // group's bounds.
            coverShape.Fill.Transparency = 1f; // Fully Transparent
            coverShape.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;

            // Recording the cover first means the shape list is never empty after a start, and the
            // group always spans the replaced shape's full area.
            shapeList.Add(coverShape.Name);

            // The flag is raised only after the delegates are bound and the cover is in place, so
            // anything that checks it finds this object ready.
            Wizard2004.WizDrawingUtilities.DrawToPP = true;
            // Clears the label template so the first label of this drawing is built from scratch
            // instead of being duplicated from a shape on another drawing.
            standardLabel = null;
        }

        /// <summary>
        /// Ends a drawing begun by StartPowerpointDrawing and returns what it produced: null with
        /// no recorded shapes, the lone shape when only one was recorded, otherwise a new group of
        /// all recorded shapes.
        /// </summary>
        public Microsoft.Office.Interop.PowerPoint.Shape EndPowerpointDrawing()
        {
            // Lowering the flag first means nothing drawn after this point is routed to the slide.
            Wizard2004.WizDrawingUtilities.DrawToPP = false;
            DebugControl.performanceMonitor.StopWatchAndLog("Other operations with label");
            DebugControl.performanceMonitor.StopWatchAndLog("SetFont label");
            DebugControl.performanceMonitor.StopWatchAndLog("Resize label");
            DebugControl.performanceMonitor.StopWatchAndLog("Formato debel");
            DebugControl.performanceMonitor.StopWatchAndLog("Add Text to label");
            DebugControl.performanceMonitor.StopWatchAndLog("Adding Labels");
            DebugControl.performanceMonitor.StopWatchAndLog("Drawing Labels");
            DebugControl.performanceMonitor.StopWatchAndLog("Drawing Paths");
            DebugControl.performanceMonitor.StopWatchAndLog("Formatting Lines");
            DebugControl.performanceMonitor.StopWatchAndLog("Drawing Lines");
            DebugControl.performanceMonitor.StopWatchAndLog("Drawing Rectangles");

            // Dropping the template keeps the next drawing from duplicating a label that now
            // belongs to this drawing's group.
            standardLabel = null;

            Logger.LogVerbose("Drawing powerpoint objects", string.Format("{0} Rectangles, {1} Lines, {2} Paths, {3} Labels. Total  {4} Elements",
                nRectangles, nLines, nPaths, nLables, shapeList.Count));

            // After a normal start the list already holds the cover shape, so this branch is
            // reached only when nothing was recorded at all.
            if (shapeList.Count == 0) { return null; }
            // A single shape is returned as it is, because grouping needs at least two shapes.
            // That happens when only the cover was added.
            if (shapeList.Count == 1) { return parentSlide.Shapes[shapeList[0]]; }

            // Range takes the shape names in list order, and Group joins them into one shape that
            // the caller receives.
            return parentSlide.Shapes.Range(shapeList.ToArray()).Group();
        }
        //
        //
        //      Transformation methods
	    // ************************************************
        //                      Coordinates
        // ************************************************
        private float convertXCoordintate(float x)
        {
            // Linear map from chart X to slide X. With the rectangles in the start example, x =
            // 200 gives 100 + 200 * 400 / 800 = 200.
            return PPRectangle.X + (x - himerticRectange.X) * PPRectangle.Width / himerticRectange.Width;
        }

        private int convertXCoordintate(int x)
        {
            // Integer form of the same map; the offset and the scaled part are truncated
            // separately, so a result can be up to one unit lower than the float form rounded.
            return (int)PPRectangle.X + (int)((x - himerticRectange.X) * PPRectangle.Width / himerticRectange.Width);
        }

        private float convertYCoordintate(float y)
        {
            return PPRectangle.Y + (y - himerticRectange.Y) * PPRectangle.Height / himerticRectange.Height;
        }

        private int convertYCoordintate(int y)
        {
            return (int)PPRectangle.Y + (int)((y - himerticRectange.Y) * PPRectangle.Height / himerticRectange.Height);
        }

        private float convertWidth(float width)
        {
            // Lengths are only scaled, not shifted: a width of 80 in the start example becomes 80
            // * 400 / 800 = 40 points.
            return width * PPRectangle.Width / himerticRectange.Width;
        }

        private int convertWidth(int width)
        {
            // Truncates after scaling, so a width of 3 at a scale of 0.5 becomes 1, not 1.5.
            return (int)((float)width * PPRectangle.Width / himerticRectange.Width);
        }

        private float convertHeight(float height)
        {
            return height * PPRectangle.Height / himerticRectange.Height;
        }
        private int convertHeight(int height)
        {
            return (int)((float)height * PPRectangle.Height / himerticRectange.Height);
        }


        private PointF convertPoint(PointF point)
        {
            float x = convertXCoordintate(point.X);
            float y = convertYCoordintate(point.Y);

            return new PointF(x, y);
        }

        private System.Drawing.Point convertPoint(System.Drawing.Point point)
        {
            int x = convertXCoordintate(point.X);
            int y = convertYCoordintate(point.Y);

            return new System.Drawing.Point(x, y);
        }

        private RectangleF convertRectangle(RectangleF r)
        {
            // Position and size are converted separately, so the rectangle keeps its corner
            // mapping and its scaled extent.
            return new RectangleF(convertXCoordintate(r.X), convertYCoordintate(r.Y),
                            convertWidth(r.Width), convertHeight(r.Height));
        }

        private System.Drawing.Rectangle convertRectangle(Rectangle r)
        {
            return new Rectangle(convertXCoordintate(r.X), convertYCoordintate(r.Y),
                            convertWidth(r.Width), convertHeight(r.Height));
        }

        private Microsoft.Office.Core.MsoPatternType Hatchstyle2PatternType(System.Drawing.Drawing2D.HatchStyle hs)
        {
            // Maps a GDI+ hatch style to the closest Office fill pattern, used when a HatchBrush
            // fill becomes a patterned PowerPoint fill.
            switch (hs)
            {
                case System.Drawing.Drawing2D.HatchStyle.Cross:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternCross;
                case System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternDownwardDiagonal;
                case System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal:
                        return  Microsoft.Office.Core.MsoPatternType.msoPatternUpwardDiagonal ;
                case System.Drawing.Drawing2D.HatchStyle.Percent05:
                        return  Microsoft.Office.Core.MsoPatternType.msoPattern5Percent ;
                case System.Drawing.Drawing2D.HatchStyle.Percent90:
                        return Microsoft.Office.Core.MsoPatternType.msoPattern90Percent;
                case System.Drawing.Drawing2D.HatchStyle.DarkHorizontal:
                        return  Microsoft.Office.Core.MsoPatternType.msoPatternDarkHorizontal ;
                case System.Drawing.Drawing2D.HatchStyle.DarkVertical:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternDarkVertical;
                case System.Drawing.Drawing2D.HatchStyle.DashedDownwardDiagonal:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternDashedDownwardDiagonal;
                case System.Drawing.Drawing2D.HatchStyle.DashedHorizontal:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternDashedHorizontal;
                case System.Drawing.Drawing2D.HatchStyle.DashedUpwardDiagonal:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternDashedUpwardDiagonal;
                case System.Drawing.Drawing2D.HatchStyle.DashedVertical:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternDashedVertical;
                case System.Drawing.Drawing2D.HatchStyle.DiagonalCross:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternDiagonalCross;
                case System.Drawing.Drawing2D.HatchStyle.DottedDiamond:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternDottedDiamond;
                case System.Drawing.Drawing2D.HatchStyle.DottedGrid:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternDottedGrid;
                case System.Drawing.Drawing2D.HatchStyle.Horizontal:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternHorizontal;
                case System.Drawing.Drawing2D.HatchStyle.LightDownwardDiagonal:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternLightDownwardDiagonal;
                case System.Drawing.Drawing2D.HatchStyle.LightVertical:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternLightVertical;
                case System.Drawing.Drawing2D.HatchStyle.Vertical:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternVertical;
                case System.Drawing.Drawing2D.HatchStyle.WideUpwardDiagonal:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternWideUpwardDiagonal;
                case System.Drawing.Drawing2D.HatchStyle.WideDownwardDiagonal:
                        return Microsoft.Office.Core.MsoPatternType.msoPatternWideDownwardDiagonal;
                default:
                        // Any style not listed is passed through by its numeric value as an Office
                        // pattern value.
                        return (Microsoft.Office.Core.MsoPatternType)hs;
            }
            
        }
        

        //
        // method binding stuff
        //
        /// <summary>
        /// This method binds the functions to the draw/fill functions throgh delegates
        /// </summary>
        public void init()
        {
            // Each static delegate on WizDrawingUtilities is replaced with the matching method of
            // this instance. Because the fields are static, the most recent instance to call init
            // receives every later call until another instance calls it.
            Wizard2004.WizDrawingUtilities.PPDrawRectangle1 = new Wizard2004.WizDrawingUtilities.PPDrawRectangleMethod1(PPDrawRectangle1);
            Wizard2004.WizDrawingUtilities.PPDrawRectangle2 = new Wizard2004.WizDrawingUtilities.PPDrawRectangleMethod2(PPDrawRectangle2);
            Wizard2004.WizDrawingUtilities.PPDrawRectangle3 = new Wizard2004.WizDrawingUtilities.PPDrawRectangleMethod3(PPDrawRectangle3);
            Wizard2004.WizDrawingUtilities.PPDrawRectangle4 = new Wizard2004.WizDrawingUtilities.PPDrawRectangleMethod4(PPDrawRectangle4);

            Wizard2004.WizDrawingUtilities.PPFillRectangle1 = new Wizard2004.WizDrawingUtilities.PPFillRectangleMethod1(PPFillRectangle1);
            Wizard2004.WizDrawingUtilities.PPFillRectangle2 = new Wizard2004.WizDrawingUtilities.PPFillRectangleMethod2(PPFillRectangle2);
            Wizard2004.WizDrawingUtilities.PPFillRectangle3 = new Wizard2004.WizDrawingUtilities.PPFillRectangleMethod3(PPFillRectangle3);

            Wizard2004.WizDrawingUtilities.PPFillRectangle4 = new Wizard2004.WizDrawingUtilities.PPFillRectangleMethod4(PPFillRectangle4);

            Wizard2004.WizDrawingUtilities.PPDrawLine1 = new Wizard2004.WizDrawingUtilities.PPDrawLineMethod1(PPDrawLine1);
            Wizard2004.WizDrawingUtilities.PPDrawLine2 = new Wizard2004.WizDrawingUtilities.PPDrawLineMethod2(PPDrawLine2);
            Wizard2004.WizDrawingUtilities.PPDrawLine3 = new Wizard2004.WizDrawingUtilities.PPDrawLineMethod3(PPDrawLine3);
            Wizard2004.WizDrawingUtilities.PPDrawLine4 = new Wizard2004.WizDrawingUtilities.PPDrawLineMethod4(PPDrawLine4);

            Wizard2004.WizDrawingUtilities.PPDrawLines1 = new Wizard2004.WizDrawingUtilities.PPDrawLinesMethod1(PPDrawLines1);
            Wizard2004.WizDrawingUtilities.PPDrawLines2 = new Wizard2004.WizDrawingUtilities.PPDrawLinesMethod2(PPDrawLines2);

            Wizard2004.WizDrawingUtilities.PPDrawPath = new Wizard2004.WizDrawingUtilities.PPDrawPathMethod(PPDrawPath);

            Wizard2004.WizDrawingUtilities.PPFillPath = new Wizard2004.WizDrawingUtilities.PPFillPathMethod(PPFillPath);

            Wizard2004.WizDrawingUtilities.PPDrawString1 = new Wizard2004.WizDrawingUtilities.PPDrawStringMethod1(PPDrawString1);
            Wizard2004.WizDrawingUtilities.PPDrawString2 = new Wizard2004.WizDrawingUtilities.PPDrawStringMethod2(PPDrawString2);
            Wizard2004.WizDrawingUtilities.PPDrawString3 = new Wizard2004.WizDrawingUtilities.PPDrawStringMethod3(PPDrawString3);
            Wizard2004.WizDrawingUtilities.PPDrawString4 = new Wizard2004.WizDrawingUtilities.PPDrawStringMethod4(PPDrawString4);
            Wizard2004.WizDrawingUtilities.PPDrawString5 = new Wizard2004.WizDrawingUtilities.PPDrawStringMethod5(PPDrawString5);
            Wizard2004.WizDrawingUtilities.PPDrawString6 = new Wizard2004.WizDrawingUtilities.PPDrawStringMethod6(PPDrawString6);

            Wizard2004.WizDrawingUtilities.PPDrawEllipse1 = new Wizard2004.WizDrawingUtilities.PPDrawEllipseMethod1(PPDrawEllipse1);
            Wizard2004.WizDrawingUtilities.PPDrawEllipse2 = new Wizard2004.WizDrawingUtilities.PPDrawEllipseMethod2(PPDrawEllipse2);
            Wizard2004.WizDrawingUtilities.PPDrawEllipse3 = new Wizard2004.WizDrawingUtilities.PPDrawEllipseMethod3(PPDrawEllipse3);
            Wizard2004.WizDrawingUtilities.PPDrawEllipse4 = new Wizard2004.WizDrawingUtilities.PPDrawEllipseMethod4(PPDrawEllipse4);

            Wizard2004.WizDrawingUtilities.PPFillEllipse1 = new Wizard2004.WizDrawingUtilities.PPFillEllipseMethod1(PPFillEllipse1);
            Wizard2004.WizDrawingUtilities.PPFillEllipse2 = new Wizard2004.WizDrawingUtilities.PPFillEllipseMethod2(PPFillEllipse2);
            Wizard2004.WizDrawingUtilities.PPFillEllipse3 = new Wizard2004.WizDrawingUtilities.PPFillEllipseMethod3(PPFillEllipse3);
            Wizard2004.WizDrawingUtilities.PPFillEllipse4 = new Wizard2004.WizDrawingUtilities.PPFillEllipseMethod4(PPFillEllipse4);

            Wizard2004.WizDrawingUtilities.PPFillRegion = new Wizard2004.WizDrawingUtilities.PPFillRegionMethod(PPFillRegion);

        }

        /// <summary>
        /// Function to Draw a Rectangle inside a graphics g called from DLL
        /// </summary>
        /// <param name="p">The pen to draw, where to obtain the line characteristics</param>
        /// <param name="x">The X coordinate of the upper left corner</param>
        /// <param name="y">The Y coordinate of the upper left corner</param>
        /// <param name="width">The width of the rectangle</param>
        /// <param name="height">The height of the rectangle</param>
        /// <remarks>Here we call the method with RectangleF and let the software do the decission</remarks>
        
        // Overloaded method to support two different call types
        private void PPDrawRectangle1(Pen p, int x, int y, int width, int height)
        {
            // The integer, float and Rectangle forms all build a RectangleF and forward it, so
            // clipping, conversion and formatting live only in PPDrawRectangle4.
            PPDrawRectangle4(p, new RectangleF(x, y, width, height));
        }

        // Overloaded method to support two different call types
        private void PPDrawRectangle2(Pen p, float x, float y, float width, float height)
        {
            PPDrawRectangle4(p, new RectangleF(x, y, width, height));
        }

        // Overloaded method to support two different call types
        private void PPDrawRectangle3(Pen p, Rectangle rect)
        {
            PPDrawRectangle4(p, (RectangleF)rect);
        }

        private void PPDrawRectangle4(Pen p, RectangleF rect)
        {
            // A rectangle wholly outside the chart adds nothing. A partly inside one has been
            // trimmed in place by isElementInside, so only its visible part is drawn; for example
            // (700,500,200,200) in an 800 by 600 chart becomes (700,500,100,100).
            if (isElementInside(ref rect) == Microsoft.Office.Core.MsoTriState.msoFalse) { return; }
            DebugControl.performanceMonitor.ResumeWatch("Drawing Rectangles");
            // Conversion runs after clipping, so the trimmed chart rectangle is what gets mapped
            // to slide points.
            RectangleF rect2 = convertRectangle(rect);
            Microsoft.Office.Interop.PowerPoint.Shape sh = parentSlide.Shapes.AddShape(
                 Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, rect2.Left,
                  rect2.Top, rect2.Width, rect2.Height);
            
            // The pen overload makes this an outline only; its name is recorded inside
            // SetLineShape, so it must not be recorded again here.
            SetRectangleShape(sh, p);
            nRectangles+=1;

            DebugControl.performanceMonitor.PauseWatch("Drawing Rectangles");
        }

        private void SetRectangleShape(Microsoft.Office.Interop.PowerPoint.Shape sh, Pen p)
        {
            sh.Line.Style = Microsoft.Office.Core.MsoLineStyle.msoLineSingle;
            // A fully transparent fill leaves the shape's interior invisible, so only the pen's
            // line shows.
            sh.Fill.Transparency = 1f; // Make the fill transparent 
            
            // SetLineShape both formats the line and adds the shape's name to shapeList, which is
            // how pen-drawn rectangles and ellipses get into the final group.
            SetLineShape(sh, p);
        }

        /// <summary>
        /// Function to Fill a Rectangle inside a graphics g called from DLL
        /// </summary>
        /// <param name="brush">The brush with which to fill</param>
        /// <param name="x">The X coordinate of the upper left corner</param>
        /// <param name="y">The Y coordinate of the upper left corner</param>
        /// <param name="width">The width of the rectangle</param>
        /// <param name="height">The height of the rectangle</param>
        // Overloaded method to support two different call types

        private void PPFillRectangle1(Brush brush, int x, int y, int width, int height)
        {
            // As with the outline forms, the three filled overloads forward to PPFillRectangle4,
            // which does the clipping and conversion.
            PPFillRectangle4(brush, new RectangleF(x, y, width, height));
        }

        private void PPFillRectangle2(Brush brush, float x, float y, float width, float height)
        {
            PPFillRectangle4(brush, new RectangleF(x, y, width, height));
        } 
        
        private void PPFillRectangle3(Brush brush, Rectangle rect)
        {
            PPFillRectangle4(brush, (RectangleF)rect);
        }

        private void PPFillRectangle4(Brush brush, RectangleF rect)
        {
            // Same clipping rule as the outline: outside adds nothing, partly inside draws the
            // trimmed part.
            if (isElementInside(ref rect) == Microsoft.Office.Core.MsoTriState.msoFalse)
            { return; }
            DebugControl.performanceMonitor.ResumeWatch("Drawing Rectangles");
            RectangleF rect2 = convertRectangle(rect);

            Microsoft.Office.Interop.PowerPoint.Shape sh = parentSlide.Shapes.AddShape(
                 Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, rect2.Left,
                  rect2.Top, rect2.Width, rect2.Height);

            // The brush overload of SetRectangleShape fills the shape and records its name.
            SetRectangleShape(sh, brush);
            nRectangles++;

            DebugControl.performanceMonitor.PauseWatch("Drawing Rectangles");
        }

        private void SetRectangleShape(Microsoft.Office.Interop.PowerPoint.Shape sh, Brush b)
        {
            // Filled shapes have no border: a weight of 0 and a hidden line leave only the fill.
            sh.Line.Weight = 0; // No line... ///
            sh.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse; 

            // Only SolidBrush and HatchBrush set a fill colour; any other brush keeps PowerPoint's
            // default fill, which the step below still makes opaque.
            if (b is System.Drawing.SolidBrush)
            {
                sh.Fill.Solid();
                // Office RGB values hold red in the lowest byte and blue in the third, so red and
                // blue are swapped here. Pure red (255,0,0) becomes 0x0000FF, which Office reads
                // as red; the alpha of 0 keeps the top byte clear.
                sh.Fill.ForeColor.RGB = Color.FromArgb(0,
                    ((System.Drawing.SolidBrush)b).Color.B,
                    ((System.Drawing.SolidBrush)b).Color.G,
                    ((System.Drawing.SolidBrush)b).Color.R).ToArgb();
            }
            // A hatch becomes a two-colour pattern: the hatch lines use the foreground colour and
            // the gaps use the background colour, both in the same swapped byte order.
            if (b is System.Drawing.Drawing2D.HatchBrush)
            {
                HatchStyle hatchstyle = ((System.Drawing.Drawing2D.HatchBrush)b).HatchStyle;
                System.Drawing.Color color1 = ((System.Drawing.Drawing2D.HatchBrush)b).ForegroundColor;
                System.Drawing.Color color2 = ((System.Drawing.Drawing2D.HatchBrush)b).BackgroundColor;

                // The pattern must be applied before its colours are set, so the colours land on
                // the patterned fill.
                sh.Fill.Patterned(Hatchstyle2PatternType(hatchstyle));
                sh.Fill.ForeColor.RGB = Color.FromArgb(0, color1.B, color1.G, color1.R).ToArgb();

                sh.Fill.BackColor.RGB = Color.FromArgb(0, color2.B, color2.G, color2.R).ToArgb();
            }

            // Transparency 0 makes the fill fully opaque, as in a GDI+ solid fill.
            sh.Fill.Transparency = 0f; // Make the fill visible

            // Recording the name puts filled shapes into the group built by EndPowerpointDrawing.
            shapeList.Add(sh.Name);
        }    

        
        //******************************************
        //******************************************
        //******************************************
        // Drawing Lies.  
        // Several Overloaded methods to support the DLL scheme

        /// <summary>
        /// Draws a line on the graphics specificaded
        /// </summary>
        /// <param name="pen">The Pen to use, this indicates line type color and width</param>
        /// <param name="pt1">Initial Line Point</param>
        /// <param name="pt2">Final Line Point</param>
        // Overloaded method to support two different call types
        private void PPDrawLine1(Pen pen, Point pt1, Point pt2)
        {
            // Integer points are widened to PointF, so every line form goes through the same
            // clipping in PPDrawLine2.
            PPDrawLine2(pen, (PointF)pt1, (PointF)pt2);
        }

        private void PPDrawLine2(Pen pen, PointF pt1, PointF pt2)
        {
            DebugControl.performanceMonitor.ResumeWatch("Drawing Lines");
            // ClipLine trims the points in place; any result other than fully inside returns here
            // without adding a line.
            if (ClipLine(ref pt1, ref pt2) != Microsoft.Office.Core.MsoTriState.msoTrue) { return; }

            // The endpoints are converted only after the test, so it compares chart coordinates
            // against the chart rectangle.
            PointF pt1I = convertPoint(pt1);
            PointF pt2I = convertPoint(pt2);
            // AddLine takes start and end coordinates, not a size, so the two converted points are
            // passed as they are.
            Microsoft.Office.Interop.PowerPoint.Shape sh1 = parentSlide.Shapes.AddLine(pt1I.X, pt1I.Y, pt2I.X, pt2I.Y);
            SetLineShape(sh1, pen);
            nLines++;
            DebugControl.performanceMonitor.PauseWatch("Drawing Lines");
        }

        /// <summary>
        /// Draws a line on the graphics specificaded
        /// </summary>
        /// <param name="p">The Pen to use, this indicates line type color and width</param>
        /// <param name="x1">Initial Line Point, X coordinate</param>
        /// <param name="y1">Initial Line Point, Y coordinate</param>
        /// <param name="x2">Final Line Point, X coordinate</param>
        /// <param name="y2">Final Line Point, Y coordinate</param>
        // Overloaded method to support two different call types
        private void PPDrawLine3(Pen p, int x1, int y1, int x2, int y2)
        {
            // The integer and float coordinate forms both build PointF pairs and forward to
            // PPDrawLine2.
            PPDrawLine2(p, new PointF((float)x1, (float)y1), new PointF((float)x2, (float)y2));
        }
        
        
        // Overloaded method to support two different call types
        private void PPDrawLine4(Pen p, float x1, float y1, float x2, float y2)
        {
            PPDrawLine2(p, new PointF((float)x1, (float)y1), new PointF((float)x2, (float)y2));
        }

        /// <summary>
        /// Internal method to transform pen characteristics into Powerpoint Line
        /// </summary>
        /// <param name="sh">A shape and its line</param>
        /// <param name="p">The pen that describes the line</param>
        /// <remarks>A wider pen will allows us to observe the difference between dash and dash dot, 
        /// maybe we could allow for a min wiodth of 1.5 in this cases</remarks>
        private void SetLineShape(Microsoft.Office.Interop.PowerPoint.Shape sh, Pen p)
        {
            DebugControl.performanceMonitor.ResumeWatch("Formatting Lines");
            // The pen width goes to the line weight as it is, without the coordinate scaling that
            // positions and sizes receive.
            sh.Line.Weight = p.Width; //*** This COULD be a Problem ****//
            // Same red/blue swap as the fill colours, so a blue pen (0,0,255) gives 0xFF0000,
            // which Office reads as blue.
            sh.Line.ForeColor.RGB = Color.FromArgb(0, p.Color.B, p.Color.G, p.Color.R).ToArgb();

            // The standard GDI+ dash styles map to PowerPoint system dash styles; a style that is
            // not listed leaves the shape's current dash style.
            switch (p.DashStyle)
            {
                case System.Drawing.Drawing2D.DashStyle.Solid:
                    sh.Line.DashStyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineSolid;
                    break;
                case System.Drawing.Drawing2D.DashStyle.Dash:
                    sh.Line.DashStyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineSysDash;
                    break;
                case System.Drawing.Drawing2D.DashStyle.Dot:
                    sh.Line.DashStyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineSysDot;
                    break;
                case System.Drawing.Drawing2D.DashStyle.DashDot:
                    sh.Line.DashStyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineSysDashDot;
                    break;
                case System.Drawing.Drawing2D.DashStyle.Custom:
                    // A custom dash array is matched by its first two entries against the
                    // project's default dash-dot and dot patterns; this needs DashPattern to have
                    // at least two entries.
                    float[] dash = p.DashPattern;
                    float[] dashdot = Wizard2004.LineStyle.DefaultDashPattern();
                    float[] dot = Wizard2004.LineStyle.DefaultDotPattern();
                    float[] Alt = new float[] {4,6,4,6};

                    // Only a match with the dash-dot pattern gives a long dash; every other custom
                    // pattern, matched or not, becomes a plain dash.
                    if (dash[0] == dashdot[0] && dash[1] == dashdot[1])
                        sh.Line.DashStyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineLongDash;
                    else if (dash[0] == dot[0] && dash[1] == dot[1])
                        sh.Line.DashStyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineDash;
                    else if(dash[0] == Alt[0] && dash[1] == Alt[1])
                        // This is our typical dash patter. Changing toa a regular Dash to emulate dashes of size 6 and Undercase size 4.
                        sh.Line.DashStyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineDash;
                    else
                        // Unknown dash patter. Replace it with a dash
                        sh.Line.DashStyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineDash;
                    
                    break;
            }

            // The end cap is read inside a try, so a cap that is not an AdjustableArrowCap, or any
            // exception while reading it, leaves ac null and adds no arrowhead.
            System.Drawing.Drawing2D.AdjustableArrowCap ac = null;
            try
            {
                ac = (System.Drawing.Drawing2D.AdjustableArrowCap)p.CustomEndCap;
            }
            catch { }
            // Any adjustable end cap becomes a long, medium-width triangular arrowhead; the cap's
            // own width and height are not used.
            if (ac != null)
            {
                sh.Line.EndArrowheadLength = Microsoft.Office.Core.MsoArrowheadLength.msoArrowheadLong;
                sh.Line.EndArrowheadStyle = Microsoft.Office.Core.MsoArrowheadStyle.msoArrowheadTriangle;
                sh.Line.EndArrowheadWidth = Microsoft.Office.Core.MsoArrowheadWidth.msoArrowheadWidthMedium;
            }

            ac = null;
            // The start cap is checked the same way, after ac is reset, so an end arrow cannot
            // carry over to the start.
            try
            {
                ac = (System.Drawing.Drawing2D.AdjustableArrowCap)p.CustomStartCap;
            }
            catch { }
            if (ac != null)
            {
                // The start arrowhead is short and wide, unlike the end arrowhead.
                sh.Line.BeginArrowheadLength = Microsoft.Office.Core.MsoArrowheadLength.msoArrowheadShort;
                sh.Line.BeginArrowheadStyle = Microsoft.Office.Core.MsoArrowheadStyle.msoArrowheadTriangle;
                sh.Line.BeginArrowheadWidth = Microsoft.Office.Core.MsoArrowheadWidth.msoArrowheadWide;
            }

            // This is where every line, polyline, path outline and pen-drawn rectangle or ellipse
            // is recorded, so each caller of SetLineShape relies on it instead of recording names
            // itself.
            shapeList.Add(sh.Name);
            DebugControl.performanceMonitor.PauseWatch("Formatting Lines");
        }

        /// <summary>
        /// Method to write a series of lines
        /// </summary>
        /// <param name="p">The pen Line type and Characteristics</param>
        /// <param name="pts">The list of points</param>
        private void PPDrawLines1(Pen p, Point[] pts)
        {
            DebugControl.performanceMonitor.ResumeWatch("Drawing Paths");
            // Integer points are copied to PointF so ClipPolyLine and the polyline builder can
            // work with one point type.
            PointF[] pts1 = new PointF[pts.Length];
            for (int i = 0; i < pts.Length; i++) { pts1[i] = (PointF)pts[i]; }
            // The clipped array can be empty, for example when every segment lies outside the
            // chart or when fewer than two points were given.
            PointF[] pts2 = ClipPolyLine(pts1);
            // An empty result returns before any shape is added.
            if (pts2.Length == 0) { return; }
            Microsoft.Office.Interop.PowerPoint.Shape sh = CreatePolyLineFromPoins(pts2, false);
            SetLineShape(sh, p);
            nPaths++;
            DebugControl.performanceMonitor.PauseWatch("Drawing Paths");
        }

        // Overloaded method to support two different call types
        private void PPDrawLines2(Pen p, PointF[] pts)
        {
            // Same as PPDrawLines1 without the conversion; clipping runs first, so a polyline that
            // is wholly outside adds no shape.
            PointF[] pts2 = ClipPolyLine(pts);
            if (pts2.Length == 0) { return; }
            DebugControl.performanceMonitor.ResumeWatch("Drawing Paths");
            Microsoft.Office.Interop.PowerPoint.Shape sh = CreatePolyLineFromPoins(pts2, false);
            SetLineShape(sh, p);
            nPaths++;
            DebugControl.performanceMonitor.PauseWatch("Drawing Paths");
        }

        /// <summary>
        /// Function wich corresponds to DrawPath to draw a series of lines that generate a path
        /// </summary>
        /// <param name="p"></param>
        /// <param name="path"></param>
        private void PPDrawPath(Pen p, GraphicsPath path, Graphics g)
        {
            // The path is drawn only when its bounds lie wholly inside the chart. A path that is
            // partly inside or wholly outside is dropped, because a path's points are not trimmed.
            if (isElementInside(path, g) != Microsoft.Office.Core.MsoTriState.msoTrue) { return; }
            
            if (path.PointCount > 0)
            {
                // Classifies the point types so a path of only lines or only Beziers can be built
                // in one call, and a mixed path node by node.
                Microsoft.Office.Core.MsoTriState isCurve = isPathCurve(path.PathTypes);
                DebugControl.performanceMonitor.ResumeWatch("Drawing Paths");
                // General Comments. 
                Region r = new Region(path);
                Microsoft.Office.Interop.PowerPoint.Shape sh = null;

                // msoTrue means every non-start point is a Bezier point, msoFalse means every one
                // is a line point, and anything else takes the freeform path.
                switch (isCurve)
                {
                    case Microsoft.Office.Core.MsoTriState.msoTrue: // Algo ASI como u msoShapeCurve pero no se
                        sh = CreatePolyLineFromPoins(path.PathPoints, true);
                        sh.Line.Style = Microsoft.Office.Core.MsoLineStyle.msoLineSingle;
                        break;

                    case Microsoft.Office.Core.MsoTriState.msoFalse:
                        // ALL LINES = Typical Case
                        sh = CreatePolyLineFromPoins(path.PathPoints, false);
                        sh.Line.Style = Microsoft.Office.Core.MsoLineStyle.msoLineSingle;
                        break;

                    default:
                        // Mixed lines and curves: build the shape node by node
                        sh = CreatePolyLineFromPoins(path.PathPoints, path.PathTypes);
                        PPDrawLine2(p, path.PathPoints[0], path.PathPoints[path.PathPoints.Length - 1]);
                        break;
                }
                // Outlines get a transparent fill so closed paths do not hide what lies beneath
                // them.
                sh.Fill.Transparency = 1f; // Make the fill transparent 
                // Applies the pen and records the shape's name, which puts the path in the group.
                SetLineShape(sh, p);

                nPaths++;

                DebugControl.performanceMonitor.PauseWatch("Drawing Paths");
            }
        }

        private void PPFillPath(Brush brush, GraphicsPath path, Graphics g)
        {
            // Filled paths follow the same rule as outlines: only paths whose bounds lie wholly
            // inside the chart are drawn.
            if (isElementInside(path, g) != Microsoft.Office.Core.MsoTriState.msoTrue) { return; }            
            if (path.PointCount > 0)
            {
                DebugControl.performanceMonitor.ResumeWatch("Drawing Paths");
                Microsoft.Office.Interop.PowerPoint.Shape shape = null;
                // The shape is chosen by the same classification as in PPDrawPath.
                switch (isPathCurve(path.PathTypes))
                {
                    case Microsoft.Office.Core.MsoTriState.msoTrue: // Algo ASI como u msoShapeCurve pero no se
                        shape = CreatePolyLineFromPoins(path.PathPoints, true);
                        break;

                    case Microsoft.Office.Core.MsoTriState.msoFalse:
                        // ALL LINES = Typical Case
                        shape = CreatePolyLineFromPoins(path.PathPoints, false);
                        break;

                    default:
                        // Mixed lines and curves: build the shape node by node
                        shape = CreatePolyLineFromPoins(path.PathPoints, path.PathTypes);
                        break;
                }
                nPaths++;
                DebugControl.performanceMonitor.PauseWatch("Drawing Paths");

                // The brush overload fills the shape, hides its outline and records its name.
                SetRectangleShape(shape, brush);
            }
        }
        
        private void PPFillRegion(Brush brush, PointF[] pts)
        {
            DebugControl.performanceMonitor.ResumeWatch("Drawing Regions");
            // The region's points are clipped like a polyline, so each partly inside edge is
            // trimmed before the shape is built.
            PointF[] pts2 = ClipPolyLine(pts);
            // An empty list of clipped points adds no shape.
            if (pts2.Length == 0) { return; }
            // The clipped points become an open polyline, and the brush fill is then applied to
            // it.
            Microsoft.Office.Interop.PowerPoint.Shape sh = CreatePolyLineFromPoins(pts2, false);
            SetRectangleShape(sh, brush);
            nPaths++;
            DebugControl.performanceMonitor.PauseWatch("Drawing Paths");
        }
        
         //*****  This should do the trick... ****//
        private Microsoft.Office.Interop.PowerPoint.Shape CreatePolyLineFromPoins(PointF[] pts, bool isCurve)
        {
            // PowerPoint takes the points as an n by 2 array of slide coordinates, so each point
            // is converted and written as one row of X and Y.
            float[,] points = new float[pts.Length, 2];
            for (int i = 0; i < pts.Length; ++i)
            {
                PointF p1 = convertPoint(pts[i]);
                points[i, 0] = p1.X;
                points[i, 1] = p1.Y;
            }
            Microsoft.Office.Interop.PowerPoint.Shape sh = null;
            // isCurve chooses between a Bezier curve through the points and straight segments.
            if (isCurve)
            {
                // AddCurve reads the points as a start point followed by groups of three (two
                // control points and an end point), the same layout GraphicsPath uses for a single
                // Bezier figure.
                sh = parentSlide.Shapes.AddCurve(points);
            }
            else
            {
                // Straight segments join consecutive points in array order.
                sh = parentSlide.Shapes.AddPolyline(points);
            }
            return sh;
        }
        
        // Overloaded method to support two different Argument Non Integers
        // We should never arrive here!!
        
        //*****  This should do the trick... ****//
        private Microsoft.Office.Interop.PowerPoint.Shape CreatePolyLineFromPoins(Point[] pts, bool isCurve)
        {

            float[,] points = new float[pts.Length, 2];
            for (int i = 0; i < pts.Length; ++i)
            {
                Point p1 = convertPoint(pts[i]);
                points[i, 0] = p1.X;
                points[i, 1] = p1.Y;
            }
            Microsoft.Office.Interop.PowerPoint.Shape sh = null;
            if (isCurve)
            { //  A Curve ??!! WRONG! We do not do curves by now !!!
                sh = parentSlide.Shapes.AddPolyline(points);
            }
            else
            {
                sh = parentSlide.Shapes.AddPolyline(points);
            }
            return sh;
        }

        //*****  This should do the trick... if it weres not for useless extra parameters ****//
        private Microsoft.Office.Interop.PowerPoint.Shape CreatePolyLineFromPoins(Point[] pts, byte[] pointtypes)
        {
            Microsoft.Office.Interop.PowerPoint.Shape ppShape = null;
            Microsoft.Office.Interop.PowerPoint.FreeformBuilder fb = null;

            for (int i = 0; i < pts.Length; ++i)
            {
                float x = convertXCoordintate((float)pts[i].X);
                float y = convertYCoordintate((float)pts[i].Y);

                if (pointtypes[i] == (byte)System.Drawing.Drawing2D.PathPointType.Start || fb == null)
                {
                    fb = parentSlide.Shapes.BuildFreeform(Microsoft.Office.Core.MsoEditingType.msoEditingAuto, x, y);
                }
                else
                {
                    // Not Checking for start of a new graph
                    if ((pointtypes[i] & 2) == 0)
                    {
                        fb.AddNodes(Microsoft.Office.Core.MsoSegmentType.msoSegmentLine, Microsoft.Office.Core.MsoEditingType.msoEditingCorner,
                           x, y, 0, 0, 0, 0);
                    }
                    else
                    {
                        //Another SEgment of the curve
                        if((i+2) < pts.Length && ((pointtypes[i+1] & 2) != 0 &&
                            (pointtypes[i+2] & 2) != 0 )) 
                        {
                            float x1 = convertXCoordintate((float)pts[i+1].X);
                            float y1 = convertYCoordintate((float)pts[i+1].Y);
                            float x2 = convertXCoordintate((float)pts[i+2].X);
                            float y2 = convertYCoordintate((float)pts[i+2].Y);

                            fb.AddNodes(Microsoft.Office.Core.MsoSegmentType.msoSegmentCurve, Microsoft.Office.Core.MsoEditingType.msoEditingSmooth,
                                x, y, x1, y1, x2, y2);

                            i = i + 2;
                        }
                        else
                            fb.AddNodes(Microsoft.Office.Core.MsoSegmentType.msoSegmentLine, Microsoft.Office.Core.MsoEditingType.msoEditingSmooth,
                                       x, y, 0,0, 0, 0);
                    }
                }

                if ((pointtypes[i] & (byte)System.Drawing.Drawing2D.PathPointType.CloseSubpath) != 0)
                    { ppShape = fb.ConvertToShape(); }

                if ((pointtypes[i] & (byte)System.Drawing.Drawing2D.PathPointType.PathMarker) != 0)
                {
                    Logger.LogInfo("MARKER!!!", "What can I Do");
                }
            }
            return ppShape;
        }

        //*****  This should do the trick... if it weres not for useless extra parameters ****//
        private Microsoft.Office.Interop.PowerPoint.Shape CreatePolyLineFromPoins(PointF[] pts, byte[] pointtypes)
        {
            // Builds a freeform shape point by point for paths that mix lines and Beziers,
            // following the GraphicsPath type byte of each point.
            Microsoft.Office.Interop.PowerPoint.Shape ppShape = null;
            Microsoft.Office.Interop.PowerPoint.FreeformBuilder fb = null;

            for (int i = 0; i < pts.Length; ++i)
            {
                float x = convertXCoordintate((float)pts[i].X);
                float y = convertYCoordintate((float)pts[i].Y);

                // A start point, or a first point of any type, opens a new freeform builder at
                // that position; later points add nodes to it.
                if (pointtypes[i] == (byte)System.Drawing.Drawing2D.PathPointType.Start || fb == null)
                {
                    fb = parentSlide.Shapes.BuildFreeform(Microsoft.Office.Core.MsoEditingType.msoEditingAuto, x, y);
                }
                else
                {
                    // Not Checking for start of a new graph
                    if ((pointtypes[i] & 2) == 0)
                    {
                        // A point without the Bezier bit set adds a straight corner segment ending
                        // at that point.
                        fb.AddNodes(Microsoft.Office.Core.MsoSegmentType.msoSegmentLine, Microsoft.Office.Core.MsoEditingType.msoEditingCorner,
                           x, y, 0, 0, 0, 0);
                    }
                    else
                    {
                        //Another SEgment of the curve
                        if ((i + 2) < pts.Length && ((pointtypes[i + 1] & 2) != 0 &&
                            (pointtypes[i + 2] & 2) != 0))
                        {
                            // When this point and the next two are all Bezier points, the three
                            // are treated as one cubic segment: two control points and an end
                            // point.
                            float x1 = convertXCoordintate((float)pts[i + 1].X);
                            float y1 = convertYCoordintate((float)pts[i + 1].Y);
                            float x2 = convertXCoordintate((float)pts[i + 2].X);
                            float y2 = convertYCoordintate((float)pts[i + 2].Y);

                            fb.AddNodes(Microsoft.Office.Core.MsoSegmentType.msoSegmentCurve, Microsoft.Office.Core.MsoEditingType.msoEditingSmooth,
                                x, y, x1, y1, x2, y2);

                            // Skipping the two extra points keeps the loop aligned, so the next
                            // pass starts after this segment's end point.
                            i = i + 2;
                        }
                        else
                            fb.AddNodes(Microsoft.Office.Core.MsoSegmentType.msoSegmentLine, Microsoft.Office.Core.MsoEditingType.msoEditingSmooth,
                                       x, y, 0, 0, 0, 0);
                    }
                }

                // The close flag is checked on the last point consumed, which after a Bezier
                // segment is its end point. A close converts the builder into a shape, and a later
                // closed figure replaces the one stored, so the returned shape is the last closed
                // figure.
                if ((pointtypes[i] & (byte)System.Drawing.Drawing2D.PathPointType.CloseSubpath) != 0)
                { ppShape = fb.ConvertToShape(); }

                // Marker points are only logged; they add no node.
                if ((pointtypes[i] & (byte)System.Drawing.Drawing2D.PathPointType.PathMarker) != 0)
                {
                    Logger.LogInfo("MARKER!!!", "What can I Do");
                }
            }
            // A path that never closes is still converted, so an open figure returns a shape
            // instead of null.
            if (ppShape == null && fb != null)
                ppShape = fb.ConvertToShape();
            return ppShape;
        }

        private Microsoft.Office.Core.MsoTriState isPathCurve(byte[] pointtypes)
       {
            // Counts line and Bezier points to classify a path: only lines gives msoFalse, only
            // Beziers gives msoTrue, and both kinds, or neither, gives msoTriStateMixed.
            int CurveCounter = 0;
            int LinesCounter = 0;
            for (int i = 0; i < pointtypes.Length; ++i)
            {
                
                // Start points have type 0 and are skipped, so they count toward neither kind.
                if (pointtypes[i] > 0)
                {
                    // Bezier points carry the bit tested here (a Bezier type is 3), and flags such
                    // as CloseSubpath sit in higher bits, so a closing Bezier point still counts
                    // as a curve.
                    if ((pointtypes[i] & 2) != 0)
                    {
                        CurveCounter++;
                    }
                    else if ((pointtypes[i] & (byte)System.Drawing.Drawing2D.PathPointType.Line) != 0)
                    {
                        LinesCounter++;
                    }
                }
                // Quit the loop once we know for sure this is a mixed path
                if (CurveCounter > 0 && LinesCounter > 0) return Microsoft.Office.Core.MsoTriState.msoTriStateMixed;
            }
            
            // For example, types {0, 1, 1, 0x81} give three lines and no curves, so msoFalse: the
            // path is drawn as a plain polyline.
            if (CurveCounter == 0 && LinesCounter > 0)
            {
                return Microsoft.Office.Core.MsoTriState.msoFalse;
            }
            else if (CurveCounter > 0 && LinesCounter == 0)
            {
                return Microsoft.Office.Core.MsoTriState.msoTrue;
            }
            else
            {
                // Reached when the path has no line or Bezier points at all, such as a lone start
                // point; that path is then built by the freeform method.
                return Microsoft.Office.Core.MsoTriState.msoTriStateMixed;
            }
        }



        /// <summary>
        /// Draws STRING on PP.
        /// </summary>
        /// <param name="g"> The Graphins. NOT USED </param>
        /// <param name="s">String to Draw</param>
        /// <param name="font">Font to use</param>
        /// <param name="brush">Brush to use</param>
        /// <param name="RFl">Rectangle that contains the Label</param>
        /// <param name="fmt">Other parametres for string (case of labels) such as Top, Bottom, Left, Right, Bottom etc.</param>
        // Method Overloaded!
        private void PPDrawString1(  Graphics g, string s, Font font,
                                            Brush brush, RectangleF RFl,
                                            StringFormat fmt)
        {
        }

        private void PPDrawString2(Graphics g, string s, Font font,
                                            Brush brush, RectangleF RFl)
        {
        }

        Microsoft.Office.Interop.PowerPoint.Shape standardLabel;

        /// <summary>
        /// This method is being modified considerably as is the most used and most time consuming of
        /// all methods. Efficiency is critical!
        /// </summary>
        /// <param name="g"></param>
        /// <param name="s"></param>
        /// <param name="font"></param>
        /// <param name="b"></param>
        /// <param name="pt"></param>
        /// <param name="fmt"></param>
        private void PPDrawString3(Graphics g, string s, Font font,
                                            Brush b, PointF pt,  
                                            StringFormat fmt)
        {
            // Places one text label as a PowerPoint textbox whose position, size and rotation
            // follow the text as GDI+ would draw it at pt under the current transform.
            DebugControl.performanceMonitor.ResumeWatch("Drawing Labels");
            // The graphics passed in is replaced by the session's metafile graphics, so the
            // measurement and transform always come from that object.
            g = Wizard2004.Session.MetafileGraphics.Graphics;
            // The width limit of 100000 is wide enough that the measured size is the text's
            // single-line extent, matching the textbox's word wrap being off.
            SizeF fontSize = g.MeasureString(s, font, 100000, fmt);
            PointF[] ptf = new PointF[1] { pt };
            // Reading Transform returns a copy of the matrix, so the point is mapped into chart
            // space without changing the graphics state.
            g.Transform.TransformPoints(ptf);

            // Position and measured size are converted into slide points separately; the rotation
            // correction below needs both.
            var x = convertXCoordintate(ptf[0].X);
            var y = convertYCoordintate(ptf[0].Y);
            var width = convertWidth(fontSize.Width);
            var height = convertHeight(fontSize.Height);
            double angle = 0;
            // Obtain rotated correction values
            if (g.Transform.Elements[0] != 1.0f)
            {
                // there is a rotation
                x = x + width * g.Transform.Elements[0] / 2 -
                    height * g.Transform.Elements[1] / 2 - width / 2;
                // PowerPoint rotates a shape about its centre while GDI+ rotates text about its
                // origin, so Left and Top are shifted to put the rotated box where GDI+ would draw
                // it. At 90 degrees (cos 0, sin 1), with width 100 and height 20, Left becomes x -
                // 60 and Top y + 40, which places the centre at (x - 10, y + 50).
                y = y + width * g.Transform.Elements[1] / 2 +
                    height * g.Transform.Elements[0] / 2 - height / 2;
                // The angle comes from the sine entry of the matrix in degrees, so it always falls
                // between -90 and 90.
                angle = System.Math.Asin((System.Double)g.Transform.Elements[1]) * 180 / System.Math.PI;
            }

            // The bounds test uses the unrotated, transformed chart-space box with the measured
            // size.
            RectangleF r = new RectangleF(ptf[0], fontSize);
            // Only labels wholly inside the chart are drawn; a partly visible label is skipped
            // instead of trimmed.
            if (isElementInside(ref r) != Microsoft.Office.Core.MsoTriState.msoTrue)
            {
                DebugControl.performanceMonitor.PauseWatch("Drawing Labels");
                return;
            }
            Microsoft.Office.Interop.PowerPoint.Shape sh;
            // The first label on a drawing is created and fully formatted. Every later label is a
            // Duplicate of the previous one: margins and anchoring are inherited, and its size and
            // font are set where they differ from the previous label's.
            if (standardLabel == null)
            {
                // 1) First Instance of a label - Never Entered It before !
                DebugControl.performanceMonitor.ResumeWatch("Adding Labels");
                // The first label of a drawing is created at its measured size with horizontal
                // text.
                sh  = parentSlide.Shapes.AddTextbox(
                        Microsoft.Office.Core.MsoTextOrientation.msoTextOrientationHorizontal,
                        x, y, width, height);
                DebugControl.performanceMonitor.PauseWatch("Adding Labels");
                DebugControl.performanceMonitor.ResumeWatch("Formato debel");
                // Word wrap off and no auto size keep the box at the measured size, whatever the
                // text's length.
                sh.TextFrame.WordWrap = Microsoft.Office.Core.MsoTriState.msoFalse;
                sh.TextFrame.AutoSize = Microsoft.Office.Interop.PowerPoint.PpAutoSize.ppAutoSizeNone;
                sh.TextFrame.HorizontalAnchor = Microsoft.Office.Core.MsoHorizontalAnchor.msoAnchorNone;
                sh.TextFrame.VerticalAnchor = Microsoft.Office.Core.MsoVerticalAnchor.msoAnchorTop;
                DebugControl.performanceMonitor.PauseWatch("Formato debel");
                DebugControl.performanceMonitor.ResumeWatch("Add Text to label");
                // The text is set before the size because AutoSize is already off, so later height
                // and width settings are the final size.
                sh.TextFrame.TextRange.Text = s;
                DebugControl.performanceMonitor.PauseWatch("Add Text to label");
                DebugControl.performanceMonitor.ResumeWatch("Resize label");
                // Height and width are set again after the text, so the box ends at the measured
                // size.
                sh.Height = height;
                sh.Width = width;
                sh.Rotation = (float)angle;
                DebugControl.performanceMonitor.PauseWatch("Resize label");
                DebugControl.performanceMonitor.ResumeWatch("SetFont label");
                // The font is copied from the GDI+ font; Size uses SizeInPoints, so fonts given in
                // pixels or other units still come out in points.
                var ppFont = sh.TextFrame.TextRange.Font;
                ppFont.Name = font.Name;
                ppFont.Size = font.SizeInPoints;
                ppFont.Bold = font.Bold ? Microsoft.Office.Core.MsoTriState.msoTrue : Microsoft.Office.Core.MsoTriState.msoFalse;
                ppFont.Italic = font.Italic ? Microsoft.Office.Core.MsoTriState.msoTrue : Microsoft.Office.Core.MsoTriState.msoFalse;
                ppFont.Underline = font.Underline ? Microsoft.Office.Core.MsoTriState.msoTrue : Microsoft.Office.Core.MsoTriState.msoFalse;
                
                // The brush must be a SolidBrush here, or the cast throws; its colour is swapped
                // to Office's byte order like the fills.
                ppFont.Color.RGB = System.Drawing.Color.FromArgb(0,
                 ((System.Drawing.SolidBrush)b).Color.B,
                  ((System.Drawing.SolidBrush)b).Color.G,
                  ((System.Drawing.SolidBrush)b).Color.R).ToArgb();
                DebugControl.performanceMonitor.PauseWatch("SetFont label");
                DebugControl.performanceMonitor.ResumeWatch("Other operations with label");
                // Zero margins put the text at the box edges, so the box matches the measured text
                // size.
                sh.TextFrame.MarginBottom = 0;
                sh.TextFrame.MarginLeft = 0;
                sh.TextFrame.MarginRight = 0;
                sh.TextFrame.MarginTop = 0;
                DebugControl.performanceMonitor.PauseWatch("Other operations with label");
                // This label becomes the template that later labels duplicate.
                standardLabel = sh;
            }
            else
            {
                // 2) Already inserted a label into this graph, just duplicate and modify
                DebugControl.performanceMonitor.ResumeWatch("Adding Labels");
                // Duplicate returns a range indexed from 1, so [1] is the new copy; it keeps the
                // template's formatting but not its position.
                sh = standardLabel.Duplicate()[1];
                DebugControl.performanceMonitor.PauseWatch("Adding Labels");
                DebugControl.performanceMonitor.ResumeWatch("Add Text to label");
                sh.TextFrame.TextRange.Text = s;
                DebugControl.performanceMonitor.PauseWatch("Add Text to label");

                DebugControl.performanceMonitor.ResumeWatch("Resize label");
                // Top and Left are always set because the copy does not keep its original's
                // position.
                sh.Top = y;
                sh.Left = x;
                if (sh.Height != height) sh.Height = height;
                if (sh.Width != width) sh.Width = width;
                if (sh.Rotation != (float)angle)
                    sh.Rotation = (float)angle;
                DebugControl.performanceMonitor.PauseWatch("Resize label");
                DebugControl.performanceMonitor.ResumeWatch("SetFont label");
                var ppFont = sh.TextFrame.TextRange.Font;
                // Each font attribute is compared with the duplicate's and set only where this
                // label's differs.
                if (ppFont.Name != font.Name) ppFont.Name = font.Name;
                if (ppFont.Size != font.SizeInPoints) ppFont.Size = font.SizeInPoints;
                var bold = font.Bold ? Microsoft.Office.Core.MsoTriState.msoTrue : Microsoft.Office.Core.MsoTriState.msoFalse;
                if (ppFont.Bold != bold) ppFont.Bold = bold;
                var italic = font.Italic ? Microsoft.Office.Core.MsoTriState.msoTrue : Microsoft.Office.Core.MsoTriState.msoFalse;
                if (ppFont.Italic != italic) ppFont.Italic = italic;
                var underline = font.Underline ? Microsoft.Office.Core.MsoTriState.msoTrue : Microsoft.Office.Core.MsoTriState.msoFalse;
                if (ppFont.Underline != underline) ppFont.Underline = underline;
                var toRgb = Color.FromArgb(0,
                    ((System.Drawing.SolidBrush)b).Color.B,
                    ((System.Drawing.SolidBrush)b).Color.G,
                    ((System.Drawing.SolidBrush)b).Color.R).ToArgb();
                if (ppFont.Color.RGB != toRgb)
                    ppFont.Color.RGB = toRgb;
                DebugControl.performanceMonitor.PauseWatch("SetFont label");
                // The new label becomes the template, so the next duplicate starts from its size,
                // font and rotation.
                standardLabel = sh;
            }
            // Both branches record the label, so every textbox, the first included, is part of the
            // group.
            shapeList.Add(sh.Name);
            DebugControl.performanceMonitor.PauseWatch("Drawing Labels");
            nLables++;
        }


        // Method Overloaded!
        private void PPDrawString4(  Graphics g, string s, Font font,
                                             Brush brush, float x, float y,
                                             StringFormat fmt)
        {
        }

        // Method Overloaded!
        private void PPDrawString5(  Graphics g, string s, Font font,
                                             Brush brush, PointF pt)
        {
        }

        // Method Overloaded!
        private void PPDrawString6(  Graphics g, string s, Font font,
                                             Brush brush, float x, float y)
        {
        }

        // Method Overloaded!
        private void PPDrawEllipse1(  Pen pen, int x, int y, int w, int h)
        {
        }

        // Method Overloaded!
        private void PPDrawEllipse2(  Pen pen, Rectangle rect)
        {
        }

        // Method Overloaded!
        private void PPDrawEllipse3(  Pen pen, float x, float y, float h, float w)
        {
        }

        /// <summary>
        /// Draws an Elipse
        /// </summary>
        /// <param name="pen"></param>
        /// <param name="rect"></param>
        // Method Overloaded!
        private void PPDrawEllipse4(  Pen pen, RectangleF rect)
        {
            // Only an ellipse wholly outside the chart is skipped; a partly inside one is drawn as
            // an oval in its trimmed rectangle.
            if (isElementInside(ref rect) == Microsoft.Office.Core.MsoTriState.msoFalse) { return; }
            DebugControl.performanceMonitor.ResumeWatch("Drawing Rectangles");
            
            // The oval is added with the converted bounding box, the same way rectangles are
            // placed.
            var newRect = convertRectangle(rect);
            Microsoft.Office.Interop.PowerPoint.Shape sh = parentSlide.Shapes.AddShape(
                 Microsoft.Office.Core.MsoAutoShapeType.msoShapeOval,
                  newRect.Left, newRect.Top, newRect.Width, newRect.Height);

            // The pen overload gives a transparent fill with the pen's line and records the
            // shape's name; ellipses count toward the rectangle counter and timer.
            SetRectangleShape(sh, pen);
            nRectangles += 1;

            DebugControl.performanceMonitor.PauseWatch("Drawing Rectangles");
        }

        // Method Overloaded!
        private void PPFillEllipse1(  Brush brush, int x, int y, int w, int h)
        {
        }

        // Method Overloaded!
        private void PPFillEllipse2(  Brush brush, Rectangle rect)
        {
        }

        // Method Overloaded!
        private void PPFillEllipse3( Brush brush, float x, float y, float h, float w)
        {
        }

        /// <summary>
        /// Fill an Ellipse at (rect.x,rect.y) and 
        /// Size (rect.h,rect.w)
        /// </summary>
        /// <param name="brush">Brush to fill</param>
        /// <param name="rect">Rectrangle where it is inside</param>
        // Method Overloaded!
        private void PPFillEllipse4(  Brush brush, RectangleF rect)
        {
            // Unlike the outline form, a filled ellipse is drawn only when its whole bounding box
            // is inside the chart.
            if (isElementInside(ref rect) != Microsoft.Office.Core.MsoTriState.msoTrue) { return; }
            DebugControl.performanceMonitor.ResumeWatch("Drawing Rectangles");
            var r = convertRectangle(rect);
            Microsoft.Office.Interop.PowerPoint.Shape sh = parentSlide.Shapes.AddShape(
                 Microsoft.Office.Core.MsoAutoShapeType.msoShapeOval,
                  r.Left, r.Top, r.Width, r.Height);

            SetRectangleShape(sh, brush);
            nRectangles++;

            DebugControl.performanceMonitor.PauseWatch("Drawing Rectangles");
        }


 
        /// This methods  do not exist in Powerpoint - Or are Internal so not overideable


        /// <summary>
        /// This method checks whether the object fits in Chart allocation
        /// </summary>
        /// <param name="r">Rectangle Represeting a Label or a rectangle</param>
        /// <returns>-1 - False:  Outside chart
        ///           0 - Partially inside a Chart
        ///           1 - Inside Chart
        /// </returns>
        private Microsoft.Office.Core.MsoTriState isElementInside(ref RectangleF r)
        {
             // Contains also holds for a rectangle equal to the chart area or touching its edges
             // from inside, so such an element counts as fully inside.
             if (himerticRectange.Contains(r))
            {
                return Microsoft.Office.Core.MsoTriState.msoTrue;
            }
            else if (himerticRectange.IntersectsWith(r))
            {
                // A partly inside rectangle is trimmed in place to its overlap with the chart;
                // callers that pass their own rectangle by ref then draw only that part.
                r.Intersect(himerticRectange);
                return Microsoft.Office.Core.MsoTriState.msoTriStateMixed;
            }
            else
            {
                return Microsoft.Office.Core.MsoTriState.msoFalse;
            }
        }
         

        // Method Overloaded!
        private Microsoft.Office.Core.MsoTriState isElementInside(ref Rectangle r)
        {
            RectangleF v = (RectangleF)r;
            Microsoft.Office.Core.MsoTriState result = isElementInside(ref v);
            if (result == Microsoft.Office.Core.MsoTriState.msoTriStateMixed)
            {
                r.X = (int)v.X;
                r.Y = (int)v.Y;
                r.Width = (int)v.Width;
                r.Height = (int)v.Height;
            }
            return result;
        }

        /// <summary>
        /// Checks if an element is inside the drawable area of a cart
        /// </summary>
        /// <param name="p"></param>
        /// <param name="g"></param>
        /// <returns>
        //     -1  Not inside
        //      0  Partially inside
        //      1   inside
        private Microsoft.Office.Core.MsoTriState isElementInside(GraphicsPath p, Graphics g)
        {
            // A path is tested by the bounds of its region, measured with the given graphics.
            Region r = new Region(p);
            RectangleF s = r.GetBounds(g);
               // The trimmed bounds are discarded, so for paths only the classification is used.
               return isElementInside(ref s);
        }

        /// <summary>
        /// This method clips a Line within himeticrectangle.
        /// </summary>
        /// <param name="p1"> Initial point of line</param>
        /// <param name="p2"> Final point of line</param>
        /// <returns>-1  Outside of rectangle
        ///           0  Partially inside
        ///           1  inside
        private Microsoft.Office.Core.MsoTriState ClipLine(ref PointF p1 , ref PointF p2)
        {
            // Edges of the chart rectangle: x1 and x2 are left and right, y1 and y2 are top and
            // bottom.
            float x1 = himerticRectange.X,
                  x2 = himerticRectange.X + himerticRectange.Width,
                  y1 = himerticRectange.Y,
                  y2 = himerticRectange.Y + himerticRectange.Height;
            float xa, ya, xb, yb;
            xa = p1.X;
            xb = p2.X;
            ya = p1.Y;
            yb = p2.Y;

            // Both endpoints beyond the same edge means the segment cannot cross the chart, so it
            // is rejected with no change.
            if (xa < x1 && xb < x1 || xa > x2 && xb > x2 || ya < y1 && yb < y1 || ya > y2 && yb > y2)
            {
                return Microsoft.Office.Core.MsoTriState.msoFalse;
            }
            else if (xa > x1 && xa < x2 && xb > x1 && xb < x2 && ya > y1 && ya < y2 && yb > y1 && yb < y2)
            {
                // The inside test is strict, so a segment with an endpoint exactly on an edge
                // counts as partly inside and goes through the trimming below.
                return Microsoft.Office.Core.MsoTriState.msoTrue;
            }
            else
            {
                // Each branch moves the endpoint that lies beyond one edge onto that edge and
                // recomputes the other coordinate on the original line. With a 800 by 600 chart,
                // (-100,300) to (100,100) moves the first point to (0, -1 * 100 + 300) = (0,200).
                if(p1.X<x1 && p2.X>x1)
                {
                    p1.X = x1;
                    // The slope uses the untouched original coordinates, so later branches compute
                    // on the same line as earlier ones. This branch needs p1.X < x1 < p2.X, which
                    // rules out a vertical line and a zero divisor.
                    p1.Y = (yb - ya) / (xb - xa) * (x1 - xa) + ya;
                }

                if (p2.X < x1 && p1.X > x1)
                {
                    p2.X = x1;
                    p2.Y = (yb - ya) / (xb - xa) * (x1 - xa) + ya;
                }

                // The top edge is handled the same way with X solved from Y; its tests read points
                // already moved by the left-edge steps.
                if (p1.Y < y1 && p2.Y > y1)
                {
                    p1.Y = y1;
                    p1.X = (xb - xa) / (yb - ya) * (y1 - ya) + xa;
                }

                if (p2.Y < y1 && p1.Y > y1)
                {
                    p2.Y = y1;
                    p2.X = (xb - xa) / (yb - ya) * (y1 - ya) + xa;
                }

                // For the right edge, the endpoint beyond x2 is the one moved: p2 when the line
                // runs left to right, p1 in the next branch.
                if (p1.X < x2 && p2.X > x2)
                {
                    p2.X = x2;
                    p2.Y = (yb - ya) / (xb - xa) * (x2 - xa) + ya;
                }

                if (p2.X < x2 && p1.X > x2)
                {
                    p1.X = x2;
                    p1.Y = (yb - ya) / (xb - xa) * (x2 - xa) + ya;
                }

                if (p1.Y < y2 && p2.Y > y2)
                {
                    p2.Y = y2;
                    p2.X = (xb - xa) / (yb - ya) * (y2 - ya) + xa;
                }

                if (p2.Y < y2 && p1.Y > y2)
                {
                    p1.Y = y2;
                    p1.X = (xb - xa) / (yb - ya) * (y2 - ya) + xa;
                }

                // A partial result means the points were trimmed as far as these edge rules allow.
                return Microsoft.Office.Core.MsoTriState.msoTriStateMixed;
            }
        }

        /// <summary>
        /// Clips the Array.
        /// </summary>
        /// <param name="pts">Array of points</param>
        /// <returns>Clipped array</returns>
        private PointF[] ClipPolyLine(PointF[] pts)
        {
            // Collects the clipped points in drawing order; fewer than two input points give an
            // empty result, which every caller treats as nothing to draw.
            List<PointF> l = new List<PointF>();
            // Each segment is clipped on copies of its two points, so the next segment starts
            // from its own, unclipped point and the caller's array is left as it was. The clipped
            // pieces are still joined into one polyline.
            for (int i = 0; i < pts.Length-1; ++i)
            {
                // Each segment clips copies of its two points, so the next segment starts from its
                // own unclipped point.
                PointF p1 = pts[i], p2 = pts[i + 1];
                switch (ClipLine(ref p1, ref p2))
                {
                    case Microsoft.Office.Core.MsoTriState.msoTrue:
                        l.Add(p1);
                        // Inside segments add only their start point, except the last segment,
                        // which adds its end too. For A, B, C all inside the result is A, B, C.
                        if (i == pts.Length - 2) { l.Add(p2); }
                        break;
                    case Microsoft.Office.Core.MsoTriState.msoFalse:
                        break;
                    // A partly inside segment adds both of its clipped end points.
                    default:
                        // A trimmed segment adds both its ends. With A outside and B, C inside,
                        // the first segment adds A' and B, the second adds B and C, so the result
                        // is A', B, B, C.
                        l.Add(p1);
                        l.Add(p2);
                        break;
                }
            }
            // OUTPUT POINTS are the stating and ending points of a polyline to be calculated
            
            return l.ToArray();
        }


    }
}
