// Stand-in for DevExpress.XtraBars.Docking.DockPanel: a panel docked to a side of its form that can be shown and hidden.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public class DockPanel : Panel
    {
        DockingStyle dock = DockingStyle.Left;
        DockVisibility visibility = DockVisibility.Visible;

        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public int SavedIndex { get; set; }

        /// <summary>The side the panel is docked to; a floating panel is not docked.</summary>
        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                switch (value) {
                    case DockingStyle.Top: base.Dock = DockStyle.Top; break;
                    case DockingStyle.Bottom: base.Dock = DockStyle.Bottom; break;
                    case DockingStyle.Left: base.Dock = DockStyle.Left; break;
                    case DockingStyle.Right: base.Dock = DockStyle.Right; break;
                    case DockingStyle.Fill: base.Dock = DockStyle.Fill; break;
                    default: base.Dock = DockStyle.None; break;
                }
            }
        }

        /// <summary>Shown or hidden; a change raises VisibilityChanged.</summary>
        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                if (visibility == value)
                    return;
                visibility = value;
                Visible = value != DockVisibility.Hidden;
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(value));
            }
        }

        /// <summary>The panel's place among its parent's controls (docking order).</summary>
        public int Index
        {
            get { return Parent != null ? Parent.Controls.GetChildIndex(this) : -1; }
            set { Parent?.Controls.SetChildIndex(this, value); }
        }

        public event VisibilityChangedEventHandler VisibilityChanged;
        public event DockPanelCancelEventHandler ClosingPanel;

        public void HideImmediately() { Visibility = DockVisibility.Hidden; }
    }
}
