using DevExpress.XtraBars;
using DevExpress.Utils.Commands;

namespace Wizard2004.TaskPane
{
    public class StyleColorControl : BaseValueChangedControl
    {

        /// <summary>
        /// Returns TRUE if the coloring of the data set(such as by category) is supported.
        /// </summary>
        protected virtual bool IsColoringAllowed() {
            // Any policy other than BarChartPolicy always allows colouring. A bar policy allows it
            // only in ByCategory or BySeries mode.
            return (!(fb is BarChartPolicy)) || 
                ((fb as BarChartPolicy).ColoringMode == ColoringMode.ByCategory || (fb as BarChartPolicy).ColoringMode == ColoringMode.BySeries);
        }

        /// <summary>
        /// Returns the color in case it is overriden. Otherwise returns NULL.
        /// </summary>
        protected WizColor GetStyleColor(WizColor color, bool isCustomColor) {
            // The colour counts as overridden when colouring is allowed, even if the custom flag
            // is false.
            if (!IsStyleCustomColor(isCustomColor))
                return null;
            return color;
        }

        /// <summary>
        /// Returns the pattern color in case it is overriden. Otherwise returns default pattern color.
        /// </summary>
        protected WizColor GetPatternColor(WizColor color, bool isCustomColor) {
            // Unlike GetStyleColor, this falls back to the default pattern colour and never to
            // null.
            if (!IsStyleCustomColor(isCustomColor))
                return WizColor.DefaultPatternColor;
            return color;
        }

        /// <summary>
        /// This overload returns null when colouring is not allowed and neither the custom colour
        /// nor the custom pattern flag is set.
        /// </summary>
        protected WizColor GetPatternColor(WizColor color, bool isCustomColor, bool isCustomPattern) {
            WizColor result = null;
            if (IsColoringAllowed() || isCustomColor)
                result = color;
            else if (!isCustomColor && isCustomPattern)
                result = WizColor.DefaultPatternColor;
            return result;
        }

        /// <summary>
        /// Is used for the color non-default value defintion.
        /// </summary>
        protected bool IsStyleCustomColor(bool isCustomColor) {
            return IsColoringAllowed() || isCustomColor;
        }

        /// <summary>
        /// Returns the pattern in case it is overriden. Otherwise returns NULL.
        /// </summary>
        protected PatternStyle GetStylePattern(PatternStyle patternStyle, bool isCustomPattern) {
            // Null signals that no pattern override applies to this element.
            if (!IsStylePatternSet(isCustomPattern))
                return null; 
            return patternStyle;
        }

        /// <summary>
        /// Is used for the pattern non-default value defintion.
        /// </summary>
        protected bool IsStylePatternSet(bool isCustomPattern) {
            return IsColoringAllowed() || isCustomPattern;
        }
    }
}
