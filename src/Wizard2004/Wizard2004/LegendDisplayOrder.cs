using System;
using System.ComponentModel;

namespace Wizard2004
{
    /// <summary>
    /// Enum used to pass to corresponding ctor of Legend creation function.
    /// Used to tell Legend how to display legend items ( horisontal followed by vrertcal or
    /// vertical, followed by horisontal). The standard Bar Legend should be
    /// created with HorisontalVertical parameter, Bubble - with VerticalHorisotal
    /// </summary>
    public enum LegendDisplayOrder
    {
        /// <summary>
        /// Legend Items will be displayed horizontaly in the first row
        /// the column wise.
        /// </summary>
        [Description("Rows First")]
        HorisontalVertical,

        /// <summary>
        /// Legend Items will be displayed vertaclly in the first Column
        /// the row wise.
        /// </summary>
        [Description("Columns First")]
        VerticalHorisotal,
        ByColumn,
        ByRow
    }
}
