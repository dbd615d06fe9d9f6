// Stand-in for DevExpress.XtraBars.Bars: the bars of a bar manager.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class Bars : IEnumerable
    {
        readonly List<Bar> bars = new List<Bar>();
        readonly BarManager manager;

        internal Bars(BarManager manager) { this.manager = manager; }

        public void AddRange(Bar[] items)
        {
            foreach (Bar bar in items) {
                bar.Manager = manager;
                bars.Add(bar);
            }
            manager.Attach();
        }

        public IEnumerator GetEnumerator() { return bars.GetEnumerator(); }
    }
}
