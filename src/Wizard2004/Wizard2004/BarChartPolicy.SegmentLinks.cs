/*
 * Keeps segment border styling and segment links (lines between connection points on stacked bar
 * segments) in step with the chart's settings. UpdateSegmentBorders copies SegmentBorderWidth and
 * DrawSegmentBorders onto area or pie series, or else onto bar segments and their series, then
 * recalculates the chart picture. UpdateSegmentLinks runs only after categorical reversal changes.
 * It drops links whose ends no longer resolve to a segment, refreshes non-manual links and then
 * calls the AutomaticSegmentLinks hook. In link mode on a stacked bar chart, ChartMouseUp lets a
 * mouse release add a link from SegmentLinkOrigin to the connection point under the cursor, with
 * an undo entry.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;

#region Editor Code
#endregion

namespace Wizard2004
{
    /// <summary>
    /// This interface is specific to Bar Charts.  Each type of Bar Chart implements this class.
    /// </summary>
    public abstract partial class BarChartPolicy : BarBubbleScatterChartPolicy, IBarChartPolicy, IHideShowBars, ISerie100Percent
    {
        #region Serializable Properties

        /// <summary>
        /// Update all the segment borders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateSegmentBorders()
        {
            // Area and pie policies are styled per series, not per segment, and this branch
            // returns before CalculateChartPicture is reached.
            if (this is IAreaSeries || this is IPieChart)
            {
                foreach (ISeries serie in series.Values)
                {
                    if (serie is AreaSeries)
                    {
                        AreaSeries areaSerie = serie as AreaSeries;
                        // The border line is reassigned as a new BorderLine built from the edited
                        // one, so the Border setter receives a fresh object rather than only an
                        // in-place change.
                        areaSerie.Style.Border.All.Visible = DrawSegmentBorders;
                        areaSerie.Style.Border.All = new BorderLine(areaSerie.Style.Border.All);
                    }
                    if (serie is PieSeries)
                    {
                        PieSeries pieSerie = serie as PieSeries;
                        // Pie borders always take the width; dash style and visibility are only
                        // reset when the border is not custom.
                        pieSerie.Style.Border.Width = SegmentBorderWidth;
                        if (!pieSerie.Style.Border.IsCustom)
                        {
                            pieSerie.Style.Border.Style = (System.Drawing.Drawing2D.DashStyle)WizBorder.defaultBorderStyle;
                            pieSerie.Style.Border.All.Visible = DrawSegmentBorders;
                            pieSerie.Style.Border.All = new BorderLine(pieSerie.Style.Border.All);
                        }
                    }
                }
                return;
            }

            // Segments reachable through each series are styled first, then segments held by
            // stacked bars in display order.
            foreach (ISeries serie in series.Values.Cast<ISeries>())
            {
                foreach (IBarSegment segment in serie.SegmentList.Values.OfType<IBarSegment>())
                {
                    segment.Style.Border.Width = SegmentBorderWidth;
                    // A custom border keeps its own dash style and visibility; only its width is
                    // overwritten.
                    if (!segment.Style.Border.IsCustom)
                    {
                        segment.Style.Border.Style = (System.Drawing.Drawing2D.DashStyle)WizBorder.defaultBorderStyle;
                        segment.Style.Border.All.Visible = DrawSegmentBorders;
                        segment.Style.Border.All = new BorderLine(segment.Style.Border.All);
                    }
                }
            }
            foreach (IStackedBar stackedBar in bars.Values.OfType<IStackedBar>())
            {
                foreach (IBarSegment segment in stackedBar.BarsSegmentsDisplayOrder.OfType<IBarSegment>())
                {
                    segment.Style.Border.Width = SegmentBorderWidth;
                    if (!segment.Style.Border.IsCustom)
                    {
                        segment.Style.Border.Style = (System.Drawing.Drawing2D.DashStyle)WizBorder.defaultBorderStyle;
                        segment.Style.Border.All.Visible = DrawSegmentBorders;
                        segment.Style.Border.All = new BorderLine(segment.Style.Border.All);
                    }

                    // When the segment's series carries its own style it gets the same width and
                    // defaults; its BorderLine is reassigned even when the border is custom.
                    if (segment.Series is ICustomStyle)
                    {
                        ((ICustomStyle)segment.Series).Style.Border.Width = SegmentBorderWidth;
                        if (!((ICustomStyle)segment.Series).Style.Border.IsCustom)
                        {
                            ((ICustomStyle)segment.Series).Style.Border.Style = (System.Drawing.Drawing2D.DashStyle)WizBorder.defaultBorderStyle;
                            ((ICustomStyle)segment.Series).Style.Border.All.Visible = DrawSegmentBorders;
                        }

                        ((ICustomStyle)segment.Series).Style.Border.All = new BorderLine(((ICustomStyle)segment.Series).Style.Border.All);
                    }
                }
            }

                // Recalculated once after every border has been updated so the picture reflects
                // the new settings.
                this.CalculateChartPicture();
        }

        /// <summary>
        /// Width of the segment borders.
        /// </summary>
        public float SegmentBorderWidth
        {
            // Plain backing field: setting it does not restyle anything until UpdateSegmentBorders
            // is called.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return segmentBorderWidth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { segmentBorderWidth = value; }
        }

        /// <summary>
        /// Flag that signifies if the segment borders should be drawn.
        /// </summary>
        public bool DrawSegmentBorders
        {
            // Like SegmentBorderWidth, changing this flag has no effect on segments until
            // UpdateSegmentBorders runs.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return drawSegmentBorders; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { drawSegmentBorders = value; }
        }

        /// <summary>
        /// Function for comparing the segment border width to the default segment border width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsSegmentBorderWidthDefault()
        {
            // Exact float comparison against the appearance default, e.g. 1.0f against 1.0f
            // returns true, while 1.5f against 1.0f returns false.
            if (SegmentBorderWidth != ChartAppearance.ChartLines.SegmentBorder.Width)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Segment link line style.
        /// </summary>
        public WizLineStyle SegmentLinksLineStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return segmentLinkLineStyle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A copy of the incoming style is stored, and each existing link has its defaults
                // reset from it; links created later get it through the SegmentLink constructor in
                // MouseUpConnectionPoints.
                segmentLinkLineStyle = new WizLineStyle(value);
                foreach (SegmentLink link in segmentLinks)
                    link.SegmentLinkStyle.SetDefaults(segmentLinkLineStyle);
            }
        }

        /// <summary>
        /// ArrayList containing the segment links.
        /// </summary>
        public ArrayList SegmentLinks
        {
            // Returns the live list that UpdateSegmentLinks edits; the setter replaces it without
            // restyling the links.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return segmentLinks; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { segmentLinks = value; }
        }

        /// <summary>
        /// Get the default line style for the segment link.
        /// </summary>
        /// <returns>Default line style.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WizLineStyle DefaultSegmentLinkStyle()
        {
            // Segment links default to the chart's segment link line style, with the dark colour
            // substitute applied.
            return (ChartAppearance.ChartLines.SegmentLinks.GetDarkColorSubstituteWizLineStyle());
        }
        #endregion


        /// <summary>
        /// updates the segment links.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateSegmentLinks()
        {
            // The whole update runs only when CategoricalIsReverse differs from the recorded
            // value. For example, with false recorded and true current it runs once and records
            // true, and a second call does nothing.
            if (PreviousCategoricalIsReversed != CategoricalIsReverse)
            {
                PreviousCategoricalIsReversed = CategoricalIsReverse;

                //Remove all the invalid links
                ArrayList linksForRemoval = new ArrayList();

                // Declared outside the loop, so once an Other series is found it stays set for the
                // links that follow.
                OtherSeries otherSerie = null;

                foreach (SegmentLink link in segmentLinks)
                {
                    // The as-casts yield null when an end is not on a stacked bar or stacked bar
                    // series; the check below then fails and the link is removed.
                    IStackedBar sourceBar = link.SourcePoint.ParentSegment.Bar as IStackedBar;
                    IStackedBar destinationBar = link.DestinationPoint.ParentSegment.Bar as IStackedBar;

                    StackedBarSeries sourceSerie = link.SourcePoint.ParentSegment.Series as StackedBarSeries;
                    StackedBarSeries destinationSerie = link.DestinationPoint.ParentSegment.Series as StackedBarSeries;

                    IBarSegment sourceSegment = null;
                    IBarSegment destinationSegment = null;

                    // Source and destination are checked differently: only the source must not be
                    // a placeholder, and only the destination must be visible.
                    if (    sourceBar != null
                        &&  destinationBar != null
                        &&  sourceBar.HasDrawableData()
                        &&  destinationBar.HasDrawableData()
                        &&  !sourceBar.IsPlaceholderBar
                        &&  destinationBar.Visible
                        &&  sourceSerie != null
                        &&  destinationSerie != null
                        &&  sourceSerie.HasDrawableData()
                        &&  destinationSerie.HasDrawableData())
                    {
                        // Segments are looked up by key in the policy's segment table; a null
                        // result can still be replaced by the Other series' display segment below.
                        sourceSegment = (IBarSegment)segments[link.SourcePoint.ParentSegment.Key];
                        destinationSegment = (IBarSegment)segments[link.DestinationPoint.ParentSegment.Key];

                        // Takes the first OtherSeries among the series, if any.
                        foreach (ISeries serie in series.Values)
                        {
                            if (serie is OtherSeries)
                            {
                                otherSerie = serie as OtherSeries;
                                break;
                            }
                        }

                        if (otherSerie != null)
                        {
                            // A segment that is missing or folded into Other is replaced by the
                            // Other series' display segment for the same column. Without an Other
                            // series it stays null and the link is removed.
                            if (sourceSegment == null || sourceSegment.IsInOther)
                            {
                                sourceSegment = otherSerie.OtherDisplaySegment(sourceBar.ColumnIndex);
                            }
                        }

                        if (otherSerie != null)
                        {
                            if (destinationSegment == null || destinationSegment.IsInOther)
                            {
                                // The destination end is looked up by ColumnIndex, as the
                                // source end above.
                                destinationSegment = otherSerie.OtherDisplaySegment(destinationBar.ColumnIndex);
                            }
                        }
                    }

                    // Invalid links are gathered first because removing items from segmentLinks
                    // while enumerating it would make the ArrayList enumerator throw.
                    if (sourceSegment == null)
                    {
                        linksForRemoval.Add(link);
                        continue;
                    }

                    if (destinationSegment == null)
                    {
                        linksForRemoval.Add(link);
                        continue;
                    }

                    

                }

                foreach (SegmentLink link in linksForRemoval)
                {
                    segmentLinks.Remove(link);
                }
                linksForRemoval.Clear();


                // Manual links keep their drawn ends; only automatic links recompute through
                // UpdateLink.
                foreach (SegmentLink link in segmentLinks)
                {
                    if (!link.ManualLink)
                    {
                        link.UpdateLink();
                    }
                }

                // Virtual hook, empty here, called after the surviving links are refreshed.
                AutomaticSegmentLinks();

                // Orientation is only recorded here, and only on calls where categorical reversal
                // changed.
                if (PreviousOrientation != this.ChartOrientation)
                {
                    PreviousOrientation = this.ChartOrientation;
                }
            }
            
        }

        /// <summary>
        /// Updates the automatically generated segment links.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AutomaticSegmentLinks() { }


        /// <summary>
        /// Swaps TopLeft and BottomRight; TopRight, BottomLeft and any other value come back
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RectPointEnum ChangeCPLocationForChartOrientationChanged(RectPointEnum loc)
        {
            RectPointEnum newLoc = loc;

            switch (loc)
            {
                case RectPointEnum.TopLeft:
                    newLoc = RectPointEnum.BottomRight; break;
                case RectPointEnum.TopRight:
                    newLoc = RectPointEnum.TopRight; break;
                case RectPointEnum.BottomLeft:
                    newLoc = RectPointEnum.BottomLeft; break;
                case RectPointEnum.BottomRight:
                    newLoc = RectPointEnum.TopLeft; break;
            }

            return newLoc;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public RectPointEnum ChangeCPLocationForCategoricalReverseHorizontalChart(RectPointEnum loc)
        {
            // Flips top and bottom while keeping the side, e.g. BottomRight becomes TopRight.
            // Non-corner values pass through the default case unchanged, so the Center start value
            // never survives for them.
            RectPointEnum newLoc = RectPointEnum.Center;

            switch (loc)
            {
                case RectPointEnum.BottomRight:
                    newLoc = RectPointEnum.TopRight; break;
                case RectPointEnum.BottomLeft:
                    newLoc = RectPointEnum.TopLeft; break;
                case RectPointEnum.TopRight:
                    newLoc = RectPointEnum.BottomRight; break;
                case RectPointEnum.TopLeft:
                    newLoc = RectPointEnum.BottomLeft; break;
                default: newLoc = loc; break;
            }

            return newLoc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RectPointEnum ChangeCPLocationForCategoricalReverseVerticalChart(RectPointEnum loc)
        {
            // Flips left and right while keeping top or bottom, e.g. TopLeft becomes TopRight;
            // other values are returned as given.
            RectPointEnum newLoc = RectPointEnum.Center;

            switch (loc)
            {
                case RectPointEnum.BottomRight:
                    newLoc = RectPointEnum.BottomLeft; break;
                case RectPointEnum.BottomLeft:
                    newLoc = RectPointEnum.BottomRight; break;
                case RectPointEnum.TopRight:
                    newLoc = RectPointEnum.TopLeft; break;
                case RectPointEnum.TopLeft:
                    newLoc = RectPointEnum.TopRight; break;
                default: newLoc = loc; break;
            }

            return newLoc;
        }

        /// <summary>
        /// This function check to see if the mouse is released over a connection point.
        /// If it is then a link will be created between the two connection points.
        /// It first cycles through the clusters and then the bars in that cluster.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MouseUpConnectionPoints(PointF pt, MGMouseButtons mouseButton)
        {
            // Only stacked bar charts in link segment mode react here; any other release is left
            // to the other handlers.
            if (this is StackedBarChartPolicy && InLinkSegmentMode)
            {
                if (SegmentLinkOrigin != null)
                {
                    // The first bar in display order whose connection point is hit gets the link,
                    // and the break limits a release to one new link.
                    foreach (ClusterBar stackedbar in barsDisplayOrder)
                    {
                        ConnectionPoint cpt = (ConnectionPoint)stackedbar.HitTestConnectionPoints(pt, CategoricalIsReverse);
                        if (cpt != null)
                        {
                            // The origin is cloned so the stored link does not share the
                            // ConnectionPoint held in SegmentLinkOrigin, which is cleared below. A
                            // shell tool named by a resource string is then enabled, and the
                            // addition is pushed onto the undo stack.
                            segmentLinks.Add(new SegmentLink((ConnectionPoint)SegmentLinkOrigin.Clone(), cpt, SegmentLinksLineStyle));
                            Shell.Window.SetToolEnabled(StringResources.Get(265732), true);

                            Session.UndoStack.Add(this, UndoOperationEnum.Add_Segment_Link, null);
                            break;
                        }
                    }

                }

                // Cleared whether or not a link was made, so releasing away from any connection
                // point ends the link drag.
                SegmentLinkOrigin = null;

                Invalidate();
            }
        }

        /// <summary>
        /// This function check to see if the mouse is released over a connection point. If it is 
        /// then a link will be created between the two connection points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ChartMouseUp(PointF pt, MGMouseButtons mouseButton)
        {
            // The same point goes to the growth line, bar comparison, segment comparison and
            // connection point handlers in turn, with the base handler last.
            MouseUpGrowthLines(pt);
            MouseUpBarComparisonLines(pt);
            MouseUpSegmentComparisonLines(pt);
            MouseUpConnectionPoints(pt, mouseButton);
            base.ChartMouseUp(pt, mouseButton);
        }
    }
}
