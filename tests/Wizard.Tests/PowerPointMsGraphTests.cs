using System;
using System.Linq;
using System.Text;
using Microsoft.Office.Core;
using OfficeHost;
using OfficeStandIn.Graph;
using OfficeStandIn.PowerPoint;
using Wizard2004;
using Xunit;
using MSGraph = Microsoft.Office.Interop.Graph;

namespace Wizard.Tests
{
    [Collection("PowerPoint")]
    public class PowerPointMsGraphTests
    {
        readonly PowerPointSession session;

        public PowerPointMsGraphTests(PowerPointSession session) { this.session = session; }

        /// <summary>What the slide holds: "graph" for an MS Graph chart, "other" for any other shape, and for a chart shape its
        /// place (rounded to points) and each series' kind and axis as its chart XML is read back (InitChart, as the editor
        /// opens it), whose data must be the Graph's data sheet.</summary>
        static string[] Contents(PptSlide slide, object[] sheet)
        {
            return slide.Shapes.Cast<PptShape>().Select(s => {
                if (s.Type == MsoShapeType.msoEmbeddedOLEObject) return "graph";
                if (s.Tags["Priravio"] != "PriravioChart") return "other";
                ChartPolicy chart = ChartXmlTests.Read(Encoding.UTF8.GetBytes(SecurityLibrary.Utility.DeryptMessage(s.Tags["PriravioXML1"])));
                Assert.Equal(sheet, ChartXmlTests.Values(chart));
                Assert.Equal("RTFVERSION", s.Tags["PriravioChartImage"]);
                return string.Join(" ", new[] { s.Left, s.Top, s.Width, s.Height }.Select(v => Math.Round(v)))
                    + string.Concat(((BarBubbleScatterChartPolicy)chart).Series.Values.Cast<ISeries>().Select(x => (x is LineSeries ? " line " : " bar ") + (((ISeriesAxis)x).Axis.Dimension == DimensionEnum.Y2 ? "Y2" : "Y")));
            }).ToArray();
        }

        // MS Graph charts (Graph's new chart: a data sheet of three series by four quarters, plotted by rows; on the
        // slide shown its North series made a line on the secondary axis) are imported from the selected shape, the slide
        // shown, or every slide: each is replaced, in its place, by a chart of the program with its data, series and axes,
        // kept in the shape's chart XML; importing a slide also deletes its shapes with a thinkcell tag.
        [Theory]
        [InlineData("MSGraphSelected", "selected")]
        [InlineData("MSGraphSlide", "slide")]
        [InlineData("MSGraphPresentation", "presentation")]
        public void ImportsMsGraphChartsInTheirPlace(string button, string mode)
        {
            PptSlide slide = Slides.Current(session);
            PptSlide second = ((PptSlides)session.PowerPoint.ActivePresentation.Slides).Add();
            try {
                slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 600, 20, 50, 50).Tags.Add("thinkcell", "1");
                var graph = ((PptShapes)slide.Shapes).AddOLEObject(100, 80, 480, 288, "MSGraph.Chart.8");
                var chart = (GraphChart)graph.OLEFormat.Object;
                var north = (GraphSeries)chart.SeriesCollection(3);
                north.ChartType = (MSGraph.XlChartType)4; // xlLine
                north.AxisGroup = MSGraph.XlAxisGroup.xlSecondary;
                var cells = ((GraphApplication)chart.Application).DataSheet.Cells;
                object[] sheet = Enumerable.Range(1, 4).SelectMany(r => Enumerable.Range(1, 5).Select(c => ((GraphRange)cells[r, c]).Value)).ToArray();
                ((PptShapes)second.Shapes).AddOLEObject(60, 60, 300, 200, "MSGraph.Chart.8");
                graph.Select();

                Slides.Run(() => session.AddIn.wizRibbon.MsGraphToPriravioGraphics(new HostRibbonControl(button, mode, null)));
                string imported = "100 80 480 288 bar Y bar Y line Y2";
                Assert.Equal(mode == "selected" ? new[] { "other", imported } : new[] { imported }, Contents(slide, sheet));
                Assert.Equal(new[] { mode == "presentation" ? "60 60 300 200 bar Y bar Y bar Y" : "graph" }, Contents(second, sheet));
            } finally {
                Slides.Clear(slide);
                second.Delete();
            }
        }
    }
}
