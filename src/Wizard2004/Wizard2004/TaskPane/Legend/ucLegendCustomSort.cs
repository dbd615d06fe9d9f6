using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Legend
{
	/// <summary>
	/// Custom order of the legend items: the items are listed by DisplayIndex; moving one gives the
	/// items their display indexes again in list order (the same set of indexes, reassigned) and
	/// raises LegendCustomSortChanged.
	/// </summary>
	public class ucLegendCustomSort : UserControl
	{
		private readonly ListBox lstItems = new ListBox();
		private readonly List<Wizard2004.Legend.LegendItem> items = new List<Wizard2004.Legend.LegendItem>();

		public event EventHandler<EventArgs> LegendCustomSortChanged;

		public ucLegendCustomSort()
		{
			Height = 150;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Right;
			buttons.FlowDirection = FlowDirection.TopDown;
			buttons.Width = 80;
			AddButton(buttons, "First", delegate { Move(lstItems.SelectedIndex, 0); });
			AddButton(buttons, "Up", delegate { Move(lstItems.SelectedIndex, lstItems.SelectedIndex - 1); });
			AddButton(buttons, "Down", delegate { Move(lstItems.SelectedIndex, lstItems.SelectedIndex + 1); });
			AddButton(buttons, "Last", delegate { Move(lstItems.SelectedIndex, items.Count - 1); });
			lstItems.Dock = DockStyle.Fill;
			lstItems.IntegralHeight = false;
			Controls.Add(lstItems);
			Controls.Add(buttons);
		}

		private static void AddButton(Control parent, string text, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.Width = 74;
			button.Click += click;
			parent.Controls.Add(button);
		}

		public void FillDataSet(ILegend legend)
		{
			items.Clear();
			lstItems.Items.Clear();
			if (legend == null || legend.Legend == null)
				return;
			foreach (Wizard2004.Legend.LegendItem item in legend.Legend.GetLegendItems())
				items.Add(item);
			items.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
			foreach (Wizard2004.Legend.LegendItem item in items)
				lstItems.Items.Add(item.Description);
		}

		private void Move(int source, int target)
		{
			if (source < 0 || target < 0 || target >= items.Count || source == target)
				return;
			List<int> indexes = items.ConvertAll(item => item.DisplayIndex);
			Wizard2004.Legend.LegendItem moved = items[source];
			items.RemoveAt(source);
			items.Insert(target, moved);
			object text = lstItems.Items[source];
			lstItems.Items.RemoveAt(source);
			lstItems.Items.Insert(target, text);
			lstItems.SelectedIndex = target;
			for (int i = 0; i < items.Count; i++)
				items[i].DisplayIndex = indexes[i];

			EventHandler<EventArgs> handler = LegendCustomSortChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}
