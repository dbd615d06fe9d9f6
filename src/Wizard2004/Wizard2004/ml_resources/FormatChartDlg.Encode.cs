namespace Wizard2004.ml_resources
{
	public partial class FormatChartDlg
	{
		/// <summary>
		/// The resource keys are hidden; a key is looked up as it is written.
		/// </summary>
		internal static string Encode(string key)
		{
			return key;
		}
	}
}
