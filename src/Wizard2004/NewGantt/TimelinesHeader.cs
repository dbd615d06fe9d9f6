using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Wizard2004;

namespace NewGantt
{
    /// <summary>
    /// The time scale above the timelines area: the shown date range and its header rows (years,
    /// quarters, months, weeks, days, in IntervalType order from the top). It maps dates to x
    /// positions and back.
    /// </summary>
    public partial class TimelinesHeader : SelectableRect, IAppearance
    {
        public TimelinesHeader(StyleController styleController)
        {
            StyleController = styleController;
            Appearance = new Appearance(styleController.Appearances.Header);
            WeekendDays = new List<DayOfWeek>(styleController.WeekendDays);
            FirstDayOfTheWeek = styleController.FirstDayOfTheWeek;
            WeekNumberRule = styleController.WeekNumberingRule;
            Range = new DateRange(DateTime.Today, DateTime.Today.AddDays(30));
            Rows = new List<TimelinesHeaderRow>
            {
                new TimelinesHeaderRowYears(this, styleController),
                new TimelinesHeaderRowQuarters(this, styleController),
                new TimelinesHeaderRowMonths(this, styleController),
                new TimelinesHeaderRowWeeks(this, styleController),
                new TimelinesHeaderRowDays(this, styleController)
            };
        }

        public TimelinesHeader(TimelinesHeader src, StyleController styleController)
        {
            StyleController = styleController;
            Appearance = src.Appearance.Clone(styleController.Appearances.Header);
            WeekendDays = new List<DayOfWeek>(src.WeekendDays);
            FirstDayOfTheWeek = src.FirstDayOfTheWeek;
            FirstDayOfTheWeekIsCustom = src.FirstDayOfTheWeekIsCustom;
            WeekNumberRule = src.WeekNumberRule;
            HightlightWeekends = src.HightlightWeekends;
            Range = src.Range;
            DateRangeIsManual = src.DateRangeIsManual;
            Rows = src.Rows.Select(row => row.Clone(this, styleController)).ToList();
        }

        public TimelinesHeader Clone(StyleController styleController)
        {
            return new TimelinesHeader(this, styleController);
        }

        [Serialize(null)]
        public Appearance Appearance { get; protected set; }

        public DateRange Range { get; set; }

        /// <summary>
        /// False while the range follows the data; true once a user or the code has set it.
        /// </summary>
        [Serialize(null)]
        public bool DateRangeIsManual { get; set; }

        [Serialize(null)]
        public DayOfWeek FirstDayOfTheWeek { get; set; }

        [Serialize(null)]
        public bool FirstDayOfTheWeekIsCustom { get; set; }

        [Serialize(null)]
        public CalendarWeekRule WeekNumberRule { get; set; }

        [Serialize(null)]
        public bool HightlightWeekends { get; set; }

        [Serialize(null)]
        public List<DayOfWeek> WeekendDays { get; protected set; }

        public List<TimelinesHeaderRow> Rows { get; protected set; }

        [Serialize(null)]
        protected TimelinesHeaderRowYears Years { get { return (TimelinesHeaderRowYears)this[IntervalType.Years]; } }
        [Serialize(null)]
        protected TimelinesHeaderRowQuarters Quarters { get { return (TimelinesHeaderRowQuarters)this[IntervalType.Quarters]; } }
        [Serialize(null)]
        protected TimelinesHeaderRowMonths Months { get { return (TimelinesHeaderRowMonths)this[IntervalType.Months]; } }
        [Serialize(null)]
        protected TimelinesHeaderRowWeeks Weeks { get { return (TimelinesHeaderRowWeeks)this[IntervalType.Weeks]; } }
        [Serialize(null)]
        protected TimelinesHeaderRowDays Days { get { return (TimelinesHeaderRowDays)this[IntervalType.Days]; } }

        /// <summary>
        /// The row of the given interval; null for None and Custom.
        /// </summary>
        public TimelinesHeaderRow this[IntervalType type]
        {
            get
            {
                int index = (int)type - (int)IntervalType.Years;
                return (index >= 0 && index < Rows.Count) ? Rows[index] : null;
            }
        }

        protected IEnumerable<TimelinesHeaderRow> VisibleRows
        {
            get { return Rows.Where(row => row.Visible); }
        }

        /// <summary>
        /// Width of one day; the range counts both its first and its last day.
        /// </summary>
        public float DayLength
        {
            get { return Rect.Width / Math.Max(1, Range.Duration); }
        }

        public RectangleF GetRect(DateRange range, RectangleF rect)
        {
            return GetRect(range.StartDate, range.EndDate, rect, false);
        }

        /// <summary>
        /// The part of rect's height between the left edge of startDate and the right edge of
        /// endDate; with clip it is cut to the header's width.
        /// </summary>
        public RectangleF GetRect(DateTime startDate, DateTime endDate, RectangleF rect, bool clip)
        {
            float left = GetX(startDate);
            float right = GetX(endDate) + DayLength;
            if (clip)
            {
                left = Math.Max(left, Rect.Left);
                right = Math.Min(right, Rect.Right);
            }
            return new RectangleF(left, rect.Top, right - left, rect.Height);
        }

        protected float GetX(DateTime date)
        {
            return Rect.Left + (date.Date - Range.StartDate.Date).Days * DayLength;
        }

        /// <summary>
        /// The day under x; positions left of the range give days before its start.
        /// </summary>
        public DateTime GetDate(float x)
        {
            return Range.StartDate.Date.AddDays(Math.Floor((x - Rect.Left) / DayLength));
        }

        /// <summary>
        /// A vertical line through the middle of the day, from the top to the bottom of rect.
        /// </summary>
        public LineF GetMidLine(DateTime date, RectangleF rect)
        {
            float x = GetX(date) + DayLength / 2;
            return new LineF(new PointF(x, rect.Top), new PointF(x, rect.Bottom));
        }

        /// <summary>
        /// The cell labels of the visible rows, or of every row when all is true.
        /// </summary>
        public List<IWizLabel> GetLabels(bool all)
        {
            List<IWizLabel> labels = new List<IWizLabel>();
            (all ? Rows : VisibleRows).ForEach(row => labels.AddRange(row.GetLabels()));
            return labels;
        }

        public DateCell GetFirstCell()
        {
            TimelinesHeaderRow row = VisibleRows.FirstOrDefault();
            return (row != null) ? row.Cells.FirstOrDefault() : null;
        }

        /// <summary>
        /// Splits rect evenly between the visible rows, top to bottom.
        /// </summary>
        public override void Calculate(RectangleF rect)
        {
            base.Calculate(rect);
            List<TimelinesHeaderRow> visible = VisibleRows.ToList();
            float top = rect.Top;
            float height = visible.Count > 0 ? rect.Height / visible.Count : 0;
            foreach (TimelinesHeaderRow row in Rows)
            {
                if (row.Visible)
                {
                    row.Calculate(new RectangleF(rect.Left, top, rect.Width, height));
                    top += height;
                }
                else
                    row.Calculate(new RectangleF(rect.Left, rect.Bottom, rect.Width, 0));
            }
        }

        public override IHSelectable CheckObject(PointF pt)
        {
            foreach (TimelinesHeaderRow row in VisibleRows)
            {
                IHSelectable result = row.CheckObject(pt);
                if (result != null)
                    return result;
            }
            return null;
        }

        public override void Draw(Graphics g)
        {
            if (Appearance.BackColorIsCustom)
            {
                using (Brush brush = new SolidBrush(Appearance.BackColor.Color))
                {
                    WizDrawingUtilities.FillRectangle(g, brush, Rect);
                }
            }
            VisibleRows.ForEach(row => row.Draw(g));
        }

        /// <summary>
        /// Draws the header rows and the lines between them.
        /// </summary>
        public void Draw(Graphics g, RectangleF areaRect)
        {
            Draw(g);
            using (Pen p = StyleController.GetChartBorderPen())
            {
                VisibleRows.ForEachExceptLast(row => WizDrawingUtilities.DrawLine(g, p, row.Rect.Left, row.Rect.Bottom, row.Rect.Right, row.Rect.Bottom, false));
            }
        }

        /// <summary>
        /// Shades every second interval of the rows with zebra shading, and the weekend days when
        /// they are highlighted, over the whole height of areaRect.
        /// </summary>
        public void DrawZebra(Graphics g, RectangleF areaRect)
        {
            using (Brush brush = new SolidBrush(StyleController.Appearances.PeriodZebra.BackColor.Color))
            {
                foreach (TimelinesHeaderRow row in VisibleRows.Where(r => r.ShowZebraShading))
                {
                    for (int i = 1; i < row.Cells.Count; i += 2)
                    {
                        RectangleF cell = row.Cells[i].Rect;
                        WizDrawingUtilities.FillRectangle(g, brush, new RectangleF(cell.Left, areaRect.Top, cell.Width, areaRect.Height));
                    }
                }
                if (HightlightWeekends)
                {
                    for (DateTime day = Range.StartDate.Date; day <= Range.EndDate.Date; day = day.AddDays(1))
                    {
                        if (WeekendDays.Contains(day.DayOfWeek))
                            WizDrawingUtilities.FillRectangle(g, brush, GetRect(day, day, areaRect, true));
                    }
                }
            }
        }

        /// <summary>
        /// Draws the interval separators of the rows that show them over the whole height of
        /// areaRect.
        /// </summary>
        public void DrawGridlines(Graphics g, RectangleF areaRect)
        {
            using (Pen p = StyleController.GetTimeSeparatorPen())
            {
                foreach (TimelinesHeaderRow row in VisibleRows.Where(r => r.ShowSeparators))
                {
                    row.Cells.ForEachExceptLast(cell => WizDrawingUtilities.DrawLine(g, p, cell.Rect.Right, areaRect.Top, cell.Rect.Right, areaRect.Bottom, false));
                }
            }
        }
    }
}
