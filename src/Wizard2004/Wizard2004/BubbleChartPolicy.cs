/*
 * Lays out, sizes, labels and styles a bubble chart on top of the XY chart logic, where each
 * series row is one bubble placed by its X and Y values. A reference bubble holds the value and
 * size that every other bubble is scaled from. RecalculateChart first refreshes border colours and
 * widths and then runs the base recalculation. CalculateChartPicture sizes the bubbles and sets
 * number-format decimals before the base picture step, and the axis, label and hover overrides
 * then read those sizes and locations through seriesDisplayOrder and seriesDrawOrder. Bubbles
 * flagged as outliers are left out of axis scaling and are pinned toward the plot edge they fall
 * past, and legend and style work goes through dataSets, which is refreshed from the series.
 */
namespace Wizard2004
{
    using System;
    using System.Runtime.Serialization;
    using System.Drawing;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Drawing.Drawing2D;
    using System.Data;
    /// <summary>
    /// Abstract bubble chart policy that owns the reference bubble, the bubble border width and
    /// visibility, and the series sort order. It adds reference-bubble selection, hit testing,
    /// hovering and drawing to the base chart. Through the serialization constructor and
    /// GetObjectData it writes and reads back only the reference bubble beyond base data.
    /// </summary>
    [Serializable()]
    public abstract class BubbleChartPolicy : XYChartPolicy, IHideShowSeries, Wizard2004.ICustomSeriesColor, Wizard2004.ISeriesChart, Wizard2004.IBubbleChart, Wizard2004.IXYChartPolicy, Wizard2004.ISegmentValues, Wizard2004.ISeriesSorting, Wizard2004.ICustomSeriesBorder, Wizard2004.ICustomSeriesStyle, Wizard2004.ICustomSeriesPattern
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public BubbleChartPolicy(BubbleChartPolicy other)
        {
            FieldCopy.CopyAll(this, other, typeof(BubbleChartPolicy));
        }

        /// <summary>
        /// A new bubble chart: the label manager of bubble charts (from XYChartPolicy), its
        /// reference bubble, series drawn in row order (no sort), and bubble borders at the
        /// settings' segment border width, drawn unless the default border style is none (-1),
        /// as a new bar chart's segment borders are.
        /// </summary>
        public BubbleChartPolicy()
        {
            referenceBubble = new ReferenceBubble();
            seriesSortOrder = SortTypeEnum.NoSort;
            bubbleBorderWidth = Settings.Current.ChartAppearance.ChartLines.SegmentBorder.Width;
            drawBubbleBorder = (WizBorder.defaultBorderStyle == -1) == false;
        }

        /// <summary>
        /// A chart read back: its reference bubble.
        /// </summary>
        protected BubbleChartPolicy(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // This constructor reads back only the reference bubble, under the same key that
            // GetObjectData writes it with; the border width, border flag, sort order and the
            // other fields of this class are not assigned here.
            referenceBubble = (ReferenceBubble)info.GetValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(275196), typeof(ReferenceBubble));
        }

        /// <summary>
        /// The bubble whose Value divides and whose Size multiplies every bubble's size in
        /// CalculateBubbleSizes; the ReferenceBubble setter stores a clone rather than the caller's
        /// instance.
        /// </summary>
        protected ReferenceBubble referenceBubble;
        /// <summary>
        /// Handed to BubbleSeries.BubbleComparer each time CalculateDrawOrder runs, so a change
        /// takes effect on the next draw-order calculation.
        /// </summary>
        protected SortTypeEnum seriesSortOrder;
        private bool positiveNumbersReversedOrder;
        /// <summary>
        /// Given to each new series in CreateSeries and pushed to every bubble series and data set
        /// by UpdateBubbleBorder; IsBorderWidthDefault compares it with the appearance's segment
        /// border width.
        /// </summary>
        private float bubbleBorderWidth;
        /// <summary>
        /// Sets whether non-custom bubble and data-set borders are visible when UpdateBubbleBorder
        /// runs; custom borders and the reference bubble's border ignore it.
        /// </summary>
        private bool drawBubbleBorder;
        /// <summary>
        /// Backing value for UseBackgroundColor, which this class keeps apart from the fixed
        /// ChartBackgroundColor.
        /// </summary>
        private bool useBackgroundColor;
        public bool PositiveNumbersReversedOrder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return positiveNumbersReversedOrder;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                positiveNumbersReversedOrder = value;
            }
        }

        /// <summary>
        /// Writes the base data, then an integer value and the reference bubble; a
        /// SerializationException raised along the way is thrown again to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            try
            {
                base.GetObjectData(info, content);
                info.AddValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(275144), 0);
                // The key here must match the one read in the serialization constructor, or the
                // reference bubble cannot be restored.
                info.AddValue(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(275196), (object)referenceBubble);
            }
            catch (System.Runtime.Serialization.SerializationException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The result is not computed here directly: the base comparison goes into
        /// EqLogger.BaseResult, the two reference bubbles are logged as one more compared pair, and
        /// the value read from EqLogger.LastResult after the using block has disposed the logger is
        /// returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool EqualsTo(object obj)
        {
            using (new EqLogger(typeof(BubbleChartPolicy)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);
                BubbleChartPolicy other = obj as BubbleChartPolicy;
                EqLogger.Log(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(275230), referenceBubble, other.referenceBubble);
            }

            return EqLogger.LastResult;
        }

        /// <summary>
        /// Builds the box the reference bubble is sized into: a strip between the inner and outer
        /// right margins, inset by a margin of 135 layout units. For example, with inner right
        /// 10000, outer right 12000, top inner 1000 and bottom inner 9000, the box starts at
        /// (10270, 1135) and is 1595 wide and 7730 high, so it has two margins of gap on the left,
        /// one on the right and one at top and bottom.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Drawing.RectangleF GetRefBubbleRegion()
        {
            float margin = 9F * 15F;
            float left = chartLayout.RightInnerMarginChartValue + 2 * margin;
            float width = chartLayout.RightOuterMarginChartValue - chartLayout.RightInnerMarginChartValue - 3 * margin;
            float top = chartLayout.TopInnerMarginChartValue + margin;
            float height = chartLayout.BottomInnerMarginChartValue - chartLayout.TopInnerMarginChartValue - 2 * margin;
            return new System.Drawing.RectangleF(new System.Drawing.PointF(left, top), new System.Drawing.SizeF(width, height));
        }

        /// <summary>
        /// Takes the base legend region and, for an old-style legend or a new legend placed at
        /// RightMiddle, shortens it by the reference bubble's height when that bubble is visible.
        /// Only Height changes, so the cut comes off the bottom: a 6000-high region with a
        /// 1500-high bubble rectangle becomes 4500 high.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override RectangleF GetLegendRegion(LegendDefaultPositionEnum DefaultPosition)
        {
            System.Drawing.RectangleF region = base.GetLegendRegion(DefaultPosition);
            if (!this.Legend.newLegend || DefaultPosition == LegendDefaultPositionEnum.RightMiddle)
            {
                if (IsReferenceBubbleVisible)
                {
                    region.Height = region.Height - referenceBubble.Rectangle.Height;
                }
            }

            return region;
        }

        /// <summary>
        /// Clears the reference bubble's selection before the base deselection runs, since that
        /// bubble is held only in this class's field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void DeselectAllChartObjects()
        {
            referenceBubble.Selected = false;
            base.DeselectAllChartObjects();
        }

        /// <summary>
        /// A selected reference bubble counts as a selected chart object that is neither label nor
        /// legend.
        /// </summary>
        public override bool NonLabelAndLegendChartObjectsSelected
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.NonLabelAndLegendChartObjectsSelected || referenceBubble.Selected;
            }
        }

        /// <summary>
        /// A selected reference bubble also counts as a selected non-label object.
        /// </summary>
        public override bool NonLabelChartObjectsSelected
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.NonLabelChartObjectsSelected || referenceBubble.Selected;
            }
        }

        /// <summary>
        /// Tries base hit testing first. The reference bubble is tested only when no label and no
        /// segment is selected; otherwise false is returned and its selection is left as it was.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool HitTestChart(System.Drawing.PointF pt)
        {
            if (base.HitTestChart(pt))
            {
                return true;
            }

            if ((Wizard2004.LabelManager.SelectedLabels.Count > 0))
            {
                return false;
            }

            if ((selectedSegments.Count != 0))
            {
                return false;
            }

            // Assigning the hit result means a click that misses the reference bubble also
            // deselects it.
            referenceBubble.Selected = WizDrawingUtilities.HitTest(referenceBubble, pt);
            if (!referenceBubble.Selected)
            {
                return false;
            }

            // The context menu is set only after a hit, so a miss leaves the menu untouched.
            referenceBubble.SetContextMenu();
            return true;
        }

        /// <summary>
        /// Each new bubble gets the chart's current border width, and partial borders are turned
        /// off for it, as they are for every data set in GetSeriesForDisplay.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ISeries CreateSeries(string name, int rowIndex)
        {
            return new BubbleSeries(name, rowIndex, BubbleBorderWidth) { Style = { Border = { AllowPartialBorder = false } } };
        }

        /// <summary>
        /// Order matters: colours are refreshed first (that step ends by recalculating the draw
        /// order), then border widths, dash styles and visibility are applied, and only then does
        /// the base recalculation run on the updated styles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void RecalculateChart()
        {
            UpdateBordersColors();
            UpdateBubbleBorder();
            base.RecalculateChart();
        }

        /// <summary>
        /// Bubble sizes are computed before the base picture calculation runs. The segment number
        /// format takes its decimal places from percent values when it shows percentages and from
        /// the raw bubble values otherwise, while the percent format always uses the percent
        /// values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CalculateChartPicture()
        {
            CalculateBubbleSizes();
            segmentNumberFormat.CalculateNumberOfDecimalPlaces(segmentNumberFormat.ShowAsPercentage ? this.GetPercentValueData() : this.GetPlotValueData());
            segmentPercentFormat.CalculateNumberOfDecimalPlaces(this.GetPercentValueData());
            base.CalculateChartPicture();
        }

        /// <summary>
        /// Gets, in axis value units, how far the outermost bubble edges reach past each axis
        /// maximum, and rescales an axis only when that overflow is positive; zero or negative
        /// overflow leaves the scale as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void CalculateAxisOffsets()
        {
            System.Drawing.PointF offset = CalculateBubbleOffSet();
            if (offset.Y > 0)
            {
                yAxis.RecalculateScaleForOffset(offset.Y, chartLayout.ChartPlotAreaRect);
            }

            if (offset.X > 0)
            {
                xAxis.RecalculateScaleForOffset(offset.X, chartLayout.ChartPlotAreaRect);
            }
        }

        /// <summary>
        /// Keeps the base draw order as the starting list and then re-sorts it with the bubble
        /// comparer for the current seriesSortOrder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CalculateDrawOrder()
        {
            base.CalculateDrawOrder();
            seriesDrawOrder.Sort(new BubbleSeries.BubbleComparer(seriesSortOrder));
        }

        /// <summary>
        /// The base checks run first, and any failure message from them is returned unchanged. Then
        /// every series row must hold a bubble value that ValidBubbleValue accepts; the first bad
        /// row stops the loop with the bubble-value resource message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool ValidateSpreadSheetData(out string message)
        {
            message = T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(2409098424U);
            if ((base.ValidateSpreadSheetData(out message) == false))
            {
                return false;
            }

            for (int index = 0; index < series.Count; index++)
            {
                ISeriesPlotData plotData = (ISeriesPlotData)series.GetByIndex(index);
                if ((ValidBubbleValue(plotData.RowIndex) == false))
                {
                    message = Resources.Bubble_Value_must_be_greater_t;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the bubble value from column 3 of the row. An empty cell passes. A value is
        /// converted with the invariant culture, so the string "2.5" means 2.5 under any UI
        /// culture; a value that cannot be converted fails, and so does any number at or below
        /// zero. For example 5 passes, while 0, -2 and "abc" fail.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ValidBubbleValue(int rowIndex)
        {
            object cellValue = GetCellValue(rowIndex, 3);
            if (cellValue == null)
            {
                return true;
            }

            double bubbleValue;
            try
            {
                bubbleValue = Convert.ToDouble(cellValue, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                return false;
            }

            if (bubbleValue <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The reference bubble is drawn after the base chart objects, so it is painted over them;
        /// if drawing it throws, the error goes to DrawingError and this method returns normally.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawChartObjects(System.Drawing.Graphics g)
        {
            base.DrawChartObjects(g);
            try
            {
                referenceBubble.Draw(g);
            }
            catch (Exception oo)
            {
                WizDrawingUtilities.DrawingError(oo);
            }
        }

        /// <summary>
        /// The reference bubble's label is drawn before the series labels. For a bubble label that
        /// was moved and has no manual word wrap, word wrap is turned off and the text is assigned
        /// back to itself, so the Text setter runs again under the new wrap setting before the base
        /// method draws it; this is the same rule ResetSeriesLabels applies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawLabels(System.Drawing.Graphics g, DrawLabelTypeEnum labelsToDraw)
        {
            referenceBubble.DrawLabel(g, labelsToDraw);
            foreach (Series item in seriesDisplayOrder)
            {
                BubbleSeries bubbleSeries = item as BubbleSeries;
                if (bubbleSeries == null || bubbleSeries.Label.Status != LabelStatusEnum.Moved || bubbleSeries.Label.WordWrapManual)
                {
                    continue;
                }

                bubbleSeries.Label.WordWrap = false;
                bubbleSeries.Label.Text = bubbleSeries.Label.Text;
            }

            base.DrawLabels(g, labelsToDraw);
        }

        /// <summary>
        /// After the base conversion, and only when the source chart is also a bubble chart, the
        /// reference bubble's customisations are carried over. The style is cloned only if its
        /// colour, border or pattern is custom, and the label is cloned only if its text was
        /// changed or the user modified it, so the two charts do not share these objects. The
        /// method returns true whatever the base call returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool PostConversion(IChartPolicy originalChart, System.Collections.Generic.Dictionary<string, object> prm)
        {
            base.PostConversion(originalChart, prm);
            if (originalChart is BubbleChartPolicy)
            {
                BubbleChartPolicy original = originalChart as BubbleChartPolicy;
                if (((original.ReferenceBubble.IsBubbleColorCustom() || original.ReferenceBubble.IsBubbleBorderCustom()) || original.ReferenceBubble.IsBubblePatternCustom()))
                {
                    referenceBubble.bubble.Style = (AreaStyle)original.referenceBubble.bubble.Style.Clone();
                }

                if (original.ReferenceBubble.Label.IsTextChanged || original.ReferenceBubble.Label.IsUserModified)
                {
                    referenceBubble.Label = (IWizLabel)original.ReferenceBubble.Label.Clone();
                }
            }

            return true;
        }

        /// <summary>
        /// Sets the outlier flag on the series for the row and returns false if the row has no
        /// series. The chart keeps at least one non-outlier bubble among the displayed ones while
        /// the target is visible: with three displayed bubbles, two already outliers, flagging the
        /// visible third finds no non-outlier, so its flag is reset to false and false is returned.
        /// A hidden series keeps the flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SetOutlierSeries(int rowIndex, bool isOutlier)
        {
            BubbleSeries bubbleSeries = (BubbleSeries)series[rowIndex];
            if (bubbleSeries == null)
            {
                return false;
            }

            bubbleSeries.Outlier = isOutlier;
            if ((NonOutlierSeriesExists() || !bubbleSeries.Visible))
            {
                return true;
            }

            bubbleSeries.Outlier = false;
            return false;
        }

        /// <summary>
        /// Looks only at seriesDisplayOrder, so an empty display list gives false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected bool NonOutlierSeriesExists()
        {
            foreach (BubbleSeries bubbleSeries in seriesDisplayOrder)
            {
                if (!bubbleSeries.Outlier)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// These reference-bubble properties act on whatever instance referenceBubble holds when
        /// they are called; the ReferenceBubble setter replaces that instance with a clone.
        /// </summary>
        public string ReferenceBubbleTitle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return referenceBubble.Title;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                referenceBubble.Title = value;
            }
        }

        /// <summary>
        /// Besides drawing, this flag decides in GetLegendRegion whether the legend is shortened by
        /// the reference bubble's height.
        /// </summary>
        public bool IsReferenceBubbleVisible
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return referenceBubble.Visible;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                referenceBubble.Visible = value;
            }
        }

        public bool IsReferenceBubbleSelected
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return referenceBubble.Selected;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                referenceBubble.Selected = value;
            }
        }

        public NumberFormat ReferenceBubbleNumberFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return referenceBubble.NumberFormat;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                referenceBubble.NumberFormat = value;
            }
        }

        public IWizLabel ReferenceBubbleLabel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return referenceBubble.Label;
            }
        }

        /// <summary>
        /// Passes straight through to the reference bubble's own label-settings update.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateReferenceBubbleLabel()
        {
            referenceBubble.UpdateLabelSettings();
        }

        /// <summary>
        /// This value is the divisor in CalculateBubbleSizes and the base for percent values and
        /// series label text, so it changes every bubble's size and label.
        /// </summary>
        public double ReferenceBubbleValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return referenceBubble.Value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                referenceBubble.Value = value;
            }
        }

        /// <summary>
        /// Returns true as soon as the number format, title, value or visibility of the reference
        /// bubble needs saving; when none of them does, the label's own ShouldSerialize answer
        /// decides.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializeReferenceBubble()
        {
            if (referenceBubble.ShouldSerializeNumberFormat())
            {
                return true;
            }

            if (referenceBubble.ShouldSerializeTitle())
            {
                return true;
            }

            if (referenceBubble.ShouldSerializeValue())
            {
                return true;
            }

            if (referenceBubble.ShouldSerializeVisible())
            {
                return true;
            }

            if ((referenceBubble.Label.ShouldSerialize() == false))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The getter returns the live reference bubble; the setter stores a clone, so changes the
        /// caller later makes to the object it passed in do not reach this chart.
        /// </summary>
        public ReferenceBubble ReferenceBubble
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return referenceBubble;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                referenceBubble = (ReferenceBubble)value.Clone();
            }
        }

        public bool IsReferenceBubbleAutomatic
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return referenceBubble.Automatic;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                referenceBubble.Automatic = value;
            }
        }

        /// <summary>
        /// Hands the pattern choice to the inherited CustomSeriesPattern with the same row and
        /// pattern index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetCustomSeriesPattern(int rowIndex, int patternIndex)
        {
            CustomSeriesPattern(rowIndex, patternIndex);
        }

        /// <summary>
        /// An index of 0 or below changes nothing. Otherwise the dash style is taken from the
        /// border-line list by its UI display order, and the row's bubble border is set with it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetCustomSeriesBorder(int rowIndex, int borderStyleIndex)
        {
            if ((borderStyleIndex > 0))
            {
                BubbleSeries bubbleSeries = (BubbleSeries)series[rowIndex];
                DashStyle dashStyle = LineStyle.WizardBorderLines.GetByDisplayOrderUI(borderStyleIndex).DashStyle;
                bubbleSeries.SetBorder(dashStyle, true);
            }
        }

        public float BubbleBorderWidth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return bubbleBorderWidth;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                bubbleBorderWidth = value;
            }
        }

        public bool DrawBubbleBorder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return drawBubbleBorder;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                drawBubbleBorder = value;
            }
        }

        /// <summary>
        /// Compares exactly against this chart's appearance setting, while a new chart takes its
        /// width from Settings.Current; so a width equal to the current appearance width counts as
        /// default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsBorderWidthDefault()
        {
            if ((BubbleBorderWidth != this.ChartAppearance.ChartLines.SegmentBorder.Width))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Walks the non-outlier bubbles and tracks the largest right edge (centre X plus radius)
        /// and the smallest top edge (centre Y minus radius, since a smaller Y is higher on
        /// screen). The start values float.MinValue and float.MaxValue are beaten by the first
        /// bubble. The extreme point is then turned back into axis values and each axis maximum is
        /// subtracted. For example, if the topmost edge maps to 108 on a Y axis whose maximum is
        /// 100, offset.Y is 8 and CalculateAxisOffsets rescales the Y axis. With no non-outlier
        /// bubble the start values themselves are converted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Drawing.PointF CalculateBubbleOffSet()
        {
            System.Drawing.PointF offset = new System.Drawing.PointF(float.MinValue, float.MaxValue);
            for (int index = 0; index < seriesDisplayOrder.Count; index++)
            {
                BubbleSeries bubbleSeries = (BubbleSeries)seriesDisplayOrder[index];
                if (bubbleSeries.Outlier)
                {
                    continue;
                }

                float radius = bubbleSeries.Size / 2;
                System.Drawing.PointF edge = default(System.Drawing.PointF);
                edge.X = xAxis.GetXLocationOfValue(bubbleSeries.XValue) + radius;
                edge.Y = yAxis.GetYLocationOfValue(bubbleSeries.YValue, false) - radius;
                if ((edge.X > offset.X))
                {
                    offset.X = edge.X;
                }

                if ((edge.Y < offset.Y))
                {
                    offset.Y = edge.Y;
                }
            }

            offset.Y = (float)(yAxis.GetValueAt(offset) - yAxis.MaxValue);
            offset.X = (float)(xAxis.GetValueAt(offset) - xAxis.MaxValue);
            return offset;
        }

        /// <summary>
        /// Only non-outlier bubbles are given to the axis calculation, so an outlier far off the
        /// chart does not stretch the scale; ComputeOutlierSeries later pins it to an edge instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override ISeriesPlotData[] GetSeriesForAxisCalculation()
        {
            System.Collections.ArrayList seriesList = new System.Collections.ArrayList();
            foreach (BubbleSeries bubbleSeries in seriesDisplayOrder)
            {
                if (bubbleSeries.Outlier)
                {
                    continue;
                }

                seriesList.Add(bubbleSeries);
            }

            return (ISeriesPlotData[])(seriesList.ToArray(typeof(ISeriesPlotData)));
        }

        /// <summary>
        /// When the reference bubble is automatic, it is recomputed from the mean of the displayed
        /// bubble values, and an empty list passes 0. Its size is then fitted into
        /// GetRefBubbleRegion, and every bubble's diameter is scaled so that area follows value:
        /// size equals the square root of the absolute value-to-reference ratio times the reference
        /// size. For example, with reference value 20 and size 40, a value of 5 gives 0.5 times 40,
        /// which is 20, and a value of 80 gives 2 times 40, which is 80. Negative values are sized
        /// by their magnitude.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CalculateBubbleSizes()
        {
            double average = 0;
            double total = 0;
            if (referenceBubble.Automatic)
            {
                foreach (BubbleSeries bubbleSeries in seriesDisplayOrder)
                {
                    total += bubbleSeries.Value;
                }

                if ((seriesDisplayOrder.Count > 0))
                {
                    average = total / Convert.ToDouble(seriesDisplayOrder.Count);
                }

                referenceBubble.Compute(average);
            }

            referenceBubble.CalculateSize(GetRefBubbleRegion());
            foreach (BubbleSeries bubbleSeries in seriesDisplayOrder)
            {
                bubbleSeries.Size = (float)(System.Math.Sqrt(System.Math.Abs(bubbleSeries.Value / referenceBubble.Value))) * referenceBubble.Size;
            }
        }

        /// <summary>
        /// Maps each selected legend item to the data set named by its key as a string; null or
        /// unselected items and keys with no data set are skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Collections.ArrayList GetSelectedLegendItmes()
        {
            System.Collections.ArrayList selectedItems = new System.Collections.ArrayList();
            foreach (Legend.LegendItem legendItem in legend.GetLegendItems())
            {
                if (((legendItem == null) || (legendItem.Selected == false)))
                {
                    continue;
                }

                IDataSet dataSet = dataSets.GetDataSet(Convert.ToString(legendItem.Key));
                if (dataSet == null)
                {
                    continue;
                }

                selectedItems.Add(dataSet);
            }

            return selectedItems;
        }

        /// <summary>
        /// Legend keys are data set names, so the key is turned into a string and the matching data
        /// set is returned as a legend item style.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override ILegendItemStyle GetObjectForLegend(object key)
        {
            return (ILegendItemStyle)dataSets.GetDataSet(Convert.ToString(key));
        }

        /// <summary>
        /// Orders legend items by DisplayIndex through a SortedList, so two items with the same
        /// DisplayIndex make Add throw. The matching data sets come first in that order. Data sets
        /// that are not in the legend are then appended in the data-set collection's own order, and
        /// the Contains check stops one being added twice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Collections.ArrayList GetItemsInUserOrder()
        {
            System.Collections.ArrayList items = new System.Collections.ArrayList();
            System.Collections.SortedList sortedItems = new System.Collections.SortedList();
            foreach (Legend.LegendItem legendItem in legend.GetLegendItems())
            {
                sortedItems.Add(legendItem.DisplayIndex, legendItem);
            }

            foreach (Legend.LegendItem legendItem in sortedItems.Values)
            {
                items.Add(GetObjectForLegend(legendItem.Key));
            }

            foreach (ILegendItemStyle itemStyle in (System.Collections.IEnumerable)dataSets)
            {
                if ((items.Contains(itemStyle) == false))
                {
                    items.Add(itemStyle);
                }
            }

            return items;
        }

        /// <summary>
        /// Picks user order, spreadsheet order, or, for any other order value, reversed spreadsheet
        /// order. It then numbers only the data sets with drawable data, from 0 up, keyed by
        /// ObjectKey. For example, spreadsheet A, B, C with B not drawable in reversed order gives
        /// C as 0 and A as 1. Any exception, such as a repeated ObjectKey in the SortedList, is
        /// logged and an empty list is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Collections.SortedList GetOrderedItemList(LegendItemOrderEnum itemOrder, SortTypeEnum sortType)
        {
            System.Collections.ArrayList items = new System.Collections.ArrayList();
            System.Collections.SortedList orderedItems = new System.Collections.SortedList();
            try
            {
                if (itemOrder == LegendItemOrderEnum.UserOrder)
                {
                    items = GetItemsInUserOrder();
                }
                else if ((itemOrder == LegendItemOrderEnum.SpreadSheetOrder))
                {
                    items = new System.Collections.ArrayList((System.Collections.ICollection)dataSets.SpreadSheetOrder);
                }
                else
                {
                    items = new System.Collections.ArrayList((System.Collections.ICollection)dataSets.SpreadSheetOrder);
                    items.Reverse();
                }

                int position = 0;
                foreach (DataSets.DataSet dataSet in items)
                {
                    if ((dataSet.HasDrawableData() == false))
                    {
                        continue;
                    }

                    orderedItems.Add(dataSet.ObjectKey, position++);
                }

                return orderedItems;
            }
            catch (Exception oo)
            {
                Shell.Logger.LogError(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(275264), oo);
                return new System.Collections.SortedList();
            }
        }

        /// <summary>
        /// The data sets are rebuilt from the series after the base display list is made, and
        /// partial borders are then disallowed on each of them, matching the series made by
        /// CreateSeries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void GetSeriesForDisplay()
        {
            base.GetSeriesForDisplay();
            dataSets.Refresh(series);
            foreach (DataSets.DataSet dataSet in dataSets.Data)
            {
                dataSet.AreaStyle.Border.AllowPartialBorder = false;
            }
        }

        /// <summary>
        /// An outlier gets both its direction and an edge location from ComputeOutlierSeries. A
        /// non-outlier bubble, or an outlier whose values lie inside both scales (direction None),
        /// is placed at its true X and Y values instead. The label home rectangle is reset after
        /// each bubble is positioned, because it depends on the new location.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void CalculateSeries()
        {
            System.Drawing.PointF location = new PointF(float.NaN, float.NaN);
            foreach (BubbleSeries bubbleSeries in seriesDisplayOrder)
            {
                if (bubbleSeries.Outlier)
                {
                    bubbleSeries.OutlierDirection = ComputeOutlierSeries(bubbleSeries, out location);
                }

                if (!bubbleSeries.Outlier || bubbleSeries.OutlierDirection == OutlierDirectionEnum.None)
                {
                    location.Y = yAxis.GetYLocationOfValue(bubbleSeries.YValue, false);
                    location.X = xAxis.GetXLocationOfValue(bubbleSeries.XValue);
                }

                bubbleSeries.CalculateSeries(location);
                bubbleSeries.ResetLabelHomeRect();
            }
        }

        /// <summary>
        /// The location is built from the axis-adjusted values. The direction is chosen by
        /// comparing the raw values with the scale limits, and a reversed axis swaps the side: on a
        /// reversed X axis a value at or above the maximum is on the left. Left combinations are
        /// checked first, then right, then top and bottom alone. For example, X above the maximum
        /// on a normal X axis and Y below the minimum on a reversed Y axis sets right and top,
        /// giving TopRight. If both left and right are set, left wins.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected OutlierDirectionEnum ComputeOutlierSeries(BubbleSeries bs, out System.Drawing.PointF location)
        {
            location = new PointF(float.NaN, float.NaN);
            bool right = false;
            bool left = false;
            bool top = false;
            bool bottom = false;
            double adjustedValue = xAxis.AdjustValue(bs.XValue);
            location.X = xAxis.GetXLocationOfValue(adjustedValue);
            adjustedValue = yAxis.AdjustValue(bs.YValue);
            location.Y = yAxis.GetYLocationOfValue(adjustedValue, false);
            if ((bs.XValue >= xAxis.ScaleMaxValue))
            {
                if (xAxis.IsScaleReversed)
                {
                    left = true;
                }
                else
                {
                    right = true;
                }
            }

            if ((bs.XValue <= xAxis.ScaleMinValue))
            {
                if (xAxis.IsScaleReversed)
                {
                    right = true;
                }
                else
                {
                    left = true;
                }
            }

            if ((bs.YValue >= yAxis.ScaleMaxValue))
            {
                if (yAxis.IsScaleReversed)
                {
                    bottom = true;
                }
                else
                {
                    top = true;
                }
            }

            if ((bs.YValue <= yAxis.ScaleMinValue))
            {
                if (yAxis.IsScaleReversed)
                {
                    top = true;
                }
                else
                {
                    bottom = true;
                }
            }

            if (left && bottom)
            {
                return OutlierDirectionEnum.BottomLeft;
            }

            if (left && top)
            {
                return OutlierDirectionEnum.TopLeft;
            }

            if (left)
            {
                return OutlierDirectionEnum.CenterLeft;
            }

            if (right && bottom)
            {
                return OutlierDirectionEnum.BottomRight;
            }

            if (right && top)
            {
                return OutlierDirectionEnum.TopRight;
            }

            if (right)
            {
                return OutlierDirectionEnum.CenterRight;
            }

            if (top)
            {
                return OutlierDirectionEnum.TopCenter;
            }

            if (bottom)
            {
                return OutlierDirectionEnum.BottomCenter;
            }

            return OutlierDirectionEnum.None;
        }

        /// <summary>
        /// For each displayed bubble, inside BeginUpdate and EndUpdate, the label text is rebuilt
        /// from the segment, percent and axis formats and the reference value. Word wrap is turned
        /// on unless the text was changed, and turned off again for a moved label without manual
        /// wrap. The label is then recalculated in its fresh home rectangle. A label that is not
        /// smart-placed, not manual and not text-changed is made unplaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ResetSeriesLabels()
        {
            for (int index = 0; index < seriesDisplayOrder.Count; index++)
            {
                BubbleSeries bubbleSeries = (BubbleSeries)seriesDisplayOrder[index];
                bubbleSeries.Label.BeginUpdate();
                bubbleSeries.SetLabelText(segmentNumberFormat, showLabelSeriesText, showLabelValues, ReferenceBubbleValue, showLabelValuePart, showLabelPercentPart, segmentPercentFormat, yAxis.NumberFormat, xAxis.NumberFormat);
                bubbleSeries.SetLabelTextColor();
                if (!bubbleSeries.Label.IsTextChanged)
                {
                    bubbleSeries.Label.WordWrap = true;
                }

                if (bubbleSeries.Label.Status == LabelStatusEnum.Moved && !bubbleSeries.Label.WordWrapManual)
                {
                    bubbleSeries.Label.WordWrap = false;
                }

                bubbleSeries.ResetLabelHomeRect();
                bubbleSeries.Label.Recalculate(bubbleSeries.LabelHomeRect);
                bubbleSeries.LabelInside = true;
                if (!(bubbleSeries.Label.IsSmartPlaced || bubbleSeries.Label.IsManualLabel || bubbleSeries.Label.IsTextChanged))
                {
                    bubbleSeries.Label.MakeUnplaced();
                }

                bubbleSeries.Label.EndUpdate();
            }
        }

        /// <summary>
        /// Works from the last-drawn bubble backwards, because later bubbles are painted on top.
        /// Each bubble's label home rectangle is carved out of the rectangles of all bubbles drawn
        /// before it. For draw order A, B, C the reversed list is C, B, A: C's rectangle is removed
        /// from B's and A's, and then B's already reduced rectangle is removed from A's, so the top
        /// bubble keeps its full label area.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void CalculateSeriesHomeRects()
        {
            BubbleSeries[] drawOrder = new BubbleSeries[seriesDrawOrder.Count];
            seriesDrawOrder.CopyTo(drawOrder);
            System.Array.Reverse(drawOrder);
            for (int index = 0; index < drawOrder.Length; index++)
            {
                drawOrder[index].ResetLabelInfo();
            }

            for (int outer = 0; outer < drawOrder.Length; outer++)
            {
                System.Drawing.RectangleF homeRect = drawOrder[outer].LabelHomeRect;
                for (int inner = outer + 1; inner < drawOrder.Length; inner++)
                {
                    BubbleSeries other = drawOrder[inner];
                    System.Drawing.RectangleF reducedRect;
                    ReduceSideEnum reduceSide = WizDrawingUtilities.ExcludeRect(other.LabelHomeRect, homeRect, out reducedRect);
                    other.SetLabelInfo(reduceSide);
                    if ((reduceSide != ReduceSideEnum.None))
                    {
                        other.LabelHomeRect = reducedRect;
                    }
                }
            }
        }

        /// <summary>
        /// Only series and average-line labels get a background. It is the style of the first
        /// displayed bubble, in display order, that contains the point; otherwise the result is
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override AreaStyle GetBackgroundByLocation(System.Drawing.PointF location, WizLabel label)
        {
            AreaStyle background = null;
            if (((label.LabelType != LabelTypeEnum.Series_Label) && (label.LabelType != LabelTypeEnum.Average_Line_Label)))
            {
                return background;
            }

            for (int index = 0; index < seriesDisplayOrder.Count; index++)
            {
                BubbleSeries bubbleSeries = (BubbleSeries)seriesDisplayOrder[index];
                if (WizDrawingUtilities.HitTest(bubbleSeries, location))
                {
                    background = bubbleSeries.Style;
                    break;
                }
            }

            return background;
        }

        /// <summary>
        /// After refreshing the data sets, only those with drawable data take part. Each gets the
        /// colour and pattern of the draw-order entry whose key equals its position among the
        /// drawable sets, so hidden or empty sets do not use up a colour. Sets without drawable
        /// data are collected but not restyled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void UpdateSeriesStyleDisplay(System.Collections.ArrayList seriesList, FormatChartStyleEnum chartStyle)
        {
            System.Collections.ArrayList drawableDataSets = new System.Collections.ArrayList();
            System.Collections.ArrayList otherDataSets = new System.Collections.ArrayList();
            dataSets.Refresh(series);
            foreach (DataSets.DataSet dataSet in dataSets.SpreadSheetOrder)
            {
                if ((dataSet.HasDrawableData()))
                {
                    drawableDataSets.Add(dataSet);
                }
                else
                {
                    otherDataSets.Add(dataSet);
                }
            }

            SortedList drawOrders = GetDrawOrders(drawableDataSets.Count);
            for (int index = 0; index < drawableDataSets.Count; index++)
            {
                DataSets.DataSet dataSet = (DataSets.DataSet)drawableDataSets[index];
                DrawOrder drawOrder = (DrawOrder)drawOrders[index];
                dataSet.UpdateAreaStyleSettings(drawOrder.Color, (PatternStyle)drawOrder.Pattern);
            }
        }

        /// <summary>
        /// Draw-order entries are looked up by the series' position in the given list. When
        /// spreadsheet colours are on, the bubble takes its column-3 cell colour if one exists, and
        /// the draw-order colour otherwise. When the bubble's own colour is not custom, each
        /// visible segment without a custom colour then takes its cell's background colour, if the
        /// cell and its colour exist.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateBubbleStyleDisplay(System.Collections.ArrayList seriesList, FormatChartStyleEnum chartStyle)
        {
            System.Collections.SortedList drawOrders = GetDrawOrders(seriesList.Count);
            foreach (ISeries seriesItem in seriesList)
            {
                ICustomStyle customStyle = seriesItem as ICustomStyle;
                if (customStyle == null)
                {
                    continue;
                }

                DrawOrder drawOrder = (DrawOrder)drawOrders[seriesList.IndexOf(customStyle)];
                WizColor spreadsheetColor = UseColorsFromSpreadsheet ? GetSeriesColor(seriesItem) : null;
                UpdateSeriesStyle(seriesItem, spreadsheetColor ?? drawOrder.Color, (PatternStyle)drawOrder.Pattern);
                if (!customStyle.Style.IsColorCustom && UseColorsFromSpreadsheet)
                {
                    foreach (ISegment segment in seriesItem.VisibleSegments)
                    {
                        ICustomStyle segmentStyle = segment as ICustomStyle;
                        if (segmentStyle == null || segmentStyle.Style.IsColorCustom)
                        {
                            continue;
                        }

                        if ((ChartDataArray[segment.RowIndex, segment.ColumnIndex] != null))
                        {
                            WizColor cellColor = ChartDataArray[segment.RowIndex, segment.ColumnIndex].BackColor;
                            if ((cellColor != null))
                            {
                                segmentStyle.Style.SetColor(cellColor, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the raw bubble values in display order; CalculateChartPicture uses them to count
        /// decimal places.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Collections.Generic.List<double> GetPlotValueData(AxisType axisType = AxisType.YAxis)
        {
            System.Collections.Generic.List<double> values = new System.Collections.Generic.List<double>();
            foreach (BubbleSeries bubbleSeries in seriesDisplayOrder)
            {
                values.Add(bubbleSeries.Value);
            }

            return values;
        }

        /// <summary>
        /// Each bubble's value as shown under the percent format relative to the reference bubble
        /// value, in display order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<double> GetPercentValueData()
        {
            System.Collections.Generic.List<double> values = new System.Collections.Generic.List<double>();
            foreach (BubbleSeries bubbleSeries in seriesDisplayOrder)
            {
                values.Add(bubbleSeries.GetDisplayValue(segmentPercentFormat, ReferenceBubbleValue));
            }

            return values;
        }

        public NumberFormat SegmentNumberFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return segmentNumberFormat;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                segmentNumberFormat = value;
            }
        }

        public NumberFormat SegmentPercentFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return segmentPercentFormat;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                segmentPercentFormat = value;
            }
        }

        /// <summary>
        /// These label flags are read by ResetSeriesLabels when it builds each bubble's label text.
        /// </summary>
        public bool ShowValueLabels
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return showLabelValues;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                showLabelValues = value;
            }
        }

        public bool ShowValuePartLabels
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return showLabelValuePart;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                showLabelValuePart = value;
            }
        }

        public bool ShowPercentPartLabels
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return showLabelPercentPart;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                showLabelPercentPart = value;
            }
        }

        /// <summary>
        /// Read by CalculateDrawOrder, so a new value applies only when the draw order is next
        /// calculated.
        /// </summary>
        public SortTypeEnum SeriesSortOrder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return seriesSortOrder;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                seriesSortOrder = value;
            }
        }

        /// <summary>
        /// Bubble chart data uses one header row.
        /// </summary>
        public override int PredefinedHeaderRows
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// A fixed bubble-and-scatter background colour, whatever UseBackgroundColor holds.
        /// </summary>
        public override WizColor ChartBackgroundColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return WizColor.BubblesScattersChartBackgroundColor;
            }
        }

        public override bool UseBackgroundColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return useBackgroundColor;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                useBackgroundColor = value;
            }
        }

        /// <summary>
        /// The settings build the colour and pattern entries for the given count from the
        /// presentation, chart style and pattern algorithm; callers look entries up by position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override SortedList GetDrawOrders(int seriesCount)
        {
            return Wizard2004.Settings.Current.SetBubbleDrawOrder(Wizard2004.Session.Presentation, seriesCount, chartStyle, patternAlgorithm);
        }

        /// <summary>
        /// The series colour comes from the background of the row's bubble-value cell in column 3.
        /// If the data has 3 columns or fewer (no index 3), or that cell is empty, the result is
        /// null and callers fall back to the draw-order colour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override WizColor GetSeriesColor(ISeries series)
        {
            if ((ChartDataArray.Data.GetLength(1) <= 3))
            {
                return null;
            }

            DataCell cell = ChartDataArray[series.RowIndex, 3];
            if (cell == null)
            {
                return null;
            }

            return cell.BackColor;
        }

        /// <summary>
        /// After the base update, every bubble border without a custom colour takes the segment
        /// border colour. The reference bubble's fill and border colour go back to their defaults
        /// unless they are custom. The draw order is recalculated last, so the sort sees the
        /// updated styles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void UpdateBordersColors()
        {
            base.UpdateBordersColors();
            foreach (ISeries seriesItem in series.Values)
            {
                if (!(seriesItem is BubbleSeries))
                {
                    continue;
                }

                BubbleSeries bubbleSeries = seriesItem as BubbleSeries;
                if (!bubbleSeries.Style.Border.IsCustom)
                {
                    bubbleSeries.Style.Border.Color = SegmentBorderColor;
                }
            }

            if (!this.ReferenceBubble.bubble.Style.IsColorCustom)
            {
                this.ReferenceBubble.bubble.SetColor(this.ReferenceBubble.DefaultBubbleColor, false);
            }

            if (!this.ReferenceBubble.bubble.Style.Border.IsCustom)
            {
                this.ReferenceBubble.bubble.Style.Border.Color = (WizColor)this.ReferenceBubble.DefaultBorderStyle.Color.Clone();
            }

            CalculateDrawOrder();
        }

        /// <summary>
        /// The border width reaches every bubble and data set, even custom ones, while dash style
        /// and visibility change only on borders that are not custom. The All line is replaced by a
        /// new BorderLine built from itself after its visibility changes, so the All setter runs
        /// with the new value. The reference bubble's non-custom border always goes back to its
        /// default width and dash and is always visible, whatever DrawBubbleBorder holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateBubbleBorder()
        {
            foreach (ISeries seriesItem in series.Values)
            {
                if (!(seriesItem is BubbleSeries))
                {
                    continue;
                }

                BubbleSeries bubbleSeries = seriesItem as BubbleSeries;
                bubbleSeries.SetBorderWidth(BubbleBorderWidth);
                if (bubbleSeries.Style.Border.IsCustom)
                {
                    continue;
                }

                bubbleSeries.Style.Border.Style = (DashStyle)WizBorder.defaultBorderStyle;
                bubbleSeries.Style.Border.All.Visible = DrawBubbleBorder;
                bubbleSeries.Style.Border.All = new BorderLine(bubbleSeries.Style.Border.All);
            }

            foreach (DataSets.DataSet dataSet in (System.Collections.IEnumerable)dataSets)
            {
                dataSet.AreaStyle.Border.Width = BubbleBorderWidth;
                if (dataSet.AreaStyle.Border.IsCustom)
                {
                    continue;
                }

                dataSet.AreaStyle.Border.Style = (System.Drawing.Drawing2D.DashStyle)WizBorder.defaultBorderStyle;
                dataSet.AreaStyle.Border.All.Visible = DrawBubbleBorder;
                dataSet.AreaStyle.Border.All = new BorderLine(dataSet.AreaStyle.Border.All);
            }

            if (this.ReferenceBubble.bubble.Style.Border.IsCustom)
            {
                return;
            }

            this.ReferenceBubble.bubble.Style.Border.Width = this.ReferenceBubble.DefaultBorderStyle.Width;
            this.ReferenceBubble.bubble.Style.Border.Style = this.ReferenceBubble.DefaultBorderStyle.DashStyle;
            this.ReferenceBubble.bubble.Style.Border.All.Visible = true;
            this.ReferenceBubble.bubble.Style.Border.All = new BorderLine(this.ReferenceBubble.bubble.Style.Border.All);
        }

        /// <summary>
        /// Labels take priority over bubbles, and bubbles over the base hover handling; the first
        /// non-null result wins.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override HoverResult ChartMouseHover(System.Drawing.PointF pt)
        {
            HoverResult hoverResult = MouseHoverLabels(pt);
            if ((hoverResult != null))
            {
                return hoverResult;
            }

            hoverResult = MouseHoverBubbles(pt);
            if ((hoverResult != null))
            {
                return hoverResult;
            }

            return base.ChartMouseHover(pt);
        }

        /// <summary>
        /// If a segment other than a bubble is hit, null is returned and the reference bubble is
        /// not tested. A bubble hit gives a tooltip with the bubble's name, X, Y and absolute
        /// value; failing that, a reference bubble hit gives its value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HoverResult MouseHoverBubbles(System.Drawing.PointF pt)
        {
            HoverResult hoverResult;
            ISelectable hitObject = (ISelectable)HitTestSegments(pt);
            if (hitObject != null)
            {
                if (!(hitObject is BubbleSeries))
                {
                    return null;
                }

                BubbleSeries bubbleSeries = hitObject as BubbleSeries;
                hoverResult = new HoverResult(null);
                hoverResult.ToolTipText = string.Format(Resources.Series_0_X_1_Y_2_Value_3, new object[] { bubbleSeries.Name, (object)bubbleSeries.XValue, (object)bubbleSeries.YValue, (object)bubbleSeries.AbsValue });
                hoverResult.Sender = bubbleSeries;
                return hoverResult;
            }

            if ((WizDrawingUtilities.HitTest(referenceBubble, pt) == false))
            {
                return null;
            }

            hoverResult = new HoverResult(null);
            hoverResult.ToolTipText = string.Format(Resources.Reference_Bubble1, referenceBubble.Value);
            hoverResult.Sender = referenceBubble;
            return hoverResult;
        }

        /// <summary>
        /// After the base adornments, a growth line is created only when one is set, and
        /// growth-share lines and the normative band are then calculated every time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void CalculateChartAdornments()
        {
            base.CalculateChartAdornments();
            if ((GrowthLine != null))
            {
                CreateGraphLine(GrowthLine, 1, 0);
            }

            CalculateGrowthShareLines();
            CalculateNormativeBand();
        }

        /// <summary>
        /// Follows the data-set collection order and adds a data set once for each selected series
        /// whose DataSetKey matches its name, so two selected series with the same key add it
        /// twice.
        /// </summary>
        public override System.Collections.ArrayList SelectedDataSets
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                System.Collections.ArrayList selected = new System.Collections.ArrayList();
                foreach (DataSets.DataSet dataSet in (System.Collections.IEnumerable)dataSets)
                {
                    foreach (ISeries selectedSeries in SelectedSeries)
                    {
                        if (((BubbleSeries)selectedSeries).DataSetKey == dataSet.Name)
                        {
                            selected.Add(dataSet);
                        }
                    }
                }

                return selected;
            }
        }

        /// <summary>
        /// Gives null when no segment is selected; otherwise it returns the merged style of the
        /// selected data sets.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Object GetSelectedDataSetsStyle()
        {
            if (selectedSegments == null || selectedSegments.Count == 0)
            {
                return null;
            }

            return GetDataSetsStyle(SelectedDataSets);
        }

        /// <summary>
        /// Starts a multi-select style from the first data set's style and merges every data set
        /// into it, the first included, so values the sets share stay and the rest are marked as
        /// mixed by AreaStyleMuliselect. An empty list or a null first entry gives null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Object GetDataSetsStyle(System.Collections.ArrayList dataSetsList)
        {
            if (dataSetsList.Count == 0)
            {
                return null;
            }

            if ((DataSets.DataSet)dataSetsList[0] == null)
            {
                return null;
            }

            AreaStyleMuliselect style = new AreaStyleMuliselect(((DataSets.DataSet)dataSetsList[0]).AreaStyle);
            foreach (DataSets.DataSet dataSet in dataSetsList)
            {
                style.Merge(dataSet.AreaStyle);
            }

            return style;
        }

        /// <summary>
        /// Bubble charts always report the Y dimension.
        /// </summary>
        public DimensionEnum Dimension
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DimensionEnum.Y;
            }
        }
    }
}
