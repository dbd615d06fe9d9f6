/*
 * Sets up the chart form's format, label, Excel-link, border and sort menu items, loading their
 * text from resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace Wizard2004
{
	public partial class ChartFormBBS : Form, IAppWindow, IChartForm
	{
		/// <summary>
		/// Segment and series items reuse popColor, popPattern and rcmbLineStyle, so these editors
		/// are shared between the menus.
		/// </summary>
		private void InitializeComponentPart4()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartFormBBS));
			this.menuStyleOffice2003.Id = 1045;
			this.menuStyleOffice2003.Name = "menuStyleOffice2003";
			this.menuStyleOffice2003.Tag = 3;
			resources.ApplyResources(this.menuStyleXP, "menuStyleXP");
			this.menuStyleXP.Id = 1046;
			this.menuStyleXP.Name = "menuStyleXP";
			resources.ApplyResources(this.barButtonGroup1, "barButtonGroup1");
			this.barButtonGroup1.Id = 1050;
			this.barButtonGroup1.ItemLinks.Add(this.menuDefaultFormatView);
			this.barButtonGroup1.ItemLinks.Add(this.menuDefaultViewAll);
			this.barButtonGroup1.ItemLinks.Add(this.menuDefaultDataView);
			this.barButtonGroup1.Name = "barButtonGroup1";
			this.menuLabelsShowAll.BindableChecked = true;
			resources.ApplyResources(this.menuLabelsShowAll, "menuLabelsShowAll");
			this.menuLabelsShowAll.Checked = true;
			this.menuLabelsShowAll.GroupIndex = 222;
			this.menuLabelsShowAll.Id = 1054;
			this.menuLabelsShowAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Alt);
			this.menuLabelsShowAll.Name = "menuLabelsShowAll";
			resources.ApplyResources(this.menuLabelsHideAll, "menuLabelsHideAll");
			this.menuLabelsHideAll.GroupIndex = 222;
			this.menuLabelsHideAll.Id = 1056;
			this.menuLabelsHideAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Alt);
			this.menuLabelsHideAll.Name = "menuLabelsHideAll";
			resources.ApplyResources(this.menuLabelsShowFirstBarOnly, "menuLabelsShowFirstBarOnly");
			this.menuLabelsShowFirstBarOnly.GroupIndex = 222;
			this.menuLabelsShowFirstBarOnly.Id = 1057;
			this.menuLabelsShowFirstBarOnly.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Alt);
			this.menuLabelsShowFirstBarOnly.Name = "menuLabelsShowFirstBarOnly";
			resources.ApplyResources(this.menuLabelsShowLastBarOnly, "menuLabelsShowLastBarOnly");
			this.menuLabelsShowLastBarOnly.GroupIndex = 222;
			this.menuLabelsShowLastBarOnly.Id = 1058;
			this.menuLabelsShowLastBarOnly.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Alt);
			this.menuLabelsShowLastBarOnly.Name = "menuLabelsShowLastBarOnly";
			resources.ApplyResources(this.barButtonGroup4, "barButtonGroup4");
			this.barButtonGroup4.Id = 1063;
			this.barButtonGroup4.ItemLinks.Add(this.menuSelectModifiedLabels);
			this.barButtonGroup4.ItemLinks.Add(this.menuRestoreSelectedModifiedLabels);
			this.barButtonGroup4.ItemLinks.Add(this.menuRestoreAllModifiedLabels);
			this.barButtonGroup4.Name = "barButtonGroup4";
			resources.ApplyResources(this.barButtonGroup5, "barButtonGroup5");
			this.barButtonGroup5.Id = 1064;
			this.barButtonGroup5.ItemLinks.Add(this.menuAutoRecalcFitTest);
			this.barButtonGroup5.ItemLinks.Add(this.menuBestFitFont);
			this.barButtonGroup5.Name = "barButtonGroup5";
			resources.ApplyResources(this.menuShowLegend, "menuShowLegend");
			this.menuShowLegend.Id = 65;
			this.menuShowLegend.ImageOptions.ImageIndex = 214;
			this.menuShowLegend.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control);
			this.menuShowLegend.Name = "menuShowLegend";
			this.menuShowLegend.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
			resources.ApplyResources(this.barButtonGroup6, "barButtonGroup6");
			this.barButtonGroup6.Id = 66;
			this.barButtonGroup6.Name = "barButtonGroup6";
			resources.ApplyResources(this.menuFormatAxes, "menuFormatAxes");
			this.menuFormatAxes.Id = 68;
			this.menuFormatAxes.ImageOptions.ImageIndex = 209;
			this.menuFormatAxes.ImageOptions.LargeImageIndex = HTTOP;
			this.menuFormatAxes.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Alt);
			this.menuFormatAxes.Name = "menuFormatAxes";
			this.menuFormatAxes.Tag = "Axes";
			resources.ApplyResources(this.menuFormatBars, "menuFormatBars");
			this.menuFormatBars.Id = 69;
			this.menuFormatBars.ImageOptions.ImageIndex = 138;
			this.menuFormatBars.ImageOptions.LargeImageIndex = 30;
			this.menuFormatBars.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Alt);
			this.menuFormatBars.Name = "menuFormatBars";
			this.menuFormatBars.Tag = "Bars";
			resources.ApplyResources(this.menuFormatSeries, "menuFormatSeries");
			this.menuFormatSeries.Id = 70;
			this.menuFormatSeries.ImageOptions.ImageIndex = 139;
			this.menuFormatSeries.ImageOptions.LargeImageIndex = 31;
			this.menuFormatSeries.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt);
			this.menuFormatSeries.Name = "menuFormatSeries";
			this.menuFormatSeries.Tag = "Series";
			resources.ApplyResources(this.menuFormatChart, "menuFormatChart");
			this.menuFormatChart.Id = 71;
			this.menuFormatChart.ImageOptions.ImageIndex = 165;
			this.menuFormatChart.ImageOptions.LargeImageIndex = 29;
			this.menuFormatChart.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt);
			this.menuFormatChart.Name = "menuFormatChart";
			resources.ApplyResources(this.menuFormatLegend, "menuFormatLegend");
			this.menuFormatLegend.Id = 72;
			this.menuFormatLegend.ImageOptions.ImageIndex = 120;
			this.menuFormatLegend.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Alt);
			this.menuFormatLegend.Name = "menuFormatLegend";
			resources.ApplyResources(this.menuFormatNumbers, "menuFormatNumbers");
			this.menuFormatNumbers.Id = 73;
			this.menuFormatNumbers.ImageOptions.ImageIndex = 188;
			this.menuFormatNumbers.Name = "menuFormatNumbers";
			this.menuFormatNumbers.Tag = "";
			resources.ApplyResources(this.menuLinkToExcel, "menuLinkToExcel");
			this.menuLinkToExcel.Id = 74;
			this.menuLinkToExcel.ImageOptions.ImageIndex = 78;
			this.menuLinkToExcel.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Alt), System.Windows.Forms.Keys.L);
			this.menuLinkToExcel.Name = "menuLinkToExcel";
			resources.ApplyResources(this.menuRemoveExcelLink, "menuRemoveExcelLink");
			this.menuRemoveExcelLink.Id = 75;
			this.menuRemoveExcelLink.ImageOptions.ImageIndex = HTTOPLEFT;
			this.menuRemoveExcelLink.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Alt), System.Windows.Forms.Keys.Delete);
			this.menuRemoveExcelLink.Name = "menuRemoveExcelLink";
			resources.ApplyResources(this.menuRefreshExcelLink, "menuRefreshExcelLink");
			this.menuRefreshExcelLink.Id = 76;
			this.menuRefreshExcelLink.ImageOptions.ImageIndex = HTTOPRIGHT;
			this.menuRefreshExcelLink.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Alt), System.Windows.Forms.Keys.R);
			this.menuRefreshExcelLink.Name = "menuRefreshExcelLink";
			resources.ApplyResources(this.menuOpenLinkedExcelFile, "menuOpenLinkedExcelFile");
			this.menuOpenLinkedExcelFile.Id = 77;
			this.menuOpenLinkedExcelFile.ImageOptions.ImageIndex = 7;
			this.menuOpenLinkedExcelFile.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Alt), System.Windows.Forms.Keys.F);
			this.menuOpenLinkedExcelFile.Name = "menuOpenLinkedExcelFile";
			resources.ApplyResources(this.menuExcel, "menuExcel");
			this.menuExcel.Id = 78;
			this.menuExcel.ImageOptions.ImageIndex = 78;
			this.menuExcel.ImageOptions.LargeImageIndex = 9;
			this.menuExcel.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.menuLinkToExcel),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuRemoveExcelLink),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuRefreshExcelLink),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuOpenLinkedExcelFile)});
			this.menuExcel.Name = "menuExcel";
			resources.ApplyResources(this.menuShowLabelsBars, "menuShowLabelsBars");
			this.menuShowLabelsBars.Id = 79;
			this.menuShowLabelsBars.ImageOptions.ImageIndex = 186;
			this.menuShowLabelsBars.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.menuLabelsShowAll),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuLabelsHideAll),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuLabelsShowFirstBarOnly),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuLabelsShowLastBarOnly),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuLabelsShowOutside)});
			this.menuShowLabelsBars.Name = "menuShowLabelsBars";
			this.menuShowLabelsBars.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
			this.menuShowLabelsBars.Tag = "NoCaptionX";
			resources.ApplyResources(this.menuLabelsShowOutside, "menuLabelsShowOutside");
			this.menuLabelsShowOutside.GroupIndex = 222;
			this.menuLabelsShowOutside.Id = 230;
			this.menuLabelsShowOutside.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Alt);
			this.menuLabelsShowOutside.Name = "menuLabelsShowOutside";
			resources.ApplyResources(this.menuShowSegmentText, "menuShowSegmentText");
			this.menuShowSegmentText.Id = 80;
			this.menuShowSegmentText.ImageOptions.ImageIndex = 213;
			this.menuShowSegmentText.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.menuLabelsShowAll),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuLabelsHideAll),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuLabelsShowFirstBarOnly),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuLabelsShowLastBarOnly),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuLabelsShowOutside),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuShowSeriesText, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuShowValueAndText),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuShowValues),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuShowTLCustomLabel, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuShowTLDuration),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuShowTLStartDate),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuShowTLEndDate),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuShowMSCustomLabel, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuShowMSDate),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuShowGanttAll, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuHideGanttAll),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuShowLineSegmentValues, true)});
			this.menuShowSegmentText.Name = "menuShowSegmentText";
			this.menuShowSegmentText.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
			this.menuShowSegmentText.Tag = "NoBeginGroup";
			this.menuShowSeriesText.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.menuShowSeriesText, "menuShowSeriesText");
			this.menuShowSeriesText.GroupIndex = 101;
			this.menuShowSeriesText.Id = 1112;
			this.menuShowSeriesText.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Alt);
			this.menuShowSeriesText.Name = "menuShowSeriesText";
			this.menuShowValueAndText.ActAsCheck = true;
			this.menuShowValueAndText.ActAsDropDown = true;
			this.menuShowValueAndText.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.menuShowValueAndText, "menuShowValueAndText");
			this.menuShowValueAndText.DropDownControl = this.submenuSegmentLabelsDisplay;
			this.menuShowValueAndText.GroupIndex = 101;
			this.menuShowValueAndText.Id = 1113;
			this.menuShowValueAndText.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Alt));
			this.menuShowValueAndText.Name = "menuShowValueAndText";
			this.submenuSegmentLabelsDisplay.ItemLinks.Add(this.menuShowValueOnly);
			this.submenuSegmentLabelsDisplay.ItemLinks.Add(this.menuShowPercentOnly);
			this.submenuSegmentLabelsDisplay.ItemLinks.Add(this.menuShowValueAndPercent);
			this.submenuSegmentLabelsDisplay.Name = "submenuSegmentLabelsDisplay";
			this.submenuSegmentLabelsDisplay.Ribbon = this.ribbon;
			resources.ApplyResources(this.menuShowValueOnly, "menuShowValueOnly");
			this.menuShowValueOnly.GroupIndex = 102;
			this.menuShowValueOnly.Id = 74;
			this.menuShowValueOnly.Name = "menuShowValueOnly";
			resources.ApplyResources(this.menuShowPercentOnly, "menuShowPercentOnly");
			this.menuShowPercentOnly.GroupIndex = 102;
			this.menuShowPercentOnly.Id = 75;
			this.menuShowPercentOnly.Name = "menuShowPercentOnly";
			resources.ApplyResources(this.menuShowValueAndPercent, "menuShowValueAndPercent");
			this.menuShowValueAndPercent.GroupIndex = 102;
			this.menuShowValueAndPercent.Id = 76;
			this.menuShowValueAndPercent.Name = "menuShowValueAndPercent";
			this.menuShowValues.ActAsCheck = true;
			this.menuShowValues.ActAsDropDown = true;
			this.menuShowValues.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.menuShowValues, "menuShowValues");
			this.menuShowValues.DropDownControl = this.submenuSegmentLabelsDisplayNoName;
			this.menuShowValues.GroupIndex = 101;
			this.menuShowValues.Id = 1111;
			this.menuShowValues.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Alt));
			this.menuShowValues.Name = "menuShowValues";
			this.submenuSegmentLabelsDisplayNoName.ItemLinks.Add(this.menuNumberOnly);
			this.submenuSegmentLabelsDisplayNoName.ItemLinks.Add(this.menuPercentOnly);
			this.submenuSegmentLabelsDisplayNoName.ItemLinks.Add(this.menuNumberAndPercent);
			this.submenuSegmentLabelsDisplayNoName.Name = "submenuSegmentLabelsDisplayNoName";
			this.submenuSegmentLabelsDisplayNoName.Ribbon = this.ribbon;
			resources.ApplyResources(this.menuNumberOnly, "menuNumberOnly");
			this.menuNumberOnly.GroupIndex = 103;
			this.menuNumberOnly.Id = 91;
			this.menuNumberOnly.Name = "menuNumberOnly";
			resources.ApplyResources(this.menuPercentOnly, "menuPercentOnly");
			this.menuPercentOnly.GroupIndex = 103;
			this.menuPercentOnly.Id = 92;
			this.menuPercentOnly.Name = "menuPercentOnly";
			resources.ApplyResources(this.menuNumberAndPercent, "menuNumberAndPercent");
			this.menuNumberAndPercent.GroupIndex = 103;
			this.menuNumberAndPercent.Id = 93;
			this.menuNumberAndPercent.Name = "menuNumberAndPercent";
			resources.ApplyResources(this.menuShowLineSegmentValues, "menuShowLineSegmentValues");
			this.menuShowLineSegmentValues.Id = 1077;
			this.menuShowLineSegmentValues.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Alt);
			this.menuShowLineSegmentValues.Name = "menuShowLineSegmentValues";
			resources.ApplyResources(this.menuFormatLegendItemKey, "menuFormatLegendItemKey");
			this.menuFormatLegendItemKey.Id = 81;
			this.menuFormatLegendItemKey.ImageOptions.ImageIndex = 80;
			this.menuFormatLegendItemKey.Name = "menuFormatLegendItemKey";
			this.menuResetMargins.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.menuResetMargins, "menuResetMargins");
			this.menuResetMargins.Id = 82;
			this.menuResetMargins.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Alt), System.Windows.Forms.Keys.M);
			this.menuResetMargins.Name = "menuResetMargins";
			resources.ApplyResources(this.menuLabelManager, "menuLabelManager");
			this.menuLabelManager.Id = 1085;
			this.menuLabelManager.ImageOptions.ImageIndex = 82;
			this.menuLabelManager.Name = "menuLabelManager";
			resources.ApplyResources(this.menuViewSpreadsheet, "menuViewSpreadsheet");
			this.menuViewSpreadsheet.Id = 1086;
			this.menuViewSpreadsheet.ImageOptions.ImageIndex = 81;
			this.menuViewSpreadsheet.Name = "menuViewSpreadsheet";
			this.menuSegmentColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.menuSegmentColor, "menuSegmentColor");
			this.menuSegmentColor.DropDownControl = this.popColor;
			this.menuSegmentColor.Id = 89;
			this.menuSegmentColor.ImageOptions.ImageIndex = 84;
			this.menuSegmentColor.Name = "menuSegmentColor";
			this.menuSegmentPattern.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.menuSegmentPattern, "menuSegmentPattern");
			this.menuSegmentPattern.DropDownControl = this.popPattern;
			this.menuSegmentPattern.Id = 90;
			this.menuSegmentPattern.ImageOptions.ImageIndex = 86;
			this.menuSegmentPattern.Name = "menuSegmentPattern";
			this.popPattern.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.popPattern.Controls.Add(this.ucPattern);
			resources.ApplyResources(this.popPattern, "popPattern");
			this.popPattern.Name = "popPattern";
			this.popPattern.CloseUp += new System.EventHandler(this.pop_CloseUp);
			this.popPattern.Popup += new System.EventHandler(this.popPattern_Popup);
			resources.ApplyResources(this.ucPattern, "ucPattern");
			this.ucPattern.Name = "ucPattern";
			this.menuSegmentBorderAuto.BindableChecked = true;
			resources.ApplyResources(this.menuSegmentBorderAuto, "menuSegmentBorderAuto");
			this.menuSegmentBorderAuto.Checked = true;
			this.menuSegmentBorderAuto.Id = 94;
			this.menuSegmentBorderAuto.Name = "menuSegmentBorderAuto";
			resources.ApplyResources(this.menuSegmentBorderTop, "menuSegmentBorderTop");
			this.menuSegmentBorderTop.Id = 1095;
			this.menuSegmentBorderTop.ImageOptions.ImageIndex = 91;
			this.menuSegmentBorderTop.Name = "menuSegmentBorderTop";
			resources.ApplyResources(this.menuSegmentBorderLeft, "menuSegmentBorderLeft");
			this.menuSegmentBorderLeft.Id = 1096;
			this.menuSegmentBorderLeft.ImageOptions.ImageIndex = 89;
			this.menuSegmentBorderLeft.Name = "menuSegmentBorderLeft";
			resources.ApplyResources(this.menuSegmentBorderRight, "menuSegmentBorderRight");
			this.menuSegmentBorderRight.Id = 1097;
			this.menuSegmentBorderRight.ImageOptions.ImageIndex = 90;
			this.menuSegmentBorderRight.Name = "menuSegmentBorderRight";
			resources.ApplyResources(this.menuSegmentBorderBottom, "menuSegmentBorderBottom");
			this.menuSegmentBorderBottom.Id = 1098;
			this.menuSegmentBorderBottom.ImageOptions.ImageIndex = 88;
			this.menuSegmentBorderBottom.Name = "menuSegmentBorderBottom";
			resources.ApplyResources(this.menuSegmentBorderAll, "menuSegmentBorderAll");
			this.menuSegmentBorderAll.Id = 1099;
			this.menuSegmentBorderAll.ImageOptions.ImageIndex = 96;
			this.menuSegmentBorderAll.Name = "menuSegmentBorderAll";
			resources.ApplyResources(this.menuSegmentBorderNone, "menuSegmentBorderNone");
			this.menuSegmentBorderNone.Id = 1100;
			this.menuSegmentBorderNone.ImageOptions.ImageIndex = 97;
			this.menuSegmentBorderNone.Name = "menuSegmentBorderNone";
			this.menuSegmentBorderColor.ActAsDropDown = true;
			this.menuSegmentBorderColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.menuSegmentBorderColor, "menuSegmentBorderColor");
			this.menuSegmentBorderColor.DropDownControl = this.popColor;
			this.menuSegmentBorderColor.Id = 1101;
			this.menuSegmentBorderColor.Name = "menuSegmentBorderColor";
			this.menuSegmentBorderStyleAll.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.menuSegmentBorderStyleAll, "menuSegmentBorderStyleAll");
			this.menuSegmentBorderStyleAll.DropDownControl = this.pmSegmentStyle;
			this.menuSegmentBorderStyleAll.Id = 1101;
			this.menuSegmentBorderStyleAll.ImageOptions.ImageIndex = 85;
			this.menuSegmentBorderStyleAll.Name = "menuSegmentBorderStyleAll";
			this.menuSegmentBorderStyleAll.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
			this.pmSegmentStyle.ItemLinks.Add(this.menuSegmentBorderColor);
			this.pmSegmentStyle.ItemLinks.Add(this.menuSegmentBorderStyle);
			this.pmSegmentStyle.ItemLinks.Add(this.menuSegmentBorderAuto, true);
			this.pmSegmentStyle.ItemLinks.Add(this.menuSegmentBorderTop);
			this.pmSegmentStyle.ItemLinks.Add(this.menuSegmentBorderLeft);
			this.pmSegmentStyle.ItemLinks.Add(this.menuSegmentBorderRight);
			this.pmSegmentStyle.ItemLinks.Add(this.menuSegmentBorderBottom);
			this.pmSegmentStyle.ItemLinks.Add(this.menuSegmentBorderAll);
			this.pmSegmentStyle.ItemLinks.Add(this.menuSegmentBorderNone);
			this.pmSegmentStyle.Name = "pmSegmentStyle";
			this.pmSegmentStyle.Ribbon = this.ribbon;
			this.menuSegmentBorderStyle.Edit = this.rcmbLineStyle;
			resources.ApplyResources(this.menuSegmentBorderStyle, "menuSegmentBorderStyle");
			this.menuSegmentBorderStyle.Id = 1163;
			this.menuSegmentBorderStyle.Name = "menuSegmentBorderStyle";
			resources.ApplyResources(this.rcmbLineStyle, "rcmbLineStyle");
			this.rcmbLineStyle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rcmbLineStyle.Buttons"))))});
			this.rcmbLineStyle.DropDownRows = 5;
			this.rcmbLineStyle.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbLineStyle.Items"), resources.GetObject("rcmbLineStyle.Items1"), ((int)(resources.GetObject("rcmbLineStyle.Items2")))),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbLineStyle.Items3"), resources.GetObject("rcmbLineStyle.Items4"), ((int)(resources.GetObject("rcmbLineStyle.Items5")))),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbLineStyle.Items6"), resources.GetObject("rcmbLineStyle.Items7"), ((int)(resources.GetObject("rcmbLineStyle.Items8")))),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbLineStyle.Items9"), resources.GetObject("rcmbLineStyle.Items10"), ((int)(resources.GetObject("rcmbLineStyle.Items11")))),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rcmbLineStyle.Items12"), resources.GetObject("rcmbLineStyle.Items13"), ((int)(resources.GetObject("rcmbLineStyle.Items14"))))});
			this.rcmbLineStyle.Name = "rcmbLineStyle";
			this.rcmbLineStyle.SmallImages = this.imLineStyles;
			this.imLineStyles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imLineStyles.ImageStream")));
			this.imLineStyles.TransparentColor = System.Drawing.Color.Transparent;
			this.imLineStyles.Images.SetKeyName(0, "L1.bmp");
			this.imLineStyles.Images.SetKeyName(1, "L2.bmp");
			this.imLineStyles.Images.SetKeyName(2, "L3.bmp");
			this.imLineStyles.Images.SetKeyName(3, "L4.bmp");
			this.imLineStyles.Images.SetKeyName(4, "L5.bmp");
			this.menuSeriesBorderStyleAll.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.menuSeriesBorderStyleAll, "menuSeriesBorderStyleAll");
			this.menuSeriesBorderStyleAll.DropDownControl = this.pmSeriesStyle;
			this.menuSeriesBorderStyleAll.Id = 1101;
			this.menuSeriesBorderStyleAll.ImageOptions.ImageIndex = 99;
			this.menuSeriesBorderStyleAll.Name = "menuSeriesBorderStyleAll";
			this.menuSeriesBorderStyleAll.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
			this.pmSeriesStyle.ItemLinks.Add(this.menuSeriesBorderColor);
			this.pmSeriesStyle.ItemLinks.Add(this.menuSeriesBorderStyle);
			this.pmSeriesStyle.ItemLinks.Add(this.menuSeriesBorderAuto, true);
			this.pmSeriesStyle.ItemLinks.Add(this.menuSeriesBorderTop);
			this.pmSeriesStyle.ItemLinks.Add(this.menuSeriesBorderLeft);
			this.pmSeriesStyle.ItemLinks.Add(this.menuSeriesBorderRight);
			this.pmSeriesStyle.ItemLinks.Add(this.menuSeriesBorderBottom);
			this.pmSeriesStyle.ItemLinks.Add(this.menuSeriesBorderAll);
			this.pmSeriesStyle.ItemLinks.Add(this.menuSeriesBorderNone);
			this.pmSeriesStyle.Name = "pmSeriesStyle";
			this.pmSeriesStyle.Ribbon = this.ribbon;
			this.menuSeriesBorderColor.ActAsDropDown = true;
			this.menuSeriesBorderColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.menuSeriesBorderColor, "menuSeriesBorderColor");
			this.menuSeriesBorderColor.DropDownControl = this.popColor;
			this.menuSeriesBorderColor.Id = 141;
			this.menuSeriesBorderColor.Name = "menuSeriesBorderColor";
			resources.ApplyResources(this.menuSeriesBorderStyle, "menuSeriesBorderStyle");
			this.menuSeriesBorderStyle.Edit = this.rcmbLineStyle;
			this.menuSeriesBorderStyle.EditValue = 0;
			this.menuSeriesBorderStyle.Id = 154;
			this.menuSeriesBorderStyle.Name = "menuSeriesBorderStyle";
			this.menuSeriesBorderAuto.BindableChecked = true;
			resources.ApplyResources(this.menuSeriesBorderAuto, "menuSeriesBorderAuto");
			this.menuSeriesBorderAuto.Checked = true;
			this.menuSeriesBorderAuto.Id = 147;
			this.menuSeriesBorderAuto.Name = "menuSeriesBorderAuto";
			resources.ApplyResources(this.menuSeriesBorderTop, "menuSeriesBorderTop");
			this.menuSeriesBorderTop.Id = 150;
			this.menuSeriesBorderTop.ImageOptions.ImageIndex = 91;
			this.menuSeriesBorderTop.Name = "menuSeriesBorderTop";
			resources.ApplyResources(this.menuSeriesBorderLeft, "menuSeriesBorderLeft");
			this.menuSeriesBorderLeft.Id = 151;
			this.menuSeriesBorderLeft.ImageOptions.ImageIndex = 89;
			this.menuSeriesBorderLeft.Name = "menuSeriesBorderLeft";
			resources.ApplyResources(this.menuSeriesBorderRight, "menuSeriesBorderRight");
			this.menuSeriesBorderRight.Id = 152;
			this.menuSeriesBorderRight.ImageOptions.ImageIndex = 90;
			this.menuSeriesBorderRight.Name = "menuSeriesBorderRight";
			resources.ApplyResources(this.menuSeriesBorderBottom, "menuSeriesBorderBottom");
			this.menuSeriesBorderBottom.Id = 153;
			this.menuSeriesBorderBottom.ImageOptions.ImageIndex = 88;
			this.menuSeriesBorderBottom.Name = "menuSeriesBorderBottom";
			resources.ApplyResources(this.menuSeriesBorderAll, "menuSeriesBorderAll");
			this.menuSeriesBorderAll.Id = 148;
			this.menuSeriesBorderAll.ImageOptions.ImageIndex = 96;
			this.menuSeriesBorderAll.Name = "menuSeriesBorderAll";
			resources.ApplyResources(this.menuSeriesBorderNone, "menuSeriesBorderNone");
			this.menuSeriesBorderNone.Id = 149;
			this.menuSeriesBorderNone.ImageOptions.ImageIndex = 97;
			this.menuSeriesBorderNone.Name = "menuSeriesBorderNone";
			resources.ApplyResources(this.menuSeriesShowOnChart, "menuSeriesShowOnChart");
			this.menuSeriesShowOnChart.Id = 103;
			this.menuSeriesShowOnChart.Name = "menuSeriesShowOnChart";
			resources.ApplyResources(this.menuSeriesShowInData, "menuSeriesShowInData");
			this.menuSeriesShowInData.Id = 104;
			this.menuSeriesShowInData.Name = "menuSeriesShowInData";
			resources.ApplyResources(this.menuBarShowInCAGR, "menuBarShowInCAGR");
			this.menuBarShowInCAGR.Id = 107;
			this.menuBarShowInCAGR.Name = "menuBarShowInCAGR";
			resources.ApplyResources(this.menuBarShowBarLabel, "menuBarShowBarLabel");
			this.menuBarShowBarLabel.Id = 108;
			this.menuBarShowBarLabel.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Control);
			this.menuBarShowBarLabel.Name = "menuBarShowBarLabel";
			this.menuBarShowBarLabel.Tag = "Bars";
			resources.ApplyResources(this.menuBarIncludedInSort, "menuBarIncludedInSort");
			this.menuBarIncludedInSort.Id = 110;
			this.menuBarIncludedInSort.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Control);
			this.menuBarIncludedInSort.Name = "menuBarIncludedInSort";
			this.menuBarIncludedInSort.Tag = "Bars";
			resources.ApplyResources(this.menuSeriesFormatStyle, "menuSeriesFormatStyle");
			this.menuSeriesFormatStyle.Id = 111;
			this.menuSeriesFormatStyle.ImageOptions.ImageIndex = 26;
			this.menuSeriesFormatStyle.Name = "menuSeriesFormatStyle";
			resources.ApplyResources(this.menuSeriesFormatRows, "menuSeriesFormatRows");
			this.menuSeriesFormatRows.Id = 112;
			this.menuSeriesFormatRows.ImageOptions.ImageIndex = 76;
			this.menuSeriesFormatRows.Name = "menuSeriesFormatRows";
			resources.ApplyResources(this.menuSeriesFormatOther, "menuSeriesFormatOther");
			this.menuSeriesFormatOther.Id = 113;
			this.menuSeriesFormatOther.ImageOptions.ImageIndex = 81;
			this.menuSeriesFormatOther.Name = "menuSeriesFormatOther";
			resources.ApplyResources(this.menuSeriesFormatSort, "menuSeriesFormatSort");
			this.menuSeriesFormatSort.Id = 115;
			this.menuSeriesFormatSort.ImageOptions.ImageIndex = 190;
			this.menuSeriesFormatSort.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.menuSeriesSortNone),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuSeriesFirstOnTop),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuReverseOrderForNegativeSegments),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuSeriesSortAsc, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuSeriesSortDesc),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuSeriesCustomSort)});
			this.menuSeriesFormatSort.Name = "menuSeriesFormatSort";
			this.menuSeriesFormatSort.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
			resources.ApplyResources(this.menuSeriesSortNone, "menuSeriesSortNone");
			this.menuSeriesSortNone.Id = 118;
			this.menuSeriesSortNone.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.Down);
			this.menuSeriesSortNone.Name = "menuSeriesSortNone";
			resources.ApplyResources(this.menuSeriesFirstOnTop, "menuSeriesFirstOnTop");
			this.menuSeriesFirstOnTop.Id = 1279;
			this.menuSeriesFirstOnTop.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.Up);
			this.menuSeriesFirstOnTop.Name = "menuSeriesFirstOnTop";
			resources.ApplyResources(this.menuReverseOrderForNegativeSegments, "menuReverseOrderForNegativeSegments");
			this.menuReverseOrderForNegativeSegments.Id = 1280;
			this.menuReverseOrderForNegativeSegments.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.OemMinus);
			this.menuReverseOrderForNegativeSegments.Name = "menuReverseOrderForNegativeSegments";
			resources.ApplyResources(this.menuSeriesSortAsc, "menuSeriesSortAsc");
			this.menuSeriesSortAsc.Id = 116;
			this.menuSeriesSortAsc.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.Z);
			this.menuSeriesSortAsc.Name = "menuSeriesSortAsc";
			resources.ApplyResources(this.menuSeriesSortDesc, "menuSeriesSortDesc");
			this.menuSeriesSortDesc.Id = 117;
			this.menuSeriesSortDesc.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.A);
			this.menuSeriesSortDesc.Name = "menuSeriesSortDesc";
			resources.ApplyResources(this.menuSeriesCustomSort, "menuSeriesCustomSort");
			this.menuSeriesCustomSort.Id = 1281;
			this.menuSeriesCustomSort.Name = "menuSeriesCustomSort";
			resources.ApplyResources(this.menuBarsFormatPlaceholders, "menuBarsFormatPlaceholders");
			this.menuBarsFormatPlaceholders.Id = 119;
			this.menuBarsFormatPlaceholders.ImageOptions.ImageIndex = 68;
			this.menuBarsFormatPlaceholders.Name = "menuBarsFormatPlaceholders";
			resources.ApplyResources(this.menuBarsFormatSort, "menuBarsFormatSort");
			this.menuBarsFormatSort.Id = 120;
			this.menuBarsFormatSort.ImageOptions.ImageIndex = 191;
			this.menuBarsFormatSort.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.menuBarsFormatSortNone),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuBarsFirstOnRight),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuBarsWidestOnLeft, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuBarsWidestOnRight),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuBarsFormatSortDesc, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuBarsFormatSortAsc),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuBarsCustomSort),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuBarsFormatSortColumns, true)});
			this.menuBarsFormatSort.Name = "menuBarsFormatSort";
			this.menuBarsFormatSort.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
			resources.ApplyResources(this.menuBarsFormatSortNone, "menuBarsFormatSortNone");
			this.menuBarsFormatSortNone.Id = 123;
			this.menuBarsFormatSortNone.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.Left);
			this.menuBarsFormatSortNone.Name = "menuBarsFormatSortNone";
			resources.ApplyResources(this.menuBarsFirstOnRight, "menuBarsFirstOnRight");
			this.menuBarsFirstOnRight.Id = 1282;
			this.menuBarsFirstOnRight.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.Right);
			this.menuBarsFirstOnRight.Name = "menuBarsFirstOnRight";
			resources.ApplyResources(this.menuBarsWidestOnLeft, "menuBarsWidestOnLeft");
			this.menuBarsWidestOnLeft.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
			this.menuBarsWidestOnLeft.Id = 1358;
			this.menuBarsWidestOnLeft.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3, (System.Windows.Forms.Keys.OemOpenBrackets | System.Windows.Forms.Keys.Shift));
			this.menuBarsWidestOnLeft.Name = "menuBarsWidestOnLeft";
			resources.ApplyResources(this.menuBarsWidestOnRight, "menuBarsWidestOnRight");
			this.menuBarsWidestOnRight.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
			this.menuBarsWidestOnRight.Id = 1357;
			this.menuBarsWidestOnRight.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3, (System.Windows.Forms.Keys.OemCloseBrackets | System.Windows.Forms.Keys.Shift));
			this.menuBarsWidestOnRight.Name = "menuBarsWidestOnRight";
			resources.ApplyResources(this.menuBarsFormatSortDesc, "menuBarsFormatSortDesc");
			this.menuBarsFormatSortDesc.Id = 122;
			this.menuBarsFormatSortDesc.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.OemOpenBrackets);
			this.menuBarsFormatSortDesc.Name = "menuBarsFormatSortDesc";
			resources.ApplyResources(this.menuBarsFormatSortAsc, "menuBarsFormatSortAsc");
			this.menuBarsFormatSortAsc.Id = 121;
			this.menuBarsFormatSortAsc.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.OemCloseBrackets);
			this.menuBarsFormatSortAsc.Name = "menuBarsFormatSortAsc";
			resources.ApplyResources(this.menuBarsCustomSort, "menuBarsCustomSort");
			this.menuBarsCustomSort.Id = 1283;
			this.menuBarsCustomSort.Name = "menuBarsCustomSort";
			resources.ApplyResources(this.menuBarsFormatSortColumns, "menuBarsFormatSortColumns");
			this.menuBarsFormatSortColumns.Id = 133;
			this.menuBarsFormatSortColumns.Name = "menuBarsFormatSortColumns";
			resources.ApplyResources(this.menuBarsFormatWidths, "menuBarsFormatWidths");
			this.menuBarsFormatWidths.Id = 124;
			this.menuBarsFormatWidths.ImageOptions.ImageIndex = 81;
			this.menuBarsFormatWidths.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.menuBarFormatWidthsAuto)});
			this.menuBarsFormatWidths.Name = "menuBarsFormatWidths";
			this.menuBarFormatWidthsAuto.BindableChecked = true;
			resources.ApplyResources(this.menuBarFormatWidthsAuto, "menuBarFormatWidthsAuto");
			this.menuBarFormatWidthsAuto.Checked = true;
			this.menuBarFormatWidthsAuto.GroupIndex = HTTOPRIGHT;
			this.menuBarFormatWidthsAuto.Id = 1125;
			this.menuBarFormatWidthsAuto.Name = "menuBarFormatWidthsAuto";
			resources.ApplyResources(this.menuBarsFormatLabels, "menuBarsFormatLabels");
			this.menuBarsFormatLabels.Id = 128;
			this.menuBarsFormatLabels.ImageOptions.ImageIndex = 82;
			this.menuBarsFormatLabels.Name = "menuBarsFormatLabels";
			resources.ApplyResources(this.menuBarsFormatColumns, "menuBarsFormatColumns");
			this.menuBarsFormatColumns.Id = 130;
			this.menuBarsFormatColumns.ImageOptions.ImageIndex = 75;
			this.menuBarsFormatColumns.Name = "menuBarsFormatColumns";
			resources.ApplyResources(this.menuBarsFormatTotalsShow, "menuBarsFormatTotalsShow");
			this.menuBarsFormatTotalsShow.Id = 1132;
			this.menuBarsFormatTotalsShow.ImageOptions.ImageIndex = 215;
			this.menuBarsFormatTotalsShow.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Alt));
			this.menuBarsFormatTotalsShow.Name = "menuBarsFormatTotalsShow";
			this.menuBarsFormatTotalsShow.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
			resources.ApplyResources(this.menuFormatTasks, "menuFormatTasks");
			this.menuFormatTasks.Id = 98;
			this.menuFormatTasks.ImageOptions.ImageIndex = 151;
			this.menuFormatTasks.ImageOptions.LargeImageIndex = HTTOPRIGHT;
			this.menuFormatTasks.Name = "menuFormatTasks";
			this.menuFormatTasks.Visibility = ((DevExpress.XtraBars.BarItemVisibility)(DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime));
			resources.ApplyResources(this.menuChartProperties, "menuChartProperties");
			this.menuChartProperties.Id = HTTOPRIGHT;
			this.menuChartProperties.ImageOptions.ImageIndex = 122;
			this.menuChartProperties.ImageOptions.LargeImageIndex = 25;
			this.menuChartProperties.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt));
			this.menuChartProperties.Name = "menuChartProperties";
			this.menuSeriesColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.menuSeriesColor, "menuSeriesColor");
			this.menuSeriesColor.DropDownControl = this.popColor;
			this.menuSeriesColor.Id = 139;
			this.menuSeriesColor.ImageOptions.ImageIndex = 98;
			this.menuSeriesColor.Name = "menuSeriesColor";
			this.menuSeriesPattern.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.menuSeriesPattern, "menuSeriesPattern");
			this.menuSeriesPattern.DropDownControl = this.popPattern;
			this.menuSeriesPattern.Id = 140;
		}
	}
}
