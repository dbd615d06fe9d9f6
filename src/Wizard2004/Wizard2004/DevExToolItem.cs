using DevExpress.XtraBars;

namespace Wizard2004
{
	/// <summary>
	/// A ribbon or toolbar item (a DevExpress bar item) as a UIToolItem: the state the code sets
	/// goes straight to the bar item.
	/// </summary>
	public class DevExToolItem : UIToolItem
	{
		private readonly BarItem item;

		private DevExToolItem(BarItem item) : base(item.Name, item)
		{
			this.item = item;
		}

		/// <summary>
		/// The factory of UIToolItemsCollection: a bar item is wrapped, anything else is skipped;
		/// null gives the plain item returned for names that are not there.
		/// </summary>
		public static UIToolItem Create(object source)
		{
			if (source == null)
				return new UIToolItem(string.Empty, null);
			BarItem barItem = source as BarItem;
			return barItem == null || string.IsNullOrEmpty(barItem.Name) ? null : new DevExToolItem(barItem);
		}

		public override bool Enabled
		{
			get { return item.Enabled; }
			set { item.Enabled = value; }
		}

		public override bool Visible
		{
			get { return item.Visibility != BarItemVisibility.Never; }
			set { item.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never; }
		}

		public override bool Checked
		{
			get { return item is BarBaseButtonItem && ((BarBaseButtonItem)item).Down; }
			set
			{
				if (item is BarBaseButtonItem)
					((BarBaseButtonItem)item).Down = value;
			}
		}

		public override object Value
		{
			get { return item is BarEditItem ? ((BarEditItem)item).EditValue : null; }
			set
			{
				if (item is BarEditItem)
					((BarEditItem)item).EditValue = value;
			}
		}

		public override string Caption
		{
			get { return item.Caption; }
			set { item.Caption = value; }
		}

		public override object Tag
		{
			get { return item.Tag; }
			set { item.Tag = value; }
		}
	}
}
