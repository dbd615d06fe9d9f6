using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ChartData
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public ChartData(ChartData other)
        {
            FieldCopy.CopyAll(this, other, typeof(ChartData));
        }

        /// <summary>
        /// An empty grid: no rows or columns yet.
        /// </summary>
        public ChartData()
        {
            data = new DataCell[0, 0];
        }

        /// <summary>
        /// The grid read back.
        /// </summary>
        protected ChartData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            data = (DataCell[,])info.GetValue("data", typeof(DataCell[,]));
        }

        /// <summary>
        /// The first maxRow rows and maxColumn columns of a sheet's values, one cell per non-null
        /// value.
        /// </summary>
        public ChartData(object[,] values, int maxRow, int maxColumn)
        {
            data = new DataCell[maxRow, maxColumn];
            for (int r = 0; r < maxRow; r++)
            {
                for (int c = 0; c < maxColumn; c++)
                {
                    if (values[r, c] != null)
                        data[r, c] = new DataCell(r, c, "", values[r, c]);
                }
            }
        }
    }
}
