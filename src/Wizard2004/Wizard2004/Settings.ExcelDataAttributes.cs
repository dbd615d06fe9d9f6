namespace Wizard2004
{
    public partial class Settings
    {
        /// <summary>
        /// The chart XML's attribute for the Excel data link's state, and its values.
        /// </summary>
        public const string AttrConst_ExcelData = "ExcelData";
        public const string AttrConst_AutoUpdate = "AutoUpdate";
        public const string AttrConst_DataOverwritten = "DataOverwritten";
        public const string AttrConst_AddLabelIfLineChart = "AddLabelIfLineChart";
    }
}
