namespace Wizard2004
{
    public partial class ScatterChartPolicy
    {
        /// <summary>
        /// Whether linked Excel data adds an end point label to each series drawn as a line.
        /// </summary>
        public bool AddEndPointPerSeries { get; set; }
    }
}
