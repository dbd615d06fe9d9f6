/*
 * Describes how one time heading (yearly, quarterly, monthly, weekly or daily) is shown, and turns
 * raw period values into display text. ApplyFormat branches on TimeHeading and PeriodDisplay and
 * uses DateType and PeriodDisplayData to pick the output. Labels and month and day names come from
 * resource strings loaded once by the static constructor, and some patterns go through
 * WizDictionary for the requested language. Equality, hashing and serialization all rest on
 * formatID alone.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Wizard2004
{
    [Serializable]
    public partial class WizTimePeriodFormat : ISerializable, ICloneable
    {
        private const string ORIGINAL_LANG = "English";
        private static string YEAR;
        private static string SHORT_YEAR;
        private static string QUARTER;
        private static string SHORT_QUARTER;
        private static string MONTH;
        private static string SHORT_MONTH;
        private static string WEEK;
        private static string SHORT_WEEK;
        private static string DAY;
        private static string SHORT_DAY;
        private DatesFormatEnum dateType;
        private TimeHeadingEnum timeHeading;
        private TimePeriodDisplayEnum periodDisplay;
        /// <summary>
        /// Untyped on purpose of use: ApplyFormat casts it to string as a date pattern in the
        /// AsDate branches, and to int as a character count in the AsShortNumber and name-based
        /// AsShortString branches.
        /// </summary>
        private object periodDisplayData;
        private string format;
        /// <summary>
        /// Set by the Format setter and exposed only through the private HashCode property;
        /// GetHashCode does not use it.
        /// </summary>
        private int hashCode;
        /// <summary>
        /// Shared by all instances: twelve names, January first, indexed by the parsed source minus
        /// one.
        /// </summary>
        private static string[] months;
        private static string[] days;
        /// <summary>
        /// Can only be read here, through FormatID; no setter in this class assigns it.
        /// </summary>
        private IDTimeHeadingEnum formatID;
        private IDTimeHeadingEnum friendFormatID;

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            // Any non-WizTimePeriodFormat object, null included, is unequal.
            if (!(obj is WizTimePeriodFormat))
            {
                return false;
            }
            // Only formatID is compared, so two instances with different headings, displays or
            // patterns still count as equal when their IDs match.
            return ((WizTimePeriodFormat)obj).formatID == this.formatID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            // Copying is left to the constructor that takes an existing instance.
            return new WizTimePeriodFormat(this);
        }

        /// <summary>
        /// Hashes by formatID, so instances equal by formatID hash alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return formatID.GetHashCode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            // Only a version marker of 3 and formatID are written; heading, display, pattern and
            // the other fields are not part of the serialized data.
            info.AddValue("VERSION", 3);
            info.AddValue("formatID", formatID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EqualsTo(object obj)
        {
            using (EqLogger logger = new EqLogger(typeof(WizTimePeriodFormat)))
            {
                WizTimePeriodFormat format = obj as WizTimePeriodFormat;
                // obj is cast with as, and its formatID is logged next to this instance's.
                EqLogger.Log("formatID", this.formatID, format.formatID);
            }
            // The outcome is read from the static EqLogger.LastResult after the logger's using
            // block has been disposed, not from a local comparison.
            return EqLogger.LastResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // With TimeHeading Monthly and Format "MMM" this gives "Monthly MMM"; with an empty
            // Format only the heading name is returned.
            if (this.format != "")
                return this.timeHeading.ToString() + " " + this.format;
            return this.timeHeading.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ApplyFormat(string source, int languageID)
        {
            // Null, empty or whitespace-only input yields an empty string before any parsing or
            // culture lookup.
            if (source == null || source.Trim().Length == 0)
            {
                return "";
            }
            string str = "";
            string name = "";
            int index = 1;
            try
            {
                // TryParse leaves index at 0 on failure, so it is reset to 1. For example, source
                // "Q3" gives index 1, while "3" gives 3.
                if (!int.TryParse(source, out index))
                {
                    index = 1;
                }
            }
            catch
            {
            }
            System.Globalization.DateTimeFormatInfo info = null;
            try
            {
                // languageID is treated as a culture identifier; an identifier the runtime rejects
                // falls back to the current culture's date format.
                info = new System.Globalization.CultureInfo(languageID).DateTimeFormat;
            }
            catch
            {
                info = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
            }
            switch (this.timeHeading)
            {
                case TimeHeadingEnum.None:
                    return str;

                case TimeHeadingEnum.Yearly:
                    switch (this.periodDisplay)
                    {
                        case TimePeriodDisplayEnum.AsLongNumber:
                            return source.ToString();

                        case TimePeriodDisplayEnum.AsShortString:
                            return string.Format(WizDictionary.GetTranslatedWord(@"Y{0}", SHORT_YEAR, languageID), source);

                        case TimePeriodDisplayEnum.AsLongString:
                            return string.Format(WizDictionary.GetTranslatedWord(@"Year {0}", YEAR, languageID), source);

                        case TimePeriodDisplayEnum.AsDate:
                            if (this.dateType == DatesFormatEnum.Date)
                            {
                                // In the AsDate branches, source must hold a tick count; it is
                                // turned into a DateTime and formatted with periodDisplayData as
                                // the pattern string.
                                System.DateTime time = new System.DateTime(System.Convert.ToInt64(source));
                                return time.ToString((string) this.periodDisplayData, info);
                            }
                            return source.ToString();
                    }
                    return str;

                case TimeHeadingEnum.Quarterly:
                    // This reads the PeriodDisplay property, which returns the same periodDisplay
                    // field the other branches read directly.
                    switch (this.PeriodDisplay)
                    {
                        case TimePeriodDisplayEnum.AsShortString:
                            return string.Format(WizDictionary.GetTranslatedWord(@"Q{0}", SHORT_QUARTER, languageID), source);

                        case TimePeriodDisplayEnum.AsLongString:
                            return string.Format(WizDictionary.GetTranslatedWord(@"Quarter {0}", QUARTER, languageID), source);
                    }
                    // Quarterly headings with any other display mode return the source text
                    // unchanged.
                    return source;

                case TimeHeadingEnum.Monthly:
                    try
                    {
                        // Source "3" reads months[2], the March resource. An index outside 1 to 12
                        // throws inside the try, the catch swallows it, and name stays empty.
                        name = (string) months.GetValue(index - 1);
                    }
                    catch
                    {
                    }
                    switch (this.periodDisplay)
                    {
                        case TimePeriodDisplayEnum.AsLongNumber:
                            return source;

                        case TimePeriodDisplayEnum.AsShortNumber:
                            // Keeps the first periodDisplayData characters, so source "2004" with
                            // 2 gives "20".
                            return source.Substring(0, (int) this.periodDisplayData);

                        case TimePeriodDisplayEnum.AsShortString:
                            if (this.dateType == DatesFormatEnum.Date)
                            {
                                // With Date-typed data, the month name is cut to periodDisplayData
                                // characters, so the March resource with 3 gives its first three
                                // characters.
                                return name.Substring(0, (int) this.periodDisplayData);
                            }
                            return string.Format(WizDictionary.GetTranslatedWord(@"{0:MMM}", SHORT_MONTH, languageID), source);

                        case TimePeriodDisplayEnum.AsLongString:
                            if (this.dateType == DatesFormatEnum.Date)
                            {
                                return name;
                            }
                            return string.Format(WizDictionary.GetTranslatedWord(@"{1} {0:MMM}", MONTH, languageID), source);

                        case TimePeriodDisplayEnum.AsDate:
                        case TimePeriodDisplayEnum.AsChartDate:
                            if (this.dateType == DatesFormatEnum.Date)
                            {
                                System.DateTime time = new System.DateTime(System.Convert.ToInt64(source));
                                return time.ToString((string) this.periodDisplayData, info);
                            }
                            return str;
                    }
                    return str;

                case TimeHeadingEnum.Daily:
                    try
                    {
                        // The upper bound of days is 6, so index 8 is skipped here and name stays
                        // empty. Index 0 passes this test but GetValue(-1) throws, and the catch
                        // leaves name empty.
                        if (days.GetUpperBound(0) >= (index - 1))
                        {
                            name = (string) days.GetValue(index - 1);
                        }
                    }
                    catch
                    {
                    }
                    switch (this.periodDisplay)
                    {
                        case TimePeriodDisplayEnum.AsLongNumber:
                            return source;

                        case TimePeriodDisplayEnum.AsShortNumber:
                            return source.Substring(0, (int) this.periodDisplayData);

                        case TimePeriodDisplayEnum.AsShortString:
                            if (this.dateType == DatesFormatEnum.Date)
                            {
                                return name.Substring(0, (int) this.periodDisplayData);
                            }
                            return string.Format(WizDictionary.GetTranslatedWord(@"{0} {1}", SHORT_DAY, languageID), source);

                        case TimePeriodDisplayEnum.AsLongString:
                            if (this.dateType == DatesFormatEnum.Date)
                            {
                                return name;
                            }
                            return string.Format(WizDictionary.GetTranslatedWord(@"{1} {0}", DAY, languageID), source);

                        case TimePeriodDisplayEnum.AsDate:
                        case TimePeriodDisplayEnum.AsChartDate:
                            if (this.dateType == DatesFormatEnum.Date)
                            {
                                System.DateTime time3 = new System.DateTime(System.Convert.ToInt64(source));
                                // Only the daily branch tolerates a null pattern, falling back to
                                // the culture's short date pattern.
                                if (this.periodDisplayData != null)
                                {
                                    return time3.ToString((string) this.periodDisplayData, info);
                                }
                                return time3.ToString(info.ShortDatePattern);
                            }
                            return str;

                        default:
                            return str;
                    }

                case TimeHeadingEnum.WeeklyRelative:
                case TimeHeadingEnum.WeeklySun:
                case TimeHeadingEnum.WeeklyMon:
                    switch (this.periodDisplay)
                    {
                        case TimePeriodDisplayEnum.AsLongNumber:
                            return source;

                        case TimePeriodDisplayEnum.AsShortNumber:
                            return source.Substring(0, (int) this.periodDisplayData);

                        case TimePeriodDisplayEnum.AsShortString:
                            // Weeks have no name table, so Date-typed weekly data comes back as
                            // the source text in both string modes.
                            if (this.dateType == DatesFormatEnum.Date)
                            {
                                return source.ToString();
                            }
                            return string.Format(WizDictionary.GetTranslatedWord(@"{0:W}", SHORT_WEEK, languageID), source);

                        case TimePeriodDisplayEnum.AsLongString:
                            if (this.dateType == DatesFormatEnum.Date)
                            {
                                return source.ToString();
                            }
                            return string.Format(WizDictionary.GetTranslatedWord(@"Week {0}", WEEK, languageID), source);

                        case TimePeriodDisplayEnum.AsDate:
                        case TimePeriodDisplayEnum.AsChartDate:
                            if (this.dateType == DatesFormatEnum.Date)
                            {
                                System.DateTime time2 = new System.DateTime(System.Convert.ToInt64(source));
                                return time2.ToString((string) this.periodDisplayData, info);
                            }
                            return str;
                    }
                    return str;

                // Heading values not listed above pass the source through unchanged.
                default:
                    return source;
            }
        }

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        static WizTimePeriodFormat()
        {
            MONTH = Resources.Month_0;
            SHORT_MONTH = Resources.M_0;
            WEEK = Resources.Week_0;
            SHORT_WEEK = Resources.W_0;
            DAY = Resources.Day_0;
            SHORT_DAY = Resources.D_0;
            months = new string[] { Resources.January, Resources.Febuary, Resources.March, Resources.April, Resources.May, Resources.June, Resources.July, Resources.August, Resources.September, Resources.October, Resources.November, Resources.December };
            // Sunday comes first, so a daily source of "1" maps to the Sunday resource and "7" to
            // Saturday.
            days = new string[] { Resources.Sunday, Resources.Monday, Resources.Tuesday, Resources.Wednesday, Resources.Thursday, Resources.Friday, Resources.Saturday };
            YEAR = Resources.Year_0;
            SHORT_YEAR = Resources.Y_0;
            QUARTER = Resources.Quarter_0;
            SHORT_QUARTER = Resources.Q_0;
        }

        #endregion

        #region Properties

        public DatesFormatEnum DateType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return dateType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { dateType = value; }
        }

        public TimeHeadingEnum TimeHeading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timeHeading; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { timeHeading = value; }
        }

        public string Format
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return format; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                format = value;
                // The hash is recomputed on every assignment so it always matches the current
                // format string.
                hashCode = format.GetHashCode();
            }
        }

        public TimePeriodDisplayEnum PeriodDisplay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return periodDisplay; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { periodDisplay = value; }
        }

        public object PeriodDisplayData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return periodDisplayData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { periodDisplayData = value; }
        }

        private int HashCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hashCode;
            }
        }

        public IDTimeHeadingEnum FormatID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return formatID;
            }
        }

        public IDTimeHeadingEnum FriendFormatID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return friendFormatID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                friendFormatID = value;
            }
        }

        #endregion
    }
}
