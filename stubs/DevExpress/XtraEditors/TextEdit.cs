// Stand-in for DevExpress.XtraEditors.TextEdit: a text editor (over a TextBox) whose EditValue follows the typed text.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        public TextEdit()
        {
            SetInner(CreateInnerEditor());
            if (MaskBox != null)
                MaskBox.TextChanged += (s, e) => OnMaskBoxTextChanged();
            Size = new System.Drawing.Size(100, 20);
            OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "TextEdit"; } }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        /// <summary>The text box the user types in (null when the editor edits in another kind of child control).</summary>
        internal TextBox MaskBox { get { return Inner as TextBox; } }

        internal virtual Control CreateInnerEditor() { return new TextBox(); }

        public override string Text
        {
            get { return Inner != null ? Inner.Text : base.Text; }
            set { EditValue = value; }
        }

        public int SelectionStart
        {
            get { return MaskBox != null ? MaskBox.SelectionStart : 0; }
            set { if (MaskBox != null) MaskBox.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return MaskBox != null ? MaskBox.SelectionLength : 0; }
            set { if (MaskBox != null) MaskBox.SelectionLength = value; }
        }

        public void Select(int start, int length)
        {
            if (MaskBox != null) MaskBox.Select(start, length);
        }

        /// <summary>The value as text: formatted with EditFormat while editing, DisplayFormat otherwise; NullText for null.</summary>
        internal virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
                return Properties.NullText;
            FormatInfo format = ContainsFocus ? Properties.EditFormat : Properties.DisplayFormat;
            return format.GetDisplayText(value);
        }

        internal override void RefreshDisplay()
        {
            if (MaskBox != null) {
                updatingDisplay++;
                try { MaskBox.Text = GetDisplayText(EditValue); }
                finally { updatingDisplay--; }
            }
            Invalidate();
        }

        void OnMaskBoxTextChanged()
        {
            if (updatingDisplay > 0)
                return;
            if (!SetEditValue(ParseText(MaskBox.Text), true))
                MaskBox.SelectionStart = MaskBox.TextLength;
        }

        /// <summary>The value typed text stands for (the text itself for a text editor).</summary>
        internal virtual object ParseText(string text) { return text; }

        internal override void OnPropertiesChanged()
        {
            TextBox box = MaskBox;
            if (box != null) {
                box.ReadOnly = Properties.ReadOnly;
                box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                box.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.Fixed3D;
                AppearanceObject a = Properties.Appearance;
                if (a.Options.UseTextOptions)
                    box.TextAlign = a.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center
                        : a.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
            base.OnPropertiesChanged();
        }

        /// <summary>With ValidateOnEnterKey, Enter validates the editor (Validating, then Validated when not cancelled).</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter && !e.Handled && Properties.ValidateOnEnterKey) {
                System.ComponentModel.CancelEventArgs ce = new System.ComponentModel.CancelEventArgs();
                OnValidating(ce);
                if (!ce.Cancel)
                    OnValidated(EventArgs.Empty);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (!IsModified)
                RefreshDisplay();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            RefreshDisplay();
        }
    }
}
