using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Registry = Microsoft.Win32.Registry;
using RegistryKey = Microsoft.Win32.RegistryKey;
using RegistryValueKind = Microsoft.Win32.RegistryValueKind;
using Wizard2004;
using Xunit;

namespace Wizard.Tests
{
    /// <summary>
    /// The core's headless and housekeeping jobs through the program's own entries
    /// (ChartWizard.*, the preference manager's data, the add-in's layout methods). The ChartWizard entries start and
    /// shut down a session of their own and end with Application.Exit, which closes every window of the process:
    /// they run in an application domain of their own, beside the shared PowerPoint session.
    /// </summary>
    [Collection("PowerPoint")]
    public class CoreJobsTests
    {
        readonly PowerPointSession session;

        public CoreJobsTests(PowerPointSession session) { this.session = session; }

        // A legacy chart (.wizspec flat file, version 1.00): a simple bar chart (class 2, instance 5), two value axes,
        // then the spreadsheet as row, column, value records up to the two corner records.
        const string LegacySpec = "\"MKOTXT\",\"Priravio Graphics\",\"1.00\"\r\n"
            + "2,5,1,0,#FALSE#,1,0,1,#FALSE#,1,0,\"\"\r\n"
            + "2,1,0,0,100,20,1,\"Value\"\r\n"
            + "1,1,0,0,100,20,1,\"Category\"\r\n"
            + "1,2,\"2001\"\r\n1,3,\"2002\"\r\n2,1,\"North\"\r\n2,2,10\r\n2,3,20\r\n3,1,\"South\"\r\n3,2,30\r\n3,3,40\r\n"
            + "0,0,\"\"\r\n0,0,\"\"\r\n";

        // A legacy chart of version 1.6 whose bar totals show a currency and a unit that are not built in: "Kr" before the
        // number and "kt" after it (format 5); then its value, category and bubble axes, and its data.
        const string LegacySpecWithOwnUnit = "\"MKOTXT\",\"Priravio Graphics\",\"1.6\"\r\n"
            + "2,5,1,0,#TRUE#,5,#TRUE#,0,#TRUE#,\"Kr\",#TRUE#,0,\"kt\",0,0,1,#FALSE#,1,#TRUE#,0,#TRUE#,\"\",#FALSE#,0,\"\",0,0,\"\","
            + "1,#TRUE#,0,#TRUE#,\"\",#FALSE#,0,\"\",0,0,#FALSE#,1,#FALSE#,#FALSE#,#FALSE#,#FALSE#,#FALSE#,#FALSE#,1,\"\"\r\n"
            + "2,1,#TRUE#,0,#TRUE#,\"\",#FALSE#,0,\"\",0,0,1,0,100,20,#TRUE#,1,1,\"Value\",#FALSE#,0,#FALSE#,0,\"\"\r\n"
            + "1,1,#TRUE#,0,#TRUE#,\"\",#FALSE#,0,\"\",0,0,1,0,100,20,#TRUE#,1,1,\"Category\",#FALSE#,0,#FALSE#,0,\"\"\r\n"
            + "3,1,#TRUE#,0,#TRUE#,\"\",#FALSE#,0,\"\",0,0,1,0,1,0.2,#TRUE#,1,0,\"\",#FALSE#,\"\"\r\n"
            + "1,2,\"2001\"\r\n2,1,\"North\"\r\n2,2,30\r\n0,0,\"\"\r\n0,0,\"\"\r\n";

        static object[] ChartArguments = { 9287L, 18256L, "", "PowerPointX", 16777215, "Normal", "US_LETTER_PAPER_8_1_2_BY_11_INCHS", "2003", 1033L, "Legacy.pptx" };

        /// <summary>Runs a static job in a new application domain and returns what it left under "result".</summary>
        static object InDomain(CrossAppDomainDelegate job)
        {
            AppDomain domain = AppDomain.CreateDomain("core-jobs", null, AppDomain.CurrentDomain.SetupInformation);
            try {
                domain.DoCallBack(job);
                return domain.GetData("result");
            } finally {
                AppDomain.Unload(domain);
            }
        }

        static void Result(object value) { AppDomain.CurrentDomain.SetData("result", value); }

        static object[,] GetGrid(Func<byte[]> chart)
        {
            SessionUI.InitializeSession(); // the session, as the add-ins start it before they ask for a chart's data
            object[,] grid = null;
            byte[] input = chart();
            Dialogs.Drive(() => {
                long l1, l2; byte[] b1, b2;
                var a = ChartArguments;
                grid = ChartWizard.GetDataAsArray(input, (long)a[0], (long)a[1], (string)a[2], (string)a[3], (int)a[4],
                    (string)a[5], (string)a[6], (string)a[7], (long)a[8], (string)a[9], out l1, out b1, out l2, out b2);
            });
            return grid;
        }

        static byte[] Sample(string id)
        {
            Settings.LoadingLocation = AppDomain.CurrentDomain.BaseDirectory;
            return File.ReadAllBytes(Directory.GetFiles(Path.Combine(Settings.Current.InstallationPath, "SampleCharts"), id + "-*.xml").Single());
        }

        // A legacy chart handed to the headless entry is converted (LegacyConverter: flat file -> a new chart
        // -> its serialized data) and its data grid comes back to the caller: the header row, then the series rows.
        [Fact]
        public void ReturnsTheDataGridOfALegacyChart()
        {
            var grid = (object[,])InDomain(() => Result(GetGrid(() => Encoding.ASCII.GetBytes(LegacySpec))));
            Assert.NotNull(grid);
            Assert.Equal(new[] { 4, 3 }, new[] { grid.GetLength(0), grid.GetLength(1) });
            Assert.Equal("2001", Convert.ToString(grid[0, 1]));
            Assert.Equal("2002", Convert.ToString(grid[0, 2]));
            Assert.Equal("North", Convert.ToString(grid[2, 0]));
            Assert.Equal("South", Convert.ToString(grid[3, 0]));
            Assert.Equal(new[] { 10.0, 20.0, 30.0, 40.0 }, new[] { grid[2, 1], grid[2, 2], grid[3, 1], grid[3, 2] }.Select(v => Convert.ToDouble(v)).ToArray());
        }

        // A legacy chart converted as the headless entries convert it before loading it: its bar totals keep the file's own
        // currency and unit, so a total of 30 reads Kr30kt.
        [Fact]
        public void LegacyChartKeepsACurrencyAndUnitThatAreNotBuiltIn()
        {
            Assert.Equal("Kr30kt", (string)InDomain(() => {
                SessionUI.InitializeSession();
                bool converted;
                var chart = new MemoryStream(Converter.ConvertWizspec(Encoding.ASCII.GetBytes(LegacySpecWithOwnUnit), out converted));
                var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                for (int i = 0; i < 5; i++) formatter.Deserialize(chart); // version, data grid, presentation, custom currencies and units
                Result(((IBarTotals)formatter.Deserialize(chart)).BarTotalsNumberFormat.FormattedString(30));
            }));
        }

        // A chart kept as XML (a sample chart, as the program writes one) gives the caller its data grid: the header
        // row, the series rows and the empty last row.
        [Fact]
        public void ReturnsTheDataGridOfAChartKeptAsXml()
        {
            var grid = (object[,])InDomain(() => Result(GetGrid(() => Sample("4.03"))));
            Assert.NotNull(grid);
            Assert.Equal(new[] { 5, 4 }, new[] { grid.GetLength(0), grid.GetLength(1) });
            Assert.Equal(new[] { "", "2021", "2022", "2023" }, Enumerable.Range(0, 4).Select(c => Convert.ToString(grid[0, c])).ToArray());
            Assert.Equal(new[] { "North", "South", "East", "" }, Enumerable.Range(1, 4).Select(r => Convert.ToString(grid[r, 0])).ToArray());
            Assert.Equal(new[] { 10.0, 20.0, 30.0, 5.0, 15.0, 25.0, 8.0, 4.0, 12.0 },
                Enumerable.Range(1, 3).SelectMany(r => Enumerable.Range(1, 3).Select(c => Convert.ToDouble(grid[r, c]))).ToArray());
        }

        // The presentation a legacy file was made for. From 3.00 on the file names office, type and paper; older
        // files name only the office (2.01/2.02), and offices outside America get A4; a file of another program is refused.
        [Theory]
        [InlineData("\"MKOTXT\",\"Priravio Graphics\",\"2.01\",\"London\"", "London", "ACROSSTHETABLE", "A4")]
        [InlineData("\"MKOTXT\",\"Priravio Graphics\",\"2.02\",\"Boston\"", "Boston", "ACROSSTHETABLE", "Letter")]
        [InlineData("\"MKOTXT\",\"Cydafen Slide Wizard\",\"3.00\",\"Paris\",\"BOARD\",255,2,\"Letter\"", "Paris", "BOARD", "Letter")]
        [InlineData("\"Priravio Graphics\",\"1.00\"", "", "ACROSSTHETABLE", "Letter")]
        [InlineData("\"MKOTXT\",\"Another Program\",\"3.00\",\"Paris\",\"BOARD\",255,2,\"A4\"", "", "ACROSSTHETABLE", "Letter")]
        public void ReadsTheLegacyPresentation(string header, string office, string type, string paper)
        {
            string file = Path.Combine(Path.GetTempPath(), "legacy-" + Guid.NewGuid().ToString("N") + ".wizspec");
            File.WriteAllText(file, header + "\r\n");
            try {
                PresentationInfo info = new LegacyConverter().GetPresentationInSpec(file);
                Assert.Equal(new[] { office, type, paper }, new[] { info.Office, info.PresentationType, info.PaperSize });
            } finally {
                File.Delete(file);
            }
        }

        static void StartWithoutLicence()
        {
            SessionUI.InitializeSession();
            string licence = Path.Combine(Settings.Current.CustomDataPath, "priravio.lic");
            bool hadLicence = File.Exists(licence);
            bool started = true;
            byte[] output = new byte[1], metafile = new byte[1];
            var shown = new List<string>();
            try {
                shown.AddRange(Dialogs.Drive(ChartWizard.StartWizardStandAlone));
                shown.AddRange(Dialogs.Drive(() => {
                    long l1, l2;
                    started = ChartWizard.StartWizard(null, 9287, 18256, "2003", "PowerPointX", 16777215, "Normal", "US_LETTER_PAPER_8_1_2_BY_11_INCHS",
                        "2003", 1033, "PowerPointX\\Office 11\\Default.pot", out l1, out output, out l2, out metafile);
                }));
            } finally {
                if (!hadLicence) File.Delete(licence);
            }
            Result(new object[] { shown.ToArray(), started, output == null && metafile == null, Application.OpenForms.Count });
        }

        // The standalone wizard start checks the licence first: without one the check's Welcome is declined,
        // StartWizard returns false with no output, and no wizard window is made.
        [Fact]
        public void StandaloneWizardIsRefusedWithoutALicence()
        {
            var r = (object[])InDomain(StartWithoutLicence);
            Assert.Equal(new[] { "Welcome", "Welcome" }, (string[])r[0]);
            Assert.False((bool)r[1]);
            Assert.True((bool)r[2]);
            Assert.Equal(0, (int)r[3]);
        }

        static string Appended(string file, long from)
        {
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                fs.Seek(from, SeekOrigin.Begin);
                return new StreamReader(fs).ReadToEnd();
            }
        }

        static void ChangeLegacyChartToBlackAndWhite()
        {
            SessionUI.InitializeSession();
            string log = Settings.Current.CustomDataPath + "\\ChartWizard.log";
            long logLength = File.Exists(log) ? new FileInfo(log).Length : 0;
            bool changed = true;
            List<string> shown = Dialogs.Drive(() => {
                long l1, l2; byte[] b1, b2;
                var a = ChartArguments;
                changed = ChartWizard.ChangeColor(Encoding.ASCII.GetBytes(LegacySpec), (long)a[0], (long)a[1], (string)a[2], (string)a[3], (int)a[4],
                    (string)a[5], (string)a[6], (string)a[7], (long)a[8], (string)a[9], out l1, out b1, out l2, out b2);
            });
            Result(new object[] { changed, Appended(log, logLength), Settings.Current.LogLevel.ToString() });
        }

        static void ChangeSampleChartToBlackAndWhite()
        {
            Settings.LoadingLocation = AppDomain.CurrentDomain.BaseDirectory;
            SessionUI.InitializeSession();
            string sample = Directory.GetFiles(Path.Combine(Settings.Current.InstallationPath, "SampleCharts"), "4.03-*.xml").Single();
            bool changed = false;
            byte[] xml = null, picture = null;
            Dialogs.Drive(() => {
                long l1, l2;
                var a = ChartArguments;
                changed = ChartWizard.ChangeColor(Encoding.UTF8.GetBytes(File.ReadAllText(sample)), (long)a[0], (long)a[1], (string)a[2], (string)a[3], (int)a[4],
                    (string)a[5], (string)a[6], (string)a[7], (long)a[8], (string)a[9], out l1, out xml, out l2, out picture);
            });
            Result(new object[] { changed, xml, picture });
        }

        // A sample chart's XML turned black and white by the headless entry (its caller's settings loaded, as the add-in
        // loads them from its folder): the chart comes back as XML with a picture in greys only.
        [Fact]
        public void ChangesASampleChartToBlackAndWhite()
        {
            var r = (object[])InDomain(ChangeSampleChartToBlackAndWhite);
            Assert.True((bool)r[0]);
            Assert.Contains("ChartType=\"173\"", Encoding.UTF8.GetString((byte[])r[1]));
            using (var picture = new System.Drawing.Bitmap(new MemoryStream((byte[])r[2]))) {
                var colours = Enumerable.Range(0, picture.Width / 4).SelectMany(x => Enumerable.Range(0, picture.Height / 4).Select(y => picture.GetPixel(x * 4, y * 4))).Distinct().ToList();
                Assert.True(colours.Count > 1);
                Assert.All(colours, c => Assert.True(c.R == c.G && c.G == c.B, c.ToString()));
            }
        }

        // A headless job (here the black-and-white conversion of a legacy chart, which stops once the converted chart, a Marimekko, is read back:
        // LoadExistingChart's chart-type check accepts none of the chart policies' types) writes the diagnostics log,
        // ChartWizard.log in the user data folder, at the level the settings give (Warning: no other is set here): its
        // errors, not its information.
        [Fact]
        public void LogIsWrittenAtTheLevelSet()
        {
            var r = (object[])InDomain(ChangeLegacyChartToBlackAndWhite);
            string written = (string)r[1];
            Assert.False((bool)r[0]);
            Assert.Equal("Warning", r[2]);
            Assert.Contains("Invalid chart type: MARIMEKKO", written);
            Assert.DoesNotContain("Loading older version input data", written);
            Assert.DoesNotContain("=========Start of Session=========", written);
        }

        // Error dialogs: an error escaping the wizard window reaches the backstop handler, which tells the user and ends
        // the wizard (a WizardBackstopException saying whether the chart may still be saved), except for a recoverable error,
        // after which the wizard goes on. A rollbackable error asks: Yes keeps the chart.
        [Theory]
        [InlineData("unrecoverable", DialogResult.OK, false, false)]
        [InlineData("rollbackable", DialogResult.Yes, false, true)]
        [InlineData("rollbackable", DialogResult.No, false, false)]
        [InlineData("recoverable", DialogResult.OK, true, false)]
        [InlineData("application", DialogResult.OK, false, false)]
        [InlineData("other", DialogResult.OK, false, false)]
        public void ErrorsReachingTheBackstopAreShownAndEndTheWizard(string kind, DialogResult answer, bool goesOn, bool keepsChart)
        {
            Exception error = kind == "unrecoverable" ? new WizardUnrecoverableException("x")
                : kind == "rollbackable" ? new WizardRollbackableException("x", null)
                : kind == "recoverable" ? new WizardRecoverableException("x")
                : kind == "application" ? new ApplicationException("x") : (Exception)new InvalidOperationException("x");
            bool silent = RuntimeUserMessage.SilentMode;
            RuntimeUserMessage.SilentMode = false;
            Exception ended = null;
            List<string> shown;
            try {
                shown = Dialogs.Drive(() => {
                    try {
                        ChartWizard.WizardBackstopErrorHandler(null, new ThreadExceptionEventArgs(error));
                    } catch (Exception e) { ended = e; }
                }, f => f.DialogResult = answer);
            } finally {
                RuntimeUserMessage.SilentMode = silent;
                Application.ThreadException -= ChartWizard.WizardBackstopErrorHandler;
            }
            Assert.Equal(new[] { "MessageBoxForm" }, shown);
            Assert.Equal(goesOn, ended == null);
            if (!goesOn) {
                Assert.Equal("WizardBackstopException", ended.GetType().Name);
                Assert.Equal(keepsChart, (bool)ended.GetType().GetProperty("Serializable", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ended));
            }
        }

        // The legacy editor's warning comes again once the time chosen in the settings has passed since it last came:
        // for Monthly, not a week after it but a month after it.
        [Fact]
        public void MonthlyLegacyEditorWarningComesAgainAfterAMonth()
        {
            string file = Settings.Current.CustomDataPath + "\\legacyCheck.txt";
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            var frequency = Settings.Current.LegacyEditorWarningFrequency;
            using (var form = new ChartFormBBS(true)) {
                try {
                    Settings.Current.LegacyEditorWarningFrequency = CheckingFrequency.Monthly;
                    File.WriteAllText(file, "");
                    Func<List<string>> warn = () => DataSheet.Messages(() => typeof(ChartFormBBS).GetMethod("ShowFullEditorWarning", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null));
                    File.SetLastWriteTime(file, DateTime.Now.AddDays(-8));
                    Assert.Empty(warn());
                    File.SetLastWriteTime(file, DateTime.Now.AddDays(-31));
                    Assert.Single(warn());
                } finally {
                    Settings.Current.LegacyEditorWarningFrequency = frequency;
                    if (before != null) File.WriteAllBytes(file, before); else File.Delete(file);
                }
            }
        }

        // The add-in writes the layout file when the editor closes (margins, link connectors, the recent custom colours and
        // the colour buttons' last colours) and restores it when it opens.
        [Fact]
        public void LayoutAndRecentColoursAreSavedAndRestored()
        {
            var addIn = session.AddIn;
            string file = Settings.Current.MGFiles.LayoutFileNameM6;
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            var recent = ColorOptions.RecentCustomColors.ToList();
            var mru = ToolBarManager.MRU_Colors.ToList();
            bool margins = SessionUI.ResizeMode, connectors = SessionUI.ShowManualLinkConnectors;
            try {
                ColorOptions.RecentCustomColors.Clear();
                ColorOptions.AddToMRU(new WizColor(System.Drawing.Color.FromArgb(255, 10, 20, 30).ToArgb()));
                ColorOptions.AddToMRU(new WizColor(System.Drawing.Color.FromArgb(255, 200, 100, 50).ToArgb()));
                WizColor palette = WizColor.WizardColors.SortedItemList[2];
                ToolBarManager.MRU_Colors.Clear();
                ToolBarManager.MRU_Colors["menuAxisColor"] = palette.Name;
                SessionUI.ResizeMode = !margins;
                SessionUI.ShowManualLinkConnectors = false;
                addIn.SaveLayoutM6();

                ColorOptions.RecentCustomColors.Clear();
                ToolBarManager.MRU_Colors.Clear();
                SessionUI.ShowManualLinkConnectors = true;
                addIn.LoadLayoutM6();

                // The list is read back, then filled up with transparent entries to its 32 places.
                Assert.Equal(new[] { "FFC86432", "FF0A141E" }, ColorOptions.RecentCustomColors.Take(2).Select(c => c.Color.ToArgb().ToString("X")).ToArray());
                Assert.Equal(32, ColorOptions.RecentCustomColors.Count);
                Assert.All(ColorOptions.RecentCustomColors.Skip(2), c => Assert.Equal(0, c.Color.A));
                Assert.Equal(palette.Name, ToolBarManager.MRU_Colors["menuAxisColor"]);
                Assert.Equal(!margins, SessionUI.ResizeMode);
                Assert.False(SessionUI.ShowManualLinkConnectors);
            } finally {
                if (before != null) File.WriteAllBytes(file, before); else File.Delete(file);
                ColorOptions.RecentCustomColors.Clear();
                ColorOptions.RecentCustomColors.AddRange(recent);
                ToolBarManager.MRU_Colors.Clear();
                foreach (var e in mru) ToolBarManager.MRU_Colors[e.Key] = e.Value;
                SessionUI.ResizeMode = margins;
                SessionUI.ShowManualLinkConnectors = connectors;
            }
        }

        // The look and feel follows the host: Office 2013 and later get the program's own skin (the PM variant when
        // asked for), older versions the Office theme set in their registry (2010: blue/silver/black; 2007 likewise).
        [Theory]
        [InlineData(16.0, null, false, DevExExtender.SKIN_0FFICE2013)]
        [InlineData(15.0, null, true, DevExExtender.SKIN_0FFICE2013PM)]
        [InlineData(14.0, 3, false, DevExExtender.SKIN_0FFICE2010_BLACK)]
        [InlineData(14.0, 1, false, DevExExtender.SKIN_0FFICE2010_BLUE)]
        [InlineData(14.0, null, false, DevExExtender.SKIN_0FFICE2010_SILVER)]
        [InlineData(12.0, 2, false, DevExExtender.SKIN_0FFICE2007_SILVER)]
        [InlineData(12.0, null, false, DevExExtender.SKIN_0FFICE2007_BLUE)]
        public void SkinFollowsTheHostOffice(double office, object theme, bool pm, string skin)
        {
            string keyName = string.Format("Software\\Microsoft\\Office\\{0}\\Common", office.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture));
            // The first key of the path that is not there yet: it goes again afterwards, with all made below it.
            string made = null;
            for (string k = keyName; k.Contains("\\"); k = k.Substring(0, k.LastIndexOf('\\')))
                using (RegistryKey existing = Registry.CurrentUser.OpenSubKey(k)) if (existing == null) made = k;
            double version = DevExExtender.OfficeVersion;
            try {
                if (theme != null)
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
                        key.SetValue("Theme", (int)theme, RegistryValueKind.DWord);
                DevExExtender.OfficeVersion = office;
                if (pm) DevExExtender.PMSkin = true;
                else DevExExtender.SetColorScheme("");
                using (var bars = new DevExpress.XtraBars.BarAndDockingController()) {
                    bars.ApplyStyle();
                    Assert.Equal(skin, bars.LookAndFeel.SkinName);
                }
            } finally {
                if (made != null) Registry.CurrentUser.DeleteSubKeyTree(made, false);
                DevExExtender.OfficeVersion = version;
                DevExExtender.SetColorScheme("");
            }
        }
    }
}
