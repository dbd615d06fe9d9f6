using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OfficeHost;
using OfficeStandIn.PowerPoint;
using Wizard2004;
using Xunit;
using PPT = Microsoft.Office.Interop.PowerPoint;

namespace Wizard.Tests
{
    /// <summary>
    /// The chart editor opened as the add-in opens it on a chart shape with no chart yet (ribbon "edit chart" on the selected
    /// shape): the chart selector is answered by picking a sub-type, the editor window shows the new chart. Other modal
    /// dialogs are cancelled and their titles/texts recorded. Disposing discards the editor (no save: chart XML cannot be
    /// written here) and removes the shape.
    /// </summary>
    sealed class Editor : IDisposable
    {
        readonly PowerPointSession session;
        readonly PptSlide slide;
        readonly Timer timer;
        readonly Timer decliner;
        public readonly List<string> Shown = new List<string>();
        public ChartSubTypeEnum? Picked;
        /// <summary>Answers a dialog as a person would; returns false to leave it to the default (Cancel).</summary>
        public Func<Form, bool> Answer;
        public PPT.Shape Shape;

        public Editor(PowerPointSession session, ChartSubTypeEnum? pick = ChartSubTypeEnum.stbCol)
        {
            this.session = session;
            slide = Slides.Current(session);
            Shape = Slides.AddChart(slide, 100, 100, 400, 300);
            Shape.Select();
            decliner = (Timer)typeof(Program).GetField("decliner", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            decliner.Stop();
            timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) => {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible).ToList()) {
                    var selector = f as ChartSelectorForm;
                    if (selector != null && pick != null) {
                        Pick(selector, pick.Value);
                        Picked = selector.SelectedChartSubType;
                        continue;
                    }
                    if (Answer != null && Answer(f)) continue;
                    Shown.Add(f.GetType().Name + ": " + f.Text + (f.GetType().Name == "MessageBoxForm" ? " " + Dialogs.MessageText(f) : ""));
                    Dialogs.Cancel(f);
                }
            };
            timer.Start();
            session.AddIn.wizRibbon.StartEditingPriravioChart(new HostRibbonControl("EditChart", null, null));
            Slides.Pump();
        }

        /// <summary>As a person picks in the selector: the chart type in the tree, the sub-type's button, then OK.</summary>
        static void Pick(ChartSelectorForm f, ChartSubTypeEnum subType)
        {
            TreeView tree = Dialogs.All(f).OfType<TreeView>().Single();
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>())
                .First(n => ((ChartType)n.Tag).ClassSubTypes.ContainsKey(subType));
            Dialogs.All(f).OfType<Button>().First(b => b.Tag is ChartSubType && ((ChartSubType)b.Tag).SubType == subType).PerformClick();
            Dialogs.All(f).OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
        }

        public bool Open { get { return session.AddIn.chartEditor.IsFormOpened(); } }
        public ChartFormBBS Form { get { return (ChartFormBBS)session.AddIn.chartEditor.PriravioForm; } }
        public IChartPolicy Chart { get { return Session.ChartPolicy; } }

        /// <summary>Puts a data grid into the open chart as the add-in's COM API does (ReplaceOpenedChartDataArray).</summary>
        public void Data(string[,] grid)
        {
            object api = session.AddIn.GetType().GetMethod("RequestComAddInAutomationService", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(session.AddIn, null);
            api.GetType().GetMethod("ReplaceOpenedChartDataArray").Invoke(api, new object[] { grid });
            Slides.Pump();
        }

        /// <summary>As a person picks a chart type in the editor's chart-type gallery: the item of the family in its drop-down.</summary>
        public void Gallery(GeneralizedType family)
        {
            var gallery = Form.gddChartTypes;
            int index = gallery.Gallery.Groups[0].Items.Cast<DevExpress.XtraBars.Ribbon.GalleryItem>().ToList()
                .FindIndex(i => (GeneralizedType)Enum.Parse(typeof(GeneralizedType), ((string)i.Tag).Split('%')[1]) == family);
            gallery.ShowPopup(System.Drawing.Point.Empty);
            var menu = (ContextMenuStrip)typeof(DevExpress.XtraBars.PopupMenuBase).GetField("strip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(gallery);
            menu.Items[index].PerformClick();
            Slides.Pump();
        }

        /// <summary>The number of colours in the chart display's picture (1 where nothing is drawn).</summary>
        public int Colours() { return Drawn().Count; }

        /// <summary>The colours in the chart display's picture.</summary>
        public HashSet<int> Drawn()
        {
            var display = Form.ChartDisplay;
            using (var picture = new System.Drawing.Bitmap(display.Width, display.Height)) {
                display.DrawToBitmap(picture, new System.Drawing.Rectangle(0, 0, picture.Width, picture.Height));
                var colours = new HashSet<int>();
                for (int x = 0; x < picture.Width; x++)
                    for (int y = 0; y < picture.Height; y++)
                        colours.Add(picture.GetPixel(x, y).ToArgb());
                return colours;
            }
        }

        /// <summary>Picks an item of the Edit Chart tab's colour-style gallery by its id, as a person picks it there.</summary>
        public void ChooseColourStyle(string id) { ChooseColourStyle(session, id); }

        /// <summary>Picks an item of the colour-style gallery of the chart open in the session's editor.</summary>
        public static void ChooseColourStyle(PowerPointSession session, string id)
        {
            var ribbon = session.AddIn.wizRibbon;
            var gallery = new HostRibbonControl("wmf_chartStyle", null, null);
            ribbon.ChangeChartColor(gallery, id, Enumerable.Range(0, (int)ribbon.getChartSchemesCount(gallery)).Single(i => ribbon.getChartColorItemID(gallery, i) == id));
            Slides.Pump();
        }

        /// <summary>The series' colours, each of them drawn in the chart display.</summary>
        public List<int> SeriesColours()
        {
            var series = ((BarBubbleScatterChartPolicy)Chart).Series.Values.Cast<ICustomStyle>().Select(x => x.Style.Color.Color.ToArgb()).ToList();
            Assert.Subset(Drawn(), new HashSet<int>(series));
            return series;
        }

        /// <summary>Answers the next message box with OK.</summary>
        public void Agree() { Answer = f => { if (f.GetType().Name != "MessageBoxForm") return false; Answer = null; f.DialogResult = DialogResult.OK; return true; }; }

        public static readonly string[,] Grid = {
            { "", "2021", "2022", "2023" },
            { "North", "10", "20", "30" },
            { "South", "5", "15", "25" },
            { "East", "8", "4", "12" },
        };

        /// <summary>A button of the add-in's chart ribbon whose tag is the editor command.</summary>
        public void Command(string tag)
        {
            session.AddIn.wizRibbon.PriravioChartRibbonCommands(new HostRibbonControl("btnChartCommand", tag, null));
            Slides.Pump();
        }

        public void Dispose()
        {
            try {
                if (Open) {
                    session.AddIn.chartEditor.ChartForm.CleanAndClose();
                    session.AddIn.chartEditor.CleanEditorAndSelectShape();
                }
                else if (SessionUI.SpreadSheet != null) {
                    // A cancelled type selector leaves the new chart's data sheet behind (OpenChart's failure path does not
                    // close it), following palette changes with no chart and no window: its Dispose detaches it from the
                    // palette first, then fails on the missing window.
                    try { SessionUI.SpreadSheet.Dispose(); } catch (NullReferenceException) { }
                    SessionUI.SpreadSheet = null;
                }
                Slides.Pump();
            } finally {
                timer.Dispose();
                decliner.Start();
                Slides.Clear(slide);
            }
        }
    }

    [Collection("PowerPoint")]
    public class ChartEditorTests
    {
        readonly PowerPointSession session;

        public ChartEditorTests(PowerPointSession session) { this.session = session; }

        bool PaneShown(string title)
        {
            return session.AddIn.CustomTaskPanes.Cast<Microsoft.Office.Tools.CustomTaskPane>().Any(p => p.Title == title && p.Visible);
        }

        /// <summary>Editing a chart shape that holds no chart yet asks for a type; the editor window opens on a new chart
        /// of the type picked (a column chart is the factory's cluster bar chart) with the data sheet open for its data.</summary>
        [Fact]
        public void CreatesANewChartFromScratchByPickingAType()
        {
            using (var editor = new Editor(session)) {
                Assert.Equal(ChartSubTypeEnum.stbCol, editor.Picked);
                Assert.True(editor.Form.Visible);
                Assert.IsType<TwoYClusterBarLineChartPolicy>(editor.Chart);
                Assert.Same(editor.Chart, editor.Form.ChartDisplay.ChartPolicy);
                Assert.True(PaneShown("Data Editor"));
            }
        }

        // Cancelling the type selector opens no editor.
        [Fact]
        public void CancellingTheTypeSelectorOpensNoEditor()
        {
            using (var editor = new Editor(session, null)) {
                Assert.False(editor.Open);
                Assert.Null(editor.Chart);
            }
        }

        // The axes-layout buttons turn the chart horizontal or vertical; the toggle flips it.
        [Fact]
        public void AxesLayoutButtonsSetTheChartOrientation()
        {
            using (var editor = new Editor(session)) {
                Assert.Equal(ChartOrientation.Vertical, editor.Chart.ChartOrientation);
                editor.Command("AxesLayoutToggle");
                Assert.Equal(ChartOrientation.Horizontal, editor.Chart.ChartOrientation);
                editor.Command("AxesLayoutVertical");
                Assert.Equal(ChartOrientation.Vertical, editor.Chart.ChartOrientation);
                editor.Command("AxesLayoutHorizontal");
                Assert.Equal(ChartOrientation.Horizontal, editor.Chart.ChartOrientation);
                editor.Command("AxesLayoutToggle");
                Assert.Equal(ChartOrientation.Vertical, editor.Chart.ChartOrientation);
            }
        }

        // Undo after a change of orientation brings the chart back as it was (a new chart, with no data yet), and redo
        // brings the change back.
        [Fact]
        public void UndoRestoresTheOrientation()
        {
            using (var editor = new Editor(session)) {
                editor.Command("AxesLayoutToggle");
                Assert.Equal(ChartOrientation.Horizontal, editor.Chart.ChartOrientation);
                editor.Command("Undo");
                Assert.Equal(ChartOrientation.Vertical, editor.Chart.ChartOrientation);
                editor.Command("Redo");
                Assert.Equal(ChartOrientation.Horizontal, editor.Chart.ChartOrientation);
            }
        }

        // A pie's start angle set again after an undo went back to the step of its first start angle (the edits of the
        // angle are one step) is the chart's last step: redo then brings back no older step over it.
        [Fact]
        public void RedoKeepsTheStartAngleSetAfterAnUndo()
        {
            using (var editor = new Editor(session, ChartSubTypeEnum.stbPie)) {
                editor.Data(Editor.Grid);
                CP.Controller.SetStartAngleValue(90);
                editor.ChooseColourStyle("ColorStyle%BlackandWhite");
                editor.Command("Undo");
                Assert.Equal(90, ((IPieChart)editor.Chart).StartAngle);
                CP.Controller.SetStartAngleValue(180);
                editor.Command("Redo");
                Assert.Equal(180, ((IPieChart)editor.Chart).StartAngle);
            }
        }

        // An undo first gives the settings the restored chart's vertical axis title orientation; the settings write it
        // to the axis-title keys of the application's key.
        [Fact]
        public void AxisTitleOrientationIsWrittenToTheApplicationKey()
        {
            OrientationEnum now = Settings.Current.VerticalAxisTitleOrientation;
            OrientationEnum other = now == OrientationEnum.Vertical ? OrientationEnum.Horizontal : OrientationEnum.Vertical;
            Settings.Current.VerticalAxisTitleOrientation = other;
            RegistryKey app = (RegistryKey)Settings.WizardPath.Root[Settings.WizardPath.REGISTRY_PATH];
            Assert.Equal(other.ToString(), app.OpenSubKey("Wizard Chart AxisTitles X/Y").GetValue("XY Orientation"));
            Assert.Equal(other.ToString(), app.OpenSubKey("Wizard Chart AxisTitles X'/Y").GetValue("X2Y Orientation"));
        }

        // The zoom drop-down zooms the chart display by the percentage chosen.
        [Fact]
        public void ZoomDropDownZoomsTheChartDisplay()
        {
            using (var editor = new Editor(session)) {
                Assert.Equal(1.0, editor.Form.ChartDisplay.ZoomPercentage);
                editor.Command("Zoom%200%");
                Assert.Equal(2.0, editor.Form.ChartDisplay.ZoomPercentage);
            }
        }

        // Narrow margins, then reset margins back to the normal layout.
        [Fact]
        public void NarrowMarginsThenResetMargins()
        {
            using (var editor = new Editor(session)) {
                editor.Command("SetNarrowMargins");
                Assert.Equal(MarginsLayoutEnum.Narrow, editor.Chart.ChartLayout.MarginsLayout);
                editor.Command("ResetMargins");
                Assert.Equal(MarginsLayoutEnum.Normal, editor.Chart.ChartLayout.MarginsLayout);
            }
        }

        // A chart type of another family (the named ribbon button or the editor's type gallery) asks whether to start
        // a new chart of that type; agreeing puts it in the editor.
        [Theory]
        [InlineData("Pie")]
        [InlineData("gallery")]
        public void ChangesTheChartTypeWhenTheConversionIsAgreed(string command)
        {
            using (var editor = new Editor(session)) {
                editor.Agree();
                if (command == "gallery") {
                    // The Edit Chart tab's gallery: the item's id is the family name getChartTypeName gives item 8.
                    session.AddIn.wizRibbon.ChangeChartType(new HostRibbonControl("wmf_changeChartType", null, null), session.AddIn.wizRibbon.getChartTypeName(null, 8), 8);
                    Slides.Pump();
                } else
                    editor.Command(command);
                Assert.IsType<PieChartPolicy>(editor.Chart);
                Assert.Same(editor.Chart, editor.Form.ChartDisplay.ChartPolicy);
                Assert.Empty(editor.Shown);
            }
        }

        // The editor's chart-type gallery changes the open chart (a Mekko or a column chart) from one family it offers to
        // the next, through every family: the chart of the family picked takes the editor (converted once) and draws the
        // data, with no error box, also when its axes layout is turned. Within a family (Settings.GetChartGroup) the chart is
        // converted with its data, its bars made again as the new type's (cluster, stacked, cascade); to another family the
        // question comes once and the new chart starts without data (ChartPolicyFactory.ConvertExistingChart), which is put
        // in again.
        [Theory]
        [InlineData(ChartSubTypeEnum.stbMachx)]
        [InlineData(ChartSubTypeEnum.stbCol)]
        public void ChangesTheChartTypeThroughEveryFamilyOfTheGallery(ChartSubTypeEnum start)
        {
            var walk = new[] {
                Tuple.Create(GeneralizedType.Stacked100, typeof(HundredPctStackedBarChartPolicy)),
                Tuple.Create(GeneralizedType.Cascade, typeof(CascadeBarChartPolicy)),
                Tuple.Create(GeneralizedType.Marimekko, typeof(MarimekkoChartPolicy)),
                Tuple.Create(GeneralizedType.BarPriravio, typeof(BarMekkoChartPolicy)),
                Tuple.Create(GeneralizedType.Stacked, typeof(TwoYStackedBarLineChartPolicy)),
                Tuple.Create(GeneralizedType.Area, typeof(AreaChartPolicy)),
                Tuple.Create(GeneralizedType.HundredPctArea, typeof(HundredPctAreaChartPolicy)),
                Tuple.Create(GeneralizedType.Pie, typeof(PieChartPolicy)),
                Tuple.Create(GeneralizedType.RosRoavsRmsBubble, typeof(ROSROAvsRMSBubbleChartPolicy)),
                Tuple.Create(GeneralizedType.XYBubble, typeof(XYBubbleChartPolicy)),
                Tuple.Create(GeneralizedType.GrowthGrowth, typeof(GrowthGrowthBubbleChartPolicy)),
                Tuple.Create(GeneralizedType.GrowthShare, typeof(GrowthShareBubbleChartPolicy)),
                Tuple.Create(GeneralizedType.Line, typeof(TwoYLineChartPolicy)),
                Tuple.Create(GeneralizedType.Scatter, typeof(ScatterChartPolicy)),
            };
            using (var editor = new Editor(session, start)) {
                // Every family of the gallery is on the walk (the cluster bar and cascade items are one family).
                Assert.Equal(walk.Select(w => w.Item1).OrderBy(f => f), editor.Form.gddChartTypes.Gallery.Groups[0].Items
                    .Cast<DevExpress.XtraBars.Ribbon.GalleryItem>().Select(i => (GeneralizedType)Enum.Parse(typeof(GeneralizedType), ((string)i.Tag).Split('%')[1])).Distinct().OrderBy(f => f));
                editor.Data(Editor.Grid);
                foreach (var step in walk) {
                    bool converted = ChartPolicyFactory.CanConvert(editor.Chart.GeneralizedType, step.Item1);
                    int changes = editor.Chart.GetConversionHistory().Count;
                    editor.Agree();
                    editor.Gallery(step.Item1);
                    Assert.Empty(editor.Shown);
                    Assert.Equal(changes + 1, editor.Chart.GetConversionHistory().Count);
                    Assert.Equal(converted, editor.Answer != null);
                    editor.Answer = null;
                    Assert.IsType(step.Item2, editor.Chart);
                    Assert.Same(editor.Chart, editor.Form.ChartDisplay.ChartPolicy);
                    if (!converted)
                        editor.Data(Editor.Grid);
                    // The data sheet (closed by the change) shows the chart's data again and checks it, as after an edit
                    // (an area chart draws only data that passed the check).
                    editor.Command("EditChartData");
                    Session.SpreadSheet.ValidateData(false);
                    Assert.Equal(new[] { "North", "South", "East" }, ((BarBubbleScatterChartPolicy)editor.Chart).Series.Values.Cast<ISeries>().Select(x => x.Name));
                    Assert.True(editor.Colours() > 1, step.Item1 + " draws nothing");
                    // Its axes layout turns and back (the labels are laid out again).
                    editor.Command("AxesLayoutToggle");
                    editor.Command("AxesLayoutToggle");
                    Assert.Empty(editor.Shown);
                }
            }
        }

        // A growth-growth chart picked in the gallery shows its growth line (equal growth on both axes); with axes
        // scaled by hand so that the line lies below the plot (X 0 to 10, Y 50 to 100) the line is hidden, not drawn
        // outside the plot.
        [Fact]
        public void AGrowthLineBelowTheAxesScalesIsHidden()
        {
            using (var editor = new Editor(session)) {
                editor.Data(Editor.Grid);
                editor.Agree();
                editor.Gallery(GeneralizedType.GrowthGrowth);
                editor.Data(Editor.Grid);
                var chart = (GrowthGrowthBubbleChartPolicy)editor.Chart;
                Assert.True(chart.GrowthLine.Visible);
                chart.XAxis.IsScaleComputed = chart.YAxis.IsScaleComputed = false;
                chart.XAxis.ScaleMinValue = 0;
                chart.XAxis.ScaleMaxValue = 10;
                chart.YAxis.ScaleMinValue = 50;
                chart.YAxis.ScaleMaxValue = 100;
                chart.UpdateChartObjects();
                chart.RecalculateChart();
                Assert.False(chart.GrowthLine.Visible);
            }
        }

        // A horizontal cascade chart whose categories are reversed (as the Axes Layout pane sets them) and which has a
        // segment link drawn on it (Link Segment Top) changes to a stacked chart in the gallery: the stacked chart takes the
        // editor, without the cascade's links, and no error box comes.
        [Fact]
        public void AReversedCascadeWithALinkChangesToAStackedChart()
        {
            using (var editor = new Editor(session, ChartSubTypeEnum.stbCol)) {
                editor.Data(Editor.Grid);
                editor.Agree();
                editor.Gallery(GeneralizedType.Cascade);
                editor.Answer = null;
                var cascade = Assert.IsType<CascadeBarChartPolicy>(editor.Chart);
                Assert.True(CP.Controller.Execute("menuChartAxesOrientationHorizontal"));
                cascade.CategoricalIsReverse = true;
                cascade.LinkSegmentTop(1, 1, 1, 2, true);
                Assert.NotEmpty(cascade.SegmentLinks);

                editor.Agree();
                editor.Gallery(GeneralizedType.Stacked);
                editor.Answer = null;
                var stacked = Assert.IsType<TwoYStackedBarLineChartPolicy>(editor.Chart);
                Assert.Same(editor.Chart, editor.Form.ChartDisplay.ChartPolicy);
                Assert.Empty(stacked.SegmentLinks);
                Assert.Empty(editor.Shown);
            }
        }

        // After a change of chart type the colour-style gallery offers the black-and-white and no-shading styles (the
        // settings here hold no black-and-white draw order) and the shipped palette; the palette chosen in the Edit Chart
        // tab's gallery draws each series in a colour of its own (the default theme's draw order) and is checked there, and
        // the gallery then offers the default palette; no shading draws them in one colour again.
        [Fact]
        public void ColourStyleGalleryOffersItsStylesAfterATypeChange()
        {
            using (var editor = new Editor(session)) {
                editor.Gallery(GeneralizedType.Stacked);
                var captions = editor.Form.gddChartColorStyle.Gallery.Groups[0].Items.Cast<DevExpress.XtraBars.Ribbon.GalleryItem>().Select(i => i.Caption).ToList();
                Assert.Contains(Resources.Black_and_White, captions);
                Assert.Contains(Resources.No_Shading, captions);
                Assert.Contains("Freshness", captions);
                editor.Data(Editor.Grid);
                var ribbon = session.AddIn.wizRibbon;
                var gallery = new HostRibbonControl("wmf_chartStyle", null, null);
                editor.ChooseColourStyle("ShadesPalettes%Freshness");
                Assert.Equal(FormatChartStyleEnum.MultiColor, editor.Chart.ChartStyle);
                Assert.Equal(3, editor.SeriesColours().Distinct().Count());
                Assert.Equal("ShadesPalettes%Freshness", ribbon.getCurrentChartColor(gallery));
                Assert.Equal(new[] { "Freshness" }, editor.Form.gddChartColorStyle.Gallery.Groups[0].Items.Cast<DevExpress.XtraBars.Ribbon.GalleryItem>().Where(i => i.Checked).Select(i => i.Caption));
                editor.ChooseColourStyle("ShadesPalettes%DefaultPalette");
                Assert.Equal(3, editor.SeriesColours().Distinct().Count());
                editor.ChooseColourStyle("ColorStyle%NoShading");
                Assert.Equal(FormatChartStyleEnum.NoShading, editor.Chart.ChartStyle);
                Assert.Single(editor.SeriesColours().Distinct());
                editor.ChooseColourStyle("ColorStyle%BlackandWhite");
                Assert.Equal(FormatChartStyleEnum.BlackAndWhite, editor.Chart.ChartStyle);
                Assert.Equal("ColorStyle%BlackandWhite", ribbon.getCurrentChartColor(gallery));
            }
        }

        // Declining the question keeps the chart as it was.
        [Fact]
        public void DecliningTheTypeChangeKeepsTheChart()
        {
            using (var editor = new Editor(session)) {
                IChartPolicy before = editor.Chart;
                editor.Command("Pie");
                Assert.Same(before, editor.Chart);
                Assert.Contains(editor.Shown, s => s.StartsWith("MessageBoxForm"));
            }
        }

        // The label buttons set how the chart shows its series labels (the mode its label layout follows).
        [Theory]
        [InlineData("LabelsHideAll", SeriesLabelDisplayEnum.HideAll)]
        [InlineData("LabelsShowFirstBarOnly", SeriesLabelDisplayEnum.ShowFirstBarOnly)]
        [InlineData("LabelsShowLastBarOnly", SeriesLabelDisplayEnum.ShowLastBarOnly)]
        public void LabelButtonsSetTheSeriesLabelDisplay(string command, SeriesLabelDisplayEnum shown)
        {
            FieldInfo display = typeof(BarBubbleScatterChartPolicy).GetField("seriesLabelDisplay", BindingFlags.Instance | BindingFlags.NonPublic);
            using (var editor = new Editor(session)) {
                editor.Data(Editor.Grid);
                editor.Command(command);
                Assert.Equal(shown, display.GetValue(editor.Chart));
                editor.Command("LabelsShowAll");
                Assert.Equal(SeriesLabelDisplayEnum.ShowAll, display.GetValue(editor.Chart));
            }
        }
    }
}
