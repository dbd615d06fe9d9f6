namespace Wizard2004
{
    /// <summary>
    /// Class that encapsulates a value provided by a combocontrol that represents <see cref="YAF2006.DataPointSegment"/> instance.
    /// </summary>
    public class BarSegmentComboValue : BarComboValue, IBarSegmentComboValues
    {
        public BarSegmentComboValue(string barName, string seriesName)
            : base(barName)
        {
            SeriesName = seriesName;
        }

        /// <summary>
        /// Gets or sets Index of segment bar in the series.
        /// </summary>
        public int SegmentIndex
        {
            // SegmentIndex and SegmentKey are separate; lookups in BarSegmentComboSource use only
            // the key.
            get;
            set;
        }

        /// <summary>
        /// Gets Name of the series containing the bar segment.
        /// </summary>
        public string SeriesName
        {
            get;
            // SeriesName is set only here or in subclasses, so it stays null unless a subclass
            // sets it.
            protected set;
        }

        /// <summary>
        /// Gets or sets Key attribute of the bar segment instance.
        /// </summary>
        public string SegmentKey
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the string equivalent.
        /// </summary>
        /// <returns>A string that represent the combo value instance.</returns>
        public override string ToString()
        {
            // A null SeriesName is joined as an empty string, giving text such as "Bar A - ".
            return base.ToString() + " - " + this.SeriesName;
        }
    }
}
