/*
 * Turns GDI+ drawing calls (rectangles, lines, polylines, paths, labels and ellipses) into native
 * Excel shapes on the worksheet that holds a given shape. StartExcelDrawing records two
 * rectangles: the chart area in drawing coordinates and the target shape's bounds on the sheet. It
 * then registers this instance's methods as delegates on WizDrawingUtilities and sets its DrawToPP
 * flag. Each drawing call clips its input against the chart area, scales it into the target
 * bounds, creates a shape and appends the shape's name to shapeList. EndPowerpointDrawing clears
 * the flag, logs counts and timings, and returns the first recorded shape. StartExcelDrawing must
 * run before any drawing call, and EndPowerpointDrawing after the last one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;

using Wizard2004;
using SYROREL.Utils.Debugging;
using DebugControl = SYROREL.Utils.Debugging.DebugControl;
using Font = System.Drawing.Font;

namespace WizardAddin
{
    /// <summary>
    /// Holds the state of one drawing session between StartExcelDrawing and EndPowerpointDrawing.
    /// All coordinate conversion and clipping read the two rectangles set at the start of that
    /// session.
    /// </summary>
    class ExcelWizardDrawing
    {
        /// <summary>
        /// Source drawing area, with its origin at (0,0) and the chart size. Clipping tests run
        /// against it, and conversions scale from it.
        /// </summary>
        private RectangleF himerticRectange;
        /// <summary>
        /// Target area on the worksheet, taken from the replaced shape's Left, Top, Width and
        /// Height. Every converted coordinate lands inside it.
        /// </summary>
        private RectangleF PPRectangle;
        /// <summary>
        /// Names of the created shapes in creation order. The cover shape is added first, so it is
        /// entry 0.
        /// </summary>
        private List<string> shapeList;
        private Worksheet parentSlide;
        /// <summary>
        /// Invisible rectangle covering the target area: its fill is fully transparent and it has
        /// no line.
        /// </summary>
        private Shape coverShape;

		/// <summary>
		/// Per-kind shape counts, used only in the summary log line. Ellipses are counted in
		/// nRectangles.
		/// </summary>
		private int nRectangles;
		private int nLines;
		private int nPaths;
		private int nLables;

        /// <summary>
        /// Most recently created label. Each new label is a Duplicate of it, so formatting set on
        /// the first label carries over to later ones.
        /// </summary>
        private Shape standardLabel;

        /// <summary>
        /// Returns the live list, not a copy, so a caller holding it sees shapes added later.
        /// </summary>
        public List<string> ShapeList
        {
            get { return this.shapeList; }
        }

		/// <summary>
		/// chartSize must be non-zero in both dimensions, because every conversion divides by it.
		/// OldShape.Parent is cast to Worksheet, so the shape must sit directly on a sheet.
		/// </summary>
		public void StartExcelDrawing(Shape OldShape, System.Drawing.SizeF chartSize)
		{
			PPRectangle = new RectangleF(OldShape.Left, OldShape.Top, OldShape.Width, OldShape.Height);
			himerticRectange = new RectangleF(new PointF(0, 0), chartSize);
			shapeList = new List<string>();

			nRectangles = 0;
			nLines = 0;
			nPaths = 0;
			nLables = 0;

			// Each timer is started and immediately paused. This lets the drawing methods bracket
			// their work with ResumeWatch and PauseWatch so that time accumulates across calls
			// until EndPowerpointDrawing stops and logs it.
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

			this.parentSlide = (Worksheet)OldShape.Parent;

			// The delegates point at methods that use parentSlide and shapeList, so both are
			// assigned before init runs.
			init();

			// Added before any drawn element, so it sits beneath them and becomes the shape that
			// EndPowerpointDrawing returns.
			coverShape = parentSlide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, OldShape.Left, OldShape.Top, OldShape.Width, OldShape.Height);
			coverShape.Fill.Transparency = 1;
			coverShape.Line.Visible = MsoTriState.msoFalse;
			shapeList.Add(coverShape.Name);

			// Set after init, so the flag is raised only once every delegate is in place.
			WizDrawingUtilities.DrawToPP = true;

            standardLabel = null;
		}

		/// <summary>
		/// Timers are stopped in the reverse order of their start.
		/// </summary>
		public Shape EndPowerpointDrawing()
		{
			WizDrawingUtilities.DrawToPP = false;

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

            // Cleared so that a later session never duplicates a label from this session's sheet.
            standardLabel = null;

			Logger.LogVerbose("Drawing powerpoint objects", String.Format("{0} Rectangles, {1} Lines, {2} Paths, {3} Labels. Total  {4} Elements",
				nRectangles, nLines, nPaths, nLables, shapeList.Count));

			// After StartExcelDrawing the list holds at least the cover shape. The lookup is by
			// name, through the sheet's Shapes collection.
			if (shapeList.Count == 0)
				return null;

			return parentSlide.Shapes.Item(shapeList[0]);
		}

		#region Transform point/rectangle
		/// <summary>
		/// Maps a chart x into sheet points by offset and scale. Example: a chart 1000 wide and a
		/// target at Left 50 with Width 200 turn x=500 into 50 + 500*200/1000 = 150.
		/// </summary>
		private float convertXCoordintate(float x)
		{
			return PPRectangle.X + (x - himerticRectange.X) * PPRectangle.Width / (himerticRectange.Width);
		}

		/// <summary>
		/// Truncates the target origin and the scaled offset separately. Example: with target X
		/// 50.7, 50 + (int)99.9 gives 149, while the float overload gives 150.6.
		/// </summary>
		private int convertXCoordintate(int x)
		{
			return (int)PPRectangle.X + (int)((x - himerticRectange.X) * PPRectangle.Width / himerticRectange.Width);
		}

		private float convertYCoordintate(float y)
		{
			return PPRectangle.Y + (y - himerticRectange.Y) * PPRectangle.Height / (himerticRectange.Height);
		}

		private int convertYCoordintate(int y)
		{
			return (int)PPRectangle.Y + (int)((y - himerticRectange.Y) * PPRectangle.Height / himerticRectange.Height);
		}

		/// <summary>
		/// Scales a length without any offset. Use this for sizes and the coordinate functions for
		/// positions.
		/// </summary>
		private float convertWidth(float width)
		{
			return width * PPRectangle.Width / himerticRectange.Width;
		}

		private int convertWidth(int width)
		{
			return (int)(width * PPRectangle.Width / himerticRectange.Width);
		}

		private float convertHeight(float height)
		{
			return height * PPRectangle.Height / himerticRectange.Height;
		}

		private int convertHeight(int height)
		{
			return (int)(height * PPRectangle.Height / himerticRectange.Height);
		}

		private PointF convertPoint(PointF point)
		{
			float x = convertXCoordintate(point.X);
			float y = convertYCoordintate(point.Y);
			return new PointF(x, y);
		}

		private Point convertPoint(Point point)
		{
			int x = convertXCoordintate(point.X);
			int y = convertYCoordintate(point.Y);
			return new Point(x, y);
		}

		private RectangleF convertRectangle(RectangleF r)
		{
			return new RectangleF(convertXCoordintate(r.X), convertYCoordintate(r.Y), convertWidth(r.Width), convertHeight(r.Height));
		}

		private Rectangle convertRectangle(Rectangle r)
		{
			return new Rectangle(convertXCoordintate(r.X), convertYCoordintate(r.Y), convertWidth(r.Width), convertHeight(r.Height));
		}
		#endregion

		/// <summary>
		/// Assigns each drawing method of this instance to a static delegate field on
		/// WizDrawingUtilities. The instance that called init most recently is the one those fields
		/// reach.
		/// </summary>
		public void init()
		{
			WizDrawingUtilities.PPDrawRectangle1 = new WizDrawingUtilities.PPDrawRectangleMethod1(PPDrawRectangle1);
			WizDrawingUtilities.PPDrawRectangle2 = new WizDrawingUtilities.PPDrawRectangleMethod2(PPDrawRectangle2);
			WizDrawingUtilities.PPDrawRectangle3 = new WizDrawingUtilities.PPDrawRectangleMethod3(PPDrawRectangle3);
			WizDrawingUtilities.PPDrawRectangle4 = new WizDrawingUtilities.PPDrawRectangleMethod4(PPDrawRectangle4);
			WizDrawingUtilities.PPFillRectangle1 = new WizDrawingUtilities.PPFillRectangleMethod1(PPFillRectangle1);
			WizDrawingUtilities.PPFillRectangle2 = new WizDrawingUtilities.PPFillRectangleMethod2(PPFillRectangle2);
			WizDrawingUtilities.PPFillRectangle3 = new WizDrawingUtilities.PPFillRectangleMethod3(PPFillRectangle3);
			WizDrawingUtilities.PPFillRectangle4 = new WizDrawingUtilities.PPFillRectangleMethod4(PPFillRectangle4);
			WizDrawingUtilities.PPDrawLine1 = new WizDrawingUtilities.PPDrawLineMethod1(PPDrawLine1);
			WizDrawingUtilities.PPDrawLine2 = new WizDrawingUtilities.PPDrawLineMethod2(PPDrawLine2);
			WizDrawingUtilities.PPDrawLine3 = new WizDrawingUtilities.PPDrawLineMethod3(PPDrawLine3);
			WizDrawingUtilities.PPDrawLine4 = new WizDrawingUtilities.PPDrawLineMethod4(PPDrawLine4);
			WizDrawingUtilities.PPDrawLines1 = new WizDrawingUtilities.PPDrawLinesMethod1(PPDrawLines1);
			WizDrawingUtilities.PPDrawLines2 = new WizDrawingUtilities.PPDrawLinesMethod2(PPDrawLines2);
			WizDrawingUtilities.PPDrawPath = new WizDrawingUtilities.PPDrawPathMethod(PPDrawPath);
			WizDrawingUtilities.PPFillPath = new WizDrawingUtilities.PPFillPathMethod(PPFillPath);
			WizDrawingUtilities.PPDrawString1 = new WizDrawingUtilities.PPDrawStringMethod1(PPDrawString1);
			WizDrawingUtilities.PPDrawString2 = new WizDrawingUtilities.PPDrawStringMethod2(PPDrawString2);
			WizDrawingUtilities.PPDrawString3 = new WizDrawingUtilities.PPDrawStringMethod3(PPDrawString3);
			WizDrawingUtilities.PPDrawString4 = new WizDrawingUtilities.PPDrawStringMethod4(PPDrawString4);
			WizDrawingUtilities.PPDrawString5 = new WizDrawingUtilities.PPDrawStringMethod5(PPDrawString5);
			WizDrawingUtilities.PPDrawString6 = new WizDrawingUtilities.PPDrawStringMethod6(PPDrawString6);
			WizDrawingUtilities.PPDrawEllipse1 = new WizDrawingUtilities.PPDrawEllipseMethod1(PPDrawEllipse1);
			WizDrawingUtilities.PPDrawEllipse2 = new WizDrawingUtilities.PPDrawEllipseMethod2(PPDrawEllipse2);
			WizDrawingUtilities.PPDrawEllipse3 = new WizDrawingUtilities.PPDrawEllipseMethod3(PPDrawEllipse3);
			WizDrawingUtilities.PPDrawEllipse4 = new WizDrawingUtilities.PPDrawEllipseMethod4(PPDrawEllipse4);
			WizDrawingUtilities.PPFillEllipse1 = new WizDrawingUtilities.PPFillEllipseMethod1(PPFillEllipse1);
			WizDrawingUtilities.PPFillEllipse2 = new WizDrawingUtilities.PPFillEllipseMethod2(PPFillEllipse2);
			WizDrawingUtilities.PPFillEllipse3 = new WizDrawingUtilities.PPFillEllipseMethod3(PPFillEllipse3);
			WizDrawingUtilities.PPFillEllipse4 = new WizDrawingUtilities.PPFillEllipseMethod4(PPFillEllipse4);
			WizDrawingUtilities.PPFillRegion = new WizDrawingUtilities.PPFillRegionMethod(PPFillRegion);
		}

		#region Draw/Fill rectangles
		private void PPDrawRectangle1(Pen p, int x, int y, int width, int height)
		{
			PPDrawRectangle4(p, new RectangleF(x, y, width, height));
		}

		private void PPDrawRectangle2(Pen p, float x, float y, float width, float height)
		{
			PPDrawRectangle4(p, new RectangleF(x, y, width, height));
		}

		private void PPDrawRectangle3(Pen p, Rectangle rect)
		{
			PPDrawRectangle4(p, rect);
		}

		/// <summary>
		/// All rectangle overloads funnel here. A rectangle entirely outside the chart area is
		/// dropped. One that is partly outside is clipped to the area, so its outline is drawn
		/// along the clip edge.
		/// </summary>
		private void PPDrawRectangle4(Pen p, RectangleF rect)
		{
			if (isElementInside(ref rect) == MsoTriState.msoFalse)
				return;

			DebugControl.performanceMonitor.ResumeWatch("Drawing Rectangles");

			RectangleF convertedRectangle = convertRectangle(rect);
			Shape shape = parentSlide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, convertedRectangle.Left, convertedRectangle.Top, convertedRectangle.Width, convertedRectangle.Height);
			SetRectangleShape(shape, p);

			nRectangles++;

			DebugControl.performanceMonitor.PauseWatch("Drawing Rectangles");
		}

		/// <summary>
		/// Outline-only style: the fill is fully transparent, and SetLineShape applies the pen and
		/// records the shape's name.
		/// </summary>
		private void SetRectangleShape(Shape sh, Pen p)
		{
			sh.Line.Style = MsoLineStyle.msoLineSingle;

			sh.Fill.Transparency = 1;

			SetLineShape(sh, p);
		}

		private void PPFillRectangle1(Brush brush, int x, int y, int width, int height)
		{
			PPFillRectangle4(brush, new RectangleF(x, y, width, height));
		}

		private void PPFillRectangle2(Brush brush, float x, float y, float width, float height)
		{
			PPFillRectangle4(brush, new RectangleF(x, y, width, height));
		}

		private void PPFillRectangle3(Brush brush, Rectangle rect)
		{
			PPFillRectangle4(brush, rect);
		}

		private void PPFillRectangle4(Brush brush, RectangleF rect)
		{
			if (isElementInside(ref rect) == MsoTriState.msoFalse)
				return;

			DebugControl.performanceMonitor.ResumeWatch("Drawing Rectangles");

			RectangleF convertedRectangle = convertRectangle(rect);
			Shape shape = parentSlide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, convertedRectangle.Left, convertedRectangle.Top, convertedRectangle.Width, convertedRectangle.Height);
			SetRectangleShape(shape, brush);

			nRectangles++;

			DebugControl.performanceMonitor.PauseWatch("Drawing Rectangles");
		}

		/// <summary>
		/// Fill-only style: the line is hidden. A solid or hatch brush sets the fill, and the
		/// shape's name is recorded.
		/// </summary>
		private void SetRectangleShape(Shape sh, Brush b)
		{
			sh.Line.Weight = 0;
			sh.Line.Visible = MsoTriState.msoFalse;

			if (b is SolidBrush)
			{
				sh.Fill.Solid();
				// Office colour values are 0x00BBGGRR, so the red and blue channels are swapped
				// and alpha is forced to 0. Example: pure red (255,0,0) becomes
				// FromArgb(0,0,0,255).ToArgb(), which is 255.
				sh.Fill.ForeColor.RGB = Color.FromArgb(0, ((SolidBrush)b).Color.B, ((SolidBrush)b).Color.G, ((SolidBrush)b).Color.R).ToArgb();
			}

			if (b is HatchBrush)
			{
				HatchStyle hs =  ((HatchBrush)b).HatchStyle;
				Color fc = ((HatchBrush)b).ForegroundColor;
				Color bc = ((HatchBrush)b).BackgroundColor;

				sh.Fill.Patterned(Hatchstyle2PatternType(hs));
				sh.Fill.ForeColor.RGB = Color.FromArgb(0, fc.B, fc.G, fc.R).ToArgb();
				sh.Fill.BackColor.RGB = Color.FromArgb(0, bc.B, bc.G, bc.R).ToArgb();
			}
		
			// For a brush that is neither a SolidBrush nor a HatchBrush, the shape keeps the
			// sheet's default fill, now made opaque.
			sh.Fill.Transparency = 0;

			shapeList.Add(sh.Name);
		}

		/// <summary>
		/// Translates GDI+ hatch styles into Office pattern types one by one.
		/// </summary>
		private MsoPatternType Hatchstyle2PatternType(HatchStyle hs)
		{
			switch (hs)
			{
				case (HatchStyle.Cross): return MsoPatternType.msoPatternCross;
				case (HatchStyle.ForwardDiagonal): return MsoPatternType.msoPatternDownwardDiagonal;
				case (HatchStyle.BackwardDiagonal): return MsoPatternType.msoPatternUpwardDiagonal;
				case (HatchStyle.Percent05): return MsoPatternType.msoPattern5Percent;
				case (HatchStyle.Percent90): return MsoPatternType.msoPattern90Percent;
				case (HatchStyle.DarkHorizontal): return MsoPatternType.msoPatternDarkHorizontal;
				case (HatchStyle.DarkVertical): return MsoPatternType.msoPatternDarkVertical;
				case (HatchStyle.DashedDownwardDiagonal): return MsoPatternType.msoPatternDashedDownwardDiagonal;
				case (HatchStyle.DashedHorizontal): return MsoPatternType.msoPatternDashedHorizontal;
				case (HatchStyle.DashedUpwardDiagonal): return MsoPatternType.msoPatternDashedUpwardDiagonal;
				case (HatchStyle.DashedVertical): return MsoPatternType.msoPatternDashedVertical;
				case (HatchStyle.DiagonalCross): return MsoPatternType.msoPatternDiagonalCross;
				case (HatchStyle.DottedDiamond): return MsoPatternType.msoPatternDottedDiamond;
				case (HatchStyle.DottedGrid): return MsoPatternType.msoPatternDottedGrid;
				case (HatchStyle.Horizontal): return MsoPatternType.msoPatternHorizontal;
				case (HatchStyle.LightDownwardDiagonal): return MsoPatternType.msoPatternLightDownwardDiagonal;
				case (HatchStyle.LightVertical): return MsoPatternType.msoPatternLightVertical;
				case (HatchStyle.Vertical): return MsoPatternType.msoPatternVertical;
				case (HatchStyle.WideUpwardDiagonal): return MsoPatternType.msoPatternWideUpwardDiagonal;
				case (HatchStyle.WideDownwardDiagonal): return MsoPatternType.msoPatternWideDownwardDiagonal;
				// Any style not listed above passes its numeric HatchStyle value through unchanged
				// as a pattern type.
				default: return (MsoPatternType)hs;
			}
		}
		#endregion

		#region Draw/fill Lines

		private void PPDrawLine1(Pen pen, Point pt1, Point pt2)
		{
			PPDrawLine2(pen, pt1, pt2);
		}

		/// <summary>
		/// All line overloads funnel here. The endpoints are clipped in chart coordinates before
		/// conversion, so only the visible part becomes a shape.
		/// </summary>
		private void PPDrawLine2(Pen pen, PointF pt1, PointF pt2)
		{
			DebugControl.performanceMonitor.ResumeWatch("Drawing Lines");

			// Both msoTrue (wholly inside) and msoTriStateMixed (clipped) draw a line. Only
			// msoFalse skips it.
			bool line_result = ClipLine(ref pt1, ref pt2) == MsoTriState.msoTrue;

			if (line_result == false)
				return;

			PointF convertedPoint1 = convertPoint(pt1);
			PointF convertedPoint2 = convertPoint(pt2);

			Shape shape = parentSlide.Shapes.AddLine(convertedPoint1.X, convertedPoint1.Y, convertedPoint2.X, convertedPoint2.Y);
			SetLineShape(shape, pen);

			nLines++;

			DebugControl.performanceMonitor.PauseWatch("Drawing Lines");
		}

		private void PPDrawLine3(Pen p, int x1, int y1, int x2, int y2)
		{
			PPDrawLine2(p, new PointF(x1, y1), new PointF(x2, y2));
		}

		private void PPDrawLine4(Pen p, float x1, float y1, float x2, float y2)
		{
			PPDrawLine2(p, new PointF(x1, y1), new PointF(x2, y2));
		}

		/// <summary>
		/// Applies the pen's width, colour, dash style and arrow caps to the shape's line, then
		/// records the shape's name. Every pen-drawn shape passes through here.
		/// </summary>
		private void SetLineShape(Shape sh, Pen p)
		{
			DebugControl.performanceMonitor.ResumeWatch("Formatting Lines");

			// The pen width is treated as a chart-space length and passed through
			// Conv.HiMetricsToPixel.
			sh.Line.Weight = Wizard2004.Conv.HiMetricsToPixel(p.Width);
			sh.Line.ForeColor.RGB = Color.FromArgb(0, p.Color.B, p.Color.G, p.Color.R).ToArgb();

			DashStyle ds = p.DashStyle;
			// Dash styles without a case here, such as DashDotDot, leave the line's dash style as
			// it was.
			switch (ds)
			{
				case DashStyle.Solid:
					sh.Line.DashStyle = MsoLineDashStyle.msoLineSolid;
					break;
				case DashStyle.Dash:
					sh.Line.DashStyle = MsoLineDashStyle.msoLineSysDash;
					break;
				case DashStyle.Dot:
					sh.Line.DashStyle = MsoLineDashStyle.msoLineSysDot;
					break;
				case DashStyle.DashDot:
					sh.Line.DashStyle = MsoLineDashStyle.msoLineSysDashDot;
					break;
				// Only the first two entries of the custom pattern are compared. A match with
				// LineStyle's default dash pattern gives a long dash, and every other pattern
				// gives msoLineDash.
				case DashStyle.Custom:
					float[] dp = p.DashPattern;
					float[] DefDash = LineStyle.DefaultDashPattern();
					float[] DefDot = LineStyle.DefaultDotPattern();
					float[] DefDashDot = new float[] { 4, 6, 4, 6 };
					if (dp[0] == DefDash[0] && dp[1] == DefDash[1])
					{
						sh.Line.DashStyle = MsoLineDashStyle.msoLineLongDash;
					}
					else if (dp[0] == DefDot[0] && dp[1] == DefDot[1])
					{
						sh.Line.DashStyle = MsoLineDashStyle.msoLineDash;
					}
					else if (dp[0] == DefDashDot[0] && dp[1] == DefDashDot[1])
					{
						sh.Line.DashStyle = MsoLineDashStyle.msoLineDash;
					}
					else
					{
						sh.Line.DashStyle = MsoLineDashStyle.msoLineDash;
					}
					break;
			}

			// Reading CustomEndCap or casting it can throw. Any exception is swallowed and leaves
			// endCap null, so only a pen whose cap is an AdjustableArrowCap gets a long,
			// medium-width triangle arrowhead.
			AdjustableArrowCap endCap = null;
			try
			{
				endCap = (System.Drawing.Drawing2D.AdjustableArrowCap)(p.CustomEndCap);
			}
			catch
			{ }
			if (endCap != null)
			{
				sh.Line.EndArrowheadLength = MsoArrowheadLength.msoArrowheadLong;
				sh.Line.EndArrowheadStyle = MsoArrowheadStyle.msoArrowheadTriangle;
				sh.Line.EndArrowheadWidth = MsoArrowheadWidth.msoArrowheadWidthMedium;
			}
			endCap = null;
			try
			{
				endCap = (System.Drawing.Drawing2D.AdjustableArrowCap)(p.CustomStartCap);
			}
			catch
			{ }
			// The same check runs for the start cap, which gets a short, wide triangle arrowhead.
			if (endCap != null)
			{
				sh.Line.BeginArrowheadLength = MsoArrowheadLength.msoArrowheadShort;
				sh.Line.BeginArrowheadStyle = MsoArrowheadStyle.msoArrowheadTriangle;
				sh.Line.BeginArrowheadWidth = MsoArrowheadWidth.msoArrowheadWide;
			}

			shapeList.Add(sh.Name);

			DebugControl.performanceMonitor.PauseWatch("Formatting Lines");
		}
		#endregion

		#region Draw Path
		/// <summary>
		/// Integer points are widened to PointF, clipped as a polyline and drawn as a single
		/// straight-segment polyline.
		/// </summary>
		private void PPDrawLines1(Pen p, Point[] pts)
		{
			DebugControl.performanceMonitor.ResumeWatch("Drawing Paths");

			PointF[] ptfs = new PointF[pts.Length];
			for (int i = 0; i < pts.Length; i++)
				ptfs[i] = pts[i];

			// An empty result means fewer than two points, or every segment lying outside the
			// chart area.
			PointF[] pts_new = ClipPolyLine(ptfs);
			if (pts_new.Length == 0)
				return;
			Shape shape = CreatePolyLineFromPoins(pts_new, false);
			SetLineShape(shape, p);

			nPaths++;

			DebugControl.performanceMonitor.PauseWatch("Drawing Paths");
		}

		/// <summary>
		/// Same as PPDrawLines1, but the timer resumes only after an empty clip result has been
		/// ruled out.
		/// </summary>
		private void PPDrawLines2(Pen p, PointF[] pts)
		{
			PointF[] pts_new = ClipPolyLine(pts);
			if (pts_new.Length == 0)
				return;
			DebugControl.performanceMonitor.ResumeWatch("Drawing Paths");

			Shape shape = CreatePolyLineFromPoins(pts_new, false);
			SetLineShape(shape, p);

			nPaths++;

			DebugControl.performanceMonitor.PauseWatch("Drawing Paths");
		}

		/// <summary>
		/// Unlike rectangles and lines, a path is drawn only when its bounds lie wholly inside the
		/// chart area. A path that is partly outside is skipped, not clipped.
		/// </summary>
		private void PPDrawPath(Pen p, GraphicsPath path, Graphics g)
		{
			if (isElementInside(path, g) != MsoTriState.msoTrue)
				return;

			if (path.PointCount > 0)
			{
				DebugControl.performanceMonitor.ResumeWatch("Drawing Paths");

				Shape shape = null;

				// A pure Bezier path becomes a curve and a pure straight path becomes a polyline.
				// A mixed path, or one with only start points, is rebuilt node by node with a
				// freeform builder.
				switch (isPathCurve(path.PathTypes))
				{
					// GDI+ stores a Bezier figure as a start point followed by three points per
					// segment, the same layout that AddCurve takes.
					case (MsoTriState.msoTrue):
						{
							shape = CreatePolyLineFromPoins(path.PathPoints, true);
							shape.Line.Style = MsoLineStyle.msoLineSingle;
							break;
						}
					case (MsoTriState.msoFalse):
						{
							shape = CreatePolyLineFromPoins(path.PathPoints, false);
							shape.Line.Style = MsoLineStyle.msoLineSingle;
							break;
						}
					default:
						{
							// The mixed case also adds a separate straight line from the path's
							// first point to its last. That line is clipped, recorded and counted
							// as a line on its own.
							shape = CreatePolyLineFromPoins(path.PathPoints, path.PathTypes);
							// Drawing the base lines of the priravio graph
							this.PPDrawLine2(p, path.PathPoints[0], path.PathPoints[path.PathPoints.Length - 1]);
							break;
						}
				}

				// A drawn path shows only its outline.
				shape.Fill.Transparency = 1;
				SetLineShape(shape, p);

				nPaths++;

				DebugControl.performanceMonitor.PauseWatch("Drawing Paths");
			}
		}

		/// <summary>
		/// Builds the shape the same way as PPDrawPath, including the wholly-inside requirement,
		/// then fills it with the brush and hides its line.
		/// </summary>
		private void PPFillPath(Brush brush, GraphicsPath path, Graphics g)
		{
			if (isElementInside(path, g) != MsoTriState.msoTrue)
				return;

			if (path.PointCount > 0)
			{
				DebugControl.performanceMonitor.ResumeWatch("Drawing Paths");

				Shape shape = null;
				switch (isPathCurve(path.PathTypes))
				{
					case (MsoTriState.msoTrue):
						{
							shape = CreatePolyLineFromPoins(path.PathPoints, true);
							break;
						}
					case (MsoTriState.msoFalse):
						{
							shape = CreatePolyLineFromPoins(path.PathPoints, false);
							break;
						}
					default:
						{
							shape = CreatePolyLineFromPoins(path.PathPoints, path.PathTypes);
							break;
						}
				}
				
				nPaths++;

				// The timer is paused before fill formatting, so the time spent on the fill is not
				// counted under Drawing Paths.
				DebugControl.performanceMonitor.PauseWatch("Drawing Paths");
				
				SetRectangleShape(shape, brush);
			}
		}

		/// <summary>
		/// The points are clipped as an open polyline, not as a polygon, and the clipped list is
		/// then filled as a polyline shape.
		/// </summary>
		private void PPFillRegion(Brush brush, PointF[] pts)
		{
			DebugControl.performanceMonitor.ResumeWatch("Drawing Regions");

			// An empty list of clipped points adds no shape.
			PointF[] pts_new = ClipPolyLine(pts);
			if (pts_new.Length == 0)
				return;
			Shape sh = CreatePolyLineFromPoins(pts_new, false);
			SetRectangleShape(sh, brush);

			nPaths++;
			DebugControl.performanceMonitor.PauseWatch("Drawing Paths");
		}

		/// <summary>
		/// Converts every point to sheet coordinates into the n-by-2 array that the Shapes API
		/// takes. It then adds either a Bezier curve or a straight polyline.
		/// </summary>
		private Shape CreatePolyLineFromPoins(PointF[] pts, bool isCurve)
		{
			float[,] shapePoints = new float[pts.Length, 2];

			for (int i = 0; i < pts.Length; i++)
			{
				PointF pnt = convertPoint(pts[i]);
				shapePoints[i, 0] = pnt.X;
				shapePoints[i, 1] = pnt.Y;
			}

			Shape shape = null;

			if (isCurve)
				shape = parentSlide.Shapes.AddCurve(shapePoints);
			else
				shape = parentSlide.Shapes.AddPolyline(shapePoints);

			return shape;
		}

		/// <summary>
		/// Integer variant: points are converted with the truncating int overloads, and both
		/// branches add a polyline.
		/// </summary>
		private Shape CreatePolyLineFromPoins(Point[] pts, bool isCurve)
		{
			float[,] shapePoints = new float[pts.Length, 2];

			for (int i = 0; i < pts.Length; i++)
			{
				Point pnt = convertPoint(pts[i]);
				shapePoints[i, 0] = pnt.X;
				shapePoints[i, 1] = pnt.Y;
			}

			Shape shape = null;

			if (isCurve)
				shape = parentSlide.Shapes.AddPolyline(shapePoints);
			else
				shape = parentSlide.Shapes.AddPolyline(shapePoints);

			return shape;
		}

		/// <summary>
		/// Walks GDI+ path point types and feeds them to a freeform builder. In each type byte, bit
		/// 0x02 marks a Bezier point, 0x80 closes a figure and 0x20 is a marker. The returned shape
		/// is the last one converted, or null when no point carries the close flag.
		/// </summary>
		private Shape CreatePolyLineFromPoins(Point[] pts, byte[] pointtypes)
		{
			Shape shape = null;
			FreeformBuilder freeFormBuilder = null;

			for (int i = 0; i < pts.Length; i++)
			{
				float x = convertXCoordintate((float)pts[i].X);
				float y = convertYCoordintate((float)pts[i].Y);
				// A start point (type 0) or the first point begins a new builder anchored at that
				// point. An earlier builder that was never converted is dropped.
				if ((pointtypes[i] == 0) || (freeFormBuilder == null))
				{
					freeFormBuilder = parentSlide.Shapes.BuildFreeform(MsoEditingType.msoEditingAuto, x, y);
				}
				else
				{
					// A type without the Bezier bit is a straight segment ending at this point.
					if ((pointtypes[i] & 0x02) == 0)
					{
						// Line To
						freeFormBuilder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x, y);
					}
					else
					{
						// A Bezier point and the next two, which GDI+ stores as two control points
						// and then the end point, become one curve node. i then skips the two
						// points it consumed. With fewer than three Bezier points left, a straight
						// segment is used.
						if (i + 2 < pts.Length && (pointtypes[i + 1] & 2) != 0 && (pointtypes[i + 2] & 2) != 0)
						{
							// Curve To
							float x1 = convertXCoordintate((float)pts[i + 1].X);
							float y1 = convertYCoordintate((float)pts[i + 1].Y);
							float x2 = convertXCoordintate((float)pts[i + 2].X);
							float y2 = convertYCoordintate((float)pts[i + 2].Y);
							freeFormBuilder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingSmooth, x, y, x1, y1, x2, y2);
							i += 2;
						}
						else
						{
							// Line To
							freeFormBuilder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingSmooth, x, y);
						}
					}
				}

				// The close flag sits on a figure's last point, which after the skip is pts[i], so
				// the figure is converted here. Each closed figure becomes its own shape.
				if ((pointtypes[i] & 0x80) != 0)
				{
					shape = freeFormBuilder.ConvertToShape();
				}

				// Marker points are only logged and add nothing to the shape.
				if ((pointtypes[i] & 0x20) != 0)
				{
					Logger.LogInfo("MARKER!!!", "What can I Do");
				}
			}

			return shape;
		}

		/// <summary>
		/// Float variant of the builder walk, used for GraphicsPath.PathPoints.
		/// </summary>
		private Shape CreatePolyLineFromPoins(PointF[] pts, byte[] pointtypes)
		{
			Shape shape = null;
			FreeformBuilder freeFormBuilder = null;

			for (int i = 0; i < pts.Length; i++)
			{
				float x = convertXCoordintate(pts[i].X);
				float y = convertYCoordintate(pts[i].Y);
				if ((pointtypes[i] == 0) || (freeFormBuilder == null))
				{
					freeFormBuilder = parentSlide.Shapes.BuildFreeform(MsoEditingType.msoEditingAuto, x,  y);
				}
				else
				{
					if ((pointtypes[i] & 0x02) == 0)
					{
						// Line To
						freeFormBuilder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x, y);
					}
					else
					{
						if (i + 2 < pts.Length && (pointtypes[i + 1] & 2) != 0 && (pointtypes[i + 2] & 2) != 0)
						{
							// Curve To
							float x1 = convertXCoordintate(pts[i+1].X);
							float y1 = convertYCoordintate(pts[i + 1].Y);
							float x2 = convertXCoordintate(pts[i + 2].X);
							float y2 = convertYCoordintate(pts[i + 2].Y);
							freeFormBuilder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingSmooth, x, y, x1, y1, x2, y2);
							i += 2;
						}
						else
						{
							// Line To
							freeFormBuilder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingSmooth, x, y);
						}
					}
				}

				if ((pointtypes[i] & 0x80) != 0)
				{
					shape = freeFormBuilder.ConvertToShape();
				}

				if ((pointtypes[i] & 0x20) != 0)
				{
					Logger.LogInfo("MARKER!!!", "What can I Do");
				}
			}

			// An open last figure is still converted, so a path whose final figure has no close
			// flag yields a shape.
			if (shape == null && freeFormBuilder != null)
				shape = freeFormBuilder.ConvertToShape();

			return shape;
		}

		/// <summary>
		/// Classifies a path as all-Bezier (msoTrue), all-straight (msoFalse) or mixed. It returns
		/// as soon as both kinds have been seen. Example: types {0,1,1,3} return Mixed at index 3.
		/// </summary>
		private MsoTriState isPathCurve(byte[] pointtypes)
		{
			int curveNodes = 0;
			int lineNodes = 0;
			for (int i = 0; i < pointtypes.Length; i++)
			{
				// Start points (0) are not counted. A Bezier type (3) has bit 0x02 set, and a line
				// type (1) has only bit 0x01.
				if (pointtypes[i] > 0)
					if ((pointtypes[i] & 0x02) != 0)
						curveNodes++;
					else if ((pointtypes[i] & 0x01) != 0)
						lineNodes++;

				if (curveNodes > 0 && lineNodes > 0)
					return MsoTriState.msoTriStateMixed;
			}

			if (curveNodes == 0 && lineNodes > 0)
				return MsoTriState.msoFalse;

			if (curveNodes > 0 && lineNodes == 0)
				return MsoTriState.msoTrue;

			// A path with only start points reports Mixed, so it goes to the freeform builder.
			return MsoTriState.msoTriStateMixed;
		}
		#endregion

		#region Draw Strings
		private void PPDrawString1(Graphics g, string s, Font font, Brush brush, RectangleF RFl, StringFormat fmt)
		{
		}

		private void PPDrawString2(Graphics g, string s, Font font, Brush brush, RectangleF RFl)
		{
		}

		/// <summary>
		/// Creates a text box sized and placed for the measured string, with the same rotation as
		/// the graphics transform.
		/// </summary>
		private void PPDrawString3(Graphics g, string s, Font font, Brush b, PointF pt, StringFormat fmt)
		{
			double rotationAngle = 0;

			DebugControl.performanceMonitor.ResumeWatch("Drawing Labels");

			// The Graphics argument is replaced by the session's metafile graphics, and that
			// object's transform and measurement are used.
			g = Session.MetafileGraphics.Graphics;

			// A 100000-wide layout limit means the text is measured as one unwrapped line.
			SizeF size = g.MeasureString(s, font, 100000, fmt);

			PointF[] pts = new PointF[1];
			pts[0] = pt;
			// Transform returns a matrix copy. Transforming the anchor through it turns the local
			// text origin into chart coordinates.
			g.Transform.TransformPoints(pts);

			float x = convertXCoordintate(pts[0].X);
			float y = convertYCoordintate(pts[0].Y);

			float width = convertWidth(size.Width);
			float height = convertHeight(size.Height);

			// Office rotates a shape about its centre. The top-left is therefore moved so that the
			// unrotated box has the same centre as the text rotated about its anchor. Example: at
			// 90 degrees (M11=0, M12=1) with width 40 and height 10, x becomes x-25 and y becomes
			// y+15.
			if (g.Transform.Elements[0] != 1)
			{
				x = x + width * g.Transform.Elements[0] / 2 - height * g.Transform.Elements[1] / 2 - width / 2;
				y = y + width * g.Transform.Elements[1] / 2 + height * g.Transform.Elements[0] / 2 - height / 2;
				// Asin returns only -90 to 90 degrees, so angles outside that range come out
				// mirrored into it.
				rotationAngle = (Math.Asin(g.Transform.Elements[1])) * 180 / Math.PI;
			}

			// The visibility test uses the unrotated box in chart coordinates. A label is added
			// only when that box lies wholly inside the chart area.
			RectangleF r = new RectangleF(pts[0], size);

			if (isElementInside(ref r) != MsoTriState.msoTrue)
			{
				DebugControl.performanceMonitor.PauseWatch("Drawing Labels");
				return;
			}

			Shape sh = null;

            // The first label of a session is created from scratch. Later labels duplicate the
            // previous one, which carries over its zero margins.
            if (standardLabel == null)
            {
                DebugControl.performanceMonitor.ResumeWatch("Adding Labels");
                sh = parentSlide.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, x, y, width, height);
                DebugControl.performanceMonitor.PauseWatch("Adding Labels");
                DebugControl.performanceMonitor.ResumeWatch("Formato debel");
                DebugControl.performanceMonitor.PauseWatch("Formato debel");
                DebugControl.performanceMonitor.ResumeWatch("Add Text to label");
                DebugControl.performanceMonitor.PauseWatch("Add Text to label");
                DebugControl.performanceMonitor.ResumeWatch("Resize label");
                sh.Height = height;
                sh.Width = width;
                sh.Rotation = (float)rotationAngle;
                DebugControl.performanceMonitor.PauseWatch("Resize label");
                DebugControl.performanceMonitor.ResumeWatch("SetFont label");
                DebugControl.performanceMonitor.PauseWatch("SetFont label");
                DebugControl.performanceMonitor.ResumeWatch("Other operations with label");
                sh.TextFrame.MarginBottom = 0;
                sh.TextFrame.MarginLeft = 0;
                sh.TextFrame.MarginRight = 0;
                sh.TextFrame.MarginTop = 0;
                DebugControl.performanceMonitor.PauseWatch("Other operations with label");

                standardLabel = sh;
            }
            else
            {
                DebugControl.performanceMonitor.ResumeWatch("Adding Labels");
                // A duplicate starts with the size of the label it was copied from; its position,
                // size and rotation are then set to this label's.
                sh = standardLabel.Duplicate();
                DebugControl.performanceMonitor.PauseWatch("Adding Labels");
                DebugControl.performanceMonitor.ResumeWatch("Add Text to label");
                DebugControl.performanceMonitor.PauseWatch("Add Text to label");
                DebugControl.performanceMonitor.ResumeWatch("Resize label");
                sh.Top = y;
                sh.Left = x;
                // Height, width and rotation are assigned only when they differ from the copied
                // label's values.
                if (sh.Height != height) sh.Height = height;
                if (sh.Width != width) sh.Width = width;
                if (sh.Rotation != (float)rotationAngle)
                {
                    sh.Rotation = (float)rotationAngle;
                }
                DebugControl.performanceMonitor.PauseWatch("Resize label");
                DebugControl.performanceMonitor.ResumeWatch("SetFont label");
                DebugControl.performanceMonitor.PauseWatch("SetFont label");

                // The newest label becomes the template for the next one.
                standardLabel = sh;
            }

            shapeList.Add(sh.Name);

			DebugControl.performanceMonitor.PauseWatch("Drawing Labels");

			nLables++;
		}

		private void PPDrawString4(Graphics g, string s, Font font, Brush brush, float x, float y, StringFormat fmt)
		{
		}

		private void PPDrawString5(Graphics g, string s, Font font, Brush brush, PointF pt)
		{
		}

		private void PPDrawString6(Graphics g, string s, Font font, Brush brush, float x, float y)
		{
		}
		#endregion

		#region Draw/Fill Ellipses
		private void PPDrawEllipse1(Pen pen, int x, int y, int w, int h)
		{
		}

		private void PPDrawEllipse2(Pen pen, Rectangle rect)
		{
		}

		private void PPDrawEllipse3(Pen pen, float x, float y, float h, float w)
		{
		}

		/// <summary>
		/// Drawn like PPDrawRectangle4, but with an oval shape. A partly visible oval is fitted to
		/// the clipped bounds.
		/// </summary>
		private void PPDrawEllipse4(Pen pen, RectangleF rect)
		{
			if (isElementInside(ref rect) == MsoTriState.msoFalse)
				return;

			DebugControl.performanceMonitor.ResumeWatch("Drawing Rectangles");

			RectangleF convertedRectangle = convertRectangle(rect);
			Shape shape = parentSlide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, convertedRectangle.Left, convertedRectangle.Top, convertedRectangle.Width, convertedRectangle.Height);
			SetRectangleShape(shape, pen);

			nRectangles++;

			DebugControl.performanceMonitor.PauseWatch("Drawing Rectangles");
		}

		private void PPFillEllipse1(Brush brush, int x, int y, int w, int h)
		{
		}

		private void PPFillEllipse2(Brush brush, Rectangle rect)
		{
		}

		private void PPFillEllipse3(Brush brush, float x, float y, float h, float w)
		{
		}

		/// <summary>
		/// A filled ellipse requires its bounds to be wholly inside the chart area. A filled
		/// rectangle accepts partial overlap.
		/// </summary>
		private void PPFillEllipse4(Brush brush, RectangleF rect)
		{
			if (isElementInside(ref rect) != MsoTriState.msoTrue)
				return;

			DebugControl.performanceMonitor.ResumeWatch("Drawing Rectangles");

			RectangleF convertedRectangle = convertRectangle(rect);
			Shape shape = parentSlide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, convertedRectangle.Left, convertedRectangle.Top, convertedRectangle.Width, convertedRectangle.Height);
			SetRectangleShape(shape, brush);

			nRectangles++;

			DebugControl.performanceMonitor.PauseWatch("Drawing Rectangles");
		}

		#endregion

		#region Clipping
		/// <summary>
		/// Returns msoTrue when r lies wholly inside the chart area and msoFalse when the two do
		/// not intersect. On partial overlap, r is replaced by the intersection and
		/// msoTriStateMixed is returned. Example: in a 1000x500 area, (900,100,200,50) becomes
		/// (900,100,100,50).
		/// </summary>
		private MsoTriState isElementInside(ref RectangleF r)
		{
			if(himerticRectange.Contains(r))
				return MsoTriState.msoTrue;

			if (himerticRectange.IntersectsWith(r))
			{
				r.Intersect(himerticRectange);
				return MsoTriState.msoTriStateMixed;
			}

			return MsoTriState.msoFalse;
		}

		/// <summary>
		/// Integer wrapper. Clipped values are truncated back into r only in the mixed case.
		/// </summary>
		private MsoTriState isElementInside(ref Rectangle r)
		{
			RectangleF fr = r;
			MsoTriState linRes = isElementInside(ref fr);

			if (linRes == MsoTriState.msoTriStateMixed)
			{
				r.X = (int)fr.X;
				r.Y = (int)fr.Y;
				r.Width = (int)fr.Width;
				r.Height = (int)fr.Height;
			}

			return linRes;
		}

		/// <summary>
		/// Tests the bounding box of the path's region. Any clipping applies to a local copy and is
		/// not used by the callers.
		/// </summary>
		private MsoTriState isElementInside(GraphicsPath p, Graphics g)
		{
			RectangleF r = (new Region(p)).GetBounds(g);
			return isElementInside(ref r);
		}

		/// <summary>
		/// Clips a segment to the chart area in place. It returns msoFalse when both points lie
		/// beyond the same edge, msoTrue when both lie strictly inside, and msoTriStateMixed
		/// otherwise.
		/// </summary>
		private MsoTriState ClipLine(ref PointF p1, ref PointF p2)
		{
			float hL = himerticRectange.X;
			float hR = himerticRectange.X + himerticRectange.Width;
			float hT = himerticRectange.Y;
			float hB = himerticRectange.Y + himerticRectange.Height;


			// Trivial rejection: both endpoints lie beyond the same edge.
			if ((p1.X < hL && p2.X < hL) || (p1.X > hR && p2.X > hR) || (p1.Y < hT && p2.Y < hT) || (p1.Y > hB && p2.Y > hB))
				return MsoTriState.msoFalse;

			// The comparisons are strict, so a point exactly on an edge falls through to the
			// clipping steps and yields Mixed.
			if (p1.X > hL && p1.X < hR && p2.X > hL && p2.X < hR && p1.Y > hT && p1.Y < hB && p2.Y > hT && p2.Y < hB)
				return MsoTriState.msoTrue;

			// The original endpoints are saved. Each edge test reads the already-moved points, but
			// every intersection is computed on the original line, so all cuts stay on it.
			float X1 = p1.X;
			float X2 = p2.X;
			float Y1 = p1.Y;
			float Y2 = p2.Y;

			// This division runs only when the points lie on opposite sides of the left edge, so
			// X2 - X1 is never zero here. Example: in a 0..100 area, (-50,50)-(50,50) moves p1 to
			// (0,50).
			if (p1.X < hL && p2.X > hL)
			{
				p1.X = hL;
				p1.Y = (Y2 - Y1) / (X2 - X1) * (hL - X1) + Y1;
			}

			if (p2.X < hL && p1.X > hL)
			{
				p2.X = hL;
				p2.Y = (Y2 - Y1) / (X2 - X1) * (hL - X1) + Y1;
			}

			if (p1.Y < hT && p2.Y > hT)
			{
				p1.Y = hT;
				p1.X = (X2 - X1) / (Y2 - Y1) * (hT - Y1) + X1;
			}

			if (p2.Y < hT && p1.Y > hT)
			{
				p2.Y = hT;
				p2.X = (X2 - X1) / (Y2 - Y1) * (hT - Y1) + X1;
			}

			if (p1.X < hR && p2.X > hR)
			{
				p2.X = hR;
				p2.Y = (Y2 - Y1) / (X2 - X1) * (hR - X1) + Y1;
			}

			if (p2.X < hR && p1.X > hR)
			{
				p1.X = hR;
				p1.Y = (Y2 - Y1) / (X2 - X1) * (hR - X1) + Y1;
			}

			if (p1.Y < hB && p2.Y > hB)
			{
				p2.Y = hB;
				p2.X = (X2 - X1) / (Y2 - Y1) * (hB - Y1) + X1;
			}

			if (p2.Y < hB && p1.Y > hB)
			{
				p1.Y = hB;
				p1.X = (X2 - X1) / (Y2 - Y1) * (hB - Y1) + X1;
			}

			return MsoTriState.msoTriStateMixed;
		}

		/// <summary>
		/// Clips each consecutive pair of points and joins the kept pieces into one point list.
		/// Runs of fully visible segments contribute each shared point once.
		/// </summary>
		private PointF[] ClipPolyLine(PointF[] pts)
		{
			List<PointF> resPts = new List<PointF>();
			for (int i = 0; i < pts.Length - 1; i++)
			{
				// ClipLine works on copies of the segment's two points, so segment i+1 starts from
				// its own, unclipped point and the caller's array is left as it was.
				PointF p1 = pts[i], p2 = pts[i + 1];
				MsoTriState res = ClipLine(ref p1, ref p2);

				// A segment beyond one edge is dropped. The next visible segment starts the list
				// again from its own first point.
				switch (res)
				{
					case (MsoTriState.msoFalse):
						continue;
					case (MsoTriState.msoTrue):
						{
							resPts.Add(p1);
							// A fully visible segment adds only its start point, because the next
							// segment adds the shared point. Its end point is added only when it
							// is the final segment.
							if (i+1 == pts.Length-1)
								resPts.Add(p2);
							break;
						}
					default:
						{
							// A clipped segment adds both clipped ends. The exit point of one
							// piece is therefore joined directly to the entry point of the next,
							// and a shared point that needed no clipping can appear twice.
							resPts.Add(p1);
							resPts.Add(p2);
							break;
						}
				}
			}
			return resPts.ToArray();
		}
		#endregion
	}
}
