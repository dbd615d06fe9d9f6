using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using NPOI.SS.Util;
using OfficeHost;
using OfficeStandIn.PowerPoint;
using Wizard2004;
using Xunit;
using PPT = Microsoft.Office.Interop.PowerPoint;

namespace Wizard.Tests
{
    /// <summary>
    /// The insert gallery's sample charts (src/Wizard2004/SampleCharts beside the core, read as the full ribbon reads them
    /// when it is built) inserted on a slide by a click on their gallery id, edited, closed and opened again with Edit.
    /// </summary>
    [Collection("PowerPoint")]
    public class SampleChartTests
    {
        readonly PowerPointSession session;

        public SampleChartTests(PowerPointSession session)
        {
            this.session = session;
            Ribbon.getSamplesFileInformation();
        }

        WizardAddin.WizardRibbon Ribbon { get { return session.AddIn.wizRibbon; } }

        /// <summary>The gallery's ids and their sample files (id-label.xml).</summary>
        static ILookup<string, string> Samples()
        {
            return Directory.GetFiles(Path.Combine(Settings.Current.InstallationPath, "SampleCharts"), "*-*.xml")
                .ToLookup(f => Path.GetFileName(f).Split('-')[0]);
        }

        /// <summary>The editor is complete once it is the session's window (the chart loads on a background worker) and its
        /// resize timer has finished its opening.</summary>
        void WaitForEditor()
        {
            for (int i = 0; i < 6000 && !(SessionUI.MainWindow == session.AddIn.chartEditor.PriravioForm && (SessionUI.MainWindow as IChartForm)?.FinalizedOpening == true); i++) { Slides.Pump(); System.Threading.Thread.Sleep(10); }
            Assert.True(session.AddIn.chartEditor.IsFormOpened(), "no editor");
            Assert.True(SessionUI.MainWindow == session.AddIn.chartEditor.PriravioForm, "the chart did not load");
        }

        void Click(string id)
        {
            Assert.Empty(Slides.Run(() => Ribbon.InsertPriravioTagShapeWithData(new HostRibbonControl("InsertPriravioWithData_" + id, id, null))));
            WaitForEditor();
        }

        void Close()
        {
            if (session.AddIn.chartEditor.IsFormOpened())
                Slides.Run(() => Ribbon.PriravioChartRibbonCommands(new HostRibbonControl("wmf_closeEditView", "CloseChartEditor", null)));
        }

        static int Colours(PPT.Shape shape)
        {
            using (var picture = (Bitmap)PptPicture.Load(((PptShape)shape).Picture.Bytes))
                return Enumerable.Range(0, picture.Width / 4).SelectMany(x => Enumerable.Range(0, picture.Height / 4).Select(y => picture.GetPixel(x * 4, y * 4))).Distinct().Count();
        }

        // A click on each gallery id puts the chart of its sample on the slide, a picture with the sample's XML in its
        // tags that shows the chart's labels and lines, and opens the editor on that chart (the Gantt's in the Gantt editor).
        [Fact]
        public void EachGalleryIdInsertsItsChartAndOpensTheEditor()
        {
            PptSlide slide = Slides.Current(session);
            ILookup<string, string> samples = Samples();
            Assert.Equal(38, samples.Count);
            foreach (var sample in samples) {
                try {
                    XElement xml = XElement.Load(sample.Single());
                    Click(sample.Key);
                    PPT.Shape chart = slide.Shapes.Cast<PPT.Shape>().Single();
                    Assert.Equal("PriravioChart", chart.Tags["Priravio"]);
                    Assert.Equal(Microsoft.Office.Core.MsoShapeType.msoPicture, chart.Type);
                    if ((string)xml.Attribute("ChartType") == "35")
                        Assert.IsType<NewGantt.AbsoluteGantChartPolicy_New>(Session.GanttChartPolicy);
                    else {
                        Assert.Equal((string)xml.Attribute("generalizedtype"), Session.ChartPolicy.GeneralizedType.ToString());
                        Assert.Equal("North", Session.ChartPolicy.ChartDataArray[1, 0].Value);
                        using (var picture = (Bitmap)PptPicture.Load(((PptShape)chart).Picture.Bytes)) {
                            ChartEngineTests.ShowsLabelsAndLines(picture, Session.ChartPolicy, sample.Key);
                            // Its data points' labels lie on it (a grid outside a chart's fixed axes puts its bubbles off it).
                            Assert.All(((ChartPolicy)Session.ChartPolicy).GetChartLabels().Where(l => l.Visible && (l.LabelType == LabelTypeEnum.Segment_Label || l.LabelType == LabelTypeEnum.Series_Label)),
                                l => Assert.True(new Rectangle(Point.Empty, picture.Size).Contains(Point.Round(Conv.HimetricsToPixel(l.LabelRect.Location))), sample.Key + ": " + l.Text + " lies off the picture"));
                        }
                    }
                } finally {
                    Close();
                    Slides.Clear(slide);
                }
            }
        }

        // A value typed in the data sheet of an inserted chart is in the picture and XML the closed editor leaves
        // on the slide: the chart selected and Edit pressed shows it.
        [Fact]
        public void AValueChangedInTheDataSheetIsThereWhenTheChartIsEditedAgain()
        {
            PptSlide slide = Slides.Current(session);
            try {
                Click("2.04");
                Assert.Equal(10.0, Convert.ToDouble(Session.ChartPolicy.ChartDataArray[1, 1].Value));
                Ribbon.PriravioChartRibbonCommands(new HostRibbonControl("btnChartCommand", "EditChartData", null));
                Slides.Pump();
                var pane = session.AddIn.CustomTaskPanes.Cast<Microsoft.Office.Tools.CustomTaskPane>().Single(p => p.Title == "Data Editor" && p.Visible);
                var grid = Dialogs.All(pane.Control).OfType<SheetGrid.GridControl>().First();
                grid.Select(new CellRangeAddress(1, 1, 1, 1));
                grid.BeginEdit("77");
                grid.EndEdit();
                Slides.Pump();
                Close();
                Assert.False(session.AddIn.chartEditor.IsFormOpened());
                PPT.Shape saved = slide.Shapes.Cast<PPT.Shape>().Single();
                Assert.True(Colours(saved) > 1, "blank picture");

                saved.Select();
                Assert.Empty(Slides.Run(() => Ribbon.StartEditingPriravioChart(new HostRibbonControl("emf_copendEditView", null, null))));
                WaitForEditor();
                Assert.IsType<CascadeBarChartPolicy>(Session.ChartPolicy);
                Assert.Equal(77.0, Convert.ToDouble(Session.ChartPolicy.ChartDataArray[1, 1].Value));
                using (var picture = (Bitmap)PptPicture.Load(((PptShape)saved).Picture.Bytes))
                    ChartEngineTests.ShowsLabelsAndLines(picture, Session.ChartPolicy, "2.04 edited");
            } finally {
                Close();
                Slides.Clear(slide);
            }
        }

        /// <summary>The open chart's grid, a row a line of its values ("" for an empty cell).</summary>
        static string[] Grid()
        {
            ChartData data = Session.ChartPolicy.ChartDataArray;
            return Enumerable.Range(0, data.RowCount).Select(r => string.Join("|", Enumerable.Range(0, data.ColumnCount)
                .Select(c => data[r, c] == null ? "" : Convert.ToString(data[r, c].Value)))).ToArray();
        }

        // Transpose on the Edit Chart tab makes the inserted chart's years its series and its regions its bars; pressed
        // again, it gives the chart back: the same grid, the series North, South and East.
        [Fact]
        public void TransposingTwiceGivesTheChartBack()
        {
            PptSlide slide = Slides.Current(session);
            var transpose = new HostRibbonControl("wmf_TransposeChart", "TransposeChart", null);
            Func<string[]> series = () => ((ISeriesChart)Session.ChartPolicy).SeriesList.Cast<ISeries>().Select(s => s.Name).ToArray();
            try {
                Click("2.04");
                string[] grid = Grid();
                Ribbon.PriravioChartRibbonCommands(transpose);
                Slides.Pump();
                Assert.Equal("|North|South|East", Grid()[0]);
                Assert.Equal(new[] { "2021", "2022", "2023" }, series());
                Ribbon.PriravioChartRibbonCommands(transpose);
                Slides.Pump();
                Assert.Equal(grid, Grid());
                Assert.Equal(new[] { "North", "South", "East" }, series());
            } finally {
                Close();
                Slides.Clear(slide);
            }
        }

        // The Edit Chart tab's link buttons and Auto Update toggle, called as the full ribbon's XML binds them, are
        // enabled for the open chart once it is linked to a range; the toggle shows its automatic update and turns it off.
        [Fact]
        public void TheEditorsLinkButtonsServeALinkedChartAndAutoUpdateTurnsItsUpdateOff()
        {
            PptSlide slide = Slides.Current(session);
            string xml = (string)Ribbon.GetType().GetMethod("GetPriravioWizardRibbon", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Ribbon, null);
            Func<string, string, object[], object> callOn = (id, callback, args) => {
                XElement item = XElement.Parse(xml).Descendants().Single(e => (string)e.Attribute("id") == id);
                var control = new HostRibbonControl(id, (string)item.Attribute("tag"), null);
                return Ribbon.GetType().GetMethod((string)item.Attribute(callback)).Invoke(Ribbon, new object[] { control }.Concat(args).ToArray());
            };
            Func<string, object[], object> call = (callback, args) => callOn("wmf_ExcelAutoUpdate", callback, args);
            string[] linkButtons = { "wmf_refreshLink", "wmf_openLinkedFile", "wmf_removeLink" };
            try {
                Click("2.04");
                var chart = (IChartPolicyBase)Session.ChartPolicy;
                Assert.False((bool)call("getEnabled", new object[0]));
                chart.ExcelDataSourceName = "book.xlsx";
                chart.ExcelDataSourceRange = "zzMG_Chart1";
                chart.ExcelDataSourceAutoUpdate = true;
                Assert.True((bool)call("getEnabled", new object[0]));
                Assert.All(linkButtons, id => Assert.True((bool)callOn(id, "getEnabled", new object[0])));
                Assert.True((bool)call("getPressed", new object[0]));
                call("onAction", new object[] { false });
                Slides.Pump();
                Assert.False(chart.ExcelDataSourceAutoUpdate);
                Assert.False((bool)call("getPressed", new object[0]));
            } finally {
                Close();
                Slides.Clear(slide);
            }
        }

        /// <summary>A sample chart inserted by its gallery id, the editor closed: the chart shape it leaves.</summary>
        PPT.Shape Insert(string id)
        {
            Click(id);
            Close();
            return Slides.Current(session).Shapes.Cast<PPT.Shape>().Last();
        }

        /// <summary>The chart XML a chart shape holds (the saved tag is encrypted).</summary>
        static string Xml(PPT.Shape shape)
        {
            return SecurityLibrary.Utility.DeryptMessage(shape.Tags["PriravioXML1"]);
        }

        /// <summary>The Y axis scale of the chart a shape holds, as the add-in reads it back from the shape's XML.</summary>
        double ScaleMax(PPT.Shape shape) { return ((ILinearYAxis)session.AddIn.chartEditor.GetChart(shape)).YAxis.ScaleMaxValue; }

        // On a line chart: the Line sample opened with the colour-style gallery's list empty, as a session's first chart
        // finds it, takes no shading (one colour) and the palette from the gallery; the picture left on the slide draws the
        // palette's three lines in three colours.
        [Fact]
        public void ALineChartOpenedFirstTakesItsColoursFromTheColourStyleGallery()
        {
            PptSlide slide = Slides.Current(session);
            try {
                SessionUI.chartColorStyles.Clear();
                Click("5.01");
                Func<IChartPolicy, IEnumerable<Color>> colours = c => ((BarBubbleScatterChartPolicy)c).Series.Values.Cast<LineSeries>().Select(l => l.SeriesStyle.Color.Color);
                Editor.ChooseColourStyle(session, "ColorStyle%NoShading");
                Assert.Single(colours(Session.ChartPolicy).Distinct());
                Editor.ChooseColourStyle(session, "ShadesPalettes%Freshness");
                Close();
                PPT.Shape chart = slide.Shapes.Cast<PPT.Shape>().Single();
                var policy = (IChartPolicy)session.AddIn.chartEditor.GetChart(chart);
                Assert.Equal(3, colours(policy).Distinct().Count());
                using (var picture = (Bitmap)PptPicture.Load(((PptShape)chart).Picture.Bytes))
                    ChartEngineTests.ShowsLabelsAndLines(picture, policy, "5.01 Freshness");
            } finally { Slides.Clear(slide); }
        }

        // Refresh draws the selected chart again from its XML: a new picture in its place with the same chart.
        [Fact]
        public void RefreshDrawsTheSelectedChartAgain()
        {
            PptSlide slide = Slides.Current(session);
            try {
                PPT.Shape chart = Insert("5.01");
                string name = chart.Name;
                var place = new[] { chart.Left, chart.Top, chart.Width, chart.Height };
                chart.Select();
                Assert.Empty(Slides.Run(() => Ribbon.UpdateChartFromPPT(new HostRibbonControl("emf_updateChart", "", null))));
                PPT.Shape refreshed = slide.Shapes.Cast<PPT.Shape>().Single();
                Assert.NotEqual(name, refreshed.Name);
                Assert.Equal(place, new[] { refreshed.Left, refreshed.Top, refreshed.Width, refreshed.Height });
                Assert.Contains("ChartType=\"184\"", Xml(refreshed));
                using (var picture = (Bitmap)PptPicture.Load(((PptShape)refreshed).Picture.Bytes))
                    ChartEngineTests.ShowsLabelsAndLines(picture, (IChartPolicy)session.AddIn.chartEditor.GetChart(refreshed), "5.01 refreshed");
            } finally { Slides.Clear(slide); }
        }

        // Update all charts (the question answered Continue) draws every chart of the presentation again.
        [Fact]
        public void UpdateAllChartsDrawsEveryChartAgain()
        {
            PptSlide slide = Slides.Current(session);
            try {
                var before = new[] { Insert("2.04"), Insert("5.01") }.Select(s => s.Name).ToList();
                Assert.Equal(new[] { "frmUpdateExcel", "frmUpdateExcel" }, Slides.Run(() => Ribbon.UpdateAllCharts(new HostRibbonControl("UpdateAllCharts", null, null)),
                    f => ((WizardAddin.frmUpdateExcel)f).btnOK.PerformClick()));
                var after = slide.Shapes.Cast<PPT.Shape>().ToList();
                Assert.Equal(2, after.Count);
                Assert.Empty(after.Select(s => s.Name).Intersect(before));
                Assert.Equal(new[] { "ChartType=\"30\"", "ChartType=\"184\"" }, after.Select(s => Xml(s).Contains("ChartType=\"30\"") ? "ChartType=\"30\"" : Xml(s).Contains("ChartType=\"184\"") ? "ChartType=\"184\"" : "?"));
            } finally { Slides.Clear(slide); }
        }

        // Same scale: the second selected chart is drawn again with the first one's Y axis scale, fixed.
        [Fact]
        public void SameScaleGivesTheSecondChartTheFirstOnesScale()
        {
            PptSlide slide = Slides.Current(session);
            try {
                PPT.Shape stacked = Insert("2.01"), cluster = Insert("2.04");
                string name = cluster.Name;
                Assert.NotEqual(ScaleMax(stacked), ScaleMax(cluster));
                stacked.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
                cluster.Select(Microsoft.Office.Core.MsoTriState.msoFalse);
                Assert.Empty(Slides.Run(() => Ribbon.SetScale(new HostRibbonControl("SetScale", null, null))));
                PPT.Shape scaled = slide.Shapes.Cast<PPT.Shape>().Last();
                Assert.NotEqual(name, scaled.Name);
                // The scale is fixed in the chart's XML (read back, the axis is found under hidden names and computes its
                // own scale again: README).
                XElement axis = XElement.Parse(Xml(scaled)).Descendants("PropsAxis").First(a => (string)a.Attribute("AxisMode") == "YAxis");
                Assert.Equal("false", (string)axis.Attribute("AreScaleValuesComputed"));
                Assert.Equal(ScaleMax(stacked), (double)axis.Attribute("ScaleMaxValue"));
            } finally { Slides.Clear(slide); }
        }

        // Export to Excel writes each chart's data to a sheet of the workbook chosen.
        [Fact]
        public void ExportWritesEachChartsDataToASheet()
        {
            PptSlide slide = Slides.Current(session);
            string target = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N") + ".xlsx");
            try {
                Insert("2.04");
                Insert("4.03");
                Assert.Equal(new[] { "DialogForm", "MessageBoxForm" }, Dialogs.Drive(() => Ribbon.ExportToExcel(new HostRibbonControl("ExportToExcel", null, null)), f => {
                    Dialogs.All(f).OfType<System.Windows.Forms.ComboBox>().Single(c => c.GetType() == typeof(System.Windows.Forms.ComboBox) && c.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown).Text = target;
                    Dialogs.All(f).OfType<System.Windows.Forms.Button>().Single(b => b.Text == "Save").PerformClick();
                }));
                using (var stream = File.OpenRead(target)) {
                    var book = new NPOI.XSSF.UserModel.XSSFWorkbook(stream);
                    Assert.Equal(2, book.NumberOfSheets);
                    for (int i = 0; i < 2; i++) {
                        Assert.Equal("North", book.GetSheetAt(i).GetRow(1).GetCell(0).StringCellValue);
                        Assert.Equal(10.0, book.GetSheetAt(i).GetRow(1).GetCell(1).NumericCellValue);
                    }
                }
            } finally {
                Slides.Clear(slide);
                File.Delete(target);
            }
        }

        // The add-in's COM utilities put the chart of an XML file at a shape's place.
        [Fact]
        public void CreatesAChartFromAnXmlFileAtAShapesPlace()
        {
            PptSlide slide = Slides.Current(session);
            try {
                PPT.Shape place = slide.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, 10, 20, 300, 200);
                new WizardAddin.AddInUtilities().InsertPriravioChart(place, Samples()["4.03"].Single());
                PPT.Shape chart = slide.Shapes.Cast<PPT.Shape>().Last();
                Assert.Equal("PriravioChart", chart.Tags["Priravio"]);
                Assert.Equal(new[] { 10f, 20f, 300f, 200f }, new[] { chart.Left, chart.Top, chart.Width, chart.Height });
                Assert.IsType<PieChartPolicy>(session.AddIn.chartEditor.GetChart(chart));
                Assert.True(Colours(chart) > 2);
            } finally { Slides.Clear(slide); }
        }

        // The full editor opened from the editor (its warning agreed) shows the legacy wizard form on the chart; its
        // Save & Close reaches the wizard's command handler by the item's name and closes it, and the editor has the
        // chart again, read anew with its data (the wizard's result is not taken: README). Word does not start here, as on
        // a user's first start, when the language list is made: the wizard opens all the same, its spell check off.
        [Fact]
        public void TheFullEditorOpenedFromTheEditorGivesTheChartBack()
        {
            PptSlide slide = Slides.Current(session);
            try {
                Click("2.04");
                Assert.False(SpellChecker.InitSpellCheck());
                IChartPolicy before = Session.ChartPolicy;
                MainForm wizard = null;
                IChartPolicy shown = null;
                bool spellCheck = true;
                Action<System.Windows.Forms.Form> answer = f => {
                    wizard = f as MainForm;
                    if (wizard == null) { f.DialogResult = System.Windows.Forms.DialogResult.OK; return; }
                    shown = wizard.ChartPolicy;
                    spellCheck = wizard.menuSpellCheck.Enabled;
                    var helper = (MainFormBase)typeof(MainForm).GetField("mbase", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(wizard);
                    helper.ItemClick(wizard.menuSaveClose, new DevExpress.XtraBars.ItemClickEventArgs(wizard.menuSaveClose, null));
                };
                Assert.Contains("MainForm", Slides.Run(() => Ribbon.PriravioChartRibbonCommands(new HostRibbonControl("btnChartCommand", "OpenFullEditor", null)), answer, answer));
                Assert.Same(before, shown);
                Assert.False(spellCheck);
                Assert.Equal(WizardResultEnum.Save, wizard.FormResult);
                Assert.True(wizard.IsDisposed);
                Assert.NotSame(before, Session.ChartPolicy);
                Assert.IsType<CascadeBarChartPolicy>(Session.ChartPolicy);
                Assert.Same(Session.ChartPolicy, ((ChartFormBBS)session.AddIn.chartEditor.PriravioForm).ChartDisplay.ChartPolicy);
                Assert.Equal(10.0, Convert.ToDouble(Session.ChartPolicy.ChartDataArray[1, 1].Value));
            } finally {
                Close();
                Slides.Clear(slide);
            }
        }

        /// <summary>A command of the editor's chart menu, as its item's click runs it.</summary>
        void EditorMenu(string item)
        {
            typeof(ChartFormBBS).GetMethod(item + "_ItemClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(session.AddIn.chartEditor.PriravioForm, new object[] { null, null });
            Slides.Pump();
        }

        // Copy from the editor closes it and puts the chart on the clipboard; cut also takes it off the slide.
        [Fact]
        public void CopyAndCutFromTheEditorPutTheChartOnTheClipboard()
        {
            PptSlide slide = Slides.Current(session);
            try {
                Click("2.04");
                EditorMenu("menuCopyChart");
                Assert.False(session.AddIn.chartEditor.IsFormOpened());
                PPT.Shape chart = slide.Shapes.Cast<PPT.Shape>().Single();
                Assert.Same(chart, PptShape.Clipboard);

                chart.Select();
                Assert.Empty(Slides.Run(() => Ribbon.StartEditingPriravioChart(new HostRibbonControl("emf_copendEditView", null, null))));
                WaitForEditor();
                EditorMenu("menuCutChart");
                Assert.False(session.AddIn.chartEditor.IsFormOpened());
                Assert.Equal(0, slide.Shapes.Count);
                Assert.Contains("ChartType=\"30\"", Xml(PptShape.Clipboard));
            } finally {
                Close();
                Slides.Clear(slide);
            }
        }

        // Ungroup (save as PowerPoint elements) on the Line sample with its value axis scaled by hand from 6 to 12 (some
        // values below, some above) and the 2022 label made bold: the chart left on the slide is a group of shapes whose
        // lines stay on the chart, and each label's text box has its own width and style.
        [Fact]
        public void UngroupingDrawsTheLinesOnTheChartAndEachLabelInItsOwnBox()
        {
            PptSlide slide = Slides.Current(session);
            try {
                Click("5.01");
                var chart = (ChartPolicy)Session.ChartPolicy;
                LinearAxis axis = ((ILinearYAxis)chart).YAxis;
                axis.IsScaleComputed = false;
                axis.ScaleMinValue = 6;
                axis.ScaleMaxValue = 12;
                ((WizLabel)chart.GetChartLabels().First(l => l.Text == "2022")).SetBold(true);
                chart.UpdateChartObjects();
                chart.RecalculateChart();
                EditorMenu("menuUngroupChart");
                IList<PptShape> shapes = ((PptShape)slide.Shapes.Cast<PPT.Shape>().Single()).Children;
                RectangleF place = RectangleF.Inflate(new RectangleF(shapes[0].Left, shapes[0].Top, shapes[0].Width, shapes[0].Height), 0.1f, 0.1f);
                Assert.All(shapes.Where(s => s.Type == Microsoft.Office.Core.MsoShapeType.msoFreeform).SelectMany(s => s.Points), p => Assert.True(place.Contains(p), p + " lies off the chart"));
                Func<string, PptShape> label = t => shapes.Single(s => s.PlainText == t);
                Assert.True(label("2021").Width > label("6").Width);
                Assert.Equal(new[] { false, true, false }, new[] { "2021", "2022", "2023" }.Select(t => label(t).TextFrame.TextRange.Font.Bold == Microsoft.Office.Core.MsoTriState.msoTrue));
            } finally {
                Close();
                Slides.Clear(slide);
            }
        }
    }
}
