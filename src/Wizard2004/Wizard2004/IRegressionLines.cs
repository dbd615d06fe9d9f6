/*
 * Defines regression lines for each data set. The Include flags choose what the labels contain,
 * and a shared NumberFormat formats them.
 */
using System.Collections;

namespace Wizard2004
{
	public interface IRegressionLines
	{
		/// <summary>
		/// dataSet identifies the data set by its string name.
		/// </summary>
		void ShowRegressionLineLabels(string dataSet, bool show);
		void SetRegressionLine(string dataSet, bool showLine, bool showLineLabel);
		void RegressionLineNumberFormat(bool isPercent, int decimalPlaces);
		bool IncludeSlope { get; set; }
		bool IncludeR2 { get; set; }
		bool IncludeIntercept { get; set; }
		bool IncludeObjectCount { get; set; }
		NumberFormat RegressionNumberFormat { get; set; }
		/// <summary>
		/// The three label queries differ in scope, and all of them return untyped ArrayLists.
		/// </summary>
		ArrayList GetRegressionLabels();
		ArrayList GetAllRegressionLabels();
		ArrayList GetVisibleRegressionLabels();
		void SetRegressionLineLabelText();
		ChartLayout ChartLayout { get; }
		void HideShowRegressionLine();
	}
}
