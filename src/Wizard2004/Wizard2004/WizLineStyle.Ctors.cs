using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class WizLineStyle
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public WizLineStyle(WizLineStyle other)
        {
            FieldCopy.CopyAll(this, other, typeof(WizLineStyle));
        }

        /// <summary>
        /// A solid line of the adornment-line width in the field colour, all three following
        /// their defaults.
        /// </summary>
        public WizLineStyle()
        {
            width = new WizValue<float>(LineStyle.Default_AdornmentLine_Width);
            color = new WizValue<WizColor>(WizColor.FieldColor);
            style = new WizValue<System.Drawing.Drawing2D.DashStyle>(System.Drawing.Drawing2D.DashStyle.Solid);
        }

        /// <summary>
        /// A style whose defaults are the given chart line style's width, dash style and colour.
        /// </summary>
        public WizLineStyle(ChartLineStyle lineStyle)
        {
            width = new WizValue<float>(lineStyle.Width);
            color = new WizValue<WizColor>(lineStyle.Color);
            style = new WizValue<System.Drawing.Drawing2D.DashStyle>(lineStyle.DashStyle);
        }
    }
}
