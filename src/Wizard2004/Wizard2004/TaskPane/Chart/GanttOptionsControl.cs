/*
 * Edits a Gantt chart policy through a task-pane panel: how resource columns are shown and
 * aligned, a date line, header and period shading, the date range, and two levels of time heading
 * formats. SetControls copies the policy into the editors, and each event handler copies one group
 * of editors back into the policy and then calls OnValueChanged. The same panel serves two date
 * modes, picked by whether chartPolicy implements IAbsoluteDates: date editors holding ticks, or
 * spin editors holding period numbers read through IRelativeDates. Handlers return early while the
 * inherited initializing flag is set, and several also return while updating is set, which code
 * sets while it rebuilds a list or writes back into an editor. Level 1 is chosen before the level
 * 2 list is built, and the shaded period list is rebuilt after either level changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Wizard2004.TaskPane.Chart
{
	/// <summary>
	/// SetControls fills the editors from chartPolicy, and every user edit reaches the rest of the
	/// program through OnValueChanged, which runs only after the policy has been changed.
	/// </summary>
	public class GanttOptionsControl : BaseValueChangedControl
	{
		/// <summary>
		/// Each of these casts is null when chartPolicy lacks that interface; the handlers below
		/// use GanttPolicy without a check, so they depend on SetControls having found one.
		/// </summary>
		private IGanttChartPolicy GanttPolicy => chartPolicy as IGanttChartPolicy;
		private IAbsoluteDates AbsoluteDates => chartPolicy as IAbsoluteDates;
		private IRelativeDates RelativeDates => chartPolicy as IRelativeDates;
        /// <summary>
        /// True selects the date editors with tick values; false selects the spin editors with
        /// period numbers stored through RelativeDates.
        /// </summary>
        private bool UsesAbsoluteDates => AbsoluteDates != null;
        /// <summary>
        /// Combines the radio and the combo into one enum value; the getter reads both, and the
        /// setter writes both.
        /// </summary>
        private ResourceColumnSelection SelectedResourceColumn
		{
			get
			{
				// The radio's value decides first: when it is true the combo index is ignored.
				if ((bool)displayAllColumnsRadio.EditValue)
				{
					return ResourceColumnSelection.DisplayAll;
				}

				switch (columnSelectionCombo.SelectedIndex)
				{
					case 0:
						return ResourceColumnSelection.DisplayTaskNamesOnly;
					case 1:
						return ResourceColumnSelection.DisplayResourcesOnly;
					case 2:
						return ResourceColumnSelection.DisplayTaskNamesAndResources;
					case 3:
						return ResourceColumnSelection.DisplayResourcesAndPercentageComplete;
					// An index outside 0 to 3, such as -1 with nothing selected, reads as task
					// names only.
					default:
						return ResourceColumnSelection.DisplayTaskNamesOnly;
				}
			}
			// For DisplayAll only the radio is set, so the combo keeps its old index until
			// SelectResourceColumns sets it; a value outside the five cases changes nothing.
			set
			{
				switch (value)
				{
					case ResourceColumnSelection.DisplayAll:
						displayAllColumnsRadio.EditValue = true;
						break; 
					case ResourceColumnSelection.DisplayTaskNamesOnly:
						displayAllColumnsRadio.EditValue = false;
						columnSelectionCombo.SelectedIndex = 0;
						break; 
					case ResourceColumnSelection.DisplayResourcesOnly:
						displayAllColumnsRadio.EditValue = false;
						columnSelectionCombo.SelectedIndex = 1;
						break; 
					case ResourceColumnSelection.DisplayTaskNamesAndResources:
						displayAllColumnsRadio.EditValue = false;
						columnSelectionCombo.SelectedIndex = 2;
						break; 
					case ResourceColumnSelection.DisplayResourcesAndPercentageComplete:
						displayAllColumnsRadio.EditValue = false;
						columnSelectionCombo.SelectedIndex = 3;
						break; 
				}
			}
		}
		/// <summary>
		/// The getter returns the radio value unchanged, so the radio items must hold
		/// ContentAlignment values.
		/// </summary>
		private ContentAlignment FirstColumnAlignment
		{
			get => (ContentAlignment)firstAlignmentRadio.EditValue;
			// Only the horizontal part is kept: any top, middle or bottom variant becomes the
			// middle one, so TopRight and BottomRight both show as MiddleRight; any other value
			// leaves the radio as it was.
			set
			{
				switch (value)
				{
					case ContentAlignment.TopLeft:
					case ContentAlignment.BottomLeft:
					case ContentAlignment.MiddleLeft:
						firstAlignmentRadio.EditValue = ContentAlignment.MiddleLeft;
						break; 
					case ContentAlignment.TopCenter:
					case ContentAlignment.BottomCenter:
					case ContentAlignment.MiddleCenter:
						firstAlignmentRadio.EditValue = ContentAlignment.MiddleCenter;
						break; 
					case ContentAlignment.TopRight:
					case ContentAlignment.BottomRight:
					case ContentAlignment.MiddleRight:
						firstAlignmentRadio.EditValue = ContentAlignment.MiddleRight;
						break; 
				}
			}
		}
		/// <summary>
		/// Same mapping as FirstColumnAlignment, applied to the second column's radio.
		/// </summary>
		private ContentAlignment SecondColumnAlignment
		{
			get => (ContentAlignment)secondAlignmentRadio.EditValue;
			set
			{
				switch (value)
				{
					case ContentAlignment.TopLeft:
					case ContentAlignment.BottomLeft:
					case ContentAlignment.MiddleLeft:
						secondAlignmentRadio.EditValue = ContentAlignment.MiddleLeft;
						break; 
					case ContentAlignment.TopCenter:
					case ContentAlignment.BottomCenter:
					case ContentAlignment.MiddleCenter:
						secondAlignmentRadio.EditValue = ContentAlignment.MiddleCenter;
						break; 
					case ContentAlignment.TopRight:
					case ContentAlignment.BottomRight:
					case ContentAlignment.MiddleRight:
						secondAlignmentRadio.EditValue = ContentAlignment.MiddleRight;
						break; 
				}
			}
		}
		/// <summary>
		/// Optional link to a gridlines panel; ResetShading clears its shading when it is set and
		/// skips it when it is null.
		/// </summary>
		public GanttGridlinesControl gridlines
		{
			get { return gridlinesControl; }
			set { gridlinesControl = value; }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override bool SetControls ()
		{
			ArrayList timeFormats = null;
			// The policy properties above are null when chartPolicy does not implement that
			// interface; returning false leaves the controls untouched.
			if (GanttPolicy == null)
			{
				return false;
			}
			// The setter leaves the combo alone for DisplayAll, so the next step picks the combo
			// index from which columns actually hold resources.
			SelectedResourceColumn = GanttPolicy.ShowResourceColumn;
			if (GanttPolicy.ShowResourceColumn == ResourceColumnSelection.DisplayAll)
			{
				SelectResourceColumns(GanttPolicy.HasResources(0), GanttPolicy.HasResources(1));
			}
			// Column index 0 is the first resource column and 1 is the second, the same indices
			// that HasResources and SetResourceAlignment use.
			FirstColumnAlignment = GanttPolicy.GetResourceAlignment(0);
			SecondColumnAlignment = GanttPolicy.GetResourceAlignment(1);
			todayLineCheck.Checked = GanttPolicy.DisplayTodayLine;
			// Only one line-date editor is visible at a time, matching the date mode.
			todayLineDateEdit.Visible = UsesAbsoluteDates;
			todayLineSpin.Visible = !UsesAbsoluteDates;
			if (UsesAbsoluteDates)
			{
				// With the line off, the date editor shows the range start so turning the line on
				// begins from a visible date.
				if (GanttPolicy.DisplayTodayLine)
				{
					// In absolute mode the stored date is turned into ticks for the date editor;
					// in relative mode its Value is used as a period number.
					todayLineDateEdit.DateTime = new DateTime(GanttPolicy.DateLine.Date.GetTicks());
				}
				else
				{
					todayLineDateEdit.DateTime = new DateTime(AbsoluteDates.RangeStartDate);
				}
			}
			else if (GanttPolicy.DisplayTodayLine)
			{
				todayLineSpin.Value = (decimal)GanttPolicy.DateLine.Date.Value;
			}
			else
			{
				todayLineSpin.Value = (decimal)RelativeDates.RangeStartDate;
			}
			// The check is on for any header background colour, not only the one
			// OnHeaderBackgroundChanged writes.
			headerBackgroundCheck.Checked = GanttPolicy.Header.BackgroundColor != null;
			rangeStartDateEdit.Visible = UsesAbsoluteDates;
			rangeEndDateEdit.Visible = UsesAbsoluteDates;
            // Set these ahead of the next block so the refresh doesn't go mad
            rangeStartSpin.Visible = !UsesAbsoluteDates;
            rangeEndSpin.Visible = !UsesAbsoluteDates;

            if (UsesAbsoluteDates)
			{
				// Absolute ranges offer date-and-time formats and relative ranges offer time
				// formats; OnLevel1Changed makes the same choice so both lists agree.
				timeFormats = Settings.Current.GetTimeFormats(DatesFormatEnum.DateAndTime);
				rangeStartDateEdit.DateTime = new DateTime(AbsoluteDates.RangeStartDate);
				rangeEndDateEdit.DateTime = new DateTime(AbsoluteDates.RangeEndDate);
				autoRangeRadio.EditValue = AbsoluteDates.UseAutoDateRange;
			}
			else
			{
				timeFormats = Settings.Current.GetTimeFormats(DatesFormatEnum.Time);
				// Limits are set before Value so a stored period number is not clamped by the
				// editor's earlier limits; periods are numbered from 1.
				rangeStartSpin.Properties.MinValue = 1;
                rangeStartSpin.Properties.MaxValue = int.MaxValue;
				rangeStartSpin.Value = RelativeDates.RangeStartDate;
				rangeEndSpin.Properties.MaxValue = int.MaxValue;
                rangeEndSpin.Properties.MinValue = 1;
                rangeEndSpin.Value = RelativeDates.RangeEndDate;
				autoRangeRadio.EditValue = RelativeDates.UseAutoDateRange;
			}
			// Selects GanttPolicy.Level1 if it is in the list; otherwise it shows the first item
			// but leaves the policy unchanged.
			FillLevel1Formats(timeFormats);
			// The level 2 list depends on the level 1 format, so level 1 is filled first.
			ArrayList level2Formats = Settings.Current.GetValidLevel2TimeFormats(GanttPolicy.Level1, timeFormats);
			FillLevel2Formats(level2Formats);
			// The shaded period list is built last, from the header as the policy holds it now.
			FillShadedPeriods(GanttPolicy.Header);
			// True tells the caller the editors now match the policy.
			return true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SelectResourceColumns(bool hasFirstResources, bool hasSecondResources)
		{
			// The combo index is the sum of two flags: first column adds 1, second adds 2. Both
			// give 3, only the second gives 2, neither gives 0.
			int first = 0;
			if (hasFirstResources)
			{
				first = 1;
			}
			int second = 0;
			if (hasSecondResources)
			{
				second = 2;
			}
			// The index only sets the combo text: the radio stays on display-all, so
			// SelectedResourceColumn still returns DisplayAll. Only the first column with
			// resources gives index 1, which the getter would read as resources only.
			columnSelectionCombo.SelectedIndex = first + second;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FillShadedPeriods(WizHeader header)
		{
			// The flag stops OnShadingChanged from recolouring periods while the combo and check
			// are rebuilt.
			updating = true;
			// Clearing first means repeated calls never duplicate periods in the list.
			shadedPeriodCombo.Properties.Items.Clear();
			// The selection ends on the last listed period that has a colour, level 1 periods
			// first, then level 2; with none coloured it stays on the first item.
			int selectedIndex = 0;
			if (header.Level1.TimeHeading != TimeHeadingEnum.None)
			{
				foreach (WizTimePeriod item in header.Level1TimePeriods)
				{
					shadedPeriodCombo.Properties.Items.Add(item);
					if (item.BackgroundColor != null)
					{
						selectedIndex = shadedPeriodCombo.Properties.Items.Count - 1;
					}
				}
			}
			if (header.Level2.TimeHeading != TimeHeadingEnum.None)
			{
				foreach (WizTimePeriod item in header.Level2TimePeriods)
				{
					shadedPeriodCombo.Properties.Items.Add(item);
					if (item.BackgroundColor != null)
					{
						selectedIndex = shadedPeriodCombo.Properties.Items.Count - 1;
					}
				}
			}
			// With both levels off, or no periods, the list is empty and no index is set, so an
			// index of 0 is never applied to an empty combo.
			if (shadedPeriodCombo.Properties.Items.Count > 0)
			{
				// Example: level 1 periods A and B, with B coloured, and level 2 periods C and D,
				// with none coloured, give the items A, B, C, D and select index 1.
				shadedPeriodCombo.SelectedIndex = selectedIndex;
			}
			// The check reflects any coloured period, including ones on a level whose heading is
			// None and so not listed in the combo.
			shadePeriodCheck.Checked = false;
			foreach (WizTimePeriod item in header.Level1TimePeriods)
			{
				if (item.BackgroundColor != null)
				{
					shadePeriodCheck.Checked = true;
					break;
				}
			}
			foreach (WizTimePeriod item in header.Level2TimePeriods)
			{
				if (item.BackgroundColor != null)
				{
					shadePeriodCheck.Checked = true;
					break;
				}
			}
			// Called once the list is complete so it sees the final item count.
			DevExExtender.SetDropDownRows(shadedPeriodCombo);
			updating = false;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FillLevel1Formats(ArrayList formats)
		{
			// The flag stops OnLevel1Changed from writing to the policy while items are cleared
			// and added.
			updating = true;
			level1Combo.Properties.Items.Clear();
			// Each entry must be a WizTimePeriodFormat; any other type makes the cast throw.
			for (int i = 0; i < formats.Count; i++)
			{
				WizTimePeriodFormat rowObj = (WizTimePeriodFormat)formats[i];
				level1Combo.Properties.Items.Add(rowObj);
			}
			WizTimePeriodFormat item = GanttPolicy.Level1;
			// Contains uses the items' equality, so the policy's format is matched by value in the
			// freshly built list.
			if (item != null && level1Combo.Properties.Items.Contains(item))
			{
				level1Combo.SelectedItem = item;
			}
			else if (level1Combo.Properties.Items.Count > 0)
			{
				level1Combo.SelectedIndex = 0;
			}
			// Called after the items are added so it sees the final count.
			DevExExtender.SetDropDownRows(level1Combo);
			updating = false;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FillLevel2Formats(ArrayList formats)
		{
			// The flag stops OnLevel2Changed while the list is rebuilt; the fallback below updates
			// the policy directly.
			updating = true;
			level2Combo.Properties.Items.Clear();
			// An empty list leaves the combo with nothing selected and the policy's Level2
			// unchanged.
			for (int i = 0; i < formats.Count; i++)
			{
				WizTimePeriodFormat rowObj = (WizTimePeriodFormat)formats[i];
				level2Combo.Properties.Items.Add(rowObj);
			}
			WizTimePeriodFormat item = GanttPolicy.Level2;
			if (item != null && level2Combo.Properties.Items.Contains(item))
			{
				level2Combo.SelectedItem = item;
			}
			else if (level2Combo.Properties.Items.Count > 0)
			{
				level2Combo.SelectedIndex = 0;
				// Unlike level 1, a fallback here is written back to the policy, so the policy
				// never keeps a level 2 format that is not in the list valid for the current level
				// 1.
				GanttPolicy.Level2 = (WizTimePeriodFormat)level2Combo.Properties.Items[0];
			}
			DevExExtender.SetDropDownRows(level2Combo);
			updating = false;
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HighlightTimePeriod(IGanttChartPolicy policy, WizTimePeriod highlighted)
		{
			// At most one period keeps the highlight colour; every other period on both levels is
			// cleared. Passing null clears them all.
			if (policy != null && policy.Header != null)
			{
				foreach (WizTimePeriod item in policy.Header.Level1TimePeriods)
				{
					// The match is by Equals, and every other period gets null, so calling this
					// again with another period moves the highlight.
					item.BackgroundColor = (item.Equals(highlighted) ? WizColor.GanttTimePeriodHightlight : null);
				}
				foreach (WizTimePeriod item2 in policy.Header.Level2TimePeriods)
				{
					item2.BackgroundColor = (item2.Equals(highlighted) ? WizColor.GanttTimePeriodHightlight : null);
				}
			}
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResetShading()
		{
			// The check is cleared before the colours so the rebuilt list finds no coloured
			// period, selects the first item and leaves the check off; when the check was on,
			// clearing it also raises OnShadingChanged.
			shadePeriodCheck.Checked = false;
			HighlightTimePeriod(GanttPolicy, null);
			FillShadedPeriods(GanttPolicy.Header);
			if (gridlines != null)
			{
				// The gridlines panel is cleared last, after the header it reads has lost its
				// colours.
				gridlines.ClearShading(GanttPolicy.Header);
			}
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnDateRangeChanged(object sender, EventArgs e)
		{
			if (initializing || updating)
				return;

			// Typing a start or end value means a manual range, so automatic mode is switched off
			// before the policy is updated.
			if (sender is DateEdit || sender is SpinEdit)
			{
				autoRangeRadio.EditValue = false;
			}
			// In automatic mode this handler writes back into the range editors, which raise
			// EditValueChanged again; the flag makes those nested calls return at the top.
			updating = true;
			// Set only in automatic mode, so it stays false when the range is entered by hand.
			bool changedRange = false;
			if (UsesAbsoluteDates)
			{
				// In manual mode the editors are the source of the range; in automatic mode the
				// policy is, and the editors are reloaded to show it.
				AbsoluteDates.UseAutoDateRange = (bool)autoRangeRadio.EditValue;
				if (!AbsoluteDates.UseAutoDateRange)
				{
					// The policy stores the range as DateTime tick counts, the same units
					// SetControls reads back.
					AbsoluteDates.RangeStartDate = rangeStartDateEdit.DateTime.Ticks;
					AbsoluteDates.RangeEndDate = rangeEndDateEdit.DateTime.Ticks;
				}
				else
				{
					// Compare before the editors are overwritten below; once they are reloaded
					// from the policy, the difference is gone.
					changedRange = rangeStartDateEdit.DateTime != new DateTime(AbsoluteDates.RangeStartDate) || rangeEndDateEdit.DateTime != new DateTime(AbsoluteDates.RangeEndDate);
					rangeStartDateEdit.DateTime = new DateTime(AbsoluteDates.RangeStartDate);
					rangeEndDateEdit.DateTime = new DateTime(AbsoluteDates.RangeEndDate);
				}
			}
			else
			{
				RelativeDates.UseAutoDateRange = (bool)autoRangeRadio.EditValue;
				if (!RelativeDates.UseAutoDateRange)
				{
					// The spins hold whole numbers only, so the cast to long keeps the period
					// number as shown.
					RelativeDates.RangeStartDate = (long)rangeStartSpin.Value;
					RelativeDates.RangeEndDate = (long)rangeEndSpin.Value;
				}
				else
				{
					changedRange = rangeStartSpin.Value != RelativeDates.RangeStartDate || rangeEndSpin.Value != RelativeDates.RangeEndDate;
					rangeStartSpin.Value = RelativeDates.RangeStartDate;
					rangeEndSpin.Value = RelativeDates.RangeEndDate;
				}
			}
			// Cleared before notifying, so handlers run from listeners are not blocked.
			updating = false;
			OnValueChanged();
            // A radio toggle alone leaves the shading as it is; it is reset when a date or spin
            // editor changed the range, or when switching to automatic moved the editors.
            if (!(sender is DevExpress.XtraEditors.RadioGroup) || changedRange)
            {
                // Example: switching the radio to automatic when the editors already match the
                // policy's range leaves changedRange false and keeps the shading; any date or spin
                // edit resets it.
                ResetShading();
            }   
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnAlignmentChanged(object sender, EventArgs e)
		{
			if (!initializing)
			{
				// Both columns are written on every change, whichever radio raised it.
				GanttPolicy.SetResourceAlignment(0, FirstColumnAlignment);
				GanttPolicy.SetResourceAlignment(1, SecondColumnAlignment);
				OnValueChanged();
			}
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnDisplayAllColumnsChanged(object sender, EventArgs e)
		{
			if (!initializing)
			{
				// The radio and combo are read together; when the radio is off, the combo index
				// decides the column set.
				GanttPolicy.ShowResourceColumn = SelectedResourceColumn;
                // With display all, the combo is set to match which resource columns actually have
                // data.
                if (GanttPolicy.ShowResourceColumn == ResourceColumnSelection.DisplayAll)
                {
                    // This index is set from code, so OnColumnSelectionChanged ignores it.
                    SelectResourceColumns(GanttPolicy.HasResources(0), GanttPolicy.HasResources(1));
                }
                // The column choice changes task layout, so tasks are recalculated before
                // listeners are told.
                GanttPolicy.CalculateTasks();
				OnValueChanged();
			}
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnColumnSelectionChanged(object sender, EventArgs e)
		{
			// IsModified limits this to user edits; index changes made in code, such as from
			// SelectResourceColumns, do not trigger it.
			if (columnSelectionCombo.IsModified && !initializing)
			{
				// Picking from the combo means a specific column set, so the display-all option is
				// turned off first.
				displayAllColumnsRadio.EditValue = false;
				// With the radio now off, the getter maps the combo index directly, as in
				// SelectedResourceColumn.
				GanttPolicy.ShowResourceColumn = SelectedResourceColumn;
                if (GanttPolicy.ShowResourceColumn == ResourceColumnSelection.DisplayAll)
                {
                    SelectResourceColumns(GanttPolicy.HasResources(0), GanttPolicy.HasResources(1));
                }
                GanttPolicy.CalculateTasks();
				OnValueChanged();
			}
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnAlignmentGroupSizeChanged(object sender, EventArgs e)
		{
			// Each half takes half the group width less twice the padding; a width of 400 with
			// padding 5 gives 200 - 10 = 190.
			firstAlignmentGroup.Size = new Size(alignmentGroup.Width / 2 - (alignmentGroup.Padding.All * 2), firstAlignmentGroup.Height);
			secondAlignmentGroup.Size = new Size(alignmentGroup.Width / 2 - (alignmentGroup.Padding.All * 2), secondAlignmentGroup.Height);
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnTodayLineChanged(object sender, EventArgs e)
		{
			if (initializing)
			{
				return;
			}
			// The check, the spin and the date editor all raise this handler, so a date edit also
			// re-stores the check state.
			GanttPolicy.DisplayTodayLine = todayLineCheck.Checked;
			// The date is stored only while the line is on; turning it off keeps the last date in
			// the policy.
			if (GanttPolicy.DisplayTodayLine && GanttPolicy.DateLine != null)
			{
				if (UsesAbsoluteDates)
				{
					// Absolute mode stores the editor's ticks; relative mode stores the spin's
					// period number.
					GanttPolicy.DateLine.Date = new WizDateAbsolute(todayLineDateEdit.DateTime.Ticks);
				}
				else
				{
					GanttPolicy.DateLine.Date = new WizDateRelative((long)todayLineSpin.Value);
				}
			}
			OnValueChanged();
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnHeaderBackgroundChanged(object sender, EventArgs e)
		{
			if (initializing)
			{
				return;
			}
			if (GanttPolicy.Header != null)
			{
				// Checked gives the fixed Gantt header colour and unchecked removes any colour;
				// with no header, only the notification is sent.
				GanttPolicy.Header.BackgroundColor = (headerBackgroundCheck.Checked ? WizColor.GanttHeaderBackground : null);
			}
			OnValueChanged();
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnShadingChanged(object sender, EventArgs e)
		{
			if (initializing || updating)
			{
				return;
			}
			// With shading off, or no period selected, null is passed and every period loses its
			// colour.
			WizTimePeriod bGroundActive = (shadePeriodCheck.Checked ? (shadedPeriodCombo.SelectedItem as WizTimePeriod) : null);
			// The selected item is one of the policy's own period objects, so matching by Equals
			// finds it on its level.
			HighlightTimePeriod(GanttPolicy, bGroundActive);
			OnValueChanged();
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnLevel1Changed(object sender, EventArgs e)
		{
			if (initializing || updating)
			{
				return;
			}
			// A new level 1 can make the current level 2 invalid, so the level 2 list is rebuilt
			// and may replace the policy's level 2.
			GanttPolicy.Level1 = (WizTimePeriodFormat)level1Combo.SelectedItem;
			ArrayList timeFormats;
			if (UsesAbsoluteDates)
			{
				timeFormats = Settings.Current.GetTimeFormats(DatesFormatEnum.DateAndTime);
			}
			else
			{
				timeFormats = Settings.Current.GetTimeFormats(DatesFormatEnum.Time);
			}
			ArrayList la = Settings.Current.GetValidLevel2TimeFormats(GanttPolicy.Level1, timeFormats);
			// Runs with updating set, so a level 2 fallback is written straight to the policy
			// without raising OnLevel2Changed.
			FillLevel2Formats(la);
			OnValueChanged();
			// The shaded period list is built from the header levels, so it is rebuilt after a
			// level change.
			ResetShading();
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnLevel2Changed(object sender, EventArgs e)
		{
			if (initializing || updating)
			{
				return;
			}
			// Only formats that are valid for the current level 1 are listed, so any selection
			// here is one of them.
			GanttPolicy.Level2 = (WizTimePeriodFormat)level2Combo.SelectedItem;
			OnValueChanged();
			ResetShading();
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnRangeStartValidating(object sender, CancelEventArgs e)
		{
			// Cancelling keeps focus in the editor; the start is moved onto the end so the range
			// is never reversed.
			if (rangeStartDateEdit.DateTime > rangeEndDateEdit.DateTime)
			{
				// Example: with the start after the end, the edit is refused and the start is set
				// equal to the end, giving a single-point range.
				e.Cancel = true;
				rangeStartDateEdit.DateTime = rangeEndDateEdit.DateTime;
			}
		}
		private void OnRangeEndValidating(object sender, CancelEventArgs e)
		{
			// Same rule from the end side: the end is moved onto the start.
			if (rangeEndDateEdit.DateTime < rangeStartDateEdit.DateTime)
			{
				e.Cancel = true;
				rangeEndDateEdit.DateTime = rangeStartDateEdit.DateTime;
			}
        }
		private void OnRangeStartSpinValidating(object sender, CancelEventArgs e)
		{
		}
		private void OnRangeEndSpinValidating(object sender, CancelEventArgs e)
		{
			// An end before the start is cancelled and set equal to the start.
			e.Cancel = rangeEndSpin.Value < rangeStartSpin.Value;
			// Example: start 5 and end 3 cancel the edit and set the end to 5.
			if (e.Cancel)
			{
				rangeEndSpin.Value = rangeStartSpin.Value;
			}
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose (bool disposing)
		{
			// The components container is released only on an explicit dispose, not from a
			// finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager resources;

			resources = new System.ComponentModel.ComponentResourceManager(typeof(GanttOptionsControl));
			this.columnsGroup = new DevExpress.XtraEditors.GroupControl();
			this.alignmentGroup = new DevExpress.XtraEditors.GroupControl();
			this.secondAlignmentGroup = new DevExpress.XtraEditors.GroupControl();
			this.secondAlignmentRadio = new DevExpress.XtraEditors.RadioGroup();
			this.firstAlignmentGroup = new DevExpress.XtraEditors.GroupControl();
			this.firstAlignmentRadio = new DevExpress.XtraEditors.RadioGroup();
			this.columnSelectionCombo = new DevExpress.XtraEditors.ComboBoxEditEx();
			this.displayAllColumnsRadio = new DevExpress.XtraEditors.RadioGroup();
			this.todayLineGroup = new DevExpress.XtraEditors.GroupControl();
			this.todayLineCheck = new DevExpress.XtraEditors.CheckEdit();
			this.todayLineSpin = new DevExpress.XtraEditors.SpinEdit();
			this.todayLineDateEdit = new DevExV2DateControl();
			this.shadingGroup = new DevExpress.XtraEditors.GroupControl();
			this.headerBackgroundCheck = new DevExpress.XtraEditors.CheckEdit();
			this.shadePeriodCheck = new DevExpress.XtraEditors.CheckEdit();
			this.shadedPeriodCombo = new DevExpress.XtraEditors.ComboBoxEditEx();
			this.dateRangeGroup = new DevExpress.XtraEditors.GroupControl();
			this.rangeStartLabel = new DevExpress.XtraEditors.LabelControl();
			this.autoRangeRadio = new DevExpress.XtraEditors.RadioGroup();
			this.rangeEndLabel = new DevExpress.XtraEditors.LabelControl();
			this.rangeEndDateEdit = new DevExV2DateControl();
			this.rangeStartDateEdit = new DevExV2DateControl();
			this.rangeStartSpin = new DevExpress.XtraEditors.SpinEdit();
			this.rangeEndSpin = new DevExpress.XtraEditors.SpinEdit();
			this.level1Label = new DevExpress.XtraEditors.LabelControl();
			this.level2Label = new DevExpress.XtraEditors.LabelControl();
			this.timeLevelsGroup = new DevExpress.XtraEditors.GroupControl();
			this.level2Combo = new DevExpress.XtraEditors.ComboBoxEditEx();
			this.level1Combo = new DevExpress.XtraEditors.ComboBoxEditEx();
			this.timeAxisGroup = new DevExpress.XtraEditors.GroupControl();
			((System.ComponentModel.ISupportInitialize)(this.columnsGroup)).BeginInit();
			this.columnsGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.alignmentGroup)).BeginInit();
			this.alignmentGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.secondAlignmentGroup)).BeginInit();
			this.secondAlignmentGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.secondAlignmentRadio.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.firstAlignmentGroup)).BeginInit();
			this.firstAlignmentGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.firstAlignmentRadio.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnSelectionCombo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.displayAllColumnsRadio.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.todayLineGroup)).BeginInit();
			this.todayLineGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.todayLineCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.todayLineSpin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.todayLineDateEdit.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.todayLineDateEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shadingGroup)).BeginInit();
			this.shadingGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerBackgroundCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shadePeriodCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shadedPeriodCombo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateRangeGroup)).BeginInit();
			this.dateRangeGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.autoRangeRadio.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rangeEndDateEdit.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rangeEndDateEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rangeStartDateEdit.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rangeStartDateEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rangeStartSpin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rangeEndSpin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeLevelsGroup)).BeginInit();
			this.timeLevelsGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.level2Combo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.level1Combo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeAxisGroup)).BeginInit();
			this.timeAxisGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// columnsGroup
			// 
			this.columnsGroup.Controls.Add(this.alignmentGroup);
			this.columnsGroup.Controls.Add(this.columnSelectionCombo);
			this.columnsGroup.Controls.Add(this.displayAllColumnsRadio);
            resources.ApplyResources(this.columnsGroup, "displayColumnInformationGroupControl");
			this.columnsGroup.Name = "_isfMOjSk8K4XlioCMo0";
            // 
            // alignmentGroup
            // 
			this.alignmentGroup.Controls.Add(this.secondAlignmentGroup);
			this.alignmentGroup.Controls.Add(this.firstAlignmentGroup);
            resources.ApplyResources(this.alignmentGroup, "gbWAvPQT7Hf");
            this.alignmentGroup.Name = "S2qAvNfC7hE";
			this.alignmentGroup.SizeChanged += new System.EventHandler(this.OnAlignmentGroupSizeChanged);
            // 
            // secondAlignmentGroup
            // 
			this.secondAlignmentGroup.Controls.Add(this.secondAlignmentRadio);
            resources.ApplyResources(this.secondAlignmentGroup, "groupControl3");
            this.secondAlignmentGroup.Name = "groupControl3";
            // 
            // secondAlignmentRadio
            // 
            resources.ApplyResources(this.secondAlignmentRadio, "XEwAvM8sz81");
            this.secondAlignmentRadio.Name = "tGaAvTp9ik6";
			this.secondAlignmentRadio.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tGaAvTp9ik6.Properties.Appearance.BackColor")));
			this.secondAlignmentRadio.Properties.Appearance.Options.UseBackColor = true;
			this.secondAlignmentRadio.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.secondAlignmentRadio.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("tGaAvTp9ik6.Properties.Items"))), ((string)(resources.GetObject("tGaAvTp9ik6.Properties.Items1")))),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("tGaAvTp9ik6.Properties.Items2"))), ((string)(resources.GetObject("tGaAvTp9ik6.Properties.Items3")))),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("tGaAvTp9ik6.Properties.Items4"))), ((string)(resources.GetObject("tGaAvTp9ik6.Properties.Items5"))))});
            this.secondAlignmentRadio.Properties.LookAndFeel.SkinName = ((string)(resources.GetObject("tGaAvTp9ik6.Properties.LookAndFeel.SkinName")));
            this.secondAlignmentRadio.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.secondAlignmentRadio.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.secondAlignmentRadio.EditValueChanged += new System.EventHandler(this.OnAlignmentChanged);
            // 
            // firstAlignmentGroup
            // 
			this.firstAlignmentGroup.Controls.Add(this.firstAlignmentRadio);
            resources.ApplyResources(this.firstAlignmentGroup, "groupControl2");
            this.firstAlignmentGroup.Name = "groupControl2";
            // 
            // firstAlignmentRadio
            // 
            resources.ApplyResources(this.firstAlignmentRadio, "XESAvg6xvLD");
			this.firstAlignmentRadio.Name = "IFeAv4irx81";
			this.firstAlignmentRadio.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("IFeAv4irx81.Properties.Appearance.BackColor")));
			this.firstAlignmentRadio.Properties.Appearance.Options.UseBackColor = true;
			this.firstAlignmentRadio.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.firstAlignmentRadio.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("IFeAv4irx81.Properties.Items"))), ((string)(resources.GetObject("IFeAv4irx81.Properties.Items1")))),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("IFeAv4irx81.Properties.Items2"))), ((string)(resources.GetObject("IFeAv4irx81.Properties.Items3")))),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("IFeAv4irx81.Properties.Items4"))), ((string)(resources.GetObject("IFeAv4irx81.Properties.Items5"))))});
            this.firstAlignmentRadio.Properties.LookAndFeel.SkinName = ((string)(resources.GetObject("IFeAv4irx81.Properties.LookAndFeel.SkinName")));
            this.firstAlignmentRadio.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.firstAlignmentRadio.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.firstAlignmentRadio.EditValueChanged += new System.EventHandler(this.OnAlignmentChanged);
            // 
            // columnSelectionCombo
            // 
            resources.ApplyResources(this.columnSelectionCombo, "_VcATFuvnaj");
            this.columnSelectionCombo.Name = "_VcATFuvnaj";
			this.columnSelectionCombo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.columnSelectionCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("BsSAvfYrsGa.Properties.Buttons"))))});
            this.columnSelectionCombo.Properties.Items.AddRange(new object[] {
                ((string)(resources.GetObject("BsSAvfYrsGa.Properties.Items"))),
                ((string)(resources.GetObject("BsSAvfYrsGa.Properties.Items1"))),
                ((string)(resources.GetObject("BsSAvfYrsGa.Properties.Items2"))),
                ((string)(resources.GetObject("BsSAvfYrsGa.Properties.Items3")))});
            this.columnSelectionCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.columnSelectionCombo.EditValueChanged += new System.EventHandler(this.OnColumnSelectionChanged);
            // 
            // displayAllColumnsRadio
            // 
            resources.ApplyResources(this.displayAllColumnsRadio, "radioGroup1");
            this.displayAllColumnsRadio.Name = "radioGroup1";
			this.displayAllColumnsRadio.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("U75Avl9K6Wn.Properties.Appearance.BackColor")));
			this.displayAllColumnsRadio.Properties.Appearance.Options.UseBackColor = true;
			this.displayAllColumnsRadio.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.displayAllColumnsRadio.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("U75Avl9K6Wn.Properties.Items"))), ((string)(resources.GetObject("U75Avl9K6Wn.Properties.Items1")))),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("U75Avl9K6Wn.Properties.Items2"))), ((string)(resources.GetObject("U75Avl9K6Wn.Properties.Items3"))))});
            this.displayAllColumnsRadio.Properties.LookAndFeel.SkinName = ((string)(resources.GetObject("U75Avl9K6Wn.Properties.LookAndFeel.SkinName")));
            this.displayAllColumnsRadio.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.displayAllColumnsRadio.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.displayAllColumnsRadio.EditValueChanged += new System.EventHandler(this.OnDisplayAllColumnsChanged);
            // 
            // todayLineGroup
            // 
			this.todayLineGroup.Controls.Add(this.todayLineCheck);
			this.todayLineGroup.Controls.Add(this.todayLineSpin);
			this.todayLineGroup.Controls.Add(this.todayLineDateEdit);
            resources.ApplyResources(this.todayLineGroup, "groupControl8");
            this.todayLineGroup.Name = "groupControl8";
            // 
            // todayLineCheck
            // 
            resources.ApplyResources(this.todayLineCheck, "checkEdit1");
            this.todayLineCheck.Name = "checkEdit1";
			this.todayLineCheck.Properties.Caption = ((string)(resources.GetObject("wapAvWqnSKc.Properties.Caption")));
			this.todayLineCheck.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("wapAvWqnSKc.Properties.GlyphAlignment")));
			this.todayLineCheck.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.todayLineCheck.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.todayLineCheck.CheckedChanged += new System.EventHandler(this.OnTodayLineChanged);
            // 
            // todayLineSpin
            // 
            resources.ApplyResources(this.todayLineSpin, "spinEdit7");
            this.todayLineSpin.Name = "spinEdit7";
			this.todayLineSpin.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.todayLineSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.todayLineSpin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.todayLineSpin.Properties.EditFormat.FormatString = "{0:0}";
			this.todayLineSpin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.todayLineSpin.Properties.IsFloatValue = false;
			this.todayLineSpin.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.todayLineSpin.Properties.Mask.EditMask = ((string)(resources.GetObject("Hm1AvZAuHYM.Properties.Mask.EditMask")));
			this.todayLineSpin.EditValueChanged += new System.EventHandler(this.OnTodayLineChanged);
            // 
            // todayLineDateEdit
            // 
            resources.ApplyResources(this.todayLineDateEdit, "dateEdit14");
            this.todayLineDateEdit.Name = "dateEdit14";
			this.todayLineDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.todayLineDateEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.todayLineDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.todayLineDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("OGFAvbSYK2w.Properties.Buttons"))))});
            this.todayLineDateEdit.Properties.CalendarTimeProperties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.todayLineDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("OGFAvbSYK2w.Properties.CalendarTimeProperties.Buttons"))))});
            this.todayLineDateEdit.Properties.CalendarTimeProperties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4);
            this.todayLineDateEdit.Properties.CalendarTimeProperties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.NoBorder;
            this.todayLineDateEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("OGFAvbSYK2w.Properties.Mask.IgnoreMaskBlank")));
            this.todayLineDateEdit.EditValueChanged += new System.EventHandler(this.OnTodayLineChanged);
            // 
            // shadingGroup
            // 
			this.shadingGroup.Controls.Add(this.headerBackgroundCheck);
			this.shadingGroup.Controls.Add(this.shadePeriodCheck);
			this.shadingGroup.Controls.Add(this.shadedPeriodCombo);
            resources.ApplyResources(this.shadingGroup, "groupControl11");
            this.shadingGroup.Name = "groupControl11";
            // 
            // headerBackgroundCheck
            // 
            resources.ApplyResources(this.headerBackgroundCheck, "checkEdit9");
            this.headerBackgroundCheck.Name = "checkEdit9";
			this.headerBackgroundCheck.Properties.Caption = ((string)(resources.GetObject("WVDAvg1sGKu.Properties.Caption")));
			this.headerBackgroundCheck.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("WVDAvg1sGKu.Properties.GlyphAlignment")));
			this.headerBackgroundCheck.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.headerBackgroundCheck.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.headerBackgroundCheck.EditValueChanged += new System.EventHandler(this.OnHeaderBackgroundChanged);
            // 
            // shadePeriodCheck
            // 
            resources.ApplyResources(this.shadePeriodCheck, "checkEdit1");
            this.shadePeriodCheck.Name = "checkEdit1";
			this.shadePeriodCheck.Properties.Caption = ((string)(resources.GetObject("BUBAv8AbLJj.Properties.Caption")));
			this.shadePeriodCheck.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("BUBAv8AbLJj.Properties.GlyphAlignment")));
			this.shadePeriodCheck.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.shadePeriodCheck.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.shadePeriodCheck.EditValueChanged += new System.EventHandler(this.OnShadingChanged);
            // 
            // shadedPeriodCombo
            // 
            resources.ApplyResources(this.shadedPeriodCombo, "comboBoxEdit16");
            this.shadedPeriodCombo.Name = "comboBoxEdit16";
			this.shadedPeriodCombo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.shadedPeriodCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("YgCAvBRIvfr.Properties.Buttons")))) });
            this.shadedPeriodCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.shadedPeriodCombo.EditValueChanged += new System.EventHandler(this.OnShadingChanged);
            // 
            // dateRangeGroup
            // 
			this.dateRangeGroup.Controls.Add(this.rangeStartLabel);
			this.dateRangeGroup.Controls.Add(this.autoRangeRadio);
			this.dateRangeGroup.Controls.Add(this.rangeEndLabel);
			this.dateRangeGroup.Controls.Add(this.rangeEndDateEdit);
			this.dateRangeGroup.Controls.Add(this.rangeStartDateEdit);
			this.dateRangeGroup.Controls.Add(this.rangeStartSpin);
			this.dateRangeGroup.Controls.Add(this.rangeEndSpin);
            resources.ApplyResources(this.dateRangeGroup, "_RxzAI5CM7e");
            this.dateRangeGroup.Name = "_RxzAI5CM7e";
            // 
            // rangeStartLabel
            // 
			this.rangeStartLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.rangeStartLabel, "labelControl1");
            this.rangeStartLabel.Name = "labelControl1";
            // 
            // autoRangeRadio
            // 
            resources.ApplyResources(this.autoRangeRadio, "XEeAvVmMfQp");
            this.autoRangeRadio.Name = "XEeAvVmMfQp";
			this.autoRangeRadio.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ef1Avkj1rkE.Properties.Appearance.BackColor")));
			this.autoRangeRadio.Properties.Appearance.Options.UseBackColor = true;
			this.autoRangeRadio.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.autoRangeRadio.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("ef1Avkj1rkE.Properties.Items"))), ((string)(resources.GetObject("ef1Avkj1rkE.Properties.Items1")))),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("ef1Avkj1rkE.Properties.Items2"))), ((string)(resources.GetObject("ef1Avkj1rkE.Properties.Items3"))))});
            this.autoRangeRadio.Properties.LookAndFeel.SkinName = ((string)(resources.GetObject("ef1Avkj1rkE.Properties.LookAndFeel.SkinName")));
            this.autoRangeRadio.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.autoRangeRadio.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.autoRangeRadio.EditValueChanged += new System.EventHandler(this.OnDateRangeChanged);
            // 
            // rangeEndLabel
            // 
			this.rangeEndLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.rangeEndLabel, "labelControl2");
            this.rangeEndLabel.Name = "labelControl2";
            // 
            // rangeEndDateEdit
            // 
            resources.ApplyResources(this.rangeEndDateEdit, "dateEdit18");
            this.rangeEndDateEdit.Name = "dateEdit18";
			this.rangeEndDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.rangeEndDateEdit.Properties.Appearance.Options.UseTextOptions = true;
 			this.rangeEndDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.rangeEndDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("HDkAvS70ueR.Properties.Buttons"))))});
            this.rangeEndDateEdit.Properties.CalendarTimeProperties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.rangeEndDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("HDkAvS70ueR.Properties.CalendarTimeProperties.Buttons")))) });
            this.rangeEndDateEdit.Properties.CalendarTimeProperties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4);
            this.rangeEndDateEdit.Properties.CalendarTimeProperties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.NoBorder;
            this.rangeEndDateEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("HDkAvS70ueR.Properties.Mask.IgnoreMaskBlank")));
            this.rangeEndDateEdit.EditValueChanged += new System.EventHandler(this.OnDateRangeChanged);
            this.rangeEndDateEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnRangeEndValidating);
            // 
            // rangeStartDateEdit
            // 
            resources.ApplyResources(this.rangeStartDateEdit, "dateEdit17");
            this.rangeStartDateEdit.Name = "dateEdit17";
			this.rangeStartDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.rangeStartDateEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.rangeStartDateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.rangeStartDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("CIKAvrWypXj.Properties.Buttons"))))});
            this.rangeStartDateEdit.Properties.CalendarTimeProperties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.rangeStartDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("CIKAvrWypXj.Properties.CalendarTimeProperties.Buttons"))))});
            this.rangeStartDateEdit.Properties.CalendarTimeProperties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4);
            this.rangeStartDateEdit.Properties.CalendarTimeProperties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.NoBorder;
            this.rangeStartDateEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("CIKAvrWypXj.Properties.Mask.IgnoreMaskBlank")));
            this.rangeStartDateEdit.EditValueChanged += new System.EventHandler(this.OnDateRangeChanged);
            this.rangeStartDateEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnRangeStartValidating);
            // 
            // rangeStartSpin
            // 
            resources.ApplyResources(this.rangeStartSpin, "spinEdit8");
            this.rangeStartSpin.Name = "spinEdit8";
			this.rangeStartSpin.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.rangeStartSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.rangeStartSpin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.rangeStartSpin.Properties.EditFormat.FormatString = "{0:0}";
			this.rangeStartSpin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.rangeStartSpin.Properties.IsFloatValue = false;
			this.rangeStartSpin.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.rangeStartSpin.Properties.Mask.EditMask = ((string)(resources.GetObject("ql0Av7bgLyE.Properties.Mask.EditMask")));
			this.rangeStartSpin.EditValueChanged += new System.EventHandler(this.OnDateRangeChanged);
            this.rangeStartSpin.Validating += new System.ComponentModel.CancelEventHandler(this.OnRangeStartSpinValidating);
			// 
			// rangeEndSpin
			// 
			resources.ApplyResources(this.rangeEndSpin, "_pKxjZHCYU9j");
			this.rangeEndSpin.Name = "_pKxjZHCYU9j";
			this.rangeEndSpin.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.rangeEndSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.rangeEndSpin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.rangeEndSpin.Properties.EditFormat.FormatString = "{0:0}";
			this.rangeEndSpin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.rangeEndSpin.Properties.IsFloatValue = false;
			this.rangeEndSpin.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.rangeEndSpin.Properties.Mask.EditMask = ((string)(resources.GetObject("G9eAvYbv6RY.Properties.Mask.EditMask")));
			this.rangeEndSpin.EditValueChanged += new System.EventHandler(this.OnDateRangeChanged);
			this.rangeEndSpin.Validating += new System.ComponentModel.CancelEventHandler(this.OnRangeEndSpinValidating);
            // 
            // level1Label
            // 
            resources.ApplyResources(this.level1Label, "labelControl4");
            this.level1Label.Name = "labelControl4";
            // 
            // level2Label
            // 
            resources.ApplyResources(this.level2Label, "labelControl7");
            this.level2Label.Name = "labelControl7";
            // 
            // timeLevelsGroup
            // 
			this.timeLevelsGroup.Controls.Add(this.level2Combo);
			this.timeLevelsGroup.Controls.Add(this.level1Combo);
			this.timeLevelsGroup.Controls.Add(this.level1Label);
			this.timeLevelsGroup.Controls.Add(this.level2Label);
            resources.ApplyResources(this.timeLevelsGroup, "groupControl12");
            this.timeLevelsGroup.Name = "groupControl12";
            // 
            // level2Combo
            // 
            resources.ApplyResources(this.level2Combo, "zffAIcCV2ch");
            this.level2Combo.Name = "zffAIcCV2ch";
			this.level2Combo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.level2Combo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("nJhAv6xRM7W.Properties.Buttons"))))});
            this.level2Combo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.level2Combo.EditValueChanged += new System.EventHandler(this.OnLevel2Changed);
            // 
            // level1Combo
            // 
            resources.ApplyResources(this.level1Combo, "axqAIsRqF36");
            this.level1Combo.Name = "axqAIsRqF36";
			this.level1Combo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.level1Combo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m1dAvaXv4en.Properties.Buttons"))))});
            this.level1Combo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.level1Combo.EditValueChanged += new System.EventHandler(this.OnLevel1Changed);
            // 
            // timeAxisGroup
            // 
            this.timeAxisGroup.Controls.Add(this.timeLevelsGroup);
            this.timeAxisGroup.Controls.Add(this.dateRangeGroup);
            this.timeAxisGroup.Controls.Add(this.shadingGroup);
			resources.ApplyResources(this.timeAxisGroup, "XExAvaUCuCc");
			this.timeAxisGroup.Name = "XExAvaUCuCc";
			// 
			// GanttOptionsControl
			// 
            resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.timeAxisGroup);
			this.Controls.Add(this.todayLineGroup);
			this.Controls.Add(this.columnsGroup);
			this.Name = "GanttOptionsControl";
			((System.ComponentModel.ISupportInitialize)(this.columnsGroup)).EndInit();
			this.columnsGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.alignmentGroup)).EndInit();
			this.alignmentGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.secondAlignmentGroup)).EndInit();
			this.secondAlignmentGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.secondAlignmentRadio.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firstAlignmentGroup)).EndInit();
			this.firstAlignmentGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.firstAlignmentRadio.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnSelectionCombo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.displayAllColumnsRadio.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.todayLineGroup)).EndInit();
			this.todayLineGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.todayLineCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.todayLineSpin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.todayLineDateEdit.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.todayLineDateEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shadingGroup)).EndInit();
			this.shadingGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.headerBackgroundCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shadePeriodCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shadedPeriodCombo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateRangeGroup)).EndInit();
			this.dateRangeGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.autoRangeRadio.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rangeEndDateEdit.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rangeEndDateEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rangeStartDateEdit.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rangeStartDateEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rangeStartSpin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rangeEndSpin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeLevelsGroup)).EndInit();
			this.timeLevelsGroup.ResumeLayout(false);
			this.timeLevelsGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.level2Combo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.level1Combo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeAxisGroup)).EndInit();
			this.timeAxisGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Set while code fills lists or writes into editors; the shading, level and date-range
		/// handlers return early while it is true.
		/// </summary>
		private bool updating;
		private IContainer components;
		private GroupControl columnsGroup;
		private GroupControl todayLineGroup;
		private GroupControl shadingGroup;
		/// <summary>
		/// Its items must hold bool values, because SelectedResourceColumn casts EditValue to bool.
		/// </summary>
		private RadioGroup displayAllColumnsRadio;
		private ComboBoxEditEx columnSelectionCombo;
		/// <summary>
		/// Its items must hold ContentAlignment values, because FirstColumnAlignment casts
		/// EditValue directly.
		/// </summary>
		private RadioGroup firstAlignmentRadio;
		private GroupControl firstAlignmentGroup;
		private GroupControl dateRangeGroup;
		private CheckEdit todayLineCheck;
		private DevExV2DateControl todayLineDateEdit;
		private CheckEdit shadePeriodCheck;
		private GroupControl secondAlignmentGroup;
		private RadioGroup secondAlignmentRadio;
		private LabelControl level2Label;
		private LabelControl level1Label;
		private GroupControl timeLevelsGroup;
		private LabelControl rangeStartLabel;
		/// <summary>
		/// Its EditValue is cast to bool and stored as the policy's automatic-range flag.
		/// </summary>
		private RadioGroup autoRangeRadio;
		private LabelControl rangeEndLabel;
		private SpinEdit todayLineSpin;
		private CheckEdit headerBackgroundCheck;
		private GroupControl alignmentGroup;
		private SpinEdit rangeEndSpin;
		private SpinEdit rangeStartSpin;
		private DevExV2DateControl rangeEndDateEdit;
		private DevExV2DateControl rangeStartDateEdit;
		private GroupControl timeAxisGroup;
		private ComboBoxEditEx level2Combo;
		private ComboBoxEditEx level1Combo;
		private ComboBoxEditEx shadedPeriodCombo;
		/// <summary>
		/// Backing field for the gridlines property.
		/// </summary>
		private GanttGridlinesControl gridlinesControl;
	}
}
