/*
 * Time heading granularity; NONE aliases None, while NoHeading is a separate value, 8.
 */
namespace Wizard2004
{
    public enum TimeHeadingEnum
    {
        None,
        Yearly,
        Quarterly,
        Monthly,
        WeeklyRelative,
        WeeklySun,
        WeeklyMon,
        Daily,
        NoHeading,
        NONE = None
    }
}
