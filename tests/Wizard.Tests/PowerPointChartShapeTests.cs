using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Core;
using OfficeHost;
using OfficeStandIn.PowerPoint;
using Xunit;
using PPT = Microsoft.Office.Interop.PowerPoint;

namespace Wizard.Tests
{
    /// <summary>What the PowerPoint job tests share: the slide shown, chart shapes as the add-in tags them, the host's message pump, and a person answering a dialog.</summary>
    internal static class Slides
    {
        public static PptSlide Current(PowerPointSession session) { return ((PptWindow)session.PowerPoint.ActiveWindow).CurrentSlide; }

        /// <summary>Runs what the ribbon callbacks queued on the add-in's UI thread (UndoEntry/ThreadEntry.ExecuteMethod).</summary>
        public static void Pump() { for (int i = 0; i < 10; i++) Application.DoEvents(); }

        /// <summary>A chart shape as the add-in marks one (CreatePopulatedChartShape): a group of a picture and its frame tagged
        /// Priravio=PriravioChart, PriravioShape, and the chart XML in PriravioXMLTags/PriravioXML1 (empty: no chart XML here).</summary>
        public static PPT.Shape AddChart(PptSlide slide, float left, float top, float width, float height)
        {
            PPT.Shape picture = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, left, top, width, height);
            PPT.Shape frame = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, left - 0.1f, top - 0.1f, width + 0.2f, height + 0.2f);
            PPT.Shape group = slide.Shapes.Range(new[] { frame.Name, picture.Name }).Group();
            group.Tags.Add("PriravioXMLTags", "1");
            group.Tags.Add("PriravioXML1", "");
            group.Tags.Add("Priravio", "PriravioChart");
            group.Tags.Add("PriravioShape", picture.Name);
            return group;
        }

        public static void Clear(PptSlide slide)
        {
            foreach (PPT.Shape s in slide.Shapes.Cast<PPT.Shape>().ToList()) s.Delete();
        }

        /// <summary>While it lives, the first modal dialog of type T the add-in opens is answered by answer (as a person would);
        /// the host's decliner waits meanwhile, so it cannot cancel that dialog first.</summary>
        public static IDisposable Answer<T>(Action<T> answer) where T : Form
        {
            var decliner = (Timer)typeof(Program).GetField("decliner", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            decliner.Stop();
            var timer = new Timer { Interval = 20 };
            bool done = false;
            timer.Tick += (s, e) => {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form == null || done) return;
                done = true;
                timer.Stop();
                answer(form);
                decliner.Start();
            };
            timer.Start();
            return new Done(() => { timer.Stop(); timer.Dispose(); decliner.Start(); });
        }

        /// <summary>The host's UI thread's context: work the add-in hands back to that thread (a BackgroundWorker's completion)
        /// runs there when it is pumped, not on a pool thread as under the test runner's own context.</summary>
        static readonly WindowsFormsSynchronizationContext UIContext = new WindowsFormsSynchronizationContext();

        /// <summary>
        /// Runs a ribbon job on the add-in's UI thread as a click would, with the queued work pumped; each modal dialog it opens
        /// is recorded by its type name and answered by the next answer (Cancel when none is left). Returns the names.
        /// </summary>
        public static List<string> Run(Action job, params Action<Form>[] answers)
        {
            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(UIContext);
            var decliner = (Timer)typeof(Program).GetField("decliner", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            decliner.Stop();
            var shown = new List<string>();
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) => {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible && !seen.Contains(x)).ToList()) {
                    seen.Add(f);
                    EventHandler hidden = null;
                    hidden = (o, a) => { if (!f.Visible) { seen.Remove(f); f.VisibleChanged -= hidden; } };
                    f.VisibleChanged += hidden;
                    shown.Add(f.GetType().Name);
                    Action<Form> answer = answers.Length >= shown.Count ? answers[shown.Count - 1] : Dialogs.Cancel;
                    f.BeginInvoke((Action)(() => answer(f)));
                }
            };
            timer.Start();
            try {
                job();
                Pump();
            } finally {
                timer.Dispose();
                decliner.Start();
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
            return shown;
        }

        sealed class Done : IDisposable
        {
            readonly Action action;
            public Done(Action action) { this.action = action; }
            public void Dispose() { action(); }
        }
    }

    [Collection("PowerPoint")]
    public class PowerPointChartShapeTests
    {
        readonly PowerPointSession session;

        public PowerPointChartShapeTests(PowerPointSession session) { this.session = session; }

        WizardAddin.WizardRibbon Ribbon { get { return session.AddIn.wizRibbon; } }
        PptPresentation Presentation { get { return (PptPresentation)session.PowerPoint.ActivePresentation; } }
        static string Message(Form f) { return Dialogs.MessageText(f) + "|" + f.Text; }

        /// <summary>Runs the job; the message boxes it shows are read and closed; returns their texts ("text|title").</summary>
        static List<string> Messages(Action job)
        {
            var texts = new List<string>();
            Action<Form> read = f => { texts.Add(Message(f)); Dialogs.Cancel(f); };
            Slides.Run(job, read, read, read);
            return texts;
        }

        // 1, 2 or 4 default charts go into the master's body placeholder (side by side or in a grid, 20 points apart),
        // each the gallery's default sample chart (1.0) drawn in its place (the box of its group, whose frame is 0.1 point larger
        // on each side).
        [Theory]
        [InlineData("btn1Chart", "0", 1)]
        [InlineData("btn2Chart", "2", 2)]
        [InlineData("btn4Chart", "4", 4)]
        public void InsertsDefaultChartsIntoTheBodyPlaceholder(string id, string tag, int count)
        {
            PptSlide slide = Slides.Current(session);
            PPT.Shape body = Presentation.SlideMaster.Shapes.Placeholders.Cast<PPT.Shape>().Single(s => s.PlaceholderFormat.Type == PPT.PpPlaceholderType.ppPlaceholderBody);
            float w = count == 1 ? body.Width : body.Width / 2 - 10, h = count < 4 ? body.Height : body.Height / 2 - 10;
            float right = body.Left + body.Width / 2 + 10, lower = body.Top + body.Height / 2 + 10;
            var expected = new[] { new PointF(body.Left, body.Top), new PointF(right, body.Top), new PointF(body.Left, lower), new PointF(right, lower) }
                .Take(count).Select(p => string.Join(",", new[] { p.X - 0.1f, p.Y - 0.1f, w + 0.2f, h + 0.2f }.Select(v => v.ToString("0.##", CultureInfo.InvariantCulture))));
            try {
                // The ribbon of an activated add-in reads the sample charts' list when it loads.
                Ribbon.getSamplesFileInformation();
                Slides.Run(() => Ribbon.InsertPriravioTagShape(new HostRibbonControl(id, tag, null)));
                List<PptShape> charts = slide.Shapes.Cast<PptShape>().Where(s => s.Tags["Priravio"] == "PriravioChart").ToList();
                Assert.All(charts, c => Assert.Equal(MsoShapeType.msoPicture, c.Type));
                Assert.All(charts, c => Assert.Contains("ChartType=\"73\"", SecurityLibrary.Utility.DeryptMessage(c.Tags["PriravioXML1"])));
                Assert.Equal(expected, charts.Select(p => string.Join(",", new[] { p.Left, p.Top, p.Width, p.Height }.Select(v => v.ToString("0.##", CultureInfo.InvariantCulture)))));
            } finally { Slides.Clear(slide); }
        }

        // The confirmation names what is re-rendered (colours or borders only); declined, nothing more happens.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void UpdateAllChartsAsksFirstAndStopsWhenDeclined(bool borders)
        {
            PptSlide slide = Slides.Current(session);
            try {
                Slides.AddChart(slide, 100, 100, 200, 100);
                string prompt = null;
                List<string> shown = Slides.Run(() => {
                    var control = new HostRibbonControl(borders ? "UpdateBordersAllChartsBtn" : "UpdateAllChartsBtn", null, null);
                    if (borders) Ribbon.UpdateBordersAllCharts(control); else Ribbon.UpdateAllCharts(control);
                }, f => { prompt = ((WizardAddin.frmUpdateExcel)f).lblWait.Text; ((WizardAddin.frmUpdateExcel)f).btncancel.PerformClick(); });
                Assert.Equal(new[] { "frmUpdateExcel" }, shown);
                Assert.Equal(string.Format(borders ? Wizard2004.Resources.Update_all_charts_borders : Wizard2004.Resources.Update_all_charts_to_the_color, Environment.NewLine), prompt);
            } finally { Slides.Clear(slide); }
        }

        // Confirmed, every chart of every slide is re-rendered; charts whose data cannot be read stay as they are and
        // the report lists them by slide (one chart on a slide by its slide, several by their number on it). The report is
        // closed as its window is closed: Mono disables a form shown modelessly before it is shown modally (its OK too).
        [Fact]
        public void UpdateAllChartsReportsTheChartsItCouldNotRender()
        {
            PptSlide slide = Slides.Current(session);
            PptSlide second = ((PptSlides)Presentation.Slides).Add();
            try {
                PPT.Shape chart = Slides.AddChart(slide, 100, 100, 200, 100);
                Slides.AddChart(second, 50, 100, 200, 100);
                Slides.AddChart(second, 300, 100, 200, 100);
                string report = null;
                List<string> shown = Slides.Run(() => Ribbon.UpdateAllCharts(new HostRibbonControl("UpdateAllChartsBtn", null, null)),
                    f => ((WizardAddin.frmUpdateExcel)f).btnOK.PerformClick(),
                    f => { report = Dialogs.All(f).OfType<TextBox>().Single().Text; Dialogs.Cancel(f); });
                Assert.Equal(new[] { "frmUpdateExcel", "frmUpdateExcel" }, shown);
                string nl = Environment.NewLine;
                Assert.Equal(Wizard2004.Resources.Charts_on_the_following_slides0
                    + string.Format(Wizard2004.Resources._0_1_Chart_on_slide_2, nl, "\t", 1) + ";"
                    + string.Format(Wizard2004.Resources._0_1_Chart_2_on_slide_3, nl, "\t", 1, 2)
                    + string.Format(Wizard2004.Resources._0_1_Chart_2_on_slide_3, nl, "\t", 2, 2)
                    + string.Format(Wizard2004.Resources._0_Note_Charts_are_numbered_le, nl), report);
                Assert.Equal(new[] { 1, 2 }, new[] { slide.Shapes.Count, second.Shapes.Count });
                Assert.Equal("PriravioChart", slide.Shapes[1].Tags["Priravio"]);
                Assert.Equal(Wizard2004.Resources.Refresh_Charts, Presentation.UndoText);
            } finally {
                Slides.Clear(slide);
                second.Delete();
            }
        }

        // Refreshing a chart re-renders it from the data in its tags (or re-reads its workbook); a chart without readable
        // data, or a shape that is no chart, is left as it is and the user is told which refresh failed.
        [Theory]
        [InlineData(true, "")]
        [InlineData(true, "RefreshExcelLink")]
        [InlineData(false, "")]
        public void RefreshOfAChartWithoutDataSaysItFailed(bool chart, string tag)
        {
            PptSlide slide = Slides.Current(session);
            try {
                PPT.Shape shape = chart ? Slides.AddChart(slide, 100, 100, 200, 100) : slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 100, 100, 200, 100);
                shape.Select();
                List<string> texts = Messages(() => Ribbon.UpdateChartFromPPT(new HostRibbonControl(tag == "" ? "emf_updateChart" : "emf_excelRefresh", tag, null)));
                string expected = tag == "" ? Wizard2004.Resources.The_selected_Priravio_Graphics_ch0 : Wizard2004.Resources.The_selected_Priravio_Graphics_ch;
                Assert.Equal(new[] { expected + "|" + Wizard2004.Resources.label_deact_tabPriravioDeact }, texts);
                Assert.Equal(new[] { shape }, slide.Shapes.Cast<PPT.Shape>());
            } finally { Slides.Clear(slide); }
        }

        // The auto-update toggle is enabled for a chart linked to a workbook range; switching it on marks the chart and
        // refreshes it at once, switching it off only clears the mark.
        [Fact]
        public void AutoUpdateToggleMarksTheLinkedChartAndRefreshesIt()
        {
            PptSlide slide = Slides.Current(session);
            try {
                PPT.Shape chart = Slides.AddChart(slide, 100, 100, 200, 100);
                chart.Select();
                var toggle = new HostRibbonControl("emf_excelAutoUpdate", null, null);
                Assert.False(Ribbon.IsExcelLinked(toggle));
                chart.Tags.Add("PriravioExcel3", Guid.NewGuid().ToString());
                Assert.True(Ribbon.IsExcelLinked(toggle));
                Assert.False(Ribbon.IsAutoUpdateChecked(toggle));

                List<string> texts = Messages(() => Ribbon.SetAutoExcelUpdated(toggle, true));
                Assert.Equal("True", chart.Tags["PriravioExcel6"]);
                Assert.True(Ribbon.IsAutoUpdateChecked(toggle));
                Assert.Equal(new[] { Wizard2004.Resources.The_selected_Priravio_Graphics_ch0 + "|" + Wizard2004.Resources.label_deact_tabPriravioDeact }, texts);

                texts = Messages(() => Ribbon.SetAutoExcelUpdated(toggle, false));
                Assert.Equal("False", chart.Tags["PriravioExcel6"]);
                Assert.False(Ribbon.IsAutoUpdateChecked(toggle));
                Assert.Empty(texts);
            } finally { Slides.Clear(slide); }
        }

        // Ungrouping a chart leaves its picture and frame as plain shapes; the picture keeps the chart's data and link
        // tags and is marked as an ungrouped chart (the mark regrouping looks for).
        [Fact]
        public void UngroupSplitsTheChartAndKeepsItsDataOnThePicture()
        {
            PptSlide slide = Slides.Current(session);
            try {
                PPT.Shape chart = Slides.AddChart(slide, 100, 100, 200, 100);
                chart.Tags.Add("PriravioXML1", "<?xml version=\"1.0\"?><chart/>");
                chart.Tags.Add("PriravioExcel1", @"C:\data\book.xlsx");
                chart.Tags.Add("PriravioExcel3", "guid-1");
                string picture = chart.Tags["PriravioShape"];
                chart.Select();
                Assert.Empty(Slides.Run(() => Ribbon.UngroupPriravioChart(new HostRibbonControl("emf_coUngroupPriravioChartbtn", null, null))));
                Assert.Equal(2, slide.Shapes.Count);
                Assert.DoesNotContain(slide.Shapes.Cast<PPT.Shape>(), s => s.Type == MsoShapeType.msoGroup);
                PPT.Shape ungrouped = slide.Shapes[picture];
                Assert.Equal("UngroupedPriravioChart", ungrouped.Tags["Priravio"]);
                Assert.Equal("<?xml version=\"1.0\"?><chart/>", ungrouped.Tags["PriravioXML1"]);
                Assert.Equal("1", ungrouped.Tags["PriravioXMLTags"]);
                Assert.Equal(@"C:\data\book.xlsx", ungrouped.Tags["PriravioExcel1"]);
                Assert.Equal("guid-1", ungrouped.Tags["PriravioExcel3"]);
                Assert.Equal(new[] { 100f, 100f, 200f, 100f }, new[] { ungrouped.Left, ungrouped.Top, ungrouped.Width, ungrouped.Height });
            } finally { Slides.Clear(slide); }
        }

        // Copying the axis scale needs two or more selected shapes, all of them charts; otherwise the user is told to
        // select several charts and nothing changes.
        [Theory]
        [InlineData(1, false)]
        [InlineData(2, true)]
        [InlineData(0, false)]
        public void SameScaleAsksForSeveralCharts(int charts, bool withOtherShape)
        {
            PptSlide slide = Slides.Current(session);
            try {
                var selected = new List<PPT.Shape>();
                for (int i = 0; i < charts; i++) selected.Add(Slides.AddChart(slide, 50 + 250 * i, 100, 200, 100));
                if (withOtherShape || charts == 0) selected.Add(slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 600, 100, 50, 50));
                for (int i = 0; i < selected.Count; i++) selected[i].Select(i == 0 ? MsoTriState.msoTrue : MsoTriState.msoFalse);
                var control = new HostRibbonControl("SetScaleBtn", null, null);
                Assert.False(Ribbon.IsPriravioChartMultiselect(control));
                List<string> texts = Messages(() => Ribbon.SetScale(control));
                Assert.Equal(new[] { Wizard2004.Resources.Select_Multiple_Charts + "|" + Wizard2004.Resources.Priravio_Graphics }, texts);
            } finally { Slides.Clear(slide); }
        }

        // With several charts selected, every target's scale is checked against the first chart's before anything is
        // copied; charts whose axes cannot be read (no data here) refuse the copy and stay as they are.
        [Fact]
        public void SameScaleRefusesChartsWhoseAxesCannotBeMatched()
        {
            PptSlide slide = Slides.Current(session);
            try {
                PPT.Shape first = Slides.AddChart(slide, 50, 100, 200, 100), second = Slides.AddChart(slide, 300, 100, 200, 100);
                first.Select();
                second.Select(MsoTriState.msoFalse);
                var control = new HostRibbonControl("SetScaleBtn", null, null);
                Assert.True(Ribbon.IsPriravioChartMultiselect(control));
                List<string> texts = Messages(() => Ribbon.SetScale(control));
                Assert.Equal(new[] { Wizard2004.Resources.Invalid_Axis_Scale_Conversion + "|" + Wizard2004.Resources.Priravio_Graphics }, texts);
                Assert.Equal(new[] { first, second }, slide.Shapes.Cast<PPT.Shape>());
                Assert.Equal(new[] { "", "" }, new[] { first.Tags["PriravioXML1"], second.Tags["PriravioXML1"] });
            } finally { Slides.Clear(slide); }
        }

        // The copy is saved under the name chosen in the save dialog (suggested: the presentation's name + "_MG5.pptx");
        // the presentation itself keeps its name.
        [Fact]
        public void SavesACopyUnderTheChosenName()
        {
            PptSlide slide = Slides.Current(session);
            string target = Path.Combine(Path.GetTempPath(), "pptchart-" + Guid.NewGuid().ToString("N") + ".pptx");
            string name = Presentation.Name, suggested = null;
            try {
                Slides.AddChart(slide, 100, 100, 200, 100);
                List<string> shown = Slides.Run(() => Ribbon.SaveCopyAsMG5(new HostRibbonControl("convertMG5", null, null)), f => {
                    ComboBox file = Dialogs.All(f).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    suggested = file.Text;
                    file.Text = target;
                    Dialogs.All(f).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                });
                Assert.Equal(new[] { "DialogForm" }, shown);
                Assert.Equal(Path.GetFileNameWithoutExtension(name) + "_MG5.pptx", suggested);
                var copy = new System.Xml.XmlDocument();
                copy.Load(target);
                Assert.Equal(Presentation.Slides.Count, copy.SelectNodes("/presentation/slide").Count);
                Assert.NotNull(copy.SelectSingleNode("/presentation/slide/shape/tag[@name='PRIRAVIO' and @value='PriravioChart']"));
                Assert.Equal(name, Presentation.Name);
            } finally {
                Slides.Clear(slide);
                File.Delete(target);
            }
        }

        // The "Edit Chart" tab drives the chart open in the editor: here a chart without data, which the editor opens as
        // a new chart of the type chosen in its selector; the axes layout toggles turn the chart vertical and back, and
        // closing the editor puts the chart back on the slide as a tagged picture in the shape's place.
        [Fact]
        public void EditChartTabDrivesTheOpenChart()
        {
            PptSlide slide = Slides.Current(session);
            var editor = session.AddIn.chartEditor;
            try {
                PPT.Shape chart = Slides.AddChart(slide, 100, 100, 300, 200);
                chart.Select();
                List<string> shown = Slides.Run(() => Ribbon.StartEditingPriravioChart(new HostRibbonControl("emf_copendEditView", null, null)),
                    f => ((Button)f.AcceptButton ?? Dialogs.All(f).OfType<Button>().Single(b => b.Name == "buttonOK")).PerformClick());
                Assert.Equal(new[] { "Wizard2004.ChartSelectorForm" }, shown.Select(n => "Wizard2004." + n));
                Assert.True(editor.IsFormOpened());
                // The selector's first type: clustered bars, laid out horizontally.
                Assert.IsType<Wizard2004.TwoYClusterBarLineChartPolicy>(Wizard2004.Session.ChartPolicy);
                Assert.Equal(Wizard2004.ChartOrientation.Horizontal, Wizard2004.Session.ChartPolicy.ChartOrientation);

                Slides.Run(() => Ribbon.PriravioChartRibbonCommandsToggle(new HostRibbonControl("wmf_AxesLayoutVertical", "AxesLayoutVertical", null), true));
                Assert.Equal(Wizard2004.ChartOrientation.Vertical, Wizard2004.Session.ChartPolicy.ChartOrientation);
                Slides.Run(() => Ribbon.PriravioChartRibbonCommandsToggle(new HostRibbonControl("wmf_AxesLayoutHorizontal", "AxesLayoutHorizontal", null), true));
                Assert.Equal(Wizard2004.ChartOrientation.Horizontal, Wizard2004.Session.ChartPolicy.ChartOrientation);

                Slides.Run(() => Ribbon.PriravioChartRibbonCommands(new HostRibbonControl("wmf_closeEditView", "CloseChartEditor", null)));
                Assert.False(editor.IsFormOpened());
                PPT.Shape saved = slide.Shapes.Cast<PPT.Shape>().Single();
                Assert.Equal(MsoShapeType.msoPicture, saved.Type);
                Assert.Equal("PriravioChart", saved.Tags["Priravio"]);
                Assert.NotEqual("", saved.Tags["PriravioXML1"]);
                Assert.Equal(new[] { chart.Left, chart.Top, chart.Width, chart.Height }, new[] { saved.Left, saved.Top, saved.Width, saved.Height });
            } finally {
                if (editor.IsFormOpened()) Slides.Run(() => Ribbon.PriravioChartRibbonCommands(new HostRibbonControl("wmf_closeEditView", "CloseChartEditor", null)));
                Slides.Clear(slide);
            }
        }

        /// <summary>The selected chart is moved and sized to the A4 full-page box of the settings.</summary>
        [Fact]
        public void ResizesTheSelectedChartToTheA4FullPageBox()
        {
            PptSlide slide = Slides.Current(session);
            try {
                PPT.Shape chart = Slides.AddChart(slide, 100, 100, 200, 100);
                chart.Select();
                session.AddIn.wizRibbon.ResizeChart(new HostRibbonControl("btnFull", "2", null));
                Slides.Pump();
                var s = Wizard2004.Settings.Current;
                Assert.Equal(new[] { s.A4FullPageLeft, s.A4FullPageTop, s.A4FullPageWidth, s.A4FullPageHeight }, new[] { chart.Left, chart.Top, chart.Width, chart.Height });
                Assert.Equal(MsoTriState.msoTrue, chart.LockAspectRatio);
            } finally { Slides.Clear(slide); }
        }
    }
}
