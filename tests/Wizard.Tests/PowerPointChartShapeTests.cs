using System;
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

        /// <summary>P06: the selected chart is moved and sized to the A4 full-page box of the settings.</summary>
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
