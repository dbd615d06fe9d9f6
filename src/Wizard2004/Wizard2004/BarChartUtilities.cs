using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Wizard2004
{
    /// <summary>
    /// Every member is static, and the private constructor keeps other code from creating
    /// instances, so the class is used only through its type name.
    /// </summary>
    public class BarChartUtilities
    {
        private BarChartUtilities()
        {
        }

        /// <summary>
        /// This will return a collection of two pair points.  Either Y1,Y2
        /// or X1,X2 coordinates depending upon the direction passed.
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        private static ArrayList CalculateGaps(DimensionEnum direction, BarSegment from, BarSegment to)
        {
            // Returns exactly two PointF[2] pairs, each running from a corner of from to a corner
            // of to. On the Y dimension the corners come from the right edge of from and the left
            // edge of to. On X they come from the top corners of from and the right or left corner
            // of to.
            ArrayList ptCollection = new ArrayList(2);
            PointF[] pts;

            RectangleF fromStart = new RectangleF(from.Location, from.Size);
            RectangleF toStart = new RectangleF(to.Location, to.Size);

            pts = new PointF[2];

            if (direction == DimensionEnum.Y)
            {
                pts[0] = new PointF(fromStart.Right, fromStart.Bottom);

                // First pair on Y: the bottom-right of from goes to the bottom-left of to when
                // from's row is at or below to's row, or when to belongs to the other series;
                // otherwise it goes to the top-left of to. Example: from.RowIndex 2, to.RowIndex
                // 1, same series gives the top-left of to.
                if (from.RowIndex <= to.RowIndex || to.SeriesIsTheOtherSeries)
                {
                    pts[1] = new PointF(toStart.Left, toStart.Bottom);
                }
                else
                {
                    pts[1] = new PointF(toStart.Left, toStart.Top);
                }
            }
            else // CategoryDirectionEnum.X
            {
                // On X the first pair ignores row indexes and always runs from the top-right of
                // from to the bottom-right of to.
                pts[0] = new PointF(fromStart.Right, fromStart.Top);
                pts[1] = new PointF(toStart.Right, toStart.Bottom);
            }
            ptCollection.Add(pts);

            pts = new PointF[2];

            if (direction == DimensionEnum.Y)
            {
                pts[0] = new PointF(fromStart.Right, fromStart.Top);

                // This test uses a strict less-than, so equal rows in the same series reach the
                // top-left of to here, while the first pair sends equal rows to the bottom-left.
                if (from.RowIndex < to.RowIndex || to.SeriesIsTheOtherSeries)
                {
                    pts[1] = new PointF(toStart.Left, toStart.Bottom);
                }
                else
                {
                    pts[1] = new PointF(toStart.Left, toStart.Top);
                }
            }
            else // CategoryDirectionEnum.X
            {
                // The second X pair is the left-hand counterpart of the first: the top-left of
                // from to the bottom-left of to.
                pts[0] = new PointF(fromStart.Left, fromStart.Top);
                pts[1] = new PointF(toStart.Left, toStart.Bottom);
            }
            ptCollection.Add(pts);

            return ptCollection;
        }

        /// <summary>
		///  Links connect the nth segment of one bar to the next.  All labeled
		///  at the same time, but the line moves around as the bar structure changes
		/// </summary>
        public static ArrayList CreateComparisonLines(CategoricalAxis xAxis, ArrayList displayBars)
        {
            // Returns a list of PointF[2] lines. Each adjacent pair of StackedBars gets lines from
            // every left-bar segment to its best match on the right bar, and then from every
            // right-bar segment back to its best match on the left bar, so matched segments can be
            // joined from both sides. A non-StackedBar element makes the cast throw, and the catch
            // then yields an empty list.
            try
            {
                ArrayList lineCollection = new ArrayList();

                // We need 2 bars to draw the linking lines
                if (displayBars.Count <= 1)
                {
                    return lineCollection;
                }

                // Pairs are (0,1), (1,2) and so on, so n bars give n-1 pairs, and every pair is
                // processed with no cluster filter.
                for (int i = 0; i < displayBars.Count - 1; ++i)
                {
                    // The cast is to StackedBar, so every element of displayBars must be one.
                    StackedBar bar1 = (StackedBar)displayBars[i];
                    StackedBar bar2 = (StackedBar)displayBars[i + 1];

                    // Draw to all segments of Bar in the primary series
                    foreach (BarSegment seg1 in (ArrayList)bar1.BarsSegmentsDisplayOrder)
                    {
                        // Fill list of points from bar1 to bar2
                        // pts[0] is a point on bar1 and pts[1] is a point on bar2
                        PointF[] pts1 = new PointF[2];
                        RectangleF r1 = new RectangleF(seg1.Location, seg1.Size);
                        // On X the two source corners are the bottom-right and top-right of the
                        // segment; on Y they are the top-left and top-right. Entry k of these
                        // corners is paired with entry k returned by the matcher.
                        if (xAxis.Dimension == DimensionEnum.X)
                        {
                            pts1[0] = ObjectSelectionGraphics.CalculatePoint(r1, RectPointEnum.BottomRight);
                            pts1[1] = ObjectSelectionGraphics.CalculatePoint(r1, RectPointEnum.TopRight);
                        }
                        else
                        {
                            pts1[0] = ObjectSelectionGraphics.CalculatePoint(r1, RectPointEnum.TopLeft);
                            pts1[1] = ObjectSelectionGraphics.CalculatePoint(r1, RectPointEnum.TopRight);
                        }

                        // Find matching point from seg1 on bar2
                        PointF[] pts2 = CalculateGaps(xAxis, bar2, seg1);

                        // When the rows differ, or no matching segment exists, the matcher returns
                        // the same point twice, so both lines from this segment converge on one
                        // point of bar2.
                        PointF[] pts15 = {pts1[0], pts2[0]};

                        // A line is kept only when IsVisibleLine returns false, that is, when it
                        // does not lie along a visible axis.
                        if (IsVisibleLine(xAxis, pts15) == false)
                        {
                            lineCollection.Add(pts15);
                        }
                        PointF[] pts16 = { pts1[1], pts2[1] };

                        if (IsVisibleLine(xAxis, pts16) == false)
                        {
                            lineCollection.Add(pts16);
                        }
                    }

                    // Draw to all segments of Bar in the secondary series
                    foreach (BarSegment seg2 in bar2.BarsSegmentsDisplayOrder)
                    {
                        PointF[] pts3 = new PointF[2];
                        RectangleF r2 = new RectangleF(seg2.Location, seg2.Size);
                        // For the right-hand bar the source corners are on its left edge on X
                        // (bottom-left, top-left) and on its bottom edge on Y (bottom-left,
                        // bottom-right).
                        if (xAxis.Dimension == DimensionEnum.X)
                        {
                            pts3[0] = ObjectSelectionGraphics.CalculatePoint(r2, RectPointEnum.BottomLeft);
                            pts3[1] = ObjectSelectionGraphics.CalculatePoint(r2, RectPointEnum.TopLeft);
                        }
                        else
                        {
                            pts3[0] = ObjectSelectionGraphics.CalculatePoint(r2, RectPointEnum.BottomLeft);
                            pts3[1] = ObjectSelectionGraphics.CalculatePoint(r2, RectPointEnum.BottomRight);
                        }

                        // Find matching point from seg2 on bar1
                        PointF[] pts2 = CalculateBar1Gaps(xAxis, bar1, seg2);

                        // The reverse lines are filtered against the axis in the same way as the
                        // forward ones.
                        PointF[] pts17 = {pts3[0], pts2[0]};

                        if (IsVisibleLine(xAxis, pts17) == false)
                        {
                            lineCollection.Add(pts17);
                        }
                        PointF[] pts18 = { pts3[1], pts2[1] };

                        if (IsVisibleLine(xAxis, pts18) == false)
                        {
                            lineCollection.Add(pts18);
                        }
                    }
                }

                return lineCollection;
            }
            catch (Exception e)
            {
                // The error is reported, not rethrown, and control falls through to return a fresh
                // empty list.
                WizDrawingUtilities.DrawingError(e);
            }
            return new ArrayList();
        }

        /// <summary>
        /// Creates SegmentLink objects between segments of adjacent StackedBars, but only for pairs
        /// that straddle a cluster boundary. Each link is anchored on ConnectionPoints and not on
        /// fixed coordinates. Visible sets the initial visibility of every link, and ls is passed
        /// to each SegmentLink as its line style.
        /// </summary>
        public static ArrayList CreateComparisonLinesSegmentLinks(CategoricalAxis xAxis, ArrayList displayBars, bool Visible, WizLineStyle ls)
        {
            try
            {
                ArrayList links = new ArrayList();

                // We need 2 bars to draw the connecting connection points
                if (displayBars.Count <= 1)
                {
                    return links;
                }

                for (int i = 0; i < displayBars.Count - 1; ++i)
                {
                    StackedBar bar1 = (StackedBar)displayBars[i];
                    StackedBar bar2 = (StackedBar)displayBars[i + 1];

                    // Only pairs whose right-hand index is a multiple of ClusterByCount are
                    // linked. Example: with ClusterByCount 2 and five bars, i=1 links bars 1 and
                    // 2, i=3 links bars 3 and 4, and i=0 and i=2 are skipped. A ClusterByCount of
                    // 0 throws DivideByZeroException, which the catch reports before returning an
                    // empty list.
                    if ((i + 1) % xAxis.ClusterByCount != 0)
                    {
                        continue;
                    }

                    // Draw to 2 points for each segment of Bar in the primary series (Bar1) connecting with the segments in the secondary (bar2)
                    // See item 2 in Connection point algorithm
                    for (int j = 0; j < bar1.BarsSegmentsDisplayOrder.Count; j++)
                    {
                        // Fill list of points from bar1 to bar2
                        // pts[0] is a point on bar1 and pts[1] is a point on bar2
                        BarSegment firstSegments = (BarSegment)bar1.BarsSegmentsDisplayOrder[j];

                        PointF[] pointArray = new PointF[2];
                        ConnectionPoint[] points = new ConnectionPoint[2];

                        // Get all the ConnectionPoints of bar1's segment to draw to what CategoricalAxis has been
                        if (xAxis.Dimension == DimensionEnum.X)
                        {
                            // Only the last segment in display order gets points[0] (bottom-right
                            // on X, top-left on Y). Every segment gets points[1] at its top-right,
                            // so a bar with k segments yields at most k+1 links toward bar2.
                            if (j == bar1.BarsSegmentsDisplayOrder.Count - 1)
                            {
                                points[0] = firstSegments.GetConnectionPoint(RectPointEnum.BottomRight);
                            }
                            points[1] = firstSegments.GetConnectionPoint(RectPointEnum.TopRight);
                        }
                        else
                        {
                            if (j == bar1.BarsSegmentsDisplayOrder.Count - 1)
                            {
                                points[0] = (ConnectionPoint) firstSegments.GetConnectionPoint(RectPointEnum.TopLeft);
                            }
                            points[1] = firstSegments.GetConnectionPoint(RectPointEnum.TopRight);
                        }

                        // Get all ConnectionPoints of bar2's matching point to draw to what CategoricalAxis has been
                        ConnectionPoint[] bar2ConPts = CalculateConnectionPoints(xAxis, bar2, firstSegments);
                        PointF[] points2 = (PointF[])CalculateGaps(xAxis, bar2, firstSegments);

                        // A link is made only when both ends exist. points[0] is null for every
                        // segment but the last, and the matcher may also return null entries.
                        if (points[0] != null && bar2ConPts[0] != null)
                        {
                            PointF[] ptArr1 = { points[0].RealPoint, bar2ConPts[0].RealPoint };
                            // Draw it if the link connection point doesn't reside on the axis
                            if (IsVisibleLine(xAxis, ptArr1) == false)
                            {
                                SegmentLink link1 = new SegmentLink(points[0], bar2ConPts[0], ls);
                                // The link's current color, style and width are copied into their
                                // DefaultValue fields and each is flagged IsDefault. ManualLink is
                                // cleared before the link is added to the list.
                                link1.SegmentLinkStyle.Color.DefaultValue = (link1.SegmentLinkStyle.Color.Value);
                                link1.SegmentLinkStyle.Color.IsDefault = true;
                                link1.SegmentLinkStyle.Style.DefaultValue = (link1.SegmentLinkStyle.Style.Value);
                                link1.SegmentLinkStyle.Style.IsDefault = true;
                                link1.SegmentLinkStyle.Width.DefaultValue = (link1.SegmentLinkStyle.Width.Value);
                                link1.SegmentLinkStyle.Width.IsDefault = true;
                                link1.ManualLink = false;
                                link1.Visible = Visible;
                                links.Add(link1);
                            }
                        }
                        if(points[1] != null && bar2ConPts[1] != null)
                        {
                            PointF[] ptArr2 = { points[1].RealPoint, bar2ConPts[1].RealPoint };
                            // Draw it if the link connection point doesn't reside on the axis
                            if (IsVisibleLine(xAxis, ptArr2) == false)
                            {
                                SegmentLink link2 = new SegmentLink(points[1], bar2ConPts[1], ls);
                                link2.SegmentLinkStyle.Color.DefaultValue = (link2.SegmentLinkStyle.Color.Value);
                                link2.SegmentLinkStyle.Color.IsDefault = true;
                                link2.SegmentLinkStyle.Style.DefaultValue = (link2.SegmentLinkStyle.Style.Value);
                                link2.SegmentLinkStyle.Style.IsDefault = true;
                                link2.SegmentLinkStyle.Width.DefaultValue = (link2.SegmentLinkStyle.Width.Value);
                                link2.SegmentLinkStyle.Width.IsDefault = true;
                                link2.ManualLink = false;
                                link2.Visible = Visible;
                                links.Add(link2);
                            }
                        }

                    }

                    // Draw to all segments of bar in the secondary series connecting with the primaries
                    for (int j = 0; j < bar2.BarsSegmentsDisplayOrder.Count; j++)
                    {
                        BarSegment secondSegments = (BarSegment)bar2.BarsSegmentsDisplayOrder[j];

                        PointF[] pointArray = new PointF[2];
                        ConnectionPoint[] points = new ConnectionPoint[2];

                        // Get all the ConnectionPoints of bar2's segment to draw to what CategoricalAxis has been
                        if (xAxis.Dimension == DimensionEnum.X)
                        {
                            // This mirrors the bar1 pass. Only the last segment of bar2 gets a
                            // bottom-left points[0], and every segment's points[1] is its top-left
                            // on X or its bottom-right on Y.
                            if ( j == bar2.BarsSegmentsDisplayOrder.Count - 1)
                            {
                                points[0] = secondSegments.GetConnectionPoint(RectPointEnum.BottomLeft);
                            }
                            points[1] = secondSegments.GetConnectionPoint(RectPointEnum.TopLeft);
                        }
                        else 
                        {
                            if ( j == bar2.BarsSegmentsDisplayOrder.Count - 1)
                            {
                                points[0] = secondSegments.GetConnectionPoint(RectPointEnum.BottomLeft);
                            }
                            points[1] = secondSegments.GetConnectionPoint(RectPointEnum.BottomRight);
                        }

                        // Get all ConnectionPoints of bar1's matching point to draw to what CategoricalAxis has been
                        ConnectionPoint[] bar1ConPts = CalculateBar1ConnectionPoints(xAxis, bar1, secondSegments);

                        // CalculateBar1ConnectionPoints returns two nulls when the rows are equal,
                        // so same-row segments are joined only by the bar1 pass above and never
                        // from this side.
                        if (points[0] != null && bar1ConPts[0] != null)
                        {
                            PointF[] ptArr1 = { points[0].RealPoint, bar1ConPts[0].RealPoint };

                            // Draw it if the link connection point doesn't reside on the axis
                            if (IsVisibleLine(xAxis, ptArr1) == false)
                            {
                                SegmentLink link1 = new SegmentLink(points[0], bar1ConPts[0], ls);
                                // The style defaults are recorded the same way as for the links of
                                // the bar1 pass.
                                link1.SegmentLinkStyle.Color.DefaultValue = (link1.SegmentLinkStyle.Color.Value);
                                link1.SegmentLinkStyle.Color.IsDefault = true;
                                link1.SegmentLinkStyle.Style.DefaultValue = (link1.SegmentLinkStyle.Style.Value);
                                link1.SegmentLinkStyle.Style.IsDefault = true;
                                link1.SegmentLinkStyle.Width.DefaultValue = (link1.SegmentLinkStyle.Width.Value);
                                link1.SegmentLinkStyle.Width.IsDefault = true;
                                link1.ManualLink = false;
                                link1.Visible = Visible;
                                links.Add(link1);
                            }
                        }
                        if (points[1] != null && bar1ConPts[1] != null)
                        {
                            PointF[] ptArr2 = { points[1].RealPoint, bar1ConPts[1].RealPoint };
                            
                            // Draw it if the link connection point doesn't reside on the axis
                            if (IsVisibleLine(xAxis, ptArr2) == false)
                            {
                                SegmentLink link2 = new SegmentLink(points[1], bar1ConPts[1], ls);
                                link2.SegmentLinkStyle.Color.DefaultValue = (link2.SegmentLinkStyle.Color.Value);
                                link2.SegmentLinkStyle.Color.IsDefault = true;
                                link2.SegmentLinkStyle.Style.DefaultValue = (link2.SegmentLinkStyle.Style.Value);
                                link2.SegmentLinkStyle.Style.IsDefault = true;
                                link2.SegmentLinkStyle.Width.DefaultValue = (link2.SegmentLinkStyle.Width.Value);
                                link2.SegmentLinkStyle.Width.IsDefault = true;
                                link2.ManualLink = false;
                                link2.Visible = Visible;
                                links.Add(link2);
                            }
                        }
                    }
                }
                return links;
            }
            catch (Exception e)
            {
                // Any failure, including a bad cast or a null segment, ends the whole call with a
                // reported error and an empty list.
                WizDrawingUtilities.DrawingError(e);
            }
            return new ArrayList();
        }

        /// <summary>
        ///  cascade chart lines connect the top of one bar to the top of the next
        /// </summary>
        public static ArrayList CreateCascadeComparisonLines(CategoricalAxis xAxis, ArrayList displayBars)
        {
            // Returns one PointF[2] line per adjacent pair of CascadeBars, running from the end of
            // one bar to the start of the next. A list of zero or one bar returns an empty
            // collection.
            try
            {
                // Collects the points we are processing
                ArrayList lineCollection = new ArrayList();

                // We need 2 bars to draw the linking lines
                if (displayBars.Count <= 1)
                {
                    return lineCollection;
                }

                for (int i = 0; i < displayBars.Count - 1; ++i)
                {
                    CascadeBar bar1 = (CascadeBar)displayBars[i];
                    CascadeBar bar2 = (CascadeBar)displayBars[i + 1];

                    // Both points start as PointF.Empty and are always overwritten below before
                    // the line is tested.
                    PointF[] linePt = new PointF[] {PointF.Empty, PointF.Empty};
                    // end_side1 is the bottom-right corner on Y and the top-left corner on X;
                    // end_side2 is the opposite corner, top-left on Y and bottom-right on X.
                    RectPointEnum end_side1 = (xAxis.Dimension == DimensionEnum.Y) ? RectPointEnum.BottomRight : RectPointEnum.TopLeft;
                    RectPointEnum end_side2 = (xAxis.Dimension == DimensionEnum.Y) ? RectPointEnum.TopLeft : RectPointEnum.BottomRight;

                    BarSegment seg;
                    
                    // Find the first point
                    if (bar1.Total >= 0) // Is in positive direction?
                    {
                        if (bar1.BarsSegmentsDisplayOrder.Count > 0)
                            seg = bar1.BarsSegmentsDisplayOrder[0] as BarSegment;
                        else
                            seg = CreateBarSegmentFromCascadeBar(bar1);
                        
                        linePt[0] = ObjectSelectionGraphics.CalculatePoint(new RectangleF(seg.Location, seg.Size), RectPointEnum.TopRight);
                    }
                    else
                    {
                        if (bar1.BarsSegmentsDisplayOrder.Count > 0)
                            seg = bar1.BarsSegmentsDisplayOrder[bar1.BarsSegmentsDisplayOrder.Count - 1] as BarSegment;
                        else
                            seg = CreateBarSegmentFromCascadeBar(bar1);

                        linePt[0] = ObjectSelectionGraphics.CalculatePoint(new RectangleF(seg.Location, seg.Size), end_side1);
                    }

                    // 2nd point
                    if ((bar2.Total >= 0 && !bar2.IsTotalCascadeBar) ||
                        (bar2.Total < 0 && bar2.IsTotalCascadeBar))
                    {
                        // This branch is taken for a plain bar with a non-negative total or for a
                        // total bar with a negative one, so total bars invert the sign test. It
                        // ends at the bottom-left of the last display segment. Example: a total
                        // bar with Total -5 comes here, while a plain bar with Total -5 uses the
                        // end_side2 corner of its first segment.
                        if (bar2.BarsSegmentsDisplayOrder.Count > 0)
                            seg = bar2.BarsSegmentsDisplayOrder[bar2.BarsSegmentsDisplayOrder.Count - 1] as BarSegment;
                        else
                            seg = CreateBarSegmentFromCascadeBar(bar2);

                        linePt[1] = ObjectSelectionGraphics.CalculatePoint(new RectangleF(seg.Location, seg.Size), RectPointEnum.BottomLeft);
                    }
                    else
                    {
                        if (bar2.BarsSegmentsDisplayOrder.Count > 0)
                            seg = bar2.BarsSegmentsDisplayOrder[0] as BarSegment;
                        else
                            seg = CreateBarSegmentFromCascadeBar(bar2);
                        
                        linePt[1] = ObjectSelectionGraphics.CalculatePoint(new RectangleF(seg.Location, seg.Size), end_side2);
                    }

                    // The line is dropped when both of its ends lie on the visible axis line.
                    if (!IsVisibleLine(xAxis, linePt)) // Is line not overlapping the axis line?
                    {
                        // Add the 2 points as a line to be drawn
                        lineCollection.Add(linePt);
                    }
                }

                return lineCollection;
            }
            catch (Exception e)
            {
                // Errors are reported through DrawingError and an empty list is returned instead.
                WizDrawingUtilities.DrawingError(e);
            }
            return new ArrayList();
        }

        /// <summary>
        /// Uses the same endpoint choice as CreateCascadeComparisonLines but returns SegmentLinks
        /// on ConnectionPoints, and takes mirrored corners when categoricalIsReversed is true.
        /// chart must be a StackedBarChartPolicy, or the cast throws and an empty list comes back.
        /// Unlike CreateCascadeSegmentLinks, it keeps zero-total bars, ignores PreviousBar and
        /// records no style defaults.
        /// </summary>
        public static ArrayList CreateCascadeComparisonLinesConPts(IChartPolicy chart, CategoricalAxis xAxis, ArrayList displayBars, bool Visible, WizLineStyle ls, bool categoricalIsReversed)
        {
            try
            {
                // Collects the links we are creating
                ArrayList lineCollection = new ArrayList();

                // We need 2 bars to draw the linking lines
                if (displayBars.Count <= 1)
                {
                    return lineCollection;
                }

                // Needed in order to know what the AbsoluteTotal is and not our charts since it may be out of date
                ((StackedBarChartPolicy)chart).RecalcChartTotals();

                // Start Point is the end point of previous Bar, End point is the beginning point of the end Bar
                for (int i = 0; i < displayBars.Count - 1; ++i)
                {
                    // Each bar is linked to the very next list element, so n bars give at most n-1
                    // links.
                    CascadeBar bar1 = (CascadeBar)displayBars[i];
                    CascadeBar bar2 = (CascadeBar)displayBars[i + 1];

                    ConnectionPoint startPt = null;
                    ConnectionPoint endPt = null;
                    BarSegment seg;
                    // Determining side of segments for the first or last point
                    RectPointEnum end_side1 = (xAxis.Dimension == DimensionEnum.Y) ? RectPointEnum.BottomRight : RectPointEnum.TopLeft;
                    RectPointEnum end_side2 = (xAxis.Dimension == DimensionEnum.Y) ? RectPointEnum.TopLeft : RectPointEnum.BottomRight;

                    // See item 1 in Connection Point Algorithm for Cascade Segments
                    // Find the first point to draw from in bar1
                    if (bar1.Total >= 0) // Is in positive direction?
                    {
                        // Is not N/A or 0 height
                        if (bar1.BarsSegmentsDisplayOrder.Count > 0)
                            seg = bar1.BarsSegmentsDisplayOrder[0] as BarSegment;
                        else
                            seg = CreateBarSegmentFromCascadeBar(bar1);

                        // When reversed, a non-negative start moves to the bottom-right on Y or
                        // the top-left on X instead of the top-right.
                        if (!categoricalIsReversed)
                            startPt = seg.GetConnectionPoint(RectPointEnum.TopRight);
                        else
                        {
                            if (xAxis.Dimension == DimensionEnum.Y)
                                startPt = seg.GetConnectionPoint(RectPointEnum.BottomRight);
                            else
                                startPt = seg.GetConnectionPoint(RectPointEnum.TopLeft);
                        }
                    }
                    else
                    {
                        // Is not N/A or 0 height
                        if (bar1.BarsSegmentsDisplayOrder.Count > 0)
                            seg = bar1.BarsSegmentsDisplayOrder[bar1.BarsSegmentsDisplayOrder.Count - 1] as BarSegment;
                        else
                            seg = CreateBarSegmentFromCascadeBar(bar1);

                        // When reversed, a negative start uses the bottom-left corner on either
                        // dimension.
                        if (!categoricalIsReversed)
                            startPt = seg.GetConnectionPoint(end_side1);
                        else
                        {
                            if (xAxis.Dimension == DimensionEnum.Y)
                                startPt = seg.GetConnectionPoint(RectPointEnum.BottomLeft);
                            else
                                startPt = seg.GetConnectionPoint(RectPointEnum.BottomLeft);
                        }
                    }
                    // Find the 2nd point to draw from in bar2
                    // similar to above logic from bar1 but gets the other side of the segment in bar2
                    if ((bar2.Total >= 0 && !bar2.IsTotalCascadeBar) ||
                        (bar2.Total < 0 && bar2.IsTotalCascadeBar))
                    {
                        if (bar2.BarsSegmentsDisplayOrder.Count > 0)
                            seg = bar2.BarsSegmentsDisplayOrder[bar2.BarsSegmentsDisplayOrder.Count - 1] as BarSegment;
                        else
                            seg = CreateBarSegmentFromCascadeBar(bar2);

                        // When reversed, this end moves from the bottom-left to the top-left on Y
                        // or the bottom-right on X.
                        if (!categoricalIsReversed)
                            endPt = seg.GetConnectionPoint(RectPointEnum.BottomLeft);
                        else
                        {
                            if (xAxis.Dimension == DimensionEnum.Y)
                                endPt = seg.GetConnectionPoint(RectPointEnum.TopLeft);
                            else
                                endPt = seg.GetConnectionPoint(RectPointEnum.BottomRight);
                        }
                    }
                    else
                    {
                        if (bar2.BarsSegmentsDisplayOrder.Count > 0)
                            seg = bar2.BarsSegmentsDisplayOrder[0] as BarSegment;
                        else
                            seg = CreateBarSegmentFromCascadeBar(bar2);

                        // When reversed, the other end case uses the top-right corner on either
                        // dimension.
                        if (!categoricalIsReversed)
                            endPt = seg.GetConnectionPoint(end_side2);
                        else
                        {
                            if (xAxis.Dimension == DimensionEnum.Y)
                                endPt = seg.GetConnectionPoint(RectPointEnum.TopRight);
                            else
                                endPt = seg.GetConnectionPoint(RectPointEnum.TopRight);
                        }
                    }

                        // A null startPt or endPt makes this access throw, which ends the call
                        // through the catch with an empty list.
                        if (!IsVisibleLine(xAxis, new PointF[] { startPt.RealPoint, endPt.RealPoint })) // Is line not overlapping the axis line?
                        {
                            // Setup the link between the first and second point
                            SegmentLink link1 = new SegmentLink(startPt, endPt, ls);
                            // Only ManualLink and Visible are set here, so the link keeps whatever
                            // style defaults SegmentLink gives it.
                            link1.ManualLink = false;
                            link1.Visible = Visible;
                            lineCollection.Add(link1);
                        }
                }

                return lineCollection;
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
            return new ArrayList();
        }

        /// <summary>
		/// Creates the segment links connecting consecutive cascade bars.
		/// </summary>
		public static ArrayList CreateCascadeSegmentLinks(IChartPolicy chart, CategoricalAxis xAxis, ArrayList displayBarsOrig, bool Visible, WizLineStyle ls, bool categoricalIsReversed)
		{
		    try
		    {
                // Collects the SegmentLink objects to return; it stays empty when fewer than two
                // bars survive the filter.
                ArrayList cascadeLineCollection = new ArrayList();
                // displayBars is a separate working list, so filtering never changes the caller's
                // displayBarsOrig.
                ArrayList displayBars = new ArrayList();

                // Unless ShowZeroTotals is set, do not create SegmentLinks on a cascade bar whose total is zero.
                if (((StackedBarChartPolicy)chart).ShowZeroTotals)
                    displayBars.AddRange(displayBarsOrig);
                else
                {
                    foreach (IBar bar in displayBarsOrig)
                    {
                        // Every element must be a CascadeBar. AbsoluteTotal is compared exactly
                        // against 0.0, so a very small nonzero total is kept.
                        if ((bar as CascadeBar).AbsoluteTotal == 0.0)
                            continue;
                        displayBars.Add(bar);
                    }
                }

                // We need 2 bars to draw the linking lines
                if (displayBars.Count <= 1)
                    return cascadeLineCollection;

                // Needed in order to know what the AbsoluteTotal is and not our charts since it may be out of date
                ((StackedBarChartPolicy)chart).RecalcChartTotals();

                // Walks backwards from the last bar down to index 1, giving each bar one incoming
                // link from its predecessor. Example: for bars A, B, C with C.RemovePreviousBar
                // set, only the A-to-B link is made.
                for (int i = displayBars.Count - 1; i > 0; i--)
                {
                    CascadeBar bar = (CascadeBar)displayBars[i];

                    if (!bar.RemovePreviousBar)
                    {

                        // An explicit PreviousBar takes priority over list position, so a bar can
                        // link back to a bar other than the one just before it in the filtered
                        // list.
                        CascadeBar previousBar = (bar.PreviousBar != null) ? (CascadeBar)bar.PreviousBar : (CascadeBar)displayBars[i - 1];

                        ConnectionPoint startPt;
                        ConnectionPoint endPt;
                        BarSegment seg;
                        // Determining side of segments for the first or last point
                        RectPointEnum end_side1 = (xAxis.Dimension == DimensionEnum.Y) ? RectPointEnum.BottomRight : RectPointEnum.TopLeft;
                        RectPointEnum end_side2 = (xAxis.Dimension == DimensionEnum.Y) ? RectPointEnum.TopLeft : RectPointEnum.BottomRight;

                        // Start point: a non-negative predecessor uses its first display segment's
                        // top-right, or the mirrored corner when reversed. A negative one uses its
                        // last segment's end_side1 corner, or the bottom-left when reversed.
                        if (previousBar.Total >= 0) // Is in positive direction?
                        {
                            if (previousBar.BarsSegmentsDisplayOrder.Count > 0)
                                seg = previousBar.BarsSegmentsDisplayOrder[0] as BarSegment;
                            else
                                seg = CreateBarSegmentFromCascadeBar(previousBar);

                            if (!categoricalIsReversed)
                            {
                                startPt = seg.GetConnectionPoint(RectPointEnum.TopRight);
                            }
                            else
                            {
                                if (xAxis.Dimension == DimensionEnum.Y)
                                    startPt = seg.GetConnectionPoint(RectPointEnum.BottomRight);
                                else
                                {
                                    startPt = (ConnectionPoint) seg.GetConnectionPoint(RectPointEnum.TopLeft);
                                }
                            }
                        }
                        else
                        {
                            if (previousBar.BarsSegmentsDisplayOrder.Count > 0)
                                seg = previousBar.BarsSegmentsDisplayOrder[previousBar.BarsSegmentsDisplayOrder.Count - 1] as BarSegment;
                            else
                                seg = CreateBarSegmentFromCascadeBar(previousBar);
                            
                            if (!categoricalIsReversed)
                            {
                                startPt = (ConnectionPoint)seg.GetConnectionPoint(end_side1);
                            }
                            else
                            {
                                if (xAxis.Dimension == DimensionEnum.Y)
                                    startPt = seg.GetConnectionPoint(RectPointEnum.BottomLeft);
                                else
                                    startPt = seg.GetConnectionPoint(RectPointEnum.BottomLeft);
                            }
                            }
                        
                        // End point: the sign test is inverted for total bars, the same way as in
                        // the other cascade methods.
                        if ((bar.Total >= 0 && !bar.IsTotalCascadeBar) ||
                            (bar.Total < 0 && bar.IsTotalCascadeBar))
                        {
                            if (bar.BarsSegmentsDisplayOrder.Count > 0)
                                seg = bar.BarsSegmentsDisplayOrder[bar.BarsSegmentsDisplayOrder.Count - 1] as BarSegment;
                            else
                                seg = CreateBarSegmentFromCascadeBar(bar);

                            if (!categoricalIsReversed)
                            {
                                endPt = seg.GetConnectionPoint(RectPointEnum.BottomLeft);
                            }
                            else
                            {
                                if (xAxis.Dimension == DimensionEnum.Y)
                                    endPt = seg.GetConnectionPoint(RectPointEnum.TopLeft);
                                else
                                    endPt = seg.GetConnectionPoint(RectPointEnum.BottomRight);
                            }
                        }
                        else
                        {
                            if (bar.BarsSegmentsDisplayOrder.Count > 0)
                                seg = bar.BarsSegmentsDisplayOrder[0] as BarSegment;
                            else
                                seg = CreateBarSegmentFromCascadeBar(bar);

                            if (!categoricalIsReversed)
                            {
                                endPt = seg.GetConnectionPoint(end_side2);
                            }
                            else
                            {
                                if (xAxis.Dimension == DimensionEnum.Y)
                                    endPt = seg.GetConnectionPoint(RectPointEnum.TopRight);
                                else
                                    endPt = seg.GetConnectionPoint(RectPointEnum.TopRight);
                            }
                        }

                        // Links lying wholly on the visible axis line are skipped.
                        if (!IsVisibleLine(xAxis, new PointF[] { startPt.RealPoint, endPt.RealPoint })) // Is line not overlapping the axis line?
                        {
                            // Setup the link between the first and second point
                            SegmentLink link1 = new SegmentLink(startPt, endPt, ls);
                            // The link's current color, style and width become its defaults and
                            // are flagged IsDefault, as in CreateComparisonLinesSegmentLinks.
                            link1.SegmentLinkStyle.Color.DefaultValue = (link1.SegmentLinkStyle.Color.Value);
                            link1.SegmentLinkStyle.Color.IsDefault = true;
                            link1.SegmentLinkStyle.Style.DefaultValue = (link1.SegmentLinkStyle.Style.Value);
                            link1.SegmentLinkStyle.Style.IsDefault = true;
                            link1.SegmentLinkStyle.Width.DefaultValue = (link1.SegmentLinkStyle.Width.Value);
                            link1.SegmentLinkStyle.Width.IsDefault = true;
                            link1.ManualLink = false;
                            link1.Visible = Visible;
                            cascadeLineCollection.Add(link1);
                        }
                    }
                }

		        // Links come out in reverse bar order, the last pair first.
		        return cascadeLineCollection;
		    }
		    catch( Exception e )
		    {
		        WizDrawingUtilities.DrawingError(e);
		    }
		    return new ArrayList();
		}

        /// <summary>
        /// Returns true only when the axis is visible and both points lie on its line. On X the Y
        /// values are compared with the Y of StartPoint, and on Y the X values with its X. Every
        /// Create* method keeps a line only when this returns false.
        /// </summary>
        private static bool IsVisibleLine(CategoricalAxis axis, PointF[] points)
        {
            // Do not show line overlapping the axis
            if (axis.Visible)
            {
                if (axis.Dimension == DimensionEnum.X)
                {
                    // Get the Y coord of the axis
                    double YCO = Convert.ToDouble(axis.StartPoint.Y);
                    // Compare it to the points, if they match exit
                    if (Math.Round(points[0].Y, 2) == Math.Round(YCO, 2) &&
                        Math.Round(points[1].Y, 2) == Math.Round(YCO, 2))
                        return true;
                }
                else
                {
                    // Get the X coord of the axis
                    double XCO = Convert.ToDouble(axis.StartPoint.X);
                    // A line with only one end on the axis still returns false and is kept.
                    if (Math.Round(points[0].X, 2) == Math.Round(XCO, 2) &&
                            Math.Round(points[1].X, 2) == Math.Round(XCO, 2))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// This will return a collection of two pair points
        /// 
		///  1---2
		///  3---4
        /// 
        /// 
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="bar"></param>
        /// <param name="seg"></param>
        /// <returns></returns>
        private static PointF[] CalculateGaps(CategoricalAxis axis, StackedBar bar, BarSegment seg)
        {
            // Returns two points on bar that match corners of seg (from the left bar). Equal rows
            // give two distinct corners on one edge of the match, while different rows or no match
            // give the same point twice.
            PointF[] ptCollection = new PointF[2];
            RectangleF curSegStart;
            BarSegment toSegment;

            // GetBestSegmentMatch may return null, and that case is handled first in each
            // dimension.
            toSegment = bar.GetBestSegmentMatch(seg);
            if (axis.Dimension == DimensionEnum.X)
            {
                if (toSegment == null)
                {
                    // With no match, the line goes to the bar's own rectangle: its top-left on X,
                    // or its bottom-left on Y.
                    curSegStart = new RectangleF(bar.Location, bar.Size);
                    ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.TopLeft);
                    ptCollection[1] = ptCollection[0];
                }
                else
                {
                    curSegStart = new RectangleF(toSegment.Location, toSegment.Size);
                    // On X: equal rows give the match's bottom-left then top-left. A seg row below
                    // the match gives the bottom-left twice, and a seg row above it gives the
                    // top-left twice. Example: seg.RowIndex 0 and match RowIndex 2 give the
                    // bottom-left twice.
                    if (seg.RowIndex == toSegment.RowIndex)
                    {
                        ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.BottomLeft);
                        ptCollection[1] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.TopLeft);
                    }
                    else if (seg.RowIndex < toSegment.RowIndex)
                    {
                        ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.BottomLeft);
                        ptCollection[1] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.BottomLeft);
                    }
                    else
                    {
                        ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.TopLeft);
                        ptCollection[1] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.TopLeft);
                    }
                }
            }
            else // DimensionEnum.Y
            {
                if (toSegment == null)
                {
                    curSegStart = new RectangleF(bar.Location, bar.Size);
                    ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.BottomLeft);
                    ptCollection[1] = ptCollection[0];
                }
                else
                {
                    curSegStart = new RectangleF(toSegment.Location, toSegment.Size);
                    // On Y: equal rows give the match's bottom-left then bottom-right, a lower seg
                    // row gives the bottom-left twice, and a higher seg row gives the bottom-right
                    // twice.
                    if (seg.RowIndex == toSegment.RowIndex)
                    {
                        ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.BottomLeft);
                        ptCollection[1] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.BottomRight);
                    }
                    else if (seg.RowIndex < toSegment.RowIndex)
                    {
                        ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.BottomLeft);
                        ptCollection[1] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.BottomLeft);
                    }
                    else
                    {
                        ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.BottomRight);
                        ptCollection[1] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.BottomRight);
                    }
                }
            }
            return ptCollection;
        }

        private static ConnectionPoint[] CalculateConnectionPoints(CategoricalAxis axis, StackedBar bar, BarSegment seg)
        {
            // This is the ConnectionPoint version of CalculateGaps, used for segment links on
            // bar2. With no match it falls back to the top-most display segment instead of the bar
            // rectangle.
            ConnectionPoint[] ptCollection = new ConnectionPoint[2];
            BarSegment toSegment = null;
            RectangleF curSegStart;

            toSegment = bar.GetBestSegmentMatch(seg);
            // Xaxis is vertical
            if (axis.Dimension == DimensionEnum.X)
            {
                // No shared bar for this segment
                // so we need to setup to draw to where the topmost segment is
                if (toSegment == null)
                {
                    int count = bar.BarsSegmentsDisplayOrder.Count;
                    BarSegment topMostSeg = null;

                    if (count > 0)
                    {
                        topMostSeg = bar.BarsSegmentsDisplayOrder[count - 1] as BarSegment;
                    }
                    else
                    {
                        topMostSeg = CreateBarSegmentFromCascadeBar(bar);
                    }

                    // The fallback anchors both links on one corner: the top-left on X here, the
                    // bottom-left on Y below.
                    ptCollection[0] = topMostSeg.GetConnectionPoint(RectPointEnum.TopLeft);
                    ptCollection[1] = ptCollection[0];
                }

                if (toSegment != null)
                {
                    curSegStart = new RectangleF(toSegment.Location, toSegment.Size);
                    
                    // Draw to either half of the segment dependant upon the RowIndex of the point of the segment
                    // we are drawing from
                    if (seg.RowIndex == toSegment.RowIndex)
                    {
                        ptCollection[0] = toSegment.GetConnectionPoint(RectPointEnum.BottomLeft);
                        ptCollection[1] = (ConnectionPoint) toSegment.GetConnectionPoint(RectPointEnum.TopLeft);
                    }
                    else if (seg.RowIndex < toSegment.RowIndex)
                    {
                        ptCollection[0] = toSegment.GetConnectionPoint(RectPointEnum.BottomLeft);
                        ptCollection[1] = toSegment.GetConnectionPoint(RectPointEnum.BottomLeft);
                    }
                    else
                    {
                        ptCollection[0] = toSegment.GetConnectionPoint(RectPointEnum.TopLeft);
                        ptCollection[1] = toSegment.GetConnectionPoint(RectPointEnum.TopLeft);
                    }
                }
            }
            else // xAxis.Dimension == DimensionEnum.Y
            {
                if (toSegment == null)
                {
                    int count = bar.BarsSegmentsDisplayOrder.Count;
                    BarSegment topMostSeg = null;

                    if (count > 0)
                    {
                        topMostSeg = bar.BarsSegmentsDisplayOrder[count - 1] as BarSegment;
                    }
                    else
                    {
                        topMostSeg = CreateBarSegmentFromCascadeBar(bar);
                    }

                    ptCollection[0] = topMostSeg.GetConnectionPoint(RectPointEnum.BottomLeft);
                    ptCollection[1] = ptCollection[0];
                }

                if (toSegment != null)
                {
                    curSegStart = new RectangleF(toSegment.Location, toSegment.Size);
                    if (seg.RowIndex == toSegment.RowIndex)
                    {
                        ptCollection[0] = toSegment.GetConnectionPoint(RectPointEnum.BottomLeft);
                        ptCollection[1] = toSegment.GetConnectionPoint(RectPointEnum.BottomRight);
                    }
                    else if (seg.RowIndex >= toSegment.RowIndex)
                    {
                        // Equality was tested just before, so this branch receives only a seg row
                        // above the match, and both links go to its bottom-right.
                        ptCollection[0] = toSegment.GetConnectionPoint(RectPointEnum.BottomRight);
                        ptCollection[1] = toSegment.GetConnectionPoint(RectPointEnum.BottomRight);
                    }
                    else
                    {
                        ptCollection[0] = toSegment.GetConnectionPoint(RectPointEnum.BottomLeft);
                        ptCollection[1] = (ConnectionPoint)toSegment.GetConnectionPoint(RectPointEnum.BottomLeft);
                    }
                }
            }
            return ptCollection;
        }

        private static ConnectionPoint[] CalculateBar1ConnectionPoints(CategoricalAxis axis, StackedBar bar, BarSegment seg)
        {
            ConnectionPoint[] ptCollection = new ConnectionPoint[2];
            BarSegment toSegment;
            RectangleF curSegStart;

            toSegment = bar.GetBestSegmentMatch(seg); 
            // Xaxis is vertical
            if (axis.Dimension == DimensionEnum.X)
            {
                // No shared bar for this segment
                // so we need to setup to draw to where the topmost segment is
                if (toSegment == null)
                {
                    int countInBar1 = bar.BarsSegmentsDisplayOrder.Count;

                    BarSegment topMostSeg = null;
                    
                    if (countInBar1 > 0)
                    {
                        topMostSeg = bar.BarsSegmentsDisplayOrder[countInBar1 - 1] as BarSegment;
                    }
                    else
                    {
                        topMostSeg = CreateBarSegmentFromCascadeBar(bar);
                    }

                    ptCollection[0] = topMostSeg.GetConnectionPoint(RectPointEnum.TopRight);
                    ptCollection[1] = ptCollection[0];
                }

                if (toSegment != null)
                {
                    curSegStart = new RectangleF(toSegment.Location, toSegment.Size);
                    // A higher seg row goes to the match's top-right and a lower one to its
                    // bottom-right. With equal rows neither branch runs, so both entries stay null
                    // and the caller makes no link.
                    if (seg.RowIndex > toSegment.RowIndex)
                    {
                        ptCollection[0] = toSegment.GetConnectionPoint(RectPointEnum.TopRight);
                        ptCollection[1] = toSegment.GetConnectionPoint(RectPointEnum.TopRight);
                    }
                    else if (seg.RowIndex < toSegment.RowIndex)
                    {
                        ptCollection[0] = toSegment.GetConnectionPoint(RectPointEnum.BottomRight);
                        ptCollection[1] = toSegment.GetConnectionPoint(RectPointEnum.BottomRight);
                    }
                }
            }
            else // xAxis.Dimension == DimensionEnum.Y
            {
                // No shared bar for this segment
                // so we need to setup to draw to where the topmost segment is
                if (toSegment == null)
                {
                    int countInBar1 = bar.BarsSegmentsDisplayOrder.Count;

                    BarSegment topMostSeg = null;

                    if (countInBar1 > 0)
                    {
                        topMostSeg = bar.BarsSegmentsDisplayOrder[countInBar1 - 1] as BarSegment;
                    }
                    else
                    {
                        topMostSeg = CreateBarSegmentFromCascadeBar(bar);
                    }

                    ptCollection[0] = topMostSeg.GetConnectionPoint(RectPointEnum.TopRight);
                    ptCollection[1] = ptCollection[0];
                }

                if (toSegment != null)
                {
                    curSegStart = new RectangleF(toSegment.Location, toSegment.Size);
                    
                    // On Y a higher seg row goes to the top-right and a lower one to the top-left.
                    // Equal rows again leave both entries null.
                    if (seg.RowIndex > toSegment.RowIndex)
                    {
                        ptCollection[0] = toSegment.GetConnectionPoint(RectPointEnum.TopRight);
                        ptCollection[1] = toSegment.GetConnectionPoint(RectPointEnum.TopRight);
                    }
                    else if (seg.RowIndex < toSegment.RowIndex)
                    {
                        ptCollection[0] = toSegment.GetConnectionPoint(RectPointEnum.TopLeft);
                        ptCollection[1] = toSegment.GetConnectionPoint(RectPointEnum.TopLeft);
                    }
                }
            }
            return ptCollection;
        }

        private static PointF[] CalculateBar1Gaps(CategoricalAxis axis, StackedBar bar, BarSegment seg)
        {
            // This is the PointF version used by CreateComparisonLines for bar2-to-bar1 lines.
            // Unlike CalculateBar1ConnectionPoints, equal rows here do return two distinct
            // corners.
            PointF[] ptCollection = new PointF[2];
            BarSegment toSegment;
            RectangleF curSegStart;

            toSegment = bar.GetBestSegmentMatch(seg);
            // Xaxis is vertical
            if (axis.Dimension == DimensionEnum.X)
            {
                // No shared bar for this segment
                // so we draw to the bar itself
                if (toSegment == null)
                {
                    // With no match, both points are the top-right corner of bar's rectangle, on
                    // either dimension.
                    curSegStart = new RectangleF(bar.Location, bar.Size);
                    ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.TopRight);
                    ptCollection[1] = ptCollection[0];
                }

                if (toSegment != null)
                {
                    curSegStart = new RectangleF(toSegment.Location, toSegment.Size);
                    // On X: equal rows give the bottom-right then top-right of the match, a higher
                    // seg row gives the top-right twice, and a lower one gives the bottom-right
                    // twice.
                    if (seg.RowIndex == toSegment.RowIndex)
                    {
                        ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.BottomRight);
                        ptCollection[1] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.TopRight);
                    }
                    else if (seg.RowIndex > toSegment.RowIndex)
                    {
                        ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.TopRight);
                        ptCollection[1] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.TopRight);
                    }
                    else
                    {
                        ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.BottomRight);
                        ptCollection[1] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.BottomRight);
                    }
                }
            }
            else // xAxis.Dimension == DimensionEnum.Y
            {
                // No shared bar for this segment
                // so we draw to the bar itself
                if (toSegment == null)
                {
                    curSegStart = new RectangleF(bar.Location, bar.Size);
                    ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.TopRight);
                    ptCollection[1] = ptCollection[0];
                }

                if (toSegment != null)
                {
                    curSegStart = new RectangleF(toSegment.Location, toSegment.Size);
                    // On Y: equal rows give the top-left then top-right, a higher seg row gives
                    // the top-right twice, and a lower one gives the top-left twice.
                    if (seg.RowIndex == toSegment.RowIndex)
                    {
                        ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.TopLeft);
                        ptCollection[1] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.TopRight);
                    }
                    else if (seg.RowIndex > toSegment.RowIndex)
                    {
                        ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.TopRight);
                        ptCollection[1] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.TopRight);
                    }
                    else
                    {
                        ptCollection[0] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.TopLeft);
                        ptCollection[1] = ObjectSelectionGraphics.CalculatePoint(curSegStart, RectPointEnum.TopLeft);
                    }
                }
            }
            return ptCollection;
        }

        /// <summary>
        /// When there isn't a segment for a given bar, this is used to create a BarSegment 
        /// for the given bar so that certain functions can work.
        /// </summary>
        /// <param name="bar">Bar the segment is for</param>
        /// <returns>BarSegment</returns>
        private static BarSegment CreateBarSegmentFromCascadeBar(StackedBar bar)
        {
            // Returns null when bar holds no BarSegment with AbsValue 0. Callers then dereference
            // the result, so that case ends in the caller's catch.
            BarSegment bseg = null;

            // find a segment with a zero value in it
            foreach (ISegment seg in bar.SegmentList.Values)
            {
                // The first qualifying segment in the enumeration order of SegmentList.Values is
                // used.
                if (seg.AbsValue == 0 && seg is BarSegment)
                {
                    bseg = seg as BarSegment;
                    break;
                }
            }

            if(bseg != null)
            {
                // The clone is given the same series, attached to bar, and given the bar's full
                // location and size, so corner and connection-point lookups on it give the bar's
                // own corners.
                bseg = (BarSegment)bseg.Clone();
                bseg.SetSeries(bseg.Series);
                bseg.SetBar(bar);

                bseg.Location = new PointF(bar.Location.X, bar.Location.Y);
                bseg.Size = new SizeF(bar.Size.Width, bar.Size.Height);
            }

            return bseg;
        }

        /// <summary>
        /// Sets the data-table format and number format of the series at rowIndex. Any failure,
        /// such as a missing series, reaches the caller.
        /// </summary>
        public static void SetSeriesAsDataRow(IDataTable chart, int rowIndex,
            DataTableFormatEnum tableType, NumberFormat nf)
        {
            try
            {
                ISeries series = chart.GetSeries(rowIndex);

                series.DataTableFormat = tableType;
                series.DataTableEntry.NumberFormat = nf;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Sets the data-table format, the number format and the total text of the bar at
        /// barColIndex.
        /// </summary>
        public static void SetBarAsDataColumn(IDataTable chart, int barColIndex,
            DataTableFormatEnum tableType, NumberFormat nf, string total)
        {
            try
            {
                IDataPointBar dpbar = chart.GetBar(barColIndex);

                dpbar.DataTableFormat = tableType;

                dpbar.DataTableBarEntry.NumberFormat = nf;
                // A null total is stored as an empty string, so TotalText is never set to null
                // here.
                if( total != null )
                {
                    dpbar.DataTableBarEntry.TotalText = total;
                }
                else
                {
                    dpbar.DataTableBarEntry.TotalText = "";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static bool DataColumnExists(IDataTable chart)
        {
            // Returns true when there is at least one vertical table entry.
            return chart.GetVerticalTableEntries().Count > 0;
        }

        public static bool DataRowExists(IDataTable chart)
        {
            // Returns true when there is at least one horizontal table entry.
            return chart.GetHorizontalTableEntries().Count > 0;
        }

        /// <summary>
        /// Asks each bar in list order and returns the first non-null hit, so earlier bars win
        /// where they overlap. It returns null for an empty list or when no bar is hit, and every
        /// element must implement IStackedBar.
        /// </summary>
        public static ISelectable HitTestBarSegments(PointF pt, ArrayList bars)
        {
            foreach (IStackedBar bar in bars)
            {
                ISelectable sel = bar.HitTestBarSegments(pt);

                if (sel != null)
                {
                    return sel;
                }
            }
            return null;
        }
    }
}
