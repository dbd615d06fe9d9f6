using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	/// <summary>
	/// General drawing extensions
	/// </summary>
	public static class WizDrawingExtensions
	{
		/// <summary>
		/// Get a Pen from Chart Style
		/// </summary>
		/// <param name="style">Chart Style</param>
		/// <returns>Converted Pen</returns>
		public static Pen GetPen(this ChartLineStyle style)
		{
			// Passes Color through as it stands, which may be null on a fresh ChartLineStyle.
			return LineStyle.GetPen(style.Color, style.Width, style.DashStyle);
		}

		/// <summary>
		/// Convert the wiz line style to a pen
		/// </summary>
		/// <param name="style">Wiz Line Style</param>
		/// <returns>Converted Pen</returns>
		public static Pen GetPen(this WizLineStyle style)
		{
			// Each part of a WizLineStyle is read through Value, so this is the current value, not
			// the default.
			return LineStyle.GetPen(style.Color.Value, style.Width.Value, style.Style.Value);
		}

		/// <summary>
		/// Get a dark color substitute from a channels style
		/// </summary>
		/// <param name="style">The style to map</param>
		/// <returns>A new, substitute style</returns>
		public static WizLineStyle GetDarkColorSubstituteWizLineStyle(this ChartLineStyle style)
		{
			ChartLineStyle darkStyle = (ChartLineStyle)style.Clone();
			// Only the colour is swapped; dash style and width keep the cloned values.
			darkStyle.Color = darkStyle.Color.GetDarkColorSubstitute();
			return new WizLineStyle(darkStyle);
		}

		/// <summary>
		/// Get a dark color substitute from a line style
		/// </summary>
		/// <param name="style">The line style</param>
		/// <returns>a dark color substitute</returns>
		public static ChartLineStyle GetDarkColorSubstitute(this ChartLineStyle style)
		{
			ChartLineStyle darkStyle = style.Clone();
			darkStyle.Color = darkStyle.Color.GetDarkColorSubstitute();
			return darkStyle;
		}

		/// <summary>
		/// Get a dark color substitute from a line style
		/// </summary>
		/// <param name="style">The line style</param>
		/// <returns>a dark color substitute</returns>
		public static WizLineStyle GetDarkColorSubstitute(this WizLineStyle style)
		{
			WizLineStyle darkStyle = style.Clone();
			// Swaps the default colour, not the current Value, so a style whose value differs from
			// its default keeps that value.
			darkStyle.Color.DefaultValue = darkStyle.Color.DefaultValue.GetDarkColorSubstitute();
			return new WizLineStyle(darkStyle);
		}

		/// <summary>
		/// Get a dark color substitute from a color
		/// </summary>
		/// <param name="color">The color</param>
		/// <returns>a dark color substitute</returns>
		public static WizColor GetDarkColorSubstitute(this WizColor color)
		{
			// Swaps only when the field background is black too, so on a light background black
			// lines stay black.
			if (WizColor.FieldBackgroundColor.CompareToSystemColor(Color.Black) &&
				color.CompareToSystemColor(Color.Black))
			{
				return WizColor.WizLightColor;
			}
			return color;
		}

		/// <summary>
		/// Get a light color substitute from a color
		/// </summary>
		/// <param name="color">The color</param>
		/// <returns>a light color substitute</returns>
		public static WizColor GetLightColorSubstitute(this WizColor color)
		{
			// Mirror of the dark case: white lines on a black field become the dark colour, all
			// else is returned unchanged.
			if (WizColor.FieldBackgroundColor.CompareToSystemColor(Color.Black) &&
				color.CompareToSystemColor(Color.White))
			{
				return WizColor.WizDarkColor;
			}
			return color;
		}

		/// <summary>
		/// Get a solid brush from a color
		/// </summary>
		/// <param name="color">The color</param>
		/// <returns>a solid brush</returns>
		public static Brush GetBrush(this WizColor color)
		{
			// A null colour gives a transparent brush rather than an exception; the caller owns
			// and disposes the brush.
			return new SolidBrush(color != null ? color.Color : System.Drawing.Color.Transparent);
		}
	}
}
