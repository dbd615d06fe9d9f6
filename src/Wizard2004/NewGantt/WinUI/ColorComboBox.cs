namespace NewGantt.WinUI
{
	/// <summary>
	/// The task pane colour box as the Gantt panels use it.
	/// </summary>
	public class ColorComboBox : Wizard2004.TaskPane.ColorComboBox
	{
		/// <summary>
		/// Whether the panel offers an automatic colour next to this box.
		/// </summary>
		public bool ShowAutoOption { get; set; }
	}
}
