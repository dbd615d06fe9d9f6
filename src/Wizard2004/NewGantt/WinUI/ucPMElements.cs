/*
 * A settings panel that reports edits through one ValueChanged event: every editor's change event
 * is routed to ux_EditValueChanged, which stays silent while Init is true. On Load it walks the
 * control tree, finds the widest control in column 0 of any TableLayoutPanel, and gives every such
 * panel's first column that fixed width, so the labels in all groups line up.
 */
#region Using directives

using System;
using System.Windows.Forms;

#endregion

namespace NewGantt.WinUI
{
    public partial class ucPMElements : UserControl
    {
        /// <summary>
        /// While true, editor changes are not reported, so values can be filled in from code
        /// without raising ValueChanged.
        /// </summary>
        public bool Init { get; set; }
        public ucPMElements()
        {
            InitializeComponent();
        }

        public event EventHandler<EventArgs> ValueChanged;
        void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                this.ValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Shared handler for the edit or checked events of the spin, combo and check editors.
        /// </summary>
        private void ux_EditValueChanged(object sender, EventArgs e)
        {
            if (Init)
                return;

            OnValueChanged();
        }

        private void ucPMElements_Load(object sender, EventArgs e)
        {
            //set the col width of left group  
            int leftPart = CalculateLeftColumnForTableLayoutPanel(this, 0, 0);
            // Example: column-0 labels 80 and 95 pixels wide in two panels give leftPart 95, and
            // both panels get an absolute first column of 95.
            SetLeftColumnForTableLayoutPanel(this, leftPart, 0);
        }

        private int GetMaxColumnCount(Control rootControl, int columnCount)
        {
            foreach (Control control in rootControl.Controls)
            {
                if (rootControl is TableLayoutPanel)
                {
                    TableLayoutPanel tlPanel = rootControl as TableLayoutPanel;
                    if (tlPanel.ColumnCount > columnCount)
                        columnCount = tlPanel.ColumnCount;
                }
                else
                {
                    if (control.Controls.Count > 0)
                        columnCount = GetMaxColumnCount(control, columnCount);
                }

            }
            return columnCount;
        }

        /// <summary>
        /// Returns the largest Width among children placed in column columnNum, starting from
        /// width. It descends through non-panel containers only, so a panel nested inside a panel
        /// is not searched.
        /// </summary>
        private int CalculateLeftColumnForTableLayoutPanel(Control rootControl, int width, int columnNum)
        {
            foreach (Control control in rootControl.Controls)
            {
                if (rootControl is TableLayoutPanel)
                {
                    TableLayoutPanel tlPanel = rootControl as TableLayoutPanel;
                    if (tlPanel.ColumnCount > columnNum)
                    {
                        if ((tlPanel.GetColumn(control) == columnNum) && (control.Width > width))
                            width = control.Width;
                    }
                }
                else
                {
                    if (control.Controls.Count > 0)
                        width = CalculateLeftColumnForTableLayoutPanel(control, width, columnNum);
                }

            }
            return width;
        }

        /// <summary>
        /// Uses the same descent as the measuring pass, so exactly the panels it measured get
        /// resized. A panel with no children is skipped.
        /// </summary>
        private void SetLeftColumnForTableLayoutPanel(Control rootControl, int width, int columnNum)
        {
            foreach (Control control in rootControl.Controls)
            {
                if (rootControl is TableLayoutPanel)
                {
                    TableLayoutPanel tlPanel = rootControl as TableLayoutPanel;
                    if (tlPanel.ColumnCount > columnNum)
                    {
                        TableLayoutColumnStyleCollection cols = ((TableLayoutPanel)rootControl).ColumnStyles;
                        cols[columnNum].SizeType = SizeType.Absolute;
                        cols[columnNum].Width = width;
                    }
                }
                else
                {
                    if (control.Controls.Count > 0)
                        SetLeftColumnForTableLayoutPanel(control, width, columnNum);
                }

            }
        }
    }
}
