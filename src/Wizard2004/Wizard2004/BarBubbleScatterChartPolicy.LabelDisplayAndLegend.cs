/*
 * Routes mouse hover to chart elements, maps label display settings onto per-series label state,
 * and places the legend for bar, bubble and scatter policies. ChartMouseHover tries a fixed chain
 * of hit tests and returns the first non-null result. ConvertLabelDisplay and ChangeLabelDisplay
 * both write the shared seriesLabelDisplay field; ChangeLabelDisplay then refreshes menus, labels
 * and layout and pushes an undo entry. CalculateChartLegend asks GetLegendRegion and
 * GetLegendMaxSize for the legend's bounds, and ResetLegend restores the legend before re-running
 * that calculation and refitting labels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Wizard2004
{
	public abstract partial class BarBubbleScatterChartPolicy: ChartPolicy, ICustomSeriesColor, ICustomSeriesStyle, ILegend, IHideShowSeries,
													   IAxesStyle, IAxesProperties, ISeriesChart, IChartStyle
	{
		#region Location Handling

		/// <summary>
		/// The order of the checks is a priority order: average lines, vertical lines, axis break,
		/// axes, labels, line series, legend, then the base class. Where elements overlap, the
		/// earlier test owns the hover, so reordering changes which tooltip appears.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override HoverResult ChartMouseHover(PointF pt)
		{
			HoverResult result = MouseHoverAverageLines(pt);
			if (result != null)
				return result;

			result = MouseHoverVerticalLines(pt);
			if (result != null)
				return result;

			// The axis-break test only runs when the concrete policy also implements IAxisBreak.
			if (this is IAxisBreak)
			{
				result = MouseHoverAxisBreak(pt);
				if (result != null)
					return result;
			}

			result = MouseHoverAxes(pt);
			if (result != null)
				return result;

			result = base.MouseHoverLabels(pt);
			if (result != null)
				return result;

			result = MouseHoverLineSeries(pt);
			if (result != null)
				return result;

			result = MouseHoverLegend(pt);
			if (result != null)
				return result;

			// Reached only when none of the specific hit tests matched anything.
			return base.ChartMouseHover(pt);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected HoverResult MouseHoverLegend(PointF pt)
		{
			// A hidden legend never produces a hover result, so the pointer falls through to the
			// base class.
			if (legend.Visible)
			{
				HoverResult result = (HoverResult)legend.MouseHoverLegend(pt);
				if (result != null)
					return result;
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected HoverResult MouseHoverLineSeries(PointF pt)
		{
			// The series name comes from a LineSeries directly or from the owning series of an
			// IBarSegment. Any other selectable gives a null name and so no result, letting
			// ChartMouseHover go on to the legend.
			ISelectable ss = HitTestSegments(pt);
			if (ss == null)
				return null;

			string seriesName = null;
			if (ss is LineSeries)
				seriesName = (ss as LineSeries).Name;
			else
				if (ss is IBarSegment)
					seriesName = (ss as IBarSegment).Series.Name;

			if (seriesName == null)
				return null;

			return new HoverResult(null)
			{
				Sender = ss,
				ToolTipText = String.Format(Resources.Series_0_, seriesName)
			};
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected HoverResult MouseHoverAxes(PointF pt)
		{
			// Null or hidden axes are skipped. A visible LinearAxis with no plotted data ends the
			// whole scan with null, so axes after it in the collection are not tested.
			foreach (Axis ax in Axes)
			{
				if (ax == null || !ax.Visible)
					continue;

				if ((ax is LinearAxis) && !(ax as LinearAxis).HasDataPlotted)
					return null;

				HoverResult result = ax.MouseHover(pt);
				if (result != null)
				{
					// For a categorical axis on a policy that implements IBarGaps, extra resource
					// text is appended to the axis's own tooltip.
					if (ax is CategoricalAxis && this is IBarGaps)
						result.ToolTipText += "[unreadable]" + Resources.CategoricalAxisExtraTooltip;
					return result;
				}
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void SetDefaultLabelDisplay()
		{
			seriesLabelDisplay = SeriesLabelDisplayEnum.ShowAll;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void RefreshSeriesLabelDisplay(bool refresh, bool visible, bool lockVisibility)
		{
			// When refresh is false the loop makes no calls. Each series entry is cast to
			// ISeriesLabel, so an entry not implementing it throws InvalidCastException.
			for (int i = 0; i < series.Count; i++)
			{
				ISeriesLabel seriesLabel = (ISeriesLabel)series.GetByIndex(i);
				if (refresh)
					seriesLabel.HideShowLabel(visible);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void SetSeriesLabelText()
		{
			// The bound is series.Values.Count, which equals the number of entries reached through
			// GetByIndex.
			for (int i = 0; i < series.Values.Count; i++)
				((ISeriesLabel)series.GetByIndex(i)).SetLabelText();
		}

		/// <summary>
		/// Plain accessor over showLabelSeriesText; ConvertLabelDisplay also writes the field
		/// directly, bypassing this setter.
		/// </summary>
		public bool ShowSeriesTextLabels
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return showLabelSeriesText; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { showLabelSeriesText = value; }
		}

		public bool ShowLabelValues
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return showLabelValues; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { showLabelValues = value; }
		}

		#endregion

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void ConvertLabelDisplay(LabelDisplayFormatEnum display)
		{
			// Sets all three label fields together for each format. For example, ShowAll gives
			// ShowAll, series text on, and values on unless segmentLabelsFormat is Hide. HideAll
			// and ShowAsLegends yield identical state, and the two AndLegends formats force values
			// on and series text off. An unlisted value leaves all three fields unchanged.
			switch (display)
			{
				case LabelDisplayFormatEnum.HideAll:
					seriesLabelDisplay = SeriesLabelDisplayEnum.HideAll;
					showLabelValues = false;
					showLabelSeriesText = true;
					break;
				case LabelDisplayFormatEnum.ShowLabelsAndLegends:
					seriesLabelDisplay = SeriesLabelDisplayEnum.ShowAll;
					showLabelValues = true;
					showLabelSeriesText = false;
					break;
				case LabelDisplayFormatEnum.ShowLabelsOutside:
					seriesLabelDisplay = SeriesLabelDisplayEnum.ShowAllOutside;
					showLabelValues = segmentLabelsFormat != FormatSegmentLabelsEnum.Hide;
					showLabelSeriesText = true;
					break;
				case LabelDisplayFormatEnum.ShowLabelsOutsideAndLegends:
					seriesLabelDisplay = SeriesLabelDisplayEnum.ShowAllOutside;
					showLabelValues = true;
					showLabelSeriesText = false;
					break;
				case LabelDisplayFormatEnum.ShowAll:
					seriesLabelDisplay = SeriesLabelDisplayEnum.ShowAll;
					showLabelValues = segmentLabelsFormat != FormatSegmentLabelsEnum.Hide;
					showLabelSeriesText = true;
					break;
				case LabelDisplayFormatEnum.ShowAsLegends:
					seriesLabelDisplay = SeriesLabelDisplayEnum.HideAll;
					showLabelValues = false;
					showLabelSeriesText = true;
					break;
				case LabelDisplayFormatEnum.ShowFirstBarOnly:
					seriesLabelDisplay = SeriesLabelDisplayEnum.ShowFirstBarOnly;
					showLabelValues = segmentLabelsFormat != FormatSegmentLabelsEnum.Hide;
					showLabelSeriesText = true;
					break;
				case LabelDisplayFormatEnum.ShowLastBarOnly:
					seriesLabelDisplay = SeriesLabelDisplayEnum.ShowLastBarOnly;
					showLabelValues = segmentLabelsFormat != FormatSegmentLabelsEnum.Hide;
					showLabelSeriesText = true;
					break;
				default:
					break;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ChangeLabelDisplay(string menuItemConstant)
		{
			try
			{
				// Selection is cleared before the label mode changes.
				DeselectAll();
				bool updateLabels = true;
				UndoOperationEnum undoOperation;

				// Bar and pie menu constants share cases. Toggling legends flips legend
				// visibility, leaves seriesLabelDisplay as it was and sets updateLabels to false.
				// Any constant not listed, including an unknown one, falls to ShowAll.
				switch (menuItemConstant)
				{
					case DataStrings.MICRBarShowAsLegends:
					case DataStrings.MICRPieShowAsLegends:
						seriesLabelDisplay = SeriesLabelDisplayEnum.HideAll;
						undoOperation = UndoOperationEnum.Hide_All;
						break;
					case DataStrings.MICRBarOutside:
					case DataStrings.MICRPieOutside:
						seriesLabelDisplay = SeriesLabelDisplayEnum.ShowAllOutside;
						undoOperation = UndoOperationEnum.Show_All_Outside_Pie;
						break;
					case DataStrings.MICRToggleVisibleLegends:
					{
						bool curState = legend.Visible;
						HideShowLegend(!curState);
						updateLabels = false;
						undoOperation = UndoOperationEnum.Show_As_Legend;
						break;
					}
					case DataStrings.MICRBarFirstOnly:
					case DataStrings.MICRBarFirstOnly2:
						seriesLabelDisplay = SeriesLabelDisplayEnum.ShowFirstBarOnly;
						undoOperation = UndoOperationEnum.Show_First_Bar_Only;
						break;
					case DataStrings.MICRBarLastOnly:
					case DataStrings.MICRBarLastOnly2:
						seriesLabelDisplay = SeriesLabelDisplayEnum.ShowLastBarOnly;
						undoOperation = UndoOperationEnum.Show_Last_Bar_Only;
						break;
					default:
						seriesLabelDisplay = SeriesLabelDisplayEnum.ShowAll;
						undoOperation = UndoOperationEnum.Show_All;
						break;
				}

				// The menu and label state are updated before the chart is recalculated and its
				// labels redrawn, and the undo entry is added last. If an earlier step throws, the
				// exception is logged and swallowed, and no undo entry is recorded.
				UpdateSegmentValuesMenu();
				UpdateLabelDisplay(updateLabels);
				RecalculateChart();
				RefreshChartLabels();
				Session.UndoStack.Add(this, undoOperation, null);
			}
			catch (Exception e)
			{
				Shell.Logger.LogError("[unreadable]", e);
			}
		}

		#region Legend Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HideShowLegend(bool show)
		{
			// Visibility is set first so that AdjustToLegend lays out the chart for the new state.
			legend.Visible = show;
			chartLayout.AdjustToLegend(legend);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual SizeF GetLegendMaxSize()
		{
			// The legend may grow to the whole chart rectangle.
			return chartLayout.ChartRect.Size;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual RectangleF GetLegendRegion(LegendDefaultPositionEnum legendPosition)
		{
			// labelShift is a fixed inset in chart units. By default the region sits right of the
			// right inner margin: with an inner margin of 5000 and an outer of 6000, left is 5270
			// and width is 1000 - 405 = 595.
			float labelShift = 135f;

			float left = chartLayout.RightInnerMarginChartValue + 2f * labelShift;
			float width = chartLayout.RightOuterMarginChartValue - chartLayout.RightInnerMarginChartValue - 3f * labelShift;

			float top = chartLayout.VisibleChartTop + labelShift;
			float height = chartLayout.BottomInnerMarginChartValue - chartLayout.TopInnerMarginChartValue - 2f * labelShift;

			// Only a legend flagged newLegend uses the requested position; otherwise the default
			// right-side region is returned. As a side effect, ShowLegendBottom becomes true only
			// for a visible legend placed at the bottom.
			if (this.Legend != null && this.Legend.newLegend)
			{
				chartLayout.ShowLegendBottom = legendPosition == LegendDefaultPositionEnum.Bottom && legend.Visible;

				// Positions without a case keep the default right-side region computed above.
				switch (legendPosition)
				{
					// Same horizontal span as Right, but the height is measured from
					// VisibleChartTop while the top starts at the top inner margin.
					case LegendDefaultPositionEnum.CAGR:
						left = chartLayout.RightInnerMarginChartValue + 2f * labelShift;
						width = chartLayout.RightOuterMarginChartValue - chartLayout.RightInnerMarginChartValue - 3f * labelShift;

						top = chartLayout.TopInnerMarginChartValue + labelShift;
						height = chartLayout.BottomInnerMarginChartValue - chartLayout.VisibleChartTop - 2f * labelShift;
						break;
					case LegendDefaultPositionEnum.Right:
					case LegendDefaultPositionEnum.Right1:
					case LegendDefaultPositionEnum.Right2:
						left = chartLayout.RightInnerMarginChartValue + 2f * labelShift;
						width = chartLayout.RightOuterMarginChartValue - chartLayout.RightInnerMarginChartValue - 3f * labelShift;

						top = chartLayout.TopInnerMarginChartValue + labelShift;
						height = chartLayout.BottomInnerMarginChartValue - chartLayout.TopInnerMarginChartValue - 2f * labelShift;
						break;
					// Spans the plot between the left and right inner margins, in the strip from
					// BottomLegendChartValue to the chart height, inset by one labelShift at top
					// and bottom.
					case LegendDefaultPositionEnum.Bottom:
						left = chartLayout.LeftInnerMarginChartValue;
						width = chartLayout.RightInnerMarginChartValue - chartLayout.LeftInnerMarginChartValue;

						top = chartLayout.BottomLegendChartValue + labelShift;
						height = chartLayout.ChartSize.Height - chartLayout.BottomLegendChartValue - 2f * labelShift;
						break;
					case LegendDefaultPositionEnum.Top:
						left = chartLayout.LeftInnerMarginChartValue;
						width = chartLayout.RightInnerMarginChartValue - chartLayout.LeftInnerMarginChartValue;

						// Bar, bubble and point charts put a top legend at the very top of the
						// chart; other types start at the top inner margin. In both cases the
						// height is the top outer margin value.
						if (this.ChartType == ChartSubTypeEnum.BarChart ||
							this.ChartType == ChartSubTypeEnum.BubbleChart ||
							this.ChartType == ChartSubTypeEnum.PointChart)
							top = 0f;
						else
							top = chartLayout.TopInnerMarginChartValue;
						height = chartLayout.TopOuterMarginChartValue;
						break;
					case LegendDefaultPositionEnum.Left:
						// Starts two shifts in from the left edge; the width uses this policy's
						// own LeftInnerMarginChartValue rather than chartLayout's.
						left = 0f + 2f * labelShift;
						width = LeftInnerMarginChartValue - 3f * labelShift;

						top = chartLayout.TopInnerMarginChartValue + labelShift;
						height = chartLayout.BottomInnerMarginChartValue - chartLayout.TopInnerMarginChartValue - 2f * labelShift;
						break;
				}
			}

			return new System.Drawing.RectangleF(new System.Drawing.PointF(left, top),
												 new System.Drawing.SizeF(width, height));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CalculateChartLegend()
		{
			// A newLegend uses its stored DefaultPosition, and any other legend is always placed
			// on the right. Legend series are refreshed only after the bounds are calculated.
			if (legend.newLegend)
				legend.CalculateLegend(GetLegendRegion(legend.DefaultPosition), GetLegendMaxSize());
			else
				legend.CalculateLegend(GetLegendRegion(LegendDefaultPositionEnum.Right), GetLegendMaxSize());

			RefreshLegendSeries();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void AdjustChartLayoutToLegend()
		{
			this.ChartLayout.AdjustToLegend(legend);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual SortedList LegendItemOrdersList()
		{
			// Builds a list keyed by order type, with one unsorted item list for each of three
			// orders. The local series variable hides the class field of the same name.
			SortedList list = new SortedList();
			SortedList series = GetOrderedItemList(LegendItemOrderEnum.SpreadSheetOrder, SortTypeEnum.NoSort);
			list.Add(LegendItemOrderEnum.SpreadSheetOrder, series);
			series = GetOrderedItemList(LegendItemOrderEnum.ReversedSpreadSheetOrder, SortTypeEnum.NoSort);
			list.Add(LegendItemOrderEnum.ReversedSpreadSheetOrder, series);
			series = GetOrderedItemList(LegendItemOrderEnum.UserDefined, SortTypeEnum.NoSort);
			list.Add(LegendItemOrderEnum.UserDefined, series);
			return list;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ResetLegend()
		{
			// Unlike the overload, this always records undo and also recalculates the whole chart.
			ResetLegend(true);
			RecalculateChart();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ResetLegend(bool addToUndo)
		{
			// The legend is restored first so that the calculation and the label fit test run on
			// its restored state; the undo entry is pushed last, and only when addToUndo is true.
			legend.Restore();
			CalculateChartLegend();
			labelManager.FitTestLegend(false);
			this.LabelManager.UpdateLabelManager(false);
			
			if (addToUndo) Session.UndoStack.Add(this, UndoOperationEnum.Reset_Legend, null);
		}

		/// <summary>
		/// The setter swaps the field without adjusting layout. GetLegendRegion checks Legend for
		/// null, but the other methods use legend without such a check.
		/// </summary>
		public Legend Legend
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return legend; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { legend = value; }
		}

		#endregion
	}
}
