/*
 * Describes cloneable rich text that is built one character at a time, where each character
 * carries its own color, font family, style and size. Separate non-CJKV and CJKV font families are
 * kept. Most font setters return a bool. The IsAllSame members are typed bool? or string, so they
 * can return null as well as a value. Line measurement takes a Graphics and a string alignment.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
	public interface IDisplayString : ICloneable
	{
		void AddChar(char c, WizColor wizColor, string fontFamily, FontStyle fontStyle, float fontSize);
		void SetText(string text, string nonCJKVFamily, string cjkvFamily, float fontSizeInPoints, FontStyle style, WizColor color);
		bool SetNonCJKVFontFamily(string nonCJKVFontFamily);
		bool SetCJKVFontFamily(string cjkvFontFamily);
		void SetFontSize(float fontSizeInPoints);
		/// <summary>
		/// IncreaseFontSize has int and float overloads, and a call with an integer literal binds
		/// to the int one.
		/// </summary>
		void IncreaseFontSize(int fontSizeInPoints);
		void IncreaseFontSize(float fontSizeInPoints);
		bool AddFontStyle(FontStyle style);
		bool SetFontStyle(FontStyle style);
		bool RemoveFontStyle(FontStyle style);
		void RemoveCarriageReturn();
		void SetColor(WizColor color);
		void Draw(Graphics g, StringAlignment stringAlignment, PointF UpperLeft, PointF UpperRight);

		string Text { get; }
		float FontSizeInPoints { get; }
		bool? IsAllSameBold { get; }
		bool? IsAllSameItalic { get; }
		bool? IsAllSameUnderline { get; }
		bool? IsAllSameStrikeout { get; }
		string IsAllSameFontFamily { get; }
		string IsAllSameWesternFontFamily { get; }
		string IsAllSameAsianFontFamily { get; }
		bool IsFontFamilySameOrFromLabel(string NonCJKFontFamily, string CJKFontFamily);
		WizColor WizColor { get; }
		WizColor InitialCharWizColor { get; }
		SizeF StringSize { get; }

		int GetLineCount();
		float GetLineHeight();
		float GetMaxLineHeight();
		void CalculateLinesAndMeasureString(Graphics g, StringAlignment stringAlignment);
		IEnumerator GetEnumerator();

		int SelectionStart { set; }
		int SelectionLength { set; }
		/// <summary>
		/// GetPosition maps either a point with a rotation, or a direction flag, to an int
		/// position.
		/// </summary>
		int GetPosition(PointF pt, int rotation);
		int GetPosition(bool up);
		bool HasAsianCharacters { get; }
	}
}
