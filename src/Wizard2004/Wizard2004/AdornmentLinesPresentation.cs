/*
 * Backs an editor for one chart adornment line, such as a growth, average, vertical, bar
 * comparison or segment comparison line. Initialize stores the chart policy, the displayed bars
 * and the line, then InitializeLineProperties copies the line's style, label, position,
 * calculation, axis and number-format settings into properties and sets visibility flags from the
 * line's runtime type. For lines that have a position group it also builds the bar or segment
 * lists that feed the start/end combos. The On*Changed handlers write user edits straight back
 * onto SelectedLine, and the start/end handlers index into the lists built during the last
 * Initialize, so Initialize must run before them. The axis scale bounds and status flags captured
 * during initialization are used later by OnAxisDimensionChanged to decide whether an average line
 * stays automatic and whether its value must be pulled back into range.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Xml.Serialization;

namespace Wizard2004
{
    public class AdornmentLinesPresentation : IPresentationModel
    {

        /// <summary>
        /// Bars passed to Initialize. Depending on the chart kind, entries are cast to
        /// DataPointBar, StackedBar, ClusterBar or Bar, and null entries are skipped when the combo
        /// lists are built.
        /// </summary>
        ArrayList m_displayBarsList;
        /// <summary>
        /// Combo source over m_barList. It is built only for stacked charts whose line is not a
        /// segment comparison line.
        /// </summary>
        IBarSegmentComboSource m_barSegCombo;
        /// <summary>
        /// Combo source over m_segmentList, built for line charts, cluster charts and stacked
        /// segment-comparison lines.
        /// </summary>
        IBarSegmentComboSource m_segmentCombo;
        /// <summary>
        /// Segment entries in the order they were added. The start/end handlers index this list
        /// with the index they receive, then use each entry's BarColumnIndex and SegmentIndex to
        /// find the bar and segment again.
        /// </summary>
        List<BarSegmentComboValue> m_segmentList = new List<BarSegmentComboValue>();
        /// <summary>
        /// Bar entries for stacked charts. The start/end handlers read BarColumnIndex from this
        /// list by index to find the chosen bar.
        /// </summary>
        List<BarComboValue> m_barList = new List<BarComboValue>();
        /// <summary>
        /// Primary and secondary linear axes taken from the chart policy. Each is null when the
        /// policy does not implement ILinearYAxis or ILinearY2Axis.
        /// </summary>
        LinearAxis m_yAxis;
        LinearAxis m_y2Axis;
        /// <summary>
        /// Scale bounds captured for average lines. m_oldMaxValue and m_minValue bound the primary
        /// axis, and m_maxValue and m_minValue2 bound the secondary axis; the secondary pair is
        /// refreshed only when a Y2 axis exists.
        /// </summary>
        double m_oldMaxValue;
        double m_minValue;
        double m_maxValue;
        double m_minValue2;
        /// <summary>
        /// True when the chart policy supplies a Y2 axis.
        /// </summary>
        bool y2_IsVisible;
        /// <summary>
        /// Whether an average line may be automatic on its axis. It is recomputed when the axis
        /// dimension changes.
        /// </summary>
        bool lineStatus;
        /// <summary>
        /// Captured at initialization: true if the line sits on X/Y and is calculated, or if its
        /// current axis has no calculated line and the chart supports calculation.
        /// OnAxisDimensionChanged reads it when the line moves to X/Y.
        /// </summary>
        bool oldLineStyle;
        /// <summary>
        /// Same as oldLineStyle but for the X2/Y2 case. OnAxisDimensionChanged reads it when the
        /// line moves to X2/Y2.
        /// </summary>
        bool oldLineStatus;
        IChartPolicy m_chartPolicy;
        WizardAdornmentLine m_selectedLine;
        /// <summary>
        /// Set by Initialize when a different line object is passed than the one presented before.
        /// </summary>
        bool m_LayoutNeedsUpdate = false;
        /// <summary>
        /// Fields from here back the public properties. Their values come from SelectedLine in
        /// InitializeLineProperties, and the property setters only store them; writing back to the
        /// line is done by the On*Changed handlers.
        /// </summary>
        WizColor m_color;
        bool m_colorIsAuto;
        DashStyle m_dashStyle;
        bool m_dashStyleIsAuto;
        float m_lineWidth;
        bool m_lineWidthIsAuto;
        float m_arrowWidth;
        bool m_arrowWidthIsAuto;
        bool m_arrowWidthVisible;
        bool m_groupPositionVisible;
        List<object> m_barSegmentDataSource;
        int m_startSelectedIndex;
        int m_endSelectedIndex;
        string m_title;
        bool m_includeTitleInLabel;
        bool m_includeValueInLabel;
        bool m_valueInLabelIsVisible;
        bool m_includeNumberInLabel;
        bool m_numberInLabelIsVisible;
        bool m_includePercentInLabel;
        bool m_percentInLabelIsVisible;
        bool m_groupCalculationVisible;
        bool m_growthCalculationVisible;
        bool m_useBarsAsYears;
        bool m_useBarsAsYearsEnable;
        bool m_showAsCAGR;
        double m_averageValue;
        double m_maxAverageValue;
        double m_minAverageValue;
        bool m_averageValueIsCalculated;
        bool m_averageCanBeCalculated;
        bool m_averageValueEnable;
        bool m_averageValueVisible;
        bool m_groupAxisVisible;
        DimensionEnum m_axisDimension;
        bool m_groupNumberFormatVisible;
        NumberFormat m_valueNumberFormat;
        NumberFormat m_percentNumberFormat;
        bool m_percentNumberFormatVisible;

        public IChartPolicy ChartPolicy
        {
            get { return m_chartPolicy; }
            set { m_chartPolicy = value; }
        }

        public WizardAdornmentLine SelectedLine
        {
            get { return m_selectedLine; }
            set { m_selectedLine = value; }
        }

        /// <summary>
        /// Null unless the selected line is a WizardGrowthLine. The arrow and CAGR handlers test it
        /// before use.
        /// </summary>
        protected WizardGrowthLine GrowthLine
        {
            get { return SelectedLine as WizardGrowthLine; }
        }

        /// <summary>
        /// Typed views of SelectedLine: each is null when the line is not of that type. The
        /// branches below use them to tell line kinds apart.
        /// </summary>
        protected BarComparisonLine BarComparisonLine
        {
            get { return SelectedLine as BarComparisonLine; }
        }

        protected SegmentComparisonLine SegmentComparisonLine
        {
            get { return SelectedLine as SegmentComparisonLine; }
        }

        protected AverageLine AverageLine
        {
            get { return SelectedLine as AverageLine; }
        }

        public bool LayoutNeedsUpdate
        {
            get { return m_LayoutNeedsUpdate; }
            set { m_LayoutNeedsUpdate = value; }
        }
        public WizColor Color
        {
            get { return m_color; }
            set
            {
                m_color = value;
            }
        }
        public bool ColorIsAuto
        {
            get { return m_colorIsAuto; }
            set
            {
                m_colorIsAuto = value;
            }
        }
        public DashStyle DashStyle
        {
            get { return m_dashStyle; }
            set
            {
                m_dashStyle = value;
            }
        }
        public bool DashStyleIsAuto
        {
            get { return m_dashStyleIsAuto; }
            set
            {
                m_dashStyleIsAuto = value;
            }
        }
        public float LineWidth
        {
            get { return m_lineWidth; }
            set
            {
                m_lineWidth = value;
            }
        }
        public bool LineWidthIsAuto
        {
            get { return m_lineWidthIsAuto; }
            set
            {
                m_lineWidthIsAuto = value;
            }
        }
        public float ArrowWidth
        {
            get { return m_arrowWidth; }
            set
            {
                m_arrowWidth = value;
            }
        }
        public bool ArrowWidthIsAuto
        {
            get { return m_arrowWidthIsAuto; }
            set
            {
                m_arrowWidthIsAuto = value;
            }
        }
        /// <summary>
        /// Properties with private setters, such as this one, are computed only inside
        /// InitializeLineProperties from the line type and its settings.
        /// </summary>
        public bool ArrowWidthVisible
        {
            get { return m_arrowWidthVisible; }
            private set { m_arrowWidthVisible = value; }
        }
        public bool GroupPositionVisible
        {
            get { return m_groupPositionVisible; }
            private set { m_groupPositionVisible = value; }
        }
        /// <summary>
        /// CompleteList of whichever combo source InitializeLineProperties built last, either the
        /// bar combo or the segment combo.
        /// </summary>
        public List<Object> BarSegmentDataSource
        {
            get { return m_barSegmentDataSource; }
            private set { m_barSegmentDataSource = value; }
        }
        /// <summary>
        /// Index of the line's current start item, found by FindItem on the combo source when
        /// initializing.
        /// </summary>
        public int StartSelectedIndex
        {
            get { return m_startSelectedIndex; }
            set
            {
                m_startSelectedIndex = value;
            }
        }
        public int EndSelectedIndex
        {
            get { return m_endSelectedIndex; }
            set
            {
                m_endSelectedIndex = value;
            }
        }
        public string Title
        {
            get { return m_title; }
            set
            {
                m_title = value;
            }
        }
        public bool IncludeTitleInLabel
        {
            get { return m_includeTitleInLabel; }
            set
            {
                m_includeTitleInLabel = value;
            }
        }
        public bool IncludeValueInLabel
        {
            get { return m_includeValueInLabel; }
            set
            {
                m_includeValueInLabel = value;
            }
        }
        public bool ValueInLabelIsVisible
        {
            get { return m_valueInLabelIsVisible; }
            private set { m_valueInLabelIsVisible = value; }
        }
        public bool IncludeNumberInLabel
        {
            get { return m_includeNumberInLabel; }
            set
            {
                m_includeNumberInLabel = value;
            }
        }
        public bool NumberInLabelIsVisible
        {
            get { return m_numberInLabelIsVisible; }
            private set { m_numberInLabelIsVisible = value; }
        }
        public bool IncludePercentInLabel
        {
            get { return m_includePercentInLabel; }
            set
            {
                m_includePercentInLabel = value;
            }
        }
        public bool PercentInLabelIsVisible
        {
            get { return m_percentInLabelIsVisible; }
            private set { m_percentInLabelIsVisible = value; }
        }

        public bool GroupCalculationVisible
        {
            get { return m_groupCalculationVisible; }
            private set { m_groupCalculationVisible = value; }
        }

        public bool GrowthCalculationVisible
        {
            get { return m_growthCalculationVisible; }
            private set { m_growthCalculationVisible = value; }
        }

        public bool UseBarsAsYears
        {
            get { return m_useBarsAsYears; }
            set { m_useBarsAsYears = value; }
        }

        public bool UseBarsAsYearsEnable
        {
            get { return m_useBarsAsYearsEnable; }
            private set { m_useBarsAsYearsEnable = value; }
        }

        public bool ShowAsCAGR
        {
            get { return m_showAsCAGR; }
            set { m_showAsCAGR = value; }
        }

        /// <summary>
        /// Shown average value, rounded to two decimals during initialization.
        /// </summary>
        public double AverageValue
        {
            get { return m_averageValue; }
            set { m_averageValue = value; }
        }

        /// <summary>
        /// Upper bound for a manual average value: the scale maximum of the axis the line sits on
        /// (Y or Y2).
        /// </summary>
        public double MaxAverageValue
        {
            get { return m_maxAverageValue; }
            private set { m_maxAverageValue = value; }
        }

        public double MinAverageValue
        {
            get { return m_minAverageValue; }
            private set { m_minAverageValue = value; }
        }

        public bool AverageValueIsCalculated
        {
            get { return m_averageValueIsCalculated; }
            private set { m_averageValueIsCalculated = value; }
        }

        public bool AverageCanBeCalculated
        {
            get { return m_averageCanBeCalculated; }
            private set { m_averageCanBeCalculated = value; }
        }

        public bool AverageValueEnable
        {
            get { return m_averageValueEnable; }
            private set { m_averageValueEnable = value; }
        }

        public bool AverageValueVisible
        {
            get { return m_averageValueVisible; }
            private set { m_averageValueVisible = value; }
        }
        
        public bool GroupAxisVisible
        {
            get { return m_groupAxisVisible; }
            private set { m_groupAxisVisible = value; }
        }

        /// <summary>
        /// Y or Y2 as shown in the editor. A line stored on X is shown as Y, and one on X2 as Y2,
        /// because initialization only checks for the X-or-Y case.
        /// </summary>
        public DimensionEnum AxisDimension
        {
            get { return m_axisDimension; }
            set { m_axisDimension = value; }
        }

        public bool GroupNumberFormatVisible
        {
            get { return m_groupNumberFormatVisible; }
            private set { m_groupNumberFormatVisible = value; }
        }

        public NumberFormat ValueNumberFormat
        {
            get { return m_valueNumberFormat; }
            set { m_valueNumberFormat = value; }
        }

        public NumberFormat PercentNumberFormat
        {
            get { return m_percentNumberFormat; }
            set { m_percentNumberFormat = value; }
        }

        public bool PercentNumberFormatVisible
        {
            get { return m_percentNumberFormatVisible; }
            private set { m_percentNumberFormatVisible = value; }
        }

        #region IPresentationModel_API

        public event EventHandler<EventArgs> ModelUpdated;

        /// <summary>
        /// Raises ModelUpdated with the given source and fresh EventArgs; does nothing when no
        /// handler is attached.
        /// </summary>
        public void OnModelChanged(object source)
        {
            if (ModelUpdated != null)
            {
                ModelUpdated(source, new EventArgs());
            }
        }

        /// <summary>
        /// Public entry point for a model refresh; it forwards to OnModelChanged.
        /// </summary>
        public void UpdateModel(object source)
        {
            OnModelChanged(source);
        }

        #endregion

        #region Initialize

        ///<summary>
        ///Initializes the presentation model presenting the passed line.
        ///</summary>
        ///<param name="cp">the chart policy of the chart</param>
        ///<param name="selectedLine">the line being presented</param>
        ///<param name="displayBarsList">bars in the chart</param>
        public void Initialize(IChartPolicy cp,
                               WizardAdornmentLine selectedLine,
                               ArrayList displayBarsList)
        {
            m_chartPolicy = cp;
            m_displayBarsList = displayBarsList;

            // The comparison runs before SelectedLine is replaced, so it detects a switch to a
            // different line object. Passing the same line again gives false.
            LayoutNeedsUpdate = (SelectedLine != selectedLine);
            SelectedLine = selectedLine;

            // Refreshes every presented value from the new line. It returns early if the policy or
            // line is null.
            InitializeLineProperties();
        }

        /// <summary>
        /// Copies the line's state into the presentation properties and builds the position combos.
        /// If the policy or the line is null it returns and leaves all earlier values in place.
        /// </summary>
        void InitializeLineProperties()
        {
            if (ChartPolicy == null || SelectedLine == null)
                return;

            // Visibility by type. For example, a VerticalLine hides position, arrow, label
            // number/percent, calculation and number-format groups. An AverageLine shows the
            // value-in-label, calculation and average-value groups and the value format, but hides
            // position, arrow, growth and percent format. A BarComparisonLine shows position but
            // hides the calculation groups.
            GroupPositionVisible = !(SelectedLine is VerticalLine)
                && !(SelectedLine is AverageLine);
            ArrowWidthVisible = !(SelectedLine is VerticalLine)
                && !(SelectedLine is AverageLine);

            ValueInLabelIsVisible = SelectedLine is AverageLine;
            NumberInLabelIsVisible = !(SelectedLine is VerticalLine)
                                     && !(SelectedLine is AverageLine);
            PercentInLabelIsVisible = !(SelectedLine is VerticalLine)
                                      && !(SelectedLine is AverageLine);
            GroupCalculationVisible = !(SelectedLine is VerticalLine)
                                      && !(SelectedLine is BarComparisonLine);
            AverageValueVisible = SelectedLine is AverageLine;
            GrowthCalculationVisible = !(SelectedLine is AverageLine)
                                       && !(SelectedLine is VerticalLine)
                                       && !(SelectedLine is BarComparisonLine);
            GroupNumberFormatVisible = !(SelectedLine is VerticalLine);
            PercentNumberFormatVisible = !(SelectedLine is VerticalLine)
                                         && !(SelectedLine is AverageLine);

            // Each style value has a paired IsDefault flag, which is presented as the matching "is
            // auto" property.
            LineWidth = SelectedLine.Style.Width.Value;
            LineWidthIsAuto = SelectedLine.Style.Width.IsDefault;

            Color = SelectedLine.Style.Color.Value;
            ColorIsAuto = SelectedLine.Style.Color.IsDefault;
            DashStyle = SelectedLine.Style.Style.Value;
            DashStyleIsAuto = SelectedLine.Style.Style.IsDefault;
            // Arrow settings apply only to growth lines. The arrow counts as auto when its size
            // equals DefaultArrowSize(); for other lines ArrowWidth keeps its earlier value.
            if (GrowthLine != null)
            {
                ArrowWidth = GrowthLine.ArrowSize;
                ArrowWidthIsAuto = GrowthLine.ArrowSize == GrowthLine.DefaultArrowSize();
            }

            Title = SelectedLine.Title;
            IncludeTitleInLabel = SelectedLine.TitleInLabelText;
            // Vertical lines skip the number, percent and value label flags, so those properties
            // keep their earlier values.
            if (!(SelectedLine is VerticalLine))
            {
                IncludeNumberInLabel = SelectedLine.ShowNumberCalculation;
                IncludePercentInLabel = SelectedLine.ShowPercentCalculation;
                IncludeValueInLabel = SelectedLine.ValueInLabelText;
            }

            // Both lists are cleared first so that a repeated Initialize does not append to the
            // previous entries.
            if (GroupPositionVisible)
            {
                m_barList.Clear();
                m_segmentList.Clear();

                // Line charts get one entry per visible segment of each DataPointBar. SegmentIndex
                // is the segment's position in VisibleSegments, which is the same collection the
                // start/end handlers index later.
                if (SelectedLine.IsLineChart)
                {
                    for (int i = 0; i < m_displayBarsList.Count; i++)
                    {
                        DataPointBar bar = (DataPointBar)m_displayBarsList[i];
                        if (bar == null)
                            continue;

                        foreach (DataPointSegment segment in bar.VisibleSegments)
                        {
                            BarSegmentComboValue newvalue =
                                new BarSegmentComboValue(
                                    segment.Bar.Name,
                                    segment.Series.Name);
                            newvalue.SegmentKey = segment.Key;
                            newvalue.BarColumnIndex = bar.ColumnIndex;
                            newvalue.SegmentIndex = bar.VisibleSegments.IndexOf(segment);
                            m_segmentList.Add(newvalue);
                        }
                    }
                    m_segmentCombo = new BarSegmentComboSource(m_segmentList);

                    BarSegmentDataSource = m_segmentCombo.CompleteList;
                    // FindItem maps the line's current start and end segments to positions in the
                    // combo.
                    StartSelectedIndex =
                        m_segmentCombo.FindItem(SelectedLine.StartSegment);
                    EndSelectedIndex =
                        m_segmentCombo.FindItem(SelectedLine.EndSegment);
                }
                else if (SelectedLine.IsStacked)
                {
                    // On stacked charts, a segment comparison line lists the visible data-point
                    // segments of every non-placeholder bar and is matched by StartBarSegment and
                    // EndBarSegment.
                    if (SegmentComparisonLine != null)
                    {
                        for (int i = 0; i < m_displayBarsList.Count; i++)
                        {
                            StackedBar bar = (StackedBar)m_displayBarsList[i];
                            if (bar == null || bar.IsPlaceholderBar)
                                continue;

                            foreach (DataPointSegment segment in bar.VisibleDataPointSegments)
                            {
                                BarSegmentComboValue newvalue =
                                    new BarSegmentComboValue(
                                        segment.Bar.Name,
                                        segment.Series.Name);
                                newvalue.SegmentKey = segment.Key;
                                newvalue.BarColumnIndex = bar.ColumnIndex;
                                newvalue.SegmentIndex = bar.VisibleDataPointSegments.IndexOf(segment);
                                m_segmentList.Add(newvalue);
                            }
                        }
                        m_segmentCombo = new BarSegmentComboSource(m_segmentList);

                        BarSegmentDataSource = m_segmentCombo.CompleteList;
                        StartSelectedIndex =
                            m_segmentCombo.FindItem(SegmentComparisonLine.StartBarSegment);
                        EndSelectedIndex =
                            m_segmentCombo.FindItem(SegmentComparisonLine.EndBarSegment);
                    }
                    else
                    {
                        // Other stacked lines choose whole bars. Each non-null, non-placeholder
                        // bar gives one entry carrying its ColumnIndex, which the handlers use to
                        // find the bar again.
                        m_barList = new List<BarComboValue>();
                        for (int i = 0; i < m_displayBarsList.Count; i++)
                        {
                            Bar bar = (Bar)m_displayBarsList[i];
                            if (bar != null && !((StackedBar)bar).IsPlaceholderBar)
                            {
                                BarComboValue newvalue =
                                    new BarComboValue(bar.Name);
                                newvalue.BarColumnIndex = bar.ColumnIndex;
                                m_barList.Add(newvalue);
                            }
                        }
                        m_barSegCombo = new BarComboSource(m_barList);

                        BarSegmentDataSource = m_barSegCombo.CompleteList;
                        StartSelectedIndex = 
                            m_barSegCombo.FindItem(SelectedLine.StartBar);
                        EndSelectedIndex = 
                            m_barSegCombo.FindItem(SelectedLine.EndBar);
                    }
                }
                else
                {
                    // Cluster charts: segment comparison lines list VisibleDataPointSegments,
                    // while other lines list VisibleBarSegmentsAndOtherSegments. Each handler
                    // later reads the same collection when resolving SegmentIndex.
                    if (SegmentComparisonLine != null)
                    {
                        for (int i = 0; i < m_displayBarsList.Count; i++)
                        {
                            ClusterBar bar = (ClusterBar)m_displayBarsList[i];
                            if (bar == null || bar.IsPlaceholderBar)
                                continue;

                            foreach (DataPointSegment segment in bar.VisibleDataPointSegments)
                            {
                                BarSegmentComboValue newvalue =
                                    new BarSegmentComboValue(
                                        segment.Bar.Name,
                                        segment.Series.Name);
                                newvalue.SegmentKey = segment.Key;
                                newvalue.BarColumnIndex = bar.ColumnIndex;
                                newvalue.SegmentIndex = bar.VisibleDataPointSegments.IndexOf(segment);
                                m_segmentList.Add(newvalue);
                            }
                        }
                    }
                    else
                    {
                        foreach (ClusterBar bar in m_displayBarsList)
                        {
                            if (bar == null || bar.IsPlaceholderBar)
                                continue;

                            foreach (ClusterBarSegment segment in bar.VisibleBarSegmentsAndOtherSegments)
                            {
                                BarSegmentComboValue newvalue =
                                    new BarSegmentComboValue(
                                        segment.Bar.Name,
                                        segment.Series.Name);
                                newvalue.SegmentKey = segment.Key;
                                newvalue.BarColumnIndex = bar.ColumnIndex;
                                newvalue.SegmentIndex = bar.VisibleBarSegmentsAndOtherSegments.IndexOf(segment);
                                m_segmentList.Add(newvalue);
                            }
                        }
                    }
                    // Unlike the stacked case, the cluster combo is matched by StartSegment and
                    // EndSegment for every line kind.
                    m_segmentCombo = new BarSegmentComboSource(m_segmentList);

                    BarSegmentDataSource = m_segmentCombo.CompleteList;
                    StartSelectedIndex =
                        m_segmentCombo.FindItem(SelectedLine.StartSegment);
                    EndSelectedIndex =
                        m_segmentCombo.FindItem(SelectedLine.EndSegment);
                }
            }

            // Average lines present their calculated/manual value here. Other lines that reach
            // this branch take their CAGR settings from the growth line.
            if (GroupCalculationVisible)
            {
                if (AverageLine != null)
                {
                    // Automatic calculation is offered when the axis of the chart's selected
                    // average line has no calculated line yet and the chart supports calculation.
                    lineStatus = !(ChartPolicy as IAverageLines).ChartHasCalculatedLine((ChartPolicy as IAverageLines).selectedAverageLine.YAxis) && AverageLine.ChartSupportCalculation(ChartPolicy);
                    AverageValueIsCalculated = SelectedLine.LineStatus == AdornmentLineStatus.Automatic;
                    // && binds tighter than ||. For example, a calculated line on Y gives true,
                    // and so does a manual line whose axis has no calculated line on a chart that
                    // supports calculation.
                    oldLineStyle = Ext2.IsXorY(AverageLine.YAxis) && AverageValueIsCalculated
                        || !(ChartPolicy as IAverageLines).ChartHasCalculatedLine(AverageLine.YAxis) && AverageLine.ChartSupportCalculation(ChartPolicy);
                    oldLineStatus = Ext2.IsX2orY2(AverageLine.YAxis) && AverageValueIsCalculated
                        || !(ChartPolicy as IAverageLines).ChartHasCalculatedLine(AverageLine.YAxis) && AverageLine.ChartSupportCalculation(ChartPolicy);
                    // A calculated line asks for its computed value; a manual one uses its stored
                    // Value. Either result is rounded, so 12.3456 becomes 12.35.
                    AverageValue = AverageValueIsCalculated ? AverageLine.GetCalculatedValue(ChartPolicy) : SelectedLine.Value;
                    AverageValue = Math.Round(AverageValue, 2);
                    // The value field is editable only while the line is manual. The "calculate"
                    // option stays available if the line is already calculated or calculation is
                    // allowed.
                    AverageValueEnable = !AverageValueIsCalculated;
                    AverageCanBeCalculated = AverageValueIsCalculated || lineStatus;
                }
                else
                {
                    ShowAsCAGR = GrowthLine.ShowCAGR;
                    // The years option is enabled only when CAGR display is on.
                    UseBarsAsYearsEnable = ShowAsCAGR;
                    UseBarsAsYears = GrowthLine.UseBarsAsYears;
                }
            }

            // The as-casts yield null when the policy lacks the interface, leaving the axis field
            // null.
            m_yAxis = ChartPolicy as ILinearYAxis == null ? null : (ChartPolicy as ILinearYAxis).YAxis;
            m_y2Axis = ChartPolicy as ILinearY2Axis == null ? null : (ChartPolicy as ILinearY2Axis).Y2Axis;
            y2_IsVisible = m_y2Axis != null;

            // The axis choice is shown only for average lines, and only when both axes exist and
            // have data plotted. The && stops before reading m_yAxis for other line types.
            GroupAxisVisible = AverageLine != null && m_yAxis.HasDataPlotted && y2_IsVisible && m_y2Axis.HasDataPlotted;

            if (AverageLine != null)
            {
                // Bounds for keeping a manual average value on its axis. When there is no Y2 axis,
                // the secondary bounds keep their earlier values (zero the first time).
                m_oldMaxValue = m_yAxis.ScaleMaxValue;
                m_minValue = m_yAxis.ScaleMinValue;
                if (y2_IsVisible && m_y2Axis != null)
                {
                    m_maxValue = m_y2Axis.ScaleMaxValue;
                    m_minValue2 = m_y2Axis.ScaleMinValue;
                }
                // The line's stored axis is reduced to Y or Y2, and the min/max range is taken
                // from that axis.
                AxisDimension = Ext2.IsXorY(AverageLine.YAxis) ? DimensionEnum.Y : DimensionEnum.Y2;
                MaxAverageValue = AxisDimension == DimensionEnum.Y ? m_oldMaxValue : m_maxValue;
                MinAverageValue = AxisDimension == DimensionEnum.Y ? m_minValue : m_minValue2;
            }

            // The value format is copied for every line except a vertical line. The percent format
            // is also copied when the percent group is visible.
            if (GroupNumberFormatVisible)
            {
                ValueNumberFormat = (NumberFormat)SelectedLine.ValueNumberFormat;
                if (PercentNumberFormatVisible)
                {
                    PercentNumberFormat = SelectedLine.PercentNumberFormat;
                }
            }
        }

        #endregion

        #region Change_handlers

        /// <summary>
        /// Style handlers write directly into SelectedLine.Style. The presentation properties
        /// themselves are not changed here, so they keep their old values until the next
        /// Initialize.
        /// </summary>
        public void OnColorChanged(WizColor color)
        {
            ((WizLineStyle)SelectedLine.Style).Color.Value = color;
        }
        public void OnColorIsAutoChanged(bool colorIsAuto)
        {
            SelectedLine.Style.Color.IsDefault = colorIsAuto;
        }
        public void OnDashStyleChanged(DashStyle dashStyle)
        {
            SelectedLine.Style.Style.Value = dashStyle;
        }
        public void OnDashStyleIsAutoChanged(bool dashStyleIsAuto)
        {
            SelectedLine.Style.Style.IsDefault = dashStyleIsAuto;
        }
        public void OnLineWidthChanged(float lineWidth)
        {
            SelectedLine.Style.Width.Value = lineWidth;
        }
        public void OnLineWidthIsAutoChanged(bool lineWidthIsAuto)
        {
            SelectedLine.Style.Width.IsDefault = lineWidthIsAuto;
        }

        /// <summary>
        /// Ignored unless the selected line is a growth line.
        /// </summary>
        public void OnArrowWidthChanged(float arrowWidth)
        {
            if (GrowthLine != null)
            {
                GrowthLine.ArrowSize = arrowWidth;
            }
        }
        /// <summary>
        /// Only switching auto on has an effect, resetting the arrow to DefaultArrowSize().
        /// Switching it off leaves the current size unchanged.
        /// </summary>
        public void OnArrowWidthIsAutoChanged(bool arrowWidthIsAuto)
        {
            if (GrowthLine != null && arrowWidthIsAuto)
            {
                GrowthLine.ArrowSize = GrowthLine.DefaultArrowSize();
            }
        }

        /// <summary>
        /// Repositions the line's start from the combo index. Stacked charts pick a bar from
        /// m_barList or a segment from m_segmentList; other charts pick a bar and segment from
        /// m_segmentList. Afterwards the begin-to-end and backward flags are recomputed.
        /// </summary>
        public void OnStartSelectedIndexChanged(int startSelectedIndex)
        {
            if (SelectedLine.IsStacked)
            {
                if (SegmentComparisonLine == null)
                {
                    if (BarComparisonLine != null)
                    {
                        // The bar is found by ColumnIndex; First() throws if no displayed bar has
                        // that column. The line is removed from the old start bar's container
                        // before StartBar is reassigned, because that removal looks up the old
                        // StartBar.
                        Bar startBar = m_displayBarsList.OfType<Bar>().Where(item => item.ColumnIndex == this.m_barList[startSelectedIndex].BarColumnIndex).First();
                        ((IBarComparisonLinesContainer)m_displayBarsList[m_displayBarsList.IndexOf(SelectedLine.StartBar)]).RemoveLine(this.BarComparisonLine);
                        ((IBarComparisonLinesContainer)startBar).InsertLine(this.BarComparisonLine);
                        SelectedLine.StartBar = startBar;
                        ((IBarComparisonLinesContainer)SelectedLine.StartBar).UpdateBarComparisonLinesCollection();
                    }
                    else
                        SelectedLine.StartBar = m_displayBarsList.OfType<Bar>().Where(item => item.ColumnIndex == this.m_barList[startSelectedIndex].BarColumnIndex).First();
                }
                else
                {
                    // The segment is read back from VisibleDataPointSegments, the same collection
                    // used to build the stacked segment entries, so SegmentIndex points at the
                    // same segment.
                    BarSegmentComboValue valueCombo = m_segmentList[startSelectedIndex];
                    SegmentComparisonLine.StartBar = SelectedLine.GetBar(valueCombo.BarColumnIndex, m_displayBarsList);
                    SegmentComparisonLine.StartBarSegment =
                        (BarSegment)((StackedBar)this.SegmentComparisonLine.StartBar).VisibleDataPointSegments[valueCombo.SegmentIndex];
                }
            }
            else
            {
                // The bar is resolved first, because each branch below reads the segment from the
                // new StartBar.
                BarSegmentComboValue valueCombo = m_segmentList[startSelectedIndex];
                SelectedLine.StartBar =
                    SelectedLine.GetBar(valueCombo.BarColumnIndex, m_displayBarsList);
                
                // Each branch uses the same collection that built its entries: VisibleSegments for
                // line charts, VisibleDataPointSegments for segment comparison, and
                // VisibleBarSegmentsAndOtherSegments otherwise. A bar comparison line is detached
                // from the old start segment before the new one is set, then attached and
                // refreshed there.
                if (SelectedLine.IsLineChart)
                    SelectedLine.StartSegment = (DataPointSegment)((DataPointBar)SelectedLine.StartBar).VisibleSegments[valueCombo.SegmentIndex];
                else if (this.SegmentComparisonLine != null)
                    SelectedLine.StartSegment = (ClusterBarSegment)((ClusterBar)SelectedLine.StartBar).VisibleDataPointSegments[valueCombo.SegmentIndex];
                else if (this.BarComparisonLine != null)
                {
                    ((IBarComparisonLinesContainer)SelectedLine.StartSegment).RemoveLine(this.BarComparisonLine);
                    SelectedLine.StartSegment = (ClusterBarSegment)((ClusterBar)SelectedLine.StartBar).VisibleBarSegmentsAndOtherSegments[valueCombo.SegmentIndex];
                    ((IBarComparisonLinesContainer)SelectedLine.StartSegment).InsertLine(this.BarComparisonLine);
                    ((IBarComparisonLinesContainer)SelectedLine.StartSegment).UpdateBarComparisonLinesCollection();
                }
                else
                    SelectedLine.StartSegment =
                        (ClusterBarSegment)((ClusterBar)SelectedLine.StartBar).VisibleBarSegmentsAndOtherSegments[valueCombo.SegmentIndex];
            }
            // Once an endpoint changes, any stored moved mid point is reset to PointF.Empty.
            GrowthLine.MovedMidPoint = PointF.Empty;

            // FromStartToEnd re-evaluates the direction from the displayed bars after the new
            // start is set.
            SelectedLine.LineFromBeginToEnd = SelectedLine.FromStartToEnd(m_displayBarsList);

            if (SelectedLine.LineFromBeginToEnd)
            {
                // A line drawn from start to end whose start bar is displayed after its end bar
                // runs backwards, so AllowBackward is set; otherwise it is cleared.
                SelectedLine.AllowBackward = SelectedLine.StartBar.DisplayOrder > SelectedLine.EndBar.DisplayOrder;
            }
            else
            {
                // Lines not drawn from start to end never allow backward drawing.
                SelectedLine.AllowBackward = false;
            }
        }

        /// <summary>
        /// Mirrors OnStartSelectedIndexChanged for the end point, using the same lists and
        /// collections. Bar comparison lines move from the old end bar or segment container to the
        /// new one.
        /// </summary>
        public void OnEndSelectedIndexChanged(int endSelectedIndex)
        {
            if (SelectedLine.IsStacked)
            {
                if (this.SegmentComparisonLine != null)
                {
                    // The stacked segment comparison end is resolved through GetBar and
                    // VisibleDataPointSegments, matching how those entries were built.
                    BarSegmentComboValue valueCombo = m_segmentList[endSelectedIndex];
                    this.SegmentComparisonLine.EndBar = this.SelectedLine.GetBar(valueCombo.BarColumnIndex, this.m_displayBarsList);
                    this.SegmentComparisonLine.EndBarSegment =
                        (BarSegment)((StackedBar)this.SegmentComparisonLine.EndBar).VisibleDataPointSegments[valueCombo.SegmentIndex];
                }
                else if (this.BarComparisonLine != null)
                {
                    // The line is removed from the container at the old EndBar's position before
                    // EndBar changes, then inserted into the new bar and refreshed. First() throws
                    // if no bar matches the column.
                    Bar endBar = m_displayBarsList.OfType<Bar>().Where(item => item.ColumnIndex == this.m_barList[endSelectedIndex].BarColumnIndex).First();
                    ((IBarComparisonLinesContainer)m_displayBarsList[m_displayBarsList.IndexOf(SelectedLine.EndBar)]).RemoveLine(this.BarComparisonLine);
                    ((IBarComparisonLinesContainer)endBar).InsertLine(this.BarComparisonLine);
                    SelectedLine.EndBar = endBar;
                    ((IBarComparisonLinesContainer)SelectedLine.EndBar).UpdateBarComparisonLinesCollection();
                }
                else
                    SelectedLine.EndBar = m_displayBarsList.OfType<Bar>().Where(item => item.ColumnIndex == this.m_barList[endSelectedIndex].BarColumnIndex).First();
            }
            else
            {
                // For non-stacked charts the end bar is resolved first, then the segment is read
                // from that bar.
                BarSegmentComboValue valueCombo = m_segmentList[endSelectedIndex];
                SelectedLine.EndBar =
                    SelectedLine.GetBar(valueCombo.BarColumnIndex, m_displayBarsList);

                if (SelectedLine.IsLineChart)
                {
                    SelectedLine.EndSegment =
                        (DataPointSegment)((DataPointBar)SelectedLine.EndBar).VisibleSegments[valueCombo.SegmentIndex];
                }
                else if (this.SegmentComparisonLine != null)
                {
                    SelectedLine.EndSegment = (ClusterBarSegment)((ClusterBar)SelectedLine.EndBar).VisibleDataPointSegments[valueCombo.SegmentIndex];
                }
                else if (this.BarComparisonLine != null)
                {
                    ((IBarComparisonLinesContainer)SelectedLine.EndSegment).RemoveLine(this.BarComparisonLine);
                    SelectedLine.EndSegment = (ClusterBarSegment)((ClusterBar)SelectedLine.EndBar).VisibleBarSegmentsAndOtherSegments[valueCombo.SegmentIndex];
                    ((IBarComparisonLinesContainer)SelectedLine.EndSegment).InsertLine(this.BarComparisonLine);
                    ((IBarComparisonLinesContainer)SelectedLine.EndSegment).UpdateBarComparisonLinesCollection();
                }
                else
                {
                    SelectedLine.EndSegment = (ClusterBarSegment)((ClusterBar)SelectedLine.EndBar).VisibleBarSegmentsAndOtherSegments[valueCombo.SegmentIndex];
                }
            }

            // As with the start point, a moved mid point is cleared once the end changes.
            GrowthLine.MovedMidPoint = PointF.Empty;

            SelectedLine.LineFromBeginToEnd =
                SelectedLine.FromStartToEnd(m_displayBarsList);

            if (SelectedLine.LineFromBeginToEnd)
            {
                // For example, start DisplayOrder 5 and end 2 gives true; start 2 and end 5 gives
                // false.
                SelectedLine.AllowBackward = SelectedLine.StartBar.DisplayOrder
                    > SelectedLine.EndBar.DisplayOrder;
            }
            else
            {
                SelectedLine.AllowBackward = false;
            }
        }

        public void OnUseBarsAsYearsChanged(bool useBarsAsYears)
        {
            if (GrowthLine != null)
            {
                GrowthLine.UseBarsAsYears = useBarsAsYears;
            }
        }

        public void OnShowAsCAGRChanged(bool showAsCAGR)
        {
            if (GrowthLine != null)
            {
                // AdjustCAGRLabel is called after the flag changes so that it works from the new
                // setting.
                GrowthLine.ShowCAGR = showAsCAGR;
                GrowthLine.AdjustCAGRLabel();
            }
        }

        public void OnAverageValueChanged(bool averageValueIsCalculated, double averageValue)
        {
            if (this.AverageLine == null)
                return;
            // Choosing "calculated" sets the status to Automatic and ignores averageValue.
            // Otherwise the line becomes Modified and takes the given value.
            this.AverageLine.LineStatus = averageValueIsCalculated ? AdornmentLineStatus.Automatic : AdornmentLineStatus.Modified;
            if (!averageValueIsCalculated)
            {
                this.AverageLine.Value = averageValue;
            }
        }

        public void OnTitleChanged(string title)
        {
            SelectedLine.Title = title;
        }
        public void OnIncludeTitleInLabelChanged(bool includeTitleInLabel)
        {
            SelectedLine.TitleInLabelText = includeTitleInLabel;
        }
        public void OnIncludeValueInLabelChanged(bool includeValueInLabel)
        {
            SelectedLine.ValueInLabelText = includeValueInLabel;
        }
        public void OnIncludeNumberInLabelChanged(bool includeNumberInLabel)
        {
            // The value-in-label flag is derived here: it is true if either the number or the
            // percent is shown. For example, number off and percent on gives true, and both off
            // gives false. This overrides anything set through OnIncludeValueInLabelChanged.
            SelectedLine.ShowNumberCalculation = includeNumberInLabel;
            SelectedLine.ValueInLabelText = SelectedLine.ShowNumberCalculation
                                            || SelectedLine.ShowPercentCalculation;
        }
        public void OnIncludePercentInLabelChanged(bool includePercentInLabel)
        {
            SelectedLine.ShowPercentCalculation = includePercentInLabel;
            SelectedLine.ValueInLabelText = SelectedLine.ShowNumberCalculation
                                            || SelectedLine.ShowPercentCalculation;
        }

        /// <summary>
        /// Marks the format as no longer following defaults and stores the result of Clone() rather
        /// than the passed object itself.
        /// </summary>
        public void OnValueNumberFormatChanged(NumberFormat valueNumberFormat)
        {
            SelectedLine.NumberFormatFollowsDefaults = false;
            SelectedLine.ValueNumberFormat = (NumberFormat)valueNumberFormat.Clone();
        }

        public void OnPercentNumberFormatChanged(NumberFormat percentNumberFormat)
        {
            SelectedLine.PercentNumberFormatFollowsDefaults = false;
            SelectedLine.PercentNumberFormat = (NumberFormat)percentNumberFormat.Clone();
        }

        /// <summary>
        /// Moves an average line to the primary or secondary axis. On horizontal charts Y maps to X
        /// and Y2 maps to X2. The line stays automatic if the new axis has no calculated line and
        /// supports calculation, or if the flag captured at initialization for that axis kind
        /// allows it. Otherwise it becomes manual, and a value outside the new axis's captured
        /// range is replaced by CalculateNextAverageLineValue. Finally the line is moved between
        /// the axes' average-line collections.
        /// </summary>
        public void OnAxisDimensionChanged(DimensionEnum axisDimension)
        {
            this.AverageLine.OldYAxis = this.AverageLine.YAxis;
            if (((IChartPolicyBase)this.ChartPolicy).ChartOrientation == ChartOrientation.Horizontal)
                this.AverageLine.YAxis = axisDimension == DimensionEnum.Y ? DimensionEnum.X : DimensionEnum.X2;
            else
                this.AverageLine.YAxis = axisDimension;
            // The flag taken is oldLineStyle for an X/Y target and oldLineStatus for an X2/Y2
            // target.
            lineStatus = !(ChartPolicy as IAverageLines).ChartHasCalculatedLine(AverageLine.YAxis) && AverageLine.ChartSupportCalculation(ChartPolicy) 
                || (Ext2.IsXorY(this.AverageLine.YAxis) ? oldLineStyle : oldLineStatus);
            if (lineStatus)
            {
                this.AverageLine.LineStatus = AdornmentLineStatus.Automatic;
            }
            else
            {
                this.AverageLine.LineStatus = AdornmentLineStatus.Modified;
                // For example, if the Y2 bounds are 0 to 50 and the value is 80, the value is out
                // of range and is replaced by the Y2 axis's next average value. A value of 30 is
                // kept.
                if (Ext2.IsX2orY2(this.AverageLine.YAxis) && this.ChartPolicy is ILinearY2Axis && (this.AverageLine.Value > m_maxValue || this.AverageLine.Value < m_minValue2))
                {
                    this.AverageLine.Value = (this.ChartPolicy as ILinearY2Axis).Y2Axis.CalculateNextAverageLineValue();
                }
                else if (Ext2.IsXorY(this.AverageLine.YAxis) && this.ChartPolicy is ILinearYAxis && (this.AverageLine.Value > m_oldMaxValue || this.AverageLine.Value < m_minValue))
                {
                    this.AverageLine.Value = (this.ChartPolicy as ILinearYAxis).YAxis.CalculateNextAverageLineValue();
                }
            }

            // The collections change only when the axis kind actually flips. Moving from X2/Y2 to
            // X/Y moves the line from the Y2 list to the Y list, and the reverse case is handled
            // below.
            if (Ext2.IsXorY(this.AverageLine.YAxis))
            {
                if (this.AverageLine.OldYAxis != this.AverageLine.YAxis && Ext2.IsX2orY2(this.AverageLine.OldYAxis))
                {
                    ((ILinearY2Axis)this.ChartPolicy).Y2Axis.GetAverageLines().Remove(this.AverageLine);
                    ((ILinearYAxis)this.ChartPolicy).YAxis.GetAverageLines().Add(this.AverageLine);
                }
            }
            else
            {
                if (this.AverageLine.OldYAxis != this.AverageLine.YAxis && Ext2.IsXorY(this.AverageLine.OldYAxis))
                {
                    ((ILinearYAxis)this.ChartPolicy).YAxis.GetAverageLines().Remove(this.AverageLine);
                    ((ILinearY2Axis)this.ChartPolicy).Y2Axis.GetAverageLines().Add(this.AverageLine);
                }
            }
        }
        /// <summary>
        /// Restores the line's defaults from the chart policy and keeps it selected. The presented
        /// properties still show the earlier values until Initialize runs again.
        /// </summary>
        public void OnDefaultsRestored()
        {
            SelectedLine.Restore(ChartPolicy);
            SelectedLine.Selected = true;
        }

        #endregion
    }
}
