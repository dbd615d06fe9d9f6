/*
 * Exposes the chart styling and date display values held in Settings fields. Outside code can only
 * read them, while Settings and its derived classes change them through protected setters. Each
 * accessor passes straight through to a backing field declared in another part of the partial
 * class, with no validation, clamping or change notification. Most options come in pairs, a
 * primary one and an "Alt" one, for process bars, plain bars, milestones, datelines and brackets.
 * The fields must be filled before readers rely on them, because nothing here computes a default
 * on demand.
 */
namespace Wizard2004 {
    using NewGantt;
    using System.Drawing.Drawing2D;

    public partial class Settings {
        /// <summary>
        /// Stored alongside the explicit format values below. No accessor here makes this flag
        /// override them, so the reader decides between system settings and DateFormatString,
        /// DateCultureID or DateFormatPattern.
        /// </summary>
        public bool UseSystemDateSettings {
            get { return this.useSystemDateSettings; }
            protected set { this.useSystemDateSettings = value; }
        }

        /// <summary>
        /// Returned without any check. A caller that passes it to a date formatting method gets
        /// whatever exception that method raises for an invalid pattern.
        /// </summary>
        public string DateFormatString {
            get { return this.dateFormatString; }
            protected set { this.dateFormatString = value; }
        }

        /// <summary>
        /// Kept as an int rather than a CultureInfo, so callers build the culture themselves.
        /// Nothing here checks that the number names a known culture.
        /// </summary>
        public int DateCultureID {
            get { return this.dateCultureID; }
            protected set { this.dateCultureID = value; }
        }

        public DatePatternEnum DateFormatPattern {
            get { return this.dateFormatPattern; }
            protected set { this.dateFormatPattern = value; }
        }

        /// <summary>
        /// A single value with no Alt counterpart, unlike the per-group tip widths further down.
        /// </summary>
        public float TipsDistance {
            get { return this.tipsDistance; }
            protected set { this.tipsDistance = value; }
        }

        /// <summary>
        /// Starts the primary process group: height, two tip flags, border style and width, two
        /// markers and tip width. These seven mirror the Alt process group and both bar groups one
        /// for one, so keeping the four groups parallel means adding any new option to each of
        /// them.
        /// </summary>
        public float ProcessHeight {
            get { return this.processHeight; }
            protected set { this.processHeight = value; }
        }

        public bool ProcessShowStartTip {
            get { return this.processShowStartTip; }
            protected set { this.processShowStartTip = value; }
        }

        public bool ProcessShowEndTip {
            get { return this.processShowEndTip; }
            protected set { this.processShowEndTip = value; }
        }

        public BorderDashStyle ProcessBorderStyle {
            get { return this.processBorderStyle; }
            protected set { this.processBorderStyle = value; }
        }

        /// <summary>
        /// A float with no lower bound enforced, so a zero or negative width is handed unchanged to
        /// whatever draws the border.
        /// </summary>
        public float ProcessBorderWidth {
            get { return this.processBorderWidth; }
            protected set { this.processBorderWidth = value; }
        }

        /// <summary>
        /// Start and end markers are separate fields, so the two ends can have different shapes.
        /// The start and end tip flags are also separate, and nothing here ties a marker to its tip
        /// flag.
        /// </summary>
        public MarkerStyleEnum ProcessStartMarker {
            get { return this.processStartMarker; }
            protected set { this.processStartMarker = value; }
        }

        public MarkerStyleEnum ProcessEndMarker {
            get { return this.processEndMarker; }
            protected set { this.processEndMarker = value; }
        }

        public float ProcessTipWidth {
            get { return this.processTipWidth; }
            protected set { this.processTipWidth = value; }
        }

        /// <summary>
        /// Alt process values are read separately from the primary ones. Changing a primary
        /// property never changes its Alt twin, because each has its own backing field.
        /// </summary>
        public float ProcessAltHeight {
            get { return this.processAltHeight; }
            protected set { this.processAltHeight = value; }
        }

        public bool ProcessAltShowStartTip {
            get { return this.processAltShowStartTip; }
            protected set { this.processAltShowStartTip = value; }
        }

        public bool ProcessAltShowEndTip {
            get { return this.processAltShowEndTip; }
            protected set { this.processAltShowEndTip = value; }
        }

        public BorderDashStyle ProcessAltBorderStyle {
            get { return this.processAltBorderStyle; }
            protected set { this.processAltBorderStyle = value; }
        }

        public float ProcessAltBorderWidth {
            get { return this.processAltBorderWidth; }
            protected set { this.processAltBorderWidth = value; }
        }

        public MarkerStyleEnum ProcessAltStartMarker {
            get { return this.processAltStartMarker; }
            protected set { this.processAltStartMarker = value; }
        }

        public MarkerStyleEnum ProcessAltEndMarker {
            get { return this.processAltEndMarker; }
            protected set { this.processAltEndMarker = value; }
        }

        public float ProcessAltTipWidth {
            get { return this.processAltTipWidth; }
            protected set { this.processAltTipWidth = value; }
        }

        /// <summary>
        /// The bar group repeats the process group's seven options, with its own storage.
        /// </summary>
        public float BarHeight {
            get { return this.barHeight; }
            protected set { this.barHeight = value; }
        }

        public bool BarShowStartTip {
            get { return this.barShowStartTip; }
            protected set { this.barShowStartTip = value; }
        }

        public bool BarShowEndTip {
            get { return this.barShowEndTip; }
            protected set { this.barShowEndTip = value; }
        }

        public BorderDashStyle BarBorderStyle {
            get { return this.barBorderStyle; }
            protected set { this.barBorderStyle = value; }
        }

        public float BarBorderWidth {
            get { return this.barBorderWidth; }
            protected set { this.barBorderWidth = value; }
        }

        public MarkerStyleEnum BarStartMarker {
            get { return this.barStartMarker; }
            protected set { this.barStartMarker = value; }
        }

        public MarkerStyleEnum BarEndMarker {
            get { return this.barEndMarker; }
            protected set { this.barEndMarker = value; }
        }

        public float BarTipWidth {
            get { return this.barTipWidth; }
            protected set { this.barTipWidth = value; }
        }

        /// <summary>
        /// The Alt bar group mirrors the primary bar group field for field.
        /// </summary>
        public float BarAltHeight {
            get { return this.barAltHeight; }
            protected set { this.barAltHeight = value; }
        }

        public bool BarAltShowStartTip {
            get { return this.barAltShowStartTip; }
            protected set { this.barAltShowStartTip = value; }
        }

        public bool BarAltShowEndTip {
            get { return this.barAltShowEndTip; }
            protected set { this.barAltShowEndTip = value; }
        }

        public BorderDashStyle BarAltBorderStyle {
            get { return this.barAltBorderStyle; }
            protected set { this.barAltBorderStyle = value; }
        }

        public float BarAltBorderWidth {
            get { return this.barAltBorderWidth; }
            protected set { this.barAltBorderWidth = value; }
        }

        public MarkerStyleEnum BarAltStartMarker {
            get { return this.barAltStartMarker; }
            protected set { this.barAltStartMarker = value; }
        }

        public MarkerStyleEnum BarAltEndMarker {
            get { return this.barAltEndMarker; }
            protected set { this.barAltEndMarker = value; }
        }

        public float BarAltTipWidth {
            get { return this.barAltTipWidth; }
            protected set { this.barAltTipWidth = value; }
        }

        /// <summary>
        /// Milestones have only a marker size and a marker shape, with no border or tip options.
        /// The backing field is _milestoneMarkerSize, which has an underscore prefix unlike most of
        /// its neighbours.
        /// </summary>
        public float MilestoneMarkerSize {
            get { return this._milestoneMarkerSize; }
            protected set { this._milestoneMarkerSize = value; }
        }

        public MarkerStyleEnum MilestoneMarker {
            get { return this.milestoneMarker; }
            protected set { this.milestoneMarker = value; }
        }

        public float MilestoneAltMarkerSize {
            get { return this.milestoneAltMarkerSize; }
            protected set { this.milestoneAltMarkerSize = value; }
        }

        public MarkerStyleEnum MilestoneAltMarker {
            get { return this.milestoneAltMarker; }
            protected set { this.milestoneAltMarker = value; }
        }

        /// <summary>
        /// The dateline group uses top and bottom markers instead of start and end. One size covers
        /// both ends.
        /// </summary>
        public float DatelineMarkerSize {
            get { return this.datelineMarkerSize; }
            protected set { this.datelineMarkerSize = value; }
        }

        public MarkerStyleEnum DatelineTopMarker {
            get { return this.datelineTopMarker; }
            protected set { this.datelineTopMarker = value; }
        }

        public MarkerStyleEnum DatelineBottomMarker {
            get { return this.datelineBottomMarker; }
            protected set { this.datelineBottomMarker = value; }
        }

        /// <summary>
        /// Typed as the GDI+ DashStyle, so it can be assigned directly to a Pen's DashStyle. The
        /// process and bar groups use BorderDashStyle instead.
        /// </summary>
        public DashStyle DatelineDashStyle {
            get { return this.datelineDashStyle; }
            protected set { this.datelineDashStyle = value; }
        }

        public float DatelineWidth {
            get { return this.datelineWidth; }
            protected set { this.datelineWidth = value; }
        }

        /// <summary>
        /// The Alt dateline group repeats all five primary dateline options with separate fields.
        /// </summary>
        public float DatelineAltMarkerSize {
            get { return this.datelineAltMarkerSize; }
            protected set { this.datelineAltMarkerSize = value; }
        }

        public MarkerStyleEnum DatelineAltTopMarker {
            get { return this.datelineAltTopMarker; }
            protected set { this.datelineAltTopMarker = value; }
        }

        public MarkerStyleEnum DatelineAltBottomMarker {
            get { return this.datelineAltBottomMarker; }
            protected set { this.datelineAltBottomMarker = value; }
        }

        public DashStyle DatelineAltDashStyle {
            get { return this.datelineAltDashStyle; }
            protected set { this.datelineAltDashStyle = value; }
        }

        public float DatelineAltWidth {
            get { return this.datelineAltWidth; }
            protected set { this.datelineAltWidth = value; }
        }

        /// <summary>
        /// Like MilestoneMarkerSize, this is backed by an underscore-prefixed field,
        /// _bracketLineWidth. BracketDashStyle also uses one, but the other bracket fields do not.
        /// </summary>
        public float BracketLineWidth {
            get { return this._bracketLineWidth; }
            protected set { this._bracketLineWidth = value; }
        }

        public float BracketMarkerSize {
            get { return this.bracketMarkerSize; }
            protected set { this.bracketMarkerSize = value; }
        }

        public DashStyle BracketDashStyle {
            get { return this._bracketDashStyle; }
            protected set { this._bracketDashStyle = value; }
        }

        /// <summary>
        /// A single flag with no Alt counterpart. The Alt bracket group has only line width, marker
        /// size and dash style.
        /// </summary>
        public bool BracketIsUp {
            get { return this.bracketIsUp; }
            protected set { this.bracketIsUp = value; }
        }

        public float BracketAltLineWidth {
            get { return this.bracketAltLineWidth; }
            protected set { this.bracketAltLineWidth = value; }
        }

        public float BracketAltMarkerSize {
            get { return this.bracketAltMarkerSize; }
            protected set { this.bracketAltMarkerSize = value; }
        }

        /// <summary>
        /// Like the other dash styles here, this holds only the enum value. In GDI+,
        /// DashStyle.Custom takes its pattern from Pen.DashPattern, which these properties do not
        /// carry.
        /// </summary>
        public DashStyle BracketAltDashStyle {
            get { return this.bracketAltDashStyle; }
            protected set { this.bracketAltDashStyle = value; }
        }
    }
}
