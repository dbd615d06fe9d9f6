using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class DataMarkerStyle
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public DataMarkerStyle(DataMarkerStyle other)
        {
            FieldCopy.CopyAll(this, other, typeof(DataMarkerStyle));
        }

        public DataMarkerStyle()
        {
        }

        /// <summary>
        /// A marker style read back: its colour when set by hand, and its marker (by its place in
        /// the wizard's markers) and size when custom; the automatic ones are given again by the
        /// chart.
        /// </summary>
        protected DataMarkerStyle(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : this()
        {
            isColorCustom = info.GetBoolean("colorCustom");
            if (isColorCustom)
                color = (WizColor)info.GetValue("color", typeof(WizColor));
            custom = info.GetBoolean("markerCustom");
            if (custom)
            {
                style = MarkerStyle.WizardMarkers.GetByDisplayOrderUI(info.GetInt32("markerOrder")).Type;
                size = info.GetSingle("markerSize");
            }
        }
    }
}
