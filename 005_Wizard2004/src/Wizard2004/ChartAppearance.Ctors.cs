using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ChartAppearance
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public ChartAppearance(ChartAppearance other)
        {
            FieldCopy.CopyAll(this, other, typeof(ChartAppearance));
        }

        /// <summary>
        /// The field colour is an instance from the start: its setter copies into it. The line
        /// styles are there for the settings to load into.
        /// </summary>
        public ChartAppearance()
        {
            _FieldColor = new WizColor();
            _ChartLines = new ChartLines();
        }
    }
}
