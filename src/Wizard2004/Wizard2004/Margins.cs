using System.Collections.Generic;

namespace Wizard2004
{
    /// <summary>
    /// Margin sets for three chart families, each keyed by margin name such as the Margin name
    /// constants.
    /// </summary>
    public class Margins
    {
        private SortedList<string, Margin> barsBubbles;
        private SortedList<string, Margin> gantt;
        private SortedList<string, Margin> narrow;

        /// <summary>
        /// The margin sets a chart starts from, before the settings change any of them: every
        /// margin the layouts read, enabled, at its default place (for bars, bubbles and narrow
        /// charts a fraction of the chart's size; the Gantt margins are lengths the settings give).
        /// </summary>
        public Margins()
        {
            barsBubbles = DefaultSet(1);
            narrow = DefaultSet(1);
            gantt = DefaultSet(0);
        }

        private static SortedList<string, Margin> DefaultSet(double scale)
        {
            SortedList<string, Margin> set = new SortedList<string, Margin>();
            AddDefault(set, MarginTypeEnum.TopSide, 0.02 * scale);
            AddDefault(set, MarginTypeEnum.TopData, 0.1 * scale);
            AddDefault(set, MarginTypeEnum.LeftSide, 0.03 * scale);
            AddDefault(set, MarginTypeEnum.LeftData, 0.08 * scale);
            AddDefault(set, MarginTypeEnum.ManyColumnData, 0.12 * scale);
            AddDefault(set, MarginTypeEnum.RightSide, 0.97 * scale);
            AddDefault(set, MarginTypeEnum.RightData, 0.8 * scale);
            AddDefault(set, MarginTypeEnum.BottomSide, 0.88 * scale);
            AddDefault(set, MarginTypeEnum.BottomData, 0.8 * scale);
            AddDefault(set, MarginTypeEnum.BottomLabel, 0.95 * scale);
            AddDefault(set, MarginTypeEnum.LegendAndLabel, 0.9 * scale);
            AddDefault(set, MarginTypeEnum.ColumnHeaders, 0);
            AddDefault(set, MarginTypeEnum.HeaderTimescale, 0);
            AddDefault(set, MarginTypeEnum.TaskNameColumn, 0);
            AddDefault(set, MarginTypeEnum.ResourceColumn, 0);
            AddDefault(set, MarginTypeEnum.ResourceOneColumn, 0);
            AddDefault(set, MarginTypeEnum.ResourceTwoColumn, 0);
            // The margins the settings and the preference manager name (Margin's names), in the
            // order the preference manager requires of them.
            AddDefault(set, Margin.MARGIN_TOP_OUTER, 0.02 * scale);
            AddDefault(set, Margin.MARGIN_TOP_INNER, 0.1 * scale);
            AddDefault(set, Margin.MARGIN_BOTTOM_INNER, 0.8 * scale);
            AddDefault(set, Margin.MARGIN_BOTTOM_AXIS_TITLE, 0.88 * scale);
            AddDefault(set, Margin.MARGIN_BOTTOM_OUTER, 0.95 * scale);
            AddDefault(set, Margin.MARGIN_LEFT_OUTER, 0.03 * scale);
            AddDefault(set, Margin.MARGIN_LEFT_INNER, 0.08 * scale);
            AddDefault(set, Margin.MARGIN_HALF_CHART_LEFT_INNER, 0.12 * scale);
            AddDefault(set, Margin.MARGIN_RIGHT_INNER, 0.8 * scale);
            AddDefault(set, Margin.MARGIN_RIGHT_AXIS_TITLE, 0.9 * scale);
            AddDefault(set, Margin.MARGIN_RIGHT_OUTER, 0.97 * scale);
            return set;
        }

        private static void AddDefault(SortedList<string, Margin> set, string name, double percentValue)
        {
            set.Add(name, new Margin { Name = name, PercentValue = percentValue, Enable = true });
        }

        /// <summary>
        /// A copy of the given margin sets: new lists holding copies of its margins, so editing
        /// the copy leaves the original as it is.
        /// </summary>
        public Margins(Margins other)
        {
            barsBubbles = CopyList(other.barsBubbles);
            gantt = CopyList(other.gantt);
            narrow = CopyList(other.narrow);
        }

        private static SortedList<string, Margin> CopyList(SortedList<string, Margin> list)
        {
            if (list == null)
                return null;
            SortedList<string, Margin> copy = new SortedList<string, Margin>(list.Count);
            foreach (KeyValuePair<string, Margin> entry in list)
            {
                Margin margin = new Margin();
                FieldCopy.CopyAll(margin, entry.Value, typeof(Margin));
                copy.Add(entry.Key, margin);
            }
            return copy;
        }

        public SortedList<string, Margin> BarsBubbles
        {
            get { return barsBubbles; }
            set { barsBubbles = value; }
        }

        public SortedList<string, Margin> Gantt
        {
            get { return gantt; }
            set { gantt = value; }
        }

        public SortedList<string, Margin> Narrow
        {
            get { return narrow; }
            set { narrow = value; }
        }
    }
}
