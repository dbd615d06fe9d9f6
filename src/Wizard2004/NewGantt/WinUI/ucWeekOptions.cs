/*
 * Shows a chart policy's week settings: which of Thursday to Sunday count as weekend days, and
 * whether the first day of the week follows a style default or a custom choice of Sunday or
 * Monday. SetControls copies chartPolicy.TimelinesHeader into the editors. Each editor's change
 * handler writes back into that same header and then calls OnChanged. Every handler returns at
 * once while init is set, so updates made by code are not written back into the policy. The two
 * first-day handlers set init themselves around the changes they make to each other's control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace NewGantt.WinUI
{
	/// <summary>
	/// Week options user control
	/// </summary>
	public class ucWeekOptions: GanttUserControlBase
	{
        private IContainer components;
        /// <summary>
        /// The four checkboxes map one-to-one to Thursday, Friday, Saturday and Sunday in
        /// TimelinesHeader.WeekendDays; other days are neither shown nor touched.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit uxWE_Sunday;
        private DevExpress.XtraEditors.CheckEdit uxWE_Saturday;
        private DevExpress.XtraEditors.CheckEdit uxWE_Friday;
        private DevExpress.XtraEditors.CheckEdit uxWE_Thursday;
        /// <summary>
        /// Lives in uxWeekNumberRuleGroup, which the constructor hides.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup uxWeekCountStarts;
        private DevExpress.XtraEditors.GroupControl uxWeekNumberRuleGroup;
        private DevExpress.XtraEditors.GroupControl uxWeekendDaysGroup;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.GroupControl uxFirstDayOfTheWeekGroup;
        private DevExpress.XtraEditors.RadioGroup uxFirstDayOfTheWeek;
        private DevExpress.XtraEditors.CheckEdit uxAutoFirstDay;
        private TableLayoutPanel tableLayoutPanel2;

		/// <summary>
		/// Constructor
		/// </summary>
		public ucWeekOptions()
		{
            this.InitializeComponent();

            // Item 0 is Sunday and item 1 is Monday; SetControls and both first-day handlers rely
            // on that order.
            uxWeekNumberRuleGroup.Visible = false;
            uxFirstDayOfTheWeek.Properties.Items[0].Description = Wizard2004.Resources.Sunday;
            uxFirstDayOfTheWeek.Properties.Items[1].Description = Wizard2004.Resources.Monday;
        }


		/// <summary>
		/// Sets controls according to the policy parameters 
		/// </summary>
		protected override void SetControls()
		{
			uxAutoFirstDay.Checked = ! chartPolicy.TimelinesHeader.FirstDayOfTheWeekIsCustom;
			// Any day other than Sunday selects item 1, Monday; a stored Saturday, for example,
			// shows as Monday.
			uxFirstDayOfTheWeek.SelectedIndex = (chartPolicy.TimelinesHeader.FirstDayOfTheWeek == DayOfWeek.Sunday) ? 0 : 1;

			uxWE_Thursday.Checked = chartPolicy.TimelinesHeader.WeekendDays.Contains(DayOfWeek.Thursday);
			uxWE_Friday.Checked = chartPolicy.TimelinesHeader.WeekendDays.Contains(DayOfWeek.Friday);
			uxWE_Saturday.Checked = chartPolicy.TimelinesHeader.WeekendDays.Contains(DayOfWeek.Saturday);
			uxWE_Sunday.Checked = chartPolicy.TimelinesHeader.WeekendDays.Contains(DayOfWeek.Sunday);
		}

		/// <summary>
		/// Checking adds the day to WeekendDays and unchecking removes it; the Friday, Saturday and
		/// Sunday handlers follow the same pattern.
		/// </summary>
		private void uxWE_Thursday_CheckedChanged(object sender, EventArgs e)
		{
			if( init ) return;
			if( uxWE_Thursday.Checked )
				chartPolicy.TimelinesHeader.WeekendDays.Add( DayOfWeek.Thursday );
			else
				chartPolicy.TimelinesHeader.WeekendDays.Remove( DayOfWeek.Thursday );
			OnChanged();
		}

		private void uxWE_Friday_CheckedChanged(object sender, EventArgs e)
		{
			if( init ) return;
			if( uxWE_Friday.Checked )
				chartPolicy.TimelinesHeader.WeekendDays.Add( DayOfWeek.Friday );
			else
				chartPolicy.TimelinesHeader.WeekendDays.Remove( DayOfWeek.Friday );
			OnChanged();
		}

		private void uxWE_Saturday_CheckedChanged(object sender, EventArgs e)
		{
			if( init ) return;
			if( uxWE_Saturday.Checked )
				chartPolicy.TimelinesHeader.WeekendDays.Add( DayOfWeek.Saturday );
			else
				chartPolicy.TimelinesHeader.WeekendDays.Remove( DayOfWeek.Saturday );
			OnChanged();
		}

		private void uxWE_Sunday_CheckedChanged(object sender, EventArgs e)
		{
			if( init ) return;
			if( uxWE_Sunday.Checked )
				chartPolicy.TimelinesHeader.WeekendDays.Add( DayOfWeek.Sunday );
			else
				chartPolicy.TimelinesHeader.WeekendDays.Remove( DayOfWeek.Sunday );
			OnChanged();
		}

		private void uxWeekCountStarts_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void uxAutoFirstDay_CheckedChanged(object sender, EventArgs e)
		{
            if (init) return;
            // init is raised before uxFirstDayOfTheWeek is changed, so its handler does not run
            // and flip the policy back to custom.
            init = true;
            chartPolicy.TimelinesHeader.FirstDayOfTheWeekIsCustom = ! uxAutoFirstDay.Checked;
			// Clearing the week cells makes the week timeline use the new first-day setting.
			chartPolicy.TimelinesHeader[IntervalType.Week].Cells.Clear();
			if( ! chartPolicy.TimelinesHeader.FirstDayOfTheWeekIsCustom )
			{
				// Going back to automatic takes the first day from the style controller and shows
				// it in the radio group.
				chartPolicy.TimelinesHeader.FirstDayOfTheWeek = styleController.FirstDayOfTheWeek;		//Default
				uxFirstDayOfTheWeek.SelectedIndex = (chartPolicy.TimelinesHeader.FirstDayOfTheWeek == DayOfWeek.Sunday) ? 0 : 1;
			}
            init = false;
            OnChanged();
        }

        private void uxFirstDayOfTheWeek_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (init) return;
            if (uxFirstDayOfTheWeek.SelectedIndex == 0)
            {
                chartPolicy.TimelinesHeader.FirstDayOfTheWeek = DayOfWeek.Sunday;
            }
            else
            {
                chartPolicy.TimelinesHeader.FirstDayOfTheWeek = DayOfWeek.Monday;
            }
            // Applies only when the style controller asks for it: Sunday gives
            // CalendarWeekRule.FirstDay and Monday gives FirstFourDayWeek.
            if (styleController.CalculateWeekNumberingRule)
            {
                chartPolicy.TimelinesHeader.WeekNumberRule = (chartPolicy.TimelinesHeader.FirstDayOfTheWeek == DayOfWeek.Sunday) ? System.Globalization.CalendarWeekRule.FirstDay : System.Globalization.CalendarWeekRule.FirstFourDayWeek;
            }
            chartPolicy.TimelinesHeader.FirstDayOfTheWeekIsCustom = true;
            chartPolicy.TimelinesHeader[IntervalType.Week].Cells.Clear();
            // Unchecking the auto box under init keeps uxAutoFirstDay_CheckedChanged from
            // resetting the day just chosen.
            init = true;
            uxAutoFirstDay.Checked = false;
            init = false;
            OnChanged();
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
        /// Builds the group boxes and editors, loads captions and layout from resources, and wires
        /// the change handlers; the weekend grid puts Thursday and Saturday in the first row and
        /// Friday and Sunday in the second.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewGantt.WinUI.ucWeekOptions));
            this.uxWE_Sunday = new DevExpress.XtraEditors.CheckEdit();
            this.uxWE_Saturday = new DevExpress.XtraEditors.CheckEdit();
            this.uxWE_Friday = new DevExpress.XtraEditors.CheckEdit();
            this.uxWE_Thursday = new DevExpress.XtraEditors.CheckEdit();
            this.uxWeekCountStarts = new DevExpress.XtraEditors.RadioGroup();
            this.uxWeekNumberRuleGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxWeekendDaysGroup = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uxFirstDayOfTheWeekGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxFirstDayOfTheWeek = new DevExpress.XtraEditors.RadioGroup();
            this.uxAutoFirstDay = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.uxWE_Sunday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWE_Saturday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWE_Friday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWE_Thursday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeekCountStarts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeekNumberRuleGroup)).BeginInit();
            this.uxWeekNumberRuleGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeekendDaysGroup)).BeginInit();
            this.uxWeekendDaysGroup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFirstDayOfTheWeekGroup)).BeginInit();
            this.uxFirstDayOfTheWeekGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFirstDayOfTheWeek.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoFirstDay.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxWE_Sunday
            // 
            resources.ApplyResources(this.uxWE_Sunday, "uxWE_Sunday");
            this.uxWE_Sunday.Name = "uxWE_Sunday";
            this.uxWE_Sunday.Properties.AutoWidth = true;
            this.uxWE_Sunday.Properties.Caption = resources.GetString("uxWE_Sunday.Properties.Caption");
            this.uxWE_Sunday.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWE_Sunday.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxWE_Sunday.CheckedChanged += new System.EventHandler(this.uxWE_Sunday_CheckedChanged);
            // 
            // uxWE_Saturday
            // 
            resources.ApplyResources(this.uxWE_Saturday, "uxWE_Saturday");
            this.uxWE_Saturday.Name = "uxWE_Saturday";
            this.uxWE_Saturday.Properties.AutoWidth = true;
            this.uxWE_Saturday.Properties.Caption = resources.GetString("uxWE_Saturday.Properties.Caption");
            this.uxWE_Saturday.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWE_Saturday.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxWE_Saturday.CheckedChanged += new System.EventHandler(this.uxWE_Saturday_CheckedChanged);
            // 
            // uxWE_Friday
            // 
            resources.ApplyResources(this.uxWE_Friday, "uxWE_Friday");
            this.uxWE_Friday.Name = "uxWE_Friday";
            this.uxWE_Friday.Properties.AutoWidth = true;
            this.uxWE_Friday.Properties.Caption = resources.GetString("uxWE_Friday.Properties.Caption");
            this.uxWE_Friday.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWE_Friday.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxWE_Friday.CheckedChanged += new System.EventHandler(this.uxWE_Friday_CheckedChanged);
            // 
            // uxWE_Thursday
            // 
            resources.ApplyResources(this.uxWE_Thursday, "uxWE_Thursday");
            this.uxWE_Thursday.Name = "uxWE_Thursday";
            this.uxWE_Thursday.Properties.AutoWidth = true;
            this.uxWE_Thursday.Properties.Caption = resources.GetString("uxWE_Thursday.Properties.Caption");
            this.uxWE_Thursday.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWE_Thursday.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxWE_Thursday.CheckedChanged += new System.EventHandler(this.uxWE_Thursday_CheckedChanged);
            // 
            // uxWeekCountStarts
            // 
            resources.ApplyResources(this.uxWeekCountStarts, "uxWeekCountStarts");
            this.uxWeekCountStarts.Name = "uxWeekCountStarts";
            this.uxWeekCountStarts.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxWeekCountStarts.Properties.Appearance.BackColor")));
            this.uxWeekCountStarts.Properties.Appearance.Options.UseBackColor = true;
            this.uxWeekCountStarts.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxWeekCountStarts.Properties.Columns = 1;
            this.uxWeekCountStarts.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxWeekCountStarts.Properties.Items"), resources.GetString("uxWeekCountStarts.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxWeekCountStarts.Properties.Items2"), resources.GetString("uxWeekCountStarts.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxWeekCountStarts.Properties.Items4"), resources.GetString("uxWeekCountStarts.Properties.Items5"))});
            this.uxWeekCountStarts.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWeekCountStarts.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxWeekCountStarts.SelectedIndexChanged += new System.EventHandler(this.uxWeekCountStarts_SelectedIndexChanged);
            // 
            // uxWeekNumberRuleGroup
            // 
            resources.ApplyResources(this.uxWeekNumberRuleGroup, "uxWeekNumberRuleGroup");
            this.uxWeekNumberRuleGroup.Controls.Add(this.uxWeekCountStarts);
            this.uxWeekNumberRuleGroup.Name = "uxWeekNumberRuleGroup";
            // 
            // uxWeekendDaysGroup
            // 
            resources.ApplyResources(this.uxWeekendDaysGroup, "uxWeekendDaysGroup");
            this.uxWeekendDaysGroup.Controls.Add(this.tableLayoutPanel1);
            this.uxWeekendDaysGroup.Name = "uxWeekendDaysGroup";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uxWE_Sunday, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxWE_Thursday, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxWE_Saturday, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxWE_Friday, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // uxFirstDayOfTheWeekGroup
            // 
            resources.ApplyResources(this.uxFirstDayOfTheWeekGroup, "uxFirstDayOfTheWeekGroup");
            this.uxFirstDayOfTheWeekGroup.Controls.Add(this.tableLayoutPanel2);
            this.uxFirstDayOfTheWeekGroup.Name = "uxFirstDayOfTheWeekGroup";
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
            this.uxFirstDayOfTheWeek.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.uxFirstDayOfTheWeek.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxFirstDayOfTheWeek.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxFirstDayOfTheWeek.SelectedIndexChanged += new System.EventHandler(this.uxFirstDayOfTheWeek_SelectedIndexChanged);
            // 
            // uxAutoFirstDay
            // 
            resources.ApplyResources(this.uxAutoFirstDay, "uxAutoFirstDay");
            this.uxAutoFirstDay.Name = "uxAutoFirstDay";
            this.uxAutoFirstDay.Properties.AutoWidth = true;
            this.uxAutoFirstDay.Properties.Caption = resources.GetString("uxAutoFirstDay.Properties.Caption");
            this.uxAutoFirstDay.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAutoFirstDay.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxAutoFirstDay.CheckedChanged += new System.EventHandler(this.uxAutoFirstDay_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.uxAutoFirstDay, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.uxFirstDayOfTheWeek, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // ucWeekOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxWeekNumberRuleGroup);
            this.Controls.Add(this.uxWeekendDaysGroup);
            this.Controls.Add(this.uxFirstDayOfTheWeekGroup);
            this.Name = "ucWeekOptions";
            ((System.ComponentModel.ISupportInitialize)(this.uxWE_Sunday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWE_Saturday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWE_Friday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWE_Thursday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeekCountStarts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeekNumberRuleGroup)).EndInit();
            this.uxWeekNumberRuleGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxWeekendDaysGroup)).EndInit();
            this.uxWeekendDaysGroup.ResumeLayout(false);
            this.uxWeekendDaysGroup.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFirstDayOfTheWeekGroup)).EndInit();
            this.uxFirstDayOfTheWeekGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxFirstDayOfTheWeek.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoFirstDay.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
