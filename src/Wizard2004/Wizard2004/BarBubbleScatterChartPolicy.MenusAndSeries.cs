/*
 * Keeps the chart's menu and toolbar check marks in step with the label, legend, segment-value and
 * chart-style settings, and maintains the series and segment lists keyed by data row. UpdateSeries
 * rebuilds the series list from the chart data array and reuses existing series objects by row
 * index. GetSeriesForDisplay then refreshes those series and orders the ones with drawable data.
 * InsertEmptySeries and DeleteEmptySeries shift the row-keyed series, segments, the bar chart's
 * other display segments and the data-table value entries so that their keys follow inserted or
 * deleted rows. GetSegment reuses a cached segment only while its row still has a series.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	public abstract partial class BarBubbleScatterChartPolicy : ChartPolicy, 
                                                     ICustomSeriesColor,
                                                     ICustomSeriesStyle,
                                                     ILegend, IHideShowSeries, IAxesStyle, IAxesProperties,
                                                     ISeriesChart, IChartStyle
    {
        /// <summary>
        /// Checks the one label-display tool item that matches seriesLabelDisplay and syncs the
        /// legend visibility tool. It then refreshes the segment-value items, whose enabled state
        /// depends on the same label mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ///////////////////////////////////////////////////////////////////////
        protected override void UpdateLabelMenu()
        {
            
            ((UIToolItem)Shell.Window[(string)"insertbarlabels"]).Checked =
                (seriesLabelDisplay == SeriesLabelDisplayEnum.HideAll);
            Shell.Window["showalloutside"].Checked =
                (seriesLabelDisplay == SeriesLabelDisplayEnum.ShowAllOutside);

            Shell.Window["showlastbaronly"].Checked = 
                (seriesLabelDisplay == SeriesLabelDisplayEnum.ShowLastBarOnly);
            Shell.Window["showfirstbaronly"].Checked = 
                (seriesLabelDisplay == SeriesLabelDisplayEnum.ShowFirstBarOnly);
            Shell.Window["showall"].Checked =
                (seriesLabelDisplay == SeriesLabelDisplayEnum.ShowAll);
            Shell.Window.SetToolChecked("view_legend", legend.Visible);
            
            // Must run after seriesLabelDisplay is reflected, because it enables or disables the
            // label-content items by whether the mode is HideAll.
            UpdateSegmentValuesMenu();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateLegendMenu()
        {
            // The three flags start true and any legend label lacking a style clears its flag, so
            // a style tool shows checked only when every label has it. With no labels at all, all
            // three stay checked.
            bool bold = true, italic = true, underline = true;

            Shell.Window["HoritontalVertical"].Checked =
                (legend.DisplayOrder == LegendDisplayOrder.HorisontalVertical);
            Shell.Window["VerticalHorisotal"].Checked =
                (legend.DisplayOrder == LegendDisplayOrder.VerticalHorisotal);

            //legend horisontal alignment
            ((UIToolItem)Shell.Window["LegendLeftAlignment"]).Checked = legend.LegendItemsHAlignment == LegendItemsHAlignment.Left;
            Shell.Window["LegendMiddleAlignment"].Checked = legend.LegendItemsHAlignment == LegendItemsHAlignment.Middle;
            Shell.Window["LegendRightAlignment"].Checked = legend.LegendItemsHAlignment == LegendItemsHAlignment.Right;
            Shell.Window["LegendJustifyAlignment"].Checked = legend.LegendItemsHAlignment == LegendItemsHAlignment.Justify;

            //legend vertical alignment
            Shell.Window["LegendTopAlignment"].Checked = legend.LegendItemsVAlignment == LegendItemsVAlignment.Top;
            Shell.Window["LegendBottomAlignment"].Checked = legend.LegendItemsVAlignment == LegendItemsVAlignment.Bottom;
            Shell.Window["LegendCenterAlignment"].Checked = legend.LegendItemsVAlignment == LegendItemsVAlignment.Center;
            Shell.Window["LegendSpreadAlignment"].Checked = legend.LegendItemsVAlignment == LegendItemsVAlignment.Spread;

            // GetAllLabels is called with false here; the items it returns decide the bold, italic
            // and underline tool states.
            foreach (IWizLabel iw in legend.GetAllLabels(false))
            {
                if (!iw.Bold)
                    bold = false;
                if (!iw.Italic)
                    italic = false;
                if (!iw.Underline)
                    underline = false;
                // Once all three flags are false no later label can change them, so the loop stops
                // early.
                if (underline == false && italic == false && bold == false)
                    break;
            }

            ((UIToolItem)Shell.Window[(string)"insertLegendBold"]).Checked = bold;
            Shell.Window["insertLegendItalic"].Checked = italic;
            Shell.Window["insertLegendUnderline"].Checked = underline;


            ((UIToolItem)Shell.Window[(string)"legendTopPosition"]).Checked = legend.AutomaticPosition &&
                legend.DefaultPosition == LegendDefaultPositionEnum.Top;
            // Each position item is checked only while AutomaticPosition is true, so in
            // non-automatic mode none of these items is checked.
            Shell.Window["legendBottomPosition"].Checked = legend.AutomaticPosition &&
                legend.DefaultPosition == LegendDefaultPositionEnum.Bottom;
            Shell.Window["legendRightPosition2"].Checked = legend.AutomaticPosition &&
                legend.DefaultPosition == LegendDefaultPositionEnum.Right2;
            Shell.Window["legendLeftPosition"].Checked = legend.AutomaticPosition &&
                legend.DefaultPosition == LegendDefaultPositionEnum.Left;
            Shell.Window["legendRightPosition1"].Checked = legend.AutomaticPosition &&
                legend.DefaultPosition == LegendDefaultPositionEnum.Right;
            Shell.Window["legendRightPosition0"].Checked = legend.AutomaticPosition &&
                legend.DefaultPosition == LegendDefaultPositionEnum.Right1;
            // The manual-position item is hidden whatever the legend's state.
            Shell.Window["legendManualPosition"].Visible = false;

            Shell.Window.SetComboSelectedValue((string)"legendFont", legend.FontFamily);
            Shell.Window.SetComboSelectedValue((string)"legendCJKVFont", legend.CJKVFontFamily);
            // FitTestFixedFont is passed through ToString, so the combo is matched by the text of
            // that value.
            Shell.Window.SetComboSelectedValue((string)"insertLegendTestFixedFont", legend.FitTestFixedFont.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateSegmentValuesMenu()
        {

            // Only policies that also implement ISegmentValues update these items; for others this
            // method does nothing.
            if (this is ISegmentValues)
            {
                ((UIToolItem)Shell.Window["both_labels"]).Checked = (showLabelSeriesText) && showLabelValues;
                Shell.Window["only_text"].Checked = (showLabelSeriesText && (!showLabelValues));
                ((UIToolItem)Shell.Window["only_values"]).Checked = (!showLabelSeriesText) && showLabelValues;

                // The value/percent part state is mirrored into two item sets, toolbar_* and the
                // plain menu names, using identical conditions so both stay in agreement.
                Shell.Window["toolbar_both_parts"].Checked = (showLabelValuePart) && (showLabelPercentPart);
                Shell.Window["toolbar_only_part"].Checked = (!showLabelPercentPart) && (showLabelValuePart);
                Shell.Window["toolbar_only_percent"].Checked = (showLabelPercentPart) && (!showLabelValuePart);

                ((UIToolItem)Shell.Window["both_parts"]).Checked = (showLabelValuePart) && (showLabelPercentPart);
                Shell.Window["only_part"].Checked = (!showLabelPercentPart) && (showLabelValuePart);
                ((UIToolItem)Shell.Window["only_percent"]).Checked = (showLabelPercentPart) && (!showLabelValuePart);
                // While labels are HideAll every label-content item is disabled, but its check
                // state is still updated above so it is correct when labels are shown again.
                Shell.Window.SetToolEnabled("both_labels", (seriesLabelDisplay != SeriesLabelDisplayEnum.HideAll));
                Shell.Window.SetToolEnabled("only_values", (seriesLabelDisplay != SeriesLabelDisplayEnum.HideAll));
                Shell.Window.SetToolEnabled("only_text", (seriesLabelDisplay != SeriesLabelDisplayEnum.HideAll));
                Shell.Window.SetToolEnabled("both_parts", (seriesLabelDisplay != SeriesLabelDisplayEnum.HideAll));
                Shell.Window.SetToolEnabled("only_percent", (seriesLabelDisplay != SeriesLabelDisplayEnum.HideAll));
                Shell.Window.SetToolEnabled("only_part", (seriesLabelDisplay != SeriesLabelDisplayEnum.HideAll));
                Shell.Window.SetToolEnabled("toolbar_both_parts", (seriesLabelDisplay != SeriesLabelDisplayEnum.HideAll));
                Shell.Window.SetToolEnabled("toolbar_only_part", (seriesLabelDisplay != SeriesLabelDisplayEnum.HideAll));
                Shell.Window.SetToolEnabled("toolbar_only_percent", (seriesLabelDisplay != SeriesLabelDisplayEnum.HideAll));

                Shell.Window["show_line_segment_values"].Checked = showLineSegmentValues;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateChartMenu()
        {
            // For MultiColor, an already checked mcf0 item causes the Formatchartstyle submenu
            // image to be set to 114. Otherwise mcf0 is checked on this call and the image is left
            // unchanged.
            FormatChartStyleEnum chartStyle = ChartStyle;
            switch (chartStyle)
            {
                case FormatChartStyleEnum.MultiColor:
                    if (Shell.Window.IsToolChecked((string)"mcf0"))
                        Shell.Window.SetSubMenuImage((string)"Formatchartstyle", 114);
                    else
                        Shell.Window.SetToolChecked((string)"mcf0", true);
                    break;
                // Both non-multicolor branches pass -1 as the submenu image after checking their
                // own style item.
                case FormatChartStyleEnum.BlackAndWhite:
                    Shell.Window.SetToolChecked((string)"InsertChartStyleBW", true);
                    Shell.Window.SetSubMenuImage((string)"Formatchartstyle", -1);
                    break;
                default:
                    Shell.Window.SetToolChecked((string)"InsertChartStyleMC", true);
                    Shell.Window.SetSubMenuImage((string)"Formatchartstyle", -1);
                    break;
            };
            // The base update runs after the style items are set, so anything it changes on the
            // same items wins.
            base.UpdateChartMenu();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ///////////////////////////////////////////////////////////////////////
        public virtual void CalculateChartPicture()
        {
            // Here the picture calculation consists only of the legend calculation; it is virtual
            // so derived policies can extend it.
            CalculateChartLegend();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        ///////////////////////////////////////////////////////////////////////
        public ISeries GetSeries(int rowIndex)
        {
            // A row with no series yields null rather than an exception, so callers must check the
            // result.
            if (series.ContainsKey(rowIndex))
                return (ISeries)series[rowIndex];
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ///////////////////////////////////////////////////////////////////////
        public virtual void GetSeriesForDisplay()
        {
            // A new list is built on each call. Each series refreshes its data before
            // HasDrawableData is checked, so the decision uses current values.
            seriesDisplayOrder = new ArrayList();
            foreach (ISeries iseries in series.Values)
            {
                iseries.RefreshSeriesData();
                if (iseries.HasDrawableData())
                    seriesDisplayOrder.Add(iseries);
            }
            // The list is ordered with a RowComparer set to MGSortOrder.Descending.
            seriesDisplayOrder.Sort(new RowComparer(MGSortOrder.Descending));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ///////////////////////////////////////////////////////////////////////
        protected void  UpdateSeries()
        {
            // The replacement list is filled with existing series objects reused by row index, so
            // their other state survives. Rows that no longer qualify simply drop out.
            SortedList newSeriesList = new SortedList();
            try
            {
                // Row 0 is skipped; rows run from 1 to the array's upper bound inclusive, with
                // column 0 read as the series name.
                for (int i = 1; i <= chartDataArray.Data.GetUpperBound(0); i++)
                {
                    DataCell dc = chartDataArray[i,0];
                    if (dc != null && (String)dc.Text != "")
                    {
                        string name = dc.Text;
                        string rate = GetStringFromData(dc.Value, dc.CellFormat);
                        ISeries ser = null;
                        if (name != "")
                        {
                            // A SortedList indexer returns null for a missing key, so a row
                            // without a series falls through to CreateSeries.
                            ser = series[i] as ISeries;

                            if (ser != null)
                            {
                                // A reused series has its segment list cleared, which means the
                                // segments must be rebuilt after this call, and its name is
                                // refreshed.
                                ser.ClearSegmentList();
                                ser.Name = name;
                            }
                            else
                                ser = CreateSeries(name, i);

                            // SortedList.Add throws if ser.RowIndex is already a key. That
                            // exception is caught below and ends the loop.
                            newSeriesList.Add(ser.RowIndex, ser);
                        }
                    }
                    else if (UseSeriesBarsWithEmptyNames)// sums of all categories row in a bar cell doesn't have a name but has values
                    {
                        // An unnamed row is kept only if some cell from column 1 onward holds a
                        // boxed double. For example, cells null, "abc", 5.0 give hasValue true at
                        // the third cell, while a row of text cells is skipped.
                        bool hasValue = false;
                        for (int j = 1; j <= chartDataArray.Data.GetUpperBound(1); j++)
                        {
                            DataCell segment = chartDataArray[i,j];
                            if (segment != null && segment.Value is double)
                            {
                                hasValue = true;
                                break;
                            }
                        }
                        if (hasValue)
                        {
                            ISeries sBar = series[i] as ISeries;
                            if (sBar != null)
                            {
                                sBar.ClearSegmentList();
                                // A reused series for an unnamed row has its name reset to empty
                                // so an old name does not linger.
                                sBar.Name = "";
                                newSeriesList.Add(sBar.RowIndex, sBar);
                            }
                            else
                            {
                                sBar = CreateSeries("", i);
                                newSeriesList.Add(sBar.RowIndex, sBar);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message is logged, and the exception is not rethrown.
                Shell.Logger.LogInfo((string)"UpdateSeries", e.Message);

            }
            finally
            {
                // This runs even after an exception, so series then holds only the rows processed
                // before the failure.
                series = newSeriesList;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void InsertEmptySeries(int location, int count)
        {
            // Series and segments are shifted as rows with the insert flag. The extra true on the
            // segments calls selects the overload used for segment-keyed lists.
            InsertDeleteEmptyItem(ref series,  location, count,true);
            if (this is BarChartPolicy)
            {
                BarChartPolicy bcp = this as BarChartPolicy;
                InsertDeleteEmptyItem(ref segments, location, count, true, true);
                if (bcp.Other != null)
                {
                    // DisplaySegments is a property and cannot be passed by ref, so it is copied
                    // to a local, shifted, and assigned back.
                    SortedList os = bcp.Other.DisplaySegments;
                    InsertDeleteEmptyItem(ref os, location, count, true, true);
                    bcp.Other.DisplaySegments = os;
                }
            }
            else
                InsertDeleteEmptyItem(ref segments, location, count, true, true);

            // Data-table entries are shifted as rows on insert. The cast to ArrayList throws if
            // GetAllTableEntries returns any other collection type.
            if (this is IDataTable)
            {
                IDataTable myDataTable = (IDataTable)this;
                ArrayList entries = (ArrayList)myDataTable.GetAllTableEntries();
                InsertDeleteEmptyItem(entries, location, count, true, true);
            }            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DeleteEmptySeries(int location, int count)
        {
            // Unlike insert, segments are shifted here before the bar-chart check, since both
            // branches treat them the same.
            InsertDeleteEmptyItem(ref series, location, count, false);
            InsertDeleteEmptyItem(ref segments, location, count, false, true);
            if (this is BarChartPolicy)
            {
                BarChartPolicy bcp = this as BarChartPolicy;
                if (bcp.Other != null)
                {
                    SortedList os = bcp.Other.DisplaySegments;
                    InsertDeleteEmptyItem(ref os, location, count, false, true);
                    bcp.Other.DisplaySegments = os;
                }
            }
            if (this is IDataTable)
            {
                IDataTable myDataTable = (IDataTable)this;
                ArrayList entries = (ArrayList)myDataTable.GetAllTableEntries();
                // Passes isRow true and isInsert false, so value entries inside the deleted rows
                // are dropped and later rows move up.
                InsertDeleteEmptyItem(entries, location, count, true, false);
            }
        }

        /// <summary>
        /// Renumbers the row/column keys of every data-table value entry after rows or columns are
        /// inserted or deleted. Entries shown on the graph only are left untouched. Each
        /// entry gets a new SortedList of copied value entries. Building a new list means a shifted
        /// key can never collide with a not-yet-shifted key during the loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertDeleteEmptyItem(ArrayList entries, int location, int count, bool isRow, bool isInsert)
        {
            for (int i = 0; i < entries.Count; i++)
            {
                DataTableEntry dte = entries[i] as DataTableEntry;
                if (dte == null || dte.Parent.DataTableFormat == DataTableFormatEnum.Graph)
                    continue;
                SortedList oldValueEntries = new SortedList();
                foreach (DataTableEntry.DataTableValueEntry dtv in dte.ValueEntries.Values)
                {
                    DataTableEntry.DataTableValueEntry dtvAfterInsertDelete = new DataTableEntry.DataTableValueEntry(dtv);
                    // Each key is split into its row and column text and parsed; int.Parse throws
                    // FormatException if either part is not a number.
                    int rowIndex = int.Parse(Segment.SegmentKeyRow(dtv.Key));
                    int columnIndex = int.Parse(Segment.SegmentKeyColumn(dtv.Key));
                    // Insert example with location 3 and count 2 for rows: row 2 stays 2, row 3
                    // becomes 5, and row 7 becomes 9. Columns are unchanged.
                    if (isInsert)
                    {
                        if (isRow && rowIndex >= location)
                            rowIndex += count;
                        if (!isRow && columnIndex >= location)
                            columnIndex += count;
                        dtvAfterInsertDelete.Key = Segment.CreateSegmentKey(rowIndex, columnIndex);
                        // Keys at or above location all move by the same count and those below
                        // stay put, so distinct old keys stay distinct and Add never sees a
                        // duplicate.
                        oldValueEntries.Add(dtvAfterInsertDelete.Key, dtvAfterInsertDelete);
                    }
                    else
                    {
                        // Delete example with location 3 and count 2: rows 3 and 4 are dropped,
                        // row 5 becomes 3, row 8 becomes 6, and row 2 is unchanged.
                        if (isRow && rowIndex >= location && rowIndex < location + count) //row deleted
                            continue;
                        if (!isRow && columnIndex >= location && columnIndex < location + count) //column deleted
                            continue;
                        if (isRow && rowIndex >= location + count)
                            rowIndex -= count;
                        if (!isRow && columnIndex >= location + count)
                            columnIndex -= count;
                        dtvAfterInsertDelete.Key = Segment.CreateSegmentKey(rowIndex, columnIndex);
                        oldValueEntries.Add(dtvAfterInsertDelete.Key, dtvAfterInsertDelete);
                    }
                }
                // The entry's ValueEntries list is replaced wholesale by the rebuilt list.
                dte.ValueEntries = oldValueEntries;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual ISegment GetSegment(int rowIndex, int colIndex, string text, double val)
        {
            ISegment segment = null;
            // The indexer yields null for an unknown key, and as ISegment also yields null for a
            // non-segment value.
            segment = segments[Segment.CreateSegmentKey(rowIndex, colIndex)] as ISegment;

            // A cached segment is updated in place only while a series exists for its row.
            // Otherwise CreateSegment is called even when a cached segment was found.
            if (segment != null && series.ContainsKey(rowIndex))
            {
                segment.Text = text;
                segment.Value = val;
            }
            else
                segment = CreateSegment(rowIndex, colIndex, text, val);
            return segment;
        }

    }
}
