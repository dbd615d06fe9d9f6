/*
 * Fit-tests chart labels against font-size ranges, collects a chart's labels from its axes,
 * legend, grand total and data tables, and lays out the end-of-line series labels of line charts.
 * FitTestLabel judges one label at a time and reports through the ref counters how many labels
 * were tried and how many fit. For line charts, CalculateSeriesLabels first sets each series
 * label's text and alignment and anchors it at its last visible segment.
 * PerformSeriesLabelsFitTest then fits those labels in series order inside a placement area that
 * shrinks below each placed label, with a RectangleAnalizer tracking occupied space.
 * LocateLineLabels finally stacks the placed labels from the last series upward within the
 * boundary. All three share the area from GetLineLabelPlacementBoundary.
 */
using System;
using System.Collections;
using System.Drawing;
using NewGantt;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	public abstract partial class LabelManager : ILabelManager, ICloneable
	{
		#region Fit Test
		/// <summary>
		/// Returns false only for a visible, unedited label that no size in the range fits and that
		/// gets no smart-place fallback; hidden labels, edited labels and exceptions all return
		/// true. Only visible, unedited labels add to totalCount.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool FitTestLabel(IWizLabel label, int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, ref int fitCount, ref int totalCount, bool placeEmptyLabel = false)
		{
			bool rc;
			try
			{
				if (label.Visible)
				{
					// Labels the user edited, resized or retyped are refit at their own font size
					// and add nothing to fitCount or totalCount.
					if (label.IsLabelPartiallyEdited || label.IsResized || label.IsTextChanged)
					{
						// Only resized or partially edited bubble labels and Y/Y2 axis title
						// labels take this path; a label whose text alone changed goes to the
						// plain refit at the current size.
						if ((label.Parent is BubbleSeries || label.LabelType == LabelTypeEnum.Y_Axis_Title_Label || label.LabelType == LabelTypeEnum.Y2_Axis_Title_Label)
							&& (label.IsResized || label.IsLabelPartiallyEdited))
						{
							if (label.Parent is BubbleSeries)
							{
								// The clone holds the user's font size and styles while the label
								// is fit in plain style over the full range; if the clone reports
								// the resize or edit, size and styles are put back, and a label
								// the fit left unplaced is unplaced again after SetFontSize.
								IWizLabel originalLabel = (IWizLabel)label.Clone();
								label.Bold = false;
								label.Italic = false;
								label.Underline = false;
								label.Strikeout = false;
								label.FitInRange(fontPointMax, fontPointMin, fontPointDecrement);
								if (originalLabel.IsResized || originalLabel.IsLabelPartiallyEdited)
								{
									bool wasPlaced = label.IsPlaced;
									label.SetFontSize(originalLabel.FontSize);
									label.Bold = originalLabel.Bold;
									label.Italic = originalLabel.Italic;
									label.Underline = originalLabel.Underline;
									label.Strikeout = originalLabel.Strikeout;
									if (!wasPlaced)
									{
										label.MakeUnplaced();
									}
								}
							}
							else
							{
								// A NaN font size becomes 0; otherwise the size is rounded to an
								// int, so 10.5 becomes 10 and 11.5 becomes 12.
								label.FitInRange(float.IsNaN(label.FontSize) ? 0 : Convert.ToInt32(label.FontSize));
							}
						}
						else
						{
							label.FitInRange(float.IsNaN(label.FontSize) ? 0 : Convert.ToInt32(label.FontSize));
						}
						rc = true;
					}
					else if (!label.IsRotated)
					{
						// An upright label counts toward fitCount only if some size from max down
						// to min, stepping by the decrement, fits; annotated labels then record
						// the font actually used.
						totalCount++;
						if (!label.FitInRange(fontPointMax, fontPointMin, fontPointDecrement))
						{
							rc = false;
						}
						else
						{
							fitCount++;
							if (label.Annotated)
							{
								label.AnnotateActualFont();
							}
							rc = true;
						}
					}
					else
					{
						totalCount++;
                        // Rotated labels count as fitted unless their parent is a time-line area
                        // item or they are Y/Y2 axis titles with vertical orientation; when the
                        // range fails they are smart-placed down to the separate SmartPlace
                        // minimum. The excluded labels count only when the range fits.
                        if (!(label.Parent is ITimeLinesAreaItem) && 
                            (
                            ( !(label.Parent is Axis) || 
                            ( ( ((Axis)label.Parent).Dimension != DimensionEnum.Y && ((Axis)label.Parent).Dimension != DimensionEnum.Y2) || // Exception for Custom Title fonts. Y-axis is allowed to FitTest when it's range if big enough. 
                                Settings.Current.AxisTitlePreferences[((((Axis)label.Parent)).Dimension)].Orientation != OrientationEnum.Vertical))
                            ))
						{
							fitCount++;
							if (!label.FitInRange(fontPointMax, fontPointMin, fontPointDecrement))
							{
								label.SmartPlace(fontPointMax, fontPointSmartPlaceMin);
							}
							rc = true;
						}
						else if (label.FitInRange(fontPointMax, fontPointMin, fontPointDecrement))
						{
							fitCount++;
							rc = true;
						}
						else
						{
							rc = false;
						}
					}
				}
				else
				{
					rc = true;
				}
				return rc;
			}
			catch (Exception exc)
			{
				// Any exception shows the minimum-font warning and reports the label as fitting,
				// so the caller goes on as if it fit.
				ShowFitTestErrorMessage(exc, Strings.GetString(StringIndex.PrintPreview_MinimumFontSize_Warning_Text));
				return true;
			}
		}
		#endregion

		#region GetChartLables()
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IWizLabel[] GetChartLabels()
		{
			// ArrayList.ToArray with a type throws InvalidCastException if any collected element
			// is not an IWizLabel.
			return (IWizLabel[])GetAllLabels().ToArray(typeof(IWizLabel));
		}
		#endregion

		#region GetHiddenLabels()
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual ArrayList GetHiddenLabels()
		{
			// Unlike GetAllLabels, hidden labels are gathered whether or not the chart has
			// drawable data.
			ArrayList labels = new ArrayList();

			if (chart is ILinearYAxis)
			{
				labels.AddRange(((ILinearYAxis)chart).YAxis.GetHiddenLabels());
			}

			if (chart is ILinearY2Axis)
			{
				labels.AddRange(((ILinearY2Axis)chart).Y2Axis.GetHiddenLabels());
			}

			if (chart is ICategoricalXAxis && ((ICategoricalXAxis)chart).XAxis != null)
			{
				labels.AddRange(((ICategoricalXAxis)chart).XAxis.GetHiddenLabels());
			}

			if (chart is ILinearXAxis && ((ILinearXAxis)chart).XAxis != null)
			{
				labels.AddRange(((ILinearXAxis)chart).XAxis.GetHiddenLabels());
			}

			if (chart is IDataTable)
			{
				IEnumerator enumerator = ((IDataTable)chart).GetAllTableEntries().GetEnumerator();
				while (enumerator.MoveNext())
				{
					DataTableEntry datatableEntry = (DataTableEntry)enumerator.Current;
					IEnumerator labelEnumerator = datatableEntry.GetAllLabels().GetEnumerator();
					while (labelEnumerator.MoveNext())
					{
                        IWizLabel label = (IWizLabel)labelEnumerator.Current;
                        // Null segment labels are skipped, but the header, total and CAGR labels
                        // are added without a null check.
                        if (label!=null)
                        {
						    labels.Add(label);
						}
					}
                    labels.Add(datatableEntry.HeaderLabel);
					labels.Add(datatableEntry.TotalLabel);
                    if (datatableEntry is DataTableBar)
                    {
                        labels.Add((datatableEntry as DataTableBar).CagrLabel);
                    }
				}
			}

			return labels;
		}
		#endregion

		#region GetAllLabels()
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual ArrayList GetAllLabels()
		{
			ArrayList labels = new ArrayList();

			// Axis, legend and grand-total labels are gathered only when the chart has drawable
			// data; data table labels are always appended.
			if (chart.ChartHasDrawableData())
			{
				if (chart is ILinearYAxis)
				{
					labels.AddRange(((ILinearYAxis)chart).YAxis.GetAllLabels());
				}

				if (chart is ILinearXAxis)
				{
					if (((ILinearXAxis)chart).XAxis != null)
					{
						labels.AddRange(((ILinearXAxis)chart).XAxis.GetAllLabels());
					}
				}

				if (chart is ILinearY2Axis)
				{
					labels.AddRange(((Axis)((ILinearY2Axis)chart).Y2Axis).GetAllLabels());
				}

				if (chart is ICategoricalXAxis && ((ICategoricalXAxis)chart).XAxis != null)
				{
					labels.AddRange(((ICategoricalXAxis)chart).XAxis.GetAllLabels());
				}

				if (chart is ILegend)
				{
					labels.AddRange(((ILegend)chart).Legend.GetAllLabels(false));
				}

				if (chart is IGrandTotal)
				{
					labels.Add(((IGrandTotal)chart).LabelGrandTotal);
				}
			}

			labels.AddRange(this.GetAllDataTableLabels());

			return labels;
		}
		#endregion

		#region Line Specific Label Functions
		#region Util

		/// <summary>
		/// The area runs from the top outer margin to the bottom inner margin. With Y2 series
		/// assigned it spans the inner margins minus 88.2 on the right; otherwise it starts 88.2
		/// right of the left outer margin, so outer margins 10 and 500 give x 98.2 and width 401.8.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static RectangleF GetLineLabelPlacementBoundary(IChartPolicy chartPolicy)
		{
			//calculate the label placement area
			float y = chartPolicy.TopOuterMarginChartValue, height = chartPolicy.BottomInnerMarginChartValue - y, x, width;
			bool isBoundWithY2Axis = false;

			if (chartPolicy is ILinearY2Axis)
			{
				isBoundWithY2Axis = ((LinearAxis)((ILinearY2Axis)chartPolicy).Y2Axis).HasSeriesAssigned;
			}

			if (isBoundWithY2Axis)
			{
				x = chartPolicy.ChartLayout.LeftInnerMarginChartValue;
				width = chartPolicy.ChartLayout.RightInnerMarginChartValue - x - 88.2F;
			}
			else
			{
				x = chartPolicy.ChartLayout.LeftOuterMarginChartValue + 88.2F;
				width = chartPolicy.ChartLayout.RightOuterMarginChartValue - x;
			}

			return new RectangleF(x, y, width, height);
		}

		/// <summary>
		/// Keeps left, width and bottom and moves the top to y: a bound at Y 100 with height 200
		/// and y 150 gives Y 150, height 150. A y below the bottom yields a negative height.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private static RectangleF GetVoidAreaAfterY(RectangleF bound, float y)
		{
			return new RectangleF(bound.Left, y, bound.Width, bound.Bottom - y);
		}
		#endregion
		#region UpdateLineSeriesLabels

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void GetLineLabelItemsAlignment(ILineChart lineChart, out ContentAlignment contentAlignment, out TextAlignment textAlignment)
		{
			ILinearY2Axis y2Axis = lineChart as ILinearY2Axis;

			// Labels align top-right when the Y2 axis has series, matching the boundary side that
			// leaves room on the right.
			if (y2Axis != null && y2Axis.Y2Axis.HasSeriesAssigned)
			{
				contentAlignment = ContentAlignment.TopRight;
				textAlignment = TextAlignment.Right;
			}
			else
			{
				contentAlignment = ContentAlignment.TopLeft;
				textAlignment = TextAlignment.Left;
			}
		}

		#endregion

		#region PerformLineLabelFitTest

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static void CalculateSeriesLabels(ILineChart chartPolicy)
		{
            ContentAlignment contentAlignment;
            TextAlignment lineAlignment;
            GetLineLabelItemsAlignment(chartPolicy, out contentAlignment, out lineAlignment);

            //calculate the label placement area
            RectangleF boundBox = GetLineLabelPlacementBoundary(chartPolicy as IChartPolicy);

            LineSeries line = null;
            for (int i = 0; i < chartPolicy.LineSeries.Count; i++)
            {
                line = (LineSeries)chartPolicy.LineSeries[i];

                DataPointSegment lastSegment = line.LastVisibleSegment() as DataPointSegment;

                // Collapsing the box to a one-unit strip at the last segment's y anchors each
                // label's recalculation at the line's end.
                boundBox.Height = 1;
                boundBox.Y = lastSegment.Location.Y;

                // Text and alignment are set between BeginUpdate and EndUpdate, and Recalculate
                // comes after EndUpdate so it sees the finished text.
                line.Label.BeginUpdate();
                line.SetLabelText();

                ISeriesAxis seriesAxis = line as ISeriesAxis;
                if (seriesAxis != null)
                {
                    // Segment values use the Y2 number format only for series on the Y2 axis.
                    NumberFormat numberFormat = (seriesAxis.Axis.Type() == AxisType.Y2Axis) ? chartPolicy.LineSeriesY2NumberFormat : chartPolicy.LineSeriesNumberFormat;
                    line.SetSegmentLabelText(numberFormat);
                }

                // An alignment the user changed is kept.
                if (!line.Label.IsAlignmentChanged)
                {
                    line.Label.LineAlignment = lineAlignment;
                }

                line.Label.EndUpdate();

                line.Label.Recalculate(boundBox, contentAlignment);

                // Value labels are recalculated at their home rects only when value labels are
                // shown.
                if (chartPolicy.ShowValueLabels)
                {
                    foreach (DataPointSegment dataSegment in line.VisibleSegments)
                    {
                        dataSegment.Label.Recalculate(dataSegment.LabelHomeRect);
                    }
                }

            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static void PerformSeriesLabelsFitTest(ILineChart chartPolicy, int fontPointMax, int fontPointMin,
														 int fontPointDecrement, int fontPointSmartPlaceMin,
														 ref int fitCount, ref int totalCount)
		{
			//calculate the label placement area
			RectangleF boundBox = GetLineLabelPlacementBoundary(chartPolicy as IChartPolicy);

			// With no series the method returns before reading series 0.
			if (chartPolicy.LineSeries.Count == 0)
			{
				return;
			}

			// The first area starts at the first series' last segment and runs to the bottom inner
			// margin.
			DataPointSegment lastSegment = (DataPointSegment)((LineSeries)chartPolicy.LineSeries[0]).LastVisibleSegment();
			PointF labelLocation = new PointF(boundBox.X, lastSegment.Location.Y);
			SizeF labelSize = new SizeF(boundBox.Width, ((IChartPolicy)chartPolicy).BottomInnerMarginChartValue - labelLocation.Y);
			RectangleF labelPlacementBound = new RectangleF(labelLocation, labelSize);
			RectangleAnalizer lineLabelAlzr = new RectangleAnalizer(labelPlacementBound);
			ISeriesLabel labelItem;

			for (int i = 0; i < chartPolicy.LineSeries.Count; i++)
			{
				labelItem = (ISeriesLabel)chartPolicy.LineSeries[i];

				//make manual label remember the initial font size
				if (labelItem.Label.IsManualLabel && !labelItem.Label.IsTextChanged)
				{
					labelItem.Label.FitInRange((int)labelItem.Label.FontSize, true);
				}

				if (!labelItem.Label.IsManualLabel && labelItem.Label.Visible && !labelItem.Label.IsLabelEmpty)
				{
					lastSegment = ((LineSeries)labelItem).LastVisibleSegment() as DataPointSegment;
					// A label whose line ends above the current area's top is unplaced unless
					// resized; it counts toward totalCount but not fitCount, and the area stays as
					// it is.
					if (lastSegment.Location.Y < labelPlacementBound.Location.Y && !labelItem.Label.IsResized)
					{
						labelItem.Label.MakeUnplaced();
						totalCount++;
						continue;
					}

					// Only the location moves to the segment's y; the size stays, so the area's
					// bottom shifts with it.
					labelPlacementBound.Location = new PointF(boundBox.X, lastSegment.Location.Y);

					labelItem.Label.Recalculate(labelPlacementBound, labelItem.Label.ContentAlignment);
					if (FitTestLabel(labelItem.Label, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin,
										 ref fitCount, ref totalCount, false))
					{
						RectangleF homeRect = labelItem.Label.HomeRect;
						// The home rect sits at the boundary's left edge, raised by half the
						// height of the series' first segment label above the unplaced alignment
						// rect's top.
						homeRect.Location = new PointF(boundBox.X,
						                               labelItem.Label.GetUnplacedLabelAlignmentRect().Y -
						                               ((IWizLabel) ((LineSeries)labelItem).GetSegmentLabels()[0]).LabelRect.Height/2f);
					    RectangleF availableBound;
						// The analyzer refuses a rect that overlaps earlier placed labels and
						// returns the free bound it found.
						if (lineLabelAlzr.canPlaceLineLabel(homeRect, out availableBound))
						{
							labelItem.Label.Recalculate(homeRect, labelItem.Label.ContentAlignment);
							labelItem.Label.Reposition(homeRect.Location);
						}
						else
						{
							if (!labelItem.Label.IsResized)
							{
							    RectangleF rectangle = RectangleF.Intersect(availableBound, homeRect);
								if (!rectangle.IsEmpty)
								{
									// A label that doesn't fit, unless resized, is recalculated
									// into a one-unit strip at the bottom of the overlap, its
									// fitCount increment from FitTestLabel is undone and it is
									// unplaced.
									labelItem.Label.Recalculate(new RectangleF(new PointF(boundBox.X, rectangle.Bottom),
																				 new SizeF(boundBox.Width, 1)));
								}
								fitCount--;
								labelItem.Label.MakeUnplaced();
							}
							continue;
						}
					}
					else
					{
						continue; //don't update labelLocation
					}

					// After a label is placed, the area's top moves to the label's bottom and its
					// rect joins the analyzer, so later labels go below it and avoid it.
					labelPlacementBound = GetVoidAreaAfterY(labelPlacementBound, labelItem.Label.LabelRect.Bottom);
					lineLabelAlzr.addRect(labelItem.Label.LabelRect);
				}
			}
		}

		#endregion

		#region update line label value color

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void UpdateLineValueLabelsColor()
		{
			ILineChart lineChart = null;
			if (chart is ILineChart)
			{
				lineChart = (ILineChart)chart;
			}

			// Colors are updated only for line charts that show segment values.
			if (lineChart == null || !lineChart.ShowLineSegmentValues)
			{
				return;
			}

			foreach (LineSeries line in lineChart.LineSeries)
			{
				// Series with a custom font color keep it; the others take each segment label's
				// color from the chart at a point derived from the label rect.
				if (line.CustomFont.FontColor == null)
				{
                    foreach (IWizLabel label in line.GetSegmentLabels())
					{
                        PointF colorLocation = WizLabel.CreateColorLocationPoint(label.LabelRect);
						chart.UpdateLabelColorAtLocation(colorLocation, label);
                    }
				}
			}
		}

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static void LocateLineLabels(ILineChart chartPolicy)
		{
			RectangleF boundRectangle = GetLineLabelPlacementBoundary(chartPolicy as IChartPolicy),
                       labelRect;
            
			// remainingLabelsHeight sums the heights of visible, placed, automatic labels that are
			// not smart-placed, to reserve room above the label being stacked.
			float boundaryBottom = boundRectangle.Bottom, remainingLabelsHeight = 0f;

			PointF labelLocation;

			#region Gather the text label amount

			foreach (LineSeries yLabel in chartPolicy.LineSeries)
			{
				if (yLabel.Visible && yLabel.Label.Visible && yLabel.Label.IsPlaced && !yLabel.Label.IsSmartPlaced && !yLabel.Label.IsManualLabel)
				{
					remainingLabelsHeight += yLabel.Label.LabelRect.Height;
				}
			}

			#endregion

			#region deal with label locations other than the lowest one.

			// Labels are stacked from the last series up, each centered on its segment's y. With
			// top inner margin 50 and two 30-high labels (remaining 60), a label at segment y 60
			// would start at 45 but 50+60 exceeds 45, so it moves to 80 and boundaryBottom becomes
			// 80. The next, at segment y 200, spans 185 to 215, past 80, so it rises by 135 to 50.
			for (int i = chartPolicy.LineSeries.Count - 1; i >= 0; i--)
			{
				LineSeries line = chartPolicy.LineSeries[i] as LineSeries;
				DataPointSegment lastSegment = line.LastVisibleSegment() as DataPointSegment;

				if (line.Visible && line.Label.Visible && line.Label.IsPlaced)
				{
					if (!line.Label.IsSmartPlaced && !line.Label.IsManualLabel)
					{
						labelRect = line.Label.LabelRect;
						labelLocation = new PointF(labelRect.X, lastSegment.Location.Y - 0.5f * labelRect.Height);
						labelRect.Location = labelLocation;
						IChartPolicy chartPolicyInterface = chartPolicy as IChartPolicy;

						if (chartPolicyInterface.TopInnerMarginChartValue + remainingLabelsHeight > labelRect.Top)
						{
							labelLocation.Y = chartPolicyInterface.TopInnerMarginChartValue + remainingLabelsHeight - labelRect.Height;
							labelRect.Location = labelLocation;
						}

						if (labelRect.Bottom > boundaryBottom)
						{
							labelLocation.Y -= labelRect.Bottom - boundaryBottom;
							labelRect.Location = labelLocation;
						}

						line.Label.Recalculate(labelRect);
						line.Label.Reposition(labelRect.Location);
						boundaryBottom = labelRect.Top;
						remainingLabelsHeight -= labelRect.Height;
					}
				}

				// This runs for every series, visible or not. An unplaced or smart-placed label
				// gets a home slot of boundary height divided by series count, clipped to the
				// boundary and re-centered on the segment's y, so 300 over 3 series gives 100.
				if (!line.Label.IsPlaced || line.Label.IsSmartPlaced)
				{
					float tempHeight = boundRectangle.Height / chartPolicy.LineSeries.Count;
					PointF tempPoint = new PointF(boundRectangle.X, lastSegment.Location.Y - 0.5f * tempHeight);

					RectangleF labelMaxRect = new RectangleF(tempPoint, new SizeF(boundRectangle.Width, tempHeight));
					labelMaxRect.Intersect(boundRectangle);
					labelMaxRect.Y = lastSegment.Location.Y - 0.5f * labelMaxRect.Height;
					line.ResetLabelHomeRect(labelMaxRect.Location, labelMaxRect.Height, labelMaxRect.Width);
				}
			}

			#endregion
		}
		#endregion
	}
}
