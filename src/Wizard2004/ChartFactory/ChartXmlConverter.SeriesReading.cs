/*
 * Restores a chart series from its XML element, reading attributes through an XPathNavigator and
 * applying only those that are present and non-empty. DeserializeSeries works in a fixed order:
 * visibility, name and row index, then data-table settings, then line or net-line conversion, axis
 * assignment, type-specific styling, data-table labels, segments, the series label and finally the
 * font, whose result it returns. The conversions replace the series object in the chart, so every
 * step after them works on the reloaded series. DeserializeOtherSeriesSegments restores segment
 * settings for a stacked bar series flagged as the other series. It relies on that flag already
 * having been read by DeserializeSeries.
 */
namespace ChartFactory {

    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Xml;
    using System.Xml.XPath;
    using System.Xml.Xsl;

    using Wizard2004;

    public partial class ChartXmlConverter {
        /// <summary>
        /// Throws ArgumentNullException for a null series or navigator. Malformed values throw from
        /// XmlConvert or Enum.Parse instead of being skipped. Returns true only when the first font
        /// child sets at least one font property, since that is the value of the last step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool DeserializeSeries(BarBubbleScatterChartPolicy chart, Series series, XPathNavigator seriesNav) {
            string str;
            if (series == null) {
                throw new ArgumentNullException("series", "Series not found");
            }
            if (seriesNav == null) {
                throw new ArgumentNullException("seriesNav", "");
            }
            str = XPathHelper.GetAttribute(seriesNav, "visible", string.Empty);
            if (str != string.Empty) {
                series.Visible = XmlConvert.ToBoolean(str);
            }
            str = seriesNav.GetAttribute("visible", string.Empty);
            if (str != string.Empty) {
                series.Visible = XmlConvert.ToBoolean(str);
            }
            str = XPathHelper.GetAttribute(seriesNav, "name", string.Empty);
            if (str != string.Empty) {
                series.Name = str;
            }
            // RowIndex must be read here because the conversions and the Y2 axis assignment below
            // find the series in the chart by this index.
            str = seriesNav.GetAttribute("row_index", string.Empty);
            if (str != string.Empty) {
                series.RowIndex = XmlConvert.ToInt32(str);
            }
            // The totals text, the auto-total flag and the number format are only read when a
            // data_table attribute is present. Without it they keep their existing values.
            str = XPathHelper.GetAttribute(seriesNav, "data_table", string.Empty);
            if (str != string.Empty) {
                // Enum.Parse is case-sensitive here and throws ArgumentException for a name that
                // is not a DataTableFormatEnum member.
                series.DataTableFormat = (DataTableFormatEnum)Enum.Parse(typeof(DataTableFormatEnum), str);
                str = seriesNav.GetAttribute("entry_total_str", string.Empty);
                if (str != string.Empty) {
                    series.DataTableEntry.TotalText = str;
                }
                str = seriesNav.GetAttribute("entry_total", string.Empty);
                if (str != string.Empty) {
                    series.DataTableEntry.AutoTotal = XmlConvert.ToBoolean(str);
                }
                XPathNodeIterator iterator7 = seriesNav.Select("number_format");
                IDataTable table = chart as IDataTable;
                // The default comes from the series' table format combined with the chart's table
                // number format. It is cloned so that ReadFormatProperties edits only the series'
                // copy, which keeps defaultNumberFormat intact for the Equals comparison below.
                NumberFormat defaultNumberFormat = DataTableEntry.GetDefaultNumberFormat(series.DataTableFormat, table.DataTableNumberFormat);
                series.DataTableEntry.NumberFormat = (NumberFormat)defaultNumberFormat.Clone();
                // Only the first number_format child is read. The entry counts as custom when
                // ReadFormatProperties returns true, or when the read values no longer equal the
                // default. With no number_format child, the cloned default stays and
                // IsCustomNumberFormat is left as it was.
                if (iterator7.MoveNext() && (iterator7.Current != null)) {
                    if (this.ReadFormatProperties(series.DataTableEntry.NumberFormat, iterator7.Current)) {
                        series.DataTableEntry.IsCustomNumberFormat = true;
                    }
                    else if (!series.DataTableEntry.NumberFormat.Equals(defaultNumberFormat)) {
                        series.DataTableEntry.IsCustomNumberFormat = true;
                    }
                }
            }
            // ConvertToLineSeries replaces the series stored at RowIndex, so the local variable is
            // reloaded from chart.Series. All later styling then lands on the new line series.
            // keepStyle is true only for a line chart that uses markers only.
            str = seriesNav.GetAttribute("is_line", string.Empty);
            if ((str != string.Empty) && XmlConvert.ToBoolean(str)) {
                ISeriesDisplay display = chart as ISeriesDisplay;
                if (display != null) {
                    bool keepStyle = false;
                    ILineChart lineChart = chart as ILineChart;
                    if (lineChart != null) {
                        keepStyle = lineChart.UseMarkersOnly;
                    }
                    display.ConvertToLineSeries(series.RowIndex, keepStyle);
                    series = (Series)chart.Series[series.RowIndex];
                }
            }
            // Works like the line conversion above: the chart swaps in a net-line series at the
            // same RowIndex, and the local reference is refreshed to point at it.
            str = seriesNav.GetAttribute("is_net_line", string.Empty);
            if (!((str == string.Empty) || !XmlConvert.ToBoolean(str))) {
                ISeriesAsNetLine line = chart as ISeriesAsNetLine;
                if (line != null) {
                    line.ConvertToNetLineSeries(series.RowIndex);
                    series = (Series)chart.Series[series.RowIndex];
                }
            }
            // Only the value Y2Axis moves the series to the secondary axis. Any other valid
            // AxisType name leaves the axis unchanged, while an unknown name throws from
            // Enum.Parse.
            str = seriesNav.GetAttribute("axis_type", string.Empty);
            if (!((str == string.Empty) || (((AxisType)Enum.Parse(typeof(AxisType), str)) != AxisType.Y2Axis))) {
                ILinearY2Axis axis = chart as ILinearY2Axis;
                if (axis != null) {
                    axis.SetSeriesAxis(series.RowIndex, DimensionEnum.Y2);
                }
            }
            // The fill attribute is an index that GetPatternByDisplayOrderUI maps into
            // WizardPatterns, not a pattern name. Each Border child is loaded in document order
            // into the same Border object. Its default width comes from the chart's segment border
            // line style.
            ICustomStyle customStyle = series as ICustomStyle;
            if (customStyle != null) {
                WizColor color = this.ReadColor(seriesNav, "color");
                if (color != null) {
                    customStyle.SetColor(color, true);
                }
                str = seriesNav.GetAttribute("fill", string.Empty);
                if (str != string.Empty) {
                    customStyle.SetPattern((PatternStyle)GetPatternByDisplayOrderUI(PatternStyle.WizardPatterns, XmlConvert.ToInt32(str)), true);
                }
                XPathNodeIterator iterator2 = seriesNav.SelectChildren("Border", string.Empty);
                while (iterator2.MoveNext()) {
                    this.LoadBorder(customStyle.Style.Border, iterator2.Current, GetLineStyleWidth(chart.ChartAppearance.ChartLines.SegmentBorder));
                }
            }
            // The dash style is read before the width, and each SetLine call passes the current
            // value of the other property, so both survive. A Width attribute is taken as-is. Only
            // when it is absent is line_width read and converted from HiMetric units to pixels.
            ISeriesLineStyle lineSeriesStyle = series as ISeriesLineStyle;
            if (lineSeriesStyle != null) {
                WizColor color = this.ReadColor(seriesNav, "line_color");
                if (color != null) {
                    lineSeriesStyle.SeriesStyle.SetColor(color, true);
                }
                str = seriesNav.GetAttribute("line_dashed", string.Empty);
                if (str != string.Empty) {
                    DashStyle dash1 = (DashStyle)Enum.Parse(typeof(DashStyle), str);
                    lineSeriesStyle.SeriesStyle.SetLine(dash1, lineSeriesStyle.SeriesStyle.LineWidth, true);
                }
                str = seriesNav.GetAttribute("Width", string.Empty);
                if (str != string.Empty) {
                    lineSeriesStyle.SeriesStyle.SetLine(lineSeriesStyle.SeriesStyle.LineDashStyle, XmlConvert.ToSingle(str), true);
                }
                else {
                    str = XPathHelper.GetAttribute(seriesNav, "line_width", string.Empty);
                    if (str != string.Empty) {
                        lineSeriesStyle.SeriesStyle.SetLine(lineSeriesStyle.SeriesStyle.LineDashStyle, Conv.HiMetricsToPixel(XmlConvert.ToSingle(str)), true);
                    }
                }
                // Setting the marker type also resets the size to that type's standard size.
                // marker_size is read afterwards and changes only the size, so a stored size wins.
                // Reversing these two reads would let the standard size overwrite it.
                str = seriesNav.GetAttribute("marker_type", string.Empty);
                if (str != string.Empty) {
                    MarkerStyleEnum marker = (MarkerStyleEnum)Enum.Parse(typeof(MarkerStyleEnum), str);
                    lineSeriesStyle.SeriesStyle.SetMarker(marker, MarkerStyle.GetStandardMarkerSize(marker), true);
                }
                str = seriesNav.GetAttribute("marker_size", string.Empty);
                if (str != string.Empty) {
                    lineSeriesStyle.SeriesStyle.SetMarker(lineSeriesStyle.SeriesStyle.MarkerType, XmlConvert.ToSingle(str), true);
                }
                str = seriesNav.GetAttribute("line_show", string.Empty);
                if (str != string.Empty) {
                    lineSeriesStyle.SeriesStyle.ShowLine = XmlConvert.ToBoolean(str);
                }
            }
            PieSeries series2 = series as PieSeries;
            if (series2 != null) {
                // A pie series' is_explode attribute is stored as its IsHighlighted flag.
                str = seriesNav.GetAttribute("is_explode", string.Empty);
                if (str != string.Empty) {
                    series2.IsHighlighted = XmlConvert.ToBoolean(str);
                }
            }
            // For an area series, the PropsAxis child whose AxisMode matches the chart's current Y
            // axis type is applied as a legacy template. The result replaces the chart's YAxis.
            // Only the first matching child is used.
            if (series is AreaSeries) {
                ILinearYAxis yAxis = chart as ILinearYAxis;
                if (yAxis != null) {
                    XPathNodeIterator iterator3 = seriesNav.Select(string.Format("PropsAxis[@AxisMode='{0}']", yAxis.YAxis.Type()));
                    if (iterator3.MoveNext()) {
                        yAxis.YAxis = (LinearAxis)this.ApplyLegacyTemplateOnAxis(yAxis.YAxis, iterator3.Current);
                    }
                }
            }
            // The four stacked bar attributes map onto sorting, position, other-series and
            // bar-width flags. The is_outlier value becomes IsOtherSeries, which
            // DeserializeOtherSeriesSegments later checks.
            StackedBarSeries stackedBarSeries = series as StackedBarSeries;
            if (stackedBarSeries != null) {
                str = seriesNav.GetAttribute("is_sorting_include", string.Empty);
                if (str != string.Empty) {
                    stackedBarSeries.IncludeInSort = XmlConvert.ToBoolean(str);
                }
                str = seriesNav.GetAttribute("is_sorting_positive", string.Empty);
                if (str != string.Empty) {
                    stackedBarSeries.ExcludedFromSortPosition = XmlConvert.ToInt32(str);
                }
                str = seriesNav.GetAttribute("is_outlier", string.Empty);
                if (str != string.Empty) {
                    stackedBarSeries.IsOtherSeries = XmlConvert.ToBoolean(str);
                }
                str = seriesNav.GetAttribute("is_unit", string.Empty);
                if (str != string.Empty) {
                    stackedBarSeries.UseAsBarWidths = XmlConvert.ToBoolean(str);
                }
            }
            // Bubble series reuse is_sorting_include, but read their position from
            // is_use_position_by_index and their normative-band flag from is_company.
            BubbleSeries bubbleSeries = series as BubbleSeries;
            if (bubbleSeries != null) {
                str = seriesNav.GetAttribute("is_sorting_include", string.Empty);
                if (str != string.Empty) {
                    bubbleSeries.IncludeInSort = XmlConvert.ToBoolean(str);
                }
                str = seriesNav.GetAttribute("is_use_position_by_index", string.Empty);
                if (str != string.Empty) {
                    bubbleSeries.ExcludedFromSortPosition = XmlConvert.ToInt32(str);
                }
                str = XPathHelper.GetAttribute(seriesNav, "is_outlier", string.Empty);
                if (str != string.Empty) {
                    bubbleSeries.Outlier = XmlConvert.ToBoolean(str);
                }
                str = seriesNav.GetAttribute("is_company", string.Empty);
                if (str != string.Empty) {
                    bubbleSeries.IncludeInNormativeBand = Conv.GetBoolean(str);
                }
            }
            // Read after a bubble's outlier flag, which sets both label flags.
            DataPointSeries series3 = series as DataPointSeries;
            if (series3 != null) {
                str = seriesNav.GetAttribute("label_x_value", string.Empty);
                if (str != string.Empty) {
                    series3.LabelIncludeXValue = Conv.GetBoolean(str);
                }
                str = seriesNav.GetAttribute("label_y_value", string.Empty);
                if (str != string.Empty) {
                    series3.LabelIncludeYValue = XmlConvert.ToBoolean(str);
                }
            }
            ScatterSeries scatterSeries = series as ScatterSeries;
            if (scatterSeries != null) {
                // The SeriesLine attribute is passed unparsed to UpdateValue.
                str = seriesNav.GetAttribute("SeriesLine", string.Empty);
                if (str != string.Empty) {
                    scatterSeries.UpdateValue(str);
                }
            }
            // Each BorderArea child targets a label chosen by its OnQ_Type. Three fixed names go
            // to the header, bar totals and auto-total labels. HighLabel is ignored. Any other
            // name that is a key in DTSegmentList gets a new centered label. Children with no
            // OnQ_Type, or with an unknown key, are skipped.
            XPathNodeIterator iterator = seriesNav.SelectChildren("BorderArea", string.Empty);
            SortedList list = series.DTSegmentList;
            while (iterator.MoveNext()) {
                if (iterator.Current == null) {
                    continue;
                }
                str = iterator.Current.GetAttribute("OnQ_Type", string.Empty);
                if (str == string.Empty) {
                    continue;
                }
                if (str == "SeriesTotalLabel") {
                    // An empty header text is filled from GetDTHeaderText first, so the label has
                    // text before styling. The styling itself is only applied when the series
                    // shows a data table.
                    if (series.DataTableEntry.HeaderLabel.Text == "") {
                        series.DataTableEntry.HeaderLabel.Text = series.GetDTHeaderText();
                    }
                    if (series.DataTableFormat != DataTableFormatEnum.None) {
                        this.InitializeGenericLabelFromXPath(series.DataTableEntry.HeaderLabel, iterator.Current);
                    }
                }
                else if (str == "BarTotalsLabel") {
                    this.InitializeGenericLabelFromXPath(series.DataTableEntry.TotalLabel, iterator.Current);
                }
                else if (str == "SeriesLabel") {
                    this.InitializeGenericLabelFromXPath(series.DataTableEntry.AutoTotalLabel, iterator.Current);
                }
                else if ((str != "HighLabel") && list.ContainsKey(str)) {
                    DataTableEntry.DataTableValueEntry dataTableValueEntry = (DataTableEntry.DataTableValueEntry)list[str];
                    string text = dataTableValueEntry.Text;
                    double num13;
                    // The label text is reformatted only when the stored text parses as a double
                    // and a number format exists. For example, text "12.5" is replaced by the
                    // format's rendering of the entry's Value, while text "n/a" is kept unchanged.
                    if (((series.DataTableEntry != null) && double.TryParse(text, out num13)) && (series.DataTableEntry.NumberFormat != null)) {
                        text = series.DataTableEntry.NumberFormat.FormattedString(dataTableValueEntry.Value, true);
                    }
                    CenteredWizLabel label = new CenteredWizLabel(series.DataTableEntry.DataTableLabelType, dataTableValueEntry, text, WizColor.FieldColor, ContentAlignment.MiddleLeft);
                    this.InitializeGenericLabelFromXPath(label, iterator.Current);
                    dataTableValueEntry.Label = label;
                    if (list.Contains(str)) {
                        list.Remove(str);
                    }
                    list.Add(str, dataTableValueEntry);
                }
            }
            // Labelled entries from DTSegmentList are merged into ValueEntries, and entries
            // without a label are skipped. An existing entry with the same key takes over the
            // value, text, owner geometry and parent, but keeps its own label if it has one.
            // Otherwise a new entry is built from the segment entry. Because ValueEntries is a
            // SortedList, Add throws on a duplicate key, so an existing key is removed before the
            // re-add.
            SortedList valueEntries = series.DataTableEntry.ValueEntries;
            foreach (DataTableEntry.DataTableValueEntry entry in list.Values) {
                if (entry.Label == null) {
                    continue;
                }
                DataTableEntry.DataTableValueEntry entry2;
                if (valueEntries.ContainsKey(entry.Key)) {
                    entry2 = (DataTableEntry.DataTableValueEntry)valueEntries[entry.Key];
                    entry2.Value = entry.Value;
                    entry2.Text = entry.Text;
                    entry2.OwnerLocation = entry.OwnerLocation;
                    entry2.OwnerSize = entry.OwnerSize;
                    entry2.Parent = series.DataTableEntry;
                    if (entry2.Label == null) {
                        entry2.Label = entry.Label;
                    }
                    if (valueEntries.Contains(entry.Key)) {
                        valueEntries.Remove(entry.Key);
                    }
                }
                else {
                    entry2 = new DataTableEntry.DataTableValueEntry(entry, entry.Label, series.DataTableEntry);
                }
                valueEntries.Add(entry2.Key, entry2);
            }
            // Labels are recalculated only when at least one value entry exists. With zero
            // entries, the label layout is not recomputed here.
            if (valueEntries.Count > 0) {
                series.DataTableEntry.ValueEntries = valueEntries;
                chart.LabelManager.CalculateLabels();
            }
            XPathNodeIterator segmentIterator = seriesNav.SelectChildren("Bar", string.Empty);
            while (segmentIterator.MoveNext()) {
                // The Name attribute is the key into DisplaySegments for the segment being
                // restored.
                string segmentKey = segmentIterator.Current.GetAttribute("Name", string.Empty);
                this.LoadSegment((Segment)((OtherSeries)series).DisplaySegments[segmentKey], chart, segmentIterator.Current);
            }
            // The LabelStatus child with DisplayOrder Series_Label is preferred, with
            // Segment_Label used only when none exists. Only the first match is applied. Empty
            // label text is generated with SetLabelText before the stored styling is applied.
            ISeriesLabel seriesLabel = series as ISeriesLabel;
            if (seriesLabel != null) {
                XPathNodeIterator labelIterator = seriesNav.Select(string.Format("LabelStatus[@DisplayOrder='{0}']", LabelTypeEnum.Series_Label.ToString()));
                if (labelIterator.Count == 0) {
                    labelIterator = seriesNav.Select(string.Format("LabelStatus[@DisplayOrder='{0}']", LabelTypeEnum.Segment_Label.ToString()));
                }
                if (labelIterator.MoveNext()) {
                    if (seriesLabel.Label.Text == "") {
                        seriesLabel.SetLabelText();
                    }
                    this.InitializeGenericLabelFromXPath(seriesLabel.Label, labelIterator.Current);
                }
            }
            return this.DeserializeSeriesFont(series, seriesNav.SelectChildren("font", string.Empty));
        }

        /// <summary>
        /// Only the first element of the iterator is read. The method returns true if it sets any
        /// of the western name, Asian name, color or style. It returns false when there is no
        /// element or none of these is present. The style is parsed with Enum.Parse, which accepts
        /// combined flag names such as "Bold, Italic".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool DeserializeSeriesFont(Series series, XPathNodeIterator iterator) {
            bool flag = false;
            if (iterator.MoveNext()) {
                string attribute = iterator.Current.GetAttribute("font", string.Empty);
                if (attribute != string.Empty) {
                    series.CustomFont.WesternFontName = attribute;
                    flag = true;
                }
                attribute = iterator.Current.GetAttribute("font_cjk", string.Empty);
                if (attribute != string.Empty) {
                    series.CustomFont.AsianFontName = attribute;
                    flag = true;
                }
                WizColor color = this.ReadColor(iterator.Current, "fore_color");
                if (color != null) {
                    series.CustomFont.FontColor = color;
                    flag = true;
                }
                attribute = iterator.Current.GetAttribute("style", string.Empty);
                if (attribute != string.Empty) {
                    series.CustomFont.FontStyle = (FontStyle)Enum.Parse(typeof(FontStyle), attribute);
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Throws ArgumentNullException for null inputs, the same way DeserializeSeries does. It
        /// then returns at once unless the series is a stacked bar series with IsOtherSeries set,
        /// so on a fresh series it depends on DeserializeSeries having run first. Each Segment
        /// child's Priority attribute is the key into DisplaySegments for the segment passed to
        /// LoadSegment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DeserializeOtherSeriesSegments(BarBubbleScatterChartPolicy chart, Series series, XPathNavigator seriesNav) {
            if (series == null) {
                throw new ArgumentNullException("series", "Series not found");
            }
            if (seriesNav == null) {
                throw new ArgumentNullException("seriesNav", "");
            }
            StackedBarSeries series2 = series as StackedBarSeries;
            if ((series2 == null) || !series2.IsOtherSeries) {
                return;
            }
            XPathNodeIterator iterator = seriesNav.SelectChildren("Segment", string.Empty);
            while (iterator.MoveNext()) {
                string attribute = iterator.Current.GetAttribute("Priority", string.Empty);
                this.LoadSegment((Segment)((OtherSeries)series).DisplaySegments[attribute], chart, iterator.Current);
            }
        }
    }
}
