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
            // NoInlining keeps every accessor in this class a real method call, so the JIT never
            // folds a read into the caller. Keep the attribute on any accessor added here.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return M6oWLanDlC; }
            // The setter is protected, so only this class and subclasses can change the value.
            // Other code can only read it, which is how subclasses override the defaults.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { M6oWLanDlC = value; }
        }

        /// <summary>
        /// This property has no setter, so a subclass cannot replace the array through it. Arrays
        /// are reference types, so the getter hands out the same array each time, and a caller that
        /// writes into an element changes the patterns every later reader sees.
        /// </summary>
        public string[] CustomDatePatterns
        {
            // No copy is made here; callers that only need to read should not modify the returned
            // array.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return customDatePatterns; }
        }

        /// <summary>
        /// If false then the lines width used from the template. Otherwise lines withs are changed when the font scalse.
        /// </summary>
        public bool ResizeLineWidth
        {
            // The getter returns only the stored flag; nothing in this accessor ties it to
            // ResizeFontSize.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return DnXWW3IJnp; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { DnXWW3IJnp = value; }
        }

        /// <summary>
        /// If false then the font sizes used from the template. Otherwise the fonts are resized depending on the shape (title shapes will have their own font size)
        /// </summary>
        public bool ResizeFontSize
        {
            // The getter returns only the stored flag; nothing here checks it against
            // ResizeLineWidth.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return B6tW9ruWwQ; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { B6tW9ruWwQ = value; }
        }

        /// <summary>
        /// The Letter, A4 and Widescreen groups each hold Top, Left, Width and Height for a full
        /// page and a half page. The four values of one placement belong together, so a subclass
        /// that changes one should keep the other three consistent.
        /// </summary>
        public float LetterFullPageTop
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return EcLWG1WI5J; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { EcLWG1WI5J = value; }
        }

        /// <summary>
        /// Stored and returned as given; no accessor clamps a value or checks it against the page
        /// width.
        /// </summary>
        public float LetterFullPageLeft
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Xo1Wcx8Jdf; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { Xo1Wcx8Jdf = value; }
        }

        /// <summary>
        /// Stored as a float with no range check; zero or a negative width passes through
        /// unchanged.
        /// </summary>
        public float LetterFullPageWidth
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return LxBW6iCcPL; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { LxBW6iCcPL = value; }
        }

        /// <summary>
        /// Stored as a float with no range check; zero or a negative height passes through
        /// unchanged.
        /// </summary>
        public float LetterFullPageHeight
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return dhQWaqE7wx; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { dhQWaqE7wx = value; }
        }

        /// <summary>
        /// Half-page placement for Letter; it is independent of the full-page values above and is
        /// not derived from them.
        /// </summary>
        public float LetterHalfPageTop
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return tahWlV1noo; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { tahWlV1noo = value; }
        }

        /// <summary>
        /// Stored and returned as given, with no check against LetterHalfPageWidth.
        /// </summary>
        public float LetterHalfPageLeft
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return A1PWCjmXD0; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { A1PWCjmXD0 = value; }
        }

        /// <summary>
        /// Nothing here relates this value to LetterFullPageWidth; each is set on its own.
        /// </summary>
        public float LetterHalfPageWidth
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return lNJWtpv4jr; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { lNJWtpv4jr = value; }
        }

        /// <summary>
        /// Nothing here relates this value to LetterFullPageHeight; each is set on its own.
        /// </summary>
        public float LetterHalfPageHeight
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return OcRW2EN2Tq; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { OcRW2EN2Tq = value; }
        }


        /// <summary>
        /// The A4 placement mirrors the Letter group field for field, and each value is set
        /// separately.
        /// </summary>
        public float A4FullPageTop
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return wqZWMwWPcp; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { wqZWMwWPcp = value; }
        }

        /// <summary>
        /// Stored and returned as given; no range check.
        /// </summary>
        public float A4FullPageLeft
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return CnqWBB8udN; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { CnqWBB8udN = value; }
        }

        /// <summary>
        /// Stored as a float with no range check.
        /// </summary>
        public float A4FullPageWidth
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Qt8WHGQVaA; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { Qt8WHGQVaA = value; }
        }

        /// <summary>
        /// Stored as a float with no range check.
        /// </summary>
        public float A4FullPageHeight
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return VW0WRpPiRG; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { VW0WRpPiRG = value; }
        }

        /// <summary>
        /// Half-page placement for A4, independent of the A4 full-page values.
        /// </summary>
        public float A4HalfPageTop
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ubCWTAxlyC; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { ubCWTAxlyC = value; }
        }

        /// <summary>
        /// Stored and returned as given; no range check.
        /// </summary>
        public float A4HalfPageLeft
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return a15W1nHpWM; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { a15W1nHpWM = value; }
        }

        /// <summary>
        /// Nothing here relates this value to A4FullPageWidth.
        /// </summary>
        public float A4HalfPageWidth
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return HYYWp7Aj6g; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { HYYWp7Aj6g = value; }
        }

        /// <summary>
        /// Nothing here relates this value to A4FullPageHeight.
        /// </summary>
        public float A4HalfPageHeight
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return uBNWUjbsbi; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { uBNWUjbsbi = value; }
        }


        /// <summary>
        /// The Widescreen placement mirrors the Letter and A4 groups field for field.
        /// </summary>
        public float WidescreenFullPageTop
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return HGVWYIwHLx; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { HGVWYIwHLx = value; }
        }

        /// <summary>
        /// Stored and returned as given; no range check.
        /// </summary>
        public float WidescreenFullPageLeft
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return SWEWXcRxOm; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { SWEWXcRxOm = value; }
        }

        /// <summary>
        /// Stored as a float with no range check.
        /// </summary>
        public float WidescreenFullPageWidth
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return hFaWoKtdy7; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { hFaWoKtdy7 = value; }
        }

        /// <summary>
        /// Stored as a float with no range check.
        /// </summary>
        public float WidescreenFullPageHeight
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return oTfW5VLWGS; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { oTfW5VLWGS = value; }
        }



        /// <summary>
        /// Half-page placement for Widescreen, independent of the full-page values.
        /// </summary>
        public float WidescreenHalfPageTop
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return tr7WKn8h38; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { tr7WKn8h38 = value; }
        }

        /// <summary>
        /// Stored and returned as given; no range check.
        /// </summary>
        public float WidescreenHalfPageLeft
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PbuWf6mtIi; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { PbuWf6mtIi = value; }
        }

        /// <summary>
        /// Nothing here relates this value to WidescreenFullPageWidth.
        /// </summary>
        public float WidescreenHalfPageWidth
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return uPkWnOb4OQ; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { uPkWnOb4OQ = value; }
        }

        /// <summary>
        /// Nothing here relates this value to WidescreenFullPageHeight.
        /// </summary>
        public float WidescreenHalfPageHeight
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return UnuW3HTxvQ; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { UnuW3HTxvQ = value; }
        }



        /// <summary>
        /// Gantt font size
        /// </summary>
        public int GanttFontSize
        {
            // This is an int, so a fractional font size cannot be stored here. No range check is
            // applied.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return LHIWOFPeqw; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { LHIWOFPeqw = value; }
        }

        /// <summary>
        /// The width of all the borders on the Gantt group.
        /// </summary>
        public float GanttBorderWidth
        {
            // A single width applies to every border of the Gantt group; no per-side value exists
            // in this class.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return E3SWkjce4r; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { E3SWkjce4r = value; }
        }

        /// <summary>
        /// The timeline header style for the Gantt
        /// </summary>
        public TimelineStyle GanttDefaultTimeline
        {
            // The getter returns the stored reference itself, so changes made through it are seen
            // by every reader.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return DSbWmu2ya3; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { DSbWmu2ya3 = value; }
        }

        /// <summary>
        /// Contains the tasks area style.
        /// </summary>
        public TasksAreaStyle TasksStyle
        {
            // The getter returns the stored reference itself, so changes made through it are seen
            // by every reader.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return gK5W0AO2H1; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { gK5W0AO2H1 = value; }
        }

        /// <summary>
        /// The property has the same name as its type, which C# allows. Inside this class, the bare
        /// name refers to the property.
        /// </summary>
        public TaskColumnHeaderStyle TaskColumnHeaderStyle
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return eggWyWNqM9; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { eggWyWNqM9 = value; }
        }


        /// <summary>
        /// Gets or sets the text indent in boxes.
        /// </summary>
        public int TextIndentInBoxes
        {
            // Stored as an int with no range check, so a negative indent passes through unchanged.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Xk7WxBU3rV; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { Xk7WxBU3rV = value; }
        }

        /// <summary>
        /// If true the WeekFirstDay takes the value from the system settings
        /// </summary>
        public bool UseSystemWeekFirstDay
        {
            // This flag is only stored. WeekFirstDay below does not read it, so whatever honours
            // this flag must be done by the caller.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return HcKW7K8RJ3; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { HcKW7K8RJ3 = value; }
        }

        /// <summary>
        /// Gets or sets the week first day.
        /// </summary>
        public DayOfWeek WeekFirstDay
        {
            // The getter returns the stored day regardless of UseSystemWeekFirstDay; no system
            // lookup happens here.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return SadWiP6Wxs; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { SadWiP6Wxs = value; }
        }

        /// <summary>
        /// The value is kept as a plain string and is not parsed or checked in this accessor.
        /// </summary>
        public string WeekendDays
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return XOJWdUG4XD; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { XOJWdUG4XD = value; }
        }

        /// <summary>
        /// The week numbering rule
        /// </summary>
        public CalendarWeekRule WeekNumberingRule
        {
            // This is the System.Globalization rule (FirstDay, FirstFullWeek or FirstFourDayWeek).
            // The getter returns it even when CalculateWeekNumberingRule is true.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return CO6WAEYJcS; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { CO6WAEYJcS = value; }
        }

        /// <summary>
        /// True if the week numbering rule is to be calculated.
        /// </summary>
        public bool CalculateWeekNumberingRule
        {
            // This flag is only stored. WeekNumberingRule does not read it, so any calculation it
            // enables happens outside these accessors.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return QWQWVlEmbP; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { QWQWVlEmbP = value; }
        }

        /// <summary>
        /// The additional indent added to each level of bullet
        /// </summary>
        public float BulletsLevelIndent
        {
            // This value is added once per bullet level. For example, with 10, a third-level
            // bullet gets 20 beyond the first level.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return HZFWqiaPjJ; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { HZFWqiaPjJ = value; }
        }

        public float BulletsTextIndent
        {
            // Stored as a float with no range check. It is kept separately from
            // BulletsLevelIndent.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return XcMWr2p26T; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { XcMWr2p26T = value; }
        }

        /// <summary>
        /// True if extra column 1 is enabled.
        /// </summary>
        public bool ShowExtraColumn1
        {
            // Stored independently of ShowExtraColumn2; either column can be enabled alone.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return JSLWFZu3yc; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { JSLWFZu3yc = value; }
        }

        /// <summary>
        /// True if extra column 2 is enabled.
        /// </summary>
        public bool ShowExtraColumn2
        {
            // Stored independently of ShowExtraColumn1; either column can be enabled alone.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return UxtWwWqocf; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { UxtWwWqocf = value; }
        }

        /// <summary>
        /// True if the extra columns are on the right.
        /// If false then the columns are  shown on the left.
        /// </summary>
        public bool ShowExtraColumnsOnTheRight
        {
            // A single side applies to both extra columns; they cannot be split across sides.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return vN0WgD97pe; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { vN0WgD97pe = value; }
        }

        public float HighlightPathInflate
        {
            // This float is separate from TaskHighlightPathInflate, which holds its own value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return yc3WDkxZII; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { yc3WDkxZII = value; }
        }

        public Color HighlightColor
        {
            // Color is a struct, so callers get a copy and cannot change the stored colour through
            // it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return PFsWz07yeq; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { PFsWz07yeq = value; }
        }

        public float SelectionPathInflate
        {
            // This float is separate from TaskSelectionPathInflate.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return YEb9u1r4o1; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { YEb9u1r4o1 = value; }
        }

        public Color SelectionColor
        {
            // Color is a struct, so the getter returns a copy.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return OJY9vdLNZU; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { OJY9vdLNZU = value; }
        }

        public int SelectionOpacity
        {
            // Stored as an int with no range check; any scaling or clamping happens in the caller.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return BHV9b2wVW5; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { BHV9b2wVW5 = value; }
        }

        /// <summary>
        /// Box from Gantt selection inflate size
        /// </summary>
        public float TaskHighlightPathInflate
        {
            // Task-level counterpart of HighlightPathInflate, kept as a separate value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return vvI9JFHXBy; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { vvI9JFHXBy = value; }
        }

        /// <summary>
        /// Box from Gantt selection inflate size
        /// </summary>
        public float TaskSelectionPathInflate
        {
            // Task-level counterpart of SelectionPathInflate, kept as a separate value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ddq9NTLRql; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { ddq9NTLRql = value; }
        }

        public Color TimeMarkerColor
        {
            // Color is a struct, so the getter returns a copy.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return s689SN8nF6; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { s689SN8nF6 = value; }
        }

        public Color EmptyAutoRangeColor
        {
            // Color is a struct, so the getter returns a copy.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Q9Y9hOSCZl; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { Q9Y9hOSCZl = value; }
        }

        /// <summary>
        /// Color, width and opacity for padding are three separate values that are not checked
        /// against each other.
        /// </summary>
        public Color PaddingColor {
            // Color is a struct, so the getter returns a copy.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return oFx9sFWYo0; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { oFx9sFWYo0 = value; }
        }

        /// <summary>
        /// The expression-bodied accessors here behave the same as the block-bodied ones above.
        /// </summary>
        public float PaddingWidth {
            // Stored as a float with no range check.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => cbB9Pf9ah5;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set => cbB9Pf9ah5 = value;
        }

        /// <summary>
        /// Stored as an int with no range check, like SelectionOpacity.
        /// </summary>
        public int PaddingOpacity {
            // Returned exactly as stored.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => V3J9Q7Wik8;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set => V3J9Q7Wik8 = value;
        }
        /// <summary>
        /// A single size applies to both OutsideLeftMarker and OutsideRightMarker.
        /// </summary>
        public float OutsideMarkerSize {
            // Stored as a float with no range check.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => FJG9eybcHP;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set => FJG9eybcHP = value;
        }

        /// <summary>
        /// The left and right markers are set independently, so each side can use a different
        /// style.
        /// </summary>
        public MarkerStyleEnum OutsideLeftMarker {
            // Returned exactly as stored.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => pvk9E7ZtAK;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set => pvk9E7ZtAK = value;
        }

        /// <summary>
        /// Set independently of OutsideLeftMarker.
        /// </summary>
        public MarkerStyleEnum OutsideRightMarker {
            // Returned exactly as stored.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => eRX9ZSKdA9; 
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set => eRX9ZSKdA9 = value;
        }
        #endregion
    }
}
