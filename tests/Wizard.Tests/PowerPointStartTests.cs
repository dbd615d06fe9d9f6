using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Wizard.Tests
{
    public class PowerPointStartTests
    {
        /// <summary>
        /// The stand-in PowerPoint host (OfficeHost.exe, unattended) starts the add-in as VSTO does. With no licence
        /// the start-up check writes a disabled trial and shows Welcome, which the host declines, so the ribbon is the
        /// deactivated tab: its About button reaches its callback (a dialog, declined too); the document is saved and the
        /// add-in shuts down (exit code 0 only when every step ran).
        /// </summary>
        [Fact]
        public void StartsBehindTheLicenceCheckWithTheDeactivatedRibbon()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string work = Path.Combine(Path.GetTempPath(), "ppt-start-" + Guid.NewGuid().ToString("N"));
            string saved = Path.Combine(work, "result.xml");
            Directory.CreateDirectory(Path.Combine(work, "home"));
            var psi = new ProcessStartInfo("mono", string.Format("\"{0}\" powerpoint --addin \"{1}\" --save \"{2}\" btAboutDeact",
                Path.Combine(dir, "OfficeHost.exe"), Path.Combine(dir, "WizardAddin.dll"), saved)) {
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
                Assert.Contains("dialog declined: " + SecurityLibrary.Utility.PRODUCTFULLNAME, errors.Result);
                Assert.Equal(2, errors.Result.Split('\n').Count(l => l.StartsWith("dialog declined: ")));
                Assert.Contains("<slide ", File.ReadAllText(saved));
            }
        }
    }
}
