/*
 * Binds a chart policy's timeline header settings to the controls laid out in the designer part
 * and writes each edit straight back to that policy. SetControls copies the current state into the
 * controls: per-row visibility, separators, zebra shading, label formats and back colors for the
 * day, week, month, quarter and year rows, plus the header color, the period zebra colors, weekend
 * highlighting and the date range. Every event handler first checks the shared init flag and
 * returns while it is set. Handlers that update other controls set init around those writes, so
 * the handlers those writes trigger do not write back to the policy. Each handler that changes the
 * policy ends by calling OnChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenreTra;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using NewGantt.WinUI;

namespace NewGantt.WinUI
{
    public partial class _ucTimelinesAreaSettingsFull : GanttUserControlBase
    {
        /// <summary>
        /// The calendar button's visibility is the only state behind this property; DefaultValue
        /// lets the designer skip serializing it when false. As with any WinForms control, the
        /// getter can return false while the control's parent is hidden, even after the property
        /// was set to true.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowCalendarButton {
            get { return uxCalendar.Visible; }
            set { uxCalendar.Visible = value; }
        }

        /// <summary>
        /// These row accessors look the row up in chartPolicy.TimelinesHeader on every read and
        /// keep no copy, so they always reflect the policy currently assigned.
        /// </summary>
        private TimelinesHeaderRow days { get { return chartPolicy.TimelinesHeader[IntervalType.Day];} }
        private TimelinesHeaderRow weeks { get { return chartPolicy.TimelinesHeader[IntervalType.Week]; } }
        private TimelinesHeaderRow months { get { return chartPolicy.TimelinesHeader[IntervalType.Month]; } }
        private TimelinesHeaderRow quarters { get { return chartPolicy.TimelinesHeader[IntervalType.Quarter]; } }
        private TimelinesHeaderRow years { get { return chartPolicy.TimelinesHeader[IntervalType.Year]; } }
		
        /// <summary>
        /// Only builds the controls; they get their values later, when SetControls runs.
        /// </summary>
        public _ucTimelinesAreaSettingsFull()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies every setting from chartPolicy into the controls; the event handlers below then
        /// carry edits back the other way.
        /// </summary>
        protected override void SetControls()
        {
            // Both date pickers share the header's first day of the week and week-numbering rule,
            // so their drop-down calendars number weeks the same way the timeline header does.
            uxStartDate.Properties.FirstDayOfWeek = uxEndDate.Properties.FirstDayOfWeek = chartPolicy.TimelinesHeader.FirstDayOfTheWeek;
            // This cast converts one enum to the other by its numeric value, so it depends on the
            // two enums having matching member values.
            uxStartDate.Properties.WeekNumberRule = uxEndDate.Properties.WeekNumberRule = (DevExpress.XtraEditors.Controls.WeekNumberRule)chartPolicy.TimelinesHeader.WeekNumberRule;

            uxDaysShow.Checked = days.Visible;
            uxWeeksShow.Checked = weeks.Visible;
            uxMonthShow.Checked = months.Visible;
            uxQuartersShow.Checked = quarters.Visible;
            uxYearsShow.Checked = years.Visible;

            uxDaysSep.Checked = days.ShowSeparators;
            uxWeeksSep.Checked = weeks.ShowSeparators;
            uxMonthSep.Checked = months.ShowSeparators;
            uxQuartersSep.Checked = quarters.ShowSeparators;
            uxYearsSep.Checked = years.ShowSeparators;

            // The Shade check boxes map to each row's ShowZebraShading flag, not to its colors.
            uxDaysShade.Checked = days.ShowZebraShading;
            uxWeeksShade.Checked = weeks.ShowZebraShading;
            uxMonthShade.Checked = months.ShowZebraShading;
            uxQuartersShade.Checked = quarters.ShowZebraShading;
            uxYearsShade.Checked = years.ShowZebraShading;

            // Each format box is rebuilt from the formats its row reports as available, and the
            // row's current FormatString is then selected.
            FillFormatComboBox(days.GetAvailableFormats(), days, cmbFormatDays);
            FillFormatComboBox(weeks.GetAvailableFormats(), weeks, cmbFormatWeeks);
            FillFormatComboBox(months.GetAvailableFormats(), months, cmbFormatMonths);
            FillFormatComboBox(quarters.GetAvailableFormats(), quarters, cmbFormatQuarters);
            FillFormatComboBox(years.GetAvailableFormats(), years, cmbFormatYears);

            uxHightlightWeekends.Checked = chartPolicy.TimelinesHeader.HightlightWeekends;

            // Each Auto box is the inverse of BackColorIsCustom: checked means the row does not
            // use a custom back color. The picker still receives the row's BackColor in both
            // cases.
            uxDaysColor.Color = days.Appearance.BackColor;
            uxDaysColorAuto.Checked = !days.Appearance.BackColorIsCustom;
            uxWeeksColor.Color = weeks.Appearance.BackColor;
            uxWeeksColorAuto.Checked = !weeks.Appearance.BackColorIsCustom;
            uxMonthsColor.Color = months.Appearance.BackColor;
            uxMonthsColorAuto.Checked = !months.Appearance.BackColorIsCustom;
            uxQuartersColor.Color = quarters.Appearance.BackColor;
            uxQuartersColorAuto.Checked = !quarters.Appearance.BackColorIsCustom;
            uxYearsColor.Color = years.Appearance.BackColor;
            uxYearsColorAuto.Checked = !years.Appearance.BackColorIsCustom;

            uxHeaderColor.Color = chartPolicy.TimelinesHeader.Appearance.BackColor;
            uxHeaderColorAuto.Checked = !chartPolicy.TimelinesHeader.Appearance.BackColorIsCustom;

            // The gridline controls read the PeriodZebra appearance's border color and its
            // IsBorderColorCustom flag; the zebra controls below read the same appearance's back
            // color.
            Appearance a = chartPolicy.StyleController.Appearances.PeriodZebra;
            uxGridlinesColor.Color = a.BorderColor;
            uxGridlinesColorAuto.Checked = !a.IsBorderColorCustom;

            a = chartPolicy.StyleController.Appearances.PeriodZebra;
            uxZebraColor.Color = a.BackColor;
            uxZebraColorAuto.Checked = !a.BackColorIsCustom;

            // The radio group's value is the DateRangeIsManual boolean, so the radio items' values
            // must be booleans for this assignment to select one and for the cast in
            // uxAutoDateRange_SelectedIndexChanged to succeed.
            uxAutoDateRange.EditValue = chartPolicy.TimelinesHeader.DateRangeIsManual;
            uxStartDate.EditValue = chartPolicy.TimelinesHeader.Range.StartDate;
            uxEndDate.EditValue = chartPolicy.TimelinesHeader.Range.EndDate;
        }

        /// <summary>
        /// Fills cmbBox with one item per format string. The caption is the range start date
        /// formatted by the row plus the raw format in parentheses; the item value is the format
        /// string itself. For example, if row.Format returns "Q1" for format "q", the item reads
        /// "Q1 (q)" and stores "q". The old items are cleared first, so calling this again does not
        /// duplicate entries.
        /// </summary>
        private void FillFormatComboBox(string[] formats, TimelinesHeaderRow row, ImageComboBoxEdit cmbBox)
        {
            cmbBox.Properties.Items.Clear();
            foreach (string format in formats)
            {
                string s = string.Format("{0} ({1})", row.Format(chartPolicy.TimelinesHeader.Range.StartDate, format), format);
                cmbBox.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(s, format));
            }
            // Selects the item whose value equals the row's current format string.
            cmbBox.EditValue = row.FormatString;
        }

        #region Events

        /// <summary>
        /// The Show, Sep and Shade handlers that follow all work the same way: skip while init is
        /// set, copy the check box state onto the matching row's property, then call OnChanged.
        /// </summary>
        private void uxDaysShow_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Day].Visible = uxDaysShow.Checked;
            OnChanged();
        }

        private void uxWeeksShow_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Week].Visible = uxWeeksShow.Checked;
            OnChanged();
        }

        private void uxMonthShow_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Month].Visible = uxMonthShow.Checked;
            OnChanged();
        }

        private void uxQuartersShow_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Quarter].Visible = uxQuartersShow.Checked;
            OnChanged();
        }

        private void uxYearsShow_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Year].Visible = uxYearsShow.Checked;
            OnChanged();
        }

        private void uxDaysSep_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Day].ShowSeparators = uxDaysSep.Checked;
            OnChanged();
        }

        private void uxWeeksSep_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Week].ShowSeparators= uxWeeksSep.Checked;
            OnChanged();
        }

        private void uxMonthSep_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Month].ShowSeparators = uxMonthSep.Checked;
            OnChanged();
        }

        private void uxQuartersSep_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Quarter].ShowSeparators = uxQuartersSep.Checked;
            OnChanged();
        }

        private void uxYearsSep_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Year].ShowSeparators = uxYearsSep.Checked;
            OnChanged();
        }

        private void uxDaysShade_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Day].ShowZebraShading = uxDaysShade.Checked;
            OnChanged();
        }

        private void uxWeeksShade_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Week].ShowZebraShading = uxWeeksShade.Checked;
            OnChanged();
        }

        private void uxMonthShade_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Month].ShowZebraShading = uxMonthShade.Checked;
            OnChanged();
        }

        private void uxQuartersShade_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Quarter].ShowZebraShading = uxQuartersShade.Checked;
            OnChanged();
        }

        private void uxYearsShade_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Year].ShowZebraShading = uxYearsShade.Checked;
            OnChanged();
        }

        /// <summary>
        /// The format handlers store the selected item's value, which FillFormatComboBox set to the
        /// format string; a null EditValue passes through the cast as null.
        /// </summary>
        private void cmbFormatDays_EditValueChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Day].FormatString = (string)cmbFormatDays.EditValue;
            OnChanged();
        }

        private void cmbFormatWeeks_EditValueChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Week].FormatString = (string)cmbFormatWeeks.EditValue;
            OnChanged();
        }

        private void cmbFormatMonths_EditValueChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Month].FormatString = (string)cmbFormatMonths.EditValue;
            OnChanged();
        }

        private void cmbFormatQuarters_EditValueChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Quarter].FormatString = (string)cmbFormatQuarters.EditValue;
            OnChanged();
        }

        private void cmbFormatYears_EditValueChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader[IntervalType.Year].FormatString = (string)cmbFormatYears.EditValue;
            OnChanged();
        }

        private void uxHightlightWeekends_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader.HightlightWeekends = uxHightlightWeekends.Checked;
            OnChanged();
        }

        /// <summary>
        /// Setting the header back color also unchecks the header's Auto box, because a picked
        /// color counts as custom. Each row picker is then refreshed from its row's Appearance, so
        /// they show whatever the rows report after the header change. init covers all these writes
        /// so the refreshes do not re-enter the row handlers and overwrite the row colors.
        /// </summary>
        private void uxHeaderColor_ValueChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            init = true;
            chartPolicy.TimelinesHeader.Appearance.BackColor = uxHeaderColor.Color;
            uxHeaderColorAuto.Checked = false;

            uxDaysColor.Color = days.Appearance.BackColor;
            uxWeeksColor.Color = weeks.Appearance.BackColor;
            uxMonthsColor.Color = months.Appearance.BackColor;
            uxQuartersColor.Color = quarters.Appearance.BackColor;
            uxYearsColor.Color = years.Appearance.BackColor;
            init = false;

            OnChanged();
        }

        private void uxHeaderColorAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            // The policy is updated before init is raised, so the color read back on the next
            // lines is the one the header reports under the new custom flag.
            chartPolicy.TimelinesHeader.Appearance.BackColorIsCustom = !uxHeaderColorAuto.Checked;
            init = true;
            // Switching back to Auto can change the effective header and row colors, so all six
            // pickers are refreshed from the policy.
            uxHeaderColor.Color = chartPolicy.TimelinesHeader.Appearance.BackColor;
            uxDaysColor.Color = days.Appearance.BackColor;
            uxWeeksColor.Color = weeks.Appearance.BackColor;
            uxMonthsColor.Color = months.Appearance.BackColor;
            uxQuartersColor.Color = quarters.Appearance.BackColor;
            uxYearsColor.Color = years.Appearance.BackColor;
            init = false;
            OnChanged();
        }

        /// <summary>
        /// Same pattern as the header color: store the picked gridline color as PeriodZebra's
        /// border color, then uncheck the gridline Auto box while init stops that change from
        /// reaching uxColorSeparatorAuto_CheckedChanged.
        /// </summary>
        private void uxColorSeparator_ValueChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            init = true;
            chartPolicy.StyleController.Appearances.PeriodZebra.BorderColor = uxGridlinesColor.Color;
            uxGridlinesColorAuto.Checked = false;
            init = false;
            OnChanged();
        }

        /// <summary>
        /// After the custom flag is flipped, the border color is read back into the picker, so
        /// turning Auto on shows the color the appearance now reports.
        /// </summary>
        private void uxColorSeparatorAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.StyleController.Appearances.PeriodZebra.IsBorderColorCustom = !uxGridlinesColorAuto.Checked;
            init = true;
            uxGridlinesColor.Color = chartPolicy.StyleController.Appearances.PeriodZebra.BorderColor;
            init = false;
            OnChanged();
        }

        /// <summary>
        /// Stores the picked zebra color as PeriodZebra's back color and unchecks the zebra Auto
        /// box, with init set so that uncheck does not run its handler.
        /// </summary>
        private void uxColorZebra_ValueChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            init = true;
            chartPolicy.StyleController.Appearances.PeriodZebra.BackColor = uxZebraColor.Color;
            uxZebraColorAuto.Checked = false;
            init = false;
            OnChanged();
        }

        /// <summary>
        /// Mirrors the gridline Auto handler but works on PeriodZebra's back color and its
        /// BackColorIsCustom flag.
        /// </summary>
        private void uxColorZebraAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.StyleController.Appearances.PeriodZebra.BackColorIsCustom = !uxZebraColorAuto.Checked;
            init = true;
            uxZebraColor.Color = chartPolicy.StyleController.Appearances.PeriodZebra.BackColor;
            init = false;
            OnChanged();
        }

        /// <summary>
        /// Each row color picker and Auto box pair calls ColorOrAutoChanged; the last argument says
        /// which of the two raised the event.
        /// </summary>
        private void uxDaysColor_ValueChanged(object sender, EventArgs e)
        {
            ColorOrAutoChanged(days, uxDaysColor, uxDaysColorAuto, false);
        }

        private void uxDaysColorAuto_CheckedChanged(object sender, EventArgs e)
        {
            ColorOrAutoChanged(days, uxDaysColor, uxDaysColorAuto, true);
        }

        private void uxWeeksColor_ValueChanged(object sender, EventArgs e)
        {
            ColorOrAutoChanged(weeks, uxWeeksColor, uxWeeksColorAuto, false);
        }

        private void uxWeeksColorAuto_CheckedChanged(object sender, EventArgs e)
        {
            ColorOrAutoChanged(weeks, uxWeeksColor, uxWeeksColorAuto, true);
        }

        private void uxMonthsColor_ValueChanged(object sender, EventArgs e)
        {
            ColorOrAutoChanged(months, uxMonthsColor, uxMonthsColorAuto, false);
        }

        private void uxMonthsColorAuto_CheckedChanged(object sender, EventArgs e)
        {
            ColorOrAutoChanged(months, uxMonthsColor, uxMonthsColorAuto, true);
        }

        private void uxQuartersColor_ValueChanged(object sender, EventArgs e)
        {
            ColorOrAutoChanged(quarters, uxQuartersColor, uxQuartersColorAuto, false);
        }

        private void uxQuartersColorAuto_CheckedChanged(object sender, EventArgs e)
        {
            ColorOrAutoChanged(quarters, uxQuartersColor, uxQuartersColorAuto, true);
        }

        private void uxYearsColor_ValueChanged(object sender, EventArgs e)
        {
            ColorOrAutoChanged(years, uxYearsColor, uxYearsColorAuto, false);
        }

        private void uxYearsColorAuto_CheckedChanged(object sender, EventArgs e)
        {
            ColorOrAutoChanged(years, uxYearsColor, uxYearsColorAuto, true);
        }

        /// <summary>
        /// Keeps one row's color picker and Auto box consistent with the row's Appearance. For
        /// example, picking a color for days calls this with auto false: the row's BackColor
        /// becomes the picked color and the Auto box is unchecked, with init set so the uncheck
        /// does not call back in with auto true. Ticking Auto calls it with auto true:
        /// BackColorIsCustom becomes false and the picker shows the color the row now reports. The
        /// init check at the top also ignores picker writes made by SetControls or the header
        /// handlers.
        /// </summary>
        private void ColorOrAutoChanged(TimelinesHeaderRow row, ColorComboBox uxColor, CheckEdit uxColorAuto, bool auto)
        {
            if (init)
                return;

            init = true;
            if (auto)
            {
                row.Appearance.BackColorIsCustom = !uxColorAuto.Checked;
                uxColor.Color = row.Appearance.BackColor;
            }
            else
            {
                row.Appearance.BackColor = uxColor.Color;
                uxColorAuto.Checked = false;
            }
            init = false;
            OnChanged();
        }

        /// <summary>
        /// Stores the radio group's boolean as DateRangeIsManual. When the range becomes automatic,
        /// FitHeaderToData recomputes the range from the data and both date pickers are refreshed
        /// from it; init keeps those picker updates from running the date handlers, which would set
        /// the range back to manual.
        /// </summary>
        private void uxAutoDateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            chartPolicy.TimelinesHeader.DateRangeIsManual = (bool)uxAutoDateRange.EditValue;
            if (!chartPolicy.TimelinesHeader.DateRangeIsManual)
            {
                init = true;
                chartPolicy.FitHeaderToData();
                uxStartDate.EditValue = chartPolicy.TimelinesHeader.Range.StartDate;
                uxEndDate.EditValue = chartPolicy.TimelinesHeader.Range.EndDate;
                init = false;
            }
            // When the range becomes manual, the pickers keep showing the current range, which
            // stays unchanged until the user edits it.
            OnChanged();
        }

        /// <summary>
        /// Rebuilds the range from both pickers, so editing the start date also takes in the end
        /// picker's current value. Any manual date edit switches the range to manual and selects
        /// the manual radio item, with init set so the radio change does not run its own handler.
        /// </summary>
        private void uxDateFrom_EditValueChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            init = true;
            chartPolicy.TimelinesHeader.Range = new DateRange(this.uxStartDate.DateTime, this.uxEndDate.DateTime);
            chartPolicy.TimelinesHeader.DateRangeIsManual = true;
            uxAutoDateRange.EditValue = true;
            init = false;
            OnChanged();
        }

        /// <summary>
        /// Same as uxDateFrom_EditValueChanged, only triggered by the end picker; both build the
        /// range from both pickers in the same order.
        /// </summary>
        private void uxDateTo_EditValueChanged(object sender, EventArgs e)
        {
            if (init)
                return;

            init = true;
            chartPolicy.TimelinesHeader.Range = new DateRange(this.uxStartDate.DateTime, this.uxEndDate.DateTime);
            chartPolicy.TimelinesHeader.DateRangeIsManual = true;
            uxAutoDateRange.EditValue = true;
            init = false;
            OnChanged();
        }

        /// <summary>
        /// Raised just before the calendar dialog opens, so subscribers can act before the modal
        /// dialog takes focus.
        /// </summary>
        public event EventHandler<EventArgs> ShowingCalendar = null;

        private void uxCalendar_Click(object sender, EventArgs e)
        {
            ShowCalendar();
        }

        /// <summary>
        /// Opens CalendarForm with the header's week settings and current range. Only an OK result
        /// changes anything: the chosen range is stored as manual, and the radio group and both
        /// pickers are updated with init set so their handlers do not run. Any other result leaves
        /// the policy and the controls as they were and skips OnChanged.
        /// </summary>
        private void ShowCalendar()
        {
            if (ShowingCalendar != null)
                ShowingCalendar(this, new EventArgs());

            CalendarForm frm = new CalendarForm(chartPolicy.TimelinesHeader.FirstDayOfTheWeek, chartPolicy.TimelinesHeader.WeekNumberRule);
            frm.DateRange = chartPolicy.TimelinesHeader.Range;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                init = true;
                chartPolicy.TimelinesHeader.Range = frm.DateRange;
                chartPolicy.TimelinesHeader.DateRangeIsManual = true;
                uxAutoDateRange.EditValue = true;
                // The pickers are filled from the header's Range after the assignment rather than
                // from frm.DateRange, so they show the range the header ended up holding.
                uxStartDate.EditValue = chartPolicy.TimelinesHeader.Range.StartDate;
                uxEndDate.EditValue = chartPolicy.TimelinesHeader.Range.EndDate;
                init = false;
                OnChanged();
            }
        }

        #endregion
    }
}
