namespace Wizard2004
{
	/// <summary>
	/// Names of the colour picker popup and its picker control.
	/// </summary>
	internal static class ColorPickerStrings
	{
		internal const string ColorPickerPopupForm_Name = "ColorPickerPopupForm";
		internal const string colorPicker1_Name = "colorPicker1";
	}
}
