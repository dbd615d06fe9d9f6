using System;
using System.Drawing;
using System.Collections;
using System.Runtime.Serialization;

namespace Wizard2004
{
	/// <summary>An implementation of a LineSeries that is drawn as line segments across the bars.</summary>
	[Serializable]
	public class NetLineSeries : LineSeries, ISelectable
	{
		/// <summary>
		/// The net line series that replaces another series of the same row, drawn in the given style.
		/// </summary>
		public NetLineSeries(ISeries other, LinearAxis axis, ChartLineStyle style)
			: base(other, axis, false)
		{
			InitDefaultLineStyle(style);
		}

		public NetLineSeries(LineSeries other, ChartLineStyle style)
			: this(other, other.Axis, style)
		{
		}

		public NetLineSeries(StackedBarSeries other, ChartLineStyle style)
			: this(other, other.Axis, style)
		{
		}

		/// <summary>Create a new default LineSeries.</summary>
		public NetLineSeries()
			: base()
		{
			InitDefaultLineStyle(Settings.Current.ChartAppearance.ChartLines.NetLineSeries);
		}

		/// <summary>Copy constructor for NetLineSeries.</summary>
		protected NetLineSeries( NetLineSeries series ) : base( series )
		{
		}

		/// <summary>Deserialization constructor for NetLineSeries.</summary>
		protected NetLineSeries( SerializationInfo info, StreamingContext content ) : base( info, content )
		{
		}

		/// <summary>Override to serialize child instances as needed.</summary>
		/// <param name="info">The serialization info object.</param>
		/// <param name="content">The serialization content.</param>
		public override void GetObjectData( SerializationInfo info, StreamingContext content )
		{
			try
			{
				base.GetObjectData (info, content);
				// A fixed zero is written under this key for every instance, whatever the series
				// color.
				info.AddValue( "OldColor", 0 );
			}
			catch( SerializationException e )
			{
				throw e;
			}
		}

		/// <summary>Compare two NetLineSeries to determine if they are equal to each other.</summary>
		/// <param name="obj">The object to compare.</param>
		/// <returns>Whether the objects are equal.</returns>
		public override bool EqualsTo(Object obj)
		{
			using( EqLogger logger = new EqLogger( typeof( NetLineSeries ) ) )
			{
				// The outcome is read from EqLogger after the logger is disposed, not from the
				// base call directly.
				EqLogger.BaseResult = base.EqualsTo (obj);
			}

			return EqLogger.LastResult;
		}

		/// <summary>Deep copy the LineSeries.</summary>
		/// <returns>A reference to a deep copy of the LineSeries.</returns>
		public override object Clone()
		{
			return new NetLineSeries( this );
		}

		/// <summary>Check to see if the LineSeries contains the point.</summary>
		/// <param name="point">The point to check.</param>
		/// <returns>Whether it contains it (true) or not (false).</returns>
		public override bool Contains(PointF point)
		{
			// A hidden series never reports a hit.
			if( visible )
			{
				foreach( LineSegment segment in visibleSegments )
				{
					// Hit testing uses the series pen, so the clickable area follows the current
					// line width.
					using( Pen pen = this.seriesStyle.GetPen () )
					{
						if( segment.Contains( point, pen ) )
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>Inits the default line series.</summary>
		/// <param name="style">The line style.</param>
		private void InitDefaultLineStyle( ChartLineStyle style )
		{
			// The marker is forced to None, because values are drawn as line segments, not as
			// points.
			seriesStyle.UpdateStyleSettings( style.Color, new LineStyle(), MarkerStyleEnum.None);
			seriesStyle.SetColor( style.Color, false );
			seriesStyle.SetLine( style.DashStyle, style.Width, false );
			seriesStyle.SetMarker( MarkerStyleEnum.None, MarkerStyle.GetStandardMarkerSize(MarkerStyleEnum.None), false );
		}

		/// <summary>Hides or shows all labels of the LineSeries.</summary>
		/// <param name="show">Whether to show the labels (true) or hide them (false).</param>
		public override void HideShowLabel( bool show )
		{
			foreach( LineSegment segment in visibleSegments )
			{
					if( show )
					{
						// Only hidden labels are reset, so labels that are already visible keep
						// their current settings.
						if( !segment.Label.Visible )
						{
							segment.Label.Reset();
							segment.Label.Visible = true;
						}
					}
					else
					{
						segment.Label.Visible = false;
					}
			}
		}

		/// <summary>Get all the labels of the LineSeries.</summary>
		/// <returns>An <see cref="ArrayList"/> with the labels</returns>
		public ArrayList GetAllLabels()
		{
			ArrayList labelsList = new ArrayList();

			// Only labels of visible segments are returned, including those on placeholder bars.
			foreach( LineSegment segment in visibleSegments )
			{
				labelsList.Add( segment.Label );
			}
			return labelsList;
		}

		/// <summary>Override method to set a color automatically from the group color.</summary>
		public override void SetAutoColor()
		{
			seriesStyle.SetAutoColor();
		}

		/// <summary>Override method to set a line automatically from the group line.</summary>
		public override void SetAutoLine()
		{
			seriesStyle.SetAutoLine();
		}

		/// <summary>Override method to set a marker automatically from the group marker.</summary>
		public override void SetAutoMarker()
		{
			seriesStyle.SetAutoMarker();
		}

		/// <summary>Draw the labels only...order determined by UI.</summary>
		/// <param name="g">The graphics object to draw labels on.</param>
		/// <param name="labelsToDraw">Which labels should draw</param>
		public override void DrawLabels( Graphics g, DrawLabelTypeEnum labelsToDraw )
		{
            try
            {
                for( int i = 0; i < visibleSegments.Count; i++ )
                {
                    LineSegment segment = (LineSegment)visibleSegments[i];

                    // Placeholder bars hold a slot in the stack but show no data, so their
                    // segments get no labels.
                    if( ((IStackedBar)segment.Bar).IsPlaceholderBar )
                        continue;

                    segment.DrawLabels(g, labelsToDraw);
                }
            }
            catch( Exception e )
            {
                WizDrawingUtilities.DrawingError(e);
            }
		}

		/// <summary> Draw the series.</summary>
		/// <param name="g"> Graphics object where the series will be drawn to</param>
		public override void Draw( Graphics g )
		{
			if( visible == false ) return;

			try
			{
                // One pen serves every segment and is disposed once drawing finishes.
                using( Pen Pen = seriesStyle.GetPen() )
                {
                    for (int i = 0; i < visibleSegments.Count; i++)
                    {
                        LineSegment segment = (LineSegment)visibleSegments[i];

                        // Segments on placeholder bars are skipped so no line appears across an
                        // empty slot.
                        if (((IStackedBar)segment.Bar).IsPlaceholderBar)
                            continue;

                        segment.Draw(g, Pen);
                    }
                }
			}
			catch( Exception e )
			{
				// A drawing failure is reported rather than thrown, so one bad series does not
				// abort the whole chart paint.
				WizDrawingUtilities.DrawingError(e);
			}
		}

		/// <summary>Calculate the series shape.</summary>
		/// <param name="interBarSpacing">The inter-line-spacing between each segment</param>
		public void CalculateSeriesShape( float interBarSpacing )
		{
			// Recomputed for each segment; the zero initial value is never used.
			float intercept = 0;

			foreach( LineSegment segment in visibleSegments )
			{
				// For the zero intercept we will use the bar location
				if( axis.Dimension == DimensionEnum.X || axis.Dimension == DimensionEnum.X2 )
				{
					// The segment is centred on the bar, so a bar at Y=100 with height 20 gives an
					// intercept of 110.
					intercept = ((IStackedBar)segment.Bar).Location.Y + ((IStackedBar)segment.Bar).Size.Height / 2;
					// For an X or X2 axis the value sets the horizontal position and the segment
					// runs vertically through the bar's centre; otherwise the value sets the
					// vertical position and the segment runs horizontally.
					segment.Location = new PointF( axis.GetXLocationOfValue(segment.Value), intercept );
					// Length is the bar thickness plus half the gap, so a 20 pixel bar with 8
					// pixels of spacing gives a 24 pixel segment that reaches 2 pixels into the
					// gap on each side.
					segment.Length = ((IStackedBar)segment.Bar).Size.Height + interBarSpacing / 2;
					// Location and Length must be set before this call, because the segment line
					// is built from them.
					segment.CalculateSegmentLine( DimensionEnum.Y );
				}
				else
				{
					float locationX = ((IStackedBar)segment.Bar).Location.X + ((IStackedBar)segment.Bar).Size.Width / 2;

					segment.Location = new PointF( locationX, axis.GetYLocationOfValue( segment.Value, false ) );
					segment.Length = ((IStackedBar)segment.Bar).Size.Width + interBarSpacing / 2;
					segment.CalculateSegmentLine( DimensionEnum.X );
				}			
			}
		}

		/// <summary>Used to set the context menu for the lines.</summary>
		void ISelectable.SetContextMenu()
		{
			Shell.Window.SetContextMenuFor( this, "lines" );
		}
	}
}
