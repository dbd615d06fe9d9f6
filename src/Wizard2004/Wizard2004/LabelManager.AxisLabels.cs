/*
 * Lays out, sizes and colours the labels that belong to a chart's axes, area series, bars, average
 * lines and vertical lines. The Calculate methods give each label a rectangle and an anchoring
 * through Recalculate. The Perform…FitTest methods run FitTestLabel over the same labels and add
 * to the caller's fitCount and totalCount through ref, so the caller can compare how many labels
 * fit against how many were tried. The Locate methods then pick a text colour and opacity for line
 * labels from the background found at each label's current rectangle or location, and finish with
 * UpdateLabelManager(true). Most axis-level methods catch any exception and pass it to
 * ShowFitTestErrorMessage with their own name instead of letting it propagate.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	/// <summary>
	/// LabelManager is a base class for objects that manage and perform the
	/// calculations necessary for chart labels. Label calculations are
	/// perfomed by <see cref="Wizard2004.IChartPolicy"/> implementers based
	/// on the chart policy settings.
	/// </summary>
	public abstract partial class LabelManager : ILabelManager, ICloneable
	{
		#region ILabelManager Members

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected static void CalculateSeriesLabels(IAreaSeries chartPolicy)
        {
			// The foreach casts each entry to AreaSeries, so an entry of another type throws
			// InvalidCastException; this method has no try/catch, so that exception reaches the
			// caller.
			foreach (AreaSeries area in chartPolicy.AreaSeries) {

                // Text and colour are set before Recalculate because, as noted below, the label's
                // size depends on its font and its string.
                area.SetLabelText();
                area.SetLabelTextColor();

				// Assign a default size to the label RectF. The height of the
				// label depends on the Font's line spacing. The width of the
				// label is based on the length of the string.
				if(chartPolicy.ShowLabelsInside) 
                    area.Label.Recalculate(area.InnerLabelRect, ContentAlignment.MiddleCenter);
				else
				    area.Label.Recalculate(area.OuterLabelRect, ContentAlignment.MiddleLeft);
			}
		}

        /// <summary>
        /// Walks BarsDisplayOrder by index and casts each entry to IBarLabel. Labels whose
        /// IncludeBarLabel is false are skipped and add nothing to either counter. The last
        /// argument is chartPolicy as ChartPolicy, which is null when the policy is some other
        /// IChartPolicy. There is no try/catch here, so failures propagate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void PerformBarLabelsFitTest(IBarChartPolicy chartPolicy, int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, ref int fitCount, ref int totalCount)
        {
            IBarLabel barLabel;

            for(int i = 0; i < chartPolicy.BarsDisplayOrder.Count; i++)
            {
                barLabel = (IBarLabel)chartPolicy.BarsDisplayOrder[i];
                if(barLabel.IncludeBarLabel)
                    FitTestLabel(barLabel.Label, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount, chartPolicy as ChartPolicy);
            }
        }

        /// <summary>
        /// Handles each axis interface the policy implements, in the order Y, Y2, categorical X,
        /// linear X. A single try wraps all four, so an exception on one axis also skips every axis
        /// after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void CalculateAxesLabels(IChartPolicy chartPolicy)
		{
            try
            {
                ILinearYAxis linearYAxis = chartPolicy as ILinearYAxis;

                if(linearYAxis != null)
                {
                    // Tick-mark labels are laid out before UpdateAxisLabelSettings, and the title
                    // is rotated after it.
                    CalculateTickMarkLabels(chartPolicy, linearYAxis.YAxis);
                    linearYAxis.YAxis.UpdateAxisLabelSettings(chartPolicy);

                    // Asian vertical titles are left unrotated; every other title is rotated by
                    // the axis's AxisLabelRotation.
                    if(!linearYAxis.YAxis.Label.IsAsianVerticalLabel)
                        linearYAxis.YAxis.Label.Rotate(linearYAxis.YAxis.AxisLabelRotation, chartPolicy, false);

                    CalculateAverageLineLabels(chartPolicy, linearYAxis.YAxis);
                }

                ILinearY2Axis linearY2Axis = chartPolicy as ILinearY2Axis;
                if(linearY2Axis != null)
                {
                    CalculateTickMarkLabels(chartPolicy, linearY2Axis.Y2Axis);
                    linearY2Axis.Y2Axis.UpdateAxisLabelSettings(chartPolicy);

                    if(!linearY2Axis.Y2Axis.Label.IsAsianVerticalLabel)
                        linearY2Axis.Y2Axis.Label.Rotate(linearY2Axis.Y2Axis.AxisLabelRotation, chartPolicy, false);

                    CalculateAverageLineLabels(chartPolicy, linearY2Axis.Y2Axis);
                }

                // ICategoricalXAxis and ILinearXAxis are not allowed on the
                // same chart
                ICategoricalXAxis categoricalXAxis = chartPolicy as ICategoricalXAxis;
                // A categorical X axis has no tick-mark or average-line step here; only its
                // vertical-line labels are laid out before its settings are updated.
                if(categoricalXAxis != null && categoricalXAxis.XAxis != null)
                {
                    CalculateVerticalLineLabels(chartPolicy, categoricalXAxis.XAxis);
                    categoricalXAxis.XAxis.UpdateAxisLabelSettings(chartPolicy);
                }

                ILinearXAxis linearXAxis = chartPolicy as ILinearXAxis;
                if(linearXAxis != null && linearXAxis.XAxis != null)
                {
                    CalculateTickMarkLabels(chartPolicy, linearXAxis.XAxis);
                    linearXAxis.XAxis.UpdateAxisLabelSettings(chartPolicy);
                    CalculateAverageLineLabels(chartPolicy, linearXAxis.XAxis);
                }
            }

            catch(Exception exc)
            {
                ShowFitTestErrorMessage(exc, "CalculateAxesLabels");
            }

        }

        /// <summary>
        /// Mirrors CalculateAxesLabels axis by axis. Tick marks are fit-tested only on a visible
        /// axis. The axis title and the average-line labels are tested whether the axis is visible
        /// or not. All results are added to the same fitCount and totalCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void PerformAxesFitTests(IChartPolicy chartPolicy, int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, ref int fitCount, ref int totalCount)
        {
            try
            {
                ILinearYAxis linearYAxis = chartPolicy as ILinearYAxis;

                if(linearYAxis != null)
                {
                    if(linearYAxis.YAxis.Visible)
                    {
                        // When the orientation is TopTickLabel, AdjustLabelY runs after the
                        // tick-mark test and before the title's own fit test, and it receives the
                        // chart width.
                        PerformTickMarkFitTest(linearYAxis.YAxis.TickMarks, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount);

                        // AxisLabel fit is now affected by Asian Orientation
                        if(chartPolicy.VerticalAxisTitleOrientation == OrientationEnum.TopTickLabel)
                            linearYAxis.YAxis.AdjustLabelY(chartPolicy.Size.Width);
                    }

                    FitTestLabel(linearYAxis.YAxis.Label, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount, false);
                    PerformAverageLineLabelFitTest(linearYAxis.YAxis.GetAverageLines(), fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount);
                }

                ILinearY2Axis linearY2Axis = chartPolicy as ILinearY2Axis;
                if(linearY2Axis != null)
                {
                    if(linearY2Axis.Y2Axis.Visible)
                    {
                        PerformTickMarkFitTest(linearY2Axis.Y2Axis.TickMarks, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount);          

                        // AxisLabel fit is now affected by Asian Orientation
                        if(chartPolicy.VerticalAxisTitleOrientation == OrientationEnum.TopTickLabel)
                            linearY2Axis.Y2Axis.AdjustLabelY(chartPolicy.Size.Width);
                    }

                    FitTestLabel(linearY2Axis.Y2Axis.Label, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount, false);

                    PerformAverageLineLabelFitTest(linearY2Axis.Y2Axis.GetAverageLines(), fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount);
               }

                ICategoricalXAxis categoricalXAxis = chartPolicy as ICategoricalXAxis;
                if(categoricalXAxis != null && categoricalXAxis.XAxis != null)
                {
                    FitTestLabel(categoricalXAxis.XAxis.Label, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount, false);
                    // A categorical X axis has no tick marks, so only its title and its
                    // vertical-line labels are counted.
                    PerformVerticalLineLabelFitTest(categoricalXAxis.XAxis.GetVerticalLines(), fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount);
                }

                ILinearXAxis linearXAxis = chartPolicy as ILinearXAxis;
                if(linearXAxis != null && linearXAxis.XAxis != null)
                {
                    // For a linear X axis, only the tick marks and the title are fit-tested here.
                    if(linearXAxis.XAxis.Visible)
                        PerformTickMarkFitTest(linearXAxis.XAxis.TickMarks, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount);

                    FitTestLabel(linearXAxis.XAxis.Label, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount, false);
                }
            }

            catch(Exception exc)
            {
                ShowFitTestErrorMessage(exc, "PerformAxesFitTests");
            }
        }

        /// <summary>
        /// GetTickMarkLabelSize and TickMarkAnchoring are called once per axis, so every tick label
        /// on the axis gets the same size and the same anchoring. Only each label's location
        /// differs. A null TickMarks array leaves all labels untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void CalculateTickMarkLabels(IChartPolicy chartPolicy, Axis axis)
        {
            try
            {
                if(axis.TickMarks != null)
                {
                    SizeF tickMarkLabelSize = axis.GetTickMarkLabelSize(chartPolicy);
                    ContentAlignment tickMarkAnchoring = axis.TickMarkAnchoring();
                    TickMark[] tickMarks = axis.TickMarks;
                    PointF pointF;
                    for(int i = 0; i < tickMarks.Length; i++)
                    {
                        TickMark tickMark = tickMarks[i];

                        // Manual labels keep whatever rectangle they already have.
                        if(tickMark.Label.IsManualLabel)
                            continue;

                        pointF = axis.GetTickMarkLabelLocation(tickMark, tickMarkLabelSize, (IChartLayout)chartPolicy);
                        tickMark.Label.Recalculate(new RectangleF(pointF, tickMarkLabelSize), tickMarkAnchoring);
                    }
                }
            }

            catch(Exception exc)
            {
                ShowFitTestErrorMessage(exc, "CalculateTickMarkLabels");
            }
        }

        /// <summary>
        /// Finds one font size that lets every tick label on the axis fit. Each pass tests all
        /// labels at a single size by passing fontPoints as both the maximum and the minimum. The
        /// counters are reset at the start of each pass, so only the last pass is reported.
        /// Example: max 10, min 6, decrement 2 tries 10, then 8, then 6, and stops at the first
        /// size where all labels fit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void PerformTickMarkFitTest(TickMark[] tickMarks, int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, ref int fitCount, ref int totalCount)
        {
            try
            {
                int fontPoints = fontPointMax;

                int tickMarkFitCount = 0, tickMarkTotalCount = 0;

                // If fontPointMax is below fontPointMin, no pass runs. Both counts then stay 0, no
                // label is reset, and nothing is added to the totals.
                while(fontPoints >= fontPointMin)
                {
                    tickMarkFitCount = 0;
                    tickMarkTotalCount = 0;

                    for(int i = 0; i < tickMarks.Length; i++)
                        FitTestLabel(tickMarks[i].Label, fontPoints, fontPoints, fontPointDecrement, fontPointSmartPlaceMin, ref tickMarkFitCount, ref tickMarkTotalCount, false);

                    // An empty tickMarks array gives 0 == 0 on the first pass, so the loop stops
                    // at once.
                    if(tickMarkFitCount == tickMarkTotalCount)
                        break;

                    fontPoints -= fontPointDecrement;
                }

                // Reached with fewer fits only when even the smallest size failed. In the example
                // above, the loop ends with fontPoints at 4 and the counts taken from the 6-point
                // pass.
                if(tickMarkFitCount < tickMarkTotalCount)
                {
                    for(int i = 0; i < tickMarks.Length; i++)
                    {
                        TickMark tickMark = tickMarks[i];
                        // Labels the user has modified keep their state; all other labels on the
                        // axis are Reset.
                        if(!tickMark.Label.IsUserModified)
                            tickMark.Label.Reset();
                    }
                }

                // Only the final pass's counts are added to the caller's running totals.
                fitCount += tickMarkFitCount;
                totalCount += tickMarkTotalCount;
            }

            catch(Exception exc)
            {
                ShowFitTestErrorMessage(exc, "PerformTickMarkFitTest");
            }
        }

        /// <summary>
        /// Invisible average lines are skipped. For each visible line, GetLabelInfo supplies the
        /// rectangle, the anchoring and the text alignment, and Recalculate applies them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void CalculateAverageLineLabels(IChartPolicy chartPolicy, LinearAxis axis)
        {
            try
            {
                ContentAlignment contentAlignment;
                TextAlignment textAlignment;
                RectangleF labelRect;

                foreach(AverageLine averageLine in axis.GetAverageLines())
                {
                    if(!averageLine.Visible)
                        continue;

                    averageLine.GetLabelInfo(chartPolicy, axis, out contentAlignment, out textAlignment, out labelRect);

                    // We want to honor any alignment set by the user.
                    if(!averageLine.Label.IsAlignmentChanged && !averageLine.Label.IsTextChanged)
                        averageLine.Label.LineAlignment = textAlignment;

                    averageLine.Label.Recalculate(labelRect, contentAlignment);

                    // On a Y axis the display rectangle is limited in height; on any other axis it
                    // is limited in width. Vertical-line labels use the opposite mapping.
                    if(axis.Dimension == DimensionEnum.Y)
                        averageLine.Label.RestrictDisplayRectHeight();
                    else
                        averageLine.Label.RestrictDisplayRectWidth();
                }
            }

            catch(Exception exc)
            {
                ShowFitTestErrorMessage(exc, "CalculateAverageLineLabels");
            }
        }

        /// <summary>
        /// Unlike tick marks, each visible average-line label is tested on its own over the full
        /// range from fontPointMax to fontPointMin, so different labels can end up at different
        /// sizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void PerformAverageLineLabelFitTest(ArrayList averageLines, int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin, ref int fitCount, ref int totalCount)
        {
            try
            {
                foreach(AverageLine averageLine in averageLines)
                {
                    if(averageLine.Visible)
                        FitTestLabel(averageLine.Label, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount, false);
                }
            }

            catch(Exception exc)
            {
                ShowFitTestErrorMessage(exc, "PerformAverageLineLabelFitTest");
            }
        }

        /// <summary>
        /// Instance method that works on the chart field. It casts chart to IAverageLines for the
        /// background lookup, so a chart with Y-axis average lines must implement that interface or
        /// the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void LocateAverageLinesLabels()
		{
            if(chart is ILinearYAxis)
		    {
			    LinearAxis linearYAxis = ((ILinearYAxis) chart).YAxis;
			    if(linearYAxis != null)
			    {
                    PointF pointF;
                    AreaStyle areaStyle;
				    foreach(AverageLine al in linearYAxis.GetAverageLines())
				    {
                        // The point used to sample the background is derived from the label's
                        // current LabelRect, so the rectangle should already be laid out when this
                        // runs.
                        pointF = WizLabel.CreateColorLocationPoint(al.Label.LabelRect);

                        // A non-null style gives a contrast colour and that style's opacity. When
                        // no style is found, FieldColor is used and the label is made non-opaque.
                        areaStyle = ((IAverageLines)chart).GetBackgroundByLocationForAvrgLineLabels(pointF, al.Label as WizLabel);
					    if(areaStyle != null)
					    {
						    // A colour the user has set is kept, but Opaque is overwritten in
						    // every case.
						    if(!al.Label.IsColorChanged)
							    al.Label.Color = areaStyle.GetContrastColor();

						    al.Label.Opaque = areaStyle.IsLabelBackgroundOpaque();
					    }

					    else
						{
						    if(!al.Label.IsColorChanged)
                               al.Label.Color = WizColor.FieldColor;

						    al.Label.Opaque = false;
					    }
				    }
			    }

		        // Y2 average lines get the same background-based colour and opacity as the Y-axis
		        // lines above.
		        if(chart is ILinearY2Axis)
		        {
			        LinearAxis linearY2Axis = ((ILinearY2Axis) chart).Y2Axis;
			        if(linearY2Axis != null)
			        {
                        PointF pointF;
                        AreaStyle areaStyle;
                        foreach(AverageLine al in linearY2Axis.GetAverageLines())
                        {
                            pointF = WizLabel.CreateColorLocationPoint(al.Label.LabelRect);

                            areaStyle = ((IAverageLines)chart).GetBackgroundByLocationForAvrgLineLabels(pointF, al.Label as WizLabel);
					        if(areaStyle != null)
					        {
						        if(!al.Label.IsColorChanged)
							        al.Label.Color = areaStyle.GetContrastColor();

						        al.Label.Opaque = areaStyle.IsLabelBackgroundOpaque();
					        }

					        else
					        {
						        if(!al.Label.IsColorChanged)
							        al.Label.Color = WizColor.FieldColor;

						        al.Label.Opaque = false;
					        }
				        }
			        }
		        }
		    }

            // Runs whether or not the chart has a Y axis or any average lines.
            UpdateLabelManager(true);
		}

		/// <summary>
		/// Uses the same colour and opacity scheme as LocateAverageLinesLabels. Here the background
		/// is sampled at the label's Location directly rather than at a point derived from its
		/// rectangle, and chart is cast to IVerticalLines.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void LocateVerticalLinesLabels()
		{
			if(chart is ICategoricalXAxis)
			{
				CategoricalAxis categoricalXAxis = ((ICategoricalXAxis) chart).XAxis;
				if(categoricalXAxis != null)
				{
					foreach(VerticalLine vl in categoricalXAxis.GetVerticalLines())
					{
                        AreaStyle areaStyle = ((IVerticalLines)chart).GetBackgroundByLocationForVerticalLineLabels(vl.Label.Location, vl.Label as WizLabel);
						if(areaStyle != null)
						{
							if(!vl.Label.IsColorChanged)
								vl.Label.Color = areaStyle.GetContrastColor();

							vl.Label.Opaque = areaStyle.IsLabelBackgroundOpaque();
						}

						else
						{
							if(!vl.Label.IsColorChanged)
                                vl.Label.Color = WizColor.FieldColor;

							vl.Label.Opaque = false;
						}
					}
				}
			}

            UpdateLabelManager(true);
        }

		/// <summary>
		/// Works like CalculateAverageLineLabels, except that GetLabelInfo receives only the axis
		/// dimension, not the axis itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static void CalculateVerticalLineLabels(IChartPolicy chartPolicy, CategoricalAxis axis)
		{
            try
            {
                ContentAlignment contentAlignment;
                TextAlignment textAlignment;
                RectangleF labelRect;

                foreach(VerticalLine verticalLine in axis.GetVerticalLines())
                {
                    if(!verticalLine.Visible)
                        continue;

                    verticalLine.GetLabelInfo(chartPolicy, axis.Dimension, out contentAlignment, out textAlignment, out labelRect);

                    // We want to honor any alignment set by the user.
                    if(!verticalLine.Label.IsAlignmentChanged && !verticalLine.Label.IsTextChanged)
                        verticalLine.Label.LineAlignment = textAlignment;

                    verticalLine.Label.Recalculate(labelRect, contentAlignment);

                    // Vertical-line labels on a Y axis are limited in width and otherwise in
                    // height, which is the reverse of the average-line case.
                    if(axis.Dimension == DimensionEnum.Y)
                        verticalLine.Label.RestrictDisplayRectWidth();
                    else
                        verticalLine.Label.RestrictDisplayRectHeight();
                }
            }

            catch(Exception exc)
            {
                ShowFitTestErrorMessage(exc, "CalculateVerticalLineLabels");
            }
		}

		#endregion
	}
}
