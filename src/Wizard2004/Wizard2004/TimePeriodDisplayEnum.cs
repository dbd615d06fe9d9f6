namespace Wizard2004
{
    public enum TimePeriodDisplayEnum
    {
        /// <summary>
        /// None shows the label text instead of a number.
        /// </summary>
        None,           // i.e "Text" for Historical Shading
        AsShortNumber,  // Text as 1,2,3 for day/month/quarter/year OR as (from 1 to 52) for weeks
        AsLongNumber,   // i.e for January  - 01, February - 02
        AsShortString,  // i.e for January  - Jan, February - Feb
        AsLongString,   // i.e for January - "January", February - "February"
        AsDate,         // i.e shows "mm/dd/yyyy" for days, "MM/yyyy" for month/quarter/year
        // and "Wk mm/dd" for weeks
        AsChartDate     // Shows as Chart Date. Spreadsheet should be in English
    }
}
