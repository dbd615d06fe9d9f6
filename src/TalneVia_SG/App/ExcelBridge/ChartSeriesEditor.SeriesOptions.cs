/*
 * Applies series-level options chosen in the editor's controls to the current chart: line or
 * stacked-bar display, net lines, the second Y axis, bar-width and 100% base rows, bubble
 * outliers, normative band membership, and regression and connection line flags. Most handlers
 * cast the shared chartPolicy to the capability interface they need and return without change when
 * the chart lacks it. They then act on each selected entry in series, or on every entry in
 * dataSets, and record one undo step. RefreshRegressionChecks reads the data set flags back into
 * the ribbon checkboxes, so the data set setters call it after changing them.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Wizard2004;
using static Wizard2004.DataSets;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace App.ExcelBridge
{
	internal partial class ChartSeriesEditor : ISpreadSheet
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyTotalTextFromEditor(object sender, EventArgs args)
		{
			IDataTableEntryParent iDataTableEntryParent;
			// The first bar that is not an IDataTableEntryParent ends the method at once; bars
			// before it keep the new text and no undo step is recorded.
			foreach (IBar item in bars)
			{
				iDataTableEntryParent = (item as IDataTableEntryParent);
				if (iDataTableEntryParent == null)
				{
					return;
				}
				iDataTableEntryParent.DataTableEntry.TotalText = (sender as TextEdit).Text;
			}
			RecordUndo(UndoOperationEnum.UndoSetBarWidthSerie);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetSeriesAsLines(bool asLines)
		{
			ISeriesDisplay iSeriesDisplay = chartPolicy as ISeriesDisplay;
			if (iSeriesDisplay == null)
			{
				return;
			}
			// Series are converted by row index; a line chart's UseMarkersOnly setting is passed
			// to each converted series, and false is passed for any other chart.
			List<int> list = (from s in series
			select s.RowIndex).ToList();
			bool useMarkersOnly = false;
			if (chartPolicy is ILineChart)
			{
				useMarkersOnly = (chartPolicy as ILineChart).UseMarkersOnly;
			}
			foreach (int item in list)
			{
				if (asLines)
				{
					iSeriesDisplay.ConvertToLineSeries(item, useMarkersOnly);
				}
				else
				{
					iSeriesDisplay.ConvertToStackedBarSeries(item);
				}
			}
			RefreshSeriesOptions();
			chartPolicy.ClearAllSelectedSegments();
			// Turning lines on records UndoSetStackOfBarsAsLines, and turning them off records
			// UndoSetStackOfLinesAsBars.
			RecordUndo((!asLines) ? UndoOperationEnum.UndoSetStackOfLinesAsBars : UndoOperationEnum.UndoSetStackOfBarsAsLines);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnShowAsLineClick(object sender, ItemClickEventArgs args)
		{
			// The checkbox state after the click decides the direction of the conversion.
			SetSeriesAsLines(sheetControl.uxShowAsLine.Checked);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ConvertToNetLine()
		{
			// Charts without net-line support are left unchanged; otherwise the options panel is
			// refreshed after each series and once more after the undo step.
			if (!(chartPolicy is ISeriesAsNetLine iSeriesAsNetLine))
			{
				return;
			}
			using (List<int>.Enumerator enumerator = (from s in series
			select s.RowIndex).ToList().GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					int current = enumerator.Current;
					iSeriesAsNetLine.ConvertToNetLineSeries(current);
					RefreshSeriesOptions();
				}
			}
			RecordUndo(UndoOperationEnum.UndoSetStackOfBarsAsLines);
			RefreshSeriesOptions();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ConvertToStackedBar()
		{
			// Charts without net-line support fall back to the plain stacked-bar conversion in
			// SetSeriesAsLines, which records its own undo step.
			if (!(chartPolicy is ISeriesAsNetLine iSeriesAsNetLine))
			{
				SetSeriesAsLines(asLines: false);
				return;
			}
			using (List<int>.Enumerator enumerator = (from s in series
			select s.RowIndex).ToList().GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					int current = enumerator.Current;
					iSeriesAsNetLine.ConvertToStackedBarSeries(current);
					RefreshSeriesOptions();
				}
			}
			RecordUndo(UndoOperationEnum.UndoSetStackOfBarsAsLines);
			RefreshSeriesOptions();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetSecondYAxis(bool useSecondAxis)
		{
			ILinearY2Axis iLinearY2Axis = chartPolicy as ILinearY2Axis;
			if (iLinearY2Axis == null)
			{
				return;
			}
			foreach (ISeries item in series)
			{
				if (useSecondAxis)
				{
					iLinearY2Axis.SetSeriesAxis(item.RowIndex, DimensionEnum.SecondYAxis);
				}
				else
				{
					iLinearY2Axis.SetSeriesAxis(item.RowIndex, DimensionEnum.YAxis);
				}
			}
			// Moving series to the second axis records UndoSetMainYAxis, and moving them back
			// records UndoSetSecondYAxis.
			RecordUndo((!useSecondAxis) ? UndoOperationEnum.UndoSetSecondYAxis : UndoOperationEnum.UndoSetMainYAxis);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyBarWidthRow(bool useSelected)
		{
			// A bar-width row is a single series, so a selection of more than one series leaves
			// the setting unchanged; an empty selection changes nothing when turning it on.
			if (series.Count > 1 || (useSelected && series.Count == 0))
			{
				return;
			}
			IBarUserWidths iBarUserWidths = chartPolicy as IBarUserWidths;
			if (iBarUserWidths == null)
			{
				return;
			}
			// A series already marked as the bar-width row is unmarked before the new row is set.
			// Turning the option off passes row 0, while turning it on passes the selected row,
			// for example row 3 gives SetUserBarWidthRow(3).
			if (iBarUserWidths.BarWidthType == BarWidthTypeEnum.BarWidthSerie)
			{
				((StackedBarSeries)iBarUserWidths.Series[iBarUserWidths.BarWidthRowIndex]).UseAsBarWidths = false;
			}
			if (!useSelected)
			{
				iBarUserWidths.SetUserBarWidthRow(0);
			}
			else
			{
				iBarUserWidths.SetUserBarWidthRow(series[0].RowIndex);
			}
			RecordUndo(UndoOperationEnum.UndoSetBarWidthSerie);
			RefreshSeriesOptions();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Apply100PercentSeries(bool useSelected)
		{
			// Only one series can be the 100% base, so a multi-series selection is ignored, as is
			// an empty one when turning it on.
			if (series.Count > 1 || (useSelected && series.Count == 0))
			{
				return;
			}
			ISerie100Percent iSerie100Percent = chartPolicy as ISerie100Percent;
			if (iSerie100Percent == null)
			{
				return;
			}
			// A series already marked as the 100% base is unmarked first; the new row is set
			// through InvokeSetUserSeries100PercentRow when a series is selected, or row 0 is
			// passed when turning it off.
			if (iSerie100Percent.Serie100PercentType == Serie100PercentTypeEnum.Serie100)
			{
				((StackedBarSeries)iSerie100Percent.Series[iSerie100Percent.Serie100PercentRowIndex]).UseAsSerie100Percent = false;
			}
			if (!useSelected)
			{
				iSerie100Percent.SetUserSerie100PercentRow(0);
			}
			else
			{
				InvokeSetUserSeries100PercentRow(iSerie100Percent, series[0].RowIndex);
			}
			RecordUndo(UndoOperationEnum.UndoSetBarWidthSerie);
			RefreshSeriesOptions();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyBubbleOutliers(bool isOutlier)
		{
			IBubbleChart iBubbleChart = chartPolicy as IBubbleChart;
			if (iBubbleChart == null)
			{
				return;
			}
			// Tracks whether any bubble series accepted the change; selections of other series
			// types are skipped, and an undo step is recorded only when at least one series
			// accepted.
			bool flag = false;
			foreach (ISeries selected in series)
			{
				BubbleSeries item = selected as BubbleSeries;
				if (item != null)
				{
					if (iBubbleChart.SetOutlierSeries(((Series)item).RowIndex, isOutlier))
					{
						flag = true;
					}
					else
					{
						// A rejected series clears the outlier checkbox so it does not show a
						// state the chart refused.
						sheetControl.uxIsOutlier.Checked = false;
					}
				}
			}
			if (flag)
			{
				RecordUndo(UndoOperationEnum.UndoSetDataSet);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyNormativeBand(bool included)
		{
			INormativeBand iNormativeBand = chartPolicy as INormativeBand;
			if (iNormativeBand == null)
			{
				return;
			}
			// Unlike outliers, every selected bubble series sets the flag, whatever the band call
			// does.
			bool flag = false;
			foreach (ISeries selected in series)
			{
				BubbleSeries item = selected as BubbleSeries;
				if (item != null)
				{
					iNormativeBand.SeriesIncludedInNormativeBand(((Series)item).RowIndex, included);
					flag = true;
				}
			}
			if (flag)
			{
				RecordUndo(UndoOperationEnum.UndoSetDataSet);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshRegressionChecks()
		{
			// Each nullable starts with no value and MergeCheckState folds each data set's flag
			// into it; a checkbox is checked only when the merged value exists and is true, so an
			// empty dataSets leaves all of them unchecked and the labels option disabled.
			bool? flag = default(bool?);
			bool? flag2 = default(bool?);
			bool? flag3 = default(bool?);
			foreach (DataSet item in dataSets)
			{
				MergeCheckState(ref flag, item.ShowConnectionLine);
				MergeCheckState(ref flag2, item.ShowRegressionLine);
				// Label state is merged only from data sets that show a regression line.
				if (item.ShowRegressionLine)
				{
					MergeCheckState(ref flag3, item.ShowRegressionLineLabels);
				}
			}
			sheetControl.uxShowLine.Checked = (flag.GetValueOrDefault() == true) & flag.HasValue;
			sheetControl.uxShowRegressionLine.Checked = (flag2.GetValueOrDefault() == true) & flag2.HasValue;
			sheetControl.uxShowRegressionLabels.Enabled = (flag2.GetValueOrDefault() == true && flag2.HasValue);
			sheetControl.uxShowRegressionLabels.Checked = ((flag2.GetValueOrDefault() == true && flag2.HasValue) && (flag3.GetValueOrDefault() == true & flag3.HasValue));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetRegressionLineLabels(bool visible)
		{
			foreach (DataSet item in dataSets)
			{
				item.ShowRegressionLineLabels = visible;
			}
			RefreshRegressionChecks();
			RecordUndo(UndoOperationEnum.UndoSetDataSet);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetRegressionLineVisible(bool visible)
		{
			foreach (DataSet item in dataSets)
			{
				item.ShowRegressionLine = visible;
			}
			RefreshRegressionChecks();
			RecordUndo(UndoOperationEnum.UndoSetDataSet);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyToDataSets(bool visible)
		{
			// Sets the connection line flag that RefreshRegressionChecks reports through
			// uxShowLine.
			foreach (DataSet item in dataSets)
			{
				item.ShowConnectionLine = visible;
			}
			RefreshRegressionChecks();
			RecordUndo(UndoOperationEnum.UndoSetDataSet);
		}
	}
}
