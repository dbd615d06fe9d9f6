namespace Wizard2004
{
    /// <summary>
    /// Names of the growth-line menu items.
    /// </summary>
    public static class MenuIds
    {
        public const string GrowthLine_RemoveAll = "GrowthLine_RemoveAll";
        public const string ChartView_Change_CAGR_In_Line_Option = "ChartView_Change_CAGR_In_Line_Option";
        public const string ChartView_Calculate_Temporally = "ChartView_Calculate_Temporally";
        public const string GrowthLine_Show_Only_Title = "GrowthLine_Show_Only_Title";
        public const string GrowthLine_Show_Value_As_Percent = "GrowthLine_Show_Value_As_Percent";
        public const string GrowthLine_Show_Title_And_Value = "GrowthLine_Show_Title_And_Value";
        public const string GrowthLine_Show_Only_Value = "GrowthLine_Show_Only_Value";
        public const string GrowthLine_Show_Number = "GrowthLine_Show_Number";
        public const string GrowthLine_Show_Percentage = "GrowthLine_Show_Percentage";
        public const string GrowthLine_Show_Number_And_Percent_Popup = "GrowthLine_Show_Number_And_Percent_Popup";
        public const string GrowthLine_Show_Percent_Popup = "GrowthLine_Show_Percent_Popup";
        public const string GrowthLine_Show_Number_And_Value_Popup = "GrowthLine_Show_Number_And_Value_Popup";
        public const string GrowthLines_ShowNumberValue = "GrowthLines_ShowNumberValue";
    }
}
