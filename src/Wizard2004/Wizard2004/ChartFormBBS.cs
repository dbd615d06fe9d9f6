/*
 * Hosts a chart display control in a form with a hidden ribbon, and exposes it to outside code
 * through properties and events. The constructor builds the controls, prepares the ribbon items'
 * shortcut texts and popup behaviour, and leaves the form and chart disabled. SetChart must run
 * next: it works on the session's chart policy, sets up the UI and the shared baseForm helper, and
 * then enables both. While the chart is shown, each invalidation picks a border colour from the
 * Excel link state and redraws the form border when that colour has changed. Event subscribers are
 * reached through the small On* raisers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using Wizard2004;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler;
using Graphics = System.Drawing.Graphics;
using DevExpress.XtraLayout.Utils;

using SYROREL.Utils.Debugging;
using SYROREL.Utils;
using RenreTra;

namespace Wizard2004
{
    public partial class ChartFormBBS : Form, IAppWindow, IChartForm
    {
        private IntPtr parentHWND = IntPtr.Zero;
        private IntPtr pptHWND = IntPtr.Zero;

        /// <summary>
        /// Backing value for OldRectangle; its setter also moves and resizes chartDisplay, so
        /// assigning it restores the chart's bounds.
        /// </summary>
        private Rectangle oldRectangle = Rectangle.Empty;
        private bool fAllowClose = true;

        protected bool NewSpreadsheet = true;

        public bool OpenDataEditor { get; set; }

        public IntPtr ParentHWND
        {
            get
            {
                return parentHWND;
            }
            set
            {
                parentHWND = value;
            }
        }

        public IntPtr PPTHWND
        {
            get
            {
                return pptHWND;
            }
            set
            {
                pptHWND = value;
            }
        }

        public IChartView ChartView
        {
            get { return this.chartDisplay; }
        }

        public IChartPolicy chartPolicy
        {
            get { return Session.ChartPolicy; }
        }

        public ChartControl ChartDisplay
        {
            get
            {
                // Every read of this property invalidates the form and all its child controls, so
                // reading it repeatedly queues repeated repaints.
                Invalidate(true); // Force Repaint after GDI restored, need to invalidate before returning control
                return chartDisplay;
            }
        }

        public Rectangle OldRectangle
        {
            get { return oldRectangle; }
            set
            {
                oldRectangle = value;
                chartDisplay.Top = oldRectangle.Top;
                chartDisplay.Left = oldRectangle.Left;
                chartDisplay.Width = oldRectangle.Width;
                chartDisplay.Height = oldRectangle.Height;
            }
        }

        public bool IsActivated
        {
            // Counts as activated while the form itself is active or while the base form has a
            // popup menu open.
            get { return fActivated || baseForm.isPopupMenuActive; }
        }

        public bool AllowClose
        {
            get { return fAllowClose; }
            set { fAllowClose = value; }
        }

        public bool IsActivating
        {
            get { return fActivating; }
            set { fActivating = value; }
        }

        public bool FinalizedOpening
        {
            get { return finalizedOpening; }
        }

        public bool invalidated
        {
            get
            {
                return chartDisplay.invalidated;
            }
        }

        public List<string> ChartLatinFonts
        {
            get
            {
                // Each read creates a Graphics for this form, enumerates the fonts and disposes
                // the Graphics again, so every read redoes the enumeration.
                using (Graphics g = this.CreateGraphics())
                {
                    return FontEnumerator.GetAnsiFonts(g);
                }
            }
        }

        public List<string> ChartAsianFonts
        {
            get
            {
                using (Graphics g = this.CreateGraphics())
                {
                    return FontEnumerator.GetAsianFonts(g);
                }
            }
        }

        public event StartfullWizardMethod StartfullWizard;
        public event SavePriravioChartMethod SavePriravioChart;
        public event BeforeSavePriravioChartMethod BeforeSavePriravioChart;
        public event SelectPriravioShapeMethod SelectPriravioShape;
        public event DeletePriravioShapeMethod DeletePriravioShape;
        public event SelectPriravioShapeMethod CutPriravioShape;
        public event SelectPriravioShapeMethod CopyPriravioShape;
        public event SelectPriravioShapeMethod UngroupPriravioShape;
        public event RefreshPriravioRibbonMethod RefreshPriravioRibbon;
        public event CloseAllTaskPanes CloseTaskPanes;
        
        #region Theme Changes

        public event UpdatePriravioColorsMethod UpdatePriravioColors;

        public void OnUpdatePriravioColors()
        {
            // The null check skips the call when nothing is subscribed, because invoking an event
            // with no handlers would throw.
            if (UpdatePriravioColors != null) UpdatePriravioColors();
        }

        public event EventHandler<ThemeAppliedEventArgs> ThemeApplied;

        public event EventHandler<ShowTaskPaneEventArgs> ShowTaskPane;

        public void OnThemeApplied(string themeFileName)
        {
            if (ThemeApplied != null)
                ThemeApplied(this, new ThemeAppliedEventArgs(themeFileName));
        }

        #endregion 

        // Load User defined M6 menu
        public event LoadLayoutM6Method LoadLayoutM6;
        public void OnLoadLayoutM6()
        {
            if (LoadLayoutM6 != null) LoadLayoutM6();
        }
        // Save User defined M6 menu
        public event SaveMenuLayoutMethod SaveLayoutM6;
        public void OnSaveLayoutM6()
        {
            if (SaveLayoutM6 != null) SaveLayoutM6();
        }

        /// <summary>
        /// Hides and disables each ribbon item whose caption begins with "Format " (with the
        /// trailing space). It also disables, but leaves visible, any item that has a shortcut
        /// assigned.
        /// </summary>
        public void DisableFormatMenues()
        {
          foreach (BarItem item in ribbon.Items)
          {
            if (item.Caption.StartsWith("Format "))
            {
              item.Enabled = false;
              item.Visibility = BarItemVisibility.Never;
            }
            if (item.ItemShortcut.IsExist)
              item.Enabled = false;
          }
        }

        public ChartFormBBS(bool OpenDataEditor)
        {
            this.InitializeComponent();

            // A click on the auto-adjust left margin item cancels the chart's margins controller.
            menuAutoAdjustLeftMargin.ItemClick += (_, __) => { chartDisplay.MarginsController.Cancel(); };

            chartDisplay.BackColor = Color.GhostWhite;

            // Input stays blocked until SetChart finishes and enables the form and the chart
            // again.
            this.Enabled = false; // Disable the form
            chartDisplay.Enabled = false;

            this.baseForm = new Wizard2004.MainFormBase();

            // Register for popup events
            popNumberFormat.Popup += popNumberFormat_Popup;
            popAxisNumberFormat.Popup += popAxisNumberFormat_Popup;
            uxSymbols.SymbolSelected += ((obj, args) => uxSymbols_SymbolSelected(obj, args));
            
            foreach (BarItem key in this.ribbon.Items)
            {
                // set this property to prevent a popup to maintain the popup when it hovers
                // over the context menu it generates when right clicked
                key.AllowRightClickInMenu = false;
            } 

            // Builds the shortcut text shown beside each ribbon item. For example, a first key of
            // Ctrl+Shift+OemPeriod and a second key of Delete give the localized "Ctrl+Shift+>,
            // Delete". Items without a key keep their existing display string.
            foreach(BarItem item in this.ribbon.Items)
            {
                string shortcut = "";
                if(item.ItemShortcut.Key != Keys.None)
                {
                    shortcut = KeyToStringConverter(item.ItemShortcut.Key);

                    // check for secondkey
                    if(item.ItemShortcut.SecondKey != Keys.None)
                        shortcut += ", " + KeyToStringConverter(item.ItemShortcut.SecondKey);
                    item.ShortcutKeyDisplayString = shortcut;
                }
            }
            // handle those who points to an existing one
            foreach(BarItem item in this.ribbon.Items)
            {
                // A Tag starting with "." names another ribbon item. For example, ".menuCopy"
                // copies the display string of ribbon.Items["menuCopy"]. This loop must run after
                // the previous one so the target item already has its text.
                if(item.Tag != null)
                {
                    string it = item.Tag.ToString();
                    if(it.StartsWith("."))
                    {
                        it = it.Substring(1);
                        item.ShortcutKeyDisplayString = ribbon.Items[it].ShortcutKeyDisplayString;
                    }
                }
            } 
            foreach (RibbonMiniToolbar rmt in this.ribbon.MiniToolbars)
            {
                rmt.AllowShowingWhenPopupIsOpen = true;
            }
                        
            Icon = WizardResourceManager.FormIcon;

            // Reserves a band as wide as the grip image on every side of the form, around the
            // docked controls.
            this.Padding = new System.Windows.Forms.Padding(IMGResources.GripV.Width);

            this.OpenDataEditor = OpenDataEditor;

            ribbon.Manager.SetPopupContextMenu(chartDisplay, pMenuChart);
            ribbon.Manager.ShowScreenTipsInToolbars = true;
            this.ribbon.Visible = false;
                      
            // The double-click handler receives the selected object, or the chart policy itself
            // when nothing is selected.
            this.chartDisplay.ParentDoubleClickEventHandler += (sender, e) => this.displaychart_ParentDoubleClickEventHandler(this.SelectedObject ?? this.chartPolicy);
            this.chartDisplay.SelectionChanged += chartDisplay_SelectionChanged;
            this.chartDisplay.Invalidated += chartDisplay_Invalidated;

            this.FormClosed += ChartForm_FormClosed;
            this.Disposed += new EventHandler(ChartForm_Disposed);
        }

        /// <summary>
        /// Returns at once on a disposed form. Enabling the form and chart is the last step, so if
        /// any earlier step throws, the error is logged and the form stays disabled. The steps act
        /// on the session's policy through the chartPolicy property.
        /// </summary>
        public void SetChart(IChartPolicy cp)
        {
            if (this.IsDisposed)
                return;

            try
            {
                SetChartCaption();
 
                chartDisplay.Thumbnail = false;
                chartPolicy.LabelManager.SubscribeToEvents();

                chartDisplay.BackColor = Session.Presentation.WizardBackgroundColor.Color;

                InitializeUI();

                // These callbacks are assigned before baseForm.Init(this) runs, so they are
                // already in place for anything Init triggers.
                CP.Controller.OnInitFormatBarsMenu = new CP.VoidDelegate(InitFormatBarsMenu);
                baseForm.RefreshPriravioAddInRibbon = new MainFormBase.RefreshPriravioRibbonMethod(RefreshPriravioAddInRibbon);
                baseForm.Init(this);

                CheckLabelManagerPanel();

                baseForm.tLineSeries = tLineSeries;

                // Resets the finalized-opening flag for the newly set chart; the FinalizedOpening
                // property reports this value.
                finalizedOpening = false;

                this.Enabled = true; // Enable the form
                chartDisplay.Enabled = true;
            }
            catch (Exception ex)
            {
                Logger.LogError("Set Chart Policy", ex);
            }
        }

        /// <summary>
        /// Builds a readable shortcut text. Modifiers come first in the fixed order Alt, Ctrl,
        /// Shift, each followed by "+", then the key name. For example, Keys.Control | Keys.Shift |
        /// Keys.D3 gives the localized Ctrl and Shift names plus "#". Shift only changes the
        /// punctuation keys and D3 to D5 listed below.
        /// </summary>
        string KeyToStringConverter(Keys key)
        {
            string retVal = "";
            bool hasShift = false;
            if ((key & Keys.Alt) == Keys.Alt)
                retVal = retVal + Resources.Alt + "+";
            if ((key & Keys.Control) == Keys.Control)
                retVal = retVal + Resources.Ctrl + "+";
            if ((key & Keys.Shift) == Keys.Shift)
            {
                retVal = retVal + Resources.Shift + "+";
                hasShift = true;
            }
            
            KeysConverter converter = new KeysConverter();
            // The KeyCode mask strips the modifier bits, so the switch sees only the plain key.
            Keys restKey = key & Keys.KeyCode;
            switch (restKey)
            {
                case Keys.Return: 
                    retVal += Resources.Enter;
                    break;
                case Keys.Insert:
                    retVal += Resources.Insert;
                    break;
                case Keys.Delete:
                    retVal += Resources.Delete;
                    break;
                case Keys.Left:
                    retVal += Resources.ArrowLeft;
                    break;
                case Keys.Right:
                    retVal += Resources.ArrowRight;
                    break;
                case Keys.Up:
                    retVal += Resources.ArrowUp;
                    break;
                case Keys.Down:
                    retVal += Resources.ArrowDown;
                    break;
                case Keys.OemOpenBrackets:
                    retVal += "[";
                    break;
                case Keys.OemCloseBrackets:
                    retVal += "]";
                    break;
                case Keys.OemMinus:
                    retVal += "-";
                    break;
                case Keys.Oemcomma:
                    retVal += hasShift ? "<" : ",";
                    break;
                case Keys.OemPeriod:
                    retVal += hasShift ? ">" : ".";
                    break;
                case Keys.OemQuestion:
                    retVal += hasShift ? "?" : "/";
                    break;
                case Keys.OemPipe:
                    retVal += hasShift ? "|" : "\\";
                    break;
                case Keys.D3:
                    retVal += hasShift ? "#" : "3";
                    break;
                case Keys.D4:
                    retVal += hasShift ? "$" : "4";
                    break;
                case Keys.D5:
                    retVal += hasShift ? "%" : "5";
                    break;
                default:
                    // Any key not listed above is named by the standard KeysConverter.
                    retVal += converter.ConvertToString(restKey);
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Keeps the form border colour in step with the Excel link state. With no chart policy
        /// yet, it does nothing.
        /// </summary>
        private void chartDisplay_Invalidated(object sender, InvalidateEventArgs e)
        {
            if (chartPolicy == null)
                return;
            // The default colour is the pixel at (1,1) of the normal grip image. A chart linked to
            // Excel, and not running inside the Excel process, switches to the red grip image when
            // its data is outdated or overwritten, and to the green one otherwise.
            Color newColor = Color.FromArgb(IMGResources.GripV.GetPixel(1, 1).ToArgb());
            if (!chartPolicy.IsExcelProcess
                                && chartPolicy.HasLinkToExcel)
            {
                if(chartPolicy.ExcelDataSourceDataOutdated
                    || chartPolicy.ExcelDataSourceDataOverwritten)
                {
                    newColor = Color.FromArgb(IMGResources.GripVRed.GetPixel(1, 1).ToArgb());
                }
                else
                {
                    newColor = Color.FromArgb(IMGResources.GripVGreen.GetPixel(1, 1).ToArgb());
                }
            }
            // With no border colour recorded yet, nothing is redrawn here; otherwise the border is
            // repainted only when the colour actually differs.
            if (borderColor != null)
            {
                if (!borderColor.Value.Equals(newColor))
                {
                    // Redrawing of form is necessary
                    DrawFormBorder(CreateGraphics());
                }
            }
            
        }

        protected override void OnInputLanguageChanged(InputLanguageChangedEventArgs e)
        {
            // The new input language is passed to the chart before the base handler raises the
            // form's own event.
            if (chartDisplay != null)
            {
                chartDisplay.SetInputLanguage();
            }
            base.OnInputLanguageChanged(e);
        }
    }
}
