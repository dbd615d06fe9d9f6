/*
 * Hosts a ColorOptions palette as a drop-down picker and signals when it should close. Initialize
 * gives the child control the current color and palette; a click in the palette stores the new
 * color and raises Closing. Pressing Escape, losing focus, leaving the picker or its palette, or
 * pressing the mouse outside the client area also raises Closing, without changing the color.
 * Callers read SelectedColor after Closing to get the result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;


namespace Wizard2004
{
	public class ColorPicker : System.Windows.Forms.UserControl
	{
		private WizColor selectedColor;
		public ColorOptions colorOptionsOtherColors;
		private System.ComponentModel.Container components;

		public event ColorPickerClosingEventHandler Closing;
		public delegate void ColorPickerClosingEventHandler(object sender, EventArgs e);

		public ColorPicker()
		{
			InitializeComponent();

			this.ClientRectangle.Inflate(-1, -1);
		}

		/// <summary>
		/// Call this before showing the picker; selectedColor keeps this value until a palette
		/// click replaces it.
		/// </summary>
		public void Initialize(WizColor selectedColor, WizardColors colorPalette)
		{
			this.selectedColor = selectedColor;
			colorOptionsOtherColors.InitThePalette(colorPalette, selectedColor);
		}

		/// <summary>
		/// Passes through the palette control's height; the picker adds none of its own.
		/// </summary>
		public int TotalHeight
		{
			get
			{
				return colorOptionsOtherColors.TotalHeight;
			}
		}

		protected virtual void OnCloseColorPicker()
		{
			// With no subscribers, the close request is dropped silently.
			if (Closing != null)
			{
				Closing(this, new System.EventArgs());
			}
		}

		private void colorPicker_ColorClicked(object sender, ColorOptions.ColorEventArgs e)
		{
			// This is the only path that changes the result; every other close path keeps the
			// initial color.
			this.selectedColor = e.NewColor;
			OnCloseColorPicker();
		}

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if(e.KeyCode == Keys.Escape)
			{
				OnCloseColorPicker();
				return;
			}
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(System.EventArgs e)
		{
			base.OnLostFocus(e);
			
			OnCloseColorPicker();
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			OnCloseColorPicker();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// A press inside the client area gets only the base handling and leaves the picker
			// open.
			if (this.ClientRectangle.Contains(e.X, e.Y) == false)
			{
				OnCloseColorPicker();
			}
		}

		public WizColor SelectedColor
		{
			get
			{
				return this.selectedColor;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPicker));
            this.colorOptionsOtherColors = new Wizard2004.ColorOptions();
            this.SuspendLayout();
            // 
            // colorOptionsOtherColors
            // 
            this.colorOptionsOtherColors.AutoHeight = false;
            this.colorOptionsOtherColors.BackColor = System.Drawing.SystemColors.Control;
            this.colorOptionsOtherColors.Color = null;
            resources.ApplyResources(this.colorOptionsOtherColors, "colorOptionsOtherColors");
            this.colorOptionsOtherColors.Name = "colorOptionsOtherColors";
            this.colorOptionsOtherColors.ColorClicked += new Wizard2004.ColorOptions.ColorSingleClicked(this.colorPicker_ColorClicked);
            this.colorOptionsOtherColors.Leave += new System.EventHandler(this.colorOptionsOtherColors_Leave);
            // 
            // ColorPicker
            // 
            this.Controls.Add(this.colorOptionsOtherColors);
            this.Name = "ColorPicker";
            this.Leave += new System.EventHandler(this.ColorPicker_Leave);
            this.ResumeLayout(false);
		}
		#endregion

        private void colorOptionsOtherColors_Leave(object sender, EventArgs e)
        {
            OnCloseColorPicker();
        }

        private void ColorPicker_Leave(object sender, EventArgs e)
        {
            OnCloseColorPicker();
        }

    }
}
