/*
 * Holds the style shown for a group of selected time lines, narrowed by Merge with each further
 * time line. Settings that differ are hidden or cleared to null. Once a setting is cleared, later
 * merges skip it, so it stays marked as mixed.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    // This class used for changing common styles for selected time lines
    public partial class WizTimeLineSelectedStyle : WizTimeLine
    {
        /// <summary>
        /// Null means the selection has no common color, and the getter then returns
        /// WizColor.FieldColor.
        /// </summary>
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
        public void Merge(WizTimeLine tline)
        {
            if (StartDateLabel.Visible != tline.StartDateLabel.Visible)
            {
                StartDateLabel.Visible = false;
            }
            if (EndDateLabel.Visible != tline.EndDateLabel.Visible)
            {
                EndDateLabel.Visible = false;
            }
            if (DurationLabel.Visible != tline.DurationLabel.Visible)
            {
                DurationLabel.Visible = false;
            }
            if (CustomLabel.Visible != tline.CustomLabel.Visible)
            {
                CustomLabel.Visible = false;
            }
            // A different marker type drops the whole start style. The same type with another size
            // keeps the style but sets Size to NaN: for example, sizes 4 and 6 give NaN, and
            // because NaN never equals a size, later merges keep it NaN.
            if (StartMarkerStyle != null)
            {
                if (StartMarkerStyle.MarkerType != tline.StartMarkerStyle.MarkerType)
                {
                    StartMarkerStyle = null;
                }
                else if (StartMarkerStyle.Size != tline.StartMarkerStyle.Size)
                {
                    StartMarkerStyle.Size = float.NaN;
                }
            }
            if (EndMarkerStyle != null && EndMarkerStyle.MarkerType != tline.EndMarkerStyle.MarkerType)
            {
                EndMarkerStyle = null;
            }
            if (TimeLineStyle != null && TimeLineStyle.DashStyle != tline.TimeLineStyle.DashStyle)
            {
                TimeLineStyle = null;
            }
            // The color is checked against the other time line's TimeLineStyle even when this
            // TimeLineStyle was cleared above.
            if (color != null && !color.Equals(tline.TimeLineStyle.Color))
            {
                color = null;
            }
        }
    }
}
