using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using OfficeHost;
using Xunit;

namespace Wizard.Tests
{
    /// <summary>
    /// The PowerPoint add-in started in this process by the stand-in host, as OfficeHost does (unattended: the dialogs it
    /// opens are declined, so the licence check fails and the tests call the code it guards directly). An add-in can start
    /// once per process (its Globals), so the tests of the PowerPoint collection share one session.
    /// </summary>
    public sealed class PowerPointSession : IDisposable
    {
        public readonly HostForm Host;

        public PowerPointSession()
        {
            Program.DeclineDialogs();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Host = new HostForm(true, Path.Combine(dir, "WizardAddin.dll"), new List<string>(), Path.Combine(Path.GetTempPath(), "ppt-session.xml"));
            Host.Show();
            Application.DoEvents();
        }

        public WizardAddin.MainAddIn AddIn { get { return (WizardAddin.MainAddIn)Host.AddIn; } }
        public OfficeStandIn.PowerPoint.PowerPointApplication PowerPoint { get { return (OfficeStandIn.PowerPoint.PowerPointApplication)Host.HostApplication; } }

        public void Dispose()
        {
            Host.Close();
            Host.Dispose();
        }
    }

    [CollectionDefinition("PowerPoint")]
    public class PowerPointCollection : ICollectionFixture<PowerPointSession> { }
}
