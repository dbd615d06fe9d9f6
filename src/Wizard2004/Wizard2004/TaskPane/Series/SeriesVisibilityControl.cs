/*
 * Shows one grid row per chart series and turns edits to those rows into changes on the series or
 * on fb: chart and data-table visibility, line and net-line conversion, second axis, highlight,
 * outlier, normative band, grand total, sort exclusion, number format and total label. SetControls
 * fills dt through Add and decides which columns and bottom check boxes apply from the interfaces
 * fb implements. Each focus change runs ChangeFocus, which reloads the row field, the
 * number-format popup and the per-row edit permissions in EnableColumns. The cell handlers read
 * and write that shared row field, so they depend on ChangeFocus having run for the focused row,
 * and most of them return early while initializing is set. Handlers that change the chart end by
 * raising OnValueChanged, either directly or through OnVisibilityChanged.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Wizard2004.TaskPane;

namespace Wizard2004.TaskPane.Series
{
    /// <summary>
    /// Settings panel that mirrors the chart's series into dt, which is bound to gvShowMode. Each
    /// row keeps the series in "Object". Edits are written back to the series or to fb, then
    /// OnValueChanged is raised. A column shows only when fb implements the matching interface.
    /// </summary>
    public class SeriesVisibilityControl : BaseValueChangedControl
    {
        private System.Collections.ICollection series;
        /// <summary>
        /// Backing store for the grid, built once in the constructor and refilled by SetControls.
        /// Its column names are the FieldName keys used by the grid columns and by every row["..."]
        /// access in the handlers.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Data row of the focused grid row. Handlers write to it and cast its "Object", so they
        /// assume a row has focus. GetFocusedDataRow returns null when none has.
        /// </summary>
        private DataRow row;

        /// <summary>
        /// Row handle stored by the FocusedDataRow setter and applied later by the parameterless
        /// SelectRowFromPreviousTab. Nothing here checks it against RowCount.
        /// </summary>
        private int selectedRowIdx;
        /// <summary>
        /// Designer Y of checkBoxComparisonLines, captured once so SetControls can restore it after
        /// moving the box.
        /// </summary>
        private int checkBoxComparisonLinesLocation;

        /// <summary>
        /// Chart-wide default format. SetControls sets it to a clone of the IDataTable policy's
        /// format, so changes made through this property do not reach the policy's own object. Add,
        /// RefreshNumberFormatEditor and OnVisibilityChanged read it, and RefreshNumberFormatEditor
        /// clones it without a null check, so it must be set before a data-table row gets focus.
        /// </summary>
        public NumberFormat DataTableNumberFormat { get; set; }

        /// <summary>
        /// Write-only: the setter only records the handle, and the grid is not touched until
        /// SelectRowFromPreviousTab() is called.
        /// </summary>
        public int FocusedDataRow
        {
            set { selectedRowIdx = value; }
        }

        /// <summary>
        /// Exposes the view itself. The constructor uses it to attach the wheel handler.
        /// </summary>
        public GridView GridView
        {
            get { return gvShowMode; }
        }

        /// <summary>
        /// Rebuilds the grid from fb and returns true when fb is an ISeriesChart.
        /// </summary>
        protected override bool SetControls()
        {
            // fb is cast straight to ISeriesChart, so any other type throws InvalidCastException
            // here. Once the method gets past this line, the final return is true.
            series = ((ISeriesChart)fb).SeriesToDisplay;

            // These three flags record which bottom check boxes apply. At the end they decide
            // whether panelVisiblityBottom is shown and where the comparison box goes.
            bool hasRow = false;
            bool comp = false;
            bool net = false;

            IDataTable dataTablePolicy = fb as IDataTable;
            if (dataTablePolicy != null)
            {
                // The chained assignment shows both data-table boxes and sets hasRow in one step.
                checkBoxDataTableSpaceEvenly.Visible = checkBoxDataRowsOrderIsReverse.Visible = hasRow = true;

                checkBoxDataRowsOrderIsReverse.Checked = dataTablePolicy.DataRowsOrderIsReverse;
                DataTableNumberFormat = ((IDataTable)fb).DataTableNumberFormat.Clone() as NumberFormat;

                // Every IDataTable chart is assumed to be an IBarChartPolicy too, or this cast
                // throws. The orientation picks both the caption and the flag the box is loaded
                // from: height for horizontal, width for vertical.
                if (((IBarChartPolicy)fb).ChartOrientation == ChartOrientation.Horizontal)
                {
                    checkBoxDataTableSpaceEvenly.Text = Wizard2004.Properties.Resources.Make_all_data_rows_the_same_he;
                    checkBoxDataTableSpaceEvenly.Checked = ((IDataTable)fb).FixedHeightDataTable;
                }
                else
                {
                    checkBoxDataTableSpaceEvenly.Text = Wizard2004.Properties.Resources.Make_all_data_columns_the_same;
                    checkBoxDataTableSpaceEvenly.Checked = ((IDataTable)fb).FixedWidthDataTable;
                }
            }
            else
            {
                // Without a data table the chart box alone controls visibility, so its column is
                // renamed and narrowed.
                colFormat.Visible = colData.Visible = false;
                colChart.Caption = Wizard2004.Properties.Resources.Visible;
                colChart.Width = 60;

                // The box is hidden just below, so clearing its text only removes a caption left
                // by an earlier call on a data-table chart.
                checkBoxDataTableSpaceEvenly.Text = "";
                checkBoxDataTableSpaceEvenly.Visible = checkBoxDataRowsOrderIsReverse.Visible = hasRow = false;
            }

            // Item value 0 means included in the sort, and -1 or 1 place an excluded series at one
            // end. The mapping differs by chart. Horizontal: -1 top, 1 bottom. Bubble: -1 front, 1
            // back. Otherwise: 1 left, -1 right. The handler stores the chosen value as
            // ExcludedFromSortPosition.
            ricbSeriesExcludedSortOrder.Items.Clear();
            // Items are cleared first so that repeated calls do not stack duplicates. Each item is
            // built from a caption, the int value stored in the IncludeInSort cell, and an image
            // index of -1, so no image is shown.
            ricbSeriesExcludedSortOrder.Items.Add(new ImageComboBoxItem(Wizard2004.Properties.Resources.Sorted, 0, -1));
            // This is the same test as the caption choice above. A horizontal data-table chart
            // gets the top and bottom items even if it is also a bubble chart, because this branch
            // is tested first.
            if (fb is IDataTable && ((IBarChartPolicy)fb).ChartOrientation == ChartOrientation.Horizontal)
            {
                ricbSeriesExcludedSortOrder.Items.Add(new ImageComboBoxItem(Wizard2004.Properties.Resources.On_the_Top, -1, -1));
                ricbSeriesExcludedSortOrder.Items.Add(new ImageComboBoxItem(Wizard2004.Properties.Resources.On_the_Bottom, 1, -1));
            }
            else if (fb is BubbleChartPolicy)
            {
                ricbSeriesExcludedSortOrder.Items.Add(new ImageComboBoxItem(Wizard2004.Properties.Resources.In_Front, -1, -1));
                ricbSeriesExcludedSortOrder.Items.Add(new ImageComboBoxItem(Wizard2004.Properties.Resources.In_Back, 1, -1));
            }
            else
            {
                ricbSeriesExcludedSortOrder.Items.Add(new ImageComboBoxItem(Wizard2004.Properties.Resources.On_the_Left, 1, -1));
                ricbSeriesExcludedSortOrder.Items.Add(new ImageComboBoxItem(Wizard2004.Properties.Resources.On_the_Right, -1, -1));
            }
            // Column visibility must be set before the loop below, which reads it to decide which
            // flags to load, and before Add, which reads colFormat.Visible.
            colNetLine.Visible = fb is ISeriesAsNetLine;
            colShowAsLine.Visible = fb is ISeriesDisplay;
            col2YAxis.Visible = fb is ILinearY2Axis;
            colHighlightSerie.Visible = fb is IPieChart;
            colOutlierSerie.Visible = fb is IBubbleChart;
            colIncludeInNormativeBand.Visible = fb is INormativeBand;
            colIncludeInGrandTotal.Visible = fb is BarMekkoChartPolicy;
            colExcludedFromSort.Visible = fb is ISeriesSorting;
            // Label and auto-total cells are shown only for charts with a data table. This matches
            // the long Add overload, which is the only one that fills them.
            colLabel.Visible = colTotalAuto.Visible = fb is IDataTable;

            // comp keeps this result for the layout step at the end of the method.
            checkBoxComparisonLines.Visible = comp = fb is ISeriesComparisonLines;
            // The short-circuit keeps the cast from running when fb lacks the interface, which
            // leaves the box unchecked.
            checkBoxComparisonLines.Checked = fb is ISeriesComparisonLines && (fb as ISeriesComparisonLines).ShowComparisonLines;

            bool isNetLine = false;
            bool isLine = false;
            bool is2YAxis = false;
            bool highL = false;
            bool outl = false;
            bool include = false;
            // These flags live outside the loop and are only assigned under type or column
            // conditions, so a series that fails a condition keeps the value left by the previous
            // series, or the initial value for the first one. For example, a non-pie series after
            // a highlighted pie series keeps highL true.
            bool includeInTotal = true;
            // include_sort starts at 0, the Sorted item, so every series before the first stacked
            // bar or bubble series shows as sorted.
            int include_sort = 0, prev_num = -1, curr_num = -1;
            net = false;
            ISeriesAsNetLine netLinePolicy = fb as ISeriesAsNetLine;
            if (netLinePolicy != null)
            {
                // The box is shown and loaded from IncludeNetLineValues only for net-line charts.
                // net feeds the panel and layout decisions at the end of the method.
                checkBoxIncludeNetValues.Visible = net = true;
                checkBoxIncludeNetValues.Checked = netLinePolicy.IncludeNetLineValues;
            }
            else
            {
                checkBoxIncludeNetValues.Visible = net = false;
            }

            // Clearing keeps a rerun from appending a second copy of every series.
            dt.Rows.Clear();
            // Rows are added in SeriesList order, one for each series that passes the RowIndex
            // test below.
            foreach (ISeries serie in ((ISeriesChart)fb).SeriesList)
            {
                // prev_num and curr_num stay -1 throughout, so this test skips only a series whose
                // RowIndex is -1. Every other series gets a row.
                if ((serie.RowIndex != prev_num) && (serie.RowIndex != curr_num))
                {
                    // OtherSeries is never shown as a net line, even if it is a NetLineSeries.
                    if (colNetLine.Visible)
                        isNetLine = !(serie is OtherSeries) && (serie is NetLineSeries);
                    // A net-line series is never also shown as a plain line.
                    if (colShowAsLine.Visible)
                        isLine = (serie is LineSeries) && !isNetLine;
                    if (col2YAxis.Visible)
                    {
                        // When the chart restricts Y2 to line series, a non-line series always
                        // shows unchecked, whatever its axis.
                        if ((fb as ILinearY2Axis).RestrictY2AxisToLineSeries && !(serie is LineSeries))
                        {
                            is2YAxis = false;
                        }
                        else
                        {
                            // A logarithmic Y2 axis also counts as the second axis.
                            DimensionEnum dimension = ((Axis)((ISeriesAxis)serie).Axis).Dimension;
                            is2YAxis = dimension == DimensionEnum.Y2Axis || dimension == DimensionEnum.Y2AxisLogarithmic;
                        }
                    }
                    if (colHighlightSerie.Visible && (serie is PieSeries))
                        highL = (serie as PieSeries).IsHighlighted;
                    // outl and include are read only from bubble series, and each one only while
                    // its column is shown.
                    if (serie is BubbleSeries)
                    {
                        if (colOutlierSerie.Visible)
                            outl = (serie as BubbleSeries).Outlier;
                        if (colIncludeInNormativeBand.Visible)
                            include = (serie as BubbleSeries).IncludeInNormativeBand;
                    }
                    // includeInTotal becomes false only when the grand-total column is shown.
                    // Otherwise it keeps its previous value, which starts as true.
                    if (!serie.IncludeInTotal)
                    {
                        if (colIncludeInGrandTotal.Visible)
                            includeInTotal = false;
                    }
                    else
                    {
                        includeInTotal = true;
                    }
                    // Only stacked bar and bubble series supply a sort position. Other types keep
                    // the previous series' value, or the initial 0.
                    if (serie is StackedBarSeries)
                        include_sort = (serie as StackedBarSeries).ExcludedFromSortPosition;
                    else if (serie is BubbleSeries)
                        include_sort = (serie as BubbleSeries).ExcludedFromSortPosition;
                    // Without a data table the short Add passes NotInDataTable, so the chart box
                    // follows serie.Visible and the data box stays off.
                    if (fb as IDataTable == null)
                    {
                        // The Name text comes from Extention.GetDescription with the chart's
                        // TransposeData setting.
                        Add(serie, Extention.GetDescription(serie, fb.TransposeData), serie.Visible, isNetLine, isLine, is2YAxis, include_sort, highL, outl, include, includeInTotal);
                    }
                    else
                    {
                        // In data-table charts each series must implement IDataTableEntryParent,
                        // or the cast throws InvalidCastException.
                        IDataTableEntryParent entryParent = (IDataTableEntryParent)serie;
                        // Here Add derives the row's chart and data boxes from the series'
                        // DataTableFormat, so serie.Visible only matters when that format is
                        // NotInDataTable. For example, a series with InDataTable and Visible true
                        // gets the chart box off and the data box on.
                        Add(serie, Extention.GetDescription(serie, fb.TransposeData), serie.Visible, isNetLine, isLine, is2YAxis, include_sort, highL, outl, include, includeInTotal, entryParent.DataTableFormat, entryParent.DataTableEntry.NumberFormat, entryParent.DataTableEntry.IsCustomNumberFormat, entryParent.DataTableEntry.TotalText, entryParent.DataTableEntry.AutoTotal);
                    }
                }
            }
            // With comparison lines shown but the net-values box hidden, the comparison box takes
            // the net box's place. Otherwise it goes back to the Y captured in the constructor.
            if (comp && !net)
                checkBoxComparisonLines.Location = checkBoxIncludeNetValues.Location;
            else
                checkBoxComparisonLines.Location = new Point(checkBoxComparisonLines.Location.X, checkBoxComparisonLinesLocation);

            // The bottom panel is hidden when none of its check boxes apply.
            panelVisiblityBottom.Visible = comp | net | hasRow;
            // Column widths are fitted after the rows exist, so they take the new names and
            // samples into account.
            gvShowMode.BestFitColumns();
            return (fb is ISeriesChart);
        }

        public SeriesVisibilityControl()
            :base()
        {
            // Column names are the FieldName keys of the grid columns and of every row["..."]
            // lookup. "IncudeInNormativeBand" must stay spelled as in
            // colIncludeInNormativeBand.FieldName. The column order must match the object array in
            // Add.
            dt = new DataTable();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("ShowOnChart", typeof(bool));
            dt.Columns.Add("ShowInData", typeof(bool));
            // Holds the display text produced by NumberFormat.FormattedString, not the format
            // itself, which lives in the NumberFormat column.
            dt.Columns.Add("NumberFormatSample", typeof(string));
            dt.Columns.Add("ShowAsNetLine", typeof(bool));
            dt.Columns.Add("ShowAsLine", typeof(bool));
            dt.Columns.Add("Set2YAxis", typeof(bool));
            // An int rather than a bool: 0 means sorted, and -1 or 1 give an excluded position,
            // matching the values of the combo items built by SetControls.
            dt.Columns.Add("IncludeInSort", typeof(int));
            dt.Columns.Add("HighlightSerie", typeof(bool));
            dt.Columns.Add("OutlierSerie", typeof(bool));
            dt.Columns.Add("IncudeInNormativeBand", typeof(bool));
            dt.Columns.Add("IncludeInGrandTotal", typeof(bool));
            // Holds the series object itself. Every handler casts it back to ISeries or to a
            // concrete series type, and the net-line and line handlers replace it after a
            // conversion.
            dt.Columns.Add("Object", typeof(object));
            // Holds the row's NumberFormat object. It is kept even while the series is out of the
            // data table, so it can be restored when data is turned on again.
            dt.Columns.Add("NumberFormat", typeof(object));
            dt.Columns.Add("IsCustom", typeof(bool));
            // Total text copied from the series entry. rteTotalLabel_EditValueChanged writes edits
            // back to that entry.
            dt.Columns.Add("TotalLabel", typeof(string));
            dt.Columns.Add("AutoTotal", typeof(bool));

            // The grid and the check box exist only after InitializeComponent, so binding and the
            // Y capture must follow it.
            InitializeComponent();
            checkBoxComparisonLinesLocation = this.checkBoxComparisonLines.Location.Y;
            // Binding after the columns are defined lets each grid column find its FieldName in
            // dt.
            grShowMode.DataSource = dt;
            GridView.MouseWheel += gvShowMode_MouseWheel;
        }

        /// <summary>
        /// Headers other than the one captioned "Name" are drawn with text turned 270 degrees, so
        /// narrow check-box columns fit their caption. The caption is cleared first so the default
        /// painter draws the background without text. Handled stops the grid's own drawing.
        /// </summary>
        private void gvShowMode_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // A null column returns before Handled is set, so the grid paints that header area
            // itself.
            if (e.Column == null) return;
            e.Info.Caption = "";
            System.Drawing.Drawing2D.GraphicsState gs = e.Graphics.Save();
            Rectangle r = e.Info.CaptionRect;
            // The text stays on one line and ends in an ellipsis when the rotated caption is
            // longer than the header is tall.
            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.FormatFlags |= StringFormatFlags.NoWrap;

            if (e.Column.Caption != "Name")
            {
                // The default painter draws the header frame with the now empty caption. The
                // caption area is then filled with the header back color before the rotated text
                // is drawn on top.
                e.Painter.DrawObject(e.Info);
                SolidBrush brush = new SolidBrush(e.Appearance.BackColor);
                e.Graphics.FillRectangle(brush, e.Info.CaptionRect);
                // The origin moves by half the caption width and height, and the axes turn 270
                // degrees so the text runs from bottom to top. r is then recomputed in the turned
                // coordinates.
                e.Info.Graphics.TranslateTransform(r.Width / 2, r.Height / 2);
                e.Info.Graphics.RotateTransform(270);
                // After rotating, width and height swap. A 60 by 100 caption rectangle gives r 100
                // wide and 60 high.
                r.X = e.Info.CaptionRect.Y / 2 - e.Info.CaptionRect.Bottom;
                // With CaptionRect at X 200, Y 4, width 60 and height 100, r.X is 4 / 2 - 104 =
                // -102 and r.Y is 200 - 60 / 16 = 197, because integer division makes 60 / 16
                // equal 3.
                r.Y = e.Info.CaptionRect.X - e.Info.CaptionRect.Width / 16;
                r.Height = e.Info.CaptionRect.Width;
                r.Width = e.Info.CaptionRect.Height;
                if (((DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn)e.Column).RowIndex == 2)
                {
                    r.X -= e.Info.CaptionRect.Y / 4;
                }

                e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), r, sf);
                // Restoring the state keeps later painting from being rotated.
                e.Graphics.Restore(gs);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Unlike the overloads below, this leaves earlier selected rows selected. ChangeFocus then
        /// reloads row and the editors for the new handle.
        /// </summary>
        public void SelectRowFromPreviousTab()
        {
            gvShowMode.SelectRow(selectedRowIdx);
            gvShowMode.FocusedRowHandle = selectedRowIdx;
            ChangeFocus();
        }

        /// <summary>
        /// Clears the selection. The first row that holds a series with the same RowIndex is
        /// selected and focused. With no match the selection stays empty.
        /// </summary>
        public void SelectRowFromPreviousTab(ISeries serie)
        {
            // The selected handles are copied first because unselecting changes what
            // GetSelectedRows returns.
            int n = gvShowMode.SelectedRowsCount;
            int[] selctedRows = new int[n];
            for (int i = 0; i < n; i++)
            {
                selctedRows[i] = gvShowMode.GetSelectedRows()[i];
            }
            for (int j = 0; j < n; j++)
            {
                // Unselecting by the saved handles clears every row that was selected on entry.
                gvShowMode.UnselectRow(selctedRows[j]);
            }
            // Handles 0 to RowCount - 1 are visible indexes, and GetDataRow maps each one to its
            // dt row, so the search still works after the user sorts by Name. User grouping and
            // filtering are disabled in InitializeComponent.
            for (int rowIdx = 0; rowIdx < gvShowMode.RowCount; ++rowIdx)
            {
                // serie must not be null, since its RowIndex is read for each row. Only the first
                // row with a matching RowIndex is selected.
                ISeries s = (ISeries)gvShowMode.GetDataRow(rowIdx)["Object"];
                if (serie.RowIndex == s.RowIndex)
                {
                    gvShowMode.SelectRow(rowIdx);
                    gvShowMode.FocusedRowHandle = rowIdx;
                    ChangeFocus();
                    return;
                }
            }
        }

        /// <summary>
        /// Throws NullReferenceException when no row has focus.
        /// </summary>
        public ISeries GetSelectedSeries()
        {
            // Also refreshes the row field, so later handlers act on the row returned here.
            row = gvShowMode.GetFocusedDataRow();
            return (ISeries)row["Object"];
        }

        /// <summary>
        /// serie is a RowIndex, not a grid row. The matching row is selected and focused, and with
        /// no match nothing is selected.
        /// </summary>
        public void SelectRowFromPreviousTabByObjectIndex(int serie)
        {
            // Same unselect-then-search steps as SelectRowFromPreviousTab(ISeries), keyed by a
            // RowIndex value instead of a series object.
            int n = gvShowMode.SelectedRowsCount;
            int[] selctedRows = new int[n];
            for (int i = 0; i < n; i++)
            {
                selctedRows[i] = gvShowMode.GetSelectedRows()[i];
            }
            for (int j = 0; j < n; j++)
            {
                gvShowMode.UnselectRow(selctedRows[j]);
            }
            for (int rowIdx = 0; rowIdx < gvShowMode.RowCount; ++rowIdx)
            {
                ISeries s = (ISeries)gvShowMode.GetDataRow(rowIdx)["Object"];
                if (serie == s.RowIndex)
                {
                    gvShowMode.SelectRow(rowIdx);
                    gvShowMode.FocusedRowHandle = rowIdx;
                    ChangeFocus();
                    return;
                }
            }
        }

        /// <summary>
        /// Returns 0 when the row holds no series, which is also a valid RowIndex.
        /// </summary>
        public int GetSelectedSeriesIndex()
        {
            // Like GetSelectedSeries, this refreshes the row field and throws when no row has
            // focus.
            row = gvShowMode.GetFocusedDataRow();
            ISeries selectedSeries = (ISeries)row["Object"];
            if (selectedSeries != null)
            {
                return selectedSeries.RowIndex;
            }
            return 0;
        }

        /// <summary>
        /// Focus moves without calling ChangeFocus. If row 0 already had focus, row and the editors
        /// are not refreshed.
        /// </summary>
        public void SelectFirstRow()
        {
            int n = gvShowMode.SelectedRowsCount;
            int[] selctedRows = new int[n];
            for (int i = 0; i < n; i++)
            {
               selctedRows[i] = gvShowMode.GetSelectedRows()[i];
            }
            for (int j = 0; j < n; j++)
            {
                gvShowMode.UnselectRow(selctedRows[j]);
            }
            // Handle 0 is the first visible row. Once the grid is sorted by Name, that is not
            // always the first dt row.
            gvShowMode.SelectRow(0);
            gvShowMode.FocusedRowHandle = 0;
        }

         /// <summary>
         /// Returns the focused handle. This can differ from the selected rows after
         /// SelectRowFromPreviousTab() selects a row without clearing the others.
         /// </summary>
         public int GetSelectedRow()
                {
                    return gvShowMode.FocusedRowHandle;
                }

		/// <summary>
		/// For charts without a data table: NotInDataTable, no number format and no total settings.
		/// </summary>
		private void Add(object o, string text, bool visible, bool showAsNetLine, bool showAsLine, bool set2YAxis, int includeInSort, bool highlightSerie, bool outlierSerie, bool includeInNormativeBand, bool includeInGrandTotal)
		{
            // The null format is never formatted here: colFormat is hidden for charts without a
            // data table, so Add stores an empty sample.
            Add(o, text, visible, showAsNetLine, showAsLine, set2YAxis, includeInSort, highlightSerie, outlierSerie, includeInNormativeBand, includeInGrandTotal, DataTableFormatEnum.NotInDataTable, null, false,"", false);
        }

        /// <summary>
        /// Turns one series' settings into a dt row. The two visibility boxes come from format and
        /// visible, the format is swapped for the chart default unless it is custom, and the sample
        /// text is formatted from the result.
        /// </summary>
        private void Add(object obj, string text, bool visible, bool showAsNetLine, bool showAsLine, bool set2YAxis, int includeInSort, bool highlightSerie, bool outlierSerie,
            bool includeInNormativeBand, bool includeInGrandTotal, DataTableFormatEnum format, NumberFormat numberFormat, bool isCustom, string totalText, bool autoTotal)
        {
            // NotInDataTable with visible true puts the row on the chart only. InDataTable puts it
            // in the data only. InChartAndDataTable sets both, whatever visible is.
            bool inChart = (format == DataTableFormatEnum.NotInDataTable && visible) || format == DataTableFormatEnum.InChartAndDataTable;
            bool inData = (format == DataTableFormatEnum.InDataTable || format == DataTableFormatEnum.InChartAndDataTable);

            // A non-custom series format is replaced by a clone of the chart-wide default, so its
            // sample follows the chart's format.
            if (numberFormat != null && DataTableNumberFormat != null && !isCustom)
                numberFormat = DataTableNumberFormat.Clone() as NumberFormat;

            // The sample formats 1234.56789 so decimals and grouping show. numberFormat must be
            // non-null whenever colFormat is visible, which only happens for data-table charts.
            string s = colFormat.Visible ? numberFormat.FormattedString(1234.56789, false) : "";
            // Values are positional and must follow the column order set in the constructor.
            dt.Rows.Add(new object[] { text, inChart, inData, s, showAsNetLine, showAsLine, set2YAxis, includeInSort, highlightSerie, outlierSerie, includeInNormativeBand, includeInGrandTotal, obj, numberFormat, isCustom, totalText, autoTotal });
        }

        /// <summary>
        /// Format and auto-total cells are editable only for series in the data table. The label is
        /// editable only when auto-total is also off. Most chart columns follow the chart box, and
        /// for line and net line only focus is toggled.
        /// </summary>
        private void EnableColumns()
        {
            // With no focused row nothing is changed, so the column permissions of the last
            // focused row stay in force.
            if (row != null)
            {
                colFormat.OptionsColumn.AllowFocus = colFormat.OptionsColumn.AllowEdit = (bool)row["ShowInData"];
                bool b = (bool)this.row["ShowOnChart"];
                colIncludeInNormativeBand.OptionsColumn.AllowFocus = colIncludeInNormativeBand.OptionsColumn.AllowEdit = b;
                colExcludedFromSort.OptionsColumn.AllowFocus = colExcludedFromSort.OptionsColumn.AllowEdit = b;
                colIncludeInGrandTotal.OptionsColumn.AllowFocus = colIncludeInGrandTotal.OptionsColumn.AllowEdit = b;
                colOutlierSerie.OptionsColumn.AllowFocus = b;
                colOutlierSerie.OptionsColumn.AllowEdit = b;
                colHighlightSerie.OptionsColumn.AllowFocus = b;
                colHighlightSerie.OptionsColumn.AllowEdit = b;
                colShowAsLine.OptionsColumn.AllowFocus = b;
                colNetLine.OptionsColumn.AllowFocus = b;
                colTotalAuto.OptionsColumn.AllowFocus = colTotalAuto.OptionsColumn.AllowEdit = (bool)row["ShowInData"];
                // For example, ShowInData true with AutoTotal true locks the label. Unchecking
                // auto-total unlocks it on the next EnableColumns call.
                colLabel.OptionsColumn.AllowFocus = colLabel.OptionsColumn.AllowEdit = (bool)row["ShowInData"] && !(bool)row["AutoTotal"];
                // On cluster bars the second axis is editable whenever the series is on the chart.
                // Otherwise it is never editable on a 100% Y axis. When the line or net-line
                // column is shown, the series must also be a line or net line.
                if (fb is IClusterBars)
                {
                    // Cluster bars skip the 100% and line tests entirely.
                    col2YAxis.OptionsColumn.AllowFocus = col2YAxis.OptionsColumn.AllowEdit = (bool)row["ShowOnChart"];
                }
                else
                {
                    // Without ILinearYAxis the axis counts as not 100%. For example, on such a
                    // chart with the line column shown, a series on the chart that is neither line
                    // nor net line gets false. Checking its line box makes it true once the line
                    // handler calls EnableColumns.
                    ILinearYAxis linearAxis = fb as ILinearYAxis;
                    bool is100pcAxis = linearAxis == null ? false : linearAxis.YAxis.IsHundredPercent;
                    col2YAxis.OptionsColumn.AllowFocus = col2YAxis.OptionsColumn.AllowEdit = !is100pcAxis && (colShowAsLine.Visible || colNetLine.Visible ? ((bool)row["ShowAsLine"] || (bool)row["ShowAsNetLine"]) && (bool)row["ShowOnChart"] : (bool)row["ShowOnChart"]);
                }
            }
        }

        /// <summary>
        /// Loads the focused row's format into the popup editor, with a clone of the chart default
        /// as fallback. Skipped while initializing and for charts without a data table.
        /// </summary>
        private void RefreshNumberFormatEditor()
        {
            // row is read without a null check, so on data-table charts this needs a focused data
            // row.
            if (initializing || !(fb is IDataTable))
                return;

            // The editor gets its own clone of the default, so it cannot change
            // DataTableNumberFormat.
            NumberFormat defaultFormat = this.DataTableNumberFormat.Clone() as NumberFormat;
            ucDataNFormat.InitializeEditor((NumberFormat)row["NumberFormat"], defaultFormat, (bool)row["IsCustom"], true);
        }

        /// <summary>
        /// Setting FocusedRowHandle in code also raises this event when the handle changes, so
        /// SelectFirstRow reaches ChangeFocus this way.
        /// </summary>
        private void gvShowMode_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            ChangeFocus();
        }

        private void ChangeFocus()
        {
            // row must be refreshed first, since both calls below read it.
            row = gvShowMode.GetFocusedDataRow();

            RefreshNumberFormatEditor();
            EnableColumns();
        }

        /// <summary>
        /// The editor is reloaded only when focus enters the format column.
        /// </summary>
        private void gvShowMode_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            row = gvShowMode.GetFocusedDataRow();
            // The test compares FieldName, so it matches colFormat whatever its caption is.
            if (e.FocusedColumn.FieldName == "NumberFormatSample")
            {
                RefreshNumberFormatEditor();
            }
        }

        /// <summary>
        /// The sender is the grid's in-place CheckEdit. Its value is copied into row at once, so
        /// OnVisibilityChanged sees the new state.
        /// </summary>
        private void rchbChart_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            row["ShowOnChart"] = ((CheckEdit)sender).Checked;
            // The as-cast gives null for series that are not stacked bars, which skips the 100%
            // step.
            StackedBarSeries serie = row["Object"] as StackedBarSeries;
            // Showing a series that served as the 100% series drops that role. If the user picks
            // the 100% series, the choice falls back to row 0.
            if ((bool)row["ShowOnChart"] && (serie != null) && serie.UseAsSerie100Percent)
            {
                serie.UseAsSerie100Percent = false;

                ISerie100Percent s100p = fb as ISerie100Percent;
                // SetUserSerie100PercentRow(0) runs only in SelectSeries mode. In other modes only
                // the series flag is cleared.
                if ((s100p != null) && (s100p.Serie100PercentType == Serie100PercentTypeEnum.SelectSeries))
                    s100p.SetUserSerie100PercentRow(0);
            }

            // Hiding a bubble series also clears its outlier status, both in the chart and in the
            // row.
            if (fb is IBubbleChart && !(bool)row["ShowOnChart"])
            {
                IBubbleChart bc = fb as IBubbleChart;
                BubbleSeries s = (BubbleSeries)row["Object"];
                if (bc != null && s != null && s.Outlier)
                    bc.SetOutlierSeries(s.RowIndex, false);
                row["OutlierSerie"] = ((bool)false);
            }

            // OnVisibilityChanged derives the new DataTableFormat from both boxes and raises
            // OnValueChanged.
            OnVisibilityChanged();
        }

        private void rchbData_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            row["ShowInData"] = ((CheckEdit)sender).Checked;

            // Turning data on pushes the format kept in the row back onto the series entry, which
            // may have been reset while hidden.
            if ((bool)row["ShowInData"])
            {
                IDataTableEntryParent o = row["Object"] as IDataTableEntryParent;
                if (o != null)
                {
                    // The entry gets the row's format object itself, so the row and the entry
                    // refer to the same NumberFormat afterwards.
                    o.DataTableEntry.NumberFormat = (NumberFormat)row["NumberFormat"];
                    o.DataTableEntry.IsCustomNumberFormat = (bool)row["IsCustom"];
                }
            }

            OnVisibilityChanged();
        }

        private void ucDataNFormat_ValueChanged(object sender, System.EventArgs e)
        {
            if (initializing)
                return;

            // The clone keeps the stored format apart from further edits in the editor.
            NumberFormat numberFormat = ucDataNFormat.NumberFormat.Clone() as NumberFormat;
            bool isCustom = ucDataNFormat.IsCustomFormat;

            // SetFormat stores this clone and its sample text in row, so the grid cell and the
            // entry below share the same clone object.
            SetFormat(numberFormat, isCustom);

            // Permettre le rafraichissement de l'affichage
            if (gvShowMode.ActiveEditor != null)
            {
                // Updates the open cell editor so its sample changes while the popup is still in
                // use.
                gvShowMode.ActiveEditor.EditValue = numberFormat.FormattedString(1234.56789, false);
            }

            IDataTableEntryParent o = row["Object"] as IDataTableEntryParent;
            if ((o != null) && (numberFormat != null))
            {
                o.DataTableEntry.NumberFormat = numberFormat;
                o.DataTableEntry.IsCustomNumberFormat = isCustom;
            }

            OnValueChanged();
        }

        private void checkBoxDataTableEvenlySpaced_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            // A chart implementing both interfaces gets both the fixed width and the fixed height
            // set. The local dt hides the field of the same name.
            IHorizontalDataTable hdt = fb as IHorizontalDataTable;
            if (hdt != null)
                hdt.FixedWidthDataTable = checkBoxDataTableSpaceEvenly.Checked;

            IDataTable dt = fb as IDataTable;
            if (dt != null)
                dt.FixedHeightDataTable = checkBoxDataTableSpaceEvenly.Checked;

            OnValueChanged();
        }

        private void checkBoxDataRowsOrderIsReverse_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            // No change is raised when fb lacks IDataTable.
            IDataTable dataTable = fb as IDataTable;
            if (dataTable != null)
            {
                dataTable.DataRowsOrderIsReverse = checkBoxDataRowsOrderIsReverse.Checked;
                OnValueChanged();
            }
        }

        private void rchbNetLines_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            // The net-line state is stored in row before the conversion, so RefreshRow and
            // EnableColumns see it.
            row["ShowAsNetLine"] = ((CheckEdit)sender).Checked;

            ISeriesAsNetLine policy = fb as ISeriesAsNetLine;
            if (policy != null)
            {
                // The old series object is captured first. Its RowIndex is the key used after the
                // conversion to find the replacement.
                ISeries serie = (ISeries)row["Object"];
                if ((bool)this.row["ShowAsNetLine"])
                {
                    // Net line and plain line exclude each other, so one check clears the other.
                    row["ShowAsLine"] = false;
                    // The conversions take the RowIndex, not the series object.
                    policy.ConvertToNetLineSeries(serie.RowIndex);
                }
                else
                {
                    policy.ConvertToStackedBarSeries(serie.RowIndex);
                }
                // A conversion can produce a new series object for the same RowIndex.
                // row["Object"] is re-pointed to it so that later edits reach the series the chart
                // now holds.
                foreach (ISeries s in ((IBarChartPolicy)policy).Series.Values)
                {
                    if (s.RowIndex == serie.RowIndex)
                    {
                        row["Object"] = s;
                        break;
                    }
                }
                // RefreshRow redraws both line boxes after the mutual clear. EnableColumns then
                // re-evaluates the second-axis cell, which depends on them.
                gvShowMode.RefreshRow(gvShowMode.FocusedRowHandle);
                EnableColumns();
                OnValueChanged();
            }
        }

        private void checkBoxComparisonLines_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            // Only edits that DevExpress flags through IsModified reach the policy.
            if (!checkBoxComparisonLines.IsModified)
                return;

            ISeriesComparisonLines policy = fb as ISeriesComparisonLines;
            if (policy != null)
            {
                policy.ShowComparisonLines = checkBoxComparisonLines.Checked;
                OnValueChanged();
            }
        }

        private void checkBoxIncludeNetValues_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            ISeriesAsNetLine policy = fb as ISeriesAsNetLine;
            if (policy != null)
            {
                policy.IncludeNetLineValues = checkBoxIncludeNetValues.Checked;
                policy.HideShowNetLineLabels();
                OnValueChanged();
            }
        }

        private void rchbShowAsLine_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            // Returning here leaves both row and series untouched.
            ISeriesDisplay policy = fb as ISeriesDisplay;
            if (policy == null)
                return;

            row["ShowAsLine"] = ((CheckEdit)sender).Checked;

            // serie is the object from before the conversion. Its RowIndex keys the search for the
            // replacement below.
            ISeries serie = (ISeries)row["Object"];

            ILinearYAxis axisPolicy = this.fb as ILinearYAxis;
            bool is100pcAxis = axisPolicy == null ? false : axisPolicy.YAxis.IsHundredPercent;
            // Turning the line off converts the series back to a stacked bar and clears the
            // second-axis flag.
            if ((bool)row["ShowAsLine"])
            {
                // Charts that are not ILineChart convert with markers off.
                bool useMarkerOnly = false;
                if (fb is ILineChart)
                    useMarkerOnly = (fb as ILineChart).UseMarkersOnly;
                row["ShowAsNetLine"] = false;
                // On a 100% Y axis a series turned into a line is flagged for the second axis in
                // the row.
                if (is100pcAxis)
                    row["Set2YAxis"] = true;
                // Only the row flag is set here. The chart's axis for the new line is not set by
                // this handler and is left to ConvertToLineSeries.
                policy.ConvertToLineSeries(serie.RowIndex, useMarkerOnly);
            }
            else
            {
                policy.ConvertToStackedBarSeries(serie.RowIndex);
                // Unchecking clears only the row flag. This handler does not change the series'
                // axis.
                row["Set2YAxis"] = false;
            }
            // Series here is the ISeriesDisplay collection, not the IBarChartPolicy one used by
            // the net-line handler.
            foreach (ISeries s in policy.Series.Values)
            {
                if (s.RowIndex == serie.RowIndex)
                {
                    row["Object"] = s;
                    break;
                }
            }
            // Same refresh as in the net-line handler, so the second-axis cell follows the new
            // line state.
            gvShowMode.RefreshRow(gvShowMode.FocusedRowHandle);
            EnableColumns();
            OnValueChanged();
        }

        private void rchbSet2YAxis_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;
            if (!(fb is ILinearY2Axis))
                return;

            row["Set2YAxis"] = ((CheckEdit)sender).Checked;
            // The row's series is read as ISeriesAxis. If Object is null the method returns
            // without calling the chart, but the row already holds the new check state.
            ISeriesAxis policy = (ISeriesAxis)row["Object"];
            if (policy == null)
                return;
            // Checking always selects Y2Axis, never the logarithmic variant that SetControls also
            // reads as checked.
            if ((bool)row["Set2YAxis"])
            {
                ((ILinearY2Axis)fb).SetSeriesAxis(policy.RowIndex, DimensionEnum.Y2Axis);
            }
            else
            {
                ((ILinearY2Axis)fb).SetSeriesAxis(policy.RowIndex, DimensionEnum.YAxis);
            }
            OnValueChanged();
        }

        private void rchbHighlightSerie_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            IPieChart policy = fb as IPieChart;
            if (policy != null)
            {
                row["HighlightSerie"] = ((CheckEdit)sender).Checked;
                ISeries serie = (ISeries)row["Object"];
                // The chart applies the highlight by RowIndex, not by series object.
                policy.HighlightSeries(serie.RowIndex, (bool)row["HighlightSerie"]);
                OnValueChanged();
            }
        }

        private void rchbOutlierSerie_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            IBubbleChart policy = fb as IBubbleChart;
            if (policy == null)
                return;

            row["OutlierSerie"] = ((CheckEdit)sender).Checked;
            // Rows of bubble charts hold BubbleSeries, so this direct cast throws for any other
            // type.
            BubbleSeries serie = (BubbleSeries)row["Object"];
            // The policy may refuse the outlier. Then a warning is shown, the box and row are
            // unchecked, and no change is raised.
            if (!policy.SetOutlierSeries(serie.RowIndex, (bool)row["OutlierSerie"]))
            {
                RuntimeUserMessage.DisplayWarningMessage(this, WizardResourceManager.String("RuntimeUserMessageOutlierWarning"));
                row["OutlierSerie"] = ((CheckEdit)sender).Checked = (false);
                return;
            }
            OnValueChanged();
        }

        private void rchbNormativeBand_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            INormativeBand policy = fb as INormativeBand;
            if (policy == null)
                return;

            row["IncudeInNormativeBand"] = ((CheckEdit)sender).Checked;
            BubbleSeries serie = (BubbleSeries)row["Object"];
            // The chart is told by RowIndex whether this series joins the normative band.
            policy.SeriesIncludedInNormativeBand(serie.RowIndex, (bool)row["IncudeInNormativeBand"]);
            OnValueChanged();
        }

        private void rchbIncludeInGrandTotal_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the row cell and the series' IncludeInTotal together, so the next SetControls
            // reads the same value back.
            row["IncludeInGrandTotal"] = ((CheckEdit)sender).Checked;
            ((ISeries)row["Object"]).IncludeInTotal = ((CheckEdit)sender).Checked;
            OnValueChanged();
        }

        /// <summary>
        /// Skipped while initializing. A null format is stored but leaves the old sample in place.
        /// </summary>
        private void SetFormat(NumberFormat nf, bool isCustom)
        {
            // ucDataNFormat_ValueChanged has already returned while initializing. This check
            // covers calls from OnVisibilityChanged.
            if (initializing)
                return;

            row["NumberFormat"] = nf;
            row["IsCustom"] = isCustom;
            if (nf != null)
            {
                // The sample uses the same 1234.56789 value as Add, so rebuilt rows and edited
                // rows look alike.
                row["NumberFormatSample"] = nf.FormattedString(1234.56789, false);
            }
        }

        /// <summary>
        /// Maps the two check boxes to a DataTableFormatEnum. Chart and data gives
        /// InChartAndDataTable, chart only gives NotInDataTable, data only gives InDataTable.
        /// Neither gives NotInDataTable with the series invisible. A StackedBarSeries' Visible
        /// follows the chart box only, while serie.Visible is true if either box is checked.
        /// </summary>
        private void OnVisibilityChanged()
        {
            // Starting at NotInDataTable covers the case with both boxes off, where no branch
            // below matches.
            DataTableFormatEnum format = DataTableFormatEnum.NotInDataTable;
            ISeries serie = (ISeries)row["Object"];

            StackedBarSeries sbs = serie as StackedBarSeries;
            // For example, chart off with data on gives isVisible true and format InDataTable.
            // Both boxes off gives isVisible false with NotInDataTable.
            bool isVisible = (bool)row["ShowOnChart"] || (bool)row["ShowInData"];
            if ((bool)row["ShowOnChart"] && (bool)row["ShowInData"])
            {
                format = DataTableFormatEnum.InChartAndDataTable;
                if (sbs != null)
                    sbs.Visible = true;
            }
            else if ((bool)row["ShowOnChart"])
            {
                format = DataTableFormatEnum.NotInDataTable;
                if (sbs != null)
                    sbs.Visible = true;
            }
            else if ((bool)row["ShowInData"])
            {
                format = DataTableFormatEnum.InDataTable;
                if (sbs != null)
                    sbs.Visible = false;
            }

            if (fb is IDataTable)
            {
                // An explicit format is kept only while the series is shown in the data table.
                // Otherwise the row falls back to the default for the new format value.
                if (row["NumberFormat"] != null && !row["NumberFormat"].Equals(DBNull.Value) && (bool)row["ShowInData"])
                {
                    // The stored format is written back unchanged, which refreshes its sample
                    // text.
                    SetFormat((NumberFormat)row["NumberFormat"], (bool)row["IsCustom"]);
                }
                else
                {
                    // GetDefaultNumberFormat gets the new format value and the chart default, and
                    // the result is marked non-custom.
                    SetFormat(DataTableEntry.GetDefaultNumberFormat(format, DataTableNumberFormat), false);
                }
            }
            // The row is redrawn and the permissions are rechecked before the series changes,
            // because both steps read only row.
            gvShowMode.RefreshRow(gvShowMode.FocusedRowHandle);
            EnableColumns();

            // Every series must implement IDataTableEntryParent here, also on charts without a
            // data table, or the cast throws InvalidCastException.
            IDataTableEntryParent entryParent = (IDataTableEntryParent)serie;
            // For example, both boxes off sets NotInDataTable and Visible false, so the reset
            // below runs.
            entryParent.DataTableFormat = format;
            serie.Visible = isVisible;
            // A series that is hidden or not in the data table has its entry reset. The row still
            // holds its format, and rchbData_CheckedChanged copies it back when data is turned on
            // again.
            if (!serie.Visible || (entryParent.DataTableFormat == DataTableFormatEnum.NotInDataTable))
                entryParent.DataTableEntry.Reset();

            OnValueChanged();
        }

        /// <summary>
        /// Each wheel notch scrolls exactly one row, whatever the delta. The open editor is closed
        /// first so it does not stay behind. Handled stops the grid's own scrolling.
        /// </summary>
        private void gvShowMode_MouseWheel(object sender, MouseEventArgs e)
        {
            // The handler is attached to gvShowMode, so sender is that view.
            GridView view = sender as GridView;
            view.CloseEditor();
            if (e.Delta < 0)
            {
                // A negative delta, with the wheel turned toward the user, moves the top row down
                // by one.
                view.TopRowIndex++;
            }
            else if (e.Delta > 0)
            {
                // A positive delta moves the top row up by one, and a zero delta leaves it as it
                // is.
                view.TopRowIndex--;
            }
            // GetMouseArgs exposes the DevExpress arguments, whose Handled flag the grid checks.
            DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
        }

        /// <summary>
        /// Format text is grayed for series not shown in the data table.
        /// </summary>
        private void gvShowMode_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Only the format column is restyled. The row is looked up by the handle being
            // painted, not by the focused row.
            if (e.Column == this.colFormat)
            {
                DataRow dr = gvShowMode.GetDataRow(e.RowHandle);
                if (dr != null && !((bool)dr["ShowInData"]))
                {
                    e.Appearance.ForeColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// 0 puts the series back in the sort. Any other value excludes it at that position. Only
        /// stacked bar and bubble series are changed.
        /// </summary>
        private void ricbSeriesExcludedSortOrder_SelectedValueChanged(object sender, EventArgs e)
        {
            // row must hold the focused row, since its series is read before any type test.
            ISeries serie = (ISeries)row["Object"];

            if (serie is StackedBarSeries)
            {
                // For example, picking On the Bottom on a horizontal data-table chart gives 1, so
                // IncludeInSort becomes false and ExcludedFromSortPosition becomes 1. Picking
                // Sorted gives 0 and leaves the old position in place.
                int pos = (int)(sender as ImageComboBoxEdit).EditValue;
                row["IncludeInSort"] = pos;
                if (pos == 0)
                {
                    (serie as StackedBarSeries).IncludeInSort = true;
                }
                else
                {
                    (serie as StackedBarSeries).IncludeInSort = false;
                    (serie as StackedBarSeries).ExcludedFromSortPosition = pos;
                }
                OnValueChanged();
                return;
            }

            if (serie is BubbleSeries)
            {
                int pos = (int)(sender as ImageComboBoxEdit).EditValue;
                // Bubble series follow the same rule as stacked bars.
                row["IncludeInSort"] = pos;
                if (pos == 0)
                {
                    (serie as BubbleSeries).IncludeInSort = true;
                }
                else
                {
                    (serie as BubbleSeries).IncludeInSort = false;
                    (serie as BubbleSeries).ExcludedFromSortPosition = pos;
                }
                OnValueChanged();
            }
        }

        private void rchbAutoTotal_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            row["AutoTotal"] = ((CheckEdit)sender).Checked;

            ISeries serie = (ISeries)row["Object"];
            IDataTableEntryParent o = serie as IDataTableEntryParent;
            // The as-cast result is used directly, so the series must implement
            // IDataTableEntryParent. The auto-total column is shown only on data-table charts.
            o.DataTableEntry.AutoTotal = ((CheckEdit)sender).Checked;
            // OnVisibilityChanged also reruns EnableColumns, so the label cell follows the
            // auto-total box.
            OnVisibilityChanged();
        }

        /// <summary>
        /// Called on each edit and writes the text straight into the series entry.
        /// </summary>
        private void rteTotalLabel_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            // As with auto-total, the series must implement IDataTableEntryParent. The row's
            // TotalLabel cell is not written here.
            ISeries serie = (ISeries)row["Object"];
            IDataTableEntryParent o = serie as IDataTableEntryParent;
            o.DataTableEntry.TotalText = (sender as TextEdit).Text;
            OnValueChanged();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is, on an explicit Dispose
            // call. The base Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Grid bound to dt in the constructor. gvShowMode is its main and only view.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grShowMode;
        private DevExpress.XtraGrid.Views.Grid.GridView gvShowMode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colChart;
        private DevExpress.XtraGrid.Columns.GridColumn colData;
        private DevExpress.XtraGrid.Columns.GridColumn colFormat;
        /// <summary>
        /// In-place check editors. Each column's ColumnEdit points at one of them, and their
        /// CheckedChanged events lead to the rchb handlers above.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchbChart;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchbData;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rPopupFormat;
        private DevExpress.XtraEditors.PopupContainerControl popupNFormat;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rpceNFormat;
        /// <summary>
        /// Format editor hosted in popupNFormat, which rpceNFormat opens from the colFormat cell.
        /// Its ValueChanged feeds ucDataNFormat_ValueChanged.
        /// </summary>
        private ucDataFormat ucDataNFormat;
        private DevExpress.XtraEditors.CheckEdit checkBoxDataTableSpaceEvenly;
        /// <summary>
        /// Bottom panel holding the four check boxes that SetControls shows, hides and repositions.
        /// </summary>
        private DevExpress.XtraEditors.PanelControlEx panelVisiblityBottom;
        private DevExpress.XtraEditors.CheckEdit checkBoxComparisonLines;
        private DevExpress.XtraEditors.CheckEdit checkBoxIncludeNetValues;
        private DevExpress.XtraEditors.CheckEdit checkBoxDataRowsOrderIsReverse;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchbNetLine;
        private DevExpress.XtraGrid.Columns.GridColumn colNetLine;
        private DevExpress.XtraGrid.Columns.GridColumn colShowAsLine;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchbShowAsLine;
        private DevExpress.XtraGrid.Columns.GridColumn col2YAxis;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchbSet2YAxis;
        private DevExpress.XtraGrid.Columns.GridColumn colHighlightSerie;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchbHighlightSerie;
        private DevExpress.XtraGrid.Columns.GridColumn colOutlierSerie;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchbOutlierSerie;
        private DevExpress.XtraGrid.Columns.GridColumn colIncludeInNormativeBand;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchbNormativeBand;
        private DevExpress.XtraGrid.Columns.GridColumn colIncludeInGrandTotal;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchbIncludeInGrandTotal;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchbIncludeInSort;
        private DevExpress.XtraGrid.Columns.GridColumn colExcludedFromSort;
        /// <summary>
        /// Combo editor of colExcludedFromSort. SetControls refills its items for each chart type.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricbSeriesExcludedSortOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colLabel;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalAuto;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rteTotalLabel;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchbAutoTotal;

        /// <summary>
        /// Most captions, sizes and masks come from the resource file through ApplyResources, so
        /// they follow the current UI culture. Each column's FieldName must match a dt column from
        /// the constructor, and the order in Columns.AddRange sets the on-screen order. Handlers
        /// for the grid, its in-place editors and the bottom check boxes are attached here. The
        /// BeginInit and EndInit pairs hold back each component's initialization until all its
        /// settings are in place.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeriesVisibilityControl));
            this.rchbChart = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rchbData = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rPopupFormat = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.grShowMode = new DevExpress.XtraGrid.GridControl();
            this.gvShowMode = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNetLine = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rchbNetLine = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colShowAsLine = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rchbShowAsLine = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.col2YAxis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rchbSet2YAxis = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colExcludedFromSort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricbSeriesExcludedSortOrder = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colHighlightSerie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rchbHighlightSerie = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colOutlierSerie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rchbOutlierSerie = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colIncludeInNormativeBand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rchbNormativeBand = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colData = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFormat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpceNFormat = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupNFormat = new DevExpress.XtraEditors.PopupContainerControl();
            this.ucDataNFormat = new ucDataFormat();
            this.colIncludeInGrandTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rchbIncludeInGrandTotal = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rteTotalLabel = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colTotalAuto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rchbAutoTotal = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rchbIncludeInSort = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.checkBoxDataTableSpaceEvenly = new DevExpress.XtraEditors.CheckEdit();
            this.panelVisiblityBottom = new DevExpress.XtraEditors.PanelControlEx();
            this.checkBoxComparisonLines = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxIncludeNetValues = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxDataRowsOrderIsReverse = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rPopupFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grShowMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvShowMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbNetLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbShowAsLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbSet2YAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbSeriesExcludedSortOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbHighlightSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbOutlierSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbNormativeBand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpceNFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupNFormat)).BeginInit();
            this.popupNFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rchbIncludeInGrandTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rteTotalLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbAutoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbIncludeInSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDataTableSpaceEvenly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelVisiblityBottom)).BeginInit();
            this.panelVisiblityBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxComparisonLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxIncludeNetValues.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDataRowsOrderIsReverse.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rchbChart
            // 
            resources.ApplyResources(this.rchbChart, "rchbChart");
            this.rchbChart.Name = "rchbChart";
            this.rchbChart.CheckedChanged += new System.EventHandler(this.rchbChart_CheckedChanged);
            // 
            // rchbData
            // 
            resources.ApplyResources(this.rchbData, "rchbData");
            this.rchbData.Name = "rchbData";
            this.rchbData.CheckedChanged += new System.EventHandler(this.rchbData_CheckedChanged);
            // 
            // rPopupFormat
            // 
            resources.ApplyResources(this.rPopupFormat, "rPopupFormat");
            this.rPopupFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rPopupFormat.Buttons"))))});
            this.rPopupFormat.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("rPopupFormat.Mask.AutoComplete")));
            this.rPopupFormat.Mask.BeepOnError = ((bool)(resources.GetObject("rPopupFormat.Mask.BeepOnError")));
            this.rPopupFormat.Mask.EditMask = resources.GetString("rPopupFormat.Mask.EditMask");
            this.rPopupFormat.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("rPopupFormat.Mask.IgnoreMaskBlank")));
            this.rPopupFormat.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("rPopupFormat.Mask.MaskType")));
            this.rPopupFormat.Mask.PlaceHolder = ((char)(resources.GetObject("rPopupFormat.Mask.PlaceHolder")));
            this.rPopupFormat.Mask.SaveLiteral = ((bool)(resources.GetObject("rPopupFormat.Mask.SaveLiteral")));
            this.rPopupFormat.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("rPopupFormat.Mask.ShowPlaceHolders")));
            this.rPopupFormat.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("rPopupFormat.Mask.UseMaskAsDisplayFormat")));
            this.rPopupFormat.Name = "rPopupFormat";
            // 
            // grShowMode
            // 
            resources.ApplyResources(this.grShowMode, "grShowMode");
            this.grShowMode.EmbeddedNavigator.AccessibleDescription = resources.GetString("grShowMode.EmbeddedNavigator.AccessibleDescription");
            this.grShowMode.EmbeddedNavigator.AccessibleName = resources.GetString("grShowMode.EmbeddedNavigator.AccessibleName");
            this.grShowMode.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grShowMode.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grShowMode.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grShowMode.EmbeddedNavigator.Anchor")));
            this.grShowMode.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grShowMode.EmbeddedNavigator.BackgroundImage")));
            this.grShowMode.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grShowMode.EmbeddedNavigator.BackgroundImageLayout")));
            this.grShowMode.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grShowMode.EmbeddedNavigator.ImeMode")));
            this.grShowMode.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("grShowMode.EmbeddedNavigator.MaximumSize")));
            this.grShowMode.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grShowMode.EmbeddedNavigator.TextLocation")));
            this.grShowMode.EmbeddedNavigator.ToolTip = resources.GetString("grShowMode.EmbeddedNavigator.ToolTip");
            this.grShowMode.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grShowMode.EmbeddedNavigator.ToolTipIconType")));
            this.grShowMode.EmbeddedNavigator.ToolTipTitle = resources.GetString("grShowMode.EmbeddedNavigator.ToolTipTitle");
            this.grShowMode.MainView = this.gvShowMode;
            this.grShowMode.Name = "grShowMode";
            this.grShowMode.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rchbData,
            this.rchbChart,
            this.rpceNFormat,
            this.rchbNetLine,
            this.rchbShowAsLine,
            this.rchbSet2YAxis,
            this.rchbHighlightSerie,
            this.rchbOutlierSerie,
            this.rchbNormativeBand,
            this.rchbIncludeInGrandTotal,
            this.rchbIncludeInSort,
            this.ricbSeriesExcludedSortOrder,
            this.rteTotalLabel,
            this.rchbAutoTotal});
            this.grShowMode.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvShowMode});
            // 
            // gvShowMode
            // 
            this.gvShowMode.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.FocusedRow.BackColor")));
            this.gvShowMode.Appearance.FocusedRow.FontSizeDelta = ((int)(resources.GetObject("gvShowMode.Appearance.FocusedRow.FontSizeDelta")));
            this.gvShowMode.Appearance.FocusedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gvShowMode.Appearance.FocusedRow.FontStyleDelta")));
            this.gvShowMode.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.FocusedRow.ForeColor")));
            this.gvShowMode.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gvShowMode.Appearance.FocusedRow.GradientMode")));
            this.gvShowMode.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("gvShowMode.Appearance.FocusedRow.Image")));
            this.gvShowMode.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvShowMode.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvShowMode.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.BackColor")));
            this.gvShowMode.Appearance.HideSelectionRow.FontSizeDelta = ((int)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.FontSizeDelta")));
            this.gvShowMode.Appearance.HideSelectionRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.FontStyleDelta")));
            this.gvShowMode.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.ForeColor")));
            this.gvShowMode.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.GradientMode")));
            this.gvShowMode.Appearance.HideSelectionRow.Image = ((System.Drawing.Image)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.Image")));
            this.gvShowMode.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gvShowMode.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gvShowMode.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.SelectedRow.BackColor")));
            this.gvShowMode.Appearance.SelectedRow.FontSizeDelta = ((int)(resources.GetObject("gvShowMode.Appearance.SelectedRow.FontSizeDelta")));
            this.gvShowMode.Appearance.SelectedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gvShowMode.Appearance.SelectedRow.FontStyleDelta")));
            this.gvShowMode.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.SelectedRow.ForeColor")));
            this.gvShowMode.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gvShowMode.Appearance.SelectedRow.GradientMode")));
            this.gvShowMode.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("gvShowMode.Appearance.SelectedRow.Image")));
            this.gvShowMode.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvShowMode.Appearance.SelectedRow.Options.UseForeColor = true;
            resources.ApplyResources(this.gvShowMode, "gvShowMode");
            this.gvShowMode.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colChart,
            this.colNetLine,
            this.colShowAsLine,
            this.col2YAxis,
            this.colExcludedFromSort,
            this.colHighlightSerie,
            this.colOutlierSerie,
            this.colIncludeInNormativeBand,
            this.colData,
            this.colFormat,
            this.colIncludeInGrandTotal,
            this.colLabel,
            this.colTotalAuto});
            this.gvShowMode.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvShowMode.GridControl = this.grShowMode;
            this.gvShowMode.Name = "gvShowMode";
            this.gvShowMode.OptionsCustomization.AllowColumnMoving = false;
            this.gvShowMode.OptionsCustomization.AllowFilter = false;
            this.gvShowMode.OptionsCustomization.AllowGroup = false;
            this.gvShowMode.OptionsMenu.EnableColumnMenu = false;
            this.gvShowMode.OptionsMenu.EnableFooterMenu = false;
            this.gvShowMode.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvShowMode.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvShowMode.OptionsSelection.UseIndicatorForSelection = false;
            this.gvShowMode.OptionsView.ShowGroupPanel = false;
            this.gvShowMode.OptionsView.ShowIndicator = false;
            this.gvShowMode.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvShowMode.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvShowMode_RowCellStyle);
            this.gvShowMode.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvShowMode_FocusedRowChanged);
            this.gvShowMode.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gvShowMode_FocusedColumnChanged);
            // 
            // colName
            // 
            this.colName.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colName.AppearanceHeader.FontSizeDelta")));
            this.colName.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colName.AppearanceHeader.FontStyleDelta")));
            this.colName.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colName.AppearanceHeader.GradientMode")));
            this.colName.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colName.AppearanceHeader.Image")));
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 60;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.OptionsColumn.ShowInCustomizationForm = false;
            this.colName.OptionsFilter.AllowFilter = false;
            // 
            // colChart
            // 
            this.colChart.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colChart.AppearanceHeader.FontSizeDelta")));
            this.colChart.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colChart.AppearanceHeader.FontStyleDelta")));
            this.colChart.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colChart.AppearanceHeader.GradientMode")));
            this.colChart.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colChart.AppearanceHeader.Image")));
            this.colChart.AppearanceHeader.Options.UseTextOptions = true;
            this.colChart.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colChart, "colChart");
            this.colChart.ColumnEdit = this.rchbChart;
            this.colChart.FieldName = "ShowOnChart";
            this.colChart.MinWidth = 65;
            this.colChart.Name = "colChart";
            this.colChart.OptionsColumn.AllowMove = false;
            this.colChart.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colChart.OptionsColumn.ShowInCustomizationForm = false;
            this.colChart.OptionsFilter.AllowFilter = false;
            // 
            // colNetLine
            // 
            this.colNetLine.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colNetLine.AppearanceHeader.FontSizeDelta")));
            this.colNetLine.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colNetLine.AppearanceHeader.FontStyleDelta")));
            this.colNetLine.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colNetLine.AppearanceHeader.GradientMode")));
            this.colNetLine.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colNetLine.AppearanceHeader.Image")));
            this.colNetLine.AppearanceHeader.Options.UseTextOptions = true;
            this.colNetLine.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colNetLine, "colNetLine");
            this.colNetLine.ColumnEdit = this.rchbNetLine;
            this.colNetLine.FieldName = "ShowAsNetLine";
            this.colNetLine.MinWidth = 65;
            this.colNetLine.Name = "colNetLine";
            this.colNetLine.OptionsColumn.AllowMove = false;
            this.colNetLine.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colNetLine.OptionsColumn.ShowInCustomizationForm = false;
            this.colNetLine.OptionsFilter.AllowFilter = false;
            // 
            // rchbNetLine
            // 
            resources.ApplyResources(this.rchbNetLine, "rchbNetLine");
            this.rchbNetLine.Name = "rchbNetLine";
            this.rchbNetLine.CheckedChanged += new System.EventHandler(this.rchbNetLines_CheckedChanged);
            // 
            // colShowAsLine
            // 
            this.colShowAsLine.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colShowAsLine.AppearanceHeader.FontSizeDelta")));
            this.colShowAsLine.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colShowAsLine.AppearanceHeader.FontStyleDelta")));
            this.colShowAsLine.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colShowAsLine.AppearanceHeader.GradientMode")));
            this.colShowAsLine.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colShowAsLine.AppearanceHeader.Image")));
            this.colShowAsLine.AppearanceHeader.Options.UseTextOptions = true;
            this.colShowAsLine.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colShowAsLine, "colShowAsLine");
            this.colShowAsLine.ColumnEdit = this.rchbShowAsLine;
            this.colShowAsLine.FieldName = "ShowAsLine";
            this.colShowAsLine.MinWidth = 110;
            this.colShowAsLine.Name = "colShowAsLine";
            this.colShowAsLine.OptionsColumn.AllowMove = false;
            this.colShowAsLine.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colShowAsLine.OptionsColumn.ShowInCustomizationForm = false;
            this.colShowAsLine.OptionsFilter.AllowFilter = false;
            // 
            // rchbShowAsLine
            // 
            resources.ApplyResources(this.rchbShowAsLine, "rchbShowAsLine");
            this.rchbShowAsLine.Name = "rchbShowAsLine";
            this.rchbShowAsLine.CheckedChanged += new System.EventHandler(this.rchbShowAsLine_CheckedChanged);
            // 
            // col2YAxis
            // 
            this.col2YAxis.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("col2YAxis.AppearanceHeader.FontSizeDelta")));
            this.col2YAxis.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("col2YAxis.AppearanceHeader.FontStyleDelta")));
            this.col2YAxis.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("col2YAxis.AppearanceHeader.GradientMode")));
            this.col2YAxis.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("col2YAxis.AppearanceHeader.Image")));
            this.col2YAxis.AppearanceHeader.Options.UseTextOptions = true;
            this.col2YAxis.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.col2YAxis, "col2YAxis");
            this.col2YAxis.ColumnEdit = this.rchbSet2YAxis;
            this.col2YAxis.FieldName = "Set2YAxis";
            this.col2YAxis.MinWidth = 120;
            this.col2YAxis.Name = "col2YAxis";
            this.col2YAxis.OptionsColumn.AllowMove = false;
            this.col2YAxis.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.col2YAxis.OptionsColumn.ShowInCustomizationForm = false;
            this.col2YAxis.OptionsFilter.AllowFilter = false;
            // 
            // rchbSet2YAxis
            // 
            resources.ApplyResources(this.rchbSet2YAxis, "rchbSet2YAxis");
            this.rchbSet2YAxis.Name = "rchbSet2YAxis";
            this.rchbSet2YAxis.CheckedChanged += new System.EventHandler(this.rchbSet2YAxis_CheckedChanged);
            // 
            // colExcludedFromSort
            // 
            resources.ApplyResources(this.colExcludedFromSort, "colExcludedFromSort");
            this.colExcludedFromSort.ColumnEdit = this.ricbSeriesExcludedSortOrder;
            this.colExcludedFromSort.FieldName = "IncludeInSort";
            this.colExcludedFromSort.Name = "colExcludedFromSort";
            this.colExcludedFromSort.OptionsColumn.AllowMove = false;
            this.colExcludedFromSort.OptionsColumn.AllowSize = false;
            this.colExcludedFromSort.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colExcludedFromSort.OptionsColumn.FixedWidth = true;
            this.colExcludedFromSort.OptionsColumn.ShowInCustomizationForm = false;
            this.colExcludedFromSort.OptionsFilter.AllowFilter = false;
            this.colExcludedFromSort.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colExcludedFromSort.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // ricbSeriesExcludedSortOrder
            // 
            resources.ApplyResources(this.ricbSeriesExcludedSortOrder, "ricbSeriesExcludedSortOrder");
            this.ricbSeriesExcludedSortOrder.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricbSeriesExcludedSortOrder.Buttons"))))});
            this.ricbSeriesExcludedSortOrder.Name = "ricbSeriesExcludedSortOrder";
            this.ricbSeriesExcludedSortOrder.SelectedValueChanged += new System.EventHandler(this.ricbSeriesExcludedSortOrder_SelectedValueChanged);
            // 
            // colHighlightSerie
            // 
            this.colHighlightSerie.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colHighlightSerie.AppearanceHeader.FontSizeDelta")));
            this.colHighlightSerie.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colHighlightSerie.AppearanceHeader.FontStyleDelta")));
            this.colHighlightSerie.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colHighlightSerie.AppearanceHeader.GradientMode")));
            this.colHighlightSerie.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colHighlightSerie.AppearanceHeader.Image")));
            this.colHighlightSerie.AppearanceHeader.Options.UseTextOptions = true;
            this.colHighlightSerie.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colHighlightSerie, "colHighlightSerie");
            this.colHighlightSerie.ColumnEdit = this.rchbHighlightSerie;
            this.colHighlightSerie.FieldName = "HighlightSerie";
            this.colHighlightSerie.MinWidth = 85;
            this.colHighlightSerie.Name = "colHighlightSerie";
            this.colHighlightSerie.OptionsColumn.AllowMove = false;
            this.colHighlightSerie.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colHighlightSerie.OptionsColumn.ShowInCustomizationForm = false;
            this.colHighlightSerie.OptionsFilter.AllowFilter = false;
            // 
            // rchbHighlightSerie
            // 
            resources.ApplyResources(this.rchbHighlightSerie, "rchbHighlightSerie");
            this.rchbHighlightSerie.Name = "rchbHighlightSerie";
            this.rchbHighlightSerie.CheckedChanged += new System.EventHandler(this.rchbHighlightSerie_CheckedChanged);
            // 
            // colOutlierSerie
            // 
            this.colOutlierSerie.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colOutlierSerie.AppearanceHeader.FontSizeDelta")));
            this.colOutlierSerie.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colOutlierSerie.AppearanceHeader.FontStyleDelta")));
            this.colOutlierSerie.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colOutlierSerie.AppearanceHeader.GradientMode")));
            this.colOutlierSerie.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colOutlierSerie.AppearanceHeader.Image")));
            this.colOutlierSerie.AppearanceHeader.Options.UseTextOptions = true;
            this.colOutlierSerie.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colOutlierSerie, "colOutlierSerie");
            this.colOutlierSerie.ColumnEdit = this.rchbOutlierSerie;
            this.colOutlierSerie.FieldName = "OutlierSerie";
            this.colOutlierSerie.MinWidth = 90;
            this.colOutlierSerie.Name = "colOutlierSerie";
            this.colOutlierSerie.OptionsColumn.AllowMove = false;
            this.colOutlierSerie.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOutlierSerie.OptionsColumn.ShowInCustomizationForm = false;
            this.colOutlierSerie.OptionsFilter.AllowFilter = false;
            // 
            // rchbOutlierSerie
            // 
            resources.ApplyResources(this.rchbOutlierSerie, "rchbOutlierSerie");
            this.rchbOutlierSerie.Name = "rchbOutlierSerie";
            this.rchbOutlierSerie.CheckedChanged += new System.EventHandler(this.rchbOutlierSerie_CheckedChanged);
            // 
            // colIncludeInNormativeBand
            // 
            this.colIncludeInNormativeBand.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colIncludeInNormativeBand.AppearanceHeader.FontSizeDelta")));
            this.colIncludeInNormativeBand.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colIncludeInNormativeBand.AppearanceHeader.FontStyleDelta")));
            this.colIncludeInNormativeBand.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colIncludeInNormativeBand.AppearanceHeader.GradientMode")));
            this.colIncludeInNormativeBand.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colIncludeInNormativeBand.AppearanceHeader.Image")));
            this.colIncludeInNormativeBand.AppearanceHeader.Options.UseTextOptions = true;
            this.colIncludeInNormativeBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colIncludeInNormativeBand, "colIncludeInNormativeBand");
            this.colIncludeInNormativeBand.ColumnEdit = this.rchbNormativeBand;
            this.colIncludeInNormativeBand.FieldName = "IncudeInNormativeBand";
            this.colIncludeInNormativeBand.MinWidth = 140;
            this.colIncludeInNormativeBand.Name = "colIncludeInNormativeBand";
            this.colIncludeInNormativeBand.OptionsColumn.AllowMove = false;
            this.colIncludeInNormativeBand.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colIncludeInNormativeBand.OptionsColumn.ShowInCustomizationForm = false;
            this.colIncludeInNormativeBand.OptionsFilter.AllowFilter = false;
            // 
            // rchbNormativeBand
            // 
            resources.ApplyResources(this.rchbNormativeBand, "rchbNormativeBand");
            this.rchbNormativeBand.Name = "rchbNormativeBand";
            this.rchbNormativeBand.CheckedChanged += new System.EventHandler(this.rchbNormativeBand_CheckedChanged);
            // 
            // colData
            // 
            this.colData.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colData.AppearanceHeader.FontSizeDelta")));
            this.colData.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colData.AppearanceHeader.FontStyleDelta")));
            this.colData.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colData.AppearanceHeader.GradientMode")));
            this.colData.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colData.AppearanceHeader.Image")));
            this.colData.AppearanceHeader.Options.UseTextOptions = true;
            this.colData.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colData, "colData");
            this.colData.ColumnEdit = this.rchbData;
            this.colData.FieldName = "ShowInData";
            this.colData.MinWidth = 40;
            this.colData.Name = "colData";
            this.colData.OptionsColumn.AllowMove = false;
            this.colData.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colData.OptionsColumn.ShowInCustomizationForm = false;
            this.colData.OptionsFilter.AllowFilter = false;
            // 
            // colFormat
            // 
            this.colFormat.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("colFormat.AppearanceCell.FontSizeDelta")));
            this.colFormat.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colFormat.AppearanceCell.FontStyleDelta")));
            this.colFormat.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFormat.AppearanceCell.GradientMode")));
            this.colFormat.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("colFormat.AppearanceCell.Image")));
            this.colFormat.AppearanceCell.Options.UseTextOptions = true;
            this.colFormat.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colFormat.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colFormat.AppearanceHeader.FontSizeDelta")));
            this.colFormat.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colFormat.AppearanceHeader.FontStyleDelta")));
            this.colFormat.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFormat.AppearanceHeader.GradientMode")));
            this.colFormat.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colFormat.AppearanceHeader.Image")));
            this.colFormat.AppearanceHeader.Options.UseTextOptions = true;
            this.colFormat.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFormat, "colFormat");
            this.colFormat.ColumnEdit = this.rpceNFormat;
            this.colFormat.FieldName = "NumberFormatSample";
            this.colFormat.MinWidth = 100;
            this.colFormat.Name = "colFormat";
            this.colFormat.OptionsColumn.AllowMove = false;
            this.colFormat.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFormat.OptionsColumn.ShowInCustomizationForm = false;
            this.colFormat.OptionsFilter.AllowFilter = false;
            this.colFormat.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colFormat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // rpceNFormat
            // 
            resources.ApplyResources(this.rpceNFormat, "rpceNFormat");
            this.rpceNFormat.Appearance.FontSizeDelta = ((int)(resources.GetObject("rpceNFormat.Appearance.FontSizeDelta")));
            this.rpceNFormat.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("rpceNFormat.Appearance.FontStyleDelta")));
            this.rpceNFormat.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("rpceNFormat.Appearance.GradientMode")));
            this.rpceNFormat.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("rpceNFormat.Appearance.Image")));
            this.rpceNFormat.Appearance.Options.UseTextOptions = true;
            this.rpceNFormat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rpceNFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpceNFormat.Buttons"))))});
            this.rpceNFormat.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("rpceNFormat.Mask.AutoComplete")));
            this.rpceNFormat.Mask.BeepOnError = ((bool)(resources.GetObject("rpceNFormat.Mask.BeepOnError")));
            this.rpceNFormat.Mask.EditMask = resources.GetString("rpceNFormat.Mask.EditMask");
            this.rpceNFormat.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("rpceNFormat.Mask.IgnoreMaskBlank")));
            this.rpceNFormat.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("rpceNFormat.Mask.MaskType")));
            this.rpceNFormat.Mask.PlaceHolder = ((char)(resources.GetObject("rpceNFormat.Mask.PlaceHolder")));
            this.rpceNFormat.Mask.SaveLiteral = ((bool)(resources.GetObject("rpceNFormat.Mask.SaveLiteral")));
            this.rpceNFormat.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("rpceNFormat.Mask.ShowPlaceHolders")));
            this.rpceNFormat.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("rpceNFormat.Mask.UseMaskAsDisplayFormat")));
            this.rpceNFormat.Name = "rpceNFormat";
            this.rpceNFormat.PopupControl = this.popupNFormat;
            this.rpceNFormat.PopupSizeable = false;
            this.rpceNFormat.ShowPopupCloseButton = false;
            // 
            // popupNFormat
            // 
            resources.ApplyResources(this.popupNFormat, "popupNFormat");
            this.popupNFormat.Controls.Add(this.ucDataNFormat);
            this.popupNFormat.Name = "popupNFormat";
            // 
            // ucDataNFormat
            // 
            resources.ApplyResources(this.ucDataNFormat, "ucDataNFormat");
            this.ucDataNFormat.DefaultFormat = null;
            this.ucDataNFormat.IsCustomFormat = true;
            this.ucDataNFormat.Name = "ucDataNFormat";
            this.ucDataNFormat.NumberFormat = null;
            this.ucDataNFormat.ValueChanged += new System.EventHandler<System.EventArgs>(this.ucDataNFormat_ValueChanged);
            // 
            // colIncludeInGrandTotal
            // 
            resources.ApplyResources(this.colIncludeInGrandTotal, "colIncludeInGrandTotal");
            this.colIncludeInGrandTotal.ColumnEdit = this.rchbIncludeInGrandTotal;
            this.colIncludeInGrandTotal.FieldName = "IncludeInGrandTotal";
            this.colIncludeInGrandTotal.MinWidth = 140;
            this.colIncludeInGrandTotal.Name = "colIncludeInGrandTotal";
            this.colIncludeInGrandTotal.OptionsColumn.AllowMove = false;
            this.colIncludeInGrandTotal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colIncludeInGrandTotal.OptionsColumn.ShowInCustomizationForm = false;
            this.colIncludeInGrandTotal.OptionsFilter.AllowFilter = false;
            this.colIncludeInGrandTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // rchbIncludeInGrandTotal
            // 
            resources.ApplyResources(this.rchbIncludeInGrandTotal, "rchbIncludeInGrandTotal");
            this.rchbIncludeInGrandTotal.Name = "rchbIncludeInGrandTotal";
            this.rchbIncludeInGrandTotal.CheckedChanged += new System.EventHandler(this.rchbIncludeInGrandTotal_CheckedChanged);
            // 
            // colLabel
            // 
            this.colLabel.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("colLabel.AppearanceCell.FontSizeDelta")));
            this.colLabel.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colLabel.AppearanceCell.FontStyleDelta")));
            this.colLabel.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colLabel.AppearanceCell.GradientMode")));
            this.colLabel.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("colLabel.AppearanceCell.Image")));
            this.colLabel.AppearanceCell.Options.UseTextOptions = true;
            resources.ApplyResources(this.colLabel, "colLabel");
            this.colLabel.ColumnEdit = this.rteTotalLabel;
            this.colLabel.FieldName = "TotalLabel";
            this.colLabel.Name = "colLabel";
            // 
            // rteTotalLabel
            // 
            resources.ApplyResources(this.rteTotalLabel, "rteTotalLabel");
            this.rteTotalLabel.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("rteTotalLabel.Mask.AutoComplete")));
            this.rteTotalLabel.Mask.BeepOnError = ((bool)(resources.GetObject("rteTotalLabel.Mask.BeepOnError")));
            this.rteTotalLabel.Mask.EditMask = resources.GetString("rteTotalLabel.Mask.EditMask");
            this.rteTotalLabel.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("rteTotalLabel.Mask.IgnoreMaskBlank")));
            this.rteTotalLabel.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("rteTotalLabel.Mask.MaskType")));
            this.rteTotalLabel.Mask.PlaceHolder = ((char)(resources.GetObject("rteTotalLabel.Mask.PlaceHolder")));
            this.rteTotalLabel.Mask.SaveLiteral = ((bool)(resources.GetObject("rteTotalLabel.Mask.SaveLiteral")));
            this.rteTotalLabel.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("rteTotalLabel.Mask.ShowPlaceHolders")));
            this.rteTotalLabel.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("rteTotalLabel.Mask.UseMaskAsDisplayFormat")));
            this.rteTotalLabel.Name = "rteTotalLabel";
            this.rteTotalLabel.EditValueChanged += new System.EventHandler(this.rteTotalLabel_EditValueChanged);
            // 
            // colTotalAuto
            // 
            this.colTotalAuto.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colTotalAuto.AppearanceHeader.FontSizeDelta")));
            this.colTotalAuto.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colTotalAuto.AppearanceHeader.FontStyleDelta")));
            this.colTotalAuto.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colTotalAuto.AppearanceHeader.GradientMode")));
            this.colTotalAuto.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colTotalAuto.AppearanceHeader.Image")));
            this.colTotalAuto.AppearanceHeader.Options.UseTextOptions = true;
            this.colTotalAuto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTotalAuto, "colTotalAuto");
            this.colTotalAuto.ColumnEdit = this.rchbAutoTotal;
            this.colTotalAuto.FieldName = "AutoTotal";
            this.colTotalAuto.Name = "colTotalAuto";
            this.colTotalAuto.OptionsColumn.AllowMove = false;
            this.colTotalAuto.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTotalAuto.OptionsColumn.ShowInCustomizationForm = false;
            this.colTotalAuto.OptionsFilter.AllowFilter = false;
            this.colTotalAuto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // rchbAutoTotal
            // 
            resources.ApplyResources(this.rchbAutoTotal, "rchbAutoTotal");
            this.rchbAutoTotal.Name = "rchbAutoTotal";
            this.rchbAutoTotal.CheckedChanged += new System.EventHandler(this.rchbAutoTotal_CheckedChanged);
            // 
            // rchbIncludeInSort
            // 
            resources.ApplyResources(this.rchbIncludeInSort, "rchbIncludeInSort");
            this.rchbIncludeInSort.Name = "rchbIncludeInSort";
            // 
            // checkBoxDataTableSpaceEvenly
            // 
            resources.ApplyResources(this.checkBoxDataTableSpaceEvenly, "checkBoxDataTableSpaceEvenly");
            this.checkBoxDataTableSpaceEvenly.Name = "checkBoxDataTableSpaceEvenly";
            this.checkBoxDataTableSpaceEvenly.Properties.AccessibleDescription = resources.GetString("checkBoxDataTableSpaceEvenly.Properties.AccessibleDescription");
            this.checkBoxDataTableSpaceEvenly.Properties.AccessibleName = resources.GetString("checkBoxDataTableSpaceEvenly.Properties.AccessibleName");
            this.checkBoxDataTableSpaceEvenly.Properties.AutoHeight = ((bool)(resources.GetObject("checkBoxDataTableSpaceEvenly.Properties.AutoHeight")));
            this.checkBoxDataTableSpaceEvenly.Properties.Caption = resources.GetString("checkBoxDataTableSpaceEvenly.Properties.Caption");
            this.checkBoxDataTableSpaceEvenly.Properties.DisplayValueChecked = resources.GetString("checkBoxDataTableSpaceEvenly.Properties.DisplayValueChecked");
            this.checkBoxDataTableSpaceEvenly.Properties.DisplayValueGrayed = resources.GetString("checkBoxDataTableSpaceEvenly.Properties.DisplayValueGrayed");
            this.checkBoxDataTableSpaceEvenly.Properties.DisplayValueUnchecked = resources.GetString("checkBoxDataTableSpaceEvenly.Properties.DisplayValueUnchecked");
            this.checkBoxDataTableSpaceEvenly.CheckedChanged += new System.EventHandler(this.checkBoxDataTableEvenlySpaced_CheckedChanged);
            // 
            // panelVisiblityBottom
            // 
            resources.ApplyResources(this.panelVisiblityBottom, "panelVisiblityBottom");
            this.panelVisiblityBottom.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelVisiblityBottom.Appearance.BackColor")));
            this.panelVisiblityBottom.Appearance.FontSizeDelta = ((int)(resources.GetObject("panelVisiblityBottom.Appearance.FontSizeDelta")));
            this.panelVisiblityBottom.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panelVisiblityBottom.Appearance.FontStyleDelta")));
            this.panelVisiblityBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelVisiblityBottom.Appearance.GradientMode")));
            this.panelVisiblityBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelVisiblityBottom.Appearance.Image")));
            this.panelVisiblityBottom.Appearance.Options.UseBackColor = true;
            this.panelVisiblityBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelVisiblityBottom.Controls.Add(this.checkBoxComparisonLines);
            this.panelVisiblityBottom.Controls.Add(this.checkBoxIncludeNetValues);
            this.panelVisiblityBottom.Controls.Add(this.checkBoxDataRowsOrderIsReverse);
            this.panelVisiblityBottom.Controls.Add(this.checkBoxDataTableSpaceEvenly);
            this.panelVisiblityBottom.Name = "panelVisiblityBottom";
            // 
            // checkBoxComparisonLines
            // 
            resources.ApplyResources(this.checkBoxComparisonLines, "checkBoxComparisonLines");
            this.checkBoxComparisonLines.Name = "checkBoxComparisonLines";
            this.checkBoxComparisonLines.Properties.AccessibleDescription = resources.GetString("checkBoxComparisonLines.Properties.AccessibleDescription");
            this.checkBoxComparisonLines.Properties.AccessibleName = resources.GetString("checkBoxComparisonLines.Properties.AccessibleName");
            this.checkBoxComparisonLines.Properties.AutoHeight = ((bool)(resources.GetObject("checkBoxComparisonLines.Properties.AutoHeight")));
            this.checkBoxComparisonLines.Properties.Caption = resources.GetString("checkBoxComparisonLines.Properties.Caption");
            this.checkBoxComparisonLines.Properties.DisplayValueChecked = resources.GetString("checkBoxComparisonLines.Properties.DisplayValueChecked");
            this.checkBoxComparisonLines.Properties.DisplayValueGrayed = resources.GetString("checkBoxComparisonLines.Properties.DisplayValueGrayed");
            this.checkBoxComparisonLines.Properties.DisplayValueUnchecked = resources.GetString("checkBoxComparisonLines.Properties.DisplayValueUnchecked");
            this.checkBoxComparisonLines.EditValueChanged += new System.EventHandler(this.checkBoxComparisonLines_EditValueChanged);
            // 
            // checkBoxIncludeNetValues
            // 
            resources.ApplyResources(this.checkBoxIncludeNetValues, "checkBoxIncludeNetValues");
            this.checkBoxIncludeNetValues.Name = "checkBoxIncludeNetValues";
            this.checkBoxIncludeNetValues.Properties.AccessibleDescription = resources.GetString("checkBoxIncludeNetValues.Properties.AccessibleDescription");
            this.checkBoxIncludeNetValues.Properties.AccessibleName = resources.GetString("checkBoxIncludeNetValues.Properties.AccessibleName");
            this.checkBoxIncludeNetValues.Properties.AutoHeight = ((bool)(resources.GetObject("checkBoxIncludeNetValues.Properties.AutoHeight")));
            this.checkBoxIncludeNetValues.Properties.Caption = resources.GetString("checkBoxIncludeNetValues.Properties.Caption");
            this.checkBoxIncludeNetValues.Properties.DisplayValueChecked = resources.GetString("checkBoxIncludeNetValues.Properties.DisplayValueChecked");
            this.checkBoxIncludeNetValues.Properties.DisplayValueGrayed = resources.GetString("checkBoxIncludeNetValues.Properties.DisplayValueGrayed");
            this.checkBoxIncludeNetValues.Properties.DisplayValueUnchecked = resources.GetString("checkBoxIncludeNetValues.Properties.DisplayValueUnchecked");
            this.checkBoxIncludeNetValues.EditValueChanged += new System.EventHandler(this.checkBoxIncludeNetValues_EditValueChanged);
            // 
            // checkBoxDataRowsOrderIsReverse
            // 
            resources.ApplyResources(this.checkBoxDataRowsOrderIsReverse, "checkBoxDataRowsOrderIsReverse");
            this.checkBoxDataRowsOrderIsReverse.Name = "checkBoxDataRowsOrderIsReverse";
            this.checkBoxDataRowsOrderIsReverse.Properties.AccessibleDescription = resources.GetString("checkBoxDataRowsOrderIsReverse.Properties.AccessibleDescription");
            this.checkBoxDataRowsOrderIsReverse.Properties.AccessibleName = resources.GetString("checkBoxDataRowsOrderIsReverse.Properties.AccessibleName");
            this.checkBoxDataRowsOrderIsReverse.Properties.AutoHeight = ((bool)(resources.GetObject("checkBoxDataRowsOrderIsReverse.Properties.AutoHeight")));
            this.checkBoxDataRowsOrderIsReverse.Properties.Caption = resources.GetString("checkBoxDataRowsOrderIsReverse.Properties.Caption");
            this.checkBoxDataRowsOrderIsReverse.Properties.DisplayValueChecked = resources.GetString("checkBoxDataRowsOrderIsReverse.Properties.DisplayValueChecked");
            this.checkBoxDataRowsOrderIsReverse.Properties.DisplayValueGrayed = resources.GetString("checkBoxDataRowsOrderIsReverse.Properties.DisplayValueGrayed");
            this.checkBoxDataRowsOrderIsReverse.Properties.DisplayValueUnchecked = resources.GetString("checkBoxDataRowsOrderIsReverse.Properties.DisplayValueUnchecked");
            this.checkBoxDataRowsOrderIsReverse.EditValueChanged += new System.EventHandler(this.checkBoxDataRowsOrderIsReverse_EditValueChanged);
            // 
            // SeriesVisibilityControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupNFormat);
            this.Controls.Add(this.grShowMode);
            this.Controls.Add(this.panelVisiblityBottom);
            this.Name = "SeriesVisibilityControl";
            ((System.ComponentModel.ISupportInitialize)(this.rchbChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rPopupFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grShowMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvShowMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbNetLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbShowAsLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbSet2YAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbSeriesExcludedSortOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbHighlightSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbOutlierSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbNormativeBand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpceNFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupNFormat)).EndInit();
            this.popupNFormat.ResumeLayout(false);
            this.popupNFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rchbIncludeInGrandTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rteTotalLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbAutoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbIncludeInSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDataTableSpaceEvenly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelVisiblityBottom)).EndInit();
            this.panelVisiblityBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxComparisonLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxIncludeNetValues.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDataRowsOrderIsReverse.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
