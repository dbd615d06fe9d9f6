/*
 * Binds a panel of DevExpress editors to the chart policy's timeline header. SetControls copies
 * the five header rows (year, quarter, month, week, day), the weekend highlight, the PeriodZebra
 * gridline and zebra colors and the date range into the controls. Each event handler then writes
 * one value back into chartPolicy and calls OnChanged. The inherited init flag makes every handler
 * return early, so code can update paired controls without feeding back: a color picker and its
 * Auto box, the date editors and the manual/auto radio. Two calendar buttons open CalendarForm
 * dialogs whose results apply only on OK, and the Show* properties hide groups of controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace NewGantt.WinUI
{
    /// <summary>
    /// Settings panel for the timeline header. SetControls loads every control from chartPolicy,
    /// and each handler writes one setting back and raises OnChanged.
    /// </summary>
    public class _ucTimelinesAreaSettings : GanttUserControlBase
    {
        #region Designer part

        /// <summary>
        /// Only builds the controls and attaches their handlers; no chart values are in the
        /// controls until SetControls runs.
        /// </summary>
        public _ucTimelinesAreaSettings()
        {
            // All CheckedChanged, EditValueChanged, ValueChanged and Click handlers are attached
            // in here, so any later programmatic change to a control already reaches its handler
            // unless init is set.
            InitializeComponent();
        }

        /// <summary>
        /// Getter and setter both go through uxCalendar.Visible, so the value lives on the button
        /// itself.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool ShowCalendarButton
        {
            // A WinForms Visible getter also returns false while any parent is hidden, so reading
            // this before the panel is on screen can report false even after it was set to true.
            get { return uxCalendar.Visible; }
            set { uxCalendar.Visible = value; }
        }

        /// <summary>
        /// All six color controls are shown or hidden together. The getter reads only
        /// uxGridlinesLabel, so this holds only as long as the setter is the sole writer.
        /// </summary>
        public bool ShowColorsOption
        {
            // Like ShowCalendarButton, this reads the live Visible value, so it also reports false
            // while the panel or a parent is hidden.
            get { return uxGridlinesLabel.Visible; }
            set
            {
                // The chained assignment hands the same value to each control, right to left, so
                // the labels, both pickers and both Auto boxes can never disagree after this
                // setter runs.
                uxGridlinesLabel.Visible = 
                    uxGridlinesColor.Visible = 
                    uxGridlinesColorAuto.Visible = 
                    uxZebraLabel.Visible = 
                    uxZebraColor.Visible = 
                    uxZebraColorAuto.Visible = value;
            }
        }

        /// <summary>
        /// Hiding uxDateRangeGroup also hides everything inside tableLayoutPanel1: the radio, both
        /// date editors and both calendar buttons.
        /// </summary>
        public bool ShowDateRangeOption
        {
            get { return uxDateRangeGroup.Visible; }
            set { uxDateRangeGroup.Visible = value; }
        }

        /// <summary>
        /// Weekend, separator and shading controls are toggled as one group. The getter reports
        /// uxWeekendsLabel alone.
        /// </summary>
        public bool ShowSeparatorsOption
        {
            get { return uxWeekendsLabel.Visible; }
            set
            {
                // The group includes the row-0 column labels uxHeaderSep and uxHeaderShade and the
                // weekend checkbox, but not the per-row Show checkboxes or the format combos.
                uxWeekendsLabel.Visible = 
                    uxHightlightWeekends.Visible = 
                    uxHeaderSep.Visible =
                    uxYearsSep.Visible =
                    uxQuartersSep.Visible =
                    uxMonthSep.Visible =
                    uxWeeksSep.Visible =
                    uxDaysSep.Visible =
                    uxHeaderShade.Visible = 
                    uxYearsShade.Visible = 
                    uxQuartersShade.Visible = 
                    uxMonthShade.Visible = 
                    uxWeeksShade.Visible = 
                    uxDaysShade.Visible = value;
            }
        }

        #endregion


        /// <summary>
        /// Set controls base on engine
        /// </summary>
        protected override void SetControls()
        {
            // The date editors use the chart header's week settings so their popups number weeks
            // the same way the header does.
            uxStartDate.Properties.FirstDayOfWeek =
            uxEndDate.Properties.FirstDayOfWeek = chartPolicy.TimelinesHeader.FirstDayOfTheWeek;
            // The cast between the two WeekNumberRule enums maps by underlying value, so both
            // enums must keep matching member values.
            uxStartDate.Properties.WeekNumberRule =
            uxEndDate.Properties.WeekNumberRule = (DevExpress.XtraEditors.Controls.WeekNumberRule)chartPolicy.TimelinesHeader.WeekNumberRule;

            // Rows are looked up by IntervalType. Each handler looks its row up again rather than
            // holding these references.
            TimelinesHeaderRow yearHeader = chartPolicy.TimelinesHeader[IntervalType.Year];
            // All five rows come from the same TimelinesHeader indexer, keyed by IntervalType
            // rather than by position in the header.
            TimelinesHeaderRow quarterHeader = chartPolicy.TimelinesHeader[IntervalType.Quarter];
            TimelinesHeaderRow monthHeader = chartPolicy.TimelinesHeader[IntervalType.Month];
            TimelinesHeaderRow weekHeader = chartPolicy.TimelinesHeader[IntervalType.Week];
            TimelinesHeaderRow dayHeader = chartPolicy.TimelinesHeader[IntervalType.Day];
            
            /// Show/hide headers
            uxDaysShow.Checked = dayHeader.Visible;
            // Each Show checkbox mirrors its row's Visible flag one to one; a hidden row still has
            // its separator, shading and format loaded below.
            uxWeeksShow.Checked = weekHeader.Visible;
            uxMonthShow.Checked = monthHeader.Visible;
            uxQuartersShow.Checked = quarterHeader.Visible;
            uxYearsShow.Checked = yearHeader.Visible;

            // Show time unit separators?
            uxDaysSep.Checked = dayHeader.ShowSeparators;
            // ShowSeparators is kept per row, so each interval unit has its own checkbox in column
            // 2 of the grid.
            uxWeeksSep.Checked = weekHeader.ShowSeparators;
            uxMonthSep.Checked = monthHeader.ShowSeparators;
            uxQuartersSep.Checked = quarterHeader.ShowSeparators;
            uxYearsSep.Checked = yearHeader.ShowSeparators;

            // Unit zebra shading
            uxDaysShade.Checked = dayHeader.ShowZebraShading;
            // ShowZebraShading is also per row; these checkboxes sit in column 3, next to the
            // separator ones.
            uxWeeksShade.Checked = weekHeader.ShowZebraShading;
            uxMonthShade.Checked = monthHeader.ShowZebraShading;
            uxQuartersShade.Checked = quarterHeader.ShowZebraShading;
            uxYearsShade.Checked = yearHeader.ShowZebraShading;

            // Formats
            FillFormatComboBox(dayHeader.GetAvailableFormats(), dayHeader, cmbFormatDays);
            // Each call rebuilds one combo from that row's own format list, so rows can offer
            // different formats.
            FillFormatComboBox(weekHeader.GetAvailableFormats(), weekHeader, cmbFormatWeeks);
            FillFormatComboBox(monthHeader.GetAvailableFormats(), monthHeader, cmbFormatMonths);
            FillFormatComboBox(quarterHeader.GetAvailableFormats(), quarterHeader, cmbFormatQuarters);
            FillFormatComboBox(yearHeader.GetAvailableFormats(), yearHeader, cmbFormatYears);

            // Weekend highlight
            uxHightlightWeekends.Checked = chartPolicy.TimelinesHeader.HightlightWeekends;

            // Appearences
            Appearance appear = chartPolicy.StyleController.Appearances.PeriodZebra;
            // The picker gets BorderColor whatever the custom flag says, so with Auto checked it
            // shows the color the policy currently reports.
            uxGridlinesColor.Color = appear.BorderColor;
            // The Auto boxes show the inverse of the policy's custom flags. Checked means the
            // color is not custom.
            uxGridlinesColorAuto.Checked = !appear.IsBorderColorCustom;
            // Gridline and zebra colors both come from the PeriodZebra appearance: border color
            // for gridlines, back color for shading.
            appear = chartPolicy.StyleController.Appearances.PeriodZebra;
            // The zebra picker shows BackColor, and its Auto box below is the negation of
            // BackColorIsCustom.
            uxZebraColor.Color = appear.BackColor;
            uxZebraColorAuto.Checked = !appear.BackColorIsCustom;

            // Date range
            uxAutoDateRange.EditValue = chartPolicy.TimelinesHeader.DateRangeIsManual;
            // If init is not set while these run, the editors' EditValueChanged handlers fire and
            // switch the header to manual mode with a range built from both editors.
            uxStartDate.EditValue = chartPolicy.TimelinesHeader.Range.StartDate;
            uxEndDate.EditValue = chartPolicy.TimelinesHeader.Range.EndDate;
        }

        #region Format logic

        /// <summary>
        /// Fills combobox with varios formats
        /// </summary>
        /// <param name="formats"></param>
        /// <param name="row"></param>
        /// <param name="cmbBox"></param>
        private void FillFormatComboBox(string[] formats, TimelinesHeaderRow row, DevExpress.XtraEditors.ImageComboBoxEdit cmbBox)
        {
            // Clearing first lets SetControls run any number of times without piling up duplicate
            // items.
            cmbBox.Properties.Items.Clear();

            // An empty formats array leaves the combo with no items, and the EditValue assignment
            // below then matches no item.
            foreach (string format in formats)
            {
                // Each caption renders the range start date in that format and appends the raw
                // format; if row.Format returned "Jan" for "MMM", the caption would read "Jan
                // (MMM)".
                string text = string.Format("{0} ({1})", row.Format(chartPolicy.TimelinesHeader.Range.StartDate, format), format);
                // The item value is the bare format string, which is what the
                // cmbFormat*_EditValueChanged handlers cast back and store.
                cmbBox.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(text, format));
            }

            // Selection is made by value, so the current FormatString must equal one of the listed
            // formats to show as chosen; this assignment also raises the combo's EditValueChanged
            // handler.
            cmbBox.EditValue = row.FormatString;
        }

        #endregion

        #region Timeline Visibility

        /// <summary>
        /// Every handler below returns while init is set. Changes that code makes to controls under
        /// that flag therefore neither write back to chartPolicy nor raise OnChanged.
        /// </summary>
        private void uxDaysShow_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            // The row is fetched again through the indexer on every change, so a handler always
            // writes to the row the header currently holds.
            chartPolicy.TimelinesHeader[IntervalType.Day].Visible = uxDaysShow.Checked;
            // OnChanged comes after the policy write, so anything reacting to it already sees the
            // new Visible value.
            OnChanged();
        }

        private void uxWeeksShow_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Week].Visible = uxWeeksShow.Checked;
            OnChanged();
        }

        private void uxMonthShow_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Month].Visible = uxMonthShow.Checked;
            OnChanged();
        }

        private void uxQuartersShow_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Quarter].Visible = uxQuartersShow.Checked;
            OnChanged();
        }

        private void uxYearsShow_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Year].Visible = uxYearsShow.Checked;
            OnChanged();
        }

        #endregion

        #region Separators

        private void uxDaysSep_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            // Same pattern as the visibility handlers, writing ShowSeparators for the day row
            // only.
            chartPolicy.TimelinesHeader[IntervalType.Day].ShowSeparators = uxDaysSep.Checked;
            OnChanged();
        }

        private void uxWeeksSep_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Week].ShowSeparators = uxWeeksSep.Checked;
            OnChanged();
        }

        private void uxMonthSep_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Month].ShowSeparators = uxMonthSep.Checked;
            OnChanged();
        }

        private void uxQuartersSep_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Quarter].ShowSeparators = uxQuartersSep.Checked;
            OnChanged();
        }

        private void uxYearsSep_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Year].ShowSeparators = uxYearsSep.Checked;
            OnChanged();
        }

        #endregion

        #region Header Shade

        private void uxDaysShade_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            // Writes ShowZebraShading for the day row; the other four shade handlers differ only
            // in IntervalType and source checkbox.
            chartPolicy.TimelinesHeader[IntervalType.Day].ShowZebraShading = uxDaysShade.Checked;
            OnChanged();
        }

        private void uxWeeksShade_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Week].ShowZebraShading = uxWeeksShade.Checked;
            OnChanged();
        }

        private void uxMonthShade_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Month].ShowZebraShading = uxMonthShade.Checked;
            OnChanged();
        }

        private void uxQuartersShade_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Quarter].ShowZebraShading = uxQuartersShade.Checked;
            OnChanged();
        }

        private void uxYearsShade_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Year].ShowZebraShading = uxYearsShade.Checked;
            OnChanged();
        }

        #endregion

        #region Headers Format

        /// <summary>
        /// EditValue is the format string that FillFormatComboBox stored as the item value, so the
        /// cast reads it back unchanged.
        /// </summary>
        private void cmbFormatDays_EditValueChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            // An EditValue of null casts to a null string without throwing, and that null is what
            // gets assigned to FormatString.
            chartPolicy.TimelinesHeader[IntervalType.Day].FormatString = (string)cmbFormatDays.EditValue;
            OnChanged();
        }

        private void cmbFormatWeeks_EditValueChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Week].FormatString = (string)cmbFormatWeeks.EditValue;
            OnChanged();
        }

        private void cmbFormatMonths_EditValueChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Month].FormatString = (string)cmbFormatMonths.EditValue;
            OnChanged();
        }

        private void cmbFormatQuarters_EditValueChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Quarter].FormatString = (string)cmbFormatQuarters.EditValue;
            OnChanged();
        }

        private void cmbFormatYears_EditValueChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            chartPolicy.TimelinesHeader[IntervalType.Year].FormatString = (string)cmbFormatYears.EditValue;
            OnChanged();
        }

        #endregion

        #region Weekend Highlight

        private void uxHightlightWeekends_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            // Weekend highlighting is a single header-wide setting, not per row like the
            // separators and shading above.
            chartPolicy.TimelinesHeader.HightlightWeekends = uxHightlightWeekends.Checked;
            OnChanged();
        }

        #endregion

        #region Appearances

        /// <summary>
        /// Choosing a color always clears the Auto box. init stays set meanwhile so that
        /// uxColorSeparatorAuto_CheckedChanged does not run on that uncheck. If it ran, it would
        /// write IsBorderColorCustom itself and reload the picker from the policy.
        /// </summary>
        private void uxColorSeparator_ValueChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            /// To avoid radio unckec eventHandler
            init = true;

            // Only BorderColor is written here. The Auto box is unchecked under init, so
            // uxColorSeparatorAuto_CheckedChanged does not run and IsBorderColorCustom is not
            // written by this handler.
            chartPolicy.StyleController.Appearances.PeriodZebra.BorderColor = uxGridlinesColor.Color;
            uxGridlinesColorAuto.Checked = false;

            // init is cleared before OnChanged, so the flag is not left set while OnChanged runs.
            init = false;

            OnChanged();
        }

        /// <summary>
        /// Toggling Auto on sets IsBorderColorCustom to false, and toggling it off sets it to true;
        /// in both cases the picker is then reloaded from the policy.
        /// </summary>
        private void uxColorSeparatorAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            // The flag is written before BorderColor is read back, so the picker shows whatever
            // color the policy reports under the new auto/custom state. The picker update runs
            // under init, otherwise uxColorSeparator_ValueChanged would uncheck Auto again.
            chartPolicy.StyleController.Appearances.PeriodZebra.IsBorderColorCustom = !uxGridlinesColorAuto.Checked;

            init = true;
            uxGridlinesColor.Color = chartPolicy.StyleController.Appearances.PeriodZebra.BorderColor;
            init = false;

            // OnChanged is raised once per toggle, after both the flag and the picker are up to
            // date.
            OnChanged();
        }

        /// <summary>
        /// Same as the gridline color: a picked color clears the Auto box, and init keeps
        /// uxColorZebraAuto_CheckedChanged from running on that uncheck.
        /// </summary>
        private void uxColorZebra_ValueChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            /// To avoid radio unckec eventHandler
            init = true;

            // Only BackColor is written; BackColorIsCustom is not written here because the Auto
            // handler is suppressed by init.
            chartPolicy.StyleController.Appearances.PeriodZebra.BackColor = uxZebraColor.Color;
            uxZebraColorAuto.Checked = false;

            init = false;

            // As with gridlines, OnChanged runs after init is cleared.
            OnChanged();
        }

        /// <summary>
        /// Checking Auto clears BackColorIsCustom and unchecking sets it; the zebra picker is then
        /// reloaded from BackColor.
        /// </summary>
        private void uxColorZebraAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            // BackColorIsCustom is set before BackColor is read back, and the picker is refreshed
            // under init so uxColorZebra_ValueChanged does not clear Auto again.
            chartPolicy.StyleController.Appearances.PeriodZebra.BackColorIsCustom = !uxZebraColorAuto.Checked;

            init = true;
            uxZebraColor.Color = chartPolicy.StyleController.Appearances.PeriodZebra.BackColor;
            init = false;

            OnChanged();
        }

        #endregion

        #region Date Range

        /// <summary>
        /// The radio items carry bool values, and EditValue is stored straight into
        /// DateRangeIsManual (true means manual), as SetControls loads it. Switching to automatic
        /// refits the range to the data and reloads both date editors under init, so their handlers
        /// do not force manual mode back on.
        /// </summary>
        private void uxAutoDateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (init) { return; }
            
            // The unboxing cast needs EditValue to hold a bool; the radio items' values come from
            // the resources, and SetControls stores DateRangeIsManual in EditValue the same way.
            chartPolicy.TimelinesHeader.DateRangeIsManual = (bool)uxAutoDateRange.EditValue;

            if (!chartPolicy.TimelinesHeader.DateRangeIsManual)
            {
                init = true;
                // FitHeaderToData recomputes the range, and both editors are reloaded from Range
                // only after it returns, so they show the fitted dates.
                chartPolicy.FitHeaderToData();
                uxStartDate.EditValue = chartPolicy.TimelinesHeader.Range.StartDate;
                uxEndDate.EditValue = chartPolicy.TimelinesHeader.Range.EndDate;
                init = false;
            }

            // OnChanged is raised in both branches; switching to manual keeps the current range
            // and only changes the flag.
            OnChanged();
        }

        /// <summary>
        /// Editing either date switches to manual mode. The radio is set under init so
        /// uxAutoDateRange_SelectedIndexChanged does not run. The range is always rebuilt from both
        /// editors, so this handler and uxDateTo_EditValueChanged must stay identical.
        /// </summary>
        private void uxDateFrom_EditValueChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            init = true;
            // Setting EditValue to true selects the manual item, matching the DateRangeIsManual
            // value written on the next line.
            uxAutoDateRange.EditValue = true;
            chartPolicy.TimelinesHeader.DateRangeIsManual = true;
            // The range always takes the current DateTime of both editors; for example, moving the
            // start to March 3 while the end reads March 30 yields a March 3 to March 30 range.
            chartPolicy.TimelinesHeader.Range = new DateRange(uxStartDate.DateTime, uxEndDate.DateTime);
            init = false;

            // OnChanged follows the write of both flag and range, after init is cleared.
            OnChanged();
        }

        private void uxDateTo_EditValueChanged(object sender, EventArgs e)
        {
            if (init) { return; }

            init = true;
            uxAutoDateRange.EditValue = true;
            chartPolicy.TimelinesHeader.DateRangeIsManual = true;
            // Identical to uxDateFrom_EditValueChanged: the end editor's change still rebuilds the
            // range from both editors.
            chartPolicy.TimelinesHeader.Range = new DateRange(uxStartDate.DateTime, uxEndDate.DateTime);
            init = false;

            OnChanged();
        }

        #endregion

        #region Calendar

        private void uxCalendar_Click(object sender, EventArgs e)
        {
            // The click only delegates, so the dialog logic in ShowCalendar can be reused without
            // a sender.
            ShowCalendar();
        }

        /// <summary>
        /// The range and OnChanged are applied only when the dialog returns OK. Cancel leaves the
        /// chart untouched.
        /// </summary>
        private void ShowCalendar()
        {
            // The dialog gets the header's first day of week and week rule, so its week numbering
            // matches the header and the date editors.
            var f = new CalendarForm(chartPolicy.TimelinesHeader.FirstDayOfTheWeek, chartPolicy.TimelinesHeader.WeekNumberRule);
            // The dialog opens on the current range, whether that range was fitted automatically
            // or set by hand.
            f.DateRange = chartPolicy.TimelinesHeader.Range;

            if (f.ShowDialog() == DialogResult.OK)
            {
                init = true;
                // Range, manual flag, radio and both editors all change under init, so neither the
                // radio handler nor the date editor handlers write the range again.
                chartPolicy.TimelinesHeader.Range = f.DateRange;
                chartPolicy.TimelinesHeader.DateRangeIsManual = true;
                uxAutoDateRange.EditValue = true;
                uxStartDate.EditValue = chartPolicy.TimelinesHeader.Range.StartDate;
                uxEndDate.EditValue = chartPolicy.TimelinesHeader.Range.EndDate;
                init = false;
                // A single OnChanged covers the whole dialog result, raised after init is cleared.
                OnChanged();
            }
        }

        private void uxShiftCalendar_Click(object sender, EventArgs e)
        {
            // Like uxCalendar_Click, this only forwards to the dialog method.
            ShiftCalendar();
        }

        /// <summary>
        /// The dialog opens on the current range start, and the chosen date goes to
        /// ShiftChartStartDate only on OK.
        /// </summary>
        private void ShiftCalendar()
        {
            var f = new CalendarForm(chartPolicy.TimelinesHeader.FirstDayOfTheWeek, chartPolicy.TimelinesHeader.WeekNumberRule);
            // The dialog is seeded with the current range start, so OK without a new pick passes
            // that same date to ShiftChartStartDate.
            f.Date = chartPolicy.TimelinesHeader.Range.StartDate;
            f.ObjectName = "Shift Chart to New Start Date";

            if (f.ShowDialog() == DialogResult.OK)
            {
                // Shift start date
                chartPolicy.ShiftChartStartDate(f.Date);
                // Unlike ShowCalendar, this branch does not reload uxStartDate and uxEndDate from
                // the header.
                OnChanged();
            }
        }

        #endregion

        #region Code Dom

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the parts created with this.components in InitializeComponent,
            // pmCalendar and barManager1, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs on both paths, whether or not components was disposed.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Grid for the header settings: column 0 holds labels, columns 1 to 4 hold Show,
        /// separator, shading and format; rows 1 to 5 are years to days, row 6 weekends, row 7
        /// gridlines, row 8 zebra.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutTimeSettings;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit uxDaysShow;
        private DevExpress.XtraEditors.CheckEdit uxMonthShow;
        private DevExpress.XtraEditors.CheckEdit uxWeeksShow;
        private DevExpress.XtraEditors.CheckEdit uxQuartersShow;
        private DevExpress.XtraEditors.CheckEdit uxYearsShow;
        private DevExpress.XtraEditors.CheckEdit uxDaysSep;
        private DevExpress.XtraEditors.CheckEdit uxWeeksSep;
        private DevExpress.XtraEditors.CheckEdit uxMonthSep;
        private DevExpress.XtraEditors.CheckEdit uxQuartersSep;
        private DevExpress.XtraEditors.CheckEdit uxYearsSep;
        private DevExpress.XtraEditors.CheckEdit uxDaysShade;
        private DevExpress.XtraEditors.CheckEdit uxWeeksShade;
        private DevExpress.XtraEditors.CheckEdit uxMonthShade;
        private DevExpress.XtraEditors.CheckEdit uxQuartersShade;
        private DevExpress.XtraEditors.CheckEdit uxYearsShade;
        private DevExpress.XtraEditors.CheckEdit uxHightlightWeekends;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbFormatDays;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbFormatWeeks;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbFormatMonths;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbFormatQuarters;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbFormatYears;
        private DevExpress.XtraEditors.LabelControl uxWeekendsLabel;
        private DevExpress.XtraEditors.LabelControl uxHeaderSep;
        /// <summary>
        /// ShowAutoOption is off for this picker, so the Auto choice lives in the separate
        /// uxGridlinesColorAuto checkbox.
        /// </summary>
        private ColorComboBox uxGridlinesColor;
        private DevExpress.XtraEditors.LabelControl uxGridlinesLabel;
        private DevExpress.XtraEditors.LabelControl uxZebraLabel;
        private ColorComboBox uxZebraColor;
        /// <summary>
        /// Checked means the gridline color is not custom; it is the negation of
        /// IsBorderColorCustom.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit uxGridlinesColorAuto;
        private DevExpress.XtraEditors.CheckEdit uxZebraColorAuto;
        private DevExpress.XtraEditors.SimpleButton uxCalendar;
        /// <summary>
        /// Two-item radio whose values are unboxed as bool by its handler; true is the manual mode.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup uxAutoDateRange;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// AllowNullInput is on for both date editors, and the range is built from their DateTime
        /// values.
        /// </summary>
        private DevExpress.XtraEditors.DateEditEx uxEndDate;
        private DevExpress.XtraEditors.DateEditEx uxStartDate;
        private DevExpress.XtraEditors.GroupControl uxDateRangeGroup;
        private DevExpress.XtraEditors.GroupControl uxTimelineAreaGroup;
        private DevExpress.XtraEditors.LabelControl uxHeaderShade;
        /// <summary>
        /// Date range grid: the radio spans two columns in row 0, the start and end editors sit in
        /// row 1, and the two calendar buttons are in column 2.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton uxShiftCalendar;
        /// <summary>
        /// Popup menu with two bar items, both owned by barManager1.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu pmCalendar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        /// <summary>
        /// barManager1 uses this control as its Form and owns the four dock controls added to
        /// Controls.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ucTimelinesAreaSettings));
            this.uxTimelineAreaGroup = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutTimeSettings = new System.Windows.Forms.TableLayoutPanel();
            this.uxZebraColor = new ColorComboBox();
            this.uxMonthShow = new DevExpress.XtraEditors.CheckEdit();
            this.cmbFormatDays = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.uxZebraLabel = new DevExpress.XtraEditors.LabelControl();
            this.uxDaysShade = new DevExpress.XtraEditors.CheckEdit();
            this.uxGridlinesLabel = new DevExpress.XtraEditors.LabelControl();
            this.uxDaysSep = new DevExpress.XtraEditors.CheckEdit();
            this.uxDaysShow = new DevExpress.XtraEditors.CheckEdit();
            this.uxYearsSep = new DevExpress.XtraEditors.CheckEdit();
            this.uxHeaderSep = new DevExpress.XtraEditors.LabelControl();
            this.uxWeeksShow = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.uxHightlightWeekends = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.uxQuartersShow = new DevExpress.XtraEditors.CheckEdit();
            this.uxYearsShow = new DevExpress.XtraEditors.CheckEdit();
            this.uxWeeksSep = new DevExpress.XtraEditors.CheckEdit();
            this.uxWeeksShade = new DevExpress.XtraEditors.CheckEdit();
            this.uxMonthShade = new DevExpress.XtraEditors.CheckEdit();
            this.uxQuartersShade = new DevExpress.XtraEditors.CheckEdit();
            this.cmbFormatWeeks = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbFormatMonths = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbFormatQuarters = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbFormatYears = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.uxWeekendsLabel = new DevExpress.XtraEditors.LabelControl();
            this.uxMonthSep = new DevExpress.XtraEditors.CheckEdit();
            this.uxHeaderShade = new DevExpress.XtraEditors.LabelControl();
            this.uxGridlinesColor = new ColorComboBox();
            this.uxGridlinesColorAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxZebraColorAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxQuartersSep = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.uxYearsShade = new DevExpress.XtraEditors.CheckEdit();
            this.uxDateRangeGroup = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uxAutoDateRange = new DevExpress.XtraEditors.RadioGroup();
            this.uxStartDate = new DevExpress.XtraEditors.DateEditEx();
            this.uxEndDate = new DevExpress.XtraEditors.DateEditEx();
            this.uxCalendar = new DevExpress.XtraEditors.SimpleButton();
            this.uxShiftCalendar = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this.pmCalendar = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.uxTimelineAreaGroup)).BeginInit();
            this.uxTimelineAreaGroup.SuspendLayout();
            this.tableLayoutTimeSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMonthShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDaysShade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDaysSep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDaysShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxYearsSep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHightlightWeekends.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuartersShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxYearsShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksSep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksShade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMonthShade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuartersShade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatWeeks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatMonths.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatQuarters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatYears.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMonthSep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGridlinesColorAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxZebraColorAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuartersSep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxYearsShade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDateRangeGroup)).BeginInit();
            this.uxDateRangeGroup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoDateRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStartDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // uxTimelineAreaGroup
            // 
            resources.ApplyResources(this.uxTimelineAreaGroup, "uxTimelineAreaGroup");
            this.uxTimelineAreaGroup.Controls.Add(this.tableLayoutTimeSettings);
            this.uxTimelineAreaGroup.Name = "uxTimelineAreaGroup";
            // 
            // tableLayoutTimeSettings
            // 
            resources.ApplyResources(this.tableLayoutTimeSettings, "tableLayoutTimeSettings");
            this.tableLayoutTimeSettings.Controls.Add(this.uxZebraColor, 1, 8);
            this.tableLayoutTimeSettings.Controls.Add(this.uxMonthShow, 1, 3);
            this.tableLayoutTimeSettings.Controls.Add(this.cmbFormatDays, 4, 5);
            this.tableLayoutTimeSettings.Controls.Add(this.uxZebraLabel, 0, 8);
            this.tableLayoutTimeSettings.Controls.Add(this.uxDaysShade, 3, 5);
            this.tableLayoutTimeSettings.Controls.Add(this.uxGridlinesLabel, 0, 7);
            this.tableLayoutTimeSettings.Controls.Add(this.uxDaysSep, 2, 5);
            this.tableLayoutTimeSettings.Controls.Add(this.uxDaysShow, 1, 5);
            this.tableLayoutTimeSettings.Controls.Add(this.uxYearsSep, 2, 1);
            this.tableLayoutTimeSettings.Controls.Add(this.uxHeaderSep, 2, 0);
            this.tableLayoutTimeSettings.Controls.Add(this.uxWeeksShow, 1, 4);
            this.tableLayoutTimeSettings.Controls.Add(this.labelControl9, 4, 0);
            this.tableLayoutTimeSettings.Controls.Add(this.uxHightlightWeekends, 3, 6);
            this.tableLayoutTimeSettings.Controls.Add(this.labelControl2, 0, 4);
            this.tableLayoutTimeSettings.Controls.Add(this.labelControl3, 0, 3);
            this.tableLayoutTimeSettings.Controls.Add(this.labelControl4, 0, 2);
            this.tableLayoutTimeSettings.Controls.Add(this.labelControl5, 0, 1);
            this.tableLayoutTimeSettings.Controls.Add(this.uxQuartersShow, 1, 2);
            this.tableLayoutTimeSettings.Controls.Add(this.uxYearsShow, 1, 1);
            this.tableLayoutTimeSettings.Controls.Add(this.uxWeeksSep, 2, 4);
            this.tableLayoutTimeSettings.Controls.Add(this.uxWeeksShade, 3, 4);
            this.tableLayoutTimeSettings.Controls.Add(this.uxMonthShade, 3, 3);
            this.tableLayoutTimeSettings.Controls.Add(this.uxQuartersShade, 3, 2);
            this.tableLayoutTimeSettings.Controls.Add(this.cmbFormatWeeks, 4, 4);
            this.tableLayoutTimeSettings.Controls.Add(this.cmbFormatMonths, 4, 3);
            this.tableLayoutTimeSettings.Controls.Add(this.cmbFormatQuarters, 4, 2);
            this.tableLayoutTimeSettings.Controls.Add(this.cmbFormatYears, 4, 1);
            this.tableLayoutTimeSettings.Controls.Add(this.uxWeekendsLabel, 0, 6);
            this.tableLayoutTimeSettings.Controls.Add(this.uxMonthSep, 2, 3);
            this.tableLayoutTimeSettings.Controls.Add(this.uxHeaderShade, 3, 0);
            this.tableLayoutTimeSettings.Controls.Add(this.uxGridlinesColor, 1, 7);
            this.tableLayoutTimeSettings.Controls.Add(this.uxGridlinesColorAuto, 4, 7);
            this.tableLayoutTimeSettings.Controls.Add(this.uxZebraColorAuto, 4, 8);
            this.tableLayoutTimeSettings.Controls.Add(this.uxQuartersSep, 2, 2);
            this.tableLayoutTimeSettings.Controls.Add(this.labelControl1, 0, 5);
            this.tableLayoutTimeSettings.Controls.Add(this.uxYearsShade, 3, 1);
            this.tableLayoutTimeSettings.Name = "tableLayoutTimeSettings";
            // 
            // uxZebraColor
            // 
            this.tableLayoutTimeSettings.SetColumnSpan(this.uxZebraColor, 3);
            resources.ApplyResources(this.uxZebraColor, "uxZebraColor");
            this.uxZebraColor.Name = "uxZebraColor";
            this.uxZebraColor.ShowAutoOption = false;
            this.uxZebraColor.ValueChanged += new EventHandler<EventArgs>(this.uxColorZebra_ValueChanged);
            // 
            // uxMonthShow
            // 
            resources.ApplyResources(this.uxMonthShow, "uxMonthShow");
            this.uxMonthShow.Name = "uxMonthShow";
            this.uxMonthShow.Properties.Caption = resources.GetString("uxMonthShow.Properties.Caption");
            this.uxMonthShow.Properties.FullFocusRect = true;
            this.uxMonthShow.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxMonthShow.Properties.GlyphAlignment")));
            this.uxMonthShow.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxMonthShow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxMonthShow.CheckedChanged += new System.EventHandler(this.uxMonthShow_CheckedChanged);
            // 
            // cmbFormatDays
            // 
            resources.ApplyResources(this.cmbFormatDays, "cmbFormatDays");
            this.cmbFormatDays.Name = "cmbFormatDays";
            this.cmbFormatDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFormatDays.Properties.Buttons"))))});
            this.cmbFormatDays.EditValueChanged += new System.EventHandler(this.cmbFormatDays_EditValueChanged);
            // 
            // uxZebraLabel
            // 
            this.uxZebraLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxZebraLabel.Appearance.ForeColor")));
            this.uxZebraLabel.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.uxZebraLabel, "uxZebraLabel");
            this.uxZebraLabel.Name = "uxZebraLabel";
            // 
            // uxDaysShade
            // 
            resources.ApplyResources(this.uxDaysShade, "uxDaysShade");
            this.uxDaysShade.Name = "uxDaysShade";
            this.uxDaysShade.Properties.Caption = resources.GetString("uxDaysShade.Properties.Caption");
            this.uxDaysShade.Properties.FullFocusRect = true;
            this.uxDaysShade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxDaysShade.Properties.GlyphAlignment")));
            this.uxDaysShade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxDaysShade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxDaysShade.CheckedChanged += new System.EventHandler(this.uxDaysShade_CheckedChanged);
            // 
            // uxGridlinesLabel
            // 
            this.uxGridlinesLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxGridlinesLabel.Appearance.ForeColor")));
            this.uxGridlinesLabel.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.uxGridlinesLabel, "uxGridlinesLabel");
            this.uxGridlinesLabel.Name = "uxGridlinesLabel";
            // 
            // uxDaysSep
            // 
            resources.ApplyResources(this.uxDaysSep, "uxDaysSep");
            this.uxDaysSep.Name = "uxDaysSep";
            this.uxDaysSep.Properties.Caption = resources.GetString("uxDaysSep.Properties.Caption");
            this.uxDaysSep.Properties.FullFocusRect = true;
            this.uxDaysSep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxDaysSep.Properties.GlyphAlignment")));
            this.uxDaysSep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxDaysSep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxDaysSep.CheckedChanged += new System.EventHandler(this.uxDaysSep_CheckedChanged);
            // 
            // uxDaysShow
            // 
            resources.ApplyResources(this.uxDaysShow, "uxDaysShow");
            this.uxDaysShow.Name = "uxDaysShow";
            this.uxDaysShow.Properties.Caption = resources.GetString("uxDaysShow.Properties.Caption");
            this.uxDaysShow.Properties.FullFocusRect = true;
            this.uxDaysShow.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxDaysShow.Properties.GlyphAlignment")));
            this.uxDaysShow.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxDaysShow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxDaysShow.CheckedChanged += new System.EventHandler(this.uxDaysShow_CheckedChanged);
            // 
            // uxYearsSep
            // 
            resources.ApplyResources(this.uxYearsSep, "uxYearsSep");
            this.uxYearsSep.Name = "uxYearsSep";
            this.uxYearsSep.Properties.Caption = resources.GetString("uxYearsSep.Properties.Caption");
            this.uxYearsSep.Properties.FullFocusRect = true;
            this.uxYearsSep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxYearsSep.Properties.GlyphAlignment")));
            this.uxYearsSep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxYearsSep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxYearsSep.CheckedChanged += new System.EventHandler(this.uxYearsSep_CheckedChanged);
            // 
            // uxHeaderSep
            // 
            this.uxHeaderSep.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxHeaderSep.Appearance.ForeColor")));
            this.uxHeaderSep.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("uxHeaderSep.Appearance.Image")));
            this.uxHeaderSep.Appearance.Options.UseForeColor = true;
            this.uxHeaderSep.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.uxHeaderSep, "uxHeaderSep");
            this.uxHeaderSep.Name = "uxHeaderSep";
            // 
            // uxWeeksShow
            // 
            resources.ApplyResources(this.uxWeeksShow, "uxWeeksShow");
            this.uxWeeksShow.Name = "uxWeeksShow";
            this.uxWeeksShow.Properties.Caption = resources.GetString("uxWeeksShow.Properties.Caption");
            this.uxWeeksShow.Properties.FullFocusRect = true;
            this.uxWeeksShow.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxWeeksShow.Properties.GlyphAlignment")));
            this.uxWeeksShow.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWeeksShow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxWeeksShow.CheckedChanged += new System.EventHandler(this.uxWeeksShow_CheckedChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl9.Appearance.ForeColor")));
            this.labelControl9.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.Image")));
            this.labelControl9.Appearance.Options.UseForeColor = true;
            this.labelControl9.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // uxHightlightWeekends
            // 
            resources.ApplyResources(this.uxHightlightWeekends, "uxHightlightWeekends");
            this.uxHightlightWeekends.Name = "uxHightlightWeekends";
            this.uxHightlightWeekends.Properties.Caption = resources.GetString("uxHightlightWeekends.Properties.Caption");
            this.uxHightlightWeekends.Properties.FullFocusRect = true;
            this.uxHightlightWeekends.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxHightlightWeekends.Properties.GlyphAlignment")));
            this.uxHightlightWeekends.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxHightlightWeekends.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxHightlightWeekends.CheckedChanged += new System.EventHandler(this.uxHightlightWeekends_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
            this.labelControl2.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
            this.labelControl3.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl4.Appearance.ForeColor")));
            this.labelControl4.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl5.Appearance.ForeColor")));
            this.labelControl5.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // uxQuartersShow
            // 
            resources.ApplyResources(this.uxQuartersShow, "uxQuartersShow");
            this.uxQuartersShow.Name = "uxQuartersShow";
            this.uxQuartersShow.Properties.Caption = resources.GetString("uxQuartersShow.Properties.Caption");
            this.uxQuartersShow.Properties.FullFocusRect = true;
            this.uxQuartersShow.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxQuartersShow.Properties.GlyphAlignment")));
            this.uxQuartersShow.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxQuartersShow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxQuartersShow.CheckedChanged += new System.EventHandler(this.uxQuartersShow_CheckedChanged);
            // 
            // uxYearsShow
            // 
            resources.ApplyResources(this.uxYearsShow, "uxYearsShow");
            this.uxYearsShow.Name = "uxYearsShow";
            this.uxYearsShow.Properties.Caption = resources.GetString("uxYearsShow.Properties.Caption");
            this.uxYearsShow.Properties.FullFocusRect = true;
            this.uxYearsShow.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxYearsShow.Properties.GlyphAlignment")));
            this.uxYearsShow.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxYearsShow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxYearsShow.CheckedChanged += new System.EventHandler(this.uxYearsShow_CheckedChanged);
            // 
            // uxWeeksSep
            // 
            resources.ApplyResources(this.uxWeeksSep, "uxWeeksSep");
            this.uxWeeksSep.Name = "uxWeeksSep";
            this.uxWeeksSep.Properties.Caption = resources.GetString("uxWeeksSep.Properties.Caption");
            this.uxWeeksSep.Properties.FullFocusRect = true;
            this.uxWeeksSep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxWeeksSep.Properties.GlyphAlignment")));
            this.uxWeeksSep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWeeksSep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxWeeksSep.CheckedChanged += new System.EventHandler(this.uxWeeksSep_CheckedChanged);
            // 
            // uxWeeksShade
            // 
            resources.ApplyResources(this.uxWeeksShade, "uxWeeksShade");
            this.uxWeeksShade.Name = "uxWeeksShade";
            this.uxWeeksShade.Properties.Caption = resources.GetString("uxWeeksShade.Properties.Caption");
            this.uxWeeksShade.Properties.FullFocusRect = true;
            this.uxWeeksShade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxWeeksShade.Properties.GlyphAlignment")));
            this.uxWeeksShade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWeeksShade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxWeeksShade.CheckedChanged += new System.EventHandler(this.uxWeeksShade_CheckedChanged);
            // 
            // uxMonthShade
            // 
            resources.ApplyResources(this.uxMonthShade, "uxMonthShade");
            this.uxMonthShade.Name = "uxMonthShade";
            this.uxMonthShade.Properties.Caption = resources.GetString("uxMonthShade.Properties.Caption");
            this.uxMonthShade.Properties.FullFocusRect = true;
            this.uxMonthShade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxMonthShade.Properties.GlyphAlignment")));
            this.uxMonthShade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxMonthShade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxMonthShade.CheckedChanged += new System.EventHandler(this.uxMonthShade_CheckedChanged);
            // 
            // uxQuartersShade
            // 
            resources.ApplyResources(this.uxQuartersShade, "uxQuartersShade");
            this.uxQuartersShade.Name = "uxQuartersShade";
            this.uxQuartersShade.Properties.Caption = resources.GetString("uxQuartersShade.Properties.Caption");
            this.uxQuartersShade.Properties.FullFocusRect = true;
            this.uxQuartersShade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxQuartersShade.Properties.GlyphAlignment")));
            this.uxQuartersShade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxQuartersShade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxQuartersShade.CheckedChanged += new System.EventHandler(this.uxQuartersShade_CheckedChanged);
            // 
            // cmbFormatWeeks
            // 
            resources.ApplyResources(this.cmbFormatWeeks, "cmbFormatWeeks");
            this.cmbFormatWeeks.Name = "cmbFormatWeeks";
            this.cmbFormatWeeks.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFormatWeeks.Properties.Buttons"))))});
            this.cmbFormatWeeks.EditValueChanged += new System.EventHandler(this.cmbFormatWeeks_EditValueChanged);
            // 
            // cmbFormatMonths
            // 
            resources.ApplyResources(this.cmbFormatMonths, "cmbFormatMonths");
            this.cmbFormatMonths.Name = "cmbFormatMonths";
            this.cmbFormatMonths.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFormatMonths.Properties.Buttons"))))});
            this.cmbFormatMonths.EditValueChanged += new System.EventHandler(this.cmbFormatMonths_EditValueChanged);
            // 
            // cmbFormatQuarters
            // 
            resources.ApplyResources(this.cmbFormatQuarters, "cmbFormatQuarters");
            this.cmbFormatQuarters.Name = "cmbFormatQuarters";
            this.cmbFormatQuarters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFormatQuarters.Properties.Buttons"))))});
            this.cmbFormatQuarters.EditValueChanged += new System.EventHandler(this.cmbFormatQuarters_EditValueChanged);
            // 
            // cmbFormatYears
            // 
            resources.ApplyResources(this.cmbFormatYears, "cmbFormatYears");
            this.cmbFormatYears.Name = "cmbFormatYears";
            this.cmbFormatYears.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFormatYears.Properties.Buttons"))))});
            this.cmbFormatYears.EditValueChanged += new System.EventHandler(this.cmbFormatYears_EditValueChanged);
            // 
            // uxWeekendsLabel
            // 
            this.uxWeekendsLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxWeekendsLabel.Appearance.ForeColor")));
            this.uxWeekendsLabel.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.uxWeekendsLabel, "uxWeekendsLabel");
            this.uxWeekendsLabel.Name = "uxWeekendsLabel";
            // 
            // uxMonthSep
            // 
            resources.ApplyResources(this.uxMonthSep, "uxMonthSep");
            this.uxMonthSep.Name = "uxMonthSep";
            this.uxMonthSep.Properties.Caption = resources.GetString("uxMonthSep.Properties.Caption");
            this.uxMonthSep.Properties.FullFocusRect = true;
            this.uxMonthSep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxMonthSep.Properties.GlyphAlignment")));
            this.uxMonthSep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxMonthSep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxMonthSep.CheckedChanged += new System.EventHandler(this.uxMonthSep_CheckedChanged);
            // 
            // uxHeaderShade
            // 
            this.uxHeaderShade.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxHeaderShade.Appearance.ForeColor")));
            this.uxHeaderShade.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("uxHeaderShade.Appearance.Image")));
            this.uxHeaderShade.Appearance.Options.UseForeColor = true;
            this.uxHeaderShade.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.uxHeaderShade, "uxHeaderShade");
            this.uxHeaderShade.Name = "uxHeaderShade";
            // 
            // uxGridlinesColor
            // 
            this.tableLayoutTimeSettings.SetColumnSpan(this.uxGridlinesColor, 3);
            resources.ApplyResources(this.uxGridlinesColor, "uxGridlinesColor");
            this.uxGridlinesColor.Name = "uxGridlinesColor";
            this.uxGridlinesColor.ShowAutoOption = false;
            this.uxGridlinesColor.ValueChanged += new EventHandler<EventArgs>(this.uxColorSeparator_ValueChanged);
            // 
            // uxGridlinesColorAuto
            // 
            resources.ApplyResources(this.uxGridlinesColorAuto, "uxGridlinesColorAuto");
            this.uxGridlinesColorAuto.Name = "uxGridlinesColorAuto";
            this.uxGridlinesColorAuto.Properties.Caption = resources.GetString("uxGridlinesColorAuto.Properties.Caption");
            this.uxGridlinesColorAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxGridlinesColorAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxGridlinesColorAuto.CheckedChanged += new System.EventHandler(this.uxColorSeparatorAuto_CheckedChanged);
            // 
            // uxZebraColorAuto
            // 
            resources.ApplyResources(this.uxZebraColorAuto, "uxZebraColorAuto");
            this.uxZebraColorAuto.Name = "uxZebraColorAuto";
            this.uxZebraColorAuto.Properties.Caption = resources.GetString("uxZebraColorAuto.Properties.Caption");
            this.uxZebraColorAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxZebraColorAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxZebraColorAuto.CheckedChanged += new System.EventHandler(this.uxColorZebraAuto_CheckedChanged);
            // 
            // uxQuartersSep
            // 
            resources.ApplyResources(this.uxQuartersSep, "uxQuartersSep");
            this.uxQuartersSep.Name = "uxQuartersSep";
            this.uxQuartersSep.Properties.Caption = resources.GetString("uxQuartersSep.Properties.Caption");
            this.uxQuartersSep.Properties.FullFocusRect = true;
            this.uxQuartersSep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxQuartersSep.Properties.GlyphAlignment")));
            this.uxQuartersSep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxQuartersSep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxQuartersSep.CheckedChanged += new System.EventHandler(this.uxQuartersSep_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            this.labelControl1.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // uxYearsShade
            // 
            resources.ApplyResources(this.uxYearsShade, "uxYearsShade");
            this.uxYearsShade.Name = "uxYearsShade";
            this.uxYearsShade.Properties.Caption = resources.GetString("uxYearsShade.Properties.Caption");
            this.uxYearsShade.Properties.FullFocusRect = true;
            this.uxYearsShade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxYearsShade.Properties.GlyphAlignment")));
            this.uxYearsShade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxYearsShade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxYearsShade.CheckedChanged += new System.EventHandler(this.uxYearsShade_CheckedChanged);
            // 
            // uxDateRangeGroup
            // 
            this.uxDateRangeGroup.Controls.Add(this.tableLayoutPanel1);
            this.uxDateRangeGroup.Controls.Add(this.label2);
            resources.ApplyResources(this.uxDateRangeGroup, "uxDateRangeGroup");
            this.uxDateRangeGroup.Name = "uxDateRangeGroup";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uxAutoDateRange, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxStartDate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxEndDate, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxCalendar, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxShiftCalendar, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // uxAutoDateRange
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.uxAutoDateRange, 2);
            resources.ApplyResources(this.uxAutoDateRange, "uxAutoDateRange");
            this.uxAutoDateRange.Name = "uxAutoDateRange";
            this.uxAutoDateRange.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxAutoDateRange.Properties.Appearance.BackColor")));
            this.uxAutoDateRange.Properties.Appearance.Options.UseBackColor = true;
            this.uxAutoDateRange.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxAutoDateRange.Properties.Columns = 1;
            this.uxAutoDateRange.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("uxAutoDateRange.Properties.Items"))), resources.GetString("uxAutoDateRange.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("uxAutoDateRange.Properties.Items2"))), resources.GetString("uxAutoDateRange.Properties.Items3"))});
            this.uxAutoDateRange.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Columns;
            this.uxAutoDateRange.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAutoDateRange.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxAutoDateRange.SelectedIndexChanged += new System.EventHandler(this.uxAutoDateRange_SelectedIndexChanged);
            // 
            // uxStartDate
            // 
            resources.ApplyResources(this.uxStartDate, "uxStartDate");
            this.uxStartDate.Name = "uxStartDate";
            this.uxStartDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.uxStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxStartDate.Properties.Buttons"))))});
            this.uxStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxStartDate.Properties.CalendarTimeProperties.Buttons"))))});
            this.uxStartDate.Properties.ShowOk = DevExpress.Utils.DefaultBoolean.True;
            this.uxStartDate.Properties.ShowToday = false;
            this.uxStartDate.Properties.ShowWeekNumbers = true;
            this.uxStartDate.Properties.ShowYearNavigationButtons = DevExpress.Utils.DefaultBoolean.False;
            this.uxStartDate.EditValueChanged += new System.EventHandler(this.uxDateFrom_EditValueChanged);
            // 
            // uxEndDate
            // 
            resources.ApplyResources(this.uxEndDate, "uxEndDate");
            this.uxEndDate.Name = "uxEndDate";
            this.uxEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.uxEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxEndDate.Properties.Buttons"))))});
            this.uxEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxEndDate.Properties.CalendarTimeProperties.Buttons"))))});
            this.uxEndDate.Properties.ShowOk = DevExpress.Utils.DefaultBoolean.True;
            this.uxEndDate.Properties.ShowToday = false;
            this.uxEndDate.Properties.ShowWeekNumbers = true;
            this.uxEndDate.Properties.ShowYearNavigationButtons = DevExpress.Utils.DefaultBoolean.False;
            this.uxEndDate.EditValueChanged += new System.EventHandler(this.uxDateTo_EditValueChanged);
            // 
            // uxCalendar
            // 
            this.uxCalendar.Image = ((System.Drawing.Image)(resources.GetObject("uxCalendar.Image")));
            this.uxCalendar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.uxCalendar, "uxCalendar");
            this.uxCalendar.Name = "uxCalendar";
            this.uxCalendar.Click += new System.EventHandler(this.uxCalendar_Click);
            // 
            // uxShiftCalendar
            // 
            this.uxShiftCalendar.Image = ((System.Drawing.Image)(resources.GetObject("uxShiftCalendar.Image")));
            this.uxShiftCalendar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.uxShiftCalendar, "uxShiftCalendar");
            this.uxShiftCalendar.Name = "uxShiftCalendar";
            this.uxShiftCalendar.Click += new System.EventHandler(this.uxShiftCalendar_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pmCalendar
            // 
            this.pmCalendar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.pmCalendar.Manager = this.barManager1;
            this.pmCalendar.Name = "pmCalendar";
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // _ucTimelinesAreaSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxTimelineAreaGroup);
            this.Controls.Add(this.uxDateRangeGroup);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "_ucTimelinesAreaSettings";
            ((System.ComponentModel.ISupportInitialize)(this.uxTimelineAreaGroup)).EndInit();
            this.uxTimelineAreaGroup.ResumeLayout(false);
            this.uxTimelineAreaGroup.PerformLayout();
            this.tableLayoutTimeSettings.ResumeLayout(false);
            this.tableLayoutTimeSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMonthShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDaysShade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDaysSep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDaysShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxYearsSep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHightlightWeekends.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuartersShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxYearsShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksSep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksShade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMonthShade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuartersShade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatWeeks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatMonths.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatQuarters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatYears.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMonthSep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGridlinesColorAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxZebraColorAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuartersSep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxYearsShade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDateRangeGroup)).EndInit();
            this.uxDateRangeGroup.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoDateRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStartDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion
    }
}
