using System;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Globalization;
using System.Linq;

using DevExpress.XtraEditors;

using SYROREL.Core;
using SYROREL.Veta.Graph;
using SYROREL.Veta.Global;
using SYROREL.Veta.Graph.Colors;
using SYROREL.Utils.Debugging;

using MGSkins;

using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;
using SpreadsheetGear.Drawing;                // for IRange.Interior...

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;

using Wizard2004.Utilities;
using SYROREL;

namespace Wizard2004
{
	public partial class GearSheetManager : ISpreadSheet, IDisposable
	{
		//GS 3.0 has to update the label item list whenever the data
		//list changes, while gs 2.x did this only after validation 
		//If the label policy or font is going to be changed,we do it only after the
		//validation, because the data might be changed and we do not want to change a lot of 
		//labels.
		private void RefreshDataAndLabelItems()
		{
			try
			{
				X96qBO1qbm.UpdateChartPolicy();
				ValidateData();
			}
			finally
			{
				CompleteUpdate();
				Sa6hGjqOgm = true;
			}
		}
		private void ProcessDataChange()
		{
			// Changes made while Updating is set come from this manager's own writes (header
			// setup, clearing), so they are ignored here to avoid re-entering validation.
			if (Updating)
			{
				return;
			}

			try
			{
				SessionUI.CountFunctionUsage();

				Sa6hGjqOgm = false;

				//call to Preprocessor may change cells indirectly, and cellchange won't register any changes
				// in this case we just read in the spreadsheet again from cell 1,1
				PreprocessSheet();
				//calculate the last row and column again

				GetDataRange();
				RefreshDataAndLabelItems();
			}
			catch (Exception x)
			{
				Logger.LogError("ProcessDataChange", x);
			}
			finally
			{
				// Sa6hGjqOgm is cleared before the refresh and only set again in
				// RefreshDataAndLabelItems' finally, so it stays false if an exception escapes
				// before that point. In that case CompleteUpdate is marshalled onto the main
				// window's thread so the update is still closed.
				if (!Sa6hGjqOgm)
				{
					SessionUI.MainWindow.Invoke(new InvokeHandler(CompleteUpdate));
				}
			}
		}


		#region Implementation of IDisposable


		public void Dispose()
		{
			// These handlers are detached so the session, the main window and the sheet control
			// stop holding references to this manager after disposal.
			Session.ColorPaletteChanged -= new Session.ColorPaletteChangedHandler(OnColorPaletteChanged);
			SessionUI.MainWindow.Activated -= new EventHandler(OnMainFormActivated);
			lZ5qaSRZbP.SheetChanged -= new EventHandler(OnSheetControlChanged);
		}

		#endregion // Implementation of IDisposable

		#region Event Handlers

		public void ValidateData()
		{
			ValidateData(true);
		}

		public void ValidateData(bool showMsgDlg)
		{
			string error;
			DebugControl.performanceMonitor.StartWatch("ValidateDataPolicy");
			bool returnValue = X96qBO1qbm.ValidateSpreadSheetData(out error);
			// The validator's flag is set to the method's return value, which is true when the
			// data passed. This is the reverse of what the flag's name suggests.
			jcZqNksDsy.CurrentDataInvalid = returnValue;
			// When validation fails with the same message as the last run, the dialog is
			// suppressed so the user is not shown the same warning on every edit. The status bar
			// text is still refreshed below.
			if (!returnValue && BO4hA8OjAt == error)
			{
				if (showMsgDlg)
				{
					showMsgDlg = false;
				}
			}
			BO4hA8OjAt = error;
			if (!returnValue && jcZqNksDsy.ShowMessageBox && showMsgDlg)
			{
				RuntimeUserMessage.DisplayWarningMessage(SessionUI.MainWindow, error);
			}
			if (returnValue)
			{
				SessionUI.ClearStatusBarWarning();
				lZ5qaSRZbP.StatusText = string.Empty;
			}
			else
			{
				SessionUI.ShowStatusBarWarning(error);
				lZ5qaSRZbP.StatusText = error;
			}

			DebugControl.performanceMonitor.StopWatchAndLog("ValidateDataPolicy");
			DebugControl.performanceMonitor.StartWatch("ValidateData->SetDataInLabelManager");

			if (CanRefreshLabelsOnValidation(jcZqNksDsy))
			{
				X96qBO1qbm.RefreshLabelManagerListView();
			}

			DebugControl.performanceMonitor.StopWatchAndLog("ValidateData->SetDataInLabelManager");

			DebugControl.performanceMonitor.StopWatchAndLog("ValidateDataPolicy");
			X96qBO1qbm.Invalidate();
			DebugControl.performanceMonitor.StopWatchAndLog("ValidateDataPolicy");
		}

		#region Properties and Methods of ISpreadSheet

		public bool Modified
		{
			get
			{
				return XkZq6coNbD;
			}
			set
			{
				XkZq6coNbD = value;
			}
		}

		public bool Activated
		{
			get
			{
				return sTvqjgDlc6;
			}
			set
			{
				sTvqjgDlc6 = value;
			}
		}

		public void Refresh()
		{
			lZ5qaSRZbP.Refresh();
		}

		public void ReplaceChartPolicy(IChartPolicy ChartPolicy, bool dataChange, ChartPolicyChangeReasonEnum ChangeReason)
		{
			// Keep the outgoing policy's layout so it can be reapplied to the new named cells. It
			// is null when no policy was set before.
			GridLayout oldLayout = X96qBO1qbm != null ? X96qBO1qbm.GridLayout : null;

			//store the layout if we're going to lose it
			if (X96qBO1qbm != null)
			{
				if (ChangeReason == ChartPolicyChangeReasonEnum.SpreadSheetTransposeChange)
				{
					if (dataChange)
					{	// Transpose. The old layout will be lost if we don't save it.
						// A transpose replaces the layout on the old policy, so a copy is taken
						// before the policy is swapped.
						oldLayout = X96qBO1qbm.GridLayout.Clone();
					}
				}
			}

			X96qBO1qbm = ChartPolicy;

			if (dataChange)
			{
				if (ChangeReason == ChartPolicyChangeReasonEnum.ChartTypeChange)
				{
				    // On a chart type change, the new policy's own layout is used rather than the
				    // outgoing one.
				    oldLayout = X96qBO1qbm.GridLayout;
				}

				CreateOrUpdateNamedCells(X96qBO1qbm.ChartDataArray, oldLayout);
			}

			// The validator must come from the new policy before ValidateData runs, otherwise the
			// old chart type's rules would be applied.
			jcZqNksDsy = X96qBO1qbm.GetDataValidator();
			ValidateData(true);
			SetChartPolicy();
			lZ5qaSRZbP.EnableDisableUndoOptions();
		}

		public void BeginUpdate()
		{
			lZ5qaSRZbP.BeginUpdate();
			Updating = true;
		}

		public void EndUpdate()
		{
			lZ5qaSRZbP.EndUpdate();
			Updating = false;
		}

		private bool IsNumber(string value)
		{
			try
			{
				// A null value is treated as not a number. Parsing uses the current culture.
				if (value == null)
					return false;
				double value1;
				bool result = Double.TryParse(value, out value1);
				return result;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public void ClearAll(bool doRecalc)
		{
			// Nothing is cleared unless a recalculation is requested.
			if (!doRecalc)
				return;
			SpreadsheetGear.IRange usedRange = null;
			// Updating is set so that clearing does not trigger data-change processing. The
			// finally block restores it even if Clear throws.
			this.Updating = true;
			try
			{
				using (new LockPaint())
				{
					usedRange = this.lZ5qaSRZbP.GetUsedRange();
					if (usedRange != null)
					{
						usedRange.Clear();
					}
				}
			}
			catch (System.Exception ex)
			{
                SYROREL.Utils.Debugging.Logger.LogError("ClearAll", ex);
			}
			finally
			{
				this.Updating = false;
			}
		}

		public string GetCellFontFamily(int indexRow, int indexColumn)
		{
			return lZ5qaSRZbP.GetCellFontFamily(indexRow, indexColumn);
		}

		public string GetCellText(int indexRow, int indexColumn)
		{
			return lZ5qaSRZbP.GetCellText(indexRow, indexColumn);
		}

		public void ActivateSpreadSheet()
		{
			if (lZ5qaSRZbP != null)
				lZ5qaSRZbP.Focus();
		}

		public void SetupSpreadsheet(IChartPolicy chartPolicy)
		{
		}

		public void EnableSelection(Boolean enable)
		{
			try
			{	
				if (enable)
				lZ5qaSRZbP.Enabled = true ;
				else
				lZ5qaSRZbP.Enabled = false;
			}
			catch (Exception x)
			{
				Logger.LogError("EnableSheetSelection", x);
			}
		}

		public void CheckSpelling()
		{
			CultureInfo oldThreadCulture = SessionUI.MakeThreadLocal();
			SessionUI.ResumeThreadLocal(oldThreadCulture);
		}

		private void SetSpreadSheetFormat_New(IChartPolicy chartPolicy)
		{
			SpreadSheetFormatEnum oldFormat = xhwqY6iGgH;
			if (chartPolicy is IBarChartPolicy)
				xhwqY6iGgH = SpreadSheetFormatEnum.Bar;
			else if (chartPolicy is IBubbleChart)
				xhwqY6iGgH = SpreadSheetFormatEnum.Bubble;
			else if (chartPolicy is ISpiderChart)
				xhwqY6iGgH = SpreadSheetFormatEnum.Spider;
			else if (chartPolicy is IGanttChartPolicy)
				xhwqY6iGgH = SpreadSheetFormatEnum.Gantt;
			else
				xhwqY6iGgH = SpreadSheetFormatEnum.Scatter;

			SetupSpreadsheet(chartPolicy);

			// Leaving one of these formats can leave columns hidden in the grid, so column 0 is
			// unhidden under Updating to keep the sheet-change handler quiet.
			if (oldFormat == SpreadSheetFormatEnum.Bubble || oldFormat == SpreadSheetFormatEnum.Spider
				|| oldFormat == SpreadSheetFormatEnum.Gantt || oldFormat == SpreadSheetFormatEnum.Scatter)
			{
				Updating = true;
				lZ5qaSRZbP.HideSpreadsheetColumns(0, false);
				Updating = false;
			}

			// Header defaults are written only when the chart has no data, so existing user
			// headers are not overwritten.
			SetSpreadSheetFormat(xhwqY6iGgH, !chartPolicy.ChartDataArray.HasData(), chartPolicy.TransposeData);
		}


		public void SetSpreadSheetFormat(Boolean retainLayout)
		{
			BeginUpdate();
			lZ5qaSRZbP.RetainLayout = retainLayout;

			try
			{
				SetSpreadSheetFormat_New(this.X96qBO1qbm);
				// The control's current layout is stored on the policy unless the caller asked to
				// retain it and a stored layout already exists.
				if (!retainLayout || X96qBO1qbm.GridLayout.OtherData == null)
					X96qBO1qbm.GridLayout.OtherData = lZ5qaSRZbP.Layout;
			}
			catch { }
			finally
			{
				// RetainLayout applies only to this one format pass and is always reset, even if
				// setup throws.
				lZ5qaSRZbP.RetainLayout = false;
				EndUpdate();
			}
		}

		[Obsolete("Not in use", true)]
		public void SetSpreadSheetFormat(IChartPolicy chartPolicy)
		{
			BeginUpdate();
			SetSpreadSheetFormat_New(chartPolicy);
			EndUpdate();
		}

		public void SetSpreadSheetFormat(SpreadSheetFormatEnum format, bool setHeaderDefaults, bool transpose)
		{
			BeginUpdate();

			switch (format)
			{
				case SpreadSheetFormatEnum.Bubble:
					lZ5qaSRZbP.SetupBubbleHeaders(transpose); break;

				case SpreadSheetFormatEnum.Bar:
					lZ5qaSRZbP.SetupBarHeaders(); break;

				case SpreadSheetFormatEnum.Gantt:
					GanttHelper.SetupGanttHeaders(lZ5qaSRZbP, setHeaderDefaults, transpose); break;

				case SpreadSheetFormatEnum.Scatter:
					lZ5qaSRZbP.SetupScatterHeaders(transpose); break;

				case SpreadSheetFormatEnum.Spider:
					lZ5qaSRZbP.SetupSpiderHeaders(); break;
			}

			EndUpdate();
		}


		#endregion // Properties and Methods of ISpreadSheet


		#endregion // Event Handlers

		#region Public Properties

		public SpreadSheetValidator DataValidator
		{
			set
			{
				jcZqNksDsy = value;
			}
		}

		#region Properties concerning data size

		public int LastRow
		{
			get
			{
				return Xwnq7pZOlK;
			}
			set
			{
				Xwnq7pZOlK = value;
			}
		}

		public int RowCount
		{
			get
			{
				// Both bounds are inclusive, which gives the +1. For example, rows 2 through 5
				// give 5 - 2 + 1 = 4.
				return Xwnq7pZOlK - SDwqrAJhOW + 1;
			}
		}

		public int ColumnCount
		{
			get
			{
				return gPTqSWgpv1 - wNEqXi2BbZ + 1;
			}
		}

		public bool Updating
		{
			get
			{
				return lZ5qaSRZbP.IsUpdating;
			}
			set
			{
				lZ5qaSRZbP.IsUpdating = value;
			}
		}

		public void GetDataRange()
		{
			using (new LockPaint())
			{
				GetDataRange(out this.Xwnq7pZOlK, out this.gPTqSWgpv1);
			}
		}

		#endregion // Properties concerning data size

		public IChartPolicy ChartPolicy
		{
			get { return X96qBO1qbm; }
			set { X96qBO1qbm = value; }
		}
		#endregion // Public Properties

		public string ColumnLetter(int columnNumber)
		{
			StringBuilder strNumber;
			char xNumber;
			if (columnNumber > 26)
			{
				strNumber = new StringBuilder();
				// This handles two letters only, so it covers columns up to 702 (ZZ). For example,
				// 28 gives (27 / 26) + 64 = 'A' and (27 % 26) + 65 = 'B', so "AB".
				strNumber.Append(Convert.ToChar(((columnNumber - 1) / 26) + 64));
				strNumber.Append(Convert.ToChar(((columnNumber - 1) % 26) + 65));
				return strNumber.ToString();
			}
			else
			{
				// Adding 64 maps 1 to 'A' and 26 to 'Z'. Zero or a negative number gives a
				// character that is not a letter.
				xNumber = Convert.ToChar(columnNumber + 64);
				return xNumber.ToString();
			}
		}

		public bool CompareSpreadSheetWithArray(ChartData chartDataArray)
		{
            return false;
		}

        public bool checkControlStatus()
        {
			return false;
		}

		#region Properties and Methods of ISpreadSheet


		public event SheetChangedEventHandler SheetChanged
		{
			add
			{
				this.ibjhVOqLlf += value;
			}
			remove
			{
				this.ibjhVOqLlf -= value;
			}
		}


		private void RaiseSheetChanged()
		{
			//cache the current selection in the worksheet for undo/redo support
			IChartPolicy chartPolicy = (IChartPolicy)Session.UndoStack.Peek();
			// The selection address is cached for undo and redo, and is also written into the
			// policy's layout so it can be restored.
			jMtqzDFobx = lZ5qaSRZbP.wview.RangeSelection.Address;

			DebugControl.performanceMonitor.StartWatch("Sheet Modified");

            X96qBO1qbm.GridLayout.SelectionAddress = lZ5qaSRZbP.wview.RangeSelection.Address;
			X96qBO1qbm.GridLayout.OtherData = this.lZ5qaSRZbP.Layout;
			if (ibjhVOqLlf != null)
                ibjhVOqLlf(this, lZ5qaSRZbP.FormatChangeMode ? UndoOperationEnum.ChangeFormat : UndoOperationEnum.ChangeCellValue);
			
			DebugControl.performanceMonitor.StopWatchAndLog("Sheet Modified");
		}

		private void OnSheetControlChanged(object sender, EventArgs e)
		{
			// Painting is locked while the selection and data are reprocessed, so intermediate
			// states are not drawn.
			using (new LockPaint())
			{
				this.ProcessSelectionChange(lZ5qaSRZbP.wview.RangeSelection);
				jMtqzDFobx = lZ5qaSRZbP.wview.RangeSelection.Address;

				this.OnSheetChange();
			}
		}

		/// <summary>
		/// Recalculates the spreadsheet
		/// </summary>
		public void Recalculate()
		{
			lZ5qaSRZbP.Recalculate();
		}
		#endregion // Properties and Methods of ISpreadSheet
	}
}
