/*
 * Sets up and hosts the wizard's ribbon window, while its chart, buffer and result state lives in
 * a MainFormBase instance that the private properties read and write through. The constructor
 * creates the tooltip objects, suspends layout and calls Init. Init stores the output and metafile
 * buffers, runs PreInit, builds the designer controls and wires ribbon, popup and session events,
 * mostly to handlers on mainFormBase. It also registers menu callbacks with CP.Controller and
 * resumes layout at the end. The public members then pass calls and values on to mainFormBase, and
 * WaitCompleted blocks until the loaded event is signalled.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;
using DevExpress.Utils;

using SYROREL.Utils.Debugging;

using Wizard2004;


namespace Wizard2004
{
    public partial class MainForm : RibbonForm, IMainForm, ITerminateWizard, IAppWindow
    {
        /// <summary>
        /// Exposes the chart display control through its IChartView interface, so callers get the
        /// same object the form uses internally.
        /// </summary>
        public IChartView ChartView
        {
            get
            {
                return this.chartDisplay;
            }
        }

        /// <summary>
        /// This and the private properties below hold no state of their own; each get and set goes
        /// straight to mainFormBase, so the form and mainFormBase always see the same values.
        /// </summary>
        private long _outputDataLength
        {
            get
            {
                return this.mainFormBase.OutputDataLength;
            }
            set
            {
                this.mainFormBase.OutputDataLength = value;
            }
        }

        private byte[] _outputData
        {
            get
            {
                return this.mainFormBase.OutputData;
            }
            set
            {
                this.mainFormBase.OutputData = value;
            }
        }

        private long _metafileBufferLength
        {
            get
            {
                return this.mainFormBase.MetafileBufferLength;
            }
            set
            {
                this.mainFormBase.MetafileBufferLength = value;
            }
        }

        private byte[] _metafileBuffer
        {
            get
            {
                return this.mainFormBase.MetafileBuffer;
            }
            set
            {
                this.mainFormBase.MetafileBuffer = value;
            }
        }

        private IChartPolicy _chartPolicy
        {
            get
            {
                return this.mainFormBase.ChartPolicy;
            }
        }

        private WizardResultEnum _formResult
        {
            get
            {
                return this.mainFormBase.FormResult;
            }
            set
            {
                this.mainFormBase.FormResult = value;
            }
        }

        private bool shutDownNoSave
        {
            get
            {
                return this.mainFormBase.ShutDownNoSave;
            }
            set
            {
                this.mainFormBase.ShutDownNoSave = value;
            }
        }

        private bool _runHidden
        {
            get
            {
                return this.mainFormBase.RunHidden;
            }
            set
            {
                this.mainFormBase.RunHidden = value;
            }
        }

        /// <summary>
        /// Read-only here; the event object belongs to mainFormBase and is only waited on by this
        /// form, in WaitCompleted.
        /// </summary>
        private AutoResetEvent _eventWizardLoaded
        {
            get
            {
                return this.mainFormBase.EventWizardLoaded;
            }
        }
       
        public MainForm( ThreadResult thrd, long outputDataLength, byte[] outputData,
                        long metafileBufferLength, byte[] metafileBuffer )
        {
            // mainFormBase must exist before anything else, because Init writes the buffers
            // through the forwarding properties and wires many handlers to its methods.
            this.mainFormBase = new MainFormBase();

            // These tooltip objects are created before Init because Init fills in their text and
            // items; if they were still null at that point, Init would throw.
            this.toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            this.superToolTip10 = new DevExpress.Utils.SuperToolTip();
            this.hideAllSeriesLabelsToolTipItem = new DevExpress.Utils.ToolTipItem();
            this.superToolTip11 = new DevExpress.Utils.SuperToolTip();
            this.toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            this.superToolTip12 = new DevExpress.Utils.SuperToolTip();
            this.toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.superToolTip1 = new DevExpress.Utils.SuperToolTip();

            // Layout stays suspended through all of Init and is resumed only near its end, so the
            // constructor depends on Init running to completion.
            this.SuspendLayout();

            this.Init( thrd, outputDataLength, outputData,
                       metafileBufferLength, metafileBuffer );
        }

        protected override void OnInputLanguageChanged(InputLanguageChangedEventArgs e)
        {
            // chartDisplay can be null while the form is not fully built, so the language update
            // is skipped then. The base call still runs so other subscribers get the event.
            if (this.chartDisplay != null)
                this.chartDisplay.SetInputLanguage();

            base.OnInputLanguageChanged (e);
        }

        private void Init( ThreadResult thrd, long outputDataLength, byte[] outputData,
                        long metafileBufferLength, byte[] metafileBuffer )
        {
            // The buffers are stored before PreInit and before any control exists, so handlers
            // wired later can already read them from mainFormBase.
            this._outputDataLength = outputDataLength;
            this._outputData = outputData;
            this._metafileBufferLength = metafileBufferLength;
            this._metafileBuffer = metafileBuffer;

            this.PreInit();

            // The flag read here is whatever mainFormBase holds after PreInit. The process-exit
            // handler is attached only for a visible run.
            if (!this._runHidden)
            {
                AppDomain.CurrentDomain.ProcessExit += 
                    new EventHandler( PriravioForm_OnProcessExit );
            }

            this.Visible = false;
                /* To avoid strange-looking paint refresh issues, we'll keep the
                 * form invisible until we're done initializing it. 
                 */
            this.InitializeComponent();

            // This and the Session events below are static, so once subscribed they keep
            // references to mainFormBase and this form for as long as they stay attached.
            ColorOptions.CustomColorsChanged += new EventHandler( this.mainFormBase.ColorOptions_CustomColorsChanged );

            base.FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
            base.FormClosed += new FormClosedEventHandler( MainForm_FormClosed );

            this.ribbon.ApplicationIcon = WizardResourceManager.AppIcon;
            base.Icon = WizardResourceManager.AppIcon;

            // Background use is never offered, and the format view panel starts hidden.
            this.menuUseBackground.Visibility = BarItemVisibility.Never;
            this.panelFormatView.Visible = false;
            this.panelFormatView.Visible=false;

            this.cmbFontName.EditValueChanged += new EventHandler(this.mainFormBase.cmbFontName_EditValueChanged);
            // All of these style and marker editors share the one generic EditValueChanged handler
            // on mainFormBase; font name, weight and start angle have their own handlers.
            this.cmbTLStartMarker.EditValueChanged += new EventHandler(this.mainFormBase.EditValueChanged);
            this.cmbTLEndMarker.EditValueChanged += new EventHandler(this.mainFormBase.EditValueChanged);
            this.cmbTLLineStyle.EditValueChanged += new EventHandler(this.mainFormBase.EditValueChanged);
            this.cmbMSMarker.EditValueChanged += new EventHandler(this.mainFormBase.EditValueChanged);
            this.menuSegmentBorderStyle.EditValueChanged += new EventHandler(this.mainFormBase.EditValueChanged);
            this.menuSeriesBorderStyle.EditValueChanged += new EventHandler(this.mainFormBase.EditValueChanged);
            this.menuSelectedLineSeriesLineStyle.EditValueChanged += new EventHandler(this.mainFormBase.EditValueChanged);
            this.menuSelectedLineSeriesMarker.EditValueChanged += new EventHandler(this.mainFormBase.EditValueChanged);
            this.menuScatterRegressionStyle.EditValueChanged += new EventHandler(this.mainFormBase.EditValueChanged);

            this.menuScatterMarkerStyle.EditValueChanged += new EventHandler(this.mainFormBase.EditValueChanged);
            this.menuScatterLineStyle.EditValueChanged += new EventHandler(this.mainFormBase.EditValueChanged);
            this.menuGrowthLineStyle.EditValueChanged += new EventHandler(this.mainFormBase.EditValueChanged);
            this.rspnWeight.EditValueChanged += new EventHandler(this.mainFormBase.rspnWeight_EditValueChanged);
            this.rspStartAngle.EditValueChanged += new EventHandler(this.mainFormBase.rspStartAngle_EditValueChanged);

            // The memo editor is handed to mainFormBase before its changing handlers are attached,
            // so those handlers can already reach it when they first run.
            this.mainFormBase.meEditor = this.meAxisTitle;
            this.reAxisTitle.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.mainFormBase.reAxisTitle_EditValueChanging);
            this.meAxisTitle.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.mainFormBase.meAxisTitle_EditValueChanging);

            #region menu Color

            this.ucColor.ColorChanged
                += new ColorPopup.ColorChangedEventHandler( this.mainFormBase.ucColor_ColorChanged );

            // A palette change only sets a reload flag on the color popup, through
            // Session_ColorPaletteChanged, instead of updating the colors at once.
            Session.ColorPaletteChanged += new Session.ColorPaletteChangedHandler( Session_ColorPaletteChanged );

            this.ucPattern.PatternChanged 
                += new PatternPopup.PatternChangedEventHandler( this.mainFormBase.ucPattern_PatternChanged );

            this.popColor.Popup +=  new EventHandler(this.mainFormBase.popColor_Popup);

            this.popPattern.Popup += new EventHandler(this.mainFormBase.popPattern_Popup);

            #endregion

            // The form starts at 10 by 10 pixels; in a hidden run, the size present after layout
            // resumes is saved further down as the restore size.
            base.Width = 10;
            base.Height = 10;

            #region Tooltips

            this.toolTipItem10.Text = Resources.Show_All_Series;
            this.superToolTip10.Items.Add(this.toolTipItem10);
            this.hideAllSeriesLabelsToolTipItem.Text = Resources.Hide_Show_Series_Labels;
            this.superToolTip11.Items.Add(this.hideAllSeriesLabelsToolTipItem);
            this.toolTipItem12.Text = Resources.Show_All_Series_Labels;
            this.superToolTip12.Items.Add(this.toolTipItem12);
            this.toolTipItem1.Text = Resources.Hide_Show_Series;
            this.superToolTip1.Items.Add(this.toolTipItem1);

            this.menuApplyTheme.Caption = Resources.Apply_Pref_Mgr_Settings;
            // The menu's SuperTip may be missing, so its first item's text is replaced only when
            // one exists; that item is cast to ToolTipItem.
            if (this.menuApplyTheme.SuperTip != null)
            {
                ((ToolTipItem)this.menuApplyTheme.SuperTip.Items[0]).Text = Resources.Apply_Preference_Manager_Setti;
            }

            #endregion

            #region Toobar and menu operations

            // ToolBarManager receives every context menu of the form, together with the ribbon and
            // a handler that prepares each menu before it opens.
            PopupMenu[] popupMenus = new PopupMenu[] {
                this.pMenuLabelManager ,
                this.pMenuSpreadsheetFunction ,
                this.pMenuAxis ,
                this.pMenuSegment ,
                this.pMenuLegend ,
                this.pMenuLabel ,
                this.pMenuSeries ,
                this.pMenuChart ,
                this.pMenuLegendItem ,
                this.pMenuDateLine ,
                this.pMenuAverageLine ,
                this.pMenuRegressionLine ,
                this.pMenuDataSet ,
                this.pMenuSegmentLink ,
                this.pMenuInPlaceEdit ,
                this.pMenuLabelManagerStatus ,
                this.pMenuTimePeriod ,
                this.pMenuTimeline ,
                this.pMenuMilestone,
                this.pMenuLabelManager2,
                this.pMenuGrwLine,
                this.pMenuBarSegment,
                this.pMenuBarSegmentComparison,
                this.pMenuBarComparisonLine 
            };

            ToolBarManager.PopupMenus = popupMenus;
            ToolBarManager.RibbonControl = this.ribbon;
            ToolBarManager.PrepareContextMenu = new EventHandler<ToolBarManager.PrepareContextMenuEventArgs>(this.mainFormBase.barManager_OnPrepareContextMenu);

            this.mainFormBase.InitRibbonMenues();
            this.mainFormBase.InitializeRibbonStatusBar(thrd, this);
            // The delegate is set only after InitRibbonMenues returns, so that call cannot reach
            // WireUpEventHandlers through it; later invocations by mainFormBase can.
            this.mainFormBase.OnInitRibbonMenue = new MainFormBase.VoidDelegate(this.WireUpEventHandlers);

            // CP.Controller calls back into this form through these delegates whenever it needs a
            // format, series or bar menu rebuilt.
            CP.Controller.OnSetSelectedGanttMenu = new CP.VoidDelegate( InitFormatSeriesMenus );
            CP.Controller.OnInitSelectedSeriesMenu = new CP.VoidDelegate( InitSeriesGroupMenus );
            CP.Controller.OnInitFormatBarsMenu = new CP.VoidDelegate( InitFormatBarsMenus );
            CP.Controller.OnInitSelectedBarsMenu = new CP.VoidDelegate( InitSelectedBarsMenu );
            CP.Controller.OnSetSelectedGanttMenu
                = new CP.VoidDelegate( SetSelectedGanttMenu );

            #endregion

            this.mainFormBase.OnRefreshForm = new EventHandler(this.RefreshForm);

            // When the spell checker failed to initialize, the language combo and spell-check
            // command are disabled. A tooltip is added whose cause text is chosen by the status:
            // WordIsNotInstalled gets the not-installed message, and every other failed status
            // gets the automation-error message.
            if (SpellChecker.Status != SpellChecker.InitializationStatus.Initialized)
            {
                this.cmbLanguage.Enabled = false;
                this.menuSpellCheck.Enabled = false;

                ToolTipItem spellCheckToolTipItem = new ToolTipItem();
                spellCheckToolTipItem.Text = string.Format("", new object[] {
                    Resources.Spell_Check_is_disabled,
                    Environment.NewLine,
                    Resources.The_cause,
                    "",
                    SpellChecker.Status == SpellChecker.InitializationStatus.WordIsNotInstalled
                        ? Resources.MS_Word_is_not_installed
                        : Resources.MS_Word_automation_error });
                this.menuSpellCheck.SuperTip.Items.Add(spellCheckToolTipItem);
            }

            // Segment and series style items start disabled; they are meant to follow the
            // selection later.
            CP.Controller.EnableSegmentStyleMenuItems(false);
            CP.Controller.EnableSeriesStyleMenuItems(false);

            // Each edit item on the ribbon gets the same ShowingEditor handler; other bar item
            // types are skipped by the as-cast.
            foreach (BarItem item in this.ribbon.Items)
            {
                BarEditItem editItem = item as BarEditItem;
                if (editItem != null)
                {
                    editItem.ShowingEditor += new ItemCancelEventHandler(this.mainFormBase.WidthSize_ShowingEditor);
                }
            }

            // Styles are applied and AfterApplyTheme runs while layout is still suspended, and the
            // single ResumeLayout then lays the form out once with the final look.
            DevExExtender.ApplyStyle(this);
            this.AfterApplyTheme();
            base.ResumeLayout();

            if (this._runHidden)
            {
                // In a hidden run, the current size is saved as the restore size before the window
                // shrinks to 1 by 1. MinimumSize is cleared first, because Windows Forms would
                // otherwise raise the 1 by 1 size back to the minimum.
                this.mainFormBase.RestoreSize = new Size?(base.Size);
                this.MinimumSize = new Size(0, 0);
                base.Size = new Size(1, 1);
                base.Visible = false;
            }

            this.ribbon.Manager.QueryShowPopupMenu += new QueryShowPopupMenuEventHandler(this.mainFormBase.Manager_QueryShowPopupMenu);
            this.ribbon.Manager.HighlightedLinkChanged += new HighlightedLinkChangedEventHandler(this.mainFormBase.barManager_HighlightedLinkChanged);

            // Selection events are hooked only when the thread result brings a chart policy.
            // Without one, the chart page is not preselected here.
            if (thrd.chartPolicy != null)
            {
                Session.SegmentSelectionChanged += new Session.SegmentSelectionChangedHandler(CP.Controller.SetSelectedNonLabelItemMenus);
                Session.NoChartObjectsSelected += new EventHandler<EventArgs>(this.Session_NoChartObjectsSelected);
                this.ribbon.SelectedPage = this.rpageChart;
            }

            // The XML import and export items and the test item are always hidden on this form.
            this.menuExportXML.Visibility = BarItemVisibility.Never;
            this.menuImportXML.Visibility = BarItemVisibility.Never;
            this.menuTest.Visibility = BarItemVisibility.Never;

            SessionUI.InitStatusBar(this.statusBarInformationPanel, this.statusBarFunctionPanel, this.statusBarStatusPanel);
        }

        /// <summary>
        /// Only marks the color popup for reloading; the control itself does the reload later.
        /// </summary>
        private void Session_ColorPaletteChanged()
        {
            this.ucColor.SetReloadColorsFlag();
        }

        public void SetChart(IChartPolicy chartPolicy)
        {
        }

        /// <summary>
        /// When the selection becomes empty, the ribbon goes back to the chart page, so a page for
        /// an object that is no longer selected does not stay open.
        /// </summary>
        private void Session_NoChartObjectsSelected(object sender, EventArgs e)
        {
            this.ribbon.SelectedPage = this.rpageChart;
        }

        /// <summary>
        /// Removing the palette handler works with a new delegate instance because delegates
        /// compare equal by target and method. Each step has its own try block, so a failed
        /// unsubscribe does not stop base.Dispose, and errors from either step are logged instead
        /// of thrown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                Session.ColorPaletteChanged -= new Session.ColorPaletteChangedHandler(Session_ColorPaletteChanged);
            }
            catch (Exception ex)
            {
                Logger.LogError("", ex);
            }

            try
            {
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                Logger.LogError("", ex);
            }
        }

        #region IWizard members

        /// <summary>
        /// The public members in this region read and write through the private forwarding
        /// properties, so their values live in mainFormBase.
        /// </summary>
        public bool ShutDownNoSave
        {
            get
            {
                return this.shutDownNoSave;
            }
            set
            {
                this.shutDownNoSave = value;
            }
        }

        public WizardResultEnum FormResult
        {
            get
            {
                return this._formResult;
            }
            set
            {
                this._formResult = value;
            }
        }

        /// <summary>
        /// Read-only here; the policy is set inside mainFormBase, for example during ShowMainForm,
        /// and not through this form.
        /// </summary>
        public IChartPolicy ChartPolicy
        {
            get
            {
                return this._chartPolicy;
            }
        }

        /// <summary>
        /// Returns the array that mainFormBase reports, with the length kept separately in
        /// OutputDataLength; the form does not check the two against each other.
        /// </summary>
        public byte[] OutputData
        {
            get
            {
                return this._outputData;
            }
        }

        public long OutputDataLength
        {
            get
            {
                return this._outputDataLength;
            }
        }

        public byte[] MetafileBuffer
        {
            get
            {
                return this._metafileBuffer;
            }
        }

        public long MetafileBufferLength
        {
            get
            {
                return this._metafileBufferLength;
            }
        }

        #endregion

        /// <summary>
        /// Needs ChartPolicy to be set; with no policy, reading its Name throws a
        /// NullReferenceException.
        /// </summary>
        public void SetChartCaption() 
        {
            this.panelFormatViewTitle.Text = this.ChartPolicy.Name;
        }

        #region IPriravio Implementation
        public void Shutdown()
        {
            this.mainFormBase.Shutdown();
        }

        public void Destroy()
        {
            this.mainFormBase.Destroy();
        }

        #endregion

        /// <summary>
        /// Blocks the calling thread until mainFormBase signals the loaded event. Because it is an
        /// AutoResetEvent, one signal releases one waiter and then resets, so a second call waits
        /// for another signal.
        /// </summary>
        public void WaitCompleted()
        {
            this._eventWizardLoaded.WaitOne();
        }

        public void PreInit()
        {
            this.mainFormBase.PreInit();
        }

        /// <summary>
        /// The chart page is selected after the base call whatever its result, and that result is
        /// returned unchanged.
        /// </summary>
        public bool ShowMainForm( FormWindowState formWindowState, 
                                  IChartPolicy chartPolicy,
                                  long outputDataLength, byte[] outputData,
                                  long metafileBufferLength, byte[] metafileBuffer ) {
            bool retVal = this.mainFormBase.ShowMainForm( formWindowState, chartPolicy,
                outputDataLength, outputData,
                metafileBufferLength, metafileBuffer );
            
            this.ribbon.SelectedPage = this.rpageChart;

            return retVal;
        }

        /// <summary>
        /// The corrupt flag is passed on as is; this form itself does nothing more when a session
        /// ends.
        /// </summary>
        public void EndSession(bool corrupt)
        {
            this.mainFormBase.EndSession(corrupt);
        }

    }
}
