/*
 * Draws and edits a comparison line that joins two bars (stacked charts) or two segments (cluster
 * and line charts) as a three-leg bracket: out from the start point, across at a common offset,
 * and back to the end point with an arrowhead. SetBoundaryPoints fixes the raw end points, and
 * CalculateLinePosition moves them along the value axis and sets OffSet so the crossing run clears
 * every bar, segment and total label between the ends. GetHigherLine and CalculateForcedOffset
 * then stack the crossing run away from a line that joins the same pair. Dragging goes through
 * three steps: GhostLinePosition records the ghost position and mode, Draw paints the ghost, and
 * RepositionLine commits it on release, either into MovedOffset or by moving an end to another
 * bar. Whenever an end changes, the line is removed from and inserted into its bars' or segments'
 * line collections. Vertical and horizontal charts mirror each other, so Y with minimum becomes X
 * with maximum throughout.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Runtime;


namespace Wizard2004
{
    #region BarComparisonLine

    /// <summary>
    /// Represents several kind of lines used for comparisons.
    /// A line joins two points in the chart area. These points can be bars or segments.
    /// </summary>
    public partial class BarComparisonLine : WizardGrowthLine
    {
        /// <summary>
        /// Shared by every instance. Initialize takes the current value and then increments it, so
        /// lines get IDs 1, 2, 3 in the order they are initialized.
        /// </summary>
        private static long lineIDcReference = 1;

        /// <summary>
        /// A coordinate on the value axis (Y in vertical charts, X in horizontal ones) set by
        /// CalculateLinePosition. DrawingStartPoint uses it in place of startPoint's own coordinate
        /// on that axis.
        /// </summary>
        private float drawingStartPointOffset; // to calculate drawing point of start point.

        /// <summary>
        /// The end-point counterpart of drawingStartPointOffset, read by DrawingEndPoint. It is
        /// also written only in CalculateLinePosition.
        /// </summary>
        private float drawingEndPointOffset; // to calculate drawing point of end point.

        /// <summary>
        /// Written by RepositionLine when the crossing run is dragged, and reset to zero on a bar
        /// change or by SetStatus(Automatic). The auxiliary points subtract it in vertical charts
        /// and add it in horizontal ones.
        /// </summary>
        protected float movedOffset; // value to translate between line drawing offset and offset where line was when automatic positioning.

        /// <summary>
        /// CalculateLinePosition uses the full value as the gap in line charts and a third of it
        /// otherwise. It also uses it as the minimum distance between the crossing run and the
        /// nearer end. ValidMovingArea uses the same distance as the limit for a crossing-run drag.
        /// </summary>
        private float lineArea; // Space between bars or segments and cluster of lines.

        /// <summary>
        /// Assigned from lineIDcReference in Initialize; the LineId setter can overwrite it.
        /// </summary>
        private long lineID; // line identifier

        #region GhostPoints

        #region (ghostStartPoint)
        /// <summary>
        /// Keeps DrawingStartPoint's coordinate across the value axis and takes ghostOffset along
        /// it. During a crossing-run drag, Draw joins this point to gep to show where the run would
        /// land.
        /// </summary>
        private PointF gsp
        {
            get // returns ghost points obtained from ghost offset and start point
            {
                if (IsVerticalChart)
                {
                    return new PointF(DrawingStartPoint.X, ghostOffset);
                }
                else
                {
                    return new PointF(ghostOffset, DrawingStartPoint.Y);
                }
            }
        }
        #endregion
        #region (ghostEndPoint)
        /// <summary>
        /// Built like gsp but from DrawingEndPoint, so the ghost crossing run between gsp and gep
        /// lies at the single coordinate ghostOffset.
        /// </summary>
        private PointF gep
        {
            get // returns ghost points obtained from ghost offset and end point
            {
                if (IsVerticalChart)
                {
                    return new PointF(DrawingEndPoint.X, ghostOffset);
                }
                else
                {
                    return new PointF(ghostOffset, DrawingEndPoint.Y);
                }
            }
        }

        #endregion

        #region DefaultStartPoint, DefaultEndPoint

        /// <summary>
        /// A plain copy of startPoint, without the value-axis coordinate that DrawingStartPoint
        /// substitutes. GetSegmentPoint tests this start-to-end line against label and segment
        /// edges.
        /// </summary>
        protected override PointF DefaultStartPoint
        {
            get
            {
                // A new PointF is built from the fields, so callers get a value copy of
                // startPoint.
                return new PointF(startPoint.X, startPoint.Y);
            }
        }

        /// <summary>
        /// The end-point counterpart of DefaultStartPoint, used together with it in the crossing
        /// tests in GetSegmentPoint.
        /// </summary>
        protected override PointF DefaultEndPoint
        {
            get
            {
                // A value copy of endPoint, as in DefaultStartPoint.
                return new PointF(endPoint.X, endPoint.Y);
            }
        }

        #endregion

        #endregion

        #region LineId property

        /// <summary>
        /// Line identifier.
        /// </summary>
        public long LineId
        {
            // Returns the ID assigned in Initialize, or whatever the setter last stored.
            get
            {
                return lineID;
            }

            // Overwrites the ID without touching lineIDcReference, so IDs set here can repeat
            // automatically assigned ones.
            set
            {
                lineID = value;
            }
        }

        #endregion

        #region MovedOffset

        /// <summary>
        /// Return the translated value of offset
        /// </summary>
        public float MovedOffset
        {
            // Returns the drag displacement stored by RepositionLine, or zero in automatic status.
            get
            {
                return movedOffset;
            }

            // Both auxiliary points read this value on every call, so setting it moves the
            // crossing run the next time the line is drawn or hit-tested.
            set
            {
                movedOffset = value;
            }
        }

        #endregion

        #region PointAuxiliaryStart, PointAuxiliaryEnd

        /// <summary>
        /// Start Point refreshed to draw grown lines
        /// </summary>
        public override PointF DrawingStartPoint
        {
            // In a vertical chart, X comes from startPoint and Y from drawingStartPointOffset. For
            // example, startPoint (1200, 3000) with an offset of 2700 gives (1200, 2700). Until
            // CalculateLinePosition runs, the offset keeps the field default of zero.
            get
            {
                if (IsVerticalChart)
                {
                    return new PointF(startPoint.X, drawingStartPointOffset);
                }
                else
                {
                    return new PointF(drawingStartPointOffset, startPoint.Y);
                }
            }
        }

        /// <summary>
        /// End Point refreshed to draw grown lines
        /// </summary>
        public override PointF DrawingEndPoint
        {
            // Mirrors DrawingStartPoint for the end. In horizontal charts, Y comes from endPoint
            // and X from drawingEndPointOffset.
            get
            {
                if (IsVerticalChart)
                {
                    return new PointF(endPoint.X, drawingEndPointOffset);
                }
                else
                {
                    return new PointF(drawingEndPointOffset, endPoint.Y);
                }
            }
        }

        /// <summary>
        /// Auxiliary point located between line's and bar's start point
        /// </summary>
        public virtual PointF AuxiliaryStartPoint
        {
            // The corner where the start leg meets the crossing run. In vertical charts Y = OffSet
            // - MovedOffset - forcedOffset. For example, OffSet 1000, MovedOffset 200 and
            // forcedOffset 50 give Y 750, further to the smaller-Y side where
            // CalculateLinePosition places the run. In horizontal charts the two terms are added
            // to OffSet instead.
            get
            {
                if (IsVerticalChart)
                {
                    return new PointF(DrawingStartPoint.X, OffSet - this.MovedOffset - forcedOffset);
                }
                else
                {
                    return new PointF(OffSet + this.MovedOffset + forcedOffset, DrawingStartPoint.Y);
                }
            }
        }

        /// <summary>
        /// Auxiliary point located between line's and bar's end point
        /// </summary>
        public virtual PointF AuxiliaryEndPoint
        {
            // Uses the same value-axis expression as AuxiliaryStartPoint, so the crossing run
            // between the two auxiliary points stays parallel to the category axis.
            get
            {
                if (IsVerticalChart)
                {
                    return new PointF(DrawingEndPoint.X, OffSet - this.MovedOffset - forcedOffset);
                }
                else
                {
                    return new PointF(OffSet + this.MovedOffset + forcedOffset, DrawingEndPoint.Y);
                }
            }
        }

        #endregion

        #region BarDifference

        /// <summary>
        /// The actual bar difference between two bars according to their position
        /// </summary>
        /// <returns>
        /// Returns positive value for lines from right to left.
        /// Returns negative value for lines from left to right.
        /// </returns>
        public int BarDifference
        {
            // For example, a start bar with DisplayOrder 5 and an end bar with DisplayOrder 2 give
            // 3.
            get
            {
                // Both startBar and endBar are dereferenced, so this needs both ends to be set.
                return startBar.DisplayOrder - endBar.DisplayOrder;
            }
        }

        #endregion

        #region BarComparisonLinesDefaultNumberFormat

        /// <summary>
        /// Standard format.
        /// </summary>
        public static NumberFormat BarComparisonLinesDefaultNumberFormat
        {
            // Each access builds a new NumberFormat, so a caller can change the returned object
            // without affecting other lines.
            get
            {
                return new NumberFormat(false);
            }
        }

        #endregion

        #region BarComparisonLinesDefaultPercentNumberFormat

        /// <summary>
        /// Percent format.
        /// </summary>
        public static NumberFormat BarComparisonLinesDefaultPercentNumberFormat
        {
            // Like the standard format, this builds a new object on every access; it differs only
            // in the flag passed to the NumberFormat constructor.
            get
            {
                return new NumberFormat(true);
            }
        }

        #endregion

        #region Clone()

        /// <summary>
        /// Returns a new instance of this object.
        /// </summary>
        /// <returns>Cloned object.</returns>
        public override object Clone()
        {
            // Delegates to the constructor that takes an existing BarComparisonLine.
            return new BarComparisonLine(this);
        }

        #endregion

        #region DrawSelectionMarkers(Graphics g)

        /// <summary>
        /// Draws the selection markers for a selected line.
        /// </summary>
        /// <param name="g">The Graphics object to draw on.</param>
        public override void DrawSelectionMarkers(Graphics g)
        {
            // Exceptions are handed to WizDrawingUtilities.DrawingError and not rethrown, so a
            // marker failure does not stop the rest of the paint.
            try
            {
                if (selected)
                {
                    // While an end is being dragged, the marker for that end follows the ghost
                    // position and the other marker stays on the real drawing point.
                    if (inStartBarGhostMoveMode)
                    {
                        ObjectSelectionGraphics.DrawSelectionGhostPoints(g, new PointF[] { ghostStartBarPosition, this.DrawingEndPoint });
                    }
                    else if (inEndBarGhostMoveMode)
                    {
                        ObjectSelectionGraphics.DrawSelectionGhostPoints(g, new PointF[] { this.DrawingStartPoint, ghostEndBarPosition });
                    }
                    else
                        ObjectSelectionGraphics.DrawSelectionGhostPoints(g, new PointF[] { this.DrawingStartPoint, this.DrawingEndPoint });
                }
            }
            catch (Exception exc)
            {
                WizDrawingUtilities.DrawingError(exc);
            }
        }

        #endregion

        #region Draw(Graphics g)

        /// <summary>
        /// Draws this object on the Graphics object provided.
        /// </summary>
        /// <param name="g">The Graphics object to draw on.</param>
        public override void Draw(Graphics g)
        {
            // These three values stay zero unless the base pen has a custom end cap. They are
            // passed to DrawEndArrowCap on every path below.
            float tickLength, endCapUnit, clipToLine;
            PointF startGhostPoint, middleStartGhostPoint, middleEndGhostPoint, endGhostPoint;
            GraphicsPath ghostPath;

            try
            {
                if (visible)
                {
                    // pen is this class's style pen with a round cap and draws the legs. wizPen
                    // comes from the base GetPen; its cap and width size the arrowhead and its
                    // colour fills the brush. All four objects are disposed when the block ends.
                    using (Pen penGhost = this.GetGhostPen())
                        using (Pen pen = this.GetPen())
                            using (Pen wizPen = base.GetPen())
                                using (Brush brush = new System.Drawing.SolidBrush(wizPen.Color))
                                {
                                    endCapUnit = 0;
                                    clipToLine = 0;
                                    tickLength = 0F;

                                    // The arrowhead size comes from the cap's width scale. For
                                    // example, a scale of 3 with a converted width of 40 gives
                                    // endCapUnit 120, clipToLine 60 and tickLength 40.
                                    if (wizPen.EndCap == LineCap.Custom)
                                    {
                                        // The cast assumes that a Custom end cap on this pen is an
                                        // AdjustableArrowCap; any other custom cap type would
                                        // throw here, and the exception would reach DrawingError.
                                        float scale = ((AdjustableArrowCap)wizPen.CustomEndCap).WidthScale;
                                        endCapUnit = scale * Conv.PointToHimetrics(wizPen.Width);
                                        clipToLine = scale * Conv.PointToHimetrics(wizPen.Width) / 2;
                                        tickLength = Conv.PointToHimetrics(wizPen.Width);
                                        // Only wizPen is changed here. pen, which draws the legs,
                                        // keeps its round cap, and the arrowhead is drawn
                                        // separately by DrawEndArrowCap.
                                        wizPen.EndCap = LineCap.Flat;
                                    }

                                    // Ghost drawing has two kinds: dragging the crossing run,
                                    // which uses gsp and gep, and dragging one end to another bar,
                                    // which builds four points.
                                    if (IsInGhostMoveMode)
                                    {
                                        startGhostPoint = PointF.Empty;
                                        middleStartGhostPoint = PointF.Empty;
                                        middleEndGhostPoint = PointF.Empty;
                                        endGhostPoint = PointF.Empty;

                                        // The real end points are joined through gsp and gep, so
                                        // only the crossing run moves with the mouse. The
                                        // arrowhead is drawn on the last leg, from gep to the end.
                                        if (inHorizontalGhostMoveMode || inVerticalGhostMoveMode)
                                        {
                                            ghostPath = new GraphicsPath();
                                            ghostPath.AddLine(DrawingStartPoint, gsp);
                                            ghostPath.AddLine(gsp, gep);
                                            ghostPath.AddLine(gep, DrawingEndPoint);
                                            WizDrawingUtilities.DrawPath(g, pen, ghostPath, false);
                                            WizDrawingUtilities.DrawEndArrowCap(g, brush, gep, DrawingEndPoint, endCapUnit, clipToLine, tickLength);
                                        }
                                        else
                                        {
                                            // The new start is the ghost position. The crossing
                                            // run keeps the clearance the current start leg has
                                            // from OffSet. For example, in a vertical chart with
                                            // DrawingStartPoint.Y 900, OffSet 700 and ghost Y 850,
                                            // the run is drawn at Y 650.
                                            if (inStartBarGhostMoveMode)
                                            {
                                                startGhostPoint = new PointF(ghostStartBarPosition.X, ghostStartBarPosition.Y);
                                                endGhostPoint = new PointF(DrawingEndPoint.X, DrawingEndPoint.Y);

                                                if (this.IsVerticalChart)
                                                {
                                                    // This uses OffSet directly and not the auxiliary
                                                    // points, so MovedOffset and forcedOffset do not
                                                    // show in this ghost.
                                                    middleStartGhostPoint = new PointF(ghostStartBarPosition.X, ghostStartBarPosition.Y - Math.Abs(DrawingStartPoint.Y - OffSet));
                                                    middleEndGhostPoint = new PointF(DrawingEndPoint.X, ghostStartBarPosition.Y - Math.Abs(DrawingStartPoint.Y - OffSet));
                                                }
                                                else
                                                {
                                                    // In horizontal charts the clearance is added on X:
                                                    // the ghost X plus |OffSet - DrawingStartPoint.X|,
                                                    // with the end side keeping the real end's Y.
                                                    middleStartGhostPoint = new PointF(ghostStartBarPosition.X + Math.Abs(OffSet - DrawingStartPoint.X), ghostStartBarPosition.Y);
                                                    middleEndGhostPoint = new PointF(ghostStartBarPosition.X + Math.Abs(OffSet - DrawingStartPoint.X), this.DrawingEndPoint.Y);
                                                }
                                            }
                                            else if (inEndBarGhostMoveMode)
                                            {
                                                // The mirror case: the start stays where it is and
                                                // the clearance is measured from the current end leg
                                                // and applied at the ghost end position.
                                                startGhostPoint = new PointF(DrawingStartPoint.X, DrawingStartPoint.Y);
                                                endGhostPoint = new PointF(ghostEndBarPosition.X, ghostEndBarPosition.Y);

                                                if (this.IsVerticalChart)
                                                {
                                                    middleStartGhostPoint = new PointF(DrawingStartPoint.X, ghostEndBarPosition.Y - Math.Abs(this.DrawingEndPoint.Y - OffSet));
                                                    middleEndGhostPoint = new PointF(ghostEndBarPosition.X, ghostEndBarPosition.Y - Math.Abs(this.DrawingEndPoint.Y - OffSet));
                                                }
                                                else
                                                {
                                                    middleStartGhostPoint = new PointF(ghostEndBarPosition.X + Math.Abs(OffSet - this.DrawingEndPoint.X), DrawingStartPoint.Y);
                                                    middleEndGhostPoint = new PointF(ghostEndBarPosition.X + Math.Abs(OffSet - this.DrawingEndPoint.X), ghostEndBarPosition.Y);
                                                }
                                            }

                                            // If neither end-drag flag is set, the four points
                                            // stay PointF.Empty from above, and the path collapses
                                            // to the origin.
                                            ghostPath = new GraphicsPath();
                                            ghostPath.AddLine(startGhostPoint, middleStartGhostPoint);
                                            ghostPath.AddLine(middleStartGhostPoint, middleEndGhostPoint);
                                            ghostPath.AddLine(middleEndGhostPoint, endGhostPoint);
                                            WizDrawingUtilities.DrawPath(g, pen, ghostPath, false);
                                            // The arrowhead sits on the leg into the ghost or real
                                            // end point, and DrawGhostRect is then drawn over the
                                            // path.
                                            WizDrawingUtilities.DrawEndArrowCap(g, brush, middleEndGhostPoint, endGhostPoint, endCapUnit, clipToLine, tickLength);
                                            this.DrawGhostRect(g);
                                        }
                                    }
                                    else
                                    {
                                        // This is the normal drawing: from the start point through
                                        // both auxiliary points to the end point, with the
                                        // arrowhead on the final leg.
                                        using (GraphicsPath path2 = new GraphicsPath())
                                        {
                                            path2.AddLine(DrawingStartPoint, AuxiliaryStartPoint);
                                            path2.AddLine(AuxiliaryStartPoint, AuxiliaryEndPoint);
                                            path2.AddLine(AuxiliaryEndPoint, DrawingEndPoint);
                                            WizDrawingUtilities.DrawPath(g, pen, path2, false);
                                            WizDrawingUtilities.DrawEndArrowCap(g, brush, AuxiliaryEndPoint, DrawingEndPoint, endCapUnit, clipToLine, tickLength);
                                        }
                                    }
                                }

                    // Markers are drawn after the line so they sit on top of it. This happens
                    // outside the pen block, so those pens are already disposed.
                    if (selected)
                        this.DrawSelectionMarkers(g);
                }
            }
            catch (Exception exc)
            {
                WizDrawingUtilities.DrawingError(exc);
            }
        }

        #endregion

        #region Contains(PointF point)

        /// <summary>
        /// Determines wether a specified point is contained by the object. The point's
        /// also must be visible on the graphics provided since it is transformed to
        /// Device coordinates.
        /// </summary>
        /// <param name="point">The Point in Logical coordinates to check.</param>
        /// <returns>True if the point is contained by the object, False otherwise or if the object is Invisible.</returns>
        public override bool Contains(PointF point)
        {
            // Builds the same three-leg path that Draw paints outside ghost mode, so a hit follows
            // the drawn shape and not the ghost.
            Graphics g;
            GraphicsPath path;
            Pen hitTestPen;

            // The session's metafile Graphics supplies the transform that IsOutlineVisible and
            // IsVisible use to test the logical point.
            g = Session.MetafileGraphics.Graphics;

            path = new GraphicsPath();
            path.AddLine(DrawingStartPoint, AuxiliaryStartPoint);
            path.AddLine(AuxiliaryStartPoint, AuxiliaryEndPoint);
            path.AddLine(AuxiliaryEndPoint, DrawingEndPoint);

            // Widen is skipped for an empty path. With the width converted by Conv.ToHiMetrics, a
            // point counts as a hit anywhere within the stroke's width.
            if (!path.IsEmpty())
            {
                using (Pen pen = this.GetPen())
                {
                    pen.Width = Conv.ToHiMetrics(pen.Width);
                    path.Widen(pen);
                }
            }

            // The pen taken from WizardPens.HitTestPen is disposed in the finally block even when
            // the return statement exits early.
            hitTestPen = WizardPens.HitTestPen;
            try
            {
                // The point hits if it lies on the widened outline, within HitTestPen's tolerance,
                // or inside the widened area.
                return path.IsOutlineVisible(point, hitTestPen, g) || path.IsVisible(point, g);
            }
            finally
            {
                if (hitTestPen != null)
                    ((IDisposable)hitTestPen).Dispose();
            }
        }

        #endregion

        #region Contains(PointF point, AdornmentLineActions action)

        /// <summary>
        /// Determines wether a specified point is contained by the object. The point's
        /// also must be visible on the graphics provided since it is transformed to
        /// Device coordinates.
        /// </summary>
        /// <param name="point">The Point in Logical coordinates to check.</param>
        /// <param name="action">The action performed when clicking on the line.</param>
        /// <returns>True if the point is contained by the object, False otherwise or if the object is Invisible.</returns>
        public virtual bool Contains(PointF point, out AdornmentLineActions action)
        {
            // The three legs are tested in order: start leg, end leg, then crossing run, and the
            // first hit decides the action. Only the crossing run returns a move action; a hit on
            // either leg returns true with None, and no hit returns false with None.
            Graphics g;
            GraphicsPath startPath, endPath, middlePath;
            Pen hitTestPen;

            g = Session.MetafileGraphics.Graphics;

            // Preset so that every return, including the false at the end, leaves the out
            // parameter at None unless the crossing run is hit.
            action = AdornmentLineActions.None;

            startPath = new GraphicsPath();
            startPath.AddLine(DrawingStartPoint, AuxiliaryStartPoint);
            if (!startPath.IsEmpty())
            {
                using (Pen pen = this.GetPen())
                {
                    startPath.Widen(pen);
                }
            }

            hitTestPen = WizardPens.HitTestPen;
            try
            {
                if (startPath.IsOutlineVisible(point, hitTestPen, g) || startPath.IsVisible(point, g))
                {
                    action = AdornmentLineActions.None;
                    return true;
                }
            }
            finally
            {
                if (hitTestPen != null)
                    ((IDisposable)hitTestPen).Dispose();
            }

            // The end leg goes from AuxiliaryEndPoint to DrawingEndPoint and is widened by the
            // converted pen width.
            endPath = new GraphicsPath();
            endPath.AddLine(AuxiliaryEndPoint, DrawingEndPoint);
            if (!endPath.IsEmpty())
            {
                using (Pen pen = this.GetPen())
                {
                    pen.Width = Conv.ToHiMetrics(pen.Width);
                    endPath.Widen(pen);
                }
            }

            // A fresh hit-test pen is taken for this test and disposed by the using block.
            using (Pen endHitTestPen = WizardPens.HitTestPen)
            {
                if (endPath.IsOutlineVisible(point, endHitTestPen, g) || endPath.IsVisible(point, g))
                {
                    action = AdornmentLineActions.None;
                    return true;
                }
            }

            middlePath = new GraphicsPath();
            middlePath.AddLine(AuxiliaryStartPoint, AuxiliaryEndPoint);
            if (!middlePath.IsEmpty())
            {
                using (Pen pen = this.GetPen())
                {
                    pen.Width = Conv.ToHiMetrics(pen.Width);
                    middlePath.Widen(pen);
                }
            }

            hitTestPen = WizardPens.HitTestPen;
            try
            {
                if (middlePath.IsOutlineVisible(point, hitTestPen, g) || middlePath.IsVisible(point, g))
                {
                    // The action matches the drag the crossing run allows: up and down in vertical
                    // charts, left and right in horizontal ones.
                    action = IsVerticalChart ? AdornmentLineActions.MoveUpDown : AdornmentLineActions.MoveLeftRight;
                    return true;
                }
            }
            finally
            {
                if (hitTestPen != null)
                    ((IDisposable)hitTestPen).Dispose();
            }

            return false;
        }

        #endregion

        #region SetContextMenu()

        /// <summary>
        /// Set Context Menu appearance on bar comparison line.
        /// </summary>
        public override void SetContextMenu()
        {
            // Registers the menu by its resource key with the shell window, for this line
            // instance.
            Shell.Window.SetContextMenuFor(this, "BarCompLineContextMenu");
        }

        #endregion

        #region GetLabelRect(out ContentAlignment contentAlignment, out TextAlignment textAlignment, out RectangleF homeRect)

        /// <summary>
        /// Get label rect and alignment for label in content alignment and text alignment.
        /// </summary>
        /// <param name="contentAlignment">Label Content Alignment</param>
        /// <param name="textAlignment">Label Text Alignment</param>
        /// <param name="homeRect">Label Rect</param>
        public override void GetLabelRect(out ContentAlignment contentAlignment, out TextAlignment textAlignment, out RectangleF homeRect)
        {
            SizeF textSize;
            bool isLabelVisibleInChart;
            float extraMargin;
            PointF homePoint;

            // Unplaced labels are sized from WizLabel.DefaultLabelSize and have their width
            // stretched later. Labels in any other status keep their stored size.
            if (valueLabel.Status == LabelStatusEnum.Unplaced)
            {
                isLabelVisibleInChart = true;
                textSize = WizLabel.DefaultLabelSize;
            }
            else
            {
                isLabelVisibleInChart = false;
                textSize = new SizeF(valueLabel.Size);
            }

            // The label is anchored at the midpoint of the crossing run. For example, auxiliary
            // points (1000, 1000) and (3000, 1000) give the home point (2000, 1000).
            extraMargin = 110;
            homePoint = new PointF((AuxiliaryStartPoint.X + AuxiliaryEndPoint.X) / 2.0F, (AuxiliaryStartPoint.Y + AuxiliaryEndPoint.Y) / 2.0F);

            if (this.IsVerticalChart)
            {
                contentAlignment = ContentAlignment.MiddleCenter;
                textAlignment = TextAlignment.Center;

                // Only unplaced labels get their width reset to run from the home point to
                // rightBorder. For example, with rightBorder 5000 and home X 2000, the width is
                // 3000.
                if (isLabelVisibleInChart) // standard label position
                    textSize.Width = this.rightBorder - homePoint.X; // rect width reset to adjust long labels in chart.

                // The rectangle is centred on the home point's X and ends extraMargin above it.
                // For example, home (2000, 1000) with size 800x300 gives location (1600, 590).
                homeRect = new RectangleF(new PointF(homePoint.X - textSize.Width / 2.0F, homePoint.Y - textSize.Height - extraMargin), textSize);
            }
            else
            {
                // In horizontal charts the label sits to the right of the crossing run and is
                // centred on it vertically.
                contentAlignment = ContentAlignment.MiddleLeft;
                textAlignment = TextAlignment.Center;

                if (isLabelVisibleInChart) // standard label position
                    textSize.Width = this.rightBorder - homePoint.X; // rect width reset to adjust long labels in chart.

                // For example, home (2000, 1000) with size 800x300 gives location (2110, 850): 110
                // to the right, and half the height above the centre.
                homeRect = new RectangleF(new PointF(homePoint.X + extraMargin, homePoint.Y - textSize.Height / 2.0F), textSize);
            }
        }

        #endregion

        #region GetPen()

        /// <summary>
        /// Have to override this function becausea wizPen inherits and we need the
        /// base to a ChartLine type
        /// </summary>
        /// <returns>Planned Pen to draw this object.</returns>
        public override Pen GetPen()
        {
            // Starts from the line style's pen and forces a round end cap. The caller owns the
            // returned pen and must dispose it, as Draw and the Contains methods do with using
            // blocks.
            Pen lPen = this.Style.GetPen();
            lPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            return lPen;
        }

        #endregion

        #region CursorCheck(PointF pt)

        /// <summary>
        /// Returns the proper MGCursor which should be displayed at the point provided.
        /// </summary>
        /// <param name="pt">The point in Logical coordinates to check.</param>
        /// <returns>MGCursor</returns>
        public override MGCursor CursorCheck(PointF pt)
        {
            // Markers are checked first. Over a marker the cursor is SizeWE in vertical charts and
            // SizeNS otherwise, and the out action is not used. Elsewhere, SizeAll needs both the
            // whole-path hit and the crossing-run hit, so a point on either end leg gives NotSet.
            AdornmentLineActions action;

            if (this.HitSelectionMarkers(pt, out action))
            {
                if (IsVerticalChart)
                    return MGCursor.SizeWE;
                else
                    return MGCursor.SizeNS;
            }
            else if (Contains(pt) && this.ContainsForCursor(pt))
                return MGCursor.SizeAll;
            else
                return MGCursor.NotSet;
        }

        /// <summary>
        /// Determines whether the point provided is within the object in a way that is
        /// more convinient to change the cursor.
        /// </summary>
        /// <param name="point">PointF</param>
        /// <returns>If contained the point input</returns>
        protected bool ContainsForCursor(PointF point)
        {
            // Works like Contains but builds only the crossing run between the two auxiliary
            // points. This limits the move cursor to the part that RepositionLine can shift.
            Graphics g;
            GraphicsPath path;
            Pen hitTestPen;

            g = Session.MetafileGraphics.Graphics;

            path = new GraphicsPath();
            path.AddLine(this.AuxiliaryStartPoint, this.AuxiliaryEndPoint);

            if (!path.IsEmpty())
            {
                using (Pen pen = this.GetPen())
                {
                    pen.Width = Conv.ToHiMetrics(pen.Width);

                    path.Widen(pen);
                }
            }

            hitTestPen = WizardPens.HitTestPen;
            try
            {
                return (path.IsOutlineVisible(point, hitTestPen, g) || path.IsVisible(point, g));
            }
            finally
            {
                if (hitTestPen != null)
                    ((IDisposable)hitTestPen).Dispose();
            }
        }
        #endregion

        #region DefaultLineAppearance(IChartPolicy chart)

        /// <summary>
        /// Initializes number formats, arrow size and line style from the chart.
        /// </summary>
        /// <param name="chart">Chart policy</param>
        protected override void DefaultLineAppearance(IChartPolicy chart)
        {
            // Both formats are cloned from the chart, so changes to this line's formats do not
            // reach the chart's shared formats. The casts require the chart to implement
            // IBarComparisonLines and to be a ChartPolicy.
            numFormat = (NumberFormat)((IBarComparisonLines)chart).BarComparisonLinesFormatNumber.Clone();
            pctNumFormat = (NumberFormat)((IBarComparisonLines)chart).BarComparisonLinesPercentNumberFormat.Clone();

            // The arrow size is reset before the style is applied, which happens in the overload
            // that takes the chart's comparison-line style.
            ArrowSize = this.DefaultArrowSize();

            DefaultLineAppearance((ChartLineStyle)((ChartPolicy)chart).ChartAppearance.ChartLines.BarComparisonLines);
        }

        #endregion

        #region Initialize(IChartPolicy chart)

        /// <summary>
        /// Initializes the Bar Comparison Line.
        /// </summary>
        /// <param name="chart">The chart policy.</param>
        public override void Initialize(IChartPolicy chart)
        {
            // The ID is taken before base.Initialize runs, so it is already set during the base
            // initialization.
            lineID = lineIDcReference++;

            base.Initialize(chart);

            // Line charts are never registered here. Stacked charts register the line with both
            // bars, and cluster charts with both segments.
            if (!this.IsLineChart)
            {
                // Each container gets InsertLine and then UpdateBarComparisonLinesCollection, so
                // its collection is refreshed with the new line included.
                if (this.IsStacked)
                {
                    // If either end bar is null, neither bar is registered.
                    if (startBar != null && endBar != null)
                    {
                        ((IBarComparisonLinesContainer)this.startBar).InsertLine(this);
                        ((IBarComparisonLinesContainer)this.startBar).UpdateBarComparisonLinesCollection();

                        ((IBarComparisonLinesContainer)this.endBar).InsertLine(this);
                        ((IBarComparisonLinesContainer)this.endBar).UpdateBarComparisonLinesCollection();
                    }
                }
                else if (startSegment != null && endSegment != null)
                {
                    ((IBarComparisonLinesContainer)this.startSegment).InsertLine(this);
                    ((IBarComparisonLinesContainer)this.startSegment).UpdateBarComparisonLinesCollection();

                    ((IBarComparisonLinesContainer)this.endSegment).InsertLine(this);
                    ((IBarComparisonLinesContainer)this.endSegment).UpdateBarComparisonLinesCollection();
                }
            }
        }

        #endregion

        #region CalculateLinePosition(IChartPolicy cp, Bar startingBar, Bar endingBar, ArrayList bars)

        /// <summary>
        /// This calculation method applies only when this line has no offset.
        /// </summary>
        /// <param name="cp">Chart policy</param>
        /// <param name="startingBar">Start Bar</param>
        /// <param name="endingBar">End Bar</param>
        /// <param name="bars">ArrayList of bars</param>
        protected override void CalculateLinePosition(IChartPolicy cp, Bar startingBar, Bar endingBar, ArrayList bars)
        {
            // The minimum starts at MaxValue and the maximum at MinValue, so any found obstacle
            // replaces them. If nothing is found, the comparisons further down fall back to the
            // end points.
            float minimunPointOnRange = float.MaxValue,
                maximunPointOnRange = float.MinValue,
                pointValue,
                m3dValueX,
                m3dValueY,
                drawingArea;
            int indexStartingBar;
            int indexEndingBar;
            int i;
            DataPointSegment dataPointSegmentIterator;
            BarSegment barSegmentIterator;

            // OffSet is cleared first, so the result below comes only from this call and not from
            // an earlier position.
            OffSet = 0;

            // The two indexes are ordered so the loops always run from the lower to the higher
            // position, whatever the line's direction. For example, a start at index 7 and an end
            // at index 3 give indexStartingBar 3 and indexEndingBar 7.
            indexEndingBar = bars.IndexOf(startingBar) >= bars.IndexOf(endingBar) ? bars.IndexOf(startingBar) : bars.IndexOf(endingBar);
            indexStartingBar = indexEndingBar == bars.IndexOf(endingBar) ? bars.IndexOf(startingBar) : bars.IndexOf(endingBar);

            if (IsStacked)
            {
                // m3dValueX and m3dValueY receive the start and end bar's value-axis coordinates.
                // Their boolean results are ignored, so a bar that is not a StackedBar yields 0.
                GetStackedBarPoint(startingBar, out m3dValueX);
                GetStackedBarPoint(endingBar, out m3dValueY);
                // Only the bars strictly between the ends are scanned, and placeholder bars are
                // skipped. Vertical charts keep the smallest coordinate and horizontal charts the
                // largest.
                for (i = indexStartingBar + 1; i < indexEndingBar; i++)
                    if (bars[i] is IStackedBar && !((IStackedBar)bars[i]).IsPlaceholderBar)
                    {
                        if (GetStackedBarPoint(((Bar)bars[i]), out pointValue))
                        {
                            if (IsVerticalChart)
                            {
                                minimunPointOnRange = Math.Min(minimunPointOnRange, pointValue);
                            }
                            else
                            {
                                maximunPointOnRange = Math.Max(maximunPointOnRange, pointValue);
                            }
                        }
                    }
            }
            else
            {
                // Both ends pass true, so GetSegmentPoint returns their top or outer coordinate,
                // or their label's, without testing whether the line crosses them.
                GetSegmentPoint(this.startSegment, true, out m3dValueX);
                GetSegmentPoint(this.endSegment, true, out m3dValueY);

                if (IsLineChart)
                {
                    // The range here is inclusive, so other visible segments in the end columns
                    // count as obstacles too. For line charts GetSegmentPoint always returns true,
                    // so every visible segment in range counts.
                    for (i = indexStartingBar; i <= indexEndingBar; i++)
                    {
                        if (bars[i] is DataPointBar)
                        {
                            IEnumerator e = ((DataPointBar)bars[i]).VisibleSegments.GetEnumerator();
                            try
                            {
                                while (e.MoveNext())
                                {
                                    dataPointSegmentIterator = (DataPointSegment)e.Current;
                                    if (GetSegmentPoint(dataPointSegmentIterator, false, out pointValue))
                                    {
                                        if (IsVerticalChart)
                                        {
                                            if (pointValue < minimunPointOnRange)
                                            {
                                                minimunPointOnRange = pointValue;
                                            }
                                        }
                                        else
                                        {
                                            if (pointValue > maximunPointOnRange)
                                            {
                                                maximunPointOnRange = pointValue;
                                            }
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                IDisposable disposable = e as IDisposable;
                                if (disposable != null)
                                {
                                    disposable.Dispose();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // For cluster charts, non-placeholder ClusterBars are scanned. A segment
                    // counts only if GetSegmentPoint finds that the default start-to-end line
                    // crosses one of its side edges.
                    for (i = indexStartingBar; i <= indexEndingBar; i++)
                    {
                        if (bars[i] is ClusterBar && !((ClusterBar)bars[i]).IsPlaceholderBar)
                        {
                            IEnumerator e = ((ClusterBar)bars[i]).VisibleBarSegments.GetEnumerator();
                            try
                            {
                                while (e.MoveNext())
                                {
                                    barSegmentIterator = (BarSegment)e.Current;
                                    if (GetSegmentPoint(barSegmentIterator, false, out pointValue))
                                    {
                                        if (IsVerticalChart)
                                        {
                                            if (pointValue < minimunPointOnRange)
                                            {
                                                minimunPointOnRange = pointValue;
                                            }
                                        }
                                        else
                                        {
                                            if (pointValue > maximunPointOnRange)
                                            {
                                                maximunPointOnRange = pointValue;
                                            }
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                IDisposable disposable = e as IDisposable;
                                if (disposable != null)
                                {
                                    disposable.Dispose();
                                }
                            }
                        }
                    }
                }
            }

            // For example, lineArea 300 gives drawingArea 300 in line charts and 100 in other
            // charts.
            drawingArea = IsLineChart ? lineArea : lineArea / 3;

            if (IsVerticalChart)
            {
                // Both ends move drawingArea further to the smaller-Y side, so the legs start
                // clear of the bar tops or labels.
                drawingStartPointOffset = m3dValueX - drawingArea;
                drawingEndPointOffset = m3dValueY - drawingArea;

                // The crossing run sits drawingArea beyond whichever is further toward smaller Y:
                // the highest obstacle between the ends or the higher of the two shifted ends.
                if (minimunPointOnRange < Math.Min(DrawingStartPoint.Y, DrawingEndPoint.Y))
                {
                    OffSet = minimunPointOnRange - drawingArea;
                }
                else
                {
                    OffSet = Math.Min(DrawingStartPoint.Y, DrawingEndPoint.Y) - drawingArea;
                }

                // If the run is closer than lineArea to the nearer end, it is pushed out by
                // another lineArea. For example, with ends at 1000 and 1200, lineArea 300 and a
                // non-line chart, the drawing points are 900 and 1100 and OffSet 800; 100 < 300,
                // so OffSet becomes 500.
                if (Math.Abs(OffSet - Math.Min(DrawingStartPoint.Y, DrawingEndPoint.Y)) < lineArea)
                    OffSet = OffSet - lineArea;
            }
            else
            {
                // The horizontal mirror: the ends move drawingArea toward larger X, and the
                // largest obstacle or end decides the position.
                drawingStartPointOffset = m3dValueX + drawingArea;
                drawingEndPointOffset = m3dValueY + drawingArea;

                if (maximunPointOnRange > Math.Max(DrawingStartPoint.X, DrawingEndPoint.X))
                {
                    OffSet = maximunPointOnRange + drawingArea;
                }
                else
                {
                    OffSet = Math.Max(DrawingStartPoint.X, DrawingEndPoint.X) + drawingArea;
                }

                // As in the vertical case, a run closer than lineArea to the outer end is pushed
                // out by another lineArea, here toward larger X.
                if (Math.Abs(OffSet - Math.Max(DrawingStartPoint.X, DrawingEndPoint.X)) < lineArea)
                    OffSet = OffSet + lineArea;
            }
        }

        #endregion

        #region RepositionLine(PointF point, IChartPolicy chartPolicy, ArrayList bars)

        /// <summary>
        /// This function represents line repositioning.
        /// </summary>
        /// <param name="point">Current Point where to place this object.</param>
        /// <param name="chartPolicy">Chart Policy</param>
        /// <param name="bars">Bar Array</param>
        public override void RepositionLine(PointF point, IChartPolicy chartPolicy, ArrayList bars)
        {
            // This runs when the drag ends. Each branch clears its ghost flag, and it commits only
            // when lineCanBeDrawn is set. Every branch leaves lineCanBeDrawn false, so a second
            // call does nothing until a new drag sets it again.
            switch (moveAction)
            {
                case AdornmentLineActions.MoveUpDown:
                    inVerticalGhostMoveMode = false;

                    if (lineCanBeDrawn)
                    {
                        // MovedOffset is chosen so that the auxiliary Y, OffSet - MovedOffset -
                        // forcedOffset, lands on the ghost. SetStatus(Modified) below zeroes
                        // forcedOffset. For example, OffSet 800 and ghost 500 give MovedOffset 300
                        // and a run at 800 - 300 = 500.
                        MovedOffset = OffSet - ghostOffset; // movedOffset is used to draw the clean lines with the automatically positioned lines.

                        ghostOffset = 0;
                        lineCanBeDrawn = false;
                        SetStatus(AdornmentLineStatus.Modified);
                    }
                    return;
                case AdornmentLineActions.MoveLeftRight:
                    inHorizontalGhostMoveMode = false;

                    if (lineCanBeDrawn)
                    {
                        // The sign is reversed because horizontal auxiliary X adds MovedOffset.
                        // For example, OffSet 2000 and ghost 2600 give MovedOffset 600, and the
                        // run lands at 2600.
                        MovedOffset = ghostOffset - OffSet; // movedOffset is used to draw the clean lines with the automatically positioned lines.

                        ghostOffset = 0;
                        lineCanBeDrawn = false;
                        SetStatus(AdornmentLineStatus.Modified);
                    }
                    return;
                case AdornmentLineActions.ChangeStartBar:
                    inStartBarGhostMoveMode = false;
                    if (lineCanBeDrawn)
                    {
                        // Any manual run offset is dropped, so after the end changes the line goes
                        // back to the automatic position from UpdateLine.
                        movedOffset = 0;
                        // The line is removed from the old start bar before startBar is
                        // reassigned. If the order were reversed, the removal would hit the new
                        // bar. Both ends are then refreshed, because the set of lines they share
                        // has changed.
                        if (this.IsStacked)
                        {
                            ((IBarComparisonLinesContainer)bars[bars.IndexOf(this.startBar)]).RemoveLine(this);
                            this.startBar = MoveBar(point, chartPolicy, bars);
                            ((IBarComparisonLinesContainer)bars[bars.IndexOf(this.startBar)]).InsertLine(this);
                            ((IBarComparisonLinesContainer)bars[bars.IndexOf(this.startBar)]).UpdateBarComparisonLinesCollection();
                            ((IBarComparisonLinesContainer)bars[bars.IndexOf(this.endBar)]).UpdateBarComparisonLinesCollection();
                        }
                        else if (this.IsLineChart)
                        {
                            // Line charts keep no per-segment line collections here, so only the
                            // bar and segment are moved.
                            MoveBarAndSegment(point, chartPolicy, bars);
                        }
                        else
                        {
                            ((IBarComparisonLinesContainer)this.startSegment).RemoveLine(this);
                            // RemoveLine acts on the segment held before MoveBarAndSegment, and
                            // InsertLine acts on the one held after it.
                            MoveBarAndSegment(point, chartPolicy, bars);
                            ((IBarComparisonLinesContainer)this.startSegment).InsertLine(this);
                            ((IBarComparisonLinesContainer)this.startSegment).UpdateBarComparisonLinesCollection();
                            ((IBarComparisonLinesContainer)this.endSegment).UpdateBarComparisonLinesCollection();
                        }
                        // Once the ends are settled, the begin-to-end check runs and UpdateLine
                        // recalculates the geometry for the new pair.
                        CheckIfLineFromBeginToEnd(bars, false);
                        UpdateLine(chartPolicy, bars, false);
                        lineCanBeDrawn = false;
                    }

                    return;
                case AdornmentLineActions.ChangeEndBar:
                    inEndBarGhostMoveMode = false;
                    if (lineCanBeDrawn)
                    {
                        // This mirrors ChangeStartBar for the end. The old end container loses the
                        // line before endBar or endSegment is replaced.
                        movedOffset = 0;
                        if (this.IsStacked)
                        {
                            ((IBarComparisonLinesContainer)bars[bars.IndexOf(this.endBar)]).RemoveLine(this);
                            this.endBar = MoveBar(point, chartPolicy, bars);
                            ((IBarComparisonLinesContainer)bars[bars.IndexOf(this.endBar)]).InsertLine(this);
                            ((IBarComparisonLinesContainer)bars[bars.IndexOf(this.startBar)]).UpdateBarComparisonLinesCollection();
                            ((IBarComparisonLinesContainer)bars[bars.IndexOf(this.endBar)]).UpdateBarComparisonLinesCollection();
                        }
                        else if (this.IsLineChart)
                        {
                            MoveBarAndSegment(point, chartPolicy, bars);
                        }
                        else
                        {
                            ((IBarComparisonLinesContainer)this.endSegment).RemoveLine(this);
                            MoveBarAndSegment(point, chartPolicy, bars);
                            ((IBarComparisonLinesContainer)this.endSegment).InsertLine(this);
                            ((IBarComparisonLinesContainer)this.startSegment).UpdateBarComparisonLinesCollection();
                            ((IBarComparisonLinesContainer)this.endSegment).UpdateBarComparisonLinesCollection();
                        }
                        CheckIfLineFromBeginToEnd(bars, false);
                        UpdateLine(chartPolicy, bars, false);
                        lineCanBeDrawn = false;
                    }

                    return;
                default:
                    // For any other action the ghost flags are left as they are and only the
                    // pending commit is cancelled.
                    lineCanBeDrawn = false;
                    break;
            }
        }

        #endregion

        #region UpdateLinePosition()

        /// <summary>
        /// This function represents line repositioning.
        /// </summary>
        protected override void UpdateLinePosition()
        {
            // These locals receive the label rectangle and alignments from GetLabelRect.
            RectangleF homeRect;
            ContentAlignment contentAlignment;
            TextAlignment textAlignment;

            // Labels the user has moved keep their location. Labels in any other status are placed
            // again from GetLabelRect.
            if (this.valueLabel.Status != LabelStatusEnum.Moved)
            {
                homeRect = RectangleF.Empty;
                GetLabelRect(out contentAlignment, out textAlignment, out homeRect);
                // The computed alignment is applied only if neither the label's alignment nor its
                // text has been changed, so user edits survive a recalculation.
                if (!(valueLabel.IsAlignmentChanged || valueLabel.IsTextChanged))
                    valueLabel.LineAlignment = textAlignment;
                // Recalculate runs before Reposition, which then moves the label to the
                // rectangle's location.
                valueLabel.Recalculate(homeRect, contentAlignment);
                valueLabel.Reposition(homeRect.Location);
            }
        }

        #endregion

        #region GetHigherLine(ArrayList bcLines)

        /// <summary>
        /// Gets higher line from array.
        /// </summary>
        /// <param name="bcLines">Line Collection</param>
        /// <returns></returns>
        protected override WizardAdornmentLine GetHigherLine(ArrayList bcLines)
        {
            // Finds the line in the list that joins the same pair of columns (and, outside stacked
            // charts, the same visible segment positions) in either direction. Among those, it
            // picks the one furthest out along the value axis. It returns null when none match.
            BarComparisonLine higher = null;
            float higherPosition, higherX, position;
            IEnumerator e;
            BarComparisonLine BCLine;
            bool sameDirection, oppositeDirection;

            // Sentinels: any candidate's Y is below MaxValue and any X is above MinValue, so the
            // first match always wins the first comparison.
            higherPosition = float.MaxValue;
            higherX = float.MinValue;

            e = bcLines.GetEnumerator();
            try
            {
                while (e.MoveNext())
                {
                    BCLine = (BarComparisonLine)e.Current;

                    if (IsLineChart)
                    {
                        // In line charts a match needs the same column indexes and, for each end,
                        // the same position of the end segment within its bar's visible segments.
                        sameDirection = BCLine.StartBar.ColumnIndex == this.StartBar.ColumnIndex && BCLine.EndBar.ColumnIndex == this.EndBar.ColumnIndex &&
                            ((DataPointBar)BCLine.StartBar).VisibleSegments.IndexOf(BCLine.StartSegment) ==
                            ((DataPointBar)this.startBar).VisibleSegments.IndexOf(startSegment) &&
                            ((DataPointBar)BCLine.EndBar).VisibleSegments.IndexOf(BCLine.EndSegment) ==
                            ((DataPointBar)this.endBar).VisibleSegments.IndexOf(endSegment);

                        // The reverse pairing: the other line's start corresponds to this line's
                        // end and the other line's end to this line's start.
                        oppositeDirection = BCLine.StartBar.ColumnIndex == this.EndBar.ColumnIndex && BCLine.EndBar.ColumnIndex == this.StartBar.ColumnIndex &&
                            ((DataPointBar)BCLine.EndBar).VisibleSegments.IndexOf(BCLine.EndSegment) ==
                            ((DataPointBar)this.startBar).VisibleSegments.IndexOf(startSegment) &&
                            ((DataPointBar)BCLine.StartBar).VisibleSegments.IndexOf(BCLine.StartSegment) ==
                            ((DataPointBar)this.endBar).VisibleSegments.IndexOf(endSegment);

                        // Only lines with an OffSet at least this line's are considered. The
                        // chosen one has the smallest Y among its drawing end points, and this
                        // branch compares Y whatever the chart's orientation.
                        if ((sameDirection || oppositeDirection) && BCLine.OffSet >= this.OffSet)
                        {
                            position = Math.Min(BCLine.DrawingStartPoint.Y, BCLine.DrawingEndPoint.Y);
                            if (position < higherPosition)
                            {
                                higherPosition = position;
                                higher = BCLine;
                            }
                        }
                    }
                    else if (IsStacked)
                    {
                        // Stacked charts match on the column indexes alone, in either direction,
                        // and apply no OffSet filter.
                        if ((BCLine.StartBar.ColumnIndex == this.StartBar.ColumnIndex && BCLine.EndBar.ColumnIndex == this.EndBar.ColumnIndex) ||
                            (BCLine.StartBar.ColumnIndex == this.EndBar.ColumnIndex && BCLine.EndBar.ColumnIndex == this.StartBar.ColumnIndex))
                        {
                            if (this.IsVerticalChart)
                            {
                                // Vertical stacked charts pick the candidate whose crossing run
                                // has the smallest Y, and horizontal ones the candidate with the
                                // largest X.
                                if (BCLine.AuxiliaryStartPoint.Y < higherPosition)
                                {
                                    higherPosition = BCLine.AuxiliaryStartPoint.Y;
                                    higher = BCLine;
                                }
                            }
                            else
                            {
                                position = BCLine.AuxiliaryStartPoint.X;
                                if (position > higherX)
                                {
                                    higherX = position;
                                    higher = BCLine;
                                }
                            }
                        }
                    }
                    else // if ClusterChart
                    {
                        // Cluster charts match like line charts but look up segment positions in
                        // each ClusterBar's VisibleBarSegments.
                        sameDirection = BCLine.StartBar.ColumnIndex == this.StartBar.ColumnIndex && BCLine.EndBar.ColumnIndex == this.EndBar.ColumnIndex &&
                            ((ClusterBar)BCLine.StartBar).VisibleBarSegments.IndexOf(BCLine.StartSegment) ==
                            ((ClusterBar)this.startBar).VisibleBarSegments.IndexOf(startSegment) &&
                            ((ArrayList)((ClusterBar)BCLine.EndBar).VisibleBarSegments).IndexOf(BCLine.EndSegment) ==
                            ((ClusterBar)this.endBar).VisibleBarSegments.IndexOf(endSegment);

                        oppositeDirection = BCLine.StartBar.ColumnIndex == this.EndBar.ColumnIndex && BCLine.EndBar.ColumnIndex == this.StartBar.ColumnIndex &&
                            ((ClusterBar)BCLine.EndBar).VisibleBarSegments.IndexOf(BCLine.EndSegment) ==
                            ((ClusterBar)this.startBar).VisibleBarSegments.IndexOf(startSegment) &&
                            ((ClusterBar)BCLine.StartBar).VisibleBarSegments.IndexOf(BCLine.StartSegment) ==
                            ((ClusterBar)this.endBar).VisibleBarSegments.IndexOf(endSegment);

                        // Vertical charts keep the candidate with the smallest Y among its drawing
                        // end points, and horizontal charts the one with the largest X.
                        if ((sameDirection || oppositeDirection) && BCLine.OffSet >= this.OffSet)
                        {
                            if (IsVerticalChart)
                            {
                                position = Math.Min(BCLine.DrawingStartPoint.Y, BCLine.DrawingEndPoint.Y);
                                if (position < higherPosition)
                                {
                                    higherPosition = position;
                                    higher = BCLine;
                                }
                            }
                            else
                            {
                                position = Math.Max(BCLine.DrawingStartPoint.X, BCLine.DrawingEndPoint.X);
                                if (position > higherX)
                                {
                                    higherX = position;
                                    higher = BCLine;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                IDisposable disposable = e as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            return higher;
        }

        #endregion

        #region CalculateForcedOffset(ArrayList bcList)

        /// <summary>
        /// Calculates forced offset for labels.
        /// </summary>
        /// <param name="bcList">Line collection</param>
        public override void CalculateForcedOffset(ArrayList bcList)
        {
            // The clearance added beyond the higher line is extraOffsetIncrement. It is ten times
            // that when the higher line's label is moved or unplaced.
            float extraOffsetIncrement;
            BarComparisonLine higherLine;

            extraOffsetIncrement = 50;

            // forcedOffset is zeroed before the search, so a stale value cannot survive when no
            // higher line is found.
            forcedOffset = 0;
            higherLine = (BarComparisonLine)GetHigherLine(bcList);
            if (higherLine == null)
            {
                forcedOffset = 0;
            }
            else
            {
                // For a placed label, the run clears the higher line's label by 50. For example,
                // OffSet 800 and label Y 400 give forcedOffset 450, so the auxiliary Y is 800 - 0
                // - 450 = 350, which is 50 past the label's edge.
                if (higherLine.Label.Status != LabelStatusEnum.Moved && higherLine.Label.Status != LabelStatusEnum.Unplaced)
                {
                    if (IsVerticalChart)
                        forcedOffset = Math.Abs(OffSet - higherLine.Label.Location.Y) + extraOffsetIncrement;
                    else
                        forcedOffset = Math.Abs(higherLine.Label.Location.X + higherLine.Label.Size.Width - OffSet) + extraOffsetIncrement;
                }
                else // This is for Moved labels.
                {
                    // A moved or unplaced label is ignored on the vertical side, and the clearance
                    // is taken from the higher line's crossing run plus 500. For example, OffSet
                    // 800 and a higher run at Y 600 give 700.
                    if (IsVerticalChart)
                        forcedOffset = (10 * extraOffsetIncrement) + Math.Abs(OffSet - higherLine.AuxiliaryStartPoint.Y);
                    else
                        forcedOffset = (10 * extraOffsetIncrement) + Math.Abs(higherLine.AuxiliaryStartPoint.X + higherLine.Label.Size.Width - OffSet);
                }
            }
        }

        #endregion
        #region GhostLinePosition(PointF point)

        /// <summary>
        /// Moves line object. Taylored for trend lines.
        /// </summary>
        /// <param name="point">Move adorneLine ghost point position on chart</param>
        public override void GhostLinePosition(PointF point)
        {
            // Called while dragging. For the two run moves it stores the coordinate that gsp and
            // gep read, and for end changes it stores the full point that Draw uses as the ghost
            // end. In every case, moveAction is passed on to SetMovingState.
            switch (moveAction)
            {
                case AdornmentLineActions.ChangeEndBar: // Ghost End Point
                    SetMovingState(moveAction);
                    ghostEndBarPosition = point;
                    break;
                case AdornmentLineActions.MoveUpDown: // Ghost Horizontal Point
                    ghostOffset = point.Y;
                    SetMovingState(moveAction);
                    break;
                case AdornmentLineActions.MoveLeftRight: // Ghost Vertical Point
                    ghostOffset = point.X;
                    SetMovingState(moveAction);
                    break;
                case AdornmentLineActions.ChangeStartBar: // Ghost Start Point
                    SetMovingState(moveAction);
                    ghostStartBarPosition = point;
                    break;
                default:
                    SetMovingState(moveAction);
                    break;
            }
        }

        #endregion

        #region ValidMovingArea(PointF point, IChartPolicy chartPolicy)

        /// <summary>
        /// For restricting movements within valid layout
        /// </summary>
        /// <param name="point">mouse pointer point on chart while ghost moving</param>
        /// <param name="chartPolicy">Chart Policy</param>
        /// <returns></returns>
        public override bool ValidMovingArea(PointF point, IChartPolicy chartPolicy)
        {
            // Decides whether the mouse position is an allowed drop point for the current drag
            // action. Actions not listed here are always rejected.
            switch (moveAction)
            {
                case AdornmentLineActions.MoveLeftRight: // HorizontalMove
                    // The run must stay more than lineArea beyond the outer end and no further
                    // than the chart width. For example, ends at X 2000 and 2400 with lineArea 300
                    // need 2700 < X <= width.
                    if (point.X > Math.Max(DrawingStartPoint.X, DrawingEndPoint.X) + this.lineArea && point.X <= chartPolicy.Size.Width)
                        return true;
                    else
                        return false;

                case AdornmentLineActions.MoveUpDown: // VerticalMove
                    // Y must lie in the range from 0 up to, but excluding, the nearer end minus
                    // lineArea. For example, ends at 900 and 1100 with lineArea 300 allow 0 <= Y <
                    // 600.
                    if (point.Y < 0 || point.Y >= Math.Min(DrawingStartPoint.Y, DrawingEndPoint.Y) - this.lineArea)
                        return false;
                    else
                        return true;

                case AdornmentLineActions.ChangeStartBar: // This applies when moving, checking that point is on cluster is already done.
                case AdornmentLineActions.ChangeEndBar:
                    // For end changes, vertical charts bound X by the inner left and right margins
                    // and Y by 0 and the chart height. Horizontal charts swap which axis uses the
                    // margins.
                    if (IsVerticalChart)
                    {
                        if ((point.X < chartPolicy.LeftInnerMarginChartValue) || (point.X > chartPolicy.RightInnerMarginChartValue) || (point.Y < 0) || (point.Y > chartPolicy.Size.Height))
                            return false;
                        else
                            return true;
                    }
                    else
                    {
                        if ((point.X < 0) || (point.X > chartPolicy.Size.Width))
                            return false;
                        else if ((point.Y < chartPolicy.TopInnerMarginChartValue))
                            return false;
                        else if ((point.Y > chartPolicy.BottomInnerMarginChartValue))
                            return false;
                        else
                            return true;
                    }

                default:
                    return false;
            }
        }

        /// <summary>
        /// Same as ValidMovingArea(PointF point, IChartPolicy chartPolicy) method, but calls 
        /// base (WizardAdornmentLine) method.
        /// For restricting movements within valid layout
        /// </summary>
        /// <param name="point">mouse pointer point on chart while ghost moving</param>
        /// <param name="chartPolicy">Chart Policy</param>
        /// <returns></returns>
        protected bool BaseValidMovingArea(PointF point, IChartPolicy chartPolicy)
        {
            // Gives subclasses access to the base check while this class's override stays in
            // place.
            return base.ValidMovingArea(point, chartPolicy);
        }

        #endregion
 
        // ****************************************************************************************
        //
        // INTERNAL FUNCTIONS
        //
        // ****************************************************************************************

        #region internal (private) functions

        #region GetStackedBarPoint(Bar currentBar, out float pt)

        /// <summary>
        /// Gets a point where line should start and end, taking in account all aspects of stacked bar
        /// </summary>
        /// <param name="currentBar">Stackedbar</param>
        /// <param name="pt">Start/End point for line</param>
        /// <returns>true/false</returns>
        private bool GetStackedBarPoint(Bar currentBar, out float pt)
        {
            // Returns the value-axis coordinate where a line should start at a stacked bar. A
            // placed total label takes precedence over the bar's top.
            StackedBar bar;
            bar = currentBar as StackedBar;

            // Anything other than a StackedBar gives false with 0. CalculateLinePosition ignores
            // the result for the end bars, so they would fall back to 0.
            if (bar == null)
            {
                pt = 0;
                return false;
            }
            else if (bar.IncludePositiveTotalLabel &&
              !bar.LabelTotal.IsLabelEmpty &&
              bar.LabelTotal.Visible &&
              bar.LabelTotal.Status != LabelStatusEnum.Unplaced &&
              bar.LabelTotal.Status != LabelStatusEnum.Hidden &&
              bar.LabelTotal.Status != LabelStatusEnum.Moved)
            {
                if (IsVerticalChart)
                {
                    // Vertical charts use the label's top Y, and horizontal charts its right edge:
                    // X plus width.
                    pt = bar.LabelTotal.Location.Y;
                    return true;
                }
                else
                {
                    pt = bar.LabelTotal.Location.X + bar.LabelTotal.Size.Width;
                    return true;
                }
            }
            else if (IsVerticalChart)
            {
                // Without a qualifying label, the bar's top-left Y or top-right X is used, that
                // is, its outer edge on the value axis.
                pt = GetBarPoint(currentBar, RectPointEnum.TopLeft).Y;
                return true;
            }
            else
            {
                pt = GetBarPoint(currentBar, RectPointEnum.TopRight).X;
                return true;
            }
        }
        #endregion

        #region GetSegmentPoint(DataPointSegment segment, bool usedStartSegment, out float pt)

        /// <summary>
        /// Same as GetBarPoint, but used for segments and taking datalabels into account
        /// </summary>
        /// <param name="segment">Segment</param>
        /// <param name="usedStartSegment">Is this segment startSegment or endSegment of line?</param>
        /// <param name="pt">Start/End point for line</param>
        /// <returns></returns>
        private bool GetSegmentPoint(DataPointSegment segment, bool usedStartSegment, out float pt)
        {
            // Returns the value-axis coordinate that a segment, or its label, contributes. When
            // the flag is true (CalculateLinePosition passes true for both ends), it returns at
            // once. Otherwise, cluster segments count only if the default start-to-end line
            // crosses a side edge, and the result is false with 0 when it does not.
            PointF p1, p2, p3, p4, intersection1, intersection2;
            bool isPointOverTopLabel;
            float returnParam;

            BarSegment barSegment;
            ClusterBarSegment clusterBarSegment;

            isPointOverTopLabel = false;
            returnParam = 0;

            if (IsLineChart)
            {
                // A data label counts only if it is visible, non-empty and placed: not unplaced,
                // hidden or moved.
                if (segment.Label.Visible && !segment.Label.IsLabelEmpty && segment.Label.Status != LabelStatusEnum.Unplaced && segment.Label.Status != LabelStatusEnum.Hidden && segment.Label.Status != LabelStatusEnum.Moved)
                {
                    isPointOverTopLabel = true;

                    if (IsVerticalChart)
                    {
                        if (usedStartSegment)
                        {
                            pt = segment.Label.Location.Y;
                            return true;
                        }

                        // The label's left and right vertical edges, tested for crossing against
                        // the default start-to-end line.
                        p1 = new PointF(segment.Label.Location.X, segment.Label.Location.Y);
                        p2 = new PointF(segment.Label.Location.X, segment.Label.Location.Y + segment.Label.Size.Height);

                        p3 = new PointF(segment.Label.Location.X + segment.Label.Size.Width, segment.Label.Location.Y);
                        p4 = new PointF(segment.Label.Location.X + segment.Label.Size.Width, segment.Label.Location.Y + segment.Label.Size.Height);

                        if (Intersects(DefaultStartPoint, this.DefaultEndPoint, p1, p2, out intersection1) ||
                            Intersects(DefaultStartPoint, this.DefaultEndPoint, p3, p4, out intersection2))
                        {
                            pt = segment.Label.Location.Y;
                            return true;
                        }

                        // Whether or not the line crosses the label, its top Y is what a vertical
                        // line chart returns for a non-end segment.
                        returnParam = segment.Label.Location.Y;
                    }
                }

                // Horizontal line charts always use the segment's X and ignore its label, and the
                // line-chart branch always returns true.
                if (IsVerticalChart)
                {
                    if (usedStartSegment)
                        pt = segment.Location.Y;
                    else if (isPointOverTopLabel)
                        pt = returnParam;
                    else
                        pt = segment.Location.Y;
                }
                else
                {
                    pt = segment.Location.X;
                }

                return true;
            }

            // If the segment is not a BarSegment, barSegment is null and the method ends with
            // false and 0.
            barSegment = segment as BarSegment;
            clusterBarSegment = barSegment as ClusterBarSegment;

            // Only a non-negative cluster segment with a visible, non-empty and placed total label
            // is treated as topped by that label.
            if (clusterBarSegment != null &&
              clusterBarSegment.Value >= 0 &&
              clusterBarSegment.TotalLabel.Visible &&
              !clusterBarSegment.TotalLabel.IsLabelEmpty &&
              clusterBarSegment.TotalLabel.Status != LabelStatusEnum.Unplaced &&
              clusterBarSegment.TotalLabel.Status != LabelStatusEnum.Hidden &&
              clusterBarSegment.TotalLabel.Status != LabelStatusEnum.Moved)
            {
                isPointOverTopLabel = true;

                if (IsVerticalChart)
                {
                    if (usedStartSegment)
                    {
                        pt = clusterBarSegment.TotalLabel.Location.Y;
                        return true;
                    }

                    // The total label's left and right edges for vertical charts. A crossing
                    // returns the label's top Y, and otherwise that Y is kept for the bar-edge
                    // test below.
                    p1 = new PointF(clusterBarSegment.TotalLabel.Location.X, clusterBarSegment.TotalLabel.Location.Y);
                    p2 = new PointF(clusterBarSegment.TotalLabel.Location.X, clusterBarSegment.TotalLabel.Location.Y + clusterBarSegment.TotalLabel.Size.Height);
                    p3 = new PointF(clusterBarSegment.TotalLabel.Location.X + clusterBarSegment.TotalLabel.Size.Width, clusterBarSegment.TotalLabel.Location.Y);
                    p4 = new PointF(clusterBarSegment.TotalLabel.Location.X + clusterBarSegment.TotalLabel.Size.Width, clusterBarSegment.TotalLabel.Location.Y + clusterBarSegment.TotalLabel.Size.Height);

                    if (Intersects(DefaultStartPoint, this.DefaultEndPoint, p1, p2, out intersection1) ||
                        Intersects(DefaultStartPoint, this.DefaultEndPoint, p3, p4, out intersection2))
                    {
                        pt = clusterBarSegment.TotalLabel.Location.Y;
                        return true;
                    }

                    returnParam = clusterBarSegment.TotalLabel.Location.Y;
                }
                else
                {
                    if (usedStartSegment)
                    {
                        pt = clusterBarSegment.TotalLabel.Location.X + clusterBarSegment.TotalLabel.Size.Width;
                        return true;
                    }

                    // Horizontal charts test the label's bottom and top edges, and use its right
                    // edge (X plus width) as the coordinate.
                    p1 = new PointF(clusterBarSegment.TotalLabel.Location.X, clusterBarSegment.TotalLabel.Location.Y + clusterBarSegment.TotalLabel.Size.Height);
                    p2 = new PointF(clusterBarSegment.TotalLabel.Location.X + clusterBarSegment.TotalLabel.Size.Width, clusterBarSegment.TotalLabel.Location.Y + clusterBarSegment.TotalLabel.Size.Height);
                    p3 = new PointF(clusterBarSegment.TotalLabel.Location.X, clusterBarSegment.TotalLabel.Location.Y);
                    p4 = new PointF(clusterBarSegment.TotalLabel.Location.X + clusterBarSegment.TotalLabel.Size.Width, clusterBarSegment.TotalLabel.Location.Y);

                    if (Intersects(DefaultStartPoint, this.DefaultEndPoint, p1, p2, out intersection1) ||
                        Intersects(DefaultStartPoint, this.DefaultEndPoint, p3, p4, out intersection2))
                    {
                        pt = clusterBarSegment.TotalLabel.Location.X + clusterBarSegment.TotalLabel.Size.Width;
                        return true;
                    }

                    returnParam = clusterBarSegment.TotalLabel.Location.X + clusterBarSegment.TotalLabel.Size.Width;
                }
            }

            // If the label test found no crossing, the segment's own side edges are tested. A
            // crossing returns the remembered label coordinate, if there was one, or the segment's
            // outer edge.
            if (barSegment != null)
            {
                if (IsVerticalChart)
                {
                    if (usedStartSegment)
                    {
                        pt = GetSegmentPoint(barSegment, RectPointEnum.TopLeft).Y;
                        return true;
                    }

                    // In vertical charts the left edge (TopLeft to BottomLeft) and right edge
                    // (TopRight to BottomRight) are tested.
                    p1 = GetSegmentPoint(barSegment, RectPointEnum.TopLeft);
                    p2 = GetSegmentPoint(barSegment, RectPointEnum.BottomLeft);
                    p3 = GetSegmentPoint(barSegment, RectPointEnum.TopRight);
                    p4 = GetSegmentPoint(barSegment, RectPointEnum.BottomRight);

                    if (Intersects(DefaultStartPoint, this.DefaultEndPoint, p1, p2, out intersection1) ||
                        Intersects(DefaultStartPoint, this.DefaultEndPoint, p3, p4, out intersection2))
                    {
                        if (isPointOverTopLabel)
                            pt = returnParam;
                        else
                            pt = GetSegmentPoint(barSegment, RectPointEnum.TopLeft).Y;

                        return true;
                    }
                }
                else
                {
                    if (usedStartSegment)
                    {
                        pt = GetSegmentPoint(barSegment, RectPointEnum.TopRight).X;
                        return true;
                    }

                    // In horizontal charts the bottom and top edges are tested, and the result is
                    // the TopRight X.
                    p1 = GetSegmentPoint(barSegment, RectPointEnum.BottomLeft);
                    p2 = GetSegmentPoint(barSegment, RectPointEnum.BottomRight);
                    p3 = GetSegmentPoint(barSegment, RectPointEnum.TopLeft);
                    p4 = GetSegmentPoint(barSegment, RectPointEnum.TopRight);

                    if (Intersects(DefaultStartPoint, this.DefaultEndPoint, p1, p2, out intersection1) ||
                        Intersects(DefaultStartPoint, this.DefaultEndPoint, p3, p4, out intersection2))
                    {
                        if (isPointOverTopLabel)
                            pt = returnParam;
                        else
                            pt = GetSegmentPoint(barSegment, RectPointEnum.TopRight).X;

                        return true;
                    }
                }
            }

            // No crossing: the segment is left out of the obstacle scan in CalculateLinePosition.
            pt = 0;
            return false;
        }
        #endregion

        #region SetBoundaryPoints()

        /// <summary>
        /// Setting points
        /// </summary>
        protected override void SetBoundaryPoints()
        {
            // Computes the raw startPoint and endPoint; the value-axis coordinates are later
            // replaced through the drawing offsets. For bars and bar segments, the container's
            // GetDrawingPoint picks a slot within the element's width or height, so several lines
            // on one element can be spread across it.
            PointF rectBR, rectTR;
            float area;

            if (IsStacked)
            {
                if (IsVerticalChart)
                {
                    // Vertical stacked charts: the bar's width is the distance between its top
                    // corners. X comes from GetDrawingPoint given that width and the left X, and Y
                    // is the bar's top.
                    rectBR = GetBarPoint(startBar, RectPointEnum.TopRight);
                    rectTR = GetBarPoint(startBar, RectPointEnum.TopLeft);
                    area = Math.Abs(rectBR.X - rectTR.X);
                    startPoint = new PointF(((IBarComparisonLinesContainer)this.startBar).GetDrawingPoint(this, area, rectTR.X), rectTR.Y);

                    rectBR = GetBarPoint(this.endBar, RectPointEnum.TopRight);
                    rectTR = GetBarPoint(this.endBar, RectPointEnum.TopLeft);
                    area = Math.Abs(rectBR.X - rectTR.X);
                    endPoint = new PointF(((IBarComparisonLinesContainer)this.endBar).GetDrawingPoint(this, area, rectTR.X), rectTR.Y);
                }
                else
                {
                    // Horizontal stacked charts: the bar's height is measured between the
                    // right-side corners. Y comes from GetDrawingPoint given that height and the
                    // bottom Y, and X is the right edge.
                    rectBR = GetBarPoint(startBar, RectPointEnum.BottomRight);
                    rectTR = GetBarPoint(startBar, RectPointEnum.TopRight);
                    area = Math.Abs(rectBR.Y - rectTR.Y);
                    startPoint = new PointF(rectTR.X, ((IBarComparisonLinesContainer)this.startBar).GetDrawingPoint(this, area, rectBR.Y));

                    rectBR = GetBarPoint(this.endBar, RectPointEnum.BottomRight);
                    rectTR = GetBarPoint(endBar, RectPointEnum.TopRight);
                    area = Math.Abs(rectBR.Y - rectTR.Y);
                    endPoint = new PointF(rectTR.X, ((IBarComparisonLinesContainer)this.endBar).GetDrawingPoint(this, area, rectBR.Y));
                }
            }
            else if (this.IsLineChart)
            {
                // Line-chart ends are simply the segment locations, with no slot selection.
                startPoint = this.startSegment.Location;
                endPoint = this.endSegment.Location;
            }
            else if (this.IsVerticalChart)
            {
                // Cluster charts repeat the bar logic on the start and end segments, which must be
                // BarSegments for these casts.
                rectBR = GetSegmentPoint((BarSegment)this.startSegment, RectPointEnum.TopRight);
                rectTR = GetSegmentPoint((BarSegment)this.startSegment, RectPointEnum.TopLeft);
                area = Math.Abs(rectBR.X - rectTR.X); // vertical lines and vertical charts.
                startPoint = new PointF(((IBarComparisonLinesContainer)this.startSegment).GetDrawingPoint(this, area, rectTR.X), rectTR.Y);

                rectBR = GetSegmentPoint((BarSegment)this.endSegment, RectPointEnum.TopRight);
                rectTR = GetSegmentPoint((BarSegment)this.endSegment, RectPointEnum.TopLeft);
                area = Math.Abs(rectBR.X - rectTR.X); // vertical lines and vertical charts.
                endPoint = new PointF(((IBarComparisonLinesContainer)this.endSegment).GetDrawingPoint(this, area, rectTR.X), rectTR.Y);
            }
            else
            {
                rectBR = GetSegmentPoint((BarSegment)this.startSegment, RectPointEnum.BottomRight);
                rectTR = GetSegmentPoint((BarSegment)this.startSegment, RectPointEnum.TopRight);
                area = Math.Abs(rectBR.Y - rectTR.Y);
                startPoint = new PointF(rectTR.X, ((IBarComparisonLinesContainer)this.startSegment).GetDrawingPoint(this, area, rectBR.Y));

                rectBR = GetSegmentPoint((BarSegment)this.endSegment, RectPointEnum.BottomRight);
                rectTR = GetSegmentPoint((BarSegment)this.endSegment, RectPointEnum.TopRight);
                area = Math.Abs(rectBR.Y - rectTR.Y);
                endPoint = new PointF(rectTR.X, ((IBarComparisonLinesContainer)this.endSegment).GetDrawingPoint(this, area, rectBR.Y));
            }
        }
        #endregion

        #region GetFirstValidBar(ArrayList bars)

        /// <summary>
        /// Finds a valid bar. For accessing default bar when start bar not specified
        /// </summary>
        /// <param name="bars">list of bars in chart</param>
        /// <param name="ReadOnly">if true do not insert line to low level bar class.</param>
        /// <returns>a valid bar</returns>
        protected override Bar GetFirstValidBar(ArrayList bars, bool ReadOnly = true)
        {
            // Scans forward for the first bar that ValidBar accepts and that has the type for the
            // chart: DataPointBar, StackedBar or ClusterBar. It returns null if none qualifies.
            Bar selectedBar;
            selectedBar = null;

            if (IsLineChart)
            {
                for (int i = 0; i < bars.Count; i++)
                {
                    if (bars[i] is DataPointBar && ValidBar((DataPointBar)bars[i]))
                        return (Bar)bars[i];
                }
            }
            else if (IsStacked)
            {
                for (int i = 0; i < bars.Count - 1; i++)
                {
                    if (bars[i] is StackedBar && ValidBar((StackedBar)bars[i]))
                    {
                        selectedBar = (Bar)bars[i];

                        // When not read-only, the line is removed from the end being replaced
                        // before it is registered with the chosen bar. If fromBeginToEnd is set,
                        // allowBackward decides whether that end is endBar or startBar.
                        if (!ReadOnly && selectedBar != null && selectedBar is IStackedBar)
                        {
                            if (fromBeginToEnd)
                            {
                                if (allowBackward)
                                {
                                    ((IBarComparisonLinesContainer)this.endBar).RemoveLine(this);
                                }
                                else
                                {
                                    ((IBarComparisonLinesContainer)this.startBar).RemoveLine(this);
                                }
                            }

                            ((IBarComparisonLinesContainer)selectedBar).InsertLine(this);
                            ((IBarComparisonLinesContainer)selectedBar).UpdateBarComparisonLinesCollection();
                        }

                        return selectedBar;
                    }
                }
            }
            else
            {
                for (int i = 0; i < bars.Count; i++)
                {
                    if (bars[i] is ClusterBar && ValidBar((ClusterBar)bars[i]))
                    {
                        selectedBar = (Bar)bars[i];

                        if (!ReadOnly && selectedBar != null && selectedBar is IStackedBar)
                        {
                            ((IBarComparisonLinesContainer)selectedBar).InsertLine(this);
                        }

                        return selectedBar;
                    }
                }
            }

            return selectedBar;
        }
        #endregion

        #region GetLastValidBar(ArrayList bars)

        /// <summary>
        /// Finds a valid bar. For accessing default bar when end bar not specified
        /// </summary>
        /// <param name="bars">list of bars in chart</param>
        /// <param name="ReadOnly">if true do not insert line to low level bar class.</param>
        /// <returns>a valid bar</returns>
        protected override Bar GetLastValidBar(ArrayList bars, bool ReadOnly = true)
        {
            // The backward counterpart of GetFirstValidBar. An empty list returns null without
            // scanning.
            Bar selectedBar;
            selectedBar = null;

            if (bars.Count > 0)
            {
                if (IsLineChart)
                {
                    for (int i = bars.Count - 1; i >= 0; i--)
                    {
                        if (bars[i] is DataPointBar && ValidBar((DataPointBar)bars[i]))
                        {
                            return (Bar)bars[i];
                        }
                    }
                }
                else if (IsStacked)
                {
                    for (int i = bars.Count - 1; i > 0; i--)
                    {
                        if (bars[i] is StackedBar && ValidBar((StackedBar)bars[i]))
                        {
                            selectedBar = (Bar)bars[i];

                            if (!ReadOnly && selectedBar != null && selectedBar is IBarComparisonLinesContainer)
                            {
                                // This mirrors GetFirstValidBar's unregistering: with
                                // allowBackward the line leaves startBar, otherwise endBar.
                                if (fromBeginToEnd)
                                {
                                    if (allowBackward)
                                    {
                                        ((IBarComparisonLinesContainer)this.startBar).RemoveLine(this);
                                    }
                                    else
                                    {
                                        ((IBarComparisonLinesContainer)this.endBar).RemoveLine(this);
                                    }
                                }

                                ((IBarComparisonLinesContainer)selectedBar).InsertLine(this);
                                ((IBarComparisonLinesContainer)selectedBar).UpdateBarComparisonLinesCollection();
                            }

                            return selectedBar;
                        }
                    }
                }
                else
                {
                    for (int i = bars.Count - 1; i >= 0; i--)
                    {
                        if (bars[i] is ClusterBar && this.ValidBar((ClusterBar)bars[i]))
                        {
                            selectedBar = (Bar)bars[i];
                            if (!ReadOnly && selectedBar != null && selectedBar is IBarComparisonLinesContainer)
                            {
                                ((IBarComparisonLinesContainer)selectedBar).InsertLine(this);
                            }
                            return selectedBar;
                        }
                    }
                }
            }

            return selectedBar;
        }
        #endregion

        #region SetDefaultBarsAndSegments()

        /// <summary>
        /// Set medium status
        /// </summary>
        /// <param name="bars">array of bars</param>
        /// <returns>true if defaults were setted or line was already had the needed properties</returns>
        protected override bool SetDefaultBarsAndSegments(ArrayList bars)
        {
            // In non-line charts the line is taken out of both current segments' collections
            // before the base picks defaults, so it is not left registered with segments it no
            // longer uses.
            if (!IsLineChart)
            {
                if (startSegment != null)
                    ((IBarComparisonLinesContainer)this.startSegment).RemoveLine(this);

                if (endSegment != null)
                    ((IBarComparisonLinesContainer)this.endSegment).RemoveLine(this);
            }

            // The line is registered with the new segments only when the base reports that
            // defaults were set.
            bool setedDefaults = base.SetDefaultBarsAndSegments(bars);

            if (setedDefaults && !IsLineChart)
            {
                ((IBarComparisonLinesContainer)this.startSegment).InsertLine(this);
                ((IBarComparisonLinesContainer)this.startSegment).UpdateBarComparisonLinesCollection();
                ((IBarComparisonLinesContainer)this.endSegment).InsertLine(this);
                ((IBarComparisonLinesContainer)this.endSegment).UpdateBarComparisonLinesCollection();
            }

            return setedDefaults;
        }
        #endregion

        #region UpdateStartBarAndSegment(ArrayList bars)

        /// <summary>
        /// Set the start bar and segment for the line. Overloaded to insert the bar comparison line to the segment.
        /// </summary>
        /// <param name="bars">Collection of bars</param>
        protected override void UpdateStartBarAndSegment(ArrayList bars)
        {
            // The base picks the start bar and segment first. The line is then registered with
            // that segment, which must be a BarSegment, and the segment's collection is refreshed.
            base.UpdateStartBarAndSegment(bars);

            if (!this.IsLineChart && this.startBar != null && this.startSegment != null)
            {
                ((BarSegment)this.startSegment).InsertLine(this);
                ((BarSegment)this.startSegment).UpdateBarComparisonLinesCollection();
            }
        }
        #endregion

        #region UpdateEndBarAndSegment(ArrayList bars)

        /// <summary>
        /// Set the end bar and segment for the line. Overloaded to insert the bar comparison line to the segment.
        /// </summary>
        /// <param name="bars">Collection of bars</param>
        protected override void UpdateEndBarAndSegment(ArrayList bars)
        {
            // Registers with the end segment after the base update, under the same non-line-chart
            // and non-null conditions as the start.
            base.UpdateEndBarAndSegment(bars);

            if (!this.IsLineChart && this.endBar != null)
            {
                if (endSegment != null)
                {
                    ((BarSegment)this.endSegment).InsertLine(this);
                    ((BarSegment)this.endSegment).UpdateBarComparisonLinesCollection();
                }
            }
        }

        #endregion

        #region Restore(IChartPolicy chart)

        /// <summary>
        /// This method is to be used from the undo/redo operations. This object should recover its default values.
        /// </summary>
        public override void Restore(IChartPolicy chart)
        {
            // The order matters: appearance and label are reset first, then the Automatic status
            // clears movedOffset and the move action, and only then does UpdateLine recompute the
            // geometry from the chart's bar display order.
            this.DefaultLineAppearance(chart);
            this.valueLabel.Restore();
            this.SetStatus(AdornmentLineStatus.Automatic);
            UpdateLine(chart, (ArrayList)((IBarChartPolicy)chart).BarsDisplayOrder, false);
        }

        #endregion

        #region SetStatus(AdornmentLineStatus bcLineStatus)

        /// <summary>
        /// Automatic or modified status
        /// </summary>
        /// <param name="bcLineStatus">BarComparisonLine status</param>
        public override void SetStatus(AdornmentLineStatus bcLineStatus)
        {
            // Stores the status, then clears the offset that does not apply to it. Modified zeroes
            // forcedOffset so the user-placed run is not pushed by a higher line. Automatic clears
            // the move action and movedOffset. Any other status is only stored.
            AdornmentLineStatus currentStatus;

            LineStatus = bcLineStatus;

            currentStatus = LineStatus;

            switch (currentStatus)
            {
                case AdornmentLineStatus.Modified:
                    forcedOffset = 0;
                    break;
                case AdornmentLineStatus.Automatic:
                    LineMovingAction = AdornmentLineActions.None;
                    movedOffset = 0;
                    break;
            }
        }
        #endregion

        #endregion
    }
    #endregion
}
