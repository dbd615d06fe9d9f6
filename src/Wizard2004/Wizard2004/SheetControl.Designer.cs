using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Ribbon;
using SpreadsheetGear;
using SpreadsheetGear.Advanced.Cells;
using SpreadsheetGear.Windows.Forms;
using RenreTra;
using RenreTra.MetaData;

using Form   = System.Windows.Forms.Form;
using Cursor = System.Windows.Forms.Cursor;
using Control = System.Windows.Forms.Control;

using WizardResourceManager;

namespace Wizard2004
{
	partial class SheetControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SheetControl));
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.cellEditBar = new DevExpress.XtraBars.Bar();
			this.mnuUndo = new DevExpress.XtraBars.BarButtonItem();
			this.mnuRedo = new DevExpress.XtraBars.BarButtonItem();
			this.pe6RZC47d7 = new DevExpress.XtraBars.BarButtonItem();
			this.m0NRQtZQcH = new DevExpress.XtraBars.BarButtonItem();
			this.gc2Rg019oJ = new DevExpress.XtraBars.BarButtonItem();
			this.QpRRNaW5NG = new DevExpress.XtraBars.BarButtonItem();
			this.SU4xCIPCVl = new DevExpress.XtraBars.BarButtonItem();
			this.ynjRYxWR9f = new DevExpress.XtraBars.BarButtonItem();
			this.WtARSsf6k1 = new DevExpress.XtraBars.BarButtonItem();
			this.aHTRr2Y52x = new DevExpress.XtraBars.BarButtonItem();
			this.YmkRXkSXta = new DevExpress.XtraBars.BarButtonItem();
			this.Hk6R6PKAdk = new DevExpress.XtraBars.BarButtonItem();
			this.Lt2RaccDJh = new DevExpress.XtraBars.BarButtonItem();
			this.jU9xXj85VP = new DevExpress.XtraBars.BarButtonItem();
			this.wIsx0w0wHW = new DevExpress.XtraBars.BarButtonItem();
			this.zsJx6yIlrr = new DevExpress.XtraBars.BarButtonItem();
			this.OYJxnh7vGo = new DevExpress.XtraBars.BarButtonItem();
			this.GEhx9Y04wS = new DevExpress.XtraBars.BarButtonItem();
			this.E0nxeTpsT4 = new DevExpress.XtraBars.BarButtonItem();
			this.i60xdktEUR = new DevExpress.XtraBars.BarButtonItem();
			this.FwOxlWFeeh = new DevExpress.XtraBars.BarButtonItem();
			this.BEvxIJmgv9 = new DevExpress.XtraBars.BarButtonItem();
			this.pI5xvYk1Y0 = new DevExpress.XtraBars.BarButtonItem();
			this.yJkR7NabuX = new DevExpress.XtraBars.BarButtonItem();
			this.gvDxWSZAql = new DevExpress.XtraBars.BarEditItem();
			this.categoryComboRepository = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.O0Ex8iCHkE = new DevExpress.XtraBars.BarButtonItem();
			this.GyJxPgORxY = new DevExpress.XtraBars.BarButtonItem();
			this.XMAcbcR9q2 = new DevExpress.XtraBars.BarButtonItem();
			this.q7Tc88jlYo = new DevExpress.XtraBars.BarStaticItem();
			this.mnuTransposeDataOnly = new DevExpress.XtraBars.BarButtonItem();
			this.mnuTransposeChart = new DevExpress.XtraBars.BarButtonItem();
			this.mnuTransposePartially = new DevExpress.XtraBars.BarCheckItem();
			this.mnuEditInExcel = new DevExpress.XtraBars.BarButtonItem();
			this.menuClose = new DevExpress.XtraBars.BarButtonItem();
			this.barDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
			this.topDock = new DevExpress.XtraBars.BarDockControl();
			this.bottomDock = new DevExpress.XtraBars.BarDockControl();
			this.leftDock = new DevExpress.XtraBars.BarDockControl();
			this.rightDock = new DevExpress.XtraBars.BarDockControl();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.h6ax2edb0s = new DevExpress.XtraBars.BarButtonItem();
			this.hV5xsmLWMe = new DevExpress.XtraBars.BarSubItem();
			this.Pmyxmm1mmm = new DevExpress.XtraBars.BarButtonItem();
			this.StDxr4u9bl = new DevExpress.XtraBars.BarLinkContainerItem();
			this.K4rcWs0ZJX = new DevExpress.XtraBars.BarButtonItem();
			this.OcVcKEQKjI = new DevExpress.XtraBars.BarCheckItem();
			this.workbookView = new SpreadsheetGear.Windows.Forms.WorkbookView();
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
			this.x6FctUj4Zh = new DevExpress.XtraBars.BarButtonItem();
			this.Hegc3155aY = new DevExpress.XtraBars.BarButtonItem();
			this.MRvc0PqcpG = new DevExpress.XtraBars.BarButtonItem();
			this.imxcnF1OWH = new DevExpress.XtraBars.BarButtonItem();
			this.G9HcUuIh7i = new DevExpress.XtraBars.BarButtonItem();
			this.f0rcuX4rxC = new DevExpress.XtraBars.BarButtonItem();
			this.UjGcos4PhI = new DevExpress.XtraBars.BarButtonItem();
			this.kC0c1RLh7m = new DevExpress.XtraBars.BarButtonItem();
			this.MsHcJrnQUL = new DevExpress.XtraBars.BarSubItem();
			this.Cxvc9FQS4j = new DevExpress.XtraBars.BarButtonItem();
			this.aYbcEKMDuP = new DevExpress.XtraBars.BarButtonItem();
			this.Dlcc26CqAU = new DevExpress.XtraBars.BarButtonItem();
			this.KHicwdSZ0c = new DevExpress.XtraBars.BarButtonItem();
			this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.uxShowOnChart = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowInData = new DevExpress.XtraBars.BarCheckItem();
			this.uxDataFormat = new DevExpress.XtraBars.BarEditItem();
			this.reFormat = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.dataFormatPopup = new DevExpress.XtraEditors.PopupContainerControl();
			this.ucDataFormat = new Wizard2004.TaskPane.ucDataFormat();
			this.uxShowAsNetLine = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowAsBar = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowAsLine = new DevExpress.XtraBars.BarCheckItem();
			this.mVhcMnHkxd = new DevExpress.XtraBars.BarButtonGroup();
			this.uWtcffRN7K = new DevExpress.XtraBars.BarSubItem();
			this.uxIsOutlier = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowLine = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowRegressionLine = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowRegressionLabels = new DevExpress.XtraBars.BarCheckItem();
			this.uxInNormativeBand = new DevExpress.XtraBars.BarCheckItem();
			this.uxBarWidths = new DevExpress.XtraBars.BarCheckItem();
			this.uxSerie100Percent = new DevExpress.XtraBars.BarCheckItem();
			this.uxPlotOn2YAxis = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowAsCAGR = new DevExpress.XtraBars.BarCheckItem();
			this.uxIsPlaceholderBar = new DevExpress.XtraBars.BarCheckItem();
			this.uxIsTotalCascadeBar = new DevExpress.XtraBars.BarCheckItem();
			this.uxPH1 = new DevExpress.XtraBars.BarStaticItem();
			this.uxIncludeInSort = new DevExpress.XtraBars.BarCheckItem();
			this.uxTotalLabelText = new DevExpress.XtraBars.BarEditItem();
			this.reTotalLabelText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.uxShowBarLabel = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowBarLabel2 = new DevExpress.XtraBars.BarEditItem();
			this.uxreShowBarLabel2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.vlPcC7lnlY = new DevExpress.XtraBars.BarButtonItem();
			this.HE5ceMgUD2 = new DevExpress.XtraBars.BarButtonGroup();
			this.HWWc4ED8ma = new DevExpress.XtraBars.BarSubItem();
			this.uxShowBarOnChart = new DevExpress.XtraBars.BarCheckItem();
			this.uxShowBarAsData = new DevExpress.XtraBars.BarCheckItem();
			this.XS6cIm0mIy = new DevExpress.XtraBars.BarCheckItem();
			this.nGJcvVjTLP = new DevExpress.XtraBars.BarCheckItem();
			this.OS0cx1xuCt = new DevExpress.XtraBars.BarStaticItem();
			this.GkCccGxI4K = new DevExpress.XtraBars.BarStaticItem();
			this.barButtonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
			this.W9CcDQG2gG = new DevExpress.XtraBars.BarButtonGroup();
			this.itemtodelete1 = new DevExpress.XtraBars.BarButtonItem();
			this.itemtodelete2 = new DevExpress.XtraBars.BarButtonItem();
			this.tbSeries = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
			this.tbBars = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
			this.barCheckRepository = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.statusBar = new System.Windows.Forms.StatusStrip();
			this.RlhxBDYIp2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.HwvxjFUw1r = new System.Windows.Forms.ToolStripMenuItem();
			this.m4AcV0u39M = new System.Windows.Forms.ToolStripSeparator();
			this.jwvxzDDIKV = new System.Windows.Forms.ToolStripMenuItem();
			this.xhEcqjmWS2 = new System.Windows.Forms.ToolStripMenuItem();
			this.s4ichsU8yV = new System.Windows.Forms.ToolStripMenuItem();
			this.NnEciEG4VH = new System.Windows.Forms.ToolStripMenuItem();
			this.MOpcODVgjX = new System.Windows.Forms.ToolStripMenuItem();
			this.yMHcGtIFRW = new System.Windows.Forms.ToolStripMenuItem();
			this.statusTextLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusBarFunctionPanel = new System.Windows.Forms.ToolStripStatusLabel();
			this.contextPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.formulaBar = new SpreadsheetGear.Windows.Forms.FormulaBar();
			this.m34RBaY85K = new System.Windows.Forms.ToolStripMenuItem();
			this.AVZRjPdKeQ = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.jstRzYn7PU = new System.Windows.Forms.ToolStripMenuItem();
			this.Cq6xGv5IrY = new System.Windows.Forms.ToolStripMenuItem();
			this.I7MxwgrI96 = new System.Windows.Forms.ToolStripMenuItem();
			this.gnJxAfypRu = new System.Windows.Forms.ToolStripMenuItem();
			this.q5exJPMcuY = new System.Windows.Forms.ToolStripMenuItem();
			this.fdAxVmH0vU = new System.Windows.Forms.ToolStripMenuItem();
			this.AnJxqI8FrD = new System.Windows.Forms.ToolStripMenuItem();
			this.menuUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.AvXx3T5IXU = new System.Windows.Forms.ToolStripSeparator();
			this.nHdx7WxC6m = new System.Windows.Forms.ToolStripMenuItem();
			this.elsxtpQst3 = new System.Windows.Forms.ToolStripMenuItem();
			this.Qn9xSla8X7 = new System.Windows.Forms.ToolStripMenuItem();
			this.JRixMh7PAU = new System.Windows.Forms.ToolStripMenuItem();
			this.ltAxpDECUm = new System.Windows.Forms.ToolStripSeparator();
			this.whDxHSh6GO = new System.Windows.Forms.ToolStripMenuItem();
			this.dI6xxjipOP = new System.Windows.Forms.ToolStripMenuItem();
			this.msyxOgjN7D = new System.Windows.Forms.ToolStripMenuItem();
			this.DJmxcF53cL = new System.Windows.Forms.ToolStripMenuItem();
			this.sGGc5lV8uT = new System.Windows.Forms.ToolStripMenuItem();
			this.eFgxuraQAr = new System.Windows.Forms.ToolStripMenuItem();
			this.MnZx1twG5q = new System.Windows.Forms.ToolStripSeparator();
			this.GS7xU0Rfie = new System.Windows.Forms.ToolStripMenuItem();
			this.TyYxDFWjOA = new System.Windows.Forms.ToolStripMenuItem();
			this.VNFxRuS6W7 = new System.Windows.Forms.ToolStripMenuItem();
			this.W9YxLC06j2 = new System.Windows.Forms.ToolStripSeparator();
			this.GLBxif4b4k = new System.Windows.Forms.ToolStripMenuItem();
			this.eF0xhamGsa = new System.Windows.Forms.ToolStripSeparator();
			this.KgxxEyylqP = new System.Windows.Forms.ToolStripMenuItem();
			this.y3Xx52EmEx = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Jagx4mrZqW = new System.Windows.Forms.ToolStripMenuItem();
			this.txKxokb7aa = new System.Windows.Forms.ToolStripMenuItem();
			this.O7GxfZmD6L = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowInData = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBarShowInData = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowAsNetLine = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowAsBar = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowAsLine = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowOn2Y = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowOnChart = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowRegressionLine = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowRegressionLabels = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesShowLine = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeriesIsOutlier = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBarShowAsPlaceholder = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBarShowAsTotalCascade = new System.Windows.Forms.ToolStripMenuItem();
			this.menuShowBarLabel = new System.Windows.Forms.ToolStripMenuItem();
			this.menuIncludeBarInSort = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBarShowOnChart = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBarShowAsCAGR = new System.Windows.Forms.ToolStripMenuItem();
			this.menuIncludeSeriesInNormativeBand = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSetAsBarWidth = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSetAs100 = new System.Windows.Forms.ToolStripMenuItem();
			this.QlGxTl1o20 = new System.Windows.Forms.ToolStripMenuItem();
			this.hbrxKu8DSC = new System.Windows.Forms.ToolStripMenuItem();
			this.aYMxFEoGb7 = new System.Windows.Forms.ToolStripMenuItem();
			this.lyxxy7HN87 = new System.Windows.Forms.ToolStripMenuItem();
			this.s26xkXEa9N = new System.Windows.Forms.ToolStripMenuItem();
			this.BOtxQvr4Qe = new System.Windows.Forms.ToolStripMenuItem();
			this.CC1xZptFjo = new System.Windows.Forms.ToolStripMenuItem();
			this.A21xge6rZ3 = new System.Windows.Forms.ToolStripMenuItem();
			this.aFTxNcTq58 = new System.Windows.Forms.ToolStripMenuItem();
			this.I4uxY4D5qA = new System.Windows.Forms.ToolStripMenuItem();
			this.PbYcm7rSpG = new System.Windows.Forms.ToolStripMenuItem();
			this.C3KcdML664 = new System.Windows.Forms.ToolStripMenuItem();
			this.P4vclL45k2 = new System.Windows.Forms.ToolStripMenuItem();
			this.kYScPdU5n6 = new System.Windows.Forms.ToolStripMenuItem();
			this.S6ccTUuy50 = new System.Windows.Forms.ToolStripMenuItem();
			this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.categoryComboRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barDockingController)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reFormat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataFormatPopup)).BeginInit();
			this.dataFormatPopup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.reTotalLabelText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxreShowBarLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barCheckRepository)).BeginInit();
			this.statusBar.SuspendLayout();
			this.RlhxBDYIp2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).BeginInit();
			this.AVZRjPdKeQ.SuspendLayout();
			this.y3Xx52EmEx.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager
			// 
			this.barManager.AllowCustomization = false;
			this.barManager.AllowMoveBarOnToolbar = false;
			this.barManager.AllowQuickCustomization = false;
			this.barManager.AllowShowToolbarsPopup = false;
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.cellEditBar});
			this.barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("resource.Category"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("resource.Category1"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("resource.Category2")))});
			this.barManager.Controller = this.barDockingController;
			this.barManager.DockControls.Add(this.topDock);
			this.barManager.DockControls.Add(this.bottomDock);
			this.barManager.DockControls.Add(this.leftDock);
			this.barManager.DockControls.Add(this.rightDock);
			this.barManager.Form = this;
			this.barManager.Images = this.imageList;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.m0NRQtZQcH,
            this.pe6RZC47d7,
            this.gc2Rg019oJ,
            this.QpRRNaW5NG,
            this.ynjRYxWR9f,
            this.yJkR7NabuX,
            this.WtARSsf6k1,
            this.aHTRr2Y52x,
            this.YmkRXkSXta,
            this.Hk6R6PKAdk,
            this.Lt2RaccDJh,
            this.wIsx0w0wHW,
            this.OYJxnh7vGo,
            this.SU4xCIPCVl,
            this.GEhx9Y04wS,
            this.h6ax2edb0s,
            this.E0nxeTpsT4,
            this.BEvxIJmgv9,
            this.pI5xvYk1Y0,
            this.hV5xsmLWMe,
            this.Pmyxmm1mmm,
            this.i60xdktEUR,
            this.FwOxlWFeeh,
            this.gvDxWSZAql,
            this.O0Ex8iCHkE,
            this.GyJxPgORxY,
            this.mnuEditInExcel,
            this.StDxr4u9bl,
            this.zsJx6yIlrr,
            this.jU9xXj85VP,
            this.menuClose,
            this.mnuUndo,
            this.mnuRedo,
            this.K4rcWs0ZJX,
            this.XMAcbcR9q2,
            this.q7Tc88jlYo,
            this.OcVcKEQKjI,
            this.mnuTransposeDataOnly,
            this.mnuTransposePartially,
            this.mnuTransposeChart});
			this.barManager.MainMenu = this.cellEditBar;
			this.barManager.MaxItemId = 50;
			this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.categoryComboRepository});
			this.barManager.UseAltKeyForMenu = false;
			this.barManager.UseF10KeyForMenu = false;
			this.barManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BhARVjuBtG);
			// 
			// cellEditBar
			// 
			this.cellEditBar.BarName = "Main menu";
			this.cellEditBar.DockCol = 0;
			this.cellEditBar.DockRow = 0;
			this.cellEditBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.cellEditBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuUndo),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRedo),
            new DevExpress.XtraBars.LinkPersistInfo(this.pe6RZC47d7, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.m0NRQtZQcH),
            new DevExpress.XtraBars.LinkPersistInfo(this.gc2Rg019oJ),
            new DevExpress.XtraBars.LinkPersistInfo(this.QpRRNaW5NG),
            new DevExpress.XtraBars.LinkPersistInfo(this.SU4xCIPCVl),
            new DevExpress.XtraBars.LinkPersistInfo(this.ynjRYxWR9f),
            new DevExpress.XtraBars.LinkPersistInfo(this.WtARSsf6k1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.aHTRr2Y52x),
            new DevExpress.XtraBars.LinkPersistInfo(this.YmkRXkSXta),
            new DevExpress.XtraBars.LinkPersistInfo(this.Hk6R6PKAdk),
            new DevExpress.XtraBars.LinkPersistInfo(this.Lt2RaccDJh),
            new DevExpress.XtraBars.LinkPersistInfo(this.jU9xXj85VP),
            new DevExpress.XtraBars.LinkPersistInfo(this.wIsx0w0wHW),
            new DevExpress.XtraBars.LinkPersistInfo(this.zsJx6yIlrr),
            new DevExpress.XtraBars.LinkPersistInfo(this.OYJxnh7vGo),
            new DevExpress.XtraBars.LinkPersistInfo(this.GEhx9Y04wS, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.E0nxeTpsT4, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.i60xdktEUR),
            new DevExpress.XtraBars.LinkPersistInfo(this.FwOxlWFeeh),
            new DevExpress.XtraBars.LinkPersistInfo(this.BEvxIJmgv9, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.pI5xvYk1Y0),
            new DevExpress.XtraBars.LinkPersistInfo(this.yJkR7NabuX, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.gvDxWSZAql),
            new DevExpress.XtraBars.LinkPersistInfo(this.O0Ex8iCHkE),
            new DevExpress.XtraBars.LinkPersistInfo(this.GyJxPgORxY),
            new DevExpress.XtraBars.LinkPersistInfo(this.XMAcbcR9q2, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.q7Tc88jlYo, ""),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTransposeDataOnly, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTransposeChart),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTransposePartially),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuEditInExcel, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuClose, true)});
			this.cellEditBar.OptionsBar.AllowQuickCustomization = false;
			this.cellEditBar.OptionsBar.DisableClose = true;
			this.cellEditBar.OptionsBar.DisableCustomization = true;
			this.cellEditBar.OptionsBar.DrawDragBorder = false;
			this.cellEditBar.OptionsBar.MultiLine = true;
			this.cellEditBar.OptionsBar.UseWholeRow = true;
			resources.ApplyResources(this.cellEditBar, "z5VRTw4Ee7");
			// 
			// mnuUndo
			// 
			resources.ApplyResources(this.mnuUndo, "mnuUndo");
			this.mnuUndo.Id = 36;
			this.mnuUndo.ImageIndex = 26;
			this.mnuUndo.Name = "mnuUndo";
			this.mnuUndo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.mnuUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SjDvjVNTPQ);
			// 
			// mnuRedo
			// 
			resources.ApplyResources(this.mnuRedo, "mnuRedo");
			this.mnuRedo.Id = 37;
			this.mnuRedo.ImageIndex = 27;
			this.mnuRedo.Name = "mnuRedo";
			this.mnuRedo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.mnuRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mZQvzA2225);
			// 
			// pe6RZC47d7
			// 
			resources.ApplyResources(this.pe6RZC47d7, "pe6RZC47d7");
			this.pe6RZC47d7.CategoryGuid = System.Guid.Empty;
			this.pe6RZC47d7.Id = 1;
			this.pe6RZC47d7.ImageIndex = 6;
			this.pe6RZC47d7.Name = "pe6RZC47d7";
			this.pe6RZC47d7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BkAIQeZfQU);
			// 
			// m0NRQtZQcH
			// 
			resources.ApplyResources(this.m0NRQtZQcH, "m0NRQtZQcH");
			this.m0NRQtZQcH.CategoryGuid = System.Guid.Empty;
			this.m0NRQtZQcH.Id = 0;
			this.m0NRQtZQcH.ImageIndex = 7;
			this.m0NRQtZQcH.Name = "m0NRQtZQcH";
			this.m0NRQtZQcH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.x3fIg7oR4k);
			// 
			// gc2Rg019oJ
			// 
			resources.ApplyResources(this.gc2Rg019oJ, "gc2Rg019oJ");
			this.gc2Rg019oJ.CategoryGuid = System.Guid.Empty;
			this.gc2Rg019oJ.Id = 2;
			this.gc2Rg019oJ.ImageIndex = 8;
			this.gc2Rg019oJ.Name = "gc2Rg019oJ";
			this.gc2Rg019oJ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UgvIZqxb4x);
			// 
			// QpRRNaW5NG
			// 
			resources.ApplyResources(this.QpRRNaW5NG, "QpRRNaW5NG");
			this.QpRRNaW5NG.CategoryGuid = System.Guid.Empty;
			this.QpRRNaW5NG.Id = 3;
			this.QpRRNaW5NG.ImageIndex = 9;
			this.QpRRNaW5NG.Name = "QpRRNaW5NG";
			this.QpRRNaW5NG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Xl6INwTtqW);
			// 
			// SU4xCIPCVl
			// 
			resources.ApplyResources(this.SU4xCIPCVl, "SU4xCIPCVl");
			this.SU4xCIPCVl.CategoryGuid = System.Guid.Empty;
			this.SU4xCIPCVl.Id = 15;
			this.SU4xCIPCVl.ImageIndex = 10;
			this.SU4xCIPCVl.Name = "SU4xCIPCVl";
			this.SU4xCIPCVl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.lWovLciE6k);
			// 
			// ynjRYxWR9f
			// 
			resources.ApplyResources(this.ynjRYxWR9f, "ynjRYxWR9f");
			this.ynjRYxWR9f.CategoryGuid = System.Guid.Empty;
			this.ynjRYxWR9f.Id = 4;
			this.ynjRYxWR9f.ImageIndex = 11;
			this.ynjRYxWR9f.Name = "ynjRYxWR9f";
			this.ynjRYxWR9f.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GVfIYXYS7T);
			// 
			// WtARSsf6k1
			// 
			resources.ApplyResources(this.WtARSsf6k1, "WtARSsf6k1");
			this.WtARSsf6k1.CategoryGuid = System.Guid.Empty;
			this.WtARSsf6k1.Id = 7;
			this.WtARSsf6k1.ImageIndex = 0;
			this.WtARSsf6k1.Name = "WtARSsf6k1";
			this.WtARSsf6k1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SJFvhO5x7L);
			// 
			// aHTRr2Y52x
			// 
			resources.ApplyResources(this.aHTRr2Y52x, "aHTRr2Y52x");
			this.aHTRr2Y52x.CategoryGuid = System.Guid.Empty;
			this.aHTRr2Y52x.Id = 8;
			this.aHTRr2Y52x.ImageIndex = 1;
			this.aHTRr2Y52x.Name = "aHTRr2Y52x";
			this.aHTRr2Y52x.Tag = "tag";
			this.aHTRr2Y52x.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SUdviNAyKL);
			// 
			// YmkRXkSXta
			// 
			resources.ApplyResources(this.YmkRXkSXta, "YmkRXkSXta");
			this.YmkRXkSXta.CategoryGuid = System.Guid.Empty;
			this.YmkRXkSXta.Id = 9;
			this.YmkRXkSXta.ImageIndex = 2;
			this.YmkRXkSXta.Name = "YmkRXkSXta";
			this.YmkRXkSXta.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.B0LvOUCwpq);
			// 
			// Hk6R6PKAdk
			// 
			resources.ApplyResources(this.Hk6R6PKAdk, "Hk6R6PKAdk");
			this.Hk6R6PKAdk.CategoryGuid = System.Guid.Empty;
			this.Hk6R6PKAdk.Id = 10;
			this.Hk6R6PKAdk.ImageIndex = 3;
			this.Hk6R6PKAdk.Name = "Hk6R6PKAdk";
			this.Hk6R6PKAdk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.vy7vpuoL99);
			// 
			// Lt2RaccDJh
			// 
			resources.ApplyResources(this.Lt2RaccDJh, "Lt2RaccDJh");
			this.Lt2RaccDJh.CategoryGuid = System.Guid.Empty;
			this.Lt2RaccDJh.Id = 11;
			this.Lt2RaccDJh.ImageIndex = 4;
			this.Lt2RaccDJh.Name = "Lt2RaccDJh";
			this.Lt2RaccDJh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.okmvHjaMGL);
			// 
			// jU9xXj85VP
			// 
			resources.ApplyResources(this.jU9xXj85VP, "jU9xXj85VP");
			this.jU9xXj85VP.Id = 34;
			this.jU9xXj85VP.ImageIndex = 15;
			this.jU9xXj85VP.Name = "jU9xXj85VP";
			this.jU9xXj85VP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EWFv6a9ogl);
			// 
			// wIsx0w0wHW
			// 
			resources.ApplyResources(this.wIsx0w0wHW, "wIsx0w0wHW");
			this.wIsx0w0wHW.CategoryGuid = System.Guid.Empty;
			this.wIsx0w0wHW.Id = 13;
			this.wIsx0w0wHW.ImageIndex = 13;
			this.wIsx0w0wHW.Name = "wIsx0w0wHW";
			this.wIsx0w0wHW.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GQbvMUdvSB);
			// 
			// zsJx6yIlrr
			// 
			resources.ApplyResources(this.zsJx6yIlrr, "zsJx6yIlrr");
			this.zsJx6yIlrr.Id = 33;
			this.zsJx6yIlrr.ImageIndex = 14;
			this.zsJx6yIlrr.Name = "zsJx6yIlrr";
			this.zsJx6yIlrr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.xrhvXfomxx);
			// 
			// OYJxnh7vGo
			// 
			resources.ApplyResources(this.OYJxnh7vGo, "OYJxnh7vGo");
			this.OYJxnh7vGo.CategoryGuid = System.Guid.Empty;
			this.OYJxnh7vGo.Id = 14;
			this.OYJxnh7vGo.ImageIndex = 12;
			this.OYJxnh7vGo.Name = "OYJxnh7vGo";
			this.OYJxnh7vGo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.zoxvtwdZqV);
			// 
			// GEhx9Y04wS
			// 
			resources.ApplyResources(this.GEhx9Y04wS, "GEhx9Y04wS");
			this.GEhx9Y04wS.CategoryGuid = System.Guid.Empty;
			this.GEhx9Y04wS.Id = 16;
			this.GEhx9Y04wS.ImageIndex = 16;
			this.GEhx9Y04wS.Name = "GEhx9Y04wS";
			this.GEhx9Y04wS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.uAwvo0LWvZ);
			// 
			// E0nxeTpsT4
			// 
			resources.ApplyResources(this.E0nxeTpsT4, "E0nxeTpsT4");
			this.E0nxeTpsT4.Id = 19;
			this.E0nxeTpsT4.ImageIndex = 18;
			this.E0nxeTpsT4.Name = "E0nxeTpsT4";
			this.E0nxeTpsT4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.lfBvUU7cZq);
			// 
			// i60xdktEUR
			// 
			resources.ApplyResources(this.i60xdktEUR, "i60xdktEUR");
			this.i60xdktEUR.Id = 24;
			this.i60xdktEUR.ImageIndex = 19;
			this.i60xdktEUR.Name = "i60xdktEUR";
			this.i60xdktEUR.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RY2vuMMIyb);
			// 
			// FwOxlWFeeh
			// 
			resources.ApplyResources(this.FwOxlWFeeh, "FwOxlWFeeh");
			this.FwOxlWFeeh.Id = 25;
			this.FwOxlWFeeh.ImageIndex = 20;
			this.FwOxlWFeeh.Name = "FwOxlWFeeh";
			this.FwOxlWFeeh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.u8fv1E8eOO);
			// 
			// BEvxIJmgv9
			// 
			resources.ApplyResources(this.BEvxIJmgv9, "BEvxIJmgv9");
			this.BEvxIJmgv9.Id = 20;
			this.BEvxIJmgv9.ImageIndex = 21;
			this.BEvxIJmgv9.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control));
			this.BEvxIJmgv9.Name = "BEvxIJmgv9";
			this.BEvxIJmgv9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.eTAv0odLg3);
			// 
			// pI5xvYk1Y0
			// 
			resources.ApplyResources(this.pI5xvYk1Y0, "pI5xvYk1Y0");
			this.pI5xvYk1Y0.Id = 21;
			this.pI5xvYk1Y0.ImageIndex = 22;
			this.pI5xvYk1Y0.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control));
			this.pI5xvYk1Y0.Name = "pI5xvYk1Y0";
			this.pI5xvYk1Y0.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.wwWvnnifSw);
			// 
			// yJkR7NabuX
			// 
			resources.ApplyResources(this.yJkR7NabuX, "yJkR7NabuX");
			this.yJkR7NabuX.Id = 5;
			this.yJkR7NabuX.ImageIndex = 5;
			this.yJkR7NabuX.Name = "yJkR7NabuX";
			this.yJkR7NabuX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PdXvqdkPDw);
			// 
			// gvDxWSZAql
			// 
			resources.ApplyResources(this.gvDxWSZAql, "gvDxWSZAql");
			this.gvDxWSZAql.Edit = this.categoryComboRepository;
			this.gvDxWSZAql.Id = 26;
			this.gvDxWSZAql.Name = "gvDxWSZAql";
			this.gvDxWSZAql.EditValueChanged += new System.EventHandler(this.cZqISKHmvR);
			// 
			// categoryComboRepository
			// 
			resources.ApplyResources(this.categoryComboRepository, "vSuxbQqWDb");
			this.categoryComboRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("vSuxbQqWDb.Buttons"))))});
			this.categoryComboRepository.DropDownRows = 11;
			this.categoryComboRepository.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items"), resources.GetObject("vSuxbQqWDb.Items1"), ((int)(resources.GetObject("vSuxbQqWDb.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items3"), resources.GetObject("vSuxbQqWDb.Items4"), ((int)(resources.GetObject("vSuxbQqWDb.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items6"), resources.GetObject("vSuxbQqWDb.Items7"), ((int)(resources.GetObject("vSuxbQqWDb.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items9"), resources.GetObject("vSuxbQqWDb.Items10"), ((int)(resources.GetObject("vSuxbQqWDb.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items12"), resources.GetObject("vSuxbQqWDb.Items13"), ((int)(resources.GetObject("vSuxbQqWDb.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items15"), resources.GetObject("vSuxbQqWDb.Items16"), ((int)(resources.GetObject("vSuxbQqWDb.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items18"), resources.GetObject("vSuxbQqWDb.Items19"), ((int)(resources.GetObject("vSuxbQqWDb.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items21"), resources.GetObject("vSuxbQqWDb.Items22"), ((int)(resources.GetObject("vSuxbQqWDb.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items24"), resources.GetObject("vSuxbQqWDb.Items25"), ((int)(resources.GetObject("vSuxbQqWDb.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items27"), resources.GetObject("vSuxbQqWDb.Items28"), ((int)(resources.GetObject("vSuxbQqWDb.Items29")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("vSuxbQqWDb.Items30"), resources.GetObject("vSuxbQqWDb.Items31"), ((int)(resources.GetObject("vSuxbQqWDb.Items32"))))});
			this.categoryComboRepository.Name = "vSuxbQqWDb";
			// 
			// O0Ex8iCHkE
			// 
			resources.ApplyResources(this.O0Ex8iCHkE, "O0Ex8iCHkE");
			this.O0Ex8iCHkE.Id = 27;
			this.O0Ex8iCHkE.ImageIndex = 23;
			this.O0Ex8iCHkE.Name = "O0Ex8iCHkE";
			this.O0Ex8iCHkE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BsxvA9nEnw);
			// 
			// GyJxPgORxY
			// 
			resources.ApplyResources(this.GyJxPgORxY, "GyJxPgORxY");
			this.GyJxPgORxY.Id = 28;
			this.GyJxPgORxY.ImageIndex = 24;
			this.GyJxPgORxY.Name = "GyJxPgORxY";
			this.GyJxPgORxY.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.vJYvVN4T0s);
			// 
			// XMAcbcR9q2
			// 
			this.XMAcbcR9q2.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			resources.ApplyResources(this.XMAcbcR9q2, "XMAcbcR9q2");
			this.XMAcbcR9q2.Id = 41;
			this.XMAcbcR9q2.Name = "XMAcbcR9q2";
			this.XMAcbcR9q2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.XMAcbcR9q2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.hsJRiysLp4);
			// 
			// q7Tc88jlYo
			// 
			this.q7Tc88jlYo.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			resources.ApplyResources(this.q7Tc88jlYo, "q7Tc88jlYo");
			this.q7Tc88jlYo.Id = 42;
			this.q7Tc88jlYo.Name = "q7Tc88jlYo";
			this.q7Tc88jlYo.TextAlignment = System.Drawing.StringAlignment.Near;
			this.q7Tc88jlYo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// mnuTransposeDataOnly
			// 
			this.mnuTransposeDataOnly.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.mnuTransposeDataOnly, "mnuTransposeDataOnly");
			this.mnuTransposeDataOnly.Id = 46;
			this.mnuTransposeDataOnly.ImageIndex = 69;
			this.mnuTransposeDataOnly.Name = "mnuTransposeDataOnly";
			this.mnuTransposeDataOnly.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HJ2RpD7arY);
			// 
			// mnuTransposeChart
			// 
			this.mnuTransposeChart.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.mnuTransposeChart, "mnuTransposeChart");
			this.mnuTransposeChart.Id = 48;
			this.mnuTransposeChart.ImageIndex = 70;
			this.mnuTransposeChart.Name = "mnuTransposeChart";
			this.mnuTransposeChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.w6PR3H0428);
			// 
			// mnuTransposePartially
			// 
			this.mnuTransposePartially.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.mnuTransposePartially, "mnuTransposePartially");
			this.mnuTransposePartially.Id = 47;
			this.mnuTransposePartially.ImageIndex = 71;
			this.mnuTransposePartially.Name = "mnuTransposePartially";
			this.mnuTransposePartially.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LZ6RtGMPXk);
			// 
			// mnuEditInExcel
			// 
			this.mnuEditInExcel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.mnuEditInExcel, "mnuEditInExcel");
			this.mnuEditInExcel.Enabled = false;
			this.mnuEditInExcel.Id = 30;
			this.mnuEditInExcel.ImageIndex = 25;
			this.mnuEditInExcel.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control));
			this.mnuEditInExcel.Name = "mnuEditInExcel";
			this.mnuEditInExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// menuClose
			// 
			this.menuClose.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.menuClose, "menuClose");
			this.menuClose.Id = 35;
			this.menuClose.Name = "menuClose";
			this.menuClose.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.menuClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.L9DvBKSILP);
			// 
			// barDockingController
			// 
			this.barDockingController.PropertiesBar.AllowLinkLighting = false;
			this.barDockingController.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
			this.barDockingController.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
			// 
			// topDock
			// 
			this.topDock.CausesValidation = false;
			resources.ApplyResources(this.topDock, "pg1RK9HXFY");
			// 
			// bottomDock
			// 
			this.bottomDock.CausesValidation = false;
			resources.ApplyResources(this.bottomDock, "Qm2RDjpj0q");
			// 
			// leftDock
			// 
			this.leftDock.CausesValidation = false;
			resources.ApplyResources(this.leftDock, "G22RFYOLuG");
			// 
			// rightDock
			// 
			this.rightDock.CausesValidation = false;
			resources.ApplyResources(this.rightDock, "SGIRyiKa1m");
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tFnRPVCkb1.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Image0.png");
			this.imageList.Images.SetKeyName(1, "Image1.png");
			this.imageList.Images.SetKeyName(2, "Image2.png");
			this.imageList.Images.SetKeyName(3, "Image3.png");
			this.imageList.Images.SetKeyName(4, "Image4.png");
			this.imageList.Images.SetKeyName(5, "Image5.png");
			this.imageList.Images.SetKeyName(6, "Image6.png");
			this.imageList.Images.SetKeyName(7, "Image7.png");
			this.imageList.Images.SetKeyName(8, "Image8.png");
			this.imageList.Images.SetKeyName(9, "Image9.png");
			this.imageList.Images.SetKeyName(10, "Image10.png");
			this.imageList.Images.SetKeyName(11, "Image11.png");
			this.imageList.Images.SetKeyName(12, "Image12.png");
			this.imageList.Images.SetKeyName(13, "Image13.png");
			this.imageList.Images.SetKeyName(14, "Image14.png");
			this.imageList.Images.SetKeyName(15, "Image15.png");
			this.imageList.Images.SetKeyName(16, "Image16.png");
			this.imageList.Images.SetKeyName(17, "Image17.png");
			this.imageList.Images.SetKeyName(18, "Image18.png");
			this.imageList.Images.SetKeyName(19, "Image19.png");
			this.imageList.Images.SetKeyName(20, "Image20.png");
			this.imageList.Images.SetKeyName(21, "Image21.png");
			this.imageList.Images.SetKeyName(22, "Image22.png");
			this.imageList.Images.SetKeyName(23, "Image23.png");
			this.imageList.Images.SetKeyName(24, "Image24.png");
			this.imageList.Images.SetKeyName(25, "Image25.png");
			this.imageList.Images.SetKeyName(26, "Image26.png");
			this.imageList.Images.SetKeyName(27, "Image27.png");
			this.imageList.Images.SetKeyName(28, "Image28.png");
			this.imageList.Images.SetKeyName(29, "Image29.png");
			this.imageList.Images.SetKeyName(30, "Image30.png");
			this.imageList.Images.SetKeyName(31, "Image31.png");
			this.imageList.Images.SetKeyName(32, "Image32.png");
			this.imageList.Images.SetKeyName(33, "Image33.png");
			this.imageList.Images.SetKeyName(34, "Image34.png");
			this.imageList.Images.SetKeyName(35, "Image35.png");
			this.imageList.Images.SetKeyName(36, "Image36.png");
			this.imageList.Images.SetKeyName(37, "Image37.png");
			this.imageList.Images.SetKeyName(38, "Image38.png");
			this.imageList.Images.SetKeyName(39, "Image39.png");
			this.imageList.Images.SetKeyName(40, "Image40.png");
			imageList.Images.SetKeyName(41, "_cursor.png");
			imageList.Images.SetKeyName(42, "_queryhelp.png");
			imageList.Images.SetKeyName(43, "Call.png");
			imageList.Images.SetKeyName(44, "Map.png");
			imageList.Images.SetKeyName(45, "Zone.png");
			imageList.Images.SetKeyName(46, "Cut.png");
			imageList.Images.SetKeyName(47, "NormativeBand.png");
			imageList.Images.SetKeyName(48, "MergedCell.png");
			this.imageList.Images.SetKeyName(49, "ALLco.png");
			imageList.Images.SetKeyName(50, "PlaceholderBar.png");
			imageList.Images.SetKeyName(51, "DeletedBar.png");
			imageList.Images.SetKeyName(52, "MergedSort.png");
			imageList.Images.SetKeyName(53, "SelectDistinct(4).png");
			imageList.Images.SetKeyName(54, "Dependencies(6).png");
			imageList.Images.SetKeyName(55, "RC_Regressionlabels.png");
			imageList.Images.SetKeyName(56, "Dropdown2.png");
			this.imageList.Images.SetKeyName(57, "Dropdown12.png");
			this.imageList.Images.SetKeyName(58, "Image58.png");
			this.imageList.Images.SetKeyName(59, "Image59.png");
			this.imageList.Images.SetKeyName(60, "Image60.png");
			this.imageList.Images.SetKeyName(61, "Image61.png");
			this.imageList.Images.SetKeyName(62, "Image62.png");
			this.imageList.Images.SetKeyName(63, "Image63.png");
			imageList.Images.SetKeyName(64, "Copy.png");
			imageList.Images.SetKeyName(65, "Paste.png");
			imageList.Images.SetKeyName(66, "Delete.png");
			this.imageList.Images.SetKeyName(67, "Image67.png");
			this.imageList.Images.SetKeyName(68, "Image68.png");
			this.imageList.Images.SetKeyName(69, "Image69.png");
			this.imageList.Images.SetKeyName(70, "Image70.png");
			this.imageList.Images.SetKeyName(71, "Image71.png");
			// 
			// h6ax2edb0s
			// 
			resources.ApplyResources(this.h6ax2edb0s, "h6ax2edb0s");
			this.h6ax2edb0s.Id = 18;
			this.h6ax2edb0s.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
			this.h6ax2edb0s.Name = "h6ax2edb0s";
			this.h6ax2edb0s.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ENmv599id6);
			// 
			// hV5xsmLWMe
			// 
			resources.ApplyResources(this.hV5xsmLWMe, "hV5xsmLWMe");
			this.hV5xsmLWMe.Id = 22;
			this.hV5xsmLWMe.Name = "hV5xsmLWMe";
			this.hV5xsmLWMe.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// Pmyxmm1mmm
			// 
			resources.ApplyResources(this.Pmyxmm1mmm, "Pmyxmm1mmm");
			this.Pmyxmm1mmm.Id = 23;
			this.Pmyxmm1mmm.Name = "Pmyxmm1mmm";
			this.Pmyxmm1mmm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.vy7vpuoL99);
			// 
			// StDxr4u9bl
			// 
			resources.ApplyResources(this.StDxr4u9bl, "StDxr4u9bl");
			this.StDxr4u9bl.Id = 31;
			this.StDxr4u9bl.Name = "StDxr4u9bl";
			// 
			// K4rcWs0ZJX
			// 
			resources.ApplyResources(this.K4rcWs0ZJX, "K4rcWs0ZJX");
			this.K4rcWs0ZJX.Id = 39;
			this.K4rcWs0ZJX.Name = "K4rcWs0ZJX";
			this.K4rcWs0ZJX.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
			// 
			// OcVcKEQKjI
			// 
			this.OcVcKEQKjI.Id = 49;
			this.OcVcKEQKjI.Name = "OcVcKEQKjI";
			// 
			// workbookView
			// 
			resources.ApplyResources(this.workbookView, "E9ycAlAEjw");
			this.workbookView.ExtraColor = new System.Drawing.Color[] {
        (System.Drawing.Color)(resources.GetObject("E9ycAlAEjw.ExtraColor"))};
			this.workbookView.Name = "E9ycAlAEjw";
			this.barManager.SetPopupContextMenu(this.workbookView, this.popupMenu1);
			this.workbookView.WorkbookSetState = resources.GetString("E9ycAlAEjw.WorkbookSetState");
			this.workbookView.RangeChanged += new SpreadsheetGear.Windows.Forms.RangeChangedEventHandler(this.AcVvK0iO2Y);
			this.workbookView.RangeSelectionChanged += new SpreadsheetGear.Windows.Forms.RangeSelectionChangedEventHandler(this.VvtvPjPZcK);
			this.workbookView.Enter += new System.EventHandler(this.NNLvZKt6h7);
			this.workbookView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FaFvysYKO6);
			this.workbookView.Leave += new System.EventHandler(this.d00vgsuDGb);
			// 
			// popupMenu1
			// 
			this.popupMenu1.ItemLinks.Add(this.x6FctUj4Zh);
			this.popupMenu1.ItemLinks.Add(this.Hegc3155aY);
			this.popupMenu1.ItemLinks.Add(this.MRvc0PqcpG);
			this.popupMenu1.ItemLinks.Add(this.imxcnF1OWH);
			this.popupMenu1.ItemLinks.Add(this.G9HcUuIh7i, true);
			this.popupMenu1.ItemLinks.Add(this.f0rcuX4rxC);
			this.popupMenu1.ItemLinks.Add(this.UjGcos4PhI);
			this.popupMenu1.ItemLinks.Add(this.kC0c1RLh7m);
			this.popupMenu1.ItemLinks.Add(this.MsHcJrnQUL, true);
			this.popupMenu1.ItemLinks.Add(this.KHicwdSZ0c, true);
			this.popupMenu1.Name = "popupMenu1";
			this.popupMenu1.Ribbon = this.ribbon;
			this.popupMenu1.RibbonToolbar = this.tbSeries;
			// 
			// x6FctUj4Zh
			// 
			resources.ApplyResources(this.x6FctUj4Zh, "x6FctUj4Zh");
			this.x6FctUj4Zh.Id = 22;
			this.x6FctUj4Zh.ImageIndex = 0;
			this.x6FctUj4Zh.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X
            | System.Windows.Forms.Keys.Control))));
			this.x6FctUj4Zh.Name = "x6FctUj4Zh";
			// 
			// Hegc3155aY
			// 
			resources.ApplyResources(this.Hegc3155aY, "Hegc3155aY");
			this.Hegc3155aY.Id = 23;
			this.Hegc3155aY.ImageIndex = 1;
			this.Hegc3155aY.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C
            | System.Windows.Forms.Keys.Control))));
			this.Hegc3155aY.Name = "Hegc3155aY";
			// 
			// MRvc0PqcpG
			// 
			resources.ApplyResources(this.MRvc0PqcpG, "MRvc0PqcpG");
			this.MRvc0PqcpG.Id = 24;
			this.MRvc0PqcpG.ImageIndex = 2;
			this.MRvc0PqcpG.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V
            | System.Windows.Forms.Keys.Control))));
			this.MRvc0PqcpG.Name = "MRvc0PqcpG";
			// 
			// imxcnF1OWH
			// 
			resources.ApplyResources(this.imxcnF1OWH, "imxcnF1OWH");
			this.imxcnF1OWH.Id = 25;
			this.imxcnF1OWH.ImageIndex = 3;
			this.imxcnF1OWH.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt))));
			this.imxcnF1OWH.Name = "imxcnF1OWH";
			// 
			// G9HcUuIh7i
			// 
			resources.ApplyResources(this.G9HcUuIh7i, "G9HcUuIh7i");
			this.G9HcUuIh7i.Id = 27;
			this.G9HcUuIh7i.Name = "G9HcUuIh7i";
			// 
			// f0rcuX4rxC
			// 
			resources.ApplyResources(this.f0rcuX4rxC, "f0rcuX4rxC");
			this.f0rcuX4rxC.Id = 28;
			this.f0rcuX4rxC.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Control))));
			this.f0rcuX4rxC.Name = "f0rcuX4rxC";
			// 
			// UjGcos4PhI
			// 
			resources.ApplyResources(this.UjGcos4PhI, "UjGcos4PhI");
			this.UjGcos4PhI.Id = 52;
			this.UjGcos4PhI.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift))));
			this.UjGcos4PhI.Name = "UjGcos4PhI";
			// 
			// kC0c1RLh7m
			// 
			resources.ApplyResources(this.kC0c1RLh7m, "kC0c1RLh7m");
			this.kC0c1RLh7m.Id = 29;
			this.kC0c1RLh7m.Name = "kC0c1RLh7m";
			// 
			// MsHcJrnQUL
			// 
			resources.ApplyResources(this.MsHcJrnQUL, "MsHcJrnQUL");
			this.MsHcJrnQUL.Id = 31;
			this.MsHcJrnQUL.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.Cxvc9FQS4j),
            new DevExpress.XtraBars.LinkPersistInfo(this.aYbcEKMDuP),
            new DevExpress.XtraBars.LinkPersistInfo(this.Dlcc26CqAU)});
			this.MsHcJrnQUL.Name = "MsHcJrnQUL";
			// 
			// Cxvc9FQS4j
			// 
			resources.ApplyResources(this.Cxvc9FQS4j, "Cxvc9FQS4j");
			this.Cxvc9FQS4j.Id = 32;
			this.Cxvc9FQS4j.ImageIndex = 19;
			this.Cxvc9FQS4j.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))));
			this.Cxvc9FQS4j.Name = "Cxvc9FQS4j";
			// 
			// aYbcEKMDuP
			// 
			resources.ApplyResources(this.aYbcEKMDuP, "aYbcEKMDuP");
			this.aYbcEKMDuP.Id = 33;
			this.aYbcEKMDuP.ImageIndex = 20;
			this.aYbcEKMDuP.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))));
			this.aYbcEKMDuP.Name = "aYbcEKMDuP";
			// 
			// Dlcc26CqAU
			// 
			resources.ApplyResources(this.Dlcc26CqAU, "Dlcc26CqAU");
			this.Dlcc26CqAU.Id = 34;
			this.Dlcc26CqAU.ImageIndex = 18;
			this.Dlcc26CqAU.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))));
			this.Dlcc26CqAU.Name = "Dlcc26CqAU";
			// 
			// KHicwdSZ0c
			// 
			resources.ApplyResources(this.KHicwdSZ0c, "KHicwdSZ0c");
			this.KHicwdSZ0c.Id = 30;
			this.KHicwdSZ0c.ImageIndex = 5;
			this.KHicwdSZ0c.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
			this.KHicwdSZ0c.Name = "KHicwdSZ0c";
			// 
			// ribbon
			// 
			resources.ApplyResources(this.ribbon, "E3TcHa3KIK");
			this.ribbon.Controller = this.barDockingController;
			this.ribbon.ExpandCollapseItem.Id = 0;
			this.ribbon.Images = this.imageList;
			this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.uxShowOnChart,
            this.uxShowInData,
            this.uxDataFormat,
            this.uxShowAsNetLine,
            this.uxShowAsBar,
            this.uxShowAsLine,
            this.mVhcMnHkxd,
            this.uxShowAsCAGR,
            this.uxPlotOn2YAxis,
            this.uxIsPlaceholderBar,
            this.uxIsTotalCascadeBar,
            this.uxPH1,
            this.uxIncludeInSort,
            this.uxTotalLabelText,
            this.uxShowBarLabel,
            this.uxShowBarLabel2,
            this.x6FctUj4Zh,
            this.Hegc3155aY,
            this.MRvc0PqcpG,
            this.imxcnF1OWH,
            this.vlPcC7lnlY,
            this.G9HcUuIh7i,
            this.f0rcuX4rxC,
            this.kC0c1RLh7m,
            this.KHicwdSZ0c,
            this.MsHcJrnQUL,
            this.Cxvc9FQS4j,
            this.aYbcEKMDuP,
            this.Dlcc26CqAU,
            this.HE5ceMgUD2,
            this.XS6cIm0mIy,
            this.nGJcvVjTLP,
            this.OS0cx1xuCt,
            this.GkCccGxI4K,
            this.uxBarWidths,
            this.uxIsOutlier,
            this.uxInNormativeBand,
            this.uxShowLine,
            this.uxShowRegressionLine,
            this.uxShowRegressionLabels,
            this.uWtcffRN7K,
            this.HWWc4ED8ma,
            this.barButtonGroup2,
            this.UjGcos4PhI,
            this.uxSerie100Percent,
            this.W9CcDQG2gG,
            this.itemtodelete1,
            this.itemtodelete2,
            this.uxShowBarOnChart,
            this.uxShowBarAsData});
			this.ribbon.MaxItemId = 58;
			this.ribbon.MiniToolbars.Add(this.tbSeries);
			this.ribbon.MiniToolbars.Add(this.tbBars);
			this.ribbon.Name = "E3TcHa3KIK";
			this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reFormat,
            this.barCheckRepository,
            this.reTotalLabelText,
            this.uxreShowBarLabel2});
			this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
			this.ribbon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.h1pRqFKSKZ);
			// 
			// uxShowOnChart
			// 
			resources.ApplyResources(this.uxShowOnChart, "uxShowOnChart");
			this.uxShowOnChart.Id = 2;
			this.uxShowOnChart.ImageIndex = 60;
			this.uxShowOnChart.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back)
            | System.Windows.Forms.Keys.ShiftKey)
            | System.Windows.Forms.Keys.Space)
            | System.Windows.Forms.Keys.Control))));
			this.uxShowOnChart.Name = "uxShowOnChart";
			this.uxShowOnChart.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxShowInData
			// 
			resources.ApplyResources(this.uxShowInData, "uxShowInData");
			this.uxShowInData.Id = 3;
			this.uxShowInData.ImageIndex = 57;
			this.uxShowInData.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
			this.uxShowInData.Name = "uxShowInData";
			this.uxShowInData.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxDataFormat
			// 
			resources.ApplyResources(this.uxDataFormat, "uxDataFormat");
			this.uxDataFormat.Edit = this.reFormat;
			this.uxDataFormat.Id = 4;
			this.uxDataFormat.ItemAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("uxDataFormat.ItemAppearance.Normal.BackColor")));
			this.uxDataFormat.ItemAppearance.Normal.Options.UseBackColor = true;
			this.uxDataFormat.Name = "uxDataFormat";
			// 
			// reFormat
			// 
			this.reFormat.Appearance.Options.UseTextOptions = true;
			this.reFormat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.reFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("reFormat.Buttons"))))});
			this.reFormat.Name = "reFormat";
			this.reFormat.PopupControl = this.dataFormatPopup;
			this.reFormat.PopupSizeable = false;
			this.reFormat.ShowPopupCloseButton = false;
			// 
			// dataFormatPopup
			// 
			resources.ApplyResources(this.dataFormatPopup, "tRXcpTLfTi");
			this.dataFormatPopup.Controls.Add(this.ucDataFormat);
			this.dataFormatPopup.Name = "tRXcpTLfTi";
			// 
			// ucDataFormat
			// 
			this.ucDataFormat.DefaultFormat = null;
			resources.ApplyResources(this.ucDataFormat, "ucDataFormat");
			this.ucDataFormat.IsCustomFormat = true;
			this.ucDataFormat.Name = "ucDataFormat";
			this.ucDataFormat.NumberFormat = null;
			// 
			// uxShowAsNetLine
			// 
			resources.ApplyResources(this.uxShowAsNetLine, "uxShowAsNetLine");
			this.uxShowAsNetLine.Id = 7;
			this.uxShowAsNetLine.ImageIndex = 58;
			this.uxShowAsNetLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control))));
			this.uxShowAsNetLine.Name = "uxShowAsNetLine";
			// 
			// uxShowAsBar
			// 
			resources.ApplyResources(this.uxShowAsBar, "uxShowAsBar");
			this.uxShowAsBar.Id = 8;
			this.uxShowAsBar.ImageIndex = 48;
			this.uxShowAsBar.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control))));
			this.uxShowAsBar.Name = "uxShowAsBar";
			// 
			// uxShowAsLine
			// 
			resources.ApplyResources(this.uxShowAsLine, "uxShowAsLine");
			this.uxShowAsLine.Id = 9;
			this.uxShowAsLine.ImageIndex = 60;
			this.uxShowAsLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.J | System.Windows.Forms.Keys.Control))));
			this.uxShowAsLine.Name = "uxShowAsLine";
			// 
			// mVhcMnHkxd
			// 
			this.mVhcMnHkxd.Id = 10;
			this.mVhcMnHkxd.ItemLinks.Add(this.uWtcffRN7K);
			this.mVhcMnHkxd.Name = "mVhcMnHkxd";
			// 
			// uWtcffRN7K
			// 
			resources.ApplyResources(this.uWtcffRN7K, "uWtcffRN7K");
			this.uWtcffRN7K.CategoryGuid = new System.Guid("14f4be27-3330-44c1-9c38-503c03ec2983");
			this.uWtcffRN7K.Id = 48;
			this.uWtcffRN7K.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowOnChart),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowInData),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxIsOutlier),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowRegressionLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowRegressionLabels),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxInNormativeBand),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxBarWidths),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxSerie100Percent),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowAsBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowAsNetLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowAsLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxPlotOn2YAxis)});
			this.uWtcffRN7K.Name = "uWtcffRN7K";
			this.uWtcffRN7K.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.uWtcffRN7K.ShowMenuCaption = true;
			// 
			// uxIsOutlier
			// 
			resources.ApplyResources(this.uxIsOutlier, "uxIsOutlier");
			this.uxIsOutlier.CategoryGuid = new System.Guid("b66f2e32-23cd-45a8-b10e-f3e58c0024a8");
			this.uxIsOutlier.Id = 43;
			this.uxIsOutlier.ImageIndex = 53;
			this.uxIsOutlier.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control))));
			this.uxIsOutlier.Name = "uxIsOutlier";
			this.uxIsOutlier.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxShowLine
			// 
			resources.ApplyResources(this.uxShowLine, "uxShowLine");
			this.uxShowLine.CategoryGuid = new System.Guid("b86cd7c2-dad1-4fd0-9746-82c615226295");
			this.uxShowLine.Id = 45;
			this.uxShowLine.ImageIndex = 63;
			this.uxShowLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control))));
			this.uxShowLine.Name = "uxShowLine";
			this.uxShowLine.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxShowRegressionLine
			// 
			resources.ApplyResources(this.uxShowRegressionLine, "uxShowRegressionLine");
			this.uxShowRegressionLine.CategoryGuid = new System.Guid("b86cd7c2-dad1-4fd0-9746-82c615226295");
			this.uxShowRegressionLine.Id = 46;
			this.uxShowRegressionLine.ImageIndex = 54;
			this.uxShowRegressionLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.K | System.Windows.Forms.Keys.Control))));
			this.uxShowRegressionLine.Name = "uxShowRegressionLine";
			this.uxShowRegressionLine.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxShowRegressionLabels
			// 
			resources.ApplyResources(this.uxShowRegressionLabels, "uxShowRegressionLabels");
			this.uxShowRegressionLabels.CategoryGuid = new System.Guid("b86cd7c2-dad1-4fd0-9746-82c615226295");
			this.uxShowRegressionLabels.Id = 47;
			this.uxShowRegressionLabels.ImageIndex = 55;
			this.uxShowRegressionLabels.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control))));
			this.uxShowRegressionLabels.Name = "uxShowRegressionLabels";
			this.uxShowRegressionLabels.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxInNormativeBand
			// 
			resources.ApplyResources(this.uxInNormativeBand, "uxInNormativeBand");
			this.uxInNormativeBand.CategoryGuid = new System.Guid("29931f44-eb80-4bd2-a3a1-33213145a099");
			this.uxInNormativeBand.Id = 44;
			this.uxInNormativeBand.ImageIndex = 59;
			this.uxInNormativeBand.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
			this.uxInNormativeBand.Name = "uxInNormativeBand";
			this.uxInNormativeBand.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxBarWidths
			// 
			resources.ApplyResources(this.uxBarWidths, "uxBarWidths");
			this.uxBarWidths.CategoryGuid = new System.Guid("bcb84e74-65a2-4e32-8342-05a466e3ce28");
			this.uxBarWidths.Id = 42;
			this.uxBarWidths.ImageIndex = 56;
			this.uxBarWidths.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
			this.uxBarWidths.Name = "uxBarWidths";
			// 
			// uxSerie100Percent
			// 
			resources.ApplyResources(this.uxSerie100Percent, "uxSerie100Percent");
			this.uxSerie100Percent.CategoryGuid = new System.Guid("14f4be27-3330-44c1-9c38-503c03ec2983");
			this.uxSerie100Percent.Id = 53;
			this.uxSerie100Percent.ImageIndex = 68;
			this.uxSerie100Percent.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
			this.uxSerie100Percent.Name = "uxSerie100Percent";
			// 
			// uxPlotOn2YAxis
			// 
			resources.ApplyResources(this.uxPlotOn2YAxis, "uxPlotOn2YAxis");
			this.uxPlotOn2YAxis.Id = 12;
			this.uxPlotOn2YAxis.ImageIndex = 64;
			this.uxPlotOn2YAxis.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
			this.uxPlotOn2YAxis.Name = "uxPlotOn2YAxis";
			// 
			// uxShowAsCAGR
			// 
			resources.ApplyResources(this.uxShowAsCAGR, "uxShowAsCAGR");
			this.uxShowAsCAGR.Id = 11;
			this.uxShowAsCAGR.ImageIndex = 66;
			this.uxShowAsCAGR.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt))));
			this.uxShowAsCAGR.Name = "uxShowAsCAGR";
			this.uxShowAsCAGR.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxIsPlaceholderBar
			// 
			resources.ApplyResources(this.uxIsPlaceholderBar, "uxIsPlaceholderBar");
			this.uxIsPlaceholderBar.Id = 14;
			this.uxIsPlaceholderBar.ImageIndex = 65;
			this.uxIsPlaceholderBar.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt))));
			this.uxIsPlaceholderBar.Name = "uxIsPlaceholderBar";
			this.uxIsPlaceholderBar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxIsTotalCascadeBar
			// 
			resources.ApplyResources(this.uxIsTotalCascadeBar, "uxIsTotalCascadeBar");
			this.uxIsTotalCascadeBar.Id = 15;
			this.uxIsTotalCascadeBar.ImageIndex = 47;
			this.uxIsTotalCascadeBar.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt))));
			this.uxIsTotalCascadeBar.Name = "uxIsTotalCascadeBar";
			// 
			// uxPH1
			// 
			resources.ApplyResources(this.uxPH1, "uxPH1");
			this.uxPH1.Id = 16;
			this.uxPH1.Name = "uxPH1";
			this.uxPH1.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// uxIncludeInSort
			// 
			resources.ApplyResources(this.uxIncludeInSort, "uxIncludeInSort");
			this.uxIncludeInSort.Id = 17;
			this.uxIncludeInSort.ImageIndex = 52;
			this.uxIncludeInSort.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt))));
			this.uxIncludeInSort.Name = "uxIncludeInSort";
			this.uxIncludeInSort.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxTotalLabelText
			// 
			resources.ApplyResources(this.uxTotalLabelText, "uxTotalLabelText");
			this.uxTotalLabelText.Edit = this.reTotalLabelText;
			this.uxTotalLabelText.Id = 18;
			this.uxTotalLabelText.Name = "uxTotalLabelText";
			// 
			// reTotalLabelText
			// 
			resources.ApplyResources(this.reTotalLabelText, "reTotalLabelText");
			this.reTotalLabelText.Name = "reTotalLabelText";
			// 
			// uxShowBarLabel
			// 
			resources.ApplyResources(this.uxShowBarLabel, "uxShowBarLabel");
			this.uxShowBarLabel.Id = 19;
			this.uxShowBarLabel.ImageIndex = 62;
			this.uxShowBarLabel.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt))));
			this.uxShowBarLabel.Name = "uxShowBarLabel";
			this.uxShowBarLabel.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxShowBarLabel2
			// 
			resources.ApplyResources(this.uxShowBarLabel2, "uxShowBarLabel2");
			this.uxShowBarLabel2.CaptionAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.uxShowBarLabel2.Edit = this.uxreShowBarLabel2;
			this.uxShowBarLabel2.Id = 21;
			this.uxShowBarLabel2.ItemAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("uxShowBarLabel2.ItemAppearance.Normal.BackColor")));
			this.uxShowBarLabel2.ItemAppearance.Normal.Options.UseBackColor = true;
			this.uxShowBarLabel2.Name = "uxShowBarLabel2";
			this.uxreShowBarLabel2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxreShowBarLabel2.Appearance.BackColor")));
			this.uxreShowBarLabel2.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.uxreShowBarLabel2, "uxreShowBarLabel2");
			this.uxreShowBarLabel2.FullFocusRect = true;
			this.uxreShowBarLabel2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.uxreShowBarLabel2.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxreShowBarLabel2.Name = "uxreShowBarLabel2";
			// 
			// vlPcC7lnlY
			// 
			resources.ApplyResources(this.vlPcC7lnlY, "vlPcC7lnlY");
			this.vlPcC7lnlY.Id = 26;
			this.vlPcC7lnlY.ImageIndex = 3;
			this.vlPcC7lnlY.Name = "vlPcC7lnlY";
			// 
			// HE5ceMgUD2
			// 
			resources.ApplyResources(this.HE5ceMgUD2, "HE5ceMgUD2");
			this.HE5ceMgUD2.Id = 36;
			this.HE5ceMgUD2.ItemLinks.Add(this.HWWc4ED8ma);
			this.HE5ceMgUD2.Name = "HE5ceMgUD2";
			// 
			// HWWc4ED8ma
			// 
			resources.ApplyResources(this.HWWc4ED8ma, "HWWc4ED8ma");
			this.HWWc4ED8ma.CategoryGuid = new System.Guid("14f4be27-3330-44c1-9c38-503c03ec2983");
			this.HWWc4ED8ma.Id = 49;
			this.HWWc4ED8ma.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowBarOnChart),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowBarAsData),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowAsCAGR),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxIsPlaceholderBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxIsTotalCascadeBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxIncludeInSort),
            new DevExpress.XtraBars.LinkPersistInfo(this.uxShowBarLabel)});
			this.HWWc4ED8ma.Name = "HWWc4ED8ma";
			this.HWWc4ED8ma.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.HWWc4ED8ma.ShowMenuCaption = true;
			// 
			// uxShowBarOnChart
			// 
			resources.ApplyResources(this.uxShowBarOnChart, "uxShowBarOnChart");
			this.uxShowBarOnChart.Id = 56;
			this.uxShowBarOnChart.ImageIndex = 48;
			this.uxShowBarOnChart.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt))));
			this.uxShowBarOnChart.Name = "uxShowBarOnChart";
			this.uxShowBarOnChart.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// uxShowBarAsData
			// 
			resources.ApplyResources(this.uxShowBarAsData, "uxShowBarAsData");
			this.uxShowBarAsData.Id = 57;
			this.uxShowBarAsData.ImageIndex = 45;
			this.uxShowBarAsData.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt))));
			this.uxShowBarAsData.Name = "uxShowBarAsData";
			this.uxShowBarAsData.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// XS6cIm0mIy
			// 
			resources.ApplyResources(this.XS6cIm0mIy, "XS6cIm0mIy");
			this.XS6cIm0mIy.Id = 37;
			this.XS6cIm0mIy.Name = "XS6cIm0mIy";
			// 
			// nGJcvVjTLP
			// 
			resources.ApplyResources(this.nGJcvVjTLP, "nGJcvVjTLP");
			this.nGJcvVjTLP.Id = 38;
			this.nGJcvVjTLP.Name = "nGJcvVjTLP";
			// 
			// OS0cx1xuCt
			// 
			resources.ApplyResources(this.OS0cx1xuCt, "OS0cx1xuCt");
			this.OS0cx1xuCt.CategoryGuid = new System.Guid("14f4be27-3330-44c1-9c38-503c03ec2983");
			this.OS0cx1xuCt.Id = 39;
			this.OS0cx1xuCt.Name = "OS0cx1xuCt";
			this.OS0cx1xuCt.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// GkCccGxI4K
			// 
			resources.ApplyResources(this.GkCccGxI4K, "GkCccGxI4K");
			this.GkCccGxI4K.CategoryGuid = System.Guid.Empty;
			this.GkCccGxI4K.Id = 40;
			this.GkCccGxI4K.Name = "GkCccGxI4K";
			this.GkCccGxI4K.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// barButtonGroup2
			// 
			resources.ApplyResources(this.barButtonGroup2, "barButtonGroup2");
			this.barButtonGroup2.CategoryGuid = System.Guid.Empty;
			this.barButtonGroup2.Id = 51;
			this.barButtonGroup2.ItemLinks.Add(this.uxDataFormat);
			this.barButtonGroup2.ItemLinks.Add(this.uxTotalLabelText);
			this.barButtonGroup2.Name = "barButtonGroup2";
			// 
			// W9CcDQG2gG
			// 
			resources.ApplyResources(this.W9CcDQG2gG, "W9CcDQG2gG");
			this.W9CcDQG2gG.CategoryGuid = new System.Guid("14f4be27-3330-44c1-9c38-503c03ec2983");
			this.W9CcDQG2gG.Id = 53;
			this.W9CcDQG2gG.ItemLinks.Add(this.uxDataFormat);
			this.W9CcDQG2gG.Name = "W9CcDQG2gG";
			// 
			// itemtodelete1
			// 
			this.itemtodelete1.Id = 54;
			this.itemtodelete1.Name = "itemtodelete1";
			this.itemtodelete1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// itemtodelete2
			// 
			this.itemtodelete2.Id = 55;
			this.itemtodelete2.Name = "itemtodelete2";
			this.itemtodelete2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			// 
			// tbSeries
			// 
			this.tbSeries.AllowShowingWhenPopupIsOpen = true;
			this.tbSeries.ItemLinks.Add(this.mVhcMnHkxd);
			this.tbSeries.ItemLinks.Add(this.W9CcDQG2gG);
			this.tbSeries.ParentControl = this.workbookView;
			this.tbSeries.PopupMenu = this.popupMenu1;
			// 
			// tbBars
			// 
			this.tbBars.AllowShowingWhenPopupIsOpen = true;
			this.tbBars.ItemLinks.Add(this.HE5ceMgUD2);
			this.tbBars.ItemLinks.Add(this.barButtonGroup2);
			this.tbBars.ParentControl = this.workbookView;
			// 
			// barCheckRepository
			// 
			resources.ApplyResources(this.barCheckRepository, "l2WcLYSGMa");
			this.barCheckRepository.Name = "l2WcLYSGMa";
			// 
			// statusBar
			// 
			this.statusBar.BackColor = System.Drawing.Color.LightGray;
			this.statusBar.ContextMenuStrip = this.RlhxBDYIp2;
			this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusTextLabel,
            this.statusBarFunctionPanel});
			resources.ApplyResources(this.statusBar, "statusBar");
			this.statusBar.Name = "statusBar";
			this.statusBar.SizingGrip = false;
			// 
			// RlhxBDYIp2
			// 
			this.RlhxBDYIp2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HwvxjFUw1r,
            this.m4AcV0u39M,
            this.jwvxzDDIKV,
            this.xhEcqjmWS2,
            this.s4ichsU8yV,
            this.NnEciEG4VH,
            this.MOpcODVgjX,
            this.yMHcGtIFRW});
			this.RlhxBDYIp2.Name = "RlhxBDYIp2";
			resources.ApplyResources(this.RlhxBDYIp2, "RlhxBDYIp2");
			// 
			// HwvxjFUw1r
			// 
			this.HwvxjFUw1r.Name = "HwvxjFUw1r";
			resources.ApplyResources(this.HwvxjFUw1r, "HwvxjFUw1r");
			// 
			// m4AcV0u39M
			// 
			this.m4AcV0u39M.Name = "m4AcV0u39M";
			resources.ApplyResources(this.m4AcV0u39M, "m4AcV0u39M");
			// 
			// jwvxzDDIKV
			// 
			this.jwvxzDDIKV.Name = "jwvxzDDIKV";
			resources.ApplyResources(this.jwvxzDDIKV, "jwvxzDDIKV");
			// 
			// xhEcqjmWS2
			// 
			this.xhEcqjmWS2.Name = "xhEcqjmWS2";
			resources.ApplyResources(this.xhEcqjmWS2, "xhEcqjmWS2");
			// 
			// s4ichsU8yV
			// 
			this.s4ichsU8yV.Name = "s4ichsU8yV";
			resources.ApplyResources(this.s4ichsU8yV, "s4ichsU8yV");
			// 
			// NnEciEG4VH
			// 
			this.NnEciEG4VH.Name = "NnEciEG4VH";
			resources.ApplyResources(this.NnEciEG4VH, "NnEciEG4VH");
			// 
			// MOpcODVgjX
			// 
			this.MOpcODVgjX.Name = "MOpcODVgjX";
			resources.ApplyResources(this.MOpcODVgjX, "MOpcODVgjX");
			// 
			// yMHcGtIFRW
			// 
			this.yMHcGtIFRW.Checked = true;
			this.yMHcGtIFRW.CheckState = System.Windows.Forms.CheckState.Checked;
			this.yMHcGtIFRW.Name = "yMHcGtIFRW";
			resources.ApplyResources(this.yMHcGtIFRW, "yMHcGtIFRW");
			// 
			// statusTextLabel
			// 
			resources.ApplyResources(this.statusTextLabel, "ebExaCESlL");
			this.statusTextLabel.ForeColor = System.Drawing.Color.Red;
			this.statusTextLabel.Name = "ebExaCESlL";
			this.statusTextLabel.Spring = true;
			// 
			// statusBarFunctionPanel
			// 
			resources.ApplyResources(this.statusBarFunctionPanel, "statusBarFunctionPanel");
			this.statusBarFunctionPanel.Name = "statusBarFunctionPanel";
			// 
			// contextPopupMenu
			// 
			this.contextPopupMenu.ItemLinks.Add(this.XS6cIm0mIy);
			this.contextPopupMenu.ItemLinks.Add(this.nGJcvVjTLP);
			this.contextPopupMenu.Name = "L1rcR6aS4d";
			this.contextPopupMenu.Ribbon = this.ribbon;
			// 
			// formulaBar
			// 
			resources.ApplyResources(this.formulaBar, "WN9Rk21Qpe");
			this.formulaBar.Name = "WN9Rk21Qpe";
			this.formulaBar.TabStop = false;
			// 
			// m34RBaY85K
			// 
			this.m34RBaY85K.Name = "m34RBaY85K";
			resources.ApplyResources(this.m34RBaY85K, "m34RBaY85K");
			// 
			// AVZRjPdKeQ
			// 
			this.AVZRjPdKeQ.ImageList = this.imageList;
			this.AVZRjPdKeQ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jstRzYn7PU,
            this.Cq6xGv5IrY,
            this.I7MxwgrI96,
            this.gnJxAfypRu,
            this.q5exJPMcuY,
            this.fdAxVmH0vU,
            this.AnJxqI8FrD,
            this.menuUndo,
            this.menuRedo,
            this.AvXx3T5IXU,
            this.nHdx7WxC6m,
            this.elsxtpQst3,
            this.Qn9xSla8X7,
            this.JRixMh7PAU,
            this.ltAxpDECUm,
            this.whDxHSh6GO,
            this.dI6xxjipOP,
            this.msyxOgjN7D,
            this.DJmxcF53cL,
            this.sGGc5lV8uT,
            this.eFgxuraQAr,
            this.MnZx1twG5q,
            this.GS7xU0Rfie,
            this.TyYxDFWjOA,
            this.VNFxRuS6W7,
            this.W9YxLC06j2,
            this.GLBxif4b4k,
            this.eF0xhamGsa,
            this.KgxxEyylqP,
            this.QlGxTl1o20,
            this.hbrxKu8DSC,
            this.aYMxFEoGb7,
            this.lyxxy7HN87,
            this.s26xkXEa9N,
            this.BOtxQvr4Qe,
            this.CC1xZptFjo,
            this.A21xge6rZ3,
            this.aFTxNcTq58,
            this.I4uxY4D5qA,
            this.PbYcm7rSpG,
            this.C3KcdML664,
            this.P4vclL45k2,
            this.kYScPdU5n6,
            this.S6ccTUuy50});
			this.AVZRjPdKeQ.Name = "AVZRjPdKeQ";
			this.AVZRjPdKeQ.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			resources.ApplyResources(this.AVZRjPdKeQ, "AVZRjPdKeQ");
			// 
			// jstRzYn7PU
			// 
			this.jstRzYn7PU.Name = "jstRzYn7PU";
			resources.ApplyResources(this.jstRzYn7PU, "jstRzYn7PU");
			this.jstRzYn7PU.Click += new System.EventHandler(this.NLLvwTD8ly);
			// 
			// Cq6xGv5IrY
			// 
			this.Cq6xGv5IrY.Name = "Cq6xGv5IrY";
			resources.ApplyResources(this.Cq6xGv5IrY, "Cq6xGv5IrY");
			this.Cq6xGv5IrY.Click += new System.EventHandler(this.CFgvJwMiVZ);
			// 
			// I7MxwgrI96
			// 
			this.I7MxwgrI96.Name = "I7MxwgrI96";
			resources.ApplyResources(this.I7MxwgrI96, "I7MxwgrI96");
			this.I7MxwgrI96.Click += new System.EventHandler(this.CFgvJwMiVZ);
			// 
			// gnJxAfypRu
			// 
			this.gnJxAfypRu.Name = "gnJxAfypRu";
			resources.ApplyResources(this.gnJxAfypRu, "gnJxAfypRu");
			this.gnJxAfypRu.Click += new System.EventHandler(this.iFUv91qhtH);
			// 
			// q5exJPMcuY
			// 
			this.q5exJPMcuY.Name = "q5exJPMcuY";
			resources.ApplyResources(this.q5exJPMcuY, "q5exJPMcuY");
			this.q5exJPMcuY.Click += new System.EventHandler(this.iFUv91qhtH);
			// 
			// fdAxVmH0vU
			// 
			this.fdAxVmH0vU.Name = "fdAxVmH0vU";
			resources.ApplyResources(this.fdAxVmH0vU, "fdAxVmH0vU");
			this.fdAxVmH0vU.Click += new System.EventHandler(this.KhevE1IjNQ);
			// 
			// AnJxqI8FrD
			// 
			this.AnJxqI8FrD.Name = "AnJxqI8FrD";
			resources.ApplyResources(this.AnJxqI8FrD, "AnJxqI8FrD");
			this.AnJxqI8FrD.Click += new System.EventHandler(this.XIhv2qEZMY);
			// 
			// menuUndo
			// 
			this.menuUndo.Name = "menuUndo";
			resources.ApplyResources(this.menuUndo, "menuUndo");
			this.menuUndo.Click += new System.EventHandler(this.XL3RGqlQJf);
			// 
			// menuRedo
			// 
			this.menuRedo.Name = "menuRedo";
			resources.ApplyResources(this.menuRedo, "menuRedo");
			this.menuRedo.Click += new System.EventHandler(this.ITJRAilEJC);
			// 
			// AvXx3T5IXU
			// 
			this.AvXx3T5IXU.Name = "AvXx3T5IXU";
			resources.ApplyResources(this.AvXx3T5IXU, "AvXx3T5IXU");
			// 
			// nHdx7WxC6m
			// 
			this.nHdx7WxC6m.Name = "nHdx7WxC6m";
			resources.ApplyResources(this.nHdx7WxC6m, "nHdx7WxC6m");
			this.nHdx7WxC6m.Click += new System.EventHandler(this.iwyvSUbEIH);
			// 
			// elsxtpQst3
			// 
			this.elsxtpQst3.Name = "elsxtpQst3";
			resources.ApplyResources(this.elsxtpQst3, "elsxtpQst3");
			this.elsxtpQst3.Click += new System.EventHandler(this.IVPvR4qRFw);
			// 
			// Qn9xSla8X7
			// 
			this.Qn9xSla8X7.Name = "Qn9xSla8X7";
			resources.ApplyResources(this.Qn9xSla8X7, "Qn9xSla8X7");
			this.Qn9xSla8X7.Click += new System.EventHandler(this.q1LvrMCAxw);
			// 
			// JRixMh7PAU
			// 
			this.JRixMh7PAU.ForeColor = System.Drawing.SystemColors.ControlText;
			this.JRixMh7PAU.Name = "JRixMh7PAU";
			resources.ApplyResources(this.JRixMh7PAU, "JRixMh7PAU");
			this.JRixMh7PAU.Click += new System.EventHandler(this.T4hvxq7ebr);
			// 
			// ltAxpDECUm
			// 
			this.ltAxpDECUm.Name = "ltAxpDECUm";
			resources.ApplyResources(this.ltAxpDECUm, "ltAxpDECUm");
			// 
			// whDxHSh6GO
			// 
			this.whDxHSh6GO.Name = "whDxHSh6GO";
			resources.ApplyResources(this.whDxHSh6GO, "whDxHSh6GO");
			this.whDxHSh6GO.Click += new System.EventHandler(this.raqvID8rva);
			// 
			// dI6xxjipOP
			// 
			this.dI6xxjipOP.Name = "dI6xxjipOP";
			resources.ApplyResources(this.dI6xxjipOP, "dI6xxjipOP");
			this.dI6xxjipOP.Click += new System.EventHandler(this.raqvID8rva);
			// 
			// msyxOgjN7D
			// 
			this.msyxOgjN7D.Name = "msyxOgjN7D";
			resources.ApplyResources(this.msyxOgjN7D, "msyxOgjN7D");
			this.msyxOgjN7D.Click += new System.EventHandler(this.i4VvekFt7U);
			// 
			// DJmxcF53cL
			// 
			this.DJmxcF53cL.Name = "DJmxcF53cL";
			resources.ApplyResources(this.DJmxcF53cL, "DJmxcF53cL");
			this.DJmxcF53cL.Click += new System.EventHandler(this.i4VvekFt7U);
			// 
			// sGGc5lV8uT
			// 
			this.sGGc5lV8uT.Name = "sGGc5lV8uT";
			resources.ApplyResources(this.sGGc5lV8uT, "sGGc5lV8uT");
			this.sGGc5lV8uT.Click += new System.EventHandler(this.j4BvlQ0aSa);
			// 
			// eFgxuraQAr
			// 
			this.eFgxuraQAr.Name = "eFgxuraQAr";
			resources.ApplyResources(this.eFgxuraQAr, "eFgxuraQAr");
			this.eFgxuraQAr.Click += new System.EventHandler(this.ah7vdcmmaH);
			// 
			// MnZx1twG5q
			// 
			this.MnZx1twG5q.Name = "MnZx1twG5q";
			resources.ApplyResources(this.MnZx1twG5q, "MnZx1twG5q");
			// 
			// GS7xU0Rfie
			// 
			this.GS7xU0Rfie.Name = "GS7xU0Rfie";
			resources.ApplyResources(this.GS7xU0Rfie, "GS7xU0Rfie");
			this.GS7xU0Rfie.Click += new System.EventHandler(this.ODjvmSpLCa);
			// 
			// TyYxDFWjOA
			// 
			this.TyYxDFWjOA.Name = "TyYxDFWjOA";
			resources.ApplyResources(this.TyYxDFWjOA, "TyYxDFWjOA");
			this.TyYxDFWjOA.Click += new System.EventHandler(this.dcxvcQEu5w);
			// 
			// VNFxRuS6W7
			// 
			this.VNFxRuS6W7.Name = "VNFxRuS6W7";
			resources.ApplyResources(this.VNFxRuS6W7, "VNFxRuS6W7");
			this.VNFxRuS6W7.Click += new System.EventHandler(this.d0rvsCCsZo);
			// 
			// W9YxLC06j2
			// 
			this.W9YxLC06j2.Name = "W9YxLC06j2";
			resources.ApplyResources(this.W9YxLC06j2, "W9YxLC06j2");
			// 
			// GLBxif4b4k
			// 
			this.GLBxif4b4k.Name = "GLBxif4b4k";
			resources.ApplyResources(this.GLBxif4b4k, "GLBxif4b4k");
			this.GLBxif4b4k.Click += new System.EventHandler(this.cZ7vvnbJxx);
			// 
			// eF0xhamGsa
			// 
			this.eF0xhamGsa.Name = "eF0xhamGsa";
			resources.ApplyResources(this.eF0xhamGsa, "eF0xhamGsa");
			// 
			// KgxxEyylqP
			// 
			this.KgxxEyylqP.DropDown = this.y3Xx52EmEx;
			this.KgxxEyylqP.Name = "KgxxEyylqP";
			resources.ApplyResources(this.KgxxEyylqP, "KgxxEyylqP");
			// 
			// y3Xx52EmEx
			// 
			this.y3Xx52EmEx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Jagx4mrZqW,
            this.txKxokb7aa,
            this.O7GxfZmD6L,
            this.menuSeriesShowInData,
            this.menuBarShowInData,
            this.menuSeriesShowAsNetLine,
            this.menuSeriesShowAsBar,
            this.menuSeriesShowAsLine,
            this.menuSeriesShowOn2Y,
            this.menuSeriesShowOnChart,
            this.menuSeriesShowRegressionLine,
            this.menuSeriesShowRegressionLabels,
            this.menuSeriesShowLine,
            this.menuSeriesIsOutlier,
            this.menuBarShowAsPlaceholder,
            this.menuBarShowAsTotalCascade,
            this.menuShowBarLabel,
            this.menuIncludeBarInSort,
            this.menuBarShowOnChart,
            this.menuBarShowAsCAGR,
            this.menuIncludeSeriesInNormativeBand,
            this.menuSetAsBarWidth,
            this.menuSetAs100});
			this.y3Xx52EmEx.Name = "y3Xx52EmEx";
			resources.ApplyResources(this.y3Xx52EmEx, "y3Xx52EmEx");
			this.y3Xx52EmEx.Opening += new System.ComponentModel.CancelEventHandler(this.VOZRnV54T6);
			// 
			// Jagx4mrZqW
			// 
			this.Jagx4mrZqW.Name = "Jagx4mrZqW";
			resources.ApplyResources(this.Jagx4mrZqW, "Jagx4mrZqW");
			this.Jagx4mrZqW.Click += new System.EventHandler(this.xTrvbTViog);
			// 
			// txKxokb7aa
			// 
			this.txKxokb7aa.Name = "txKxokb7aa";
			resources.ApplyResources(this.txKxokb7aa, "txKxokb7aa");
			this.txKxokb7aa.Click += new System.EventHandler(this.zWPv8aHHWx);
			// 
			// O7GxfZmD6L
			// 
			this.O7GxfZmD6L.Name = "O7GxfZmD6L";
			resources.ApplyResources(this.O7GxfZmD6L, "O7GxfZmD6L");
			this.O7GxfZmD6L.Click += new System.EventHandler(this.BC9vWNVpbY);
			// 
			// menuSeriesShowInData
			// 
			this.menuSeriesShowInData.Name = "menuSeriesShowInData";
			resources.ApplyResources(this.menuSeriesShowInData, "menuSeriesShowInData");
			// 
			// menuBarShowInData
			// 
			this.menuBarShowInData.Name = "menuBarShowInData";
			resources.ApplyResources(this.menuBarShowInData, "menuBarShowInData");
			// 
			// menuSeriesShowAsNetLine
			// 
			this.menuSeriesShowAsNetLine.Name = "menuSeriesShowAsNetLine";
			resources.ApplyResources(this.menuSeriesShowAsNetLine, "menuSeriesShowAsNetLine");
			// 
			// menuSeriesShowAsBar
			// 
			this.menuSeriesShowAsBar.Name = "menuSeriesShowAsBar";
			resources.ApplyResources(this.menuSeriesShowAsBar, "menuSeriesShowAsBar");
			// 
			// menuSeriesShowAsLine
			// 
			this.menuSeriesShowAsLine.Name = "menuSeriesShowAsLine";
			resources.ApplyResources(this.menuSeriesShowAsLine, "menuSeriesShowAsLine");
			// 
			// menuSeriesShowOn2Y
			// 
			this.menuSeriesShowOn2Y.Name = "menuSeriesShowOn2Y";
			resources.ApplyResources(this.menuSeriesShowOn2Y, "menuSeriesShowOn2Y");
			// 
			// menuSeriesShowOnChart
			// 
			this.menuSeriesShowOnChart.Name = "menuSeriesShowOnChart";
			resources.ApplyResources(this.menuSeriesShowOnChart, "menuSeriesShowOnChart");
			// 
			// menuSeriesShowRegressionLine
			// 
			this.menuSeriesShowRegressionLine.Name = "menuSeriesShowRegressionLine";
			resources.ApplyResources(this.menuSeriesShowRegressionLine, "menuSeriesShowRegressionLine");
			// 
			// menuSeriesShowRegressionLabels
			// 
			this.menuSeriesShowRegressionLabels.Name = "menuSeriesShowRegressionLabels";
			resources.ApplyResources(this.menuSeriesShowRegressionLabels, "menuSeriesShowRegressionLabels");
			// 
			// menuSeriesShowLine
			// 
			this.menuSeriesShowLine.Name = "menuSeriesShowLine";
			resources.ApplyResources(this.menuSeriesShowLine, "menuSeriesShowLine");
			// 
			// menuSeriesIsOutlier
			// 
			this.menuSeriesIsOutlier.Name = "menuSeriesIsOutlier";
			resources.ApplyResources(this.menuSeriesIsOutlier, "menuSeriesIsOutlier");
			// 
			// menuBarShowAsPlaceholder
			// 
			this.menuBarShowAsPlaceholder.Name = "menuBarShowAsPlaceholder";
			resources.ApplyResources(this.menuBarShowAsPlaceholder, "menuBarShowAsPlaceholder");
			// 
			// menuBarShowAsTotalCascade
			// 
			this.menuBarShowAsTotalCascade.Name = "menuBarShowAsTotalCascade";
			resources.ApplyResources(this.menuBarShowAsTotalCascade, "menuBarShowAsTotalCascade");
			// 
			// menuShowBarLabel
			// 
			this.menuShowBarLabel.Name = "menuShowBarLabel";
			resources.ApplyResources(this.menuShowBarLabel, "menuShowBarLabel");
			// 
			// menuIncludeBarInSort
			// 
			this.menuIncludeBarInSort.Name = "menuIncludeBarInSort";
			resources.ApplyResources(this.menuIncludeBarInSort, "menuIncludeBarInSort");
			// 
			// menuBarShowOnChart
			// 
			this.menuBarShowOnChart.Name = "menuBarShowOnChart";
			resources.ApplyResources(this.menuBarShowOnChart, "menuBarShowOnChart");
			// 
			// menuBarShowAsCAGR
			// 
			this.menuBarShowAsCAGR.Name = "menuBarShowAsCAGR";
			resources.ApplyResources(this.menuBarShowAsCAGR, "menuBarShowAsCAGR");
			// 
			// menuIncludeSeriesInNormativeBand
			// 
			this.menuIncludeSeriesInNormativeBand.Name = "menuIncludeSeriesInNormativeBand";
			resources.ApplyResources(this.menuIncludeSeriesInNormativeBand, "menuIncludeSeriesInNormativeBand");
			// 
			// menuSetAsBarWidth
			// 
			this.menuSetAsBarWidth.Name = "menuSetAsBarWidth";
			resources.ApplyResources(this.menuSetAsBarWidth, "menuSetAsBarWidth");
			// 
			// menuSetAs100
			// 
			this.menuSetAs100.Name = "menuSetAs100";
			resources.ApplyResources(this.menuSetAs100, "menuSetAs100");
			// 
			// QlGxTl1o20
			// 
			this.QlGxTl1o20.Name = "QlGxTl1o20";
			resources.ApplyResources(this.QlGxTl1o20, "QlGxTl1o20");
			this.QlGxTl1o20.Click += new System.EventHandler(this.Kb1vFuyNRG);
			// 
			// hbrxKu8DSC
			// 
			this.hbrxKu8DSC.Name = "hbrxKu8DSC";
			resources.ApplyResources(this.hbrxKu8DSC, "hbrxKu8DSC");
			this.hbrxKu8DSC.Click += new System.EventHandler(this.Mc1vkYfKMr);
			// 
			// aYMxFEoGb7
			// 
			this.aYMxFEoGb7.Name = "aYMxFEoGb7";
			resources.ApplyResources(this.aYMxFEoGb7, "aYMxFEoGb7");
			// 
			// lyxxy7HN87
			// 
			this.lyxxy7HN87.Name = "lyxxy7HN87";
			resources.ApplyResources(this.lyxxy7HN87, "lyxxy7HN87");
			this.lyxxy7HN87.Click += new System.EventHandler(this.ylFIr671x7);
			// 
			// s26xkXEa9N
			// 
			this.s26xkXEa9N.Name = "s26xkXEa9N";
			resources.ApplyResources(this.s26xkXEa9N, "s26xkXEa9N");
			this.s26xkXEa9N.Click += new System.EventHandler(this.pqlIXAc3uo);
			// 
			// BOtxQvr4Qe
			// 
			this.BOtxQvr4Qe.Name = "BOtxQvr4Qe";
			resources.ApplyResources(this.BOtxQvr4Qe, "BOtxQvr4Qe");
			this.BOtxQvr4Qe.Click += new System.EventHandler(this.SKaI6JsdX1);
			// 
			// CC1xZptFjo
			// 
			this.CC1xZptFjo.Name = "CC1xZptFjo";
			resources.ApplyResources(this.CC1xZptFjo, "CC1xZptFjo");
			this.CC1xZptFjo.Click += new System.EventHandler(this.yHPIaxRBdV);
			// 
			// A21xge6rZ3
			// 
			this.A21xge6rZ3.Name = "A21xge6rZ3";
			resources.ApplyResources(this.A21xge6rZ3, "A21xge6rZ3");
			this.A21xge6rZ3.Click += new System.EventHandler(this.ObwIBwMIV7);
			// 
			// aFTxNcTq58
			// 
			this.aFTxNcTq58.Name = "aFTxNcTq58";
			resources.ApplyResources(this.aFTxNcTq58, "aFTxNcTq58");
			this.aFTxNcTq58.Click += new System.EventHandler(this.ts2IjB9E8n);
			// 
			// I4uxY4D5qA
			// 
			this.I4uxY4D5qA.Name = "I4uxY4D5qA";
			resources.ApplyResources(this.I4uxY4D5qA, "I4uxY4D5qA");
			this.I4uxY4D5qA.Click += new System.EventHandler(this.RJmIzQstaa);
			// 
			// PbYcm7rSpG
			// 
			this.PbYcm7rSpG.Name = "PbYcm7rSpG";
			resources.ApplyResources(this.PbYcm7rSpG, "PbYcm7rSpG");
			this.PbYcm7rSpG.Click += new System.EventHandler(this.ITlv3A5Dr8);
			// 
			// C3KcdML664
			// 
			this.C3KcdML664.Name = "C3KcdML664";
			resources.ApplyResources(this.C3KcdML664, "C3KcdML664");
			this.C3KcdML664.Click += new System.EventHandler(this.zqHvCAMHiJ);
			// 
			// P4vclL45k2
			// 
			this.P4vclL45k2.Name = "P4vclL45k2";
			resources.ApplyResources(this.P4vclL45k2, "P4vclL45k2");
			this.P4vclL45k2.Click += new System.EventHandler(this.IHkv7CLMdp);
			// 
			// kYScPdU5n6
			// 
			this.kYScPdU5n6.Name = "kYScPdU5n6";
			resources.ApplyResources(this.kYScPdU5n6, "kYScPdU5n6");
			this.kYScPdU5n6.Click += new System.EventHandler(this.CRwRO06u2I);
			// 
			// S6ccTUuy50
			// 
			this.S6ccTUuy50.Name = "S6ccTUuy50";
			resources.ApplyResources(this.S6ccTUuy50, "S6ccTUuy50");
			this.S6ccTUuy50.Click += new System.EventHandler(this.qOFRHLSW5e);
			// 
			// popupMenu2
			// 
			this.popupMenu2.ItemLinks.Add(this.pI5xvYk1Y0, true);
			this.popupMenu2.Name = "popupMenu2";
			this.popupMenu2.Ribbon = this.ribbon;
			// 
			// SheetControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataFormatPopup);
			this.Controls.Add(this.workbookView);
			this.Controls.Add(this.ribbon);
			this.Controls.Add(this.formulaBar);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.leftDock);
			this.Controls.Add(this.rightDock);
			this.Controls.Add(this.bottomDock);
			this.Controls.Add(this.topDock);
			this.Name = "SheetControl";
			this.Load += new System.EventHandler(this.Vv7Iddx767);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.categoryComboRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barDockingController)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reFormat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataFormatPopup)).EndInit();
			this.dataFormatPopup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.reTotalLabelText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxreShowBarLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barCheckRepository)).EndInit();
			this.statusBar.ResumeLayout(false);
			this.statusBar.PerformLayout();
			this.RlhxBDYIp2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).EndInit();
			this.AVZRjPdKeQ.ResumeLayout(false);
			this.y3Xx52EmEx.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.Bar cellEditBar;
		private SpreadsheetGear.Windows.Forms.WorkbookView workbookView;
		private ToolStripMenuItem Cq6xGv5IrY;
		private ToolStripMenuItem I7MxwgrI96;
		private ToolStripMenuItem gnJxAfypRu;
		private ToolStripMenuItem q5exJPMcuY;
		private ToolStripMenuItem fdAxVmH0vU;
		private ToolStripMenuItem AnJxqI8FrD;
		private ToolStripMenuItem menuUndo;
		private ToolStripMenuItem menuRedo;
		private ToolStripSeparator AvXx3T5IXU;
		private ToolStripMenuItem nHdx7WxC6m;
		private ToolStripMenuItem elsxtpQst3;
		private ToolStripMenuItem Qn9xSla8X7;
		private ToolStripMenuItem JRixMh7PAU;
		private ToolStripSeparator ltAxpDECUm;
		private ToolStripMenuItem whDxHSh6GO;
		private ToolStripMenuItem dI6xxjipOP;
		private ToolStripMenuItem msyxOgjN7D;
		private ToolStripMenuItem DJmxcF53cL;
		private ToolStripMenuItem sGGc5lV8uT;
		private ToolStripMenuItem eFgxuraQAr;
		private ToolStripSeparator MnZx1twG5q;
		private ToolStripMenuItem GS7xU0Rfie;
		private ToolStripMenuItem TyYxDFWjOA;
		private ToolStripMenuItem VNFxRuS6W7;
		private ToolStripSeparator W9YxLC06j2;
		private ToolStripMenuItem GLBxif4b4k;
		private ToolStripSeparator eF0xhamGsa;
		private ToolStripMenuItem KgxxEyylqP;
		private ContextMenuStrip y3Xx52EmEx;
		private ToolStripMenuItem Jagx4mrZqW;
		private ToolStripMenuItem txKxokb7aa;
		private ToolStripMenuItem O7GxfZmD6L;
		private ToolStripMenuItem menuSeriesShowInData;
		private ToolStripMenuItem menuBarShowInData;
		private ToolStripMenuItem menuSeriesShowAsNetLine;
		private ToolStripMenuItem menuSeriesShowAsBar;
		private ToolStripMenuItem menuSeriesShowAsLine;
		private ToolStripMenuItem menuSeriesShowOn2Y;
		private ToolStripMenuItem menuSeriesShowOnChart;
		private ToolStripMenuItem menuSeriesShowRegressionLine;
		private ToolStripMenuItem menuSeriesShowRegressionLabels;
		private ToolStripMenuItem menuSeriesShowLine;
		private ToolStripMenuItem menuSeriesIsOutlier;
		private ToolStripMenuItem menuBarShowAsPlaceholder;
		private ToolStripMenuItem menuBarShowAsTotalCascade;
		private ToolStripMenuItem menuShowBarLabel;
		private ToolStripMenuItem menuIncludeBarInSort;
		private ToolStripMenuItem menuBarShowOnChart;
		private ToolStripMenuItem menuBarShowAsCAGR;
		private ToolStripMenuItem menuIncludeSeriesInNormativeBand;
		private ToolStripMenuItem menuSetAsBarWidth;
		private ToolStripMenuItem menuSetAs100;
		private ToolStripMenuItem QlGxTl1o20;
		private ToolStripMenuItem hbrxKu8DSC;
		private ToolStripMenuItem aYMxFEoGb7;
		private ToolStripMenuItem lyxxy7HN87;
		private ToolStripMenuItem s26xkXEa9N;
		private ToolStripMenuItem BOtxQvr4Qe;
		private ToolStripMenuItem CC1xZptFjo;
		private ToolStripMenuItem A21xge6rZ3;
		private ToolStripMenuItem aFTxNcTq58;
		private ToolStripMenuItem I4uxY4D5qA;
		private ToolStripMenuItem PbYcm7rSpG;
		private ToolStripMenuItem C3KcdML664;
		private ToolStripMenuItem P4vclL45k2;
		private DevExpress.XtraBars.BarStaticItem OS0cx1xuCt;
		private DevExpress.XtraBars.BarStaticItem GkCccGxI4K;
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup2;
		private DevExpress.XtraBars.BarButtonGroup W9CcDQG2gG;
		private DevExpress.XtraBars.BarButtonItem itemtodelete1;
		private DevExpress.XtraBars.BarButtonItem itemtodelete2;
		private ToolStripMenuItem kYScPdU5n6;
		private ToolStripMenuItem S6ccTUuy50;
		private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tbSeries;
		private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tbBars;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit barCheckRepository;
		private StatusStrip statusBar;
		private ToolStripStatusLabel statusTextLabel;
		private ToolStripStatusLabel statusBarFunctionPanel;
		private ContextMenuStrip RlhxBDYIp2;
		private ToolStripMenuItem HwvxjFUw1r;
		private ToolStripSeparator m4AcV0u39M;
		private ToolStripMenuItem jwvxzDDIKV;
		private ToolStripMenuItem xhEcqjmWS2;
		private ToolStripMenuItem s4ichsU8yV;
		private ToolStripMenuItem NnEciEG4VH;
		private ToolStripMenuItem MOpcODVgjX;
		private ToolStripMenuItem yMHcGtIFRW;
		private DevExpress.XtraBars.BarCheckItem uxShowAsLine;
		private DevExpress.XtraBars.BarButtonGroup mVhcMnHkxd;
		private DevExpress.XtraBars.BarSubItem uWtcffRN7K;
		private DevExpress.XtraBars.BarCheckItem uxIsOutlier;
		private DevExpress.XtraBars.BarCheckItem uxShowLine;
		private DevExpress.XtraBars.BarCheckItem uxShowRegressionLine;
		private DevExpress.XtraBars.BarCheckItem uxShowRegressionLabels;
		private DevExpress.XtraBars.BarCheckItem uxInNormativeBand;
		private DevExpress.XtraBars.BarCheckItem uxBarWidths;
		private DevExpress.XtraBars.BarCheckItem uxSerie100Percent;
		private DevExpress.XtraBars.BarCheckItem uxPlotOn2YAxis;
		private DevExpress.XtraBars.BarCheckItem uxShowAsCAGR;
		private DevExpress.XtraBars.BarCheckItem uxIsPlaceholderBar;
		private DevExpress.XtraBars.BarCheckItem uxIsTotalCascadeBar;
		private DevExpress.XtraBars.BarStaticItem uxPH1;
		private DevExpress.XtraBars.BarCheckItem uxIncludeInSort;
		private DevExpress.XtraBars.BarEditItem uxTotalLabelText;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reTotalLabelText;
		private DevExpress.XtraBars.BarCheckItem uxShowBarLabel;
		private DevExpress.XtraBars.BarEditItem uxShowBarLabel2;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit uxreShowBarLabel2;
		private DevExpress.XtraBars.BarButtonItem vlPcC7lnlY;
		private DevExpress.XtraBars.BarButtonGroup HE5ceMgUD2;
		private DevExpress.XtraBars.BarSubItem HWWc4ED8ma;
		private DevExpress.XtraBars.BarCheckItem uxShowBarOnChart;
		private DevExpress.XtraBars.BarCheckItem uxShowBarAsData;
		private DevExpress.XtraBars.BarCheckItem XS6cIm0mIy;
		private DevExpress.XtraBars.BarCheckItem nGJcvVjTLP;
		private DevExpress.XtraBars.BarCheckItem uxShowOnChart;
		private DevExpress.XtraBars.BarCheckItem uxShowInData;
		private DevExpress.XtraBars.BarEditItem uxDataFormat;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit reFormat;
		private DevExpress.XtraEditors.PopupContainerControl dataFormatPopup;
		private TaskPane.ucDataFormat ucDataFormat;
		private DevExpress.XtraBars.BarCheckItem uxShowAsNetLine;
		private DevExpress.XtraBars.BarButtonItem h6ax2edb0s;
		private DevExpress.XtraBars.BarSubItem hV5xsmLWMe;
		private DevExpress.XtraBars.BarButtonItem Pmyxmm1mmm;
		private DevExpress.XtraBars.BarLinkContainerItem StDxr4u9bl;
		private DevExpress.XtraBars.BarButtonItem K4rcWs0ZJX;
		private DevExpress.XtraBars.BarCheckItem OcVcKEQKjI;
		private DevExpress.XtraBars.PopupMenu popupMenu1;
		private DevExpress.XtraBars.BarButtonItem imxcnF1OWH;
		private DevExpress.XtraBars.BarButtonItem G9HcUuIh7i;
		private DevExpress.XtraBars.BarButtonItem f0rcuX4rxC;
		private DevExpress.XtraBars.BarButtonItem UjGcos4PhI;
		private DevExpress.XtraBars.BarButtonItem kC0c1RLh7m;
		private DevExpress.XtraBars.BarSubItem MsHcJrnQUL;
		private DevExpress.XtraBars.BarButtonItem Cxvc9FQS4j;
		private DevExpress.XtraBars.BarButtonItem aYbcEKMDuP;
		private DevExpress.XtraBars.BarButtonItem Dlcc26CqAU;
		private DevExpress.XtraBars.BarButtonItem KHicwdSZ0c;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.BarAndDockingController barDockingController;
		private DevExpress.XtraBars.BarDockControl topDock;
		private DevExpress.XtraBars.BarDockControl bottomDock;
		private DevExpress.XtraBars.BarDockControl leftDock;
		private DevExpress.XtraBars.BarButtonItem menuClose;
		private DevExpress.XtraBars.PopupMenu popupMenu2;

	}
}
