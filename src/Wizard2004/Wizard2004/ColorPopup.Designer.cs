using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Wizard2004
{
	public partial class ColorPopup
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPopup));
			this.checkBoxAutoColor = new DevExpress.XtraEditors.CheckEdit();
			this.colorOptions = new Wizard2004.ColorOptions();

			((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoColor.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// checkBoxAutoColor
			// 
			resources.ApplyResources(this.checkBoxAutoColor, "checkBoxAutoColor");
			this.checkBoxAutoColor.Name = "checkBoxAutoColor";
			this.checkBoxAutoColor.Properties.Caption = resources.GetString("checkBoxAutoColor.Properties.Caption");
			this.checkBoxAutoColor.Click += new System.EventHandler(this.checkBoxAutoColor_Click);
			// 
			// colorOptions
			// 
			this.colorOptions.AutoHeight = true;
			this.colorOptions.Color = null;
			resources.ApplyResources(this.colorOptions, "colorOptions");
			this.colorOptions.Name = "colorOptions";
			this.colorOptions.ColorClicked += new Wizard2004.ColorOptions.ColorSingleClicked(this.colorOptions_ColorClicked);
			this.colorOptions.Load += new System.EventHandler(this.colorOptions_Load);
			// 
			// ColorPopup
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.colorOptions);
			this.Controls.Add(this.checkBoxAutoColor);
			this.Name = "ColorPopup";
			((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoColor.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		CheckEdit checkBoxAutoColor;
		ColorOptions colorOptions;
	}
}
