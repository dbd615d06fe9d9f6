// Stand-in for DevExpress.XtraEditors.Controls.DateRange: a span of days from a start date to an end date.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class DateRange
    {
        public DateRange(DateTime startDate, DateTime endDate)
        {
            StartDate = startDate;
            EndDate = endDate;
        }

        public DateTime StartDate { get; }

        public DateTime EndDate { get; }
    }
}
