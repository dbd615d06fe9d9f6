/*
 * Holds the style shown for a group of selected milestones, starting from one milestone and
 * narrowed by Merge with each further one. A label stays visible only while every merged milestone
 * agrees on its visibility. A color mismatch clears the stored color, so the Color getter falls
 * back to WizColor.FieldColor.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    // This class used for changing common styles for selected milestones
    public partial class WizMilestoneSelectedStyle : WizMilestone
    {
        private WizColor color;
        public WizColor Color
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (color != null)
                {
                    return color;
                }
                return WizColor.FieldColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                color = value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Merge(WizMilestone tline)
        {
            if (StartDateLabel.Visible != tline.StartDateLabel.Visible)
            {
                StartDateLabel.Visible = false;
            }
            if (CustomLabel.Visible != tline.CustomLabel.Visible)
            {
                CustomLabel.Visible = false;
            }
            // The other milestone's StartMarkerStyle is cast to DataMarkerStyle to read its color.
            if (color != null && !color.Equals(((DataMarkerStyle)tline.StartMarkerStyle).Color))
            {
                color = null;
            }
        }
    }
}
