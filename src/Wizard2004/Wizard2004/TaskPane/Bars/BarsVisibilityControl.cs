/*
 * Shows each bar of the current chart policy `fb` as a row in a grid bound to an in-memory
 * DataTable, where the user can set chart visibility, data-table and CAGR membership, placeholder,
 * total-bar, previous-bar, sort position, label and number-format options. SetControls rebuilds
 * the rows from the policy and shows or hides columns according to the interfaces the policy
 * implements. Grid focus events store the focused DataRow in the shared `row` field, and the edit
 * handlers read and write that row. Most handlers update both the DataRow and the bar object
 * behind it, then call OnValueChanged. The inherited `initializing` flag makes the handlers return
 * early.
 */
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System;
using System.Collections;
using System.Drawing;
using DevExpress.Utils;

namespace Wizard2004.TaskPane.Bars
{
    /// <summary>
    /// Summary description for BarsVisibilityControl.
    /// </summary>
    public partial class BarsVisibilityControl : BaseValueChangedControl
    {
        #region Members

        /// <summary>
        /// Bars from the policy, keyed in a sorted list. Rows are built by walking it by index, so
        /// the grid order follows its key order.
        /// </summary>
        private SortedList bars;
        /// <summary>
        /// Bar order as displayed by the policy. It fills the previous-bar dropdown, and its order
        /// defines which bars count as predecessors.
        /// </summary>
        private ArrayList barDisplayOrder;
        /// <summary>
        /// True only when the policy implements IDataTable and is vertical. It turns on the data,
        /// format, label and CAGR columns and the number-format refreshes.
        /// </summary>
        private bool datatables;
        /// <summary>
        /// Set by the visibility handlers and read by OnVisibilityChanged. Null keeps the row's
        /// current number format, true resets it to the default for the new format, and false
        /// resets it with percentage display forced on.
        /// </summary>
        private bool? CAGR_to_Data = null;

        /// <summary>
        /// Grid data source. Its column order, set in the constructor, must match the object array
        /// that Add inserts.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Focused data row, reassigned on each focus change. The checkbox and editor handlers act
        /// on this row.
        /// </summary>
        private DataRow row;
        /// <summary>
        /// Designer caption and width of the chart column. They are captured so data-table mode can
        /// restore them after non-data-table mode has changed them.
        /// </summary>
        private string chartCaption;
        private int chartWidth;

        //Using for previous bar sorting
        private ComboBoxBarItem None = new ComboBoxBarItem(null);

        /// <summary>
        /// Dropdown entry for the previous-bar editor. It wraps a bar, or null for the single
        /// shared None entry, and ToString supplies the text shown.
        /// </summary>
        private class ComboBoxBarItem
        {
            private Bar _bar;
            public Bar BarItem {
                get { return _bar; }
            }

            public ComboBoxBarItem(Bar bar)
            {
                _bar = bar;
            }

            public override string ToString()
            {
                // A null bar is shown as "None", which is the first entry in every previous-bar
                // list.
                if (_bar != null) return _bar.ToString();
                return "None";
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Policy's default data-table number format, held as a clone. Add,
        /// RefreshNumberFormatEditor and OnVisibilityChanged each clone or derive from it before
        /// adjusting a row's format.
        /// </summary>
        public NumberFormat DataTableNumberFormat { get; set; }


        /// <summary>
        /// Gives outside code direct access to the grid view.
        /// </summary>
        public GridView GridView
        {
            get { return gvShowMode; }
        }



        #endregion

        #region Initializing

        /// <summary>
        /// Returns false when no policy is set; otherwise returns whether the policy implements
        /// IHideShowBars. Only in that case are the rows cleared and rebuilt.
        /// </summary>
        protected override bool SetControls()
        {
            if (fb == null) return false;

            bars = (fb as IBarChartPolicy).Bars;
            barDisplayOrder = (fb as BarChartPolicy).BarsDisplayOrder;

            if (fb is IHideShowBars)
            {
                dt.Rows.Clear();
                IDataTable defBar = (fb as IDataTable);
                // Data-table mode needs both IDataTable and a vertical orientation; a horizontal
                // data-table policy takes the non-data-table branch.
                datatables = defBar != null && ((IBarChartPolicy)defBar).ChartOrientation == ChartOrientation.Vertical;
                if (datatables)
                {
                    checkBoxDataTableEvenlySpaced.Visible = true;
                    checkBoxDataTableEvenlySpaced.Checked = defBar.FixedWidthDataTable;
                    colData.Visible = colFormat.Visible = colLabel.Visible = colCAGR.Visible = true;
                    colChart.Caption = chartCaption;
                    colChart.Width = chartWidth;
                    DataTableNumberFormat = (NumberFormat)defBar.DataTableNumberFormat.Clone();
                }
                else
                {
                    checkBoxDataTableEvenlySpaced.Visible = false;
                    colData.Visible = colFormat.Visible = colLabel.Visible = colCAGR.Visible = false;
                    // Outside data-table mode the chart column acts as a plain visibility toggle
                    // with a fixed width of 60.
                    colChart.Caption = Resources.Visible;
                    colChart.Width = 60;
                }
                // The auto-total column follows the label column, so both appear only in
                // data-table mode.
                colTotalAuto.Visible = colLabel.Visible;
                // The placeholder column needs both the placeholder interface and a Mekko policy.
                colPlaceholder.Visible = fb is IPlaceHolderBars && fb is BarMekkoChartPolicy;
                colSetAsTotalBar.Visible = colPreviousBar.Visible = fb is ICascadeBars;
                colExclFromSortPos.Visible = fb is IBarSorting;
                // Sort choices hold 0 for included and -1 or 1 for the two ends. On vertical
                // charts -1 is left and 1 is right; on horizontal charts 1 is top and -1 is
                // bottom. riicbExcludedFromSort_EditValueChanged writes these same values to the
                // bar.
                riicbExcludedFromSort.Items.Clear();
                riicbExcludedFromSort.Items.Add(new ImageComboBoxItem(Resources.Include, 0, -1));
                if (((IBarChartPolicy)fb).ChartOrientation == ChartOrientation.Vertical)
                {
                    riicbExcludedFromSort.Items.Add(new ImageComboBoxItem(Resources.Show_on_Left, -1, -1));
                    riicbExcludedFromSort.Items.Add(new ImageComboBoxItem(Resources.Show_on_Right, 1, -1));
                }
                else
                {
                    riicbExcludedFromSort.Items.Add(new ImageComboBoxItem(Resources.Show_on_Top, 1, -1));
                    riicbExcludedFromSort.Items.Add(new ImageComboBoxItem(Resources.Show_on_Bottom, -1, -1));
                }

                // Builds the full list here: None, then every bar in display order.
                // RefreshPreviousBarList narrows it to the focused bar's predecessors.
                if (colPreviousBar.Visible)
                {
                    ricbPreviousBar.Items.Clear();
                    // The try/finally makes EndUpdate run even if adding an item throws.
                    ricbPreviousBar.BeginUpdate();
                    try
                    {
                        ricbPreviousBar.Items.Add(None);
                        foreach (Bar item in barDisplayOrder)
                        {
                            ricbPreviousBar.Items.Add(new ComboBoxBarItem(item));
                        }
                    }
                    finally
                    {
                        ricbPreviousBar.EndUpdate();
                    }
                }

                // Adds one row per bar, in sorted-list order.
                for (int i = 0; i < bars.Values.Count; i++)
                {
                    IBar bar = (IBar)bars.GetByIndex(i);
                    IStackedBar pBar = null;
                    CascadeBar cBar = null;
                    ComboBoxBarItem previousBar = None;
                    // For placeholder-capable policies each bar is cast to IStackedBar, which
                    // supplies the placeholder and sort settings.
                    if (fb is IPlaceHolderBars) pBar = (IStackedBar)bar;
                    bool isPlaceholder = false;
                    bool isTotalBar = false;
                    bool isShowBarLabel = false;
                    int excludedFromSort = 0;
                    if (pBar != null)
                    {
                        isPlaceholder = pBar.IsPlaceholderBar;
                        // An included bar stores 0; an excluded bar stores its
                        // ExcludedFromSortPosition, which matches a value in the sort dropdown.
                        excludedFromSort = pBar.IncludeInSort ? 0 : pBar.ExcludedFromSortPosition;
                    }
                    // Placeholder rows never show the bar-label box as ticked.
                    isShowBarLabel = !isPlaceholder && ((IBarLabel)bar).IncludeBarLabel;

                    if(fb is ICascadeBars) 
                    {
                        if ((cBar = (CascadeBar)bar) != null)
                        {
                            // The first bar (i == 0) is never shown as a total bar.
                            isTotalBar = i > 0 && cBar.IsTotalCascadeBar;
                            // When no previous bar is set and it was not removed, the preceding
                            // bar in the sorted list is shown as the implicit default. For
                            // example, the bar at index 2 shows the bar at index 1. An explicit
                            // previous bar is shown as set; otherwise the row shows None.
                            if (i > 0 && cBar.PreviousBar == null && !cBar.RemovePreviousBar)
                            {
                                previousBar = new ComboBoxBarItem((Bar)bars.GetByIndex(i - 1));
                            }
                            else if(cBar.PreviousBar != null)
                            {
                                previousBar = new ComboBoxBarItem(cBar.PreviousBar);
                            }
                        }
                    }

                    // In data-table mode the format, number format, custom flag, total text and
                    // auto-total come from the bar's data-table entries.
                    if (datatables)
                    {
                        IDataPointBar dataBar = bar as IDataPointBar;
                        Add(bar,
                            bar.GetDescription(fb.TransposeData),
                            bar.Visible,
                            isPlaceholder,
                            isTotalBar,
                            previousBar,
                            isShowBarLabel,
                            excludedFromSort,
                            dataBar.DataTableFormat,
                            dataBar.DataTableEntry.NumberFormat,
                            dataBar.DataTableEntry.IsCustomNumberFormat,
                            dataBar.DataTableBarEntry.TotalText,
                            dataBar.DataTableBarEntry.AutoTotal);
                    }
                    else
                    {
                        // Passing DataTableFormatEnum.None makes Add take the chart checkbox from
                        // bar.Visible alone, with the data-table values left neutral.
                        Add(bar,
                            bar.GetDescription(fb.TransposeData),
                            bar.Visible,
                            isPlaceholder,
                            isTotalBar,
                            previousBar,
                            isShowBarLabel,
                            excludedFromSort,
                            DataTableFormatEnum.None,
                            null, false, "",
                            false);
                    }
                }
            }
            // Sizes the columns to their content after the rows are filled.
            gvShowMode.BestFitColumns();

            return fb is IHideShowBars;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Column names match the FieldName values of the designer columns. Object, NumberFormat
        /// and IsCustom have no grid column; they carry the bar, its format object and its custom
        /// flag for the handlers.
        /// </summary>
        public BarsVisibilityControl()
        {
            dt = new DataTable();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("ShowOnChart", typeof(bool));
            dt.Columns.Add("ShowInData", typeof(bool));
            dt.Columns.Add("BarAsPlaceholder", typeof(bool));
            dt.Columns.Add("SetAsTotalBar", typeof(bool));
            dt.Columns.Add("SetPreviousBar", typeof(object));
            dt.Columns.Add("ShowBarLabels", typeof(bool));
            dt.Columns.Add("IncludeInSort", typeof(int));
            dt.Columns.Add("ShowInCAGR", typeof(bool));
            dt.Columns.Add("NumberFormatSample", typeof(string));
            dt.Columns.Add("TotalLabel", typeof(string));
            dt.Columns.Add("Object", typeof(object));
            dt.Columns.Add("NumberFormat", typeof(object));
            dt.Columns.Add("IsCustom", typeof(bool));
            dt.Columns.Add("AutoTotal", typeof(bool));

            InitializeComponent();
            // Caption and width are read after InitializeComponent, before SetControls can change
            // them.
            chartCaption = colChart.Caption;
            chartWidth = colChart.Width;
            grShowMode.DataSource = dt;
            // Replaces the grid's default wheel scrolling; see gvShowMode_MouseWheel.
            gvShowMode.MouseWheel += new MouseEventHandler(gvShowMode_MouseWheel);
            ricbPreviousBar.EditValueChanged += ricbPreviousBar_EditValueChanged;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Selects a row in BarsVisibilityControl from object index.
        /// A row in grid is being selected if corresponding object has index equal to that in the parameters.
        /// </summary>
        /// <param name="barNum">The index of the object which the row should be selected for</param>
        public void SelectRowFromPreviousTabByObjectIndex(int barNum) 
        {          
            // Copies the selected handles before unselecting them, because unselecting changes the
            // set being read.
            int selectedCount = gvShowMode.SelectedRowsCount;
            int[] selected = new int[selectedCount];
            for(int i = 0; i < selectedCount; i++) {
                selected[i] = gvShowMode.GetSelectedRows()[i];
            }
            for (int i = 0; i < selectedCount; i++) {
                gvShowMode.UnselectRow(selected[i]);	
            }

            for (int i = 0; i < gvShowMode.RowCount; i++) 
            {   
                // Rows are matched by the bar's ColumnIndex, not by row handle. The first match is
                // selected and focused, and ChangeFocus refreshes the editors for it.
                if (gvShowMode.GetDataRow(i)["Object"] is IBar dataRow && barNum == dataRow.ColumnIndex) 
                {
                    gvShowMode.SelectRow(i);
                    gvShowMode.FocusedRowHandle = i;
                    ChangeFocus();
                    break;
                }          
            }
        }

        /// <summary>
        /// Gets the column index of the bar in the focused row
        /// </summary>
        /// <returns>The column index of the focused bar, 0 if there is none</returns>
        public int GetSelectedBarsIndex() 
        {
            // Also updates the shared `row` field as a side effect.
            row = gvShowMode.GetFocusedDataRow();
            if (row != null)
            {
                if (row["Object"] is IBar dataRow)
                    return dataRow.ColumnIndex;
            }
            // Also returns 0 when the focused row's object is not an IBar.
            return 0;
        }

        /// <summary>
        /// Selects the first row in the grid view 
        /// </summary>
        public void SelectFirstRow() 
        {
            // Clears the selection the same way as above, then selects and focuses row 0 without
            // calling ChangeFocus.
            int selectedCount = gvShowMode.SelectedRowsCount;
            int[] selected = new int[selectedCount];
            for(int i = 0; i < selectedCount; i++) {
                selected[i] = gvShowMode.GetSelectedRows()[i];
            }
            for (int i = 0; i < selectedCount; i++) {
                gvShowMode.UnselectRow(selected[i]);	
            }

            gvShowMode.SelectRow(0);
            gvShowMode.FocusedRowHandle = 0;
        }

        /// <summary>
        /// Refreshes edit fields according to the active data table entry in focused row
        /// </summary>
        private void ChangeFocus() 
        {
            row = gvShowMode.GetFocusedDataRow();
            if (datatables)
                RefreshNumberFormatEditor();
            EnableColumns();
        }

        #endregion

        /// <summary>
        /// Converts a bar's DataTableFormat into the three checkbox values. None gives the chart
        /// box from `visible`, Both ticks chart and data, DataSourceOnly ticks data only, and
        /// CAGROnly ticks only CAGR. For example, Both gives chart true, data true and CAGR false.
        /// `enableLabel` is stored in the ShowInCAGR column.
        /// </summary>
        private void Add(object obj, string text, bool visible, bool isPlaceHolder, bool isTotalCascadeBar, object previousBar, bool showBarLabel, int includeInSort, DataTableFormatEnum format, NumberFormat numberFormat, bool isCustom, string total, bool AutoTotal)
        {
            bool showOnChart = ((format == DataTableFormatEnum.None) && visible) || (format == DataTableFormatEnum.Both);
            bool showInDataTable = (format == DataTableFormatEnum.DataSourceOnly) || (format == DataTableFormatEnum.Both);
            bool enableLabel = (format == DataTableFormatEnum.CAGROnly);


            // A non-custom format is replaced by a fresh clone of the default, so such rows follow
            // DataTableNumberFormat.
            if(numberFormat != null && DataTableNumberFormat != null && !isCustom)
            {
                numberFormat = (NumberFormat)DataTableNumberFormat.Clone();
                //das Presentig als Prozent auf true setzen wenn isCAGR, wenn gleiche Nummerformat benutzt wird
                if (enableLabel)
                    numberFormat.ShowAsPercentage = true;
            }

            // The sample text is the format applied to 1234.56789, and it is empty outside
            // data-table mode.
            string nf = datatables ? numberFormat.FormattedString(1234.56789, true) : "";
            dt.Rows.Add(new object[] { text, showOnChart, showInDataTable, isPlaceHolder, isTotalCascadeBar, previousBar, showBarLabel, includeInSort, enableLabel, nf, total, obj, numberFormat, isCustom, AutoTotal });
        }

        /// <summary>
        /// Locks cells by row state. Auto-total and format are editable only when the row is in the
        /// data table or CAGR. The label also needs AutoTotal off. Placeholder and bar labels need
        /// the chart box ticked. For example, data ticked with AutoTotal on leaves format editable
        /// and the label locked.
        /// </summary>
        private void EnableColumns()
        {
            // at initial state the row==null, that's why we check it
            if (row != null) {
                // by ticking check box ShowInCAGR we blocked fields which has to be filled automatically 
                colTotalAuto.OptionsColumn.AllowFocus = colTotalAuto.OptionsColumn.AllowEdit = (bool)row["ShowInCAGR"] || (bool)row["ShowInData"];
                colLabel.OptionsColumn.AllowFocus = colLabel.OptionsColumn.AllowEdit = ((bool)row["ShowInCAGR"] || (bool)row["ShowInData"]) && !(bool)row["AutoTotal"];
                colFormat.OptionsColumn.AllowFocus = colFormat.OptionsColumn.AllowEdit = (bool) row["ShowInCAGR"] || (bool) row["ShowInData"];
                colPlaceholder.OptionsColumn.AllowEdit = colBarLabels.OptionsColumn.AllowEdit = (bool)row["ShowOnChart"];
            }
        }

        /// <summary>
        /// Loads the popup format editor with the row's format, a default cloned from
        /// DataTableNumberFormat (switched to percentage for CAGR rows), the custom flag, and the
        /// negated CAGR flag.
        /// </summary>
        private void RefreshNumberFormatEditor()
        {
            if (initializing) return;

            NumberFormat newDataNumberFormat = (NumberFormat)DataTableNumberFormat.Clone();
            if ((bool)row["ShowInCAGR"]) newDataNumberFormat.ShowAsPercentage = true;

            ucDataNFormat.InitializeEditor((NumberFormat)row["NumberFormat"], newDataNumberFormat, (bool)row["IsCustom"], !(bool)row["ShowInCAGR"]);
        }

        /// <summary>
        /// Rebuilds the dropdown as None plus only the bars before the focused bar in display
        /// order. A bar at display index 3 gets None and bars 0 to 2; the first bar gets only None.
        /// </summary>
        private void RefreshPreviousBarList()
        {
            if (initializing) return;

            CascadeBarChartPolicy policy = fb as CascadeBarChartPolicy;
            CascadeBar bar = (CascadeBar)row["Object"];
            if (policy != null && bar != null)
            {
                int index = policy.BarsDisplayOrder.IndexOf(bar);
                ricbPreviousBar.Items.Clear();
                ricbPreviousBar.BeginUpdate();
                try
                {
                    ricbPreviousBar.Items.Add(None);
                    for (int i = 0; i < index; i++)
                    {
                        ricbPreviousBar.Items.Add(new ComboBoxBarItem((Bar)policy.BarsDisplayOrder[i]));
                    }

                }
                finally
                {
                    ricbPreviousBar.EndUpdate();
                }
            }
        }

        /// <summary>
        /// When the row changes, refreshes the format editor, the previous-bar list and the column
        /// locks for the new row.
        /// </summary>
        private void gvShowMode_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            row = gvShowMode.GetFocusedDataRow();

            if (datatables)
            {
                RefreshNumberFormatEditor();
            }

            if (colPreviousBar.Visible)
            {
                RefreshPreviousBarList();
            }

            EnableColumns();
        }

        /// <summary>
        /// When the column changes, refreshes only the editor of the column being entered.
        /// </summary>
        private void gvShowMode_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            row = gvShowMode.GetFocusedDataRow();

            if (datatables && e.FocusedColumn.FieldName == "NumberFormatSample")
            {
                RefreshNumberFormatEditor();
            }

            if (colPreviousBar.Visible && e.FocusedColumn.FieldName == "SetPreviousBar")
            {
                RefreshPreviousBarList();
            }
        }

        /// <summary>
        /// CAGR_to_Data becomes true when the row is now both on the chart and in CAGR, or in
        /// nothing at all; otherwise it is null. For example, ticking chart on a CAGR row sets true
        /// and clears CAGR, so OnVisibilityChanged computes format None and a non-percentage
        /// default format.
        /// </summary>
        private void rchbChart_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            row["ShowOnChart"] = ((CheckEdit)sender).Checked;

			if (((bool) row["ShowOnChart"] && (bool) row["ShowInCAGR"])
			|| (!(bool) row["ShowOnChart"] && !(bool) row["ShowInData"] && !(bool) row["ShowInCAGR"]))
			{
				CAGR_to_Data = true;
			}
			else
			{
				CAGR_to_Data = null;
			}

            // Chart or data membership excludes CAGR, so CAGR is cleared.
            if ((bool)row["ShowOnChart"] || (bool)row["ShowInData"])
                row["ShowInCAGR"] = false;

            OnVisibilityChanged();
        }
        /// <summary>
        /// Same scheme as the chart handler. CAGR_to_Data becomes true when data and CAGR are both
        /// ticked or both unticked, and null otherwise.
        /// </summary>
        private void rchbData_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            row["ShowInData"] = ((CheckEdit)sender).Checked;

			if ((bool)row["ShowInData"] && (bool)row["ShowInCAGR"]
				|| (!(bool)row["ShowInData"] && !(bool)row["ShowInCAGR"]))
			{
				CAGR_to_Data = true;
			}
			else 
			{
				CAGR_to_Data = null;
			}

            if ((bool)row["ShowInData"] || (bool)row["ShowOnChart"])
                row["ShowInCAGR"] = false;

            OnVisibilityChanged();
        }
        /// <summary>
        /// Writes AutoTotal to both the row and the bar. Null keeps the current number format.
        /// </summary>
        private void rchbAutoTotal_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            row["AutoTotal"] = ((CheckEdit)sender).Checked;
            ((IDataPointBar)row["Object"]).DataTableBarEntry.AutoTotal = ((CheckEdit)sender).Checked;

            CAGR_to_Data = null;
            OnVisibilityChanged();
        }
        /// <summary>
        /// Ticking CAGR clears chart and data and resets the format with percentage on (format
        /// CAGROnly, bar still visible). Unticking resets it to the plain default.
        /// </summary>
        private void rchbCAGR_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            row["ShowInCAGR"] = ((CheckEdit)sender).Checked;

            if ((bool) row["ShowInCAGR"])
            {
                CAGR_to_Data = false;
                row["ShowInData"] = row["ShowOnChart"] = false;
            }
            else
            {
                CAGR_to_Data = true;
            }

            OnVisibilityChanged();
        }

        /// <summary>
        /// Calls the policy by the bar's ColumnIndex. It raises OnValueChanged directly, without
        /// the visibility path.
        /// </summary>
        private void rchbPlaceholder_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            row["BarAsPlaceholder"] = ((CheckEdit)sender).Checked;
            IBar bar = (IBar)row["Object"];

            ((IPlaceHolderBars)fb).SetPlaceHolderBar(bar.ColumnIndex, (bool) row["BarAsPlaceholder"]);
            OnValueChanged();
        }

        /// <summary>
        /// Like the placeholder handler, calls the policy by ColumnIndex with the new total-bar
        /// value.
        /// </summary>
        private void rchbTotalBar_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            row["SetAsTotalBar"] = ((CheckEdit)sender).Checked;
            IBar bar = (IBar)row["Object"];

            ((ICascadeBars)fb).SetIsTotalBar(bar.ColumnIndex, (bool)row["SetAsTotalBar"]);
            OnValueChanged();
        }

        /// <summary>
        /// Sets the bar's label visibility directly from the checkbox.
        /// </summary>
        private void rchbBarLabels_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            row["ShowBarLabels"] = ((CheckEdit)sender).Checked;

			IBarLabel bar = (IBarLabel)row["Object"];
				
            bar.Label.Visible = (bool)row["ShowBarLabels"];
            OnValueChanged();
        }

        /// <summary>
        /// Only the bar's total text is written here; the handler does not touch the DataRow.
        /// </summary>
        private void rteTotalLabel_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            ((IDataPointBar)row["Object"]).DataTableBarEntry.TotalText = (sender as TextEdit).Text;

            OnValueChanged();
        }

        /// <summary>
        /// Clones the editor's format, stores it and its sample in the row, and pushes the sample
        /// into the open cell editor so the cell shows it at once. The clone and custom flag are
        /// then written to the bar.
        /// </summary>
        private void ucDataNFormat_ValueChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            NumberFormat nf = (NumberFormat)ucDataNFormat.NumberFormat.Clone();
            bool isCustom = ucDataNFormat.IsCustomFormat;

            SetFormat(nf, isCustom);
            if (gvShowMode.ActiveEditor != null)
                //selected cell in gridView
                gvShowMode.ActiveEditor.EditValue = nf.FormattedString(1234.56789, false);
                // showing format of number in this cell
            IDataPointBar bar = (IDataPointBar)row["Object"];
            if (bar != null && nf != null)
            {
                bar.DataTableEntry.NumberFormat = nf;
                bar.DataTableEntry.IsCustomNumberFormat = isCustom;
            }

            OnValueChanged();
        }

        /// <summary>
        /// The policy recomputes which labels to show for the chosen step. The loop then copies
        /// each bar's label visibility back into ShowBarLabels for every visible row, looking the
        /// bar up with bars.IndexOfValue, and repaints the grid.
        /// </summary>
        private void numericUpDownShowEvery_ValueChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            (fb as IFormatBars).ShowEveryNthBarLabel(Convert.ToInt32(numericUpDownShowEvery.Value), true);
            OnValueChanged();
            
            int curHandle = gvShowMode.GetVisibleRowHandle(0);
            while (curHandle != GridControl.InvalidRowHandle)
            {
                DataRow iterRow = gvShowMode.GetDataRow(curHandle);
                if (iterRow["Object"] != null)
                {
                    IBarLabel curLabel = (IBarLabel)bars.GetByIndex(bars.IndexOfValue(iterRow["Object"]));
                    if (curLabel != null)
                    {
                        iterRow["ShowBarLabels"] = curLabel.Label.Visible;
                    }
                }
                curHandle = gvShowMode.GetNextVisibleRow(curHandle);
            }
            gvShowMode.Invalidate();
        }

        /// <summary>
        /// Cancels any edit outside the spin editor's range, which the designer sets to 1 through
        /// 100.
        /// </summary>
        private void numericUpDownShowEvery_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (initializing) return;
            double val = Convert.ToDouble(e.NewValue);
            SpinEdit upDown = (SpinEdit)sender;
            if (val > (float)upDown.Properties.MaxValue || val < (float)upDown.Properties.MinValue)
                e.Cancel = true;
        }

        /// <summary>
        /// Writes the evenly-spaced choice straight to the policy when it implements IDataTable.
        /// </summary>
        private void checkBoxDataTableEvenlySpaced_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            IDataTable bar = (fb as IDataTable);
            if (bar != null) bar.FixedWidthDataTable = checkBoxDataTableEvenlySpaced.Checked;
            OnValueChanged();
        }

        #region Local

        /// <summary>
        /// A null format leaves the previous sample text in place.
        /// </summary>
        private void SetFormat(NumberFormat nf, bool isCustom)
        {
            if (initializing) return;

            row["NumberFormat"] = nf;
            row["IsCustom"] = isCustom;
            if (nf != null)
                row["NumberFormatSample"] = nf.FormattedString(1234.56789, false);
        }

        /// <summary>
        /// CAGR takes priority, then chart plus data (Both), chart alone (None), and data alone
        /// (DataSourceOnly). The bar is visible if any box is ticked. For example, data only gives
        /// DataSourceOnly and visible; nothing ticked gives None and hidden.
        /// </summary>
        private void OnVisibilityChanged()
        {
            DataTableFormatEnum format = DataTableFormatEnum.None;
            bool isVisible = (bool)row["ShowOnChart"] || (bool)row["ShowInData"] || (bool)row["ShowInCAGR"];

            if ((bool)row["ShowInCAGR"]) format = DataTableFormatEnum.CAGROnly;
            else if ((bool)row["ShowOnChart"] && (bool)row["ShowInData"]) format = DataTableFormatEnum.Both;
            else if ((bool)row["ShowOnChart"]) format = DataTableFormatEnum.None;
            else if ((bool)row["ShowInData"]) format = DataTableFormatEnum.DataSourceOnly;          


            // In data-table mode a row with a format keeps it unless CAGR_to_Data calls for a
            // reset, and a row without one (DBNull) gets the default as a non-custom format.
            if (datatables)
            {
                // (row["NumberFormat"] == null) not working due to initialization problem
                if (row["NumberFormat"] != null && !row["NumberFormat"].Equals(DBNull.Value))
                {
                    if (CAGR_to_Data.HasValue)
                    {
                        row["NumberFormat"] = DataTableEntry.GetDefaultNumberFormat(format, DataTableNumberFormat);
                        row["IsCustom"] = false;

                        if (!CAGR_to_Data.Value)
                            ((NumberFormat)row["NumberFormat"]).ShowAsPercentage = true;
                    }

                    SetFormat((NumberFormat)row["NumberFormat"], (bool)row["IsCustom"]);
                }
                else
                {
                    SetFormat(DataTableEntry.GetDefaultNumberFormat(format, DataTableNumberFormat), false);
                }
            }

            // Repaints the focused row before the column locks are recomputed from its new values.
            gvShowMode.RefreshRow(gvShowMode.FocusedRowHandle);
            EnableColumns();

            // Writes the format, number format and visibility back to the bar before raising the
            // change.
            IDataPointBar bar = (IDataPointBar)(row["Object"]);
            bar.DataTableFormat = format;
            if (datatables)
            {
                bar.DataTableEntry.NumberFormat = (NumberFormat)row["NumberFormat"];
                bar.DataTableEntry.IsCustomNumberFormat = (bool)row["IsCustom"];
            }

            bar.Visible = isVisible;

            OnValueChanged();
        }
        #endregion

        /// <summary>
        /// Closes any open editor and scrolls exactly one row per wheel event in the direction of
        /// the delta, whatever its size.
        /// </summary>
        private void gvShowMode_MouseWheel(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            view.CloseEditor();

            if (e.Delta < 0)
            {
                view.TopRowIndex++;
            }
            else if (e.Delta > 0)
            {
                view.TopRowIndex--;
            }

            // Prevent default mouse wheel processing
            DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
        }

        /// <summary>
        /// Greys the format cell of rows that are in neither the data table nor CAGR, matching the
        /// lock set by EnableColumns.
        /// </summary>
        private void gvShowMode_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column == colFormat)
            {
                DataRow iRow = gvShowMode.GetDataRow(e.RowHandle);
                if (iRow != null && !(bool)iRow["ShowInCAGR"] && !(bool)iRow["ShowInData"])
                {
                    e.Appearance.ForeColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// A value of 0 includes the bar in sorting; any other value excludes it and stores that
        /// value as its position.
        /// </summary>
        private void riicbExcludedFromSort_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            IStackedBar bar = (IStackedBar) row["Object"];
            if (bar != null)
            {
                int excluded = (int) ((ImageComboBoxEdit) sender).EditValue;
                row["IncludeInSort"] = excluded;
                if (excluded == 0)
                {
                    bar.IncludeInSort = true;
                }
                else
                {
                    bar.IncludeInSort = false;
                    bar.ExcludedFromSortPosition = excluded;
                }

                OnValueChanged();
            }
            
        }

        /// <summary>
        /// Choosing None sets RemovePreviousBar. Choosing the bar directly before it in display
        /// order calls SetDefaultPreviousBar, so that bar stays the implicit default that
        /// SetControls displays. Any other choice is stored as an explicit PreviousBar.
        /// </summary>
        private void ricbPreviousBar_EditValueChanged(object sender, EventArgs e)
        {
            if (initializing) return;

            CascadeBarChartPolicy policy = fb as CascadeBarChartPolicy;
            CascadeBar bar = (CascadeBar)row["Object"];
            if (policy != null && bar != null)
            {
                ComboBoxBarItem previousBar = (ComboBoxBarItem)((ComboBoxEdit)sender).SelectedItem;
                if (previousBar.BarItem == null)
                {
                    bar.RemovePreviousBar = true;
                }
                else if (previousBar.BarItem == policy.BarsDisplayOrder[policy.BarsDisplayOrder.IndexOf(bar) - 1])
                {
                    bar.SetDefaultPreviousBar();
                }
                else
                {
                    bar.PreviousBar = previousBar.BarItem;
                }
                OnValueChanged();
            }
        }
    }
}
