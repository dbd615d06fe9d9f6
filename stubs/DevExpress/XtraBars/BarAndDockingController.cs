// Stand-in for DevExpress.XtraBars.BarAndDockingController: the look settings shared by bars and dock panels (kept).
using System.ComponentModel;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraBars
{
    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }

        public BarAndDockingController(IContainer container) { container?.Add(this); }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public string PaintStyleName { get; set; }
        public BarManagerProperties PropertiesBar { get; } = new BarManagerProperties();

        public void BeginInit() { }

        public void EndInit() { }
    }
}
