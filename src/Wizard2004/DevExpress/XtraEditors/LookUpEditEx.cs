namespace DevExpress.XtraEditors
{
	/// <summary>
	/// The look-up editor of the Gantt task panes.
	/// </summary>
	public class LookUpEditEx : LookUpEdit
	{
	}
}
