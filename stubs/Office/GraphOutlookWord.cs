// Stand-in for the MS Graph, Outlook and Word interop types the code calls that the PowerPoint add-in's embedded copy does not declare.
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Graph {
    public enum XlChartType { xlColumnClustered = 51, xlBarClustered = 57 }
    public interface Application { }
    public interface Border {
        dynamic LineStyle { get; set; }
    }
    public interface AxisTitle {
        string Text { get; set; }
    }
    public interface Axis {
        double MaximumScale { get; set; }
        double MinimumScale { get; set; }
        double MajorUnit { get; set; }
        bool MaximumScaleIsAuto { get; set; }
        bool MinimumScaleIsAuto { get; set; }
        XlScaleType ScaleType { get; set; }
        XlTickMark MajorTickMark { get; set; }
        XlTickLabelPosition TickLabelPosition { get; set; }
        bool HasTitle { get; set; }
        AxisTitle AxisTitle { get; }
        Border Border { get; }
    }
}

namespace Microsoft.Office.Interop.Outlook {
    public enum OlItemType { olMailItem = 0 }
    [ComImport, Guid("00063001-0000-0000-C000-000000000046"), CoClass(typeof(OfficeStandIn.Outlook.OutlookApplication))]
    public interface Application : _Application { }
    public interface NameSpace : _NameSpace { }
    public interface MailItem : _MailItem { }
    public interface Attachment {
        string FileName { get; }
    }
}

namespace Microsoft.Office.Interop.Word {
    public enum WdLanguageID { wdLanguageNone = 0, wdNoProofing = 1024 }
    public enum WdSaveOptions { wdDoNotSaveChanges = 0, wdSaveChanges = -1, wdPromptToSaveChanges = -2 }

    public interface _Application {
        Documents Documents { get; }
        Languages Languages { get; }
        bool UserControl { get; set; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }
    [ComImport, Guid("00020970-0000-0000-C000-000000000046"), CoClass(typeof(OfficeStandIn.Word.WordApplication))]
    public interface Application : _Application { }

    public interface Documents : IEnumerable {
        int Count { get; }
        Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible);
    }
    public interface _Document {
        Range Content { get; }
        bool FormattingShowParagraph { get; set; }
        ProofreadingErrors SpellingErrors { get; }
        void CheckSpelling(ref object CustomDictionary, ref object IgnoreUppercase, ref object AlwaysSuggest, ref object CustomDictionary2,
            ref object CustomDictionary3, ref object CustomDictionary4, ref object CustomDictionary5, ref object CustomDictionary6,
            ref object CustomDictionary7, ref object CustomDictionary8, ref object CustomDictionary9, ref object CustomDictionary10);
        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }
    public interface Document : _Document { }
    public interface Range {
        string Text { get; set; }
        WdLanguageID LanguageID { get; set; }
    }
    public interface ProofreadingErrors : IEnumerable {
        int Count { get; }
    }
    public interface Language {
        WdLanguageID ID { get; }
        string Name { get; }
        string NameLocal { get; }
        object ActiveSpellingDictionary { get; }
        object ActiveGrammarDictionary { get; }
        object ActiveHyphenationDictionary { get; }
    }
    public interface Languages : IEnumerable {
        int Count { get; }
    }
}
