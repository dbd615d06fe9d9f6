#region

using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;
using Wizard2004;

#endregion

namespace Wizard2004
{
    /// <summary>
    ///     Contains the properties and methods that define what a wizard header looks like.
    /// </summary>
    [Serializable]
    public abstract class WizHeader : ISerializable
    {
        private const int LANG_ID_ENGLISH_UK = 2057;
        private const int LANG_ID_ENGLISH_US = 1033;
        private const int LANG_ID_ENGLISH = 9;

        // Contains the 2 levels of periods for the header.
        protected WizTimePeriodFormat level1;
        protected WizTimePeriodFormat level2;
        protected DatesFormatEnum dateFormat;
        protected ArrayList level1TimePeriods;
        protected ArrayList level2TimePeriods;
        protected IStyle alternatingStyle;
        protected string dateDisplayFormat;
        protected IGanttChartPolicy parent;
        protected long rangeStartDate;
        protected long rangeEndDate;
        private WizColor shadingColor;
        protected PointF location;
        protected SizeF size;
        protected bool dateHasChanged;
        protected ArrayList daysTimePeriods;


        public WizColor BackgroundColor
        {
            get { return shadingColor; }
            set { shadingColor = value; }
        }

        /// <summary>
        ///     Current language used when measuring a string.
        /// </summary>
        public int LanguageID
        {
            get
            {
                var id = (int) Session.Presentation.LangID;

                // These IDs are returned as US English, the listed ones below as UK English. Every
                // other ID passes through unchanged.
                if (id == -1 || id == 0 || id == 1024)
                {
                    return LANG_ID_ENGLISH_US;
                }

                if (id == 15369 || id == 17417)
                {
                    return LANG_ID_ENGLISH_UK;
                }

                return id;
            }
        }

        public WizTimePeriodFormat Level1
        {
            get { return level1; }
            set
            {
                level1 = value;
                // Assigning a level discards its periods, so the next Recalculate builds them
                // fresh with nothing to reuse.
                level1TimePeriods = new ArrayList();
            }
        }

        public WizTimePeriodFormat Level2
        {
            get { return level2; }
            set
            {
                level2 = value;
                // The same reset applies to level2, for the same reason.
                level2TimePeriods = new ArrayList();
            }
        }

        public DatesFormatEnum DateFormat
        {
            get { return dateFormat; }
            set { dateFormat = value; }
        }

        public ArrayList Level1TimePeriods
        {
            get { return level1TimePeriods; }
            set { level1TimePeriods = value; }
        }

        public ArrayList Level2TimePeriods
        {
            get { return level2TimePeriods; }
            set { level2TimePeriods = value; }
        }

        public IStyle AlternatingStyle
        {
            get { return alternatingStyle; }
            set { alternatingStyle = value; }
        }

        public string DateDisplayFormat
        {
            get { return dateDisplayFormat; }
            set { dateDisplayFormat = value; }
        }

        public IGanttChartPolicy Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public virtual long RangeStartDate
        {
            get { return rangeStartDate; }
            set
            {
                DateTime startdate = new DateTime(value);

                // Remove the time component....
                startdate = startdate.Subtract(startdate.TimeOfDay);
                // The comparison uses the truncated ticks, so setting another time on the same day
                // does not flag a change. For example, 10:30 and 14:00 on one day both store that
                // day's midnight, and the second set leaves dateHasChanged false.
                dateHasChanged = !rangeStartDate.Equals(startdate.Ticks);

                rangeStartDate = startdate.Ticks;
            }
        }

        public long RangeEndDate
        {
            get { return rangeEndDate; }
            set
            {
                // Unlike the start date, the end date keeps its time of day, and the comparison is
                // on the raw ticks.
                dateHasChanged = !rangeEndDate.Equals(value);
                rangeEndDate = value;
            }
        }

        public PointF Location
        {
            get { return location; }
            set { location = value; }
        }

        public SizeF Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        ///     Determines if only one of <see cref="Level1" /> and <see cref="Level2" /> is in use.
        /// </summary>
        /// <returns></returns>
        private bool IsOneLevel()
        {
            // See if it is just one  level
            if (level1 == null)
            {
                return true;
            }
            if (level2 == null)
            {
                return true;
            }

            // A level whose heading is None counts the same as a missing level.
            if (level1.TimeHeading == TimeHeadingEnum.None)
            {
                return true;
            }
            if (level2.TimeHeading == TimeHeadingEnum.None)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        ///     Recalculates the period objects based on the new size and date.
        /// </summary>
        public virtual void Recalculate()
        {
            // Calculate the time periods.
            var header1Rect = new RectangleF(location, size);

            // Recalculate the days timeperiods
            WizTimePeriodFormat daysformat =
                new WizTimePeriodFormat(IDTimeHeadingEnum.Rel_None, IDTimeHeadingEnum.Rel_None);
            daysformat.PeriodDisplay = TimePeriodDisplayEnum.None;
            daysformat.TimeHeading = TimeHeadingEnum.Daily;
            // The day periods are rebuilt on every call and before either level, because
            // GetLocationByDate walks daysTimePeriods. Level periods placed with autoLocation take
            // their left and right edges from these day cells, so computing them afterwards would
            // place the levels against stale or empty day positions.
            CalculateTimePeriods(header1Rect, daysformat, ref daysTimePeriods, false);

            // User has defined only 1 level time periods.
            if (IsOneLevel())
            {
                // With a single level, that level uses the full header height.
                var mainRect = new RectangleF(location, size);
                // If level1 is usable it wins. Level2 is used only when level1 is null or has no
                // heading.
                if (level1 != null && level1.TimeHeading != TimeHeadingEnum.None)
                {
                    CalculateTimePeriods(mainRect, level1, ref level1TimePeriods, true);
                }
                else if (level2 != null && level2.TimeHeading != TimeHeadingEnum.None)
                {
                    CalculateTimePeriods(mainRect, level2, ref level2TimePeriods, true);
                }

                return;
            }

            // With two levels the height is split equally, level1 on top and level2 below. A
            // height of 40 gives two rows of 20.
            float height = size.Height/2;

            header1Rect = new RectangleF(new PointF(location.X, location.Y), new SizeF(size.Width, height));
            var header2Rect = new RectangleF(new PointF(location.X, location.Y + height), new SizeF(size.Width, height));

            // Both levels are only calculated when level2 has a heading.
            if (level2 != null && level2.TimeHeading != TimeHeadingEnum.None)
            {
                CalculateTimePeriods(header2Rect, level2, ref level2TimePeriods, true);
                CalculateTimePeriods(header1Rect, level1, ref level1TimePeriods, true);
            }
        }

        /// <summary>
        ///     Initialises the ArrayList of <see cref="WizTimePeriod" />s with the correct values.  Optionally
        ///     positions the periods automatically.
        /// </summary>
        /// <param name="availableRect">Area that the calculation can use.</param>
        /// <param name="format">The time period format to define the period and display.</param>
        /// <param name="oldTimePeriods">The ArrayList of time periods to be calculated.</param>
        /// <param name="autoLocation">Space the time periods across the width of the header.</param>
        public virtual void CalculateTimePeriods(RectangleF availableRect, WizTimePeriodFormat format,
            ref ArrayList oldTimePeriods, bool autoLocation)
        {
            // Work out how many time periods we will need for the header and their properties
            // then make them.
            TimeHeadingEnum headingEnum = format.TimeHeading;
            long count = 0;

            long years = 0;
            long quarters = 0;
            long months = 0;
            long weeks = 0;
            long days = 0;

            // These variables should be float as the period width is a float.. yearly headings weren't
            // aligning properly.    
            float leftLocation = availableRect.X;
            float topLocation = availableRect.Y;
            float width = availableRect.Width;
            float height = availableRect.Height;
            int i = 0;

            GetDateDiff(headingEnum, out years, out quarters, out months, out weeks, out days);

            long divisor = 1;

            switch (headingEnum)
            {
                case TimeHeadingEnum.Yearly:
                    count = years;
                    divisor = years;
                    break;
                case TimeHeadingEnum.Quarterly:
                    count = quarters;
                    divisor = quarters;
                    break;
                case TimeHeadingEnum.Monthly:
                    count = months;
                    divisor = months;
                    break;
                case TimeHeadingEnum.WeeklyRelative:
                case TimeHeadingEnum.WeeklySun:
                case TimeHeadingEnum.WeeklyMon:
                    count = weeks;
                    divisor = weeks;
                    break;
                case TimeHeadingEnum.Daily:
                    count = days;
                    divisor = days;
                    break;
                default:
                    count = 1;
                    break;
            }

            // A divisor of 0 or 1 leaves the full width for the single cell. Otherwise the width
            // is shared equally, so 4 quarters across 800 units gives 200 per cell. This equal
            // width is only kept when autoLocation is false.
            if (divisor > 1)
            {
                width /= divisor;
            }

            // As we are reusing the time periods, we gotta delete any old ones that 
            // are no longer in the new collection of periods to draw...
            ArrayList newsTimePeriods = new ArrayList();

            for (i = 0; i < count; i++)
            {
                // Use our current date and work out which next date the period should go.
                WizTimePeriod timePeriod = CreateTimePeriod(format, RangeStartDate, i, i == 0, i == count - 1);

                // A period is reused only when the one at the same index has exactly the same
                // start and end dates. The existing object survives, so state held on it carries
                // over, while its text is refreshed from the newly built period.
                if (i < oldTimePeriods.Count)
                {
                    WizTimePeriod oldperiod = oldTimePeriods[i] as WizTimePeriod;
                    
                    if (oldperiod.StartPeriodDate == timePeriod.StartPeriodDate &&
                        oldperiod.EndPeriodDate == timePeriod.EndPeriodDate)
                    {
                        // Copy the old label...
                        oldperiod.Text = timePeriod.Text;
                        timePeriod = oldperiod;
                    }
                }

                // With autoLocation each cell spans from the left edge of its start day to the
                // right edge of its end day. Cells then line up with the day grid instead of
                // splitting the width equally, and leftLocation is not advanced between cells.
                if (autoLocation)
                {
                    leftLocation = GetLocationByDate(timePeriod.StartPeriodDate, TimePeriodLocationEnum.Left).X;
                    float rightLocation = GetLocationByDate(timePeriod.EndPeriodDate, TimePeriodLocationEnum.Right).X;

                    width = rightLocation - leftLocation;
                }
                // Only add each period once.
                if (!newsTimePeriods.Contains(timePeriod))
                {
                    newsTimePeriods.Add(timePeriod);
                }

                timePeriod.Location = new PointF(leftLocation, topLocation);

                // In equal-width mode cells run left to right, each starting where the previous
                // one ended.
                if (!autoLocation)
                {
                    leftLocation += width;
                }

                timePeriod.Size = new SizeF(width, height);
                timePeriod.Recalculate();
            }

            // Save the array here...
            oldTimePeriods = newsTimePeriods;
        }

        public virtual void Draw(Graphics g)
        {
            int i;

            using (Pen borderpen = WizardPens.GanttHeaderBorderPen)
            {
                // Draw this header as borders with contents filled in.
                // Which are covered by our time periods.
                WizDrawingUtilities.DrawRectangle(g, borderpen, location.X, location.Y, size.Width, size.Height, false);
            }

            // Incase dates are screwed up, ie: Start date after end date, avoid drawing....
            if (rangeEndDate < rangeStartDate)
            {
                return;
            }

            // Tell our periods to draw themselves.
            for (i = 0; i < level1TimePeriods.Count; i++)
            {
                ((WizTimePeriod) level1TimePeriods[i]).Draw(g);
            }

            for (i = 0; i < level2TimePeriods.Count; i++)
            {
                ((WizTimePeriod) level2TimePeriods[i]).Draw(g);
            }
        }

        /// <summary>
        ///     Returns true if a label passed should be drawn.
        /// </summary>
        /// <param name="l">The label being queried.</param>
        /// <param name="labelsToDraw">The drawing policy being used.</param>
        /// <returns>Boolean result indicating if the label is to be drawn.</returns>
        private bool CheckIfDrawLabel(IWizLabel l, DrawLabelTypeEnum labelsToDraw)
        {
            // Determine which type of labels we will draw.
            if (labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly && l.IsManualLabel)
            {
                // Only the two explicit policies match. Any other policy value draws no labels.
                return true;
            }
            if (labelsToDraw == DrawLabelTypeEnum.DrawAutomaticLabelsOnly && !l.IsManualLabel)
            {
                return true;
            }

            return false;
        }

        public void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
        {
            // Draw the labels that match the drawing policy....
            int i = 0;
            for (; i < level1TimePeriods.Count; i++)
            {
                WizTimePeriod period = (WizTimePeriod) level1TimePeriods[i];
                if (CheckIfDrawLabel(period.Label, labelsToDraw))
                {
                    period.Label.Draw(g);
                }
            }

            for (i = 0; i < level2TimePeriods.Count; i++)
            {
                WizTimePeriod period = (WizTimePeriod) level2TimePeriods[i];
                if (CheckIfDrawLabel(period.Label, labelsToDraw))
                {
                    period.Label.Draw(g);
                }
            }
        }

        /// <summary>
        ///     Gets the location in the header for a particular date.
        /// </summary>
        /// <param name="date">Date to find in header</param>
        /// <returns>Location in the header that is closest to the date.</returns>
        public virtual PointF GetLocationByDate(long date, TimePeriodLocationEnum location)
        {
            WizTimePeriod header = null;
            long start = rangeStartDate;
            int i = 0;

            // If the date is before the start of our header.. then we will
            // return the start.
            if (date <= start)
            {
                // Any date at or before the range start maps to the left edge of the first day.
                // This assumes the day list holds at least one period.
                header = (WizTimePeriod) daysTimePeriods[0];
                return header.GetDateLocation(start, TimePeriodLocationEnum.Left);
            }

            // Find the date that is closest in our header.
            for (i = 0; i < daysTimePeriods.Count; i++)
            {
                header = (WizTimePeriod) daysTimePeriods[i];
                if (header.DateInRange(date))
                {
                    return header.GetDateLocation(date, location);
                }

                // A date past every day cell maps to the right edge of the last day. The loop
                // therefore always returns while the list is non-empty, and NaN is only reached
                // when the list is empty.
                if (i == daysTimePeriods.Count - 1)
                {
                    // Return the end of the last period....
                    return new PointF(header.Location.X + header.Size.Width, header.Location.Y);
                }
            }
            // Callers get NaN coordinates when there are no day periods.
            return new PointF(float.NaN, float.NaN);
        }

        public virtual ISelectable HitTest(PointF pt)
        {
            WizTimePeriod header = null;
            int i = 0;

            // Find the period that contains this point in the lvl1 heading.
            for (i = 0; i < level1TimePeriods.Count; i++)
            {
                // Level1 is searched first, so a point inside cells of both levels returns the
                // level1 cell.
                header = (WizTimePeriod) level1TimePeriods[i];
                if (header.Contains(pt))
                {
                    return header as ISelectable;
                }
            }

            for (i = 0; i < level2TimePeriods.Count; i++)
            {
                header = (WizTimePeriod) level2TimePeriods[i];
                if (header.Contains(pt))
                {
                    return header as ISelectable;
                }
            }

            // A point outside every cell selects nothing.
            return null;
        }

        public void DeselectAllObjects()
        {
            int i, j;

            // Ask the timeperiods to deselect them.
            for (i = 0; i < level1TimePeriods.Count; i++)
            {
                ((WizTimePeriod) level1TimePeriods[i]).Selected = false;
            }

            for (j = 0; j < level2TimePeriods.Count; j++)
            {
                ((WizTimePeriod) level2TimePeriods[j]).Selected = false;
            }
        }

        public void DrawSelectedObjects(Graphics g)
        {
            foreach (WizTimePeriod tp in level1TimePeriods)
            {
                ISelectable timeprd = tp as ISelectable;
                if (timeprd != null)
                {
                    if (timeprd.Selected)
                    {
                        timeprd.DrawSelectionMarkers(g);
                    }
                }
            }

            foreach (WizTimePeriod tp in level2TimePeriods)
            {
                ISelectable timeprd = tp as ISelectable;

                if (timeprd != null)
                {
                    if (timeprd.Selected)
                    {
                        timeprd.DrawSelectionMarkers(g);
                    }
                }
            }
        }

        /// <summary>
        ///     Gets the labels for level one periods that are displayed.
        /// </summary>
        /// <returns>Array of labels.</returns>
        public IWizLabel[] GetLevel1Labels()
        {
            IWizLabel[] labels;
            int i;

            // A reversed range yields an empty array rather than labels of periods left over from
            // an earlier calculation.
            if (rangeStartDate > rangeEndDate)
            {
                return new IWizLabel[0];
            }

            labels = new IWizLabel[level1TimePeriods.Count];

            for (i = 0; i < level1TimePeriods.Count; i++)
            {
                WizTimePeriod t = level1TimePeriods[i] as WizTimePeriod;
                labels[i] = t.Label;
            }

            return labels;
        }

        /// <summary>
        ///     Gets the labels for level two periods that are displayed.
        /// </summary>
        /// <returns>Array of labels.</returns>
        public IWizLabel[] GetLevel2Labels()
        {
            IWizLabel[] labels;
            int i;

            // A reversed range yields an empty array here too.
            if (rangeStartDate > rangeEndDate)
            {
                return new IWizLabel[0];
            }

            labels = new IWizLabel[level2TimePeriods.Count];

            for (i = 0; i < level2TimePeriods.Count; i++)
            {
                WizTimePeriod t = level2TimePeriods[i] as WizTimePeriod;
                labels[i] = t.Label;
            }

            return labels;
        }

        /// <summary>
        ///     Creates the time period object that is appropriate to the TimeHeading.
        /// </summary>
        /// <param name="format">Format to use in creating the time period.</param>
        /// <param name="date">Date of the first period.</param>
        /// <param name="offset">How many periods away is this period from the [date]?.</param>
        /// <param name="isFirst">Is this the first period from the [date]?.</param>
        /// <param name="isLast">Is this the last period from the [date]?.</param>
        /// <returns>A new time period object that was just created...</returns>
        protected abstract WizTimePeriod CreateTimePeriod(WizTimePeriodFormat format, long date, int offset, bool isFirst,
            bool isLast);

        protected abstract void GetDateDiff(TimeHeadingEnum format, out long years, out long quarters, out long months,
            out long weeks, out long days);

        protected abstract long GetLastDay(TimeHeadingEnum format, long date);
        public abstract object Clone();

        #region ISerializable Members

        /// <summary>
        ///     Save the needed properties for reconstruction.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="content"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            try
            {
                // The version number is written so that readers can tell which set of fields
                // follows.
                info.AddValue("Version", 2);
                // Only each level's FormatID is stored, not the whole format object.
                info.AddValue("level1", level1 == null ? null : (object) level1.FormatID);
                info.AddValue("level2", level2 == null ? null : (object) level2.FormatID);
                info.AddValue("dateFormat", dateFormat);
                info.AddValue("level1TimePeriods", level1TimePeriods);
                info.AddValue("level2TimePeriods", level2TimePeriods);
                info.AddValue("alternatingStyle", alternatingStyle);
                info.AddValue("dateDisplayFormat", dateDisplayFormat);
                info.AddValue("parent", parent);
                // This value comes through the property, so the start is already truncated to
                // midnight.
                info.AddValue("rangeStartDate", RangeStartDate);

                // The end date is stored with its time of day.
                info.AddValue("rangeEndDate", RangeEndDate);
                info.AddValue("shadingColor", shadingColor);
            }
            catch (SerializationException ex)
            {
                throw ex;
            }
        }

        #endregion ISerializable Members

        #region Testing

        /// <summary>
        ///     For testing if our object is the equal...
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool EqualsTo(object obj)
        {
            WizHeader lvar = obj as WizHeader;
            // The logger is disposed before LastResult is read, so the result reflects every
            // comparison logged inside the block.
            using (EqLogger log = new EqLogger(typeof(WizHeader)))
            {
                EqLogger.Log("WizHeader.level1:", level1.FormatID, lvar.level1.FormatID);
                EqLogger.Log("WizHeader.level2:", level2.FormatID, lvar.level2.FormatID);
                EqLogger.Log("WizHeader.dateFormat;", dateFormat, lvar.dateFormat);
                EqLogger.Log("WizHeader.level1TimePeriods:", level1TimePeriods, lvar.level1TimePeriods);
                EqLogger.Log("WizHeader.level2TimePeriods:", level2TimePeriods, lvar.level2TimePeriods);
                EqLogger.Log("WizHeader.alternatingStyle:", alternatingStyle, lvar.alternatingStyle);
                EqLogger.Log("WizHeader.dateDisplayFormat:", dateDisplayFormat, lvar.dateDisplayFormat);
                EqLogger.Log("WizHeader.rangeStartDate:", RangeStartDate, lvar.RangeStartDate);
                EqLogger.Log("WizHeader.rangeEndDate:", RangeEndDate, lvar.RangeEndDate);
                EqLogger.Log("WizHeader.shadingColor:", shadingColor, lvar.shadingColor);
            }

            // This returns the logger's last recorded result rather than a value computed in this
            // method.
            return EqLogger.LastResult;
        }

        #endregion
    }
}
