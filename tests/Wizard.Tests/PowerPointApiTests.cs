using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using OfficeStandIn.PowerPoint;
using Wizard2004;
using WizardAddin;
using Xunit;
using PPT = Microsoft.Office.Interop.PowerPoint;

namespace Wizard.Tests
{
    /// <summary>The PowerPoint add-in's COM API as Excel or a macro reaches it: COMAddIns("WizardAddin").Object.</summary>
    [Collection("PowerPoint")]
    public class PowerPointApiTests
    {
        readonly PowerPointSession session;

        public PowerPointApiTests(PowerPointSession session) { this.session = session; }

        /// <summary>The object the add-in handed the host from RequestComAddInAutomationService, found by the add-in's ProgId.</summary>
        IAddInUtilities Api { get { object id = "WizardAddin"; return (IAddInUtilities)session.PowerPoint.COMAddIns.Item(ref id).Object; } }

        bool EditorOpen { get { return session.AddIn.chartEditor.IsFormOpened(); } }
        PPT.Shape EditedShape { get { return session.AddIn.chartEditor.ParentShape; } }

        /// <summary>Opens the chart in the editor through the API; the chart has no XML yet, so the editor asks for a chart type
        /// and a person picks the one the selector offers first.</summary>
        void Open(PPT.Shape chart)
        {
            using (Slides.Answer<ChartSelectorForm>(f => Dialogs.All(f).OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick())) {
                Api.EditPriravioChart(chart);
                Slides.Pump();
            }
        }

        /// <summary>The task panes shown, each by the type names of its controls.</summary>
        List<string> VisiblePanes() { return session.AddIn.CustomTaskPanes.Where(p => p.Visible).Select(p => string.Join("/", Dialogs.All(p.Control).Select(c => c.GetType().Name))).ToList(); }

        /// <summary>The bars of the open chart, by name.</summary>
        static string[] Bars() { return ((BarChartPolicy)Session.ChartPolicy).Bars.Values.Cast<IBar>().Select(b => b.Name).ToArray(); }

        /// <summary>A shape is a chart when it carries more than two tags, Priravio=PriravioChart among them.</summary>
        [Theory]
        [InlineData("Priravio=PriravioChart,PriravioXMLTags=1,PriravioXML1=", true)]
        [InlineData("", false)]
        [InlineData("Priravio=PriravioChart,PriravioXMLTags=1", false)]
        [InlineData("Priravio=Table,PriravioXMLTags=1,PriravioXML1=", false)]
        public void IdentifiesAChartShapeByItsTags(string tags, bool chart)
        {
            PptSlide slide = Slides.Current(session);
            try {
                PPT.Shape shape = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 10, 10, 100, 50);
                foreach (string tag in tags.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    shape.Tags.Add(tag.Split('=')[0], tag.Split('=')[1]);
                Assert.Equal(chart, Api.IsPriravioChart(shape));
            } finally { Slides.Clear(slide); }
        }

        /// <summary>Excel learns that the add-in serves it, the name for a new chart (the presentation's), and renamed
        /// linked ranges: a known range id takes the new workbook and range name, an unknown one is recorded.</summary>
        [Fact]
        public void AnswersExcelsHousekeepingCalls()
        {
            IAddInUtilities api = Api;
            Assert.True(api.SupportExcel());
            Assert.Equal(session.PowerPoint.ActivePresentation.Name, api.GetNameForNewChart());
            api.LogMemoryUsage();

            var ranges = session.AddIn.LinkedRanges;
            string known = Guid.NewGuid().ToString(), unknown = Guid.NewGuid().ToString();
            ranges.Add(known, new ExcelData("Book1.xlsx", "zzMG_Chart1", known, "2026-01-01", "$A$1:$C$4"));
            try {
                api.ExcelUpdateRangeNames(new List<string> {
                    "Sales.xlsx~~zzMG_Chart7~~" + known + "~~2026-02-02~~$B$2:$D$5",
                    "Other.xlsx~~zzMG_Chart2~~" + unknown + "~~2026-03-03~~$A$1:$B$2",
                    "Short.xlsx~~zzMG_Chart3~~" + Guid.NewGuid() });
                ExcelData renamed = ranges[known];
                Assert.Equal(new[] { "Sales.xlsx", "zzMG_Chart7", "2026-01-01", "$A$1:$C$4" },
                    new[] { renamed.ExcelFileName, renamed.ExcelRangeName, renamed.ExcelRangeTime, renamed.ExcelRangeAddress });
                Assert.Equal("zzMG_Chart2", ranges[unknown].ExcelRangeName);
                Assert.DoesNotContain(ranges.Values, r => r.ExcelFileName == "Short.xlsx");
            } finally {
                ranges.Remove(known);
                ranges.Remove(unknown);
            }
        }

        /// <summary>Excel opens a chart in the editor, shows its data sheet and label manager, closes the panes, and saves
        /// and closes the chart: the editor is gone and the slide holds the saved chart where the shape was.</summary>
        [Fact]
        public void OpensTheEditorWithItsPanesAndSavesTheChartRemotely()
        {
            PptSlide slide = Slides.Current(session);
            IAddInUtilities api = Api;
            try {
                PPT.Shape chart = Slides.AddChart(slide, 100, 100, 400, 300);
                Open(chart);
                Assert.True(EditorOpen);
                Assert.Same(chart, EditedShape);
                Assert.NotNull(Session.ChartPolicy);

                api.ShowDataEditor();
                Slides.Pump();
                Assert.Contains(VisiblePanes(), p => p.Contains("SheetControl"));
                api.ShowLabelManager();
                Slides.Pump();
                Assert.Contains(VisiblePanes(), p => p.Contains("LabelsView"));
                api.CloseTaskPanes();
                Slides.Pump();
                Assert.Empty(VisiblePanes());

                api.SaveAndClosePriravioChart();
                Slides.Pump();
                Assert.False(EditorOpen);
                PPT.Shape saved = slide.Shapes.Cast<PPT.Shape>().Single();
                Assert.Equal("PriravioChart", saved.Tags["Priravio"]);
                Assert.Equal(new[] { 99.9f, 99.9f, 400.2f, 300.2f }, new[] { saved.Left, saved.Top, saved.Width, saved.Height });
            } finally {
                if (EditorOpen) session.AddIn.SaveAnClose();
                Slides.Clear(slide);
            }
        }

        /// <summary>Excel replaces the open chart's data grid and reads it back; writing a grid changes only the cells it
        /// gives a value (empty and missing entries keep theirs). Shapes are not read or written while the editor is open.</summary>
        [Fact]
        public void WritesAndReadsTheOpenChartsDataGrid()
        {
            PptSlide slide = Slides.Current(session);
            IAddInUtilities api = Api;
            try {
                PPT.Shape chart = Slides.AddChart(slide, 100, 100, 400, 300);
                Open(chart);
                api.ReplaceOpenedChartDataArray(new[,] { { "", "2019", "2020" }, { "North", "1", "2" }, { "South", "3", "4" } });
                Assert.Equal(new[,] { { "", "2019", "2020" }, { "North", "1", "2" }, { "South", "3", "4" } }, api.GetOpenedChartData());
                Assert.Equal(new[] { "2019", "2020" }, Bars());

                api.SetOpenedChartData(new[,] { { null, "", "2021" }, { "West", "", "5" } });
                Assert.Equal(new[,] { { "", "2019", "2021" }, { "West", "1", "5" }, { "South", "3", "4" } }, api.GetOpenedChartData());
                Assert.Equal(new[] { "2019", "2021" }, Bars());

                Assert.Null(api.GetChartData(chart));
                Assert.Null(api.SetChartData(chart, new[,] { { "x" } }));
                Assert.Null(api.ReplaceChartDataArray(chart, new[,] { { "x" } }));
                Assert.False(api.RefreshChart(chart));
            } finally {
                if (EditorOpen) session.AddIn.SaveAnClose();
                Slides.Clear(slide);
            }
        }

        /// <summary>With no chart open the calls on the open chart do nothing (no data, no editor, no panes), a plain
        /// shape is not opened, and a chart shape without chart XML yields no data.</summary>
        [Fact]
        public void CallsOnTheOpenChartDoNothingWhileNoneIsOpen()
        {
            PptSlide slide = Slides.Current(session);
            IAddInUtilities api = Api;
            try {
                PPT.Shape chart = Slides.AddChart(slide, 100, 100, 400, 300);
                PPT.Shape plain = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 10, 10, 50, 50);
                Assert.False(EditorOpen);
                Assert.Null(api.GetOpenedChartData());
                api.SetOpenedChartData(new[,] { { "x" } });
                api.ReplaceOpenedChartDataArray(new[,] { { "x" } });
                api.ShowDataEditor();
                api.ShowLabelManager();
                api.CloseTaskPanes();
                api.SaveAndClosePriravioChart();
                api.EditPriravioChart(plain);
                api.OpenTaskPanes(plain);
                Slides.Pump();
                Assert.False(EditorOpen);
                Assert.Empty(VisiblePanes());
                Assert.Null(api.GetChartData(chart));
                Assert.Null(api.SetChartData(chart, new[,] { { "x" } }));
                Assert.False(api.RefreshChart(plain));
                Assert.Equal(2, slide.Shapes.Count);
            } finally { Slides.Clear(slide); }
        }

        /// <summary>Excel asks for a chart of its range placed by a click: the add-in waits for the click in the slide
        /// window, and its Excel timer takes the request (it hooks the slide window, which needs Windows).</summary>
        [Fact]
        public void ChartFromExcelRangeWaitsForAPlacementClick()
        {
            MainAddIn addIn = session.AddIn;
            try {
                Assert.True(Api.CreateChartFromExcel("<chart/>", "Book1.xlsx~~zzMG_Chart1~~" + Guid.NewGuid() + "~~2026-01-01~~$A$1:$C$4"));
                Assert.True(addIn.inInserExcelChartMode);
                Assert.Equal(1, addIn.excelServerMode);
                var until = DateTime.Now.AddSeconds(3);
                while (addIn.excelServerMode != 0 && DateTime.Now < until) Slides.Pump();
                Assert.Equal(0, addIn.excelServerMode);
                Assert.True(addIn.inInserExcelChartMode);
                // Esc pressed in the slide window.
                Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
                var send = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("SendMessage", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
                send.Invoke(null, new object[] { session.PowerPoint.SlidePaneHandle, Enum.ToObject(msg, 0x100), (IntPtr)27, IntPtr.Zero });
                Assert.False(addIn.inInserExcelChartMode);
            } finally { addIn.inInserExcelChartMode = false; }
        }
    }
}
