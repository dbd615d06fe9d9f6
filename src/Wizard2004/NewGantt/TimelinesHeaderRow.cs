/*
 * Lays out and draws one row of date cells in a timeline header, with one cell per interval of the
 * header's date range. Subclasses define what an interval is, its default format and how a date
 * maps to an interval ID. Calculate drives the work: it rebuilds the cell list when the range has
 * changed or the list is empty, reformats text when the culture changes, then gives each cell a
 * width proportional to the days it covers. When the range moves, AbjustIntervals keeps existing
 * cells that still fall inside it and only adds or drops cells at the ends. FromXML matches loaded
 * cells by date in the same way. Range and Duration are read from and written to the parent
 * header.
 */
namespace NewGantt {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Xml.XPath;
    using Wizard2004;
    public abstract class TimelinesHeaderRow : SelectableRect, IHSelectable, IDraggable, IAppearance, IShouldSerializeCheck, IStartEndDates, ISelectable {
        /// <summary>
        /// Starts with no cells, so the first Calculate builds them. The culture ID of -1 marks
        /// that no culture has been seen yet, so Calculate skips reformatting on its first pass.
        /// </summary>
        protected TimelinesHeaderRow(TimelinesHeader parent, StyleController styleController)
        {
            TimelinesHeader = parent;
            StyleController = styleController;
            Appearance = new Appearance(parent.Appearance);
            Cells = new List<DateCell>();
            previousCultureLCID = -1;
        }

        /// <summary>
        /// Copies settings and layout state from src. previousRange and the culture ID are copied
        /// too, so the copy's first Calculate does not rebuild or reformat the cloned cells unless
        /// the header's range or culture differs.
        /// </summary>
        protected TimelinesHeaderRow(TimelinesHeader parent, TimelinesHeaderRow src, StyleController styleController)
        {
            TimelinesHeader = parent;
            StyleController = styleController;
            Appearance = src.Appearance.Clone(parent.Appearance);
            formatStringValue = src.formatStringValue;
            showValue = src.showValue;
            showSeparators = src.showSeparators;
            separatorStyle = src.separatorStyle;
            showZebraShading = src.showZebraShading;
            Rect = src.Rect;
            // Cells are cloned with this row as their new parent.
            Cells = src.Cells.Select(cell => cell.Clone(this, styleController)).ToList();
            previousRange = src.previousRange;
            previousCultureLCID = src.previousCultureLCID;
        }

        #region [Defaults]
        #region [public] virtual
        public string Format(DateTime dt) {
            return this.Format(dt, this.FormatString);
        }

        public virtual string Format(DateTime dt, string format) {
            return dt.ToString(format, this.Culture);
        }

        protected abstract string GetDefaultFormat();

        protected abstract int GetNumberOfIntervals();

        protected abstract DateTime GetFirstDateOfFirstInterval();

        protected abstract DateTime GetFirstDateOfNextInterval(DateTime dt);

        /// <summary>
        /// Builds a fresh cell for every interval the subclass reports, starting at
        /// GetFirstDateOfFirstInterval and stepping with GetFirstDateOfNextInterval. Each cell's
        /// Value is its interval start clamped into Range, so the first cell can hold
        /// Range.StartDate rather than the interval's own start. If no format is set, the default
        /// is stored first, which also reformats existing cells through the FormatString setter.
        /// </summary>
        protected virtual List<DateCell> GetIntervalsFromRange() {
            if (string.IsNullOrEmpty(this.FormatString)) {
                this.FormatString = this.GetDefaultFormat();
            }
            var len = this.GetNumberOfIntervals();

            var result = new List<DateCell>(len);

            var dt = this.GetFirstDateOfFirstInterval();
            for (var i = 0; i < len; i++) {
                var strDt = dt;
                // Clamping example: for a range starting on the 10th, an interval beginning on the
                // 1st gives a cell Value of the 10th. A start after EndDate is pulled back to
                // EndDate.
                if (strDt < this.Range.StartDate) {
                    strDt = this.Range.StartDate;
                } else if (strDt > this.Range.EndDate) {
                    strDt = this.Range.EndDate;
                }
                var c = new DateCell(this, this.StyleController) {
                    Value = strDt,
                    FormattedText = this.Format(strDt),
                };
                result.Add(c);
                // Stepping continues from the unclamped date, so later intervals stay on their own
                // boundaries.
                dt = this.GetFirstDateOfNextInterval(dt);
            }

            return result;
        }

        #endregion
        #endregion
        protected int previousCultureLCID;

        protected DateRange previousRange;

        #region [private] {properties}

        #region [public] {properties}
        public abstract TimelinesHeaderRow Clone(TimelinesHeader parent, StyleController styleController); 

        protected System.Globalization.CultureInfo Culture {
            get {
                return this.TimelinesHeader.StyleController.Culture;
            }
        }

        public override bool CanMoveRange {
            get {
                return false;
            }
        }

        public override bool CanResizeDates {
            get {
                return true;
            }
        }

        public override bool CanResizeVertically {
            get {
                return false;
            }
        }


        /// <summary>
        /// Hidden rows report false here.
        /// </summary>
        public bool IShouldSerialize {
            get {
                return this.Visible;
            }
        }

        #region [TD] Map FormatString

        private string formatStringValue;

        [Serialize("FormatString")]
        protected string formatString {
            get {
                return this.formatStringValue;
            }

            set {
                this.formatStringValue = value;
            }
        }

        /// <summary>
        /// Setting a new format also reformats the existing cells that UpdateFormat selects.
        /// </summary>
        public string FormatString {
            get {
                return this.formatString;
            }
            set {
                this.formatString = value;
                this.UpdateFormat();
            }
        }

        #endregion

        #region [TD] Map Visible

        private bool showValue;

        [Serialize("Visible")]
        protected bool show {
            get {
                return this.showValue;
            }

            set {
                this.showValue = value;
            }
        }

        public bool Visible {
            get {
                return this.show;
            }
            set {
                this.show = value;
                Shell.Logger.LogError("ShouldSerializeCheck", "Visible : " + this.Visible.ToString() + " of " + this);
            }
        }

        #endregion

        private bool showSeparators;

        [Serialize(null)]
        public bool ShowSeparators {
            get {
                return this.showSeparators;
            }
            set {
                this.showSeparators = value;
            }
        }

        private DashStyle separatorStyle;

        public DashStyle SeparatorStyle {
            get {
                return this.separatorStyle;
            }
            set {
                this.separatorStyle = value;
            }
        }

        private bool showZebraShading;

        [Serialize(null)]
        public bool ShowZebraShading {
            get {
                return this.showZebraShading;
            }
            set {
                this.showZebraShading = value;
            }
        }

        private Appearance appearance;

        [Serialize(null)]
        public Appearance Appearance {
            get {
                return this.appearance;
            }
            set {
                this.appearance = value;
            }
        }

        private List<DateCell> cells;
        
        [Serialize(null)]
        public List<DateCell> Cells {
            get {
                return this.cells;
            }
            protected set {
                this.cells = value;
            }
        }

        /// <summary>
        /// Labels are hit-tested in cell order, and the first label whose rectangle contains the
        /// point wins. The base class checks the point only when no label matches.
        /// </summary>
        public override IHSelectable CheckObject(PointF pt) {
            foreach (var c in this.Cells) {
                var rf = c.WLabel.LabelRect;
                if (rf.Contains(pt)) {
                    return c.WLabel;
                }
            }
            return base.CheckObject(pt);
        }
        #endregion
        #region [protected] {properties}

        /// <summary>
        /// Inclusive day count: 10 Jan to 5 Feb is 26 days apart, so Days is 27.
        /// </summary>
        protected int Days {
            get {
                return (this.Range.EndDate - this.Range.StartDate).Days + 1;
            }
        }

        /// <summary>
        /// Width per day. For a 270-wide rect and 27 days, each day is 10 wide.
        /// </summary>
        protected float DayLength {
            get {
                return this.Rect.Width / this.Days;
            }
        }

        #endregion

        #endregion
        #region [public] {properties}

        public TimelinesHeader TimelinesHeader {
            get;
            protected set;
        }

        /// <summary>
        /// Setting the range from a row changes the header's range and marks it as manually chosen.
        /// </summary>
        public DateRange Range {
            get {
                return this.TimelinesHeader.Range; 
            }
            set {
                this.TimelinesHeader.Range = value;
                this.TimelinesHeader.DateRangeIsManual = true;
            }
        }

        /// <summary>
        /// Duration is read from and written to the header's range. The modified range is assigned
        /// back through the header's Range setter.
        /// </summary>
        public int Duration {
            get {
                return this.TimelinesHeader.Range.Duration;
            }
            set {
                var range = this.TimelinesHeader.Range;
                range.Duration = value;
                this.TimelinesHeader.Range = range;
            }
        }

        #endregion

        #region [public] {methods}

        /// <summary>
        /// The rect is stored and the intervals are rebuilt before CalculateCellsSizes runs,
        /// because that method reads Rect and Cells.
        /// </summary>
        public override void Calculate(RectangleF rect) {
            base.Calculate(rect);
            this.Rect = rect;

            // Rebuilds only when the range differs from the one at the last rebuild, or when no
            // cells exist yet.
            if (this.previousRange != this.Range || this.Cells.Count == 0) {
                this.AbjustIntervals();
            }

            // A value of -1 means this is the first pass. After that, a changed culture reformats
            // the cells, and the current LCID is recorded for the next comparison.
            if (this.previousCultureLCID != -1 && this.previousCultureLCID != this.Culture.LCID) {
                this.UpdateFormat();
            }
            
            previousCultureLCID = this.Culture.LCID;
            

            this.CalculateCellsSizes();    
        }

        /// <summary>
        /// Brings Cells in line with the current Range while reusing cells that are still inside
        /// it. If there are no cells, or the old and new ranges don't overlap, the freshly
        /// generated list replaces everything. Otherwise cells are compared by GetID. Kept cells
        /// before the new start or after the new end are removed, and generated cells before the
        /// old start or after the old end are inserted at the front or appended.
        /// </summary>
        protected void AbjustIntervals() {
            var items = this.GetIntervalsFromRange();
            if (this.Cells.Count == 0 || this.previousRange.StartDate > this.Range.EndDate || this.previousRange.EndDate < this.Range.StartDate) {
                this.Cells = items;
                this.previousRange = this.Range;
                return;
            }

            var newStartID = this.GetID(this.Range.StartDate);
            var newEndID = this.GetID(this.Range.EndDate);

            var prevStartID = this.GetID(this.previousRange.StartDate);
            var prevEndID = this.GetID(this.previousRange.EndDate);

            // Example for a row whose intervals are months: with cells for Feb, Mar and Apr and a
            // new range of Jan to Mar, nothing is removed here. Jan is then inserted at the front
            // and Apr is removed below, which gives Jan, Feb, Mar.
            this.Cells.RemoveAll(c => this.GetID(c.Value) < newStartID);
            var toInsert = items.Where(c => this.GetID(c.Value) < prevStartID);
            toInsert.ForEach(this.ResetFormattedText);
            this.Cells.InsertRange(0, toInsert);
            this.Cells.RemoveAll(c => this.GetID(c.Value) > newEndID);

            var toAdd = items.Where(c => this.GetID(c.Value) > prevEndID);
            toAdd.ForEach(this.ResetFormattedText);
            this.Cells.AddRange(toAdd);

            // The first generated cell is clamped to the range start, so a kept cell can hold a
            // date that no longer matches the generated cell at the same position. Such cells take
            // the generated Value and FormattedText. Positions beyond the generated list are
            // skipped.
            for (int i = 0; i < this.Cells.Count; i++) {
                if (i >= items.Count) {
                    continue;
                }
                var c = this.Cells[i];
                var item = items[i];
                if (c.Value != item.Value) {
                    c.Value = item.Value;
                    c.FormattedText = item.FormattedText;
                }
            }
            this.previousRange = this.Range;
        }

        /// <summary>
        /// Matches the cells currently in Cells by Value against a freshly generated list. The row
        /// then has one cell per current interval, and any existing cell with a matching date
        /// replaces the generated one and keeps its state. previousRange is set first, so the next
        /// Calculate does not rebuild the list when the range is unchanged.
        /// </summary>
        public void FromXML(XPathNavigator node) {
            try {
                previousRange = this.Range;

                this.Cells.ForEach(cell => cell.Parent = this);

                var dic = new Dictionary<DateTime, DateCell>();
                
                this.Cells.ForEach(cell => {
                    // Two cells with the same Value make Add throw. The catch below logs the
                    // exception, and Cells stays the unmatched list because regeneration has not
                    // happened yet.
                    dic.Add(cell.Value, cell);
                });

                // Generated cells with no matching existing cell are kept as generated.
                this.Cells = this.GetIntervalsFromRange();

                for (var i = 0; i < this.Cells.Count; i++ ) {
                    if (dic.ContainsKey(Cells[i].Value)) {
                        Cells[i] = dic[Cells[i].Value];
                    }
                }
            } catch (Exception e) {
                Shell.Logger.LogError("FromXML", e);
            }
        }


        protected abstract DateTime GetID(DateTime dt);

        /// <summary>
        /// Used for cells inserted by AbjustIntervals, so their text follows the current format and
        /// culture.
        /// </summary>
        private void ResetFormattedText(DateCell a) {
            a.FormattedText = this.Format(a.Value);
        }

        public abstract string[] GetAvailableFormats();

        /// <summary>
        /// Walks the intervals again from the first interval start. Each cell's width covers the
        /// days from its clamped start to the next interval start, which is capped at the day after
        /// Range.EndDate. Example for a month row over 10 Jan to 5 Feb with DayLength 10: the first
        /// cell spans 10 Jan to 1 Feb, 22 days or 220 wide. The second spans 1 Feb to 6 Feb, 5 days
        /// or 50 wide.
        /// </summary>
        protected virtual void CalculateCellsSizes() {
            float left = Rect.Left;
            DateTime left2 = this.GetFirstDateOfFirstInterval();

            for (int i = 0; i < Cells.Count; i += 1) {
                DateCell cell = Cells[i];
                DateTime dt = left2;

                if (dt < Range.StartDate) {
                    dt = Range.StartDate;
                }

                DateTime nextIntervalStart = this.GetFirstDateOfNextInterval(left2);
                if (nextIntervalStart > Range.EndDate) {
                    // Using the day after EndDate makes the width include the range's last day.
                    nextIntervalStart = this.Range.EndDate.AddDays(1);
                }
                
                var width = (nextIntervalStart - dt).Days * this.DayLength;
                cell.Calculate(new RectangleF(new PointF(left, this.Rect.Top), new SizeF(width, Rect.Height)));
                left += width;
                left2 = nextIntervalStart;
            }
        }

        public abstract DateTime GetNextInterval(DateTime dt, int offset); 
        public abstract DateTime Offset(DateTime dt, int offset); 

        /// <summary>
        /// Nothing is drawn for hidden rows, and the background is filled only when a custom back
        /// colour is set. Separator lines go at the right edge of every cell but the last, drawn
        /// with the chart border pen, which is disposed afterwards.
        /// </summary>
        public override void Draw(Graphics g) {
            if (this.Visible) {
                if (this.Appearance.BackColorIsCustom) {
                    using (var backColor = new SolidBrush(this.Appearance.BackColor.Color)) {
                        WizDrawingUtilities.FillRectangle(g, backColor, Rect);
                    }
                }

                this.Cells.ForEach(cell => cell.Draw(g));

                using (Pen p = this.StyleController.GetChartBorderPen()) {
                    this.Cells.ForEachExceptLast(cell => WizDrawingUtilities.DrawLine(g, p, cell.Rect.Right, cell.Rect.Top, cell.Rect.Right, cell.Rect.Bottom, false));
                }
            }
        }

        /// <summary>
        /// Only cells whose Text equals their FormattedText get newly formatted text. Cells whose
        /// Text differs keep their current FormattedText.
        /// </summary>
        public void UpdateFormat() {
            this.Cells.Where(cell => cell.Text == cell.FormattedText).ForEach(cell => {
                cell.FormattedText = this.Format(cell.Value);
            });
        }

        /// <summary>
        /// Clears custom colours on the row's appearance and on every cell.
        /// </summary>
        public void ResetCustomColors() {
            this.Appearance.ResetCustomColors();
            this.Cells.ForEach(cell => cell.ResetCustomColors());
        }

        /// <summary>
        /// Returns the cells' labels in the same order as Cells.
        /// </summary>
        public List<IWizLabel> GetLabels() {
            var labels = new List<IWizLabel>(this.Cells.Count);
            this.Cells.ForEach(item => labels.Add(item.WLabel));
            return labels;
        }

        #endregion

    }
}
