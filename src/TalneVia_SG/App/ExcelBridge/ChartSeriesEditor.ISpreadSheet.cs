using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using SpreadsheetGear;
using SYROREL.Utils.Debugging;
using Wizard2004;
using Guard;
using DebugControl = SYROREL.Utils.Debugging.DebugControl;
using PerformanceMonitor = SYROREL.Utils.Debugging.PerformanceMonitor;

namespace App.ExcelBridge
{
	internal partial class ChartSeriesEditor : ISpreadSheet, IDisposable
	{
		public ChartSeriesEditor(SheetControl sheetControl)
		{
			spreadSheetValidator = new SpreadSheetValidator();
			MinRowCount = 1;
			MinColumnCount = 1;
			series = new List<ISeries>();
			bars = new List<IBar>();
			dataSets = new List<Wizard2004.DataSets.DataSet>();
			dataIndexes = new List<int>();
			ExcelClosedSignal = new AutoResetEvent(false);
			this.sheetControl = sheetControl;

			chartPolicy = Session.ChartPolicy;
			if (chartPolicy != null)
			{
				spreadSheetValidator = chartPolicy.GetDataValidator();
				SyncTransposePartiallyState();
			}

			sheetControl.SheetChanged += new EventHandler(OnRangeSelectionChanged);
			SessionUI.MainWindow.Activated += new EventHandler(OnCloseExcelRequested);
			sheetControl.EditInExcel += new EventHandler(OpenExternalExcel);
			sheetControl.PasteConditionalFormat += new EventHandler(OnChartDataChanged);
			Session.ColorPaletteChanged += new Session.ColorPaletteChangedHandler(ResyncSheetData);
			sheetControl.TransposeChart += new EventHandler(OnTransposeClicked);
			sheetControl.TransposeData += new EventHandler(OnRebuildRequested);
			sheetControl.SwitchRowsColumns += new EventHandler(OnTransposePartiallyClicked);
			UpdateTransposeMenuVisibility();
		}

		#region Implementation of IDisposable


		public void Dispose()
		{
			// These handlers are detached so the session, the main window and the sheet control
			// stop holding references to this manager after disposal.
			Session.ColorPaletteChanged -= new Session.ColorPaletteChangedHandler(ResyncSheetData);
			SessionUI.MainWindow.Activated -= new EventHandler(OnCloseExcelRequested);
			sheetControl.SheetChanged -= new EventHandler(OnRangeSelectionChanged);
		}

		#endregion // Implementation of IDisposable

		public void ValidateData(bool showMsgDlg)
		{
			string error;
			DebugControl.performanceMonitor.StartWatch("ValidateDataPolicy");
			bool returnValue = chartPolicy.ValidateSpreadSheetData(out error);
			// The validator is given the inverse of the validation result.
			spreadSheetValidator.CurrentDataInvalid = !returnValue;
			// When validation fails with the same message as the last run, the dialog is
			// suppressed so the user is not shown the same warning on every edit. The status bar
			// text is still refreshed below.
			if (!returnValue && lastRangeAddress == error)
			{
				if (showMsgDlg)
				{
					showMsgDlg = false;
				}
			}
			lastRangeAddress = error;
			if (!returnValue && spreadSheetValidator.ShowMessageBox && showMsgDlg)
			{
				RuntimeUserMessage.DisplayWarningMessage(SessionUI.MainWindow, error);
			}
			if (returnValue)
			{
				SessionUI.ClearStatusBarWarning();
				sheetControl.StatusText = string.Empty;
			}
			else
			{
				SessionUI.ShowStatusBarWarning(error);
				sheetControl.StatusText = error;
			}

			DebugControl.performanceMonitor.StopWatchAndLog("ValidateDataPolicy");
			DebugControl.performanceMonitor.StartWatch("ValidateData->SetDataInLabelManager");

			if (IsValidatorOn(spreadSheetValidator))
			{
				chartPolicy.RefreshLabelManagerListView();
			}

			DebugControl.performanceMonitor.StopWatchAndLog("ValidateData->SetDataInLabelManager");

			DebugControl.performanceMonitor.StopWatchAndLog("ValidateDataPolicy");
			chartPolicy.Invalidate();
			DebugControl.performanceMonitor.StopWatchAndLog("ValidateDataPolicy");
		}

		#region Properties and Methods of ISpreadSheet

		public bool Modified
		{
			get
			{
				return DataWritten;
			}
			set
			{
				DataWritten = value;
			}
		}

		public bool Activated
		{
			get
			{
				return isLinkedToExcel;
			}
			set
			{
				isLinkedToExcel = value;
			}
		}

		public void Refresh()
		{
			sheetControl.Refresh();
		}

		public void ReplaceChartPolicy(IChartPolicy ChartPolicy, bool dataChange, ChartPolicyChangeReasonEnum ChangeReason)
		{
			// Keep the outgoing policy's layout so it can be reapplied to the new named cells. It
			// is null when no policy was set before.
			GridLayout oldLayout = chartPolicy != null ? chartPolicy.GridLayout : null;

			//store the layout if we're going to lose it
			if (chartPolicy != null)
			{
				if (ChangeReason == ChartPolicyChangeReasonEnum.SpreadSheetTransposeChange)
				{
					if (dataChange)
					{	// Transpose. The old layout will be lost if we don't save it.
						// A transpose replaces the layout on the old policy, so a copy is taken
						// before the policy is swapped.
						oldLayout = chartPolicy.GridLayout.Clone();
					}
				}
			}

			chartPolicy = ChartPolicy;

			if (dataChange)
			{
				if (ChangeReason == ChartPolicyChangeReasonEnum.ChartTypeChange)
				{
				    // On a chart type change, the new policy's own layout is used rather than the
				    // outgoing one.
				    oldLayout = chartPolicy.GridLayout;
				}

				WriteChartData(chartPolicy.ChartDataArray, oldLayout);
			}

			// The validator must come from the new policy before ValidateData runs, otherwise the
			// old chart type's rules would be applied.
			spreadSheetValidator = chartPolicy.GetDataValidator();
			ValidateData(true);
			SyncTransposePartiallyState();
			sheetControl.EnableDisableUndoOptions();
		}

		public void BeginUpdate()
		{
			sheetControl.BeginUpdate();
			Updating = true;
		}

		public void EndUpdate()
		{
			sheetControl.EndUpdate();
			Updating = false;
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
				using (new WorkbookLockGuard())
				{
					usedRange = this.sheetControl.GetUsedRange();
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
			return sheetControl.GetCellFontFamily(indexRow, indexColumn);
		}

		public string GetCellText(int indexRow, int indexColumn)
		{
			return sheetControl.GetCellText(indexRow, indexColumn);
		}

		public void ActivateSpreadSheet()
		{
			if (sheetControl != null)
				sheetControl.Focus();
		}

		public void SetupSpreadsheet(IChartPolicy chartPolicy)
		{
		}

		public void EnableSelection(Boolean enable)
		{
			try
			{	
				if (enable)
				sheetControl.Enabled = true ;
				else
				sheetControl.Enabled = false;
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
			SpreadSheetFormatEnum oldFormat = spreadSheetFormat;
			if (chartPolicy is IBarChartPolicy)
				spreadSheetFormat = SpreadSheetFormatEnum.Bar;
			else if (chartPolicy is IBubbleChart)
				spreadSheetFormat = SpreadSheetFormatEnum.Bubble;
			else if (chartPolicy is ISpiderChart)
				spreadSheetFormat = SpreadSheetFormatEnum.Spider;
			else if (chartPolicy is IGanttChartPolicy)
				spreadSheetFormat = SpreadSheetFormatEnum.Gantt;
			else
				spreadSheetFormat = SpreadSheetFormatEnum.Scatter;

			SetupSpreadsheet(chartPolicy);

			// Leaving one of these formats can leave columns hidden in the grid, so column 0 is
			// unhidden under Updating to keep the sheet-change handler quiet.
			if (oldFormat == SpreadSheetFormatEnum.Bubble || oldFormat == SpreadSheetFormatEnum.Spider
				|| oldFormat == SpreadSheetFormatEnum.Gantt || oldFormat == SpreadSheetFormatEnum.Scatter)
			{
				Updating = true;
				sheetControl.HideSpreadsheetColumns(0, false);
				Updating = false;
			}

			// Header defaults are written only when the chart has no data, so existing user
			// headers are not overwritten.
			SetSpreadSheetFormat(spreadSheetFormat, !chartPolicy.ChartDataArray.HasData(), chartPolicy.TransposeData);
		}


		public void SetSpreadSheetFormat(Boolean retainLayout)
		{
			BeginUpdate();
			sheetControl.RetainLayout = retainLayout;

			try
			{
				SetSpreadSheetFormat_New(this.chartPolicy);
				// The control's current layout is stored on the policy unless the caller asked to
				// retain it and a stored layout already exists.
				if (!retainLayout || chartPolicy.GridLayout.OtherData == null)
					chartPolicy.GridLayout.OtherData = sheetControl.Layout;
			}
			catch { }
			finally
			{
				// RetainLayout applies only to this one format pass and is always reset, even if
				// setup throws.
				sheetControl.RetainLayout = false;
				EndUpdate();
			}
		}


		public void SetSpreadSheetFormat(SpreadSheetFormatEnum format, bool setHeaderDefaults, bool transpose)
		{
			BeginUpdate();

			switch (format)
			{
				case SpreadSheetFormatEnum.Bubble:
					sheetControl.SetupBubbleHeaders(transpose); break;

				case SpreadSheetFormatEnum.Bar:
					sheetControl.SetupBarHeaders(); break;

				case SpreadSheetFormatEnum.Gantt:
					sheetControl.SetupGanttHeaders(setHeaderDefaults, transpose); break;

				case SpreadSheetFormatEnum.Scatter:
					sheetControl.SetupScatterHeaders(transpose); break;

				case SpreadSheetFormatEnum.Spider:
					sheetControl.SetupSpiderHeaders(); break;
			}

			EndUpdate();
		}


		#endregion // Properties and Methods of ISpreadSheet

		#region Public Properties

		public SpreadSheetValidator DataValidator
		{
			set
			{
				spreadSheetValidator = value;
			}
		}

		#region Properties concerning data size

		public int LastRow
		{
			get
			{
				return lastRowIndex;
			}
			set
			{
				lastRowIndex = value;
			}
		}

		public int RowCount
		{
			get
			{
				// Both bounds are inclusive, which gives the +1. For example, rows 2 through 5
				// give 5 - 2 + 1 = 4.
				return lastRowIndex - MinRowCount + 1;
			}
		}

		public int ColumnCount
		{
			get
			{
				return lastColumnIndex - MinColumnCount + 1;
			}
		}

		public bool Updating
		{
			get
			{
				return sheetControl.IsUpdating;
			}
			set
			{
				sheetControl.IsUpdating = value;
			}
		}

		public void GetDataRange()
		{
			using (new WorkbookLockGuard())
			{
				GetUsedDimensions(out this.lastRowIndex, out this.lastColumnIndex);
			}
		}

		#endregion // Properties concerning data size

		public IChartPolicy ChartPolicy
		{
			get { return chartPolicy; }
			set { chartPolicy = value; }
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


		#region Cell Selection
		public void SelectA1Cell()
		{
			// Updating is set while A1 is selected so the selection-change handler does not notify
			// the chart or move focus.
			Updating = true;
			using (new WorkbookLockGuard())
			{
				SpreadsheetGear.IRange Range = sheetControl.ActiveWorksheet.Cells[0, 0];
				Range.Select();
			}
			Updating = false;
		}
		#endregion

		#region Unused Methods
        public void EndCellEdit()
        {
            //Do nothing
        }
		#endregion

		//GS 3.0 has to update the label item list whenever the data
		//list changes, while gs 2.x did this only after validation 
		//If the label policy or font is going to be changed,we do it only after the
		//validation, because the data might be changed and we do not want to change a lot of 
		//labels.
		private void RefreshDataAndLabelItems()
		{
			try
			{
				chartPolicy.UpdateChartPolicy();
				ValidateData();
			}
			finally
			{
				TurnOffLock();
				isDirty = true;
			}
		}

		private void UpdateStatus()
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

				isDirty = false;

				//call to Preprocessor may change cells indirectly, and cellchange won't register any changes
				// in this case we just read in the spreadsheet again from cell 1,1
				TurnOnlock();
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
				// isDirty is cleared before the refresh and only set again in
				// RefreshDataAndLabelItems' finally, so it stays false if an exception escapes
				// before that point. In that case TurnOffLock is marshalled onto the main
				// window's thread so the update is still closed.
				if (!isDirty)
				{
					SessionUI.MainWindow.Invoke(new SimpleActionHandler(TurnOffLock));
				}
			}
		}

		public void ValidateData()
		{
			ValidateData(true);
		}

		void TurnOnlock()
		{
			// Set first so sheet events raised while the UI is disabled are ignored; TurnOffLock
			// clears it last, after the UI is enabled again.
			Updating = true;
			SessionUI.SetMouseCursor(System.Windows.Forms.Cursors.WaitCursor);
			SessionUI.ChartControlEnable(false);
			ToolBarManager.SetToolbarsState(false);
		}

		void TurnOffLock()
		{
			SessionUI.ChartControlEnable(true);
			SessionUI.SetMouseCursor(System.Windows.Forms.Cursors.Default);
			ToolBarManager.SetToolbarsState(true);
			Updating = false;
		}

        private void RefreshBarOptions()
        {
            bool? incldInSort = null, isPhBar = null, isCascadeBar = null;
            bool? visLabel = null;

            // The cached bar list is rebuilt from the selected rows here; SetPlaceholderBars works
            // on this list, so it only sees bars found by the last refresh.
            bars.Clear();
            IBarSorting barSorting = this.chartPolicy as IBarSorting;
            DevExExtender.SetVisibility(this.sheetControl.uxIncludeInSort, barSorting != null);
            IPlaceHolderBars placeHolderBars = this.chartPolicy as IPlaceHolderBars;
            // The placeholder option shows only for charts with placeholder bars that are also
            // BarMekkoChartPolicy.
            DevExExtender.SetVisibility(this.sheetControl.uxIsPlaceholderBar, placeHolderBars != null && chartPolicy is BarMekkoChartPolicy);
            ICascadeBars cascadeBars = this.chartPolicy as ICascadeBars;
            DevExExtender.SetVisibility(this.sheetControl.uxIsTotalCascadeBar, cascadeBars != null);

            if (this.chartPolicy is IBarChartPolicy bcp)
            {
                foreach (int rowIndex in dataIndexes)
                {
                    // Selected rows without a bar in the chart are skipped.
                    if (!bcp.Bars.ContainsKey(rowIndex))
                        continue;
                    else
                    {
                        IBar bar = bcp.Bars[rowIndex] as IBar;
                        bars.Add(bar);
                        if (bar is IStackedBar sb)
                        {
                            MergeCheckState(ref incldInSort, sb.IncludeInSort);
                            MergeCheckState(ref isPhBar, sb.IsPlaceholderBar);
                        }

                        if (bar is CascadeBar cb)
                        {
                            MergeCheckState(ref isCascadeBar, cb.IsTotalCascadeBar);
                        }

                        if (bar is IBarLabel ibl)
                        {
                            MergeCheckState(ref visLabel, ((IBar)ibl).Visible);
                        }
                    }
                }
            }


            if (barSorting != null)
            {
                // Include-in-sort can be edited only when a sort order is set.
                sheetControl.uxIncludeInSort.Enabled = barSorting.BarSortOrder != SortTypeEnum.NoSort;
                this.sheetControl.uxIncludeInSort.Checked = (incldInSort.HasValue && (bool)incldInSort);
            }


            if (placeHolderBars != null) {
                this.sheetControl.uxIsPlaceholderBar.Checked = (isPhBar.HasValue && (bool)isPhBar);
                // The include-in-sort check is set again here with the same value, so it also
                // holds when the chart has no bar sorting.
                this.sheetControl.uxIncludeInSort.Checked = (incldInSort.HasValue && (bool)incldInSort);
            }
            if (cascadeBars != null)
            {
                this.sheetControl.uxIsTotalCascadeBar.Checked = (isCascadeBar.HasValue && (bool)isCascadeBar);
            }

            // The spacer is shown only while at least one of the cascade-total and placeholder
            // checkboxes is hidden; when both are visible it is hidden.
            DevExExtender.SetVisibility(this.sheetControl.uxPH1,
                (!DevExExtender.IsVisibile(this.sheetControl.uxIsTotalCascadeBar) ||
                !DevExExtender.IsVisibile(this.sheetControl.uxIsPlaceholderBar)));

            // Bar label controls appear only when a selected bar has a label and the show-on-chart
            // option is checked.
            DevExExtender.SetVisibility(sheetControl.uxShowBarLabel, visLabel.HasValue && sheetControl.uxShowOnChart.Checked);
            sheetControl.uxShowBarLabel2.SetVisibility(visLabel.HasValue && sheetControl.uxShowOnChart.Checked);

            if (visLabel.HasValue)
            {
                sheetControl.uxShowBarLabel.Checked = visLabel.HasValue && (bool)visLabel;
                sheetControl.uxShowBarLabel2.EditValue = visLabel.HasValue && (bool)visLabel;
            }
            IDataTable dtT = this.chartPolicy as IDataTable;
            bool hasDataTable = dtT != null;
            this.SetDataOptionsVisibility(hasDataTable);
            if (hasDataTable)
                RefreshDataFormatControls(((IDataTable)chartPolicy).DataTableNumberFormat);

        }

        private void ApplyPlaceholderBar(bool b)
        {
            //'Used to toggle the bars as Placeholder bars
            foreach (IBar bar in bars)
                if (bar is IStackedBar sb)
                    sb.IsPlaceholderBar = b;

            RecordUndo(UndoOperationEnum.BarChartDataFormatUpdate);
        }

        /// <summary>
        /// if isTotal setting cascade for totalcascade bar else setting as normal cascade bar
        /// </summary>
        /// <param name="isTotal">
        /// if isTotal setting cascade for totalcascade bar else setting as normal cascade bar</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyTotalCascadeBar(Boolean isTotal)
        {
            CascadeBar cascadeBar = null;
            foreach (IBar bar in this.bars)
            {
                // Bars that are not CascadeBar are skipped unchanged. Types derived from
                // CascadeBar also match this cast.
                if ((cascadeBar = bar as CascadeBar) != null)
                {
                    cascadeBar.IsTotalCascadeBar = isTotal;
                }
            }
            // Every bar is visited before this single call, so one undo entry covers the whole
            // batch. With no cascade bars, the recalculation and the undo entry still happen.
            this.RecordUndo(UndoOperationEnum.BarChartDataFormatUpdate);
        }

        /// <summary>
        /// setting IncludeInSort for every stacked bar
        /// </summary>
        /// <param name="include">
        /// value of IncludeInSort for every stacked bar</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyIncludeInSort(Boolean include)
        {
            IStackedBar stackedBar = null;
            foreach (IBar bar in this.bars)
            {
                // Only bars that implement IStackedBar are touched; the others keep their
                // IncludeInSort state.
                if ((stackedBar = bar as IStackedBar) != null)
                {
                    stackedBar.IncludeInSort = include;
                }
            }
            // One undo entry covers all stacked bars, and it is recorded even when no bar
            // implements IStackedBar.
            this.RecordUndo(UndoOperationEnum.ChartRankingChanged);
        }

        /// <summary>
        /// setting visibility for barlabel
        /// </summary>
        /// <param name="visible">
        /// visibility for barlabel</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyBarLabels(Boolean visible)
        {
            IBarLabel barLabel = null;
            foreach (IBar bar in this.bars)
            {
                if ((barLabel = bar as IBarLabel) != null)
                {
                    // Only the label's Visible flag changes. The label object itself is left in
                    // place.
                    barLabel.Label.Visible = visible;
                }
            }
            // One ChangeShowLabel undo entry per call, the same operation the check edit handler
            // records.
            this.RecordUndo(UndoOperationEnum.BarTextChanged);
        }

        /// <summary>
        /// setting visibility for barlabel to the opposite of the check edit state
        /// </summary>
        /// <param name="sender">
        /// sender is the check edit</param>
        /// <param name="e">
        /// e is system eventargs</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowBarLabelEditorClicked(Object sender, EventArgs e)
        {
            // This does the same work as ApplyBarLabels with the inverted Checked value. A
            // change to one should be matched in the other.
            IBarLabel barLabel = null;
            foreach (IBar bar in this.bars)
            {
                if ((barLabel = bar as IBarLabel) != null)
                {
                    // The check edit reads as "hide", so the visibility is its Checked state
                    // inverted. For example, Checked = true gives Visible = false. The sender must
                    // be a CheckEdit or this cast throws InvalidCastException.
                    barLabel.Label.Visible = !((DevExpress.XtraEditors.CheckEdit)sender).Checked;
                }
            }
            // Each toggle of the check edit adds one undo entry, even when no bar carries a label.
            this.RecordUndo(UndoOperationEnum.BarTextChanged);
        }

        /// <summary>
        /// return true if every series is of the type seriesType
        /// </summary>
        /// <param name="seriesType">
        /// seriesType is Type</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean SelectedSeriesAreOfType(System.Type seriesType)
        {
            // With no series this loop never runs, so the result is true.
            foreach (ISeries series in this.series)
            {
                // IsAssignableFrom accepts subclasses and implementers of seriesType, so derived
                // series types count as a match.
                if (!seriesType.IsAssignableFrom(series.GetType()))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// state stays true only while every value is true</summary>
        /// <param name="state">
        /// state is nullable bool</param>
        /// <param name="value">
        /// value is bool</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MergeCheckState(ref System.Nullable<Boolean> state, Boolean value)
        {
            // null means no value has been combined yet. After the first value the state only
            // moves from true to false and never goes back.
            if (state.HasValue)
            {
                if (value)
                {
                    // A true value never lowers the state, so it is left as it is.
                    return;
                }
                // One false value pins the state to false for every later call.
                state = new System.Nullable<Boolean>(false);
            }
            else
            {
                // The first value seeds the state as is. For example, the sequence true, true,
                // false gives null, true, true, false, and any later true keeps it false.
                state = new System.Nullable<Boolean>(value);
            }
        }

        /// <summary>
        /// This returns the series' RowIndex, for use where a key selector is needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetSeriesRowIndex(ISeries series)
        {
            return series.RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean getTransposeStatus(Object policy)
        {
            return ((IChartPolicy)(policy)).TransposeData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object getXLFromRange(Object range)
        {
            return ((IRange)(range)).Address;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean IsValidatorOn(Object validator)
        {
            return ((SpreadSheetValidator)(validator)).ValidatorOn;
        }

        /// <summary>
        /// Setting Checked from code can raise the item's check-changed events.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarCheckItemChecked(Object item, Boolean value)
        {
            ((DevExpress.XtraBars.BarCheckItem)(item)).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean GetBarCheckItemChecked(Object item)
        {
            return ((DevExpress.XtraBars.BarCheckItem)(item)).Checked;
        }

        /// <summary>
        /// The same rule as AddItemClickHandler: repeated calls stack up handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(Object item, Object handler)
        {
            ((System.Windows.Forms.ToolStripItem)(item)).Click += (EventHandler)(handler);
        }

        /// <summary>
        /// This returns the index at which the item was added to the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Int32 AddToolTipItem(Object items, Object item)
        {
            return ((ToolTipItemCollection)(items)).Add((DevExpress.Utils.BaseToolTipItem)(item));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetToolTipText(Object item)
        {
            return ((ToolTipItem)(item)).Text;
        }

        /// <summary>
        /// Use the same watch name that was given to StartMonitorWatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeStopWatchAndLog(Object monitor, Object watchName)
        {
            ((PerformanceMonitor)(monitor)).StopWatchAndLog((System.String)(watchName));
        }

        /// <summary>
        /// Every helper here takes object and casts to the expected type, so a wrong argument
        /// throws InvalidCastException at the cast rather than failing to compile. NoInlining keeps
        /// each one a separate call frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InvokeEnableMiniToolbar(object control, bool enable)
        {
            ((SheetControl)control).EnableMiniToolbar(enable);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataTableFormatEnum GetDataTableFormat(object parent)
        {
            return ((IDataTableEntryParent)parent).DataTableFormat;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BarWidthTypeEnum GetBarWidthType(object widths)
        {
            return ((IBarUserWidths)widths).BarWidthType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeSetUserSeries100PercentRow(object serie, int row)
        {
            ((ISerie100Percent)serie).SetUserSerie100PercentRow(row);
        }

        /// <summary>
        /// Returns whatever DevExExtender.SetVisibility reports; visible is forwarded as an untyped
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetBarItemVisibility(object item, object visible)
        {
            return DevExExtender.SetVisibility((DevExpress.XtraBars.BarItem)item, visible);
        }

		/// <summary>
		/// True when the part of an address after its '$' is a row number ("$3" of "$3:$5"),
		/// false for a column letter ("$B" of "$B:$D").
		/// </summary>
		private static bool isRow(string reference)
		{
			int row;
			return int.TryParse(reference, out row);
		}

		public void ActivateFocus()
		{
			if (sheetControl != null)
				sheetControl.SetFocus();
		}

		public void SaveColumnWidths()
		{
			chartPolicy.SheetControlColumnWidths = GetColumnWidths();
			chartPolicy.SheetControlRowHeights = GetRowHeights();
		}
	}
}
