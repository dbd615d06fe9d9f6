/*
 * Gathers the style state of the current chart selection into properties that describe bar, series
 * and segment style groups, and writes the user's edits back to the chart through the policy. The
 * selection comes from the selected labels when there are any, otherwise from the policy's
 * selected series, segments and bars. Setting ChartPolicy runs Update, which clears the cached
 * state and picks the first selected style. From that style it chooses one of three kinds: custom
 * area styles, series line styles, or data sets. It then decides which groups are visible,
 * expanded and captioned, and fills the collections and multiselect objects through
 * SetSeriesStyle, UpdateLabelStyle and UpdateBarStyle. The apply methods only work on what the
 * latest Update cached: they change a multiselect, pass it to the policy with ApplyStyleOptions
 * flags, often recalculate and record undo, and finish with OnModelChanged.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using static Wizard2004.DataSets;

namespace Wizard2004
{
    /// <summary>
    /// One instance serves many selections. Each ChartPolicy assignment rebuilds the cached state,
    /// but lastStyleFirst survives from one Update to the next so that a change in the selected
    /// style's type can be detected.
    /// </summary>
    public class FormatSegmentPresentation : IPresentationModel
    {
        /// <summary>
        /// Current policy. Update and every apply method dereference it or cast it without a null
        /// check, so a policy must be assigned before any of them runs.
        /// </summary>
        private IChartPolicy chartPolicy;
        /// <summary>
        /// True when the new policy's runtime type differs from the previous one. On the first
        /// assignment chartPolicy is null, so null?.GetType() gives null, which never equals
        /// value.GetType(), and the flag is true.
        /// </summary>
        private bool policyTypeChangedCore;
        /// <summary>
        /// First selected style object. It decides which branch Update takes and which branch the
        /// series apply methods take. ClearAllFields resets it, and Update never sets it for
        /// IDataSets policies, so it stays null for them.
        /// </summary>
        private IStyle styleFirstCore;
        /// <summary>
        /// Previous Update's first style. ClearAllFields does not touch it, which lets its type be
        /// compared with the new first style's type.
        /// </summary>
        private IStyle lastStyleFirst;
        /// <summary>
        /// Runtime types of the current and previous first styles. Either is null when there was no
        /// style, and two nulls compare equal.
        /// </summary>
        private System.Type styleFirstTypeCore;
        private System.Type styleFirstTypeLastCore;
        /// <summary>
        /// First selected segment or bar, set by UpdateBarStyle. BarColorApply checks it before
        /// writing anything.
        /// </summary>
        private IStyle modelBarFirstCore;
        /// <summary>
        /// First series found by SetSeriesStyle. It picks which series multiselect gets built,
        /// separately from styleFirstCore.
        /// </summary>
        private IStyle seriesFirstCore;
        /// <summary>
        /// True when allSegmentsCore was built from label parents. RestoreLabels then selects the
        /// restored labels again and refreshes the selection collection.
        /// </summary>
        private bool segmentsFromLabelsCore;
        /// <summary>
        /// Series, data sets and bars handed to the policy by the apply methods. When nothing is
        /// selected, the selection-based paths in SetSeriesStyle and UpdateBarStyle can leave these
        /// null.
        /// </summary>
        private ArrayList allSeriesCore;
        private ArrayList selectedDataSetsCore;
        private ArrayList allBarsCore;
        /// <summary>
        /// Segments, or series and data sets, that the segment apply methods send to the policy.
        /// </summary>
        private ArrayList allSegmentsCore = new ArrayList();
        /// <summary>
        /// Labels whose fonts the segment font methods change.
        /// </summary>
        private List<IWizLabel> selectedLabelsCore = new List<IWizLabel>();
        /// <summary>
        /// Multiselect styles built by Update. Only the ones that match the selection's style kind
        /// are non-null afterwards. The apply methods change these objects and then pass them to
        /// the policy.
        /// </summary>
        private AreaStyleMuliselect styleMultiselectSegmentCore;
        private AreaStyleMuliselect styleMultiselectsSeriesCore;
        private AreaStyleMuliselect styleMultiselectBarCore;
        private SeriesLineStyleMultiselect scatterLineMultiselectCore;
        private DataSetStyleMultiselect dataSetMultiselectCore;
        public event EventHandler<EventArgs> ModelUpdated;
        /// <summary>
        /// Backing field for LayoutNeedsUpdate. Update sets it at its end.
        /// </summary>
        private bool layoutNeedsUpdateCore;

        /// <summary>
        /// Hook called with a null source as the last step of each apply method and of
        /// RestoreLabels. UpdateModel forwards outside callers to it.
        /// </summary>
        protected void OnModelChanged(object source)
        {
        }

        public void UpdateModel(object source)
        {
            OnModelChanged(source);
        }

        public bool LayoutNeedsUpdate
        {
            get { return layoutNeedsUpdateCore; }
            set { layoutNeedsUpdateCore = value; }
        }

        public string BarGroupText { get; protected set; }
        public bool BarGroupIsVisible { get; protected set; }
        public bool BarGroupIsExpanded { get; protected set; }
        public bool BarColorIsAuto { get; set; }
        public WizColor BarColor { get; set; }
        public bool BarPatternIsAuto { get; set; }
        public PatternStyle BarPattern { get; set; }
        public WizColor BarPatternForeColor { get; set; }

        public string SeriesGroupText { get; protected set; }

        /// <summary>
        /// Records whether the latest assignment to SeriesGroupIsVisible changed the value. For
        /// example, true then false sets the flag to true, but assigning false again sets it back
        /// to false. Update may assign the property several times, so only the last write counts
        /// toward LayoutNeedsUpdate.
        /// </summary>
        bool seriesGroupIsVisibleChangedCore;
        bool seriesGroupIsVisibleCore;
        public bool SeriesGroupIsVisible
        {
            get { return seriesGroupIsVisibleCore; }
            protected set
            {
                if (seriesGroupIsVisibleCore != value) { seriesGroupIsVisibleCore = value; seriesGroupIsVisibleChangedCore = true; }
                else seriesGroupIsVisibleChangedCore = false;
            }
        }

        bool seriesGroupIsExpandedCore;
        public bool SeriesGroupIsExpanded
        {
            get { return seriesGroupIsExpandedCore; }
            protected set { seriesGroupIsExpandedCore = value; }
        }

        public FontMultiselect SeriesFontMultiselect { get; protected set; }

        public bool SeriesLineStyleIsVisible { get; protected set; }
        public WizardLines SeriesLineStyleDefaults { get { return LineStyle.WizardLines; } }
        public WizColor SeriesLineStyleColor { get; set; }
        /// <summary>
        /// The line multiselect takes priority, then the data-set multiselect. If neither exists,
        /// the inner value is null and negating a null bool? gives null, so the result reads as
        /// "unknown". Example: no line multiselect and a data-set line with IsStyleCustom true
        /// gives false.
        /// </summary>
        public bool? SeriesLineIsAuto { get { return !(scatterLineMultiselectCore?.Line.IsStyleCustom ?? dataSetMultiselectCore?.Series.Line.IsStyleCustom ?? null); } }
        /// <summary>
        /// Uses the same line-first, then data-set fallback as SeriesLineIsAuto. The value is null
        /// when neither multiselect exists.
        /// </summary>
        public System.Drawing.Drawing2D.DashStyle? SeriesLineDashStyle { get { return scatterLineMultiselectCore?.Line.Style ?? dataSetMultiselectCore?.Series.Line.Style ?? null; } }
        public float? SeriesLineWidth { get { return scatterLineMultiselectCore?.Line.Width ?? dataSetMultiselectCore?.Series.Line.Width ?? null; } }
        /// <summary>
        /// Marker counterpart of SeriesLineIsAuto. It negates IsStyleCustom, and the result stays
        /// null when neither multiselect exists.
        /// </summary>
        public bool? SeriesMarkerIsAuto { get { return !(scatterLineMultiselectCore?.Marker.IsStyleCustom ?? dataSetMultiselectCore?.Series.Marker.IsStyleCustom ?? null); } }
        public MarkerStyleEnum? SeriesMarkerStyle { get { return scatterLineMultiselectCore?.Marker.Style ?? dataSetMultiselectCore?.Series.Marker.Style ?? null; } }
        public float? SeriesMarkerSize { get { return scatterLineMultiselectCore?.Marker.Size ?? dataSetMultiselectCore?.Series.Marker.Size ?? null; } }
        public bool SeriesMarkerStyleIsVisible { get; protected set; }
        public WizardMarkers SeriesMarkerStyleDefaults { get { return MarkerStyle.WizardMarkers; } }
        public WizColor SeriesMarkerDisplayColor { get; protected set; }

        public bool SeriesFontIsVisible { get; protected set; }
        public AreaStyleMuliselect SeriesBorderStyle { get; protected set; }

        public bool SeriesBorderIsVisible { get; protected set; }
        public bool SeriesBorderIsAuto { get; protected set; }
        public bool SeriesColorIsAuto { get; protected set; }
        public WizColor SeriesColor { get; protected set; }
        public bool SeriesPatternIsVisible { get; protected set; }
        public bool SeriesPatternIsAuto { get; protected set; }
        public WizColor SeriesPatternForeColor { get; protected set; }
        public PatternStyle SeriesPattern { get; protected set; }

        public string SegmentGroupText { get; protected set; }
        public bool SegmentGroupIsVisible { get; protected set; }
        public bool SegmentGroupIsExpanded { get; set; }

        /// <summary>
        /// The segment properties read styleMultiselectSegmentCore live, so they change as soon as
        /// an apply method changes it. The color and pattern values are null and the auto flags are
        /// false when no segment multiselect exists. SegmentPatternForeColor returns the same color
        /// as SegmentColor.
        /// </summary>
        public WizColor SegmentColor { get { return styleMultiselectSegmentCore?.Color; } }
        public bool SegmentColorIsAuto { get { return styleMultiselectSegmentCore != null && !styleMultiselectSegmentCore.IsColorCustom; } }
        /// <summary>
        /// Returns the same object the segment apply methods send. Border edits made through it are
        /// what SegmentBorderApply pushes.
        /// </summary>
        public AreaStyleMuliselect SegmentBorderAreaStyle { get { return styleMultiselectSegmentCore; } }
        public bool SegmentBorderIsAuto { get { return styleMultiselectSegmentCore != null && !styleMultiselectSegmentCore.Border.IsCustom; } }
        public WizColor SegmentPatternForeColor { get { return styleMultiselectSegmentCore?.Color; } }
        public PatternStyle SegmentPattern { get { return styleMultiselectSegmentCore?.Pattern; } }
        public bool SegmentPatternIsAuto { get { return styleMultiselectSegmentCore != null && !styleMultiselectSegmentCore.IsPatternCustom; } }


        private FontMultiselect SegmentFontMultiselect { get; set; }

        public IChartPolicy ChartPolicy
        {
            get { return chartPolicy; }
            set
            {
                // The new value is dereferenced, so it must be non-null. The type comparison is
                // stored before the assignment because Update reads it.
                policyTypeChangedCore = chartPolicy?.GetType() != value.GetType();
                chartPolicy = value;

                // Rebuilds everything on every assignment, including when the same policy is
                // assigned again.
                Update();
            }
        }

        /// <summary>
        /// ClearAllFields resets this to true. Update sets it to false when the selection holds an
        /// unsupported parent, or when no style kind matches.
        /// </summary>
        public bool IsValid { get; protected set; } = true;

        /// <summary>
        /// Rebuilds the cached selection state. Order matters: clear, pick the first style, compare
        /// its type with the previous one, set the group flags, fill the collections, and finally
        /// compute LayoutNeedsUpdate. Captions and expansion states are reset only when the type
        /// changed, so the user's expand and collapse state survives when a selection of the same
        /// kind is reselected.
        /// </summary>
        void Update()
        {
            ClearAllFields();

            // Labels are considered only for policies that are not IDataSets. For data-set
            // policies styleFirstCore stays null, and control reaches the data-set branch.
            if (LabelManager.SelectedLabels.Count > 0 && !(chartPolicy is IDataSets))
            {
                List<object> selectedParents = new List<object>();
                foreach (WizLabel label in LabelManager.SelectedLabels)
                {
                    object parent = label.Parent;
                    // A single label whose parent is neither a segment nor a series invalidates
                    // the whole selection. The early return skips updating lastStyleFirst and
                    // LayoutNeedsUpdate.
                    if (parent == null || !(parent is ISegment || parent is ISeries))
                    {
                        IsValid = false;
                        return;
                    }

                    // A label on a LineSegment stands for its whole series, so line charts are
                    // styled per series.
                    if (parent is LineSegment)
                        selectedParents.Add((label.Parent as ISegment).Series);
                    else
                        selectedParents.Add(parent);
                }
                // Only the first parent decides the style kind. If it is not an IStyle,
                // styleFirstCore stays null, and Update later reaches the final else and marks
                // itself invalid.
                styleFirstCore = selectedParents.Count > 0 && selectedParents[0] is IStyle ? (IStyle)selectedParents[0] : null;
            }
            else if (!(chartPolicy is IDataSets))
                styleFirstCore = chartPolicy.SelectedSeries.Count > 0 ? (IStyle)chartPolicy.SelectedSeries[0] : null;

            // Without labels, the first selected series gave styleFirstCore just above, or null
            // when none is selected.
            styleFirstTypeCore = styleFirstCore == null ? (System.Type)null : styleFirstCore.GetType();
            styleFirstTypeLastCore = lastStyleFirst == null ? (System.Type)null : lastStyleFirst.GetType();

            // Example: the previous first style and the new one are of the same class, and the
            // policy type is unchanged, so typeChanged is false and captions and expansion are
            // kept. Switching from a bar-like series to a line series makes it true.
            bool typeChanged = policyTypeChangedCore || styleFirstTypeCore != styleFirstTypeLastCore;
            // Saved before any branch can return, so even an invalid result at the end serves as
            // the next comparison base.
            lastStyleFirst = styleFirstCore;
            // On a type change the bar group is collapsed and given its caption. Its visibility
            // starts as IBarTotals together with a custom style, and the custom-style branch below
            // may assign it again.
            if (typeChanged) { BarGroupText = Resources.Bar_Style; BarGroupIsVisible = chartPolicy is IBarTotals && styleFirstCore is ICustomStyle; BarGroupIsExpanded = false; }

            if (styleFirstCore is ICustomStyle)
            {
                // For bubble charts, the series group is shown only when the policy uses data
                // sets, and segment group visibility is left as it was.
                if (chartPolicy is BubbleChartPolicy)
                    SeriesGroupIsVisible = (chartPolicy as BubbleChartPolicy).UseDataSets;
                else
                {
                    SeriesGroupIsVisible = true;
                    SegmentGroupIsVisible = true;
                    BarGroupIsVisible = chartPolicy is IBarTotals;
                }

                // These three fill allSeriesCore, allSegmentsCore, allBarsCore and the
                // multiselects that the apply methods later need. UpdateBarStyle runs only for bar
                // chart policies.
                SetSeriesStyle();
                UpdateLabelStyle();

                if (chartPolicy is IBarChartPolicy)
                    UpdateBarStyle();

                if (typeChanged)
                {
                    // Area and pie charts have no separate segment group here, so segment styling
                    // is hidden and the series group opens expanded.
                    if (chartPolicy is AreaChartPolicy || chartPolicy is PieChartPolicy)
                    {
                        SegmentGroupIsVisible = false;
                        SeriesGroupIsVisible = true;
                        SeriesGroupIsExpanded = true;
                    }
                    else
                    {
                        SegmentGroupIsVisible = true;
                        SegmentGroupIsExpanded = true;

                        // Mirrors the bubble rule above: the series group follows UseDataSets,
                        // while other charts show it collapsed next to the expanded segment group.
                        if (chartPolicy is BubbleChartPolicy)
                            SeriesGroupIsVisible = (chartPolicy as BubbleChartPolicy).UseDataSets;
                        else
                        {
                            SeriesGroupIsVisible = true;
                            SeriesGroupIsExpanded = false;
                        }
                    }

                    // Bubble charts label the segment group as bubbles and the series group as
                    // groups. Other charts use the segment and series captions.
                    if (chartPolicy is BubbleChartPolicy)
                    {
                        SegmentGroupText = Resources.Bubble_Style;
                        SeriesGroupText = Resources.Group_Style;
                    }
                    else
                    {
                        SegmentGroupText = Resources.Segment_Style;
                        SeriesGroupText = Resources.Series_Style;
                    }
                }
            }
            else if (styleFirstCore is ISeriesLineStyle)
            {
                // Line styles use only the series group, which is forced open and visible on every
                // Update, not just on a type change.
                if (typeChanged)
                    SeriesGroupText = Resources.Series_Style;
                SeriesGroupIsExpanded = true;
                SeriesGroupIsVisible = true;
                SegmentGroupIsVisible = false;
                BarGroupIsVisible = false;
                SetSeriesStyle();
            }
            else if (chartPolicy is IDataSets)
            {
                // Data-set policies set group visibility and captions only on a type change. Later
                // updates of the same kind only refresh the series values.
                if (typeChanged)
                {
                    SeriesGroupText = Resources.Data_Set_Style;
                    SeriesGroupIsVisible = true;
                    SeriesGroupIsExpanded = true;
                    SegmentGroupIsVisible = false;
                }
                SetSeriesStyle();
            }
            else
            {
                // Neither a known style kind nor a data-set policy, so nothing can be edited.
                // lastStyleFirst has already been updated at this point.
                IsValid = false;
                return;
            }

            // Layout is refreshed when the style kind changed, or when the last assignment to
            // SeriesGroupIsVisible flipped it.
            LayoutNeedsUpdate = typeChanged || seriesGroupIsVisibleChangedCore;
        }

        /// <summary>
        /// Resets the cached selection, the collections and the multiselects to fresh empty or null
        /// values, and marks the model valid. The public display properties are left alone, such as
        /// the captions, BarColor, SeriesColor and the visibility flags, so they keep earlier
        /// values until a later step overwrites them.
        /// </summary>
        void ClearAllFields()
        {
            styleFirstCore = null;
            modelBarFirstCore = null;
            seriesFirstCore = null;
            segmentsFromLabelsCore = false;

            allSeriesCore = new ArrayList();
            selectedDataSetsCore = new ArrayList();
            allBarsCore = new ArrayList();
            allSegmentsCore = new ArrayList();
            selectedLabelsCore = new List<IWizLabel>();

            styleMultiselectSegmentCore = null;
            styleMultiselectsSeriesCore = null;
            styleMultiselectBarCore = null;
            scatterLineMultiselectCore = null;
            dataSetMultiselectCore = null;

            IsValid = true;
        }

        /// <summary>
        /// Fills the bar state. Update calls it for any IBarChartPolicy, but it needs the concrete
        /// BarChartPolicy and returns at once for others.
        /// </summary>
        void UpdateBarStyle()
        {
            if (!(chartPolicy is BarChartPolicy))
                return;

            if (LabelManager.SelectedLabels.Count > 0)
            {
                // With labels, only parents that are ISegment count. The bars of those segments
                // are collected without duplicates, and only when the bar has a custom style.
                ArrayList selectedSegments = new ArrayList();
                foreach (WizLabel label in LabelManager.SelectedLabels)
                {
                    if (label.Parent is ISegment)
                        selectedSegments.Add(label.Parent);
                }

                if (selectedSegments.Count > 0)
                {
                    // The first selected segment becomes the bar model even if it is not a bar
                    // segment. In that case the ICustomStyle check below decides whether anything
                    // is filled.
                    modelBarFirstCore = selectedSegments[0] as IStyle;
                    foreach (ISelectable item in selectedSegments)
                    {
                        IBarSegment barSegment = item as IBarSegment;
                        if (barSegment != null && barSegment.Bar is ICustomStyle && !allBarsCore.Contains(barSegment.Bar))
                            allBarsCore.Add(barSegment.Bar);
                    }
                }
                else
                    modelBarFirstCore = null;
            }
            else
            {
                // Without labels the policy's selected bars are used directly. allBarsCore becomes
                // null when none are selected.
                modelBarFirstCore = chartPolicy.SelectedBars.Count > 0 ? chartPolicy.SelectedBars[0] as IStyle : null;
                allBarsCore = chartPolicy.SelectedBars.Count > 0 ? chartPolicy.SelectedBars : null;
            }

            if (modelBarFirstCore is ICustomStyle)
            {
                BarChartPolicy bchp = chartPolicy as BarChartPolicy;
                // The as cast leaves the multiselect null when the policy returns another type,
                // and then the bar properties keep their earlier values.
                styleMultiselectBarCore = bchp.GetSelectedBarsStyle() as AreaStyleMuliselect;
                if (styleMultiselectBarCore != null)
                {
                    BarColorIsAuto = !styleMultiselectBarCore.IsColorCustom;
                    // The bar color is shown only when bars are colored by bar or the color is
                    // custom. Example: ColoringMode AfterSort with a non-custom color gives null.
                    BarColor = IsBarColoringAllowed || styleMultiselectBarCore.IsColorCustom ? styleMultiselectBarCore.Color : null;
                    BarPatternIsAuto = !styleMultiselectBarCore.IsPatternCustom;
                    // The same rule applied to the pattern, keyed on ByBar mode or a custom
                    // pattern.
                    BarPattern = bchp.ColoringMode == ColoringMode.ByBar || styleMultiselectBarCore.IsPatternCustom ? styleMultiselectBarCore.Pattern : null;
                    BarPatternForeColor = GetPatternColor(styleMultiselectBarCore.Color, styleMultiselectBarCore.IsColorCustom, styleMultiselectBarCore.IsPatternCustom, IsBarColoringAllowed);
                }
            }
        }

        /// <summary>
        /// Marks the color as custom through SetColor's true argument, then sends only the color to
        /// the collected bars.
        /// </summary>
        public void BarColorApply(WizColor color)
        {
            if (modelBarFirstCore is ICustomStyle && chartPolicy is BarChartPolicy && styleMultiselectBarCore != null)
            {
                styleMultiselectBarCore.SetColor(color, true);
                (chartPolicy as BarChartPolicy).ApplyStyleToSelectedBars(allBarsCore, styleMultiselectBarCore, ApplyStyleOptions.UseColor);
            }
            OnModelChanged(null);
        }

        public void BarPatternApply(PatternStyle pattern)
        {
            if (chartPolicy is BarChartPolicy && styleMultiselectBarCore != null)
            {
                styleMultiselectBarCore.SetPattern(pattern, true);
                (chartPolicy as BarChartPolicy).ApplyStyleToSelectedBars(allBarsCore, styleMultiselectBarCore, ApplyStyleOptions.UsePattern);
            }
            OnModelChanged(null);
        }

        public void BarPatternIsAutoApply(bool isAuto)
        {
            if (chartPolicy is BarChartPolicy && styleMultiselectBarCore != null)
            {
                // The custom flag is written before SetAutoPattern, so switching to auto clears
                // the flag and then restores the automatic pattern before applying.
                styleMultiselectBarCore.IsPatternCustom = !isAuto;
                if (isAuto) styleMultiselectBarCore.SetAutoPattern();
                (chartPolicy as BarChartPolicy).ApplyStyleToSelectedBars(allBarsCore, styleMultiselectBarCore, ApplyStyleOptions.UsePattern);
            }
            OnModelChanged(null);
        }

        public void BarColorIsAutoApply(bool isAuto)
        {
            // Unlike the other bar appliers, this one checks the first series style, besides the
            // policy and the bar multiselect.
            if (styleFirstCore is ICustomStyle && chartPolicy is BarChartPolicy && styleMultiselectBarCore != null)
            {
                styleMultiselectBarCore.IsColorCustom = !isAuto;
                if (isAuto) styleMultiselectBarCore.SetAutoColor();
                (chartPolicy as BarChartPolicy).ApplyStyleToSelectedBars(allBarsCore, styleMultiselectBarCore, ApplyStyleOptions.UseColor);
            }
            OnModelChanged(null);
        }

        /// <summary>
        /// Collects the segments and labels the segment group edits, then asks the policy for their
        /// combined style and font. Update calls it only for custom styles.
        /// </summary>
        void UpdateLabelStyle()
        {
            if (LabelManager.SelectedLabels.Count > 0)
            {
                // Keeps a list of the selected labels for the segment font appliers.
                selectedLabelsCore = LabelManager.SelectedLabels.Cast<IWizLabel>().ToList();
                foreach (WizLabel label in LabelManager.SelectedLabels)
                {
                    object parent = label.Parent;
                    // Only BarSegment, ISeries and DataSet parents are collected as segments.
                    // Other segment kinds still count as selected labels for fonts.
                    if (parent != null && (parent is BarSegment || parent is ISeries || parent is DataSets.DataSet))
                    {
                        allSegmentsCore.Add(parent);
                        segmentsFromLabelsCore = true;
                    }
                }
            }
            else
            {
                // Without labels the policy's selected segments are used, and their labels are
                // gathered for the font multiselect.
                allSegmentsCore = chartPolicy.SelectedSegments;
                segmentsFromLabelsCore = false;

                // The first element's type picks the loop. Each foreach casts every element to
                // that type, so all elements must share it or an InvalidCastException is thrown.
                // An empty list falls to the last loop, which runs zero times.
                if (allSegmentsCore.Count > 0 && allSegmentsCore[0] is DataPointSeries)
                {
                    foreach (DataPointSeries modelSeries in allSegmentsCore)
                    {
                        selectedLabelsCore.Add(modelSeries.Label);
                    }
                }
                else if (allSegmentsCore.Count > 0 && allSegmentsCore[0] is PieSeries)
                {
                    foreach (PieSeries series in allSegmentsCore)
                    {
                        selectedLabelsCore.Add(series.Label);
                    }
                }
                else if (allSegmentsCore.Count > 0 && allSegmentsCore[0] is AreaSeries)
                {
                    foreach (AreaSeries series in allSegmentsCore)
                    {
                        selectedLabelsCore.Add(series.Label);
                    }
                }
                else
                {
                    foreach (DataPointSegment segment in allSegmentsCore)
                    {
                        selectedLabelsCore.Add((IWizLabel)segment.Label);
                    }
                }
            }

            // An explicit cast, so a policy that returns another multiselect type throws here.
            styleMultiselectSegmentCore = (AreaStyleMuliselect)chartPolicy.GetSegmentsStyle(allSegmentsCore);
            SegmentFontMultiselect = chartPolicy.GetFont(selectedLabelsCore);
        }

        /// <summary>
        /// Requires styleMultiselectSegmentCore from the last Update, which exists only after a
        /// custom-style selection. The color is marked custom before it is applied.
        /// </summary>
        public void SegmentColorApply(WizColor color)
        {
            styleMultiselectSegmentCore.SetColor(color, true);

            // Bubble segments are styled through the series interface. Both paths use the
            // collected segments.
            if (!(chartPolicy is BubbleChartPolicy))
            {
                ((ICustomSegmentStyle)chartPolicy).ApplyStyleToSegments(allSegmentsCore, styleMultiselectSegmentCore, ApplyStyleOptions.UseColor);
            }
            else
            {
                ((ICustomSeriesStyle)chartPolicy).ApplyStyleToSeries(allSegmentsCore, styleMultiselectSegmentCore, ApplyStyleOptions.UseColor, false);
            }

            OnModelChanged(null);
        }

        /// <summary>
        /// Clears or sets the custom flag, restores the automatic color when switching to auto, and
        /// then applies only the color through the policy-specific interface.
        /// </summary>
        public void SegmentColorIsAutoApply(bool isAuto)
        {
            styleMultiselectSegmentCore.IsColorCustom = !isAuto;
            if (isAuto) styleMultiselectSegmentCore.SetAutoColor();

            if (!(chartPolicy is BubbleChartPolicy))
            {
                (chartPolicy as ICustomSegmentStyle).ApplyStyleToSegments(allSegmentsCore, styleMultiselectSegmentCore, ApplyStyleOptions.UseColor);
            }
            else
            {
                (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSegmentsCore, styleMultiselectSegmentCore, ApplyStyleOptions.UseColor, false);
            }
            OnModelChanged(null);
        }

        /// <summary>
        /// The private font appliers share one sequence: apply to the cached labels, tell the label
        /// manager the labels changed, and record an undo entry. Font name changes use
        /// Set_Font_Name, and color or style changes use Font_Change.
        /// </summary>
        private void SegmentFontColorApply(FontMultiselect font)
        {
            chartPolicy.ApplyFontColor(selectedLabelsCore, font);
            chartPolicy.LabelManager.OnLabelsChanged();
            Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Font_Change);
            OnModelChanged(null);
        }

        private void SegmentFontStyleApply(FontMultiselect font)
        {
            chartPolicy.ApplyFontStyle(selectedLabelsCore, font);
            chartPolicy.LabelManager.OnLabelsChanged();
            Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Font_Change);
            OnModelChanged(null);
        }

        private void SegmentAsianFontApply(FontMultiselect font)
        {
            chartPolicy.ApplyAsianFont(selectedLabelsCore, font);
            chartPolicy.LabelManager.OnLabelsChanged();
            Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Set_Font_Name);
            OnModelChanged(null);
        }

        private void SegmentLatinFontApply(FontMultiselect font)
        {
            chartPolicy.ApplyLatinFont(selectedLabelsCore, font);
            chartPolicy.LabelManager.OnLabelsChanged();
            Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Set_Font_Name);
            OnModelChanged(null);
        }

        /// <summary>
        /// No setter step here. It pushes whatever border the segment multiselect already holds,
        /// which callers edit through SegmentBorderAreaStyle.
        /// </summary>
        public void SegmentBorderApply()
        {
            if (chartPolicy is BubbleChartPolicy)
            {
                (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSegmentsCore, styleMultiselectSegmentCore, ApplyStyleOptions.UseBorder | ApplyStyleOptions.UseBorderColor | ApplyStyleOptions.UseBorderStyle, false);
            }
            else
            {
                (chartPolicy as ICustomSegmentStyle).ApplyStyleToSegments(allSegmentsCore, styleMultiselectSegmentCore, ApplyStyleOptions.UseBorder | ApplyStyleOptions.UseBorderColor | ApplyStyleOptions.UseBorderStyle);
            }
            OnModelChanged(null);
        }

        public void SegmentBorderIsAutoApply(bool isAuto)
        {
            // Switching to auto clears the custom flag and resets the border before it is applied.
            styleMultiselectSegmentCore.Border.IsCustom = !isAuto;
            if (isAuto) styleMultiselectSegmentCore.Border.Reset();

            if (chartPolicy is BubbleChartPolicy)
            {
                (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSegmentsCore, styleMultiselectSegmentCore, ApplyStyleOptions.UseBorder | ApplyStyleOptions.UseBorderColor | ApplyStyleOptions.UseBorderStyle, false);
            }
            else
            {
                (chartPolicy as ICustomSegmentStyle).ApplyStyleToSegments(allSegmentsCore, styleMultiselectSegmentCore, ApplyStyleOptions.UseBorder | ApplyStyleOptions.UseBorderColor | ApplyStyleOptions.UseBorderStyle);
            }
            OnModelChanged(null);
        }

        /// <summary>
        /// Restores the label of each collected segment. XY charts take the label from
        /// DataPointSeries, other charts from DataPointSegment, so allSegmentsCore must hold those
        /// types.
        /// </summary>
        private void RestoreLabels()
        {
            foreach (ICustomStyle selectedStyle in allSegmentsCore)
            {
                IWizLabel label;
                if (chartPolicy is XYChartPolicy)
                {
                    label = ((DataPointSeries)selectedStyle).Label;
                }
                else
                {
                    label = ((DataPointSegment)selectedStyle).Label;
                }
                label.Restore();
                if (segmentsFromLabelsCore)
                {
                    label.Selected = true;
                }
            }
          
            // Selected state was put back on each label above, so the manager's collection is
            // rebuilt once, after the loop.
            if (segmentsFromLabelsCore)
            {
                LabelManager.RefreshSelectedLabelsCollection();
            }
            
            // The chart is recalculated before the undo entry is recorded.
            chartPolicy.RecalculateChart();
            Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Restore_Label);
            OnModelChanged(null);
        }

        public void SegmentPatternIsAutoApply(bool isAuto)
        {
            styleMultiselectSegmentCore.IsPatternCustom = !isAuto;
            if (isAuto) styleMultiselectSegmentCore.SetAutoPattern();

            // Bubble charts return early after their own apply call, so the segment interface is
            // used only for other charts.
            if (chartPolicy is BubbleChartPolicy)
            {
                (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSegmentsCore, styleMultiselectSegmentCore, ApplyStyleOptions.UsePattern, false);
                OnModelChanged(null);
                return;
            }

            (chartPolicy as ICustomSegmentStyle).ApplyStyleToSegments(allSegmentsCore, styleMultiselectSegmentCore, ApplyStyleOptions.UsePattern);
            OnModelChanged(null);
        }

        /// <summary>
        /// Marks the pattern as custom, then applies only the pattern.
        /// </summary>
        public void SegmentPatternApply(PatternStyle pattern)
        {
            styleMultiselectSegmentCore.SetPattern(pattern, true);

            if (!(chartPolicy is BubbleChartPolicy))
            {
                (chartPolicy as ICustomSegmentStyle).ApplyStyleToSegments(allSegmentsCore, styleMultiselectSegmentCore, ApplyStyleOptions.UsePattern);
            }
            else
            {
                (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSegmentsCore, styleMultiselectSegmentCore, ApplyStyleOptions.UsePattern, false);
            }

            OnModelChanged(null);
        }

        /// <summary>
        /// Fills the series collections and the matching multiselect. Update calls it in all three
        /// style branches. Labels are used when any are selected, otherwise the policy's selection.
        /// </summary>
        public void SetSeriesStyle()
        {
            ArrayList selectedParents = new ArrayList();
            if (LabelManager.SelectedLabels.Count > 0)
            {
                foreach (WizLabel label in LabelManager.SelectedLabels)
                {
                    object parent = label.Parent;
                    // Unlike Update, labels with unsupported parents are skipped here instead of
                    // invalidating.
                    if (parent == null || !(parent is ISegment || parent is ISeries))
                        continue;

                    if (parent is LineSegment)
                        selectedParents.Add((label.Parent as ISegment).Series);
                    else
                        selectedParents.Add(parent);
                }

                // Data-set policies leave seriesFirstCore null, so the data-set branch at the end
                // is taken.
                if (!(chartPolicy is IDataSets))
                    seriesFirstCore = (IStyle)selectedParents[0];

                foreach (ISelectable item in selectedParents)
                {
                    // A bar segment stands for its series, added once and only when that series
                    // has a custom style. ISeries items are added as they are.
                    if (item is IBarSegment)
                    {
                        IBarSegment barSegment = item as IBarSegment;
                        if (barSegment.Series is ICustomStyle && !allSeriesCore.Contains(barSegment.Series))
                            allSeriesCore.Add(barSegment.Series);
                    }
                    else if (item is ISeries)
                    {
                        allSeriesCore.Add(item);
                    }
                }

                // Each data set is added once for every collected series whose DataSetKey equals
                // its Name. Example: two series keyed to the same data set add it twice.
                if (chartPolicy is XYChartPolicy)
                {
                    foreach (DataSets.DataSet dataSet in ((XYChartPolicy)chartPolicy).dataSets)
                    {
                        foreach (ISeries model in allSeriesCore)
                        {
                            if (model is DataPointSeries && ((DataPointSeries)model).DataSetKey == dataSet.Name)
                            {
                                selectedDataSetsCore.Add(dataSet);
                            }
                        }
                    }
                }
            }
            else
            {
                // Without labels the policy's selected series and, for XY charts, its selected
                // data sets are used. Both can be null when nothing applies.
                seriesFirstCore = chartPolicy.SelectedSeries.Count > 0 ? (IStyle)chartPolicy.SelectedSeries[0] : null;
                allSeriesCore = chartPolicy.SelectedSeries.Count > 0 ? chartPolicy.SelectedSeries : null;
                selectedDataSetsCore = chartPolicy is XYChartPolicy ? ((XYChartPolicy)chartPolicy).SelectedDataSets : null;
            }

            if (seriesFirstCore is ICustomStyle)
            {
                if (chartPolicy is BubbleChartPolicy)
                {
                    // Bubble charts without data sets return here, leaving the series multiselect
                    // null and the series display properties unchanged.
                    if (!(chartPolicy as BubbleChartPolicy).UseDataSets)
                        return;

                    styleMultiselectsSeriesCore = (AreaStyleMuliselect)(chartPolicy as BubbleChartPolicy).GetDataSetsStyle(selectedDataSetsCore);
                    SeriesFontMultiselect = (chartPolicy as BubbleChartPolicy).GetDataSetsFont(selectedDataSetsCore);
                }
                else
                {
                    styleMultiselectsSeriesCore = (AreaStyleMuliselect)chartPolicy.GetSeriesStyle(allSeriesCore);
                    SeriesFontMultiselect = (FontMultiselect)chartPolicy.GetSeriesFont(allSeriesCore);
                }
                
                SeriesLineStyleIsVisible = false;
                SeriesMarkerStyleIsVisible = false;
                // The border style is the same multiselect object, so border edits made through
                // SeriesBorderStyle are what SeriesBorderApply sends.
                SeriesBorderStyle = styleMultiselectsSeriesCore;
                SeriesBorderIsVisible = true;
                SeriesBorderIsAuto = !styleMultiselectsSeriesCore.Border.IsCustom;
                SeriesColorIsAuto = !styleMultiselectsSeriesCore.IsColorCustom;
                // The series color shows only when series coloring is allowed or the color is
                // custom.
                SeriesColor = IsSeriesColoringAllowed || styleMultiselectsSeriesCore.IsColorCustom ? styleMultiselectsSeriesCore.Color : null;
                SeriesPatternIsVisible = true;
                SeriesPatternIsAuto = !styleMultiselectsSeriesCore.IsPatternCustom;
                SeriesPatternForeColor = GetPatternColor(styleMultiselectsSeriesCore.Color, styleMultiselectsSeriesCore.IsColorCustom, styleMultiselectsSeriesCore.IsPatternCustom, IsSeriesColoringAllowed);
                // Example: a bar chart in ByBar mode with a non-custom pattern gives a null
                // pattern.
                SeriesPattern = styleMultiselectsSeriesCore.IsPatternCustom || IsSeriesColoringAllowed ? styleMultiselectsSeriesCore.Pattern : null;
            }
            else if (seriesFirstCore is ISeriesLineStyle)
            {
                // Line styles have no border or pattern. The color feeds the line and marker
                // previews as well.
                scatterLineMultiselectCore = (SeriesLineStyleMultiselect)chartPolicy.GetSeriesStyle(allSeriesCore);
                SeriesBorderIsVisible = false;
                SeriesPatternIsVisible = false;

                SeriesColor = scatterLineMultiselectCore.Color;
                SeriesColorIsAuto = !scatterLineMultiselectCore.ColorIsCustom;

                SeriesLineStyleIsVisible = true;
                SeriesLineStyleColor = scatterLineMultiselectCore.Color;
                // Markers are hidden when the first collected series is a NetLineSeries.
                SeriesMarkerStyleIsVisible = !(allSeriesCore[0] is NetLineSeries);
                SeriesMarkerDisplayColor = scatterLineMultiselectCore.Color;
                SeriesFontIsVisible = true;
                SeriesFontMultiselect = chartPolicy.GetSeriesFont(allSeriesCore);
            }
            else if (chartPolicy is IDataSets && selectedDataSetsCore.Count > 0)
            {
                SeriesBorderIsVisible = false;
                SeriesPatternIsVisible = false;
                // The data-set style comes from GetSegmentsStyle with the data sets and is cast to
                // DataSetStyleMultiselect.
                dataSetMultiselectCore = (DataSetStyleMultiselect)chartPolicy.GetSegmentsStyle(selectedDataSetsCore);

                SeriesColor = dataSetMultiselectCore.Series.Color;
                SeriesColorIsAuto = !dataSetMultiselectCore.Series.ColorIsCustom;
                SeriesLineStyleIsVisible = true;
                SeriesMarkerStyleIsVisible = true;
                SeriesFontIsVisible = true;
                SeriesFontMultiselect = (chartPolicy as XYChartPolicy).GetDataSetsFont(selectedDataSetsCore);
            }
        }

        /// <summary>
        /// Applies only the border flags. The last argument is true only for bubble charts, a rule
        /// the other series appliers also follow.
        /// </summary>
        public void SeriesBorderIsAutoApply(bool isAuto)
        {
            styleMultiselectsSeriesCore.Border.IsCustom = !isAuto;
            if (isAuto) styleMultiselectsSeriesCore.Border.Reset();

            if (chartPolicy is BubbleChartPolicy)
                (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSeriesCore, styleMultiselectsSeriesCore, ApplyStyleOptions.UseBorder | ApplyStyleOptions.UseBorderColor | ApplyStyleOptions.UseBorderStyle, true);
            else
                (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSeriesCore, styleMultiselectsSeriesCore, ApplyStyleOptions.UseBorder | ApplyStyleOptions.UseBorderColor | ApplyStyleOptions.UseBorderStyle, false);
            OnModelChanged(null);
        }

        /// <summary>
        /// Two separate checks. A custom style sends the font to data sets for bubble charts and to
        /// series otherwise. Then a line style sends it to series, or else a data-set policy sends
        /// it to data sets.
        /// </summary>
        public void SeriesFontApply(FontMultiselect font)
        {
            if (styleFirstCore is ICustomStyle)
            {
                if (chartPolicy is BubbleChartPolicy)
                {
                    (chartPolicy as XYChartPolicy).ApplyFontToDataSets(selectedDataSetsCore, font);
                }
                else
                {
                    chartPolicy.ApplyFontToSeries(allSeriesCore, font);
                }
            }

            if (styleFirstCore is ISeriesLineStyle)
            {
                chartPolicy.ApplyFontToSeries(allSeriesCore, font);
            }
            else if (chartPolicy is IDataSets)
            {
                (chartPolicy as XYChartPolicy).ApplyFontToDataSets(selectedDataSetsCore, font);
            }

            // Each path ends with a recalculation and a Font_Change undo entry.
            chartPolicy.RecalculateChart();
            Session.UndoStack.Add(chartPolicy, UndoOperationEnum.Font_Change);
            OnModelChanged(null);
        }

        public void SeriesPatternIsAutoApply(bool isAuto)
        {
            styleMultiselectsSeriesCore.IsPatternCustom = !isAuto;
            if (isAuto) styleMultiselectsSeriesCore.SetAutoPattern();

            if (chartPolicy is BubbleChartPolicy)
            {
                (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSeriesCore, styleMultiselectsSeriesCore, ApplyStyleOptions.UsePattern, true);
            }
            else
                (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSeriesCore, styleMultiselectsSeriesCore, ApplyStyleOptions.UsePattern, false);
            OnModelChanged(null);
        }

        /// <summary>
        /// Dispatches on the same style kinds that SetSeriesStyle used. Only the custom-style path
        /// restores an automatic color itself. The line and data-set paths recalculate and record
        /// undo through the controller.
        /// </summary>
        public void SeriesColorIsAutoApply(bool isAuto)
        {
            if (styleFirstCore is ICustomStyle)
            {
                styleMultiselectsSeriesCore.IsColorCustom = !isAuto;
                if (isAuto) styleMultiselectsSeriesCore.SetAutoColor();

                if (chartPolicy is BubbleChartPolicy)
                    (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSeriesCore, styleMultiselectsSeriesCore, ApplyStyleOptions.UseColor, true);
                else
                    (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSeriesCore, styleMultiselectsSeriesCore, ApplyStyleOptions.UseColor, false);
            }
            else if (styleFirstCore is ISeriesLineStyle)
            {
                // Only the custom flag is flipped, then the color option is applied.
                scatterLineMultiselectCore.ColorIsCustom = !isAuto;
                chartPolicy.ApplyStyleToSeries(allSeriesCore, scatterLineMultiselectCore, ApplyStyleOptions.UseColor);
                CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Color);
            }
            else if (chartPolicy is IDataSets)
            {
                // Data sets use the ApplyAutoColor option instead of UseColor.
                dataSetMultiselectCore.Series.ColorIsCustom = !isAuto;
                (chartPolicy as IScatterChart).ApplyStyleToSeries(selectedDataSetsCore, dataSetMultiselectCore, ApplyStyleOptions.ApplyAutoColor);
                CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Color);
            }

            OnModelChanged(null);
        }

        public void SeriesPatternApply(PatternStyle pattern)
        {
            styleMultiselectsSeriesCore.SetPattern(pattern, true);

            if (chartPolicy is BubbleChartPolicy)
                (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSeriesCore, styleMultiselectsSeriesCore, ApplyStyleOptions.UsePattern, true);
            else
                (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSeriesCore, styleMultiselectsSeriesCore, ApplyStyleOptions.UsePattern, false);
            OnModelChanged(null);
        }

        /// <summary>
        /// Sends the automatic marker style option for line styles or data sets, then recalculates
        /// and records undo.
        /// </summary>
        public void SeriesMarkerIsCustomApply()
        {
            if (styleFirstCore is ISeriesLineStyle)
            {
                chartPolicy.ApplyStyleToSeries(allSeriesCore, scatterLineMultiselectCore, ApplyStyleOptions.ApplyMarkerAutoStyle);
                CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Marker_Style);
            }
            else if (chartPolicy is IDataSets)
            {
                (chartPolicy as IScatterChart).ApplyStyleToSeries(selectedDataSetsCore, dataSetMultiselectCore, ApplyStyleOptions.ApplyMarkerAutoStyle);
                CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Marker_Style);
            }

            OnModelChanged(null);
        }

        /// <summary>
        /// Line counterpart of SeriesMarkerIsCustomApply, using the automatic line style option.
        /// </summary>
        public void SeriesLineIsCustomApply()
        {
            if (styleFirstCore is ISeriesLineStyle)
            {
                chartPolicy.ApplyStyleToSeries(allSeriesCore, scatterLineMultiselectCore, ApplyStyleOptions.ApplyLineAutoStyle);
                CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Line_Style);
            }
            else if (chartPolicy is IDataSets)
            {
                (chartPolicy as IScatterChart).ApplyStyleToSeries(selectedDataSetsCore, dataSetMultiselectCore, ApplyStyleOptions.ApplyLineAutoStyle);
                CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Line_Style);
            }

            OnModelChanged(null);
        }

        /// <summary>
        /// Data-set policies are checked first here, unlike the other series appliers.
        /// </summary>
        public void SeriesMarkerStyleApply(MarkerStyleEnum? markerType, float? markerSize)
        {
            if (chartPolicy is IDataSets)
            {
                dataSetMultiselectCore.Series.Marker.Style = markerType;
                (chartPolicy as IScatterChart).ApplyStyleToSeries(selectedDataSetsCore, dataSetMultiselectCore, ApplyStyleOptions.UseMarkerStyle | ApplyStyleOptions.UseMarkerSize);
                CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Marker_Style);
            }
            else if (styleFirstCore is ISeriesLineStyle)
            {
                // Style and size are applied in two separate calls, each with its own option flag.
                scatterLineMultiselectCore.Marker.Style = markerType;
                chartPolicy.ApplyStyleToSeries(allSeriesCore, scatterLineMultiselectCore, ApplyStyleOptions.UseMarkerStyle);
                scatterLineMultiselectCore.Marker.Size = markerSize;
                chartPolicy.ApplyStyleToSeries(allSeriesCore, scatterLineMultiselectCore, ApplyStyleOptions.UseMarkerSize);
                CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Marker_Style);
            }
            OnModelChanged(null);
        }

        /// <summary>
        /// Line-style changes push a new undo entry. Data-set changes use the controller's merge
        /// variant instead.
        /// </summary>
        public void SeriesMarkerSizeApply(float? markerSize)
        {
            if (styleFirstCore is ISeriesLineStyle)
            {
                scatterLineMultiselectCore.Marker.Size = markerSize;
                chartPolicy.ApplyStyleToSeries(allSeriesCore, scatterLineMultiselectCore, ApplyStyleOptions.UseMarkerSize);
                CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Marker_Size);
            }
            else if (chartPolicy is IDataSets)
            {
                dataSetMultiselectCore.Series.Marker.Size = markerSize;
                (chartPolicy as IScatterChart).ApplyStyleToSeries(selectedDataSetsCore, dataSetMultiselectCore, ApplyStyleOptions.UseMarkerSize);
                CP.Controller.RecalculateAndMergeUndoStack(UndoOperationEnum.Apply_Marker_Size);
            }
            OnModelChanged(null);
        }

        /// <summary>
        /// Same split as the marker size method: push for line styles, merge for data sets.
        /// </summary>
        public void SeriesLineWidthApply(float? width)
        {
            if (styleFirstCore is ISeriesLineStyle)
            {
                scatterLineMultiselectCore.Line.Width = width;
                chartPolicy.ApplyStyleToSeries(allSeriesCore, scatterLineMultiselectCore, ApplyStyleOptions.UseLineWidth);
                CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Line_Width);
            }
            else if (chartPolicy is IDataSets)
            {
                dataSetMultiselectCore.Series.Line.Width = width;
                (chartPolicy as IScatterChart).ApplyStyleToSeries(selectedDataSetsCore, dataSetMultiselectCore, ApplyStyleOptions.UseLineWidth);
                CP.Controller.RecalculateAndMergeUndoStack(UndoOperationEnum.Apply_Line_Width);
            }
            OnModelChanged(null);
        }

        /// <summary>
        /// For data sets the line width option is sent together with the dash style.
        /// </summary>
        public void SeriesLineDashStyleApply(System.Drawing.Drawing2D.DashStyle? dashStyle)
        {
            if (styleFirstCore is ISeriesLineStyle)
            {
                scatterLineMultiselectCore.Line.Style = dashStyle;
                chartPolicy.ApplyStyleToSeries(allSeriesCore, scatterLineMultiselectCore, ApplyStyleOptions.UseLineStyle);
                CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Line_Style);
            }
            else if (chartPolicy is IDataSets)
            {
                dataSetMultiselectCore.Series.Line.Style = dashStyle;
                (chartPolicy as IScatterChart).ApplyStyleToSeries(selectedDataSetsCore, dataSetMultiselectCore, ApplyStyleOptions.UseLineStyle | ApplyStyleOptions.UseLineWidth);
                CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Line_Style);
            }
            OnModelChanged(null);
        }

        /// <summary>
        /// Pushes the border currently held by the series multiselect, with no setter step.
        /// </summary>
        public void SeriesBorderApply()
        {
            if (chartPolicy is BubbleChartPolicy)
                (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSeriesCore, styleMultiselectsSeriesCore, ApplyStyleOptions.UseBorder | ApplyStyleOptions.UseBorderColor | ApplyStyleOptions.UseBorderStyle, true);
            else
                (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSeriesCore, styleMultiselectsSeriesCore, ApplyStyleOptions.UseBorder | ApplyStyleOptions.UseBorderColor | ApplyStyleOptions.UseBorderStyle, false);
            OnModelChanged(null);
        }

        /// <summary>
        /// Dispatches on the same style kinds as SeriesColorIsAutoApply. The custom path marks the
        /// color custom through SetColor. The line path sets the color and the custom flag
        /// directly.
        /// </summary>
        public void SeriesColorApply(WizColor color)
        {
            if (styleFirstCore is ICustomStyle)
            {
                styleMultiselectsSeriesCore.SetColor(color, true);

                if (chartPolicy is BubbleChartPolicy)
                    (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSeriesCore, styleMultiselectsSeriesCore, ApplyStyleOptions.UseColor, true);
                else
                    (chartPolicy as ICustomSeriesStyle).ApplyStyleToSeries(allSeriesCore, styleMultiselectsSeriesCore, ApplyStyleOptions.UseColor, false);
            }
            else if (styleFirstCore is ISeriesLineStyle)
            {
                scatterLineMultiselectCore.Color = color;
                scatterLineMultiselectCore.ColorIsCustom = true;
                chartPolicy.ApplyStyleToSeries(allSeriesCore, scatterLineMultiselectCore, ApplyStyleOptions.UseColor);
                CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Color);
            }
            else if (chartPolicy is IDataSets)
            {
                dataSetMultiselectCore.Series.Color = color;

                (chartPolicy as IScatterChart).ApplyStyleToSeries(selectedDataSetsCore, dataSetMultiselectCore, ApplyStyleOptions.UseColor);
                CP.Controller.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Color);
            }
            OnModelChanged(null);
        }

        /// <summary>
        /// True only for bar charts in ByBar mode.
        /// </summary>
        protected bool IsBarColoringAllowed => chartPolicy is BarChartPolicy && (chartPolicy as BarChartPolicy).ColoringMode == ColoringMode.ByBar;
        /// <summary>
        /// Non-bar charts always allow series coloring. Bar charts allow it in AfterSort or
        /// BeforeSort mode, so ByBar gives false.
        /// </summary>
        protected bool IsSeriesColoringAllowed => !(chartPolicy is BarChartPolicy) || ((chartPolicy as BarChartPolicy).ColoringMode == ColoringMode.AfterSort || (chartPolicy as BarChartPolicy).ColoringMode == ColoringMode.BeforeSort);

        /// <summary>
        /// Example: coloring not allowed, color not custom, pattern custom gives
        /// DefaultPatternColor. If coloring is allowed or the color is custom, the color itself is
        /// returned. Otherwise the result is null.
        /// </summary>
        protected WizColor GetPatternColor(WizColor color, bool isCustomColor, bool isCustomPattern, bool isColoringAllowed)
        {
            if (isColoringAllowed || isCustomColor)
                return color;
            if (!isCustomColor && isCustomPattern)
                return WizColor.DefaultPatternColor;
            return null;
        }
    }
}
