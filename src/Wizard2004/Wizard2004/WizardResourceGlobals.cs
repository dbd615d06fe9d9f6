namespace Wizard2004
{
	/// <summary>
	/// Keys of the format-series texts in the wizard's string table.
	/// </summary>
	public static class WizardResourceGlobals
	{
		public const string Additional_Chart_Options_ = "Additional_Chart_Options_";
		public const string Axis_Hash_Style = "Axis_Hash_Style";
		public const string Borders = "Borders";
		public const string Bubble_chart = "Bubble_chart";
		public const string ColumnFormats = "ColumnFormats";
		public const string DataLabelPosition = "DataLabelPosition";
		public const string Data_Table_Data_Columns = "Data_Table_Data_Columns";
		public const string Data_Table_Data_Rows = "Data_Table_Data_Rows";
		public const string Data_Table_Hide_Show = "Data_Table_Hide_Show";
		public const string Data_Table_Symbols = "Data_Table_Symbols";
		public const string Define_the_bubble_size_range_a = "Define_the_bubble_size_range_a";
		public const string Display_Order = "Display_Order";
		public const string Extras = "Extras";
		public const string FormatSeriesCaption = "FormatSeriesCaption";
		public const string Light_and_saturation = "Light_and_saturation";
		public const string Lightness = "Lightness";
		public const string Linestyle_ = "Linestyle_";
		public const string Make_all_rectangles_the_same_size = "Make_all_rectangles_the_same_size";
		public const string Maximum = "Maximum";
		public const string MinPlusMax = "MinPlusMax";
		public const string Order_of_color_change = "Order_of_color_change";
		public const string Pattern_Options = "Pattern_Options";
		public const string Percent_Chart = "Percent_Chart";
		public const string Rows = "Rows";
		public const string Saturation = "Saturation";
		public const string SeriesAndAxesTab = "SeriesAndAxesTab";
		public const string SeriesLabels = "SeriesLabels";
		public const string SeriesOverlap = "SeriesOverlap";
		public const string This_new_element = "This_new_element";
		public const string This_new_element_ = "This_new_element_";
		public const string Tree_Map = "Tree_Map";
		public const string Try_to_fit_data_labels_in_shapes = "Try_to_fit_data_labels_in_shapes";
		public const string Variations = "Variations";
		public const string View_Point = "View_Point";
		public const string XValues = "XValues";
	}
}
