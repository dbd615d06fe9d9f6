/*
 * Provides a combo box that holds a selected colour and picks a new one through a modal popup
 * form. Initialize supplies the palette and the starting colour. ShowDropdown opens the popup
 * under the box, and only an OK result replaces the stored colour and raises ColorChange. The
 * SelectedColor setter and SetAutomaticColor change the colour without raising that event.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

namespace Wizard2004
{
	public class WizColorComboBox : ComboBox
	{
		private System.ComponentModel.Container components = null;
		
		private ColorPickerPopupForm dropdownForm;
	
		private Size oldDropdownHeight;
		private Size oldDropdownWidth;
		private WizColor selectedColor = new WizColor();
		private SortedList colorPalette = null;


		public void Initialize(SortedList colorPalette, WizColor color)
		{
			this.Text = "";
			this.colorPalette = colorPalette;
			this.selectedColor = color;
			// DropDownList style stops the user from typing free text into the box.
			this.DropDownStyle = ComboBoxStyle.DropDownList;
		}


		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Designer code
		/// <summary> 
		/// Vereiste methode voor Designer-ondersteuning - wijzig 
		/// de inhoud van deze methode niet met de code-editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion


		public delegate void ColorChanged(object sender, EventArgs e);
		public event ColorChanged ColorChange;
		protected virtual void OnColorChanged()
		{
			if (ColorChange != null)
				ColorChange(this, new EventArgs());
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);

		}

		private void WizColorComboBox_Validated(object sender, EventArgs e)
		{
			
		}

		private void WizColorComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{

		}

		private void WizColorComboBox_MeasureItem(object sender, MeasureItemEventArgs e)
		{
		
		}



		public void ShowDropdown()
		{
			Point Location;

			// A new popup is created each time it is shown and is disposed at the end, so the
			// field is null between calls.
			if(dropdownForm == null)
			{
				dropdownForm = new ColorPickerPopupForm();
				dropdownForm.StartPosition = FormStartPosition.Manual;
			}

			Location = new Point(this.Left, this.Bottom);
			if(dropdownForm != null)
				dropdownForm.Location = this.Parent.PointToScreen(Location);
			dropdownForm.ShowDialog(this.TopLevelControl);
			if (dropdownForm.DialogResult == DialogResult.OK)
			{
				selectedColor = dropdownForm.SelectedColor;
				OnColorChanged();
			}

			dropdownForm.Dispose();
			dropdownForm = null;
		}

		public WizColor SelectedColor 
		{	
			get { return selectedColor; } 
			// Setting the colour repaints the box but does not raise ColorChange.
			set { selectedColor = value; Invalidate();} 
		}

		public void SetAutomaticColor(WizColor color)
		{
			this.selectedColor = color;
			this.Invalidate();
		}
	}
}
