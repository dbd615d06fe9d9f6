// Stand-in for DevExpress.XtraEditors.RadioGroup: radio buttons for Properties.Items; EditValue is the chosen item's Value.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class RadioGroup : BaseEdit
    {
        readonly List<RadioButton> buttons = new List<RadioButton>();
        int lastIndex = -1;

        public RadioGroup()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            Size = new Size(100, 96);
            Properties.Items.ItemChanged += (s, e) => RebuildButtons();
            RebuildButtons();
        }

        public override string EditorTypeName { get { return "RadioGroup"; } }

        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        public bool AutoSizeInLayoutControl { get; set; }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return Properties.Items.GetItemIndexByValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        internal override void OnPropertiesChanged()
        {
            RebuildButtons();
            base.OnPropertiesChanged();
        }

        void RebuildButtons()
        {
            SuspendLayout();
            foreach (RadioButton b in buttons) {
                Controls.Remove(b);
                b.Dispose();
            }
            buttons.Clear();
            RadioGroupItemCollection items = Properties.Items;
            for (int i = 0; i < items.Count; i++) {
                RadioGroupItem item = items[i];
                RadioButton b = new RadioButton {
                    Text = item.Description, Enabled = item.Enabled, AutoCheck = false, AutoSize = Properties.ItemsLayout == RadioGroupItemsLayout.Flow,
                    TextAlign = Properties.ItemHorzAlignment == RadioItemHorzAlignment.Center ? ContentAlignment.MiddleCenter
                        : Properties.ItemHorzAlignment == RadioItemHorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft,
                    Tag = item
                };
                b.Click += (s, e) => Choose((RadioGroupItem)((Control)s).Tag);
                b.KeyDown += (s, e) => OnKeyDown(e);
                SetToolTip(b);
                buttons.Add(b);
                Controls.Add(b);
            }
            ResumeLayout(false);
            LayoutButtons();
            RefreshDisplay();
        }

        void Choose(RadioGroupItem item)
        {
            if (!Enabled || Properties.ReadOnly || !item.Enabled)
                return;
            if (!SetEditValue(item.Value, true))
                RefreshDisplay();
        }

        /// <summary>Places the buttons: Flow puts them one after another at their own widths; otherwise they share equal cells in Columns columns (0: one row).</summary>
        void LayoutButtons()
        {
            int n = buttons.Count;
            if (n == 0)
                return;
            Rectangle area = Rectangle.Inflate(ClientRectangle, -2, -2);
            if (Properties.ItemsLayout == RadioGroupItemsLayout.Flow) {
                int x = area.X, y = area.Y, rowHeight = 0;
                foreach (RadioButton b in buttons) {
                    Size s = b.GetPreferredSize(Size.Empty);
                    if (x > area.X && x + s.Width > area.Right) {
                        x = area.X;
                        y += rowHeight;
                        rowHeight = 0;
                    }
                    b.Bounds = new Rectangle(x, y, s.Width, s.Height);
                    x += s.Width + 6;
                    rowHeight = Math.Max(rowHeight, s.Height);
                }
                return;
            }
            int columns = Properties.Columns > 0 ? Math.Min(Properties.Columns, n) : n;
            int rows = (n + columns - 1) / columns;
            int w = Math.Max(1, area.Width / columns), h = Math.Max(1, area.Height / rows);
            for (int i = 0; i < n; i++)
                buttons[i].Bounds = new Rectangle(area.X + (i % columns) * w, area.Y + (i / columns) * h, w, h);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutButtons();
        }

        internal override void RefreshDisplay()
        {
            int index = SelectedIndex;
            for (int i = 0; i < buttons.Count; i++)
                buttons[i].Checked = i == index;
        }

        protected override void OnEditValueChanged()
        {
            int i = SelectedIndex;
            if (i != lastIndex) {
                lastIndex = i;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
            base.OnEditValueChanged();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Properties.BorderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Etched);
        }
    }
}
