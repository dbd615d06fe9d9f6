using System.Collections;

namespace Wizard2004
{
    /// <summary>
    /// Enumerates the logical text runs of a display string.
    /// </summary>
    public class DisplayStringEnumerator : IEnumerator
    {
        private readonly DisplayString displayString;
        private int index = -1;

        public DisplayStringEnumerator(DisplayString displayString)
        {
            this.displayString = displayString;
        }

        public object Current
        {
            get { return displayString.logicalTextRuns[index]; }
        }

        public bool MoveNext()
        {
            return ++index < displayString.logicalTextRuns.Count;
        }

        public void Reset()
        {
            index = -1;
        }
    }
}
