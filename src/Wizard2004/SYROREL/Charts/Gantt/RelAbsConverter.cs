/*
 * Converts between calendar dates and relative day numbers that count only Monday to Friday from a
 * start date, and rewrites DataCell values in place with those conversions. ConvertToAbsolute
 * turns a cell holding a number into a date, and ConvertToRelative turns a date cell into a
 * number, first moving a weekend date forward to Monday. The remaining methods do the weekday
 * arithmetic for these two, and no state is kept between calls.
 */
using System;
using System.Globalization;

using Wizard2004;
using System.Runtime.CompilerServices;
namespace SYROREL.Charts.Gantt
{
	public static class RelAbsConverter
	{
		#region Conversion to ABSOLUTE.

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static void ConvertToAbsolute(this DataCell cd, DateTime minDate)
		{
			if (cd == null)
			{
				return;
			}

			long rel;
			// If the text does not parse as a long, the cell is left unchanged.
			if (long.TryParse(cd.Text, out rel))
			{
				DateTime dat = ConvertRelativeToAbsolute(minDate, rel);
				cd.Value = dat;

				cd.Formula = string.Empty;
				cd.CellFormat = "dd.mm.yyyy";
			}

		}

		#endregion

		#region Conversion to RELATIVE.

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static void ConvertToRelative(this DataCell cd, DateTime minDate, bool useWorkingDays = true)
		{

			if (cd == null || !(cd.Value is DateTime))
			{
				return;
			}

			DateTime dat = (DateTime)cd.Value;

			if (useWorkingDays)
			{
				dat = RelAbsConverter.GetClosestWorkingDay(dat, true);
			}

			int rel = RelAbsConverter.ConvertAbsoluteToRelative(minDate, dat);
			cd.Value = rel;
			cd.Formula = string.Empty;
			cd.CellFormat = "@";

		}

		#endregion

		/// <summary>
		/// Конвертирует в рабочие дни.
		/// </summary>
		/// <param name="start">Дата.</param>
		/// <param name="relDays">Дата в рабочих днях.</param>
		/// <returns>Дату.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static DateTime ConvertRelativeToAbsolute(DateTime start, long relDays)
		{

			// Five working days make one calendar week, so whole weeks are added first and only
			// the remainder is walked day by day. Example: start Wednesday, relDays 7 gives one
			// week (next Wednesday) plus remainder 2, which steps to Thursday and then Friday.
			DateTime d = System.Globalization.CultureInfo.CurrentCulture.Calendar.AddWeeks(start, (int)(relDays / 5));
			relDays = relDays - (int)(relDays / 5) * 5;

			while (relDays > 0)
			{
				d = d.AddDays(1);
				// Weekend days are stepped over without using up the count, so a positive
				// remainder always ends on a weekday.
				if (d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday)
				{
					relDays--;
				}
			}

			return d;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static int ConvertAbsoluteToRelative(DateTime start, DateTime date)
		{
			// The result counts both ends and subtracts two weekend days for each extra week
			// spanned. Example: Monday to Friday of the same week gives 4 - 0 + 1 = 5, and Monday
			// to the next Monday gives 7 - 2 + 1 = 6.
			int compensation = CountWeekInstances(start, date) - 1;
			TimeSpan span = date - start;
			return span.Days - 2 * compensation + 1;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static int CountWeekInstances(DateTime startDate, DateTime endDate)
		{
			// Counts weeks by stepping from the Monday on or before startDate. The do-while makes
			// the result at least 1, even when endDate is earlier than startDate.
			DateTime first = GetDayInWeek(startDate, true);

			int count = 0;

			do
			{

				first = CultureInfo.CurrentCulture.Calendar.AddWeeks(first, 1);

				count++;
			} while (first.Ticks <= endDate.Ticks);

			return count;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static DateTime GetDayInWeek(DateTime date, bool getFirstDay)
		{
			DayOfWeek dayOfWeek = DayOfWeek.Monday;
			DayOfWeek lastDayOfWeek = DayOfWeek.Friday;

			Calendar c = CultureInfo.InvariantCulture.Calendar;
			DateTime dt = date;

			// A date that already falls on the target day is returned as it is. Going forward from
			// Saturday reaches the next week's Friday.
			if (getFirstDay)
			{
				while (c.GetDayOfWeek(dt) != dayOfWeek)
				{
					dt = dt.AddDays(-1);
				}
			}
			else
			{
				while (c.GetDayOfWeek(dt) != lastDayOfWeek)
				{
					dt = dt.AddDays(1);
				}
			}

			return dt;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static DateTime GetClosestWorkingDay(DateTime date, bool begin)
		{
			int days = 0;
			// With begin set, Saturday moves +2 days and Sunday +1 day to Monday. Otherwise
			// Saturday moves -1 and Sunday -2 back to Friday. Weekdays are not moved.
			if (begin)
			{
				if (date.DayOfWeek == DayOfWeek.Saturday)
				{
					days = 2;
				}

				if (date.DayOfWeek == DayOfWeek.Sunday)
				{
					days = 1;
				}
			}
			else
			{
				if (date.DayOfWeek == DayOfWeek.Saturday)
				{
					days = -1;
				}

				if (date.DayOfWeek == DayOfWeek.Sunday)
				{
					days = -2;
				}
			}

			return date.AddDays(days);
		}
	}
}
