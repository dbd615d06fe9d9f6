using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using Wizard2004;
using Xunit;

namespace Wizard.Tests
{
    /// <summary>
    /// New charts are built whole: for every sub-type the chart selector offers, the editor opens on a new chart of that
    /// type, is given a grid of three rows by three columns through the add-in's COM API (as Editor does), and the chart
    /// then has one series per data row, its segments with their labels (or, for pies and X-Y charts, series with
    /// labels), the axes of its type, one legend item per row, and the chart's picture shows its labels and lines.
    /// </summary>
    [Collection("PowerPoint")]
    public class ChartEngineTests
    {
        readonly PowerPointSession session;

        public ChartEngineTests(PowerPointSession session) { this.session = session; }

        const int Rows = 3, Columns = 3;

        /// <summary>Bars, columns, stacks, lines, areas, combos and Mekkos: bar charts of data-point segments on a
        /// category (or Mekko) layout. (The surface sub-types have no chart of their own and are made as the factory's
        /// default, a Marimekko.)</summary>
        public static IEnumerable<object[]> BarFamily()
        {
            return new[] {
                new object[] { ChartSubTypeEnum.stbCol, typeof(TwoYClusterBarLineChartPolicy) },
                new object[] { ChartSubTypeEnum.stbCol3d, typeof(TwoYClusterBarLineChartPolicy) },
                new object[] { ChartSubTypeEnum.stbBar2d, typeof(TwoYClusterBarLineChartPolicy) },
                new object[] { ChartSubTypeEnum.stbCol2dStacked, typeof(TwoYStackedBarLineChartPolicy) },
                new object[] { ChartSubTypeEnum.stbCol3dStacked, typeof(TwoYStackedBarLineChartPolicy) },
                new object[] { ChartSubTypeEnum.stbBar2dStack, typeof(TwoYStackedBarLineChartPolicy) },
                new object[] { ChartSubTypeEnum.stbColumnLineComboDual, typeof(TwoYStackedBarLineChartPolicy) },
                new object[] { ChartSubTypeEnum.stbLine, typeof(TwoYLineChartPolicy) },
                new object[] { ChartSubTypeEnum.stbLine2dStacked, typeof(TwoYLineChartPolicy) },
                new object[] { ChartSubTypeEnum.stbArea, typeof(AreaChartPolicy) },
                new object[] { ChartSubTypeEnum.stbArea3d, typeof(AreaChartPolicy) },
                new object[] { ChartSubTypeEnum.stbMachx, typeof(MarimekkoChartPolicy) },
                new object[] { ChartSubTypeEnum.stbSurface3dColoredSurface, typeof(MarimekkoChartPolicy) },
                new object[] { ChartSubTypeEnum.stbSurface3dLineChart, typeof(MarimekkoChartPolicy) },
            };
        }

        /// <summary>Pies and doughnuts: one labelled slice (series) per row.</summary>
        public static IEnumerable<object[]> PieFamily()
        {
            return new[] {
                ChartSubTypeEnum.stbPie, ChartSubTypeEnum.stbPie3d, ChartSubTypeEnum.stbPie2d, ChartSubTypeEnum.stbDoubleRing,
                ChartSubTypeEnum.stbPieOfPie, ChartSubTypeEnum.stbDoughnut, ChartSubTypeEnum.stbDoughnut3d,
            }.Select(t => new object[] { t, typeof(PieChartPolicy) });
        }

        /// <summary>Scatter and bubble charts: one labelled point or bubble (series) per row on linear X and Y axes.</summary>
        public static IEnumerable<object[]> XYFamily()
        {
            return new[] {
                ChartSubTypeEnum.stbXyScatter, ChartSubTypeEnum.stbXySmoothLine, ChartSubTypeEnum.stbXyLine,
                ChartSubTypeEnum.stbXyScatterFilled, ChartSubTypeEnum.stbXySmoothScatterFilled,
                ChartSubTypeEnum.stbXySmoothLineFilled, ChartSubTypeEnum.stbXyLineMarerd,
            }.Select(t => new object[] { t, typeof(ScatterChartPolicy) }).Concat(new[] {
                ChartSubTypeEnum.stbBubble, ChartSubTypeEnum.stbBubble3d, ChartSubTypeEnum.stbBubbleShaded,
                ChartSubTypeEnum.stbBubble3dShaded,
            }.Select(t => new object[] { t, typeof(XYBubbleChartPolicy) }));
        }

        /// <summary>The three families together are every sub-type the chart selector offers.</summary>
        [Fact]
        public void TheFamiliesCoverEverySubTypeTheSelectorOffers()
        {
            var offered = ChartType.CreateChartTypes().Values.Cast<ChartClass>()
                .SelectMany(c => c.ClassTypes.Values.Cast<ChartType>())
                .SelectMany(t => t.ClassSubTypes.Keys.Cast<ChartSubTypeEnum>())
                .OrderBy(t => t.ToString()).ToList();
            var tested = BarFamily().Concat(PieFamily()).Concat(XYFamily()).Select(o => (ChartSubTypeEnum)o[0])
                .OrderBy(t => t.ToString()).ToList();
            Assert.Equal(offered, tested);
        }

        [Theory]
        [MemberData(nameof(BarFamily))]
        public void ABarChartIsBuiltWhole(ChartSubTypeEnum pick, Type type)
        {
            Build(pick, type, chart => {
                Assert.Equal(Rows, Series(chart).Count);
                ICollection segments = Segments(chart);
                Assert.Equal(Rows * Columns, segments.Count);
                Assert.All(segments.Cast<object>(), s => Assert.NotNull(((DataPointSegment)s).Label));
                Assert.Equal(Columns, ((BarChartPolicy)chart).Bars.Count);
                Assert.NotNull(((ILinearYAxis)chart).YAxis);
                if (!(chart is MarimekkoChartPolicy))
                    Assert.NotNull(((ICategoricalXAxis)chart).XAxis);
            });
        }

        [Theory]
        [MemberData(nameof(PieFamily))]
        public void APieChartIsBuiltWhole(ChartSubTypeEnum pick, Type type)
        {
            Build(pick, type, chart => {
                Assert.Equal(Rows, Series(chart).Count);
                Assert.All(Series(chart).Cast<object>(), s => Assert.NotNull(((PieSeries)s).Label));
                Assert.Equal(Rows * Columns, Segments(chart).Count);
            });
        }

        [Theory]
        [MemberData(nameof(XYFamily))]
        public void AnXYChartIsBuiltWhole(ChartSubTypeEnum pick, Type type)
        {
            Build(pick, type, chart => {
                Assert.Equal(Rows, Series(chart).Count);
                Assert.All(Series(chart).Cast<object>(), s => Assert.NotNull(((DataPointSeries)s).Label));
                Assert.NotNull(((XYChartPolicy)chart).XAxis);
                Assert.NotNull(((XYChartPolicy)chart).YAxis);
            });
        }

        /// <summary>An average line put on a new column chart has the chart's average line appearance and a label with its
        /// value, which lies on the Y axis's scale (a chart that does not calculate an average puts it midway).</summary>
        [Fact]
        public void AnAverageLineGoesOnANewChart()
        {
            using (var editor = new Editor(session, ChartSubTypeEnum.stbCol)) {
                editor.Data(Editor.Grid);
                var chart = (BarBubbleScatterChartPolicy)editor.Chart;
                chart.InsertAverageLine(DimensionEnum.Y);
                AverageLine line = Assert.IsType<AverageLine>(Assert.Single(((ILinearYAxis)chart).YAxis.AverageLines));
                Assert.NotNull(line.Style);
                LinearAxis axis = ((ILinearYAxis)chart).YAxis;
                Assert.InRange(line.Value, axis.ScaleMinValue, axis.ScaleMaxValue);
                Assert.False(string.IsNullOrEmpty(line.Label.Text));
                Assert.True(Colours(editor) > 1);
            }
        }

        /// <summary>A segment label a person has moved keeps the width of its place: a text too long for it is wrapped
        /// there at its blanks, onto more lines.</summary>
        [Fact]
        public void AMovedLabelWrapsItsTextInItsWidth()
        {
            using (var editor = new Editor(session, ChartSubTypeEnum.stbCol)) {
                editor.Data(Editor.Grid);
                var chart = (BarBubbleScatterChartPolicy)editor.Chart;
                var label = (WizLabel)chart.Segments.Values.OfType<DataPointSegment>().First(s => s.Label.Visible).Label;
                label.WordWrap = true;
                label.SetText("one two three four five six seven eight nine ten", false);
                label.Move(new PointF(label.LabelRect.X + 100, label.LabelRect.Y + 100));
                Assert.True(label.IsManualLabel);
                label.FitInRange(10);
                Assert.True(((DisplayString)label.CurrentDisplayString).GetLineCount() > 1, "the moved label is not wrapped");
                Assert.True(label.LabelRect.Width <= label.HomeRect.Width, "the moved label is wider than its place");
            }
        }

        /// <summary>A line series given star markers shows each star filled in its colour, its middle too (the two
        /// triangles of a star fill as one): above the point, off the level line through it, the picture has the
        /// series' colour.</summary>
        [Fact]
        public void AStarMarkerIsDrawnFilled()
        {
            using (var editor = new Editor(session, ChartSubTypeEnum.stbLine)) {
                editor.Data(new[,] { { "", "Q1", "Q2", "Q3" }, { "Alpha", "10", "10", "10" }, { "Beta", "2", "4", "3" } });
                var chart = (ChartPolicy)editor.Chart;
                LineSeries line = Series(chart).OfType<LineSeries>().Single(s => s.Name == "Alpha");
                line.SeriesStyle.SetMarker(MarkerStyleEnum.Star, 300);
                chart.RecalculateChart();
                using (Bitmap picture = Picture(chart)) {
                    Color colour = line.SeriesStyle.Color.Color;
                    // The star's triangles are 600 wide and (600 * sqrt 3 / 2) high; a quarter of that above the
                    // point lies inside both.
                    float above = Conv.HiMetricsToPixel((float)(600 * Math.Sqrt(3) / 8));
                    foreach (PointF point in line.Points.Select(p => Conv.HimetricsToPixel(p))) {
                        Color c = picture.GetPixel((int)point.X, (int)(point.Y - above));
                        Assert.True(c.A > 0 && Near(c, colour), "the star at " + point + " has a hole");
                    }
                }
            }
        }

        /// <summary>A tick inside or across a top (X2) axis, as the axis draws it, lies on the axis and reaches below it
        /// into the plot, as the bottom axis's reaches above it.</summary>
        [Theory]
        [InlineData(TickMarkPositionEnum.Inside)]
        [InlineData(TickMarkPositionEnum.Cross)]
        public void ATopAxisTickIsDrawnOnTheAxis(TickMarkPositionEnum position)
        {
            var tick = new TickMark(AxisType.XAxis, 0) { Location = new PointF(1000, 1000) };
            using (var picture = new Bitmap(80, 80)) {
                using (Graphics g = Graphics.FromImage(picture)) {
                    g.PageUnit = GraphicsUnit.Display;
                    tick.Draw(g, position, DimensionEnum.X2, new Pen(Color.Black, 1), false);
                }
                PointF below = Conv.HimetricsToPixel(new PointF(1000, 1000 + TickMark.FTickMarkLength / 2));
                Assert.True(picture.GetPixel((int)below.X, (int)below.Y).A > 0, position + ": the tick is not drawn below the axis");
            }
        }

        /// <summary>A value axis maximum typed as the Format Axes pane sets it (a manual scale) gives the chart back: its
        /// recalculation ends (it runs on a thread of its own, so a fit test that never ends fails the test), its ticks run
        /// from 0 to that maximum at the axis's interval and its tick labels are drawn.</summary>
        [Theory]
        [InlineData(ChartSubTypeEnum.stbCol)]
        [InlineData(ChartSubTypeEnum.stbLine)]
        [InlineData(ChartSubTypeEnum.stbArea)]
        public void AManualAxisMaximumGivesTheChartBack(ChartSubTypeEnum pick)
        {
            using (var editor = new Editor(session, pick)) {
                editor.Data(new[,] { { "", "Q1", "Q2", "Q3", "Q4" }, { "Alpha", "12", "7.5", "30", "4" }, { "Beta", "3", "18", "9", "22" }, { "Gamma", "15", "6", "11", "27" } });
                var chart = (ChartPolicy)editor.Chart;
                LinearAxis axis = ((ILinearYAxis)chart).YAxis;
                foreach (double max in new[] { 100.0, 300.0 }) {
                    axis.IsScaleComputed = false;
                    axis.ScaleMaxValue = max;
                    var recalculation = new Thread(() => { chart.UpdateChartObjects(); chart.RecalculateChart(); }) { IsBackground = true };
                    recalculation.Start();
                    Assert.True(recalculation.Join(30000), pick + ": the recalculation with the axis maximum " + max + " does not end");
                    Assert.Equal(Enumerable.Range(0, (int)(max / axis.MajorScaleInterval) + 1).Select(i => i * axis.MajorScaleInterval), axis.TickMarks.Select(t => t.Value));
                    using (Bitmap picture = Picture(chart))
                        Assert.Contains(true, LabelsDrawn(picture, chart)[LabelTypeEnum.Y_Axis_Tick_Mark_Label]);
                }
            }
        }

        /// <summary>A new stacked column chart's segment labels showing their percent part only (as the label menu's Percent
        /// Only sets them) give each segment's share of its bar with the percent sign, where the percent format shows the
        /// sign (as the label format pane's percent sign box sets it).</summary>
        [Fact]
        public void PercentLabelsShowThePercentSign()
        {
            using (var editor = new Editor(session, ChartSubTypeEnum.stbCol2dStacked)) {
                editor.Data(Editor.Grid);
                var chart = (ISegmentValues)editor.Chart;
                chart.SegmentPercentFormat.ShowSign = true;
                chart.ChangeSegmentLabelDisplay(false, true);
                chart.ChangeSegmentLabelPartsDisplay(false, true, false);
                ((ChartPolicy)editor.Chart).RecalculateChart();
                Assert.All(Segments(editor.Chart).Cast<DataPointSegment>(), s => Assert.EndsWith("%", s.Label.Text));
            }
        }

        /// <summary>A Marimekko's chart border (as the Format Chart dialog's border page stores it) on its left and right
        /// sides outlines the left edge of its first bar and the right edge of its last one, and draws nothing across the
        /// bars: the picture with the border differs from the one without it along both edges (at nine places of the ten
        /// on each) and not in the middle of the diagonal from the right edge's bottom to the left edge's top.</summary>
        [Fact]
        public void AMekkoBorderOutlinesItsLeftAndRightEdges()
        {
            using (var editor = new Editor(session, ChartSubTypeEnum.stbMachx)) {
                editor.Data(Editor.Grid);
                var chart = (BarMekkoChartPolicy)editor.Chart;
                var border = new WizBorder(WizBorderType.MariMekkoChartBorder, 1f) { Style = System.Drawing.Drawing2D.DashStyle.Solid, Color = new WizColor(Color.Red) };
                chart.ChartBorder = border;
                border.Top.Visible = border.Bottom.Visible = border.Left.Visible = border.Right.Visible = false;
                using (Bitmap without = Picture(chart)) {
                    border.Left.Visible = border.Right.Visible = true;
                    using (Bitmap with = Picture(chart)) {
                        Func<IBar, IEnumerable<RectangleF>> boxes = bar => ((ClusterBar)bar).VisibleBarSegments.Cast<BarSegment>().Select(s => new RectangleF(s.Location, s.Size));
                        List<IBar> bars = chart.BarsDisplayOrder.Cast<IBar>().Where(b => boxes(b).Any()).ToList();
                        RectangleF first = boxes(bars.First()).Aggregate(RectangleF.Union), last = boxes(bars.Last()).Aggregate(RectangleF.Union);
                        PointF topLeft = Conv.HimetricsToPixel(new PointF(first.Left, first.Top)), bottomLeft = Conv.HimetricsToPixel(new PointF(first.Left, first.Bottom));
                        PointF topRight = Conv.HimetricsToPixel(new PointF(last.Right, last.Top)), bottomRight = Conv.HimetricsToPixel(new PointF(last.Right, last.Bottom));
                        Func<int, int, bool> differs = (x, y) => Enumerable.Range(-1, 3).Any(dx => Enumerable.Range(-1, 3).Any(dy =>
                            with.GetPixel(x + dx, y + dy) != without.GetPixel(x + dx, y + dy)));
                        Func<PointF, PointF, int> drawn = (a, b) => Enumerable.Range(1, 10).Count(k => differs((int)a.X, (int)(a.Y + (b.Y - a.Y) * k / 11)));
                        Assert.True(drawn(topLeft, bottomLeft) >= 9, "the left edge is not outlined");
                        Assert.True(drawn(topRight, bottomRight) >= 9, "the right edge is not outlined");
                        Assert.False(differs((int)((topLeft.X + bottomRight.X) / 2), (int)((topLeft.Y + bottomRight.Y) / 2)), "a line is drawn across the bars");
                    }
                }
            }
        }

        /// <summary>A new wide column chart's plot starts at the settings' left data margin, right of the left title
        /// margin, so the value axis and its title have room left of the plot.</summary>
        [Fact]
        public void ANewWideChartsPlotStartsAtTheLeftDataMargin()
        {
            using (var editor = new Editor(session, ChartSubTypeEnum.stbCol)) {
                editor.Data(Editor.Grid);
                ChartLayout layout = ((ChartPolicy)editor.Chart).ChartLayout;
                Assert.True(layout.ChartSize.Width > layout.ChartSize.Height);
                Assert.Equal(Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.LeftData].PercentValue, layout.LeftInnerMarginPct);
                Assert.True(layout.LeftInnerMarginPct > Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.LeftSide].PercentValue);
            }
        }

        /// <summary>A regression line shown with its labels on a scatter chart's data set labels its R squared with the
        /// fit's value (four points near a line: 0.98).</summary>
        [Fact]
        public void ARegressionLineLabelsItsRSquared()
        {
            using (var editor = new Editor(session, ChartSubTypeEnum.stbXyScatter)) {
                editor.Data(new[,] { { "", "X", "Y", "Set" }, { "North", "1", "2", "7" }, { "South", "2", "4.5", "7" }, { "East", "3", "5.5", "7" }, { "West", "4", "8", "7" } });
                var chart = (ScatterChartPolicy)editor.Chart;
                DataSets.DataSet set = Assert.Single(((IDataSets)chart).DataSets.Cast<DataSets.DataSet>());
                chart.SetRegressionLine(set.Name, true, true);
                chart.RecalculateChart();
                Assert.True(set.RegressionLabelR2.Visible);
                Assert.Equal(Resources.R + " = " + 0.98.ToString("0.00"), set.RegressionLabelR2.Text);
            }
        }

        /// <summary>A colour of its own given to a scatter chart's data set after a palette colour stays the set's and
        /// colours its labels, also where one point's label was moved in between and keeps the palette colour.</summary>
        [Fact]
        public void ADataSetKeepsTheColourGivenToItsFont()
        {
            using (var editor = new Editor(session, ChartSubTypeEnum.stbXyScatter)) {
                editor.Data(new[,] { { "", "X", "Y", "Set" }, { "North", "1", "2", "7" }, { "South", "2", "4.5", "7" }, { "East", "3", "5.5", "7" } });
                var chart = (ScatterChartPolicy)editor.Chart;
                DataSets.DataSet set = Assert.Single(((IDataSets)chart).DataSets.Cast<DataSets.DataSet>());
                var points = set.DataSetItemsList.Values.Cast<DataPointSeries>().OrderBy(p => p.RowIndex).ToList();
                chart.ApplyFontToDataSets(new ArrayList { set }, new FontMultiselect(set.CustomFont, null, null, false) { Color = WizColor.WizardColors.GetByDisplayOrderUI(7), ColorIsAuto = false });
                chart.RecalculateChart();
                var label = (WizLabel)points[0].Label;
                label.Move(new PointF(label.LabelRect.X + 100, label.LabelRect.Y + 100));
                var own = new WizColor(Color.FromArgb(255, 10, 20, 30).ToArgb());
                chart.ApplyFontToDataSets(new ArrayList { set }, new FontMultiselect(set.CustomFont, null, null, false) { Color = own, ColorIsAuto = false });
                chart.RecalculateChart();
                Assert.Equal(own.Color.ToArgb(), set.CustomFont.FontColor.Color.ToArgb());
                Assert.All(points.Skip(1), p => Assert.Equal(own.Color.ToArgb(), p.Label.Color.Color.ToArgb()));
            }
        }

        /// <summary>A date whose format begins with the Asian culture marker and the culture's hex id up to the first
        /// "d" is written in that culture: Monday 7 January 2030 under 411 (Japanese) as "月曜日".</summary>
        [Fact]
        public void ADateIsWrittenInTheCultureItsFormatNames()
        {
            MethodInfo text = typeof(ChartPolicy).GetMethod("GetStringFromData", BindingFlags.Static | BindingFlags.NonPublic);
            Assert.Equal("月曜日 ", text.Invoke(null, new object[] { new DateTime(2030, 1, 7), "(Asian411ddddd M\\" }));
        }

        /// <summary>A bar's clone has a segment list of its own: segments added to or cleared from the clone stay off
        /// the bar it was cloned from.</summary>
        [Fact]
        public void ABarsCloneHasItsOwnSegments()
        {
            var bar = new Bar("2021", 1);
            bar.AddSegmentToBar(new Segment(1, 1, "10", 10));
            var clone = (Bar)bar.Clone();
            clone.AddSegmentToBar(new Segment(2, 1, "5", 5));
            Assert.Equal(2, clone.SegmentList.Count);
            Assert.Single(bar.SegmentList.Values);
            clone.ClearSegmentList();
            Assert.Single(bar.SegmentList.Values);
        }

        /// <summary>A segment comparison line on a new column chart whose last series is shown as a line (its point comes
        /// first in its bar's shown points, last among the bar's segments), drawn from the first bar's first bar segment to
        /// the last bar's, swaps its ends when its direction is changed: its start is its old end and its end its old
        /// start.</summary>
        [Fact]
        public void ASegmentComparisonLineSwapsItsEnds()
        {
            using (var editor = new Editor(session, ChartSubTypeEnum.stbCol)) {
                editor.Data(Editor.Grid);
                var chart = (BarChartPolicy)editor.Chart;
                chart.ConvertToLineSeries(3, false);
                chart.RecalculateChart();
                var line = new SegmentComparisonLine(chart);
                chart.InsertSegmentComparisonLine(line, false);
                var first = (ClusterBar)chart.BarsDisplayOrder[0];
                var last = (ClusterBar)chart.BarsDisplayOrder[chart.BarsDisplayOrder.Count - 1];
                DataPointSegment start = (DataPointSegment)first.VisibleBarSegments[0], end = (DataPointSegment)last.VisibleBarSegments[0];
                line.StartBar = first;
                line.StartSegment = start;
                line.EndBar = last;
                line.EndSegment = end;
                chart.ChangeSegmentComparisonLineDirection();
                Assert.Same(end, line.StartSegment);
                Assert.Same(start, line.EndSegment);
            }
        }

        /// <summary>A series of a stacked bar and line chart with no second value axis, made in the editor's session,
        /// stays a bar series with its bar segments when it is shown as a line while the value axis is a 100% axis (a
        /// line has no place there).</summary>
        [Fact]
        public void ASeriesStaysABarWhereNoAxisTakesTheLine()
        {
            using (var editor = new Editor(session, ChartSubTypeEnum.stbCol2dStacked)) {
                var chart = new StackedBarLineChartPolicy();
                chart.Size = editor.Chart.Size;
                chart.InitializeChartData();
                var cells = new DataCell[Editor.Grid.GetLength(0), Editor.Grid.GetLength(1)];
                double value;
                for (int r = 0; r < cells.GetLength(0); r++)
                    for (int c = 0; c < cells.GetLength(1); c++)
                        cells[r, c] = new DataCell(r, c, string.Empty, double.TryParse(Editor.Grid[r, c], out value) ? (object)value : Editor.Grid[r, c]);
                chart.ChartDataArray.Data = cells;
                chart.UpdateChartObjects();
                ((ILinearYAxis)chart).YAxis.IsHundredPercent = true;
                chart.ConvertToLineSeries(1, false);
                Assert.IsType<StackedBarSeries>(chart.Series[1]);
                Assert.All(Segments(chart).Cast<ISegment>(), s => Assert.IsAssignableFrom<BarSegment>(s));
            }
        }

        /// <summary>Opens the editor on a new chart of the sub-type, checks it is a chart of the type the factory makes
        /// for that pick, gives it the grid, checks the chart's own parts, then that every row has a legend item, that
        /// the editor's picture of the chart is not blank and that the chart's picture shows its labels and its lines.</summary>
        void Build(ChartSubTypeEnum pick, Type type, Action<IChartPolicy> parts)
        {
            using (var editor = new Editor(session, pick))
                Check(editor, pick, type, parts);
        }

        static void Check(Editor editor, ChartSubTypeEnum pick, Type type, Action<IChartPolicy> parts)
        {
            Assert.Equal(pick, editor.Picked);
            Assert.IsType(type, editor.Chart);
            editor.Data(Editor.Grid);
            IChartPolicy chart = editor.Chart;
            parts(chart);
            Assert.Equal(Rows, ((BarBubbleScatterChartPolicy)chart).Legend.GetLegendItems().Count);
            Assert.True(Colours(editor) > 1, "the editor shows a blank picture of the chart");
            using (Bitmap picture = Picture(chart))
                ShowsLabelsAndLines(picture, chart, pick.ToString());
            Assert.True(editor.Shown.Count == 0, "dialogs shown: " + string.Join(" | ", editor.Shown));
        }

        static ICollection Series(IChartPolicy chart) { return Field<SortedList>(chart, "series").Values; }

        static ICollection Segments(IChartPolicy chart) { return Field<SortedList>(chart, "segments").Values; }

        static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType) {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>The chart's picture as the add-in draws a PNG picture of it (MetafileData: in display units, the
        /// chart's points turned into pixels).</summary>
        internal static Bitmap Picture(IChartPolicyBase chart)
        {
            var picture = new Bitmap((int)Conv.HiMetricsToPixel(chart.Size.Width), (int)Conv.HiMetricsToPixel(chart.Size.Height));
            using (Graphics g = Graphics.FromImage(picture)) {
                g.PageUnit = GraphicsUnit.Display;
                chart.Draw(g, false);
            }
            return picture;
        }

        /// <summary>Checks that the picture shows the chart's data and axis labels (of each kind on it, one at least) and
        /// its line series (in their colour along their paths).</summary>
        internal static void ShowsLabelsAndLines(Bitmap picture, IChartPolicy chart, string what)
        {
            ILookup<LabelTypeEnum, bool> labels = LabelsDrawn(picture, chart);
            Assert.NotEmpty(labels);
            Assert.All(labels, kind => Assert.True(kind.Contains(true), what + ": " + kind.Key + " labels are not drawn"));
            foreach (LineSeries line in Series(chart).OfType<LineSeries>())
                Assert.True(OnPath(picture, line) > 0.9, what + ": " + line.Name + "'s line is not drawn");
        }

        /// <summary>The labels of a chart's data and axes: segment, category, series and tick mark labels.</summary>
        static readonly LabelTypeEnum[] DataLabels = {
            LabelTypeEnum.Segment_Label, LabelTypeEnum.Bar_Label, LabelTypeEnum.Series_Label,
            LabelTypeEnum.X_Axis_Tick_Mark_Label, LabelTypeEnum.Y_Axis_Tick_Mark_Label, LabelTypeEnum.Y2_Axis_Tick_Mark_Label,
        };

        /// <summary>Whether the picture has the text of each of the chart's shown data and axis labels that could be seen
        /// there (on the picture, not on ground of its own colour), by label type: a label is drawn where its box (its
        /// place in pixels, its size as measured) differs from the chart drawn again with its labels hidden.</summary>
        static ILookup<LabelTypeEnum, bool> LabelsDrawn(Bitmap picture, IChartPolicy chart)
        {
            chart.LabelManager.RefreshAllLabelsCollection();
            var labels = ((ChartPolicy)chart).GetChartLabels().Where(l => DataLabels.Contains(l.LabelType) && l.Visible && l.IsPlaced && !string.IsNullOrEmpty(l.Text)).ToDictionary(l => l, l => {
                PointF at = Conv.HimetricsToPixel(l.LabelRect.Location);
                return Rectangle.Intersect(new Rectangle((int)at.X, (int)at.Y, (int)l.LabelRect.Width + 1, (int)l.LabelRect.Height + 1), new Rectangle(Point.Empty, picture.Size));
            }).Where(l => !l.Value.IsEmpty).ToDictionary(l => l.Key, l => l.Value);
            foreach (IWizLabel label in labels.Keys) label.Visible = false;
            try {
                using (Bitmap hidden = Picture(chart)) {
                    Func<Rectangle, Func<int, int, bool>, bool> any = (box, test) => Enumerable.Range(box.X, box.Width).Any(x => Enumerable.Range(box.Y, box.Height).Any(y => test(x, y)));
                    return labels.Where(l => any(l.Value, (x, y) => hidden.GetPixel(x, y).ToArgb() != l.Key.Color.Color.ToArgb()))
                        .ToLookup(l => l.Key.LabelType, l => any(l.Value, (x, y) => picture.GetPixel(x, y) != hidden.GetPixel(x, y)));
                }
            } finally {
                foreach (IWizLabel label in labels.Keys) label.Visible = true;
                chart.RecalculateChart();
            }
        }

        /// <summary>The share of the places along a line series' path (ten from each of its points to the next) where the
        /// picture has the series' colour within a pixel.</summary>
        static double OnPath(Bitmap picture, LineSeries line)
        {
            Color colour = line.SeriesStyle.Color.Color;
            PointF[] points = line.Points.Select(p => Conv.HimetricsToPixel(p)).ToArray();
            var places = Enumerable.Range(0, Math.Max(0, points.Length - 1)).SelectMany(i => Enumerable.Range(0, 10).Select(k =>
                new PointF(points[i].X + (points[i + 1].X - points[i].X) * k / 10, points[i].Y + (points[i + 1].Y - points[i].Y) * k / 10))).ToList();
            Func<int, int, bool> coloured = (x, y) => {
                if (x < 0 || y < 0 || x >= picture.Width || y >= picture.Height) return false;
                Color c = picture.GetPixel(x, y);
                return c.A > 0 && Near(c, colour);
            };
            return places.Count(p => Enumerable.Range(-1, 3).Any(dx => Enumerable.Range(-1, 3).Any(dy => coloured((int)p.X + dx, (int)p.Y + dy)))) / (double)Math.Max(1, places.Count);
        }

        /// <summary>Whether a pixel's colour is the given one, as drawn with smoothing (within 96 of it over R, G and B).</summary>
        internal static bool Near(Color c, Color colour)
        {
            return Math.Abs(c.R - colour.R) + Math.Abs(c.G - colour.G) + Math.Abs(c.B - colour.B) < 96;
        }

        /// <summary>The number of colours in the editor's chart display as drawn (every other pixel).</summary>
        static int Colours(Editor editor)
        {
            var display = editor.Form.ChartDisplay;
            using (var bmp = new Bitmap(display.Width, display.Height)) {
                display.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                var colours = new HashSet<int>();
                for (int x = 0; x < bmp.Width; x += 2)
                    for (int y = 0; y < bmp.Height; y += 2)
                        colours.Add(bmp.GetPixel(x, y).ToArgb());
                return colours.Count;
            }
        }
    }
}
