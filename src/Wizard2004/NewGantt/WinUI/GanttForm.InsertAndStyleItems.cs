/*
 * Configures the form's ribbon commands (resource texts, ids, images, shortcuts, check groups,
 * drop-down popups and editors) and wires edit and popup events to form handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraScheduler;
using RenreTra;
using Wizard2004;
using PopupMenu = DevExpress.XtraBars.PopupMenu;


namespace NewGantt.WinUI
{
    public partial class GanttForm : Form, IAppWindow, IChartForm
    {
        /// <summary>
        /// cmdLineWidth reuses rspinMarkerWeight, so both edit values from 0.5 to 20 in steps of
        /// 0.5; the 65536 flag in each decimal means one decimal place, so 5 becomes 0.5.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(GanttForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 =
                new DevExpress.Utils.SerializableAppearanceObject();
            this.cmdInsertShade.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.F10 |
                     System.Windows.Forms.Keys.Control))));
            this.cmdInsertShade.Name = "cmdInsertShade";
            resources.ApplyResources(this.cmdInsertMilestone,
                "cmdInsertMilestone");
            this.cmdInsertMilestone.Id = 19;
            this.cmdInsertMilestone.ImageOptions.ImageIndex = 53;
            this.cmdInsertMilestone.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    (System.Windows.Forms.Keys.F8)));
            this.cmdInsertMilestone.Name = "cmdInsertMilestone";
            resources.ApplyResources(this.cmdInsertProcess,
                "cmdInsertProcess");
            this.cmdInsertProcess.Id = 20;
            this.cmdInsertProcess.ImageOptions.ImageIndex = 33;
            this.cmdInsertProcess.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    (System.Windows.Forms.Keys.F6)));
            this.cmdInsertProcess.Name = "cmdInsertProcess";
            resources.ApplyResources(this.cmdInsertBar, "cmdInsertBar");
            this.cmdInsertBar.Id = 21;
            this.cmdInsertBar.ImageOptions.ImageIndex = 29;
            this.cmdInsertBar.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.F6 |
                     System.Windows.Forms.Keys.Shift))));
            this.cmdInsertBar.Name = "cmdInsertBar";
            resources.ApplyResources(this.cmdInsertBracket,
                "cmdInsertBracket");
            this.cmdInsertBracket.Id = 22;
            this.cmdInsertBracket.ImageOptions.ImageIndex = 31;
            this.cmdInsertBracket.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.F6 |
                     System.Windows.Forms.Keys.Alt))));
            this.cmdInsertBracket.Name = "cmdInsertBracket";
            resources.ApplyResources(this.cmdInsertDateline,
                "cmdInsertDateline");
            this.cmdInsertDateline.Id = 23;
            this.cmdInsertDateline.ImageOptions.ImageIndex = 66;
            this.cmdInsertDateline.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.F8 |
                     System.Windows.Forms.Keys.Control))));
            this.cmdInsertDateline.Name = "cmdInsertDateline";
            resources.ApplyResources(this.cmdInsertTimeRowAfter,
                "cmdInsertTimeRowAfter");
            this.cmdInsertTimeRowAfter.Id = 24;
            this.cmdInsertTimeRowAfter.Name = "cmdInsertTimeRowAfter";
            resources.ApplyResources(this.cmdDelete, "cmdDelete");
            this.cmdDelete.Id = 25;
            this.cmdDelete.ImageOptions.ImageIndex = 58;
            this.cmdDelete.Name = "cmdDelete";
            this.cmdStyleProcess.AllowAllUp = true;
            resources.ApplyResources(this.cmdStyleProcess, "cmdStyleProcess");
            this.cmdStyleProcess.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdStyleProcess.GroupIndex = 12;
            this.cmdStyleProcess.Id = 27;
            this.cmdStyleProcess.ImageOptions.ImageIndex = 33;
            this.cmdStyleProcess.Name = "cmdStyleProcess";
            this.cmdStyleProcess.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.cmdStyleBar.AllowAllUp = true;
            resources.ApplyResources(this.cmdStyleBar, "cmdStyleBar");
            this.cmdStyleBar.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdStyleBar.GroupIndex = 12;
            this.cmdStyleBar.Id = 28;
            this.cmdStyleBar.ImageOptions.ImageIndex = 29;
            this.cmdStyleBar.Name = "cmdStyleBar";
            this.cmdStyleBar.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.cmdStyleBracket.AllowAllUp = true;
            this.cmdStyleBracket.BindableChecked = true;
            resources.ApplyResources(this.cmdStyleBracket, "cmdStyleBracket");
            this.cmdStyleBracket.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdStyleBracket.Checked = true;
            this.cmdStyleBracket.GroupIndex = 12;
            this.cmdStyleBracket.Id = 29;
            this.cmdStyleBracket.ImageOptions.ImageIndex = 31;
            this.cmdStyleBracket.Name = "cmdStyleBracket";
            this.cmdStyleBracket.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.cmdMilestoneStyle.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdMilestoneStyle.Edit = this.repositoryItemImageComboBox1;
            this.cmdMilestoneStyle.Id = 30;
            this.cmdMilestoneStyle.Name = "cmdMilestoneStyle";
            resources.ApplyResources(this.repositoryItemImageComboBox1,
                "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                    {
                        new DevExpress.XtraEditors.Controls.EditorButton(
                        ((DevExpress.XtraEditors.Controls.ButtonPredefines)
                        (resources.GetObject(
                            "repositoryItemImageComboBox1.Buttons"))))
                    });
            this.repositoryItemImageComboBox1.Name =
                "repositoryItemImageComboBox1";
            resources.ApplyResources(this.cmdInsertTaskAfter,
                "cmdInsertTaskAfter");
            this.cmdInsertTaskAfter.Id = 31;
            this.cmdInsertTaskAfter.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((((System.Windows.Forms.Keys.LButton |
                       System.Windows.Forms.Keys.MButton) |
                      System.Windows.Forms.Keys.Back) |
                     System.Windows.Forms.Keys.Control))));
            this.cmdInsertTaskAfter.Name = "cmdInsertTaskAfter";
            resources.ApplyResources(this.cmdTaskSeparator,
                "cmdTaskSeparator");
            this.cmdTaskSeparator.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdTaskSeparator.Id = 32;
            this.cmdTaskSeparator.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.OemPipe |
                     System.Windows.Forms.Keys.Control))));
            this.cmdTaskSeparator.Name = "cmdTaskSeparator";
            resources.ApplyResources(this.cmdTaskHighlight,
                "cmdTaskHighlight");
            this.cmdTaskHighlight.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdTaskHighlight.Id = 33;
            this.cmdTaskHighlight.Name = "cmdTaskHighlight";
            this.cmdHeaderShowDaysZebra.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowDaysZebra,
                "cmdHeaderShowDaysZebra");
            this.cmdHeaderShowDaysZebra.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowDaysZebra.Id = 38;
            this.cmdHeaderShowDaysZebra.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.D |
                     System.Windows.Forms.Keys.Control |
                     System.Windows.Forms.Keys.Alt))));
            this.cmdHeaderShowDaysZebra.Name = "cmdHeaderShowDaysZebra";
            this.cmdHeaderShowWeeksZebra.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowWeeksZebra,
                "cmdHeaderShowWeeksZebra");
            this.cmdHeaderShowWeeksZebra.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowWeeksZebra.Id = 39;
            this.cmdHeaderShowWeeksZebra.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.W |
                     System.Windows.Forms.Keys.Control |
                     System.Windows.Forms.Keys.Alt))));
            this.cmdHeaderShowWeeksZebra.Name = "cmdHeaderShowWeeksZebra";
            this.cmdHeaderShowMonthsZebra.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowMonthsZebra,
                "cmdHeaderShowMonthsZebra");
            this.cmdHeaderShowMonthsZebra.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowMonthsZebra.Id = 40;
            this.cmdHeaderShowMonthsZebra.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.M |
                     System.Windows.Forms.Keys.Control |
                     System.Windows.Forms.Keys.Alt))));
            this.cmdHeaderShowMonthsZebra.Name = "cmdHeaderShowMonthsZebra";
            this.cmdHeaderShowQuartersZebra.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowQuartersZebra,
                "cmdHeaderShowQuartersZebra");
            this.cmdHeaderShowQuartersZebra.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowQuartersZebra.Id = 41;
            this.cmdHeaderShowQuartersZebra.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.Q |
                     System.Windows.Forms.Keys.Control |
                     System.Windows.Forms.Keys.Alt))));
            this.cmdHeaderShowQuartersZebra.Name =
                "cmdHeaderShowQuartersZebra";
            this.cmdHeaderShowYearsZebra.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowYearsZebra,
                "cmdHeaderShowYearsZebra");
            this.cmdHeaderShowYearsZebra.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowYearsZebra.Id = 42;
            this.cmdHeaderShowYearsZebra.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.Y |
                     System.Windows.Forms.Keys.Control |
                     System.Windows.Forms.Keys.Alt))));
            this.cmdHeaderShowYearsZebra.Name = "cmdHeaderShowYearsZebra";
            resources.ApplyResources(this.cmdUndo, "cmdUndo");
            this.cmdUndo.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdUndo.Id = 43;
            this.cmdUndo.ImageOptions.ImageIndex = 3;
            this.cmdUndo.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.Z |
                     System.Windows.Forms.Keys.Control))));
            this.cmdUndo.Name = "cmdUndo";
            resources.ApplyResources(this.cmdRedo, "cmdRedo");
            this.cmdRedo.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdRedo.Id = 44;
            this.cmdRedo.ImageOptions.ImageIndex = 10;
            this.cmdRedo.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.Y |
                     System.Windows.Forms.Keys.Control))));
            this.cmdRedo.Name = "cmdRedo";
            this.cmdHeaderShow.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.cmdHeaderShow, "cmdHeaderShow");
            this.cmdHeaderShow.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShow.DropDownControl = this.pmLevels;
            this.cmdHeaderShow.Id = 45;
            this.cmdHeaderShow.Name = "cmdHeaderShow";
            this.pmLevels.ItemLinks.Add(this.cmdHeaderShowDays);
            this.pmLevels.ItemLinks.Add(this.cmdHeaderShowWeeks);
            this.pmLevels.ItemLinks.Add(this.cmdHeaderShowMonths);
            this.pmLevels.ItemLinks.Add(this.cmdHeaderShowQuarters);
            this.pmLevels.ItemLinks.Add(this.cmdHeaderShowYears);
            this.pmLevels.Name = "pmLevels";
            this.pmLevels.Ribbon = this.ribbon;
            this.cmdHeaderShowSeparators.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowSeparators,
                "cmdHeaderShowSeparators");
            this.cmdHeaderShowSeparators.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowSeparators.Id = 46;
            this.cmdHeaderShowSeparators.ImageOptions.ImageIndex = 43;
            this.cmdHeaderShowSeparators.Name = "cmdHeaderShowSeparators";
            this.cmdHeaderShowSeparators.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.cmdHeaderShowZebra.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowZebra,
                "cmdHeaderShowZebra");
            this.cmdHeaderShowZebra.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderShowZebra.Id = 47;
            this.cmdHeaderShowZebra.ImageOptions.ImageIndex = 42;
            this.cmdHeaderShowZebra.Name = "cmdHeaderShowZebra";
            this.cmdHeaderShowZebra.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.cmdHeaderShowWeekendsZebra.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderShowWeekendsZebra,
                "cmdHeaderShowWeekendsZebra");
            this.cmdHeaderShowWeekendsZebra.Id = 48;
            this.cmdHeaderShowWeekendsZebra.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.E |
                     System.Windows.Forms.Keys.Control |
                     System.Windows.Forms.Keys.Alt))));
            this.cmdHeaderShowWeekendsZebra.Name = "cmdHeaderShowWeekendsZebra";
            resources.ApplyResources(this.cmdHeaderFormat, "cmdHeaderFormat");
            this.cmdHeaderFormat.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdHeaderFormat.Edit = this.rcmbHeaderFormat;
            this.cmdHeaderFormat.Id = 49;
            this.cmdHeaderFormat.Name = "cmdHeaderFormat";
            this.cmdHeaderFormat.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.cmdHeaderFormat.EditValueChanged +=
                new System.EventHandler(this.cmdHeaderFormat_EditValueChanged);
            resources.ApplyResources(this.rcmbHeaderFormat, "rcmbHeaderFormat");
            this.rcmbHeaderFormat.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                    {
                        new DevExpress.XtraEditors.Controls.EditorButton(
                        ((DevExpress.XtraEditors.Controls.ButtonPredefines)
                        (resources.GetObject("rcmbHeaderFormat.Buttons"))))
                    });
            this.rcmbHeaderFormat.Name = "rcmbHeaderFormat";
            this.cmdHeaderFitToData.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdHeaderFitToData,
                "cmdHeaderFitToData");
            this.cmdHeaderFitToData.Id = 50;
            this.cmdHeaderFitToData.Name = "cmdHeaderFitToData";
            resources.ApplyResources(this.cmdTasksStyleBox,
                "cmdTasksStyleBox");
            this.cmdTasksStyleBox.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdTasksStyleBox.GroupIndex = 2;
            this.cmdTasksStyleBox.Id = 51;
            this.cmdTasksStyleBox.ImageOptions.ImageIndex = 45;
            this.cmdTasksStyleBox.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Alt))));
            this.cmdTasksStyleBox.Name = "cmdTasksStyleBox";
            resources.ApplyResources(this.cmdTasksStyleList,
                "cmdTasksStyleList");
            this.cmdTasksStyleList.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdTasksStyleList.GroupIndex = 2;
            this.cmdTasksStyleList.Id = 52;
            this.cmdTasksStyleList.ImageOptions.ImageIndex = 46;
            this.cmdTasksStyleList.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Alt))));
            this.cmdTasksStyleList.Name = "cmdTasksStyleList";
            this.cmdTasksStyleList.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            resources.ApplyResources(this.cmdTasksStyleMixed,
                "cmdTasksStyleMixed");
            this.cmdTasksStyleMixed.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdTasksStyleMixed.GroupIndex = 2;
            this.cmdTasksStyleMixed.Id = 53;
            this.cmdTasksStyleMixed.ImageOptions.ImageIndex = 47;
            this.cmdTasksStyleMixed.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Alt))));
            this.cmdTasksStyleMixed.Name = "cmdTasksStyleMixed";
            this.cmdTasksStyleMixed.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.cmdStyle.ActAsDropDown = true;
            this.cmdStyle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.cmdStyle, "cmdStyle");
            this.cmdStyle.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.cmdStyle.DropDownControl = this.popTasksQuickFormat;
            this.cmdStyle.Id = 54;
            this.cmdStyle.ImageOptions.ImageIndex = 44;
            this.cmdStyle.Name = "cmdStyle";
            this.cmdStyle.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.popTasksQuickFormat.BorderStyle =
                DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popTasksQuickFormat.Controls.Add(this.uxTasksListAreaProperties);
            resources.ApplyResources(this.popTasksQuickFormat,
                "popTasksQuickFormat");
            this.popTasksQuickFormat.Name = "popTasksQuickFormat";
            this.popTasksQuickFormat.Popup +=
                new System.EventHandler(this.popTasksQuickFormat_Popup);
            resources.ApplyResources(this.uxTasksListAreaProperties,
                "uxTasksListAreaProperties");
            this.uxTasksListAreaProperties.Name =
                "uxTasksListAreaProperties";
            this.uxTasksListAreaProperties.ShowColorsOptions = true;
            this.uxTasksListAreaProperties.ShowHeaderOptions = true;
            this.uxTasksListAreaProperties.ShowSeparatorsOptions = true;
            this.uxTasksListAreaProperties.ShowStyleOptions = true;
            this.uxTasksListAreaProperties.Changed +=
                new System.EventHandler<System.EventArgs>(
                    this.ChartFormatChanged);
            this.cmdShowColumn1.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdShowColumn1, "cmdShowColumn1");
            this.cmdShowColumn1.Id = 55;
            this.cmdShowColumn1.ImageOptions.ImageIndex = 50;
            this.cmdShowColumn1.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    (((System.Windows.Forms.Keys.LButton |
                      System.Windows.Forms.Keys.ShiftKey) |
                     System.Windows.Forms.Keys.Space) |
                     System.Windows.Forms.Keys.Alt)));
            this.cmdShowColumn1.Name = "cmdShowColumn1";
            this.cmdShowColumn1.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.cmdShowColumn2.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdShowColumn2, "cmdShowColumn2");
            this.cmdShowColumn2.Id = 56;
            this.cmdShowColumn2.ImageOptions.ImageIndex = 51;
            this.cmdShowColumn2.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    (((System.Windows.Forms.Keys.RButton |
                      System.Windows.Forms.Keys.ShiftKey) |
                     System.Windows.Forms.Keys.Space) |
                     System.Windows.Forms.Keys.Alt)));
            this.cmdShowColumn2.Name = "cmdShowColumn2";
            this.cmdShowColumn2.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.cmdShowColumnsOnTheRight.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdShowColumnsOnTheRight,
                "cmdShowColumnsOnTheRight");
            this.cmdShowColumnsOnTheRight.GroupIndex = 555;
            this.cmdShowColumnsOnTheRight.Id = 57;
            this.cmdShowColumnsOnTheRight.ImageOptions.ImageIndex = 49;
            this.cmdShowColumnsOnTheRight.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Alt))));
            this.cmdShowColumnsOnTheRight.Name =
                "cmdShowColumnsOnTheRight";

            this.groupExtraColumns.ButtonGroupsLayout =
                DevExpress.XtraBars.ButtonGroupsLayout.ThreeRows;
            resources.ApplyResources(this.groupExtraColumns,
                "groupExtraColumns");
            this.groupExtraColumns.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.groupExtraColumns.Id = 58;
            this.groupExtraColumns.ItemLinks.Add(this.cmdShowColumn1);
            this.groupExtraColumns.ItemLinks.Add(this.cmdShowColumn2);
            this.groupExtraColumns.Name = "groupExtraColumns";
            this.groupExtraColumns.OptionsMultiColumn.ColumnCount = 3;
            this.cmdShowMargins.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdShowMargins, "cmdShowMargins");
            this.cmdShowMargins.Id = 59;
            this.cmdShowMargins.ImageOptions.ImageIndex = 13;
            this.cmdShowMargins.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Alt))));
            this.cmdShowMargins.Name = "cmdShowMargins";
            this.cmdShowMargins.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            resources.ApplyResources(this.cmdMoveTaskUp, "cmdMoveTaskUp");
            this.cmdMoveTaskUp.Id = 60;
            this.cmdMoveTaskUp.Name = "cmdMoveTaskUp";
            resources.ApplyResources(this.cmdMoveTaskDown,
                "cmdMoveTaskDown");
            this.cmdMoveTaskDown.Id = 61;
            this.cmdMoveTaskDown.Name = "cmdMoveTaskDown";
            resources.ApplyResources(this.cmdMoveTaskLeft, "cmdMoveTaskLeft");
            this.cmdMoveTaskLeft.Id = 62;
            this.cmdMoveTaskLeft.Name = "cmdMoveTaskLeft";
            resources.ApplyResources(this.cmdMoveTaskRight, "cmdMoveTaskRight");
            this.cmdMoveTaskRight.Id = 63;
            this.cmdMoveTaskRight.Name = "cmdMoveTaskRight";
            this.cmdMarkerStyle.Edit = this.rcmbMarker;
            this.cmdMarkerStyle.Id = 64;
            this.cmdMarkerStyle.Name = "cmdMarkerStyle";
            resources.ApplyResources(this.rcmbMarker, "rcmbMarker");
            this.rcmbMarker.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                    {
                        new DevExpress.XtraEditors.Controls.EditorButton(
                        ((DevExpress.XtraEditors.Controls.ButtonPredefines)
                        (resources.GetObject("rcmbMarker.Buttons"))))
                    });
            this.rcmbMarker.DropDownRows = 16;
            this.rcmbMarker.Items.AddRange(
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem[]
                    {
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items"),
                        ((object)(resources.GetObject("rcmbMarker.Items1"))),
                        ((int)(resources.GetObject("rcmbMarker.Items2")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items3"),
                        ((object)(resources.GetObject("rcmbMarker.Items4"))),
                        ((int)(resources.GetObject("rcmbMarker.Items5")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items6"),
                        ((object)(resources.GetObject("rcmbMarker.Items7"))),
                        ((int)(resources.GetObject("rcmbMarker.Items8")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items9"),
                        ((object)(resources.GetObject("rcmbMarker.Items10"))),
                        ((int)(resources.GetObject("rcmbMarker.Items11")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items12"),
                        ((object)(resources.GetObject("rcmbMarker.Items13"))),
                        ((int)(resources.GetObject("rcmbMarker.Items14")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items15"),
                        ((object)(resources.GetObject("rcmbMarker.Items16"))),
                        ((int)(resources.GetObject("rcmbMarker.Items17")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items18"),
                        ((object)(resources.GetObject("rcmbMarker.Items19"))),
                        ((int)(resources.GetObject("rcmbMarker.Items20")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items21"),
                        ((object)(resources.GetObject("rcmbMarker.Items22"))),
                        ((int)(resources.GetObject("rcmbMarker.Items23")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items24"),
                        ((object)(resources.GetObject("rcmbMarker.Items25"))),
                        ((int)(resources.GetObject("rcmbMarker.Items26")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items27"),
                        ((object)(resources.GetObject("rcmbMarker.Items28"))),
                        ((int)(resources.GetObject("rcmbMarker.Items29")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items30"),
                        ((object)(resources.GetObject("rcmbMarker.Items31"))),
                        ((int)(resources.GetObject("rcmbMarker.Items32")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items33"),
                        ((object)(resources.GetObject("rcmbMarker.Items34"))),
                        ((int)(resources.GetObject("rcmbMarker.Items35")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items36"),
                        ((object)(resources.GetObject("rcmbMarker.Items37"))),
                        ((int)(resources.GetObject("rcmbMarker.Items38")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items39"),
                        ((object)(resources.GetObject("rcmbMarker.Items40"))),
                        ((int)(resources.GetObject("rcmbMarker.Items41")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items42"),
                        ((object)(resources.GetObject("rcmbMarker.Items43"))),
                        ((int)(resources.GetObject("rcmbMarker.Items44")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbMarker.Items45"),
                        ((object)(resources.GetObject("rcmbMarker.Items46"))),
                        ((int)(resources.GetObject("rcmbMarker.Items47"))))
                    });
            this.rcmbMarker.Name = "rcmbMarker";
            this.rcmbMarker.SmallImages = this.imMarkerStyles;
            this.imMarkerStyles.ImageStream =
                ((System.Windows.Forms.ImageListStreamer)
                (resources.GetObject("imMarkerStyles.ImageStream")));
            this.imMarkerStyles.TransparentColor =
                System.Drawing.Color.Transparent;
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
            this.cmdMarkerWeight.Edit = this.rspinMarkerWeight;
            this.cmdMarkerWeight.Id = 67;
            this.cmdMarkerWeight.Name = "cmdMarkerWeight";
            resources.ApplyResources(this.rspinMarkerWeight,
                "rspinMarkerWeight");
            this.rspinMarkerWeight.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                    {
                        new DevExpress.XtraEditors.Controls.EditorButton()
                    });
            this.rspinMarkerWeight.DisplayFormat.FormatString = "0.0";
            this.rspinMarkerWeight.DisplayFormat.FormatType =
                DevExpress.Utils.FormatType.Custom;
            this.rspinMarkerWeight.EditFormat.FormatString = "0.0";
            this.rspinMarkerWeight.EditFormat.FormatType =
                DevExpress.Utils.FormatType.Custom;
            this.rspinMarkerWeight.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.rspinMarkerWeight.MaxLength = 3;
            this.rspinMarkerWeight.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
            this.rspinMarkerWeight.MinValue = new decimal(new int[] { 5, 0, 0, 65536 });
            this.rspinMarkerWeight.Name = "rspinMarkerWeight";
            resources.ApplyResources(this.cmdInsertLine, "cmdInsertLine");
            this.cmdInsertLine.Id = 70;
            this.cmdInsertLine.ImageOptions.ImageIndex = 32;
            this.cmdInsertLine.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    ((System.Windows.Forms.Keys.F6 |
                     System.Windows.Forms.Keys.Control))));
            this.cmdInsertLine.Name = "cmdInsertLine";
            resources.ApplyResources(this.lblIndicator, "lblIndicator");
            this.lblIndicator.Id = 74;
            this.lblIndicator.ItemAppearance.Normal.Font =
                ((System.Drawing.Font)
                (resources.GetObject("lblIndicator.ItemAppearance.Normal.Font")));
            this.lblIndicator.ItemAppearance.Normal.Options.UseFont = true;
            this.lblIndicator.Name = "lblIndicator";
            this.lblIndicator.TextAlignment = System.Drawing.StringAlignment.Far;
            resources.ApplyResources(this.cmdLineStyle, "cmdLineStyle");
            this.cmdLineStyle.Edit = this.rcmbLineStyle;
            this.cmdLineStyle.Id = 75;
            this.cmdLineStyle.Name = "cmdLineStyle";
            this.cmdLineStyle.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            resources.ApplyResources(this.rcmbLineStyle, "rcmbLineStyle");
            this.rcmbLineStyle.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                    {
                        new DevExpress.XtraEditors.Controls.EditorButton(
                        ((DevExpress.XtraEditors.Controls.ButtonPredefines)
                        (resources.GetObject("rcmbLineStyle.Buttons"))))
                    });
            this.rcmbLineStyle.Items.AddRange(
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem[]
                    {
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbLineStyle.Items"),
                        ((object)(resources.GetObject("rcmbLineStyle.Items1"))),
                        ((int)(resources.GetObject("rcmbLineStyle.Items2")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbLineStyle.Items3"),
                        ((object)(resources.GetObject("rcmbLineStyle.Items4"))),
                        ((int)(resources.GetObject("rcmbLineStyle.Items5")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbLineStyle.Items6"),
                        ((object)(resources.GetObject("rcmbLineStyle.Items7"))),
                        ((int)(resources.GetObject("rcmbLineStyle.Items8")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbLineStyle.Items9"),
                        ((object)(resources.GetObject("rcmbLineStyle.Items10"))),
                        ((int)(resources.GetObject("rcmbLineStyle.Items11")))),
                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        resources.GetString("rcmbLineStyle.Items12"),
                        ((object)(resources.GetObject("rcmbLineStyle.Items13"))),
                        ((int)(resources.GetObject("rcmbLineStyle.Items14"))))
                    });
            this.rcmbLineStyle.Name = "rcmbLineStyle";
            this.rcmbLineStyle.SmallImages = this.imLineStyles;
            this.imLineStyles.ImageStream =
                ((System.Windows.Forms.ImageListStreamer)
                (resources.GetObject("imLineStyles.ImageStream")));
            this.imLineStyles.TransparentColor = System.Drawing.Color.Transparent;
            this.imLineStyles.Images.SetKeyName(0, "L1.bmp");
            this.imLineStyles.Images.SetKeyName(1, "L2.bmp");
            this.imLineStyles.Images.SetKeyName(2, "L3.bmp");
            this.imLineStyles.Images.SetKeyName(3, "L4.bmp");
            this.imLineStyles.Images.SetKeyName(4, "L5.bmp");
            resources.ApplyResources(this.cmdLineWidth, "cmdLineWidth");
            this.cmdLineWidth.Edit = this.rspinMarkerWeight;
            this.cmdLineWidth.Id = 76;
            this.cmdLineWidth.Name = "cmdLineWidth";
            this.cmdLineWidth.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            resources.ApplyResources(this.cmdFrom, "cmdFrom");
            this.cmdFrom.Edit = this.rdeStartDate;
            this.cmdFrom.Id = 78;
            this.cmdFrom.Name = "cmdFrom";
            this.cmdFrom.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.rdeStartDate.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                    {
                        new DevExpress.XtraEditors.Controls.EditorButton(
                        ((DevExpress.XtraEditors.Controls.ButtonPredefines)
                        (resources.GetObject("rdeStartDate.Buttons"))),
                        resources.GetString("rdeStartDate.Buttons1"),
                        ((int)(resources.GetObject("rdeStartDate.Buttons2"))),
                        ((bool)(resources.GetObject("rdeStartDate.Buttons3"))),
                        ((bool)(resources.GetObject("rdeStartDate.Buttons4"))),
                        ((bool)(resources.GetObject("rdeStartDate.Buttons5"))),
                        ((DevExpress.XtraEditors.ImageLocation)
                        (resources.GetObject("rdeStartDate.Buttons6"))),
                        ((System.Drawing.Image)
                        (resources.GetObject("rdeStartDate.Buttons7"))),
                        new DevExpress.Utils.KeyShortcut(
                        ((System.Windows.Forms.Keys)
                        (System.Windows.Forms.Keys.None))),
                        serializableAppearanceObject2,
                        resources.GetString("rdeStartDate.Buttons8"),
                        resources.GetObject("rdeStartDate.Buttons9"),
                        ((DevExpress.Utils.SuperToolTip)
                        (resources.GetObject("rdeStartDate.Buttons10"))),
                        ((bool)(resources.GetObject("rdeStartDate.Buttons11"))))
                    });
            this.rdeStartDate.CalendarTimeProperties.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                    {
                        new DevExpress.XtraEditors.Controls.EditorButton(
                        ((DevExpress.XtraEditors.Controls.ButtonPredefines)
                        (resources.GetObject(
                            "rdeStartDate.CalendarTimeProperties.Buttons"))))
                    });
            this.rdeStartDate.Name = "rdeStartDate";
            resources.ApplyResources(this.cmdTo, "cmdTo");
            this.cmdTo.Edit = this.repositoryItemDateEdit2;
            this.cmdTo.Id = 79;
            this.cmdTo.Name = "cmdTo";
            resources.ApplyResources(this.repositoryItemDateEdit2,
                "repositoryItemDateEdit2");
            this.repositoryItemDateEdit2.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                    {
                        new DevExpress.XtraEditors.Controls.EditorButton(
                        ((DevExpress.XtraEditors.Controls.ButtonPredefines)
                        (resources.GetObject(
                            "repositoryItemDateEdit2.Buttons"))))
                    });
            this.repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                    {
                        new DevExpress.XtraEditors.Controls.EditorButton(
                        ((DevExpress.XtraEditors.Controls.ButtonPredefines)
                        (resources.GetObject(
                            "repositoryItemDateEdit2.CalendarTimeProperties.Buttons"))))
                    });
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            this.cmdHeaderStyle.ActAsDropDown = true;
            this.cmdHeaderStyle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.cmdHeaderStyle, "cmdHeaderStyle");
            this.cmdHeaderStyle.DropDownControl = this.popTimeAreaQuickFormat;
            this.cmdHeaderStyle.Id = 81;
            this.cmdHeaderStyle.ImageOptions.ImageIndex = 44;
            this.cmdHeaderStyle.Name = "cmdHeaderStyle";
            this.cmdHeaderStyle.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.popTimeAreaQuickFormat.BorderStyle =
                DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popTimeAreaQuickFormat.Controls.Add(this.uxTimeAreaQuickFormat);
            resources.ApplyResources(this.popTimeAreaQuickFormat,
                "popTimeAreaQuickFormat");
            this.popTimeAreaQuickFormat.Name = "popTimeAreaQuickFormat";
            this.popTimeAreaQuickFormat.Ribbon = this.ribbon;
            this.popTimeAreaQuickFormat.Popup +=
                new System.EventHandler(this.popTimeAreaQuickFormat_Popup);
            resources.ApplyResources(this.uxTimeAreaQuickFormat,
                "uxTimeAreaQuickFormat");
            this.uxTimeAreaQuickFormat.Name = "uxTimeAreaQuickFormat";
            this.uxTimeAreaQuickFormat.ShowingCalendar +=
                new System.EventHandler<System.EventArgs>(
                    this.uxTimeAreaQuickFormat_ShowingCalendar);
            this.barButtonInvisible.Id = 86;
            this.barButtonInvisible.Name = "barButtonInvisible";
            resources.ApplyResources(this.groupDWMQY, "groupDWMQY");
            this.groupDWMQY.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.groupDWMQY.Id = 91;
            this.groupDWMQY.ItemLinks.Add(this.cmdHeaderShowYears);
            this.groupDWMQY.ItemLinks.Add(this.cmdHeaderShowQuarters);
            this.groupDWMQY.ItemLinks.Add(this.cmdHeaderShowMonths);
            this.groupDWMQY.ItemLinks.Add(this.cmdHeaderShowWeeks);
            this.groupDWMQY.ItemLinks.Add(this.cmdHeaderShowDays);
            this.groupDWMQY.Name = "groupDWMQY";
            resources.ApplyResources(this.barButtonGroup2, "barButtonGroup2");
            this.barButtonGroup2.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonGroup2.Id = 93;
            this.barButtonGroup2.ItemLinks.Add(this.cmdCalendar);
            this.barButtonGroup2.Name = "barButtonGroup2";
            resources.ApplyResources(this.barHeaderItem1, "barHeaderItem1");
            this.barHeaderItem1.Id = 94;
            this.barHeaderItem1.Name = "barHeaderItem1";
            resources.ApplyResources(this.cmdEdit, "cmdEdit");
            this.cmdEdit.Id = 95;
            this.cmdEdit.ImageOptions.ImageIndex = 56;
            this.cmdEdit.ImageOptions.LargeImage =
                ((System.Drawing.Image)
                (resources.GetObject("cmdEdit.ImageOptions.LargeImage")));
            this.cmdEdit.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Return)));
            this.cmdEdit.Name = "cmdEdit";
            resources.ApplyResources(this.groupTLineStyle, "groupTLineStyle");
            this.groupTLineStyle.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.groupTLineStyle.Id = 96;
            this.groupTLineStyle.ItemLinks.Add(this.cmdStyleProcess);
            this.groupTLineStyle.ItemLinks.Add(this.cmdStyleBar);
            this.groupTLineStyle.ItemLinks.Add(this.cmdStyleLine);
            this.groupTLineStyle.ItemLinks.Add(this.cmdStyleBracket);
            this.groupTLineStyle.Name = "groupTLineStyle";
            this.groupTLineStyle.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.cmdStyleLine.AllowAllUp = true;
            resources.ApplyResources(this.cmdStyleLine, "cmdStyleLine");
            this.cmdStyleLine.GroupIndex = 12;
            this.cmdStyleLine.Id = 97;
            this.cmdStyleLine.ImageOptions.ImageIndex = 32;
            this.cmdStyleLine.Name = "cmdStyleLine";
            this.cmdStyleLine.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.cmdTLineDefaultStyle.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdTLineDefaultStyle,
                "cmdTLineDefaultStyle");
            this.cmdTLineDefaultStyle.Id = 98;
            this.cmdTLineDefaultStyle.ImageOptions.ImageIndex = 34;
            this.cmdTLineDefaultStyle.Name = "cmdTLineDefaultStyle";
            this.cmdTLineDefaultStyle.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.cmdStyleAlt.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdStyleAlt, "cmdStyleAlt");
            this.cmdStyleAlt.Id = 99;
            this.cmdStyleAlt.ImageOptions.ImageIndex = 35;
            this.cmdStyleAlt.ItemShortcut =
                new DevExpress.XtraBars.BarShortcut(
                    ((System.Windows.Forms.Keys)
                    (System.Windows.Forms.Keys.F12)));
            this.cmdStyleAlt.Name = "cmdStyleAlt";
            this.cmdStyleAlt.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            resources.ApplyResources(this.groupTLDflt, "groupTLDflt");
            this.groupTLDflt.CategoryGuid =
                new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.groupTLDflt.Id = 100;
            this.groupTLDflt.Name = "groupTLDflt";
            this.cmdBorderColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.cmdBorderColor, "cmdBorderColor");
            this.cmdBorderColor.DropDownControl = this.popColor;
            this.cmdBorderColor.Id = 101;
            this.cmdBorderColor.ImageOptions.ImageIndex = 24;
            this.cmdBorderColor.Name = "cmdBorderColor";
            this.cmdBorderColor.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.cmdTLineTipStart.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdTLineTipStart,
                "cmdTLineTipStart");
            this.cmdTLineTipStart.Id = 102;
            this.cmdTLineTipStart.ImageOptions.ImageIndex = 37;
            this.cmdTLineTipStart.Name = "cmdTLineTipStart";
            this.cmdTLineTipStart.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.cmdTLineTipEnd.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdTLineTipEnd, "cmdTLineTipEnd");
            this.cmdTLineTipEnd.Id = 103;
            this.cmdTLineTipEnd.ImageOptions.ImageIndex = 38;
            this.cmdTLineTipEnd.Name = "cmdTLineTipEnd";
            this.cmdTLineTipEnd.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.cmdTLineStyleFull.ActAsDropDown = true;
            this.cmdTLineStyleFull.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.cmdTLineStyleFull,
                "cmdTLineStyleFull");
            this.cmdTLineStyleFull.DropDownControl = this.popupTimelineStyle;
            this.cmdTLineStyleFull.Id = 104;
            this.cmdTLineStyleFull.ImageOptions.ImageIndex = 36;
            this.cmdTLineStyleFull.Name = "cmdTLineStyleFull";
            this.cmdTLineStyleFull.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            resources.ApplyResources(this.popupTimelineStyle,
                "popupTimelineStyle");
            this.popupTimelineStyle.BorderStyle =
                DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupTimelineStyle.Controls.Add(this.timelineStyleControl1);
            this.popupTimelineStyle.Name = "popupTimelineStyle";
            this.popupTimelineStyle.Ribbon = this.ribbon;
            resources.ApplyResources(this.timelineStyleControl1,
                "timelineStyleControl1");
            this.timelineStyleControl1.Name = "timelineStyleControl1";
            this.cmdTLineAutoRange.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.cmdTLineAutoRange,
                "cmdTLineAutoRange");
            this.cmdTLineAutoRange.Id = 105;
            this.cmdTLineAutoRange.ImageOptions.ImageIndex = 30;
            this.cmdTLineAutoRange.Name = "cmdTLineAutoRange";
            this.cmdTLineAutoRange.RibbonStyle =
                DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.barStaticItem3Spaces.Id = 106;
            this.barStaticItem3Spaces.Name = "barStaticItem3Spaces";
            this.barStaticItem3Spaces.TextAlignment = System.Drawing.StringAlignment.Near;
            this.cmbFontName.Edit = this.rcmbFontEdit;
            resources.ApplyResources(this.cmbFontName, "cmbFontName");
            this.cmbFontName.Id = 107;
            this.cmbFontName.Name = "cmbFontName";
            this.cmbFontName.EditValueChanged +=
                new System.EventHandler(this.cmbFontName_EditValueChanged);
            resources.ApplyResources(this.rcmbFontEdit, "rcmbFontEdit");
            this.rcmbFontEdit.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                    {
                        new DevExpress.XtraEditors.Controls.EditorButton(
                        ((DevExpress.XtraEditors.Controls.ButtonPredefines)
                        (resources.GetObject("rcmbFontEdit.Buttons"))))
                    });
            this.rcmbFontEdit.Name = "rcmbFontEdit";
            this.cmbFontSize.Edit = this.rcmbFontSize;
            resources.ApplyResources(this.cmbFontSize, "cmbFontSize");
            this.cmbFontSize.Id = 109;
            this.cmbFontSize.Name = "cmbFontSize";
            this.cmbFontSize.EditValueChanged +=
                new System.EventHandler(this.cmbFontSize_EditValueChanged);
            resources.ApplyResources(this.rcmbFontSize, "rcmbFontSize");
            this.rcmbFontSize.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                    {
                        new DevExpress.XtraEditors.Controls.EditorButton(
                        ((DevExpress.XtraEditors.Controls.ButtonPredefines)
                        (resources.GetObject("rcmbFontSize.Buttons"))))
                    });
            this.rcmbFontSize.DropDownRows = 12;
            this.rcmbFontSize.Name = "rcmbFontSize";
            this.grIncreaseDecreaseFont.Id = 110;
            this.grIncreaseDecreaseFont.ItemLinks.Add(
                this.menuIncreaseFont);
            this.grIncreaseDecreaseFont.ItemLinks.Add(
                this.menuDecreaseFont);
            this.grIncreaseDecreaseFont.Name = "grIncreaseDecreaseFont";
            resources.ApplyResources(this.menuIncreaseFont, "menuIncreaseFont");
            this.menuIncreaseFont.Id = 111;
        }
    }
}
