namespace Wizard2004
{
    public static class ChartConstants
    {
        /// <summary>
        /// The text a spreadsheet shows in a cell whose data is missing.
        /// </summary>
        public const string DataMissingText = "#N/A";
    }
}
