using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using OfficeHost;
using OfficeStandIn.PowerPoint;
using Xunit;
using PPT = Microsoft.Office.Interop.PowerPoint;

namespace Wizard.Tests
{
    /// <summary>
    /// The table commands of the PowerPoint ribbon on a table of the first slide: each test adds its table,
    /// selects it (or cells of it) as a person would, invokes the ribbon callback, lets the queued command run, reads the
    /// table, its tags and the header shapes back, and removes what it added.
    /// </summary>
    [Collection("PowerPoint")]
    public class PowerPointTableTests : IDisposable
    {
        readonly PowerPointSession session;
        readonly PptSlide slide;
        readonly List<PptShape> before;

        public PowerPointTableTests(PowerPointSession session)
        {
            this.session = session;
            slide = (PptSlide)session.PowerPoint.ActivePresentation.Slides[1];
            before = slide.Shapes.Cast<PptShape>().ToList();
        }

        public void Dispose()
        {
            foreach (PptShape s in slide.Shapes.Cast<PptShape>().Except(before).ToList()) s.Delete();
        }

        WizardAddin.WizardRibbon Ribbon { get { return session.AddIn.wizRibbon; } }
        string UndoText { get { return ((PptPresentation)session.PowerPoint.ActivePresentation).UndoText; } }

        /// <summary>A selected table whose cells hold "r{row}c{col}".</summary>
        PptShape Table(int rows, int cols)
        {
            var shape = (PptShape)slide.Shapes.AddTable(rows, cols, 48, 120, 100 * cols, 30 * rows);
            for (int r = 1; r <= rows; r++)
                for (int c = 1; c <= cols; c++) shape.Table.Cell(r, c).Shape.TextFrame.TextRange.Text = "r" + r + "c" + c;
            shape.Select();
            return shape;
        }

        /// <summary>Invokes a ribbon button and lets the command it queues run.</summary>
        static void Click(Action<IRibbonControl> callback, string id, string tag = null)
        {
            callback(new HostRibbonControl(id, tag, null));
            Application.DoEvents();
        }

        static string Grid(PptShape table)
        {
            return string.Join("/", table.TableModel.CellShapes.Select(row => string.Join("|", row.Select(c => c.PlainText))));
        }

        List<PptShape> HeaderShapes(PptShape table)
        {
            return slide.Shapes.Cast<PptShape>().Except(before).Where(s => s != table).ToList();
        }

        static bool Filled(PPT.Cell cell) { return cell.Shape.Fill.Visible == MsoTriState.msoTrue; }

        [Fact]
        public void PastesExcelClipboardTextIntoTheSelectedTable()
        {
            PptShape table = Table(2, 2);
            Clipboard.SetText("a\tb\tc\r\nd\te\tf\r\ng\th\ti\r\n");
            Click(Ribbon.PasteExcel, "PasteExcel");
            Assert.Equal("a|b|c/d|e|f/g|h|i", Grid(table));
        }

        // One selected cell (or none) is where the paste starts (the table grows to fit); several selected cells
        // bound the paste; the first row sets the width; a cell Excel quoted for its line break is unquoted.
        [Theory]
        [InlineData("x\ty\r\n", "2,1", "r1c1|r1c2/x|y")]
        [InlineData("a\tb\tc\r\nd\te\tf\r\ng\th\ti\r\n", "1,1;1,2;2,1;2,2", "a|b/d|e")]
        [InlineData("a\tb\r\nc\td\te\r\nf\r\n", "", "a|b/c|d/f|")]
        [InlineData("\"say \"\"hi\"\"\nthere\"\tz\r\n", "", "say \"hi\"\rthere|z/r2c1|r2c2")]
        public void PasteStartsAtTheSelectedCellAndGrowsTheTable(string clip, string cells, string expected)
        {
            PptShape table = Table(2, 2);
            foreach (string cell in cells.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) {
                int[] rc = cell.Split(',').Select(int.Parse).ToArray();
                ((PptCell)table.Table.Cell(rc[0], rc[1])).Select();
            }
            Clipboard.SetText(clip);
            Click(Ribbon.PasteExcel, "PasteExcel");
            Assert.Equal(expected, Grid(table));
        }

        [Fact]
        public void AlternateShadingShadesEveryOtherRowAndClearsIt()
        {
            PptShape table = Table(3, 2);
            string style = table.Table.Style.Id;
            Click(Ribbon.AlternateShading, "AlternateShading");
            Assert.Equal(new[] { false, true, false }, Enumerable.Range(1, 3).Select(r => Filled(table.Table.Cell(r, 1))).ToArray());
            Assert.Equal(0xFFFFFF, table.Table.Cell(2, 2).Shape.Fill.ForeColor.RGB);
            Assert.Equal("SecondDark", table.Tags["ZebraTag"]);
            Assert.Equal(Wizard2004.Resources.Edit_Table, UndoText);

            // Shading again starts the other way round; the table style the shading replaced stays remembered.
            Click(Ribbon.AlternateShading, "AlternateShading");
            Assert.Equal(new[] { true, false, true }, Enumerable.Range(1, 3).Select(r => Filled(table.Table.Cell(r, 2))).ToArray());
            Assert.Equal("FirstDark", table.Tags["ZebraTag"]);
            Assert.Equal(style, table.Tags["TableStyleIdTag"]);
            Assert.Equal("{2D5ABB26-0587-4C30-8999-92F81FD0307C}", table.Table.Style.Id);

            Click(Ribbon.AlternateShadingClear, "AlternateShadingClear");
            Assert.Equal("", table.Tags["ZebraTag"]);
            Click(Ribbon.AlternateShading, "AlternateShading");
            Assert.Equal("SecondDark", table.Tags["ZebraTag"]);
        }

        // The header row becomes a row of text boxes or chevrons above the table (named after the table, holding the
        // header texts, the body left in place), and turns back into the table's first row.
        [Theory]
        [InlineData("TextBoxHeader", "TextBox", MsoAutoShapeType.msoShapeRectangle)]
        [InlineData("ValueChainHeader", "ValueChain", MsoAutoShapeType.msoShapeChevron)]
        public void HeaderRowTypeMovesTheHeaderIntoShapesAndBack(string type, string kind, MsoAutoShapeType shape)
        {
            PptShape table = Table(3, 3);
            float bodyTop = table.Table.Cell(2, 1).Shape.Top;
            Click(Ribbon.SetDTHeader, "SetDTHeader", type);
            Assert.Equal("r2c1|r2c2|r2c3/r3c1|r3c2|r3c3", Grid(table));
            Assert.Equal(bodyTop, table.Table.Cell(1, 1).Shape.Top);
            Assert.False(table.Table.FirstRow);
            Assert.Equal(type, table.Tags["HeaderRowType"]);
            List<PptShape> header = HeaderShapes(table);
            string name = table.Tags["TableName"];
            Assert.Equal(new[] { 1, 2, 3 }.Select(c => name + kind + c), header.Select(s => s.Name));
            Assert.Equal(new[] { "r1c1", "r1c2", "r1c3" }, header.Select(s => s.PlainText));
            Assert.All(header, s => Assert.Equal(shape, s.AutoShapeType));
            Assert.All(header, s => Assert.Equal(bodyTop, s.Top + s.Height));

            Click(Ribbon.SetDTHeader, "SetDTHeader", "TableRow");
            Assert.Equal("r1c1|r1c2|r1c3/r2c1|r2c2|r2c3/r3c1|r3c2|r3c3", Grid(table));
            Assert.Equal(bodyTop, table.Table.Cell(2, 1).Shape.Top);
            Assert.True(table.Table.FirstRow);
            Assert.Empty(HeaderShapes(table));
            Assert.Equal("TableRow", table.Tags["HeaderRowType"]);
        }

        // A first column that is a row header gets no header shape; taking it back adds the shape again.
        [Fact]
        public void FirstColumnAsRowHeaderLeavesItWithoutAHeaderShape()
        {
            PptShape table = Table(2, 3);
            Click(Ribbon.SetDTHeader, "SetDTHeader", "TextBoxHeader");
            Click(Ribbon.SetFirstColumnAsARowHeader, "SetFirstColumnAsARowHeader");
            Assert.Equal("True", table.Tags["FirstColumnIsARowHeader"]);
            Assert.Equal(new[] { "r1c2", "r1c3" }, HeaderShapes(table).Select(s => s.PlainText));
            Click(Ribbon.RemoveFirstColumnAsARowHeader, "RemoveFirstColumnAsARowHeader");
            Assert.Equal("False", table.Tags["FirstColumnIsARowHeader"]);
            string name = table.Tags["TableName"];
            Assert.Equal(new[] { 1, 2, 3 }.Select(c => name + "TextBox" + c), HeaderShapes(table).Select(s => s.Name).OrderBy(n => n));
        }

        // Each step widens or narrows the cells' side margins by 3.6 points (never below 0), the header text boxes
        // staying centred over their cells and inside their new margins; a table whose header is its own row is left as it is.
        [Theory]
        [InlineData("TextBoxHeader", 1, 0, 10.8f)]
        [InlineData("TextBoxHeader", 0, 3, 0f)]
        [InlineData("TableRow", 1, 0, 7.2f)]
        public void TextBoxGapsWidenOrNarrowTheCellMargins(string type, int increases, int decreases, float margin)
        {
            PptShape table = Table(2, 2);
            Click(Ribbon.SetDTHeader, "SetDTHeader", type);
            for (int i = 0; i < increases; i++) Click(Ribbon.IncreaseTextBoxGaps, "IncreaseTextBoxGaps");
            for (int i = 0; i < decreases; i++) Click(Ribbon.DecreaseTextBoxGaps, "DecreaseTextBoxGaps");
            foreach (PptShape cell in table.TableModel.CellShapes.SelectMany(r => r)) {
                Assert.Equal(margin, cell.TextFrame.MarginLeft, 3);
                Assert.Equal(margin, cell.TextFrame.MarginRight, 3);
            }
            foreach (PptShape box in HeaderShapes(table)) {
                PPT.Shape cell = table.Table.Cell(1, box.Name.EndsWith("1") ? 1 : 2).Shape;
                Assert.Equal(cell.Left + cell.Width / 2, box.Left + box.Width / 2, 3);
                Assert.Equal(cell.Left + margin, box.Left, 3);
                Assert.Equal(cell.Width - 2 * margin, box.Width, 3);
            }
        }

        // Refresh fits the header shapes to the columns again after the columns changed.
        [Fact]
        public void RefreshHeaderFitsTheHeaderShapesToTheColumns()
        {
            PptShape table = Table(2, 2);
            Click(Ribbon.SetDTHeader, "SetDTHeader", "TextBoxHeader");
            table.Table.Columns.Cast<PPT.Column>().First().Width = 160;
            Click(Ribbon.RefreshDataTableHeader, "RefreshDataTableHeader");
            PptShape first = HeaderShapes(table).Single(s => s.PlainText == "r1c1"), second = HeaderShapes(table).Single(s => s.PlainText == "r1c2");
            Assert.Equal(160 - 2 * 7.2, first.Width, 3);
            Assert.Equal(table.Left + 160 + 7.2, second.Left, 3);
        }

        // The symbol size buttons set the text size of the selected cells (their symbols are sized by it); the
        // pressed button follows.
        [Theory]
        [InlineData("Small", 14f)]
        [InlineData("Medium", 18f)]
        [InlineData("Large", 24f)]
        [InlineData("VeryLarge", 32f)]
        public void SymbolSizeSetsTheTextSizeOfTheSelectedCells(string size, float points)
        {
            PptShape table = Table(2, 2);
            Click(c => Ribbon.SetHarveyBallSize(c, true), "HarveyBallSize", size == "Small" ? "Large" : "Small");
            ((PptCell)table.Table.Cell(1, 2)).Select();
            ((PptCell)table.Table.Cell(2, 2)).Select();
            Click(c => Ribbon.SetHarveyBallSize(c, true), "HarveyBallSize", size);
            Assert.True(Ribbon.getHarveyBallSize(new HostRibbonControl("HarveyBallSize", size, null)));
            Assert.Equal(points, table.Table.Cell(1, 2).Shape.TextFrame.TextRange.Font.Size);
            Assert.Equal(points, table.Table.Cell(2, 2).Shape.TextFrame.TextRange.Font.Size);
            Assert.Equal(18f, table.Table.Cell(1, 1).Shape.TextFrame.TextRange.Font.Size);
        }

        // The gallery offers every symbol by its name; a chosen symbol replaces the symbol of selected cells that
        // show one (its file is the name with spaces, in the installation's Symbol folder).
        [Fact]
        public void HarveyBallReplacesTheSymbolOfTheSelectedCells()
        {
            var gallery = new HostRibbonControl("HarveyBalls", null, null);
            Assert.Equal(27, Ribbon.getHarveyBallCount(gallery));
            Assert.Equal("Oval_142", Ribbon.getHarveyBallID(gallery, 5));
            Assert.Equal("YellowGreen", Ribbon.getHarveyBallID(gallery, 26));

            PptShape table = Table(2, 2);
            foreach (int r in new[] { 1, 2 }) {
                PPT.Cell cell = table.Table.Cell(r, 2);
                cell.Shape.TextFrame.TextRange.ParagraphFormat.Bullet.Picture("old.emf");
                ((PptCell)cell).Select();
            }
            Click(c => Ribbon.InsertHarveyBall(c, "Oval_142", 5), "HarveyBalls");
            foreach (int r in new[] { 1, 2 })
                Assert.Equal(Wizard2004.Settings.Current.InstallationPath + @"\Symbol\Oval 142.emf",
                    ((PptBullet)table.Table.Cell(r, 2).Shape.TextFrame.TextRange.ParagraphFormat.Bullet).PictureFile);
            Assert.Equal(Wizard2004.Resources.Insert_Harvey_Ball, UndoText);
        }

        // A symbol chosen for an empty cell is put there: its picture (the installation's Symbol\<name>.emf, a picture
        // this machine reads) as the centred paragraph's bullet, in front of a space, at the chosen size.
        [Fact]
        public void HarveyBallPutsTheSymbolIntoAnEmptyCell()
        {
            PptShape table = Table(2, 2);
            PPT.TextRange text = table.Table.Cell(2, 2).Shape.TextFrame.TextRange;
            text.Text = "";
            ((PptCell)table.Table.Cell(2, 2)).Select();
            Click(c => Ribbon.SetHarveyBallSize(c, true), "HarveyBallSize", "Large");
            Click(c => Ribbon.InsertHarveyBall(c, "Freeform_93", 0), "HarveyBalls");
            var bullet = (PptBullet)text.ParagraphFormat.Bullet;
            string symbol = Wizard2004.Settings.Current.InstallationPath + @"\Symbol\Freeform 93.emf";
            Assert.Equal(PPT.PpBulletType.ppBulletPicture, bullet.Type);
            Assert.Equal(symbol, bullet.PictureFile);
            using (Image picture = Image.FromStream(new MemoryStream(File.ReadAllBytes(symbol))))
                Assert.IsType<Metafile>(picture);
            Assert.Equal(" ", text.Text);
            Assert.Equal(PPT.PpParagraphAlignment.ppAlignCenter, text.ParagraphFormat.Alignment);
            Assert.Equal(24f, text.Font.Size);
        }
    }
}
