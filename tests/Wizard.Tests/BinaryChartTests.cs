using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Wizard2004;
using Xunit;

namespace Wizard.Tests
{
    /// <summary>
    /// Charts kept in the binary form (binary saves when Settings.SaveBinary is on): ChartPolicy.SerializeChartData
    /// writes the version, the data grid, the session's presentation, currencies and units, then the chart;
    /// ChartPolicyFactory.LoadExistingChart reads them back in that order.
    /// </summary>
    [Collection("PowerPoint")]
    public class BinaryChartTests
    {
        public BinaryChartTests(PowerPointSession session) { }

        static readonly object[,] Data = {
            { null, "2020", "2021", "2022" },
            { "North", 100.0, 121.0, 5.0 },
            { "South", 110.0, 100.0, 10.0 },
            { "West", 1.0, 3.0, 2.0 },
        };

        /// <summary>Each series' name and its segments' values, by name.</summary>
        static string[] SeriesValues(IChartPolicy chart)
        {
            return ((BarBubbleScatterChartPolicy)chart).Series.Values.Cast<ISeries>().OrderBy(s => s.Name)
                .Select(s => s.Name + "=" + string.Join(",", s.SegmentList.Values.Cast<ISegment>().Select(g => g.Value))).ToArray();
        }

        // A chart of each family, made from a data grid as the legacy converter makes one (ChartPolicyWorkshop: the
        // factory's chart, its data, its objects) and serialized by SerializeChartData, is read back as LoadExistingChart reads
        // it (the saved chart binder, the session, the chart): the same kind of chart with its type, data, Excel source and
        // the presentation it was made in; its series are built again from the data it kept (UpdateChartObjects), with the
        // names and values of the series written. LoadExistingChart itself then refuses every chart: its chart-type check
        // accepts only the type catalogue's sub-types (ChartTypes.cs), which no chart policy's ChartType is. Bubble charts are
        // not read back (see the README).
        [Theory]
        [InlineData(GeneralizedType.BarPriravio)]
        [InlineData(GeneralizedType.Marimekko)]
        [InlineData(GeneralizedType.Area)]
        [InlineData(GeneralizedType.HundredPctArea)]
        [InlineData(GeneralizedType.Pie)]
        [InlineData(GeneralizedType.ClusterBar)]
        [InlineData(GeneralizedType.BarLine)]
        [InlineData(GeneralizedType.PctStackedBar)]
        [InlineData(GeneralizedType.Line)]
        [InlineData(GeneralizedType.TwoYClusterBarLine)]
        [InlineData(GeneralizedType.Scatter)]
        public void ChartKeptInTheBinaryFormIsReadBack(GeneralizedType family)
        {
            SessionUI.InitializeSession();
            Session.InitNewChartInfoFromPPT("Paris", "BOARD", "A4", 0xFFFFFF, "LIGHT", 10000, 7000, 1033, "binary.pptx");
            IChartPolicy chart = ChartPolicyFactory.CreateNewChart(family);
            chart.SetChartData(Data);
            chart.InitializeChartData();
            chart.UpdateChartObjects();
            chart.ExcelDataSourceName = "book.xlsx";
            var stream = new MemoryStream();
            chart.SerializeChartData(stream);

            Session.InitNewChartInfoFromPPT("", "", "LETTER", 0xFFFFFF, "LIGHT", 10000, 7000, 1033, "other.pptx");
            stream.Position = 0;
            var formatter = new BinaryFormatter { Binder = new ChartWizardSerializationBinder() };
            Assert.Equal(3, (int)formatter.Deserialize(stream));
            formatter.Deserialize(stream);
            Session.Deserialize(formatter, stream);
            IChartPolicy back = (IChartPolicy)formatter.Deserialize(stream);

            Assert.Equal(new[] { "Paris", "BOARD", "A4" }, new[] { Session.Presentation.Office, Session.Presentation.PresentationType, Session.Presentation.PaperSize });
            Assert.Equal(chart.GetType(), back.GetType());
            Assert.Equal(chart.ChartType, back.ChartType);
            Assert.Equal(chart.GetDataArray(), back.GetDataArray());
            Assert.Equal("book.xlsx", back.ExcelDataSourceName);
            back.UpdateChartObjects();
            Assert.Equal(new[] { "North", "South", "West" }, SeriesValues(back).Select(v => v.Split('=')[0]));
            Assert.Equal(SeriesValues(chart), SeriesValues(back));
        }
    }
}
