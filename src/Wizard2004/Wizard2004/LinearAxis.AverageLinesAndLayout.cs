/*
 * Finds the data range for a linear axis, places the axis line on the chart rectangle, and lays
 * out its tick marks, average lines and zero line. It also draws and hit-tests the resize handles
 * shown while the axis is selected. CalculateAxisLines or the angle overload of
 * CalculateAxisLayout sets startPoint and endPoint. The selection drawing and grip tests read
 * those points, so they depend on layout having run first. Average lines live in one shared
 * ArrayList that hit tests, placement and the next-value helper all walk, and callers can read or
 * swap it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	public partial class LinearAxis : Axis
	{
		/// <summary>
		/// Scans every point, taking YValue or XValue depending on dimension, and tracks the
		/// largest and smallest seen. With an empty array dataPlotted stays false and the
		/// MinValue/MaxValue sentinels are stored as they are, so minValue ends up above maxValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CalculateDataScale(ISeriesPlotData[] series)
		{
			double dataMax = double.MinValue;
			double dataMin = double.MaxValue;
			dataPlotted = false;
			for (int i = 0; i < series.Length; i++)
			{
				ISeriesPlotData seriesPlotData = series[i];
				dataPlotted = true;
				if (dimension == DimensionEnum.Y)
				{
					if (seriesPlotData.YValue > dataMax)
					{
						dataMax = seriesPlotData.YValue;
					}
					if (seriesPlotData.YValue <= dataMin)
					{
						dataMin = seriesPlotData.YValue;
					}
				}
				else
				{
					if (seriesPlotData.XValue > dataMax)
					{
						dataMax = seriesPlotData.XValue;
					}
					if (seriesPlotData.XValue <= dataMin)
					{
						dataMin = seriesPlotData.XValue;
					}
				}
			}
			// Rounding to 14 decimals trims floating noise, so 0.30000000000000004 is stored as
			// 0.3.
			maxValue = Math.Round(dataMax, 14);
			minValue = Math.Round(dataMin, 14);
		}

		/// <summary>
		/// Y and Y2 get horizontal lines spanning the chart width (the flag is true only for Y2),
		/// while X and X2 get vertical lines spanning its height. Labels are refreshed only after
		/// every line has been placed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CalculateAverageLines(RectangleF chartRect)
		{
			switch (dimension)
			{
			case DimensionEnum.Y:
				CalculateHorizontalAverageLinesLocations(chartRect.Width, false);
				break;
			case DimensionEnum.Y2:
				CalculateHorizontalAverageLinesLocations(chartRect.Width, true);
				break;
			case DimensionEnum.X:
				CalculateVeritcalAverageLinesLocations(chartRect.Height);
				break;
			case DimensionEnum.X2:
				CalculateVeritcalAverageLinesLocations(chartRect.Height);
				break;
			}
			foreach (AverageLine averageLine in averageLines)
			{
				averageLine.SetLabelText();
			}
		}

		/// <summary>
		/// Selects the line found by AverageLinesContains and reports it to Session; when nothing
		/// is hit, selection is left unchanged and false is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HitTestAverageLines(PointF pt)
		{
			ISelectable selectable = AverageLinesContains(pt);
			if (selectable != null)
			{
				selectable.Selected = true;
				Session.SelectedObjectChanged(selectable);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the first selectable label in list order whose bounds contain the point, or
		/// null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IWizLabel HitTestAverageLineLabels(PointF pt)
		{
			foreach (AverageLine averageLine in averageLines)
			{
				if (averageLine.Label.IsSelectable && WizDrawingUtilities.HitTest(averageLine.Label, pt))
				{
					return averageLine.Label;
				}
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ISelectable AverageLinesContains(PointF pt)
		{
			// Walks the list backwards, so where lines overlap the one latest in the list is
			// returned.
			for (int i = averageLines.Count - 1; i >= 0; i--)
			{
				if (((AverageLine)averageLines[i]).Contains(pt))
				{
					return (AverageLine)averageLines[i];
				}
			}
			return null;
		}

		public ArrayList AverageLines
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return averageLines;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				averageLines = value;
			}
		}

		/// <summary>
		/// Creates the list on first use, so callers always get a non-null list that this axis
		/// keeps.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArrayList GetAverageLines()
		{
			if (averageLines == null)
			{
				averageLines = new ArrayList();
			}
			return averageLines;
		}

		/// <summary>
		/// Places a new line halfway between the highest existing line and the scale maximum. On a
		/// 0..100 scale with no lines this gives 50, then 75, then 87.5. Starting the search at
		/// scaleMinValue means lines below the scale minimum are ignored. averageLines must not be
		/// null here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public double CalculateNextAverageLineValue()
		{
			double num;
			if (averageLines.Count != 0)
			{
				num = scaleMinValue;
				foreach (AverageLine averageLine in averageLines)
				{
					if (averageLine.Value > num)
					{
						num = averageLine.Value;
					}
				}
				num = (scaleMaxValue + num) / 2.0;
			}
			else
			{
				num = (scaleMaxValue + scaleMinValue) / 2.0;
			}
			return num;
		}

		/// <summary>
		/// Stores the caller's list reference itself, so later changes to that list show up on this
		/// axis.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAverageLines(ArrayList averageLines)
		{
			this.averageLines = averageLines;
		}

		/// <summary>
		/// Polar layout: the axis runs from pt1 to the point at the given angle and radius on a
		/// circle around it. Tick locations are then recomputed from the new ends.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CalculateAxisLayout(PointF pt1, int angle, float radius)
		{
			this.angle = angle;
			startPoint = pt1;
			endPoint = WizDrawingUtilities.GetPointOnCircle(startPoint, this.angle, radius);
			CalculateTickMarkLocations();
		}

		/// <summary>
		/// Y runs top to bottom on the left edge and Y2 on the right edge. X runs left to right
		/// along the bottom, or along the top when SwapSide is set, and X2 is the mirror of that.
		/// Other dimensions leave the points unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CalculateAxisLines(RectangleF chartRect)
		{
			switch (dimension)
			{
			case DimensionEnum.Y:
				startPoint = new PointF(chartRect.Left, chartRect.Top);
				endPoint = new PointF(chartRect.Left, chartRect.Bottom);
				return;
			case DimensionEnum.Y2:
				startPoint = new PointF(chartRect.Right, chartRect.Top);
				endPoint = new PointF(chartRect.Right, chartRect.Bottom);
				return;
			case DimensionEnum.X:
				if (SwapSide)
				{
					startPoint = new PointF(chartRect.Left, chartRect.Top);
					endPoint = new PointF(chartRect.Right, chartRect.Top);
					return;
				}
				startPoint = new PointF(chartRect.Left, chartRect.Bottom);
				endPoint = new PointF(chartRect.Right, chartRect.Bottom);
				return;
			case DimensionEnum.X2:
				if (SwapSide)
				{
					startPoint = new PointF(chartRect.Left, chartRect.Bottom);
					endPoint = new PointF(chartRect.Right, chartRect.Bottom);
					return;
				}
				startPoint = new PointF(chartRect.Left, chartRect.Top);
				endPoint = new PointF(chartRect.Right, chartRect.Top);
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Breaks are laid out before ticks, and both come before the average lines and the zero
		/// line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CalculateAxisLayout(RectangleF chartRect)
		{
			CalculateBreaksLayout();
			CalculateTickMarkLocations();
			CalculateAverageLines(chartRect);
			CalculateZeroLine(chartRect);
		}

		/// <summary>
		/// When isZeroLineVisible is false, zeroLine is not touched at all.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateZeroLine(RectangleF chartRect)
		{
			if (isZeroLineVisible)
			{
				PointF zeroZeroPoint = ZeroZeroPoint;
				switch (dimension)
				{
				case DimensionEnum.Y:
				{
					PointF pt = new PointF(chartRect.Left, zeroZeroPoint.Y);
					PointF pt2 = new PointF(chartRect.Right, zeroZeroPoint.Y);
					zeroLine.SetPoints(pt, pt2);
					break;
				}
				case DimensionEnum.Y2:
				{
					PointF pt = new PointF(chartRect.Left, zeroZeroPoint.Y);
					PointF pt2 = new PointF(chartRect.Right, zeroZeroPoint.Y);
					zeroLine.SetPoints(pt, pt2);
					break;
				}
				case DimensionEnum.X:
				case DimensionEnum.X2:
				{
					PointF pt = new PointF(zeroZeroPoint.X, chartRect.Top);
					PointF pt2 = new PointF(zeroZeroPoint.X, chartRect.Bottom);
					zeroLine.SetPoints(pt, pt2);
					break;
				}
				}
				// Shown only when the scale strictly straddles zero: -10..50 shows it, while 0..50
				// hides it.
				zeroLine.Visible = (scaleMaxValue > 0.0 && scaleMinValue < 0.0);
			}
		}

		/// <summary>
		/// While selected with resize handles, the plain axis line is skipped and
		/// DrawSelectionMarkers draws its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DrawAxisLine(Graphics g)
		{
			if (!Selected || !ShowResizeHandles)
			{
				base.DrawAxisLine(g);
			}
		}

		/// <summary>
		/// Draws handles at the min and max ends, with a double-headed arrow between them and a
		/// thin line along the axis, then the base markers. For axes other than LogAxis it adds a
		/// third handle on the second tick, with an arrow from the first tick to it. Whichever
		/// handle DragMode names is drawn shifted by DragOffset.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawSelectionMarkers(Graphics g)
		{
			if (!selected)
			{
				return;
			}
			if (!ShowResizeHandles)
			{
				base.DrawSelectionMarkers(g);
				return;
			}
			using (SolidBrush handleBrush = new SolidBrush(WizColor.SelectedObjectColor.Color))
			{
				WizDrawingUtilities.FillRectangle(g, handleBrush, GetResizeRectangle(MaxScalePosition, DragMode == AxisDragMode.Max));
				WizDrawingUtilities.FillRectangle(g, handleBrush, GetResizeRectangle(MinScalePosition, DragMode == AxisDragMode.Min));
			}
			float penWidth = Conv.HiMetricsToPixel(50f);
			using (Pen pen = new Pen(WizColor.SelectedObjectColor.Color, penWidth))
			{
				AdjustableArrowCap customCap = new AdjustableArrowCap(1.2f, 1.2f, true)
				{
					WidthScale = 3f
				};
				pen.CustomStartCap = customCap;
				pen.CustomEndCap = customCap;
				// The arrow ends sit a quarter of pointOffset inside the handles; the sign flips
				// on a reversed scale because min and max swap ends.
				float arrowInset = ObjectSelectionGraphics.pointOffset / 4f;
				if (Dimension == DimensionEnum.X || Dimension == DimensionEnum.X2)
				{
					if (isScaleReversed)
					{
						arrowInset = -arrowInset;
					}
					float minX = MinScalePosition.X + arrowInset;
					float maxX = MaxScalePosition.X - arrowInset;
					// A positive DragOffset moves the max or min arrow end right here, matching
					// the horizontal case of GetResizeRectangle.
					if (DragMode == AxisDragMode.Max)
					{
						maxX += DragOffset;
					}
					else if (DragMode == AxisDragMode.Min)
					{
						minX += DragOffset;
					}
					WizDrawingUtilities.DrawLine(g, pen, minX, startPoint.Y, maxX, endPoint.Y, false);
				}
				else
				{
					if (isScaleReversed)
					{
						arrowInset = -arrowInset;
					}
					float maxY = MaxScalePosition.Y + arrowInset;
					float minY = MinScalePosition.Y - arrowInset;
					// On vertical axes the offset is subtracted, so a positive DragOffset moves
					// the arrow end up the screen, again matching GetResizeRectangle.
					if (DragMode == AxisDragMode.Max)
					{
						maxY -= DragOffset;
					}
					else if (DragMode == AxisDragMode.Min)
					{
						minY -= DragOffset;
					}
					WizDrawingUtilities.DrawLine(g, pen, startPoint.X, maxY, startPoint.X, minY, false);
				}
				using (Pen pen2 = new Pen(WizColor.SelectedObjectColor.Color, penWidth / 4f))
				{
					WizDrawingUtilities.DrawLine(g, pen2, startPoint, endPoint, false);
				}
				base.DrawSelectionMarkers(g);
				if (this is LogAxis)
				{
					return;
				}
				TickMark tickMarkResizePoint = GetTickMarkResizePoint();
				if (tickMarkResizePoint == null)
				{
					return;
				}
				using (SolidBrush solidBrush = new SolidBrush(WizColor.SelectedObjectColor.Color))
				{
					WizDrawingUtilities.FillRectangle(g, solidBrush, GetResizeRectangle(tickMarkResizePoint.Location, DragMode == AxisDragMode.Tick));
				}
				pen.StartCap = LineCap.Flat;
				// With no ticks the tick arrow starts from the scale minimum's position.
				double firstTickValue;
				if (TickMarks.Length < 1)
				{
					firstTickValue = ScaleMinValue;
				}
				else
				{
					firstTickValue = TickMarks[0].Value;
				}
				float positionOfValue = GetPositionOfValue(firstTickValue, false);
				// The tick arrow is drawn 100 units off the tick handle, and the sign flips for X2
				// and Y2 to put it on the other side.
				float tickArrowDistance = 100f;
				float tickDragOffset = (DragMode == AxisDragMode.Tick) ? DragOffset : 0f;
				// The inset flips again when the negative part of the scale is larger in
				// magnitude.
				if (Math.Abs(ScaleMinValue) > Math.Abs(ScaleMaxValue))
				{
					arrowInset = -arrowInset;
				}
				if (Dimension == DimensionEnum.X || Dimension == DimensionEnum.X2)
				{
					if (Dimension == DimensionEnum.X2)
					{
						tickArrowDistance = -tickArrowDistance;
					}
					float arrowY = tickMarkResizePoint.Location.Y + tickArrowDistance;
					ObjectSelectionGraphics.DrawSelectionGhostPoints(g, new PointF[]
					{
						new PointF(tickMarkResizePoint.Location.X + tickDragOffset, tickMarkResizePoint.Location.Y)
					});
					WizDrawingUtilities.DrawLine(g, pen, positionOfValue, arrowY, tickMarkResizePoint.Location.X - arrowInset + tickDragOffset, arrowY, false);
				}
				else
				{
					if (Dimension == DimensionEnum.Y2)
					{
						tickArrowDistance = -tickArrowDistance;
					}
					float arrowX = tickMarkResizePoint.Location.X - tickArrowDistance;
					ObjectSelectionGraphics.DrawSelectionGhostPoints(g, new PointF[]
					{
						new PointF(tickMarkResizePoint.Location.X, tickMarkResizePoint.Location.Y - tickDragOffset)
					});
					WizDrawingUtilities.DrawLine(g, pen, arrowX, positionOfValue, arrowX, tickMarkResizePoint.Location.Y + arrowInset - tickDragOffset, false);
				}
			}
		}

		/// <summary>
		/// The second tick serves as the tick-spacing grip; with fewer than two ticks there is
		/// none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private TickMark GetTickMarkResizePoint()
		{
			if (TickMarks == null)
			{
				return null;
			}
			if (TickMarks.Length < 2)
			{
				return null;
			}
			return TickMarks[1];
		}

		/// <summary>
		/// Horizontal axes keep the maximum at endPoint and vertical axes at startPoint (the top),
		/// and a reversed scale flips either. For example, an unreversed Y axis gives false XOR
		/// false, which is startPoint.
		/// </summary>
		protected PointF MaxScalePosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if ((Dimension == DimensionEnum.X || Dimension == DimensionEnum.X2) ^ isScaleReversed)
				{
					return endPoint;
				}
				return startPoint;
			}
		}

		protected PointF MinScalePosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if ((Dimension == DimensionEnum.X || Dimension == DimensionEnum.X2) ^ isScaleReversed)
				{
					return startPoint;
				}
				return endPoint;
			}
		}

		/// <summary>
		/// Centred on p, the rectangle is 4×TickMarkLength across the axis and 2/3 of pointOffset
		/// along it. With TickMarkLength 5 and pointOffset 9 on an X axis, it is 6 wide and 20
		/// high. The drag shift moves it along the axis, rightwards or upwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RectangleF GetResizeRectangle(PointF p, bool doOffset = false)
		{
			float halfLength = TickMarkLength * 2f;
			float halfWidth = ObjectSelectionGraphics.pointOffset / 3f;
			float dragShift = 0f;
			if (doOffset)
			{
				dragShift = DragOffset;
			}
			if (Dimension == DimensionEnum.X || Dimension == DimensionEnum.X2)
			{
				return new RectangleF(p.X - halfWidth + dragShift, p.Y - halfLength, halfWidth * 2f, halfLength * 2f);
			}
			return new RectangleF(p.X - halfLength, p.Y - halfWidth - dragShift, halfLength * 2f, halfWidth * 2f);
		}

		/// <summary>
		/// Tests the handles at their undragged positions: the two ends first, then the tick grip.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool OverResizeGrip(PointF pt)
		{
			if (GetResizeRectangle(startPoint, false).Contains(pt) || GetResizeRectangle(endPoint, false).Contains(pt))
			{
				return true;
			}
			return OverTickResize(pt);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool OverTickResize(PointF pt)
		{
			TickMark tickMarkResizePoint = GetTickMarkResizePoint();
			if (tickMarkResizePoint == null)
			{
				return false;
			}
			RectangleF resizeRectangle = GetResizeRectangle(tickMarkResizePoint.Location, false);
			return resizeRectangle.Contains(pt);
		}

		/// <summary>
		/// Grips count as part of the axis only while it is selected; otherwise only the base hit
		/// test applies.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Contains(PointF pt)
		{
			return (selected && OverResizeGrip(pt)) || base.Contains(pt);
		}
	}
}
