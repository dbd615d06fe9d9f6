// Stand-in for the small DevExpress.XtraSpreadsheet types around the control: options, event arguments, editor modes, the control interface and the error message helper.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraSpreadsheet
{
    /// <summary>What a spreadsheet command works on (implemented by SpreadsheetControl).</summary>
    public interface ISpreadsheetControl
    {
        DevExpress.Spreadsheet.IWorkbook Document { get; }
    }

    public enum CellEditorEnterValueMode { Default, ActiveCell, SelectedCells, ArrayFormula }

    public enum SpreadsheetElementVisibility { Default, Visible, Hidden }

    public class SpreadsheetTabSelectorOptions
    {
        public SpreadsheetElementVisibility Visibility { get; set; }
    }

    public class SpreadsheetControlOptions
    {
        /// <summary>The culture typed numbers and dates are read in.</summary>
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public SpreadsheetTabSelectorOptions TabSelector { get; } = new SpreadsheetTabSelectorOptions();
    }

    /// <summary>An in-cell edit is about to start; Cancel stops it.</summary>
    public class SpreadsheetCellCancelEventArgs : CancelEventArgs
    {
        internal SpreadsheetCellCancelEventArgs(DevExpress.Spreadsheet.Cell cell) { Cell = cell; }
        public DevExpress.Spreadsheet.Cell Cell { get; private set; }
    }

    /// <summary>An in-cell edit ends with the text typed (Value); Cancel keeps the cell as it was.</summary>
    public class SpreadsheetCellValidatingEventArgs : CancelEventArgs
    {
        internal SpreadsheetCellValidatingEventArgs(DevExpress.Spreadsheet.Cell cell, string value) { Cell = cell; EditorText = value; }
        public DevExpress.Spreadsheet.Cell Cell { get; private set; }
        public string EditorText { get; set; }
    }

    /// <summary>An in-cell edit was cancelled (Escape).</summary>
    public class SpreadsheetCellCancelEditEventArgs : EventArgs
    {
        internal SpreadsheetCellCancelEditEventArgs(DevExpress.Spreadsheet.Cell cell) { Cell = cell; }
        public DevExpress.Spreadsheet.Cell Cell { get; private set; }
    }

    public class SpreadsheetUnhandledExceptionEventArgs : EventArgs
    {
        internal SpreadsheetUnhandledExceptionEventArgs(Exception exception) { Exception = exception; }
        public Exception Exception { get; private set; }
        /// <summary>True: the exception is not thrown on.</summary>
        public bool Handled { get; set; }
    }

    public delegate void UnhandledExceptionEventHandler(object sender, SpreadsheetUnhandledExceptionEventArgs e);
}
