/*
 * A fixed-size dialog collects fill-series settings: orientation, fill type, date unit, a trend
 * flag and start and stop numbers. All text, sizes and positions come from the resource manager.
 * The only runtime logic ties whether the date-unit group is enabled to whether the Date choice is
 * checked.
 */
using System;
using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// Each group box makes its own radio buttons exclusive; the defaults are Rows, Linear and Day.
	/// </summary>
	public class DataSeries2 : Form
	{
		private System.ComponentModel.IContainer components;
		private Panel buttonPanel;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private GroupBox gbSeriesIn;
		private GroupBox gbType;
		private GroupBox gbDateUnit;
		private CheckBox chbTrend;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton rbColumns;
		private System.Windows.Forms.RadioButton rbRows;
		private System.Windows.Forms.RadioButton rbAutoFill;
		private System.Windows.Forms.RadioButton rbGrowth;
		private System.Windows.Forms.RadioButton rbDate;
		private System.Windows.Forms.RadioButton rbLinear;
		private System.Windows.Forms.RadioButton rbYear;
		private System.Windows.Forms.RadioButton rbDay;
		private System.Windows.Forms.RadioButton rbWeekday;
		private System.Windows.Forms.RadioButton rbMonth;
		private System.Windows.Forms.NumericUpDown tbStart;
		private System.Windows.Forms.NumericUpDown tbStop;

		public DataSeries2()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only a Date fill uses a date unit, so the group follows it. This handler fires only on a
		/// change, and Linear starts checked, so the group's first state comes from the resources.
		/// </summary>
		private void rbDate_CheckedChanged(object sender, EventArgs e)
		{
			gbDateUnit.Enabled = rbDate.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended on each container, and both NumericUpDown controls stay between
		/// BeginInit and EndInit until every property is set. This lets their resource-applied
		/// ranges and values be checked once at EndInit rather than against limits that are only
		/// partly set.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSeries2));
			buttonPanel = new System.Windows.Forms.Panel();
			btnCancel = new System.Windows.Forms.Button();
			btnOK = new System.Windows.Forms.Button();
			gbSeriesIn = new System.Windows.Forms.GroupBox();
			rbColumns = new System.Windows.Forms.RadioButton();
			rbRows = new System.Windows.Forms.RadioButton();
			gbType = new System.Windows.Forms.GroupBox();
			rbAutoFill = new System.Windows.Forms.RadioButton();
			rbGrowth = new System.Windows.Forms.RadioButton();
			rbDate = new System.Windows.Forms.RadioButton();
			rbLinear = new System.Windows.Forms.RadioButton();
			gbDateUnit = new System.Windows.Forms.GroupBox();
			rbYear = new System.Windows.Forms.RadioButton();
			rbDay = new System.Windows.Forms.RadioButton();
			rbWeekday = new System.Windows.Forms.RadioButton();
			rbMonth = new System.Windows.Forms.RadioButton();
			chbTrend = new System.Windows.Forms.CheckBox();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			tbStart = new System.Windows.Forms.NumericUpDown();
			tbStop = new System.Windows.Forms.NumericUpDown();
			buttonPanel.SuspendLayout();
			gbSeriesIn.SuspendLayout();
			gbType.SuspendLayout();
			gbDateUnit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(tbStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(tbStop)).BeginInit();
			SuspendLayout();
			// 
			// buttonPanel
			// 
			resources.ApplyResources(buttonPanel, "panel1");
			buttonPanel.Controls.Add(btnCancel);
			buttonPanel.Controls.Add(btnOK);
			buttonPanel.Name = "panel1";
			// 
			// btnCancel
			// 
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Name = "btnCancel";
			// 
			// btnOK
			// 
			resources.ApplyResources(btnOK, "btnOK");
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Name = "btnOK";
			// 
			// gbSeriesIn
			// 
			resources.ApplyResources(gbSeriesIn, "gbSeriesIn");
			gbSeriesIn.Controls.Add(rbColumns);
			gbSeriesIn.Controls.Add(rbRows);
			gbSeriesIn.Name = "gbSeriesIn";
			gbSeriesIn.TabStop = false;
			// 
			// rbColumns
			// 
			resources.ApplyResources(rbColumns, "rbColumns");
			rbColumns.Name = "rbColumns";
			rbColumns.UseVisualStyleBackColor = true;
			// 
			// rbRows
			// 
			resources.ApplyResources(rbRows, "rbRows");
			rbRows.Checked = true;
			rbRows.Name = "rbRows";
			rbRows.TabStop = true;
			rbRows.UseVisualStyleBackColor = true;
			// 
			// gbType
			// 
			resources.ApplyResources(gbType, "gbType");
			gbType.Controls.Add(rbAutoFill);
			gbType.Controls.Add(rbGrowth);
			gbType.Controls.Add(rbDate);
			gbType.Controls.Add(rbLinear);
			gbType.Name = "gbType";
			gbType.TabStop = false;
			// 
			// rbAutoFill
			// 
			resources.ApplyResources(rbAutoFill, "rbAutoFill");
			rbAutoFill.Name = "rbAutoFill";
			rbAutoFill.UseVisualStyleBackColor = true;
			// 
			// rbGrowth
			// 
			resources.ApplyResources(rbGrowth, "rbGrowth");
			rbGrowth.Name = "rbGrowth";
			rbGrowth.UseVisualStyleBackColor = true;
			// 
			// rbDate
			// 
			resources.ApplyResources(rbDate, "rbDate");
			rbDate.Name = "rbDate";
			rbDate.UseVisualStyleBackColor = true;
			rbDate.CheckedChanged += new EventHandler(rbDate_CheckedChanged);
			// 
			// rbLinear
			// 
			resources.ApplyResources(rbLinear, "rbLinear");
			rbLinear.Checked = true;
			rbLinear.Name = "rbLinear";
			rbLinear.TabStop = true;
			rbLinear.UseVisualStyleBackColor = true;
			// 
			// gbDateUnit
			// 
			resources.ApplyResources(gbDateUnit, "gbDateUnit");
			gbDateUnit.Controls.Add(rbYear);
			gbDateUnit.Controls.Add(rbDay);
			gbDateUnit.Controls.Add(rbWeekday);
			gbDateUnit.Controls.Add(rbMonth);
			gbDateUnit.Name = "gbDateUnit";
			gbDateUnit.TabStop = false;
			// 
			// rbYear
			// 
			resources.ApplyResources(rbYear, "rbYear");
			rbYear.Name = "rbYear";
			rbYear.UseVisualStyleBackColor = true;
			// 
			// rbDay
			// 
			resources.ApplyResources(rbDay, "rbDay");
			rbDay.Checked = true;
			rbDay.Name = "rbDay";
			rbDay.TabStop = true;
			rbDay.UseVisualStyleBackColor = true;
			// 
			// rbWeekday
			// 
			resources.ApplyResources(rbWeekday, "rbWeekday");
			rbWeekday.Name = "rbWeekday";
			rbWeekday.UseVisualStyleBackColor = true;
			// 
			// rbMonth
			// 
			resources.ApplyResources(rbMonth, "rbMonth");
			rbMonth.Name = "rbMonth";
			rbMonth.UseVisualStyleBackColor = true;
			// 
			// chbTrend
			// 
			resources.ApplyResources(chbTrend, "chbTrend");
			chbTrend.Name = "chbTrend";
			chbTrend.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// tbStart
			// 
			resources.ApplyResources(tbStart, "tbStart");
			tbStart.Name = "tbStart";
			// 
			// tbStop
			// 
			resources.ApplyResources(tbStop, "tbStop");
			tbStop.Name = "tbStop";
			// 
			// DataSeries2
			// 
			AcceptButton = btnOK;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = btnCancel;
			Controls.Add(tbStop);
			Controls.Add(tbStart);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(chbTrend);
			Controls.Add(gbDateUnit);
			Controls.Add(gbType);
			Controls.Add(gbSeriesIn);
			Controls.Add(buttonPanel);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DataSeries";
			ShowIcon = false;
			ShowInTaskbar = false;
			buttonPanel.ResumeLayout(false);
			gbSeriesIn.ResumeLayout(false);
			gbSeriesIn.PerformLayout();
			gbType.ResumeLayout(false);
			gbType.PerformLayout();
			gbDateUnit.ResumeLayout(false);
			gbDateUnit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(tbStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(tbStop)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
