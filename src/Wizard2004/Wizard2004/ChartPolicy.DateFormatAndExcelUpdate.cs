namespace Wizard2004
{
    public abstract partial class ChartPolicy
    {
        /// <summary>
        /// The date format the chart file names for the chart's dates.
        /// </summary>
        public string DateFormat { get; set; }

        /// <summary>
        /// Whether the linked Excel data is updated when the chart is opened.
        /// </summary>
        public bool ExcelDataSourceUpdateOnOpen { get; set; }
    }
}
