/*
 * Lets the chart's data grid be edited in an external Excel session and copied back, and wires the
 * sheet's ribbon and context-menu toggles to chart settings. Sheet_ExternalEditStarted creates an
 * ExcelManager, subscribes to its ExcelClosed and SheetChanged events, and opens it on the
 * selected areas. Each SheetChanged records an undo entry keyed by the session's open time. When
 * Excel closes, Excel_Closed runs RefreshExcelData on the main window's thread, then clears the
 * shared excelManager field and signals excelClosed. CloseExternalExcel can block on that signal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FormsExt;
using DevExpress.XtraBars;

using SYROREL.Utils;
using SYROREL.Utils.Collections;
using SYROREL.Utils.UndoRedo;
using SYROREL.Utils.Debugging;
using SYROREL.Utils.Win32Window;
using SYROREL.Engine.Utils;
using SYROREL.Engine;
using SYROREL.Wizard2004;
using SYROREL.Wizard2004.Collections;
using SYROREL.PresentationUI;
using SYROREL.Utils.Security;

using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;
using SpreadsheetGear.Shapes;
using SpreadsheetGear.Drawing;

namespace Wizard2004
{
	public partial class GearSheetManager : ISpreadSheet, IDisposable
	{
		#region Fields

		/// <summary>
		/// False when no external session is open; otherwise the open ExcelManager decides.
		/// </summary>
		public bool excelIsInEditMode
		{
			get
			{
				if (excelManager == null)
					return false;
				else
					return excelManager.IsInEditMode();
			}
		}

		#endregion

		#region Grid event handlers

		/// <summary>
		/// Any grid value change redraws the sheet from the chart's data array.
		/// </summary>
		private void UiSheet_ValueChanged(object sender, EventArgs e)
		{
			UpdateChartFromGrid();
		}

		/// <summary>
		/// Redraws first, then raises OnSheetChange, so listeners see the refreshed sheet.
		/// </summary>
		private void UiSheet_EnableEditInExcelChanged()
		{
			UpdateChartFromGrid();
			OnSheetChange();
		}

		/// <summary>
		/// Skipped once the control is disposed. Errors are logged and not rethrown, so a failed
		/// redraw does not escape the event handlers that call this.
		/// </summary>
		private void UpdateChartFromGrid()
		{
			try
			{
				if (!sheetControl.IsDisposed)
				{
					UpdateSpreadSheetFromArray(chartPolicy.ChartDataArray);
				}
			}
			catch (Exception ex)
			{
				Logger.LogError(@"Error in UpdateChartFromGrid", ex);
			}
		}

		#endregion

		#region Excel event handlers

		private void Sheet_ExternalEditStarted(object sender, EventArgs e)
		{
			try
			{
				// Turned off for the length of the session; RefreshExcelData or CloseExternalExcel
				// turns it back on.
				sheetControl.EnableEditInExcel = false;

				excelManager = new ExcelManager(chartPolicy);
				// Subscribed before Open is called, so events raised while the session opens are
				// not missed.
				excelManager.ExcelClosed += new EventHandler(this.Excel_Closed);
				excelManager.SheetChanged += new EventHandler(excelManager_SheetChanged);

				IRange toEdit = sheetControl.Selection;
				List<string> list = new List<string>(toEdit.Areas.Count);

				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero)) //Note: very inexpensive, just an empty device context
				{
					// One address is kept per selected area. For example, a two-block selection
					// opens with two entries, which come back later as manager.SelectionAreas to
					// restore the selection.
					for (int i = 0; i < toEdit.Areas.Count; i++)
					{
						IRange ir = toEdit.Areas[i];
						list.Add(ir.GetAddress(true, false, ReferenceStyle.A1, true)); // external address so it includes the sheet name
					}
				}

				// The formula bar is made writable before the Excel session starts.
				sheetControl.SetFormulaBarReadOnly(false);
				excelManager.Open(list);
			}
			catch (Exception ex)
			{
				Logger.LogError(Resources.Error_Opening_External_Excel__, ex);
			}
		}

		/// <summary>
		/// Runs for each edit made in the external session.
		/// </summary>
		void excelManager_SheetChanged(object sender, EventArgs e)
		{
			// Acts only when the sender is an ExcelManager, but it reads and updates the
			// excelManager field.
			if (sender as ExcelManager != null)
			{
				// A non-empty DataString is cleared on the first edit and the chart is flagged as
				// having its Excel data source overwritten. Later edits find it empty and only
				// record undo.
				if (excelManager.DataString != String.Empty)
				{
					excelManager.DataString = String.Empty;
					chartPolicy.ExcelDataSourceDataOverwritten = true;
				}

				// Passing the session's open time lets edits from one session be merged into one
				// undo entry instead of one entry per change.
				Session.UndoStack.MergeOrAdd(chartPolicy, UndoOperationEnum.ChartSpreadSheetEdit, excelManager.TimeOpened);
			}
		}

		/// <summary>
		/// Overload that refreshes using whichever session is held in the excelManager field.
		/// </summary>
		void RefreshExcelData(List<string> SelectionAreas)
		{
			RefreshExcelData(excelManager, SelectionAreas);
		}

		/// <summary>
		/// The undo entry is recorded even if the control is already disposed. Only the redraw, the
		/// restored selection and the re-enabled Excel button depend on the control being alive.
		/// </summary>
		private void RefreshExcelData(ExcelManager manager, List<string> SelectionAreas)
		{
			Session.UndoStack.MergeOrAdd(chartPolicy, UndoOperationEnum.ChartSpreadSheetEdit, manager.TimeOpened);
			if (!sheetControl.IsDisposed)
			{
				UpdateSpreadSheetFromArray(chartPolicy.ChartDataArray);
				sheetControl.SetSelection(SelectionAreas);
				sheetControl.EnableEditInExcel = true;
			}
		}

		/// <summary>
		/// The closed session is taken from the sender, falling back to the excelManager field when
		/// the sender is not an ExcelManager.
		/// </summary>
		void Excel_Closed(object sender, EventArgs e)
		{
			ExcelManager manager = sender as ExcelManager ?? excelManager;
			if (manager != null)
			{
				// Invoke runs RefreshExcelData on the main window's thread and waits for it. As a
				// result, the grid is refreshed before the field is cleared and the closed signal
				// is set.
				SessionUI.MainWindow.Invoke(new Action<ExcelManager, List<string>>(RefreshExcelData), manager, manager.SelectionAreas);
			}
			excelManager = null;
			// Releases the wait loop in CloseExternalExcel.
			excelClosed.Set();
		}

		/// <summary>
		/// Passes false, so this request closes Excel without blocking the caller.
		/// </summary>
		private void ExternalExcel_CloseRequested(object sender, EventArgs e)
		{
			CloseExternalExcel(false);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Does nothing when no session is open or its application is already closing. With wait
		/// true, it closes Excel and then polls excelClosed up to 100 times at 200 ms each, about
		/// 20 seconds in all. It pumps messages between polls so that, on the main window's thread,
		/// Excel_Closed's Invoke can still be processed.
		/// </summary>
		public void CloseExternalExcel(bool wait = true)
		{
			if (excelManager != null && !excelManager.AppClosing)
			{
				if (wait)
				{
					excelManager.CloseExcel();
					if (wait)
					{
						// Pumps pending messages once before the first wait.
						Application.DoEvents();
						bool waiting = true;
						for (int loop = 0; loop < 100; loop++)
						{
							if (excelClosed.WaitOne(200))
							{
								waiting = false;
								break;
							}
							else
								Application.DoEvents();
						}
						// Still waiting after all 100 polls means the close signal never came, so
						// the user is told.
						if (waiting)
							MessageBox.Show(Resources.It_seems_Excel_was_not_closed_);
					}
				}
				else
					excelManager.CloseExcel();

				// Cleared here as well as in Excel_Closed, so a later call finds no session even
				// if the close event has not arrived.
				excelManager = null;

				// Gives back the Excel button that was turned off when the session started.
				sheetControl.EnableEditInExcel = true;

				((System.Windows.Forms.Control)SessionUI.ChartView).Tag = null;
			}
		}

		#endregion

		#region Nice to have (user interface)

		/// <summary>
		/// Hooks each bar item's ItemClick and each context-menu item's Click to its handler with
		/// +=. Calling this more than once would attach every handler again, and each toggle would
		/// then be applied more than once.
		/// </summary>
		private void Sheet_CommandGroupRegistration()
		{
			this.sheetControl.barManager.QueryShowPopupMenu += new DevExpress.XtraBars.QueryShowPopupMenuEventHandler(barManager_QueryShowPopupMenu);

			this.sheetControl.uxSerie100Percent.ItemClick += new ItemClickEventHandler(uxSerie100Percent_CheckedChanged);

			sheetControl.uxIsOutlier.ItemClick += new ItemClickEventHandler(uxIsOutlier_CheckedChanged);
			sheetControl.menuSeriesIsOutlier.Click += new EventHandler(menuSeriesIsOutlier_Click);
			sheetControl.uxInNormativeBand.ItemClick += new ItemClickEventHandler(uxInNormativeBand_CheckedChanged);
			sheetControl.menuIncludeSeriesInNormativeBand.Click += new EventHandler(menuIncludeSeriesInNormativeBand_Click);
			this.sheetControl.uxShowLine.ItemClick += new ItemClickEventHandler(uxShowLine_CheckedChanged);
			this.sheetControl.menuSeriesShowLine.Click += new EventHandler(menuSeriesShowLine_Click);
			this.sheetControl.uxShowRegressionLine.ItemClick += new ItemClickEventHandler(uxShowRegressionLine_CheckedChanged);
			this.sheetControl.uxShowRegressionLabels.ItemClick += new ItemClickEventHandler(uxShowRegressionLabels_CheckedChanged);

			sheetControl.uxShowInData.ItemClick += new ItemClickEventHandler(uxShowInData_CheckedChanged);
			sheetControl.menuSeriesShowInData.Click += new EventHandler(menuSeriesShowInData_Click);
			sheetControl.menuBarShowInData.Click += new EventHandler(menuBarShowInData_Click);

			this.sheetControl.uxShowAsCAGR.ItemClick += new ItemClickEventHandler(uxShowAsCAGR_ItemClick);
			this.sheetControl.ucDataFormat.ValueChanged += new EventHandler<EventArgs>(ucDataFormat_ValueChanged);

			// The net-line and bar items share one handler.
			this.sheetControl.uxShowAsNetLine.ItemClick += ShowAsNetLineOrBar;
			this.sheetControl.uxShowAsBar.ItemClick += ShowAsNetLineOrBar;
			this.sheetControl.uxShowAsLine.ItemClick += ShowAsLine;

			this.sheetControl.uxPlotOn2YAxis.ItemClick += new ItemClickEventHandler(uxPlotOn2YAxis_CheckedChanged);
			this.sheetControl.menuSeriesShowAsNetLine.Click += new EventHandler(menuSeriesShowAsNetLine_Click);
			this.sheetControl.menuSeriesShowAsBar.Click += new EventHandler(menuSeriesShowAsBar_Click);
			this.sheetControl.menuSeriesShowAsLine.Click += new EventHandler(menuSeriesShowAsLine_Click);
			this.sheetControl.menuSeriesShowOn2Y.Click += new EventHandler(menuSeriesShowOn2Y_Click);

			this.sheetControl.uxShowOnChart.ItemClick += new ItemClickEventHandler(uxShowOnChart_CheckedChanged);
			this.sheetControl.menuSeriesShowOnChart.Click += new EventHandler(menuSeriesShowOnChart_Click);
			this.sheetControl.menuSeriesShowRegressionLine.Click += new EventHandler(menuSeriesShowRegressionLine_Click);

			this.sheetControl.menuSeriesShowRegressionLabels.Click += new EventHandler(menuSeriesShowRegressionLabels_Click);
			sheetControl.uxIsPlaceholderBar.ItemClick += new ItemClickEventHandler(uxIsPlaceholderBar_CheckedChanged);
			this.sheetControl.menuBarShowAsPlaceholder.Click += new EventHandler(menuBarShowAsPlaceholder_Click);

			this.sheetControl.uxIsTotalCascadeBar.ItemClick += new ItemClickEventHandler(uxIsTotalCascadeBar_CheckedChanged);
			this.sheetControl.menuBarShowAsTotalCascade.Click += new EventHandler(menuBarShowAsTotalCascade_Click);

			this.sheetControl.uxShowBarLabel.ItemClick += new ItemClickEventHandler(uxShowBarLabel_CheckedChanged);
			this.sheetControl.uxreShowBarLabel2.Click += new EventHandler(uxreShowBarLabel2_Click);
			this.sheetControl.menuShowBarLabel.Click += new EventHandler(menuShowBarLabel_Click);

			this.sheetControl.uxIncludeInSort.ItemClick += new ItemClickEventHandler(uxIncludeInSort_CheckedChanged);
			this.sheetControl.menuIncludeBarInSort.Click += new EventHandler(menuIncludeBarInSort_Click);

			this.sheetControl.uxShowBarOnChart.ItemClick += new ItemClickEventHandler(uxShowBarOnChart_CheckedChanged);
			this.sheetControl.uxShowBarAsData.ItemClick += new ItemClickEventHandler(uxShowBarAsData__CheckedChanged);

			this.sheetControl.menuBarShowOnChart.Click += new EventHandler(menuBarShowOnChart_Click);

			this.sheetControl.menuBarShowAsCAGR.Click += new EventHandler(menuBarShowAsCAGR_Click);

			this.sheetControl.menuSetAs100.Click += new EventHandler(menuSetAs100_Click);
			this.sheetControl.menuSetAsBarWidth.Click += new EventHandler(menuSetAsBarWidth_Click);

			this.sheetControl.uxBarWidths.ItemClick += new ItemClickEventHandler(uxBarWidths_CheckedChanged);
			this.sheetControl.reTotalLabelText.EditValueChanged += new EventHandler(uxsTotalLabelText_EditValueChanged);
		}

		/// <summary>
		/// Bar-item handlers apply the item's current Checked value. The paired menu handlers flip
		/// that same Checked value first and then apply it, so the ribbon and the context menu stay
		/// in step.
		/// </summary>
		void uxBarWidths_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			ShowBarWidthSlider(sheetControl.uxBarWidths.Checked);
		}
		void menuSetAsBarWidth_Click(object sender, EventArgs e)
		{
			// Flips the bar item's Checked value by hand so that the menu and the ribbon show the
			// same state.
			sheetControl.uxBarWidths.Checked = !sheetControl.uxBarWidths.Checked;
			ShowBarWidthSlider(sheetControl.uxBarWidths.Checked);
		}

		void uxInNormativeBand_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			IncludeSeriesInNormativeBand(sheetControl.uxInNormativeBand.Checked);
		}
		void menuIncludeSeriesInNormativeBand_Click(object sender, EventArgs e)
		{
			sheetControl.uxInNormativeBand.Checked = !sheetControl.uxInNormativeBand.Checked;
			IncludeSeriesInNormativeBand(sheetControl.uxInNormativeBand.Checked);
		}

		void uxSerie100Percent_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			SetSeriesSelection100Percent(sheetControl.uxSerie100Percent.Checked);
		}

		/// <summary>
		/// The check state is flipped even when no bars are selected; it is only applied when at
		/// least one bar is.
		/// </summary>
		void menuBarShowAsCAGR_Click(object sender, EventArgs e)
		{
			sheetControl.uxShowAsCAGR.Checked = !sheetControl.uxShowAsCAGR.Checked;
			// Applies the CAGR setting to the selected bars, recorded as a bar-visibility undo
			// operation.
			if (bars.Count > 0)
				SetChartSeriesSelectionParamater_Helper(bars, UndoOperationEnum.BarVisibleChange, VcCAGR: sheetControl.uxShowAsCAGR.Checked);
		}

		void uxShowAsCAGR_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (bars.Count > 0)
				SetChartSeriesSelectionParamater_Helper(bars, UndoOperationEnum.BarVisibleChange, VcCAGR: sheetControl.uxShowAsCAGR.Checked);
		}

		void menuBarShowOnChart_Click(object sender, EventArgs e)
		{
			sheetControl.uxShowBarOnChart.Checked = !sheetControl.uxShowBarOnChart.Checked;
			// Shows or hides the selected bars on the chart through the same helper, using the
			// boolean parameter instead of the CAGR one.
			if (bars.Count > 0)
				SetChartSeriesSelectionParamater_Helper(bars, UndoOperationEnum.BarVisibleChange, VcBool: sheetControl.uxShowBarOnChart.Checked);
		}

		void uxShowBarOnChart_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			if (bars.Count > 0)
				SetChartSeriesSelectionParamater_Helper(bars, UndoOperationEnum.BarVisibleChange, VcBool: sheetControl.uxShowBarOnChart.Checked);
		}

		void uxIncludeInSort_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			IncludeInSort(sheetControl.uxIncludeInSort.Checked);
		}
		void menuIncludeBarInSort_Click(object sender, EventArgs e)
		{
			sheetControl.uxIncludeInSort.Checked = !sheetControl.uxIncludeInSort.Checked;
			IncludeInSort(sheetControl.uxIncludeInSort.Checked);
		}

		void menuShowBarLabel_Click(object sender, EventArgs e)
		{
			sheetControl.uxShowBarLabel.Checked = !sheetControl.uxShowBarLabel.Checked;
			ShowBarLabels(sheetControl.uxShowBarLabel.Checked);
		}
		void uxShowBarLabel_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			ShowBarLabels(sheetControl.uxShowBarLabel.Checked);
		}

		void menuBarShowAsTotalCascade_Click(object sender, EventArgs e)
		{
			sheetControl.uxIsTotalCascadeBar.Checked = !sheetControl.uxIsTotalCascadeBar.Checked;
			SetSeriesIsTotalCascadeBar(sheetControl.uxIsTotalCascadeBar.Checked);
		}
		void uxIsTotalCascadeBar_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			SetSeriesIsTotalCascadeBar(sheetControl.uxIsTotalCascadeBar.Checked);
		}

		void menuBarShowAsPlaceholder_Click(object sender, EventArgs e)
		{
			sheetControl.uxIsPlaceholderBar.Checked = !sheetControl.uxIsPlaceholderBar.Checked;
			SetBarIsPlaceholder(sheetControl.uxIsPlaceholderBar.Checked);
		}
		void uxIsPlaceholderBar_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			SetBarIsPlaceholder(sheetControl.uxIsPlaceholderBar.Checked);
		}

		void menuSeriesIsOutlier_Click(object sender, EventArgs e)
		{
			sheetControl.uxIsOutlier.Checked = !sheetControl.uxIsOutlier.Checked;
			SetSeriesIsOutlier(sheetControl.uxIsOutlier.Checked);
		}
		private void uxIsOutlier_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			SetSeriesIsOutlier(sheetControl.uxIsOutlier.Checked);
		}

		void menuSeriesShowLine_Click(object sender, EventArgs e)
		{
			sheetControl.uxShowLine.Checked = !sheetControl.uxShowLine.Checked;
			SetSeriesLine(sheetControl.uxShowLine.Checked);
		}

		void uxShowLine_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			SetSeriesLine(sheetControl.uxShowLine.Checked);
		}

		void menuSeriesShowRegressionLabels_Click(object sender, EventArgs e)
		{
			sheetControl.uxShowRegressionLabels.Checked = !sheetControl.uxShowRegressionLabels.Checked;
			SetSeriesSelectionRegressionLabels(sheetControl.uxShowRegressionLabels.Checked);
		}

		void uxShowRegressionLabels_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			SetSeriesSelectionRegressionLabels(sheetControl.uxShowRegressionLabels.Checked);
		}

		void menuSeriesShowRegressionLine_Click(object sender, EventArgs e)
		{
			sheetControl.uxShowRegressionLine.Checked = !sheetControl.uxShowRegressionLine.Checked;
			SetSeriesSelectionRegressionLineVisiblity(sheetControl.uxShowRegressionLine.Checked);
		}

		void uxShowRegressionLine_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			SetSeriesSelectionRegressionLineVisiblity(sheetControl.uxShowRegressionLine.Checked);
		}

		/// <summary>
		/// Same pattern as the bar version above, but for selected series, recorded as a
		/// series-visibility undo operation.
		/// </summary>
		void menuSeriesShowOnChart_Click(object sender, EventArgs e)
		{
			sheetControl.uxShowOnChart.Checked = !sheetControl.uxShowOnChart.Checked;
			if (series.Count > 0)
				SetChartSeriesSelectionParamater_Helper(series, UndoOperationEnum.SeriesVisibleChange, VcBool: sheetControl.uxShowOnChart.Checked);
		}

		/// <summary>
		/// Flips the 100 % item and applies it to the selected series, as
		/// uxSerie100Percent_CheckedChanged does.
		/// </summary>
		void menuSetAs100_Click(object sender, EventArgs e)
		{
			sheetControl.uxSerie100Percent.Checked = !sheetControl.uxSerie100Percent.Checked;
			SetSeriesSelection100Percent(sheetControl.uxSerie100Percent.Checked);
		}

		#endregion
	}
}
