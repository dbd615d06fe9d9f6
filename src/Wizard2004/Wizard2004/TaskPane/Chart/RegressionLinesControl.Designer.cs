namespace Wizard2004.TaskPane.Chart
{
	partial class RegressionLinesControl
	{
		private NumberFormatPresenter nfPresenter;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegressionLinesControl));
			this.uxShowRLNumOfObjects = new DevExpress.XtraEditors.CheckEdit();
			this.uxShowRLR2 = new DevExpress.XtraEditors.CheckEdit();
			this.uxShowRLIntercept = new DevExpress.XtraEditors.CheckEdit();
			this.uxShowRLSlope = new DevExpress.XtraEditors.CheckEdit();
			this.uxShowRLGroup = new DevExpress.XtraEditors.GroupControl();
			this.uxNumberFormatInBox = new Wizard2004.TaskPane.ucNumberFormatInBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.uxShowRLNumOfObjects.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxShowRLR2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxShowRLIntercept.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxShowRLSlope.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxShowRLGroup)).BeginInit();
			this.uxShowRLGroup.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// uxShowRLNumOfObjects
			// 
			resources.ApplyResources(this.uxShowRLNumOfObjects, "uxShowRLNumOfObjects");
			this.uxShowRLNumOfObjects.Name = "uxShowRLNumOfObjects";
			this.uxShowRLNumOfObjects.Properties.AutoWidth = true;
			this.uxShowRLNumOfObjects.Properties.Caption = resources.GetString("uxShowRLNumOfObjects.Properties.Caption");
			this.uxShowRLNumOfObjects.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowRLNumOfObjects.Properties.GlyphAlignment")));
			this.uxShowRLNumOfObjects.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.uxShowRLNumOfObjects.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			// 
			// uxShowRLR2
			// 
			resources.ApplyResources(this.uxShowRLR2, "uxShowRLR2");
			this.uxShowRLR2.Name = "uxShowRLR2";
			this.uxShowRLR2.Properties.AutoWidth = true;
			this.uxShowRLR2.Properties.Caption = resources.GetString("uxShowRLR2.Properties.Caption");
			this.uxShowRLR2.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowRLR2.Properties.GlyphAlignment")));
			this.uxShowRLR2.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.uxShowRLR2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			// 
			// uxShowRLIntercept
			// 
			resources.ApplyResources(this.uxShowRLIntercept, "uxShowRLIntercept");
			this.uxShowRLIntercept.Name = "uxShowRLIntercept";
			this.uxShowRLIntercept.Properties.AutoWidth = true;
			this.uxShowRLIntercept.Properties.Caption = resources.GetString("uxShowRLIntercept.Properties.Caption");
			this.uxShowRLIntercept.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowRLIntercept.Properties.GlyphAlignment")));
			this.uxShowRLIntercept.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.uxShowRLIntercept.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			// 
			// uxShowRLSlope
			// 
			resources.ApplyResources(this.uxShowRLSlope, "uxShowRLSlope");
			this.uxShowRLSlope.Name = "uxShowRLSlope";
			this.uxShowRLSlope.Properties.AutoWidth = true;
			this.uxShowRLSlope.Properties.Caption = resources.GetString("uxShowRLSlope.Properties.Caption");
			this.uxShowRLSlope.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxShowRLSlope.Properties.GlyphAlignment")));
			this.uxShowRLSlope.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.uxShowRLSlope.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			// 
			// uxShowRLGroup
			// 
			this.uxShowRLGroup.Controls.Add(this.tableLayoutPanel1);
			this.uxShowRLGroup.Controls.Add(this.uxNumberFormatInBox);
			resources.ApplyResources(this.uxShowRLGroup, "uxShowRLGroup");
			this.uxShowRLGroup.Name = "uxShowRLGroup";
			// 
			// uxNumberFormatInBox
			// 
			resources.ApplyResources(this.uxNumberFormatInBox, "uxNumberFormatInBox");
			this.uxNumberFormatInBox.Name = "uxNumberFormatInBox";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.uxShowRLNumOfObjects, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.uxShowRLR2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.uxShowRLSlope, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.uxShowRLIntercept, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// RegressionLinesControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uxShowRLGroup);
			this.Name = "RegressionLinesControl";
			((System.ComponentModel.ISupportInitialize)(this.uxShowRLNumOfObjects.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxShowRLR2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxShowRLIntercept.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxShowRLSlope.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxShowRLGroup)).EndInit();
			this.uxShowRLGroup.ResumeLayout(false);
			this.uxShowRLGroup.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.CheckEdit uxShowRLNumOfObjects;
		private DevExpress.XtraEditors.CheckEdit uxShowRLR2;
		private DevExpress.XtraEditors.CheckEdit uxShowRLIntercept;
		private DevExpress.XtraEditors.CheckEdit uxShowRLSlope;
		private DevExpress.XtraEditors.GroupControl uxShowRLGroup;
		private ucNumberFormatInBox uxNumberFormatInBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
	}
}
