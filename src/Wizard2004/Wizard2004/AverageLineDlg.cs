/*
 * A modal WinForms dialog that edits a clone of an AverageLine: the line's style, its label text,
 * whether its value is calculated or typed, the Y axis it sits on, and its value number format.
 * The constructor loads the clone into the controls. Event handlers keep the preview panel, the
 * value box and the number format in step as the user edits. OnAddClicked validates the form
 * through FormIsValid, writes every control back into the clone and sets DialogResult to OK, after
 * which the caller reads the result from GetSelectedLine.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	public partial class AverageLineDlg : Form
	{
		#region Private Fields

		/// <summary>
		/// Working copy edited by the dialog; the caller's line is only changed if it takes this
		/// copy back from GetSelectedLine.
		/// </summary>
		private AverageLine			m_averageLine;
		/// <summary>
		/// Limits used by FormIsValid and OnAxisChanged; they stay 0 when the matching axis
		/// argument is null.
		/// </summary>
		private double m_yAxisMaximumScaleValue;
		private double m_yAxisMinimumScaleValue;
		private double m_y2AxisMaximumScaleValue;
		private double m_y2AxisMinimumScaleValue;
		/// <summary>
		/// Value currently shown in valueTextBox, either typed or from GetCalculatedValue;
		/// OnAddClicked stores it when the calculated option is checked.
		/// </summary>
		private double curentValueOfXAxis;
		private IChartPolicy m_chart;
		private bool m_hasY2Axis;
		NumberFormat m_customNumberFormat;
		private SortedList m_currencies;
		private SortedList m_units;
		private bool m_NumberFormatter;
		/// <summary>
		/// While true, control change events coming from programmatic setup do not repaint the
		/// preview; the constructor and OnDefaultsClicked set it around their bulk updates.
		/// </summary>
		private bool m_doingPreviewRedraw;
		private bool m_supportsCalculation;
		/// <summary>
		/// True only if the line was opened as a calculated line on Y (or Y2). OnAxisChanged uses
		/// these so that moving back to that axis still offers calculation, even when
		/// ChartHasCalculatedLine reports one there.
		/// </summary>
		private bool m_useCalY;
		private bool m_useCalY2;
		/// <summary>
		/// Both hold the axis the line had when the dialog opened; OnAddClicked compares against
		/// them.
		/// </summary>
		private DimensionEnum m_CurrentYAxis;
		private DimensionEnum m_NewYAxis;
		#endregion

		#region Construction and Destruction

		/// <summary>
		/// Edits a copy of the line; GetSelectedLine returns the copy after OK. The value limits
		/// come from the axes the line can be placed on.
		/// </summary>
		public AverageLineDlg(IChartPolicy chart, LinearAxis yAxis, LinearAxis y2Axis, AverageLine line, bool hasY2Axis)
		{
			InitializeComponent();
			OnInitializeStrings();
			m_chart = chart;
			m_averageLine = (AverageLine)line.Clone();
			m_hasY2Axis = hasY2Axis;
			if (yAxis != null)
			{
				m_yAxisMaximumScaleValue = yAxis.MaxValue;
				m_yAxisMinimumScaleValue = yAxis.MinValue;
			}
			if (y2Axis != null)
			{
				m_y2AxisMaximumScaleValue = y2Axis.MaxValue;
				m_y2AxisMinimumScaleValue = y2Axis.MinValue;
			}
			// m_CurrentYAxis and m_NewYAxis are never changed after this point, so both keep the
			// opening axis.
			m_CurrentYAxis = m_NewYAxis = m_averageLine.YAxis;
			m_useCalY = m_averageLine.YAxis == DimensionEnum.YAxis && m_averageLine.LineStatus == AdornmentLineStatus.NotSet;
			m_useCalY2 = m_averageLine.YAxis == DimensionEnum.YAxis2 && m_averageLine.LineStatus == AdornmentLineStatus.NotSet;
			m_supportsCalculation = AverageLine.ChartSupportCalculation(chart);
			curentValueOfXAxis = m_averageLine.Value;

			// Suppresses preview invalidation while the controls below raise their change events.
			m_doingPreviewRedraw = true;
			colorComboBox.Colors = WizColor.WizardColors;
			colorComboBox.SelectedColor = m_averageLine.Color;
			lineStyleComboBox.SetLineColor(m_averageLine.Color.Color);
			lineStyleComboBox.SelectedItem = m_averageLine.LineDashStyle;
			widthUpDown.Value = LineStyle.GetWidthInPoints(m_averageLine.LineWidth);
			labelTextBox.Text = m_averageLine.Title;
			titleAndValueRadioButton.Checked = m_averageLine.TitleInLabelText && m_averageLine.ValueInLabelText;
			titleOnlyRadioButton.Checked = m_averageLine.TitleInLabelText && !m_averageLine.ValueInLabelText;
			valueOnlyRadioButton.Checked = !m_averageLine.TitleInLabelText;
			valueTextBox.Text = curentValueOfXAxis.ToString();
			calculatedValueRadioButton.Enabled = m_supportsCalculation;
			calculatedValueRadioButton.Checked = m_supportsCalculation && m_averageLine.LineStatus == AdornmentLineStatus.NotSet;
			userValueRadioButton.Checked = !calculatedValueRadioButton.Checked;
			valueTextBox.Enabled = userValueRadioButton.Checked;
			PopulateAxisCombo(hasY2Axis);
			// Setting the selection raises OnAxisChanged, which returns at once because the item
			// matches the clone's own YAxis.
			axisComboBox.SelectedItem = EnumHelper.GetDescriptionString(m_averageLine.YAxis);

			m_NumberFormatter = m_averageLine.NumberFormatFollowsDefaults;
			// A line that follows defaults, or has no format of its own, starts from a clone of
			// its axis's format, so edits in the editor never touch the chart axis object.
			if (m_NumberFormatter || m_averageLine.ValueNumberFormat == null)
				m_customNumberFormat = (NumberFormat)(m_averageLine.YAxis == DimensionEnum.YAxis2 ? (m_chart as ILinearY2Axis).Y2Axis.NumberFormat : (m_chart as ILinearYAxis).YAxis.NumberFormat).Clone();
			else
				m_customNumberFormat = (NumberFormat)m_averageLine.ValueNumberFormat.Clone();
			// The editor may assign m_units and m_currencies through ref; OnAddClicked later
			// passes them to NumberFormat.AddNewUnitsAndCurrencies.
			numberFormatEditor.InitializeFormatEditor(m_customNumberFormat, ref m_units, ref m_currencies, true);
			m_doingPreviewRedraw = false;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
	
		#region Public Methods

		public WizardColors Colors 
		{
			get
			{
				return colorComboBox.Colors;
			}
			set
			{
				colorComboBox.Colors = value;
			}
		}

		private void OnInitializeStrings()
		{
			Text = WizardResourceManager.String(301202);	 //Average Line

			lineStyleGroupBox.Text = WizardResourceManager.String(301234);	// Line Style

			lineTypeLabel.Text = WizardResourceManager.String(301302);
		
			styleLabel.Text = WizardResourceManager.String(301352);

			colorLabel.Text = WizardResourceManager.String(301404);	// Color

			widthLabel.Text = WizardResourceManager.String(301456);	// Width

			addButton.Text = WizardResourceManager.String(301516);	// Add

			closeButton.Text = WizardResourceManager.String(301536);	// Close

			calculatedValueRadioButton.Text = WizardResourceManager.String(301564);
			userValueRadioButton.Text = WizardResourceManager.String(301640);
		}
		#endregion


		#region WizardDialog 
		/// <summary>
		/// Returns the edited clone; it only holds the user's changes after OnAddClicked ran.
		/// </summary>
		public AverageLine GetSelectedLine()
		{
			return m_averageLine;
		}
		#endregion

		#region Event Handler
		/// <summary>
		/// Checks run in order: a title-only label needs text, the value needs text and must parse
		/// as a float, then it must lie within the chosen axis's range. Example: Y range 0..100 and
		/// text "150" shows the over-maximum message and returns false. The value box is checked
		/// even when the calculated option is selected, because it then holds the calculated
		/// number.
		/// </summary>
		private bool FormIsValid()
		{
			bool reuslt = false;

			try 
			{
				labelTextBox.Text.ToString().Trim();
				if ( titleOnlyRadioButton.Checked && labelTextBox.Text.ToString().Length == 0 )
				{
					RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String(301392));
					reuslt = false;
				}
				else
				{
					valueTextBox.Text.ToString().Trim();
					if  ( valueTextBox.Text.ToString().Length == 0 )
					{
						RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String(301562));
						reuslt = false;
					}
					else  if  (!this.IsNumeric(valueTextBox.Text.ToString()))
					{
						// No assignment here, so the result stays false.
						RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String(301884));
					}
					else if ( (string) axisComboBox.SelectedItem == EnumHelper.GetDescriptionString(DimensionEnum.YAxis) )
					{
						if ( Convert.ToSingle(valueTextBox.Text.ToString()) > m_yAxisMaximumScaleValue )
						{
							RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String(301944));
							reuslt = false;
						}
						else if ( Convert.ToSingle(valueTextBox.Text.ToString()) < m_yAxisMinimumScaleValue)
						{	
							RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String(301866));
							reuslt = false;
						}
						else
							reuslt = true;

					}
					else if ( m_hasY2Axis )
					{
						// Reached only when the selection is not the Y axis; without a Y2 axis the
						// value is accepted with no range check.
						if (Convert.ToSingle(valueTextBox.Text.ToString()) > m_y2AxisMaximumScaleValue)
						{
							RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String(301868));
							reuslt = false;
						}
						else if ( Convert.ToSingle(valueTextBox.Text.ToString()) < m_y2AxisMinimumScaleValue)
						{
							RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String(301886));
							reuslt = false;
						}
						else
							reuslt = true;
					}
					else
						reuslt = true;
			
				}

			}
			catch ( Exception )
			{
				// Any exception during validation, for example from Convert.ToSingle, shows a
				// general message and rejects the form.
				RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String(301898));							
				reuslt = false;
			}
			return reuslt;
		}
		
		public bool IsNumeric( string str )
		{
			bool res = false;
			try
			{
				System.Convert.ToSingle ( str );
				res = true;
			}
			catch ( Exception )
			{
				res = false;
			}
			return res;
		}

		private void OnDialogLoad(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// Nothing is written to the clone unless FormIsValid passes.
		/// </summary>
		private void OnAddClicked(object sender, System.EventArgs e)
		{
			if ( !this.FormIsValid() )
				return;

			m_averageLine.Title = labelTextBox.Text.ToString();
			m_averageLine.Color = colorComboBox.SelectedColor;
			m_averageLine.LineDashStyle = (DashStyle) lineStyleComboBox.SelectedItem;
			// The up/down control is in points; the line stores himetric units.
			m_averageLine.LineWidth = (float) widthUpDown.Value * WizDrawingUtilities.HimetricsPerPoint;
		
			m_averageLine.YAxis = (DimensionEnum) Enum.Parse(typeof(DimensionEnum), 
				EnumHelper.GetEnumValue(typeof(DimensionEnum), (string) axisComboBox.SelectedItem));

			// If the user switched axes and came back, this resets OldYAxis, which OnAxisChanged
			// changed on each switch, to the axis the line had on opening.
			if ( m_CurrentYAxis == m_averageLine.YAxis )
				m_averageLine.OldYAxis = m_NewYAxis;
			

			if ( calculatedValueRadioButton.Checked)
			{
				m_averageLine.LineStatus = AdornmentLineStatus.NotSet;
				// Uses the last calculated value, or the line's opening value if no recalculation
				// happened.
				m_averageLine.Value = Convert.ToDouble(curentValueOfXAxis);
			}
			else
			{
				m_averageLine.LineStatus = AdornmentLineStatus.UserSet;
				m_averageLine.Value = Convert.ToDouble(valueTextBox.Text);
			}

			m_averageLine.TitleInLabelText = titleAndValueRadioButton.Checked || titleOnlyRadioButton.Checked;
			m_averageLine.ValueInLabelText = titleAndValueRadioButton.Checked || valueOnlyRadioButton.Checked ;
			m_averageLine.NumberFormatFollowsDefaults = m_NumberFormatter;

			// A custom format is stored as a clone. Otherwise the line gets a fresh clone of the
			// current axis's format.
			if (!m_averageLine.NumberFormatFollowsDefaults)
			{
				m_averageLine.ValueNumberFormat =  (NumberFormat)m_customNumberFormat.Clone();
			}
			else
			{
				if (m_averageLine.YAxis == DimensionEnum.YAxis2)
					m_averageLine.ValueNumberFormat = (NumberFormat)(m_chart as ILinearY2Axis).Y2Axis.NumberFormat.Clone();
				else
					m_averageLine.ValueNumberFormat = (NumberFormat)(m_chart as ILinearYAxis).YAxis.NumberFormat.Clone();

			}

			NumberFormat.AddNewUnitsAndCurrencies(m_units, m_currencies);
			// Closes the modal dialog with OK.
			DialogResult = DialogResult.OK;

			OnClick(e);
		}

		/// <summary>
		/// Adds an entry only for axes with plotted data, and Y2 only when hasTwoAxis is true. The
		/// combo is enabled only when both entries are present.
		/// </summary>
		public void PopulateAxisCombo(bool hasTwoAxis)
		{
			if ( (m_chart as ILinearYAxis).YAxis.HasDataPlotted )
				axisComboBox.Items.Add(EnumHelper.GetDescriptionString(DimensionEnum.YAxis));
		
			if ( hasTwoAxis && (m_chart as ILinearY2Axis).Y2Axis.HasDataPlotted )
			{
				axisComboBox.Items.Add(EnumHelper.GetDescriptionString(DimensionEnum.YAxis2));
			}
		
			axisComboBox.Enabled = axisComboBox.Items.Count>1;
		}


		private void OnColorChanged(object sender, System.EventArgs e) {
			if ( m_doingPreviewRedraw)
				return;
			lineStyleComboBox.SetLineColor(colorComboBox.SelectedColor.Color);
			previewPanel.Invalidate();
		}

		private void OnHelpRequested(object sender, HelpEventArgs hlpevent) {
			try
			{
				// The form's Tag is used as the help topic id. A failed conversion or display is
				// ignored, and the event is always marked handled.
				SessionUI.ShowHelpTopic (this, Convert.ToInt32(Tag));
			}
			catch
			{
			}
			finally
			{
				hlpevent.Handled = true;
			}
		}

		private void OnUserValueClicked(object sender, System.EventArgs e) {
			valueTextBox.Enabled = true;
		}

		private void OnCalculatedValueClicked(object sender, System.EventArgs e) {
			// Calculation uses the clone's current YAxis, so the result follows the most recent
			// axis change.
			curentValueOfXAxis = m_averageLine.GetCalculatedValue(m_chart);

			valueTextBox.Enabled = false;
			valueTextBox.Text = string.Format("{0:G}", curentValueOfXAxis);
		}

		private void OnAxisChanged(object sender, System.EventArgs e) 
		{
			// Returns early when the selection already matches the line, which includes the
			// constructor's initial selection.
			if (m_averageLine.YAxis == (DimensionEnum) Enum.Parse(typeof(DimensionEnum), 
				EnumHelper.GetEnumValue(typeof(DimensionEnum), (string) axisComboBox.SelectedItem)))
				return;

			double temp;
			// An unparseable value aborts the switch with a message, leaving the clone's YAxis and
			// OldYAxis unchanged.
			if (!double.TryParse(valueTextBox.Text, out temp))
			{
				RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String(301190));
				return;
			}
			curentValueOfXAxis = temp;

			m_averageLine.OldYAxis = m_averageLine.YAxis;
			m_averageLine.YAxis = (DimensionEnum) Enum.Parse(typeof(DimensionEnum), 
				EnumHelper.GetEnumValue(typeof(DimensionEnum), (string)axisComboBox.SelectedItem));

			// Calculation is allowed when the chart supports it and has no calculated line on the
			// new axis, or when this line was opened as calculated on that axis.
			m_supportsCalculation = ( (m_chart as IAverageLines).ChartHasCalculatedLine(m_averageLine.YAxis) == false && AverageLine.ChartSupportCalculation(m_chart) )
				|| ( m_averageLine.YAxis == DimensionEnum.YAxis ? m_useCalY : m_useCalY2 );
			calculatedValueRadioButton.Enabled = m_supportsCalculation;

			// Forces the typed-value option only when calculation was selected but is no longer
			// allowed.
			if (!userValueRadioButton.Checked)
				userValueRadioButton.Checked = calculatedValueRadioButton.Checked && !m_supportsCalculation;

			// A still-valid calculated line gets a value recalculated for its new axis.
			if ( calculatedValueRadioButton.Enabled && calculatedValueRadioButton.Checked )
			{
				curentValueOfXAxis = m_averageLine.GetCalculatedValue(m_chart);
				valueTextBox.Text = string.Format("{0:G}", curentValueOfXAxis);
			}
			else if ( m_averageLine.YAxis == DimensionEnum.YAxis2 && m_chart is ILinearY2Axis &&
				(curentValueOfXAxis > m_y2AxisMaximumScaleValue || 
				curentValueOfXAxis < m_y2AxisMinimumScaleValue) )
			{
				// The value is outside the new axis's range, for example 50 moved to a Y2 axis
				// spanning 0..10. It is replaced by a calculated value when allowed, otherwise by
				// the axis's next average line value, and the line becomes user-set.
				if(m_supportsCalculation)
					curentValueOfXAxis = m_averageLine.GetCalculatedValue(m_chart);
				else
					curentValueOfXAxis = ((m_chart as ILinearY2Axis).Y2Axis as LinearAxis).CalculateNextAverageLineValue();

				valueTextBox.Text = string.Format("{0:G}", curentValueOfXAxis);
				userValueRadioButton.Checked = true;
				valueTextBox.Enabled = true;
			}
			else if ( m_averageLine.YAxis == DimensionEnum.YAxis && m_chart is ILinearYAxis &&
				((curentValueOfXAxis > m_yAxisMaximumScaleValue) || (curentValueOfXAxis < m_yAxisMinimumScaleValue)) )
			{
				if(m_supportsCalculation)
					curentValueOfXAxis = m_averageLine.GetCalculatedValue(m_chart);
				else
					curentValueOfXAxis = (m_chart as ILinearYAxis).YAxis.CalculateNextAverageLineValue();

				valueTextBox.Text = string.Format("{0:G}", curentValueOfXAxis);
				userValueRadioButton.Checked = true;
				valueTextBox.Enabled = true;
			}
			else
			{
				// An in-range value is kept as it is, and the line becomes user-set.
				valueTextBox.Text = string.Format("{0:G}", curentValueOfXAxis);
				userValueRadioButton.Checked = true;
				valueTextBox.Enabled = true;
			}

			// A line that follows defaults takes the new axis's number format. A custom format is
			// left as it is.
			if (m_NumberFormatter == true)
			{
				if ( m_averageLine.YAxis == DimensionEnum.YAxis2 )
					m_customNumberFormat = (NumberFormat)(m_chart as ILinearY2Axis).Y2Axis.NumberFormat.Clone();
				else
					m_customNumberFormat = (NumberFormat)(m_chart as ILinearYAxis).YAxis.NumberFormat.Clone();

				numberFormatEditor.RefreshNumberFormat((NumberFormat)m_customNumberFormat, true);
			}
		}

		/// <summary>
		/// Any edit in the format editor makes the format custom, so OnAddClicked stores the clone
		/// instead of following the axis.
		/// </summary>
		private void OnNumberFormatChanged(object sender, System.EventArgs e) {
			m_NumberFormatter = false;
			m_customNumberFormat = (NumberFormat)numberFormatEditor.NumberFormat.Clone();
		}

		private void OnLineStyleChanged(object sender, System.EventArgs e) {
			if ( !m_doingPreviewRedraw)
				previewPanel.Invalidate();
		}

		private void OnWidthChanged(object sender, System.EventArgs e) {
			if ( !m_doingPreviewRedraw)
				previewPanel.Invalidate();
		}

		/// <summary>
		/// Restores the default style, a title-and-value label and the axis number format. Redraw
		/// is suppressed during the updates and done once at the end.
		/// </summary>
		private void OnDefaultsClicked(object sender, System.EventArgs e) {
			m_doingPreviewRedraw = true;
			colorComboBox.SelectedColor = WizColor.FieldColor;
			lineStyleComboBox.SetLineColor(colorComboBox.SelectedColor.Color);
			lineStyleComboBox.SelectedItem = m_averageLine.DefaultLineDashStyle();
			widthUpDown.Value = LineStyle.GetWidthInPoints(m_averageLine.DefaultLineWidth());
			titleAndValueRadioButton.Checked = true;
			if (m_averageLine.YAxis == DimensionEnum.YAxis2)
				m_customNumberFormat = (NumberFormat)(m_chart as ILinearY2Axis).Y2Axis.NumberFormat.Clone();
			else
				m_customNumberFormat = (NumberFormat)(m_chart as ILinearYAxis).YAxis.NumberFormat.Clone();

			numberFormatEditor.RefreshNumberFormat((NumberFormat)m_customNumberFormat, true);
			// Set after RefreshNumberFormat, so the line ends up following defaults even if the
			// refresh raised the format change event.
			m_NumberFormatter = true;
			m_doingPreviewRedraw = false;
			previewPanel.Invalidate();
		}

		private void OnPreviewPaint(object sender, System.Windows.Forms.PaintEventArgs e) {
			// The bounds are divided by the same 0.05 factor used in ScaleTransform below, so they
			// still cover the panel. Example: a 100-pixel-wide panel gives a 2000-unit rectangle,
			// drawn back at 100 pixels.
			System.Drawing.RectangleF bounds = new System.Drawing.RectangleF(previewPanel.ClientRectangle.X, previewPanel.ClientRectangle.Y, previewPanel.ClientSize.Width / 0.05f, previewPanel.ClientSize.Height / 0.05f);

			e.Graphics.ScaleTransform(0.05f,
									  0.05f);
			// Pen width is computed in himetric units like the stored line width, so the 0.05
			// scale maps it to device size. The pen is disposed after drawing.
			using ( Pen pen = m_averageLine.GetPen((DashStyle) lineStyleComboBox.SelectedItem, colorComboBox.SelectedColor, (float)widthUpDown.Value * WizDrawingUtilities.HimetricsPerPoint) )
			m_averageLine.DrawPreview(e.Graphics, bounds, pen);
		}

		private void OnTitleOnlyCheckedChanged(object sender, System.EventArgs e) {
			if ( m_doingPreviewRedraw)
				return;
		}

		#endregion
	}
}
