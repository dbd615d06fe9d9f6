namespace DevExpress.XtraEditors.Repository
{
	/// <summary>
	/// The in-place combo box of the Gantt grids.
	/// </summary>
	public class RepositoryItemComboBoxEx : RepositoryItemComboBox
	{
	}
}
