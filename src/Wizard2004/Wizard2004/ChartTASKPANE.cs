namespace Wizard2004
{
	/// <summary>
	/// Tool names of the chart task pane's controls.
	/// </summary>
	public static class ChartTASKPANE
	{
		public static class Controls
		{
			/// <summary>
			/// The average line tool strip.
			/// </summary>
			public static class averageLineToolStrip
			{
				public const string TValueTitle = "TValueTitle";
				public const string TValueOnly = "TValueOnly";
				public const string TTitleOnly = "TTitleOnly";
				public const string TFixedValue = "TFixedValue";
				public const string TCurent = "TCurent";
				public const string TCopy = "TCopy";
				public const string TDrop = "TDrop";
				public const string TDropAll = "TDropAll";
			}
		}
	}
}
