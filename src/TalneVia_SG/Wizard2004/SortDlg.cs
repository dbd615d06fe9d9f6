using System.Drawing;
using System.Windows.Forms;
using SpreadsheetGear;

namespace Wizard2004
{
    /// <summary>
    /// Asks for the sort of a range: up to three levels, each a column (or row, when sorting left
    /// to right) of the range and an order, whether the first row holds headers, and whether case
    /// matters. The choice is handed out as SpreadsheetGear sort keys, whose keys are offsets
    /// inside the range.
    /// </summary>
    public class SortDlg : Form
    {
        private const int Levels = 3;

        private IRange range;
        private SortKey[] sortKeys;
        private SortOrientation sortOrientation = SortOrientation.Rows;

        private RadioButton rbTopToBottom;
        private RadioButton rbLeftToRight;
        private CheckBox chbDataHasHeaders;
        private CheckBox chbCaseSensitive;
        private ComboBox[] keyBoxes;
        private ComboBox[] orderBoxes;
        private Button buttonOK;
        private Button buttonCancel;

        public SortDlg()
        {
            InitializeComponent();
        }

        public SortDlg(IRange range) : this()
        {
            this.range = range;
            FillKeys();
        }

        public bool DataHasHeaders
        {
            get { return chbDataHasHeaders.Checked; }
            set { chbDataHasHeaders.Checked = value; }
        }

        public bool CaseSensitive
        {
            get { return chbCaseSensitive.Checked; }
        }

        public SortOrientation SortOrientation
        {
            get { return sortOrientation; }
        }

        /// <summary>
        /// Null until the dialog closes with OK or PrepareSortKeys is called.
        /// </summary>
        public SortKey[] SortKeys
        {
            get { return sortKeys; }
        }

        /// <summary>
        /// One level without asking: the range's rows ordered by its first column.
        /// </summary>
        public void PrepareSortKeys(IRange range, SpreadsheetGear.SortOrder order)
        {
            this.range = range;
            sortOrientation = SortOrientation.Rows;
            sortKeys = new SortKey[] { new SortKey(0, order) };
        }

        /// <summary>
        /// Lists the range's columns (or rows) by header text or by letter (or number).
        /// </summary>
        private void FillKeys()
        {
            bool byColumns = rbTopToBottom.Checked;
            int count = byColumns ? range.ColumnCount : range.RowCount;
            for (int level = 0; level < Levels; level++)
            {
                keyBoxes[level].Items.Clear();
                if (level > 0)
                    keyBoxes[level].Items.Add("");
                for (int i = 0; i < count; i++)
                {
                    string name = null;
                    if (byColumns && DataHasHeaders)
                        name = range[0, i].Text;
                    if (string.IsNullOrEmpty(name))
                        name = byColumns ? "Column " + ColumnName(range.Column + i) : "Row " + (range.Row + i + 1);
                    keyBoxes[level].Items.Add(name);
                }
                keyBoxes[level].SelectedIndex = 0;
            }
        }

        private static string ColumnName(int index)
        {
            string name = "";
            for (index++; index > 0; index = (index - 1) / 26)
                name = (char)('A' + (index - 1) % 26) + name;
            return name;
        }

        private void OnOrientationChanged(object sender, System.EventArgs e)
        {
            chbDataHasHeaders.Enabled = rbTopToBottom.Checked;
            if (range != null)
                FillKeys();
        }

        private void OnHeadersChanged(object sender, System.EventArgs e)
        {
            if (range != null && rbTopToBottom.Checked)
                FillKeys();
        }

        /// <summary>
        /// A level left blank, or naming a column (row) an earlier level already uses, is skipped.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            sortOrientation = rbTopToBottom.Checked ? SortOrientation.Rows : SortOrientation.Columns;
            System.Collections.Generic.List<SortKey> keys = new System.Collections.Generic.List<SortKey>();
            System.Collections.Generic.List<int> used = new System.Collections.Generic.List<int>();
            for (int level = 0; level < Levels; level++)
            {
                int offset = keyBoxes[level].SelectedIndex - (level > 0 ? 1 : 0);
                if (offset < 0 || used.Contains(offset))
                    continue;
                used.Add(offset);
                keys.Add(new SortKey(offset, orderBoxes[level].SelectedIndex == 0 ? SpreadsheetGear.SortOrder.Ascending : SpreadsheetGear.SortOrder.Descending));
            }
            sortKeys = keys.ToArray();
        }

        private void InitializeComponent()
        {
            rbTopToBottom = new RadioButton();
            rbLeftToRight = new RadioButton();
            chbDataHasHeaders = new CheckBox();
            chbCaseSensitive = new CheckBox();
            keyBoxes = new ComboBox[Levels];
            orderBoxes = new ComboBox[Levels];
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            rbTopToBottom.Text = "Sort top to bottom";
            rbTopToBottom.Checked = true;
            rbTopToBottom.Location = new Point(12, 10);
            rbTopToBottom.Size = new Size(160, 22);
            rbTopToBottom.CheckedChanged += new System.EventHandler(OnOrientationChanged);
            rbLeftToRight.Text = "Sort left to right";
            rbLeftToRight.Location = new Point(180, 10);
            rbLeftToRight.Size = new Size(160, 22);
            chbDataHasHeaders.Text = "My data has headers";
            chbDataHasHeaders.Location = new Point(12, 36);
            chbDataHasHeaders.Size = new Size(160, 22);
            chbDataHasHeaders.CheckedChanged += new System.EventHandler(OnHeadersChanged);
            chbCaseSensitive.Text = "Case sensitive";
            chbCaseSensitive.Location = new Point(180, 36);
            chbCaseSensitive.Size = new Size(160, 22);
            Controls.AddRange(new Control[] { rbTopToBottom, rbLeftToRight, chbDataHasHeaders, chbCaseSensitive });
            for (int level = 0; level < Levels; level++)
            {
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Text = level == 0 ? "Sort by" : "Then by";
                label.Location = new Point(12, 70 + level * 30);
                label.Size = new Size(60, 22);
                keyBoxes[level] = new ComboBox();
                keyBoxes[level].DropDownStyle = ComboBoxStyle.DropDownList;
                keyBoxes[level].Location = new Point(76, 66 + level * 30);
                keyBoxes[level].Size = new Size(150, 22);
                orderBoxes[level] = new ComboBox();
                orderBoxes[level].DropDownStyle = ComboBoxStyle.DropDownList;
                orderBoxes[level].Items.AddRange(new object[] { "Ascending", "Descending" });
                orderBoxes[level].SelectedIndex = 0;
                orderBoxes[level].Location = new Point(234, 66 + level * 30);
                orderBoxes[level].Size = new Size(106, 22);
                Controls.AddRange(new Control[] { label, keyBoxes[level], orderBoxes[level] });
            }
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(184, 168);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(265, 168);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(352, 202);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "SortDlg";
            Text = "Sort";
            FormClosing += new FormClosingEventHandler(OnClosing);
            ResumeLayout(false);
        }
    }
}
