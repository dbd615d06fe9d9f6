// Stand-in for SpreadsheetGear's INames/IName: defined names of the workbook, kept as NPOI names.
using System;
using NPOI.SS.Util;

namespace SpreadsheetGear
{
    sealed class Names : INames
    {
        readonly Workbook wb;

        internal Names(Workbook wb)
        {
            this.wb = wb;
        }

        public int Count { get { return wb.Book.NumberOfNames; } }
        public IName this[int index] { get { return new Name(wb, wb.Book.GetAllNames()[index]); } }

        /// <summary>Defines (or redefines) a name; refersTo is a reference such as "=Sheet1!$A$1:$B$3".</summary>
        public IName Add(string name, string refersTo)
        {
            NPOI.SS.UserModel.IName n = wb.Book.GetName(name) ?? wb.Book.CreateName();
            if (n.NameName != name) n.NameName = name;
            n.RefersToFormula = refersTo.StartsWith("=") ? refersTo.Substring(1) : refersTo;
            wb.MarkChanged();
            return new Name(wb, n);
        }

        sealed class Name : IName
        {
            readonly Workbook wb;
            readonly NPOI.SS.UserModel.IName name;

            internal Name(Workbook wb, NPOI.SS.UserModel.IName name)
            {
                this.wb = wb;
                this.name = name;
            }

            string IName.Name { get { return name.NameName; } }

            /// <summary>The cells the name refers to, or null when it is not a reference.</summary>
            public IRange RefersToRange
            {
                get {
                    if (name.IsFunctionName || string.IsNullOrEmpty(name.RefersToFormula)) return null;
                    try {
                        var areas = new System.Collections.Generic.List<CellRangeAddress>();
                        Worksheet sheet = null;
                        foreach (string piece in name.RefersToFormula.Split(',')) {
                            var ar = new AreaReference(piece, wb.Book.SpreadsheetVersion);
                            CellReference a = ar.FirstCell, b = ar.LastCell;
                            Worksheet ws = a.SheetName != null ? wb.Find(a.SheetName) : (Worksheet)wb.ActiveWorksheet;
                            if (ws == null || (sheet != null && ws != sheet)) return null;
                            sheet = ws;
                            areas.Add(new CellRangeAddress(Math.Min(a.Row, b.Row), Math.Max(a.Row, b.Row), Math.Min(a.Col, b.Col), Math.Max(a.Col, b.Col)));
                        }
                        return new Range(sheet, areas.ToArray());
                    } catch (ArgumentException) {
                        return null;
                    }
                }
            }
        }
    }
}
