using DevExpress.XtraEditors;

namespace Wizard2004.TaskPane.Chart
{
	/// <summary>
	/// The date editor of the Gantt options: a DateEdit whose DateTime is the chosen date.
	/// </summary>
	public class DevExV2DateControl : DateEdit
	{
	}
}
