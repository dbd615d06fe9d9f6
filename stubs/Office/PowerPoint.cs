// Stand-in for the PowerPoint interop types the code calls that the PowerPoint add-in's embedded copy (built beside this file) does not declare.
using System.Collections;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint {
    public enum PpViewType { ppViewMixed = -2, ppViewSlide = 1, ppViewSlideMaster = 2, ppViewNotesPage = 3, ppViewOutline = 6, ppViewSlideSorter = 7, ppViewNormal = 9 }
    public enum PpSaveAsFileType { ppSaveAsPresentation = 1, ppSaveAsDefault = 11, ppSaveAsOpenXMLPresentation = 24 }
    public enum PpColorSchemeIndex { ppSchemeColorMixed = -2, ppBackground = 1, ppForeground = 2, ppShadow = 3, ppTitle = 4 }
    public enum PpNumberedBulletStyle { ppBulletStyleMixed = -2, ppBulletArabicPeriod = 3 }

    public interface Collection : IEnumerable {
        new IEnumerator GetEnumerator();
        int Count { get; }
    }

    public interface Application : _Application, EApplication_Event { }
    public interface EApplication_Event {
        event EApplication_WindowSelectionChangeEventHandler WindowSelectionChange;
        event EApplication_PresentationCloseEventHandler PresentationClose;
        event EApplication_WindowActivateEventHandler WindowActivate;
        event EApplication_PresentationPrintEventHandler PresentationPrint;
        event EApplication_SlideSelectionChangedEventHandler SlideSelectionChanged;
        event EApplication_PresentationBeforeSaveEventHandler PresentationBeforeSave;
        event EApplication_AfterPresentationOpenEventHandler AfterPresentationOpen;
    }
    public interface Presentation : _Presentation { }

    public interface _AddIn {
        string FullName { get; }
        string Name { get; }
        MsoTriState Loaded { get; set; }
    }

    public interface DocumentWindow {
        Selection Selection { get; }
        View View { get; }
        PpViewType ViewType { get; set; }
        Panes Panes { get; }
        Pane ActivePane { get; }
        int HWND { get; }
        Presentation Presentation { get; }
        MsoTriState Active { get; }
        int PointsToScreenPixelsX(float Points);
        int PointsToScreenPixelsY(float Points);
        void Activate();
    }

    public interface Slides : Collection {
        Slide this[object Index] { get; }
    }

    public interface Slide {
        Shapes Shapes { get; }
        Tags Tags { get; }
        Design Design { get; }
        Master Master { get; }
        int SlideIndex { get; }
        int SlideNumber { get; }
        int SlideID { get; }
        string Name { get; set; }
        object Parent { get; }
        void Select();
        void Delete();
    }

    public interface SlideRange : IEnumerable {
        Slide this[object Index] { get; }
        int Count { get; }
        object Parent { get; }
        Shapes Shapes { get; }
        string Name { get; }
        int SlideIndex { get; }
        void Select();
    }

    public interface Master {
        Shapes Shapes { get; }
        float Height { get; }
        float Width { get; }
        OfficeTheme Theme { get; }
    }

    public interface Shapes : IEnumerable {
        Shape this[object Index] { get; }
        int Count { get; }
        Placeholders Placeholders { get; }
        Shape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height);
        Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height);
        Shape AddPicture(string FileName, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width = -1, float Height = -1);
        Shape AddLine(float BeginX, float BeginY, float EndX, float EndY);
        Shape AddPolyline(object SafeArrayOfPoints);
        Shape AddCurve(object SafeArrayOfPoints);
        Shape AddTable(int NumRows, int NumColumns, float Left = -1, float Top = -1, float Width = -1, float Height = -1);
        FreeformBuilder BuildFreeform(MsoEditingType EditingType, float X1, float Y1);
        ShapeRange Range(object Index = null);
        void SelectAll();
    }

    public interface Tags {
        int Count { get; }
        string this[string Name] { get; }
        void Add(string Name, string Value);
        void Delete(string Name);
        string Name(int Index);
        string Value(int Index);
    }

    public interface ThreeDFormat {
        MsoTriState Visible { get; set; }
    }

    public interface TextFrame {
        TextRange TextRange { get; }
        Ruler Ruler { get; }
        PpAutoSize AutoSize { get; set; }
        MsoTriState WordWrap { get; set; }
        MsoTriState HasText { get; }
        MsoHorizontalAnchor HorizontalAnchor { get; set; }
        MsoVerticalAnchor VerticalAnchor { get; set; }
        float MarginLeft { get; set; }
        float MarginRight { get; set; }
        float MarginTop { get; set; }
        float MarginBottom { get; set; }
        object Parent { get; }
    }

    public interface TextRange : IEnumerable {
        string Text { get; set; }
        int Count { get; }
        int Start { get; }
        int Length { get; }
        int IndentLevel { get; set; }
        MsoLanguageID LanguageID { get; set; }
        Font Font { get; }
        ParagraphFormat ParagraphFormat { get; }
        object Parent { get; }
        TextRange Characters(int Start = -1, int Length = -1);
        TextRange Paragraphs(int Start = -1, int Length = -1);
        TextRange Lines(int Start = -1, int Length = -1);
        TextRange Runs(int Start = -1, int Length = -1);
        TextRange ChangeCase(PpChangeCase Type);
        void Copy();
        TextRange Paste();
    }

    public interface Table {
        Rows Rows { get; }
        Columns Columns { get; }
        Cell Cell(int Row, int Column);
        TableStyle Style { get; }
        bool FirstRow { get; set; }
        object Parent { get; }
        Application Application { get; }
        void ApplyStyle(string StyleID = "", bool SaveFormatting = false);
    }

    public interface TableStyle {
        string Id { get; }
        string Name { get; }
    }

    public interface Column {
        CellRange Cells { get; }
        float Width { get; set; }
        void Delete();
    }
}
