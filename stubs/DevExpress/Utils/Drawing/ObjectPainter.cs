// Stand-in for DevExpress.Utils.Drawing.ObjectPainter: paints an element (by default a raised button face over its bounds).
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e)
        {
            if (e?.Graphics == null || e.Bounds.Width <= 0 || e.Bounds.Height <= 0)
                return;
            ControlPaint.DrawButton(e.Graphics, e.Bounds, ButtonState.Normal);
        }
    }
}
