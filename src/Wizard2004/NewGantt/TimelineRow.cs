namespace NewGantt
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Xml.XPath;
    using Wizard2004;

    [System.Diagnostics.DebuggerDisplay("{GetType()} {Rect} {HeightExtension} {Rect.Height}")]
    public partial class TimelineRow : SelectableRect, IDraggable, ITaskParented, IAppearance, IVerticalResizable
    {
        public TimelineRow(StyleController styleController)
        {
            StyleController = styleController;
            this.timeLines = new TLRowParentedCollection<Timeline>(this);
            this.milestones = new TLRowParentedCollection<Milestone>(this);
            this.items = new List<ITimelineRowItem>();
            this.dateOrderedItems = new List<ITimelineRowItem>();
            this.myAppearance = new Appearance(styleController.Appearances.Task);
            this.extraColumnCell1 = new ResourceTextCell(1, this, styleController);
            this.extraColumnCell2 = new ResourceTextCell(2, this, styleController);
        }

        /// <summary>
        /// A copy with copies of the timelines and milestones, bound to styleController.
        /// </summary>
        public TimelineRow(TimelineRow src, StyleController styleController) : this(styleController)
        {
            this.heightExtension = src.heightExtension;
            this.myAppearance = src.myAppearance.Clone(styleController.Appearances.Task);
            this.extraColumnCell1 = src.extraColumnCell1.Clone(styleController, this);
            this.extraColumnCell2 = src.extraColumnCell2.Clone(styleController, this);
            foreach (Timeline tl in src.timeLines)
                this.timeLines.Add(tl.Clone(styleController));
            foreach (Milestone ms in src.milestones)
                this.milestones.Add(ms.Clone(styleController));
            this.items.AddRange(this.milestones);
            this.items.AddRange(this.timeLines);
            this.items.Sort(new TimeMarkerComparer());
            this.dateOrderedItems.AddRange(this.items);
            this.dateOrderedItems.Sort(new DateDurationComparer());
        }

        /// <summary>
        /// Extra height in row units: with rows of 30, an extension of 3 gives 30 + 3 * 30 = 120.
        /// </summary>
        protected int heightExtension;                                          // die Höhe die dieser balken mehr an platz einnimmt, also diagramm zeile sind normaler weise 30 hoch, wenn man extension "3" hat, sind es 30 + (3 * 30) hoch. jetzt ist das mit heightExtension dynamisiert
        private TLRowParentedCollection<Timeline> timeLines;                    // auflistung aller zeitbalken der zeile
        private TLRowParentedCollection<Milestone> milestones;                  // auflsitung aller meilensteine der zeile
        private Appearance myAppearance;                                        // aussehen

        protected Task parentTask;                                              // welcher task ist der elterntask der balken

        private List<ITimelineRowItem> items;                                   // auflistung aller items

        private List<ITimelineRowItem> dateOrderedItems;                        // auflistung aller items, nach datum sortiert
        private ResourceTextCell extraColumnCell1;                              // column 1 text
        private ResourceTextCell extraColumnCell2;                              // column 2 text

        /// <summary>
        /// die zeile kann nicht verschoben werden
        /// </summary>
        public override bool CanMoveRange
        {
            get { return false; }
        }

        /// <summary>
        /// die datumswerte der zeile können nicht verändert werden
        /// </summary>
        public override bool CanResizeDates
        {
            get { return false; }
        }


        /// <summary>
        /// sagt das man die zeile vertikal vergrößern darf (vergrößerung hoch runter)
        /// </summary>
        public override bool CanResizeVertically
        {
            get { return true; }
        }

        /// <summary>
        /// liefert den gesamten datumsbereich der inhalte dieser zeile
        /// </summary>
		public DateRange Range
        {
            get { return this.GetUsedRange(); }
            // Assignment is ignored; the range is always derived from the items.
            set { }
        }

        /// <summary>
        /// liefert die dynamische höhe die die zeile mehr einnehmen muss, an stelle von heightExtension als public eigenschaft
        /// </summary>
        [Serialize(Default = 0)]
        public int HeightExtension
        {
            get
            {
                return this.heightExtension;
            }

            set
            {
                // Clamped to 0..10. Example: -3 becomes 0 and 15 becomes 10.
                if (value >= 0)
                {
                    if (value <= 10)
                        this.heightExtension = value;
                    else
                        this.heightExtension = 10;
                }
                else
                    this.heightExtension = 0;
            }
        }

        [Serialize("TimeLines")]
        protected TLRowParentedCollection<Timeline> TimeLines
        {
            get { return this.timeLines; }
            set { this.timeLines = value; }
        }

        [Serialize("Milestones")]
        protected TLRowParentedCollection<Milestone> Milestones
        {
            get { return this.milestones; }
            set { this.milestones = value; }
        }

        /// <summary>
        /// aussehen
        /// </summary>
        [Serialize(typeof(Appearance))]
        public Appearance Appearance
        {
            get { return this.myAppearance; }
            protected set { this.myAppearance = value; }
        }

        /// <summary>
        /// liefert die anzahl der timelines + meilensteine
        /// </summary>
        public int ItemsCount
        {
            get
            {
                return this.TimeLines.Count + this.Milestones.Count;
            }
        }

        /// <summary>
        /// liefert den elterntask
        /// </summary>
        public Task ParentTask
        {
            get
            {
                return this.parentTask;
            }

            set
            {
                this.parentTask = value;
            }
        }

        /// <summary>
        /// liefert die sichtbaren items in dieser zeile (nur timelines + meilensteine)
        /// </summary>
        public List<ITimelineRowItem> Items
        {
            get { return this.items; }
            protected set { this.items = value; }
        }

        /// <summary>
        /// liefert die nach datum sortierten items
        /// </summary>
        public List<ITimelineRowItem> DateOrderedItems
        {
            get { return this.dateOrderedItems; }
            protected set { this.dateOrderedItems = value; }
        }

        /// <summary>
        /// textcell - uhrzeit
        /// </summary>
        [Serialize("x1")]
        public ResourceTextCell Column1Cell
        {
            get { return this.extraColumnCell1; }
            protected set { this.extraColumnCell1 = value; }
        }

        /// <summary>
        /// textcell - vm/nm
        /// </summary>
        [Serialize("x2")]
        public ResourceTextCell Column2Cell
        {
            get { return this.extraColumnCell2; }
            protected set { this.extraColumnCell2 = value; }
        }

        /// <summary>
        /// 'klont' die zeile
        /// </summary>
        /// <param name="styleController">style</param>
        /// <returns>die kopie</returns>
        public TimelineRow Clone(StyleController styleController)
        {
            return new TimelineRow(this, styleController);
        }

        /// <summary>
        /// auslesen aus xml
        /// </summary>
        /// <param name="node">data</param>
        public void FromXML(XPathNavigator node)
        {
            // Items and DateOrderedItems are appended to, not cleared, so FromXML runs only once
            // on fresh lists or items appear twice.
            this.Items.AddRange(this.Milestones);
            this.Items.AddRange(this.TimeLines);

            // NOTE: zeitbalken werden im control von der seite gezeichnet, somit wird die liste sortiert, um richtige z-reihenfolge zu erhalten
            this.Items.Sort(new TimeMarkerComparer());
            this.DateOrderedItems.AddRange(this.Items);

            this.DateOrderedItems.Sort(new DateDurationComparer());
        }

        /// <summary>
        /// berechnet als erstes die koordinateten der balken, parameter der funktion weil von woanders kommen
        /// </summary>
        /// <param name="TimelineRowHeight">höhe einer zeile</param>
        /// <param name="TimelinesHeader">der datumsbalken oberhalb der zeilen</param>
        public void Calculate(float TimelineRowHeight, TimelinesHeader TimelinesHeader)
        {
            // Items is rebuilt from Milestones and TimeLines on every call, so items added only to
            // Items are dropped here.
            this.Items.Clear();
            this.Items.AddRange(this.Milestones);
            this.Items.AddRange(this.TimeLines);
            this.Items.ForEach(tm =>
            {
                if (tm.AutoRange)
                {
                    // An auto-range item takes its range from the parent task's subtasks, so
                    // ParentTask must be set before Calculate runs.
                    tm.Range = this.ParentTask.GetUsedRangeFromSubTasks();
                    tm.AutoRangeIsEmpty = tm.Range.IsEmpty;

                    // When the subtasks give an empty range, the item spans the whole header
                    // range; AutoRangeIsEmpty keeps that this span is not real data.
                    if (tm.AutoRangeIsEmpty)
                    {
                        tm.Range = TimelinesHeader.Range;
                    }
                }

                RectangleF rect = TimelinesHeader.GetRect(tm.Range, this.Rect);
                // Item height is the row height times one plus its own extension, with a negative
                // extension counted as zero. Example: row height 30, extension 2 gives 90.
                RectangleF rrrect = new RectangleF(rect.X, this.Rect.Y, rect.Width, TimelineRowHeight * (1 + (tm.HeightExtension < 0 ? 0 : tm.HeightExtension)));
                ITimeLinesAreaItemExt.SetOutsideFlags(tm, TimelinesHeader.Range);

                // Neighbours are only timelines that end the day before this item starts or start
                // right after its Duration days; only the first match on each side is used.
                Timeline previousItem = this.TimeLines.Where(tl => tl != tm && (tm.StartDate.AddDays(-1) == tl.EndDate)).FirstOrDefault();
                Timeline nextItem = this.TimeLines.Where(tl => tl != tm && (tm.StartDate.AddDays(tm.Duration) == tl.StartDate)).FirstOrDefault();

                tm.Calculate(rrrect, previousItem, nextItem);
            });

            // Items stays in drawing order for DrawItems and hit testing, while DateOrderedItems
            // is a separate copy sorted by date for GetItem.
            this.Items.Sort(new TimeMarkerComparer());
            this.DateOrderedItems = new List<ITimelineRowItem>(this.Items);
            this.DateOrderedItems.Sort(new DateDurationComparer());
        }

        /// <summary>
        /// berechnet die extra spalten
        /// </summary>
        public void CalculateExtraColumns(float ExtraColumn1Left, float ExtraColumn1Width, float ExtraColumn2Left, float ExtraColumn2Width)
        {
            // Both cells take the row's top and height, so SetRect must run first for them to line
            // up with the row.
            this.Column1Cell.Calculate(new RectangleF(new PointF(ExtraColumn1Left, this.Rect.Top), new SizeF(ExtraColumn1Width, this.Rect.Height)));
            this.Column2Cell.Calculate(new RectangleF(new PointF(ExtraColumn2Left, this.Rect.Top), new SizeF(ExtraColumn2Width, this.Rect.Height)));
        }

        /// <summary>
        /// liefert das oberste item an dem punkt
        /// </summary>
        /// <param name="pt">punkt im saum</param>
        /// <returns>das getroffene item oder null</returns>
        public override IHSelectable CheckObject(PointF pt)
        {
            IHSelectable returnValue;
            int count = this.Items.Count;
            // Walks Items from the end, so the item drawn last, which is on top, is hit first.
            while (count-- > 0)
            {
                // Every item hit result must be an IHSelectable, or the cast throws.
                returnValue = (IHSelectable)this.Items[count].CheckObject(pt);
                if (returnValue != null)
                {
                    return returnValue;
                }
            }

            return null;
        }

        /// <summary>
        /// zeichnet nichts, siehe DrawBackground, DrawItems und DrawLabels
        /// </summary>
        public override void Draw(Graphics g)
        {
        }

        /// <summary>
        /// zeichnet den hintergrund (timeline background + texte dabei)
        /// </summary>
        public void DrawBackground(Graphics g)
        {
            if (this.Appearance.BackColorIsCustom)
            {
                using (Brush brush = new SolidBrush(this.Appearance.BackColor.Color))
                {
                    Wizard2004.WizDrawingUtilities.FillRectangle(g, brush, this.Rect);
                }
            }

            this.Column1Cell.DrawRect(g);
            this.Column2Cell.DrawRect(g);
        }

        /// <summary>
        /// zeichnet die zeitleisten
        /// </summary>
        public void DrawItems(Graphics g)
        {
            this.Items.ForEach(tm => tm.Draw(g));
        }

        /// <summary>
        /// zeichnet die label in der zeitleiste
        /// </summary>
        public void DrawLabels(Graphics g)
        {
            this.Items.ForEach(tm => tm.DrawLabel(g));
            // Cells one unit wide or less get no label, so collapsed extra columns show no text.
            if (this.Column1Cell.Rect.Width > 1)
                this.Column1Cell.DrawLabel(g);
            if (this.Column2Cell.Rect.Width > 1)
                this.Column2Cell.DrawLabel(g);
        }

        /// <summary>
        /// fügt einen item der liste hinzu
        /// </summary>
        /// <param name="tm">item</param>
        public void Add(ITimelineRowItem tm)
        {
            // Items gets the item whatever its type, but only Timeline or Milestone items are also
            // stored in their own lists, so other types are lost at the next Calculate.
            Items.Add(tm);

            if (tm is Timeline)
            {
                this.TimeLines.Add(tm as Timeline);
            }
            else if (tm is Milestone)
            {
                this.Milestones.Add(tm as Milestone);
            }
        }

        /// <summary>
        /// entfernt ein item
        /// </summary>
        /// <param name="tm">item</param>
        public void Remove(ITimelineRowItem tm)
        {
            // Items is updated at once, but DateOrderedItems keeps the item until the next
            // Calculate.
            Items.Remove(tm);

            if (tm is Timeline)
            {
                this.TimeLines.Remove(tm as Timeline);
                return;
            }
            else if (tm is Milestone)
            {
                this.Milestones.Remove(tm as Milestone);
            }
        }

        /// <summary>
        /// berechnet alle zeitbalken und meilensteine und übernimmt das gesamte date-range
        /// </summary>
        /// <returns>gesamter datumsbereich</returns>
        protected DateRange GetUsedRange()
        {
            // Auto-range items are left out, because their range comes from subtasks or the
            // header, not from this row.
            DateRange range = new DateRange(true);
            this.Items.Where(tm => !tm.AutoRange).ForEach(tm => range.Merge(tm.Range));
            return range;
        }

        /// <summary>
        /// liefert die zeitbalkenbeschriftung
        /// </summary>
        /// <returns>liste an labels</returns>
        public List<IWizLabel> GetTimelinesLabels()
        {
            // Capacity counts milestones too, although only timeline labels are added here.
            List<IWizLabel> lst = new List<IWizLabel>(this.TimeLines.Count + this.Milestones.Count);

            this.TimeLines.ForEach(item => lst.Add(item.WLabel));

            return lst;
        }

        /// <summary>
        /// liefert die namen der meilensteine
        /// </summary>
        /// <returns>liste an labels</returns>
        public List<IWizLabel> GetMilestonesLabels()
        {
            List<IWizLabel> lst = new List<IWizLabel>(this.Milestones.Count);

            this.Milestones.ForEach(item => lst.Add(item.WLabel));

            return lst;
        }

        /// <summary>
        /// setzt rect
        /// </summary>
        /// <param name="rect">rechteck</param>
        public void SetRect(RectangleF rect)
        {
            // Rect is set before base.Calculate so the base class works with the new rectangle.
            this.Rect = rect;
            base.Calculate(rect);
        }

        /// <summary>
        /// liefert ein item (sortierung nach datum)
        /// </summary>
        /// <param name="item">ausgangsitem</param>
        /// <param name="offset">offset </param>
        /// <returns>das gesuchte item</returns>
        public ITimelineRowItem GetItem(ITimelineRowItem item, int offset)
        {
            int index;

            // Offset 0 drops the starting item, so the call returns the first item in date order,
            // or null on an empty row.
            if (offset == 0)
            {
                item = null;
            }

            if (this.DateOrderedItems.Count == 0)
            {
                return null;
            }

            if (item == null)
            {
                // With no starting item, a negative offset starts from the last item and zero or a
                // positive offset from the first.
                if (offset < 0)
                    return this.DateOrderedItems[this.DateOrderedItems.Count - 1];
                else
                    return this.DateOrderedItems[0];
            }

            // An item not in DateOrderedItems gives IndexOf -1, so offset 1 returns the first item
            // and offset 0 is handled above.
            index = this.DateOrderedItems.IndexOf(item) + offset;
            // Stepping past either end returns null rather than wrapping around.
            if (index < 0)
            {
                return null;
            }

            if (index >= this.DateOrderedItems.Count)
            {
                return null;
            }

            // Index is already in 0..Count-1 after the two checks above; the clamp does not change
            // it.
            index = Math.Min(Math.Max(0, index), this.DateOrderedItems.Count - 1);
            return this.DateOrderedItems[index];
        }
    }
}
