using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Resources;

namespace Wizard2004
{
    public partial class Settings
    {
        /// <summary>
        /// True when the program runs inside PowerPoint.
        /// </summary>
        public bool PPTVersion
        {
            get { return Process.GetCurrentProcess().ProcessName.ToUpper().IndexOf("POWERPNT") >= 0; }
        }

        /// <summary>
        /// Folder the Gantt chart's style (theme) paths start from.
        /// </summary>
        public string GanttShellStyle
        {
            get { return InstallationPath; }
        }

        /// <summary>
        /// Whether a garbage collection is forced after the Office objects are released.
        /// </summary>
        public bool UseGarbageCollector { get; set; }

        /// <summary>
        /// The program's own resources.
        /// </summary>
        public static ResourceManager DefaultResourceManager()
        {
            return Properties.Resources.ResourceManager;
        }

        /// <summary>
        /// The assembly that holds the program's resources.
        /// </summary>
        public static Assembly MGResourceAssembly
        {
            get { return typeof(Settings).Assembly; }
        }

        /// <summary>
        /// The family of a chart type: charts of one family convert into each other and share
        /// their fit test parameters.
        /// </summary>
        public static string GetChartGroup(GeneralizedType chartType)
        {
            switch (chartType)
            {
                case GeneralizedType.Marimekko:
                case GeneralizedType.BarPriravio:
                case GeneralizedType.ObpMekko:
                case GeneralizedType.Stacked100:
                case GeneralizedType.ClusterBar:
                case GeneralizedType.Waterfall:
                case GeneralizedType.BarLine:
                case GeneralizedType.TwoYClusterBarLine:
                case GeneralizedType.ClusterBarLine:
                case GeneralizedType.Bar:
                case GeneralizedType.BarSimple:
                case GeneralizedType.HorizontalBarChart:
                    return "Bar";
                case GeneralizedType.Area:
                case GeneralizedType.HundredPctArea:
                    return "Area";
                case GeneralizedType.XYBubble:
                case GeneralizedType.GrowthGrowth:
                case GeneralizedType.GrowthShare:
                case GeneralizedType.RosRoavsRmsBubble:
                case GeneralizedType.Scatter:
                case GeneralizedType.BubbleScatter:
                    return "Bubble";
                case GeneralizedType.Gantt:
                case GeneralizedType.RelativeGantt:
                case GeneralizedType.PeriodGantt:
                    return "Gantt";
                default:
                    return chartType.ToString();
            }
        }

        /// <summary>
        /// Colour and pattern of each of the given number of shapes (bars, areas, bubbles), key 0
        /// to seriesCount - 1. The colours are taken in turn; without a pattern algorithm every
        /// shape has the first pattern, otherwise the next pattern starts each time the colours
        /// run out. Without shading every shape has the no-shading colour, as every data set's
        /// marker has the data sets' one (SetDataSetMarkerOrder).
        /// </summary>
        public SortedList SetShapeDrawOrder(ChartAppearance appearance, int seriesCount, FormatChartStyleEnum chartStyle, PatternAlgorithmEnum patternAlgorithm)
        {
            SortedList sortedList = new SortedList();
            RegistryDrawOrderEnum key = chartStyle == FormatChartStyleEnum.BlackAndWhite || chartStyle == FormatChartStyleEnum.NoShading
                ? RegistryDrawOrderEnum.ShapeBW : RegistryDrawOrderEnum.ShapeColor;
            ShapesRegistryDrawOrder shapesDrawOrder = (ShapesRegistryDrawOrder)appearance.ShapesRegistryDrawOrders[key];
            IList colors = shapesDrawOrder.Colors.GetValueList();
            IList patterns = shapesDrawOrder.Patterns.GetValueList();
            for (int i = 0; i < seriesCount; i++)
            {
                DrawOrder order = new DrawOrder();
                order.Color = chartStyle == FormatChartStyleEnum.NoShading ? WizColor.NoShadingColor : (WizColor)colors[i % colors.Count];
                order.Pattern = (PatternStyle)patterns[patternAlgorithm == PatternAlgorithmEnum.NoPattern ? 0 : (i / colors.Count) % patterns.Count];
                sortedList.Add(i, order);
            }
            return sortedList;
        }

        /// <summary>
        /// Colour, line and marker of each of the given number of line series, key 0 to
        /// seriesCount - 1. The colours are taken in turn; the next line style and marker start
        /// each time the colours run out. Every line has the chart's line width; without markers
        /// the lines have none. Without shading every line has the no-shading colour (the lines
        /// then differ by style and marker), as every shape has (SetShapeDrawOrder).
        /// </summary>
        private SortedList GetLineDrawOrders(int seriesCount, LinesRegistryDrawOrder drawOrder, bool useMarkers, ChartLineStyle chartLineStyle)
        {
            bool noShading = drawOrder == linesRegistryDrawOrders[RegistryDrawOrderEnum.LinesNoShading_StyleOff]
                || drawOrder == linesRegistryDrawOrders[RegistryDrawOrderEnum.LinesNoShading_StyleOn];
            SortedList sortedList = new SortedList();
            IList colors = drawOrder.Colors.GetValueList();
            IList lines = drawOrder.Lines.GetValueList();
            IList markers = drawOrder.Markers.GetValueList();
            for (int i = 0; i < seriesCount; i++)
            {
                int round = i / colors.Count;
                LineStyle lineStyle = new LineStyle
                {
                    Weight = chartLineStyle.Width,
                    DashStyle = lines.Count > 0 ? ((LineStyle)lines[round % lines.Count]).DashStyle : chartLineStyle.DashStyle
                };
                MarkerStyle marker = useMarkers && markers.Count > 0 ? (MarkerStyle)markers[round % markers.Count] : new MarkerStyle(MarkerStyleEnum.None);
                sortedList.Add(i, new LineDrawOrder(noShading ? WizColor.NoShadingColor : (WizColor)colors[i % colors.Count], lineStyle, marker));
            }
            return sortedList;
        }

        /// <summary>
        /// The shape draw order of the bubbles of a presentation's chart.
        /// </summary>
        public SortedList SetBubbleDrawOrder(Presentation presentation, int seriesCount, FormatChartStyleEnum chartStyle, PatternAlgorithmEnum patternAlgorithm)
        {
            return SetShapeDrawOrder(ChartAppearance, seriesCount, chartStyle, patternAlgorithm);
        }
    }
}
