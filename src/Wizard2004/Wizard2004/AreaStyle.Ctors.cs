using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class AreaStyle
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public AreaStyle(AreaStyle other)
        {
            FieldCopy.CopyAll(this, other, typeof(AreaStyle));
        }

        /// <summary>
        /// A style with the default segment border (see below).
        /// </summary>
        public AreaStyle()
            : this(1.0f)
        {
        }

        /// <summary>
        /// A style with the default segment border, its lines borderWidth wide, filled solid in the
        /// no-shading colour until a chart style gives it its colour and pattern (both automatic).
        /// </summary>
        public AreaStyle(float borderWidth)
        {
            border = new WizBorder(WizBorderType.SegmentBorder, borderWidth);
            autoBorder = new WizBorder(WizBorderType.SegmentBorder, borderWidth);
            color = autoColor = WizColor.NoShadingColor;
            pattern = autoPattern = PatternStyle.WizardPatterns.GetSolidWizPattern();
        }

        /// <summary>
        /// A style read back as a new one, with its colour and pattern when they were set by
        /// hand and its border (the automatic ones are given again by the chart).
        /// </summary>
        protected AreaStyle(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : this()
        {
            isColorCustom = info.GetBoolean("isColorCustom");
            if (isColorCustom)
                color = (WizColor)info.GetValue("color", typeof(WizColor));
            isPatternCustom = info.GetBoolean("isPatternCustom");
            if (isPatternCustom)
                pattern = (PatternStyle)info.GetValue("pattern", typeof(PatternStyle));
            border = (WizBorder)info.GetValue("Border", typeof(WizBorder));
        }
    }
}
