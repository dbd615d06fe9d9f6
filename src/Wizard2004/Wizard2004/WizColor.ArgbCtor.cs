using System.Drawing;

namespace Wizard2004
{
    public partial class WizColor
    {
        /// <summary>
        /// A custom colour from its ARGB value.
        /// </summary>
        public WizColor(int argb)
            : this(Color.FromArgb(argb))
        {
        }
    }
}
