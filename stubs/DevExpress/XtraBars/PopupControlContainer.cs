// Stand-in for DevExpress.XtraBars.PopupControlContainer: a panel of controls that a drop-down button opens as a popup.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public class PopupControlContainer : Control, ISupportInitialize, PopupControl
    {
        ToolStripDropDown dropDown;
        Control homeParent;

        public PopupControlContainer() { Visible = false; }

        public PopupControlContainer(IContainer container) : this() { container?.Add(this); }

        public BorderStyles BorderStyle { get; set; }
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }

        /// <summary>The link whose button opened the popup last.</summary>
        public BarItemLink Activator { get; private set; }

        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Shows the container in a drop-down at the screen point, opened by the link.</summary>
        internal void ShowPopup(Point screenPoint, BarItemLink activator)
        {
            Activator = activator;
            if (dropDown == null) {
                dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                dropDown.Closed += (s, e) => {
                    // The container goes back (hidden) where the designer put it.
                    dropDown.Items.Clear();
                    Visible = false;
                    if (homeParent != null && !homeParent.IsDisposed)
                        homeParent.Controls.Add(this);
                    CloseUp?.Invoke(this, EventArgs.Empty);
                };
            }
            homeParent = Parent;
            Popup?.Invoke(this, EventArgs.Empty);
            Size size = Size;
            Visible = true;
            var host = new ToolStripControlHost(this) { AutoSize = false, Size = size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown.Items.Clear();
            dropDown.Items.Add(host);
            dropDown.Show(screenPoint);
        }

        public void HidePopup()
        {
            if (dropDown != null && dropDown.Visible)
                dropDown.Close(ToolStripDropDownCloseReason.CloseCalled);
        }
    }
}
