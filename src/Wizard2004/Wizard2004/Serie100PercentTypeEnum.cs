using System;

namespace Wizard2004
{
    /// <summary>
    /// Enum used to decipher how to Calculate the serie that will represent its 100%.
    /// </summary>
    public enum Serie100PercentTypeEnum
    {
        // The serie's 100% number will be computed for each segment in the "Bar/Fill" Axis.
        // This is recommended for %Complete Charts.
        // Title : %Complete Charts
        // Help Topic: %Complete Charts
        Computed = 1,

        // The serie's 100% number will be specified by spreadsheet row with identical segments.
        // This is recommended for %Complete Charts.
        // Title : %Complete Charts
        // Help Topic: %Complete Charts
        UserSpecified = 2,

        /// <summary>
        /// GrandTotal takes the implicit value 3, following UserSpecified = 2.
        /// </summary>
        GrandTotal,
        Serie1Series,
        User,
        RowIndex,
        SelectSeries,
        Serie100
    }
}
