namespace Wizard2004
{
	/// <summary>
	/// Marks chart policies and axis interfaces whose axes the format-axes dialog and task pane can format.
	/// </summary>
	public interface IFormatAxes
	{
	}
}
