namespace Wizard2004
{
	/// <summary>
	/// The lower-case words a setting value may use for "yes": a stored or default bool's own text, and the words by language.
	/// </summary>
	public static class Loc
	{
		public const string German1 = "ja";
		public const string Norweg1 = "ja";
		public const string English1 = "true";
	}
}
