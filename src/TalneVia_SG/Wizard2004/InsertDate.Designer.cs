using System;

namespace Wizard2004 {
	public partial class InsertDate : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.MonthCalendar calendar;
		private System.Windows.Forms.Panel buttonPanel;

        public System.DateTime Date
        {
            get { return calendar.SelectionStart; }
            set { calendar.SelectionStart = value; }
        }

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertDate));
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.calendar = new System.Windows.Forms.MonthCalendar();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "button1");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "button1";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "button2");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "button2";
            // 
            // calendar
            // 
            resources.ApplyResources(this.calendar, "monthCalendar1");
            this.calendar.MaxSelectionCount = 1;
            this.calendar.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.calendar.Name = "monthCalendar1";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.okButton);
            resources.ApplyResources(this.buttonPanel, "panel1");
            this.buttonPanel.Name = "panel1";
            // 
            // InsertDate
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.calendar);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertDate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
