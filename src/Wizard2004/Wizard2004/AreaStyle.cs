/*
 * Holds how an area is filled (a color, a pattern and a border) and tracks, for color and pattern,
 * whether the current value was chosen by the user (custom) or follows a stored automatic value.
 * UpdateStyleSettings feeds in new automatic values, which replace the current ones only where no
 * custom choice is set. SetToAutoStyle, SetAutoColor and SetAutoPattern drop a custom choice back
 * to the stored automatic value. Drawing goes through GetFillBrush, and it, GetContrastColor,
 * IsLabelBackgroundOpaque and GetBorderPen all switch to the color's black-and-white substitutes
 * when WizDrawingUtilities.UseBWSubstitution is on. Two nested comparers order styles or border
 * lines by visibility, dash style and then color.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.Resources;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	#region class AreaStyle
	[Serializable()]
	public partial class AreaStyle : ISerializable
	{
		/// <summary>
		/// color and pattern are what gets drawn; autoColor and autoPattern keep the automatic
		/// values so a custom choice can later be undone without losing them.
		/// </summary>
		protected WizColor color;
		private WizColor autoColor;
		private Boolean isColorCustom;
		private Boolean isPatternCustom;
		protected PatternStyle pattern;
		private PatternStyle autoPattern;
		private WizBorder autoBorder;
		private WizBorder border;

		#region GetObjectData - ISerializable
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				// Color and pattern are written only when custom, so a reader must check the
				// isColorCustom and isPatternCustom flags before asking for those entries; the
				// border is always written.
				info.AddValue("Version", 0);
				info.AddValue("isColorCustom", isColorCustom);
				if (isColorCustom)
					info.AddValue("color", color);
				info.AddValue("isPatternCustom", isPatternCustom);
				if (isPatternCustom)
					info.AddValue("pattern", pattern);
				info.AddValue("Border", border);
			}
			catch (SerializationException swallowed)
			{
				throw swallowed;
			}
		}
		#endregion

		#region EqualsTo
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EqualsTo(Object obj)
		{
			AreaStyle otherStyle = obj as AreaStyle;
			using (EqLogger log = new EqLogger(typeof(AreaStyle)))
			{
				// Color and pattern are logged only when this instance marks them custom, so
				// automatic values take no part in the comparison.
				EqLogger.Log("isColorCustom", isColorCustom, otherStyle.isColorCustom);
				if (isColorCustom == true)
					EqLogger.Log("color", color, otherStyle.color);
				EqLogger.Log("isPatternCustom", isPatternCustom, otherStyle.isPatternCustom);
				if (isPatternCustom == true)
					EqLogger.Log("pattern", pattern, otherStyle.pattern);
				EqLogger.Log("border", border, otherStyle.border);
			}
			// The result is read from the static EqLogger.LastResult after the logger has been
			// disposed at the end of the using block.
			return EqLogger.LastResult;
		}
		#endregion

		#region Clone
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Clone()
		{
			return new AreaStyle(this);
		}
		#endregion

		#region AllLabelsTransparent property - static
		/// <summary>
		/// Shared by all instances; any nonzero value, including the initial -1, makes
		/// IsLabelTransparent true.
		/// </summary>
		public static int AllLabelsTransparent = -1;
		public static Boolean IsLabelTransparent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return AreaStyle.AllLabelsTransparent != 0; }
		}
		#endregion
		#region DrawPreviewInHimetrics
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DrawPreviewInHimetrics(Graphics g, RectangleF rect)
		{
			using (Brush brush = this.GetFillBrush())
			{
				WizDrawingUtilities.FillRectangle(g, brush, rect);
			}
			// The border is skipped when it is none or when its color has the same ARGB value as
			// the field background; comparing ToArgb values lets a named color and an unnamed
			// color with equal channels count as the same.
			if ((this.border.IsNone() == false) && (this.border.Color.Color.ToArgb() != WizColor.FieldBackgroundColor.Color.ToArgb()))
				border.Draw(g, rect, true);
		}
		#endregion

		#region DrawPreview
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DrawPreview(Graphics g, Rectangle rect)
		{
			using (Brush brush = this.GetFillBrush())
			{
				g.FillRectangle(brush, rect);
			}
			// Unlike DrawPreviewInHimetrics, the border is drawn whenever it is not none, even if
			// it matches the background color.
			if (border.IsNone() == false)
				border.Draw(g, rect, false);
		}
		#endregion

		#region GetFillBrush

		/// <summary>
		/// The automatic values are always stored, but the current color and pattern change only
		/// where they are not custom. Example: with isColorCustom true and isPatternCustom false, a
		/// call updates autoColor, autoPattern and pattern but leaves color as it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateStyleSettings(WizColor color, PatternStyle pattern)
		{
			if (isColorCustom == false)
				this.color = color;
			autoColor = color;
			autoPattern = pattern;
			if (isPatternCustom == true)
				return;
			this.pattern = pattern;
			return;
		}

		#region SetToAutoStyle
		/// <summary>
		/// Sets the Area Style back to its auto settings (or the settings
		/// it had when it was originally created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetToAutoStyle()
		{
			SetAutoColor();
			SetAutoPattern();
		}
		#endregion

		/// <summary>
		/// With isCustom false, the color also becomes the new automatic value; with isCustom true,
		/// autoColor is kept so SetAutoColor can return to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetColor(WizColor color, Boolean isCustom)
		{
			isColorCustom = isCustom;
			if (isColorCustom == false)
			{
				autoColor = color;
			}
			this.color = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPattern(PatternStyle pattern, Boolean isCustom)
		{
			isPatternCustom = isCustom;
			if (isPatternCustom == false)
			{
				autoPattern = pattern;
			}
			this.pattern = pattern;
			return;
		}

		/// <summary>
		/// Replaces border.All with a new visible BorderLine of the given style, so any other
		/// settings the old line had are not carried over.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetBorder(DashStyle borderStyle, Boolean isCustom)
		{
			border.Style = borderStyle;
			border.All = new BorderLine(true, borderStyle);
		}

		/// <summary>
		/// Changes the style of the existing All line in place and keeps its other settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetBorder(DashStyle borderStyle)
		{
			border.Style = borderStyle;
			border.All.Style = borderStyle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAutoColor()
		{
			this.isColorCustom = false;
			this.color = autoColor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAutoPattern()
		{
			isPatternCustom = false;
			pattern = autoPattern;
		}

		/// <summary>
		/// True when any one of color, pattern or border is marked custom.
		/// </summary>
		public Boolean CustomSettings
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isColorCustom || isPatternCustom || border.IsCustom; }
		}

		public WizColor Color
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return color; }
		}

		/// <summary>
		/// The setter changes only the flag; clearing it does not restore autoColor, which
		/// SetAutoColor does.
		/// </summary>
		public Boolean IsColorCustom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.isColorCustom; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.isColorCustom = value; }
		}

		public PatternStyle Pattern
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.pattern; }
		}

		public WizBorder AutoBorder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.autoBorder; }
		}

		public Boolean IsPatternCustom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.isPatternCustom; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.isPatternCustom = value; }
		}

		/// <summary>
		/// With black-and-white substitution on, both the pattern and its two colors come from the
		/// color's BW substitutes, and the area's own pattern is ignored. The caller owns the
		/// returned brush and must dispose it, as both preview methods do.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Brush GetFillBrush()
		{
			if (WizDrawingUtilities.UseBWSubstitution)
				return color.SubPatternBW.GetBrush(color.SubForegroundColorBW,
					color.SubBackgroundColorBW);
			else
				return pattern.GetBrush(color);
		}

		#endregion

		#region Semi-Transparency handling
		/// <summary>
		/// The label background counts as opaque unless the global transparency flag is set or the
		/// active pattern (BW substitute or normal) has brush type None.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Boolean IsLabelBackgroundOpaque()
		{
			if (AreaStyle.IsLabelTransparent)
				return false;
			if (WizDrawingUtilities.UseBWSubstitution)
				return (this.color.SubPatternBW.BrushType != BrushClass.None);
			else
				return (this.pattern.BrushType != BrushClass.None);
		}

		/// <summary>
		/// Picks the color that lies behind text. With brush type None the area color itself (or
		/// its BW foreground) shows through; with a pattern, the pattern background does. Example:
		/// no BW, pattern None, color of Dark intensity gives WizLightColor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WizColor GetContrastColor()
		{
			WizColor backgroundColor;
			if (WizDrawingUtilities.UseBWSubstitution)
				if (color.SubPatternBW.BrushType == BrushClass.None)
					backgroundColor = color.SubForegroundColorBW;
				else
					backgroundColor = color.SubBackgroundColorBW;
			else
				if (pattern.BrushType == BrushClass.None)
					backgroundColor = color;
				else
					backgroundColor = PatternStyle.PatternBackgroundColor;

			if (backgroundColor.Intensity == ColorIntensityEnum.Dark)
				return WizColor.WizLightColor;
			else
				return WizColor.WizDarkColor;
		}
		#endregion

		public WizBorder Border
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return border; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.border = value; }
		}

		#region GetBorderPen
		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Drawing.Pen GetBorderPen()
		{
			Color color; float lineWidth;

			// With no border, the pen falls back to the field color and the segment border width.
			if (border != null)
			{
				if (WizDrawingUtilities.UseBWSubstitution)
				{
					color = ((WizColor)border.Color.SubLineColorBW).Color;
					lineWidth = border.Color.SubLineWidthBW;
					LineStyle lineStyle = border.Color.SubLineStyleBW;
				}
				else
				{
					color = border.Color.Color;
					lineWidth = border.LineWeight;
				}
			}
			else
			{
				if (WizDrawingUtilities.UseBWSubstitution)
				{
					color = WizColor.FieldColor.SubLineColorBW.Color;
					lineWidth = WizColor.FieldColor.SubLineWidthBW;
				}
				else
				{
					color = WizColor.FieldColor.Color;
					lineWidth = LineStyle.SegmentBorderLineWidth;
				}
			}

			// The pen is always dashed, whatever the border's own dash style.
			return new System.Drawing.Pen(
				color,
				lineWidth)
			{ DashStyle = DashStyle.Dash };
		}
		#endregion

		#region class BorderComparer
		/// <summary>
		/// Orders ICustomStyle objects by their AreaStyle border: any visible border sorts before a
		/// none border, and visible ones go Solid, then Dot, then Dash. Equal styles are ordered by
		/// CompareColors, and any other dash style compares equal. Example: a Dash border against a
		/// Dot border gives 1, so Dot sorts first.
		/// </summary>
		public class BorderComparer : IComparer
		{
			#region Compare
			/// <summary>
			/// Compare orders only when compareType is Standard; any other value makes every pair
			/// equal.
			/// </summary>
			BorderCompareTypeEnum compareType = BorderCompareTypeEnum.Standard;

			/// <summary>
			/// Orders borders by the IsCustom flag only, placing custom borders after non-custom
			/// ones.
			/// </summary>
			private int CompareCustom(object a, object b)
			{
				int instanceLt = -1, equalTo = 0, instanceGt = 1;
				WizBorder border, otherBorder;

				border = ((ICustomStyle)a).Style.Border;
				otherBorder = ((ICustomStyle)b).Style.Border;
				if (border.IsCustom)
					if (otherBorder.IsCustom)
						return equalTo;
					else
						return instanceGt;
				else
					if (otherBorder.IsCustom)
						return instanceLt;
					else
						return equalTo;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public int Compare(object obj1, object obj2)
			{
				// Pairs where either object is not an ICustomStyle compare equal instead of
				// throwing.
				if (!(obj1 is ICustomStyle) || !(obj2 is ICustomStyle))
					return 0;

				BorderCompareTypeEnum compType;

				compType = compareType;
				if (compType != BorderCompareTypeEnum.Standard)
					return 0;
				else
				{
					int instanceLt = -1, equalTo = 0, instanceGt = 1;
					WizBorder border, otherBorder;

					// Style must be an AreaStyle here, or the cast throws InvalidCastException.
					border = ((AreaStyle)(((ICustomStyle)obj1).Style)).Border;
					otherBorder = ((AreaStyle)(((ICustomStyle)obj2).Style)).Border;

					// A none border on the first object returns 1 against a visible one, which is
					// what puts none borders last.
					if (border.IsNone())
						if (otherBorder.IsNone())
							return equalTo;
						else
							return instanceGt;
					else if (otherBorder.IsNone())
						return instanceLt;

					switch (border.Style)
					{
						case DashStyle.Solid:
							if (otherBorder.IsNone())
								return instanceGt;
							else if (otherBorder.Style == DashStyle.Solid)
								return BorderLineComparer.CompareColors(obj1, obj2);
							else
								return instanceLt;
						case DashStyle.Dash:
							if (otherBorder.IsNone() || otherBorder.Style == DashStyle.Solid ||
								otherBorder.Style == DashStyle.Dot)
								return instanceGt;
							else if (otherBorder.Style == DashStyle.Dash)
								return BorderLineComparer.CompareColors(obj1, obj2);
							else
								return instanceLt;
						case DashStyle.Dot:
							if (otherBorder.IsNone() || otherBorder.Style == DashStyle.Solid)
								return instanceGt;
							else if (otherBorder.Style == DashStyle.Dot)
								return BorderLineComparer.CompareColors(obj1, obj2);
							else
								return instanceLt;
						default:
							return equalTo;
					}
				}

			}
			#endregion
		}
		#endregion

		#region class BorderLineComparer
		/// <summary>
		/// Orders BorderLine objects like BorderComparer, but an invisible line sorts before a
		/// visible one, the reverse of where BorderComparer places none borders.
		/// </summary>
		public class BorderLineComparer : IComparer
		{
			public BorderLineComparer(BorderLineCompareTypeEnum compareType)
			{
				this.compareType = compareType;
			}

			BorderLineCompareTypeEnum compareType = BorderLineCompareTypeEnum.Standard;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static int CompareColors(object obj1, object obj2)
			{
				// Accepts either two BorderLines or two ICustomStyle objects and returns 0 for any
				// other pair. FieldColor sorts before every other color; other pairs follow
				// WizColor.CompareTo negated, so a color that compares greater sorts first.
				// Example: if color.CompareTo(otherColor) is 1, the result is -1.
				WizColor color = null, otherColor = null;

				int okCompare = 0, instanceLt = -1, instanceGt = 1;

				if (obj1 is BorderLine && obj2 is BorderLine)
				{
					color = (WizColor)((BorderLine)obj1).Color;
					otherColor = (WizColor)((BorderLine)obj2).Color;
				}
				else if (obj1 is ICustomStyle && obj2 is ICustomStyle)
				{
					color = ((WizBorder)((AreaStyle)((ICustomStyle)obj1).Style).Border).Color;
					otherColor = (WizColor)((WizBorder)((AreaStyle)((ICustomStyle)obj2).Style).Border).Color;
				}
				else
					return okCompare;

				if (color.Equals(WizColor.FieldColor))
					if (otherColor.Equals(WizColor.FieldColor))
						return okCompare;
					else
						return instanceLt;
				else if (otherColor.Equals(WizColor.FieldColor))
					return instanceGt;

				return -color.CompareTo(otherColor);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public int Compare(object obj1, object obj2)
			{
				int okCompare = 0, instanceLt = -1, instanceGt = 1;
				BorderLine line, otherline;
				BorderLineCompareTypeEnum compType = compareType;

				// Only the Standard compare type orders anything; any other type returns 0 for all
				// pairs.
				switch (compType)
				{
					case BorderLineCompareTypeEnum.Standard:
						if (!(obj1 is BorderLine) || !(obj2 is BorderLine))
							return 0;

						line = (BorderLine)obj1;
						otherline = (BorderLine)obj2;

						if (!line.Visible)
							if (!otherline.Visible)
								return okCompare;
							else
								return instanceLt;
						else if (!otherline.Visible)
							return instanceGt;

						// Visible lines go Solid, then Dot, then Dash, with equal styles decided
						// by color and any other dash style treated as equal.
						switch (line.Style)
						{
							case DashStyle.Solid:
								if (!otherline.Visible)
									return instanceGt;
								if (otherline.Style == DashStyle.Solid)
									return AreaStyle.BorderLineComparer.CompareColors(obj1, obj2);
								else
									return instanceLt;
							case DashStyle.Dash:
								if (!otherline.Visible || otherline.Style == DashStyle.Solid ||
									otherline.Style == DashStyle.Dot)
									return instanceGt;
								else if (otherline.Style == DashStyle.Dash)
									return AreaStyle.BorderLineComparer.CompareColors(obj1, obj2);
								else
									return instanceLt;
							case DashStyle.Dot:
								if (!otherline.Visible || otherline.Style == DashStyle.Solid)
									return instanceGt;
								else if (otherline.Style == DashStyle.Dot)
									return AreaStyle.BorderLineComparer.CompareColors(obj1, obj2);
								else
									return instanceLt;
							default:
								return okCompare;
						}
					default:
						return okCompare;
				}
			}

		}
		#endregion
	}
	#endregion
}
