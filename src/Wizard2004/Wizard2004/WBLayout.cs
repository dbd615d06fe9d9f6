/*
 * Holds a view layout made of scroll positions sorted by an int key and a list of column widths.
 * Both are exposed as live collections that callers fill and read directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Wizard2004 {
    public class WBLayout : ICloneable {
        private SortedDictionary<int, Point> scrollPos = new SortedDictionary<int, Point>();
        private List<double> columnWidths = new List<double>();

        public SortedDictionary<int, Point> ScrollPos {
            get { return scrollPos; }
        }

        public List<double> ColumnWidths {
            get { return columnWidths; }
        }

        public void Clear() {
            scrollPos.Clear();
            columnWidths.Clear();
        }

        /// <summary>
        /// Copies every entry into new collections. Point and double are value types, so the clone
        /// shares no state with this instance.
        /// </summary>
        public object Clone() {
            WBLayout result = new WBLayout();
            foreach (KeyValuePair<int, Point> pair in scrollPos)
                result.scrollPos.Add(pair.Key, pair.Value);
            foreach (double width in columnWidths)
                result.columnWidths.Add(width);
            return result;
        }
    }
}
