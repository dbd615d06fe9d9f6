using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace Wizard2004.TaskPane.Chart
{
	/// <summary>
	/// Summary description for QuadrantLinesControl.
	/// </summary>
	partial class QuadrantLinesControl
	{
		private DevExpress.XtraEditors.LabelControl labelVert;
		private DevExpress.XtraEditors.LabelControl labelHoriz;
		private DevExpress.XtraEditors.SpinEditEx uxHorizValue;
		private DevExpress.XtraEditors.SpinEditEx uxVertValue;
		private DevExpress.XtraEditors.CheckEdit uxVertVisible;
		private DevExpress.XtraEditors.CheckEdit uxHorizVisible;
		private DevExpress.XtraEditors.GroupControl grVert;
		private DevExpress.XtraEditors.GroupControl grHoriz;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuadrantLinesControl));
			this.grVert = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.uxVertValue = new DevExpress.XtraEditors.SpinEditEx();
			this.labelVert = new DevExpress.XtraEditors.LabelControl();
			this.uxVertVisible = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.grHoriz = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.uxHorizValue = new DevExpress.XtraEditors.SpinEditEx();
			this.labelHoriz = new DevExpress.XtraEditors.LabelControl();
			this.uxHorizVisible = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.grVert)).BeginInit();
			this.grVert.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxVertValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxVertVisible.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grHoriz)).BeginInit();
			this.grHoriz.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxHorizValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxHorizVisible.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// grVert
			// 
			this.grVert.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.grVert, "grVert");
			this.grVert.Name = "grVert";
			this.grVert.TabStop = true;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.uxVertValue, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelVert, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.uxVertVisible, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.TabStop = true;
			// 
			// uxVertValue
			// 
			resources.ApplyResources(this.uxVertValue, "uxVertValue");
			this.uxVertValue.Name = "uxVertValue";
			this.uxVertValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.uxVertValue.Properties.DisplayFormat.FormatString = "0.#############";
			this.uxVertValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.uxVertValue.Properties.EditFormat.FormatString = "0.00";
			this.uxVertValue.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.uxVertValue.Properties.Increment = 0.5M;
			this.uxVertValue.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			// 
			// labelVert
			// 
			resources.ApplyResources(this.labelVert, "labelVert");
			this.labelVert.Name = "labelVert";
			// 
			// uxVertVisible
			// 
			resources.ApplyResources(this.uxVertVisible, "uxVertVisible");
			this.uxVertVisible.Name = "uxVertVisible";
			this.uxVertVisible.Properties.AutoWidth = true;
			this.uxVertVisible.Properties.Caption = resources.GetString("uxVertVisible.Properties.Caption");
			this.uxVertVisible.Properties.FullFocusRect = true;
			this.uxVertVisible.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.uxVertVisible.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// grHoriz
			// 
			this.grHoriz.Controls.Add(this.tableLayoutPanel2);
			resources.ApplyResources(this.grHoriz, "grHoriz");
			this.grHoriz.Name = "grHoriz";
			this.grHoriz.TabStop = true;
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.uxHorizValue, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.labelHoriz, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.uxHorizVisible, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.TabStop = true;
			// 
			// uxHorizValue
			// 
			resources.ApplyResources(this.uxHorizValue, "uxHorizValue");
			this.uxHorizValue.Name = "uxHorizValue";
			this.uxHorizValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.uxHorizValue.Properties.DisplayFormat.FormatString = "0.#############";
			this.uxHorizValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.uxHorizValue.Properties.EditFormat.FormatString = "0.00";
			this.uxHorizValue.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.uxHorizValue.Properties.Increment = 0.5M;
			this.uxHorizValue.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			// 
			// labelHoriz
			// 
			resources.ApplyResources(this.labelHoriz, "labelHoriz");
			this.labelHoriz.Name = "labelHoriz";
			// 
			// uxHorizVisible
			// 
			resources.ApplyResources(this.uxHorizVisible, "uxHorizVisible");
			this.uxHorizVisible.Name = "uxHorizVisible";
			this.uxHorizVisible.Properties.AutoWidth = true;
			this.uxHorizVisible.Properties.Caption = resources.GetString("uxHorizVisible.Properties.Caption");
			this.uxHorizVisible.Properties.FullFocusRect = true;
			this.uxHorizVisible.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.uxHorizVisible.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// QuadrantLinesControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grVert);
			this.Controls.Add(this.grHoriz);
			this.Name = "QuadrantLinesControl";
			((System.ComponentModel.ISupportInitialize)(this.grVert)).EndInit();
			this.grVert.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxVertValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxVertVisible.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grHoriz)).EndInit();
			this.grHoriz.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxHorizValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxHorizVisible.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)   components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
