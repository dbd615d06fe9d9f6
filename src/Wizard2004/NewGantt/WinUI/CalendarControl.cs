/*
 * Keeps a calendar navigator, start and end date editors and an inclusive day count showing the
 * same selection, in either single-date or range mode. Setting Date or DateRange picks the mode
 * and fills every child control. Edits in a child are passed on to the others by the
 * EditValueChanged handlers, which go through SetSelectedRange to turn the inclusive range into
 * the navigator's exclusive end. The shared inUpdate flag marks writes made by this code so that
 * the handlers they trigger do nothing. The vertical scroll bar moves the shown months while
 * keeping the selection on the same days.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler;
using DevExpress.Utils;



namespace NewGantt.WinUI
{
	/// <summary>
	/// Calendar panel showing either one date or an inclusive date range, kept in step across the
	/// navigator, the start and end editors and the day count.
	/// </summary>
	public class CalendarControl : UserControl
	{
		/// <summary>
		/// Set while this code writes to the child controls, so their EditValueChanged handlers
		/// return early instead of feeding the change back.
		/// </summary>
		private bool inUpdate = false;
		/// <summary>
		/// The scroll bar position that the next Scroll event is measured from. It starts at the
		/// bar's initial value and is set back to 12 after each accepted scroll.
		/// </summary>
		protected int scrollPos;
      /// <summary>
      /// A plain delegate field, invoked by the navigator handler after the selection changes.
      /// </summary>
      public EventHandler<EventArgs> SelectionChanged;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.VScrollBar vScrollBar;
		private DevExpress.XtraScheduler.DateNavigatorEx uxDateRange;
		private DevExpress.XtraEditors.LabelControl uxLabelStart;
		private DevExpress.XtraEditors.LabelControl uxLabelEnd;
		private DevExpress.XtraEditors.DateEdit uxStartDate;
		private System.Windows.Forms.TableLayoutPanel uxTable;
		private DevExpress.XtraEditors.DateEdit uxEndDate;
		private DevExpress.XtraEditors.LabelControl uxObjectName;
		private DevExpress.XtraEditors.LabelControl uxLabelAt;
		private DevExpress.XtraEditors.SpinEditEx uxDuration;
		private DevExpress.XtraEditors.LabelControl uxDurationlabel;

		/// <summary>
		/// The handlers branch on this to decide whether the editors track a range or a single
		/// date.
		/// </summary>
		protected bool IsMultiSelect
		{
			get {return uxDateRange.SelectionMode == CalendarSelectionMode.Multiple;}
			set {uxDateRange.SelectionMode = 
				  value?CalendarSelectionMode.Multiple:CalendarSelectionMode.Single;}
		}

		public DayOfWeek FirstDayOfWeek
		{
			get {return uxStartDate.Properties.FirstDayOfWeek;}
			set 
			{
				uxDateRange.FirstDayOfWeek         = value;
				uxStartDate.Properties.FirstDayOfWeek = value;
				uxEndDate.Properties.FirstDayOfWeek   = value;
			}
		}

		public System.Globalization.CalendarWeekRule WeekNumberRule
		{
			get {return (System.Globalization.CalendarWeekRule)uxStartDate.Properties.WeekNumberRule;}
			set 
			{
				WeekNumberRule weekNumberRule = (WeekNumberRule)value;
				
				uxDateRange.WeekNumberRule = weekNumberRule;
				uxStartDate.Properties.WeekNumberRule = weekNumberRule;
				uxEndDate.Properties.WeekNumberRule = weekNumberRule;
			}
		}

		public string ObjectName
		{
			get {return uxObjectName.Text;}
			set {uxObjectName.Text = value;}
		}

		public DateRange DateRange
		{
			// The navigator's selection end is exclusive, so one day is taken off;
			// SetSelectedRange adds it back. A selection of 1 to 4 March reads as 1 to 3 March.
			get {return new DateRange(uxDateRange.SelectionStart, uxDateRange.SelectionEnd.AddDays(-1));}
			set
			{
				// The flag stays set through every write below, so the navigator and editor
				// handlers those writes trigger return at once.
				inUpdate = true;
				IsMultiSelect = true;
				// The first shown month snaps to 1, 5 or 9, so a June start opens the view at 1
				// May.
				uxDateRange.DateTime   = new DateTime(value.StartDate.Year, (( value.StartDate.Month-1)/4)*4+1, 1);
				SetSelectedRange(value);				
				uxDuration.Value       = value.Duration;
				uxStartDate.DateTime   = value.StartDate;
				uxEndDate.DateTime     = value.EndDate;

				// Range mode shows the start, end and day-count fields and hides the single-date
				// label; Date does the opposite.
				uxLabelAt.Visible = false;
				uxLabelStart.Visible = uxLabelEnd.Visible = uxEndDate.Visible = true;
				uxDurationlabel.Visible = uxDuration.Visible = true;
				// The table is laid out again because the visibility of its cells changed.
				uxTable.PerformLayout();

				inUpdate = false;
			}
		}

		/// <summary>
		/// The range typed in the two editors, which the editor handlers use to refresh the day
		/// count and the navigator.
		/// </summary>
		protected DateRange StartEndRange
		{
			get {return new DateRange(uxStartDate.DateTime, uxEndDate.DateTime);}
		}

		public DateTime Date
		{
			get {return uxDateRange.SelectionStart;}
			set
			{
				inUpdate = true;
				IsMultiSelect = false;
				// Any earlier range selection is dropped, and the end editor and day count are
				// only hidden, not reset.
				uxDateRange.SelectedRanges.Clear();
				uxDateRange.DateTime = value;
				uxStartDate.DateTime = value;

				uxLabelAt.Visible = true;
				uxLabelStart.Visible = uxLabelEnd.Visible = uxEndDate.Visible = false;
				uxDurationlabel.Visible = uxDuration.Visible = false;
				inUpdate = false;
			}
		}

		public CalendarControl()
		{
         InitializeComponent();
			scrollPos = vScrollBar.Value;
		}

		private void uxDateRange_EditValueChanged(object sender, EventArgs e)
		{
			if (inUpdate)
				return;
			if (IsMultiSelect)
			{
				// Each selected block becomes an inclusive range and is merged; assigning
				// DateRange below then replaces the selection with that one range and refreshes
				// the editors.
				DateRange dr = new DateRange(true);
				foreach (DevExpress.XtraEditors.Controls.DateRange drr in uxDateRange.SelectedRanges)
					dr.Merge(new DateRange(drr.StartDate, drr.EndDate.AddDays(-1)));
				DateRange = dr;
			}
			else
			{
				// The guard stops uxStartDate_EditValueChanged from assigning Date back while the
				// start editor follows the navigator.
				inUpdate = true;
				uxStartDate.DateTime = uxDateRange.SelectionStart;
				inUpdate = false;
			}
         // Raised only for changes made in the navigator, not for edits in the date or day-count
         // fields.
         if (SelectionChanged != null)
            SelectionChanged(this, new EventArgs());
		}

		private void uxDuration_EditValueChanged(object sender, EventArgs e)
		{
			if (inUpdate)
				return;
			// The guard covers both the end-editor write and the navigator write, so neither
			// handler recomputes the day count.
			inUpdate = true;
			// The day count includes both ends: start 1 March with 3 days gives end 3 March.
			uxEndDate.DateTime = uxStartDate.DateTime.AddDays((int)uxDuration.Value-1);
			SetSelectedRange(StartEndRange);
			inUpdate = false;
		}

		private void uxStartDate_EditValueChanged(object sender, EventArgs e)
		{
			if (inUpdate)
				return;
			// In range mode the end date is kept, and the day count and navigator are refreshed
			// from the two editors.
			if (IsMultiSelect)
			{
				inUpdate = true;
				uxDuration.Value = StartEndRange.Duration;
				SetSelectedRange(StartEndRange);
				inUpdate = false;
			}
			else
				Date = uxStartDate.DateTime;
		}

		private void uxEndDate_EditValueChanged(object sender, EventArgs e)
		{
			if (inUpdate)
				return;
			// The start date is kept, the day count is recomputed from both editors and the
			// navigator follows.
			inUpdate = true;
			uxDuration.Value = StartEndRange.Duration;
			SetSelectedRange(StartEndRange);
			inUpdate = false;
      }

		/// <summary>
		/// Replaces the whole navigator selection with one block whose end is one day later:
		/// inclusive 1 to 3 March is stored as 1 to 4 March.
		/// </summary>
		private void SetSelectedRange(DateRange dr)
		{
			uxDateRange.SelectedRanges.Clear();
			DevExpress.XtraEditors.Controls.DateRange drr = new DevExpress.XtraEditors.Controls.DateRange(dr.StartDate, dr.EndDate.AddDays(1));
			uxDateRange.SelectedRanges.Add(drr);
		}

		/// <summary>
		/// An arrow click moves the bar by SmallChange 4, so it passes the threshold: going from 12
		/// to 16 shifts the view 4 months forward.
		/// </summary>
		private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			if (inUpdate)
				return;
			// The bar rests at 12; moves of fewer than 4 steps from there are ignored, and the
			// calendar shifts by the difference in months.
			if (e.NewValue!=e.OldValue && Math.Abs(e.NewValue-scrollPos)>=4)
			{
				int diff = e.NewValue-scrollPos;
				inUpdate = true;
				// Read before the months move and put back afterwards, so the selection stays on
				// the same days.
				DateRange dr = DateRange;
				// The month moves and the reselection are wrapped in BeginUpdate and EndUpdate, so
				// the views in between are not drawn.
				uxDateRange.BeginUpdate();
				// A forward move of less than a year is done as plus 12 and then minus (12 - diff)
				// months. A diff of 4 becomes +12 and then -8, for the same net 4 months.
				if (diff>0 && diff<12)
				{
					uxDateRange.DateTime = uxDateRange.DateTime.AddMonths(12);
					uxDateRange.DateTime = uxDateRange.DateTime.AddMonths(diff-12);
				}
				else
					uxDateRange.DateTime = uxDateRange.DateTime.AddMonths(diff);
				SetSelectedRange(dr);
				uxDateRange.EndUpdate();
				// The thumb returns to 12, so each scroll is measured from the same rest point.
				e.NewValue = 12;
				scrollPos = 12;
				inUpdate = false;
			}
		}

		private void uxDateRange_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter is passed on as this control's own KeyDown, where the hosting form can act on
			// it.
			if (e.KeyCode == Keys.Return)
				this.OnKeyDown(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the children, puts the labels, editors and day count in one table row, and limits
		/// the day count to whole numbers from 1 to 4999.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarControl));
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.uxLabelStart = new DevExpress.XtraEditors.LabelControl();
			this.uxLabelEnd = new DevExpress.XtraEditors.LabelControl();
			this.uxStartDate = new DevExpress.XtraEditors.DateEdit();
			this.uxTable = new System.Windows.Forms.TableLayoutPanel();
			this.uxEndDate = new DevExpress.XtraEditors.DateEdit();
			this.uxObjectName = new DevExpress.XtraEditors.LabelControl();
			this.uxLabelAt = new DevExpress.XtraEditors.LabelControl();
			this.uxDurationlabel = new DevExpress.XtraEditors.LabelControl();
			this.uxDuration = new DevExpress.XtraEditors.SpinEditEx();
			this.uxDateRange = new DevExpress.XtraScheduler.DateNavigatorEx();
			((System.ComponentModel.ISupportInitialize)(this.uxStartDate.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxStartDate.Properties)).BeginInit();
			this.uxTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxEndDate.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxEndDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxDuration.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxDateRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxDateRange.CalendarTimeProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// vScrollBar
			// 
			resources.ApplyResources(this.vScrollBar, "vScrollBar");
			this.vScrollBar.LargeChange = 12;
			this.vScrollBar.Maximum = 36;
			this.vScrollBar.Name = "vScrollBar";
			this.vScrollBar.SmallChange = 4;
			this.vScrollBar.Value = 12;
			this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
			// 
			// uxLabelStart
			// 
			resources.ApplyResources(this.uxLabelStart, "uxLabelStart");
			this.uxLabelStart.Name = "uxLabelStart";
			// 
			// uxLabelEnd
			// 
			resources.ApplyResources(this.uxLabelEnd, "uxLabelEnd");
			this.uxLabelEnd.Name = "uxLabelEnd";
			// 
			// uxStartDate
			// 
			resources.ApplyResources(this.uxStartDate, "uxStartDate");
			this.uxStartDate.Name = "uxStartDate";
			this.uxStartDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.uxStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxStartDate.Properties.Buttons"))))});
			this.uxStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxStartDate.Properties.CalendarTimeProperties.Buttons"))))});
			this.uxStartDate.Properties.ShowOk = DevExpress.Utils.DefaultBoolean.False;
			this.uxStartDate.Properties.ShowToday = false;
			this.uxStartDate.Properties.ShowWeekNumbers = true;
			this.uxStartDate.Properties.ShowYearNavigationButtons = DevExpress.Utils.DefaultBoolean.True;
			this.uxStartDate.EditValueChanged += new System.EventHandler(this.uxStartDate_EditValueChanged);
			// 
			// uxTable
			// 
			resources.ApplyResources(this.uxTable, "uxTable");
			this.uxTable.Controls.Add(this.uxLabelStart, 2, 0);
			this.uxTable.Controls.Add(this.uxStartDate, 3, 0);
			this.uxTable.Controls.Add(this.uxLabelEnd, 4, 0);
			this.uxTable.Controls.Add(this.uxEndDate, 5, 0);
			this.uxTable.Controls.Add(this.uxObjectName, 0, 0);
			this.uxTable.Controls.Add(this.uxLabelAt, 1, 0);
			this.uxTable.Controls.Add(this.uxDurationlabel, 6, 0);
			this.uxTable.Controls.Add(this.uxDuration, 7, 0);
			this.uxTable.Name = "uxTable";
			// 
			// uxEndDate
			// 
			resources.ApplyResources(this.uxEndDate, "uxEndDate");
			this.uxEndDate.Name = "uxEndDate";
			this.uxEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.uxEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxEndDate.Properties.Buttons"))))});
			this.uxEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxEndDate.Properties.CalendarTimeProperties.Buttons"))))});
			this.uxEndDate.Properties.ShowOk = DevExpress.Utils.DefaultBoolean.False;
			this.uxEndDate.Properties.ShowToday = false;
			this.uxEndDate.Properties.ShowWeekNumbers = true;
			this.uxEndDate.Properties.ShowYearNavigationButtons = DevExpress.Utils.DefaultBoolean.True;
			this.uxEndDate.EditValueChanged += new System.EventHandler(this.uxEndDate_EditValueChanged);
			// 
			// uxObjectName
			// 
			this.uxObjectName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxObjectName.Appearance.Font")));
			this.uxObjectName.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.uxObjectName, "uxObjectName");
			this.uxObjectName.Name = "uxObjectName";
			// 
			// uxLabelAt
			// 
			resources.ApplyResources(this.uxLabelAt, "uxLabelAt");
			this.uxLabelAt.Name = "uxLabelAt";
			// 
			// uxDurationlabel
			// 
			resources.ApplyResources(this.uxDurationlabel, "uxDurationlabel");
			this.uxDurationlabel.Name = "uxDurationlabel";
			// 
			// uxDuration
			// 
			resources.ApplyResources(this.uxDuration, "uxDuration");
			this.uxDuration.Name = "uxDuration";
			this.uxDuration.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.uxDuration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDuration.Properties.Buttons"))))});
			this.uxDuration.Properties.IsFloatValue = false;
			this.uxDuration.Properties.MaxValue = new decimal(new int[] {
				4999,
				0,
				0,
				0});
			this.uxDuration.Properties.MinValue = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.uxDuration.EditValueChanged += new System.EventHandler(this.uxDuration_EditValueChanged);
			// 
			// uxDateRange
			// 
			this.uxDateRange.AllowAnimatedContentChange = true;
			this.uxDateRange.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxDateRange.Appearance.Font")));
			this.uxDateRange.Appearance.Options.UseFont = true;
			this.uxDateRange.BoldAppointmentDates = false;
			this.uxDateRange.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
			this.uxDateRange.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDateRange.CalendarTimeProperties.Buttons"))))});
			this.uxDateRange.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Default;
			this.uxDateRange.CaseMonthNames = DevExpress.XtraEditors.Controls.TextCaseMode.System;
			this.uxDateRange.CaseWeekDayAbbreviations = DevExpress.XtraEditors.Controls.TextCaseMode.SentenceCase;
			this.uxDateRange.CellPadding = new System.Windows.Forms.Padding(1);
			this.uxDateRange.Cursor = System.Windows.Forms.Cursors.Default;
			this.uxDateRange.DateTime = new System.DateTime(2016, 1, 1, 0, 0, 0, 0);
			resources.ApplyResources(this.uxDateRange, "uxDateRange");
			this.uxDateRange.FirstDayOfWeek = System.DayOfWeek.Sunday;
			this.uxDateRange.HeaderPadding = new System.Windows.Forms.Padding(1);
			this.uxDateRange.HighlightTodayCell = DevExpress.Utils.DefaultBoolean.False;
			this.uxDateRange.HighlightTodayCellWhenSelected = false;
			this.uxDateRange.InactiveDaysVisibility = DevExpress.XtraEditors.Controls.CalendarInactiveDaysVisibility.Hidden;
			this.uxDateRange.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxDateRange.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxDateRange.MonthHeaderPadding = new System.Windows.Forms.Padding(1);
			this.uxDateRange.Name = "uxDateRange";
			this.uxDateRange.ShowFooter = false;
			this.uxDateRange.ShowHeader = false;
			this.uxDateRange.ShowTodayButton = false;
			this.uxDateRange.WeekNumberRule = DevExpress.XtraEditors.Controls.WeekNumberRule.Default;
			this.uxDateRange.EditValueChanged += new System.EventHandler(this.uxDateRange_EditValueChanged);
			this.uxDateRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uxDateRange_KeyDown);
			// 
			// CalendarControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uxDateRange);
			this.Controls.Add(this.vScrollBar);
			this.Controls.Add(this.uxTable);
			this.Name = "CalendarControl";
			((System.ComponentModel.ISupportInitialize)(this.uxStartDate.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxStartDate.Properties)).EndInit();
			this.uxTable.ResumeLayout(false);
			this.uxTable.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxEndDate.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxEndDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxDuration.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxDateRange.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxDateRange)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
