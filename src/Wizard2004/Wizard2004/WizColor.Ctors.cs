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
        /// A colour read back: a custom colour from its value, a palette colour from the palette
        /// entry at its display position.
        /// </summary>
        protected WizColor(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : this((Color?)null)
        {
            displayOrderUI = info.GetInt32("displayOrderUI");
            if (info.GetBoolean("customColor"))
            {
                color = (Color)info.GetValue("color", typeof(Color));
                intensity = WizColor.GetIntensity(color);
            }
            else
            {
                CopyFrom(WizardColors.GetByDisplayOrderUI(displayOrderUI));
            }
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
