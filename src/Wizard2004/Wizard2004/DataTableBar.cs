/*
 * Defines two kinds of DataTableEntry. DataTableSeries adds nothing to its base except a series
 * marker written during serialization. DataTableBar adds a CAGR header label and keeps it in step
 * with the base labels through serialization, comparison, label typing, resets and formatting.
 * RepositionValueLabels stacks value labels upward inside the data rectangle, using the chart
 * locations passed in. Labels that have no location share whatever height is left.
 * CalculateVerticalEntry lays out the header, CAGR and total labels and gives each value label an
 * equal-height row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Collections;

namespace Wizard2004
{
    #region DataTableSeries class
    /// <summary>
    /// An entry in a DataTable that is a complete series.
    /// </summary>
    [Serializable()]
    public class DataTableSeries : DataTableEntry
    {
        #region Constructors
        /// <summary>
        /// Copy constructor; Clone uses it to duplicate the entry.
        /// </summary>
        public DataTableSeries(DataTableSeries dtr)
            : base(dtr)
        {

        }
        public DataTableSeries(IDataTableEntryParent parent)
            : base(parent)
        {
        }
        /// <summary>
        /// Deserialization constructor; all stored values are read by the base class.
        /// </summary>
        public DataTableSeries(SerializationInfo info, StreamingContext content)
            : base(info, content)

        {
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            //base class
            base.GetObjectData(info, content);
            // Writes 0 under the series key after the base fields, so this entry carries the same
            // key that DataTableBar also writes.
            info.AddValue(cDataTableEntrySeriesGuid, 0);
        }

        /// <summary>
        /// Adds no fields of its own, so equality is decided entirely by the base comparison.
        /// </summary>
        public override bool EqualsTo(object obj)
        {
            return base.EqualsTo(obj);
        }
        #endregion ///Constructors

        #region Clone
        public override object Clone()
        {
            return new DataTableSeries(this);
        }
        #endregion ///Clone
    }
    #endregion ///DataTableSeries class

    #region DataTableBar class
    /// <summary>
    /// An entry in a DataTable that is a BarChart.
    /// </summary>
    [Serializable()]
    public partial class DataTableBar : DataTableEntry
    {
        #region Members
        /// <summary>
        /// Created in the constructor from DefaultLabel(), and the CagrLabel setter ignores null,
        /// so through this class's own paths the field is never null.
        /// </summary>
        private IWizLabel cagrLabel;
        /// <summary>
        /// Text given to the CAGR label each time the header labels are recalculated.
        /// </summary>
        public static string CAGR = Resources.CAGR;
        #endregion ///Members
        public DataTableBar(IDataTableEntryParent parent)
            : base(parent)
        {
            cagrLabel = DefaultLabel();
        }

        /// <summary>
        /// The header label, which sits at the bottom of the entry's header.
        /// </summary>
        public IWizLabel DataTableBottomLabel
        {
            // Exposes the base headerLabel under a name that describes where it sits in the
            // layout.
            get { return headerLabel; }
        }

        #region Serialization

        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            base.GetObjectData(info, content);
            info.AddValue(cDataTableEntrySeriesGuid, 0);
            // Stores the CAGR label alongside the base data, so the label object must itself be
            // serializable.
            info.AddValue(cDataTableEntryCagrLabel, cagrLabel);
        }
        #endregion ///Serialization

        #region EqualsTo
        public override bool EqualsTo(object obj)
        {
            // Checking the type first ensures the cast below cannot yield null.
            if (!(obj is DataTableBar) || !base.EqualsTo(obj))
                return false;
            using (EqLogger t1 = new EqLogger(typeof(DataTableBar)))
            {
                DataTableBar dtr = obj as DataTableBar;
                // The base fields are compared above; here the CAGR label is compared, and the
                // result is read from EqLogger after the logger is disposed.
                EqLogger.Log(cDataTableEntryCagrLabel,
                        this.cagrLabel, dtr.cagrLabel);
            }

            return EqLogger.LastResult;
        }

        #endregion ///EqualsTo

        #region Clone
        public override object Clone()
        {
            return new DataTableBar(this);
        }
        #endregion ///Clone

        protected override void SetLabelType()
        {
            base.SetLabelType();
            // The base updates its own labels; this line gives the CAGR label the same label type
            // so all header labels stay consistent.
            cagrLabel.LabelType = this.DataTableLabelType;
        }
        #region Properties
        /// <summary>
        /// Gets and sets the CAGR label.
        /// </summary>
        public IWizLabel CagrLabel
        {
            get { return cagrLabel; }
            // A null assignment is silently ignored and the current label is kept.
            set { if (value != null) cagrLabel = value; }
        }

        #endregion ///Properties

        #region Methods

        /// <summary>
        /// Adjust the positioning of the value labels to fix overlapping.
        /// </summary>
        public override void RepositionValueLabels(SortedList locations, RectangleF pfTotalRect)
        {
            //An unintuitive aspect of this process is that the table gets built from
            //the bottom up.
            int count = valueEntries.Count;
            // Every entry is first marked unplaced (NaN), so any entry that gets no location in
            // the next loop is later treated as segregated.
            for (int i = 0; i < count; i++)
            {
                DataTableValueEntry dtve = (DataTableValueEntry)valueEntries.GetByIndex(i);
                dtve.OwnerLocation = new PointF(float.NaN, float.NaN);
                valueEntries.SetByIndex(i, dtve);
            }
            foreach (int i in locations.Keys)
            {
                // Keys combine the row index, a resource template and this entry's column index;
                // rows with no matching value entry are skipped.
                string keyTemp = i.ToString() + Resources.DataTableRowIdLabelColumnIdTemplate + parent.ColumnIndex.ToString();
                if (!valueEntries.ContainsKey(keyTemp)) continue;
                DataTableValueEntry dtve = (DataTableValueEntry)valueEntries[keyTemp];
                // Keeps the label's current X and takes only the Y from the chart location.
                dtve.OwnerLocation = new PointF(dtve.Label.LabelRect.X, ((PointF)locations[i]).Y);
                valueEntries[keyTemp] = dtve;
            }
            ArrayList valeEnt = new ArrayList(valueEntries.Values);
            // Entries are sorted by owner Y and then walked in reverse, which produces the
            // bottom-up build described above.
            valeEnt.Sort(new DataTableValueEntry.YLocationComparer());
            ArrayList segregated = new ArrayList();
            // temp_rect starts as the whole data area and shrinks after each label. For example,
            // with Y=0 and Height=100, a label whose top lands at 80 leaves Height=80 for the
            // labels placed above it.
            RectangleF temp_rect = dataRect;
            for (int i = valeEnt.Count - 1; i >= 0; i--)
            {
                DataTableValueEntry dt = (DataTableValueEntry)valeEnt[i];
                // Manual and hidden labels are left where they are and use no space.
                if (dt.Label.IsManualLabel || !dt.Label.Visible) continue;
                // Entries with no location are collected and placed after all the located labels.
                if (float.IsNaN(dt.OwnerLocation.Y) || float.IsNaN(dt.OwnerLocation.X))
                {
                    segregated.Add(dt.Key);
                    continue;
                }
                // Clamped so AlignRect never receives a negative height once the labels have
                // filled the area.
                if (temp_rect.Height < 0) temp_rect.Height = 0;
                RectangleF r1 = WizDrawingUtilities.AlignRect(dt.Label.LabelRect, dt.OwnerLocation,
                    RectPointEnum.CenterRight, temp_rect, SideEnum.Top);
                dt.Label.Recalculate(r1);
                // A NaN font size is passed as 0.
                dt.Label.FitInRange(float.IsNaN(dt.Label.FontSize) ? 0 : Convert.ToInt32(dt.Label.FontSize), true);
                temp_rect.Height = dt.Label.LabelRect.Top - temp_rect.Y;
            }
            if (segregated.Count > 0)
            {
                // The leftover height is split evenly. For example, 60 units of height with 3
                // unplaced labels gives each label 20.
                float height = temp_rect.Height / segregated.Count;
                // This pass walks valueEntries in index order, from last to first, rather than the
                // sorted list, and picks out entries whose Y is still NaN.
                for (int i = valueEntries.Count - 1; i >= 0; i--)
                {
                    DataTableValueEntry dtve = (DataTableValueEntry)valueEntries.GetByIndex(i);
                    if (dtve.Label.IsManualLabel)
                        continue;
                    PointF point = dtve.OwnerLocation;
                    if (float.IsNaN(point.Y))
                    {
                        if (temp_rect.Height < 0) temp_rect.Height = 0;
                        // Each slot is taken from the bottom of the remaining area, which then
                        // shrinks by one slot height, so the labels stack upward.
                        RectangleF r3 = new RectangleF(temp_rect.X, temp_rect.Bottom - height, temp_rect.Width, height);
                        dtve.Label.Recalculate(r3);
                        dtve.Label.FitInRange(float.IsNaN(dtve.Label.FontSize)? 0: (int)Convert.ToInt32(dtve.Label.FontSize), true);
                        temp_rect.Height -= height;
                    }
                }
            }
        }
        /// <summary>
        /// Get all the header labels in the entry.
        /// </summary>
        public override ArrayList GetAllHeaderLabels()
        {
            ArrayList temp = new ArrayList();

            temp.AddRange(base.GetAllHeaderLabels());
            // The CAGR label counts as a header label only while ShowAsCagr is set.
            if (this.ShowAsCagr)
                temp.Add(cagrLabel);

            return temp;
        }

        public override void ResetLabelFormat(IWizLabel label)
        {
            // There is no return after this branch, so the checks below still run; the CAGR label
            // cannot also be a total label in practice.
            if (cagrLabel == label)
            {
                cagrLabel.Underline = true;
            }
            if (totalLabel == label)
            {
                totalLabel.Bold = true;
                return;
            }
            if (autoTotalLabel == label)
            {
                autoTotalLabel.Bold = true;
                return;
            }
        }

        /// <summary>
        /// The default style for this entry's labels is underline only.
        /// </summary>
        public override void GetLabelDefaultFontAttributes(out bool Bold, out bool Italic, out bool Underline, out bool StrikeOut)
        {
            Underline = true;
            StrikeOut = false;
            Italic = Bold = false;
        }
        /// <summary>
        /// Just a shortcut router.
        /// </summary>
        public override void ResetLabels()
        {
            base.ResetLabels();
            cagrLabel.Reset();
            // Applies the CAGR label's underline default again after it is reset.
            cagrLabel.Underline = true;
        }

        protected override void CalculateHeaderLabels(OrientationEnum orientation, bool cagrExists)
        {
            // Horizontal layout uses MiddleLeft and vertical layout uses TopCenter.
            ContentAlignment alignment = ContentAlignment.MiddleLeft;
            if (orientation == OrientationEnum.Vertical)
            {
                alignment = ContentAlignment.TopCenter;
            }
            TextAlignment stringFormat = DataTableEntry.GetDefaultLineAlignment(orientation);
            base.CalculateHeaderLabels(orientation, cagrExists);
            
            // Runs after the base recalculation so the CAGR label gets the same alignment and line
            // format as the other header labels.
            RefreshLabelProperties(cagrLabel, CAGR, alignment, stringFormat);
            // Formatting the user has changed is left as it is.
            if (cagrLabel.IsUserModified == false)
                cagrLabel.Underline = true;
            ///If total label is user modified, we can't overwrite 
            ///its Bold property no matter what. 
            if (totalLabel.IsUserModified == false)
            {
                totalLabel.Bold = true;
            }
            if (autoTotalLabel.IsUserModified == false)
            {
                autoTotalLabel.Bold = true;
            }
        }

        /// <summary>
        /// When ShowAsCagr is set, the first selectable, non-manual label is chosen in this order:
        /// CAGR, then the auto total if AutoTotal is on, otherwise the total if ShowTotal is on. In
        /// any other case the base decides.
        /// </summary>
        public override IWizLabel GetTopMostHeaderLabel()
        {
            if (ShowAsCagr)
            {
                if (cagrLabel.IsSelectable && !cagrLabel.IsManualLabel)
                    return cagrLabel;
                if (AutoTotal)
                {
                    if (AutoTotalLabel.IsSelectable && !autoTotalLabel.IsManualLabel)
                        return autoTotalLabel;
                }
                else if (ShowTotal && totalLabel.IsSelectable && !totalLabel.IsManualLabel)
                    return totalLabel;
            }
            return base.GetTopMostHeaderLabel();
        }

        protected override void CalculateVerticalEntry(RectangleF headerRect,
            RectangleF dataRect, RectangleF totalRect, bool cagrExists, int maxEntryCount)
        {
            orientation = OrientationEnum.Vertical;
            if (ShowAsCagr)
            {
                // Each label gets half the header height. For example, with headerRect Y=10 and
                // Height=40, CAGR spans 10–30, the header 30–50 and the totals 50–70.
                float cagrHeight = headerRect.Height / 2;
                this.cagrLabel.HomeRect = new RectangleF(new PointF(headerRect.Location.X,
                                                                   headerRect.Location.Y),
                                                         new SizeF(headerRect.Width,
                                                                   cagrHeight));
                this.headerLabel.HomeRect = new RectangleF(new PointF(headerRect.X,
                                                                      cagrLabel.HomeRect.Bottom),
                                                         new SizeF(headerRect.Width,
                                                                   cagrHeight));
                if (ShowTotal)
                {
                    // Both total labels share one rectangle.
                    totalLabel.HomeRect = autoTotalLabel.HomeRect =
                        new RectangleF(new PointF(headerRect.X, headerLabel.HomeRect.Bottom),
                           new SizeF(headerRect.Width, cagrHeight));
                }
            }
            else
            {
                headerLabel.HomeRect = headerRect;
                if (ShowTotal)
                {
                    // Without CAGR, the header fills headerRect and the totals use the separate
                    // totalRect.
                    totalLabel.HomeRect = autoTotalLabel.HomeRect = totalRect;
                }
            }

            if (valueEntries.Count > 0)
            {
                // Dividing by maxEntryCount instead of this entry's own count gives every entry
                // the same row height. For example, a height of 100 with a maximum of 4 gives rows
                // of 25.
                float entryHeight = (float)((float)dataRect.Height / (float)maxEntryCount);
                float entryTop = dataRect.Top;
                // The values are enumerated in SortedList key order, so rows are laid out top-down
                // in key order.
                foreach (DataTableEntry.DataTableValueEntry value in valueEntries.Values)
                {
                    // Entries without a label take no row, and entryTop does not advance for them.
                    if (value.Label != null)
                    {
                        SizeF entrySize = new SizeF(dataRect.Width, entryHeight);
                        PointF entryLocation = new PointF(dataRect.Location.X, entryTop);
                        value.Label.HomeRect = new RectangleF(entryLocation, entrySize);
                        entryTop += entryHeight;
                    }
                }
            }
        }
        #endregion ///Methods
    }
    #endregion ///DataTableBar class
}
