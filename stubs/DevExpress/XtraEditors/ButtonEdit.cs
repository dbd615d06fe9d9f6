// Stand-in for DevExpress.XtraEditors.ButtonEdit: a text editor with the buttons of Properties.Buttons at its right; a click raises ButtonClick.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        readonly Panel buttonPanel = new Panel { Dock = DockStyle.Right, Width = 0 };

        public ButtonEdit()
        {
            Controls.Add(buttonPanel);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            RebuildButtons();
        }

        public override string EditorTypeName { get { return "ButtonEdit"; } }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>True: button 0 is this editor's own drop-down or spin button (shown by the editor, not as a plain button).</summary>
        internal virtual bool FirstButtonIsOwn { get { return false; } }

        /// <summary>True while the text area is painted (by the registered painter) instead of shown in a text box.</summary>
        internal bool PaintsTextArea
        {
            get {
                if (MaskBox == null)
                    return false;
                if (Properties.TextEditStyle != TextEditStyles.Standard)
                    return true;
                EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
                return info != null && info.Painter != null && info.Painter.GetType() != typeof(ButtonEditPainter);
            }
        }

        internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Inner != null) {
                bool paint = PaintsTextArea;
                Inner.Visible = !paint && Properties.TextEditStyle != TextEditStyles.HideTextEditor;
                if (MaskBox != null)
                    MaskBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
            }
            RebuildButtons();
        }

        /// <summary>Makes one push button per visible editor button (the editor's own first button excepted).</summary>
        internal void RebuildButtons()
        {
            if (buttonPanel == null)
                return;
            buttonPanel.SuspendLayout();
            foreach (Control c in buttonPanel.Controls)
                c.Dispose();
            buttonPanel.Controls.Clear();
            int width = 0;
            EditorButtonCollection buttons = Properties.Buttons;
            for (int i = buttons.Count - 1; i >= 0; i--) {
                EditorButton eb = buttons[i];
                if (!eb.Visible)
                    continue;
                Control b = i == 0 && FirstButtonIsOwn ? CreateOwnButton(eb) : CreatePushButton(eb);
                if (b == null)
                    continue;
                b.Dock = DockStyle.Right;
                buttonPanel.Controls.Add(b);
                width += b.Width;
            }
            buttonPanel.Width = width;
            buttonPanel.ResumeLayout();
        }

        Control CreatePushButton(EditorButton eb)
        {
            Button b = new Button {
                Width = eb.Width > 0 ? eb.Width : 18, Text = eb.Image == null ? eb.GetDisplayText() : string.Empty,
                Image = eb.Image, Enabled = eb.Enabled, TabStop = false, FlatStyle = FlatStyle.Flat, Tag = eb
            };
            b.FlatAppearance.BorderSize = 0;
            string tip = !string.IsNullOrEmpty(eb.ToolTip) ? eb.ToolTip : eb.SuperTip?.ToText();
            if (!string.IsNullOrEmpty(tip))
                Utils.ToolTipController.Shared.SetToolTip(b, tip);
            b.Click += (s, e) => PerformButtonClick(eb);
            return b;
        }

        /// <summary>The control showing the editor's own first button (a drop-down or spin button).</summary>
        internal virtual Control CreateOwnButton(EditorButton eb) { return CreatePushButton(eb); }

        /// <summary>Acts on a click of the button: raises ButtonClick (on the editor and its Properties).</summary>
        internal virtual void PerformButtonClick(EditorButton button)
        {
            if (!Enabled || !button.Enabled)
                return;
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }

        /// <summary>A button's shortcut key clicks it.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            foreach (EditorButton eb in Properties.Buttons)
                if (eb.Shortcut != null && eb.Shortcut.Key != Keys.None && eb.Shortcut.Key == e.KeyData) {
                    PerformButtonClick(eb);
                    e.Handled = true;
                    return;
                }
        }

        /// <summary>The text area: the editor less its buttons.</summary>
        internal Rectangle TextAreaBounds
        {
            get { return new Rectangle(0, 0, Math.Max(0, ClientSize.Width - buttonPanel.Width), ClientSize.Height); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!PaintsTextArea || Properties.TextEditStyle == TextEditStyles.HideTextEditor)
                return;
            Rectangle area = TextAreaBounds;
            using (Brush back = new SolidBrush(Enabled ? BackColor : SystemColors.Control))
                e.Graphics.FillRectangle(back, area);
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            ButtonEditViewInfo vi = null;
            if (info != null && info.ViewInfoType != null)
                vi = Activator.CreateInstance(info.ViewInfoType, Properties) as ButtonEditViewInfo;
            vi = vi ?? new ButtonEditViewInfo(Properties);
            vi.OwnerControl = this;
            vi.MaskBoxRect = Rectangle.Inflate(area, -2, -2);
            vi.DisplayText = MaskBox != null ? MaskBox.Text : string.Empty;
            vi.DrawFocusRect = ContainsFocus;
            using (GraphicsCache cache = new GraphicsCache(e.Graphics))
                (info != null && info.Painter != null ? info.Painter : new ButtonEditPainter()).Draw(new ControlGraphicsInfoArgs(vi, cache, area));
            if (Properties.BorderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }
}
