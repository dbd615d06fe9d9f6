using System.ComponentModel;

namespace Wizard2004
{
    /// <summary>
    /// Horisontal alignment of items in the legend
    /// </summary>
    public enum LegendItemsHAlignment
    {
        /// <summary>
        /// Descriptions give the names shown in option lists.
        /// </summary>
        [Description("Left")]
        Left,          // all lines start on Horisontal margin
        [Description("Middle")]
        Middle,        // all lines are aligned in the middle of the bar
        [Description("Right")]
        Right,         // all lines ends on Right margin
        /// <summary>
        /// With Justify the first line starts at the left margin, the last ends at the right, and
        /// the lines between are spread equally.
        /// </summary>
        [Description("Justify")]
        Justify        // text is justified; first line starts on Left margin, last on Right, others are equally spread
    }
}
