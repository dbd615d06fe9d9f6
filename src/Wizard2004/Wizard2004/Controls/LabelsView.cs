using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Wizard2004.Controls
{
	/// <summary>
	/// One list of the label manager: a row per label (the row's Tag is the label), filtered by the
	/// label status filter. The rows added stay in the view's own list, so a new filter shows the
	/// matching ones again. SelectionChanged is raised once per user or bulk selection change.
	/// </summary>
	public class LabelsView : WizListView
	{
		private readonly List<ListViewItem> allItems = new List<ListViewItem>();
		private LabelManagerStatusFilterEnum filter = LabelManagerStatusFilterEnum.ShowAll;

		public event EventHandler<EventArgs> SelectionChanged;

		public new event EventHandler<EventArgs> DoubleClick;

		public LabelsView()
		{
			View = View.Details;
			FullRowSelect = true;
			HideSelection = false;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (!SuppressEvents)
				OnSelectionChanged();
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			EventHandler<EventArgs> handler = DoubleClick;
			if (handler != null)
				handler(this, e);
		}

		private void OnSelectionChanged()
		{
			EventHandler<EventArgs> handler = SelectionChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// One column per control item, each taking its share of the list width.
		/// </summary>
		public void SetupColumns(LabelManagerCtrlListViewDetails details)
		{
			BeginUpdate();
			Reset();
			if (details != null)
			{
				foreach (LabelManagerCtrlItem ctrlItem in details.CtrlItems)
					AddNewColumn(ctrlItem.Text, Convert.ToInt32(Width * ctrlItem.Width), ctrlItem.ColumnDataType);
			}
			Fill();
			EndUpdate();
		}

		public void AddItem(IWizLabel label, string[] texts)
		{
			ListViewItem item = new ListViewItem(texts);
			item.Tag = label;
			allItems.Add(item);
			if (Passes(label))
			{
				SuppressEvents = true;
				Items.Add(item);
				item.Selected = IsSelected(label);
				SuppressEvents = false;
			}
		}

		/// <summary>
		/// Removes every row; the columns stay.
		/// </summary>
		public void ClearItems()
		{
			allItems.Clear();
			Items.Clear();
		}

		/// <summary>
		/// Removes every row and column.
		/// </summary>
		public new void Clear()
		{
			allItems.Clear();
			Reset();
		}

		public void ApplyFilter(LabelManagerStatusFilterEnum statusFilter)
		{
			filter = statusFilter;
			BeginUpdate();
			Fill();
			EndUpdate();
		}

		private void Fill()
		{
			SuppressEvents = true;
			Items.Clear();
			foreach (ListViewItem item in allItems)
			{
				IWizLabel label = (IWizLabel)item.Tag;
				if (Passes(label))
				{
					Items.Add(item);
					item.Selected = IsSelected(label);
				}
			}
			SuppressEvents = false;
		}

		private bool Passes(IWizLabel label)
		{
			switch (filter)
			{
				case LabelManagerStatusFilterEnum.ShowAll: return true;
				case LabelManagerStatusFilterEnum.ShowPlaced: return label.Status == LabelStatusEnum.Placed;
				case LabelManagerStatusFilterEnum.ShowUnplaced: return label.Status == LabelStatusEnum.Unplaced;
				case LabelManagerStatusFilterEnum.ShowSmartPlaced: return label.Status == LabelStatusEnum.SmartPlaced;
				case LabelManagerStatusFilterEnum.ShowAnnotated: return label.Status == LabelStatusEnum.Annotated;
				case LabelManagerStatusFilterEnum.ShowInOther: return label.Status == LabelStatusEnum.In_Other;
				case LabelManagerStatusFilterEnum.ShowManual: return label.Status == LabelStatusEnum.Moved;
				case LabelManagerStatusFilterEnum.ShowEdited: return label.Status == LabelStatusEnum.Edited;
				case LabelManagerStatusFilterEnum.ShowHidden: return label.Status == LabelStatusEnum.Hidden;
				case LabelManagerStatusFilterEnum.ShowResized: return label.Status == LabelStatusEnum.Resized;
				default: return false;
			}
		}

		private static bool IsSelected(IWizLabel label)
		{
			return label.Selected || label.IsHomeRectSelected;
		}

		/// <summary>
		/// Brings each row's status text (last column) and selection in line with its label, and
		/// drops the rows that no longer pass the filter.
		/// </summary>
		public void RefreshSelectionAndLabelsStatus()
		{
			SuppressEvents = true;
			BeginUpdate();
			for (int i = Items.Count - 1; i >= 0; i--)
			{
				ListViewItem item = Items[i];
				IWizLabel label = (IWizLabel)item.Tag;
				if (!Passes(label))
				{
					Items.RemoveAt(i);
					continue;
				}
				if (item.SubItems.Count > 1)
					item.SubItems[item.SubItems.Count - 1].Text = label.StatusAsString;
				bool selected = IsSelected(label);
				if (item.Selected != selected)
					item.Selected = selected;
			}
			EndUpdate();
			SuppressEvents = false;
		}

		public void ClearSelection()
		{
			if (SelectedItems.Count == 0)
				return;
			SetSelection(item => false);
		}

		public void SelectAll()
		{
			SetSelection(item => true);
		}

		public void UnselectAll()
		{
			SetSelection(item => false);
		}

		public void ReverseSelection()
		{
			SetSelection(item => !item.Selected);
		}

		private void SetSelection(Func<ListViewItem, bool> selected)
		{
			SuppressEvents = true;
			foreach (ListViewItem item in Items)
				item.Selected = selected(item);
			SuppressEvents = false;
			OnSelectionChanged();
		}

		public int GetCurrentTopItemIndex()
		{
			return TopItem == null ? -1 : TopItem.Index;
		}

		public bool HasFocus
		{
			get { return ContainsFocus; }
		}

		public IWizLabel[] SelectedLabels
		{
			get
			{
				IWizLabel[] labels = new IWizLabel[SelectedItems.Count];
				for (int i = 0; i < labels.Length; i++)
					labels[i] = (IWizLabel)SelectedItems[i].Tag;
				return labels;
			}
		}

		public IWizLabel[] AllLabels
		{
			get
			{
				IWizLabel[] labels = new IWizLabel[Items.Count];
				for (int i = 0; i < labels.Length; i++)
					labels[i] = (IWizLabel)Items[i].Tag;
				return labels;
			}
		}
	}
}
