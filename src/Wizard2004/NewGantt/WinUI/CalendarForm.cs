/*
 * A dialog that hosts a CalendarControl with OK and Cancel buttons and passes its Date, DateRange
 * and ObjectName through to the caller. Before building its controls, the constructor swaps the
 * thread culture for a copy that uses the requested first weekday. FormClosed puts the saved
 * culture back. Pressing Enter in the calendar closes the dialog as OK.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

using NewGantt.WinUI;
using System.Threading;
using System.Globalization;

namespace NewGantt.WinUI
{
	public class CalendarForm : Form
	{
		/// <summary>
		/// A copy of the culture in effect before the dialog opened, restored when the form closes.
		/// </summary>
		System.Globalization.CultureInfo cultSaved;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton uxOK;
		private DevExpress.XtraEditors.SimpleButton uxCancel;
		private CalendarControl uxDateRange;

		public CalendarForm(DayOfWeek firstDayOfWeek, System.Globalization.CalendarWeekRule weekNumberRule)
		{
			// The thread culture is changed for the life of the dialog and restored only in
			// FormClosed; a form that is never closed leaves the changed culture in place.
			cultSaved = Thread.CurrentThread.CurrentCulture.Clone() as CultureInfo;
			CultureInfo culture = Thread.CurrentThread.CurrentCulture.Clone() as CultureInfo;
			culture.DateTimeFormat.FirstDayOfWeek = firstDayOfWeek;
			// Set before InitializeComponent so the controls built there already see the chosen
			// first weekday.
			Thread.CurrentThread.CurrentCulture = culture;
         InitializeComponent();
			// Applied after InitializeComponent, which sets Sunday.
			uxDateRange.FirstDayOfWeek = firstDayOfWeek;
			uxDateRange.WeekNumberRule = weekNumberRule;
		}

		/// <summary>
		/// Setting DateRange or Date puts the embedded control into range or single mode; after OK
		/// the caller reads back the matching property.
		/// </summary>
		public DateRange DateRange
		{
			get {return uxDateRange.DateRange;}
			set {uxDateRange.DateRange = value;}
		}

		public DateTime Date
		{
			get {return uxDateRange.Date;}
			set {uxDateRange.Date = value;}
		}

		public string ObjectName
		{
			get {return uxDateRange.ObjectName;}
			set {uxDateRange.ObjectName = value;}
		}

		private void CalendarForm_Load(object sender, System.EventArgs e)
		{
		}

		private void CalendarForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (cultSaved != null)
				Thread.CurrentThread.CurrentCulture = cultSaved;
		}

		private void uxDateRange_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the calendar confirms like the OK button.
			if (e.KeyCode == Keys.Return)
			{
				// The result is set before Close, so ShowDialog returns OK.
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// OK and Cancel are the accept and cancel buttons, so Escape also closes the dialog with
		/// Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.uxCancel = new DevExpress.XtraEditors.SimpleButton();
			this.uxOK = new DevExpress.XtraEditors.SimpleButton();
			this.uxDateRange = new CalendarControl();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.uxCancel);
			this.panel1.Controls.Add(this.uxOK);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// uxCancel
			// 
			resources.ApplyResources(this.uxCancel, "uxCancel");
			this.uxCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.uxCancel.Name = "uxCancel";
			// 
			// uxOK
			// 
			resources.ApplyResources(this.uxOK, "uxOK");
			this.uxOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.uxOK.Name = "uxOK";
			// 
			// uxDateRange
			// 
			this.uxDateRange.Date = new System.DateTime(2016, 1, 1, 0, 0, 0, 0);
			resources.ApplyResources(this.uxDateRange, "uxDateRange");
			this.uxDateRange.FirstDayOfWeek = System.DayOfWeek.Sunday;
			this.uxDateRange.Name = "uxDateRange";
			this.uxDateRange.ObjectName = "Chart Range:";
			this.uxDateRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uxDateRange_KeyDown);
			// 
			// CalendarForm
			// 
			this.AcceptButton = this.uxOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.uxCancel;
			this.Controls.Add(this.uxDateRange);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CalendarForm";
			this.ShowInTaskbar = false;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CalendarForm_FormClosed);
			this.Load += new System.EventHandler(this.CalendarForm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
