namespace DevExpress.XtraEditors
{
	/// <summary>
	/// The line-width spin editor: a SpinEditEx.
	/// </summary>
	public class LineWidthEdit : SpinEditEx
	{
	}
}
