/*
 * Holds one row or column of a chart's data table: a header label, one value label per chart
 * segment, an optional typed or automatic total label, and the number format used to show values.
 * CalculateLabels is the main pass. It rebuilds the value entries from the parent's segment list,
 * reusing labels whose segment keys survive so user edits persist, and refreshes their text. It
 * then lays them out horizontally or vertically, sets the header and total labels, and stamps
 * every label's type from the orientation that layout recorded. Sizing, fit testing, drawing and
 * reset all work over GetAllLabels, which joins value labels with the header and total labels. The
 * nested DataTableValueEntry struct is a value type, so code that changes one read out of the
 * SortedList must write it back.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.Serialization;

namespace Wizard2004 {

/// <summary>
/// DataTableEntry data item
/// </summary>
[Serializable]
public abstract class DataTableEntry : ICloneable, ISerializable, ILabelParent, ICellData 
    {
    public DataTableEntry()
    {
    }

    /// <summary>
    /// An entry read back: its header, total and automatic total labels, number format, value
    /// entries, total text and whether its number format is custom and its total automatic.
    /// </summary>
    protected DataTableEntry(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
    {
        // Each name read here must match the one GetObjectData writes; parent is not stored, and
        // autoTotalText and fontSize start over as empty and the default size.
        headerLabel = (IWizLabel)info.GetValue("HeaderLabel", typeof(IWizLabel));
        numberFormat = (NumberFormat)info.GetValue("NumberFormat", typeof(NumberFormat));
        valueEntries = (SortedList)info.GetValue("ValueEntries", typeof(SortedList));
        totalLabel = (IWizLabel)info.GetValue("TotalLabel", typeof(IWizLabel));
        autoTotalLabel = (IWizLabel)info.GetValue("AutoTotalLabel", typeof(IWizLabel));
        totalText = info.GetString("TotalText");
        isCustomNumberFormat = info.GetBoolean("IsCustomNumberFormat");
        autoTotal = info.GetBoolean("AutoTotal");
        autoTotalText = "";
        fontSize = (int)WizLabel.DefaultFontSize;
    }

    /// <summary>
    /// A new entry of the given bar or series: default header and total labels, no total text
    /// and no values yet.
    /// </summary>
    protected DataTableEntry(IDataTableEntryParent parent)
    {
        this.parent = parent;
        // DefaultLabel takes its label type from the current orientation field; SetLabelType
        // corrects it once CalculateLabels has laid the entry out.
        headerLabel = DefaultLabel();
        totalLabel = DefaultLabel();
        autoTotalLabel = DefaultLabel();
        totalText = "";
        autoTotalText = "";
        valueEntries = new SortedList();
        // Needs parent already set, because the starting format follows parent.DataTableFormat: a
        // CAGR table gets a percentage format.
        numberFormat = GetDefaultNumberFormat(parent.DataTableFormat);
        fontSize = (int)WizLabel.DefaultFontSize;
    }

    /// <summary>
    /// A copy of the given entry with copies of its labels and values.
    /// </summary>
    protected DataTableEntry(DataTableEntry dtr)
    {
        // Plain fields are copied first; the labels, value entries and number format are then
        // replaced with clones so the copy shares no label objects with dtr.
        FieldCopy.CopyAll(this, dtr, typeof(DataTableEntry));
        headerLabel = (IWizLabel)dtr.headerLabel.Clone();
        totalLabel = (IWizLabel)dtr.totalLabel.Clone();
        autoTotalLabel = (IWizLabel)dtr.autoTotalLabel.Clone();
        valueEntries = new SortedList();
        // Each cloned entry keeps its key and clones its label, but its parent still refers to dtr
        // until a layout pass sets Parent to this copy.
        foreach (DictionaryEntry entry in dtr.valueEntries)
            valueEntries.Add(entry.Key, ((DataTableValueEntry)entry.Value).Clone());
        if (dtr.numberFormat != null)
            numberFormat = (NumberFormat)dtr.numberFormat.Clone();
    }

    // Names the derived entries are serialized under.
    protected const string cDataTableEntrySeriesGuid = "DataTableEntrySeriesGuid";
    protected const string cDataTableEntryCagrLabel = "DataTableEntryCagrLabel";

    /// <summary>The height the entry's labels take up (the tallest label).</summary>
    public float TotalHeight
    {
        // Only selectable, non-manual labels are measured, and with none of them the result is 0;
        // MaxLabelWidth follows the same rule.
        get { return Height; }
    }

    /// <summary>The width of the entry's widest label.</summary>
    public float MaxLabelWidth
    {
        get { return Width; }
    }

    /// <summary>The smallest font size the entry's labels are fitted down to.</summary>
    public int MinimumFontSize
    {
        get { return (int)WizLabel.MinimumFontSize; }
    }

        // ==================================================================
        //                            HELPER CLASS
        // ==================================================================
        [Serializable]
        public struct DataTableValueEntry : ICloneable, ISerializable
            {
                /// <summary>
                /// Orders value entries left to right by owner X; an argument that is not a
                /// DataTableValueEntry compares as equal, so a mixed list is not rejected.
                /// </summary>
                public class XLocationComparer : IComparer
                    {
                    [DebuggerHidden]
                    public XLocationComparer()
                        {
                        }

                    public int Compare(Object obj1, Object obj2)
                        {
                        if (!(obj1 is DataTableValueEntry))
                            return 0;

                        if (!(obj2 is DataTableValueEntry))
                            return 0;

                        DataTableValueEntry x1 = (DataTableValueEntry)obj1;
                        DataTableValueEntry x2 = (DataTableValueEntry)obj2;

                        float v1 = x1.ownerLocation.X;

                        return v1.CompareTo(x2.ownerLocation.X);
                        }
                    }

                /// <summary>
                /// Same as XLocationComparer, but orders entries top to bottom by owner Y.
                /// </summary>
                public class YLocationComparer : IComparer
                    {
                    [DebuggerHidden]
                    public YLocationComparer()
                        {
                        }

                    public int Compare(Object obj1, Object obj2)
                        {
                        if (!(obj1 is DataTableValueEntry))
                            return 0;

                        if (!(obj2 is DataTableValueEntry))
                            return 0;

                        DataTableValueEntry x1 = (DataTableValueEntry)obj1;
                        DataTableValueEntry x2 = (DataTableValueEntry)obj2;

                        float v1 = x1.ownerLocation.Y;

                        return v1.CompareTo(x2.ownerLocation.Y);
                        }
                    }

                /// <summary>
                /// val is the segment's number, NaN after being read back from storage; text is the
                /// segment's own text, which may be non-numeric.
                /// </summary>
                private double val;
                /// <summary>
                /// The owner location and size are the segment's place on the chart; layout lines a
                /// value label up with them, falling back to an even share of the data area when
                /// the size is zero or negative.
                /// </summary>
                private PointF ownerLocation;
                private SizeF  ownerSize;
                private string  key;
                /// <summary>
                /// label stays null until an entry gets one through the label-taking constructor or
                /// the Label setter.
                /// </summary>
                private IWizLabel label;
                private string text;
                private DataTableEntry parent;

                [DebuggerHidden]
                public DataTableValueEntry(string key, ISegment sgmt, PointF ownerLocation, SizeF ownerSize, DataTableEntry parent)
                    {
                    // For a stacked bar series drawn as 100 percent, the segment's Value is kept;
                    // every other series keeps UnscaledValue.
                    if (sgmt.Series is StackedBarSeries && (sgmt.Series as StackedBarSeries).UseAsSerie100Percent)
                        {
                        this.val = sgmt.Value;
                        }
                    else
                        {
                        this.val = sgmt.UnscaledValue;
                        }

                    this.ownerLocation  = ownerLocation;
                    this.text = sgmt.Text;
                    this.key = key;
                    this.ownerSize = ownerSize;
                    label = null;
                    this.parent = parent;
                    }

                /// <summary>
                /// Copies a segment's data into an entry that owns the given label and makes this
                /// entry the label's parent, so label must not be null.
                /// </summary>
                [DebuggerHidden]
                public DataTableValueEntry(DataTableValueEntry dtv, IWizLabel label, DataTableEntry parent)
                    {
                    this.val        = dtv.val;
                    this.text       = dtv.text;
                    this.ownerLocation = dtv.ownerLocation;
                    this.key        = dtv.key;
                    this.ownerSize  = dtv.ownerSize;
                    this.parent     = parent;
                    this.label      = label;
                    this.label.Parent = this;
                    }

                /// <summary>
                /// Deep copy: the label is cloned and given the new entry as its parent, while the
                /// entry's own parent stays the same DataTableEntry.
                /// </summary>
                [DebuggerHidden]
                public DataTableValueEntry(DataTableValueEntry dtv)
                    {
                    this.val        = dtv.val;
                    this.text       = dtv.text;
                    this.ownerLocation = dtv.ownerLocation;
                    this.key        = dtv.key;
                    this.ownerSize  = dtv.ownerSize;
                    this.parent     = dtv.parent;
                    this.label      = (IWizLabel)dtv.label.Clone();
                    this.label.Parent = this;
                    }

                [DebuggerHidden]
                public Object Clone()
                    {
                    return new DataTableValueEntry(this);
                    }

                /// <summary>
                /// Only key and label are stored; value starts as NaN, text as empty and the
                /// geometry as zero, so a text refresh at this point gives an empty label.
                /// </summary>
                [DebuggerHidden]
                public DataTableValueEntry(SerializationInfo info, StreamingContext content)
                    {
                    parent = null;
                    ownerSize = new SizeF();
                    val = double.NaN;
                    text = "";
                    ownerLocation = new PointF();
                    label = (IWizLabel)info.GetValue("Label", typeof(IWizLabel));
                    key = info.GetString("Key");
                    label.Parent = this;
                    }

                [DebuggerHidden]
                public void GetObjectData(SerializationInfo info, StreamingContext content)
                    {
                    info.AddValue("Version", 0);
                    info.AddValue("Key",    key);
                    info.AddValue("Label",  label);
                    }

                [DebuggerHidden]
                public bool EqualsTo(Object obj)
                    {
                    // Compares key and label only; value, text and geometry are left out, as they
                    // are not stored either.
                    using (new EqLogger(typeof(DataTableValueEntry)))
                        {

                        DataTableValueEntry dtv = (DataTableValueEntry)obj;
                        EqLogger.Log("key", key, dtv.key);
                        EqLogger.Log("label", label, dtv.label);
                        }

                    return EqLogger.LastResult;
                    }

                /// <summary>
                /// Sets the label's text from the segment unless the user changed it, resets its
                /// color if that is unchanged, and always centers the content.
                /// </summary>
                [DebuggerHidden]
                public void RefreshSegLabelProperties(NumberFormat nf)
                    {
                    string s;
                    if (!label.IsTextChanged)
                        {
                        bool textValueIsNull = false;
                        // Only non-empty text that does not begin with #REF! is tried as a number;
                        // empty or #REF! text falls through to the numeric value below.
                        if (text != "" && !(text.StartsWith("#REF!")))
                            {
                            try
                                {
                                double d;
                                textValueIsNull = !double.TryParse(text, out d);
                                }
                            catch(Exception)
                                {
                                textValueIsNull = true;
                                }
                            }

                        // Non-numeric text is shown as is, except the missing-data marker, which
                        // shows as blank. Example: text n/a shows n/a.
                        if (textValueIsNull)
                            {
                            if (text.StartsWith(ChartConstants.DataMissingText))
                                {s = "";}
                            else
                                {s = text;}
                            }
                        else
                            {
                            // Numeric text shows val, not text: NaN gives a blank label; otherwise
                            // the number format renders it, or plain ToString when nf is null.
                            // Example: text 12.5 with val 12.5 shows 12.5 as nf formats it.
                            if (double.IsNaN(val))
                                {s = "";}
                            else
                                {
                                s = val.ToString();
                                if (nf != null)
                                    {
                                    s = nf.FormattedString(val, true);
                                    }
                                }
                            }

                        label.Text = s;
                        }

                    if (!label.IsColorChanged)
                        {label.Color = WizColor.FieldColor;}

                    label.ContentAlignment = ContentAlignment.MiddleCenter;
                    }

                [DebuggerHidden]
                public void SmartPlaceLabel(int targetSize, int minSmartPlace)
                    {
                    label.SmartPlace(targetSize, minSmartPlace);
                    }

                [DebuggerHidden]
                public DataTableEntry Parent
                    {
                    get {return parent;}
                    // The struct hands the label a boxed copy of itself as parent, so the label is
                    // re-pointed whenever parent changes.
                    set {
                        parent = value;
                        if (label != null)
                            label.Parent = this;
                        }
                    }

                [DebuggerHidden]
                public IWizLabel Label
                    {
                    get {return label;}
                    set {label = value;}
                    }

                [DebuggerHidden]
                public string Key
                    {
                    get {return key;}
                    set {key = value;}
                    }

                [DebuggerHidden]
                public double Value
                    {
                    get {return val;}
                    set {val = value;}
                    }

                [DebuggerHidden]
                public string Text
                    {
                    get {return text;}
                    set {text = value;}
                    }

                [DebuggerHidden]
                public PointF OwnerLocation
                    {
                    get {return ownerLocation;}
                    set {ownerLocation = value;}
                    }

                [DebuggerHidden]
                public void UpdateLocation(PointF location)
                    {
                        this.ownerLocation = location;
                    }

                [DebuggerHidden]
                public SizeF OwnerSize
                    {
                    get {return ownerSize;}
                    set {ownerSize = value;}
                    }
                }


        /// <summary>
        /// The header, typed total and automatic total labels belong to this entry; when a total is
        /// shown, both total labels share one rectangle.
        /// </summary>
        protected IWizLabel headerLabel;
        protected IWizLabel totalLabel;
        protected IWizLabel autoTotalLabel;
        /// <summary>
        /// totalText is serialized; autoTotalText is not and starts empty after a read.
        /// </summary>
        protected string totalText;
        protected string autoTotalText;
        protected bool autoTotal;
        /// <summary>
        /// Maps segment keys to DataTableValueEntry structs; SortedList keeps them in key order,
        /// which is the order that layout and GetAllLabels walk.
        /// </summary>
        protected SortedList valueEntries;
        protected NumberFormat numberFormat;      // members to serialize
        protected bool isCustomNumberFormat;
        protected IDataTableEntryParent parent;

        /// <summary>
        /// The last data area CalculateLabels received; DrawSeparatorLine draws along its bottom
        /// edge.
        /// </summary>
        protected RectangleF dataRect;
        protected int fontSize;
        /// <summary>
        /// fit is set by FitTestNonHeaderLabels; orientation is set by the two Calculate*Entry
        /// methods and read by DataTableLabelType.
        /// </summary>
        protected bool fit;
        protected OrientationEnum orientation;

        public const float ColumnSpacing = 100;

        public abstract object Clone();

        // ==================================================================
        //                            SERIALIZATION
        // ==================================================================

        [DebuggerHidden]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext content)
            {
            //Store version number
            info.AddValue("Version", 3);

            // Names must match the reading constructor; value entries go out through their own
            // GetObjectData, so only their keys and labels are kept.
            info.AddValue("HeaderLabel", headerLabel);
            info.AddValue("NumberFormat", numberFormat);
            info.AddValue("ValueEntries", valueEntries);

            info.AddValue("TotalLabel", totalLabel);
            info.AddValue("AutoTotalLabel", autoTotalLabel);
            info.AddValue("TotalText", totalText);

            info.AddValue("IsCustomNumberFormat", IsCustomNumberFormat);
            info.AddValue("AutoTotal", autoTotal);        // added in version 3
            }

        [DebuggerHidden]
        public virtual bool EqualsTo(Object obj)
            {using (new EqLogger(typeof(DataTableEntry)))
                {
                // Compares serialized state field by field through EqLogger and returns its last
                // result.
                DataTableEntry entry = obj as DataTableEntry;
                EqLogger.Log("headerLabel", headerLabel, entry.headerLabel);
                EqLogger.Log("numberFormat", numberFormat, entry.numberFormat);
                EqLogger.Log("valueEntries", valueEntries, entry.valueEntries);
                EqLogger.Log("totalLabel", totalLabel, entry.totalLabel);
                EqLogger.Log("autoTotalLabel", autoTotalLabel, entry.autoTotalLabel);
                EqLogger.Log("totalText", totalText, entry.totalText);

                EqLogger.Log("autoTotal", autoTotal, entry.autoTotal);
                }

            return EqLogger.LastResult;
            }

        [DebuggerHidden]
        public static NumberFormat GetDefaultNumberFormat(DataTableFormatEnum format)
            {
            // Starts from a fresh NumberFormat(false) and passes it to the overload that applies
            // the table format.
            NumberFormat nf = new NumberFormat(false);
            return GetDefaultNumberFormat(format, nf);
            }

        [DebuggerHidden]
        public static NumberFormat GetDefaultNumberFormat(DataTableFormatEnum format, NumberFormat nf)
            {
            // Cloned first so the caller's format is never changed; for CAGR tables the clone
            // shows values as percentages, and any other format leaves it as given.
            nf = (NumberFormat)nf.Clone();
            if (format == DataTableFormatEnum.CAGR )
                {
                nf.ShowAsPercentage = true;
                }

            return nf;
            }

        [DebuggerHidden]
        public void Reset()
            {
            // Needs parent set, since the default format depends on parent.DataTableFormat.
            numberFormat = GetDefaultNumberFormat(parent.DataTableFormat);
            ResetLabels();
            }

        // ==================================================================
        //                            FORMATNUMBER
        // ==================================================================
        public bool ShowAsCagr
            {
            [DebuggerHidden]
            get {
                return parent.DataTableFormat == DataTableFormatEnum.CAGR;}
            }

        // ==================================================================
        //                           FIT FUNCTIONS
        // ==================================================================

        public bool Fit
            {
            [DebuggerHidden]
            get {
                return fit;}
            [DebuggerHidden]
            set {
                fit = value;}
            }

        public bool ShowDataTable
            {
            [DebuggerHidden]
            get
                {
                // The table counts as shown if the last fit test passed, or if any label has been
                // placed or smart-placed or is manual.
                if (Fit)
                    return true;

                foreach (IWizLabel label in GetAllLabels())
                    {
                    if (label.IsPlaced || label.IsManualLabel || label.IsSmartPlaced)
                        {
                        return true;
                        }
                    }
                return false;
                }
            }

        public int FontSize
            {
            [DebuggerHidden]
            get {
                return fontSize;}
            [DebuggerHidden]
            set {
                // Checked against WizLabel's limits; an out-of-range size throws and leaves
                // fontSize unchanged.
                if (value < WizLabel.MinimumFontSize)
                    throw new ArgumentOutOfRangeException(Resources.Font_size_cannot_be_less_than_.ExpandPercents(), string.Format(Resources.Font_size_cannot_be_less_than_, WizLabel.MinimumFontSize));
                if (value > WizLabel.MaximumFontSize)
                    throw new ArgumentOutOfRangeException(Resources.Font_size_cannot_be_greater_th.ExpandPercents(), string.Format(Resources.Font_size_cannot_be_greater_th, WizLabel.MaximumFontSize));

                fontSize = value;
                }
            }

        public IDataTableEntryParent Parent
            {
            [DebuggerHidden]
            get {return parent;}
            [DebuggerHidden]
            set {parent = value;}
            }

        /// <summary>
        /// GetDataValueEntryLabels retrieves all value and total labels that need to be saved in order to preserve the state of the table.
        /// </summary>
        /// <returns>List of labels</returns>
        [DebuggerHidden]
        public ArrayList GetDataValueEntryLabels()
            {
            // Manual and non-selectable value labels are left out. With AutoTotal on, the
            // automatic total label is added even when its text is empty; otherwise the typed
            // total label is added only when total text is non-empty.
            ArrayList labels = new ArrayList();

            foreach (DataTableValueEntry val in valueEntries.Values)
                {
                if (val.Label.IsSelectable && !val.Label.IsManualLabel)
                    {
                    labels.Add(val.Label);
                    }
                }
            if (AutoTotal)
                labels.Add(autoTotalLabel);
            else if (ShowTotal)
                labels.Add(totalLabel);

            return labels;
            }

        public int ValueEntryCount
            {
            [DebuggerHidden]
            get {
                // Counts the parent's current segments, which can differ from valueEntries until
                // CalculateLabels rebuilds them.
                return parent.DTSegmentList.Count;
                }
            }

        public SortedList ValueEntries
            {
            [DebuggerHidden]
            get {
                return valueEntries;}
            [DebuggerHidden]
            set {
                // A null list is ignored, keeping the old entries.
                if (value != null)
                    valueEntries = value;
                }
            }

        [DebuggerHidden]
        public IWizLabel GetDataValueEntryLabel(int rowIndex, int columnIndex)
            {
            string key;
            IWizLabel label;

            if (valueEntries != null)
                {
                // Looks the entry up under Segment.CreateSegmentKey(rowIndex, columnIndex); a
                // missing key, a manual label or a non-selectable label all give null.
                key = Segment.CreateSegmentKey(rowIndex, columnIndex);

                if (valueEntries.ContainsKey(key))
                    {
                    label = ((DataTableValueEntry)valueEntries[key]).Label;

                    // we want to return null here so that a new label gets created instead of
                    // reusing this one.  It's never been used, because it's the manual label that
                    // never gets placed.
                    if (label.IsSelectable && !label.IsManualLabel)
                        {
                        return label;
                        }
                    else
                        {
                        return null;
                        }
                    }
                }

            return null;
            }

        [DebuggerHidden]
        public virtual IWizLabel GetTopMostHeaderLabel()
            {
            // Returns the header only when it is selectable and not manual, the same filter the
            // value labels use.
            if (headerLabel.IsSelectable && !headerLabel.IsManualLabel)
                return headerLabel;
            else
                return null;
            }

        public bool TotalPresent
            {
            [DebuggerHidden]
            get {
                return totalText != null && totalText != "";}
            }

        protected bool ShowTotal
            {
            [DebuggerHidden]
            get {
                // A total is shown when there is typed total text or the automatic total is on.
                return (TotalPresent || autoTotal);}
            }

        public string TotalText
            {
            [DebuggerHidden]
            get {
                return totalText;}
            [DebuggerHidden]
            set {
                totalText = value;}
            }

        public bool AutoTotal
            {
            [DebuggerHidden]
            get {
                return autoTotal;}
            [DebuggerHidden]
            set {
                autoTotal = value;}
            }

        public bool AutoTotalPresent
            {
            [DebuggerHidden]
            get {
                // Needs both AutoTotal on and some automatic total text.
                return autoTotal && !string.IsNullOrEmpty(autoTotalText);}
            }
        public string AutoTotalText
            {
            [DebuggerHidden]
            get {
                return autoTotalText;}
            [DebuggerHidden]
            set {
                autoTotalText = value;}
            }

        public IWizLabel HeaderLabel
            {
            [DebuggerHidden]
            get {
                return headerLabel;}
            [DebuggerHidden]
            set {
                // Null is ignored here and in the two total label setters, keeping the current
                // label.
                if (value != null) headerLabel = value;}
            }

        public IWizLabel TotalLabel
            {
            [DebuggerHidden]
            get {
                return totalLabel;}
            [DebuggerHidden]
            set {
                if (value != null) totalLabel = value;}
            }

        public IWizLabel AutoTotalLabel
            {
            [DebuggerHidden]
            get {
                return autoTotalLabel;}
            [DebuggerHidden]
            set {
                if (value != null) autoTotalLabel = value;}
            }

        public NumberFormat NumberFormat
            {
            [DebuggerHidden]
            get {
                return numberFormat;}
            [DebuggerHidden]
            set {
                numberFormat = value;}
            }

        public bool IsCustomNumberFormat
            {
            [DebuggerHidden]
            get {
                return isCustomNumberFormat;}
            [DebuggerHidden]
            set {
                isCustomNumberFormat = value;}
            }

        public float Height
            {
            [DebuggerHidden]
            get {
                IWizLabel maxH = GetMaxHeight(GetAllLabels());
                if (maxH != null)
                    return maxH.LabelRect.Height;
                else
                    return 0;}
            }

        public float Width
            {
            [DebuggerHidden]
            get {
                IWizLabel maxW = GetMaxWidth(GetAllLabels());
                if (maxW != null)
                    return maxW.LabelRect.Width;
                else
                    return 0;}
            }

        [DebuggerHidden]
        protected IWizLabel GetMaxWidth(ArrayList labels)
            {
            // Skips non-selectable and manual labels; >= lets a later label of equal width replace
            // an earlier one. Example: widths 40, 60, 60 give the third label, and if every label
            // is skipped the result is null.
            IWizLabel maxLabel = null;

            foreach (IWizLabel label in labels)
                {
                if (!label.IsSelectable || label.IsManualLabel)
                    {continue;}
                if (maxLabel == null)
                    maxLabel = label;
                else if (label.LabelRect.Width >= maxLabel.LabelRect.Width)
                    maxLabel = label;
                }

            return maxLabel;
            }

        [DebuggerHidden]
        protected IWizLabel GetMaxHeight(ArrayList labels)
            {
            // Same rule as GetMaxWidth, applied to heights.
            IWizLabel maxLabel = null;

            foreach (IWizLabel label in labels)
                {
                if (label.IsManualLabel || !label.IsSelectable)
                    {continue;}
                if (maxLabel == null)
                    maxLabel = label;
                else if (label.LabelRect.Height >= maxLabel.LabelRect.Height)
                    maxLabel = label;
                }

            return maxLabel;
            }

        [DebuggerHidden]
        protected IWizLabel DefaultLabel()
            {
            // New labels start with empty text, the field color and middle-left content; the
            // refresh and layout passes later set their text, alignment and rectangle.
            return new CenteredWizLabel(DataTableLabelType, this, "",
                                 WizColor.FieldColor, ContentAlignment.MiddleLeft);
            }

        [DebuggerHidden]
        protected void RefreshLabelProperties(IWizLabel label, string text, ContentAlignment cAlign, TextAlignment tAlign)
            {
            // User-changed text, color and line alignment are kept; content alignment is always
            // overwritten.
            if (!label.IsTextChanged)
                label.Text = text;
            if (!label.IsColorChanged)
                label.Color = WizColor.FieldColor;
            label.ContentAlignment = cAlign;
            if (!label.IsAlignmentChanged)
                label.LineAlignment = tAlign;
            }

        [DebuggerHidden]
        protected void CalculateHorizontalEntry(RectangleF headerRect, RectangleF dataRect, int maxEntryCount, RectangleF totalRect)
            {
            float columnWidth;
            int index;
            DataTableValueEntry DTVseg;
            SizeF labelSize;
            PointF labelLocation;
            orientation = OrientationEnum.Horizontal;
            headerLabel.HomeRect = headerRect;              //*** set rect
            // The fallback column width splits the data width evenly by maxEntryCount. Example: a
            // width of 300 with 4 entries gives 75.
            columnWidth = dataRect.Width / maxEntryCount;

            for (index = 0; index < valueEntries.Count; index++)
                {
                DTVseg = (DataTableValueEntry)valueEntries.GetByIndex(index);
                if (DTVseg.Label != null)
                    {
                    labelSize = new SizeF(DTVseg.OwnerSize.Width, dataRect.Height);
                    labelLocation = new PointF(DTVseg.OwnerLocation.X, dataRect.Location.Y);
                    // A segment with no width gets a column centred on its X: at X 100 with width
                    // 75, the label spans 62.5 to 137.5.
                    if (labelSize.Width <= 0)
                        {
                        labelSize = new SizeF(columnWidth, dataRect.Height);
                        labelLocation.X = labelLocation.X - columnWidth/2;
                        }

                    DTVseg.Label.HomeRect = new RectangleF(labelLocation, labelSize);
                    }
                // DTVseg is an unboxed copy of the struct, so setting Parent only sticks once
                // SetByIndex writes it back.
                DTVseg.Parent = this;
                valueEntries.SetByIndex(index, DTVseg);
                }

            // Both total labels share one rectangle; GetAllHeaderLabels lists at most one of them
            // at a time.
            if (ShowTotal)
                totalLabel.HomeRect = autoTotalLabel.HomeRect = totalRect;
            }

        [DebuggerHidden]
        public LabelTypeEnum DataTableLabelType
            {
            get {
                return (orientation == OrientationEnum.Horizontal)?LabelTypeEnum.Data_Row_Label:LabelTypeEnum.Data_Column_Label;}
            }

        [DebuggerHidden]
        protected virtual void SetLabelType()
            {
            LabelTypeEnum ltype = DataTableLabelType;
            if (headerLabel != null)
                headerLabel.LabelType = ltype;

            if (totalLabel != null)
                totalLabel.LabelType = ltype;
            if (autoTotalLabel != null)
                autoTotalLabel.LabelType = ltype;

            foreach(DataTableValueEntry val in valueEntries.Values)
                {
                if (val.Label != null)
                    val.Label.LabelType = ltype;
                }
            }

        [DebuggerHidden]
        protected virtual void CalculateVerticalEntry(RectangleF headerRect, RectangleF dataRect, RectangleF totalRect, bool cagrExists, int maxEntryCount)
            {
            float rowHeight;
            int index;
            DataTableValueEntry DTVseg;
            SizeF labelSize;
            PointF labelLocation;
            orientation = OrientationEnum.Vertical;
            headerLabel.HomeRect = headerRect;

            if (ShowTotal)
                totalLabel.HomeRect = autoTotalLabel.HomeRect = totalRect;

            // Each row gets an equal share of the data height as a fallback. Example: a height of
            // 200 with 5 entries gives 40. With no entries the loop below does not run, so the
            // result goes unused.
            rowHeight = dataRect.Height / valueEntries.Count;

            for (index = 0; index < valueEntries.Count; index++)
                {
                DTVseg = (DataTableValueEntry)valueEntries.GetByIndex(index);
                if (DTVseg.Label != null)
                    {
                    labelSize = new SizeF(dataRect.Width, DTVseg.OwnerSize.Height);
                    // The label spans the full data width at the segment's Y; unlike the
                    // horizontal layout, it is not shifted when the fallback height is used.
                    labelLocation = new PointF(dataRect.X, DTVseg.OwnerLocation.Y);
                    if (labelSize.Height <= 0)
                        {
                        labelSize = new SizeF(dataRect.Width, rowHeight);
                        }

                    DTVseg.Label.HomeRect = new RectangleF(labelLocation, labelSize);
                    }
                // Written back for the same reason as in CalculateHorizontalEntry.
                DTVseg.Parent = this;
                valueEntries.SetByIndex(index, DTVseg);
                }
            }

        [DebuggerHidden]
        protected static TextAlignment GetDefaultLineAlignment(OrientationEnum orientation)
            {
            // Horizontal tables left-align lines, and vertical ones center them.
            return orientation == OrientationEnum.Horizontal ? 
                TextAlignment.Left : TextAlignment.Center;
            }

        [DebuggerHidden]
        protected virtual void CalculateHeaderLabels(OrientationEnum orientation, bool cagrExists)
            {
            ContentAlignment cAlign;
            TextAlignment tAlign;

            // Vertical headers with no CAGR column sit at the bottom, underlined. In CAGR format
            // they sit at the bottom without underline. With a CAGR column present but values
            // shown, they sit at the top, underlined. Underline is set only on headers the user
            // has not modified.
            if (orientation == OrientationEnum.Vertical)
                {
                if (!cagrExists)                                 //*** no CAGR
                    {
                    cAlign = ContentAlignment.BottomCenter;
                    if (!headerLabel.IsUserModified)
                        {headerLabel.Underline = true;}}
                else if (ShowAsCagr)                            //*** CAGR but set to show CAGR
                    {
                    cAlign = ContentAlignment.BottomCenter;
                    if (!headerLabel.IsUserModified)
                        {headerLabel.Underline = false;}}
                else                                            //*** CAGR but set to show Value
                    {
                    cAlign = ContentAlignment.TopCenter;
                    if (!headerLabel.IsUserModified)
                        {headerLabel.Underline = true;}}
                }
            else
                {
                cAlign = ContentAlignment.MiddleLeft;
                }

            // Total labels default to bold unless the user modified them.
            if (!totalLabel.IsUserModified)
                {
                totalLabel.Bold = true;
                }
            if (!autoTotalLabel.IsUserModified)
                {
                autoTotalLabel.Bold = true;
                }
            if (!autoTotalLabel.IsUserModified)
                {
                autoTotalLabel.Bold = true;
                }

            tAlign = GetDefaultLineAlignment(orientation);
            // Header text is taken from the parent on every pass, unless the user edited it.
            RefreshLabelProperties(headerLabel, parent.GetDTHeaderText(), cAlign, tAlign);

            // Totals sit at the top of their cell in vertical tables and are centered in
            // horizontal ones.
            if (orientation == OrientationEnum.Vertical)
                cAlign = ContentAlignment.TopCenter;
            else
                cAlign = ContentAlignment.MiddleCenter;

            RefreshLabelProperties(totalLabel, totalText, cAlign, tAlign);
            RefreshLabelProperties(autoTotalLabel, autoTotalText, cAlign, tAlign);
            }

        [DebuggerHidden]
        public void CalculateLabels(OrientationEnum orientation, RectangleF headerRect,
                                    RectangleF dataRect,
                                    RectangleF totalRect, bool cagrExists,
                                    int maxEntryCount)
            {
            SortedList segments, newVals;
            DataTableValueEntry newCol;

            segments = parent.DTSegmentList;

            // With no segments, the total labels are restored to their defaults and the entries
            // start empty.
            if (segments.Count == 0)
                {
                valueEntries = new SortedList();
                totalLabel.Restore();
                autoTotalLabel.Restore();
                }

            newVals = new SortedList();

            foreach (DataTableValueEntry val in segments.Values)
                {
                // A key new to this entry gets a fresh default label. A known key keeps its label
                // object, with any user edits, and takes the segment's new value, text and
                // geometry. Keys no longer among the segments are dropped when newVals replaces
                // valueEntries.
                if (valueEntries == null || !valueEntries.ContainsKey(val.Key))
                    newCol = new DataTableValueEntry(val, DefaultLabel(), this);
                else // get existing label
                    {
                    newCol = (DataTableValueEntry)valueEntries[val.Key];

                    newCol.Value = val.Value;
                    newCol.Text = val.Text;
                    newCol.OwnerLocation = val.OwnerLocation;
                    newCol.OwnerSize = val.OwnerSize;
                    newCol.Parent = this;
                    }

                // Adding before the refresh still works, because RefreshSegLabelProperties only
                // changes the label object, which the stored copy shares.
                newVals.Add(newCol.Key, newCol);
                newCol.RefreshSegLabelProperties(numberFormat);
                }

            valueEntries = newVals;

            this.dataRect = dataRect;

            // Layout sets the orientation field, so SetLabelType must run after it to give labels
            // made by DefaultLabel under the earlier orientation the right type.
            if (orientation == OrientationEnum.Horizontal)
                CalculateHorizontalEntry(headerRect, dataRect, 
                    maxEntryCount, totalRect);
            else
                CalculateVerticalEntry(headerRect, dataRect,
                    totalRect, cagrExists, maxEntryCount);

            CalculateHeaderLabels(orientation, cagrExists);
            SetLabelType();
            }

        [DebuggerHidden]
        public void FitTestNonHeaderLabels(int fontSize, ref int fitCount, ref int totalCount)
            {
            // fit ends true when at least one value label passes the test at fontSize; the
            // counters accumulate through ref and are not reset here.
            fit = false;

            foreach (IWizLabel label in GetAllValueLabels())
                {
                if (LabelManager.FitTestLabel(label, fontSize, fontSize, 1, 1, ref fitCount, ref totalCount, false))
                    {
                    fit = true;
                    }
                }
            // Goes through the range-checked setter, so an out-of-range size throws after the fit
            // flag is already set.
            FontSize = fontSize;
            }

        [DebuggerHidden]
        public ArrayList GetAllValueEntries()
            {
            // Returns copies of the value structs; changing them does not change valueEntries.
            ArrayList entries = new ArrayList();

            if (valueEntries != null)
                foreach (DataTableValueEntry entry in valueEntries.Values)
                    entries.Add(entry);

            return entries;
            }

        [DebuggerHidden]
        public virtual ArrayList GetAllHeaderLabels()
            {
            // Header should not be in front of any of the data values in this
            // row/column, so just put them at the end.
            ArrayList labels = new ArrayList();

            // At most one total label joins the header: the automatic one when it has text, else
            // the typed one when total text is non-empty.
            labels.Add(headerLabel);
            if (AutoTotalPresent)
                labels.Add(autoTotalLabel);
            else if (TotalPresent)
                labels.Add(totalLabel);

            return labels;
            }

        [DebuggerHidden]
        ArrayList GetAllValueLabels()
            {
            ArrayList labels = new ArrayList();

            if (valueEntries != null)
                foreach (DataTableValueEntry entry in valueEntries.Values)
                    labels.Add(entry.Label);

            return labels;
            }

        [DebuggerHidden]
        public ArrayList GetAllLabels()
            {
            ArrayList labels = new ArrayList();
            labels.AddRange(GetAllValueLabels());
            labels.AddRange(GetAllHeaderLabels());

            return labels;
            }

        [DebuggerHidden]
        public void Draw(Graphics g, DrawLabelTypeEnum labelsToDraw)
            {
            foreach (IWizLabel label in GetAllLabels())
                {
                // Only the two filter modes draw; any other value draws nothing.
                if (labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly)
                    {
                    if (label.IsManualLabel)
                        {
                        label.Draw(g);
                        }
                    }
                else if (labelsToDraw == DrawLabelTypeEnum.DrawNonManualLabelsOnly && label.IsManualLabel == false)
                    {
                    label.Draw(g);
                    }
                }
            }

        [DebuggerHidden]
        public void DrawSeparatorLine(Graphics g, WizLineStyle style)
            {
            // No separator is drawn for CAGR tables. Otherwise it is drawn only in vertical layout
            // with a total, along the bottom of the data area between the values and the total.
            if (ShowAsCagr)
                return;

            if (ShowTotal && orientation == OrientationEnum.Vertical)
                {
                using (Pen pen = style.GetPen())
                    {
                    WizDrawingUtilities.DrawLine(g, pen, 
                        new PointF(dataRect.Left, dataRect.Bottom), new PointF(dataRect.Right, dataRect.Bottom), false);
                    }
                }
            }

        // ==================================================================
        //                            DEFAULT PROPERTIES
        // ==================================================================

        [DebuggerHidden]
        public virtual void ResetLabelFormat(IWizLabel label)
            {
            // Only the vertical header has a format default to restore: underlined unless in CAGR
            // format, matching CalculateHeaderLabels.
            if (headerLabel == label && orientation == OrientationEnum.Vertical)
                {headerLabel.Underline = !ShowAsCagr;}
            }

        [DebuggerHidden]
        public virtual void GetLabelDefaultFontAttributes(out bool Bold, out bool Italic, out bool Underline, out bool StrikeOut)
            {
            Bold = false;
            Italic = false;
            // Underline defaults to on except in CAGR format.
            Underline = !ShowAsCagr;
            StrikeOut = false;
            }

        [DebuggerHidden]
        public void SetLabelTextColor()
            {
            }

        [DebuggerHidden]
        public void SetLabelSelected(bool selected)
            {
            }

        [DebuggerHidden]
        public bool IsVisible()
            {
            return parent.DataTableFormat != DataTableFormatEnum.HIDDEN;}

        [DebuggerHidden]
        public virtual void ResetLabels()
            {
            // Restores every label, then reapplies the defaults the layout pass sets: underline on
            // vertical non-CAGR headers and bold on both totals.
            headerLabel.Restore();

            if (!ShowAsCagr && orientation == OrientationEnum.Vertical)
                {
                headerLabel.Underline = true;
                }

            totalLabel.Restore();
            totalLabel.Bold = true;
            autoTotalLabel.Restore();
            autoTotalLabel.Bold = true;

            foreach (DataTableValueEntry val in valueEntries.Values)
                {
                val.Label.Restore();
                }
            }

        [DebuggerHidden]
        public virtual void RepositionValueLabels(SortedList locations, RectangleF pf)
            {
            }

        public int ColumnIndex
            {
            [DebuggerHidden]
            get {
                // Row, column and text all come from the parent; the setters discard their value.
                return parent.ColumnIndex;}
            [DebuggerHidden]
            set {}
            }

        public int RowIndex
            {
            [DebuggerHidden]
            get {
                // The parent must implement ICellData, or the cast throws.
                return ((ICellData)parent).RowIndex;}
            [DebuggerHidden]
            set {}
            }
    
        public string Text
            {
            [DebuggerHidden]
            get {
                return parent.Text;}
            [DebuggerHidden]
            set {}
            }
        }
}
