/*
 * Pairs a hue-saturation panel with a lightness panel and exposes their combined value as HSL or
 * as a Color converted through RGBHSL. The lightness panel holds the full HSL that the getter
 * reads. A hue-saturation change is therefore copied into it before ValueChanged is raised, while
 * a lightness change raises the event directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AColorDialogPM
{
	public class ucHSL : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private AColorDialogPM.LPanel pnlL;
		private AColorDialogPM.HSPanel pnlHS;

		public event System.EventHandler ValueChanged;

		public AColorDialogPM.RGBHSL.HSL HSL
		{
			get
			{
				return pnlL.HSL;
			}
			// Updates both panels so the lightness panel, which the getter reads, holds the whole
			// value.
			set
			{
                pnlHS.HSL = value;
				pnlL.SetHSL(value);
			}
		}
		
		public System.Drawing.Color Color
		{
			get
			{
				return RGBHSL.HSL_to_RGB(HSL);
			}
			set
			{
				HSL = RGBHSL.RGB_to_HSL(value);
			}
		}

		public ucHSL()
		{
			InitializeComponent();			
			// Wired after InitializeComponent, because the panels exist only from then on.
			pnlHS.ValueChanged += new System.EventHandler(this.pnlHS_ValueChanged);
			pnlL.ValueChanged += new EventHandler(this.pnlL_ValueChanged);
        }

		private void pnlHS_ValueChanged(object sender, EventArgs e)
		{            
			pnlL.SetHS(pnlHS.HSL);
            OnValueChanged();
        }
        
		private void pnlL_ValueChanged(object sender, System.EventArgs e)
		{
            OnValueChanged();
        }
	
		private void OnValueChanged()
		{
			if(ValueChanged != null)
			{
				ValueChanged(this, new System.EventArgs());
			}
		}

		#region VomКом­поненten-Designer generierter Code

		/// <summary> 
		/// Die verwendeten Ressourcen frei geben.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Designer generierter Код
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf не mit dem Codeeditor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucHSL));
			this.pnlL = new AColorDialogPM.LPanel();
            this.pnlHS = new AColorDialogPM.HSPanel();
			this.SuspendLayout();
            // 
            // pnlL
            // 
            resources.ApplyResources(this.pnlL, "pnlL");
            this.pnlL.Name = "pnlL";
            // 
            // pnlHS
            // 
            resources.ApplyResources(this.pnlHS, "pnlHS");
			this.pnlHS.Name = "pnlHS";
			// 
            // ucHSL
			// 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlL);
            this.Controls.Add(this.pnlHS);
            this.Name = "ucHSL";
            this.ResumeLayout(false);

		}

		#endregion
		#endregion
	}
}
