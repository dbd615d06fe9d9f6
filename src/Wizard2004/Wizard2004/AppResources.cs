namespace Wizard2004
{
	/// <summary>
	/// Hidden resource keys of the designer code: each is given as its own name.
	/// </summary>
	internal static class AppResources
	{
		internal const string FDwf4jQtRdgUt1CcMAv = "FDwf4jQtRdgUt1CcMAv";
		internal const string dXDw8fQt0H7Q3OnEMij4 = "dXDw8fQt0H7Q3OnEMij4";
	}
}
