namespace DevExpress.XtraScheduler
{
	/// <summary>
	/// The date-range calendar of the Gantt calendar control.
	/// </summary>
	public class DateNavigatorEx : DateNavigator
	{
	}
}
