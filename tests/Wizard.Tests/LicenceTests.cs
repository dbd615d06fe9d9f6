using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OfficeHost;
using SecurityLibrary;
using Wizard2004;
using Xunit;

namespace Wizard.Tests
{
    /// <summary>
    /// The licence check with no licence: the dialogs are answered through their own controls as a
    /// person would, the licence service and the version page are the stand-in server (stubs/LicenseServer) on a free
    /// port of 127.0.0.1, named by PRIRAVIO_LINK. Nothing passes the check: no valid product key exists.
    /// </summary>
    [Collection("PowerPoint")]
    public class LicenceTests
    {
        readonly PowerPointSession session;

        public LicenceTests(PowerPointSession session) { this.session = session; }

        /// <summary>The licence file: Settings.CustomDataPath (machine installs: the common application data folder).</summary>
        static string LicenceFile { get { return Path.Combine(Settings.Current.CustomDataPath, "priravio.lic"); } }

        /// <summary>
        /// Register on the deactivated ribbon with no licence: the check writes a disabled trial and shows Welcome.
        /// Choice 1 opens the activation dialog (cancelled: back to Welcome, then quit); the trial choice is not offered
        /// with a disabled trial; quit and cancel end the check failed, so the ribbon stays deactivated.
        /// </summary>
        [Theory]
        [InlineData(1, new[] { "Welcome", "LicenseManager", "Welcome" })]
        [InlineData(2, new[] { "Welcome" })]
        [InlineData(3, new[] { "Welcome" })]
        [InlineData(0, new[] { "Welcome" })]
        public void RegisterShowsWelcomeAndEachChoiceLeadsWhereTheCodeSays(int choice, string[] dialogs)
        {
            bool hadFile = File.Exists(LicenceFile);
            bool? trialOffered = null;
            var answers = new List<Action<Form>>();
            if (choice == 1) {
                answers.Add(f => Choose(f, 1));
                answers.Add(Cancel);
                answers.Add(f => Choose(f, 3));
            } else if (choice == 2) {
                // A person can pick only an enabled choice: without the trial the Welcome is declined.
                answers.Add(f => { trialOffered = Radios(f)[1].Enabled; if (trialOffered == true) Choose(f, 2); else Cancel(f); });
            } else if (choice == 3) answers.Add(f => Choose(f, 3));
            else answers.Add(Cancel);
            try {
                List<string> shown = Drive(() => session.AddIn.wizRibbon.RegisterMGDo(new HostRibbonControl("registerMGDeact", "Deactivated", null)), answers);
                Assert.Equal(dialogs, shown.ToArray());
                Assert.False(session.AddIn.wizRibbon.passSecurityCheck);
                if (choice == 2) Assert.False(trialOffered);
                Assert.True(File.Exists(LicenceFile));
                Assert.False(new Security().IsProductActive(false));
            } finally {
                if (!hadFile) File.Delete(LicenceFile);
            }
        }

        /// <summary>
        /// Activation: a key typed in the activation dialog goes to the licence service only when its format passes;
        /// the stand-in refuses it (unknown key: Error3, retry or stop), an unreachable service gives Error2, a malformed key
        /// is rejected in the dialog. Every way ends without a licence (the dialog cancelled: 5).
        /// </summary>
        [Theory]
        [InlineData("trial key", true, new[] { "LicenseManager", "Error3" }, "Activate: refused")]
        [InlineData("trial key", false, new[] { "LicenseManager", "Error2" }, null)]
        [InlineData("12345-67890-12345-67890-12345-67890", true, new[] { "LicenseManager", "MessageBoxForm" }, null)]
        [InlineData("1234-56789-12345-67890-12345-67890", true, new[] { "LicenseManager", "MessageBoxForm" }, null)]
        [InlineData("ABCDE-67890-12345-67890-12345-67890", true, new[] { "LicenseManager", "MessageBoxForm" }, null)]
        [InlineData("12345-67890-12345-67890-12345", true, new[] { "LicenseManager", "MessageBoxForm" }, null)]
        public void ActivationIsRefused(string key, bool serverUp, string[] dialogs, string served)
        {
            // The code's own trial key is the one key whose format passes (EnableTrial stamps the trial file with it).
            string typed = key == "trial key" ? Security.TrialKey : key;
            bool hadFile = File.Exists(LicenceFile);
            using (var server = serverUp ? new StandInServer(null) : null)
            using (new LicenceLink(serverUp ? server.Url : "http://127.0.0.1:" + FreePort())) {
                var answers = new List<Action<Form>> {
                    f => { TypeIn(f, typed); Accept(f); if (f.DialogResult == DialogResult.None) Cancel(f); },
                    Cancel
                };
                long outcome = 0;
                List<string> shown;
                try {
                    shown = Drive(() => outcome = new Security().DoActivationProcess(true, false), answers);
                } finally {
                    if (!hadFile) File.Delete(LicenceFile);
                }
                Assert.Equal(dialogs, shown.ToArray());
                Assert.Equal(5, outcome);
                Assert.False(new Security().IsProductActive(false));
                if (server != null) {
                    string log = server.Log;
                    if (served != null) Assert.Contains(served, log);
                    else Assert.DoesNotContain("POST", log);
                }
            }
        }

        /// <summary>The Excel add-in's silent check at ribbon creation shows no dialog and gives the deactivated tab.</summary>
        [Fact]
        public void ExcelSilentCheckGivesTheDeactivatedRibbon()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string work = Path.Combine(Path.GetTempPath(), "xl-licence-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(work, "home"));
            var psi = new ProcessStartInfo("mono", string.Format("\"{0}\" excel --addin \"{1}\" --save \"{2}\" btAboutDeact InsertPriravioWithData_1",
                Path.Combine(dir, "OfficeHost.exe"), Path.Combine(dir, "WizardAddIn.Excel.dll"), Path.Combine(work, "result.xml"))) {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = work
            };
            // Its own Mono registry (licence marks), and no licence service.
            psi.EnvironmentVariables["HOME"] = Path.Combine(work, "home");
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["PRIRAVIO_LINK"] = "http://127.0.0.1:" + FreePort();
            try {
                using (Process p = Process.Start(psi)) {
                    var output = p.StandardOutput.ReadToEndAsync();
                    var errors = p.StandardError.ReadToEndAsync();
                    bool exited = p.WaitForExit(180000);
                    if (!exited) p.Kill();
                    string log = output.Result + errors.Result;
                    Assert.True(exited, "timeout\n" + log);
                    string[] declined = errors.Result.Split('\n').Where(l => l.StartsWith("dialog declined: ")).ToArray();
                    Assert.DoesNotContain("dialog declined: " + Utility.PRODUCTFULLNAME, declined);
                    Assert.Single(declined.Where(l => l.StartsWith("dialog declined: About")));
                    Assert.DoesNotContain("btAboutDeact failed", log);
                    Assert.Contains("The ribbon has no control InsertPriravioWithData_1", log);
                }
            } finally {
                Directory.Delete(work, true);
            }
        }

        /// <summary>
        /// Storage: the chart XML the add-in keeps in shape tags is encrypted (chunked above 262144 characters) and
        /// read back as written; data encrypted under another key does not decrypt (the readers' callers catch the error).
        /// </summary>
        [Theory]
        [InlineData(1)]
        [InlineData(20000)]
        public void ChartDataInShapeTagsIsEncryptedAndReadBack(int points)
        {
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><chart version=\"6.0\">"
                + string.Concat(Enumerable.Range(0, points).Select(i => "<point x=\"" + i + "\" y=\"" + (i * 7 % 13) + "\" />")) + "</chart>";
            // The PowerPoint add-in's ChartEditor (the Excel add-in has one of the same name).
            Type editor = typeof(WizardAddin.MainAddIn).Assembly.GetType("WizardAddin.ChartEditor");
            MethodInfo create = editor.GetMethod("createPriravioChartPictureShape", BindingFlags.NonPublic | BindingFlags.Static);
            MethodInfo save = editor.GetMethod("SaveChartDataToTags", BindingFlags.NonPublic | BindingFlags.Static);
            MethodInfo read = editor.GetMethod("getChartDataFromShape");
            var shapes = session.PowerPoint.ActivePresentation.Slides[1].Shapes;
            var shape = shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, 10, 10, 100, 100);
            try {
                create.Invoke(null, new object[] { shape, xml, new ExcelData() });
                int chunks = int.Parse(shape.Tags["PriravioXmlTags"]);
                Assert.Equal(points > 1, chunks > 1);
                Assert.False(shape.Tags["PriravioXML1"].StartsWith("<?xml"));
                Assert.Equal(xml, read.Invoke(null, new object[] { shape }));

                string otherKey = new Utility().EncryptMessage(xml, Utility.SALT_VALUE, "CLIENT_KEY_PLACEHOLDER", "");
                save.Invoke(null, new object[] { shape, otherKey, new ExcelData() });
                Assert.Throws<TargetInvocationException>(() => read.Invoke(null, new object[] { shape }));
            } finally {
                shape.Delete();
            }
        }

        /// <summary>
        /// Section 4 (2): the version check reads the page of the stand-in server; a newer version shows the new-version dialog (no download
        /// address: its Esc button is Continue, which records that version as seen today), an equal or older one records the
        /// running version with today's date.
        /// </summary>
        [Theory]
        [InlineData("99.0.0.0", true)]
        [InlineData("0.0.0.1", false)]
        public void VersionCheckReadsThePageAndDecides(string pageVersion, bool newer)
        {
            string page = Path.Combine(Path.GetTempPath(), "version-" + Guid.NewGuid().ToString("N") + ".html");
            File.WriteAllText(page, "<html><body>\n<div id=\"version\">" + pageVersion + "</div>\n<div id=\"release-notes\" class=\"notes\">Notes.</div>\n"
                + "<div id=\"download-url\"></div>\n<div id=\"cmd\"></div>\n</body></html>");
            string check = Path.Combine(Settings.Current.CustomDataPath, "VCheck.txt");
            string before = File.Exists(check) ? File.ReadAllText(check) : null;
            try {
                using (var server = new StandInServer(page))
                using (new LicenceLink(server.Url)) {
                    // The page address is fixed from PRIRAVIO_LINK when UpdatesManager is first used (the session may
                    // have used it already).
                    UpdatesManager.CheckVersionPageURL = Utility.LINK_PRIRAVIO + "/CheckVersion/Default.aspx";
                    Version latest = null;
                    List<string> shown = Drive(() => latest = UpdatesManager.CheckNewerVersion(true), new List<Action<Form>> { Cancel });
                    Assert.Equal(new Version(pageVersion), latest);
                    Assert.Contains("GET /CheckVersion/Default.aspx?Ser=", server.Log);
                    Assert.Equal(newer ? new[] { "NewVersionDialog" } : new string[0], shown.ToArray());
                    string written = File.ReadAllText(check).Trim();
                    Assert.Equal((newer ? pageVersion : typeof(AboutPriravioDialog).Assembly.GetName().Version.ToString()) + ";" + DateTime.Today.ToShortDateString(), written);
                }
            } finally {
                File.Delete(page);
                if (before == null) File.Delete(check); else File.WriteAllText(check, before);
                UpdatesManager.CheckVersionPageURL = Utility.LINK_PRIRAVIO + "/CheckVersion/Default.aspx";
            }
        }

        // ---- answering the dialogs as a person would ----

        static List<RadioButton> Radios(Form f) { return Dialogs.All(f).OfType<RadioButton>().ToList(); }
        static void Choose(Form f, int choice) { Radios(f)[choice - 1].Checked = true; Accept(f); }
        static void Accept(Form f) { ((Button)f.AcceptButton).PerformClick(); }
        static void Cancel(Form f) { Dialogs.Cancel(f); }
        static void TypeIn(Form f, string text) { Dialogs.All(f).OfType<TextBox>().Single(t => !t.ReadOnly).Text = text; }
        static List<string> Drive(Action job, List<Action<Form>> answers) { return Dialogs.Drive(job, answers.ToArray()); }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>PRIRAVIO_LINK set for the test's time.</summary>
        sealed class LicenceLink : IDisposable
        {
            readonly string old = Environment.GetEnvironmentVariable("PRIRAVIO_LINK");
            public LicenceLink(string url) { Environment.SetEnvironmentVariable("PRIRAVIO_LINK", url); }
            public void Dispose() { Environment.SetEnvironmentVariable("PRIRAVIO_LINK", old); }
        }

        /// <summary>stubs/LicenseServer on a free port of 127.0.0.1; Log is what it printed.</summary>
        sealed class StandInServer : IDisposable
        {
            readonly Process process;
            readonly System.Text.StringBuilder log = new System.Text.StringBuilder();
            public readonly string Url;

            public StandInServer(string versionPage)
            {
                int port = FreePort();
                Url = "http://127.0.0.1:" + port;
                var psi = new ProcessStartInfo("mono", string.Format("\"{0}\" --port {1}{2}", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenseServer.exe"),
                    port, versionPage == null ? "" : " --version-page \"" + versionPage + "\"")) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                var listening = new ManualResetEventSlim();
                process = new Process { StartInfo = psi };
                process.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); if (e.Data != null && e.Data.StartsWith("Listening")) listening.Set(); };
                process.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                Assert.True(listening.Wait(30000), "the stand-in server did not start: " + Log);
            }

            public string Log { get { Thread.Sleep(200); lock (log) return log.ToString(); } }

            public void Dispose()
            {
                if (!process.HasExited) process.Kill();
                process.WaitForExit(5000);
                process.Dispose();
            }
        }
    }
}
