using System.IO;
using System.Linq;
using System.Threading;
using OfficeStandIn.Excel;
using WizardAddin;
using Xunit;

namespace Wizard.Excel.Tests
{
    /// <summary>Linked ranges: switching the add-in on and off, the ranges drop-down, the name manager, keeping them current, workbooks opened.</summary>
    [Collection("Excel")]
    public class ExcelLinkedRangeTests
    {
        readonly ExcelSession session;

        public ExcelLinkedRangeTests(ExcelSession session) { this.session = session; }

        static readonly object[,] Table = { { "", "2019", "2020" }, { "North", 1, 2 }, { "South", 3, 4 }, { "East", 5, 6 } };

        /// <summary>A linked range's stamp moves only when its data changed more than three seconds after the stamp (Excel's
        /// clock is coarse): the tests that watch it wait that long after linking.</summary>
        static void LetTheStampAge() { Thread.Sleep(3100); }

        /// <summary>Switched off, the add-in disables its gallery and ranges and stops following the sheet (a change in a
        /// linked range leaves the range's stamp); switched on again it follows it.</summary>
        [Fact]
        public void SwitchedOffTheAddInStopsFollowingTheSheet()
        {
            XlWorkbook book = session.NewBook(Table);
            XlName name = session.Link(book, "A1:C4");
            string linked = PriravioRange.getTimeFromNameComment(name.Comment);
            LetTheStampAge();
            session.Switch(false);
            Assert.False(session.Ribbon.GetPriravioEnabled(ExcelSession.Control("cmbrng")));
            ExcelSession.Sheet(book).get_Range("B2").Value2 = 10;
            Assert.Equal(linked, PriravioRange.getTimeFromNameComment(name.Comment));

            session.Switch(true);
            Assert.True(session.Ribbon.GetPriravioEnabled(ExcelSession.Control("cmbrng")));
            ExcelSession.Sheet(book).get_Range("C3").Value2 = 11;
            Assert.True(long.Parse(PriravioRange.getTimeFromNameComment(name.Comment)) > long.Parse(linked));
            session.Switch(false);
        }

        /// <summary>With the add-in on, a change of a cell in a linked range stamps the range's name with the time of
        /// the change (what tells PowerPoint its linked charts are outdated); a change elsewhere does not.</summary>
        [Fact]
        public void ChangedCellsStampTheirLinkedRange()
        {
            XlWorkbook book = session.NewBook(Table);
            XlName name = session.Link(book, "A1:C4");
            string linked = PriravioRange.getTimeFromNameComment(name.Comment);
            LetTheStampAge();
            session.Switch(true);
            XlWorksheet sheet = ExcelSession.Sheet(book);
            sheet.get_Range("E2").Value2 = 7;
            Assert.Equal(linked, PriravioRange.getTimeFromNameComment(name.Comment));
            sheet.get_Range("B3").Value2 = 8;
            string changed = PriravioRange.getTimeFromNameComment(name.Comment);
            Assert.True(long.Parse(changed) > long.Parse(linked));
            Assert.Equal(changed, session.Api.GetPriravioRangeInformation(book.Name, name.Name, "").Split(new[] { "~~" }, System.StringSplitOptions.None)[3]);
            session.Switch(false);
        }

        /// <summary>The add-in compares a linked range's values, not where the change was: a formula in the range that
        /// Excel recalculates after a change outside it stamps the range as changed too.</summary>
        [Fact]
        public void RecalculatedFormulasStampTheirLinkedRange()
        {
            XlWorkbook book = session.NewBook(Table);
            XlWorksheet sheet = ExcelSession.Sheet(book);
            sheet.get_Range("E2").Value2 = 1;
            sheet.get_Range("C4").Formula = "=E2*2";
            XlName name = session.Link(book, "A1:C4");
            string linked = PriravioRange.getTimeFromNameComment(name.Comment);
            LetTheStampAge();
            session.Switch(true);
            try {
                sheet.get_Range("E2").Value2 = 5;
                Assert.Equal(10.0, sheet.get_Range("C4").Value2);
                Assert.True(long.Parse(PriravioRange.getTimeFromNameComment(name.Comment)) > long.Parse(linked));
            } finally {
                session.Switch(false);
            }
        }

        /// <summary>The ranges drop-down lists the workbook's linked ranges after its prompt, and choosing one selects its cells.</summary>
        [Fact]
        public void RangesDropDownListsAndSelectsTheLinkedRanges()
        {
            XlWorkbook book = session.NewBook(Table);
            session.Link(book, "A1:C4");
            session.Link(book, "B2:C3");
            var combo = ExcelSession.Control("cmbrng");
            var ribbon = session.Ribbon;
            Assert.Equal(3, ribbon.getPriravioRangesCount(combo));
            Assert.Equal(new[] { "", "zzMG_Chart1", "zzMG_Chart2" }, Enumerable.Range(0, 3).Select(i => ribbon.getPriravioRangeId(combo, i)));
            Assert.Equal(new[] { "zzMG_Chart1", "zzMG_Chart2" }, Enumerable.Range(1, 2).Select(i => ribbon.getPriravioRangeLabel(combo, i)));
            Assert.NotEmpty(ribbon.getPriravioRangeLabel(combo, 0)); // the prompt
            XlWorksheet sheet = ExcelSession.Sheet(book);
            sheet.get_Range("F9").Select();
            ribbon.SelectPriravioRange(combo, ribbon.getPriravioRangeId(combo, 2), 2);
            Assert.Equal("$B$2:$C$3", ((XlRange)sheet.CurrentSelection).get_Address());
        }

        /// <summary>After the name manager (Excel's own command, repurposed), a linked range renamed and moved there has
        /// its comment follow: the new name and the new place.</summary>
        [Fact]
        public void NameManagerCarriesRenamedAndMovedRangesIntoTheirComments()
        {
            session.Switch(false);
            XlWorkbook book = session.NewBook(Table);
            XlName name = session.Link(book, "A1:C4");
            bool cancelDefault = false;
            var declined = session.Declined(() => {
                name.Name = "Sales";
                name.RefersTo = "=Sheet1!$A$1:$C$3";
                session.Ribbon.MyNameManager(ExcelSession.Control("NameManager"), ref cancelDefault);
            });
            Assert.Equal(new[] { "Name Manager" }, declined);
            Assert.True(cancelDefault);
            Assert.Equal("Sales", PriravioRange.GetNameFromComment(name.Comment));
            Assert.Contains("=Sheet1!$A$1:$C$3~~", name.Comment);
            Assert.True(PriravioRange.isPriravioRangeComment(name));
        }

        /// <summary>A workbook opened with linked ranges in it has them loaded into the add-in's range manager on opening.</summary>
        [Fact]
        public void OpeningAWorkbookLoadsItsLinkedRanges()
        {
            XlWorkbook book = session.NewBook(Table);
            XlName name = session.Link(book, "A1:C4");
            string file = Path.Combine(Path.GetTempPath(), "linked-" + System.Guid.NewGuid().ToString("N") + ".xlsx");
            book.SaveAs(file);
            book.Close(false);
            session.Switch(true);
            try {
                var opened = (XlWorkbook)session.Excel.Workbooks.Open(file);
                PriravioRange range = PriravioRangeManager.getPriravioRange(opened, "zzMG_Chart1");
                Assert.NotNull(range);
                Assert.Equal("$A$1:$C$4", range.Rng.get_Address());
                Assert.True(session.AddIn.WorkBookContainsPriravio(opened));
                opened.Close(false);
            } finally {
                session.Switch(false);
                File.Delete(file);
            }
        }
    }
}
