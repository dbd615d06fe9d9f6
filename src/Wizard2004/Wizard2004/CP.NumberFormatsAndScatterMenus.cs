/*
 * Collects the number formats behind the currently selected chart labels, writes user edits back
 * into them, and keeps the scatter-chart style tool items in step with the selected data series.
 * LoadNumberFormatsForSelectedLabels fills SelectedNumberFormats and SelectedNumberFormatsMerged,
 * and UpdateSelectedNumberFormats later applies an edit to that same list before recalculating the
 * chart and recording an undo step. The scatter methods copy a style multiselect into tool items,
 * then enable or clear whole groups of items. Menu changes are copied into the
 * selectedDataSetSegmentsStyle or selectedRegressionLineStyle fields and then passed to
 * ApplyStyleToScatterDataLine or ApplyStyleToScatterRegressionLine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    public partial class CP
    {
        /// <summary>
        /// Builds the list of distinct number formats touched by the selection: each selected label
        /// is mapped to a key and a policy format according to its label type, its parent element
        /// and, where relevant, the axis of its series. Labels whose policy or parent does not fit
        /// a branch add nothing, so an empty or unmatched selection gives an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadNumberFormatsForSelectedLabels()
        {
            // One entry per key, so several labels backed by the same policy format collapse to
            // one item; for example, three selected Y-axis tick labels all write
            // NumberFormatKeys.YAxis and leave a single entry.
            Dictionary<string, NForDTE> dictionary = new Dictionary<string, NForDTE>();
            foreach (IWizLabel current in Wizard2004.LabelManager.SelectedLabels)
            {
                // Segment labels pick their format from the parent element type and then split on
                // whether the series sits on the Y2 axis or the primary axis.
                if (current.LabelType == LabelTypeEnum.Segment_Label)
                {
                    if (current.Parent is LineSegment)
                    {
                        // Net-line formats are used only when the policy supports net lines and
                        // the series reports an axis; otherwise the label contributes nothing.
                        if ((this.chartPolicy is ISeriesAsNetLine) && (((LineSegment) current.Parent).Series is ISeriesAxis))
                        {
                            if (((ISeriesAxis) ((LineSegment) current.Parent).Series).Axis.Type() == AxisType.Y2Axis)
                            {
                                dictionary[NumberFormatKeys.NetLineY2] = new NForDTE(((ISeriesAsNetLine) this.chartPolicy).NetLineY2Format, true, false);
                            }
                            else
                            {
                                dictionary[NumberFormatKeys.NetLine] = new NForDTE(((ISeriesAsNetLine) this.chartPolicy).NetLineFormat, true, false);
                            }
                        }
                    }
                    else if (current.Parent is BarSegment)
                    {
                        // Bar segments need both an ISegmentValues policy and an axis-bearing
                        // series before either the Y2 or the primary segment format is chosen.
                        if ((this.chartPolicy is ISegmentValues) && (((BarSegment) current.Parent).Series is ISeriesAxis))
                        {
                            ISegmentValues chartPolicy = this.chartPolicy as ISegmentValues;
                            if (((ISeriesAxis) ((BarSegment) current.Parent).Series).Axis.Type() == AxisType.Y2Axis)
                            {
                                // ShowValuePartLabels decides between the value format and the
                                // percent format, so the same label edits a different format
                                // object depending on that setting.
                                dictionary[NumberFormatKeys.SegmentY2] = new NForDTE(chartPolicy.ShowValuePartLabels ? chartPolicy.SegmentY2NumberFormat : chartPolicy.SegmentY2PercentFormat, false, true);
                            }
                            else
                            {
                                dictionary[NumberFormatKeys.Segment] = new NForDTE(chartPolicy.ShowValuePartLabels ? chartPolicy.SegmentNumberFormat : chartPolicy.SegmentPercentFormat, false, true);
                            }
                        }
                    }
                    else if (current.Parent is DataPointSegment)
                    {
                        // Data-point segments take the line-series formats only under an
                        // ILineChart policy.
                        if ((this.chartPolicy is ILineChart) && (((DataPointSegment) current.Parent).Series is ISeriesAxis))
                        {
                            if (((ISeriesAxis) ((DataPointSegment) current.Parent).Series).Axis.Type() == AxisType.Y2Axis)
                            {
                                dictionary[NumberFormatKeys.LineSeriesY2] = new NForDTE(((ILineChart) this.chartPolicy).LineSeriesY2NumberFormat, true, false);
                            }
                            else
                            {
                                dictionary[NumberFormatKeys.LineSeries] = new NForDTE(((ILineChart) this.chartPolicy).LineSeriesNumberFormat, true, false);
                            }
                        }
                    }
                    else if (current.Parent is PieSeries)
                    {
                        // Pie labels always use the primary Segment key, with no axis split, and
                        // share that entry with primary-axis bar segment labels.
                        ISegmentValues chartPolicy = this.chartPolicy as ISegmentValues;
                        dictionary[NumberFormatKeys.Segment] = new NForDTE(chartPolicy.ShowValuePartLabels ? chartPolicy.SegmentNumberFormat : chartPolicy.SegmentPercentFormat, false, true);
                    }
                }
                else if (current.LabelType == LabelTypeEnum.Y_Axis_Tick_Mark_Label)
                {
                    // Tick-mark labels for each axis are included only if the policy exposes that
                    // axis and the axis object exists.
                    ILinearYAxis yaxis = this.chartPolicy as ILinearYAxis;
                    if ((yaxis != null) && (yaxis.YAxis != null))
                    {
                        // The second argument is the inverse of IsHundredPercent, so a
                        // hundred-percent Y axis passes false where every other axis branch here
                        // passes true.
                        dictionary[NumberFormatKeys.YAxis] = new NForDTE(yaxis.YAxis.NumberFormat, !yaxis.YAxis.IsHundredPercent, false);
                    }
                }
                else
                {
                    ILinearXAxis xaxis;
                    if (current.LabelType == LabelTypeEnum.X_Axis_Tick_Mark_Label)
                    {
                        xaxis = this.chartPolicy as ILinearXAxis;
                        if ((xaxis != null) && (xaxis.XAxis != null))
                        {
                            dictionary[NumberFormatKeys.XAxis] = new NForDTE(xaxis.XAxis.NumberFormat, true, false);
                        }
                    }
                    else if (current.LabelType == LabelTypeEnum.Y2_Axis_Tick_Mark_Label)
                    {
                        ILinearY2Axis yAxis2Axis = this.chartPolicy as ILinearY2Axis;
                        if ((yAxis2Axis != null) && (yAxis2Axis.Y2Axis != null))
                        {
                            dictionary[NumberFormatKeys.Y2Axis] = new NForDTE(yAxis2Axis.Y2Axis.NumberFormat, true, false);
                        }
                    }
                    else if (current.LabelType == LabelTypeEnum.Grand_Total_Label)
                    {
                        // Grand total labels read the format straight from the policy as
                        // IGrandTotal.
                        dictionary[NumberFormatKeys.GrandTotal] = new NForDTE(((IGrandTotal) this.chartPolicy).GrandTotalNumberFormat, true, false);
                    }
                    else if (current.LabelType == LabelTypeEnum.Reference_Bubble_Label)
                    {
                        IBubbleChart bubbleChart = this.chartPolicy as IBubbleChart;
                        if (bubbleChart != null)
                        {
                            dictionary[NumberFormatKeys.ReferenceBubble] = new NForDTE(bubbleChart.ReferenceBubbleNumberFormat, true, false);
                        }
                    }
                    else if (current.LabelType == LabelTypeEnum.Bar_Total_Label)
                    {
                        if (this.chartPolicy is IBarTotals)
                        {
                            // Bar total labels on cluster segments split by axis, and a cluster
                            // segment whose series has no axis adds nothing; bar totals under any
                            // other parent use the primary BarTotals key.
                            if (current.Parent is ClusterBarSegment)
                            {
                                ISeriesAxis series = (current.Parent as ClusterBarSegment).Series as ISeriesAxis;
                                if (series != null)
                                {
                                    if (series.Axis.Type() == AxisType.Y2Axis)
                                    {
                                        dictionary[NumberFormatKeys.BarTotalsY2] = new NForDTE(((IBarTotals) this.chartPolicy).BarTotalsY2NumberFormat, true, false);
                                    }
                                    else
                                    {
                                        dictionary[NumberFormatKeys.BarTotals] = new NForDTE(((IBarTotals) this.chartPolicy).BarTotalsNumberFormat, true, false);
                                    }
                                }
                            }
                            else
                            {
                                dictionary[NumberFormatKeys.BarTotals] = new NForDTE(((IBarTotals) this.chartPolicy).BarTotalsNumberFormat, true, false);
                            }
                        }
                    }
                    else if ((current.LabelType == LabelTypeEnum.Data_Row_Label) || (current.LabelType == LabelTypeEnum.Data_Column_Label))
                    {
                        IDataTable dataTable = this.chartPolicy as IDataTable;
                        if (dataTable != null)
                        {
                            // The entry comes either from the label's parent directly or, for a
                            // value cell, from the value entry's own parent.
                            DataTableEntry dataTableEntry = null;
                            if (current.Parent is DataTableEntry)
                            {
                                dataTableEntry = current.Parent as DataTableEntry;
                            }
                            else if (current.Parent is DataTableEntry.DataTableValueEntry)
                            {
                                dataTableEntry = ((DataTableEntry.DataTableValueEntry) current.Parent).Parent;
                            }
                            if (dataTableEntry != null)
                            {
                                // Entries not marked custom have their format rebuilt before being
                                // listed, so a non-custom entry always reflects its parent's
                                // DataTableFormat combined with the policy's table format, or the
                                // policy's table format alone when there is no parent.
                                if (!dataTableEntry.IsCustomNumberFormat)
                                {
                                    IDataTableEntryParent parent = dataTableEntry.Parent;
                                    if (parent != null)
                                    {
                                        dataTableEntry.NumberFormat = DataTableEntry.GetDefaultNumberFormat(parent.DataTableFormat, dataTable.DataTableNumberFormat);
                                    }
                                    else
                                    {
                                        // Without a parent the entry gets a clone of the policy
                                        // format rather than the policy's own object.
                                        dataTableEntry.NumberFormat = (NumberFormat) dataTable.DataTableNumberFormat.Clone();
                                    }
                                }
                                // Data table entries are keyed by their parent's string form, so
                                // entries sharing a parent collapse to one item while entries
                                // under different parents stay separate. Entries without a parent
                                // share the empty key.
                                string key = Convert.ToString(dataTableEntry.Parent);
                                // This constructor keeps the entry reference so that
                                // UpdateSelectedNumberFormats can later mark the entry as custom.
                                dictionary[key] = new NForDTE(dataTableEntry.NumberFormat, dataTableEntry);
                            }
                        }
                    }
                }
            }
            // The list follows the dictionary's value order, and the merged view is built from
            // each item's NF in that same order.
            SelectedNumberFormats = Enumerable.ToList<NForDTE>(dictionary.Values);
            SelectedNumberFormatsMerged = NumberFormatMerged.From(Enumerable.ToList<NumberFormat>(Enumerable.Select<NForDTE, NumberFormat>(SelectedNumberFormats, delegate(NForDTE item)
            {
                return item.NF;
            } )));
        }

        /// <summary>
        /// Applies one edit to every format gathered by the last LoadNumberFormatsForSelectedLabels
        /// call. NumberFormatUpdate carries the merged format and the option into Apply for each
        /// item. Data table entries are then flagged custom so the next load keeps their edited
        /// format instead of resetting it to the default. The chart is recalculated and only then
        /// recorded on the undo stack. With an empty list nothing is changed, but the recalculation
        /// and the undo entry still happen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateSelectedNumberFormats(NumberFormatMerged format, NumberFormatUpdateOption option)
        {
            NumberFormatUpdate update = new NumberFormatUpdate();
            update.format = format;
            update.option = option;
            // Formats are changed in place, so the policy and entry objects referenced by the list
            // are the ones that get modified.
            SelectedNumberFormats.ForEach(update.Apply);
            NewGantt.Ext.ForEach<NForDTE>(Enumerable.Where<NForDTE>(SelectedNumberFormats, delegate(NForDTE item)
            {
                return item.DTE != null;
            } ), delegate(NForDTE item)
            {
                item.DTE.IsCustomNumberFormat = true;
            } );
            chartPolicy.RecalculateChart();
            ((IUndoStack) Session.UndoStack).Add(chartPolicy, UndoOperationEnum.Format_Numbers, null);
        }

        /// <summary>
        /// Reapplies the data table number format on a BarChartPolicy when at least one of the
        /// given formats satisfies DataTableFormatMatch.IsMatch. FirstOrDefault stops at the first
        /// match, so ApplyDataTableNumberFormat runs at most once. For any other policy type, or an
        /// empty list, nothing happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateDataTableFormatIfNeeded(List<NumberFormat> selectedNumberFormats)
        {
            DataTableFormatMatch match = new DataTableFormatMatch();
            match.bcp = this.chartPolicy as BarChartPolicy;
            if ((match.bcp != null) && (Enumerable.FirstOrDefault<NumberFormat>(Enumerable.Where<NumberFormat>(selectedNumberFormats, new Func<NumberFormat, bool>(match.IsMatch))) != null))
            {
                match.bcp.ApplyDataTableNumberFormat();
            }
        }

        /// <summary>
        /// Fills the regression line tool items from a line style plus the two show flags. A null
        /// style means the selection has no regression line, so the whole group is disabled and
        /// cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectedregressionLineStyleMenuItems(LineStyleMultiselect style, bool showRegressionLine, bool showRegressionLineLabels)
        {
            if (style == null)
            {
                this.EnableScatterRegressionLineMenuItems(false);
                return;
            }
            Shell.Window[StringTable.Decoder.Get(310496)].Checked = showRegressionLine;
            Shell.Window[StringTable.Decoder.Get(310550)].Checked = showRegressionLineLabels;
            // Style and width are written before the group is enabled or disabled; disabling does
            // not rewrite these two values.
            this.SetTLStyleValue(Shell.Window[StringTable.Decoder.Get(310614)], style.Style);
            this.SetTLWeightValue(Shell.Window[StringTable.Decoder.Get(310670)], style.Width, 2);
            // Group enabling follows showRegressionLine, while the final item below is enabled
            // regardless of that flag.
            this.EnableScatterRegressionLineMenuItems(showRegressionLine);
            Shell.Window[StringTable.Decoder.Get(310726)].Enabled = true;
        }

        /// <summary>
        /// Refreshes every scatter style tool item for the selected data series. A null style
        /// disables and clears the line, marker and regression groups. Otherwise all three groups
        /// are first enabled and filled, then narrowed: the regression group follows its own show
        /// flag, and the line group stays enabled only if either of two checked items is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectedSegmentStyleMenuItems(DataSetStyleMultiselect style)
        {
            Nullable<float> size;
            if (style == null)
            {
                this.EnableScatterLineMenuItems(false);
                this.EnableScatterMarkerMenuItems(false);
                this.EnableScatterRegressionLineMenuItems(false);
                return;
            }
            this.EnableScatterLineMenuItems(true);
            this.EnableScatterMarkerMenuItems(true);
            this.EnableScatterRegressionLineMenuItems(true);
            Shell.Window[StringTable.Decoder.Get(310780)].Checked = style.ShowConnectionLine;
            Controller.SetTLStyleValue(Shell.Window[StringTable.Decoder.Get(310822)], style.Series.Line.Style);
            Controller.SetTLWeightValue(Shell.Window[StringTable.Decoder.Get(310866)], style.Series.Line.Width, 2);
            Controller.SetTLStyleValue(Shell.Window[StringTable.Decoder.Get(310910)], style.Series.Marker.Style);
            // Marker size is held in HiMetric units and converted to pixels for the tool item; a
            // missing size stays null, which leaves the item empty when values differ across the
            // selection.
            size = style.Series.Marker.Size;
            if (size.HasValue)
            {
                size = new Nullable<float>(Conv.HiMetricsToPixel(size.Value));
            }
            Controller.SetTLWeightValue(Shell.Window[StringTable.Decoder.Get(310958)], size, 1);
            // This call can disable the regression group that was just enabled above.
            this.SetSelectedregressionLineStyleMenuItems(style.RegressionLine, style.ShowRegressionLine, style.ShowRegressionLineLabels);
            // Enabling with true leaves the values already written, because only the false path
            // clears them.
            this.EnableScatterLineMenuItems(Shell.Window[StringTable.Decoder.Get(311008)].Checked || Shell.Window[StringTable.Decoder.Get(311050)].Checked);
            Shell.Window[StringTable.Decoder.Get(311104)].Enabled = true;
        }

        /// <summary>
        /// Turns the line tool items on or off together. Disabling also clears values and switches
        /// off one further item, while enabling restores no values, so callers fill values before
        /// or after as needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnableScatterLineMenuItems(bool enabled)
        {
            UIToolItem item;
            if (!enabled)
            {
                Shell.Window[StringTable.Decoder.Get(311146)].Enabled = false;
                Shell.Window[StringTable.Decoder.Get(311188)].Value = null;
                Shell.Window[StringTable.Decoder.Get(311232)].Value = null;
            }
            item = Shell.Window[StringTable.Decoder.Get(311276)];
            // The chained assignment gives all three items the same enabled state.
            item.Enabled = Shell.Window[StringTable.Decoder.Get(311318)].Enabled = Shell.Window[StringTable.Decoder.Get(311362)].Enabled = enabled;
        }

        /// <summary>
        /// Turns the four marker items on or off together, clearing two of their values when
        /// disabling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnableScatterMarkerMenuItems(bool enabled)
        {
            if (!enabled)
            {
                Shell.Window[StringTable.Decoder.Get(311406)].Value = null;
                Shell.Window[StringTable.Decoder.Get(311454)].Value = null;
            }
            UIToolItem item = Shell.Window[StringTable.Decoder.Get(311504)];
            UIToolItem item2 = Shell.Window[StringTable.Decoder.Get(311552)];
            item.Enabled = item2.Enabled = Shell.Window[StringTable.Decoder.Get(311596)].Enabled = Shell.Window[StringTable.Decoder.Get(311644)].Enabled = enabled;
        }

        /// <summary>
        /// Turns the six regression line items on or off together; disabling also unchecks two
        /// items and clears two values so no stale state shows while disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnableScatterRegressionLineMenuItems(bool enabled)
        {
            UIToolItem item;
            UIToolItem item2;
            UIToolItem item3;
            UIToolItem item4;
            if (!enabled)
            {
                Shell.Window[StringTable.Decoder.Get(311694)].Checked = false;
                Shell.Window[StringTable.Decoder.Get(311748)].Checked = false;
                Shell.Window[StringTable.Decoder.Get(311812)].Value = null;
                Shell.Window[StringTable.Decoder.Get(311868)].Value = null;
            }
            item = Shell.Window[StringTable.Decoder.Get(311924)];
            item2 = Shell.Window[StringTable.Decoder.Get(311984)];
            item3 = Shell.Window[StringTable.Decoder.Get(312040)];
            item4 = Shell.Window[StringTable.Decoder.Get(312104)];
            item.Enabled = item2.Enabled = item3.Enabled = item4.Enabled = Shell.Window[StringTable.Decoder.Get(312158)].Enabled = Shell.Window[StringTable.Decoder.Get(312214)].Enabled = enabled;
        }

        /// <summary>
        /// Resets the selected data series to the automatic style through the shared apply path,
        /// recorded as an automatic-style undo step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScatterLineRestore()
        {
            ApplyStyleToScatterDataLine(selectedDataSetSegmentsStyle, ApplyStyleOptions.ApplyAutoStyle, UndoOperationEnum.Apply_Automatic_Style, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScatterLineShow()
        {
            // The checked state is copied into the shared style first, because
            // ApplyStyleToScatterDataLine reads ShowConnectionLine from it when UseShowLine is
            // set.
            selectedDataSetSegmentsStyle.ShowConnectionLine = Shell.Window[StringTable.Decoder.Get(312270)].Checked;
            ApplyStyleToScatterDataLine(selectedDataSetSegmentsStyle, ApplyStyleOptions.UseShowLine, UndoOperationEnum.Apply_Line_Visibility, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScatterLineStyleChanged()
        {
            int style;
            // A value that does not parse as an integer leaves the style untouched and applies
            // nothing.
            if (!int.TryParse(Shell.Window[StringTable.Decoder.Get(312312)].Value.ToString(), out style))
            {
                return;
            }
            // The parsed integer is cast directly to DashStyle, so the item value is taken as the
            // enum's numeric value.
            selectedDataSetSegmentsStyle.Series.Line.Style = (System.Drawing.Drawing2D.DashStyle) style;
            // Width is applied together with the style, so the width currently held in the shared
            // style is written again along with the new dash style.
            ApplyStyleToScatterDataLine(selectedDataSetSegmentsStyle, ApplyStyleOptions.UseLineStyle | ApplyStyleOptions.UseLineWidth, UndoOperationEnum.Apply_Line_Style, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScatterMarkerStyleChanged()
        {
            int style;
            if (!int.TryParse(Shell.Window[StringTable.Decoder.Get(312356)].Value.ToString(), out style))
            {
                return;
            }
            // As with line style, the integer is cast straight to MarkerStyleEnum and the current
            // marker size is reapplied with it.
            selectedDataSetSegmentsStyle.Series.Marker.Style = (MarkerStyleEnum) style;
            ApplyStyleToScatterDataLine(selectedDataSetSegmentsStyle, ApplyStyleOptions.UseMarkerStyle | ApplyStyleOptions.UseMarkerSize, UndoOperationEnum.Apply_Marker_Style, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ScatterRegressionRestore()
        {
            // Resets the selected regression line to the automatic style, passing null for both
            // optional arguments.
            ApplyStyleToScatterRegressionLine(selectedRegressionLineStyle, ApplyStyleOptions.ApplyAutoStyle, UndoOperationEnum.Apply_Automatic_Style, null, null, false);
        }
    }
}
