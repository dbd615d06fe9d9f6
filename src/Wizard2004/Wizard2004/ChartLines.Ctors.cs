using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ChartLines
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public ChartLines(ChartLines other)
        {
            FieldCopy.CopyAll(this, other, typeof(ChartLines));
        }

        /// <summary>
        /// Every line style at its default (solid, width 1) in the field colour, for the settings
        /// to load into.
        /// </summary>
        public ChartLines()
        {
            foreach (System.Reflection.PropertyInfo property in GetType().GetProperties())
            {
                if (property.PropertyType == typeof(ChartLineStyle))
                    property.SetValue(this, new ChartLineStyle { Color = (WizColor)WizColor.FieldColor.Clone() }, null);
            }
        }
    }
}
