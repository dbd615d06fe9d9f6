// Stand-in for DevExpress.XtraEditors.ComboBoxEdit: a combo box (over a ComboBox) listing Properties.Items; EditValue is the chosen item or the typed text.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : PopupBaseAutoSearchEdit
    {
        int lastIndex = -1;

        public override string EditorTypeName { get { return "ComboBoxEdit"; } }

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        internal ComboBox Combo { get { return Inner as ComboBox; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        /// <summary>Raised for each list item drawn; when no handler sets Handled the item is drawn as text (and image).</summary>
        public event ListBoxDrawItemEventHandler DrawItem;

        internal override Control CreateInnerEditor()
        {
            ComboBox c = new ComboBox { DrawMode = DrawMode.OwnerDrawFixed, IntegralHeight = false };
            c.SelectedIndexChanged += (s, e) => OnComboSelectionChanged();
            c.TextChanged += (s, e) => OnComboTextChanged();
            c.DrawItem += OnComboDrawItem;
            c.DropDownClosed += (s, e) => {
                OnPopupClosing(new CloseUpEventArgs(PopupCloseMode.Normal));
                OnPopupClosed(PopupCloseMode.Normal);
            };
            return c;
        }

        /// <summary>The combo box shows its own drop-down arrow for button 0.</summary>
        internal override Control CreateOwnButton(EditorButton eb) { return null; }

        internal override bool IsPopupOpen { get { return Combo != null && Combo.DroppedDown; } }

        public override void ShowPopup()
        {
            if (Combo != null && !Properties.ReadOnly) {
                System.ComponentModel.CancelEventArgs q = new System.ComponentModel.CancelEventArgs();
                Properties.RaiseQueryPopUp(this, q);
                if (!q.Cancel)
                    Combo.DroppedDown = true;
            }
        }

        internal override void ClosePopup(PopupCloseMode mode)
        {
            if (Combo != null)
                Combo.DroppedDown = false;
        }

        /// <summary>The value an item stands for (the item itself in a plain combo box).</summary>
        internal virtual object ValueOfItem(object item) { return item; }

        /// <summary>The index in Properties.Items of the item standing for the value; -1 when none does.</summary>
        internal virtual int IndexOfValue(object value) { return Properties.Items.IndexOf(value); }

        public int SelectedIndex
        {
            get { return IndexOfValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? ValueOfItem(Properties.Items[value]) : null; }
        }

        /// <summary>The chosen item; setting an item (or, in an image combo box, a value) chooses it.</summary>
        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
            set { EditValue = ValueOfItem(value); }
        }

        internal override string GetDisplayText(object value)
        {
            int i = IndexOfValue(value);
            return i >= 0 ? Convert.ToString(Properties.Items[i]) : base.GetDisplayText(value);
        }

        internal override void OnPropertiesChanged()
        {
            ComboBox c = Combo;
            if (c != null) {
                updatingDisplay++;
                try {
                    c.BeginUpdate();
                    c.Items.Clear();
                    foreach (object o in Properties.Items)
                        if (o != null)
                            c.Items.Add(o);
                    c.Sorted = Properties.Sorted;
                    c.MaxDropDownItems = Math.Max(1, Math.Min(100, Properties.DropDownRows));
                    if (Properties.DropDownItemHeight > 0)
                        c.ItemHeight = Properties.DropDownItemHeight;
                    c.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                    c.DropDownWidth = Math.Max(1, Math.Max(Width, Properties.PopupFormSize.Width));
                    c.Enabled = !Properties.ReadOnly;
                    c.EndUpdate();
                }
                finally { updatingDisplay--; }
            }
            base.OnPropertiesChanged();
        }

        internal override void RefreshDisplay()
        {
            ComboBox c = Combo;
            if (c == null)
                return;
            updatingDisplay++;
            try {
                int i = IndexOfValue(EditValue);
                int ci = i >= 0 ? c.Items.IndexOf(Properties.Items[i]) : -1;
                if (c.SelectedIndex != ci)
                    c.SelectedIndex = ci;
                if (ci < 0 && c.DropDownStyle == ComboBoxStyle.DropDown)
                    c.Text = GetDisplayText(EditValue);
            }
            finally { updatingDisplay--; }
            c.Invalidate();
        }

        void OnComboSelectionChanged()
        {
            if (updatingDisplay > 0 || Combo.SelectedIndex < 0)
                return;
            if (!SetEditValue(ValueOfItem(Combo.SelectedItem), true))
                RefreshDisplay();
        }

        void OnComboTextChanged()
        {
            if (updatingDisplay > 0 || Combo.DropDownStyle != ComboBoxStyle.DropDown)
                return;
            if (Combo.SelectedIndex >= 0 && Combo.Text == Combo.GetItemText(Combo.SelectedItem))
                return;
            SetEditValue(ParseText(Combo.Text), true);
        }

        /// <summary>Typed text stands for the item showing that text, else for the text itself.</summary>
        internal override object ParseText(string text)
        {
            foreach (object o in Properties.Items)
                if (Convert.ToString(o) == text)
                    return ValueOfItem(o);
            return text;
        }

        public override string Text
        {
            get { return Combo != null ? Combo.Text : base.Text; }
            set { EditValue = ParseText(value); }
        }

        protected override void OnEditValueChanged()
        {
            int i = SelectedIndex;
            if (i != lastIndex) {
                lastIndex = i;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
                Properties.RaiseSelectedValueChanged(this, EventArgs.Empty);
            }
            base.OnEditValueChanged();
        }

        void OnComboDrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox c = Combo;
            object item = e.Index >= 0 && e.Index < c.Items.Count ? c.Items[e.Index] : null;
            int index = item == null ? -1 : Properties.Items.IndexOf(item);
            bool selected = (e.State & DrawItemState.Selected) != 0;
            AppearanceObject a = new AppearanceObject();
            a.BackColor = selected ? SystemColors.Highlight : c.BackColor;
            a.ForeColor = selected ? SystemColors.HighlightText : c.ForeColor;
            a.Font = c.Font;
            using (GraphicsCache cache = new GraphicsCache(e.Graphics)) {
                if (index >= 0 && DrawItem != null) {
                    ListBoxDrawItemEventArgs args = new ListBoxDrawItemEventArgs(cache, a, e.Bounds, item, index, e.State);
                    DrawItem(this, args);
                    if (args.Handled)
                        return;
                }
                e.DrawBackground();
                Rectangle r = e.Bounds;
                Image img = GetItemImage(item);
                HorzAlignment glyph = Properties.GlyphAlignment;
                if (img != null) {
                    int w = Math.Min(img.Width, r.Height);
                    int x = glyph == HorzAlignment.Center ? r.X + (r.Width - w) / 2 : glyph == HorzAlignment.Far ? r.Right - w - 2 : r.X + 2;
                    e.Graphics.DrawImage(img, new Rectangle(x, r.Y + (r.Height - w) / 2, w, w));
                    if (glyph == HorzAlignment.Center)
                        return;
                    if (glyph != HorzAlignment.Far)
                        r = new Rectangle(r.X + w + 4, r.Y, r.Width - w - 4, r.Height);
                    else
                        r.Width -= w + 4;
                }
                string text = item != null ? c.GetItemText(item) : c.Text;
                TextRenderer.DrawText(e.Graphics, text, c.Font, r, a.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        /// <summary>The image of an image item, from Properties.SmallImages (an ImageList or ImageCollection).</summary>
        Image GetItemImage(object item)
        {
            ImageComboBoxItem ii = item as ImageComboBoxItem;
            if (ii == null || ii.ImageIndex < 0)
                return null;
            ImageList list = Properties.SmallImages as ImageList;
            if (list != null)
                return ii.ImageIndex < list.Images.Count ? list.Images[ii.ImageIndex] : null;
            ImageCollection coll = Properties.SmallImages as ImageCollection;
            return coll != null ? coll.Images[ii.ImageIndex] : null;
        }
    }
}
