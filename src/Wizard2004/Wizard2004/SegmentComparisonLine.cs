/*
 * Draws and maintains a comparison line between two data-point segments of the same series on a
 * line, clustered or stacked chart. A projecting line runs from each segment out to a shared
 * coordinate, and an arrow joins the two projected points. Initialize and UpdateLine choose the
 * chart type, then pick or re-resolve the start and end bar and segment, then run
 * SetBoundaryPoints, DoCalculations and CalculateLinePosition in that order. Line and cluster
 * charts keep their endpoints in startSegment and endSegment, stacked charts in startBarSegment
 * and endBarSegment. Dragging previews through GhostSelectValidRect and the ghost fields, and
 * commits in RepositionLine and MoveBarAndSegment.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace Wizard2004
{
    /// <summary>
    /// Class to create and instance of a Wizard Segment Comparison Line
    /// </summary>
    public partial class SegmentComparisonLine : BarComparisonLine
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public SegmentComparisonLine(SegmentComparisonLine other)
        {
            // Copies the other line's field values into this instance through FieldCopy.CopyAll,
            // passing this class's type. Clone builds its copy through this constructor, so what a
            // clone carries is exactly what CopyAll transfers.
            FieldCopy.CopyAll(this, other, typeof(SegmentComparisonLine));
        }

        /// <summary>
        /// Base coordinate for the projecting lines and the label: an X value on a vertical chart,
        /// a Y value otherwise. CalculateLinePosition sets it only while movedOffset is 0. The
        /// auxiliary points add OffSet to it on a vertical chart and subtract OffSet otherwise.
        /// </summary>
        private float rightBorderForProjectingAndLabel;

        /// <summary>
        /// Style of the two projecting lines. GetGhostPen builds its pen from it, so
        /// DefaultLineAppearance must have set it before Draw or Contains runs.
        /// </summary>
        private WizLineStyle projectingLineStyle;

        /// <summary>
        /// Gets the auxiliary start point while the line is moved.
        /// </summary>
        private PointF GhostAuxiliaryStartPoint
        {
            // While the arrow is dragged, the start anchor's coordinate along the arrow-offset
            // axis is replaced by ghostOffset. The preview can then follow the pointer while
            // movedOffset keeps the committed position until RepositionLine.
            get
            {
                // A vertical chart offsets the arrow along X and keeps the anchor's Y; other
                // charts offset along Y and keep X. The same split appears in every
                // auxiliary-point property.
                if (IsVerticalChart)
                    return new PointF(ghostOffset, DrawingStartPoint.Y);
                return new PointF(DrawingStartPoint.X, ghostOffset);
            }
        }

        /// <summary>
        /// Gets the auxiliary end point while the line is moved.
        /// </summary>
        private PointF GhostAuxiliaryEndPoint
        {
            // Mirror of GhostAuxiliaryStartPoint for the end anchor; both use the same
            // ghostOffset, so the previewed arrow stays parallel to the line joining the two
            // anchors' projections.
            get
            {
                if (IsVerticalChart)
                    return new PointF(ghostOffset, DrawingEndPoint.Y);
                return new PointF(DrawingEndPoint.X, ghostOffset);
            }
        }

        /// <summary>
        /// Public access to the projecting-line style; replacing it changes the pen the next Draw
        /// call gets from GetGhostPen.
        /// </summary>
        public WizLineStyle ProjectingLineStyle
        {
            get { return projectingLineStyle; }
            set { projectingLineStyle = value; }
        }

        /// <summary>
        /// Gets the line default number format.
        /// </summary>
        public static NumberFormat DefaultNumberFormat
        {
            // Each read builds a new NumberFormat with false, so a caller can change the result
            // without touching any other line. The percent variant below differs only by passing
            // true.
            get { return new NumberFormat(false); }
        }

        /// <summary>
        /// Gets the line default percent number format.
        /// </summary>
        public static NumberFormat DefaultPercentNumberFormat
        {
            get { return new NumberFormat(true); }
        }

        /// <summary>
        /// Gets and sets the end bar segment.
        /// </summary>
        /// <value>The end bar segment.</value>
        public DataPointSegment EndBarSegment
        {
            // Stacked-chart end segment. Line and cluster charts leave the end in endSegment
            // instead, and UpdateLine treats the line as placeable if either pair is complete.
            get { return endBarSegment; }
            set { endBarSegment = value; }
        }

        /// <summary>
        /// Gets and sets the start bar segment.
        /// </summary>
        /// <value>The start bar segment.</value>
        public DataPointSegment StartBarSegment
        {
            // Stacked-chart start segment, paired with EndBarSegment; SetBoundaryPoints and
            // CalculateValue read this field rather than startSegment when IsStacked is true.
            get { return startBarSegment; }
            set { startBarSegment = value; }
        }

        /// <summary>
        /// Gets the start point of the drawing path of the line.
        /// </summary>
        /// <value>The drawing start point.</value>
        public override PointF DrawingStartPoint
        {
            // Returns the anchor SetBoundaryPoints last stored, which is the segment location or
            // the corner chosen for it. The auxiliary points take their cross-axis coordinate from
            // here, so they move whenever the anchor is recomputed.
            get { return startPoint; }
        }

        /// <summary>
        /// Gets the end point of the drawing path of the line.
        /// </summary>
        /// <value>The drawing end point.</value>
        public override PointF DrawingEndPoint
        {
            // End anchor from SetBoundaryPoints; AuxiliaryEndPoint and the end projecting line in
            // Draw and Contains start from it.
            get { return endPoint; }
        }

        /// <summary>
        /// Gets the auxiliary start point of the drawing path of the line.
        /// </summary>
        /// <value>The auxiliary start point.</value>
        public override PointF AuxiliaryStartPoint
        {
            get
            {
                PointF projectingLinePoint = PointF.Empty;
                // A nonzero movedOffset, set when the user drops a dragged arrow, wins over the
                // automatic position. Otherwise OffSet is added on a vertical chart and subtracted
                // on others. Example: rightBorderForProjectingAndLabel 16000 and OffSet 200 give
                // 16200 on a vertical chart and 15800 otherwise. A committed offset of exactly 0
                // reads as not moved.
                float projectingLineCoord = movedOffset != 0 ? movedOffset :
                    IsVerticalChart ? (rightBorderForProjectingAndLabel + OffSet) : (rightBorderForProjectingAndLabel - OffSet);
                // The result keeps DrawingStartPoint's other coordinate, so the start projecting
                // line runs straight across from the anchor to the arrow.
                if (IsVerticalChart)
                {
                    projectingLinePoint = DrawingStartPoint;
                    return new PointF(projectingLineCoord, projectingLinePoint.Y);
                }
                projectingLinePoint = DrawingStartPoint;
                return new PointF(projectingLinePoint.X, projectingLineCoord);
            }
        }

        /// <summary>
        /// Gets the auxiliary end point of the drawing path of the line.
        /// </summary>
        /// <value>The auxiliary end point.</value>
        public override PointF AuxiliaryEndPoint
        {
            get
            {
                PointF projectingLinePoint = PointF.Empty;
                // Same rule as AuxiliaryStartPoint. Because both points use one coordinate, the
                // arrow between them lies on a single line: (16200, yStart) to (16200, yEnd) on a
                // vertical chart.
                float projectingLineCoord = movedOffset != 0 ? movedOffset :
                    IsVerticalChart ? (rightBorderForProjectingAndLabel + OffSet) : rightBorderForProjectingAndLabel - OffSet;
                if (IsVerticalChart)
                {
                    projectingLinePoint = DrawingEndPoint;
                    return new PointF(projectingLineCoord, projectingLinePoint.Y);
                }
                projectingLinePoint = DrawingEndPoint;
                return new PointF(projectingLinePoint.X, projectingLineCoord);
            }
        }

        /// <summary>
        /// Creates and returns a shallow copy of this line.
        /// </summary>
        public override object Clone()
        {
            // Copying goes through the copy constructor, so the clone has this line's field values
            // at the moment of the call.
            return new SegmentComparisonLine(this);
        }

        /// <summary>
        /// Gets the label rectangle.
        /// </summary>
        /// <param name="contentAlignment">The content alignment.</param>
        /// <param name="textAlignment">The text alignment.</param>
        /// <param name="homeRect">The home rectangle.</param>
        public override void GetLabelRect(out ContentAlignment contentAlignment, out TextAlignment textAlignment, out RectangleF homeRect)
        {
            // Height 10000 and gap 110 are used as given; on a horizontal chart the height is
            // replaced below, on a vertical chart it is kept. The borders used here come from
            // DoCalculations, so that must have run first.
            SizeF homeSize = new SizeF(0, 10000);
            float interval = 110;
            // The label is placed around the arrow's midpoint. Example: auxiliary points (16000,
            // 2000) and (16000, 6000) give midpoint (16000, 4000).
            PointF midPoint = new PointF((this.AuxiliaryStartPoint.X + this.AuxiliaryEndPoint.X) / 2,
                                         (this.AuxiliaryStartPoint.Y + this.AuxiliaryEndPoint.Y) / 2);
            // On a vertical chart the label sits to the right of the arrow, starting interval past
            // the midpoint and running to rightBorder. Example: midpoint X 16000, rightBorder
            // 21000 give width 21000 - 16000 - 110 = 4890, with the left edge at 16110 and the
            // 10000-high box centred on the midpoint Y.
            if (IsVerticalChart)
            {
                contentAlignment = ContentAlignment.MiddleLeft;
                textAlignment = TextAlignment.Center;
                homeSize.Width = rightBorder - midPoint.X - interval;
                homeRect = new RectangleF(new PointF(midPoint.X + interval, midPoint.Y - homeSize.Height / 2), homeSize);
            }
            else
            {
                // Otherwise the label spans the full width between leftBorder and rightBorder,
                // centred on the midpoint X. Its far edge stops interval short of the midpoint Y.
                contentAlignment = ContentAlignment.MiddleCenter;
                textAlignment = TextAlignment.Center;
                homeSize.Width = rightBorder - leftBorder;
                // An unplaced label has no measured size yet, so the default label height is used;
                // once placed, the current label height keeps the box matched to the text.
                if (Label.Status == LabelStatusEnum.Unplaced)
                {
                    homeSize.Height = WizLabel.DefaultLabelSize.Height;
                }
                else
                    homeSize.Height = valueLabel.Size.Height;
                // Y is midpoint minus height minus interval. Example: midpoint Y 4000, label
                // height 500 give top 3390, so the box ends at 3890, 110 short of the arrow.
                homeRect = new RectangleF(new PointF(midPoint.X - homeSize.Width / 2, midPoint.Y - homeSize.Height - interval), homeSize);
            }
        }

        /// <summary>
        /// Initializes the comparison line.
        /// </summary>
        /// <param name="chart">The chart policy object.</param>
        public override void Initialize(IChartPolicy chart)
        {
            // Check on all time whether this bar chart is line-based, category-based (cluster or stacked)
            this.chartType = GetChartType(chart);
            // The policy's display bars and series are rebuilt before anything reads
            // BarsDisplayOrder or segment lists below.
            if (chart is BarChartPolicy)
            {
                (chart as BarChartPolicy).GetBarsForDisplay();
                (chart as BarChartPolicy).GetSeriesForDisplay();
            }
            // An unsupported chart type leaves the line hidden with no endpoints, anchors or
            // values computed.
            if (this.chartType == AdornmentLineChartTypes.NotSupported)
            {
                visible = false;
                return;
            }
            // The arrow size is reset to its default each time the line is initialized, discarding
            // any earlier size.
            this.ArrowSize = this.DefaultArrowSize();
            ArrayList bars = (chart as BarChartPolicy).BarsDisplayOrder;
            // Visibility is the result of the endpoint search; if no pair can be formed, none of
            // the geometry steps below run.
            this.visible = SetDefaultBarsAndSegments(bars);
            if (this.visible)
            {
                // Order matters: anchors first, then values and borders, then the projecting
                // coordinate. SetBoundaryPoints reads the auxiliary points, so it sees the
                // coordinate left by the previous CalculateLinePosition run, or the field defaults
                // on a fresh line.
                CheckIfLineFromBeginToEnd(bars, true);
                SetBoundaryPoints();
                DoCalculations(chart);
                CalculateLinePosition(chart, startBar, endBar, bars);
                LineStatus = AdornmentLineStatus.Automatic;
            }
        }

        /// <summary>
        /// Updates the line.
        /// </summary>
        /// <param name="chart">The chart policy object.</param>
        /// <param name="bars">The bars.</param>
        /// <param name="InsOrDelEmptyBar">Whether this method is trigger by inserting or deleting an empty bar.</param>
        /// <returns></returns>
        public override bool UpdateLine(IChartPolicy chart, ArrayList bars, bool InsOrDelEmptyBar)
        {
            // Starting hidden means every path that cannot re-resolve both endpoints returns false
            // and leaves the line invisible.
            this.visible = false;
            // Check on all time whether this bar chart is line-based, category-based (cluster or stacked)
            this.chartType = GetChartType(chart);
            if (chart is BarChartPolicy)
            {
                (chart as BarChartPolicy).GetBarsForDisplay();
                (chart as BarChartPolicy).GetSeriesForDisplay();
            }
            // Runs with false here, while Initialize passes true, and before the bar and segment
            // references are re-resolved.
            this.CheckIfLineFromBeginToEnd(bars, false);
            UpdateBarAndSegments(bars, InsOrDelEmptyBar);

            // Either pair counts. Stacked charts fill the BarSegment pair and the others fill
            // startSegment and endSegment, so one complete pair is enough to show the line.
            if ((this.startBarSegment != null && this.endBarSegment != null) ||
                (this.startSegment != null && this.endSegment != null))
            {
                this.visible = true;
                SetBoundaryPoints();
                DoCalculations(chart);
                // Unlike Initialize, the label text and the stored line position are refreshed
                // here, after the values are recalculated, so they reflect the new endpoints.
                SetLabelText();
                CalculateLinePosition(chart, this.startBar, this.endBar, bars);
                UpdateLinePosition();
            }
            // The return value tells the caller whether the line could be rebuilt against the
            // current bars.
            return visible;
        }

        protected override void DefaultLineAppearance(IChartPolicy chart)
        {
            // The chart is cast to ChartPolicy for the appearance sets and to
            // ISegmentComparisonLines for the formats, so the policy passed in must implement
            // both.
            DefaultLineAppearance((chart as ChartPolicy).ChartAppearance.ChartLines.SegmentComparisonLines);
            // The projecting style is a new WizLineStyle built from the dark-colour substitute of
            // the chart's projecting-line style, so later edits to this line's style go to its own
            // instance.
            ProjectingLineStyle = new WizLineStyle((((chart as ChartPolicy).ChartAppearance.ChartLines.SegmentComparisonProjectingLines)).GetDarkColorSubstituteWizLineStyle());
            // Both number formats are taken through Clone rather than shared, so DoCalculations
            // can change decimal places on this line's formats.
            numFormat = (chart as ISegmentComparisonLines).SegmentComparisonLinesFormatNumber.Clone() as NumberFormat;
            pctNumFormat = (chart as ISegmentComparisonLines).SegmentComparisonLinesPercentNumberFormat.Clone() as NumberFormat;

            this.ArrowSize = this.DefaultArrowSize();
        }

        /// <summary>
        /// Sets startPoint and endPoint, the anchors the projecting lines start from. Line-series
        /// segments anchor at their location. Bar segments anchor at a corner chosen by the sign of
        /// the value and by where the bar lies relative to the auxiliary coordinate, or on the
        /// arrow itself when the bar straddles that coordinate.
        /// </summary>
        protected override void SetBoundaryPoints()
        {
            bool startSeriesAndGreater = false;
            bool endSeriesAndGreater = false;
            RectPointEnum startRect = RectPointEnum.TopRight;
            RectPointEnum endRect = RectPointEnum.TopRight;

            // On a line chart every endpoint is a data-point marker, so its location is used as is
            // and no corner is chosen.
            if (IsLineChart)
            {
                startPoint = startSegment.Location;
                endPoint = endSegment.Location;
                return;
            }

            // Stacked charts test the whole stacked bar's rectangle against the auxiliary
            // coordinate, but take the corner from the chosen segment.
            if (IsStacked)
            {
                // Line-series segments in a stacked chart anchor at their location; the corner
                // logic below is skipped for them by the !startSegmentIsLineSeries checks.
                if (startSegmentIsLineSeries)
                    startPoint = startBarSegment.Location;
                if (endSegmentIsLineSeries)
                    endPoint = endBarSegment.Location;

                // These casts require startBar and endBar to be StackedBar instances whenever
                // IsStacked is true.
                StackedBar startStackedBar = (StackedBar)startBar;
                StackedBar endStackedBar = (StackedBar)endBar;
                // Vertical chart: the default corner is on the right, at the top for a
                // non-negative value and at the bottom for a negative one.
                if (this.IsVerticalChart)
                {
                    startRect = (startBarSegment.Value < 0) ? RectPointEnum.BottomRight : RectPointEnum.TopRight;
                    endRect = (endBarSegment.Value < 0) ? RectPointEnum.BottomRight : RectPointEnum.TopRight;
                    // A bar whose left edge lies past the auxiliary X switches to the left corner,
                    // the side facing the arrow.
                    if (startStackedBar.Location.X > AuxiliaryStartPoint.X)
                    {
                        startRect = (startBarSegment.Value < 0) ? RectPointEnum.BottomLeft : RectPointEnum.TopLeft;
                    }
                    else
                    {
                        // If the bar begins before the auxiliary X but ends after it, the bar
                        // straddles the arrow. Example: auxiliary X 16000, bar X 15500, width 1000
                        // ends at 16500, so it straddles; a bar starting at 17000 would take the
                        // left corner instead.
                        if (startStackedBar.Location.X + startStackedBar.Size.Width > AuxiliaryStartPoint.X)
                        {
                            startSeriesAndGreater = true;
                        }
                    }
                    if (endStackedBar.Location.X > AuxiliaryEndPoint.X)
                    {
                        endRect = (endBarSegment.Value < 0) ? RectPointEnum.BottomLeft : RectPointEnum.TopLeft;
                    }
                    else
                    {
                        if (endStackedBar.Location.X + endStackedBar.Size.Width > AuxiliaryEndPoint.X)
                        {
                            endSeriesAndGreater = true;
                        }
                    }
                    // For a straddling bar the anchor is put on the arrow at the segment's
                    // top-centre height. AuxiliaryStartPoint then equals this point, and the
                    // projecting line has zero length.
                    if (!startSegmentIsLineSeries)
                    {
                        startPoint = startSeriesAndGreater ?
                            new PointF(AuxiliaryStartPoint.X, GetSegmentPoint((BarSegment)startBarSegment, RectPointEnum.TopCenter).Y) :
                            GetSegmentPoint((BarSegment)startBarSegment, startRect);
                    }
                    if (!endSegmentIsLineSeries)
                    {
                        endPoint = endSeriesAndGreater ?
                            new PointF(AuxiliaryEndPoint.X, GetSegmentPoint((BarSegment)endBarSegment, RectPointEnum.TopCenter).Y) :
                            GetSegmentPoint((BarSegment)endBarSegment, endRect);
                    }
                }
                else
                {
                    // Horizontal chart: the default corner is on the top edge, right for a
                    // non-negative value and left for a negative one.
                    startRect = (startBarSegment.Value < 0) ? RectPointEnum.TopLeft : RectPointEnum.TopRight;
                    endRect = (endBarSegment.Value < 0) ? RectPointEnum.TopLeft : RectPointEnum.TopRight;
                    // A bar whose far Y edge (Y plus Height) lies before the auxiliary Y switches
                    // to the bottom corner on the same left or right side.
                    if (startStackedBar.Location.Y + startStackedBar.Size.Height < AuxiliaryStartPoint.Y)
                    {
                        startRect = (startBarSegment.Value < 0) ? RectPointEnum.BottomLeft : RectPointEnum.BottomRight;
                    }
                    else
                    {
                        // A bar that starts before the auxiliary Y and ends at or past it
                        // straddles the arrow; the anchor then becomes the segment's centre-right
                        // X on the arrow's Y.
                        if (startStackedBar.Location.Y < AuxiliaryStartPoint.Y)
                        {
                            startSeriesAndGreater = true;
                        }
                    }
                    if (endStackedBar.Location.Y + endStackedBar.Size.Height < AuxiliaryEndPoint.Y)
                    {
                        endRect = (endBarSegment.Value < 0) ? RectPointEnum.BottomLeft : RectPointEnum.BottomRight;
                    }
                    else
                    {
                        if (endStackedBar.Location.Y < AuxiliaryEndPoint.Y)
                        {
                            endSeriesAndGreater = true;
                        }
                    }
                    // The same zero-length projecting line results here as in the vertical case,
                    // since the anchor already lies on the auxiliary coordinate.
                    if (!startSegmentIsLineSeries)
                    {
                        startPoint = startSeriesAndGreater ?
                            new PointF(GetSegmentPoint((BarSegment)startBarSegment, RectPointEnum.CenterRight).X, AuxiliaryStartPoint.Y) :
                            GetSegmentPoint((BarSegment)startBarSegment, startRect);
                    }
                    if (!endSegmentIsLineSeries)
                    {
                        endPoint = endSeriesAndGreater ?
                            new PointF(GetSegmentPoint((BarSegment)endBarSegment, RectPointEnum.CenterRight).X, AuxiliaryEndPoint.Y) :
                            GetSegmentPoint((BarSegment)endBarSegment, endRect);
                    }
                }
                return;
            }

            if (startSegmentIsLineSeries) // Meaning that in this case, startSegmnet is acutally startBarSegment generated by LineChartSeriesHelper.
            {
                startPoint = startSegment.Location;
            }
            if (endSegmentIsLineSeries) // Meaning that in this case, endSegmnet is acutally endBarSegment generated by LineChartSeriesHelper.
            {
                endPoint = endSegment.Location;
            }

            // Cluster path: the same corner rules as the stacked case, but tested against each
            // segment's own rectangle instead of the whole bar.
            if (this.IsVerticalChart)
            {
                startRect = (startSegment.Value < 0) ? RectPointEnum.BottomRight : RectPointEnum.TopRight;
                endRect = (endSegment.Value < 0) ? RectPointEnum.BottomRight : RectPointEnum.TopRight;
                // Segment to the right of the auxiliary X: use the left corner, top or bottom by
                // value sign.
                if (startSegment.Location.X > AuxiliaryStartPoint.X)
                {
                    startRect = (startSegment.Value < 0) ? RectPointEnum.BottomLeft : RectPointEnum.TopLeft;
                }
                else
                {
                    if (startSegment.Location.X + startSegment.Size.Width > AuxiliaryStartPoint.X)
                    {
                        startSeriesAndGreater = true;
                    }
                }
                if (endSegment.Location.X > AuxiliaryEndPoint.X)
                {
                    endRect = (endSegment.Value < 0) ? RectPointEnum.BottomLeft : RectPointEnum.TopLeft;
                }
                else
                {
                    if (endSegment.Location.X + endSegment.Size.Width > AuxiliaryEndPoint.X)
                    {
                        endSeriesAndGreater = true;
                    }
                }
                if (!startSegmentIsLineSeries)
                {
                    startPoint = startSeriesAndGreater ?
                        new PointF(AuxiliaryStartPoint.X, GetSegmentPoint((BarSegment)startSegment, RectPointEnum.TopCenter).Y) :
                        GetSegmentPoint((BarSegment)startSegment, startRect);
                }
                if (!endSegmentIsLineSeries)
                {
                    endPoint = endSeriesAndGreater ?
                        new PointF(AuxiliaryEndPoint.X, GetSegmentPoint((BarSegment)endSegment, RectPointEnum.TopCenter).Y) :
                        GetSegmentPoint((BarSegment)endSegment, endRect);
                }
            }
            else
            {
                // Horizontal cluster chart: TopRight or TopLeft by sign, switched to the bottom
                // corners when the segment ends before the auxiliary Y.
                startRect = (startSegment.Value < 0) ? RectPointEnum.TopLeft : RectPointEnum.TopRight;
                endRect = (endSegment.Value < 0) ? RectPointEnum.TopLeft : RectPointEnum.TopRight;
                if (startSegment.Location.Y + startSegment.Size.Height < AuxiliaryStartPoint.Y)
                {
                    startRect = (startSegment.Value < 0) ? RectPointEnum.BottomLeft : RectPointEnum.BottomRight;
                }
                else
                {
                    if (startSegment.Location.Y < AuxiliaryStartPoint.Y)
                    {
                        startSeriesAndGreater = true;
                    }
                }
                if (endSegment.Location.Y + endSegment.Size.Height < AuxiliaryEndPoint.Y)
                {
                    endRect = (endSegment.Value < 0) ? RectPointEnum.BottomLeft : RectPointEnum.BottomRight;
                }
                else
                {
                    if (endSegment.Location.Y < AuxiliaryEndPoint.Y)
                    {
                        endSeriesAndGreater = true;
                    }
                }
                if (!startSegmentIsLineSeries)
                {
                    startPoint = startSeriesAndGreater ?
                        new PointF(GetSegmentPoint((BarSegment)startSegment, RectPointEnum.CenterRight).X, AuxiliaryStartPoint.Y) :
                        GetSegmentPoint((BarSegment)startSegment, startRect);
                }
                if (!endSegmentIsLineSeries)
                {
                    endPoint = endSeriesAndGreater ?
                        new PointF(GetSegmentPoint((BarSegment)endSegment, RectPointEnum.CenterRight).X, AuxiliaryEndPoint.Y) :
                        GetSegmentPoint((BarSegment)endSegment, endRect);
                }
            }
        }

        /// <summary>
        /// Calculates the line position.
        /// </summary>
        /// <param name="cp">The chart policy object.</param>
        /// <param name="bar">The start bar.</param>
        /// <param name="bar_2">The end bar.</param>
        /// <param name="stackedBars">The bars.</param>
        protected override void CalculateLinePosition(IChartPolicy cp, Bar bar, Bar bar_2, ArrayList stackedBars)
        {
            // A user-moved arrow keeps its base coordinate; otherwise it is placed at a fraction
            // of the chart size. Example: width 20000 with a right inner margin of 0.8 gives 16000
            // on a vertical chart. On a horizontal chart the height and top margin are used.
            if (movedOffset == 0)
                rightBorderForProjectingAndLabel = IsVerticalChart ? cp.Size.Width * (float)(cp.ChartLayout.RightInnerMarginPct) :
                    cp.Size.Height * (float)(cp.ChartLayout.TopInnerMarginPct);
            // OffSet is recomputed on every call from the fixed constant and the drawing scale
            // factor, so any earlier value is discarded.
            OffSet = 800 / WizDrawingUtilities.CHART_SCALE_FACTOR;
            if (IsVerticalChart)
            {
                // If the offset would take more than three quarters of the space between the inner
                // margin and the chart edge, it is dropped to 0 and the arrow sits on the margin
                // coordinate itself. Example: 400 of space allows 300, so an offset of 400 becomes
                // 0.
                if (OffSet > (cp.ChartLayout.ChartSize.Width - cp.ChartLayout.RightInnerMarginChartValue) * 3 / 4)
                    OffSet = 0;
            }
            else
            {
                // Horizontal charts apply the same three-quarters rule to the top inner margin
                // value.
                if (OffSet > cp.ChartLayout.TopInnerMarginChartValue * 3 / 4)
                    OffSet = 0;
            }
        }

        /// <summary>
        /// Picks the default endpoints and returns whether a usable pair exists. The first choice
        /// is two segments of the same series: the earliest valid bar with such a segment, paired
        /// with the farthest valid bar holding the same series. Failing that, it falls back to the
        /// first and last bars in the list.
        /// </summary>
        protected override bool SetDefaultBarsAndSegments(ArrayList bars)
        {
            // The three branches differ only in bar type and in which fields they fill. Line
            // charts use VisibleSegments; stacked and cluster bars use VisibleDataPointSegments.
            if (this.IsLineChart)
            {
                for (int i = 0; i < bars.Count; i++)
                {
                    if (!(bars[i] is DataPointBar) || !this.ValidBar(bars[i] as DataPointBar))
                        continue;
                    for (int j = 0; j < (bars[i] as DataPointBar).VisibleSegments.Count; j++)
                    {
                        DataPointSegment segment = (bars[i] as DataPointBar).VisibleSegments[j] as DataPointSegment;
                        // k runs from the last bar back to i, so the farthest match wins. Example:
                        // bars A, B, C with series S in A and C pair A with C, not A with B.
                        // Because k can equal i, two same-series segments in one bar also pair.
                        for (int k = bars.Count - 1; k >= i; k--)
                        {
                            if (!(bars[k] is DataPointBar) || !this.ValidBar(bars[k] as DataPointBar))
                                continue;
                            foreach (DataPointSegment otherSegment in (bars[k] as DataPointBar).VisibleSegments)
                            {
                                // A segment never pairs with itself, and segments of other series
                                // are skipped.
                                if (segment == otherSegment || !segment.Series.Equals(otherSegment.Series))
                                    continue;
                                // With allowBackward the earlier bar becomes the end and the later
                                // bar the start, so the arrow points back toward the first bar.
                                if (allowBackward)
                                {
                                    startBar = bars[k] as Bar;
                                    endBar = bars[i] as Bar;
                                    startSegment = otherSegment;
                                    endSegment = segment;
                                }
                                else
                                {
                                    startBar = bars[i] as Bar;
                                    endBar = bars[k] as Bar;
                                    startSegment = segment;
                                    endSegment = otherSegment;
                                }
                                // On a line chart both endpoints are markers, so both flags are
                                // set without a type test.
                                startSegmentIsLineSeries = true;
                                endSegmentIsLineSeries = true;
                                return true;
                            }
                        }
                    }
                }
            }
            else if (this.IsStacked)
            {
                // Stacked search: the same scan, but the result goes into startBarSegment and
                // endBarSegment, which SetBoundaryPoints and CalculateValue read for stacked
                // charts.
                for (int i = 0; i < bars.Count; i++)
                {
                    if (!(bars[i] is StackedBar) || !this.ValidBar(bars[i] as StackedBar))
                        continue;
                    for (int j = 0; j < (bars[i] as StackedBar).VisibleDataPointSegments.Count; j++)
                    {
                        DataPointSegment segment = (bars[i] as StackedBar).VisibleDataPointSegments[j] as DataPointSegment;
                        for (int k = bars.Count - 1; k >= i; k--)
                        {
                            if (!(bars[k] is StackedBar) || !this.ValidBar(bars[k] as StackedBar))
                                continue;
                            foreach (DataPointSegment otherSegment in (bars[k] as StackedBar).VisibleDataPointSegments)
                            {
                                if (segment == otherSegment || !segment.Series.Equals(otherSegment.Series))
                                    continue;
                                if (allowBackward)
                                {
                                    endBar = bars[i] as Bar;
                                    startBar = bars[k] as Bar;
                                    endBarSegment = segment;
                                    startBarSegment = otherSegment;
                                }
                                else
                                {
                                    startBar = bars[i] as Bar;
                                    endBar = bars[k] as Bar;
                                    startBarSegment = segment;
                                    endBarSegment = otherSegment;
                                }
                                // A segment that is not a BarSegment is treated as a line-series
                                // point and anchored at its location rather than at a bar corner.
                                startSegmentIsLineSeries = !(startBarSegment is BarSegment);
                                endSegmentIsLineSeries = !(endBarSegment is BarSegment);
                                return true;
                            }
                        }
                    }
                }
            }
            else
            {
                // Cluster search, filling startSegment and endSegment. Here too the line-series
                // flag is set when the segment is not a BarSegment.
                for (int i = 0; i < bars.Count; i++)
                {
                    if (!(bars[i] is ClusterBar) || !this.ValidBar(bars[i] as ClusterBar))
                        continue;
                    for (int j = 0; j < (bars[i] as ClusterBar).VisibleDataPointSegments.Count; j++)
                    {
                        DataPointSegment segment = (bars[i] as ClusterBar).VisibleDataPointSegments[j] as DataPointSegment;
                        for (int k = bars.Count - 1; k >= i; k--)
                        {
                            if (!(bars[k] is ClusterBar) || !this.ValidBar(bars[k] as ClusterBar))
                                continue;
                            foreach (DataPointSegment otherSegment in (bars[k] as ClusterBar).VisibleDataPointSegments)
                            {
                                if (segment == otherSegment || !segment.Series.Equals(otherSegment.Series))
                                    continue;
                                if (allowBackward)
                                {
                                    endBar = bars[i] as Bar;
                                    startBar = bars[k] as Bar;
                                    endSegment = segment;
                                    startSegment = otherSegment;
                                }
                                else
                                {
                                    startBar = bars[i] as Bar;
                                    endBar = bars[k] as Bar;
                                    startSegment = segment;
                                    endSegment = otherSegment;
                                }
                                startSegmentIsLineSeries = !(startSegment is BarSegment);
                                endSegmentIsLineSeries = !(endSegment is BarSegment);
                                return true;
                            }
                        }
                    }
                }
            }

            // Fallback when no same-series pair exists: take the first and last entries of the
            // list as is, without checking them with ValidBar.
            if (bars.Count > 0)
            {
                endBar = bars[(bars.Count - 1)] as Bar;
                startBar = bars[0] as Bar;
                if (this.IsLineChart)
                {
                    if ((endBar as DataPointBar).VisibleSegments.Count > 0 && (startBar as DataPointBar).VisibleSegments.Count > 0)
                    {
                        // With a single bar the line needs two segments in it: the first becomes
                        // the start and the last becomes the end. Example: segments x, y, z give x
                        // to z; a lone segment returns false.
                        if (bars.Count == 1)
                        {
                            if ((startBar as DataPointBar).VisibleSegments.Count < 2)
                                return false;
                            endSegment = (endBar as DataPointBar).VisibleSegments[(endBar as DataPointBar).VisibleSegments.Count - 1] as
                                DataPointSegment;
                        }
                        else
                            endSegment = (endBar as DataPointBar).VisibleSegments[0] as DataPointSegment;
                        startSegment = (startBar as DataPointBar).VisibleSegments[0] as DataPointSegment;
                        startSegmentIsLineSeries = true;
                        endSegmentIsLineSeries = true;
                    }
                }
                else
                {
                    if (this.IsStacked)
                    {
                        if ((endBar as StackedBar).VisibleDataPointSegments.Count > 0 &&
                            (startBar as StackedBar).VisibleDataPointSegments.Count > 0)
                        {
                            if (bars.Count == 1)
                            {
                                if ((startBar as StackedBar).VisibleDataPointSegments.Count < 2)
                                    return false;
                                endBarSegment = (endBar as StackedBar).VisibleDataPointSegments[(endBar as StackedBar).VisibleDataPointSegments.Count - 1] as
                                    DataPointSegment;
                            }
                            else
                                endBarSegment = (endBar as StackedBar).VisibleDataPointSegments[0] as DataPointSegment;
                            startBarSegment = (startBar as StackedBar).VisibleDataPointSegments[0] as DataPointSegment;
                            startSegmentIsLineSeries = !(startBarSegment is BarSegment);
                            endSegmentIsLineSeries = !(endBarSegment is BarSegment);
                        }
                    }
                    else
                    {
                        if ((endBar as ClusterBar).VisibleDataPointSegments.Count > 0 &&
                            (startBar as ClusterBar).VisibleDataPointSegments.Count > 0)
                        {
                            if (bars.Count == 1)
                            {
                                if ((startBar as ClusterBar).VisibleDataPointSegments.Count < 2)
                                    return false;
                                endSegment = (endBar as ClusterBar).VisibleDataPointSegments[(endBar as ClusterBar).VisibleDataPointSegments.Count - 1] as
                                    DataPointSegment;
                            }
                            else
                                endSegment = (endBar as ClusterBar).VisibleDataPointSegments[0] as DataPointSegment;
                            startSegment = (startBar as ClusterBar).VisibleDataPointSegments[0] as DataPointSegment;
                            startSegmentIsLineSeries = !(startSegment is ClusterBarSegment);
                            endSegmentIsLineSeries = !(endSegment is ClusterBarSegment);
                        }
                    }
                }
            }

            // Success is judged on the pair the chart type uses: startSegment and endSegment for
            // line and cluster charts, the BarSegment pair for stacked charts. These fields are
            // not cleared at the start, so a pair from an earlier call also counts.
            if (startBar == null || endBar == null || !this.IsStacked)
                return startSegment != null && endSegment != null;
            if (startBarSegment == null)
                return false;
            return endBarSegment != null;
        }

        /// <summary>
        /// Runs the same search as SetDefaultBarsAndSegments but reports list and segment indices
        /// instead of references, and leaves the line's fields untouched. FromStartToEnd compares
        /// these indices with the current endpoints.
        /// </summary>
        protected override void CheckDefaultBarsAndSegments(System.Collections.ArrayList bars, out int StartIndex, out int EndIndex,
            out int StartSegIndex, out int EndSegIndex)
        {
            StartIndex = 0;
            StartSegIndex = 0;
            EndIndex = 0;
            EndSegIndex = 0;
            // Every output starts at 0, so with an empty list or no match the caller receives all
            // zeros apart from the fallback below.
            if (this.IsLineChart)
            {
                for (int i = 0; i < bars.Count; i++)
                {
                    if ((bars[i] is DataPointBar) && this.ValidBar(bars[i] as DataPointBar))
                    {
                        for (int j = 0; j < (bars[i] as DataPointBar).VisibleSegments.Count; j++)
                        {
                            for (int k = bars.Count - 1; k >= i; k--)
                            {
                                if ((bars[k] is DataPointBar) && this.ValidBar(bars[k] as DataPointBar))
                                {
                                    foreach (DataPointSegment segment in (bars[k] as DataPointBar).VisibleSegments)
                                    {
                                        if ((((bars[i] as DataPointBar).VisibleSegments[j] != segment) &&
                                            (((bars[i] as DataPointBar).VisibleSegments[j] as DataPointSegment).Series.Equals(segment.Series))))
                                        {
                                            if (allowBackward)
                                            {
                                                StartIndex = k;
                                                StartSegIndex =
                                                    (bars[k] as DataPointBar).VisibleSegments.IndexOf(segment);
                                                EndIndex = i;
                                                EndSegIndex = j;
                                                return;
                                            }
                                            EndIndex = k;
                                            EndSegIndex = (bars[k] as DataPointBar).VisibleSegments.IndexOf(segment);
                                            StartIndex = i;
                                            StartSegIndex = j;
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (this.IsStacked)
                {
                    for (int cur_index = 0; cur_index < bars.Count; cur_index++)
                    {
                        if ((bars[cur_index] is StackedBar) && this.ValidBar(bars[cur_index] as StackedBar))
                        {
                            for (int seg_index = 0; seg_index < (bars[cur_index] as StackedBar).VisibleDataPointSegments.Count; seg_index++)
                            {
                                for (int owner_index = bars.Count - 1; owner_index >= cur_index; owner_index--)
                                {
                                    if ((bars[owner_index] is StackedBar) && this.ValidBar(bars[owner_index] as StackedBar))
                                    {
                                        foreach (DataPointSegment outerSeg in (bars[owner_index] as StackedBar).VisibleDataPointSegments)
                                        {
                                            if (((bars[cur_index] as StackedBar).VisibleDataPointSegments[seg_index] != outerSeg) &&
                                                (((bars[cur_index] as StackedBar).VisibleDataPointSegments[seg_index] as DataPointSegment).Series.Equals(outerSeg.Series)))
                                            {
                                                if (allowBackward)
                                                {
                                                    StartIndex = owner_index;
                                                    StartSegIndex = (bars[owner_index] as StackedBar).VisibleDataPointSegments.IndexOf(outerSeg);
                                                    EndIndex = cur_index;
                                                    EndSegIndex = seg_index;
                                                    return;
                                                }

                                                EndIndex = owner_index;
                                                EndSegIndex = (bars[owner_index] as StackedBar).VisibleDataPointSegments.IndexOf(outerSeg);
                                                StartIndex = cur_index;
                                                StartSegIndex = seg_index;
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int cur_index = 0; cur_index < bars.Count; cur_index++)
                    {
                        if ((bars[cur_index] is ClusterBar) && this.ValidBar(bars[cur_index] as ClusterBar))
                        {
                            for (int seg_index = 0; seg_index < (bars[cur_index] as ClusterBar).VisibleDataPointSegments.Count; seg_index++)
                            {
                                for (int owner_index = bars.Count - 1; owner_index >= cur_index; owner_index--)
                                {
                                    if ((bars[owner_index] is ClusterBar) && this.ValidBar(bars[owner_index] as ClusterBar))
                                    {
                                        foreach (DataPointSegment outerSeg in (bars[owner_index] as ClusterBar).VisibleDataPointSegments)
                                        {
                                            if (((bars[cur_index] as ClusterBar).VisibleDataPointSegments[seg_index] != outerSeg) &&
                                                (((bars[cur_index] as ClusterBar).VisibleDataPointSegments[seg_index] as DataPointSegment).Series.Equals(outerSeg.Series)))
                                            {
                                                if (allowBackward)
                                                {
                                                    StartIndex = owner_index;
                                                    StartSegIndex = (bars[owner_index] as ClusterBar).VisibleDataPointSegments.IndexOf(outerSeg);
                                                    EndIndex = cur_index;
                                                    EndSegIndex = seg_index;
                                                    return;
                                                }

                                                EndIndex = owner_index;
                                                EndSegIndex = (bars[owner_index] as ClusterBar).VisibleDataPointSegments.IndexOf(outerSeg);
                                                StartIndex = cur_index;
                                                StartSegIndex = seg_index;
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Fallback indices are the first and last list entries. The segment-index defaults are
            // taken from the line's current startBar and endBar fields.
            if (bars.Count <= 0)
                return;
            StartIndex = 0;
            EndIndex = bars.Count - 1;
            // With one bar the end index is the last visible segment; otherwise both segment
            // indices are 0, matching the fallback choice in SetDefaultBarsAndSegments.
            if (this.IsLineChart)
            {
                if ((endBar as DataPointBar).VisibleSegments.Count > 0 && (startBar as DataPointBar).VisibleSegments.Count > 0)
                {
                    EndSegIndex = bars.Count == 1 ? (endBar as DataPointBar).VisibleSegments.Count - 1 : 0;
                    StartSegIndex = 0;
                }
            }
            else if (this.IsStacked)
            {
                if ((endBar as StackedBar).VisibleDataPointSegments.Count > 0 && (startBar as StackedBar).VisibleDataPointSegments.Count > 0)
                {
                    EndSegIndex = bars.Count == 1 ? (endBar as StackedBar).VisibleDataPointSegments.Count - 1 : 0;
                    StartSegIndex = 0;
                }
            }
            else
            {
                if ((endBar as ClusterBar).VisibleDataPointSegments.Count > 0 && (startBar as ClusterBar).VisibleDataPointSegments.Count > 0)
                {
                    EndSegIndex = bars.Count == 1 ? (endBar as ClusterBar).VisibleDataPointSegments.Count - 1 : 0;
                    StartSegIndex = 0;
                }
            }
        }

        /// <summary>
        /// Re-resolves the start endpoint after the bars were rebuilt. It finds the segment's
        /// position in the old start bar, then takes the segment at that position from the valid
        /// new bar with the same ColumnIndex. When any step fails, all start fields are cleared,
        /// which makes UpdateLine hide the line.
        /// </summary>
        protected override void UpdateStartBarAndSegment(ArrayList bars)
        {
            if (this.IsLineChart)
            {
                (startBar as DataPointBar).RefreshBarData();
                // The old segment reference must still be in the refreshed bar's visible list; -1
                // means it is gone and the start is cleared.
                int startSegIndex0 = (startBar as DataPointBar).VisibleSegments.IndexOf(startSegment);
                if (startSegIndex0 != -1)
                {
                    // The foreach casts every element to DataPointBar, so on a line chart the list
                    // must hold only that type.
                    foreach (DataPointBar bar in bars)
                    {
                        if ((startBar.ColumnIndex == bar.ColumnIndex) && this.ValidBar(bar))
                        {
                            startBar = bar;
                            startSegment = (startBar as DataPointBar).VisibleSegments[startSegIndex0] as DataPointSegment;
                            startSegmentIsLineSeries = (startSegment is ClusterBarSegment) ? false : true;
                            return;
                        }
                    }
                }
            }
            else
            {
                if (this.IsStacked)
                {
                    (startBar as StackedBar).GetBarSegmentsForDisplay();
                    // Stacked and cluster charts match by the old segment's row index through
                    // GetBestSegmentMatch instead of by reference, so the endpoint survives
                    // segment objects being recreated.
                    int startSegIndex = (startBar as StackedBar).VisibleDataPointSegments.IndexOf
                        ((startBar as StackedBar).GetBestSegmentMatch(StartBarSegment.RowIndex, false));
                    if (startSegIndex != -1)
                    {
                        foreach (StackedBar bar in bars)
                        {
                            if (startBar.ColumnIndex == bar.ColumnIndex && this.ValidBar(bar))
                            {
                                startBar = bar;
                                startBarSegment = (startBar as StackedBar).VisibleDataPointSegments[startSegIndex] as DataPointSegment;
                                startSegmentIsLineSeries = (startBarSegment is BarSegment) ? false : true;
                                return;
                            }
                        }
                    }
                }
                else
                {
                    (startBar as ClusterBar).GetBarSegmentsForDisplay();
                    int startSegIndex2 = (startBar as ClusterBar).VisibleDataPointSegments.IndexOf
                        ((startBar as ClusterBar).GetBestSegmentMatch(StartSegment.RowIndex, false));
                    if (startSegIndex2 != -1)
                    {
                        foreach (ClusterBar bar in bars)
                        {
                            if (startBar.ColumnIndex == bar.ColumnIndex && this.ValidBar(bar))
                            {
                                startBar = bar;
                                startSegment = (startBar as ClusterBar).VisibleDataPointSegments[startSegIndex2] as DataPointSegment;
                                startSegmentIsLineSeries = (startSegment is ClusterBarSegment) ? false : true;
                                return;
                            }
                        }
                    }
                }
            }
            // Reached only when no matching bar or segment was found; all start references and the
            // line-series flag are reset.
            startSegmentIsLineSeries = false;
            startBar = null;
            startSegment = null;
            startBarSegment = null;
        }

        /// <summary>
        /// Mirror of UpdateStartBarAndSegment for the end endpoint, with the same match rules and
        /// the same full reset on failure.
        /// </summary>
        protected override void UpdateEndBarAndSegment(ArrayList bars)
        {
            int endSegIndex;
            if (this.IsLineChart)
            {
                (endBar as DataPointBar).RefreshBarData();
                // Reads VisibleSegments through the Bar type, unlike the start method, which casts
                // to DataPointBar first.
                endSegIndex = endBar.VisibleSegments.IndexOf(endSegment);
                if (endSegIndex != -1)
                {
                    foreach (DataPointBar bar in bars)
                    {
                        {
                            if (endBar.ColumnIndex == bar.ColumnIndex && this.ValidBar(bar))
                            {
                                endBar = bar;
                                {
                                    endSegment = endBar.VisibleSegments[endSegIndex] as DataPointSegment;
                                    endSegmentIsLineSeries = (endSegment is ClusterBarSegment) ? false : true;
                                }
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                if (this.IsStacked)
                {
                    (endBar as StackedBar).GetBarSegmentsForDisplay();
                    int endSegIndex2 = (endBar as StackedBar).VisibleDataPointSegments.IndexOf
                        ((endBar as StackedBar).GetBestSegmentMatch(EndBarSegment.RowIndex, false));
                    if (endSegIndex2 != -1)
                    {
                        foreach (StackedBar bar in bars)
                        {
                            if ((endBar.ColumnIndex == bar.ColumnIndex) && this.ValidBar(bar))
                            {
                                endBar = bar;
                                // Both branches store the same list element; only the cast
                                // differs, and the line-series flag is taken from its type
                                // afterwards.
                                if((endBar as StackedBar).VisibleDataPointSegments[endSegIndex2] is BarSegment)
                                    this.endBarSegment = (endBar as StackedBar).VisibleDataPointSegments[endSegIndex2] as BarSegment;
                                else
                                    endBarSegment = (endBar as StackedBar).VisibleDataPointSegments[endSegIndex2] as DataPointSegment;
                                endSegmentIsLineSeries = (endBarSegment is BarSegment) ? false : true;
                                return;
                            }
                        }
                    }
                }
                else
                {
                    (endBar as ClusterBar).GetBarSegmentsForDisplay();
                    int endSegIndex3 = (endBar as ClusterBar).VisibleDataPointSegments.IndexOf
                        ((endBar as ClusterBar).GetBestSegmentMatch(EndSegment.RowIndex, false));
                    if (endSegIndex3 != -1)
                    {
                        foreach (ClusterBar bar in bars)
                        {
                            if (endBar.ColumnIndex == bar.ColumnIndex && this.ValidBar(bar))
                            {
                                endBar = bar;
                                {
                                    endSegment = (endBar as ClusterBar).VisibleDataPointSegments[endSegIndex3] as DataPointSegment;
                                    endSegmentIsLineSeries = (endSegment is ClusterBarSegment) ? false : true;
                                }
                                return;
                            }
                        }
                    }
                }
            }
            // Clears the end so that UpdateLine, seeing an incomplete pair, leaves the line
            // hidden.
            endSegmentIsLineSeries = false;
            endBar = null;
            endSegment = null;
            endBarSegment = null;
        }

        /// <summary>
        /// Fills the borders GetLabelRect uses and the two values shown in the label, then adjusts
        /// the decimal places of very small values.
        /// </summary>
        protected override void DoCalculations(IChartPolicy chart)
        {
            // The label box on a horizontal chart spans from the left outer margin to the full
            // chart width.
            leftBorder = chart.LeftOuterMarginChartValue;
            rightBorder = chart.Size.Width;
            // The difference and the percent value are both computed through CalculateValue, once
            // with percent forced and once without.
            numericalValue = CalculateValue(false);
            percentValue = CalculateValue(true);
            // Have to re-calculate the decimal place.
            if (System.Math.Abs(percentValue) < 0.001)
                pctNumFormat.CalculateNumberOfDecimalPlaces(new System.Collections.Generic.List<double> { percentValue });
            // Percent values below 0.001 in magnitude and plain values below 1 recompute their
            // decimal places from the value itself. Example: 0.0004 triggers it, 0.05 keeps the
            // format's setting.
            if (System.Math.Abs(numericalValue) < 1)
                numFormat.CalculateNumberOfDecimalPlaces(new System.Collections.Generic.List<double> { numericalValue });
        }

        /// <summary>
        /// Stacked charts compare the cumulative StackedValue of the two segments; other chart
        /// types defer to the base calculation.
        /// </summary>
        protected override double CalculateValue(bool forcePercentCalculation)
        {
            if (IsStacked)
            {
                double startV = 0;
                double endV = 0;
                DataPointSegment start = startBarSegment;
                DataPointSegment end = endBarSegment;
                // During a bar drag the segment under the pointer stands in for the end or the
                // start, so the label preview shows the value for the pending drop. The end-bar
                // mode is checked first.
                if (inEndBarGhostMoveMode)
                    end = (MovingToSegment is BarSegment) ?
                        MovingToSegment as BarSegment : MovingToSegment as DataPointSegment;
                else
                    if (inStartBarGhostMoveMode)
                        start = (MovingToSegment is BarSegment) ?
                            MovingToSegment as BarSegment : MovingToSegment as DataPointSegment;
                // Example: start 40, end 50 give 10 and a percent of 10 / 40 = 0.25. Start -40,
                // end -50 give -10 and -0.25, because the divisor is the absolute start value.
                startV = start.StackedValue;
                endV = end.StackedValue;
                // A start value of 0 makes this double division produce an infinity or NaN rather
                // than throw.
                if (forcePercentCalculation)
                    return ((endV - startV) / System.Math.Abs(startV));
                return (endV - startV);
            }
            return base.CalculateValue(forcePercentCalculation);
        }

        /// <summary>
        /// Completes a drag when the user drops. Arrow moves commit the ghost offset; bar changes
        /// re-pick the endpoint under the drop point and rebuild the line. Each case resets
        /// lineCanBeDrawn.
        /// </summary>
        public override void RepositionLine(PointF point, IChartPolicy chartPolicy, ArrayList bars)
        {
            // Move vertical or change bar or change bar segment.
            switch (moveAction)
            {
                // Both arrow-move cases behave alike. The previewed ghostOffset becomes the
                // committed movedOffset, so the auxiliary points keep that position through later
                // updates, and the status changes to Modified. A ghostOffset of 0 at this point
                // returns the line to the automatic position.
                case AdornmentLineActions.MoveUpDown:
                    inVerticalGhostMoveMode = false;
                    inHorizontalGhostMoveMode = false;
                    if (lineCanBeDrawn)
                    {
                        movedOffset = ghostOffset;
                        ghostOffset = 0;
                        lineCanBeDrawn = false;
                        SetStatus(AdornmentLineStatus.Modified);
                    }
                    break;

                case AdornmentLineActions.MoveLeftRight:
                    inVerticalGhostMoveMode = false;
                    inHorizontalGhostMoveMode = false;
                    if (lineCanBeDrawn)
                    {
                        movedOffset = ghostOffset;
                        ghostOffset = 0;
                        lineCanBeDrawn = false;
                        SetStatus(AdornmentLineStatus.Modified);
                    }
                    break;

                case AdornmentLineActions.ChangeStartBar:
                case AdornmentLineActions.ChangeEndBar:
                    // Both bar-ghost flags are cleared on drop, before the line is rebuilt;
                    // CalculateValue reads these flags.
                    inStartBarGhostMoveMode = false;
                    inEndBarGhostMoveMode = false;
                    if (lineCanBeDrawn)
                    {
                        // The new endpoint is stored first; UpdateLine then recomputes anchors,
                        // values, label text and position from it.
                        MoveBarAndSegment(point, chartPolicy, bars);
                        CheckIfLineFromBeginToEnd(bars, false);
                        UpdateLine(chartPolicy, bars, false);
                        lineCanBeDrawn = false;
                    }
                    break;

                // No action, or an unknown one, drops the drag without changing the line.
                case AdornmentLineActions.None:
                default:
                    lineCanBeDrawn = false;
                    break;
            }
        }
        /// <summary>
        /// Returns true when the current endpoints equal the default pair
        /// CheckDefaultBarsAndSegments would choose. Bars are compared by ColumnIndex and segments
        /// by their index in the visible list; the bar columns may match in either direction.
        /// </summary>
        public override bool FromStartToEnd(ArrayList bars)
        {
            int StartIndex, EndIndex, StartSegIndex, EndSegIndex;
            DataPointSegment startSeg = null;
            DataPointSegment endSeg = null;
            startSeg = this.IsStacked ? this.startBarSegment : this.startSegment;
            endSeg = this.IsStacked ? this.endBarSegment : this.endSegment;
            // The indices are computed from the current list, so this comparison reflects the
            // present default and not the one from Initialize.
            CheckDefaultBarsAndSegments(bars, out
                StartIndex, out EndIndex, out StartSegIndex, out EndSegIndex);
            if (IsLineChart)
            {
                if ((this.startBar.ColumnIndex == (bars[StartIndex] as Bar).ColumnIndex &&
                    this.endBar.ColumnIndex == (bars[EndIndex] as Bar).ColumnIndex))
                {
                    if ((this.startBar as DataPointBar).VisibleSegments.IndexOf(startSeg) == StartSegIndex &&
                        (this.endBar as DataPointBar).VisibleSegments.IndexOf(endSeg) == EndSegIndex)
                        return true;
                    return false;
                }
                // Swapped bar columns also count as a match. The segment indices are still
                // compared start to StartSegIndex and end to EndSegIndex.
                if ((this.startBar.ColumnIndex == (bars[EndIndex] as Bar).ColumnIndex && this.endBar.ColumnIndex == (bars[StartIndex] as Bar).ColumnIndex))
                {
                    if ((this.startBar as DataPointBar).VisibleSegments.IndexOf(startSeg) == StartSegIndex &&
                        (this.endBar as DataPointBar).VisibleSegments.IndexOf(endSeg) == EndSegIndex)
                    {
                        return true;
                    }
                    return false;
                }
            }
            else
            {
                // Stacked and cluster charts share this branch and read VisibleDataPointSegments
                // through a ClusterBar cast.
                if (this.startBar.ColumnIndex == (bars[StartIndex] as Bar).ColumnIndex && this.endBar.ColumnIndex == (bars[EndIndex]
                        as Bar).ColumnIndex)
                {
                    if ((this.startBar as ClusterBar).VisibleDataPointSegments.IndexOf(startSeg) == StartSegIndex &&
                        (this.endBar as ClusterBar).VisibleDataPointSegments.IndexOf(endSeg) == EndSegIndex)
                    {
                        return true;
                    }
                    return false;
                }
                if (this.startBar.ColumnIndex == (bars[EndIndex] as Bar).ColumnIndex  && this.endBar.ColumnIndex == (bars[StartIndex]
                        as Bar).ColumnIndex)
                {
                    if ((this.startBar as ClusterBar).VisibleDataPointSegments.IndexOf(startSeg) == StartSegIndex &&
                        (this.endBar as ClusterBar).VisibleDataPointSegments.IndexOf(endSeg) == EndSegIndex)
                    {
                        return true;
                    }
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// A bar can carry an endpoint if it shows at least one segment. For stacked and cluster
        /// bars it must also not be a placeholder; a bar with no visible data-point segments still
        /// qualifies when its Other series has visible segments.
        /// </summary>
        public override bool ValidBar(Bar bar)
        {
            if (IsLineChart)
            {
                return (bar as DataPointBar).VisibleSegmentsCount > 0;
            }
            if (this.IsStacked)
            {
                StackedBar stackedBar = bar as StackedBar;
                // An object of the wrong bar type gives null from the cast and is rejected here
                // instead of throwing.
                if (null != stackedBar)
                {
                    if (!stackedBar.IsPlaceholderBar)
                    {
                        if (stackedBar.VisibleDataPointSegments.Count > 0)
                            return true;
                        else
                        {
                            // Other is cast to Series; the bar is valid only if that series has
                            // visible segments.
                            if (stackedBar.Other != null)
                                return (stackedBar.Other as Series).VisibleSegmentsCount > 0;
                        }
                    }
                }
                return false;
            }
            else
            {
                ClusterBar clusterBar = bar as ClusterBar;
                if (null != clusterBar)
                {
                    if (!clusterBar.IsPlaceholderBar)
                    {
                        if (clusterBar.VisibleDataPointSegments.Count > 0)
                            return true;
                        else
                        {
                            if (clusterBar.Other != null)
                                return (clusterBar.Other as Series).VisibleSegmentsCount > 0;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the first valid bar.
        /// </summary>
        /// <param name="bars">The bars.</param>
        /// <param name="ReadOnly">Specify whether just read the property or also change it.</param>
        protected override Bar GetFirstValidBar(ArrayList bars, bool ReadOnly = true)
        {
            // Scans from the front for the first bar of the chart's bar type that passes ValidBar
            // and returns null if none does. The ReadOnly argument does not affect the result
            // here.
            if (!IsLineChart)
            {
                if (IsStacked)
                {
                    for (int i = 0; i < bars.Count; i++)
                    {
                        if ((bars[i] is StackedBar) && ValidBar(bars[i] as StackedBar))
                        {
                            return bars[i] as StackedBar;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < bars.Count; i++)
                    {
                        if ((bars[i] is ClusterBar) && ValidBar(bars[i] as ClusterBar))
                        {
                            return bars[i] as ClusterBar;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < bars.Count; i++)
                {
                    if (bars[i] is DataPointBar)
                    {
                        if (ValidBar(bars[i] as DataPointBar))
                        {
                            return bars[i] as DataPointBar;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the last valid bar.
        /// </summary>
        /// <param name="bars">The bars.</param>
        /// <param name="ReadOnly">Specify whether just read the property or also change it.</param>
        protected override Bar GetLastValidBar(ArrayList bars, bool ReadOnly = true)
        {
            // Same test as GetFirstValidBar, scanning from the back. GhostSelectValidRect and
            // MoveBarAndSegment limit their search to the range between these two bars.
            if (!IsLineChart)
            {
                if (IsStacked)
                {
                    for (int i = bars.Count - 1; i >= 0; i--)
                    {
                        if ((bars[i] is StackedBar) && ValidBar(bars[i] as StackedBar))
                        {
                            return bars[i] as StackedBar;
                        }
                    }
                }
                else
                {
                    for (int i = bars.Count - 1; i >= 0; i--)
                    {
                        if ((bars[i] is ClusterBar) && ValidBar(bars[i] as ClusterBar))
                        {
                            return bars[i] as ClusterBar;
                        }
                    }
                }
            }
            else
            {
                for (int i = bars.Count - 1; i >= 0; i--)
                {
                    if (bars[i] is DataPointBar)
                    {
                        if (ValidBar(bars[i] as DataPointBar))
                        {
                            return bars[i] as DataPointBar;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the shared line context menu key for this line.
        /// </summary>
        public override void SetContextMenu()
        {
            Shell.Window.SetContextMenuFor(this, "LINE_CONTEXT_MENU");
        }

        /// <summary>
        /// Draws the two projecting lines with the ghost pen and the arrow with the line pen, in
        /// one of three modes: normal, arrow being dragged, or an endpoint being dragged to another
        /// bar. Selection markers follow, and drawing errors go to DrawingError instead of
        /// propagating.
        /// </summary>
        public override void Draw(Graphics g)
        {
            SmoothingMode smoothingMode = g.SmoothingMode;
            try
            {
                if (this.visible)
                {
                    using (Pen lineGhostPen = GetGhostPen())
                    {
                        using (Pen linePen = base.GetPen())
                        {
                            using (Pen pen = GetPen())
                            {
                                using (Brush myBrush = new SolidBrush(pen.Color))
                                {
                                    float arrowLength = 0f;
                                    float arrowWidth = 0f;
                                    float lineWidth = 0f;
                                    float shift = 0f;
                                    PointF arrowEndPoint = PointF.Empty;
                                    // The arrow head is drawn separately, so its size is derived
                                    // from the cap's WidthScale and the pen width, and the pen's
                                    // cap is flattened. Example: with a converted width of 70 and
                                    // WidthScale 3, the head is 210 long and 105 wide.
                                    if (pen.EndCap == LineCap.Custom)
                                    {
                                        float widthScale = ((AdjustableArrowCap)pen.CustomEndCap).WidthScale;
                                        arrowLength = widthScale * Conv.PointToHimetrics(pen.Width);
                                        arrowWidth = widthScale * Conv.PointToHimetrics(pen.Width) / 2;
                                        lineWidth = Conv.PointToHimetrics(pen.Width);
                                        pen.EndCap = LineCap.Flat;
                                    }

                                    // Normal mode: the projecting lines run from each anchor to
                                    // its auxiliary point, and the arrow runs between the
                                    // auxiliary points.
                                    if (!this.IsInGhostMoveMode)
                                    {
                                        WizDrawingUtilities.DrawLine(g, lineGhostPen, DrawingStartPoint, AuxiliaryStartPoint, false);
                                        WizDrawingUtilities.DrawLine(g, lineGhostPen, AuxiliaryEndPoint, DrawingEndPoint, false);
                                        if (this.IsVerticalChart)
                                        {
                                            // The shaft stops one line width short of the
                                            // auxiliary end, on the start side. Example: start Y
                                            // 6000, end Y 2000, line width 70 give an arrow end at
                                            // Y 2070. DrawEndArrowCap then draws the head from
                                            // that shortened end.
                                            shift = (AuxiliaryStartPoint.Y > AuxiliaryEndPoint.Y) ? lineWidth : -lineWidth;
                                            arrowEndPoint = new PointF(AuxiliaryEndPoint.X, AuxiliaryEndPoint.Y + shift);
                                        }
                                        else
                                        {
                                            shift = (AuxiliaryStartPoint.X > AuxiliaryEndPoint.X) ? lineWidth : -lineWidth;
                                            arrowEndPoint = new PointF(AuxiliaryEndPoint.X + shift, AuxiliaryEndPoint.Y);
                                        }
                                        // The arrow shaft is drawn as a path with linePen from the
                                        // base class, which carries no custom cap, while the head
                                        // is filled with the brush.
                                        GraphicsPath arrowPath = new GraphicsPath();
                                        arrowPath.AddLine(AuxiliaryStartPoint, arrowEndPoint);
                                        WizDrawingUtilities.DrawPath(g, linePen, arrowPath, false);
                                        WizDrawingUtilities.DrawEndArrowCap(g, myBrush, AuxiliaryStartPoint, arrowEndPoint, arrowLength, arrowWidth, lineWidth);
                                    }
                                    else if (this.inHorizontalGhostMoveMode || this.inVerticalGhostMoveMode)
                                    {
                                        // Arrow-drag mode: the same drawing, but the ghost
                                        // auxiliary points built from ghostOffset replace the
                                        // committed ones, so the preview follows the pointer.
                                        WizDrawingUtilities.DrawLine(g, lineGhostPen, DrawingStartPoint, GhostAuxiliaryStartPoint, false);
                                        WizDrawingUtilities.DrawLine(g, lineGhostPen, GhostAuxiliaryEndPoint, DrawingEndPoint, false);
                                        if (this.IsVerticalChart)
                                        {
                                            shift = (GhostAuxiliaryStartPoint.Y > GhostAuxiliaryEndPoint.Y) ? lineWidth : -lineWidth;
                                            arrowEndPoint = new PointF(GhostAuxiliaryEndPoint.X, GhostAuxiliaryEndPoint.Y + shift);
                                        }
                                        else
                                        {
                                            shift = (GhostAuxiliaryStartPoint.X > GhostAuxiliaryEndPoint.X) ? lineWidth : -lineWidth;
                                            arrowEndPoint = new PointF(GhostAuxiliaryEndPoint.X + shift, GhostAuxiliaryEndPoint.Y);
                                        }
                                        GraphicsPath ghostArrowPath = new GraphicsPath();
                                        ghostArrowPath.AddLine(GhostAuxiliaryStartPoint, arrowEndPoint);
                                        WizDrawingUtilities.DrawPath(g, linePen, ghostArrowPath, false);
                                        WizDrawingUtilities.DrawEndArrowCap(g, myBrush, GhostAuxiliaryStartPoint, arrowEndPoint, arrowLength, arrowWidth, lineWidth);
                                    }
                                    else
                                    {
                                        // Endpoint-drag mode: one side of the line is rebuilt
                                        // around the ghost bar position and the other side keeps
                                        // its committed geometry.
                                        PointF endPoint = PointF.Empty;
                                        PointF lineStartPoint = PointF.Empty;
                                        PointF lineEndPoint = PointF.Empty;
                                        PointF projectingLinePoint = PointF.Empty;
                                        // Start drag: the projecting line starts at the ghost
                                        // position and meets the arrow coordinate at the ghost's
                                        // cross-axis position; the end side is unchanged.
                                        if (this.inStartBarGhostMoveMode)
                                        {
                                            lineStartPoint = new PointF(ghostStartBarPosition.X, ghostStartBarPosition.Y);
                                            lineEndPoint = new PointF(AuxiliaryEndPoint.X, AuxiliaryEndPoint.Y);
                                            endPoint = new PointF(DrawingEndPoint.X, DrawingEndPoint.Y);
                                            if (!IsVerticalChart)
                                                projectingLinePoint = new PointF(ghostStartBarPosition.X, AuxiliaryStartPoint.Y);
                                            else
                                                projectingLinePoint = new PointF(AuxiliaryStartPoint.X, ghostStartBarPosition.Y);
                                        }
                                        else if (this.inEndBarGhostMoveMode)
                                        {
                                            // End drag: the start side is unchanged, and the end
                                            // projecting line runs from the arrow coordinate at
                                            // the ghost's position to the ghost position itself.
                                            lineStartPoint = new PointF(DrawingStartPoint.X, DrawingStartPoint.Y);
                                            projectingLinePoint = new PointF(AuxiliaryStartPoint.X, AuxiliaryStartPoint.Y);

                                            endPoint = new PointF(ghostEndBarPosition.X, ghostEndBarPosition.Y);
                                            if (IsVerticalChart)
                                                lineEndPoint = new PointF(AuxiliaryEndPoint.X, ghostEndBarPosition.Y);
                                            else
                                                lineEndPoint = new PointF(ghostEndBarPosition.X, AuxiliaryEndPoint.Y);
                                        }
                                        // With these four points, the arrow runs from
                                        // projectingLinePoint to lineEndPoint and gets the same
                                        // one-line-width shortening as in the other modes.
                                        WizDrawingUtilities.DrawLine(g, lineGhostPen, lineStartPoint, projectingLinePoint, false);
                                        WizDrawingUtilities.DrawLine(g, lineGhostPen, lineEndPoint, endPoint, false);
                                        if (this.IsVerticalChart)
                                        {
                                            shift = (projectingLinePoint.Y > lineEndPoint.Y) ? lineWidth : -lineWidth;
                                            arrowEndPoint = new PointF(lineEndPoint.X, lineEndPoint.Y + shift);
                                        }
                                        else
                                        {
                                            shift = (projectingLinePoint.X > lineEndPoint.X) ? lineWidth : -lineWidth;
                                            arrowEndPoint = new PointF(lineEndPoint.X + shift, lineEndPoint.Y);
                                        }
                                        GraphicsPath arrowPath = new GraphicsPath();
                                        arrowPath.AddLine(projectingLinePoint, arrowEndPoint);
                                        WizDrawingUtilities.DrawPath(g, linePen, arrowPath, false);
                                        WizDrawingUtilities.DrawEndArrowCap(g, myBrush, projectingLinePoint, arrowEndPoint, arrowLength, arrowWidth, lineWidth);
                                        // The highlight rectangle for the segment under the
                                        // pointer is drawn only in this mode.
                                        DrawGhostRect(g);
                                    }
                                }
                            }
                        }
                    }
                    // Selection markers are drawn after the pens are disposed and only while the
                    // line is visible.
                    if (selected)
                        DrawSelectionMarkers(g);
                }
            }
            catch (Exception ex)
            {
                // Any exception during drawing is passed to DrawingError; the caller does not see
                // it.
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        /// <summary>
        /// A selection marker gives a resize cursor matching the drag axis: north-south on a
        /// vertical chart, west-east otherwise. Anywhere else on the line gives the move cursor.
        /// </summary>
        public override MGCursor CursorCheck(PointF pt)
        {
            AdornmentLineActions actions;
            // Markers are tested first, so a point over both a marker and the line body gets the
            // resize cursor.
            if (this.HitSelectionMarkers(pt, out actions))
            {
                if (IsVerticalChart)
                {
                    return MGCursor.SizeNS;
                }
                return MGCursor.SizeWE;
            }
            // Both Contains and ContainsForCursor must agree before the move cursor is shown.
            if (this.Contains(pt) && this.ContainsForCursor(pt))
            {
                return MGCursor.SizeAll;
            }
            return MGCursor.NotSet;
        }

        /// <summary>
        /// Hit-tests the start projecting line, the end projecting line and the arrow, in that
        /// order, each widened by the line pen. Projecting lines report no action; the arrow
        /// reports the axis along which it can be dragged.
        /// </summary>
        public override bool Contains(PointF point, out AdornmentLineActions action)
        {
            Graphics myGraphics = Session.MetafileGraphics.Graphics;
            action = AdornmentLineActions.None;
            // A zero-length projecting line, which a straddling bar produces, is not widened; it
            // can still be hit through the hit-test pen outline.
            GraphicsPath projectingLineStartPath = new GraphicsPath();
            projectingLineStartPath.AddLine(DrawingStartPoint, AuxiliaryStartPoint);
            if (!ExU.IsEmpty(projectingLineStartPath))
            {
                using (Pen pen = GetPen())
                {
                    projectingLineStartPath.Widen(pen);
                }
            }
            using (Pen hitTestPen = WizardPens.HitTestPen)
            {
                // A point counts if it is near the outline by the hit-test pen's width or inside
                // the widened shape.
                if (projectingLineStartPath.IsOutlineVisible(point, hitTestPen, myGraphics) ||
                    projectingLineStartPath.IsVisible(point, myGraphics))
                {
                    action = AdornmentLineActions.None;
                    return true;
                }
            }

            GraphicsPath projectingLineEndPath = new GraphicsPath();
            projectingLineEndPath.AddLine(AuxiliaryEndPoint, DrawingEndPoint);
            if (!ExU.IsEmpty(projectingLineEndPath))
            {
                using (Pen pen = GetPen())
                {
                    projectingLineEndPath.Widen(pen);
                }
            }
            using (Pen hitTestPen = WizardPens.HitTestPen)
            {
                if (projectingLineEndPath.IsOutlineVisible(point, hitTestPen, myGraphics) ||
                    projectingLineEndPath.IsVisible(point, myGraphics))
                {
                    action = AdornmentLineActions.None;
                    return true;
                }
            }

            // The arrow is tested last, so a point where it meets a projecting line reports no
            // action rather than a move.
            GraphicsPath projectingLinePath = new GraphicsPath();
            projectingLinePath.AddLine(AuxiliaryStartPoint, AuxiliaryEndPoint);
            if (!ExU.IsEmpty(projectingLinePath))
            {
                using (Pen pen = GetPen())
                {
                    projectingLinePath.Widen(pen);
                }
            }
            using (Pen hitTestPen = WizardPens.HitTestPen)
            {
                if (projectingLinePath.IsOutlineVisible(point, hitTestPen, myGraphics) ||
                    projectingLinePath.IsVisible(point, myGraphics))
                {
                    // The arrow's offset coordinate is X on a vertical chart, so hitting it there
                    // allows left-right moves and up-down moves otherwise.
                    action = (this.IsVerticalChart) ? AdornmentLineActions.MoveLeftRight : AdornmentLineActions.MoveUpDown;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a filled adjustable arrow cap to the base pen, sized by arrowWithScale. Each call
        /// builds a new pen and cap, so callers dispose the pen, as Draw and Contains do with
        /// using.
        /// </summary>
        public override Pen GetPen()
        {
            Pen pen = base.GetPen();
            // The 1.1 width and height are the cap's initial size. Draw reads only WidthScale from
            // it and replaces the cap with a flat end before drawing.
            AdjustableArrowCap myAjustableArrowCap = new AdjustableArrowCap(1.1F, 1.1F, true);
            myAjustableArrowCap.WidthScale = this.arrowWithScale;
            pen.CustomEndCap = myAjustableArrowCap;
            return pen;
        }

        /// <summary>
        /// Projecting lines use their own style, separate from the arrow's pen.
        /// </summary>
        protected override Pen GetGhostPen()
        {
            return ProjectingLineStyle.GetPen();
        }

        /// <summary>
        /// While an endpoint is dragged, finds the segment under the pointer among the bars between
        /// the first and last valid bars. It stores the segment, its bar and its rectangle for the
        /// preview, and clears all three when nothing is hit.
        /// </summary>
        public override void GhostSelectValidRect(PointF point, IChartPolicy chartPolicy, ArrayList bars)
        {
            int startBarIndex = bars.IndexOf(GetFirstValidBar(bars));
            int endBarIndex = bars.IndexOf(GetLastValidBar(bars));
            DataPointSegment actionSeg = null;
            switch (chartType)
            {
                case AdornmentLineChartTypes.VerticalCluster:
                case AdornmentLineChartTypes.HorizontalCluster:
                    // Moving the end excludes the start segment, and moving the start excludes the
                    // end segment, so an endpoint cannot be dropped onto the opposite one.
                    actionSeg = (moveAction == AdornmentLineActions.ChangeEndBar) ? 
                           startSegment : endSegment;
                    for (int j = startBarIndex; j <= endBarIndex; j++)
                    {
                        ClusterBar clusterBar = bars[j] as ClusterBar;
                        if (clusterBar != null && !clusterBar.IsPlaceholderBar)
                        {
                            for (int k = 0; k < clusterBar.VisibleDataPointSegments.Count; k++)
                            {
                                if (actionSeg != clusterBar.VisibleDataPointSegments[k])
                                {
                                    RectangleF ghostRect = new RectangleF((clusterBar.VisibleDataPointSegments[k] as DataPointSegment).Location,
                                       ((clusterBar.VisibleDataPointSegments[k]) as DataPointSegment).Size);
                                    // Line-series markers are small, so their rectangle grows by
                                    // 300 on every side. Example: a 100 by 100 marker at (5000,
                                    // 3000) becomes 700 by 700 at (4700, 2700). Bar segments keep
                                    // their own rectangle.
                                    if (!(clusterBar.VisibleDataPointSegments[k] is ClusterBarSegment))
                                        ghostRect.Inflate(300f, 300f);
                                    if (ghostRect.Contains(point))
                                    {
                                        // The stored segment is what CalculateValue reads as
                                        // MovingToSegment during the drag.
                                        this.ghostRect = ghostRect;
                                        movingToBar = clusterBar;
                                        movingToSegment = clusterBar.VisibleDataPointSegments[k] as Segment;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case AdornmentLineChartTypes.VerticalStacked:
                case AdornmentLineChartTypes.HorizontalStacked:
                case AdornmentLineChartTypes.VerticalCascade:
                case AdornmentLineChartTypes.HorizontalCascade:
                    actionSeg = (moveAction == AdornmentLineActions.ChangeEndBar) ? startBarSegment : endBarSegment;
                    for (int i = startBarIndex; i <= endBarIndex; i++)
                    {
                        StackedBar bar = bars[i] as StackedBar;
                        if (bar != null && !bar.IsPlaceholderBar)
                        {
                            for (int j = 0; j < bar.VisibleDataPointSegments.Count; j++)
                            {
                                if (actionSeg != bar.VisibleDataPointSegments[j])
                                {
                                    RectangleF ghostRect = new RectangleF((bar.VisibleDataPointSegments[j] as DataPointSegment).Location,
                                        (bar.VisibleDataPointSegments[j] as DataPointSegment).Size);
                                    if (!(bar.VisibleDataPointSegments[j] is BarSegment))
                                        ghostRect.Inflate(300f, 300f);
                                    if (ghostRect.Contains(point))
                                    {
                                        this.ghostRect = ghostRect;
                                        movingToBar = bar;
                                        movingToSegment = bar.VisibleDataPointSegments[j] as Segment;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Only the vertical line chart type is handled for line charts here; every marker
                // is inflated, since all of them are points.
                case AdornmentLineChartTypes.VerticalLine:
                    actionSeg = (moveAction == AdornmentLineActions.ChangeEndBar) ? this.startSegment : this.endSegment;
                    for (int n = startBarIndex; n <= endBarIndex; n++)
                    {
                        DataPointBar bar = bars[n] as DataPointBar;
                        if (bar != null)
                        {
                            for (int m = 0; m < bar.VisibleSegments.Count; m++)
                            {
                                if (actionSeg != bar.VisibleSegments[m])
                                {
                                    RectangleF ghostRect = new RectangleF((bar.VisibleSegments[m] as DataPointSegment).Location,
                                        (bar.VisibleSegments[m] as DataPointSegment).Size);
                                    ghostRect.Inflate(300f, 300f);
                                    if (ghostRect.Contains(point))
                                    {
                                        this.ghostRect = ghostRect;
                                        movingToBar = bar;
                                        movingToSegment = bar.VisibleSegments[m] as Segment;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            // Chart types without a case, and pointers over no segment, end with no target and an
            // empty ghost rectangle.
            ghostRect = System.Drawing.RectangleF.Empty;
            movingToBar = null;
            movingToSegment = null;
        }

        /// <summary>
        /// On drop, replaces the dragged endpoint with the segment under the drop point, using the
        /// same bar range and rectangle rules as GhostSelectValidRect. Here the excluded segment is
        /// the one being moved; if nothing is hit, the endpoint is left unchanged.
        /// </summary>
        protected override void MoveBarAndSegment(PointF point, IChartPolicy chartPolicy, ArrayList bars)
        {
            int startBarIndex = bars.IndexOf(GetFirstValidBar(bars));
            int endBarIndex = bars.IndexOf(GetLastValidBar(bars));
            DataPointSegment actionSeg = null;
            if (IsLineChart)
            {
                if (moveAction == AdornmentLineActions.ChangeEndBar)
                {
                    // Line charts write startSegment or endSegment and the matching bar;
                    // RepositionLine then rebuilds the line through UpdateLine.
                    actionSeg = endSegment;
                    for (int n = startBarIndex; n <= endBarIndex; n++)
                    {
                        DataPointBar bar = bars[n] as DataPointBar;
                        if (bar != null)
                        {
                            for (int m = 0; m < bar.VisibleSegments.Count; m++)
                            {
                                if (actionSeg != bar.VisibleSegments[m])
                                {
                                    RectangleF ghostRect = new RectangleF((bar.VisibleSegments[m] as DataPointSegment).Location,
                                        (bar.VisibleSegments[m] as DataPointSegment).Size);
                                    // On line charts the inflation test is against
                                    // ClusterBarSegment, so every marker that is not a cluster
                                    // segment gets the larger 300-unit hit area.
                                    if (!(bar.VisibleSegments[m] is ClusterBarSegment))
                                        ghostRect.Inflate(300f, 300f);
                                    if (ghostRect.Contains(point))
                                    {
                                        endSegment = bar.VisibleSegments[m] as DataPointSegment;
                                        endBar = bars[n] as Bar;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (moveAction == AdornmentLineActions.ChangeStartBar)
                {
                    actionSeg = startSegment;
                    for (int n = startBarIndex; n <= endBarIndex; n++)
                    {
                        DataPointBar bar = bars[n] as DataPointBar;
                        if (bar != null)
                        {
                            for (int m = 0; m < bar.VisibleSegments.Count; m++)
                            {
                                if (actionSeg != bar.VisibleSegments[m])
                                {
                                    RectangleF ghostRect = new RectangleF((bar.VisibleSegments[m] as DataPointSegment).Location,
                                        (bar.VisibleSegments[m] as DataPointSegment).Size);
                                    if (!(bar.VisibleSegments[m] is ClusterBarSegment))
                                        ghostRect.Inflate(300f, 300f);
                                    if (ghostRect.Contains(point))
                                    {
                                        startSegment = bar.VisibleSegments[m] as DataPointSegment;
                                        startBar = bars[n] as Bar;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                // Line charts stop here, so the stacked and cluster code below never sees them.
                return;
            }

            // Stacked charts update the BarSegment pair, which SetBoundaryPoints and
            // CalculateValue use for stacked charts, and skip placeholder bars.
            if (IsStacked)
            {
                if (moveAction == AdornmentLineActions.ChangeEndBar)
                {
                    actionSeg = endBarSegment;
                    for (int owner_index = startBarIndex; owner_index <= endBarIndex; owner_index++)
                    {
                        StackedBar bar = bars[owner_index] as StackedBar;
                        if (bar != null && !bar.IsPlaceholderBar)
                        {
                            for (int j = 0; j < bar.VisibleDataPointSegments.Count; j++)
                            {
                                if (actionSeg != bar.VisibleDataPointSegments[j])
                                {
                                    RectangleF ghostRect = new RectangleF((bar.VisibleDataPointSegments[j] as
                                        DataPointSegment).Location, (bar.VisibleDataPointSegments[j] as DataPointSegment).Size);
                                    if (!(bar.VisibleDataPointSegments[j] is BarSegment))
                                        ghostRect.Inflate(300f, 300f);
                                    if (ghostRect.Contains(point))
                                    {
                                        endBarSegment = bar.VisibleDataPointSegments[j] as DataPointSegment;
                                        endBar = bars[owner_index] as Bar;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (moveAction == AdornmentLineActions.ChangeStartBar)
                {
                    actionSeg = startBarSegment;
                    for (int owner_index = startBarIndex; owner_index <= endBarIndex; owner_index++)
                    {
                        StackedBar bar = bars[owner_index] as StackedBar;
                        if (bar != null && !bar.IsPlaceholderBar)
                        {
                            for (int j = 0; j < bar.VisibleDataPointSegments.Count; j++)
                            {
                                if (actionSeg != bar.VisibleDataPointSegments[j])
                                {
                                    RectangleF ghostRect = new RectangleF((bar.VisibleDataPointSegments[j] as
                                        DataPointSegment).Location, (bar.VisibleDataPointSegments[j] as DataPointSegment).Size);
                                    if (!(bar.VisibleDataPointSegments[j] is BarSegment))
                                        ghostRect.Inflate(300f, 300f);
                                    if (ghostRect.Contains(point))
                                    {
                                        startBarSegment = bar.VisibleDataPointSegments[j] as DataPointSegment;
                                        startBar = bars[owner_index] as Bar;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            }

            // The remaining path handles cluster charts and updates startSegment or endSegment.
            if (moveAction == AdornmentLineActions.ChangeEndBar)
            {
                actionSeg = endSegment;
                for (int j = startBarIndex; j <= endBarIndex; j++)
                {
                    ClusterBar clusterBar = bars[j] as ClusterBar;
                    if (clusterBar != null && ! clusterBar.IsPlaceholderBar)
                    {
                        for (int k = 0; k < clusterBar.VisibleDataPointSegments.Count; k++)
                        {
                            if (actionSeg != clusterBar.VisibleDataPointSegments[k])
                            {
                                RectangleF ghostRect = new RectangleF((clusterBar.VisibleDataPointSegments[k] as DataPointSegment).Location,
                                   ((clusterBar.VisibleDataPointSegments[k]) as DataPointSegment).Size);
                                if (!(clusterBar.VisibleDataPointSegments[k] is ClusterBarSegment))
                                    ghostRect.Inflate(300f, 300f);
                                if (ghostRect.Contains(point))
                                {
                                    endSegment = clusterBar.VisibleDataPointSegments[k] as DataPointSegment;
                                    endBar = bars[j] as Bar;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            else if (moveAction == AdornmentLineActions.ChangeStartBar)
            {
                actionSeg = startSegment;
                for (int j = startBarIndex; j <= endBarIndex; j++)
                {
                    ClusterBar clusterBar = bars[j] as ClusterBar;
                    if (clusterBar != null && ! clusterBar.IsPlaceholderBar)
                    {
                        for (int k = 0; k < clusterBar.VisibleDataPointSegments.Count; k++)
                        {
                            if (actionSeg != clusterBar.VisibleDataPointSegments[k])
                            {
                                RectangleF ghostRect = new RectangleF((clusterBar.VisibleDataPointSegments[k] as DataPointSegment).Location,
                                   ((clusterBar.VisibleDataPointSegments[k]) as DataPointSegment).Size);
                                if (!(clusterBar.VisibleDataPointSegments[k] is ClusterBarSegment))
                                    ghostRect.Inflate(300f, 300f);
                                if (ghostRect.Contains(point))
                                {
                                    startSegment = clusterBar.VisibleDataPointSegments[k] as DataPointSegment;
                                    startBar = bars[j] as Bar;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Dragging an endpoint to another bar shows the same axis-matched resize cursor as the
        /// selection markers; other actions use the base cursor.
        /// </summary>
        public override MGCursor GetMovingCursor(AdornmentLineActions action)
        {
            if (action == AdornmentLineActions.ChangeEndBar || action == AdornmentLineActions.ChangeStartBar)
            {
                if (IsVerticalChart)
                    return MGCursor.SizeNS;
                return MGCursor.SizeWE;
            }
            return base.GetMovingCursor(action);
        }

        /// <summary>
        /// The valid drop area is exactly the base class's rule; this line adds no extra limits.
        /// </summary>
        public override bool ValidMovingArea(PointF point, IChartPolicy chartPolicy)
        {
            return BaseValidMovingArea(point, chartPolicy);
        }
    }
}
