/*
 * Edits, re-renders and creates charts kept in Excel shapes. Each shape's chart XML and Excel link
 * record live in its alternative text behind two markers. The saving paths read a shape into
 * shared fields through getChartDataFromShape and getExcelDataFromShape, load the text with
 * InitChart, and end in SavePriravioChart, which swaps the shape for a new picture or drawn group
 * carrying the rewritten text. OpenChart also parents a chart form over Excel's window and can
 * load on a BackgroundWorker, while a timer keeps the form over the shape. beforeSavePriravioChart
 * starts the timing watches and any drawing that SavePriravioChart then finishes, and
 * CleanChartEditor drops the session's shared references.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using Microsoft.VisualBasic;

using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;

using System.Runtime.InteropServices;

using System.IO;
using System.Globalization;
using System.Threading;
using System.Reflection;
using SYROREL.Utils.Debugging;
using Wizard2004;
using DebugControl = SYROREL.Utils.Debugging.DebugControl;
namespace WizardAddin
{
    /// <summary>
    /// One instance serves one chart at a time. The Parent* fields, ChartShape, the chart text and
    /// the link record describe the current shape and are reset by CleanChartEditor, while the
    /// chart model itself sits in the static Wizard2004.Session.
    /// </summary>
    [ComVisible(false)]
    public class ChartEditor
    {
        const string PRES_BACKGROUND_COLOR = "BackgroundColor";
        const string PRES_BACKGROUND_INTENSITY = "BackgroundIntensity";
        const string PRES_OFFICE = "Office";
        /// <summary>
        /// GetPresentationBackgroundIntensity returns this value, so every InitChart built here
        /// gets the LIGHT intensity.
        /// </summary>
        const string PRES_INTENSITY_LIGHT = "LIGHT";
        const string PRES_INTENSITY_DARK = "DARK";
        /// <summary>
        /// Returned by GetPresentationBackgroundColor and passed as the background colour to each
        /// InitChart.
        /// </summary>
        const int PRES_BACKGROUND_COLOR_DEFAULT = 0xFFFFFF;
        /// <summary>
        /// Passed as the paper size to InitChart, StartMekko and InitNewChartInfoFromPPT.
        /// </summary>
        const string PRES_PAPERSIZE_LETTER = "LETTER";

        /// <summary>
        /// Marks the start of the chart text in the alternative text. getChartDataFromShape takes
        /// everything after its first occurrence up to the end, and SaveChartDataToTags writes it
        /// after the link record.
        /// </summary>
        const string PRIRAVIO_START_STRING_FOR_ALT_TEXT = "mkko__";
        /// <summary>
        /// Opens the link record. getExcelDataFromShape reads from just after it up to the chart
        /// marker, so the record must sit between the two markers in that order.
        /// </summary>
        public const string PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT = "mkkoexcel__";
        /// <summary>
        /// Written by SaveChartDataToTags as the ninth "~~"-separated field of the record.
        /// getExcelDataFromShape parses only the first eight, so this field does not affect the
        /// parsed ExcelData.
        /// </summary>
        public const string PRIRAVIO_EXCEL_CREATED = "CreatedInExcel";
        /// <summary>
        /// Appended as a further field when ConvertPriravioShapeToGroup tags an ungrouped chart.
        /// </summary>
        public const string PRIRAVIO_UNGROUPEDCHART = "UngroupedPriravioChart";

        /// <summary>
        /// Sentinel meaning that no thread DPI context was saved. SavePriravioChart restores the
        /// thread context only when the field holds some other value.
        /// </summary>
        const int DPI_AWARENESS_CONTEXT_UNSET = -1;

        /// <summary>
        /// Static flag, set while DataChangedEvent or EditChartData change the linked range. While
        /// it is true, SavePriravioUndoData takes no undo snapshot and ResizeDo postpones its work.
        /// </summary>
        public static bool RangeEditing = false;

        /// <summary>
        /// 262,144 characters. SaveChartDataToTags counts how many pieces of this size the chart
        /// text spans; for example, 600,000 characters give 3.
        /// </summary>
        static int CHUNK_SIZE = 1024 * 256;

        Wizard2004.IChartForm chartForm;
        private Microsoft.Office.Interop.Excel.Application ap;
        private ExcelWizardDrawing exDrawing;
        /// <summary>
        /// Set by CleanEditorAndSelectShape just before it selects the shape, and cleared again by
        /// the first matching IsSelectShapeCalled.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Shape ShapeSelected;
        public Microsoft.Office.Interop.Excel.Shape ParentShape;
        /// <summary>
        /// Outline rectangles that SetRangeBorder draws over the linked range, one per area;
        /// CloseRangeBorder deletes them and empties the list.
        /// </summary>
        public List<Microsoft.Office.Interop.Excel.Shape> RangeBorders = null;
        /// <summary>
        /// Holds the workbook of the chart being edited. UpdateChart searches its Names, and it is
        /// passed to MergeAreasIntoArray.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Workbook ParentSlide;
        public Microsoft.Office.Interop.Excel.Worksheet ParentSheet;
        /// <summary>
        /// Set to true by the range-based CreateChart for chart policies and by OpenChart before
        /// the form is wired. OpenChart sets it back to false only when its inner block throws.
        /// </summary>
        public bool bNotUnklick = false;

        /// <summary>
        /// Joins ap.Version and ap.Build into a Version: "16.0" and 8326 give 16.0.8326, so Major
        /// is 16 and Build is 8326. If either read or the parse fails, 14.0.0 is returned, which
        /// fails both the AutoSave test (Major &gt;= 16) and the DPI test (Major &gt; 15) in
        /// OpenChart.
        /// </summary>
        public System.Version ExcelVersion
        {
            get
            {
                try
                {
                    return new System.Version(string.Format("{0}.{1}", ap.Version, ap.Build));
                }
                catch
                {
                    // fall through to the default below
                }
                return new System.Version(14, 0, 0);
            }
        }
        /// <summary>
        /// Null means no AutoSave state is remembered. SavePriravioChart writes a remembered value
        /// back and then clears it.
        /// </summary>
        bool?   currentAutoSaveOn { get; set; }
        /// <summary>
        /// FullName of the workbook whose AutoSave state is remembered. AutoSaveOn uses it to
        /// target that workbook even when another one becomes active.
        /// </summary>
        string currentWorkbookName { get; set; }
        /// <summary>
        /// Reads or writes the AutoSaveOn property by name through the helper. It acts on the
        /// workbook found by currentWorkbookName, or else on the active one. The getter returns
        /// false when anything fails or the value does not parse as a bool; the setter ignores
        /// failures. Both hand the workbook to ForceReleaseComObject in finally.
        /// </summary>
        public bool AutoSaveOn
        {
            get
            {
                Workbook wb = null;
                try
                {
                    wb = GetWorkbookOnName(currentWorkbookName);
                    if (wb == null)
                    {
                        wb = ap.ActiveWorkbook;
                    }
                    object ob = SYROREL.Utils.Helper.GetProperty(wb, "AutoSaveOn");
                    bool bOn = false;
                    // The value is parsed from its text: a boxed true gives "True", which parses
                    // to true. Any other text falls through to the final false.
                    if (ob != null && bool.TryParse(ob.ToString(), out bOn))
                    {
                        return bOn;
                    }
                }
                catch
                {
                }
                finally
                {
                    Wizard2004.SessionUI.ForceReleaseComObject(wb, true);
                }
                return false;
            }
            set
            {
                Workbook wb = null;
                try
                {
                    wb = GetWorkbookOnName(currentWorkbookName);
                    if (wb == null)
                    {
                        wb = ap.ActiveWorkbook;
                    }
                    SYROREL.Utils.Helper.SetProperty(wb, "AutoSaveOn", value);
                }
                catch
                {
                }
                finally
                {
                    Wizard2004.SessionUI.ForceReleaseComObject(wb, true);
                }
            }
        }

        public Wizard2004.IChartForm ChartForm
        {
            get { return chartForm; }
            set { chartForm = value; }
        }

       public Microsoft.Office.Interop.Excel.Shape ChartShape { get; set; }
       public Microsoft.Office.Interop.Excel.Window ParentWindow { get; set; }
       /// <summary>
       /// Null when no form is open or when the IChartForm is not a WinForms Form;
       /// CompleteChartLoading and bwrk_RunWorkerCompleted depend on it.
       /// </summary>
       public Form PriravioForm {   get  {  return chartForm as Form;  }  }

       /// <summary>
       /// Ribbon flag. SaveAndClose, CleanEditorAndSelectShape and the delete, cut, copy and
       /// ungroup handlers set it back to false before refreshing the ribbon.
       /// </summary>
       public bool HideTabDrawingToolsFormat 
       {
           get { return hideTabDrawingToolsFormat; }
           set { hideTabDrawingToolsFormat = value; }
       }

        /// <summary>
        /// True while a chart form exists and has not been disposed; the resize timer and
        /// SaveAndClose check this before touching the form.
        /// </summary>
        public bool IsFormOpened()
        {
            return chartForm != null && !chartForm.IsDisposed;
        }

        private bool hideTabDrawingToolsFormat = false;

        /// <summary>
        /// Initializes the session UI first, then hooks resizeTimer_Tick onto the timer passed in.
        /// Each instance adds its handler once; the timer itself is started later.
        /// </summary>
        public ChartEditor(Microsoft.Office.Interop.Excel.Application ap, System.Windows.Forms.Timer t, PriravioExcelRibbon wizRibbon)
        {
            Wizard2004.SessionUI.Initialize();
            this.ap = ap;
            this.resizeTimer = t;
            this.wizRibbon = wizRibbon;
            resizeTimer.Tick += new EventHandler(this.resizeTimer_Tick);
        }

        private Wizard2004.Win32.DPI_AWARENESS_CONTEXT currentThreadDPIAwarenessContext = (Wizard2004.Win32.DPI_AWARENESS_CONTEXT)DPI_AWARENESS_CONTEXT_UNSET;

        /// <summary>
        /// Pushes an ExcelPluginEvent undo step for the current session chart policy, with no extra
        /// payload.
        /// </summary>
        public void MyUndoAdd()
        {
            Wizard2004.Session.UndoStack.Add(Wizard2004.Session.ChartPolicy, Wizard2004.UndoOperationEnum.ExcelPluginEvent, null);
        }

        /// <summary>
        /// Starts the timer only while a form is open, so this entry point never schedules ticks
        /// for a closed editor.
        /// </summary>
        public void StartResizeTimer()
        {
            if (resizeTimer != null && IsFormOpened())
            {
                resizeTimer.Start();
            }
        }

        public void StopResizeTimer()
        {
            if (resizeTimer != null)
            {
                resizeTimer.Stop();
            }
        }

        /// <summary>
        /// One-shot check for the selection made by CleanEditorAndSelectShape. It returns true once
        /// for that shape and clears ShapeSelected, so a second call with the same shape returns
        /// false. The comparison uses the == operator on the interop references.
        /// </summary>
        public bool IsSelectShapeCalled(Microsoft.Office.Interop.Excel.Shape sh)
        {
            if (ShapeSelected == sh)
            {
                ShapeSelected = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// WindowEnumProc compares each child window's upper-cased class name with this value when
        /// it picks the window that hosts the chart form.
        /// </summary>
        private string SubClassedWindowClassName = "EXCEL7";

        /// <summary>
        /// Returns the first open workbook, enumerated through Globals.MainExcelAddIn.apEx, whose
        /// FullName or Name equals FileName. Both a full path and a bare name such as "Book1.xlsx"
        /// match, and the comparison is case-sensitive. Returns null when nothing matches or the
        /// enumeration throws.
        /// </summary>
        public Workbook GetWorkbookOnName(string FileName)
        {
            Workbook wb = null;
            try
            {
                foreach (Workbook w in Globals.MainExcelAddIn.apEx.Workbooks)
                {
                    if (w.FullName == FileName)
                    {
                        wb = w; break;
                    }
                    else if (w.Name == FileName)
                    {
                        wb = w; break;
                    }
                }
            }
            catch { }
            return wb;
        }

        /// <summary>
        /// Copies the theme's minor Latin and East Asian font names into Settings.Current, and uses
        /// the major font for any name that comes back empty. The shape's Parent must be a
        /// Worksheet whose Parent is a Workbook. Otherwise a cast yields null, the access throws
        /// and the exception is swallowed, leaving the settings unchanged or only partly updated.
        /// </summary>
        void GetExcelFonts(Microsoft.Office.Interop.Excel.Shape sh)
        {
            try
            {
                Microsoft.Office.Core.ThemeFontScheme scheme = ((sh.Parent as Microsoft.Office.Interop.Excel.Worksheet).Parent as Microsoft.Office.Interop.Excel.Workbook).Theme.ThemeFontScheme;
                Microsoft.Office.Core.ThemeFonts fonts = scheme.MinorFont;
                Microsoft.Office.Core.ThemeFont font = fonts.Item(MsoFontLanguageIndex.msoThemeLatin);
                Wizard2004.Settings.Current.SystemLatinFont = font.Name;
                font = fonts.Item(MsoFontLanguageIndex.msoThemeEastAsian);
                Wizard2004.Settings.Current.SystemAsianFont = font.Name;
                fonts = scheme.MajorFont;
                if (String.IsNullOrEmpty(Wizard2004.Settings.Current.SystemLatinFont))
                {
                    font = fonts.Item(MsoFontLanguageIndex.msoThemeLatin);
                    Wizard2004.Settings.Current.SystemLatinFont = font.Name;
                }
                if (String.IsNullOrEmpty(Wizard2004.Settings.Current.SystemAsianFont))
                {
                    font = fonts.Item(MsoFontLanguageIndex.msoThemeEastAsian);
                    Wizard2004.Settings.Current.SystemAsianFont = font.Name;
                }
            }
            catch { }
        }

        /// <summary>
        /// Creates a chart on an existing shape from caller-supplied XML. The XML is stored on the
        /// shape, read back, loaded synchronously, filled from the Excel range, serialized and
        /// saved. Returns the replacement shape, or null when any step throws. This overload does
        /// not call CleanChartEditor, so the Parent* fields stay set afterwards.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Shape CreateChart(Microsoft.Office.Interop.Excel.Shape sh, Microsoft.Office.Interop.Excel.Workbook wb, Microsoft.Office.Interop.Excel.Worksheet sheet, Range r, string xmlData, Wizard2004.ExcelData excelData)
        {
          Microsoft.Office.Interop.Excel.Shape retSh = null;
          try
          {
              // The XML is stored encrypted; getChartDataFromShape decrypts it when it is read
              // back just below, so the rest of the method works on plain XML.
              xmlData = SecurityLibrary.Utility.EncryptMessage(xmlData);
              SaveChartDataToTags(sh, xmlData, excelData);
              sh.LockAspectRatio = MsoTriState.msoCTrue;

              // Reading back through the shape fills stringChartData, exData and byteChartData the
              // same way OpenChart does, and GetChartOffice and InitChart depend on these fields.
              stringChartData = getChartDataFromShape(sh);
              exData = getExcelDataFromShape(sh);
              byteChartData = System.Text.Encoding.UTF8.GetBytes(stringChartData);
              ChartShape = GetChartShape(sh);

              ParentShape = sh;
              ParentSlide = wb;
              ParentWindow = ap.ActiveWindow;
              ParentSheet = sheet;

              Globals.MainExcelAddIn.CloseAllTaskPanes(ParentWindow, true);

              // With no range passed, the link record read from the shape is used to find the
              // named range, first in the workbook the record names and then in the active one. If
              // nothing is found, r stays null and the chart keeps its stored data.
              if (r==null && exData!=null)
              {
                  Workbook wb1 = GetWorkbookOnName(exData.ExcelFileName);
                  if (wb1 == null)
                  {
                      wb1 = Globals.MainExcelAddIn.Application.ActiveWorkbook;
                  }
                  if (wb1 != null)
                  {
                      PriravioRange mr = PriravioRange.getPriravioRange(wb1, exData.ExcelRangeName, exData.ExcelRangeGUID, false);
                      if (mr != null)
                      {
                          r = mr.Rng;
                      }
                  }
              }

              // InitChart takes the height before the width, both converted by Conv.ToHiMetrics
              // from the shape's size; every InitChart call in this class uses that order.
              long ChartHeight = Conv.ToHiMetrics(ChartShape.Height);
              long ChartWidth = Conv.ToHiMetrics(ChartShape.Width);
              // Reloads themes and resets colour styles and the colour scheme before InitChart is
              // constructed; OpenChart does the same but loads themes after construction.
              Wizard2004.Settings.Current.Themes.Load();
              Wizard2004.SessionUI.SetChartColorStyles(null, null);
              Wizard2004.DevExExtender.SetColorScheme("");

              // Fills the font names in Settings.Current from the workbook theme before InitChart
              // is constructed.
              GetExcelFonts(ChartShape);

              // May show a Yes/No dialog when the chart's office differs from the workbook's
              // office and the two are not compatible.
              string office = GetChartOffice();
              // Every InitChart call here appends "*" to the workbook name, and PriravioFormatsTag
              // is always an empty string.
              InitChart initChart = new InitChart(
                    byteChartData,
                  (float)ChartHeight,
                  (float)ChartWidth,
                  office,
                  string.Empty,//CustomXML_PartialPath,
                  GetPresentationBackgroundColor(),
                  GetPresentationBackgroundIntensity(),
                  PRES_PAPERSIZE_LETTER,
                  ap.Version,
                  0,
                  ap.ActiveWorkbook.FullName + "*",
                  exData,
                  Thread.CurrentThread.CurrentUICulture,
                  PriravioFormatsTag);
              // Always set here; UpdateChart sets it only when neither Excel links nor
              // transparency are being updated.
              initChart.SetRefreshTemplateFlag();

              // Runs synchronously, so initChart.result is ready on the next line.
              initChart.Start();

              IChartPolicyBase initChartPolicyBase = initChart.result.Chart;
              // When either converter reports a loaded template theme, the palette takes the name
              // of the session presentation's template.
              if (ChartFactory.ChartXmlConverter.TemplateThemeIsLoaded || GanttChartXmlConverter.TemplateThemeIsLoaded)
              {
                  initChartPolicyBase.PaletteName = Wizard2004.Session.Presentation.Template; 
              }

              // Here the chart always gets an opaque background.
              initChartPolicyBase.BackgroundTransparency = 0;
              if (initChart.result.Chart is IChartPolicy)
              {
                  IChartPolicy chartPolicy = initChart.result.Chart as IChartPolicy;
                  try
                  {
                      bNotUnklick = true;
                      // The range data replaces the stored data in the order used elsewhere: data
                      // array, multi-area flag, spreadsheet, chart objects from the spreadsheet,
                      // chart objects, then recalculation. A failure at any step is swallowed, and
                      // the chart is saved with whatever it has.
                      if (r != null)
                      {
                          chartPolicy.ChartDataArray = LinkToExcel.MergeAreasIntoArray(r, ParentSlide, chartPolicy.TransposeData, false);
                          // A range such as A1:B3,D1:D3 has two areas and sets the flag; a single
                          // block clears it.
                          chartPolicy.ExcelMultiAreaRange = r.Areas.Count > 1;
                          chartPolicy.UpdateSpreadSheet();
                          chartPolicy.UpdateChartObjectsFromSpreadSheet();
                          chartPolicy.UpdateChartObjects();
                          chartPolicy.RecalculateChart();
                      }
                  }
                  catch { }
                  // The feature settings are copied onto the policy whether or not range data was
                  // merged.
                  chartPolicy.AutoSmartPlaceAllUnplaced = Wizard2004.Settings.Current.FeaturesList.AutoSmartPlaceAllUnplaced;
                  if (chartPolicy is BarBubbleScatterChartPolicy)
                  {
                      (chartPolicy as BarBubbleScatterChartPolicy).UseSeriesBarsWithEmptyNames = Wizard2004.Settings.Current.FeaturesList.UseEmptySeriesBarsNames;
                  }
              }
              // A Gantt chart is moved to start at today's date and recalculated before it is
              // written.
              if (initChart.result.ganttChartPolicy != null)
              {
                  initChart.result.ganttChartPolicy.ShiftChartStartDate(System.DateTime.Today.Date);
                  initChart.result.ganttChartPolicy.RecalculateChart();
              }
              
              // Placeholders only; the out parameters below replace these arrays.
              long outputDataLength = 0;
              long metafileLength = 0;
              byte[] outputData = new byte[1];
              byte[] metafilebytes = new byte[1];

              using (MemoryStream ms1 = new MemoryStream())
              {
                  // Must come before the save, because SavePriravioChart stops the timing watches
                  // started here and finishes the drawing begun here.
                  beforeSavePriravioChart(initChartPolicyBase);
                  // The metafile becomes the picture. The XML, written by the converter that
                  // matches the policy type, goes into the alternative text.
                  MetafileData.SaveMetafileData(initChartPolicyBase, out metafileLength, out metafilebytes);
                  if (initChart.result.Chart is IChartPolicy)
                  {
                      ChartFactory.ChartXmlConverter.WriteChart(initChartPolicyBase, ms1);
                  }
                  else
                  {
                      GanttChartXmlConverter.WriteChart(initChartPolicyBase, ms1);
                  }
                  outputData = ms1.ToArray();
                  outputDataLength = ms1.Length;

                  // SavePriravioChart returns true unless it throws or a data-only save fails;
                  // ParentShape is then the replacement shape.
                  if (SavePriravioChart(metafilebytes, metafileLength, outputData, outputDataLength, excelData))
                  {
                      retSh = ParentShape;
                  }
              }
          }
          catch
          {
          }
          return retSh;
        }

        /// <summary>
        /// Opens the editor for an existing chart shape. It fills the shared fields from the shape,
        /// resolves the linked range when none is given, and hands over to the range-based
        /// OpenChart. Any exception is logged, the editor is reset through CleanChartEditor and
        /// false is returned.
        /// </summary>
        public bool OpenChart(Microsoft.Office.Interop.Excel.Shape sh, Microsoft.Office.Interop.Excel.Workbook wb, Microsoft.Office.Interop.Excel.Worksheet sheet, Microsoft.Office.Interop.Excel.Range r = null, bool openChartDataEditor = false, bool removeTransparency = false, bool waitTillCompleted = true)
        {
            try
            {
                stringChartData = getChartDataFromShape(sh);
                exData = getExcelDataFromShape(sh);
                byteChartData = System.Text.Encoding.UTF8.GetBytes(stringChartData);
                ChartShape = GetChartShape(sh);
                ParentShape = sh;
                ParentSlide = wb;
                ParentWindow = ap.ActiveWindow;
                ParentSheet = sheet;
                Globals.MainExcelAddIn.CloseAllTaskPanes(ParentWindow, true);
                // The range lookup tries, in order: the GUID in wb, the GUID in the workbook the
                // record names, the GUID in each open workbook, and finally GUID or name in the
                // named or active workbook, with a refresh of the range manager before a last
                // retry.
                if (r == null && exData != null)
                {
                    Workbook wb1 = null;
                    PriravioRange mr = null;
                    if (wb != null)
                    {
                        mr = PriravioRangeManager.getPriravioRangeOnGuid(wb, exData.ExcelRangeGUID);
                    }
                    if (mr == null)
                    {
                        wb1 = GetWorkbookOnName(exData.ExcelFileName);
                        if (wb1 != null)
                        {
                            mr = PriravioRangeManager.getPriravioRangeOnGuid(wb1, exData.ExcelRangeGUID);
                        }
                        Wizard2004.SessionUI.ForceReleaseComObject(wb1, true);
                        if (mr == null)
                        {
                            foreach (Workbook w in Globals.MainExcelAddIn.apEx.Workbooks)
                            {
                                mr = PriravioRangeManager.getPriravioRangeOnGuid(w, exData.ExcelRangeGUID);
                                // Each enumerated workbook is released right after its lookup,
                                // including the one where the range was found, before the loop
                                // breaks.
                                Wizard2004.SessionUI.ForceReleaseComObject(w, true);
                                if (mr != null) { break; }
                            }
                        }
                    }
                    if (mr == null)
                    {
                        wb1 = GetWorkbookOnName(exData.ExcelFileName);
                        if (wb1 == null)
                        {
                            wb1 = Globals.MainExcelAddIn.Application.ActiveWorkbook;
                        }
                        if (wb1 != null)
                        {
                            mr = PriravioRangeManager.getPriravioRangeOnGuidOrName(wb1, exData.ExcelRangeName, exData.ExcelRangeGUID);
                            if (mr == null)
                            {
                                // Refreshes the range manager for this workbook and retries, then
                                // falls back to PriravioRange.getPriravioRange.
                                PriravioRangeManager.FillPriravioRangeManager(wb1, true);
                                mr = PriravioRangeManager.getPriravioRangeOnGuidOrName(wb1, exData.ExcelRangeName, exData.ExcelRangeGUID);
                                if (mr == null)
                                    mr = PriravioRange.getPriravioRange(wb1, exData.ExcelRangeName, exData.ExcelRangeGUID, false);
                            }
                            Wizard2004.SessionUI.ForceReleaseComObject(wb1, true);
                        }
                    }
                    if (mr != null)
                    {
                        r = mr.Rng;
                    }
                }
                // r may still be null here. The chart then opens with its stored data, and
                // CompleteChartLoading opens the data editor when the chart's linked range name is
                // empty.
                return OpenChart(r, sh, openChartDataEditor, removeTransparency, waitTillCompleted);
            }
            catch (Exception exp)
            {
                Logger.LogError("Open Chart Editor", exp);
                CleanChartEditor();
                return false;
            }
        }

        /// <summary>
        /// Shows the not-opened message with the file name filled into the resource format.
        /// </summary>
        public void NoWorkbookMessageBox(string filename)
        {
            System.Windows.Forms.MessageBox.Show(string.Format(Wizard2004.Resources.Workbook_0_is_not_opened, filename), Wizard2004.Resources.Priravio_Graphics);
        }

        /// <summary>
        /// Decides the office passed to InitChart. The Office attribute of the first PriravioChart
        /// element wins; when it is missing, the workbook office is used, or else Settings'
        /// DefaultOffice. When a workbook office exists, it replaces the chart office if
        /// AreOfficesCompatible agrees, and otherwise only after the user answers Yes.
        /// </summary>
        string GetChartOffice()
        {
            string excelOffice = GetPresentationOffice();
            string chartOffice = null;
            string connectChartPresentationType = null;
            // A new chart has no XML yet: its office is the workbook's or the default one.
            if (stringChartData != "")
            using (System.IO.StringReader sr = new System.IO.StringReader(stringChartData))
            {
                using (var xmlReader = System.Xml.XmlReader.Create(sr))
                {
                    // Stops at the first PriravioChart element and reads only its Office and
                    // PresentationType attributes. Malformed XML throws out of this method into
                    // the caller's catch.
                    while (xmlReader.Read())
                    {
                        if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            if (xmlReader.Name == "PriravioChart")
                            {
                                chartOffice = xmlReader.GetAttribute(PRES_OFFICE);
                                connectChartPresentationType = xmlReader.GetAttribute("PresentationType");
                                break;
                            }
                        }
                    }
                }
            }
            if (string.IsNullOrEmpty(chartOffice))
            {
                if (excelOffice == "")
                    chartOffice = Wizard2004.Settings.Current.DefaultOffice;
                else
                    chartOffice = excelOffice;
            }
            if (!string.IsNullOrEmpty(excelOffice))
            {
                if (Wizard2004.Settings.Current.AreOfficesCompatible(connectChartPresentationType, excelOffice, chartOffice))
                {
                    chartOffice = excelOffice;
                }
                else
                {
                    // %1 is replaced with the chart's office and %2 with the workbook's office.
                    string messsage = Wizard2004.WizardResourceManager.String("RuntimeUserMessageUpdateOfficeType");
                    messsage = messsage.Replace("%1", chartOffice);
                    messsage = messsage.Replace("%2", excelOffice);
                    if (DialogResult.Yes == MessageBox.Show(messsage, Wizard2004.WizardResourceManager.String("RuntimeUserMessageMessageBoxCaption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        chartOffice = excelOffice;
                    }
                }
            }
            return chartOffice;
        }
        private void CloseDataEditorAndLabelManager()
        {
            Globals.MainExcelAddIn.CloseDataEditorPane();
        }
        /// <summary>
        /// Prevents double subscription: the handler is attached at most once, and unsubscribing
        /// acts only after a subscribe.
        /// </summary>
        bool subscribed = false;
        public void SubscribeToDataChangeEvents()
        {
            if (!subscribed)
            {
                Wizard2004.Session.ChartDataChanged += new Wizard2004.Session.ChartDataChangedHandler(DataChangedEvent);
                // Formula-bar subclassing starts together with the subscription, and
                // UnsubscribeToDataChangeEvents undoes it by passing IntPtr.Zero.
                Globals.MainExcelAddIn.TrySubclassFormulaEdit();
                subscribed = true;
            }

        }
        public void UnsubscribeToDataChangeEvents()
        {
            if (subscribed)
            {
                subscribed = false;
                // A new delegate over the same instance method compares equal to the one that was
                // added, so this removal detaches it.
                Wizard2004.Session.ChartDataChanged -= new Wizard2004.Session.ChartDataChangedHandler(DataChangedEvent);
                Globals.MainExcelAddIn.SubclassFormulaWindowClass(IntPtr.Zero);
            }
        }

        /// <summary>
        /// Handles session data changes while a chart is open, but only changes of type Values. The
        /// linked range is looked up in the active workbook, and multi-area ranges are left alone.
        /// When the chart has more rows than the range, and more than two, the range grows by one
        /// row, gets a title text, is recreated as a named range, and the link record and policy
        /// fields are rewritten. RangeEditing stays true throughout.
        /// </summary>
        private void DataChangedEvent(object sender, System.EventArgs e)
        {
            RangeEditing = true;
            try
            {
                // The change type arrives in sender as a boxed enum value. Any other sender makes
                // the cast throw, and finally still clears RangeEditing.
                Wizard2004.DataChangeTypeEnum typ = (Wizard2004.DataChangeTypeEnum)sender;
                Wizard2004.ChartData newshape = Wizard2004.Session.ChartPolicy.ChartDataArray;
                if (typ != Wizard2004.DataChangeTypeEnum.Values)
                {
                    return;
                }
                Microsoft.Office.Interop.Excel.Workbook WB = Globals.MainExcelAddIn.apEx.ActiveWorkbook;
                string WBName = WB.FullName;

                PriravioRange mr = PriravioRange.getPriravioRange(WB, exData.ExcelRangeName, exData.ExcelRangeGUID, false);
                if (mr == null)
                {
                    return;
                }
                string source = mr.NamedSource;
                if (mr.Rng.Areas.Count > 1)
                {
                    return;
                }
                Range range = mr.Rng;
                Wizard2004.ChartData arr = Wizard2004.LinkToExcel.MergeAreasIntoArray(range, null, Wizard2004.Session.ChartPolicy.TransposeData, false);
                ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelMultiAreaRange = mr.Rng.Areas.Count > 1;
                // add the title text below the range when the chart has more rows than the range
                if (newshape.RowCount > arr.RowCount && newshape.RowCount > 2)
                {
                    // Example: a 4-row range against a 5-row chart takes the text from chart row
                    // 3, column 0. The range becomes 5 rows, with that text in row 5, column 1.
                    string titletext = newshape[newshape.RowCount - 2, 0].Text;

                    try
                    {
                        range = range.Resize[range.Rows.Count + 1, range.Columns.Count];

                        range.Cells[range.Rows.Count, 1].Value2 = titletext;
                        // ParentSheet follows the range's worksheet; SizeCheckAndResize compares
                        // it with the active sheet.
                        ParentSheet = range.Parent;

                        // Re-registers the grown range under the previous range's source. The new
                        // name, GUID and time feed the link record below.
                        mr = PriravioRange.CreatePriravioRange(range, source);
                        if (mr != null)
                        {
                            // The old border rectangles are removed before SetRangeBorder draws
                            // new ones over the grown range.
                            CloseRangeBorder();
                            // The link record is rebuilt from the active workbook's full name and
                            // the new range, with all three status flags cleared.
                            this.exData = new Wizard2004.ExcelData(WBName, mr.RangeName, mr.RangeGuid, mr.UpdatedTime.ToString(), mr.Rng.get_Address(Missing.Value, Missing.Value, XlReferenceStyle.xlA1, Missing.Value, Missing.Value));
                            exData.ExcelAutoUpdate = false;
                            exData.ExcelDataOutdated = false;
                            exData.ExcelDataOverwritten = false;
                            ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceName = WBName;
                            ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceRange = mr.RangeName;
                            ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceRangeGUID = mr.RangeGuid;
                            ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceRangeTime = mr.UpdatedTime.ToString();
                            ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceRangeAddress = mr.Rng.get_Address(Missing.Value, Missing.Value, XlReferenceStyle.xlA1, Missing.Value, Missing.Value);

                            SetRangeBorder(mr.Rng);
                        }

                    }
                    catch { }

                }
                Wizard2004.SessionUI.ForceReleaseComObject(WB, false);
            }
            finally
            {
                RangeEditing = false;
            }
        }

        /// <summary>
        /// Always an empty string; passed as the last InitChart argument in the calls that use it.
        /// </summary>
        protected string PriravioFormatsTag
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Draws one transparent rectangle with a 1.25-point outline over each area of the range
        /// and stores them in a new RangeBorders list. The previous list is dropped without its
        /// shapes being deleted, so callers that redraw call CloseRangeBorder first. A range with
        /// no areas leaves RangeBorders unchanged.
        /// </summary>
        public void SetRangeBorder(Range range)
        {
            Range r = null;
            if (range.Areas == null) return;
            if (range.Areas.Count < 1) return;
            this.RangeBorders = new List<Microsoft.Office.Interop.Excel.Shape>();
            foreach (object o in range.Areas)
            {
                r = o as Range;
                if (r != null && r.Cells != null && r.Cells.Count > 0)
                {
                    try
                    {
                    float lw = 1.25f;
                    // Cells[1] is the area's top-left cell and Cells[Count] its bottom-right cell.
                    // Example: A1:B2 with column width 48, row height 15 and A1 at 0,0 gives left
                    // 1.25, top 1.25, width 48 + 48 - 1.25 = 94.75 and height 15 + 15 - 1.25 =
                    // 28.75.
                    double lft = r.Cells[1].Left + lw;
                    double tp = r.Cells[1].Top + lw;
                    double wd = r.Cells[r.Cells.Count].Left - r.Cells[1].Left;
                    wd += r.Cells[r.Cells.Count].Width - lw;
                    double ht = r.Cells[r.Cells.Count].Top - r.Cells[1].Top;
                    ht += r.Cells[r.Cells.Count].Height - lw;
                    Microsoft.Office.Interop.Excel.Shape NewShape = null;

                    NewShape = r.Parent.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, lft, tp, wd, ht);
                    // Transparency 1.0 leaves only the outline visible over the cells.
                    NewShape.Fill.Transparency = 1.0f;
                    NewShape.Line.Style = MsoLineStyle.msoLineSingle;
                    NewShape.Line.Weight = lw;
                    RangeBorders.Add(NewShape);
                    }
                    catch
                    {
                    }
                }
              }
        }

        /// <summary>
        /// True while OpenChart runs or while a background load is alive; bwrk is nulled only after
        /// its completion handler has run.
        /// </summary>
        public bool IsChartOpening()
        {
            return bwrk != null || inOpenChart;
        }

        bool inOpenChart = false;
        BackgroundWorker bwrk = null;

        /// <summary>
        /// Hand-over from OpenChart to CompleteChartLoading, which may run later when the worker
        /// completes; CompleteChartLoading clears _shape and _range when it is done.
        /// </summary>
        Microsoft.Office.Interop.Excel.Shape _shape = null;
        Microsoft.Office.Interop.Excel.Range _range = null;
        bool _removeTransparency = false;
        bool _openChartDataEditor = false;
        /// <summary>
        /// Builds and shows the chart form for the text already in stringChartData, loading it
        /// either synchronously or on a BackgroundWorker. It refuses two chart types and switches
        /// off AutoSave and the thread DPI context for the session. It then creates the form, wires
        /// its events, parents it to the Excel child window that covers the shape and sizes it over
        /// the shape. Returns false for the refused types or after an outer exception, which also
        /// resets the editor.
        /// </summary>
        public bool OpenChart(Microsoft.Office.Interop.Excel.Range r, Microsoft.Office.Interop.Excel.Shape shape, bool openChartDataEditor, bool removeTransparency, bool waitTillCompleted)
        {
            try
            {
                inOpenChart = true;
                this._shape = shape;
                this._range = r;
                this._removeTransparency = removeTransparency;
                this._openChartDataEditor = openChartDataEditor;

                // Only the first 200 characters, or the whole text when it is shorter, are
                // searched for the ChartType attribute. A null stringChartData throws here and
                // ends in the outer catch.
                int headerLength = Math.Min(200, stringChartData.Length);
                // ChartType 29 or 34 shows a warning and returns false without resetting the
                // editor; finally still runs.
                if (stringChartData.IndexOf("ChartType=\"29\"", 0, headerLength) != -1 || stringChartData.IndexOf("ChartType=\"34\"", 0, headerLength) != -1)
                {
                    Wizard2004.Shell.SysMessage.DisplayWarningMessage(Wizard2004.Resources.Legacy_Gantt_Not_Supported, Wizard2004.WizardResourceManager.String(Wizard2004.Resources.Priravio_Graphics));
                    return false;
                }
                //Для NewGanttChart
                bool isNewGantt = stringChartData.IndexOf("ChartType=\"35\"", 0, headerLength) != -1;

                // ChartShape must already be set, either by the shape-based OpenChart or by the
                // previous session when the chart is reopened after a resize.
                long ChartHeight = Conv.ToHiMetrics(ChartShape.Height);
                long ChartWidth = Conv.ToHiMetrics(ChartShape.Width);

                // AutoSave is switched off only once per editing session: currentAutoSaveOn stays
                // non-null until SavePriravioChart restores it, so a reopen after a resize does not
                // overwrite the remembered value with false.
                if (ExcelVersion.Major >= 16 && ExcelVersion.Build >= 8326) // "16.0.8326.223 or later" when AutoSave was introduced
                {
                    if (currentAutoSaveOn == null)
                    {
                        // The workbook is remembered by FullName so that the restore in
                        // SavePriravioChart can reach it through GetWorkbookOnName.
                        currentWorkbookName = ap.ActiveWorkbook.FullName;
                        currentAutoSaveOn = AutoSaveOn;
                        AutoSaveOn = false;
                    }
                }
                // The thread DPI context is changed only on Windows 10 builds above 14393 with
                // Excel above version 15, and only when the RenderForMonitorDpi option is absent
                // or positive. The old context is kept in currentThreadDPIAwarenessContext and
                // restored by SavePriravioChart.
                if (System.Environment.OSVersion.Version.Major >= 10 && System.Environment.OSVersion.Version.Build > 14393 && ExcelVersion.Major > 15)
                {
                    // for the high-dpi support, store current thread dpi context and set it to the Excel window's context
                    try
                    {
                        // For Major 16 the key is Software\Microsoft\Office\16.0\Excel\Options. A
                        // missing key skips the switch, and a missing value counts as 1. A value
                        // that is not an int makes the cast throw, and the error is logged.
                        string key = string.Format("Software\\Microsoft\\Office\\{0}.0\\Excel\\Options", ExcelVersion.Major);
                        var subKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key);
                        if (subKey != null && (int)subKey.GetValue("RenderForMonitorDpi", 1) > 0)
                        {
                            currentThreadDPIAwarenessContext = Wizard2004.Win32.GetThreadDpiAwarenessContext();
                            // The Excel window handle is cast straight to IntPtr to query its DPI
                            // context, and the thread switches only when the two contexts differ.
                            Wizard2004.Win32.DPI_AWARENESS_CONTEXT dpiAwarenessContext = Wizard2004.Win32.GetWindowDpiAwarenessContext((System.IntPtr)ParentWindow.Hwnd);
                            if (currentThreadDPIAwarenessContext != dpiAwarenessContext)
                            {
                                Wizard2004.Win32.SetThreadDpiAwarenessContext(dpiAwarenessContext);
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        Wizard2004.Shell.Logger.LogError("Setting DPI Context awareness", exp);
                    }
                }

                // The office is resolved before InitChart exists, so a compatibility dialog can
                // appear before the form is created.
                Wizard2004.DevExExtender.SetColorScheme("");
                string office = GetChartOffice();

                GetExcelFonts(ChartShape);

                InitChart initChart = new InitChart(
                    byteChartData,
                  (float)ChartHeight,
                  (float)ChartWidth,
                  office,
                  string.Empty,//CustomXML_PartialPath,
                  GetPresentationBackgroundColor(),
                  GetPresentationBackgroundIntensity(),
                  PRES_PAPERSIZE_LETTER,
                  ap.Version,
                  0,
                  ap.ActiveWorkbook.FullName + "*", 
                  exData,
                  Thread.CurrentThread.CurrentUICulture,
                  PriravioFormatsTag);
                // Themes are loaded and colour styles reset after InitChart is constructed but
                // before it starts.
                Wizard2004.Settings.Current.Themes.Load();
                Wizard2004.SessionUI.SetChartColorStyles(null, null);

                // MainWindow stays null until the new form exists. The synchronous branch sets it
                // right after creating the form; in the asynchronous case CompleteChartLoading
                // sets it.
                Wizard2004.SessionUI.MainWindow = null;
                // A new chart with no text loads synchronously even when waitTillCompleted is
                // false. DataCompleted is then already true, so the lock block further down calls
                // CompleteChartLoading at once.
                if(waitTillCompleted ||  this.byteChartData == null || this.byteChartData.Length == 0)
                {
                    initChart.Start();  // Start loading chart
                    initChart.DataCompleted = true;
                    if (isNewGantt)
                    {
                        this.chartForm = new NewGantt.WinUI.GanttForm(true);
                    }
                    else
                    {
                        // The form's constructor argument is true exactly when the chart text is
                        // empty.
                        this.chartForm = new Wizard2004.ChartFormBBS(this.stringChartData == "");
                    }
                    Wizard2004.SessionUI.MainWindow = PriravioForm;
                    Wizard2004.SessionUI.ChartView.ResizeMode = Wizard2004.SessionUI.ResizeMode;
                    Wizard2004.SessionUI.ChartView.ShowManualLinkConnectors = Wizard2004.SessionUI.ShowManualLinkConnectors;
                    // Only one of the two session policies is assigned, depending on which one the
                    // loader produced.
                    if (initChart.result.ganttChartPolicy != null)
                    {
                        Wizard2004.Session.GanttChartPolicy = initChart.result.ganttChartPolicy;
                    }
                    else
                    {
                        Wizard2004.Session.ChartPolicy = initChart.result.chartPolicy;
                    }
                }
                else
                {
                    Wizard2004.SessionUI.MainWindow = null;
                    // Asynchronous load: the worker runs initChart.Start while this thread creates
                    // the form. DataCompleted and UICompleted are both changed under
                    // lock(initChart), so whichever side finishes second calls
                    // CompleteChartLoading. After a cancelled run neither side calls it.
                    bwrk = new BackgroundWorker();
                    bwrk.WorkerSupportsCancellation = true;
                    bwrk.DoWork += new DoWorkEventHandler(bwrk_DoWork);
                    bwrk.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwrk_RunWorkerCompleted);
                    bwrk.RunWorkerAsync(initChart);
                    if (isNewGantt)
                    {
                        this.chartForm = new NewGantt.WinUI.GanttForm(true);
                    }
                    else
                    {
                        this.chartForm = new Wizard2004.ChartFormBBS(this.stringChartData == "");
                    }
                }
                try
                {
                    this.bNotUnklick = true;
                    // Handlers are attached to each new form. CleanChartEditor detaches only
                    // ResizeBegin and ResizeEnd before dropping the form reference.
                    this.chartForm.LoadLayoutM6 += new Wizard2004.LoadLayoutM6Method(this.LoadLayoutM6);
                    this.chartForm.SaveLayoutM6 += new Wizard2004.SaveMenuLayoutMethod(this.SaveLayoutM6);
                    this.chartForm.MoveToTaskPaneRequest += new EventHandler<Wizard2004.MoveToTaskPaneRequestEventArgs>(chartForm_MoveToTaskPaneRequest);
                    this.chartForm.ThemeApplied += new EventHandler<Wizard2004.ThemeAppliedEventArgs>(chartForm_ThemeApplied);
                    this.chartForm.ShowTaskPane += new EventHandler<Wizard2004.ShowTaskPaneEventArgs>(chartForm_ShowTaskPane);
                    this.chartForm.ResizeBegin += chartForm_ResizeBegin;
                    this.chartForm.ResizeEnd += chartForm_ResizeEnd;
                    this.chartForm.SavePriravioChart += new Wizard2004.SavePriravioChartMethod(this.SavePriravioChart);
                    this.chartForm.BeforeSavePriravioChart += new Wizard2004.BeforeSavePriravioChartMethod(this.beforeSavePriravioChart);
                    this.chartForm.StartfullWizard += new Wizard2004.StartfullWizardMethod(this.StartFullWizard);
                    this.chartForm.SelectPriravioShape += new Wizard2004.SelectPriravioShapeMethod(this.CleanEditorAndSelectShape);
                    this.chartForm.RefreshPriravioRibbon += new Wizard2004.RefreshPriravioRibbonMethod(this.RefreshPriravioRibbon);
                    this.chartForm.DeletePriravioShape += new Wizard2004.DeletePriravioShapeMethod(this.DeletePriravioChart);
                    this.chartForm.CutPriravioShape += new Wizard2004.SelectPriravioShapeMethod(this.CutPriravioChart);
                    this.chartForm.CopyPriravioShape += new Wizard2004.SelectPriravioShapeMethod(this.CopyPriravioChart);
                    this.chartForm.UngroupPriravioShape += new Wizard2004.SelectPriravioShapeMethod(this.UngroupPriravioChart);

                    this.chartForm.UpdatePriravioColors += new Wizard2004.UpdatePriravioColorsMethod(this.UpdatePriravioColors);
                    this.chartForm.CloseTaskPanes += new Wizard2004.CloseAllTaskPanes(this.CloseAllTaskPanes);
                    // EnumChildWindows calls WindowEnumProc for Excel's child windows until it
                    // returns false, and the window it stops at becomes the form's parent. When no
                    // window matches, the Excel main window is used.
                    Wizard2004.Win32.WindowEnumDelegate wed = new Wizard2004.Win32.WindowEnumDelegate(this.WindowEnumProc);
                    Wizard2004.Win32.EnumChildWindows((System.IntPtr)ap.Hwnd, wed, 0);
                    if (chartForm.ParentHWND == IntPtr.Zero)
                    {
                        chartForm.ParentHWND = (System.IntPtr)ap.Hwnd;
                    }

                    chartForm.PPTHWND = (System.IntPtr)ap.Hwnd;
                    System.IntPtr parentHwnd = chartForm.ParentHWND;
                    // After SetParent the form is a child window, so its Location is in the
                    // parent's client coordinates; this is why the position goes through
                    // ScreenToClient below.
                    Wizard2004.Win32.SetParent(chartForm.Handle, parentHwnd);
                    chartForm.PPTHWND = (System.IntPtr)ap.Hwnd;
                    int Top = 0;
                    int Left = 0;
                    int Width = 0;
                    int Height = 0;
                    int controlTop = 0;
                    int controlLeft = 0;
                    int controlWidth = 0;
                    int controlHeight = 0;
                    // Computes the form rectangle in screen pixels, clipped to the parent window,
                    // plus where the chart sits inside the form.
                    getChartFormSize(ref Top, ref Left, ref Width, ref Height, ref controlTop, ref controlLeft, ref controlWidth, ref controlHeight);

                    Wizard2004.Win32.POINT pt;
                    pt.x = Left;
                    pt.y = Top;
                    Wizard2004.Win32.ScreenToClient(parentHwnd, ref pt);
                    chartForm.Location = new System.Drawing.Point(pt.x, pt.y);
                    chartForm.Width = Width;
                    chartForm.Height = Height;
                    // When reopening with a null shape, the first shape of Excel's current
                    // selection is used. If the selection has no shapes, the exception ends in the
                    // inner catch.
                    if (shape == null)
                    {
                        shape = ap.Selection.ShapeRange[1];
                    }
                    float y1 = shape.Left;
                    float y2 = shape.Top;
                    float y3 = shape.Width;
                    float y4 = shape.Height;

                    // Stored as (controlTop, controlLeft, width, height). SizeCheckAndResize
                    // builds and compares it the same way, so the two places must stay in step.
                    ChartForm.OldRectangle = new System.Drawing.Rectangle(controlTop, controlLeft, controlWidth, controlHeight);
                    // In the synchronous case the result only tells whether a chart was loaded;
                    // CompleteChartLoading is not called here.
                    if (waitTillCompleted)
                    {
                        return initChart.result.Chart != null;
                    }
                    lock (initChart)
                    {
                        if (initChart.DataCompleted)
                        {
                            CompleteChartLoading(initChart);
                        }
                        else
                        {
                            // The form is shown empty while the worker is still loading.
                            chartForm.Show();
                        }
                        initChart.UICompleted = true;
                    }

                    return true;
                }
                catch
                {
                }
                // Reached only when the inner block throws; the method still returns true.
                this.bNotUnklick = false;
                return true;
            }
            catch (Exception ex)
            {
                _range = null;
                _shape = null;
                Logger.LogError("Open Chart Editor", ex);
                CleanChartEditor();
                return false;
            }
            finally
            {
                // Shown from finally, so it also appears after the refused-type return and after
                // failures.
                if (Globals.MainExcelAddIn.HasTooManyNames)
                {
                    MessageBox.Show(Wizard2004.Resources.WorkbookHasTooManyNames, Wizard2004.Resources.Priravio_Graphics);
                }
                inOpenChart = false;
            }
        }

        /// <summary>
        /// Finishes an opening on the UI thread. It applies the range data, records the undo
        /// snapshot and publishes the policy to the session. It then shows and activates the form,
        /// starts the resize timer and refreshes the ribbon and colours. Finally it opens the data
        /// editor when asked, or when a loaded chartPolicy with no given range has an empty linked
        /// range name, and subscribes to data changes.
        /// </summary>
        protected void CompleteChartLoading(InitChart initChart)
        {
            Wizard2004.SessionUI.MainWindow = PriravioForm;
            Wizard2004.SessionUI.ChartView.ResizeMode = Wizard2004.SessionUI.ResizeMode;

            if (_removeTransparency)
                initChart.result.Chart.BackgroundTransparency = 0;

            // Range data is merged only when the load produced a chartPolicy and a range was
            // given, and only after the border has been drawn over that range.
            if (initChart.result.chartPolicy != null && _range != null)
            {
                SetRangeBorder(_range);
                initChart.result.chartPolicy.ChartDataArray = LinkToExcel.MergeAreasIntoArray(_range, ParentSlide, initChart.result.chartPolicy.TransposeData, false);
                initChart.result.chartPolicy.ExcelMultiAreaRange = _range.Areas.Count > 1;
                initChart.result.chartPolicy.UpdateSpreadSheet();
                initChart.result.chartPolicy.UpdateChartObjectsFromSpreadSheet();
                initChart.result.chartPolicy.UpdateChartObjects();
                initChart.result.chartPolicy.RecalculateChart();
            }
            if (initChart.result.chartPolicy != null)
            {
                // The undo snapshot is taken after the range data is merged, using the original
                // shape; SavePriravioUndoData skips it while RangeEditing is set.
                SavePriravioUndoData(initChart.result.chartPolicy, _shape, exData);
            }
            // _shape is cleared now; _range is cleared only after the data-editor condition below
            // has used it.
            _shape = null;

            if (initChart.result.ganttChartPolicy != null)
            {
                Wizard2004.Session.GanttChartPolicy = initChart.result.ganttChartPolicy;
            }
            else
            {
                Wizard2004.Session.ChartPolicy = initChart.result.chartPolicy;
            }
            Wizard2004.SessionUI.ChartView.ShowManualLinkConnectors = Wizard2004.SessionUI.ShowManualLinkConnectors;

            PriravioForm.Invalidate();
            PriravioForm.Show();
            PriravioForm.Activate();
            resizeTimer.Start();
            wizRibbon.RefreshRibbon();
            UpdatePriravioColors();
            // An empty ExcelDataSourceRange means the chart has no linked range name.
            // EditChartData(true) then asks for a top-left cell and writes the chart data into the
            // sheet.
            if (_openChartDataEditor ||  (_range == null && initChart.result.chartPolicy != null && ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceRange == ""))
            {
                EditChartData(true);
            }
            _range = null;
            SubscribeToDataChangeEvents();

            // The load result's policy references are dropped here; the session keeps its own
            // references.
            initChart.result.chartPolicy = null;
            initChart.result.ganttChartPolicy  = null;
            initChart.result = null;
            initChart = null;
        }
        /// <summary>
        /// Runs initChart.Start on the worker thread. e.Result is the same InitChart that was
        /// passed in, so the completion handler locks on the same object the UI thread locks on.
        /// Cancellation is noticed only after Start returns, and exceptions are swallowed.
        /// </summary>
        void bwrk_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                BackgroundWorker worker = sender as BackgroundWorker;
                InitChart ic = e.Argument as InitChart;
                e.Result = ic;
                ic.Start();
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Cancelled is checked before Result is read, because reading Result after a cancelled
        /// BackgroundWorker run throws InvalidOperationException.
        /// </summary>
        private void RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }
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
        /// When a form exists, Invoke marshals the completion onto the form's thread; otherwise the
        /// completion runs directly. Disposing and clearing bwrk afterwards makes IsChartOpening
        /// report false.
        /// </summary>
        private void bwrk_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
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
        /// Re-raised with this editor as the sender when the form asks to move into a task pane.
        /// </summary>
        public event EventHandler<Wizard2004.MoveToTaskPaneRequestEventArgs> MoveToTaskPaneRequest;

        void chartForm_MoveToTaskPaneRequest(object sender, Wizard2004.MoveToTaskPaneRequestEventArgs e)
        {
            if (MoveToTaskPaneRequest != null)
                MoveToTaskPaneRequest(this, e);
        }

        /// <summary>
        /// The task pane control that was created is returned to the form through the event
        /// arguments.
        /// </summary>
        void chartForm_ShowTaskPane(object sender, Wizard2004.ShowTaskPaneEventArgs e)
        {
            e.Control = Globals.MainExcelAddIn.ShowTaskPane(e.Task, e.OnlyIfVisible);
        }

        void chartForm_ThemeApplied(object sender, Wizard2004.ThemeAppliedEventArgs e)
        {
            UpdatePriravioColors2(e.ThemeFileName);
        }

        /// <summary>
        /// Uses the current session chart's palette name as the theme.
        /// </summary>
        public void UpdatePriravioColors()
        {
            UpdatePriravioColors2(Wizard2004.Session.Chart.PaletteName);
        }

        /// <summary>
        /// Rebuilds the colour style gallery for a theme. For line charts the preselected colour is
        /// the first colour of the registry draw order; for other charts it is NoShadingColor.
        /// After setting the styles it trims the Gantt styles, refreshes the gallery and gives a
        /// ChartPolicy a clone of the appearance settings. Errors are logged.
        /// </summary>
        public void UpdatePriravioColors2(string themeFileName = null)
        {
            try
            {
                string color = Wizard2004.WizColor.NoShadingColor.Name;
                if (Wizard2004.Session.ChartPolicy is Wizard2004.LineChartPolicy)
                {
                    // UseLineStyles chooses between the enhanced and the plain line draw order,
                    // and the first colour in its Values enumeration is taken.
                    foreach (Wizard2004.WizColor WColor in (((Wizard2004.LinesRegistryDrawOrder)(Wizard2004.Settings.Current.LinesRegistryDrawOrders[(Wizard2004.Session.ChartPolicy as Wizard2004.ILineChart).UseLineStyles ? Wizard2004.RegistryDrawOrderEnum.LineEnhLineDrawOrder : Wizard2004.RegistryDrawOrderEnum.LineDrawOrder])).Colors.Values))
                    {
                        color = WColor.Name;
                        break;
                    }
                }
                Wizard2004.SessionUI.SetChartColorStyles(themeFileName, color);
                UpdateGanttColorStyles();
                ChartForm.InitColorStyleGallery();
                var chartPolicy = Wizard2004.Session.ChartPolicy as Wizard2004.ChartPolicy;
                if (chartPolicy != null) chartPolicy.ChartAppearance = Wizard2004.Settings.Current.ChartAppearance.Clone();
            }
            catch (Exception ex)
            {
                Wizard2004.Shell.Logger.LogError("UpdatePriravioColors", ex);
            }
        }
        /// <summary>
        /// For Gantt charts, removes the colour styles whose first key, split on '%', has the
        /// Black_and_White or No_Shading resource text as its second part. Matches are collected
        /// first and removed afterwards, because removing entries while indexing forward would skip
        /// some. A key without '%' throws, and UpdatePriravioColors2 logs the error.
        /// </summary>
        void UpdateGanttColorStyles()
        {
            if (PriravioForm != null && Wizard2004.Session.ChartPolicy != null && Wizard2004.Session.ChartPolicy is Wizard2004.IGanttChartPolicy)
            {
                ArrayList al = new ArrayList();
                for (int i = 0; i < Wizard2004.SessionUI.chartColorStyles.Count; i++)
                {
                    string[] aa = Wizard2004.SessionUI.chartColorStyles[i].Keys[0].Split('%');
                    if (aa[1] == Wizard2004.Resources.Black_and_White || aa[1] == Wizard2004.Resources.No_Shading)
                    {
                        al.Add(Wizard2004.SessionUI.chartColorStyles[i]);
                    }
                }
                foreach (SortedList<string, Bitmap> sl in al)
                {
                    Wizard2004.SessionUI.chartColorStyles.Remove(sl);
                }                
                al.Clear();
            }
        }

        /// <summary>
        /// Stops the timer while the user drags, because its ticks reposition the form over the
        /// shape. It remembers the size so ResizeEnd can tell a move from a resize, and suspends
        /// drawing until ResizeEnd.
        /// </summary>
        void chartForm_ResizeBegin(object sender, EventArgs e)
        {
            resizeTimer.Stop();
            formSizeBeforeResizing = chartForm.Size;
            ChartForm.BeginUpdate();
        }

        private Size formSizeBeforeResizing;

        /// <summary>
        /// Maps the form's new pixel rectangle back to shape points, with ratio = points per inch /
        /// (zoom/100 × DPI). At zoom 100, 96 DPI and 72 points per inch the ratio is 0.75. Example:
        /// form left 500, padding 4 and window origin 100 give shape Left (500 + 4 - 100) × 0.75 =
        /// 303 points.
        /// </summary>
        void chartForm_ResizeEnd(object sender, EventArgs e)
        {
            Padding borderPadding = chartForm.Padding;
            int scaleFactor = borderPadding.All;
            // Win32 GetDeviceCaps indexes for logical pixels per inch, horizontal and vertical,
            // read from the screen DC.
            int LOGPIXELSX = 88;
            int LOGPIXELSY = 90;
            // The screen DC is released right after both values are read.
            System.IntPtr hdc = Wizard2004.Win32.GetDC((IntPtr)0);
            long horzDPI = Wizard2004.Win32.GetDeviceCaps(hdc, LOGPIXELSX);
            long vertDPI = Wizard2004.Win32.GetDeviceCaps(hdc, LOGPIXELSY);
            Wizard2004.Win32.ReleaseDC((IntPtr)0, hdc);
            double scale = ParentWindow.Zoom;
            double PointsOnInch = 72.0;
            try
            {
                // Normally 72; the default stays when the call fails.
                PointsOnInch = ap.InchesToPoints(1);
            }
            catch { }
            double dScale = scale / 100.0;
            int xPosition = ParentWindow.PointsToScreenPixelsX(0); // between excel-window and sildeshow-position
            int yPosition = ParentWindow.PointsToScreenPixelsY(0);
            double ratio1 = PointsOnInch / (dScale * horzDPI);
            double ratio2 = PointsOnInch / (dScale * vertDPI);

            // An unchanged size means the form was only moved, so the shape follows, the timer
            // restarts and nothing is reloaded.
            if (formSizeBeforeResizing == chartForm.Size)
            {
                ChartForm.EndUpdate();
                ParentShape.Left = (float)((chartForm.Left + scaleFactor - xPosition) * ratio1);
                ParentShape.Top = (float)((chartForm.Top + scaleFactor - yPosition) * ratio2);
                resizeTimer.Start();
                return;
            }
            // The padding is removed from both sides: a 408-pixel form with padding 4 gives (408 -
            // 8) × 0.75 = 300 points at the example ratio.
            float ShapeWidth = (float)((chartForm.Width - scaleFactor * 2) * ratio1);
            float ShapeHeight = (float)((chartForm.Height - scaleFactor * 2) * ratio2);

            ParentShape.Left = (float)((chartForm.Left + scaleFactor - xPosition) * ratio1);
            ParentShape.Top = (float)((chartForm.Top + scaleFactor - yPosition) * ratio2);
            // The aspect lock is released so width and height can be set independently, then
            // locked again.
            ParentShape.LockAspectRatio = MsoTriState.msoFalse;
            ParentShape.Width = ShapeWidth;
            ParentShape.Height = ShapeHeight;
            ParentShape.LockAspectRatio = MsoTriState.msoTrue;
            try
            {
                // saveDataOnly makes the form's save only capture the chart text. The reopen is
                // queued through BeginInvoke, so it runs after this handler returns, by which time
                // finally has cleared the flag.
                saveDataOnly = true;
                chartForm.SaveAndClose();
                Globals.MainExcelAddIn.txtCtl.BeginInvoke(new InvokeCommandDelegateNoParams(OpenChartVoid));
            }
            catch (Exception exp)
            {
                Logger.LogError("Error in chartForm_ResizeEnd", exp);
            }
            finally
            {
                saveDataOnly = false;
            }
            return;
        }

        /// <summary>
        /// Takes a snapshot for Excel-level undo: a clone of the policy, the shape's alternative
        /// text, its rectangle and the shape itself, stored in add-in fields. It is skipped while
        /// RangeEditing or the add-in's undoGates flag is set. The policy must implement
        /// ICloneable; otherwise the cast yields null, the call throws and nothing is stored.
        /// </summary>
        public static void SavePriravioUndoData(Wizard2004.IChartPolicyBase cp, Microsoft.Office.Interop.Excel.Shape shape, Wizard2004.ExcelData exData)
        {
            if (RangeEditing)
            {
                return;
            }
            if (Globals.MainExcelAddIn.undoGates)
            {
                return;
            }
            try
            {
                Globals.MainExcelAddIn.undoChartPolicy = (Wizard2004.IChartPolicyBase)(cp as System.ICloneable).Clone();
                Globals.MainExcelAddIn.undoPrevShapeAltText = shape.AlternativeText;
                Globals.MainExcelAddIn.undoShapeRect = new System.Drawing.RectangleF(shape.Left, shape.Top, shape.Width, shape.Height);
                Globals.MainExcelAddIn.undoNewShape = shape;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Decrypted chart XML of the current shape. After a data-only save it holds the freshly
        /// saved text for the reopen.
        /// </summary>
        private string stringChartData;
        /// <summary>
        /// UTF-8 bytes of the chart text, passed to InitChart; GetChartData and StartFullWizard
        /// replace it.
        /// </summary>
        private byte[] byteChartData;
        /// <summary>
        /// Link record of the current shape; null when the shape has none.
        /// </summary>
        private Wizard2004.ExcelData exData;
        private System.Windows.Forms.Timer resizeTimer;
        /// <summary>
        /// When true, SavePriravioChart only captures the saved text and link record and leaves the
        /// shapes, AutoSave and the DPI context untouched. It is set around the save-and-reopen
        /// done for resizes.
        /// </summary>
        private bool saveDataOnly = false;
        private PriravioExcelRibbon wizRibbon;
        /// <summary>
        /// Screen position and size of the form, captured by beforeSavePriravioChart to place the
        /// save progress window.
        /// </summary>
        private Wizard2004.Win32.POINT chartFormPosition;
        private SizeF chartFormSize;

        /// <summary>
        /// Re-renders an existing chart without showing the editor. It loads the chart, can reload
        /// data from the linked name, writes it with SaveUpdate, rebuilds the link record and
        /// replaces the shape. newShape receives the replacement, or null when the shape has no
        /// chart text or anything throws. CleanChartEditor always runs in finally, so a session
        /// that was open before the call loses its references.
        /// </summary>
        public bool UpdateChart(Microsoft.Office.Interop.Excel.Shape oldShape, ref Microsoft.Office.Interop.Excel.Shape newShape, bool UpdateExcelLinks, bool removeTransparency = false)
        {
            bool retval = false;
            try
            {
                stringChartData = getChartDataFromShape(oldShape);
                Wizard2004.ExcelData excelData = getExcelDataFromShape(oldShape);
                if (stringChartData == string.Empty)
                {
                    newShape = null;
                    return false;
                }
                byteChartData = System.Text.Encoding.UTF8.GetBytes(stringChartData);
                ChartShape = GetChartShape(oldShape);
                ParentShape = oldShape;
                ParentWindow = ap.ActiveWindow;
                // The linked range below is searched for among the active workbook's Names.
                ParentSlide = ap.ActiveWorkbook;

                long ChartHeight = Conv.ToHiMetrics(ChartShape.Height);
                long ChartWidth = Conv.ToHiMetrics(ChartShape.Width);

                InitChart initChart = new InitChart(
                    byteChartData,
                  (float)ChartHeight,
                  (float)ChartWidth,
                  GetPresentationOffice(),
                  string.Empty,//CustomXML_PartialPath,
                  GetPresentationBackgroundColor(),
                  GetPresentationBackgroundIntensity(),
                  PRES_PAPERSIZE_LETTER,
                  ap.Version,
                  0,
                  ap.ActiveWorkbook.FullName + "*", 
                  excelData,
                  Thread.CurrentThread.CurrentUICulture,
                  PriravioFormatsTag);
                // The template refresh is requested only for a plain re-render, not when links or
                // transparency are being updated.
                if (!UpdateExcelLinks && !removeTransparency )
                {
                    initChart.SetRefreshTemplateFlag();
                }

                // Cursor.Current is reset by SavePriravioChart's finally and by CleanChartEditor.
                Cursor.Current = Cursors.WaitCursor;
                initChart.Start();

                long outputDataLength = 0;
                long metafileLength = 0;
                byte[] outputData = new byte[1];
                byte[] metafilebytes = new byte[1];

                if (removeTransparency)
                {
                    initChart.result.Chart.BackgroundTransparency = 0;
                }
                beforeSavePriravioChart(initChart.result.Chart);
                // The snapshot is taken on the old shape, before it is replaced.
                SavePriravioUndoData(initChart.result.Chart, oldShape, excelData);
                if (initChart.result.Chart is IChartPolicy)
                {
                    if (UpdateExcelLinks)
                    {
                        Microsoft.Office.Interop.Excel.Range r = null;
                        try
                        {
                            string timeString = "";
                            // Takes the first name that matches the stored range name exactly; the
                            // name's comment holds the time string read by getTimeFromNameComment.
                            // Failures leave the chart with its stored data.
                            foreach (Microsoft.Office.Interop.Excel.Name n in ParentSlide.Names)
                            {
                                if (n.Name == excelData.ExcelRangeName)
                                {
                                    r = n.RefersToRange;
                                    timeString = n.Comment;
                                    break;
                                }
                            }
                            if (r != null)
                            {
                                initChart.result.chartPolicy.ChartDataArray = LinkToExcel.MergeAreasIntoArray(r, ParentSlide, initChart.result.chartPolicy.TransposeData, false);
                                initChart.result.chartPolicy.ExcelMultiAreaRange = r.Areas.Count > 1;
                                initChart.result.chartPolicy.ExcelDataSourceRangeTime = PriravioRange.getTimeFromNameComment(timeString);
                                initChart.result.chartPolicy.UpdateSpreadSheet();
                                initChart.result.chartPolicy.UpdateChartObjectsFromSpreadSheet();
                                initChart.result.chartPolicy.RecalculateChart();
                            }
                        }
                        catch
                        {

                        }
                    }
                    // This method returns the result of SaveChartData or, for other policies, of
                    // SaveUpdate.UpdateChart.
                    retval = Wizard2004.SaveUpdate.SaveChartData(initChart.result.Chart, out outputDataLength, out outputData, out metafileLength, out metafilebytes, new Wizard2004.SaveChartAsXMLDelegate(ChartFactory.ChartXmlConverter.WriteChart));
                }
                else
                {
                    retval = Wizard2004.SaveUpdate.UpdateChart(initChart.result.Chart, out outputDataLength, out outputData, out metafileLength, out metafilebytes, new Wizard2004.SaveChartAsXMLDelegate(Wizard2004.GanttChartXmlConverter.WriteChart), true);
                }

                // Policies that are not IChartPolicy keep a default ExcelData; chart policies
                // rebuild the record from their own link fields and flags.
                excelData = new Wizard2004.ExcelData();
                if (initChart.result.Chart is IChartPolicy)
                {
                    excelData = new Wizard2004.ExcelData(((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceName,
                                                          ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceRange,
                                                          ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceRangeGUID,
                                                          ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceRangeTime,
                                                          ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceRangeAddress);
                    excelData.ExcelAutoUpdate = ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceAutoUpdate;
                    excelData.ExcelDataOutdated = ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceDataOutdated;
                    excelData.ExcelDataOverwritten = ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceDataOverwritten;
                }
                // ParentShape holds the replacement after this call and is handed back through
                // newShape.
                SavePriravioChart(metafilebytes, metafileLength, outputData, outputDataLength, excelData);
                newShape = ParentShape;
                Globals.MainExcelAddIn.AddExcelUndoLine();
                return retval;
            }
            catch (Exception exp)
            {
                Wizard2004.Shell.Logger.LogError("Update Chart", exp);
                newShape = null;
                return false;
            }
            finally
            {
                CleanChartEditor();
            }
        }

        /// <summary>
        /// Works like UpdateChart, but the caller's ExcelData names the range to reload and is the
        /// record written to the shape. The chart must load as a chartPolicy, because the policy is
        /// used directly. Returns false when the shape has no chart text or any step throws, and
        /// always ends with CleanChartEditor.
        /// </summary>
        public bool UpdateChartWithNewExcelData(Microsoft.Office.Interop.Excel.Shape oldShape, Wizard2004.ExcelData exData)
        {
            bool retval = false;
            try
            {
                stringChartData = getChartDataFromShape(oldShape);
                Wizard2004.ExcelData excelData = getExcelDataFromShape(oldShape);
                if (stringChartData == string.Empty)
                {
                    return false;
                }
                byteChartData = System.Text.Encoding.UTF8.GetBytes(stringChartData);
                ChartShape = GetChartShape(oldShape);
                ParentShape = oldShape;
                ParentWindow = ap.ActiveWindow;
                ParentSlide = ap.ActiveWorkbook;

                long ChartHeight = Conv.ToHiMetrics(ChartShape.Height);
                long ChartWidth = Conv.ToHiMetrics(ChartShape.Width);

                InitChart initChart = new InitChart(
                    byteChartData,
                  (float)ChartHeight,
                  (float)ChartWidth,
                  GetPresentationOffice(),
                  string.Empty,//CustomXML_PartialPath,
                  GetPresentationBackgroundColor(),
                  GetPresentationBackgroundIntensity(),
                  PRES_PAPERSIZE_LETTER,
                  ap.Version,
                  0,
                  ap.ActiveWorkbook.FullName + "*",
                  exData,
                  Thread.CurrentThread.CurrentUICulture,
                  PriravioFormatsTag);

                Cursor.Current = Cursors.WaitCursor;
                initChart.Start();

                long outputDataLength = 0;
                long metafileLength = 0;
                byte[] outputData = new byte[1];
                byte[] metafilebytes = new byte[1];

                beforeSavePriravioChart(initChart.result.chartPolicy);
                SavePriravioUndoData(initChart.result.chartPolicy, oldShape, excelData);
                Microsoft.Office.Interop.Excel.Range r = null;
                try
                {
                    string timeString = "";
                    foreach (Microsoft.Office.Interop.Excel.Name n in ParentSlide.Names)
                    {
                        if (n.Name == exData.ExcelRangeName)
                        {
                            r = n.RefersToRange;
                            timeString = n.Comment;
                            break;
                        }
                    }
                    if (r != null)
                    {
                        initChart.result.chartPolicy.ChartDataArray = LinkToExcel.MergeAreasIntoArray(r, ParentSlide, initChart.result.chartPolicy.TransposeData, false);
                        initChart.result.chartPolicy.ExcelMultiAreaRange = r.Areas.Count > 1;
                        initChart.result.chartPolicy.ExcelDataSourceRangeTime = PriravioRange.getTimeFromNameComment(timeString);
                        initChart.result.chartPolicy.UpdateSpreadSheet();
                        initChart.result.chartPolicy.UpdateChartObjectsFromSpreadSheet();
                        initChart.result.chartPolicy.RecalculateChart();
                    }
                }
                catch
                {

                }
                Wizard2004.SaveUpdate.SaveChartData(initChart.result.chartPolicy, out outputDataLength, out outputData, out metafileLength, out metafilebytes, new Wizard2004.SaveChartAsXMLDelegate(ChartFactory.ChartXmlConverter.WriteChart));

                // The caller's object is changed in place before it is saved into the alternative
                // text.
                exData.ExcelAutoUpdate = ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceAutoUpdate;
                exData.ExcelDataOutdated = ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceDataOutdated;
                exData.ExcelDataOverwritten = ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceDataOverwritten;
                SavePriravioChart(metafilebytes, metafileLength, outputData, outputDataLength, exData);

                Globals.MainExcelAddIn.AddExcelUndoLine();
                return retval;
            }
            catch (Exception exp)
            {
                Wizard2004.Shell.Logger.LogError("Update Chart", exp);
                return false;
            }
            finally
            {
                CleanChartEditor();
            }
        }

        /// <summary>
        /// Re-renders the chart stored on a shape with a template refresh and writes it back as a
        /// new picture. Returns the replacement shape, or null on failure, and always ends with
        /// CleanChartEditor. The stored chart must load as a chartPolicy, and the formats tag
        /// passed to InitChart is null here.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Shape CreateChart(Microsoft.Office.Interop.Excel.Shape chartShape, bool keepUndo)
        {
            try
            {
                stringChartData = getChartDataFromShape(chartShape);
                Wizard2004.ExcelData excelData = getExcelDataFromShape(chartShape);
                byteChartData = System.Text.Encoding.UTF8.GetBytes(stringChartData);

                ChartShape = GetChartShape(chartShape);
                ParentShape = chartShape;
                ParentWindow = ap.ActiveWindow;

                long ChartHeight = Conv.ToHiMetrics(ChartShape.Height);
                long ChartWidth = Conv.ToHiMetrics(ChartShape.Width);

                InitChart initChart = new InitChart(
                    byteChartData,
                  (float)ChartHeight,
                  (float)ChartWidth,
                  GetPresentationOffice(),
                  string.Empty,
                  GetPresentationBackgroundColor(),
                  GetPresentationBackgroundIntensity(),
                  PRES_PAPERSIZE_LETTER,
                  ap.Version,
                  0,
                  ap.ActiveWorkbook.FullName + "*",
                  excelData,
                  Thread.CurrentThread.CurrentUICulture,
                  null);
                initChart.SetRefreshTemplateFlag();

                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                initChart.Start();

                // This overload checks only the chart converter's template flag.
                if (ChartFactory.ChartXmlConverter.TemplateThemeIsLoaded)
                {
                    initChart.result.chartPolicy.PaletteName = Wizard2004.Session.Presentation.Template;
                }

                long outputDataLength = 0;
                long metafileLength = 0;
                byte[] outputData = new byte[1];
                byte[] metafilebytes = new byte[1];

                using (MemoryStream ms1 = new MemoryStream())
                {
                    beforeSavePriravioChart(initChart.result.chartPolicy);
                    MetafileData.SaveMetafileData(initChart.result.chartPolicy, out metafileLength, out metafilebytes);
                    ChartFactory.ChartXmlConverter.WriteChart(initChart.result.chartPolicy, ms1);
                    outputData = ms1.ToArray();
                    outputDataLength = ms1.Length;
                    Microsoft.Office.Interop.Excel.Shape retSh = null;
                    // The link record is rebuilt from the policy's own fields, not from the record
                    // read from the shape.
                    excelData = new Wizard2004.ExcelData(((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceName,
                                                          ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceRange,
                                                          ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceRangeGUID,
                                                          ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceRangeTime,
                                                          ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceRangeAddress);
                    excelData.ExcelAutoUpdate = ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceAutoUpdate;
                    excelData.ExcelDataOutdated = ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceDataOutdated;
                    excelData.ExcelDataOverwritten = ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceDataOverwritten;

                    if (SavePriravioChart(metafilebytes, metafileLength, outputData, outputDataLength, excelData))
                    {
                        retSh = ParentShape;
                    }
                    return retSh;
                }
            }
            catch (Exception exp)
            {
                Wizard2004.Shell.Logger.LogError("Update Chart", exp);
                return null;
            }
            finally
            {
                CleanChartEditor();
            }
        }
        /// <summary>
        /// Builds a new chart on the given shape from an MSGrapInfo description: chart type, data,
        /// legend, axes, series and cascade totals. It first sets up the session defaults and loads
        /// the default theme when one is configured, then creates and configures the policy and
        /// writes it. Returns the replacement shape, or null when anything throws; CleanChartEditor
        /// always runs.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Shape CreateChart(Microsoft.Office.Interop.Excel.Shape chartShape, MSGrapInfo chartInfo, bool keepUndo)
        {
            try
            {
                ChartShape = GetChartShape(chartShape);
                ParentShape = chartShape;
                ParentWindow = ap.ActiveWindow;

                long ChartHeight = Conv.ToHiMetrics(ChartShape.Height);
                long ChartWidth = Conv.ToHiMetrics(ChartShape.Width);
                // Unlike InitChart, this call takes the width before the height.
                Wizard2004.Session.InitNewChartInfoFromPPT(GetPresentationOffice(),
                    "",
                  PRES_PAPERSIZE_LETTER,
                  GetPresentationBackgroundColor(),
                  GetPresentationBackgroundIntensity(),
                  (float)ChartWidth, (float)ChartHeight,
                  0,
                  ap.ActiveWorkbook.FullName + "*", 
                  PriravioFormatsTag);
                Wizard2004.Session.ReloadDefaults(true);
                if (!string.IsNullOrEmpty(Wizard2004.Settings.Current.DefaultThemeFilePath))
                {
                    ChartFactory.ChartXmlConverter.LoadTheme(Wizard2004.Settings.Current.DefaultThemeFilePath, null, true);
                }

                // The factory result must be a ChartPolicy; any other type makes the cast throw,
                // and the import returns null.
                Wizard2004.ChartPolicy chartPolicy = ((Wizard2004.ChartPolicy)(object)Wizard2004.ChartPolicyFactory.CreateNewChart(chartInfo.ChartType));
                chartPolicy.Size = new System.Drawing.SizeF(ChartWidth, ChartHeight);
                chartPolicy.InitializeChartData();

                // InitializeChartData sets up the array first, and its cell data is then replaced
                // by the imported values.
                chartPolicy.ChartDataArray.Data = chartInfo.DataArray;
                if (chartPolicy is BarBubbleScatterChartPolicy)
                {
                    (chartPolicy as BarBubbleScatterChartPolicy).Legend.Visible = chartInfo.IsLegendVisible;
                    (chartPolicy as BarBubbleScatterChartPolicy).ChartLayout.AdjustToLegend((chartPolicy as BarBubbleScatterChartPolicy).Legend);
                }
                chartPolicy.UpdateChartObjects();
                chartPolicy.RecalculateChart();

                if (chartPolicy is IAxesProperties)
                {
                    IAxesProperties ia = chartPolicy as IAxesProperties;
                    if (chartInfo.XAxis != null)
                    {
                        // Only scatter and bubble charts take X-axis scale values, and their
                        // linear/log choice comes from the Y axis's ScaleIsLogarithmic.
                        if (chartPolicy is Wizard2004.IScatterChart || chartPolicy is Wizard2004.IBubbleChart)
                        {
                            ia.SetAxisScaleLinearLog(chartInfo.YAxis != null && chartInfo.YAxis.ScaleIsLogarithmic);
                            ia.SetAxisMaxValue(Wizard2004.AxisType.XBottom, chartInfo.XAxis.MaxScale);
                            ia.SetAxisMinValue(Wizard2004.AxisType.XBottom, chartInfo.XAxis.MinScale);
                            ia.SetAxisMajorScaleInterval(Wizard2004.AxisType.XBottom, chartInfo.XAxis.MajorScaleInterval);
                        }
                        ia.SetAxisVisible(Wizard2004.AxisType.XBottom, chartInfo.XAxis.Visible);
                        ia.SetAxisTickMarksVisible(Wizard2004.AxisType.XBottom, chartInfo.XAxis.ShowTickMarks);
                        ia.SetAxisTitleVisible(Wizard2004.AxisType.XBottom, chartInfo.XAxis.IsTitleVisible);
                        ia.SetAxisTitle(Wizard2004.AxisType.XBottom, chartInfo.XAxis.Title);
                    }
                    if (chartInfo.YAxis != null)
                    {
                        ia.SetAxisVisible(Wizard2004.AxisType.YLeft, chartInfo.YAxis.Visible);
                        ia.SetAxisTickMarksVisible(Wizard2004.AxisType.YLeft, chartInfo.YAxis.ShowTickMarks);
                        ia.SetAxisLabelsVisible(Wizard2004.AxisType.YLeft, chartInfo.YAxis.ShowTickMarksLabels);
                        ia.SetAxisTitleVisible(Wizard2004.AxisType.YLeft, chartInfo.YAxis.IsTitleVisible);
                        ia.SetAxisTitle(Wizard2004.AxisType.YLeft, chartInfo.YAxis.Title);
                        // Chart types whose name contains "HundredPercent", and axes with
                        // automatic scaling, keep the computed scale.
                        if (!chartPolicy.ChartType.ToString().Contains("HundredPercent") && !chartInfo.YAxis.ScaleIsAuto)
                        {
                            ia.SetAxisMaxValue(Wizard2004.AxisType.YLeft, chartInfo.YAxis.MaxScale);
                            ia.SetAxisMinValue(Wizard2004.AxisType.YLeft, chartInfo.YAxis.MinScale);
                            ia.SetAxisMajorScaleInterval(Wizard2004.AxisType.YLeft, chartInfo.YAxis.MajorScaleInterval);
                        }
                    }
                    if (chartInfo.Y2Axis != null)
                    {
                        ia.SetAxisVisible(Wizard2004.AxisType.YRight, chartInfo.Y2Axis.Visible);
                        ia.SetAxisTickMarksVisible(Wizard2004.AxisType.YRight, chartInfo.Y2Axis.ShowTickMarks);
                        ia.SetAxisLabelsVisible(Wizard2004.AxisType.YRight, chartInfo.Y2Axis.ShowTickMarksLabels);
                        ia.SetAxisTitleVisible(Wizard2004.AxisType.YRight, chartInfo.Y2Axis.IsTitleVisible);
                        ia.SetAxisTitle(Wizard2004.AxisType.YRight, chartInfo.Y2Axis.Title);
                        if (!chartPolicy.ChartType.ToString().Contains("HundredPercent") && !chartInfo.Y2Axis.ScaleIsAuto)
                        {
                            ia.SetAxisMaxValue(Wizard2004.AxisType.YRight, chartInfo.Y2Axis.MaxScale);
                            ia.SetAxisMinValue(Wizard2004.AxisType.YRight, chartInfo.Y2Axis.MinScale);
                            ia.SetAxisMajorScaleInterval(Wizard2004.AxisType.YRight, chartInfo.Y2Axis.MajorScaleInterval);
                        }
                    }
                }
                if (chartInfo.seriesInfo != null)
                {
                    bool useMarkersOnly = false;
                    // The line chart's markers-only setting applies to each series that is
                    // converted to a line.
                    if (chartPolicy is Wizard2004.ILineChart)
                    {
                        useMarkersOnly = (chartPolicy as Wizard2004.ILineChart).UseMarkersOnly;
                    }
                    foreach (SeriesInfo seriesInfo in chartInfo.seriesInfo)
                    {
                        if (seriesInfo.PlottedAsLine && chartPolicy is Wizard2004.ISeriesDisplay)
                        {
                            (chartPolicy as Wizard2004.ISeriesDisplay).ConvertToLineSeries(seriesInfo.Index, useMarkersOnly);
                        }
                        if (seriesInfo.PlottedInAxis == Wizard2004.AxisType.YRight && chartPolicy is Wizard2004.ILinearY2Axis)
                        {
                            (chartPolicy as Wizard2004.ILinearY2Axis).SetSeriesAxis(seriesInfo.Index, Wizard2004.DimensionEnum.Axis2);
                        }
                    }
                }
                if (chartPolicy is Wizard2004.ICascadeBars)
                {
                    (chartPolicy as Wizard2004.BarBubbleScatterChartPolicy).ChangeLabelDisplay("HideAll");
                    // Index 0 is never examined, and entry i marks bar i + 1. Example: [false,
                    // false, true] marks bar 3 as a total.
                    for (int i = 1; i < chartInfo.CascadeTotalBars.Length; i++)
                    {
                        if (chartInfo.CascadeTotalBars[i])
                        {
                            (chartPolicy as Wizard2004.ICascadeBars).SetIsTotalBar(i + 1, true);
                        }
                    }
                }

                // Label placement runs with IsUndoOperationInProgress forced to true, and the
                // previous value is put back afterwards.
                bool aa = Wizard2004.Session.IsUndoOperationInProgress;
                Wizard2004.Session.IsUndoOperationInProgress = true;
                chartPolicy.SmartPlaceAllUnplacedLabels();
                Wizard2004.Session.IsUndoOperationInProgress = aa;
                if (ChartFactory.ChartXmlConverter.TemplateThemeIsLoaded)
                {
                    chartPolicy.PaletteName = Wizard2004.Session.Presentation.Template;
                }

                long outputDataLength = 0;
                long metafileLength = 0;
                byte[] outputData = new byte[1];
                byte[] metafilebytes = new byte[1];

                using (MemoryStream ms1 = new MemoryStream())
                {
                    beforeSavePriravioChart(chartPolicy);
                    // Writes the chart through SaveUpdate.UpdateChart, which fills the metafile
                    // and XML buffers used below.
                    Wizard2004.SaveUpdate.UpdateChart(chartPolicy, out outputDataLength, out outputData, out metafileLength, out metafilebytes, new Wizard2004.SaveChartAsXMLDelegate(ChartFactory.ChartXmlConverter.WriteChart), true);
                    Microsoft.Office.Interop.Excel.Shape retSh = null;

                    Wizard2004.ExcelData excelData = new Wizard2004.ExcelData(chartPolicy.ExcelDataSourceName,
                                                          chartPolicy.ExcelDataSourceRange,
                                                          chartPolicy.ExcelDataSourceRangeGUID,
                                                          chartPolicy.ExcelDataSourceRangeTime,
                                                          chartPolicy.ExcelDataSourceRangeAddress);
                    // Only AutoUpdate is copied from the policy; the Outdated and Overwritten
                    // flags keep the values the constructor gave them.
                    excelData.ExcelAutoUpdate = chartPolicy.ExcelDataSourceAutoUpdate;
                    if (SavePriravioChart(metafilebytes, metafileLength, outputData, outputDataLength, excelData))
                    {
                        retSh = ParentShape;
                    }
                    return retSh;
                }
            }
            catch (Exception exp)
            {
                Wizard2004.Shell.Logger.LogError("Importing Chart from MSGraph", exp);
                return null;
            }
            finally
            {
                CleanChartEditor();
            }
        }

        public void CloseAllTaskPanes()
        {
            Globals.MainExcelAddIn.CloseAllTaskPanes(ParentWindow, false);
        }
        public void SaveLayoutM6()
        {
            Globals.MainExcelAddIn.SaveLayoutM6();
        }

        public void LoadLayoutM6()
        {
            Globals.MainExcelAddIn.LoadLayoutM6();
        }

        /// <summary>
        /// Deletes the rectangles front to back and removes each entry even when Delete throws, so
        /// the loop always ends with an empty list.
        /// </summary>
        public void CloseRangeBorder()
        {
            if (RangeBorders  != null)
            {
                while (RangeBorders.Count > 0)
                {
                     try
                    {
                    RangeBorders[0].Delete();
                    }
                    catch{    }
                    RangeBorders.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Closes the external Excel instance of the session spreadsheet, when one exists.
        /// </summary>
        private void CloseExcel()
        {
            if (Wizard2004.Session.SpreadSheet != null)
                Wizard2004.Session.SpreadSheet.CloseExternalExcel(true);
        }

        /// <summary>
        /// Closes the editor. Data-change events and the timer stop first, and nothing more happens
        /// when no form is open. A background load that is still running is cancelled, and undo
        /// stays blocked until finally. If the parent shape's name is empty or can no longer be
        /// read, the form closes without saving. Otherwise the form saves, the editor is reset, the
        /// ribbon is refreshed and the undo text is set.
        /// </summary>
        public void SaveAndClose(bool reactivateSlide, bool doNotCloseTaskPane = false)
        {
            try
            {
                UnsubscribeToDataChangeEvents();
                if (resizeTimer != null)
                {
                    resizeTimer.Stop();
                }   
                if (!IsFormOpened())
                {
                    return;
                }

                if (IsChartOpening() && bwrk != null)
                {
                    bwrk.CancelAsync();
                    Wizard2004.Session.UndoProhibited = true;
                }

                CloseExcel();
                if (!doNotCloseTaskPane)
                {
                    CloseAllTaskPanes();
                }
                try
                {
                    // Reading Name throws when the shape can no longer be accessed. That path also
                    // clears the ribbon flag and refreshes the ribbon, while the empty-name path
                    // returns without doing either.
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
                    wizRibbon.RefreshRibbon();
                    return;
                }
                if (IsFormOpened())
                {
                    // The save comes before CleanChartEditor, because the reset drops chartForm
                    // and ParentShape.
                    chartForm.SaveAndClose();
                    CleanChartEditor();
                    hideTabDrawingToolsFormat = false;
                    wizRibbon.RefreshRibbon();
                    if (!doNotCloseTaskPane)
                    {
                        CloseAllTaskPanes();
                    }
                    UndoEntry.SetUndoString(Wizard2004.Resources.Edit_Priravio_Chart);
                }
            }
            finally
            {
                Wizard2004.Session.UndoProhibited = false;
            }
        }

        /// <summary>
        /// ShapeSelected is set before Select, so a selection handler that calls
        /// IsSelectShapeCalled recognizes this shape. The editor is reset even when selecting
        /// fails.
        /// </summary>
        public void CleanEditorAndSelectShape()
        {
            ShapeSelected = ParentShape;
            try
            {
               ParentShape.Select(Type.Missing);
            }
            catch (Exception exp)
            {
                Logger.LogError("ChartEditor.SelectShape. Cannot Select Chart Shape", exp);
            }
            CleanChartEditor();
            hideTabDrawingToolsFormat = false;
            wizRibbon.RefreshRibbon();
        }

        public void RefreshPriravioRibbon()
        {
            wizRibbon.RefreshRibbon();
        }
        public void ActivateParentWindow()
        {
            ap.ActiveWindow.Activate();
        }
        public void ActivateChartWindow()
        { 
            chartForm.Activate();
        }

        public void DeletePriravioChart()
        {
            // Runs the delete through UndoEntry.ExecuteMethod.
            UndoEntry.ExecuteMethod(new InvokeCommandDelegateNoParams(DeletePriravioChartDo));
        }
        /// <summary>
        /// On failure only ShapeSelected, ParentShape and ParentSlide are cleared; the rest of the
        /// editor state stays as it is.
        /// </summary>
        public void DeletePriravioChartDo()
        {
            try
            {
               ParentShape.Delete();
               hideTabDrawingToolsFormat = false;
               CleanChartEditor();
               UndoEntry.SetUndoString(Wizard2004.Resources.Delete_Priravio_Chart);
            }
            catch (Exception exp)
            {
                Logger.LogError("ChartEditor.SelectShape. Cannot Select Chart Shape", exp);
                ShapeSelected = null;
                ParentShape = null;
                ParentSlide = null;
            }
        }

        public void CutPriravioChart()
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegateNoParams(CutPriravioChartDo));
        }
        public void CutPriravioChartDo()
        {
            try
            {
               ParentShape.Cut();
               hideTabDrawingToolsFormat = false;
               CleanChartEditor();
               UndoEntry.SetUndoString(Wizard2004.Resources.Cut_Priravio_Chart);
            }
            catch (Exception exp)
            {
                Logger.LogError("ChartEditor.SelectShape. Cannot Select Chart Shape", exp);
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
        /// Replaces the chart shape with its ungrouped parts, tagged by
        /// ConvertPriravioShapeToGroup, and resets the editor.
        /// </summary>
        public void UngroupPriravioChartDo()
        {
            ConvertPriravioShapeToGroup(ParentShape);
            hideTabDrawingToolsFormat = false;
            CleanChartEditor();
        }

        /// <summary>
        /// Unlike delete and cut, the copy is not wrapped in UndoEntry.ExecuteMethod, and a failure
        /// only logs, leaving the editor as it is.
        /// </summary>
        public void CopyPriravioChart()
        {
            try
            {
               ParentShape.Copy();
               hideTabDrawingToolsFormat = false;
               CleanChartEditor();
            }
            catch (Exception exp)
            {
                Logger.LogError("ChartEditor.SelectShape. Cannot Select Chart Shape", exp);
            }
        }

        /// <summary>
        /// Timer tick. It is skipped while the session asks not to resize. Otherwise the timer
        /// stops and ResizeDo is queued through BeginInvoke; each ResizeDo path that does not
        /// reopen the chart starts the timer again.
        /// </summary>
        public void resizeTimer_Tick(System.Object sender, System.EventArgs e)
        {
            if (Wizard2004.Session.doNotResizeChartForm) // disable ResizeTimer  for some time
            {
                return;
            }
            resizeTimer.Stop();
            Globals.MainExcelAddIn.txtCtl.BeginInvoke(new InvokeCommandDelegateNoParams(ResizeDo));
        }

        /// <summary>
        /// The first tick after opening only finalizes the form. While RangeEditing is set or a
        /// mouse button is held, the check is deferred. When SizeCheckAndResize reports a changed
        /// aspect ratio, the chart is saved data-only and reopened asynchronously from the selected
        /// shape. Otherwise SizeCheckAndResize has already moved the form to follow the shape, and
        /// the timer restarts.
        /// </summary>
        private void ResizeDo()
        {
            try
            {
                if (chartForm != null && !chartForm.FinalizedOpening)
                {
                    chartForm.FinalizeOpening();
                    wizRibbon.RefreshRibbon();
                    resizeTimer.Start();
                    return;
                }
                if (RangeEditing)
                {
                    resizeTimer.Start();
                    return;
                }
                bool isMouseDown = Control.MouseButtons != MouseButtons.None;
                if (!isMouseDown)
                {
                    if (SizeCheckAndResize())
                    {
                        try
                        {
                            saveDataOnly = true;
                            chartForm.SaveAndClose();
                            // Null shape and range with waitTillCompleted false: the shape comes
                            // from the selection and loading runs on the worker.
                            // CompleteChartLoading then starts the timer again.
                            OpenChart((Microsoft.Office.Interop.Excel.Range)null, (Microsoft.Office.Interop.Excel.Shape)null, false, false, false);
                        }
                        catch (Exception exp)
                        {
                            Logger.LogError("Error in resize Timer ", exp);
                        }
                        finally
                        {
                            saveDataOnly = false;
                        }
                        return;
                    }
                }
                resizeTimer.Start();
            }
            catch
            {
                resizeTimer.Start();
            }
        }

        /// <summary>
        /// The same reopen as in ResizeDo, queued by chartForm_ResizeEnd.
        /// </summary>
        public void OpenChartVoid()
        {
            OpenChart(null, null, false, false, false);
        }

        /// <summary>
        /// Example: in a 100-character string whose last "&lt;?" is at 1 and whose last
        /// "&lt;/chart&gt;" starts at 92, i = 1 and j = 100, giving a 99-character result.
        /// byteChartData is replaced with the result's UTF-8 bytes, so a following OpenChart loads
        /// the saved chart.
        /// </summary>
        string GetChartData(byte[] outputData)
        {
            string str = System.Text.Encoding.UTF8.GetString(outputData);
            int i = str.LastIndexOf("<?");
            // Takes everything from the last "<?" to the end of the last closing chart tag,
            // so any bytes written before the XML declaration (such as a byte-order mark) are
            // dropped. If either marker is missing, Substring throws; callers that wrap this in
            // try/catch treat that as a failed save.
            int j = str.LastIndexOf("</chart>") + "</chart>".Length;
            string chartinfo = str.Substring(i, j - i);
            byteChartData = Encoding.UTF8.GetBytes(chartinfo);
            return chartinfo;
        }
        /// <summary>
        /// Prepares a save. It starts the two timing watches that SavePriravioChart stops and, for
        /// a visible form, records the form's screen rectangle for the progress window.
        /// </summary>
        void beforeSavePriravioChart(Wizard2004.IChartPolicyBase cp)
        {
            SYROREL.Utils.Debugging.DebugControl.performanceMonitor.StartWatch("Saving Chart");
            SYROREL.Utils.Debugging.DebugControl.performanceMonitor.StartWatch("Drawing Chart");
            if (chartForm != null && chartForm.Visible)
            {
                chartFormPosition.x = chartForm.Location.X;
                chartFormPosition.y = chartForm.Location.Y;
                chartFormSize = new SizeF(
                     (float)chartForm.Width,
                     (float)chartForm.Height);
                Wizard2004.Win32.ClientToScreen((System.IntPtr)ap.Hwnd, ref chartFormPosition);
                // Clearing flgClosePrs keeps ShowSaveProgress pumping messages until
                // SavePriravioChart or CleanChartEditor sets it again.
                Globals.MainExcelAddIn.flgClosePrs = false;
                Cursor.Current = Cursors.WaitCursor;
            }
            // Grouped output (setting SaveChartAsGrouped or PowerPoint output format) starts
            // drawing into Excel shapes here. SavePriravioChart then finishes it through exDrawing.
            // Data-only saves never draw.
            if (Wizard2004.Settings.Current.SaveChartAsGrouped || cp.OutputFormat.ToLower() == "powerpoint")
            {
                if (!saveDataOnly)
                {
                    exDrawing = new ExcelWizardDrawing();
                    exDrawing.StartExcelDrawing(ChartShape, cp.Size);
                    return;
                }
            }
            exDrawing = null;
        }
        /// <summary>
        /// Shows a progress window centred on the recorded form rectangle and pumps messages every
        /// 10 ms until flgClosePrs becomes true. hwnd must be a boxed int, because it is unboxed as
        /// int before it becomes an IntPtr; with null nothing is shown.
        /// </summary>
        void ShowSaveProgress(Object hwnd)
        {
            ProgressSave p = null;
            p = new ProgressSave();
            if (hwnd != null)
            {
                Wizard2004.Win32.SetParent(p.Handle, (IntPtr)(int)hwnd);
                // Centres the progress window over the form's last recorded screen rectangle
                // captured in beforeSavePriravioChart.
                p.Location = new System.Drawing.Point((int)(chartFormPosition.x + chartFormSize.Width / 2f - p.Width / 2f), (int)(chartFormPosition.y + chartFormSize.Height / 2f - p.Height / 2f));
                p.Show();
                while (!Globals.MainExcelAddIn.flgClosePrs)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                p.Close();
            }
            p = null;
        }
        /// <summary>
        /// Writes the saved chart back into the workbook. A data-only save just captures the text
        /// and link record. Otherwise the output format is chosen, and "powerpoint" output with a
        /// drawing in progress finishes the drawn group and moves properties, tags and z-order onto
        /// it. Any other output becomes a picture or a filled rectangle. AutoSave and the thread
        /// DPI context saved by OpenChart are then restored, and finally lets the progress loop
        /// end.
        /// </summary>
        private bool SavePriravioChart(byte[] metafilebytes, long metafileLength, byte[] outputData, long outputDataLength, Wizard2004.ExcelData excelData, bool isNewGantt = false)
        {
            try
            {
                // A data-only save leaves the shape untouched and returns false only when the text
                // cannot be extracted.
                if (saveDataOnly)
                {
                    try
                    {
                        stringChartData = GetChartData(outputData);
                        exData = excelData;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                // A non-empty OutputFormat on the session chart policy overrides the default; the
                // Gantt policy is consulted only when there is no chart policy.
                string OutputFormat = Wizard2004.Settings.Current.DefaultOutputFormat;
                if (Wizard2004.Session.ChartPolicy != null)
                {
                    if (Wizard2004.Session.ChartPolicy.OutputFormat != string.Empty)
                        OutputFormat = Wizard2004.Session.ChartPolicy.OutputFormat;
                }
                else if (Wizard2004.Session.GanttChartPolicy is NewGantt.AbsoluteGantChartPolicy_New
                    && (Wizard2004.Session.GanttChartPolicy as NewGantt.AbsoluteGantChartPolicy_New).OutputFormat != string.Empty)
                {
                    OutputFormat = (Wizard2004.Session.GanttChartPolicy as NewGantt.AbsoluteGantChartPolicy_New).OutputFormat;

                }
    
                SYROREL.Utils.Debugging.DebugControl.performanceMonitor.StopWatchAndLog("Drawing Chart");
                if (OutputFormat.ToLower() == "powerpoint" && exDrawing != null)
                {
                    // The z-order position is read before the old shape is deleted, so the new
                    // group can be moved back to that position.
                    int z = ParentShape.ZOrderPosition;
                    Microsoft.Office.Interop.Excel.Shape shape = exDrawing.EndPowerpointDrawing();
                    DuplicateShapeProperty(ParentShape, shape);
                    ParentShape.Delete();
                    // The new shape receives the encrypted chart text extracted from the writer's
                    // output.
                    SaveChartDataToTags(shape, SecurityLibrary.Utility.EncryptMessage(GetChartData(outputData)), excelData);
                    SetShapeZorder(shape, z);
                    ParentShape = shape;
                    exDrawing = null;
                }
                else
                {
                    // ParentShape becomes the replacement, so later resizes and selections act on
                    // the new shape.
                    ParentShape = SaveChartInPictureShape(ParentShape, ChartShape, metafilebytes, metafileLength, outputData, outputDataLength, OutputFormat, ParentSheet, excelData);
                }
                if (ExcelVersion.Major >= 16 && ExcelVersion.Build >= 8326) // "16.0.8326.223 or later" when AutoSave was introduced
                {
                    if (currentAutoSaveOn != null)
                    {
                        // Clearing the remembered value lets the next OpenChart remember the
                        // AutoSave state again.
                        AutoSaveOn = (bool)currentAutoSaveOn;
                        currentAutoSaveOn = null;
                    }
                }
                if ((int)currentThreadDPIAwarenessContext != DPI_AWARENESS_CONTEXT_UNSET)
                {
                    Wizard2004.Win32.SetThreadDpiAwarenessContext(currentThreadDPIAwarenessContext);
                }
                SYROREL.Utils.Debugging.DebugControl.performanceMonitor.StopWatchAndLog("Saving Chart");
                return true;
            }
            finally
            {
                Globals.MainExcelAddIn.flgClosePrs = true;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles the form's full-wizard request. The timer stops, and the current chart bytes are
        /// copied in when no input is given. If StartMekko returns true, the first byteCount bytes
        /// of its output become the chart data and are loaded; otherwise the original input is
        /// loaded. Returns the loaded chartPolicy, or null on error. Finally clears the session
        /// spreadsheet, activates the parent window and restarts the timer.
        /// </summary>
        private Wizard2004.IChartPolicy StartFullWizard(byte[] inputData, Wizard2004.ExcelData excelData)
        {
            try
            {
                resizeTimer.Stop();
                if (inputData == null && byteChartData != null && byteChartData.Length != 0)
                {
                    inputData = new byte[byteChartData.Length];
                    byteChartData.CopyTo(inputData, 0);
                }
                long byteCount = 0;
                long metafileLength = 0;
                byte[] outputData = new byte[1];
                byte[] metafilebytes = new byte[1];
                Wizard2004.MekkoChart mc = new Wizard2004.MekkoChart();
                long ChartHeight = Conv.ToHiMetrics(ChartShape.Height);
                long ChartWidth = Conv.ToHiMetrics(ChartShape.Width);

                if (mc.StartMekko(PriravioForm, inputData, (float)ChartHeight,
                                                        (float)ChartWidth,
                                                        Wizard2004.Session.Presentation.Office,
                                                       ""
                                                        , GetPresentationBackgroundColor(),
                                                        GetPresentationBackgroundIntensity(),
                                                        PRES_PAPERSIZE_LETTER,
                                                        ap.Version,
                                                        0,
                                                        ap.ActiveWorkbook.FullName + "*", excelData,
                                                        out byteCount,
                                                        out outputData,
                                                        out metafileLength,
                                                        out metafilebytes
                                                        ))
                {
                    // Only the first byteCount bytes of the output are kept as the new chart data.
                    byteChartData = new byte[byteCount];
                    Array.Copy(outputData, byteChartData, byteCount);
                    InitChart initChart = new InitChart(byteChartData, (float)ChartHeight,
                                                            (float)ChartWidth,
                                                            Wizard2004.Session.Presentation.Office,
                                                           ""
                                                            , GetPresentationBackgroundColor(),
                                                            GetPresentationBackgroundIntensity(),
                                                            PRES_PAPERSIZE_LETTER,
                                                            ap.Version,
                                                            0,
                                                            ap.ActiveWorkbook.FullName + "*",
                                                            Thread.CurrentThread.CurrentUICulture,
                                                            null);
                    initChart.Start();
                    return initChart.result.chartPolicy;
                }
                else
                {
                    InitChart initChart = new InitChart(inputData, (float)ChartHeight,
                                                          (float)ChartWidth,
                                                          GetPresentationOffice(),
                                                          "",
                                                          GetPresentationBackgroundColor(),
                                                          GetPresentationBackgroundIntensity(),
                                                          PRES_PAPERSIZE_LETTER,
                                                          ap.Version,
                                                          0,
                                                          ap.ActiveWorkbook.FullName + "*",
                                                          excelData,
                                                          Thread.CurrentThread.CurrentUICulture,
                                                          null);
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
                Wizard2004.Session.SpreadSheet = null;
                ParentWindow.Activate();
                resizeTimer.Start();
            }
        }

        /// <summary>
        /// Converts a cell grid into strings of the same dimensions: null cells become "" and the
        /// others their Value's text. A non-null cell must have a non-null Value.
        /// </summary>
        static string[,] DataToString(Wizard2004.DataCell[,] dc)
        {
            string[,] retval = new string[dc.GetLength(0), dc.GetLength(1)];
            for (int i = 0; i < dc.GetLength(0); i++)
            {
                for (int j = 0; j < dc.GetLength(1); j++)
                {
                    if (dc[i, j] == null)
                    {
                        retval[i, j] = "";
                    }
                    else
                    {
                        retval[i, j] = dc[i, j].Value.ToString();
                    }
                }
            }
            return retval;
        }

        public string[,] getChartData()
        {
            return DataToString(Wizard2004.Session.ChartPolicy.ChartDataArray.Data);
        }

        /// <summary>
        /// Loads the chart stored on a shape without the editor and returns its data as strings, or
        /// null when the shape has no chart text or loading fails. CleanChartEditor in finally also
        /// clears the session policies and the form reference, so calling this during an editing
        /// session ends that session's references.
        /// </summary>
        public string[,] getChartData(Microsoft.Office.Interop.Excel.Shape shape)
        {
            try
            {
                stringChartData = getChartDataFromShape(shape);
                Wizard2004.ExcelData excelData = getExcelDataFromShape(shape);
                if (stringChartData == string.Empty)
                {
                    return null;
                }
                byteChartData = System.Text.Encoding.UTF8.GetBytes(stringChartData);
                ChartShape = GetChartShape(shape);
                ParentShape = shape;
                ParentWindow = ap.ActiveWindow;
                long ChartHeight = Conv.ToHiMetrics(ChartShape.Height);
                long ChartWidth = Conv.ToHiMetrics(ChartShape.Width);
                InitChart initChart = new InitChart(
                       byteChartData,
                     (float)ChartHeight,
                     (float)ChartWidth,
                     GetPresentationOffice(),
                     "",
                     GetPresentationBackgroundColor(),
                     GetPresentationBackgroundIntensity(),
                     PRES_PAPERSIZE_LETTER,
                       ap.Version,
                     0,
                     ap.ActiveWorkbook.FullName + "*",
                     excelData,
                     Thread.CurrentThread.CurrentUICulture,
                     null);

                Cursor.Current = Cursors.WaitCursor;
                initChart.Start();
                return DataToString(initChart.result.chartPolicy.ChartDataArray.Data);
            }
            catch (Exception exp)
            {
                Logger.LogError("Get Chart Data from Shape", exp);
                return null;
            }
            finally
            {
                CleanChartEditor();
            }
        }
        /// <summary>
        /// Replaces the session chart's data. Without header rows, the array is replaced outright.
        /// Otherwise the header rows are kept and the new rows follow them: with 2 header rows, 5
        /// current columns and new data of 3 rows by 7 columns, the result is 5 by 5. Non-empty
        /// link fields then override the policy's, and the chart is rebuilt and repainted.
        /// </summary>
        public void setChartData(Wizard2004.ChartData newData, Wizard2004.ExcelData excelData)
        {
            if (Wizard2004.Session.ChartPolicy.PredefinedHeaderRows == 0)
                Wizard2004.Session.ChartPolicy.ChartDataArray = newData;
            else
            {
                // An empty current array is first filled from the session spreadsheet, so there
                // are header rows and columns to copy.
                if (Wizard2004.Session.ChartPolicy.ChartDataArray.ColumnCount == 0 && Wizard2004.Session.SpreadSheet != null)
                {
                    Wizard2004.ChartData chartdata = Wizard2004.Session.ChartPolicy.ChartDataArray;
                    Wizard2004.Session.SpreadSheet.UpdateArrayFromSpreadsheet(ref chartdata);
                    Wizard2004.Session.ChartPolicy.ChartDataArray = chartdata;
                }
                Wizard2004.ChartData newArray = new Wizard2004.ChartData();
                // The new array has the PredefinedHeaderRows header rows plus the new rows, and new
                // data starts right after the headers. Columns beyond the current column count are
                // dropped.
                newArray.Data = new Wizard2004.DataCell[newData.RowCount + Wizard2004.Session.ChartPolicy.PredefinedHeaderRows, Wizard2004.Session.ChartPolicy.ChartDataArray.ColumnCount];
                for (int i = 0; i < Wizard2004.Session.ChartPolicy.PredefinedHeaderRows; i++)
                    for (int j = 0; j < Wizard2004.Session.ChartPolicy.ChartDataArray.ColumnCount; j++)
                    {
                        newArray[i, j] = Wizard2004.Session.ChartPolicy.ChartDataArray[i, j];
                    }
                // When the new data is narrower, the remaining columns of those rows stay null.
                int ncols = (newData.ColumnCount < Wizard2004.Session.ChartPolicy.ChartDataArray.ColumnCount ? newData.ColumnCount : Wizard2004.Session.ChartPolicy.ChartDataArray.ColumnCount);
                for (int i = 0; i < newData.RowCount; i++)
                    for (int j = 0; j < ncols; j++)
                    {
                        newArray[i + Wizard2004.Session.ChartPolicy.PredefinedHeaderRows, j] = newData[i, j];
                    }
                Wizard2004.Session.ChartPolicy.ChartDataArray = newArray;
            }
            if (excelData != null)
            {
                if (excelData.ExcelFileName != "")
                {
                    ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceName = excelData.ExcelFileName;
                }
                if (excelData.ExcelRangeName != "")
                {
                    ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceRange = excelData.ExcelRangeName;
                }
                if (excelData.ExcelRangeGUID != "")
                {
                    ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceRangeGUID = excelData.ExcelRangeGUID;
                }
                // AutoUpdate is taken over only together with a non-empty range time.
                if (excelData.ExcelRangeTime != "")
                {
                    ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceRangeTime = excelData.ExcelRangeTime;
                    ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceAutoUpdate = excelData.ExcelAutoUpdate;
                }
                if (excelData.ExcelRangeAddress != "")
                {
                    ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceRangeAddress = excelData.ExcelRangeAddress;
                }
            }
            Wizard2004.Session.ChartPolicy.UpdateSpreadSheet();
            Wizard2004.Session.ChartPolicy.UpdateChartObjectsFromSpreadSheet();
            Wizard2004.Session.ChartPolicy.UpdateChartObjects();
            ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).RecalculateChart();
            ChartForm.Invalidate(true);
            chartForm.Refresh();
        }

        /// <summary>
        /// Writes strings into the overlap of the current grid and newdata, in place; null or empty
        /// strings keep the old value. Example: a 3 by 3 grid and a 2 by 4 input change at most the
        /// 2 by 3 overlap. Each overlapping cell must exist, because its Value is set directly.
        /// Only the chart objects are rebuilt, not the spreadsheet.
        /// </summary>
        public void setChartData(string[,] newdata)
        {
            Wizard2004.DataCell[,] dc = Wizard2004.Session.ChartPolicy.ChartDataArray.Data;
            for (int i = 0; i < dc.GetLength(0) && i < newdata.GetLength(0); i++)
                for (int j = 0; j < dc.GetLength(1) && j < newdata.GetLength(1); j++)
                {
                    if (newdata[i, j] != null && newdata[i, j] != "")
                    {
                        dc[i, j].Value = newdata[i, j];
                    }
                }
            Wizard2004.Session.ChartPolicy.UpdateChartObjects();
            ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).RecalculateChart();
        }

        /// <summary>
        /// Applies newdata to the chart stored on a shape, the way setChartData(string[,]) does for
        /// the session chart, then saves it like CreateChart and returns the replacement shape. An
        /// empty chart text returns null before the try, so CleanChartEditor does not run in that
        /// case.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Shape setChartData(Microsoft.Office.Interop.Excel.Shape shape, string[,] newdata)
        {
 
            stringChartData = getChartDataFromShape(shape);
            if (stringChartData == string.Empty)
            {
                return null;
            }
            try
            {

                byteChartData = System.Text.Encoding.UTF8.GetBytes(stringChartData);
                ChartShape = GetChartShape(shape);
                ParentShape = shape;
                ParentWindow = ap.ActiveWindow;
                long ChartHeight = Conv.ToHiMetrics(ChartShape.Height);
                long ChartWidth = Conv.ToHiMetrics(ChartShape.Width);
                InitChart initChart = new InitChart(
                       byteChartData,
                     (float)ChartHeight,
                     (float)ChartWidth,
                     GetPresentationOffice(),
                     "",
                     GetPresentationBackgroundColor(),
                     GetPresentationBackgroundIntensity(),
                     PRES_PAPERSIZE_LETTER,
                       ap.Version,
                     0,
                     ap.ActiveWorkbook.FullName + "*", 
                     Thread.CurrentThread.CurrentUICulture,
                     null);
                Cursor.Current = Cursors.WaitCursor;
                initChart.Start();
                var dc = initChart.result.chartPolicy.ChartDataArray.Data;
                for (int i = 0; i < dc.GetLength(0) && i < newdata.GetLength(0); i++)
                    for (int j = 0; j < dc.GetLength(1) && j < newdata.GetLength(1); j++)
                    {
                        if (newdata[i, j] != null && newdata[i, j] != "")
                        {
                            dc[i, j].Value = newdata[i, j];
                        }
                    }
                initChart.result.chartPolicy.UpdateChartObjects();
                ((IChartPolicyBase)initChart.result.chartPolicy).RecalculateChart();

                long outputDataLength = 0;
                long metafileLength = 0;
                byte[] outputData = new byte[1];
                byte[] metafilebytes = new byte[1];

                using (MemoryStream ms1 = new MemoryStream())
                {
                    beforeSavePriravioChart(initChart.result.chartPolicy);
                    MetafileData.SaveMetafileData(initChart.result.chartPolicy, out metafileLength, out metafilebytes);
                    ChartFactory.ChartXmlConverter.WriteChart(initChart.result.chartPolicy, ms1);
                    outputData = ms1.ToArray();
                    outputDataLength = ms1.Length;
                    Microsoft.Office.Interop.Excel.Shape retSh = null;
                    Wizard2004.ExcelData excelData = new Wizard2004.ExcelData(((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceName,
                                                          ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceRange,
                                                          ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceRangeGUID,
                                                          ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceRangeTime,
                                                          ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceRangeAddress);
                    excelData.ExcelAutoUpdate = ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceAutoUpdate;
                    excelData.ExcelDataOutdated = ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceDataOutdated;
                    excelData.ExcelDataOverwritten = ((IChartPolicyBase)initChart.result.chartPolicy).ExcelDataSourceDataOverwritten;
                    if (SavePriravioChart(metafilebytes, metafileLength, outputData, outputDataLength, excelData))
                    {
                        retSh = ParentShape;
                    }
                    return retSh;
                }
            }
            catch (Exception exp)
            {
                Logger.LogError("Get Chart Data from Shape", exp);
                return null;
            }
            finally
            {
                CleanChartEditor();
            }
        }
        /// <summary>
        /// Ends a session without closing the form. It stops events, border and timer, detaches the
        /// resize handlers, lets the progress loop end and resets the cursor. It then drops the
        /// shape, window, form and session policy references. Other handlers stay attached to the
        /// old form object.
        /// </summary>
        private void CleanChartEditor()
        {
            UnsubscribeToDataChangeEvents();
            CloseRangeBorder();
            StopResizeTimer();
            if (chartForm != null)
            {
                this.chartForm.ResizeBegin -= this.chartForm_ResizeBegin;
                this.chartForm.ResizeEnd -= this.chartForm_ResizeEnd;
            }
            Globals.MainExcelAddIn.flgClosePrs = true;
            Cursor.Current = Cursors.Default;
            ParentShape = null;
            ParentSlide = null;
            ParentSheet = null;
            ChartShape = null;
            ParentWindow = null;
            chartForm = null;
            Wizard2004.Session.GanttChartPolicy = null;
            Wizard2004.Session.ChartPolicy = null;
            Wizard2004.SessionUI.MainWindow = null;
        }

        /// <summary>
        /// Maps the chart shape's point rectangle to screen pixels: pixels = points × zoom/100 ×
        /// DPI / points per inch, offset by the window's screen origin. Example: origin x 100, zoom
        /// 100, 96 DPI, 72 points per inch and Left 150 give 100 + 150 × 96 / 72 = 300, and a
        /// 300-point width gives 400 pixels.
        /// </summary>
        public void GetChartLocationOnScreeen(ref int Top, ref int Left, ref int Width, ref int Height)
        {
            int LOGPIXELSX = 88;
            int LOGPIXELSY = 90;
            System.IntPtr tempDC = Wizard2004.Win32.GetDC((IntPtr)0);
            long xInchScreen = Wizard2004.Win32.GetDeviceCaps(tempDC, LOGPIXELSX);
            long yInchScreen = Wizard2004.Win32.GetDeviceCaps(tempDC, LOGPIXELSY);
            Wizard2004.Win32.ReleaseDC((IntPtr)0, tempDC);
            double scale = ParentWindow.Zoom;
            double PointsOnInch = 72;
            try
            {
                PointsOnInch = ap.InchesToPoints(1);
            }
            catch { }
            double dScale = scale / 100.0;
            int xPosition = ParentWindow.PointsToScreenPixelsX(0); // between excel-window and sildeshow-position
            Left = Convert.ToInt32(xPosition + ((double)ChartShape.Left) * dScale * ((double)xInchScreen) / (PointsOnInch));
            int yPosition = ParentWindow.PointsToScreenPixelsY(0);
            Top = Convert.ToInt32(yPosition + ((double)ChartShape.Top) * dScale * ((double)yInchScreen) / (PointsOnInch));
            Width = Convert.ToInt32((ChartShape.Width * dScale * (double)xInchScreen) / (PointsOnInch));
            Height = Convert.ToInt32((ChartShape.Height * dScale * (double)yInchScreen) / (PointsOnInch));
        }

        /// <summary>
        /// Places the form so that the shape is surrounded by a border of Padding.All pixels,
        /// clipped to the parent window's rectangle; control* tell where the shape sits inside the
        /// form. Example: padding 4, a shape at x 300 that is 400 wide, and a parent spanning 200
        /// to 1000 give Left 296, controlLeft 4 and Width 408. At x 202, Left is clipped to 200 and
        /// controlLeft becomes 2.
        /// </summary>
        private void getChartFormSize(ref int Top, ref int Left, ref int Width, ref int Height,
                                      ref int controlTop, ref int controlLeft, ref int controlWidth, ref int controlHeight)
        {
            Wizard2004.Win32.RECT rct;
            int scaleFactor = chartForm.Padding.All;
            int x = 0;
            int y = 0;
            int winH = 0;
            int winW = 0;
            GetChartLocationOnScreeen(ref y, ref x, ref winW, ref winH);
            Wizard2004.Win32.GetWindowRect(chartForm.ParentHWND, out rct);
            controlWidth = winW;
            controlHeight = winH;
            if ((x - scaleFactor) < rct.left)
            {
                Left = rct.left;
                controlLeft = x - rct.left;
            }
            else
            {
                Left = x - scaleFactor;
                controlLeft = scaleFactor;
            }
            if ((y - scaleFactor) < rct.top)
            {
                Top = rct.top;
                controlTop = y - rct.top;
            }
            else
            {
                Top = y - scaleFactor;
                controlTop = scaleFactor;
            }

            if ((x + winW + scaleFactor) > rct.right)	//	has the window lumbered off the desktop
            {
                Width = (rct.right - Left);
            }
            else
            {
                Width = winW + (x - Left) + scaleFactor;
            }

            if ((y + winH + scaleFactor) > rct.bottom)	//	has the window lumbered off the desktop
            {
                Height = (rct.bottom - Top);
            }
            else
            {
                Height = winH + (y - Top) + scaleFactor;
            }
        }

        /// <summary>
        /// EnumChildWindows callback. It returns true to keep enumerating and false to stop at the
        /// first window of the wanted class whose rectangle overlaps the shape. Horizontal overlap
        /// uses the shape's left and right edges; vertical overlap uses chartForm.Top and the
        /// shape's bottom. That window becomes the form's parent.
        /// </summary>
        public bool WindowEnumProc(IntPtr hwnd, int lParam)
        {
            Wizard2004.Win32.RECT rct;
            StringBuilder subClassName = new StringBuilder(256);
            // The class name is read into a 256-character buffer and compared in upper case.
            Wizard2004.Win32.GetClassName(hwnd, subClassName, 256);
            if (subClassName.ToString().ToUpper() != this.SubClassedWindowClassName)
            {
                return true;
            }
            Wizard2004.Win32.GetWindowRect(hwnd, out rct);

            int chartLeft = ParentWindow.PointsToScreenPixelsX((int)ParentShape.Left);
            int chartRight = ParentWindow.PointsToScreenPixelsX((int)(ParentShape.Left + ParentShape.Width));
            if (chartLeft > rct.right || chartRight < rct.left) return true;

            int chartTop = ParentWindow.PointsToScreenPixelsY(chartForm.Top);
            int chartBottom = ParentWindow.PointsToScreenPixelsY((int)(ParentShape.Top + ParentShape.Height));
            if (chartTop > rct.bottom || chartBottom < rct.top) return true;

            chartForm.ParentHWND = hwnd;
            return false;
        }

        /// <summary>
        /// Keeps the form over the shape as the shape's screen rectangle changes. It returns true,
        /// asking for a reopen, when the chart area's height/width ratio changed by more than 0.05;
        /// for a smaller change it moves and resizes the form. Example: 300/400 = 0.75 against
        /// 330/400 = 0.825 differs by 0.075 and returns true, while 310/400 differs by 0.025 and is
        /// only repositioned. A different active sheet or any failure stops the timer.
        /// </summary>
        bool SizeCheckAndResize()
        {
            try
            {
                if (chartForm == null || !chartForm.Visible || ParentWindow == null || ParentShape == null)
                {
                    return false;
                }
                try
                {
                    if (ap.ActiveSheet != ParentSheet)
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
                System.Windows.Forms.Application.DoEvents();
                int Top = 0;
                int Left = 0;
                int Width = 0;
                int Height = 0;
                int controlTop = 0;
                int controlLeft = 0;
                int controlWidth = 0;
                int controlHeight = 0;
                getChartFormSize(ref Top, ref Left, ref Width, ref Height, ref controlTop, ref controlLeft, ref controlWidth, ref controlHeight);
                // All eight values are compared, so any change in the form's position or size, or
                // in the chart area, triggers an update.
                if (chartForm.Location.X != Left ||
                    chartForm.Location.Y != Top ||
                    chartForm.Height != Height ||
                    chartForm.Width != Width  ||
                    ChartForm.OldRectangle.Top != controlTop ||
                    ChartForm.OldRectangle.Left  != controlLeft ||
                    ChartForm.OldRectangle.Width != controlWidth ||
                    ChartForm.OldRectangle.Height != controlHeight)
                {
                    if (Math.Abs((float)ChartForm.OldRectangle.Height / (float)ChartForm.OldRectangle.Width - (float)(controlHeight) / (float)(controlWidth)) > 0.05f)
                    {
                        return true;
                    }
                    Wizard2004.Win32.POINT pt;
                    pt.x = Left;
                    pt.y = Top;
                    Wizard2004.Win32.ScreenToClient(chartForm.ParentHWND, ref pt);
                    chartForm.Location = new System.Drawing.Point(pt.x, pt.y);
                    chartForm.Width = Width;
                    chartForm.Height = Height;
                    ChartForm.OldRectangle = new System.Drawing.Rectangle(controlTop, controlLeft, controlWidth, controlHeight);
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
        /// Replaces a shape with an image of the chart. It extracts the chart text and creates the
        /// image shape. When a new shape was made, it deletes the old one and restores its z-order,
        /// then tags the result. In fill mode on a rectangle the old shape itself is reused, and
        /// nothing is deleted.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Shape SaveChartInPictureShape(
                                        Microsoft.Office.Interop.Excel.Shape oldShape,
                                        Microsoft.Office.Interop.Excel.Shape chartShape,
                                        byte[] metafilebytes, long metafilelength,
                                        byte[] chartData, long chartDataLength, string outputFormat,
                                        Microsoft.Office.Interop.Excel.Worksheet slide, Wizard2004.ExcelData excelData)
        {

            string chartinfo = GetChartData(chartData);
            
            int z = oldShape.ZOrderPosition;
            Microsoft.Office.Interop.Excel.Shape newSh = null;
            newSh = CreateImageShape(oldShape, metafilebytes, metafilelength, slide, outputFormat);
            if (newSh != oldShape)
            {
                oldShape.Delete();
                SetShapeZorder(newSh, z);
            }
            return createPriravioChartPictureShape(newSh, chartinfo, excelData);
        }

        /// <summary>
        /// Carries the alternative text, flips, rotation and, between two pictures, the picture
        /// formatting (PickUp then Apply) from one shape to another. Each step has its own guard,
        /// so one failure does not stop the rest. For an autoshape source, the source's own fill is
        /// first set to solid.
        /// </summary>
        public static void DuplicateShapeProperty(Microsoft.Office.Interop.Excel.Shape srcShape, Microsoft.Office.Interop.Excel.Shape dstShape)
        {
            try
            {
                dstShape.AlternativeText = srcShape.AlternativeText;
                try
                {
                    if (srcShape.Type == MsoShapeType.msoAutoShape)
                    {
                        srcShape.Fill.Solid();
                    }
                }
                catch { }
                try
                {
                    if (srcShape.HorizontalFlip== MsoTriState.msoTrue)
                    {
                        dstShape.Flip(MsoFlipCmd.msoFlipHorizontal);
                    }
                }
                catch { }
                try
                {
                    if (srcShape.VerticalFlip == MsoTriState.msoTrue)
                    {
                        dstShape.Flip(MsoFlipCmd.msoFlipVertical);
                    }
                }
                catch { }
                try
                {
                    dstShape.Rotation = srcShape.Rotation;
                }
                catch { }
                if (srcShape.Type == MsoShapeType.msoPicture && dstShape.Type == MsoShapeType.msoPicture)
                {
                    srcShape.PickUp();
                    dstShape.Apply();
                }
            }
            catch (Exception exp)
            {
                Logger.LogError("Duplicate shapes Style", exp);
            }
        }

        /// <summary>
        /// Moves the shape one position at a time toward the target, for at most |n| steps, and
        /// stops early once the target is reached. Example: from 7 to 3, n = 4, and the shape is
        /// sent backward up to four times.
        /// </summary>
        public static void SetShapeZorder(Microsoft.Office.Interop.Excel.Shape dstShape, int TargetZorderPosition)
        {
            try
            {
                int n = dstShape.ZOrderPosition - TargetZorderPosition;
                for (int i = 0; i < Math.Abs(n); i++)
                {
                    if (n > 0)
                    {
                        dstShape.ZOrder(MsoZOrderCmd.msoSendBackward);
                    }
                    else
                    {
                        dstShape.ZOrder(MsoZOrderCmd.msoBringForward);
                    }
                    if (dstShape.ZOrderPosition == TargetZorderPosition)
                    {
                        break;
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.LogError("Set shapes ZOrder", exp);
            }
        }
        /// <summary>
        /// Public entry to the same tagging that runs after a save.
        /// </summary>
        public static Microsoft.Office.Interop.Excel.Shape CreatePriravioChartPictureShape(Microsoft.Office.Interop.Excel.Shape shapePicture, string chartInfo, Wizard2004.ExcelData excelData)
        {
            return createPriravioChartPictureShape(shapePicture, chartInfo, excelData);
        }

        /// <summary>
        /// Encrypts the chart text before storing it, and locks the aspect ratio so that resizing
        /// the picture keeps the chart's proportions.
        /// </summary>
        private static Microsoft.Office.Interop.Excel.Shape createPriravioChartPictureShape(Microsoft.Office.Interop.Excel.Shape shapePicture, string chartInfo, Wizard2004.ExcelData excelData)
        {
            chartInfo = SecurityLibrary.Utility.EncryptMessage(chartInfo);
            SaveChartDataToTags(shapePicture, chartInfo, excelData);
            shapePicture.LockAspectRatio = MsoTriState.msoCTrue;
            return shapePicture;
        }

        /// <summary>
        /// Writes the alternative text in three parts: a fixed description header, then the link
        /// record (excel marker, eight "~~"-separated fields and the CreatedInExcel field, plus the
        /// ungrouped flag when asked), then the chart marker and chart text. If setting the text
        /// throws, it is cleared and an error showing the data length is displayed. The record is
        /// also stored in LinkedRanges under its GUID unless the GUID is empty. excelData must be
        /// non-null.
        /// </summary>
        static int SaveChartDataToTags(Microsoft.Office.Interop.Excel.Shape shape, string chartInfo, Wizard2004.ExcelData excelData, bool bUngrouped = false)
        {
            int itt = 0;
            try
            {
                string prms = PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT + excelData.ExcelFileName + "~~" + excelData.ExcelRangeName + "~~" + excelData.ExcelRangeGUID + "~~" + excelData.ExcelRangeTime + "~~" + excelData.ExcelRangeAddress + "~~"
                    + excelData.ExcelAutoUpdate.ToString() + "~~" + excelData.ExcelDataOverwritten.ToString() + "~~" + excelData.ExcelDataOutdated.ToString() + "~~" + PRIRAVIO_EXCEL_CREATED;
                if (bUngrouped)
                {
                    prms += "~~" + PRIRAVIO_UNGROUPEDCHART;
                }
                shape.AlternativeText = "Enter Chart Description Here:\n\n" +
                                                                "End of Chart Description\n" +
                                                                "DO NOT ALTER TEXT BELOW THIS POINT! IF YOU DO YOUR CHART WILL NOT BE EDITABLE!\n" + prms +
                                                                PRIRAVIO_START_STRING_FOR_ALT_TEXT + chartInfo;
            }
            catch (Exception exp)
            {
                shape.AlternativeText = "";
                Wizard2004.RuntimeUserMessage.DisplayErrorMessage(Wizard2004.SessionUI.MainWindow, ("Can not save big chart data in Alternative Text." + Environment.NewLine + "Data Length = " + chartInfo.Length + Environment.NewLine), exp);

            }

            if (excelData.ExcelRangeGUID != "" )
            {
                if (Globals.MainExcelAddIn.LinkedRanges.ContainsKey(excelData.ExcelRangeGUID))
                {
                    Globals.MainExcelAddIn.LinkedRanges[excelData.ExcelRangeGUID] = excelData;
                }
                else
                {
                    Globals.MainExcelAddIn.LinkedRanges.Add(excelData.ExcelRangeGUID, excelData);
                }
            }
            // Returns how many CHUNK_SIZE pieces the text spans, at least 1: an empty text gives
            // 1, and 262,145 characters give 2.
            do
            {
                itt++;
                int len = chartInfo.Length > CHUNK_SIZE ? CHUNK_SIZE : chartInfo.Length;
                chartInfo = chartInfo.Substring(len);
            } while (chartInfo.Length > 0);
            return itt;
        }

        /// <summary>
        /// Re-renders the shape with UpdateChart on the given sheet and replaces the caller's
        /// reference with the result, which is null when the update failed. Returns true once
        /// UpdateChart comes back.
        /// </summary>
        public bool UpdateShapeExcelData(ref Microsoft.Office.Interop.Excel.Shape sh, Wizard2004.ExcelData excelData, Microsoft.Office.Interop.Excel.Worksheet sheet, bool UpdateExcelLinks = true)
        {
            ParentSheet = sheet;
            Microsoft.Office.Interop.Excel.Shape tst = null;
            UpdateChart(sh, ref tst, UpdateExcelLinks);
            sh = tst;
            return true;
        }

        /// <summary>
        /// Empties the link record between the two markers and keeps both markers, because the
        /// builder placed between them stays empty. The chart marker must follow the record, or
        /// Substring fails.
        /// </summary>
        public void UpdateAltTextExcelData(Microsoft.Office.Interop.Excel.Shape sh)
        {
            StringBuilder saveExcelData = new StringBuilder();
            if (sh.AlternativeText.Contains(PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT))
            {
                int p1 = sh.AlternativeText.IndexOf(PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT) + PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT.Length;
                sh.AlternativeText = sh.AlternativeText.Substring(0, p1) + saveExcelData.ToString() + sh.AlternativeText.Substring(sh.AlternativeText.IndexOf(PRIRAVIO_START_STRING_FOR_ALT_TEXT));
            }
        }

        /// <summary>
        /// Compares a few fixed byte offsets with fixed values, either in the given array or in the
        /// first 200 bytes of the named file. Arrays of 300 bytes or fewer never match. A match is
        /// logged as an error and returns false; no match, or an exception, returns true.
        /// </summary>
        private static bool checkMetafile(byte[] metafileBytes, string metafileName)
        {
            try
            {
                bool presError = false;

                if (metafileName == null || metafileName == "")
                {
                    presError = metafileBytes != null && metafileBytes.Length > 300
                        && metafileBytes[0] == 1 && metafileBytes[4] == 108
                        && metafileBytes[108] == 70 && metafileBytes[112] == 44
                        && metafileBytes[152] == 70 && metafileBytes[156] == 28
                        && metafileBytes[180] == 14 && metafileBytes[184] == 20;
                    if (presError)
                    {
                        SYROREL.Utils.Debugging.Logger.LogError("Excel Save data",  "Byte array(before write) contains empty emf file");
                    }
                }
                else
                {
                    byte[] metafileBytes1 = new byte[200];
                    using (System.IO.FileStream fs = System.IO.File.Open(metafileName, System.IO.FileMode.Open,
                                                                        System.IO.FileAccess.Read, System.IO.FileShare.Read))
                    {
                        fs.Read(metafileBytes1, 0, metafileBytes1.Length);

                        presError = metafileBytes1[0] == 1 && metafileBytes1[4] == 108
                            && metafileBytes1[108] == 70 && metafileBytes1[112] == 44
                            && metafileBytes1[152] == 70 && metafileBytes1[156] == 28
                            && metafileBytes1[180] == 14 && metafileBytes1[184] == 20;
                    }
                    if (presError)
                    {
                        SYROREL.Utils.Debugging.Logger.LogError("Excel Save data", "Metafile(after write) contains empty emf file");
                    }
                }
                return !presError;
            }
            catch (Exception exp)
            {
                Wizard2004.Shell.Logger.LogError("Checking Metafile", exp);
                return true;
            }
        }
        /// <summary>
        /// Writes the metafile bytes to a fixed temporary file, overwriting the previous one, then
        /// puts the image on the sheet. In fill mode the old rectangle, or a new one, gets the file
        /// as its picture fill. Otherwise a picture shape is added at the old shape's position and
        /// size. Here checkMetafile only logs.
        /// </summary>
        public static Microsoft.Office.Interop.Excel.Shape CreateImageShape(Microsoft.Office.Interop.Excel.Shape oldShape, byte[] metafilebytes, long metafilelength, Microsoft.Office.Interop.Excel.Worksheet sl, string outputFormat)
        {
            checkMetafile(metafilebytes, null);
            string imageFileName = getImageFileName(outputFormat);
            System.IO.FileStream fs2 = new System.IO.FileStream(imageFileName, FileMode.Create);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs2);
            bw.Write(metafilebytes);
            fs2.Close();

            // Without a sheet, the old shape's Parent is used; if that cast fails, sl stays null.
            if (sl == null)
            {
                try
                {
                    sl = (Microsoft.Office.Interop.Excel.Worksheet)oldShape.Parent;
                }
                catch
                {
                }
            }
            float Left = oldShape.Left;
            float Top = oldShape.Top;
            float Width = oldShape.Width;
            float Height = oldShape.Height;
            Microsoft.Office.Interop.Excel.Shape pic = null;
            // The save-method setting is compared with FILL without regard to case.
            if (Wizard2004.Settings.Current.SaveChartMethod.ToUpper() == "FILL")
            {
                if (oldShape.Type == MsoShapeType.msoAutoShape && oldShape.AutoShapeType ==  MsoAutoShapeType.msoShapeRectangle)
                {
                    pic = oldShape;
                }
                else
                {
            pic = AddRectangularShape(sl, Left, Top, Width, Height);
                }
                pic.Fill.Visible = MsoTriState.msoTrue;
                checkMetafile(null, imageFileName);
                pic.Fill.UserPicture(imageFileName);
            }
            else
            {
            checkMetafile(null, imageFileName);
                pic = AddPicture(sl, imageFileName, Left, Top, Width, Height);
            }
            return pic;
        }

        /// <summary>
        /// The picture is embedded rather than linked (LinkToFile false, SaveWithDocument true), so
        /// the next save may overwrite the temporary file. Returns null when adding the picture
        /// fails.
        /// </summary>
        public static Microsoft.Office.Interop.Excel.Shape AddPicture(Microsoft.Office.Interop.Excel.Worksheet sl, string imageFileName, float left, float top, float width, float height)
        {
            int n = sl.Shapes.Count;
            Microsoft.Office.Interop.Excel.Shape pic = null;
            try
            {
                pic = sl.Shapes.AddPicture(imageFileName, MsoTriState.msoFalse, MsoTriState.msoTrue, left, top, width, height);
                pic.Name = "WelvirexChart";
            }
            catch
            {
            }
            return pic;
        }

        /// <summary>
        /// Adds a rectangle with a hidden outline and removes reflection, glow, soft edge, 3D and
        /// shadow. Failures on those effects are logged, and the rectangle is still returned.
        /// </summary>
        public static Microsoft.Office.Interop.Excel.Shape AddRectangularShape(Microsoft.Office.Interop.Excel.Worksheet sl, float left, float top, float width, float height)
        {
            Microsoft.Office.Interop.Excel.Shape pic = sl.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, left, top, width, height);
            pic.Line.Style = MsoLineStyle.msoLineSingle;
            pic.Line.Visible = MsoTriState.msoFalse;
            pic.Name = "WelvirexChart";
            try
            {
                pic.Reflection.Type = Microsoft.Office.Core.MsoReflectionType.msoReflectionTypeNone;
                pic.Glow.Radius = 0f;
                pic.SoftEdge.Type = Microsoft.Office.Core.MsoSoftEdgeType.msoSoftEdgeTypeNone;
                pic.ThreeD.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                pic.Shadow.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
            }
            catch (Exception e)
            {
                Logger.LogError("AddRectangularShape: Removing Chart shape properties", e);
            }
            return pic;
        }

        /// <summary>
        /// Only "png", in any case, gives a .png name; any other non-null format writes an .emf
        /// file.
        /// </summary>
        private static string getImageFileName(string outputFormat)
        {
            if (outputFormat.ToLower() == "png")
                return Path.Combine(Path.GetTempPath(), "newPriravioChart.png");
            return Path.Combine(Path.GetTempPath(), "newPriravioChart.emf");
        }

        /// <summary>
        /// Asks the user and, on Yes, starts the installer from the installation folder; a failure
        /// is logged and reported in a message box.
        /// </summary>
        public static void AskToInstallNet4Full(string msg)
        {
            if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(msg, Wizard2004.BaseResourceStrings.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Hand))
            {
                try
                {
                    string instFile = Wizard2004.Settings.Current.InstallationPath + "dotNetFx40_Full_setup.exe";
                    SYROREL.Utils.Debugging.Logger.LogInfo("Net4install", instFile);
                    System.Diagnostics.Process.Start(instFile);
                }
                catch (Exception exp)
                {
                    SYROREL.Utils.Debugging.Logger.LogError("Net4install", exp);
                    System.Windows.Forms.MessageBox.Show(SYROREL.Utils.Debugging.Logger.ConsultLogInfo, "Can not start .NET Framework 4.0 installation.");
                }
            }
        }

        /// <summary>
        /// Returns the chart text that follows the first chart marker, decrypted unless it starts
        /// with "&lt;?xml version", or "" when the marker is absent. When a tag copy exists and
        /// differs, and its version has major 3 to 6 and minor below 7, the tag copy wins unless
        /// the alt-text copy is more than one day newer. Example: tag time T and alt time T plus 12
        /// hours return the tag copy, because T plus one day is later.
        /// </summary>
        public static string getChartDataFromShape(Microsoft.Office.Interop.Excel.Shape sh)
        {
            StringBuilder altTextSB = new StringBuilder();
            StringBuilder tagsSB = new StringBuilder();
            if (sh.AlternativeText.Contains(PRIRAVIO_START_STRING_FOR_ALT_TEXT))
            {
                altTextSB.Append(sh.AlternativeText.Substring(sh.AlternativeText.IndexOf(PRIRAVIO_START_STRING_FOR_ALT_TEXT) + PRIRAVIO_START_STRING_FOR_ALT_TEXT.Length));
            }
            if (altTextSB.Length == 0 && tagsSB.Length == 0)
            {
                return "";
            }

            string result = "";
            bool isSameTags = true;

            if (altTextSB.Length == 0)
            {
                result = tagsSB.ToString();
                Logger.LogVerbose("Read Chart", "Chart Restored From Tags");
            }
            else if (tagsSB.Length == 0)
            {
                result = altTextSB.ToString();
                Logger.LogVerbose("Read Chart", "Chart Restored From Alt Text");
            }
            else if (tagsSB.Length != altTextSB.Length)
            {
                isSameTags = false;
            }
            else
            {
                tagsSB.Capacity = tagsSB.Length + 1;
                altTextSB.Capacity = altTextSB.Length + 1;
                isSameTags = altTextSB.Equals(tagsSB);
            }
            if (result == "")
            {
                result = altTextSB.ToString();
                Logger.LogVerbose("Read Chart", "Chart Restored From Alt Text");
            }
            if (!result.StartsWith("<?xml version"))
            {
                result = SecurityLibrary.Utility.DeryptMessage(result);
            }

            if (isSameTags)
            {
                return result;
            }
                DebugControl.performanceMonitor.StartWatch("Read and compare two tags");
                Logger.LogVerbose("Read Chart", "And Chart Restored From Tag to compare");
                string result1 = tagsSB.ToString();
                if (!result1.StartsWith("<?xml version"))
                {
                    result1 = SecurityLibrary.Utility.DeryptMessage(result1);
                }
                int[] Version2 = getChartVersion(result1);
                DebugControl.performanceMonitor.StopWatchAndLog("Read and compare two tags");
                if (Version2[0] >2 && Version2[0] <= 6 && Version2[1] < 7)
                {
                    DateTime Time1 = getChartModifiedTime(result);
                    DateTime Time2 = getChartModifiedTime(result1);
                    Time2 = Time2.AddDays(1.0);
                    if (Time2 >= Time1)
                    {
                        return result1;
                    }
                    else
                    {
                        return result;
                    }
                }
                else
                {
                    return result;
                }
        }

        /// <summary>
        /// Lets the user pick the Excel range behind the chart. By default the current linked range
        /// is found in the active workbook or the open ones, shown, and confirmed or changed
        /// through Excel's range InputBox. With bSetNewRange the user picks a top-left cell, and
        /// the chart data, formats and formulas are written there. A chosen range becomes a new
        /// named range linked to the chart, after which the form saves and the chart reopens;
        /// otherwise the border is redrawn. Returns false when the workbook is missing, on cancel
        /// or on error.
        /// </summary>
        public bool EditChartData(bool bSetNewRange = false)
        {
            PriravioRange mr = null;
            bool reAssociateData = false;
            try
            {
                RangeEditing = true;
                Microsoft.Office.Interop.Excel.Workbook SlideWB = Globals.MainExcelAddIn.apEx.ActiveWorkbook;
                Microsoft.Office.Interop.Excel.Worksheet originaSheet = Globals.MainExcelAddIn.apEx.ActiveSheet;
                Microsoft.Office.Interop.Excel.Range r = null;
                Microsoft.Office.Interop.Excel.Workbook WB = null;
                if (!bSetNewRange)
                {
                    WB = SlideWB;
                    mr = PriravioRange.getPriravioRange(WB, exData.ExcelRangeName, exData.ExcelRangeGUID, false);
                    if (mr == null)
                    {
                        WB = GetWorkbookOnName(exData.ExcelFileName);
                        if (WB != null)
                        {
                            mr = PriravioRange.getPriravioRange(SlideWB, exData.ExcelRangeName, exData.ExcelRangeGUID, false);
                        }
                        if (mr == null)
                        {
                            Microsoft.Office.Interop.Excel.Workbooks workbooks = null;
                            try
                            {
                                workbooks = Globals.MainExcelAddIn.apEx.Workbooks;
                                foreach (Workbook w in workbooks)
                                {
                                    try
                                    {
                                        mr = PriravioRange.getPriravioRange(w, exData.ExcelRangeName, exData.ExcelRangeGUID, false);
                                        if (mr != null)
                                            break;
                                    }
                                    finally
                                    {
                                        Wizard2004.SessionUI.ForceReleaseComObject(w, false);
                                    }
                               }
                            }
                            finally
                            {
                                Wizard2004.SessionUI.ForceReleaseComObject(workbooks, false);
                            }
                        }
                    }
                    // No range was found anywhere, so the user is told which workbook is missing.
                    if (mr == null)
                    {
                        NoWorkbookMessageBox(exData.ExcelFileName);
                        return false;
                    }  
                    CloseRangeBorder();
                    reAssociateData = false;
                    // WB may still be null when the range was found through the open-workbook
                    // loop; it is then taken from the range's worksheet.
                    if (WB == null)
                    {
                        WB = (Microsoft.Office.Interop.Excel.Workbook)mr.Rng.Worksheet.Parent;
                    }
                    // A range on another sheet of the same workbook hides the form while the user
                    // selects, and finally shows it again. A range in another workbook activates
                    // that workbook instead.
                    if (WB.Equals(SlideWB))
                    {
                        if (!originaSheet.Equals(mr.Rng.Worksheet))
                        {
                            chartForm.Visible = false;
                        }
                    }
                    else
                    {
                        WB.Activate();
                    }
                    mr.Rng.Worksheet.Select(Type.Missing);
                    object selRange = null;
                    try
                    {
                        // Type 8 asks for a range, prefilled with the current address in local
                        // notation. On cancel Excel returns False instead of a Range, and the type
                        // test below filters that out.
                        selRange = ((_Application)Globals.MainExcelAddIn.apEx).InputBox(Wizard2004.Resources.Select_Range, Wizard2004.Resources.Chart_Data, mr.Rng.get_AddressLocal(System.Type.Missing, System.Type.Missing, XlReferenceStyle.xlA1, System.Type.Missing, System.Type.Missing), System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, 8);
                    }
                    catch
                    {
               }
                    if (selRange != null && selRange is Microsoft.Office.Interop.Excel.Range)
                    {
                        r = (Microsoft.Office.Interop.Excel.Range)selRange;
                    }
                }
                else
                {
                    WB = SlideWB;
                    if (WB == null)
                    {
                        NoWorkbookMessageBox(exData.ExcelFileName);
                        return false;
                    }
                    object oRange = null;
                    try
                    {
                        // Cancel returns the boolean False, which is not a Range and leads to the
                        // false return below.
                        oRange = ((_Application)Globals.MainExcelAddIn.apEx).InputBox(Wizard2004.Resources.Select_Up_Left_Cell, Wizard2004.Resources.Chart_Data, "A1", System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, 8);
                    }
                    catch
                    {
                    }
                    if (oRange != null)
                    {
                        if (oRange is Microsoft.Office.Interop.Excel.Range)
                        {
                            Microsoft.Office.Interop.Excel.Range r1 = (Microsoft.Office.Interop.Excel.Range)oRange;
                            if (r1.Cells.Count < 1)
                            {
                                MessageBox.Show(Wizard2004.Resources.Please_select_a_valid_range, Wizard2004.Resources.Priravio_Graphics);
                                return false;
                            }
                            Wizard2004.DataCell[,] arr = Wizard2004.Session.ChartPolicy.ChartDataArray.Data;
                            // GetUpperBound + 1 is the length, so a 4 by 3 chart array resizes the
                            // target to 4 rows and 3 columns from the chosen cell.
                            int rows = arr.GetUpperBound(0) + 1, cols = arr.GetUpperBound(1) + 1;
                            // Keeps only the first cell, without dollar signs: "$C$5:$D$6" and
                            // "$C$5" both give "C5".
                            string startRange = r1.get_Address(Missing.Value, Missing.Value, XlReferenceStyle.xlA1, Missing.Value, Missing.Value).Split(':')[0].Replace("$", "");

                            r = (Microsoft.Office.Interop.Excel.Range)originaSheet.get_Range(startRange, Type.Missing);
                            r = r.Resize[rows, cols];
                            bool formulasMessageShown = false;
                            for (int i = 0; i < rows; i++)
                            {
                                for (int j = 0; j < cols; j++)
                                {
                                    Wizard2004.DataCell celldata = arr[i, j];
                                    if (celldata == null)
                                    {
                                        continue;
                                    }

                                    if (celldata.CellFormat != null && ((string)celldata.CellFormat).Length > 0)
                                    {
                                        try
                                        {
                                            typeof(Microsoft.Office.Interop.Excel.Range).InvokeMember(
                                            "NumberFormat",
                                            BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty,
                                            null,
                                            r.Cells[i + 1, j + 1],
                                            new object[] { celldata.CellFormat },
                                            CultureInfo.GetCultureInfo("en-US"));
                                        }
                                        catch
                                        {
                                        }
                                    }

                                    if (celldata.Formula != null && celldata.Formula.Length > 0 && celldata.Formula.StartsWith("="))
                                    {
                                        
                                        // Formulas are written only when the block starts at A1.
                                        // From any other start, the message appears once per call,
                                        // and the cell gets the stored value instead of the
                                        // formula.
                                        if (startRange != "A1")
                                        {
                                            if (!formulasMessageShown)
                                            {
                                                formulasMessageShown = true;
                                                System.Windows.Forms.MessageBox.Show(
                                                    Wizard2004.Resources.Starting_cell_is_not_A1, Wizard2004.Resources.Insert_Priravio_Graphics_formulas, MessageBoxButtons.OK);
                                            }
                                            if (celldata.Value != null && celldata.Value.ToString().Length > 0)
                                            {
                                                try
                                                {
                                                    r.Cells[i + 1, j + 1].Value2 = celldata.Value;
                                                }
                                                catch
                                                {
                                                }
                                            }
                                            continue;
                                        }
                                        try
                                        {
                                            r.Cells[i + 1, j + 1].Formula = celldata.Formula;
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        if (celldata.Value != null && celldata.Value.ToString().Length > 0)
                                        {
                                            try
                                            {
                                                r.Cells[i + 1, j + 1].Value2 = celldata.Value;
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            return false; //if cancel is being pressed
                        }
                    }
                }
                if (r != null)
                {
                    // Screen updating is off during the relinking and is switched back on in
                    // finally.
                    Globals.MainExcelAddIn.apEx.ScreenUpdating = false;
                    // Both workbooks are captured by full name and looked up again after
                    // CreatePriravioRange.
                    string OriginalBook = WB.FullName;
                    string PresentationWB = SlideWB.FullName;
                    // With a null source, the chosen range is registered, and its name, GUID and
                    // time become the chart's link fields.
                    mr = PriravioRange.CreatePriravioRange(r, null);

                    WB = GetWorkbookOnName(OriginalBook);
                    SlideWB = GetWorkbookOnName(PresentationWB);
                    ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceName = OriginalBook;
                    ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceRange = mr.RangeName;
                    ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceRangeGUID = mr.RangeGuid;
                    ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceRangeTime = mr.UpdatedTime.ToString();
                    ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).ExcelDataSourceRangeAddress = mr.Rng.get_Address(Missing.Value, Missing.Value, XlReferenceStyle.xlA1, Missing.Value, Missing.Value);

                    Wizard2004.Session.ChartPolicy.ChartDataArray = LinkToExcel.MergeAreasIntoArray(r, WB, Wizard2004.Session.ChartPolicy.TransposeData, false);
                    Wizard2004.Session.ChartPolicy.ExcelMultiAreaRange = r.Areas.Count > 1;
                    Wizard2004.Session.ChartPolicy.UpdateSpreadSheet();
                    Wizard2004.Session.ChartPolicy.UpdateChartObjectsFromSpreadSheet();
                    Wizard2004.Session.ChartPolicy.UpdateChartObjects();
                    ((IChartPolicyBase)Wizard2004.Session.ChartPolicy).RecalculateChart();
                    // This save writes the relinked chart, and SavePriravioChart makes ParentShape
                    // the replacement that is selected and reopened below.
                    chartForm.SaveAndClose();
                    reAssociateData = true;
                }
                // Restores the user's place: the chart's workbook when the range was in another
                // workbook, or the original sheet when it was on another sheet of the same
                // workbook.
                if (WB != null && SlideWB != null && mr != null)
                {
                    if (!WB.Equals(SlideWB))
                    {
                        SlideWB.Activate();
                    }
                    else
                    {
                        if (!originaSheet.Equals(mr.Rng.Worksheet))
                        {
                            originaSheet.Select(Type.Missing);
                        }
                    }
                    if (reAssociateData)
                    {
                        ParentShape.Select(Type.Missing);
                        // Reopens asynchronously on the new shape with no range, so the range is
                        // resolved again from the new link record.
                        OpenChart(ParentShape, SlideWB, originaSheet, null, false, false, false);
                    }
                    else
                    {
                        SetRangeBorder(mr.Rng);
                    }
                }
                return true;
            }
            catch
            {
                // On failure the border is redrawn over the last range that was found.
                if (mr != null)
                {
                    SetRangeBorder(mr.Rng);
                }
                return false;
            }
            finally
            {
                // Runs on every exit, including the early returns: it shows the form, clears
                // RangeEditing and turns screen updating back on.
                if (chartForm != null)
                {
                    chartForm.Visible = true;
                }
                RangeEditing = false;
                Globals.MainExcelAddIn.apEx.ScreenUpdating = true;
            }
        }

        /// <summary>
        /// Parses the link record between the two markers with SplitSpecial on "~~". Fewer than
        /// five fields gives null. The fields at indexes 5 to 7 are flags that count as true only
        /// when they read TRUE in any case. Example:
        /// "Book1.xlsx~~R1~~G1~~T1~~$A$1:$B$2~~True~~False~~False~~CreatedInExcel" gives AutoUpdate
        /// true, Overwritten false and Outdated false. The chart marker must follow the record, or
        /// the Substring length is negative and the call throws.
        /// </summary>
        public static Wizard2004.ExcelData getExcelDataFromShape(Microsoft.Office.Interop.Excel.Shape sh)
        {
            StringBuilder altTextSB = new StringBuilder();
            StringBuilder tagsSB = new StringBuilder();
            if (sh.AlternativeText.Contains(PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT))
            {
                int p1 = sh.AlternativeText.IndexOf(PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT) + PRIRAVIO_EXCELDATA_START_STRING_FOR_ALT_TEXT.Length;
                altTextSB.Append(sh.AlternativeText.Substring(p1, sh.AlternativeText.IndexOf(PRIRAVIO_START_STRING_FOR_ALT_TEXT) - p1));
            }
            if (altTextSB.Length == 0 && tagsSB.Length == 0)
            {
                return null;
            }

            string result = "";
            bool isSameTags = true;

            if (altTextSB.Length == 0)
            {
                result = tagsSB.ToString();
            }
            else if (tagsSB.Length == 0)
            {
                result = altTextSB.ToString();
            }
            else if (tagsSB.Length != altTextSB.Length)
            {
                isSameTags = false;
            }
            else
            {
                tagsSB.Capacity = tagsSB.Length + 1;
                altTextSB.Capacity = altTextSB.Length + 1;
                isSameTags = altTextSB.Equals(tagsSB);
            }
            if (result == "")
            {
                result = altTextSB.ToString();
            }

            if (!isSameTags)
            {
                result = altTextSB.ToString();
            }
            string[] data = Wizard2004.Ext.SplitSpecial(result, "~~");
            if (data == null || data.Length < 5)
            {
                return null;
            }
            Wizard2004.ExcelData Data = new Wizard2004.ExcelData(data[0], data[1], data[2], data[3], data[4]);
            if (data.Length > 5)
            {
                Data.ExcelAutoUpdate = data[5].ToUpper() == "TRUE";
            }
            if (data.Length > 6)
            {
                Data.ExcelDataOverwritten = data[6].ToUpper() == "TRUE";
            }
            if (data.Length > 7)
            {
                Data.ExcelDataOutdated = data[7].ToUpper() == "TRUE";
            }
            return Data;
        }

        /// <summary>
        /// Reads major and minor from the PriravioVersion attribute within the first 200
        /// characters: PriravioVersion="5.2.1" gives [5, 2, 0, 0]. Fewer than three dot-separated
        /// parts, a missing attribute, or a text shorter than 200 characters (Substring throws)
        /// leave all zeros.
        /// </summary>
        private static int[] getChartVersion(string chartinfo)
        {
            int[] result = new int[4];
            try
            {
                string startof = chartinfo.Substring(0, 200);
                int n1 = startof.IndexOf("PriravioVersion", 0);
                if (n1 > 0)
                {
                    n1 = startof.IndexOf("\"", n1);
                    if (n1 > 0)
                    {
                        int n2 = startof.IndexOf("\"", n1 + 1);
                        if (n2 > n1 + 1)
                        {
                            string str = startof.Substring(n1 + 1, n2 - n1 - 1);
                            string[] versions = str.Split(".".ToCharArray());
                            if (versions.Length > 2)
                            {
                                result[0] = Int32.Parse(versions[0]);
                                result[1] = Int32.Parse(versions[1]);
                            }
                        }
                    }
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Reads the DateModified attribute within the first 500 characters and parses it with the
        /// invariant culture. The current time is returned when the attribute is missing or
        /// unparseable, or when the text is shorter than 500 characters.
        /// </summary>
        private static DateTime getChartModifiedTime(string chartinfo)
        {
            DateTime result = DateTime.Now;
            try
            {
                string startof = chartinfo.Substring(0, 500);
                int n1 = startof.IndexOf("DateModified", 0);
                if (n1 > 0)
                {
                    n1 = startof.IndexOf("\"", n1);
                    if (n1 > 0)
                    {
                        int n2 = startof.IndexOf("\"", n1 + 1);
                        if (n2 > n1 + 1)
                        {
                            DateTime t;
                            if (DateTime.TryParse(startof.Substring(n1 + 1, n2 - n1 - 1), CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out t))
                            {
                                result = t;
                            }
                        }
                    }
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Turns a chart shape into plain shapes. It reads the chart text and link record, ungroups
        /// the shape, and tags the first shape returned by Ungroup with both, marked as ungrouped.
        /// The text is written decrypted, as getChartDataFromShape returned it, and
        /// getChartDataFromShape decrypts only text that does not start with "&lt;?xml version".
        /// From version 14 on, lines thinner than 1 point in that shape's group items, except text
        /// boxes, are raised to 1 point.
        /// </summary>
        public static void ConvertPriravioShapeToGroup(Microsoft.Office.Interop.Excel.Shape sh)
        {
            try
            {
                string chartinfo = getChartDataFromShape(sh);
                Wizard2004.ExcelData excelData = getExcelDataFromShape(sh);
                Microsoft.Office.Interop.Excel.Shape shapeGroup = null;
                try
                {
                    foreach (Microsoft.Office.Interop.Excel.Shape ic in sh.Ungroup())
                    {
                        shapeGroup = ic;
                        break;
                    }
                }
                catch
                {
                }
                if (shapeGroup == null)
                {
                    return;
                }

                SaveChartDataToTags(shapeGroup, chartinfo, excelData, true);
                // A version string such as "14.0" is parsed with the invariant culture and
                // compares as 14.
                if (Convert.ToDouble(Globals.MainExcelAddIn.apEx.Version, CultureInfo.InvariantCulture) >= 14)
                {
                    foreach (Microsoft.Office.Interop.Excel.Shape s in shapeGroup.GroupItems)
                    {
                        try
                        {
                            if (s.Type != MsoShapeType.msoTextBox && s.Line.Weight < 1)
                            {
                                s.Line.Weight = 1;
                            }
                        }
                        catch { }
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.LogError("ChartEditor.UngroupShape. Cannot Select Chart Shape", exp);
            }
        }

        /// <summary>
        /// Returns its argument, so the chart shape is the shape itself.
        /// </summary>
        public static Microsoft.Office.Interop.Excel.Shape GetChartShape(Microsoft.Office.Interop.Excel.Shape groupShape)
        {
            return groupShape;
        }

        /// <summary>
        /// Copies the first embedded resource whose name ends with resourceName to filePath,
        /// replacing any existing file. Returns false when no resource matches or when an error is
        /// logged.
        /// </summary>
        public static bool PutResourceFileToFile(string resourceName, string filePath)
        {
            try
            {
                Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                string[] ressources = thisExe.GetManifestResourceNames();
                for (int i = 0; i < ressources.Length; i++)
                {
                    if (ressources[i].EndsWith(resourceName))
                    {
                        System.IO.Stream file = thisExe.GetManifestResourceStream(ressources[i]);
                        byte[] b = new byte[file.Length];
                        file.Read(b, 0, (int)(file.Length));

                        System.IO.FileStream fs = new System.IO.FileStream(filePath, FileMode.Create);
                        fs.Write(b, 0, b.Length);
                        fs.Close();
                        return true;
                    }
                }
                return false;
            }
            catch (Exception exp)
            {
                Logger.LogError("Cannot save resource " + resourceName, exp);
                return false;
            }
        }

        /// <summary>
        /// Constant values used for each chart load: LIGHT intensity, the default background colour
        /// and an empty office string.
        /// </summary>
        public string GetPresentationBackgroundIntensity()
        {
            return PRES_INTENSITY_LIGHT;
        }

        public int GetPresentationBackgroundColor()
        {
            return PRES_BACKGROUND_COLOR_DEFAULT;
        }

        public string GetPresentationOffice()
        {
            return "";
        }
        /// <summary>
        /// Copies the master chart's Y-axis scale onto each listed shape and returns the shapes
        /// that result.
        /// </summary>
        public List<Microsoft.Office.Interop.Excel.Shape> CopyScale(Microsoft.Office.Interop.Excel.Shape master, List<Microsoft.Office.Interop.Excel.Shape> applyToShapes)
        {
            return CopyChartProperties(master, applyToShapes, CopyScale);
        }
        public delegate void CopyChartPropertiesDelegate(Wizard2004.IChartPolicy from, Wizard2004.IChartPolicy to);
        public delegate void RunWorkerCompletedDelegate(object sender, RunWorkerCompletedEventArgs e);
        /// <summary>
        /// Copies the Y-axis range and interval only when both charts have a linear Y axis and
        /// their maximum or minimum differ; the target then stops computing its own scale. Example:
        /// a source of 0 to 100 step 20 and a target of 0 to 80 make the target 0 to 100 step 20.
        /// </summary>
        public void CopyScale(Wizard2004.IChartPolicy from, Wizard2004.IChartPolicy to)
        {
            Wizard2004.ILinearYAxis yFrom = from as Wizard2004.ILinearYAxis;
            Wizard2004.ILinearYAxis yTo = to as Wizard2004.ILinearYAxis;

            if (yFrom != null && yTo != null) // all y-type charts
            {
                                       
                if (yTo.YAxis.ScaleMaxValue != yFrom.YAxis.ScaleMaxValue ||
                    yTo.YAxis.ScaleMinValue != yFrom.YAxis.ScaleMinValue)
                {
                    yTo.YAxis.IsScaleComputed = false;
                    yTo.YAxis.ScaleMaxValue = yFrom.YAxis.ScaleMaxValue;
                    yTo.YAxis.ScaleMinValue = yFrom.YAxis.ScaleMinValue;
                    yTo.YAxis.MajorScaleInterval = yFrom.YAxis.MajorScaleInterval;
                }
            }

        }
        /// <summary>
        /// Loads both charts, which also sets ParentShape and ChartShape, and allows copying only
        /// between linear Y axes that agree on showing values as percentages.
        /// </summary>
        public bool IsScaleConversionPossible(Microsoft.Office.Interop.Excel.Shape from, Microsoft.Office.Interop.Excel.Shape to)
        {
            Wizard2004.ILinearYAxis yFrom = GetChart(from) as Wizard2004.ILinearYAxis;
            Wizard2004.ILinearYAxis yTo = GetChart(to) as Wizard2004.ILinearYAxis;
            return yFrom != null && yTo != null && yFrom.YAxis.NumberFormat.ShowAsPercentage == yTo.YAxis.NumberFormat.ShowAsPercentage;
        }

        /// <summary>
        /// Loads the chart stored on a shape without the editor and returns its chartPolicy, or
        /// null when there is no chart text or loading fails. It does not call CleanChartEditor, so
        /// ParentShape and ChartShape keep pointing at this shape.
        /// </summary>
        public Wizard2004.IChartPolicy GetChart(Microsoft.Office.Interop.Excel.Shape shape)
        {
            try
            {
                stringChartData = getChartDataFromShape(shape);
                Wizard2004.ExcelData excelData = getExcelDataFromShape(shape);
                if (stringChartData == string.Empty)
                {
                    return null;
                }
                byteChartData = System.Text.Encoding.UTF8.GetBytes(stringChartData);
                ChartShape = GetChartShape(shape);
                ParentShape = shape;
                ParentWindow = ap.ActiveWindow;
                long ChartHeight = Conv.ToHiMetrics(ChartShape.Height);
                long ChartWidth = Conv.ToHiMetrics(ChartShape.Width);
                InitChart initChart = new InitChart(
                       byteChartData,
                     (float)ChartHeight,
                     (float)ChartWidth,
                     GetPresentationOffice(),
                     "",
                     GetPresentationBackgroundColor(),
                     GetPresentationBackgroundIntensity(),
                     PRES_PAPERSIZE_LETTER,
                       ap.Version,
                     0,
                     ap.ActiveWorkbook.FullName + "*", 
                     Thread.CurrentThread.CurrentUICulture,
                     PriravioFormatsTag);

                Cursor.Current = Cursors.WaitCursor;
                initChart.Start();
                return initChart.result.chartPolicy;
            }
            catch (Exception exp)
            {
                Logger.LogError("Get Chart", exp);
                return null;
            }
        }

        /// <summary>
        /// Loads the master once, then applies copyMethod to each target and saves it.
        /// </summary>
        public List<Microsoft.Office.Interop.Excel.Shape> CopyChartProperties(Microsoft.Office.Interop.Excel.Shape master, List<Microsoft.Office.Interop.Excel.Shape> applyToShapes, CopyChartPropertiesDelegate copyMethod)
        {
            List<Microsoft.Office.Interop.Excel.Shape> ret = new List<Microsoft.Office.Interop.Excel.Shape>(applyToShapes.Count);
            Wizard2004.IChartPolicy from = GetChart(master);
            foreach (Microsoft.Office.Interop.Excel.Shape shape in applyToShapes)
            {
                CopyChartProperties(from, shape, copyMethod);
                // ParentShape is the shape written by the last SavePriravioChart, which may be a
                // new shape replacing the one passed in.
                ret.Add(ParentShape);
            }
            return ret;
        }

        /// <summary>
        /// Loads the target, which sets ParentShape to it, and lets the delegate copy properties
        /// from src. It then writes the chart with SaveUpdate.UpdateChart and saves it with a link
        /// record rebuilt from the policy. Returns the writer's result, or false on any exception.
        /// </summary>
        public bool CopyChartProperties(Wizard2004.IChartPolicy src, Microsoft.Office.Interop.Excel.Shape dstShape, CopyChartPropertiesDelegate copyChartProperties)
        {
            try
            {
                Wizard2004.IChartPolicy chart = GetChart(dstShape);
                Wizard2004.ExcelData excelData = getExcelDataFromShape(dstShape);
                long outputDataLength = 0;
                long metafileLength = 0;
                byte[] outputData = new byte[1];
                byte[] metafilebytes = new byte[1];
                copyChartProperties(src, chart);

                bool retval = Wizard2004.SaveUpdate.UpdateChart(chart, out outputDataLength, out outputData, out metafileLength, out metafilebytes, new Wizard2004.SaveChartAsXMLDelegate(ChartFactory.ChartXmlConverter.WriteChart), false);

                excelData = new Wizard2004.ExcelData(((IChartPolicyBase)chart).ExcelDataSourceName,
                                                          ((IChartPolicyBase)chart).ExcelDataSourceRange,
                                                          ((IChartPolicyBase)chart).ExcelDataSourceRangeGUID,
                                                          ((IChartPolicyBase)chart).ExcelDataSourceRangeTime,
                                                          ((IChartPolicyBase)chart).ExcelDataSourceRangeAddress);
                excelData.ExcelAutoUpdate = ((IChartPolicyBase)chart).ExcelDataSourceAutoUpdate;
                excelData.ExcelDataOutdated = ((IChartPolicyBase)chart).ExcelDataSourceDataOutdated;
                excelData.ExcelDataOverwritten = ((IChartPolicyBase)chart).ExcelDataSourceDataOverwritten;
                SavePriravioChart(metafilebytes, metafileLength, outputData, outputDataLength, excelData);

                return retval;
            }
            catch (Exception exp)
            {
                Wizard2004.Shell.Logger.LogError("Update Chart", exp);
                return false;
            }
        }

        /// <summary>
        /// Repaints the form and its children immediately when the form reports itself invalidated.
        /// </summary>
        public void UpdateIfInvalidated()
        {
            if (ChartForm != null)
                if (ChartForm.invalidated)
                {
                    ChartForm.Invalidate(true);
                    ChartForm.Update();
                }
        }
    }
}
