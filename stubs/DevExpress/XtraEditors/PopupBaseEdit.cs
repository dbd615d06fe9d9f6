// Stand-in for DevExpress.XtraEditors.PopupBaseEdit: a button editor whose first button drops down a popup window.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupBaseEdit : ButtonEdit
    {
        Form popupForm;
        Control popupContent;
        Control contentParent;
        bool contentVisible;

        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        /// <summary>The open drop-down window; null while it is closed.</summary>
        public Form PopupForm { get { return popupForm != null && popupForm.Visible ? popupForm : null; } }

        public event CancelEventHandler QueryPopUp;
        public event EventHandler BeforePopup;
        public event EventHandler Popup;
        public event ClosedEventHandler Closed;

        internal override bool FirstButtonIsOwn { get { return true; } }

        internal override Control CreateOwnButton(EditorButton eb)
        {
            Button b = new Button { Width = 18, Text = "\u25BE", TabStop = false, FlatStyle = FlatStyle.Flat, Enabled = eb.Enabled };
            b.FlatAppearance.BorderSize = 0;
            b.Click += (s, e) => PerformButtonClick(eb);
            return b;
        }

        internal override void PerformButtonClick(EditorButton button)
        {
            base.PerformButtonClick(button);
            if (button.Index == 0 && Enabled && button.Enabled)
                TogglePopup();
        }

        internal void TogglePopup()
        {
            if (IsPopupOpen)
                ClosePopup();
            else
                ShowPopup();
        }

        internal virtual bool IsPopupOpen { get { return PopupForm != null; } }

        /// <summary>The control the drop-down shows (none for the base editor).</summary>
        internal virtual Control GetPopupContent() { return null; }

        /// <summary>Opens the drop-down unless a QueryPopUp handler cancels.</summary>
        public virtual void ShowPopup()
        {
            if (IsPopupOpen || Properties.ReadOnly)
                return;
            CancelEventArgs q = new CancelEventArgs();
            QueryPopUp?.Invoke(this, q);
            Properties.RaiseQueryPopUp(this, q);
            if (q.Cancel)
                return;
            BeforePopup?.Invoke(this, EventArgs.Empty);
            Control content = GetPopupContent();
            if (content == null)
                return;
            if (popupForm == null) {
                popupForm = new Form {
                    FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual,
                    KeyPreview = true, ControlBox = false
                };
                popupForm.Deactivate += (s, e) => { if (popupForm.Visible) ClosePopup(PopupCloseMode.Normal); };
                popupForm.KeyDown += (s, e) => {
                    if (e.KeyCode == Keys.Escape)
                        ClosePopup(PopupCloseMode.Cancel);
                    else if (Properties.CloseUpKey != null && e.KeyData == Properties.CloseUpKey.Key)
                        ClosePopup(PopupCloseMode.CloseUpKey);
                };
            }
            popupContent = content;
            contentParent = content.Parent;
            contentVisible = content.Visible;
            Size size = content.Size;
            Size wanted = Properties.PopupFormSize;
            if (wanted.Width > 0) size.Width = wanted.Width;
            if (wanted.Height > 0) size.Height = wanted.Height;
            size.Width = Math.Max(size.Width, Math.Max(Width, Properties.PopupFormMinSize.Width));
            size.Height = Math.Max(size.Height, Properties.PopupFormMinSize.Height);
            popupForm.FormBorderStyle = Properties.PopupSizeable ? FormBorderStyle.SizableToolWindow
                : Properties.PopupBorderStyle == PopupBorderStyles.NoBorder ? FormBorderStyle.None : FormBorderStyle.FixedSingle;
            contentParent?.Controls.Remove(content);
            content.Dock = DockStyle.Fill;
            popupForm.Controls.Add(content);
            content.Visible = true;
            popupForm.ClientSize = size;
            Point p = PointToScreen(new Point(0, Height));
            Rectangle screen = Screen.FromControl(this).WorkingArea;
            if (p.Y + popupForm.Height > screen.Bottom)
                p.Y = PointToScreen(Point.Empty).Y - popupForm.Height;
            popupForm.Location = p;
            popupForm.Show(FindForm());
            popupForm.Activate();
            Popup?.Invoke(this, EventArgs.Empty);
        }

        public void ClosePopup() { ClosePopup(PopupCloseMode.Normal); }

        internal virtual void ClosePopup(PopupCloseMode mode)
        {
            if (!IsPopupOpen)
                return;
            OnPopupClosing(new CloseUpEventArgs(mode));
            popupForm.Hide();
            if (popupContent != null) {
                popupForm.Controls.Remove(popupContent);
                popupContent.Dock = DockStyle.None;
                contentParent?.Controls.Add(popupContent);
                popupContent.Visible = contentVisible;
                popupContent = null;
            }
            Closed?.Invoke(this, new ClosedEventArgs(mode));
            OnPopupClosed(mode);
        }

        protected virtual void OnPopupClosing(CloseUpEventArgs e) { }

        protected virtual void OnPopupClosed(PopupCloseMode closeMode) { }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && PaintsTextArea && TextAreaBounds.Contains(e.Location)
                && Properties.ShowDropDown == ShowDropDown.SingleClick)
                TogglePopup();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (Properties.ShowDropDown == ShowDropDown.DoubleClick)
                TogglePopup();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && ((e.Alt && e.KeyCode == Keys.Down) || e.KeyCode == Keys.F4)) {
                TogglePopup();
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popupForm != null) {
                ClosePopup(PopupCloseMode.Immediate);
                popupForm.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
