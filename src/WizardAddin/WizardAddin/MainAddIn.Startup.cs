using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using SecurityLibrary;
using SYROREL.Utils;
using SYROREL.Utils.Debugging;
using Wizard2004;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Excel = Microsoft.Office.Interop.Excel;
using Win32 = Wizard2004.Win32;

namespace WizardAddin
{
	public sealed partial class MainAddIn
	{
		internal PowerPoint.Application Application;

		public PowerPoint.Application ap;
		public WizardRibbon wizRibbon;
		public ChartEditor chartEditor;
		public System.Windows.Forms.Timer ChartEditorTimer;
		private System.Windows.Forms.Timer ExcelServerTimer;
		public TextBox txtCtl;
		private AddInUtilities CommunicationObject;
		private static Excel.Application apEx;

		private Dictionary<string, CustomTaskPane> taskPanes = new Dictionary<string, CustomTaskPane>();
		private Dictionary<TaskPaneEnum, TaskPaneLocation> taskPanesLocations = new Dictionary<TaskPaneEnum, TaskPaneLocation>();
		private CustomTaskPane dataEditorPane;

		private Win32.Win32WndProc newMdiclassWndProc;
		private Win32.Win32WndProc newSlideWindowclassWndProc;
		private Win32.Win32WndProc newTaskPaneClassWndProc;
		private Win32.TRACKMOUSEEVENT tme;
		private Cursor cur;
		private PowerPoint.Slide currentSlide;

		public bool StartupFinished;
		public bool inInserExcelChartMode;
		public bool creatingchart;
		public bool slidechanging;
		public bool selectionchanging;
		private bool openingInProgress;
		public int excelServerMode;
		private bool fInExcelTimer;
		private bool fTestingExcel;
		public bool OutdatedChartMode;
		public bool IsNewGantt;
		public MsoTriState PriravioChartSelected = MsoTriState.msoFalse;
		public MsoTriState UngroupedPriravioChartSelected = MsoTriState.msoFalse;

		/// <summary>
		/// Runs after CreateRibbonExtensibilityObject, so the ribbon exists: the logger comes first,
		/// then the saved layout, the chart editor with its timer, the UI culture, the licence check
		/// that decides the ribbon, and the host events.
		/// </summary>
		private void CydafenAddIn_Startup(object sender, EventArgs e)
		{
			ap = Application;

			txtCtl = new TextBox();
			// Creating the control gives it a handle on the UI thread, for BeginInvoke.
			txtCtl.CreateControl();

			if (String.IsNullOrEmpty(Settings.LoadingLocation))
				Settings.LoadingLocation = AddInLoadingLocation;

			StartLogger();
			Logger.LogTitleInfo("MG PowerPoint Add In Started", DateTime.Now.ToString());

			LoadLayoutM6();

			ChartEditorTimer = new System.Windows.Forms.Timer();
			ChartEditorTimer.Interval = 500;
			chartEditor = new ChartEditor(ap, ChartEditorTimer, wizRibbon);
			wizRibbon.ppt = ap;

			ExcelServerTimer = new System.Windows.Forms.Timer();
			ExcelServerTimer.Interval = 500;
			ExcelServerTimer.Tick += ExcelServerTimer_Tick;
			ExcelServerTimer.Start();

			Logger.LogInfo("MS PowerPoint Version", ap.Version + "." + ap.Build + " [" + (Environment.Is64BitProcess ? "64-bit" : "32-bit") + "]");
			Logger.LogInfo("OS Version", Environment.OSVersion.VersionString + " [" + (Environment.Is64BitOperatingSystem ? "64-bit OS" : "32-bit OS") + "]");
			Logger.LogInfo(".Net Version", Helper.GetDotNetVersion());
			Logger.LogInfo("Priravio Graphics Version", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());

			SetPriravioUICulture();
			Logger.LogInfo("Application LanguageID", Thread.CurrentThread.CurrentUICulture.LCID.ToString());

			Security secur = new Security();
			wizRibbon.passSecurityCheck = secur.CheckLicense(false, false);
			Logger.LogInfo("Security Check", wizRibbon.passSecurityCheck ? "Passed" : "Failed");
			if (secur.JustActivated)
			{
				UpdatesManager.CheckNewerVersion(true);
			}

			ap.PresentationBeforeSave += ap_PresentationBeforeSave;
			ap.PresentationPrint += ap_PresentationPrint;
			ap.PresentationClose += ap_PresentationClose;
			ap.AfterPresentationOpen += ap_AfterPresentationOpen;
			ap.SlideSelectionChanged += ap_SlideSelectionChanged;
			ap.WindowSelectionChange += ap_SelectionChanged;
			ap.WindowActivate += ap_windowActivate;

			StartupFinished = true;
		}

		/// <summary>
		/// Undoes the start: the host events go first, so none arrives while the timers stop, the
		/// window hooks are removed and the layout is saved; the log is closed last.
		/// </summary>
		private void CydafenAddIn_Shutdown(object sender, EventArgs e)
		{
			StartupFinished = false;
			ap.PresentationBeforeSave -= ap_PresentationBeforeSave;
			ap.PresentationPrint -= ap_PresentationPrint;
			ap.PresentationClose -= ap_PresentationClose;
			ap.AfterPresentationOpen -= ap_AfterPresentationOpen;
			ap.SlideSelectionChanged -= ap_SlideSelectionChanged;
			ap.WindowSelectionChange -= ap_SelectionChanged;
			ap.WindowActivate -= ap_windowActivate;

			ExcelServerTimer.Stop();
			ChartEditorTimer.Stop();
			SubclassSlideWindowClass(IntPtr.Zero);
			SubclassMdiClass(IntPtr.Zero);

			SaveLayoutM6();
			Logger.LogTitleInfo("MG PowerPoint Add In Closed", DateTime.Now.ToString());
			Logger.CloseDiagnostics();
			txtCtl.Dispose();
		}
	}
}
