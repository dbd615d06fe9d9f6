namespace Wizard2004
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Collections;

	/// <summary>
	/// Static helpers that draw selection borders and trackers and hit-test them.
	/// </summary>
	public class ObjectSelectionGraphics
	{
		private ObjectSelectionGraphics()
		{
		}

		#region Private Members

		//various positions for arrows and selection
		private static RectangleF topLeft;		//pos for the top left arrow
		private static RectangleF topCenter;		//pos for the top center arrow
		private static RectangleF topRight;		//pos for the top right arrow
		private static RectangleF centerLeft;	    //pos for the center left arrow
		private static RectangleF centerRight;	    //pos for the center right arrow
		private static RectangleF bottomLeft;	    //pos for the bottom left arrow
		private static RectangleF bottomCenter;	    //pos for the bottom center arrow
		private static RectangleF bottomRight;	    //pos for the bottom right arrow
		private static float distance = 150;
		public static float pointOffset = 200;
		public static float LABEL_SELECTION_RADIOUS = 80;
		public static float BORDER_WIDTH = 175;
		public static float SELECTION_PEN_WIDTH = 0.5f;
		private static float LABEL_SELECTION_PEN_WIDTH = 3;
		/// <summary>
		/// Lighter selection pen width
		/// </summary>
		public static float LBL_LIGHT_SELECTION_PEN_WIDTH = 1;

		/// <summary>
		/// Indicates if DarkBackground is True or False
		/// </summary>
		public static bool DarkBackground=false;
		
		/// <summary>
		/// Each get creates a new brush. The caller owns it and must dispose it.
		/// </summary>
		private static System.Drawing.Brush selectionTrackerBrush
		{
			get
			{
				return new SolidBrush(Color.White);
			}
		}

		/// <summary>
		/// Each get creates a new pen. The caller owns it and must dispose it.
		/// </summary>
		private static Pen selectionPen
		{
			get
			{
				return new Pen(Color.FromArgb(132,142,222), SELECTION_PEN_WIDTH);
			}
		}

		#endregion

		public static Pen LabelSelectionPen
		{
			get
			{
				using( var labelPenBrush = new HatchBrush(HatchStyle.Percent25, Color.Black, Color.DarkGray))
				{
				    return new Pen(labelPenBrush, LABEL_SELECTION_PEN_WIDTH);
				}
			}
		}

        public static bool HitTestBorder(PointF pt, RectangleF border, bool inflate)
        {
            return false;
        }

        /// <summary>
        /// Draws the eight selection "trackers" around the rect
        /// </summary>
		public static void DrawSelectionGhostPoints(Graphics g, RectangleF rect)
		{
			DrawSelectionTrackers(g, rect);
		}

		public static void DrawSelectionGhostPoints(Graphics g, PointF point)
		{
			DrawSelectionGhostPoints(g, new PointF[] { point });
		}

        /// <summary>
        /// Draws a filled circle for each point
        /// </summary>
		public static void DrawSelectionGhostPoints(Graphics g, PointF[] points)
		{
			// Each circle uses the same size as the point trackers.
			SizeF size=new SizeF(pointOffset, pointOffset);

			// The brush comes from a property that allocates a new one, so it is released in the
			// finally block.
			Brush solidBrush = selectionTrackerBrush;

			try
			{
				using(Pen selectionPen = ObjectSelectionGraphics.selectionPen)
				{
					foreach(PointF p in points)
					{
						WizDrawingUtilities.FillEllipse(g, solidBrush, ConvertPointToRect(p, size));
						WizDrawingUtilities.DrawEllipse(g, selectionPen, ConvertPointToRect(p, size), false);
					}
				}
			}
			finally
			{
				if (solidBrush != null)
					solidBrush.Dispose();
			}
        }

        /// <summary>
        /// Draws a selection border around a rect 
        /// </summary>
		public static void DrawSelectionGhostRect(Graphics g, RectangleF rect)
		{
			DrawSelectionGhostRect(g, rect, distance, true);
		}
		
        /// <summary>
        /// Draws a selection border around a rect with a given offset around it
        /// </summary>
		public static void DrawSelectionGhostRect(Graphics g, RectangleF rect, float offset)
		{
			DrawSelectionGhostRect(g, rect, offset, true);
		}

        /// <summary>
        /// Draws a selection border around a rect with given offset around it and, if
        /// drawTrackers is true, also draws the selection trackers
        /// </summary>
		public static void DrawSelectionGhostRect(Graphics g, RectangleF rect, float offset, bool drawTrackers)
		{
			// Inflate grows every side by offset: a 100 x 50 rect at (0,0) with offset 150 becomes
			// (-150, -150, 400, 350). The trackers below are then placed on the inflated border,
			// not on the original rect.
			SizeF size = new SizeF(offset, offset);

			rect.Inflate(size);

			// LabelSelectionPen returns a new pen on each get, so each use is disposed here.
			using(Pen selectionPen = LabelSelectionPen)
			{
				WizDrawingUtilities.DrawRectangle(g, selectionPen, rect.X, rect.Y, rect.Width, rect.Height, false);
			}
		    
		    if (drawTrackers)
		        DrawSelectionTrackers(g, rect);
        }

        /// <summary>
        /// Draws the selection around the graphics path border 
        /// </summary>
		public static void DrawSelectionGhostBorder(Graphics g, GraphicsPath path)
		{
			DrawSelectionGhostBorder(g, path, true);
		}

        /// <summary>
        /// Similar to the DrawSelectionGhostBorder, but this one does not add the 
        /// tracker nobs
        /// </summary>
		public static void DrawOnlySelectionGhostBorder(Graphics g, GraphicsPath path)
		{
			// Uses an offset of 3 instead of the default distance of 150, so this border hugs the
			// path bounds closely.
			DrawSelectionGhostRect(g, path.GetBounds(), 3, false);
		}

        /// <summary>
        /// This Method deals with the elipse selection and its trackers
        /// in the drawing area
        /// </summary>
		public static void DrawSelectionGhostBorderElipse(Graphics g, GraphicsPath path)
		{
			PointF [] pts = new PointF[4];
			// Trackers go at the four midpoints of the bounds (top, right, left, bottom), which
			// lie on an ellipse that fills those bounds.
			RectangleF rect = path.GetBounds();

			pts[0] = new PointF(rect.Left + rect.Width /2, rect.Top);
			pts[1] = new PointF(rect.Right, rect.Top + rect.Height / 2);
			pts[2] = new PointF(rect.Left, rect.Top + rect.Height / 2);
			pts[3] = new PointF(rect.Left + rect.Width / 2, rect.Bottom);

			DrawLineSelectionTrackers(g, pts);
		}

		/// <summary>
		/// This Method deals with the pie selection and its trackers
		/// in the drawing area
		/// </summary>
		public static void DrawSelectionGhostBorderPie(Graphics g, PointF [] pts)
		{
			DrawLineSelectionTrackers(g, pts);
		}

		/// <summary>
		/// Draws the selection trackers around the border of a graphics path
		/// </summary>
		public static void DrawSelectionGhostBorder(Graphics g, GraphicsPath path, bool noRect)
		{
			// When noRect is false, the path bounds get a border and the eight trackers. Otherwise
			// each path point gets its own tracker.
			if(!noRect)
			{
				DrawSelectionGhostRect(g, path.GetBounds());
			}
			else
			{
				DrawLineSelectionTrackers(g, path.PathPoints);
			}
		}
		
		/// <summary>
		/// Draws a selection border around each of the points
		/// </summary>
		public static void DrawSelectionGhostBorder(Graphics g, PointF[] points)
		{
			PointF[] pt = points;

			foreach(PointF p in pt)
			{
				// Each point is turned into a 150 x 150 rect, which then gets the full inflated
				// border and trackers.
				DrawSelectionGhostRect(g, ConvertPointToRect(p, new SizeF(distance, distance)));
			}
		}

		/// <summary>
		/// Takes the rect argument and then calls CalculatePoint overload with the location and size
		/// of the rect argument passed in
		/// </summary>
		public static PointF CalculatePoint(RectangleF rect, RectPointEnum side)
		{
			return CalculatePoint(rect.Location, rect.Size, side);
		}

		/// <summary>
		/// Calculates the point on a circle of the given radius around center
		/// in the given outlier direction
		/// </summary>
		public static PointF CalculatePoint(PointF center, float radius, OutlierDirectionEnum side)
		{
			double sqr;
			float f;
			// f is radius/√2, so the diagonal points also lie on the circle: radius 100 gives f ≈
			// 70.71, and TopRight from (0,0) is (70.71, -70.71).
			sqr = Math.Pow(radius,2)*2;
			f = (float)Math.Sqrt(sqr)/2;
			switch(side)
			{
				case OutlierDirectionEnum.BottomCenter:
					return new PointF(center.X, center.Y+radius);
				case OutlierDirectionEnum.BottomLeft:
					return new PointF(center.X-f, center.Y+f);
				case OutlierDirectionEnum.BottomRight:
					return new PointF(center.X+f, center.Y+f);
				case OutlierDirectionEnum.CenterLeft:
					return new PointF(center.X-radius, center.Y);
				case OutlierDirectionEnum.CenterRight:
					return new PointF(center.X+radius, center.Y);
				case OutlierDirectionEnum.TopCenter:
					return new PointF(center.X, center.Y-radius);
				case OutlierDirectionEnum.TopLeft:
					return new PointF(center.X-f, center.Y-f);
				case OutlierDirectionEnum.TopRight:
					return new PointF(center.X+f, center.Y-f);
			}

			// An unknown direction yields NaN coordinates rather than a point on the circle, so
			// callers can tell it apart from a real position.
			return new PointF(float.NaN, float.NaN);
		}

		/// <summary>
		/// Calculates the point on the given side of the area described by location and size
		/// </summary>
		public static PointF CalculatePoint(PointF location, SizeF size, RectPointEnum side)
		{
			switch(side)
			{
				case RectPointEnum.TopLeft:
					return new PointF(location.X, location.Y);
				case RectPointEnum.TopRight:
					return new PointF(location.X+size.Width, location.Y);
				case RectPointEnum.TopCenter:
					return new PointF(location.X+size.Width/2, location.Y);
				case RectPointEnum.CenterLeft:
					return new PointF(location.X, location.Y+size.Height/2);
				case RectPointEnum.CenterRight:
					return new PointF(location.X+size.Width, location.Y+size.Height/2);
				case RectPointEnum.BottomLeft:
					return new PointF(location.X, location.Y+size.Height);
				case RectPointEnum.BottomRight:
					return new PointF(location.X+size.Width, location.Y+size.Height);
				case RectPointEnum.BottomCenter:
					return new PointF(location.X+size.Width/2, location.Y+size.Height);
			}

			return new PointF(0, 0);
		}
		
		/// <summary>
		/// Calculates the positions of the eight selection trackers around the rect
		/// </summary>
		private static void CalculateTrackerPositions(RectangleF a)
		{
			SizeF offset, offset2;

			// Edge trackers are smaller than corner ones: with pointOffset 200, corners are 200 x
			// 200 and edge trackers are 200/1.2 ≈ 166.67 square.
			offset2 = new SizeF(Convert.ToSingle(pointOffset/1.2), Convert.ToSingle(pointOffset/1.2));

			offset = new SizeF(pointOffset, pointOffset);

			//calculate the position of the top left arrow
			topLeft = ConvertPointToRect(CalculatePoint(a, RectPointEnum.TopLeft), offset);

			//calculate the position of the top center arrow
			topCenter = ConvertPointToRect(CalculatePoint(a, RectPointEnum.TopCenter), offset2);

			//calculate the position of the top right arrow
			topRight = ConvertPointToRect(CalculatePoint(a, RectPointEnum.TopRight), offset);

			//calculate the positon of the center left arrow
			centerLeft = ConvertPointToRect(CalculatePoint(a, RectPointEnum.CenterLeft), offset2);

			//calculate the position of the center right arrow
			centerRight = ConvertPointToRect(CalculatePoint(a, RectPointEnum.CenterRight), offset2);

			//calculate te position of the bottom left arrow
			bottomLeft = ConvertPointToRect(CalculatePoint(a, RectPointEnum.BottomLeft), offset);

			//calculate the position of the bottom center arrow
			bottomCenter = ConvertPointToRect(CalculatePoint(a, RectPointEnum.BottomCenter), offset2);

			//calculate the position of the bottom right arrow
			bottomRight = ConvertPointToRect(CalculatePoint(a, RectPointEnum.BottomRight), offset);
		}

        /// <summary>
        /// Draws the actual selection "trackers" based on the rect extents
        /// </summary>
		public static void DrawSelectionTrackers(Graphics g, RectangleF rect)
		{
			Pen selectionPen = null;

			CalculateTrackerPositions(rect);

			Brush solidBrush;

		    // A LinearGradientBrush cannot be built from a rect with zero or negative width or
		    // height, so degenerate rects fall back to a solid fill of the end colour.
		    if (rect.Height <= 0 || rect.Width <= 0)
		    {
                solidBrush = new SolidBrush(Color.FromArgb(185, 209, 248));
            }
            else
		    {
                solidBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.FromArgb(231, 235, 255), Color.FromArgb(185, 209, 248), System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
            }

			try
			{
				WizDrawingUtilities.FillRectangle(g, solidBrush, ConvertRectFToRect(topLeft));
				WizDrawingUtilities.FillRectangle(g, solidBrush, ConvertRectFToRect(topCenter));
				WizDrawingUtilities.FillRectangle(g, solidBrush, ConvertRectFToRect(topRight));
				WizDrawingUtilities.FillRectangle(g, solidBrush, ConvertRectFToRect(centerLeft));
				WizDrawingUtilities.FillRectangle(g, solidBrush, ConvertRectFToRect(centerRight));
				WizDrawingUtilities.FillRectangle(g, solidBrush, ConvertRectFToRect(bottomLeft));
				WizDrawingUtilities.FillRectangle(g, solidBrush, ConvertRectFToRect(bottomCenter));

				WizDrawingUtilities.FillRectangle(g, solidBrush, ConvertRectFToRect(bottomRight));
			}
			finally
			{
                if (solidBrush != null)
                    solidBrush.Dispose();
            }
		
			// The pen is only fetched after the fills are finished and the brush is disposed, so
			// only one GDI+ object is held at a time.
			selectionPen = ObjectSelectionGraphics.selectionPen;

			try
			{
				WizDrawingUtilities.DrawRectangle(g, selectionPen, ConvertRectFToRect(topLeft), false);
				WizDrawingUtilities.DrawRectangle(g, selectionPen, ConvertRectFToRect(topCenter), false);
				WizDrawingUtilities.DrawRectangle(g, selectionPen, ConvertRectFToRect(topRight), false);
				WizDrawingUtilities.DrawRectangle(g, selectionPen, ConvertRectFToRect(centerLeft), false);

				WizDrawingUtilities.DrawRectangle(g, selectionPen, ConvertRectFToRect(centerRight), false);
				WizDrawingUtilities.DrawRectangle(g, selectionPen, ConvertRectFToRect(bottomLeft), false);
				WizDrawingUtilities.DrawRectangle(g, selectionPen, ConvertRectFToRect(bottomCenter), false);
				WizDrawingUtilities.DrawRectangle(g, selectionPen, ConvertRectFToRect(bottomRight), false);
			}
			finally
			{
				if (selectionPen != null)
					selectionPen.Dispose();
			}
		}
		
		/// <summary>
		/// Returns a converted Rectangle object from a 
		/// rectangle struct
		/// </summary>
		public static Rectangle ConvertRectFToRect(RectangleF rect)
		{
			// The casts truncate toward zero, so 2.7 becomes 2 and -2.7 becomes -2. Trackers can
			// shift by up to one pixel from their float positions.
			return new Rectangle((int)rect.X, (int)rect.Y, (int)rect.Width, (int)rect.Height);
		}
		
		/// <summary>
		/// Gets the convert rect from points
		/// </summary>
		public static RectangleF ConvertPointToRect(PointF point, SizeF offset)
		{
			// Centres a rect of the given size on the point: point (1000, 500) with size 200 gives
			// (900, 400, 200, 200).
			return new RectangleF(new PointF( point.X - offset.Width/2, point.Y - offset.Height/2), new SizeF(offset.Width, offset.Height));
		}
		
		/// <summary>
		/// Gets the convert rect from points
		/// </summary>
        public static RectangleF ConvertPointsToRect(PointF[] points, SizeF offset)
		{
			//special case where we only have one point, we calculate the offseted rect around the point
			if( points.Length == 1 )
			{
				PointF p = points[0];
				return new RectangleF(new PointF( p.X - offset.Width/2, p.Y - offset.Height/2), new SizeF(offset.Width, offset.Height));
			}

			//special case where the rect is at vertical line
			if( points.Length == 2 )
			{
			    PointF point1;
			    PointF point2;

				point1 = points[0];
				point2 = points[1];

				if(point1.X == point2.X )
				{
					if( point1.Y > point2.Y )
					{
						return new RectangleF(new PointF(point2.X - offset.Width, point2.Y - offset.Height), new SizeF(offset.Width, Math.Abs(point2.Y-point1.Y)));
					}
					else
					{
						return new RectangleF(new PointF(point1.X - offset.Width, point1.Y - offset.Height), new SizeF(offset.Width, Math.Abs(point2.Y-point1.Y)));
					}
				}

				if( point1.Y == point2.Y )
				{
					if( point1.X < point2.X )
					{
						return new RectangleF(new PointF(point1.X - offset.Width , point1.Y - offset.Height), new SizeF(Math.Abs(point2.X-point1.X), offset.Height));
					}
					else
					{
						return new RectangleF(new PointF(point2.X - offset.Width, point2.Y - offset.Height), new SizeF(Math.Abs(point1.X-point2.X), offset.Height));
					}
				}
			}

			// Any other number of points, or two points on neither a shared vertical nor a shared
			// horizontal line, yields an empty rect at the origin.
			return new RectangleF(0,0,0,0);
		}

		/// <summary>
		/// Gets the rect from points collection
		/// </summary>
		private static ArrayList GetRectsFromPoints(PointF[] a)
		{
			SizeF offset;
			ArrayList arrList;
			PointF point;
			int i;

			offset = new SizeF(pointOffset, pointOffset);

			arrList = new ArrayList();

			for(i=0; i<a.Length; i++)
			{
				point = a[i];
				arrList.Add(new RectangleF(new PointF( point.X - offset.Width/2, point.Y - offset.Height/2), offset));
			}
			return arrList;

		}

		/// <summary>
		/// Draws the actual selection "trackers" based on the a set of points
		/// </summary>
		public static void DrawLineSelectionTrackers(Graphics g, PointF[] points)
		{
			Brush solidBrush;

			ArrayList arrRect;
			
			arrRect = GetRectsFromPoints(points);

			using(Pen selectionPen = ObjectSelectionGraphics.selectionPen)
			{
				foreach(RectangleF rect in arrRect)
				{
				    // Same guard as in DrawSelectionTrackers: a gradient brush needs a rect with
				    // positive width and height.
				    if (rect.Width <= 0 || rect.Height <= 0)
				    {
				        solidBrush = new SolidBrush(Color.FromArgb(185, 209, 248));
				    }
				    else
				    {
				        solidBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, Color.FromArgb(231, 235, 255), Color.FromArgb(219,222,255), System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
				    }

				    // A new brush is created for each tracker because the gradient is fitted to
				    // that tracker's rect, and it is disposed before the next one is made.
				    using (solidBrush)
				    {
				        g.FillRectangle(solidBrush, rect.X, rect.Y, rect.Width, rect.Height);
				        WizDrawingUtilities.DrawRectangle(g, selectionPen, rect.X, rect.Y, rect.Width, rect.Height, true);
				    }
				}
			}
		}
		
		/// <summary>
		/// Returns the resize border whose tracker around rect contains the point
		/// </summary>
		public static ResizeBorder ResizeBorderCheck(RectangleF rect, PointF pt)
		{
			// Order matters when trackers overlap, which happens on small rects. For a 100-wide
			// rect, topLeft spans -100..100 and topCenter spans about -33..133, so the first match
			// wins and a point at x = 0 reports Top. Keep this order the same as in CursorCheck so
			// the cursor shown matches the edge that gets resized.
			CalculateTrackerPositions(rect);
			
			if( topCenter.Contains(pt) ) return ResizeBorder.Top;
			if( topRight.Contains(pt) ) return ResizeBorder.TopRight;
			if( topLeft.Contains(pt) ) return ResizeBorder.TopLeft;
			if( centerRight.Contains(pt) ) return ResizeBorder.Right;
			if( bottomCenter.Contains(pt) ) return ResizeBorder.Bottom;
			if( bottomLeft.Contains(pt) ) return ResizeBorder.BottomLeft;
			if( bottomRight.Contains(pt) ) return ResizeBorder.BottomRight;
			if( centerLeft.Contains(pt) ) return ResizeBorder.Left;

			return ResizeBorder.None;
		}
		
		/// <summary>
		/// Returns the cursor for the tracker around rect that contains the point
		/// </summary>
		public static MGCursor CursorCheck(RectangleF rect, PointF pt)
		{
			// Same test order as ResizeBorderCheck, so each cursor agrees with the resize border
			// picked for the same point.
			CalculateTrackerPositions(rect);

			if( topCenter.Contains(pt) ) return MGCursor.SizeNS;
			if( topRight.Contains(pt) ) return MGCursor.SizeNESW;
			if( topLeft.Contains(pt) ) return MGCursor.SizeNWSE;
			if( centerRight.Contains(pt) ) return MGCursor.SizeWE;
			if( bottomCenter.Contains(pt) ) return MGCursor.SizeNS;
			if( bottomLeft.Contains(pt) ) return MGCursor.SizeNESW;
			if( bottomRight.Contains(pt) ) return MGCursor.SizeNWSE;
			if( centerLeft.Contains(pt) ) return MGCursor.SizeWE;

			// Inside the rect but on no tracker gives the move arrow; outside gives the default
			// cursor.
			if( rect.Contains(pt) ) return MGCursor.Arrow;

			return MGCursor.Default;
			
		}

		/// <summary>
		/// Returns the graphics path for a rect with rounded corners
		/// </summary>
		public static GraphicsPath GetRoundedRect(RectangleF baseRect, float radius)
		{
			float diameter;
			RectangleF arc;

			// A zero or negative radius gives a plain closed rectangle path.
			if( radius <= 0 )
			{
				GraphicsPath rectPath = new GraphicsPath();
				rectPath.AddRectangle(baseRect);
				rectPath.CloseFigure();
				return rectPath;
			}

			// Once the radius reaches half the shorter side, the corner arcs would meet or
			// overlap, so a capsule is built instead: a 100 x 40 rect with radius 20 becomes a
			// capsule.
			if( radius >= Math.Min(baseRect.Width, baseRect.Height)/2d )
			{
				return GetCapsule(baseRect);
			}

			diameter = radius*2;

			SizeF sizeF = new SizeF(diameter, diameter);
			// The arc box starts at the top-left corner and is moved clockwise. Each move changes
			// only one coordinate, so the arcs join in order and CloseFigure adds the straight
			// edges.
			arc = new RectangleF(baseRect.Location, sizeF);
		
			GraphicsPath graphicsPath = new GraphicsPath();
		
			//top left arc
			graphicsPath.AddArc(arc, 180, 90);

			//top right arc
			arc.X = baseRect.Right - diameter;
			graphicsPath.AddArc(arc, 270, 90);

			//bottom right arc
			arc.Y = baseRect.Bottom - diameter;
			graphicsPath.AddArc(arc, 0, 90);

			//bottom left arc
			arc.X = baseRect.Left;
			graphicsPath.AddArc(arc, 90, 90);

			graphicsPath.CloseFigure();
			return graphicsPath;
		}

		/// <summary>
		/// Returns a complete rounded capsule (ends on both ends)
		/// </summary>
		public static GraphicsPath GetCapsule(RectangleF baseRect)
		{
			float diameter;
			RectangleF arc;
			GraphicsPath path = new GraphicsPath();
			try
			{
				// A wide rect gets half-circles of diameter Height on its left and right ends, and
				// a tall rect gets them of diameter Width on the top and bottom. The straight
				// sides come from the joins between the two arcs.
				if(baseRect.Width > baseRect.Height)
				{
					diameter = baseRect.Height;
					SizeF sizeF = new SizeF(diameter, diameter);
					arc = new RectangleF(baseRect.Location, sizeF);
					path.AddArc(arc, 90, 180);
					arc.X = baseRect.Right - diameter;
					path.AddArc(arc, 270, 180);
				}
				else if(baseRect.Width < baseRect.Height)
				{
					diameter = baseRect.Width;
					SizeF sizeF = new SizeF(diameter, diameter);
					arc = new RectangleF(baseRect.Location, sizeF);
					path.AddArc(arc, 180, 180);
					arc.Y = baseRect.Bottom - diameter;
					path.AddArc(arc, 0, 180);
				}
				else
				{
					// Equal width and height make the capsule a circle or ellipse.
					path.AddEllipse(baseRect);
				}
			}
			catch(Exception)
			{
				// If adding the arcs throws, the path falls back to an ellipse over the same
				// bounds, so a path is always returned.
				path.AddEllipse(baseRect);
			}
			finally
			{path.CloseFigure();}

			return path;
		}
    }
}
