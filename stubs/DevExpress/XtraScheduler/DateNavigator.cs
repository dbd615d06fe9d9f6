// Stand-in for DevExpress.XtraScheduler.DateNavigator: a month calendar (over MonthCalendar) whose selection is a start date and an exclusive end date.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraScheduler
{
    public class DateNavigator : MonthCalendar, ISupportInitialize
    {
        int lockUpdate, syncing;
        CalendarSelectionMode selectionMode;

        public DateNavigator()
        {
            MaxSelectionCount = 1;
            SelectedRanges.Changed += (s, e) => ApplyRanges();
            Appearance.Changed += (s, e) => { if (Appearance.HasFont) Font = Appearance.Font; };
            DateChanged += (s, e) => OnSelectionChanged();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>The settings of the time editor under the calendar.</summary>
        public RepositoryItemPopupBase CalendarTimeProperties { get; } = new RepositoryItemPopupBase();

        public bool AllowAnimatedContentChange { get; set; }
        public bool BoldAppointmentDates { get; set; }
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public CalendarView CalendarView { get; set; }
        public TextCaseMode CaseMonthNames { get; set; }
        public TextCaseMode CaseWeekDayAbbreviations { get; set; }
        public Padding CellPadding { get; set; }
        public Padding HeaderPadding { get; set; }
        public Padding MonthHeaderPadding { get; set; }
        public DefaultBoolean HighlightTodayCell { get; set; }
        public bool HighlightTodayCellWhenSelected { get; set; }
        public CalendarInactiveDaysVisibility InactiveDaysVisibility { get; set; }
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public WeekNumberRule WeekNumberRule { get; set; }

        public bool ShowTodayButton { get { return ShowToday; } set { ShowToday = value; } }

        /// <summary>Raised when the selected dates change (not between BeginUpdate and EndUpdate).</summary>
        public event EventHandler EditValueChanged;

        public DateRangeCollection SelectedRanges { get; } = new DateRangeCollection();

        /// <summary>Single: one day is chosen; Multiple: a range of days.</summary>
        public CalendarSelectionMode SelectionMode
        {
            get { return selectionMode; }
            set { selectionMode = value; MaxSelectionCount = value == CalendarSelectionMode.Multiple ? 3660 : 1; }
        }

        public new DayOfWeek FirstDayOfWeek
        {
            get { return base.FirstDayOfWeek == Day.Default ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek : (DayOfWeek)(((int)base.FirstDayOfWeek + 1) % 7); }
            set { base.FirstDayOfWeek = (Day)(((int)value + 6) % 7); }
        }

        /// <summary>The day after the last selected day.</summary>
        public new DateTime SelectionEnd { get { return base.SelectionEnd.Date.AddDays(1); } }

        /// <summary>The focused date; setting it selects and shows that date.</summary>
        public DateTime DateTime
        {
            get { return SelectionStart; }
            set { syncing++; try { SetDate(value); } finally { syncing--; } }
        }

        public void BeginUpdate() { lockUpdate++; }

        public void EndUpdate() { if (lockUpdate > 0) lockUpdate--; }

        public void BeginInit() { BeginUpdate(); }

        public void EndInit() { EndUpdate(); }

        void ApplyRanges()
        {
            DateTime start = DateTime.MaxValue, end = DateTime.MinValue;
            foreach (DateRange r in SelectedRanges) {
                if (r.StartDate < start) start = r.StartDate;
                if (r.EndDate > end) end = r.EndDate;
            }
            if (start > end)
                return;
            syncing++;
            try { SelectionRange = new SelectionRange(start.Date, end > start ? end.Date.AddDays(-1) : start.Date); }
            finally { syncing--; }
        }

        void OnSelectionChanged()
        {
            if (syncing > 0)
                return;
            SelectedRanges.Set(new DateRange(SelectionStart.Date, SelectionEnd));
            if (lockUpdate == 0)
                EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
