// Stand-in for DevExpress.XtraEditors.BaseListBoxControl: a list box (over a ListBox) bound to a data source or holding items.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors
{
    public class BaseListBoxControl : BaseStyleControl, ISupportInitialize
    {
        internal readonly ListBox List = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, DrawMode = DrawMode.OwnerDrawFixed };

        public BaseListBoxControl()
        {
            Controls.Add(List);
            SetStyle(ControlStyles.Selectable, false);
            List.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
            List.SelectedValueChanged += (s, e) => SelectedValueChanged?.Invoke(this, e);
            List.DoubleClick += (s, e) => OnDoubleClick(e);
            List.Click += (s, e) => OnClick(e);
            List.KeyDown += (s, e) => OnKeyDown(e);
            List.DrawItem += OnListDrawItem;
        }

        public object DataSource { get { return List.DataSource; } set { List.DataSource = value; } }
        public string DisplayMember { get { return List.DisplayMember; } set { List.DisplayMember = value; } }
        public string ValueMember { get { return List.ValueMember; } set { List.ValueMember = value; } }

        public int SelectedIndex { get { return List.SelectedIndex; } set { List.SelectedIndex = value; } }
        public object SelectedItem { get { return List.SelectedItem; } set { List.SelectedItem = value; } }
        public object SelectedValue { get { return List.SelectedValue; } set { List.SelectedValue = value; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        /// <summary>Raised for each item drawn; when no handler sets Handled the item is drawn as text.</summary>
        public event ListBoxDrawItemEventHandler DrawItem;

        /// <summary>The index of the item (-1 when it is not in the list).</summary>
        public int FindItem(object item)
        {
            for (int i = 0; i < List.Items.Count; i++)
                if (Equals(List.Items[i], item))
                    return i;
            return -1;
        }

        void OnListDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= List.Items.Count)
                return;
            object item = List.Items[e.Index];
            bool selected = (e.State & DrawItemState.Selected) != 0;
            AppearanceObject a = new AppearanceObject();
            a.BackColor = selected ? System.Drawing.SystemColors.Highlight : List.BackColor;
            a.ForeColor = selected ? System.Drawing.SystemColors.HighlightText : List.ForeColor;
            a.Font = List.Font;
            using (GraphicsCache cache = new GraphicsCache(e.Graphics)) {
                if (DrawItem != null) {
                    ListBoxDrawItemEventArgs args = new ListBoxDrawItemEventArgs(cache, a, e.Bounds, item, e.Index, e.State);
                    DrawItem(this, args);
                    if (args.Handled)
                        return;
                }
                e.DrawBackground();
                TextRenderer.DrawText(e.Graphics, List.GetItemText(item), List.Font, e.Bounds, a.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                e.DrawFocusRectangle();
            }
        }

        protected override void ApplyAppearance()
        {
            base.ApplyAppearance();
            List.BackColor = BackColor;
            List.ForeColor = ForeColor;
            List.Font = Font;
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
