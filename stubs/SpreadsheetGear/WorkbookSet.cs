// Stand-in for SpreadsheetGear's Factory and workbook set: workbooks sharing user functions, calculation mode and a lock.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using NPOI.SS.Formula.Functions;
using NPOI.SS.Formula.UDF;
using NPOI.XSSF.UserModel;
using Function = SpreadsheetGear.CustomFunctions.Function;

namespace SpreadsheetGear
{
    public static class Factory
    {
        /// <summary>A new workbook with one empty sheet, in a new workbook set.</summary>
        public static IWorkbook GetWorkbook()
        {
            return new WorkbookSet().NewWorkbook();
        }
    }

    sealed class WorkbookSet : IWorkbookSet, IWorkbooks
    {
        readonly object sync = new object();
        readonly Dictionary<string, Function> functions = new Dictionary<string, Function>(StringComparer.OrdinalIgnoreCase);
        internal readonly List<Workbook> Books = new List<Workbook>();
        internal readonly FunctionFinder Finder;
        Calculation calculation = Calculation.Automatic;

        /// <summary>Raised after the workbooks were calculated.</summary>
        internal event EventHandler Calculated;

        internal WorkbookSet()
        {
            Finder = new FunctionFinder(functions);
        }

        public IWorkbooks Workbooks { get { return this; } }

        public Calculation Calculation
        {
            get { return calculation; }
            set {
                calculation = value;
                if (value == Calculation.Automatic) foreach (Workbook b in Books.ToArray()) b.EnsureCalculated();
            }
        }

        public bool CalculateBeforeSave { get; set; }

        public void Calculate()
        {
            foreach (Workbook b in Books.ToArray()) b.Recalculate(false);
            OnCalculated();
        }

        internal void OnCalculated()
        {
            Calculated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Makes the function known by its name to every formula of the set's workbooks.</summary>
        public void Add(Function function)
        {
            functions[function.Name] = function;
            foreach (Workbook b in Books) b.MarkChanged();
        }

        public void GetLock()
        {
            Monitor.Enter(sync);
        }

        /// <summary>Releases the lock if this thread holds it.</summary>
        public void ReleaseLock()
        {
            if (Monitor.IsEntered(sync)) Monitor.Exit(sync);
        }

        internal IWorkbook NewWorkbook()
        {
            var book = new XSSFWorkbook();
            book.CreateSheet("Sheet1");
            return Open(book);
        }

        /// <summary>Opens a workbook saved by SaveToMemory.</summary>
        public IWorkbook OpenFromMemory(byte[] data)
        {
            using (var ms = new MemoryStream(data))
                return Open(new XSSFWorkbook(ms));
        }

        Workbook Open(XSSFWorkbook book)
        {
            var wb = new Workbook(this, book);
            Books.Add(wb);
            return wb;
        }

        /// <summary>Looks the set's functions up by name, for NPOI's formula parser and evaluator.</summary>
        internal sealed class FunctionFinder : UDFFinder
        {
            readonly Dictionary<string, Function> functions;

            internal FunctionFinder(Dictionary<string, Function> functions)
            {
                this.functions = functions;
            }

            public override FreeRefFunction FindFunction(string name)
            {
                Function f;
                return functions.TryGetValue(name, out f) ? f.Udf : null;
            }
        }
    }
}
