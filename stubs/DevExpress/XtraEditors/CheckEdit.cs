// Stand-in for DevExpress.XtraEditors.CheckEdit: a check box (or radio button) drawn with its caption; EditValue is the checked state.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseCheckEdit
    {
        const int GlyphSize = 13;

        public CheckEdit()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
            BackColor = Color.Transparent;
            Size = new Size(75, 19);
            EditValue = false;
        }

        public override string EditorTypeName { get { return "CheckEdit"; } }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public bool Checked
        {
            get { return EditValue is bool && (bool)EditValue; }
            set { EditValue = value; }
        }

        public event EventHandler CheckedChanged;

        /// <summary>The caption (Properties.Caption).</summary>
        public override string Text
        {
            get { return Properties?.Caption ?? string.Empty; }
            set { if (Properties != null) Properties.Caption = value; }
        }

        public bool AutoSizeInLayoutControl { get; set; }

        internal override object ConvertEditValue(object value)
        {
            if (value == null || value is DBNull)
                return false;
            return value is bool ? value : (object)Convert.ToBoolean(value);
        }

        protected override void OnEditValueChanged()
        {
            if (Checked)
                UncheckRadioGroupSiblings();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseCheckedChanged(this, EventArgs.Empty);
            base.OnEditValueChanged();
        }

        /// <summary>Clears the other check editors of the parent that share this editor's RadioGroupIndex.</summary>
        void UncheckRadioGroupSiblings()
        {
            int group = Properties.RadioGroupIndex;
            if (group < 0 || Parent == null)
                return;
            foreach (Control c in Parent.Controls) {
                CheckEdit other = c as CheckEdit;
                if (other != null && other != this && other.Properties.RadioGroupIndex == group && other.Checked)
                    other.SetEditValue(false, IsModified);
            }
        }

        /// <summary>Toggles the state as a click does; in a radio group (RadioGroupIndex set) it only checks.</summary>
        public void Toggle()
        {
            if (!Enabled || Properties.ReadOnly)
                return;
            if (Properties.RadioGroupIndex >= 0 && Checked)
                return;
            SetEditValue(!Checked, true);
        }

        /// <summary>Click is raised before the state toggles, as the library toggles on the mouse-up that follows Click.</summary>
        protected override void OnClick(EventArgs e)
        {
            Focus();
            base.OnClick(e);
            Toggle();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Space) {
                Toggle();
                e.Handled = true;
            }
        }

        internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Properties.AutoWidth && IsHandleCreated)
                Width = GetPreferredSize(Size.Empty).Width;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = TextRenderer.MeasureText(Properties.Caption ?? string.Empty, Font);
            return new Size(GlyphSize + 6 + text.Width, Math.Max(GlyphSize + 4, text.Height + 4));
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }

        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            HorzAlignment align = Properties.GlyphAlignment;
            int gy = r.Y + (r.Height - GlyphSize) / 2;
            int gx = align == HorzAlignment.Far ? r.Right - GlyphSize - 1 : align == HorzAlignment.Center ? r.X + (r.Width - GlyphSize) / 2 : r.X + 1;
            Rectangle glyph = new Rectangle(gx, gy, GlyphSize, GlyphSize);
            Image picture = Checked ? Properties.PictureChecked : Properties.PictureUnchecked;
            if (Properties.CheckStyle == CheckStyles.UserDefined && picture != null)
                e.Graphics.DrawImage(picture, glyph);
            else {
                ButtonState state = (Checked ? ButtonState.Checked : ButtonState.Normal) | (Enabled ? 0 : ButtonState.Inactive) | ButtonState.Flat;
                if (Properties.CheckStyle == CheckStyles.Radio)
                    ControlPaint.DrawRadioButton(e.Graphics, glyph, state);
                else
                    ControlPaint.DrawCheckBox(e.Graphics, glyph, state);
            }
            if (align == HorzAlignment.Center)
                return;
            Rectangle text = align == HorzAlignment.Far
                ? new Rectangle(r.X, r.Y, Math.Max(0, gx - 4 - r.X), r.Height)
                : new Rectangle(glyph.Right + 4, r.Y, Math.Max(0, r.Right - glyph.Right - 4), r.Height);
            AppearanceObject a = Properties.Appearance;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                | (a.Options.UseTextOptions && a.TextOptions.WordWrap == WordWrap.Wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            TextRenderer.DrawText(e.Graphics, Properties.Caption, Font, text, Enabled ? ForeColor : SystemColors.GrayText, flags);
            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(e.Graphics, Properties.FullFocusRect ? r : text);
        }
    }
}
