/*
 * Runs from None 0 to Custom 6; the singular names alias the plural ones, and Working_Week equals
 * Weeks.
 */
namespace NewGantt
{
	public enum IntervalType { None, Years, Quarters, Months, Weeks, Days, Custom, Year = Years, Quarter = Quarters, Month = Months, Week = Weeks, Day = Days, Working_Week = Weeks }
}
