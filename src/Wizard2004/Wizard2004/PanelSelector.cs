using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// Catches the mouse and keyboard input of a palette's swatches: a click or double click on a swatch, or
	/// Enter on the focused one, raises PanelClicked / PanelDoubleClicked; the arrow keys move the focus.
	/// </summary>
	public class PanelSelector : Control
	{
		public delegate void PanelClickedEventHandler(object sender, PanelSelectedEventArgs e);
		public delegate void PanelDoubleClickedEventHandler(object sender, PanelSelectedEventArgs e);

		public event PanelClickedEventHandler PanelClicked;
		public event PanelDoubleClickedEventHandler PanelDoubleClicked;

		private readonly List<xSelectablePanel> panels = new List<xSelectablePanel>();

		public PanelSelector()
		{
			SetStyle(ControlStyles.Selectable, true);
			TabStop = true;
		}

		public List<xSelectablePanel> GetPanels()
		{
			return panels;
		}

		public void AddPanel(xSelectablePanel panel)
		{
			panels.Add(panel);
			panel.MouseEnter += new EventHandler(panel_MouseEnter);
			panel.MouseClick += new MouseEventHandler(panel_MouseClick);
			panel.MouseDoubleClick += new MouseEventHandler(panel_MouseDoubleClick);
		}

		public void ClearPanels()
		{
			foreach (xSelectablePanel panel in panels)
			{
				panel.MouseEnter -= new EventHandler(panel_MouseEnter);
				panel.MouseClick -= new MouseEventHandler(panel_MouseClick);
				panel.MouseDoubleClick -= new MouseEventHandler(panel_MouseDoubleClick);
			}
			panels.Clear();
		}

		private void SetFocused(xSelectablePanel focused)
		{
			foreach (xSelectablePanel panel in panels)
			{
				if (panel == focused)
					panel.State |= xSelectablePanel.StateEnum.Focused;
				else
					panel.State &= ~xSelectablePanel.StateEnum.Focused;
				panel.Invalidate();
			}
		}

		private xSelectablePanel FocusedPanel
		{
			get { return panels.Find(p => (p.State & xSelectablePanel.StateEnum.Focused) != 0); }
		}

		private void panel_MouseEnter(object sender, EventArgs e)
		{
			SetFocused((xSelectablePanel)sender);
		}

		private void panel_MouseClick(object sender, MouseEventArgs e)
		{
			Focus();
			if (PanelClicked != null)
				PanelClicked(this, new PanelSelectedEventArgs((xSelectablePanel)sender));
		}

		private void panel_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (PanelDoubleClicked != null)
				PanelDoubleClicked(this, new PanelSelectedEventArgs((xSelectablePanel)sender));
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			xSelectablePanel focused = FocusedPanel;
			if (e.KeyCode == Keys.Enter)
			{
				if (focused != null && PanelClicked != null)
					PanelClicked(this, new PanelSelectedEventArgs(focused));
				return;
			}
			int row = focused != null ? focused.RowIndex : 0, col = focused != null ? focused.ColIndex : -1;
			switch (e.KeyCode)
			{
				case Keys.Left: col--; break;
				case Keys.Right: col++; break;
				case Keys.Up: row--; break;
				case Keys.Down: row++; break;
				default: return;
			}
			xSelectablePanel next = panels.Find(p => p.RowIndex == row && p.ColIndex == col);
			if (next != null)
				SetFocused(next);
		}
	}
}
