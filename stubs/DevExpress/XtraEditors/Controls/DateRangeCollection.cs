// Stand-in for DevExpress.XtraEditors.Controls.DateRangeCollection: the selected date ranges of a calendar.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class DateRangeCollection : IEnumerable
    {
        readonly List<DateRange> ranges = new List<DateRange>();

        internal event EventHandler Changed;

        internal int Count { get { return ranges.Count; } }

        public void Add(DateRange range) { ranges.Add(range); Changed?.Invoke(this, EventArgs.Empty); }

        public void Clear() { ranges.Clear(); Changed?.Invoke(this, EventArgs.Empty); }

        internal void Set(DateRange range)
        {
            ranges.Clear();
            ranges.Add(range);
        }

        public IEnumerator GetEnumerator() { return ranges.GetEnumerator(); }
    }
}
