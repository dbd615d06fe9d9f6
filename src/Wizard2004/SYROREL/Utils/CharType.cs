/*
 * Classifies single characters by fixed Unicode ranges: East Asian scripts, blanks, bracket
 * characters and right-to-left scripts. The IsRTL and IsBlank extension methods only forward to
 * the matching checks, and IsFirstCharacterRTL applies the right-to-left test to the first
 * non-whitespace character of a string. The class keeps no state.
 */
using System;
using System.Runtime.CompilerServices;
namespace SYROREL.Utils
{
	public static class CharType
	{
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static bool IsCharacterAsian(char c)
		{
			// The ranges cover CJK, kana, Bopomofo, Yi and Hangul blocks. A char is a single
			// UTF-16 unit, so only characters in the Basic Multilingual Plane can match.
			if (c >= '\u2E80' && c <= '\u2FDF')
			{
				return true;
			}

			if (c >= '\u3000' && c <= '\u31bf')
			{
				return true;
			}

			if (c >= '\u31f0' && c <= '\u9faf')
			{
				return true;
			}

			if (c >= '\ua000' && c <= '\ua4cf')
			{
				return true;
			}

			if (c >= '\uac00' && c <= '\ud7af')
			{
				return true;
			}

			if (c >= '\uf900' && c <= '\ufaff')
			{
				return true;
			}

			if (c >= '\ufe30' && c <= '\ufe4f')
			{
				return true;
			}

			if (c >= '\u1100' && c <= '\u11ff')
			{
				return true;
			}

			return false;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static bool IsCharacterBlank(char c)
		{
			int i = Convert.ToInt32(c);

			// Only the ASCII space (32) and the ideographic space (0x3000) count as blank. Tabs
			// and other whitespace return false.
			if (i == 32)
			{
				return true;
			}

			if (i == 0x3000)
			{
				return true;
			}

			return false;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static bool IsCharacterBrace(char c)
		{
			// Matches the opening and closing forms of round, angle, square and curly brackets.
			switch (c)
			{
				case '(':
					return true;

				case ')':
					return true;

				case '<':
					return true;

				case '>':
					return true;
			}

			switch (c)
			{
				case '[':
					return true;

				case ']':
					return true;

				case '{':
					return true;
			}

			return c == '}';
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static bool IsCharacterRTL(char c)
		{
			int i = Convert.ToInt32(c);

			// The ranges cover the Arabic and Hebrew blocks and their presentation forms.
			if (i >= 0x0600 & i <= 0x06ff)
			{
				return true;
			}

			if (i >= 0x0750 & i <= 0x077f)
			{
				return true;
			}

			if (i >= 0xfb50 & i <= 0xfdff)
			{
				return true;
			}

			if (i >= 0xfe70 & i <= 0xfeff)
			{
				return true;
			}

			if (i >= 0x0590 & i <= 0x05ff)
			{
				return true;
			}

			if (i >= 0xfb00 & i <= 0xfb4f)
			{
				return true;
			}

			return false;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static bool IsFirstCharacterRTL(string s)
		{
			// An empty or all-whitespace string returns false, and a null string throws here.
			s = s.TrimStart();
			return s.Length > 0 && s[0].IsRTL();
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static bool IsRTL(this char c)
		{
			return IsCharacterRTL(c);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static bool IsBlank(this char c)
		{
			return IsCharacterBlank(c);
		}
	}
}
