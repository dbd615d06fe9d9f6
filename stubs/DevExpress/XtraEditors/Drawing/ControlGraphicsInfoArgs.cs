// Stand-in for DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs: what a painter draws with: the view info and the graphics.
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Drawing
{
    public class ControlGraphicsInfoArgs
    {
        internal ControlGraphicsInfoArgs(BaseEditViewInfo viewInfo, GraphicsCache cache, Rectangle bounds)
        {
            ViewInfo = viewInfo;
            Cache = cache;
            Bounds = bounds;
        }

        public BaseEditViewInfo ViewInfo { get; }

        internal GraphicsCache Cache { get; }

        internal Rectangle Bounds { get; }

        public Graphics Graphics { get { return Cache.Graphics; } }
    }
}
