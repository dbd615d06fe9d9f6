/*
 * Legend default positions. Description attributes, from System.ComponentModel, hold the display
 * text, and Right, Right1 and Left display as lower or upper corners.
 */
using System.ComponentModel;

namespace Wizard2004
{
    public enum LegendDefaultPositionEnum
    {
        [Description("Lower Right")]
        Right,

        [Description("Upper Right")]
        Right1,

        [Description("Spread Right")]
        Right2,

        [Description("Align To CAGR")]
        CAGR,

        [Description("Top")]
        Top,

        [Description("Bottom")]
        Bottom,

        [Description("Lower Left")]
        Left,

        /// <summary>
        /// Top1 and Bottom1 carry a single-space description, and Above through Below have no
        /// Description attribute at all.
        /// </summary>
        [Description(" ")]
        Top1,

        [Description(" ")]
        Bottom1,
        Above,
        RightMiddle,
        None,
        Below
    }
}
