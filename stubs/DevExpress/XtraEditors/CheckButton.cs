// Stand-in for DevExpress.XtraEditors.CheckButton: a push button that stays pressed (Checked); buttons of one parent sharing a GroupIndex act as one choice.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class CheckButton : SimpleButton
    {
        bool isChecked;

        public event EventHandler CheckedChanged;

        /// <summary>-1: the button toggles on its own; otherwise checking it clears the parent's other buttons of the same group.</summary>
        public int GroupIndex { get; set; } = -1;

        public bool Checked
        {
            get { return isChecked; }
            set {
                if (isChecked == value)
                    return;
                isChecked = value;
                if (value && GroupIndex >= 0 && Parent != null)
                    foreach (Control c in Parent.Controls) {
                        CheckButton other = c as CheckButton;
                        if (other != null && other != this && other.GroupIndex == GroupIndex)
                            other.Checked = false;
                    }
                Invalidate();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (GroupIndex < 0)
                Checked = !Checked;
            else
                Checked = true;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (isChecked) {
                using (Brush b = new SolidBrush(Color.FromArgb(60, SystemColors.Highlight)))
                    pevent.Graphics.FillRectangle(b, ClientRectangle);
                ControlPaint.DrawBorder3D(pevent.Graphics, ClientRectangle, Border3DStyle.Sunken);
            }
        }
    }
}
