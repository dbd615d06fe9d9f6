using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class WizBorder
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public WizBorder(WizBorder other)
        {
            FieldCopy.CopyAll(this, other, typeof(WizBorder));
        }

        /// <summary>
        /// A border read back: its four lines, whether it is custom and may be partial, and its
        /// single line (its colour and dash style are that line's).
        /// </summary>
        protected WizBorder(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            top = (BorderLine)info.GetValue(Resource.TopBorder, typeof(BorderLine));
            left = (BorderLine)info.GetValue(Resource.LeftBorder, typeof(BorderLine));
            right = (BorderLine)info.GetValue(Resource.RightBorder, typeof(BorderLine));
            bottom = (BorderLine)info.GetValue(Resource.BottomBorder, typeof(BorderLine));
            isCustom = info.GetBoolean(Resource.CustomBorder);
            allowPartialBorder = info.GetBoolean(Resource.AllowPartialBorder);
            singleBorder = (BorderLine)info.GetValue(Resource.SingleBorder, typeof(BorderLine));
        }
    }
}
