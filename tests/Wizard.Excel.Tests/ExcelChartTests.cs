using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using OfficeStandIn.Excel;
using WizardAddin;
using Wizard2004;
using Xunit;

namespace Wizard.Excel.Tests
{
    /// <summary>Creating charts from the selected cells, in the sheet or in PowerPoint, and where they go.</summary>
    [Collection("Excel")]
    public class ExcelChartTests
    {
        readonly ExcelSession session;

        public ExcelChartTests(ExcelSession session) { this.session = session; }

        static readonly object[,] Table = { { "", "2019", "2020", "2021" }, { "North", 1, 2, 3 }, { "South", 3, 4, 5 }, { "East", 5, 6, 7 } };

        /// <summary>The insert gallery takes a selection of at least two rows and two columns (four columns for the
        /// bubble group 6, any size for group 7, several areas always), under 3000 rows and 500 columns, and makes the sample's
        /// chart from it; otherwise it warns and makes nothing.</summary>
        [Theory]
        [InlineData("A1:D1", "1.01", true)]
        [InlineData("A1:A4", "2.03", true)]
        [InlineData("A1:C4", "6.02", true)]
        [InlineData("A1:B3000", "1.02", true)]
        [InlineData("A1:SF2", "1.01", true)]
        [InlineData("A1:B2", "1.01", false)]
        [InlineData("A1:D4", "6.02", false)]
        [InlineData("A1:A2,C1:C2", "3.01", false)]
        [InlineData("B2", "7.01", false)]
        public void InsertWarnsAboutSelectionsItCannotChart(string selection, string tag, bool warns)
        {
            XlWorkbook book = session.NewBook(Table);
            session.Ribbon.setChartDestination(ExcelSession.Control("ChartDestination"), "DestinationExcel", 0);
            session.Ribbon.getSamplesFileInformation();
            ExcelSession.Sheet(book).get_Range(selection).Select();
            List<string> declined;
            try {
                declined = session.Declined(() => session.Ribbon.InsertPriravioTagShapeWithData(ExcelSession.Control("InsertPriravioWithData_" + tag, tag)));
            } finally {
                session.CloseEditor();
            }
            Assert.Equal(warns ? new[] { Wizard2004.Resources.Priravio_Graphics } : new string[0], declined);
            Assert.Equal(warns ? 0 : 1, book.Names.Count);
            Assert.Equal(warns ? 0 : 1, ExcelSession.Sheet(book).ShapeList.Count);
        }

        /// <summary>A chart in PowerPoint from Excel's side (COM CreateChartInPowerPoint): the cells become a linked range,
        /// then PowerPoint is looked for through the system's running-object table, which Mono lacks, so the call answers 2
        /// (PowerPoint or its add-in not available).</summary>
        [Fact]
        public void ChartInPowerPointLinksTheCellsThenFindsNoPowerPoint()
        {
            XlWorkbook book = session.NewBook(Table);
            var range = ExcelSession.Sheet(book).get_Range("A1:D4");
            Assert.Equal(2, session.Api.CreateChartInPowerPoint("1.01", range));
            var name = (XlName)book.Names.Item("zzMG_Chart1");
            Assert.Equal("=Sheet1!$A$1:$D$4", name.RefersTo);
            Assert.Equal("zzMG_Chart1", WizardAddin.PriravioRange.GetNameFromComment(name.Comment));
        }

        /// <summary>The grid of a chart's XML as the writer keeps it (sheet, a cells element a row), and of the open chart.</summary>
        static string[][] XmlGrid(XlShapeModel shape)
        {
            return XDocument.Parse(ChartEditor.getChartDataFromShape(shape)).Descendants("sheet").Single().Elements("cells")
                .Select(r => r.Elements("c").Select(c => c.Value).ToArray()).ToArray();
        }

        static string[][] OpenGrid()
        {
            var data = Session.ChartPolicy.ChartDataArray;
            return Enumerable.Range(0, data.RowCount).Select(r => Enumerable.Range(0, data.ColumnCount)
                .Select(c => data[r, c] == null || data[r, c].Value == null ? "" : data[r, c].Value.ToString()).ToArray()).ToArray();
        }

        static readonly string[][] TableText = { new[] { "", "2019", "2020", "2021" }, new[] { "North", "1", "2", "3" }, new[] { "South", "3", "4", "5" }, new[] { "East", "5", "6", "7" } };

        /// <summary>The grid of a chart made from the cells: theirs and the empty row a chart's grid ends in.</summary>
        static readonly string[][] ChartText = TableText.Concat(new[] { new[] { "", "", "", "" } }).ToArray();

        /// <summary>The book's cells A1:D4 inserted in its sheet as the sample chart of the gallery id; the editor opens on it.</summary>
        void InsertSample(XlWorkbook book, string id)
        {
            session.Ribbon.setChartDestination(ExcelSession.Control("ChartDestination"), "DestinationExcel", 0);
            // The samples the full ribbon loads as it is built (behind the licence check).
            session.Ribbon.getSamplesFileInformation();
            ExcelSession.Sheet(book).get_Range("A1:D4").Select();
            Assert.Empty(session.Declined(() => session.Ribbon.InsertPriravioTagShapeWithData(ExcelSession.Control("InsertPriravioWithData_" + id, id))));
        }

        /// <summary>The selected cells inserted as a sample chart become a chart in the sheet, linked to
        /// them by a new name, opened in the editor with their values; closed, the shape holds the PNG picture and the XML
        /// with those values. A cell of the range changed with the add-in on updates the chart in the shape, and the chart
        /// opened again shows the new values.</summary>
        [Fact]
        public void AChartMadeFromTheSelectedCellsFollowsThemAndOpensWithTheirValues()
        {
            XlWorkbook book = session.NewBook(Table);
            XlWorksheet sheet = ExcelSession.Sheet(book);
            var editor = session.AddIn.chartEditor;
            try {
                InsertSample(book, "2.04");
                Assert.True(editor.IsFormOpened());
                Assert.Equal("=Sheet1!$A$1:$D$4", ((XlName)book.Names.Item("zzMG_Chart1")).RefersTo);
                Assert.Equal("zzMG_Chart1", ((IChartPolicyBase)Session.ChartPolicy).ExcelDataSourceRange);
                Assert.Equal(ChartText, OpenGrid());
            } finally {
                session.CloseEditor();
            }
            XlShapeModel shape = sheet.ShapeList.List.Single();
            Assert.Equal(".png", shape.Picture.Extension);
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, shape.Picture.Bytes.Take(4));
            Assert.Equal("zzMG_Chart1", ChartEditor.getExcelDataFromShape(shape).ExcelRangeName);
            Assert.Equal(ChartText, XmlGrid(shape));

            Thread.Sleep(3100); // the range's stamp moves only for a change more than three seconds after it
            session.Switch(true);
            try {
                session.Declined(() => sheet.get_Range("C3").Value2 = 40);
            } finally {
                session.Switch(false);
            }
            shape = sheet.ShapeList.List.Single();
            Assert.Equal("40", XmlGrid(shape)[2][2]);

            shape.Select();
            try {
                Assert.Empty(session.Declined(() => session.Ribbon.StartEditingPriravioChart(ExcelSession.Control("emf_copendEditView"))));
                Assert.True(editor.IsFormOpened());
                Assert.Equal("40", OpenGrid()[2][2]);
                Assert.Equal(TableText[1], OpenGrid()[1]);
            } finally {
                session.CloseEditor();
            }
        }

        /// <summary>In Excel: the Line sample made from the cells takes the palette picked in the ribbon's colour-style
        /// gallery, which then offers the chart's own palette (Default Palette); the picture left in the sheet draws its three
        /// lines in three colours.</summary>
        [Fact]
        public void ALineChartTakesAPaletteFromTheColourStyleGallery()
        {
            XlWorkbook book = session.NewBook(Table);
            List<System.Drawing.Color> colours;
            try {
                InsertSample(book, "5.01");
                session.Press("wmf_chartStyle=ShadesPalettes%Freshness");
                var gallery = ExcelSession.Control("wmf_chartStyle");
                Assert.Contains("ShadesPalettes%DefaultPalette", Enumerable.Range(0, (int)session.Ribbon.getChartSchemesCount(gallery)).Select(i => session.Ribbon.getChartColorItemID(gallery, i)));
                colours = ((BarBubbleScatterChartPolicy)Session.ChartPolicy).Series.Values.Cast<LineSeries>().Select(l => l.SeriesStyle.Color.Color).ToList();
            } finally {
                session.CloseEditor();
            }
            Assert.Equal(3, colours.Distinct().Count());
            using (var picture = new System.Drawing.Bitmap(new MemoryStream(ExcelSession.Sheet(book).ShapeList.List.Single().Picture.Bytes))) {
                var drawn = new HashSet<System.Drawing.Color>(Enumerable.Range(0, picture.Width).SelectMany(x => Enumerable.Range(0, picture.Height).Select(y => picture.GetPixel(x, y))));
                Assert.All(colours, c => Assert.Contains(drawn, d => Math.Abs(d.R - c.R) + Math.Abs(d.G - c.G) + Math.Abs(d.B - c.B) < 48));
            }
        }

        /// <summary>Runs ChartWizard.ExcelUpdate on the chart XML under "chart", as PowerPoint's side calls it (its settings loaded
        /// from its folder); leaves whether it updated and the chart's XML it gave.</summary>
        static void UpdateFromExcel()
        {
            Settings.LoadingLocation = AppDomain.CurrentDomain.BaseDirectory;
            long l1, l2; byte[] xml, picture;
            bool updated = ChartWizard.ExcelUpdate((byte[])AppDomain.CurrentDomain.GetData("chart"), 9287, 18256, "", "PowerPointX", 16777215, "Normal",
                "US_LETTER_PAPER_8_1_2_BY_11_INCHS", "2003", 1033, "Linked.pptx", out l1, out xml, out l2, out picture);
            AppDomain.CurrentDomain.SetData("updated", updated);
            AppDomain.CurrentDomain.SetData("xml", xml);
        }

        /// <summary>A chart made from the selected cells of a saved workbook; its cells changed and the workbook saved, the
        /// update without UI (ChartWizard.ExcelUpdate, in an application domain of its own: it ends its session and the
        /// application's loop) reads the workbook and gives the chart back with the new values.</summary>
        [Fact]
        public void UpdatingALinkedChartWithoutUIGivesItTheSavedWorkbooksValues()
        {
            XlWorkbook book = session.NewBook(Table);
            XlWorksheet sheet = ExcelSession.Sheet(book);
            string file = Path.Combine(Path.GetTempPath(), "linked-" + Guid.NewGuid().ToString("N") + ".xlsx");
            book.SaveAs(file);
            AppDomain domain = AppDomain.CreateDomain("excel-update", null, AppDomain.CurrentDomain.SetupInformation);
            try {
                try {
                    InsertSample(book, "2.04");
                } finally {
                    session.CloseEditor();
                }
                domain.SetData("chart", System.Text.Encoding.UTF8.GetBytes(ChartEditor.getChartDataFromShape(sheet.ShapeList.List.Single())));
                sheet.get_Range("B2").Value2 = 99;
                sheet.get_Range("D4").Value2 = 44;
                book.Save();
                domain.DoCallBack(UpdateFromExcel);
                Assert.True((bool)domain.GetData("updated"));
                string[][] grid = XDocument.Load(new MemoryStream((byte[])domain.GetData("xml"))).Descendants("sheet").Single()
                    .Elements("cells").Select(r => r.Elements("c").Select(c => c.Value).ToArray()).ToArray();
                Assert.Equal(new[] { "North", "99", "2", "3" }, grid[1]);
                Assert.Equal(new[] { "East", "5", "6", "44" }, grid[3]);
            } finally {
                AppDomain.Unload(domain);
                book.Close(false);
                File.Delete(file);
            }
        }

        /// <summary>Transpose on the editor's tab of the Excel ribbon makes the years of a chart made from the
        /// selected cells its series; pressed again, it gives back the cells' grid, East's row too.</summary>
        [Fact]
        public void TransposingTwiceGivesTheChartBack()
        {
            XlWorkbook book = session.NewBook(Table);
            var transpose = ExcelSession.Control("wmf_TransposeChart", "TransposeChart");
            try {
                InsertSample(book, "2.04");
                session.Ribbon.PriravioChartRibbonCommands(transpose);
                Assert.Equal(new[] { "", "North", "South", "East" }, OpenGrid()[0]);
                session.Ribbon.PriravioChartRibbonCommands(transpose);
                Assert.Equal(ChartText, OpenGrid());
            } finally {
                session.CloseEditor();
            }
        }

        /// <summary>The Chart Data button of the open chart's tab opens the chart's cells: Excel asks for them, offering the
        /// linked ones; the cells given become the chart's data, and the editor opens again on them.</summary>
        [Fact]
        public void TheChartDataButtonOffersTheChartsCellsAndTakesThoseGiven()
        {
            XlWorkbook book = session.NewBook(Table);
            string offered = null;
            try {
                InsertSample(book, "2.04");
                Assert.Empty(session.Answering<Form>(() => session.Press("wmf_openChartData"), f => {
                    TextBox cells = f.Controls.OfType<TextBox>().Single();
                    offered = f.Text + " " + cells.Text;
                    cells.Text = "A1:C4";
                    f.AcceptButton.PerformClick();
                }));
                Assert.Equal(Resources.Chart_Data + " $A$1:$D$4", offered);
                Assert.True(session.AddIn.chartEditor.IsFormOpened());
                Assert.Equal(ChartText.Select(r => r.Take(3)), OpenGrid());
            } finally {
                session.CloseEditor();
            }
        }

        /// <summary>A chart in the sheet with data of its own and no linked cells (a sample's XML here) asks on opening
        /// for the cell to put its data; given F8, its whole grid (its empty last row too) is written from there, linked to the
        /// chart by a new name, and the editor opens again on the linked chart.</summary>
        [Fact]
        public void AnUnlinkedChartOpenedPutsItsWholeGridAtTheCellGiven()
        {
            XlWorkbook book = session.NewBook(Table);
            XlWorksheet sheet = ExcelSession.Sheet(book);
            string sample = Directory.GetFiles(Path.Combine(Settings.Current.InstallationPath, "ExcelSampleCharts"), "2.04-*.xml").Single();
            var shape = (XlShapeModel)sheet.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, 40, 30, 300, 200);
            ChartEditor.CreatePriravioChartPictureShape(shape, File.ReadAllText(sample), new ExcelData("", "", "", ""));
            string[][] grid = XmlGrid(shape);
            shape.Select();
            try {
                var declined = session.Answering<Form>(() => session.Ribbon.StartEditingPriravioChart(ExcelSession.Control("emf_copendEditView")), f => {
                    Assert.Equal(Resources.Chart_Data, f.Text);
                    f.Controls.OfType<TextBox>().Single().Text = "F8";
                    f.AcceptButton.PerformClick();
                });
                Assert.Empty(declined);
                Assert.True(session.AddIn.chartEditor.IsFormOpened());
                Assert.Equal("=Sheet1!$F$8:$I$12", ((XlName)book.Names.Item("zzMG_Chart1")).RefersTo);
                var cells = (object[,])sheet.get_Range("F8:I12").Value2;
                Assert.Equal(grid, Enumerable.Range(1, 5).Select(r => Enumerable.Range(1, 4).Select(c => Convert.ToString(cells[r, c])).ToArray()));
                Assert.Equal(grid.Concat(new[] { new[] { "", "", "", "" } }), OpenGrid());
                Assert.Equal("zzMG_Chart1", ((IChartPolicyBase)Session.ChartPolicy).ExcelDataSourceRange);
            } finally {
                session.CloseEditor();
            }
        }

        /// <summary>The edit button on a chart shape of the sheet opens the editor over it with its chart; closing the
        /// editor puts the chart's picture in the shape's place, marked as a sheet chart (the chart's XML written into it stops
        /// at the hidden element names: the known chart XML limit).</summary>
        [Fact]
        public void EditingASheetChartOpensTheEditorOverItAndClosingPutsThePictureInItsPlace()
        {
            XlWorksheet sheet = ExcelSession.Sheet(session.NewBook(Table));
            var editor = session.AddIn.chartEditor;
            try {
                Assert.Equal(new[] { Resources.Chart_Data }, session.EditNewChart(sheet));
                XlShapeModel shape = sheet.ShapeList.List.Single();
                Assert.True(editor.IsFormOpened() && editor.PriravioForm.Visible);
                Assert.Same(shape, editor.ChartShape);
                // The selector's first type: clustered bars.
                Assert.IsType<TwoYClusterBarLineChartPolicy>(Session.ChartPolicy);
                Assert.Equal(GeneralizedType.Twoy.ToString(), session.Ribbon.getCurrentChartTypeName(ExcelSession.Control("wmf_changeChartType")));
            } finally {
                session.CloseEditor();
            }
            Assert.False(editor.IsFormOpened());
            XlShapeModel chart = sheet.ShapeList.List.Single();
            Assert.Equal(new float[] { 40, 30, 300, 200 }, new[] { chart.Left, chart.Top, chart.Width, chart.Height });
            Assert.NotNull(chart.Picture);
            Assert.Contains("mkkoexcel__", chart.AlternativeText);
            Assert.Contains("mkko__", chart.AlternativeText.Substring(chart.AlternativeText.IndexOf("mkkoexcel__") + 11));
        }

        /// <summary>The open chart is driven from the Excel ribbon: the margins and label-lock toggles and the zoom reach
        /// the editor, and the ribbon shows the new state.</summary>
        [Fact]
        public void TheRibbonDrivesTheOpenChart()
        {
            XlWorksheet sheet = ExcelSession.Sheet(session.NewBook(Table));
            var ribbon = session.Ribbon;
            try {
                Assert.Equal(new[] { Resources.Chart_Data }, session.EditNewChart(sheet));
                var margins = ExcelSession.Control("wmf_HideShowMargins", "HideShowMargins");
                bool shown = ribbon.IsItemPressed(margins);
                ribbon.HideShowMargins(margins, !shown);
                Assert.Equal(!shown, ribbon.IsItemPressed(margins));

                var lockLabels = ExcelSession.Control("wmf_lockunlockFitTest", "LockUnlockFitTest");
                Assert.True(ribbon.IsItemPressed(lockLabels));
                ribbon.LockUnlockFitTest(lockLabels, false);
                Assert.True(Session.Chart.LabelsLocked);
                Assert.False(ribbon.IsItemPressed(lockLabels));

                var zoom = ExcelSession.Control("wmf_Zoom", "Zoom");
                int last = (int)ribbon.GetZoomCount(zoom) - 1;
                string label = ribbon.GetZoomLabel(zoom, last);
                ribbon.SetSelectedZoom(zoom, "", last);
                Assert.Equal(label, ribbon.GetSelectedZoom(zoom));
                Assert.Equal(int.Parse(label.TrimEnd('%')) / 100.0, ((ChartControl)SessionUI.ChartView).ZoomPercentage);
                ribbon.HideShowMargins(margins, shown);
            } finally {
                session.CloseEditor();
            }
        }

        /// <summary>A chart in the sheet given new linked cells (as a copied sheet's chart is relinked) after another book's
        /// chart was edited keeps its picture on its own sheet: the editor does not keep the sheet of the chart edited before.</summary>
        [Fact]
        public void ARelinkedChartStaysOnItsSheetAfterAnotherSheetsChartWasEdited()
        {
            XlWorkbook book = session.NewBook(Table);
            XlWorkbook other = session.NewBook(Table);
            try {
                InsertSample(book, "2.04");
            } finally {
                session.CloseEditor();
            }
            try {
                InsertSample(other, "2.04");
            } finally {
                session.CloseEditor();
            }
            XlShapeModel chart = ExcelSession.Sheet(book).ShapeList.List.Single();
            session.AddIn.chartEditor.UpdateChartWithNewExcelData(chart, ChartEditor.getExcelDataFromShape(chart));
            Assert.Equal(1, ExcelSession.Sheet(book).ShapeList.Count);
            Assert.Equal(1, ExcelSession.Sheet(other).ShapeList.Count);
        }

        /// <summary>The two destination toggles and the destination drop-down set and show one flag, which decides
        /// whether the insert gallery makes the chart in the sheet or in PowerPoint.</summary>
        [Fact]
        public void DestinationTogglesAndDropDownShareOneFlag()
        {
            var ribbon = session.Ribbon;
            var excel = ExcelSession.Control("ChartDestinationExcel");
            var ppt = ExcelSession.Control("ChartDestinationPP");
            var dropDown = ExcelSession.Control("ChartDestination");
            ribbon.MyChartDestination(ppt, true);
            Assert.True(session.AddIn.PlaceChartInPP);
            Assert.Equal(new[] { false, true }, new[] { ribbon.getDestinationControlPressed(excel), ribbon.getDestinationControlPressed(ppt) });
            Assert.Equal(1, ribbon.getChartDestination(dropDown));
            ribbon.setChartDestination(dropDown, "DestinationExcel", 0);
            Assert.False(session.AddIn.PlaceChartInPP);
            Assert.Equal(new[] { true, false }, new[] { ribbon.getDestinationControlPressed(excel), ribbon.getDestinationControlPressed(ppt) });
            ribbon.MyChartDestination(excel, false);
            Assert.True(session.AddIn.PlaceChartInPP);
            ribbon.MyChartDestination(excel, true);
            Assert.Equal(0, ribbon.getChartDestination(dropDown));
        }
    }
}
