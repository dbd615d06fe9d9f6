using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeHost;
using OfficeStandIn.PowerPoint;
using Wizard2004;
using Xunit;

namespace Wizard.Tests
{
    /// <summary>
    /// Export of all charts' data to a workbook through the ribbon callback, the save dialog answered as a
    /// person would. The charts' data comes from the chart XML in their tags, which cannot be read here (JOBS.md, known
    /// limit), so the export is followed on a presentation without chart data.
    /// </summary>
    [Collection("PowerPoint")]
    public class PowerPointExportTests
    {
        readonly PowerPointSession session;

        public PowerPointExportTests(PowerPointSession session) { this.session = session; }

        static ComboBox FileName(Form dialog)
        {
            return Dialogs.All(dialog).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
        }

        /// <summary>Runs the export on a new presentation saved under the given name (unsaved when null).</summary>
        List<string> Export(string savedAs, params Action<Form>[] answers)
        {
            PowerPointApplication ppt = session.PowerPoint;
            var own = ppt.ActivePresentation;
            PptPresentation deck = ((PptPresentations)ppt.Presentations).Add();
            string dir = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try {
                if (savedAs != null) deck.SaveAs(Path.Combine(dir, savedAs));
                return Dialogs.Drive(() => session.AddIn.wizRibbon.ExportToExcel(new HostRibbonControl("ExportToExcel", null, null)), answers);
            } finally {
                deck.Close();
                own.Windows[1].Activate();
                Directory.Delete(dir, true);
            }
        }

        // The save dialog suggests a workbook named after the presentation (.ppt/.pptx become .xlsx).
        [Theory]
        [InlineData("deck.pptx", "deck.xlsx")]
        [InlineData("deck.ppt", "deck.xlsx")]
        [InlineData("deck.xml", "deck.xml.xlsx")]
        [InlineData(null, ".xlsx")]
        public void ExportSuggestsAWorkbookNamedAfterThePresentation(string savedAs, string suggested)
        {
            string name = null, deckName = null;
            List<string> shown = Export(savedAs, f => { name = FileName(f).Text; deckName = session.PowerPoint.ActivePresentation.Name; Dialogs.Cancel(f); });
            Assert.Equal(new[] { "DialogForm" }, shown);
            Assert.Equal(savedAs == null ? deckName + suggested : suggested, name);
        }

        // A presentation without chart data: the chosen workbook is not written and the export says there is no data.
        [Fact]
        public void ExportWithoutChartDataWritesNoWorkbook()
        {
            string target = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N") + ".xlsx");
            string message = null;
            List<string> shown = Export("deck.pptx", f => {
                FileName(f).Text = target;
                Dialogs.All(f).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            }, f => { message = Dialogs.MessageText(f); Dialogs.Cancel(f); });
            Assert.Equal(new[] { "DialogForm", "MessageBoxForm" }, shown);
            Assert.Equal(string.Format(Resources.Export_chart_data_no_data, target), message);
            Assert.False(File.Exists(target));
        }
    }
}
