using System;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Xml;
using DevExpress.XtraEditors;
using OfficeHost;
using OfficeStandIn.PowerPoint;
using Xunit;
using PPT = Microsoft.Office.Interop.PowerPoint;

namespace Wizard.Tests
{
    [Collection("PowerPoint")]
    public class PowerPointMailTests
    {
        readonly PowerPointSession session;

        public PowerPointMailTests(PowerPointSession session) { this.session = session; }

        static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(o); }

        /// <summary>The shown slide is saved as a copy holding that slide only, its charts turned into pictures, and attached to a new mail.</summary>
        [Fact]
        public void EmailsTheShownSlideAsACopyWithItsChartsAsPictures()
        {
            PptSlide slide = Slides.Current(session);
            var pres = (PptPresentation)session.PowerPoint.ActivePresentation;
            PptSlide other = ((PptSlides)pres.Slides).Add();
            string mails = Path.Combine(Path.GetTempPath(), "OfficeStandIn-mail");
            string[] before = Directory.Exists(mails) ? Directory.GetFiles(mails, "mail-*.txt") : new string[0];
            try {
                PPT.Shape chart = Slides.AddChart(slide, 100, 100, 200, 100);
                string box = string.Join(",", new[] { chart.Left, chart.Top, chart.Width, chart.Height }.Select(v => v.ToString("0.###", CultureInfo.InvariantCulture)));
                string name = "pja-mail-" + Guid.NewGuid().ToString("N");
                using (Slides.Answer<WizardAddin.Forms.SaveAsForm>(f => {
                    Field<TextEdit>(f, "tbFileName").Text = name;
                    Field<CheckEdit>(f, "chbConvertWizChartsToPNG").Checked = true;
                    Field<SimpleButton>(f, "btnOK").PerformClick();
                })) {
                    session.AddIn.wizRibbon.EmailSlidePNG(new HostRibbonControl("btnEmailSlides", null, null));
                    Slides.Pump();
                }
                string mail = Directory.GetFiles(mails, "mail-*.txt").Except(before).Single();
                string[] lines = File.ReadAllLines(mail);
                Assert.Contains("Subject: " + name, lines);
                string attachment = lines.Single(l => l.StartsWith("Attachment: ")).Split(new[] { "(copy: " }, StringSplitOptions.None)[1].TrimEnd(')');
                var copy = new XmlDocument();
                copy.Load(attachment);
                XmlElement only = (XmlElement)copy.SelectSingleNode("/presentation/slide");
                Assert.Equal(1, copy.SelectNodes("/presentation/slide").Count);
                Assert.Equal(slide.Name, only.GetAttribute("name"));
                XmlElement picture = (XmlElement)only.SelectSingleNode("shape");
                Assert.Equal(1, only.SelectNodes("shape").Count);
                Assert.Equal("msoPicture", picture.GetAttribute("type"));
                Assert.Equal(box, string.Join(",", new[] { "left", "top", "width", "height" }.Select(a => picture.GetAttribute(a))));
                Assert.Null(picture.SelectSingleNode("tag[@name='PRIRAVIO']"));
            } finally {
                Slides.Clear(slide);
                other.Delete();
            }
        }
    }
}
