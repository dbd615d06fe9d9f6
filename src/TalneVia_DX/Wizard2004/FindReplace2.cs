/*
 * Runs a find-and-replace dialog over a DevExpress SpreadsheetControl. The constructor subscribes
 * to the control's selection and content events, restores the options from static fields and works
 * out the range to search. Find builds SearchOptions from the checkboxes and searches either the
 * selected cell or that range. Find All fills a DataTable bound to the grid, Find Next cycles
 * through matches, and Replace and Replace All rewrite cells through ReplaceText and raise
 * DataReplaced. The updating flag mutes the selection handlers while the dialog moves the
 * selection itself, and static fields carry the MRU lists and options between instances and into
 * SystemOptions on close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Linq;
using System.Text.RegularExpressions;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace Wizard2004
{
    public partial class FindReplace2 : Form
    {
        /// <summary>
        /// Added once to the form height when Find All finds matches while the grid is under 30
        /// pixels tall, so the collapsed result grid opens up.
        /// </summary>
        private const int EXTRA_HEIGHT = 150;
        /// <summary>
        /// Separates the find list from the replace list in the persisted MRU string;
        /// STRING_DELIMITER separates entries inside each list, so find [a, b] with replace [c] is
        /// stored as a, STRING_DELIMITER, b, FIND_REPLACE_DELIMITER, c.
        /// </summary>
        private const char FIND_REPLACE_DELIMITER = '\x0001';
        private const char STRING_DELIMITER = '\x0002';

        /// <summary>
        /// True while the dialog itself moves the spreadsheet selection, so
        /// wview_RangeSelectionChanged and gview_FocusedRowChanged return early instead of
        /// recomputing the search range or navigating again.
        /// </summary>
        bool updating = false;
        /// <summary>
        /// Find All results bound to the grid: one row per matched cell with its A1 reference,
        /// display text and formula; the columns are added in the constructor.
        /// </summary>
        DataTable dt = new DataTable();
        SpreadsheetControl wview;
        Range current;
        /// <summary>
        /// The current selection when it spans more than one cell, otherwise every cell of the
        /// active worksheet; set by GetSelection.
        /// </summary>
        Range searchIn;
        bool bRegion = false;

        /// <summary>
        /// Static, so they are shared by every instance and survive between openings; a null find
        /// list means the MRU string has not yet been read from SystemOptions.
        /// </summary>
        static List<string> find;
        static List<string> replace;
        static bool lookInValues = false;
        static bool searchByColumns = false;
        static bool caseSensitive = false;
        static bool entireCell = false;

        public FindReplace2()
        {
            InitializeComponent();
        }

        public FindReplace2(bool replace, SpreadsheetControl wv)
        {
            // The handlers are attached before InitializeComponent and detached in
            // FindReplace_FormClosed with the same methods.
            wview = wv;
            wview.SelectionChanged += new System.EventHandler(wview_RangeSelectionChanged);
            wview.ContentChanged += new System.EventHandler(wview_RangeChanged);

            InitializeComponent();

            // Starting at the minimum height keeps the result grid collapsed until Find All
            // enlarges the form.
            this.Height = this.MinimumSize.Height;
            statusStrip.Visible = true;
            statusLabel.Text = "";

            rbLookInValues.Checked = lookInValues;
            rbLookInFormulas.Checked = !lookInValues;

            rbSearchByColumns.Checked = searchByColumns;
            rbSearchByRows.Checked = !searchByColumns;

            chbCaseSensitive.Checked = caseSensitive;
            chbEntireCell.Checked = entireCell;

            GetSelection();

            if (replace) findReplaceTabs.SelectedTab = tabReplace;

            dt.Columns.Add("Cell");
            dt.Columns.Add("Value");
            dt.Columns.Add("Formula");
            grid.DataSource = dt;
        }

        private void FindReplace_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Find Next button carries DialogResult.OK, so a close that arrives with that
            // result is cancelled and the dialog stays open; resetting to Cancel lets the next
            // close attempt go through.
            if (DialogResult == DialogResult.OK) e.Cancel = true;
            DialogResult = DialogResult.Cancel;
        }

        private void FindReplace_FormClosed(object sender, FormClosedEventArgs e)
        {
            wview.SelectionChanged -= new System.EventHandler(wview_RangeSelectionChanged);
            wview.ContentChanged -= new System.EventHandler(wview_RangeChanged);
            
            // Saves the MRU lists and options to the static fields and SystemOptions, so the next
            // instance and FindReplace_Load can restore them.
            find = GetArray(txtFindWhat.Properties.Items);
            replace = GetArray(txtReplaceWith.Properties.Items);

            SystemOptions.FindWindowLocation = new Point?(Location);
            SystemOptions.FindReplaceMRU = 
                GetDelimitdList(find) + 
                FIND_REPLACE_DELIMITER + 
                GetDelimitdList(replace);

            lookInValues = rbLookInValues.Checked;
            searchByColumns = rbSearchByColumns.Checked;
            caseSensitive = chbCaseSensitive.Checked;
            entireCell = chbEntireCell.Checked;
        }

        /// <summary>
        /// Joins entries with STRING_DELIMITER, adding it only between entries; [x, y] gives x,
        /// delimiter, y and an empty list gives an empty string.
        /// </summary>
        private string GetDelimitdList(List<string> lst)
        {
            string res = "";
            foreach (string s in lst)
            {
                if (res.Length > 0) res += STRING_DELIMITER;
                res += s;
            }
            return res;
        }

        /// <summary>
        /// Inserting each item at index 0 reverses the order, so items [a, b, c] come back as [c,
        /// b, a]; Capacity only sizes the list.
        /// </summary>
        private List<string> GetArray(MRUEditItemCollection coll)
        {
            List<string> list = new List<string>(coll.Capacity);
            foreach (object o in coll)
            {
                list.Insert(0, o.ToString());
            }
            return list;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FindReplace_Load(object sender, EventArgs e)
        {
            // The persisted string is parsed only on the first load in the process; later
            // instances reuse the static lists saved by the last close.
            if (find == null)
            {
                find = new List<string>();
                replace = new List<string>();

                // RemoveEmptyEntries drops empty pieces, so an empty saved string leaves both
                // lists empty.
                string[] ss = SystemOptions.FindReplaceMRU.Split(new char[] { FIND_REPLACE_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
                if (ss.Length >= 1)
                {
                    string[] f = ss[0].Split(new char[] { STRING_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
                    find.AddRange(f);
                }

                if (ss.Length >= 2)
                {
                    string[] r = ss[1].Split(new char[] { STRING_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
                    replace.AddRange(r);
                }
            }

            if (find != null) txtFindWhat.Properties.Items.AddRange(find);
            if (replace != null) txtReplaceWith.Properties.Items.AddRange(replace);

            if (SystemOptions.FindWindowLocation.HasValue) 
                this.Location = SystemOptions.FindWindowLocation.Value; 

            // Each editor starts with its first MRU item as its text.
            if (txtReplaceWith.Properties.Items.Count > 0)
                txtReplaceWith.Text = txtReplaceWith.Properties.Items[0].ToString();

            if (txtFindWhat.Properties.Items.Count > 0)
                txtFindWhat.Text = txtFindWhat.Properties.Items[0].ToString();

            SetDropDownRows();

            SetControls();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetControls();
        }

        void SetControls()
        {
            findReplaceTabs.SuspendLayout();
            // Only one set of option panels exists, so it is moved into whichever tab is selected;
            // the replace row and the two replace buttons show only on the Replace tab.
            findReplaceTabs.SelectedTab.Controls.Add(pnlAll);
            pnlReplace.Visible = btnReplace.Visible = btnReplaceAll.Visible = (findReplaceTabs.SelectedTab == tabReplace);
            findReplaceTabs.ResumeLayout();
            if (pnlReplace.Visible && txtFindWhat.Text.Length > 0) txtReplaceWith.Focus();
            else txtFindWhat.Focus();
        }

        private void wview_RangeSelectionChanged(object sender, EventArgs e)
        {
            if (updating) return;
            GetSelection();
        }

        private void wview_RangeChanged(object sender, EventArgs e)
        {
            // Edits in the sheet refresh the Value and Formula columns of the rows already listed.
            UpdateFindSelection();
        }

        private void tabFind_Enter(object sender, EventArgs e)
        {
            txtFindWhat.Focus();
        }

        private void tabReplace_Enter(object sender, EventArgs e)
        {
            if (txtFindWhat.Text.Length > 0) txtReplaceWith.Focus();
            else txtFindWhat.Focus();
        }

        private void gview_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (updating) return;

            DataRow row = gview.GetFocusedDataRow();
            if (row != null)
            {
                // The stored A1 reference is resolved on the active worksheet.
                Range cell = wview.ActiveWorksheet.Cells[row["Cell"].ToString()];

                updating = true;
                cell.Worksheet.SelectedCell = cell[0, 0];
                wview.ActiveWorksheet.ScrollTo(cell);
                updating = false;

                // Selecting the row's single cell makes GetSelection switch searchIn to the whole
                // worksheet.
                GetSelection();
            }
            gview.Focus();
        }

        private void btnFindAll_Click(object sender, EventArgs e)
        {
            // Kept true for the whole method so that selecting the first match does not trigger
            // GetSelection, which would narrow a multi-cell search range down to that one cell.
            updating = true;
            try
            {
                dt.Rows.Clear();

                current = null;

                List<Cell> cells = Find(false);
                foreach (Cell cell in cells)
                {
                    dt.Rows.Add(new object[] { cell.GetReferenceA1(), cell.DisplayText, cell.Formula });
                }

                if (cells.Count > 0)
                {
                    wview.SelectedCell = cells[0];
                    // The status count is shown only once the grid is tall enough to be seen.
                    if (grid.Height < 30) this.Height += EXTRA_HEIGHT;
                }

                if (grid.Height >= 30) statusLabel.Text = String.Format(Resources._0_cell_s_found, dt.Rows.Count);
                if (dt.Rows.Count == 0) RuntimeUserMessage.DisplayErrorMessage(this, Resources.Cannot_find_a_match);
                SetDropDownRows();
            }
            finally
            {
                updating = false;
            }
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            if (FindNext() == null) RuntimeUserMessage.DisplayErrorMessage(this, Resources.Cannot_find_a_match);
            SetDropDownRows();
            txtFindWhat.Focus();
        }

        private void OnDataReplaced()
        {
            if (DataReplaced != null) DataReplaced(this, new EventArgs());
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            try
            {
                // Find(true) searches only the selected cell, so Replace acts only when that cell
                // itself matches.
                if (Find(true).Count > 0)
                {
                    // ReplaceText works on the text of the cell value. It follows the Match case
                    // option, and it replaces every occurrence in the cell.
                    string s = ReplaceText(wview.SelectedCell.Value.ToString());
                    double n;
                    if (rbLookInFormulas.Checked && wview.SelectedCell[0, 0].HasFormula) wview.SelectedCell.Formula = ReplaceText(wview.SelectedCell.Formula);
                    else if (Double.TryParse(s, out n)) wview.SelectedCell.SetValue(n);
                    else wview.SelectedCell.SetValue(s);

                    OnDataReplaced();

                    // Matches the result row by its A1 reference so the grid shows the new value
                    // before moving on to the next match.
                    DataRow[] rows = dt.Select("Cell='" + wview.SelectedCell.GetReferenceA1() + "'");
                    foreach (DataRow row in rows) row["Value"] = wview.SelectedCell.Value.ToString();

                    FindNext();
                }
                else RuntimeUserMessage.DisplayErrorMessage(this, Resources.Cannot_find_a_match);
            }
            catch (Exception ex)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, ex.Message);
            }

            SetDropDownRows();
        }

        private void btnReplaceAll_Click(object sender, EventArgs e)
        {
            List<Cell> cells = new List<Cell>();
            try
            {
                // Searches searchIn with the current options; the reported count is the number of
                // cells changed, not the number of occurrences.
                cells = Find();
                foreach (Cell cell in cells)
                {
                    if (rbLookInFormulas.Checked && cell.HasFormula) { cell.Formula = ReplaceText(cell.Formula); continue; }
                    string s = ReplaceText(cell.Value.ToString());

                    double n;
                    if (Double.TryParse(s, out n)) cell.SetValue(n);
                    else cell.SetValue(s);
                }
                UpdateFindSelection();
            }
            catch (Exception ex)
            {
                RuntimeUserMessage.DisplayErrorMessage(this, ex.Message);
            }

            // If an exception is thrown after the search, cells still holds its result, so the
            // count message and DataReplaced follow the error message.
            if (cells.Count > 0)
            {
                OnDataReplaced();
                RuntimeUserMessage.DisplayInformationMessage(this, 
                    String.Format(Resources._0_replacement_1_made, 
                            cells.Count, cells.Count == 1 ? Resources._was : Resources.s_were));
            }
            else
            {
                RuntimeUserMessage.DisplayErrorMessage(this, Resources.Cannot_find_a_match);
            }
            SetDropDownRows();
        }

        private string ReplaceText(string text)
        {
            if (chbCaseSensitive.Checked) return text.Replace(txtFindWhat.Text, txtReplaceWith.Text);
            // The find text is escaped and each $ in the replacement is doubled, so both are taken
            // literally: find "ab", replace "$1" turns "xAB" into "x$1".
            return Regex.Replace(text, Regex.Escape(txtFindWhat.Text), txtReplaceWith.Text.Replace("$", "$$"),
                RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }

        void UpdateFindSelection()
        {
            // Re-reads each listed cell by its A1 reference; the Formula column stays blank unless
            // the cell's formula starts with "=".
            foreach (DataRow row in dt.Rows)
            {
                Range cell = wview.ActiveWorksheet.Cells[row["Cell"].ToString()];
                row["Value"] = cell.Value.ToString();
                row["Formula"] = cell.Formula.StartsWith("=") ? cell.Formula : "";
            }
        }

        void GetSelection()
        {
            // Rows times columns above 1 means a multi-cell selection: a 2 by 3 selection gives 6
            // and is searched on its own, while a single cell makes the whole sheet the search
            // range.
            bRegion = wview.Selection.RowCount * wview.Selection.ColumnCount > 1;
            searchIn = bRegion ? searchIn = wview.Selection : wview.ActiveWorksheet.Cells;
            // current becomes the top-left cell of the selection.
            current = wview.Selection[0, 0];
        }

        List<Cell> Find(bool searchInCurrentCell = false)
        {
            // Maps the dialog options onto the spreadsheet SearchOptions on every call, so a
            // change takes effect on the next search.
            SearchOptions options = new SearchOptions();
            options.SearchBy = rbSearchByColumns.Checked ? SearchBy.Columns : SearchBy.Rows;
            options.SearchIn = rbLookInValues.Checked ? SearchIn.Values : SearchIn.Formulas;
            options.MatchEntireCellContents = chbEntireCell.Checked;
            options.MatchCase = chbCaseSensitive.Checked;
            
            List<Cell> cells;
            if (searchInCurrentCell) 
                cells=wview.SelectedCell.Search(txtFindWhat.Text, options).ToList();
            else 
                cells=searchIn.Search(txtFindWhat.Text, options).ToList();

            return cells;
        }

        Range FindNext()
        {
            current = null;
            List<Cell> list = Find();
            if (list.Count > 0)
            {
                // IndexOf returns -1 when the active cell is not a match, which picks the first
                // match; with 3 matches and the active cell at index 2, index + 1 equals 3, so it
                // wraps to -1 and the first match is chosen.
                int index = list.IndexOf(wview.ActiveCell);
                if (index + 1 == list.Count) index = -1;
                current = list[index + 1];
            }

            if (current != null)
            {
                // Guards the selection handler so moving to the match leaves searchIn unchanged.
                updating = true;
                wview.SelectedCell = current;
                wview.ActiveWorksheet.ScrollTo(wview.SelectedCell);
                updating = false;
            }

            return current;
        }

        void SetDropDownRows()
        {
            // The drop-down shows at most 20 rows, matching MaxItemCount in the designer; an empty
            // list gives 0.
            txtFindWhat.Properties.DropDownRows = txtFindWhat.Properties.Items.Count > 20 ? 20 : txtFindWhat.Properties.Items.Count;
            txtReplaceWith.Properties.DropDownRows = txtReplaceWith.Properties.Items.Count > 20 ? 20 : txtReplaceWith.Properties.Items.Count;
        }

        void SetActiveColors()
        {
            // HideSelectionRow colours paint the selected row while the grid is unfocused; these
            // dark colours apply while the grid has focus, and the light ones restore it on leave
            // or deactivation.
            gview.Appearance.HideSelectionRow.BackColor = Color.MidnightBlue;
            gview.Appearance.HideSelectionRow.ForeColor = Color.White;
        }

        void SetInactiveColors()
        {
            gview.Appearance.HideSelectionRow.BackColor = Color.White;
            gview.Appearance.HideSelectionRow.ForeColor = Color.Black;
        }

        private void grid_Leave(object sender, EventArgs e)
        {
            SetInactiveColors();
        }

        private void grid_Enter(object sender, EventArgs e)
        {
            SetActiveColors();
        }

        private void FindReplace_Deactivate(object sender, EventArgs e)
        {
            SetInactiveColors();
        }

        private void FindReplace_Activated(object sender, EventArgs e)
        {
            // Reapplies the focused colours only when the grid still holds focus after the form is
            // reactivated.
            if (grid.Focused) SetActiveColors();
        }

        public void Activate(bool replace)
        {
            // Lets an open dialog switch to the Replace tab before it is brought forward; false
            // leaves the current tab as it is.
            if (replace) findReplaceTabs.SelectedTab = tabReplace;
            base.Activate();
        }
    }
}
