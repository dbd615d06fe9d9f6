/*
 * Keeps the chart's colours current and drives a full chart recalculation. UpdateCustomColors
 * handles colours that point into the shared palette (DisplayOrderUI above zero) by fetching the
 * entry with the same display order from WizColor.WizardColors again; colours at zero or below are
 * left alone. It also resets default line colours from ChartAppearance.ChartLines, mostly through
 * their dark-colour substitutes. RecalculateChart sets up the display series, then runs picture
 * layout, custom colours and label calculation in a loop that repeats at most once, when the left
 * inner margin is auto-adjusted. Outside preview it then fit-tests labels and may smart-place
 * unplaced labels, and it finally recolours labels. Any exception is shown as a message, and the
 * chart is invalidated in every case.
 */
#define DEBUGPERFORMANCELOG
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Wizard2004.Properties;
using System.Security.Cryptography.X509Certificates;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;

namespace Wizard2004
{
    public abstract partial class BarBubbleScatterChartPolicy : ChartPolicy,
                                                ICustomSeriesColor,
                                                ICustomSeriesStyle,
                                                ILegend,
                                                IHideShowSeries,
                                                 IAxesStyle,
                                                IAxesProperties,
                                                ISeriesChart,
                                                IChartStyle
    {              
        /// <summary>
        /// NoInlining means the JIT never inlines this override into its callers, so it keeps its
        /// own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateCustomColors()
        {
            ChartLines chartLines = null;

            #region Default colors for Legend UI

            // The legend colour is only looked up again when the user changed it and it refers to
            // a palette entry. For example, a colour with DisplayOrderUI 3 becomes whatever entry
            // 3 of WizardColors is now.
            if (this.Legend.IsColorChanged && this.Legend.Color.DisplayOrderUI > 0)
            {
                this.Legend.Color = WizColor.WizardColors.GetByDisplayOrderUI(this.Legend.Color.DisplayOrderUI);
            }

            #endregion Default colors for Legend UI

            #region Default colors for Chart Lines

            chartLines = this.ChartAppearance.ChartLines;

            // Quadrant lines take the quadrant colour as it stands, not its dark substitute.
            if (this is IQuadrantLines)
                (this as IQuadrantLines).QuadrantLinesStyle.SetColor(chartLines.QuadrantLines.Color, true);

            // The reference bubble fill and its border are checked separately. Each is only looked
            // up again when its own style is custom and its colour comes from the palette.
            if (this is BubbleChartPolicy && ((this as BubbleChartPolicy).ReferenceBubble.bubble.Style.IsColorCustom) && ((this as BubbleChartPolicy).ReferenceBubble.GetBubbleColor().DisplayOrderUI > 0))
            {
                (this as BubbleChartPolicy).ReferenceBubble.SetBubbleColor(WizColor.WizardColors.GetByDisplayOrderUI((this as BubbleChartPolicy).ReferenceBubble.GetBubbleColor().DisplayOrderUI), true);
            }

            if (this is BubbleChartPolicy && ((this as BubbleChartPolicy).ReferenceBubble.bubble.Style.Border.IsCustom) && ((this as BubbleChartPolicy).ReferenceBubble.GetBubbleBorderColor().DisplayOrderUI > 0))
            {
                (this as BubbleChartPolicy).ReferenceBubble.SetBubbleBorderColor(WizColor.WizardColors.GetByDisplayOrderUI((this as BubbleChartPolicy).ReferenceBubble.GetBubbleBorderColor().DisplayOrderUI), true);
            }

            // The segment link line style is reset to the default segment link colour without
            // checking for a custom colour. Palette colours on the individual links are handled
            // further down.
            if (this is ISegmentLinks && this is BarChartPolicy)
            {
                (this as BarChartPolicy).SegmentLinksLineStyle.SetColor((this as BarChartPolicy).DefaultSegmentLinkStyle().Color.Value, true);
            }

            // This unbraced if controls the whole block below it. X axis grid and break lines are
            // set only when the chart has an X axis object.
            if (this is ILinearXAxis)

                if ((this as ILinearXAxis).XAxis != null)
                {
                    (this as ILinearXAxis).XAxis.GridLinesStyle.SetColor(chartLines.GridLines.GetDarkColorSubstitute().Color, true);

                    (this as ILinearXAxis).XAxis.AxisBreakLinesStyle.SetColor(chartLines.AxisBreakLines.GetDarkColorSubstitute().Color, true);
                }

            // First, each adornment line's default colour is set from the chart-line setting for
            // its type. Its current value is then looked up again if it comes from the palette.
            foreach (WizardAdornmentLine adLine in GetAdornmentLines())
            {
                if (adLine is AverageLine)
                {
                    adLine.Style.Color.DefaultValue = chartLines.AverageLines.GetDarkColorSubstitute().Color;
                }
                else if (adLine is VerticalLine)
                {
                    // Vertical lines are the only adornment lines here that use the configured
                    // colour directly, with no dark substitute.
                    adLine.Style.Color.DefaultValue = chartLines.VerticalLines.Color;
                }
                else if (adLine is SegmentComparisonLine)
                {
                    adLine.Style.Color.DefaultValue = chartLines.SegmentComparisonLines.GetDarkColorSubstitute().Color;
                    (adLine as SegmentComparisonLine).ProjectingLineStyle.Color.DefaultValue = chartLines.SegmentComparisonProjectingLines.GetDarkColorSubstitute().Color;
                }
                else if (adLine is BarComparisonLine)
                {
                    adLine.Style.Color.DefaultValue = chartLines.BarComparisonLines.GetDarkColorSubstitute().Color;
                }
                else if (adLine is WizardGrowthLine)
                {
                    ((adLine as WizardGrowthLine).Style).Color.DefaultValue = chartLines.GrowthLines.GetDarkColorSubstitute().Color;
                }
                // This check covers every adornment line, including growth lines.
                if (adLine.Style.Color != null && adLine.Style.Color.Value.DisplayOrderUI > 0)
                    adLine.Style.Color.Value = WizColor.WizardColors.GetByDisplayOrderUI(adLine.Style.Color.Value.DisplayOrderUI);
            } // foreach
            // Here the Y2 axis gets only its break line colour. Its grid lines are set in the
            // separate block after the Y axis.
            if (this is ILinearY2Axis)
            {
                if ((this as ILinearY2Axis).Y2Axis != null)
                    (this as ILinearY2Axis).Y2Axis.AxisBreakLinesStyle.SetColor(chartLines.AxisBreakLines.GetDarkColorSubstitute().Color, true);
            } // if ILinearY2Axis

            if (this is ILinearYAxis)

                if ((this as ILinearYAxis).YAxis != null)
                {
                    (((this as ILinearYAxis).YAxis)).GridLinesStyle.SetColor(chartLines.GridLines.GetDarkColorSubstitute().Color, true);

                    (this as ILinearYAxis).YAxis.AxisBreakLinesStyle.SetColor(chartLines.AxisBreakLines.GetDarkColorSubstitute().Color, true);
                }
            // This is the Y2 grid line colour. Both Y2 blocks check separately that Y2Axis is not
            // null.
            if (this is ILinearY2Axis)
            {
                if ((this as ILinearY2Axis).Y2Axis != null)
                {
                    (((this as ILinearY2Axis).Y2Axis)).GridLinesStyle.SetColor(chartLines.GridLines.GetDarkColorSubstitute().Color, true);
                }
            }

            // Connector line

            if (this is ISegmentLinks && this is BarChartPolicy)
            {

                // A link is skipped when it has no colour or its colour does not come from the
                // palette. This avoids reading Value from a null Color.
                foreach (SegmentLink segLink in (this as BarChartPolicy).SegmentLinks)
                {
                    if (segLink.SegmentLinkStyle.Color == null || segLink.SegmentLinkStyle.Color.Value.DisplayOrderUI <= 0)
                        continue;

                    segLink.SegmentLinkStyle.Color.Value = WizColor.WizardColors.GetByDisplayOrderUI(segLink.SegmentLinkStyle.Color.Value.DisplayOrderUI);

                }
            }

            // The chart border colour goes back to the default border colour each time this runs,
            // and any other value is overwritten.
            if (chartBorder != null)
            {
                chartBorder.Color = (WizColor)DefaultCharBorderColor.Clone();
            }
            // Each check in this loop is independent, so one series can pass through several of
            // the blocks below.
            foreach (ISeries series in this.Series.Values)
            {
                if (series is ISeriesLineStyle && (series as ISeriesLineStyle).SeriesStyle.IsColorCustom && (series as ISeriesLineStyle).SeriesStyle.Color.DisplayOrderUI > 0)
                {
                    (series as ISeriesLineStyle).SeriesStyle.SetColor(WizColor.WizardColors.GetByDisplayOrderUI((series as ISeriesLineStyle).SeriesStyle.Color.DisplayOrderUI), true);
                }

                if (series is ICustomStyle)
                {
                    if ((series as ICustomStyle).Style.IsColorCustom && ((series as ICustomStyle).Style.Color.DisplayOrderUI > 0))
                        (series as ICustomStyle).Style.SetColor(WizColor.WizardColors.GetByDisplayOrderUI((series as ICustomStyle).Style.Color.DisplayOrderUI), true);

                    // The border colour is looked up again on its own, without SetColor, and only
                    // when the border itself is custom.
                    if ((series as ICustomStyle).Style.Border.IsCustom && (series as ICustomStyle).Style.Border.Color.DisplayOrderUI > 0)
                        (series as ICustomStyle).Style.Border.Color = WizColor.WizardColors.GetByDisplayOrderUI((series as ICustomStyle).Style.Border.Color.DisplayOrderUI);
                }

                if (series is OtherSeries)
                {
                    var otherSeries = series as OtherSeries;
                    if (otherSeries.Style.IsColorCustom && otherSeries.Style.Color.DisplayOrderUI > 0)
                        otherSeries.Style.SetColor(WizColor.WizardColors.GetByDisplayOrderUI(otherSeries.Style.Color.DisplayOrderUI), true);

                    // Display segments of the Other series are checked one by one, like the Other
                    // series itself.
                    foreach (IBarSegment otherSegment in otherSeries.DisplaySegments.Values)
                    {
                        if (otherSegment.Style.IsColorCustom && otherSegment.Style.Color.DisplayOrderUI > 0)
                            otherSegment.Style.SetColor(WizColor.WizardColors.GetByDisplayOrderUI(otherSegment.Style.Color.DisplayOrderUI), true);
                    }
                }

                // For XY charts, the font colour belongs to the series' data set, not to the
                // series. The continue below skips the per-series font handling whether or not a
                // data set was found.
                if (this is XYChartPolicy)
                {
                    // The `as` cast yields null for a series that is not a DataPointSeries, so
                    // this line reads every series of an XY chart as one.
                    var dataSet = (this as XYChartPolicy).dataSets.GetDataSet((series as DataPointSeries).DataSetKey);
                    // Only a data set font colour that refers to a palette entry is looked up again.
                    if (dataSet?.CustomFont?.FontColor != null && dataSet.CustomFont.FontColor.DisplayOrderUI > 0)
                    {
                        dataSet.CustomFont.FontColor = WizColor.WizardColors.GetByDisplayOrderUI(dataSet.CustomFont.FontColor.DisplayOrderUI);
                        // Once the colour is replaced, the data set's font is sent again to its
                        // series. Then each member's label is recoloured, except labels whose
                        // colour the user changed.
                        dataSet.UpdateCustomFontForSeries(new DefaultFontWithAttributes(dataSet.CustomFont));

                        foreach (DictionaryEntry entry in dataSet.DataSetItemsList)
                        {
                            if (!((DataPointSeries) entry.Value).Label.IsColorChanged)
                                ((DataPointSeries) entry.Value).Label.Color = dataSet.CustomFont.FontColor;
                        }
                    }

                    continue;
                }

                // For series outside XY charts, the series' own font colour is looked up again.
                // Labels that keep their automatic colour then follow it.
                if (series.CustomFont?.FontColor != null && series.CustomFont.FontColor.DisplayOrderUI > 0)
                {
                    series.CustomFont.FontColor = WizColor.WizardColors.GetByDisplayOrderUI(series.CustomFont.FontColor.DisplayOrderUI);

                    if (series is PieSeries)
                    {
                        if (!(series as PieSeries).Label.IsColorChanged)
                            (series as PieSeries).Label.Color = series.CustomFont.FontColor;
                    }
                    else if (series is AreaSeries)
                    {
                        if (!(series as AreaSeries).Label.IsColorChanged)
                            (series as AreaSeries).Label.Color = series.CustomFont.FontColor;
                    }
                    else
                    {
                        // A LineSeries goes into this branch as well. Its series label and then
                        // each segment label are updated, and segments with a changed label colour
                        // are skipped.
                        if (series is LineSeries && !(series as LineSeries).Label.IsColorChanged)
                            (series as LineSeries).Label.Color = series.CustomFont.FontColor;

                        foreach (DataPointSegment series2 in series.SegmentList.Values)
                        {
                            if (series2.Label.IsColorChanged)
                                continue;

                            series2.Label.Color = series.CustomFont.FontColor;
                        }
                    }
                }
            }

            // Bar colours go through UpdateBarColor and not straight through SetColor. OfType
            // keeps only bars that expose a custom style.
            if (this is BarChartPolicy)
            {
                var bars = (this as BarChartPolicy);
                foreach (var series in bars.Bars.Values.OfType<ICustomStyle>())
                {
                    if (series.Style.IsColorCustom && (series.Style.Color.DisplayOrderUI > 0))
                        bars.UpdateBarColor(series as IBar, WizColor.WizardColors.GetByDisplayOrderUI(series.Style.Color.DisplayOrderUI), true);
                }
            }


            // Only segments that are bar segments are handled. Their fill and border are each
            // looked up again on their own terms.
            foreach (var segment in Segments.Values)
            {
                if (!(segment is IBarSegment)) continue;
                var barSegment = segment as IBarSegment;
                if (barSegment.Style.IsColorCustom && barSegment.Style.Color.DisplayOrderUI > 0)
                    barSegment.Style.SetColor(WizColor.WizardColors.GetByDisplayOrderUI(barSegment.Style.Color.DisplayOrderUI), true);

                if (barSegment.Style.Border.IsCustom && barSegment.Style.Border.Color.DisplayOrderUI > 0)
                    barSegment.Style.Border.Color = WizColor.WizardColors.GetByDisplayOrderUI(barSegment.Style.Border.Color.DisplayOrderUI);
            }

            #region Scatter
            // Scatter data sets carry their own series style, so palette-backed custom colours are
            // looked up again here as well.
            if (this is IScatterChart)
            {
                foreach (IDataSet dataSet in (this as IScatterChart).DataSets)
                {
                    if (dataSet.SeriesStyle.IsColorCustom && dataSet.SeriesStyle.Color.DisplayOrderUI > 0)
                        dataSet.SeriesStyle.SetColor(WizColor.WizardColors.GetByDisplayOrderUI(dataSet.SeriesStyle.Color.DisplayOrderUI), true);
                }
            }

            #endregion Scatter

            // The default axis line style is refreshed before the loop below. Axes whose line
            // colour is still the default are then passed to UpdateDefaultAxisStyle, and the
            // others are only looked up again if their colour comes from the palette.
            DefaultAxisLineStyle.SetColor(chartLines.ValueAxes.GetDarkColorSubstitute().Color, true);

            foreach (Axis axis in Axes)
            {
                if (axis.AxisLineStyle.Color.IsDefault)
                {
                    UpdateDefaultAxisStyle(axis, true);
                }
                else if (axis.AxisLineStyle.Color.Value.DisplayOrderUI > 0)
                {
                    axis.AxisLineStyle.Color.Value = WizColor.WizardColors.GetByDisplayOrderUI(axis.AxisLineStyle.Color.Value.DisplayOrderUI);
                }
            }

            #endregion Default colors for chart Lines
        }   //update custom colors
        #region Recalculate

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RecalculateChart()
        {
            // The IgnoreOnLabelsChanged flag is saved here and put back in the finally block, so
            // the recalculation cannot leave it changed, even when an exception is thrown.
            bool ignoreOnLabelsChanged = Session.IgnoreOnLabelsChanged;
            try
            {
                // The analyzed flag is set before any step runs, so it stays true even if a later
                // step throws.
                this.analyzed = true;

                Session.CountFunctionUsage();
                DebugControl.performanceMonitor.StartWatch("Setting up display series...");
                // The display series and their colour display must exist before the chart picture
                // is calculated from them.
                GetSeriesForDisplay();
                UpdateChartColorDisplay();

                DebugControl.performanceMonitor.StopWatchAndLog("Setting up display series...");
                DebugControl.performanceMonitor.StartWatch("CalculateChartPicture...");

                bool adjustedLeftInnerMargin = false;

                // The loop runs at most twice. On the first pass adjustedLeftInnerMargin is false.
                // If auto-adjust is on and AdjustLeftInnerMargin returns true, the picture is
                // calculated again. On that second pass the flag is true, so the break ends the
                // loop.
                do
                {
                    // calculate the chart size and the bounding boxes of everything else
                    CalculateChartPicture();
                    // Axis break shapes depend on the picture just calculated, so they are built
                    // right after it.
                    if (this is IAxisBreak)
                        (this as IAxisBreak).CalculateAxisBreaksShapes();
                    
                    DebugControl.performanceMonitor.StopWatchAndLog("CalculateChartPicture...");

                    OnChartPictureCalculated();
                    DebugControl.performanceMonitor.StartWatch("UpdateCustomColors...");
                    // Custom colours are applied again on every pass, after
                    // OnChartPictureCalculated, and before labels are calculated.
                    UpdateCustomColors();
                    DebugControl.performanceMonitor.StopWatchAndLog("UpdateCustomColors...");
                    DebugControl.performanceMonitor.StartWatch("CalculateLabels...");

                    UpdateLabelDisplay(false);
                    DebugControl.performanceMonitor.StopWatchAndLog("CalculateLabels...");


                    DebugControl.performanceMonitor.StartWatch("Label Manager Calculate labels...");

                    labelManager.CalculateLabels();

                    // The loop stops when auto-adjust is off or the margin has already been
                    // adjusted once. Otherwise the label manager gets one chance to change the
                    // margin.
                    if (!chartLayout.LeftInnerMarginAutoAdjust || adjustedLeftInnerMargin) break;
                    
                    // The adjustment is only available on the concrete LabelManager, so the field
                    // is cast. The result decides whether the layout is calculated again.
                    var result = ((LabelManager) labelManager).AdjustLeftInnerMargin();
                    adjustedLeftInnerMargin = result;

                } while (adjustedLeftInnerMargin);

                DebugControl.performanceMonitor.StopWatchAndLog("Label Manager Calculate labels...");

                // Fit-testing and smart placement are skipped in preview.
                if (!inPreview)
                {
                    DebugControl.performanceMonitor.StartWatch("Label Manager Fit Test labels...");

                    // The fit test returns the largest font point size, which is stored on the
                    // chart.
                    this.MaximumFontPoint = labelManager.FitTestLabels();

                    if (this.AutoSmartPlaceAllUnplaced && this.AutoSmartPlaceAllUnplacedReady)

                    {
                        // While unplaced labels are smart-placed, the session is marked as being
                        // in an undo operation. The earlier value is restored right afterwards.
                        bool isUndoOperationInProgress = Session.IsUndoOperationInProgress;
                        Session.IsUndoOperationInProgress = true;
                        this.SmartPlaceAllUnplacedLabels();
                        Session.IsUndoOperationInProgress = isUndoOperationInProgress;
                    }

                    DebugControl.performanceMonitor.StopWatchAndLog("Label Manager Fit Test labels...");
                }

                // Label colours are updated last, after the labels have been calculated and
                // possibly placed.
                UpdateLabelsColor();
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown. The error is shown to the user, and the finally
                // block still runs.
                Shell.SysMessage.DisplayErrorMessage(ex, null);
            }
            finally
            {
                // The chart is always invalidated so it is redrawn, whether the recalculation
                // succeeded or failed.
                Invalidate();
                Session.IgnoreOnLabelsChanged = ignoreOnLabelsChanged;
            }
        }

        #endregion
    }
}
