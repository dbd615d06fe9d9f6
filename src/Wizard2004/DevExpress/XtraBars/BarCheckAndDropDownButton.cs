namespace DevExpress.XtraBars
{
	/// <summary>
	/// A drop-down bar button that also acts as a check button: with ActAsCheck a click toggles Down.
	/// </summary>
	public class BarCheckAndDropDownButton : BarButtonItem
	{
		public bool ActAsCheck { get; set; }

		public BarCheckAndDropDownButton()
		{
			ItemClick += (sender, e) => { if (ActAsCheck) Down = !Down; };
		}
	}
}
