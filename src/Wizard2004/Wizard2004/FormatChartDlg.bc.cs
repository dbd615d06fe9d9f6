/*
 * Fills the Format Chart dialog's option tabs from the chart policy held in m_chartPolicy, and
 * pushes later edits back into it. Each Initialize method tests which optional interface the
 * policy implements. If the interface is missing, the method removes that tab or hides that group
 * box; otherwise it loads the controls and adds a preview chart. The event handlers then write one
 * control value into the policy, call RecalculatePreviewChart and invalidate the matching preview,
 * so the preview follows every edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SYROREL.Utils.Debugging;

namespace Wizard2004
{
public partial class FormatChartDlg : System.Windows.Forms.Form
{
	#region Utility Methods

	#region Private Methods
	/// <summary>
	/// Sets up the General tab by showing only the group boxes that apply to the policy's
	/// interfaces. The frame group is hidden for Gantt and pie policies but shown for XY policies;
	/// because the XY test runs last, a policy that is both XY and pie or Gantt still shows the
	/// frame group.
	/// </summary>
	private void InitializeGeneralPage()
	{
		IChartStyle chartStyle = m_chartPolicy as IChartStyle;

		if  (chartStyle != null)
		{
			InitializeChartStylePage(chartStyle);
		}
		else
		{
			grpStyle.Visible = false;
		}

		if  (m_chartPolicy is IGanttChartPolicy) 
		{
			grpResources.Visible = true;
			// Moves the resources group to the top-left of the page, into the space other groups
			// would use.
			grpResources.Location = new Point(8, 16);
			grpChartFrame.Visible = false;
		}
		else
		{
			grpResources.Visible = false;
		}

		if (m_chartPolicy is IPieChart)
		{
			grpStartAngle.Visible = true;
			numStartAngle.Value = System.Convert.ToDecimal(((IPieChart)m_chartPolicy).StartAngle);
			grpChartFrame.Visible = false;
		}
		else
		{
			grpStartAngle.Visible = false;
		}
		
		if (m_chartPolicy is IXYChartPolicy)
		{
			grpChartFrame.Visible = true;
			// The handler is detached while Checked is loaded, so the initial value does not write
			// back into the layout or recalculate the preview; it is reattached afterwards.
			chkViewChartFrame.CheckedChanged -= new EventHandler(ViewChartFrame_CheckedChanged);
			chkViewChartFrame.Checked = ((IChartLayout)m_chartPolicy).ChartLayout.ViewChartFrame;
			chkViewChartFrame.CheckedChanged += new EventHandler(ViewChartFrame_CheckedChanged);
		}
		else
		{
			grpChartFrame.Visible = false;
		}

		// Warnings are silenced only while the preview thumbnail is built, and the previous mode
		// is put back afterwards instead of being forced to false.
		bool warningSilentModeStored = RuntimeUserMessage.WarningSilentMode;
		RuntimeUserMessage.WarningSilentMode = true;
		AddCorrelationCalibrationThumbnail(pnlGeneralPreview, chartGeneral, grpGeneralPreview);
		RuntimeUserMessage.WarningSilentMode = warningSilentModeStored;
	}
		
	/// <summary>
	/// Writes the frame checkbox into the policy's layout, then recalculates and redraws the
	/// General preview.
	/// </summary>
	private void ViewChartFrame_CheckedChanged(object b, System.EventArgs c)
	{
		((IChartLayout) m_chartPolicy).ChartLayout.ViewChartFrame  = chkViewChartFrame.Checked;
		m_chartPolicy.RecalculatePreviewChart();
		chartGeneral.InvalidateChart();
	}	
	
	/// <summary>
	/// Removes the regression tab when the policy has no regression lines; otherwise it binds the
	/// number-format editor and the four display checkboxes to the policy's current settings.
	/// </summary>
	private void InitializeRegressionPage()
	{
		IRegressionLines regressionLines = m_chartPolicy as IRegressionLines;

		if (regressionLines == null)
		{
			tcMain.TabPages.Remove(tabRegressionLines);
			return;
		}

		numberFormatCtrl.InitializeFormatEditor(regressionLines.RegressionNumberFormat, ref validator, ref formatHandler, true);

		chkIncludeEquationBox.Checked = regressionLines.IncludeR2;
		chkIncludeObjectCount.Checked = regressionLines.IncludeObjectCount;
		chkIncludeIntercept.Checked = regressionLines.IncludeIntercept;
		chkIncludeSlope.Checked = regressionLines.IncludeSlope;
	}

	/// <summary>
	/// A null ChartBorder means the chart has no border settings, so the Border tab is removed
	/// before any preview is built.
	/// </summary>
	public void InitializeBorderPage()
	{
		if (m_chartPolicy.ChartBorder == null) 
		{
			tcMain.TabPages.Remove(tabBorder);
			return;
		}

		AddCorrelationCalibrationThumbnail (pnlBorderPreview , chartBorder , grpBorderPreview);

		borderOptions.PreviewBackcolor = WizColor.FieldBackgroundColor.Color;
		borderOptions.Colors = WizColor.WizardColors;
		borderOptions.Border  = m_chartPolicy.ChartBorder;
		borderOptions.Enabled  = true;
	}
	
	private void BorderOptions_Changed(object b, System.EventArgs c)
	{
		// Stores a Clone of the editor's border rather than the editor's own instance, then
		// refreshes the border preview.
		m_chartPolicy.ChartBorder = (WizBorder) borderOptions.Border.Clone();
		m_chartPolicy.RecalculatePreviewChart();
		chartBorder.InvalidateChart();
	}
		
	private void InitializeNormativeBandPage()
	{
		INormativeBand normativeBand  = m_chartPolicy as INormativeBand;

		if (normativeBand == null) 
		{
			tcMain.TabPages.Remove(tabNormativeBand);
			return;
		}

		AddCorrelationCalibrationThumbnail (pnlNormativeBandPreview , chartNormativeBand  , grpNormativeBandPreview);
		
		// Uses the decimal constructor (lo, mid, hi, negative, scale): this is -0.5. The all -1
		// words with scale 0 give decimal.MaxValue, or MinValue when negative. So width is bounded
		// only below, and slope and intercept are effectively unbounded.
		numBandWidth.Minimum = new decimal(5, 0, 0, true, (byte)1);
		numBandWidth.Maximum = new decimal(-1, -1, -1, false, (byte)0);
		numSlope.Minimum = new decimal(-1, -1, -1, true, (byte)0);
		numSlope.Maximum = new decimal(-1, -1, -1, false, (byte)0);
		numIntercept.Minimum = new decimal(-1, -1, -1, true, (byte)0);
		numIntercept.Maximum = new decimal(-1, -1, -1, false, (byte)0);
		
		chkAutomaticBand.CheckedChanged -= new EventHandler(NormativeBandAutomatic_CheckedChanged);
		chkAutomaticBand.Checked = normativeBand.NormativeBand.Automatic; 
		chkAutomaticBand.CheckedChanged += new EventHandler(NormativeBandAutomatic_CheckedChanged);
		
		// Loads the band values only after Automatic is set, and then locks the three spin boxes
		// when the band is automatic.
		RecalculateNormativeBandParameters (normativeBand );
		
		numBandWidth.Enabled = !normativeBand.NormativeBand.Automatic;
		numSlope.Enabled = !normativeBand.NormativeBand.Automatic;
		numIntercept.Enabled = !normativeBand.NormativeBand.Automatic;
	}
				
	/// <summary>
	/// Toggling automatic mode enables manual entry only when automatic is off. When it turns on,
	/// the policy's recomputed width, slope and intercept are copied back into the spin boxes.
	/// </summary>
	private void NormativeBandAutomatic_CheckedChanged(object b, System.EventArgs c)
	{
		INormativeBand nBand = m_chartPolicy as INormativeBand;

		if (nBand == null) 
			return;

		nBand.NormativeBand.Automatic = chkAutomaticBand.Checked;
	
		numBandWidth.Enabled = !nBand.NormativeBand.Automatic;
		numSlope.Enabled = !nBand.NormativeBand.Automatic;
		numIntercept.Enabled = !nBand.NormativeBand.Automatic;
	
		m_chartPolicy.RecalculatePreviewChart();
		chartNormativeBand.InvalidateChart();
	
		if (nBand.NormativeBand.Automatic)
		{
			RecalculateNormativeBandParameters (nBand);
		}
	}

	private void RecalculateNormativeBandParameters(INormativeBand nBand)
	{
		// The value handlers are attached only around these assignments. Each assignment that
		// changes a spin box runs its handler, which writes the rounded value into the band and
		// redraws the preview. The finally block detaches them again even if a conversion throws.
		numSlope.ValueChanged += new EventHandler(NormativeBandSlope_ValueChanged);
		numIntercept.ValueChanged += new EventHandler(NormativeBandIntercept_ValueChanged);
		numBandWidth.ValueChanged += new EventHandler(NormativeBandWidth_ValueChanged);

		try 
		{
			// Rounds to two places for display; a width of 1.2345 becomes 1.23, and that rounded
			// value is what a handler writes back.
			numBandWidth.Value = Math.Round(System.Convert.ToDecimal(nBand.NormativeBand.Width),2) ;
			numIntercept.Value = Math.Round(Convert.ToDecimal(nBand.NormativeBand.Intercept), 2);
			numSlope.Value = Math.Round(Convert.ToDecimal(nBand.NormativeBand.Slope), 2);
		}
		finally 
		{
			numSlope.ValueChanged  -= new EventHandler(NormativeBandSlope_ValueChanged);
			numIntercept.ValueChanged -= new EventHandler(NormativeBandIntercept_ValueChanged);
			numBandWidth.ValueChanged -= new EventHandler(NormativeBandWidth_ValueChanged);
		}
	}

	/// <summary>
	/// The slope, intercept and width handlers each convert one spin box value to double, store it
	/// in the band, and refresh the band preview.
	/// </summary>
	private void NormativeBandSlope_ValueChanged(object b, System.EventArgs c)
	{
		INormativeBand nBand = m_chartPolicy as INormativeBand;

		if (nBand == null) 
			return;

		double slope = System.Convert.ToDouble(numSlope.Value);
		nBand.NormativeBand.Slope  = slope;
	
		m_chartPolicy.RecalculatePreviewChart();
		chartNormativeBand.InvalidateChart();
	}

	private void NormativeBandIntercept_ValueChanged(object b, System.EventArgs c)
	{
		INormativeBand nBand = m_chartPolicy as INormativeBand;
	
		if (nBand == null) 
			return;
		
		double intercept = System.Convert.ToDouble(numIntercept.Value);
		
		nBand.NormativeBand.Intercept  = intercept;
		
		m_chartPolicy.RecalculatePreviewChart();
		chartNormativeBand.InvalidateChart();
	}

	private void NormativeBandWidth_ValueChanged(object b, System.EventArgs c)
	{
		INormativeBand nBand = m_chartPolicy as INormativeBand;
	
		if (nBand == null) 
			return;
		
		double width = Convert.ToDouble(numBandWidth.Value);
	
		nBand.NormativeBand.Width = width;
		
		m_chartPolicy.RecalculatePreviewChart();
		chartNormativeBand.InvalidateChart();
	}

	private void InitializeQuadrantLinesPage()
	{
		IQuadrantLines quadrantLines = m_chartPolicy as IQuadrantLines;

		if (quadrantLines == null) 
		{
			tcMain.TabPages.Remove(tabQuadrantLines);
			return;
		}

		// Growth-growth policies get no quadrant tab even though they implement IQuadrantLines.
		if (quadrantLines is IGrowthGrowth)
		{
			tcMain.TabPages.Remove(tabQuadrantLines);
			return;
		}

		AddCorrelationCalibrationThumbnail (pnlQuadrantLinesPreview , chartQuadrantLines  , grpQuadrantLinesPreview);

		// Detaches the value handlers while the ranges and values are loaded, so these setup
		// assignments do not write into the policy. The outer finally attaches them whatever
		// happens.
		numHorizontalLineValue.ValueChanged -= new EventHandler(HorizontalLineValue_ValueChanged);
		numVerticalLineValue.ValueChanged -= new EventHandler(VerticalLineValue_ValueChanged);
				
		try 
		{
			try 
			{
				// Spin box ranges come from the axis extents. The steps are 0.5 (decimal 5 at
				// scale 1), shown with two decimal places.
				numHorizontalLineValue.Maximum = System.Convert.ToDecimal(((IXYChartPolicy) quadrantLines).YAxisMaxValue);
				numHorizontalLineValue.Minimum = System.Convert.ToDecimal(((IXYChartPolicy) quadrantLines).YAxisMinValue);
				numHorizontalLineValue.DecimalPlaces = 2;
				numHorizontalLineValue.Increment = new decimal(5, 0, 0, false, (byte) 1);
		
				numVerticalLineValue.Maximum = System.Convert.ToDecimal(((IXYChartPolicy) quadrantLines).XAxisMaxValue);
				numVerticalLineValue.Minimum = System.Convert.ToDecimal(((IXYChartPolicy) quadrantLines).XAxisMinValue);
				numVerticalLineValue.DecimalPlaces = 2;
				numVerticalLineValue.Increment = new decimal(5, 0, 0, false, (byte) 1);
		
				// A stored line is kept only if it is visible and lies within the axis range,
				// which also keeps Value inside Minimum and Maximum. Otherwise the line is hidden
				// and the box is centred instead; for an axis from 0 to 10 that is 0 + (10 - 0) /
				// 2 = 5.
				if (quadrantLines.VerticalLineVisible && quadrantLines.VerticalLineValue <= ((IXYChartPolicy) quadrantLines).XAxisMaxValue && quadrantLines.VerticalLineValue >= ((IXYChartPolicy) quadrantLines).XAxisMinValue)
				{
					numVerticalLineValue.Value = System.Convert.ToDecimal(quadrantLines.VerticalLineValue);
				}
				else
				{
					quadrantLines.VerticalLineVisible  = false;
		
					numVerticalLineValue.Value = numVerticalLineValue.Minimum + (numVerticalLineValue.Maximum - numVerticalLineValue.Minimum) / 2;
				}
		
				if (quadrantLines.HorizontalLineVisible && quadrantLines.HorizontalLineValue <= ((IXYChartPolicy) quadrantLines).YAxisMaxValue && quadrantLines.HorizontalLineValue  >= ((IXYChartPolicy) quadrantLines).YAxisMinValue)
				{
					numHorizontalLineValue.Value = System.Convert.ToDecimal(quadrantLines.HorizontalLineValue);
				}
				else
				{
					quadrantLines.HorizontalLineVisible  = false;
		
					numHorizontalLineValue.Value = numHorizontalLineValue.Minimum + (numHorizontalLineValue.Maximum - numHorizontalLineValue.Minimum) / 2; 
				}
		
				// The checkboxes are set after any hiding above, so they show the corrected
				// visibility.
				chkHorizontalLineVisible.Checked = quadrantLines.HorizontalLineVisible;
		
				chkVerticalLineVisible.Checked = quadrantLines.VerticalLineVisible; 
			}	
			catch (Exception ex) 
			{
				// A failure while loading is logged with the form name and the setup stops. The
				// finally block still reattaches the handlers.
				Logger.LogError (Name + StringTable.Decoder.Get(386482), ex);
			}
		}
		finally
		{
			numHorizontalLineValue.ValueChanged += new EventHandler(HorizontalLineValue_ValueChanged);
			numVerticalLineValue.ValueChanged += new EventHandler(VerticalLineValue_ValueChanged);
		}
	}

	private void HorizontalLineVisible_CheckedChanged(object b, System.EventArgs c)
	{
		IQuadrantLines quadrantLines = m_chartPolicy as IQuadrantLines;

		if (quadrantLines == null) 
			return;

		// Commits the spin box value before changing visibility, so a line that is switched on
		// appears at the value shown, not at an older stored one.
		quadrantLines.HorizontalLineValue  = System.Convert.ToDouble(numHorizontalLineValue.Value);
		quadrantLines.HorizontalLineVisible = chkHorizontalLineVisible.Checked;
		m_chartPolicy.RecalculatePreviewChart();

		chartQuadrantLines.InvalidateChart();
	}
	
	private void VerticalLineVisible_CheckedChanged(object b, System.EventArgs c)
	{
		IQuadrantLines quadrantLines = m_chartPolicy as IQuadrantLines;
	
		if (quadrantLines == null) 
			return;

		quadrantLines.VerticalLineValue = System.Convert.ToDouble(numVerticalLineValue.Value);
		quadrantLines.VerticalLineVisible = chkVerticalLineVisible.Checked;
		m_chartPolicy.RecalculatePreviewChart();

		chartQuadrantLines.InvalidateChart();
	}
	
	/// <summary>
	/// Updates only the line position, leaving visibility as it was, then redraws the quadrant
	/// preview.
	/// </summary>
	private void HorizontalLineValue_ValueChanged(object b, System.EventArgs c)
	{
		IQuadrantLines quadrantLines = m_chartPolicy as IQuadrantLines;
	
		if (quadrantLines == null) 
			return;
	
		quadrantLines.HorizontalLineValue = System.Convert.ToDouble(numHorizontalLineValue.Value);	
		m_chartPolicy.RecalculatePreviewChart();	

		chartQuadrantLines.InvalidateChart();
	}

	private void VerticalLineValue_ValueChanged(object b, System.EventArgs c)
	{
		IQuadrantLines quadrantLines = m_chartPolicy as IQuadrantLines;
	
		if (quadrantLines == null) 
			return;
	
		quadrantLines.VerticalLineValue = System.Convert.ToDouble(numVerticalLineValue.Value);
		m_chartPolicy.RecalculatePreviewChart();	

		chartQuadrantLines.InvalidateChart();
	}
	#endregion

	#endregion	
}
}
