/*
 * Implements a relative calendar for time headings, in which day numbers start at 1 and every week
 * has 5 days, every month 20, every quarter 60 and every year 240. CreateTimePeriod shifts a day
 * by whole periods and finds its zero-based index with GetPeriodIndex. It then turns that index
 * into a label and the period's first day, and asks GetFirstDay and GetLastDay for the period's
 * bounds. GetDateDiff counts how many periods of each size the start-to-end range touches.
 */
using System;
using Wizard2004;
using System.Runtime.CompilerServices;
namespace Wizard2004
{
	[Serializable]
	public class WizRelativeHeader : WizHeader
	{
		/// <summary>
		/// A copy of the given one (its fields).
		/// </summary>
		public WizRelativeHeader(WizRelativeHeader other)
		{
		    // Passes this class's type along with both objects, so the copy is made field by field
		    // through FieldCopy.
		    FieldCopy.CopyAll(this, other, typeof(WizRelativeHeader));
		}

		public override long RangeStartDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return rangeStartDate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Comparing before assigning means that setting the same value clears the flag
				// instead of keeping an earlier true.
				dateHasChanged = !rangeStartDate.Equals(value);
				rangeStartDate = value;
			}
		}
		/// <summary>
		/// Fixed calendar lengths in days: a year is 12 months of 20 days or 4 quarters of 60.
		/// </summary>
		private const int daysInWeek = 5;
		private const int daysInMonth = 20;
		private const int daysInQuarter = 60;
		private const int daysInYear = 240;
		private const int quartersInYear = 4;
		private const int monthsInYear = 12;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new WizRelativeHeader(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override WizTimePeriod CreateTimePeriod(WizTimePeriodFormat format, long date, int offset, bool isFirst, bool isLast)
		{
			TimeHeadingEnum timeHeading = format.TimeHeading;
			WizTimePeriod wizTimePeriod = null;
			try
			{
				long periodIndex = 0L;
				long value = 0L;
				switch (timeHeading)
				{
				case TimeHeadingEnum.Yearly:
					// Each period case moves the day by offset whole periods, takes its index,
					// labels it, then replaces the index with that period's first day. For
					// example, monthly day 45 with offset 1 gives day 65, index 3, label 4 and
					// first day 61.
					periodIndex = GetPeriodIndex(timeHeading, date + 240 * offset);
					value = periodIndex + 1;
					periodIndex = 1 + 240 * periodIndex;
					break;
				case TimeHeadingEnum.Quarterly:
					periodIndex = GetPeriodIndex(timeHeading, date + 60 * offset);
					// Quarter and month labels wrap within the year, so quarter index 5 reads as
					// 2, while year and week labels keep counting.
					value = periodIndex % 4 + 1;
					periodIndex = 1 + 60 * periodIndex;
					break;
				case TimeHeadingEnum.Monthly:
					periodIndex = GetPeriodIndex(timeHeading, date + 20 * offset);
					value = periodIndex % 12 + 1;
					periodIndex = 1 + 20 * periodIndex;
					break;
				case TimeHeadingEnum.Daily:
					// Daily uses the shifted day itself as both label and date, with no period
					// arithmetic.
					value = (periodIndex = date + offset);
					break;
				case TimeHeadingEnum.WeeklyRelative:
					periodIndex = GetPeriodIndex(timeHeading, date + 5 * offset);
					value = periodIndex + 1;
					periodIndex = 1 + 5 * periodIndex;
					break;
				}
				wizTimePeriod = new WizTimePeriod();
				wizTimePeriod.IsFirstPeriod = isFirst;
				wizTimePeriod.IsLastPeriod = isLast;
				wizTimePeriod.Text = format.ApplyFormat(value.ToString(), LanguageID);
				wizTimePeriod.HeadingType = timeHeading;
				// The first period starts at the given day, so a range can begin partway through a
				// period.
				if (isFirst)
				{
					wizTimePeriod.StartPeriodDate = date;
				}
				else
				{
					wizTimePeriod.StartPeriodDate = GetFirstDay(timeHeading, periodIndex);
				}
				// GetLastDay receives the period's first day here, so monthly day 61 ends at 80.
				wizTimePeriod.EndPeriodDate = GetLastDay(timeHeading, periodIndex);
			}
			catch (Exception exception)
			{
				// Errors are shown, not thrown. The caller gets null if the failure came before
				// construction, or else a partly filled period.
				Shell.SysMessage.DisplayErrorMessage(exception, null);
			}
			return wizTimePeriod;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void GetDateDiff(TimeHeadingEnum format, out long years, out long quarters, out long months, out long weeks, out long days)
		{
			// Each count is the difference of period indexes plus one, counting partly covered
			// periods. For example, start 18 and end 42 give 25 days and 41/20 - 17/20 + 1 = 3
			// months.
			long value = RangeEndDate - RangeStartDate + 1;
			days = value;
			weeks = (rangeEndDate - 1) / 5 - (rangeStartDate - 1) / 5 + 1;
			months = (rangeEndDate - 1) / 20 - (rangeStartDate - 1) / 20 + 1;
			years = (rangeEndDate - 1) / 240 - (rangeStartDate - 1) / 240 + 1;
			quarters = (rangeEndDate - 1) / 60 - (rangeStartDate - 1) / 60 + 1;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override long GetLastDay(TimeHeadingEnum format, long date)
		{
			long lastDay = 0L;
			long periods;
			switch (format)
			{
			default:
				lastDay = 0L;
				break;
			case TimeHeadingEnum.Yearly:
				// Days in the first period end at its length, and later days are pushed up to the
				// next multiple of it. For example, day 241 gives 241 + (240 - 1) = 480.
				if (date < 240)
				{
					lastDay = 240L;
				}
				else
				{
					periods = System.Convert.ToInt64(date / 240);
					long remainder = date - periods * 240;
					lastDay = date + (240 - remainder);
				}
				break;
			case TimeHeadingEnum.Quarterly:
				if (date < 60)
				{
					lastDay = 60L;
				}
				else
				{
					periods = System.Convert.ToInt64(date / 60);
					long remainder = date - periods * 60;
					lastDay = date + (60 - remainder);
				}
				break;
			case TimeHeadingEnum.Monthly:
				if (date < 20)
				{
					lastDay = 20L;
				}
				else
				{
					periods = System.Convert.ToInt64(date / 20);
					long remainder = date - periods * 20;
					lastDay = date + (20 - remainder);
				}
				break;
			case TimeHeadingEnum.WeeklyRelative:
				if (date < 5)
				{
					lastDay = 5L;
				}
				else
				{
					periods = System.Convert.ToInt64(date / 5);
					long remainder = date - periods * 5;
					lastDay = date + (5 - remainder);
				}
				break;
			case TimeHeadingEnum.Daily:
				lastDay = date;
				break;
			}
			return lastDay;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected long GetFirstDay(TimeHeadingEnum format, long date)
		{
			long value = 0L;
			switch (format)
			{
			default:
				value = 0L;
				break;
			case TimeHeadingEnum.Yearly:
				// Rounds down to the first day of the period holding the day, so yearly day 300
				// has index 1 and first day 241.
				value = GetPeriodIndex(format, date) * 240 + 1;
				break;
			case TimeHeadingEnum.Quarterly:
				value = GetPeriodIndex(format, date) * 60 + 1;
				break;
			case TimeHeadingEnum.Monthly:
				value = GetPeriodIndex(format, date) * 20 + 1;
				break;
			case TimeHeadingEnum.WeeklyRelative:
				value = GetPeriodIndex(format, date) * 5 + 1;
				break;
			case TimeHeadingEnum.Daily:
				value = date;
				break;
			}
			return value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private long GetPeriodIndex(TimeHeadingEnum format, long day)
		{
			// Day numbers are 1-based, so subtracting 1 before dividing puts day 20 in month 0 and
			// day 21 in month 1.
			switch (format)
			{
			default:
				return 0L;
			case TimeHeadingEnum.Daily:
				return day - 1;
			case TimeHeadingEnum.WeeklyRelative:
				return (day - 1) / 5;
			case TimeHeadingEnum.Monthly:
				return (day - 1) / 20;
			case TimeHeadingEnum.Quarterly:
				return (day - 1) / 60;
			case TimeHeadingEnum.Yearly:
				return (day - 1) / 240;
			}
		}
	}
}
