#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Wizard2004;


#endregion

namespace Wizard2004
{
    #region Abstract Class BarChartPolicy

    public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
    {
        #region Public Instance Methods

        /// <summary>
        /// Only a StackedBar produces an order; any other bar gets an empty list, not the chart's
        /// series order. Sorting happens in place, so the bar's own BarsSegmentsDisplayOrder is
        /// reordered as a side effect.
        /// </summary>
        public virtual ArrayList GetSeriesOrderForBar(IBar b, SortTypeEnum sortType)
        {
            ArrayList returnedSeries = new ArrayList();

            ArrayList segmentsList;

            if (b is StackedBar)
            {
                segmentsList = ((StackedBar)b).BarsSegmentsDisplayOrder;
            }
            else
            {
                return new ArrayList();
            }

            // segment on bottom of bar should be the 1st series displayed in legend and 
            // series list in tier (series format defn dialog). The 2nd segment should be 
            // the 2nd series shown, etc.
            segmentsList.Sort(new BarSegment.StackedSegmentComparer(b));
          
            // iterate thru segments in bar
            for (int i = 0; i < segmentsList.Count; i++)
            {
                ISegment segment = (ISegment)segmentsList[i];

                // add the series for each segment to the list of ordered returned series
                returnedSeries.Add(segment.Series);
            }

            // add any series that were not included in the order of segments (exp a resultant
            // series) such that they don't get lost when returning the series order
            for (int i = 0; i < seriesDisplayOrder.Count; i++)
            {
                // Series with no segment in this bar are appended in seriesDisplayOrder order,
                // each only once. For example, segments A and B from bottom to top plus a display
                // order of A, B, R give A, B, R.
                ISeries iSeries = (ISeries)seriesDisplayOrder[i];
                if (!returnedSeries.Contains(iSeries))
                    returnedSeries.Add(iSeries);
            }

            return returnedSeries;
        }

        /// <summary>
        /// The series list is reordered before the base class assigns styles, so the styles follow
        /// the segment order.
        /// </summary>
        public override void UpdateSeriesStyleDisplay(ArrayList seriesList, FormatChartStyleEnum chartStyle)
        {
            seriesList = UpdateStyleDisplayBySeries(seriesList, chartStyle);

            base.UpdateSeriesStyleDisplay(seriesList, chartStyle);
        }


        /// <summary>
        /// The cast below assumes s is a BarChartSeries and throws for any other series type.
        /// </summary>
        public override void UpdateSeriesStyle(ISeries s, WizColor color, PatternStyle pattern)
        {
            ICustomStyle styleToApply = s as ICustomStyle;
            if (styleToApply != null)
            {
                styleToApply.UpdateStyleSettings(color, pattern);

                // Also apply this series format to all segments.
                foreach (ISegment segment in ((BarChartSeries)s).SegmentList.Values)
                {
                    ICustomStyle segmentToApply = segment as ICustomStyle;
                    if (segmentToApply != null)
                    {
                        // if the segment is in a cluster bar, only apply the series
                        // color and pattern style to the segment if the custom format
                        // has NOT been performed (custom format takes precedence)
                        if (segment.Bar is ClusterBar)
                        {
                            // get the custom format style for the series in the currently
                            // iterated segment's cluster barsegment
                            ICustomStyle barSegmentStyle = segment.Bar as ICustomStyle;

                            // if the color or pattern of the barsegment's series format has
                            // been customized, do not set segment color or pattern equal to
                            // the series style. Otherwise, do so.
                            if (!barSegmentStyle.Style.IsColorCustom && !barSegmentStyle.Style.IsPatternCustom)
                            {
                                segmentToApply.UpdateStyleSettings(styleToApply.Style.Color, styleToApply.Style.Pattern);
                            }
                        }
                        else if (segmentToApply != null)
                        {
                            segmentToApply.SetColor(((AreaStyle)styleToApply.Style).Color, false);
                            segmentToApply.SetPattern(styleToApply.Style.Pattern, false);
                        }
                    }
                }
                
                if (styleToApply is ILegendItemStyle)
                {
                    legend.UpdateLegendItem(styleToApply as ILegendItemStyle);
                }
            }
        }

        /// <summary>
        /// The base update runs first, and the mode-specific pass then overwrites the segment
        /// styles it set.
        /// </summary>
        public override void UpdateChartColorDisplay()
        {
            base.UpdateChartColorDisplay();

            if (ColoringMode == global::Wizard2004.ColoringMode.BySegment)
            {
                UpdateChartColorDisplayBySegment();
            }
            else if (ColoringMode == global::Wizard2004.ColoringMode.ByBar)
            {
                UpdateChartColorDisplayByBar();
            }
            else
            {
                UpdateChartColorDisplayForCustomColorSegments();
            }
        }

        /// <summary>
        /// Used for every coloring mode other than BySegment and ByBar. Only cluster bars are
        /// touched here. A segment's own custom color or pattern is never replaced.
        /// </summary>
        private void UpdateChartColorDisplayForCustomColorSegments()
        {
            foreach (IBar bar in Bars.Values)
            {
                ICustomStyle baseStyle = bar as ICustomStyle;
                if (bar is ClusterBar && baseStyle != null)
                {
                    foreach (ISegment segment in (bar as ClusterBar).BarsSegmentsDisplayOrder)
                    {
                        ICustomStyle fillStyle = null;
                        ICustomStyle seriesStyle = null;
                        if (segment is ICustomStyle)
                        {
                            fillStyle = segment as ICustomStyle;
                            seriesStyle = segment.Series as ICustomStyle;
                        }
                        if (fillStyle == null || seriesStyle == null)
                            continue;

                        //Color Handling
                        if (!fillStyle.Style.IsColorCustom)
                        {
                            WizColor color = (seriesStyle.Style.IsColorCustom) ? (WizColor) seriesStyle.Style.Color : fillStyle.Style.Color;
                            
                            // When spreadsheet colors are on, a cell back color replaces the color
                            // chosen above, even a custom series color.
                            if (UseColorsFromSpreadsheet)
                            {
                                if (ChartDataArray[segment.RowIndex, segment.ColumnIndex]!=null && ChartDataArray[segment.RowIndex, segment.ColumnIndex].BackColor != null)
                                {
                                    color = ChartDataArray[segment.RowIndex, segment.ColumnIndex].BackColor;
                                }
                            }
                            fillStyle.SetColor(color, false);
                        }

                        //Pattern Handling
                        if (!fillStyle.Style.IsPatternCustom)
                        {
                            PatternStyle patternUsed = (seriesStyle.Style.IsPatternCustom) ? (PatternStyle)seriesStyle.Style.Pattern : fillStyle.Style.Pattern;
                            fillStyle.SetPattern(patternUsed, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The comparer sort must come first. SetBarSegmentsOrder then rearranges the sorted list
        /// according to DisplayOtherSeriesFirst.
        /// </summary>
        private void SortStackedBar(IStackedBar b)
        {
            b.BarsSegmentsDisplayOrder.Sort(new BarSegment.StackedSegmentComparer(b));
            if (b is StackedBar)
            {
                ((StackedBar)b).SetBarSegmentsOrder(DisplayOtherSeriesFirst);
            }
        }

        /// <summary>
        /// Applies only to a sorting chart in AfterSort mode. An empty list, or any other mode,
        /// returns the list unchanged.
        /// </summary>
        private ArrayList UpdateStyleDisplayBySeries(ArrayList seriesList, FormatChartStyleEnum chartStyle)
        {
            if (this is ISeriesSorting && ColoringMode == global::Wizard2004.ColoringMode.AfterSort)
            {
                if (seriesList.Count != 0)
                {
                    ArrayList returnedSeries = new ArrayList();
                    foreach (StackedBar barToColor in BarsDisplayOrder)
                    {
                        // Need to call SortStackedBar because that calls SetBarSegmentsOrder which rearranges the order based on DisplayOtherSeriesFirst
                        SortStackedBar(barToColor);

                        ISegment[] segments = barToColor.BarsSegmentsDisplayOrder.ToArray(typeof(ISegment)) as ISegment[];
                        if (segments == null) return seriesList;

                        // reverse the tire for stack bars so that colors match the series order
                        foreach (ISegment segment in System.Linq.Enumerable.Reverse(segments))
                        {
                            if (returnedSeries.Contains(segment.Series))
                                continue;

                            returnedSeries.Add(segment.Series);
                        }
                    }

                    return returnedSeries;
                }
            }

            return seriesList;
        }

        /// <summary>
        /// Color precedence is bar custom color, then series custom color, then the spreadsheet
        /// cell color, then the draw order color. The later SetColor calls below overwrite the
        /// earlier ones, so their order sets the precedence. Patterns follow the same rule.
        /// </summary>
        private void UpdateSegmentColor(BarSegment sgmnt, DrawOrder d)
        {
            if (sgmnt.Series is ICustomStyle && sgmnt.Series is ILegendItemStyle)
            {
                legend.UpdateLegendItem(sgmnt.Series as ILegendItemStyle);
            }

            ICustomStyle fillStyle = sgmnt;
            ICustomStyle barStyle = sgmnt.Bar as ICustomStyle;
            ICustomStyle seriesStyle = sgmnt.Series as ICustomStyle;

            // The legend item is refreshed before these checks, so it updates even when the
            // segment itself is left unchanged.
            if (fillStyle == null || barStyle == null || seriesStyle == null)
                return;

            if (d == null)
                return;

            WizColor color;

            //Handle Color
            if (!fillStyle.Style.IsColorCustom && !barStyle.Style.IsColorCustom)
            {
                // The draw order color is only used when neither the segment nor its bar has a
                // custom color.
                if (sgmnt.Series is ICustomStyle)
                {
                    color = d.Color;

                    if (UseColorsFromSpreadsheet && ChartDataArray[sgmnt.RowIndex, sgmnt.ColumnIndex] != null)
                    {
                        if (ChartDataArray[sgmnt.RowIndex, sgmnt.ColumnIndex].BackColor != null)
                        {
                            color = ChartDataArray[sgmnt.RowIndex, sgmnt.ColumnIndex].BackColor;
                        }
                    }

                    fillStyle.Style.SetColor(color, false);
                }
            }

            if (seriesStyle.Style.IsColorCustom)
                fillStyle.Style.SetColor(seriesStyle.Style.Color, false);

            // The bar is applied after the series, so a custom bar color overrides a custom series
            // color.
            if (barStyle.Style.IsColorCustom)
                fillStyle.Style.SetColor(barStyle.Style.Color, false);

            //Handle Pattern
            if (!fillStyle.Style.IsPatternCustom && !barStyle.Style.IsPatternCustom && !seriesStyle.Style.IsPatternCustom)
                fillStyle.Style.SetPattern(d.Pattern, false);

            if (seriesStyle.Style.IsPatternCustom)
                fillStyle.Style.SetPattern(seriesStyle.Style.Pattern, false);

            // The bar is applied last, so a custom bar pattern overrides a custom series pattern.
            if (barStyle.Style.IsPatternCustom)
                fillStyle.Style.SetPattern(barStyle.Style.Pattern, false);
        }

        private void UpdateStyleDisplayBySegments(ArrayList segmentsList, FormatChartStyleEnum chartStyle)
        {
            if (segmentsList == null || segmentsList.Count == 0)
                return;

            // Only the first element's type is checked. The foreach below casts every element to
            // BarSegment.
            if (!(segmentsList[0] is BarSegment))
                return;

            // One draw order is fetched per segment, and the segment's position in the list picks
            // it. Reordering the list therefore changes the colors.
            SortedList drawOrders = GetDrawOrders(segmentsList.Count, chartStyle);
            int i = 0;

            foreach (BarSegment seg in segmentsList)
            {
                DrawOrder d = drawOrders[i] as DrawOrder;
                UpdateSegmentColor(seg, d);
                i++;
            }
        }

        /// <summary>
        /// Visible and hidden segments are numbered separately, so each list's draw orders start
        /// again at the first one. Hidden segments always use NoShading. Errors are logged and
        /// swallowed, so a failure leaves the colors only partly updated.
        /// </summary>
        private void UpdateChartColorDisplayBySegment()
        {
            const string debugHeader = "Update Chart Color Display by segment";

            try
            {
                //create lists of visible and hidden segments
                ArrayList visibleSegments = new ArrayList();
                ArrayList hiddenSegments = new ArrayList();

                //track the current segment's associated bar and series
                ClusterBar bars = null;
                BarChartSeries s = null;

                //iterate through all bars in order to gather a list of segments
                foreach (IStackedBar b in barsDisplayOrder)
                {
                    // Need to call SortStackedBar because that calls SetBarSegmentsOrder which rearranges the order based on DisplayOtherSeriesFirst
                    SortStackedBar(b);
                    ISegment[] segments = b.BarsSegmentsDisplayOrder.ToArray(typeof(ISegment)) as ISegment[];
                    if (segments == null) return;

                    // reverse the list of segments in the current bar because the bottom stack is the first series
                    // but color rendering needs to be in reverse order in order for colors to be von top
                    foreach (ISegment segment in System.Linq.Enumerable.Reverse(segments))
                    {
                        //track the current segment's associated bar and series
                        bars = segment.Bar as ClusterBar;
                        s = segment.Series as BarChartSeries;

                        if (!(segment is ICustomStyle))
                        {
                            continue;
                        }

                        //if the segment's associated bar color and series pattern are both
                        //custom formatted, skip the segment
                        if (bars != null && bars.Style.IsColorCustom && s.Style.IsPatternCustom)
                        {
                            continue;
                        }

                        if (segment.Visible)
                        {
                            visibleSegments.Add(segment);
                        }
                        else
                        {
                            hiddenSegments.Add(segment);
                        }
                    }
                }

                UpdateStyleDisplayBySegments(visibleSegments, chartStyle);
                UpdateStyleDisplayBySegments(hiddenSegments, FormatChartStyleEnum.NoShading);
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError(debugHeader, ex);
            }
        }

        /// <summary>
        /// Clears the list of segment links and recalculates the connection points.
        /// </summary>
        public void RemoveAllSegmentLinks()
        {
            // Any other policy type ignores the call, and no undo entry is added. The undo entry
            // is recorded after the links are cleared and carries no payload.
            if (this is StackedBarChartPolicy)
            {
                ((StackedBarChartPolicy)this).segmentLinks.Clear();
                ((StackedBarChartPolicy)this).CalculateConnectionPoints();

                Session.UndoStack.Add(this, UndoOperationEnum.Remove_All_Segment_Links, null);

                this.Invalidate();
            }
        }

        /// <summary>
        /// Changes chart into segment linking mode.
        /// </summary>
        public void ChangeSegmentLinkMode(bool activate)
        {
            // Segment and label selections are cleared on every call, whether the mode is being
            // turned on or off.
            this.InLinkSegmentMode = activate;

            ClearAllSelectedSegments();
            Wizard2004.LabelManager.ClearAllSelectedLabels();
        }

        public bool InLinkSegmentMode
        {
            get { return inLinkSegmentMode; }
            set { inLinkSegmentMode = value; }
        }

        public ConnectionPoint SegmentLinkOrigin
        {
            get { return segmentLinkOrigin; }
            set { segmentLinkOrigin = value; }
        }

        public PointF SegmentLinkDestinationPoint
        {
            get { return segmentLinkDestinationPoint; }
            set { segmentLinkDestinationPoint = value; }
        }

        #endregion

        #region Public Properties

        public ArrayList BarsDisplayOrder
        {
            get { return barsDisplayOrder; }
        }

        #endregion

        #region Protected Instance Methods

        /// <summary>
        /// For horizontal charts, rows and columns are swapped so that the rest of this method
        /// works in vertical terms.
        /// </summary>
        protected override bool HandleDataSelectionChanged(int startRowIndex, int startColIndex, int endRowIndex, int endColIndex)
        {
            if (chartIsHorizontal)
            {
                // swap the rows with the columns for horizontally rendered charts
                int tempRowEntry = startRowIndex;
                startRowIndex = startColIndex;
                startColIndex = tempRowEntry;

                int tempRowEnd = endRowIndex;
                endRowIndex = endColIndex;
                endColIndex = tempRowEnd;
            }

            // When the base class handles the selection, no bar label is selected here.
            if (base.HandleDataSelectionChanged(startRowIndex, startColIndex, endRowIndex, endColIndex))
                return true;

            // Ensure cursor is exactly at x-entry cell
            int tempRowIndex = startRowIndex - 1;
            int tempColIndex = startColIndex - 1;

            // Bars are keyed one below the spreadsheet column. A single-column selection in row 1,
            // column 3 selects the label of the bar keyed 2.
            if (bars.ContainsKey(tempColIndex))
            {
                IBar bar = bars[tempColIndex] as IBar;
                if (bar.Visible && (bar is IBarLabel) && startColIndex == endColIndex && tempRowIndex == 0)
                {
                    IWizLabel barLabel = ((IBarLabel)bar).Label;
                    if (barLabel.IsSelectable)
                        barLabel.Selected = true;
                    else
                        Wizard2004.LabelManager.SelectLabel(barLabel, true);

                    // Listeners are notified whether or not a label was selected. When nothing
                    // matched, the selected object is cleared as well.
                    Session.RaiseLabelSelectionChanged(Session.SpreadSheet);
                    return true;
                }
            }

            Session.RaiseLabelSelectionChanged(Session.SpreadSheet);
            Session.SelectedObjectChanged(null);

            return false;
        }

        #endregion
    }

    #endregion
}
