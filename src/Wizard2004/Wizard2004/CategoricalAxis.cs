/*
 * Lays out a category axis for bar charts and lets the user resize the gaps between bars with the
 * mouse. CalculateAxis sets the axis end points and repositions the vertical lines.
 * CreateHorizontalTickMarks or CreateVerticalTickMarks then place one tick at each bar centre,
 * using BarSpaceAllocation, InterBarSpacing and TickMarkSpacing, and the Get...Location methods
 * read those ticks back. Dragging is a three-step sequence sharing state: MouseDown picks a gap
 * and sets resizingBarGap, MouseDrag computes a pending percent and placeholder count, and MouseUp
 * commits them. GapsPlaceholders holds extra empty slots per gap, and their sum enlarges the
 * divisor of every spacing calculation, so it must be non-null before layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Wizard2004;

namespace Wizard2004
{
    [Serializable]
    public partial class CategoricalAxis : Axis
    {
        /// <summary>
        /// Read by both tick builders: when true, ticks start at the opposite end of the axis and
        /// step backwards.
        /// </summary>
        private bool _isReversed;
        public bool IsReversed
        {
            get { return _isReversed; }
            set { _isReversed = value; }
        }
        
        /// <summary>
        /// Index into BarGaps and GapsPlaceholders of the gap the user picked, or -1 for none. It
        /// is set by GapContains and GapResizeGripContains, and cleared by CancelMoveAction.
        /// </summary>
        public int SelectedGapIndex
        {
            get { return selectedGapIndex; }
            protected set { selectedGapIndex = value; }
        }

        private bool allowShowTickMarks;
        /// <summary>
        /// Bars grouped into one category; the tick builders use it as both divisor and modulus, so
        /// layout expects it to be at least 1.
        /// </summary>
        private int clusterByCount;
        private bool showEveryNthTickmark;
        /// <summary>
        /// Created lazily by GetVerticalLines; AddVerticalLine, VerticalLinesContains, GetAllLabels
        /// and DrawLabels index it directly, so it must exist before they run.
        /// </summary>
        protected ArrayList verticalLines;

        public override bool IsDefault(Axis axis) { return false; }

        /// <summary>
        /// Writes the bar-gap and tick settings after the base axis data; the "(Name)" entry is
        /// always written as 0.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            base.GetObjectData(info, content);

            info.AddValue(@"(Name)", 0);
            info.AddValue("BarGapType", barGapType);
            info.AddValue("BarGapWidthPercent", barGapWidthPercent);
            info.AddValue("AllowShowTickMarks", allowShowTickMarks);
            info.AddValue("ClusterBy", clusterByCount);
            info.AddValue("ShowEveryNthTickmark", showEveryNthTickmark);
            info.AddValue("VerticalLines", verticalLines);
        }

        /// <summary>
        /// The base comparison goes into EqLogger.BaseResult and each field goes through
        /// EqLogger.Log; the answer is read from EqLogger.LastResult only after the using block has
        /// disposed the logger.
        /// </summary>
        public override bool EqualsTo(object obj)
        {
            CategoricalAxis rhs;
            using (EqLogger log = new EqLogger(typeof(CategoricalAxis)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);
                rhs = obj as CategoricalAxis;
                EqLogger.Log("BarGapType", barGapType, rhs.barGapType) ;
                EqLogger.Log("BarGapWidthPercent", barGapWidthPercent, rhs.barGapWidthPercent);
                EqLogger.Log("AllowShowTickMarks", allowShowTickMarks, rhs.allowShowTickMarks);
                EqLogger.Log("ClusterBy", clusterByCount, rhs.clusterByCount);
                EqLogger.Log("ShowEveryNthTickmark", showEveryNthTickmark, rhs.showEveryNthTickmark);
                EqLogger.Log("VerticalLines", verticalLines, rhs.verticalLines);
            }

            return EqLogger.LastResult;
        }

        public override Object Clone()
        {
            return new CategoricalAxis(this);
        }

        #region Properties

        public bool AllowShowTickMarks
        {
            get { return allowShowTickMarks; }
            set { allowShowTickMarks = value; }
        }

        public bool ShowEveryNthTickMark
        {
            get { return showEveryNthTickmark; }
            set { showEveryNthTickmark = value; }
        }

        public int ClusterByCount
        {
            get { return clusterByCount; }
            set { clusterByCount = value; }
        }

        /// <summary>
        /// Clearing the selection also clears every vertical line; selecting the axis leaves the
        /// lines as they are. GetVerticalLines in the loop condition creates the list if it is
        /// missing.
        /// </summary>
        public override bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;

                if (value != true)
                {
                    for (int counter = 0; counter < GetVerticalLines().Count; counter++)
                    {
                        ((VerticalLine) verticalLines[counter]).Selected = false;
                    }
                }
            }
        }

        #endregion

        #region Bar Gaps

        /// <summary>
        /// The gap-to-bar width ratio is this percent: with 1.0 a gap is as wide as a bar's share,
        /// with 0.5 it is half as wide.
        /// </summary>
        private const float DefaultSingleBarGapWidthPercent = 1.0f;
        // per PM, with one series or multiple clusters of bars with one bar in each cluster.
        private const float DefaultMultiBarGapWidthPercent = 0.50f; // per PM, with multiple series.
        /// <summary>
        /// True from a MouseDown on a gap grip until MouseUp or CancelMoveAction; MouseDrag does
        /// nothing while it is false.
        /// </summary>
        private bool resizingBarGap;
        private ArrayList barGaps;
        /// <summary>
        /// Created on first read. Each BarGap's StartPosition, EndPosition and Length are used by
        /// the hit tests, the grip drawing and the drag arithmetic.
        /// </summary>
        public ArrayList BarGaps
        {
            get
            {
                if (barGaps == null)
                    barGaps = new ArrayList();

                return barGaps;
            }
            set { barGaps = value; }
        }

        /// <summary>
        /// One count of extra empty bar slots per gap; UpdateCategoryGaps keeps its length equal to
        /// BarGaps.
        /// </summary>
        private List<int> gapsPlaceholders;

        public List<int> GapsPlaceholders
        {
            get { return gapsPlaceholders; }
            set { gapsPlaceholders = value; }
        }

        /// <summary>
        /// Sum of all placeholder slots. For example, [0,2,1] gives 3, which every spacing formula
        /// adds to the bar count so the axis reserves room for the empty slots.
        /// </summary>
        public int totalPlaceholderBarGaps
        {
            get
            {
                return GapsPlaceholders.Sum();
            }
        }

        /// <summary>
        /// Pads with zeros or truncates so there is one entry per gap. With 3 gaps and [1] the list
        /// becomes [1,0,0]; with 2 gaps and [1,2,3] it becomes [1,2]. Equal counts add nothing.
        /// </summary>
        public void UpdateCategoryGaps()
        {
            if (BarGaps.Count >= GapsPlaceholders.Count)
                GapsPlaceholders.AddRange(Enumerable.Repeat(0, BarGaps.Count - GapsPlaceholders.Count));
            else
                GapsPlaceholders = GapsPlaceholders.GetRange(0, BarGaps.Count);
        }


        /// <summary>
        /// For a Computed type this overwrites barGapWidthPercent (1.0 for one bar, 0.5 otherwise),
        /// so InterBarSpacing sees the value set by the last call here. Result is
        /// Length/(p+1)/(n+placeholders): Length 600, 4 bars, p 0.5 gives 100.
        /// </summary>
        public float BarSpaceAllocation(int barCount)
        {
            if (barCount == 0)
                return 0;

            if (barGapType == BarWidthTypeEnum.Computed)
            {
                if (barCount == 1)
                    barGapWidthPercent = DefaultSingleBarGapWidthPercent;
                else
                    barGapWidthPercent = DefaultMultiBarGapWidthPercent;
            }

            // A zero bar count returns before the percent is touched.
            return (1f / (barGapWidthPercent + 1) * Length) / (barCount + totalPlaceholderBarGaps);
        }

        private float barGapWidthPercent;

        public float BarGapWidthPercent
        {
            get { return barGapWidthPercent; }
            set { barGapWidthPercent = value; }
        }

        /// <summary>
        /// Gives the gap's share, p/(p+1)*Length/(n+placeholders): Length 600, 4 bars, p 0.5 gives
        /// 50, so bar plus gap is 150, a quarter of the axis. It does not apply the Computed
        /// defaults itself.
        /// </summary>
        public float InterBarSpacing(int barCount)
        {
            if (barCount == 0)
                return 0;

            return (1 - (1 / (barGapWidthPercent + 1))) * Length / (barCount + totalPlaceholderBarGaps);
        }

        private BarWidthTypeEnum barGapType;
        /// <summary>
        /// Switching to Computed clears every placeholder and resets the percent to 0.5; any other
        /// value only stores the type.
        /// </summary>
        public BarWidthTypeEnum BarGapType
        {
            get { return barGapType; }
            set
            {
                barGapType = value;

                //recalculate if bargaptype === Computed
                if (barGapType == BarWidthTypeEnum.Computed)
                {
                    GapsPlaceholders.Clear();
                    barGapWidthPercent = DefaultMultiBarGapWidthPercent;
                }
            }
        }
        
        /// <summary>
        /// Adds one placeholder slot to the selected gap, silently doing nothing without a valid
        /// selection. It sets the field rather than the property so the Computed reset in the
        /// setter never runs.
        /// </summary>
        public void AddBarGap()
        {
            if (SelectedGapIndex == -1)
                return;

            if (SelectedGapIndex >= GapsPlaceholders.Count)
                return;

            GapsPlaceholders[SelectedGapIndex]++;
            barGapType = BarWidthTypeEnum.UserSpecified;
        }

        public bool IsRezisingBarGaps
        {
            get { return resizingBarGap; }
        }
        private int selectedGapIndex = -1;
        /// <summary>
        /// Pending gap percent times 100 from MouseDrag; MouseUp divides it by 100 and commits it.
        /// </summary>
        private float resizedGapvalue;
        /// <summary>
        /// Pending placeholder count for the selected gap from MouseDrag; MouseUp writes it into
        /// GapsPlaceholders, replacing the old count.
        /// </summary>
        private int placeHoldersToAdd;

        /// <summary>
        /// Converts a fraction of the axis into axis units: 0.25 of length 600 is 150.
        /// </summary>
        public float GetHeightOrWidthForPct(float percent)
        {
            return Length * percent;
        }

        #endregion

        #region Get bar locations

        /// <summary>
        /// Ticks sit at bar centres, so the left edge is half a width before the tick: a tick at
        /// 250 with width 100 gives 200. An index past the ticks gives 0.
        /// </summary>
        public float GetBarLeftLocation(int barIndex, float barWidth)
        {
            if (barIndex < tickMarks.Length)
            {
                // tickMark are set to the center id bars
                return tickMarks[barIndex].Location.X - barWidth / 2f;
            }
            return 0;
        }

        /// <summary>
        /// Same as the two single-axis versions, choosing X and width or Y and height from
        /// Dimension.
        /// </summary>
        public float GetBarLeftOrTopLocation(int barIndex, SizeF barSize)
        {
            if (barIndex < tickMarks.Length)
            {
                // tickMark are set to the center id bars
                TickMark tm = tickMarks[barIndex];

                if (Dimension == DimensionEnum.X)
                {
                    var point = tm.Location;
                    return point.X - barSize.Width / 2f;
                }
                else
                {
                    var point = tm.Location;
                    return point.Y - barSize.Height / 2f;
                }
            }
            return 0;
        }

        public float GetBarTopLocation(int barIndex, float barHeight)
        {
            if (barIndex < tickMarks.Length)
            {
                // tickMark are set to the center id bars
                return tickMarks[barIndex].Location.Y - barHeight / 2f;
            }
            return 0;
        }

        public PointF GetBarLocation(int barIndex)
        {
            if (barIndex < tickMarks.Length)
            {
                // tickMark are set to the center id bars
                return tickMarks[barIndex].Location;
            }
            return new PointF(0, 0);
        }

        #endregion

        /// <summary>
        /// With inter-bar spacing, a step is one cluster member's bar share plus one gap: Length
        /// 600, 4 categories, clusterBy 1, p 0.5 gives 100+50=150. Without it, ticks span both
        /// ends: 600/(4-1)=200, and a single category gets the whole length.
        /// </summary>
        public float TickMarkSpacing(int barCount, bool includeInterBarSpacing)
        {
            float tickMarkSpacing;
            if (barCount <= 0)
            {
                tickMarkSpacing = 0;
            }
            else
            {
                if (includeInterBarSpacing)
                {
                    // BarSpaceAllocation is evaluated before InterBarSpacing here, so a Computed
                    // percent is already set when the gap share is read.
                    tickMarkSpacing = ((BarSpaceAllocation(barCount) / clusterByCount) + InterBarSpacing(barCount));
                }
                else if (barCount > 1)
                {
                    tickMarkSpacing = Length / (barCount - 1);
                }
                else
                {
                    tickMarkSpacing = Length;
                }
            }

            return tickMarkSpacing;
        }
        
        /// <summary>
        /// calculateTickmarkSpaceAndLength runs first, and the end points are set before the
        /// vertical lines are moved because those lines are offset from startPoint. An X axis runs
        /// across the chart at the origin's Y, with lines spanning top to bottom; a Y axis runs
        /// down the chart at the origin's X.
        /// </summary>
        public void CalculateAxis(RectangleF chartRect, PointF yAxisOrigin)
        {
            calculateTickmarkSpaceAndLength(chartRect.Height);

            switch (Dimension)
            {
                case DimensionEnum.X:
                    {
                        startPoint = new PointF(chartRect.Left, yAxisOrigin.Y);
                        endPoint = new PointF(chartRect.Right, yAxisOrigin.Y);

                        //Recalculate startPoint and endPoint for labels
                        RecalculateVerticalLinesLocations(chartRect.Top, chartRect.Bottom);
                        break;
                    }
                case DimensionEnum.Y:
                    {
                        startPoint = new PointF(yAxisOrigin.X, chartRect.Top);
                        endPoint = new PointF(yAxisOrigin.X, chartRect.Bottom);
                        RecalculateVerticalLinesLocations(chartRect.Left, chartRect.Right);
                        break;
                    }
            }
        }

        /// <summary>
        /// Recalculates axis positions and creates tick marks for bar priravio.
        /// </summary>
        /// <param name="chartRect"></param>
        /// <param name="yAxisOrigin"></param>
        /// <param name="barsToDisplay"></param>
        public void CalculateAxisWithTickMarksForBarPriravio(RectangleF chartRect, PointF yAxisOrigin, ArrayList barsToDisplay)
        {
            // Axis first, then one tick per stacked bar at its actual centre instead of computed
            // spacing.
            CalculateAxis(chartRect, yAxisOrigin);
            CreateHorizontalTickMarksForBarPriravio(barsToDisplay);
        }

        /// <summary>
        /// Calculate axis and create tick marks
        /// </summary>
        /// <param name="chartRect"></param>
        /// <param name="yAxis"></param>
        /// <param name="barsToDisplay"></param>
        public void CalculateAxisWithTickMarkOptions(RectangleF chartRect, LinearAxis yAxis, ArrayList barsToDisplay)
        {
            // Takes the value axis's zero point as origin and never adds inter-bar spacing. When
            // the value axis goes below zero the major ticks cross the category axis; otherwise
            // they sit outside it.
            CalculateAxis(chartRect, yAxis.ZeroZeroPoint, barsToDisplay.Count, false);

            if (yAxis.ScaleMinValue < 0)
                majorTickMarkPosition = TickMarkPositionEnum.Cross;
            else
                majorTickMarkPosition = TickMarkPositionEnum.Outside;

            if (showEveryNthTickmark)
            {
                ShowTMWithLabels(barsToDisplay);
            }
        }

        public void CalculateAxis(RectangleF chartRect, PointF yAxisOrigin, int barCount, bool includeInterBarSpacing)
        {
            CalculateAxis(chartRect, yAxisOrigin, barCount, includeInterBarSpacing, null);
        }

        /// <summary>
        /// Any dimension other than X gets vertical ticks. Label-driven visibility applies only
        /// when labels are passed and ShowEveryNthTickMark is on.
        /// </summary>
        public void CalculateAxis(RectangleF chartRect, PointF yAxisOrigin, int barCount, bool includeInterBarSpacing, ArrayList barsToDisplay)
        {
            CalculateAxis(chartRect, yAxisOrigin);

            switch (Dimension)
            {
                case DimensionEnum.X:
                    {
                        CreateHorizontalTickMarks(barCount, includeInterBarSpacing);
                        break;
                    }
                default:
                    {
                        CreateVerticalTickMarks(barCount, includeInterBarSpacing);
                        break;
                    }
            }

            if (barsToDisplay != null && showEveryNthTickmark)
            {
                ShowTMWithLabels(barsToDisplay);
            }
        }


        #region Tick Marks

        /// <summary>
        /// A tick stays visible only when a matching label exists and is visible; ticks beyond the
        /// label count are hidden. Each item must be an IBarLabel.
        /// </summary>
        private void ShowTMWithLabels(ArrayList barLabels)
        {
            // set visibility of vertical lines based on selection rule.
            for (int i = 0; i < tickMarks.Length; i++)
            {
                // barLabels may not have all the labels. So do not exceed the count of barlabels
                tickMarks[i].Visible = i < barLabels.Count && ((IBarLabel)barLabels[i]).Label.Visible;
            }
        }

        /// <summary>
        /// Bars are grouped into ceil(n/clusterBy) categories, for example 7 bars with clusterBy 3
        /// gives 3. Inside a cluster the step is one bar share; after a cluster's last bar it is
        /// the full tick spacing, which adds the gap. Length 600, 6 bars, clusterBy 2, p 0.5 places
        /// ticks at about 66.7, 133.3, 266.7, 333.3, 466.7 and 533.3.
        /// </summary>
        private void CreateHorizontalTickMarks(int barCount, bool includeInterBarSpacing)
        {
            int numberOfClusterCategories = Convert.ToInt32(Math.Ceiling((double)barCount / clusterByCount));
            float tickMarkSpacing = TickMarkSpacing(numberOfClusterCategories, includeInterBarSpacing);
            float barSpaceAllocation = BarSpaceAllocation(numberOfClusterCategories) / clusterByCount;
            float offSetTickMark = startPoint.X;
            if (IsReversed)
            {
                offSetTickMark = endPoint.X;
                tickMarkSpacing = -tickMarkSpacing;
                barSpaceAllocation = -barSpaceAllocation;
            }

            if (includeInterBarSpacing)
            {
                // Starting half a step in leaves half a gap before the first bar and after the
                // last.
                offSetTickMark += tickMarkSpacing / 2;
            }
            // we always want to draw atleast 2 tickmarks.
            else if (barCount == 1)
            {
                barCount++;
            }


            // Without inter-bar spacing and one bar, the spacing equals Length, so the two ticks
            // land on both ends of the axis.
            tickMarks = new TickMark[barCount];

            float tickMarkPlusGapSpacing = 0;
            for (int i = 0; i < tickMarks.Length;i++ )
            {
                TickMark tm = new TickMark(type);
                tickMarks[i] = tm;
                tm.TickMarkLength = TickMarkLength;
                tickMarkPlusGapSpacing = ((i + 1) % clusterByCount) == 0 ? tickMarkSpacing : barSpaceAllocation;
                // Placeholders are looked up by tick index. Before a tick is placed, its count
                // times the current step pushes it and every later tick further along; ticks past
                // the list get none.
                if (GapsPlaceholders.Count - 1 >= i)
                {
                    offSetTickMark += (GapsPlaceholders[i]) * tickMarkPlusGapSpacing;
                }
                tm.Location = new PointF(offSetTickMark, startPoint.Y);
                offSetTickMark += tickMarkPlusGapSpacing;
            }
        }
        /// <summary>
        /// To create Horizontalt tickmarks for Bar Priravio.
        /// </summary>
        /// <param name="bars"></param>
        public void CreateHorizontalTickMarksForBarPriravio(ArrayList bars)
        {
            // Each item must be a StackedBar. Its tick goes at bar.Location.X plus half its Width,
            // where Width is a fraction of the axis: width 0.1 on length 600 at X 200 gives 230.
            int barsCount = bars.Count;

            int offset = 0;

            tickMarks = new TickMark[barsCount];

            foreach (StackedBar bar in bars)
            {
                TickMark tm = new TickMark(type);
                tickMarks[offset] = tm;
                tm.TickMarkLength = TickMarkLength;
                float clusterSize = GetHeightOrWidthForPct((float)bar.Width);
                var clusterStart = bar.Location.X + clusterSize / 2;
                tm.Location = new PointF(clusterStart, startPoint.Y);
                offset++;
            }
        }
        

        /// <summary>
        /// To create custom vertical tickmarks for bar charts.
        /// </summary>
        /// <param name="barCount"></param>
        /// <param name="includeInterBarSpacing"></param>
        private void CreateVerticalTickMarks(int barCount, bool includeInterBarSpacing)
        {
            // Mirrors the horizontal builder but starts at the bottom end point and subtracts, so
            // ticks rise up the chart. Reversed starts from startPoint.Y with negated steps, so
            // the same subtractions move downward.
            int numberOfClusterCategories = Convert.ToInt32(Math.Ceiling((double)barCount / clusterByCount));
            float tickMarkSpacing = TickMarkSpacing(numberOfClusterCategories, includeInterBarSpacing);
            float barSpaceAllocation = BarSpaceAllocation(numberOfClusterCategories) / clusterByCount;
            float offSetTickMark = endPoint.Y;//Offset will the maximum in case of computed barwidth

            if (IsReversed)
            {
                offSetTickMark = startPoint.Y;
                tickMarkSpacing = -tickMarkSpacing;
                barSpaceAllocation = -barSpaceAllocation;       //if reverse is true, we should subtract with -value
            }
            if (includeInterBarSpacing)
            {
                offSetTickMark -= tickMarkSpacing / 2;
            }
            // to draw atleast 2 tickmarks.
            else if (barCount == 1)
            {
                barCount++;
            }

            tickMarks = new TickMark[barCount];
            //Vertical tickmarks are created from bottom to top.
            float tickMarkPlusGapSpacing = 0;

            for (int i = 0; i < tickMarks.Length;i++)
            {
                TickMark tm = new TickMark(type);
                tickMarks[i] = tm;
                tm.TickMarkLength = TickMarkLength;
                tickMarkPlusGapSpacing = ((i + 1)%clusterByCount) == 0 ? tickMarkSpacing : barSpaceAllocation;
                if (GapsPlaceholders.Count - 1 >= i)
                {
                    // When reversed, counts are read from a reversed copy, so the last gap's count
                    // applies to the first tick. A fresh copy is made on each pass.
                    if (IsReversed)
                    {
                        List<int> gaps = new List<int>(GapsPlaceholders);
                        gaps.Reverse();
                        offSetTickMark -= (gaps[i])*tickMarkPlusGapSpacing;
                    }
                    else
                    {
                        offSetTickMark -= (GapsPlaceholders[i])*tickMarkPlusGapSpacing;
                    }
                }
                tm.Location = new PointF(startPoint.X, offSetTickMark);
                offSetTickMark -= tickMarkPlusGapSpacing;
            }
        }

        #endregion

        /// <summary>
        /// One percent of the axis length: 600 gives 6.
        /// </summary>
        public double GetMovingStep()
        {
            return Length * 0.01;
        }

        /// <summary>
        /// Rounds the magnitude to the nearest step, with halves going up, then restores the sign.
        /// With step 6, -14 becomes -(long)(17/6)*6 = -12, and 15 becomes 18.
        /// </summary>
        public virtual double GetRoundedValue(double val)
        {
            double step;

            step = GetMovingStep();

            double val_round;
            val_round = ((long)((Math.Abs(val) + (step / 2)) / step)) * step;

            return  (val < 0) ? -val_round : val_round;
        }

        #region Drawing

        /// <summary>
        /// Builds the grip rectangle centred on p. Along the axis it is two thirds of pointOffset
        /// wide; across the axis it is four tick lengths, or two for the start grip. The startPoint
        /// parameter hides the axis field of that name.
        /// </summary>
        private RectangleF GetGapResizeRectangle(PointF p, bool startPoint = false)
        {
            float height;
            float width;
            if (Dimension == DimensionEnum.X)
            {
                height = startPoint ? TickMarkLength : TickMarkLength * 2;
                width = ObjectSelectionGraphics.pointOffset / 3f;
                return new RectangleF(p.X - width, p.Y - height, width*2, height*2);
            }
            else
            {
                height = startPoint ? TickMarkLength : TickMarkLength * 2;
                width = ObjectSelectionGraphics.pointOffset / 3f;
                return new RectangleF(p.X - height, p.Y - width, height * 2, width * 2);
            }
                
        }
        
        /// <summary>
        /// Unselected draws nothing, and without handles only the base markers. Otherwise it draws
        /// the start grip, the end grip (which follows DragOffset while dragging) and an arrow from
        /// start to end, two tick lengths off the axis. The shaft stops 100 units short of the end
        /// grip. With no valid gap selection it returns after the base markers.
        /// </summary>
        public override void DrawSelectionMarkers(Graphics g)
        {
            if (!selected)
                return;

            if (!ShowResizeHandles) //show bargap resize handle only when it is clicked on, instead of mouse over
            {
                base.DrawSelectionMarkers(g);
                return;
            }

            float penWidth = Conv.HiMetricsToPixel(50f);

            using (var tmPen = new Pen(WizColor.SelectedObjectColor.Color, penWidth))
            {
                base.DrawSelectionMarkers(g);

                var offset = TickMarkLength*2;
                var cap = new AdjustableArrowCap(1.2F, 1.2F, true) {WidthScale = 3};
                tmPen.CustomEndCap = cap;

                using (var brush = new SolidBrush(WizColor.SelectedObjectColor.Color))
                {
                    PointF p;
                    float yOffset = 100;
                    if (SelectedGapIndex == -1)
                        return;
                    if (BarGaps.Count - 1 < SelectedGapIndex)
                        return;
                    BarGap bg = (BarGap)BarGaps[SelectedGapIndex];
                        
                    if (Dimension == DimensionEnum.X)
                    {
                        if (resizingBarGap)
                            p = new PointF(DragOffset, startPoint.Y - offset);
                        else
                            p = new PointF(bg.EndPosition, startPoint.Y - offset);
                        WizDrawingUtilities.FillRectangle(g, brush, GetGapResizeRectangle(p, false));
                        WizDrawingUtilities.FillRectangle(g, brush, GetGapResizeRectangle(new PointF(bg.StartPosition, startPoint.Y - offset), true));
                        WizDrawingUtilities.DrawLine(g, tmPen, new PointF(bg.StartPosition, startPoint.Y - offset), new PointF(p.X - yOffset, startPoint.Y - offset), false);
                    }
                    else
                    {
                        if (resizingBarGap)
                            p = new PointF(startPoint.X + offset, DragOffset);
                        else
                            p = new PointF(startPoint.X + offset, bg.EndPosition);
                        WizDrawingUtilities.FillRectangle(g, brush, GetGapResizeRectangle(p, false));
                        WizDrawingUtilities.FillRectangle(g, brush, GetGapResizeRectangle(new PointF(startPoint.X + offset, bg.StartPosition), true));
                        WizDrawingUtilities.DrawLine(g, tmPen, new PointF(startPoint.X + offset, bg.StartPosition), new PointF(startPoint.X + offset, p.Y + yOffset), false);
                    }
                    ObjectSelectionGraphics.DrawSelectionGhostPoints(g, p);

                }
            }
        }
        
        /// <summary>
        /// Each line gets its own try block so a failing line is reported through DrawingError
        /// while the others still draw. Lines whose Value passes endPoint.X are skipped.
        /// </summary>
        public override void DrawVerticalLines(Graphics g)
        {
            try
            {
                for (int counter = 0; counter < GetVerticalLines().Count; counter++)
                {
                    try
                    {
                        VerticalLine vLine = (VerticalLine)verticalLines[counter];
                        if (vLine.Value <= endPoint.X)
                        {
                            vLine.Draw(g);
                        }
                    }
                    catch (Exception ex)
                    {
                        WizDrawingUtilities.DrawingError(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        #endregion

        #region Mouse Events

        /// <summary>
        /// Gets a value indicating whether axis contains the specified value.
        /// </summary>
        /// <param name="pt">Value to look for.</param>
        /// <returns></returns>
        public override bool Contains(PointF pt)
        {
            // Read as (selected && grip) || body, so the gap grips hit-test only on a selected
            // axis.
            return selected && GapResizeGripContains(pt) || base.Contains(pt);
        }


        /// <summary>
        /// Tests only the end grip of each gap, at the same offset from the axis as drawn, and the
        /// first hit wins. With isResizing it selects that gap and starts DragOffset at its end.
        /// Any miss resets DragOffset to 0, including from hover and Contains.
        /// </summary>
        private bool GapResizeGripContains(PointF pt, bool isResizing = false)
        {
            float charLength;
            charLength = TickMarkLength*2;

            for (int i = 0; i < BarGaps.Count; i++)
            {
                PointF p;
                BarGap bg = (BarGap) BarGaps[i];
                if (Dimension == DimensionEnum.X)
                    p = new PointF(bg.EndPosition, startPoint.Y - charLength);
                else
                    p = new PointF(startPoint.X + charLength, bg.EndPosition);

                if (!GetGapResizeRectangle(p).Contains(pt)) continue;
 
                if (isResizing)
                {
                    SelectedGapIndex = i;
                    DragOffset = ((BarGap) BarGaps[SelectedGapIndex]).EndPosition;
                }
                return true;
            }

            DragOffset = 0;
            return false;
        }

        /// <summary>
        /// Selects the first gap whose range holds the point. The X test is StartPosition &lt;= x
        /// &lt;= EndPosition, and the second test checks EndPosition &lt;= y &lt;= StartPosition. A
        /// miss leaves SelectedGapIndex unchanged.
        /// </summary>
        private bool GapContains(PointF pt)
        {
        
            for (int i = 0; i < BarGaps.Count; i++)
            {
                BarGap bg = (BarGap) BarGaps[i];
                if (Dimension == DimensionEnum.X && (pt.X >= bg.StartPosition && pt.X <= bg.EndPosition))
                {
                    SelectedGapIndex = i;
                    return true;
                }
                if (pt.Y >= bg.EndPosition && pt.Y <= bg.StartPosition)
                {
                    SelectedGapIndex = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The axis body gives the plain tooltip. A grip on a selected axis overrides it with the
        /// resize cursor and the current gap percent rounded, so 0.5 shows 50. The result is null
        /// when neither is hit.
        /// </summary>
        public override HoverResult MouseHover(PointF pt)
        {
            HoverResult hover = null;

            if (base.Contains(pt))
            {
                hover = new HoverResult(GetAxisToolTip());
            }

            if (selected && GapResizeGripContains(pt))
            {
                hover = new HoverResult(ResizeCursor, GetAxisToolTip(Convert.ToDouble(Math.Round((BarGapWidthPercent * 100.0f),0))));
            }

            if (hover != null)
            {
                hover.Sender = this;
            }

            return hover;
        }

        /// <summary>
        /// On a selected axis, a grip press starts resizing; otherwise selection follows the body
        /// alone. On an unselected axis Contains reduces to the body test because the grip check
        /// needs selection.
        /// </summary>
        public override bool MouseDown(PointF pt, MGMouseButtons mouseButton)
        {
            if (selected)
            {
                if (GapResizeGripContains(pt,true))
                {
                    resizingBarGap = true;
                }
                else
                {
                    resizingBarGap = false;
                    selected = base.Contains(pt);
                }
            }
            else
            {
                resizingBarGap = false;
                selected = Contains(pt);
            }

            if(selected)
                GapContains(pt);
           
            // Handles appear only for a left press on a selected axis that has gaps and a picked
            // gap.
            ShowResizeHandles = selected && mouseButton == MGMouseButtons.Left && BarGaps.Count>0 && SelectedGapIndex!=-1;

            return selected;
        }

        /// <summary>
        /// Computes only pending values for MouseUp to commit, without changing layout, and returns
        /// null unless a resize is in progress. barsToDisplay[0] must be a ClusterBar, because its
        /// size is the width of one placeholder slot.
        /// </summary>
        public override HoverResult MouseDrag(PointF pt, MGMouseButtons mouseButton, ArrayList barsToDisplay)
        {
            float ratio;
            float containingRectLength;
            float clusterWidth;
            string text;

            if (!(selected && resizingBarGap))
                return null;

            ratio = 1f;
            placeHoldersToAdd = 0;

            // The first and last gaps count double in the slice arithmetic below; hasMultipleGaps
            // means the gap already holds placeholders.
            var hasMultipleGaps = GapsPlaceholders[SelectedGapIndex] > 0; 
            var isGapEndsOnPlotArea = SelectedGapIndex == 0 || SelectedGapIndex == BarGaps.Count - 1;
            var bg = (BarGap) BarGaps[SelectedGapIndex];
            
            if (this.dimension == DimensionEnum.X)
            {
                DragOffset = pt.X;

                containingRectLength = bg.Length; //default length where only a single bar is present
                
                if (hasMultipleGaps)
                {
                    // Takes the gap's length minus the placeholder bars, shared among k*(2 or 1)+1
                    // slices. Length 300, one placeholder, bar width 60, inner gap: (300-60)/2 =
                    // 120.
                    containingRectLength =
                        (float) ((bg.Length -
                                  GapsPlaceholders[SelectedGapIndex]*((ClusterBar) barsToDisplay[0]).Size.Width)/
                                 (GapsPlaceholders[SelectedGapIndex]*(isGapEndsOnPlotArea ? 2 : 1) + 1));
                }

                // The distance one placeholder occupies, one slice (doubled at the ends) plus one
                // bar: 120+60 = 180.
                clusterWidth = containingRectLength * (isGapEndsOnPlotArea ? 2 : 1) +
                                   ((ClusterBar) barsToDisplay[0]).Size.Width;
                
                // Distance dragged past the gap's end. With placeholders, their widths are added
                // back so the count is recomputed from zero: pt.X 100 before the end, one
                // placeholder, 180 wide, gives 80.
                var deltaW = pt.X - bg.EndPosition;
                if (hasMultipleGaps)
                    deltaW = pt.X + GapsPlaceholders[SelectedGapIndex] * clusterWidth - bg.EndPosition;
                // Shrinking a plain gap by its whole length or more gives ratio 0, a zero gap.
                if (deltaW < 0 && containingRectLength - Math.Abs(deltaW) <= 0.001f && !hasMultipleGaps)
                {
                    ratio = 0;
                }
                else if (containingRectLength > 0.001f)
                {
                    // Dragging at least one cluster width, or any distance once placeholders
                    // exist, sets the count to floor(delta/clusterWidth), so 400/180 gives 2.
                    // Otherwise the percent is scaled: length 100, delta -40 gives ratio 0.6,
                    // turning 0.5 into 30.
                    if (deltaW >= clusterWidth || hasMultipleGaps)
                        placeHoldersToAdd = Convert.ToInt32(Math.Floor(deltaW/clusterWidth));
                    else
                        ratio = (containingRectLength + deltaW)/bg.Length;
                }
                else
                {
                    // A gap of near-zero length takes the pointer as its new end and keeps the
                    // percent.
                    bg.EndPosition = pt.X;
                    ratio = 1;
                }

                // Built from the previous resizedGapvalue, before this call updates it.
                text = Resources.Bar_Gap + ": " + resizedGapvalue + "%";

                if (ratio != 0)
                {
                    if (placeHoldersToAdd > 0 || hasMultipleGaps)
                    {
                        // Ratio is still 1 on this path, so the current percent is kept as the
                        // pending value.
                        resizedGapvalue = (float) Math.Round(this.barGapWidthPercent*ratio*100, 0);
                        if (placeHoldersToAdd > 0)
                            text = string.Format("{0} {1}", placeHoldersToAdd, placeHoldersToAdd > 1 ? Resources.Gaps : Resources.Gap);
                        else
                        {
                            // Floor yields a negative count when dragged back; zero makes MouseUp
                            // clear the gap's placeholders.
                            placeHoldersToAdd = 0;
                            text = string.Format("{0}", Resources.Gaps);
                        }

                    }
                    else
                    {
                        // The replacement is written into barGapWidthPercent immediately, before
                        // any commit.
                        if (this.barGapWidthPercent <= 0.001f)
                        {
                            //avoid divide by zero exception
                            this.barGapWidthPercent = 0.01f;
                        }
                        // Pending values are capped at 500, a gap five times the bar share.
                        if (this.barGapWidthPercent * ratio < 5.0f)
                        {
                            resizedGapvalue = (float) Math.Round(this.barGapWidthPercent*ratio*100, 0);
                        }
                        else
                        {
                            resizedGapvalue = 500;
                        }
                    }
                }
                else
                {
                    resizedGapvalue = 0;
                }
            }
            else
            {
                // Mirrors the X branch with distances measured upward, End minus pointer, since
                // screen Y grows downward.
                DragOffset = pt.Y;
                containingRectLength = bg.Length;
                if (hasMultipleGaps)
                {
                    containingRectLength = (float)((bg.Length - GapsPlaceholders[SelectedGapIndex] * ((ClusterBar)barsToDisplay[0]).Size.Height) /(GapsPlaceholders[SelectedGapIndex] * ((SelectedGapIndex == 0 || SelectedGapIndex == BarGaps.Count - 1) ? 2 : 1) + 1));
                }
                var tmpSearchSpace = containingRectLength * ((SelectedGapIndex == 0 || SelectedGapIndex == BarGaps.Count - 1) ? 2 : 1) + ((ClusterBar)barsToDisplay[0]).Size.Height;
                clusterWidth = tmpSearchSpace;
                var deltaH = bg.EndPosition - pt.Y;
                if (hasMultipleGaps)
                    deltaH = bg.EndPosition + GapsPlaceholders[SelectedGapIndex] * clusterWidth - pt.Y;
                if (deltaH < 0 && containingRectLength - Math.Abs(deltaH) <= 0.001f && !hasMultipleGaps)
                {
                    ratio = 0;
                }
                else if (containingRectLength > 0.001f)
                {
                    if (deltaH >= clusterWidth || hasMultipleGaps)
                        placeHoldersToAdd = Convert.ToInt32(Math.Floor(deltaH/clusterWidth));
                    else
                        ratio = (containingRectLength + deltaH) / bg.Length;
                }
                else
                {
                    bg.EndPosition = pt.Y;
                    ratio = 1;
                }
                text = Resources.Bar_Gap + ": " + resizedGapvalue + "%";

                if (ratio != 0)
                {
                    if (placeHoldersToAdd > 0 || hasMultipleGaps)
                    {
                        resizedGapvalue = (float) Math.Round(this.barGapWidthPercent*ratio*100, 0);
                        if (placeHoldersToAdd > 0)
                            text = string.Format("{0} {1}", placeHoldersToAdd, placeHoldersToAdd > 1 ? Resources.Gaps : Resources.Gap);
                        else
                        {
                            placeHoldersToAdd = 0;
                            text = string.Format("{0}", Resources.Gaps);
                        }
                    }
                    else
                    {
                        if (this.barGapWidthPercent <= 0.001f)
                        {
                            //avoid divide by zero exception
                            this.barGapWidthPercent = 0.01f;
                        }
                        if (this.barGapWidthPercent * ratio < 5.0f)
                        {
                            resizedGapvalue = (float) Math.Round(this.barGapWidthPercent*ratio*100, 0);
                        }
                        else
                        {
                            resizedGapvalue = 500;
                        }
                    }
                }
                else
                {
                    resizedGapvalue = 0;
                }
            }

            var result = new HoverResult((object)null) { ToolTipText = text, Cursor = ResizeCursor };
            
            return result;
        }

        /// <summary>
        /// Always clears DragOffset, and returns true only when a resize is committed. The type is
        /// set through the field, so placeholders are not cleared; the percent becomes
        /// resizedGapvalue/100 rounded to two places (30 gives 0.3).
        /// </summary>
        public override bool MouseUp(PointF pt, MGMouseButtons mouseButton)
        {
            DragOffset = 0;

            if (!resizingBarGap)
                return false;

            barGapType = BarWidthTypeEnum.UserSpecified;
            this.BarGapWidthPercent = (float)Math.Round(this.resizedGapvalue / 100, 2);

            if (SelectedGapIndex != -1 && GapsPlaceholders.Count - 1 >= SelectedGapIndex)
            {
                GapsPlaceholders[SelectedGapIndex] = this.placeHoldersToAdd;
            }
            resizingBarGap = false;
            
            return true;
        }

        /// <summary>
        /// Drops the drag and the gap selection without committing the pending values; returns
        /// whether a drag was active.
        /// </summary>
        public bool CancelMoveAction()
        {
            if (resizingBarGap)
            {
                resizingBarGap = false;
                SelectedGapIndex = -1;
                DragOffset = 0;
                return true;
            }
            return false;
        }

        #endregion

        #region Tooltips

        /// <summary>
        /// Adds an Automatic or Manual bar-gap line with the given percent, plus a placeholder line
        /// when the selected gap has any slots. Null gives the base tooltip only.
        /// </summary>
        protected string GetAxisToolTip(double? val)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(base.GetAxisToolTip());
            if (val != null)
            {
                sb.Append(string.Format("{0}{1} {2}: {3}%", Environment.NewLine,
                    BarGapType == BarWidthTypeEnum.Computed ? Resources.Automatic : Resources.Manual, Resources.Bar_Gap, val.Value));

                if (SelectedGapIndex != -1 && GapsPlaceholders.Count - 1 >= SelectedGapIndex && GapsPlaceholders[SelectedGapIndex]>0)
                {
                    sb.Append(string.Format("{0}Gap Placeholders: {1} {2}", Environment.NewLine, GapsPlaceholders[SelectedGapIndex], GapsPlaceholders[SelectedGapIndex] > 1 ? Resources.Gaps : Resources.Gap));
                }
            }

            return sb.ToString();
        }

        #endregion

        #region Vertical Lines

        public ArrayList GetVerticalLines()
        {
            if (verticalLines == null)
                verticalLines = new ArrayList();

            return verticalLines;
        }

        public void AddVerticalLine(VerticalLine line)
        {
            verticalLines.Add(line);
        }

        /// <summary>
        /// Starts from the last-added line, which is also drawn last, so the topmost line wins.
        /// </summary>
        public ISelectable VerticalLinesContains(PointF pt)
        {
            //Compare against the last vertical line first
            int index = verticalLines.Count - 1;
            while (index >= 0)
            {
                if (((VerticalLine)verticalLines[index]).Contains(pt))
                {
                    return (VerticalLine)verticalLines[index];
                }
                else
                {
                    index--;
                }
            }

            return null;
        }

        /// <summary>
        /// Each line sits at startPoint plus Length times its PercentFromAxis and spans between the
        /// two given coordinates: start X 50, length 600 and 0.25 give x 200. Its label text is
        /// refreshed afterwards.
        /// </summary>
        private void RecalculateVerticalLinesLocations(float startYAxisY, float endYAxisY)
        {
            for (int i = 0; i < GetVerticalLines().Count; i++)
            {
                VerticalLine line = (VerticalLine)verticalLines[i];

                if (this.dimension == DimensionEnum.X)
                {
                    //RecalculateCoordinates
                    float px;
                    px = (float)(this.Length * line.PercentFromAxis);
                    line.StartPoint = new PointF(startPoint.X + (float)px, startYAxisY);
                    line.EndPoint = new PointF(startPoint.X + (float)px, endYAxisY);
                    line.IsVerticalOrientation = true;
                }
                else //Axis.DimensionEnum.Y
                {
                    //RecalculateCoordinates
                    double heightVal = this.Length * line.PercentFromAxis;
                    line.StartPoint = new PointF(startYAxisY, startPoint.Y + (float)heightVal);
                    line.EndPoint = new PointF(endYAxisY, startPoint.Y + (float)heightVal);
                    line.IsVerticalOrientation = false;
                }

                line.SetLabelText();
            }
        }

        /// <summary>
        /// Selects the hit line and sets its context menu, reporting whether any line was hit.
        /// </summary>
        public bool HitTestVerticalLines(PointF pt)
        {
            ISelectable obj = VerticalLinesContains(pt);

            if (obj == null)
                return false;

            obj.Selected = true;
            obj.SetContextMenu();

            return true;
        }

        /// <summary>
        /// Returns the first line label that is selectable and hit, or null.
        /// </summary>
        public IWizLabel HitTestVerticalLineLabels(PointF pt)
        {
            foreach (VerticalLine vLine in verticalLines)
            {
                if (!vLine.Label.IsSelectable)
                    continue;
                //Don't need to select label, but wanted to retain consistency of other hit test operations that select the object along with label
                if (WizDrawingUtilities.HitTest(vLine.Label, pt))
                {
                    return vLine.Label;
                }
            }
            return null;
        }

        /// <summary>
        /// The axis title is added only when non-blank; every vertical line label is added.
        /// </summary>
        public override ArrayList GetAllLabels()
        {
            ArrayList labels = new ArrayList();
            if (label != null && label.Text.Trim().CompareTo("")!=0)
            {
                labels.Add(label);
            }
            for (int i = 0; i < verticalLines.Count; i++)
            {
                labels.Add((((VerticalLine)verticalLines[i]).Label));
            }
            return labels;
        }

        #endregion

        /// <summary>
        /// Draws the axis label, then each vertical line's label with the same filter.
        /// </summary>
        public override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
        {
            // base will draw axis title.
            DrawAxisLabel(g, labelsToDraw);

            // draw all vertical line labels.
            foreach (VerticalLine vLine in verticalLines)
            {
                vLine.DrawLabel(g, labelsToDraw);
            }
        }
    }

}
