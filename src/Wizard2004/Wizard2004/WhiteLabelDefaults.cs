namespace Wizard2004
{
	/// <summary>
	/// The chart defaults of the white-label build, used when a caller gives none.
	/// </summary>
	public static class WhiteLabelDefaults
	{
		public const string DefaultChartBkgrdIntensity = "None";
		public const string DefaultChartPaperSize = "A4";
		public const string DefaultPowerPointVersion = "";

		public static string DefaultOffice
		{
			get { return Settings.Current.DefaultOffice; }
		}
	}
}
