/*
 * Fills the label manager's list views with rows for data-table labels, growth lines, and bar and
 * segment comparison lines, and runs font-size fit tests on the chart's data tables. Each method
 * casts the shared chart field to an optional interface such as IDataTable or IGrowthLines and
 * does nothing when the chart lacks it. Every row goes through the static labelManagerCtrl as a
 * label plus an array of column strings, and the array's length depends on which AddNewLabelLVItem
 * overload or line helper builds it. Fit-test failures are caught and reported with the method's
 * name as a prefix.
 */
using System;
using System.Collections;

namespace Wizard2004 {
    public abstract partial class LabelManager : ILabelManager, ICloneable {

        /// <summary>
        /// Does nothing while the static control is unset, so it can be called before any control
        /// exists.
        /// </summary>
        private static void RefreshLabelManager() {
            if(labelManagerCtrl!=null)
                labelManagerCtrl.RefreshListViewItemSelections();
        }

        /// <summary>
        /// Does nothing in the base class, so derived managers opt in by overriding it.
        /// </summary>
        protected virtual void AnnotateAnnotatedLabels() {
        }

        /// <summary>
        /// Adds series-entry labels first and bar-entry labels second. When the chart is not an
        /// IDataTable it returns an empty list rather than null.
        /// </summary>
        protected ArrayList GetAllDataTableLabels() {
            ArrayList labels = new ArrayList();

            IDataTable table = chart as IDataTable;
            if(table == null) {
                return labels;
            }

            foreach(DataTableEntry entry in table.GetTableEntriesSeries()) {
                // The cast lets AddRange take the returned labels; it throws InvalidCastException
                // if the result is not an ICollection.
                labels.AddRange((ICollection)entry.GetAllLabels());
            }
            foreach(DataTableEntry entry in table.GetTableEntriesBars()) {
                labels.AddRange((ICollection)entry.GetAllLabels());
            }
            return labels;
        }

        /// <summary>
        /// The first column's text depends on orientation, and series and bar entries always get
        /// opposite texts. For example, on a vertical chart series labels show Data_Row_Label and
        /// bar labels show Data_Column_Label; on a horizontal chart the two swap.
        /// </summary>
        private void UpdateListViewLabelsDataTables(LabelManagerListViewsEnum listView) {
            string text;
            IDataTable table = chart as IDataTable;

            if(table != null) {
                if(table.ChartOrientation == ChartOrientation.Horizontal) {
                    text = Resources.Data_Column_Label;
                } else {
                    text = Resources.Data_Row_Label;
                }
                foreach(DataTableEntry entry in table.GetTableEntriesSeries()) {
                    foreach(IWizLabel label in entry.GetAllLabels()) {
                        AddNewLabelLVItem(listView, text, label);
                    }
                }

                if(table.ChartOrientation == ChartOrientation.Horizontal) {
                    text = Resources.Data_Row_Label;
                } else {
                    text = Resources.Data_Column_Label;
                }
                foreach(DataTableEntry entry in table.GetTableEntriesBars()) {
                    foreach(IWizLabel label in entry.GetAllLabels()) {
                        AddNewLabelLVItem(listView, text, label);
                    }
                }
            }
            // Runs even when the chart has no data table. labelManagerCtrl is used here without a
            // null check.
            labelManagerCtrl.UpdateLists();
        }

        /// <summary>
        /// Builds a two-column row of text and status. A null label adds nothing, and any exception
        /// is shown to the user instead of propagating.
        /// </summary>
        protected static void AddNewLabelLVItem(LabelManagerListViewsEnum listview, IWizLabel label) {
            try {
                string[] entries = new string[2];

                if(label != null) {
                    entries[0] = label.Text;

                    entries[1] = label.StatusAsString;

                    labelManagerCtrl.AddListViewItem(listview, label, entries);
                }
            }
            catch(Exception ex) {
                Shell.SysMessage.DisplayErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Builds a three-column row: the caller's row or column text, the label type from
        /// DataTableHelper, and the status.
        /// </summary>
        protected static void AddNewLabelLVItem(LabelManagerListViewsEnum listview, String text, IWizLabel label) {
            try {
                 if(label != null) {
                    string[] entries = new string[3];
                    entries[0] = text;
                    entries[1] = DataTableHelper.GetLabelType(label);
                    entries[2] = label.StatusAsString;

                    labelManagerCtrl.AddListViewItem(listview, label, entries);
                }
            }
            catch(Exception ex) {
                Shell.SysMessage.DisplayErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Builds a four-column row: series name, label text, truncated value, and status. Only the
        /// array positions matter, so filling slot 0 last does not change the column order. A null
        /// series is not checked and ends up in the catch.
        /// </summary>
        protected static void AddNewLabelLVItem(LabelManagerListViewsEnum listview, ISeriesLabel series, double val) {
            try {
                string[] entries = new string[4];

                entries[1] = series.Label.Text;
                entries[2] = WizardMath.TruncateNumber(val);
                entries[3] = series.Label.StatusAsString;

                entries[0] = series.Name;

                labelManagerCtrl.AddListViewItem(listview, series.Label, entries);
            }
            catch(Exception ex) {
                Shell.SysMessage.DisplayErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Unlike the overloads without a value, this one has no null check, so a null label is
        /// reported through the error message.
        /// </summary>
        protected static void AddNewLabelLVItem(LabelManagerListViewsEnum listview, IWizLabel label, double val) {
            try {
                string[] entries = new string[3];
                entries[0] = label.Text;
                entries[1] = WizardMath.TruncateNumber(val);
                entries[2] = label.StatusAsString;
                labelManagerCtrl.AddListViewItem(listview, label, entries);
            }
            catch(Exception ex) {
                Shell.SysMessage.DisplayErrorMessage(ex.Message); 
            }
        }

        /// <summary>
        /// Adds one row per growth line. Exceptions from the helpers below are not caught here and
        /// reach the caller.
        /// </summary>
        protected void UpdateListViewLabelsGrowthLines(LabelManagerListViewsEnum listView) {
            if(chart is IGrowthLines) {
                foreach(WizardGrowthLine growthLine in (chart as IGrowthLines).GrowthLines) {
                    AddGrowthLineLVItem(listView, growthLine);
                }
            }
        }

        protected void UpdateListViewLabelsBarComparisonLines(LabelManagerListViewsEnum listView) {
            if(chart is IBarComparisonLines) {
                foreach(BarComparisonLine bcLine in (chart as IBarComparisonLines).BarComparisonLines) {
                    AddBarComparisonLineLVItem(listView, bcLine);
                }
            }
        }

        protected void UpdateListViewLabelsSegmentComparisonLines(LabelManagerListViewsEnum listView) {
            if(chart is ISegmentComparisonLines) {
                foreach(SegmentComparisonLine scLine in (chart as ISegmentComparisonLines).SegmentComparisonLines) {
                    AddSegmentComparisonLineLVItem(listView, scLine);
                }
            }
        }

        /// <summary>
        /// The fourth column is left as an empty string so these rows have four columns like the
        /// series rows.
        /// </summary>
        private static void AddGrowthLineLVItem(LabelManagerListViewsEnum lView, WizardGrowthLine growthLine) {
            string[] entries = new string[4];
            entries[0] = Resources.Growth_Line_Label;
            entries[1] = growthLine.Label.Text;
            entries[2] = growthLine.Label.StatusAsString;
            entries[3] = "";
            labelManagerCtrl.AddListViewItem(lView, growthLine.Label, entries);
        }

        private static void AddBarComparisonLineLVItem(LabelManagerListViewsEnum lView, BarComparisonLine scLine) {
            string[] entries = new string[4];
            entries[0] = Resources.Bar_Comparison_Line_Label;
            entries[1] = scLine.Label.Text;
            entries[2] = scLine.Label.StatusAsString;
            entries[3] = "";
            labelManagerCtrl.AddListViewItem(lView, scLine.Label, entries);
        }

        private static void AddSegmentComparisonLineLVItem(LabelManagerListViewsEnum lView, SegmentComparisonLine scLine) {
            string[] entries = new string[4];
            entries[0] = Resources.Segment_Comparison_Line_Label;
            entries[1] = scLine.Label.Text;
            entries[2] = scLine.Label.StatusAsString;
            entries[3] = "";
            labelManagerCtrl.AddListViewItem(lView, scLine.Label, entries);
        }

        /// <summary>
        /// Fit-tests horizontal entries first, then vertical entries, passing each list's own
        /// count. Any exception stops both tests and is reported.
        /// </summary>
        private void FitTestFontSizeHorzAndVerticalTables() {
            try {
                IDataTable table = chart as IDataTable;
                if(table == null) {
                    return;
                }
                ArrayList entriesH = table.GetHorizontalTableEntries();
                ArrayList entriesV = table.GetVerticalTableEntries();

                FitTestFontSizeTable(OrientationEnum.Horizontal, entriesH, entriesH.Count);
                FitTestFontSizeTable(OrientationEnum.Vertical, entriesV, entriesV.Count);
            } catch(Exception ex) {
                ShowFitTestErrorMessage(ex, "FitTestFontSizeHorzAndVerticalTables:");
            }
        }

        /// <summary>
        /// Returns false as soon as one of the entries does not show its data table.
        /// </summary>
        private bool AllEntriesShowDataTable(ArrayList entries) {
            // Each element is cast to DataTableEntry as it is read. An empty list returns true,
            // which makes the caller skip the fit test.
            foreach(DataTableEntry entry in entries) {
                if(!entry.ShowDataTable) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// On a chart that is not vertical, only the series data rows are reformatted, and the
        /// method returns before any fit test.
        /// </summary>
        private void FitTestFontSizeSmartPlacementMinimumHORZANDVERTtable() {
            try {
                IDataTable dt = chart as IDataTable;
                if(dt == null) {
                    return;
                }
                ArrayList seriesEntries = dt.GetTableEntriesSeries();
                ArrayList barEntries = dt.GetTableEntriesBars();

                if(dt.ChartOrientation != ChartOrientation.Vertical) {
                    DataTableUtility.ReformatVerticalSeriesDataRows(seriesEntries);
                    return;
                }

                // The fit test runs only for a fixed-height table where at least one series entry
                // hides its data table. Font sizes are tried from MaximumFontPoint down to
                // MaximumFontPoint minus the spread, in steps of the decrement, with a
                // smart-placement minimum as the floor. For example, a maximum of 12 with a spread
                // of 4 tests sizes from 12 down to 8.
                if(dt.FixedHeightDataTable && !AllEntriesShowDataTable(seriesEntries)) {
                    FitTestFontSizeSmartPlacementMinimum(OrientationEnum.Horizontal, seriesEntries, chart.MaximumFontPoint, chart.MaximumFontPoint - chart.FitTestFontSizeSpread, chart.FitTestFontSizeDecrement, chart.FitTestSmartPlaceMinimumFontSize);
                }
                // The same check applies to a fixed-width table and its bar entries, using the
                // vertical orientation.
                if(dt.FixedWidthDataTable && !AllEntriesShowDataTable(barEntries)) {
                    FitTestFontSizeSmartPlacementMinimum(OrientationEnum.Vertical, barEntries, chart.MaximumFontPoint, chart.MaximumFontPoint - chart.FitTestFontSizeSpread, chart.FitTestFontSizeDecrement, chart.FitTestSmartPlaceMinimumFontSize);
                }

                // Both tables are reformatted to their layout rectangles whether or not any fit
                // test ran.
                DataTableUtility.ReformatHorizontalDataTable(dt, chart.ChartLayout.GetHorizontalDataTableRect());
                DataTableUtility.ReformatVerticalDataTable(dt, chart.ChartLayout.GetVerticalDataTableRect());
            }
            catch(Exception ex) {
                ShowFitTestErrorMessage(ex, "FitTestFontSizeSmartPlacementMinimumHORZANDVERTtable: ");
            }
        }

        /// <summary>
        /// Checks the combined case first so a label with both flags set maps to UnderlineStrikeout
        /// rather than to only one effect. A label with only Underline set returns Underline.
        /// </summary>
        public static LabelEffects GetLabelEffects(IWizLabel label) {
            if(label.Underline && label.Strikeout) {
                return LabelEffects.UnderlineStrikeout;
            }
            if(label.Strikeout) {
                return LabelEffects.Strikeout;
            }
            if(label.Underline) {
                return LabelEffects.Underline;
            }
            return LabelEffects.None;
        }
    }
}
