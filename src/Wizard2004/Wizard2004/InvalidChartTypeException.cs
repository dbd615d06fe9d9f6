using System;

namespace Wizard2004
{
	/// <summary>
	/// Exception for throwing when there is an unsupported chart type in the Wizard
	/// and Data Engine
	/// </summary>
	public class InvalidChartTypeException : Exception
	{
		public InvalidChartTypeException(ChartSubTypeEnum chartSubType)
			: base(chartSubType.ToString())
		{
			chartSubTypeEnum = chartSubType;
		}

		private ChartSubTypeEnum chartSubTypeEnum;

		/// <summary>
		/// Returns a message explaining to the user the nature of the exception.
		/// </summary>
		/// <returns>Message explaining the nature of the exception.</returns>
		public override string ToString()
		{
			// The localized message uses a literal "{ChartType}" placeholder replaced by name, not
			// a String.Format index.
			return WizardResourceManager.String("error_invalid_chart_type").Replace("{ChartType}", WizardResourceManager.ChartName(chartSubTypeEnum));
		}
	}
}
