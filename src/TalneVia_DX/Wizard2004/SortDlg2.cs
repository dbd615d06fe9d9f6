/*
 * Lets the user build a list of sort levels for a spreadsheet range, each naming a column or row
 * of the range by its zero-based offset plus a sort direction, and turns them into spreadsheet
 * SortField objects. The keys table holds the levels and is shown in the grid through a view
 * sorted by DisplayOrder, so view index and grid row handle match. The dtLookup table supplies the
 * choices for each level and is rebuilt from row numbers, column letters or header text as the
 * options change. When the user confirms with OK, the closing handler checks for repeated choices
 * and writes the result and settings to static fields. The next dialog opened reads those fields
 * back and shifts the saved offsets to its own range.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;

using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using wd = Wizard2004;

namespace Wizard2004
{
    public partial class SortDlg2 : Form
    {
        DevExpress.Spreadsheet.Range range;
        DevExpress.XtraSpreadsheet.SpreadsheetControl wview;

        /// <summary>
        /// Static, so direction and options carry over to the next dialog; they are written only
        /// when the dialog closes with OK.
        /// </summary>
        private static bool caseSensitive = false;
        private static bool topToBottom = true, dataHasHeaders = false;
        /// <summary>
        /// Result of the last accepted dialog; it stays null until one closes with OK.
        /// </summary>
        private static List<SortField> _sortFileds = null;

        /// <summary>
        /// One row per sort level: DisplayOrder is its position in the grid, Index its offset into
        /// the range (-1 while unset), and SortOrder a SpreadsheetSortOrder value.
        /// </summary>
        DataTable keys;
        DataTable columnHeaders;
        DataTable columnNumbers;
        DataTable columns;
        DataTable rows;
        DataTable dtLookup;

        /// <summary>
        /// Keys from the last accepted dialog and the range origin their offsets were measured
        /// from; the -1 values mean nothing has been saved yet.
        /// </summary>
        private static DataTable savedKeys = null;
        private static int savedBaseRowIndex = -1, savedBaseColumnIndex = -1;
        private int baseRowIndex = -1;
        private int baseColumnIndex = -1;

        public bool DataHasHeaders
        {
            get
            {
                return dataHasHeaders;
            }
            set
            {
                // Setting the checkbox raises its CheckedChanged event when the value differs, and
                // that handler rebuilds the lookup list.
                dataHasHeaders = value;
                chbDataHasHeaders.Checked = dataHasHeaders;
            }
        }
        public List<SortField> SortFields { get { return _sortFileds; } }

        /// <summary>
        /// Builds the form with no range and no keys; tooltips are set only by this constructor.
        /// </summary>
        public SortDlg2()
        {
            InitializeComponent();
            SetFormTooltips();
        }

        public SortDlg2(Range range,
                       SpreadsheetControl spreadsheet)
        {
            this.range = range;
            this.wview = spreadsheet;
            InitializeComponent();

            // Init must run before the grid is bound, because it creates the keys table.
            Init(range);

            grid.DataSource = keys.DefaultView;
            // When the saved direction differs from the designer default, this assignment raises
            // CheckedChanged, and SetSource then resets the levels to a single one.
            rbSortTopBotoom.Checked = topToBottom;
            rbSortLeftRight.Checked = !topToBottom;
            chbCaseSensitive.Checked = caseSensitive;
            chbDataHasHeaders.Checked = dataHasHeaders;
            chbDataHasHeaders.Enabled = rbSortTopBotoom.Checked;

            // With fewer than two rows, a header row would leave nothing to sort, so the option is
            // turned off and locked.
            if (range.RowCount < 2)
            {
                chbDataHasHeaders.Checked = false;
                chbDataHasHeaders.Enabled = false;
            }
        }
        /// <summary>
        /// Lookup schema; Index and Name match the ValueMember and DisplayMember of the rleSortBy
        /// editor.
        /// </summary>
        private DataTable CreateTable()
        {
            return new DataTable
            {
                Columns =    {
                            { "Index", typeof(int) },
                            { "Name", typeof(string) }
                        }
            };
        }
        private void CreateTables()
        {
            if (keys == null)
            {
                keys = new DataTable();
                keys.Columns.Add("DisplayOrder", typeof(int));
                keys.Columns.Add("Index", typeof(int));
                keys.Columns.Add("SortOrder", typeof(int));
                // Sorting the view by DisplayOrder makes DefaultView[i] the level shown at grid
                // row i, which the copy, delete and swap code rely on.
                keys.DefaultView.Sort = "DisplayOrder";
            }
        }
        private void LoadRowsTable()
        {
            if (rows == null)
            {
                rows = CreateTable();
                rows.BeginLoadData();
                rows.Clear();
                // Index is the offset inside the range, while the label shows the 1-based sheet
                // row: with TopRowIndex 4, offset 0 is shown as "Row 5".
                for (int i = 0; i < range.RowCount; ++i)
                {
                    int rowIndex = i + range.TopRowIndex;
                    rows.Rows.Add(new object[] { i, String.Format("Row {0}", rowIndex + 1) });
                }
                rows.EndLoadData();
            }
        }
        /// <summary>
        /// Both column lists are built once and cached; columns is pointed at the one that matches
        /// the flag.
        /// </summary>
        private void LoadColumnsTable(bool dataHasHeaders)
        {
            if (dataHasHeaders)
            {
                if (columnHeaders == null)
                {
                    Dictionary<string, int> dict = new Dictionary<string, int>(range.ColumnCount);
                    columnHeaders = CreateTable();
                    columnHeaders.BeginLoadData();
                    for (int i = 0; i < range.ColumnCount; ++i)
                    {
                        // Header text comes from the first row of the range; a blank header falls
                        // back to the column letter.
                        string header = range[0, i].DisplayText;
                        if (header == "")
                        {
                            int columnIndex = i + range.LeftColumnIndex;
                            header = String.Format("Column {0}", GetColumnName(columnIndex));
                        }
                        // Counts each header text so that repeated names can be told apart in the
                        // second pass.
                        if (dict.ContainsKey(header))
                            dict[header]++;
                        else
                            dict[header] = 1;
                        columnHeaders.Rows.Add(new object[] { i, header });
                    }
                    for (int i = 0; i < range.ColumnCount; ++i)
                    {
                        int columnIndex = i + range.LeftColumnIndex;
                        string header = columnHeaders.Rows[i]["Name"].ToString();
                        // Repeated headers get the column letter added through the resource
                        // format, so two "Total" headers in B and D get distinct labels.
                        if (dict[header] > 1)
                            columnHeaders.Rows[i]["Name"] = string.Format(Wizard2004.Resources._0_column_1, header, GetColumnName(columnIndex));
                    }
                    columnHeaders.EndLoadData();
                }
                columns = columnHeaders;
            }
            else
            {
                if (columnNumbers == null)
                {
                    columnNumbers = CreateTable();
                    columnNumbers.BeginLoadData();
                    for (int i = 0; i < range.ColumnCount; ++i)
                    {
                        int columnIndex = i + range.LeftColumnIndex;
                        columnNumbers.Rows.Add(new object[] { i, String.Format(Wizard2004.Resources.Column_0, GetColumnName(columnIndex)) });
                    }
                    columnNumbers.EndLoadData();
                }
                columns = columnNumbers;
            }
        }
        /// <summary>
        /// Builds the lookup for the saved direction, then restores the saved levels, shifting each
        /// offset so it still points at the same sheet column or row.
        /// </summary>
        private void Init(Range range)
        {

            CreateTables();
            SetLookupDataSource(topToBottom, dataHasHeaders);
            int delta;
            if (topToBottom)
                delta = savedBaseColumnIndex - range.LeftColumnIndex;
            else
                delta = savedBaseRowIndex - range.TopRowIndex;

            if (savedKeys != null)
                keys = savedKeys.Copy();

            foreach (DataRow row in keys.Rows)
            {
                row["Index"] = (int)row["Index"] + delta;
                // A shifted offset that has no entry in the lookup falls outside the new range;
                // the row is only marked deleted here, and AcceptChanges removes it.
                if (dtLookup.Select("Index=" + row["Index"].ToString()).Length == 0)
                    row.Delete();
            }
            keys.AcceptChanges();

            // Having no levels left gives one default level using the first lookup entry and
            // SortOrder 0.
            if (keys.Rows.Count == 0)
                keys.Rows.Add(new object[] { 0, dtLookup.Rows[0]["Index"], 0 });
            else
            {
                for (int i = 0; i < keys.Rows.Count; ++i)
                {
                    // Renumbers DisplayOrder to 0..n-1 in view order, closing the gaps left by
                    // removed levels.
                    keys.DefaultView[i]["DisplayOrder"] = i;
                }
            }
            keys.AcceptChanges();
            EnableUpDown();
            // Remembered so the closing handler can save the origin these offsets are relative to.
            this.baseColumnIndex = range.LeftColumnIndex;
            this.baseRowIndex = range.TopRowIndex;

        }

        private void SetFormTooltips()
        {
            DevExpress.Utils.SuperToolTip sToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem tItem = new DevExpress.Utils.ToolTipItem();
            tItem.Text = Resources.Add_level_Ctrl_Add;
            sToolTip.Items.Add(tItem);
            this.mnuAdd.SuperTip = sToolTip;

            sToolTip = new DevExpress.Utils.SuperToolTip();
            tItem = new DevExpress.Utils.ToolTipItem();
            tItem.Text = Resources.Delete_selected_Level_Ctrl_Del;
            sToolTip.Items.Add(tItem);
            this.mnuDelete.SuperTip = sToolTip;

            sToolTip = new DevExpress.Utils.SuperToolTip();
            tItem = new DevExpress.Utils.ToolTipItem();
            tItem.Text = Resources.Copy_Level_Ctrl_V;
            sToolTip.Items.Add(tItem);
            this.mnuCopy.SuperTip = sToolTip;

            sToolTip = new DevExpress.Utils.SuperToolTip();
            tItem = new DevExpress.Utils.ToolTipItem();
            tItem.Text = Resources.Move_selected_row_one_level_Up;
            sToolTip.Items.Add(tItem);
            this.mnuUp.SuperTip = sToolTip;

            sToolTip = new DevExpress.Utils.SuperToolTip();
            tItem = new DevExpress.Utils.ToolTipItem();
            tItem.Text = Resources.Move_selected_row_one_level_Do;
            sToolTip.Items.Add(tItem);
            this.mnuDown.SuperTip = sToolTip;
        }
        /// <summary>
        /// Runs only for OK. It walks the levels in display order, drops unset ones, and builds one
        /// SortField per level. If any offset is used twice, it reports the choices and cancels the
        /// close; otherwise it saves the result and settings in the static fields.
        /// </summary>
        private void Sort_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            // Verify that no column is selected more than once.
            List<int> keyIndices = new List<int>(keys.Rows.Count);
            List<int> dups = new List<int>(keys.Rows.Count);
            List<SortField> sortFileds = new List<SortField>();
            DataRow[] orderedKeys = keys.Select("", "DisplayOrder");
            for (int i = 0; i < orderedKeys.Length; ++i)
            {
                // Index is boxed, so it is compared with Equals against a boxed -1.
                if (!orderedKeys[i]["Index"].Equals((int)-1))
                {
                    int index = (int)orderedKeys[i]["Index"];
                    if (keyIndices.Contains(index) && !dups.Contains(index))
                        dups.Add(index);
                    keyIndices.Add(index);
                    DevExpress.Spreadsheet.SortField field = new DevExpress.Spreadsheet.SortField();
                    field.ColumnOffset = (int)orderedKeys[i]["Index"];
                    SpreadsheetSortOrder s = (SpreadsheetSortOrder)(orderedKeys[i]["SortOrder"]);
                    // Uses the worksheet's own ascending or descending comparer for the level's
                    // direction.
                    IComparer<CellValue> order = (s == SpreadsheetSortOrder.Ascending) ? wview.ActiveWorksheet.Comparers.Ascending : wview.ActiveWorksheet.Comparers.Descending;
                    // Case sensitive: values that differ only in case are ordered by a case-sensitive
                    // text comparison, in the level's direction.
                    field.Comparer = !chbCaseSensitive.Checked ? order : Comparer<CellValue>.Create((x, y) => {
                        int byDefault = order.Compare(x, y);
                        return byDefault != 0 ? byDefault : (s == SpreadsheetSortOrder.Ascending ? 1 : -1) * string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
                    });
                    sortFileds.Add(field);
                }
                else
                    orderedKeys[i].Delete();
            }
            // Removes the unset levels marked above; this happens even when the close is then
            // cancelled, so those levels also disappear from the grid.
            keys.AcceptChanges();

            if (dups.Count > 0)
            {
                StringBuilder buffer = new StringBuilder();
                foreach (int item in dups)
                {
                    // Display names come from the current lookup, and the verb is chosen by how
                    // many choices are repeated.
                    DataRow[] rows = dtLookup.Select("Index=" + item);
                    if (rows.Length > 0)
                    {
                        if (buffer.Length > 0)
                            buffer.Append(", ");
                        buffer.Append(rows[0]["Name"].ToString());
                    }
                }
                RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow
                    , string.Format(Resources._0_1_been_selected_more_than_o, 
                                    buffer.ToString(), 
                                    (dups.Count > 1 ? "have" : "has"), 
                                    Environment.NewLine));
                // Cancelling the close keeps the dialog open so the user can correct the levels.
                e.Cancel = true;
                return;
            }
            _sortFileds = sortFileds;
            topToBottom = rbSortTopBotoom.Checked;
            caseSensitive = chbCaseSensitive.Checked;
            dataHasHeaders = chbDataHasHeaders.Checked;
            // Stores the live keys table; the next Init works on a copy of it.
            savedKeys = keys;
            savedBaseColumnIndex = baseColumnIndex;
            savedBaseRowIndex = baseRowIndex;
        }
        private void rbSortTopBotoom_CheckedChanged(object sender, EventArgs e)
        {
            // Switching direction changes what the offsets index, so the levels are reset rather
            // than kept.
            SetSource();
        }
        /// <summary>
        /// Both radio buttons change together, so the reset is handled by the other button's
        /// handler.
        /// </summary>
        private void rbSortLeftRight_CheckedChanged(object sender, EventArgs e)
        {

        }
        private void rbeCmd_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Button order follows the order in which the designer adds them: the copy button
            // first, the delete button second.
            if (e.Button.Index == 0)
                CopyRow();

            if (e.Button.Index == 1)
                DeleteRow();
        }
        private void mnuAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddRow();
        }
        private void mnuUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int rowhandle = gview.FocusedRowHandle;
            // Commits any pending cell edit before the rows are reordered.
            gview.CloseEditor();
            if (rowhandle > 0)
            {
                SwapRows(rowhandle, rowhandle - 1);
                gview.FocusedRowHandle = (rowhandle - 1);
            }
        }
        private void mnuDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int rowhandle = gview.FocusedRowHandle;
            gview.CloseEditor();
            // Blocks moving the last level down; its handle equals the level count minus one.
            if (rowhandle < keys.Rows.Count - 1)
            {
                SwapRows(rowhandle, rowhandle + 1);
                gview.FocusedRowHandle = (rowhandle + 1);
            }
        }
        private void mnuDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteRow();
        }
        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CopyRow();
        }
        private void gview_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            EnableUpDown();
        }
        private void gview_RowCountChanged(object sender, EventArgs e)
        {
            EnableUpDown();
        }
        private void chbDataHasHeaders_CheckedChanged(object sender, EventArgs e)
        {
            // Levels keep their offsets; only the names shown for them change.
            LoadColumnsTable(chbDataHasHeaders.Checked);
            dtLookup = (rbSortTopBotoom.Checked) ? columns : rows;
            SetLookupDataSource(rbSortTopBotoom.Checked, chbDataHasHeaders.Checked);
            gview.RefreshData();
        }
        private void grid_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Lets Tab leave the grid: Tab on the last cell goes to OK, and Shift+Tab on the first
            // cell goes to the headers checkbox. Handled stops the grid from acting on the key
            // itself.
            if (e.KeyCode != Keys.Tab)
                return;
            if (((e.Modifiers == Keys.None) && (gview.IsLastRow) && gview.FocusedColumn.VisibleIndex == gview.VisibleColumns.Count - 1) ||
                ((e.Modifiers == Keys.Shift) && (gview.IsFirstRow) && gview.FocusedColumn.VisibleIndex == 0))
            {
                if (gview.IsEditing)
                    gview.CloseEditor();
                if (e.Modifiers == Keys.None)
                    buttonOK.Select();
                else
                    chbDataHasHeaders.Select();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Converts a zero-based column index into letters. Traces: 0 gives A, 25 gives Z, 26 gives
        /// AA, 701 gives ZZ, 702 gives AAA. The decrements turn the quotient into a 1-based letter
        /// for each position after the first.
        /// </summary>
        private string GetColumnName(int index)
        {
            int rem = index;
            StringBuilder sb = new StringBuilder();
            sb.Insert(0, (char)(65 + (index % 26)));
            rem = rem / 26;
            if (rem > 0)
            {
                if (index >= 26 && index < 17576)
                    rem--;
                sb.Insert(0, (char)(65 + (rem % 26)));
                rem = rem / 26;
                if (rem > 0)
                {
                    rem--;
                    sb.Insert(0, (char)(65 + (rem % 26)));
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Passing true for byColumns lets the levels pick columns, which is the top-to-bottom
        /// mode; otherwise they pick rows. The dropdown shows at most 20 entries at a time.
        /// </summary>
        private void SetLookupDataSource(bool byColumns, bool dataHasHeader)
        {
            if (byColumns)
            {
                LoadColumnsTable(dataHasHeader);
                dtLookup = columns;
            }
            else
            {
                LoadRowsTable();
                dtLookup = rows;
            }
            this.rleSortBy.DropDownRows = (dtLookup.Rows.Count > 20) ? 20 : dtLookup.Rows.Count;
            this.rleSortBy.DataSource = dtLookup;
        }
        private void SetSource()
        {
            chbDataHasHeaders.Enabled = rbSortTopBotoom.Checked;
            SetLookupDataSource(rbSortTopBotoom.Checked, chbDataHasHeaders.Checked);
            keys.Clear();
            // Starts over with one level on the first lookup entry and SortOrder 0.
            keys.Rows.Add(new object[] { 0, dtLookup.Rows[0]["Index"], 0 });
            keys.AcceptChanges();
            EnableUpDown();
        }
        private void AddRow()
        {
            // A new level is appended with DisplayOrder equal to the count, an unset Index and
            // SortOrder 0; the editor opens on its choice cell.
            keys.Rows.Add(new object[] { keys.Rows.Count, -1, 0 });
            keys.AcceptChanges();
            gview.FocusedRowHandle = gview.RowCount - 1;
            gview.FocusedColumn = colName;
            gview.ShowEditor();
        }
        /// <summary>
        /// Inserts a duplicate right after the focused level. Example: levels 0, 1, 2 with 0
        /// focused; the old 1 and 2 become 2 and 3, and the copy takes 1.
        /// </summary>
        private void CopyRow()
        {
            gview.CloseEditor();
            int rowHandle = gview.FocusedRowHandle;
            DataRow row = gview.GetFocusedDataRow();
            if (row != null)
            {
                for (int i = rowHandle + 1; i < keys.Rows.Count; ++i)
                {
                    keys.DefaultView[i]["DisplayOrder"] = i + 1;
                }
                keys.Rows.Add(new object[] { rowHandle + 1, row["Index"], row["SortOrder"] });
                keys.AcceptChanges();
                gview.FocusedRowHandle = rowHandle + 1;
                gview.FocusedColumn = colName;
            }
        }
        private void DeleteRow()
        {
            DataRow row = gview.GetFocusedDataRow();
            if (row != null)
            {
                // Shifts the focused level and those after it down by one. Example: deleting 1
                // from 0, 1, 2 turns 2 into 1; the focused row is removed anyway.
                for (int i = gview.FocusedRowHandle; i < gview.RowCount; ++i)
                {
                    keys.DefaultView[i]["DisplayOrder"] = (int)keys.DefaultView[i]["DisplayOrder"] - 1;
                }
                row.Delete();
                keys.AcceptChanges();
            }
        }
        /// <summary>
        /// Swaps the DisplayOrder values of two view positions, which changes the rows' places in
        /// the sorted view; the grid updates once at EndDataUpdate.
        /// </summary>
        private void SwapRows(int r1, int r2)
        {
            gview.BeginDataUpdate();
            DataRowView v1 = keys.DefaultView[r1];
            DataRowView v2 = keys.DefaultView[r2];
            object t = v1["DisplayOrder"];
            v1["DisplayOrder"] = v2["DisplayOrder"];
            v2["DisplayOrder"] = t;
            keys.AcceptChanges();
            gview.EndDataUpdate();
            gview.RefreshData();
        }
        private void EnableUpDown()
        {
            // The handle is negative when no row is focused, which disables moving up.
            int rowHandle = gview.FocusedRowHandle;
            this.mnuUp.Enabled = (rowHandle > 0);
            this.mnuDown.Enabled = (rowHandle < keys.Rows.Count - 1);
            this.mnuCopy.Enabled = this.mnuDelete.Enabled = (gview.RowCount > 0);
        }
    }
}
