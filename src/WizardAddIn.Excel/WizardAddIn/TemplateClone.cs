/*
 * Exposes a COM-visible set of helpers that find named Excel ranges by workbook name, range name
 * and GUID, and return the range, a descriptive string, its workbook, the workbook's visible
 * names, or merged chart data. Most lookups go through findPriravioRange. It searches the
 * workbooks already open in Excel, and a few callers open the workbook from disk when it is not
 * loaded. Public methods raise the add-in's shared passive-mode flag while they work and clear it
 * in finally blocks. Workbooks, worksheets and names fetched here are force-released as each
 * method ends. Undo restores a chart shape and its source cells from undo state stored on the
 * add-in, then clears part of that state.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace WizardAddin
{
  public static class Conv
  {
    /// <summary>
    /// Converts points to hundredths of a millimetre: a point is 1/72 inch and an inch is 2540
    /// hundredths of a millimetre, so 72f gives 2540. The cast truncates toward zero, so 1f gives
    /// 35.27 and returns 35.
    /// </summary>
    public static long ToHiMetrics(this float val)
    {
      return (long)(val * 2540 / 72);
    }
  }

  /// <summary>
  /// With ClassInterfaceType.None no class interface is generated, so COM clients reach these
  /// members only through IExcelAddInUtilities; deriving from StandardOleMarshalObject makes calls
  /// from other apartments go through the standard COM marshaler.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.ComVisibleAttribute(true)]
  public class ExcelAddInUtilities : System.Runtime.InteropServices.StandardOleMarshalObject, IExcelAddInUtilities
  {
    /// <summary>
    /// Get an Excel range by Excel file name and range name
    /// </summary>
    /// <param name="pathHint">Located file directory</param>
    /// <param name="fileName">Excel file name</param>
    /// <param name="rangeName">Excel range name</param>
    /// <returns>The retrieved range or null</returns>
    public Microsoft.Office.Interop.Excel.Range GetExcelRangeByName(string pathHint, string fileName, string rangeName, string rangeGuid, out string rangeInfo)
    {
      // The out value is assigned first so it is always set; it stays empty whenever no range is
      // returned.
      rangeInfo = "";
      PriravioRange mrange = findPriravioRange(fileName, rangeName, rangeGuid);
      if (mrange != null)
      {
        rangeInfo = mrange.ToLongString();
        return mrange.Rng;
      }

      // An empty pathHint turns off the open-from-disk fallback (GetMergeAreasIntoArray passes
      // ""). Otherwise pathHint is only a switch: fileName is what gets opened.
      if (pathHint != "")
      {
        Microsoft.Office.Interop.Excel.Workbooks wbs = null;
        Microsoft.Office.Interop.Excel.Workbook wb = null;
        bool didOpen = false;
        try
        {
          wbs = Globals.MainExcelAddIn.Application.Workbooks;
          // Excel collections are 1-based. Non-matching workbooks are released as the loop goes,
          // so at most one workbook reference is held.
          for (int i = 1; i <= wbs.Count; i++)
          {
            wb = wbs[i];
            // The search above already scanned every open workbook, so a workbook already open
            // under this exact full name cannot yield anything new and the method returns null.
            // The comparison is case-sensitive.
            if (wb.FullName == fileName)
            {
              return null;
            }
            Wizard2004.SessionUI.ForceReleaseComObject(wb);
            wb = null;
          }

          // When the loop finishes without returning, wb has been reset to null on every pass, so
          // this branch always runs and the file is opened.
          if (wb == null)
          {
            // Didn't find a match in open workbooks, so open it
            wb = wbs.Open(
              fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
              Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            didOpen = true;
          }

          if (wb != null)
          {
            // The second search runs on Application.Workbooks again, which now includes the
            // workbook just opened.
            mrange = findPriravioRange(fileName, rangeName, rangeGuid);
            if (mrange != null)
            {
              rangeInfo = mrange.ToLongString();
              didOpen = false;
              return mrange.Rng;
            }
          }
        }
        finally
        {
          // Only a workbook opened here is closed, and it is closed without saving, unless its
          // range is returned. Workbooks the user already had open stay open.
          if (didOpen)
            wb.Close(false, Type.Missing, Type.Missing);
          // wb is released after any Close, and the Workbooks collection is released last.
          Wizard2004.SessionUI.ForceReleaseComObject(wb);
          wb = null;
          Wizard2004.SessionUI.ForceReleaseComObject(wbs);
          wbs = null;
        }
      }
      return null;
    }

    /// <summary>
    /// Builds ChartData from the merge areas of a linked range. It first uses the workbook that
    /// already holds the range. If no open workbook holds it and the name contains a backslash, the
    /// name is treated as a path and opened. Every exception is swallowed, so failures return null.
    /// </summary>
    public Wizard2004.ChartData GetMergeAreasIntoArray(string ExcelFileName, string ExcelRangeName, string ExcelRangeGUID, out string strexcelData)
    {
      Wizard2004.ChartData chartDataArray = null;
      strexcelData = null;
      Microsoft.Office.Interop.Excel.Workbook wb = null;
      Microsoft.Office.Interop.Excel.Workbooks wbs = null;
      bool didOpen = false;
      Microsoft.Office.Interop.Excel.Range range = null;
      try
      {
        wb = GetExcelLinkedWorkbook(ExcelFileName, ExcelRangeName, ExcelRangeGUID);
        if (wb == null && ExcelFileName.IndexOf("\\") >= 0)
        {
          // Passive mode is turned on only for the opening; the finally block turns it off on
          // every path, whatever its earlier value.
          SetPassiveMode(true);
          wbs = Globals.MainExcelAddIn.apEx.Workbooks;
          wb = wbs.Open(
            ExcelFileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
          didOpen = true;
        }

        if (wb == null)
          return chartDataArray;
        // Passing an empty pathHint stops GetExcelRangeByName from opening the file a second time.
        range = GetExcelRangeByName("", ExcelFileName, ExcelRangeName, ExcelRangeGUID, out strexcelData);
        if (range != null)
        {
          chartDataArray  = Wizard2004.LinkToExcel.MergeAreasIntoArray(range, wb, false, true);
        }
      }
      catch
      {
      }
      finally
      {
        // wbs is non-null only when this method opened the workbook, so only that workbook is
        // closed and released here.
        if (wbs != null && wb != null)
        {
          try
          {
            // The SaveChanges argument is true only when Excel reports unsaved changes, so a
            // workbook opened here is saved only if it was modified.
            if (didOpen)
              wb.Close(wb.Saved == false, Type.Missing, Type.Missing);
          }
          catch
          {

          }
          Wizard2004.SessionUI.ForceReleaseComObject(wb, true);
        }

        if (wbs != null)
          Wizard2004.SessionUI.ForceReleaseComObject(wbs, true);

        SetPassiveMode(false);
      }
      return chartDataArray;
    }

    /// <summary>
    /// Returns the worksheet's Parent workbook. The worksheet is released, and the workbook
    /// reference passes to the caller. Returns null when the range is not found or any COM call
    /// throws.
    /// </summary>
    public Microsoft.Office.Interop.Excel.Workbook GetExcelLinkedWorkbook(string fileName, string rangeName, string rangeGuid)
    {
      Microsoft.Office.Interop.Excel.Worksheet ws = null;
      try
      {
        PriravioRange mrange = findPriravioRange(fileName, rangeName, rangeGuid);
        if (mrange != null)
        {
          ws = mrange.Rng.Worksheet;
          return ws.Parent;
        }
        return null;
      }
      catch
      {
        return null;
      }
      finally
      {
        Wizard2004.SessionUI.ForceReleaseComObject(ws);
      }
    }

    /// <summary>
    /// Returns the full path of the workbook holding the range, or "" when it is not found or a
    /// call fails. Both intermediate COM objects are released before returning.
    /// </summary>
    public string GetExcelLinkedWorkbookFileName(string fileName, string rangeName, string rangeGuid)
    {
      PriravioRange mrange = findPriravioRange(fileName, rangeName, rangeGuid);
      Microsoft.Office.Interop.Excel.Worksheet ws = null;
      Microsoft.Office.Interop.Excel.Workbook wb = null;
      try
      {
        if (mrange != null)
        {
          ws = mrange.Rng.Worksheet;
          wb = ws.Parent;
          return wb.FullName;
        }
        return "";
      }
      catch
      {
        return "";
      }
      finally
      {
        Wizard2004.SessionUI.ForceReleaseComObject(wb);
        Wizard2004.SessionUI.ForceReleaseComObject(ws);
      }
    }

    /// <summary>
    /// Provides a list of workbook ranges
    /// </summary>
    /// <param name="fileName">The name of the Excel Workbool</param>
    /// <returns>A list of string describing the ranges in the compound string format: 
    /// workbookname~~rangename~~guid of range or "" if not exists~~range value</returns>
    public SortedList<string, string> GetWorkBookNames(string fileName)
    {
      Microsoft.Office.Interop.Excel.Workbooks wbs = null;
      Microsoft.Office.Interop.Excel.Workbook wb = null;
      Microsoft.Office.Interop.Excel.Names names = null;
      Microsoft.Office.Interop.Excel.Name nm = null;
      bool didOpen = false;
      SortedList<string, string> result = null;
      try
      {
        SetPassiveMode(true);
        // Unlike GetExcelRangeByName, this match on full name ignores case, so "C:\A.xlsx" matches
        // "c:\a.xlsx".
        wbs = Globals.MainExcelAddIn.Application.Workbooks;
        for (Int32 i = 1; i <= wbs.Count; i++)
        {
          wb = wbs[i];
          if (wb.FullName.ToLower() == fileName.ToLower())
          {
            break;
          }
          Wizard2004.SessionUI.ForceReleaseComObject(wb, true);
          wb = null;
        }

        // wb is non-null here only if the loop broke on a match; otherwise the file is opened and
        // closed unsaved in finally.
        if (wb == null)
        {
          // Didn't find a match in open workbooks, so open it
          wb = wbs.Open(
            fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
          didOpen = true;
        }

        if (wb != null)
        {
          names = wb.Names;
          result = new SortedList<string, string>();
          // Names.Item is 1-based, hence i + 1. A failure on one name is caught inside the loop,
          // so the remaining names are still listed.
          for (Int32 i = 0; i < names.Count; i++)
          {
            try
            {
              nm = names.Item(i + 1);
              // if the rangename is on the worksheet and is visible use it
              if (nm.Visible)
              {
                // The GUID stays empty when the name is not a PriravioRange or the lookup throws.
                string guid = "";
                try
                {
                  PriravioRange mrange = PriravioRange.getPriravioRange(nm);
                  if (mrange != null)
                  {
                    guid = mrange.RangeGuid;
                  }
                }
                catch
                {
                }
                // For example, "C:\a.xlsx~~Sales~~~~=Sheet1!$A$1:$B$2" for a name without a GUID;
                // Name.Value returns the name's reference formula.
                string val = fileName + "~~" + nm.Name + "~~" + guid + "~~" + nm.Value;
                // SortedList.Add throws on a duplicate key; the inner catch swallows it, so the
                // first entry for a name is kept and later ones are dropped.
                result.Add(nm.Name, val);
              }
            }
            catch
            {
            }
            finally
            {
              // Each Name is released on every pass, including passes that threw.
              Wizard2004.SessionUI.ForceReleaseComObject(nm, true);
              nm = null;
            }
          }

        }
        return result;
      }
      catch
      {
        return null;
      }
      finally
      {
        Wizard2004.SessionUI.ForceReleaseComObject(names, true);
        names = null;
        // Only a workbook opened by this method is closed, without saving.
        if (didOpen)
          wb.Close(false, Type.Missing, Type.Missing);
        Wizard2004.SessionUI.ForceReleaseComObject(wb, true);
        wb = null;

        Wizard2004.SessionUI.ForceReleaseComObject(wbs, true);
        wbs = null;
        SetPassiveMode(false);
      }
    }

    /// <summary>
    /// Activates the workbook, then the sheet, then the range, because Range.Select needs its sheet
    /// to be active. Returns true once the range is found, even if selecting it failed.
    /// </summary>
    public bool SelectExcelRangeByName(string filename, string rangename, string rangeGuid)
    {
      try
      {
        SetPassiveMode(true);
        PriravioRange mrange = findPriravioRange(filename, rangename, rangeGuid);
        if (mrange != null)
        {
          try
          {
            ((Microsoft.Office.Interop.Excel._Workbook)mrange.Rng.Worksheet.Parent).Activate();
            ((Microsoft.Office.Interop.Excel._Worksheet)mrange.Rng.Worksheet).Select(Type.Missing);
            mrange.Rng.Select();
          }
          catch
          {
          }
          return true;
        }
        return false;
      }
      finally
      {
        SetPassiveMode(false);
      }
    }
    #region private

    /// <summary>
    /// Attemps to find a range
    /// </summary>
    ///   fileName = the possible workbook path name
    ///   rangeFile = file name part of range
    ///   rangeGuid = GUID associated with range
    ///   
    /// Logic figures out in what order to attempt to find the range. Logic is:
    ///   1) if there is a workbook out of several that matches the rangeFile, then 
    ///      search those matching first for range GUID and if that does not succeed 
    ///      search the others for GUID and name
    ///      
    /// <param name="fileName">Name of the workbook the range is in</param>
    /// <param name="rangeName">Name of the range in the workbook</param>
    private PriravioRange findPriravioRange(string fileName, string rangeName, string rangeGuid)
    {
        // Runs two passes. The first pass covers only workbooks whose short or full name matches
        // fileName, ignoring case, and calls getPriravioRangeFast with true. The second pass
        // covers every open workbook, matched ones included, with false. Any exception gives null.
        Microsoft.Office.Interop.Excel.Workbooks wbs = null;
        // The previous flag is saved and restored rather than cleared. Public callers that already
        // set passive mode therefore keep it on until their own finally runs.
        bool wasPassive = Globals.MainExcelAddIn.passiveMode;
        try
        {
            SetPassiveMode(true);
            PriravioRange mrange = null;
            wbs = Globals.MainExcelAddIn.Application.Workbooks;
            // An empty fileName skips the first pass and goes straight to the search of all
            // workbooks.
            if (fileName != "")
            {
                foreach (var wb in wbs)
                {
                    try
                    {
                        Microsoft.Office.Interop.Excel.Workbook wbTemp = (Microsoft.Office.Interop.Excel.Workbook)wb;
                        if (wbTemp.Name.Equals(fileName, StringComparison.CurrentCultureIgnoreCase) ||
                            wbTemp.FullName.Equals(fileName, StringComparison.CurrentCultureIgnoreCase))
                        {
                            mrange = PriravioRange.getPriravioRangeFast(wbTemp, rangeName, rangeGuid, true);
                            if (mrange != null)
                                return mrange;
                        }
                    }
                    finally
                    {
                        Wizard2004.SessionUI.ForceReleaseComObject(wb);
                    }
                }
            }
            foreach (var wb in wbs)
            {
                try
                {
                    Microsoft.Office.Interop.Excel.Workbook wbTemp = (Microsoft.Office.Interop.Excel.Workbook)wb;
                    mrange = PriravioRange.getPriravioRangeFast(wbTemp, rangeName, rangeGuid, false);
                    if (mrange != null)
                        return mrange;
                }
                finally
                {
                    Wizard2004.SessionUI.ForceReleaseComObject(wb);
                }
            }
            // If neither pass found anything, mrange is null here.
            return mrange;
        }
        catch { }
        finally
        {
            Wizard2004.SessionUI.ForceReleaseComObject(wbs);
            SetPassiveMode(wasPassive);
        }
        return null;
    }

    /// <summary>
    /// Get the range ID for its file name and name
    /// </summary>
    public string GetPriravioRangeInformation(string fileName, string rangeName, string rangeGuid)
    {
      // Returns the range's long description, or "" when no range matches.
      try
      {
        SetPassiveMode(true);
        PriravioRange mrange = findPriravioRange(fileName, rangeName, rangeGuid);
        if (mrange != null)
        {
          return mrange.ToLongString();
        }
        return "";
      }
      finally
      {
        SetPassiveMode(false);
      }
    }

    public string CreateLinkFromSelectedRange()
    {
      try
      {
        SetPassiveMode(true);
        string result = "";
        var exApp = Globals.MainExcelAddIn.Application;
        var activesheet = (Microsoft.Office.Interop.Excel.Worksheet)exApp.ActiveSheet;
        var activewindow = exApp.ActiveWindow;
        var selection = (Microsoft.Office.Interop.Excel.Range)activewindow.Selection;
        if (selection != null)
        {
          // A link is created only for a selection with several areas, or at least two rows and
          // two columns. A single cell or a single row such as A1:D1 returns "".
          if (selection.Areas.Count > 1 || (selection.Rows.Count > 1 && selection.Columns.Count > 1))
          {
            PriravioRange mrange = PriravioRange.CreatePriravioRange(selection, null);
            if (mrange != null)
            {
              result = mrange.ToLongString();
            }
          }
        }
        return result;
      }
      finally
      {
        SetPassiveMode(false);
      }
    }

    public List<string> GetOpenedPriravioRanges()
    {
      try
      {
        SetPassiveMode(true);
        List<string> ret = new List<string>();
        Microsoft.Office.Interop.Excel.Workbooks wbs = Globals.MainExcelAddIn.Application.Workbooks;
        foreach (Microsoft.Office.Interop.Excel.Workbook wb in wbs)
        {
          List<string> newRooks;
          List<string> removedRooks;
          // Refreshes the ranges of each open workbook and collects the new entries it reports.
          // Exceptions are not caught, but passive mode is still cleared.
          PriravioRangeManager.RefreshPriravioRanges(RefreshRangeMode.getAllWorkbookRanges, wb, null, null, out newRooks, out removedRooks, false, true);
          if (newRooks != null && newRooks.Count > 0)
          {
            foreach (var r in newRooks)
            {
              ret.Add(r);
            }
          }
        }

        return ret;
      }
      finally
      {
        SetPassiveMode(false);
      }
    }

    /// <summary>
    /// Sets a single flag on the add-in, shared by every method here. Callers set it on while they
    /// work and clear or restore it in finally blocks.
    /// </summary>
    public void SetPassiveMode(bool SetMode)
    {
      Globals.MainExcelAddIn.passiveMode = SetMode;
    }

    /// <summary>
    /// Restores a chart shape and its source cells from undo state stored on the add-in. Every
    /// exception is swallowed; undoGates and undoNewShape are reset and the thread culture is
    /// restored whatever happens.
    /// </summary>
    public void Undo()
    {
      System.Globalization.CultureInfo oldCulture = null;
      Microsoft.Office.Interop.Excel.Workbook wb = null;
      Microsoft.Office.Interop.Excel.Workbooks wbs = null;
      try
      {
        // MakeThreadLocal returns the culture in effect before; it is restored in finally only if
        // this call returned one.
        oldCulture = Wizard2004.SessionUI.MakeThreadLocal();

        Globals.MainExcelAddIn.undoGates = true;
        var o = Globals.MainExcelAddIn.undoNewShape;
        var policy = Globals.MainExcelAddIn.undoChartPolicy;

        // Nothing is restored unless both a saved shape and a saved chart policy exist.
        if (o != null && policy != null)
        {
          if (Globals.MainExcelAddIn.undoShapeRect != null)
          {
            Globals.MainExcelAddIn.undoNewShape.Left = Globals.MainExcelAddIn.undoShapeRect.Value.X;
            Globals.MainExcelAddIn.undoNewShape.Top = Globals.MainExcelAddIn.undoShapeRect.Value.Y;
            Globals.MainExcelAddIn.undoNewShape.Width = Globals.MainExcelAddIn.undoShapeRect.Value.Width;
            Globals.MainExcelAddIn.undoNewShape.Height = Globals.MainExcelAddIn.undoShapeRect.Value.Height;
          }
          Globals.MainExcelAddIn.undoNewShape.AlternativeText = Globals.MainExcelAddIn.undoPrevShapeAltText;
          // After the geometry and alternative text are put back, the shape is recalculated from
          // its Excel data against the active sheet. A recalculation failure does not stop the
          // cell restore.
          Wizard2004.ExcelData excelData = ChartEditor.getExcelDataFromShape(Globals.MainExcelAddIn.undoNewShape);
          if (excelData != null)
          {
            try
            {
              Globals.MainExcelAddIn.RecalculateShapeDo(Globals.MainExcelAddIn.undoNewShape, excelData,
                Globals.MainExcelAddIn.apEx.ActiveSheet, false);
            }
            catch { }
          }

          Wizard2004.DataCell[,] ary = null;
          if (Globals.MainExcelAddIn.undoChartPolicy is Wizard2004.IChartPolicy)
          {
            ary = (Globals.MainExcelAddIn.undoChartPolicy as Wizard2004.IChartPolicy).ChartDataArray.Data;
          }
          // Falls back to the active workbook unless an open workbook's full name matches the
          // shape's Excel file exactly.
          wb = Globals.MainExcelAddIn.Application.ActiveWorkbook;
          try
          {
            wbs = Globals.MainExcelAddIn.apEx.Workbooks;
            foreach (Microsoft.Office.Interop.Excel.Workbook xwb in wbs)
            {
              if (xwb.FullName == excelData.ExcelFileName)
              {
                wb = xwb;
                break;
              }
              Wizard2004.SessionUI.ForceReleaseComObject(xwb);
            }
          }
          catch { }

          if (wb != null && ary != null)
          {
            PriravioRange mrange = PriravioRange.getPriravioRangeFast(
              wb, excelData.ExcelRangeName, excelData.ExcelRangeGUID, false);
            if (mrange != null)
            {
              Microsoft.Office.Interop.Excel.Range range = mrange.Rng;
              {
                // The loop size comes from the range as it is now, while ary is indexed from 0 and
                // Cells from 1. If ary is smaller than the range, the outer catch ends the restore
                // at that cell.
                for (Int32 row = 0; row < range.Rows.Count; row++)
                {
                  for (Int32 col = 0; col < range.Columns.Count; col++)
                  {
                    Wizard2004.DataCell dc = ary[row, col];
                    if (dc.CellFormat != null && dc.CellFormat.ToString().Length > 0)
                    {
                      try
                      {
                        // NumberFormat is set late-bound with the en-US culture, so the stored
                        // format string is read with US conventions whatever the thread culture
                        // is.
                        typeof(Microsoft.Office.Interop.Excel.Range).InvokeMember(
                          "NumberFormat", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null,
                          range.Cells[row + 1, col + 1], new object[] { dc.CellFormat },
                          System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                      }
                      catch { }
                    }
                    // A stored formula takes precedence: once it is written, or its write fails,
                    // continue skips writing the value.
                    if (dc.Formula != null && dc.Formula.Length > 0 && dc.Formula.StartsWith("="))
                    {
                      try
                      {
                        range.Cells[row + 1, col + 1].Formula = dc.Formula;
                        continue;
                      }
                      catch
                      {
                        continue;
                      }
                    }
                    // Empty values are not written, so the cell keeps its current content.
                    if (dc.Value != null && dc.Value.ToString().Length > 0)
                    {
                      try
                      {
                        range.Cells[row + 1, col + 1].Value2 = dc.Value;
                      }
                      catch { }
                    }
                  }
                }
                // After the cells are written, the range itself is updated.
                mrange.Update(true, true);
              }
            }
          }
        }
      }
      catch { }
      finally
      {
        // undoNewShape is always cleared, so a later Undo does nothing until new undo state is
        // stored; the chart policy and rectangle are not cleared here.
        Globals.MainExcelAddIn.undoGates = false;
        Globals.MainExcelAddIn.undoNewShape = null;
        if (oldCulture != null)
          Wizard2004.SessionUI.ResumeThreadLocal(oldCulture);
        if (wb != null)
          Wizard2004.SessionUI.ForceReleaseComObject(wb, true);
        if (wbs != null)
          Wizard2004.SessionUI.ForceReleaseComObject(wbs, true);
      }
    }

    public int CreateChartInPowerPoint(string chartType, Microsoft.Office.Interop.Excel.Range range)
    {
      return Globals.MainExcelAddIn.CreateChartInPowerPoint(chartType, range);
    }
    /// <summary>
    /// Forces a full collection and waits for finalizers, only when the UseGarbageCollector setting
    /// is on; otherwise it does nothing.
    /// </summary>
    static public void CallGC()
    {
      if (Wizard2004.Settings.Current.UseGarbageCollector)
      {
        GC.Collect();
        GC.WaitForPendingFinalizers();
      }
    }
    #endregion  
  }
}
