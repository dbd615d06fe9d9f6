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
