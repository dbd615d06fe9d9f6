// Stand-in for DevExpress.XtraSpreadsheet's formula bar and name box: a text box showing the active cell's entry (or reference) that writes back (or selects) on Enter.
using System;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraSpreadsheet
{
    public class SpreadsheetFormulaBarControl : UserControl
    {
        readonly TextBox box = new TextBox();
        SpreadsheetControl control;

        public SpreadsheetFormulaBarControl()
        {
            box.Dock = DockStyle.Fill;
            box.KeyDown += (s, e) => {
                if (e.KeyCode != Keys.Enter || control == null) return;
                e.SuppressKeyPress = true;
                control.EnterFromBar(box.Text);
                control.Focus();
            };
            Controls.Add(box);
            Height = box.PreferredHeight;
        }

        public SpreadsheetControl SpreadsheetControl
        {
            get { return control; }
            set {
                if (control != null) { control.SelectionChanged -= Show; control.ContentChanged -= Show; }
                control = value;
                if (control != null) { control.SelectionChanged += Show; control.ContentChanged += Show; Show(this, EventArgs.Empty); }
            }
        }

        void Show(object sender, EventArgs e) { box.Text = control.ActiveCell.Formula; }
    }

    public class SpreadsheetNameBoxControl : TextBox
    {
        SpreadsheetControl control;

        public SpreadsheetNameBoxControl()
        {
            KeyDown += (s, e) => {
                if (e.KeyCode != Keys.Enter || control == null) return;
                e.SuppressKeyPress = true;
                try {
                    control.ActiveWorksheet.Range[Text].Select();
                    control.Focus();
                } catch (ArgumentException) {
                    Show(this, EventArgs.Empty);
                }
            };
        }

        public RepositoryItemButtonEdit Properties { get; } = new RepositoryItemButtonEdit();

        public new DefaultBoolean ReadOnly
        {
            get { return base.ReadOnly ? DefaultBoolean.True : DefaultBoolean.Default; }
            set { base.ReadOnly = value == DefaultBoolean.True; }
        }

        public SpreadsheetControl SpreadsheetControl
        {
            get { return control; }
            set {
                if (control != null) control.SelectionChanged -= Show;
                control = value;
                if (control != null) { control.SelectionChanged += Show; Show(this, EventArgs.Empty); }
            }
        }

        void Show(object sender, EventArgs e) { Text = control.ActiveCell.GetReferenceA1().Replace("$", ""); }
    }
}
