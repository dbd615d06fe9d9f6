/*
 * A fixed, topmost dialog that lets the user pick one date on a month calendar and does not accept
 * Saturdays or Sundays. Each calendar date change re-bolds the weekdays in the displayed range,
 * and every date event runs SetError, which sets or clears an error icon on the OK button. The
 * calendar's Validating event and the form's Closing event share one handler that cancels on a
 * weekend date, so the dialog stays open until a weekday is chosen. Setting SelectedDate moves the
 * calendar and re-bolds it; reading it returns the selection start.
 */
#region Namespace
using System;
using System.Text;
using System.Windows.Forms;
#endregion
namespace Wizard2004 {
	public class ConversionDateSelectionDlg : System.Windows.Forms.Form {
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.ComponentModel.IContainer components;

		public ConversionDateSelectionDlg() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Set after InitializeComponent so it replaces any icon that ApplyResources gave the
            // form.
            this.Icon = WizardResourceManager.FormIcon;
		}
		#region Dispose
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region InitializeComponent
		#region InitializeComponent
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConversionDateSelectionDlg));
            this.btnOK = new System.Windows.Forms.Button();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.errorProvider1.SetError(this.btnOK, resources.GetString("btnOK.Error"));
            this.errorProvider1.SetIconAlignment(this.btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding"))));
            this.btnOK.Name = "btnOK";
            // 
            // monthCalendar1
            // 
            resources.ApplyResources(this.monthCalendar1, "monthCalendar1");
            this.errorProvider1.SetError(this.monthCalendar1, resources.GetString("monthCalendar1.Error"));
            this.errorProvider1.SetIconAlignment(this.monthCalendar1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("monthCalendar1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.monthCalendar1, ((int)(resources.GetObject("monthCalendar1.IconPadding"))));
            this.monthCalendar1.MaxSelectionCount = 1;
            this.monthCalendar1.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateChanged);
            this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            this.monthCalendar1.Validating += new System.ComponentModel.CancelEventHandler(this.monthCalendar1_Validating);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // ConversionDateSelectionDlg
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ConversionDateSelectionDlg";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.monthCalendar1_Validating);
            this.Load += new System.EventHandler(this.ConversionDateSelectionDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#endregion
		#region Methods
		#region monthCalendar1_Validating
		private void monthCalendar1_Validating(object sender, System.ComponentModel.CancelEventArgs  e) {
			// Also wired to the form's Closing event, so a weekend selection cancels both leaving
			// the calendar and closing the dialog.
			e.Cancel = this.SetError(this.monthCalendar1.SelectionStart);
		}
		#endregion
		#region monthCalendar1_DateSelected
		private void monthCalendar1_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e) {
			this.SetError(e.Start);
		}
		#endregion
		#region monthCalendar1_DateChanged
		private void monthCalendar1_DateChanged(Object sender, System.Windows.Forms.DateRangeEventArgs e) {
			// Passing false includes the partly shown leading and trailing days, so those weekdays
			// get bolded too.
			System.Windows.Forms.SelectionRange dispRange = this.monthCalendar1.GetDisplayRange(false);

			this.BoldWorkingDays(dispRange.Start, dispRange.End);
			this.SetError(e.Start);
		}
		#endregion
		#region SetError
		/// <summary>
		/// Returns if error and sets error
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		private bool SetError(System.DateTime date) {
			// A Saturday sets the message on btnOK and returns true; a Monday clears the error
			// with an empty string and returns false.
			if( date.DayOfWeek == System.DayOfWeek.Saturday || date.DayOfWeek == System.DayOfWeek.Sunday ) {
				this.errorProvider1.SetError(btnOK, MSG_INVALID_DATE);
				return true;
			} else {
				this.errorProvider1.SetError(btnOK, string.Empty);
				return false;
			}
		}
		#endregion
		#region BoldWorkingDays
		private void BoldWorkingDays(System.DateTime start, System.DateTime end) {
			// Clearing first keeps bolded dates from a previously displayed range from building
			// up.
			this.monthCalendar1.RemoveAllBoldedDates();
			
			// The end date is inclusive, so a Monday to Sunday range bolds five days.
			while(start <= end) {
				if( start.DayOfWeek != System.DayOfWeek.Saturday && start.DayOfWeek != System.DayOfWeek.Sunday ) {
					this.monthCalendar1.AddBoldedDate(start);
				}

				start = start.AddDays(1);
			}

			// Without this call the added bold dates are not repainted.
			this.monthCalendar1.UpdateBoldedDates();
		}
		#endregion
		private void ConversionDateSelectionDlg_Load( object sender, System.EventArgs e ) {
		
		}
		#endregion

		#region Properties
		#region SelectedDate
		public System.DateTime SelectedDate {
			get {
				return this.monthCalendar1.SelectionStart;
			}
			set {
				this.monthCalendar1.SetDate(value);
				System.Windows.Forms.SelectionRange dispRange = this.monthCalendar1.GetDisplayRange(false);

				// The display range can shift to another month after SetDate, so the bolding is
				// rebuilt for it.
				this.BoldWorkingDays(dispRange.Start, dispRange.End);
			}
		}
		#endregion
		#endregion

		#region Constants
		#region MSG_INVALID_DATE
		static string MSG_INVALID_DATE = Resources.Invalid_Start_Date_Start_date_;
		#endregion
		#endregion
	}
}
