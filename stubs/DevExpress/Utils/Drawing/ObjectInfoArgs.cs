// Stand-in for DevExpress.Utils.Drawing.ObjectInfoArgs: an element to paint: where, and with which graphics.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class ObjectInfoArgs
    {
        public GraphicsCache Cache { get; set; }

        public Graphics Graphics { get { return Cache?.Graphics; } }

        public Rectangle Bounds { get; set; }
    }
}
