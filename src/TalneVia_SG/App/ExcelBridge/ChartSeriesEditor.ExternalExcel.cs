/*
 * Connects the chart series editor to its embedded spreadsheet control and to an external Excel
 * session. Selection changes in the grid resync chart series, chart data changes are written into
 * the grid, and layout saves raise SheetChanged with an undo operation kind. Opening external
 * Excel turns off in-grid editing and hands the selected area addresses to an ExcelManager. When
 * Excel closes, the selection is applied back on the main window's thread, editing is turned back
 * on, and ExcelClosedSignal is set so CloseExternalExcel can stop waiting. BindMenuEvents wires
 * the bar items and context menu items, and the paired menu handlers flip the bar item's check
 * state before applying the same change.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using SpreadsheetGear;
using DevExpress.XtraBars;
using Wizard2004;
using Guard;
using SYROREL.Utils.Debugging;
using DebugControl = SYROREL.Utils.Debugging.DebugControl;

namespace App.ExcelBridge
{
	/// <summary>
	/// Class which handles everything with regard to external data control
	/// </summary>
	internal partial class ChartSeriesEditor : ISpreadSheet, IDisposable
	{
		/// <summary>
		/// Event handler, informing about a change in the underlying excel-sheet
		/// </summary>
		public event SheetChangedEventHandler SheetChanged
		{
			// Lock-free subscription: combine the handler with the current list, then publish it
			// only if the field still holds the list that was read, retrying with the newer list
			// when another thread changed it in between.
			add
			{
				SheetChangedEventHandler current = sheetChangedHandler ;
				SheetChangedEventHandler previous ;
				do
				{
					previous = current ;
					SheetChangedEventHandler combined = (SheetChangedEventHandler)Delegate.Combine ( previous, value ) ;
					// CompareExchange returns the value it found, so getting back previous means
					// the combined list was stored and the loop ends.
					current = Interlocked.CompareExchange ( ref sheetChangedHandler, combined, previous ) ;
				}
				while ( current != previous ) ;
			}
			// Mirrors add; removing a handler that is not subscribed leaves the list unchanged,
			// and removing the last one leaves the field null.
			remove
			{
				SheetChangedEventHandler current = sheetChangedHandler ;
				SheetChangedEventHandler previous ;
				do
				{
					previous = current ;
					SheetChangedEventHandler reduced = (SheetChangedEventHandler)Delegate.Remove ( previous, value ) ;
					current = Interlocked.CompareExchange ( ref sheetChangedHandler, reduced, previous ) ;
				}
				while ( current != previous ) ;
			}
		}

		/// <summary>
		/// Stores the current selection and layout in the chart and informs listeners.
		/// </summary>
		private void SaveChartLayout ()
		{
			// Starts a timing section that is closed by InvokeStopWatchAndLog at the end of the
			// method.
			DebugControl.performanceMonitor.StartWatch ( ResourceStrings.Strings.GetString ( 2818 ) ) ;

			// lastAddress is kept equal to the selection address stored in the layout, so both
			// describe the same range.
			lastAddress = sheetControl.WorkbookView.RangeSelection.Address ;
			chartPolicy.GridLayout.SelectionAddress = sheetControl.WorkbookView.RangeSelection.Address ;
			// The cast throws InvalidCastException if the control's layout object does not
			// implement ICloneable.
			chartPolicy.GridLayout.OtherData = (ICloneable)sheetControl.Layout ;

			if ( sheetChangedHandler != null )
			{
				// FormatChangeMode picks ChartDataFormat over ChartData, so listeners can tell a
				// formatting edit from a data edit.
				sheetChangedHandler ( this, sheetControl.FormatChangeMode ? UndoOperationEnum.ChartDataFormat : UndoOperationEnum.ChartData ) ;
			}

			InvokeStopWatchAndLog ( DebugControl.performanceMonitor, ResourceStrings.Strings.GetString ( 2850 ) ) ;
		}

		/// <summary>
		/// Event handler, called when the selected range changes
		/// </summary>
		private void OnRangeSelectionChanged ( object sender, EventArgs e )
		{
			// Sync, address update and refresh run inside one WorkbookLockGuard scope, which is
			// disposed on exit even if a step throws.
			using ( new WorkbookLockGuard () )
			{
				// The series are synced from the new selection before lastAddress is updated and
				// the chart is refreshed.
				SyncChartSeries ( sheetControl.WorkbookView.RangeSelection ) ;
				lastAddress = sheetControl.WorkbookView.RangeSelection.Address ;
				RefreshChartData () ;
			}
		}

		/// <summary>
		/// Recalculates the workbook of the sheet control.
		/// </summary>
		public void RefreshSheet ()
		{
			sheetControl.RecalculateWorkbook () ;
		}

		/// <summary>
		/// Gets whether the external excel is in edit mode.
		/// </summary>
		public bool IsExcelInEditMode ()
		{
			// A null host means no external session is open, so it counts as not editing.
			if ( ExcelHost == null )
				return false ;

			return ExcelHost.IsInEditMode () ;
		}

		/// <summary>
		/// Event handler, called when the chart data changed
		/// </summary>
		private void OnChartDataChanged ( object sender, EventArgs e )
		{
			PushChartDataToSheet () ;
		}

		/// <summary>
		/// Writes the chart data to the sheet and refreshes the chart.
		/// </summary>
		private void ResyncSheetData ()
		{
			// The sheet is written first so that the refresh reads the values just pushed.
			PushChartDataToSheet () ;
			RefreshChartData () ;
		}

		/// <summary>
		/// Writes the chart data to the sheet.
		/// </summary>
		private void PushChartDataToSheet ()
		{
			try
			{
				// The handler can still fire after the control is disposed, and then the write is
				// skipped. Any exception is logged and not rethrown, so callers never see the
				// failure.
				if ( !sheetControl.IsDisposed )
				{
					UpdateSpreadSheetFromArray ( chartPolicy.ChartDataArray ) ;
				}
			}
			catch ( Exception ex )
			{
				Logger.LogError ( ResourceStrings.Strings.GetString ( 2882 ), ex ) ;
			}
		}

		/// <summary>
		/// Show external excel to edit our data.
		/// </summary>
		private void OpenExternalExcel ( object sender, EventArgs e )
		{
			try
			{
				// In-grid edit-in-Excel is off while the external session runs.
				// ApplySelectionFromExcel or CloseExternalExcel turn it back on.
				sheetControl.EnableEditInExcel = false ;
				ExcelHost = new ExcelManager ( chartPolicy ) ;
				// Both handlers are attached before Open, so a change or close that happens during
				// opening is still seen.
				ExcelHost.ExcelClosed += new EventHandler ( OnExcelClosed ) ;
				ExcelHost.SheetChanged += new EventHandler ( OnExcelSheetChanged ) ;

				// collect all selected areas to a list
				IRange selection = sheetControl.Selection;
				var selectionAreas = new List<string>(selection.Areas.Count);
				// Each area's address is copied out as a string while the workbook lock is held,
				// so ExcelManager gets plain addresses and not live ranges.
				using ( new WorkbookLockGuard () )
				{
					foreach ( IRange area in selection.Areas )
					{
					    string itemAddress = area.Address;
					    selectionAreas.Add ( itemAddress );
					}
				}
				sheetControl.QueryExcelDataInOpenChart ( false ) ;
				ExcelHost.Open ( selectionAreas ) ;
			}
			catch ( Exception ex )
			{
				// Any failure while opening is logged, not rethrown.
				Logger.LogError ( ResourceStrings.Strings.GetString ( 2936 ), ex ) ;
			}
		}

		/// <summary>
		/// Event handler, called when the sheet of the external excel changed
		/// </summary>
		private void OnExcelSheetChanged ( object sender, EventArgs e )
		{
			// Only a chart bound to a named Excel data source is marked as overwritten. An empty
			// name skips the flag.
			if ( ( (IChartPolicyBase)chartPolicy ).ExcelDataSourceName != "" )
			{
				( (IChartPolicyBase)chartPolicy ).ExcelDataSourceDataOverwritten = true ;
			}

			// The same TimeOpened value is passed here and in ApplySelectionFromExcel, so every
			// undo call in one Excel session gives MergeOrAdd the same key.
			Wizard2004.Session.UndoStack.MergeOrAdd ( chartPolicy , UndoOperationEnum.ChartOptions , ExcelHost.TimeOpened ) ;
		}

		/// <summary>
		/// ChangeValues, store them in the Undo-Stack and restore the selection
		/// </summary>
		private void ApplySelectionFromExcel ( List<string> selectionAreas )
		{
			Wizard2004.Session.UndoStack.MergeOrAdd ( chartPolicy , UndoOperationEnum.ChartOptions , ExcelHost.TimeOpened ) ;

			// The undo entry is recorded even when the control is already disposed; only the grid
			// update, selection and re-enabling are skipped.
			if ( !sheetControl.IsDisposed )
			{
				UpdateSpreadSheetFromArray ( chartPolicy.ChartDataArray ) ;
				sheetControl.SetSelection ( selectionAreas ) ;
				sheetControl.EnableEditInExcel = true ;
			}
		}

		/// <summary>
		/// Event handler, called on closing of the excel window
		/// </summary>
		private void OnExcelClosed ( object sender, EventArgs e )
		{
			if ( ExcelHost != null )
			{
				// Invoke runs ApplySelectionFromExcel synchronously on the main window's thread,
				// passing the host's selection before the host is cleared below.
				Wizard2004.SessionUI.MainWindow.Invoke ( new Action<List<string>> ( ApplySelectionFromExcel ), new object[] { ExcelHost.SelectionAreas } ) ;
			}

			ExcelHost = null ;
			// Setting the signal releases the wait loop in CloseExternalExcel.
			ExcelClosedSignal.Set () ;
		}

		/// <summary>
		/// Event handler, called when closing the excel is requested
		/// </summary>
		private void OnCloseExcelRequested ( object sender, EventArgs e )
		{
			// Passing false means no wait and no message box; the host is cleared later by
			// OnExcelClosed.
			CloseExternalExcel ( false ) ;
		}

		/// <summary>
		/// Closes the external excel.
		/// </summary>
		/// <param name="waitForClose">Whether to wait for excel to close properly</param>
		public void CloseExternalExcel ( bool waitForClose = true )
		{
			// Returns when no session is open or the host already reports AppClosing, so repeated
			// calls are harmless.
			if ( ExcelHost == null || ExcelHost.AppClosing )
				return ;

			if ( waitForClose )
				IsExcelInEditMode () ;

			ExcelHost.CloseExcel () ;

			if ( waitForClose )
			{
				// If this runs on the main window's thread, the Invoke in OnExcelClosed needs
				// messages to be pumped. DoEvents before and between the waits lets it run.
				Application.DoEvents () ;
				bool notClosed = true ;

				// wait for excel to close properly
				for ( int i = 0; i < 100; i++ )
				{
					// At most 100 waits of 200 ms each, about 20 seconds, before giving up and
					// warning the user.
					if ( ExcelClosedSignal.WaitOne ( 200 ) )
					{
						notClosed = false ;
						break ;
					}
					Application.DoEvents () ;
				}

				if ( notClosed )
					MessageBox.Show ( (string)Resources.It_seems_Excel_was_not_closed_ ) ;
			}

			// When waiting, the host is cleared here too, because the close signal may have timed
			// out without OnExcelClosed having run.
			if ( waitForClose )
				ExcelHost = null ;

			// reactivate inner spreadsheet
			sheetControl.EnableEditInExcel = true ;

			// remove handle to sheet in tag
			( Wizard2004.SessionUI.ChartView as Control ).Tag = null ;
		}

		/// <summary>
		/// Registers the handlers of the menus and bar items.
		/// </summary>
		private void BindMenuEvents ()
		{
			// uxShowAsNetLine and uxShowAsBar share ShowAsNetLineItemClicked, while
			// menuSeriesShowAsBar is routed to RefreshSpreadsheet.
			sheetControl.barManager.QueryShowPopupMenu += new QueryShowPopupMenuEventHandler ( PopupMenuOpening ) ;

			sheetControl.uxShowInData.ItemClick += new ItemClickEventHandler ( ShowInDataItemClicked ) ;
			sheetControl.uxShowOnChart.ItemClick += new ItemClickEventHandler ( ShowOnChartItemClicked ) ;

			sheetControl.uxShowBarOnChart.ItemClick += new ItemClickEventHandler ( OnShowBarOnChartClicked ) ;
			sheetControl.uxShowBarAsData.ItemClick += new ItemClickEventHandler ( BarAsDataItemClicked ) ;
			sheetControl.uxShowAsCAGR.ItemClick += new ItemClickEventHandler ( OnShowAsCagrClicked ) ;
			sheetControl.ucDataFormat.ValueChanged += new EventHandler<EventArgs> ( OnApplyDataFormatClick ) ;
			sheetControl.reTotalLabelText.EditValueChanged += new EventHandler ( ApplyTotalTextFromEditor ) ;
			sheetControl.uxShowAsNetLine.ItemClick += new ItemClickEventHandler ( ShowAsNetLineItemClicked ) ;
			sheetControl.uxShowAsBar.ItemClick += new ItemClickEventHandler ( ShowAsNetLineItemClicked ) ;
			sheetControl.uxShowAsLine.ItemClick += new ItemClickEventHandler ( OnShowAsLineClick ) ;
			sheetControl.uxPlotOn2YAxis.ItemClick += new ItemClickEventHandler ( PlotOn2YAxisItemClicked ) ;
			sheetControl.uxIsPlaceholderBar.ItemClick += new ItemClickEventHandler ( PlaceholderBarItemClicked ) ;

			sheetControl.uxIsTotalCascadeBar.ItemClick += new ItemClickEventHandler ( TotalCascadeBarItemClicked ) ;
			sheetControl.uxIncludeInSort.ItemClick += new ItemClickEventHandler ( OnIncludeInSortClicked ) ;
			sheetControl.uxShowBarLabel.ItemClick += new ItemClickEventHandler ( BarLabelItemClicked ) ;
			sheetControl.uxreShowBarLabel2.Click += new EventHandler ( OnShowBarLabelEditorClicked ) ;
			sheetControl.uxBarWidths.ItemClick += new ItemClickEventHandler ( OnBarWidthsClicked ) ;
			sheetControl.uxSerie100Percent.ItemClick += new ItemClickEventHandler ( OnSerie100PercentClicked ) ;
			sheetControl.uxIsOutlier.ItemClick += new ItemClickEventHandler ( OutlierItemClicked ) ;
			sheetControl.uxInNormativeBand.ItemClick += new ItemClickEventHandler ( OnInNormativeBandClicked ) ;
			sheetControl.uxShowLine.ItemClick += new ItemClickEventHandler ( ShowLineItemClicked ) ;
			sheetControl.uxShowRegressionLine.ItemClick += new ItemClickEventHandler ( RegressionLineItemClicked ) ;
			sheetControl.uxShowRegressionLabels.ItemClick += new ItemClickEventHandler ( RegressionLabelsItemClicked ) ;
			sheetControl.menuSeriesShowInData.Click += new EventHandler ( ToggleShowInData ) ;
			sheetControl.menuBarShowInData.Click += new EventHandler ( ToggleShowBarAsData ) ;

			// Three menu items are wired through AddClickHandler instead of attaching to Click
			// directly.
			AddClickHandler ( sheetControl.menuSeriesShowAsNetLine, new EventHandler ( ToggleShowAsNetLine ) ) ;
			AddClickHandler ( sheetControl.menuSeriesShowAsBar, new EventHandler ( RefreshSpreadsheet ) ) ;
			sheetControl.menuSeriesShowAsLine.Click += new EventHandler ( ToggleShowAsLine ) ;
			sheetControl.menuSeriesShowOn2Y.Click += new EventHandler ( TogglePlotOn2YAxis ) ;
			sheetControl.menuSeriesShowOnChart.Click += new EventHandler ( ToggleShowOnChart ) ;
			sheetControl.menuSeriesShowRegressionLine.Click += new EventHandler ( ToggleRegressionLine ) ;
			sheetControl.menuSeriesShowRegressionLabels.Click += new EventHandler ( ToggleRegressionLabels ) ;
			sheetControl.menuSeriesShowLine.Click += new EventHandler ( ToggleShowLine ) ;
			sheetControl.menuSeriesIsOutlier.Click += new EventHandler ( ToggleOutlier ) ;
			sheetControl.menuBarShowAsPlaceholder.Click += new EventHandler ( TogglePlaceholderBar ) ;

			sheetControl.menuBarShowAsTotalCascade.Click += new EventHandler ( ToggleTotalCascadeBar ) ;
			sheetControl.menuShowBarLabel.Click += new EventHandler ( OnShowBarLabelMenuClicked ) ;
			sheetControl.menuIncludeBarInSort.Click += new EventHandler ( OnIncludeInSortMenuClicked ) ;
			AddClickHandler ( sheetControl.menuBarShowOnChart, new EventHandler ( OnShowBarOnChartMenuClicked ) ) ;
			sheetControl.menuBarShowAsCAGR.Click += new EventHandler ( OnShowAsCagrMenuClicked ) ;
			sheetControl.menuSetAs100.Click += new EventHandler ( OnSerie100PercentMenuClicked ) ;
			sheetControl.menuIncludeSeriesInNormativeBand.Click += new EventHandler ( OnNormativeBandMenuClicked ) ;
			sheetControl.menuSetAsBarWidth.Click += new EventHandler ( OnBarWidthsMenuClicked ) ;
		}

		/// <summary>
		/// A bar item click has already toggled Checked, so the value is read as it is.
		/// </summary>
		private void OnBarWidthsClicked ( object sender, ItemClickEventArgs e )
		{
			ApplyBarWidthRow ( sheetControl.uxBarWidths.Checked ) ;
		}

		private void OnBarWidthsMenuClicked ( object sender, EventArgs e )
		{
			// The menu path flips the bar item first, so both paths leave the item and the applied
			// value in the same state.
			sheetControl.uxBarWidths.Checked = !sheetControl.uxBarWidths.Checked ;
			ApplyBarWidthRow ( sheetControl.uxBarWidths.Checked ) ;
		}

		private void OnInNormativeBandClicked ( object sender, ItemClickEventArgs e )
		{
			ApplyNormativeBand ( sheetControl.uxInNormativeBand.Checked ) ;
		}

		private void OnNormativeBandMenuClicked ( object sender, EventArgs e )
		{
			sheetControl.uxInNormativeBand.Checked = !sheetControl.uxInNormativeBand.Checked ;
			ApplyNormativeBand ( sheetControl.uxInNormativeBand.Checked ) ;
		}

		private void OnSerie100PercentClicked ( object sender, ItemClickEventArgs e )
		{
			Apply100PercentSeries ( sheetControl.uxSerie100Percent.Checked ) ;
		}

		private void OnSerie100PercentMenuClicked ( object sender, EventArgs e )
		{
			sheetControl.uxSerie100Percent.Checked = !sheetControl.uxSerie100Percent.Checked ;
			Apply100PercentSeries ( sheetControl.uxSerie100Percent.Checked ) ;
		}

		private void OnShowAsCagrMenuClicked ( object sender, EventArgs e )
		{
			// Unlike the other toggles, CAGR goes through the SetBarCheckItemChecked and
			// GetBarCheckItemChecked helpers.
			SetBarCheckItemChecked ( sheetControl.uxShowAsCAGR, !sheetControl.uxShowAsCAGR.Checked ) ;

			// With no bars, nothing is applied, but the check state has still been flipped.
			if ( bars.Count > 0 )
			{
				// Only the fifth argument, the CAGR flag, is given a value; the on-chart and
				// fourth slots are passed null.
				ApplyDataTableChanges ( bars, UndoOperationEnum.BarProperties, null, null, GetBarCheckItemChecked ( sheetControl.uxShowAsCAGR ) ) ;
			}
		}

		private void OnShowAsCagrClicked ( object sender, ItemClickEventArgs e )
		{
			if ( bars.Count > 0 )
			{
				ApplyDataTableChanges ( bars, UndoOperationEnum.BarProperties, null, null, sheetControl.uxShowAsCAGR.Checked ) ;
			}
		}

		private void OnShowBarOnChartMenuClicked ( object sender, EventArgs e )
		{
			sheetControl.uxShowBarOnChart.Checked = !sheetControl.uxShowBarOnChart.Checked ;

			if ( bars.Count > 0 )
			{
				// Here only the third argument, the on-chart flag, carries a value. The other two
				// flags are null.
				ApplyDataTableChanges ( bars, UndoOperationEnum.BarProperties, sheetControl.uxShowBarOnChart.Checked, null, null ) ;
			}
		}

		private void OnShowBarOnChartClicked ( object sender, ItemClickEventArgs e )
		{
			if ( bars.Count > 0 )
			{
				// Same change as the menu path, without toggling, because the click already set
				// Checked.
				ApplyDataTableChanges ( bars, UndoOperationEnum.BarProperties, sheetControl.uxShowBarOnChart.Checked, null, null ) ;
			}
		}

		private void OnIncludeInSortMenuClicked ( object sender, EventArgs e )
		{
			sheetControl.uxIncludeInSort.Checked = !sheetControl.uxIncludeInSort.Checked ;
			ApplyIncludeInSort ( sheetControl.uxIncludeInSort.Checked ) ;
		}

		private void OnIncludeInSortClicked ( object sender, ItemClickEventArgs e )
		{
			ApplyIncludeInSort ( sheetControl.uxIncludeInSort.Checked ) ;
		}

		private void OnShowBarLabelMenuClicked ( object sender, EventArgs e )
		{
			// Toggle first, then apply, matching the order used by the other menu handlers.
			sheetControl.uxShowBarLabel.Checked = !sheetControl.uxShowBarLabel.Checked ;
			ApplyBarLabels ( sheetControl.uxShowBarLabel.Checked ) ;
		}
	}
}
