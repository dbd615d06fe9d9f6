// Stand-in for DevExpress.XtraEditors.BaseSpinEdit: a button editor whose first button is an up/down spin button.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class BaseSpinEdit : ButtonEdit
    {
        internal override bool FirstButtonIsOwn { get { return true; } }

        /// <summary>Two stacked arrow buttons; each press spins once.</summary>
        internal override Control CreateOwnButton(EditorButton eb)
        {
            Panel p = new Panel { Width = 16 };
            Button up = new Button { Text = "\u25B4", TabStop = false, FlatStyle = FlatStyle.Flat, Dock = DockStyle.Top };
            Button down = new Button { Text = "\u25BE", TabStop = false, FlatStyle = FlatStyle.Flat, Dock = DockStyle.Fill };
            up.FlatAppearance.BorderSize = 0;
            down.FlatAppearance.BorderSize = 0;
            p.Resize += (s, e) => up.Height = p.Height / 2;
            up.Click += (s, e) => Spin(true);
            down.Click += (s, e) => Spin(false);
            p.Controls.Add(down);
            p.Controls.Add(up);
            return p;
        }

        internal void Spin(bool up)
        {
            if (!Enabled || Properties.ReadOnly)
                return;
            OnSpin(new SpinEventArgs(up));
        }

        /// <summary>Moves the value one step up or down (unless a handler marked the spin handled).</summary>
        protected virtual void OnSpin(SpinEventArgs e) { }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)) {
                Spin(e.KeyCode == Keys.Up);
                e.Handled = true;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (ContainsFocus && e.Delta != 0)
                Spin(e.Delta > 0);
        }
    }
}
