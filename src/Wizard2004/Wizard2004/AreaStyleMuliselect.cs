using System;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
    /// <summary>
    /// Combined style of several selected areas. Each merged value stays set while every merged
    /// style agrees and drops to null, meaning mixed, as soon as one differs.
    /// </summary>
    public class AreaStyleMuliselect : AreaStyle
    {
        /// <summary>
        /// Null means the selected areas disagree. True or false means every merged area has that
        /// value.
        /// </summary>
        private bool? allTopCustom;
        private bool? allBottomCustom;
        private bool? allBorderCustom;
        private bool? allTopVisible;
        private bool? allBottomVisible;
        private bool? allLeftVisible;
        private bool? allRightVisible;

        private WizColor borderColor;
        private DashStyle borderStyle;
        /// <summary>
        /// Records whether every merged style had the same border style. When it is false,
        /// BorderStyle reports DashStyle.Custom.
        /// </summary>
        private bool borderStyleTheSame;

        /// <summary>
        /// The combined style of a selection, started from its first style (a copy of it).
        /// </summary>
        public AreaStyleMuliselect(AreaStyle style) : base((AreaStyle)style.Clone())
        {
            borderColor = style.Border.Top.Color;
            allBorderCustom = style.Border.IsCustom;
            allTopVisible = style.Border.Top.Visible;
            allBottomVisible = style.Border.Bottom.Visible;
            allLeftVisible = style.Border.Left.Visible;
            allRightVisible = style.Border.Right.Visible;
            borderStyle = style.Border.Top.Style;
            borderStyleTheSame = true;
        }

        public WizColor BorderColor
        {
            get { return borderColor; }
        }

        public DashStyle? BorderStyle
        {
            get { return borderStyle; }
        }
        public bool BorderStyleTheSame
        {
            get { return borderStyleTheSame; }
        }

        public bool? AllBorderCustom
        {
            get { return allBorderCustom; }
        }

        public bool? AllTopVisible
        {
            get { return allTopVisible; }
        }

        public bool? AllBottomVisible
        {
            get { return allBottomVisible; }
        }

        public bool? AllLeftVisible
        {
            get { return allLeftVisible; }
        }

        public bool? AllRightVisible
        {
            get { return allRightVisible; }
        }

        public bool AllBordersVisible
        {
            get
            {
                // Comparing with true makes a mixed (null) side count as not visible. So this is
                // false unless all four sides are known to be visible.
                if ((allTopVisible == true) && (allBottomVisible == true) && (allLeftVisible == true) && (allRightVisible == true))
                    return (true);
                else
                    return (false);
            }
        }
        public bool AllBordersHidden
        {
            get
            {
                // A null side is neither true nor false here, so this and AllBordersVisible can
                // both be false at once.
                if ((allTopVisible == false) && (allBottomVisible == false) && (allLeftVisible == false) && (allRightVisible == false))
                    return (true);
                else
                    return (false);
            }
        }

        /// <summary>
        /// Declared with new, so the base Merge still runs when it is called through an AreaStyle
        /// reference. Call it once for each additional selected style.
        /// </summary>
        public new void Merge(AreaStyle style)
        {
            //continuing to allow this so that min/maxMerge does not have to know what type this is
            //even though single selection area style should never be called with it.
            //merge
            if (color != null)
                if (style.Color.Equals(this.color) == false)
                    this.color = null;
            // Once any merged style has a custom colour, IsColorCustom stays true.
            if (style.IsColorCustom == true)
                this.IsColorCustom = true;

            //imagemerge
            if (pattern != null)
            {
                // Patterns are compared by Name only.
                if (pattern.Name.Equals(style.Pattern.Name) == false)
                    this.pattern = null;
                if (style.IsPatternCustom == true)
                    this.IsPatternCustom = true;
            }

            //bordermerge
            if (borderColor != null)
            {
                //merge the border colors
                if ((borderColor.Equals(style.Border.Top.Color) == false) ||
                    (borderColor.Equals(style.Border.Bottom.Color) == false) ||
                    (borderColor.Equals(style.Border.Left.Color) == false) ||
                    (borderColor.Equals(style.Border.Right.Color) == false))
                {
                    // Null marks the border colour as mixed. It also stops any further colour
                    // comparison in later merges.
                    borderColor = null;
                }
            }

            //merge the info about if borders are custom or not
            if (style.Border.IsCustom != this.allBorderCustom)
                this.allBorderCustom = null;

            //merge the info about the borders visibility
            if (style.Border.Top.Visible != this.allTopVisible)
                this.allTopVisible = null;
            if (style.Border.Bottom.Visible != this.allBottomVisible)
                this.allBottomVisible = null;
            if (style.Border.Left.Visible != this.allLeftVisible)
                this.allLeftVisible = null;
            if (style.Border.Right.Visible != this.allRightVisible)
                this.allRightVisible = null;

            //merge the info about the borderstyle

            if ((style.Border.Top.Style == this.Border.Top.Style) &&
                (style.Border.Bottom.Style == this.Border.Bottom.Style) &&
                (style.Border.Left.Style == this.Border.Top.Style) &&
                (style.Border.Right.Style == this.Border.Top.Style))
            {
                //the style was the same on all sides. Record it unless an earlier merge found it mixed
                if (borderStyle != DashStyle.Custom)
                    borderStyle = this.Border.Top.Style;
            }
            else
            {
                //the border style was not the same
                borderStyleTheSame = false;
                // Custom stands in for "mixed" here, together with borderStyleTheSame being false.
                borderStyle = DashStyle.Custom;
            }
        }

    }
}
