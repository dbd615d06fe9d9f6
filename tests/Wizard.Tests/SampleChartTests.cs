using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using NPOI.SS.Util;
using OfficeHost;
using OfficeStandIn.PowerPoint;
using Wizard2004;
using Xunit;
using PPT = Microsoft.Office.Interop.PowerPoint;

namespace Wizard.Tests
{
    /// <summary>
    /// The insert gallery's sample charts (005_Wizard2004/SampleCharts beside the core, read as the full ribbon reads them
    /// when it is built) inserted on a slide by a click on their gallery id, edited, closed and opened again with Edit.
    /// </summary>
    [Collection("PowerPoint")]
    public class SampleChartTests
    {
        readonly PowerPointSession session;

        public SampleChartTests(PowerPointSession session)
        {
            this.session = session;
            Ribbon.getSamplesFileInformation();
        }

        WizardAddin.WizardRibbon Ribbon { get { return session.AddIn.wizRibbon; } }

        /// <summary>The gallery's ids and their sample files (id-label.xml).</summary>
        static ILookup<string, string> Samples()
        {
            return Directory.GetFiles(Path.Combine(Settings.Current.InstallationPath, "SampleCharts"), "*-*.xml")
                .ToLookup(f => Path.GetFileName(f).Split('-')[0]);
        }

        /// <summary>The editor is complete once it is the session's window (the chart loads on a background worker).</summary>
        void WaitForEditor()
        {
            for (int i = 0; i < 500 && SessionUI.MainWindow != session.AddIn.chartEditor.PriravioForm; i++) { Slides.Pump(); System.Threading.Thread.Sleep(10); }
            Assert.True(session.AddIn.chartEditor.IsFormOpened(), "no editor");
        }

        void Click(string id)
        {
            Assert.Empty(Slides.Run(() => Ribbon.InsertPriravioTagShapeWithData(new HostRibbonControl("InsertPriravioWithData_" + id, id, null))));
            WaitForEditor();
        }

        void Close()
        {
            if (session.AddIn.chartEditor.IsFormOpened())
                Slides.Run(() => Ribbon.PriravioChartRibbonCommands(new HostRibbonControl("wmf_closeEditView", "CloseChartEditor", null)));
        }

        static int Colours(PPT.Shape shape)
        {
            using (var picture = (Bitmap)PptPicture.Load(((PptShape)shape).Picture.Bytes))
                return Enumerable.Range(0, picture.Width / 4).SelectMany(x => Enumerable.Range(0, picture.Height / 4).Select(y => picture.GetPixel(x * 4, y * 4))).Distinct().Count();
        }

        // P01: a click on each gallery id puts the chart of its sample on the slide, a picture with the sample's XML in its
        // tags, and opens the editor on that chart (the Gantt's in the Gantt editor).
        [Fact]
        public void EachGalleryIdInsertsItsChartAndOpensTheEditor()
        {
            PptSlide slide = Slides.Current(session);
            ILookup<string, string> samples = Samples();
            Assert.Equal(38, samples.Count);
            foreach (var sample in samples) {
                try {
                    XElement xml = XElement.Load(sample.Single());
                    Click(sample.Key);
                    PPT.Shape chart = slide.Shapes.Cast<PPT.Shape>().Single();
                    Assert.Equal("PriravioChart", chart.Tags["Priravio"]);
                    Assert.Equal(Microsoft.Office.Core.MsoShapeType.msoPicture, chart.Type);
                    if ((string)xml.Attribute("ChartType") == "35")
                        Assert.IsType<NewGantt.AbsoluteGantChartPolicy_New>(Session.GanttChartPolicy);
                    else {
                        Assert.Equal((string)xml.Attribute("generalizedtype"), Session.ChartPolicy.GeneralizedType.ToString());
                        Assert.Equal("North", Session.ChartPolicy.ChartDataArray[1, 0].Value);
                    }
                } finally {
                    Close();
                    Slides.Clear(slide);
                }
            }
        }

        // P01 -> P03: a value typed in the data sheet of an inserted chart is in the picture and XML the closed editor leaves
        // on the slide: the chart selected and Edit pressed shows it.
        [Fact]
        public void AValueChangedInTheDataSheetIsThereWhenTheChartIsEditedAgain()
        {
            PptSlide slide = Slides.Current(session);
            try {
                Click("2.04");
                Assert.Equal(10.0, Convert.ToDouble(Session.ChartPolicy.ChartDataArray[1, 1].Value));
                Ribbon.PriravioChartRibbonCommands(new HostRibbonControl("btnChartCommand", "EditChartData", null));
                Slides.Pump();
                var pane = session.AddIn.CustomTaskPanes.Cast<Microsoft.Office.Tools.CustomTaskPane>().Single(p => p.Title == "Data Editor" && p.Visible);
                var grid = Dialogs.All(pane.Control).OfType<SheetGrid.GridControl>().First();
                grid.Select(new CellRangeAddress(1, 1, 1, 1));
                grid.BeginEdit("77");
                grid.EndEdit();
                Slides.Pump();
                Close();
                Assert.False(session.AddIn.chartEditor.IsFormOpened());
                PPT.Shape saved = slide.Shapes.Cast<PPT.Shape>().Single();
                Assert.True(Colours(saved) > 1, "blank picture");

                saved.Select();
                Assert.Empty(Slides.Run(() => Ribbon.StartEditingPriravioChart(new HostRibbonControl("emf_copendEditView", null, null))));
                WaitForEditor();
                Assert.IsType<CascadeBarChartPolicy>(Session.ChartPolicy);
                Assert.Equal(77.0, Convert.ToDouble(Session.ChartPolicy.ChartDataArray[1, 1].Value));
            } finally {
                Close();
                Slides.Clear(slide);
            }
        }
    }
}
