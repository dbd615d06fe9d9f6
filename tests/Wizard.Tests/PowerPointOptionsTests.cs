using System.Globalization;
using System.IO;
using System.Threading;
using OfficeHost;
using Wizard2004;
using Xunit;

namespace Wizard.Tests
{
    [Collection("PowerPoint")]
    public class PowerPointOptionsTests
    {
        readonly PowerPointSession session;

        public PowerPointOptionsTests(PowerPointSession session) { this.session = session; }

        /// <summary>P23: the dark/light background toggle flips the presentation's tags that choose the chart colours.</summary>
        [Fact]
        public void BackgroundIntensityToggleFlipsThePresentationTags()
        {
            var ribbon = session.AddIn.wizRibbon;
            var control = new HostRibbonControl("SetBackIntensity", null, null);
            var tags = session.PowerPoint.ActivePresentation.Tags;
            bool dark = ribbon.IsBackIntencityPressed(control);
            ribbon.SetBackIntensity(control, !dark);
            Assert.Equal(dark ? "LIGHT" : "DARK", tags["BACKGROUNDINTENSITY"]);
            Assert.Equal(dark ? "16777215" : "0", tags["BACKGROUNDCOLOR"]);
            Assert.Equal(!dark, ribbon.IsBackIntencityPressed(control));
        }

        // P24: the two option toggles set the settings the chart save reads (chart size follows the shape; charts saved as
        // grouped shapes), and show them pressed.
        [Fact]
        public void OptionTogglesSetTheChartSaveSettings()
        {
            var ribbon = session.AddIn.wizRibbon;
            var size = new HostRibbonControl("ChartUseShapeSize", null, null);
            var grouped = new HostRibbonControl("SaveChartMethod", null, null);
            bool sizeBefore = ribbon.GetChartUseShapeSize(size), groupedBefore = ribbon.GetSaveChartMethod(grouped);
            try {
                ribbon.SetChartUseShapeSize(size, !sizeBefore);
                ribbon.SetSaveChartMethod(grouped, !groupedBefore);
                Assert.Equal(!sizeBefore, Settings.Current.ChartSizeSameAsShape);
                Assert.Equal(!groupedBefore, Settings.Current.SaveChartAsGrouped);
                Assert.Equal(!sizeBefore, ribbon.GetChartUseShapeSize(size));
                Assert.Equal(!groupedBefore, ribbon.GetSaveChartMethod(grouped));
            } finally {
                ribbon.SetChartUseShapeSize(size, sizeBefore);
                ribbon.SetSaveChartMethod(grouped, groupedBefore);
            }
        }

        // P31: with ForcedUILanguage 0 (the default) the add-in takes the host's UI language, and the help and sample
        // decks come from the docs folder's subfolder for that language when there is one.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void UILanguageFollowsTheHostAndPicksItsDocsFolder(bool translated)
        {
            Assert.Equal(0, Settings.Current.ForcedUILanguage);
            CultureInfo host = Thread.CurrentThread.CurrentUICulture;
            session.AddIn.SetPriravioUICulture();
            string docs = Settings.Current.DocsPath;
            string german = Path.Combine(docs, "de");
            bool made = !Directory.Exists(docs);
            if (translated) Directory.CreateDirectory(german);
            try {
                // PowerPoint's UI is German.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                session.AddIn.SetPriravioUICulture();
                Assert.Equal(1031, Thread.CurrentThread.CurrentUICulture.LCID);
                Assert.Equal(translated ? german : docs, Settings.Current.DocsPath);
            } finally {
                Thread.CurrentThread.CurrentUICulture = host;
                session.AddIn.SetPriravioUICulture();
                if (translated) Directory.Delete(german);
                if (made && Directory.Exists(docs)) Directory.Delete(docs);
            }
            Assert.Equal(docs, Settings.Current.DocsPath);
        }
    }
}
