using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Wizard2004;

namespace SampleCharts
{
    /// <summary>
    /// Writes the sample charts of the insert gallery (tabPriravio.xml, tags n.mm) as the add-ins read them from
    /// &lt;InstallationPath&gt;/SampleCharts: for each id a new chart of its type, filled with one small grid, as
    /// ChartXmlConverter.WriteChart (the Gantt: GanttChartXmlConverter.WriteChart) writes it ("id-label.xml"), its picture
    /// as the add-in draws a chart from its XML, in the settings' output format ("id-label.png"), and description.xml with
    /// each id's label.
    /// The ids and labels are the add-in's gallery pictures (Properties/Resources: _n_mm_Label, "_" read as a space and
    /// "pct" as "%"); a group's split button (n.0) inserts the group's first chart.
    /// Run by hand from the top of the tree (the chart is drawn with WinForms, so under Xvfb here):
    ///   dotnet build build/tools/SampleCharts -nologo -v:q
    ///   MONO_IOMAP=all xvfb-run -a mono build/tools/SampleCharts/bin/Debug/net48/SampleCharts.exe src/Wizard2004/SampleCharts
    /// </summary>
    static class Program
    {
        /// <summary>The chart each gallery picture names, as the factory makes it: the editor's type gallery's family for the
        /// names it shares (ChartFormBBS.GetChartTypeName), the factory's sub-type of that orientation or axis scale for the
        /// others. 7.02 (the old relative Gantt, chart type 34) is left out: the add-in refuses to open it.</summary>
        static readonly Dictionary<string, Func<IChartPolicyBase>> Types = new Dictionary<string, Func<IChartPolicyBase>> {
            { "1.01", () => ChartPolicyFactory.CreateNewChart(GeneralizedType.Marimekko) },
            { "1.02", () => ChartPolicyFactory.CreateNewChart(GeneralizedType.BarMekko) },
            { "2.01", () => ChartPolicyFactory.CreateNewChart(GeneralizedType.Stacked) },
            { "2.02", () => ChartPolicyFactory.CreateNewChart(GeneralizedType._100PctStacked) },
            { "2.03", () => ChartPolicyFactory.CreateNewChart(ChartSubTypeEnum.TwoYStackedBar) },
            { "2.04", () => ChartPolicyFactory.CreateNewChart(GeneralizedType.Cluster) },
            { "2.05", () => ChartPolicyFactory.CreateNewChart(ChartSubTypeEnum.BarClusteredColumn) },
            { "2.06", () => ChartPolicyFactory.CreateNewChart(ChartSubTypeEnum.TwoYClusteredColumn) },
            { "3.01", () => ChartPolicyFactory.CreateNewChart(GeneralizedType.Cascade) },
            { "3.02", () => ChartPolicyFactory.CreateNewChart(ChartSubTypeEnum.BarClusteredColumn) },
            { "4.01", () => ChartPolicyFactory.CreateNewChart(GeneralizedType.Area) },
            { "4.02", () => ChartPolicyFactory.CreateNewChart(GeneralizedType._100PctArea) },
            { "4.03", () => ChartPolicyFactory.CreateNewChart(GeneralizedType.Pie) },
            { "5.01", () => ChartPolicyFactory.CreateNewChart(GeneralizedType.Line) },
            { "5.02", () => ChartPolicyFactory.CreateNewChart(ChartSubTypeEnum.TwoYLine) },
            { "5.03", () => ChartPolicyFactory.CreateNewChart(ChartSubTypeEnum.TwoYBarLine) },
            { "5.04", () => ChartPolicyFactory.CreateNewChart(ChartSubTypeEnum.TwoYStackedColumn) },
            { "5.05", () => ChartPolicyFactory.CreateNewChart(ChartSubTypeEnum.TwoYOverlaidBarLine) },
            { "5.06", () => ChartPolicyFactory.CreateNewChart(GeneralizedType.TwoYClusterBarLine) },
            { "6.01", () => ChartPolicyFactory.CreateNewChart(GeneralizedType.XY_Linear_Bubble) },
            { "6.02", () => ChartPolicyFactory.CreateNewChart(ChartSubTypeEnum.XLogYLinearBubble) },
            { "6.03", () => ChartPolicyFactory.CreateNewChart(ChartSubTypeEnum.XLinearYLogBubble) },
            { "6.04", () => ChartPolicyFactory.CreateNewChart(ChartSubTypeEnum.XLogYLogBubble) },
            { "6.05", () => ChartPolicyFactory.CreateNewChart(GeneralizedType.Growth_Growth) },
            { "6.06", () => ChartPolicyFactory.CreateNewChart(GeneralizedType.Growth_Share) },
            { "6.07", () => ChartPolicyFactory.CreateNewChart(GeneralizedType.ROS_ROA_vs_RMS) },
            { "6.08", () => ChartPolicyFactory.CreateNewChart(GeneralizedType.XY_Linear_Scatter) },
            { "6.09", () => ChartPolicyFactory.CreateNewChart(ChartSubTypeEnum.XLogScatter) },
            { "6.10", () => ChartPolicyFactory.CreateNewChart(ChartSubTypeEnum.YLogScatter) },
            { "6.11", () => ChartPolicyFactory.CreateNewChart(ChartSubTypeEnum.XLogYLogScatter) },
            { "7.01", () => new NewGantt.AbsoluteGantChartPolicy_New(Settings.Current) },
        };

        /// <summary>The grid the sample charts hold (a new chart has none; the growth-share chart, below, has its own):
        /// three rows by three columns, as the engine's tests give a new chart (a bubble chart reads the columns as X, Y and
        /// size).</summary>
        static readonly object[,] Grid = {
            { null, "2021", "2022", "2023" },
            { "North", 10.0, 20.0, 30.0 },
            { "South", 5.0, 15.0, 25.0 },
            { "East", 8.0, 4.0, 12.0 },
        };

        /// <summary>The growth-share chart's grid: its axes are its own (relative share 0.1 to 10, growth 0 to 20 %), so its
        /// bubbles take values inside them, one on each side of the share and growth lines.</summary>
        static readonly object[,] GrowthShareGrid = {
            { null, "2021", "2022", "2023" },
            { "North", 4.0, 0.15, 30.0 },
            { "South", 0.5, 0.05, 25.0 },
            { "East", 2.0, 0.04, 12.0 },
        };

        static int Main(string[] args)
        {
            string target = Path.GetFullPath(args.Length > 0 ? args[0] : "src/Wizard2004/SampleCharts");
            string resx = Path.Combine("src", "WizardAddin", "WizardAddin", "Properties", "Resources.resx");
            var labels = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (XElement data in XDocument.Load(resx).Root.Elements("data")) {
                Match m = Regex.Match((string)data.Attribute("name"), "^_([1-9])_([0-9][0-9])_(.+)$");
                if (m.Success)
                    labels[m.Groups[1].Value + "." + m.Groups[2].Value] = Regex.Replace(m.Groups[3].Value, "pct", "%", RegexOptions.IgnoreCase).Replace('_', ' ');
            }
            // The settings tree beside the core, as the add-ins load it (MainAddIn: their own folder).
            Settings.LoadingLocation = AppDomain.CurrentDomain.BaseDirectory;
            SessionUI.InitializeSession();
            // The chart of a shape the size the insert gives a chart without a body placeholder (WizardRibbon.GRAPH_*).
            float width = Conv.ToHiMetrics(694.375f), height = Conv.ToHiMetrics(432f);
            // A new chart's session as InitChart starts one for a chart shape of a new presentation (white, light, letter).
            Session.InitNewChartInfoFromPPT("", "", "LETTER", 0xFFFFFF, "LIGHT", width, height, 1033, "SampleCharts*");
            if (!string.IsNullOrEmpty(Settings.Current.DefaultThemeFilePath))
                ChartFactory.ChartXmlConverter.LoadTheme(Settings.Current.DefaultThemeFilePath, null, true);
            ChartFactory.ChartXmlConverter.LoadThemeForTemplate(null);

            Directory.CreateDirectory(target);
            foreach (string old in Directory.GetFiles(target)) File.Delete(old);
            var description = new XElement("xml");
            // Every chart is written before any is drawn: reading a chart back (Draw) changes the session's presentation.
            var written = labels.Keys.Where(Types.ContainsKey).ToDictionary(id => id, id => Write(NewChart(Types[id], id == "6.06" ? GrowthShareGrid : Grid, width, height)));
            foreach (var id in written.Keys) {
                var ids = id.EndsWith(".01") ? new[] { id.Substring(0, id.Length - 2) + "0", id } : new[] { id };
                byte[] xml = written[id], picture = Draw(xml, width, height);
                foreach (string each in ids) {
                    string name = each + "-" + labels[id];
                    File.WriteAllBytes(Path.Combine(target, name + ".xml"), xml);
                    File.WriteAllBytes(Path.Combine(target, name + ".png"), picture);
                    description.Add(new XElement("item", new XAttribute("id", each), new XElement("Label", labels[id])));
                    Console.WriteLine(name);
                }
            }
            new XDocument(new XDeclaration("1.0", "utf-8", null), description).Save(Path.Combine(target, "description.xml"));
            return 0;
        }

        /// <summary>A new chart of the type at the shape's size, in the settings' output format, filled with the grid, as
        /// the editor fills one (the Gantt: its one new task, as GanttChartXmlConverter builds a chart for a slide).</summary>
        static IChartPolicyBase NewChart(Func<IChartPolicyBase> type, object[,] grid, float width, float height)
        {
            IChartPolicyBase chart = type();
            var gantt = chart as NewGantt.AbsoluteGantChartPolicy_New;
            if (gantt != null) {
                Session.GanttChartPolicy = gantt;
                gantt.OutputFormat = Settings.Current.DefaultOutputFormat;
                gantt.Size = Session.Presentation.CalculateChartSize(width, height);
                gantt.InitializeChartData();
                Session.Presentation.AdjustChartScaleFactor(gantt.Size.Height);
                gantt.RecalculateChart();
                gantt.SetMinimumAndMaximum();
                return gantt;
            }
            var policy = (ChartPolicy)chart;
            Session.ChartPolicy = policy;
            policy.OutputFormat = Settings.Current.DefaultOutputFormat;
            policy.Size = Session.Presentation.CalculateChartSize(width, height);
            policy.ChartStyle = Session.Presentation.GetChartStyle(policy.ChartStyle);
            policy.InitializeChartData();
            // The editor's data sheet reads one row past its cells (ChartSeriesEditor.GetActiveSheetUsedRange): a chart's grid
            // ends in an empty row, as the Transpose command (TransposeChartDataArrayPlusOneRow) takes it.
            var cells = new DataCell[grid.GetLength(0) + 1, grid.GetLength(1)];
            for (int r = 0; r < grid.GetLength(0); r++)
                for (int c = 0; c < grid.GetLength(1); c++) cells[r, c] = new DataCell(r, c, string.Empty, grid[r, c]);
            policy.ChartDataArray.Data = cells;
            policy.UpdateChartObjects();
            policy.RecalculateChart();
            return policy;
        }

        static byte[] Write(IChartPolicyBase chart)
        {
            var stream = new MemoryStream();
            bool written = chart is NewGantt.AbsoluteGantChartPolicy_New ? GanttChartXmlConverter.WriteChart(chart, stream) : ChartFactory.ChartXmlConverter.WriteChart(chart, stream);
            if (!written) throw new InvalidOperationException("the chart was not written: " + chart.GetType().Name);
            return stream.ToArray();
        }

        /// <summary>The chart's picture as the add-in draws a chart from its XML (ChartEditor.UpdateChart: InitChart reads it,
        /// SaveUpdate.UpdateChart draws it in the settings' output format).</summary>
        static byte[] Draw(byte[] xml, float width, float height)
        {
            var read = new InitChart(xml, height, width, "", "", 0xFFFFFF, "LIGHT", "LETTER", "16.0", 1033, "SampleCharts*", CultureInfo.CurrentUICulture);
            read.Start();
            IChartPolicyBase chart = read.result.Chart;
            long dataLength, pictureLength;
            byte[] data, picture;
            SaveChartAsXMLDelegate writer = chart is NewGantt.AbsoluteGantChartPolicy_New ? new SaveChartAsXMLDelegate(GanttChartXmlConverter.WriteChart) : ChartFactory.ChartXmlConverter.WriteChart;
            if (!SaveUpdate.UpdateChart(chart, out dataLength, out data, out pictureLength, out picture, writer))
                throw new InvalidOperationException("the chart was not drawn: " + chart.GetType().Name);
            return picture;
        }
    }
}
