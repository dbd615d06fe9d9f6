namespace Wizard2004
{
	public abstract partial class ChartPolicy
	{
		private ChartOrientation previousOrientation;
		private bool previousCategoricalIsReversed;
		private ColoringMode coloringMode;
		private WizLineStyle axisLineStyle;

		/// <summary>
		/// Whether the chart takes over the edits of a child window when it is shown.
		/// </summary>
		public bool AcceptOnChildShown { get; set; }

		/// <summary>
		/// Draws the chart again.
		/// </summary>
		public void Repaint(bool tempRepaint = false)
		{
			Invalidate();
		}

		/// <summary>
		/// Default style of the axis lines; charts with axes keep their own.
		/// </summary>
		public virtual WizLineStyle DefaultAxisLineStyle
		{
			get { return axisLineStyle ?? (axisLineStyle = new WizLineStyle()); }
			set { axisLineStyle = value; }
		}

		/// <summary>
		/// Applies the default axis line style to the axes; a chart without axes has none.
		/// </summary>
		public virtual void UpdateAxesDefaultStyle(bool resetDefaults = true)
		{
		}

		/// <summary>
		/// The chart's appearance now follows the named palette.
		/// </summary>
		public void ChartAppearanceChanged(string paletteName)
		{
			PaletteName = paletteName;
		}

		/// <summary>
		/// True when the label font size in force is above the fit test's largest size (the user
		/// made the labels larger than the fit test would).
		/// </summary>
		public bool FitTestUserFontIsLarger
		{
			get { return MaximumFontPoint > FitTestMaximumFontSize; }
		}
	}
}
