// Stand-in for the Outlook and Word applications on this machine: a mail item that writes itself (recipients, subject, body, attachments) to the user's temp folder, and a Word with no proofing languages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Office.Interop.Outlook;
using W = Microsoft.Office.Interop.Word;

namespace OfficeStandIn.Outlook {
    public class OutlookApplication : Application {
        readonly OutlookNameSpace session = new OutlookNameSpace();
        public NameSpace Session { get { return session; } }
        public object CreateItem(OlItemType ItemType) {
            if (ItemType != OlItemType.olMailItem) throw new ArgumentException("Only mail items can be created", "ItemType");
            return new OutlookMailItem();
        }
    }

    public class OutlookNameSpace : NameSpace {
        public void Logon(object Profile, object Password, object ShowDialog, object NewSession) { }
    }

    public class OutlookAttachment : Attachment {
        public OutlookAttachment(string fileName) { FileName = fileName; }
        public string FileName { get; }
    }

    public class OutlookAttachments : Attachments {
        internal readonly List<OutlookAttachment> Items = new List<OutlookAttachment>();
        public Attachment Add(object Source, object Type, object Position, object DisplayName) {
            var a = new OutlookAttachment(Convert.ToString(Source));
            Items.Add(a);
            return a;
        }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    /// <summary>Display writes the message to %TEMP%/OfficeStandIn-mail/mail-*.txt, with copies of its attachments beside it.</summary>
    public class OutlookMailItem : MailItem {
        readonly OutlookAttachments attachments = new OutlookAttachments();
        public Attachments Attachments { get { return attachments; } }
        public string Body { get; set; }
        public string Subject { get; set; }
        public string To { get; set; }
        public string WrittenTo { get; private set; }

        public void Display(object Modal) {
            string dir = Path.Combine(Path.GetTempPath(), "OfficeStandIn-mail");
            Directory.CreateDirectory(dir);
            string stamp = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff");
            string file = Path.Combine(dir, "mail-" + stamp + ".txt");
            var sb = new StringBuilder();
            sb.AppendLine("To: " + To).AppendLine("Subject: " + Subject);
            foreach (OutlookAttachment a in attachments.Items) {
                string copy = "";
                if (File.Exists(a.FileName)) {
                    copy = Path.Combine(dir, "mail-" + stamp + "-" + Path.GetFileName(a.FileName));
                    File.Copy(a.FileName, copy, true);
                }
                sb.AppendLine("Attachment: " + a.FileName + (copy.Length > 0 ? " (copy: " + copy + ")" : " (missing)"));
            }
            sb.AppendLine().Append(Body);
            File.WriteAllText(file, sb.ToString());
            WrittenTo = file;
        }
    }
}

namespace OfficeStandIn.Word {
    /// <summary>No proofing tools are installed here: the language list is empty and a check finds nothing to report.</summary>
    public class WordApplication : W.Application {
        readonly WordDocuments documents = new WordDocuments();
        readonly WordLanguages languages = new WordLanguages();
        public W.Documents Documents { get { return documents; } }
        public W.Languages Languages { get { return languages; } }
        public bool UserControl { get; set; }
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { documents.Items.Clear(); }
    }

    public class WordLanguages : W.Languages {
        readonly List<W.Language> items = new List<W.Language>();
        public int Count { get { return items.Count; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class WordDocuments : W.Documents {
        internal readonly List<WordDocument> Items = new List<WordDocument>();
        public int Count { get { return Items.Count; } }
        public W.Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible) {
            var d = new WordDocument(this);
            Items.Add(d);
            return d;
        }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class WordRange : W.Range {
        public string Text { get; set; } = "";
        public W.WdLanguageID LanguageID { get; set; } = W.WdLanguageID.wdNoProofing;
    }

    public class WordErrors : W.ProofreadingErrors {
        readonly List<object> items = new List<object>();
        public int Count { get { return items.Count; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class WordDocument : W.Document {
        readonly WordDocuments owner;
        readonly WordRange content = new WordRange();
        internal WordDocument(WordDocuments owner) { this.owner = owner; }
        public W.Range Content { get { return content; } }
        public bool FormattingShowParagraph { get; set; }
        public W.ProofreadingErrors SpellingErrors { get { return new WordErrors(); } }
        public void CheckSpelling(ref object CustomDictionary, ref object IgnoreUppercase, ref object AlwaysSuggest, ref object CustomDictionary2,
            ref object CustomDictionary3, ref object CustomDictionary4, ref object CustomDictionary5, ref object CustomDictionary6,
            ref object CustomDictionary7, ref object CustomDictionary8, ref object CustomDictionary9, ref object CustomDictionary10) { }
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { owner.Items.Remove(this); }
    }
}
