/*
 * Keeps a Gantt chart's date shadings, date lines and the timeline rows of the task list, and lays
 * them out, draws them and finds what lies under a point. Add keeps DateShadings in ascending
 * Duration order and OrderedItems in DateDurationComparer order, and Calculate sorts both again.
 * Calculate has to run after Rect or the header range changes, because Draw, GetRowAt and
 * CheckObject read the rectangles it computes. CheckObject tries candidates in a fixed order: date
 * lines first, then row items, then milestone and date line labels, and shadings last. GetRow and
 * GetItem step by offset through TimelineRows and OrderedItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wizard2004;
using System.Drawing;
using System.ComponentModel;

namespace NewGantt
{
    public partial class TimelinesArea
    {
        public TimelinesArea(StyleController styleController, TimelinesHeader timelinesHeader, TasksListArea tasksListArea)
        {
            StyleController = styleController;
            TimelinesHeader = timelinesHeader;
            TasksListArea = tasksListArea;
            DateShadings = new List<DateShading>();
            DateLines = new List<DateLine>();
            OrderedItems = new List<ITimeLinesAreaItem>();
            // The rows come from the task tree. TimelineRows is set here and by later calls to
            // UpdateRowsList, and nowhere else.
            UpdateRowsList();
        }

        /// <summary>
        /// A copy with copies of the shadings and date lines; the rows come from tasksListArea.
        /// </summary>
        public TimelinesArea(TimelinesArea src, StyleController styleController, TimelinesHeader timelinesHeader, TasksListArea tasksListArea)
            : this(styleController, timelinesHeader, tasksListArea)
        {
            // Only Rect is copied from src, because the chained constructor has already built the
            // rows from the new tasksListArea.
            Rect = src.Rect;
            // Clones go through Add so that they are sorted and also entered in OrderedItems.
            src.DateShadings.ForEach(item => Add(item.Clone(styleController)));
            src.DateLines.ForEach(item => Add(item.Clone(styleController)));
        }

        private List<TimelineRow> timelineRowsVal;
        public List<TimelineRow> TimelineRows
        {
            get { return timelineRowsVal; }
            protected set { timelineRowsVal = value; }
        }

        private List<DateShading> dateShadingListVal;
        [Browsable(true)]
        public List<DateShading> DateShadings
        {
            get { return dateShadingListVal; }
            protected set { dateShadingListVal = value; }
        }

        private List<DateLine> dateLinesVal;
        [Browsable(true)]
        public List<DateLine> DateLines
        {
            get { return dateLinesVal; }
            protected set { dateLinesVal = value; }
        }

        /// <summary>
        /// Holds the shadings and date lines together, sorted with DateDurationComparer. GetItem
        /// steps through this list.
        /// </summary>
        private List<ITimeLinesAreaItem> orderedItemsVal;
        public List<ITimeLinesAreaItem> OrderedItems
        {
            get { return orderedItemsVal; }
            protected set { orderedItemsVal = value; }
        }

        private RectangleF rectVal;
        public RectangleF Rect
        {
            get { return rectVal; }
            set { rectVal = value; }
        }

        public float TimelineRowHeight
        {
            get
            {
                // Each row takes one unit plus its HeightExtension. For example, rows with
                // extensions 0, 1 and 0 give 4 units, so a Rect.Height of 200 gives 50 per unit.
                // With no rows the sum is 0, and float division returns Infinity, or NaN when the
                // height is also 0.
                int verticalUnitCount = TimelineRows.Select(r => 1 + r.HeightExtension).Sum();
                return this.Rect.Height / verticalUnitCount;
            }
        }

        private TimelinesHeader timelinesHeaderVal;
        protected TimelinesHeader TimelinesHeader
        {
            get { return timelinesHeaderVal; }
            set { timelinesHeaderVal = value; }
        }

        private TasksListArea tasksListAreaVal;
        protected TasksListArea TasksListArea
        {
            get { return tasksListAreaVal; }
            set { tasksListAreaVal = value; }
        }

        private StyleController styleControllerVal;
        protected StyleController StyleController
        {
            get { return styleControllerVal; }
            set { styleControllerVal = value; }
        }


        public TimelinesArea Clone(StyleController styleController, TimelinesHeader timelinesHeader, TasksListArea tasksListArea)
        {
            return new TimelinesArea(this, styleController, timelinesHeader, tasksListArea);
        }

        public void UpdateRowsList()
        {
            // Replaces the whole list, so positions that GetRow and GetItem callers hold may
            // shift.
            TimelineRows = TasksListArea.TasksRoot.GetAllTimelineRows();
        }

        public void UpdateLabelsText()
        {
            // Shadings and date lines are cast to IShowDateText, while row items call UpdateText
            // directly. Null entries are skipped in every list.
            DateShadings
                .Where(item => item != null)
                .ForEach(dateTextItem => ((IShowDateText)dateTextItem).UpdateText());
            TimelineRows.ForEach(item =>
            {
                item.Items
                    .Where(rowItem => rowItem != null)
                    .ForEach(dateTextItem => dateTextItem.UpdateText());
            });
            DateLines
                .Where(item => item != null)
                .ForEach(dateTextItem => ((IShowDateText)dateTextItem).UpdateText());
        }
        public TimelineRow GetRowAt(PointF pt)
        {
            // Points outside the area return null without checking rows. Inside it, the first row
            // in list order whose Rect contains the point wins.
            if (this.Rect.Contains(pt))
            {
                foreach (TimelineRow row in TimelineRows)
                {
                    RectangleF rect = row.Rect;
                    if (rect.Contains(pt))
                        return row;
                }
            }
            return null;
        }
        public IHSelectable CheckObject(PointF pt)
        {
            List<ITimelineRowItem> rowItemsLst;

            // Date lines are checked before anything else, so a date line wins over an overlapping
            // row item or shading.
            foreach (DateLine dl in DateLines)
            {
                IHSelectable result = dl.CheckObject(pt);
                if (result != null)
                    return result;
            }
            rowItemsLst = new List<ITimelineRowItem>();
            foreach (TimelineRow tr in TimelineRows)
            {
                IHSelectable result = tr.CheckObject(pt);
                if (result != null)
                {
                    // A label hit from a row returns at once, ahead of row items found in later
                    // rows.
                    if (result is IWizLabel)
                    {
                        return result;
                    }
                    rowItemsLst.Add(result as ITimelineRowItem);
                }
            }
            if (rowItemsLst.Count > 0)
            {
                // When several row items are hit, they are sorted with TimeMarkerComparer and the
                // last one is returned.
                rowItemsLst.Sort(new TimeMarkerComparer());
                return rowItemsLst.Last();
            }
            // Milestone and date line labels are checked only when no line or row item was hit.
            foreach (IWizLabel l in GetMilestonesAndDatelinesLabels())
            {
                RectangleF rect = l.LabelRect;
                if (rect.Contains(pt))
                    return l;
            }
            // Shadings come last, so anything drawn over them is picked first. Because
            // DateShadings is in ascending Duration order, the shortest shading that contains the
            // point wins.
            foreach (DateShading ds in DateShadings)
            {
                IHSelectable result = ds.CheckObject(pt);
                if (result != null)
                    return result;
            }
            return null;
        }

        public IHSelectable CheckObjectInExtraColumn(int columnNo, PointF pt)
        {
            foreach (TimelineRow tr in TimelineRows)
            {
                // Any columnNo other than 2 uses Column1Cell.
                IHSelectable objectPointed = (columnNo == 2 ? tr.Column2Cell : tr.Column1Cell).CheckObject(pt);
                if (objectPointed != null)
                {
                    return objectPointed;
                }
            }
            return null;
        }
        /// <summary>
        /// Removes the item from its typed list and from OrderedItems. List.Remove ignores items
        /// that are not present.
        /// </summary>
        public void Remove(ITimeLinesAreaItem newObj)
        {
            if (newObj is DateShading)
                DateShadings.Remove(newObj as DateShading);
            if (newObj is DateLine)
                DateLines.Remove(newObj as DateLine);
            OrderedItems.Remove(newObj);
        }
        public void Add(ITimeLinesAreaItem newObj)
        {
            // Only DateShading and DateLine are stored; other ITimeLinesAreaItem types are
            // dropped, although OrderedItems is still re-sorted. Adding the same object twice
            // stores it twice.
            if (newObj is DateShading)
            {
                DateShadings.Add(newObj as DateShading);
                DateShadings.Sort((item1, item2) => item1.Duration.CompareTo(item2.Duration));
                OrderedItems.Add(newObj);
            }
            else if (newObj is DateLine)
            {
                DateLines.Add(newObj as DateLine);
                OrderedItems.Add(newObj);
            }
            OrderedItems.Sort(new DateDurationComparer());
        }
        public DateShading AddTimeShading(DateTime startDate, DateTime endDate)
        {
            DateShading newShading = new DateShading(startDate, endDate, this.StyleController);
            Add(newShading);
            return newShading;
        }

        public DateLine AddDateLine(DateTime date)
        {
            DateLine newLine;

            newLine = new DateLine(date, this.StyleController);
            Add(newLine);
            return newLine;
        }
        public void Calculate()
        {
            DateShadings.ForEach(a =>
            {
                // Each shading and line gets a rectangle from the header, which maps its Range
                // into this Rect. Its outside flags are then set against the header's visible
                // range.
                a.Calculate(this.TimelinesHeader.GetRect(a.Range, this.Rect));
                a.SetOutsideFlags(this.TimelinesHeader.Range);
            });
            DateLines.ForEach(a =>
            {
                a.Calculate(this.TimelinesHeader.GetRect(a.Range, this.Rect));
                a.SetOutsideFlags(this.TimelinesHeader.Range);
            });
            TimelineRows.ForEach(a =>
            {
                // Rows get their height from TimelineRowHeight, so Rect must already be set.
                a.Calculate(TimelineRowHeight, this.TimelinesHeader);
            });
            // The lists are re-sorted here with the same orderings that Add uses.
            DateShadings.Sort((item1, item2) => item1.Duration.CompareTo(item2.Duration));
            OrderedItems.Sort(new DateDurationComparer());
        }

        public void DrawBackground(System.Drawing.Graphics g)
        {
            TimelineRows.ForEach(item => item.DrawBackground(g));
        }

        public void Draw(System.Drawing.Graphics g)
        {
            // Reversing puts the longest shadings first, so shorter ones paint over them. The
            // order is: back shadings, row items, date lines, then front shadings. The final
            // Reverse restores the ascending order that Add and CheckObject rely on.
            DateShadings.Reverse();
            DateShadings.Where(x => !x.OnTheFront).ForEach(o => o.Draw(g));
            TimelineRows.ForEach(o => o.DrawItems(g));
            DateLines.ForEach(o => o.Draw(g));
            DateShadings.Where(x => x.OnTheFront).ForEach(o => ((SelectableRect)o).Draw(g));
            DateShadings.Reverse();
        }

        public void DrawLabels(System.Drawing.Graphics g)
        {
            TimelineRows.ForEach(o => o.DrawLabels(g));
            DateLines.ForEach(o => o.DrawLabel(g));
        }

        public List<TimelineRow> GetRowsWithin(RectangleF r)
        {
            List<TimelineRow> trl = new List<TimelineRow>();
            // Rows are examined only when r touches the area at all. Otherwise the result is an
            // empty list.
            if (this.Rect.Contains(r) || r.Contains(this.Rect) || r.IntersectsWith(this.Rect))
            {
                foreach (TimelineRow row in this.TimelineRows)
                {
                    // A row is returned when r intersects it, contains it or lies inside it.
                    if (r.IntersectsWith(row.Rect) || r.Contains(row.Rect) || row.Rect.Contains(r))
                    {
                        trl.Add(row);
                    }
                }
            }
            return trl;
        }

        public DateRange GetUsedRange()
        {
            // Starts from DateRange(true) and widens it by merging every shading, date line and
            // row range.
            DateRange dt = new DateRange(true);
            this.DateShadings.ForEach(item => dt.Merge(item.Range));
            this.DateLines.ForEach(item => dt.Merge(item.Range));
            this.TimelineRows.ForEach(item => dt.Merge(item.Range));
            return dt;
        }



        public List<IWizLabel> GetLabels()
        {
            List<IWizLabel> lst = new List<IWizLabel>();
            // Holds shading labels and row timeline labels. Date line labels are collected
            // separately, in GetMilestonesAndDatelinesLabels.
            lst.AddRange(DateShadings.Select(item => item.WLabel));
            TimelineRows.ForEach(line => lst.AddRange(line.GetTimelinesLabels()));
            return lst;
        }
        public List<IWizLabel> GetMilestonesAndDatelinesLabels()
        {
            List<IWizLabel> lst = new List<IWizLabel>();
            TimelineRows.ForEach(line => lst.AddRange(line.GetMilestonesLabels()));
            lst.AddRange(DateLines.Select(o => o.WLabel));
            return lst;
        }
        public List<IWizLabel> GetExtraColumnsLabels()
        {
            List<IWizLabel> lst = new List<IWizLabel>();
            TimelineRows.ForEach(line =>
                {
                    // Adds two labels per row, Column1 first and then Column2.
                    lst.Add(line.Column1Cell.WLabel);
                    lst.Add(line.Column2Cell.WLabel);
                });
            return lst;
        }

        public TimelineRow GetRow(TimelineRow row, int offset, bool noLimit = false)
        {
            // A row that is not in the list gives IndexOf of -1, so an offset of 1 lands on index
            // 0.
            int newIndex = TimelineRows.IndexOf(row) + offset;
            if (noLimit)
            {
                // With noLimit, an index outside the list returns null instead of being clamped.
                if (newIndex < 0) return null;
                if (newIndex >= TimelineRows.Count) return null;
            }
            else
                newIndex = Math.Min(Math.Max(0, newIndex), TimelineRows.Count - 1);
            return TimelineRows[newIndex];
        }
        public ITimeLinesAreaItem GetItem(ITimeLinesAreaItem item, int offset)
        {
            int newIndex;

            // A null item or a zero offset restarts from an end of OrderedItems. An offset of zero
            // or more gives the first item, and a negative offset gives the last. An empty list
            // returns null.
            if (item == null || offset == 0)
            {
                item = null;
            }
            if (item == null)
            {
                if (offset >= 0)
                    return OrderedItems.FirstOrDefault();
                return OrderedItems.LastOrDefault();
            }
            newIndex = OrderedItems.IndexOf(item) + offset;
            // Stepping past either end returns null rather than wrapping around.
            if (newIndex < 0) return null;
            if (newIndex >= OrderedItems.Count) return null;

            newIndex = Math.Min(Math.Max(0, newIndex), OrderedItems.Count - 1);
            return OrderedItems[newIndex];
        }
    }

}
