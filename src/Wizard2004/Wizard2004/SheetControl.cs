/*
 * Declares the members of a user control that hosts a SpreadsheetGear WorkbookView with a formula
 * bar, DevExpress bar, ribbon and popup items, WinForms context menus and a status strip. The
 * public events, the delegate field and the many public menu and bar items let an owning form
 * subscribe to changes and reach the control's commands directly. The StatusText property keeps
 * its text only in the status label and shows an error icon whenever that text is non-empty.
 * SetFont records a font name and size only when both are valid. Every paint pass draws normally
 * and then calls SetFocus.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Microsoft.VisualBasic;
using RenreTra;
using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Wizard2004
{
    public partial class SheetControl : UserControl
    {
        /// <summary>
        /// Field-like events stay null until a handler subscribes, so code that raises them has to
        /// tolerate having no subscribers.
        /// </summary>
        public event FormatChangesCompletedHandler FormatChangesCompleted;

        public event EnableDisable EnablerDisabler;

        public event CellEditModeChangedHandler CellEditModeChanged;

        /// <summary>
        /// Backing field for IsInCellEditMode; the property has no setter, so only this class can
        /// change the edit-mode state.
        /// </summary>
        private bool isInCellEditMode;

        /// <summary>
        /// These three statics have no initializer here, so they start as 0 and null until
        /// assigned, and every SheetControl instance shares the same values.
        /// </summary>
        public static int CELL_LIMIT;

        public static string CELL_LIMIT_TEXT;

        public static string CELL_LIMIT_MSG;

        /// <summary>
        /// Starts false explicitly; the other unnamed state flags start false only by default.
        /// </summary>
        private bool stateFlag4 = false;

        private FindReplace findReplace;

        private EventHandler eventHandler2;

        private EventHandler eventHandler3;

        /// <summary>
        /// Public delegate field that an owner can assign or replace; it is null until something
        /// assigns it.
        /// </summary>
        public SheetControl.ShowHideDelegate ShowHideMethod;

        private EventHandler<EventArgs> genericEventHandler;

        private EventHandler<MoveToTaskPaneRequestEventArgs> moveToTaskPaneRequestHandler;

        private EventHandler eventHandler4;

        private EventHandler eventHandler5;

        private EventHandler eventHandler6;

        private bool stateFlag1;

        /// <summary>
        /// Public and writable, so outside code can set or clear it; it starts false.
        /// </summary>
        public bool isCalculating = false;

        /// <summary>
        /// Written only through SetFont in this code, which keeps the name non-empty and the size
        /// non-negative.
        /// </summary>
        private string fontName;

        private int fontSize;

        private bool stateFlag2;

        /// <summary>
        /// Public string with no initializer, so it is null until assigned.
        /// </summary>
        public string Functions;

        private IContainer components;

        private ImageList imageList;

        private Bar toolBar;

        private BarDockControl barDockControlTop;

        private BarDockControl barDockControlBottom;

        private BarDockControl barDockControlLeft;

        private BarDockControl barDockControlRight;

        private FormulaBar formulaBar;

        private BarButtonItem barButtonItem1;

        private BarButtonItem barButtonItem2;

        private BarButtonItem barButtonItem3;

        private BarButtonItem barButtonItem4;

        private BarButtonItem barButtonItem5;

        private BarButtonItem barButtonItem6;

        private BarButtonItem barButtonItem7;

        private BarButtonItem barButtonItem8;

        private BarButtonItem barButtonItem9;

        private BarButtonItem barButtonItem10;

        private BarButtonItem barButtonItem11;

        private ToolStripMenuItem toolStripMenuItem1;

        private ContextMenuStrip contextMenuStrip1;

        private ToolStripMenuItem toolStripMenuItem2;

        private ToolStripMenuItem toolStripMenuItem3;

        private ToolStripMenuItem toolStripMenuItem4;

        private ToolStripMenuItem toolStripMenuItem5;

        private ToolStripMenuItem toolStripMenuItem6;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripMenuItem toolStripMenuItem7;

        private ToolStripMenuItem toolStripMenuItem8;

        private ToolStripMenuItem toolStripMenuItem9;

        private ToolStripSeparator toolStripSeparator2;

        private ToolStripSeparator toolStripSeparator3;

        private ToolStripMenuItem toolStripMenuItem10;

        private ToolStripMenuItem toolStripMenuItem11;

        private ToolStripSeparator toolStripSeparator4;

        private BarButtonItem barButtonItem12;

        private BarButtonItem barButtonItem13;

        private BarButtonItem barButtonItem14;

        private ToolStripMenuItem toolStripMenuItem12;

        private ToolStripMenuItem toolStripMenuItem13;

        private ToolStripSeparator toolStripSeparator5;

        private ToolStripMenuItem toolStripMenuItem14;

        private ToolStripMenuItem toolStripMenuItem15;

        private BarButtonItem barButtonItem15;

        private ToolStripMenuItem toolStripMenuItem16;

        private BarButtonItem barButtonItem16;

        private BarButtonItem barButtonItem17;

        private BarButtonItem barButtonItem18;

        private BarButtonItem barButtonItem19;

        private ToolStripMenuItem toolStripMenuItem17;

        private ToolStripMenuItem toolStripMenuItem18;

        private ToolStripMenuItem toolStripMenuItem19;

        private BarSubItem barSubItem1;

        private BarButtonItem barButtonItem20;

        private BarButtonItem barButtonItem21;

        private BarButtonItem barButtonItem22;

        private ToolStripMenuItem toolStripMenuItem20;

        private ToolStripMenuItem toolStripMenuItem21;

        private ToolStripMenuItem toolStripMenuItem22;

        private ContextMenuStrip contextMenuStrip2;

        private BarEditItem barEditItem1;

        private RepositoryItemImageComboBox repositoryItemImageComboBox1;

        private BarButtonItem barButtonItem23;

        private BarButtonItem barButtonItem24;

        private ToolStripMenuItem toolStripMenuItem23;

        private ToolStripMenuItem toolStripMenuItem24;

        private ToolStripMenuItem toolStripMenuItem25;

        private ToolStripMenuItem toolStripMenuItem26;

        private ToolStripMenuItem toolStripMenuItem27;

        private ToolStripMenuItem toolStripMenuItem28;

        private ToolStripMenuItem toolStripMenuItem29;

        private ToolStripMenuItem toolStripMenuItem30;

        private ToolStripMenuItem toolStripMenuItem31;

        private ToolStripMenuItem toolStripMenuItem32;

        private ToolStripMenuItem toolStripMenuItem33;

        /// <summary>
        /// Public so an owning form can enable, hide or wire this item directly.
        /// </summary>
        public BarButtonItem mnuEditInExcel;

        private ToolStripMenuItem toolStripMenuItem34;

        private ToolStripMenuItem toolStripMenuItem35;

        private BarLinkContainerItem barLinkContainerItem1;

        private BarButtonItem barButtonItem25;

        private BarButtonItem barButtonItem26;

        /// <summary>
        /// Public, like the undo and redo items below, so an owner can change their state from
        /// outside the control.
        /// </summary>
        public BarButtonItem menuClose;

        public BarButtonItem mnuUndo;

        public BarButtonItem mnuRedo;

        public ToolStripMenuItem menuUndo;

        public ToolStripMenuItem menuRedo;

        /// <summary>
        /// The function panel is public, but the text panel stays private and is reached only
        /// through StatusText.
        /// </summary>
        public StatusStrip statusBar;

        public ToolStripStatusLabel statusBarFunctionPanel;

        private ToolStripStatusLabel statusBarTextPanel;

        /// <summary>
        /// Not created here, so it is null until assigned.
        /// </summary>
        private List<int> indexList;

        private int trackedValue;

        /// <summary>
        /// Nullable, so null means no width is stored, as distinct from a stored width of 0.
        /// </summary>
        public float? RestoreWidth;

        private bool stateFlag3;

        private ContextMenuStrip contextMenuStrip3;

        private ToolStripMenuItem toolStripMenuItem36;

        private ToolStripMenuItem toolStripMenuItem37;

        private ToolStripMenuItem toolStripMenuItem38;

        /// <summary>
        /// Returned by the wview property as the same instance, so callers act on the live view
        /// rather than on a copy.
        /// </summary>
        private WorkbookView workbookView;

        private EventHandler eventHandler1;

        private ToolStripSeparator toolStripSeparator6;

        private ToolStripMenuItem toolStripMenuItem39;

        private ToolStripMenuItem toolStripMenuItem40;

        private ToolStripMenuItem toolStripMenuItem41;

        private ToolStripMenuItem toolStripMenuItem42;

        /// <summary>
        /// Public and writable; it starts false.
        /// </summary>
        public bool FormatChangeMode = false;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;

        public DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tbSeries;

        public PopupMenu popupMenu1;

        public BarCheckItem uxShowInData;

        public BarCheckItem uxShowOnChart;

        public BarEditItem uxDataFormat;

        public RepositoryItemPopupContainerEdit reDataFormat;

        public DevExpress.XtraBars.Ribbon.RibbonMiniToolbar tbBars;

        private PopupContainerControl popupContainerControl;

        public Wizard2004.TaskPane.ucDataFormat ucDataFormat;

        public RepositoryItemPopupContainerEdit reFormat;

        private RepositoryItemCheckEdit repositoryItemCheckEdit1;

        public BarCheckItem uxShowAsNetLine;

        public BarCheckItem uxShowAsBar;

        public BarCheckItem uxShowAsLine;

        private BarButtonGroup barButtonGroup1;

        public BarCheckItem uxPlotOn2YAxis;

        public BarCheckItem uxShowAsCAGR;

        public BarCheckItem uxIsPlaceholderBar;

        public BarCheckItem uxIsTotalCascadeBar;

        public BarStaticItem uxPH1;

        public BarCheckItem uxIncludeInSort;

        public BarCheckItem uxShowBarLabel;

        public BarEditItem uxShowBarLabel2;

        public RepositoryItemCheckEdit uxreShowBarLabel2;

        private BarButtonItem barButtonItem27;

        private BarButtonItem barButtonItem28;

        private BarButtonItem barButtonItem29;

        private BarButtonItem barButtonItem30;

        private BarButtonItem barButtonItem31;

        private BarButtonItem barButtonItem32;

        private BarButtonItem barButtonItem33;

        private BarButtonItem barButtonItem34;

        private BarButtonItem barButtonItem35;

        private BarSubItem barSubItem2;

        private BarButtonItem barButtonItem36;

        private BarButtonItem barButtonItem37;

        private BarButtonItem barButtonItem38;

        private BarButtonGroup barButtonGroup3;

        private BarCheckItem barCheckItem1;

        private BarCheckItem barCheckItem2;

        private PopupMenu popupMenu3;

        private BarStaticItem barStaticItem1;

        private BarStaticItem barStaticItem2;

        public BarCheckItem uxBarWidths;

        public BarCheckItem uxSerie100Percent;

        public BarEditItem uxTotalLabelText;

        public RepositoryItemTextEdit reTotalLabelText;

        public BarCheckItem uxIsOutlier;

        public BarCheckItem uxInNormativeBand;

        public BarCheckItem uxShowLine;

        public BarCheckItem uxShowRegressionLine;

        public BarCheckItem uxShowRegressionLabels;

        private BarAndDockingController barAndDockingController;

        public BarManager barManager;

        private ToolStripMenuItem toolStripMenuItem43;

        public PopupMenu popupMenu2;

        private ToolStripMenuItem toolStripMenuItem44;

        private ToolStripMenuItem toolStripMenuItem45;

        private BarSubItem barSubItem3;

        private BarSubItem barSubItem4;

        private BarButtonItem barButtonItem39;

        private ToolStripMenuItem toolStripMenuItem46;

        private BarButtonItem barButtonItem40;

        private BarButtonItem barButtonItem41;

        private BarStaticItem barStaticItem3;

        private ToolStripMenuItem toolStripMenuItem47;

        private ToolStripMenuItem toolStripMenuItem48;

        private BarCheckItem barCheckItem3;

        public BarButtonItem mnuTransposeDataOnly;

        public BarCheckItem mnuTransposePartially;

        public BarButtonItem mnuTransposeChart;

        private BarButtonGroup barButtonGroup4;

        public BarButtonGroup barButtonGroup2;

        public ToolStripMenuItem menuSeriesShowInData;

        public ToolStripMenuItem menuBarShowInData;

        public ToolStripMenuItem menuSeriesShowAsNetLine;

        public ToolStripMenuItem menuSeriesShowAsBar;

        public ToolStripMenuItem menuSeriesShowAsLine;

        public ToolStripMenuItem menuSeriesShowOn2Y;

        public ToolStripMenuItem menuSeriesShowOnChart;

        public ToolStripMenuItem menuSeriesShowRegressionLine;

        public ToolStripMenuItem menuSeriesShowRegressionLabels;

        public ToolStripMenuItem menuSeriesShowLine;

        public ToolStripMenuItem menuSeriesIsOutlier;

        public ToolStripMenuItem menuBarShowAsPlaceholder;

        public ToolStripMenuItem menuBarShowAsTotalCascade;

        public ToolStripMenuItem menuShowBarLabel;

        public ToolStripMenuItem menuIncludeBarInSort;

        public ToolStripMenuItem menuBarShowOnChart;

        public ToolStripMenuItem menuBarShowAsCAGR;

        /// <summary>
        /// Public like the other menu items, so outside code can reach it.
        /// </summary>
        public BarButtonItem itemtodelete1;

        public BarButtonItem itemtodelete2;

        private bool stateFlag5;

        public BarCheckItem uxShowBarOnChart;

        public BarCheckItem uxShowBarAsData;

        public ToolStripMenuItem menuIncludeSeriesInNormativeBand;

        public ToolStripMenuItem menuSetAsBarWidth;

        public ToolStripMenuItem menuSetAs100;

        /// <summary>
        /// The label is the only store for this text, so setting the label directly also changes
        /// what this getter returns.
        /// </summary>
        public string StatusText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return statusBarTextPanel.Text;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The text is assigned first so that the check below tests what the label now
                // holds.
                statusBarTextPanel.Text = value;

                // Null and empty text both remove the icon. For example, setting "" clears the
                // image, while any non-empty message brings back the error icon.
                if (string.IsNullOrEmpty(statusBarTextPanel.Text))
                {
                    statusBarTextPanel.Image = null;
                }
                else
                {
                    // Makes a new Bitmap from the error icon's handle on each non-empty
                    // assignment, so the icon always goes with the text and never appears without
                    // it.
                    statusBarTextPanel.Image = Bitmap.FromHicon(IMGResources.Error.Handle);
                }
            }
        }

        /// <summary>
        /// Read-only access to the hosted WorkbookView for code outside the control.
        /// </summary>
        public WorkbookView wview
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return workbookView;
            }
        }

        /// <summary>
        /// Lets callers read the edit-mode state without being able to change it.
        /// </summary>
        public bool IsInCellEditMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isInCellEditMode;
            }
        }

        /// <summary>
        /// Validates before storing, so fontName and fontSize either change together or keep their
        /// old values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFont(string name, int size)
        {
            // A size of 0 passes because only negative sizes are rejected. For example,
            // SetFont("Arial", 10) stores both values, while SetFont("", 10) or SetFont("Arial",
            // -1) returns and leaves both fields unchanged.
            if (string.IsNullOrEmpty(name) || size < 0)
            {
                return;
            }
            fontName = name;
            fontSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs e)
        {
            // Runs the base painting first, so Paint handlers attached to the control still fire
            // before the focus call.
            base.OnPaint(e);
            // Runs on every repaint, not once, so whatever SetFocus does is repeated each time the
            // control is redrawn.
            SetFocus();
        }
    }
}
