using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wizard2004.Controls
{
	partial class AbsoluteRangeCtrl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private global::System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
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
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Wizard2004.Controls.AbsoluteRangeCtrl));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dEndPicker = new System.Windows.Forms.DateTimePicker();
			this.dStartPicker = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.chkAutoRange = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(dEndPicker);
			groupBox1.Controls.Add(dStartPicker);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(chkAutoRange);
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.FlatStyle = FlatStyle.System;
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// 
			// dEndPicker
			// 
			resources.ApplyResources(dEndPicker, "dEndPicker");
			dEndPicker.Format = DateTimePickerFormat.Short;
			dEndPicker.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
			dEndPicker.Name = "dEndPicker";
			dEndPicker.ValueChanged += selectionChanged;
			dEndPicker.Validating += endPicker_Validating;
			// 
			// dStartPicker
			// 
			resources.ApplyResources(dStartPicker, "dStartPicker");
			dStartPicker.Format = DateTimePickerFormat.Short;
			dStartPicker.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
			dStartPicker.Name = "dStartPicker";
			dStartPicker.ValueChanged += selectionChanged;
			dStartPicker.Validating += startPicker_Validating;
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.FlatStyle = FlatStyle.System;
			label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.FlatStyle = FlatStyle.System;
			label1.Name = "label1";
			// 
			// chkAutoRange
			// 
			resources.ApplyResources(chkAutoRange, "chkAutoRange");
			chkAutoRange.Name = "chkAutoRange";
			chkAutoRange.CheckedChanged += chkAutoRange_CheckedChanged;
			// 
			// AbsoluteRangeCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(groupBox1);
			this.Name = "AbsoluteRangeCtrl";
			groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private GroupBox groupBox1;
		private DateTimePicker dEndPicker;
		private DateTimePicker dStartPicker;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private CheckBox chkAutoRange;
	}
}
