namespace DevExpress.XtraEditors.Repository
{
	/// <summary>
	/// The in-place spin editor matching SpinEditEx.
	/// </summary>
	public class RepositoryItemSpinEditEx : RepositoryItemSpinEdit
	{
	}
}
