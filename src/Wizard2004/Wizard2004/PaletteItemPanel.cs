/*
 * Represents one 17-by-17 palette cell that holds an IPaletteItem and tracks a SelectionState as
 * the mouse moves over it. Entering the cell sets Hover and leaving sets Exit, unless the cell is
 * Selected, which mouse movement never overrides. Both handlers invalidate the cell so it
 * repaints. ItemPanelClicked carries the old and new items through ItemPanelEventArgs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard2004
{
	public class PaletteItemPanel : Panel
	{
		#region |  DEFINITIONS  |

		public const Int32 WIDTH = 17;
		public const Int32 HEIGHT = 17;

		public delegate void ItemPanelSingleClick(object sender, ItemPanelEventArgs e) ;
		public event ItemPanelSingleClick ItemPanelClicked;

		/// <summary>
		/// Raises ItemPanelClicked only when at least one handler is attached.
		/// </summary>
		protected virtual void OnItemPanelClicked(ItemPanelEventArgs e)
		{
			if (ItemPanelClicked != null)
				ItemPanelClicked(this, e);
		}

		#endregion

		private SelectionState currentState = SelectionState.Normal;
		private IPaletteItem paletteItem;

		public PaletteItemPanel(Int32 top, Int32 left, IPaletteItem paletteItem)
		{
			this.Top = top;
			this.Left = left;
			this.Height = HEIGHT;
			this.Width = WIDTH;
			this.ForeColor = SystemColors.ControlDarkDark; 
			this.paletteItem = paletteItem;
		}

		/// <summary>
		/// Returns the cell to Normal without invalidating it, so the change shows only at the next
		/// repaint.
		/// </summary>
		public void Deselect()
		{
			currentState = SelectionState.Normal;
		}

		public class ItemPanelEventArgs : EventArgs
		{
			IPaletteItem newItem, oldItem;

			public ItemPanelEventArgs(IPaletteItem oldItem, IPaletteItem newItem)
			{
				this.oldItem = oldItem;
				this.newItem = newItem;
			}

			public IPaletteItem NewItem
			{
				get { return newItem; }
			}

			public IPaletteItem OldItem
			{
				get { return oldItem; }
			}
		}

		public SelectionState State
		{
			get { return currentState; }
			set { currentState = value; }
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);

			if (currentState != SelectionState.Selected)
				currentState = SelectionState.Hover;

			this.Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			if (currentState != SelectionState.Selected)
				currentState = SelectionState.Exit;

			this.Invalidate();
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);

		}
	}
}
