/*
 * Declares the fields of a Windows Forms window that implements IAppWindow and IChartForm and
 * holds a ChartControl. Around it sit DevExpress ribbon, bar, popup-menu, mini-toolbar and
 * in-place editor objects, plus the WinForms menu, scroll bar and image-list parts. No
 * initializers or methods appear here, so every reference field starts as null, every bool as
 * false and every struct at its zero value until other code of the partial class assigns it.
 * Public fields can be read or replaced by any code that holds the form, while private ones stay
 * inside the class. A group of integer constants carries Win32 window-message, hit-test and
 * system-command codes for low-level window message handling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using RenreTra;
namespace Wizard2004
{
	public partial class ChartFormBBS : Form, IAppWindow, IChartForm
	{
		/// <summary>
		/// Private reference with no initializer, so it is null until assigned and any use before
		/// that throws NullReferenceException.
		/// </summary>
		private MainFormBase baseForm;

		/// <summary>
		/// SizeF is a struct, so this public field starts as 0 by 0 (SizeF.Empty). Writing
		/// pptSize.Width through the form changes the stored field directly, because a field,
		/// unlike a property, exposes the variable itself.
		/// </summary>
		public SizeF pptSize;

		/// <summary>
		/// Nullable, so "no colour" (null) is kept apart from every real Color, including
		/// Color.Empty. Reading Value while HasValue is false throws InvalidOperationException, so
		/// readers should test HasValue or use GetValueOrDefault, which returns Color.Empty for
		/// null.
		/// </summary>
		public System.Drawing.Color? borderColor;

		/// <summary>
		/// Starts false. No initializer or synchronization is attached to it or to the two flags
		/// below.
		/// </summary>
		private bool fActivating;

		private bool fActivated;

		/// <summary>
		/// Starts false until set elsewhere in the class.
		/// </summary>
		private bool finalizedOpening;

		/// <summary>
		/// Public and writable by any holder of the form. Its default is false.
		/// </summary>
		public bool UngroupAfterSave;

		/// <summary>
		/// Presenter typed as NumberFormatMergedPresenter. It is kept apart from the axis presenter
		/// below, so the two number-format paths hold separate objects.
		/// </summary>
		private NumberFormatMergedPresenter nfPresenter;

		private NumberFormatPresenter nfAxisPresener;

		/// <summary>
		/// Nullable Point, so "no position recorded" (null) differs from a real position at the
		/// origin. Point (0,0) with HasValue true is a valid stored point, while null means nothing
		/// was stored.
		/// </summary>
		private Point? contextMenuPosition;

		/// <summary>
		/// Win32 WM_NCHITTEST is 0x84. Windows sends it to ask which part of the window lies under
		/// the cursor, and the handler's return value must be a hit-test code such as the HT
		/// constants below.
		/// </summary>
		private const int WM_NCHITTEST = 132;

		/// <summary>
		/// Value 32 is 0x20, the Win32 WM_SETCURSOR message. The low word of its lParam carries the
		/// hit-test code found for the cursor position, for example 10 (HTLEFT) over the left
		/// border.
		/// </summary>
		private const int WM_SETCUROR = 32;

		/// <summary>
		/// Value 274 is 0x112, the Win32 WM_SYSCOMMAND message. Windows uses the low four bits of
		/// its wParam internally, so a command is compared after masking with 0xFFF0. For example,
		/// wParam 0xF032 masked gives 0xF030, which equals SC_MAXIMIZE.
		/// </summary>
		private const int WM_SYSCOMMAND = 274;

		/// <summary>
		/// Hit-test codes 10 to 17 name the left, right, top, top-left, top-right, bottom,
		/// bottom-left and bottom-right sizing borders. Returning one from WM_NCHITTEST makes
		/// Windows show the matching resize cursor and start a resize when the user drags at that
		/// point.
		/// </summary>
		private const int HTLEFT = 10;

		private const int HTRIGHT = 11;

		private const int HTTOP = 12;

		private const int HTTOPLEFT = 13;

		private const int HTTOPRIGHT = 14;

		private const int HTBOTTOM = 15;

		private const int HTBOTTOMLEFT = 16;

		private const int HTBOTTOMRIGHT = 17;

		/// <summary>
		/// Hit-test code 2 marks the title bar. Returning it from WM_NCHITTEST lets a drag anywhere
		/// it is returned move the window, and a double-click there maximizes or restores it.
		/// </summary>
		private const int HTCAPTION = 2;

		/// <summary>
		/// Value 61488 is 0xF030, the Win32 SC_MAXIMIZE system command. It is carried in the wParam
		/// of WM_SYSCOMMAND and compared after the 0xFFF0 mask.
		/// </summary>
		private const int SC_MAXIMIZE = 61488;

		/// <summary>
		/// IntPtr starts as IntPtr.Zero. Its size follows the process, 4 bytes in a 32-bit process
		/// and 8 bytes in a 64-bit one, so it can hold a native handle or an LRESULT-sized value on
		/// either.
		/// </summary>
		private IntPtr res;

		/// <summary>
		/// Presenter and user-control pairs for linear and categorical axes. Each pair is two
		/// separate fields, so replacing one reference leaves the other unchanged.
		/// </summary>
		private LinearAxisAppearancePresenter linearAxisPresenter;

		private Wizard2004.TaskPane.Axes.ucLinearAxisAppearance uxLinearAxis;

		private CategoricalAxisAppearancePresenter categoricalAxisPresenter;

		private Wizard2004.TaskPane.Axes.ucCategoricalAxisAppearance uxCategoricalAxis;

		/// <summary>
		/// Repository items hold an editor's settings, such as its item list and validation, apart
		/// from any bar item. One repository item can serve several BarEditItems at once, so
		/// changing its Items list changes every editor bound to it.
		/// </summary>
		public RepositoryItemComboBox rcmbLanguage;

		public RepositoryItemComboBox rcmbFontSize;

		public RepositoryItemComboBox rcmbZoomFactor;

		/// <summary>
		/// A BarButtonItem raises ItemClick when pressed but keeps no checked state. The
		/// BarCheckItem fields in this class differ by holding a Checked value that toggles on each
		/// click.
		/// </summary>
		public BarButtonItem menuSpellCheck;

		public BarButtonItem menuChartProperties;

		public BarButtonItem menuDefaultDataView;

		public BarButtonItem menuDefaultFormatView;

		public BarButtonItem menuDefaultViewAll;

		/// <summary>
		/// BarCheckItem keeps a Checked state that flips on each click and raises CheckedChanged.
		/// Code that sets Checked from the model raises the same event, so handlers may run on
		/// programmatic updates too.
		/// </summary>
		public BarCheckItem menuMargins;

		public BarButtonItem menuZoomIn;

		public BarButtonItem menuZoomOut;

		/// <summary>
		/// Six alignment commands and two spacing commands. They are plain buttons, so each press
		/// is a one-shot action with no remembered on/off state.
		/// </summary>
		public BarButtonItem menuAlignLefts;

		public BarButtonItem menuAlignCenters;

		public BarButtonItem menuAlignRights;

		public BarButtonItem menuAlignTops;

		public BarButtonItem menuAlignMiddles;

		public BarButtonItem menuAlignBottoms;

		public BarButtonItem menuSpaceHorizontal;

		public BarButtonItem menuSpaceVertical;

		public BarButtonItem menuIncreaseFont;

		public BarButtonItem menuDecreaseFont;

		/// <summary>
		/// Three independent toggles. Because each BarCheckItem keeps its own Checked value, bold,
		/// italic and underline can all be on at once.
		/// </summary>
		public BarCheckItem menuBold;

		public BarCheckItem menuItalic;

		public BarCheckItem menuUnderline;

		public BarCheckItem menuAnnotateLabel;

		public BarButtonItem menuSmartAnnotate;

		public BarButtonItem menuIncAnnotation;

		public BarButtonItem menuDecAnnotation;

		/// <summary>
		/// Four orientation toggles. BarCheckItems act as mutually exclusive radio choices only
		/// when they share a nonzero GroupIndex or a handler clears the others, not through their
		/// type alone.
		/// </summary>
		public BarCheckItem menuHorizontal;

		public BarCheckItem menuSlanted;

		public BarCheckItem menuVertical;

		public BarCheckItem menuAsianVertical;

		public BarCheckItem menuAlignLeft;

		public BarCheckItem menuAlignCenter;

		public BarCheckItem menuAlignRight;

		public BarButtonItem menuSelectModifiedLabels;

		public BarButtonItem menuRestoreSelectedModifiedLabels;

		public BarButtonItem menuRestoreAllModifiedLabels;

		public BarCheckItem menuAutoRecalcFitTest;

		public BarButtonItem menuBestFitFont;

		public BarButtonItem menuSeriesStyle;

		public BarButtonItem menuSegmentStyle;

		public BarCheckItem menuUseLineStyles;

		public BarCheckItem menuResetSegmentLink;

		public BarButtonItem menuRemoveAllSegmentLinks;

		public BarButtonItem menuSegmentLinksRemove;

		public BarButtonItem menuLabelFont;

		public BarButtonItem menuFormatLegendItemKeyPopup;

		public BarButtonItem menuFormatAverageLines;

		public BarButtonItem menuFormatRegrassionLines;

		public BarButtonItem menuFormatAverageLinesPopup;

		public BarButtonItem menuFormatRegrassionLinesPopup;

		public BarButtonItem menuFormatDataSet;

		public BarButtonItem menuFormatTasks;

		/// <summary>
		/// BarSubItem opens a nested list of the links added to it. It runs no command of its own
		/// when opened.
		/// </summary>
		public BarSubItem menuAlign;

		public BarSubItem menuSpacing;

		public BarSubItem menuOrientation;

		/// <summary>
		/// BarCheckAndDropDownButton combines a toggle part with a drop-down arrow. The arrow shows
		/// whatever its DropDownControl holds, for example a PopupMenu, while the main part flips
		/// Checked.
		/// </summary>
		public BarCheckAndDropDownButton menuShowValues;

		public BarButtonItem menuShowSeriesText;

		public BarCheckAndDropDownButton menuShowValueAndText;

		public BarButtonItem menuShowGanttAll;

		public BarButtonItem menuHideGanttAll;

		public BarCheckItem menuShowTLStartDate;

		public BarCheckItem menuShowTLEndDate;

		public BarCheckItem menuShowTLDuration;

		public BarCheckItem menuShowTLCustomLabel;

		public BarCheckItem menuShowMSDate;

		public BarCheckItem menuShowMSCustomLabel;

		public BarButtonItem menuLegendItemVisible;

		public BarButtonItem menuAddToOther;

		public BarButtonItem menuRemoveFromOther;

		public BarButtonItem menuAnnotate;

		public BarButtonItem menuSmartPlace;

		public BarButtonItem menuRestore;

		public BarButtonItem menuPlace;

		public BarButtonItem menuShowLabel;

		public BarButtonItem menuHideLabel;

		public BarButtonItem menuSmartPlaceAllUnplaced;

		public BarButtonItem menuAnnotateAllUnplaced;

		public BarButtonItem menuAddAllUnplacedToOther;

		public BarButtonItem menuRestoreAll;

		public BarButtonItem menuPlaceAllManual;

		public BarButtonItem menuShowAllLMLabels;

		public BarButtonItem menuHideAllLMLabels;

		/// <summary>
		/// PopupMenu is a DevExpress context menu shown on demand, for example through ShowPopup at
		/// a screen point. It stays hidden until such a call.
		/// </summary>
		public PopupMenu pMenuLabelManager;

		public PopupMenu pMenuSpreadsheetFunction;

		public PopupMenu pMenuAxis;

		/// <summary>
		/// Seven choices for a spreadsheet function, None through Sum. Being check items, each
		/// keeps its own Checked flag, so showing a single active choice depends on a GroupIndex or
		/// handler logic.
		/// </summary>
		public BarCheckItem menuFuncNone;

		public BarCheckItem menuFuncAverage;

		public BarCheckItem menuFuncCount;

		public BarCheckItem menuFuncCountNums;

		public BarCheckItem menuFuncMax;

		public BarCheckItem menuFuncMin;

		public BarCheckItem menuFuncSum;

		public PopupMenu pMenuSegment;

		public PopupMenu pMenuLegend;

		public BarButtonItem menuLegendFont;

		public BarButtonItem menuLegendReset;

		public BarButtonItem menuFormatLegendPopup;

		public PopupMenu pMenuLabel;

		public BarButtonItem menuSelectLabel;

		public PopupMenu pMenuSeries;

		public PopupMenu pMenuChart;

		public PopupMenu pMenuLegendItem;

		public PopupMenu pMenuDateLine;

		public BarSubItem menuAlignment;

		public BarSubItem menuAnnotation;

		public PopupMenu pMenuAverageLine;

		public PopupMenu pMenuRegressionLine;

		public PopupMenu pMenuDataSet;

		public PopupMenu pMenuSegmentLink;

		public PopupMenu pMenuInPlaceEdit;

		public BarButtonItem menuRegressionLineVisible;

		public BarButtonItem menuDataSetStyle;

		public PopupMenu pMenuLabelManagerStatus;

		public PopupMenu pMenuTimePeriod;

		public PopupMenu pMenuTimeline;

		public PopupMenu pMenuMilestone;

		/// <summary>
		/// Ten label-filter toggles from All to Resized. Each BarCheckItem holds its own state, so
		/// the set of checked filters can be any combination unless other logic restricts it.
		/// </summary>
		public BarCheckItem menuShowAll;

		public BarCheckItem menuShowPlaced;

		public BarCheckItem menuShowUnplaced;

		public BarCheckItem menuShowSmartPlaced;

		public BarCheckItem menuShowAnnotated;

		public BarCheckItem menuShowInOther;

		public BarCheckItem menuShowManual;

		public BarCheckItem menuShowEdited;

		public BarCheckItem menuShowHidden;

		public BarCheckItem menuShowResized;

		public PopupMenu pMenuLabelManager2;

		public BarButtonItem menuTimePeriodStyle;

		public BarCheckItem menuTimelineStartDate;

		public BarCheckItem menuTimelineEndDate;

		public BarCheckItem menuTimelineDuration;

		public BarCheckItem menuTimelineFreeForm;

		public BarButtonItem menuTimelineStyle;

		public BarCheckItem menuMilestoneDate;

		public BarCheckItem menuMilestoneFreeForm;

		public BarButtonItem menuMilestoneStyle;

		public BarButtonItem menuRemoveAllVerticalLine;

		public BarSubItem mnuFilterBy;

		/// <summary>
		/// RibbonControl hosts pages, groups and its own bar manager. Items appear only where links
		/// to them are added, so one item such as menuBold can be shown in the ribbon, a popup menu
		/// and a mini toolbar at once, all sharing one Checked state.
		/// </summary>
		public RibbonControl ribbon;

		/// <summary>
		/// BarButtonGroup lays its item links side by side in one row inside a ribbon group or mini
		/// toolbar.
		/// </summary>
		public BarButtonGroup groupView;

		public BarButtonGroup groupZoom;

		/// <summary>
		/// A BarEditItem shows an in-place editor whose settings come from the repository item
		/// assigned to its Edit property. Its current value is EditValue, typed object, so readers
		/// must cast or convert it, for example to a number for a zoom percentage.
		/// </summary>
		public BarEditItem cmbZoomFactor;

		public BarButtonGroup groupMargin;

		public PopupMenu pmChartFormat;

		public BarSubItem mnu_ChartLines;

		public BarButtonGroup groupBIU;

		public BarButtonGroup groupFontSize;

		public BarEditItem cmbFontSize;

		public BarEditItem cmbFontName;

		/// <summary>
		/// RepositoryItemFontEdit fills its drop-down with the installed font family names. The
		/// chosen family arrives as the owning item's EditValue string.
		/// </summary>
		public RepositoryItemFontEdit rcmbFontEdit;

		public BarButtonItem menuFontColor;

		public BarButtonGroup groupAnnotationIndent;

		public BarButtonGroup groupAnnotate;

		public BarButtonGroup groupAlignment;

		public BarButtonGroup groupDirection;

		public BarEditItem cmbLanguage;

		public PopupMenu pmChartLabels;

		public BarSubItem mnu_ChartColor;

		public BarSubItem mnu_ChartLabels;

		public PopupMenu pmApp;

		public BarButtonItem menuBackColor;

		/// <summary>
		/// BarStaticItem shows text or an image in a bar or status bar. Its Caption is set from
		/// code and it takes no input.
		/// </summary>
		public BarStaticItem statusBarInformationPanel;

		public BarStaticItem statusBarStatusPanel;

		public BarButtonGroup groupFontColor;

		public BarStaticItem statusBarFunctionPanel;

		/// <summary>
		/// Two image collections for small and large glyphs. Bar items pick an image from these by
		/// index, so reordering the images changes which picture each item shows.
		/// </summary>
		public ImageCollection imageSmall;

		public ImageCollection imageLarge;

		/// <summary>
		/// DefaultLookAndFeel sets the application-wide default skin and paint style for DevExpress
		/// controls whose own LookAndFeel does not override it.
		/// </summary>
		public DefaultLookAndFeel defaultLookAndFeel1;

		/// <summary>
		/// Paint-style toggles under one submenu: Flat, UltraFlat, 3D, Office2003 and XP.
		/// </summary>
		public BarSubItem menuPaintStyle;

		public BarCheckItem menuStyleFlat;

		public BarCheckItem menuStyleUltraFlat;

		public BarCheckItem menuStyle3D;

		public BarCheckItem menuStyleOffice2003;

		public BarCheckItem menuStyleXP;

		public BarButtonGroup barButtonGroup1;

		/// <summary>
		/// Four label-visibility choices for bars, from show all through last bar only.
		/// </summary>
		public BarCheckItem menuLabelsShowAll;

		public BarCheckItem menuLabelsHideAll;

		public BarCheckItem menuLabelsShowFirstBarOnly;

		public BarCheckItem menuLabelsShowLastBarOnly;

		public BarButtonGroup barButtonGroup4;

		public BarButtonGroup barButtonGroup5;

		public BarCheckItem menuShowLegend;

		public BarButtonGroup barButtonGroup6;

		public BarButtonItem menuFormatAxes;

		public BarButtonItem menuFormatBars;

		public BarButtonItem menuFormatSeries;

		public BarButtonItem menuFormatChart;

		public BarButtonItem menuFormatLegend;

		public BarButtonItem menuFormatNumbers;

		public BarButtonItem menuLinkToExcel;

		public BarButtonItem menuRemoveExcelLink;

		public BarButtonItem menuRefreshExcelLink;

		public BarButtonItem menuOpenLinkedExcelFile;

		/// <summary>
		/// Submenu grouping the four workbook-link commands that follow it: link, remove link,
		/// refresh and open file.
		/// </summary>
		public BarSubItem menuExcel;

		public BarSubItem menuShowLabelsBars;

		public BarSubItem menuShowSegmentText;

		public BarButtonItem menuFormatLegendItemKey;

		public BarButtonItem menuResetMargins;

		public BarCheckItem menuLabelManager;

		public BarCheckItem menuViewSpreadsheet;

		public BarButtonItem menuSegmentColor;

		public BarButtonItem menuSegmentPattern;

		/// <summary>
		/// Border-side toggles for segments. Top, left, right and bottom are separate check items,
		/// so any combination of sides can be checked, while All and None are one-shot buttons.
		/// </summary>
		public BarCheckItem menuSegmentBorderAuto;

		public BarCheckItem menuSegmentBorderTop;

		public BarCheckItem menuSegmentBorderLeft;

		public BarCheckItem menuSegmentBorderRight;

		public BarCheckItem menuSegmentBorderBottom;

		public BarButtonItem menuSegmentBorderAll;

		public BarButtonItem menuSegmentBorderNone;

		public BarButtonItem menuSegmentBorderColor;

		public BarButtonItem menuSegmentBorderStyleAll;

		public BarButtonItem menuSeriesBorderStyleAll;

		public BarCheckItem menuSeriesShowOnChart;

		public BarCheckItem menuSeriesShowInData;

		public BarCheckItem menuBarShowInCAGR;

		public BarCheckItem menuBarShowBarLabel;

		public BarCheckItem menuBarIncludedInSort;

		public BarButtonItem menuSeriesFormatStyle;

		public BarButtonItem menuSeriesFormatRows;

		public BarButtonItem menuSeriesFormatOther;

		public BarSubItem menuSeriesFormatSort;

		/// <summary>
		/// Ascending, descending and no sort are three separate check items. Only one is shown as
		/// active when they share a GroupIndex or a handler clears the others.
		/// </summary>
		public BarCheckItem menuSeriesSortAsc;

		public BarCheckItem menuSeriesSortDesc;

		public BarCheckItem menuSeriesSortNone;

		public BarButtonItem menuBarsFormatPlaceholders;

		public BarSubItem menuBarsFormatSort;

		public BarCheckItem menuBarsFormatSortAsc;

		public BarCheckItem menuBarsFormatSortDesc;

		public BarCheckItem menuBarsFormatSortNone;

		public BarSubItem menuBarsFormatWidths;

		public BarCheckItem menuBarFormatWidthsAuto;

		public BarButtonItem menuBarsFormatLabels;

		public BarButtonItem menuBarsFormatColumns;

		public BarCheckItem menuBarsFormatTotalsShow;

		public BarButtonItem menuBarsFormatSortColumns;

		public BarCheckItem menuChartStyleMultiColor;

		public BarCheckItem menuChartStyleBlackAndWhite;

		public BarCheckItem menuChartStyleNoShading;

		public BarButtonItem menuSeriesColor;

		public BarButtonItem menuSeriesPattern;

		public BarButtonItem menuSeriesBorderColor;

		public BarSubItem menuSeriesShow;

		public BarButtonItem barButtonItem1;

		public BarSubItem menuSegmentBorder;

		public BarSubItem menuSeriesBorder;

		public BarCheckItem menuSeriesBorderAuto;

		public BarButtonItem menuSeriesBorderAll;

		public BarButtonItem menuSeriesBorderNone;

		public BarCheckItem menuSeriesBorderTop;

		public BarCheckItem menuSeriesBorderLeft;

		public BarCheckItem menuSeriesBorderRight;

		public BarCheckItem menuSeriesBorderBottom;

		public BarEditItem menuSeriesBorderStyle;

		/// <summary>
		/// RepositoryItemImageComboBox items pair a value with a description and an image index.
		/// The selection therefore yields the stored value, not the visible text.
		/// </summary>
		public RepositoryItemImageComboBox rLegendFontName;

		public RepositoryItemImageComboBox ricmbBorderStyle;

		public BarButtonItem menuExportXML;

		public BarButtonItem menuImportXML;

		public BarSubItem menuBarFormatTotals;

		public BarButtonItem menuBarsFormatTotalsFormat;

		public BarSubItem menuBarShow;

		public BarCheckItem menuBarShowOnChart;

		public BarCheckItem menuBarShowInData;

		public BarEditItem menuSegmentBorderStyle;

		public BarCheckItem menuBarTotalCascade;

		public BarButtonItem menuBarFormatCascadeTotals;

		public BarButtonItem menuBarFormatGaps;

		/// <summary>
		/// Timeline start and end markers share rcmbMarker, and several weight editors share
		/// rspnWeight. Items added to a shared repository item show up in every editor bound to it.
		/// </summary>
		public BarEditItem cmbTLStartMarker;

		public RepositoryItemImageComboBox rcmbMarker;

		public BarEditItem cmbTLEndMarker;

		public BarEditItem cmbTLLineStyle;

		public RepositoryItemImageComboBox rcmbLineStyle;

		public BarEditItem menuTLStartMarkerWeight;

		public RepositoryItemSpinEditEx rspnWeight;

		public BarEditItem menuTLEndMarkerWeight;

		public BarEditItem menuTLLineWeight;

		public BarButtonItem menuTLColor;

		public BarEditItem cmbMSMarker;

		public BarCheckItem menuTLSelectedStartDate;

		public BarCheckItem menuTLSelectedEndDate;

		public BarCheckItem menuTLSelectedDuration;

		public BarCheckItem menuTLSelectedFreeForm;

		public BarCheckItem menuMSDate;

		public BarCheckItem menuMSFreeForm;

		public BarButtonItem menuSeriesFormatOtlier;

		public BarEditItem menuMSWeight;

		public BarButtonItem menuSeriesFormatRegression;

		public BarCheckItem menuScatterLineShow;

		public BarEditItem menuScatterLineStyle;

		public BarButtonItem menuScatterLineColor;

		public BarButtonItem menuScatterLineRestore;

		public BarEditItem menuScatterLineWidth;

		public BarEditItem menuScatterMarkerStyle;

		public BarEditItem menuScatterMarkerWeight;

		public BarButtonItem menuTLRestore;

		public BarStaticItem barStaticItem1;

		public BarButtonItem menuSelectedLinearRestore;

		public BarButtonItem menuSelectedLineSeriesColor;

		public BarEditItem menuSelectedLineSeriesLineStyle;

		public BarEditItem menuSelectedLineSeriesLineWidth;

		public BarEditItem menuSelectedLineSeriesMarker;

		public BarEditItem menuSelectedLineSeriesMarkerWeight;

		/// <summary>
		/// Toggle for a pie-series highlight, with a separate button that opens its formatting.
		/// </summary>
		public BarCheckItem menuPieSeriesHighlight;

		public BarButtonItem menuFormatSeriesHighlight;

		public BarButtonItem menuScatterRegressionRestore;

		public BarButtonItem menuScatterRegressionColor;

		public BarCheckItem menuScatterRegressionShow;

		public BarEditItem menuScatterRegressionStyle;

		public BarEditItem menuScatterRegressionWidth;

		public BarCheckItem menuLabelsShowOutside;

		public BarButtonItem menuShowAsLine;

		public BarCheckItem menuPlotOn2YAxis;

		public BarButtonItem menuShowAsBar;

		public BarCheckItem menuFormatSeriesLink;

		public BarButtonItem menuFormatSeriesNetLine;

		/// <summary>
		/// Start-angle editor backed by the spin-edit repository item declared next to it.
		/// </summary>
		public BarEditItem menuStartAngle;

		public RepositoryItemSpinEditEx rspStartAngle;

		public BarCheckItem menuMargins2;

		public BarButtonGroup barButtonGroup2;

		public BarButtonItem menuSeriesFormatRegressionLabel;

		public BarCheckItem menuScatterRegressionLabelShow;

		public BarButtonItem menuTest;

		public BarButtonItem menuTestL;

		public BarButtonItem menuApplyTheme;

		public BarButtonItem mnuFormatChartHeaders;

		public BarButtonItem mnuFormatChartGridLines;

		public BarButtonItem menuFormatSeriesShowLines;

		public BarButtonItem menuFormatSeriesNormativeBand;

		public BarButtonItem menuFormatSeriesSet2YAxis;

		public BarButtonItem menuFormatSeriesShowAsLine;

		public BarButtonItem menuAbout;

		public BarButtonItem menuRegister;

		public BarButtonItem menuPriravioGraphicsHelp;

		public BarButtonItem mnuAvgLines;

		public BarCheckItem menuUseBackground;

		public BarSubItem subMenuChartStyleMultiColor;

		public BarButtonItem mnuGrwLines;

		public PopupMenu pmGrowthLines;

		public BarButtonItem menuGrowthLineInsert;

		public BarButtonItem menuGrowthLineInsertCustom;

		public BarButtonItem menuGrowthLineRestoreAll;

		public BarButtonItem menuGrowthLineRemoveAll;

		public BarButtonItem menuFormatGrowthLinesPopup;

		public BarButtonItem menuGrowthLineRestore;

		public BarButtonItem menuFormatGrowthLine;

		public BarButtonItem menuGrowthLineRemove;

		public PopupMenu pMenuGrwLine;

		/// <summary>
		/// PopupControlContainer shows any hosted control as a drop-down under a bar item. The
		/// colour and pattern popups each have a container field and a separate hosted-control
		/// field.
		/// </summary>
		public PopupControlContainer popColor;

		public ColorPopup ucColor;

		public PopupControlContainer popPattern;

		public PatternPopup ucPattern;

		/// <summary>
		/// RibbonMiniToolbar is a floating toolbar that appears near a point. It fades as the mouse
		/// moves away and becomes opaque as it approaches. Its items are links, so they share state
		/// with the same items elsewhere.
		/// </summary>
		public RibbonMiniToolbar tLabel;

		public BarButtonGroup grpJustification;

		public BarButtonGroup menuLegendBold;

		public BarButtonGroup grLCR;

		public BarButtonGroup grIncDec;

		public BarButtonGroup grSegmentStyle;

		public BarButtonGroup grSeriesStyle;

		public BarButtonGroup grOrientation;

		public RibbonMiniToolbar tChart;

		public BarButtonItem menuEditData;

		public BarStaticItem barTxtSegment;

		public BarStaticItem barTxtSeries;

		public PopupMenu pmLabelSaved;

		public BarButtonGroup grChartStyle;

		public BarSubItem menuChartLabels;

		/// <summary>
		/// Chart surface typed as ChartControl. Like every reference here it is null until
		/// assigned.
		/// </summary>
		public ChartControl chartDisplay;

		public RibbonMiniToolbar tLineSeries;

		public RibbonMiniToolbar tDataSet;

		public RibbonMiniToolbar tRegressionLine;

		public BarButtonItem menuEditInWizard;

		public RibbonMiniToolbar tTimeline;

		public RibbonMiniToolbar tMilestone;

		public RibbonMiniToolbar tDateline;

		public BarStaticItem barTxtStart;

		public BarStaticItem barTxtEnd;

		/// <summary>
		/// WinForms ImageList stores every image at its single ImageSize, scaling larger or smaller
		/// images on insert. Images for line styles and for marker styles are kept in two separate
		/// lists.
		/// </summary>
		public ImageList imLineStyles;

		public BarStaticItem barTxtX;

		public BarButtonItem menuUndo;

		public BarButtonItem menuRedo;

		/// <summary>
		/// A WinForms ContextMenuStrip with ToolStripMenuItems, separate from the DevExpress
		/// PopupMenu fields. Its Undo, Redo, Close and panel-navigation items are raised through
		/// ToolStrip events, not through BarItem ItemClick.
		/// </summary>
		public ContextMenuStrip contextMenu;

		public ToolStripMenuItem tsmUndo;

		public ToolStripMenuItem tsmRedo;

		public ToolStripMenuItem tsmClose;

		public BarButtonGroup grAlignH;

		public BarButtonGroup grAlignV;

		public ImageList imMarkerStyles;

		public RibbonMiniToolbar tGrwLine;

		public BarButtonItem menuCloseEditor;

		public BarCheckItem menuGrwNumPcnt;

		public BarButtonItem menuGrowthLineColor;

		public BarEditItem menuGrowthLineStyle;

		public BarEditItem menuGrowthMarkerWeight;

		public BarEditItem menuGrowthLineWidth;

		public BarStaticItem barTxtArrow;

		public BarButtonItem menuSeriesShowAsNetLine;

		public BarButtonItem menuSeriesShowAsBar;

		public PopupMenu pMenuNetLine;

		/// <summary>
		/// Visibility toggles for the X, Y and second Y axes, each holding its own Checked state.
		/// </summary>
		public BarCheckItem menuAxisXVisible;

		public BarCheckItem menuAxisYVisible;

		public BarCheckItem menuAxisY2Visible;

		public BarButtonGroup grAxes;

		public BarCheckItem menuAxisLabelsVisible;

		public BarCheckItem menuAxisTitleVisible;

		public BarCheckItem menuAxisTMarksVisible;

		public BarCheckItem menuAxisLineVisible;

		public BarCheckItem menuAxisPcnt;

		public BarButtonItem menuAxisHide;

		public RibbonMiniToolbar tAxis;

		public BarEditItem menuAxisTitle;

		/// <summary>
		/// Axis title editing combines a memo-ex repository item, a popup-container repository
		/// item, a PopupContainerControl and a MemoEdit. A RepositoryItemPopupContainerEdit shows
		/// whatever PopupContainerControl is set in its PopupControl property.
		/// </summary>
		public RepositoryItemMemoExEdit rmeAxisTitle;

		public RepositoryItemPopupContainerEdit reAxisTitle;

		public PopupContainerControl pccEditor;

		public MemoEdit meEditor;

		public BarCheckItem menuAxisVisible;

		public BarButtonItem menuShowLabelManager;

		public RibbonMiniToolbar tLabelManager;

		public RibbonMiniToolbar tLabelManager2;

		public BarCheckItem subMenuColorStyle_DefaultMultiColor;

		public BarButtonItem menuSelectAll;

		public BarButtonItem menuUnselectAll;

		public BarButtonItem menuSelectAllLabels;

		public BarButtonItem menuUnselectAllLabels;

		public BarButtonItem menuReverseSelection;

		public BarSubItem menuFormatAll;

		public PopupMenu pmSegmentStyle;

		public PopupMenu pmSeriesStyle;

		public BarSubItem submenuChartLabels;

		public BarSubItem submenuBar;

		public BarSubItem submenuSeries;

		public BarButtonGroup barButtonGroup3;

		public BarStaticItem staticBarsFormatSort;

		public BarButtonItem galleryChartColorStyle;

		/// <summary>
		/// GalleryDropDown shows a gallery of selectable items in a drop-down attached to a bar
		/// button, here for chart colour styles and chart types.
		/// </summary>
		public GalleryDropDown gddChartColorStyle;

		private BarStaticItem barStaticItem2;

		/// <summary>
		/// IContainer can gather components so they are disposed together. It is private, so only
		/// this class reaches it.
		/// </summary>
		private IContainer components;

		public BarButtonItem menuFormatChartRegressionLines;

		public BarButtonItem menuFormatChartQuadrantLines;

		public BarButtonItem menuFormatChartNormativeBand;

		public BarButtonItem menuFormatGrowthShareLines;

		public PopupMenu pMenuRefBubble;

		public BarButtonItem menuFormatRefBubble;

		public BarButtonItem menuHideRefBubble;

		public BarButtonItem menuToggleRefBubbleLabel;

		public GalleryDropDown gddChartTypes;

		private BarButtonItem galleryChartType;

		private BarStaticItem bartextAxisTitle;

		public BarButtonGroup grAxisItemsVisibility;

		private BarButtonItem menuDeleteSelected;

		private BarButtonItem menuCutChart;

		private BarButtonItem menuCopyChart;

		public BarButtonItem menuAnnotateLabelAsDrop;

		private PopupMenu pmAnnotation;

		private BarButtonGroup grFont;

		private BarButtonGroup grAnnot;

		public BarButtonGroup grOrient;

		private BarButtonGroup grJustif;

		private BarButtonItem menuBarInSort;

		private PopupMenu pmUndoRedo;

		/// <summary>
		/// Axis-break commands: insert, remove, resize and step up or down. Slanted and horizontal
		/// styles are separate check items.
		/// </summary>
		public BarButtonItem menuAxisBreakInsert;

		private BarButtonItem menuAxisBreakRemove;

		private PopupMenu pMenuAxisBreak;

		private BarCheckItem menuAxisBrkStyleSlanted;

		private BarCheckItem menuAxisBrkStyleHoriz;

		private BarButtonItem menuAxisBrkInc;

		private BarButtonItem menuAxisBrkDec;

		private RibbonMiniToolbar tAxisBreak;

		private BarButtonItem menuAxisBreakResize;

		/// <summary>
		/// Average-line commands and editors. Style and width use BarEditItems, so their values
		/// come through EditValue. Title, value and computed-average display are check items.
		/// </summary>
		public BarButtonItem menuRemoveAverageLine;

		public BarButtonItem menuEditAverageLine;

		public BarButtonItem menuAverageLineInsert;

		private RibbonMiniToolbar tAverageLine;

		public BarButtonItem menuAverageLineColor;

		public BarEditItem menuAverageLineStyle;

		public BarEditItem menuAverageLineWidth;

		public BarButtonItem menuRestoreAverageLine;

		public BarCheckItem menuShowTitleAndValue;

		public BarCheckItem menuShowValue;

		public BarCheckItem menuShowTitle;

		public BarCheckItem menuAverageLineComputedAverage;

		/// <summary>
		/// RepositoryItemTextEdit supplies a single-line text box. The entered title reaches the
		/// matching BarEditItem as an EditValue string.
		/// </summary>
		public RepositoryItemTextEdit rteLineTitle;

		public BarEditItem menuAvrgLineTitle;

		private BarButtonGroup menuAverageLineVisual;

		private BarStaticItem staticTextAvrgLines;

		public BarEditItem menuGrowthLineTitle;

		public RepositoryItemTextEdit rteGrowthLineTitle;

		private BarButtonGroup menuGrowthLineVisual;

		private BarButtonGroup menuGrowthLineVisual2;

		public BarButtonItem menuGrowthLineCAGR;

		private BarStaticItem staticTextGrowthLines;

		private BarButtonItem menuUngroupChart;

		/// <summary>
		/// Bar-comparison line items mirror the growth-line and average-line sets, each with its
		/// own style, width, marker weight, colour and title editors.
		/// </summary>
		public BarButtonItem menuRemovebcLine;

		public PopupMenu pMenuBarComparisonLine;

		public BarButtonItem menuFormatbcLine;

		public BarButtonItem menuRestorebcLine;

		public BarButtonItem mnBCLines;

		private RibbonMiniToolbar tBarComparisonLine;

		public BarCheckItem menuBCNumPcnt;

		public BarButtonGroup menuBCLineVisual;

		public BarButtonGroup menuBCLineVisual2;

		public BarEditItem menuBCLineStyle;

		public BarEditItem menuBCLineWidth;

		public BarEditItem menuBCMarkerWeight;

		public BarButtonItem menuBCLineColor;

		public RepositoryItemTextEdit rteBCLineTitle;

		public BarEditItem menuBCLineTitle;

		public BarButtonItem menuFormatBCLines;

		public BarButtonItem menuBCLineInsertChartMenu;

		private BarButtonItem menuUngroupChart1;

		private RibbonMiniToolbar tLegendItem;

		public RibbonMiniToolbar tLabelEdit;

		private PopupMenu pMenuLabelEdit;

		private BarButtonGroup grJustEdit;

		public BarButtonItem menuAxisReset;

		public BarButtonItem menuAutomaticBarGaps;

		public BarButtonItem menuShowHideAnnotation;

		public BarButtonItem menuAxisColor;

		public BarEditItem menuAxisLineWidth;

		private BarButtonItem menuTextCopy;

		private BarButtonItem menuTextPaste;

		private BarButtonItem menuTextCut;

		private BarButtonItem menuTextSelectAll;

		private BarButtonItem menuTextEnd;

		public BarButtonItem menuShowBarAsDataColumn;

		public BarButtonItem menuShowSeriesAsDataRow;

		/// <summary>
		/// BarAndDockingController holds shared appearance and look-and-feel settings. Bar and dock
		/// managers that reference it all take those settings.
		/// </summary>
		private BarAndDockingController barAndDockingController1;

		private BarButtonItem menuFormatSelected;

		public BarButtonGroup grLegendItemStyle;

		public BarButtonGroup grLegendItemStyleScatter;

		public BarButtonGroup grLegendItemStyleLine;

		public BarButtonItem menuIncludeNetLineValues;

		public BarSubItem menuShowBarAs;

		/// <summary>
		/// Five check items for how a bar is shown, with four similar ones for a series below.
		/// Which one appears active depends on each item's own Checked value.
		/// </summary>
		public BarCheckItem menuBarOnChart;

		public BarCheckItem menuBarAsDataColumn;

		public BarCheckItem menuBarOnChartAndAsDataColumn;

		public BarCheckItem menuBarAsCAGRColumn;

		public BarCheckItem menuHideBar;

		public BarSubItem menuShowSeriesAs;

		public BarCheckItem menuSeriesOnChart;

		public BarCheckItem menuSeriesAsDataRow;

		public BarCheckItem menuSeriesOnChartAndAsDataRow;

		public BarCheckItem menuHideSeries;

		/// <summary>
		/// Font name, Asian font name and font size editors for labels. Parallel cmbL-prefixed
		/// editors with their own repository items exist for the legend, so the two sets do not
		/// share item lists.
		/// </summary>
		public BarEditItem cmbAsianFontName;

		public RepositoryItemComboBox rcmbAsianFontName;

		private BarButtonItem barButtonItem2;

		public PopupMenu pMenuLegendLabel;

		private RibbonMiniToolbar tLegendLabel;

		private BarButtonGroup barButtonGroup7;

		private BarButtonGroup barButtonGroup8;

		private BarButtonGroup barButtonGroup9;

		private BarButtonGroup grLegendHAlign;

		private RibbonMiniToolbar tLegend;

		/// <summary>
		/// Legend horizontal alignment uses four check items: left, middle, right and justify.
		/// Vertical alignment has four more, with top, center, equal spread and bottom.
		/// </summary>
		private BarCheckItem menuLegendAlignLeft;

		private BarCheckItem menuLegendAlignMiddle;

		private BarCheckItem menuLegendAlignRight;

		private BarCheckItem menuLegendAlignJustfify;

		private BarButtonGroup grLegendVAlign;

		private BarCheckItem menuLegendAlignTop;

		private BarCheckItem menuLegendAlignCenter;

		private BarCheckItem menuLegendEqualSpread;

		private BarCheckItem menuLegendAlignBottom;

		private BarButtonGroup grLegendDisplayOrder;

		private BarCheckItem menuLegendByColumn;

		private BarCheckItem menuLegendByRow;

		private BarStaticItem barTxtLegendItem;

		private BarStaticItem bartxtLegend;

		private BarButtonGroup grLegendBIU;

		private BarCheckItem menuLBold;

		private BarCheckItem menuLItalic;

		private BarCheckItem menuLUnderline;

		private BarButtonGroup grLegendIncDecl;

		private BarCheckItem menuLIncreaseFont;

		private BarCheckItem menuLDecreaseFont;

		private BarButtonItem menuLegendTop1;

		private BarButtonItem menuLegendRight1;

		private BarButtonItem menuLegendLeft1;

		private BarButtonItem menuLegendBottom1;

		private BarCheckItem menuLegendRight;

		private BarCheckItem menuLegendTop;

		private BarCheckItem menuLegendBottom;

		private BarCheckItem menuLegendLeft;

		private ToolStripMenuItem tsmNextPanel;

		private ToolStripMenuItem tsmPrevPanel;

		public BarEditItem cmbLFontName;

		public RepositoryItemFontEdit rcmbLFontEdit;

		public BarEditItem cmbLAsianFontName;

		public BarEditItem cmbLFontSize;

		public RepositoryItemComboBox rcmbLFontSize;

		public RepositoryItemComboBox rcmbLAsianFontName;

		public BarButtonItem menuLFontColor;

		private BarButtonGroup grpLegendFont;

		public BarCheckItem menuShowValueOnly;

		public BarCheckItem menuShowPercentOnly;

		public BarCheckItem menuShowValueAndPercent;

		private RibbonMiniToolbar tLegendItem1;

		private BarCheckItem menuLineShowNumberTitleAndValue;

		private BarCheckItem menuLineShowPercentTitleAndValue;

		private BarCheckItem menuLineShowNumberAndPercentTitleAndValue;

		private PopupMenu submenuLineValueOnly;

		private BarCheckItem menuLineShowNumberValueOnly;

		private BarCheckItem menuLineShowNumberAndPercentValueOnly;

		private BarCheckItem menuLineShowPercentValueOnly;

		private PopupMenu submenuSegmentLabelsDisplayNoName;

		private BarCheckItem menuNumberOnly;

		private BarCheckItem menuPercentOnly;

		private BarCheckItem menuNumberAndPercent;

		private PopupMenu submenuSegmentLabelsDisplay;

		public BarCheckItem menuShowLineSegmentValues;

		public PopupMenu pMenuChartOld;

		/// <summary>
		/// Legend placement check items. Each keeps its own Checked state independently of the
		/// others.
		/// </summary>
		private BarCheckItem menuLegendLowerRight;

		private BarCheckItem menuLegendUpperRight;

		private BarCheckItem menuLegendSpreadRight;

		private BarCheckItem menuLegendLowerLeft;

		private BarCheckItem menuLegendAlignToCAGR;

		private BarStaticItem barStaticItem3;

		private BarStaticItem barStaticItem4;

		/// <summary>
		/// Vertical-line commands for insert, restore, remove and format, followed by its colour,
		/// dash style, width and title editors.
		/// </summary>
		public BarButtonItem menuVerticalLineInsert;

		private BarButtonItem menuRestoreVerticalLine;

		private BarButtonItem menuRestoreAllVerticalLines;

		private BarButtonItem barButtonItem3;

		public BarButtonItem menuRemoveVerticalLine;

		public BarButtonItem menuFormatVerticalLines;

		private BarButtonGroup groupJustify;

		public BarButtonItem menuReferenceBubbleColor;

		public BarButtonItem menuReferenceBubblePattern;

		private RibbonMiniToolbar tReferenceBubble;

		private BarButtonGroup groupFonts;

		public BarButtonItem menuReferenceBubbleBorderStyleAll;

		private BarButtonGroup groupReferenceBubbleStyle;

		private PopupMenu pmReferenceBubbleBorderStyle;

		public BarButtonItem menuReferenceBubbleBorderColor;

		public BarEditItem menuReferenceBubbleBorderStyle;

		/// <summary>
		/// Reference-bubble border choices of auto, all and none are separate check items.
		/// </summary>
		private BarCheckItem menuReferenceBubbleBorderAuto;

		private BarCheckItem menuReferenceBubbleBorderAll;

		private BarCheckItem menuReferenceBubbleBorderNone;

		/// <summary>
		/// Generically named repository items. Any of them edits data only when a BarEditItem's
		/// Edit property points at it.
		/// </summary>
		private RepositoryItemComboBox repositoryItemComboBox1;

		private RepositoryItemRadioGroup repositoryItemRadioGroup1;

		/// <summary>
		/// Segment-comparison line popup, mini toolbar and label-display submenus, with their
		/// commands and editors.
		/// </summary>
		public PopupMenu pMenuSegmentComparisonLine;

		public RibbonMiniToolbar tSegmentComparisonLine;

		public PopupMenu submenuSgmtLineLabelDisplay;

		public PopupMenu submenuSgmtLineLabelDisplayNoTitle;

		public BarButtonItem menuRestoreSgmtLine;

		public BarButtonItem menuRemoveSgmtLine;

		public BarButtonItem menuFormatSgmtLine;

		private BarButtonGroup menuSgmtLineVisual2;

		private BarButtonGroup menuSgmtLineVisual;

		public BarButtonItem menuSgmtLineColor;

		public BarEditItem menuSgmtLineStyle;

		public BarEditItem menuSgmtLineMarkerWeight;

		public BarEditItem menuSgmtLineWidth;

		public BarEditItem menuSgmtLineTitle;

		public RepositoryItemTextEdit rteSgmtLineTitle;

		/// <summary>
		/// Colour, style and width editors for segment links, shown through the tSegmentLink mini
		/// toolbar declared after them.
		/// </summary>
		public BarButtonItem menuSegmentLinkColor;

		public BarEditItem menuSegmentLinkStyle;

		public BarEditItem menuSegmentLinkWidth;

		private RibbonMiniToolbar tSegmentLink;

		private RepositoryItemComboBox repositoryItemComboBox2;

		public BarButtonItem menuSgmtLineInsertChartMenu;

		public BarButtonItem menuVerticalLineColor;

		public BarEditItem menuVerticalLineDashStyle;

		private RibbonMiniToolbar tVerticalLine;

		private RepositoryItemComboBox repositoryItemComboBox4;

		private RepositoryItemSpinEdit repositoryItemSpinEdit1;

		private RepositoryItemTextEdit repositoryItemTextEdit1;

		public BarEditItem menuVerticalLineWidth;

		public BarEditItem menuVerticalLineTitle;

		private RepositoryItemSpinEdit repositoryItemSpinEdit2;

		private RepositoryItemTextEdit repositoryItemTextEdit2;

		private RepositoryItemTextEdit repositoryItemTextEdit3;

		private RepositoryItemTextEdit repositoryItemTextEdit4;

		public RepositoryItemTextEdit rteVerticalLineTitle;

		private BarButtonGroup groupVerticaLineStyle;

		public BarCheckItem menuIncludeSeriesInTotal;

		private PopupMenu _pmHiddenCommands;

		public BarCheckItem menuSeriesIncludedInSort;

		/// <summary>
		/// Include-in-sort submenus for bars (left or right) and series (top or bottom). Each holds
		/// independent check items.
		/// </summary>
		private BarSubItem menuBarInSortSubMenu;

		public BarCheckItem subMenuBarIncludeInSort;

		private BarCheckItem subMenuBarInSortLeft;

		private BarCheckItem subMenuBarInSortRight;

		private BarSubItem menuSeriesInSortSubMenu;

		public BarCheckItem subMenuSeriesIncludeInSort;

		public BarCheckItem subMenuSeriesInSortTop;

		private BarCheckItem subMenuSeriesInSortBottom;

		public BarButtonItem menuAddBarGap;

		public BarCheckItem menuLabelShowOnOneLine;

		private BarCheckItem menuLinkSeriesComparisonLines;

		private BarButtonItem staticTextVerticalLine;

		private RibbonMiniToolbar tMargin;

		public PopupMenu pMenuVerticalLine;

		/// <summary>
		/// Order toggles for series, negative segments and bars. Each is an independent
		/// BarCheckItem.
		/// </summary>
		public BarCheckItem menuSeriesFirstOnTop;

		public BarCheckItem menuReverseOrderForNegativeSegments;

		public BarCheckItem menuSeriesCustomSort;

		public BarCheckItem menuBarsFirstOnRight;

		public BarCheckItem menuBarsCustomSort;

		private BarButtonItem menuEditLabel;

		private BarButtonItem menuRestoreSelected;

		private BarButtonItem menuPercent;

		private BarButtonItem menuNumber;

		private BarButtonItem menuNumberPercent;

		/// <summary>
		/// Context-menu buttons that restore or remove all lines of each kind: average, growth,
		/// bar-comparison, segment-comparison and vertical.
		/// </summary>
		private BarButtonItem menuRemoveAllAverageLines;

		private BarButtonItem menuRestoreAllAverageLines;

		private BarButtonItem menuRestoreAllGrowthLines;

		private BarButtonItem menuRemoveAllGrowthLines;

		private BarButtonItem menuRestoreAllBarComparisonLines;

		private BarButtonItem menuRemoveAllBarComparisonLines;

		private BarButtonItem menuRestoreAllSegmentComparisonLines;

		private BarButtonItem menuRemoveAllSegmentComparisonLines;

		private BarButtonItem menuRestoreAllVerticalLinesContext;

		private BarButtonItem menuRemoveAllVerticalLinesContext;

		private BarButtonItem menuRestoreSegmentLinkFormatting;

		private BarButtonItem menuRemoveAllManualSegmentLinks;

		/// <summary>
		/// One-shot layout commands for axis orientation, Y-axis side swap and X-axis reversal.
		/// </summary>
		private BarButtonItem menuChartAxesOrientationHorizontal;

		private BarButtonItem menuChartAxesOrientationVertical;

		private BarButtonItem menuYAxisSideSwap;

		private BarButtonItem menuReverseXAxis;

		private BarButtonItem menuLinkToSelectedRange;

		private BarButtonItem menuOpenPrefManager;

		private BarButtonItem menuToggleOrientationHV;

		private BarButtonItem menuChangeDirection;

		/// <summary>
		/// Line label display: a title-only toggle, two check-plus-drop-down buttons and three
		/// number or percent buttons. The drop-downs can open submenuLineTitleAndValue or
		/// submenuLineValueOnly.
		/// </summary>
		private BarCheckItem menuLineShowTitleOnly;

		private BarCheckAndDropDownButton menuLineShowValueOnly;

		private BarCheckAndDropDownButton menuLineShowTitleAndValue;

		private BarButtonItem menuLineShowNumberOnly;

		private BarButtonItem menuLineShowPercentOnly;

		private BarButtonItem menuLineShowNumberAndPercent;

		private PopupMenu submenuLineTitleAndValue;

		private BarButtonItem menuObjectHideLabel;

		public BarCheckItem menuBarsWidestOnRight;

		public BarCheckItem menuBarsWidestOnLeft;

		/// <summary>
		/// WinForms scroll bars. A user can drag Value only up to Maximum - LargeChange + 1. For
		/// example, with Minimum 0, Maximum 100 and LargeChange 10 the reachable top is 91, while
		/// code can still set Value to 100.
		/// </summary>
		private System.Windows.Forms.VScrollBar vScrollBar;

		private System.Windows.Forms.HScrollBar hScrollBar;

		private BarButtonItem mnuDevExSpreadsheet;

		public BarSubItem menuSetPreviousBar;

		public BarCheckItem subMenuPreviousBarNone;

		/// <summary>
		/// Bubble drawing order choices: sorted, front and back.
		/// </summary>
		public BarSubItem menuBubbleOrder;

		public BarCheckItem menuBubbleOrderSorted;

		public BarCheckItem menuBubbleOrderFront;

		public BarCheckItem menuBubbleOrderBack;

		public BarButtonItem menuBarColor;

		public BarButtonItem menuBarPattern;

		/// <summary>
		/// Number-format editing uses a popup-container repository item and a PopupContainerControl
		/// hosting uxNumberFormat. popNumberFormat is a separate PopupControlContainer for a
		/// bar-item drop-down.
		/// </summary>
		private RepositoryItemPopupContainerEdit rcmbNumberFormat;

		public PopupContainerControl pccNumberFormat;

		private Wizard2004.TaskPane.ucNumberFormat uxNumberFormat;

		private RepositoryItemComboBox repositoryItemComboBox3;

		private BarButtonItem menuNumberFormat;

		public PopupControlContainer popNumberFormat;

		private BarButtonItem menuHideAllLabelsType;

		private BarCheckItem menuTransparentBacground;

		public BarButtonItem menuFormatStyle;

		/// <summary>
		/// Width spin-edit repository item. In a DevExpress spin editor, MinValue and MaxValue both
		/// at 0 mean the range is unlimited.
		/// </summary>
		private RepositoryItemSpinEdit rspnWidth;

		/// <summary>
		/// Symbol map control with its popup container and the button that opens it. The
		/// quick-format popup container is declared beside them.
		/// </summary>
		private ucSymbolsMap uxSymbols;

		private BarButtonItem menuSymbols;

		private PopupControlContainer uxPopSymbol;

		private BarButtonItem menuQuickFormat;

		private PopupControlContainer uxPopQuickFormat;

		/// <summary>
		/// Axis number format has its own button, popup container and ucNumberFormat instance, held
		/// apart from the data number-format editor above.
		/// </summary>
		private BarButtonItem menuAxisNumberFormat;

		public PopupControlContainer popAxisNumberFormat;

		private Wizard2004.TaskPane.ucNumberFormat uxAxisNumberFormat;

		/// <summary>
		/// Margin popup menu with a position spin editor and a narrow-margin reset. For the spin
		/// editor, MinValue and MaxValue both at 0 mean no range limit.
		/// </summary>
		private PopupMenu pmMargin;

		private BarEditItem menuMarginPosition;

		private RepositoryItemSpinEdit rspnMarginPosition;

		private BarButtonItem menuResetMarginsNarrow;

		/// <summary>
		/// Check item for automatic left-margin adjustment. It holds its own Checked state, which
		/// starts false.
		/// </summary>
		private BarCheckItem menuAutoAdjustLeftMargin;
	}
}
