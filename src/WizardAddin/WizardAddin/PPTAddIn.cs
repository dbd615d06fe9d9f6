using System;
using MSPowerPoint = Microsoft.Office.Interop.PowerPoint;
using OfficeTools = Microsoft.Office.Tools;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using RenreTra;


namespace WizardAddin
{
    /// <summary>
    /// New way to communication between Priravio and Excel
    /// Using IAddInUtilities interface
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAddInUtilities
    {
        /// <summary>
        /// Method executed when Priravio Chart have to be insterted from file
        /// given as Shape. Chart is embedded into shape.
        /// </summary>
        /// <param name="sh">Shape to insert Priravio Chart</param>
        /// <param name="xmlfile">Xml file to be nested into Priravio Chart</param>
        void InsertPriravioChart(Microsoft.Office.Interop.PowerPoint.Shape sh, string xmlfile);

        /// <summary>
        /// Method executed when existing Priravio Chart have to be opened
        /// </summary>
        /// <param name="sh">Shape for existing Priravio Chart</param>
        void EditPriravioChart(Microsoft.Office.Interop.PowerPoint.Shape sh);

        /// <summary>
        /// Method executed when Priravio Chart is alread opened and we want to switch 
        /// to another slide
        /// </summary>
        /// <param name="sh">Shape for existing Priravio Chart</param>
        void OpenTaskPanes(Microsoft.Office.Interop.PowerPoint.Shape sh);

        /// <summary>
        /// Method executed when Priravio Chart have to be closed
        /// </summary>
        void SaveAndClosePriravioChart();

        /// <summary>
        /// Checks whether the shape is a Priravio Chart
        /// </summary>
        /// <param name="sh">Shape to be checked</param>
        /// <returns>true if it's Priravio Chart, otherwise false</returns>
        bool IsPriravioChart(Microsoft.Office.Interop.PowerPoint.Shape sh);

        /// <summary>
        /// get output for Excel
        /// </summary>
        /// <returns>Chart data for Excel</returns>
        string[,] GetOpenedChartData();
        
        /// <summary>
        /// gets chart data from the provided InterOp shape.
        /// Shape can be closed.
        /// </summary>
        /// <param name="shape">PowerPoint InterOp Shape</param>
        /// <returns>chart data from the provided shape</returns>
        string[,] GetChartData(Microsoft.Office.Interop.PowerPoint.Shape shape);
                
        /// <summary>
        /// Members of this IDispatch interface are called by name from other applications, so
        /// renaming one breaks those callers. This one writes the data grid into the chart that is
        /// currently open.
        /// </summary>
        void  SetOpenedChartData(string[,] data);

        /// <summary>
        /// Writes the grid into the chart held by the given shape and returns a shape, which the
        /// caller should use from then on.
        /// </summary>
        Microsoft.Office.Interop.PowerPoint.Shape  SetChartData(Microsoft.Office.Interop.PowerPoint.Shape shape, String[,] data);

        /// <summary>
        /// Replaces the whole data array of the open chart.
        /// </summary>
        void ReplaceOpenedChartDataArray(string[,] data);

        /// <summary>
        /// Replaces the data array of the chart in the shape and returns the resulting shape.
        /// </summary>
        Microsoft.Office.Interop.PowerPoint.Shape ReplaceChartDataArray(Microsoft.Office.Interop.PowerPoint.Shape shape, String[,] data);

        /// <summary>
        /// The result reports whether the Excel link of the shape was refreshed.
        /// </summary>
        bool RefreshExcelLink(Microsoft.Office.Interop.PowerPoint.Shape shape);

        /// <summary>
        /// The result reports whether the chart in the shape was refreshed.
        /// </summary>
        bool RefreshChart(Microsoft.Office.Interop.PowerPoint.Shape shape);

        /// <summary>
        /// The result reports whether the shape's chart was converted.
        /// </summary>
        bool ConvertChart(Microsoft.Office.Interop.PowerPoint.Shape shape);

        /// <summary>
        /// Shows the data editor.
        /// </summary>
        void ShowDataEditor();

        /// <summary>
        /// Shows the label manager.
        /// </summary>
        void ShowLabelManager();

        /// <summary>
        /// Closes the task panes. OpenTaskPanes is its counterpart.
        /// </summary>
        void CloseTaskPanes();

        /// <summary>
        /// Writes the current memory usage to the log.
        /// </summary>
        void LogMemoryUsage();

        /// <summary>
        /// Checks if Excel Priravio Graphics components are proper registered in Windows system registry
        /// </summary>
        /// <returns>Excel Priravio Graphics is properly installed</returns>
        bool SupportExcel();

        /// <summary>
        /// Returns a name to give the next chart.
        /// </summary>
        string GetNameForNewChart();

        /// <summary>
        /// Creates a chart from the XML data and ties it to the named range.
        /// </summary>
        bool CreateChartFromExcel(String xmlData, string RangeName);

        /// <summary>
        /// Like CreateChartFromExcel, but the chart is created immediately.
        /// </summary>
        bool CreateChartFromExcelImmediately(String xmlData, string RangeName);

        /// <summary>
        /// Pushes fresh data for the listed ranges.
        /// </summary>
        void ExcelUpdateRangeData(List<string> rangeNames);

        /// <summary>
        /// Passes the updated names of the listed ranges.
        /// </summary>
        void ExcelUpdateRangeNames(List<string> rangeNames);

    }

    /// <summary>
    /// The bool return tells whether an undo entry was started.
    /// </summary>
    public delegate bool StartUndoEntryDelegate();
    
    /// <summary>
    /// An IUnknown-only interface is bound by vtable slot, so its methods must keep their order.
    /// </summary>
    [ComImport]
    [Guid("A6F23341-4391-42d7-8510-AD6E82DD1328")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]

    public interface IPPTUndo
    {
        /// <summary>
        /// Starts the undo entry.
        /// </summary>
        /// <returns>could be startundoType value.</returns>
        int StartUndoEntry();
    }

    /// <summary>
    /// The values are explicit, so reordering members keeps each code's number.
    /// </summary>
    public enum OLEConversionEnum
    {
        
        /// <summary>
        /// Zero means the conversion succeeded. The other values name the failure.
        /// </summary>
        SUCCESS = 0,
        NET4_NOT_INSTALLED = 1,
        CORRUPTED_OLE_SERVER = 2,
        BINARY_DESERIALIZATION_ERROR = 3,
        OLE_CHART_DATA = 4,
        VALID_PRIRAVIO_DATA = 5,
        ced_NoErrors = SUCCESS
    }
}
