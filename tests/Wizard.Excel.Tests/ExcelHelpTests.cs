using System.IO;
using System.Linq;
using Xunit;

namespace Wizard.Excel.Tests
{
    /// <summary>The help group of the Excel ribbon.</summary>
    [Collection("Excel")]
    public class ExcelHelpTests
    {
        readonly ExcelSession session;

        public ExcelHelpTests(ExcelSession session) { this.session = session; }

        /// <summary>Ask an Expert opens a draft mail to the expert address with the button's name as its subject (the
        /// stand-in Outlook writes the displayed draft to its mail folder).</summary>
        [Fact]
        public void AskAnExpertOpensADraftToTheExperts()
        {
            string dir = Path.Combine(Path.GetTempPath(), "OfficeStandIn-mail");
            var before = Directory.Exists(dir) ? Directory.GetFiles(dir, "mail-*.txt") : new string[0];
            session.Ribbon.EmailMGExperts(ExcelSession.Control("AskExpertBtn"));
            string mail = Directory.GetFiles(dir, "mail-*.txt").Except(before).Single();
            string[] lines = File.ReadAllLines(mail);
            File.Delete(mail);
            Assert.Equal("To: " + Wizard2004.Settings.Current.PriravioExpertEmail, lines[0]);
            Assert.Equal("Subject: " + Wizard2004.Resources.label_AskExpertBtn, lines[1]);
        }
    }
}
