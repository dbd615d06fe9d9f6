namespace Wizard2004
{
	/// <summary>
	/// Hidden resource keys of the designer code; each value is the key's obfuscated name.
	/// </summary>
	internal static class AppResources
	{
		internal const string ColorComboBoxName = "FDwf4jQtRdgUt1CcMAv";
		internal const string ColorComboBoxResourceKey = "dXDw8fQt0H7Q3OnEMij4";
	}
}
