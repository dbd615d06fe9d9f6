using OfficeHost;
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
    }
}
