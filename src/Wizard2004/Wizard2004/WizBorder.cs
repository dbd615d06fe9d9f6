using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	/// <summary>
    /// A wrapper for a border that also stores whether the border is default or custom. This allows the borders to remain in synch
	/// with their respective theme setting unless specifically modified by the user.
	/// </summary>
	[Serializable]
	public partial class WizBorder : ISerializable
	{
        private BorderLine top;
        private BorderLine bottom;
        private BorderLine left;
        private BorderLine right;
		private BorderLine singleBorder;
        private bool isCustom;
        private bool allowPartialBorder;
        private float lineWeight;
        public static int defaultBorderStyle = -1;
        private WizBorderType borderType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Initialize()
        {
            // The combined line is built with an empty side name. For chart border types that
            // makes it hidden, because no side flag matches.
            singleBorder = GetDefaultBorderLine(borderType, string.Empty, lineWeight);
            singleBorder.BorderType = borderType;
            top = GetDefaultBorderLine(borderType, Resource.VisibleFlagUp, lineWeight);
            top.BorderType = borderType;
            left = GetDefaultBorderLine(borderType, Resource.VisibleFlagLeft, lineWeight);
            left.BorderType = borderType;
            right = GetDefaultBorderLine(borderType, Resource.VisibleFlagRight, lineWeight);
            right.BorderType = borderType;
            bottom = GetDefaultBorderLine(borderType, Resource.VisibleFlagDown, lineWeight);
            bottom.BorderType = borderType;
        }

        /// <summary>
        /// Gets a default border line.
        /// </summary>
        /// <param name="borderWidth">Width of the border.</param>
        /// <returns>A border line based on the border width given.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BorderLine GetDefaultBorderLine(float borderWidth = 1.0f)
        {
            bool isBlackField = WizColor.FieldColor.CompareToSystemColor(System.Drawing.Color.Black);

            BorderLine borderLine = new BorderLine
            {
                Color = isBlackField
                    ? WizColor.SegmentBorderColor
                    : WizColor.WizLightColor,
                Width = (borderWidth != 1.0f) ? borderWidth : LineStyle.SegmentBorderLineWidth,
            };

            // The static defaultBorderStyle of -1 means no border. Any other value is cast
            // straight to a DashStyle and makes the line visible, so 0 gives a visible Solid line.
            borderLine.Visible = !(defaultBorderStyle == -1);
            borderLine.Style = (DashStyle)defaultBorderStyle;

            return borderLine;
        }

        /// <summary>
        /// Gets a default border line with only specified side shown based on the given <paramref name="borderType">border type</paramref>.
        /// </summary>
        /// <param name="borderType">Type of the border.</param>
        /// <param name="lineSide">The line side.</param>
        /// <param name="borderWidth">Width of the border.</param>
        /// <returns>A border line based on the border type and border width given.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BorderLine GetDefaultBorderLine(WizBorderType borderType, string lineSide, float borderWidth = 1.0f)
        {
            BorderLine borderLine = new BorderLine();

            switch (borderType)
            {
                case WizBorderType.MariPriravioChartBorder:
                case WizBorderType.BarPriravioChartBorder:
                    borderLine.Color = (WizColor.FieldColor.CompareToSystemColor(System.Drawing.Color.Black)) ? WizColor.ChartBorderColor : WizColor.WizLightColor;
                    borderLine.Style = LineStyle.ChartBorderLineStyle;
                    // A width of exactly 1.0 is taken to mean no width was given, so a caller can
                    // never ask for a 1.0 line and get it. The chart default width is used
                    // instead.
                    borderLine.Width = (borderWidth != 1.0f) ? borderWidth : LineStyle.ChartBorderLineWidth;

                    // Only the bottom and left sides show by default, which forms the chart axes.
                    // The lower-cased side is compared, so the flag resources must themselves be
                    // lower case for a match.
                    borderLine.Visible = (lineSide.ToLower() == Resource.VisibleFlagDown) || (lineSide.ToLower() == Resource.VisibleFlagLeft) || ((lineSide.ToLower()) == Resource.VisibleFlagLeftDown);

                    return borderLine;

                case WizBorderType.BubbleScatterChartBorder:
                    borderLine.Color = (WizColor.FieldColor.CompareToSystemColor(System.Drawing.Color.Black)) ? WizColor.ChartBorderColor : WizColor.WizLightColor;
                    borderLine.Style = LineStyle.ChartBorderLineStyle;
                    borderLine.Width = (borderWidth != 1.0f) ? borderWidth : LineStyle.ChartBorderLineWidth;

                    // Bubble and scatter charts show only the left and bottom sides by default.
                    // This case has no combined left-down flag.
                    borderLine.Visible = (lineSide.ToLower() == Resource.VisibleFlagLeft) || ((lineSide.ToLower()) == Resource.VisibleFlagDown);

                    return borderLine;

                case WizBorderType.StackedBarChartBorder:
                    borderLine.Width = (borderWidth != 1.0f) ? borderWidth : LineStyle.ChartBorderLineWidth;
                    borderLine.Color = (WizColor.FieldColor.CompareToSystemColor(System.Drawing.Color.Black)) ? WizColor.ChartBorderColor : WizColor.WizLightColor;
                    borderLine.Style = LineStyle.ChartBorderLineStyle;
                    // Stacked bar charts get every side hidden by default, whichever side is asked
                    // for.
                    borderLine.Visible = false;
                    return borderLine;

                case WizBorderType.SegmentBorder:
                    // The segment width is resolved here, and the one-argument overload repeats
                    // the same test on the result.
                    return GetDefaultBorderLine((borderWidth != 1.0f) ? borderWidth : LineStyle.SegmentBorderLineWidth);

                default:
                    return GetDefaultBorderLine(borderWidth);
            }
        }

		/// <summary>
		/// Method that returns the object data.
		/// </summary>
		/// <param name="info">Serialization information.</param>
		/// <param name="content">Streaming context. Not used.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetObjectData( SerializationInfo info, StreamingContext content )
		{
			// Version 2 is written first so a reader can tell this layout apart from others.
			info.AddValue(Resource.VersionStr, 2);

			info.AddValue(Resource.TopBorder, top);
			info.AddValue( Resource.LeftBorder, left );
			info.AddValue( Resource.RightBorder, right );
			info.AddValue( Resource.BottomBorder, bottom );

			info.AddValue( Resource.CustomBorder, isCustom );
			info.AddValue( Resource.AllowPartialBorder, allowPartialBorder );

            info.AddValue(Resource.SingleBorder, singleBorder);

			// The colour and style of the combined line are written again as separate values, next
			// to the full single border.
			info.AddValue(Resource.Color, singleBorder.Color );
			info.AddValue(Resource.DashStyle, singleBorder.Style );

			// The weight is always written as Thin, whatever lineWeight holds.
			info.AddValue(Resource.Weight, WeightEnum.Thin );
		}

		// Note: This is here because equals functions are not serialized.  We do not 
		//  end up getting the latest property value when we serialize out.  It works
		//  temporarily, but not after it has been serialized.  Thus, we can't conditionally
		//  serialize properties based on the non-standard equals check since it results
		// in improper files.
        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool EqualsTo( object obj )
		{
			using( new EqLogger( typeof(WizBorder) ) )
			{
				// A non-WizBorder or null argument makes other null, and the next line then
				// throws.
				WizBorder other = obj as WizBorder;

				// Unfortunately, we cannot base our equality on the border
				// color since equals is called when deserializing.

				EqLogger.Log( Resource.TopBorder, top, other.top );
				EqLogger.Log( Resource.LeftBorder, left, other.left );
				EqLogger.Log( Resource.RightBorder, right, other.right );
				EqLogger.Log( Resource.BottomBorder, bottom, other.bottom );
				EqLogger.Log( Resource.IsCustom, isCustom, other.isCustom );
				EqLogger.Log( Resource.AllowPartialBorder, allowPartialBorder, other.allowPartialBorder );

				EqLogger.Log( 
					Resource.SingleBorder, 
					singleBorder, 
					other.singleBorder );
				EqLogger.Log( Resource.SingleBorderColor, singleBorder.Color, other.singleBorder.Color );
				EqLogger.Log( 
					Resource.SingleBorderStyle, singleBorder.Style, other.singleBorder.Style);
				EqLogger.Log( 
					Resource.SingleBorderWidth, singleBorder.Width, other.singleBorder.Width);
				
				return EqLogger.LastResult;
			}
		}
        
		/// <summary>
		/// Clones this object.
		/// </summary>
		/// <returns>`an identical WizBorder.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public object Clone( )
		{
			return new WizBorder( this );
		}

		/// <summary>
		/// Resets this object so that IsCustom is false.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
		{
			// Clearing the flag and rebuilding all five lines from the current borderType and
			// lineWeight puts the border back in step with the theme.
			isCustom = false;
            Initialize();
		}

		/// <summary>
		/// Draws this border using the given Graphics object and rectangle.
		/// </summary>
		/// <param name="g">Graphics object to use.</param>
		/// <param name="rect">The rectangle to draw.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public void Draw( System.Drawing.Graphics g, Rectangle rect, bool isHimetrics )
		{
			// Drawing errors are reported and not rethrown, so one bad border does not stop the
			// rest of the paint.
			try
			{
				// The integer rectangle is widened to float and drawn by the float overload.
				RectangleF rectf = new RectangleF( rect.X, rect.Y, rect.Width, rect.Height );
				Draw( g, rectf, isHimetrics );
			}
			catch( Exception ex )
			{
				WizDrawingUtilities.DrawingError( ex );
			}
		}

		/// <summary>
		/// Draws this border using the given Graphics object and rectangle.
		/// </summary>
		/// <param name="g">Graphics object to use.</param>
		/// <param name="rect">The rectangle to draw.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public void Draw( System.Drawing.Graphics g, RectangleF rect, bool isHimetrics )
		{
			try
			{
				PointF topLeft = ObjectSelectionGraphics.CalculatePoint( rect, RectPointEnum.TopLeft );

				PointF topRight = ObjectSelectionGraphics.CalculatePoint( rect, RectPointEnum.TopRight );
				PointF lowLeft = ObjectSelectionGraphics.CalculatePoint( rect, RectPointEnum.BottomLeft );
				PointF lowRight = ObjectSelectionGraphics.CalculatePoint( rect, RectPointEnum.BottomRight );

				// Each side's end points are reset to the current rectangle before it is drawn.
				// The sides are shared, so their Start and End keep the last rectangle drawn.
				Top.Start = topLeft;
				Top.End = topRight;
				Top.Draw( g, isHimetrics );

				Left.Start = topLeft;
				Left.End = lowLeft;
				Left.Draw( g, isHimetrics );

				Right.Start = topRight;
				Right.End = lowRight;
				Right.Draw( g, isHimetrics );

				Bottom.Start = lowLeft;
				Bottom.End = lowRight;
				Bottom.Draw( g, isHimetrics );
			}
			catch( Exception ex )
			{
				WizDrawingUtilities.DrawingError( ex );
			}
		}

		/// <summary>
		/// Gets a value indicating whether or not this property has been customized.
		/// </summary>
		public bool IsCustom 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isCustom;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				isCustom = value;
			}
		}

        /// <summary>
        /// Gets and sets the type of this border.
        /// </summary>
        public WizBorderType BorderType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderType = value;
            }
        }

		/// <summary>
		/// Gets the 'All' border line. If the borders are shown individually,
		/// this property returns the top line, but does not modify any other
		/// lines.
		/// </summary>
		public BorderLine All
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return singleBorder;
			}
            // The setter copies visibility and style to every side. It copies colour only to the
            // combined line, and never copies width. The setter stores no reference to value.
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				singleBorder.Visible = value.Visible;
                singleBorder.Style = value.Style;
                singleBorder.Color = value.Color;
                top.Visible = value.Visible;
				bottom.Visible = value.Visible;
				left.Visible = value.Visible;
				right.Visible = value.Visible;
				top.Style = value.Style;
				bottom.Style = value.Style;
				left.Style = value.Style;
				right.Style = value.Style;
			}
		}

        public float LineWeight
	    {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lineWeight; }
	    }

		/// <summary>
		/// Gets the top border line.
		/// </summary>
		public BorderLine Top
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return top;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				top = value;
			}
		}

		/// <summary>
		/// Gets the bottom border line.
		/// </summary>
		public BorderLine Bottom
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return bottom;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				bottom = value;
			}
		}

		/// <summary>
		/// Gets the left border line.
		/// </summary>
		public BorderLine Left
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return left; 
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				left = value; 
			}
		}

		/// <summary>
		/// Gets the right border line.
		/// </summary>
		public BorderLine Right 
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return right; 
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				right = value; 
			}
		}

		/// <summary>
		/// Gets and sets the color of all the borders.
		/// </summary>
		public WizColor Color
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return singleBorder.Color;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
                // Colour, Style and Width each write the combined line and all four sides, so they
                // stay in step. Their getters read only the combined line.
                singleBorder.Color = value;
				top.Color = value;
				bottom.Color = value;
				left.Color = value;
				right.Color = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether or not this border allows
		/// on of its individual lines to show.
		/// </summary>
		public bool AllowPartialBorder
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return allowPartialBorder;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				allowPartialBorder = value;
			}
		}

		/// <summary>
		/// Gets and sets the dash style for all the borders.
		/// </summary>
		public DashStyle Style
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return singleBorder.Style;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
                singleBorder.Style = value;
                top.Style = value;
                bottom.Style = value;
                left.Style = value;
                right.Style = value;
			}
		}

		/// <summary>
		/// Gets and sets the width of the all the borders.
		/// </summary>
		public float Width
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return singleBorder.Width;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
                singleBorder.Width = value;
				top.Width = value;
				bottom.Width = value;
				left.Width = value;
				right.Width = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether or not this object should be serialized. Objects
		/// which should not be serialized are those where the Property that gets the border
		/// is currently using the default hard-coded border instead of the border that is 
		/// associated with the theme setting. If IsCustom is false, then default border instead
		/// of theme associated border should be used.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerialize( )
		{
			// Only borders the user changed are written out. Default borders are rebuilt from the
			// theme.
			return IsCustom;
		}

		/// <summary>
		/// Gets a value indicating whether or not this border is 'full', which
		/// means that the left, right, top, and bottom lines are all visible.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsFull( )
		{
			// Only the four sides count here; the combined line's visibility is ignored.
			return Top.Visible && 
				Left.Visible && 
				Right.Visible &&
				Bottom.Visible;
		}

        /// <summary>
        /// Returns true if none of the borders are visible.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsNone()
        {
            return 
                Top.Visible == false && 
                Left.Visible == false && 
                Right.Visible == false && 
                Bottom.Visible == false;
        }

        /// <summary>
        /// Adds copies of all the border lines (top, bottom, and sides) to the given arraylist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetBorderLines(ref ArrayList lines, RectangleF rect)
        {
            PointF topLeft = ObjectSelectionGraphics.CalculatePoint(rect, RectPointEnum.TopLeft);

            PointF topRight = ObjectSelectionGraphics.CalculatePoint(rect, RectPointEnum.TopRight);
            PointF lowLeft = ObjectSelectionGraphics.CalculatePoint(rect, RectPointEnum.BottomLeft);
            PointF lowRight = ObjectSelectionGraphics.CalculatePoint(rect, RectPointEnum.BottomRight);

            // As in Draw, this overwrites the stored end points of the live side lines before
            // copying them.
            Top.Start = topLeft;
            Top.End = topRight;

            Bottom.Start = lowLeft;
            Bottom.End = lowRight;

            Left.Start = topLeft;
            Left.End = lowLeft;

            Right.Start = topRight;
            Right.End = lowRight;

            // Clones are added so that later layout of this border does not move the lines already
            // in the list. The order added is top, bottom, left, right.
            lines.Add((BorderLine)Top.Clone());
            lines.Add((BorderLine)Bottom.Clone());
            lines.Add((BorderLine)Left.Clone());
            lines.Add((BorderLine)Right.Clone());
        }

		/// <summary>
		/// Draws the given path using the current border as it's style.
		/// </summary>
		/// <param name="g">Graphics object to use.</param>
		/// <param name="path">Path to draw.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public void Draw( Graphics g, GraphicsPath path, bool isHimetrics )
		{
			// Nothing is drawn when all four sides are hidden, even though the path is drawn as a
			// whole rather than per side.
			if(IsNone())
				return;

			try
			{
				// For any style but Solid, the path is first stroked in the field background
				// colour at the same width. Dashed or dotted styles then show background in their
				// gaps instead of whatever lies beneath.
				switch( Style )
				{
					default:
						using(Brush background = new SolidBrush(WizColor.FieldBackgroundColor.Color))
						{
							using( Pen bckpen = new Pen( background, Width ) )
							{
								WizDrawingUtilities.DrawPath( g, bckpen, path, isHimetrics );
							}
						}
						break;
					case DashStyle.Solid:
						break;
				}

				using( Pen pen = LineStyle.GetPen( this.Color, Width, Style ) )
				{
					WizDrawingUtilities.DrawPath( g, pen, path, isHimetrics );
				}
			}
			catch( Exception ex )
			{
				WizDrawingUtilities.DrawingError( ex );
			}
		}
	}
}
