// Stand-in for DevExpress.XtraBars.BarDockControl: the strip along one side of a form that holds a bar manager's tool strips.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class BarDockControl : Control
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BarManager Manager { get; set; }

        /// <summary>Fits the control to the tool strips it holds (their height on top/bottom, width on the sides).</summary>
        internal void FitToStrips()
        {
            int size = 0;
            foreach (Control c in Controls)
                if (c.Visible || !IsHandleCreated)
                    size += Dock == DockStyle.Left || Dock == DockStyle.Right ? c.PreferredSize.Width : c.PreferredSize.Height;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                Width = size;
            else
                Height = size;
        }
    }
}
