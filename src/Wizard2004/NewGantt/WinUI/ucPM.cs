/*
 * Edits Gantt default settings held in one Wizard2004.WritableSettings object, across a general
 * tab and an elements tab hosted by uxPMElements. LoadData stores the object, and InitUI copies
 * its values into the editors under the initializing guard. The margins grid is fed from a
 * BindingList that LoadChartMargins rebuilds. Change handlers mostly raise HasChanges and the
 * Modified event, and UpdateModel later pulls every editor back through GetValuesFromControls
 * before asking uxPMElements to save. The reset buttons copy factory values into the same object
 * and re-run InitUI, while lastSelectedCulture and lastSelectedDateFormat keep the culture and
 * format editors consistent between culture changes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;
using DevExpress.XtraEditors;

using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using SYROREL.Utils.Debugging;

using Resources = Wizard2004.Resources;

namespace NewGantt.WinUI
{
    /// <summary>
    /// Settings page for Gantt defaults. It edits one settings object in place, and controls are
    /// copied back into it only by UpdateModel.
    /// </summary>
    public class ucPM : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Settings being edited. Null until LoadData, so nothing that reads it may run before
        /// then.
        /// </summary>
        protected Wizard2004.WritableSettings data;

        /// <summary>
        /// Culture used whenever the system date format is on. InitUI, the system-format toggle and
        /// the shared handler all take the short or long pattern from it, chosen by
        /// data.DateFormatPattern.
        /// </summary>
        protected CultureInfo SystemCulture
        {
            get { return StyleController.SystemCulture; }
        }


        /// <summary>
        /// Re-entrancy guard. While it is set, the change handlers return at once, so values pushed
        /// into controls by code neither raise Modified nor start a chain of handlers.
        /// </summary>
        private Boolean initializing = false;

        /// <summary>
        /// Null after the system date format is switched on, until the next culture change.
        /// </summary>
        private CultureInfo lastSelectedCulture;
        /// <summary>
        /// Format string that uxCulture_EditValueChanged rewrites for a new culture. InitUI seeds
        /// it from data, and the culture handler refreshes it from uxFormat before each
        /// translation, keeping the remembered value when uxFormat holds no string.
        /// </summary>
        private string lastSelectedDateFormat;

		/// <summary>
		/// The order matters. InitializeComponent creates the editors and attaches the designer
		/// handlers, the lines below add the shared handler, and InitializeCombos fills the item
		/// lists. No data is loaded here, so the owner must call LoadData before the page is used.
		/// </summary>
		public ucPM()
		{
			InitializeComponent();

            // Right-aligns the font size text, the same alignment the margins grid uses for its
            // value column.
            uxFontSize.Properties.Appearance.Options.UseTextOptions = true;
            uxFontSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // uxFormat also gets uxFormat_EditValueChanged from the designer, so both handlers run
            // on each change, the designer's one first.
            uxFormat.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            // Each of these editors reports through uxControl_EditValueChanged, which decides
            // whether the change counts as a user edit.
            uxFontSize.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxChartBorderWidth.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxInBoxIndentation.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxTasksStyle.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxHeaderStyle.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxExtraColumnsPosition.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxShowColumn1.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxShowColumn2.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxBulletsLevelIndentation.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxIndentationBulletsText.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            // The two symbol pickers and uxPMElements raise ValueChanged instead of
            // EditValueChanged. Their sender is not a BaseEdit, so the shared handler checks them
            // in its else branch.
            uxLevel2Symbol.ValueChanged += new System.EventHandler<EventArgs>(uxControl_EditValueChanged);
            uxLevel3Symbol.ValueChanged += new System.EventHandler<EventArgs>(uxControl_EditValueChanged);
            uxSystemFirstDay.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxWeeksNumberRule.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxWeekThursday.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxWeekFriday.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxWeekSaturday.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxWeekSunday.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxSun.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxMon.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxLeftMarkerIndicator.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxRightMarkerIndicator.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxMarkerIndicatorSize.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxDefaultTimeline.EditValueChanged += new System.EventHandler(uxControl_EditValueChanged);
            uxPMElements.ValueChanged += new System.EventHandler<EventArgs>(uxControl_EditValueChanged);

            // The handler attached here has an empty body, so switching tabs neither loads nor
            // saves anything.
            xtraTabControl2.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(xtraTabControl2_SelectedPageChanged);

            // These groups are hidden, yet their values are still loaded, saved and reset.
            groupOutsideIndicatos.Visible = false;
            groupTextIndentation.Visible = false;

            // Items must exist before LoadData sets EditValue, otherwise no item would match.
            this.InitializeCombos();

        }

        private void xtraTabControl2_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
        }

        /// <summary>
        /// Shared change handler for most editors. Only edits the user made (IsModified) or symbol
        /// picks that differ from data mark the page modified. Every early return skips
        /// SetDataChangedFlag, and the finally block still clears the guard.
        /// </summary>
        private void uxControl_EditValueChanged(object sender, System.EventArgs e)
        {
           
            // Returns when InitUI or another handler is already pushing values. It also returns
            // for the nested events that the Checked assignments below raise.
            if (this.initializing) return;
            // Set before the branches, so changing uxMon, uxSun or uxSystemFirstDay from here
            // re-enters this handler only to return at once.
            this.initializing = true;
            try
            {
                if (sender is BaseEdit)
                {
                    // A change whose editor does not report IsModified ends here without marking
                    // the page, and the finally block still resets the guard.
                    if (!(sender as BaseEdit).IsModified) return;
                    if (sender == uxMon)
                    {
                        // uxMon and uxSun behave as a radio pair. Clicking the checked one again
                        // re-checks it, so one of them stays selected. Choosing one clears the
                        // other and the system-first-day option.
                        if (!uxMon.Checked)
                            uxMon.Checked = true;
                        else
                        {
                            uxSystemFirstDay.Checked = false;
                            uxSun.Checked = false;
                        }
                    }
                    if (sender == uxSun)
                    {
                        if (!uxSun.Checked) uxSun.Checked = true;
                        else
                        {
                            uxSystemFirstDay.Checked = false;
                            uxMon.Checked = false;
                        }
                    }


                    // Only checking the box updates uxSun and uxMon. Unchecking leaves them as
                    // they were, so the last mirrored day becomes the user's choice.
                    if (sender == uxSystemFirstDay)
                    {
                        if (uxSystemFirstDay.Checked)
                        {
                            // Mirrors CurrentCulture's first day onto the boxes. If that day is
                            // neither Sunday nor Monday, both boxes end up unchecked, and saving
                            // then stores Monday.
                            uxSun.Checked = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek == DayOfWeek.Sunday;
                            uxMon.Checked = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek == DayOfWeek.Monday;
                        }
                    }

                    // This branch writes data at once instead of waiting for UpdateModel, picking
                    // the short or long system pattern by data.DateFormatPattern.
                    if (sender == uxUseSystemDateFormat)
                    {
                        if (uxUseSystemDateFormat.Checked)
                        {
                            data.DateFormatString = data.DateFormatPattern == Wizard2004.DatePatternEnum.ShortPattern ?
                                            SystemCulture.DateTimeFormat.ShortDatePattern : SystemCulture.DateTimeFormat.LongDatePattern;
                        }
                    }
                }
                else
                {
                    if (sender == uxFormat)
                    {
                        if (data.DateFormatString.Equals(uxFormat.EditValue)) return;
                        uxUseSystemDateFormat.Checked = false;
                    }
                    else
                    {
                        // Symbol pickers count as changed only when the symbol or its font differs
                        // from data. uxPMElements falls through and always marks the page
                        // modified.
                        if (sender == uxLevel2Symbol)
                        {
                            if (uxLevel2Symbol.Symbol == data.BulletsL2Symbol && uxLevel2Symbol.FontFamily == data.BulletsL2Font)
                                return;
                        }
                        else if (sender == uxLevel3Symbol)
                        {
                            if (uxLevel3Symbol.Symbol == data.BulletsL3Symbol && uxLevel3Symbol.FontFamily == data.BulletsL3Font)
                                return;
                        }
                    }
                }
            }
            finally
            {
                // Runs on every path, including the early returns inside the try block.
                this.initializing = false;
            }
            // Reached only when no branch returned early, so one accepted edit marks the page
            // once.
            SetDataChangedFlag();
        }


		/// <summary>
		/// Keeps the given settings object as data; every later edit and reset goes into it. The
		/// culture list is bound last, after InitUI has set uxCulture.EditValue.
		/// </summary>
		public void LoadData(Wizard2004.WritableSettings defaults)
		{
			// Must be assigned before InitUI, which reads this object and may write to it.
			data = defaults;

			// Besides the editors, InitUI fills marginsDataSource through LoadChartMargins and
			// turns the guard off when it is done.
			InitUI();
			// The elements tab receives the same object, so both tabs edit and reset one settings
			// instance.
			uxPMElements.LoadData(data);

            // The grid shows marginsDataSource, which LoadChartMargins filled during InitUI.
            gridMargins.DataSource = marginsDataSource;
            // Clears any flag raised while loading, so a freshly loaded page reports no changes.
            this.HasChanges = false;
            // Runs after binding, so the column widths fit the loaded margin names and values.
            gridViewMargins.BestFitColumns();

            this.FillCultureInfo();
		}

        private void FillCultureInfo()
        {
            // The returned array is the list that uxCulture looks up in. Its ValueMember is LCID,
            // so a stored DateFormatCultureID is shown only if that culture is in this array.
            CultureInfo[] ci = Wizard2004.CultureInfoExt.GetCultures(CultureTypes.SpecificCultures, true, true, true);
            sourceCultures.DataSource = ci;
        }

        /// <summary>
        /// Loads with Load(true, null), whereas the reset handlers pass false.
        /// </summary>
        protected void LoadData()
        {
            // This local shadows the field. The call to LoadData(data) below is what stores it in
            // the field.
            Wizard2004.WritableSettings data = new Wizard2004.WritableSettings();
            data.Load(true, null);
            this.LoadData(data);
        }

		/// <summary>
		/// Set only by SetDataChangedFlag and cleared only in LoadData.
		/// </summary>
		public bool HasChanges { get; private set; }
		
		/// <summary>
		/// Performs no checks and always returns true. Values that cannot be converted surface in
		/// UpdateModel instead, as exceptions that it logs.
		/// </summary>
		public bool ValidateData()
		{
			return true;
		}

		/// <summary>
		/// Raises Modified with Parent as sender, not this control.
		/// </summary>
		private void SetDataChangedFlag()
		{
			// Set before raising the event, so a handler of Modified already sees HasChanges as
			// true.
			HasChanges = true;
			// With no subscriber, only the flag changes.
			if (Modified != null) Modified(this.Parent, new EventArgs());
		}

		/// <summary>
		/// Pushes data into the controls under the guard so none of these assignments count as user
		/// edits.
		/// </summary>
		private void InitUI()
		{
            // While the guard is held every change handler returns, so loading raises neither
            // Modified nor the culture translation.
            initializing = true;

            // Assigned under the guard, so uxUseSystemDateFormat_CheckedChanged returns without
            // rebuilding the format list.
            uxUseSystemDateFormat.Checked = data.UseSystemDateFormat;
            // With the system format on, data's culture and format string are overwritten from
            // SystemCulture before they are shown, so data changes even when the user edits
            // nothing.
            if(data.UseSystemDateFormat)
            {
                // For example, with ShortPattern stored, data ends up holding SystemCulture's LCID
                // and its ShortDatePattern, whatever culture and string it held before.
                data.DateFormatCultureID = SystemCulture.LCID;
                data.DateFormatString = data.DateFormatPattern == Wizard2004.DatePatternEnum.ShortPattern ?
                                                SystemCulture.DateTimeFormat.ShortDatePattern : SystemCulture.DateTimeFormat.LongDatePattern;
            }
                

            // These two fields are the baseline that uxCulture_EditValueChanged translates from
            // when the culture changes.
            this.lastSelectedCulture = System.Globalization.CultureInfo.GetCultureInfo(data.DateFormatCultureID);
            this.lastSelectedDateFormat = data.DateFormatString;
            // Under the guard, uxCulture_EditValueChanged does not translate the format while the
            // stored culture is shown.
            uxCulture.EditValue = data.DateFormatCultureID;
            // Builds the format list for the stored culture and selects data.DateFormatString in
            // it, so the format editor matches data.
            CreateAvailableDateFormatsAndSelect(lastSelectedCulture, data.DateFormatString);

            // Plain EditValue assignments; the guard keeps the shared handler from treating them
            // as edits.
            uxFontSize.EditValue = data.GanttFontSize;
            uxChartBorderWidth.EditValue = data.GanttBorderWidth;
            uxDefaultTimeline.EditValue = data.GanttDefaultTimeline;
            uxInBoxIndentation.EditValue = data.TextIndentInBoxes;
            uxTasksStyle.EditValue = data.TaskStyle;
            uxHeaderStyle.EditValue = data.TaskColumnHeaderStyle;
            // Items of uxExtraColumnsPosition carry bool values, so EditValue must be a bool to
            // match one.
            uxExtraColumnsPosition.EditValue = data.ShowExtraColumnsOnTheRight ? true : false;

            // Setting Checked also changes the check box's EditValue, so it reaches the guarded
            // shared handler as well.
            uxShowColumn1.Checked = data.ShowExtraColumn1;
            uxShowColumn2.Checked = data.ShowExtraColumn2;

            uxBulletsLevelIndentation.EditValue = data.BulletsLevelIndentation;
            uxIndentationBulletsText.EditValue = data.BulletsTextIndentation;
            
            // SetControl loads font and symbol together. The shared handler later compares both
            // against data to decide whether a pick changed anything.
            uxLevel2Symbol.SetControl(data.BulletsL2Font, data.BulletsL2Symbol);
            uxLevel3Symbol.SetControl(data.BulletsL3Font, data.BulletsL3Symbol);

            uxSystemFirstDay.Checked = data.UseSystemFirstDayOfWeek;
            // With the system first day on, the boxes show CultureInfo.CurrentCulture's first day,
            // and data.FirstDayOfTheWeek is not shown.
            if (uxSystemFirstDay.Checked)
            {
                uxSun.Checked = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek == DayOfWeek.Sunday;
                uxMon.Checked = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek == DayOfWeek.Monday;
            }
            else
            {
                // Example: a stored Saturday matches neither test, so both boxes start unchecked
                // and a later save writes Monday.
                uxMon.Checked = data.FirstDayOfTheWeek == DayOfWeek.Monday;
                uxSun.Checked = data.FirstDayOfTheWeek == DayOfWeek.Sunday;
            }

            // Refills the bound list in place. On the first load the grid is bound to it only
            // afterwards, in LoadData.
            LoadChartMargins();


            // WeekendDays is a ';'-joined string and Contains tests substrings. This works because
            // none of the four day names occurs inside another. When the value is null, the boxes
            // keep whatever state they had.
            if (data.WeekendDays != null)
            {
                uxWeekThursday.Checked = data.WeekendDays.Contains(DayOfWeek.Thursday.ToString());
                uxWeekFriday.Checked = data.WeekendDays.Contains(DayOfWeek.Friday.ToString());
                uxWeekSaturday.Checked = data.WeekendDays.Contains(DayOfWeek.Saturday.ToString());
                uxWeekSunday.Checked = data.WeekendDays.Contains(DayOfWeek.Sunday.ToString());
            }

            // The item index stands for the enum value, so the item order in both marker combos
            // must follow Wizard2004.MarkerStyleEnum. GetValuesFromControls casts the index back
            // the same way.
            uxLeftMarkerIndicator.SelectedIndex = (int)data.OutsideLeftMarker;
            uxRightMarkerIndicator.SelectedIndex = (int)data.OutsideRightMarker;
            // Set although the group is hidden, so a save writes the loaded size back unchanged
            // unless a reset replaced it.
            uxMarkerIndicatorSize.EditValue = data.OutsideMarkerSize;

            // Cleared only at the end. From here on the handlers treat changes as user edits
            // again.
            initializing = false;
		}

        /// <summary>
        /// Rebuilds the ten grid rows in display order. Each of these MarginType keys is expected
        /// in GanttMargins.
        /// </summary>
        private void LoadChartMargins()
        {
            // Clearing first keeps the list at ten rows when this runs again after a reset. The
            // grid is bound to this same list, so it follows the change.
            this.marginsDataSource.Clear();
            // Each row takes its MarginType key, the localized label and the stored fraction,
            // which MarginObject shows multiplied by 100.
            this.marginsDataSource.Add(new MarginObject(Wizard2004.MarginType.Gantt_Margin_Top, Resources.Gantt_Margin_Top, this.data.GanttMargins[Wizard2004.MarginType.Gantt_Margin_Top]));
            this.marginsDataSource.Add(new MarginObject(Wizard2004.MarginType.Gantt_Margin_Bottom, Resources.Gantt_Margin_Bottom, this.data.GanttMargins[Wizard2004.MarginType.Gantt_Margin_Bottom]));
            this.marginsDataSource.Add(new MarginObject(Wizard2004.MarginType.Gantt_Margin_Left, Resources.Gantt_Margin_Left, this.data.GanttMargins[Wizard2004.MarginType.Gantt_Margin_Left]));
            this.marginsDataSource.Add(new MarginObject(Wizard2004.MarginType.Gantt_Margin_Right, Resources.Gantt_Margin_Right, this.data.GanttMargins[Wizard2004.MarginType.Gantt_Margin_Right]));
            this.marginsDataSource.Add(new MarginObject(Wizard2004.MarginType.Gantt_Margin_Header_Height, Resources.Gantt_Margin_Header_Height, this.data.GanttMargins[Wizard2004.MarginType.Gantt_Margin_Header_Height]));
            this.marginsDataSource.Add(new MarginObject(Wizard2004.MarginType.Gantt_Margin_Task_Right, Resources.Gantt_Margin_Task_Right, this.data.GanttMargins[Wizard2004.MarginType.Gantt_Margin_Task_Right]));
            this.marginsDataSource.Add(new MarginObject(Wizard2004.MarginType.Gantt_Margin_Task_L1, Resources.Gantt_Margin_Task_L1, this.data.GanttMargins[Wizard2004.MarginType.Gantt_Margin_Task_L1]));
            this.marginsDataSource.Add(new MarginObject(Wizard2004.MarginType.Gantt_Margin_Task_L2, Resources.Gantt_Margin_Task_L2, this.data.GanttMargins[Wizard2004.MarginType.Gantt_Margin_Task_L2]));
            this.marginsDataSource.Add(new MarginObject(Wizard2004.MarginType.Gantt_Margin_Extra_Column1, Resources.Gantt_Margin_Extra_Column1, this.data.GanttMargins[Wizard2004.MarginType.Gantt_Margin_Extra_Column1]));
            this.marginsDataSource.Add(new MarginObject(Wizard2004.MarginType.Gantt_Margin_Extra_Column2, Resources.Gantt_Margin_Extra_Column2, this.data.GanttMargins[Wizard2004.MarginType.Gantt_Margin_Extra_Column2]));
        }

        private void InitializeCombos()
        {
            // Cleared first, so calling this again does not duplicate the sizes.
            uxFontSize.Properties.Items.Clear();
            // Builds the font size list with widening steps. Below 12 the step is 1. From 12 it is
            // 2, giving 12, 14, 16, 18, 20. From 20 both increments fire along with the loop's
            // own, so the step becomes 4: 20, 24, 28 and so on. MaximumFontSize itself is never
            // added.
            for (int i = (int)Wizard2004.WizLabel.MinimumFontSize; i < (int)Wizard2004.WizLabel.MaximumFontSize; i++)
            {
                // Items are boxed ints. GetValuesFromControls reads them with Convert.ToInt32,
                // which also accepts typed text.
                this.uxFontSize.Properties.Items.Add(i);
                // Trace at i = 20: this test makes it 21, the next makes it 23, and the loop's own
                // increment gives 24, the next size added.
                if (i >= 12) { i++; };
                if (i >= 20) { i += 2; };
            }
            Wizard2004.DevExExtender.SetDropDownRows(uxFontSize);

            this.uxTasksStyle.Properties.Items.Clear();
            // Item values are the enum values that GetValuesFromControls casts EditValue back to.
            this.uxTasksStyle.Properties.Items.AddRange(new ImageComboBoxItem[] {
				new ImageComboBoxItem (Resources.label_wmf_btBoxes, TasksAreaStyle.Boxes),
				new ImageComboBoxItem (Resources.label_wmf_btBulleted, TasksAreaStyle.Bulleted),
				new ImageComboBoxItem (Resources.label_wmf_btMixed, TasksAreaStyle.Mixed)
			});

            // Item values are TaskColumnHeaderStyle members. InitUI assigns
            // data.TaskColumnHeaderStyle, which must be that enum for an item to match, and
            // GetValuesFromControls casts back to it.
            this.uxHeaderStyle.Properties.Items.Clear();
            this.uxHeaderStyle.Properties.Items.AddRange(new ImageComboBoxItem[] {
				new ImageComboBoxItem(Resources.label_wmf_btNoColumns, TaskColumnHeaderStyle.NoColumns),
				new ImageComboBoxItem(Resources.label_wmf_btOneColumn, TaskColumnHeaderStyle.OneColumn),
				new ImageComboBoxItem(Resources.label_wmf_btAllColumns, TaskColumnHeaderStyle.AllColumns),
			});

            // Left maps to false and Right to true, matching ShowExtraColumnsOnTheRight.
            this.uxExtraColumnsPosition.Properties.Items.Clear();
            this.uxExtraColumnsPosition.Properties.Items.AddRange(new ImageComboBoxItem[] {
				new ImageComboBoxItem(Resources.Left, false),
				new ImageComboBoxItem(Resources.Right, true),				
			});

            // Values are TimelineStyle members, read back by the cast in GetValuesFromControls. A
            // stored value missing from this list leaves the editor with no matching item.
            this.uxDefaultTimeline.Properties.Items.Clear();
            this.uxDefaultTimeline.Properties.Items.AddRange(new ImageComboBoxItem[] {
				new ImageComboBoxItem(Resources.label_wmf_btInsertProcessDropDown, TimelineStyle.Process),
				new ImageComboBoxItem(Resources.label_wmf_btInsertBar, TimelineStyle.Bar),
				new ImageComboBoxItem(Resources.label_wmf_btInsertLine, TimelineStyle.Line),
				new ImageComboBoxItem(Resources.label_wmf_btInsertBracket, TimelineStyle.Bracket)				
			});


        }

		/// <summary>
		/// Closing the grid editor and posting the current row first makes a margin value still
		/// being typed reach its MarginObject before it is read. Any exception is logged and
		/// reported as false, and data may already be partly updated by then.
		/// </summary>
		public bool UpdateModel()
		{
			try
			{
                this.gridViewMargins.CloseEditor();
                this.gridViewMargins.UpdateCurrentRow();
                // Any conversion exception thrown in here skips SaveData and ends in the catch
                // below.
                GetValuesFromControls();
                
                // This page's values are copied into data before uxPMElements saves, and they stay
                // there even when SaveData returns false.
                return uxPMElements.SaveData();
			}
			catch (Exception e)
			{
				// The exception is logged and the caller gets false; no message is shown here.
				Logger.LogError("Save Gantt PM Data", e);
				return false;
			}
		}

        /// <summary>
        /// Copies every control into data. The casts need a non-null EditValue of the item type: a
        /// null uxCulture value throws when unboxed to int, and UpdateModel catches it.
        /// </summary>
        private void GetValuesFromControls()
        {
            
            //Gantt
            data.UseSystemDateFormat = this.uxUseSystemDateFormat.Checked;
            // uxCulture's ValueMember is LCID, so its EditValue is a boxed int.
            data.DateFormatCultureID = (int)uxCulture.EditValue;
            // as string yields null when EditValue is not a string.
            data.DateFormatString = uxFormat.EditValue as string;
            // Convert.ToInt32 accepts both the int items and text typed into the combo. Text that
            // is not a number throws, and UpdateModel then reports false.
            data.GanttFontSize = Convert.ToInt32(uxFontSize.EditValue);
            data.GanttBorderWidth = (float)Convert.ToDouble(uxChartBorderWidth.EditValue);
            // Example: picking the Bar item leaves TimelineStyle.Bar boxed in EditValue, which
            // casts straight back.
            data.GanttDefaultTimeline = (TimelineStyle)uxDefaultTimeline.EditValue;
            data.TextIndentInBoxes = Convert.ToInt32(uxInBoxIndentation.EditValue);
            data.TaskStyle = (TasksAreaStyle)uxTasksStyle.EditValue;
            data.TaskColumnHeaderStyle = (TaskColumnHeaderStyle)uxHeaderStyle.EditValue;
            // Items hold bool values, so this unboxes the selected item's value. With no
            // selection, EditValue is null and the unboxing throws.
            data.ShowExtraColumnsOnTheRight = (bool)uxExtraColumnsPosition.EditValue;

            data.ShowExtraColumn1 = uxShowColumn1.Checked;
            data.ShowExtraColumn2 = uxShowColumn2.Checked;

            data.BulletsLevelIndentation = (float)Convert.ToDouble(uxBulletsLevelIndentation.EditValue);
            data.BulletsTextIndentation = (float)Convert.ToDouble(uxIndentationBulletsText.EditValue);
            // Symbol and font are copied together, the same pair the shared handler compares.
            data.BulletsL2Symbol = uxLevel2Symbol.Symbol;
            data.BulletsL2Font = uxLevel2Symbol.FontFamily;
            data.BulletsL3Symbol = uxLevel3Symbol.Symbol;
            data.BulletsL3Font = uxLevel3Symbol.FontFamily;
            // Stored apart from the day itself, so FirstDayOfTheWeek still gets a value while the
            // system day is in use.
            data.UseSystemFirstDayOfWeek = uxSystemFirstDay.Checked;
            // An unchecked uxSun always saves Monday, including when both boxes are clear.
            data.FirstDayOfTheWeek = uxSun.Checked ? DayOfWeek.Sunday : DayOfWeek.Monday;

            // The week rule is derived here only when CalculateCalendarNumberingRule is set:
            // Sunday gives FirstDay and Monday gives FirstFourDayWeek. uxWeeksNumberRule is not
            // read.
            if (data.CalculateCalendarNumberingRule)
                data.WeekNumberingRule = data.FirstDayOfTheWeek == DayOfWeek.Sunday ? CalendarWeekRule.FirstDay : CalendarWeekRule.FirstFourDayWeek;
            // Builds the weekend list in the fixed order Thursday, Friday, Saturday, Sunday.
            // TrimEnd drops the trailing ';' when Sunday is off, so Friday and Saturday give
            // "Friday;Saturday". With nothing checked the result is an empty string, not null.
            StringBuilder builder = new StringBuilder();
            if (uxWeekThursday.Checked){ builder.Append(DayOfWeek.Thursday.ToString()); builder.Append(";"); }
            if (uxWeekFriday.Checked) { builder.Append(DayOfWeek.Friday.ToString()); builder.Append(";"); }
            if (uxWeekSaturday.Checked) { builder.Append(DayOfWeek.Saturday.ToString()); builder.Append(";"); }
            if (uxWeekSunday.Checked) { builder.Append(DayOfWeek.Sunday.ToString()); }
            data.WeekendDays = builder.ToString().TrimEnd(new char[]{';'});

            //outside
            data.OutsideLeftMarker = (Wizard2004.MarkerStyleEnum)uxLeftMarkerIndicator.SelectedIndex;
            data.OutsideRightMarker = (Wizard2004.MarkerStyleEnum)uxRightMarkerIndicator.SelectedIndex;
            data.OutsideMarkerSize = (float)Convert.ToDouble(uxMarkerIndicatorSize.EditValue);

            //Gantt Chart
            foreach (var item in marginsDataSource)
                this.data.GanttMargins[item.Name] = item.PercentValue;
        }

        /// <summary>
        /// Tells the owner the page has unsaved changes. Each accepted edit, reset or grid change
        /// raises it again.
        /// </summary>
        public event EventHandler Modified;

        

        /// <summary>
        /// Restores factory values, but only for the properties copied here. Nothing is persisted
        /// until UpdateModel; SetDataChangedFlag makes the owner treat the reset as an edit.
        /// </summary>
        private void btnResetGanttSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // Load(false, null) differs from the Load(true, null) used by the parameterless
                // LoadData. Here it supplies the values to reset to.
                Wizard2004.WritableSettings ws = new Wizard2004.WritableSettings();
                ws.Load(false, null);

                // UseSystemDateFormat is reset first. If its default is true, InitUI below
                // overwrites the culture and the format string from SystemCulture again.
                data.UseSystemDateFormat = ws.UseSystemDateFormat;
                data.DateFormatPattern = ws.DateFormatPattern;
                data.DateFormatCultureID = ws.DateFormatCultureID;
                
                data.DateFormatString = ws.DateFormatString;
                data.GanttFontSize = ws.GanttFontSize;
                data.GanttBorderWidth = ws.GanttBorderWidth;
                data.GanttDefaultTimeline = ws.GanttDefaultTimeline;
                data.TextIndentInBoxes = ws.TextIndentInBoxes;
                data.TaskStyle = ws.TaskStyle;
                data.TaskColumnHeaderStyle = ws.TaskColumnHeaderStyle;
                data.ShowExtraColumnsOnTheRight = ws.ShowExtraColumnsOnTheRight;

                data.ShowExtraColumn1 = ws.ShowExtraColumn1;
                data.ShowExtraColumn2 = ws.ShowExtraColumn2;

                data.BulletsLevelIndentation = ws.BulletsLevelIndentation;
                data.BulletsTextIndentation = ws.BulletsTextIndentation;
                data.BulletsL2Font = ws.BulletsL2Font;
                data.BulletsL2Symbol = ws.BulletsL2Symbol;
                data.BulletsL3Font = ws.BulletsL3Font;
                data.BulletsL3Symbol = ws.BulletsL3Symbol;
                data.UseSystemFirstDayOfWeek = ws.UseSystemFirstDayOfWeek;
                data.FirstDayOfTheWeek = ws.FirstDayOfTheWeek;
                data.WeekNumberingRule = ws.WeekNumberingRule;
                data.WeekendDays = ws.WeekendDays;

                data.OutsideLeftMarker = ws.OutsideLeftMarker;
                data.OutsideRightMarker = ws.OutsideRightMarker;
                data.OutsideMarkerSize = ws.OutsideMarkerSize;

                // The properties from here on belong to the elements tab, not to any editor on
                // this tab.
                data.ProcessHeight = ws.ProcessHeight;
                data.ProcessBorderStyle = ws.ProcessBorderStyle;
                data.ProcessBorderWidth = ws.ProcessBorderWidth;
                data.ProcessShowStartTip = ws.ProcessShowStartTip;
                data.ProcessShowEndTip = ws.ProcessShowEndTip;

                data.BarHeight = ws.BarHeight;
                data.BarBorderStyle = ws.BarBorderStyle;
                data.BarBorderWidth = ws.BarBorderWidth;
                data.BarShowStartTip = ws.BarShowStartTip;
                data.BarShowEndTip = ws.BarShowEndTip;

                data.LineDashStyle = ws.LineDashStyle;
                data.LineStartMarker = ws.LineStartMarker;
                data.LineEndMarker = ws.LineEndMarker;
                data.LineWidth = ws.LineWidth;
                data.LineMarkerSize = ws.LineMarkerSize;

                data.MilestoneMarkerSize = ws.MilestoneMarkerSize;
                data.MilestoneMarker = ws.MilestoneMarker;

                data.DatelineDashStyle = ws.DatelineDashStyle;
                data.DatelineWidth = ws.DatelineWidth;
                data.DatelineTopMarker = ws.DatelineTopMarker;
                data.DatelineBottomMarker = ws.DatelineBottomMarker;
                data.DatelineMarkerSize = ws.DatelineMarkerSize;

                data.BracketDashStyle = ws.BracketDashStyle;
                data.BracketLineWidth = ws.BracketLineWidth;
                data.BracketMarkerSize = ws.BracketMarkerSize;

                data.DateshadingBorderStyle = ws.DateshadingBorderStyle;
                data.DateshadingBorderWidth = ws.DateshadingBorderWidth;
                data.DateshadingShowOnFront = ws.DateshadingShowOnFront;
                data.DateshadingTransparency = ws.DateshadingTransparency;

                data.ProcessAltHeight = ws.ProcessAltHeight;
                data.ProcessAltBorderStyle = ws.ProcessAltBorderStyle;
                data.ProcessAltBorderWidth = ws.ProcessAltBorderWidth;
                data.ProcessAltShowStartTip = ws.ProcessAltShowStartTip;
                data.ProcessAltShowEndTip = ws.ProcessAltShowEndTip;

                data.BarAltHeight = ws.BarAltHeight;
                data.BarAltBorderStyle = ws.BarAltBorderStyle;
                data.BarAltBorderWidth = ws.BarAltBorderWidth;
                data.BarAltShowStartTip = ws.BarAltShowStartTip;
                data.BarAltShowEndTip = ws.BarAltShowEndTip;

                data.LineAltDashStyle = ws.LineAltDashStyle;
                data.LineAltStartMarker = ws.LineAltStartMarker;
                data.LineAltEndMarker = ws.LineAltEndMarker;
                data.LineAltWidth = ws.LineAltWidth;
                data.LineAltMarkerSize = ws.LineAltMarkerSize;

                data.MilestoneAltMarkerSize = ws.MilestoneAltMarkerSize;
                data.MilestoneAltMarker = ws.MilestoneAltMarker;

                data.DatelineAltDashStyle = ws.DatelineAltDashStyle;
                data.DatelineAltWidth = ws.DatelineAltWidth;
                data.DatelineAltTopMarker = ws.DatelineAltTopMarker;
                data.DatelineAltBottomMarker = ws.DatelineAltBottomMarker;
                data.DatelineAltMarkerSize = ws.DatelineAltMarkerSize;

                data.BracketAltDashStyle = ws.BracketAltDashStyle;
                data.BracketAltLineWidth = ws.BracketAltLineWidth;
                data.BracketAltMarkerSize = ws.BracketAltMarkerSize;

                data.DateshadingAltBorderStyle = ws.DateshadingAltBorderStyle;
                data.DateshadingAltBorderWidth = ws.DateshadingAltBorderWidth;
                data.DateshadingAltShowOnFront = ws.DateshadingAltShowOnFront;
                data.DateshadingAltTransparency = ws.DateshadingAltTransparency;

                // Copies the default margins and extra-columns side into data before InitUI reads
                // them.
                this.SetMarginsToDefault();

                // InitUI runs after data holds the defaults so the controls show them.
                // uxPMElements is reloaded because the element styles were reset as well.
                this.InitUI();
                // Rebuilds the grid rows from the margins now held in data.
                this.LoadChartMargins();
                uxPMElements.LoadData(data);

                // Marks the page modified even though the user edited nothing.
                SetDataChangedFlag();


            }
            catch (Exception ex)
            {
                // The flag is not raised on failure, and data may already hold part of the
                // defaults.
                Logger.LogError("Load Gantt PM Data", ex);                 
            }
        }

        private void btnResetMargins_Click(object sender, EventArgs e)
        {
            // Only the margins and the extra-columns side change; every other setting stays as
            // edited.
            this.SetMarginsToDefault();
            // Rebuilds the rows in the bound list so the grid shows the defaults.
            this.LoadChartMargins();

            SetDataChangedFlag();
        }

        /// <summary>
        /// Replaces all margins with the factory set and also resets the extra-columns side, which
        /// sits in the same layout group. Failures are logged and data is left as the Clear left
        /// it.
        /// </summary>
        private void SetMarginsToDefault()
        {
            try
            {   
                // Defaults come from a fresh object loaded with Load(false, null), as in the full
                // reset.
                Wizard2004.WritableSettings ws = new Wizard2004.WritableSettings();
                ws.Load(false, null);

                // Clearing first drops any key that the defaults lack, and lets Add below run
                // without duplicate keys.
                this.data.GanttMargins.Clear();
                // ToList copies the default pairs into a list, then each pair is added to data's
                // collection.
                ws.GanttMargins.ToList().ForEach(margin => data.GanttMargins.Add(margin.Key, margin.Value));

                data.ShowExtraColumnsOnTheRight = ws.ShowExtraColumnsOnTheRight;
                // The editor is set here because btnResetMargins_Click does not run InitUI
                // afterwards.
                uxExtraColumnsPosition.EditValue = data.ShowExtraColumnsOnTheRight ? true : false;
            }
            catch (Exception ex)
            {
                // Only logged. Both reset callers still run LoadChartMargins and raise the
                // modified flag afterwards.
                Logger.LogError(Resources.Error_Loading_Settings_File, ex);
            }
        }

        private void repositoryItemPrecentValue_EditValueChanged_1(object sender, EventArgs e)
        {
            // Fires from the grid's spin editor, so the page is marked while a margin is still
            // being typed, before UpdateModel posts the row.
            SetDataChangedFlag();
        }

        /// <summary>
        /// A BindingList, so grid edits reach each MarginObject through Percent.
        /// </summary>
        private BindingList<MarginObject> marginsDataSource = new BindingList<MarginObject>();

        /// <summary>
        /// Rebuilds the format list for the culture, including the custom patterns, then selects
        /// the given format in the new list.
        /// </summary>
        private void CreateAvailableDateFormatsAndSelect(CultureInfo ci, string selectedDateFormat)
        {
            // Custom patterns come from Wizard2004.Settings.Current, not from the data object
            // being edited.
            FmtDateTime fmtDate = new FmtDateTime(ci, Wizard2004.Settings.Current.CustomDatePatterns);
            // The list is rebuilt on each call, replacing the one the previous culture produced.
            // The format to select is passed in as well.
            availableFormats = fmtDate.GetAvailableDateFormats(ci, selectedDateFormat);

            // Rebinding before EditValue is assigned lets the lookup find the selected format in
            // the new list.
            sourceFormats.DataSource = this.availableFormats;
            Wizard2004.DevExExtender.SetDropDownRows(uxFormat);
            uxFormat.EditValue = selectedDateFormat;
        }

        /// <summary>
        /// The list bound to sourceFormats. Each rebuild replaces it, and uxFormat_ProcessNewValue
        /// inserts into it.
        /// </summary>
        List<DateFormat> availableFormats = new List<DateFormat>();

        /// <summary>
        /// A typed format is accepted only if it has formatting characters and DateTime.Today can
        /// be formatted with it. Any exception drops the entry silently. When lastSelectedCulture
        /// is null, ToString formats with the current culture.
        /// </summary>
        private void uxFormat_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            try
            {
                // DisplayValue is the text the user typed that matched no item.
                string df = e.DisplayValue.ToString();
                // Text with no formatting characters is left to the editor's default handling.
                if (!FmtDateTime.HasDateFormattingCharacters(df)) return;
                // The result is discarded. The call only proves the pattern can format a date, and
                // a FormatException lands in the empty catch.
                DateTime.Today.ToString(df, lastSelectedCulture);
                // Inserts into the list bound to sourceFormats, so the new entry appears first in
                // the drop-down.
                this.availableFormats.Insert(0, new DateFormat(df));
                // Handled tells the lookup editor that the new value was accepted.
                e.Handled = true;

                // No guard is held here, so this assignment runs uxFormat's change handlers, which
                // uncheck the system format and mark the page modified.
                uxFormat.EditValue = df;

            }
            catch
            { }

        }

        /// <summary>
        /// Checking switches the culture to the system culture and selects its short or long
        /// pattern. lastSelectedCulture is cleared, so the next culture change keeps the format
        /// unchanged. Unchecking only marks the page modified; the controls keep their values.
        /// </summary>
        private void uxUseSystemDateFormat_CheckedChanged(object sender, EventArgs e)
        {
            // Returns while InitUI, uxCulture_EditValueChanged or uxFormat_EditValueChanged set
            // Checked under the guard.
            if (this.initializing) return;

            if (this.uxUseSystemDateFormat.Checked)
            {
                // The guard keeps uxCulture_EditValueChanged and uxFormat_EditValueChanged from
                // reacting to the values set below.
                this.initializing = true;
                this.lastSelectedCulture = null;
                // LCID is uxCulture's value member, so this selects the system culture in the
                // list.
                this.uxCulture.EditValue = this.SystemCulture.LCID;
                CreateAvailableDateFormatsAndSelect(this.SystemCulture, data.DateFormatPattern == Wizard2004.DatePatternEnum.ShortPattern ?
                    SystemCulture.DateTimeFormat.ShortDatePattern : SystemCulture.DateTimeFormat.LongDatePattern);
                this.initializing = false;
            }
        
            SetDataChangedFlag();
        }

        /// <summary>
        /// Rewrites the remembered format so it still fits the new culture. If it was the old
        /// culture's short or long pattern it becomes the new culture's same pattern. Otherwise
        /// only the date separator is swapped; for example "d/M/yy" moving from a "/" culture to a
        /// "." culture becomes "d.M.yy". When there is no previous culture, because the
        /// system-format toggle cleared it, the format is kept as it is.
        /// </summary>
        private void uxCulture_EditValueChanged(object sender, EventArgs e)
        {
            // Returns when InitUI or the system-format toggle sets the culture.
            if (this.initializing) return;
            this.initializing = true;
            // Cloned before lastSelectedCulture is replaced; a null stays null through the ?.
            // operator.
            CultureInfo oldCulture = (CultureInfo)this.lastSelectedCulture?.Clone();
            // EditValue is an LCID because uxCulture's ValueMember is LCID.
            this.lastSelectedCulture = CultureInfo.GetCultureInfo((int)uxCulture.EditValue);
            // Takes the format currently in the editor, so a pick made since the last culture
            // change is what gets translated.
            this.lastSelectedDateFormat = uxFormat.EditValue as string ?? this.lastSelectedDateFormat;
            
            //correct date format
            if (oldCulture != null)
            {
                // Example: when the selected format equals the old culture's short pattern, the
                // new culture's short pattern replaces it outright, separator and field order
                // included.
                if (this.lastSelectedDateFormat == (oldCulture != null ? oldCulture.DateTimeFormat.ShortDatePattern : null))
                    this.lastSelectedDateFormat = this.lastSelectedCulture.DateTimeFormat.ShortDatePattern;
                else if (this.lastSelectedDateFormat == (oldCulture != null ? oldCulture.DateTimeFormat.LongDatePattern : null))
                    this.lastSelectedDateFormat = this.lastSelectedCulture.DateTimeFormat.LongDatePattern;
                else
                    this.lastSelectedDateFormat = this.lastSelectedDateFormat?.Replace(oldCulture != null ? oldCulture.DateTimeFormat.DateSeparator : null, 
                                                                    this.lastSelectedCulture.DateTimeFormat.DateSeparator);
            }

            // Picking a culture turns off the system format. The guard keeps
            // uxUseSystemDateFormat_CheckedChanged from running.
            this.uxUseSystemDateFormat.Checked = false;
            // Set before the list is rebuilt. The rebuild below assigns the same value again once
            // the new list is bound.
            uxFormat.EditValue = this.lastSelectedDateFormat;

            CreateAvailableDateFormatsAndSelect(lastSelectedCulture, this.lastSelectedDateFormat);

            this.initializing = false;
            // Runs after the guard is cleared, so every culture change marks the page modified.
            SetDataChangedFlag();
        }

        /// <summary>
        /// Any edit of the format unchecks the system format. The guard stops the CheckedChanged
        /// handler from reacting to that.
        /// </summary>
        private void uxFormat_EditValueChanged(object sender, EventArgs e)
        {
            // Returns when the value was set by InitUI, the culture handler or the system-format
            // toggle while they held the guard.
            if (this.initializing) return;
            this.initializing = true;
            this.uxUseSystemDateFormat.Checked = false;
            this.initializing = false;
            SetDataChangedFlag();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the two binding sources, the image list and the look-and-feel object
            // that were created with it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private LabelControl uxLabelBulletIndentation;
        private SpinEdit uxBulletsLevelIndentation;
        /// <summary>
        /// Hosts the elements tab. LoadData, the full reset and UpdateModel each pass through it.
        /// </summary>
        private ucPMElementsAll uxPMElements;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl uxLabelFormatString;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComboBoxEditEx uxFontSize;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl uxLabelColumnHeaderStyle;
        private LabelControl uxLabelTasksStyle;
        private LabelControl uxLabelChartBorder;
        private LineWidthEdit uxChartBorderWidth;
        private ImageComboBoxEditEx uxHeaderStyle;
        private ImageComboBoxEditEx uxTasksStyle;
        private LabelControl uxLabelComun1;
        private LabelControl uxLabelPosition;
        private CheckEdit uxShowColumn2;
        private CheckEdit uxShowColumn1;
        private LabelControl uxLabelComun2;
        private ImageComboBoxEditEx uxExtraColumnsPosition;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private LabelControl uxLabelSystemFirstDay;
        private CheckEdit uxSystemFirstDay;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private CheckEdit uxWeekSunday;
        private CheckEdit uxWeekFriday;
        private CheckEdit uxWeekThursday;
        private CheckEdit uxWeekSaturday;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private FontSymbolComboBox uxLevel3Symbol;
        private FontSymbolComboBox uxLevel2Symbol;
        private LabelControl uxLabelL3;
        private LabelControl uxLabelL2;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private LabelControl uxLabelRightMarker;
        private LabelControl uxLabelLeftMarker;
        private LabelControl uxLabelMarkerSize;
        private SpinEdit uxMarkerIndicatorSize;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        /// <summary>
        /// Images for both marker combos, attached to each as SmallImages.
        /// </summary>
        public System.Windows.Forms.ImageList imMarkerStyles;
        private DevExpress.XtraEditors.ImageComboBoxEdit uxRightMarkerIndicator;
        private DevExpress.XtraEditors.ImageComboBoxEdit uxLeftMarkerIndicator;
        private LabelControl uxLabelFont;
        private System.Windows.Forms.GroupBox groupDateFormat;
        private System.Windows.Forms.GroupBox groupFirstDay;
        private System.Windows.Forms.GroupBox groupWeekends;
        private System.Windows.Forms.GroupBox groupOutsideIndicatos;
        private System.Windows.Forms.GroupBox groupLayout;
        private System.Windows.Forms.GroupBox groupChart;
        private System.Windows.Forms.GroupBox groupBullets;
        private SimpleButton btnResetGanttSettings;
        private CheckEdit uxSun;
        private CheckEdit uxMon;
        private System.Windows.Forms.GroupBox groupTextIndentation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private LabelControl uxLabelBoxIndentation;
        private SpinEdit uxInBoxIndentation;
        private SpinEdit uxIndentationBulletsText;
        private LabelControl labelControl1;
        private DevExpress.XtraEditors.ImageComboBoxEditEx uxDefaultTimeline;
        private DevExpress.XtraEditors.LabelControl uxLabelDefaultTimeline;

        private DevExpress.XtraGrid.GridControl gridMargins;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMargins;
        private DevExpress.XtraGrid.Columns.GridColumn colMarginName;
        private DevExpress.XtraGrid.Columns.GridColumn colPercentValue;
        private DevExpress.XtraGrid.Columns.GridColumn colIsEnable;
        private SimpleButton btnResetMargins;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEnable;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemPrecentValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ImageComboBoxEditEx uxWeeksNumberRule;
        private LabelControl uxLabelNumberRule;
        /// <summary>
        /// Displays the Format member of each DateFormat and uses ID as its value member.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit uxFormat;
        private System.Windows.Forms.BindingSource sourceFormats;
        private DevExpress.XtraEditors.CheckEdit uxUseSystemDateFormat;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.BindingSource sourceCultures;
        /// <summary>
        /// Its ValueMember is LCID, which is why its EditValue is cast to int.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit uxCulture;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPM));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemCheckEnable = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.groupLayout = new System.Windows.Forms.GroupBox();
            this.btnResetMargins = new DevExpress.XtraEditors.SimpleButton();
            this.gridMargins = new DevExpress.XtraGrid.GridControl();
            this.gridViewMargins = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMarginName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPercentValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPrecentValue = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colIsEnable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.uxLabelComun2 = new DevExpress.XtraEditors.LabelControl();
            this.uxLabelComun1 = new DevExpress.XtraEditors.LabelControl();
            this.uxExtraColumnsPosition = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.uxLabelPosition = new DevExpress.XtraEditors.LabelControl();
            this.uxHeaderStyle = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.uxShowColumn2 = new DevExpress.XtraEditors.CheckEdit();
            this.uxTasksStyle = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.uxShowColumn1 = new DevExpress.XtraEditors.CheckEdit();
            this.uxLabelColumnHeaderStyle = new DevExpress.XtraEditors.LabelControl();
            this.uxLabelTasksStyle = new DevExpress.XtraEditors.LabelControl();
            this.btnResetGanttSettings = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.groupWeekends = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.uxWeekSunday = new DevExpress.XtraEditors.CheckEdit();
            this.uxWeekThursday = new DevExpress.XtraEditors.CheckEdit();
            this.uxWeekFriday = new DevExpress.XtraEditors.CheckEdit();
            this.uxWeekSaturday = new DevExpress.XtraEditors.CheckEdit();
            this.groupFirstDay = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.uxLabelSystemFirstDay = new DevExpress.XtraEditors.LabelControl();
            this.uxSystemFirstDay = new DevExpress.XtraEditors.CheckEdit();
            this.uxMon = new DevExpress.XtraEditors.CheckEdit();
            this.uxSun = new DevExpress.XtraEditors.CheckEdit();
            this.groupDateFormat = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.uxCulture = new DevExpress.XtraEditors.LookUpEdit();
            this.sourceCultures = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.uxFormat = new DevExpress.XtraEditors.LookUpEdit();
            this.sourceFormats = new System.Windows.Forms.BindingSource(this.components);
            this.uxLabelFormatString = new DevExpress.XtraEditors.LabelControl();
            this.uxUseSystemDateFormat = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uxWeeksNumberRule = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.uxLabelNumberRule = new DevExpress.XtraEditors.LabelControl();
            this.groupChart = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.uxDefaultTimeline = new DevExpress.XtraEditors.ImageComboBoxEditEx();
            this.uxLabelDefaultTimeline = new DevExpress.XtraEditors.LabelControl();
            this.uxLabelChartBorder = new DevExpress.XtraEditors.LabelControl();
            this.uxChartBorderWidth = new DevExpress.XtraEditors.LineWidthEdit();
            this.uxLabelFont = new DevExpress.XtraEditors.LabelControl();
            this.uxFontSize = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.groupTextIndentation = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.uxLabelBoxIndentation = new DevExpress.XtraEditors.LabelControl();
            this.uxInBoxIndentation = new DevExpress.XtraEditors.SpinEdit();
            this.groupOutsideIndicatos = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.uxRightMarkerIndicator = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imMarkerStyles = new System.Windows.Forms.ImageList(this.components);
            this.uxMarkerIndicatorSize = new DevExpress.XtraEditors.SpinEdit();
            this.uxLeftMarkerIndicator = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.uxLabelRightMarker = new DevExpress.XtraEditors.LabelControl();
            this.uxLabelLeftMarker = new DevExpress.XtraEditors.LabelControl();
            this.uxLabelMarkerSize = new DevExpress.XtraEditors.LabelControl();
            this.groupBullets = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.uxIndentationBulletsText = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.uxLevel3Symbol = new NewGantt.WinUI.FontSymbolComboBox();
            this.uxLevel2Symbol = new NewGantt.WinUI.FontSymbolComboBox();
            this.uxLabelL3 = new DevExpress.XtraEditors.LabelControl();
            this.uxLabelL2 = new DevExpress.XtraEditors.LabelControl();
            this.uxLabelBulletIndentation = new DevExpress.XtraEditors.LabelControl();
            this.uxBulletsLevelIndentation = new DevExpress.XtraEditors.SpinEdit();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.uxPMElements = new NewGantt.WinUI.ucPMElementsAll();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEnable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.groupLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMargins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMargins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPrecentValue)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxExtraColumnsPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHeaderStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowColumn2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTasksStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowColumn1.Properties)).BeginInit();
            this.tableLayoutPanel12.SuspendLayout();
            this.groupWeekends.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeekSunday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeekThursday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeekFriday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeekSaturday.Properties)).BeginInit();
            this.groupFirstDay.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSystemFirstDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSun.Properties)).BeginInit();
            this.groupDateFormat.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCulture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceCultures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFormats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseSystemDateFormat.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksNumberRule.Properties)).BeginInit();
            this.groupChart.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDefaultTimeline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxChartBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFontSize.Properties)).BeginInit();
            this.groupTextIndentation.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxInBoxIndentation.Properties)).BeginInit();
            this.groupOutsideIndicatos.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxRightMarkerIndicator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMarkerIndicatorSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftMarkerIndicator.Properties)).BeginInit();
            this.groupBullets.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIndentationBulletsText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBulletsLevelIndentation.Properties)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemSpinEdit1
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemSpinEdit1.IsFloatValue = false;
            this.repositoryItemSpinEdit1.LookAndFeel.SkinName = "DevExpress Design";
            this.repositoryItemSpinEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemSpinEdit1.Mask.AutoComplete")));
            this.repositoryItemSpinEdit1.Mask.EditMask = resources.GetString("repositoryItemSpinEdit1.Mask.EditMask");
            this.repositoryItemSpinEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemSpinEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemSpinEdit1.MaxLength = 2;
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // repositoryItemCheckEnable
            // 
            resources.ApplyResources(this.repositoryItemCheckEnable, "repositoryItemCheckEnable");
            this.repositoryItemCheckEnable.Name = "repositoryItemCheckEnable";
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.AppearancePage.Header.Options.UseTextOptions = true;
            this.xtraTabControl2.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.xtraTabControl2, "xtraTabControl2");
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtraTabPage3;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage3,
            this.xtraTabPage4});
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.tableLayoutPanel13);
            this.xtraTabPage3.Controls.Add(this.btnResetGanttSettings);
            this.xtraTabPage3.Controls.Add(this.tableLayoutPanel12);
            this.xtraTabPage3.Name = "xtraTabPage3";
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            // 
            // tableLayoutPanel13
            // 
            resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
            this.tableLayoutPanel13.Controls.Add(this.groupLayout, 0, 0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // groupLayout
            // 
            this.groupLayout.BackColor = System.Drawing.Color.Transparent;
            this.groupLayout.Controls.Add(this.btnResetMargins);
            this.groupLayout.Controls.Add(this.gridMargins);
            this.groupLayout.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.groupLayout, "groupLayout");
            this.groupLayout.Name = "groupLayout";
            this.groupLayout.TabStop = false;
            // 
            // btnResetMargins
            // 
            resources.ApplyResources(this.btnResetMargins, "btnResetMargins");
            this.btnResetMargins.Name = "btnResetMargins";
            this.btnResetMargins.Click += new System.EventHandler(this.btnResetMargins_Click);
            // 
            // gridMargins
            // 
            resources.ApplyResources(this.gridMargins, "gridMargins");
            this.gridMargins.EmbeddedNavigator.TextStringFormat = resources.GetString("gridMargins.EmbeddedNavigator.TextStringFormat");
            this.gridMargins.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.gridMargins.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridMargins.MainView = this.gridViewMargins;
            this.gridMargins.Name = "gridMargins";
            this.gridMargins.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPrecentValue});
            this.gridMargins.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMargins});
            // 
            // gridViewMargins
            // 
            this.gridViewMargins.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMargins.Appearance.FocusedRow.BackColor")));
            this.gridViewMargins.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMargins.Appearance.FocusedRow.ForeColor")));
            this.gridViewMargins.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewMargins.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewMargins.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMargins.Appearance.HideSelectionRow.BackColor")));
            this.gridViewMargins.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMargins.Appearance.HideSelectionRow.ForeColor")));
            this.gridViewMargins.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewMargins.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewMargins.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMargins.Appearance.SelectedRow.BackColor")));
            this.gridViewMargins.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMargins.Appearance.SelectedRow.ForeColor")));
            this.gridViewMargins.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewMargins.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewMargins.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMarginName,
            this.colPercentValue,
            this.colIsEnable});
            this.gridViewMargins.GridControl = this.gridMargins;
            resources.ApplyResources(this.gridViewMargins, "gridViewMargins");
            this.gridViewMargins.Name = "gridViewMargins";
            this.gridViewMargins.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewMargins.OptionsCustomization.AllowFilter = false;
            this.gridViewMargins.OptionsCustomization.AllowGroup = false;
            this.gridViewMargins.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewMargins.OptionsView.ShowGroupPanel = false;
            this.gridViewMargins.OptionsView.ShowIndicator = false;
            // 
            // colMarginName
            // 
            resources.ApplyResources(this.colMarginName, "colMarginName");
            this.colMarginName.FieldName = "DisplayName";
            this.colMarginName.Name = "colMarginName";
            this.colMarginName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMarginName.OptionsColumn.AllowMove = false;
            this.colMarginName.OptionsColumn.ReadOnly = true;
            this.colMarginName.OptionsFilter.AllowFilter = false;
            // 
            // colPercentValue
            // 
            this.colPercentValue.AppearanceCell.Options.UseTextOptions = true;
            this.colPercentValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colPercentValue, "colPercentValue");
            this.colPercentValue.ColumnEdit = this.repositoryItemPrecentValue;
            this.colPercentValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPercentValue.FieldName = "Percent";
            this.colPercentValue.Name = "colPercentValue";
            
            this.colPercentValue.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colPercentValue.OptionsColumn.AllowMove = false;
            this.colPercentValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colPercentValue.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // repositoryItemPrecentValue
            // 
            this.repositoryItemPrecentValue.Appearance.Options.UseTextOptions = true;
            this.repositoryItemPrecentValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.repositoryItemPrecentValue, "repositoryItemPrecentValue");
            this.repositoryItemPrecentValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemPrecentValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemPrecentValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.repositoryItemPrecentValue.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemPrecentValue.Mask.AutoComplete")));
            this.repositoryItemPrecentValue.Mask.EditMask = resources.GetString("repositoryItemPrecentValue.Mask.EditMask");
            this.repositoryItemPrecentValue.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemPrecentValue.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemPrecentValue.MaxLength = 4;
            this.repositoryItemPrecentValue.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.repositoryItemPrecentValue.Name = "repositoryItemPrecentValue";
            this.repositoryItemPrecentValue.EditValueChanged += new System.EventHandler(this.repositoryItemPrecentValue_EditValueChanged_1);
            // 
            // colIsEnable
            // 
            resources.ApplyResources(this.colIsEnable, "colIsEnable");
            this.colIsEnable.ColumnEdit = this.repositoryItemCheckEnable;
            this.colIsEnable.FieldName = "Enable";
            this.colIsEnable.Name = "colIsEnable";
            this.colIsEnable.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colIsEnable.OptionsColumn.AllowMove = false;
            this.colIsEnable.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.uxLabelComun2, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.uxLabelComun1, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.uxExtraColumnsPosition, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.uxLabelPosition, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.uxHeaderStyle, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.uxShowColumn2, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.uxTasksStyle, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.uxShowColumn1, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.uxLabelColumnHeaderStyle, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.uxLabelTasksStyle, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // uxLabelComun2
            // 
            resources.ApplyResources(this.uxLabelComun2, "uxLabelComun2");
            this.uxLabelComun2.Appearance.Options.UseFont = true;
            this.uxLabelComun2.Name = "uxLabelComun2";
            // 
            // uxLabelComun1
            // 
            resources.ApplyResources(this.uxLabelComun1, "uxLabelComun1");
            this.uxLabelComun1.Appearance.Options.UseFont = true;
            this.uxLabelComun1.Name = "uxLabelComun1";
            // 
            // uxExtraColumnsPosition
            // 
            resources.ApplyResources(this.uxExtraColumnsPosition, "uxExtraColumnsPosition");
            this.uxExtraColumnsPosition.Name = "uxExtraColumnsPosition";
            this.uxExtraColumnsPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxExtraColumnsPosition.Properties.Buttons"))))});
            this.uxExtraColumnsPosition.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // uxLabelPosition
            // 
            resources.ApplyResources(this.uxLabelPosition, "uxLabelPosition");
            this.uxLabelPosition.Appearance.Options.UseFont = true;
            this.uxLabelPosition.Name = "uxLabelPosition";
            // 
            // uxHeaderStyle
            // 
            resources.ApplyResources(this.uxHeaderStyle, "uxHeaderStyle");
            this.uxHeaderStyle.Name = "uxHeaderStyle";
            this.uxHeaderStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxHeaderStyle.Properties.Buttons"))))});
            this.uxHeaderStyle.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // uxShowColumn2
            // 
            resources.ApplyResources(this.uxShowColumn2, "uxShowColumn2");
            this.uxShowColumn2.Name = "uxShowColumn2";
            this.uxShowColumn2.Properties.AutoWidth = true;
            this.uxShowColumn2.Properties.Caption = resources.GetString("uxShowColumn2.Properties.Caption");
            this.uxShowColumn2.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxShowColumn2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxTasksStyle
            // 
            resources.ApplyResources(this.uxTasksStyle, "uxTasksStyle");
            this.uxTasksStyle.Name = "uxTasksStyle";
            this.uxTasksStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxTasksStyle.Properties.Buttons"))))});
            this.uxTasksStyle.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // uxShowColumn1
            // 
            resources.ApplyResources(this.uxShowColumn1, "uxShowColumn1");
            this.uxShowColumn1.Name = "uxShowColumn1";
            this.uxShowColumn1.Properties.Caption = resources.GetString("uxShowColumn1.Properties.Caption");
            this.uxShowColumn1.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxShowColumn1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxLabelColumnHeaderStyle
            // 
            resources.ApplyResources(this.uxLabelColumnHeaderStyle, "uxLabelColumnHeaderStyle");
            this.uxLabelColumnHeaderStyle.Appearance.Options.UseFont = true;
            this.uxLabelColumnHeaderStyle.Name = "uxLabelColumnHeaderStyle";
            // 
            // uxLabelTasksStyle
            // 
            resources.ApplyResources(this.uxLabelTasksStyle, "uxLabelTasksStyle");
            this.uxLabelTasksStyle.Appearance.Options.UseFont = true;
            this.uxLabelTasksStyle.Name = "uxLabelTasksStyle";
            // 
            // btnResetGanttSettings
            // 
            resources.ApplyResources(this.btnResetGanttSettings, "btnResetGanttSettings");
            this.btnResetGanttSettings.Name = "btnResetGanttSettings";
            this.btnResetGanttSettings.Click += new System.EventHandler(this.btnResetGanttSettings_Click);
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.groupWeekends, 0, 3);
            this.tableLayoutPanel12.Controls.Add(this.groupFirstDay, 0, 2);
            this.tableLayoutPanel12.Controls.Add(this.groupDateFormat, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel1, 0, 7);
            this.tableLayoutPanel12.Controls.Add(this.groupChart, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.groupTextIndentation, 0, 6);
            this.tableLayoutPanel12.Controls.Add(this.groupOutsideIndicatos, 0, 5);
            this.tableLayoutPanel12.Controls.Add(this.groupBullets, 0, 4);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // groupWeekends
            // 
            resources.ApplyResources(this.groupWeekends, "groupWeekends");
            this.groupWeekends.BackColor = System.Drawing.Color.Transparent;
            this.groupWeekends.Controls.Add(this.tableLayoutPanel8);
            this.groupWeekends.Name = "groupWeekends";
            this.groupWeekends.TabStop = false;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.uxWeekSunday, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.uxWeekThursday, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.uxWeekFriday, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.uxWeekSaturday, 1, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // uxWeekSunday
            // 
            resources.ApplyResources(this.uxWeekSunday, "uxWeekSunday");
            this.uxWeekSunday.Name = "uxWeekSunday";
            this.uxWeekSunday.Properties.AutoWidth = true;
            this.uxWeekSunday.Properties.Caption = resources.GetString("uxWeekSunday.Properties.Caption");
            this.uxWeekSunday.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWeekSunday.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxWeekThursday
            // 
            resources.ApplyResources(this.uxWeekThursday, "uxWeekThursday");
            this.uxWeekThursday.Name = "uxWeekThursday";
            this.uxWeekThursday.Properties.AutoWidth = true;
            this.uxWeekThursday.Properties.Caption = resources.GetString("uxWeekThursday.Properties.Caption");
            this.uxWeekThursday.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWeekThursday.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxWeekFriday
            // 
            resources.ApplyResources(this.uxWeekFriday, "uxWeekFriday");
            this.uxWeekFriday.Name = "uxWeekFriday";
            this.uxWeekFriday.Properties.AutoWidth = true;
            this.uxWeekFriday.Properties.Caption = resources.GetString("uxWeekFriday.Properties.Caption");
            this.uxWeekFriday.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWeekFriday.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxWeekSaturday
            // 
            resources.ApplyResources(this.uxWeekSaturday, "uxWeekSaturday");
            this.uxWeekSaturday.Name = "uxWeekSaturday";
            this.uxWeekSaturday.Properties.AutoWidth = true;
            this.uxWeekSaturday.Properties.Caption = resources.GetString("uxWeekSaturday.Properties.Caption");
            this.uxWeekSaturday.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWeekSaturday.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // groupFirstDay
            // 
            resources.ApplyResources(this.groupFirstDay, "groupFirstDay");
            this.groupFirstDay.BackColor = System.Drawing.Color.Transparent;
            this.groupFirstDay.Controls.Add(this.tableLayoutPanel6);
            this.groupFirstDay.Name = "groupFirstDay";
            this.groupFirstDay.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.uxLabelSystemFirstDay, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.uxSystemFirstDay, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.uxMon, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.uxSun, 1, 1);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // uxLabelSystemFirstDay
            // 
            this.uxLabelSystemFirstDay.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.uxLabelSystemFirstDay, "uxLabelSystemFirstDay");
            this.uxLabelSystemFirstDay.Name = "uxLabelSystemFirstDay";
            // 
            // uxSystemFirstDay
            // 
            resources.ApplyResources(this.uxSystemFirstDay, "uxSystemFirstDay");
            this.uxSystemFirstDay.Name = "uxSystemFirstDay";
            this.uxSystemFirstDay.Properties.Caption = resources.GetString("uxSystemFirstDay.Properties.Caption");
            this.uxSystemFirstDay.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxSystemFirstDay.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxMon
            // 
            resources.ApplyResources(this.uxMon, "uxMon");
            this.uxMon.Name = "uxMon";
            this.uxMon.Properties.Caption = resources.GetString("uxMon.Properties.Caption");
            this.uxMon.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.uxMon.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxMon.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // uxSun
            // 
            resources.ApplyResources(this.uxSun, "uxSun");
            this.uxSun.Name = "uxSun";
            this.uxSun.Properties.Caption = resources.GetString("uxSun.Properties.Caption");
            this.uxSun.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.uxSun.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxSun.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // groupDateFormat
            // 
            resources.ApplyResources(this.groupDateFormat, "groupDateFormat");
            this.groupDateFormat.BackColor = System.Drawing.Color.Transparent;
            this.groupDateFormat.Controls.Add(this.tableLayoutPanel3);
            this.groupDateFormat.Name = "groupDateFormat";
            this.groupDateFormat.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.uxCulture, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.uxFormat, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.uxLabelFormatString, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.uxUseSystemDateFormat, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // uxCulture
            // 
            resources.ApplyResources(this.uxCulture, "uxCulture");
            this.uxCulture.Name = "uxCulture";
            this.uxCulture.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxCulture.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxCulture.Properties.Buttons1"))), resources.GetString("uxCulture.Properties.Buttons2"), ((int)(resources.GetObject("uxCulture.Properties.Buttons3"))), ((bool)(resources.GetObject("uxCulture.Properties.Buttons4"))), ((bool)(resources.GetObject("uxCulture.Properties.Buttons5"))), ((bool)(resources.GetObject("uxCulture.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("uxCulture.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("uxCulture.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("uxCulture.Properties.Buttons9"), ((object)(resources.GetObject("uxCulture.Properties.Buttons10"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("uxCulture.Properties.Buttons11"))), ((bool)(resources.GetObject("uxCulture.Properties.Buttons12"))))});
            this.uxCulture.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("uxCulture.Properties.Columns"), resources.GetString("uxCulture.Properties.Columns1"), ((int)(resources.GetObject("uxCulture.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("uxCulture.Properties.Columns3"))), resources.GetString("uxCulture.Properties.Columns4"), ((bool)(resources.GetObject("uxCulture.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxCulture.Properties.Columns6"))))});
            this.uxCulture.Properties.DataSource = this.sourceCultures;
            this.uxCulture.Properties.DisplayMember = "EnglishName";
            this.uxCulture.Properties.DropDownRows = 20;
            this.uxCulture.Properties.NullText = resources.GetString("uxCulture.Properties.NullText");
            this.uxCulture.Properties.ShowFooter = false;
            this.uxCulture.Properties.ShowHeader = false;
            this.uxCulture.Properties.ValueMember = "LCID";
            this.uxCulture.EditValueChanged += new System.EventHandler(this.uxCulture_EditValueChanged);
            // 
            // sourceCultures
            // 
            this.sourceCultures.DataSource = typeof(System.Globalization.CultureInfo);
            // No Sort: the cultures come sorted by EnglishName (CultureInfoExt.GetCultures). .NET skips a sort
            // on this list, which cannot sort; Mono's BindingSource throws.
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // uxFormat
            // 
            resources.ApplyResources(this.uxFormat, "uxFormat");
            this.uxFormat.Name = "uxFormat";
            this.uxFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxFormat.Properties.Buttons"))))});
            this.uxFormat.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("uxFormat.Properties.Columns"), resources.GetString("uxFormat.Properties.Columns1"), ((int)(resources.GetObject("uxFormat.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("uxFormat.Properties.Columns3"))), resources.GetString("uxFormat.Properties.Columns4"), ((bool)(resources.GetObject("uxFormat.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxFormat.Properties.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("uxFormat.Properties.Columns7"), ((int)(resources.GetObject("uxFormat.Properties.Columns8"))), resources.GetString("uxFormat.Properties.Columns9"))});
            this.uxFormat.Properties.DataSource = this.sourceFormats;
            this.uxFormat.Properties.DisplayMember = "Format";
            this.uxFormat.Properties.DropDownRows = 20;
            this.uxFormat.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.uxFormat.Properties.NullText = resources.GetString("uxFormat.Properties.NullText");
            this.uxFormat.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.uxFormat.Properties.ShowFooter = false;
            this.uxFormat.Properties.ShowHeader = false;
            this.uxFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.uxFormat.Properties.ValueMember = "ID";
            this.uxFormat.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.uxFormat_ProcessNewValue);
            this.uxFormat.EditValueChanged += new System.EventHandler(this.uxFormat_EditValueChanged);
            // 
            // sourceFormats
            // 
            this.sourceFormats.DataSource = typeof(DateFormat);
            // 
            // uxLabelFormatString
            // 
            resources.ApplyResources(this.uxLabelFormatString, "uxLabelFormatString");
            this.uxLabelFormatString.Appearance.Options.UseFont = true;
            this.uxLabelFormatString.Name = "uxLabelFormatString";
            // 
            // uxUseSystemDateFormat
            // 
            resources.ApplyResources(this.uxUseSystemDateFormat, "uxUseSystemDateFormat");
            this.uxUseSystemDateFormat.Name = "uxUseSystemDateFormat";
            this.uxUseSystemDateFormat.Properties.AutoWidth = true;
            this.uxUseSystemDateFormat.Properties.Caption = resources.GetString("uxUseSystemDateFormat.Properties.Caption");
            this.uxUseSystemDateFormat.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxUseSystemDateFormat.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxUseSystemDateFormat.CheckedChanged += new System.EventHandler(this.uxUseSystemDateFormat_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uxWeeksNumberRule, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.uxLabelNumberRule, 0, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // uxWeeksNumberRule
            // 
            resources.ApplyResources(this.uxWeeksNumberRule, "uxWeeksNumberRule");
            this.uxWeeksNumberRule.Name = "uxWeeksNumberRule";
            this.uxWeeksNumberRule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxWeeksNumberRule.Properties.Buttons"))))});
            this.uxWeeksNumberRule.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // uxLabelNumberRule
            // 
            this.uxLabelNumberRule.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxLabelNumberRule.Appearance.Font")));
            this.uxLabelNumberRule.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.uxLabelNumberRule, "uxLabelNumberRule");
            this.uxLabelNumberRule.Name = "uxLabelNumberRule";
            // 
            // groupChart
            // 
            resources.ApplyResources(this.groupChart, "groupChart");
            this.groupChart.BackColor = System.Drawing.Color.Transparent;
            this.groupChart.Controls.Add(this.tableLayoutPanel2);
            this.groupChart.Name = "groupChart";
            this.groupChart.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.uxDefaultTimeline, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.uxLabelDefaultTimeline, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.uxLabelChartBorder, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.uxChartBorderWidth, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.uxLabelFont, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.uxFontSize, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // uxDefaultTimeline
            // 
            resources.ApplyResources(this.uxDefaultTimeline, "uxDefaultTimeline");
            this.uxDefaultTimeline.Name = "uxDefaultTimeline";
            this.uxDefaultTimeline.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDefaultTimeline.Properties.Buttons"))))});
            this.uxDefaultTimeline.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // uxLabelDefaultTimeline
            // 
            resources.ApplyResources(this.uxLabelDefaultTimeline, "uxLabelDefaultTimeline");
            this.uxLabelDefaultTimeline.Appearance.Options.UseFont = true;
            this.uxLabelDefaultTimeline.Name = "uxLabelDefaultTimeline";
            // 
            // uxLabelChartBorder
            // 
            resources.ApplyResources(this.uxLabelChartBorder, "uxLabelChartBorder");
            this.uxLabelChartBorder.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxLabelChartBorder.Appearance.ForeColor")));
            this.uxLabelChartBorder.Appearance.Options.UseFont = true;
            this.uxLabelChartBorder.Appearance.Options.UseForeColor = true;
            this.uxLabelChartBorder.Name = "uxLabelChartBorder";
            // 
            // uxChartBorderWidth
            // 
            resources.ApplyResources(this.uxChartBorderWidth, "uxChartBorderWidth");
            this.uxChartBorderWidth.Name = "uxChartBorderWidth";
            this.uxChartBorderWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxChartBorderWidth.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxChartBorderWidth.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.uxChartBorderWidth.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            // 
            // uxLabelFont
            // 
            resources.ApplyResources(this.uxLabelFont, "uxLabelFont");
            this.uxLabelFont.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxLabelFont.Appearance.ForeColor")));
            this.uxLabelFont.Appearance.Options.UseFont = true;
            this.uxLabelFont.Appearance.Options.UseForeColor = true;
            this.uxLabelFont.Name = "uxLabelFont";
            // 
            // uxFontSize
            // 
            resources.ApplyResources(this.uxFontSize, "uxFontSize");
            this.uxFontSize.Name = "uxFontSize";
            this.uxFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxFontSize.Properties.Buttons"))))});
            this.uxFontSize.Properties.EditValueChangedDelay = 1200;
            this.uxFontSize.Properties.MaxLength = 2;
            this.uxFontSize.Properties.ValidateOnEnterKey = true;
            // 
            // groupTextIndentation
            // 
            resources.ApplyResources(this.groupTextIndentation, "groupTextIndentation");
            this.groupTextIndentation.BackColor = System.Drawing.Color.Transparent;
            this.groupTextIndentation.Controls.Add(this.tableLayoutPanel9);
            this.groupTextIndentation.Name = "groupTextIndentation";
            this.groupTextIndentation.TabStop = false;
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.uxLabelBoxIndentation, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.uxInBoxIndentation, 1, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // uxLabelBoxIndentation
            // 
            this.uxLabelBoxIndentation.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxLabelBoxIndentation.Appearance.Font")));
            this.uxLabelBoxIndentation.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.uxLabelBoxIndentation, "uxLabelBoxIndentation");
            this.uxLabelBoxIndentation.Name = "uxLabelBoxIndentation";
            // 
            // uxInBoxIndentation
            // 
            resources.ApplyResources(this.uxInBoxIndentation, "uxInBoxIndentation");
            this.uxInBoxIndentation.Name = "uxInBoxIndentation";
            this.uxInBoxIndentation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxInBoxIndentation.Properties.Buttons"))))});
            this.uxInBoxIndentation.Properties.IsFloatValue = false;
            this.uxInBoxIndentation.Properties.Mask.EditMask = resources.GetString("uxInBoxIndentation.Properties.Mask.EditMask");
            this.uxInBoxIndentation.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.uxInBoxIndentation.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupOutsideIndicatos
            // 
            resources.ApplyResources(this.groupOutsideIndicatos, "groupOutsideIndicatos");
            this.groupOutsideIndicatos.BackColor = System.Drawing.Color.Transparent;
            this.groupOutsideIndicatos.Controls.Add(this.tableLayoutPanel11);
            this.groupOutsideIndicatos.Name = "groupOutsideIndicatos";
            this.groupOutsideIndicatos.TabStop = false;
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.uxRightMarkerIndicator, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.uxMarkerIndicatorSize, 1, 2);
            this.tableLayoutPanel11.Controls.Add(this.uxLeftMarkerIndicator, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.uxLabelRightMarker, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.uxLabelLeftMarker, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.uxLabelMarkerSize, 0, 2);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // uxRightMarkerIndicator
            // 
            resources.ApplyResources(this.uxRightMarkerIndicator, "uxRightMarkerIndicator");
            this.uxRightMarkerIndicator.Name = "uxRightMarkerIndicator";
            this.uxRightMarkerIndicator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxRightMarkerIndicator.Properties.Buttons"))))});
            this.uxRightMarkerIndicator.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items"), resources.GetObject("uxRightMarkerIndicator.Properties.Items1"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items3"), resources.GetObject("uxRightMarkerIndicator.Properties.Items4"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items6"), resources.GetObject("uxRightMarkerIndicator.Properties.Items7"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items9"), resources.GetObject("uxRightMarkerIndicator.Properties.Items10"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items12"), resources.GetObject("uxRightMarkerIndicator.Properties.Items13"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items15"), resources.GetObject("uxRightMarkerIndicator.Properties.Items16"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items18"), resources.GetObject("uxRightMarkerIndicator.Properties.Items19"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items21"), resources.GetObject("uxRightMarkerIndicator.Properties.Items22"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items24"), resources.GetObject("uxRightMarkerIndicator.Properties.Items25"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items27"), resources.GetObject("uxRightMarkerIndicator.Properties.Items28"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items29")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items30"), resources.GetObject("uxRightMarkerIndicator.Properties.Items31"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items32")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items33"), resources.GetObject("uxRightMarkerIndicator.Properties.Items34"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items35")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items36"), resources.GetObject("uxRightMarkerIndicator.Properties.Items37"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items38")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items39"), resources.GetObject("uxRightMarkerIndicator.Properties.Items40"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items41")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items42"), resources.GetObject("uxRightMarkerIndicator.Properties.Items43"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items44")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxRightMarkerIndicator.Properties.Items45"), resources.GetObject("uxRightMarkerIndicator.Properties.Items46"), ((int)(resources.GetObject("uxRightMarkerIndicator.Properties.Items47"))))});
            this.uxRightMarkerIndicator.Properties.SmallImages = this.imMarkerStyles;
            // 
            // imMarkerStyles
            // 
            this.imMarkerStyles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imMarkerStyles.ImageStream")));
            this.imMarkerStyles.TransparentColor = System.Drawing.Color.Transparent;
            this.imMarkerStyles.Images.SetKeyName(0, "M1.bmp");
            this.imMarkerStyles.Images.SetKeyName(1, "M2.bmp");
            this.imMarkerStyles.Images.SetKeyName(2, "M3.bmp");
            this.imMarkerStyles.Images.SetKeyName(3, "M4.bmp");
            this.imMarkerStyles.Images.SetKeyName(4, "M5.bmp");
            this.imMarkerStyles.Images.SetKeyName(5, "M6.bmp");
            this.imMarkerStyles.Images.SetKeyName(6, "M7.bmp");
            this.imMarkerStyles.Images.SetKeyName(7, "M8.bmp");
            this.imMarkerStyles.Images.SetKeyName(8, "M9.bmp");
            this.imMarkerStyles.Images.SetKeyName(9, "M10.bmp");
            this.imMarkerStyles.Images.SetKeyName(10, "M11.bmp");
            this.imMarkerStyles.Images.SetKeyName(11, "M12.bmp");
            this.imMarkerStyles.Images.SetKeyName(12, "M13.bmp");
            this.imMarkerStyles.Images.SetKeyName(13, "M14.bmp");
            this.imMarkerStyles.Images.SetKeyName(14, "M15.bmp");
            this.imMarkerStyles.Images.SetKeyName(15, "M16.bmp");
            // 
            // uxMarkerIndicatorSize
            // 
            resources.ApplyResources(this.uxMarkerIndicatorSize, "uxMarkerIndicatorSize");
            this.uxMarkerIndicatorSize.Name = "uxMarkerIndicatorSize";
            this.uxMarkerIndicatorSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxMarkerIndicatorSize.Properties.Buttons"))))});
            this.uxMarkerIndicatorSize.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.uxMarkerIndicatorSize.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.uxMarkerIndicatorSize.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // uxLeftMarkerIndicator
            // 
            resources.ApplyResources(this.uxLeftMarkerIndicator, "uxLeftMarkerIndicator");
            this.uxLeftMarkerIndicator.Name = "uxLeftMarkerIndicator";
            this.uxLeftMarkerIndicator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxLeftMarkerIndicator.Properties.Buttons"))))});
            this.uxLeftMarkerIndicator.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items1"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items3"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items4"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items6"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items7"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items9"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items10"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items12"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items13"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items15"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items16"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items18"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items19"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items21"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items22"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items24"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items25"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items27"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items28"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items29")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items30"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items31"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items32")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items33"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items34"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items35")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items36"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items37"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items38")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items39"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items40"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items41")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items42"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items43"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items44")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("uxLeftMarkerIndicator.Properties.Items45"), resources.GetObject("uxLeftMarkerIndicator.Properties.Items46"), ((int)(resources.GetObject("uxLeftMarkerIndicator.Properties.Items47"))))});
            this.uxLeftMarkerIndicator.Properties.SmallImages = this.imMarkerStyles;
            // 
            // uxLabelRightMarker
            // 
            this.uxLabelRightMarker.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.uxLabelRightMarker, "uxLabelRightMarker");
            this.uxLabelRightMarker.Name = "uxLabelRightMarker";
            // 
            // uxLabelLeftMarker
            // 
            this.uxLabelLeftMarker.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.uxLabelLeftMarker, "uxLabelLeftMarker");
            this.uxLabelLeftMarker.Name = "uxLabelLeftMarker";
            // 
            // uxLabelMarkerSize
            // 
            this.uxLabelMarkerSize.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.uxLabelMarkerSize, "uxLabelMarkerSize");
            this.uxLabelMarkerSize.Name = "uxLabelMarkerSize";
            // 
            // groupBullets
            // 
            resources.ApplyResources(this.groupBullets, "groupBullets");
            this.groupBullets.BackColor = System.Drawing.Color.Transparent;
            this.groupBullets.Controls.Add(this.tableLayoutPanel10);
            this.groupBullets.Name = "groupBullets";
            this.groupBullets.TabStop = false;
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.uxIndentationBulletsText, 1, 3);
            this.tableLayoutPanel10.Controls.Add(this.labelControl1, 0, 3);
            this.tableLayoutPanel10.Controls.Add(this.uxLevel3Symbol, 1, 1);
            this.tableLayoutPanel10.Controls.Add(this.uxLevel2Symbol, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.uxLabelL3, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.uxLabelL2, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.uxLabelBulletIndentation, 0, 2);
            this.tableLayoutPanel10.Controls.Add(this.uxBulletsLevelIndentation, 1, 2);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // uxIndentationBulletsText
            // 
            resources.ApplyResources(this.uxIndentationBulletsText, "uxIndentationBulletsText");
            this.uxIndentationBulletsText.Name = "uxIndentationBulletsText";
            this.uxIndentationBulletsText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxIndentationBulletsText.Properties.Buttons"))))});
            this.uxIndentationBulletsText.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxIndentationBulletsText.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.uxIndentationBulletsText.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // uxLevel3Symbol
            // 
            resources.ApplyResources(this.uxLevel3Symbol, "uxLevel3Symbol");
            this.uxLevel3Symbol.Name = "uxLevel3Symbol";
            // 
            // uxLevel2Symbol
            // 
            resources.ApplyResources(this.uxLevel2Symbol, "uxLevel2Symbol");
            this.uxLevel2Symbol.Name = "uxLevel2Symbol";
            // 
            // uxLabelL3
            // 
            resources.ApplyResources(this.uxLabelL3, "uxLabelL3");
            this.uxLabelL3.Appearance.Options.UseFont = true;
            this.uxLabelL3.Name = "uxLabelL3";
            // 
            // uxLabelL2
            // 
            resources.ApplyResources(this.uxLabelL2, "uxLabelL2");
            this.uxLabelL2.Appearance.Options.UseFont = true;
            this.uxLabelL2.Name = "uxLabelL2";
            // 
            // uxLabelBulletIndentation
            // 
            resources.ApplyResources(this.uxLabelBulletIndentation, "uxLabelBulletIndentation");
            this.uxLabelBulletIndentation.Appearance.Options.UseFont = true;
            this.uxLabelBulletIndentation.Name = "uxLabelBulletIndentation";
            // 
            // uxBulletsLevelIndentation
            // 
            resources.ApplyResources(this.uxBulletsLevelIndentation, "uxBulletsLevelIndentation");
            this.uxBulletsLevelIndentation.Name = "uxBulletsLevelIndentation";
            this.uxBulletsLevelIndentation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxBulletsLevelIndentation.Properties.Buttons"))))});
            this.uxBulletsLevelIndentation.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.uxBulletsLevelIndentation.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.uxBulletsLevelIndentation.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.uxPMElements);
            this.xtraTabPage4.Name = "xtraTabPage4";
            resources.ApplyResources(this.xtraTabPage4, "xtraTabPage4");
            // 
            // uxPMElements
            // 
            resources.ApplyResources(this.uxPMElements, "uxPMElements");
            this.uxPMElements.Name = "uxPMElements";
            // 
            // ucPM
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl2);
            this.Name = "ucPM";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEnable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.groupLayout.ResumeLayout(false);
            this.groupLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMargins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMargins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPrecentValue)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxExtraColumnsPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHeaderStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowColumn2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTasksStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxShowColumn1.Properties)).EndInit();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.groupWeekends.ResumeLayout(false);
            this.groupWeekends.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxWeekSunday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeekThursday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeekFriday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeekSaturday.Properties)).EndInit();
            this.groupFirstDay.ResumeLayout(false);
            this.groupFirstDay.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSystemFirstDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSun.Properties)).EndInit();
            this.groupDateFormat.ResumeLayout(false);
            this.groupDateFormat.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCulture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceCultures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFormats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseSystemDateFormat.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksNumberRule.Properties)).EndInit();
            this.groupChart.ResumeLayout(false);
            this.groupChart.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDefaultTimeline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxChartBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFontSize.Properties)).EndInit();
            this.groupTextIndentation.ResumeLayout(false);
            this.groupTextIndentation.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxInBoxIndentation.Properties)).EndInit();
            this.groupOutsideIndicatos.ResumeLayout(false);
            this.groupOutsideIndicatos.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxRightMarkerIndicator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMarkerIndicatorSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftMarkerIndicator.Properties)).EndInit();
            this.groupBullets.ResumeLayout(false);
            this.groupBullets.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIndentationBulletsText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBulletsLevelIndentation.Properties)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// One margin row for the grid. PercentValue is the fraction stored in the settings, and
        /// Percent is the 0–100 figure bound to the "Percent" column; for example 0.05 shows as 5.
        /// </summary>
        private class MarginObject
        {
            /// <summary>
            /// Key used to write the value back into GanttMargins.
            /// </summary>
            public Wizard2004.MarginType Name { get; set; }

            /// <summary>
            /// Bound to the read-only name column.
            /// </summary>
            public string DisplayName { get; set; }

            /// <summary>
            /// The stored fraction, which GetValuesFromControls writes back to GanttMargins.
            /// </summary>
            public double PercentValue { get; set; }

            public double Percent
            {
                // Multiplies the fraction by 100 for display, so 0.25 reads as 25.
                get { return Convert.ToDouble(this.PercentValue * 100); }
                // Divides as double, so 5 becomes 0.05 with no integer truncation.
                set { this.PercentValue = Convert.ToDouble(value / 100); }
            }

            /// <summary>
            /// The third argument is stored as PercentValue, so callers pass the fraction straight
            /// from GanttMargins.
            /// </summary>
            public MarginObject(Wizard2004.MarginType name, string displayName, double percent)
            {
                this.Name = name;
                this.DisplayName = displayName;
                this.PercentValue = percent;
            }
        }
    }
}
