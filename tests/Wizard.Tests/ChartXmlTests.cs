using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using Wizard2004;
using Xunit;

namespace Wizard.Tests
{
    /// <summary>
    /// A new chart of each family, edited as a person would (a series colour, a segment label's text, the legend shown,
    /// the value axis in thousands), written as the program keeps a chart (ChartXmlConverter.WriteChart: the XML, in the
    /// settings' xml serialization mode), taken back by InitChart as the editor opens a chart shape, and written again.
    /// </summary>
    [Collection("PowerPoint")]
    public class ChartXmlTests
    {
        readonly PowerPointSession session;

        public ChartXmlTests(PowerPointSession session) { this.session = session; }

        public static IEnumerable<object[]> Families = new[] {
            nameof(GeneralizedType.BarPriravio), nameof(GeneralizedType.Marimekko), nameof(GeneralizedType.Area),
            nameof(GeneralizedType.HundredPctArea), nameof(GeneralizedType.Pie), nameof(GeneralizedType.ClusterBar),
            nameof(GeneralizedType.BarLine), nameof(GeneralizedType.PctStackedBar), nameof(GeneralizedType.Line),
            nameof(GeneralizedType.TwoYClusterBarLine), nameof(GeneralizedType.XYBubble), nameof(GeneralizedType.GrowthGrowthBubble),
            nameof(GeneralizedType.GrowthShareBubble), nameof(GeneralizedType.RosRoavsRmsBubble), nameof(GeneralizedType.Scatter),
        }.Select(t => new object[] { t });

        static readonly object[,] Grid = {
            { null, "2021", "2022", "2023" },
            { "North", 10.0, 20.0, 30.0 },
            { "South", 5.0, 15.0, 25.0 },
            { "East", 8.0, 4.0, 12.0 },
        };

        /// <summary>The session of a presentation with a chart shape of 10000 x 7000.</summary>
        static void NewSession()
        {
            SessionUI.InitializeSession();
            // Charts take their shape's size (the settings' option), so the chart read has the size the chart had.
            Settings.Current.EnforcedChartSizeSameAsShape = true;
            Session.InitNewChartInfoFromPPT("", "BOARDWHITE", "LETTER", 0xFFFFFF, "LIGHT", 10000, 7000, 1033, "test.pptx*");
            // The chart lines a session has once it has loaded a theme or a chart: the settings here name no line
            // colours, and the settings' own were made before the palette (a segment border outside the palette is
            // not written, and comes back as the theme's).
            Settings.Current.ChartAppearance.ChartLines = new ChartLines();
        }

        /// <summary>A new chart of the family in the chosen font, filled with the grid, as the editor fills one.</summary>
        static ChartPolicy NewChart(GeneralizedType type)
        {
            var chart = (ChartPolicy)ChartPolicyFactory.CreateNewChart(type);
            // A font installed here (a label's font that is not is drawn in a substitute, which marks it changed).
            chart.DefaultFontName = "DejaVu Sans";
            chart.Size = Session.Presentation.CalculateChartSize(10000, 7000);
            chart.InitializeChartData();
            var cells = new DataCell[Grid.GetLength(0), Grid.GetLength(1)];
            for (int r = 0; r < cells.GetLength(0); r++)
                for (int c = 0; c < cells.GetLength(1); c++) cells[r, c] = new DataCell(r, c, string.Empty, Grid[r, c]);
            chart.ChartDataArray.Data = cells;
            chart.UpdateChartObjects();
            chart.RecalculateChart();
            return chart;
        }

        /// <summary>What a person changes before the chart is saved: the first series' colour, the legend shown, the
        /// value axis in thousands, the first shown segment label's text.</summary>
        static void Edit(ChartPolicy chart, WizColor color)
        {
            var colors = chart as ICustomSeriesColor;
            if (colors != null) colors.SetCustomSeriesColor(1, color);
            var legend = chart as ILegend;
            if (legend != null)
                legend.HideShowLegend(true);
            var axis = chart as ILinearYAxis;
            if (axis != null && axis.YAxis != null) axis.YAxis.GlobalDataScalePow = 3;
            chart.UpdateChartObjects();
            chart.RecalculateChart();
            var segment = ((BarBubbleScatterChartPolicy)chart).Segments.Values.OfType<DataPointSegment>().FirstOrDefault(s => s.Label.Visible);
            if (segment != null)
                segment.Label.SetText("ten", true);
        }

        /// <summary>The chart's bytes as a save keeps them.</summary>
        static byte[] Write(ChartPolicy chart)
        {
            var stream = new MemoryStream();
            Assert.True(ChartFactory.ChartXmlConverter.WriteChart(chart, stream));
            return stream.ToArray();
        }

        /// <summary>The chart InitChart makes of the bytes, as the editor opens a chart shape of 10000 x 7000.</summary>
        internal static ChartPolicy Read(byte[] data)
        {
            var init = new InitChart(data, 7000, 10000, "", "BOARDWHITE", 0xFFFFFF, "LIGHT", "LETTER", "16.0", 1033, "test.pptx*", Thread.CurrentThread.CurrentUICulture);
            init.Start();
            return (ChartPolicy)init.result.chartPolicy;
        }

        /// <summary>The XML but for the times of the save, the parts under hidden names (h + number): their elements'
        /// attributes and the attributes named so, and the legend items' fit.</summary>
        static string Comparable(byte[] data)
        {
            XElement root = XElement.Parse(new StreamReader(new MemoryStream(data)).ReadToEnd());
            var hidden = new Regex("^h[0-9]+");
            foreach (XElement e in root.DescendantsAndSelf().Where(e => hidden.IsMatch(e.Name.LocalName)))
                e.RemoveAttributes();
            foreach (XAttribute a in root.DescendantsAndSelf().SelectMany(e => e.Attributes()).Where(a => hidden.IsMatch(a.Name.LocalName)).ToList())
                a.Remove();
            foreach (string time in new[] { "datecreated", "lastmodified", "lastmodifiedutc" })
                root.SetAttributeValue(time, null);
            // Nor the legend items' fit at the top place, which hides items (README), unlike in the chart made and read.
            foreach (XElement item in root.Descendants("LegendItem")) {
                item.SetAttributeValue("AutofitHide", null);
                foreach (XElement status in item.Elements("LabelStatus"))
                    status.Attributes().Where(a => a.Name != "LabelType").ToList().ForEach(a => a.Remove());
            }
            return root.ToString();
        }

        /// <summary>The palette's colours by name (a theme keeps one colour of a name: the built-in palette's four
        /// grays share theirs).</summary>
        static string[] Palette()
        {
            return WizColor.WizardColors.SortedItemList.GroupBy(c => c.Name).Select(g => g.Last())
                .Select(c => c.Name + " " + c.Color.ToArgb() + " " + c.DisplayOrderUI).ToArray();
        }

        /// <summary>A series' colour (a line series' is its line's) and whether it is a custom one.</summary>
        static string SeriesColor(object series)
        {
            var shape = series as ICustomStyle;
            var line = series as ISeriesLineStyle;
            WizColor color = shape != null ? shape.Style.Color : line != null ? line.SeriesStyle.Color : null;
            bool custom = shape != null ? shape.Style.IsColorCustom : line != null && line.SeriesStyle.IsColorCustom;
            return color == null ? "" : color.Name + " " + custom;
        }

        static string[] SeriesColors(ChartPolicy chart)
        {
            return ((BarBubbleScatterChartPolicy)chart).Series.Values.Cast<object>().Select(SeriesColor).ToArray();
        }

        internal static object[] Values(ChartPolicy chart)
        {
            var data = chart.ChartDataArray;
            return Enumerable.Range(0, data.RowCount).SelectMany(r => Enumerable.Range(0, data.ColumnCount).Select(c => data[r, c] == null ? null : data[r, c].Value)).ToArray();
        }

        // A chart written, opened again and written again.
        [Theory]
        [MemberData(nameof(Families))]
        public void ChartIsWrittenAndReadBack(string family)
        {
            var type = (GeneralizedType)Enum.Parse(typeof(GeneralizedType), family);
            try {
                NewSession();
                ChartPolicy chart = NewChart(type);
                WizColor color = WizColor.WizardColors.GetByDisplayOrderUI(7);
                Edit(chart, color);
                string[] palette = Palette();
                string[] seriesColors = SeriesColors(chart);
                byte[] first = Write(chart);

                ChartPolicy read = Read(first);
                Assert.NotNull(read);
                Assert.Equal(chart.GetType(), read.GetType());
                Assert.Equal(chart.GeneralizedType, read.GeneralizedType);
                Assert.Equal(chart.Size, read.SavedSize);
                Assert.Equal(new SizeF(10000, 7000), read.Size);
                Assert.Equal(Values(chart), Values(read));
                Assert.Equal(palette, Palette());
                Assert.Equal(seriesColors, SeriesColors(read));
                if (seriesColors[0] != "")
                    Assert.Equal(color.Name + " True", SeriesColor(((BarBubbleScatterChartPolicy)read).Series[1]));
                if (chart is ILegend) {
                    Legend legend = ((ILegend)read).Legend;
                    Assert.True(legend.Visible);
                    Assert.Equal(((ILegend)chart).Legend.GetLegendItems().Count, legend.GetLegendItems().Count);
                }
                var written = ((BarBubbleScatterChartPolicy)chart).Segments.Values.OfType<DataPointSegment>().FirstOrDefault(s => s.Label.Visible);
                if (written != null)
                    Assert.Equal("ten", ((DataPointSegment)((BarBubbleScatterChartPolicy)read).Segments[written.Key]).Label.Text);
                if (chart is ILinearYAxis && ((ILinearYAxis)chart).YAxis != null)
                    Assert.Equal(3, ((ILinearYAxis)read).YAxis.GlobalDataScalePow);

                byte[] second = Write(read);
                Assert.Equal(Comparable(first), Comparable(second));
            } finally {
                typeof(Settings).GetField("enforcedChartSizeSameAsShape", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Settings.Current, null);
            }
        }

        // A chart with a normative band (the ROS/ROA vs RMS bubble chart) writes the band's element once (its name comes
        // from the hidden strings: h127364 here).
        [Fact]
        public void ANormativeBandIsWrittenOnce()
        {
            NewSession();
            byte[] data = Write(NewChart(GeneralizedType.RosRoavsRmsBubble));
            Assert.Single(XElement.Parse(new StreamReader(new MemoryStream(data)).ReadToEnd()).Descendants("h127364"));
        }

        // A growth-share chart's reference lines moved from their defaults, saved on a machine whose decimal separator is a
        // comma, are written in the XML form the reader parses.
        [Fact]
        public void GrowthShareLinesAreWrittenInTheXmlNumberForm()
        {
            NewSession();
            var chart = (IGrowthShare)NewChart(GeneralizedType.GrowthShareBubble);
            chart.CompetitiveLineValue = 2.5;
            chart.GrowthLineValue = 0.25;
            chart.ShareLineValue = 0.75;
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            byte[] data;
            try {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                data = Write((ChartPolicy)chart);
            } finally { Thread.CurrentThread.CurrentCulture = culture; }
            XElement axis = XElement.Parse(new StreamReader(new MemoryStream(data)).ReadToEnd()).Descendants("growthShare").Single();
            Assert.Equal(new[] { 2.5, 0.25, 0.75 }, new[] { "competitiveLineValue", "growthLineValue", "shareLineValue" }.Select(a => XmlConvert.ToDouble((string)axis.Attribute(a))));
        }

        // A scatter chart's line widths of its own (a data set's line and its regression line, written in the XML number
        // form) are read back as written on a machine whose decimal separator is a comma.
        [Fact]
        public void ScatterLineWidthsAreReadBackOnACommaDecimalMachine()
        {
            NewSession();
            var chart = (ScatterChartPolicy)NewChart(GeneralizedType.Scatter);
            DataSets.DataSet set = ((DataSets)chart.DataSets).Values.Cast<DataSets.DataSet>().First();
            set.SeriesStyle.IsLineStyleCustom = true;
            set.SeriesStyle.LineWidth = 1.5f;
            set.RegressionLine.LineStyleInfo.IsCustom = true;
            set.RegressionLine.LineStyleInfo.Width = 2.5f;
            byte[] data = Write(chart);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            ScatterChartPolicy read;
            try {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                read = (ScatterChartPolicy)Read(data);
            } finally { Thread.CurrentThread.CurrentCulture = culture; }
            DataSets.DataSet readSet = ((DataSets)read.DataSets).GetDataSet(set.Name);
            Assert.Equal(1.5f, readSet.SeriesStyle.LineWidth);
            Assert.Equal(2.5f, readSet.RegressionLine.LineStyleInfo.Width);
        }

        // The theme a chart is written with keeps the settings' Gantt colours (a bar and a milestone colour changed),
        // each under its own slot, as the theme reader reads them back.
        [Fact]
        public void TheThemeKeepsTheGanttColours()
        {
            NewSession();
            NewGantt.ChartAppearances gantt = Settings.Current.ChartAppearance.Gantt;
            WizColor bar = gantt.Bar.BackColor, milestone = gantt.Milestone.BackColor;
            try {
                gantt.Bar.BackColor = WizColor.WizardColors.GetByDisplayOrderUI(7);
                gantt.Milestone.BackColor = WizColor.WizardColors.GetByDisplayOrderUI(8);
                Assert.NotEqual(gantt.Bar.BackColor.Name, gantt.Milestone.BackColor.Name);
                var theme = new ChartFactory.xTheme();
                theme.FromXml(new System.Xml.XPath.XPathDocument(new MemoryStream(Write(NewChart(GeneralizedType.ClusterBar)))).CreateNavigator().SelectSingleNode("chart/Theme"));
                Assert.Equal(gantt.Bar.BackColor.Name, theme.Gantt["BarBackground"]);
                Assert.Equal(gantt.Milestone.BackColor.Name, theme.Gantt["Milestone"]);
            } finally {
                gantt.Bar.BackColor = bar;
                gantt.Milestone.BackColor = milestone;
            }
        }

        // A series border a person changes on a cluster chart (the border panes mark it custom) is written and read back,
        // and the chart opens.
        [Fact]
        public void ASeriesBorderOfItsOwnIsWrittenAndReadBack()
        {
            NewSession();
            var chart = (BarBubbleScatterChartPolicy)NewChart(GeneralizedType.ClusterBar);
            WizBorder border = ((ICustomStyle)chart.Series[1]).Style.Border;
            border.IsCustom = true;
            var read = (BarBubbleScatterChartPolicy)Read(Write(chart));
            Assert.NotNull(read);
            Assert.True(((ICustomStyle)read.Series[1]).Style.Border.IsCustom);
            Assert.Equal(border.AllowPartialBorder, ((ICustomStyle)read.Series[1]).Style.Border.AllowPartialBorder);
        }

        // A chart saved to a file (the full wizard's Save Chart XML) and loaded from it (its Load Chart XML, the
        // editor's Import XML): a file stands alone, without a presentation; the chart comes back at the size it was
        // written with, with its data, and is drawn with its labels and lines, with no error shown.
        [Fact]
        public void AChartFileIsLoaded()
        {
            NewSession();
            ChartPolicy chart = NewChart(GeneralizedType.BarLine);
            string file = Path.Combine(Path.GetTempPath(), "chart-" + Guid.NewGuid().ToString("N") + ".xml");
            try {
                ChartPolicyFactory.WriteChartToXml(chart, file);
                ChartPolicy read = null;
                Assert.Empty(Dialogs.Drive(() => read = (ChartPolicy)ChartPolicyFactory.LoadChartFromXml(file)));
                Assert.NotNull(read);
                Assert.Equal(chart.GetType(), read.GetType());
                Assert.Equal(chart.Size, read.Size);
                Assert.Equal(Values(chart), Values(read));
                read.RecalculateChart();
                using (Bitmap picture = ChartEngineTests.Picture(read))
                    ChartEngineTests.ShowsLabelsAndLines(picture, read, "chart file");
            } finally {
                File.Delete(file);
            }
        }

        // A segment comparison line with no bars (a new line on a cluster chart, which finds none to join here, inserted
        // as the engine inserts one) joins nothing and is not drawn; it does not stop the chart being saved, and the chart
        // is read back with its data, without the line.
        [Fact]
        public void AChartWithASegmentComparisonLineWithoutBarsIsWrittenAndReadBack()
        {
            NewSession();
            ChartPolicy chart = NewChart(GeneralizedType.ClusterBar);
            var line = new SegmentComparisonLine(chart);
            Assert.Null(line.StartBar);
            ((ISegmentComparisonLines)chart).InsertSegmentComparisonLine(line, false);
            ChartPolicy read = Read(Write(chart));
            Assert.Equal(Values(chart), Values(read));
            Assert.Empty(((ISegmentComparisonLines)read).SegmentComparisonLines);
        }

        // A segment link a person draws (Link Segment Top) on a stacked column chart in the editor is a manual link,
        // written in its default style and read back as one; selected and given a colour with the link colour menu (as its
        // colour popup hands the colour to the controller), it is drawn in that colour, and written and read back with it.
        [Fact]
        public void ADrawnLinkAndALineColourAreWrittenAndReadBack()
        {
            using (var editor = new Editor(session, ChartSubTypeEnum.stbCol2dStacked)) {
                editor.Data(Editor.Grid);
                var chart = (StackedBarChartPolicy)editor.Chart;
                chart.LinkSegmentTop(1, 1, 1, 2, true);
                Assert.True(((StackedBarChartPolicy)Read(Write(chart))).SegmentLinks.Cast<SegmentLink>().Single().ManualLink);

                WizColor color = WizColor.WizardColors.GetByDisplayOrderUI(7);
                Func<int> coloured = () => {
                    using (Bitmap picture = ChartEngineTests.Picture(chart))
                        return Enumerable.Range(0, picture.Width).Sum(x => Enumerable.Range(0, picture.Height).Count(y => ChartEngineTests.Near(picture.GetPixel(x, y), color.Color)));
                };
                Assert.Equal(0, coloured());
                chart.SegmentLinks.Cast<SegmentLink>().Single().Selected = true;
                Assert.True(CP.Controller.Execute("menuSegmentLinkColor", color));
                Assert.True(coloured() > 10);

                var read = (StackedBarChartPolicy)Read(Write(chart));
                WizLineStyle style = read.SegmentLinks.Cast<SegmentLink>().Single().SegmentLinkStyle;
                Assert.False(style.Color.IsDefault);
                Assert.Equal(color.Name, style.Color.Value.Name);
            }
        }
    }
}
