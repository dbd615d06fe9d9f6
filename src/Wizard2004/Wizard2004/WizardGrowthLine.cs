using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;

namespace Wizard2004
{
	/// <summary>
	/// Class that represents a GrowthLine.
	/// </summary>
	[Serializable]
	public partial class WizardGrowthLine : WizardAdornmentLine
	{
		/// <summary>
		/// Defines whether we should appen the Compound Annual Growth Rate to the label of the line
		/// </summary>
		private bool CAGR = false;
		/// <summary>
		/// Size (width) of the arrow
		/// </summary>
		protected float arrowWithScale;
		/// <summary>
		/// Defines if we should try to treat the categories' names as years when calculating the value
		/// </summary>
		private bool useBarsAsYears = false;

		/// <summary>
		/// Slope of the Line made by the BarPlacementRefPoint of the StartingBar and the BarPlacementRefPoint of the EndingBar
		/// </summary>
		protected float slope;
		/// <summary>
		/// Interception of the Line made by the BarPlacementRefPoint of the StartingBar and the BarPlacementRefPoint of the EndingBar
		/// </summary>
		protected float yInterception;
		/// <summary>
		/// X axis coordinates of the plot area left corner
		/// </summary>
		protected float leftBorder;
		/// <summary>
		/// X axis coordinates of the plot area right corner
		/// </summary>
		protected float rightBorder;

		/// <summary>
		/// Returns the default arrow size of the growth line
		/// </summary>
		/// <returns>Returns the default arrow size of the growth line</returns>
		public override float DefaultArrowSize()
		{
			return 4f;
		}

		/// <summary>
		/// Size (width) of the arrow
		/// </summary>
		public override float ArrowSize
		{
			set
			{
				arrowWithScale = value;
			}
			get
			{
				return arrowWithScale;
			}
		}

		/// <summary>
		/// Default number format used for the Growth Lines
		/// </summary>
		public static NumberFormat GrowthLinesDefaultNumberFormat
		{
			get
			{
				// A new instance is returned on each get, so changing it does not alter the
				// default.
				NumberFormat numberFormat = new NumberFormat(false);
				numberFormat.ShowPlusSign = true;
				return numberFormat;
			}
		}

		/// <summary>
		/// Default percent number format used for the Growth Lines
		/// </summary>
		public static NumberFormat GrowthLinesDefaultPercentNumberFormat
		{
			get
			{
				NumberFormat numberFormat = new NumberFormat(true);
				numberFormat.ShowPlusSign = true;
				return numberFormat;
			}
		}

		/// <summary>
		/// Defines whether we should appen the Compound Annual Growth Rate to the label of the line
		/// </summary>
		public bool ShowCAGR
		{
			set
			{
				CAGR = value;
			}
			get
			{
				return CAGR;
			}
		}

		/// <summary>
		/// Defines if we should try to treat the categories' names as years when calculating the value
		/// </summary>
		public bool UseBarsAsYears
		{
			set
			{
				useBarsAsYears = value;
			}
			get
			{
				return useBarsAsYears;
			}
		}

		/// <summary>
		/// Clones the current WizardGrowthLine instance
		/// </summary>
		/// <returns>Returns a clone of the WizardGrowthLine</returns>
		public override object Clone()
		{
			return new WizardGrowthLine(this);
		}

		/// <summary>
		/// Draws de GrowthLine
		/// </summary>
		/// <param name="g">The Graphics to use</param>
		public override void Draw(Graphics g)
		{
			// The smoothing mode is restored on both paths, so an error does not leave the
			// Graphics anti-aliased.
			SmoothingMode oldSmoothingMode = g.SmoothingMode;
			try
			{
				if (visible)
				{
					g.SmoothingMode = SmoothingMode.AntiAlias;

					// While an end is being dragged, only the line from the fixed end to the
					// pointer and the ghost marker are drawn.
					if (inStartBarGhostMoveMode || inEndBarGhostMoveMode)
					{
						using (Pen ghostPen = GetGhostPen())
						{
							using (Pen pen = GetPen())
							{
								if (inStartBarGhostMoveMode)
								{
									WizDrawingUtilities.DrawLine(g, pen, ghostStartBarPosition, DrawingEndPoint, false);

									DrawGhostRect(g);
								}
								else if (inEndBarGhostMoveMode)
								{
									WizDrawingUtilities.DrawLine(g, pen, DrawingStartPoint, ghostEndBarPosition, false);

									DrawGhostRect(g);
								}
							}
						}
					}
					else
					{
						base.Draw(g);
					}
				}

				g.SmoothingMode = oldSmoothingMode;
			}
			catch (Exception e)
			{
				g.SmoothingMode = oldSmoothingMode;
				// Drawing errors are reported instead of thrown, so one faulty line does not stop
				// the rest of the chart.
				WizDrawingUtilities.DrawingError(e);
			}
		}

		/// <summary>
		/// Set the context menu for this growth line
		/// </summary>
		public override void SetContextMenu()
		{
			Shell.Window.SetContextMenuFor(this, Resources.GrowthLineMenu);
		}

		/// <summary>
		/// Places the Wizard2004 label onces its rectangle has been calculated
		/// </summary>
		public override void RefreshLabel()
		{
			RectangleF labelRect = RectangleF.Empty;
			ContentAlignment contentAlignment;

			// A label the user has moved keeps its position. Instead, the line is marked modified
			// and its current midpoint is recorded for stacking other lines.
			if (valueLabel.Status != LabelStatusEnum.Moved)
			{
				TextAlignment textAlignment = new TextAlignment();

				GetLabelRect(out contentAlignment, out textAlignment, out labelRect);

				// The alignment is applied automatically only while the user has not edited the
				// label's alignment or text.
				if (!valueLabel.IsAlignmentChanged && !valueLabel.IsTextChanged)
				{
					valueLabel.LineAlignment = textAlignment;
				}

				valueLabel.Recalculate(labelRect, contentAlignment);
				valueLabel.Reposition(labelRect.Location);
			}
			else
			{
				LineStatus = AdornmentLineStatus.Modified;
				MovedMidPoint = new PointF((DrawingEndPoint.X + DrawingStartPoint.X) / 2,
										   (DrawingEndPoint.Y + DrawingStartPoint.Y) / 2);
			}
		}

		/// <summary>
		/// GetLabelRect returns a homeRect and a ContentAlignment for the Wizard label given this GrowthLine
		/// </summary>
		/// <param name="contentAlignment">output param returning the text alignment for the wizard label</param>
		/// <param name="textAlignment">output param returning the text alignment for the wizard label</param>
		/// <param name="homeRect">returns the home rect for the wizard label</param>
		public override void GetLabelRect(out ContentAlignment contentAlignment, out TextAlignment textAlignment, out RectangleF homeRect)
		{
			SizeF labelSize = SizeF.Empty;
			bool valueIsEmpty = false;
			// The label sits 110 units from the midpoint of the arrow, away from the line.
			float verticalLabelMargin = 110;
			PointF labelMidPoint = new PointF((DrawingEndPoint.X + DrawingStartPoint.X) / 2, (DrawingEndPoint.Y + DrawingStartPoint.Y) / 2);

			// An unplaced label has no measured size yet. It takes the default size, and its width
			// runs from the midpoint to the plot-area border on the side it faces.
			if (valueLabel.Status == LabelStatusEnum.Unplaced)
			{
				valueIsEmpty = true;
				labelSize = WizLabel.DefaultLabelSize;
			}
			else
			{
				labelSize = new SizeF(valueLabel.Size);
			}

			if (IsVerticalChart)
			{
				// The sign of the slope decides which side of the midpoint the label extends to,
				// so that it does not lie across the rising or falling arrow.
				if (slope < 0f)
				{
					contentAlignment = ContentAlignment.MiddleRight;
					textAlignment = Wizard2004.TextAlignment.Center;
					if (valueIsEmpty)
					{
						labelSize.Width = labelMidPoint.X - leftBorder;
					}
					homeRect = new RectangleF(new PointF(labelMidPoint.X - labelSize.Width, labelMidPoint.Y - labelSize.Height - verticalLabelMargin), labelSize);
				}
				else if (slope == 0f)
				{
					contentAlignment = ContentAlignment.MiddleCenter;
					textAlignment = Wizard2004.TextAlignment.Center;
					if (valueIsEmpty)
					{
						labelSize.Width = rightBorder - labelMidPoint.X;
					}
					homeRect = new RectangleF(new PointF(labelMidPoint.X - labelSize.Width / 2, labelMidPoint.Y - labelSize.Height - verticalLabelMargin), labelSize);
				}
				else
				{
					contentAlignment = ContentAlignment.MiddleLeft;
					textAlignment = Wizard2004.TextAlignment.Center;
					if (valueIsEmpty)
					{
						labelSize.Width = rightBorder - labelMidPoint.X;
					}
					homeRect = new RectangleF(new PointF(labelMidPoint.X, labelMidPoint.Y - labelSize.Height - verticalLabelMargin), labelSize);
				}
			}
			else
			{
				contentAlignment = ContentAlignment.MiddleLeft;

				textAlignment = Wizard2004.TextAlignment.Center;
				if (valueIsEmpty)
				{
					labelSize.Width = rightBorder - labelMidPoint.X;
				}

				// In horizontal charts an infinite slope (equal X ends) centres the label
				// vertically on the midpoint.
				if (float.IsInfinity(slope))
				{
					homeRect = new RectangleF(new PointF(labelMidPoint.X + verticalLabelMargin, labelMidPoint.Y - labelSize.Height / 2), labelSize);
				}
				else if (slope < 0f)
				{
					homeRect = new RectangleF(new PointF(labelMidPoint.X + verticalLabelMargin,
														 labelMidPoint.Y),
														 labelSize);
				}
				else
				{
					homeRect = new RectangleF(new PointF(labelMidPoint.X + verticalLabelMargin,
														 labelMidPoint.Y - labelSize.Height),
														 labelSize);
				}
			}
		}

		/// <summary>
		/// Adjusts the CAGR appearance in the label
		/// </summary>
		public void AdjustCAGRLabel()
		{
			if (CAGR)
			{
				// If the string is null or empty, initialize it with the CAGR text
				if ((String.IsNullOrEmpty(title) || String.IsNullOrWhiteSpace(title)))
				{
					title = Resources.CAGR;
				}
			}
			else
			{
				title = title.Replace(Resources.CAGR, String.Empty);
			}
		}

		/// <summary>
		/// Initializes the line and its properties
		/// </summary>
		/// <param name="chart">IChartPolicy to use</param>
		public override void Initialize(IChartPolicy chart)
		{
			// The arrow size is set before the base initialisation, which may draw or measure the
			// line.
			ArrowSize = DefaultArrowSize();
			base.Initialize(chart);
		}

		/// <summary>
		/// Returns whether the arrow size should be serialized
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeArrowSize()
		{
			// The size is serialized only when it differs from the default.
			return !(ArrowSize == DefaultArrowSize());
		}

		/// <summary>
		/// Gets the GrowthLine that has the highest value below the current line
		/// </summary>
		/// <param name="grwLines">ArrayList to iterate through</param>
		/// <returns>The GrowthLine that has the highest value below the current line</returns>
		protected override WizardAdornmentLine GetHigherLine(ArrayList grwLines)
		{
			WizardGrowthLine grwToReturn = null;
			float minVerticalValue = float.MaxValue;
			float maxOffMinVerticalValue = float.MinValue;
			float maxOffCenterOrMidPoint;
			float offCenterOrMidPoint;

			// Only lines joining the same two columns count, in either direction. For line and
			// cluster charts the segment positions must also match. Only lines with an offset at
			// least this line's are considered.
			foreach (WizardGrowthLine grw in grwLines)
			{
				if (this.IsLineChart)
				{
					if (grw.StartBar.ColumnIndex == this.StartBar.ColumnIndex
						&& grw.EndBar.ColumnIndex == this.EndBar.ColumnIndex
						&& ((ArrayList)((DataPointBar)grw.StartBar).VisibleSegments).IndexOf(grw.StartSegment) == ((DataPointBar)this.startBar).VisibleSegments.IndexOf(this.startSegment)
						&& ((ArrayList)((DataPointBar)grw.EndBar).VisibleSegments).IndexOf(grw.EndSegment) == ((ArrayList)((DataPointBar)this.endBar).VisibleSegments).IndexOf(this.endSegment)
						|| grw.StartBar.ColumnIndex == this.EndBar.ColumnIndex
						&& grw.EndBar.ColumnIndex == this.StartBar.ColumnIndex
						&& ((ArrayList)((DataPointBar)grw.EndBar).VisibleSegments).IndexOf(grw.EndSegment) == ((ArrayList)((DataPointBar)this.startBar).VisibleSegments).IndexOf(this.startSegment)
						&& ((ArrayList)((DataPointBar)grw.StartBar).VisibleSegments).IndexOf(grw.StartSegment) == ((DataPointBar)this.endBar).VisibleSegments.IndexOf(this.endSegment))
					{
						if (grw.OffSet >= OffSet)
						{
							// In vertical charts the line with the smallest Y is chosen; in
							// horizontal charts the one with the largest X is chosen, meaning the
							// line farthest out.
							offCenterOrMidPoint = Math.Min(grw.DrawingStartPoint.Y, grw.DrawingEndPoint.Y);
							if (offCenterOrMidPoint < minVerticalValue)
							{
								minVerticalValue = offCenterOrMidPoint;
								grwToReturn = grw;
							}
						}
					}
				}
				else if (this.IsStacked)
				{
					if (grw.StartBar.ColumnIndex == this.StartBar.ColumnIndex
						&& grw.EndBar.ColumnIndex == this.EndBar.ColumnIndex
						|| grw.StartBar.ColumnIndex == this.EndBar.ColumnIndex
						&& grw.EndBar.ColumnIndex == this.StartBar.ColumnIndex)
					{
						if (grw.OffSet >= OffSet)
						{
							if (IsVerticalChart)
							{
								offCenterOrMidPoint = Math.Min(grw.DrawingStartPoint.Y, grw.DrawingEndPoint.Y);
								if (offCenterOrMidPoint < minVerticalValue)
								{
									minVerticalValue = offCenterOrMidPoint;
									grwToReturn = grw;
								}
							}
							else
							{
								maxOffCenterOrMidPoint = Math.Max(grw.DrawingStartPoint.X, grw.DrawingEndPoint.X);
								if (maxOffCenterOrMidPoint > maxOffMinVerticalValue)
								{
									maxOffMinVerticalValue = maxOffCenterOrMidPoint;
									grwToReturn = grw;
								}
							}
						}
					}
				}
				else //Barchart
				{
					if (grw.StartBar.ColumnIndex == this.StartBar.ColumnIndex
						&& grw.EndBar.ColumnIndex == this.EndBar.ColumnIndex
						&& ((ClusterBar)grw.StartBar).VisibleBarSegments.IndexOf(grw.StartSegment) == ((ClusterBar)this.startBar).VisibleBarSegments.IndexOf(this.startSegment)
						&& ((ClusterBar)grw.EndBar).VisibleBarSegments.IndexOf(grw.EndSegment) == ((ClusterBar)this.endBar).VisibleBarSegments.IndexOf(this.endSegment)
						|| grw.StartBar.ColumnIndex == this.EndBar.ColumnIndex
						&& grw.EndBar.ColumnIndex == this.StartBar.ColumnIndex
						&& ((ClusterBar)grw.EndBar).VisibleBarSegments.IndexOf(grw.EndSegment) == ((ClusterBar)this.startBar).VisibleBarSegments.IndexOf(this.startSegment)
						&& ((ClusterBar)grw.StartBar).VisibleBarSegments.IndexOf(grw.StartSegment) == ((ClusterBar)this.endBar).VisibleBarSegments.IndexOf(this.endSegment))
					{
						if (grw.OffSet >= OffSet)
						{
							if (IsVerticalChart)
							{
								offCenterOrMidPoint = Math.Min(grw.DrawingStartPoint.Y, grw.DrawingEndPoint.Y);

								if (offCenterOrMidPoint < minVerticalValue)
								{
									minVerticalValue = offCenterOrMidPoint;
									grwToReturn = grw;
								}
							}
							else
							{
								maxOffCenterOrMidPoint = Math.Max(grw.DrawingStartPoint.X, grw.DrawingEndPoint.X);
								if (maxOffCenterOrMidPoint > maxOffMinVerticalValue)
								{
									maxOffMinVerticalValue = maxOffCenterOrMidPoint;
									grwToReturn = grw;
								}
							}
						}
					}
				}
			}
			return grwToReturn;
		}

		/// <summary>
		/// Calculates the forced offset of the label
		/// </summary>
		/// <param name="grwList">ArrayList containing the line to compare</param>
		public override void CalculateForcedOffset(ArrayList grwList)
		{
			// Pushes this line beyond the label of the nearest line already placed between the
			// same bars, leaving a 50 unit gap.
			float labelOffSet = 50f;

			float forcedYIntercept = 0f;
			float forcedXIntercept = 0f;
			PointF lowerBorderPosition = PointF.Empty;
			this.forcedOffset = 0f;

			WizardGrowthLine higherLine = (WizardGrowthLine)GetHigherLine(grwList);
			if (higherLine == null)
			{
				this.forcedOffset = 0f;
				return;
			}

			if (higherLine.Label.Status != LabelStatusEnum.Moved
				&& higherLine.Label.Status != LabelStatusEnum.Unplaced)
			{
				// For each slope the label corner nearest this line is projected onto the other
				// line's equation. The offset is the distance from that projected point to the
				// corner, plus the gap, minus the offset the other line already has.
				if (float.IsInfinity(this.slope))
				{
					forcedOffset = higherLine.Label.Location.X + higherLine.Label.Size.Width + labelOffSet - higherLine.DrawingStartPoint.X + higherLine.forcedOffset;
				}
				else if (this.slope > 0f)
				{
					if (IsVerticalChart)
					{
						lowerBorderPosition = new PointF(higherLine.Label.Location.X + higherLine.Label.Size.Width,
														 higherLine.Label.Location.Y);
						forcedYIntercept = higherLine.slope * lowerBorderPosition.X + higherLine.yInterception;
						forcedOffset = forcedYIntercept - lowerBorderPosition.Y + labelOffSet - higherLine.PlacementOffset;
					}
					else
					{
						lowerBorderPosition = new PointF(higherLine.Label.Location.X + higherLine.Label.Size.Width,
														 higherLine.Label.Location.Y);
						// The line equation is solved for x here, which needs a finite non-zero
						// slope on the higher line.
						forcedXIntercept = (lowerBorderPosition.Y - higherLine.yInterception) / higherLine.slope;
						forcedOffset = lowerBorderPosition.X - forcedXIntercept + labelOffSet - higherLine.PlacementOffset;
					}
				}
				else
				{
					if (IsVerticalChart)
					{
						lowerBorderPosition = new PointF(higherLine.Label.Location.X, higherLine.Label.Location.Y);
						forcedYIntercept = higherLine.slope * lowerBorderPosition.X + higherLine.yInterception;
						forcedOffset = forcedYIntercept - lowerBorderPosition.Y + labelOffSet - higherLine.PlacementOffset;
					}
					else
					{
						lowerBorderPosition = new PointF(higherLine.Label.Location.X + higherLine.Label.Size.Width,
														 higherLine.Label.Location.Y + higherLine.Label.Size.Height);
						forcedXIntercept = (lowerBorderPosition.Y - higherLine.yInterception) / higherLine.slope;
						forcedOffset = lowerBorderPosition.X - forcedXIntercept + labelOffSet - higherLine.PlacementOffset;
					}
				}
			}
			else
			{
				// When the other label has been moved or not placed yet, its position cannot be
				// used, so a fixed 500 units is added to that line's own forced offset.
				forcedOffset = 10f * labelOffSet + higherLine.forcedOffset;
			}

			// When the other line was dragged, this line follows its moved midpoint, shifted by
			// the forced offset.
			if (!higherLine.MovedMidPoint.Equals(PointF.Empty))
			{
				if (IsVerticalChart)
				{
					MovedMidPoint = new PointF(higherLine.MovedMidPoint.X, higherLine.MovedMidPoint.Y - forcedOffset);
				}
				else
				{
					MovedMidPoint = new PointF(higherLine.MovedMidPoint.X + forcedOffset, higherLine.MovedMidPoint.Y);
				}
			}
		}

		/// <summary>
		/// Sets the default appearance of the line
		/// </summary>
		/// <param name="chart">IChartPolicy to use</param>
		protected override void DefaultLineAppearance(IChartPolicy chart)
		{
			DefaultLineAppearance(((ChartPolicy)chart).ChartAppearance.ChartLines.GrowthLines);
			ArrowSize = DefaultArrowSize();
			// The chart's formats are cloned because DoCalculations changes the decimal places of
			// each line's own copy.
			numFormat = (NumberFormat)((IGrowthLines)chart).GrowthLinesFormatNumber.Clone();
			pctNumFormat = (NumberFormat)((IGrowthLines)chart).GrowthLinesPercentNumberFormat.Clone();

			showNumberCalculation = false;
			showPercentCalculation = true;
			ShowCAGR = false;
		}

		/// <summary>
		/// Sets the status of the GrowthLine
		/// </summary>
		/// <param name="grwStatus">AdornmentLineStatus to use</param>
		public override void SetStatus(AdornmentLineStatus grwStatus)
		{
			LineStatus = grwStatus;

			// Returning to automatic drops the dragged midpoint, any move in progress and any
			// forced offset.
			if (LineStatus == AdornmentLineStatus.Automatic)
			{
				MovedMidPoint = PointF.Empty;
				LineMovingAction = AdornmentLineActions.None;
				forcedOffset = 0f;
			}
			else if (LineStatus == AdornmentLineStatus.Modified)
			{
				forcedOffset = 0f;
			}
		}

		/// <summary>
		/// Calculates the line position
		/// </summary>
		/// <param name="cp">IChartPolicy to use</param>
		/// <param name="startingBar">Bar to use as the start point</param>
		/// <param name="endingBar">Bar to use as the end point</param>
		/// <param name="bars">ArrayList that contains the bars to analyze</param>
		protected override void CalculateLinePosition(IChartPolicy cp, Bar startingBar, Bar endingBar, ArrayList bars)
		{
			// OffSet is the distance the line is pushed away from the bars. It starts with a 500
			// unit clearance and grows by the deepest overlap found with bars and then with their
			// labels.
			float maxDist = float.MinValue;
			float tempDist;
			int min = 0;
			int max = 0;

			OffSet = 0f;

			// Line charts always use a fixed 500 unit offset and skip the overlap checks.
			if (IsLineChart)
			{
				OffSet = 500f;
				return;
			}
			else if (IsStacked)
			{
				// The bar range is scanned in index order whether the line runs forwards or
				// backwards. For example, start index 5 and end index 2 scan 2..5.
				min = (bars.IndexOf(startingBar) <= bars.IndexOf(endingBar)) ? bars.IndexOf(startingBar) : bars.IndexOf(endingBar);
				max = (min == bars.IndexOf(endingBar)) ? bars.IndexOf(startingBar) : bars.IndexOf(endingBar);

				for (int i = min; i <= max; i++)
				{
					if (bars[i] is IStackedBar)
					{
						// Placeholder bars hold no drawn data, so they cannot overlap the line.
						if ((bars[i] as IStackedBar).IsPlaceholderBar)
						{
							continue;
						}

						if (IntersectsBarWithLine(((Bar)bars[i]), out tempDist))
						{
							if (maxDist < tempDist)
							{
								maxDist = tempDist;
							}
						}
					}
				}

				// float.MinValue means nothing was hit. It is reset afterwards so the label pass
				// below starts fresh.
				if (maxDist != float.MinValue)
				{
					OffSet += maxDist + 500;
					maxDist = float.MinValue;
				}
				else
				{
					OffSet += 500;
				}

				// Labels are checked after the clearance for the bars is added, against the same
				// default end points.
				for (int i = min; i <= max; i++)
				{
					if (bars[i] is IStackedBar)
					{
						if ((bars[i] as IStackedBar).IsPlaceholderBar)
						{
							continue;
						}

						if (IntersectsLabelWithLine(((StackedBar)bars[i]), out tempDist))
						{
							if (maxDist < tempDist)
							{
								maxDist = tempDist;
							}
						}
					}
				}
			}
			else
			{
				min = (bars.IndexOf(startingBar) <= bars.IndexOf(endingBar)) ? bars.IndexOf(startingBar) : bars.IndexOf(endingBar);
				max = (min == bars.IndexOf(endingBar)) ? bars.IndexOf(startingBar) : bars.IndexOf(endingBar);

				for (int i = min; i <= max; i++)
				{
					if (bars[i] is ClusterBar)
					{
						if ((bars[i] as ClusterBar).IsPlaceholderBar)
						{
							continue;
						}

						foreach (BarSegment segment in (bars[i] as ClusterBar).VisibleBarSegments)
						{
							if (IntersectsSegmentWithLine(segment, out tempDist))
							{
								if (maxDist < tempDist)
								{
									maxDist = tempDist;
								}
							}
						}
					}
				}

				if (maxDist != float.MinValue)
				{
					OffSet += maxDist + 500;
					maxDist = float.MinValue;
				}
				else
				{
					OffSet += 500;
				}

				for (int i = min; i <= max; i++)
				{
					if (bars[i] is ClusterBar)
					{
						if ((bars[i] as ClusterBar).IsPlaceholderBar)
						{
							continue;
						}

						foreach (ClusterBarSegment segment in (bars[i] as ClusterBar).VisibleBarSegments)
						{
							if (IntersectSegmentLabelWithLine(segment, out tempDist))
							{
								if (maxDist < tempDist)
								{
									maxDist = tempDist;
								}
							}
						}
					}
				}
			}

			// Adds the label overlap, if any, with its own 500 unit clearance on top of the bar
			// offset.
			if (maxDist != float.MinValue)
			{
				OffSet += maxDist + 500;
			}
		}

		/// <summary>
		/// Gets the closest point to the given one on the GrowthLine
		/// </summary>
		/// <param name="point">PointF from which to calculate the offset</param>
		public override void GhostLinePosition(PointF point)
		{
			float minValue;
			float maxValue;
			float minHorizontalValue;
			float maxHorizontalValue;
			float valueOffSet;

			switch (moveAction)
			{
				// Drag offset is measured against the line's height at the pointer. The pointer is
				// clamped to the line's X range, so dragging past an end uses the end.
				case AdornmentLineActions.MoveUpDown:
					minValue = Math.Min(DrawingStartPoint.X, DrawingEndPoint.X);
					maxValue = Math.Max(DrawingStartPoint.X, DrawingEndPoint.X);
					if (point.X >= minValue && point.X <= maxValue)
					{
						valueOffSet = slope * point.X + yInterception;
					}
					else if (point.X > maxValue)
					{
						valueOffSet = slope * maxValue + yInterception;
					}
					else
					{
						valueOffSet = slope * minValue + yInterception;
					}

					ghostOffset = valueOffSet - point.Y;
					SetMovingState(moveAction);
					break;

				case AdornmentLineActions.MoveLeftRight:
					minHorizontalValue = Math.Min(DrawingStartPoint.Y, DrawingEndPoint.Y);
					maxHorizontalValue = Math.Max(DrawingStartPoint.Y, DrawingEndPoint.Y);
					// With an infinite slope the x for a given y cannot be solved, so the start X
					// is used.
					if (!float.IsInfinity(slope))
					{
						if (point.Y >= minHorizontalValue && point.Y <= maxHorizontalValue)
						{
							valueOffSet = (point.Y - yInterception) / slope;
						}
						else if (point.Y > maxHorizontalValue)
						{
							valueOffSet = (maxHorizontalValue - yInterception) / slope;
						}
						else
						{
							valueOffSet = (minHorizontalValue - yInterception) / slope;
						}
					}
					else
					{
						valueOffSet = startPoint.X;
					}
					ghostOffset = point.X - valueOffSet;
					SetMovingState(moveAction);
					break;

				// Dragging an end only records the pointer; Draw shows a ghost line to it.
				case AdornmentLineActions.ChangeStartBar:
					SetMovingState(moveAction);
					ghostStartBarPosition = point;
					break;

				case AdornmentLineActions.ChangeEndBar:
					SetMovingState(moveAction);
					ghostEndBarPosition = point;
					break;

				default:
					SetMovingState(moveAction);
					break;
			}
		}

		/// <summary>
		/// Restores the line to the default values
		/// </summary>
		/// <param name="chart">IChartPolicy to use</param>
		public override void Restore(IChartPolicy chart)
		{
			// The appearance and label are reset before the status, and UpdateLine then places the
			// line again with the defaults.
			DefaultLineAppearance(chart);
			valueLabel.Restore();
			SetStatus(AdornmentLineStatus.Automatic);
			UpdateLine(chart, ((IBarChartPolicy)chart).BarsDisplayOrder, false);
		}

		/// <summary>
		/// Gets the Pen to draw the line with
		/// </summary>
		/// <returns>Returns the Pen to draw the line with</returns>
		public override Pen GetPen()
		{
			Pen pen = base.GetPen();

			// Filled arrow head at the end of the line, widened by ArrowSize. Callers dispose the
			// pen.
			AdjustableArrowCap aac = new AdjustableArrowCap(1.1f, 1.1f, true);
			aac.WidthScale = arrowWithScale;
			pen.CustomEndCap = aac;

			return pen;
		}

		/// <summary>
		/// Returns the correct cursor to use while hovering over the line
		/// </summary>
		/// <param name="pt">PointF from which to get the cursor</param>
		/// <returns>Returns the correct cursor to use while hovering over the line</returns>
		public override MGCursor CursorCheck(PointF pt)
		{
			AdornmentLineActions lineMovingAction;
			if (HitSelectionMarkers(pt, out lineMovingAction))
			{
				// Grabbing a selection marker resizes across the category axis; grabbing the body
				// moves the whole line.
				if (IsVerticalChart)
				{
					return MGCursor.SizeWE;
				}
				else
				{
					return MGCursor.SizeNS;
				}
			}
			else if (Contains(pt))
			{
				return MGCursor.SizeAll;
			}

			return MGCursor.Default;
		}

		/// <summary>
		/// Gets whether the Growth Line intersects the label of a segment in a given index
		/// </summary>
		/// <param name="segment">Segment to check</param>
		/// <param name="maxDistTop">Distance from the line to the bar</param>
		/// <returns>Returns if the Growth Line intersects the label of a segment in a given index</returns>
		private bool IntersectSegmentLabelWithLine(ClusterBarSegment segment, out float maxDistTop)
		{
			PointF topLeftLabel = PointF.Empty;
			PointF bottomLeftLabel = PointF.Empty;
			PointF topRightLabel = PointF.Empty;
			PointF bottomRightLabel = PointF.Empty;
			bool intersect = false;
			bool intersect2 = false;
			PointF intersection = PointF.Empty;
			PointF intersection2 = PointF.Empty;
			float maxDistance;
			float tempDistance;
			if (segment != null)
			{
				// Only labels of non-negative segments that are visible, non-empty and still at
				// their automatic place are avoided; moved, hidden or unplaced labels are ignored.
				if (segment.Value >= 0 && segment.TotalLabel.Visible
					&& !segment.TotalLabel.IsLabelEmpty
					&& segment.TotalLabel.Status != LabelStatusEnum.Unplaced
					&& segment.TotalLabel.Status != LabelStatusEnum.Hidden
					&& segment.TotalLabel.Status != LabelStatusEnum.Moved)
				{
					if (IsVerticalChart)
					{
						topLeftLabel = new PointF(segment.TotalLabel.Location.X, segment.TotalLabel.Location.Y);
						bottomLeftLabel = new PointF(segment.TotalLabel.Location.X, segment.TotalLabel.Location.Y + segment.TotalLabel.Size.Height);
						topRightLabel = new PointF(segment.TotalLabel.Location.X + segment.TotalLabel.Size.Width, segment.TotalLabel.Location.Y);
						bottomRightLabel = new PointF(segment.TotalLabel.Location.X + segment.TotalLabel.Size.Width, segment.TotalLabel.Location.Y + segment.TotalLabel.Size.Height);

						// The line is tested against the two vertical edges of the rectangle. The
						// distance is measured from the top corner down to the crossing, and the
						// deeper of the two crossings wins.
						intersect = Intersects(DefaultStartPoint, DefaultEndPoint, topLeftLabel, bottomLeftLabel, out intersection);
						intersect2 = Intersects(DefaultStartPoint, DefaultEndPoint, topRightLabel, bottomRightLabel, out intersection2);

						if (intersect && intersect2)
						{
							tempDistance = intersection2.Y - topRightLabel.Y;
							maxDistance = intersection.Y - topLeftLabel.Y;

							maxDistTop = (tempDistance > maxDistance) ? tempDistance : maxDistance;
							return true;
						}
						else if (intersect)
						{
							maxDistTop = intersection.Y - topLeftLabel.Y;
							return true;
						}
						else if (intersect2)
						{
							maxDistTop = intersection2.Y - topRightLabel.Y;
							return true;
						}
					}
					else
					{
						// In horizontal charts the horizontal edges are tested instead, and the
						// distance is measured from the right end back to the crossing.
						topLeftLabel = new PointF(segment.TotalLabel.Location.X, segment.TotalLabel.Location.Y + segment.TotalLabel.Size.Height);
						bottomLeftLabel = new PointF(segment.TotalLabel.Location.X + segment.TotalLabel.Size.Width, segment.TotalLabel.Location.Y + segment.TotalLabel.Size.Height);
						topRightLabel = new PointF(segment.TotalLabel.Location.X, segment.TotalLabel.Location.Y);
						bottomRightLabel = new PointF(segment.TotalLabel.Location.X + segment.TotalLabel.Size.Width, segment.TotalLabel.Location.Y);

						intersect = Intersects(DefaultStartPoint, DefaultEndPoint, topLeftLabel, bottomLeftLabel, out intersection);
						intersect2 = Intersects(DefaultStartPoint, DefaultEndPoint, topRightLabel, bottomRightLabel, out intersection2);

						if (intersect && intersect2)
						{
							tempDistance = bottomRightLabel.X - intersection2.X;
							maxDistance = bottomLeftLabel.X - intersection.X;

							maxDistTop = (tempDistance > maxDistance) ? tempDistance : maxDistance;
							return true;
						}
						else if (intersect)
						{
							maxDistTop = bottomLeftLabel.X - intersection.X;
							return true;
						}
						else if (intersect2)
						{
							maxDistTop = bottomRightLabel.X - intersection2.X;
							return true;
						}
					}
				}
			}
			maxDistTop = 0f;
			return false;
		}

		/// <summary>
		/// Gets whether the Growth Line intersects the label of a bar in a given index
		/// </summary>
		/// <param name="bar">Bar to check</param>
		/// <param name="maxDistTop">Distance from the line to the bar</param>
		/// <returns>Returns if the Growth Line intersects the label of a bar in a given index</returns>
		private bool IntersectsLabelWithLine(Bar bar, out float maxDistTop)
		{
			StackedBar stackedBar;
			PointF topLeftLabel = PointF.Empty;
			PointF bottomLeftLabel = PointF.Empty;
			PointF topRightLabel = PointF.Empty;
			PointF bottomRightLabel = PointF.Empty;
			bool intersect = false;
			bool intersect2 = false;
			PointF intersection = PointF.Empty;
			PointF intersection2 = PointF.Empty;

			stackedBar = bar as StackedBar;
			// Only a visible, non-empty positive total label at its automatic place is avoided.
			if (stackedBar != null && stackedBar.IncludePositiveTotalLabel && !stackedBar.LabelTotal.IsLabelEmpty
				&& stackedBar.LabelTotal.Visible
				&& stackedBar.LabelTotal.Status != LabelStatusEnum.Unplaced
				&& stackedBar.LabelTotal.Status != LabelStatusEnum.Hidden
				&& stackedBar.LabelTotal.Status != LabelStatusEnum.Moved)
			{
				if (IsVerticalChart)
				{
					topLeftLabel = new PointF(stackedBar.LabelTotal.Location.X, stackedBar.LabelTotal.Location.Y);
					bottomLeftLabel = new PointF(stackedBar.LabelTotal.Location.X, stackedBar.LabelTotal.Location.Y + stackedBar.LabelTotal.Size.Height);
					topRightLabel = new PointF(stackedBar.LabelTotal.Location.X + stackedBar.LabelTotal.Size.Width, stackedBar.LabelTotal.Location.Y);
					bottomRightLabel = new PointF(stackedBar.LabelTotal.Location.X + stackedBar.LabelTotal.Size.Width, stackedBar.LabelTotal.Location.Y + stackedBar.LabelTotal.Size.Height);

					intersect = Intersects(DefaultStartPoint, DefaultEndPoint, topLeftLabel, bottomLeftLabel, out intersection);
					intersect2 = Intersects(DefaultStartPoint, DefaultEndPoint, topRightLabel, bottomRightLabel, out intersection2);

					if (intersect && intersect2)
					{
						float tempDistance = intersection2.Y - topRightLabel.Y;
						float maxDistance = intersection.Y - topLeftLabel.Y;

						maxDistTop = (tempDistance > maxDistance) ? tempDistance : maxDistance;
						return true;
					}
					else if (intersect)
					{
						maxDistTop = intersection.Y - topLeftLabel.Y;
						return true;
					}
					else if (intersect2)
					{
						maxDistTop = intersection2.Y - topRightLabel.Y;
						return true;
					}
				}
				else
				{
					topLeftLabel = new PointF(stackedBar.LabelTotal.Location.X, stackedBar.LabelTotal.Location.Y + stackedBar.LabelTotal.Size.Height);
					bottomLeftLabel = new PointF(stackedBar.LabelTotal.Location.X + stackedBar.LabelTotal.Size.Width, stackedBar.LabelTotal.Location.Y + stackedBar.LabelTotal.Size.Height);
					topRightLabel = new PointF(stackedBar.LabelTotal.Location.X, stackedBar.LabelTotal.Location.Y);
					bottomRightLabel = new PointF(stackedBar.LabelTotal.Location.X + stackedBar.LabelTotal.Size.Width, stackedBar.LabelTotal.Location.Y);

					intersect = Intersects(DefaultStartPoint, DefaultEndPoint, topLeftLabel, bottomLeftLabel, out intersection);
					intersect2 = Intersects(DefaultStartPoint, DefaultEndPoint, topRightLabel, bottomRightLabel, out intersection2);

					if (intersect && intersect2)
					{
						float tempDistance = bottomRightLabel.X - intersection2.X;
						float maxDistance = bottomLeftLabel.X - intersection.X;

						maxDistTop = (tempDistance > maxDistance) ? tempDistance : maxDistance;
						return true;
					}
					else if (intersect)
					{
						maxDistTop = bottomLeftLabel.X - intersection.X;
						return true;
					}
					else if (intersect2)
					{
						maxDistTop = bottomRightLabel.X - intersection2.X;
						return true;
					}
				}
			}

			maxDistTop = 0f;
			return false;
		}

		/// <summary>
		/// Gets whether the Growth Line intersects a given segment
		/// </summary>
		/// <param name="segment">Segment to check</param>
		/// <param name="maxDistTop">Distance from the line to the bar</param>
		/// <returns>Returns if the Growth Line intersects the segment in a given index</returns>
		private bool IntersectsSegmentWithLine(BarSegment segment, out float maxDistTop)
		{
			PointF topLeftPoint = PointF.Empty;
			PointF bottomLeftPoint = PointF.Empty;
			PointF topRightPoint = PointF.Empty;
			PointF bottomRightPoint = PointF.Empty;
			bool intersectSegment = false;
			bool intersectSegment2 = false;
			PointF intersection = PointF.Empty;
			PointF intersection2 = PointF.Empty;
			float maxDistance;
			float tempDistance;
			if (segment != null)
			{
				if (IsVerticalChart)
				{
					// For vertical charts the left and right sides of the segment are tested,
					// measured from the top.
					topLeftPoint = GetSegmentPoint(segment, RectPointEnum.TopLeft);
					bottomLeftPoint = GetSegmentPoint(segment, RectPointEnum.BottomLeft);
					topRightPoint = GetSegmentPoint(segment, RectPointEnum.TopRight);
					bottomRightPoint = GetSegmentPoint(segment, RectPointEnum.BottomRight);

					intersectSegment = Intersects(DefaultStartPoint, DefaultEndPoint, topLeftPoint, bottomLeftPoint, out intersection);
					intersectSegment2 = Intersects(DefaultStartPoint, DefaultEndPoint, topRightPoint, bottomRightPoint, out intersection2);

					if (intersectSegment && intersectSegment2)
					{
						tempDistance = intersection2.Y - topRightPoint.Y;
						maxDistance = intersection.Y - topLeftPoint.Y;

						maxDistTop = (tempDistance > maxDistance) ? tempDistance : maxDistance;
						return true;
					}
					else if (intersectSegment)
					{
						maxDistTop = intersection.Y - topLeftPoint.Y;
						return true;
					}
					else if (intersectSegment2)
					{
						maxDistTop = intersection2.Y - topRightPoint.Y;
						return true;
					}
				}
				else
				{
					topLeftPoint = GetSegmentPoint(segment, RectPointEnum.BottomLeft);
					bottomLeftPoint = GetSegmentPoint(segment, RectPointEnum.BottomRight);
					topRightPoint = GetSegmentPoint(segment, RectPointEnum.TopLeft);
					bottomRightPoint = GetSegmentPoint(segment, RectPointEnum.TopRight);

					intersectSegment = Intersects(DefaultStartPoint, DefaultEndPoint, topLeftPoint, bottomLeftPoint, out intersection);
					intersectSegment2 = Intersects(DefaultStartPoint, DefaultEndPoint, topRightPoint, bottomRightPoint, out intersection2);

					if (intersectSegment && intersectSegment2)
					{
						tempDistance = bottomRightPoint.X - intersection2.X;
						maxDistance = bottomLeftPoint.X - intersection.X;

						maxDistTop = (tempDistance > maxDistance) ? tempDistance : maxDistance;
						return true;
					}
					else if (intersectSegment)
					{
						maxDistTop = bottomLeftPoint.X - intersection.X;
						return true;
					}
					else if (intersectSegment2)
					{
						maxDistTop = bottomRightPoint.X - intersection2.X;
						return true;
					}
				}
			}
			maxDistTop = 0f;
			return false;
		}


		/// <summary>
		/// Gets whether the GrowthLine goes through a segment of the given index
		/// </summary>
		/// <param name="bar">Bar to check</param>
		/// <param name="maxDistTop">Distance from the line to the bar</param>
		/// <returns>Returns if the line goes through a segment of the given index</returns>
		private bool IntersectsBarWithLine(Bar bar, out float maxDistTop)
		{
			PointF topLeftPoint = PointF.Empty;
			PointF bottomLeftPoint = PointF.Empty;
			PointF topRightPoint = PointF.Empty;
			PointF bottomRightPoint = PointF.Empty;
			bool intersectBar = false;
			bool intersectBar2 = false;
			PointF intersection = PointF.Empty;
			PointF intersection2 = PointF.Empty;
			float maxDistance;
			float tempDistance;
			bool hasIntersection = false;

			if (bar != null)
			{
				if (IsVerticalChart)
				{
					topLeftPoint = GetBarPoint(bar, RectPointEnum.TopLeft);
					bottomLeftPoint = GetBarPoint(bar, RectPointEnum.BottomLeft);
					topRightPoint = GetBarPoint(bar, RectPointEnum.TopRight);
					bottomRightPoint = GetBarPoint(bar, RectPointEnum.BottomRight);

					intersectBar = Intersects(DefaultStartPoint, DefaultEndPoint, topLeftPoint, bottomLeftPoint, out intersection);
					intersectBar2 = Intersects(DefaultStartPoint, DefaultEndPoint, topRightPoint, bottomRightPoint, out intersection2);

					if (intersectBar && intersectBar2)
					{
						tempDistance = intersection2.Y - topRightPoint.Y;
						maxDistance = intersection.Y - topLeftPoint.Y;

						maxDistTop = (tempDistance > maxDistance) ? tempDistance : maxDistance;
						return true;
					}
					else if (intersectBar)
					{
						maxDistTop = intersection.Y - topLeftPoint.Y;
						return true;
					}
					else if (intersectBar2)
					{
						maxDistTop = intersection2.Y - topRightPoint.Y;
						return true;
					}
				}
				else
				{
					// For horizontal charts the bottom and top sides of the bar are tested,
					// measured from the right end.
					topLeftPoint = GetBarPoint(bar, RectPointEnum.BottomLeft);
					bottomLeftPoint = GetBarPoint(bar, RectPointEnum.BottomRight);
					topRightPoint = GetBarPoint(bar, RectPointEnum.TopLeft);
					bottomRightPoint = GetBarPoint(bar, RectPointEnum.TopRight);

					intersectBar = Intersects(DefaultStartPoint, DefaultEndPoint, topLeftPoint, bottomLeftPoint, out intersection);
					intersectBar2 = Intersects(DefaultStartPoint, DefaultEndPoint, topRightPoint, bottomRightPoint, out intersection2);

					if (intersectBar && intersectBar2)
					{
						tempDistance = bottomRightPoint.X - intersection2.X;
						maxDistance = bottomLeftPoint.X - intersection.X;

						maxDistTop = (tempDistance > maxDistance) ? tempDistance : maxDistance;
						return true;
					}
					else if (intersectBar)
					{
						maxDistTop = bottomLeftPoint.X - intersection.X;
						return true;
					}
					else if (intersectBar2)
					{
						maxDistTop = bottomRightPoint.X - intersection2.X;
						return true;
					}
				}
			}
			maxDistTop = 0f;
			return hasIntersection;
		}


		/// <summary>
		/// Determines if a line geometrically intersects with another line
		/// </summary>
		/// <param name="originalStartPoint">the starting point of the original line</param>
		/// <param name="originalEndPoint">the ending point of the original line</param>
		/// <param name="lineStartPoint">the starting point of the line being intersected</param>
		/// <param name="lineEndPoint">he ending point of the line being intersected</param>
		/// <param name="intersection">the intersection point</param>
		/// <returns>True or false indicating whether the two lines interesect</returns>
		protected bool Intersects(PointF originalStartPoint, PointF originalEndPoint, PointF lineStartPoint, PointF lineEndPoint, out PointF intersection)
		{
			float lineUlineAValue;
			float lineUlineBValue;
			float lineUlineValue;
			float lineUaValue;

			intersection = PointF.Empty;

			// This is the parametric segment intersection. This numerator gives the position along
			// the original line where it meets the edge.
			lineUlineAValue = (originalStartPoint.Y - lineStartPoint.Y) * (lineEndPoint.X - lineStartPoint.X) - (originalStartPoint.X - lineStartPoint.X) * (lineEndPoint.Y - lineStartPoint.Y);
			// This denominator is the cross product of the two direction vectors; it is zero when
			// the lines are parallel.
			lineUlineBValue = (originalEndPoint.X - originalStartPoint.X) * (lineEndPoint.Y - lineStartPoint.Y) - (originalEndPoint.Y - originalStartPoint.Y) * (lineEndPoint.X - lineStartPoint.X);
			lineUlineValue = lineUlineAValue / lineUlineBValue;

			if (lineUlineBValue == 0)
			{
				//Lines are parralel
				return false;
			}

			// This numerator gives the position along the edge being tested.
			lineUlineAValue = (originalStartPoint.Y - lineStartPoint.Y) * (originalEndPoint.X - originalStartPoint.X) - (originalStartPoint.X - lineStartPoint.X) * (originalEndPoint.Y - originalStartPoint.Y);
			lineUaValue = lineUlineAValue / lineUlineBValue;

			// Both parameters must lie within 0..1, so the crossing falls on both segments and not
			// on their extensions.
			if (lineUlineValue < 0 || lineUlineValue > 1)
			{
				return false;
			}

			if (lineUaValue < 0 || lineUaValue > 1)
			{
				return false;
			}

			intersection = new PointF();
			// The offset along the line is truncated to whole units before it is added to the
			// start point.
			intersection.X = (originalStartPoint.X + (int)(lineUlineValue * (originalEndPoint.X - originalStartPoint.X)));
			intersection.Y = (originalStartPoint.Y + (int)(lineUlineValue * (originalEndPoint.Y - originalStartPoint.Y)));
			return true;
		}

		/// <summary>
		/// Calculates the value of the line
		/// </summary>
		/// <param name="forcePercentCalculation">Boolean indicating force percent calculation</param>
		/// <returns>Returns the value of the line</returns>
		protected override double CalculateValue(bool forcePercentCalculation)
		{
			double toSubtract;
			double toBaseFrom;
			int precedingIndex = 0;
			int followingIndex = 0;
			bool hasIndexes = false;
			int periods;
			double growthRate;

			// Only the percent value with CAGR enabled is computed here; the numeric value and the
			// plain percent always come from the base class.
			if (!forcePercentCalculation || !ShowCAGR)
			{
				return base.CalculateValue(forcePercentCalculation);
			}

			if (this.IsStacked)
			{
				StackedBar sbar1 = this.startBar as StackedBar;
				StackedBar sbar2 = this.endBar as StackedBar;

				// While an end is being dragged to another bar, the bar under the pointer replaces
				// that end, so the label shows the value the line would have if dropped there.
				if (this.inEndBarGhostMoveMode)
				{
					sbar2 = this.MovingToBar as StackedBar;
				}
				else if (this.inStartBarGhostMoveMode)
				{
					sbar1 = this.MovingToBar as StackedBar;
				}

				// Cascade charts take positive minus negative segment totals; other stacked charts
				// use the bar total.
				if (this.chartType == AdornmentLineChartTypes.VerticalCascade 
					|| this.chartType == AdornmentLineChartTypes.HorizontalCascade)
				{
					toSubtract = sbar1.PostiveStackedBarSegmentsTotal - sbar1.NegativeSegmentsTotal; 
					toBaseFrom = sbar2.PostiveStackedBarSegmentsTotal - sbar2.NegativeSegmentsTotal; 
				}
				else
				{
					toSubtract = sbar1.Total;
					toBaseFrom = sbar2.Total;
				}

				// Both names must parse as integers before they are used as years. If either
				// fails, both ends fall back to display order, so years and positions are never
				// mixed.
				if (this.useBarsAsYears)
				{
					hasIndexes = int.TryParse(sbar1.Name, out precedingIndex);
					if (hasIndexes)
					{
						hasIndexes = int.TryParse(sbar2.Name, out followingIndex);
					}
				}

				if (!hasIndexes)
				{
					precedingIndex = sbar1.DisplayOrder;
					followingIndex = sbar2.DisplayOrder;
				}
			}
			else //Barchart or Line Chart
			{
				DataPointSegment seg1 = this.startSegment;
				DataPointSegment seg2 = this.endSegment;

				// The ghost target may be a cluster segment or a data point segment; either one
				// replaces the dragged end.
				if (this.inEndBarGhostMoveMode)
				{
					if (this.MovingToSegment is ClusterBarSegment)
					{
						seg2 = (ClusterBarSegment)this.MovingToSegment;
					}
					else
					{
						seg2 = (DataPointSegment)this.MovingToSegment;
					}
				}
				else if (this.inStartBarGhostMoveMode)
				{
					if (this.MovingToSegment is ClusterBarSegment)
					{
						seg1 = (ClusterBarSegment)this.MovingToSegment;
					}
					else
					{
						seg1 = (DataPointSegment)this.MovingToSegment;
					}
				}

				toSubtract = seg1.Value;
				toBaseFrom = seg2.Value;

				if (this.useBarsAsYears)
				{
					hasIndexes = int.TryParse(seg1.Bar.Name, out precedingIndex);
					if (hasIndexes)
					{
						hasIndexes = int.TryParse(seg2.Bar.Name, out followingIndex);
					}
				}

				if (!hasIndexes)
				{
					precedingIndex = seg1.Bar.DisplayOrder;
					followingIndex = seg2.Bar.DisplayOrder;
				}
			}

			// Periods is the distance between the two bars, whichever one comes first. With bar
			// names "2010" and "2015" it is 5; otherwise it is the gap in display order.
			periods = Math.Abs(followingIndex - precedingIndex);
			// With zero periods the exponent 1 / periods cannot be used, so the end value itself
			// is returned instead of a rate.
			if (periods == 0)
			{
				return toBaseFrom;
			}

			// Compound annual growth rate is (end / start) ^ (1 / periods) - 1. For example, 100
			// growing to 121 over 2 periods gives sqrt(1.21) - 1 = 0.10, a 10% yearly rate.
			growthRate = Math.Pow(toBaseFrom / toSubtract, (double)(1f / periods)) - 1d;
			// When both values are negative the ratio is positive, so the formula alone reports
			// growth. For example, -100 to -121 gives +0.10, and it is negated here to -0.10
			// because the value moved further below zero. An infinite or NaN rate is returned
			// unchanged.
			if (!double.IsInfinity(growthRate) && !double.IsNaN(growthRate) && toSubtract < 0 && toBaseFrom < 0)
			{
				growthRate = -growthRate;
			}

			return growthRate;
		}

		/// <summary>
		/// Does the calculations for the growth line
		/// </summary>
		/// <param name="chart">IChartPolicy to use</param>
		protected override void DoCalculations(IChartPolicy chart)
		{
			// Slope and intercept of the line through the two end points, y = slope * x +
			// yInterception. A line with equal X ends gets an infinite slope, which the label and
			// offset code tests with float.IsInfinity.
			slope = (endPoint.Y - startPoint.Y) / (endPoint.X - startPoint.X);
			yInterception = startPoint.Y - slope * startPoint.X;
			// These must be computed after slope and yInterception, and before the borders are
			// read, because GetLabelRect uses all of them.
			numericalValue = CalculateValue(false);

			percentValue = CalculateValue(true);
			// A percent below 0.001 in magnitude would round to zero with the current decimals, so
			// the decimal count is recalculated from the value itself.
			if (Math.Abs(percentValue) < .001)
			{
				pctNumFormat.CalculateNumberOfDecimalPlaces(new List<double> { percentValue });
			}

			// Numbers below 1 in magnitude likewise get their decimals recalculated so they do not
			// display as 0.
			if (Math.Abs(numericalValue) < 1)
			{
				numFormat.CalculateNumberOfDecimalPlaces(new List<double> { numericalValue });
			}

			// These plot-area edges give the width of a label that has not been placed yet in
			// GetLabelRect.
			this.leftBorder = chart.LeftOuterMarginChartValue;
			this.rightBorder = chart.RightOuterMarginChartValue;
		}
	}
}
