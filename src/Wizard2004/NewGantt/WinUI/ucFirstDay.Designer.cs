namespace NewGantt.WinUI {
    partial class ucFirstDay {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.GroupBox uxFirstDayOfWeekGroup;
		private DevExpress.XtraEditors.RadioGroup uxFirstDayOfTheWeek;
		private DevExpress.XtraEditors.CheckEdit uxSystemFirstDay;
        
        #region 구현 코드

        private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucFirstDay));
			this.uxFirstDayOfWeekGroup = new System.Windows.Forms.GroupBox();
			this.uxFirstDayOfTheWeek = new DevExpress.XtraEditors.RadioGroup();
			this.uxSystemFirstDay = new DevExpress.XtraEditors.CheckEdit();
			this.uxFirstDayOfWeekGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxFirstDayOfTheWeek.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxSystemFirstDay.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// uxFirstDayOfWeekGroup
			// 
			this.uxFirstDayOfWeekGroup.Controls.Add(this.uxFirstDayOfTheWeek);
			this.uxFirstDayOfWeekGroup.Controls.Add(this.uxSystemFirstDay);
			resources.ApplyResources(this.uxFirstDayOfWeekGroup, "uxFirstDayOfWeekGroup");
			this.uxFirstDayOfWeekGroup.Name = "uxFirstDayOfWeekGroup";
			this.uxFirstDayOfWeekGroup.TabStop = false;
			// 
			// uxFirstDayOfTheWeek
			// 
			resources.ApplyResources(this.uxFirstDayOfTheWeek, "uxFirstDayOfTheWeek");
			this.uxFirstDayOfTheWeek.Name = "uxFirstDayOfTheWeek";
			this.uxFirstDayOfTheWeek.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxFirstDayOfTheWeek.Properties.Appearance.BackColor")));
			this.uxFirstDayOfTheWeek.Properties.Appearance.Options.UseBackColor = true;
			this.uxFirstDayOfTheWeek.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.uxFirstDayOfTheWeek.Properties.Columns = 2;
			this.uxFirstDayOfTheWeek.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxFirstDayOfTheWeek.Properties.Items"), resources.GetString("uxFirstDayOfTheWeek.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxFirstDayOfTheWeek.Properties.Items2"), resources.GetString("uxFirstDayOfTheWeek.Properties.Items3"))});
			this.uxFirstDayOfTheWeek.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxFirstDayOfTheWeek.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxFirstDayOfTheWeek.SelectedIndexChanged += new System.EventHandler(this.uxSundayMonday_SelectedIndexChanged);
			// 
			// uxSystemFirstDay
			// 
			resources.ApplyResources(this.uxSystemFirstDay, "uxSystemFirstDay");
			this.uxSystemFirstDay.Name = "uxSystemFirstDay";
			this.uxSystemFirstDay.Properties.Caption = resources.GetString("uxSystemFirstDay.Properties.Caption");
			this.uxSystemFirstDay.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxSystemFirstDay.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			// 
			// ucFirstDay
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uxFirstDayOfWeekGroup);
			this.Name = "ucFirstDay";
			this.uxFirstDayOfWeekGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uxFirstDayOfTheWeek.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxSystemFirstDay.Properties)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
