using System;

namespace Wizard2004
{
	/// <summary>
	///  Extension class for strings
	/// </summary>
	public static class StringExt
	{
		/// <summary>
		/// Convert to local language (or english if this is the english version)
		/// </summary>
		/// <param name="str">the phrase to convert</param>
		/// <returns>the converted phrase</returns>
		public static string ToLocal(this string str)
		{
			// When the UI culture is English both sets match, so phrases come back as they are.
			return Vocabulary.Local[str];
		}

		/// <summary>
		/// Convert to english
		/// </summary>
		/// <param name="str">the phrase to convert</param>
		/// <returns>the converted phrase</returns>
		public static string ToInvariant(this string str)
		{
			// Phrases not found in the local resources pass through unchanged.
			return Vocabulary.Invariant[str];
		}

		/// <summary>
		/// Emulate the C# string format method!
		/// </summary>
		/// <param name="str">the format string</param>
		/// <param name="args">the args to the format string</param>
		/// <returns>the formatted string</returns>
		public static string Format(this String str, params object[] args)
		{
			// A null or malformed format string throws just as String.Format does.
			return String.Format(str, args);
		}

	}
}
