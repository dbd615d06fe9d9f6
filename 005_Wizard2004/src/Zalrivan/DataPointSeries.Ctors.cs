using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class DataPointSeries
    {
        protected DataPointSeries()
        {
        }

        protected DataPointSeries(string name, int rowIndex)
            : base(name, rowIndex)
        {
        }
    }
}
