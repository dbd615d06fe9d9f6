/*
 * Holds the page placement rectangles for three slide formats, together with Gantt chart styling,
 * week and weekend calendar rules, bullet indents, extra column switches, and the look of
 * highlight, selection, padding and outside markers. Each member is a property that reads or
 * writes a single field, with no validation or derived logic. Getters are public, but every setter
 * that exists is protected, so only Settings and classes derived from it can change a value. That
 * is how a subclass supplies its own parameters. CustomDatePatterns has no setter. Every accessor
 * carries NoInlining, so the JIT keeps each read and write as its own method call.
 */
using NewGantt;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace Wizard2004
{
    /// <summary>
    /// This class is a parameter container. You can inherit from the class and change the properties values.
    /// </summary>
    public partial class Settings
    {
        #region       Public Properties

        /// <summary>
        /// If this option is true then the shapes are disabled when elements on the slide are selected.
        /// </summary>
        public bool DisableShapesOnSlideSelection
        {
            // NoInlining stops the JIT from folding this getter into its callers, so each read of
            // the flag is an actual call. The same attribute is on every accessor in this region,
            // including the expression-bodied ones near the end.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return disableShapesOnSlideSelection; }
            // Because the setter is protected, code outside Settings and its subclasses can read
            // this flag but never switch it. A derived class is the place to change it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { disableShapesOnSlideSelection = value; }
        }

        /// <summary>
        /// These patterns are exposed read-only: there is no setter, so this property gives no way
        /// to replace the array. The getter returns the field's array object itself, not a copy. A
        /// caller that writes into an element therefore changes the array Settings holds, and a
        /// null field comes back as null.
        /// </summary>
        public string[] CustomDatePatterns
        {
            // No summary documents the expected string format. Nothing in this getter filters,
            // trims or checks the entries, so callers receive them exactly as stored.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return customDatePatterns; }
        }

        /// <summary>
        /// If false then the lines width used from the template. Otherwise lines withs are changed when the font scalse.
        /// </summary>
        public bool ResizeLineWidth
        {
            // ResizeLineWidth and ResizeFontSize below are separate fields. Line widths can scale
            // while font sizes stay as in the template, or the other way round, because neither
            // setter touches the other flag.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return resizeLineWidth; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { resizeLineWidth = value; }
        }

        /// <summary>
        /// If false then the font sizes used from the template. Otherwise the fonts are resized depending on the shape (title shapes will have their own font size)
        /// </summary>
        public bool ResizeFontSize
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return resizeFontSize; }
            // As with the other flags, assigning this is limited to Settings and its subclasses,
            // and the value is stored without any side effect on existing shapes.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { resizeFontSize = value; }
        }

        /// <summary>
        /// This is the first of four values (top, left, width, height) that place the full-page
        /// area on the Letter format. The same four-value set repeats for the Letter half page and
        /// for A4 and Widescreen, full and half, giving twenty-four floats. The setters store each
        /// one as given, so a negative or oversized value passes through unchanged.
        /// </summary>
        public float LetterFullPageTop
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return letterFullPageTop; }
            // Each of the four Letter full-page values has its own setter. A subclass changing the
            // rectangle must assign all four itself, since nothing here keeps them consistent with
            // one another.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { letterFullPageTop = value; }
        }

        /// <summary>
        /// The left coordinate is a separate float from the top coordinate. Reading the whole
        /// Letter full-page rectangle takes four property calls, one per value.
        /// </summary>
        public float LetterFullPageLeft
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return letterFullPageLeft; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { letterFullPageLeft = value; }
        }

        /// <summary>
        /// Width and height are plain floats. A zero or negative size is accepted, so any check
        /// that the area is usable has to be done by the code that reads these values.
        /// </summary>
        public float LetterFullPageWidth
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return letterFullPageWidth; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { letterFullPageWidth = value; }
        }

        public float LetterFullPageHeight
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return letterFullPageHeight; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { letterFullPageHeight = value; }
        }

        /// <summary>
        /// The Letter half-page set mirrors the full-page set with its own four fields. Changing a
        /// full-page value never moves the half-page rectangle, and the reverse is also true.
        /// </summary>
        public float LetterHalfPageTop
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return letterHalfPageTop; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { letterHalfPageTop = value; }
        }

        public float LetterHalfPageLeft
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return letterHalfPageLeft; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { letterHalfPageLeft = value; }
        }

        /// <summary>
        /// The half-page width is stored independently of LetterFullPageWidth. No ratio between the
        /// two is enforced here, so a half-page value larger than the full-page one is accepted.
        /// </summary>
        public float LetterHalfPageWidth
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return letterHalfPageWidth; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { letterHalfPageWidth = value; }
        }

        public float LetterHalfPageHeight
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return letterHalfPageHeight; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { letterHalfPageHeight = value; }
        }


        /// <summary>
        /// The A4 values follow the same top, left, width, height layout as Letter. They are held
        /// in their own eight fields, so switching formats means reading a different group of
        /// properties, not rescaling one shared rectangle.
        /// </summary>
        public float A4FullPageTop
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return a4FullPageTop; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { a4FullPageTop = value; }
        }

        public float A4FullPageLeft
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return a4FullPageLeft; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { a4FullPageLeft = value; }
        }

        /// <summary>
        /// Like every float in this group, the A4 full-page width is returned exactly as last set,
        /// with no conversion between units.
        /// </summary>
        public float A4FullPageWidth
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return a4FullPageWidth; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { a4FullPageWidth = value; }
        }

        public float A4FullPageHeight
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return a4FullPageHeight; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { a4FullPageHeight = value; }
        }

        /// <summary>
        /// This starts the A4 half-page group, which is independent of the A4 full-page values
        /// above it.
        /// </summary>
        public float A4HalfPageTop
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return a4HalfPageTop; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { a4HalfPageTop = value; }
        }

        public float A4HalfPageLeft
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return a4HalfPageLeft; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { a4HalfPageLeft = value; }
        }

        public float A4HalfPageWidth
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return a4HalfPageWidth; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { a4HalfPageWidth = value; }
        }

        public float A4HalfPageHeight
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return a4HalfPageHeight; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { a4HalfPageHeight = value; }
        }


        /// <summary>
        /// The Widescreen group has the same eight values as Letter and A4: four for the full page
        /// and four for the half page. It is also stored without any check against the other
        /// formats.
        /// </summary>
        public float WidescreenFullPageTop
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return widescreenFullPageTop; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { widescreenFullPageTop = value; }
        }

        public float WidescreenFullPageLeft
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return widescreenFullPageLeft; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { widescreenFullPageLeft = value; }
        }

        public float WidescreenFullPageWidth
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return widescreenFullPageWidth; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { widescreenFullPageWidth = value; }
        }

        public float WidescreenFullPageHeight
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return widescreenFullPageHeight; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { widescreenFullPageHeight = value; }
        }



        /// <summary>
        /// The Widescreen half-page rectangle has its own top, left, width and height. Only a
        /// subclass can replace them.
        /// </summary>
        public float WidescreenHalfPageTop
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return widescreenHalfPageTop; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { widescreenHalfPageTop = value; }
        }

        public float WidescreenHalfPageLeft
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return widescreenHalfPageLeft; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { widescreenHalfPageLeft = value; }
        }

        public float WidescreenHalfPageWidth
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return widescreenHalfPageWidth; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { widescreenHalfPageWidth = value; }
        }

        /// <summary>
        /// This is the last of the twenty-four page-geometry values. After it come the Gantt chart
        /// settings.
        /// </summary>
        public float WidescreenHalfPageHeight
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return widescreenHalfPageHeight; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { widescreenHalfPageHeight = value; }
        }



        /// <summary>
        /// Gantt font size
        /// </summary>
        public int GanttFontSize
        {
            // The Gantt font size is an int, so only whole sizes can be stored. It is a separate
            // value from the ResizeFontSize flag, and neither setter changes the other.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ganttFontSize; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { ganttFontSize = value; }
        }

        /// <summary>
        /// The width of all the borders on the Gantt group.
        /// </summary>
        public float GanttBorderWidth
        {
            // A single float covers every border of the Gantt group. Setting it changes one stored
            // value rather than one width per border.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ganttBorderWidth; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { ganttBorderWidth = value; }
        }

        /// <summary>
        /// The timeline header style for the Gantt
        /// </summary>
        public TimelineStyle GanttDefaultTimeline
        {
            // The TimelineStyle value comes from the NewGantt namespace. The getter hands back
            // whatever was last assigned, with no default substituted if nothing was set.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ganttDefaultTimeline; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { ganttDefaultTimeline = value; }
        }

        /// <summary>
        /// Contains the tasks area style.
        /// </summary>
        public TasksAreaStyle TasksStyle
        {
            // The tasks-area style is a NewGantt TasksAreaStyle, stored and returned as assigned,
            // like the timeline style above.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return tasksStyle; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { tasksStyle = value; }
        }

        /// <summary>
        /// The property has the same name as its type, TaskColumnHeaderStyle, which C# allows. Its
        /// backing field has an underscore prefix, unlike the other fields used in this region.
        /// </summary>
        public TaskColumnHeaderStyle TaskColumnHeaderStyle
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _taskColumnHeaderStyle; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { _taskColumnHeaderStyle = value; }
        }


        /// <summary>
        /// Gets or sets the text indent in boxes.
        /// </summary>
        public int TextIndentInBoxes
        {
            // The indent inside boxes is an int, so fractional indents cannot be expressed. Unlike
            // the float bullet indents further down, this value is stored without rounding.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return textIndentInBoxes; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { textIndentInBoxes = value; }
        }

        /// <summary>
        /// If true the WeekFirstDay takes the value from the system settings
        /// </summary>
        public bool UseSystemWeekFirstDay
        {
            // This is only a flag. The WeekFirstDay getter below returns its own stored field
            // whether or not this is true, so code that wants the system's first day must test
            // this flag itself.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return useSystemWeekFirstDay; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { useSystemWeekFirstDay = value; }
        }

        /// <summary>
        /// Gets or sets the week first day.
        /// </summary>
        public DayOfWeek WeekFirstDay
        {
            // DayOfWeek runs from Sunday (0) to Saturday (6). The setter does not check the value,
            // so an integer outside that range cast to DayOfWeek would still be stored.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return weekFirstDay; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { weekFirstDay = value; }
        }

        /// <summary>
        /// The weekend days are kept as one string, not as a set of DayOfWeek values. The setter
        /// does not parse or check it, and null or empty text is stored as given.
        /// </summary>
        public string WeekendDays
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return weekendDays; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { weekendDays = value; }
        }

        /// <summary>
        /// The week numbering rule
        /// </summary>
        public CalendarWeekRule WeekNumberingRule
        {
            // CalendarWeekRule decides which days make up week 1. Take a year whose 1 January is a
            // Friday, with Monday as the first day of the week. FirstDay counts Friday to Sunday
            // as week 1. FirstFourDayWeek does not, because those are only three days.
            // FirstFullWeek also starts week 1 on the following Monday.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return weekNumberingRule; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { weekNumberingRule = value; }
        }

        /// <summary>
        /// True if the week numbering rule is to be calculated.
        /// </summary>
        public bool CalculateWeekNumberingRule
        {
            // Like UseSystemWeekFirstDay, this flag does not alter the value that
            // WeekNumberingRule returns. That getter always returns its stored rule, so any
            // calculation must happen in code that checks this flag.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return calculateWeekNumberingRule; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { calculateWeekNumberingRule = value; }
        }

        /// <summary>
        /// The additional indent added to each level of bullet
        /// </summary>
        public float BulletsLevelIndent
        {
            // The per-level bullet indent is a float, separate from BulletsTextIndent below.
            // Changing one leaves the other unchanged.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return bulletsLevelIndent; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { bulletsLevelIndent = value; }
        }

        /// <summary>
        /// The text indent for bullets has no summary. It is a float stored independently of the
        /// level indent above, with the usual protected setter.
        /// </summary>
        public float BulletsTextIndent
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return bulletsTextIndent; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { bulletsTextIndent = value; }
        }

        /// <summary>
        /// True if extra column 1 is enabled.
        /// </summary>
        public bool ShowExtraColumn1
        {
            // Extra columns 1 and 2 have independent flags, so either one can be shown without the
            // other.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return showExtraColumn1; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { showExtraColumn1 = value; }
        }

        /// <summary>
        /// True if extra column 2 is enabled.
        /// </summary>
        public bool ShowExtraColumn2
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return showExtraColumn2; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { showExtraColumn2 = value; }
        }

        /// <summary>
        /// True if the extra columns are on the right.
        /// If false then the columns are  shown on the left.
        /// </summary>
        public bool ShowExtraColumnsOnTheRight
        {
            // A single flag places both extra columns. They are always on the same side, and one
            // cannot sit on the left while the other sits on the right.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return showExtraColumnsOnTheRight; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { showExtraColumnsOnTheRight = value; }
        }

        /// <summary>
        /// The highlight inflate amount is a float kept apart from TaskHighlightPathInflate.
        /// Highlighting a general element and a Gantt task can therefore use different sizes, and a
        /// negative value is stored as given.
        /// </summary>
        public float HighlightPathInflate
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return highlightPathInflate; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { highlightPathInflate = value; }
        }

        /// <summary>
        /// System.Drawing.Color is a struct, so the getter returns a copy. Changing the returned
        /// value never affects the stored color.
        /// </summary>
        public Color HighlightColor
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return highlightColor; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { highlightColor = value; }
        }

        /// <summary>
        /// The selection inflate amount is independent of the highlight inflate amount above, so
        /// selected and highlighted outlines can differ in size.
        /// </summary>
        public float SelectionPathInflate
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return selectionPathInflate; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { selectionPathInflate = value; }
        }

        public Color SelectionColor
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return selectionColor; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { selectionColor = value; }
        }

        /// <summary>
        /// The selection opacity is an int kept apart from the alpha channel that SelectionColor
        /// can also carry. Neither setter adjusts the other, and no range check is made on this
        /// number.
        /// </summary>
        public int SelectionOpacity
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return selectionOpacity; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { selectionOpacity = value; }
        }

        /// <summary>
        /// Box from Gantt selection inflate size
        /// </summary>
        public float TaskHighlightPathInflate
        {
            // TaskHighlightPathInflate and TaskSelectionPathInflate share the same summary, but
            // they read and write two different fields, so a task's highlight and its selection
            // can be inflated by different amounts.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return taskHighlightPathInflate; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { taskHighlightPathInflate = value; }
        }

        /// <summary>
        /// Box from Gantt selection inflate size
        /// </summary>
        public float TaskSelectionPathInflate
        {
            // This is the selection counterpart of the task highlight inflate value above. It is
            // stored independently of both that value and SelectionPathInflate.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return taskSelectionPathInflate; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { taskSelectionPathInflate = value; }
        }

        /// <summary>
        /// The time marker color is a plain Color value, with no opacity field of its own, unlike
        /// selection and padding.
        /// </summary>
        public Color TimeMarkerColor
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return timeMarkerColor; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { timeMarkerColor = value; }
        }

        /// <summary>
        /// The color for an empty automatic range is stored and returned like the other colors, as
        /// a copy of the struct.
        /// </summary>
        public Color EmptyAutoRangeColor
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return emptyAutoRangeColor; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { emptyAutoRangeColor = value; }
        }

        /// <summary>
        /// PaddingColor, PaddingWidth and PaddingOpacity are three independent values. Setting one
        /// leaves the other two unchanged.
        /// </summary>
        public Color PaddingColor {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return paddingColor; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { paddingColor = value; }
        }

        public float PaddingWidth {
            // From here on the accessors use expression bodies. They behave exactly like the
            // block-bodied ones above, and the NoInlining attribute still applies to each of them.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => paddingWidth;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set => paddingWidth = value;
        }

        /// <summary>
        /// Like SelectionOpacity, the padding opacity is an int with no range check in its setter.
        /// </summary>
        public int PaddingOpacity {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => paddingOpacity;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set => paddingOpacity = value;
        }
        /// <summary>
        /// A single float gives the size of both the left and the right outside markers.
        /// </summary>
        public float OutsideMarkerSize {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => outsideMarkerSize;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set => outsideMarkerSize = value;
        }

        /// <summary>
        /// The left and right outside markers use separate MarkerStyleEnum fields, so the two ends
        /// can show different marker styles while sharing OutsideMarkerSize.
        /// </summary>
        public MarkerStyleEnum OutsideLeftMarker {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => outsideLeftMarker;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set => outsideLeftMarker = value;
        }

        /// <summary>
        /// This is the right-hand marker style. It is set independently of OutsideLeftMarker, and
        /// like every setter here it is open only to Settings and its subclasses.
        /// </summary>
        public MarkerStyleEnum OutsideRightMarker {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => outsideRightMarker; 
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set => outsideRightMarker = value;
        }
        #endregion
    }
}
