/*
 * Commands behind the main form's menus and ribbon: changing the chart type, margin commands,
 * product registration, the About box, and opening formatting task panes for the legend, axes,
 * chart and bar labels. A chart-type change converts the session's current chartPolicy into a new
 * policy and reloads its data from the spreadsheet. It then recalculates with warnings silenced
 * and swaps the policy into the session as an undoable step before repainting. Format commands
 * test the current policy for a capability interface and then open the matching pane through
 * ShowTaskPane. Several commands catch exceptions and report them through ShowAndLogErrorMessage
 * or RuntimeUserMessage rather than letting them reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Management;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

using SYROREL.Charts;
using SYROREL.Charts.Gantt;

using DevExpress.XtraBars.Docking;
using DevExpress.Data;
using DevExpress.XtraBars.Ribbon;
using System.Security;
using System.Dynamic;
using System.Security.Cryptography;

namespace Wizard2004
{
    public partial class MainFormBase
    {

        #region Fields
        private bool axisUpdating;
        public DevExpress.XtraEditors.MemoEdit meEditor;
        /// <summary>
        /// Nullable, so having no stored size is distinct from every real Size value, Size.Empty
        /// included.
        /// </summary>
        internal Size? restoreSize;
        private PopupMenu pMenuLabel;
        private PopupMenu pMenuGrwLine;
        private PopupMenu pMenuRefBubble;
        public RibbonMiniToolbar tLineSeries;
        public bool isPopupMenuActive;
        public BarSubItem subMenuChartStyleMultiColor;
        public BarButtonItem menuToggleRefBubbleLabel;
        private BarButtonItem menuFormatChartRegressionLines;
        private BarButtonItem menuFormatChartQuadrantLines;
        private BarButtonItem menuFormatChartNormativeBand;
        private BarButtonItem menuFormatGrowthShareLines;
        public BarButtonGroup grSegmentStyle;
        public BarButtonGroup grSeriesStyle;
        public BarStaticItem barTxtSegment;
        public BarStaticItem barTxtSeries;
        public BarButtonGroup grLegendItemStyle;
        public BarButtonGroup grLegendItemStyleScatter;
        public BarButtonGroup grLegendItemStyleLine;
        public BarButtonGroup groupAlignH;
        public BarButtonGroup groupAlignV;
        private BarButtonItem menuGrowthLineRestore;
        private BarButtonItem menuFormatGrowthLine;
        private BarButtonItem menuGrowthLineRemove;
        private BarButtonItem menuFormatGrowthLinesPopup;
        public BarEditItem menuGrowthLineTitle;
        public RepositoryItemTextEdit rteGrowthLineTitle;
        public BarButtonItem menuGrowthLineCAGR;
        public BarButtonItem menuEditAverageLine;
        public BarButtonItem menuAverageLineRemove;
        public BarButtonItem menuFormatAverageLinesPopup;
        public BarButtonItem menuAverageLineColor;
        public BarEditItem menuAverageLineStyle;
        public BarEditItem menuAverageLineWidth;
        public PopupMenu pMenuAverageLine;
        public PopupMenu pMenuVerticalLine;
        public BarButtonItem menuAverageLineInsert;
        public BarButtonItem menuRestoreAverageLine;
        public BarCheckItem menuShowTitleAndValue;
        public BarCheckItem menuShowValue;
        public BarCheckItem menuShowTitle;
        public BarCheckItem menuAverageLineComputedAverage;
        public RepositoryItemTextEdit rteLineTitle;
        public BarEditItem menuAvrgLineTitle;
        public BarButtonItem menuVerticalLineInsert;
        public BarButtonItem menuVerticalLineColor;
        public BarEditItem menuVerticalLineDashStyle;
        public BarEditItem menuVerticalLineWidth;
        public RepositoryItemTextEdit rteVerticalLineTitle;
        public BarEditItem menuVerticalLineTitle;
        private BarButtonItem menuFormatAxes;
        private BarButtonItem menuFormatBars;
        private BarButtonItem menuFormatSeries;
        private BarButtonItem menuFormatNumbers;
        private BarButtonItem menuFormatLegend;
        private BarButtonItem menuSeriesStyle;
        private BarButtonItem menuSegmentColor;
        private BarButtonItem menuSegmentPattern;
        private BarButtonItem menuSegmentBorderColor;
        private BarButtonItem menuSegmentBorderStyleAll;
        private BarButtonItem menuSeriesBorderStyleAll;
        private BarButtonItem menuSeriesColor;
        private BarButtonItem menuSeriesPattern;
        private BarButtonItem menuSeriesBorderColor;
        private BarButtonItem menuTLColor;
        private BarButtonItem menuFontColor;
        private BarButtonItem menuLFontColor;
        private BarButtonItem menuSelectedLineSeriesColor;
        private BarButtonItem menuScatterLineColor;
        private BarButtonItem menuScatterRegressionColor;
        private BarButtonItem menuBarColor;
        private BarButtonItem menuBarPattern;
        private BarButtonItem menuReferenceBubbleColor;
        private BarButtonItem menuReferenceBubblePattern;
        private BarButtonItem menuReferenceBubbleBorderColor;
        private BarEditItem menuReferenceBubbleBorderStyle;
        private BarButtonItem menuReferenceBubbleBorderStyleAll;
        private BarSubItem menuSegmentBorder;
        private BarCheckItem menuSegmentBorderAuto;
        private BarCheckItem menuSegmentBorderTop;
        private BarCheckItem menuSegmentBorderLeft;
        private BarCheckItem menuSegmentBorderRight;
        private BarCheckItem menuSegmentBorderBottom;
        private BarEditItem menuSegmentBorderStyle;
        private BarSubItem menuSeriesBorder;
        private BarCheckItem menuSeriesBorderAuto;
        private BarCheckItem menuSeriesBorderTop;
        private BarCheckItem menuSeriesBorderLeft;
        private BarCheckItem menuSeriesBorderRight;
        private BarCheckItem menuSeriesBorderBottom;
        private BarEditItem menuSeriesBorderStyle;
        private BarCheckItem menuChartStyleMultiColor;
        private BarCheckItem menuChartStyleBlackAndWhite;
        private BarCheckItem menuChartStyleNoShading;
        private BarCheckItem menuSeriesSortAsc;
        private BarCheckItem menuSeriesSortDesc;
        private BarCheckItem menuSeriesSortNone;
        private BarCheckItem menuSeriesFirstOnTop;
        private BarCheckItem menuSeriesCustomSort;
        private BarCheckItem menuReverseOrderForNegativeSegments;
        private BarCheckItem menuFormatSeriesLink;
        private BarEditItem menuSelectedLineSeriesLineStyle;
        private BarEditItem menuSelectedLineSeriesLineWidth;
        private BarEditItem menuSelectedLineSeriesMarker;
        private BarEditItem menuSelectedLineSeriesMarkerWeight;
        private BarCheckItem menuPieSeriesHighlight;
        private BarButtonItem menuFormatSeriesHighlight;
        private BarButtonItem menuScatterRegressionRestore;
        private BarCheckItem menuScatterRegressionShow;
        private BarEditItem menuScatterRegressionStyle;
        private BarEditItem menuScatterRegressionWidth;
        private BarCheckItem menuPlotOn2YAxis;
        private BarCheckItem menuSeriesShowOnChart;
        private BarCheckItem menuSeriesShowInData;
        private BarButtonItem menuSelectedLinearRestore;
        private BarButtonItem menuShowAsBar;
        private BarSubItem menuSeriesShow;
        private BarButtonItem menuShowAsLine;
        private BarSubItem menuBubbleOrder;
        private BarCheckItem menuBubbleOrderSorted;
        private BarCheckItem menuBubbleOrderFront;
        private BarCheckItem menuBubbleOrderBack;
        /// <summary>
        /// Popup containers for the colour and pattern pickers; each pairs with the ColorPopup or
        /// PatternPopup control declared just below it.
        /// </summary>
        private PopupControlContainer popColor;
        private PopupControlContainer popPattern;
        private ColorPopup ucColor;
        private PatternPopup ucPattern;
        private BarCheckItem menuTLSelectedStartDate;
        private BarCheckItem menuTLSelectedEndDate;
        private BarCheckItem menuTLSelectedDuration;
        private BarCheckItem menuTLSelectedFreeForm;
        private BarCheckItem menuMSDate;
        private BarCheckItem menuMSFreeForm;
        private BarEditItem menuMSWeight;
        private BarEditItem menuTLStartMarkerWeight;
        private BarEditItem menuTLEndMarkerWeight;
        private BarEditItem menuTLLineWeight;
        private BarEditItem cmbTLStartMarker;
        private BarEditItem cmbTLEndMarker;
        private BarEditItem cmbTLLineStyle;
        private BarEditItem cmbMSMarker;
        private BarButtonItem menuTLRestore;
        private BarEditItem menuStartAngle;
        private BarSubItem mnu_ChartColor;
        private BarSubItem mnu_ChartLines;
        private BarButtonItem mnuAvgLines;
        private BarButtonItem mnuGrwLines;
        private BarButtonItem menuGrowthLineInsert;
        private BarCheckItem menuLabelsShowOutside;
        private BarSubItem menuShowSegmentText;
        private BarCheckItem menuBarShowInData;
        private BarCheckItem menuBarShowInCAGR;
        private BarCheckItem menuBarShowBarLabel;
        private BarCheckItem menuBarIncludedInSort;
        private BarCheckItem menuSeriesIncludedInSort;
        private BarCheckItem menuIncludeSeriesInTotal;
        private BarCheckItem menuBarTotalCascade;
        private BarSubItem menuBarShow;
        private BarButtonItem menuBarsFormatPlaceholders;
        private BarSubItem menuBarsFormatSort;
        private BarCheckItem menuBarsFormatSortAsc;
        private BarCheckItem menuBarsFormatSortDesc;
        private BarCheckItem menuBarsFormatSortNone;
        private BarCheckItem menuBarsFirstOnRight;
        private BarCheckItem menuBarsCustomSort;
        private BarSubItem menuBarsFormatWidths;
        private BarCheckItem menuBarFormatWidthsAuto;
        private BarButtonItem menuBarsFormatLabels;
        private BarButtonItem menuBarsFormatColumns;
        private BarCheckItem menuBarsFormatTotalsShow;
        private BarButtonItem menuBarsFormatSortColumns;
        private BarCheckItem menuBarsWidestOnRight;
        private BarCheckItem menuBarsWidestOnLeft;
        private BarSubItem menuSetPreviousBar;
        private BarCheckItem subMenuPreviousBarNone;
        private BarSubItem menuSeriesFormatSort;
        private BarCheckItem menuScatterRegressionLabelShow;
        private BarCheckItem menuScatterLineShow;
        private BarEditItem menuScatterLineStyle;
        private BarButtonItem menuScatterLineRestore;
        private BarEditItem menuScatterLineWidth;
        private BarEditItem menuScatterMarkerStyle;
        private BarEditItem menuScatterMarkerWeight;
        private BarButtonItem menuSeriesFormatOther;
        private BarButtonItem menuSeriesFormatStyle;
        private BarButtonItem menuSeriesFormatRegressionLabel;
        private BarButtonItem menuFormatSeriesShowLines;
        private BarButtonItem menuFormatSeriesNormativeBand;
        private BarButtonItem menuFormatSeriesSet2YAxis;
        private BarButtonItem menuFormatSeriesShowAsLine;
        private BarButtonItem menuFormatSeriesNetLine;
        private BarButtonItem menuSeriesFormatOtlier;
        private BarButtonItem menuSeriesFormatRegression;
        private BarButtonItem menuFormatStyle;
        private BarButtonItem menuGrowthLineColor;
        private BarEditItem menuGrowthLineStyle;
        private BarEditItem menuGrowthLineWidth;
        private BarEditItem menuGrowthMarkerWeight;
        private BarButtonItem menuSegmentLinkColor;
        private BarEditItem menuSegmentLinkStyle;
        private BarEditItem menuSegmentLinkWidth;
        private BarCheckItem menuGrwNumPcnt;
        private BarButtonItem menuAxisBreakInsert;
        private BarButtonItem menuSeriesShowAsNetLine;
        private BarButtonItem menuIncludeNetLineValues;
        private BarButtonItem menuSeriesShowAsBar;
        private BarCheckItem menuAxisXVisible;
        private BarCheckItem menuAxisYVisible;
        private BarCheckItem menuAxisY2Visible;
        private BarButtonGroup grAxisItemsVisibility;
        private BarCheckItem menuAxisTMarksVisible;
        private BarCheckItem menuAxisLineVisible;
        private BarCheckItem menuAxisLabelsVisible;
        private BarCheckItem menuAxisTitleVisible;
        private BarCheckItem menuAxisPcnt;
        private BarEditItem menuAxisTitle;
        private BarCheckItem menuAxisVisible;
        private BarButtonItem menuAxisReset;
        private BarButtonItem menuAutomaticBarGaps;
        public BarSubItem menuShowLabelsBars;
        public BarSubItem menuAnnotation;
        public BarCheckItem menuAnnotateLabel;
        public BarButtonItem menuAnnotateLabelAsDrop;
        public RepositoryItemPopupContainerEdit reAxisTitle;
        public PopupMenu pMenuLegendLabel;
        public PopupMenu pMenuBarComparisonLine;
        public BarButtonItem menuRemovebcLine;
        public BarButtonItem menuFormatbcLine;
        public BarButtonItem menuRestorebcLine;
        public BarButtonItem mnBCLines;
        public BarCheckItem menuBCNumPcnt;
        public BarButtonItem menuFormatBCLines;
        public BarButtonItem menuBCLineInsertChartMenu;
        public PopupMenu pMenuSegmentComparisonLine;
        public PopupMenu submenuSgmtLineLabelDisplay;
        public PopupMenu submenuSgmtLineLabelDisplayNoTitle;
        public BarButtonItem menuRestoreSgmtLine;
        public BarButtonItem menuRemoveSgmtLine;
        public BarButtonItem menuFormatSgmtLine;
        public BarButtonItem menuSgmtLineInsertChartMenu;
        public BarButtonItem menuSgmtLineColor;
        public BarEditItem menuSgmtLineStyle;
        public BarEditItem menuSgmtLineMarkerWeight;
        public BarEditItem menuSgmtLineWidth;
        public BarEditItem menuSgmtLineTitle;
        public RepositoryItemTextEdit rteSgmtLineTitle;
        private BarButtonItem menuBCLineColor;
        private BarEditItem menuBCLineStyle;
        private BarEditItem menuBCLineWidth;
        private BarEditItem menuBCMarkerWeight;
        public BarEditItem menuBCLineTitle;
        public RepositoryItemTextEdit rteBCLineTitle;
        private BarButtonItem menuAxisColor;
        private BarEditItem menuAxisLineWidth;
        private BarButtonItem menuShowBarAsDataColumn;
        private BarButtonItem menuShowSeriesAsDataRow;
        public BarSubItem menuShowBarAs;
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
        private BarButtonItem menuAbout;
        public BarButtonGroup grOrient;
        private BarCheckItem menuLabelShowOnOneLine;
        private PopupMenu pmenu;
        /// <summary>
        /// Typed as object, so any reference can be stored here; it has to be cast back to a
        /// concrete type before its members can be used.
        /// </summary>
        private object menuSource;
        private BarEditItem spinActivator;
        internal bool isAddInMode;
        internal bool shutDownNoSave;
        internal WizardResultEnum formResult;
        /// <summary>
        /// Each output byte array is paired with its own long length field, so the recorded length
        /// is held apart from the array's Length.
        /// </summary>
        internal long _outputDataLength;
        internal byte[] _outputData;
        internal long _metafileBufferLength;
        internal byte[] _metafileBuffer;
        private bool m_bLayoutCalled;
        /// <summary>
        /// Null until a host assigns it; the margin commands below test it before invoking it.
        /// </summary>
        public RefreshPriravioRibbonMethod RefreshPriravioAddInRibbon;
        private IMainForm iMainForm;
        private Form frmMainForm;
        private DockPanel dockExcel;
        private DockPanel dockSide;
        private BarManager barManager;
        private ILabelManagerCtrl labelManagerCtrl;
        private ChartControl chartDisplay;
        private ISheetControl sheetControl;
        private VScrollBar vScrollBar;
        private HScrollBar hScrollBar;
        /// <summary>
        /// In DevExpress bars, each BarEditItem hosts an editor described by a repository item,
        /// which is why every combo item here has a matching RepositoryItemComboBox.
        /// </summary>
        private BarEditItem cmbZoomFactor;
        private RepositoryItemComboBox rcmbZoomFactor;
        private BarEditItem cmbFontSize;
        private RepositoryItemComboBox rcmbFontSize;
        private BarEditItem cmbLFontSize;
        private RepositoryItemComboBox rcmbLFontSize;
        private BarEditItem cmbAsianFontName;
        private RepositoryItemComboBox rcmbAsianFontName;
        private BarEditItem cmbLAsianFontName;
        private RepositoryItemComboBox rcmbLAsianFontName;
        private BarEditItem cmbLanguage;
        private RepositoryItemComboBox rcmbLanguage;
        private PopupMenu pMenuLabelManagerStatus;
        /// <summary>
        /// Delegate fields hold callbacks; invoking one while it is still null throws a
        /// NullReferenceException.
        /// </summary>
        private FormatPanelResizeDelegate FormatPanelResize;
        private BuildMainFormMenuDelegate BuildMainFormMenu;
        internal UpdateMenusDelegate UpdateMenus;
        public VoidDelegate OnInitRibbonMenue;
        public VoidDelegate OnInitSelectedSeriesMenu;
        private Rectangle parentRect;
        private bool formLoaded;
        private int activateCount;
        private bool bClose;
        /// <summary>
        /// Nullable, so each of these can be true, false, or hold no value at all.
        /// </summary>
        private bool? enableUndo;
        private bool? enableRedo;
        private const int mapID = 257;
        private bool bMenu;
        #endregion

        #region Methods

        /// <summary>
        /// Creates a fresh ChartProperties for every call and hands it the current chartPolicy
        /// unchanged; there is no null check, so chartPolicy must already be set.
        /// </summary>
        public void ShowProperties()
        {
            ChartProperties chartProps = new ChartProperties();
            chartProps.ShowChartProperties(chartPolicy);
        }

        /// <summary>
        /// Converts the current chart through SessionUI.ConvertExistingChart, which chooses the
        /// target itself. On a non-null result it loads data, recalculates, and swaps the new
        /// policy into the session. A null result ends the method quietly: no message appears and
        /// the cursor is not reset.
        /// </summary>
        private void SelectChartType()
        {
            // The caller's warning mode is captured first so that both the success path and the
            // catch block can put it back exactly as it was.
            bool silent = RuntimeUserMessage.WarningSilentMode;
            try
            {
                // Selection is cleared and the label buttons layout is saved on the old chart
                // before it is converted.
                chartPolicy.DeselectAll();
                chartPolicy.LabelManager.saveButtonsLayout();

                IChartPolicy newGraphType = SessionUI.ConvertExistingChart(chartPolicy);

                if (newGraphType != null)
                {
                    // The order matters: spreadsheet objects are loaded first, then chart data is
                    // initialised from them, and only then is the label display set.
                    newGraphType.UpdateChartObjectsFromSpreadSheet();
                    newGraphType.InitializeChartData();
                    newGraphType.SetLabelDisplay();

                    // Warnings are silenced only around RecalculateChart, so messages raised by
                    // the recalculation of a freshly converted chart are suppressed. The caller's
                    // mode is restored right after.
                    RuntimeUserMessage.WarningSilentMode = true;
                    newGraphType.RecalculateChart();
                    RuntimeUserMessage.WarningSilentMode = silent;

                    // Replace the instance in the session and update the SpreadSheet link
                    IChartPolicy oldObj = chartPolicy;
                    // The replacement is registered as the undoable operation named
                    // "ChangeChartType" with UndoOperationEnum.Image.
                    Session.ChangeChartPolicyInstance("ChangeChartType", newGraphType, UndoOperationEnum.Image, true);

                    // Invalidate marks the new chart for repaint once it has become the session's
                    // policy.
                    newGraphType.Invalidate();

                    //If grid and bubble are different, this needs to be called, otherwise bubble dose not get the newest coordinates
                    CheckChartPolicy(newGraphType, oldObj);

                    // The cursor goes back to default only on this success path; neither a null
                    // conversion nor an exception reaches this line.
                    SessionUI.MainWindow.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Restores warning mode here because an exception thrown by RecalculateChart would
                // skip the restore in the try block and leave warnings silenced.
                RuntimeUserMessage.WarningSilentMode = silent;
                ShowAndLogErrorMessage(ex, Resources.Error_selecting_new_chart_type);
            }
        }

        /// <summary>
        /// Converts to an explicit target type through ChartPolicyFactory. Extra conversion data
        /// goes in additionalParams, and the old margins are kept unless the old chart uses a
        /// custom layout. The chart view is then told about the selection.
        /// </summary>
        public void SelectChartType(GeneralizedType chartType)
        {
            IChartPolicy newChartPolicy = null;
            bool silent = RuntimeUserMessage.WarningSilentMode;
            // Stays at default(DateTime) unless the relative-to-period Gantt path below assigns
            // it; the default value never enters additionalParams.
            DateTime minDate = new DateTime();
            // Empty for every conversion except the one below, which adds a single "minDate"
            // entry.
            Dictionary<string, object> additionalParams = new Dictionary<string, object>();

            try
            {
                chartPolicy.DeselectAll();
                chartPolicy.LabelManager.saveButtonsLayout();

                // Only a chart implementing IRelativeDates that is turned into a PeriodGantt asks
                // the user for an anchor date; every other combination converts without a dialog.
                if (chartPolicy is IRelativeDates && chartType == GeneralizedType.PeriodGantt)
                {
                    // Today's date with the time cut to midnight, for example 14:30 on a given day
                    // becomes 00:00 on that same day.
                    minDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, 0);
                    // The midnight date is moved to the closest working day before it is offered
                    // as the dialog's default.
                    minDate = SYROREL.Charts.Gantt.RelAbsConverter.GetClosestWorkingDay(minDate, true);
                    ConversionDateSelectionDlg dlg = new ConversionDateSelectionDlg { SelectedDate = minDate };
                    dlg.ShowDialog(SessionUI.MainWindow);
                    // Whatever SelectedDate holds after the dialog closes is used, and it is
                    // passed to the factory under the "minDate" key.
                    minDate = dlg.SelectedDate;
                    additionalParams.Add("minDate", minDate);
                }

                newChartPolicy = ChartPolicyFactory.ConvertExistingChart(chartPolicy, chartType, additionalParams);

                // The cached sheet control reference is dropped before the conversion result is
                // checked, so it is cleared even when the factory returns null.
                if (sheetControl != null)
                {
                    sheetControl = null;
                }

                if (newChartPolicy != null)
                {
                    newChartPolicy.UpdateChartObjectsFromSpreadSheet();
                    newChartPolicy.InitializeChartData();                    
                    // Without a custom layout, the old chart's margins layout is copied onto the
                    // new policy, so automatic margins carry across the type change.
                    if (!chartPolicy.ChartLayout.CustomLayout)
                    {
                      newChartPolicy.SetMarginsLayouts(chartPolicy.ChartLayout.MarginsLayout);
                    }
                    newChartPolicy.SetLabelDisplay();

                    // Warnings are silenced only for the recalculation, as in the parameterless
                    // overload.
                    RuntimeUserMessage.WarningSilentMode = true;
                    newChartPolicy.RecalculateChart();
                    RuntimeUserMessage.WarningSilentMode = silent;

                    // Replace the instance in the session and update the SpreadSheet link
                    IChartPolicy oldObj = chartPolicy;
                    Session.ChangeChartPolicyInstance("ChangeChartType", newChartPolicy, UndoOperationEnum.Image, true);

                    newChartPolicy.Invalidate();

                    //If grid and bubble are different, this needs to be called, otherwise bubble dose not get the newest coordinates
                    CheckChartPolicy(newChartPolicy, oldObj);

                    SessionUI.MainWindow.Cursor = Cursors.Default;
                  // The chart view is notified using the chartPolicy field as it stands after the
                  // session swap.
                  SessionUI.ChartView.OnSelectedObjectChanged(chartPolicy);
                }

            }
            catch (Exception ex)
            {
                // Restores the caller's warning mode in case the exception skipped the restore
                // after RecalculateChart.
                RuntimeUserMessage.WarningSilentMode = silent;
                ShowAndLogErrorMessage(ex, Resources.Error_selecting_new_chart_type);
            }
        }
        /// <summary>
        /// Runs the controller's HideShowMargins, then opens the layout task pane, then refreshes
        /// the add-in ribbon when a refresh delegate is attached. No exception handling, so
        /// failures reach the caller.
        /// </summary>
        public void HideShowMargins()
        {
            CP.Controller.HideShowMargins();
            ShowTaskPane(TaskPaneEnum.eLayout);
            // RefreshPriravioAddInRibbon is only set when an add-in host registers it; a standalone
            // form leaves it null, hence the check in each margin command.
            if (RefreshPriravioAddInRibbon != null)
                RefreshPriravioAddInRibbon();

        }

        /// <summary>
        /// Same pattern as HideShowMargins but without opening the layout pane: the controller
        /// resets the margins and the ribbon is refreshed if a delegate is attached.
        /// </summary>
        public void ResetMargins()
        {
            CP.Controller.ResetMargins();
            if (RefreshPriravioAddInRibbon != null)
                RefreshPriravioAddInRibbon();
        }

        /// <summary>
        /// Applies narrow margins through the controller; the ribbon refresh follows only when a
        /// delegate is attached.
        /// </summary>
        public void SetNarrowMargins()
        {
            CP.Controller.SetNarrowMargins();
            if (RefreshPriravioAddInRibbon != null)
                RefreshPriravioAddInRibbon();
        }

        /// <summary>
        /// If the security library reports the product as already registered, an information box
        /// says so and nothing else happens. Otherwise registration starts with
        /// RegisterProduct(false).
        /// </summary>
        private void RegisterPriravioGraphics()
        {
            SecurityLibrary.Security sec = new SecurityLibrary.Security();
            if (sec.IsProductRegistered())
                MessageBox.Show(Wizard2004.Properties.Resources.Your_software_has_already_been, Wizard2004.Properties.Resources.Priravio_Graphics, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                sec.RegisterProduct(false);
        }

        /// <summary>
        /// EnableDebugMenu runs before the About box is shown; any failure in either call is logged
        /// and displayed instead of propagating.
        /// </summary>
        private void ShowAboutDialog()
        {
            try
            {
                EnableDebugMenu();
                AboutDialog.ShowIt();
            }
            catch (Exception ex)
            {
                ShowAndLogErrorMessage(ex, Resources.Error_selecting_new_chart_type);
            }
        }

        /// <summary>
        /// Errors here are shown only as ex.Message through DisplayUserMessage and are not logged,
        /// unlike the Menu* commands, which use ShowAndLogErrorMessage.
        /// </summary>
        public void ShowFormatLegendDlg()
        {
            try
            {
              ShowTaskPane(TaskPaneEnum.eFormatLegend);
            }
            catch (Exception ex)
            {
                RuntimeUserMessage.DisplayUserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Charts that do not implement ILegend get no pane and no message; the call simply does
        /// nothing.
        /// </summary>
        public void MenuShowFormatLegend()
        {
            try
            {
                if (chartPolicy is ILegend)
                  ShowFormatLegendDlg();
            }
            catch (Exception ex)
            {
                ShowAndLogErrorMessage(ex, Resources.Dialog_Error);
            }
        }


        /// <summary>
        /// Opens the axes pane only for charts implementing IFormatAxes; for other chart types it
        /// does nothing.
        /// </summary>
        public void MenuShowFormatAxes(FormatAxesTabs tab = FormatAxesTabs.Axes)
        {
            try
            {
                if (chartPolicy is IFormatAxes)
                  ShowTaskPane(TaskPaneEnum.eFormatAxes);
            }
            catch (Exception ex)
            {
                ShowAndLogErrorMessage(ex, Resources.Dialog_Error);
            }
        }
        
        /// <summary>
        /// Forwards the style and undo flag to the chart only when it implements IChartStyle. There
        /// is no try/catch, so exceptions from ChangeChartStyle reach the caller.
        /// </summary>
        public void MenuChangeChartStyle(FormatChartStyleEnum style, bool enableUndoOp)
        {
            if (chartPolicy is IChartStyle)
            {
                ((IChartStyle)chartPolicy).ChangeChartStyle(style, enableUndoOp);
            }
        }

        /// <summary>
        /// Opens the bar formatting UI directly on its Labels tab.
        /// </summary>
        private void MenuShowFormatBarLabels()
        {
          this.ShowFormatBars(FormatBarTabs.Labels);
        }

        /// <summary>
        /// Menu event to open Gantt gridlines page
        /// </summary>
        public void MenuFormatGanttGridlines()
        {
          // Routes through MenuFormatChart, so the chartPolicy null check there applies here too.
          this.MenuFormatChart(FormatChartTabs.Gridlines);
        }
        /// <summary>
        /// Menu event to open Gantt headers page
        /// </summary>
        public void MenuFormatGanttHeaders()
        {
          // Same route as the gridlines command, with the Headers tab.
          this.MenuFormatChart(FormatChartTabs.Headers);
        }
        /// <summary>
        /// A null chartPolicy makes this a no-op, so no pane opens when there is no chart.
        /// </summary>
        public void MenuFormatChart(FormatChartTabs formatChartTab)
        {
            if (chartPolicy != null)
                ShowFormatChartDlg(formatChartTab);
        }

        /// <summary>
        /// Exceptions are shown as a message owned by the main window and are not rethrown.
        /// </summary>
        public void ShowFormatChartDlg(FormatChartTabs defaultTab = FormatChartTabs.Default)
        {
            try
            {
                // Only eNormativeBand changes which pane opens: it selects eFormatChartArea. Every
                // other value, Default included, opens eFormatChart.
                ShowTaskPane(defaultTab == FormatChartTabs.eNormativeBand ? TaskPaneEnum.eFormatChartArea : TaskPaneEnum.eFormatChart);
            }
            catch (Exception ex)
            {
                RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, ex.Message);
            }
        }

        #endregion

    }
}
