using System;
using System.Drawing;

namespace AColorDialogPM
{
	/// <summary>
	/// Conversions between RGB colours and hue, saturation and luminance, each in 0..1.
	/// </summary>
	public static class RGBHSL
	{
		public struct HSL
		{
			public double H;
			public double S;
			public double L;

			public HSL(double h, double s, double l)
			{
				H = h;
				S = s;
				L = l;
			}
		}

		public static Color HSL_to_RGB(HSL hsl)
		{
			double r = hsl.L, g = hsl.L, b = hsl.L;
			if (hsl.S != 0)
			{
				double q = hsl.L < 0.5 ? hsl.L * (1 + hsl.S) : hsl.L + hsl.S - hsl.L * hsl.S;
				double p = 2 * hsl.L - q;
				r = HueToRgb(p, q, hsl.H + 1.0 / 3);
				g = HueToRgb(p, q, hsl.H);
				b = HueToRgb(p, q, hsl.H - 1.0 / 3);
			}
			return Color.FromArgb(ToByte(r), ToByte(g), ToByte(b));
		}

		public static HSL RGB_to_HSL(Color c)
		{
			double r = c.R / 255.0, g = c.G / 255.0, b = c.B / 255.0;
			double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b));
			HSL hsl = new HSL(0, 0, (max + min) / 2);
			double d = max - min;
			if (d != 0)
			{
				hsl.S = hsl.L > 0.5 ? d / (2 - max - min) : d / (max + min);
				if (max == r)
					hsl.H = (g - b) / d + (g < b ? 6 : 0);
				else if (max == g)
					hsl.H = (b - r) / d + 2;
				else
					hsl.H = (r - g) / d + 4;
				hsl.H /= 6;
			}
			return hsl;
		}

		private static double HueToRgb(double p, double q, double t)
		{
			if (t < 0) t += 1;
			if (t > 1) t -= 1;
			if (t < 1.0 / 6) return p + (q - p) * 6 * t;
			if (t < 0.5) return q;
			if (t < 2.0 / 3) return p + (q - p) * (2.0 / 3 - t) * 6;
			return p;
		}

		private static int ToByte(double v)
		{
			return (int)Math.Round(Math.Max(0, Math.Min(1, v)) * 255);
		}
	}
}
