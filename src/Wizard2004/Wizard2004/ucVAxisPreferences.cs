using System;
using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// Value-axis preferences of the settings dialog: the title orientation and whether only the outer tick
	/// labels are formatted. A change made by the user raises ValueChanged.
	/// </summary>
	public class ucVAxisPreferences : UserControl
	{
		private readonly ComboBox uxTitleOrientation = new ComboBox();
		private readonly CheckBox uxOuterTicLabelsOnly = new CheckBox();
		private bool updating;

		public event EventHandler<EventArgs> ValueChanged;

		public ucVAxisPreferences()
		{
			uxTitleOrientation.Name = "uxTitleOrientation";
			uxTitleOrientation.DropDownStyle = ComboBoxStyle.DropDownList;
			uxTitleOrientation.Items.AddRange(new object[] { OrientationEnum.Vertical, OrientationEnum.Horizontal, OrientationEnum.TopTickLabel });
			uxTitleOrientation.Dock = DockStyle.Top;
			uxTitleOrientation.SelectedIndexChanged += new EventHandler(OnChanged);
			uxOuterTicLabelsOnly.Name = "uxOuterTicLabelsOnly";
			uxOuterTicLabelsOnly.Dock = DockStyle.Top;
			uxOuterTicLabelsOnly.CheckedChanged += new EventHandler(OnChanged);
			Controls.Add(uxOuterTicLabelsOnly);
			Controls.Add(uxTitleOrientation);
		}

		public OrientationEnum TitleOrientation
		{
			get { return uxTitleOrientation.SelectedItem is OrientationEnum ? (OrientationEnum)uxTitleOrientation.SelectedItem : OrientationEnum.Vertical; }
			set { updating = true; uxTitleOrientation.SelectedItem = value; updating = false; }
		}

		public bool FormatOuterTicLabelsOnly
		{
			get { return uxOuterTicLabelsOnly.Checked; }
			set { updating = true; uxOuterTicLabelsOnly.Checked = value; updating = false; }
		}

		private void OnChanged(object sender, EventArgs e)
		{
			if (!updating && ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}
	}
}
