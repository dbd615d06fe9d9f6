using System;
using System.Windows.Forms;

namespace Wizard2004.TaskPane
{
	/// <summary>
	/// Base of the task-pane views: between BeginUpdate and EndUpdate the view is being filled by code
	/// (updating is set), and OnValueChanged raises ValueChanged only outside such an update.
	/// </summary>
	public class PMViewBaseControl : UserControl, IPresentationViewBase
	{
		protected bool updating;

		public event EventHandler<EventArgs> ValueChanged;

		public void BeginUpdate()
		{
			updating = true;
		}

		public void EndUpdate()
		{
			updating = false;
		}

		protected void OnValueChanged()
		{
			if (!updating && ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}
	}
}
