// Stand-in for MS Graph, the chart program PowerPoint embeds as an OLE object ("MSGraph.Chart.8"): an in-memory chart over its data sheet (category names in the first row, one series a row below, its name first), its series, axes and legend as Graph's automation objects give them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using Microsoft.Office.Interop.Graph;

namespace OfficeStandIn.Graph {
    /// <summary>The Graph program behind one embedded chart: its data sheet.</summary>
    public class GraphApplication : Application {
        readonly GraphDataSheet dataSheet = new GraphDataSheet();
        public GraphDataSheet DataSheet { get { return dataSheet; } }
    }

    /// <summary>The data sheet's cells, by row and column from 1 (row 1 and column 1 hold the names).</summary>
    public class GraphDataSheet : DataSheet {
        internal readonly Dictionary<KeyValuePair<int, int>, object> values = new Dictionary<KeyValuePair<int, int>, object>();
        internal const int Rows = 3999, Columns = 4000;
        public Range Cells { get { return new GraphRange(this, 1, 1, Rows, Columns); } }
        internal object Get(int row, int column) { object v; return values.TryGetValue(new KeyValuePair<int, int>(row, column), out v) ? v : null; }
        internal void Set(int row, int column, object value) {
            var key = new KeyValuePair<int, int>(row, column);
            if (value == null || value is string && (string)value == "") values.Remove(key); else values[key] = value;
            Revision.Touch();
        }
        /// <summary>The last row and column that hold a value.</summary>
        internal int LastRow { get { return values.Keys.Select(k => k.Key).DefaultIfEmpty(0).Max(); } }
        internal int LastColumn { get { return values.Keys.Select(k => k.Value).DefaultIfEmpty(0).Max(); } }
    }

    /// <summary>A block of data sheet cells; indexing it (row, column from 1 within the block) gives one cell.</summary>
    public class GraphRange : Range {
        readonly GraphDataSheet sheet;
        readonly int row, column, lastRow, lastColumn;
        internal GraphRange(GraphDataSheet sheet, int row, int column, int lastRow, int lastColumn) {
            this.sheet = sheet; this.row = row; this.column = column; this.lastRow = lastRow; this.lastColumn = lastColumn;
        }
        public object this[object RowIndex, object ColumnIndex] {
            get { return Cell(RowIndex, ColumnIndex); }
            set { Cell(RowIndex, ColumnIndex).Value = value; }
        }
        GraphRange Cell(object rowIndex, object columnIndex) {
            int r = row + Convert.ToInt32(rowIndex, CultureInfo.InvariantCulture) - 1, c = column + Convert.ToInt32(columnIndex, CultureInfo.InvariantCulture) - 1;
            if (r < 1 || c < 1 || r > GraphDataSheet.Rows || c > GraphDataSheet.Columns) throw new COMException("Unable to get the _Default property of the Range class");
            return new GraphRange(sheet, r, c, r, c);
        }
        /// <summary>One cell's value; a block's values as an array [rows, columns]. Setting a block sets each of its cells.</summary>
        public object Value {
            get {
                if (row == lastRow && column == lastColumn) return sheet.Get(row, column);
                var a = new object[lastRow - row + 1, lastColumn - column + 1];
                for (int r = row; r <= lastRow; r++) for (int c = column; c <= lastColumn; c++) a[r - row, c - column] = sheet.Get(r, c);
                return a;
            }
            set { for (int r = row; r <= lastRow; r++) for (int c = column; c <= lastColumn; c++) sheet.Set(r, c, value); }
        }
        /// <summary>The block's cells, row by row.</summary>
        public IEnumerator GetEnumerator() {
            for (int r = row; r <= lastRow; r++) for (int c = column; c <= lastColumn; c++) yield return new GraphRange(sheet, r, c, r, c);
        }
    }

    /// <summary>
    /// The embedded chart, plotted by rows: each data sheet row below the first is a series, each column after the first a
    /// category. A series takes the chart's type until it is given its own; it is on the primary axes until moved.
    /// </summary>
    public class GraphChart : Chart {
        internal const int xlColumnClustered = 51, xlPie = 5, xlXYScatter = -4169, xlBubble = 15;
        internal readonly GraphApplication app = new GraphApplication();
        internal int chartType = xlColumnClustered;
        internal readonly Dictionary<int, int> seriesTypes = new Dictionary<int, int>();
        internal readonly Dictionary<int, XlAxisGroup> seriesGroups = new Dictionary<int, XlAxisGroup>();
        readonly Dictionary<KeyValuePair<XlAxisType, XlAxisGroup>, GraphAxis> axes = new Dictionary<KeyValuePair<XlAxisType, XlAxisGroup>, GraphAxis>();
        readonly HashSet<KeyValuePair<XlAxisType, XlAxisGroup>> hidden = new HashSet<KeyValuePair<XlAxisType, XlAxisGroup>>();
        bool hasLegend = true;

        /// <summary>A new chart as Graph starts one: a clustered column chart of its sample data sheet, three series by four quarters.</summary>
        public static GraphChart New() {
            var chart = new GraphChart();
            object[,] sample = {
                { null, "1st Qtr", "2nd Qtr", "3rd Qtr", "4th Qtr" },
                { "East", 20.4, 27.4, 90.0, 20.4 },
                { "West", 30.6, 38.6, 34.6, 31.6 },
                { "North", 45.9, 46.9, 45.0, 43.9 } };
            for (int r = 0; r < sample.GetLength(0); r++) for (int c = 0; c < sample.GetLength(1); c++) chart.app.DataSheet.Set(r + 1, c + 1, sample[r, c]);
            return chart;
        }

        public Application Application { get { return app; } }
        public bool HasLegend { get { return hasLegend; } set { hasLegend = value; Revision.Touch(); } }
        /// <summary>Setting the chart's type gives every series that type.</summary>
        public XlChartType ChartType { get { return (XlChartType)chartType; } set { chartType = (int)value; seriesTypes.Clear(); Revision.Touch(); } }
        internal bool HasAxes { get { return chartType != xlPie; } }
        internal int SeriesCount { get { return Math.Max(0, app.DataSheet.LastRow - 1); } }
        internal int PointCount { get { return Math.Max(0, app.DataSheet.LastColumn - 1); } }

        /// <summary>The series collection, or the series of that number.</summary>
        public object SeriesCollection(object Index) {
            var all = new GraphSeriesCollection(this);
            return Given(Index) ? all.Item(Convert.ToInt32(Index, CultureInfo.InvariantCulture)) : (object)all;
        }
        /// <summary>An axis of the chart: a pie has none, the secondary axes are there while a series is on them.</summary>
        public object Axes(object Type, object AxisGroup) {
            var type = (XlAxisType)Convert.ToInt32(Type, CultureInfo.InvariantCulture);
            var group = Given(AxisGroup) ? (XlAxisGroup)Convert.ToInt32(AxisGroup, CultureInfo.InvariantCulture) : XlAxisGroup.xlPrimary;
            if (!HasAxis(type, group)) throw new COMException("Unable to get the Axes property of the Chart class");
            var key = new KeyValuePair<XlAxisType, XlAxisGroup>(type, group);
            GraphAxis axis;
            if (!axes.TryGetValue(key, out axis)) axes[key] = axis = new GraphAxis(this, type, group);
            return axis;
        }
        /// <summary>HasAxis(type, group): whether the chart shows that axis; set to show or hide it.</summary>
        public object this[object Index1, object Index2] {
            get { return HasAxis((XlAxisType)Convert.ToInt32(Index1, CultureInfo.InvariantCulture), Given(Index2) ? (XlAxisGroup)Convert.ToInt32(Index2, CultureInfo.InvariantCulture) : XlAxisGroup.xlPrimary); }
            set {
                var key = new KeyValuePair<XlAxisType, XlAxisGroup>((XlAxisType)Convert.ToInt32(Index1, CultureInfo.InvariantCulture), Given(Index2) ? (XlAxisGroup)Convert.ToInt32(Index2, CultureInfo.InvariantCulture) : XlAxisGroup.xlPrimary);
                if (Convert.ToBoolean(value, CultureInfo.InvariantCulture)) hidden.Remove(key); else hidden.Add(key);
                Revision.Touch();
            }
        }
        bool HasAxis(XlAxisType type, XlAxisGroup group) {
            if (!HasAxes || type == XlAxisType.xlSeriesAxis || hidden.Contains(new KeyValuePair<XlAxisType, XlAxisGroup>(type, group))) return false;
            return group == XlAxisGroup.xlPrimary || Enumerable.Range(1, SeriesCount).Any(i => GroupOf(i) == group);
        }
        internal XlAxisGroup GroupOf(int series) { XlAxisGroup g; return seriesGroups.TryGetValue(series, out g) ? g : XlAxisGroup.xlPrimary; }
        internal int TypeOf(int series) { int t; return seriesTypes.TryGetValue(series, out t) ? t : chartType; }
        /// <summary>The numbers of the series on that axis group.</summary>
        internal IEnumerable<double> Values(XlAxisGroup group) {
            GraphDataSheet sheet = app.DataSheet;
            for (int s = 1; s <= SeriesCount; s++)
                if (GroupOf(s) == group)
                    for (int p = 1; p <= PointCount; p++) { object v = sheet.Get(s + 1, p + 1); if (v is double || v is int) yield return Convert.ToDouble(v, CultureInfo.InvariantCulture); }
        }
        internal static bool Given(object o) { return o != null && !(o is System.Reflection.Missing); }

        /// <summary>The chart in a presentation listing: type, legend, the series' own types and axis groups, and the data sheet's cells.</summary>
        internal void WriteTo(XmlWriter w) {
            w.WriteAttributeString("chartType", chartType.ToString(CultureInfo.InvariantCulture));
            w.WriteAttributeString("hasLegend", hasLegend ? "true" : "false");
            foreach (var kv in seriesTypes) { w.WriteStartElement("seriesType"); w.WriteAttributeString("series", kv.Key.ToString(CultureInfo.InvariantCulture)); w.WriteAttributeString("type", kv.Value.ToString(CultureInfo.InvariantCulture)); w.WriteEndElement(); }
            foreach (var kv in seriesGroups) { w.WriteStartElement("seriesAxis"); w.WriteAttributeString("series", kv.Key.ToString(CultureInfo.InvariantCulture)); w.WriteAttributeString("group", ((int)kv.Value).ToString(CultureInfo.InvariantCulture)); w.WriteEndElement(); }
            foreach (var kv in app.DataSheet.values.OrderBy(x => x.Key.Key).ThenBy(x => x.Key.Value)) {
                w.WriteStartElement("cell");
                w.WriteAttributeString("row", kv.Key.Key.ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("column", kv.Key.Value.ToString(CultureInfo.InvariantCulture));
                if (kv.Value is double) w.WriteAttributeString("number", ((double)kv.Value).ToString("R", CultureInfo.InvariantCulture));
                else w.WriteString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
                w.WriteEndElement();
            }
        }
        internal static GraphChart ReadFrom(XmlElement e) {
            var chart = new GraphChart();
            chart.chartType = int.Parse(e.GetAttribute("chartType"), CultureInfo.InvariantCulture);
            chart.hasLegend = e.GetAttribute("hasLegend") != "false";
            foreach (XmlElement t in e.SelectNodes("seriesType")) chart.seriesTypes[int.Parse(t.GetAttribute("series"), CultureInfo.InvariantCulture)] = int.Parse(t.GetAttribute("type"), CultureInfo.InvariantCulture);
            foreach (XmlElement g in e.SelectNodes("seriesAxis")) chart.seriesGroups[int.Parse(g.GetAttribute("series"), CultureInfo.InvariantCulture)] = (XlAxisGroup)int.Parse(g.GetAttribute("group"), CultureInfo.InvariantCulture);
            foreach (XmlElement c in e.SelectNodes("cell")) {
                int r = int.Parse(c.GetAttribute("row"), CultureInfo.InvariantCulture), col = int.Parse(c.GetAttribute("column"), CultureInfo.InvariantCulture);
                chart.app.DataSheet.Set(r, col, c.HasAttribute("number") ? (object)double.Parse(c.GetAttribute("number"), CultureInfo.InvariantCulture) : c.InnerText);
            }
            return chart;
        }
    }

    public class GraphSeriesCollection : SeriesCollection {
        readonly GraphChart chart;
        internal GraphSeriesCollection(GraphChart chart) { this.chart = chart; }
        public int Count { get { return chart.SeriesCount; } }
        internal GraphSeries Item(int index) {
            if (index < 1 || index > Count) throw new COMException("Unable to get the SeriesCollection property of the Chart class");
            return new GraphSeries(chart, index);
        }
        public IEnumerator GetEnumerator() { for (int i = 1; i <= Count; i++) yield return new GraphSeries(chart, i); }
    }

    /// <summary>A series: a row of the data sheet.</summary>
    public class GraphSeries : Series {
        readonly GraphChart chart;
        readonly int index;
        internal GraphSeries(GraphChart chart, int index) { this.chart = chart; this.index = index; }
        public XlChartType ChartType { get { return (XlChartType)chart.TypeOf(index); } set { chart.seriesTypes[index] = (int)value; Revision.Touch(); } }
        public XlAxisGroup AxisGroup { get { return chart.GroupOf(index); } set { chart.seriesGroups[index] = value; Revision.Touch(); } }
        /// <summary>The series' points, one a category.</summary>
        public object Points(object Index) {
            if (GraphChart.Given(Index)) throw new COMException("The stand-in has no single points");
            return new GraphPoints(chart.PointCount);
        }
    }

    public class GraphPoints : Points {
        readonly int count;
        internal GraphPoints(int count) { this.count = count; }
        public int Count { get { return count; } }
        public IEnumerator GetEnumerator() { throw new COMException("The stand-in has no single points"); }
    }

    /// <summary>
    /// An axis. A value axis scales itself to its series' numbers until a bound is set: from 0 (or the least number below 0)
    /// to the greatest number plus a twentieth of the span, in steps of 1, 2 or 5 times a power of ten, ten steps at most.
    /// </summary>
    public class GraphAxis : Axis {
        readonly GraphChart chart;
        readonly XlAxisType type;
        readonly XlAxisGroup group;
        double? max, min, unit;
        bool hasTitle;
        readonly GraphAxisTitle title = new GraphAxisTitle();
        readonly GraphBorder border = new GraphBorder();
        internal GraphAxis(GraphChart chart, XlAxisType type, XlAxisGroup group) { this.chart = chart; this.type = type; this.group = group; }

        bool ValueAxis { get { return type == XlAxisType.xlValue || chart.chartType == GraphChart.xlXYScatter || chart.chartType == GraphChart.xlBubble; } }
        void Scale(out double low, out double high, out double step) {
            if (!ValueAxis) throw new COMException("Unable to get the scale of a category axis");
            List<double> v = chart.Values(group).ToList();
            double least = Math.Min(0, v.DefaultIfEmpty(0).Min()), most = Math.Max(0, v.DefaultIfEmpty(0).Max());
            double top = most + (most - least) / 20;
            step = unit ?? NiceStep(((max ?? top) - (min ?? least)) / 10);
            low = min ?? Math.Floor(least / step) * step;
            high = max ?? Math.Max(low + step, Math.Ceiling(top / step) * step);
        }
        static double NiceStep(double raw) {
            if (raw <= 0) return 1;
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            foreach (double f in new[] { 1.0, 2.0, 5.0, 10.0 }) if (f * power >= raw) return f * power;
            return 10 * power;
        }
        public double MaximumScale { get { double l, h, s; Scale(out l, out h, out s); return h; } set { max = value; Revision.Touch(); } }
        public double MinimumScale { get { double l, h, s; Scale(out l, out h, out s); return l; } set { min = value; Revision.Touch(); } }
        public double MajorUnit { get { double l, h, s; Scale(out l, out h, out s); return s; } set { unit = value; Revision.Touch(); } }
        public bool MaximumScaleIsAuto { get { return max == null; } set { if (value) max = null; else max = MaximumScale; } }
        public bool MinimumScaleIsAuto { get { return min == null; } set { if (value) min = null; else min = MinimumScale; } }
        public XlScaleType ScaleType { get; set; } = XlScaleType.xlScaleLinear;
        public XlTickMark MajorTickMark { get; set; } = XlTickMark.xlTickMarkOutside;
        public XlTickLabelPosition TickLabelPosition { get; set; } = XlTickLabelPosition.xlTickLabelPositionNextToAxis;
        public bool HasTitle { get { return hasTitle; } set { hasTitle = value; Revision.Touch(); } }
        public AxisTitle AxisTitle { get { if (!hasTitle) throw new COMException("Unable to get the AxisTitle property of the Axis class"); return title; } }
        public Border Border { get { return border; } }
    }

    public class GraphAxisTitle : AxisTitle {
        public string Text { get; set; } = "";
    }

    /// <summary>A line's style (xlContinuous, or xlNone -4142 for no line).</summary>
    public class GraphBorder : Border {
        public dynamic LineStyle { get; set; } = 1;
    }
}
