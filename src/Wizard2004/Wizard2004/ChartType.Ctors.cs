using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ChartType
    {
        public ChartType(Wizard2004.ChartTypeEnum key, string name, int imageIndex, int displayIndex)
        {
            this.key = key;
            this.name = name;
            this.displayIndex = displayIndex;
            this.imageIndex = imageIndex;
            this.classSubTypes = new SortedList();
        }
    }
}
