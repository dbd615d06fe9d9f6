namespace Wizard2004.ml_resources
{
    public partial class LineStyleOptions
    {
        /// <summary>
        /// The resource base name and the keys of the entries ("control.Property").
        /// </summary>
        internal static class ResourceManagerStrings
        {
            internal const string Wizard2004_ml_resources_LineStyleOptions = "Wizard2004.ml_resources.LineStyleOptions";
            internal const string checkBoxAuto_AutoSize = "checkBoxAuto.AutoSize";
            internal const string checkBoxAuto_Dock = "checkBoxAuto.Dock";
            internal const string checkBoxAuto_Location = "checkBoxAuto.Location";
            internal const string checkBoxAuto_Padding = "checkBoxAuto.Padding";
            internal const string checkBoxAuto_Size = "checkBoxAuto.Size";
            internal const string checkBoxAuto_TabIndex = "checkBoxAuto.TabIndex";
            internal const string checkBoxAuto_Text = "checkBoxAuto.Text";
            internal const string labelStyle_Location = "labelStyle.Location";
            internal const string labelStyle_Size = "labelStyle.Size";
            internal const string labelStyle_TabIndex = "labelStyle.TabIndex";
            internal const string labelStyle_Text = "labelStyle.Text";
            internal const string labelStyle_TextAlign = "labelStyle.TextAlign";
            internal const string labelWeight_Location = "labelWeight.Location";
            internal const string labelWeight_Size = "labelWeight.Size";
            internal const string labelWeight_TabIndex = "labelWeight.TabIndex";
            internal const string labelWeight_Text = "labelWeight.Text";
            internal const string labelWeight_TextAlign = "labelWeight.TextAlign";
            internal const string lineStyleComboBox_Location = "lineStyleComboBox.Location";
            internal const string lineStyleComboBox_Size = "lineStyleComboBox.Size";
            internal const string lineStyleComboBox_TabIndex = "lineStyleComboBox.TabIndex";
            internal const string numericUpDownWeight_Location = "numericUpDownWeight.Location";
            internal const string numericUpDownWeight_Size = "numericUpDownWeight.Size";
            internal const string numericUpDownWeight_TabIndex = "numericUpDownWeight.TabIndex";
        }
    }
}
