using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using OfficeStandIn.Excel;
using Xunit;

namespace Wizard.Excel.Tests
{
    // In the Excel collection, so the add-in's session is started first (the settings this process reads are the add-in's).
    [Collection("Excel")]
    public class ExcelStartTests
    {
        /// <summary>
        /// The stand-in Excel host (OfficeHost.exe, unattended) starts the add-in as VSTO does. Its licence check is
        /// silent: without a licence it shows nothing and the ribbon is the deactivated tab, whose About button reaches its
        /// callback (a dialog, declined). The workbook is saved and closing the host runs the add-in's shutdown, which writes
        /// its layout file (exit code 0 only when every step ran).
        /// </summary>
        [Fact]
        public void StartsBehindTheSilentLicenceCheckWithTheDeactivatedRibbon()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string work = Path.Combine(Path.GetTempPath(), "xl-start-" + Guid.NewGuid().ToString("N"));
            string saved = Path.Combine(work, "result.xml");
            Directory.CreateDirectory(Path.Combine(work, "home"));
            Wizard2004.SessionUI.InitializeSession(); // the settings, for the add-in's data folder
            string layout = Wizard2004.Settings.Current.CustomDataPath + "\\wizardExcellayout.wiz";
            DateTime started = DateTime.UtcNow.AddSeconds(-1);
            var psi = new ProcessStartInfo("mono", string.Format("\"{0}\" excel --addin \"{1}\" --save \"{2}\" btAboutDeact",
                Path.Combine(dir, "OfficeHost.exe"), Path.Combine(dir, "WizardAddIn.Excel.dll"), saved)) {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = work
            };
            // The licence marks live in the Mono registry under $HOME/.mono/registry: each run has its own.
            psi.EnvironmentVariables["HOME"] = Path.Combine(work, "home");
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi)) {
                var output = p.StandardOutput.ReadToEndAsync();
                var errors = p.StandardError.ReadToEndAsync();
                bool exited = p.WaitForExit(180000);
                if (!exited) p.Kill();
                string log = output.Result + errors.Result;
                Assert.True(exited && p.ExitCode == 0, "exit " + (exited ? p.ExitCode.ToString() : "timeout") + "\n" + log);
                Assert.Equal(new[] { "dialog declined: About Dialog Caption" }, errors.Result.Split('\n').Where(l => l.StartsWith("dialog declined: ")).Select(l => l.TrimEnd('\r')));
                Assert.Contains("<workbook ", File.ReadAllText(saved));
                Assert.True(File.GetLastWriteTimeUtc(layout) >= started, "the shutdown wrote no layout file " + layout);
            }
        }
    }

    /// <summary>Workbook housekeeping while the add-in runs.</summary>
    [Collection("Excel")]
    public class ExcelWorkbookTests
    {
        readonly ExcelSession session;

        public ExcelWorkbookTests(ExcelSession session) { this.session = session; }

        static readonly object[,] Table = { { "", "2019", "2020" }, { "North", 1, 2 }, { "South", 3, 4 } };

        /// <summary>Closing a workbook while one of its charts is open in the editor saves the chart into its shape and
        /// closes the editor.</summary>
        [Fact]
        public void ClosingAWorkbookSavesAndClosesItsOpenChart()
        {
            XlWorkbook book = session.NewBook(Table);
            XlWorksheet sheet = ExcelSession.Sheet(book);
            try {
                Assert.Equal(new[] { Wizard2004.Resources.Chart_Data }, session.EditNewChart(sheet));
                session.Switch(true);
                Assert.True(session.AddIn.chartEditor.IsFormOpened());
                session.Declined(() => book.Close(false));
                Assert.False(session.AddIn.chartEditor.IsFormOpened());
                Assert.Null(Wizard2004.Session.ChartPolicy);
                XlShapeModel chart = sheet.ShapeList.List.Single();
                Assert.NotNull(chart.Picture);
                Assert.Contains("mkkoexcel__", chart.AlternativeText);
            } finally {
                session.CloseEditor();
                session.Switch(false);
            }
        }

        /// <summary>In a workbook with more names than the settings allow (MaxExcelNames) opening a chart warns that its
        /// links will not be kept current (as many names as allowed are within the limit).</summary>
        [Fact]
        public void OpeningAChartInAWorkbookWithTooManyNamesWarns()
        {
            XlWorkbook book = session.NewBook(Table);
            try {
                for (int i = 1; i < Wizard2004.Settings.Current.MaxExcelNames; i++)
                    book.Names.Add("Name_" + i, "=Sheet1!$A$1");
                session.Link(book, "A1:C3");
                Assert.False(session.AddIn.HasTooManyNames);
                book.Names.Add("Sales", "=Sheet1!$B$2:$C$3");
                Assert.True(session.AddIn.HasTooManyNames);
                Assert.Equal(new[] { Wizard2004.Resources.Chart_Data, Wizard2004.Resources.Priravio_Graphics }, session.EditNewChart(ExcelSession.Sheet(book)));
            } finally {
                session.CloseEditor();
                book.Close(false);
            }
        }
    }
}
