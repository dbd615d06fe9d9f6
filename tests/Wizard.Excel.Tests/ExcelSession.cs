using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OfficeHost;
using OfficeStandIn.Excel;
using WizardAddin;
using Xunit;

namespace Wizard.Excel.Tests
{
    /// <summary>
    /// The Excel add-in started in this process by the stand-in host, as OfficeHost does (unattended: the dialogs it opens
    /// are declined, so the licence check fails and the tests call the code it guards directly). The add-in can start once
    /// per process (its Globals), so the tests of the Excel collection share one session; each test works in a workbook of
    /// its own.
    /// </summary>
    public sealed class ExcelSession : IDisposable
    {
        public readonly HostForm Host;

        public ExcelSession()
        {
            Program.DeclineDialogs();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Host = new HostForm(false, Path.Combine(dir, "WizardAddIn.Excel.dll"), new List<string>(), Path.Combine(Path.GetTempPath(), "excel-session.xml"));
            Host.Show();
            Application.DoEvents();
        }

        public MainExcelAddIn AddIn { get { return (MainExcelAddIn)Host.AddIn; } }
        public PriravioExcelRibbon Ribbon { get { return AddIn.theRibbon; } }
        public ExcelApplication Excel { get { return (ExcelApplication)Host.HostApplication; } }
        /// <summary>What the PowerPoint add-in reaches through Excel's COM add-in list: the add-in's automation object.</summary>
        public IExcelAddInUtilities Api { get { return (IExcelAddInUtilities)Excel.ComAddIns.Items.Single().Object; } }

        /// <summary>A new workbook, active, with the values written from A1.</summary>
        public XlWorkbook NewBook(object[,] values)
        {
            var book = (XlWorkbook)Excel.Workbooks.Add();
            Sheet(book).get_Range("A1").get_Resize(values.GetLength(0), values.GetLength(1)).Value2 = values;
            return book;
        }

        public static XlWorksheet Sheet(XlWorkbook book) { return (XlWorksheet)book.ActiveSheet; }

        public static HostRibbonControl Control(string id, string tag = null) { return new HostRibbonControl(id, tag, null); }

        /// <summary>Selects the cells and links them as PowerPoint does (COM CreateLinkFromSelectedRange); returns the range's name.</summary>
        public XlName Link(XlWorkbook book, string address)
        {
            Sheet(book).get_Range(address).Select();
            string info = Api.CreateLinkFromSelectedRange();
            Assert.NotEqual("", info);
            return (XlName)book.Names.Item(info.Split(new[] { "~~" }, StringSplitOptions.None)[1]);
        }

        /// <summary>The ribbon's on/off button, pressed until the add-in is in the state asked for (turning on starts its event handlers).</summary>
        public void Switch(bool on)
        {
            if (on && AddIn.PriravioOn) Ribbon.PriravioOnOff(Control("PriravioOnOff"));
            if (AddIn.PriravioOn != on) Ribbon.PriravioOnOff(Control("PriravioOnOff"));
        }

        /// <summary>Runs the action and lets queued work (the add-in's BeginInvoke commands) run; returns the titles of the dialogs declined meanwhile.</summary>
        public List<string> Declined(Action action)
        {
            TextWriter old = Console.Error;
            var log = new StringWriter();
            Console.SetError(log);
            try {
                action();
                for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(10); }
            } finally {
                Console.SetError(old);
            }
            return log.ToString().Split('\n').Where(l => l.StartsWith("dialog declined: ")).Select(l => l.Substring(17).TrimEnd('\r')).ToList();
        }

        /// <summary>Runs the action as Declined does, with the first modal dialog of type T answered by the answer (the others declined).</summary>
        public List<string> Answering<T>(Action action, Action<T> answer) where T : Form
        {
            var decliner = (System.Windows.Forms.Timer)typeof(Program).GetField("decliner", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (s, e) => {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form == null) return;
                timer.Stop();
                answer(form);
                decliner.Start();
            };
            decliner.Stop();
            timer.Start();
            try {
                return Declined(action);
            } finally {
                timer.Dispose();
                decliner.Start();
            }
        }

        /// <summary>Clicks the dialog's button of that name, as a person would.</summary>
        public static void Click(Form dialog, string button) { ((Button)dialog.Controls.Find(button, true).Single()).PerformClick(); }

        /// <summary>A chart shape on the sheet, selected, opened in the editor with the ribbon's edit button. The shape is marked
        /// as a chart with no chart in it yet (reading a saved chart's XML is the known limit): the editor asks for the type of the
        /// new chart and the first one is taken; it then asks for the cell to put the data of a chart without linked cells (declined).
        /// Returns the titles of the dialogs declined.</summary>
        public List<string> EditNewChart(XlWorksheet sheet)
        {
            var shape = (XlShapeModel)sheet.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, 40, 30, 300, 200);
            shape.AlternativeText = "mkkoexcel__mkko__";
            shape.Select();
            return Answering<Wizard2004.ChartSelectorForm>(() => Ribbon.StartEditingPriravioChart(Control("emf_copendEditView")), f => Click(f, "buttonOK"));
        }

        /// <summary>The control of that id on the full ribbon used as a person would: the host shows the ribbon XML the add-in gives
        /// once licensed (the licence check keeps it from the host here) and calls the control's callback with its id and tag.</summary>
        public void Press(string id)
        {
            var shown = (RibbonHost)typeof(HostForm).GetField("ribbon", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Host);
            var full = new RibbonHost(Ribbon, () => Excel.ActiveWindow);
            try {
                full.Load((string)typeof(PriravioExcelRibbon).GetMethod("GetPriravioExcelRibbon", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ribbon, null));
                full.Run(id);
            } finally {
                Ribbon.Ribbon_Load(shown);
                full.Tabs.Dispose();
            }
        }

        /// <summary>The editor's Close button on the ribbon (the chart is saved into its shape).</summary>
        public void CloseEditor()
        {
            if (AddIn.chartEditor.IsFormOpened())
                Declined(() => Ribbon.PriravioChartRibbonCommands(Control("wmf_closeEditView", "CloseChartEditor")));
        }

        public void Dispose()
        {
            Host.Close();
            Host.Dispose();
        }
    }

    [CollectionDefinition("Excel")]
    public class ExcelCollection : ICollectionFixture<ExcelSession> { }
}
