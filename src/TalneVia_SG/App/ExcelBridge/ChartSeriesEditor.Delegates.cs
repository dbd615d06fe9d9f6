/*
 * Declares the delegate signatures the partial ChartSeriesEditor class uses for range selection
 * changes, range changes carrying a calcIsMaual flag, and parameterless actions.
 */
#pragma warning disable 1591

using System;
using SpreadsheetGear.Windows.Forms;
using Wizard2004;

namespace App.ExcelBridge
{
    internal partial class ChartSeriesEditor : ISpreadSheet, IDisposable
    {
        public delegate void RangeSelectionChangedHandler(object obj, RangeSelectionChangedEventArgs range);

        public delegate void RangeChangedCalcHandler(bool calcIsMaual, RangeChangedEventArgs range);

        public delegate void SimpleActionHandler();
    }
}
