/*
 * Defines the COM contract through which other code reaches the Excel add-in's range, link,
 * workbook and chart helpers. It also imports an IUnknown-only interface with a single undo-entry
 * call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Wizard2004;
using A = Microsoft.Office.Interop.Excel;




namespace WizardAddin
{
    /// <summary>
    /// ComVisible with InterfaceIsIDispatch exposes these members by name to late-bound COM
    /// callers, so renaming a member or changing its signature breaks those callers.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IExcelAddInUtilities
    {
        /// <summary>
        /// rangeInfo is an out parameter, so an implementation must assign it before every normal
        /// return.
        /// </summary>
        A.Range GetExcelRangeByName(string pathHint, string fileName, string rangeName, string rangeGuid, out string rangeInfo);
        string CreateLinkFromSelectedRange();

        string GetPriravioRangeInformation(string filename, string rangename, string rangeGuid);

        bool SelectExcelRangeByName(string filename, string rangename, string rangeGuid);

        List<string> GetOpenedPriravioRanges();
        A.Workbook GetExcelLinkedWorkbook(string fileName, string rangeName, string rangeGuid);
        string GetExcelLinkedWorkbookFileName(string fileName, string rangeName, string rangeGuid);
        SortedList<string, string> GetWorkBookNames(string fileName);
        void SetPassiveMode(bool SetMode);

        void Undo();
        /// <summary>
        /// Returns the chart data and also hands back the Excel data as a string through
        /// strexcelData.
        /// </summary>
        ChartData GetMergeAreasIntoArray(string ExcelFileName, string ExcelRangeName, string ExcelRangeGUID, out string strexcelData);
        int CreateChartInPowerPoint(string chartType, A.Range range);
    }

    /// <summary>
    /// Declared IUnknown-only, so StartUndoEntry is called through the first vtable slot after
    /// IUnknown's three methods; the GUID must match the COM object that implements it.
    /// </summary>
    [ComImport, Guid("A6F23341-4391-42d7-8510-AD6E82DD1328"),
      InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]

    public interface IEXCELUndo
    {
        int StartUndoEntry();
    }
}
