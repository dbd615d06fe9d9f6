using System.Drawing;

namespace Wizard2004
{
    /// <summary>
    /// A colour swatch of the colour palette: it shows its WizColor.
    /// </summary>
    public class xPanel : xSelectablePanel
    {
        public WizColor WizColor { get; set; }

        public xPanel(WizColor wizColor)
        {
            this.WizColor = wizColor;
            this.BackColor = wizColor != null ? wizColor.Color : Color.Transparent;
        }

        protected override void PaintInsideRect(Rectangle insideRect, Graphics g)
        {
            if (this.WizColor == null || this.WizColor.Color == Color.Transparent)
                return;
            using (Brush br = new SolidBrush(this.WizColor.Color))
            {
                g.FillRectangle(br, insideRect);
            }
        }
    }
}
