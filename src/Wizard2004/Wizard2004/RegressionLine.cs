using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
	#region Documentation
	/// <summary> 
	/// Encapsulates all of the data contained in a regression line.
	/// </summary>
	/// <remarks>
	/// This class is both ICloneable and ISerializable.
	/// </remarks>
	#endregion
	[Serializable]
	public partial class RegressionLine : ICloneable, ISerializable, IMultiselectable, ISelectable
	{

		#region Data Member Documentation
		/// <remarks>
		/// The default visibility state of the regression line.
		/// </remarks>
		public const bool DefaultVisibility = false;
		/// <remarks>
		/// The default visibility state of the labels associated with the regression line.
		/// </remarks>
		public const bool DefaultLabelsVisibility = true;

		protected static string LabelInterceptText;
		protected static string LabelSlopeText;
		protected static string LabelR2Text;
		protected static string LabelObsText;
		protected const string LabelR2Format = "0.00";
		protected const string LabelObsFormat = "#0";

		protected bool visible;
		
		// Label Text Descr. Format
		protected IWizLabel labelSlope;
		protected IWizLabel labelIntercept;
		protected IWizLabel labelObs;
		protected IWizLabel labelR2;
		protected bool labelsVisible;
		
		protected DataLineStyle style;
		
		protected WizLine line;

		protected double r2;
		protected double numberOfObs;
		protected double slope;
		protected double intercept;
		protected double minX; //(start value for line)
		protected double minY;
		protected double maxX; //(end value for line)
		protected double maxY;
		protected double bainSlope;

		protected bool showSlopeLabel;
		protected bool showInterceptLabel;
		protected bool showObsLabel;
		protected bool showR2Label;

		protected string parentDataSet;
		#endregion

		#region Private Methods
		/// <summary>
		/// Creates a new Label used as a 'default' for lines.
		/// </summary>
		protected IWizLabel DefaultLabel() {
			// Every default label points back to this line as its owner and starts with empty text
			// until SetLabelText fills it in.
			return new CenteredWizLabel(LabelTypeEnum.Regression_Line_Label, this, "", 
							            WizColor.FieldColor, System.Drawing.ContentAlignment.MiddleLeft);
		}
		#endregion
		#region ISerializable Members
		public void GetObjectData(SerializationInfo info, StreamingContext content) {
		
			// Only the display state is written. The computed values are not saved, so they are
			// calculated again after loading.
			info.AddValue("Version", 1);
			info.AddValue("Visible", visible);
			info.AddValue("LabelIntercept", labelIntercept);
			info.AddValue("LabelObs", labelObs);
			info.AddValue("LabelR2", labelR2);
			info.AddValue("LabelSlope", labelSlope);
			info.AddValue("style", style);
			info.AddValue("labelsVisible", labelsVisible);
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Does an Equals comparision to another RegressionLine object.
		/// </summary>
		/// <param name="obj">The RegressionLine to compare to.</param>
		/// <returns>bool: True if the two RegressionLines are equal, False otherwise.</returns>
		public bool EqualsTo(Object obj) {
			using (new EqLogger(typeof(RegressionLine)))
			{
				RegressionLine compareTo = obj as RegressionLine;

				EqLogger.Log("visible", this.visible, compareTo.visible);

				// Labels and style are compared only for a visible, valid line. For hidden or
				// invalid lines they never reach the screen.
				if (visible && !InvalidRegressionLine)
				{
					EqLogger.Log("labelIntercept", this.labelIntercept, compareTo.labelIntercept);
					EqLogger.Log("labelObs", this.labelObs, compareTo.labelObs);
					EqLogger.Log("labelR2", this.labelR2, compareTo.labelR2);
					EqLogger.Log("labelSlope", this.labelSlope, compareTo.labelSlope);
					EqLogger.Log("style", this.style, compareTo.style);
					EqLogger.Log("labelsVisible", this.labelsVisible, compareTo.labelsVisible);
				}
			}
			// The result builds up in EqLogger across the Log calls inside the using block, so it
			// is read after the block closes.
			return EqLogger.LastResult;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Clones this RegressionLine.
		/// </summary>
		/// <returns>An Object that is this cloned RegressionLine.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Object Clone() {
			// The copy constructor does the copying, so Clone and the constructor stay in
			// agreement.
			return new RegressionLine(this);
		}

		/// <summary>
		/// Determines whether this RegressionLine need to be written to disk.
		/// </summary>
		/// <returns>bool: True if RegressionLine needs to be saved to disk, False otherwise.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ShouldSerialize() {
			// Need to Save the line if any labels are modified, moved, or hidden,
			// and always save if the line is visible.
			if (Visible == true) 
				return true;

			// Labels are shown by default, so turning them off is a change that has to be saved.
			if (ShowLabels == false)
				return true;

			// Labels that were moved or edited must also be saved even when the line is hidden.
			if (LabelIntercept.ShouldSerialize()
				|| LabelNumOfObs.ShouldSerialize()
				|| LabelR2.ShouldSerialize()
				|| LabelSlope.ShouldSerialize())

				return true;
			
			// Returning false means the line is at its defaults and can be left out of the file.
			return false;
		}

		/// <summary>
		/// Gets or sets the key to the parent DataSet which is associated with this RegressionLine 
		/// (used for serialization of multiple files).
		/// </summary>
		public string ParentDataSetKey {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return parentDataSet;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {parentDataSet = value;}
		}

		/// <summary>
		/// Holds the LineStyle this RegressionLine will use.
		/// </summary>
		public DataLineStyle LineStyleInfo {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return style;}

			// Pens are created on demand
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {style = value;}
			
		}

		/// <summary>
		/// Gets or sets the Max X(end) point of the regression line.
		/// </summary>
		public double MaxX {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return maxX;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {maxX = value;}
		}
		/// <summary>
		/// Gets or sets the Min X(start) point of the regression line.
		/// </summary>
		public double MinX {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return minX;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {minX = value;}
		}

		/// <summary>
		/// Gets or sets the Max Y(end) point of the regression line.
		/// </summary>
		public double MaxY {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return maxY;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {maxY = value;}
		}
		/// <summary>
		/// Gets or sets the Min Y(start) point of the regression line.
		/// </summary>
		public double MinY {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return minY;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {minY = value;}
		}

		#endregion

		#region Calculations & Draw
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CalculateBainSlope(int count, double sumX, double sumXSq, double sumY, double sumYSq, double sumXY)
		{
			// Calculate runs first because the doubling-rate slope needs the fresh slope and
			// intercept.
			Calculate(count, sumX, sumXSq, sumY, sumYSq,
				sumXY);

			// The doubling-rate slope is computed on a line fitted in log10 space. The difference
			// of the two fitted log10 values is turned into natural-log units and divided by the
			// number of doublings of X between minX and maxX; Exp then gives the factor Y grows by
			// per doubling of X. Example: slope 1, intercept 0, minX 1, maxX 100 gives 2·ln10 ≈
			// 4.605 over log2(100) ≈ 6.644, which is ln2, so the result is 2. minX and maxX must
			// be positive and different, or the logs or the division give NaN or infinity.
			bainSlope = Math.Log(10) * (slope * Math.Log10(maxX) + intercept) -
				Math.Log(10) * (slope * Math.Log10(minX) + intercept);

			bainSlope = bainSlope / ((Math.Log(maxX) - Math.Log(minX)) / Math.Log(2));
			bainSlope = Math.Exp(bainSlope);
		}

		/// <summary>
		/// Calculates all of the Regression data.
		/// </summary>
		/// <param name="count">The number of objects in this line.</param>
		/// <param name="sumX">Sum of all the 'X' values in the objects of this line.</param>
		/// <param name="sumXSq">Sum of all the 'X' values squared (X*X) in the objects of this line.</param>
		/// <param name="sumY">Sum of all the 'Y' values in the objects of this line.</param>
		/// <param name="sumYSq">Sum of all the 'Y' values squared (Y*Y) in the objects of this line.</param>
		/// <param name="sumXY">Sum of all the ('X' * 'Y') values in the objects of this line.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Calculate(int count, double sumX, double sumXSq, double sumY, double sumYSq, 
			double sumXY) 
		{
			double avgX, avgY, avgXY, avgXSq, avgYSq, numerator, denominator, rDenominator;

			// The count is kept as a double so the averages below use floating-point division. A
			// count of zero makes every average NaN and no exception is thrown.
			numberOfObs = count;

			avgX = sumX / numberOfObs;
			avgY = sumY / numberOfObs;
			avgXY = sumXY / numberOfObs;
			avgXSq = sumXSq / numberOfObs;
			avgYSq = sumYSq / numberOfObs;
				
			// Least-squares slope as covariance over variance, both from means. Example: points
			// (1,2),(2,4),(3,6) give avgXY 28/3 and avgX·avgY 8, so the numerator is 4/3. avgXSq
			// 14/3 minus 4 gives 2/3, so the slope is 2 and the intercept is 4 − 2·2 = 0.
			numerator = avgXY - (avgX * avgY);
			// This is zero when every X is equal, and then the slope becomes infinite or NaN.
			denominator = avgXSq - Math.Pow(avgX, 2);
			slope = numerator / denominator;
			intercept = avgY - (slope * avgX);

			// Standard deviations of X and Y. R² is (slope·sx/sy)², the squared correlation. In
			// the example, sy/sx = sqrt(8/3)/sqrt(2/3) = 2, so R² = (2/2)² = 1.
			rDenominator = Math.Sqrt(avgXSq - Math.Pow(avgX, 2));

			double denomForR2 = Math.Sqrt(avgYSq - Math.Pow(avgY, 2));
			r2 = Math.Pow((slope / (denomForR2/rDenominator)), 2);
		}

		/// <summary>
		/// Draws the regression line (if visible) to the image in the Graphics device.
		/// </summary>
		/// <param name="g">The graphics environment to use to draw.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Draw(Graphics g) {
			Pen p = null;

			if (visible == false)
				return;

			// GetPen is called on every draw and the pen is disposed afterwards, so no pen is kept
			// on the instance. This matches the note on LineStyleInfo.
			p = style.GetPen();

			try {
				line.Draw(g, p);
			}
			finally {
				if (p != null)
					p.Dispose();
			}
		}
		
		/// <summary>
		/// Draws all the labels the regression line supports onto the 
		/// supplied graphics environment.
		/// </summary>
		/// <param name="g">The graphics environment to use to draw.</param>
		/// <param name="labelsToDraw">If you wish to apply any additional constrictions 
		/// on what labels to display. </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DrawRegressionLabels(Graphics g, DrawLabelTypeEnum labelsToDraw) {
			
			// Labels are drawn only when the labels, the line and the inner line are all visible.
			// An invalid line hides its labels as well.
			if (labelsVisible == false || visible == false)
				return;

			if (line.Visible != true)
				return;

			// Labels are drawn in two passes, manual labels and the others, so callers can layer
			// them. Any other enum value draws nothing here.
			if (labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly) {
				// Only show 'manual' labels
				if (labelIntercept.IsManualLabel) {
					labelIntercept.Draw(g);
				}

				if (labelObs.IsManualLabel) {
					labelObs.Draw(g);
				}

				if (labelR2.IsManualLabel) {
					labelR2.Draw(g);
				}

				if (labelSlope.IsManualLabel == true) {
					labelSlope.Draw(g);
				}
			}
			else if (labelsToDraw == DrawLabelTypeEnum.DrawNotManualLabelsOnly)
			{
				// Only show labels that are not 'manual'
				if (!labelIntercept.IsManualLabel) {
					labelIntercept.Draw(g);
				}

				if (!labelObs.IsManualLabel) {
					labelObs.Draw(g);
				}

				if (!labelR2.IsManualLabel) {
					labelR2.Draw(g);
				}

				if (labelSlope.IsManualLabel != true) {
					labelSlope.Draw(g);
				}
			}
		}

		/// <summary>
		/// Set the X,Y start and end positions of the regression line.
		/// </summary>
		/// <param name="pt1">Start Position</param>
		/// <param name="pt2">End Position</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetPoints(PointF pt1, PointF pt2) {
			line.SetPoints(pt1, pt2);
		}

		/// <summary>
		/// Gets or sets the visibility of the regression line.
		/// </summary>
		public bool Visible {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return visible;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {visible = value;}
		}

		/// <summary>
		/// This is the inverse of the inner line's Visible flag. Marking the line invalid hides the
		/// drawn line while the Visible setting stays unchanged.
		/// </summary>
		public bool InvalidRegressionLine {
			//no line will be shown because line is invalid
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return !line.Visible;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {line.Visible = !(value);}
		}

		/// <summary>
		/// Bulk-sets the Label Text for the regression line.
		/// </summary>
		/// <param name="slopeNF">The NumberFormat 'skeleton' to apply to the Slope Label.</param>
		/// <param name="interceptNF">The NumberFormat 'skeleton' to apply to the Intercept Label.</param>
		/// <param name="useBainSlope">If the regression is calculated using the Log-Log method,
		/// should we use the Bain Slope as default?</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetLabelText(NumberFormat slopeNF, NumberFormat interceptNF, 
				bool useBainSlope) {
			
			if (!visible)
				return;

			// A label whose text the user changed is never overwritten, so edits survive
			// recalculation.
			if (!labelIntercept.IsTextChanged)
				labelIntercept.Text = (LabelInterceptText + interceptNF.FormattedString(intercept, true));

			if (!labelObs.IsTextChanged)
				labelObs.Text = LabelObsText + numberOfObs.ToString("#0");

			if (!labelR2.IsTextChanged)
				labelR2.Text = (LabelR2Text + r2.ToString("0.00"));

			// The slope label is handled last so that this early return cannot stop the other
			// labels from updating.
			if (labelSlope.IsTextChanged)
				return;

			// Use the doubling-rate slope only when CalculateBainSlope produced it, as in the
			// log-log case. Otherwise the plain slope is shown.
			if (useBainSlope == true) 
			{
				labelSlope.Text = LabelSlopeText +
					slopeNF.FormattedString(bainSlope, true);
			} else {
				labelSlope.Text = LabelSlopeText + slopeNF.FormattedString(slope, true);
			}
		}

		/// <summary>
		/// Gets or sets whether we should show the labels associated with this RegressionLine.
		/// </summary>
		public bool ShowLabels {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return labelsVisible;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {labelsVisible = value;}
		}

		/// <summary>
		/// Holds the Slope Label.
		/// </summary>
		public IWizLabel LabelSlope {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return labelSlope;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {labelSlope = value;}
		}

		/// <summary>
		/// Holds the R2 Label.
		/// </summary>
		public IWizLabel LabelR2 {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return labelR2;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {labelR2 = value;}
		}

		/// <summary>
		/// Holds the Num Of Obs. Label.
		/// </summary>
		public IWizLabel LabelNumOfObs {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return labelObs;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {labelObs = value;}
		}

		/// <summary>
		/// Holds the Intercept Label.
		/// </summary>
		public IWizLabel LabelIntercept {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return labelIntercept;}	
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {labelIntercept = value;}
		}

		/// <summary>
		/// Holds the Slope value.
		/// </summary>
		public double Slope {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return slope;}
		}

		/// <summary>
		/// Holds the Intercept value.
		/// </summary>
		public double Intercept {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return intercept;}
		}
		#endregion

		#region ISelectable Members
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetContextMenu() {
			Shell.Window.SetContextMenuFor(this, "Regression Menu");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DrawSelectionMarkers(Graphics g) {
			try {
				// Errors while drawing selection markers go to the shared drawing-error handler,
				// so they do not break the paint.
				if (visible && Selected != false)
					line.DrawSelectionMarkers(g);
			}
			catch (System.Exception e)
			{
				WizDrawingUtilities.DrawingError(e);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Contains(PointF pt) {
			Pen ghostPen;

			if (visible == false)
				return false;

			// Hit-testing uses the same pen as drawing, so a click counts anywhere on the line's
			// visible width. Measuring happens on the session's metafile graphics rather than on a
			// screen device.
			ghostPen = style.GetPen();
			try {
				// The finally block disposes the pen even when Contains throws.
				return line.Contains(pt, ghostPen, Session.MetafileGraphics.Graphics);
			}
			finally {
				if (ghostPen != null)
					ghostPen.Dispose();
			}
		}

		/// <summary>
		/// Selection state is kept on the inner line, which draws the markers.
		/// </summary>
		public bool Selected {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {return line.Selected;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {line.Selected = value;}
		}

		#endregion

		#region IMultiselectable Members
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IMultiselectableStyle GetMultiselectableStyle() {
			// A style wrapper is made around the current style object for editing several selected
			// items together.
			return new LineStyleMultiselect(LineStyleInfo);
		}

		#endregion
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static RegressionLine() {
			// Label prefixes are built once per process from the resource strings. Formatted
			// values are appended to them in SetLabelText.
			LabelInterceptText = String.Format("{0}: ", Resources.Intercept);
			
			LabelSlopeText = String.Format("{0}: ", Resources.Slope);
			
			LabelR2Text = String.Format("{0} = ", Resources.R);
			
			LabelObsText = String.Format("# {0}: ", Resources._of_Objs);
		}
	}
}
