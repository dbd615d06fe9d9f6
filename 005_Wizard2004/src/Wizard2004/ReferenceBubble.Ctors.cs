using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ReferenceBubble
    {
        /// <summary>
        /// A copy of the given one (its fields, sharing their values).
        /// </summary>
        public ReferenceBubble(ReferenceBubble other)
        {
            FieldCopy.CopyAll(this, other, typeof(ReferenceBubble));
        }

        /// <summary>
        /// A new reference bubble with the class's defaults: value DefaultValue, automatic, shown
        /// with its border, the default number format, no title, a centred label, the settings'
        /// reference-bubble border (as the chart reader sets it) and, once a presentation is open,
        /// the size, colour and pattern of SetBubbleDefaults.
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
            if (Session.Presentation != null)
            {
                SetBubbleDefaults();
            }
        }
    }
}
