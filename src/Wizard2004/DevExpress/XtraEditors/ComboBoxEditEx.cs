namespace DevExpress.XtraEditors
{
	/// <summary>
	/// The combo box of the task panes; base of LineStyleComboBox and MarkerStyleComboBox.
	/// </summary>
	public class ComboBoxEditEx : ComboBoxEdit
	{
	}
}
