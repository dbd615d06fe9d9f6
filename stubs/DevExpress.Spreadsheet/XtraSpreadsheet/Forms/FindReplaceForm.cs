// Stand-in for DevExpress.XtraSpreadsheet.Forms.FindReplaceForm: the control's own find/replace dialog (tab 0 Find, tab 1 Replace) over its active sheet.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraTab;

namespace DevExpress.XtraSpreadsheet.Forms
{
    public class FindReplaceForm : Form
    {
        readonly SpreadsheetControl control;
        readonly XtraTabControl tabs = new XtraTabControl();
        readonly TextBox what = new TextBox(), with = new TextBox();
        readonly CheckBox matchCase = new CheckBox { Text = "Match case", AutoSize = true };
        readonly CheckBox entire = new CheckBox { Text = "Match entire cell contents", AutoSize = true };

        internal static void Open(SpreadsheetControl control, bool replace)
        {
            var form = new FindReplaceForm(control);
            form.tabs.SelectedTabPageIndex = replace ? 1 : 0;
            form.Show(control.FindForm());
        }

        FindReplaceForm(SpreadsheetControl control)
        {
            this.control = control;
            Text = "Find and Replace";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 170);
            var find = new XtraTabPage { Text = "Find" };
            var rep = new XtraTabPage { Text = "Replace" };
            tabs.TabPages.Add(find);
            tabs.TabPages.Add(rep);
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            what.Width = with.Width = 380;
            var next = new Button { Text = "Find Next", AutoSize = true };
            var one = new Button { Text = "Replace", AutoSize = true };
            var all = new Button { Text = "Replace All", AutoSize = true };
            next.Click += (s, e) => FindNext();
            one.Click += (s, e) => { if (Matches(control.SelectedCell).Any()) Replace(control.ActiveCell); FindNext(); };
            all.Click += (s, e) => { foreach (Cell c in Matches(Scope()).ToList()) Replace(c); };
            var buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.AddRange(new Control[] { next, one, all });
            panel.Controls.AddRange(new Control[] { new Label { Text = "Find what:", AutoSize = true }, what, new Label { Text = "Replace with:", AutoSize = true }, with, matchCase, entire, buttons });
            tabs.SelectedPageChanged += (s, e) => {
                tabs.SelectedTabPage.Controls.Add(panel);
                with.Enabled = one.Enabled = all.Enabled = tabs.SelectedTabPageIndex == 1;
            };
            find.Controls.Add(panel);
            with.Enabled = one.Enabled = all.Enabled = false;
            AcceptButton = next;
        }

        Range Scope()
        {
            Range sel = control.Selection;
            return sel.RowCount * sel.ColumnCount > 1 ? sel : control.ActiveWorksheet.Cells;
        }

        IEnumerable<Cell> Matches(Range range)
        {
            var options = new SearchOptions { SearchIn = SearchIn.Values, MatchCase = matchCase.Checked, MatchEntireCellContents = entire.Checked };
            return range.Search(what.Text, options);
        }

        void FindNext()
        {
            List<Cell> list = Matches(Scope()).ToList();
            if (list.Count == 0) {
                MessageBox.Show(this, "Cannot find a match.", Text);
                return;
            }
            int index = list.IndexOf(control.ActiveCell);
            Cell next = list[(index + 1) % list.Count];
            control.SelectedCell = next;
            control.ActiveWorksheet.ScrollTo(next);
        }

        void Replace(Cell cell)
        {
            string s = cell.Value.ToString();
            string replaced = matchCase.Checked ? s.Replace(what.Text, with.Text)
                : System.Text.RegularExpressions.Regex.Replace(s, System.Text.RegularExpressions.Regex.Escape(what.Text), with.Text.Replace("$", "$$"), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            control.EnterFromBarAt(cell.RowIndex, cell.ColumnIndex, replaced);
        }
    }
}
