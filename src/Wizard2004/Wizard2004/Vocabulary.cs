using System;
using System.Collections.Generic;
using System.Resources;
using System.Globalization;

namespace Wizard2004
{
	/// <summary>
	/// Translates phrases between the local language and English
	/// </summary>
	public partial class Vocabulary
	{
		#region Private Attributes

		/// <summary>
		/// Local translates English to the current UI language; the names of the two fields reflect
		/// which set supplies the lookup keys.
		/// </summary>
		private static Vocabulary keyedByEnglish;
		private static Vocabulary englishInvariant;
		private static ResourceSet LocalResources
		{
			// Read fresh on each access, but used only by the static constructor, so a later
			// change of UI culture is not picked up.
			get { return Resources.ResourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true); }
		}
		private static ResourceSet EnglishResources
		{
			get { return Resources.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true); }
		}

		private Dictionary<string, string> keyToString;
		private Dictionary<string, string> stringToKey;

		#endregion

		#region Public Properties

		/// <summary>
		/// Translates into the local language
		/// </summary>
		public static Vocabulary Local
		{
			get { return keyedByEnglish; }
		}

		/// <summary>
		/// Translates into English
		/// </summary>
		public static Vocabulary Invariant
		{
			get { return englishInvariant; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Static constructor
		/// </summary>
		static Vocabulary()
		{
			// The first set supplies the phrases looked up, the second the replacements, so
			// swapping the arguments reverses the direction.
			englishInvariant = new Vocabulary(LocalResources, EnglishResources);
			keyedByEnglish = new Vocabulary(EnglishResources, LocalResources);
		}

		/// <summary>
		/// Translate string.  
		/// </summary>
		/// <param name="Value">The phrase to translate</param>
		/// <returns>The translated phrase, or the phrase itself if no translation is known</returns>
		public string this[string Value]
		{
			get
			{
				string key = null;
				// Lookup is case-insensitive on input, so the keyToString entries must be stored
				// lower-cased to be found; a null Value throws here.
				string lowered = Value.ToLower();

				if (keyToString.ContainsKey(lowered)) key = keyToString[lowered];

				// An unknown phrase is returned as given, with its original casing.
				if (key == null) return Value;

				// A key present in one resource set but absent from the other also returns the
				// phrase unchanged.
				if (stringToKey.ContainsKey(key)) return stringToKey[key];

				return Value;
			}

		}

		#endregion
	}
}
