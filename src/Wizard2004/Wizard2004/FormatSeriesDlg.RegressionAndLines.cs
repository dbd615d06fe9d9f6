/*
 * Binds scatter-chart data sets to check lists on the dialog's connection-line, regression-line
 * and regression-label pages, and also fills the line-series and custom-border lists. The
 * Initialize methods remove their tab page when chartPolicy is not an IScatterChart. The Fill
 * methods load list items from the chart's data sets or series. The handlers write check states
 * and style choices back into the data set or chart. The regression style handlers do nothing
 * while loadingControls is set, and the RegressionAutoColorCheckedChanged subscription is toggled
 * around programmatic changes to chkSeriesColor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using RenreTra;



namespace Wizard2004
{
	/// <summary>
	/// FormatSeriesDlg class
	/// </summary>
	public partial class FormatSeriesDlg : WizardFormatDialog
	{
		#region Initialization
		/// <summary>
		/// When the button is set to custom, its dash and weight go to the selected data set;
		/// otherwise the data set returns to its automatic line and the button is refreshed with
		/// those values and a non-custom flag.
		/// </summary>
		private void DataSetLineStyleChanged(object b, System.EventArgs c)
		{
			ISeriesLineStyle lineStyle = (ISeriesLineStyle)lineCheckList.SelectedItem;
			// A null SelectedItem, as with an empty list, ends the handler here.
			if ((object)lineStyle == null)
			{
				return;
			}
			if (seriesLineButton.IsCustom)
			{
				SetLineStyle(lineStyle.SeriesStyle, seriesLineButton.DashStyle, seriesLineButton.Weight, true);
				return;
			}
			lineStyle.SetAutoLine();
			seriesLineButton.RefreshSettings(lineStyle.SeriesStyle.LineDashStyle, lineStyle.SeriesStyle.LineWidth, false);
		}
		private void ConnectionTypeCheckedChanged(object b, System.EventArgs c)
		{
			IScatterChart scatterChart = chartPolicy as IScatterChart;
			if ((object)scatterChart == null)
			{
				return;
			}
			// The on button maps to Every; any other state maps to None.
			if (rbShadowOn.Checked)
			{
				((IDataSets)scatterChart).DataSetConnectionType = DataSetLineEnum.Every;
				return;
			}
			((IDataSets)scatterChart).DataSetConnectionType = DataSetLineEnum.None;
		}
		private void InitializeRegressionLabelsPage()
		{
			IScatterChart scatterChart = chartPolicy as IScatterChart;
			if ((object)scatterChart == null)
			{
				// FillRegressionLabels also returns early for such charts.
				tabControl.TabPages.Remove(tabPageMarkers);
			}
		}
		private void FillRegressionLabels()
		{
			IScatterChart scatterChart = chartPolicy as IScatterChart;
			if ((object)scatterChart == null)
			{
				return;
			}
			markerCheckList.BeginUpdate();
			markerCheckList.Items.Clear();
			foreach (DataSets.DataSet dataSet in ((IDataSets)scatterChart).DataSets)
			{
				// Only data sets with a regression line are listed, so an item's index need not
				// match the data set order; RegressionLabelsItemCheck reads the item itself rather
				// than indexing the data sets.
				if (!dataSet.ShowRegressionLine)
				{
					continue;
				}
				markerCheckList.Items.Add(dataSet, ShowsRegressionLineLabels(dataSet));
			}
			markerCheckList.EndUpdate();
		}
		private void InitializeDataSetLinesPage()
		{
			IScatterChart scatterChart = chartPolicy as IScatterChart;
			if ((object)scatterChart == null)
			{
				tabControl.TabPages.Remove(tabPageLines);
				return;
			}
			seriesLineButton.Initialize(LineStyle.WizardLines);
			// Both radio buttons are derived from one enum value, so a connection type other than
			// Every or None leaves both unchecked.
			rbShadowOn.Checked = ((IDataSets)scatterChart).DataSetConnectionType == DataSetLineEnum.Every;
			rbShadowOff.Checked = ((IDataSets)scatterChart).DataSetConnectionType == DataSetLineEnum.None;
			lineCheckList.Items.Clear();
			lineCheckList.BeginUpdate();
			foreach (DataSets.DataSet dataSet in ((IDataSets)scatterChart).DataSets)
			{
				lineCheckList.Items.Add(dataSet, ShowsConnectionLine(dataSet));
			}
			if (lineCheckList.Items.Count > 0)
			{
				// Selecting the first entry gives the line-style handlers a selected item to work
				// with.
				lineCheckList.SelectedIndex = 0;
			}
			lineCheckList.EndUpdate();
		}
		private void DataSetLinesItemCheck(object b, ItemCheckEventArgs c)
		{
			DataSets.DataSet dataSet = (DataSets.DataSet)lineCheckList.Items[c.Index];
			// ItemCheck fires before the check state changes, so NewValue is the state the user is
			// moving to.
			SetShowConnectionLine(dataSet, c.NewValue == CheckState.Checked);
		}
		private void DataSetLinesSelectedIndexChanged(object b, System.EventArgs c)
		{
			ISeriesLineStyle lineStyle = (ISeriesLineStyle)lineCheckList.SelectedItem;
			// Copies the selected data set's colour, dash, width and custom flag into the button
			// without changing the data set.
			SetDisplayColor(seriesLineButton, lineStyle.SeriesStyle.Color);
			seriesLineButton.RefreshSettings(lineStyle.SeriesStyle.LineDashStyle, lineStyle.SeriesStyle.LineWidth, lineStyle.SeriesStyle.IsLineStyleCustom);
		}
		#endregion
		#region Series
		private void InitializeRegressionPage()
		{
			IScatterChart scatterChart = chartPolicy as IScatterChart;
			if ((object)scatterChart == null)
			{
				tabControl.TabPages.Remove(tabPageFill);
				return;
			}
			// The palette starts with no colour selected.
			fillColorButton.InitThePalette(WizColor.WizardColors, (WizColor)null);
			borderLineButton.Initialize(LineStyle.WizardLines);
		}
		private void FillRegressionLines()
		{
			IScatterChart scatterChart = chartPolicy as IScatterChart;
			if ((object)scatterChart == null)
			{
				return;
			}
			lvPoints.BeginUpdate();
			lvPoints.Items.Clear();
			foreach (DataSets.DataSet dataSet in ((IDataSets)scatterChart).DataSets)
			{
				// Unlike the label list, every data set is listed here, so item indices follow the
				// data set order.
				lvPoints.Items.Add(dataSet, dataSet.ShowRegressionLine);
			}
			lvPoints.EndUpdate();
			if (lvPoints.Items.Count > 0)
			{
				lvPoints.SelectedIndex = 0;
			}
		}
		private void RegressionLinesItemCheck(object b, ItemCheckEventArgs c)
		{
			DataSets.DataSet dataSet = (DataSets.DataSet)lvPoints.Items[c.Index];
			dataSet.ShowRegressionLine = c.NewValue == CheckState.Checked;
		}
		private void RegressionColorChanged(object b, ColorOptions.ColorEventArgs c)
		{
			// loadingControls stops control setup from being written back to the regression line.
			if (loadingControls)
			{
				return;
			}
			DataSets.DataSet dataSet = (DataSets.DataSet)lvPoints.SelectedItem;
			dataSet.RegressionLine.LineStyleInfo.SetColor(c.NewColor, true);
			borderLineButton.DisplayColor = c.NewColor;
			// Setting Checked to false while this handler is attached runs
			// RegressionAutoColorCheckedChanged, which marks the colour as custom. Nothing runs if
			// the box was already unchecked.
			chkSeriesColor.CheckedChanged += new System.EventHandler(RegressionAutoColorCheckedChanged);
			chkSeriesColor.Checked = false;
			chkSeriesColor.CheckedChanged -= new System.EventHandler(RegressionAutoColorCheckedChanged);
		}
		private void RegressionLineStyleChanged(object b, System.EventArgs c)
		{
			if (loadingControls)
			{
				return;
			}
			DataSets.DataSet dataSet = (DataSets.DataSet)lvPoints.SelectedItem;
			// The custom branch applies the button's dash and weight. The other branch reverts to
			// the automatic line and shows its dash and width in the button.
			if (borderLineButton.IsCustom)
			{
				dataSet.RegressionLine.LineStyleInfo.IsCustom = true;
				dataSet.RegressionLine.LineStyleInfo.SetLine(borderLineButton.DashStyle, borderLineButton.Weight, true);
				return;
			}
			dataSet.RegressionLine.LineStyleInfo.SetAutoLine();
			borderLineButton.RefreshSettings(dataSet.RegressionLine.LineStyleInfo.DashStyle, dataSet.RegressionLine.LineStyleInfo.Width, false);
		}
		private void RegressionAutoColorCheckedChanged(object b, System.EventArgs c)
		{
			DataSets.DataSet dataSet = (DataSets.DataSet)lvPoints.SelectedItem;
			// Unchecking only flags the colour as custom and keeps the current colour. Checking
			// restores the automatic colour and shows it in both buttons.
			if (!chkSeriesColor.Checked)
			{
				dataSet.RegressionLine.LineStyleInfo.IsColorCustom = true;
				return;
			}
			dataSet.RegressionLine.LineStyleInfo.SetAutoColor();
			borderLineButton.DisplayColor = dataSet.RegressionLine.LineStyleInfo.Color;
			fillColorButton.SetSelection(dataSet.RegressionLine.LineStyleInfo.Color);
		}
		private void RegressionLinesSelectedIndexChanged(object b, System.EventArgs c)
		{
			DataSets.DataSet dataSet = (DataSets.DataSet)lvPoints.SelectedItem;
			borderLineButton.DisplayColor = dataSet.RegressionLine.LineStyleInfo.Color;
			borderLineButton.RefreshSettings(dataSet.RegressionLine.LineStyleInfo.DashStyle, dataSet.RegressionLine.LineStyleInfo.Width, dataSet.RegressionLine.LineStyleInfo.IsCustom);
			// The handler is detached so that syncing the box to IsColorCustom for a newly
			// selected data set does not rewrite that data set's colour settings.
			chkSeriesColor.CheckedChanged -= new System.EventHandler(RegressionAutoColorCheckedChanged);
			chkSeriesColor.Checked = !dataSet.RegressionLine.LineStyleInfo.IsColorCustom;
			chkSeriesColor.CheckedChanged += new System.EventHandler(RegressionAutoColorCheckedChanged);
			fillColorButton.SetSelection(dataSet.RegressionLine.LineStyleInfo.Color);
		}
		private void RegressionLabelsItemCheck(object b, ItemCheckEventArgs c)
		{
			IRegressionLines regressionLines = chartPolicy as IRegressionLines;
			DataSets.DataSet dataSet = (DataSets.DataSet)markerCheckList.Items[c.Index];
			// Labels are toggled on the chart by data set name rather than on the data set object.
			regressionLines.ShowRegressionLineLabels(dataSet.Name, c.NewValue == CheckState.Checked);
		}
		#endregion
		#region Lines
		private void FillLineSeries()
		{
			// While detached, the check states set by Add cannot reach LineSeriesItemCheck and
			// convert series during filling.
			seriesLabelsCheckList.ItemCheck -= new ItemCheckEventHandler(LineSeriesItemCheck);
			seriesLabelsCheckList.BeginUpdate();
			seriesLabelsCheckList.Items.Clear();
			foreach (ISeries series in ((ISeriesDisplay)chartPolicy).SeriesDisplayOrder)
			{
				// An item starts checked only when it is a LineSeries and not a NetLineSeries.
				seriesLabelsCheckList.Items.Add(series, series is LineSeries && !(series is NetLineSeries));
			}
			seriesLabelsCheckList.EndUpdate();
			seriesLabelsCheckList.ItemCheck += new ItemCheckEventHandler(LineSeriesItemCheck);
		}
		private void LineSeriesItemCheck(object b, ItemCheckEventArgs c)
		{
			ISeriesDisplay seriesDisplay = chartPolicy as ISeriesDisplay;
			if ((object)seriesDisplay == null)
			{
				return;
			}
			ISeries series = (ISeries)seriesLabelsCheckList.Items[c.Index];
			// Checking converts the series to a line series, using markers only when the chart is
			// an ILineChart that requests it. Unchecking converts it to a stacked bar series.
			// Either way the preview is recalculated and redrawn.
			if (c.NewValue == CheckState.Checked)
			{
				bool useMarkersOnly = false;
				if (chartPolicy is ILineChart)
				{
					useMarkersOnly = (chartPolicy as ILineChart).UseMarkersOnly;
				}
				seriesDisplay.ConvertToLineSeries(((ICellData)series).RowIndex, useMarkersOnly);
			}
			else
			{
				seriesDisplay.ConvertToStackedBarSeries(GetRowIndex(series));
			}
			RecalculatePreview(chartPolicy);
			seriesLabelsPreview.RefreshChart();
		}
		private void FillCustomBorders()
		{
			ICustomSeriesBorder customBorder = chartPolicy as ICustomSeriesBorder;
			if ((object)customBorder == null)
			{
				return;
			}
			shadowList.BeginUpdate();
			shadowList.Items.Clear();
			foreach (ISeries series in ((ISeriesChart)customBorder).SeriesToDisplay)
			{
				if (!(series is ICustomStyle))
				{
					continue;
				}
				// Inserting at index 0 reverses the order, so the last displayed series is listed
				// first.
				shadowList.Items.Insert(0, series);
			}
			// The border controls are enabled only when at least one series with a custom style is
			// listed.
			bool hasItems = shadowList.Items.Count > 0;
			if (hasItems)
			{
				shadowList.SelectedIndex = 0;
			}
			shadowButton.Enabled = hasItems;
			groupBox6.Enabled = hasItems;
			shadowList.EndUpdate();
		}
		#endregion
	}
}
