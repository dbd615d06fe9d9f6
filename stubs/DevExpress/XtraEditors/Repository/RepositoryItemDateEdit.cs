// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemDateEdit: the calendar settings of a date editor.
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName { get { return "DateEdit"; } }

        /// <summary>The settings of the time part shown under the calendar.</summary>
        public RepositoryItemPopupBase CalendarTimeProperties { get; } = new RepositoryItemPopupBase();

        public DefaultBoolean CalendarTimeEditing { get; set; }
        public bool HighlightHolidays { get; set; } = true;
        public DefaultBoolean HighlightTodayCell { get; set; }

        public DayOfWeek FirstDayOfWeek { get; set; } = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
        public DefaultBoolean ShowOk { get; set; }
        public bool ShowToday { get; set; } = true;
        public bool ShowWeekNumbers { get; set; }
        public DefaultBoolean ShowYearNavigationButtons { get; set; }
        public WeekNumberRule WeekNumberRule { get; set; }
    }
}
