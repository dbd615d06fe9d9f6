/*
 * Rescales a chart after its size has changed from SavedSize to Size. It refits label fonts, moves
 * and resizes a user-placed legend, user-moved items and adornment lines, and scales custom line
 * widths, marker sizes and borders by the ratio of new to old size. AdjustResizedChart drives the
 * whole pass. It stores the width and height ratios in static WizDrawingUtilities factors, which
 * the private helpers read, so those factors must be set before any helper runs. Fit-test font
 * bounds and the label lock are changed only for the refit and are restored afterward. A separate
 * method recalculates the chart and records an undo snapshot.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

#endregion

namespace Wizard2004
{
    public abstract partial class ChartPolicy : IFitTestParameters
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AdjustResizedChart()
        {
            // Returns early when the chart still has its default height, unless the
            // chart-size-same-as-shape setting is on.
            if ( SavedSize.Height == DefaultHeight && !Settings.Current.ChartSizeSameAsShape )
                return;

            // A change of under one unit in both width and height counts as no resize, so small
            // rounding differences leave the chart untouched.
            if ( Math.Abs( SavedSize.Height - Size.Height ) < 1f && Math.Abs( SavedSize.Width - Size.Width ) < 1f )
                return;

            // These values are saved because the fit test below overwrites the fit-test bounds and
            // unlocks labels. They are restored after the label adjustment. MaximumFontPoint is
            // not restored: it keeps the fitted result.
            int tempMaximumFontPoint = MaximumFontPoint;
            int tempFitTestMaximumFontSize = fitTestMaximumFontSize;
            int tempFitTestMinimumFontSize = fitTestMinimumFontSize;
            bool tempLabelsLocked = labelsLocked;

            // Label change notifications stay suppressed until the restore step below, so the
            // refit and resize do not fire them one label at a time.
            Session.IgnoreOnLabelsChanged = true;

            if ( Settings.Current.ResizeFontSize )
            {
                // Labels are unlocked and recalculated before the fit test, so that FitTestLabels
                // works on current label geometry.
                UnlockLabels();

                //ensure the labels will all fit                
                LabelManager.CalculateLabels();

                // Shrinking in either dimension lowers the upper bound. Because one dimension can
                // shrink while the other grows, both this block and the next can run.
                if ( SavedSize.Height > Size.Height || SavedSize.Width > Size.Width )
                {
                    // A chart still at the default height scales both bounds by Size.Height /
                    // DefaultHeight. For example, with maximumFontPoint 20, a spread of 8,
                    // DefaultHeight 400 and a new height of 200, the ratio is 2, the maximum
                    // becomes 10 and the minimum becomes 12 / 2 - 1 = 5.
                    if ( SavedSize.Height == DefaultHeight )
                    {
                        fitTestMaximumFontSize = (int)( (float)maximumFontPoint / ( ( DefaultHeight ) / Size.Height ) );
                        fitTestMinimumFontSize = (int)( (float)( maximumFontPoint - FitTestFontSizeSpread ) / ( ( DefaultHeight ) / Size.Height ) ) - 1;
                    }
                    else
                        fitTestMaximumFontSize = maximumFontPoint;
                }

                // Growing in either dimension raises the lower bound to at least maximumFontPoint
                // minus the spread. This keeps the fit test from settling on fonts smaller than
                // before.
                if ( SavedSize.Height < Size.Height || SavedSize.Width < Size.Width )
                {
                    if ( FitTestMinimumFontSize < maximumFontPoint - FitTestFontSizeSpread )
                        FitTestMinimumFontSize = maximumFontPoint - FitTestFontSizeSpread;
                }

                // The fit test returns the font size it settled on. That size becomes the new
                // MaximumFontPoint and is passed below as the new size, next to the saved old one.
                MaximumFontPoint = labelManager.FitTestLabels();
				Shell.Logger.LogInfo("Wizard2004.ChartPolicy.AdjustResidedChart", string.Format("Savedh:{0}, Sizeh:{1}, fitTestMaximumFontSize:{2}, fitTestMinimumFontSize:{3}, maximumFontPoint:{4}", SavedSize.Height, Size.Height, fitTestMaximumFontSize, fitTestMinimumFontSize, maximumFontPoint));
            }

            //Resize the labels to match the new size factor.
            LabelManager.AdjustLabelsToResize( savedSize, Size, tempMaximumFontPoint, MaximumFontPoint, true );

            labelsLocked = tempLabelsLocked;
            fitTestMaximumFontSize = tempFitTestMaximumFontSize;    //Restore fitTestMaximumFontSize member variable to its original value.
            fitTestMinimumFontSize = tempFitTestMinimumFontSize;    //Restore fitTestMinimumFontSize member variable to its original value.
            Session.IgnoreOnLabelsChanged = false;

            // Ratios are new over old. A width going from 400 to 600 gives 1.5. Every
            // width-scaling helper called below reads these static factors.
            WizDrawingUtilities.CHART_SCALE_WIDTH_FACTOR = Size.Width / SavedSize.Width;
            WizDrawingUtilities.CHART_SCALE_HEIGHT_FACTOR = Size.Height / SavedSize.Height;

            // Only bar, bubble and scatter charts go on to legend, line-width and adornment-line
            // adjustment. Every other chart just repaints.
            BarBubbleScatterChartPolicy barBubbleScatterChart = this as BarBubbleScatterChartPolicy;
            if ( barBubbleScatterChart == null )
            {
                Invalidate(); //repaint chart
                return;
            }

            Legend tempLegend = barBubbleScatterChart.Legend;

            if ( tempLegend.Visible )
            {
                // The legend counts as moved if its position or size is manual, or if any single
                // item was dragged. In that case its geometry must be rescaled by hand.
                bool legendMoved = !tempLegend.AutomaticPosition || !tempLegend.AutomaticLegendSize;

                if ( !legendMoved )
                {
                    foreach ( Legend.LegendItem item in tempLegend.GetLegendItems() )
                    {
                        if ( item.Moved )
                        {
                            legendMoved = true;
                            break;
                        }
                    }
                }

                if ( legendMoved )
                {
                    // A manual position scales only its Y coordinate by the height ratio. X is
                    // kept as it is.
                    if ( !tempLegend.AutomaticPosition )
                        tempLegend.Location = new PointF( tempLegend.Location.X, tempLegend.Location.Y / SavedSize.Height * Size.Height );

                    SizeF legendSize = tempLegend.Size;
                    if ( !tempLegend.AutomaticLegendSize )
                        legendSize = new SizeF( tempLegend.Size.Width / SavedSize.Width * Size.Width, tempLegend.Size.Height / SavedSize.Height * Size.Height );

                    // The new rectangle is written back whenever the position or size is manual,
                    // even if only one of them changed.
                    if ( !tempLegend.AutomaticLegendSize || !tempLegend.AutomaticPosition )
                        tempLegend.SetAutomaticLegendSize( new RectangleF( tempLegend.Location, legendSize ) );

                    foreach ( Legend.LegendItem item in tempLegend.GetLegendItems() )
                    {
                        if ( !item.Moved )
                            continue;

                        // Each dragged item is scaled in both axes. For example, an item at (100,
                        // 50) goes to (150, 50) when the width grows from 400 to 600 and the
                        // height stays the same.
                        tempLegend.MoveLegendItem( item, new PointF( item.Location.X / SavedSize.Width * Size.Width, item.Location.Y / SavedSize.Height * Size.Height ) );
                    }
                }

                // Labels are recalculated again, after the legend has moved or resized.
                // Auto-positioned items are then respaced.
                LabelManager.CalculateLabels();

                if( tempLegend.AutomaticItemPosition )
                {
                    ( tempLegend ).SpaceVisibleItems();
                }
            }

            if ( Settings.Current.ResizeLineWidth )
            {
                ChartLinesController.UpdateLineWidth( ChartAppearance.ChartLines, WizDrawingUtilities.CHART_SCALE_WIDTH_FACTOR );

                IAxesStyle axesStyle = this as IAxesStyle;
                if ( axesStyle != null )
                {
                    // Only a custom default axis width is scaled. The default styles are then
                    // refreshed.
                    if ( !axesStyle.DefaultAxisLineStyle.Width.IsDefault )
                        AdjustLineStyleWidth( axesStyle.DefaultAxisLineStyle );

                    axesStyle.UpdateAxesDefaultStyle( true );
                }

                if (this is ILinearYAxis)
                {
                    AdjustLineStyleWidth(((ILinearYAxis) this).YAxis.AxisLineStyle);
                    AdjustBreaks(((ILinearYAxis) this).YAxis);
                }

                if (this is ILinearY2Axis)
                {
                    AdjustLineStyleWidth(((ILinearY2Axis) this).Y2Axis.AxisLineStyle);
                    AdjustBreaks(((ILinearY2Axis) this).Y2Axis);
                }

                // Unlike the Y axes, the X axis can be null here, so it is checked before use.
                if (this is ILinearXAxis && ((ILinearXAxis) this).XAxis != null)
                {
                    AdjustLineStyleWidth(((ILinearXAxis) this).XAxis.AxisLineStyle);
                    AdjustBreaks(((ILinearXAxis) this).XAxis);
                }

                if ( this is ICategoricalXAxis && ( (ICategoricalXAxis)this ).XAxis != null )
                    AdjustLineStyleWidth( ( (ICategoricalXAxis)this ).XAxis.AxisLineStyle );

                if ( this is ISegmentLinks && this is BarChartPolicy )
                {
                    // A default segment-link width is refreshed from the chart's default
                    // segment-link style rather than scaled. A custom width is multiplied by the
                    // width factor.
                    if ( ( (BarChartPolicy)this ).SegmentLinksLineStyle.Width.IsDefault )
                        ( (BarChartPolicy)this ).SegmentLinksLineStyle.Width.DefaultValue = ( (BarChartPolicy)this ).DefaultSegmentLinkStyle().Width.Value;
                    else
                        AdjustLineStyleWidth( ( (BarChartPolicy)this ).SegmentLinksLineStyle );

                    foreach ( SegmentLink link in ( (BarChartPolicy)this ).SegmentLinks )
                        AdjustLineStyleWidth( link.SegmentLinkStyle );
                }

                // Runs only on the bar, bubble and scatter path, after the early return for other
                // chart kinds, so the cast inside AdjustAdornmentLines matches this chart.
                AdjustAdornmentLines();

                if(barBubbleScatterChart.Series != null && barBubbleScatterChart.Series.Count > 0)
                {
                    // Only line and net-line series are adjusted.
                    foreach(Series s in barBubbleScatterChart.Series.Values)
                    {
                        if ( !( s is NetLineSeries ) && !( s is LineSeries ) )
                            continue;

                        ISeriesLineStyle lineStyle = s as ISeriesLineStyle;
                        // The appearance width for the series kind is the baseline. A custom width
                        // that differs from it is scaled. Otherwise the style is reinitialized
                        // with its dash style and the appearance width.
                        float originalWidth = s is NetLineSeries ? ChartAppearance.ChartLines.NetLineSeries.Width : ChartAppearance.ChartLines.LineSeries.Width;
                        if(lineStyle == null)
                            continue;
                        if(lineStyle.SeriesStyle.IsLineStyleCustom && lineStyle.SeriesStyle.LineWidth != originalWidth)
                            lineStyle.SeriesStyle.LineWidth = lineStyle.SeriesStyle.LineWidth * WizDrawingUtilities.CHART_SCALE_WIDTH_FACTOR;
                        else
                            lineStyle.SeriesStyle.Initialize( lineStyle.SeriesStyle.LineDashStyle, originalWidth, false );
                        // A custom marker size is scaled only when it differs from the standard
                        // size for its marker type.
                        if(lineStyle.SeriesStyle.IsMarkerStyleCustom && lineStyle.SeriesStyle.MarkerSize != MarkerStyle.GetStandardMarkerSize(lineStyle.SeriesStyle.MarkerType))
                            lineStyle.SeriesStyle.MarkerSize = lineStyle.SeriesStyle.MarkerSize * WizDrawingUtilities.CHART_SCALE_WIDTH_FACTOR;
                    }
                }
                // Bar segment borders and bubble borders are scaled only when their width is not
                // the default.
                if(this is BarChartPolicy && !((BarChartPolicy)this).IsSegmentBorderWidthDefault())
                    ((BarChartPolicy)this).SegmentBorderWidth *= WizDrawingUtilities.CHART_SCALE_WIDTH_FACTOR;

                if (this is BubbleChartPolicy && !((BubbleChartPolicy)this).IsBorderWidthDefault())
                    ((BubbleChartPolicy)this).BubbleBorderWidth *= WizDrawingUtilities.CHART_SCALE_WIDTH_FACTOR;
            }

            // User-moved growth and segment-comparison lines are repositioned on every bar, bubble
            // and scatter resize, whether or not the line-width setting is on.
            MoveGrowthLines();
            MoveSgmtComparisonLines();

            Invalidate(); //repaint chart
        }

        /// <summary>
        /// Applies the width rule of AdjustAdornmentLineWidth to each adornment line of a bar,
        /// bubble or scatter chart.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void AdjustAdornmentLines()
        {
// ReSharper disable PossibleNullReferenceException
            foreach ( WizardAdornmentLine line in ( (BarBubbleScatterChartPolicy)this ).GetAdornmentLines() )
// ReSharper restore PossibleNullReferenceException
                AdjustAdornmentLineWidth( line );
        }

        /// <summary>
        /// Rescales the dragged offset of segment-comparison lines the user has modified. Lines in
        /// any other status keep their position.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void MoveSgmtComparisonLines()
        {
            if ( this is ISegmentComparisonLines )
            {
                foreach ( SegmentComparisonLine line in ( this as ISegmentComparisonLines ).SegmentComparisonLines )
                {
                    if ( line.LineStatus != AdornmentLineStatus.Modified )
                        continue;

                    // A vertical chart's offset runs along the width, otherwise along the height.
                    // For example, an offset of 50 with a width going from 400 to 600 becomes 75.
                    if ( line.IsVerticalChart )
                        line.MovedOffset = line.MovedOffset / SavedSize.Width * Size.Width;
                    else
                        line.MovedOffset = line.MovedOffset / SavedSize.Height * Size.Height;
                }
            }
        }

        /// <summary>
        /// Scales the dragged midpoint of each modified growth line by the width and height ratios,
        /// so that it keeps its relative place in the chart.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void MoveGrowthLines()
        {
            if ( this is IGrowthLines )
            {
                IGrowthLines chart = (IGrowthLines)this;
                foreach ( WizardGrowthLine line in chart.GrowthLines )
                {
                    if ( line.LineStatus != AdornmentLineStatus.Modified )
                        continue;

                    // The midpoint is computed from MovedMidPoint, the point the user dragged to,
                    // and then written back to MovedMidPoint.
                    PointF adjustedPoint = new PointF( line.MovedMidPoint.X / SavedSize.Width * Size.Width, line.MovedMidPoint.Y / SavedSize.Height * Size.Height );

                    line.MovedMidPoint = adjustedPoint;
                }
            }
        }

        /// <summary>
        /// A custom width is multiplied by the width factor. A default width instead has its
        /// DefaultValue refreshed from the chart appearance for its line type. Lines that match
        /// none of the listed types are left unchanged.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        void AdjustAdornmentLineWidth( WizardAdornmentLine line )
        {
            if ( !line.Style.Width.IsDefault )
            {
                line.Style.Width.Value *= WizDrawingUtilities.CHART_SCALE_WIDTH_FACTOR;
                return;
            }

            if ( line is AverageLine )
                line.Style.Width.DefaultValue = ChartAppearance.ChartLines.NetLineSeries.Width;
            else if ( line is VerticalLine )
                line.Style.Width.DefaultValue = ( ChartAppearance.ChartLines.VerticalLines ).Width;
            else if ( line is SegmentComparisonLine )
            {
                // Segment-comparison lines also refresh the default width of their projecting line
                // style.
                line.Style.Width.DefaultValue = ChartAppearance.ChartLines.SegmentComparisonLines.Width;
                ((SegmentComparisonLine) line).ProjectingLineStyle.Width.DefaultValue = ChartAppearance.ChartLines.SegmentComparisonProjectingLines.Width;
            }
            else if ( line is BarComparisonLine )
                line.Style.Width.DefaultValue = ChartAppearance.ChartLines.BarComparisonLines.Width;
            else if ( line is WizardGrowthLine )
                line.Style.Width.DefaultValue = ChartAppearance.ChartLines.GrowthLines.Width;
        }

        /// <summary>
        /// Scales only custom widths. Default widths are left to follow the chart appearance.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void AdjustLineStyleWidth( WizLineStyle lineStyle )
        {
            if ( !lineStyle.Width.IsDefault )
            {
	            lineStyle.Width.Value *= WizDrawingUtilities.CHART_SCALE_WIDTH_FACTOR;
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        void AdjustBreaks( LinearAxis axis )
        {
            // Each break's Height is multiplied by the width ratio, new width over old.
            foreach ( AxisBreak axisBreak in axis.AxisBreaks )
            {
                axisBreak.Height = axisBreak.Height / SavedSize.Width * Size.Width;
            }
        }

        /// <summary>
        /// Recalculates the chart and saves a copy of its current in the UndoStack.
        /// </summary>
        /// <param name="undoOperation">Must be specified.  Identifies the operation the user performed
        /// to cause the recalculation of the chart. </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RecalculateAndAddToUndoStack(UndoOperationEnum undoOperation) 
        {
            // Recalculates before recording, so the undo snapshot holds the recalculated chart.
            RecalculateChart();
            Session.UndoStack.Add(this, undoOperation, null);
        }
    }
}
