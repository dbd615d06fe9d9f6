/*
 * Stores a sheet layout as scroll positions keyed by integer and a list of column widths. Both are
 * exposed as the live collections, so callers fill them directly. Clear empties both, and Clone
 * copies them into a new instance whose collections can change without touching the original's.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Wizard2004
{
    public class WBLayout2 : ICloneable
    {
        #region Constructor

	    public WBLayout2()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Scroll pos.
        /// </summary>
        public SortedDictionary<int, Point> ScrollPos
        {
            get { return this.scrollPos; }
        }

        /// <summary>
        /// Column widths.
        /// </summary>
        public List<double> ColumnWidths
        {
            get { return this.columnWidths; }
        }
        #endregion

        #region Public Methods

        public void Clear()
        {
            this.scrollPos.Clear();
            this.columnWidths.Clear();
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clone.
        /// </summary>
        public Object Clone()
        {
            WBLayout2 layout = new WBLayout2();

            // Point is a struct, so each copied entry is independent of the source. Keys come from
            // a dictionary that is empty when the copy is made and cannot hold duplicates, so Add
            // never throws here.
            foreach (KeyValuePair<int,Point> pair in this.scrollPos)
                layout.scrollPos.Add(pair.Key, pair.Value);
            foreach (double value in this.columnWidths)
                layout.columnWidths.Add(value);

            return layout;
        }
        #endregion

        #region Data

        private SortedDictionary<int, Point> scrollPos = new SortedDictionary<int, Point>();
        private List<double> columnWidths = new List<double>();
        #endregion

    }
}
