/*
 * Handles the sheet side of GearSheetManager's ISpreadSheet role. It lets listeners subscribe to
 * sheet changes and notifies them with the current selection and layout stored in the chart
 * policy. It reacts to edits in the sheet control and forwards recalculation requests to it.
 */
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



		#region Event Handlers


		private bool IsNumber(string value)
		{
			try
			{
				if (value == null)
					return false;
				double value1;
				// Parses with the current culture. For example, "1,000" gives true under en-US,
				// and "abc" gives false.
				bool result = Double.TryParse(value, out value1);
				return result;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Because the error flag is true, any call to this method fails to compile.
		/// </summary>
		[Obsolete("Not in use", true)]
		public void SetSpreadSheetFormat(IChartPolicy chartPolicy)
		{
			BeginUpdate();
			SetSpreadSheetFormat_New(chartPolicy);
			EndUpdate();
		}



		#endregion // Event Handlers

		#region Properties and Methods of ISpreadSheet


		/// <summary>
		/// Subscribers are combined into the private sheetChangedHandler delegate field.
		/// </summary>
		public event SheetChangedEventHandler SheetChanged
		{
			add
			{
				this.sheetChangedHandler += value;
			}
			remove
			{
				this.sheetChangedHandler -= value;
			}
		}


		private void RaiseSheetChanged()
		{
			//cache the current selection in the worksheet for undo/redo support
			IChartPolicy chartPolicy = (IChartPolicy)Session.UndoStack.Peek();
			lastAddress = sheetControl.wview.RangeSelection.Address;

			DebugControl.performanceMonitor.StartWatch("Sheet Modified");

            // The selection address and control layout are written into the chart policy's
            // GridLayout before handlers run, so undo/redo captures the current view.
            this.chartPolicy.GridLayout.SelectionAddress = sheetControl.wview.RangeSelection.Address;
			this.chartPolicy.GridLayout.OtherData = this.sheetControl.Layout;
			// The field is null when nobody has subscribed. FormatChangeMode decides whether
			// listeners see ChangeFormat or ChangeCellValue.
			if (sheetChangedHandler != null)
                sheetChangedHandler(this, sheetControl.FormatChangeMode ? UndoOperationEnum.ChangeFormat : UndoOperationEnum.ChangeCellValue);
			
			DebugControl.performanceMonitor.StopWatchAndLog("Sheet Modified");
		}

		private void OnSheetControlChanged(object sender, EventArgs e)
		{
			// The using block disposes the LockPaint object even if the selection processing or
			// OnSheetChange throws.
			using (new LockPaint())
			{
				this.ProcessSelectionChange(sheetControl.wview.RangeSelection);
				lastAddress = sheetControl.wview.RangeSelection.Address;

				this.OnSheetChange();
			}
		}

		/// <summary>
		/// Recalculates the spreadsheet
		/// </summary>
		public void Recalculate()
		{
			sheetControl.Recalculate();
		}
		#endregion // Properties and Methods of ISpreadSheet
	}
}
