// Stand-in for the Excel interop types the code calls (Microsoft.Office.Interop.Excel); members that return a VARIANT are dynamic, as the embedded interop types made them.
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel {
    public enum XlReferenceStyle { xlR1C1 = -4150, xlA1 = 1 }
    public enum XlBuiltInDialog { xlDialogNameManager = 977 }
    public enum XlCalculation { xlCalculationManual = -4135, xlCalculationAutomatic = -4105, xlCalculationSemiautomatic = 2 }
    public enum XlFindLookIn { xlFormulas = -4123, xlComments = -4144, xlValues = -4163 }
    public enum XlFormatConditionOperator { xlBetween = 1, xlNotBetween = 2, xlEqual = 3, xlNotEqual = 4, xlGreater = 5, xlLess = 6, xlGreaterEqual = 7, xlLessEqual = 8 }
    public enum XlFormatConditionType { xlCellValue = 1, xlExpression = 2 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignGeneral = 1, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    public enum XlLookAt { xlPart = 2, xlWhole = 1 }
    public enum XlSearchDirection { xlNext = 1, xlPrevious = 2 }
    public enum XlSearchOrder { xlByRows = 1, xlByColumns = 2 }
    public enum XlSheetType { xlChart = -4109, xlWorksheet = -4167 }
    public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140, xlNormal = -4143 }
    public enum Constants { xlCenter = -4108 }

    public delegate void AppEvents_SheetCalculateEventHandler(object Sh);
    public delegate void AppEvents_SheetChangeEventHandler(object Sh, Range Target);
    public delegate void AppEvents_SheetSelectionChangeEventHandler(object Sh, Range Target);
    public delegate void AppEvents_SheetActivateEventHandler(object Sh);
    public delegate void AppEvents_SheetPivotTableUpdateEventHandler(object Sh, PivotTable Target);
    public delegate void AppEvents_WorkbookOpenEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookActivateEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookDeactivateEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);
    public delegate void AppEvents_WorkbookBeforeSaveEventHandler(Workbook Wb, bool SaveAsUI, ref bool Cancel);
    public delegate void AppEvents_WorkbookAfterSaveEventHandler(Workbook Wb, bool Success);
    public delegate void DocEvents_ChangeEventHandler(Range Target);
    public delegate void DocEvents_BeforeRightClickEventHandler(Range Target, ref bool Cancel);

    public interface AppEvents_Event {
        event AppEvents_SheetSelectionChangeEventHandler SheetSelectionChange;
        event AppEvents_SheetActivateEventHandler SheetActivate;
        event AppEvents_SheetCalculateEventHandler SheetCalculate;
        event AppEvents_SheetChangeEventHandler SheetChange;
        event AppEvents_SheetPivotTableUpdateEventHandler SheetPivotTableUpdate;
        event AppEvents_WorkbookOpenEventHandler WorkbookOpen;
        event AppEvents_WorkbookActivateEventHandler WorkbookActivate;
        event AppEvents_WorkbookDeactivateEventHandler WorkbookDeactivate;
        event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        event AppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSave;
        event AppEvents_WorkbookAfterSaveEventHandler WorkbookAfterSave;
    }
    public interface DocEvents_Event {
        event DocEvents_BeforeRightClickEventHandler BeforeRightClick;
        event DocEvents_ChangeEventHandler Change;
    }

    public interface _Application {
        Workbooks Workbooks { get; }
        Workbook ActiveWorkbook { get; }
        dynamic ActiveSheet { get; }
        Range ActiveCell { get; }
        Window ActiveWindow { get; }
        dynamic Selection { get; }
        Sheets Worksheets { get; }
        Names Names { get; }
        string StartupPath { get; }
        AddIns AddIns { get; }
        COMAddIns COMAddIns { get; }
        CommandBars CommandBars { get; }
        Dialogs Dialogs { get; }
        LanguageSettings LanguageSettings { get; }
        bool ScreenUpdating { get; set; }
        XlCalculation Calculation { get; set; }
        bool Visible { get; set; }
        string Version { get; }
        string Build { get; }
        int Hwnd { get; }
        double Left { get; set; }
        double Top { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        XlWindowState WindowState { get; set; }
        dynamic Run([Optional] object Macro);
        void Goto([Optional] object Reference, [Optional] object Scroll);
        Range Union(Range Arg1, Range Arg2);
        Range Intersect(Range Arg1, Range Arg2);
        dynamic InputBox(string Prompt, [Optional] object Title, [Optional] object Default, [Optional] object Left, [Optional] object Top,
            [Optional] object HelpFile, [Optional] object HelpContextID, [Optional] object Type);
        void SendKeys(object Keys, [Optional] object Wait);
        void OnUndo(string Text, string Procedure);
        double InchesToPoints(double Inches);
        void Quit();
    }
    [ComImport, Guid("000208D5-0000-0000-C000-000000000046"), CoClass(typeof(OfficeStandIn.Excel.ExcelApplication))]
    public interface Application : _Application, AppEvents_Event { }

    public interface AddIn {
        string Name { get; }
        string FullName { get; }
        bool Installed { get; set; }
    }
    public interface AddIns : IEnumerable {
        int Count { get; }
    }
    public interface Dialog {
        bool Show();
    }
    public interface Dialogs {
        Dialog this[XlBuiltInDialog Index] { get; }
    }

    public interface Workbooks : IEnumerable {
        int Count { get; }
        Workbook this[object Index] { get; }
        Workbook Add([Optional] object Template);
        Workbook Open(string Filename, [Optional] object UpdateLinks, [Optional] object ReadOnly, [Optional] object Format, [Optional] object Password,
            [Optional] object WriteResPassword, [Optional] object IgnoreReadOnlyRecommended, [Optional] object Origin, [Optional] object Delimiter,
            [Optional] object Editable, [Optional] object Notify, [Optional] object Converter, [Optional] object AddToMru, [Optional] object Local,
            [Optional] object CorruptLoad);
    }

    public interface _Workbook {
        string Name { get; }
        string FullName { get; }
        string Path { get; }
        string Title { get; set; }
        bool Saved { get; set; }
        bool IsInplace { get; }
        Names Names { get; }
        Sheets Sheets { get; }
        Sheets Worksheets { get; }
        dynamic ActiveSheet { get; }
        Windows Windows { get; }
        OfficeTheme Theme { get; }
        void Activate();
        void Close([Optional] object SaveChanges, [Optional] object Filename, [Optional] object RouteWorkbook);
        void Save();
        void SaveAs([Optional] object Filename);
    }
    public interface Workbook : _Workbook { }

    public interface Sheets : IEnumerable {
        int Count { get; }
        dynamic this[object Index] { get; }
        dynamic Add([Optional] object Before, [Optional] object After, [Optional] object Count, [Optional] object Type);
    }

    public interface _Worksheet {
        string Name { get; set; }
        dynamic Parent { get; }
        int Index { get; }
        XlSheetType Type { get; }
        Range Cells { get; }
        Range UsedRange { get; }
        WorksheetRange Range { get; }
        Shapes Shapes { get; }
        ListObjects ListObjects { get; }
        Range get_Range(object Cell1, [Optional] object Cell2);
        dynamic PivotTables([Optional] object Index);
        void Activate();
        void Calculate();
        void Select([Optional] object Replace);
    }
    public interface Worksheet : _Worksheet, DocEvents_Event { }

    /// <summary>What <c>Worksheet.Range[Cell1, Cell2]</c> indexes: the cells from Cell1 to Cell2 (an address or two ranges).</summary>
    public interface WorksheetRange {
        Range this[object Cell1, [Optional] object Cell2] { get; }
    }
    /// <summary>What <c>Range.Offset[RowOffset, ColumnOffset]</c> and <c>Range.Resize[RowSize, ColumnSize]</c> index.</summary>
    public interface RangeIndexer {
        Range this[[Optional] object Row, [Optional] object Column] { get; }
    }
    public interface Range : IEnumerable {
        dynamic this[[Optional] object RowIndex, [Optional] object ColumnIndex] { get; }
        Application Application { get; }
        Worksheet Worksheet { get; }
        dynamic Parent { get; }
        int Row { get; }
        int Column { get; }
        int Count { get; }
        Range Cells { get; }
        Range Rows { get; }
        Range Columns { get; }
        Range EntireColumn { get; }
        Range EntireRow { get; }
        Areas Areas { get; }
        RangeIndexer Offset { get; }
        RangeIndexer Resize { get; }
        dynamic Value { get; set; }
        dynamic Value2 { get; set; }
        dynamic Formula { get; set; }
        dynamic HasFormula { get; }
        dynamic Text { get; }
        dynamic NumberFormat { get; set; }
        dynamic PrefixCharacter { get; }
        dynamic ReadingOrder { get; set; }
        dynamic HorizontalAlignment { get; set; }
        dynamic ColumnWidth { get; set; }
        dynamic Hidden { get; set; }
        dynamic ShowDetail { get; set; }
        dynamic Left { get; }
        dynamic Top { get; }
        dynamic Width { get; }
        dynamic Height { get; }
        Interior Interior { get; }
        Font Font { get; }
        Borders Borders { get; }
        DisplayFormat DisplayFormat { get; }
        FormatConditions FormatConditions { get; }
        dynamic get_Value([Optional] object RangeValueDataType);
        void set_Value([Optional] object RangeValueDataType, [Optional] object value);
        string get_Address([Optional] object RowAbsolute, [Optional] object ColumnAbsolute, [Optional, DefaultParameterValue(XlReferenceStyle.xlA1)] XlReferenceStyle ReferenceStyle,
            [Optional] object External, [Optional] object RelativeTo);
        string get_AddressLocal([Optional] object RowAbsolute, [Optional] object ColumnAbsolute, [Optional, DefaultParameterValue(XlReferenceStyle.xlA1)] XlReferenceStyle ReferenceStyle,
            [Optional] object External, [Optional] object RelativeTo);
        Range get_Offset([Optional] object RowOffset, [Optional] object ColumnOffset);
        Range get_Resize([Optional] object RowSize, [Optional] object ColumnSize);
        Range Find(object What, [Optional] object After, [Optional] object LookIn, [Optional] object LookAt, [Optional] object SearchOrder,
            [Optional, DefaultParameterValue(XlSearchDirection.xlNext)] XlSearchDirection SearchDirection, [Optional] object MatchCase, [Optional] object MatchByte, [Optional] object SearchFormat);
        dynamic AutoFit();
        dynamic Select();
    }

    public interface Areas : IEnumerable {
        int Count { get; }
        Range this[int Index] { get; }
    }
    public interface Interior {
        dynamic Color { get; set; }
    }
    public interface DisplayFormat {
        Interior Interior { get; }
    }
    public interface Font {
        dynamic Name { get; set; }
        dynamic Size { get; set; }
    }
    public interface Borders {
        dynamic Color { get; set; }
        dynamic Weight { get; set; }
    }
    public interface FormatCondition {
        int Type { get; }
        int Operator { get; }
        string Formula1 { get; }
        string Formula2 { get; }
        Interior Interior { get; }
    }
    public interface FormatConditions : IEnumerable {
        int Count { get; }
        dynamic this[object Index] { get; }
        dynamic Add(XlFormatConditionType Type, [Optional] object Operator, [Optional] object Formula1, [Optional] object Formula2,
            [Optional] object String, [Optional] object TextOperator, [Optional] object DateOperator, [Optional] object ScopeType);
        void Delete();
    }

    public interface Name {
        string Name { get; set; }
        int Index { get; }
        dynamic Parent { get; }
        bool Visible { get; set; }
        string Comment { get; set; }
        dynamic RefersTo { get; set; }
        dynamic RefersToLocal { get; }
        Range RefersToRange { get; }
        string Value { get; set; }
        void Delete();
    }
    public interface Names : IEnumerable {
        int Count { get; }
        Name Item([Optional] object Index, [Optional] object IndexLocal, [Optional] object RefersTo);
        Name Add([Optional] object Name, [Optional] object RefersTo, [Optional] object Visible, [Optional] object MacroType, [Optional] object ShortcutKey,
            [Optional] object Category, [Optional] object NameLocal, [Optional] object RefersToLocal, [Optional] object CategoryLocal,
            [Optional] object RefersToR1C1, [Optional] object RefersToR1C1Local);
    }

    public interface ListObject {
        string Name { get; }
        ListObjectRange Range { get; }
        Range DataBodyRange { get; }
    }
    /// <summary>ListObject.Range: the table's range; indexed with address arguments it is that range again.</summary>
    public interface ListObjectRange : Range {
        Range this[object RowAbsolute, object ColumnAbsolute, XlReferenceStyle ReferenceStyle, object External, object RelativeTo] { get; }
    }
    public interface ListObjects : IEnumerable {
        int Count { get; }
    }

    public interface PivotField {
        string Name { get; }
    }
    public interface PivotFields : IEnumerable {
        int Count { get; }
    }
    public interface PivotTable {
        string Name { get; }
        bool RowGrand { get; }
        bool ColumnGrand { get; }
        Range RowRange { get; }
        Range ColumnRange { get; }
        Range DataBodyRange { get; }
        dynamic ColumnFields { get; }
        dynamic get_DataFields([Optional] object Index);
    }
    public interface PivotTables : IEnumerable {
        int Count { get; }
    }

    public interface Window {
        dynamic Caption { get; set; }
        bool DisplayWorkbookTabs { get; set; }
        bool FreezePanes { get; set; }
        int SplitRow { get; set; }
        int SplitColumn { get; set; }
        dynamic Zoom { get; set; }
        double Width { get; }
        double Height { get; }
        XlWindowState WindowState { get; set; }
        dynamic Selection { get; }
        int Hwnd { get; }
        int PointsToScreenPixelsX(int Points);
        int PointsToScreenPixelsY(int Points);
        dynamic Activate();
    }
    public interface Windows : IEnumerable {
        int Count { get; }
        Window this[object Index] { get; }
    }

    public interface ColorFormat {
        int RGB { get; set; }
    }
    public interface FillFormat {
        ColorFormat ForeColor { get; }
        ColorFormat BackColor { get; }
        float Transparency { get; set; }
        MsoTriState Visible { get; set; }
        void Solid();
        void Patterned(MsoPatternType Pattern);
        void UserPicture([Optional] object PictureFile);
    }
    public interface LineFormat {
        ColorFormat ForeColor { get; }
        MsoLineDashStyle DashStyle { get; set; }
        MsoLineStyle Style { get; set; }
        MsoTriState Visible { get; set; }
        float Weight { get; set; }
        MsoArrowheadLength BeginArrowheadLength { get; set; }
        MsoArrowheadStyle BeginArrowheadStyle { get; set; }
        MsoArrowheadWidth BeginArrowheadWidth { get; set; }
        MsoArrowheadLength EndArrowheadLength { get; set; }
        MsoArrowheadStyle EndArrowheadStyle { get; set; }
        MsoArrowheadWidth EndArrowheadWidth { get; set; }
    }
    public interface ShadowFormat {
        MsoTriState Visible { get; set; }
    }
    public interface ThreeDFormat {
        MsoTriState Visible { get; set; }
    }
    public interface TextFrame {
        float MarginLeft { get; set; }
        float MarginRight { get; set; }
        float MarginTop { get; set; }
        float MarginBottom { get; set; }
    }
    public interface FreeformBuilder {
        void AddNodes(MsoSegmentType SegmentType, MsoEditingType EditingType, float X1, float Y1, [Optional] object X2, [Optional] object Y2,
            [Optional] object X3, [Optional] object Y3);
        Shape ConvertToShape();
    }

    public interface Shape {
        string Name { get; set; }
        int ID { get; }
        dynamic Parent { get; }
        MsoShapeType Type { get; }
        MsoAutoShapeType AutoShapeType { get; set; }
        float Left { get; set; }
        float Top { get; set; }
        float Width { get; set; }
        float Height { get; set; }
        float Rotation { get; set; }
        int ZOrderPosition { get; }
        MsoTriState Visible { get; set; }
        MsoTriState LockAspectRatio { get; set; }
        MsoTriState HorizontalFlip { get; }
        MsoTriState VerticalFlip { get; }
        MsoBlackWhiteMode BlackWhiteMode { get; set; }
        string AlternativeText { get; set; }
        FillFormat Fill { get; }
        LineFormat Line { get; }
        ShadowFormat Shadow { get; }
        ThreeDFormat ThreeD { get; }
        GlowFormat Glow { get; }
        ReflectionFormat Reflection { get; }
        SoftEdgeFormat SoftEdge { get; }
        TextFrame TextFrame { get; }
        GroupShapes GroupItems { get; }
        void Select([Optional] object Replace);
        void Delete();
        Shape Duplicate();
        void Flip(MsoFlipCmd FlipCmd);
        void ZOrder(MsoZOrderCmd ZOrderCmd);
        void PickUp();
        void Apply();
        void Cut();
        void Copy();
        ShapeRange Ungroup();
    }
    public interface GroupShapes : IEnumerable {
        int Count { get; }
        Shape Item(object Index);
    }
    public interface ShapeRange : IEnumerable {
        int Count { get; }
        Shape this[object Index] { get; }
        Shape Group();
    }
    public interface Shapes : IEnumerable {
        int Count { get; }
        Shape Item(object Index);
        ShapeRange Range(object Index);
        Shape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height);
        Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height);
        Shape AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height);
        Shape AddLine(float BeginX, float BeginY, float EndX, float EndY);
        Shape AddPolyline(object SafeArrayOfPoints);
        Shape AddCurve(object SafeArrayOfPoints);
        FreeformBuilder BuildFreeform(MsoEditingType EditingType, float X1, float Y1);
    }
}
