namespace DevExpress.XtraEditors
{
	/// <summary>
	/// The scrollable area of the task panes.
	/// </summary>
	public class XtraScrollableControlEx : XtraScrollableControl
	{
	}
}
