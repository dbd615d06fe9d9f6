/*
 * Keeps the Gantt form's ribbon and popup-menu commands in step with whatever is selected on the
 * chart. Manager_QueryShowPopupMenu runs just before a popup menu opens. It fills the date
 * editors, syncs the appearance controls through SetControlsFromMergedAppearance, then applies
 * overrides for each selected-object type, chart-wide settings and menu-specific tweaks. The order
 * matters: later assignments to the same command (the text-orientation, text-editor and color
 * commands) overwrite earlier ones. The merged appearance in mergedApp is shared state; its
 * nullable properties signal that the selection has no single common value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Wizard2004;
using System.Diagnostics;

namespace NewGantt.WinUI
{
    public partial class GanttForm : Form, IAppWindow, IChartForm
    {
        // sets all controls so that they represent the state of the current selection
        private void SetControlsFromMergedAppearance()
        {
            // Without a merged appearance nothing is touched, so every control keeps the state it
            // had before.
            if (null == mergedApp)
                return;

            // The sub-task background option is only usable when the merged back color is custom.
            cmdTaskBkgSubTasks.Enabled = mergedApp.BackColorIsCustom;

            // Text To Show menu
            SetTextToShowControls(mergedApp.TextToShow, mergedApp.HaveTextToShowNone);


            // Text
            cmbFontSize.SetEditValue(mergedApp.FontSize == null ? "" : mergedApp.FontSize.Value.ToString());
            cmbFontName.SetEditValue(mergedApp.FontFamily);
            // A null Asian font family is passed through as null, so the combo is cleared instead
            // of showing a localized name.
            string asianFontName = mergedApp.AsianFontFamily == null ? null
                : Localization.GetLocalizedFontName(mergedApp.AsianFontFamily);
            cmbAsianFontName.SetEditValue(asianFontName);

            menuBold.SetChecked(mergedApp.FontStyleBold);
            menuItalic.SetChecked(mergedApp.FontStyleItalic);
            menuUnderline.SetChecked(mergedApp.FontStyleUnderline);

            // Text Orientation
            cmdTextVertical.SetDown(mergedApp.TextOrientation == TextOrientation.Vertical);
            cmdTextHorizontal.SetDown(mergedApp.TextOrientation == TextOrientation.Horizontal);


            // Text Alignment
            bool leftEnabled, centerEnabled, rightEnabled, topEnabled, middleEnabled, bottomEnabled;
            // All six alignment buttons share one flag. It is false only when the primary
            // selection is a Task whose merged style is not List. For example, a Box-style task
            // disables all six, hides both alignment groups and shows the empty-space group
            // instead.
            bottomEnabled = middleEnabled = topEnabled = rightEnabled = centerEnabled = leftEnabled =
                (!(SelectedObject is Task) ||
                 mergedApp.TaskStyle == TaskStyle.List);

            cmdAlignLeft.Enabled = leftEnabled;
            cmdAlignCenter.Enabled = centerEnabled;
            cmdAlignRight.Enabled = rightEnabled;
            cmdAlignTop.Enabled = topEnabled;
            cmdAlignMiddle.Enabled = middleEnabled;
            cmdAlignBottom.Enabled = bottomEnabled;

            grVAling.Visibility = cmdAlignTop.Enabled.ToVisibility();
            grHAling.Visibility = cmdAlignLeft.Enabled.ToVisibility();
            gr2emptySpaceButtons.Visibility = (!cmdAlignLeft.Enabled).ToVisibility();

            // For horizontal text the buttons map directly to their alignment. When the
            // orientation is neither value, no checked state is changed.
            if (mergedApp.TextOrientation == TextOrientation.Horizontal)
            {
                cmdAlignLeft.SetChecked(Alignment.Left.Equals(mergedApp.HTextAlignment));
                cmdAlignCenter.SetChecked(Alignment.HCenter.Equals(mergedApp.HTextAlignment));
                cmdAlignRight.SetChecked(Alignment.Right.Equals(mergedApp.HTextAlignment));
                cmdAlignTop.SetChecked(Alignment.Top.Equals(mergedApp.VTextAlignment));
                cmdAlignMiddle.SetChecked(Alignment.VCenter.Equals(mergedApp.VTextAlignment));
                cmdAlignBottom.SetChecked(Alignment.Bottom.Equals(mergedApp.VTextAlignment));
            }
            else
            {
                // Vertical text rotates the mapping. The left/center/right buttons read the
                // vertical alignment (Bottom, VCenter, Top), and top/middle/bottom read the
                // horizontal one (Left, HCenter, Right). For example, VTextAlignment Bottom checks
                // cmdAlignLeft.
                if (mergedApp.TextOrientation == TextOrientation.Vertical)
                {
                    cmdAlignLeft.SetChecked(Alignment.Bottom.Equals(mergedApp.VTextAlignment));
                    cmdAlignCenter.SetChecked(Alignment.VCenter.Equals(mergedApp.VTextAlignment));
                    cmdAlignRight.SetChecked(Alignment.Top.Equals(mergedApp.VTextAlignment));
                    cmdAlignTop.SetChecked(Alignment.Left.Equals(mergedApp.HTextAlignment));
                    cmdAlignMiddle.SetChecked(Alignment.HCenter.Equals(mergedApp.HTextAlignment));
                    cmdAlignBottom.SetChecked(Alignment.Right.Equals(mergedApp.HTextAlignment));
                }
            }
            // true.Equals on the nullable flag yields true only for an explicit true, so null or
            // false hides the three vertical buttons. This runs after the group visibility set
            // above.
            cmdAlignBottom.Visibility = cmdAlignMiddle.Visibility = cmdAlignTop.Visibility = true.Equals(mergedApp.VerticalAlignmentAvailable).ToVisibility();


            // Line
            cmdMarkerStyle.SetEditValue(mergedApp.StartMarkerStyle == null ? null : (object)(int)mergedApp.StartMarkerStyle);
            cmdMarkerWeight.SetEditValue(mergedApp.StartMarkerWeight == null ? null : (object)mergedApp.StartMarkerWeight);

            cmdLineStyle.SetEditValue(mergedApp.LineStyle == null ? null : (object)(int)mergedApp.LineStyle);
            cmdLineWidthSpin.SetEditValue(mergedApp.LineWidth == null ? null : mergedApp.LineWidth);

            // shape border

            cmdBorderWidth.SetEditValue(mergedApp.BorderWidth == null
                                            ? null
                                            : (object)(mergedApp.BorderWidth * (int)GraphicsOptions.WidthUnitMultiple));

            // Timeline

            cmdLineMarkers.SetEditValue(mergedApp.StartMarkerStyle == null ? null : (object)(int)mergedApp.StartMarkerStyle);
            // A null merged flag leaves the toggle up, the same as false.
            cmdTLineAutoRange.SetDown(mergedApp.AutoRange != null ? (bool)mergedApp.AutoRange : false);
            cmdTLineTipStart.SetDown(mergedApp.StartTip != null ? (bool)mergedApp.StartTip : false);
            cmdTLineTipEnd.SetDown(mergedApp.EndTip != null ? (bool)mergedApp.EndTip : false);
            cmdBracketUp.SetDown(mergedApp.BracketUp != null ? (bool)mergedApp.BracketUp : false);
            // Bracket-down is the inverse of BracketUp. When BracketUp is null, both bracket
            // buttons end up raised.
            cmdBracketDown.SetDown(mergedApp.BracketUp != null ? (bool)!mergedApp.BracketUp : false);

            cmdStyleAlt.SetDown(mergedApp.AppearanceStyle != null && (AppearanceStyle)mergedApp.AppearanceStyle == AppearanceStyle.Alt);

            // Pressed only when the merged Layer is exactly 0. A null Layer fails the first test
            // and leaves it raised.
            cmdShadingFrontBack.SetDown(mergedApp.Layer != null && mergedApp.Layer == 0);


            cmdVScaleInc.SetVisibility(mergedApp.CanResizeVertically != null ? (bool)(mergedApp.CanResizeVertically) : false);
            cmdVScaleDec.SetVisibility(mergedApp.CanResizeVertically != null ? (bool)(mergedApp.CanResizeVertically) : false);
            cmdPlaceLabel.SetVisibility(mergedApp.PlaceLabel != null ? (bool)(mergedApp.PlaceLabel) : false);

            // When the selected-objects type is unknown, cmdTLineStyleFull keeps its previous
            // Enabled state. For timelines it requires a merged timeline style.
            if (mergedApp.SelectedObjectsType != null)
            {
                if (mergedApp.SelectedObjectsType.Equals(typeof(Timeline)))
                    cmdTLineStyleFull.Enabled = mergedApp.TLStyle != null;
                else
                    cmdTLineStyleFull.Enabled = true;
            }

            cmdVScaleDec.Enabled = !mergedApp.HeightExtensionIs1;
        }

        /// <summary>
        /// Runs as a popup menu is about to show and refreshes every command from the current
        /// selection and chart settings.
        /// </summary>
        private void Manager_QueryShowPopupMenu(object sender, QueryShowPopupMenuEventArgs e)
        {

            // The start and end date repository items take their first day of week and week-number
            // rule from the timelines header, so their calendars match the chart.
            rStartDate.FirstDayOfWeek = rEndDate.FirstDayOfWeek = chartPolicy.TimelinesHeader.FirstDayOfTheWeek;
            rStartDate.WeekNumberRule = rEndDate.WeekNumberRule = (DevExpress.XtraEditors.Controls.WeekNumberRule)chartPolicy.TimelinesHeader.WeekNumberRule;

            cmdDelete.Enabled = true;

            // Single-date objects contribute their StartDate and ranged objects their whole Range.
            // The merged start and duration then fill the two date editors.
            MergedRange rng = new MergedRange();
            SelectedObjects.Where(o => o is ISingleDate).ForEach(o => rng.Merge((o as ISingleDate).StartDate));
            SelectedObjects.Where(o => o is IStartEndDates).ForEach(o => rng.Merge((o as IStartEndDates).Range));
            cmdStartDate.SetEditValue(rng.StartDate);
            cmdDuration.SetEditValue(rng.Duration);

            rStartDate.FirstDayOfWeek = chartPolicy.TimelinesHeader.FirstDayOfTheWeek;

            // Appearance sync runs before the type-specific blocks below, which rely on being able
            // to override its visibility choices.
            SetControlsFromMergedAppearance();

            // Editing a single object's details is offered only when one object is selected.
            cmdEdit.Enabled = !chartPolicy.IsMultiSelect;
            if (SelectedObject is ILabel)
            {
                ILabel oLabel = SelectedObject as ILabel;

                if (!chartPolicy.IsMultiSelect)
                {
                    cmdTextEditor2.Enabled = true;
                    // textUpdating is raised only around this programmatic EditValue assignment
                    // and lowered right after. Every memo assignment in this method follows the
                    // same pattern.
                    textUpdating = true;
                    uxMemoTextEdit.EditValue = oLabel.Text;
                    textUpdating = false;
                }
                else
                {
                    cmdTextEditor2.Enabled = false;
                }
            }


            if (SelectedObject is WizLabel)
            {
                WizLabel oWizLabel = SelectedObject as WizLabel;
                // Multiple-alignment commands are hidden for labels and shown again below only for
                // a multi-selection of timeline labels.
                MakeMultipleAlignsVisible(BarItemVisibility.Never);


                if (!chartPolicy.IsMultiSelect)
                {
                    cmdShowOnOneLine.Visibility = (oWizLabel.Parent is ITimelineRowItem || oWizLabel.Parent is ITimeLinesAreaItem)
                                                      ? BarItemVisibility.Always
                                                      : BarItemVisibility.Never;

                    // Show-on-one-line is checked only when word wrap is off and WordWrapManual is
                    // set.
                    cmdShowOnOneLine.Checked = !oWizLabel.WordWrap && oWizLabel.WordWrapManual;
                    cmdTextEditor2.Enabled = true;
                    textUpdating = true;
                    uxMemoTextEdit.EditValue = oWizLabel.Text;
                    textUpdating = false;
                    cmdColor.Enabled = (oWizLabel.Parent is DateCell || oWizLabel.Parent is ColumnHeader);
                }
                else
                {
                    cmdTextEditor2.Enabled = false;
                    textUpdating = true;
                    uxMemoTextEdit.EditValue = "";
                    textUpdating = false;

                    if (chartPolicy.TimeLineLabelsSelected()){
                        MakeMultipleAlignsVisible(BarItemVisibility.Always);}

                    if (CPController.GetSelectedObjectsType() != null)
                    {
                        bool allOnOneLine = true;
                        bool allDateCellsOrColumnHeaders = true;
                        // For a multi-selection, show-on-one-line is visible only if every label's
                        // parent is a timeline row or timelines-area item. Color is enabled only
                        // if every parent is a DateCell or ColumnHeader. One mismatch is enough to
                        // clear each flag.
                        foreach (WizLabel label in SelectedObjects)
                        {
                            if (!typeof(ITimelineRowItem).IsAssignableFrom(label.Parent.GetType())
                             && !typeof(ITimeLinesAreaItem).IsAssignableFrom(label.Parent.GetType()))
                            {
                                allOnOneLine = false;
                            }
                            if (!(label.Parent is DateCell || label.Parent is ColumnHeader))
                            {
                                allDateCellsOrColumnHeaders = false;
                            }
                        }

                        cmdShowOnOneLine.Visibility = allOnOneLine
                                                          ? BarItemVisibility.Always
                                                          : BarItemVisibility.Never;

                        // Mixed labels cannot share one checked state, so the option starts
                        // unchecked.
                        cmdShowOnOneLine.Checked = false;

                        cmdColor.Enabled = allDateCellsOrColumnHeaders;
                    }
                }

                // Only the primary selected label's parent decides the orientation buttons, even
                // in a multi-selection.
                if (oWizLabel.Parent is DateShading)
                {
                    cmdTextVertical.Visibility = cmdTextHorizontal.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    cmdTextVertical.Visibility = cmdTextHorizontal.Visibility = BarItemVisibility.Never;
                }
            }
            else
            {
                // For any selection that is not a WizLabel, the color command is visible and
                // enabled.
                cmdColor.Visibility = BarItemVisibility.Always;
                cmdColor.Enabled = true;
            }

            if (SelectedObject is ColumnHeader)
            {
                ColumnHeader oUnitLabel = SelectedObject as ColumnHeader;

                if (!chartPolicy.IsMultiSelect)
                {
                    cmdTextEditor2.Enabled = true;
                    textUpdating = true;
                    uxMemoTextEdit.EditValue = oUnitLabel.Text;
                    textUpdating = false;
                }
                else
                {
                    cmdTextEditor2.Enabled = false;
                }
                // The draw-background toggle mirrors the header's TransparentBackground flag.
                cmdColumnHeaderDrawBackground.SetDown(oUnitLabel.Appearance.TransparentBackground);
            }

            if (SelectedObject is TimelinesHeaderRow)
            {
                SetTimelineHeaderRowMenu();
            }
            
            if (SelectedObject is Task)
            {
                Task oTask = SelectedObject as Task;
                // The task's own Style is used here rather than the merged one. Orientation and
                // alignment commands appear only for List-style tasks.
                cmdTextVertical.Visibility = cmdTextHorizontal.Visibility = (oTask.Style == TaskStyle.List).ToVisibility();
                cmdTextAlignment.Visibility = (oTask.Style == TaskStyle.List).ToVisibility();

                if (!chartPolicy.IsMultiSelect)
                {
                    // Sub-tasks can be added only below level 3; a level-3 task disables the
                    // command. Level also indexes TasksListArea.Levels for the zebra and separator
                    // toggles.
                    cmdAddSubTask.Enabled = oTask.Level < 3;
                    cmdMoveTaskDown.Enabled = oTask.CanMoveTaskDown();
                    cmdMoveTaskUp.Enabled = oTask.CanMoveTaskUp();
                    // Delete depends on whether the parent task allows removing this sub-task.
                    cmdDelete.Enabled = oTask.ParentTask.CanRemoveSubTask(oTask);

                    cmdMoveTaskLeft.Enabled = oTask.CanMoveTaskLeft();
                    cmdMoveTaskRight.Enabled = oTask.CanMoveTaskRight();

                    cmdTaskLevelZebra.SetDown(chartPolicy.TasksListArea.Levels[oTask.Level].ShowZebra);
                    cmdTaskLevelSeparators.SetDown(chartPolicy.TasksListArea.Levels[oTask.Level].ShowSeparators);
                    cmdTaskBkgAllRow.SetDown(oTask.BackgroundIncludesTimeRow);
                    cmdTaskBkgSubTasks.SetDown(oTask.BackgroundIncludesSubTasks);

                    cmdTaskDrawSeparator.SetDown(oTask.DrawSeparator);
                }
                else
                {
                    if (CPController.GetSelectedObjectsType() != null)
                    {
                        // Move-left is enabled if any selected task can move left; the loop stops
                        // at the first one that can. If none can, the last task's false remains.
                        // Move-right below works the same way.
                        foreach (Task task in chartPolicy.SelectedObjects)
                        {
                            cmdMoveTaskLeft.Enabled = task.CanMoveTaskLeft();
                            if (cmdMoveTaskLeft.Enabled) break;
                        }
                    
                        foreach (Task task in chartPolicy.SelectedObjects)
                        {
                            cmdMoveTaskRight.Enabled = task.CanMoveTaskRight();
                            if (cmdMoveTaskRight.Enabled) break;
                        }
                    }
                    
                    
                    
                    
                    cmdAddSubTask.Enabled = false;
                    // Up/down availability for a multi-selection comes from chartPolicy, passing
                    // false for down and true for up.
                    cmdMoveTaskDown.Enabled = chartPolicy.CanMoveSelectedTasksUpDown(false);
                    cmdMoveTaskUp.Enabled = chartPolicy.CanMoveSelectedTasksUpDown(true);
                    cmdDelete.Enabled = true;

                    cmdTextEditor2.Enabled = false;

                    cmdInsertTaskAfter.Enabled = false;
                    cmdInsertTaskBefore.Enabled = false;
                    // Single-object actions are disabled for several tasks.
                    cmdEdit.Enabled = false;
                }
            }

            if (SelectedObject is DateShading)
            {
                DateShading oDateShading = SelectedObject as DateShading;

                if (!chartPolicy.IsMultiSelect)
                {
                    cmdTextEditor2.Enabled = true;
                    textUpdating = true;
                    uxMemoTextEdit.EditValue = oDateShading.Text;
                    textUpdating = false;
                }
                else
                {

                    cmdTextEditor2.Enabled = false;
                }
                cmdTextVertical.Visibility = BarItemVisibility.Always;
                cmdTextHorizontal.Visibility = BarItemVisibility.Always;
            }

            if (SelectedObject is Timeline && CPController.GetSelectedObjectsType() != null)
            {
                TimelineStyle oStyle = (SelectedObject as Timeline).Style;
                // The loop stops at the first timeline whose style differs from the primary one.
                // The style buttons are checked only when none differ and the shared style matches
                // the button.
                bool bAllTheSame = false;
                foreach (Timeline timeline in chartPolicy.SelectedObjects)
                {
                    if (oStyle != timeline.Style)
                    {
                        bAllTheSame = true;
                        break;
                    }
                }
                cmdStyleProcess.SetChecked((!bAllTheSame && oStyle == TimelineStyle.Process));
                cmdStyleBar.SetChecked((!bAllTheSame && oStyle == TimelineStyle.Bar));
                cmdStyleBracket.SetChecked((!bAllTheSame && oStyle == TimelineStyle.Bracket));
                cmdStyleLine.SetChecked((!bAllTheSame && oStyle == TimelineStyle.Line));
                cmdTextVertical.Visibility = BarItemVisibility.Never;
                cmdTextHorizontal.Visibility = BarItemVisibility.Never;
            }

            else if (!(SelectedObject is Task))
            {
                cmdTextVertical.Visibility = BarItemVisibility.Always;
                cmdTextHorizontal.Visibility = BarItemVisibility.Always;
            }

            // tasks Tasklist area commands
            cmdTasksStyleBox.SetChecked(chartPolicy.TasksListArea.FirstBulletedLevel != 1 &&
                    chartPolicy.TasksListArea.FirstBulletedLevel != 2);
            cmdTasksStyleList.SetChecked(chartPolicy.TasksListArea.FirstBulletedLevel == 1);
            cmdTasksStyleMixed.SetChecked(chartPolicy.TasksListArea.FirstBulletedLevel == 2);

            // tasks header commands
            cmdTasksHeaderNone.SetChecked(chartPolicy.TasksHeader.Style == TaskColumnHeaderStyle.None);
            cmdTasksHeaderMulti.SetChecked(chartPolicy.TasksHeader.Style == TaskColumnHeaderStyle.TwoLines);
            cmdTasksHeaderOne.SetChecked(chartPolicy.TasksHeader.Style == TaskColumnHeaderStyle.OneLine);


            // At most one of the three level commands is checked, matching MaxLevel 1, 2 or 3. Any
            // other value leaves all three unchecked.
            cmdLevel1.SetChecked(chartPolicy.TasksListArea.TasksRoot.MaxLevel == 1);
            cmdLevel2.SetChecked(chartPolicy.TasksListArea.TasksRoot.MaxLevel == 2);
            cmdLevel3.SetChecked(chartPolicy.TasksListArea.TasksRoot.MaxLevel == 3);

            // chart commands
            cmdShowColumnsLeftRight.SetDown(chartPolicy.Layout.ExtraColumnsOnTheRight);
            cmdShowColumnsOnTheRight.SetDown(chartPolicy.Layout.ExtraColumnsOnTheRight);
            cmdShowColumnsOnTheLeft.SetDown(!chartPolicy.Layout.ExtraColumnsOnTheRight);
            cmdShowColumn1.SetDown(chartPolicy.Layout.ExtraColumn1Visible);
            cmdShowColumn2.SetDown(chartPolicy.Layout.ExtraColumn2Visible);
            // The margins toggle mirrors the control's ResizeMode.
            cmdShowMargins.SetDown(uxGanttControl.ResizeMode);

            // On the label-edit menu every ribbon toolbar item is enabled only while the control
            // is in partial edit mode. menuSymbols is re-enabled after the loop, so it stays
            // usable either way.
            if (e.Menu.Name == "pMenuLabelEdit")
            {
                foreach (BarItemLink barItemLink in (e.Menu as PopupMenu).RibbonToolbar.ItemLinks)
                {
                    barItemLink.Item.Enabled = uxGanttControl.IsInPartialEditMode;
                }
                menuSymbols.Enabled = true;
            }

            if (e.Menu == pmMargin)
            {
                // The captured line value is shown as a percentage rounded to one decimal, for
                // example 0.12345 becomes 12.3.
                menuMarginPosition.EditValue = Math.Round(chartPolicy.Layout.CapturedLine.Value * 100, 1);
            }


            // update visibility and enabled status of text and color commands
            CPController.GetSelectedObjectsType();
            // Text editor and color are shown by default here, overriding earlier visibility. They
            // are hidden only on the label menu when several objects are selected.
            cmdTextEditor2.Visibility =
                cmdColor.Visibility = true.ToVisibility();

            if (e.Menu == pmLabel && chartPolicy.IsMultiSelect)
            {
                cmdTextEditor2.Visibility =
                    cmdColor.Visibility = false.ToVisibility();
            }

            // The Asian font combo appears only when the chart enables Asian fonts.
            cmbAsianFontName.Visibility = chartPolicy.EnableAsianFont.ToVisibility();

        }
    }
}
