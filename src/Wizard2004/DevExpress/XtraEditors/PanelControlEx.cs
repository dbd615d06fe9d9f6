namespace DevExpress.XtraEditors
{
	/// <summary>
	/// The panel of the task panes.
	/// </summary>
	public class PanelControlEx : PanelControl
	{
	}
}
