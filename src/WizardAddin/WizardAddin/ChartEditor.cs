/*
 * Hosts the chart editing window over a PowerPoint slide and moves chart data between slide shapes
 * and live chart objects. Each entry point reads the chart XML and Excel link data from a shape's
 * tags or alternative text, builds a chart through InitChart, and then either shows it in a form
 * laid over the slide or changes it and saves it at once. Saving goes through SavePriravioChart,
 * which replaces the old shape with a picture or a grouped drawing and writes the encrypted XML
 * back into chunked tags and, optionally, the alternative text. The fields ParentShape,
 * ChartShape, ParentWindow, stringChartData and byteChartData hold the current chart between
 * calls, and CleanChartEditor resets them. A polling timer keeps the form aligned with the shape;
 * when the shape's proportions change, it saves only the data and reopens the editor.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Wizard2004;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using SYROREL.Utils.Debugging;
using System.Collections;
using System.Globalization;
using System.ComponentModel;
using SYROREL.Utils;
using System.Collections.Generic;
using System.Threading;
using SecurityLibrary;
using System.Reflection;
using Microsoft.Win32;
using Registry = Microsoft.Win32.Registry;
using RegistryKey = Microsoft.Win32.RegistryKey;
using DebugControl = SYROREL.Utils.Debugging.DebugControl;
using PriravioChart = Wizard2004.MekkoChart;
using ChartFactory ;
using NewGantt ;

namespace WizardAddin
{
      /// <summary>
      /// One instance serves one PowerPoint application and edits one chart at a time. The current
      /// shape, window, form and data live in instance fields and in the static Session and
      /// SessionUI state, so starting a second operation replaces the first one's references.
      /// </summary>
      public class ChartEditor
      {
            /// <summary>
            /// Signature of a step that copies a chosen set of settings from one loaded chart to
            /// another. CopyChartProperties runs it once per target shape, and CopyScale is the
            /// step used by the CopyScale overload taking shapes.
            /// </summary>
            public delegate void CopyChartPropertiesDelegate(IChartPolicy from, IChartPolicy to);
            /// <summary>
            /// Matches RunWorkerCompleted, so bwrk_RunWorkerCompleted can marshal that call onto
            /// the form's thread with Control.Invoke.
            /// </summary>
            public delegate void RunWorkerCompletedDelegate(object sender, RunWorkerCompletedEventArgs e);

            #region variables

            /// <summary>
            /// Largest number of characters that SaveChartDataToTags writes into a single
            /// PriravioXML tag. Longer payloads are split across numbered tags.
            /// </summary>
            static int CHUNK_SIZE = 1024 * 256;
            /// <summary>
            /// Presentation tag names. GetPresentationBackgroundColor,
            /// GetPresentationBackgroundIntensity and GetPresentationOffice look them up in the
            /// active presentation's tags.
            /// </summary>
            private const string PRES_BACKGROUND_COLOR = "BackgroundColor" ;
            private const string PRES_BACKGROUND_INTENSITY = "BackgroundIntensity";
            private const string PRES_OFFICE = "Office" ;
            /// <summary>
            /// The only two results GetPresentationBackgroundIntensity returns. Any tag value other
            /// than DARK, in any letter case, gives LIGHT.
            /// </summary>
            private const string PRES_INTENSITY_LIGHT = "LIGHT" ;
            private const string PRES_INTENSITY_DARK = "DARK";
            /// <summary>
            /// Background color passed to InitChart unless the presentation's BackgroundColor tag
            /// reads exactly 0. GetChart2 always passes this value.
            /// </summary>
            private const int PRES_BACKGROUND_COLOR_DEFAULT = 16777215;
            /// <summary>
            /// Paper size argument given to every InitChart, to StartMekko and to
            /// InitNewChartInfoFromPPT.
            /// </summary>
            private const string PRES_PAPERSIZE_LETTER = "LETTER" ;
            /// <summary>
            /// Marker in a shape's alternative text after which the chart XML begins.
            /// getChartDataFromShape takes everything that follows its first occurrence.
            /// </summary>
            private const string PRIRAVIO_START_STRING_FOR_ALT_TEXT = "mkko__";
            /// <summary>
            /// Marker in the alternative text that starts the eight Excel link values joined by ~~.
            /// It is written before the chart marker, so the Excel block ends where that marker
            /// begins.
            /// </summary>
            public const string PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT = "mkkoexcel__";
            public const string PRIRAVIO_EXCEL_CREATED = "CreatedInExcel";

            /// <summary>
            /// The open editing form, or null when no editor is open. IsFormOpened also treats a
            /// disposed form as closed.
            /// </summary>
            private IChartForm chartForm;
            private Microsoft.Office.Interop.PowerPoint.Application ap;
            /// <summary>
            /// Set by beforeSavePriravioChart when the chart is to be saved as native PowerPoint
            /// shapes. A non-null value, together with the powerpoint output format, makes
            /// SavePriravioChart take the grouped-shape path, and that path then clears it.
            /// </summary>
            private PowerPointWizardDrawing ppDrawing = null;
            /// <summary>
            /// Shape that CleanEditorAndSelectShape selected itself. IsSelectShapeCalled consumes
            /// it once.
            /// </summary>
            public Microsoft.Office.Interop.PowerPoint.Shape ShapeSelected = null;
            /// <summary>
            /// Shape on the slide that holds the chart's tags. SavePriravioChart replaces it with
            /// the newly created shape, so callers read it back after a save.
            /// </summary>
            public Microsoft.Office.Interop.PowerPoint.Shape ParentShape = null;
            public Microsoft.Office.Interop.PowerPoint.Slide ParentSlide = null;
            /// <summary>
            /// Chart XML as text, with its UTF-8 bytes below. An empty string marks a new chart
            /// that has no XML yet.
            /// </summary>
            private string stringChartData = null;
            private byte[] byteChartData = null;
            /// <summary>
            /// Excel link data read from the opened shape and passed into InitChart. The data-only
            /// save path also stores the chart's new link data here.
            /// </summary>
            private ExcelData exData = null;
            /// <summary>
            /// Timer supplied by the caller. Its Tick runs resizeTimer_Tick, which polls whether
            /// the form still matches the shape.
            /// </summary>
            private System.Windows.Forms.Timer resizeTimer = null;
            /// <summary>
            /// True only while a resize-driven save runs. SavePriravioChart then keeps the XML in
            /// memory instead of rewriting the shape, and beforeSavePriravioChart skips grouped
            /// drawing.
            /// </summary>
            private bool saveDataOnly = false;
            private WizardRibbon wizRibbon;
            /// <summary>
            /// Screen position and size of the form, captured by beforeSavePriravioChart.
            /// ShowSaveProgress uses them to centre its progress window.
            /// </summary>
            private Wizard2004.Win32.POINT chartFormPosition = new Wizard2004.Win32.POINT();
            private SizeF chartFormSize = new SizeF(0, 0);
            /// <summary>
            /// Flag exposed to the ribbon. Every close, delete, cut, copy and ungroup path resets
            /// it to false before the ribbon is refreshed.
            /// </summary>
            private bool hideTabDrawingToolsFormat;
            /// <summary>
            /// Thread DPI awareness context that was in effect before OpenChart switched the thread
            /// to the PowerPoint window's context. SavePriravioChart switches back whenever this
            /// holds anything other than the unaware value.
            /// </summary>
            private Wizard2004.Win32.DPI_AWARENESS_CONTEXT currentThreadDPIAwarenessContext = Wizard2004.Win32.DPI_AWARENESS_CONTEXT.DPI_AWARENESS_CONTEXT_UNAWARE;
            /// <summary>
            /// Worker that builds the chart while the form is being created. It exists only between
            /// RunWorkerAsync and bwrk_RunWorkerCompleted.
            /// </summary>
            private BackgroundWorker bwrk = null;
            /// <summary>
            /// Options from the latest OpenChart call. CompleteChartLoading applies them later,
            /// possibly after the worker has finished.
            /// </summary>
            bool _openChartDataEditor = false;
            bool _openFormatChart = false;
            /// <summary>
            /// Window class, compared in upper case by WindowEnumProc, of the child window the form
            /// is parented to when that window overlaps the shape.
            /// </summary>
            private string SubClassedWindowClassName = "PANECLASSDC";
            #endregion variables

            #region Properties
            public IChartForm ChartForm
            {
                  get { return chartForm; }
                  set { chartForm = value; }
            }

            /// <summary>
            /// Builds a version from the application's Version and Build strings; for example
            /// "16.0" and "8326" give 16.0.8326, with Major 16 and Build 8326. If either string
            /// cannot be read or parsed, the result is 14.0.0.
            /// </summary>
            public System.Version PPTVersion
            {
                  get
                  {
                        try
                        {
                              return new System.Version(string.Format("{0}.{1}", ap.Version, ap.Build));
                        }
                        catch
                        {
                        }
                        return new System.Version(14, 0, 0);
                  }
            }

            /// <summary>
            /// Captured AutoSave state. Null means nothing has been captured, which lets OpenChart
            /// capture only once and SavePriravioChart restore only once.
            /// </summary>
            private bool? currentAutoSaveOn { get; set; }
            private Microsoft.Office.Interop.PowerPoint.Presentation currentPresentation { get; set; }
            /// <summary>
            /// Reads and writes the presentation's AutoSaveOn property by name through
            /// SYROREL.Utils.Helper instead of a typed member. A null result, or text that does not
            /// parse as a bool, reads as false.
            /// </summary>
            public bool AutoSaveOn
            {
                  get
                  {
                        // The presentation is cached after first use. OpenChart sets it explicitly
                        // before capturing, and SavePriravioChart clears it after restoring.
                        if (currentPresentation == null)
                              currentPresentation = ap.ActivePresentation;
                        object currentValue = SYROREL.Utils.Helper.GetProperty(currentPresentation, "AutoSaveOn");
                        if (currentValue != null)
                        {
                              bool boolValue = false;
                              if (bool.TryParse(currentValue.ToString(), out boolValue))
                                    return boolValue;
                        }
                        return false;
                  }
                  set
                  {
                        if (currentPresentation == null)
                              currentPresentation = ap.ActivePresentation;
                        SYROREL.Utils.Helper.SetProperty(currentPresentation, "AutoSaveOn", value);
                  }
            }

            public Microsoft.Office.Interop.PowerPoint.Shape ChartShape { get; set; }
            public DocumentWindow ParentWindow { get; set; }
            public System.Windows.Forms.Form PriravioForm { get { return chartForm as Form; } }
            public bool HideTabDrawingToolsFormat { get { return hideTabDrawingToolsFormat; } set { hideTabDrawingToolsFormat = value; } }
            #endregion Properties

            /// <summary>
            /// Initializes the session UI and keeps the application, timer and ribbon.
            /// resizeTimer_Tick is subscribed only here, so this one timer serves every chart this
            /// instance opens.
            /// </summary>
            public ChartEditor(Microsoft.Office.Interop.PowerPoint.Application ap, System.Windows.Forms.Timer t, WizardRibbon wizRibbon)
            {
                  SessionUI.Initialize();

                  this.ap = ap;
                  resizeTimer = t;
                  this.wizRibbon = wizRibbon;
                  resizeTimer.Tick += new EventHandler(resizeTimer_Tick);
            }

            /// <summary>
            /// The editor counts as open only while the form reference exists and the form is not
            /// disposed. CleanChartEditor drops the reference.
            /// </summary>
            public bool IsFormOpened()
            {
                  return (chartForm != null) && !(chartForm.IsDisposed);
            }

            /// <summary>
            /// Starts polling only when a form is open, so no tick runs against a missing form.
            /// </summary>
            public void StartResizeTimer()
            {
                  if (resizeTimer != null && IsFormOpened())
                        resizeTimer.Start();
            }

            public void StopResizeTimer()
            {
                  if (resizeTimer != null)
                        resizeTimer.Stop();
            }

            /// <summary>
            /// Returns true exactly once for the shape CleanEditorAndSelectShape selected, and
            /// clears that marker. The comparison is by reference on the COM shape wrapper.
            /// </summary>
            public bool IsSelectShapeCalled(Microsoft.Office.Interop.PowerPoint.Shape sh)
            {
                  if (ShapeSelected == sh)
                  {
                        ShapeSelected = null;
                        return true;
                  }
                  return false;

            }

            /// <summary>
            /// Looks up the named shape on the slide shown in the active window and opens it
            /// without the data editor, without the format pane and without waiting. A missing name
            /// throws inside the try, which logs and returns false.
            /// </summary>
            public bool OpenChart(string shapeName, Microsoft.Office.Interop.PowerPoint.Application ap)
            {
                  try
                  {
                        Slide sl = ap.ActiveWindow.View.Slide as Slide;
                        Microsoft.Office.Interop.PowerPoint.Shape shape = sl.Shapes[shapeName];
                        return OpenChart(shape, sl, false, false, false);
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Open Chart by shape name", ex);
                        return false;
                  }
            }

            /// <summary>
            /// Copies the theme's minor Latin and East Asian font names into the settings, and
            /// falls back to the major font for each name that comes back empty. Any failure, such
            /// as a parent that is not a Slide, is swallowed and leaves the settings partly or
            /// wholly unchanged.
            /// </summary>
            private void GetPPTFonts(Microsoft.Office.Interop.PowerPoint.Shape sh)
            {
                  try
                  {
                        ThemeFontScheme fsMinor = (sh.Parent as Slide).Design.SlideMaster.Theme.ThemeFontScheme;

                        ThemeFonts themeFonts = fsMinor.MinorFont;
                        ThemeFont themeFont = themeFonts.Item(MsoFontLanguageIndex.msoThemeLatin);

                        Settings.Current.SystemLatinFont = themeFont.Name;
                        themeFont = themeFonts.Item(MsoFontLanguageIndex.msoThemeEastAsian);
                        Settings.Current.SystemAsianFont = themeFont.Name;

                        themeFonts = fsMinor.MajorFont;

                        if (string.IsNullOrEmpty(Settings.Current.SystemLatinFont))
                        {
                              themeFont = themeFonts.Item(MsoFontLanguageIndex.msoThemeLatin);
                              Settings.Current.SystemLatinFont = themeFont.Name;

                        }

                        if (string.IsNullOrEmpty(Settings.Current.SystemAsianFont))
                        {
                              themeFont = themeFonts.Item(MsoFontLanguageIndex.msoThemeEastAsian);
                              Settings.Current.SystemAsianFont = themeFont.Name;

                        }

                  }

                  catch { }


            }
            /// <summary>
            /// Reads the chart XML and Excel data from the shape, records it as the current parent
            /// shape, slide and window, closes the task panes and then calls the three-flag
            /// OpenChart. Any failure logs, resets the editor and returns false.
            /// </summary>
            public bool OpenChart(Microsoft.Office.Interop.PowerPoint.Shape sh, Slide sl, bool openChartDataEditor, bool OpenFormatChart, bool WaitTillCompleted)
            {
                  try
                  {
                        stringChartData = getChartDataFromShape(sh);
                        exData = getExcelDataFromShape(sh);
                        // An empty XML string gives an empty byte array, which the three-flag
                        // OpenChart treats as a new chart and loads synchronously.
                        byteChartData = Encoding.UTF8.GetBytes(stringChartData);

                        sh.Tags.Add("Priravio", sh.Tags["Priravio"]);	//fake, no data needed, but to make sure it will be restored
                        // ChartShape is the chart member inside a group when the tags name one,
                        // otherwise the shape itself. Sizes, fonts and drawing are later taken
                        // from it.
                        ChartShape = GetChartShape(sh);
                        ParentShape = sh;
                        ParentSlide = sl;
                        ParentWindow = ap.ActiveWindow;
                        Globals.MainAddIn.CloseAllTaskPanes(ParentWindow, true);

                        return OpenChart(openChartDataEditor, OpenFormatChart, WaitTillCompleted);
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Open Chart Editor", ex);
                        CleanChartEditor();
                        return false;
                  }
            }

            /// <summary>
            /// Creates one chart form and closes it straight away, before any chart is opened.
            /// </summary>
            public void PreloadForm()
            {
                  chartForm = new ChartFormBBS(false);
                  chartForm.Close();
            }

            /// <summary>
            /// Decides the office value for a chart. An empty Office attribute, or empty XML, is
            /// replaced by the presentation's Office tag, or by Settings.Current.DefaultOffice if
            /// that tag is empty too. A missing attribute or a missing PriravioChart element leaves
            /// null.
            /// </summary>
            private string GetChartOffice()
            {
                  string presOff = GetPresentationOffice();

                  string chartOff = null;
                  // A new chart has no XML yet: its office is the presentation's or the default one.
                  if (stringChartData == "")
                        chartOff = "";
                  else
                  using (System.IO.StringReader reader = new System.IO.StringReader(stringChartData))
                  {
                        // Reads forward only as far as the first PriravioChart element, so the
                        // rest of a large chart XML is never parsed.
                        using (XmlReader xmlReader = XmlReader.Create(reader))
                        {
                              while (xmlReader.Read())
                              {
                                    if (xmlReader.NodeType == XmlNodeType.Element)
                                    {
                                          if (xmlReader.Name == "PriravioChart")
                                          {
                                                chartOff = xmlReader.GetAttribute(PRES_OFFICE);
                                                string presType = xmlReader.GetAttribute("PresentationType");
                                                break;
                                          }

                                    }
                              }
                        }
                  }
                  // For example, an empty attribute with presentation tag "PC" gives "PC", and an
                  // empty attribute with an empty tag gives the default office.
                  if (chartOff == "")
                  {
                        if (presOff == "")
                        {
                              chartOff = Settings.Current.DefaultOffice;
                        }
                        else
                        {
                              chartOff = presOff;
                        }
                  }
                  return chartOff;
            }

            /// <summary>
            /// Handles the form's request to show the data editor pane. It returns the sheet
            /// control that the add-in pane provides for the given mode.
            /// </summary>
            private Wizard2004.ISheetControl OpenDataEditorPanel(int mode)
            {
                  return Globals.MainAddIn.ShowDataEditorPane(mode);
            }
            private void CloseDataEditorAndLabelManager()
            {
                  Globals.MainAddIn.CloseDataEditorPane();
            }
            /// <summary>
            /// Reads the active presentation's PriravioFormats tag on every access. An empty value
            /// means the presentation has no such tag.
            /// </summary>
            protected string PriravioFormatsTag
            {
                  get
                  {
                        return ap.ActivePresentation.Tags["PriravioFormats"];
                  }
            }

            /// <summary>
            /// Builds the chart from stringChartData and byteChartData, which callers must fill
            /// first, then creates the form, wires its events, parents it into PowerPoint's window
            /// over ParentShape and sizes it. When waiting is requested or the data is empty, the
            /// chart is built on this thread. Otherwise a BackgroundWorker builds it while the form
            /// is created, and a lock handshake on the InitChart lets whichever side finishes last
            /// run CompleteChartLoading.
            /// </summary>
            public bool OpenChart(bool openChartDataEditor, bool openFormatChart, bool waitTillCompleted = true)
            {
                  // Stored for CompleteChartLoading, which may run later from the worker's
                  // completion.
                  _openChartDataEditor = openChartDataEditor;
                  _openFormatChart = openFormatChart;
                  try
                  {
                        // Only the first 200 characters are searched for the chart type, so a
                        // ChartType attribute beyond that point is not seen. Shorter XML is
                        // searched in full.
                        int searchLength = Math.Min(200, stringChartData.Length);
                        if ((stringChartData.IndexOf("ChartType=\"29\"", 0, searchLength) != -1) ||         //Old gantt no longer supported.
                              (stringChartData.IndexOf("ChartType=\"34\"", 0, searchLength) != -1))
                        {
                              Wizard2004.Shell.SysMessage.DisplayWarningMessage(Wizard2004.Resources.Legacy_Gantt_Not_Supported, Wizard2004.WizardResourceManager.String(Wizard2004.Resources.Priravio_Graphics));
                              return false;
                        }

                        // ChartType 35 selects GanttForm instead of ChartFormBBS in both branches
                        // below.
                        bool isNewGantt = stringChartData.IndexOf("ChartType=\"35\"", 0, searchLength) != -1;

                        // Shape size in points, rounded to four decimals, then converted by
                        // Conv.ToHiMetrics into the units InitChart receives.
                        float HHeight = Conv.ToHiMetrics((float)Math.Round(ParentShape.Height, 4));
                        float HWidth = Conv.ToHiMetrics((float)Math.Round(ParentShape.Width, 4));
                        // AutoSave is turned off only on builds that have the property. The value
                        // it had before is captured once, as long as currentAutoSaveOn is unset,
                        // and SavePriravioChart restores it.
                        if (PPTVersion.Major >= 16 && PPTVersion.Build >= 8326)
                        {
                              if (!currentAutoSaveOn.HasValue)
                              {
                                    currentPresentation = ap.ActivePresentation;
                                    currentAutoSaveOn = AutoSaveOn;
                                    AutoSaveOn = false;
                              }
                        }
                        // DPI handling applies only on Windows 10 builds later than 14393 with a
                        // PowerPoint major version above 15.
                        if (System.Environment.OSVersion.Version.Major >= 10 && System.Environment.OSVersion.Version.Build > 14393 &&
                              PPTVersion.Major > 15)
                        {
                              try
                              {
                                    // For major version 16 this is
                                    // Software\Microsoft\Office\16.0\PowerPoint\Options under
                                    // HKEY_CURRENT_USER.
                                    string OptionLocation = string.Format("Software\\Microsoft\\Office\\{0}.0\\PowerPoint\\Options", PPTVersion.Major);
                                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(OptionLocation);
                                    // A missing RenderForMonitorDpi value counts as 1. Only a
                                    // missing Options key, or an explicit value of 0 or less,
                                    // leaves the thread's DPI context alone.
                                    if (rk != null && (int)rk.GetValue("RenderForMonitorDpi", 1) > 0)
                                    {
                                          // The thread's current context is kept so
                                          // SavePriravioChart can switch back. The thread is then
                                          // switched to the document window's context when the two
                                          // differ.
                                          currentThreadDPIAwarenessContext = Wizard2004.Win32.GetThreadDpiAwarenessContext();
                                          Wizard2004.Win32.DPI_AWARENESS_CONTEXT pptWindowDPIContext = Wizard2004.Win32.GetWindowDpiAwarenessContext((IntPtr)ParentWindow.HWND);
                                          if (currentThreadDPIAwarenessContext != pptWindowDPIContext)
                                                Wizard2004.Win32.SetThreadDpiAwarenessContext(pptWindowDPIContext);
                                    }
                              }
                              catch (Exception ex)
                              {
                                    Wizard2004.Shell.Logger.LogError("Setting DPI Context awareness", ex);
                              }
                        }
                        DevExExtender.SetColorScheme("");
                        string chartOff = "";
                        // The office value is read from the chart only when the presentation has
                        // no PriravioFormats tag. Otherwise an empty string is passed.
                        if (string.IsNullOrEmpty(PriravioFormatsTag))
                        {
                              chartOff = GetChartOffice();
                        }
                        // Font settings are taken from the theme of the slide holding ChartShape
                        // before InitChart runs.
                        GetPPTFonts(ChartShape);


                        // The name argument joins the presentation's FullName and TemplateName
                        // with an asterisk between them. The last argument passes the
                        // PriravioFormats tag through unchanged.
                        InitChart initChart = new InitChart(byteChartData, HHeight, HWidth, chartOff,
                                                                    string.Empty, GetPresentationBackgroundColor(),
                                                                    GetPresentationBackgroundIntensity(), PRES_PAPERSIZE_LETTER,
                                                                    ap.Version,
                                                                    (long)ap.ActivePresentation.DefaultLanguageID,
                                                                    ap.ActivePresentation.FullName + "*" + ap.ActivePresentation.TemplateName, exData, Thread.CurrentThread.CurrentUICulture, PriravioFormatsTag);

                        // MainWindow stays null until a new form exists to take its place.
                        SessionUI.MainWindow = null;
                        // Empty data always takes the synchronous path, so a new chart never goes
                        // through the worker.
                        if (waitTillCompleted || byteChartData == null || byteChartData.Length == 0)
                        {
                              // Start runs here on the UI thread. DataCompleted is then set, so
                              // the handshake below sees the data as ready and calls
                              // CompleteChartLoading, unless waitTillCompleted returns first.
                              initChart.Start();
                              initChart.DataCompleted = true;
                              if (isNewGantt)
                              {
                                    chartForm = new NewGantt.WinUI.GanttForm(true);
                              }
                              else
                              {
                                    // The argument is true for a new chart, whose stringChartData
                                    // is empty.
                                    chartForm = new ChartFormBBS(stringChartData == "");
                              }
                              SessionUI.MainWindow = PriravioForm;
                              SessionUI.ChartView.ResizeMode = SessionUI.ResizeMode;
                              SessionUI.ChartView.ShowManualLinkConnectors = SessionUI.ShowManualLinkConnectors;
                              // Exactly one of the two result policies is installed in Session:
                              // the Gantt policy when present, otherwise the chart policy.
                              if (initChart.result.ganttChartPolicy != null)
                                    Session.GanttChartPolicy = initChart.result.ganttChartPolicy;
                              else
                                    Session.ChartPolicy = initChart.result.chartPolicy;
                        }
                        else
                        {
                              SessionUI.MainWindow = null;
                              // The worker runs bwrk_DoWork, which calls InitChart.Start off the
                              // UI thread. Its completion comes back through
                              // bwrk_RunWorkerCompleted.
                              bwrk = new BackgroundWorker();
                              bwrk.DoWork += new DoWorkEventHandler(bwrk_DoWork);
                              bwrk.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwrk_RunWorkerCompleted);
                              bwrk.RunWorkerAsync(initChart);
                              // The form is created on this thread while the worker is still
                              // building the chart.
                              if (isNewGantt)
                              {
                                    chartForm = new NewGantt.WinUI.GanttForm(true);
                              }
                              else
                              {
                                    chartForm = new ChartFormBBS(stringChartData == "");
                              }
                        }

                        // Every event the form raises is routed back into this editor or into the
                        // add-in. A new form is created on every OpenChart, so the subscriptions
                        // are made each time.
                        chartForm.OpenDataEditorPanel += new OpenDataEditorPanelMethod(OpenDataEditorPanel);
                        chartForm.CloseDataEditorandLabelManagerPanels += new CloseDataEditorPanelMethod(CloseDataEditorAndLabelManager);
                        chartForm.MoveToTaskPaneRequest += new EventHandler<MoveToTaskPaneRequestEventArgs>(chartForm_MoveToTaskPaneRequest);
                        chartForm.ThemeApplied += new EventHandler<ThemeAppliedEventArgs>(chartForm_ThemeApplied);
                        chartForm.ShowTaskPane += new EventHandler<ShowTaskPaneEventArgs>(chartForm_ShowTaskPane);
                        chartForm.ResizeBegin += new EventHandler(chartForm_ResizeBegin);
                        chartForm.ResizeEnd += new EventHandler(chartForm_ResizeEnd);
                        chartForm.LoadLayoutM6 += new LoadLayoutM6Method(LoadLayoutM6);
                        chartForm.SaveLayoutM6 += new SaveMenuLayoutMethod(SaveLayoutM6);
                        chartForm.SavePriravioChart += new SavePriravioChartMethod(SavePriravioChart);
                        chartForm.BeforeSavePriravioChart += new BeforeSavePriravioChartMethod(beforeSavePriravioChart);
                        chartForm.StartfullWizard += new StartfullWizardMethod(StartFullWizard);
                        chartForm.SelectPriravioShape += new SelectPriravioShapeMethod(CleanEditorAndSelectShape);
                        chartForm.RefreshPriravioRibbon += new RefreshPriravioRibbonMethod(RefreshPriravioRibbon);
                        chartForm.DeletePriravioShape += new DeletePriravioShapeMethod(DeletePriravioChart);
                        chartForm.CutPriravioShape += new SelectPriravioShapeMethod(CutPriravioChart);
                        chartForm.CopyPriravioShape += new SelectPriravioShapeMethod(CopyPriravioChart);
                        chartForm.UngroupPriravioShape += new SelectPriravioShapeMethod(UngroupPriravioChart);
                        chartForm.UpdatePriravioColors += new UpdatePriravioColorsMethod(UpdatePriravioColors);
                        chartForm.CloseTaskPanes += new Wizard2004.CloseAllTaskPanes(CloseAllTaskPanes);

                        // EnumChildWindows calls WindowEnumProc for each child of the document
                        // window. The first PANECLASSDC window that overlaps the shape becomes the
                        // form's parent.
                        Wizard2004.Win32.WindowEnumDelegate enumDelegate = new Wizard2004.Win32.WindowEnumDelegate(WindowEnumProc);
                        Wizard2004.Win32.EnumChildWindows((IntPtr)ParentWindow.HWND, enumDelegate, 0);

                        // When no child window matched, the document window itself becomes the
                        // parent.
                        if (chartForm.ParentHWND == IntPtr.Zero)
                              chartForm.ParentHWND = (IntPtr)ParentWindow.HWND;

                        chartForm.PPTHWND = (IntPtr)ap.HWND;
                        Globals.MainAddIn.CloseExcelLinkManager();
                        IntPtr hWnd_PriravioParentWnd = chartForm.ParentHWND;
                        // SetParent makes the form a child of PowerPoint's window, so the Location
                        // set below must be in that parent's client coordinates.
                        Wizard2004.Win32.SetParent(chartForm.Handle, hWnd_PriravioParentWnd);
                        chartForm.PPTHWND = (IntPtr)ap.HWND;
                        int left = 0;
                        int top = 0;
                        int width = 0;
                        int height = 0;
                        int controlLeft = 0;
                        int controlTop = 0;
                        int controlWidth = 0;
                        int controlHeight = 0;
                        // getChartFormSize returns the form rectangle in screen pixels and the
                        // chart's rectangle inside the form.
                        getChartFormSize(ref top, ref left, ref width, ref height, ref controlLeft, ref controlTop, ref controlWidth, ref controlHeight);
                        Wizard2004.Win32.POINT parentCoord = new Wizard2004.Win32.POINT();
                        parentCoord.x = left;
                        parentCoord.y = top;
                        // Converts the screen position to the parent's client coordinates; for
                        // example, a form at screen (400, 300) in a parent whose client area
                        // starts at screen (250, 120) is placed at (150, 180).
                        Wizard2004.Win32.ScreenToClient(hWnd_PriravioParentWnd, ref parentCoord);

                        chartForm.Location = new System.Drawing.Point(parentCoord.x, parentCoord.y);
                        chartForm.Width = width;
                        chartForm.Height = height;

                        // OldRectangle keeps the chart area inside the form. SizeCheckAndResize
                        // compares against it to detect later changes.
                        chartForm.OldRectangle = new Rectangle(controlLeft, controlTop, controlWidth, controlHeight);
                        // In waiting mode the result depends only on whether a chart was built.
                        // CompleteChartLoading and Show are not called on this path.
                        if (waitTillCompleted)
                        {
                              return (initChart.result.Chart != null);
                        }
                        // This thread and RunWorkerCompleted lock the same InitChart. If the
                        // worker has already set DataCompleted, loading completes here. Otherwise
                        // the form is shown before its data is ready, and UICompleted tells
                        // RunWorkerCompleted to finish the loading when the data arrives.
                        lock (initChart)
                        {
                              if (initChart.DataCompleted)
                              {
                                    CompleteChartLoading(initChart);
                              }
                              else
                              {
                                    if (!waitTillCompleted)
                                          chartForm.Show();
                              }
                              // Set inside the lock, so RunWorkerCompleted cannot read UICompleted
                              // between the DataCompleted test and this assignment.
                              initChart.UICompleted = true;
                        }
                        return true;
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Open Chart Editor", ex);
                        CleanChartEditor();
                        return false;
                  }
            }

            /// <summary>
            /// Runs on a worker thread. The InitChart is stored as the result before Start, so
            /// RunWorkerCompleted receives the same object the UI thread locks. Cancellation is
            /// checked only after Start has finished.
            /// </summary>
            void bwrk_DoWork(object sender, DoWorkEventArgs e)
            {
                  var worker = sender as BackgroundWorker;
                  InitChart initChart = e.Argument as InitChart;
                  e.Result = initChart;
                  initChart.Start();
                  if (worker.CancellationPending)
                        e.Cancel = true;
            }

            /// <summary>
            /// Mirror of the handshake in OpenChart. Under the InitChart lock it completes the
            /// loading when the form side has already set UICompleted, then marks the data as
            /// ready.
            /// </summary>
            void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                  InitChart initChart = e.Result as InitChart;
                  lock (initChart)
                  {
                        if (initChart.UICompleted)
                        {
                              CompleteChartLoading(initChart);
                        }
                        initChart.DataCompleted = true;
                  }
            }
            /// <summary>
            /// Runs RunWorkerCompleted directly when no form exists. Otherwise Invoke runs it on
            /// the thread that created the form, which CompleteChartLoading needs because it shows
            /// and activates that form. The worker is disposed afterwards and the field cleared.
            /// </summary>
            void bwrk_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                  if (PriravioForm == null)
                  {
                        RunWorkerCompleted(sender, e);
                  }
                  else
                  {
                        PriravioForm.Invoke(new RunWorkerCompletedDelegate(RunWorkerCompleted), sender, e);
                  }
                  bwrk.Dispose();
                  bwrk = null;
            }

            /// <summary>
            /// Installs the built policy in Session, hands the form to SessionUI and shows it,
            /// starts the resize timer and refreshes the ribbon. The result's references are
            /// cleared so the InitChart no longer holds the policy.
            /// </summary>
            protected void CompleteChartLoading(InitChart initChart)
            {
                  SessionUI.MainWindow = PriravioForm;
                  SessionUI.ChartView.ResizeMode = SessionUI.ResizeMode;
                  if (initChart.result.ganttChartPolicy != null)
                        Session.GanttChartPolicy = initChart.result.ganttChartPolicy;
                  else
                        Session.ChartPolicy = initChart.result.chartPolicy;
                  SessionUI.ChartView.ShowManualLinkConnectors = SessionUI.ShowManualLinkConnectors;
                  initChart.result.chartPolicy = null;
                  initChart.result.ganttChartPolicy = null;
                  initChart.result = null;
                  initChart = null;
                  PriravioForm.Invalidate();
                  PriravioForm.Show();                 // These two shows make New Gantt show up after M6 has loaded. Otherwise, the form stays hidden.
                  PriravioForm.Activate();
                  resizeTimer.Start();
                  wizRibbon.RefreshRibbon(false);
                  // A new chart with empty XML always opens the data editor; an existing chart
                  // opens it only when the caller asked.
                  if (stringChartData == "" || _openChartDataEditor)
                        chartForm.ActivateDataEditor();
                  if (_openFormatChart)
                        Globals.MainAddIn.ShowTaskPane(TaskPaneEnum.FormatChart, false);
                  // Color styles are rebuilt after the policy is installed, because
                  // UpdatePriravioColors reads the palette name from Session.
                  UpdatePriravioColors();
            }

            public event EventHandler<MoveToTaskPaneRequestEventArgs> MoveToTaskPaneRequest;
            /// <summary>
            /// Forwards the form's request to this editor's subscribers, with the editor as sender.
            /// </summary>
            private void chartForm_MoveToTaskPaneRequest(object sender, MoveToTaskPaneRequestEventArgs e)
            {
                  if (MoveToTaskPaneRequest != null)
                        MoveToTaskPaneRequest(this, e);
            }


            /// <summary>
            /// Shows the requested task pane and hands the resulting control back to the form
            /// through the event arguments.
            /// </summary>
            private void chartForm_ShowTaskPane(object sender, ShowTaskPaneEventArgs e)
            {
                  e.Control = Globals.MainAddIn.ShowTaskPane(e.Task, e.OnlyIfVisible);

            }

            /// <summary>
            /// A newly applied theme file rebuilds the color style list from that file, then
            /// refreshes the ribbon's grouped color list.
            /// </summary>
            private void chartForm_ThemeApplied(object sender, ThemeAppliedEventArgs e)
            {
                  UpdatePriravioColors2(e.ThemeFileName);
                  wizRibbon.RefreshGroupedColorList();
            }

            /// <summary>
            /// Uses the Gantt policy's palette name when Session.Chart is the new Gantt type and
            /// the chart policy's palette name otherwise, then refreshes the task panes.
            /// </summary>
            public void UpdatePriravioColors()
            {

                  UpdatePriravioColors2(Session.Chart is NewGantt.AbsoluteGantChartPolicy_New ?
                        ((Session.GanttChartPolicy as NewGantt.AbsoluteGantChartPolicy_New).PaletteName) :
                        (Session.ChartPolicy.PaletteName));
                  Globals.MainAddIn.UpdateTaskPanes();
            }
            /// <summary>
            /// Updates the chart and form according to the theme colors
            /// </summary>
            /// <param name="themeFileName"></param>
            public void UpdatePriravioColors2(string themeFileName = null)
            {
                  try
                  {
                        // Default color name for the styles. Line, bubble and scatter charts
                        // replace it below.
                        String name = WizColor.NoShadingColor.Name;
                        if (Session.ChartPolicy is LineChartPolicy)
                        {
                              string name1 = name;
                              // Line charts use the first color in the registry draw order: the
                              // custom-color list when the chart uses line styles, the
                              // single-color list otherwise. If that list is empty, the default
                              // name stays.
                              foreach (WizColor fColor in ((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[((Session.ChartPolicy as ILineChart).UseLineStyles ? RegistryDrawOrderEnum.SecondaryLinesCustomColors : RegistryDrawOrderEnum.SecondaryLinesSingleColor)]).Colors.Values)
                              {
                                    name1 = fColor.Name;
                                    break;
                              }
                              name = name1;
                        }
                        else if (Session.ChartPolicy is IBubbleChart)
                        {
                              name = WizColor.BubblesNoShadingColor.Name;
                        }
                        else if (Session.ChartPolicy is IScatterChart)
                        {
                              name = WizColor.DataSetsNoShadingColor.Name;
                        }
                        // Rebuilds SessionUI.chartColorStyles from the theme file name, which may
                        // be null, with the no-shading color name chosen above.
                        SessionUI.SetChartColorStyles(themeFileName, name);
                        // Gantt filtering must follow SetChartColorStyles because it removes
                        // entries from the list that call just built.
                        UpdateGanttColorStyles();
                        chartForm.InitColorStyleGallery();

                        // Standard chart policies receive a clone of the settings' chart
                        // appearance.
                        if (Session.ChartPolicy is ChartPolicy)
                              (Session.ChartPolicy as ChartPolicy).ChartAppearance = Settings.Current.ChartAppearance.Clone();

                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("UpdatePriravioColors", ex);
                  }
            }

            /// <summary>
            /// For the new Gantt policy, removes the black-and-white and no-shading styles. Each
            /// style's first key is split on % and its second part is compared with the resource
            /// texts. Matches are gathered first and removed afterwards, so the index loop is not
            /// disturbed.
            /// </summary>
            private void UpdateGanttColorStyles()
            {
                  if ((this.PriravioForm != null) && (Session.GanttChartPolicy is NewGantt.AbsoluteGantChartPolicy_New))
                  {
                        ArrayList arm = new ArrayList();
                        for (int i1 = 0; i1 < SessionUI.chartColorStyles.Count; i1++)
                        {
                              var set1 = (SessionUI.chartColorStyles[i1].Keys[0]).Split("%".ToCharArray());
                              if ((set1[1] == Resources.Black_and_White) || (set1[1] == Resources.No_Shading))
                              {
                                    arm.Add(SessionUI.chartColorStyles[i1]);
                              }
                        }
                        foreach (SortedList<string, System.Drawing.Bitmap> style in arm)
                              SessionUI.chartColorStyles.Remove(style);
                        arm.Clear();
                  }
            }

            private Size formSizeBeforeResizing;
            /// <summary>
            /// Stops polling during the drag and records the size, so ResizeEnd can tell a move
            /// from a resize.
            /// </summary>
            private void chartForm_ResizeBegin(object sender, EventArgs e)
            {
                  resizeTimer.Stop();
                  formSizeBeforeResizing = chartForm.Size;
                  chartForm.BeginUpdate();
            }

            /// <summary>
            /// Converts the form's final pixel rectangle back into points for ParentShape. A plain
            /// move only shifts the shape; a resize also sets its size and reopens the editor with
            /// the saved data.
            /// </summary>
            private void chartForm_ResizeEnd(object sender, EventArgs e)
            {
                  int padding;
                  float x, y;
                  padding = chartForm.Padding.All;

                  // Points per screen pixel, measured over 10000 points to limit rounding. For
                  // example, if 10000 points span 13333 pixels, x is about 0.75.
                  x = 10000f / (ParentWindow.PointsToScreenPixelsX(10000) - ParentWindow.PointsToScreenPixelsX(0));
                  y = 10000f / (ParentWindow.PointsToScreenPixelsY(10000) - ParentWindow.PointsToScreenPixelsY(0));
                  if (formSizeBeforeResizing == chartForm.Size) /* resizeEnd is called for Close form as well */
                  {  //Form is just moving.

                        chartForm.EndUpdate();

                        // The shape's left edge is the form's left plus padding, taken relative to
                        // the pixel where point 0 lies and scaled to points. For example, form
                        // left 205, padding 5, point 0 at pixel 10 and x 0.75 give 150 points.
                        ParentShape.Left = (chartForm.Left + padding - ParentWindow.PointsToScreenPixelsX(0)) * x;
                        ParentShape.Top = (chartForm.Top + padding - ParentWindow.PointsToScreenPixelsY(0)) * y;
                        resizeTimer.Start();
                        return;
                  }
                  float width = 0, height = 0;
                  // The size excludes the padding on both sides; for example, a 410-pixel form
                  // with padding 5 and x 0.75 gives 300 points.
                  width = (chartForm.Width - padding * 2) * x;
                  height = (chartForm.Height - padding * 2) * y;

                  float wDiff = Math.Abs(ParentShape.Width - width);
                  float hDiff = Math.Abs(ParentShape.Height - height);

                  ParentShape.Left = (chartForm.Left + padding - ParentWindow.PointsToScreenPixelsX(0)) * x;
                  ParentShape.Top = (chartForm.Top + padding - ParentWindow.PointsToScreenPixelsY(0)) * y;
                  // The aspect ratio is unlocked so width and height can be set independently,
                  // then locked again.
                  ParentShape.LockAspectRatio = MsoTriState.msoFalse;
                  ParentShape.Width = width;
                  ParentShape.Height = height;
                  ParentShape.LockAspectRatio = MsoTriState.msoTrue;

                  try
                  {
                        // saveDataOnly makes SavePriravioChart, when the form's save reaches it,
                        // keep the XML in stringChartData instead of rewriting the shape.
                        // OpenChartVoid is queued through BeginInvoke and reopens the editor from
                        // that data after the current message completes.
                        saveDataOnly = true;
                        chartForm.SaveAndClose();
                        Globals.MainAddIn.txtCtl.BeginInvoke(new InvokeCommandDelegateNoParams(OpenChartVoid));
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Error in chartForm_ResizeEnd", ex);
                  }
                  finally
                  {
                        // Reset even when the save throws, so the next real save writes to the
                        // slide.
                        saveDataOnly = false;
                  }



            }

            /// <summary>
            /// Updates the chart. Note: this method calls CleanEditor afterwards. 
            /// </summary>
            /// <param name="oldShape">The shape conating charts data</param>
            /// <param name="newShape">The shape containing a freshly updated chart</param>
            /// <returns>bool indicating if the update has been successful</returns>
            public bool UpdateChart(Microsoft.Office.Interop.PowerPoint.Shape oldShape, ref Microsoft.Office.Interop.PowerPoint.Shape newShape, bool UpdateExcelLinks, bool refreshSettings = true, bool MakeTransparent = false)
            {
                  // Loads the chart from oldShape without showing a form, optionally refreshes it,
                  // redraws it and saves it into a new shape. Warnings are silenced for the
                  // duration. CleanChartEditor always runs at the end, after success as well.
                  bool ret = false;
                  try
                  {
                        Wizard2004.RuntimeUserMessage.WarningSilentMode = true;
                        stringChartData = getChartDataFromShape(oldShape);
                        ExcelData exData = getExcelDataFromShape(oldShape);
                        // A shape without chart XML yields false and a null newShape before any
                        // chart is built.
                        if (stringChartData == string.Empty)
                        {
                              newShape = null;
                              return false;
                        }

                        byteChartData = Encoding.UTF8.GetBytes(stringChartData);
                        ChartShape = GetChartShape(oldShape);
                        ParentShape = oldShape;
                        ParentWindow = ap.ActiveWindow;

                        float HHeight = Conv.ToHiMetrics((float)Math.Round(ParentShape.Height, 4));
                        float HWidth = Conv.ToHiMetrics((float)Math.Round(ParentShape.Width, 4));

                        GetPPTFonts(ChartShape);

                        InitChart initChart = new InitChart(byteChartData, HHeight, HWidth, GetPresentationOffice(),
                                                                                        string.Empty, GetPresentationBackgroundColor(),
                                                                                        GetPresentationBackgroundIntensity(), PRES_PAPERSIZE_LETTER,
                                                                                        ap.Version,
                                                                                        (long)ap.ActivePresentation.DefaultLanguageID,
                                                                                        ap.ActivePresentation.FullName + "*" + ap.ActivePresentation.TemplateName, exData, Thread.CurrentThread.CurrentUICulture, PriravioFormatsTag);
                        // The template refresh flag is set only for a plain refresh with
                        // refreshSettings; updates driven by Excel links skip it.
                        if (!UpdateExcelLinks & refreshSettings)
                              initChart.SetRefreshTemplateFlag();	//If we updating due to PPT events we need to refresh.
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        initChart.Start();
                        // With MakeTransparent the background becomes fully transparent and,
                        // below, each non-null data cell's Formula is replaced by the text of its
                        // Value.
                        if (MakeTransparent)
                              initChart.result.Chart.BackgroundTransparency = 1D;
                        long metafileLength = 0;
                        long chartDataLength = 0;
                        Byte[] meatfileBytes = new Byte[1];
                        Byte[] chartData = new Byte[1];
                        // Records the form geometry and, for grouped output, starts native drawing
                        // before SaveUpdate renders the chart.
                        beforeSavePriravioChart(initChart.result.Chart);
                        // Standard charts go through the Excel-link update when asked. Any other
                        // chart is written with the Gantt XML converter.
                        if (initChart.result.Chart is IChartPolicy)
                        {
                              if (MakeTransparent)
                              {
                                    var chartPolicy = initChart.result.Chart as IChartPolicy;
                                    if (chartPolicy != null)
                                    {
                                          DataCell[,] chartData1 = chartPolicy.ChartDataArray.Data;
                                          int dataCell = chartData1.GetUpperBound(0);
                                          int dataCell1 = chartData1.GetUpperBound(1);
                                          for (int k = chartData1.GetLowerBound(0); k <= dataCell; k++)
                                          {
                                                for (int l = chartData1.GetLowerBound(1); l <= dataCell1; l++)
                                                {
                                                      DataCell dataCell2 = chartData1[k, l];
                                                      if (dataCell2 != null)
                                                            dataCell2.Formula = (dataCell2.Value).ToString();
                                                }
                                          }
                                    }
                              }
                              if (UpdateExcelLinks)
                              {
                                    ret = SaveUpdate.UpdateChartExcelLink(initChart.result.chartPolicy,
                                                                                       out metafileLength, out meatfileBytes, out chartDataLength, out chartData,
                                                                                       new SaveChartAsXMLDelegate(ChartFactory.ChartXmlConverter.WriteChart),
                                                                                       new LinkToExcel());

                              }
                              else
                              {
                                    ret = SaveUpdate.UpdateChart(initChart.result.chartPolicy,
                                                                                  out metafileLength, out meatfileBytes, out chartDataLength, out chartData,
                                                                                  new SaveChartAsXMLDelegate(ChartFactory.ChartXmlConverter.WriteChart),
                                                                                 refreshSettings);
                              }
                        }
                        else
                        {
                              ret = SaveUpdate.UpdateChart(initChart.result.Chart,
                                                                                 out metafileLength, out meatfileBytes, out chartDataLength, out chartData,
                                                                                 new SaveChartAsXMLDelegate(Wizard2004.GanttChartXmlConverter.WriteChart),
                                                                                 refreshSettings);
                        }

                        // On success the chart's current Excel link fields become the shape's new
                        // Excel data. SavePriravioChart then replaces ParentShape, which is handed
                        // back as newShape.
                        if (ret)
                        {
                              exData = new ExcelData();
                              if (initChart.result.Chart is IChartPolicy)
                              {
                                    exData = new ExcelData(initChart.result.Chart.ExcelDataSourceName,
                                          initChart.result.Chart.ExcelDataSourceRange,
                                          initChart.result.Chart.ExcelDataSourceRangeGUID,
                                          initChart.result.Chart.ExcelDataSourceRangeTime,
                                          initChart.result.Chart.ExcelDataSourceRangeAddress);
                                    exData.ExcelAutoUpdate = initChart.result.Chart.ExcelDataSourceAutoUpdate;
                                    exData.ExcelDataOutdated = initChart.result.Chart.ExcelDataSourceDataOutdated;
                                    exData.ExcelDataOverwritten = initChart.result.Chart.ExcelDataSourceDataOverwritten;
                              }
                              SavePriravioChart(chartData, chartDataLength, meatfileBytes, metafileLength, exData, initChart.result.Chart is NewGantt.AbsoluteGantChartPolicy_New);
                              newShape = ParentShape;
                        }
                        else
                        {
                              newShape = null;
                        }

                        return ret;

                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Update Chart", ex);
                        newShape = null;
                        return false;
                  }
                  finally
                  {
                        CleanChartEditor();
                        Wizard2004.RuntimeUserMessage.WarningSilentMode = false;
                  }
            }
            /// <summary>
            /// Builds a chart from data already stored on chartShape, applies the current settings
            /// (and today's date for Gantt charts), and saves it as a new shape. Returns that
            /// shape, or null on any failure. CleanChartEditor runs at the end in all cases.
            /// </summary>
            public Microsoft.Office.Interop.PowerPoint.Shape CreateChart(Microsoft.Office.Interop.PowerPoint.Shape chartShape, bool keepUndo)
            {
                  GetPPTFonts(chartShape);
                  try
                  {
                        stringChartData = getChartDataFromShape(chartShape);

                        ExcelData exData = getExcelDataFromShape(chartShape);
                        byteChartData = Encoding.UTF8.GetBytes(stringChartData);
                        ChartShape = GetChartShape(chartShape);
                        ParentShape = chartShape;
                        ParentWindow = ap.ActiveWindow;

                        float HHeight = Conv.ToHiMetrics((float)Math.Round(ParentShape.Height, 4));
                        float HWidth = Conv.ToHiMetrics((float)Math.Round(ParentShape.Width, 4));
                        GetPPTFonts(ChartShape);

                        InitChart initChart = new InitChart(byteChartData, HHeight, HWidth, "",
                                                                                        string.Empty, GetPresentationBackgroundColor(),
                                                                                        GetPresentationBackgroundIntensity(), PRES_PAPERSIZE_LETTER,
                                                                                        ap.Version,
                                                                                        (long)ap.ActivePresentation.DefaultLanguageID,
                                                                                        ap.ActivePresentation.FullName + "*" + ap.ActivePresentation.TemplateName, exData, Thread.CurrentThread.CurrentUICulture, PriravioFormatsTag);
                        initChart.SetRefreshTemplateFlag();	//If we updating due to PPT events we need to refresh.
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        initChart.Start();
                        bool ret;
                        long metafileLength = 0;
                        long chartDataLength = 0;
                        Byte[] meatfileBytes = new Byte[1];
                        Byte[] chartDataBytes = new Byte[1];
                        System.IO.MemoryStream outputStream = new System.IO.MemoryStream();


                        Microsoft.Office.Interop.PowerPoint.Shape ret_value = null;
                        // When either XML converter has loaded a template theme, the chart takes
                        // the presentation's template as its palette.
                        if ((ChartFactory.ChartXmlConverter.TemplateThemeIsLoaded) || (Wizard2004.GanttChartXmlConverter.TemplateThemeIsLoaded))
                              initChart.result.Chart.PaletteName = Session.Presentation.Template;
                        IChartPolicy chartPolicy = initChart.result.chartPolicy;
                        // Standard charts take the auto smart place, left inner margin and empty
                        // series bar name options from the current settings, then are recalculated
                        // before rendering.
                        if (chartPolicy != null)
                        {
                              chartPolicy.AutoSmartPlaceAllUnplaced = Settings.Current.FeaturesList.AutoSmartPlaceAllUnplaced;
                              (chartPolicy as IChartLayout).ChartLayout.LeftInnerMarginAutoAdjust = Settings.Current.LeftInnerMarginAutoAdjust;
                              if (chartPolicy is BarBubbleScatterChartPolicy)
                                    ((chartPolicy as BarBubbleScatterChartPolicy) as ChartPolicy).UseSeriesBarsWithEmptyNames = Settings.Current.FeaturesList.UseEmptySeriesBarsNames;
                              chartPolicy.RecalculateChart();
                        }

                        // A Gantt chart's dates are shifted to start today before recalculation.
                        if (initChart.result.ganttChartPolicy != null)
                        {
                              initChart.result.ganttChartPolicy.ShiftChartStartDate(DateTime.Today.Date);
                              initChart.result.ganttChartPolicy.RecalculateChart();
                        }

                        beforeSavePriravioChart(initChart.result.Chart);


                        // The picture is rendered from the chart, and the XML is written into a
                        // memory stream by the converter that matches the chart kind.
                        MetafileData.SaveMetafileData(initChart.result.Chart, out metafileLength, out meatfileBytes);
                        if (chartPolicy != null)
                              ChartFactory.ChartXmlConverter.WriteChart(initChart.result.chartPolicy,
                              outputStream);
                        else
                              GanttChartXmlConverter.WriteChart(initChart.result.ganttChartPolicy, outputStream);

                        chartDataBytes = outputStream.ToArray();
                        chartDataLength = outputStream.Length;
                        // Gantt charts keep an empty ExcelData, while standard charts copy their
                        // Excel link fields.
                        exData = new ExcelData();
                        if (chartPolicy != null)
                        {
                              exData = new ExcelData(initChart.result.Chart.ExcelDataSourceName,
                              initChart.result.Chart.ExcelDataSourceRange,
                              initChart.result.Chart.ExcelDataSourceRangeGUID,
                              initChart.result.Chart.ExcelDataSourceRangeTime,
                              initChart.result.Chart.ExcelDataSourceRangeAddress);
                              exData.ExcelAutoUpdate = initChart.result.Chart.ExcelDataSourceAutoUpdate;
                              exData.ExcelDataOutdated = initChart.result.Chart.ExcelDataSourceDataOutdated;
                              exData.ExcelDataOverwritten = initChart.result.Chart.ExcelDataSourceDataOverwritten;
                        }

                        if (SavePriravioChart(meatfileBytes, metafileLength, chartDataBytes, chartDataLength, exData, initChart.result.Chart is NewGantt.AbsoluteGantChartPolicy_New))
                        {

                              ret_value = ParentShape;
                        }
                        return ret_value;

                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Update Chart", ex);
                        return null;
                  }
                  finally
                  {
                        CleanChartEditor();
                  }

            }

            /// <summary>
            /// Creates a chart from an imported MSGraph description. It sets up Session as if a
            /// chart were opened, builds a policy of the given type, and copies the data, legend,
            /// axes and series settings. It then places labels and saves the chart as a new shape.
            /// Returns that shape, or null when anything throws.
            /// </summary>
            public Microsoft.Office.Interop.PowerPoint.Shape CreateChart(Microsoft.Office.Interop.PowerPoint.Shape chartShape, MSGrapInfo chartInfo, bool keepUndo)
            {
                  try
                  {

                        ChartShape = GetChartShape(chartShape);
                        ParentShape = chartShape;
                        ParentWindow = ap.ActiveWindow;
                        float HHeight = Conv.ToHiMetrics((float)Math.Round(ParentShape.Height, 4));
                        float HWidth = Conv.ToHiMetrics((float)Math.Round(ParentShape.Width, 4));

                        //set up global variables as if a chart was opened:
                        Session.InitNewChartInfoFromPPT(GetPresentationOffice(),
                                                                                        "", PRES_PAPERSIZE_LETTER,
                                                                                        GetPresentationBackgroundColor(),
                                                                                        GetPresentationBackgroundIntensity(),
                                                                                        HWidth, HHeight,
                                                                                        (long)ap.ActivePresentation.DefaultLanguageID,
                                                                                        ap.ActivePresentation.FullName + "*" + ap.ActivePresentation.TemplateName, PriravioFormatsTag);
                        // Defaults are reloaded, and the default theme is loaded when one is set,
                        // before the chart object is created.
                        Session.ReloadDefaults(true);

                        if (!string.IsNullOrEmpty(Settings.Current.DefaultThemeFilePath))
                        {
                              ChartFactory.ChartXmlConverter.LoadTheme(Settings.Current.DefaultThemeFilePath, null, true);
                        }
                        // The cast expects the factory to return a ChartPolicy. Any other type
                        // throws, and the method returns null.
                        ChartPolicy cp = (ChartPolicy)ChartPolicyFactory.CreateNewChart(chartInfo.ChartType);
                        cp.Size = new SizeF(HWidth, HHeight);
                        cp.InitializeChartData();


                        // The imported data replaces the array that InitializeChartData set up, so
                        // InitializeChartData must run first.
                        cp.ChartDataArray.Data = chartInfo.DataArray;


                        //If chart has legend, must adjust
                        if (cp is BarBubbleScatterChartPolicy)
                        {
                              (cp as BarBubbleScatterChartPolicy).Legend.Visible = chartInfo.IsLegendVisible;
                              (cp as BarBubbleScatterChartPolicy).ChartLayout.AdjustToLegend((cp as BarBubbleScatterChartPolicy).Legend);
                        }

                        // Chart objects are rebuilt from the new data and recalculated before the
                        // axes are set.
                        cp.UpdateChartObjects();
                        cp.RecalculateChart();




                        //set x,y ranges:
                        if (cp is IAxesProperties)
                        {
                              var axes = (cp as IAxesProperties);


                              if (chartInfo.XAxis != null) 	//no x axis info for lines, bars, and pies
                              {
                                    if ((cp is IScatterChart) || (cp is IBubbleChart))
                                    {

                                          // Scatter and bubble charts take linear or log scale
                                          // from the Y axis info; a missing Y axis means linear.
                                          axes.SetAxisScaleLinearLog(chartInfo.YAxis != null && chartInfo.YAxis.ScaleIsLogarithmic);  //Log/Linear?

                                          axes.SetAxisMaxValue(AxisType.XAxis, chartInfo.XAxis.MaxScale);
                                          axes.SetAxisMinValue(AxisType.XAxis, chartInfo.XAxis.MinScale);
                                          axes.SetAxisMajorScaleInterval(AxisType.XAxis, chartInfo.XAxis.MajorScaleInterval);
                                    }

                                    axes.SetAxisVisible(AxisType.XAxis, chartInfo.XAxis.Visible);
                                    axes.SetAxisTickMarksVisible(AxisType.XAxis, chartInfo.XAxis.ShowTickMarks);
                                    axes.SetAxisTitleVisible(AxisType.XAxis, chartInfo.XAxis.IsTitleVisible);
                                    axes.SetAxisTitle(AxisType.XAxis, chartInfo.XAxis.Title);
                              }

                              if (chartInfo.YAxis != null)
                              {
                                    axes.SetAxisVisible(AxisType.YAxis, chartInfo.YAxis.Visible);
                                    axes.SetAxisTickMarksVisible(AxisType.YAxis, chartInfo.YAxis.ShowTickMarks);
                                    axes.SetAxisLabelsVisible(AxisType.YAxis, chartInfo.YAxis.ShowTickMarksLabels);
                                    axes.SetAxisTitleVisible(AxisType.YAxis, chartInfo.YAxis.IsTitleVisible);
                                    axes.SetAxisTitle(AxisType.YAxis, chartInfo.YAxis.Title);

                                    // Chart types whose name contains HundredPercent keep their
                                    // automatic Y scale. Other types take the MSGraph minimum,
                                    // maximum and interval only when that axis was not on auto.
                                    if (!(cp.ChartType.ToString().Contains("HundredPercent")))
                                          if (!chartInfo.YAxis.ScaleIsAuto)
                                          {
                                                axes.SetAxisMaxValue(AxisType.YAxis, chartInfo.YAxis.MaxScale);
                                                axes.SetAxisMinValue(AxisType.YAxis, chartInfo.YAxis.MinScale);
                                                axes.SetAxisMajorScaleInterval(AxisType.YAxis, chartInfo.YAxis.MajorScaleInterval);
                                          }
                              }


                              if (chartInfo.Y2Axis != null)
                              {
                                    axes.SetAxisVisible(AxisType.Y2Axis, chartInfo.Y2Axis.Visible);
                                    axes.SetAxisTickMarksVisible(AxisType.Y2Axis, chartInfo.Y2Axis.ShowTickMarks);
                                    axes.SetAxisLabelsVisible(AxisType.Y2Axis, chartInfo.Y2Axis.ShowTickMarksLabels);
                                    axes.SetAxisTitleVisible(AxisType.Y2Axis, chartInfo.Y2Axis.IsTitleVisible);
                                    axes.SetAxisTitle(AxisType.Y2Axis, chartInfo.Y2Axis.Title);

                                    if (!chartInfo.Y2Axis.ScaleIsAuto)
                                          if (!(cp.ChartType.ToString().Contains("HundredPercent")))
                                          {
                                                axes.SetAxisMaxValue(AxisType.Y2Axis, chartInfo.Y2Axis.MaxScale);
                                                axes.SetAxisMinValue(AxisType.Y2Axis, chartInfo.Y2Axis.MinScale);
                                                axes.SetAxisMajorScaleInterval(AxisType.Y2Axis, chartInfo.Y2Axis.MajorScaleInterval);
                                          }
                              }
                        }

                        //Update axes display data.
                        var axesData = cp as IAxesStyle;
                        // Chart types with axis styles get the dark-color substitute of the value
                        // axes line style as their default axis line.
                        if (axesData != null)
                        {
                              axesData.DefaultAxisLineStyle = cp.ChartAppearance.ChartLines.ValueAxes.GetDarkColorSubstituteWizLineStyle();
                              axesData.UpdateAxesDefaultStyle(false);
                        }

                        //set series axis and line/bar, cascasde info
                        if (chartInfo.seriesInfo != null)
                        {
                              // Series turned into lines are drawn as markers only when the line
                              // chart is set to markers only.
                              bool asMarkers = false;
                              if (cp is ILineChart)
                                    asMarkers = (cp as ILineChart).UseMarkersOnly;

                              // Each series becomes a line when MSGraph plotted it as one, and
                              // moves to the Y2 dimension when it used the secondary axis,
                              // provided the chart type supports each change.
                              foreach (SeriesInfo sr in chartInfo.seriesInfo)
                              {
                                    if (sr.PlottedAsLine)
                                    {
                                          if (cp is ISeriesDisplay)
                                                (cp as ISeriesDisplay).ConvertToLineSeries(sr.Index, asMarkers);
                                    }
                                    if (sr.PlottedInAxis == AxisType.Y2Axis)
                                    {
                                          if (cp is ILinearY2Axis)
                                                (cp as ILinearY2Axis).SetSeriesAxis(sr.Index, DimensionEnum.Y2Dimension);
                                    }
                              }
                        }
                        // Cascade charts hide all labels and mark total bars. Flag i in
                        // CascadeTotalBars maps to bar i + 1, so flags {false, false, true} make
                        // only bar 3 a total.
                        if (cp is ICascadeBars)
                        {
                              (cp as ChartPolicy).ChangeLabelDisplay("HideAll");
                              for (int i = 1; i < chartInfo.CascadeTotalBars.Length; i++)  //loop ignores first category, as always false
                              {
                                    if (chartInfo.CascadeTotalBars[i] == true)
                                    {
                                          (cp as ICascadeBars).SetIsTotalBar(i + 1, true);
                                    }
                              }
                        }

                        //Smart place labels & update chart display
                        bool oldSessionUndoInPregress = Session.IsUndoOperationInProgress;
                        Session.IsUndoOperationInProgress = true;	//Prevents from Undo pattern being wiped out by SmartPlaceAllUnplaced
                        cp.SmartPlaceAllUnplacedLabels();
                        Session.IsUndoOperationInProgress = oldSessionUndoInPregress;

                        // The palette follows the presentation template when a template theme is
                        // loaded.
                        if (ChartXmlConverter.TemplateThemeIsLoaded)
                        {
                              cp.PaletteName = Session.Presentation.Template;
                        }
                        long metafileLength = 0;
                        long TextFilelength = 0;
                        Byte[] metafileBytes = new Byte[1];
                        Byte[] textBytes = new Byte[1];
                        System.IO.MemoryStream outPutStream = new System.IO.MemoryStream();

                        beforeSavePriravioChart(cp);
                        bool success = SaveUpdate.UpdateChart(cp,
                                                                                 out metafileLength, out metafileBytes, out TextFilelength, out textBytes,
                                                                                 new SaveChartAsXMLDelegate(ChartFactory.ChartXmlConverter.WriteChart),
                                                                                 true);

                        Microsoft.Office.Interop.PowerPoint.Shape ret_value = null;
                        // Only the five link fields and the auto update flag are copied here. The
                        // outdated and overwritten flags keep ExcelData's defaults.
                        ExcelData exData = new ExcelData(cp.ExcelDataSourceName,
                                                                                          cp.ExcelDataSourceRange,
                                                                                          cp.ExcelDataSourceRangeGUID,
                                                                                          cp.ExcelDataSourceRangeTime,
                                                                                          cp.ExcelDataSourceRangeAddress);
                        exData.ExcelAutoUpdate = cp.ExcelDataSourceAutoUpdate;
                        if (SavePriravioChart(textBytes, TextFilelength, metafileBytes, metafileLength, exData, false))
                        {
                              ret_value = ParentShape;
                        }
                        return ret_value;
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Importing Chart from MSGraph", ex);
                        return null;
                  }
                  finally
                  {
                        CleanChartEditor();
                  }

            }
            /// <summary>
            /// This method closes all the task panes if the chart is closed.
            /// </summary>
            public void CloseAllTaskPanes()
            {
                  Globals.MainAddIn.CloseAllTaskPanes(ParentWindow, false);
            }
            /// <summary>
            /// Layout save and load requests from the form are passed straight to the add-in.
            /// </summary>
            public void SaveLayoutM6()
            {
                  Globals.MainAddIn.SaveLayoutM6();
            }

            public void LoadLayoutM6()
            {
                  Globals.MainAddIn.LoadLayoutM6();
            }

            /// <summary>
            /// Asks the session spreadsheet, when there is one, to close its external Excel.
            /// </summary>
            private void CloseExcel()
            {
                  if (Session.SpreadSheet != null)
                        Session.SpreadSheet.CloseExternalExcel(true);
            }

            /// <summary>
            /// Saves the open chart back to the slide and closes the form. A shape with an empty
            /// name, or one whose name cannot be read, is closed without saving. With
            /// reactivateSlide the document window first returns to the chart's slide.
            /// </summary>
            public void SaveAndClose(bool reactivateSlide, bool doNotCloseTaskPane = false)
            {
                  if (resizeTimer != null)
                        resizeTimer.Stop();
                  // Without an open form there is nothing to save; the timer is already stopped.
                  if (!IsFormOpened())
                        return;

                  // Excel and the task panes are closed before saving; doNotCloseTaskPane keeps
                  // the panes open.
                  CloseExcel();
                  if(!doNotCloseTaskPane)
                        CloseAllTaskPanes();
                  try
                  {
                        // Reading the name throws when the shape can no longer be reached. The
                        // catch then closes the form without saving and resets the ribbon state.
                        if (ParentShape.Name == "")
                        {
                              chartForm.CleanAndClose();
                              return;
                        }
                  }
                  catch
                  {
                        chartForm.CleanAndClose();
                        hideTabDrawingToolsFormat = false;
                        wizRibbon.RefreshRibbon(false);
                        return;
                  }

                  // The form is checked again after Excel and the task panes have been closed.
                  if (IsFormOpened())
                  {
                        if (reactivateSlide)
                        {
                              int slNumber = ((Slide)(ParentShape.Parent)).SlideIndex;
                              ParentWindow.Activate();
                              ParentWindow.View.GotoSlide(slNumber);
                              ParentWindow.Activate();
                        }

                        // The form saves and closes before CleanChartEditor drops the references
                        // it still uses.
                        chartForm.SaveAndClose();
                        CleanChartEditor();
                        hideTabDrawingToolsFormat = false;
                        wizRibbon.RefreshRibbon(false);
                        if(!doNotCloseTaskPane)
                              CloseAllTaskPanes();
                        UndoEntry.SetUndoString(Resources.Edit_Priravio_Chart);
                  }

                  stringChartData = null;
                  byteChartData = null;
            }

            /// <summary>
            /// Ends editing by selecting ParentShape on the slide. ShapeSelected is set first, so a
            /// later IsSelectShapeCalled check for this shape returns true. The editor is then
            /// cleaned and a new undo entry started.
            /// </summary>
            public void CleanEditorAndSelectShape()
            {
                  ShapeSelected = ParentShape;
                  try
                  {
                        ParentShape.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("ChartEditor.SelectShape. Cannot Select Chart Shape", ex);
                  }
                  CleanChartEditor();
                  UndoEntry.StartUndoEntry();
                  hideTabDrawingToolsFormat = false;
                  wizRibbon.RefreshRibbon(true);

            }

            public void RefreshPriravioRibbon()
            {
                  wizRibbon.RefreshRibbon(true);
            }

            /// <summary>
            /// Gives keyboard focus back to PowerPoint's active window.
            /// </summary>
            public void ActivateParentWindow()
            {
                  Wizard2004.Win32.SetFocus((IntPtr)ap.ActiveWindow.HWND);
            }

            public void ActivateChartWindow()
            {
                  chartForm.Activate();
            }

            /// <summary>
            /// Runs the delete inside UndoEntry.ExecuteMethod; the Do method sets the undo text.
            /// </summary>
            public void DeletePriravioChart()
            {
                  UndoEntry.ExecuteMethod(new InvokeCommandDelegateNoParams(DeletePriravioChartDo));
            }
            /// <summary>
            /// Deletes the chart shape and cleans the editor. If deletion throws, only the shape,
            /// slide and selection references are cleared and the form reference stays.
            /// </summary>
            public void DeletePriravioChartDo()
            {
                  try
                  {
                        ParentShape.Delete();
                        hideTabDrawingToolsFormat = false;
                        CleanChartEditor();
                        UndoEntry.SetUndoString(Resources.Delete_Priravio_Chart);
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("ChartEditor.SelectShape. Cannot Select Chart Shape", ex);
                        ShapeSelected = null;
                        ParentShape = null;
                        ParentSlide = null;
                  }

            }

            /// <summary>
            /// Runs the cut inside UndoEntry.ExecuteMethod; the Do method sets the undo text.
            /// </summary>
            public void CutPriravioChart()
            {
                  UndoEntry.ExecuteMethod(new InvokeCommandDelegateNoParams(CutPriravioChartDo));
            }

            /// <summary>
            /// Cuts the chart shape to the clipboard and cleans the editor. If the cut throws, only
            /// the shape, slide and selection references are cleared.
            /// </summary>
            public void CutPriravioChartDo()
            {
                  try
                  {
                        ParentShape.Cut();
                        hideTabDrawingToolsFormat = false;
                        CleanChartEditor();
                        UndoEntry.SetUndoString(Resources.Cut_Priravio_Chart);
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("ChartEditor.SelectShape. Cannot Select Chart Shape", ex);
                        ShapeSelected = null;
                        ParentShape = null;
                        ParentSlide = null;
                  }

            }
            public void UngroupPriravioChart()
            {
                  UndoEntry.ExecuteMethod(new InvokeCommandDelegateNoParams(UngroupPriravioChartDo));
            }

            /// <summary>
            /// Turns the chart into an ordinary group that keeps the chart data in its tags, then
            /// cleans the editor.
            /// </summary>
            public void UngroupPriravioChartDo()
            {
                  ConvertPriravioShapeToGroup(ParentShape);
                  hideTabDrawingToolsFormat = false;
                  CleanChartEditor();
            }
            /// <summary>
            /// Copies the shape to the clipboard and cleans the editor. Unlike delete and cut, it
            /// runs outside an undo entry.
            /// </summary>
            public void CopyPriravioChart()
            {
                  try
                  {
                        ParentShape.Copy();
                        hideTabDrawingToolsFormat = false;
                        CleanChartEditor();
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("ChartEditor.SelectShape. Cannot Select Chart Shape", ex);
                  }
            }

            /// <summary>
            /// Each tick stops the timer and queues ResizeDo on the thread of the add-in's txtCtl
            /// control. While Session.doNotResizeChartForm is set, the timer keeps running and the
            /// tick does nothing.
            /// </summary>
            public void resizeTimer_Tick(object sender, EventArgs e)
            {
                  if (Session.doNotResizeChartForm)
                        return;
                  resizeTimer.Stop();
                  Globals.MainAddIn.txtCtl.BeginInvoke(new InvokeCommandDelegateNoParams(ResizeDo));
            }

            /// <summary>
            /// One polling step. It finishes the form's opening first. Then, once no mouse button
            /// is held, it asks SizeCheckAndResize whether the shape's proportions changed, and if
            /// so saves only the data and reopens the editor. In every other case the timer is
            /// started again.
            /// </summary>
            private void ResizeDo()
            {
                  try
                  {
                        /* Because IUsingSheetControl.OpenDataEditot is called on form's OnPaint method,
                         * we need to first let it complete OnPaint, and then open DataEditor
                         * This is why we call resizeTimer again */
                        if (chartForm != null && !chartForm.FinalizedOpening)
                        {
                              chartForm.FinalizeOpening();
                              wizRibbon.RefreshRibbon(true);
                              resizeTimer.Start();
                              return;
                        }
                        // Nothing is checked while a mouse button is down, so a drag in progress
                        // is left alone until it is released.
                        if (Control.MouseButtons == MouseButtons.None)   //mouse is no longer pressed down.
                        {
                              if (SizeCheckAndResize())
                              {
                                    try
                                    {
                                          saveDataOnly = true;
                                          chartForm.SaveAndClose();
                                          // Reopens from the saved stringChartData against the
                                          // same ParentShape. The new form starts its own polling
                                          // through CompleteChartLoading.
                                          OpenChart(false, false, false);

                                    }
                                    catch (Exception ex)
                                    {
                                          Logger.LogError("Error in resize Timer ", ex);
                                    }
                                    finally
                                    {
                                          saveDataOnly = false;
                                    }

                              }

                              else
                                    resizeTimer.Start();

                        }
                        else
                              resizeTimer.Start();
                  }
                  catch
                  {
                        // Any failure keeps the polling going.
                        resizeTimer.Start();
                  }

            }

            /// <summary>
            /// Reopens the editor from the current data and refreshes the task panes.
            /// chartForm_ResizeEnd queues it after a data-only save.
            /// </summary>
            public void OpenChartVoid()
            {
                  OpenChart(false, false, false);
                  Globals.MainAddIn.UpdateTaskPanes();
            }
            /// <summary>
            /// Extracts the XML from a saved output buffer, from the last "&lt;?" to the end of the
            /// last "&lt;/chart&gt;", and also refreshes byteChartData with just that slice. If
            /// either marker is missing, the Substring call throws.
            /// </summary>
            private string GetChartData(byte[] outputData)
            {
                  string strOutputData = Encoding.UTF8.GetString(outputData);

                  int start_data = strOutputData.LastIndexOf("<?");
                  int end_data = strOutputData.LastIndexOf("</chart>") + "</chart>".Length;
                  string chartData = strOutputData.Substring(start_data, end_data - start_data);
                  byteChartData = Encoding.UTF8.GetBytes(chartData);
                  return chartData;
            }
            /// <summary>
            /// Prepares a save. It starts the timing watches that SavePriravioChart stops, records
            /// the visible form's screen rectangle for ShowSaveProgress, and clears flgClosePrs so
            /// a progress window stays up until the save finishes.
            /// </summary>
            private void beforeSavePriravioChart(IChartPolicyBase cp)
            {
                  DebugControl.performanceMonitor.StartWatch("Saving Chart");
                  DebugControl.performanceMonitor.StartWatch("Drawing Chart");
                  if ((chartForm != null) && (chartForm.Visible))
                  {
                        chartFormPosition.x = chartForm.Location.X;
                        chartFormPosition.y = chartForm.Location.Y;
                        chartFormSize = new SizeF(chartForm.Width, chartForm.Height);
                        Wizard2004.Win32.ClientToScreen((IntPtr)ap.HWND, ref chartFormPosition);
                        Globals.MainAddIn.flgClosePrs = false;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                  }
                  // Grouped PowerPoint drawing starts when the settings ask for grouped charts or
                  // the chart's own output format is powerpoint, unless this is a data-only save.
                  if (Settings.Current.SaveChartAsGrouped || cp.OutputFormat.ToLower() == "powerpoint")
                        if (!saveDataOnly)	//Do not save chart as a group if user does not want it.
                        {
                              ppDrawing = new PowerPointWizardDrawing();
                              // Drawing is set up on ChartShape at the chart's size.
                              // SavePriravioChart ends it with EndPowerpointDrawing.
                              ppDrawing.StartPowerpointDrawing(ChartShape, cp.Size);
                              return;
                        }
                  ppDrawing = null;
            }

            /// <summary>
            /// Shows a progress window parented to the given handle and centred on the recorded
            /// form rectangle, then pumps messages every 10 ms until flgClosePrs is set. For
            /// example, a form at x 100 with width 800 and a progress window 200 wide puts the
            /// window at x 400. With a null handle nothing is shown.
            /// </summary>
            private void ShowSaveProgress(object Handle)
            {
                  ProgressSave ps = null;
                  ps = new ProgressSave();
                  if (Handle != null)
                  {
                        Wizard2004.Win32.SetParent(ps.Handle, (IntPtr)(int)Handle);
                        ps.Location = new Point((int)(chartFormPosition.x + chartFormSize.Width / 2 - ps.Width / 2f), (int)(chartFormPosition.y + chartFormSize.Height / 2 - ps.Height / 2f));

                        ps.Show();

                        while (Globals.MainAddIn.flgClosePrs == false)
                        {
                              System.Windows.Forms.Application.DoEvents();
                              System.Threading.Thread.Sleep(10);
                        }
                        ps.Close();
                  }
                  ps = null;
            }

            /// <summary>
            /// Writes a rendered chart back to the slide and makes the new shape ParentShape; with
            /// saveDataOnly it only keeps the XML and Excel data in memory. The finally block
            /// always sets flgClosePrs and resets the cursor, which ends a running ShowSaveProgress
            /// loop.
            /// </summary>
            private bool SavePriravioChart(Byte[] metafilebytes, long metafileLength, Byte[] outputData, long outputDataLength, ExcelData excelData, bool isNewGantt)
            {
                  try
                  {
                        if (saveDataOnly)
                        {
                              try
                              {
                                    // A buffer without the expected XML markers makes GetChartData
                                    // throw; this path then returns false instead of passing the
                                    // exception on.
                                    stringChartData = GetChartData(outputData);
                                    exData = excelData;
                                    return true;
                              }
                              catch
                              {
                                    return false;
                              }
                        }
                        // Output format precedence: the settings default, then PowerPoint when
                        // charts are saved grouped, then the chart's own non-empty OutputFormat,
                        // taken from the standard policy or else from the new Gantt policy.
                        string outputFormat = Settings.Current.DefaultOutputFormat;
                        if (Settings.Current.SaveChartAsGrouped)
                              outputFormat = "PowerPoint";
                        if (Session.ChartPolicy != null)
                        {
                              if (Session.ChartPolicy.OutputFormat != string.Empty)
                                    outputFormat = Session.ChartPolicy.OutputFormat;
                        }
                        else if ((Session.GanttChartPolicy is NewGantt.AbsoluteGantChartPolicy_New) &&
                              ((Session.GanttChartPolicy as NewGantt.AbsoluteGantChartPolicy_New).OutputFormat != string.Empty))
                              outputFormat = (Session.GanttChartPolicy as NewGantt.AbsoluteGantChartPolicy_New).OutputFormat;

                        DebugControl.performanceMonitor.StopWatchAndLog("Drawing Chart");
                        // Grouped output needs both the powerpoint format and the drawing started
                        // by beforeSavePriravioChart. Otherwise the chart is saved as a picture.
                        if (outputFormat.ToLower() == "powerpoint" && ppDrawing != null)	//if we need to save chart as grouped.
                        {
                              // The z position is read before the old shape is deleted, so the new
                              // shape can take its place in the stacking order.
                              int zPos = ParentShape.ZOrderPosition;
                              Microsoft.Office.Interop.PowerPoint.Shape newPicShape =
                                    ppDrawing.EndPowerpointDrawing();

                              DuplicateShapeProperty(ParentShape, newPicShape);
                              ParentShape.Delete();
                              // The XML is encrypted before it is stored, and PriravioShape
                              // records the new shape's own name.
                              SaveChartDataToTags(newPicShape, SecurityLibrary.Utility.EncryptMessage(GetChartData(outputData)), excelData);
                              newPicShape.Tags.Add("Priravio", "PriravioChart");
                              newPicShape.Tags.Add("PriravioShape", newPicShape.Name);
                              SetShapeZorder(newPicShape, zPos);

                              ParentShape = newPicShape;
                              ppDrawing = null;
                        }
                        else
                        {
                              // Picture path: SaveChartInPictureShape replaces the shape with an
                              // image and writes the tags, and its result becomes ParentShape.
                              ParentShape = SaveChartInPictureShape(ParentShape, ChartShape, metafilebytes, metafileLength, outputData, outputDataLength, outputFormat, ParentSlide, excelData);
                        }

                        if (isNewGantt)
                        {
                              ParentShape.Tags.Add("PriravioGantt", "True");
                        }

                        MainAddIn wizardMainAddIn = Globals.MainAddIn;
                        // The slide window is subclassed for the slide that holds the new shape.
                        wizardMainAddIn.TrySubclassSlideWindow((Slide)ParentShape.Parent);

                        // Restores, once, the AutoSave state captured by OpenChart, then clears
                        // the capture so the next OpenChart captures again.
                        if (PPTVersion.Major >= 16 && PPTVersion.Build >= 8326)
                        {
                              if (currentAutoSaveOn.HasValue)
                              {
                                    AutoSaveOn = currentAutoSaveOn.Value;
                                    currentAutoSaveOn = null;
                                    currentPresentation = null;
                                    Wizard2004.SessionUI.ForceReleaseComObject(currentPresentation, true);
                              }
                        }
                        // Switches the thread back to the DPI context recorded by OpenChart.
                        if (currentThreadDPIAwarenessContext != Wizard2004.Win32.DPI_AWARENESS_CONTEXT.DPI_AWARENESS_CONTEXT_UNAWARE)
                              Wizard2004.Win32.SetThreadDpiAwarenessContext(currentThreadDPIAwarenessContext);

                        DebugControl.performanceMonitor.StopWatchAndLog("Saving Chart");
                        return true;
                  }
                  finally
                  {
                        Globals.MainAddIn.flgClosePrs = true;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                  }
            }
            /// <summary>
            /// Handles the form's full wizard request. It runs the wizard on the chart bytes, using
            /// the current byteChartData when none are given. If the wizard reports a change, its
            /// output becomes byteChartData and is built into a new policy; otherwise the input is
            /// rebuilt. Returns the policy, or null on failure, and always resumes polling.
            /// </summary>
            private IChartPolicy StartFullWizard(byte[] inputData, ExcelData excelData)
            {
                  try
                  {
                        resizeTimer.Stop();
                        // A copy of the current bytes is passed in, so byteChartData itself stays
                        // as it was.
                        if (inputData == null && byteChartData != null && byteChartData.Length != 0)
                        {
                              inputData = new byte[byteChartData.Length];
                              byteChartData.CopyTo(inputData, 0);
                        }
                        long outputDataLength = 0;
                        long outputMetaDataLength = 0;
                        Byte[] outputData = new Byte[1];
                        Byte[] outputMetaData = new Byte[1];
                        PriravioChart mc = new PriravioChart();
                        float HHeight = Conv.ToHiMetrics((float)Math.Round(ParentShape.Height, 4));
                        float HWidth = Conv.ToHiMetrics((float)Math.Round(ParentShape.Width, 4));

                        GetPPTFonts(ChartShape);
                        if (mc.StartMekko(PriravioForm, inputData, HHeight,
                                            HWidth, Session.Presentation.Office,
                                            string.Empty, GetPresentationBackgroundColor(),
                                            GetPresentationBackgroundIntensity(), PRES_PAPERSIZE_LETTER,
                                            ap.Version,
                                            (long)ap.ActivePresentation.DefaultLanguageID,
                                            ap.ActivePresentation.FullName + "*" + ap.ActivePresentation.TemplateName, excelData,
                            out outputDataLength, out outputData, out outputMetaDataLength, out outputMetaData))
                        {
                              // Clone the InitChart object and initialize the chart.  This is needed because
                              // we do not actually want the InitChart opject to be finished - UI completion is pending
                              byteChartData = new byte[outputDataLength];
                              // Only the first outputDataLength bytes of the wizard's output
                              // buffer are copied.
                              Array.Copy(outputData, byteChartData, outputDataLength);
                              // This InitChart overload receives no Excel data, unlike the rebuild
                              // in the else branch.
                              InitChart initChart = new InitChart(byteChartData, HHeight, HWidth, Session.Presentation.Office,
                                                                                              string.Empty, GetPresentationBackgroundColor(),
                                                                                              GetPresentationBackgroundIntensity(), PRES_PAPERSIZE_LETTER,
                                                                                              ap.Version,
                                                                                              (long)ap.ActivePresentation.DefaultLanguageID,
                                                                                              ap.ActivePresentation.FullName + "*" + ap.ActivePresentation.TemplateName, Thread.CurrentThread.CurrentUICulture, PriravioFormatsTag);
                              initChart.Start();
                              return initChart.result.chartPolicy;

                        }
                        else
                        {
                              // If the chart was not updated, then the workin chart policy has not been changed.
                              // We can clone it on the UI thread instead of was done above.
                              InitChart initChart = new InitChart(inputData, HHeight,
                                                                                              HWidth, GetPresentationOffice(),
                                                                                              "", GetPresentationBackgroundColor(), GetPresentationBackgroundIntensity(),
                                                                                              PRES_PAPERSIZE_LETTER,
                                                                                              ap.Version,
                                                                                              (long)ap.ActivePresentation.DefaultLanguageID,
                                                                                              ap.ActivePresentation.FullName + "*" + ap.ActivePresentation.TemplateName, excelData, Thread.CurrentThread.CurrentUICulture, PriravioFormatsTag);
                              initChart.Start();
                              return initChart.result.chartPolicy;
                        }
                  }
                  catch
                  {
                        return null;
                  }
                  finally
                  {
                        // In every outcome the session spreadsheet is dropped, PowerPoint's window
                        // is reactivated and polling resumes.
                        Session.SpreadSheet = null;
                        ParentWindow.Activate();
                        resizeTimer.Start();
                  }
            }

            /// <summary>
            /// Returnes chart data stored in enlosed form
            /// </summary>
            /// <returns>enlosed chart data</returns>
            private static string[,] DataToString(DataCell[,] dc)
            {
                  // Copies the grid cell by cell as text and keeps its row and column counts; null
                  // cells become empty strings.
                  string[,] dat;
                  dat = new string[dc.GetLength(0), dc.GetLength(1)];
                  for (int i = 0; i < dc.GetLength(0); i++)
                  {
                        for (int j = 0; j < dc.GetLength(1); j++)
                        {
                              if (dc[i, j] == null)
                                    dat[i, j] = "";
                              else
                                    dat[i, j] = (dc[i, j].Value).ToString();
                        }
                  }
                  return dat;
            }
            /// <summary>
            /// Returns the data of the chart currently held in Session, which must be a standard
            /// chart policy.
            /// </summary>
            public string[,] getChartData()
            {
                  return DataToString(Session.ChartPolicy.ChartDataArray.Data);
            }
            /// <summary>
            /// Loads the chart stored on the shape only to read its data. Returns null when the
            /// shape has no chart XML or anything fails, and cleans the editor afterwards.
            /// </summary>
            public string[,] getChartData(Microsoft.Office.Interop.PowerPoint.Shape shape)
            {
                  try
                  {
                        stringChartData = getChartDataFromShape(shape);
                        ExcelData exData = getExcelDataFromShape(shape);
                        if (stringChartData == string.Empty)
                              return null;

                        byteChartData = Encoding.UTF8.GetBytes(stringChartData);
                        ChartShape = GetChartShape(shape);
                        ParentShape = shape;
                        ParentWindow = ap.ActiveWindow;

                        float HHeight = Conv.ToHiMetrics((float)Math.Round(ParentShape.Height, 4));
                        float HWidth = Conv.ToHiMetrics((float)Math.Round(ParentShape.Width, 4));

                        GetPPTFonts(ChartShape);

                        InitChart initChart = new InitChart(byteChartData, HHeight, HWidth, GetPresentationOffice(),
                                                                                        string.Empty, GetPresentationBackgroundColor(),
                                                                                        GetPresentationBackgroundIntensity(), PRES_PAPERSIZE_LETTER,
                                                                                        ap.Version,
                                                                                        (long)ap.ActivePresentation.DefaultLanguageID,
                                                                                        ap.ActivePresentation.FullName + "*" + ap.ActivePresentation.TemplateName, exData, Thread.CurrentThread.CurrentUICulture, PriravioFormatsTag);
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        initChart.Start();

                        return DataToString(initChart.result.chartPolicy.ChartDataArray.Data);

                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Get Chart Data from Shape", ex);
                        return null;
                  }
                  finally
                  {
                        CleanChartEditor();
                  }
            }

            /// <summary>
            /// Replaces the current Session chart's data. Without predefined header rows the new
            /// data is taken whole; with them, the header rows are kept and the new rows follow.
            /// Excel link fields are overwritten only by non-empty values. The spreadsheet, objects
            /// and layout are then rebuilt and the form repainted.
            /// </summary>
            public void setChartData(ChartData newData, ExcelData excelData)
            {
                  if (Session.Chart is IChartPolicy)
                  {
                        IChartPolicy cp = Session.Chart as IChartPolicy;
                        if (cp.PredefinedHeaderRows == 0)
                        {
                              cp.ChartDataArray = newData;
                        }
                        else
                        {
                              // An empty column count is first refilled from the session
                              // spreadsheet, because the column count sets the width of the merged
                              // array.
                              if ((cp.ChartDataArray.ColumnCount == 0) &&
                                    (Session.SpreadSheet != null))
                              {
                                    ChartData cData = cp.ChartDataArray;
                                    Session.SpreadSheet.UpdateArrayFromSpreadsheet(ref cData);
                                    cp.ChartDataArray = cData;
                              }
                              //Updating data only, retain headers
                              ChartData cData1 = new ChartData();
                              // Sized as the PredefinedHeaderRows header rows plus the new rows.
                              // The header rows are copied in and new data starts right after them.
                              cData1.Data = new DataCell[newData.RowCount + cp.PredefinedHeaderRows, cp.ChartDataArray.ColumnCount];
                              for (int i = 0; i < cp.PredefinedHeaderRows; i++)
                              {
                                    for (int j = 0; j < cp.ChartDataArray.ColumnCount; j++)
                                          cData1[i, j] = cp.ChartDataArray[i, j];
                              }
                              // Columns beyond the chart's width are dropped and missing columns
                              // stay empty. For example, 2 header rows, new data of 5 rows by 4
                              // columns and a 3-column chart give a 7 by 3 array: rows 0 to 1 are
                              // headers and rows 2 to 6 hold the first 3 new columns.
                              int columntocopy = (newData.ColumnCount < cp.ChartDataArray.ColumnCount) ? newData.ColumnCount : cp.ChartDataArray.ColumnCount;
                              for (int i = 0; i < newData.RowCount; i++)
                              {
                                    for (int j = 0; j < columntocopy; j++)
                                          cData1[i + cp.PredefinedHeaderRows, j] = newData[i, j];
                              }
                              cp.ChartDataArray = cData1;

                        }
                        if (excelData != null)
                        {
                              if (excelData.ExcelFileName != "")
                                    cp.ExcelDataSourceName = excelData.ExcelFileName;
                              if (excelData.ExcelRangeName != "")
                                    cp.ExcelDataSourceRange = excelData.ExcelRangeName;
                              if (excelData.ExcelRangeGUID != "")
                                    cp.ExcelDataSourceRangeGUID = excelData.ExcelRangeGUID;

                              // The auto update flag is taken only together with a non-empty range
                              // time.
                              if (excelData.ExcelRangeTime != "")
                              {
                                    cp.ExcelDataSourceRangeTime = excelData.ExcelRangeTime;
                                    cp.ExcelDataSourceAutoUpdate = excelData.ExcelAutoUpdate;
                              }
                              if (excelData.ExcelRangeAddress != "")
                              {
                                    cp.ExcelDataSourceRangeAddress = excelData.ExcelRangeAddress;
                              }
                        }
                        // Order matters: the spreadsheet is updated from the data, the chart
                        // objects from the spreadsheet, and then the objects and layout are
                        // recalculated.
                        cp.UpdateSpreadSheet();
                        cp.UpdateChartObjectsFromSpreadSheet(); //this was needed to correct scale if SetObjectsFromData relayed on it.
                        cp.UpdateChartObjects();
                        cp.RecalculateChart();
                        chartForm.Invalidate(true);
                        chartForm.Refresh();
                  }



            }
            /// <summary>
            /// Writes text values into the existing cells of the current Session chart and
            /// recalculates. Only standard chart policies are changed.
            /// </summary>
            public void setChartData(string[,] newdata)
            {
                  if (Session.Chart is IChartPolicy)
                  {
                        IChartPolicy cp = Session.Chart as IChartPolicy;
                        SetChartData(cp, newdata);
                        cp.UpdateChartObjects();
                        cp.RecalculateChart();
                  }
            }

            /// <summary>
            /// Hands the whole text grid to the policy's SetChartData and recalculates. Only
            /// standard chart policies are changed.
            /// </summary>
            public void replaceChartData(string[,] newdata)
            {
                  if (Session.Chart is IChartPolicy)
                  {
                        IChartPolicy cp = Session.Chart as IChartPolicy;
                        ReplaceChartData(cp, newdata);
                        cp.UpdateChartObjects();
                        cp.RecalculateChart();
                  }
            }
            /// <summary>
            /// Overwrites values in the region both grids share and leaves all other cells
            /// untouched; null or empty strings keep the old value. For example, a 3 by 3 chart and
            /// a 2 by 4 grid update rows 0 to 1, columns 0 to 2.
            /// </summary>
            protected void SetChartData(IChartPolicy chartPolicy, string[,] newdata)
            {
                  DataCell[,] dat = chartPolicy.ChartDataArray.Data;
                  for (int i = 0; i < (dat.GetLength(0)) && (i < newdata.GetLength(0)); i++)
                        for (int j = 0; j < (dat.GetLength(1)) && (j < newdata.GetLength(1)); j++)
                        {
                              if (newdata[i, j] != null && newdata[i, j] != "")
                                    dat[i, j].Value = newdata[i, j];
                        }
            }

            protected void ReplaceChartData(IChartPolicy chartPolicy, string[,] newdata)
            {
                  chartPolicy.SetChartData(newdata);
            }


            public Microsoft.Office.Interop.PowerPoint.Shape replaceChartData(Microsoft.Office.Interop.PowerPoint.Shape shape, string[,] data)
            {
                  return setChartData(shape, data, true);
            }

            public Microsoft.Office.Interop.PowerPoint.Shape setChartData(Microsoft.Office.Interop.PowerPoint.Shape shape, string[,] data)
            {
                  return setChartData(shape, data, false);
            }
            /// <summary>
            /// Loads the chart on the shape, applies the grid by replacing or overwriting,
            /// recalculates and saves it as a new shape, returning that shape or null. A shape
            /// without chart XML returns null with only stringChartData changed.
            /// </summary>
            protected Microsoft.Office.Interop.PowerPoint.Shape setChartData(Microsoft.Office.Interop.PowerPoint.Shape shape, string[,] newdata, bool replace)
            {
                  stringChartData = getChartDataFromShape(shape);
                  if (stringChartData == string.Empty)
                        return null;

                  try
                  {
                        byteChartData = Encoding.UTF8.GetBytes(stringChartData);
                        ChartShape = GetChartShape(shape);
                        ParentShape = shape;
                        ParentWindow = ap.ActiveWindow;

                        float HHeight = Conv.ToHiMetrics((float)Math.Round(ParentShape.Height, 4));
                        float HWidth = Conv.ToHiMetrics((float)Math.Round(ParentShape.Width, 4));

                        GetPPTFonts(ChartShape);

                        InitChart initChart = new InitChart(byteChartData, HHeight, HWidth, GetPresentationOffice(),
                                                                                        string.Empty, GetPresentationBackgroundColor(),
                                                                                        GetPresentationBackgroundIntensity(), PRES_PAPERSIZE_LETTER,
                                                                                        ap.Version,
                                                                                        (long)ap.ActivePresentation.DefaultLanguageID,
                                                                                        ap.ActivePresentation.FullName + "*" + ap.ActivePresentation.TemplateName, Thread.CurrentThread.CurrentUICulture, PriravioFormatsTag);
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        initChart.Start();
                        if (initChart.result.chartPolicy == null)
                              return null;
                        if (replace)
                              ReplaceChartData(initChart.result.chartPolicy, newdata);
                        else
                              SetChartData(initChart.result.chartPolicy, newdata);

                        initChart.result.chartPolicy.UpdateChartObjects();
                        initChart.result.chartPolicy.RecalculateChart();

                        long metafileLength = 0;
                        long chartDataLength = 0;
                        Byte[] metafileBytes = new Byte[1];
                        Byte[] chartData = new Byte[1];
                        System.IO.MemoryStream outPutStream = new System.IO.MemoryStream();
                        beforeSavePriravioChart(initChart.result.chartPolicy);

                        // The metafile and XML are produced directly here instead of through
                        // SaveUpdate.
                        MetafileData.SaveMetafileData(initChart.result.chartPolicy, out metafileLength,
                                                                     out metafileBytes);
                        ChartFactory.ChartXmlConverter.WriteChart(initChart.result.chartPolicy, outPutStream);
                        chartData = outPutStream.ToArray();
                        chartDataLength = outPutStream.Length;
                        ExcelData exData = new ExcelData(initChart.result.chartPolicy.ExcelDataSourceName,
                                                                                          initChart.result.chartPolicy.ExcelDataSourceRange,
                                                                                          initChart.result.chartPolicy.ExcelDataSourceRangeGUID,
                                                                                          initChart.result.chartPolicy.ExcelDataSourceRangeTime,
                                                                                          initChart.result.chartPolicy.ExcelDataSourceRangeAddress);
                        exData.ExcelAutoUpdate = initChart.result.chartPolicy.ExcelDataSourceAutoUpdate;
                        exData.ExcelDataOutdated = initChart.result.chartPolicy.ExcelDataSourceDataOutdated;
                        exData.ExcelDataOverwritten = initChart.result.chartPolicy.ExcelDataSourceDataOverwritten;
                        Microsoft.Office.Interop.PowerPoint.Shape ret_value = null;
                        if (SavePriravioChart(metafileBytes, metafileLength, chartData, chartDataLength, exData, initChart.result.Chart is NewGantt.AbsoluteGantChartPolicy_New))
                        {
                              ret_value = ParentShape;
                        }
                        return ret_value;
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Get Chart Data from Shape", ex);
                        return null;
                  }
                  finally
                  {
                        CleanChartEditor();
                  }
            }

            /// <summary>
            /// Cleans Chart Editor's internal variables, and calls garbage collector
            /// </summary>
            private void CleanChartEditor()
            {

                  // Resets every per-chart reference in the editor, Session and SessionUI, ends
                  // any progress loop by setting flgClosePrs, and forces a collection through
                  // AddInUtilities.CallGC. stringChartData and byteChartData are not cleared here.
                  if (resizeTimer != null)
                        resizeTimer.Stop();
                  Globals.MainAddIn.flgClosePrs = true;
                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                  ParentShape = null;
                  ParentSlide = null;
                  ChartShape = null;
                  ParentWindow = null;
                  chartForm = null;
                  Session.AppWindow = null;
                  Session.ChartPolicy = null;
                  Session.GanttChartPolicy = null;
                  SessionUI.MainWindow = null;
                  AddInUtilities.CallGC();
            }
            /// <summary>
            /// Computes, in screen pixels, the form rectangle that surrounds ChartShape with
            /// padding on each side, clipped to the parent window's rectangle, plus the chart's
            /// offset inside the form. For example, with padding 5, a chart at (100, 200) sized 400
            /// by 300 and a parent rect of left 0, top 150, right 1000, bottom 600, the form is at
            /// (95, 195) sized 410 by 310 with chart offset (5, 5).
            /// </summary>
            private void getChartFormSize(ref int Top, ref int Left, ref int Width, ref int Height, ref int controlTop, ref int controlLeft, ref int controlWidth, ref int controlHeight)
            {
                  int padding = chartForm.Padding.All;
                  int controlLeft_in_pixels = ParentWindow.PointsToScreenPixelsX(ChartShape.Left);
                  int controlTop_in_pixels = ParentWindow.PointsToScreenPixelsY(ChartShape.Top);
                  int shapeFormWidth = ParentWindow.PointsToScreenPixelsX(ChartShape.Left + ChartShape.Width) - controlLeft_in_pixels;
                  int shapeFormHeight = ParentWindow.PointsToScreenPixelsY(ChartShape.Top + ChartShape.Height) - controlTop_in_pixels;

                  // Initialize RECT in order to receive resulting rectangle
                  Wizard2004.Win32.RECT rect;
                  Wizard2004.Win32.GetWindowRect(chartForm.ParentHWND, out rect);
                  controlWidth = shapeFormWidth;
                  controlHeight = shapeFormHeight;
                  // When the padded edge would cross the parent's left edge, the form starts at
                  // that edge and the chart offset shrinks. For example, a chart at pixel 2 with
                  // padding 5 and parent left 0 gives Left 0 and offset 2.
                  if (controlLeft_in_pixels - padding < rect.left)
                  {
                        Left = rect.left;
                        controlLeft = controlLeft_in_pixels - rect.left;
                  }
                  else
                  {
                        Left = controlLeft_in_pixels - padding;
                        controlLeft = padding;
                  }

                  if (controlTop_in_pixels - padding < rect.top)
                  {
                        Top = rect.top;
                        controlTop = controlTop_in_pixels - rect.top;
                  }
                  else
                  {
                        Top = controlTop_in_pixels - padding;
                        controlTop = padding;
                  }

                  // The right and bottom edges are clipped the same way, so a chart that runs past
                  // the parent is cut off at the parent's edge.
                  if (controlLeft_in_pixels + shapeFormWidth + padding > rect.right)
                  {
                        Width = rect.right - Left;
                  }
                  else
                  {
                        Width = controlLeft_in_pixels + shapeFormWidth + padding - Left;
                  }

                  if (controlTop_in_pixels + shapeFormHeight + padding > rect.bottom)
                  {
                        Height = rect.bottom - Top;
                  }
                  else
                  {
                        Height = controlTop_in_pixels + shapeFormHeight + padding - Top;
                  }
            }

            /// <summary>
            /// Callback for EnumChildWindows; returning true continues the enumeration and false
            /// stops it. A child of class PANECLASSDC is accepted when its rectangle overlaps the
            /// chart horizontally and vertically in screen pixels, and it then becomes the form's
            /// parent.
            /// </summary>
            public bool WindowEnumProc(IntPtr hwnd, int lParam)
            {

                  Wizard2004.Win32.RECT rect;
                  // GetClassName writes at most 256 characters into the buffer.
                  StringBuilder strClassName = new StringBuilder(256);
                  Wizard2004.Win32.GetClassName(hwnd, strClassName, 256);
                  if (strClassName.ToString().ToUpper() != SubClassedWindowClassName)
                        return true;
                  Wizard2004.Win32.GetWindowRect(hwnd, out rect);
                  int cxLeft = ParentWindow.PointsToScreenPixelsX(ParentShape.Left);
                  int cxRight = ParentWindow.PointsToScreenPixelsX(ParentShape.Left + ParentShape.Width);
                  // The shape's pixel span does not overlap this window horizontally, so the
                  // search continues.
                  if ((cxLeft > rect.right) || (cxRight < rect.left))
                  {
                        return true;
                  }
                  int chartLeft = ParentWindow.PointsToScreenPixelsY(chartForm.Top);
                  int chartBottom = ParentWindow.PointsToScreenPixelsY(ParentShape.Top + ParentShape.Height);

                  if ((chartLeft > rect.bottom) || (chartBottom < rect.top))
                  {
                        return true;
                  }
                  chartForm.ParentHWND = hwnd;
                  return false;
            }


            /// <summary>
            /// Checks whether the form still matches the shape. Returns true only when the chart's
            /// height-to-width ratio changed by more than 0.05, which makes ResizeDo reopen the
            /// editor. Smaller differences only move and resize the form in place, and any failed
            /// check returns false.
            /// </summary>
            private bool SizeCheckAndResize()
            {
                  try
                  {
                        int top, left, width, height, controltop, controlleft, controlwidth, controlheight;
                        try
                        {
                              //we have to do this check because when when things are moving chartForm might be null
                              //Since resizeTimer_Tick is called indefinitely we must first check all the conditions
                              //If not, it breaks
                              if (chartForm == null || !chartForm.Visible || ParentWindow == null || ParentShape == null ||
                                    ParentWindow.Active != MsoTriState.msoTrue)
                              {
                                    return false;
                              }
                              // The slide shown is not the chart's slide, so no change is
                              // reported.
                              if (ParentWindow.View.Slide != ParentShape.Parent)
                              {
                                    resizeTimer.Stop();
                                    return false;
                              }
                        }
                        catch
                        {
                              resizeTimer.Stop();
                              return false;
                        }
                        // Pending messages are processed before measuring, so the layout read
                        // below is current.
                        System.Windows.Forms.Application.DoEvents();

                        left = 0; top = 0; width = 0; height = 0;
                        controlleft = 0; controltop = 0; controlwidth = 0; controlheight = 0;

                        getChartFormSize(ref top, ref left, ref width, ref height, ref controltop, ref controlleft, ref controlwidth, ref controlheight);
                        if ((chartForm.Location.X != left || chartForm.Location.Y != top || chartForm.Height != height || chartForm.Width != width
                              || chartForm.OldRectangle.Top != controltop || chartForm.OldRectangle.Left != controlleft
                              || chartForm.OldRectangle.Width != controlwidth || chartForm.OldRectangle.Height != controlheight))
                        {
                              // For example, an old chart area 400 wide and 300 high (ratio 0.75)
                              // against a new one 500 by 300 (ratio 0.6) differs by 0.15, so the
                              // editor is reopened.
                              if (Math.Abs((float)(chartForm.OldRectangle.Height) / (float)(chartForm.OldRectangle.Width) -
                                    (float)(controlheight) / (float)(controlwidth)) > 0.05f)
                                    return true;

                              //There is a difference in the size of the window and the actual chart. 
                              //Reset to chart dimensions.
                              Wizard2004.Win32.POINT p = new Wizard2004.Win32.POINT();
                              p.x = left;
                              p.y = top;
                              Wizard2004.Win32.ScreenToClient((IntPtr)chartForm.ParentHWND, ref p);
                              chartForm.Location = new Point(p.x, p.y);
                              chartForm.Width = width;
                              chartForm.Height = height;
                              chartForm.OldRectangle = new Rectangle(controltop, controlleft, controlwidth, controlheight);
                              chartForm.Invalidate(true);
                        }

                        return false;
                  }
                  catch
                  {
                        resizeTimer.Stop();
                        return false;
                  }
            }

            /// <summary>
            /// Replaces oldShape with an image made from the metafile in the chosen output format,
            /// keeps its flip, rotation and stacking position, and writes the chart tags. With the
            /// fill save method the old shape itself may be reused, and it is then kept.
            /// </summary>
            private Microsoft.Office.Interop.PowerPoint.Shape SaveChartInPictureShape(
                  Microsoft.Office.Interop.PowerPoint.Shape oldShape,
                  Microsoft.Office.Interop.PowerPoint.Shape chartShape,
                  Byte[] metafilebytes, long metafilelength, Byte[] chartData,
                  long chartDataLength, string outputFormat, Slide slide, ExcelData excelData)
            {
                  string chartInfo = GetChartData(chartData);

                  PpShapeFormat ppSHapeFormat = PpShapeFormat.ppShapeFormatEMF;
                  // Format mapping: wmf and powerpoint give WMF, png gives PNG, and anything else
                  // gives EMF.
                  if (outputFormat.ToLower() == "wmf" || outputFormat.ToLower() == "powerpoint")
                        ppSHapeFormat = PpShapeFormat.ppShapeFormatWMF;
                  else if (outputFormat.ToLower() == "png")
                        ppSHapeFormat = PpShapeFormat.ppShapeFormatPNG;
                  int zPos = oldShape.ZOrderPosition;
                  Microsoft.Office.Interop.PowerPoint.Shape shapePicture =
                        CreateImageShape(oldShape, ppSHapeFormat, metafilebytes, metafilelength, slide);
                  if (Wizard2004.Settings.Current.SaveChartMethod.ToUpper() != "FILL")    //In fill mode the Properties are Duplicated Inside createPriravioChartPictureShape
                        DuplicateShapeProperty(oldShape, shapePicture);
                  // When a new shape replaced the old one, the old shape is deleted and the new
                  // one moved to the old z position. A reused fill shape is left where it is.
                  if (shapePicture != oldShape)	//if it is not a fill 
                  {
                        oldShape.Delete();
                        SetShapeZorder(shapePicture, zPos);
                  }
                  return createPriravioChartPictureShape(shapePicture, chartInfo, excelData);
            }

            /// <summary>
            /// Copies visual state from one shape to another. Each property has its own try, so a
            /// failure on one does not stop the rest.
            /// </summary>
            public static void DuplicateShapeProperty(Microsoft.Office.Interop.PowerPoint.Shape srcShape, Microsoft.Office.Interop.PowerPoint.Shape dstShape)
            {
                  try
                  {
                        try
                        { if (srcShape.Tags["PriravioChartImage"] == "FILL")	//Get the Fill attribute which is not preserved when we Export the shape.
                                    srcShape.Fill.Solid(); }
                        catch { }
                        try
                        {
                              // Flips are applied only when the source is flipped, so a
                              // destination is never unflipped here.
                              if (srcShape.HorizontalFlip == MsoTriState.msoTrue)
                                    dstShape.Flip(MsoFlipCmd.msoFlipHorizontal);
                        }
                        catch { }
                        try
                        {
                              if (srcShape.VerticalFlip == MsoTriState.msoTrue)
                                    dstShape.Flip(MsoFlipCmd.msoFlipVertical);
                        }
                        catch { }
                        try
                        {
                              dstShape.Rotation = srcShape.Rotation;
                        }
                        catch { }
                        // Picture formatting is copied with PickUp and Apply only between two
                        // picture shapes.
                        if (srcShape.Type == MsoShapeType.msoPicture
                              && dstShape.Type == MsoShapeType.msoPicture)
                        {
                              srcShape.PickUp();
                              dstShape.Apply();
                        }

                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Duplicate shapes Style", ex);
                  }

            }

            /// <summary>
            /// Moves a shape one step at a time until it reaches the target stacking position. For
            /// example, at position 7 with target 4 the difference is 3, so the shape is sent
            /// backward up to three times, stopping early once its position reads 4.
            /// </summary>
            public static void SetShapeZorder(Microsoft.Office.Interop.PowerPoint.Shape dstShape, int TargetZorderPosition)
            {
                  try
                  {
                        int due1 = dstShape.ZOrderPosition - TargetZorderPosition;
                        for (int i = 0; i < Math.Abs(due1); i++)
                        {
                              if (due1 > 0)
                              {
                                    dstShape.ZOrder(MsoZOrderCmd.msoSendBackward);
                              }
                              else
                              {
                                    dstShape.ZOrder(MsoZOrderCmd.msoBringForward);
                              }
                              if (dstShape.ZOrderPosition == TargetZorderPosition) break;
                        }
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Set shapes ZOrder", ex);
                  }

            }

            /// <summary>
            /// Marks a picture as a chart: it records the save method, stores the encrypted XML and
            /// Excel data through SaveChartDataToTags, and locks the aspect ratio. An empty
            /// PriravioShape tag makes GetChartShape return the picture itself.
            /// </summary>
            private static Microsoft.Office.Interop.PowerPoint.Shape createPriravioChartPictureShape(Microsoft.Office.Interop.PowerPoint.Shape shapePicture, string chartInfo, ExcelData excelData)
            {
                  shapePicture.Tags.Add("PriravioChartImage", Settings.Current.SaveChartMethod.ToUpper());            //this helps to preserve user solid color on Picture
                  chartInfo = SecurityLibrary.Utility.EncryptMessage(chartInfo);

                  shapePicture.Tags.Add("Priravio", "PriravioChart");
                  SaveChartDataToTags(shapePicture, chartInfo, excelData);
                  shapePicture.Tags.Add("PriravioShape", "");
                  shapePicture.LockAspectRatio = MsoTriState.msoCTrue;
                  return shapePicture;
            }

            /// <summary>
            /// Saves Chart Data To tags. Splits it first if needed
            /// </summary>
            /// <param name="shape"></param>
            /// <param name="chartInfo"></param>
            /// <param name="excelData"></param>
            /// <returns>int, number of tag values</returns>
            private static int SaveChartDataToTags(Microsoft.Office.Interop.PowerPoint.Shape shape, string chartInfo, ExcelData excelData)
            {
                  // Returns the number of PriravioXML tags written. This is always at least 1,
                  // even for an empty payload, because the do loop writes before it tests.
                  int _tagCounter = 0;

                  if (Settings.Current.SaveChartDataInAlternativeText)
                        try
                        {
                              // Alternative text layout: a description header, then the Excel
                              // marker with eight values joined by ~~, then the chart marker and
                              // the encrypted XML. getExcelDataFromShape and getChartDataFromShape
                              // depend on this order.
                              string _excelDataInfo =
                              PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT +
                              excelData.ExcelFileName + "~~" +
                              excelData.ExcelRangeName + "~~" +
                              excelData.ExcelRangeGUID + "~~" +
                              excelData.ExcelRangeTime + "~~" +
                              excelData.ExcelRangeAddress + "~~" +
                              excelData.ExcelAutoUpdate.ToString() + "~~" +
                              excelData.ExcelDataOverwritten.ToString() + "~~" +
                              excelData.ExcelDataOutdated.ToString();

                              shape.AlternativeText = "Enter Chart Description Here:\n\nEnd of Chart Description\n" +
                                    "DO NOT ALTER TEXT BELOW THIS POINT! IF YOU DO YOUR CHART WILL NOT BE EDITABLE!\n" +
                                    _excelDataInfo +
                                    PRIRAVIO_START_STRING_FOR_ALT_TEXT
                                    + chartInfo;
                              // PriravioSaved tells the readers that the alternative text holds
                              // chart and Excel data.
                              shape.Tags.Add("PriravioSaved", "1");
                        }
                        catch (Exception e)
                        {
                              // If the shape rejects the text (for example because it is too
                              // long), both the alternative text and the PriravioSaved flag are
                              // cleared, so readers fall back to the tags.
                              shape.AlternativeText = "";
                              try { shape.Tags.Delete("PriravioSaved"); }
                              catch { }
                              RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow,
                                                                                   "Can not save big chart data in Alternative Text." + Environment.NewLine +
                                                                                         "Data Length = " + chartInfo.Length + Environment.NewLine, e);

                        }
                  else
                  {
                        // With the alternative-text option off, old chart text is removed and the
                        // flag dropped, so readers use the tags alone.
                        if (shape.AlternativeText.Contains(PRIRAVIO_START_STRING_FOR_ALT_TEXT))
                              shape.AlternativeText = "";
                        try { shape.Tags.Delete("PriravioSaved"); }
                        catch { }
                  }

                  // The eight Excel values are also always written to PriravioExcel1 through
                  // PriravioExcel8, in the same order as in the alternative text.
                  shape.Tags.Add("PriravioExcel1", excelData.ExcelFileName);
                  shape.Tags.Add("PriravioExcel2", excelData.ExcelRangeName);
                  shape.Tags.Add("PriravioExcel3", excelData.ExcelRangeGUID);
                  shape.Tags.Add("PriravioExcel4", excelData.ExcelRangeTime);
                  shape.Tags.Add("PriravioExcel5", excelData.ExcelRangeAddress);
                  shape.Tags.Add("PriravioExcel6", excelData.ExcelAutoUpdate.ToString());
                  shape.Tags.Add("PriravioExcel7", excelData.ExcelDataOverwritten.ToString());
                  shape.Tags.Add("PriravioExcel8", excelData.ExcelDataOutdated.ToString());
                  // A range GUID that is non-empty and differs from Guid.Empty registers this
                  // Excel data in the add-in's LinkedRanges, replacing any earlier entry for the
                  // same GUID.
                  if (excelData.ExcelRangeGUID != "")
                  {
                        if (excelData.ExcelRangeGUID != Guid.Empty.ToString())
                        {
                              if (Globals.MainAddIn.LinkedRanges.ContainsKey(excelData.ExcelRangeGUID))
                                    Globals.MainAddIn.LinkedRanges[excelData.ExcelRangeGUID] = excelData;
                              else
                                    Globals.MainAddIn.LinkedRanges.Add(excelData.ExcelRangeGUID, excelData);
                        }
                  }
                  //We need to delete the old tags before adding the new ones.

                  int tagsCount = shape.Tags.Count;
                  // Matching names are collected first and deleted afterwards, because deleting by
                  // index inside the loop would shift the remaining tags.
                  List<string> delList = new List<string>();
                  for (int i = 1; i <= tagsCount; i++)
                  {
                        var key = shape.Tags.Name(i).ToUpper();
                        // Only keys that start with this prefix are removed. Extra chunk tags left
                        // over from a longer earlier save stay, but PriravioXMLTags caps how many
                        // are read back.
                        if (key.StartsWith("MEKKOXML"))
                              delList.Add(key);
                  }

                  foreach (string key in delList)
                        shape.Tags.Delete(key);

                  //Now append the data.
                  do
                  {
                        _tagCounter++;
                        // Tag values are written in chunks of at most CHUNK_SIZE (262144)
                        // characters. A 600000-character payload becomes PriravioXML1 and
                        // PriravioXML2 at 262144 each, and PriravioXML3 at 75712. PriravioXMLTags
                        // records 3.
                        int stringLength = chartInfo.Length > CHUNK_SIZE ? CHUNK_SIZE : chartInfo.Length;
                        string subChartInf = chartInfo.Substring(0, stringLength);
                        chartInfo = chartInfo.Substring(stringLength);
                        shape.Tags.Add("PriravioXML" + _tagCounter, subChartInf);
                  }
                  while (chartInfo.Length > 0);
                  // The count is written last, and getChartDataFromShape reads back exactly that
                  // many chunks.
                  shape.Tags.Add("PriravioXMLTags", _tagCounter.ToString());
                  return _tagCounter;
            }

            /// <summary>
            /// Applies a changed Excel source to a shape's tags. A link time newer than the shape's
            /// marks the chart as outdated. If auto update is on and the data is outdated or
            /// overwritten, the chart is redrawn from the link, sh is replaced by the new shape and
            /// true is returned; a failed redraw turns auto update off.
            /// </summary>
            public bool UpdateShapeExcelData(ref Microsoft.Office.Interop.PowerPoint.Shape sh, ExcelData excelData)
            {
                  //we need to only update these excel settings as this method is called when excel external source
                  //is changed. We do not have to update the right side of the dialog. That will be updated when
                  //A linked range is refreshed.
                  sh.Tags.Add("PriravioExcel1", excelData.ExcelFileName);
                  sh.Tags.Add("PriravioExcel2", excelData.ExcelRangeName);
                  sh.Tags.Add("PriravioExcel5", excelData.ExcelRangeAddress);

                  //if the last refresh time is modified, modify the tags accordingly
                  string chartDataRangeTime = sh.Tags["PriravioExcel4"];
                  long chartRangeTime = 0, linkRangeTime = 0;
                  // The tag times are compared as longs. Only a strictly newer link time marks the
                  // chart as outdated (PriravioExcel8). Unparsable values skip the update.
                  if (long.TryParse(chartDataRangeTime, out chartRangeTime) &&
                        long.TryParse(excelData.ExcelRangeTime, out linkRangeTime) &&
                        linkRangeTime > chartRangeTime)
                  {
                        // For example, if PriravioExcel4 holds 100 and the link time is 150, then
                        // 150 is stored and PriravioExcel8 is set to True. A link time of 100
                        // changes nothing.
                        sh.Tags.Add("PriravioExcel4", excelData.ExcelRangeTime);
                        sh.Tags.Add("PriravioExcel8", "True");

                        //Changes made. Update the Alternate text so the settings will be saved.
                        UpdateAltTextExcelData(sh);
                  }
                  // Auto update applies only when PriravioExcel6 holds exactly True.
                  if (sh.Tags["PriravioExcel6"] == "True")
                  {
                        if (sh.Tags["PriravioExcel7"] == "True" || sh.Tags["PriravioExcel8"] == "True")
                        {
                              Microsoft.Office.Interop.PowerPoint.Shape priravioShape = null;
                              // UpdateChart runs with Excel links, a settings refresh and no
                              // transparency, and cleans the editor when it finishes.
                              UpdateChart(sh, ref priravioShape, true, true, false);
                              if (priravioShape != null)
                              {
                                    priravioShape.Tags.Add("PriravioExcel8", "False");	//We just updated so we reset
                                    priravioShape.Tags.Add("PriravioExcel6", "True");		//AutoUpdate flag is still set true
                                    UpdateAltTextExcelData(priravioShape);
                                    sh = priravioShape;
                                    return true;
                              }
                              else
                              {
                                    // After a failed redraw, auto update is switched off, so later
                                    // changes do not try again.
                                    sh.Tags.Add("PriravioExcel6", "False");
                                    UpdateAltTextExcelData(sh);


                              }
                        }
                  }
                  return false;
            }

            /// <summary>
            /// Updates ALT text
            /// </summary>
            /// <param name="sh">shape, which we need to update ALT text Excel info for</param>
            public void UpdateAltTextExcelData(Microsoft.Office.Interop.PowerPoint.Shape sh)
            {
                  StringBuilder chartInfo = new StringBuilder();
                  // Only shapes flagged PriravioSaved carry Excel data in their alternative text,
                  // so other shapes are left unchanged.
                  if (sh.Tags["PriravioSaved"] != "")
                  {
                        if (sh.AlternativeText.Contains(PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT))
                        {
                              // The text after the Excel marker is rebuilt from the eight
                              // PriravioExcel tags, and everything from the chart-data marker
                              // onward is kept. The chart-data marker must still be present or
                              // IndexOf gives -1 and Substring throws.
                              int _startPosition = sh.AlternativeText.IndexOf(PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT) + PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT.Length;

                              // Each of the eight values is followed by ~~, the last one included.
                              StringBuilder sb = new StringBuilder();
                              for (int i = 1; i <= 8; i++)
                              {
                                    sb.Append(sh.Tags["PriravioExcel" + i.ToString()] + "~~");
                              }
                              sh.AlternativeText = sh.AlternativeText.Substring(0, _startPosition) +
                              sb.ToString() +
                              sh.AlternativeText.Substring(sh.AlternativeText.IndexOf(PRIRAVIO_START_STRING_FOR_ALT_TEXT));
                        }
                  }
            }
            /// <summary>
            /// Creates a PowerPoint Image shape from the existing shape 
            /// </summary>
            /// <param name="chartShape">existing shape from which an image shape is created</param>
            /// <param name="ppSHapeFormat">shape format of the image</param>
            /// <returns></returns>
            private static Microsoft.Office.Interop.PowerPoint.Shape CreateImageShape(Microsoft.Office.Interop.PowerPoint.Shape oldShape, PpShapeFormat ppShapeFormat, Slide sl = null)
            {
                  // Makes an image copy of a shape by exporting it to the temporary image file and
                  // adding that file as a picture at the same bounds. The picture goes on the
                  // given slide, or on the shape's own slide when none is given.
                  if (sl == null)
                  {
                        sl = (Slide)(oldShape.Parent);
                  }
                  float left = oldShape.Left;
                  float top = oldShape.Top;
                  float width = oldShape.Width;
                  float height = oldShape.Height;
                  string imageFileName = getImageFileName(ppShapeFormat);

                  oldShape.Export(imageFileName, ppShapeFormat, 0, 0, PpExportMode.ppScaleXY);

                  return AddPicture(sl, imageFileName, left, top, width, height);
            }

            private static Microsoft.Office.Interop.PowerPoint.Shape CreateImageShape(
                  Microsoft.Office.Interop.PowerPoint.Shape oldShape,
                  PpShapeFormat ppShapeFormat,
                  Byte[] metafilebytes, long metafilelength, Slide sl)
            {
                  // The metafile bytes are written to the fixed temporary file for the format,
                  // replacing whatever an earlier save left there.
                  string imageFileName = getImageFileName(ppShapeFormat);
                  FileStream newFile = new FileStream(imageFileName, FileMode.Create);
                  BinaryWriter binWriter = new BinaryWriter(newFile);
                  binWriter.Write(metafilebytes);
                  newFile.Close();

                  if (sl == null)
                  {
                        sl = (Slide)(oldShape.Parent);
                  }
                  float left = oldShape.Left;
                  float top = oldShape.Top;
                  float width = oldShape.Width;
                  float height = oldShape.Height;
                  Microsoft.Office.Interop.PowerPoint.Shape shapePicture = null;

                  // Fill method: an existing fill chart shape is reused, otherwise a plain
                  // rectangle is added, and in both cases the image becomes its picture fill.
                  // Other methods add a picture shape.
                  if (Settings.Current.SaveChartMethod.ToUpper() == "FILL")
                  {
                        if ((oldShape.Tags["PriravioChartImage"] == "FILL") && (oldShape.Tags["Priravio"] == "PriravioChart"))
                        {
                              shapePicture = oldShape;
                        }
                        else
                        {
                              shapePicture = AddRectangularShape(sl, left, top, width, height); //add shape with fill properties
                        }
                        shapePicture.Fill.Visible = MsoTriState.msoTrue;
                        shapePicture.Fill.UserPicture(imageFileName);
                  }
                  else
                  {
                        shapePicture = AddPicture(sl, imageFileName, left, top, width, height);  //add picture
                  }
                  return shapePicture;

            }



            /// <summary>
            /// Adds a picture and checks that the slide's shape count grew. While it has not grown,
            /// the returned shape is set aside and another picture is added. All shapes set aside
            /// are then deleted, newest first, and only the last one is returned.
            /// </summary>
            public static Microsoft.Office.Interop.PowerPoint.Shape AddPicture(Slide sl, string imageFileName,
                  float left, float top, float width, float height)
            {
                  int shapeCount = sl.Shapes.Count;
                  System.Collections.ArrayList ticket_shapes = new ArrayList();
                  Microsoft.Office.Interop.PowerPoint.Shape shapePicture =
                        sl.Shapes.AddPicture(imageFileName, MsoTriState.msoFalse, MsoTriState.msoTrue,
                                                                     left, top, width, height);
                  while (sl.Shapes.Count == shapeCount)
                  {
                        ticket_shapes.Add(shapePicture);
                        shapePicture = sl.Shapes.AddPicture(imageFileName, MsoTriState.msoFalse, MsoTriState.msoTrue,
                                                                     left, top, width, height);
                  }
                  while (ticket_shapes.Count > 0)
                  {
                        (ticket_shapes[ticket_shapes.Count - 1] as Microsoft.Office.Interop.PowerPoint.Shape).Delete();
                        ticket_shapes.Remove(ticket_shapes[ticket_shapes.Count - 1]);
                  }
                  return shapePicture;
            }

            /// <summary>
            /// Adds a rectangle using the same count check as AddPicture. It then hides the outline
            /// and clears reflection, glow, soft edge, 3-D and shadow, logging instead of failing
            /// when one of these cannot be set.
            /// </summary>
            public static Microsoft.Office.Interop.PowerPoint.Shape AddRectangularShape(Slide sl, float left, float top, float width, float height)
            {
                  int shapeCount = sl.Shapes.Count;
                  System.Collections.ArrayList ticket_shapes = new ArrayList();
                  Microsoft.Office.Interop.PowerPoint.Shape shapePicture =
                        sl.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle,
                        left, top, width, height);
                  while (sl.Shapes.Count == shapeCount)
                  {
                        ticket_shapes.Add(shapePicture);
                        shapePicture = sl.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle,
                        left, top, width, height);
                  }
                  while (ticket_shapes.Count > 0)
                  {
                        (ticket_shapes[ticket_shapes.Count - 1] as Microsoft.Office.Interop.PowerPoint.Shape).Delete();
                        ticket_shapes.Remove(ticket_shapes[ticket_shapes.Count - 1]);
                  }
                  shapePicture.Line.Style = MsoLineStyle.msoLineSingle;
                  shapePicture.Line.Visible = MsoTriState.msoFalse;
                  try
                  {	//Clear enterface settings
                        shapePicture.Reflection.Type = MsoReflectionType.msoReflectionTypeNone;
                        shapePicture.Glow.Radius = 0f;
                        shapePicture.SoftEdge.Type = MsoSoftEdgeType.msoSoftEdgeTypeNone;
                        shapePicture.ThreeD.Visible =  MsoTriState.msoFalse;
                        shapePicture.Shadow.Visible =  MsoTriState.msoFalse;
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("AddRectangularShape: Removing Chart shape properties", ex);
                  }
                  return shapePicture;
            }

            /// <summary>
            /// Returns a fixed file name in the user's temp folder for each format, so every save
            /// reuses and overwrites the same file.
            /// </summary>
            private static string getImageFileName(PpShapeFormat ppSHapeFormat)
            {
                  string tempPath = System.IO.Path.GetTempPath();
                  if (ppSHapeFormat == PpShapeFormat.ppShapeFormatWMF)
                        return System.IO.Path.Combine(tempPath, "newPriravioChart.wmf");
                  else if (ppSHapeFormat == PpShapeFormat.ppShapeFormatPNG)
                        return System.IO.Path.Combine(tempPath, "newPriravioChart.png");
                  else
                        return System.IO.Path.Combine(tempPath, "newPriravioChart.emf");


            }

            public static class OLEConvertResult
            {
                  public const OLEConversionEnum CanBeConverted = OLEConversionEnum.SUCCESS;
            }

            /// <summary>
            /// Asks the embedded object, through a late-bound ChartHasXMLData call, whether it
            /// holds XML. True means it can be converted; otherwise conversion depends on the full
            /// .NET Framework 4 being installed. Any failure, including a missing method, reports a
            /// corrupted OLE server.
            /// </summary>
            public static OLEConversionEnum OLEDataCanBeConverted(Microsoft.Office.Interop.PowerPoint.Shape shape)
            {
                  try
                  {
                        object ole_object = shape.OLEFormat.Object;
                        object hasXmLdata = ole_object.GetType().InvokeMember("ChartHasXMLData",
                                                                                                    BindingFlags.InvokeMethod, null, ole_object, null);
                        if (true.Equals(hasXmLdata))
                        {
                              return OLEConversionEnum.SUCCESS;
                        }
                        else if (Wizard2004.Settings.WizardPath.IsNet4FullInstalled())
                              return OLEConversionEnum.SUCCESS;
                        else
                              return OLEConversionEnum.NET4_NOT_INSTALLED;

                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("OLEDataCanBeConverted:", ex);
                        return OLEConversionEnum.CORRUPTED_OLE_SERVER;
                  }
            }
            /// <summary>
            /// Offers to run the .NET Framework 4 installer from the installation path. If it
            /// cannot be started, the error is logged and reported in a message box.
            /// </summary>
            public static void AskToInstallNet4Full(string msg)
            {
                  if (DialogResult.Yes == MessageBox.Show(msg, BaseResourceStrings.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Error))
                  {
                        try
                        {
                              string path = Wizard2004.Settings.Current.InstallationPath + @"dotNetFx40_Full_setup.exe";
                              Logger.LogInfo("Net4install", path);
                              System.Diagnostics.Process.Start(path);
                        }
                        catch (Exception e)
                        {
                              Logger.LogError("Net4install", e);
                              MessageBox.Show(Logger.ConsultLogInfo, "Can not start .NET Framework 4.0 installation.");
                        }
                  }
            }
            /// <summary>
            /// Gets the chart XML from an embedded legacy object through a late-bound GetChartData
            /// call that returns bytes. Returns empty text when the bytes match neither layout or
            /// anything throws, and callers treat that as a failed conversion.
            /// </summary>
            public static string GetChartDataFromOleObject(Microsoft.Office.Interop.PowerPoint.Shape shape)
            {
                  try
                  {

                        object ole_object = shape.OLEFormat.Object;
                        Type objType = ole_object.GetType();
                        string sh_info = "";
                        Byte[] chartSourceData = (Byte[])objType.InvokeMember("GetChartData",
                                                                BindingFlags.InvokeMethod, null, ole_object, null);
                        bool checkXML = false;
                        long chartDataOffset = 0;
                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream(
                                                                        chartSourceData, 0, chartSourceData.Length))
                        {
                              System.IO.StreamReader sr = new System.IO.StreamReader(ms);
                              char[] xmlTagChars = new char[11];
                              // The first 11 characters decide the layout: a buffer that starts
                              // with the XML declaration is read whole from position 0.
                              sr.Read(xmlTagChars, 0, 11);
                              string xmlTag = new string(xmlTagChars);
                              if (xmlTag == "<?xml versi")
                              {
                                    checkXML = true;
                                    ms.Position = 0;
                              }
                              else
                              {
                                    string trimFromEnd = ("</PriravioChart>");
                                    System.IO.StreamReader sr1 = new System.IO.StreamReader(ms, Encoding.UTF8);
                                    // Otherwise the blob is expected to end in "</PriravioChart>"
                                    // followed by an 8-byte Int64. That Int64 is the byte offset
                                    // where the XML starts.
                                    ms.Seek(-(trimFromEnd.Length + 8), System.IO.SeekOrigin.End);
                                    // For example, in a 5000-byte buffer the 16-character end tag
                                    // is checked at bytes 4976 to 4991. If it matches, the last 8
                                    // bytes give the start offset, say 1200; the length is cut to
                                    // 4992, and the bytes from 1200 onward are read as UTF-8.
                                    char[] readChars = new char[trimFromEnd.Length];
                                    sr1.Read(readChars, 0, trimFromEnd.Length);
                                    string ret = new string(readChars);
                                    if (ret == trimFromEnd)
                                    {
                                          ms.Seek(-8, System.IO.SeekOrigin.End);
                                          System.IO.BinaryReader br = new System.IO.BinaryReader(ms);
                                          chartDataOffset = br.ReadInt64();
                                          ms.SetLength(ms.Length - 8);
                                          ms.Seek((long)chartDataOffset, System.IO.SeekOrigin.Begin);
                                          checkXML = true;
                                    }
                              }
                              if (checkXML)
                              {
                                    sh_info = (new StreamReader(ms, Encoding.UTF8)).ReadToEnd();
                              }
                        }
                        sh_info = sh_info.Replace("ShowAnnotationLine=\"false\"", "");		//No support for this legacy attribute
                        return sh_info;
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("GetChartDataFromOleObject", ex);
                        return string.Empty;
                  }
            }

            /// <summary>
            /// Replaces an embedded legacy chart object with a picture chart. The XML is read from
            /// the object and its size normalized; then a picture is made from the object, the
            /// chart tags are written, and the properties and z order are copied before the object
            /// is deleted. SaveChartMethod is forced to Picture meanwhile, so the
            /// PriravioChartImage tag reads PICTURE, and it is restored in finally.
            /// </summary>
            public static OLEConversionEnum TryConvertShape(
                  Microsoft.Office.Interop.PowerPoint.Shape sh, ref Microsoft.Office.Interop.PowerPoint.Shape grpShape)
            {

                  string currentSaveChartMethod = Settings.Current.SaveChartMethod;
                  Settings.Current.SaveChartMethod = "Picture";
                  bool fixPublishing = false;
                  try
                  {
                        // Only embedded OLE objects with one of these two ProgIDs are converted.
                        // Anything else returns BINARY_DESERIALIZATION_ERROR.
                        if (sh.Type == MsoShapeType.msoEmbeddedOLEObject)
                              if (sh.OLEFormat.ProgID == "GraphicsWizardChart" || sh.OLEFormat.ProgID == "ChartWizardChart")
                              {
                                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                                    string sh_info = GetChartDataFromOleObject(sh);
                                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                                    if (sh_info == string.Empty)
                                    {
                                          grpShape = null;
                                          return OLEConversionEnum.BINARY_DESERIALIZATION_ERROR;
                                    }
                                    try
                                    {
                                          XmlDocument oldData = new XmlDocument();
                                          // With XmlResolver set to null, no external resources
                                          // are resolved while loading.
                                          oldData.XmlResolver = null;
                                          oldData.Load(new System.IO.MemoryStream(Encoding.UTF8.GetBytes(sh_info)));
                                          XPathNodeIterator xpnIt = oldData.CreateNavigator().Select("PriravioChart[1]");
                                          xpnIt.MoveNext();
                                          string path = xpnIt.Current.GetAttribute("Width", string.Empty);
                                          float width = default(float);
                                          float height = default(float);
                                          if (path != string.Empty)
                                          {
                                                width = XmlConvert.ToSingle(path);
                                          }
                                          path = xpnIt.Current.GetAttribute("Height", string.Empty);
                                          if (path != string.Empty)
                                          {
                                                height = XmlConvert.ToSingle(path);
                                          }
                                          // Height is fixed at 16034 and width follows the stored
                                          // aspect ratio; for example, width 20000 and height
                                          // 10000 give ratio 2 and width 32068. Without a positive
                                          // stored size, the width becomes 29154.
                                          float rto = 0;
                                          if (height > 0 && width > 0)
                                                rto = width / height;
                                          height = 16034f;
                                          if (rto > 0)
                                                width = height * rto;
                                          else
                                                width = 29154f;

                                          XmlNode node = ((IHasXmlNode)xpnIt.Current).GetNode();
                                          // Written with the invariant culture, so the decimal
                                          // separator is always a period.
                                          node.Attributes["Height"].Value = String.Format(CultureInfo.InvariantCulture, "{0}", height);
                                          node.Attributes["Width"].Value = String.Format(CultureInfo.InvariantCulture, "{0}", width);
                                          sh_info = oldData.OuterXml;
                                    }
                                    catch (Exception ex)
                                    {
                                          // A failure here keeps the XML unchanged, and the
                                          // conversion continues.
                                          Logger.LogError("Convert from Ole Update XML", ex);
                                    }
                                    int zPos = sh.ZOrderPosition;
                                    Microsoft.Office.Interop.PowerPoint.Shape shapePicture = CreateImageShape(
                                          sh, PpShapeFormat.ppShapeFormatEMF, null);
                                    grpShape = createPriravioChartPictureShape(shapePicture,
                                                                      sh_info, new ExcelData());
                                    DuplicateShapeProperty(sh, grpShape);
                                    sh.Delete();
                                    // Set only after deletion, so the finally block releases the
                                    // COM reference of a shape that has already been removed.
                                    fixPublishing = true;
                                    SetShapeZorder(grpShape, zPos);
                                    return OLEConversionEnum.SUCCESS;
                              }

                        return OLEConversionEnum.BINARY_DESERIALIZATION_ERROR;
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Convert from Ole TotalTextChangedEventArgs Priravio6", ex);
                        return OLEConversionEnum.BINARY_DESERIALIZATION_ERROR;
                  }
                  finally
                  {
                        if (fixPublishing)
                              Wizard2004.SessionUI.ForceReleaseComObject(sh, true);
                        Settings.Current.SaveChartMethod = currentSaveChartMethod;
                  }
            }

            /// <summary>
            /// Reads a shape's chart XML from the alternative text, the chunked tags, or both, and
            /// decrypts it when it does not start with an XML declaration; empty text means neither
            /// source has data. When both exist and differ, the tag copy wins only if its major
            /// version is 3 to 6 with minor below 7 and its modification time plus one day is not
            /// earlier than the alternative-text copy's.
            /// </summary>
            public static string getChartDataFromShape(Microsoft.Office.Interop.PowerPoint.Shape sh)
            {
                  int tmp_tagCounter;
                  StringBuilder chartInfo1 = new StringBuilder();
                  StringBuilder chartInfo2 = new StringBuilder();
                  // Alternative text is read only when the shape has no tags, is marked
                  // PriravioSaved, or lacks the Priravio tag. Otherwise only the chunked tags are
                  // used.
                  if (sh.Tags.Count == 0 || sh.Tags["PriravioSaved"] != "" || sh.Tags["Priravio"] == "")
                  {
                        if (sh.AlternativeText.Contains(PRIRAVIO_START_STRING_FOR_ALT_TEXT))
                              chartInfo1.Append(sh.AlternativeText.Substring(sh.AlternativeText.IndexOf(PRIRAVIO_START_STRING_FOR_ALT_TEXT) + PRIRAVIO_START_STRING_FOR_ALT_TEXT.Length));
                  }
                  // The chunk count is read back from PriravioXmlTags. This works because
                  // PowerPoint tag names are case-insensitive, and the save writes
                  // "PriravioXMLTags".
                  if (int.TryParse(sh.Tags["PriravioXmlTags"], out tmp_tagCounter))
                  {
                        for (int i = 1; i <= tmp_tagCounter; i++)
                        {
                              chartInfo2.Append(sh.Tags["PriravioXML" + i.ToString()]);
                        }
                  }
                  // Neither source holds data, so the shape carries no chart.
                  if (chartInfo1.Length == 0 && chartInfo2.Length == 0)
                        return "";

                  string chartInfo = "";
                  bool comparisonEqual = true;
                  if (chartInfo1.Length == 0)
                  {
                        chartInfo = chartInfo2.ToString();
                        Logger.LogVerbose("Read Chart", "Chart Restored From Tags");
                  }

                  else if (chartInfo2.Length == 0)
                  {
                        chartInfo = chartInfo1.ToString();
                        Logger.LogVerbose("Read Chart", "Chart Restored From Alt Text");
                  }
                  else if (chartInfo2.Length != chartInfo1.Length)
                        comparisonEqual = false;
                  else
                  {
                        // The capacities are made equal because StringBuilder.Equals in .NET
                        // Framework compares capacity as well as content.
                        chartInfo2.Capacity = chartInfo2.Length + 1;
                        chartInfo1.Capacity = chartInfo1.Length + 1;
                        comparisonEqual = chartInfo1.Equals(chartInfo2);
                  }
                  // When both sources are present, the alternative-text copy becomes the
                  // candidate, whether or not it equals the tag copy.
                  if (chartInfo == "")
                  {
                        chartInfo = chartInfo1.ToString();
                        Logger.LogVerbose("Read Chart", "Chart Restored From Alt Text");
                  }
                  if (!chartInfo.StartsWith("<?xml version"))
                        chartInfo = SecurityLibrary.Utility.DeryptMessage(chartInfo);
                  if (comparisonEqual)
                        return chartInfo;

                  DebugControl.performanceMonitor.StartWatch("Read and compare two tags");
                  Logger.LogVerbose("Read Chart", "And Chart Restored From Tag to compare");
                  string tagChartinfo = chartInfo2.ToString();
                  if (!tagChartinfo.StartsWith("<?xml version"))
                        tagChartinfo = SecurityLibrary.Utility.DeryptMessage(tagChartinfo);
                  int[] chartinfoVersion = getChartVersion(chartInfo);
                  int[] tagChartinfoVersion = getChartVersion(tagChartinfo);
                  DebugControl.performanceMonitor.StopWatchAndLog("Read and compare two tags");
                  // For example, a qualifying tag copy modified 10 hours before the
                  // alternative-text copy still wins, while one modified 2 days earlier does not.
                  // Versions come from the first 200 characters only, and any other version keeps
                  // the alternative-text copy.
                  if (tagChartinfoVersion[0] > 2 && tagChartinfoVersion[0] <= 6 && tagChartinfoVersion[1] < 7)
                  {
                        DateTime chartInfoModifiedTime = getChartModifiedTime(chartInfo);
                        DateTime tagChartInfoModifiedTime = getChartModifiedTime(tagChartinfo);
                        tagChartInfoModifiedTime = tagChartInfoModifiedTime.AddDays(1.0);
                        if (tagChartInfoModifiedTime >= chartInfoModifiedTime)
                              return tagChartinfo;
                  }
                  return chartInfo;
            }
            /// <summary>
            /// Reads the eight Excel link values from the alternative-text block, when
            /// PriravioSaved is set, and from the PriravioExcel tags. When the two differ in any
            /// way, the alternative-text values win. Returns null when the split yields fewer than
            /// five values.
            /// </summary>
            public static ExcelData getExcelDataFromShape(Microsoft.Office.Interop.PowerPoint.Shape sh)
            {
                  StringBuilder chartInfo1 = new StringBuilder();
                  StringBuilder chartInfo2 = new StringBuilder();

                  // The alternative-text block is trusted only while the shape carries a non-empty
                  // PriravioSaved tag.
                  if (sh.Tags["PriravioSaved"] != "")
                  {
                        if (sh.AlternativeText.Contains(PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT))
                        {
                              int _exceldataStart = sh.AlternativeText.IndexOf(PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT) + PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT.Length;
                              chartInfo1.Append(sh.AlternativeText.Substring(_exceldataStart, sh.AlternativeText.IndexOf(PRIRAVIO_START_STRING_FOR_ALT_TEXT) - _exceldataStart));
                        }

                  }
                  // Each tag value is followed by ~~, so this builder is never empty, even when
                  // every tag is missing.
                  for (int i = 1; i <= 8; i++)
                  {
                        chartInfo2.Append(sh.Tags["PriravioExcel" + i.ToString()] + "~~");
                  }
                  if (chartInfo1.Length == 0 && chartInfo2.Length == 0)
                        return null;
                  string chartInfo = "";
                  bool comparisonEqual = true;

                  if (chartInfo1.Length == 0)
                        chartInfo = chartInfo2.ToString();
                  else if (chartInfo2.Length == 0)
                        chartInfo = chartInfo1.ToString();

                  else if (chartInfo2.Length != chartInfo1.Length)
                        comparisonEqual = false;
                  else
                  {
                        chartInfo2.Capacity = chartInfo2.Length + 1;
                        chartInfo1.Capacity = chartInfo1.Length + 1;
                        comparisonEqual = chartInfo1.Equals(chartInfo2);
                  }

                  if (chartInfo == "")
                        chartInfo = chartInfo1.ToString();

                  if (!comparisonEqual)
                        chartInfo = chartInfo1.ToString();

                  string[] excelValues = Wizard2004.Ext.SplitSpecial(chartInfo, "~~");	//Changed. We will have other delimiter for "".

                  if (excelValues == null || excelValues.Length < 5)
                        return null;
                  // The first five values are file, range name, GUID, time and address, in the
                  // order SaveChartDataToTags writes them. The three flags are optional and count
                  // as true only for the text TRUE, in any letter case.
                  ExcelData exData = new ExcelData(excelValues[0], excelValues[1], excelValues[2], excelValues[3], excelValues[4]);
                  if (excelValues.Length > 5)
                        exData.ExcelAutoUpdate = excelValues[5].ToUpper() == "TRUE";
                  if (excelValues.Length > 6)
                        exData.ExcelDataOverwritten = excelValues[6].ToUpper() == "TRUE";
                  if (excelValues.Length > 7)
                        exData.ExcelDataOutdated = excelValues[7].ToUpper() == "TRUE";


                  return exData;
            }
            /// <summary>
            /// Parses the first two parts of the PriravioVersion attribute found within the first
            /// 200 characters; a value A.B.C gives {A, B, 0, 0}. Fewer than three dot-separated
            /// parts, text shorter than 200 characters, or a parse error gives all zeros.
            /// </summary>
            private static int[] getChartVersion(string chartinfo)
            {
                  int[] ver = new int[4];
                  try
                  {
                        string strT = chartinfo.Substring(0, 200);
                        int beg = strT.IndexOf("PriravioVersion", 0);
                        if (beg > 0)
                        {
                              beg = strT.IndexOf("\"", beg);
                              if (beg > 0)
                              {
                                    int end = strT.IndexOf("\"", beg + 1);
                                    string verstr = "";
                                    if (end > beg + 1)
                                          verstr = strT.Substring(beg + 1, end - beg - 1);
                                    string[] verarr = verstr.Split(".".ToCharArray());
                                    if (verarr.Length > 2)
                                    {
                                          ver[0] = int.Parse(verarr[0]);
                                          ver[1] = int.Parse(verarr[1]);
                                    }
                              }
                        }
                  }
                  catch { }
                  return ver;

            }
            /// <summary>
            /// Finds the DateModified attribute within the first 500 characters and parses it with
            /// the invariant culture. A missing, empty or unparsable value, or text shorter than
            /// 500 characters, gives the current time.
            /// </summary>
            private static DateTime getChartModifiedTime(string chartinfo)
            {
                  DateTime date = DateTime.Now;
                  try
                  {
                        string strT = chartinfo.Substring(0, 500);
                        int beg = strT.IndexOf("DateModified", 0);
                        if (beg > 0)
                        {
                              beg = strT.IndexOf("\"", beg);
                              if (beg > 0)
                              {
                                    int end = strT.IndexOf("\"", beg + 1);
                                    DateTime retVal;
                                    if (end > beg + 1 &&
                                          DateTime.TryParse(strT.Substring(beg + 1, end - beg - 1),
                                                                               CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out retVal))
                                          date = retVal;
                              }
                        }
                  }
                  catch { }
                  return date;

            }

            /// <summary>
            /// Ungroups a chart shape and keeps the chart data in the tags of the resulting group.
            /// </summary>
            /// <param name="sh">the chart shape to ungroup</param>
            public static void ConvertPriravioShapeToGroup(Microsoft.Office.Interop.PowerPoint.Shape sh)
            {

                  // Chart and Excel data are read before Ungroup, while sh still carries its tags.
                  try
                  {
                        string oldDataString = getChartDataFromShape(sh);
                        ExcelData exData = getExcelDataFromShape(sh);
                        Microsoft.Office.Interop.PowerPoint.Shape newShape = null;
                        try
                        { newShape = sh.Ungroup()[1]; }
                        catch { }
                        if (newShape == null) return;
                        else newShape.Tags.Add("PriravioChartImage", Settings.Current.SaveChartMethod.ToUpper());            //this helps to preserve user solid color on Picture
                        SaveChartDataToTags(newShape, oldDataString, exData);
                        newShape.Tags.Add("Priravio", "UngroupedPriravioChart");
                        newShape.Tags.Add("PriravioShape", "");
                        // On application versions 14 and later, lines thinner than 1 point in
                        // members other than text boxes are widened to 1 point.
                        if (Convert.ToDouble(Globals.MainAddIn.Application.Version, CultureInfo.InvariantCulture) >= 14)
                        {
                              foreach (Microsoft.Office.Interop.PowerPoint.Shape mysh in newShape.GroupItems)
                              {
                                    try
                                    {
                                          if (mysh.Type != MsoShapeType.msoTextBox && mysh.Line.Weight < 1)
                                                mysh.Line.Weight = 1;
                                    }
                                    catch { }
                              }
                        }
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("ChartEditor.UngroupShape. Cannot Select Chart Shape", ex);
                  }

            }

            /// <summary>
            /// gets a group shape, and retrieves the underlining chart shape
            /// </summary>
            /// <param name="groupShape">a group shape containing chart shape</param>
            /// <returns>chart shape</returns>
            public static Microsoft.Office.Interop.PowerPoint.Shape GetChartShape(Microsoft.Office.Interop.PowerPoint.Shape groupShape)
            {
                  try
                  {
                        // A named PriravioShape tag means the chart sits inside a group. The first
                        // matching member is returned, otherwise the shape itself.
                        if (groupShape.Tags["PriravioShape"] != "")
                        {
                              string chartShapeName = groupShape.Tags["PriravioShape"];
                              foreach (Microsoft.Office.Interop.PowerPoint.Shape sh in groupShape.GroupItems)
                              {
                                    // A member also matches when it carries any PriravioChartImage
                                    // tag. Errors, such as reading group items from a shape that
                                    // has none, return the shape itself.
                                    if (sh.Name == chartShapeName ||
                                          sh.Tags["PriravioChartImage"] != "")
                                    {
                                          return sh;
                                    }
                              }
                        }
                        return groupShape;
                  }
                  catch
                  {
                        return groupShape;
                  }
            }

            /// <summary>
            /// Copies the first embedded resource whose name ends with resourceName to filePath,
            /// overwriting that file. Returns false when no name matches or anything fails. The
            /// bytes are read with a single Read call.
            /// </summary>
            public static bool PutResourceFileToFile(string resourceName, string filePath)
            {
                  try
                  {
                        System.Reflection.Assembly _currentAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                        string[] names = _currentAssembly.GetManifestResourceNames();
                        for (int i = 0; i < names.Length; i++)
                        {
                              if (names[i].EndsWith(resourceName))
                              {
                                    Stream resourceStream = _currentAssembly.GetManifestResourceStream(names[i]);
                                    Byte[] _file = new Byte[resourceStream.Length];
                                    resourceStream.Read(_file, 0, (int)resourceStream.Length);
                                    FileStream newFile = new FileStream(filePath, FileMode.Create);
                                    newFile.Write(_file, 0, _file.Length);
                                    newFile.Close();
                                    return true;
                              }
                        }
                        return false;
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Cannot save resource " + resourceName, ex);
                        return false;
                  }
            }
            /// <summary>
            /// reteives presentations background inetnsity
            /// </summary>
            /// <returns>DARK or LIGHT</returns>
            public string GetPresentationBackgroundIntensity()
            {
                  // A missing tag reads as empty text and therefore gives LIGHT.
                  if (ap.ActivePresentation.Tags[PRES_BACKGROUND_INTENSITY.ToUpper()].ToUpper() == PRES_INTENSITY_DARK.ToUpper())
                        return PRES_INTENSITY_DARK;
                  else
                        return PRES_INTENSITY_LIGHT;
            }
            /// <summary>
            /// Retrieves Presentation Background Color/
            /// </summary>
            /// <returns>RGB Color</returns>
            public int GetPresentationBackgroundColor()
            {
                  // Only the exact text 0 selects 0. Any other value, or no tag, gives
                  // PRES_BACKGROUND_COLOR_DEFAULT.
                  if (ap.ActivePresentation.Tags[PRES_BACKGROUND_COLOR.ToUpper()].ToUpper() == "0")
                        return 0;
                  else
                        return PRES_BACKGROUND_COLOR_DEFAULT;
            }

            /// <summary>
            /// Retrieves Presentations Office version
            /// </summary>
            /// <returns>PC or MAC</returns>
            public string GetPresentationOffice()
            {
                  // If the presentation has an PriravioFormats tag, the office value is left empty.
                  if (PriravioFormatsTag != "")
                        return "";
                  else
                        return ap.ActivePresentation.Tags[PRES_OFFICE].ToUpper();
            }

            #region Copy Chart Properties
            /// <summary>
            /// Copies master's Y axis scale to each listed chart shape, saves each one, and returns
            /// the resulting shapes.
            /// </summary>
            public List<Microsoft.Office.Interop.PowerPoint.Shape> CopyScale(Microsoft.Office.Interop.PowerPoint.Shape master, List<Microsoft.Office.Interop.PowerPoint.Shape> applyToShapes)
            {
                  return CopyChartProperties(master, applyToShapes, CopyScale);
            }
            /// <summary>
            /// Copies the Y axis maximum, minimum and major interval and marks the target scale as
            /// not computed, but only when the maximum or minimum differ. For example, a source of
            /// 0 to 100 and a target of 0 to 80 make the target 0 to 100 with the source's
            /// interval; equal ranges leave the interval as it is.
            /// </summary>
            public void CopyScale(IChartPolicy from, IChartPolicy to)
            {
                  ILinearYAxis fromScale = from as ILinearYAxis;
                  ILinearYAxis toScale = to as ILinearYAxis;
                  if (fromScale != null && toScale != null)
                  {
                        if (toScale.YAxis.ScaleMaxValue != fromScale.YAxis.ScaleMaxValue ||
                              toScale.YAxis.ScaleMinValue != fromScale.YAxis.ScaleMinValue)
                        {
                              toScale.YAxis.IsScaleComputed = false;
                              toScale.YAxis.ScaleMaxValue = fromScale.YAxis.ScaleMaxValue;
                              toScale.YAxis.ScaleMinValue = fromScale.YAxis.ScaleMinValue;
                              toScale.YAxis.MajorScaleInterval = fromScale.YAxis.MajorScaleInterval;
                        }
                  }

            }

            /// <summary>
            /// Copying the scale needs both shapes to hold charts with a linear Y axis and the same
            /// percentage display. Each GetChart call also replaces the editor's current shape and
            /// data fields.
            /// </summary>
            public bool IsScaleConversionPossible(Microsoft.Office.Interop.PowerPoint.Shape from, Microsoft.Office.Interop.PowerPoint.Shape to)
            {
                  ILinearYAxis fromScale = GetChart(from) as ILinearYAxis;
                  ILinearYAxis toScale = GetChart(to) as ILinearYAxis;
                  return (fromScale != null && toScale != null && fromScale.YAxis.NumberFormat.ShowAsPercentage == toScale.YAxis.NumberFormat.ShowAsPercentage);
            }




            /// <summary>
            /// Builds the chart stored on a shape and returns it, or null for a shape without XML
            /// or on failure. Unlike the other loaders it does not call CleanChartEditor, so
            /// ParentShape, ChartShape, ParentWindow and the data fields keep pointing at this
            /// shape; CopyChartProperties relies on that to save.
            /// </summary>
            public IChartPolicyBase GetChart(Microsoft.Office.Interop.PowerPoint.Shape shape)
            {
                  try
                  {
                        stringChartData = getChartDataFromShape(shape);
                        ExcelData exData = getExcelDataFromShape(shape);
                        if (stringChartData == string.Empty)
                              return null;

                        byteChartData = Encoding.UTF8.GetBytes(stringChartData);
                        ChartShape = GetChartShape(shape);
                        ParentShape = shape;
                        ParentWindow = ap.ActiveWindow;

                        float HHeight = Conv.ToHiMetrics((float)Math.Round(ParentShape.Height, 4));
                        float HWidth = Conv.ToHiMetrics((float)Math.Round(ParentShape.Width, 4));

                        GetPPTFonts(ChartShape);

                        InitChart initChart = new InitChart(byteChartData, HHeight, HWidth, GetPresentationOffice(),
                                                                                        string.Empty, GetPresentationBackgroundColor(),
                                                                                        GetPresentationBackgroundIntensity(), PRES_PAPERSIZE_LETTER,
                                                                                        ap.Version,
                                                                                        (long)ap.ActivePresentation.DefaultLanguageID,
                                                                                        ap.ActivePresentation.FullName + "*" + ap.ActivePresentation.TemplateName, exData, Thread.CurrentThread.CurrentUICulture, PriravioFormatsTag);
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        initChart.Start();

                        return initChart.result.Chart;
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Get Chart", ex);
                        return null;
                  }
            }

            /// <summary>
            /// Works like GetChart but does not depend on the active presentation: office,
            /// background, language 1033, presentation name and formats tag are all fixed values.
            /// ParentWindow is not set here.
            /// </summary>
            public IChartPolicyBase GetChart2(Microsoft.Office.Interop.PowerPoint.Shape shape)
            {
                  try
                  {
                        stringChartData = getChartDataFromShape(shape);
                        ExcelData exData = getExcelDataFromShape(shape);
                        if (stringChartData == string.Empty)
                              return null;

                        byteChartData = Encoding.UTF8.GetBytes(stringChartData);
                        ChartShape = GetChartShape(shape);
                        ParentShape = shape;
                        float HHeight = Conv.ToHiMetrics((float)Math.Round(ParentShape.Height, 4));
                        float HWidth = Conv.ToHiMetrics((float)Math.Round(ParentShape.Width, 4));

                        GetPPTFonts(ChartShape);

                        InitChart initChart = new InitChart(byteChartData, HHeight, HWidth, "",
                                                                                        string.Empty, PRES_BACKGROUND_COLOR_DEFAULT,
                                                                                        PRES_INTENSITY_LIGHT, PRES_PAPERSIZE_LETTER,
                                                                                        ap.Version,
                                                                                        1033,
                                                                                        "", exData, Thread.CurrentThread.CurrentUICulture, "");
                        initChart.Start();

                        return initChart.result.Chart;
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Get Chart", ex);
                        return null;
                  }

            }

            /// <summary>
            /// Loads master once and, when it is a standard chart, applies copyMethod to each
            /// target shape. After each call ParentShape is the shape SavePriravioChart wrote, and
            /// that is what gets collected. A master that is not a standard chart gives an empty
            /// list.
            /// </summary>
            public List<Microsoft.Office.Interop.PowerPoint.Shape> CopyChartProperties(
                  Microsoft.Office.Interop.PowerPoint.Shape master,
                  List<Microsoft.Office.Interop.PowerPoint.Shape> applyToShapes,
                  CopyChartPropertiesDelegate copyMethod)
            {
                  List<Microsoft.Office.Interop.PowerPoint.Shape> ret_val =
                        new List<Microsoft.Office.Interop.PowerPoint.Shape>(applyToShapes.Count);
                  IChartPolicy microsoftChart = GetChart(master) as IChartPolicy;
                  if (microsoftChart != null)
                        foreach (Microsoft.Office.Interop.PowerPoint.Shape item in applyToShapes)
                        {
                              CopyChartProperties(microsoftChart, item, copyMethod);
                              ret_val.Add(ParentShape);
                        }
                  return ret_val;
            }
            /// <summary>
            /// Loads the target, copies the properties into it, renders it with SaveUpdate without
            /// refreshing settings, and saves it over dstShape, which GetChart made ParentShape.
            /// Returns SaveUpdate's result, or false on failure.
            /// </summary>
            public bool CopyChartProperties(IChartPolicy src, Microsoft.Office.Interop.PowerPoint.Shape dstShape, CopyChartPropertiesDelegate copyChartProperties)
            {
                  try
                  {
                        IChartPolicy chartPolicy = GetChart(dstShape) as IChartPolicy;
                        if (chartPolicy == null)
                              return false;
                        ExcelData exData = getExcelDataFromShape(dstShape);
                        long metafileLength = 0;
                        long chartDataLength = 0;
                        Byte[] metafileBytes = new Byte[1];
                        Byte[] chartData = new Byte[1];

                        copyChartProperties(src, chartPolicy);
                        bool ret_value = SaveUpdate.UpdateChart(chartPolicy,
                                                                                  out metafileLength, out metafileBytes, out chartDataLength, out chartData,
                                                                                  new SaveChartAsXMLDelegate(ChartFactory.ChartXmlConverter.WriteChart),
                                                                                  false);
                        exData = new ExcelData(chartPolicy.ExcelDataSourceName,
                                                                      chartPolicy.ExcelDataSourceRange,
                                                                      chartPolicy.ExcelDataSourceRangeGUID,
                                                                      chartPolicy.ExcelDataSourceRangeTime,
                                                                      chartPolicy.ExcelDataSourceRangeAddress);
                        exData.ExcelAutoUpdate = chartPolicy.ExcelDataSourceAutoUpdate;
                        exData.ExcelDataOutdated = chartPolicy.ExcelDataSourceDataOutdated;
                        exData.ExcelDataOverwritten = chartPolicy.ExcelDataSourceDataOverwritten;
                        SavePriravioChart(chartData, chartDataLength, metafileBytes, metafileLength, exData, chartPolicy is NewGantt.AbsoluteGantChartPolicy_New);
                        return ret_value;
                  }
                  catch (Exception ex)
                  {
                        Logger.LogError("Update Chart", ex);
                        return false;
                  }
            }


            #endregion
      }

}
