using System.Drawing;

namespace Wizard2004
{
    public partial class WizColor
    {
        /// <summary>
        /// A custom colour not yet set (transparent).
        /// </summary>
        /// <summary>
        /// A copy of the given colour.
        /// </summary>
        public WizColor(WizColor wc)
        {
            CopyFrom(wc);
        }

        public WizColor()
            : this((Color?)null)
        {
        }

        /// <summary>
        /// A named custom colour from its ARGB value.
        /// </summary>
        public WizColor(string name, ColorIntensityEnum intensity, int argb)
            : this(Color.FromArgb(argb))
        {
            this.name = name;
            this.intensity = intensity;
        }

        /// <summary>
        /// A named custom colour from its red, green and blue values.
        /// </summary>
        public WizColor(string name, ColorIntensityEnum intensity, int red, int green, int blue)
            : this(Color.FromArgb(red, green, blue))
        {
            this.name = name;
            this.intensity = intensity;
        }

        /// <summary>
        /// A colour of the wizard's palette: its place in the palette's user interface, its
        /// palette index, name, intensity and red, green and blue values.
        /// </summary>
        public WizColor(int displayOrderUI, int colorPaletteIndex, string name, ColorIntensityEnum intensity, int red, int green, int blue)
            : this(name, intensity, red, green, blue)
        {
            this.displayOrderUI = displayOrderUI;
            this.colorPaletteIndex = colorPaletteIndex;
        }
    }
}
