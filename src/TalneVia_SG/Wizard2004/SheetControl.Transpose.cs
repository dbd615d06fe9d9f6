/*
 * Makes the sheet read-only or editable, and passes toolbar clicks on to subscribers as events for
 * panel navigation, data transposition, row/column switching and chart transposition. Each event
 * has custom add/remove accessors that update the backing delegate field with a compare-exchange
 * loop, so concurrent subscriptions are not lost. TransposeData is stored in sheetActivated and
 * SwitchRowsColumns in sheetDeactivated. The raise methods check the field for null and then
 * invoke it directly on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using SpreadsheetGear;

using DevExpress.XtraBars;
using Guard;
// Added to avoid ambiguous reference error between System.Windows.Forms.Application and Microsoft.Office.Interop.PowerPoint.Application
using Application = System.Windows.Forms.Application;

namespace Wizard2004
{
	public partial class SheetControl : UserControl, ISheetControl
	{
		#region Public Members
		/// <summary>
		/// Sets worksheet protection, then enables or disables every bar item except menuClose and
		/// the item whose Tag equals restriction name 87. When locking, it also uses the reason
		/// string in Tag to choose the Edit in Excel caption.
		/// </summary>
		public void MakeReadonly(bool isReadonly)
		{
			// The guard is disposed at the end of the using block, even if an exception is thrown.
			using (new WorkbookLockGuard())
			{
				ActiveWorksheet.ProtectContents = isReadonly;
				// disable the menu items
				foreach (BarItem mnuItem in barManager.Items)
				{
					if (SpreadsheetConstants.GetRestrictionName(87).Equals(mnuItem.Tag) || mnuItem == menuClose)
						continue;
					mnuItem.Enabled = !isReadonly;
				}
				
				// Tag is read as a string; any other object, or null, skips the caption logic.
				String strLockReason = this.Tag as String;
				if (isReadonly && strLockReason != null)
				{
					if (strLockReason.StartsWith(SpreadsheetConstants.GetRestrictionName(88)))
					{
						mnuEditInExcel.Caption = Wizard2004.Resources.ProtectedSpreadsheet;
					}
					else if (strLockReason.StartsWith(SpreadsheetConstants.GetRestrictionName(89)))
					{
						mnuEditInExcel.Caption = Wizard2004.Resources.OpenedInExcel;
						mnuEditInExcel.Enabled = true;
					}
					// The first character of the reason is dropped before it is written back to
					// Tag. For example, a 5-character reason becomes 4 characters, and an empty
					// string is left unchanged.
					if (strLockReason.Length > 0)
						strLockReason = strLockReason.Substring(1);
					// Store the reason for locking in control's tag;
					Tag = strLockReason;
				}

				// Locking shows and enables the close button and enables Edit in Excel; unlocking
				// hides the close button.
				if (isReadonly)
				{
					closeButton.Visibility = BarItemVisibility.Always;
					closeButton.Enabled = true;
					mnuEditInExcel.Enabled = true;
				}
				else
				{
					closeButton.Visibility = BarItemVisibility.Never;
				}
				// The position status item follows the same rule: visible while locked, hidden
				// otherwise.
				if (isReadonly)
				{
					positionStatusItem.Visibility = BarItemVisibility.Always;
					closeButton.Enabled = true;
					mnuEditInExcel.Enabled = true;
				}
				else
				{
					positionStatusItem.Visibility = BarItemVisibility.Never;
				}
			}
		}
		#endregion
	
		#region Private
		/// <summary>
		/// Does nothing, so it can be attached wherever an event must be handled without effect.
		/// </summary>
		private void IgnoreEvent(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Always passes true to the enabler/disabler callback, if one is set.
		/// </summary>
		private void OnToggleClicked(object sender, ItemClickEventArgs e)
		{
			if (enablerDisablerHandler != null)
			{
				enablerDisablerHandler(this, true);
			}
		}

		private void MoveToNextPanel(object sender, EventArgs e)
		{
			MoveToPanel(true);
		}

		private void MoveToPreviousPanel(object sender, EventArgs e)
		{
			MoveToPanel(false);
		}


		/// <summary>
		/// Handler lists are immutable delegates, so each change builds a new combined delegate and
		/// swaps it in atomically.
		/// </summary>
		public event EventHandler<MoveToTaskPaneRequestEventArgs> MoveToTaskPaneRequest
		{
			add
			{
				EventHandler<MoveToTaskPaneRequestEventArgs> locMoveToTaskPane, test;
				do
				{
					locMoveToTaskPane = moveToTaskPaneHandlers;
					// CompareExchange returns the value it found. If that differs from the
					// snapshot, another thread changed the field, so the loop reads it again and
					// recombines.
					test = Interlocked.CompareExchange(ref moveToTaskPaneHandlers, (EventHandler<MoveToTaskPaneRequestEventArgs>)Delegate.Combine(locMoveToTaskPane, value), locMoveToTaskPane);
				}
				while (!object.ReferenceEquals(test, locMoveToTaskPane));
			}
			remove
			{
				EventHandler<MoveToTaskPaneRequestEventArgs> locMoveToTaskPane, test;
				do
				{
					locMoveToTaskPane = moveToTaskPaneHandlers;
					test = Interlocked.CompareExchange(ref moveToTaskPaneHandlers, (EventHandler<MoveToTaskPaneRequestEventArgs>)Delegate.Remove(locMoveToTaskPane, value), locMoveToTaskPane);
				}
				while (!object.ReferenceEquals(test, locMoveToTaskPane));
			}
		}
	

		/// <summary>
		/// The flag travels in the event args: true asks for the next panel, false for the previous
		/// one.
		/// </summary>
		protected void MoveToPanel(bool next)
		{
			if (moveToTaskPaneHandlers != null)
			{
				moveToTaskPaneHandlers(this, new MoveToTaskPaneRequestEventArgs(next));
			}
		}

		private void OnTransposeDataClicked(object sender, ItemClickEventArgs e)
		{
			RaiseTransposeData();
		}

		/// <summary>
		/// Backed by sheetActivated, which RaiseTransposeData invokes.
		/// </summary>
		public event EventHandler TransposeData
		{
			add
			{
				EventHandler locTransposeData;
				do
				{
					locTransposeData = sheetActivated;
				}
				// The exchange runs inside the loop condition; the loop repeats until the field
				// still held the snapshot at the moment of the swap.
				while (!object.ReferenceEquals
					(Interlocked.CompareExchange<EventHandler>(
					ref sheetActivated, (EventHandler)Delegate.Combine(locTransposeData, value), locTransposeData), locTransposeData));
			}
			remove
			{
				EventHandler locTransposeData, test;
				do
				{
					locTransposeData = sheetActivated;
					EventHandler modVal = (EventHandler)Delegate.Remove(locTransposeData, value);
					test = Interlocked.CompareExchange(ref sheetActivated, modVal, locTransposeData);
				}
				while (!object.ReferenceEquals(test, locTransposeData));
			}
		}

		private void RaiseTransposeData()
		{
			if (sheetActivated != null)
			{
				sheetActivated(this, new EventArgs());
			}
		}
		public event EventHandler SwitchRowsColumns
		{
			add
			{
				EventHandler locSwitchRowsColumns, test;
				do
				{
					locSwitchRowsColumns = sheetDeactivated;
					test = Interlocked.CompareExchange(ref sheetDeactivated, (EventHandler)Delegate.Combine(locSwitchRowsColumns, value), locSwitchRowsColumns);
				}
				while (!object.ReferenceEquals(test, locSwitchRowsColumns));
			}
			// Tries the removal once, then retries using the value returned by the failed exchange
			// instead of reading the field again.
			remove
			{
				EventHandler locSwitchRowsColumns;
				locSwitchRowsColumns = sheetDeactivated;
				EventHandler test = (EventHandler)Delegate.Remove(locSwitchRowsColumns, value);
				EventHandler modVal = Interlocked.CompareExchange(ref sheetDeactivated, test, locSwitchRowsColumns);
				while (!object.ReferenceEquals(modVal, locSwitchRowsColumns))
				{
					locSwitchRowsColumns = modVal;
					test = (EventHandler)Delegate.Remove(locSwitchRowsColumns, value);
					modVal = Interlocked.CompareExchange(ref sheetDeactivated, test, locSwitchRowsColumns);
				}
			}
		}

		/// <summary>
		/// Subscribers receive only empty EventArgs; the checkbox state is available through
		/// TransposePartiallyState.
		/// </summary>
		private void OnSwitchRowsColumns(bool transposePartially)
		{
			if (sheetDeactivated != null)
			{
				sheetDeactivated(this, new EventArgs());
			}
		}

		/// <summary>
		/// Reads and writes the menu item's check mark directly.
		/// </summary>
		public bool TransposePartiallyState
		{
			get { return mnuTransposePartially.Checked; }
			set { mnuTransposePartially.Checked = value; }
		}

		private void OnTransposePartiallyClicked(object sender, ItemClickEventArgs e)
		{
			OnSwitchRowsColumns(mnuTransposePartially.Checked);
		}

		private void OnTransposeChartClicked(object sender, ItemClickEventArgs e)
		{
			RaiseTransposeChart();
		}

		/// <summary>
		/// Backed by transposeChartHandlers and raised only through RaiseTransposeChart.
		/// </summary>
		public event EventHandler TransposeChart
		{
			add
			{
				EventHandler locEditChart;
				do
				{
					locEditChart = transposeChartHandlers;
				}
				while (!object.ReferenceEquals(Interlocked.CompareExchange(ref transposeChartHandlers, (EventHandler)Delegate.Combine(locEditChart, value), locEditChart), locEditChart));
			}
			remove
			{
				EventHandler locEditChart, test;
				do
				{
					locEditChart = transposeChartHandlers;
					test = Interlocked.CompareExchange(ref transposeChartHandlers, (EventHandler)Delegate.Remove(locEditChart, value), locEditChart);
				}
				while (!object.ReferenceEquals(test, locEditChart));
			}
		}

		private void RaiseTransposeChart()
		{
			if (transposeChartHandlers != null)
			{
				transposeChartHandlers(this, new EventArgs());
			}
		}
		#endregion
	}
}
