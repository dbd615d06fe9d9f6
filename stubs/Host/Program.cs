// Stand-in for the PowerPoint / Excel host process: creates the in-memory application with an empty document, starts the add-in as the VSTO runtime does, shows ribbon, document and task panes, and runs ribbon commands unattended.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using OfficeStandIn;
using OfficeStandIn.Excel;
using OfficeStandIn.PowerPoint;
using OfficeStandIn.Tools;

namespace OfficeHost {
    /// <summary>
    /// OfficeHost powerpoint|excel [--addin path.dll] [--save file] [control ids, id=itemId, id#index, select:name, msgraph:name ...]
    /// Without commands it shows the window; with commands it runs them in order, saves the document (default
    /// OfficeHost-result.xml) and exits, 0 when every command ran.
    /// </summary>
    public static class Program {
        [STAThread]
        public static int Main(string[] args) {
            if (args.Length == 0 || (args[0] != "powerpoint" && args[0] != "excel")) {
                Console.Error.WriteLine("usage: OfficeHost powerpoint|excel [--addin path.dll] [--save file] [control ids | id=itemId | id#index | select:name | msgraph:name ...]");
                return 2;
            }
            // Libraries the add-in's folder lacks come from this program's folder.
            string hostDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) => {
                string f = Path.Combine(hostDir, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(f) ? Assembly.LoadFrom(f) : null;
            };
            bool ppt = args[0] == "powerpoint";
            string addinPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ppt ? "WizardAddin.dll" : "WizardAddIn.Excel.dll");
            string save = "OfficeHost-result.xml";
            var commands = new List<string>();
            for (int i = 1; i < args.Length; i++) {
                if (args[i] == "--addin" && i + 1 < args.Length) addinPath = Path.GetFullPath(args[++i]);
                else if (args[i] == "--save" && i + 1 < args.Length) save = Path.GetFullPath(args[++i]);
                else commands.Add(args[i]);
            }
            // As the VSTO runtime does, the add-in runs in an application domain based in its own folder (its plug-ins
            // and config are found there); this program re-enters itself in that domain.
            string addinDir = Path.GetDirectoryName(addinPath);
            if (!string.Equals(Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory).TrimEnd('/', '\\'), addinDir.TrimEnd('/', '\\'), StringComparison.Ordinal)) {
                var setup = new AppDomainSetup { ApplicationBase = addinDir };
                if (File.Exists(addinPath + ".config")) setup.ConfigurationFile = addinPath + ".config";
                AppDomain domain = AppDomain.CreateDomain(Path.GetFileNameWithoutExtension(addinPath), null, setup);
                var forwarded = new List<string> { args[0], "--addin", addinPath, "--save", Path.GetFullPath(save) };
                forwarded.AddRange(commands);
                return domain.ExecuteAssembly(Assembly.GetExecutingAssembly().Location, forwarded.ToArray());
            }
            Application.EnableVisualStyles();
            if (commands.Count > 0) DeclineDialogs();
            var host = new HostForm(ppt, addinPath, commands, Path.GetFullPath(save));
            Application.Run(host);
            return host.ExitCode;
        }

        static Timer decliner;
        /// <summary>Unattended runs: each modal form the add-in opens (a dialog, a message box) is answered with Cancel, as a person
        /// declining it would, and its title goes to stderr. Interactive runs leave dialogs to the person.</summary>
        public static void DeclineDialogs() {
            if (decliner != null) return;
            var seen = new HashSet<Form>();
            decliner = new Timer { Interval = 250 };
            decliner.Tick += (s, e) => {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList()) {
                    if (seen.Add(f)) Console.Error.WriteLine("dialog declined: " + f.Text);
                    f.DialogResult = DialogResult.Cancel;
                }
            };
            decliner.Start();
        }
    }

    public class HostForm : Form {
        readonly bool ppt;
        readonly List<string> commands;
        readonly string savePath;
        readonly HostFactory factory = new HostFactory();
        readonly HostServices services = new HostServices();
        readonly PowerPointApplication pptApp;
        readonly ExcelApplication xlApp;
        readonly DocumentPane pane;
        readonly Dictionary<HostTaskPane, Control> docked = new Dictionary<HostTaskPane, Control>();
        readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 20 };
        AddInBase addin;
        RibbonHost ribbon;
        int failures;
        public int ExitCode { get; private set; }
        /// <summary>The add-in and the host application it runs in.</summary>
        public AddInBase AddIn { get { return addin; } }
        public object HostApplication { get { return (object)pptApp ?? xlApp; } }

        static void CallProtected(object o, string name) {
            MethodInfo m = typeof(AddInBase).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { m.Invoke(o, null); } catch (TargetInvocationException e) { throw e.InnerException; }
        }
        static object CallProtectedResult(object o, string name) {
            MethodInfo m = typeof(AddInBase).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return m.Invoke(o, null); } catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public HostForm(bool ppt, string addinPath, List<string> commands, string savePath) {
            this.ppt = ppt; this.commands = commands; this.savePath = savePath;
            Text = (ppt ? "PowerPoint" : "Excel") + " (stand-in) - " + Path.GetFileName(addinPath);
            Size = new Size(1280, 860);
            if (ppt) {
                pptApp = new PowerPointApplication();
                ((PptPresentations)pptApp.Presentations).Add();
                pane = new SlidePane(pptApp);
                pptApp.Bars.FindBounds = PaneBounds;
                pptApp.PointsToScreen = (x, y) => pane.PointsToScreen(x, y);
                services.AddHostItem("Application", pptApp);
            } else {
                xlApp = new ExcelApplication();
                xlApp.Workbooks.Add();
                pane = new SheetPane(xlApp);
                xlApp.Bars.FindBounds = PaneBounds;
                xlApp.PointsToScreen = (x, y) => pane.PointsToScreen(x, y);
                services.AddHostItem("Application", xlApp);
            }
            pane.Dock = DockStyle.Fill;
            Controls.Add(pane);
            Controls.Add(status);
            factory.PanesChanged += (s, e) => { if (IsHandleCreated) BeginInvoke((Action)DockPanes); };
            HandleCreated += (s, e) => {
                if (pptApp != null) { pptApp.WindowHandle = Handle; pptApp.SlidePaneHandle = pane.Handle; } else xlApp.WindowHandle = Handle;
            };
            StartAddIn(addinPath);
        }

        /// <summary>What the VSTO runtime does: construct the add-in with (factory, services), initialize it, raise Startup, ask for its ribbon and automation object.</summary>
        void StartAddIn(string path) {
            Assembly asm = Assembly.LoadFrom(path);
            Type type = asm.GetTypes().Where(t => typeof(AddInBase).IsAssignableFrom(t) && !t.IsAbstract)
                .OrderByDescending(t => t.GetCustomAttributes(typeof(StartupObjectAttribute), false).Length).First();
            ConstructorInfo ctor = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).First(c => c.GetParameters().Length == 2);
            try { addin = (AddInBase)ctor.Invoke(new object[] { factory, services }); } catch (TargetInvocationException e) { throw e.InnerException; }
            CallProtected(addin, "Initialize");
            CallProtected(addin, "InitializeDataBindings");
            var ext = (IRibbonExtensibility)CallProtectedResult(addin, "CreateRibbonExtensibilityObject");
            object automation = CallProtectedResult(addin, "RequestComAddInAutomationService");
            CallProtected(addin, "FinishInitialization");
            var comAddIn = new StandInCOMAddIn(asm.GetName().Name, type.FullName, automation);
            if (pptApp != null) pptApp.ComAddIns.Items.Add(comAddIn); else xlApp.ComAddIns.Items.Add(comAddIn);
            if (ext != null) {
                ribbon = new RibbonHost(ext, () => pptApp != null ? (object)pptApp.ActiveWindow : xlApp.ActiveWindow);
                ribbon.Failed = (what, e) => { failures++; Console.Error.WriteLine("ribbon callback " + what + " failed: " + e); status.Text = what + ": " + e.Message; };
                Controls.Add(ribbon.Tabs);
                ribbon.Load(ext.GetCustomUI(ppt ? "Microsoft.PowerPoint.Presentation" : "Microsoft.Excel.Workbook"));
            }
        }

        Rectangle? PaneBounds(string title) {
            foreach (var kv in docked) if (kv.Key.Title == title && kv.Value.IsHandleCreated) return kv.Value.RectangleToScreen(kv.Value.ClientRectangle);
            // A pane not placed yet (just made or shown) has a bar already, of the pane's size.
            HostTaskPane p = factory.Panes.FirstOrDefault(x => x.Title == title);
            return p == null ? (Rectangle?)null : new Rectangle(Location, new Size(p.Width, p.Height));
        }

        /// <summary>Shows each visible task pane docked on its side (or in a tool window when floating), sized as the add-in asked.</summary>
        void DockPanes() {
            foreach (HostTaskPane p in docked.Keys.ToList())
                if (!p.Visible || !factory.Panes.Contains(p)) { Control c = docked[p]; docked.Remove(p); c.Controls.Remove(p.Control); if (c is Form) ((Form)c).Close(); else { Controls.Remove(c); c.Dispose(); } }
            foreach (HostTaskPane p in factory.Panes.Where(x => x.Visible).ToList()) {
                Control c;
                if (!docked.TryGetValue(p, out c)) {
                    HostTaskPane pane = p;
                    var close = new Button { Text = "×", Dock = DockStyle.Right, Width = 22 };
                    close.Click += (s, e) => pane.HideByUser();
                    var title = new Panel { Dock = DockStyle.Top, Height = 22 };
                    title.Controls.Add(new Label { Text = p.Title, Dock = DockStyle.Fill });
                    title.Controls.Add(close);
                    p.Control.Dock = DockStyle.Fill;
                    if (p.DockPosition == MsoCTPDockPosition.msoCTPDockPositionFloating) {
                        var f = new Form { Text = p.Title, FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Owner = this };
                        f.Controls.Add(p.Control);
                        f.FormClosing += (s, e) => { if (docked.ContainsKey(pane)) { e.Cancel = true; pane.HideByUser(); } };
                        c = f;
                        f.Show(this);
                    } else {
                        var holder = new Panel { BorderStyle = BorderStyle.FixedSingle };
                        holder.Controls.Add(p.Control);
                        holder.Controls.Add(title);
                        c = holder;
                        Controls.Add(holder);
                        Controls.SetChildIndex(holder, 1);
                    }
                    docked[p] = c;
                }
                if (c is Form) c.Size = new Size(p.Width, p.Height);
                else {
                    c.Dock = p.DockPosition == MsoCTPDockPosition.msoCTPDockPositionLeft ? DockStyle.Left : p.DockPosition == MsoCTPDockPosition.msoCTPDockPositionTop ? DockStyle.Top
                        : p.DockPosition == MsoCTPDockPosition.msoCTPDockPositionBottom ? DockStyle.Bottom : DockStyle.Right;
                    if (c.Dock == DockStyle.Left || c.Dock == DockStyle.Right) c.Width = p.Width; else c.Height = p.Height;
                }
            }
        }

        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            if (pptApp != null) pptApp.WindowActivated();
            DockPanes();
            if (commands.Count > 0) BeginInvoke((Action)RunCommands);
        }

        /// <summary>Runs the command line in order, saves the document and closes.</summary>
        void RunCommands() {
            foreach (string c in commands) {
                Console.WriteLine("run " + c);
                try {
                    if (c.StartsWith("select:")) Select(c.Substring(7));
                    else if (c.StartsWith("msgraph:")) AddGraph(c.Substring(8));
                    else if (ribbon != null) ribbon.Run(c);
                    else throw new InvalidOperationException("The add-in has no ribbon");
                } catch (Exception ex) { failures++; Console.Error.WriteLine(c + " failed: " + ex); }
                Application.DoEvents();
            }
            try {
                if (pptApp != null) pptApp.ActivePresentation.SaveCopyAs(savePath);
                else ((XlWorkbook)xlApp.ActiveWorkbook).SaveAs(savePath);
                Console.WriteLine("saved " + savePath);
            } catch (Exception ex) { failures++; Console.Error.WriteLine("save failed: " + ex); }
            ExitCode = failures == 0 ? 0 : 1;
            Close();
        }

        /// <summary>select:name picks the shape of that name on the current slide or sheet (on a sheet also a cell address).</summary>
        void Select(string name) {
            if (pptApp != null) {
                PptSlide slide = ((PptWindow)pptApp.ActiveWindow).CurrentSlide;
                slide.Shapes[name].Select(MsoTriState.msoTrue);
            } else {
                var sheet = (XlWorksheet)xlApp.ActiveSheet;
                XlShapeModel s = sheet.ShapeList.List.FirstOrDefault(x => x.Name == name);
                if (s != null) s.Select(true); else sheet.Range[name].Select();
            }
        }

        /// <summary>msgraph:name puts a new MS Graph chart of that name in the middle of the current slide, as a presentation that holds one has it.</summary>
        void AddGraph(string name) {
            if (pptApp == null) throw new InvalidOperationException("MS Graph charts are embedded in presentations");
            PptSlide slide = ((PptWindow)pptApp.ActiveWindow).CurrentSlide;
            var pres = (PptPresentation)pptApp.ActivePresentation;
            var size = new SizeF(480, 288);
            ((PptShapes)slide.Shapes).AddOLEObject((pres.SlideWidth - size.Width) / 2, (pres.SlideHeight - size.Height) / 2, size.Width, size.Height, "MSGraph.Chart.8").Name = name;
        }

        protected override void OnFormClosed(FormClosedEventArgs e) {
            if (addin != null) {
                // As Office does on exit: the documents close (their close events reach the add-in), then the add-in shuts down.
                if (pptApp != null) foreach (PptPresentation p in pptApp.Presentations.Cast<PptPresentation>().ToList()) p.Close();
                else xlApp.Quit();
                try { CallProtected(addin, "OnShutdown"); } catch (Exception ex) { Console.Error.WriteLine("shutdown failed: " + ex); if (ExitCode == 0 && commands.Count > 0) ExitCode = 1; }
                addin = null;
            }
            base.OnFormClosed(e);
        }
    }
}
