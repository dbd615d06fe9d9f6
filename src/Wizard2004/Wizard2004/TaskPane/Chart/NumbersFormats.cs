/*
 * Backs a chart task-pane panel that lists the chart's numeric labels by localized name, lets the
 * user edit the number format of one or many of them at once, and sets power-of-ten data scales
 * for the axes. Each grid row's Name is the key into the formats list. Selecting rows merges their
 * NumberFormat objects into one merged format, which the format editor presenter shows. An edit
 * from that presenter is written back into every selected format, and their samples are refreshed.
 * Scale spinners rescale axis bounds before storing the new power. Every handler except the
 * settings one returns early while initializing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Wizard2004.Properties;
using Microsoft.VisualBasic;
using System.Collections.Generic;

namespace Wizard2004.TaskPane.Chart
{
	public partial class NumbersFormats : BaseValueChangedControl
	{

		#region Constants

		#region Item name

		/// <summary>
		/// Prefix for the second-Y-axis variants below. The combined strings are the grid's Name
		/// values and the format keys, so the name checks in LoadSelectedNumberFormats depend on
		/// them exactly.
		/// </summary>
		public static string Y2 = "2Y ";
		/// <summary>
		/// These static fields read Resources once, at type initialization, so their text follows
		/// the culture active at that moment.
		/// </summary>
		public static string BarTotals = Resources.Bar_Totals;
		public static string BarTotalsY2 = Y2 + Resources.Bar_Totals;
		public static string GrandTotal = Resources.Grand_Total;
		public static string XAxis = Resources.X_Axis;
		public static string YAxis = Resources.Y_Axis;
		public static string Y2Axis = Resources._2Y_Axis;
		public static string SegmentValues = Resources.Segment_Values;
		public static string SegmentValuesY2 = Y2 + Resources.Segment_Values;
		public static string SegmentPercentValues = Resources.Segment_Percent_Values;
		public static string SegmentPercentValuesY2 = Y2 + Resources.Segment_Percent_Values;
		public static string LineSeriesValues = Resources.Line_Series + " #";
		public static string LineSeriesValuesY2 = Y2 + Resources.Line_Series + " #";
		public static string NeLineLineValues = Resources.Net_Line_Series;
		public static string NeLineLineValuesY2 = Y2 + Resources.Net_Line_Series;
		public static string RefBubble = Resources.Reference_Bubble;
		public static string RegressionLine = Resources.Regression_Line_Slope;
		public static string GrowthLines = Resources.Growth_Lines;
		public static string GrowthLinesPercent = Resources.Growth_Lines_Percent;
		public static string DataTable = Resources.Data_Rows_Columns;
		public static string BarComparison = Resources.Bar_Comparison_Lines;
		public static string BarComparisonPercent = Resources.Bar_Comparison_Lines_Percent;
		public static string Values = Resources.Values;

		public static string ScaleMultiplier = " *10^";

		#endregion
		#endregion

		#region Members
		/// <summary>
		/// Maps each display name to its NumberFormat. Add and LoadSelectedNumberFormats both look
		/// formats up by the grid row's Name.
		/// </summary>
		private SortedList formats;
		private ILinearY2Axis axisY2;
		private ILinearYAxis axisY;
		private ILinearXAxis axisX;
		private IXYChartPolicy xy;
		private IPieChart pie;

		private SortedList localUnits = new SortedList();
		private SortedList localCurrencies = new SortedList();

		bool setScaleVisible;
		bool setScale2Visible;
		bool setScaleValueVisible;
		/// <summary>
		/// Grid source. Its columns must match the designer column FieldNames Name, Sample and
		/// SortOrder.
		/// </summary>
		protected DataTable dtFormats = new DataTable();

		NumberFormatMergedPresenter numberFormatfPresenter;
		/// <summary>
		/// Rebuilt on every selection change. It holds the combined view of selectedNumberFormats
		/// that the editor shows.
		/// </summary>
		NumberFormatMerged mergedNumberFormat = new NumberFormatMerged();
		List<NumberFormat> selectedNumberFormats = new List<NumberFormat>();
		BarWidthPresenter barWidthPresenter;

		#endregion
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colFormat;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

		#region "Constructor"
		public NumbersFormats()
		{

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			dtFormats.Columns.Add("Name");
			dtFormats.Columns.Add("Sample");
			dtFormats.Columns.Add("SortOrder");

			// The designer sorts the view ascending on the SortOrder column, so row order comes
			// from the sortOrder passed to Add, not from insertion order.
			uxAvailableFormats.DataSource = dtFormats;

			// Add any initialization after the InitializeComponent() call
			numberFormatfPresenter = new NumberFormatMergedPresenter(uxNumberFormat);
			numberFormatfPresenter.ValueChanged += numberFormatPresenter_ValueChanged;

			percentCalculationOptionsPresenter = new PercentageCalculationOptionsPresenter(ucSerie100Percent);
			percentCalculationOptionsPresenter.ModelUpdated += percentCalculationOptions_ModelUpdated;
			barWidthPresenter = new BarWidthPresenter(ucBarWidth);
			barWidthPresenter.ModelUpdated += BarWidthPresenter_ModelUpdated;
		}

		/// <summary>
		/// Forwards bar-width edits as a panel change, except while initializing.
		/// </summary>
		private void BarWidthPresenter_ModelUpdated(object sender, EventArgs e)
		{
			if (initializing)
				return;

			OnValueChanged();
		}

		#endregion

		#region Private Methods
		private bool IsY2Visible()
		{
			return axisY2 != null && axisY2.Y2Axis != null && axisY2.Y2Axis.HasSeriesAssigned;
		}

		private bool IsY2VisibleClusterBarChartPolicy()
		{
			return IsY2Visible() && (fb is ClusterBarChartPolicy);
		}

		/// <summary>
		/// Returns true as soon as any line series on the given axis is found. Net line series do
		/// not count. Returns false when fb has no line series or is not a line chart.
		/// </summary>
		private bool IsLineVisibleOnAxis(AxisType axisType)
		{
			bool found = false;
			if (fb is ILineChart)
			{
				foreach (LineSeries serie in (fb as ILineChart).LineSeries)
				{
					found = serie.Axis.Type() == axisType && !(serie is NetLineSeries);
					if (found)
						break;
				}
			}
			return found;
		}

		private bool IsSegmentsVisibleOnAxis(AxisType axisType)
		{
			bool found = false;
			if (fb is IBarTotals)
			{
				// The two nested loops stop at the first segment whose series is bound to the
				// axis. Series without an axis are skipped.
				foreach (IStackedBar bar in (fb as BarChartPolicy).BarsDisplayOrder)
				{
					foreach (ISegment seg in bar.BarsSegmentsDisplayOrder)
					{
						if (seg.Series is ISeriesAxis)
						{
							found = (seg.Series as ISeriesAxis).Axis.Type() == axisType;
							if (found)
								break;
						}
					}
					if (found)
						break;
				}
			}
			else if (fb is ISegmentValues && axisType == AxisType.Y)
			{
				// Segment-value charts without bar totals count as visible only on the Y axis.
				found = true;
			}
			return found;
		}

		/// <summary>
		/// Registers a format under name and adds its grid row, with a sample rendered from
		/// 1234.56789. SortedList.Add throws on a duplicate name, so each name can be added only
		/// once.
		/// </summary>
		private void Add(string name, object obj, int sortOrder = 0)
		{
			string sample = ((NumberFormat)obj).FormattedString(1234.56789 , false);
			formats.Add(name, obj);
			dtFormats.Rows.Add(new object[] { name, sample, sortOrder });
		}
		#endregion

		private void gvShowMode_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			if (initializing)
				return;

			LoadSelectedNumberFormats();
		}
		/// <summary>
		/// Rebuilds the selection state from the grid's selected rows and presents the merged
		/// result. With no rows selected, the editor is disabled but still receives an empty merged
		/// format.
		/// </summary>
		private void LoadSelectedNumberFormats()
		{
			selectedNumberFormats.Clear();
			mergedNumberFormat = new NumberFormatMerged();

			if (viewAvailableFormats.SelectedRowsCount == 0)
			{
				uxNumberFormat.Enabled = false;
			}
			else
			{
				uxNumberFormat.Enabled = true;
				int[] selectedRows = viewAvailableFormats.GetSelectedRows();
				for (int i = 0; i < selectedRows.Length; i++)
				{
					string formatName = (string)viewAvailableFormats.GetDataRow(selectedRows[i])["Name"];
					NumberFormat nf = (NumberFormat)formats[formatName];
					// Resets the enable flags to their defaults before the per-name rules below.
					// Otherwise a flag set by an earlier selection would stay on the shared
					// NumberFormat object.
					nf.EnableShowAsPercent = true;

					nf.EnableNewLine = false;
					nf.EnableBrackets = false;
					// A Y or Y2 axis in hundred-percent mode, or a Mekko linear X axis, cannot
					// toggle percent display.
					if (formatName == YAxis)
					{
						ILinearYAxis yLin = fb as ILinearYAxis;
						if (yLin != null && yLin.YAxis.IsHundredPercent)
							nf.EnableShowAsPercent = false;
					}
					else if (formatName == Y2Axis)
					{
						ILinearY2Axis y2Lin = fb as ILinearY2Axis;
						if (y2Lin != null && y2Lin.Y2Axis.IsHundredPercent)
							nf.EnableShowAsPercent = false;
					}
					else if (formatName == XAxis)
					{
						if (fb is BarMekkoChartPolicy && (fb as BarMekkoChartPolicy).UseLinearXAxix)
							nf.EnableShowAsPercent = false;
					}
					else if (formatName == SegmentPercentValues || formatName == SegmentPercentValuesY2)
					{
						// Segment percent values are always shown as percent, and the user cannot
						// change that.
						nf.EnableShowAsPercent = false;
						nf.ShowAsPercentage = true;

						nf.EnableNewLine = true;
						nf.EnableBrackets = true;
					}
					else if (formatName == SegmentValues || formatName == SegmentValuesY2)
					{
						nf.EnableNewLine = true;
					}

					selectedNumberFormats.Add(nf);
					// Formats are merged in selection order after their flags are adjusted, so the
					// merged view reflects these restrictions.
					mergedNumberFormat.Merge(nf);
				}
			}

			numberFormatfPresenter.Present(mergedNumberFormat);

		}

		private void numberFormatPresenter_ValueChanged(object sender, NumberFormatChangedEventArgs e)
		{
			if (initializing)
				return;
			// Applies the editor's change to every selected format, using the merged format and
			// the update option.
			NumberFormatUpdater.Update(selectedNumberFormats, mergedNumberFormat, e.Option);

			CP.Controller.UpdateDataTableFormatIfNeeded(selectedNumberFormats);

			foreach (int rowHandle in viewAvailableFormats.GetSelectedRows())
			{
				var dr = viewAvailableFormats.GetDataRow(rowHandle);
				string formatName = (string)dr["Name"];
				// Re-renders each selected row's sample with the updated format, using the same
				// 1234.56789 value as Add.
				dr["Sample"] = ((NumberFormat)formats[formatName]).FormattedString(1234.56789 , false);
			}
			OnValueChanged();

			// For TheSame, the selection is reloaded so the editor shows the freshly merged state.
			if (e.Option == NumberFormatUpdateOption.TheSame)
				LoadSelectedNumberFormats();
		}

		/// <summary>
		/// Copies the separator and negative-number settings into fb.
		/// NumberFormat.NumberFormatSettings is static, so the change affects formatting for every
		/// NumberFormat instance.
		/// </summary>
		private void uxNumberFormatSettings_ValueChanged(object sender, EventArgs e)
		{
			fb.NumberFormatSettings.ThousandSeparator = uxNumberFormatSettings.ThousandsSeparator;
			fb.NumberFormatSettings.DecimalSeparator = uxNumberFormatSettings.DecimalSeparator;
			fb.NumberFormatSettings.NegativeNumberFormat = uxNumberFormatSettings.NegativeNumberFormat;
			fb.NumberFormatSettings.UseSystemSettings = uxNumberFormatSettings.UseSystemSettings;
			fb.NumberFormatSettings.IsCustomSettings = uxNumberFormatSettings.IsCustom;

			NumberFormat.NumberFormatSettings = fb.NumberFormatSettings;
			NumberFormat.CustomThousandSeparator = true;
			NumberFormat.CustomDecimalSeparator = true;
			OnValueChanged();
			LoadSelectedNumberFormats();
		}

		/// <summary>
		/// Converts the axis's stored values from its current power of ten to newScalePow before
		/// storing the new power. Example: GlobalDataScalePow 3 to 6 gives diff 3 and divisor 1000,
		/// so a manual ScaleMaxValue of 5000 becomes 5. Computed scales keep their values.
		/// </summary>
		private void SetAxisScale(LinearAxis axis, int newScalePow, bool? isXAxis)
		{
			// coz visible are thausands, millions values so need some recalculation for axis -> otherwise incorrect values are on axis

			int scalePowDiff = newScalePow - axis.GlobalDataScalePow;
			double newScaleDivisor = Math.Pow(10, scalePowDiff);
			if (!axis.IsScaleComputed)
			{
				// Rounding to 14 decimals trims floating-point noise left by the division.
				axis.ScaleMaxValue = Math.Round(axis.ScaleMaxValue / newScaleDivisor, 14);
				axis.ScaleMinValue = Math.Round(axis.ScaleMinValue / newScaleDivisor, 14);
				axis.MajorScaleInterval = Math.Round(axis.MajorScaleInterval / newScaleDivisor, 14);
			}

			IQuadrantLines lineQ = fb as IQuadrantLines;
			// isXAxis null means the quadrant lines stay as they are. true rescales the vertical
			// line, and false rescales the horizontal one.
			if (lineQ != null && isXAxis != null)
			{
				if (isXAxis == true)
					lineQ.VerticalLineValue = Math.Round(lineQ.VerticalLineValue / newScaleDivisor, 14);
				else
					lineQ.HorizontalLineValue = Math.Round(lineQ.HorizontalLineValue / newScaleDivisor, 14);
			}
			// The power must be stored last, because scalePowDiff is computed against the old
			// value.
			axis.GlobalDataScalePow = newScalePow;
		}

		private void uxGlobalDataScale_EditValueChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;
			LinearAxis axis = null;
			if (axisY != null)
				axis = axisY.YAxis;

			if (axis == null)
				return;
			// The spinner's range is limited to -12 through 12 in the designer.
			int newScalePow = (int)uxGlobalDataScale.Value;
			SetAxisScale(axis, newScalePow, false);
			// Chart objects are refreshed only after the axis is rescaled.
			fb.UpdateChartObjects();

			OnValueChanged();
			LoadSelectedNumberFormats();

		}

		private void uxGlobalDataScale2_EditValueChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;
			bool? isX = null;
			LinearAxis axis = null;
			// The second spinner drives the Y2 axis when there is one, otherwise the X axis. Only
			// the X case passes isX, so the Y2 case leaves quadrant lines unchanged.
			if (axisY2 != null && axisY2.Y2Axis != null)
				axis = axisY2.Y2Axis;
			else if (axisX != null)
			{
				axis = axisX.XAxis;
				isX = true;
			}

			if (axis == null)
				return;
			int newScalePow = (int)uxGlobalDataScale2.Value;
			SetAxisScale(axis, newScalePow, isX);
			fb.UpdateChartObjects();

			OnValueChanged();
			LoadSelectedNumberFormats();
		}

		private void uxGlobalDataScaleValue_EditValueChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;
			// An XY chart policy takes precedence over a pie. If neither is set, nothing is
			// updated or raised.
			if (xy != null)
				xy.GlobalDataScalePow = (int)uxGlobalDataScaleValue.Value;
			else if (pie != null)
				pie.GlobalDataScalePow = (int)uxGlobalDataScaleValue.Value;
			else
				return;
			fb.UpdateChartObjects();

			OnValueChanged();
			LoadSelectedNumberFormats();
		}
		PercentageCalculationOptionsPresenter percentCalculationOptionsPresenter;
		/// <summary>
		/// Forwards percentage-option edits as a panel change, except while initializing.
		/// </summary>
		private void percentCalculationOptions_ModelUpdated(object sender, EventArgs e)
		{
			if (initializing)
				return;
			OnValueChanged();

		}
	}
}
