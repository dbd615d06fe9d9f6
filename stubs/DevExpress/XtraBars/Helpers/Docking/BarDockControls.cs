// Stand-in for DevExpress.XtraBars.Helpers.Docking.BarDockControls: a bar manager's dock controls (top, bottom, left, right, in the order added).
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Helpers.Docking
{
    public class BarDockControls
    {
        static readonly DockStyle[] sides = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
        readonly List<BarDockControl> controls = new List<BarDockControl>();
        readonly BarManager manager;

        internal BarDockControls(BarManager manager) { this.manager = manager; }

        public void Add(BarDockControl control)
        {
            if (control.Dock == DockStyle.None && controls.Count < sides.Length)
                control.Dock = sides[controls.Count];
            control.Manager = manager;
            controls.Add(control);
        }

        /// <summary>The dock control on that side, or null.</summary>
        internal BarDockControl this[DockStyle side] { get { return controls.Find(c => c.Dock == side); } }
    }
}
