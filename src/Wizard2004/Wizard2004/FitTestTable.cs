using System.Drawing.Drawing2D;


namespace Wizard2004
{
	/// <summary>
	/// Settings for choosing a font size that fits: maximum, minimum, spread, decrement and
	/// quotient.
	/// </summary>
	public interface IFitTestParameters
	{
		bool CustomFitTest {  get;  }
		int FitTestMaximumFontSize { get; }
		int FitTestMinimumFontSize { get; }
		int FitTestFontSizeSpread { get; }
		int FitTestFontSizeDecrement { get; }
		int FitTestSmartPlaceMinimumFontSize { get; }
		/// <summary>
		/// Quotient used by the fit test.
		/// </summary>
		double FitTestQuotient { get; }
		int MaximumFontPoint { get; set; }
		ChartSubTypeEnum ChartType { get; }
		GeneralizedType GeneralizedType { get; }
		bool FitTestIncludeBarTotalLabels { get; }

		/// <summary>
		/// Three setters cover copying from another source, installing defaults and installing
		/// custom values.
		/// </summary>
		void SetFitTestParameters(IFitTestParameters fitTestParams);
		void SetDefaultFitTestParameters(FitTestParameters defaults);
		void SetCustomFitTestParameters(FitTestParameters fitParams);
	}

	/// <summary>
	/// This special type of interface is a one level of indirection scheme used by
	///  LabelManager to alert this a new label has been added.  The implementer of this
	/// class is the object that wants to be informed.
	/// </summary>
	public interface IFitTestParametersLabelsChanged : IFitTestParameters
	{
		/// <summary>
		/// Called by the label manager after a label is added.
		/// </summary>
		void OnLabelsChanged(IWizLabel label);
	}

	/// <summary>
	/// Gives access to a chart as the receiver of label-change notices.
	/// </summary>
	public interface IGetChartAsIFitTestParametersLabelsChanged
	{
		IFitTestParametersLabelsChanged ChartAsIFitTestParametersLabelsChanged { get; }
	}
}
