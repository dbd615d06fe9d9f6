using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class NamedRangeSync
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public NamedRangeSync(NamedRangeSync other)
        {
            FieldCopy.CopyAll(this, other, typeof(NamedRangeSync));
        }

        /// <summary>
        /// The link of a chart object (series, bar or segment) to the named range of its cells.
        /// </summary>
        public NamedRangeSync(string namedRange, int rowIndex, int colIndex, object syncObject, bool entireRow, bool entireCol)
        {
            this.namedRange = namedRange;
            this.rowIndex = rowIndex;
            this.colIndex = colIndex;
            this.syncObject = syncObject;
            this.entireRow = entireRow;
            this.entireCol = entireCol;
        }
    }
}
