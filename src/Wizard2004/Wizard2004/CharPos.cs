using System;
using System.Drawing;

namespace Wizard2004
{
	/// <summary>
	/// Stores character positioning data.
	/// </summary>
	public partial class CharPos: IComparable, ICloneable
	{
		/// <summary>The char.</summary>
		public char Char;
		/// <summary>True if Right to Left.</summary>
		public bool IsRTL;
		/// <summary>Index postion of the edge of the character.</summary>
		public int Index;
		/// <summary>Beginning edge of the character.</summary>
		public float Start;
		/// <summary>Ending edge of the character.</summary>
		public float End;
		/// <summary>Font Attribute.</summary>
		public FontAttr fontAttr;

		/// <summary>Read-only property: character width.</summary>
		public float Width { get { return End-Start; } }
		/// <summary>Read-only property: the arithmetic middle of the character.</summary>
		public float Mid { get { return Start + (End-Start)/2 ; } }
		/// <summary>Default Constructor.</summary>
		public CharPos()
		{

		}
		/// <summary>A character placed from start to end.</summary>
		public CharPos(char ch, int index, float start, float end, bool isRTL, FontAttr fontAttr)
		{
			Char = ch;
			Index = index;
			Start = start;
			End = end;
			IsRTL = isRTL;
			this.fontAttr = fontAttr;
		}
		/// <summary>A character placed from start to end in the given font (none: no attributes).</summary>
		public CharPos(char ch, int index, float start, float end, bool isRTL, Font font)
			: this(ch, index, start, end, isRTL, font == null ? new FontAttr() : FontAttr.FromFont(font))
		{
		}
		/// <summary>ToString override.</summary>
		public override string ToString()
		{
			return String.Format("index={0}, start={1}, end={2}, isRTL={3}, ch={4}"
								,Index, Start, End, IsRTL, Char);
		}
		/// <summary>IComparable.CompareTo override.</summary>
		/// <remarks>Sorts ascending by start position.</remarks>
		public int CompareTo(object x)
		{
			// Compares only Start, so characters at the same start rank as equal whatever their
			// order or direction. Throws if x is not a CharPos.
			return Start.CompareTo( ((CharPos)x).Start );
		}
		/// <summary>Clones the object.</summary>
		public object Clone() { 
			// The font argument is null, and fontAttr is copied afterwards so the clone keeps the
			// source's attribute reference rather than one built from a font.
			return new CharPos(Char, Index, Start, End, IsRTL, (Font)null) {fontAttr=fontAttr};
		}
	}
}
