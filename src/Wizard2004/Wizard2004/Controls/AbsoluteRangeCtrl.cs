/*
 * A start and end date picker with a checkbox that, when checked, disables both pickers. Picker
 * changes raise OnSelectionChanged only while the checkbox is clear, but toggling the checkbox
 * always raises it. Each picker's Validating handler keeps start no later than end by cancelling
 * validation and snapping the edited picker to the other picker's value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wizard2004.Controls
{
	public partial class AbsoluteRangeCtrl : UserControl
	{
		#region Events
		public event EventHandler OnSelectionChanged;
		#endregion

		#region Properties

		public bool AutoRange
		{
			get { return this.chkAutoRange.Checked; }
			set
			{
				this.chkAutoRange.Checked = value;
				// Called explicitly because assigning the value Checked already has raises no
				// CheckedChanged.
				OnAutoRangeChanged();
			}
		}

		/// <summary>
		/// DateTime 
		/// </summary>
		public DateTime EndDate
		{
			get { return this.dEndPicker.Value; }
			set { this.dEndPicker.Value = value; }
		}

		/// <summary>
		/// DateTime 
		/// </summary>
		public DateTime StartDate
		{
			get { return this.dStartPicker.Value; }
			set { this.dStartPicker.Value = value; }
		}
		#endregion

		#region Public Methods
		public void ExcludeRange(long startTicks, long endTicks)
		{
			// Start cannot be set later than startTicks, and end cannot be set earlier than
			// endTicks.
			this.dStartPicker.MaxDate = new DateTime(startTicks);
			this.dEndPicker.MinDate = new DateTime(endTicks);
		}
		#endregion

		#region Event Handlers
		private void chkAutoRange_CheckedChanged(object sender, EventArgs e)
		{
			OnAutoRangeChanged();

			if (OnSelectionChanged != null)
				OnSelectionChanged(this, new EventArgs());
		}

		private void selectionChanged(object sender, EventArgs e)
		{
			if (OnSelectionChanged != null)
			{
				// While auto range is on, picker changes are not reported.
				if (!AutoRange)
					OnSelectionChanged(this, new EventArgs());
			}
		}

		private void startPicker_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.dStartPicker.Value > this.dEndPicker.Value)
			{
				// Cancelling keeps focus on the picker, and the value is clamped so the range
				// stays ordered.
				e.Cancel = true;
				this.dStartPicker.Value = this.dEndPicker.Value;
				return;
			}
		}

		private void endPicker_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.dEndPicker.Value < this.dStartPicker.Value)
			{
				e.Cancel = true;
				this.dEndPicker.Value = this.dStartPicker.Value;
			}
		}
		#endregion

		#region Private Methods
		private void OnAutoRangeChanged()
		{
			this.dEndPicker.Enabled = !this.chkAutoRange.Checked;
			this.dStartPicker.Enabled = !this.AutoRange;
		}
		#endregion

		#region Messages
		/// <summary>
		/// Set once by the static constructor from resource strings.
		/// </summary>
		private static string END_SHOULD_BE_GREATER_START_DATE;
		private static string START_SHOULD_BE_LESS_END_DATE;
		#endregion
		static AbsoluteRangeCtrl()
		{
			AbsoluteRangeCtrl.END_SHOULD_BE_GREATER_START_DATE = Resources.End_Date_should_be_greater_or_;
			AbsoluteRangeCtrl.START_SHOULD_BE_LESS_END_DATE = Resources.Start_Date_should_be_less_or_e;
		}
	}
}
