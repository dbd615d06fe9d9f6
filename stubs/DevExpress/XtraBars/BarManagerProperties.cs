// Stand-in for DevExpress.XtraBars.BarManagerProperties: bar painting settings of a controller (kept).
using System.Drawing;

namespace DevExpress.XtraBars
{
    public class BarManagerProperties
    {
        public bool AllowLinkLighting { get; set; } = true;
        public Size DefaultGlyphSize { get; set; } = new Size(16, 16);
        public Size DefaultLargeGlyphSize { get; set; } = new Size(32, 32);
    }
}
