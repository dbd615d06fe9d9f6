/*
 * Holds the style state for one Gantt chart: fonts, captions, bullets, culture and date format,
 * week rules, and the colors and pens used for selection, highlight and padding. A new controller
 * starts from the system culture and built-in defaults. Load(Settings) then overwrites most of
 * these from a Settings object, building default bullets, the date format, weekend days, the week
 * numbering rule and the appearance data, and sets SettingsReloaded. Clone and the copy
 * constructor give the copy its own appearance pair and cloned bullet and zebra lists, while other
 * members are assigned directly from the source. The CultureID setter keeps DateFormat in step
 * when the culture changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.XPath;
using Wizard2004;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Color = System.Drawing.Color;
using Conv = Wizard2004.Conv;
using DayOfWeek = System.DayOfWeek;
using Enum = System.Enum;
using Math = System.Math;
using MarkerStyleEnum = Wizard2004.MarkerStyleEnum;
using Pen = System.Drawing.Pen;
using WizArgedColor = Wizard2004.WizardColors;
using static System.String;

namespace NewGantt
{
    [DebuggerDisplay("ID: {InstanceID} TasksStyle:{FirstBulletedLevel}")]
    public partial class StyleController
    {
        public StyleController()
        {
            // Each instance takes the next value of the static counter, so the first controller
            // gets ID 1.
            InstanceID = ++id;
            AppearancesFromSettings = new ChartAppearances(this);
            // Appearances is cloned with AppearancesFromSettings as its argument, so the working
            // appearances inherit from the settings-level ones.
            Appearances = AppearancesFromSettings.Clone(AppearancesFromSettings);
            Bullets = new List<BulletEx>();
            DefaultBullets = new List<BulletEx>();
            TasksZebra = new List<ZebraItem>();
            TasksLevels = new List<LevelDescription>();
            WeekendDays = new List<DayOfWeek> { DayOfWeek.Saturday, DayOfWeek.Sunday };
            // Culture is still null here, so the CultureID setter returns right after setting
            // Culture without touching DateFormat. The next line must come after this one because
            // it reads the Culture just set.
            CultureID = SystemCulture.LCID;
            DateFormat = Culture.DateTimeFormat.ShortDatePattern;
            FirstDayOfTheWeek = Culture.DateTimeFormat.FirstDayOfWeek;
            WeekNumberingRule = Culture.DateTimeFormat.CalendarWeekRule;
            FirstBulletedLevel = 1;
            ResizeHandleSize = Conv.PointToHimetrics(3f);
            SelectionColor = Color.FromArgb(0, 120, 215);
            ResizeHandlesColor = Color.White;
            HighlightColor = Color.Orange;
            TimeMarkerColor = Color.Red;
            TaskDragColor = Color.Gray;
            PaddingColor = Color.Gray;
            SelectionWidth = Conv.PointToHimetrics(1.5f);
            PaddingWidth = Conv.PointToHimetrics(1f);
            // Used as the pen alpha. Non-zero selection and highlight levels subtract 120, giving
            // 200 - 120 = 80.
            SelectionOpacity = 200;
            PaddingOpacity = 80;
            DefaultHighlightPathInflate = 2f;
            DefaultSelectionPathInflate = 2f;
            TaskHighlightPathInflate = 1f;
            TaskSelectionPathInflate = 1f;
            OutsideOfAreaMarkerSize = 4f;
            OutsideOfAreaLeft = MarkerStyleEnum.LeftTriangle;
            OutsideOfAreaRight = MarkerStyleEnum.RightTriangle;
        }

        /// <summary>
        /// A copy with its own appearances, which keep inheriting from its own settings appearances.
        /// </summary>
        public StyleController(StyleController src)
        {
            // The copy gets a fresh ID rather than the source's.
            InstanceID = ++id;
            // The settings appearances are cloned for this instance, and the working appearances
            // are then cloned against that new object. This way the copy inherits from its own
            // settings layer and not from the source's.
            AppearancesFromSettings = src.AppearancesFromSettings.Clone(this);
            Appearances = src.Appearances.Clone(AppearancesFromSettings);
            SettingsReloaded = src.SettingsReloaded;
            HeaderFontSize = src.HeaderFontSize;
            TasksListFontSize = src.TasksListFontSize;
            TimelinesAreaFontSize = src.TimelinesAreaFontSize;
            DefaultFontSize = src.DefaultFontSize;
            FontSizetIsCustom = src.FontSizetIsCustom;
            DefaultFontName = src.DefaultFontName;
            DefaultAsianFontName = src.DefaultAsianFontName;
            TasksColumnCaption = src.TasksColumnCaption;
            TasksColumn2Caption = src.TasksColumn2Caption;
            TasksColumn3Caption = src.TasksColumn3Caption;
            ExtraColumn1Caption = src.ExtraColumn1Caption;
            ExtraColumn2Caption = src.ExtraColumn2Caption;
            ShowExtraColumn1 = src.ShowExtraColumn1;
            ShowExtraColumn2 = src.ShowExtraColumn2;
            ShowExtraColumnsOnTheRight = src.ShowExtraColumnsOnTheRight;
            TaskColumnHeaderStyle = src.TaskColumnHeaderStyle;
            TaskAreaStyle = src.TaskAreaStyle;
            DefaultTimeline = src.DefaultTimeline;
            Colors = src.Colors;
            BackgroundTransparency = src.BackgroundTransparency;
            // Bullets are cloned one by one, so editing a bullet on the copy does not change the
            // source's bullet.
            Bullets = src.Bullets.Select(b => b.Clone()).ToList();
            DefaultBullets = src.DefaultBullets.Select(b => b.Clone()).ToList();
            TasksListMixedModeFirstBulletLevelIs3 = src.TasksListMixedModeFirstBulletLevelIs3;
            // The backing value and Culture are copied directly instead of through CultureID, so
            // the setter's DateFormat rewriting does not run. DateFormat is copied unchanged right
            // after.
            cultureID = src.cultureID;
            Culture = src.Culture;
            DateFormat = src.DateFormat;
            DateFormatIsCustom = src.DateFormatIsCustom;
            TextIndentInBoxes = src.TextIndentInBoxes;
            TasksZebra = src.TasksZebra.Select(z => z.Clone()).ToList();
            // A new list holding the same elements, so adding or removing on one controller does
            // not affect the other's list.
            TasksLevels = new List<LevelDescription>(src.TasksLevels);
            FirstDayOfTheWeek = src.FirstDayOfTheWeek;
            CalculateWeekNumberingRule = src.CalculateWeekNumberingRule;
            WeekNumberingRule = src.WeekNumberingRule;
            WeekendDays = new List<DayOfWeek>(src.WeekendDays);
            BulletIndent = src.BulletIndent;
            BulletTextIndent = src.BulletTextIndent;
            DefaultBullettIndent = src.DefaultBullettIndent;
            DefaultBullettTextIndent = src.DefaultBullettTextIndent;
            OutsideOfAreaMarkerSize = src.OutsideOfAreaMarkerSize;
            OutsideOfAreaLeft = src.OutsideOfAreaLeft;
            OutsideOfAreaRight = src.OutsideOfAreaRight;
            // This is a separate field from the TextIndentInBoxes property, so both are copied.
            textIndentInBoxes = src.textIndentInBoxes;
            minOffset = src.minOffset;
            FirstBulletedLevel = src.FirstBulletedLevel;
            ResizeHandleSize = src.ResizeHandleSize;
            SelectionColor = src.SelectionColor;
            ResizeHandlesColor = src.ResizeHandlesColor;
            // Overrides the Cornsilk initializer with the source's value.
            EmptyAutoRangeColor = src.EmptyAutoRangeColor;
            TimeMarkerColor = src.TimeMarkerColor;
            TaskDragColor = src.TaskDragColor;
            HighlightColor = src.HighlightColor;
            PaddingColor = src.PaddingColor;
            PaddingWidth = src.PaddingWidth;
            SelectionWidth = src.SelectionWidth;
            SelectionOpacity = src.SelectionOpacity;
            PaddingOpacity = src.PaddingOpacity;
            DefaultHighlightPathInflate = src.DefaultHighlightPathInflate;
            DefaultSelectionPathInflate = src.DefaultSelectionPathInflate;
            TaskHighlightPathInflate = src.TaskHighlightPathInflate;
            TaskSelectionPathInflate = src.TaskSelectionPathInflate;
        }

        #region Instance current run variables
        /// <summary>
        /// Set to true at the end of Load and carried over by the copy constructor. Nothing here
        /// sets it back to false.
        /// </summary>
        public bool SettingsReloaded { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        [Serialize(null)]
        public ChartAppearances AppearancesFromSettings { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        [Serialize(null)]
        public ChartAppearances Appearances { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public float ResizeHandleSize  ;
		#endregion


		#region KVCA (Key Value Collection Adapter) Public properties
		[Serialize(null)]
        public int HeaderFontSize { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        [Serialize(null)]
        public int TasksListFontSize { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        [Serialize(null)]
        public int TimelinesAreaFontSize { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        /// <summary>
        /// Load sets this from the settings' font size. When FontSizetIsCustom is false, it becomes
        /// the header and task list font size.
        /// </summary>
        public int DefaultFontSize { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        [Serialize(null)]
        public bool FontSizetIsCustom { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        public string DefaultFontName { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public string DefaultAsianFontName { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public string TasksColumnCaption { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public string TasksColumn2Caption { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public string TasksColumn3Caption { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public string ExtraColumn1Caption { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public string ExtraColumn2Caption { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public bool ShowExtraColumn1 { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public bool ShowExtraColumn2 { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public bool ShowExtraColumnsOnTheRight { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public TaskColumnHeaderStyle TaskColumnHeaderStyle { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public TasksAreaStyle TaskAreaStyle { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public TimelineStyle DefaultTimeline { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        /// <summary>
        /// This is the palette UpdateColor looks colors up in. It is null until Load or a copy
        /// assigns it, so UpdateColor with a positive DisplayOrderUI needs Load to have run first.
        /// </summary>
        protected WizardColors Colors { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        [Serialize(null)]
        public double BackgroundTransparency { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        [Serialize(null)]
        public List<BulletEx> Bullets { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        [Serialize(null)]
        public bool TasksListMixedModeFirstBulletLevelIs3 { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        public List<BulletEx> DefaultBullets { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        /// <summary>
        /// Shown by the DebuggerDisplay attribute on the class.
        /// </summary>
        public int InstanceID;
        [Serialize(null)]
        public string DateFormat { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        /// <summary>
        /// Shared counter for InstanceID, reset to 0 by the static constructor.
        /// </summary>
        public static int id;


        /// <summary>
        /// Captured once by the static constructor, so later changes to CultureInfo.CurrentCulture
        /// do not show up here.
        /// </summary>
        public static CultureInfo SystemCulture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Backing value for CultureID, marked with the name "CultureID" for serialization. Writing
        /// it directly does not update Culture or DateFormat; FromXML rebuilds Culture from it.
        /// </summary>
        [Serialize("CultureID")]
        protected int cultureID { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        public CultureInfo Culture { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public int CultureID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cultureID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.cultureID = value;
                // The old culture is kept so its patterns can be compared with DateFormat after
                // Culture is replaced. It is null on the very first assignment.
                var old_culture = (CultureInfo) this.Culture?.Clone();
                // If GetCultureInfo throws for an unknown ID, cultureID already holds the new
                // value while Culture keeps the old one.
                this.Culture = CultureInfo.GetCultureInfo(cultureID);
                if (old_culture == null)
                    return;
                // A format equal to the old short or long pattern is swapped for the new culture's
                // pattern. For example, "M/d/yyyy" under en-US becomes "dd.MM.yyyy" under de-DE.
                // Any other format only has its date separator replaced, so "yyyy/MM" becomes
                // "yyyy.MM" under de-DE. A null format stays null.
                if (this.DateFormat == old_culture.DateTimeFormat.ShortDatePattern)
                    this.DateFormat = Culture.DateTimeFormat.ShortDatePattern;
                else
                if (this.DateFormat == old_culture.DateTimeFormat.LongDatePattern)
                    this.DateFormat = Culture.DateTimeFormat.LongDatePattern;
                else
                    this.DateFormat = this.DateFormat?.Replace(old_culture.DateTimeFormat.DateSeparator, Culture.DateTimeFormat.DateSeparator);
            }
        }

        #region Persistence methods
        /// <summary>
        /// Sets the fixed ID 1033 through the setter before the XML is read, so a document without
        /// a culture value ends up with that ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BeforeFromXML(XPathNavigator node)
        {
            CultureID = 1033;
        }
        /// <summary>
        /// Rebuilds Culture from cultureID, which may have been set without going through
        /// CultureID. DateFormat is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FromXML(XPathNavigator node)
        {
            try
            {
                Culture = CultureInfo.GetCultureInfo(cultureID);
            }
            catch
            {
                // An ID that GetCultureInfo rejects falls back to 1033.
                cultureID = 1033;
                Culture = CultureInfo.GetCultureInfo(cultureID);
            }
        }
        #endregion
        [Serialize(null)]
        public bool DateFormatIsCustom { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        /// <summary>
        /// Load stores the settings value converted with Conv.PointToHimetrics.
        /// </summary>
        [Serialize(null)]
        public float TextIndentInBoxes { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }

        public List<ZebraItem> TasksZebra { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public List<LevelDescription> TasksLevels;
        public DayOfWeek FirstDayOfTheWeek { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        /// <summary>
        /// When true, Load derives WeekNumberingRule from FirstDayOfTheWeek instead of reading it
        /// from settings.
        /// </summary>
        public bool CalculateWeekNumberingRule { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        public CalendarWeekRule WeekNumberingRule { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        /// <summary>
        /// Defaults to Saturday and Sunday. Load replaces it with the days parsed from settings.
        /// </summary>
        public List<DayOfWeek> WeekendDays { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
        [Serialize(null)]
        public float BulletIndent { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        [Serialize(null)]
        public float BulletTextIndent { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        #endregion

        #region Public readonly properties
        /// <summary>
        /// Set by Load before GetBullet reads it, in the settings' units before conversion.
        /// </summary>
        public float DefaultBullettIndent;
        public float DefaultBullettTextIndent;
        public float OutsideOfAreaMarkerSize;
        public MarkerStyleEnum OutsideOfAreaLeft;
        public MarkerStyleEnum OutsideOfAreaRight;
        public float textIndentInBoxes;
        public float minOffset;
        #endregion

        /// <summary>
        /// Same as the copy constructor: a new ID, its own appearances and bullet lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StyleController Clone()
        {
            return new StyleController(this);
        }
        
        /// <summary>
        /// In both branches, assigning CultureID first lets the setter rewrite DateFormat, and the
        /// next assignment then overwrites it. So the final format comes only from the settings or
        /// the chosen culture pattern. With system settings and ShortDate under en-US, DateFormat
        /// becomes "M/d/yyyy".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadDateFormat(Settings settings)
        {
            if (settings.UseSystemDateSettings)
            {
                CultureID = SystemCulture.LCID;
                this.DateFormat = settings.DateFormatPattern == DatePatternEnum.ShortDate ? Culture.DateTimeFormat.ShortDatePattern : Culture.DateTimeFormat.LongDatePattern;
                return;
            }
            CultureID = settings.DateCultureID;          
            this.DateFormat = settings.DateFormatString;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load(Settings settings)
        {
            // The indent fields must be set before the GetBullet calls below, because GetBullet
            // reads them.
            DefaultBullettIndent = settings.BulletsLevelIndent;
            DefaultBullettTextIndent = settings.BulletsTextIndent;
            // Builds exactly three default bullets, for levels 0, 1 and 2.
            DefaultBullets = (new List<BulletEx>() { 
                GetBullet(0, settings), 
                GetBullet(1, settings), 
                GetBullet(2, settings) 
            });
            TextIndentInBoxes = Conv.PointToHimetrics(settings.TextIndentInBoxes);
            LoadDateFormat(settings);
            TaskAreaStyle = settings.TasksStyle;
            DefaultTimeline = settings.GanttDefaultTimeline;
            TaskColumnHeaderStyle = settings.TaskColumnHeaderStyle;
            ShowExtraColumn1 = settings.ShowExtraColumn1;
            ShowExtraColumn2 = settings.ShowExtraColumn2;
            ShowExtraColumnsOnTheRight = settings.ShowExtraColumnsOnTheRight;
            // Reads CultureInfo.CurrentCulture at call time, not the SystemCulture snapshot.
            FirstDayOfTheWeek = settings.UseSystemWeekFirstDay ? CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek : settings.WeekFirstDay;
            // A new list replaces the default, so an empty settings string leaves no weekend days.
            WeekendDays = new List<DayOfWeek>();
            // Each entry must be a DayOfWeek name or number. Empty entries are skipped, and
            // Enum.Parse throws on any unknown name.
            Ext.ForEach(settings.WeekendDays.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries), a=>WeekendDays.Add((DayOfWeek)Enum.Parse(typeof(DayOfWeek), a)));
            CalculateWeekNumberingRule = settings.CalculateWeekNumberingRule;
            // A Sunday first day gives CalendarWeekRule.FirstDay. Any other first day, such as
            // Monday, gives FirstFourDayWeek.
            if (CalculateWeekNumberingRule)
                WeekNumberingRule = FirstDayOfTheWeek == DayOfWeek.Sunday ? CalendarWeekRule.FirstDay : CalendarWeekRule.FirstFourDayWeek;
            else
                WeekNumberingRule = settings.WeekNumberingRule;
            // Takes a clone of the settings palette, so this controller holds its own palette
            // object.
            Colors = (WizardColors)settings.ChartAppearance.WizardColors.Clone();
            AppearancesFromSettings.LoadFrom(settings);
            DefaultFontSize = settings.GanttFontSize;


            // TimelinesAreaFontSize reads settings.GanttFontSize directly, which is the same value
            // just stored in DefaultFontSize.
            if (!FontSizetIsCustom)
            {
                HeaderFontSize = DefaultFontSize;
                TasksListFontSize = DefaultFontSize;
                TimelinesAreaFontSize = settings.GanttFontSize;
            }
            DefaultFontName = settings.OutputFontName;
            DefaultAsianFontName = settings.FarEastOutputFontName;
            SettingsReloaded = true;
        }

        /// <summary>
        /// Worked example: in mixed mode with FirstBulletedLevel 3, level 5 gives index 2 and level
        /// 1 gives -2, which is clamped to 0. Otherwise, level 1 gives index 0. An index past the
        /// end is clamped to the last bullet. With an empty list, the upper clamp gives -1 and the
        /// indexer throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public BulletEx GetBulletForLevel(int level)
        {
            int ind;
            if (TasksListMixedModeFirstBulletLevelIs3)
                ind = level - FirstBulletedLevel;
            else
                ind = level - 1;
            ind = Math.Max(ind, 0);
            ind = Math.Min(ind, Bullets.Count - 1);
            return Bullets[ind];
        }
        /// <summary>
        /// Takes the pen from the chart appearance of the working Appearances, not the settings
        /// layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Pen GetChartBorderPen()
        {
            return Appearances.Chart.GetBorderPen();
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Pen GetTimeSeparatorPen()
        {
            return Appearances.PeriodZebra.GetBorderPen();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Pen GetTaskSeparatorPen()
        {
            return Appearances.TaskZebra.GetBorderPen();
        }
        /// <summary>
        /// Looks up a color with a positive DisplayOrderUI again in the current palette, so it
        /// follows palette changes. Null colors and colors with DisplayOrderUI of 0 or less are
        /// returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WizColor UpdateColor(WizColor color)
        {
            if (color != null && color.DisplayOrderUI > 0)
                return Colors.GetByDisplayOrderUI(color.DisplayOrderUI);
            else
                return color;
        }
        /// <summary>
        /// Must be called after BackgroundTransparency changes, since the property itself does not
        /// push the value anywhere. Chart, header and task transparency are set on both appearance
        /// layers, converted from double to float.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateBackgroundTransparency()
        {            
            Appearances.Chart.Transparency = (float)BackgroundTransparency;
            Appearances.Header.Transparency = Appearances.Task.Transparency = (float) BackgroundTransparency;

            AppearancesFromSettings.Chart.Transparency = (float) BackgroundTransparency;
            AppearancesFromSettings.Header.Transparency = (float) BackgroundTransparency;
            AppearancesFromSettings.Task.Transparency = (float) BackgroundTransparency;
        
        }
        /// <summary>
        /// Converts the chart appearance's border width with Conv.PointToHimetrics on every read.
        /// </summary>
        public float ChartBorderWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Conv.PointToHimetrics(Appearances.Chart.BorderWidth); }
        }
        public Color SelectionColor;
        public Color ResizeHandlesColor;
        /// <summary>
        /// The only color with a field initializer. The default constructor leaves it as is.
        /// </summary>
        public Color EmptyAutoRangeColor = Color.Cornsilk;
        public Color TimeMarkerColor;
        public Color TaskDragColor;
        public Color HighlightColor;
        public Color PaddingColor;
        public float PaddingWidth;
        public float SelectionWidth;
        public int SelectionOpacity;
        public int PaddingOpacity;
        public float DefaultHighlightPathInflate;
        public float DefaultSelectionPathInflate;

        public float TaskHighlightPathInflate;
        public float TaskSelectionPathInflate;

        /// <summary>
        /// A new Pen is created on each call, so the caller is responsible for disposing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Pen GetPadPen()
        {
            return new Pen(Color.FromArgb(PaddingOpacity, PaddingColor), PaddingWidth);
        }

        /// <summary>
        /// Level 0 uses SelectionOpacity as the alpha. Any other level, negative included, uses
        /// SelectionOpacity - 120, so 200 gives 80. Color.FromArgb throws if the result falls below
        /// 0, so SelectionOpacity must be at least 120 for those levels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Pen GetHighlightPen(int level=0)
        {
            if(level==0)
                return new Pen(Color.FromArgb(SelectionOpacity, HighlightColor), SelectionWidth);
            return new Pen(Color.FromArgb(SelectionOpacity-120, HighlightColor), SelectionWidth);
        }

        /// <summary>
        /// Same alpha rule as GetHighlightPen, using SelectionColor. A new Pen is returned on each
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Pen GetSelectionPen(int level = 0)
        {
            if(level==0)
                return new Pen(Color.FromArgb(SelectionOpacity, SelectionColor), SelectionWidth);
            return new Pen(Color.FromArgb(SelectionOpacity - 120, SelectionColor), SelectionWidth);
        }
        /// <summary>
        /// Runs once before the first use of the class, fixing SystemCulture to the culture current
        /// at that moment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static StyleController()
        {
            id = 0;
            SystemCulture = CultureInfo.CurrentCulture;
        }
        /// <summary>
        /// Defaults to 1. It only affects GetBulletForLevel when
        /// TasksListMixedModeFirstBulletLevelIs3 is true.
        /// </summary>
        public int FirstBulletedLevel { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        /// <summary>
        /// Negative levels are treated as 0. Level 0 gets no indentation, and higher levels get the
        /// converted DefaultBullettIndent multiplied by the level and truncated to int. For
        /// example, level 2 gets twice the converted indent. The text indentation is the same for
        /// every level.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BulletEx GetBullet(int level, Settings settings)
        {
            if (level < 0)
                level = 0;
            var bullet = new BulletEx(settings.GetBullet(level))
            {
                TextIndentation = Conv.PointToHimetrics(DefaultBullettTextIndent),
                Identation = (int)(level > 0 ? Conv.PointToHimetrics(DefaultBullettIndent) * level : 0f)
            };
            return bullet;
        }
    }
}
