namespace DevExpress.XtraEditors
{
	/// <summary>
	/// The image combo box of the task panes; base of LineStylesComboBox.
	/// </summary>
	public class ImageComboBoxEditEx : ImageComboBoxEdit
	{
	}
}
