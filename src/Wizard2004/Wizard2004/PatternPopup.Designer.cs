using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace Wizard2004
{
	public partial class PatternPopup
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

		#region This is settings

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatternPopup));
			this.checkBoxAuto = new DevExpress.XtraEditors.CheckEdit();
			this.patternOptions = new Wizard2004.PatternOptions();

			((System.ComponentModel.ISupportInitialize)(this.checkBoxAuto.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// checkBoxAuto
			// 
			resources.ApplyResources(this.checkBoxAuto, "checkBoxAuto");
			this.checkBoxAuto.Name = "checkBoxAuto";
			this.checkBoxAuto.Properties.Caption = resources.GetString("checkBoxAuto.Properties.Caption");
			this.checkBoxAuto.Click += new System.EventHandler(this.checkBoxAuto_Click);
			// 
			// patternOptions
			// 
			resources.ApplyResources(this.patternOptions, "patternOptions");
			this.patternOptions.Name = "patternOptions";
			this.patternOptions.Pattern = null;
			this.patternOptions.PatternClicked += new Wizard2004.PatternOptions.PatternSingleClicked(this.patternOptions_PatternClicked);
			// 
			// PatternPopup
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.patternOptions);
			this.Controls.Add(this.checkBoxAuto);
			this.Name = "PatternPopup";
			this.Load += new System.EventHandler(this.PatternPopup_Load);
			((System.ComponentModel.ISupportInitialize)(this.checkBoxAuto.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		CheckEdit checkBoxAuto;
		PatternOptions patternOptions;
	}
}
