using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class AxisBreak
    {
        public AxisBreak(LinearAxis axis, StyleEnum style)
            : this(axis)
        {
            Style = style;
        }
    }
}
