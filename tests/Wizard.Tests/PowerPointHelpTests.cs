using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using OfficeHost;
using OfficeStandIn.PowerPoint;
using Wizard2004;
using Xunit;
using Presentation = Microsoft.Office.Interop.PowerPoint.Presentation;

namespace Wizard.Tests
{
    /// <summary>
    /// Help, samples, mail, About through the deactivated ribbon's callbacks. Register and
    /// activate are LicenceTests'.
    /// </summary>
    [Collection("PowerPoint")]
    public class PowerPointHelpTests
    {
        readonly PowerPointSession session;

        public PowerPointHelpTests(PowerPointSession session) { this.session = session; }

        WizardAddin.WizardRibbon Ribbon { get { return session.AddIn.wizRibbon; } }

        // The example deck and the getting-started deck open from the docs folder (read-only copies); a deck that is
        // open already is brought to the front instead.
        [Theory]
        [InlineData("SampleBtn", "Priravio Graphics Example Charts.pptx")]
        [InlineData("GettingStartedBtn", "Getting Started with Priravio Graphics.pptx")]
        public void OpensTheDeckFromTheDocsFolder(string id, string deck)
        {
            PowerPointApplication ppt = session.PowerPoint;
            Presentation own = ppt.ActivePresentation;
            string docs = Settings.Current.DocsPath;
            bool made = !Directory.Exists(docs);
            Directory.CreateDirectory(docs);
            string file = Path.Combine(docs, deck);
            ((PptPresentation)own).SaveCopyAs(file);
            Action<IRibbonControl> open = id == "SampleBtn" ? (Action<IRibbonControl>)Ribbon.LoadPriravioSample : Ribbon.LoadPriravioGettingStarted;
            int count = ppt.Presentations.Count;
            try {
                open(new HostRibbonControl(id, null, null));
                Assert.Equal(count + 1, ppt.Presentations.Count);
                Assert.Equal(deck, ppt.ActivePresentation.Name);
                Assert.Equal(Path.GetFullPath(file), ppt.ActivePresentation.FullName);

                own.Windows[1].Activate();
                open(new HostRibbonControl(id, null, null));
                Assert.Equal(count + 1, ppt.Presentations.Count);
                Assert.Equal(deck, ppt.ActivePresentation.Name);
            } finally {
                foreach (Presentation p in ppt.Presentations.Cast<Presentation>().Where(p => p != own).ToList()) p.Close();
                own.Windows[1].Activate();
                File.Delete(file);
                if (made) Directory.Delete(docs);
            }
        }

        // Ask an expert opens a mail to the experts' address (the Outlook stand-in writes it to the temp folder).
        [Fact]
        public void AskAnExpertWritesAMailToTheExperts()
        {
            string dir = Path.Combine(Path.GetTempPath(), "OfficeStandIn-mail");
            Directory.CreateDirectory(dir);
            var old = new HashSet<string>(Directory.GetFiles(dir, "mail-*.txt"));
            Dialogs.Drive(() => Ribbon.EmailMGExperts(new HostRibbonControl("AskExpertBtn", null, null)));
            string mail = Directory.GetFiles(dir, "mail-*.txt").Except(old).Single();
            string[] lines = File.ReadAllLines(mail);
            Assert.Equal("To: " + Settings.Current.PriravioExpertEmail, lines[0]);
            Assert.Equal("Subject: " + Resources.label_AskExpertBtn, lines[1]);
            File.Delete(mail);
        }

        // E-mail support writes a mail to the support address of the settings, with the body the installed mail template
        // gives an unregistered copy (no licence here) and the program's diagnostics files attached.
        [Fact]
        public void EmailSupportWritesAMailWithTheTemplateBodyAndTheDiagnostics()
        {
            string dir = Path.Combine(Path.GetTempPath(), "OfficeStandIn-mail");
            Directory.CreateDirectory(dir);
            var old = new HashSet<string>(Directory.GetFiles(dir, "mail-*"));
            string body = XDocument.Load(Path.Combine(Settings.Current.InstallationPath, "EmailPriravio.xml")).Root.Element("Unregistered").Element("Body").Value;
            try {
                Dialogs.Drive(() => Ribbon.EmailMGSupport(new HostRibbonControl("emailMGSupport", null, null)));
                // The mail, beside the copies of its attachments (mail-<time>-<file name>).
                string mail = Directory.GetFiles(dir, "mail-*.txt").Except(old).Single(f => Regex.IsMatch(Path.GetFileName(f), @"^mail-[\d-]+\.txt$"));
                string[] lines = File.ReadAllLines(mail);
                Assert.Equal("To: " + Settings.Current.PriravioSupportEmail, lines[0]);
                Assert.EndsWith("@example.com", Settings.Current.PriravioSupportEmail);
                Assert.Equal("Subject: Support Inquiry", lines[1]);
                Assert.Contains(lines, l => l.StartsWith("Attachment: " + Path.Combine(Settings.Current.CustomDataPath, "WizardDiagnostics.txt") + " (copy: "));
                Assert.Equal(body, lines.Last());
            } finally {
                foreach (string f in Directory.GetFiles(dir, "mail-*").Except(old)) File.Delete(f);
            }
        }

        // With no licence the About box says the licence has expired and shows neither an expiry date nor a serial.
        [Fact]
        public void AboutBoxShowsTheLicenceStateWithoutALicence()
        {
            string status = null, version = null;
            bool expiry = true, serial = true;
            List<string> shown = Dialogs.Drive(() => Ribbon.AboutPriravio(new HostRibbonControl("AboutBtn", null, null)), f => {
                status = Dialogs.Find(f, "labelStatus").Text;
                version = Dialogs.Find(f, "labelVersion").Text;
                expiry = Dialogs.Find(f, "panelExpiration").Visible;
                serial = Dialogs.Find(f, "panelSN").Visible;
                Dialogs.Cancel(f);
            });
            Assert.Equal(new[] { "AboutPriravioDialog" }, shown);
            Assert.Equal(Resources.License_Expired, status);
            Assert.Equal(typeof(AboutPriravioDialog).Assembly.GetName().Version.ToString(), version);
            Assert.False(expiry);
            Assert.False(serial);
        }
    }

    /// <summary>Answers the modal dialogs a job opens, as a person would.</summary>
    static class Dialogs
    {
        public static IEnumerable<Control> All(Control c) { foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; } }
        public static Control Find(Form f, string name) { return All(f).Single(c => c.Name == name); }
        /// <summary>The text of a message box (Mono's message box form draws it; it keeps it in a field).</summary>
        public static string MessageText(Form f) { return (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f); }
        public static void Cancel(Form f) { if (f.CancelButton is Button) ((Button)f.CancelButton).PerformClick(); else f.DialogResult = DialogResult.Cancel; }

        /// <summary>
        /// Runs the job on a UI thread of its own (the session's decliner does not tick there). Each modal dialog it opens
        /// is recorded by its type name and answered by the next answer (Cancel when none is left), on the dialog's loop.
        /// </summary>
        public static List<string> Drive(Action job, params Action<Form>[] answers)
        {
            var shown = new List<string>();
            Exception error = null;
            var thread = new Thread(() => {
                var seen = new HashSet<Form>();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible && !seen.Contains(x)).ToList()) {
                        seen.Add(f);
                        shown.Add(f.GetType().Name);
                        Action<Form> answer = answers.Length >= shown.Count ? answers[shown.Count - 1] : Cancel;
                        f.BeginInvoke((Action)(() => answer(f)));
                    }
                };
                timer.Start();
                try { job(); } catch (Exception ex) { error = ex; }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the job did not end; dialogs: " + string.Join(", ", shown));
            if (error != null) throw new Exception("the job failed", error);
            return shown;
        }
    }
}
