/*
 * Keeps the Gantt style toolbar in step with the chart selection and applies its edits back to the
 * chart. SetSelectedGanttMenu looks at the first selected segment and routes to the timeline,
 * milestone or date-line setter. Each setter first turns control groups on or off through the
 * Enable methods, then fills the editors with SetTLWeightValue and SetTLStyleValue. TLStartDate is
 * shared by timeline start markers and milestone markers, so the order of the enable calls decides
 * whether it stays enabled and filled. In the other direction, the label, color, weight and style
 * handlers call the IGanttChartPolicy setter for the selected items and then record an undo step.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows;

namespace Wizard2004 {
    public partial class CP {

        public void SetSelectedGanttMenu() {

#region OldSetSelectedStyleMenu

            // All work is skipped when the policy is not a Gantt policy, so neither the controls
            // nor OnSetSelectedGanttMenu are touched then.
            if(chartPolicy is IGanttChartPolicy) {
                if(chartPolicy.SelectedSegments.Count != 0) {
                    // Only the first selected segment decides which menu is shown. If it is none
                    // of the three types, the controls stay as they were but the callback below
                    // still runs.
                    if(chartPolicy.SelectedSegments[0] is WizTimeLine) {
                        // The as cast yields null for a style of another type, and the menu is
                        // then left unchanged.
                        selectedTimelinesStyle = ((IGanttChartPolicy)chartPolicy).GetSelectedTimelinesStyle() as WizTimeLineSelectedStyle;

                        if(selectedTimelinesStyle != null) {
                            SetSelectedGanttTimelinesMenu(selectedTimelinesStyle);
                        }
                    } else if(chartPolicy.SelectedSegments[0] is WizMilestone) {
                        selectedMilestonesStyle = ((IGanttChartPolicy)chartPolicy).GetSelectedMilestonesStyle();
                        if(selectedMilestonesStyle != null) {
                            SetSelectedGanttMilestoneMenu(selectedMilestonesStyle);
                        }
                    } else if(chartPolicy.SelectedSegments[0] is WizDateLine) {
                        // A date line carries its own marker and line styles, so the segment
                        // itself serves as the style source.
                        selectedDateLineStyle = chartPolicy.SelectedSegments[0] as WizDateLine;
                        if(selectedDateLineStyle != null) {
                            SetSelectedGanttDateLineMenu(selectedDateLineStyle);
                        }
                    }
                } else {
                    // An empty selection disables and clears every Gantt style control.
                    DisableGanttMenu();
                }

                // Raised after the controls are updated, so subscribers see the final state; it is
                // raised for an empty selection too.
                if(OnSetSelectedGanttMenu != null) {
                    OnSetSelectedGanttMenu();
                }

                // The style fields hold values only during this call, and clearing them drops the
                // references once the menu is filled.
                selectedTimelinesStyle = null;
                selectedMilestonesStyle = null;
                selectedDateLineStyle = null;

            }
#endregion
        }


        //EnableGanttStyleStart
        public void SetSelectedGanttTimelinesMenu(WizTimeLineSelectedStyle selectedTimelinesStyle) {
            // The enabling calls must come before the values are set. Disabling labels or
            // milestones clears the shared editors (including TLStartDate), which would wipe the
            // values filled in below. Milestones are disabled first, so that the timeline
            // controls enabled after them keep the shared TLStartDate enabled.
            EnableMilestoneStyleControls(false);
            EnableTimelineStyleControls(true, true);
            this.EnableStyleControls(true);
            // Label check boxes mirror each label's visibility in the selected style.
            Shell.Window["GanttTLStartDate"].Checked = selectedTimelinesStyle.StartDateLabel.Visible;
            ((UIToolItem)Shell.Window["GanttTLEndDate"]).Checked = selectedTimelinesStyle.EndDateLabel.Visible;
            ((EngineToolbarManager)Shell.Window.UIToolbarManagers["FixedToolbarManager"])["GanttTLDuration"].Checked = selectedTimelinesStyle.DurationLabel.Visible;
            ((EngineToolbarManager)Shell.Window.UIToolbarManagers["FixedToolbarManager"])["GanttTLFreeForm"].Checked = selectedTimelinesStyle.CustomLabel.Visible;
            // Weights are shown rounded to one decimal place, e.g. a line width of 2.46 shows as
            // 2.5.
            this.SetTLWeightValue(Shell.Window["TLStartMarkerWeight"], selectedTimelinesStyle.StartMarkerStyle, 1);
            this.SetTLWeightValue((UIToolItem)Shell.Window["TLEndMarkerWeight"], selectedTimelinesStyle.EndMarkerStyle, 1);
            this.SetTLWeightValue((UIToolItem)Shell.Window["TLLineWeight"], selectedTimelinesStyle.TimeLineStyle, 1);
            // The style editors receive the integer code of the marker type or dash style; a null
            // style leaves the editor empty.
            this.SetTLStyleValue(Shell.Window["TLStartDate"], selectedTimelinesStyle.StartMarkerStyle);
            this.SetTLStyleValue(Shell.Window["TLEndDate"], selectedTimelinesStyle.EndMarkerStyle);
            this.SetTLStyleValue(Shell.Window["TLLine"], selectedTimelinesStyle.TimeLineStyle);
        }

        public void SetSelectedGanttMilestoneMenu(WizMilestoneSelectedStyle selectedMilestonesStyle) {
            // Timelines are disabled before milestones are enabled. Disabling clears and disables
            // the shared TLStartDate editor, and the milestone call after it enables it again,
            // whereas the reverse order would leave the milestone marker editor disabled.
            EnableTimelineStyleControls(false, false);
            this.EnableMilestoneStyleControls(true);
            this.EnableStyleControls(true);
            Shell.Window["GanttMSDate"].Checked = selectedMilestonesStyle.StartDateLabel.Visible;
            Shell.Window["GanttMSFreeForm"].Checked = selectedMilestonesStyle.CustomLabel.Visible;
            // A milestone has one marker, so its style goes into the shared TLStartDate editor and
            // its size into MSWeight.
            this.SetTLStyleValue(Shell.Window["TLStartDate"], selectedMilestonesStyle.StartMarkerStyle);
            this.SetTLWeightValue(Shell.Window["MSWeight"], selectedMilestonesStyle.StartMarkerStyle, 1);
        }

        public void SetSelectedGanttDateLineMenu(WizDateLine selectedDateLineStyle) {
            this.EnableMilestoneStyleControls(false);
            // With enableLabels false, the timeline label buttons stay disabled and all timeline
            // editors are cleared but enabled, ready for the values set below; date lines have no
            // label check boxes to fill.
            this.EnableTimelineStyleControls(true, false);
            this.EnableStyleControls(true);
            this.SetTLWeightValue(Shell.Window["TLStartMarkerWeight"], selectedDateLineStyle.StartMarkerStyle,1);
            this.SetTLWeightValue((UIToolItem)Shell.Window["TLEndMarkerWeight"], selectedDateLineStyle.EndMarkerStyle,1);
            this.SetTLWeightValue((UIToolItem)Shell.Window["TLLineWeight"], selectedDateLineStyle.TimeLineStyle,1);
            this.SetTLStyleValue((UIToolItem)Shell.Window["TLStartDate"], selectedDateLineStyle.StartMarkerStyle);
            this.SetTLStyleValue(Shell.Window["TLEndDate"], selectedDateLineStyle.EndMarkerStyle);
            this.SetTLStyleValue(Shell.Window["TLLine"], selectedDateLineStyle.TimeLineStyle);
        }

        /// <summary>
        /// Disabling both groups unchecks every label button and clears every style and weight
        /// editor.
        /// </summary>
        public void DisableGanttMenu() {
            this.EnableStyleControls(false);
            this.EnableTimelineStyleControls(false, false);
            this.EnableMilestoneStyleControls(false);
        }

        public void EnableStyleControls(bool enabled) {
            // The chained assignment gives FactSheet and the MainMenuToolbar item the same state.
            Shell.Window["FactSheet"].Enabled = Shell.Window.UIToolbarManagers["FixedToolbarManager"]["MainMenuToolbar"].Enabled = enabled;
        }

        public void EnableMilestoneStyleControls(bool enable) {
            // On disable, the milestone checks are cleared and the shared TLStartDate value is
            // emptied, which also removes a timeline start marker shown there.
            if(enable == false) {
                Shell.Window["GanttMSDate"].Checked = Shell.Window["GanttMSFreeForm"].Checked = false;
                Shell.Window["TLStartDate"].Value = null;
            }
            Shell.Window["GanttMSDate"].Enabled =
                ((EngineToolbarManager)Shell.Window.UIToolbarManagers["FixedToolbarManager"])["GanttMSFreeForm"].Enabled =
                Shell.Window["TLStartDate"].Enabled =
                Shell.Window["MSWeight"].Enabled = enable;
        }

        public void EnableTimelineStyleControls(bool enable, bool enableLabels) {
            // Values are cleared whenever labels are off, even if the editors stay enabled, so
            // (true, false) gives enabled but empty editors and only (true, true) keeps the
            // current values.
            if(enable == false || enableLabels == false) {
                Shell.Window["GanttTLStartDate"].Checked = Shell.Window["GanttTLEndDate"].Checked = Shell.Window["GanttTLDuration"].Checked = Shell.Window["GanttTLFreeForm"].Checked = false;
                Shell.Window["TLLine"].Value = null;
                Shell.Window["TLStartDate"].Value = null;
                Shell.Window["TLEndDate"].Value = null;
                Shell.Window["TLStartMarkerWeight"].Value = null;
                Shell.Window["TLEndMarkerWeight"].Value = null;
                Shell.Window["TLLineWeight"].Value = null;
            }
            // Label buttons need both flags to be true, e.g. (true, false) gives disabled labels
            // alongside enabled editors.
            Shell.Window["GanttTLStartDate"].Enabled = Shell.Window["GanttTLEndDate"].Enabled = Shell.Window["GanttTLDuration"].Enabled = Shell.Window["GanttTLFreeForm"].Enabled = enable & enableLabels;
            Shell.Window["TLStartDate"].Enabled = Shell.Window["TLEndDate"].Enabled = Shell.Window["TLLine"].Enabled = 
            ((EngineToolbarManager)Shell.Window.UIToolbarManagers["FixedToolbarManager"])["TLStartMarkerWeight"].Enabled =    
            Shell.Window["TLEndMarkerWeight"].Enabled =
            Shell.Window["TLLineWeight"].Enabled = enable;
        }

        //End


        //GanttControl
        public void GanttTLStartDate() {
            // Each label handler reads the button's checked state and applies it to the matching
            // label kind of the selected items.
            SetSelectedLabelsVisible(GanttLabelDisplayEnum.ShowTimeLineStartDate, Shell.Window["GanttTLStartDate"].Checked);
        }

        public void GanttTLEndDate() {
            SetSelectedLabelsVisible(GanttLabelDisplayEnum.ShowTimeLineEndDate, Shell.Window["GanttTLEndDate"].Checked);
        }

        public void GanttTLDuration() {
            SetSelectedLabelsVisible(GanttLabelDisplayEnum.ShowTimeLineDuration, Shell.Window["GanttTLDuration"].Checked);
        }

        public void GanttTLFreeForm() {
            SetSelectedLabelsVisible(GanttLabelDisplayEnum.ShowTimeLineFreeForm, Shell.Window.UIToolbarManagers["FixedToolbarManager"]["GanttTLFreeForm"].Checked);
        }

        public void GanttMSDate() {
            SetSelectedLabelsVisible(GanttLabelDisplayEnum.ShowMilestoneDate, Shell.Window["GanttMSDate"].Checked);
        }

        public void GanttMSFreeForm() {
            SetSelectedLabelsVisible(GanttLabelDisplayEnum.ShowMilestoneFreeForm, Shell.Window["GanttMSFreeForm"].Checked);
        }

        public void SetSelectedLabelsVisible(GanttLabelDisplayEnum labelDisplay, bool visible) {
            ((IGanttChartPolicy)chartPolicy).SetSelectedLabelsVisible(labelDisplay, visible);
            // Each label change adds its own undo entry.
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Labels_Display);
        }

        //end of lables        


        /// <summary>
        /// Color
        /// </summary>
        public void ChangeColorForSelectedTL(string itemName, object val) {
            WizColor theColor = new WizColor();
            // ClearColor turns the item name and value into the color applied to all selected
            // items.
            theColor = ClearColor(itemName, val);
            ((IGanttChartPolicy)chartPolicy).SetSelectedItemsColor(theColor);
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Color);
        }

        public void GanttRestoreTL() {
            ((IGanttChartPolicy)chartPolicy).SetSelectedItemsAutoStyle();
            RecalculateAndPushIntoUndoStack(UndoOperationEnum.Apply_Automatic_Style);
        }

        public void SetTLStartMarkerWeight(float value) {
            UpdateWeight(value, TimelineItems.StartMarker, UndoOperationEnum.Apply_Start_Marker_Size);
        }

        public void SetTLLineWeight(float value) {
            UpdateWeight(value, TimelineItems.Line, UndoOperationEnum.Apply_Line_Width);
        }

        public void SetTLEndMarkerWeight(float value) {
            UpdateWeight(value, TimelineItems.EndMarker, UndoOperationEnum.Apply_End_Marker_Size);
        }

        public void SetMSWeight(float value) {
            // Milestone size uses the StartMarker item, so only the undo operation differs from
            // SetTLStartMarkerWeight.
            UpdateWeight(value, TimelineItems.StartMarker, UndoOperationEnum.Apply_Milestone_Marker_Size);
        }

        public void UpdateWeight(float value, TimelineItems tlItem, UndoOperationEnum op) {
            (chartPolicy as IGanttChartPolicy).SetSelectedItemsWeight(value, tlItem);
            // Weight changes merge into the undo stack rather than pushing a new entry, as style,
            // color and label changes do.
            RecalculateAndMergeUndoStack(op);
        }

        public void TLStartMarkerChanged() {
            UpdateTLStyle(((UIToolItem)Shell.Window["TLStartDate"]), TimelineItems.StartMarker, UndoOperationEnum.Apply_Start_Marker_Style);
        }

        public void TLLineStyleChanged() {
            UpdateTLStyle(Shell.Window["TLLine"], TimelineItems.Line, UndoOperationEnum.Apply_Line_Style);
        }

        public void TLEndMarkerChanged() {
           UpdateTLStyle(((EngineToolbarManager)Shell.Window.UIToolbarManagers["FixedToolbarManager"])["TLEndDate"], TimelineItems.EndMarker, UndoOperationEnum.Apply_End_Marker_Style);
        }

        public void MSMarkerChanged() {
            // Milestone markers are read from the TLStartDate editor, the same one timeline start
            // markers use; only the undo operation tells them apart.
            UpdateTLStyle(Shell.Window["TLStartDate"], TimelineItems.StartMarker, UndoOperationEnum.Apply_Milestone_Marker_Style);
        }

        public void UpdateTLStyle(UIToolItem editItem, TimelineItems tlItem, UndoOperationEnum op) {
            (chartPolicy as IGanttChartPolicy).SetSelectedItemsStyle((int)editItem.Value, tlItem);
            RecalculateAndPushIntoUndoStack(op);
        }

        public void SetTLStyleValue(UIToolItem edit, object value) {
            if(value == null) {
                edit.Value = null;
            } else {
                // Values of any other type leave the editor's current value unchanged.
                if(value is DataMarkerStyle) {
                    edit.Value = (int)((DataMarkerStyle)value).MarkerType;
                } else if(value is DataLineStyle) {
                    edit.Value = (int)((DataLineStyle)value).DashStyle;
                } else if(value is System.Drawing.Drawing2D.DashStyle?) {
                    edit.Value = (int)(((System.Drawing.Drawing2D.DashStyle?)value).Value);
                } else if(value is MarkerStyleEnum?) {
                    edit.Value = (int)(((MarkerStyleEnum?)value).Value);
                }
            }
        }

        public void SetTLWeightValue(UIToolItem edit, object value, int digits = 1) {
            // NaN means there is no weight to show and ends as an empty editor.
            float val = Single.NaN;
            if(value == null) {
                edit.Value = null;
            } else if(value is float || value is float?) {
                val = (float)value;
            } else if(value is DataMarkerStyle) {
                // A marker type whose numeric value is 0 disables the weight editor and shows no
                // value; any other type re-enables it.
                if((int)((DataMarkerStyle)value).MarkerType == 0) {
                    edit.Enabled = false;
                    val = Single.NaN;
                } else {
                    edit.Enabled = true;
                    // Marker size is converted from HiMetric units to pixels for display.
                    val = Conv.HiMetricsToPixel((value as DataMarkerStyle).Size);
                }
            } else if(value is DataLineStyle) {
                val = (value as DataLineStyle).Width;
            } else {
                val = Single.NaN;
            }
            // Single.Equals treats NaN as equal to NaN, unlike ==, so this test detects the NaN
            // marker.
            if(val.Equals(Single.NaN)) {
                edit.Value = null;
            } else {
                // The float is rounded as a double to the given digits, e.g. 1.25 with one digit
                // gives 1.2 under Math.Round's default rounding to even.
                edit.Value = Math.Round(val, digits);
            }
        }

    }
}
