namespace Wizard2004
{
	/// <summary>
	/// Names the line chart policy is serialized under.
	/// </summary>
	public static class Serialization
	{
		public const string SERIALIZATION_VERSION = "SerializationVersion";
		public const string LINE_CHART_USE_LINE_STYLES = "LineChartUseLineStyles";
		public const string XAXIS = "XAxis";
		public const string YAXIS = "YAxis";
	}
}
