using System;
using System.Linq;
using OfficeStandIn.Excel;
using WizardAddin;
using Xunit;

namespace Wizard.Excel.Tests
{
    /// <summary>The COM API the PowerPoint add-in calls and the linked-range rules it rests on.</summary>
    [Collection("Excel")]
    public class ExcelApiTests
    {
        readonly ExcelSession session;

        public ExcelApiTests(ExcelSession session) { this.session = session; }

        static readonly object[,] Table = { { "", "2019", "2020" }, { "North", 1.5, 2 }, { "South", 3, 4 }, { "East", 5, 6 } };

        static string[] Fields(string info) { return info.Split(new[] { "~~" }, StringSplitOptions.None); }

        /// <summary>PowerPoint asks for a linked range by workbook, name and id: it gets the cells (values, formulas, number
        /// formats) and the empty row a chart's grid ends in, the range itself, and the range selected when it asks to show it.</summary>
        [Fact]
        public void ServesALinkedRangesCellsToPowerPoint()
        {
            XlWorkbook book = session.NewBook(Table);
            XlWorksheet sheet = ExcelSession.Sheet(book);
            sheet.get_Range("B2").NumberFormat = "0.0%";
            sheet.get_Range("C4").Formula = "=C3+B4";
            XlName name = session.Link(book, "A1:C4");
            string[] info = Fields(session.Api.GetPriravioRangeInformation(book.Name, name.Name, ""));
            string guid = info[2];

            string excelData;
            Wizard2004.ChartData data = session.Api.GetMergeAreasIntoArray(book.Name, name.Name, guid, out excelData);
            Assert.Equal(new[] { 5, 3 }, new[] { data.Data.GetLength(0), data.Data.GetLength(1) });
            Assert.Equal("North", data.Data[1, 0].Value);
            Assert.Equal(1.5, data.Data[1, 1].Value);
            Assert.Equal("0.0%", data.Data[1, 1].CellFormat);
            Assert.Equal("=C3+B4", data.Data[3, 2].Formula);
            Assert.Equal(9.0, data.Data[3, 2].Value);
            Assert.Equal(session.Api.GetPriravioRangeInformation(book.Name, name.Name, guid), excelData);

            string rangeInfo;
            var range = session.Api.GetExcelRangeByName("", book.Name, "", guid, out rangeInfo);
            Assert.Equal("$A$1:$C$4", range.get_Address());
            Assert.Equal(book.FullName, session.Api.GetExcelLinkedWorkbookFileName(book.Name, name.Name, guid));

            sheet.get_Range("F9").Select();
            Assert.True(session.Api.SelectExcelRangeByName(book.Name, name.Name, guid));
            Assert.Equal("$A$1:$C$4", ((XlRange)sheet.CurrentSelection).get_Address());
            Assert.False(session.Api.SelectExcelRangeByName(book.Name, "NoSuchRange", Guid.NewGuid().ToString()));
        }

        /// <summary>The areas of a linked range are merged into one table of the rows and columns they use, in sheet order
        /// (and an empty row after them).</summary>
        [Theory]
        [InlineData("A1:A4,C1:C4", 4, 2, "2020")]   // side by side: the column between is left out
        [InlineData("A1:C1,A4:C4", 2, 3, "East")]   // one under the other: the rows between are left out
        public void MergesTheAreasOfALinkedRangeIntoOneTable(string address, int rows, int columns, string corner)
        {
            XlWorkbook book = session.NewBook(Table);
            XlName name = session.Link(book, address);
            string excelData;
            Wizard2004.ChartData data = session.Api.GetMergeAreasIntoArray(book.Name, name.Name, "", out excelData);
            Assert.Equal(new[] { rows + 1, columns }, new[] { data.Data.GetLength(0), data.Data.GetLength(1) });
            Assert.Equal(corner, Convert.ToString(rows == 4 ? data.Data[0, columns - 1].Value : data.Data[rows - 1, 0].Value));
        }

        /// <summary>Linking names the range zzMG_Chart1, zzMG_Chart2 ...; the same cells linked again keep their
        /// name, and the comment that marks a linked range holds its name, id, place and time.</summary>
        [Fact]
        public void LinkingTheSameCellsAgainKeepsTheirName()
        {
            XlWorkbook book = session.NewBook(Table);
            XlName first = session.Link(book, "A1:C4");
            XlName second = session.Link(book, "A1:B3");
            XlName again = session.Link(book, "A1:C4");
            Assert.Equal(new[] { "zzMG_Chart1", "zzMG_Chart2", "zzMG_Chart1" }, new[] { first.Name, second.Name, again.Name });
            Assert.Equal("=Sheet1!$A$1:$B$3", second.RefersTo);

            string[] info = Fields(session.Api.GetPriravioRangeInformation(book.Name, first.Name, ""));
            Assert.Equal(first.Name, PriravioRange.GetNameFromComment(first.Comment));
            Assert.Equal(info[3], PriravioRange.getTimeFromNameComment(first.Comment));
            Assert.True(PriravioRange.isPriravioRangeComment(first.Comment, info[2]));
            Assert.False(PriravioRange.isPriravioRangeComment(first.Comment, Guid.NewGuid().ToString()));
        }

        /// <summary>A name whose comment tells of another name (copied with its cells from another workbook) is no linked range.</summary>
        [Fact]
        public void ANameCarryingAnotherNamesCommentIsNoLinkedRange()
        {
            XlWorkbook book = session.NewBook(Table);
            XlName linked = session.Link(book, "A1:C4");
            var copy = (XlName)book.Names.Add("Copied", "=Sheet1!$A$1:$C$4");
            copy.Comment = linked.Comment;
            Assert.NotNull(PriravioRange.getPriravioRange(linked));
            Assert.Null(PriravioRange.getPriravioRange(copy));
            Assert.Equal(new[] { linked.Name }, session.Api.GetOpenedPriravioRanges().Where(r => Fields(r)[0] == book.FullName).Select(r => Fields(r)[1]));
        }
    }
}
