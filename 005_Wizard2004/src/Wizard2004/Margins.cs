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

        public Margins()
        {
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
