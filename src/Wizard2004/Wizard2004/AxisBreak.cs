/*
 * Models a cut-out value range (Min to Max) on a LinearAxis and builds the marks that draw it: one
 * AxisItem on the axis line and one DataItem per run of crossed bars or lines. Callers record
 * crossings as BreakIntervals through the AddInterval overloads. CreateItemsFromIntervals then
 * sorts them, merges close ones into runs, turns each run into a drawing item and empties the
 * list. MinLocation and MaxLocation are screen positions of the break, used for line intersection
 * and resize handles. Drawing, hit testing and selection markers are passed on to the drawing
 * items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;

namespace Wizard2004
{
	/// <summary>
	/// This class manages and draws an axis break.
	/// </summary>
	public partial class AxisBreak : ISelectable
	{
		/// <summary>
		/// HorizontalLine has the same value as Horizontal, so every comparison with Horizontal
		/// also matches it.
		/// </summary>
		public enum StyleEnum { Slanted, Horizontal, HorizontalLine = Horizontal }
		public enum ResizeModeEnum { None, Top, Bottom }

		/// <summary>
		/// Length of a resize handle along the axis, centred on the break edge in HandleRect.
		/// </summary>
		static int RESIZE_HANDLE_WIDTH = 150;

		double mMax;
		double mMin;

		bool mShowResizeHandles = false;
		float mResizeWidth;
		float mOffset;
		ResizeModeEnum mResizeMode;
		
		int? mSeriesRowIndex = null;
		int? mBarColumnIndex = null;
		
		float mMaxHeight;

		public List<BreakInterval> Intervals = new List<AxisBreak.BreakInterval>();

		internal static float HeightScale
		{
			get { return WizDrawingUtilities.CHART_SCALE_FACTOR / 1.28f; }
		}
		
		public double Max
		{
			get { return mMax; }
			set { mMax = value; }
		}
		
		public double Min
		{
			get { return mMin; }
			set { mMin = value; }
		}
		
		public double Size
		{
			get { return Math.Abs(Max - Min); }
		}
		
		public bool ShowResizeHandles
		{
			get { return mShowResizeHandles; }
			set { mShowResizeHandles = value; }
		}
		
		public float ResizeWidth
		{
			get { return mResizeWidth; }
			set { mResizeWidth = value; }
		}
        
		public float Offset
		{
			get { return mOffset; }
			set { mOffset = value; }
		}
        
		public ResizeModeEnum ResizeMode
		{
			get { return mResizeMode; }
			set { mResizeMode = value; }
		}
        
		public int? SeriesRowIndex
		{
			get { return mSeriesRowIndex; }
			set { mSeriesRowIndex = value; }
		}
        
		public int? BarColumnIndex
		{
			get { return mBarColumnIndex; }
			set { mBarColumnIndex = value; }
		}
        
		/// <summary>
		/// Starts at the Slanted default because mStyle also starts as Slanted.
		/// </summary>
		float mHeight = GetDefaultHeight(StyleEnum.Slanted);
        
		public float Height
		{
			get { return mHeight; }
			set
			{
                // Height never drops below the default for the current style; smaller values are
                // raised to that default.
                if (value < GetDefaultHeight(mStyle)) mHeight = GetDefaultHeight(mStyle);
                else mHeight = value;
			}
		}
        
		public float MaxHeight
		{
			get { return mMaxHeight; }
			set { mMaxHeight = value; }
		}
        
		StyleEnum mStyle = StyleEnum.Slanted;
        
		public StyleEnum Style
		{
			get { return mStyle; }
			set
			{
				// Must run before mStyle changes, since IsDefaultHeight compares against the old
				// style's default. A default height follows the style (Slanted to Horizontal gives
				// 500 / HeightScale), and any height below the new default is raised to it.
				if (IsDefaultHeight) mHeight = GetDefaultHeight(value);
				if (Height < GetDefaultHeight(value)) mHeight = GetDefaultHeight(value);

				mStyle = value;
			}
		}
        
		float mMaxLocation;
		
		public float MaxLocation
		{
			get { return mMaxLocation; }
			set { mMaxLocation = value; }
		}
		
		float mMinLocation;
        
		public float MinLocation
		{
			get { return mMinLocation; }
			set { mMinLocation = value; }
		}

		AxisBreakDrawingItem mAxisItem;
		
		public AxisBreakDrawingItem AxisItem
		{
			get { return mAxisItem; }
			set { mAxisItem = value; }
		}
        
		List<AxisBreakDrawingItem> mDataItems = new List<AxisBreakDrawingItem>();
        
		List<AxisBreakDrawingItem> DataItems
		{
			get { return mDataItems; }
			set { mDataItems = value; }
		}

		LinearAxis mAxis;
        
		public LinearAxis Axis
		{
			get { return mAxis; }
		}
        
		AxisBreakPosition mAxisBreakPos = AxisBreakPosition.Bottom;
        
		public AxisBreakPosition AxisBreakPos
		{
			get { return mAxisBreakPos; }
			set { mAxisBreakPos = value; }
		}

		public AxisBreak(LinearAxis Axis)
		{
			mAxis = Axis;
		}

		public AxisBreak(AxisBreak ab)
		{
			CopyFrom(ab);
		}

		public void CopyFrom(AxisBreak ab)
		{
			// The copy has no axis, so SetAxis must run before ToString, AddItem or anything else
			// that reads mAxis. Intervals are copied one by one. AxisItem is shared with the
			// source, not copied, and DataItems are not copied.
			mAxis = null;
			Max = ab.Max;
			Min = ab.Min;
			mAxisBreakPos = ab.mAxisBreakPos;
			mResizeWidth = ab.mResizeWidth;
			mMaxHeight = ab.mMaxHeight;
			mHeight = ab.mHeight;
			mStyle = ab.mStyle;
			mOffset = ab.mOffset;
			if (ab.Intervals != null)
			{
				Intervals = new List<AxisBreak.BreakInterval>();

				foreach (var sab in ab.Intervals)
				{
					Intervals.Add(new AxisBreak.BreakInterval(sab.Pos, sab.Width, sab.Include));
				}
			}

			if (ab.mAxisItem != null)
				this.mAxisItem = ab.mAxisItem;

			this.mSeriesRowIndex = ab.mSeriesRowIndex;
			this.mBarColumnIndex = ab.mBarColumnIndex;

		}
        
		/// <summary>
		/// Needs an axis; throws on a copy that has not had SetAxis called.
		/// </summary>
		public override string ToString() { return String.Format("{0} - {1}", mAxis.NumberFormat.FormattedString(Min, true), mAxis.NumberFormat.FormattedString(Max, true)); }
        
		public bool IsDefaultHeight { get { return Height == GetDefaultHeight(mStyle); } }
        
		public bool IsDefaultStyle { get { return true; } }
		
		public float DefaultHeight { get { return GetDefaultHeight(mStyle); } }
        
		/// <summary>
		/// 1000 units for Slanted and 500 for Horizontal, both divided by HeightScale.
		/// </summary>
		public static float GetDefaultHeight(StyleEnum style) { return (style != StyleEnum.Horizontal ? 1000 : 500) / HeightScale; }
		
		public AxisBreak Clone() { return new AxisBreak(this); }
		
		public void SetAxis(LinearAxis Axis) { mAxis = Axis; }
		
		public void ClearItems()
		{
			DataItems.Clear();
			AxisItem = null;
		}
		
		/// <summary>
		/// For X axes the mark is placed half a Height before Max's position, on the axis start
		/// line. For Y axes it sits at the midpoint between the Max and Min positions. For example,
		/// Max at 2000 and Min at 3000 gives 2500.
		/// </summary>
		public void AddAxisItem(double dybydx)
		{
			float pos, yy;
			switch (mAxis.Dimension)
			{
				case DimensionEnum.X:
				case DimensionEnum.X2:
					pos = mAxis.GetPositionOfValue(Max, false) - Height / 2;
					yy = mAxis.StartPoint.Y;
					break;
				default:
					pos = mAxis.StartPoint.X;
					yy = mAxis.GetPositionOfValue(Max, false);
					yy = (float)(yy + Math.Abs(yy - mAxis.GetPositionOfValue(Min, false)) / 2);
					break;
			}

			AxisItem = AxisBreakDrawingItem.CreateAxisItem(pos, yy, mAxis.Dimension, dybydx);
			
		}
        
		/// <summary>
		/// Puts the item where Max falls on the value axis and where the category axis crosses
		/// zero.
		/// </summary>
		public AxisBreakDrawingItem AddItem(CategoricalAxis xAxis, float width)
		{
			PointF xAxisPos;
				
			float X, Y;
			switch (mAxis.Dimension)
			{
				case DimensionEnum.X:
				case DimensionEnum.X2:
					xAxisPos = xAxis.ZeroPosition;
					Y = xAxisPos.Y;
					X = mAxis.GetPositionOfValue(Max, false);
					break;
				default:
					xAxisPos = xAxis.ZeroPosition;
					X = xAxisPos.X;
					Y = mAxis.GetPositionOfValue(Max, false);
					break;
			}

			return AddItem(X, Y, width);
		}
        
		public AxisBreakDrawingItem AddItem(float x, float y, float width)
		{
			AxisBreakDrawingItem DataItem;
			DataItem = new AxisBreakDrawingItem(x, y, width, (float)Height, this.Style, mAxis.Dimension, AxisBreakPos);
			
			// The axis mark is created lazily with the first data item's slope, so both marks lean
			// the same way.
			if (AxisItem == null)
				AddAxisItem(DataItem.AxisMarkSlope);

			DataItems.Add(DataItem);
			return DataItem;
		}
        
		/// <summary>
		/// Returns false when both points lie on the same side outside the MaxLocation to
		/// MinLocation band. Otherwise it finds the x where the segment crosses each edge of a
		/// strip centred in the band, with a half-height of LINE_DISTANCE/2 + WAVE_HEIGHT, and
		/// returns them ordered.
		/// </summary>
		public bool GetIntersection(PointF p1, PointF p2, ref float xMin, ref float xMax)
		{
			if (p1.Y < MaxLocation && p2.Y < MaxLocation)
				return false;
			if (p1.Y > MinLocation && p2.Y > MinLocation)
				return false;

			var xBreakLeft = AxisBreakDrawingItem.LINE_DISTANCE / 2f + AxisBreakDrawingItem.WAVE_HEIGHT;
			var yBreakLeft = MinLocation + (MaxLocation - MinLocation) / 2 - xBreakLeft;
			var xLeft = this.GetXIntersection(p1, p2, yBreakLeft);
			var xRight = this.GetXIntersection(p1, p2, yBreakLeft + xBreakLeft * 2);

			xMin = Math.Min(xLeft, xRight);
			xMax = Math.Max(xLeft, xRight);
			return true;
		}
        
		public float GetXIntersection(PointF p0, PointF p1, float y)
		{
			// Linear interpolation along p0 to p1. The two points must differ in Y.
			return p0.X + (p1.X - p0.X) / (p1.Y - p0.Y) * (y - p0.Y);
		}
        
		public void AddInterval(PointF p1, PointF p2)
		{
			float x1, x2, y;

			// Skips segments lying wholly beyond MaxLocation or wholly below MinLocation.
			// Otherwise it records the crossing span of the same centred strip that
			// GetIntersection uses.
			if (p1.Y > MaxLocation && p2.Y > MaxLocation)
				return;
			if (p1.Y < MinLocation && p2.Y < MinLocation)
				return;

			y = AxisBreakDrawingItem.LINE_DISTANCE / 2f + AxisBreakDrawingItem.WAVE_HEIGHT;

			float yBreakLeft = this.MinLocation + (this.MaxLocation - this.MinLocation) / 2 - y;
			x1 = this.GetXIntersection(p1, p2, yBreakLeft);
			x2 = this.GetXIntersection(p1, p2, yBreakLeft + y * 2);

			// The arguments may arrive in either order; the float overload puts them in order.
			AddInterval(x2, x1);
		}
        
		public void AddInterval(float pos1, float pos2)
		{
			// Stores the smaller position with a non-negative width; (500, 200) becomes Pos 200,
			// Width 300.
			if (pos2 < pos1)
			{
				float f = pos2;
				pos2 = pos1;
				pos1 = f;
				Intervals.Add(new BreakInterval(pos1, pos2 - pos1, true));
			}
			else
			{
				Intervals.Add(new BreakInterval(pos1, pos2 - pos1, true));
			}
		}
        
		public void AddInterval(IBarSegment sgmt, double prevSegmStackedValue)
		{
			double v1 = sgmt.StackedValue;
			double v2 = prevSegmStackedValue;

			// For negative segments the two stacked values are swapped before the range test.
			if (sgmt.StackedValue < 0)
			{
				v1 = prevSegmStackedValue;
				v2 = sgmt.StackedValue;
			}
            
			// Only a segment that spans the whole break is recorded. With Min 100 and Max 200, a
			// segment from 50 to 250 passes (250 ≥ 200 and 50 ≤ 100), but one ending at 150
			// returns here.
			if (v1 < Max || v2 > Min) return;
            
			float pos;
			float width;

			// A break on a Y axis crosses bars horizontally, so the interval uses the segment's X
			// and Width. On X axes it uses Y and Height.
			if (!Ext2.IsXorX2(Axis.Dimension))
			{
				PointF p = sgmt.Location;
				pos = p.X;
				var size = sgmt.Size;
				width = size.Width;
			}
			else
			{
				PointF p = sgmt.Location;
				pos = p.Y;
				var size = sgmt.Size;
				width = size.Height;
			}

			Intervals.Add(new BreakInterval(pos, width, true));
		}

		private void CreateItemsFromIntervals(List<BreakInterval> Intervals)
		{
			if (Intervals == null) return;

			// Runs whose gap is under this distance are merged. Horizontal-style runs within 400
			// (this minus 300) of the axis line are stretched to reach it.
			var IntervalDistance = 700.0f;

			if (Intervals.Count == 0)
			{
				// With nothing crossed, only the axis mark is made, with a fixed slope.
				AddAxisItem(0.25);
			}
			else
			{
				// Sorts in place by Pos. The merge below depends on ascending order.
				Intervals.Sort(new BreakIntervalComparer());

				float y = mAxis.GetPositionOfValue(this.Max, false);

				float itemWidth = 0;
				BreakInterval start = null;
				bool shouldRecalculate = false;

				foreach (var interval in Intervals)
				{
					// Intervals with Include false are skipped.
					if (interval.Include)
					{
						if (start == null)
						{
							start = interval;
							itemWidth = interval.Width;
						}
						else if (Math.Abs(interval.Pos - (start.Pos + itemWidth)) < IntervalDistance || interval.Pos < start.Pos + itemWidth)
						{
							// Stretches the run to the end of this interval, measured from
							// start.Pos. For a start at Pos 0 with Width 100, a next interval at
							// 500 with Width 200 has a gap of 400, under 700, so the width becomes
							// max(100, 500 + 200) = 700.
							itemWidth = Math.Max(itemWidth, Math.Abs(interval.Pos - start.Pos + interval.Width));
						}
						else
						{
							// Horizontal style: if the run begins (on Y2, ends) within 400 of the
							// axis line, it is widened to meet the axis. On non-Y2 axes the run
							// start is also moved onto the axis.
							if (Style == StyleEnum.Horizontal)
							{
								float axisPos = Ext2.IsXorX2(mAxis.Dimension) ? mAxis.StartPoint.Y : mAxis.StartPoint.X;
								float distance;
								if (mAxis.Dimension != DimensionEnum.Y2)
								{
									distance = Math.Abs(start.Pos - axisPos);
									if (distance < IntervalDistance - 300)
									{
										shouldRecalculate = true;
										itemWidth += distance;
										start.Pos = axisPos;
									}
								}
								else
								{
									distance = Math.Abs(start.Pos + itemWidth - axisPos);
									if (distance < IntervalDistance - 300)
									{
										shouldRecalculate = true;
										itemWidth += distance;
									}
								}
							}
							// Emits the finished run at Max's position and starts a new run with
							// this interval.
							AddItem(start.Pos, y, itemWidth);
							start = interval;
							itemWidth = interval.Width;
						}
					}
				}

				if (start != null)
				{
					if (Style == StyleEnum.Horizontal)
					{
						float axisPos = Ext2.IsXorX2(mAxis.Dimension) ? mAxis.StartPoint.Y : mAxis.StartPoint.X;
						// For the last run on an X axis the distance is taken from the run's end,
						// and start.Pos only moves on Y.
						float startPos = mAxis.Dimension == DimensionEnum.X ? start.Pos + itemWidth : start.Pos;

						if (Axis.Visible)
						{
							float distance = Math.Abs(startPos - axisPos);
							if (distance < IntervalDistance - 300)
							{
								shouldRecalculate = true;
								itemWidth += distance;
								if (mAxis.Dimension == DimensionEnum.Y) start.Pos = axisPos;
							}
						}
					}
					AddItem(start.Pos, y, itemWidth);
				}

				// After a run is stretched to the axis, AxisItem is dropped. DrawBreakOnAxis and
				// Contains then skip it until a later AddItem or AddAxisItem rebuilds it.
				if (shouldRecalculate) AxisItem = null;
			}
		}

		public void CreateItemsFromIntervals()
		{
			if (Intervals == null) return;

			CreateItemsFromIntervals(Intervals);
			
			// Clears only the intervals, not DataItems. Call ClearItems first, or items from an
			// earlier pass stay alongside the new ones.
			Intervals.Clear();
		}
        
		/// <summary>
		/// Both Draw overloads do nothing; rendering goes through DrawBreaksOnSegments and
		/// DrawBreakOnAxis.
		/// </summary>
		public void Draw(Graphics g) { }
        
		public void Draw(Graphics g, WizLineStyle style) { }
        
		public void DrawBreaksOnSegments(Graphics g, WizLineStyle style)
		{
			foreach (AxisBreakDrawingItem DataItem in DataItems) 
				DataItem.Draw(g, Selected, style);
		}
        
		public void DrawBreakOnAxis(Graphics g, WizLineStyle style)
		{
			if (AxisItem != null) 
				AxisItem.Draw(g, Selected, style);
		}
        
		public bool Selected { get; set; }
        
		public bool Visible { get; set; }
        
		/// <summary>
		/// Hits the axis mark first, then each data item.
		/// </summary>
		public bool Contains(PointF pt)
		{
			if (AxisItem != null && AxisItem.Contains(pt))
				return true;
			foreach (AxisBreakDrawingItem item in DataItems) 
				if (item.Contains(pt)) 
					return true;
			return false;
		}
        
		public void DrawSelectionMarkers(Graphics g)
		{
			if (!Selected) return;

			if (ShowResizeHandles)
			{
				float o1 = Offset;

				// With the setting off, half the offset is applied to both edges. With it on, the
				// full offset is applied only to the edge named by ResizeMode.
				if (!Settings.Current.AxisBreakResizeMode)
				{
					o1 /= 2;
				}
				  
				// A wide dashed pen in the selection colour marks the two break edges.
				using (Pen p1 = new Pen(WizColor.SelectedObjectColor.Color, 100))
				{
					p1.DashStyle = DashStyle.Dash;

					var resizeWidth = this.ResizeWidth;

					if (Ext2.IsXorX2(mAxis.Dimension))
					{
						// On X2 or a swapped side, handles extend the other way from the zero
						// line.
						if (mAxis.Dimension == DimensionEnum.X2 || mAxis.SwapSide)
							resizeWidth = -resizeWidth;

						PointF tp1 = new PointF((float)MinLocation, mAxis.StartPoint.Y);
						PointF tp2 = new PointF((float)MinLocation, mAxis.ZeroPosition.Y - resizeWidth);
						PointF tp3 = new PointF((float)MaxLocation, mAxis.StartPoint.Y);
						PointF tp4 = new PointF((float)MaxLocation, mAxis.ZeroPosition.Y - resizeWidth);

						if (!Settings.Current.AxisBreakResizeMode || this.ResizeMode == AxisBreak.ResizeModeEnum.Top)
						{
							tp3.X += o1;
							tp4.X += o1;
						}
						if (!Settings.Current.AxisBreakResizeMode || this.ResizeMode == AxisBreak.ResizeModeEnum.Bottom)
						{
							tp1.X -= o1;
							tp2.X -= o1;
						}

						// AxisBreakPos Top hides the Min-edge line and Bottom hides the Max-edge
						// line.
						if (AxisBreakPos != AxisBreakPosition.Top) g.DrawLine(p1, tp1, tp2);
						if (AxisBreakPos != AxisBreakPosition.Bottom) g.DrawLine(p1, tp3, tp4);
					}
					else
					{
						if (mAxis.Dimension == DimensionEnum.Y2)
							resizeWidth = -resizeWidth;

						PointF tp1 = new PointF(mAxis.StartPoint.X, (float)MinLocation);
						PointF tp2 = new PointF(mAxis.StartPoint.X + resizeWidth, (float)MinLocation);
						PointF tp3 = new PointF(mAxis.StartPoint.X, (float)MaxLocation);
						PointF tp4 = new PointF(mAxis.StartPoint.X + resizeWidth, (float)MaxLocation);
						if (!Settings.Current.AxisBreakResizeMode || this.ResizeMode == AxisBreak.ResizeModeEnum.Top)
						{
							tp3.Y -= o1;
							tp4.Y -= o1;
						}
						if (!Settings.Current.AxisBreakResizeMode || this.ResizeMode == AxisBreak.ResizeModeEnum.Bottom)
						{
							tp1.Y += o1;
							tp2.Y += o1;
						}

						if (AxisBreakPos != AxisBreakPosition.Top) g.DrawLine(p1, tp1, tp2);
						if (AxisBreakPos != AxisBreakPosition.Top)
						{
							g.DrawLine(p1, tp3, tp4);
						}
					}
				}
			}
			if (AxisItem != null) AxisItem.DrawSelectionMarkers(g);
			foreach (AxisBreakDrawingItem item in DataItems) 
				item.DrawSelectionMarkers(g);
		}
        
		public void SetContextMenu()
		{
			Shell.Window.SetContextMenuFor(this, "Property.AxisBreak");
		}
				
		public MGCursor GetCursor(PointF pt)
		{
			// Shows a resize cursor over either edge handle; otherwise leaves the cursor unset.
			if (OverTopHandle(pt) || OverBottomHandle(pt)) return ResizeCursor;
			return MGCursor.NotSet;
		}
        
		public MGCursor ResizeCursor
		{
			get
			{
				// Y axes resize vertically (SizeNS) and X axes horizontally (SizeWE).
				if (!Ext2.IsXorX2(mAxis.Dimension)) return MGCursor.SizeNS;
				else return MGCursor.SizeWE;
			}
		}
        
		public bool OverTopHandle(PointF pt) { return HandleRect(MaxLocation).Contains(pt); }
        
		public bool OverBottomHandle(PointF pt) { return HandleRect(MinLocation).Contains(pt); }

		/// <summary>
		/// Builds a strip RESIZE_HANDLE_WIDTH long along the axis, centred on position a (integer
		/// half, 75), and ResizeWidth thick across it. On X it sits above the zero line, or below
		/// it when SwapSide is set. X2 starts at the axis start. Y extends right of the axis, and
		/// Y2 extends left.
		/// </summary>
		private RectangleF HandleRect(float a)
		{
			RectangleF breakRect;
			float o = ResizeWidth;

			switch (mAxis.Dimension)
			{
				case DimensionEnum.X:
					{
						if (mAxis.SwapSide) o = 0;

						breakRect = new RectangleF(a - RESIZE_HANDLE_WIDTH / 2, mAxis.ZeroPosition.Y - o, RESIZE_HANDLE_WIDTH, ResizeWidth);
						break;
					}
				case DimensionEnum.X2:
					{
						breakRect = new RectangleF(a - RESIZE_HANDLE_WIDTH / 2, mAxis.StartPoint.Y, RESIZE_HANDLE_WIDTH, ResizeWidth);
						break;
					}
				case DimensionEnum.Y:
					breakRect = new RectangleF(mAxis.StartPoint.X, a - RESIZE_HANDLE_WIDTH / 2, ResizeWidth, RESIZE_HANDLE_WIDTH);
					break;
				default:
					breakRect = new RectangleF(mAxis.StartPoint.X - ResizeWidth, a - RESIZE_HANDLE_WIDTH / 2, ResizeWidth, RESIZE_HANDLE_WIDTH);
					break;
			}

			return breakRect;
		}

		public partial class BreakInterval
		{
			public BreakInterval(float pos, float width, bool include)
			{
				Pos = pos;
				Width = width;
				Include = include;
			}

			/// <summary>
			/// Pos and Width are screen coordinates along the direction the break crosses. Include
			/// marks the interval as part of a run.
			/// </summary>
			public float Pos;
			public float Width;
			public bool Include;

			public override string ToString()
			{
				return string.Format("Pos={0}, Width={1}", Pos, Width);
			}
		}

		/// <summary>
		/// break intervals must be sorted first
		/// </summary>
		public class BreakIntervalComparer : IComparer<AxisBreak.BreakInterval>
		{
			public int Compare(AxisBreak.BreakInterval x, AxisBreak.BreakInterval y)
			{
				// Orders intervals by ascending Pos only; equal positions compare as equal.
				return x.Pos.CompareTo(y.Pos);
			}
		}
    }
}
