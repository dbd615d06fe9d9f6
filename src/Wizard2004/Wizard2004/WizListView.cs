using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// The list view of the label manager: columns carry a data type so a column click sorts as text or as
	/// numbers; SuppressEvents holds back SelectedIndexChanged while the code changes the selection.
	/// </summary>
	public class WizListView : ListView
	{
		public class WizColumn
		{
			public ColumnHeader col;
			public ColumnDataType type;
		}

		/// <summary>
		/// Compares two items by the text of one column, as numbers for Double columns.
		/// </summary>
		public class ListViewItemComparer : IComparer
		{
			private readonly WizColumn column;
			private readonly SortOrder order;

			public ListViewItemComparer(WizColumn column, SortOrder order)
			{
				this.column = column;
				this.order = order;
			}

			public int Compare(object x, object y)
			{
				int index = column.col.Index;
				string a = Cell((ListViewItem)x, index), b = Cell((ListViewItem)y, index);
				int result;
				double da, db;
				if (column.type == ColumnDataType.Double && double.TryParse(a, NumberStyles.Any, CultureInfo.CurrentCulture, out da) && double.TryParse(b, NumberStyles.Any, CultureInfo.CurrentCulture, out db))
					result = da.CompareTo(db);
				else
					result = string.Compare(a, b, StringComparison.CurrentCulture);
				return order == SortOrder.Descending ? -result : result;
			}

			private static string Cell(ListViewItem item, int index)
			{
				return index < item.SubItems.Count ? item.SubItems[index].Text : string.Empty;
			}
		}

		private readonly ArrayList columnTypes = new ArrayList();

		public bool SuppressEvents { get; set; }
		public bool InSort { get; set; }
		public int SortByColumn { get; set; }

		public IList ColumnTypes
		{
			get { return columnTypes; }
		}

		public void Reset()
		{
			Items.Clear();
			Columns.Clear();
			columnTypes.Clear();
			ListViewItemSorter = null;
			SortByColumn = 0;
		}

		public void AddNewColumn(string text, int width, ColumnDataType type)
		{
			WizColumn column = new WizColumn();
			column.col = Columns.Add(text, width);
			column.type = type;
			columnTypes.Add(column);
		}

		public void SetTopIndex(int index)
		{
			if (index >= 0 && index < Items.Count)
			{
				EnsureVisible(index);
				TopItem = Items[index];
			}
		}

		/// <summary>
		/// Marks the sorted column's header with an arrow for the sort direction.
		/// </summary>
		public void UpdateSortIndicator(int column)
		{
			foreach (WizColumn wcol in columnTypes)
			{
				string text = wcol.col.Text.TrimEnd(' ', '\u25B2', '\u25BC');
				if (wcol.col.Index == column && Sorting != SortOrder.None)
					text += Sorting == SortOrder.Ascending ? " \u25B2" : " \u25BC";
				wcol.col.Text = text;
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (!SuppressEvents)
				base.OnSelectedIndexChanged(e);
		}
	}
}
