namespace Wizard2004
{
	/// <summary>
	/// Localized texts that fall back to a plain default when the string table has no entry.
	/// </summary>
	public static class SafeLocalize
	{
		public static string GetDataSetsStr()
		{
			const string key = "DataSets";
			string text = WizardResourceManager.String(key);
			return text == key ? "Data Sets" : text;
		}
	}
}
