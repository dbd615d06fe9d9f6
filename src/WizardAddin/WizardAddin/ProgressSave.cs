using System.Drawing;
using System.Windows.Forms;

namespace WizardAddin
{
	/// <summary>
	/// Small borderless window shown over the chart editor while a chart is being saved.
	/// </summary>
	public class ProgressSave : Form
	{
		public ProgressSave()
		{
			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			ClientSize = new Size(220, 38);
			ProgressBar bar = new ProgressBar();
			bar.Style = ProgressBarStyle.Marquee;
			bar.SetBounds(10, 10, 200, 18);
			Controls.Add(bar);
		}
	}
}
