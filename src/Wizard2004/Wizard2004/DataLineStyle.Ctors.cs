using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class DataLineStyle
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public DataLineStyle(DataLineStyle other)
        {
            FieldCopy.CopyAll(this, other, typeof(DataLineStyle));
        }

        public DataLineStyle()
        {
        }

        /// <summary>
        /// A line style read back: its colour when set by hand, and its dash style (by its place
        /// in the wizard's lines) and width when the line is custom; the automatic ones are given
        /// again by the chart.
        /// </summary>
        protected DataLineStyle(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : this()
        {
            isColorCustom = info.GetBoolean("isColorCustom");
            if (isColorCustom)
                color = (WizColor)info.GetValue("color", typeof(WizColor));
            custom = info.GetBoolean("custom");
            if (custom)
            {
                dashStyle = LineStyle.WizardLines.GetByDisplayOrderUI(info.GetInt32("dashStyle")).DashStyle;
                width = info.GetSingle("width");
            }
        }
    }
}
