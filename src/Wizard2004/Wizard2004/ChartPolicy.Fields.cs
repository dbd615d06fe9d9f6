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
		/// Raised each time the chart's picture (sizes and places of its parts) is calculated.
		/// </summary>
		public event System.EventHandler ChartPictureCalculated;

		protected void OnChartPictureCalculated()
		{
			if (ChartPictureCalculated != null)
				ChartPictureCalculated(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Puts the line's value into its label; a line that could not move is no longer drawn
		/// at its ghost place.
		/// </summary>
		private void SetDataLabels(WizardAdornmentLine line, bool lineMoved)
		{
			if (!lineMoved)
				line.LineCanBeDrawn = false;
			line.SetLabelText();
		}

		/// <summary>
		/// A line drawn across a vertical chart lies along the category axis, so left and right
		/// keys cannot move it.
		/// </summary>
		private bool IsAverageLineParallelAxis(WizardAdornmentLine line)
		{
			return line.IsVerticalChart;
		}

		/// <summary>
		/// True when the value axis of the line runs the way the screen does (not reversed), so
		/// the arrow keys move the line the way they point.
		/// </summary>
		private bool IsAxisOrientationIdenticalToScreen(WizardAdornmentLine line)
		{
			LinearAxis axis = null;
			if (line is AverageLine && ((AverageLine)line).YAxis.IsX2orY2() && this is ILinearY2Axis)
				axis = ((ILinearY2Axis)this).Y2Axis;
			else if (this is ILinearYAxis)
				axis = ((ILinearYAxis)this).YAxis;
			return axis == null || !axis.IsScaleReversed;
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
