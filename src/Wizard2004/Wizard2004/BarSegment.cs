using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace Wizard2004
{
    [Serializable]
    [DebuggerDisplay("Value={Value} StkValue={StackedValue}")]
    public partial class BarSegment : DataPointSegment, ICloneable, IDataValue, ICellData, IBarSegment, ISegment, ISerializable, ISelectable, IAnnotationLine, IBarComparisonLinesContainer, ILegendItemStyle, ICustomStyle, IStyle, ILabelParent
    {
        protected AreaStyle style;

        private bool isInOther;
        private bool selected;
        private ArrayList connectionPoints;

        // whether the bar is horizontal.
        private bool isHorizontalBar;

        private TextAlignment DefaultTextAlignment;
        private ContentAlignment DefaultContentAlignment;

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            try
            {
                // Base members are written first. The version number lets a later reader tell
                // which fields follow.
                base.GetObjectData(info, content);
                info.AddValue("SerializationVersion", 1);
                info.AddValue("Style", style);
                info.AddValue("IS_IN_OTHER", isInOther);
            }
            catch (SerializationException SEEx)
            {
                throw (SEEx);
            }
        }


        #endregion

        #region IEquatable Members

        /// <summary>
        /// returns whether the argument is equal to this instance
        /// </summary>
        /// <param name="obj">a BarSegment to compare</param>
        /// <returns>true if they are equal, false otherwise</returns>
        public override bool EqualsTo(Object obj)
        {
            var logger = new EqLogger(typeof(BarSegment));
            try
            {
                // The base result is recorded first. The field comparisons run only when the types
                // match, so o is never null inside that block.
                EqLogger.BaseResult = base.EqualsTo(obj);

                BarSegment o = obj as BarSegment;
                if (EqLogger.CompareTypes(this, obj))
                {
                    EqLogger.Log("Style", style, o.style);
                    EqLogger.Log("IsInOther", isInOther, o.isInOther);
                }
                return EqLogger.LastResult;
            }
            finally
            {
                // Disposing closes the logger scope opened for this type, even when a comparison
                // throws.
                if (logger != null) ((IDisposable) logger).Dispose();
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// returns an copy of this instance
        /// </summary>
        /// <returns>an object of type BarSegment</returns>
        public override object Clone()
        {
            BarSegment newBarSegment = new BarSegment(this);
            return newBarSegment;
        }

        #endregion

        #region ISegment Members

        public override bool Visible
        {
            get
            {
                // When the segment is not attached to a bar and a series, it counts as visible
                // only through the "Other" series.
                if (this.Bar == null || this.Series == null)
                    return SeriesIsTheOtherSeries && this.Series.Visible;

                // A segment folded into the "Other" bar is hidden even when its series and bar are
                // shown.
                return (this.Series.Visible && this.Bar.Visible) ? !isInOther : false;
            }
        }

        #endregion

        #region Style Methods
        public void UpdateStyleSettings(WizColor color, PatternStyle pattern)
        {
            this.style.UpdateStyleSettings(color, pattern);
        }

        public void SetColor(WizColor color, bool isCustom)
        {
            this.style.SetColor(color, isCustom);
        }

        public virtual void SetPattern(PatternStyle pattern, bool isCustom)
        {
            this.style.SetPattern(pattern, isCustom);
        }

        public void SetBorder(DashStyle borderStyle, bool isCustom)
        {
            this.style.SetBorder(borderStyle, isCustom);
        }

        public void SetToAutoStyle()
        {
            // The segment takes its colour and pattern back from its series and clears the custom
            // flag. The border is left as it is.
            this.style.SetColor(((ICustomStyle)this.series).Style.Color, false);
            this.style.SetPattern(((ICustomStyle)this.series).Style.Pattern, false);
            this.hasCustomData = false;
        }

        public virtual void SetToCustomStyle()
        {
            // The current colour and pattern are marked as custom, so series-level style updates
            // no longer override them.
            this.style.IsColorCustom = true;
            this.style.IsPatternCustom = true;
            this.hasCustomData = true;
        }

        public AreaStyle Style
        {
            get
            {
                return style;
            }
            set
            {
                style = value;
            }
        }
        #endregion

        #region Graph-related Members

        /// <summary>
        /// returns whether the bar is visible and not a placeholder
        /// </summary>
        public override bool IsVisible()
        {
            // Only a ClusterBar can hide the segment here. Placeholder cluster bars hold space
            // without being shown, and segments on any other bar type count as visible.
            if (this.Bar != null)
            {
                ClusterBar clusterBar = this.bar as ClusterBar;
                if (clusterBar != null)
                {
                    if (clusterBar.Visible)
                        return !clusterBar.IsPlaceholderBar;
                    return false;
                }
            }
            return true;
        }
        public void ResetLabelAlignment()
        {
            // The update is wrapped in Begin/EndUpdate so the label applies both alignment changes
            // at once.
            label.BeginUpdate();
            label.ContentAlignment = this.DefaultContentAlignment;
            // A line alignment the user changed is kept, and only the content alignment is reset.
            if ( !label.IsAlignmentChanged )
                label.LineAlignment = this.DefaultTextAlignment;
            label.EndUpdate();
        }

        public override void SetLabelTextColor()
        {
            // A font colour set on the series wins. Otherwise the text takes a contrast colour
            // from the fill, unless the label was edited, recoloured or annotated.
            if (this.Series.CustomFont.FontColor == null)
            {
                if (label.IsManualLabel == false && label.IsColorChanged == false && label.Annotated == false)
                {
                    label.Color = this.style.GetContrastColor();
                }
            }
            // Background opacity follows the fill on every label except a manual one, even when
            // the series sets the font colour.
            if (label.IsManualLabel == false)
                label.Opaque = this.style.IsLabelBackgroundOpaque();
        }
        /// <summary>
        /// given a Graphics object and a brush object, draws the bar on screen.
        /// </summary>
        /// <param name="g">the Graphics object used for drawing the pie</param>
        public void Draw(Graphics g)
        {
            // if out of range, no need to draw
            if (this.outOfRange)
                return;

            try
            {
                RectangleF rect = new RectangleF(location,size);

                // The brush is built from the style on every draw and disposed right after the
                // fill.
                using (Brush brush = this.style.GetFillBrush())
                {
                    WizDrawingUtilities.FillRectangle(g, brush, rect);
                }
            }
            catch (Exception Ex)
            {
                WizDrawingUtilities.DrawingError(Ex);
            }
        }

        /// <summary>
        /// given a Graphics object and an int representing the position, draws the selection markers on 
        /// corresponding edges of the bar.
        /// </summary>
        /// <param name="g">the Graphics object used for drawing the selection markers</param>
        public void DrawSelectionMarkers(Graphics g)
        {
            // Markers are suppressed for the same out-of-range segments that Draw skips.
            if (this.outOfRange)
                return;

            try
            {
                RectangleF rect = new RectangleF(location,size);
                ObjectSelectionGraphics.DrawSelectionGhostPoints(g, rect);
            }
            catch (Exception Ex)
            {
                WizDrawingUtilities.DrawingError(Ex);
            }
        }

        #endregion //Graph-related Members

        #region Public Methods

        /// <summary>
        /// returns true if this bar segment is in the "Other" bar and doesn't need to be paid attention to
        /// </summary>
        public bool IsInOther
        {
            get { return isInOther; }
            set { isInOther = value; }
        }

        /// <summary>
        /// Bar needs to draw if it is visible and the value is not 0
        /// </summary>
        public bool HasDrawableData
        {
            // A zero-valued segment has no height to draw, so it is skipped even when visible.
            get { return (Visible && this.Value != 0.0 && !IsInOther); }
        }

        /// <summary>
        /// determines whether this bar segment uses the "Other" series.
        /// </summary>
        public bool SeriesIsTheOtherSeries
        {
            get
            {
                return (this.Series != null && this.Series is StackedBarSeries && ((StackedBarSeries)this.Series).IsOtherSeries);
            }
        }
        /// <summary>
        /// calculate the point at the side of the bar
        /// </summary>
        /// <param name="side">the location of the side</param>
        /// <returns>the calculated point, relative to the DataView</returns>
        public PointF CalculatePoint(RectPointEnum side)
        {
            return ObjectSelectionGraphics.CalculatePoint(this.Location, this.Size, side);
        }

        /// <summary>
        /// create a connection point with the bar x,y coordinate and additional info.
        /// since all connection points are rectangular, it will automatically pad the 
        /// coordinate to create a ConnectionPoint by a constant size
        /// </summary>
        /// <param name="point">the bar x,y coordinate</param>
        /// <param name="side">which side the connection point is at</param>
        /// <param name="index">the bar display order</param>
        /// <param name="location">place holder for what the location is</param>
        /// <returns></returns>
        public ConnectionPoint CreateConnectionPoint(PointF point, LinkSegmentSideEnum side, int index, RectPointEnum location)
        {
            // The point is padded by ConnectionPoint.GetOffset() into a small square, so the
            // handle can be hit without an exact click.
            RectangleF r = ObjectSelectionGraphics.ConvertPointsToRect(new PointF[]{point}, ConnectionPoint.GetOffset());
            return new ConnectionPoint(r, point, side, index, location, (IBarSegment) this);
        }

        /// <summary>
        /// return the specified connection point, where the connection point is created lazily
        /// </summary>
        /// <param name="side">which side the connection point is at</param>
        /// <returns>a connectionpoint by the given side</returns>
        public ConnectionPoint GetConnectionPoint(RectPointEnum side)
        {
            PointF point = this.CalculatePoint(side);
            switch(side)
            {
                // Only the top corners make Top points. Every other corner, left and right
                // included, makes a Bottom point.
                case RectPointEnum.TopLeft: case RectPointEnum.TopRight:
                    return CreateConnectionPoint(point, LinkSegmentSideEnum.Top, this.bar.DisplayOrder, side);
            }
            return CreateConnectionPoint(point, LinkSegmentSideEnum.Bottom, this.bar.DisplayOrder, side);
        }

        /// <summary>
        /// a helper that returns all connectionpoints by the given side, where connection points are created lazily
        /// </summary>
        /// <param name="side">which side the connection point is at</param>
        /// <returns>all connectionpoints by the given side</returns>
        public ArrayList GetConnectionPoints(LinkSegmentSideEnum side)
        {
            // All four corners are computed on every call, and new ConnectionPoint objects are
            // returned. Earlier points are not reused.
            PointF topLeft, topRight, botLeft, botRight;

            topLeft = CalculatePoint(RectPointEnum.TopLeft);
            topRight = CalculatePoint(RectPointEnum.TopRight);
            botLeft = CalculatePoint(RectPointEnum.BottomLeft);
            botRight = CalculatePoint(RectPointEnum.BottomRight);

            int barIndex = bar.DisplayOrder;
            ArrayList cPts = new ArrayList();

            switch (side)
            {
                case LinkSegmentSideEnum.Bottom:
                    
                    cPts.Add(CreateConnectionPoint(botLeft, LinkSegmentSideEnum.Bottom, barIndex, RectPointEnum.BottomLeft));
                    cPts.Add(CreateConnectionPoint(botRight, LinkSegmentSideEnum.Bottom, barIndex, RectPointEnum.BottomRight));
                    break;
                case LinkSegmentSideEnum.Top:
                    
                    cPts.Add(CreateConnectionPoint(topLeft, LinkSegmentSideEnum.Top, barIndex, RectPointEnum.TopLeft));
                    cPts.Add(CreateConnectionPoint(topRight, LinkSegmentSideEnum.Top, barIndex, RectPointEnum.TopRight));
                    break;
                case LinkSegmentSideEnum.Left:
                    cPts.Add(CreateConnectionPoint(topLeft, LinkSegmentSideEnum.Left, barIndex, RectPointEnum.TopLeft));
                    cPts.Add(CreateConnectionPoint(botLeft, LinkSegmentSideEnum.Left, barIndex, RectPointEnum.BottomLeft));
                    break;
                case LinkSegmentSideEnum.Right:
                    cPts.Add(CreateConnectionPoint(topRight, LinkSegmentSideEnum.Right, barIndex, RectPointEnum.TopRight));
                    cPts.Add(CreateConnectionPoint(botRight, LinkSegmentSideEnum.Right, barIndex, RectPointEnum.BottomRight));
                    break;

                // With Both, a horizontal bar links through its top and bottom edges, and a
                // vertical bar links through its left and right edges. The result always holds
                // four points.
                case LinkSegmentSideEnum.Both:
                    if (isHorizontalBar)
                    {
                        cPts.Add(CreateConnectionPoint(topLeft, LinkSegmentSideEnum.Top, barIndex, RectPointEnum.TopLeft));
                        cPts.Add(CreateConnectionPoint(topRight, LinkSegmentSideEnum.Top, barIndex, RectPointEnum.TopRight));
                        cPts.Add(CreateConnectionPoint(botLeft, LinkSegmentSideEnum.Bottom, barIndex, RectPointEnum.BottomLeft));
                        cPts.Add(CreateConnectionPoint(botRight, LinkSegmentSideEnum.Bottom, barIndex, RectPointEnum.BottomRight));
                    }
                    else
                    {
                        cPts.Add(CreateConnectionPoint(topLeft, LinkSegmentSideEnum.Left, barIndex, RectPointEnum.TopLeft));
                        cPts.Add(CreateConnectionPoint(botLeft, LinkSegmentSideEnum.Left, barIndex, RectPointEnum.BottomLeft));
                        cPts.Add(CreateConnectionPoint(topRight, LinkSegmentSideEnum.Right, barIndex, RectPointEnum.TopRight));
                        cPts.Add(CreateConnectionPoint(botRight, LinkSegmentSideEnum.Right, barIndex, RectPointEnum.BottomRight));
                    }
                    break;
            }

            return cPts;
        }

        /// <summary>
        /// calculate the connection points so that they can be used to create linksegment by the given side; this should 
        /// be called when a copy, cut, cut out of the cliboard occurs
        /// </summary>
        /// <param name="side">which side the connection point is at</param>
        /// <param name="segmentLinks">all segmentLinks</param>
        public void CalculateConnectionPoints(LinkSegmentSideEnum side, ArrayList segmentLinks)
        {
            // The stored points are replaced. Any link being selected marks every new point as
            // selected.
            this.connectionPoints = this.GetConnectionPoints(side);
            foreach (ConnectionPoint cPt in this.connectionPoints)
            {
                // if some segment link is selected, the connection point is made selected.
                foreach(SegmentLink segmentLink in segmentLinks)
                {
                    if(segmentLink.Selected)
                    {
                        cPt.Selected = true;
                    }
                }
            }
        }
        /// <summary>
        /// returns whether this bar segment should be used in fittest calucalation.
        /// </summary>
        /// <returns>true if it's used. false if it's not used.</returns>
        public bool IncludeInFitTest()
        {
            return !this.outOfRange;
        }
        /// <summary>
        /// determines which specific connectionpoint contains the given point if the point/side is valid;
        /// </summary>
        /// <param name="point">the place to look at</param>
        /// <param name="side">the side to match</param>
        /// <returns></returns>
        public ConnectionPoint ContainsConnectionPoints(PointF point, LinkSegmentSideEnum side)
        {
            // connectionPoints must already have been built by CalculateConnectionPoints or
            // ResetConnectionPoints before this runs.
            if(!this.Visible)
                return null;

            // The first point in list order that contains the point wins. The side argument is not
            // used in the match.
            foreach(ConnectionPoint cPt in connectionPoints)
            {
                if(cPt.Contains(point))
                    return cPt;
            }
            return null;
        }

        /// <summary>
        /// reset the state of the connectionpoint given the side it is being input to; this should be 
        /// called when a cancel or a end of deletion occurs
        /// </summary>
        /// <param name="side">side of the connection point</param>
        /// <param name="segmentLinks">all segmentLinks</param>
        public void ResetConnectionPoints(LinkSegmentSideEnum side, ArrayList segmentLinks)
        {
            // The stored points are rebuilt as new, unselected and hidden objects.
            this.connectionPoints = this.GetConnectionPoints(side);
            foreach(ConnectionPoint cPt in this.connectionPoints)
            {
                foreach(SegmentLink segmentLink in segmentLinks)
                {
                    cPt.Selected = false;
                    cPt.Visible = false;
                }
            }
        }

        public void ClearSelectedConnectionPoints()
        {
            // This requires connectionPoints to have been built. It only clears selection and
            // leaves visibility unchanged.
            foreach(ConnectionPoint cPt in connectionPoints)
            {
                cPt.Selected = false;
            }
        }

        public void ClearConnectionPoints()
        {
            this.connectionPoints.Clear();
        }
        #region Context Menu Methods
        public void SetContextMenu()
        {
            Shell.Window.SetContextMenuFor(this, Constants.ElementContextMenus.BarSegment);
        }
        #endregion

        #endregion  // Public Methods

        #region ISelectable Members

        public bool Contains(PointF point)
        {
            //selection point will be sent to Draw in Graph's PointToClient() system
            //transformation was done in point input
            if (Visible)
            {
                RectangleF selectTest = new RectangleF(location, size);
                return selectTest.Contains(point);
            }
            else
                return false;
        }


        public bool IntersectsWith(RectangleF r)
        {
            //selection point will be sent to Draw in Graph's PointToClient() system
            //transformation was done in point input
            if (Visible)
            {
                RectangleF selectTest = new RectangleF(location, size);
                return selectTest.IntersectsWith(r);
            }
            else
                return false;
        }

        #endregion
  
        #region Properties

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        public ArrayList ConnectionPoints
        {
            get { return this.connectionPoints; }
            set { this.connectionPoints = value; }
        }

        /// <summary>
        /// determines whether the bar is horizontal or not.
        /// </summary>
        public bool IsHorizontalBar
        {
            get { return this.isHorizontalBar; }
            set { this.isHorizontalBar = value; }
        }

        public string Name
        {
            // The name is taken from the series, so every segment of a series shares it.
            get { return this.series.Name; }
        }
        #endregion
        #region IDrawPreview Members

        public void DrawPreviewInHimetrics(System.Drawing.Graphics g, System.Drawing.RectangleF rect)
        {
            this.style.DrawPreviewInHimetrics(g, rect);
        }

        /// <summary>
        /// useCustomPen is not passed on, so this gives the same preview as the overload above.
        /// </summary>
        public void DrawPreviewInHimetrics(System.Drawing.Graphics g, System.Drawing.RectangleF rect, bool useCustomPen)
        {
            this.style.DrawPreviewInHimetrics(g, rect);
        }

        #endregion
        #region Inner Classes
        public class StackedSegmentComparer : IComparer
        {
            /// <summary>
            /// Sorts the segments of the given bar in the bar's segment sort order.
            /// </summary>
            public StackedSegmentComparer(IBar bar)
            {
                sortType = bar.SegmentSort;
            }

            private SortTypeEnum sortType;
            private bool customExcludeForZeroOrNegative;
            private double thresholdForSort;

            /// <summary>
            /// Non-segment arguments compare as equal, so mixed lists keep no defined order between
            /// those items. The checks run in a fixed order: custom order first, then series
            /// excluded from sorting, then sign, then the sort type. A later rule only decides
            /// between segments that every earlier rule treats as equal.
            /// </summary>
            public int Compare( object obj1, object obj2 )
            {
                if(!(obj1 is ISegment) || !(obj2 is ISegment))
                    return 0;

                ISegment segment1 = (ISegment) obj1;
                ISegment segment2 = (ISegment) obj2;
                if(this.sortType == SortTypeEnum.Custom)
                {
                    // Under custom sorting, a series with a non-negative CustomSortOrder ranks
                    // above one with a negative order. When both are negative, rows compare in
                    // reverse. For example, rows 2 and 5 give 1, so row 5 comes first.
                    if(segment1.Series.CustomSortOrder >= 0 && segment2.Series.CustomSortOrder >= 0)
                        return segment1.Series.CustomSortOrder.CompareTo(segment2.Series.CustomSortOrder);
                    else if(segment1.Series.CustomSortOrder >= 0 && segment2.Series.CustomSortOrder < 0)
                        return 1;
                    else if(segment1.Series.CustomSortOrder < 0 && segment2.Series.CustomSortOrder >= 0)
                        return -1;
                    else
                        return -1 * segment1.RowIndex.CompareTo(segment2.RowIndex);
                }
                else if(segment1.Series is StackedBarSeries && segment2.Series is StackedBarSeries)
                {
                    StackedBarSeries series1 = (StackedBarSeries) segment1.Series;
                    StackedBarSeries series2 = (StackedBarSeries) segment2.Series;
                    // A series that is excluded from sorting ranks against an included one by its
                    // ExcludedFromSortPosition alone. Only the sign of that value matters to the
                    // sort, so 0 leaves the pair unordered.
                    if(!series1.IncludeInSort && series2.IncludeInSort)
                    {
                        return series1.ExcludedFromSortPosition;
                    }
                    else if(series1.IncludeInSort && !series2.IncludeInSort)
                    {
                        return series2.ExcludedFromSortPosition * -1;
                    }
                    else if(!series1.IncludeInSort && !series2.IncludeInSort)
                    {
                        // When both series are excluded, they order by their positions. Equal
                        // positions fall back to sign (non-negative first) and then to row, as
                        // NoSort does.
                        if(series1.ExcludedFromSortPosition != series2.ExcludedFromSortPosition)
                            return series1.ExcludedFromSortPosition.CompareTo(series2.ExcludedFromSortPosition);
                        else
                        {
                            if(segment1.Value < 0 && segment2.Value >= 0)
                            {
                                return 1;
                            }
                            else if(segment1.Value >= 0 && segment2.Value < 0)
                            {
                                return -1;
                            }
                            else
                            {
                                return this.SortChangingSignValues(segment1, segment2);
                            }
                        }
                    }
                }

                // Non-negative values always come before negative ones, whatever the sort type.
                // This keeps the two halves of a stack that crosses zero apart, and only same-sign
                // pairs reach the switch.
                if(segment1.Value < 0 && segment2.Value >= 0)
                {
                    return 1;
                }
                else if(segment1.Value >= 0 && segment2.Value < 0)
                {
                    return -1;
                }

                switch( this.sortType )
                {
                    // Ascending by value, so a smaller same-sign value sorts first. For example, 3
                    // and 7 give -1.
                    case SortTypeEnum.BiggestOnLeftBottom:
                        return segment1.Value.CompareTo(segment2.Value);
                    case SortTypeEnum.BiggestOnRightTop:
                        return -1 * segment1.Value.CompareTo(segment2.Value);
                    case SortTypeEnum.ReverseOrder:
                        // When customExcludeForZeroOrNegative is set, the row direction for
                        // same-sign pairs depends on the side of zero that thresholdForSort lies
                        // on. Both-positive pairs under a negative threshold, and both-negative
                        // pairs under a threshold of zero or more, take the opposite row order
                        // from the default below.
                        if(this.customExcludeForZeroOrNegative)
                        {
                            if(segment1.Value > 0 && segment2.Value > 0 && this.thresholdForSort < 0)
                                return -1 * segment1.RowIndex.CompareTo(segment2.RowIndex);

                            if(segment1.Value < 0 && segment2.Value < 0 && this.thresholdForSort >= 0)
                                return segment1.RowIndex.CompareTo(segment2.RowIndex);
                        }

                        // Negative segments run in reverse row order, so the sequence mirrors
                        // outward from zero on each side of the axis.
                        if(segment1.Value < 0 && segment2.Value < 0)
                            return -1 * segment1.RowIndex.CompareTo(segment2.RowIndex);

                        return segment1.RowIndex.CompareTo(segment2.RowIndex);
                    case SortTypeEnum.NoSort:
                    default:
                        return SortChangingSignValues(segment1, segment2);
                }
            }

            /// <summary>
            /// This is the inverse of the ReverseOrder rows: positives go by descending row and
            /// negatives by ascending row, with the same threshold exceptions flipped. For example,
            /// positive rows 1 and 4 give 1, so row 4 sorts first.
            /// </summary>
            private int SortChangingSignValues(ISegment segment1, ISegment segment2)
            {
                if(this.customExcludeForZeroOrNegative)
                {
                    if(segment1.Value > 0 && segment2.Value > 0 && this.thresholdForSort < 0)
                        return segment1.RowIndex.CompareTo(segment2.RowIndex);

                    if(segment1.Value < 0 && segment2.Value < 0 && this.thresholdForSort >= 0)
                        return -1 * segment1.RowIndex.CompareTo(segment2.RowIndex);
                }

                if(segment1.Value < 0 && segment2.Value < 0)
                    return segment1.RowIndex.CompareTo(segment2.RowIndex);

                return -1 * segment1.RowIndex.CompareTo(segment2.RowIndex);
            }
        }
        #endregion //Inner Classes
    }
}
