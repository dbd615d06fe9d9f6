// Stand-in for DevExpress.XtraEditors.Drawing.ButtonEditPainter: paints the text area of a button editor whose text box is not shown.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Drawing
{
    public class ButtonEditPainter
    {
        /// <summary>Draws the editor's display text in its text area.</summary>
        protected virtual void DrawText(ControlGraphicsInfoArgs info)
        {
            ButtonEditViewInfo vi = info.ViewInfo as ButtonEditViewInfo;
            if (vi == null)
                return;
            Color fore = vi.OwnerEdit != null ? vi.OwnerEdit.ForeColor : SystemColors.WindowText;
            Font font = vi.OwnerEdit != null ? vi.OwnerEdit.Font : Control.DefaultFont;
            TextRenderer.DrawText(info.Graphics, vi.DisplayText, font, vi.MaskBoxRect, fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        /// <summary>Draws the focus frame around the text area.</summary>
        protected virtual void DrawFocusRect(ControlGraphicsInfoArgs info)
        {
            ButtonEditViewInfo vi = info.ViewInfo as ButtonEditViewInfo;
            if (vi != null)
                ControlPaint.DrawFocusRectangle(info.Graphics, Rectangle.Inflate(vi.MaskBoxRect, -1, -1));
        }

        /// <summary>Paints the text area; the view info says whether the frame is drawn.</summary>
        internal void Draw(ControlGraphicsInfoArgs info)
        {
            DrawText(info);
            ButtonEditViewInfo vi = info.ViewInfo as ButtonEditViewInfo;
            if (vi != null && vi.DrawFocusRect)
                DrawFocusRect(info);
        }
    }
}
