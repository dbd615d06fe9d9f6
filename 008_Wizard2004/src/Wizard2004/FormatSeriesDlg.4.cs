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
		private void DataSetLineStyleChanged(object b, System.EventArgs c)
		{
			ISeriesLineStyle lineStyle = (ISeriesLineStyle)sA4AAOBWD5e.SelectedItem;
			if ((object)lineStyle == null)
			{
				return;
			}
			// A custom style copies the control's dash and weight onto the series; otherwise the
			// series returns to its automatic line and the control is refreshed to show it with
			// the custom flag cleared.
			if (CgxAAUa21PV.IsCustom)
			{
				O9xo1COh8D2pyOQ1oTR(lineStyle.SeriesStyle, CgxAAUa21PV.DashStyle, CgxAAUa21PV.Weight, true);
				return;
			}
			lineStyle.SetAutoLine();
			CgxAAUa21PV.RefreshSettings(lineStyle.SeriesStyle.LineDashStyle, lineStyle.SeriesStyle.LineWidth, false);
		}
		private void ConnectionTypeCheckedChanged(object b, System.EventArgs c)
		{
			IScatterChart scatterChart = chartPolicy as IScatterChart;
			if ((object)scatterChart == null)
			{
				return;
			}
			// Only two connection states are offered: every point connected or none.
			if (Q1vAAnPXPXE.Checked)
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
				tabControl.TabPages.Remove(EoyAAe6lvwB);
			}
		}
		private void FillRegressionLabels()
		{
			IScatterChart scatterChart = chartPolicy as IScatterChart;
			if ((object)scatterChart == null)
			{
				return;
			}
			K2XAAv3m6XS.BeginUpdate();
			K2XAAv3m6XS.Items.Clear();
			foreach (DataSets.DataSet dataSet in ((IDataSets)scatterChart).DataSets)
			{
				if (!dataSet.ShowRegressionLine)
				{
					continue;
				}
				K2XAAv3m6XS.Items.Add(dataSet, e0FhVuOe71gRjctmOdi(dataSet));
			}
			K2XAAv3m6XS.EndUpdate();
		}
		private void InitializeDataSetLinesPage()
		{
			IScatterChart scatterChart = chartPolicy as IScatterChart;
			if ((object)scatterChart == null)
			{
				tabControl.TabPages.Remove(l8kAAh9h3UX);
				return;
			}
			CgxAAUa21PV.Initialize(LineStyle.WizardLines);
			Q1vAAnPXPXE.Checked = ((IDataSets)scatterChart).DataSetConnectionType == DataSetLineEnum.Every;
			AcPAA0cUude.Checked = ((IDataSets)scatterChart).DataSetConnectionType == DataSetLineEnum.None;
			sA4AAOBWD5e.Items.Clear();
			// Clear runs before BeginUpdate here, while the other fill methods clear inside the
			// update block.
			sA4AAOBWD5e.BeginUpdate();
			foreach (DataSets.DataSet dataSet in ((IDataSets)scatterChart).DataSets)
			{
				sA4AAOBWD5e.Items.Add(dataSet, hSV4IJSgS4ccdcuVaw1(dataSet));
			}
			// Selecting the first item raises SelectedIndexChanged, which loads that data set's
			// color and line settings into the style control; with no data sets the control keeps
			// its defaults.
			if (sA4AAOBWD5e.Items.Count > 0)
			{
				sA4AAOBWD5e.SelectedIndex = 0;
			}
			sA4AAOBWD5e.EndUpdate();
		}
		private void DataSetLinesItemCheck(object b, ItemCheckEventArgs c)
		{
			DataSets.DataSet dataSet = (DataSets.DataSet)sA4AAOBWD5e.Items[c.Index];
			KstgmdSfqGHmUJxKtyT(dataSet, c.NewValue == CheckState.Checked);
		}
		private void DataSetLinesSelectedIndexChanged(object b, System.EventArgs c)
		{
			// There is no null check, so this handler expects a selected item; clearing the list
			// can leave the selection empty.
			ISeriesLineStyle lineStyle = (ISeriesLineStyle)sA4AAOBWD5e.SelectedItem;
			KcUDnJSyt5Clt7JWigX(CgxAAUa21PV, lineStyle.SeriesStyle.Color);
			CgxAAUa21PV.RefreshSettings(lineStyle.SeriesStyle.LineDashStyle, lineStyle.SeriesStyle.LineWidth, lineStyle.SeriesStyle.IsLineStyleCustom);
		}
		#endregion
		#region Series
		private void InitializeRegressionPage()
		{
			IScatterChart scatterChart = chartPolicy as IScatterChart;
			if ((object)scatterChart == null)
			{
				tabControl.TabPages.Remove(X5UAG7acdKy);
				return;
			}
			kfLAA13INP1.InitThePalette(WizColor.WizardColors, (WizColor)null);
			UAgAAJhTJVl.Initialize(LineStyle.WizardLines);
		}
		private void FillRegressionLines()
		{
			IScatterChart scatterChart = chartPolicy as IScatterChart;
			if ((object)scatterChart == null)
			{
				return;
			}
			rs8AA97G540.BeginUpdate();
			rs8AA97G540.Items.Clear();
			foreach (DataSets.DataSet dataSet in ((IDataSets)scatterChart).DataSets)
			{
				rs8AA97G540.Items.Add(dataSet, dataSet.ShowRegressionLine);
			}
			rs8AA97G540.EndUpdate();
			// The first line is selected after EndUpdate so its style, color and auto color state
			// appear in the controls.
			if (rs8AA97G540.Items.Count > 0)
			{
				rs8AA97G540.SelectedIndex = 0;
			}
		}
		private void RegressionLinesItemCheck(object b, ItemCheckEventArgs c)
		{
			DataSets.DataSet dataSet = (DataSets.DataSet)rs8AA97G540.Items[c.Index];
			dataSet.ShowRegressionLine = c.NewValue == CheckState.Checked;
		}
		private void RegressionColorChanged(object b, ColorOptions.ColorEventArgs c)
		{
			// This flag suppresses writes while the dialog is loading values into the controls, so
			// programmatic updates do not mark the line as custom.
			if (yJeAG0j0kt2)
			{
				return;
			}
			DataSets.DataSet dataSet = (DataSets.DataSet)rs8AA97G540.SelectedItem;
			dataSet.RegressionLine.LineStyleInfo.SetColor(c.NewColor, true);
			UAgAAJhTJVl.DisplayColor = c.NewColor;
			// Detach is attempted before attach, so the handler is not added twice on repeated
			// calls; while attached, unchecking auto color marks the color as custom.
			Mt9AAEDcodA.CheckedChanged += new System.EventHandler(RegressionAutoColorCheckedChanged);
			Mt9AAEDcodA.Checked = false;
			// The handler is detached again after the flag changes, so later user toggles of the
			// auto color box go through whatever handlers are attached elsewhere.
			Mt9AAEDcodA.CheckedChanged -= new System.EventHandler(RegressionAutoColorCheckedChanged);
		}
		private void RegressionLineStyleChanged(object b, System.EventArgs c)
		{
			if (yJeAG0j0kt2)
			{
				return;
			}
			DataSets.DataSet dataSet = (DataSets.DataSet)rs8AA97G540.SelectedItem;
			if (UAgAAJhTJVl.IsCustom)
			{
				dataSet.RegressionLine.LineStyleInfo.IsCustom = true;
				dataSet.RegressionLine.LineStyleInfo.SetLine(UAgAAJhTJVl.DashStyle, UAgAAJhTJVl.Weight, true);
				return;
			}
			((RegressionLine)dataSet.RegressionLine).LineStyleInfo.SetAutoLine();
			UAgAAJhTJVl.RefreshSettings(((RegressionLine)dataSet.RegressionLine).LineStyleInfo.DashStyle, dataSet.RegressionLine.LineStyleInfo.Weight, false);
		}
		private void RegressionAutoColorCheckedChanged(object b, System.EventArgs c)
		{
			DataSets.DataSet dataSet = (DataSets.DataSet)rs8AA97G540.SelectedItem;
			if (!Mt9AAEDcodA.Checked)
			{
				dataSet.RegressionLine.LineStyleInfo.IsColorCustom = true;
				return;
			}
			dataSet.RegressionLine.LineStyleInfo.SetAutoColor();
			UAgAAJhTJVl.DisplayColor = dataSet.RegressionLine.LineStyleInfo.Color;
			kfLAA13INP1.SetSelection(((RegressionLine)dataSet.RegressionLine).LineStyleInfo.Color);
		}
		private void RegressionLinesSelectedIndexChanged(object b, System.EventArgs c)
		{
			DataSets.DataSet dataSet = (DataSets.DataSet)rs8AA97G540.SelectedItem;
			UAgAAJhTJVl.DisplayColor = dataSet.RegressionLine.LineStyleInfo.Color;
			UAgAAJhTJVl.RefreshSettings(dataSet.RegressionLine.LineStyleInfo.DashStyle, dataSet.RegressionLine.LineStyleInfo.Weight, dataSet.RegressionLine.LineStyleInfo.IsCustom);
			// The handler is detached while the checkbox is synced from the newly selected line,
			// so reflecting stored state does not write IsColorCustom back onto the data set.
			Mt9AAEDcodA.CheckedChanged -= new System.EventHandler(RegressionAutoColorCheckedChanged);
			Mt9AAEDcodA.Checked = !dataSet.RegressionLine.LineStyleInfo.IsColorCustom;
			Mt9AAEDcodA.CheckedChanged += new System.EventHandler(RegressionAutoColorCheckedChanged);
			kfLAA13INP1.SetSelection(dataSet.RegressionLine.LineStyleInfo.Color);
		}
		private void RegressionLabelsItemCheck(object b, ItemCheckEventArgs c)
		{
			// Casts with as and calls without a check, so this page relies on the chart policy
			// implementing IRegressionLines.
			IRegressionLines regressionLines = chartPolicy as IRegressionLines;
			DataSets.DataSet dataSet = (DataSets.DataSet)K2XAAv3m6XS.Items[c.Index];
			regressionLines.ShowRegressionLineLabels(dataSet.Name, c.NewValue == CheckState.Checked);
		}
		#endregion
		#region Lines
		private void FillLineSeries()
		{
			// ItemCheck is detached during the refill, because Add with a checked state raises
			// ItemCheck, which would convert series and refresh the chart for every item.
			KvgAGTCVAee.ItemCheck -= new ItemCheckEventHandler(LineSeriesItemCheck);
			KvgAGTCVAee.BeginUpdate();
			KvgAGTCVAee.Items.Clear();
			foreach (ISeries series in ((ISeriesDisplay)chartPolicy).SeriesDisplayOrder)
			{
				KvgAGTCVAee.Items.Add(series, series is LineSeries && !(series is NetLineSeries));
			}
			KvgAGTCVAee.EndUpdate();
			KvgAGTCVAee.ItemCheck += new ItemCheckEventHandler(LineSeriesItemCheck);
		}
		private void LineSeriesItemCheck(object b, ItemCheckEventArgs c)
		{
			ISeriesDisplay seriesDisplay = chartPolicy as ISeriesDisplay;
			if ((object)seriesDisplay == null)
			{
				return;
			}
			ISeries series = (ISeries)KvgAGTCVAee.Items[c.Index];
			if (c.NewValue == CheckState.Checked)
			{
				bool useMarkersOnly = false;
				if (chartPolicy is ILineChart)
				{
					useMarkersOnly = (chartPolicy as ILineChart).UseMarkersOnly;
				}
				// A checked item becomes a line series, using the line chart's markers-only
				// setting when the policy is a line chart; unchecking turns it into a stacked bar.
				seriesDisplay.ConvertToLineSeries(((ICellData)series).RowIndex, useMarkersOnly);
			}
			else
			{
				seriesDisplay.ConvertToStackedBarSeries(AHb7r4O4UT5Ey9AjWOq(series));
			}
			c0SNhrOMUcTbQJpMpro(chartPolicy);
			J8CAGa7k8fu.RefreshChart();
		}
		private void FillCustomBorders()
		{
			ICustomSeriesBorder customBorder = chartPolicy as ICustomSeriesBorder;
			if ((object)customBorder == null)
			{
				return;
			}
			laDAGfc8bor.BeginUpdate();
			laDAGfc8bor.Items.Clear();
			foreach (ISeries series in ((ISeriesChart)customBorder).SeriesToDisplay)
			{
				if (!(series is ICustomStyle))
				{
					continue;
				}
				// Inserting at index 0 lists the series in reverse display order, so the last
				// series shown appears first.
				laDAGfc8bor.Items.Insert(0, series);
			}
			// With no series that take a custom style, the related controls are disabled and
			// nothing is selected.
			bool hasItems = laDAGfc8bor.Items.Count > 0;
			if (hasItems)
			{
				laDAGfc8bor.SelectedIndex = 0;
			}
			zFPAGlvupmp.Enabled = hasItems;
			pZxAAs603XZ.Enabled = hasItems;
			laDAGfc8bor.EndUpdate();
		}
		#endregion
	}
}
