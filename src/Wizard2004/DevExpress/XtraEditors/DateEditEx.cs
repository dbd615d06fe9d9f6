namespace DevExpress.XtraEditors
{
	/// <summary>
	/// The date editor of the Gantt task panes.
	/// </summary>
	public class DateEditEx : DateEdit
	{
	}
}
