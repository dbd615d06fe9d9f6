/*
 * Models a small selectable handle at a point on a bar segment, used as an end of a segment link.
 * Its stored rectangle is derived from realPoint and a fixed offset from ObjectSelectionGraphics,
 * and is recomputed whenever RealPoint is set, though the Rectangle setter can overwrite it
 * separately. Setting ParentSegment works out whether the point sits above or below the axis from
 * the segment orientation and Location, so Location should be set first. Selection can come from
 * the local Selected flag or be derived by IsSelected from the parent bar's links. The object
 * round-trips through ISerializable for the fields written in GetObjectData.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
	[Serializable()]
	public partial class ConnectionPoint : ISerializable, ICloneable, ISelectable
	{
		private RectangleF rectangle;
		private PointF realPoint;
		private LinkSegmentSideEnum segmentSide;
		private int columnIndex;
		private RectPointEnum location;
		private IBarSegment parentSegment;
		/// <summary>
		/// Set only in SetPositionRelativeXAxis and never serialized, so after deserialization it
		/// holds its default until ParentSegment is assigned.
		/// </summary>
		private RelativePositionEnum positionRelativeXAxis;
		/// <summary>
		/// selected and visible are not serialized either, so they come back false.
		/// </summary>
		private bool selected;
		private bool visible;

		/// <summary>
		/// Restores the six fields written by GetObjectData under the same string keys. It assigns
		/// parentSegment directly rather than through the property, so the relative position is not
		/// derived here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ConnectionPoint(SerializationInfo info, StreamingContext content)
		{
			try
			{
				rectangle = (RectangleF) info.GetValue(strings.rectangle, typeof(RectangleF));
				realPoint = (PointF) info.GetValue(strings.realPoint, typeof(PointF));
				columnIndex = info.GetInt32(strings.columnIndex);
				segmentSide = (LinkSegmentSideEnum) info.GetValue(strings.segmentSide, typeof(LinkSegmentSideEnum));
				location = (RectPointEnum) info.GetValue(strings.location, typeof(RectPointEnum));
				parentSegment = (IBarSegment) info.GetValue(strings.parentSegment, typeof(IBarSegment)); ;
			}
			catch (SerializationException e)
			{
				throw e;
			}
		}


		/// <summary>
		/// Writes a version entry of 0, then the fields the deserialization constructor reads. The
		/// key names come from the strings class and must match on both sides.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				info.AddValue(strings.version, 0);
				info.AddValue(strings.rectangle, rectangle);
				info.AddValue(strings.realPoint, realPoint);
				info.AddValue(strings.columnIndex, columnIndex);
				info.AddValue(strings.segmentSide, segmentSide);
				info.AddValue(strings.location, location);
				info.AddValue(strings.parentSegment, parentSegment);
			}
			catch (SerializationException e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Compares rectangle, realPoint, columnIndex, segmentSide and location through EqLogger;
		/// parentSegment, selected and visible are not compared. The return value is taken from
		/// EqLogger.LastResult once the using scope has closed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
		 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool EqualsTo(object obj)
		{
			using (new EqLogger(typeof(ConnectionPoint)))
			{
				var b = obj as ConnectionPoint;
				EqLogger.Log("rectangle", rectangle, b.rectangle);
				EqLogger.Log("realPoint", realPoint, b.realPoint);
				EqLogger.Log("columnIndex", columnIndex, b.columnIndex);
				EqLogger.Log("segmentSide", segmentSide, b.segmentSide);
				EqLogger.Log("location", location, b.location);
			}
				
			return EqLogger.LastResult;
		}
			
		[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object Clone()
		{
			var res = new ConnectionPoint(this);
			return res;
		}
			
		/// <summary>
		/// Fills the rectangle in aqua and then outlines it with the connection point pen, so the
		/// outline is painted over the fill.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
		 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Draw(Graphics g)
		{
			Brush fillBrush;
			fillBrush = new SolidBrush(Color.Aqua);
			try
			{
				WizDrawingUtilities.FillEllipse(g, fillBrush, rectangle);
			}
			finally
			{
				if (fillBrush != null)
				{
					fillBrush.Dispose();
				}
			}
			using (var shapePen = WizardPens.ConnectionPointPen)
			{
				WizDrawingUtilities.DrawEllipse(g, shapePen, rectangle, false);
			}
		}

		/// <summary>
		/// Unlike the Selected flag, this derives selection from the links of the parent bar, and
		/// the cast throws if that bar is not a ClusterBar. It returns true as soon as a selected
		/// link has a source or destination rectangle containing RealPoint. An empty link list
		/// returns false straight away.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
		 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool IsSelected()
		{
			bool res;
			ArrayList links;
			res = false;
			links = ((ClusterBar)ParentSegment.Bar).SegmentLinks;
			if (links.Count == 0)
			{
				return false;
			}

			IEnumerator iterLinks = links.GetEnumerator();
			try
			{
				while (iterLinks.MoveNext())
				{
					var segLink = (SegmentLink)iterLinks.Current;
					RectangleF r;
					r = segLink.SourcePoint.Rectangle;
					if (r.Contains(RealPoint) ||
					       segLink.DestinationPoint.Rectangle.Contains(RealPoint))
					{
						if (segLink.Selected)
						{
							res = true;
							break;
						}
					}
				}
			}
			finally
			{
				// Does what foreach does: it disposes the enumerator if it implements IDisposable,
				// even when the loop exits through break.
				var disposable = iterLinks as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			return res;
		}


		[System.Runtime.CompilerServices.MethodImpl(
		 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DrawSelectionMarkers(Graphics g)
		{
		}
	
		public bool Visible
		{
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return (visible); }
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { visible = value; }
		}
	
		[System.Runtime.CompilerServices.MethodImpl(
		 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetContextMenu()
		{
		}
	
		/// <summary>
		/// Returns true if the supplied <see cref="PointF"/> is contained 
		/// within this ConnectionPoint.
		/// </summary>
		/// <param name="pt">A <see cref="PointF"/> in client cordinates under test</param>
		/// <returns>True if the supplied point is contained within this ConnectionPoint
		/// otherwise False.</returns>
		[System.Runtime.CompilerServices.MethodImpl(
		 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Contains(PointF pt)
		{
			// Rebuilds the hit area from realPoint with the same call UpdateRect uses, so a value
			// assigned through the Rectangle setter does not affect hit testing.
			PointF[] points = {realPoint};
			SizeF sz = GetOffset ();
			RectangleF rect = ObjectSelectionGraphics.ConvertPointsToRect(points, sz);
			return rect.Contains (pt);
		}
		
		
		/// <summary>
		/// Returns true if the supplied <see cref="RectangleF"/> is contained 
		/// within this ConnectionPoint.
		/// </summary>
		/// <param name="pt">A <see cref="RectangleF"/> in client coordinates.</param>
		/// <returns>True if the supplied rectangle is contained within this ConnectionPoint, 
		/// otherwise False.</returns>
		[System.Runtime.CompilerServices.MethodImpl(
		 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Contains(RectangleF pt)
		{
			// Uses the same hit area as the point overload. It is true only when the whole given
			// rectangle lies inside it, as RectangleF.Contains defines.
			PointF[] points = {realPoint};
			SizeF sz = GetOffset ();
			RectangleF rect = ObjectSelectionGraphics.ConvertPointsToRect(points, sz);
			return rect.Contains (pt);
		}
		
		public bool Selected
		{
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return (selected); }
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { selected = value; }
		}

		/// <summary>
		/// Uses ObjectSelectionGraphics.pointOffset for both width and height, so the offset is the
		/// same in x and y.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
		 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static SizeF GetOffset()
		{
			return new SizeF (ObjectSelectionGraphics.pointOffset, 
				ObjectSelectionGraphics.pointOffset);
		}

		[System.Runtime.CompilerServices.MethodImpl(
		 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PointF Center()
		{
			// Takes the midpoint of rectangle: a rectangle at (10, 20) sized 6 by 4 gives (13,
			// 22).
			float x = rectangle.Location.X + rectangle.Width / 2;
			float y = rectangle.Location.Y + rectangle.Height / 2;
			var pt = new PointF(x, y);
			return pt;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(
		 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateRect()
		{
			// Keeps rectangle in step with realPoint. RealPoint's setter calls this, while the
			// Rectangle setter bypasses it.
			PointF[] points = {realPoint};
			rectangle = ObjectSelectionGraphics.ConvertPointsToRect (points, GetOffset ());
		}

		public PointF RealPoint
		{
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return (realPoint); }
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				realPoint = value;
				UpdateRect();
			}
		}
		
		/// <summary>
		/// Returns the same stored rectangle as the Rectangle getter, not the freshly computed area
		/// that Contains uses.
		/// </summary>
		public RectangleF GetRectangle
		{
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return (rectangle); }
		}

		/// <summary>
		/// On a horizontal bar the right-hand corners count as Top and the others as Bottom;
		/// otherwise the top corners count as Top. For example, TopLeft gives Bottom on a
		/// horizontal bar but Top on a non-horizontal one. This reads parentSegment, so it throws
		/// if that is null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
		 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetPositionRelativeXAxis()
		{
			if (parentSegment.IsHorizontalBar)
			{
				if (location == RectPointEnum.TopRight || 
					location == RectPointEnum.BottomRight)
				{
					positionRelativeXAxis = RelativePositionEnum.Top;
				}
				else
				{
					positionRelativeXAxis = RelativePositionEnum.Bottom;
				}
			}
			else if (location == RectPointEnum.TopRight || 
			         location == RectPointEnum.TopLeft)
			{
				positionRelativeXAxis = RelativePositionEnum.Top;
			}
			else 
			{
				positionRelativeXAxis = RelativePositionEnum.Bottom;
			}
		}
		
		public RelativePositionEnum PositionRelativeXAxis
		{
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return (positionRelativeXAxis); }
		}


		public LinkSegmentSideEnum SegmentSide
		{
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return (segmentSide); }
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { segmentSide = value; }
		}
		
		public int ColumnIndex
		{
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return (columnIndex); }
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { columnIndex = value; }
		}
		
		public RectPointEnum Location
		{
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return (location); }
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { location = value; }
		}
		
		public IBarSegment ParentSegment
		{
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return (parentSegment); }
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Recomputes positionRelativeXAxis from the current Location. Changing Location
				// later does not update it.
				parentSegment = value;
				SetPositionRelativeXAxis();
			}
		}
		
		public RectangleF Rectangle
		{
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return (rectangle); }
			// Overwrites rectangle without touching realPoint; the next RealPoint assignment
			// replaces it.
			[System.Runtime.CompilerServices.MethodImpl(
			 System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { rectangle = value; }
		}
	}
}
