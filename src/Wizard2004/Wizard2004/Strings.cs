namespace Wizard2004
{
	/// <summary>
	/// Serialization names of the series classes, and the resource-text lookup.
	/// </summary>
	public static class Strings
	{
		public const string Version = "BubbleSeriesVersion";
		public const string Bubble = "Bubble";
		public const string Outlier = "Outlier";
		public const string IncludeInNormativeBand = "IncludeInNormativeBand";

		public static string GetResString(string key)
		{
			return WizardResourceManager.String(key);
		}

		public static string GetString(StringIndex index)
		{
			return WizardResourceManager.String(index.ToString());
		}
	}

	/// <summary>
	/// Names of texts read through Strings.GetString.
	/// </summary>
	public enum StringIndex
	{
		PrintPreview_MinimumFontSize_Warning_Text
	}
}
