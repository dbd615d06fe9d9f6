using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ReferenceBubble
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public ReferenceBubble(ReferenceBubble other)
        {
            FieldCopy.CopyAll(this, other, typeof(ReferenceBubble));
        }

        /// <summary>
        /// A reference bubble read back: its bubble, number format, title, visibility and label,
        /// and its value when it is not computed from the data.
        /// </summary>
        protected ReferenceBubble(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            bubble = (Bubble)info.GetValue(nameof(bubble), typeof(Bubble));
            automatic = info.GetBoolean(nameof(automatic));
            numberFormat = (NumberFormat)info.GetValue(nameof(numberFormat), typeof(NumberFormat));
            title = info.GetString(nameof(title));
            visible = info.GetBoolean(nameof(visible));
            label = (IWizLabel)info.GetValue(nameof(label), typeof(IWizLabel));
            if (!automatic)
            {
                bubble.Value = info.GetDouble(nameof(Value));
            }
        }

        /// <summary>
        /// A new reference bubble with the class's defaults: value DefaultValue, automatic, shown
        /// with its border, the default number format, no title, a centred label, the settings'
        /// reference-bubble border (as the chart reader sets it) and the presentation's size, colour
        /// and pattern (SetBubbleDefaults).
        /// </summary>
        public ReferenceBubble()
        {
            DefaultBorderStyle = Settings.Current.ChartAppearance.ChartLines.ReferenceBubbleBorder.GetDarkColorSubstitute();
            bubble = new Bubble(DefaultBorderStyle.Width);
            bubble.Value = DefaultValue;
            automatic = DefaultAuto;
            visible = DefaultVisible;
            isBorderVisible = true;
            numberFormat = DefaultNumberFormat;
            title = "";
            label = new CenteredWizLabel(LabelTypeEnum.Reference_Bubble_Label, this, "", WizColor.FieldColor, ContentAlignment.MiddleCenter);
            SetBubbleDefaults();
        }
    }
}
