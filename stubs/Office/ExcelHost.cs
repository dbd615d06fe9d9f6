// Stand-in for the Excel application: workbooks, sheets and ranges kept in NPOI (values, formulas, number formats, fills, fonts, borders, conditional formats, names, tables), drawing shapes on the sheets, windows and selection, and the application and sheet events raised as they happen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using OfficeStandIn.PowerPoint;
using XlFont = Microsoft.Office.Interop.Excel.Font;
using IXlName = Microsoft.Office.Interop.Excel.Name;
using XlShape = Microsoft.Office.Interop.Excel.Shape;

namespace OfficeStandIn.Excel {
    public class ExcelApplication : Microsoft.Office.Interop.Excel.Application {
        public event AppEvents_SheetSelectionChangeEventHandler SheetSelectionChange;
        public event AppEvents_SheetActivateEventHandler SheetActivate;
        public event AppEvents_SheetCalculateEventHandler SheetCalculate;
        public event AppEvents_SheetChangeEventHandler SheetChange;
        public event AppEvents_SheetPivotTableUpdateEventHandler SheetPivotTableUpdate;
        public event AppEvents_WorkbookOpenEventHandler WorkbookOpen;
        public event AppEvents_WorkbookActivateEventHandler WorkbookActivate;
        public event AppEvents_WorkbookDeactivateEventHandler WorkbookDeactivate;
        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        public event AppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSave;
        public event AppEvents_WorkbookAfterSaveEventHandler WorkbookAfterSave;
        internal readonly XlWorkbooks books;
        internal XlWorkbook activeBook;
        public readonly StandInCOMAddIns ComAddIns = new StandInCOMAddIns();
        public readonly StandInCommandBars Bars = new StandInCommandBars();
        /// <summary>Set by the host: its window handle, and how sheet points map to screen pixels in its sheet pane.</summary>
        public IntPtr WindowHandle;
        public Func<float, float, Point> PointsToScreen;

        public ExcelApplication() { books = new XlWorkbooks(this); }

        public Workbooks Workbooks { get { return books; } }
        public Workbook ActiveWorkbook { get { return activeBook; } }
        public dynamic ActiveSheet { get { return activeBook == null ? null : activeBook.ActiveSheetModel; } }
        public Range ActiveCell { get { return activeBook == null ? null : activeBook.ActiveSheetModel.activeCell; } }
        public Window ActiveWindow { get { return activeBook == null ? null : activeBook.window; } }
        public dynamic Selection { get { return activeBook == null ? null : activeBook.ActiveSheetModel.selection; } }
        public Sheets Worksheets { get { return activeBook == null ? null : activeBook.sheets; } }
        /// <summary>The active workbook's names.</summary>
        public Names Names { get { if (activeBook == null) throw new COMException("Unable to get the Names property of the Application class"); return activeBook.names; } }
        /// <summary>The user's XLSTART folder, where Excel opens workbooks from at start.</summary>
        public string StartupPath { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Excel", "XLSTART"); } }
        /// <summary>The Undo entry an add-in set (its text and the macro it names), kept until the next one.</summary>
        public string UndoText { get; private set; }
        public string UndoProcedure { get; private set; }
        public void OnUndo(string Text, string Procedure) { UndoText = Text; UndoProcedure = Procedure; }
        public AddIns AddIns { get { return new XlAddIns(); } }
        public COMAddIns COMAddIns { get { return ComAddIns; } }
        public CommandBars CommandBars { get { return Bars; } }
        public Dialogs Dialogs { get { return new XlDialogs(this); } }
        public LanguageSettings LanguageSettings { get { return new StandInLanguageSettings(); } }
        public bool ScreenUpdating { get; set; } = true;
        public XlCalculation Calculation { get; set; } = XlCalculation.xlCalculationAutomatic;
        public bool Visible { get; set; } = true;
        public string Version { get { return "16.0"; } }
        public string Build { get { return "0"; } }
        public double InchesToPoints(double Inches) { return Inches * 72; }
        public int Hwnd { get { return WindowHandle.ToInt32(); } }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Width { get; set; } = 1024;
        public double Height { get; set; } = 768;
        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;

        /// <summary>There is no macro language here: every macro is one Excel cannot find.</summary>
        public dynamic Run(object Macro = null) {
            throw new COMException("Cannot run the macro '" + Macro + "'. The macro may not be available in this workbook or all macros may be disabled.");
        }
        public void Goto(object Reference = null, object Scroll = null) {
            Range r = Reference as Range ?? XlRef.Parse(this, Convert.ToString(Reference));
            if (r == null) throw new COMException("Reference isn't valid.");
            ((XlRange)r).Select();
        }
        public Range Union(Range Arg1, Range Arg2) {
            var a = (XlRange)Arg1; var b = (XlRange)Arg2;
            if (a.sheet != b.sheet) throw new COMException("Method 'Union' of object '_Application' failed");
            return new XlRange(a.sheet, a.areas.Concat(b.areas));
        }
        public Range Intersect(Range Arg1, Range Arg2) {
            var a = (XlRange)Arg1; var b = (XlRange)Arg2;
            if (a.sheet != b.sheet) return null;
            var areas = new List<XlArea>();
            foreach (XlArea x in a.areas) foreach (XlArea y in b.areas) {
                    var i = new XlArea(Math.Max(x.R1, y.R1), Math.Max(x.C1, y.C1), Math.Min(x.R2, y.R2), Math.Min(x.C2, y.C2));
                    if (i.R1 <= i.R2 && i.C1 <= i.C2) areas.Add(i);
                }
            return areas.Count == 0 ? null : new XlRange(a.sheet, areas);
        }
        /// <summary>Asks the user; Type 8 returns the range typed (or selected as default), any other type the text; Cancel returns false.</summary>
        public dynamic InputBox(string Prompt, object Title = null, object Default = null, object Left = null, object Top = null,
            object HelpFile = null, object HelpContextID = null, object Type = null) {
            using (var f = new Form { Text = OfficeColor.IsGiven(Title) ? Convert.ToString(Title) : "Input", Width = 420, Height = 160, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen })
            using (var label = new Label { Text = Prompt, Left = 10, Top = 10, Width = 390, Height = 36 })
            using (var box = new System.Windows.Forms.TextBox { Text = OfficeColor.IsGiven(Default) ? Convert.ToString(Default) : "", Left = 10, Top = 50, Width = 390 })
            using (var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 240, Top = 85 })
            using (var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 325, Top = 85 }) {
                f.Controls.AddRange(new Control[] { label, box, ok, cancel });
                f.AcceptButton = ok; f.CancelButton = cancel;
                if (f.ShowDialog() != DialogResult.OK) return false;
                if (OfficeColor.IsGiven(Type) && Convert.ToInt32(Type) == 8) {
                    Range r = XlRef.Parse(this, box.Text);
                    if (r == null) throw new COMException("Reference isn't valid.");
                    return r;
                }
                return box.Text;
            }
        }
        public void SendKeys(object Keys, object Wait = null) {
            if (OfficeColor.IsGiven(Wait) && Convert.ToBoolean(Wait)) System.Windows.Forms.SendKeys.SendWait(Convert.ToString(Keys));
            else System.Windows.Forms.SendKeys.Send(Convert.ToString(Keys));
        }
        public void Quit() { foreach (XlWorkbook b in books.items.ToList()) b.Close(false); }

        // ---- events, raised where the change happens ----
        internal void SetActive(XlWorkbook b) {
            XlWorkbook old = activeBook;
            activeBook = b;
            Revision.Touch();
            if (old == b) return;
            if (old != null) HostEvent.Raise(WorkbookDeactivate, "WorkbookDeactivate", old);
            if (b != null) HostEvent.Raise(WorkbookActivate, "WorkbookActivate", b);
        }
        internal void OnWorkbookOpen(XlWorkbook b) { HostEvent.Raise(WorkbookOpen, "WorkbookOpen", b); }
        /// <summary>True when a handler cancelled.</summary>
        internal bool OnBeforeClose(XlWorkbook b) { var a = new object[] { b, false }; HostEvent.Raise(WorkbookBeforeClose, "WorkbookBeforeClose", a); return (bool)a[1]; }
        internal bool OnBeforeSave(XlWorkbook b) { var a = new object[] { b, false, false }; HostEvent.Raise(WorkbookBeforeSave, "WorkbookBeforeSave", a); return (bool)a[2]; }
        internal void OnAfterSave(XlWorkbook b) { HostEvent.Raise(WorkbookAfterSave, "WorkbookAfterSave", b, true); }
        internal void OnSheetActivate(XlWorksheet s) { HostEvent.Raise(SheetActivate, "SheetActivate", s); }
        internal void OnSelectionChange(XlRange r) { HostEvent.Raise(SheetSelectionChange, "SheetSelectionChange", r.sheet, r); }
        internal void OnCalculate(XlWorksheet s) { HostEvent.Raise(SheetCalculate, "SheetCalculate", s); }
        /// <summary>Cells were written through a range: with automatic calculation the formulas are recalculated first, then the sheet's Change and SheetChange follow.</summary>
        internal void OnChange(XlRange target) {
            if (Calculation == XlCalculation.xlCalculationAutomatic) target.sheet.book.Recalculate(null);
            target.sheet.OnChange(target);
            HostEvent.Raise(SheetChange, "SheetChange", target.sheet, target);
        }
    }

    public class XlAddIns : AddIns {
        public int Count { get { return 0; } }
        public IEnumerator GetEnumerator() { return new object[0].GetEnumerator(); }
    }

    public class XlDialogs : Dialogs {
        readonly ExcelApplication app;
        internal XlDialogs(ExcelApplication app) { this.app = app; }
        public Dialog this[XlBuiltInDialog Index] { get { return new XlNameManager(app); } }
    }

    /// <summary>The name manager: lists the active workbook's names and what they refer to.</summary>
    public class XlNameManager : Dialog {
        readonly ExcelApplication app;
        internal XlNameManager(ExcelApplication app) { this.app = app; }
        public bool Show() {
            var sb = new StringBuilder();
            if (app.activeBook != null) foreach (XlName n in app.activeBook.names) sb.AppendLine(n.Name + "\t" + n.RefersTo);
            MessageBox.Show(sb.Length == 0 ? "(no names)" : sb.ToString(), "Name Manager");
            return true;
        }
    }

    public class XlWorkbooks : Workbooks {
        readonly ExcelApplication app;
        internal readonly List<XlWorkbook> items = new List<XlWorkbook>();
        int added;
        internal XlWorkbooks(ExcelApplication app) { this.app = app; }
        public int Count { get { return items.Count; } }
        public Workbook this[object Index] {
            get {
                if (Index is string) return items.First(b => string.Equals(b.Name, (string)Index, StringComparison.OrdinalIgnoreCase));
                return items[Convert.ToInt32(Index) - 1];
            }
        }
        /// <summary>A new workbook with one empty sheet (or a copy of the template file given), named Book1, Book2 ... in the order made (a name is not used again).</summary>
        public Workbook Add(object Template = null) {
            IWorkbook wb;
            if (OfficeColor.IsGiven(Template) && Template is string && File.Exists((string)Template))
                using (var fs = File.OpenRead((string)Template)) wb = WorkbookFactory.Create(fs);
            else { wb = new XSSFWorkbook(); wb.CreateSheet("Sheet1"); }
            return AddBook(wb, "Book" + (++added), "");
        }
        internal XlWorkbook AddBook(IWorkbook wb, string name, string path) {
            var b = new XlWorkbook(app, wb, name, path);
            items.Add(b);
            app.SetActive(b);
            return b;
        }
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
            object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
            object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null) {
            string full = Path.GetFullPath(Filename);
            XlWorkbook open = items.FirstOrDefault(b => string.Equals(b.FullName, full, StringComparison.OrdinalIgnoreCase));
            if (open != null) { open.Activate(); return open; }
            IWorkbook wb;
            using (var fs = new FileStream(full, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) wb = WorkbookFactory.Create(fs);
            XlWorkbook book = AddBook(wb, Path.GetFileName(full), Path.GetDirectoryName(full));
            app.OnWorkbookOpen(book);
            return book;
        }
        public IEnumerator GetEnumerator() { return items.ToList().GetEnumerator(); }
    }

    public class XlWorkbook : Workbook {
        internal readonly ExcelApplication app;
        internal readonly IWorkbook wb;
        internal readonly XlSheets sheets;
        internal readonly XlNames names;
        internal readonly XlWindow window;
        internal readonly IFormulaEvaluator evaluator;
        internal int activeSheet;
        string name, path;
        internal readonly Dictionary<string, int> readingOrder = new Dictionary<string, int>();

        internal XlWorkbook(ExcelApplication app, IWorkbook wb, string name, string path) {
            this.app = app; this.wb = wb; this.name = name; this.path = path;
            evaluator = wb.GetCreationHelper().CreateFormulaEvaluator();
            sheets = new XlSheets(this);
            for (int i = 0; i < wb.NumberOfSheets; i++) sheets.items.Add(new XlWorksheet(this, wb.GetSheetAt(i)));
            activeSheet = Math.Max(0, Math.Min(wb.ActiveSheetIndex, sheets.items.Count - 1));
            names = new XlNames(this);
            window = new XlWindow(this);
            Saved = true;
        }
        internal XlWorksheet ActiveSheetModel { get { return sheets.items[activeSheet]; } }
        public string Name { get { return name; } }
        public string FullName { get { return path.Length == 0 ? name : System.IO.Path.Combine(path, name); } }
        public string Path { get { return path; } }
        public string Title { get; set; } = "";
        public bool Saved { get; set; }
        public bool IsInplace { get { return false; } }
        public Names Names { get { return names; } }
        public Sheets Sheets { get { return sheets; } }
        public Sheets Worksheets { get { return sheets; } }
        public dynamic ActiveSheet { get { return ActiveSheetModel; } }
        public Windows Windows { get { return new XlWindows(window); } }
        public OfficeTheme Theme { get; } = new StandInTheme();
        public void Activate() { app.SetActive(this); }
        /// <summary>WorkbookBeforeClose first (a handler may cancel), then the save asked for, then the next workbook becomes active.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null) {
            if (app.OnBeforeClose(this)) return;
            if (OfficeColor.IsGiven(SaveChanges) && Convert.ToBoolean(SaveChanges)) {
                if (OfficeColor.IsGiven(Filename)) SaveAs(Filename); else Save();
            }
            app.books.items.Remove(this);
            if (app.activeBook == this) app.SetActive(app.books.items.LastOrDefault());
            Revision.Touch();
        }
        public void Save() {
            if (path.Length == 0) path = Directory.GetCurrentDirectory();
            if (System.IO.Path.GetExtension(name).Length == 0) name += ".xlsx";
            SaveAs(FullName);
        }
        /// <summary>.xlsx/.xls files are written by NPOI; any other name gets the plain XML listing (sheets, cells, names, shapes).</summary>
        public void SaveAs(object Filename = null) {
            if (app.OnBeforeSave(this)) return;
            string file = System.IO.Path.GetFullPath(Convert.ToString(Filename));
            string ext = System.IO.Path.GetExtension(file).ToLowerInvariant();
            if (ext == ".xlsx" || ext == ".xlsm" || ext == ".xls") using (var fs = File.Create(file)) wb.Write(fs);
            else XlListing.Write(this, file);
            path = System.IO.Path.GetDirectoryName(file); name = System.IO.Path.GetFileName(file);
            Saved = true;
            app.OnAfterSave(this);
        }
        internal void Changed() { Saved = false; Revision.Touch(); }
        /// <summary>Recalculates the formulas of one sheet (or of every sheet) and raises SheetCalculate for each sheet that holds any;
        /// a function NPOI does not know leaves its cell's last value, as Excel leaves #NAME?.</summary>
        internal void Recalculate(XlWorksheet only) {
            evaluator.ClearAllCachedResultValues();
            foreach (XlWorksheet s in sheets.items.ToList()) {
                if (only != null && s != only) continue;
                bool any = false;
                for (int r = s.sheet.FirstRowNum; r <= s.sheet.LastRowNum; r++) {
                    IRow row = s.sheet.GetRow(r);
                    if (row != null) foreach (ICell cell in row.Cells) if (cell.CellType == CellType.Formula) { any = true; try { evaluator.EvaluateFormulaCell(cell); } catch (NotImplementedException) { } }
                }
                Revision.Touch();
                if (any) app.OnCalculate(s);
            }
        }
    }

    public class XlSheets : Sheets {
        readonly XlWorkbook book;
        internal readonly List<XlWorksheet> items = new List<XlWorksheet>();
        internal XlSheets(XlWorkbook book) { this.book = book; }
        public int Count { get { return items.Count; } }
        public dynamic this[object Index] {
            get {
                if (Index is string) {
                    XlWorksheet s = items.FirstOrDefault(x => string.Equals(x.Name, (string)Index, StringComparison.OrdinalIgnoreCase));
                    if (s == null) throw new COMException("Subscript out of range");
                    return s;
                }
                return items[Convert.ToInt32(Index) - 1];
            }
        }
        /// <summary>A new sheet before the active one (or before/after the sheet given), made active.</summary>
        public dynamic Add(object Before = null, object After = null, object Count = null, object Type = null) {
            int n = 1;
            while (items.Any(s => s.Name == "Sheet" + n)) n++;
            ISheet sheet = book.wb.CreateSheet("Sheet" + n);
            int at = OfficeColor.IsGiven(Before) ? items.IndexOf((XlWorksheet)Before) : OfficeColor.IsGiven(After) ? items.IndexOf((XlWorksheet)After) + 1 : book.activeSheet;
            book.wb.SetSheetOrder(sheet.SheetName, at);
            var ws = new XlWorksheet(book, sheet);
            items.Insert(at, ws);
            book.activeSheet = at;
            book.Changed();
            book.app.OnSheetActivate(ws);
            return ws;
        }
        public IEnumerator GetEnumerator() { return items.ToList().GetEnumerator(); }
    }

    public class XlWorksheet : Worksheet {
        public event DocEvents_BeforeRightClickEventHandler BeforeRightClick;
        public event DocEvents_ChangeEventHandler Change;
        internal readonly XlWorkbook book;
        internal readonly ISheet sheet;
        internal readonly XlShapes shapes;
        internal XlRange activeCell;
        internal object selection;
        internal XlWorksheet(XlWorkbook book, ISheet sheet) {
            this.book = book; this.sheet = sheet;
            shapes = new XlShapes(this);
            activeCell = new XlRange(this, new[] { new XlArea(1, 1, 1, 1) });
            selection = activeCell;
        }
        public string Name { get { return sheet.SheetName; } set { book.wb.SetSheetName(book.wb.GetSheetIndex(sheet), value); book.Changed(); } }
        public dynamic Parent { get { return book; } }
        public int Index { get { return book.sheets.items.IndexOf(this) + 1; } }
        public XlSheetType Type { get { return XlSheetType.xlWorksheet; } }
        public Range Cells { get { return new XlRange(this, new[] { new XlArea(1, 1, XlArea.MaxRow, XlArea.MaxCol) }); } }
        /// <summary>From A1's corner of the used cells to the last row and column holding a value or format.</summary>
        public Range UsedRange {
            get {
                int r1 = int.MaxValue, c1 = int.MaxValue, r2 = 0, c2 = 0;
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++) {
                    IRow row = sheet.GetRow(r);
                    if (row == null || row.FirstCellNum < 0) continue;
                    r1 = Math.Min(r1, r + 1); r2 = Math.Max(r2, r + 1);
                    c1 = Math.Min(c1, row.FirstCellNum + 1); c2 = Math.Max(c2, row.LastCellNum);
                }
                return r2 == 0 ? new XlRange(this, new[] { new XlArea(1, 1, 1, 1) }) : new XlRange(this, new[] { new XlArea(r1, c1, r2, c2) });
            }
        }
        public WorksheetRange Range { get { return new XlSheetRange(this); } }
        public Shapes Shapes { get { return shapes; } }
        public ListObjects ListObjects { get { return new XlListObjects(this); } }
        public Range get_Range(object Cell1, object Cell2 = null) { return new XlSheetRange(this)[Cell1, Cell2]; }
        /// <summary>NPOI keeps no pivot tables that could be read back, so a sheet here has none.</summary>
        public dynamic PivotTables(object Index = null) {
            if (OfficeColor.IsGiven(Index)) throw new COMException("Unable to get the PivotTables property of the Worksheet class");
            return new XlPivotTables();
        }
        public void Activate() {
            int i = book.sheets.items.IndexOf(this);
            bool changed = book.activeSheet != i;
            book.activeSheet = i;
            book.Activate();
            if (changed) book.app.OnSheetActivate(this);
        }
        public void Calculate() { book.Recalculate(this); }
        internal void OnChange(XlRange target) { HostEvent.Raise(Change, "Change", target); }
        /// <summary>A right click in the host's sheet pane: BeforeRightClick with the selected cells; true when a handler cancelled.</summary>
        public bool RightClick() { var a = new object[] { selection as XlRange ?? activeCell, false }; HostEvent.Raise(BeforeRightClick, "BeforeRightClick", a); return (bool)a[1]; }
        public void Select(object Replace = null) { Activate(); }
        public XlShapes ShapeList { get { return shapes; } }
        public ISheet Model { get { return sheet; } }
        public object CurrentSelection { get { return selection; } }
    }

    public class XlSheetRange : WorksheetRange {
        readonly XlWorksheet sheet;
        internal XlSheetRange(XlWorksheet sheet) { this.sheet = sheet; }
        /// <summary>An address ("A1:B3", "A:A", a name) or the box spanned by two ranges or addresses.</summary>
        public Range this[object Cell1, object Cell2 = null] {
            get {
                XlRange a = Cell1 as XlRange ?? XlRef.ParseOn(sheet, Convert.ToString(Cell1));
                if (a == null) throw new COMException("Exception from HRESULT: 0x800A03EC");
                if (!OfficeColor.IsGiven(Cell2)) return a;
                XlRange b = Cell2 as XlRange ?? XlRef.ParseOn(sheet, Convert.ToString(Cell2));
                XlArea x = a.Bounds, y = b.Bounds;
                return new XlRange(sheet, new[] { new XlArea(Math.Min(x.R1, y.R1), Math.Min(x.C1, y.C1), Math.Max(x.R2, y.R2), Math.Max(x.C2, y.C2)) });
            }
        }
    }

    /// <summary>A rectangle of cells, 1-based and inclusive.</summary>
    public struct XlArea {
        public const int MaxRow = 1048576, MaxCol = 16384;
        public readonly int R1, C1, R2, C2;
        public XlArea(int r1, int c1, int r2, int c2) { R1 = r1; C1 = c1; R2 = r2; C2 = c2; }
        public int Rows { get { return R2 - R1 + 1; } }
        public int Cols { get { return C2 - C1 + 1; } }
        public string Address(bool rowAbs, bool colAbs, bool r1c1) {
            if (r1c1) return "R" + R1 + "C" + C1 + (R1 == R2 && C1 == C2 ? "" : ":R" + R2 + "C" + C2);
            string cr = colAbs ? "$" : "", rr = rowAbs ? "$" : "";
            if (R1 == 1 && R2 == MaxRow) return cr + XlRef.ColName(C1) + ":" + cr + XlRef.ColName(C2);
            if (C1 == 1 && C2 == MaxCol) return rr + R1 + ":" + rr + R2;
            string a = cr + XlRef.ColName(C1) + rr + R1;
            return R1 == R2 && C1 == C2 ? a : a + ":" + cr + XlRef.ColName(C2) + rr + R2;
        }
    }

    /// <summary>Cell references: "A1", "$A$1:$B$2", "A:C", "1:3", "Sheet1!A1", "'My sheet'!A1", "[Book1]Sheet1!A1", defined names, several areas separated by commas.</summary>
    public static class XlRef {
        public static string ColName(int c) { string s = ""; while (c > 0) { int m = (c - 1) % 26; s = (char)('A' + m) + s; c = (c - 1) / 26; } return s; }
        static int ColNum(string s) { int c = 0; foreach (char ch in s.ToUpperInvariant()) c = c * 26 + (ch - 'A' + 1); return c; }
        static readonly Regex cellRx = new Regex(@"^\$?([A-Za-z]{1,3})\$?(\d+)$"), colRx = new Regex(@"^\$?([A-Za-z]{1,3})$"), rowRx = new Regex(@"^\$?(\d+)$");
        static XlArea? Part(string a) {
            string[] ends = a.Split(':');
            if (ends.Length > 2) return null;
            Match m1 = cellRx.Match(ends[0]);
            if (m1.Success) {
                int r1 = int.Parse(m1.Groups[2].Value), c1 = ColNum(m1.Groups[1].Value);
                if (ends.Length == 1) return new XlArea(r1, c1, r1, c1);
                Match m2 = cellRx.Match(ends[1]);
                if (!m2.Success) return null;
                int r2 = int.Parse(m2.Groups[2].Value), c2 = ColNum(m2.Groups[1].Value);
                return new XlArea(Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
            }
            if (ends.Length == 2 && colRx.IsMatch(ends[0]) && colRx.IsMatch(ends[1])) {
                int c1 = ColNum(colRx.Match(ends[0]).Groups[1].Value), c2 = ColNum(colRx.Match(ends[1]).Groups[1].Value);
                return new XlArea(1, Math.Min(c1, c2), XlArea.MaxRow, Math.Max(c1, c2));
            }
            if (ends.Length == 2 && rowRx.IsMatch(ends[0]) && rowRx.IsMatch(ends[1])) {
                int r1 = int.Parse(rowRx.Match(ends[0]).Groups[1].Value), r2 = int.Parse(rowRx.Match(ends[1]).Groups[1].Value);
                return new XlArea(Math.Min(r1, r2), 1, Math.Max(r1, r2), XlArea.MaxCol);
            }
            return null;
        }
        public static XlRange Parse(ExcelApplication app, string text) {
            return app.activeBook == null ? null : ParseOn(app.activeBook.ActiveSheetModel, text);
        }
        public static XlRange ParseOn(XlWorksheet sheet, string text) {
            if (string.IsNullOrWhiteSpace(text)) return null;
            text = text.Trim();
            if (text.StartsWith("=")) text = text.Substring(1);
            XlWorksheet target = sheet;
            var areas = new List<XlArea>();
            foreach (string piece in text.Split(',')) {
                string p = piece.Trim();
                int bang = p.LastIndexOf('!');
                if (bang >= 0) {
                    string sn = p.Substring(0, bang).Trim('\'');
                    int rb = sn.IndexOf(']');
                    XlWorkbook book = sheet.book;
                    if (sn.StartsWith("[") && rb > 0) {
                        string bn = sn.Substring(1, rb - 1);
                        book = book.app.books.items.FirstOrDefault(b => string.Equals(b.Name, bn, StringComparison.OrdinalIgnoreCase)) ?? book;
                        sn = sn.Substring(rb + 1);
                    }
                    target = book.sheets.items.FirstOrDefault(s => string.Equals(s.Name, sn, StringComparison.OrdinalIgnoreCase));
                    if (target == null) return null;
                    p = p.Substring(bang + 1);
                }
                XlArea? a = Part(p);
                if (a == null) {
                    XlName n = sheet.book.names.Find(p);
                    if (n == null || areas.Count > 0) return null;
                    return (XlRange)n.RefersToRange;
                }
                areas.Add(a.Value);
            }
            return new XlRange(target, areas);
        }
    }

    public class XlRange : ListObjectRange, IEnumerable {
        internal enum Kind { Cells, Rows, Columns }
        internal readonly XlWorksheet sheet;
        internal readonly List<XlArea> areas;
        internal readonly Kind kind;
        internal XlRange(XlWorksheet sheet, IEnumerable<XlArea> areas, Kind kind = Kind.Cells) { this.sheet = sheet; this.areas = areas.ToList(); this.kind = kind; }
        XlArea A { get { return areas[0]; } }
        public IList<XlArea> AreaList { get { return areas; } }
        internal XlArea Bounds { get { return new XlArea(areas.Min(a => a.R1), areas.Min(a => a.C1), areas.Max(a => a.R2), areas.Max(a => a.C2)); } }
        IWorkbook Wb { get { return sheet.book.wb; } }

        IEnumerable<XlArea> CellAreas { get { foreach (XlArea a in areas) yield return Clip(a); } }
        /// <summary>Whole rows or columns stop at the last cell in use, so walking them stays finite.</summary>
        XlArea Clip(XlArea a) {
            int lastRow = Math.Max(sheet.sheet.LastRowNum + 1, 1), lastCol = 1;
            for (int r = sheet.sheet.FirstRowNum; r <= sheet.sheet.LastRowNum; r++) { IRow row = sheet.sheet.GetRow(r); if (row != null) lastCol = Math.Max(lastCol, row.LastCellNum); }
            return new XlArea(a.R1, a.C1, a.R2 == XlArea.MaxRow ? Math.Max(a.R1, Math.Min(a.R2, lastRow)) : a.R2, a.C2 == XlArea.MaxCol ? Math.Max(a.C1, Math.Min(a.C2, lastCol)) : a.C2);
        }
        IEnumerable<KeyValuePair<int, int>> AllCells {
            get { foreach (XlArea a in CellAreas) for (int r = a.R1; r <= a.R2; r++) for (int c = a.C1; c <= a.C2; c++) yield return new KeyValuePair<int, int>(r, c); }
        }
        internal ICell Cell(int r, int c, bool create) {
            IRow row = sheet.sheet.GetRow(r - 1) ?? (create ? sheet.sheet.CreateRow(r - 1) : null);
            if (row == null) return null;
            return row.GetCell(c - 1) ?? (create ? row.CreateCell(c - 1) : null);
        }
        XlRange One(int r, int c) { return new XlRange(sheet, new[] { new XlArea(r, c, r, c) }); }

        public dynamic this[object RowIndex = null, object ColumnIndex = null] {
            get {
                bool hasCol = OfficeColor.IsGiven(ColumnIndex);
                int i = Convert.ToInt32(RowIndex);
                if (!hasCol) {
                    if (kind == Kind.Rows) return new XlRange(sheet, new[] { new XlArea(A.R1 + i - 1, A.C1, A.R1 + i - 1, A.C2) });
                    if (kind == Kind.Columns) return new XlRange(sheet, new[] { new XlArea(A.R1, A.C1 + i - 1, A.R2, A.C1 + i - 1) });
                    return One(A.R1 + (i - 1) / A.Cols, A.C1 + (i - 1) % A.Cols);
                }
                int j = ColumnIndex is string ? XlRef.ParseOn(sheet, (string)ColumnIndex + "1").A.C1 : Convert.ToInt32(ColumnIndex);
                return One(A.R1 + i - 1, A.C1 + j - 1);
            }
        }
        public Range this[object RowAbsolute, object ColumnAbsolute, XlReferenceStyle ReferenceStyle, object External, object RelativeTo] { get { return this; } }
        public Microsoft.Office.Interop.Excel.Application Application { get { return sheet.book.app; } }
        public Worksheet Worksheet { get { return sheet; } }
        public dynamic Parent { get { return sheet; } }
        public int Row { get { return A.R1; } }
        public int Column { get { return A.C1; } }
        public int Count { get { return kind == Kind.Rows ? A.Rows : kind == Kind.Columns ? A.Cols : areas.Sum(a => a.Rows * a.Cols); } }
        public Range Cells { get { return new XlRange(sheet, areas); } }
        public Range Rows { get { return new XlRange(sheet, areas, Kind.Rows); } }
        public Range Columns { get { return new XlRange(sheet, areas, Kind.Columns); } }
        public Range EntireColumn { get { return new XlRange(sheet, areas.Select(a => new XlArea(1, a.C1, XlArea.MaxRow, a.C2))); } }
        public Range EntireRow { get { return new XlRange(sheet, areas.Select(a => new XlArea(a.R1, 1, a.R2, XlArea.MaxCol))); } }
        public Areas Areas { get { return new XlAreas(areas.Select(a => new XlRange(sheet, new[] { a }))); } }
        public RangeIndexer Offset { get { return new XlIndexer(this, true); } }
        public RangeIndexer Resize { get { return new XlIndexer(this, false); } }
        public Range get_Offset(object RowOffset = null, object ColumnOffset = null) {
            int dr = OfficeColor.IsGiven(RowOffset) ? Convert.ToInt32(RowOffset) : 0, dc = OfficeColor.IsGiven(ColumnOffset) ? Convert.ToInt32(ColumnOffset) : 0;
            if (areas.Any(a => a.R1 + dr < 1 || a.C1 + dc < 1)) throw new COMException("Exception from HRESULT: 0x800A03EC");
            return new XlRange(sheet, areas.Select(a => new XlArea(a.R1 + dr, a.C1 + dc, a.R2 + dr, a.C2 + dc)));
        }
        public Range get_Resize(object RowSize = null, object ColumnSize = null) {
            int rows = OfficeColor.IsGiven(RowSize) ? Convert.ToInt32(RowSize) : A.Rows, cols = OfficeColor.IsGiven(ColumnSize) ? Convert.ToInt32(ColumnSize) : A.Cols;
            if (rows < 1 || cols < 1) throw new COMException("Exception from HRESULT: 0x800A03EC");
            return new XlRange(sheet, new[] { new XlArea(A.R1, A.C1, A.R1 + rows - 1, A.C1 + cols - 1) });
        }

        // ---- values ----
        internal object Read(int r, int c, bool dates) {
            ICell cell = Cell(r, c, false);
            if (cell == null) return null;
            CellType t = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (t) {
                case CellType.Numeric:
                    if (dates && DateUtil.IsCellDateFormatted(cell)) return cell.DateCellValue;
                    return cell.NumericCellValue;
                case CellType.String: return cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.Error: return -2146828288 + cell.ErrorCellValue;
            }
            return null;
        }
        internal void Write(int r, int c, object v) {
            if (v is XlRange) v = ((XlRange)v).Read(((XlRange)v).A.R1, ((XlRange)v).A.C1, true);
            ICell cell = Cell(r, c, true);
            string s = v as string;
            if (v == null || (s != null && s.Length == 0)) cell.SetBlank();
            else if (s != null && s.StartsWith("=") && s.Length > 1) { cell.SetCellFormula(s.Substring(1)); sheet.book.evaluator.EvaluateFormulaCell(cell); }
            else if (s != null) {
                double d;
                if (cell.CellStyle.DataFormat != 0x31 && double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out d)) cell.SetCellValue(d);
                else cell.SetCellValue(s);
            } else if (v is bool) cell.SetCellValue((bool)v);
            else if (v is DateTime) { cell.SetCellValue((DateTime)v); if (!DateUtil.IsCellDateFormatted(cell)) SetFormat(cell, "m/d/yyyy"); }
            else if (v is IConvertible) cell.SetCellValue(Convert.ToDouble(v, CultureInfo.InvariantCulture));
            else cell.SetCellValue(Convert.ToString(v));
            sheet.book.Changed();
        }
        object ReadAll(Func<int, int, object> read) {
            XlArea a = Clip(A);
            if (a.Rows == 1 && a.Cols == 1) return read(a.R1, a.C1);
            Array arr = Array.CreateInstance(typeof(object), new[] { a.Rows, a.Cols }, new[] { 1, 1 });
            for (int r = 0; r < a.Rows; r++) for (int c = 0; c < a.Cols; c++) arr.SetValue(read(a.R1 + r, a.C1 + c), r + 1, c + 1);
            return arr;
        }
        void WriteAll(object v, Action<int, int, object> write) {
            var arr = v as Array;
            if (arr != null && arr.Rank == 2) {
                int r0 = arr.GetLowerBound(0), c0 = arr.GetLowerBound(1);
                for (int r = 0; r < A.Rows && r + r0 <= arr.GetUpperBound(0); r++)
                    for (int c = 0; c < A.Cols && c + c0 <= arr.GetUpperBound(1); c++) write(A.R1 + r, A.C1 + c, arr.GetValue(r + r0, c + c0));
            } else if (arr != null && !(v is string)) {
                int c0 = arr.GetLowerBound(0);
                for (int r = A.R1; r <= A.R2; r++) for (int c = 0; c < A.Cols && c + c0 <= arr.GetUpperBound(0); c++) write(r, A.C1 + c, arr.GetValue(c + c0));
            } else foreach (var rc in AllCells) write(rc.Key, rc.Value, v);
        }
        void Set(object v) { WriteAll(v, Write); sheet.book.app.OnChange(this); }
        public dynamic Value { get { return ReadAll((r, c) => Read(r, c, true)); } set { Set((object)value); } }
        public dynamic Value2 { get { return ReadAll((r, c) => Read(r, c, false)); } set { Set((object)value); } }
        public dynamic get_Value(object RangeValueDataType = null) { return Value; }
        public void set_Value(object RangeValueDataType = null, object value = null) { Value = value; }
        string FormulaOf(int r, int c) {
            ICell cell = Cell(r, c, false);
            if (cell == null) return "";
            if (cell.CellType == CellType.Formula) return "=" + cell.CellFormula;
            object v = Read(r, c, false);
            return v is double ? ((double)v).ToString(CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
        }
        public dynamic Formula { get { return ReadAll(FormulaOf); } set { Set((object)value); } }
        public dynamic HasFormula {
            get { var f = AllCells.Select(rc => Cell(rc.Key, rc.Value, false)).Select(x => x != null && x.CellType == CellType.Formula).Distinct().ToList(); return f.Count == 1 ? (object)f[0] : null; }
        }
        public dynamic Text {
            get {
                ICell cell = Cell(A.R1, A.C1, false);
                return cell == null ? "" : new DataFormatter(CultureInfo.CurrentCulture).FormatCellValue(cell, sheet.book.evaluator);
            }
        }
        void SetFormat(ICell cell, string format) { Restyle(cell, s => s.DataFormat = Wb.CreateDataFormat().GetFormat(format)); }
        public dynamic NumberFormat {
            get {
                var f = AllCells.Select(rc => Cell(rc.Key, rc.Value, false)).Select(x => x == null ? "General" : x.CellStyle.GetDataFormatString()).Distinct().ToList();
                return f.Count == 1 ? f[0] : null;
            }
            set { foreach (var rc in AllCells) SetFormat(Cell(rc.Key, rc.Value, true), Convert.ToString(value)); sheet.book.Changed(); }
        }
        public dynamic PrefixCharacter { get { ICell c = Cell(A.R1, A.C1, false); return c != null && c.CellStyle.IsQuotePrefixed ? "'" : ""; } }
        string Key(int r, int c) { return sheet.Name + "!" + r + ":" + c; }
        public dynamic ReadingOrder {
            get { int v; return sheet.book.readingOrder.TryGetValue(Key(A.R1, A.C1), out v) ? v : -5002; }
            set { foreach (var rc in AllCells) sheet.book.readingOrder[Key(rc.Key, rc.Value)] = Convert.ToInt32(value); sheet.book.Changed(); }
        }
        public dynamic HorizontalAlignment {
            get { ICell c = Cell(A.R1, A.C1, false); return c == null ? 1 : AlignOf(c.CellStyle.Alignment); }
            set {
                int v = Convert.ToInt32(value);
                NPOI.SS.UserModel.HorizontalAlignment h = v == -4108 ? NPOI.SS.UserModel.HorizontalAlignment.Center : v == -4131 ? NPOI.SS.UserModel.HorizontalAlignment.Left
                    : v == -4152 ? NPOI.SS.UserModel.HorizontalAlignment.Right : NPOI.SS.UserModel.HorizontalAlignment.General;
                foreach (var rc in AllCells) Restyle(Cell(rc.Key, rc.Value, true), s => s.Alignment = h);
                sheet.book.Changed();
            }
        }
        static int AlignOf(NPOI.SS.UserModel.HorizontalAlignment h) {
            return h == NPOI.SS.UserModel.HorizontalAlignment.Center ? -4108 : h == NPOI.SS.UserModel.HorizontalAlignment.Left ? -4131 : h == NPOI.SS.UserModel.HorizontalAlignment.Right ? -4152 : 1;
        }
        public dynamic ColumnWidth {
            get { return sheet.sheet.GetColumnWidth(A.C1 - 1) / 256.0; }
            set { for (int c = A.C1; c <= Math.Min(A.C2, XlArea.MaxCol); c++) sheet.sheet.SetColumnWidth(c - 1, (int)(Convert.ToDouble(value) * 256)); sheet.book.Changed(); }
        }
        bool WholeColumns { get { return areas.All(a => a.R1 == 1 && a.R2 == XlArea.MaxRow); } }
        bool WholeRows { get { return areas.All(a => a.C1 == 1 && a.C2 == XlArea.MaxCol); } }
        public dynamic Hidden {
            get { return WholeColumns ? sheet.sheet.IsColumnHidden(A.C1 - 1) : WholeRows ? (Cell(A.R1, 1, false)?.Row.ZeroHeight ?? false) : false; }
            set {
                bool h = Convert.ToBoolean(value);
                if (WholeColumns) { foreach (XlArea a in areas) for (int c = a.C1; c <= a.C2; c++) sheet.sheet.SetColumnHidden(c - 1, h); }
                else if (WholeRows) { foreach (XlArea a in areas) for (int r = a.R1; r <= Math.Min(a.R2, sheet.sheet.LastRowNum + 1); r++) (sheet.sheet.GetRow(r - 1) ?? sheet.sheet.CreateRow(r - 1)).ZeroHeight = h; }
                else throw new COMException("Unable to set the Hidden property of the Range class");
                sheet.book.Changed();
            }
        }
        public dynamic ShowDetail {
            get { return true; }
            set {
                bool show = Convert.ToBoolean(value);
                if (WholeRows) sheet.sheet.SetRowGroupCollapsed(A.R1 - 1, !show);
                else if (WholeColumns) sheet.sheet.SetColumnGroupCollapsed(A.C1 - 1, !show);
                else throw new COMException("Unable to set the ShowDetail property of the Range class");
                sheet.book.Changed();
            }
        }
        // ---- geometry in points: columns of n characters are 7n+5 pixels wide, rows use their height ----
        double ColPoints(int c) { return sheet.sheet.IsColumnHidden(c - 1) ? 0 : (sheet.sheet.GetColumnWidth(c - 1) / 256.0 * 7 + 5) * 0.75; }
        double RowPoints(int r) { IRow row = sheet.sheet.GetRow(r - 1); return row == null ? sheet.sheet.DefaultRowHeightInPoints : row.ZeroHeight ? 0 : row.HeightInPoints; }
        public dynamic Left { get { double x = 0; for (int c = 1; c < A.C1; c++) x += ColPoints(c); return x; } }
        public dynamic Top { get { double y = 0; for (int r = 1; r < A.R1; r++) y += RowPoints(r); return y; } }
        public dynamic Width { get { double w = 0; for (int c = A.C1; c <= Clip(A).C2; c++) w += ColPoints(c); return w; } }
        public dynamic Height { get { double h = 0; for (int r = A.R1; r <= Clip(A).R2; r++) h += RowPoints(r); return h; } }

        // ---- formats ----
        internal void Restyle(ICell cell, Action<ICellStyle> change) {
            ICellStyle s = Wb.CreateCellStyle();
            s.CloneStyleFrom(cell.CellStyle);
            change(s);
            cell.CellStyle = s;
        }
        internal IColor NewColor(int bgr) {
            Color c = OfficeColor.ToColor(bgr);
            if (Wb is XSSFWorkbook) return new XSSFColor(new[] { c.R, c.G, c.B });
            return ((HSSFWorkbook)Wb).GetCustomPalette().FindSimilarColor(c.R, c.G, c.B);
        }
        internal static int ColorOf(IColor color) {
            var x = color as XSSFColor;
            if (x != null && x.RGB != null) return x.RGB[0] | (x.RGB[1] << 8) | (x.RGB[2] << 16);
            var h = color as NPOI.HSSF.Util.HSSFColor;
            if (h != null) { byte[] t = h.GetTriplet(); return t[0] | (t[1] << 8) | (t[2] << 16); }
            return 0xFFFFFF;
        }
        internal int FillOf(int r, int c) {
            ICell cell = Cell(r, c, false);
            if (cell == null || cell.CellStyle.FillPattern == FillPattern.NoFill) return 0xFFFFFF;
            return ColorOf(cell.CellStyle.FillForegroundColorColor);
        }
        internal void SetFill(int bgr) {
            foreach (var rc in AllCells) Restyle(Cell(rc.Key, rc.Value, true), s => {
                s.FillPattern = FillPattern.SolidForeground;
                if (s is XSSFCellStyle) ((XSSFCellStyle)s).SetFillForegroundColor((XSSFColor)NewColor(bgr));
                else s.FillForegroundColor = ((NPOI.HSSF.Util.HSSFColor)NewColor(bgr)).Indexed;
            });
            sheet.book.Changed();
        }
        public Interior Interior { get { return new XlInterior(() => FillOf(A.R1, A.C1), SetFill); } }
        public XlFont Font { get { return new XlCellFont(this); } }
        public Borders Borders { get { return new XlBorders(this); } }
        public DisplayFormat DisplayFormat { get { return new XlDisplayFormat(this); } }
        public FormatConditions FormatConditions { get { return new XlFormatConditions(this); } }
        internal IEnumerable<ICell> CellsForWrite { get { return AllCells.Select(rc => Cell(rc.Key, rc.Value, true)).ToList(); } }
        internal IWorkbook Workbook { get { return Wb; } }

        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null) {
            bool ra = !OfficeColor.IsGiven(RowAbsolute) || Convert.ToBoolean(RowAbsolute), ca = !OfficeColor.IsGiven(ColumnAbsolute) || Convert.ToBoolean(ColumnAbsolute);
            string s = string.Join(",", areas.Select(a => a.Address(ra, ca, ReferenceStyle == XlReferenceStyle.xlR1C1)));
            if (OfficeColor.IsGiven(External) && Convert.ToBoolean(External)) {
                string prefix = "[" + sheet.book.Name + "]" + sheet.Name;
                s = (prefix.IndexOfAny(" -+()&;,".ToCharArray()) >= 0 ? "'" + prefix + "'" : prefix) + "!" + s;
            }
            return s;
        }
        public string get_AddressLocal(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null) {
            return get_Address(RowAbsolute, ColumnAbsolute, ReferenceStyle, External, RelativeTo);
        }
        /// <summary>The next cell (after After, in SearchOrder and SearchDirection, wrapping) whose value or formula matches What, whole or in part.</summary>
        public Range Find(object What, object After = null, object LookIn = null, object LookAt = null, object SearchOrder = null,
            XlSearchDirection SearchDirection = XlSearchDirection.xlNext, object MatchCase = null, object MatchByte = null, object SearchFormat = null) {
            string what = Convert.ToString(What);
            bool whole = OfficeColor.IsGiven(LookAt) && Convert.ToInt32(LookAt) == (int)XlLookAt.xlWhole;
            bool formulas = OfficeColor.IsGiven(LookIn) && Convert.ToInt32(LookIn) == (int)XlFindLookIn.xlFormulas;
            bool byCols = OfficeColor.IsGiven(SearchOrder) && Convert.ToInt32(SearchOrder) == (int)XlSearchOrder.xlByColumns;
            StringComparison cmp = OfficeColor.IsGiven(MatchCase) && Convert.ToBoolean(MatchCase) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            XlArea a = Clip(A);
            var order = new List<KeyValuePair<int, int>>();
            if (byCols) { for (int c = a.C1; c <= a.C2; c++) for (int r = a.R1; r <= a.R2; r++) order.Add(new KeyValuePair<int, int>(r, c)); }
            else for (int r = a.R1; r <= a.R2; r++) for (int c = a.C1; c <= a.C2; c++) order.Add(new KeyValuePair<int, int>(r, c));
            if (SearchDirection == XlSearchDirection.xlPrevious) order.Reverse();
            int start = 0;
            var after = After as XlRange;
            if (after != null) start = order.FindIndex(rc => rc.Key == after.A.R1 && rc.Value == after.A.C1) + 1;
            else if (SearchDirection == XlSearchDirection.xlNext && order.Count > 0) { order.Add(order[0]); order.RemoveAt(0); }
            for (int k = 0; k < order.Count; k++) {
                var rc = order[(start + k) % order.Count];
                string text = formulas ? FormulaOf(rc.Key, rc.Value) : Convert.ToString(Read(rc.Key, rc.Value, false), CultureInfo.CurrentCulture);
                if (string.IsNullOrEmpty(text) && what != "") continue;
                if (what == "*" ? text.Length > 0 : whole ? string.Equals(text, what, cmp) : text.IndexOf(what, cmp) >= 0) return One(rc.Key, rc.Value);
            }
            return null;
        }
        public dynamic AutoFit() {
            for (int c = A.C1; c <= Clip(A).C2; c++) {
                int chars = 8;
                for (int r = sheet.sheet.FirstRowNum; r <= sheet.sheet.LastRowNum; r++) { string t = Convert.ToString(Read(r + 1, c, true)); if (t != null) chars = Math.Max(chars, t.Length + 1); }
                sheet.sheet.SetColumnWidth(c - 1, Math.Min(255, chars) * 256);
            }
            sheet.book.Changed();
            return true;
        }
        public dynamic Select() {
            sheet.Activate();
            bool changed = !Equals(sheet.selection);
            sheet.selection = this;
            sheet.activeCell = One(A.R1, A.C1);
            Revision.Touch();
            if (changed) sheet.book.app.OnSelectionChange(this);
            return true;
        }
        /// <summary>The range as a defined name refers to it: Sheet1!$A$1:$B$2, quoted when the sheet name needs it.</summary>
        internal string FormulaRef() {
            string sn = sheet.Name.IndexOfAny(" -+()&;,'".ToCharArray()) >= 0 ? "'" + sheet.Name.Replace("'", "''") + "'" : sheet.Name;
            return string.Join(",", areas.Select(a => sn + "!" + a.Address(true, true, false)));
        }
        public IEnumerator GetEnumerator() {
            if (kind == Kind.Rows) return Enumerable.Range(A.R1, Clip(A).Rows).Select(r => new XlRange(sheet, new[] { new XlArea(r, A.C1, r, A.C2) })).GetEnumerator();
            if (kind == Kind.Columns) return Enumerable.Range(A.C1, Clip(A).Cols).Select(c => new XlRange(sheet, new[] { new XlArea(A.R1, c, A.R2, c) })).GetEnumerator();
            return AllCells.Select(rc => One(rc.Key, rc.Value)).ToList().GetEnumerator();
        }
        public override bool Equals(object obj) { var o = obj as XlRange; return o != null && o.sheet == sheet && o.areas.SequenceEqual(areas); }
        public override int GetHashCode() { return A.R1 * 31 + A.C1; }
    }

    public class XlIndexer : RangeIndexer {
        readonly XlRange range; readonly bool offset;
        internal XlIndexer(XlRange range, bool offset) { this.range = range; this.offset = offset; }
        public Range this[object Row = null, object Column = null] { get { return offset ? range.get_Offset(Row, Column) : range.get_Resize(Row, Column); } }
    }

    public class XlAreas : Areas {
        readonly List<XlRange> items;
        internal XlAreas(IEnumerable<XlRange> items) { this.items = items.ToList(); }
        public int Count { get { return items.Count; } }
        public Range this[int Index] { get { return items[Index - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class XlInterior : Interior {
        readonly Func<int> get; readonly Action<int> set;
        internal XlInterior(Func<int> get, Action<int> set) { this.get = get; this.set = set; }
        public dynamic Color { get { return (double)get(); } set { set(Convert.ToInt32(value)); } }
    }

    public class XlCellFont : XlFont {
        readonly XlRange range;
        internal XlCellFont(XlRange range) { this.range = range; }
        IFont First { get { ICell c = range.Cell(range.Row, range.Column, false); return range.Workbook.GetFontAt(c == null ? (short)0 : c.CellStyle.FontIndex); } }
        void Change(Action<IFont> change) {
            foreach (ICell cell in range.CellsForWrite) {
                IFont f = range.Workbook.CreateFont();
                IFont old = range.Workbook.GetFontAt(cell.CellStyle.FontIndex);
                f.FontName = old.FontName; f.FontHeightInPoints = old.FontHeightInPoints; f.IsBold = old.IsBold; f.IsItalic = old.IsItalic; f.Color = old.Color;
                change(f);
                range.Restyle(cell, s => s.SetFont(f));
            }
            range.sheet.book.Changed();
        }
        public dynamic Name { get { return First.FontName; } set { Change(f => f.FontName = Convert.ToString(value)); } }
        public dynamic Size { get { return First.FontHeightInPoints; } set { Change(f => f.FontHeightInPoints = Convert.ToDouble(value)); } }
    }

    public class XlBorders : Borders {
        readonly XlRange range;
        int color;
        internal XlBorders(XlRange range) { this.range = range; }
        public dynamic Color {
            get { ICell c = range.Cell(range.Row, range.Column, false); var s = c?.CellStyle as XSSFCellStyle; return s == null || s.GetBorderColor(NPOI.XSSF.UserModel.Extensions.BorderSide.TOP) == null ? 0.0 : (double)XlRange.ColorOf(s.GetBorderColor(NPOI.XSSF.UserModel.Extensions.BorderSide.TOP)); }
            set {
                color = Convert.ToInt32(value);
                foreach (ICell cell in range.CellsForWrite) range.Restyle(cell, s => {
                    var x = s as XSSFCellStyle;
                    if (x != null) { var c = (XSSFColor)range.NewColor(color); x.SetTopBorderColor(c); x.SetBottomBorderColor(c); x.SetLeftBorderColor(c); x.SetRightBorderColor(c); }
                    else { short i = ((NPOI.HSSF.Util.HSSFColor)range.NewColor(color)).Indexed; s.TopBorderColor = i; s.BottomBorderColor = i; s.LeftBorderColor = i; s.RightBorderColor = i; }
                });
                range.sheet.book.Changed();
            }
        }
        /// <summary>xlHairline 1, xlThin 2, xlMedium -4138, xlThick 4.</summary>
        public dynamic Weight {
            get { ICell c = range.Cell(range.Row, range.Column, false); NPOI.SS.UserModel.BorderStyle b = c == null ? NPOI.SS.UserModel.BorderStyle.None : c.CellStyle.BorderTop; return b == NPOI.SS.UserModel.BorderStyle.Hair ? 1 : b == NPOI.SS.UserModel.BorderStyle.Medium ? -4138 : b == NPOI.SS.UserModel.BorderStyle.Thick ? 4 : 2; }
            set {
                int w = Convert.ToInt32(value);
                NPOI.SS.UserModel.BorderStyle b = w == 1 ? NPOI.SS.UserModel.BorderStyle.Hair : w == -4138 ? NPOI.SS.UserModel.BorderStyle.Medium : w == 4 ? NPOI.SS.UserModel.BorderStyle.Thick : NPOI.SS.UserModel.BorderStyle.Thin;
                foreach (ICell cell in range.CellsForWrite) range.Restyle(cell, s => { s.BorderTop = b; s.BorderBottom = b; s.BorderLeft = b; s.BorderRight = b; });
                range.sheet.book.Changed();
            }
        }
    }

    /// <summary>What the cell shows: the fill of the first cell-value condition that holds for its value, else its own fill.</summary>
    public class XlDisplayFormat : DisplayFormat {
        readonly XlRange range;
        internal XlDisplayFormat(XlRange range) { this.range = range; }
        public Interior Interior { get { return new XlInterior(Shown, c => { throw new COMException("The display format cannot be set."); }); } }
        int Shown() {
            object v = range.Read(range.Row, range.Column, false);
            foreach (XlFormatCondition fc in new XlFormatConditions(range).Items)
                if (v is double && fc.Holds((double)v)) return fc.FillColor;
            return range.FillOf(range.Row, range.Column);
        }
    }

    public class XlFormatCondition : FormatCondition {
        readonly XlRange range;
        readonly IConditionalFormattingRule rule;
        internal XlFormatCondition(XlRange range, IConditionalFormattingRule rule) { this.range = range; this.rule = rule; }
        public int Type { get { return rule.ConditionType == ConditionType.CellValueIs ? (int)XlFormatConditionType.xlCellValue : (int)XlFormatConditionType.xlExpression; } }
        public int Operator { get { return (int)rule.ComparisonOperation; } }
        public string Formula1 { get { return "=" + rule.Formula1; } }
        public string Formula2 { get { return rule.Formula2 == null ? null : "=" + rule.Formula2; } }
        internal int FillColor { get { return rule.PatternFormatting == null ? 0xFFFFFF : XlRange.ColorOf(rule.PatternFormatting.FillBackgroundColorColor); } }
        public Interior Interior {
            get {
                return new XlInterior(() => FillColor, c => {
                    IPatternFormatting p = rule.PatternFormatting ?? rule.CreatePatternFormatting();
                    p.FillBackgroundColorColor = range.NewColor(c);
                    range.sheet.book.Changed();
                });
            }
        }
        static double Num(string f) { double d; return double.TryParse((f ?? "").TrimStart('='), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : double.NaN; }
        internal bool Holds(double v) {
            if (rule.ConditionType != ConditionType.CellValueIs) return false;
            double a = Num(rule.Formula1), b = Num(rule.Formula2);
            switch (rule.ComparisonOperation) {
                case ComparisonOperator.Between: return v >= Math.Min(a, b) && v <= Math.Max(a, b);
                case ComparisonOperator.NotBetween: return !(v >= Math.Min(a, b) && v <= Math.Max(a, b));
                case ComparisonOperator.Equal: return v == a;
                case ComparisonOperator.NotEqual: return v != a;
                case ComparisonOperator.GreaterThan: return v > a;
                case ComparisonOperator.LessThan: return v < a;
                case ComparisonOperator.GreaterThanOrEqual: return v >= a;
                case ComparisonOperator.LessThanOrEqual: return v <= a;
            }
            return false;
        }
    }

    /// <summary>The conditional formats of the sheet whose ranges meet this range.</summary>
    public class XlFormatConditions : FormatConditions {
        readonly XlRange range;
        internal XlFormatConditions(XlRange range) { this.range = range; }
        ISheetConditionalFormatting Cf { get { return range.sheet.sheet.SheetConditionalFormatting; } }
        bool Meets(IConditionalFormatting f) {
            return f.GetFormattingRanges().Any(r => range.areas.Any(a => r.FirstRow < a.R2 && r.LastRow >= a.R1 - 1 && r.FirstColumn < a.C2 && r.LastColumn >= a.C1 - 1));
        }
        IEnumerable<int> Indexes { get { for (int i = 0; i < Cf.NumConditionalFormattings; i++) if (Meets(Cf.GetConditionalFormattingAt(i))) yield return i; } }
        internal List<XlFormatCondition> Items {
            get {
                var list = new List<XlFormatCondition>();
                foreach (int i in Indexes) { IConditionalFormatting f = Cf.GetConditionalFormattingAt(i); for (int k = 0; k < f.NumberOfRules; k++) list.Add(new XlFormatCondition(range, f.GetRule(k))); }
                return list;
            }
        }
        public int Count { get { return Items.Count; } }
        public dynamic this[object Index] { get { return Items[Convert.ToInt32(Index) - 1]; } }
        public dynamic Add(XlFormatConditionType Type, object Operator = null, object Formula1 = null, object Formula2 = null,
            object String = null, object TextOperator = null, object DateOperator = null, object ScopeType = null) {
            string f1 = Convert.ToString(Formula1).TrimStart('='), f2 = OfficeColor.IsGiven(Formula2) ? Convert.ToString(Formula2).TrimStart('=') : null;
            IConditionalFormattingRule rule = Type == XlFormatConditionType.xlCellValue
                ? Cf.CreateConditionalFormattingRule((ComparisonOperator)Convert.ToInt32(Operator), f1, f2)
                : Cf.CreateConditionalFormattingRule(f1);
            Cf.AddConditionalFormatting(range.areas.Select(a => new CellRangeAddress(a.R1 - 1, Math.Min(a.R2, XlArea.MaxRow) - 1, a.C1 - 1, a.C2 - 1)).ToArray(), rule);
            range.sheet.book.Changed();
            return Items.Last();
        }
        public void Delete() { foreach (int i in Indexes.Reverse().ToList()) Cf.RemoveConditionalFormatting(i); range.sheet.book.Changed(); }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class XlName : IXlName {
        readonly XlWorkbook book;
        internal readonly IName name;
        bool visible = true;
        internal XlName(XlWorkbook book, IName name) { this.book = book; this.name = name; }
        public string Name { get { return name.NameName; } set { name.NameName = value; book.Changed(); } }
        public int Index { get { return book.names.All.IndexOf(name) + 1; } }
        public dynamic Parent { get { return book; } }
        public bool Visible { get { return visible; } set { visible = value; } }
        public string Comment { get { return name.Comment ?? ""; } set { name.Comment = value; book.Changed(); } }
        public dynamic RefersTo {
            get { return "=" + name.RefersToFormula; }
            set { name.RefersToFormula = value is XlRange ? ((XlRange)value).FormulaRef() : Convert.ToString(value).TrimStart('='); book.Changed(); }
        }
        public dynamic RefersToLocal { get { return RefersTo; } }
        public Range RefersToRange {
            get {
                XlRange r = XlRef.ParseOn(book.ActiveSheetModel, name.RefersToFormula);
                if (r == null) throw new COMException("Exception from HRESULT: 0x800A03EC");
                return r;
            }
        }
        public string Value { get { return RefersTo; } set { RefersTo = value; } }
        public void Delete() { book.wb.RemoveName(name); book.Changed(); }
    }

    public class XlNames : Names {
        readonly XlWorkbook book;
        internal XlNames(XlWorkbook book) { this.book = book; }
        internal List<IName> All { get { return book.wb.GetAllNames().Where(n => !n.IsDeleted).ToList(); } }
        public int Count { get { return All.Count; } }
        internal XlName Find(string name) { IName n = All.FirstOrDefault(x => string.Equals(x.NameName, name, StringComparison.OrdinalIgnoreCase)); return n == null ? null : new XlName(book, n); }
        public IXlName Item(object Index = null, object IndexLocal = null, object RefersTo = null) {
            object key = OfficeColor.IsGiven(Index) ? Index : IndexLocal;
            if (key is string) { XlName n = Find((string)key); if (n == null) throw new COMException("Exception from HRESULT: 0x800A03EC"); return n; }
            if (OfficeColor.IsGiven(key)) return new XlName(book, All[Convert.ToInt32(key) - 1]);
            IName byRef = All.FirstOrDefault(n => "=" + n.RefersToFormula == Convert.ToString(RefersTo));
            if (byRef == null) throw new COMException("Exception from HRESULT: 0x800A03EC");
            return new XlName(book, byRef);
        }
        public IXlName Add(object Name = null, object RefersTo = null, object Visible = null, object MacroType = null, object ShortcutKey = null,
            object Category = null, object NameLocal = null, object RefersToLocal = null, object CategoryLocal = null, object RefersToR1C1 = null, object RefersToR1C1Local = null) {
            string n = Convert.ToString(OfficeColor.IsGiven(Name) ? Name : NameLocal);
            object target = OfficeColor.IsGiven(RefersTo) ? RefersTo : RefersToLocal;
            IName existing = book.wb.GetName(n);
            IName name = existing ?? book.wb.CreateName();
            if (existing == null)
                try { name.NameName = n; } catch (ArgumentException e) { book.wb.RemoveName(name); throw new COMException("The syntax of this name isn't correct. " + e.Message); }
            var result = new XlName(book, name);
            result.RefersTo = target;
            if (OfficeColor.IsGiven(Visible)) result.Visible = Convert.ToBoolean(Visible);
            return result;
        }
        public IEnumerator GetEnumerator() { return All.Select(n => new XlName(book, n)).ToList().GetEnumerator(); }
    }

    public class XlListObject : ListObject {
        readonly XlWorksheet sheet; readonly XSSFTable table;
        internal XlListObject(XlWorksheet sheet, XSSFTable table) { this.sheet = sheet; this.table = table; }
        public string Name { get { return table.Name; } }
        XlArea Area { get { return new XlArea(table.StartCellReference.Row + 1, table.StartCellReference.Col + 1, table.EndCellReference.Row + 1, table.EndCellReference.Col + 1); } }
        public ListObjectRange Range { get { return new XlRange(sheet, new[] { Area }); } }
        public Range DataBodyRange { get { XlArea a = Area; return a.Rows < 2 ? null : new XlRange(sheet, new[] { new XlArea(a.R1 + 1, a.C1, a.R2, a.C2) }); } }
    }
    public class XlListObjects : ListObjects {
        readonly List<XlListObject> items;
        internal XlListObjects(XlWorksheet sheet) {
            var x = sheet.sheet as XSSFSheet;
            items = x == null ? new List<XlListObject>() : x.GetTables().Select(t => new XlListObject(sheet, t)).ToList();
        }
        public int Count { get { return items.Count; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
    public class XlPivotTables : PivotTables {
        public int Count { get { return 0; } }
        public IEnumerator GetEnumerator() { return new object[0].GetEnumerator(); }
    }

    public class XlWindows : Windows {
        readonly XlWindow window;
        internal XlWindows(XlWindow window) { this.window = window; }
        public int Count { get { return 1; } }
        public Window this[object Index] { get { return window; } }
        public IEnumerator GetEnumerator() { return new[] { window }.GetEnumerator(); }
    }

    public class XlWindow : Window {
        readonly XlWorkbook book;
        internal XlWindow(XlWorkbook book) { this.book = book; }
        public dynamic Caption { get; set; }
        public bool DisplayWorkbookTabs { get; set; } = true;
        /// <summary>Freezes the panes at SplitRow/SplitColumn of the active sheet.</summary>
        public bool FreezePanes {
            get { return book.ActiveSheetModel.sheet.PaneInformation?.IsFreezePane() ?? false; }
            set { if (value) book.ActiveSheetModel.sheet.CreateFreezePane(SplitColumn, SplitRow); else book.ActiveSheetModel.sheet.CreateFreezePane(0, 0); book.Changed(); }
        }
        public int SplitRow { get; set; }
        public int SplitColumn { get; set; }
        public dynamic Zoom { get; set; } = 100.0;
        public double Width { get { return book.app.Width; } }
        public double Height { get { return book.app.Height; } }
        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;
        public dynamic Selection { get { return book.ActiveSheetModel.selection; } }
        public int Hwnd { get { return book.app.WindowHandle.ToInt32(); } }
        public int PointsToScreenPixelsX(int Points) { return book.app.PointsToScreen == null ? Points * 96 / 72 : book.app.PointsToScreen(Points, 0).X; }
        public int PointsToScreenPixelsY(int Points) { return book.app.PointsToScreen == null ? Points * 96 / 72 : book.app.PointsToScreen(0, Points).Y; }
        public dynamic Activate() { book.Activate(); return true; }
    }

    // ---- drawing shapes on a sheet ----

    public class XlOnOff : Microsoft.Office.Interop.Excel.ShadowFormat, Microsoft.Office.Interop.Excel.ThreeDFormat {
        MsoTriState visible = MsoTriState.msoFalse;
        public MsoTriState Visible { get { return visible; } set { visible = value; Revision.Touch(); } }
    }
    public class XlTextFrame : Microsoft.Office.Interop.Excel.TextFrame {
        public float MarginLeft { get; set; } = 7.2f;
        public float MarginRight { get; set; } = 7.2f;
        public float MarginTop { get; set; } = 3.6f;
        public float MarginBottom { get; set; } = 3.6f;
    }

    public class XlShapeModel : XlShape {
        internal readonly XlWorksheet sheet;
        internal XlShapes owner;
        internal readonly int id;
        internal string name, altText = "";
        internal MsoShapeType type;
        internal MsoAutoShapeType autoShape;
        internal float left, top, width, height, rotation;
        internal MsoTriState hflip = MsoTriState.msoFalse, vflip = MsoTriState.msoFalse, visible = MsoTriState.msoTrue, lockAspect = MsoTriState.msoFalse;
        internal readonly PptFill fill = new PptFill();
        internal readonly PptLine line = new PptLine();
        internal readonly XlOnOff shadow = new XlOnOff(), threeD = new XlOnOff();
        internal readonly StandInGlow glow = new StandInGlow();
        internal readonly StandInReflection reflection = new StandInReflection();
        internal readonly StandInSoftEdge softEdge = new StandInSoftEdge();
        internal readonly XlTextFrame frame = new XlTextFrame();
        internal XlShapes children;
        internal PptPicture picture;
        internal List<PointF> points;

        internal XlShapeModel(XlWorksheet sheet, XlShapes owner, MsoShapeType type, MsoAutoShapeType auto, float l, float t, float w, float h) {
            this.sheet = sheet; this.owner = owner; this.type = type; autoShape = auto; left = l; top = t; width = w; height = h;
            id = ++sheet.shapes.lastId;
            name = (type == MsoShapeType.msoPicture ? "Picture " : type == MsoShapeType.msoTextBox ? "TextBox " : type == MsoShapeType.msoGroup ? "Group "
                : type == MsoShapeType.msoLine ? "Straight Connector " : type == MsoShapeType.msoFreeform ? "Freeform " : auto == MsoAutoShapeType.msoShapeOval ? "Oval " : "Rectangle ") + id;
        }
        public string Name { get { return name; } set { name = value; Revision.Touch(); } }
        public int ID { get { return id; } }
        public dynamic Parent { get { return sheet; } }
        public MsoShapeType Type { get { return type; } }
        public MsoAutoShapeType AutoShapeType { get { return autoShape; } set { autoShape = value; Revision.Touch(); } }
        public float Left { get { return left; } set { Move(value - left, 0); } }
        public float Top { get { return top; } set { Move(0, value - top); } }
        public float Width { get { return width; } set { Scale(lockAspect == MsoTriState.msoTrue && width > 0 ? value / width : value / Math.Max(width, 0.0001f), lockAspect == MsoTriState.msoTrue && width > 0 ? value / width : 1); } }
        public float Height { get { return height; } set { Scale(lockAspect == MsoTriState.msoTrue && height > 0 ? value / height : 1, value / Math.Max(height, 0.0001f)); } }
        public float Rotation { get { return rotation; } set { rotation = value; Revision.Touch(); } }
        public int ZOrderPosition { get { return owner.items.IndexOf(this) + 1; } }
        public MsoTriState Visible { get { return visible; } set { visible = value; Revision.Touch(); } }
        public MsoTriState LockAspectRatio { get { return lockAspect; } set { lockAspect = value; } }
        public MsoTriState HorizontalFlip { get { return hflip; } }
        public MsoTriState VerticalFlip { get { return vflip; } }
        public MsoBlackWhiteMode BlackWhiteMode { get; set; } = MsoBlackWhiteMode.msoBlackWhiteAutomatic;
        public string AlternativeText { get { return altText; } set { altText = value ?? ""; Revision.Touch(); } }
        public Microsoft.Office.Interop.Excel.FillFormat Fill { get { return fill; } }
        public Microsoft.Office.Interop.Excel.LineFormat Line { get { return line; } }
        public Microsoft.Office.Interop.Excel.ShadowFormat Shadow { get { return shadow; } }
        public Microsoft.Office.Interop.Excel.ThreeDFormat ThreeD { get { return threeD; } }
        public GlowFormat Glow { get { return glow; } }
        public ReflectionFormat Reflection { get { return reflection; } }
        public SoftEdgeFormat SoftEdge { get { return softEdge; } }
        public Microsoft.Office.Interop.Excel.TextFrame TextFrame { get { return frame; } }
        public Microsoft.Office.Interop.Excel.GroupShapes GroupItems {
            get { if (children == null) throw new COMException("This member can only be accessed for a group."); return children; }
        }
        public PptPicture Picture { get { return picture; } }
        public IList<XlShapeModel> Children { get { return children == null ? (IList<XlShapeModel>)new XlShapeModel[0] : children.items; } }
        public PptFill FillModel { get { return fill; } }
        public PptLine LineModel { get { return line; } }
        public IList<PointF> Points { get { return points; } }

        internal void Move(float dx, float dy) {
            left += dx; top += dy;
            if (points != null) for (int i = 0; i < points.Count; i++) points[i] = new PointF(points[i].X + dx, points[i].Y + dy);
            if (children != null) foreach (XlShapeModel c in children.items) c.Move(dx, dy);
            Revision.Touch();
        }
        internal void Scale(float fx, float fy) {
            if (points != null) for (int i = 0; i < points.Count; i++) points[i] = new PointF(left + (points[i].X - left) * fx, top + (points[i].Y - top) * fy);
            if (children != null) foreach (XlShapeModel c in children.items) { c.Move(left + (c.left - left) * fx - c.left, top + (c.top - top) * fy - c.top); c.Scale(fx, fy); }
            width *= fx; height *= fy;
            Revision.Touch();
        }
        /// <summary>Selecting a shape makes the sheet's selection the drawing object Excel would give for it.</summary>
        public void Select(object Replace = null) {
            bool replace = !OfficeColor.IsGiven(Replace) || Convert.ToBoolean(Convert.ToInt32(Replace) != 0);
            var current = sheet.selection as DrawingSelection;
            var list = !replace && current != null ? current.items.Concat(new[] { this }).Distinct().ToList() : new List<XlShapeModel> { this };
            sheet.selection = DrawingSelection.For(list);
            Revision.Touch();
        }
        public void Delete() {
            owner.items.Remove(this);
            var sel = sheet.selection as DrawingSelection;
            if (sel != null && sel.items.Contains(this)) sheet.selection = sheet.activeCell;
            Revision.Touch();
        }
        public XlShape Duplicate() {
            XlShapeModel c = CloneInto(owner);
            c.Move(10, 10);
            return c;
        }
        internal XlShapeModel CloneInto(XlShapes target) {
            var c = new XlShapeModel(sheet, target, type, autoShape, left, top, width, height);
            c.altText = altText; c.rotation = rotation; c.hflip = hflip; c.vflip = vflip; c.visible = visible; c.lockAspect = lockAspect; c.picture = picture;
            c.points = points == null ? null : new List<PointF>(points);
            fill.CopyTo(c.fill); line.CopyTo(c.line);
            if (children != null) { c.children = new XlShapes(sheet); foreach (XlShapeModel ch in children.items) ch.CloneInto(c.children); }
            target.items.Add(c);
            Revision.Touch();
            return c;
        }
        public void Flip(MsoFlipCmd FlipCmd) {
            if (FlipCmd == MsoFlipCmd.msoFlipHorizontal) hflip = hflip == MsoTriState.msoTrue ? MsoTriState.msoFalse : MsoTriState.msoTrue;
            else vflip = vflip == MsoTriState.msoTrue ? MsoTriState.msoFalse : MsoTriState.msoTrue;
            Revision.Touch();
        }
        public void ZOrder(MsoZOrderCmd ZOrderCmd) {
            List<XlShapeModel> list = owner.items;
            int i = list.IndexOf(this);
            list.RemoveAt(i);
            switch (ZOrderCmd) {
                case MsoZOrderCmd.msoBringToFront: list.Add(this); break;
                case MsoZOrderCmd.msoSendToBack: list.Insert(0, this); break;
                case MsoZOrderCmd.msoBringForward: list.Insert(Math.Min(i + 1, list.Count), this); break;
                case MsoZOrderCmd.msoSendBackward: list.Insert(Math.Max(i - 1, 0), this); break;
                default: list.Insert(i, this); break;
            }
            Revision.Touch();
        }
        static XlShapeModel painter, clipboard;
        public static XlShapeModel Clipboard { get { return clipboard; } }
        public void Copy() { clipboard = this; }
        public void Cut() { clipboard = CloneInto(new XlShapes(sheet)); Delete(); }
        public void PickUp() { painter = this; }
        public void Apply() { if (painter != null) { painter.fill.CopyTo(fill); painter.line.CopyTo(line); Revision.Touch(); } }
        public Microsoft.Office.Interop.Excel.ShapeRange Ungroup() {
            if (children == null) throw new COMException("This member can only be accessed for a group.");
            int at = owner.items.IndexOf(this);
            owner.items.RemoveAt(at);
            foreach (XlShapeModel c in children.items) { c.owner = owner; owner.items.Insert(at++, c); }
            var r = new XlShapeRange(children.items);
            children.items.Clear();
            Revision.Touch();
            return r;
        }
    }

    public class XlShapeRange : Microsoft.Office.Interop.Excel.ShapeRange {
        internal readonly List<XlShapeModel> items;
        internal XlShapeRange(IEnumerable<XlShapeModel> shapes) { items = shapes.ToList(); }
        public int Count { get { return items.Count; } }
        public XlShape this[object Index] { get { return Index is string ? items.First(s => s.name == (string)Index) : items[Convert.ToInt32(Index) - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public XlShape Group() {
            if (items.Count < 2) throw new COMException("This member can only be accessed for a group.");
            XlShapes owner = items[0].owner;
            float l = items.Min(s => s.left), t = items.Min(s => s.top), r = items.Max(s => s.left + s.width), b = items.Max(s => s.top + s.height);
            var g = new XlShapeModel(owner.sheet, owner, MsoShapeType.msoGroup, MsoAutoShapeType.msoShapeMixed, l, t, r - l, b - t);
            g.children = new XlShapes(owner.sheet);
            int at = items.Max(s => owner.items.IndexOf(s));
            foreach (XlShapeModel s in owner.items.Where(items.Contains).ToList()) { owner.items.Remove(s); s.owner = g.children; g.children.items.Add(s); }
            owner.items.Insert(Math.Min(at - items.Count + 1, owner.items.Count), g);
            Revision.Touch();
            return g;
        }
    }

    public class XlFreeformBuilder : Microsoft.Office.Interop.Excel.FreeformBuilder {
        readonly XlShapes shapes;
        readonly List<PointF> pts = new List<PointF>();
        internal XlFreeformBuilder(XlShapes shapes, float x, float y) { this.shapes = shapes; pts.Add(new PointF(x, y)); }
        public void AddNodes(MsoSegmentType SegmentType, MsoEditingType EditingType, float X1, float Y1, object X2 = null, object Y2 = null, object X3 = null, object Y3 = null) {
            pts.Add(new PointF(X1, Y1));
            if (OfficeColor.IsGiven(X3)) { pts.Add(new PointF(Convert.ToSingle(X2), Convert.ToSingle(Y2))); pts.Add(new PointF(Convert.ToSingle(X3), Convert.ToSingle(Y3))); }
        }
        public XlShape ConvertToShape() { return shapes.AddPoints(pts); }
    }

    public class XlShapes : Microsoft.Office.Interop.Excel.Shapes, Microsoft.Office.Interop.Excel.GroupShapes {
        internal readonly XlWorksheet sheet;
        internal readonly List<XlShapeModel> items = new List<XlShapeModel>();
        internal int lastId;
        internal XlShapes(XlWorksheet sheet) { this.sheet = sheet; }
        public int Count { get { return items.Count; } }
        public XlShape Item(object Index) {
            if (Index is string) { XlShapeModel s = items.FirstOrDefault(x => x.name == (string)Index); if (s == null) throw new ArgumentException("The item with the specified name wasn't found."); return s; }
            return items[Convert.ToInt32(Index) - 1];
        }
        public Microsoft.Office.Interop.Excel.ShapeRange Range(object Index) {
            var list = new List<XlShapeModel>();
            if (Index is Array && !(Index is string)) foreach (object o in (Array)Index) list.Add((XlShapeModel)Item(o)); else list.Add((XlShapeModel)Item(Index));
            return new XlShapeRange(list);
        }
        XlShapeModel Add(MsoShapeType type, MsoAutoShapeType auto, float l, float t, float w, float h) {
            var s = new XlShapeModel(sheet, this, type, auto, l, t, w, h);
            items.Add(s);
            sheet.book.Changed();
            return s;
        }
        public XlShape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height) { return Add(MsoShapeType.msoAutoShape, Type, Left, Top, Width, Height); }
        public XlShape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height) {
            XlShapeModel s = Add(MsoShapeType.msoTextBox, MsoAutoShapeType.msoShapeRectangle, Left, Top, Width, Height);
            s.fill.visible = MsoTriState.msoFalse; s.line.visible = MsoTriState.msoFalse;
            return s;
        }
        public XlShape AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height) {
            byte[] bytes = File.ReadAllBytes(Filename);
            if (Width < 0 || Height < 0) using (Image img = PptPicture.Load(bytes)) { if (Width < 0) Width = img == null ? 100 : img.Width * 0.75f; if (Height < 0) Height = img == null ? 100 : img.Height * 0.75f; }
            XlShapeModel s = Add(MsoShapeType.msoPicture, MsoAutoShapeType.msoShapeRectangle, Left, Top, Width, Height);
            s.picture = new PptPicture(bytes, Path.GetExtension(Filename));
            s.fill.visible = MsoTriState.msoFalse; s.line.visible = MsoTriState.msoFalse;
            return s;
        }
        public XlShape AddLine(float BeginX, float BeginY, float EndX, float EndY) {
            XlShapeModel s = Add(MsoShapeType.msoLine, MsoAutoShapeType.msoShapeMixed, Math.Min(BeginX, EndX), Math.Min(BeginY, EndY), Math.Abs(EndX - BeginX), Math.Abs(EndY - BeginY));
            s.points = new List<PointF> { new PointF(BeginX, BeginY), new PointF(EndX, EndY) };
            return s;
        }
        internal XlShapeModel AddPoints(List<PointF> pts) {
            float l = pts.Min(p => p.X), t = pts.Min(p => p.Y);
            XlShapeModel s = Add(MsoShapeType.msoFreeform, MsoAutoShapeType.msoShapeMixed, l, t, pts.Max(p => p.X) - l, pts.Max(p => p.Y) - t);
            s.points = pts;
            return s;
        }
        static List<PointF> Points(object safeArray) {
            var a = (Array)safeArray; var pts = new List<PointF>();
            int c0 = a.GetLowerBound(1);
            for (int i = a.GetLowerBound(0); i <= a.GetUpperBound(0); i++) pts.Add(new PointF(Convert.ToSingle(a.GetValue(i, c0)), Convert.ToSingle(a.GetValue(i, c0 + 1))));
            return pts;
        }
        public XlShape AddPolyline(object SafeArrayOfPoints) { return AddPoints(Points(SafeArrayOfPoints)); }
        public XlShape AddCurve(object SafeArrayOfPoints) { return AddPoints(Points(SafeArrayOfPoints)); }
        public Microsoft.Office.Interop.Excel.FreeformBuilder BuildFreeform(MsoEditingType EditingType, float X1, float Y1) { return new XlFreeformBuilder(this, X1, Y1); }
        public IEnumerator GetEnumerator() { return items.ToList().GetEnumerator(); }
        public IList<XlShapeModel> List { get { return items; } }
    }

    /// <summary>The selection when shapes are selected: an object whose class name is the one Excel reports for the kind of shape.</summary>
    public abstract class DrawingSelection {
        internal List<XlShapeModel> items;
        public Microsoft.Office.Interop.Excel.ShapeRange ShapeRange { get { return new XlShapeRange(items); } }
        public string Name { get { return items[0].name; } }
        public void Delete() { foreach (XlShapeModel s in items.ToList()) s.Delete(); }
        public IList<XlShapeModel> Shapes { get { return items; } }
        internal static DrawingSelection For(List<XlShapeModel> list) {
            DrawingSelection d;
            if (list.Count > 1) d = new Drawings.DrawingObjects();
            else switch (list[0].type) {
                    case MsoShapeType.msoGroup: d = new Drawings.GroupObject(); break;
                    case MsoShapeType.msoPicture: d = new Drawings.Picture(); break;
                    case MsoShapeType.msoTextBox: d = new Drawings.TextBox(); break;
                    case MsoShapeType.msoLine: d = new Drawings.Line(); break;
                    case MsoShapeType.msoFreeform: d = new Drawings.Drawing(); break;
                    default: d = list[0].autoShape == MsoAutoShapeType.msoShapeOval ? (DrawingSelection)new Drawings.Oval() : new Drawings.Rectangle(); break;
                }
            d.items = list;
            return d;
        }
    }

    /// <summary>The plain XML listing of a workbook: sheets with their cells (value, formula, format), names, shapes (geometry, alternative text), pictures beside it.</summary>
    public static class XlListing {
        static string F(double v) { return v.ToString("0.###", CultureInfo.InvariantCulture); }
        public static void Write(XlWorkbook book, string file) {
            string picDir = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + "_files");
            using (XmlWriter w = XmlWriter.Create(file, new XmlWriterSettings { Indent = true })) {
                w.WriteStartElement("workbook");
                w.WriteAttributeString("name", book.Name);
                foreach (XlName n in book.names) { w.WriteStartElement("name"); w.WriteAttributeString("name", n.Name); w.WriteAttributeString("refersTo", n.RefersTo); if (n.Comment.Length > 0) w.WriteAttributeString("comment", n.Comment); w.WriteEndElement(); }
                foreach (XlWorksheet s in book.sheets.items) {
                    w.WriteStartElement("sheet");
                    w.WriteAttributeString("name", s.Name);
                    var range = new XlRange(s, new[] { new XlArea(1, 1, 1, 1) });
                    for (int r = s.sheet.FirstRowNum; r <= s.sheet.LastRowNum; r++) {
                        IRow row = s.sheet.GetRow(r);
                        if (row == null) continue;
                        foreach (ICell cell in row.Cells) {
                            if (cell.CellType == CellType.Blank) continue;
                            w.WriteStartElement("cell");
                            w.WriteAttributeString("ref", XlRef.ColName(cell.ColumnIndex + 1) + (r + 1));
                            if (cell.CellType == CellType.Formula) w.WriteAttributeString("formula", "=" + cell.CellFormula);
                            string fmt = cell.CellStyle.GetDataFormatString();
                            if (fmt != "General") w.WriteAttributeString("format", fmt);
                            w.WriteString(Convert.ToString(range.Read(r + 1, cell.ColumnIndex + 1, true), CultureInfo.InvariantCulture));
                            w.WriteEndElement();
                        }
                    }
                    foreach (XlShapeModel sh in s.shapes.items) WriteShape(w, sh, picDir);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }
        static void WriteShape(XmlWriter w, XlShapeModel s, string picDir) {
            w.WriteStartElement("shape");
            w.WriteAttributeString("name", s.name); w.WriteAttributeString("type", s.type.ToString());
            w.WriteAttributeString("z", s.ZOrderPosition.ToString(CultureInfo.InvariantCulture));
            w.WriteAttributeString("left", F(s.left)); w.WriteAttributeString("top", F(s.top)); w.WriteAttributeString("width", F(s.width)); w.WriteAttributeString("height", F(s.height));
            if (s.altText.Length > 0) w.WriteAttributeString("altText", s.altText);
            if (s.picture != null) {
                Directory.CreateDirectory(picDir);
                string pic = Path.Combine(picDir, "shape" + s.id + s.picture.Extension);
                File.WriteAllBytes(pic, s.picture.Bytes);
                w.WriteStartElement("picture"); w.WriteAttributeString("file", Path.GetFileName(picDir) + "/" + Path.GetFileName(pic)); w.WriteEndElement();
            }
            if (s.children != null) foreach (XlShapeModel c in s.children.items) WriteShape(w, c, picDir);
            w.WriteEndElement();
        }
    }
}

// The drawing-object classes Excel reports as the selection's type name.
namespace OfficeStandIn.Excel.Drawings {
    public class Rectangle : DrawingSelection { }
    public class Oval : DrawingSelection { }
    public class GroupObject : DrawingSelection { }
    public class Picture : DrawingSelection { }
    public class TextBox : DrawingSelection { }
    public class Line : DrawingSelection { }
    public class Drawing : DrawingSelection { }
    public class DrawingObjects : DrawingSelection { }
}
