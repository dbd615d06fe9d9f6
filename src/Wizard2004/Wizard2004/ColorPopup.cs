using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Wizard2004
{
	public partial class ColorPopup : UserControl
	{
		WizColor color;

		bool initialized;
		DateTime initializedAt;
		public WizColor Color
		{
			get {return this.color;}
		}

		private bool NeedReloadColors
		{
			get {return Session.ColorPaletteChangedTime > this.initializedAt;}
		}

		public void SetColor(WizColor color)
		{
			this.SetColor( (bool?)true, color);
			// Runs after the overload, which always shows the box, so this overload leaves it
			// hidden.
			this.checkBoxAutoColor.Visible = false;
		}

		public void SetReloadColorsFlag()
		{
			this.initialized = false;
		}

		public void SetColor(bool? IsColorCustom, WizColor color)
		{
			this.checkBoxAutoColor.Visible = true;
			this.color = color;

			// Only an explicit true counts as custom; false or null leaves the auto box checked.
			this.checkBoxAutoColor.Checked	= ! true.Equals(IsColorCustom);

			// A color with a negative Index that is not yet in the recent list is added to it, and
			// the palette is rebuilt so it shows up.
			if (color != null	&&	color.Index < 0	&&	! ColorOptions.MRUContains(color))
			{
				ColorOptions.AddToMRU(color);
				this.initialized = false;	// force re-init
			}

			// Rebuild when reset, or when the session palette changed after the last build.
			if (! this.initialized	||	this.NeedReloadColors)
			{
				// We want colors to be initialized only when opening a dialog,
				// not each time some other property has changed.

				if (WizColor.WizardColors != null)
				{
					this.colorOptions.Controls.Clear();
					this.colorOptions.InitThePalette(WizColor.WizardColors, 0);
					// Resizes the parent to fit the palette, so Parent must already be set.
					this.Parent.Size = new Size(this.Parent.Size.Width,
						this.colorOptions.Top + this.colorOptions.TotalHeight);
					this.Dock = DockStyle.Fill;
				}

				this.initialized = true;
				this.initializedAt = DateTime.Now;
			}

			this.colorOptions.SetSelection(color);
			this.colorOptions.SetToolTips();

			this.checkBoxAutoColor.Focus();
		}

		public ColorPopup()
		{
			InitializeComponent();
		}

		private void colorOptions_Load(object sender, EventArgs e)
		{

		}

		private void colorOptions_ColorClicked(object sender, ColorOptions.ColorEventArgs e)
		{
			BarButtonItem item = this.GetPopupSender();
			WizColor newColor = e.NewColor;

			if (e.NewColor == null)
			{
				// This is either the "edit" button, or the first button.
				// We know which one is it the first time (when user clicked the button)
				// But, after the dialog is updated, there is no way to distinguish one from the other...

				newColor = ColorOptions.EditColor(this.Color, false, SessionUI.MainWindow);
				// Null means the edit dialog was cancelled, so no event is raised.
				if (newColor == null)
				{
					return; // same color, cancel dialog
				}

				newColor.Name = WizColor.GetCustomColorName(newColor);
			}

			this.OnColorChanged(item, true, newColor);
		}

		private void checkBoxAutoColor_Click(object sender, EventArgs e)
		{
			this.OnColorChanged(this.GetPopupSender(), this.checkBoxAutoColor.Checked, this.color);
		}

		private void OnColorChanged(BarButtonItem sender, bool isCustom, WizColor color)
		{
			this.Tag = color == null ? Resources.Edit : null;
			this.ColorChanged?.Invoke(sender, new ColorChangedEventArgs(isCustom, color));
		}

		BarButtonItem barItem;
		DevExpress.XtraBars.Docking.DockManager dockManager;
		PopupMenu popupMenu;

		/// <summary>
		/// The bar item whose drop-down this popup is; ColorChanged names it as sender.
		/// </summary>
		public void SetBarItem(BarButtonItem item)
		{
			this.barItem = item;
		}

		private BarButtonItem GetPopupSender()
		{
			return this.barItem;
		}

		/// <summary>
		/// The docking host of the form and the menu the popup belongs to.
		/// </summary>
		public void SetDocMgr(DevExpress.XtraBars.Docking.DockManager dockManager, PopupMenu menu, object owner)
		{
			this.dockManager = dockManager;
			this.popupMenu = menu;
		}

		public event ColorChangedEventHandler ColorChanged;
		public delegate void ColorChangedEventHandler(BarButtonItem sender, ColorChangedEventArgs e);

		public class ColorChangedEventArgs : EventArgs
		{
			public WizColor NewColor;
			public bool IsColorCustom;

			public ColorChangedEventArgs(bool isColorCustom, WizColor newColor)
			{
				this.NewColor = newColor;
				this.IsColorCustom = isColorCustom;
			}
		}
	}
}
