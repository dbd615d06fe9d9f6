#region namespace
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
#endregion

namespace Wizard2004
{
	/// <summary>
	/// A class that knows how to store and draw a marker.
	/// </summary>
	[DebuggerDisplay("{name} {displayOrderUI} {type}")]
	public partial class MarkerStyle : IPaletteItem, IComparable, ICloneable
	{
		// instance members
		private string name; // the name of this marker.
		private MarkerStyleEnum type; // the type of marker
		private int displayOrderUI; // the display order in the UI.
		private SizeF size; // the size of markerStyle
		private int index; // used in enumeration of things.

		/// <summary>
		/// The very small size and the other standard sizes are divided by CHART_SCALE_FACTOR, so
		/// they follow that factor rather than being fixed.
		/// </summary>
		private static float verySmallMarkerSize = VerySmallMarkerSizePriravio / WizDrawingUtilities.CHART_SCALE_FACTOR;

		/// <summary>
		/// Size of the very small marker.
		/// </summary>
		public static float VERYSMALLMARKERSIZE
		{
			get {return verySmallMarkerSize;}
			set {verySmallMarkerSize = value;}
		}

		public const float VerySmallMarkerSizeCydafen = 158.76f;

		public const float VerySmallMarkerSizePriravio = 112.896f;

		// scale marker shapes to match PowerPoint
		private static float MEDIUMMARKERSIZE { get {return MEDIUMMARKERSIZE_PRIRAVIO / WizDrawingUtilities.CHART_SCALE_FACTOR;} }
		private const float MEDIUMMARKERSIZE_PRIRAVIO = 331.632f;

		private static float LARGEMARKERSIZE { get {return LARGEMARKERSIZE_PRIRAVIO / WizDrawingUtilities.CHART_SCALE_FACTOR;}}
		private const float LARGEMARKERSIZE_PRIRAVIO = 190.512f; 
		
		// smaller size by this factor for combo display
		private const float COMBOCONTAINER_DISPLAY_MEDIUM_SIZE_FACTOR = 1.0f;
		private const float COMBOCONTAINER_DISPLAY_LARGE_SIZE_FACTOR = .66f;
		private const float COMBOCONTAINER_DISPLAY_VERYSMALL_SIZE_FACTOR = .33f;

		// standard markers with default properties
		public static WizardMarkers WizardMarkers;

		// marker size changes when percentage is chosen as unit.
		public const float MarkerSizeIncrement = .1F;
		public static string NoneMarker = "No marker";

		public MarkerStyle()
		{
		}

		/// <summary>
		/// A marker of the type, named after it, at its standard size.
		/// </summary>
		public MarkerStyle(MarkerStyleEnum type)
		{
			name = type.ToString();
			Type = type;
		}

		/// <summary>
		/// A named marker at its place in the marker lists (no marker shape).
		/// </summary>
		public MarkerStyle(string name, int displayOrderUI)
		{
			this.name = name;
			this.displayOrderUI = displayOrderUI;
		}

        /// <summary>
        /// Draws this Marker at the given location size and color
        /// </summary>
        public static void Draw(Graphics g, MarkerStyleEnum type, WizColor color,
            PointF location, SizeF size)
        {
            // Any drawing failure is reported through DrawingError instead of being thrown to the
            // caller.
            try
            {
                Color lineColor = color.Color;
                // In black-and-white substitution the line colour replaces the marker colour, and
                // the stroke width is the default line width converted to HiMetrics.
                if (WizDrawingUtilities.UseBWSubstitution)
                    lineColor = ((WizColor)color.SubLineColorBW).Color;
                Draw(g, type, lineColor, Conv.ToHiMetrics(LineStyle.DEFAULT_LINE_WIDTH),
                    location, size, false);
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
        }

		// method that actually strokes and fills the drawing.
		// note that color and line width can be different.
		public static void Draw(Graphics g, MarkerStyleEnum type, 
			Color color, float width, 
			PointF location, SizeF size, bool inPreview) 
		{
			Region startingClipRegion = null;
			try 
			{
				// get the shape to draw.
				GraphicsPath shape = GetShape(type, location, size);

				startingClipRegion = g.Clip;

				// create a new pen for each marker
				// and set the pen's color to the drawing Brush color
				using (Pen pen = new Pen (color, width))
				{
					switch (type) 
					{
						case MarkerStyleEnum.SmallSolidSquare:
						case MarkerStyleEnum.SmallSolidCircle:
						case MarkerStyleEnum.SolidSquare:
						case MarkerStyleEnum.SolidDiamond:
						case MarkerStyleEnum.Star:
						case MarkerStyleEnum.Triangle:
						case MarkerStyleEnum.DownTriangle:
						case MarkerStyleEnum.LeftTriangle:
						case MarkerStyleEnum.RightTriangle:

						{
							using (Brush brush = new SolidBrush(color))
							{
								if (inPreview)
									g.FillPath (brush, shape);
								else
									WizDrawingUtilities.FillPath (g, brush, shape);
							}
						}
							break;
						case MarkerStyleEnum.SmallOpenCircle:
						case MarkerStyleEnum.OpenDiamond:
						{
							// Inset keeps the whole stroke inside the shape outline, so open
							// markers cover the same area as their filled counterparts.
							pen.Alignment = PenAlignment.Inset;
							if (inPreview)
								g.DrawPath (pen, shape);
							else
								WizDrawingUtilities.DrawPath (g, pen, shape, true);
						}
							break;
						default:
						{
							// get the rectangle to use as the clipping bounds.
							RectangleF clipRect = new RectangleF (
								location.X - size.Width/2, location.Y - size.Height/2,
								size.Width, size.Height);
							if (inPreview)
							{
								// Stroking is clipped to the marker's bounding square in preview,
								// so the half of the pen width that falls outside the shape is cut
								// off.
								g.SetClip(clipRect);
								g.DrawPath (pen, shape);
							}
							else
							{
								// A zero size skips drawing; a non-zero width or height alone
								// still draws.
								if (size != new SizeF(0.0f,0.0f))
									WizDrawingUtilities.DrawPath (g, pen, shape, true);
							}
						}
							break;
					}
				}
			} 
			catch (Exception e) 
			{
				WizDrawingUtilities.DrawingError(e);
			}
			finally 
			{
				// Restores the clip saved before drawing, so the SetClip in the preview branch
				// does not leak into later drawing on the same Graphics, even when an exception
				// was caught.
				g.Clip = startingClipRegion;
			}
		}


		/// <summary>
		/// Clone method. Creates and returns a copy of this object.
		/// </summary>
		public object Clone() 
		{
			// Index is not copied, so a clone starts with index 0.
			MarkerStyle newItem = new MarkerStyle();

			newItem.name = name;
			newItem.displayOrderUI = displayOrderUI;
			newItem.type = type;
			newItem.size = size;

			return newItem;
		}

		/// <summary>
		/// Returns the MarkerStyleEnum corresponding to the number in the syrorel file, or None if the number
		/// is unrecognized.
		/// </summary>
		public static MarkerStyleEnum MarkerType(int syrorelNumber) 
		{
			// Numbers 1 to 15 map one-to-one to marker types; 0, negatives and anything above 15
			// give None.
			switch (syrorelNumber) 
			{
				case 1:
					return MarkerStyleEnum.SmallSolidSquare;
				case 2:
					return MarkerStyleEnum.SmallSolidCircle;
				case 3:
					return MarkerStyleEnum.SmallOpenCircle;
				case 4:
					return MarkerStyleEnum.CrossX;
				case 5:
					return MarkerStyleEnum.SolidSquare;
				case 6:
					return MarkerStyleEnum.SolidDiamond;
				case 7:
					return MarkerStyleEnum.Star;
				case 8:
					return MarkerStyleEnum.OpenSquare;
				case 9:
					return MarkerStyleEnum.OpenDiamond;
				case 10:
					return MarkerStyleEnum.Cross;
				case 11:
					return MarkerStyleEnum.X;
				case 12:
					return MarkerStyleEnum.Triangle;
				case 13:
					return MarkerStyleEnum.DownTriangle;
				case 14:
					return MarkerStyleEnum.LeftTriangle;
				case 15:
					return MarkerStyleEnum.RightTriangle;
				default:
					return MarkerStyleEnum.None;
			}
		}

		/// <summary>
		/// Index property.
		/// </summary>
		public int Index
		{
			get {return index;}
			set {index = value;}
		}

		/// <summary>
		/// Size property.
		/// </summary>
		public SizeF Size
		{
			get {return size;}
			set {size = value;}
		}

		// returns the shape of the given marker, at the given location, with the given size.
		public static GraphicsPath GetShape (MarkerStyleEnum type, PointF location, SizeF size)
		{
			// make rectangle to enclose the shape.
			RectangleF rect = new RectangleF(location.X - size.Width/2, location.Y - size.Height/2,
				size.Width, size.Height);

			// half the thickness of the bars of a cross.
			float halfBar = rect.Width / 10;

			// make a path for it.
			GraphicsPath path = new GraphicsPath();
			path.StartFigure();

			float delta;
			switch (type)
			{
					// handle filled shapes that are true to their enclosing rectangles.
				case MarkerStyleEnum.SmallSolidSquare:
				case MarkerStyleEnum.SolidSquare:
				case MarkerStyleEnum.OpenSquare:
					path.AddRectangle (rect);
					break;

				case MarkerStyleEnum.SmallOpenCircle:
				case MarkerStyleEnum.SmallSolidCircle:
					path.AddEllipse (rect);
					break;

					// handle shapes that have PolygonCount == 3.
				case MarkerStyleEnum.Triangle:
					// delta is the height of an equilateral triangle with side rect.Width; for a
					// width of 10 it is about 8.66, so the apex and base sit about 4.33 above and
					// below the centre.
					delta = (float)(.5 *Math.Sqrt(3) * rect.Width);
					path.AddPolygon (new PointF[]{new PointF (location.X, location.Y-delta/2),
													 new PointF (rect.Left, location.Y+delta/2),
													 new PointF (rect.Right, location.Y+delta/2)});
					break;
				case MarkerStyleEnum.DownTriangle:
					delta = (float)(.5 *Math.Sqrt(3) * rect.Width);
					path.AddPolygon (new PointF[]{new PointF(rect.Left, location.Y-delta/2),
													 new PointF(rect.Right, location.Y-delta/2), 
													 new PointF(location.X, location.Y+delta/2)});
					break;
				case MarkerStyleEnum.LeftTriangle:
					// Side-pointing triangles use the full rectangle height, so unlike Triangle
					// and DownTriangle they are not equilateral.
					path.AddPolygon (new PointF[]{new PointF (rect.Left, location.Y), 
													 new PointF (rect.Right, rect.Top), 
													 new PointF (rect.Right, rect.Bottom)});
					break;
				case MarkerStyleEnum.RightTriangle:
					path.AddPolygon (new PointF[]{new PointF (rect.Right, location.Y), 
													 new PointF (rect.Left, rect.Top), 
													 new PointF (rect.Left, rect.Bottom)});
					break;

					// handle shapes that have PolygonCount == 4.
				case MarkerStyleEnum.SolidDiamond:
				case MarkerStyleEnum.OpenDiamond:
					path.AddPolygon (new PointF[]{new PointF (location.X, rect.Top),
													 new PointF (rect.Right, location.Y), 
													 new PointF (location.X, rect.Bottom),
													 new PointF (rect.Left, location.Y)});
					break;

					// handle shapes that have to be decomposed somehow in order to be filled properly.
				case MarkerStyleEnum.Star:
				{
					// first part is just like a triangle.
					delta = (float)(.5 *Math.Sqrt(3) * rect.Width);
					// The star is two overlapping equilateral triangles, one pointing down and one
					// up, drawn as separate figures.
					path.AddPolygon (new PointF[]{new PointF(rect.Left, location.Y-delta/2),
						new PointF(rect.Right, location.Y-delta/2), 
						new PointF(location.X, location.Y+delta/2)});

					// close off the triangle to get to a new path that will join up with the destination
					// since movements between paths in GDI+ is not connected.
					path.CloseFigure();

					// next part is an upside-down triangle.
					path.AddPolygon (new PointF[]{new PointF(location.X, location.Y-delta/2),
						new PointF(rect.Right, location.Y+delta/2), 
						new PointF(rect.Left, location.Y+delta/2)});
					// Winding fill makes the area where the two triangles overlap stay filled;
					// with the default alternate mode it would be left empty.
					path.FillMode = FillMode.Winding;
					break;
				}

					// handle crosses made of two bars.
				case MarkerStyleEnum.Cross:
					// Each bar is one fifth of the marker width thick; for a width of 10, halfBar
					// is 1 and each bar is 2 wide.
					path.AddRectangle (new RectangleF(rect.Left, location.Y - halfBar, rect.Width, 2 * halfBar));
					path.CloseFigure();
					path.StartFigure();
					path.AddRectangle (new RectangleF(location.X - halfBar, rect.Top, 2 * halfBar, rect.Height));
					// Winding fill keeps the square where the bars cross filled.
					path.FillMode = FillMode.Winding;
					break;

					// handle line forms.
				case MarkerStyleEnum.X:
					// Line forms have no fill area and are only stroked by Draw's default branch.
					path.AddLine (rect.Left, rect.Top, rect.Right, rect.Bottom);
					path.CloseFigure();
					path.StartFigure();
					path.AddLine (rect.Left, rect.Bottom, rect.Right, rect.Top);
					break;
				case MarkerStyleEnum.CrossX:
					path.AddLine (rect.Left, location.Y, rect.Right, location.Y);
					path.CloseFigure();
					path.StartFigure();
					path.AddLine (location.X, rect.Top, location.X, rect.Bottom);
					path.CloseFigure();
					path.StartFigure();
					path.AddLine (rect.Left, rect.Top, rect.Right, rect.Bottom);
					path.CloseFigure();
					path.StartFigure();
					path.AddLine (rect.Left, rect.Bottom, rect.Right, rect.Top);
					break;
			}
			// Types with no case here, such as None, return a path with no points.
			path.CloseFigure();
			return path;
		}

		/// <summary>
		/// Name property.
		/// </summary>
		public string Name
		{
			get		{return name;}
			set		{name = value;}
		}


		// Returns the standard size for the marker.
		public static float GetStandardMarkerSize (MarkerStyleEnum type)
		{
			// determine size by the type.
			switch (type)
			{
				case MarkerStyleEnum.None:
					// None has zero size, so setting Type to None also sets Size to zero.
					return 0;
				case MarkerStyleEnum.SmallSolidSquare:
					// Only SmallSolidSquare uses the very small size; the two small circles use
					// the large size, and every other type uses the medium size.
					return VERYSMALLMARKERSIZE;
				case MarkerStyleEnum.SmallSolidCircle:
				case MarkerStyleEnum.SmallOpenCircle:
					return LARGEMARKERSIZE;
				default:
					return MEDIUMMARKERSIZE;
			}
		}

		/// <summary>
		/// Return the marker's size as it appears in our combobox.
		/// </summary>
		public static float GetMarkerSizeForComboDisplay(MarkerStyleEnum type, float containerSize)
		{
			// determine size by the type.
			switch (type)
			{
				case MarkerStyleEnum.SmallSolidSquare:
					// In the combo box the sizes are fractions of the container: a 30-pixel
					// container gives about 9.9 for the very small square, 19.8 for the small
					// circles and 30 for the rest.
					return containerSize * COMBOCONTAINER_DISPLAY_VERYSMALL_SIZE_FACTOR;
				case MarkerStyleEnum.SmallSolidCircle:
				case MarkerStyleEnum.SmallOpenCircle:
					return containerSize * COMBOCONTAINER_DISPLAY_LARGE_SIZE_FACTOR;
				default:
					return containerSize * COMBOCONTAINER_DISPLAY_MEDIUM_SIZE_FACTOR;
			}
		}

		/// <summary>
		/// Type property.
		/// </summary>
		public MarkerStyleEnum Type
		{
			get		{return type;}
			set		
			{
				// Setting Type always overwrites Size with the standard size for that type, so any
				// custom Size must be set after Type.
				type = value;
				// set the appropriate size when the type is set.
				float stdSize = GetStandardMarkerSize(type);
				size = new SizeF (stdSize, stdSize);
			}
		}

		/// <summary>
		/// DisplayOrderUI property.
		/// </summary>
		public int DisplayOrderUI
		{
			get		{return displayOrderUI;}
			set		{displayOrderUI = value;}
		}

		/// <summary>
		/// CompareTo method.
		/// </summary>
		public int CompareTo(object obj) 
		{
			if (obj is MarkerStyle) 
			{
				MarkerStyle ms = (MarkerStyle)obj;
				// Ordering uses only displayOrderUI; markers with equal order compare as equal
				// whatever their type or name.
				return this.displayOrderUI.CompareTo(ms.displayOrderUI);
			} 
			else 
			{
				// Objects that are not MarkerStyle, including null, compare as equal rather than
				// throwing.
				return 0;
			}
		}
	}
}
