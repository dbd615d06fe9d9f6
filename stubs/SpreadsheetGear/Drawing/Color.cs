// Stand-in for SpreadsheetGear.Drawing.Color: an RGB colour that converts to and from System.Drawing.Color.
namespace SpreadsheetGear.Drawing
{
    public struct Color
    {
        readonly int argb;

        Color(int argb)
        {
            this.argb = argb;
        }

        public static implicit operator Color(System.Drawing.Color color)
        {
            return new Color(color.ToArgb());
        }

        public static implicit operator System.Drawing.Color(Color color)
        {
            return System.Drawing.Color.FromArgb(color.argb);
        }

        /// <summary>Equal to another colour of either kind with the same alpha, red, green and blue.</summary>
        public override bool Equals(object obj)
        {
            if (obj is Color) return ((Color)obj).argb == argb;
            if (obj is System.Drawing.Color) return ((System.Drawing.Color)obj).ToArgb() == argb;
            return false;
        }

        public override int GetHashCode()
        {
            return argb;
        }
    }
}
