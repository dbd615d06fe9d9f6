namespace Wizard2004
{
	/// <summary>
	/// Help topics of the format-series pages.
	/// </summary>
	public enum EHelp
	{
		ChartFormatSeriesLineStyle,
		ChartFormatSeriesVariableColors,
		ChartFormatMarkerStyle,
		ChartFormatBubbleStyle,
		ChartFormatOperationStyle,
		ChartFormatConnectionStyle,
		ChartFormatDataLabelStyle,
		ChartFormatAreaStyle,
		ChartFormatErrorBarStyle,
		ChartFormatInvertNegative,
		ChartFormatDataTable,
		ChartFormatTrendline,
		ChartFormatSeriesGapWidth
	}
}
