using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;

namespace Wizard2004
{	/// <summary>
	/// Base class for Settings which corresponds to the current mode.
	/// The user can get the current settings class via the Settings.Current property.
	/// </summary>
	public partial class Settings
	{
		/// <summary>
		/// Create time formats
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void PopulateTimeFormats()
		{
			// Each entry is built with its own ID and a partner ID of the opposite date type, so
			// switching between absolute and relative dates can map a chosen format to a
			// counterpart; every partner used here is itself registered below.
			WizTimePeriodFormat tif;

			// The SortedList keys on FormatID, so each ID may be added only once; a repeated ID
			// makes Add throw and stops the whole population. The sorted list is the lookup by ID,
			// while the two ArrayLists keep insertion order for display.
			timeFormats = new SortedList();
			absoluteTimeFormats = new ArrayList();
			relativeTimeFormats = new ArrayList();

			// this section creates the absolute none settings
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Abs_None,
				IDTimeHeadingEnum.Rel_None);
			// The absolute and relative "none" entries point at each other, so clearing the
			// heading survives a switch of date type.
			tif.DateType = DatesFormatEnum.AbsoluteDates;
			tif.TimeHeading = TimeHeadingEnum.None;
			tif.Format = "";
			tif.PeriodDisplay = TimePeriodDisplayEnum.None;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			absoluteTimeFormats.Add(tif);

			// this section creates the absolute yearly settings
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Abs_Yearly, IDTimeHeadingEnum.Rel_Yearly_Full);
			tif.DateType = DatesFormatEnum.AbsoluteDates;
			tif.TimeHeading = TimeHeadingEnum.Yearly;
			tif.Format = Resources._1900_2000_2001;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsDate;
			tif.PeriodDisplayData = Resources.yyyy;
			timeFormats.Add(tif.FormatID, tif);
			absoluteTimeFormats.Add(tif);

			// this section creates the absolute quarterly resolutions
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Abs_Quarterly_Full, 
				IDTimeHeadingEnum.Rel_Quarterly_Full);
			tif.DateType = DatesFormatEnum.AbsoluteDates;
			tif.TimeHeading = TimeHeadingEnum.Quarterly;
			tif.Format = Resources.Quarter1_Quarter2_Quarter3_Qua;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsLongString;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			absoluteTimeFormats.Add(tif);
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Abs_Quarterly_Short, 
				IDTimeHeadingEnum.Rel_Quarterly_Short);
			tif.DateType = DatesFormatEnum.AbsoluteDates;
			tif.TimeHeading = TimeHeadingEnum.Quarterly;
			tif.Format = Resources.Q1_Q2_Q3_Q4_Q1;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsShortString;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			absoluteTimeFormats.Add(tif);

			// this section creates the absolute monthly resolutions
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Abs_Monthly_Numbers,
				IDTimeHeadingEnum.Rel_Monthly_Numbers);
			tif.DateType = DatesFormatEnum.AbsoluteDates;
			tif.TimeHeading = TimeHeadingEnum.Monthly;
			tif.Format = Resources.January1_February1_March1_De;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsLongNumber;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			absoluteTimeFormats.Add(tif);

			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Abs_Monthly_Full,
				IDTimeHeadingEnum.Rel_Monthly_Full);
			tif.DateType = DatesFormatEnum.AbsoluteDates;
			tif.TimeHeading = TimeHeadingEnum.Monthly;
			tif.Format = Resources.January_Febuary_March;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsDate;
			tif.PeriodDisplayData = Resources.MMMM;
			timeFormats.Add(tif.FormatID, tif);
			absoluteTimeFormats.Add(tif);

			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Abs_Monthly_TLA,
				IDTimeHeadingEnum.Rel_Monthly_Short);
			tif.DateType = DatesFormatEnum.AbsoluteDates;
			tif.TimeHeading = TimeHeadingEnum.Monthly;
			tif.Format = Resources.Jan_Feb_Mar;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsDate;
			tif.PeriodDisplayData = Resources.MMM;
			timeFormats.Add(tif.FormatID, tif);
			absoluteTimeFormats.Add(tif);

			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Abs_Monthly_Short,
				IDTimeHeadingEnum.Rel_Monthly_Short);
			tif.DateType = DatesFormatEnum.AbsoluteDates;
			tif.TimeHeading = TimeHeadingEnum.Monthly;
			tif.Format = Resources.J_F_M;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsShortString;
			// For AsShortString entries the display data is an int; presumably the character count
			// of the name to show, but only the value 1 is used here, for single-letter month and
			// day labels.
			tif.PeriodDisplayData = 1;
			timeFormats.Add(tif.FormatID, tif);
			absoluteTimeFormats.Add(tif);

			// this section creates the absolute Weekly settings
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Abs_Weekly_Sun,
				IDTimeHeadingEnum.Rel_Weekly_Short);
			tif.DateType = DatesFormatEnum.AbsoluteDates;
			tif.TimeHeading = TimeHeadingEnum.WeeklySun;
			tif.Format = Resources._1_8_15_week_starts_on_Sunday;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsLongNumber;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			absoluteTimeFormats.Add(tif);

			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Abs_Weekly_Mon,
				IDTimeHeadingEnum.Rel_Weekly_Short);
			tif.DateType = DatesFormatEnum.AbsoluteDates;
			tif.TimeHeading = TimeHeadingEnum.WeeklyMon;
			tif.Format = Resources._2_9_16_week_starts_on_Monday;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsLongNumber;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			absoluteTimeFormats.Add(tif);

			// this section creates the absolute daily resolutions
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Abs_Daily_Numbers,
				IDTimeHeadingEnum.Rel_Daily_Numbers);
			tif.DateType = DatesFormatEnum.AbsoluteDates;
			tif.TimeHeading = TimeHeadingEnum.Daily;
			tif.Format = Resources._1_2_3_31_1_2;
			// Daily numbers use AsDate with no pattern in PeriodDisplayData, unlike the named-day
			// entries that pass a pattern resource.
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsDate;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			absoluteTimeFormats.Add(tif);

			// Several absolute daily formats share Rel_Daily_Numbers as partner, since relative
			// days have only a numeric form; the mapping back always lands on Abs_Daily_Numbers.
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Abs_Daily_Full,
				IDTimeHeadingEnum.Rel_Daily_Numbers);
			tif.DateType = DatesFormatEnum.AbsoluteDates;
			tif.TimeHeading = TimeHeadingEnum.Daily;
			tif.Format = Resources.Monday_Tuesday_Wednesday;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsDate;
			tif.PeriodDisplayData = Resources.dddd;
			timeFormats.Add(tif.FormatID, tif);
			absoluteTimeFormats.Add(tif);

			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Abs_Daily_TLA,
				IDTimeHeadingEnum.Rel_Daily_Numbers);
			tif.DateType = DatesFormatEnum.AbsoluteDates;
			tif.TimeHeading = TimeHeadingEnum.Daily;
			tif.Format = Resources.Mon_Tue_Wed;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsDate;
			tif.PeriodDisplayData = Resources.ddd;
			timeFormats.Add(tif.FormatID, tif);
			absoluteTimeFormats.Add(tif);

			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Abs_Daily_Short,
				IDTimeHeadingEnum.Rel_Daily_Numbers);
			tif.DateType = DatesFormatEnum.AbsoluteDates;
			tif.TimeHeading = TimeHeadingEnum.Daily;
			tif.Format = Resources.M_T_W;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsShortString;
			tif.PeriodDisplayData = 1;
			timeFormats.Add(tif.FormatID, tif);
			absoluteTimeFormats.Add(tif);

			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Abs_Daily_Date,
				IDTimeHeadingEnum.Rel_Daily_Numbers);
			tif.DateType = DatesFormatEnum.AbsoluteDates;
			tif.TimeHeading = TimeHeadingEnum.Daily;
			tif.Format = Resources._1_1_04_1_2_04_1_3_04;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsChartDate;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			absoluteTimeFormats.Add(tif);

			// this section creates the relative none settings
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Rel_None,
				IDTimeHeadingEnum.Abs_None);
			tif.DateType = DatesFormatEnum.RelativeDates;
			tif.TimeHeading = TimeHeadingEnum.None;
			tif.Format = "";
			tif.PeriodDisplay = TimePeriodDisplayEnum.None;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			relativeTimeFormats.Add(tif);

			// this section creates the yearly numbers settings
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Rel_Yearly_Numbers,
				IDTimeHeadingEnum.Abs_Yearly);
			tif.DateType = DatesFormatEnum.RelativeDates;
			tif.TimeHeading = TimeHeadingEnum.Yearly;
			tif.Format = Resources._1_2_3_12_13;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsLongNumber;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			relativeTimeFormats.Add(tif);

			// this section creates the yearly short settings
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Rel_Yearly_Short, 
				IDTimeHeadingEnum.Abs_Yearly);
			tif.DateType = DatesFormatEnum.RelativeDates;
			tif.TimeHeading = TimeHeadingEnum.Yearly;
			tif.Format = Resources.Y1_Y2_Y3_Y12_Y13;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsShortString;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			relativeTimeFormats.Add(tif);

			// this section creates the yearly long settings
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Rel_Yearly_Full,
				IDTimeHeadingEnum.Abs_Yearly);
			tif.DateType = DatesFormatEnum.RelativeDates;
			tif.TimeHeading = TimeHeadingEnum.Yearly;
			tif.Format = Resources.Year1_Year2_Year3_Year12_Year1;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsLongString;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			relativeTimeFormats.Add(tif);

			// this section creates the quarterly resolutions
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Rel_Quarterly_Full,
				IDTimeHeadingEnum.Abs_Quarterly_Full);
			tif.DateType = DatesFormatEnum.RelativeDates;
			tif.TimeHeading = TimeHeadingEnum.Quarterly;
			tif.Format = Resources.Quarter1_Quarter2_Quarter3_Qua0;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsLongString;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			relativeTimeFormats.Add(tif);
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Rel_Quarterly_Short,
				IDTimeHeadingEnum.Abs_Quarterly_Short);
			tif.DateType = DatesFormatEnum.RelativeDates;
			tif.TimeHeading = TimeHeadingEnum.Quarterly;
			// The same resource string as the absolute short quarterly entry is reused here; the
			// two entries differ only in ID and date type.
			tif.Format = Resources.Q1_Q2_Q3_Q4_Q1;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsShortString;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			relativeTimeFormats.Add(tif);

			// this section creates the monthly numbers settings
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Rel_Monthly_Numbers, IDTimeHeadingEnum.Abs_Monthly_Numbers);
			tif.DateType = DatesFormatEnum.RelativeDates;
			tif.TimeHeading = TimeHeadingEnum.Monthly;
			tif.Format = Resources._1_2_3_12_1;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsLongNumber;
			tif.PeriodDisplayData = null;
			this.timeFormats.Add(tif.FormatID, tif);
			relativeTimeFormats.Add(tif);

			// this section creates the monthly TLA settings
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Rel_Monthly_Short, IDTimeHeadingEnum.Abs_Monthly_TLA);
			tif.DateType = DatesFormatEnum.RelativeDates;
			tif.TimeHeading = TimeHeadingEnum.Monthly;
			tif.Format = Resources.M1_M2_M3_M12_M1;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsShortString;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			relativeTimeFormats.Add(tif);

			// this section creates the monthly Full resolutions
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Rel_Monthly_Full,
				IDTimeHeadingEnum.Abs_Monthly_Full);
			tif.DateType = DatesFormatEnum.RelativeDates;
			tif.TimeHeading = TimeHeadingEnum.Monthly;
			tif.Format = Resources.Month1_Month2_Month3_Month12_M;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsLongString;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			relativeTimeFormats.Add(tif);

			// this section creates the relative numeric weekly numbers
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Rel_Weekly_Numbers, 
				IDTimeHeadingEnum.Abs_Weekly_Sun);
			tif.DateType = DatesFormatEnum.RelativeDates;
			// Relative weeks use WeeklyRelative rather than a Sunday or Monday heading, because a
			// relative week has no weekday anchor.
			tif.TimeHeading = TimeHeadingEnum.WeeklyRelative;
			tif.Format = Resources._1_2_3_52_53;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsLongNumber;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			relativeTimeFormats.Add(tif);

			// this section creates the relative short weekly settings
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Rel_Weekly_Short,
				IDTimeHeadingEnum.Abs_Weekly_Sun);
			tif.DateType = DatesFormatEnum.RelativeDates;
			tif.TimeHeading = TimeHeadingEnum.WeeklyRelative;
			tif.Format = Resources.W1_W2_W3_W52_W53;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsShortString;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			relativeTimeFormats.Add(tif);

			// this section creates the relative full weekly settings
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Rel_Weekly_Full,
				IDTimeHeadingEnum.Abs_Weekly_Sun);
			tif.DateType = DatesFormatEnum.RelativeDates;
			tif.TimeHeading = TimeHeadingEnum.WeeklyRelative;
			tif.Format = Resources.W1_W2_W3_Week_52_Week_53;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsLongString;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			relativeTimeFormats.Add(tif);

			// this section creates the relative daily numbers
			tif = new WizTimePeriodFormat(IDTimeHeadingEnum.Rel_Daily_Numbers,
										  IDTimeHeadingEnum.Abs_Daily_Numbers);
			tif.DateType = DatesFormatEnum.RelativeDates;
			tif.TimeHeading = TimeHeadingEnum.Daily;
			tif.Format = Resources._1_2_3_31_32_33;
			tif.PeriodDisplay = TimePeriodDisplayEnum.AsLongNumber;
			tif.PeriodDisplayData = null;
			timeFormats.Add(tif.FormatID, tif);
			relativeTimeFormats.Add(tif);

			// Trim off unused element
			timeFormats.TrimToSize();
			absoluteTimeFormats.TrimToSize();
			relativeTimeFormats.TrimToSize();

		}

		/// <summary>
		/// Implement custom office specific transformations to number format.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void GetOfficeNumberFormat(string presentationType, string office,
			RegistryBranchEnum theType, ref string decimalSeparator, ref string thousandSeparator,
			ref NegativeNumberFormatStyleEnum negativeNumberFormatStyle)
		{
			// Do nothing in base class.
		}

		/// <summary>
		/// Returns a new font object of the font name otherwise reverts
		/// to the Default Output Font specified in the settings.
		/// This Font object will be cached and will be disposed off when the
		/// application is shutdown.
		/// </summary>
	
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Font GetFont(string fontFamilyName, float sizeInPoints, FontStyle fontStyle)
		{
			Font retFont = null;
			// Fallback order: the requested family, then the configured output font, then the
			// built-in default. If even the default fails, null is returned, so callers must allow
			// for a null font.
			if (GetFontInternal(fontFamilyName, sizeInPoints, fontStyle, ref retFont))
			{
				return retFont;
			}
			else
			{
				// first  try  the font used as the output font.
				if (GetFontInternal(outputFontName, sizeInPoints, fontStyle, ref retFont))
				{
					return retFont;
				}
				// then  try  the default font the output font.
				GetFontInternal(defaultOutputFontName, sizeInPoints, fontStyle, ref retFont);
			}
			return retFont;
		}

		/// <summary>
		/// Returns a new font object of the far east font name otherwise reverts
		/// to the Default Far East Output Font specified in the settings.
		/// This Font object will be cached and will be disposed off when the
		/// application is shutdown.
		/// </summary>
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Font GetFontAsian(string fontFamilyName, float sizeInPoints, FontStyle fontStyle)
		{
			Font retFont = null;
			// Same three-step fallback as GetFont, but through the East Asian output font
			// settings; null is returned if all three fail.
			if (GetFontInternal(fontFamilyName, sizeInPoints, fontStyle, ref retFont) == false)
				if (GetFontInternal(farEastOutputFontName, sizeInPoints, fontStyle, ref retFont) == false)
					GetFontInternal(defaultFarEastOutputFontName, sizeInPoints, fontStyle, ref retFont);
			return retFont;
		}

		/// <summary>
		/// Attempts to create a font with the parameters specified.
		/// If successful stores the font in the font parameter and 
		/// returns true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool GetFontInternal(string fontFamilyName, float sizeInPoints, FontStyle fontStyle, ref Font font)
		{
			bool ret;

			try
			{
				// Any exception from the cache, such as a family missing on this machine, is
				// logged and reported as false instead of propagating, so the caller can try the
				// next candidate.
				font = FontCache.GetFont(fontFamilyName, sizeInPoints, fontStyle);
				ret = true;
			}
			catch (Exception ex)
			{
				Shell.Logger.LogError("Font is not available on the machine", ex);
				// Ignore font exceptions and use default
				ret = false;
			}
			return ret;
		}


		
		/// <summary>
		/// Returns true if the setting value means yes
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected bool IsTrue(string mode)
		{
			// A null mode throws here; the value is trimmed and lower-cased before comparison, so
			// " YES " style input matches a lower-case localized word.
			mode = mode.Trim().ToLower();
			return (mode == Loc.German1 || mode == Loc.Norweg1 || mode == Loc.English1);
		}

		public virtual int MixedLanguageTextAlignment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The value is computed once on first read and cached in a nullable field; derived
				// classes change it by overriding GetMixedLanguageTextAlignment, not this getter.
				if (this.mixedLanguageTextAlignment == null)
				{
					this.mixedLanguageTextAlignment = GetMixedLanguageTextAlignment();
				}
				return this.mixedLanguageTextAlignment.Value;
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual int GetMixedLanguageTextAlignment()
		{
			return 0;
		}
		
		/// <summary>
		/// Returns path of the default theme file.
		/// </summary>
		public string DefaultThemeFilePath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reading this property triggers theme loading through Themes and throws if the
				// list could not be loaded.
				return Themes.DefaultThemeFilePath;
			}
		}

		/// <summary>
		/// Returns an array of Theme file infos for all themes that are to be displayed in the gallery.
		/// </summary>
		public FileInfo[] XMLPaletteFiles
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Themes.VisibleThemeFiles;
			}
		}

		/// <summary>
		/// Returns a reference to the the themes list, loading it on first use.
		/// </summary>
		public ThemesList Themes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The list loads lazily. If loading fails, themes stays null and the next read
				// tries to load again, so callers may still get null back.
				if (this.themes == null)
				{
					this.LoadThemesList();
				}
				return themes;
			}
		}


		/// <summary>
		/// Loads all the themes into the theme list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void LoadThemesList()
		{
			try
			{
				// In the base class MGFiles returns null, so this line throws unless a derived
				// class supplies file locations; the empty catch then leaves the themes unloaded.
				this.themes = new ThemesList(this.MGFiles.ApplicationPalettesFolder, this.MGFiles.UserPalettesFolder,
					this.MGFiles.ApplicationPalettesListFile, this.MGFiles.UserPalettesListFile);

				this.themes.Load();

			}
			catch { }

		}

		/// <summary>
		/// The base implementation has no file locations; derived settings classes are expected to
		/// override it.
		/// </summary>
		public virtual IMGFiles MGFiles
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		public virtual OrientationEnum VerticalAxisTitleOrientation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return verticalAxisTitleOrientation; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { verticalAxisTitleOrientation = value; }
		}

		public bool OpenFormatChartForNewChart
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return openFormatChartForNewChart; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { openFormatChartForNewChart = value; }
		}
	}
}
