using System;
using System.Linq;
using OfficeHost;
using OfficeStandIn.PowerPoint;
using Xunit;

namespace Wizard.Tests
{
    [Collection("PowerPoint")]
    public class PowerPointMsGraphTests
    {
        readonly PowerPointSession session;

        public PowerPointMsGraphTests(PowerPointSession session) { this.session = session; }

        /// <summary>The place (rounded to points) of the slide's chart shape, null when it has none.</summary>
        static int[] ChartPlace(PptSlide slide)
        {
            PptShape chart = slide.Shapes.Cast<PptShape>().SingleOrDefault(s => s.Tags["Priravio"] == "PriravioChart");
            return chart == null ? null : new[] { chart.Left, chart.Top, chart.Width, chart.Height }.Select(v => (int)Math.Round(v)).ToArray();
        }

        // P05: MS Graph charts (Graph's new chart: a data sheet of three series by four quarters) are imported from the selected
        // shape, the slide shown, or every slide: each is read (series, types, axes, legend, data sheet) and a chart of the
        // program is built in its place. The import stops when the new chart is saved into its shape (README: no chart XML is
        // written in PowerPoint here), so the Graph charts stay beside their new chart shapes.
        [Theory]
        [InlineData("MSGraphSelected", "selected")]
        [InlineData("MSGraphSlide", "slide")]
        [InlineData("MSGraphPresentation", "presentation")]
        public void ImportsMsGraphChartsInTheirPlace(string button, string mode)
        {
            PptSlide slide = Slides.Current(session);
            PptSlide second = ((PptSlides)session.PowerPoint.ActivePresentation.Slides).Add();
            try {
                ((PptShapes)slide.Shapes).AddOLEObject(100, 80, 480, 288, "MSGraph.Chart.8").Select();
                ((PptShapes)second.Shapes).AddOLEObject(60, 60, 300, 200, "MSGraph.Chart.8");
                Slides.Run(() => session.AddIn.wizRibbon.MsGraphToPriravioGraphics(new HostRibbonControl(button, mode, null)));
                Assert.Equal(new[] { 100, 80, 480, 288 }, ChartPlace(slide));
                Assert.Equal(mode == "presentation" ? new[] { 60, 60, 300, 200 } : null, ChartPlace(second));
            } finally {
                Slides.Clear(slide);
                second.Delete();
            }
        }
    }
}
