/*
 * Wires the chart window's ribbon to its handlers and carries out the ribbon commands.
 * InitRibbonEvents subscribes galleries, editors and popups, most of them to the shared
 * ribbonHandler. It also sets the captions of the line popup menus and decides which insert menus
 * appear for the current chart policy. LaunchLegacyEditor first asks ShowLegacyEditorWarning,
 * which limits how often it prompts by reading a flag file's last write time. It then serializes
 * the current policy, runs the full wizard and rebuilds the display, ribbon handler and task panes
 * around the result. The shape commands refresh the chart view before calling their delegate, and
 * the other helpers open the data editor or label manager, switch the output format or parse
 * percentages.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SpreadsheetGear;
using CP.Dialogs;
using ChartFactory.BaseClasses.ChartPolicies;
using WizardResourceManager;
using Wizard2004.Utilities;
using ChartFactory.BaseClasses.NamedCharts;
using ChartFactory.BaseClasses.Segments;
using ChartFactory.BaseClasses.XmlConverter;
using ChartFactory.Dialogs;
using ChartFactory.BaseClasses;
using ChartFactory.BaseClasses.Data;
using ChartFactory.BaseClasses.Bars;
using ChartFactory.Dialogs.PostMerger;
using ChartFactory.Extensions;
using ChartFactory.Scenario;
using ChartFactory.UI.Controls;
using SYROREL.Utils.Debugging;
using Wizard2004.UI.ScenarioManager;
using DevExpress.LookAndFeel;
using Wizard2004.Information;
using Wizard2004.DAL.DataEntities;
using CP;
using static CP.Controller;
using Wizard2004.Commands;

namespace Wizard2004
{
    public partial class ChartForm : Form, IAppWindow
    {
        #region ribbon events

        /// <summary>
        /// Runs once to connect ribbon controls to their handlers and set the initial ribbon state,
        /// including menu visibility, gallery contents and popup captions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitRibbonEvents()
        {
            AddCustomColorsChangedHandler(new EventHandler(ribbonHandler.ColorOptions_CustomColorsChanged));
            RefreshRibbon();
            InitChartTypesGallery();
            InitColorStyleGallery();
            // The insert menus are shown only when the displayed chart's policy implements the
            // matching capability interface. Vertical lines also need VerticalLinesAvailable to be
            // true, and the cast on the right runs only after the type test succeeds.
            menuAverageLineInsert.Visibility = MainFormBase.IsVisible(chartDisplay.ChartPolicy is ILinearYAxis || chartDisplay.ChartPolicy is ILinearY2Axis);
            menuVerticalLineInsert.Visibility = MainFormBase.IsVisible(chartDisplay.ChartPolicy is IVerticalLines && (chartDisplay.ChartPolicy as IVerticalLines).VerticalLinesAvailable);
            menuSgmtLineInsertChartMenu.Visibility = MainFormBase.IsVisible(chartDisplay.ChartPolicy is ISegmentComparisonLines);
            gddChartColorStyle.Gallery.ItemClick += new GalleryItemClickEventHandler(gvChartColorStyle_ItemClick);
            gddChartTypes.Gallery.ItemClick += new GalleryItemClickEventHandler(gvChartTypes_ItemClick);
            ribbon.Manager.QueryShowPopupMenu += new QueryShowPopupMenuEventHandler(ribbonHandler.Manager_QueryShowPopupMenu);
            cmbFontName.EditValueChanged += new EventHandler(ribbonHandler.cmbFontName_EditValueChanged);
            cmbAsianFontName.EditValueChanged += new EventHandler(ribbonHandler.cmbAsianFontName_EditValueChanged);
            cmbLFontName.EditValueChanged += new EventHandler(ribbonHandler.cmbLFontName_EditValueChanged);
            cmbLAsianFontName.EditValueChanged += new EventHandler(ribbonHandler.cmbLAsianFontName_EditValueChanged);
            // Marker, line-style and border-style editors all share the one generic
            // ribbonHandler.EditValueChanged handler. Title editors and spin edits get handlers of
            // their own.
            cmbTLStartMarker.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            cmbTLEndMarker.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            cmbTLLineStyle.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            cmbMSMarker.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            menuSegmentBorderStyle.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            menuSeriesBorderStyle.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            menuSelectedLineSeriesLineStyle.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            menuSelectedLineSeriesMarker.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            menuScatterRegressionStyle.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            menuScatterMarkerStyle.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            menuScatterLineStyle.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            menuGrowthLineStyle.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            rteGrowthLineTitle.EditValueChanged += new EventHandler(ribbonHandler.rteGrowthLineTitle_EditValueChanging);
            menuAverageLineStyle.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            menuVerticalLineDashStyle.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            menuSegmentLinkStyle.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            menuBCLineStyle.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            rteBCLineTitle.EditValueChanged += new EventHandler(ribbonHandler.rteBCLineTitle_EditValueChanging);
            menuSgmtLineStyle.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            rteSgmtLineTitle.EditValueChanged += new EventHandler(ribbonHandler.rteSgmtLineTitle_EditValueChanging);
            rspnWeight.EditValueChanged += new EventHandler(ribbonHandler.rspnWeight_EditValueChanged);
            rspStartAngle.EditValueChanged += new EventHandler(ribbonHandler.rspStartAngle_EditValueChanged);
            Session.UndoRedoChanged += new EventHandler<ChartPolicyEventArgs>(Session_UndoRedoChanged);
            // The ribbon handler is given the same multi-line editor whose EditValueChanging is
            // routed to it two lines below.
            ribbonHandler.meEditor = meEditor;
            reAxisTitle.EditValueChanging += new ChangingEventHandler(ribbonHandler.reAxisTitle_EditValueChanging);
            meEditor.EditValueChanging += new ChangingEventHandler(ribbonHandler.meAxisTitle_EditValueChanging);
            menuReferenceBubbleBorderStyle.EditValueChanged += new EventHandler(ribbonHandler.EditValueChanged);
            ucColor.ColorChanged += new ColorPopup.ColorChangedEventHandler(ucColor_ColorChanged);
            AddColorPaletteChangedHandler(new Session.ColorPaletteChangedHandler(OnColorPaletteChanged));
            ucPattern.PatternChanged += new PatternPopup.PatternChangedEventHandler(ribbonHandler.ucPattern_PatternChanged);
            menuSelectLabel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(menuSelectLabel_ItemClick);
            // Only BarEditItem entries get the ShowingEditor and HiddenEditor hooks; plain buttons
            // and other bar items are skipped.
            foreach (BarItem barItem in ribbon.Items)
            {
                BarEditItem barEditItem = barItem as BarEditItem;
                if (barEditItem == null)
                    continue;
                barEditItem.ShowingEditor += new ItemCancelEventHandler(bar_ShowingEditor);
                barEditItem.HiddenEditor += new DevExpress.XtraBars.ItemClickEventHandler(bar_HiddenEditor);
            }
            // Captions are set by position, so each popup menu must already hold at least as many
            // links as are indexed here (four for the average-line menu, three for the others) in
            // this order, or the indexer throws.
            pMenuGrwLine.ItemLinks[0].Caption = Resources.Show_Label;
            pMenuGrwLine.ItemLinks[1].Caption = Resources.Hide_Label;
            pMenuGrwLine.ItemLinks[2].Caption = Resources.Restore_Label;
            pMenuAverageLine.ItemLinks[0].Caption = Resources.Show_Label;
            pMenuAverageLine.ItemLinks[1].Caption = Resources.Hide_Label;
            pMenuAverageLine.ItemLinks[2].Caption = Resources.Smart_Place_Label;
            pMenuAverageLine.ItemLinks[3].Caption = Resources.Restore_Label;

            // For the bar and segment comparison menus, a few captions come from helper calls and
            // the rest from shared resource labels.
            pMenuBarComparisonLine.ItemLinks[0].Caption = (string)GetBarComparisonShowCaption();
            pMenuBarComparisonLine.ItemLinks[1].Caption = Resources.Hide_Label;
            pMenuBarComparisonLine.ItemLinks[2].Caption = (string)GetBarComparisonRestoreCaption();

            pMenuSegmentComparisonLine.ItemLinks[0].Caption = Resources.Show_Label;
            pMenuSegmentComparisonLine.ItemLinks[1].Caption = (string)GetSegmentComparisonHideCaption();
            pMenuSegmentComparisonLine.ItemLinks[2].Caption = Resources.Restore_Label;

            pMenuVerticalLine.ItemLinks[0].Caption = Resources.Show_Label;
            pMenuVerticalLine.ItemLinks[1].Caption = Resources.Hide_Label;
            pMenuVerticalLine.ItemLinks[2].Caption = Resources.Restore_Label;
            rteLineTitle.EditValueChanged += new EventHandler(ribbonHandler.rteLineTitle_EditValueChanging);
            rteVerticalLineTitle.EditValueChanged += new EventHandler(ribbonHandler.rteVerticalLineTitle_EditValueChanging);
            // OutputFormat "1" (which SetOutputFormat(true) stores) selects the regroup caption;
            // any other value uses the output-format caption. The item is hidden straight after,
            // so the caption only matters if it is shown later.
            menuSaveAsPicture.Caption = (string)(chartPolicy.OutputFormat.ToLower() == "1" ? Resources.Regroup_Save_As_Picture : GetOutputFormatCaption());
            menuSaveAsPicture.Visibility = MainFormBase.IsVisible(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColorPaletteChanged()
        {
            RefreshColorPopup(ucColor);
        }

        /// <summary>
        /// On Enter, opens the popup and copies the edit's current selection into meEditor. Marking
        /// the key handled stops Enter from being processed any further.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void popupEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                PopupContainerEdit popupContainerEdit = sender as PopupContainerEdit;
                popupContainerEdit.ShowPopup();
                meEditor.Select(popupContainerEdit.SelectionStart, popupContainerEdit.SelectionLength);
                e.Handled = true;
            }
        }

        #endregion

        #region legacy editor warning

        /// <summary>
        /// Returns OK without prompting unless the configured frequency says the warning is due.
        /// The caller treats only Cancel as a refusal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DialogResult ShowLegacyEditorWarning()
        {
            var dialogResult = DialogResult.OK;
            var isFirstChecked = false;
            // The flag file's content is not read back; only its existence and last write time
            // record when the warning was last shown.
            var flagspath21219 = Settings.Current.CustomDataPath + "\\UI_.flags";
            try
            {
                if (Settings.Current.LegacyEditorWarningFrequency ==
                    CheckingFrequency.Never)
                    return dialogResult;

                // A missing flag file means the check has never run. Creating it empty gives it a
                // timestamp, and the isFirstChecked flag forces the prompt this time.
                isFirstChecked = !File.Exists(flagspath21219);
                if (isFirstChecked)
                {
                    File.Create(flagspath21219).Close();
                }

                int maxHours;
                // Frequencies map to hours: 24 for a day, 168 for a week (7 × 24), 720 for a month
                // (30 × 24). Any unlisted value gets 0, so the warning comes back as soon as any
                // time has passed.
                switch (Settings.Current.LegacyEditorWarningFrequency)
                {
                    case CheckingFrequency.Never:
                        maxHours = int.MaxValue;
                        break;
                    case CheckingFrequency.EveryDay:
                        maxHours = 24;
                        break;
                    case CheckingFrequency.EveryWeek:
                        maxHours = 168;
                        break;
                    case CheckingFrequency.EveryMonth:
                        maxHours = 720; // 30 days
                        break;
                    default:
                        maxHours = 0;
                        break;
                }

                var fileInfo = new FileInfo(flagspath21219);
                // Elapsed ticks divided by 3.6E+10 (ticks per hour) gives elapsed hours. The
                // method returns without prompting when the file is missing, or when this is not
                // the first check and the elapsed time is within the limit. For example, with
                // EveryDay and a last write 30 hours ago, 30 > 24, so the prompt is shown; after
                // 10 hours it is skipped.
                if (fileInfo == null || !fileInfo.Exists || !isFirstChecked && (DateTime.Now - fileInfo.LastWriteTime)
                    .Ticks / 3.6E+10 <= maxHours)
                    return dialogResult;

                var stringBuilder = new StringBuilder();
                stringBuilder.Append(Resources.The_Legacy_Editor_provides_only);
                stringBuilder.Append(Environment.NewLine);
                stringBuilder.Append(Environment.NewLine);
                stringBuilder.Append(Resources.Click_OK_to_launch_the_Legacy_Editor);
                dialogResult = MessageBox.Show(stringBuilder.ToString(),
                    Resources.Priravio_Graphics, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                // Rewriting the file after the prompt resets its last write time, so the next
                // interval starts from now whatever the user answered.
                File.WriteAllText(flagspath21219, DateTime.Now.ToString());
            }
            catch
            {
                // ignored
            }

            return dialogResult;
        }

        #endregion

        #region legacy editor

        /// <summary>
        /// Hands the current chart to the full wizard and then rebinds this window to whatever
        /// policy the session holds afterwards. isWizardRunning and ribbonUpdatesEnabled mark the
        /// whole span and are restored in finally even if a step throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LaunchLegacyEditor()
        {
            if (ShowLegacyEditorWarning() == DialogResult.Cancel)
                return;
            byte[] priravioPolicyByteStream = null;
            ExcelData excelData = null;
            chartDisplay.Enabled = false;
            try
            {
                isWizardRunning = true;
                ribbonUpdatesEnabled = false;
                if (chartPolicy != null)
                {
                    // With no chart policy, both the byte stream and excelData stay null when
                    // passed to the wizard.
                    MemoryStream memoryStream = new MemoryStream();
                    ChartFactory.ChartXmlConverter.WriteChart(chartPolicy, memoryStream);
                    priravioPolicyByteStream = memoryStream.ToArray();
                    excelData = new ExcelData(chartPolicy.ExcelDataSourceName, chartPolicy.ExcelDataSourceRange,
                        chartPolicy.ExcelDataSourceRangeGUID,
                        (string)GetExcelDataSourceSheet(chartPolicy));
                }

                // Pending edits are committed before ClearChart so they are not lost when the
                // chart is cleared and the task panes are closed.
                CommitPendingEdits();
                ClearChart();
                CloseTaskPanes.Invoke();
                IChartPolicy result = StartfullWizard.Invoke(priravioPolicyByteStream, excelData);
                Session.isApplicationClosing = false;
                SessionUI.MainWindow = this;
                // A null result from the wizard leaves SessionUI.ChartPolicy as it was.
                if (result != null)
                    SessionUI.ChartPolicy = result;
                // The display stays disabled while the chart is set and the label manager is
                // resubscribed. It is only enabled and invalidated once both are done.
                chartDisplay.Enabled = false;
                SetDisplayedChart(chartDisplay, chartPolicy);
                ((ILabelManager)GetLabelManager(chartDisplay.ChartPolicy)).SubscribeToEvents();
                chartDisplay.Enabled = true;
                chartDisplay.Invalidate();
                // The format-bars callback and the ribbon handler are attached again after the
                // wizard run, before the ribbon refresh reads the new state.
                Controller.OnInitFormatBarsMenu = new VoidDelegate(InitFormatBarsMenu);
                AttachRibbonHandler(ribbonHandler, this);
                RefreshRibbon();
                CheckLabelManagerPanel();
                ribbonHandler.tLineSeries = tLineSeries;
                UpdatePriravioColors.Invoke();
                OnShowTaskPane(TaskPaneEnum.ColorManager);
            }
            finally
            {
                ribbonUpdatesEnabled = true;
                isWizardRunning = false;
            }
        }

        #endregion

        /// <summary>
        /// Opens the data editor panel through the OpenDataEditorPanel delegate and passes the
        /// resulting sheet control to the ribbon handler. Any exception is logged and its message
        /// shown instead of propagating.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowDataEditor()
        {
            try
            {
                SheetControl sheetControl = null;
                CommitPendingEdits();
                // Returns silently when no delegate is assigned or when it returns no sheet
                // control.
                if (OpenDataEditorPanel == null)
                    return;
                sheetControl = OpenDataEditorPanel.Invoke();
                if (sheetControl == null)
                    return;
                ribbonHandler.OpenDataEditor(sheetControl);
            }
            catch (Exception ex)
            {
                Logger.LogError("ChartForm, OpenDataEditor error", ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The chart view is updated before each shape command so the delegate acts on the current
        /// chart state; the cut, copy and delete commands below follow the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectShape()
        {
            UpdateChartView();
            SelectPriravioShape.Invoke();
        }

        /// <summary>
        /// Asks for the label manager task pane and binds it to the ribbon handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowLabelManager()
        {
            CommitPendingEdits();
            ShowTaskPaneEventArgs e = new ShowTaskPaneEventArgs(TaskPaneEnum.LabelManager, false);
            OnShowTaskPane(e);
            // The pane's control is filled in during OnShowTaskPane. If none was produced, the
            // ribbon handler is left unchanged, and a control of another type arrives as null
            // through the as cast.
            if (e.Control == null)
                return;
            SetLabelManagerControl(ribbonHandler, e.Control as LabelManagerCtrl2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteShape()
        {
            UpdateChartView();
            DeletePriravioShape.Invoke();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CutShape()
        {
            UpdateChartView();
            CutPriravioShape.Invoke();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyShape()
        {
            UpdateChartView();
            CopyPriravioShape.Invoke();
        }

        /// <summary>
        /// Stores "1" for true and "0" for false, then redraws. That stored value is the same one
        /// InitRibbonEvents tests for the save-as-picture caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetOutputFormat(bool b)
        {
            chartPolicy.OutputFormat = !b ? "0" : "1";
            UpdateChartView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ParsePercentage(string b)
        {
            // The trailing percent sign is dropped, so "45%" gives 0.45.
            b = b.TrimEnd('%');
            return Convert.ToDouble(b) / 100.0;
        }
    }
}
