/*
 * Combines three colour editors, the ucRGB hexagon palette, the ucHSL picker and ucValue, into one
 * picker and keeps them in step. Setting Color pushes the value into all three editors and paints
 * both preview panels. When the user changes one editor, its handler copies the value into the
 * other two, repaints only the new preview and raises ValueChanged. The color field holds the last
 * value set or picked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.ComponentModel;

namespace AColorDialogPM
{
	public class ucColor : System.Windows.Forms.UserControl
	{
		private Color color;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private AColorDialogPM.ucRGB ucRGB;
		private System.Windows.Forms.Label label2;
		private AColorDialogPM.ucHSL ucHSL;
		private System.Windows.Forms.Label label3;
		private AColorDialogPM.ucValue ucValue;
		private System.Windows.Forms.Panel pnlSample;
		private System.Windows.Forms.Panel pnlNew;
		private System.Windows.Forms.Label lblNew;
		private System.Windows.Forms.Panel pnlCurrent;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.RadioGroup rbgIntensity;
        private DevExpress.XtraTab.XtraTabControl tcSelectionMode;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private Panel panel1;

		public event System.EventHandler ValueChanged;
		private void OnValueChanged()
		{
			if(ValueChanged != null)
			{
				ValueChanged(this, new System.EventArgs());
			}
		}

		public AColorDialogPM.ColorModel ColorModel
		{
			get
			{
				return ucValue.ColorModel;
			}
			set
			{
				ucValue.ColorModel = value;
			}
		}

		/// <summary>
		/// Index 0 is the page holding ucRGB; index 1 holds ucHSL and ucValue.
		/// </summary>
		public int ActiveTabIndex
		{
			get
			{
				return tcSelectionMode.SelectedTabPageIndex;
			}
			set
			{
				tcSelectionMode.SelectedTabPageIndex = value;
			}
		}

		/// <summary>
		/// Write-only. Assigning Color afterwards shows pnlCurrent again, because SetPanelColors
		/// sets Visible to true, so hide it after setting Color.
		/// </summary>
		public bool CurrentColorIsVisible
		{
			set
			{
				pnlCurrent.Visible = value;				
			}
		}

		public Color Color
		{
			get
			{
				return color;
			}
			set
			{
				color = value;
				this.ucRGB.Color = color;
				this.ucHSL.Color = color;
				this.ucValue.Color = color;
				
				SetPanelColors(pnlCurrent, color);				
				SetPreviewPanelColors(color);
			}
		}

		/// <summary>
		/// EditValue 0 means dark, which SetPreviewTextColor shows as white text, and 1 means light
		/// with black text; any other value reads as not dark.
		/// </summary>
		public bool ColorIsDark
		{
            get
            {
                return 0.Equals(rbgIntensity.EditValue);
            }
            set
            {
                rbgIntensity.EditValue = value ? 0 : 1;
                SetPreviewTextColor();
            }
        }

		public ucColor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Colours pnlNew, then sets the radio group to match the text colour SetPanelColors just
		/// chose (white gives 0, black gives 1). When that changes EditValue, rbnDarkLight_Click
		/// runs through EditValueChanged and raises ValueChanged as well.
		/// </summary>
		private void SetPreviewPanelColors(Color color)
		{			
			SetPanelColors(pnlNew, color);			

			this.rbgIntensity.EditValue = (pnlNew.Controls[0].ForeColor == System.Drawing.Color.White ? 0 : 1);
		}

		/// <summary>
		/// Expects the panel's first child to be its caption label. Text is black when brightness
		/// exceeds the limit, which is 0.4 for hues strictly between 30 and 200 and 0.5 otherwise:
		/// pure yellow (hue 60, brightness 0.5) gets black; pure blue (hue 240, brightness 0.5)
		/// gets white.
		/// </summary>
		private void SetPanelColors(Panel panel, Color color)
		{
			panel.Visible = true;	
			panel.BackColor = color;

			float hue = color.GetHue();			
			float brightnessLimit;
			if(hue > 30 && hue < 200)
			brightnessLimit = 0.4f;
			else
				brightnessLimit = 0.5f;

			panel.Controls[0].ForeColor = color.GetBrightness() > brightnessLimit ? Color.Black : Color.White;
		}

		private void ucHSL_ValueChanged(object sender, System.EventArgs e)
		{
			this.color = this.ucHSL.Color;
			this.ucRGB.Color = this.ucHSL.Color;
			this.ucValue.Color = this.ucHSL.Color;			

			SetPreviewPanelColors(this.ucHSL.Color);
			OnValueChanged();
		}		

		private void ucRGB_ValueChanged(object sender, System.EventArgs e)
		{
			this.color = this.ucRGB.Color;
			this.ucHSL.Color = this.ucRGB.Color;
			this.ucValue.Color = this.ucRGB.Color;						

			SetPreviewPanelColors(this.ucRGB.Color);			
			OnValueChanged();
		}

		private void ucValue_ValueChanged(object sender, System.EventArgs e)
		{
			this.color = this.ucValue.Color;
			this.ucRGB.Color = this.ucValue.Color;
			// Passes the HSL value itself instead of Color, so ucHSL is not fed a value converted
			// back from RGB.
			this.ucHSL.HSL = this.ucValue.HSL;						

			SetPreviewPanelColors(this.ucValue.Color);						
			OnValueChanged();
		}	

		private void rbnDarkLight_Click(object sender, System.EventArgs e)
		{
			SetPreviewTextColor();			
			OnValueChanged();			
		}

		/// <summary>
		/// pnlSample.Controls[0] is pnlNew, which was added first, and its first child is lblNew,
		/// so only the new preview's caption follows the radio choice.
		/// </summary>
		private void SetPreviewTextColor()
		{
			this.pnlSample.Controls[0].Controls[0].ForeColor = 1.Equals(rbgIntensity.EditValue) ? System.Drawing.Color.Black : System.Drawing.Color.White;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucColor));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbgIntensity = new DevExpress.XtraEditors.RadioGroup();
			this.label2 = new System.Windows.Forms.Label();
			this.ucRGB = new AColorDialogPM.ucRGB();
			this.ucHSL = new AColorDialogPM.ucHSL();
			this.label3 = new System.Windows.Forms.Label();
			this.ucValue = new AColorDialogPM.ucValue();
			this.pnlSample = new System.Windows.Forms.Panel();
			this.pnlNew = new System.Windows.Forms.Panel();
			this.lblNew = new System.Windows.Forms.Label();
			this.pnlCurrent = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tcSelectionMode = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbgIntensity.Properties)).BeginInit();
            this.pnlSample.SuspendLayout();
            this.pnlNew.SuspendLayout();
            this.pnlCurrent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcSelectionMode)).BeginInit();
            this.tcSelectionMode.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.rbgIntensity);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbgIntensity
            // 
            resources.ApplyResources(this.rbgIntensity, "rbgIntensity");
            this.rbgIntensity.Name = "rbgIntensity";
            this.rbgIntensity.Properties.AccessibleDescription = resources.GetString("rbgIntensity.Properties.AccessibleDescription");
            this.rbgIntensity.Properties.AccessibleName = resources.GetString("rbgIntensity.Properties.AccessibleName");
            this.rbgIntensity.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rbgIntensity.Properties.Appearance.BackColor")));
            this.rbgIntensity.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("rbgIntensity.Properties.Appearance.GradientMode")));
            this.rbgIntensity.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("rbgIntensity.Properties.Appearance.Image")));
            this.rbgIntensity.Properties.Appearance.Options.UseBackColor = true;
            this.rbgIntensity.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rbgIntensity.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rbgIntensity.Properties.Items"), resources.GetString("rbgIntensity.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rbgIntensity.Properties.Items2"), resources.GetString("rbgIntensity.Properties.Items3"))});
            this.rbgIntensity.Properties.LookAndFeel.SkinName = "Caramel";
            this.rbgIntensity.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbgIntensity.EditValueChanged += new System.EventHandler(this.rbnDarkLight_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ucRGB
            // 
            resources.ApplyResources(this.ucRGB, "ucRGB");
            this.ucRGB.Color = System.Drawing.Color.Empty;
            this.ucRGB.Name = "ucRGB";
            this.ucRGB.ValueChanged += new System.EventHandler(this.ucRGB_ValueChanged);
            // 
            // ucHSL
            // 
            resources.ApplyResources(this.ucHSL, "ucHSL");
            this.ucHSL.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ucHSL.Name = "ucHSL";
            this.ucHSL.ValueChanged += new System.EventHandler(this.ucHSL_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ucValue
            // 
            resources.ApplyResources(this.ucValue, "ucValue");
            this.ucValue.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ucValue.ColorModel = AColorDialogPM.ColorModel.RGB;
            this.ucValue.Name = "ucValue";
            this.ucValue.ValueChanged += new System.EventHandler(this.ucValue_ValueChanged);
            // 
            // pnlSample
            // 
            resources.ApplyResources(this.pnlSample, "pnlSample");
            this.pnlSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSample.Controls.Add(this.pnlNew);
            this.pnlSample.Controls.Add(this.pnlCurrent);
            this.pnlSample.Name = "pnlSample";
            // 
            // pnlNew
            // 
            resources.ApplyResources(this.pnlNew, "pnlNew");
            this.pnlNew.Controls.Add(this.lblNew);
            this.pnlNew.Name = "pnlNew";
            // 
            // lblNew
            // 
            resources.ApplyResources(this.lblNew, "lblNew");
            this.lblNew.Name = "lblNew";
            // 
            // pnlCurrent
            // 
            resources.ApplyResources(this.pnlCurrent, "pnlCurrent");
            this.pnlCurrent.Controls.Add(this.label1);
            this.pnlCurrent.Name = "pnlCurrent";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tcSelectionMode
            // 
            resources.ApplyResources(this.tcSelectionMode, "tcSelectionMode");
            this.tcSelectionMode.LookAndFeel.SkinName = "Caramel";
            this.tcSelectionMode.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tcSelectionMode.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tcSelectionMode.Name = "tcSelectionMode";
            this.tcSelectionMode.SelectedTabPage = this.xtraTabPage2;
            this.tcSelectionMode.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Controls.Add(this.ucRGB);
            this.xtraTabPage1.Controls.Add(this.label2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            this.xtraTabPage2.Controls.Add(this.ucHSL);
            this.xtraTabPage2.Controls.Add(this.label3);
            this.xtraTabPage2.Controls.Add(this.ucValue);
            this.xtraTabPage2.Name = "xtraTabPage2";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ucColor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSample);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tcSelectionMode);
            this.Name = "ucColor";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbgIntensity.Properties)).EndInit();
            this.pnlSample.ResumeLayout(false);
            this.pnlNew.ResumeLayout(false);
            this.pnlCurrent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcSelectionMode)).EndInit();
            this.tcSelectionMode.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
		#endregion

	}
}
