/*
 * Builds a DevExpress ribbon window whose fields hold the ribbon pages and groups, buttons, check
 * items, edit items, popup menus, dock panels, scroll bars and the chart control that make up its
 * interface. Construction runs in a fixed order: InitializeComponent creates every designer field,
 * then two resource image sets are appended to each of the small and large image collections, then
 * InitializePopups runs. Finally the color and pattern drop-downs are connected to the dock
 * manager found for panelFormatView, to pMenuSeries and to the series color and pattern buttons.
 * The form also implements IMainForm, ITerminateWizard and IAppWindow, and keeps a MainFormBase
 * helper in mbase.
 */
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;

using RenreTra;
using Wizard2004;

namespace Wizard2004
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, IMainForm, ITerminateWizard, IAppWindow
    {
        /// <summary>
        /// Because the value starts with a backslash, joining it to a folder by string
        /// concatenation needs a folder with no trailing separator, or the result gets a doubled
        /// backslash. Passed to Path.Combine as the second part, it counts as rooted, so the folder
        /// is dropped and the result points at the root of the current drive. Being const, the text
        /// is copied into every compiled use.
        /// </summary>
        const string sLayout = @"\QAlayout.wiz";
        /// <summary>
        /// The helper that holds the chart and runs the commands (the other pieces call it
        /// mainFormBase). The parameterless constructor does not set it; the other one does.
        /// </summary>
        private MainFormBase mbase;
        /// <summary>
        /// A SuperToolTip shows the ToolTipItem objects in its Items collection, and only after the
        /// tip is assigned to a control's or bar item's SuperTip. These eight tooltip fields are
        /// private, so only code inside this class can build or attach them.
        /// </summary>
        DevExpress.Utils.ToolTipItem tti1;
        DevExpress.Utils.SuperToolTip ssp1;
        DevExpress.Utils.ToolTipItem tti2;
        DevExpress.Utils.SuperToolTip ssp2;
        DevExpress.Utils.ToolTipItem tti3;
        DevExpress.Utils.SuperToolTip ssp3;
        DevExpress.Utils.ToolTipItem tti4;
        DevExpress.Utils.SuperToolTip ssp4;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// A bar item must belong to a manager before its links can show. That manager is either
        /// this BarManager or the ribbon's own manager, so an item created in code has to be added
        /// to one of them before it is linked into a bar, menu or group.
        /// </summary>
        public DevExpress.XtraBars.BarManager barManager;
        /// <summary>
        /// The BarManager docks its bars into these four edge controls. They are ordinary child
        /// controls of the form, and WinForms lays out docked children in reverse z-order, so their
        /// order against the dock panels and the ribbon decides which one claims edge space first.
        /// </summary>
        public DevExpress.XtraBars.BarDockControl barDockControlTop;
        public DevExpress.XtraBars.BarDockControl barDockControlBottom;
        public DevExpress.XtraBars.BarDockControl barDockControlLeft;
        public DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// The DockManager lays out each DockPanel it owns and tracks whether the panel is docked,
        /// floating or auto-hidden. A panel taken out of the manager no longer takes part in that
        /// layout.
        /// </summary>
        public DevExpress.XtraBars.Docking.DockManager dockManager;
        public DevExpress.XtraBars.Docking.DockPanel dockSide;
        /// <summary>
        /// Controls shown inside a dock panel belong in its ControlContainer rather than in the
        /// DockPanel itself, because the panel sizes only that container.
        /// </summary>
        public DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        public DevExpress.XtraBars.Docking.DockPanel dockExcel;
        public DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        /// <summary>
        /// A repository item holds the editor settings and item list for the combo that a
        /// BarEditItem shows. One repository item can serve several BarEditItems, so changing its
        /// Items list changes every combo that uses it.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox rcmbLanguage;
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox rcmbFontSize;
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox rcmbZoomFactor;
        /// <summary>
        /// Supplies shared paint and look-and-feel settings to the bars and dock panels that point
        /// to it, so one style change here reaches all of them at once.
        /// </summary>
        public DevExpress.XtraBars.BarAndDockingController barAndDockingController;
        /// <summary>
        /// Clicking a BarButtonItem raises ItemClick both on the item and on its manager. The same
        /// item can be linked into the ribbon and into several popup menus, so disabling, hiding or
        /// renaming it changes every place it appears.
        /// </summary>
        public DevExpress.XtraBars.BarButtonItem menuUndo;
        public DevExpress.XtraBars.BarButtonItem menuRedo;
        public DevExpress.XtraBars.BarButtonItem menuSpellCheck;
        public DevExpress.XtraBars.BarButtonItem menuChartProperties;
        public DevExpress.XtraBars.BarButtonItem menuDefaultDataView;
        public DevExpress.XtraBars.BarButtonItem menuDefaultFormatView;
        public DevExpress.XtraBars.BarButtonItem menuDefaultViewAll;
        /// <summary>
        /// A BarCheckItem keeps its own Checked state and flips it on each click. Check items given
        /// the same nonzero GroupIndex behave as radio buttons, so checking one unchecks the others
        /// in that group. Read Checked to learn the current choice rather than tracking clicks
        /// separately.
        /// </summary>
        public DevExpress.XtraBars.BarCheckItem menuMargins;
        public DevExpress.XtraBars.BarButtonItem menuZoomIn;
        public DevExpress.XtraBars.BarButtonItem menuZoomOut;
        public DevExpress.XtraBars.BarButtonItem menuAlignLefts;
        public DevExpress.XtraBars.BarButtonItem menuAlignCenters;
        public DevExpress.XtraBars.BarButtonItem menuAlignRights;
        public DevExpress.XtraBars.BarButtonItem menuAlignTops;
        public DevExpress.XtraBars.BarButtonItem menuAlignMiddles;
        public DevExpress.XtraBars.BarButtonItem menuAlignBottoms;
        public DevExpress.XtraBars.BarButtonItem menuSpaceHorizontal;
        public DevExpress.XtraBars.BarButtonItem menuSpaceVertical;
        public DevExpress.XtraBars.BarButtonItem menuIncreaseFont;
        public DevExpress.XtraBars.BarButtonItem menuDecreaseFont;
        public DevExpress.XtraBars.BarCheckItem menuBold;
        public DevExpress.XtraBars.BarCheckItem menuItalic;
        public DevExpress.XtraBars.BarCheckItem menuUnderline;
        public DevExpress.XtraBars.BarCheckItem menuAnnotateLabel;
        public DevExpress.XtraBars.BarButtonItem menuSmartAnnotate;
        public DevExpress.XtraBars.BarButtonItem menuIncAnnotation;
        public DevExpress.XtraBars.BarButtonItem menuDecAnnotation;
        public DevExpress.XtraBars.BarCheckItem menuHorizontal;
        public DevExpress.XtraBars.BarCheckItem menuSlanted;
        public DevExpress.XtraBars.BarCheckItem menuVertical;
        public DevExpress.XtraBars.BarCheckItem menuAsianVertical;
        public DevExpress.XtraBars.BarCheckItem menuAlignLeft;
        public DevExpress.XtraBars.BarCheckItem menuAlignCenter;
        public DevExpress.XtraBars.BarCheckItem menuAlignRight;
        public DevExpress.XtraBars.BarButtonItem menuSelectModifiedLabels;
        public DevExpress.XtraBars.BarButtonItem menuRestoreSelectedModifiedLabels;
        public DevExpress.XtraBars.BarButtonItem menuRestoreAllModifiedLabels;
        public DevExpress.XtraBars.BarCheckItem menuAutoRecalcFitTest;
        public DevExpress.XtraBars.BarButtonItem menuBestFitFont;
        public DevExpress.XtraBars.BarButtonItem menuSeriesStyle;
        public DevExpress.XtraBars.BarButtonItem menuSegmentStyle;
        /// <summary>
        /// The field is public, so other code holding the form can reach the chart through it.
        /// Assigning a new object to the field does not replace the control already placed in the
        /// form's Controls collection, which keeps the old instance on screen.
        /// </summary>
        public ChartControl chartDisplay;
        public LabelManagerCtrl labelManagerCtrl;
        public System.Windows.Forms.Panel panelChart;
        /// <summary>
        /// A user dragging or paging a scroll bar can reach at most Maximum minus LargeChange plus
        /// one. For example, Minimum 0, Maximum 100 and LargeChange 10 give a highest
        /// user-reachable Value of 91, so range calculations must use that figure rather than
        /// Maximum.
        /// </summary>
        public System.Windows.Forms.VScrollBar vScrollBar;
        /// <summary>
        /// Setting Value in code outside Minimum to Maximum throws ArgumentOutOfRangeException, so
        /// computed positions must be clamped to that range first.
        /// </summary>
        public System.Windows.Forms.HScrollBar hScrollBar;
        public DevExpress.XtraBars.BarCheckItem menuUseLineStyles;
        public DevExpress.XtraBars.BarCheckItem menuActivateSegmentLinkMode;
        public DevExpress.XtraBars.BarButtonItem menuRemoveAllSegmentLinks;
        public DevExpress.XtraBars.BarButtonItem menuSegmentLinksRemove;
        public DevExpress.XtraBars.BarButtonItem menuLabelFont;
        public DevExpress.XtraBars.BarButtonItem menuFormatLegendItemKeyPopup;
        public DevExpress.XtraBars.BarButtonItem menuFormatAverageLines;
        public DevExpress.XtraBars.BarButtonItem menuFormatRegrassionLines;
        public DevExpress.XtraBars.BarButtonItem menuFormatAverageLinesPopup;
        public DevExpress.XtraBars.BarButtonItem menuFormatRegrassionLinesPopup;
        public DevExpress.XtraBars.BarButtonItem menuFormatDataSet;
        public DevExpress.XtraBars.BarButtonItem menuFormatTasks;
        /// <summary>
        /// A BarSubItem opens a drop-down of links to other items. Those entries are links, so one
        /// item can appear in several sub-menus, popups and ribbon groups while sharing a single
        /// state.
        /// </summary>
        public DevExpress.XtraBars.BarSubItem menuAlign;
        public DevExpress.XtraBars.BarSubItem menuSpacing;
        public DevExpress.XtraBars.BarSubItem menuOrientation;
        public DevExpress.XtraBars.BarCheckItem menuShowValues;
        public DevExpress.XtraBars.BarCheckItem menuShowSeriesText;
        public DevExpress.XtraBars.BarCheckItem menuShowValueAndText;
        public DevExpress.XtraBars.BarButtonItem menuShowGanttAll;
        public DevExpress.XtraBars.BarButtonItem menuHideGanttAll;
        public DevExpress.XtraBars.BarCheckItem menuShowTLStartDate;
        public DevExpress.XtraBars.BarCheckItem menuShowTLEndDate;
        public DevExpress.XtraBars.BarCheckItem menuShowTLDuration;
        public DevExpress.XtraBars.BarCheckItem menuShowTLCustomLabel;
        public DevExpress.XtraBars.BarCheckItem menuShowMSDate;
        public DevExpress.XtraBars.BarCheckItem menuShowMSCustomLabel;
        public DevExpress.XtraBars.BarButtonItem menuHelp;
        public DevExpress.XtraBars.BarButtonItem menuLegendItemVisible;
        public DevExpress.XtraBars.BarButtonItem menuAddToOther;
        public DevExpress.XtraBars.BarButtonItem menuRemoveFromOther;
        public DevExpress.XtraBars.BarButtonItem menuAnnotate;
        public DevExpress.XtraBars.BarButtonItem menuSmartPlace;
        public DevExpress.XtraBars.BarButtonItem menuRestore;
        public DevExpress.XtraBars.BarButtonItem menuPlace;
        public DevExpress.XtraBars.BarButtonItem menuShowLabel;
        public DevExpress.XtraBars.BarButtonItem menuHideLabel;
        public DevExpress.XtraBars.BarButtonItem menuSmartPlaceAllUnplaced;
        public DevExpress.XtraBars.BarButtonItem menuAnnotateAllUnplaced;
        public DevExpress.XtraBars.BarButtonItem menuAddAllUnplacedToOther;
        public DevExpress.XtraBars.BarButtonItem menuRestoreAll;
        public DevExpress.XtraBars.BarButtonItem menuPlaceAllManual;
        public DevExpress.XtraBars.BarButtonItem menuShowAllLMLabels;
        public DevExpress.XtraBars.BarButtonItem menuHideAllLMLabels;
        /// <summary>
        /// A PopupMenu appears only when code calls ShowPopup with a point in screen coordinates.
        /// It shows links to items, so an item's enabled, visible and checked state is shared with
        /// its other links.
        /// </summary>
        public DevExpress.XtraBars.PopupMenu pMenuLabelManager;
        public DevExpress.XtraBars.PopupMenu pMenuSpreadsheetFunction;
        public DevExpress.XtraBars.PopupMenu pMenuAxis;
        public DevExpress.XtraBars.BarCheckItem menuFuncNone;
        public DevExpress.XtraBars.BarCheckItem menuFuncAverage;
        public DevExpress.XtraBars.BarCheckItem menuFuncCount;
        public DevExpress.XtraBars.BarCheckItem menuFuncCountNums;
        public DevExpress.XtraBars.BarCheckItem menuFuncMax;
        public DevExpress.XtraBars.BarCheckItem menuFuncMin;
        public DevExpress.XtraBars.BarCheckItem menuFuncSum;
        public DevExpress.XtraBars.PopupMenu pMenuSegment;
        public DevExpress.XtraBars.PopupMenu pMenuLegend;
        public DevExpress.XtraBars.BarButtonItem menuLegendFont;
        public DevExpress.XtraBars.BarButtonItem menuLegendReset;
        public DevExpress.XtraBars.BarButtonItem menuFormatLegendPopup;
        public DevExpress.XtraBars.PopupMenu pMenuLabel;
        public DevExpress.XtraBars.BarButtonItem menuSelectLabel;
        public DevExpress.XtraBars.PopupMenu pMenuSeries;
        public DevExpress.XtraBars.PopupMenu pMenuChart;
        public DevExpress.XtraBars.PopupMenu pMenuLegendItem;
        public DevExpress.XtraBars.PopupMenu pMenuDateLine;
        public DevExpress.XtraBars.BarSubItem menuAlignment;
        public DevExpress.XtraBars.PopupMenu pMenuAverageLine;
        public DevExpress.XtraBars.PopupMenu pMenuRegressionLine;
        public DevExpress.XtraBars.PopupMenu pMenuDataSet;
        public DevExpress.XtraBars.PopupMenu pMenuSegmentLink;
        public DevExpress.XtraBars.PopupMenu pMenuInPlaceEdit;
        public DevExpress.XtraBars.BarButtonItem menuRegressionLineVisible;
        public DevExpress.XtraBars.BarButtonItem menuDataSetStyle;
        public DevExpress.XtraBars.PopupMenu pMenuLabelManagerStatus;
        public DevExpress.XtraBars.PopupMenu pMenuTimePeriod;
        public DevExpress.XtraBars.PopupMenu pMenuTimeline;
        public DevExpress.XtraBars.PopupMenu pMenuMilestone;
        public DevExpress.XtraBars.BarCheckItem menuShowAll;
        public DevExpress.XtraBars.BarCheckItem menuShowPlaced;
        public DevExpress.XtraBars.BarCheckItem menuShowUnplaced;
        public DevExpress.XtraBars.BarCheckItem menuShowSmartPlaced;
        public DevExpress.XtraBars.BarCheckItem menuShowAnnotated;
        public DevExpress.XtraBars.BarCheckItem menuShowInOther;
        public DevExpress.XtraBars.BarCheckItem menuShowManual;
        public DevExpress.XtraBars.BarCheckItem menuShowEdited;
        public DevExpress.XtraBars.BarCheckItem menuShowHidden;
        public DevExpress.XtraBars.BarCheckItem menuShowResized;
        public DevExpress.XtraBars.PopupMenu pMenuLabelManager2;
        public DevExpress.XtraBars.BarButtonItem menuTimePeriodStyle;
        public DevExpress.XtraBars.BarCheckItem menuTimelineStartDate;
        public DevExpress.XtraBars.BarCheckItem menuTimelineEndDate;
        public DevExpress.XtraBars.BarCheckItem menuTimelineDuration;
        public DevExpress.XtraBars.BarCheckItem menuTimelineFreeForm;
        public DevExpress.XtraBars.BarButtonItem menuTimelineStyle;
        public DevExpress.XtraBars.BarCheckItem menuMilestoneDate;
        public DevExpress.XtraBars.BarCheckItem menuMilestoneFreeForm;
        public DevExpress.XtraBars.BarButtonItem menuMilestoneStyle;
        public DevExpress.XtraBars.BarButtonItem menuDateLineStyle;
        public DevExpress.XtraBars.BarSubItem mnuFilterBy;
        /// <summary>
        /// The RibbonControl of this RibbonForm has its own manager for the items it shows, and
        /// each RibbonPage appears as a tab. A page placed inside a RibbonPageCategory shows as a
        /// contextual tab only while that category is visible.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        public DevExpress.XtraBars.Ribbon.RibbonPage rpageChart;
        public DevExpress.XtraBars.BarButtonItem menuSaveClose;
        /// <summary>
        /// A RibbonPageGroup shows links to items rather than the items themselves. When the ribbon
        /// is too narrow to fit them, it shrinks large buttons to smaller forms.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgroupFormat;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgroupLayout;
        /// <summary>
        /// A BarButtonGroup keeps its linked items together as one compact block inside a ribbon
        /// group.
        /// </summary>
        public DevExpress.XtraBars.BarButtonGroup groupView;
        public DevExpress.XtraBars.BarButtonGroup groupZoom;
        /// <summary>
        /// A BarEditItem keeps its value in EditValue as an object, so readers must cast or convert
        /// it and allow for null when the editor is empty. A standard combo also lets the user type
        /// text that matches none of its items, so numeric values need defensive parsing.
        /// </summary>
        public DevExpress.XtraBars.BarEditItem cmbZoomFactor;
        public DevExpress.XtraBars.BarButtonGroup groupMargin;
        public DevExpress.XtraBars.PopupMenu pmChartFormat;
        public DevExpress.XtraBars.BarSubItem mnu_ChartLines;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgroupFont;
        public DevExpress.XtraBars.BarButtonGroup groupBIU;
        public DevExpress.XtraBars.BarButtonGroup groupFontSize;
        public DevExpress.XtraBars.BarEditItem cmbFontSize;
        public DevExpress.XtraBars.BarEditItem cmbFontName;
        /// <summary>
        /// A font edit lists installed font families, and its value is the family name as text
        /// rather than a Font object. Code that needs a Font must build one from that name together
        /// with a size.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemFontEdit rcmbFontEdit;
        public DevExpress.XtraBars.BarButtonItem menuFontColor;
        public DevExpress.XtraBars.BarButtonGroup groupAnnotationIndent;
        public DevExpress.XtraBars.BarButtonGroup groupAnnotate;
        public DevExpress.XtraBars.BarButtonGroup groupAlignment;
        public DevExpress.XtraBars.BarButtonGroup groupDirection;
        public DevExpress.XtraBars.BarEditItem cmbLanguage;
        public DevExpress.XtraBars.PopupMenu pmChartLabels;
        public DevExpress.XtraBars.BarSubItem mnu_ChartColor;
        public DevExpress.XtraBars.BarSubItem mnu_ChartLabels;
        public DevExpress.XtraBars.PopupMenu pmApp;
        /// <summary>
        /// The RibbonStatusBar shows links to ribbon items along the bottom of the form.
        /// BarStaticItem entries there only display their Caption text, so updating a status panel
        /// means setting Caption.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        public DevExpress.XtraBars.BarButtonItem menuBackColor;
        public DevExpress.XtraBars.BarStaticItem statusBarInformationPanel;
        public DevExpress.XtraBars.BarStaticItem statusBarStatusPanel;
        public DevExpress.XtraBars.BarButtonGroup groupFontColor;
        public DevExpress.XtraBars.BarStaticItem statusBarFunctionPanel;
        /// <summary>
        /// The constructor fills this collection after InitializeComponent. Any item that picks its
        /// image here by index depends on the order and count of the sets added, so inserting or
        /// reordering a set shifts the pictures those indices show.
        /// </summary>
        public DevExpress.Utils.ImageCollection imageSmall;
        public DevExpress.Utils.ImageCollection imageLarge;
        /// <summary>
        /// A DefaultLookAndFeel component sets the application-wide default skin and style for
        /// DevExpress controls that use the default look and feel. Changing it therefore affects
        /// other forms as well as this one.
        /// </summary>
        public DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        /// <summary>
        /// A GroupControl draws a caption header above its client area, and child controls are
        /// placed inside that area.
        /// </summary>
        public DevExpress.XtraEditors.GroupControl panelFormatViewTitle;
        /// <summary>
        /// The constructor passes this panel to DockingHelper.GetDockManager to find the dock
        /// manager handed to both the color and the pattern drop-downs. Moving the panel to a
        /// different dock host therefore changes which manager they receive.
        /// </summary>
        public DevExpress.XtraEditors.PanelControl panelFormatView;
        public DevExpress.XtraBars.BarSubItem menuPaintStyle;
        public DevExpress.XtraBars.BarCheckItem menuStyleFlat;
        public DevExpress.XtraBars.BarCheckItem menuStyleUltraFlat;
        public DevExpress.XtraBars.BarCheckItem menuStyle3D;
        public DevExpress.XtraBars.BarCheckItem menuStyleOffice2003;
        public DevExpress.XtraBars.BarCheckItem menuStyleXP;
        public DevExpress.XtraBars.Ribbon.RibbonPage rpageLabels;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgroupFormatChart;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        public DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupViewChart;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupViewFormatLabels;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupViewGant;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupViewDataSet;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup rgroupViewSegments;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgroupShowLabels;
        public DevExpress.XtraBars.BarCheckItem menuLabelsShowAll;
        public DevExpress.XtraBars.BarCheckItem menuLabelsHideAll;
        public DevExpress.XtraBars.BarCheckItem menuLabelsShowFirstBarOnly;
        public DevExpress.XtraBars.BarCheckItem menuLabelsShowLastBarOnly;
        public DevExpress.XtraBars.BarButtonGroup barButtonGroup4;
        public DevExpress.XtraBars.BarButtonGroup barButtonGroup5;
        public DevExpress.XtraBars.BarCheckItem menuShowLegend;
        public DevExpress.XtraBars.BarButtonGroup barButtonGroup6;
        public DevExpress.XtraBars.BarButtonItem menuChangeChart;
        public DevExpress.XtraBars.BarButtonItem menuFormatAxes;
        public DevExpress.XtraBars.BarButtonItem barButtonItem3;
        public DevExpress.XtraBars.BarButtonItem barButtonItem4;
        public DevExpress.XtraBars.BarButtonItem menuFormatChart;
        public DevExpress.XtraBars.BarButtonItem menuFormatLegend;
        public DevExpress.XtraBars.BarButtonItem menuFormatNumbers;
        public DevExpress.XtraBars.BarButtonItem menuLinkToExcel;
        public DevExpress.XtraBars.BarButtonItem menuRemoveExcelLink;
        public DevExpress.XtraBars.BarButtonItem menuRefreshExcelLink;
        public DevExpress.XtraBars.BarButtonItem menuOpenLinkedExcelFile;
        public DevExpress.XtraBars.BarSubItem menuExcel;
        public DevExpress.XtraBars.BarSubItem menuShowLabelsBars;
        public DevExpress.XtraBars.BarSubItem menuShowSegmentText;
        public DevExpress.XtraBars.BarButtonItem menuFormatLegendItemKey;
        public DevExpress.XtraBars.BarButtonItem menuResetMargins;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgroupChart;
        public DevExpress.XtraBars.BarCheckItem menuLabelManager;
        public DevExpress.XtraBars.BarCheckItem menuViewSpreadsheet;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        public DevExpress.XtraBars.Ribbon.RibbonPage rpageSegments;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgrSegments;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgrSeries;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgroupSelectedBar;
        public DevExpress.XtraBars.BarButtonItem menuSegmentColor;
        public DevExpress.XtraBars.BarButtonItem menuSegmentPattern;
        public DevExpress.XtraBars.BarCheckItem menuSegmentBorderAuto;
        public DevExpress.XtraBars.BarCheckItem menuSegmentBorderTop;
        public DevExpress.XtraBars.BarCheckItem menuSegmentBorderLeft;
        public DevExpress.XtraBars.BarCheckItem menuSegmentBorderRight;
        public DevExpress.XtraBars.BarCheckItem menuSegmentBorderBottom;
        public DevExpress.XtraBars.BarButtonItem menuSegmentBorderAll;
        public DevExpress.XtraBars.BarButtonItem menuSegmentBorderNone;
        public DevExpress.XtraBars.BarButtonItem menuSegmentBorderColor;
        public DevExpress.XtraBars.BarCheckItem menuSeriesShowOnChart;
        public DevExpress.XtraBars.BarCheckItem menuSeriesShowInData;
        public DevExpress.XtraBars.BarCheckItem menuBarShowInCAGR;
        public DevExpress.XtraBars.BarCheckItem menuBarShowBarLabel;
        public DevExpress.XtraBars.BarCheckItem menuBarIncludedInSort;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgroupFormatSeries;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgroupFormatBars;
        public DevExpress.XtraBars.BarButtonItem menuSeriesFormatStyle;
        public DevExpress.XtraBars.BarButtonItem menuSeriesFormatRows;
        public DevExpress.XtraBars.BarButtonItem menuSeriesFormatOther;
        public DevExpress.XtraBars.BarSubItem menuSeriesFormatSort;
        public DevExpress.XtraBars.BarCheckItem menuSeriesSortAsc;
        public DevExpress.XtraBars.BarCheckItem menuSeriesSortDesc;
        public DevExpress.XtraBars.BarCheckItem menuSeriesSortNone;
        public DevExpress.XtraBars.BarButtonItem menuBarsFormatPlaceholders;
        public DevExpress.XtraBars.BarSubItem menuBarsFormatSort;
        public DevExpress.XtraBars.BarCheckItem menuBarsFormatSortAsc;
        public DevExpress.XtraBars.BarCheckItem menuBarsFormatSortDesc;
        public DevExpress.XtraBars.BarCheckItem menuBarsFormatSortNone;
        public DevExpress.XtraBars.BarSubItem menuBarsFormatWidths;
        public DevExpress.XtraBars.BarCheckItem menuBarFormatWidthsAuto;
        public DevExpress.XtraBars.BarButtonItem menuBarsFormatLabels;
        public DevExpress.XtraBars.BarButtonItem menuBarsFormatColumns;
        public DevExpress.XtraBars.BarCheckItem menuBarsFormatTotalsShow;
        public DevExpress.XtraBars.BarButtonItem menuBarsFormatSortColumns;
        /// <summary>
        /// A PopupControlContainer hosts arbitrary controls in a drop-down. It opens when a
        /// drop-down-style button whose DropDownControl refers to it is clicked, or when code calls
        /// ShowPopup.
        /// </summary>
        public DevExpress.XtraBars.PopupControlContainer popColor;
        /// <summary>
        /// Handed to ucPattern in the constructor as its popupContainer.
        /// </summary>
        public DevExpress.XtraBars.PopupControlContainer popPattern;
        public DevExpress.XtraBars.BarCheckItem menuChartStyleMultiColor;
        public DevExpress.XtraBars.BarCheckItem menuChartStyleBlackAndWhite;
        public DevExpress.XtraBars.BarCheckItem menuChartStyleNoShading;
        /// <summary>
        /// The constructor calls SetDocMgr and then SetBarItem on this object right after
        /// InitializeComponent. InitializeComponent must therefore create it, or construction fails
        /// with NullReferenceException.
        /// </summary>
        public ColorPopup ucColor;
        /// <summary>
        /// The constructor assigns its popupContainer and then calls SetDocMgr and SetBarItem, so,
        /// like ucColor, it must already exist when InitializeComponent returns.
        /// </summary>
        public PatternPopup ucPattern;
        public DevExpress.XtraBars.BarButtonItem menuSeriesColor;
        public DevExpress.XtraBars.BarButtonItem menuSeriesPattern;
        public DevExpress.XtraBars.BarButtonItem menuSeriesBorderColor;
        public DevExpress.XtraBars.BarSubItem menuSeriesShow;
        public DevExpress.XtraBars.BarButtonItem barButtonItem1;
        public DevExpress.XtraBars.BarSubItem menuSegmentBorder;
        public DevExpress.XtraBars.BarSubItem menuSeriesBorder;
        public DevExpress.XtraBars.BarCheckItem menuSeriesBorderAuto;
        public DevExpress.XtraBars.BarButtonItem menuSeriesBorderAll;
        public DevExpress.XtraBars.BarButtonItem menuSeriesBorderNone;
        public DevExpress.XtraBars.BarCheckItem menuSeriesBorderTop;
        public DevExpress.XtraBars.BarCheckItem menuSeriesBorderLeft;
        public DevExpress.XtraBars.BarCheckItem menuSeriesBorderRight;
        public DevExpress.XtraBars.BarCheckItem menuSeriesBorderBottom;
        public DevExpress.XtraBars.BarEditItem menuSeriesBorderStyle;
        /// <summary>
        /// An image combo maps each entry to a value, a description and an image index. EditValue
        /// holds the entry's value, not its position in the list.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricmbBorderStyle;
        /// <summary>
        /// A WinForms ImageList scales every added picture to its ImageSize, so pictures of a
        /// different size are stretched or shrunk.
        /// </summary>
        public System.Windows.Forms.ImageList imLineStyles;
        public DevExpress.XtraBars.BarButtonItem menuExportXML;
        public DevExpress.XtraBars.BarButtonItem menuImportXML;
        public DevExpress.XtraBars.BarSubItem menuBarFormatTotals;
        public DevExpress.XtraBars.BarButtonItem menuBarsFormatTotalsFormat;
        public DevExpress.XtraBars.BarSubItem menuBarShow;
        public DevExpress.XtraBars.BarCheckItem menuBarShowOnChart;
        public DevExpress.XtraBars.BarCheckItem menuBarShowInData;
        public DevExpress.XtraBars.BarEditItem menuSegmentBorderStyle;
        public DevExpress.XtraBars.BarCheckItem menuBarTotalCascade;
        public DevExpress.XtraBars.BarButtonItem menuBarFormatCascadeTotals;
        public DevExpress.XtraBars.BarButtonItem menuBarFormatGaps;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgroupTimelineStyle;
        public DevExpress.XtraBars.BarEditItem cmbTLStartMarker;
        public DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rcmbMarker;
        public DevExpress.XtraBars.BarEditItem cmbTLEndMarker;
        public DevExpress.XtraBars.BarEditItem cmbTLLineStyle;
        public DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rcmbLineStyle;
        public DevExpress.XtraBars.BarEditItem menuTLStartMarkerWeight;
        public DevExpress.XtraEditors.Repository.RepositoryItemSpinEditEx rspnWeight;
        public DevExpress.XtraBars.BarEditItem menuTLEndMarkerWeight;
        public DevExpress.XtraBars.BarEditItem menuTLLineWeight;
        public DevExpress.XtraBars.BarButtonItem menuTLColor;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgroupMilestoneStyle;
        public DevExpress.XtraBars.BarEditItem cmbMSMarker;
        public DevExpress.XtraBars.BarCheckItem menuTLSelectedStartDate;
        public DevExpress.XtraBars.BarCheckItem menuTLSelectedEndDate;
        public DevExpress.XtraBars.BarCheckItem menuTLSelectedDuration;
        public DevExpress.XtraBars.BarCheckItem menuTLSelectedFreeForm;
        public DevExpress.XtraBars.BarCheckItem menuMSDate;
        public DevExpress.XtraBars.BarCheckItem menuMSFreeForm;
        public DevExpress.XtraBars.BarButtonItem menuSeriesFormatOtlier;
        public DevExpress.XtraBars.BarEditItem menuMSWeight;
        public DevExpress.XtraBars.BarButtonItem menuSeriesFormatRegression;
        /// <summary>
        /// A RibbonPageCategory groups pages into contextual tabs. Hiding the category hides all of
        /// its pages together, regardless of each page's own setting.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonPageCategory rcatDataSet;
        public DevExpress.XtraBars.Ribbon.RibbonPage rpageDataSet;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgrScatterLine;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup prgScatterRegression;
        public DevExpress.XtraBars.BarCheckItem menuScatterLineShow;
        public DevExpress.XtraBars.BarEditItem menuScatterLineStyle;
        public DevExpress.XtraBars.BarButtonItem menuScatterLineColor;
        public DevExpress.XtraBars.BarButtonItem menuScatterLineRestore;
        public DevExpress.XtraBars.BarEditItem menuScatterLineWidth;
        public DevExpress.XtraBars.BarEditItem menuScatterMarkerStyle;
        public DevExpress.XtraBars.BarEditItem menuScatterMarkerWeight;
        public DevExpress.XtraBars.Ribbon.RibbonPage rpageGantt;
        public DevExpress.XtraBars.Ribbon.RibbonPageCategory rcatGantt;
        public DevExpress.XtraBars.BarButtonItem menuTLRestore;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgroupTimelineLabels;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgroupMilestoneLabels;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgroupStartMarker;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgroupTimeline;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgroupEndMarker;
        public System.Windows.Forms.ImageList imMarkerStyles;
        public DevExpress.XtraBars.BarStaticItem barStaticItem1;
        public DevExpress.XtraBars.BarButtonItem menuSelectedLinearRestore;
        public DevExpress.XtraBars.BarButtonItem menuSelectedLineSeriesColor;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgrLineSeries;
        public DevExpress.XtraBars.BarEditItem menuSelectedLineSeriesLineStyle;
        public DevExpress.XtraBars.BarEditItem menuSelectedLineSeriesLineWidth;
        public DevExpress.XtraBars.BarEditItem menuSelectedLineSeriesMarker;
        public DevExpress.XtraBars.BarEditItem menuSelectedLineSeriesMarkerWeight;
        public DevExpress.XtraBars.BarCheckItem menuPieSeriesHighlight;
        public DevExpress.XtraBars.BarButtonItem menuFormatSeriesHighlight;
        public DevExpress.XtraBars.BarButtonItem menuScatterRegressionRestore;
        public DevExpress.XtraBars.BarButtonItem menuScatterRegressionColor;
        public DevExpress.XtraBars.BarCheckItem menuScatterRegressionShow;
        public DevExpress.XtraBars.BarEditItem menuScatterRegressionStyle;
        public DevExpress.XtraBars.BarEditItem menuScatterRegressionWidth;
        public DevExpress.XtraBars.BarCheckItem menuLabelsShowOutside;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgroupLegend;
        public DevExpress.XtraBars.BarButtonItem menuShowAsLine;
        public DevExpress.XtraBars.BarCheckItem menuPlotOn2YAxis;
        public DevExpress.XtraBars.BarButtonItem menuShowAsBar;
        public DevExpress.XtraBars.BarCheckItem menuFormatSeriesLink;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup prgoupLabelMisc;
        public DevExpress.XtraBars.BarButtonItem menuFormatSeriesNetLine;
        public DevExpress.XtraBars.BarEditItem menuStartAngle;
        public DevExpress.XtraEditors.Repository.RepositoryItemSpinEditEx rspStartAngle;
        public DevExpress.XtraBars.BarCheckItem menuMargins2;
        public DevExpress.XtraBars.BarButtonGroup barButtonGroup2;
        public DevExpress.XtraBars.BarButtonItem barButtonItem2;
        public DevExpress.XtraBars.BarButtonItem menuSeriesFormatRegressionLabel;
        public DevExpress.XtraBars.BarCheckItem menuScatterRegressionLabelShow;
        public DevExpress.XtraBars.BarButtonItem menuTest;
        public DevExpress.XtraBars.BarButtonItem menuTestL;
        public DevExpress.XtraBars.BarButtonItem menuApplyTheme;
        public DevExpress.XtraBars.BarButtonItem mnuFormatChartHeaders;
        public DevExpress.XtraBars.Ribbon.RibbonPageGroup pgroupMisc;
        public DevExpress.XtraBars.BarButtonItem mnuFormatChartGridLines;
        public DevExpress.XtraBars.BarButtonItem menuFormatSeriesShowLines;
        public DevExpress.XtraBars.BarButtonItem menuFormatSeriesNormativeBand;
        public DevExpress.XtraBars.BarButtonItem menuFormatSeriesSet2YAxis;
        public DevExpress.XtraBars.BarButtonItem menuFormatSeriesShowAsLine;
        public DevExpress.XtraBars.BarButtonItem menuAbout;
        public DevExpress.XtraBars.BarButtonItem menuRegister;
        public DevExpress.XtraBars.BarButtonItem menuPriravioGraphicsHelp;
        public DevExpress.XtraBars.BarButtonItem mnuAvgLines;
        public DevExpress.XtraBars.BarCheckItem menuUseBackground;
        public DevExpress.XtraBars.BarCheckItem barCheckItem1;
        public DevExpress.XtraBars.BarSubItem subMenuChartStyleMultiColor;
        public DevExpress.XtraBars.BarButtonItem mnuGrwLines;
        public DevExpress.XtraBars.PopupMenu pmGrowthLines;
        public DevExpress.XtraBars.BarButtonItem menuGrowthLineInsert;
        public DevExpress.XtraBars.BarButtonItem menuGrowthLineInsertCustom;
        public DevExpress.XtraBars.BarButtonItem menuGrowthLineRestoreAll;
        public DevExpress.XtraBars.BarButtonItem menuGrowthLineRemoveAll;
        public DevExpress.XtraBars.BarButtonItem menuFormatGrowthLinesPopup;
        public DevExpress.XtraBars.BarButtonItem menuGrowthLineChangeDirection;
        public DevExpress.XtraBars.BarButtonItem menuGrowthLineRestore;
        public DevExpress.XtraBars.BarButtonItem menuFormatGrowthLine;
        public DevExpress.XtraBars.BarButtonItem menuGrowthLineRemove;
        public DevExpress.XtraBars.BarButtonItem barButtonItem5;
        public DevExpress.XtraBars.PopupMenu pMenuGrwLine;
        /// <summary>
        /// Private, unlike most controls here, so code outside this class cannot reach this mini
        /// toolbar through the form.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar ribbonMiniToolbar1;
        public DevExpress.XtraBars.BarSubItem menuChartLabels;
        public DevExpress.XtraBars.BarButtonItem menuFormatBars;
        public DevExpress.XtraBars.BarButtonItem menuFormatSeries;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
        public DevExpress.XtraBars.BarButtonItem menuGrowthLineColor;
        public DevExpress.XtraBars.BarEditItem menuGrowthLineStyle;
        public DevExpress.XtraBars.BarEditItem menuGrowthMarkerWeight;
        public DevExpress.XtraBars.BarEditItem menuGrowthLineWidth;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem3;
        private DevExpress.XtraBars.BarCheckItem barCheckItem4;
        private DevExpress.XtraBars.BarCheckItem barCheckItem5;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup3;
        private DevExpress.XtraBars.BarCheckItem barCheckItem6;
        private DevExpress.XtraBars.BarCheckItem barCheckItem7;
        private DevExpress.XtraBars.BarCheckItem barCheckItem8;
        private DevExpress.XtraBars.BarCheckItem barCheckItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        /// <summary>
        /// A PopupContainerEdit shows the PopupContainerControl set as its PopupControl as its
        /// drop-down. The two are linked through that property, not through where they are placed
        /// on the form.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem10;
        public DevExpress.XtraBars.BarButtonGroup grpJustification;
        public DevExpress.XtraBars.BarButtonGroup grBIU;
        public DevExpress.XtraBars.BarButtonGroup grIncDec;
        public DevExpress.XtraBars.BarButtonGroup grSegmentStyle;
        public DevExpress.XtraBars.BarButtonGroup grSeriesStyle;
        public DevExpress.XtraBars.BarButtonGroup grOrientation;
        public DevExpress.XtraBars.BarStaticItem barTxtX;
        public DevExpress.XtraBars.BarStaticItem barTxtStart;
        public DevExpress.XtraBars.BarStaticItem barTxtEnd;
        public DevExpress.XtraBars.BarStaticItem barTxtSegment;
        public DevExpress.XtraBars.BarStaticItem barTxtSeries;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup7;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup8;
        private DevExpress.XtraBars.BarCheckItem barCheckItem11;
        public DevExpress.XtraBars.BarButtonItem menuAxisBreakInsert;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraBars.BarCheckItem barCheckItem12;
        private DevExpress.XtraBars.BarCheckItem barCheckItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar ribbonMiniToolbar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        public DevExpress.XtraBars.PopupMenu pmAverageLines;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarCheckItem barCheckItem14;
        private DevExpress.XtraBars.BarCheckItem barCheckItem15;
        private DevExpress.XtraBars.BarCheckItem barCheckItem16;
        private DevExpress.XtraBars.BarCheckItem barCheckItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        /// <summary>
        /// A BarCheckAndDropDownButton is a check button with its own drop-down arrow. Clicking its
        /// face toggles Checked, and clicking the arrow opens its drop-down control.
        /// </summary>
        private DevExpress.XtraBars.BarCheckAndDropDownButton barCheckAndDropDownButton1;
        private DevExpress.XtraBars.BarCheckAndDropDownButton barCheckAndDropDownButton2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        public DevExpress.XtraBars.PopupMenu pMenuBarComparisonLine;
        public DevExpress.XtraBars.BarButtonItem mnBCLines;
        public DevExpress.XtraBars.BarButtonItem menuBCLineInsert;
        public DevExpress.XtraBars.BarButtonItem menuBCLineInsertCustom;
        public DevExpress.XtraBars.BarButtonItem menuBCLineRestoreAll;
        public DevExpress.XtraBars.BarButtonItem menuBCLineRemoveAll;
        public DevExpress.XtraBars.PopupMenu pmBarComparisonLines;
        public DevExpress.XtraBars.BarCheckAndDropDownButton menuShowBCLineTitleAndValue;
        public DevExpress.XtraBars.BarCheckAndDropDownButton menuShowBCLineValue;
        public DevExpress.XtraBars.BarButtonItem menuShowBCLineTitle;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        public DevExpress.XtraBars.BarButtonItem menuIncludeNetLineValues;
        private DevExpress.XtraBars.BarCheckItem barCheckItem18;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox rcmbLFontSize;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        public DevExpress.XtraBars.BarEditItem cmbLFontSize;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        public DevExpress.XtraBars.BarCheckItem menuShowValueOnly;
        public DevExpress.XtraBars.BarCheckItem menuShowPercentOnly;
        public DevExpress.XtraBars.BarCheckItem menuShowValueAndPercent;
        private DevExpress.XtraBars.BarCheckItem barCheckItem19;
        private DevExpress.XtraBars.BarCheckItem barCheckItem20;
        private DevExpress.XtraBars.BarCheckItem barCheckItem21;
        private DevExpress.XtraBars.BarCheckItem barCheckItem22;
        private DevExpress.XtraBars.BarCheckItem barCheckItem23;
        private DevExpress.XtraBars.BarCheckItem barCheckItem24;
        private DevExpress.XtraBars.BarCheckItem barCheckItem25;
        private DevExpress.XtraBars.BarCheckItem barCheckItem26;
        private DevExpress.XtraBars.BarCheckItem barCheckItem27;
        private DevExpress.XtraBars.BarCheckItem barCheckItem28;
        private DevExpress.XtraBars.BarCheckItem barCheckItem29;
        private DevExpress.XtraBars.BarCheckItem barCheckItem30;
        private DevExpress.XtraBars.PopupMenu popupMenu3;
        private DevExpress.XtraBars.PopupMenu popupMenu4;
        private DevExpress.XtraBars.PopupMenu popupMenu5;
        private DevExpress.XtraBars.PopupMenu popupMenu6;
        public DevExpress.XtraBars.BarCheckItem menuShowLineSegmentValues;

        #region constructors
        /// <summary>
        /// Builds the form from a fixed sequence of steps: controls, then images, then popups, then
        /// wiring of the color and pattern drop-downs. Each step relies on fields set by the one
        /// before. An exception thrown while loading resources leaves the constructor, so no form
        /// is created.
        /// </summary>
        public MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The guard skips both image sets when the designer did not create the collection,
            // instead of throwing. Items that look up images by index then find none to show.
            if (this.imageSmall != null)
            {
                // Assembly.GetAssembly with the Settings type picks the assembly that contains
                // Settings as the place the named resource is read from. These images go first, so
                // they take the lowest new indices: with an empty collection and n images in this
                // set, they occupy 0 to n-1.
                this.imageSmall.AddImages(Wizard2004.Settings.DefaultResourceManager(), "General.btnImages.resources", System.Reflection.Assembly.GetAssembly(typeof(Wizard2004.Settings)));
                // This second set lands after the general button images and comes from a different
                // resource assembly, which is passed in explicitly because it is not the assembly
                // that holds Wizard2004.Settings.
                this.imageSmall.AddImages(ResourceRetriever.MGXtraBarButtonImages(), "XBarImages.resources", Settings.MGResourceAssembly);
            }
            // Checked on its own, since either collection can be missing while the other exists.
            if (this.imageLarge != null)
            {
                // Loaded in the same order as imageSmall, general set first. Index positions
                // therefore match between the small and large collections only when each pair of
                // sets holds equal counts.
                this.imageLarge.AddImages(Wizard2004.Settings.DefaultResourceManager(), "Other.btnImagesLarge.resources", System.Reflection.Assembly.GetAssembly(typeof(Wizard2004.Settings)));
                // Appended after the general large images, so its indices start at the count
                // already in the collection.
                this.imageLarge.AddImages(ResourceRetriever.MGXtraBarButtonImagesLarge(), "XBarImagesLarge.resources", Settings.MGResourceAssembly);
            }
            // Runs after both image collections are filled, so any image it assigns by index
            // already exists. It also runs before ucColor and ucPattern are configured.
            InitializePopups();
            // ucColor and ucPattern receive identical arguments here: the dock manager found for
            // panelFormatView, pMenuSeries, and null as the third value.
            ucColor.SetDocMgr(DevExpress.XtraBars.Ribbon.DockingHelper.GetDockManager(panelFormatView), pMenuSeries, null);
            // Called after SetDocMgr, the same order used for ucPattern below.
            ucColor.SetBarItem(this.menuSeriesColor);
            // Assigned before ucPattern's SetDocMgr and SetBarItem run, so the container is
            // already set when those calls execute.
            ucPattern.popupContainer = popPattern;
            // The manager is looked up again here rather than stored in a variable, so both
            // lookups read panelFormatView as it stands at this point in construction.
            ucPattern.SetDocMgr(DevExpress.XtraBars.Ribbon.DockingHelper.GetDockManager(panelFormatView), pMenuSeries, null);
            // The last step of construction; it gives the pattern drop-down its series pattern
            // button, matching how ucColor received menuSeriesColor.
            ucPattern.SetBarItem(this.menuSeriesPattern);
        }
        #endregion
    }
}
