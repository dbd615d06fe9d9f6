/*
 * Converts drawing measurements between HIMETRIC units (hundredths of a millimetre, 2540 per inch)
 * and pixels, and formats booleans and font family names. Every conversion scales by the static
 * worldConst, in dots per inch. It starts at 72, so a pixel equals a point until SetDPI replaces
 * it for all later calls. Struct overloads convert each coordinate through the scalar overloads,
 * and the Font overload builds a new pixel-sized font.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	public static class Conv
	{
		/// <summary>
		/// A boolean as the chart XML writes it ("true"/"false").
		/// </summary>
		public static string B2S(bool value) { return value ? "true" : "false"; }

		/// <summary>
		/// The family name GDI+ knows: without the '@' that marks a vertical family, unless asked to keep it.
		/// </summary>
		public static string GDIplusClean(string fontFamily, bool keepVerticalMark)
		{
			// Only a leading '@' is removed, so "@Arial" becomes "Arial"; null or empty input
			// comes back unchanged.
			return keepVerticalMark || string.IsNullOrEmpty(fontFamily) || fontFamily[0] != '@' ? fontFamily : fontFamily.Substring(1);
		}

		/// <summary>
		/// A boolean read from the chart XML: "true", "1" or "yes" (any case) mean true.
		/// </summary>
		public static bool GetBoolean(string value)
		{
			if (value == null) return false;
			// Whitespace is trimmed first, so " Yes " gives true; any other text, such as "2" or
			// "no", gives false.
			value = value.Trim();
			return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(value, "yes", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Dots per inch shared by every conversion here; at 96, 2540 HIMETRIC turns into 96
		/// pixels.
		/// </summary>
		public static float worldConst = 72;		// logical inch 

		[MethodImpl(MethodImplOptions.NoInlining)]
		// accoding to current physical hardware set as DPI
		public static void SetDPI(this float val) { worldConst = val; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float HiMetricsToPixel(this float val) { return val * (worldConst / 2540); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float PixelToPixel(this float val) { return val * (worldConst / 72); }

		/// <summary>
		/// The float product is truncated toward zero, so 1000 HIMETRIC at 72 dpi gives 28.35 and
		/// returns 28.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long HiMetricsToPixel(this long val) { return (long)(val * (worldConst / 2540)); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int HiMetricsToPixel(this int val) { return (int)(val * (worldConst / 2540)); }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void HimetricsToPixel(this Pen val)
        {
            // The pen is changed in place: at 72 dpi a width of 10 gives 0.2834, rounded to 0.28,
            // while a width of 2 rounds to 0.06 and is raised to the 0.1 floor.
            val.Width = (float)Math.Round(val.Width.HiMetricsToPixel(), 2);
            if (val.Width < 0.1f)
            {
                val.Width = 0.1f;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static PointF HimetricsToPixel(this PointF val)
		{
			val.X = val.X.HiMetricsToPixel();
			val.Y = val.Y.HiMetricsToPixel();
			return val;
		}
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point HimetricsToPixel(this Point val)
        {
            val.X = val.X.HiMetricsToPixel();
            val.Y = val.Y.HiMetricsToPixel();
            return val;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static Rectangle HimetricsToPixel(this Rectangle val)
		{ 
            val.X = val.X.HiMetricsToPixel();
            val.Y = val.Y.HiMetricsToPixel();
			val.Width = val.Width.HiMetricsToPixel();
			val.Height= val.Height.HiMetricsToPixel();
			return val;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RectangleF HimetricsToPixel(this RectangleF val)
		{ 
            val.X = val.X.HiMetricsToPixel();
            val.Y = val.Y.HiMetricsToPixel();
			val.Width = val.Width.HiMetricsToPixel();
			val.Height= val.Height.HiMetricsToPixel();
			return val;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Font HimetricsToPixel(this Font val)
        {
            // Size is scaled by worldConst/72 and given in pixels, so size 12 at 96 dpi becomes a
            // 16-pixel font; the caller owns the new Font.
            return new Font(val.FontFamily, val.Size * (worldConst / 72), val.Style, GraphicsUnit.Pixel);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float ToHiMetrics(this float val) { return val * 2540 / worldConst; }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Drawing.SizeF ToHiMetrics(this System.Drawing.SizeF size) { return new System.Drawing.SizeF(ToHiMetrics(size.Width), ToHiMetrics(size.Height)); }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Drawing.PointF ToHiMetrics(this System.Drawing.PointF pt) { return new System.Drawing.PointF(ToHiMetrics(pt.X), ToHiMetrics(pt.Y)); }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double Round(this double v, int dec) { return Math.Round(v, dec); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float GetFontHeight(this Font f, Graphics g)
		{
			// Under a Display page unit the height is read from a pixel-sized copy of the font,
			// which the using block disposes.
			if (g.PageUnit == GraphicsUnit.Display)
				using (Font hf = f.HimetricsToPixel())
					return hf.GetHeight(g);
			else
				return f.GetHeight(g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ToHiMetrics(ref System.Drawing.SizeF size) { size = size.ToHiMetrics(); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ToHiMetrics(ref System.Drawing.PointF pt) { pt = pt.ToHiMetrics(); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float PointToHimetrics(this float val) { return val = val.ToHiMetrics(); }

		/// <summary>
		/// Goes through the float overload and truncates, so 1 at 96 dpi gives 26.46 and returns
		/// 26.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int PointToHimetrics(this int val) { return val = (int)ToHiMetrics(val); }
	}
}
