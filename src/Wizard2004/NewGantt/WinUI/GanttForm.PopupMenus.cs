/*
 * Configures ribbon commands with resources, ids and shortcuts, then pairs a mini toolbar with a
 * popup menu for each kind of chart element, linking the same command items into many menus.
 */
using NewGantt.WinUI;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Soap;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using Wizard2004;

namespace NewGantt.WinUI
{
	public partial class GanttForm : Form, IAppWindow, IChartForm
	{
        #region Initialize Components
        /// <summary>
        /// Every item it configures must already be constructed, because it only sets properties on
        /// existing fields.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GanttForm));
            cmdAlignRight.Name = "cmdAlignRight";
            cmdAlignRight.Tag = "Font";
            resources.ApplyResources(grHAling, "grHAling");
            grHAling.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            grHAling.Id = 211;
            grHAling.ItemLinks.Add(this.cmdAlignLeft);
            grHAling.ItemLinks.Add(this.cmdAlignCenter);
            grHAling.ItemLinks.Add(this.cmdAlignRight);
            grHAling.Name = "grHAling";
            resources.ApplyResources(grVAling, "grVAling");
            grVAling.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            grVAling.Id = 212;
            grVAling.ItemLinks.Add(this.cmdAlignTop);
            grVAling.ItemLinks.Add(this.cmdAlignMiddle);
            grVAling.ItemLinks.Add(this.cmdAlignBottom);
            grVAling.Name = "grVAling";
            resources.ApplyResources(grRotation, "grRotation");
            grRotation.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            grRotation.Id = 213;
            grRotation.ItemLinks.Add(this.cmdTextHorizontal);
            grRotation.ItemLinks.Add(this.cmdTextVertical);
            grRotation.Name = "grRotation";
            resources.ApplyResources(barButtonItem3, "barButtonItem3");
            barButtonItem3.Id = 214;
            barButtonItem3.Name = "barButtonItem3";
            // 
            // cmdShowColumnsLeftRight
            // 
            cmdShowColumnsLeftRight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(cmdShowColumnsLeftRight, "cmdShowColumnsLeftRight");
            cmdShowColumnsLeftRight.Id = 216;
            cmdShowColumnsLeftRight.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.R));
            cmdShowColumnsLeftRight.Name = "cmdShowColumnsLeftRight";
            // 
            // cmdShowLevel1Separators
            // 
            resources.ApplyResources(cmdShowLevel1Separators, "cmdShowLevel1Separators");
            cmdShowLevel1Separators.Id = 217;
            cmdShowLevel1Separators.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)(((((Keys.LButton | Keys.ShiftKey) 
            | Keys.Space) 
            | Keys.Shift) 
            | Keys.Alt)));
            cmdShowLevel1Separators.Name = "cmdShowLevel1Separators";
            // 
            // cmdShowLevel2Separators
            // 
            resources.ApplyResources(cmdShowLevel2Separators, "cmdShowLevel2Separators");
            cmdShowLevel2Separators.Id = 218;
            cmdShowLevel2Separators.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)(((((Keys.RButton | Keys.ShiftKey) 
            | Keys.Space) 
            | Keys.Shift) 
            | Keys.Alt)));
            cmdShowLevel2Separators.Name = "cmdShowLevel2Separators";
            // 
            // cmdShowLevel3Separators
            // 
            resources.ApplyResources(cmdShowLevel3Separators, "cmdShowLevel3Separators");
            cmdShowLevel3Separators.Id = 219;
            cmdShowLevel3Separators.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)((((((Keys.LButton | Keys.RButton) 
            | Keys.ShiftKey) 
            | Keys.Space) 
            | Keys.Shift) 
            | Keys.Alt)));
            cmdShowLevel3Separators.Name = "cmdShowLevel3Separators";
            // 
            // cmdShowLevel1Zebra
            // 
            resources.ApplyResources(cmdShowLevel1Zebra, "cmdShowLevel1Zebra");
            cmdShowLevel1Zebra.Id = 220;
            cmdShowLevel1Zebra.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)(((((Keys.LButton | Keys.ShiftKey) 
            | Keys.Space) 
            | Keys.Control) 
            | Keys.Alt)));
            cmdShowLevel1Zebra.Name = "cmdShowLevel1Zebra";
            // 
            // cmdShowLevel2Zebra
            // 
            resources.ApplyResources(cmdShowLevel2Zebra, "cmdShowLevel2Zebra");
            cmdShowLevel2Zebra.Id = 221;
            cmdShowLevel2Zebra.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)(((((Keys.RButton | Keys.ShiftKey) 
            | Keys.Space) 
            | Keys.Control) 
            | Keys.Alt)));
            cmdShowLevel2Zebra.Name = "cmdShowLevel2Zebra";
            // 
            // cmdShowLevel3Zebra
            // 
            resources.ApplyResources(cmdShowLevel3Zebra, "cmdShowLevel3Zebra");
            cmdShowLevel3Zebra.Id = 222;
            cmdShowLevel3Zebra.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)((((((Keys.LButton | Keys.RButton) 
            | Keys.ShiftKey) 
            | Keys.Space) 
            | Keys.Control) 
            | Keys.Alt)));
            cmdShowLevel3Zebra.Name = "cmdShowLevel3Zebra";
            // 
            // cmdPaste
            // 
            resources.ApplyResources(cmdPaste, "cmdPaste");
            cmdPaste.Id = 223;
            cmdPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)((Keys.Control | Keys.V)));
            cmdPaste.Name = "cmdPaste";
            // 
            // cmdPaste2
            // 
            resources.ApplyResources(cmdPaste2, "cmdPaste2");
            cmdPaste2.Id = 224;
            cmdPaste2.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)(((((Keys.LButton | Keys.Back) 
            | Keys.Space) 
            | Keys.Shift) 
            | Keys.MButton)));
            cmdPaste2.Name = "cmdPaste2";
            // 
            // cmdShowOnOneLine
            // 
            resources.ApplyResources(cmdShowOnOneLine, "cmdShowOnOneLine");
            cmdShowOnOneLine.Id = 225;
            cmdShowOnOneLine.Name = "cmdShowOnOneLine";
            // 
            // grMultipleLabelsHAlings
            // 
            resources.ApplyResources(grMultipleLabelsHAlings, "grMultipleLabelsHAlings");
            grMultipleLabelsHAlings.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            grMultipleLabelsHAlings.Id = 226;
            grMultipleLabelsHAlings.ItemLinks.Add(this.cmdAlignLefts);
            grMultipleLabelsHAlings.ItemLinks.Add(this.cmdAlignCenters);
            grMultipleLabelsHAlings.ItemLinks.Add(this.cmdAlignRights);
            grMultipleLabelsHAlings.Name = "grMultipleLabelsHAlings";
            // 
            // cmdAlignLefts
            // 
            resources.ApplyResources(cmdAlignLefts, "cmdAlignLefts");
            cmdAlignLefts.Id = 228;
            cmdAlignLefts.ImageOptions.ImageIndex = 20 ;
            cmdAlignLefts.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)(((Keys.Control | Keys.Shift) 
            | Keys.L)));
            cmdAlignLefts.Name = "cmdAlignLefts";
            cmdAlignLefts.Tag = "Font";
            // 
            // cmdAlignCenters
            // 
            resources.ApplyResources(cmdAlignCenters, "cmdAlignCenters");
            cmdAlignCenters.Id = 229;
            cmdAlignCenters.ImageOptions.ImageIndex = 19 ;
            cmdAlignCenters.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)(((Keys.Control | Keys.Shift) 
            | Keys.E)));
            cmdAlignCenters.Name = "cmdAlignCenters";
            cmdAlignCenters.Tag = "Font";
            // 
            // cmdAlignRights
            // 
            resources.ApplyResources(cmdAlignRights, "cmdAlignRights");
            cmdAlignRights.Id = 227;
            cmdAlignRights.ImageOptions.ImageIndex = 22 ;
            cmdAlignRights.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)(((Keys.Control | Keys.Shift) 
            | Keys.R)));
            cmdAlignRights.Name = "cmdAlignRights";
            cmdAlignRights.Tag = "Font";
            // 
            // cmdAlignMiddles
            // 
            resources.ApplyResources(cmdAlignMiddles, "cmdAlignMiddles");
            cmdAlignMiddles.Id = 230;
            cmdAlignMiddles.ImageOptions.ImageIndex = 21 ;
            cmdAlignMiddles.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)(((Keys.Control | Keys.Shift) 
            | Keys.D)));
            cmdAlignMiddles.Name = "cmdAlignMiddles";
            // 
            // cmdAlignBottoms
            // 
            resources.ApplyResources(cmdAlignBottoms, "cmdAlignBottoms");
            cmdAlignBottoms.Id = 231;
            cmdAlignBottoms.ImageOptions.ImageIndex = 18 ;
            cmdAlignBottoms.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)(((((Keys.Control | Keys.Back) 
            | Keys.Space) 
            | Keys.Shift) 
            | Keys.Control)));
            cmdAlignBottoms.Name = "cmdAlignBottoms";
            // 
            // cmdAlignTops
            // 
            resources.ApplyResources(cmdAlignTops, "cmdAlignTops");
            cmdAlignTops.Id = 232;
            cmdAlignTops.ImageOptions.ImageIndex = 23 ;
            cmdAlignTops.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)(((((Keys.Control | Keys.MButton) 
            | Keys.Space) 
            | Keys.Shift) 
            | Keys.RButton)));
            cmdAlignTops.Name = "cmdAlignTops";
            // 
            // grMultipleLabelsVAligns
            // 
            resources.ApplyResources(grMultipleLabelsVAligns, "grMultipleLabelsVAligns");
            grMultipleLabelsVAligns.Id = 233;
            grMultipleLabelsVAligns.ItemLinks.Add(this.cmdAlignTops);
            grMultipleLabelsVAligns.ItemLinks.Add(this.cmdAlignMiddles);
            grMultipleLabelsVAligns.ItemLinks.Add(this.cmdAlignBottoms);
            grMultipleLabelsVAligns.Name = "grMultipleLabelsVAligns";
            // 
            // cmdApplyTheme
            // 
            resources.ApplyResources(cmdApplyTheme, "cmdApplyTheme");
            cmdApplyTheme.Id = 234;
            cmdApplyTheme.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)(((Keys.Alt | Keys.Shift) 
            | Keys.P)));
            cmdApplyTheme.Name = "cmdApplyTheme";
            // 
            // cmdShowTextNext
            // 
            resources.ApplyResources(cmdShowTextNext, "cmdShowTextNext");
            cmdShowTextNext.Id = 235;
            cmdShowTextNext.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)((Keys.Shift | Keys.F3)));
            cmdShowTextNext.Name = "cmdShowTextNext";
            // 
            // menuTextCopy
            // 
            resources.ApplyResources(menuTextCopy, "menuTextCopy");
            menuTextCopy.Id = 236;
            menuTextCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)((Keys.Control | Keys.C)));
            menuTextCopy.Name = "menuTextCopy";
            menuTextCopy.Tag = "Font";
            menuTextCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(menuTextCopy_ItemClick);
            // 
            // menuTextCut
            // 
            resources.ApplyResources(menuTextCut, "menuTextCut");
            menuTextCut.Id = 237;
            menuTextCut.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)((Keys.Control | Keys.X)));
            menuTextCut.Name = "menuTextCut";
            menuTextCut.Tag = "Font";
            menuTextCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(menuTextCut_ItemClick);
            // 
            // menuTextPaste
            // 
            resources.ApplyResources(menuTextPaste, "menuTextPaste");
            menuTextPaste.Id = 238;
            menuTextPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)((Keys.Control | Keys.V)));
            menuTextPaste.Name = "menuTextPaste";
            menuTextPaste.Tag = "Font";
            menuTextPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(menuTextPaste_ItemClick);
            // 
            // menuTextSelectAll
            // 
            resources.ApplyResources(menuTextSelectAll, "menuTextSelectAll");
            menuTextSelectAll.Id = 239;
            menuTextSelectAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)((Keys.Control | Keys.A)));
            menuTextSelectAll.Name = "menuTextSelectAll";
            menuTextSelectAll.Tag = "Font";
            menuTextSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(menuTextSelectAll_ItemClick);
            // 
            // cmdCheckSpelling
            // 
            resources.ApplyResources(cmdCheckSpelling, "cmdCheckSpelling");
            cmdCheckSpelling.Id = 240;
            cmdCheckSpelling.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)(Keys.F7));
            cmdCheckSpelling.Name = "cmdCheckSpelling";
            // 
            // gr2emptySpaceButtons
            // 
            gr2emptySpaceButtons.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            gr2emptySpaceButtons.Id = 241;
            gr2emptySpaceButtons.ItemLinks.Add(this.emptySpaceButton);
            gr2emptySpaceButtons.ItemLinks.Add(this.emptySpaceButton);
            gr2emptySpaceButtons.Name = "gr2emptySpaceButtons";
            gr2emptySpaceButtons.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // menuSymbols
            // 
            menuSymbols.ActAsDropDown = true;
            menuSymbols.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(menuSymbols, "menuSymbols");
            menuSymbols.DropDownControl = this.uxPopupSymbols;
            menuSymbols.Id = 242;
            menuSymbols.ImageOptions.ImageIndex = 68;
            menuSymbols.Name = "menuSymbols";
            menuSymbols.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // uxPopupSymbols
            // 
            uxPopupSymbols.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            uxPopupSymbols.Controls.Add(this.uxSymbolsMap);
            resources.ApplyResources(uxPopupSymbols, "uxPopupSymbols");
            uxPopupSymbols.Name = "uxPopupSymbols";
            uxPopupSymbols.Ribbon = ribbon;
            // 
            // uxSymbolsMap
            // 
            resources.ApplyResources(uxSymbolsMap, "uxSymbolsMap");
            uxSymbolsMap.Name = "uxSymbolsMap";
            uxSymbolsMap.Load += new System.EventHandler(this.uxSymbolsMap_Load);
            // 
            // cmbAsianFontName
            // 
            cmbAsianFontName.Edit = rcmbAsianFontName;
            resources.ApplyResources(cmbAsianFontName, "cmbAsianFontName");
            cmbAsianFontName.Id = 243;
            cmbAsianFontName.Name = "cmbAsianFontName";
            cmbAsianFontName.EditValueChanged += new System.EventHandler(this.cmbAsianFontName_EditValueChanged);
            // 
            // rcmbAsianFontName
            // 
            resources.ApplyResources(rcmbAsianFontName, "rcmbAsianFontName");
            rcmbAsianFontName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcmbAsianFontName.Buttons"))))});
            rcmbAsianFontName.Name = "rcmbAsianFontName";
            // 
            // menuResetMargins
            // 
            resources.ApplyResources(menuResetMargins, "menuResetMargins");
            menuResetMargins.Id = 244;
            menuResetMargins.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)((Keys.Alt | Keys.F9)), Keys.M);
            menuResetMargins.Name = "menuResetMargins";
            menuResetMargins.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuResetMargins_ItemClick);
            // 
            // menuMarginPosition
            // 
            resources.ApplyResources(menuMarginPosition, "menuMarginPosition");
            menuMarginPosition.Edit = rspnMarginPosition;
            menuMarginPosition.Id = 245;
            menuMarginPosition.Name = "menuMarginPosition";
            // 
            // rspnMarginPosition
            // 
            resources.ApplyResources(rspnMarginPosition, "rspnMarginPosition");
            rspnMarginPosition.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rspnMarginPosition.Buttons"))))});
            rspnMarginPosition.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            rspnMarginPosition.MaxLength = 4;
            rspnMarginPosition.MaxValue = new decimal(new int[] {
            ((int)(MAX_PASTE_TEXT_LENGTH)),
            0,
            0,
            0});
            rspnMarginPosition.Name = "rspnMarginPosition";
            rspnMarginPosition.Tag = "NoIncrementAdustment";
            rspnMarginPosition.EditValueChanged += new System.EventHandler(this.rspnMarginPosition_EditValueChanged);
            // 
            // tChart
            // 
            tChart.AllowShowingWhenPopupIsOpen = true;
            tChart.ItemLinks.Add(groupExtraColumns, true);
            tChart.ItemLinks.Add(grExtraColumnsLeftRight);
            tChart.ItemLinks.Add(barStaticItem3Spaces);
            tChart.ParentControl = uxGanttControl;
            tChart.PopupMenu = pmChart;
            // 
            // uxGanttControl
            // 
            uxGanttControl.BackColor = Color.Gainsboro;
            uxGanttControl.IsEnabled = true;
            resources.ApplyResources(uxGanttControl, "uxGanttControl");
            uxGanttControl.Name = "uxGanttControl";
            uxGanttControl.ResizeMode = false;
            uxGanttControl.ShowManualLinkConnectors = false;
            uxGanttControl.MouseDoubleClick += new MouseEventHandler(uxGanttControl_MouseDoubleClick);
            // 
            // pmChart
            // 
            pmChart.ItemLinks.Add(cmdCalendar);
            pmChart.ItemLinks.Add(cmdChartProperties, true);
            pmChart.ItemLinks.Add(cmdFormatChart, true);
            pmChart.Name = "pmChart";
            pmChart.Ribbon = ribbon;
            pmChart.RibbonToolbar = tChart;
            // 
            // tHeaderRow
            // 
            tHeaderRow.Alignment = ContentAlignment.BottomLeft;
            tHeaderRow.AllowShowingWhenPopupIsOpen = true;
            tHeaderRow.ItemLinks.Add(cmdHeaderFormat, false, "", "", true);
            tHeaderRow.ItemLinks.Add(cmdHeaderShowSeparators, false, "", "", true);
            tHeaderRow.ItemLinks.Add(cmdHeaderShowZebra, false, "", "", true);
            tHeaderRow.ItemLinks.Add(cmdColor, false, "", "", true);
            tHeaderRow.ItemLinks.Add(groupDWMQY, true);
            tHeaderRow.ItemLinks.Add(cmdCalendar, false, "", "", true);
            tHeaderRow.ItemLinks.Add(cmdColorHeader, false, "", "", true);
            tHeaderRow.ItemLinks.Add(cmdHeaderStyle, false, "", "", true);
            tHeaderRow.ParentControl = uxGanttControl;
            tHeaderRow.PopupMenu = pmHeaderRow;
            // 
            // pmHeaderRow
            // 
            pmHeaderRow.ItemLinks.Add(cmdCalendar);
            pmHeaderRow.ItemLinks.Add(cmdHeaderFitToData);
            pmHeaderRow.ItemLinks.Add(cmdFormatChart, true);
            pmHeaderRow.Name = "pmHeaderRow";
            pmHeaderRow.Ribbon = ribbon;
            pmHeaderRow.RibbonToolbar = tHeaderRow;
            // 
            // tProcess
            // 
            tProcess.AllowShowingWhenPopupIsOpen = true;
            tProcess.ItemLinks.Add(cmdStyleAlt);
            tProcess.ItemLinks.Add(cmdColor);
            tProcess.ItemLinks.Add(barStaticItem3Spaces);
            tProcess.ItemLinks.Add(cmdTLineStyleFull);
            tProcess.ItemLinks.Add(cmdShowText);
            tProcess.ItemLinks.Add(cmdTextEditor2);
            tProcess.ItemLinks.Add(cmdCalendar, false, "", "", true);
            tProcess.ItemLinks.Add(cmdStartDate, false, "", "", true);
            tProcess.ItemLinks.Add(cmdTLineAutoRange, false, "", "", true);
            tProcess.ItemLinks.Add(cmdDuration, false, "", "", true);
            // 
            // tMilestone
            // 
            tMilestone.AllowShowingWhenPopupIsOpen = true;
            tMilestone.ItemLinks.Add(cmdStyleAlt);
            tMilestone.ItemLinks.Add(cmdColor);
            tMilestone.ItemLinks.Add(cmdMarkerStyle);
            tMilestone.ItemLinks.Add(cmdMarkerWeight);
            tMilestone.ItemLinks.Add(cmdShowText);
            tMilestone.ItemLinks.Add(cmdTextEditor2);
            tMilestone.ItemLinks.Add(cmdStartDate);
            tMilestone.ItemLinks.Add(cmdCalendar);
            tMilestone.PopupMenu = pmMilestone;
            // 
            // pmMilestone
            // 
            pmMilestone.ItemLinks.Add(cmdEdit, true);
            pmMilestone.ItemLinks.Add(cmdCalendar);
            pmMilestone.ItemLinks.Add(cmdResetStyle, true);
            pmMilestone.ItemLinks.Add(cmdResetLabel);
            pmMilestone.ItemLinks.Add(cmdDelete, true);
            pmMilestone.Name = "pmMilestone";
            pmMilestone.Ribbon = ribbon;
            pmMilestone.RibbonToolbar = tMilestone;
            // 
            // tDateShade
            // 
            tDateShade.AllowShowingWhenPopupIsOpen = true;
            tDateShade.ItemLinks.Add(cmdStyleAlt);
            tDateShade.ItemLinks.Add(cmdColor);
            tDateShade.ItemLinks.Add(cmdShadingFrontBack);
            tDateShade.ItemLinks.Add(cmdTLineStyleFull);
            tDateShade.ItemLinks.Add(cmdShowText);
            tDateShade.ItemLinks.Add(cmdTextEditor2);
            tDateShade.ItemLinks.Add(cmdCalendar);
            tDateShade.ItemLinks.Add(barStaticItem3Spaces);
            tDateShade.ItemLinks.Add(cmdStartDate, false, "", "", true);
            tDateShade.ItemLinks.Add(cmdDuration, false, "", "", true);
            tDateShade.PopupMenu = pmShade;
            // 
            // pmShade
            // 
            pmShade.ItemLinks.Add(cmdEdit, true);
            pmShade.ItemLinks.Add(cmdCalendar);
            pmShade.ItemLinks.Add(cmdInsertProcess, true);
            pmShade.ItemLinks.Add(cmdInsertMilestone);
            pmShade.ItemLinks.Add(cmdInsertDateline);
            pmShade.ItemLinks.Add(cmdResetStyle, true);
            pmShade.ItemLinks.Add(cmdResetLabel);
            pmShade.ItemLinks.Add(cmdDelete, true);
            pmShade.Name = "pmShade";
            pmShade.Ribbon = ribbon;
            pmShade.RibbonToolbar = tDateShade;
            // 
            // tHeaderTime
            // 
            tHeaderTime.AllowShowingWhenPopupIsOpen = true;
            tHeaderTime.ItemLinks.Add(groupDWMQY);
            tHeaderTime.ItemLinks.Add(cmdCalendar, false, "", "", true);
            tHeaderTime.ItemLinks.Add(cmdColorHeader, false, "", "", true);
            tHeaderTime.ItemLinks.Add(cmdHeaderStyle, false, "", "", true);
            tHeaderTime.PopupMenu = pmHeaderTime;
            // 
            // pmHeaderTime
            // 
            pmHeaderTime.ItemLinks.Add(cmdCalendar);
            pmHeaderTime.ItemLinks.Add(cmdHeaderFitToData);
            pmHeaderTime.ItemLinks.Add(cmdFormatChart, true);
            pmHeaderTime.Name = "pmHeaderTime";
            pmHeaderTime.Ribbon = ribbon;
            pmHeaderTime.RibbonToolbar = tHeaderTime;
            // 
            // tTask
            // 
            tTask.AllowShowingWhenPopupIsOpen = true;
            tTask.ItemLinks.Add(cmbFontName, false, "", "", true);
            tTask.ItemLinks.Add(cmbAsianFontName, false, "", "", true);
            tTask.ItemLinks.Add(cmbFontSize, false, "", "", true);
            tTask.ItemLinks.Add(grIncreaseDecreaseFont);
            tTask.ItemLinks.Add(grVAling);
            tTask.ItemLinks.Add(grFontStyle);
            tTask.ItemLinks.Add(gr2emptySpaceButtons);
            tTask.ItemLinks.Add(grHAling);
            tTask.ItemLinks.Add(cmdFontColor, false, "", "", true);
            tTask.ItemLinks.Add(grRotation);
            tTask.ItemLinks.Add(cmdColor);
            tTask.ItemLinks.Add(cmdTextEditor2);
            tTask.ItemLinks.Add(barHeaderItem1);

            tTask.ItemLinks.Add(cmdTaskBkgSubTasks, true, "", "", true);
            tTask.ItemLinks.Add(cmdTaskBkgAllRow, false, "", "", true);
            tTask.ItemLinks.Add(cmdTaskDrawSeparator, false, "", "", true);

            tTask.ItemLinks.Add(barStaticItem3Spaces, false, "", "", true);
			tTask.ParentControl = uxGanttControl;
            tTask.PopupMenu = pmTask;
            // 
            // pmTask
            // 
            pmTask.ItemLinks.Add(cmdEdit);
            pmTask.ItemLinks.Add(cmdResetLabel);
            pmTask.ItemLinks.Add(cmdInsertTaskBefore, true);
            pmTask.ItemLinks.Add(cmdInsertTaskAfter);
            pmTask.ItemLinks.Add(cmdAddSubTask);
            pmTask.ItemLinks.Add(cmdMoveTaskUp, true);
            pmTask.ItemLinks.Add(cmdMoveTaskDown);
            pmTask.ItemLinks.Add(cmdMoveTaskRight);
            pmTask.ItemLinks.Add(cmdMoveTaskLeft);
            pmTask.ItemLinks.Add(cmdPaste, true);
            pmTask.ItemLinks.Add(cmdDelete);
            pmTask.Name = "pmTask";
            pmTask.Ribbon = ribbon;
            pmTask.RibbonToolbar = tTask;
            // 
            // tLabel
            // 
            tLabel.AllowShowingWhenPopupIsOpen = true;
            tLabel.ItemLinks.Add(grMultipleLabelsHAlings);
            tLabel.ItemLinks.Add(grMultipleLabelsVAligns);
            tLabel.ItemLinks.Add(cmbFontName, true, "", "", true);
            tLabel.ItemLinks.Add(cmbAsianFontName, false, "", "", true);
            tLabel.ItemLinks.Add(cmbFontSize, false, "", "", true);
            tLabel.ItemLinks.Add(grIncreaseDecreaseFont);
            tLabel.ItemLinks.Add(grVAling);
            tLabel.ItemLinks.Add(grFontStyle);
            tLabel.ItemLinks.Add(grHAling);
            tLabel.ItemLinks.Add(cmdFontColor, false, "", "", true);
            tLabel.ItemLinks.Add(grRotation);
            tLabel.ItemLinks.Add(cmdColor);
            tLabel.ItemLinks.Add(cmdTextEditor2);
            tLabel.PopupMenu = pmLabel;
            // 
            // pmLabel
            // 
            pmLabel.ItemLinks.Add(cmdEdit);
            pmLabel.ItemLinks.Add(cmdShowOnOneLine);
            pmLabel.ItemLinks.Add(cmdPlaceLabel);
            pmLabel.ItemLinks.Add(cmdResetLabel);
            pmLabel.ItemLinks.Add(cmdDelete, true);
            pmLabel.Name = "pmLabel";
            pmLabel.Ribbon = ribbon;
            pmLabel.RibbonToolbar = tLabel;
            // 
            // tHeaderTasks
            // 
            tHeaderTasks.AllowShowingWhenPopupIsOpen = true;
            tHeaderTasks.ItemLinks.Add(cmbFontName, false, "", "", true);
            tHeaderTasks.ItemLinks.Add(cmbAsianFontName, false, "", "", true);
            tHeaderTasks.ItemLinks.Add(cmbFontSize, false, "", "", true);
            tHeaderTasks.ItemLinks.Add(grIncreaseDecreaseFont);
            tHeaderTasks.ItemLinks.Add(grVAling);
            tHeaderTasks.ItemLinks.Add(grFontStyle);
            tHeaderTasks.ItemLinks.Add(grHAling);
            tHeaderTasks.ItemLinks.Add(cmdFontColor, false, "", "", true);
            tHeaderTasks.ItemLinks.Add(grRotation);
            tHeaderTasks.ItemLinks.Add(cmdColorHeader);
            tHeaderTasks.ItemLinks.Add(cmdTextEditor2);
            tHeaderTasks.ItemLinks.Add(barStaticItem3Spaces);
            tHeaderTasks.ItemLinks.Add(cmdStyle);
            tHeaderTasks.PopupMenu = pmHeaderTasks;
            // 
            // pmHeaderTasks
            // 
            pmHeaderTasks.ItemLinks.Add(cmdEdit);
            pmHeaderTasks.ItemLinks.Add(cmdResetLabel);
            pmHeaderTasks.ItemLinks.Add(cmdFormatChart, true);
            pmHeaderTasks.Name = "pmHeaderTasks";
            pmHeaderTasks.Ribbon = ribbon;
            pmHeaderTasks.RibbonToolbar = tHeaderTasks;
            // 
            // tHeaderExtra12
            // 
            tHeaderExtra12.AllowShowingWhenPopupIsOpen = true;
            tHeaderExtra12.ItemLinks.Add(cmbFontName, false, "", "", true);
            tHeaderExtra12.ItemLinks.Add(cmbAsianFontName, false, "", "", true);
            tHeaderExtra12.ItemLinks.Add(cmbFontSize, false, "", "", true);
            tHeaderExtra12.ItemLinks.Add(grIncreaseDecreaseFont);
            tHeaderExtra12.ItemLinks.Add(grVAling);
            tHeaderExtra12.ItemLinks.Add(grFontStyle);
            tHeaderExtra12.ItemLinks.Add(cmdFontColor, false, "", "", true);
            tHeaderExtra12.ItemLinks.Add(grHAling);
            tHeaderExtra12.ItemLinks.Add(grRotation);
            tHeaderExtra12.ItemLinks.Add(cmdColorHeader);
            tHeaderExtra12.ItemLinks.Add(cmdTextEditor2);
            tHeaderExtra12.PopupMenu = pmHeaderExtra12;
            // 
            // pmHeaderExtra12
            // 
            pmHeaderExtra12.ItemLinks.Add(cmdEdit);
            pmHeaderExtra12.ItemLinks.Add(cmdResetLabel);
            pmHeaderExtra12.ItemLinks.Add(cmdFormatChart, true);
            pmHeaderExtra12.Name = "pmHeaderExtra12";
            pmHeaderExtra12.Ribbon = ribbon;
            pmHeaderExtra12.RibbonToolbar = tHeaderExtra12;
            // 
            // tCell
            // 
            tCell.AllowShowingWhenPopupIsOpen = true;
            tCell.ItemLinks.Add(cmdColor);
            tCell.PopupMenu = pmCell;
            // 
            // pmCell
            // 
            pmCell.ItemLinks.Add(barButtonItem1);
            pmCell.Name = "pmCell";
            pmCell.Ribbon = ribbon;
            pmCell.RibbonToolbar = tCell;
            // 
            // tResourceTextCell
            // 
            tResourceTextCell.AllowShowingWhenPopupIsOpen = true;
            tResourceTextCell.ItemLinks.Add(cmbFontName, false, "", "", true);
            tResourceTextCell.ItemLinks.Add(cmbAsianFontName, false, "", "", true);
            tResourceTextCell.ItemLinks.Add(cmbFontSize, false, "", "", true);
            tResourceTextCell.ItemLinks.Add(grIncreaseDecreaseFont);
            tResourceTextCell.ItemLinks.Add(grVAling);
            tResourceTextCell.ItemLinks.Add(grFontStyle);
            tResourceTextCell.ItemLinks.Add(cmdFontColor, false, "", "", true);
            tResourceTextCell.ItemLinks.Add(grHAling);
            tResourceTextCell.ItemLinks.Add(grRotation);
            tResourceTextCell.ItemLinks.Add(cmdColor);
            tResourceTextCell.ItemLinks.Add(cmdTextEditor2);
            tResourceTextCell.PopupMenu = pmResourceTextCell;
            // 
            // pmResourceTextCell
            // 
            pmResourceTextCell.ItemLinks.Add(cmdEdit);
            pmResourceTextCell.ItemLinks.Add(cmdResetLabel);
            pmResourceTextCell.ItemLinks.Add(cmdDelete, true);
            pmResourceTextCell.Name = "pmResourceTextCell";
            pmResourceTextCell.Ribbon = ribbon;
            pmResourceTextCell.RibbonToolbar = tResourceTextCell;
            // 
            // tDateLine
            // 
            tDateLine.AllowShowingWhenPopupIsOpen = true;
            tDateLine.ItemLinks.Add(cmdStyleAlt);
            tDateLine.ItemLinks.Add(cmdColor);
            tDateLine.ItemLinks.Add(cmdLineStyle);
            tDateLine.ItemLinks.Add(cmdTLineStyleFull);
            tDateLine.ItemLinks.Add(cmdShowText);
            tDateLine.ItemLinks.Add(cmdTextEditor2);
            tDateLine.ItemLinks.Add(cmdStartDate);
            tDateLine.ItemLinks.Add(cmdCalendar);
            tDateLine.PopupMenu = pmDateLine;
            // 
            // pmDateLine
            // 
            pmDateLine.ItemLinks.Add(cmdEdit, true);
            pmDateLine.ItemLinks.Add(cmdCalendar);
            pmDateLine.ItemLinks.Add(cmdResetStyle, true);
            pmDateLine.ItemLinks.Add(cmdResetLabel);
            pmDateLine.ItemLinks.Add(cmdDelete, true);
            pmDateLine.Name = "pmDateLine";
            pmDateLine.Ribbon = ribbon;
            pmDateLine.RibbonToolbar = tDateLine;
            // 
            // tLine
            // 
            tLine.AllowShowingWhenPopupIsOpen = true;
            tLine.ItemLinks.Add(cmdStyleAlt);
            tLine.ItemLinks.Add(cmdColor);
            tLine.ItemLinks.Add(cmdLineStyle);
            tLine.ItemLinks.Add(cmdTLineStyleFull);
            tLine.ItemLinks.Add(cmdShowText);
            tLine.ItemLinks.Add(cmdTextEditor2);
            tLine.ItemLinks.Add(cmdCalendar, true);
            tLine.ItemLinks.Add(cmdTLineAutoRange);
            tLine.ItemLinks.Add(cmdStartDate);
            tLine.ItemLinks.Add(cmdDuration);
            tLine.PopupMenu = pmTimeline;
            // 
            // pmTimeline
            // 
            pmTimeline.ItemLinks.Add(cmdEdit);
            pmTimeline.ItemLinks.Add(cmdCalendar);
            pmTimeline.ItemLinks.Add(cmdInsertMilestone, true);
            pmTimeline.ItemLinks.Add(barSubItem1, true);
            pmTimeline.ItemLinks.Add(cmdResetStyle);
            pmTimeline.ItemLinks.Add(cmdResetLabel);
            pmTimeline.ItemLinks.Add(cmdDelete, true);
            pmTimeline.Name = "pmTimeline";
            pmTimeline.Ribbon = ribbon;
            pmTimeline.RibbonToolbar = tLine;
            // 
            // tBracket
            // 
            tBracket.AllowShowingWhenPopupIsOpen = true;
            tBracket.ItemLinks.Add(cmdStyleAlt);
            tBracket.ItemLinks.Add(cmdColor);
            tBracket.ItemLinks.Add(grBracket);
            tBracket.ItemLinks.Add(cmdTLineStyleFull, false, "", "", true);
            tBracket.ItemLinks.Add(cmdShowText);
            tBracket.ItemLinks.Add(cmdTextEditor2);
            tBracket.ItemLinks.Add(cmdCalendar);
            tBracket.ItemLinks.Add(cmdTLineAutoRange);
            tBracket.ItemLinks.Add(cmdStartDate, false, "", "", true);
            tBracket.ItemLinks.Add(cmdDuration, false, "", "", true);
            // 
            // tTimeRow
            //
            tTimeRow.ItemLinks.Add(cmdColor);
            tTimeRow.PopupMenu = pmTimeRow;
            // 
            // pmTimeRow
            // 
            pmTimeRow.ItemLinks.Add(cmdInsertMilestone, true);
            pmTimeRow.ItemLinks.Add(cmdInsertProcess, true);
            pmTimeRow.ItemLinks.Add(cmdInsertBar);
            pmTimeRow.ItemLinks.Add(cmdInsertLine);
            pmTimeRow.ItemLinks.Add(cmdInsertBracket);
            pmTimeRow.ItemLinks.Add(cmdInsertDateline, true);
            pmTimeRow.ItemLinks.Add(cmdInsertShade);
            pmTimeRow.ItemLinks.Add(subTLRow, true);
            pmTimeRow.Name = "pmTimeRow";
            pmTimeRow.Ribbon = ribbon;
            pmTimeRow.RibbonToolbar = tTimeRow;
            // 
            // tObject
            // 
            tObject.ItemLinks.Add(cmdStyleAlt);
            tObject.ItemLinks.Add(cmdColor);
            tObject.ItemLinks.Add(cmbFontName, true, "", "", true);
            tObject.ItemLinks.Add(cmbAsianFontName, false, "", "", true);
            tObject.ItemLinks.Add(cmbFontSize, false, "", "", true);
            tObject.ItemLinks.Add(grIncreaseDecreaseFont);
            tObject.ItemLinks.Add(grVAling);
        }
        #endregion
    }
}
