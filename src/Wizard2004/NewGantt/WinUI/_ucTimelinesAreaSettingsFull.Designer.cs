namespace NewGantt.WinUI
{
    partial class _ucTimelinesAreaSettingsFull
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ucTimelinesAreaSettingsFull));
            this.uxTimelineAreaGroup = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutTimeSettings = new System.Windows.Forms.TableLayoutPanel();
            this.uxMonthShow = new DevExpress.XtraEditors.CheckEdit();
            this.uxYearsShade = new DevExpress.XtraEditors.CheckEdit();
            this.uxYearsSep = new DevExpress.XtraEditors.CheckEdit();
            this.uxHeaderSep = new DevExpress.XtraEditors.LabelControl();
            this.uxWeeksShow = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.uxHightlightWeekends = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.uxDaysShow = new DevExpress.XtraEditors.CheckEdit();
            this.uxQuartersShow = new DevExpress.XtraEditors.CheckEdit();
            this.uxYearsShow = new DevExpress.XtraEditors.CheckEdit();
            this.uxDaysSep = new DevExpress.XtraEditors.CheckEdit();
            this.uxWeeksSep = new DevExpress.XtraEditors.CheckEdit();
            this.uxQuartersSep = new DevExpress.XtraEditors.CheckEdit();
            this.uxDaysShade = new DevExpress.XtraEditors.CheckEdit();
            this.uxWeeksShade = new DevExpress.XtraEditors.CheckEdit();
            this.uxMonthShade = new DevExpress.XtraEditors.CheckEdit();
            this.uxQuartersShade = new DevExpress.XtraEditors.CheckEdit();
            this.cmbFormatDays = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbFormatWeeks = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbFormatMonths = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbFormatQuarters = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbFormatYears = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.uxWeekendsLabel = new DevExpress.XtraEditors.LabelControl();
            this.uxMonthSep = new DevExpress.XtraEditors.CheckEdit();
            this.uxHeaderShade = new DevExpress.XtraEditors.LabelControl();
            this.uxYearsColor = new ColorComboBox();
            this.uxYearsColorAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxQuartersColor = new ColorComboBox();
            this.uxMonthsColor = new ColorComboBox();
            this.uxWeeksColor = new ColorComboBox();
            this.uxDaysColor = new ColorComboBox();
            this.uxQuartersColorAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxMonthsColorAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxWeeksColorAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxDaysColorAuto = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.uxZebraLabel = new DevExpress.XtraEditors.LabelControl();
            this.uxHeaderColor = new ColorComboBox();
            this.uxHeaderColorAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxZebraColorAuto = new DevExpress.XtraEditors.CheckEdit();
            this.uxGridlinesLabel = new DevExpress.XtraEditors.LabelControl();
            this.uxZebraColor = new ColorComboBox();
            this.uxGridlinesColor = new ColorComboBox();
            this.uxGridlinesColorAuto = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.uxDateRangeGroup = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uxAutoDateRange = new DevExpress.XtraEditors.RadioGroup();
            this.uxStartDate = new DevExpress.XtraEditors.DateEdit();
            this.uxEndDate = new DevExpress.XtraEditors.DateEdit();
            this.uxCalendar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxTimelineAreaGroup)).BeginInit();
            this.uxTimelineAreaGroup.SuspendLayout();
            this.tableLayoutTimeSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMonthShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxYearsShade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxYearsSep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHightlightWeekends.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDaysShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuartersShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxYearsShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDaysSep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksSep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuartersSep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDaysShade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksShade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMonthShade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuartersShade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatWeeks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatMonths.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatQuarters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatYears.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMonthSep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxYearsColorAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuartersColorAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMonthsColorAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksColorAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDaysColorAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHeaderColorAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxZebraColorAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGridlinesColorAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDateRangeGroup)).BeginInit();
            this.uxDateRangeGroup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoDateRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStartDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEndDate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxTimelineAreaGroup
            // 
            resources.ApplyResources(this.uxTimelineAreaGroup, "uxTimelineAreaGroup");
            this.uxTimelineAreaGroup.Controls.Add(this.tableLayoutTimeSettings);
            this.uxTimelineAreaGroup.Name = "uxTimelineAreaGroup";
            // 
            // tableLayoutTimeSettings
            // 
            resources.ApplyResources(this.tableLayoutTimeSettings, "tableLayoutTimeSettings");
            this.tableLayoutTimeSettings.Controls.Add(this.uxMonthShow, 1, 3);
            this.tableLayoutTimeSettings.Controls.Add(this.uxYearsShade, 3, 1);
            this.tableLayoutTimeSettings.Controls.Add(this.uxYearsSep, 2, 1);
            this.tableLayoutTimeSettings.Controls.Add(this.uxHeaderSep, 2, 0);
            this.tableLayoutTimeSettings.Controls.Add(this.uxWeeksShow, 1, 4);
            this.tableLayoutTimeSettings.Controls.Add(this.labelControl9, 4, 0);
            this.tableLayoutTimeSettings.Controls.Add(this.uxHightlightWeekends, 3, 6);
            this.tableLayoutTimeSettings.Controls.Add(this.labelControl1, 0, 5);
            this.tableLayoutTimeSettings.Controls.Add(this.labelControl2, 0, 4);
            this.tableLayoutTimeSettings.Controls.Add(this.labelControl3, 0, 3);
            this.tableLayoutTimeSettings.Controls.Add(this.labelControl4, 0, 2);
            this.tableLayoutTimeSettings.Controls.Add(this.labelControl5, 0, 1);
            this.tableLayoutTimeSettings.Controls.Add(this.uxDaysShow, 1, 5);
            this.tableLayoutTimeSettings.Controls.Add(this.uxQuartersShow, 1, 2);
            this.tableLayoutTimeSettings.Controls.Add(this.uxYearsShow, 1, 1);
            this.tableLayoutTimeSettings.Controls.Add(this.uxDaysSep, 2, 5);
            this.tableLayoutTimeSettings.Controls.Add(this.uxWeeksSep, 2, 4);
            this.tableLayoutTimeSettings.Controls.Add(this.uxQuartersSep, 2, 2);
            this.tableLayoutTimeSettings.Controls.Add(this.uxDaysShade, 3, 5);
            this.tableLayoutTimeSettings.Controls.Add(this.uxWeeksShade, 3, 4);
            this.tableLayoutTimeSettings.Controls.Add(this.uxMonthShade, 3, 3);
            this.tableLayoutTimeSettings.Controls.Add(this.uxQuartersShade, 3, 2);
            this.tableLayoutTimeSettings.Controls.Add(this.cmbFormatDays, 4, 5);
            this.tableLayoutTimeSettings.Controls.Add(this.cmbFormatWeeks, 4, 4);
            this.tableLayoutTimeSettings.Controls.Add(this.cmbFormatMonths, 4, 3);
            this.tableLayoutTimeSettings.Controls.Add(this.cmbFormatQuarters, 4, 2);
            this.tableLayoutTimeSettings.Controls.Add(this.cmbFormatYears, 4, 1);
            this.tableLayoutTimeSettings.Controls.Add(this.uxWeekendsLabel, 0, 6);
            this.tableLayoutTimeSettings.Controls.Add(this.uxMonthSep, 2, 3);
            this.tableLayoutTimeSettings.Controls.Add(this.uxHeaderShade, 3, 0);
            this.tableLayoutTimeSettings.Controls.Add(this.uxYearsColor, 5, 1);
            this.tableLayoutTimeSettings.Controls.Add(this.uxYearsColorAuto, 6, 1);
            this.tableLayoutTimeSettings.Controls.Add(this.uxQuartersColor, 5, 2);
            this.tableLayoutTimeSettings.Controls.Add(this.uxMonthsColor, 5, 3);
            this.tableLayoutTimeSettings.Controls.Add(this.uxWeeksColor, 5, 4);
            this.tableLayoutTimeSettings.Controls.Add(this.uxDaysColor, 5, 5);
            this.tableLayoutTimeSettings.Controls.Add(this.uxQuartersColorAuto, 6, 2);
            this.tableLayoutTimeSettings.Controls.Add(this.uxMonthsColorAuto, 6, 3);
            this.tableLayoutTimeSettings.Controls.Add(this.uxWeeksColorAuto, 6, 4);
            this.tableLayoutTimeSettings.Controls.Add(this.uxDaysColorAuto, 6, 5);
            this.tableLayoutTimeSettings.Controls.Add(this.labelControl7, 5, 0);
            this.tableLayoutTimeSettings.Controls.Add(this.labelControl6, 4, 7);
            this.tableLayoutTimeSettings.Controls.Add(this.uxZebraLabel, 4, 9);
            this.tableLayoutTimeSettings.Controls.Add(this.uxHeaderColor, 5, 7);
            this.tableLayoutTimeSettings.Controls.Add(this.uxHeaderColorAuto, 6, 7);
            this.tableLayoutTimeSettings.Controls.Add(this.uxZebraColorAuto, 6, 9);
            this.tableLayoutTimeSettings.Controls.Add(this.uxGridlinesLabel, 4, 8);
            this.tableLayoutTimeSettings.Controls.Add(this.uxZebraColor, 5, 9);
            this.tableLayoutTimeSettings.Controls.Add(this.uxGridlinesColor, 5, 8);
            this.tableLayoutTimeSettings.Controls.Add(this.uxGridlinesColorAuto, 6, 8);
            this.tableLayoutTimeSettings.Controls.Add(this.labelControl8, 6, 0);
            this.tableLayoutTimeSettings.Name = "tableLayoutTimeSettings";
            // 
            // uxMonthShow
            // 
            resources.ApplyResources(this.uxMonthShow, "uxMonthShow");
            this.uxMonthShow.Name = "uxMonthShow";
            this.uxMonthShow.Properties.Caption = resources.GetString("uxMonthShow.Properties.Caption");
            this.uxMonthShow.Properties.FullFocusRect = true;
            this.uxMonthShow.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxMonthShow.Properties.GlyphAlignment")));
            this.uxMonthShow.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxMonthShow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxMonthShow.CheckedChanged += new System.EventHandler(this.uxMonthShow_CheckedChanged);
            // 
            // uxYearsShade
            // 
            resources.ApplyResources(this.uxYearsShade, "uxYearsShade");
            this.uxYearsShade.Name = "uxYearsShade";
            this.uxYearsShade.Properties.Caption = resources.GetString("uxYearsShade.Properties.Caption");
            this.uxYearsShade.Properties.FullFocusRect = true;
            this.uxYearsShade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxYearsShade.Properties.GlyphAlignment")));
            this.uxYearsShade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxYearsShade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxYearsShade.CheckedChanged += new System.EventHandler(this.uxYearsShade_CheckedChanged);
            // 
            // uxYearsSep
            // 
            resources.ApplyResources(this.uxYearsSep, "uxYearsSep");
            this.uxYearsSep.Name = "uxYearsSep";
            this.uxYearsSep.Properties.Caption = resources.GetString("uxYearsSep.Properties.Caption");
            this.uxYearsSep.Properties.FullFocusRect = true;
            this.uxYearsSep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxYearsSep.Properties.GlyphAlignment")));
            this.uxYearsSep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxYearsSep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxYearsSep.CheckedChanged += new System.EventHandler(this.uxYearsSep_CheckedChanged);
            // 
            // uxHeaderSep
            // 
            this.uxHeaderSep.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxHeaderSep.Appearance.ForeColor")));
            this.uxHeaderSep.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("uxHeaderSep.Appearance.Image")));
            this.uxHeaderSep.Appearance.Options.UseForeColor = true;
            this.uxHeaderSep.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.uxHeaderSep, "uxHeaderSep");
            this.uxHeaderSep.Name = "uxHeaderSep";
            // 
            // uxWeeksShow
            // 
            resources.ApplyResources(this.uxWeeksShow, "uxWeeksShow");
            this.uxWeeksShow.Name = "uxWeeksShow";
            this.uxWeeksShow.Properties.Caption = resources.GetString("uxWeeksShow.Properties.Caption");
            this.uxWeeksShow.Properties.FullFocusRect = true;
            this.uxWeeksShow.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxWeeksShow.Properties.GlyphAlignment")));
            this.uxWeeksShow.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWeeksShow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxWeeksShow.CheckedChanged += new System.EventHandler(this.uxWeeksShow_CheckedChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl9.Appearance.ForeColor")));
            this.labelControl9.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.Image")));
            this.labelControl9.Appearance.Options.UseForeColor = true;
            this.labelControl9.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // uxHightlightWeekends
            // 
            resources.ApplyResources(this.uxHightlightWeekends, "uxHightlightWeekends");
            this.uxHightlightWeekends.Name = "uxHightlightWeekends";
            this.uxHightlightWeekends.Properties.Caption = resources.GetString("uxHightlightWeekends.Properties.Caption");
            this.uxHightlightWeekends.Properties.FullFocusRect = true;
            this.uxHightlightWeekends.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxHightlightWeekends.Properties.GlyphAlignment")));
            this.uxHightlightWeekends.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxHightlightWeekends.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxHightlightWeekends.CheckedChanged += new System.EventHandler(this.uxHightlightWeekends_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            this.labelControl1.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
            this.labelControl2.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
            this.labelControl3.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl4.Appearance.ForeColor")));
            this.labelControl4.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl5.Appearance.ForeColor")));
            this.labelControl5.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // uxDaysShow
            // 
            resources.ApplyResources(this.uxDaysShow, "uxDaysShow");
            this.uxDaysShow.Name = "uxDaysShow";
            this.uxDaysShow.Properties.Caption = resources.GetString("uxDaysShow.Properties.Caption");
            this.uxDaysShow.Properties.FullFocusRect = true;
            this.uxDaysShow.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxDaysShow.Properties.GlyphAlignment")));
            this.uxDaysShow.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxDaysShow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxDaysShow.CheckedChanged += new System.EventHandler(this.uxDaysShow_CheckedChanged);
            // 
            // uxQuartersShow
            // 
            resources.ApplyResources(this.uxQuartersShow, "uxQuartersShow");
            this.uxQuartersShow.Name = "uxQuartersShow";
            this.uxQuartersShow.Properties.Caption = resources.GetString("uxQuartersShow.Properties.Caption");
            this.uxQuartersShow.Properties.FullFocusRect = true;
            this.uxQuartersShow.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxQuartersShow.Properties.GlyphAlignment")));
            this.uxQuartersShow.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxQuartersShow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxQuartersShow.CheckedChanged += new System.EventHandler(this.uxQuartersShow_CheckedChanged);
            // 
            // uxYearsShow
            // 
            resources.ApplyResources(this.uxYearsShow, "uxYearsShow");
            this.uxYearsShow.Name = "uxYearsShow";
            this.uxYearsShow.Properties.Caption = resources.GetString("uxYearsShow.Properties.Caption");
            this.uxYearsShow.Properties.FullFocusRect = true;
            this.uxYearsShow.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxYearsShow.Properties.GlyphAlignment")));
            this.uxYearsShow.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxYearsShow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxYearsShow.CheckedChanged += new System.EventHandler(this.uxYearsShow_CheckedChanged);
            // 
            // uxDaysSep
            // 
            resources.ApplyResources(this.uxDaysSep, "uxDaysSep");
            this.uxDaysSep.Name = "uxDaysSep";
            this.uxDaysSep.Properties.Caption = resources.GetString("uxDaysSep.Properties.Caption");
            this.uxDaysSep.Properties.FullFocusRect = true;
            this.uxDaysSep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxDaysSep.Properties.GlyphAlignment")));
            this.uxDaysSep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxDaysSep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxDaysSep.CheckedChanged += new System.EventHandler(this.uxDaysSep_CheckedChanged);
            // 
            // uxWeeksSep
            // 
            resources.ApplyResources(this.uxWeeksSep, "uxWeeksSep");
            this.uxWeeksSep.Name = "uxWeeksSep";
            this.uxWeeksSep.Properties.Caption = resources.GetString("uxWeeksSep.Properties.Caption");
            this.uxWeeksSep.Properties.FullFocusRect = true;
            this.uxWeeksSep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxWeeksSep.Properties.GlyphAlignment")));
            this.uxWeeksSep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWeeksSep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxWeeksSep.CheckedChanged += new System.EventHandler(this.uxWeeksSep_CheckedChanged);
            // 
            // uxQuartersSep
            // 
            resources.ApplyResources(this.uxQuartersSep, "uxQuartersSep");
            this.uxQuartersSep.Name = "uxQuartersSep";
            this.uxQuartersSep.Properties.Caption = resources.GetString("uxQuartersSep.Properties.Caption");
            this.uxQuartersSep.Properties.FullFocusRect = true;
            this.uxQuartersSep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxQuartersSep.Properties.GlyphAlignment")));
            this.uxQuartersSep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxQuartersSep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxQuartersSep.CheckedChanged += new System.EventHandler(this.uxQuartersSep_CheckedChanged);
            // 
            // uxDaysShade
            // 
            resources.ApplyResources(this.uxDaysShade, "uxDaysShade");
            this.uxDaysShade.Name = "uxDaysShade";
            this.uxDaysShade.Properties.Caption = resources.GetString("uxDaysShade.Properties.Caption");
            this.uxDaysShade.Properties.FullFocusRect = true;
            this.uxDaysShade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxDaysShade.Properties.GlyphAlignment")));
            this.uxDaysShade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxDaysShade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxDaysShade.CheckedChanged += new System.EventHandler(this.uxDaysShade_CheckedChanged);
            // 
            // uxWeeksShade
            // 
            resources.ApplyResources(this.uxWeeksShade, "uxWeeksShade");
            this.uxWeeksShade.Name = "uxWeeksShade";
            this.uxWeeksShade.Properties.Caption = resources.GetString("uxWeeksShade.Properties.Caption");
            this.uxWeeksShade.Properties.FullFocusRect = true;
            this.uxWeeksShade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxWeeksShade.Properties.GlyphAlignment")));
            this.uxWeeksShade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWeeksShade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxWeeksShade.CheckedChanged += new System.EventHandler(this.uxWeeksShade_CheckedChanged);
            // 
            // uxMonthShade
            // 
            resources.ApplyResources(this.uxMonthShade, "uxMonthShade");
            this.uxMonthShade.Name = "uxMonthShade";
            this.uxMonthShade.Properties.Caption = resources.GetString("uxMonthShade.Properties.Caption");
            this.uxMonthShade.Properties.FullFocusRect = true;
            this.uxMonthShade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxMonthShade.Properties.GlyphAlignment")));
            this.uxMonthShade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxMonthShade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxMonthShade.CheckedChanged += new System.EventHandler(this.uxMonthShade_CheckedChanged);
            // 
            // uxQuartersShade
            // 
            resources.ApplyResources(this.uxQuartersShade, "uxQuartersShade");
            this.uxQuartersShade.Name = "uxQuartersShade";
            this.uxQuartersShade.Properties.Caption = resources.GetString("uxQuartersShade.Properties.Caption");
            this.uxQuartersShade.Properties.FullFocusRect = true;
            this.uxQuartersShade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxQuartersShade.Properties.GlyphAlignment")));
            this.uxQuartersShade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxQuartersShade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxQuartersShade.CheckedChanged += new System.EventHandler(this.uxQuartersShade_CheckedChanged);
            // 
            // cmbFormatDays
            // 
            resources.ApplyResources(this.cmbFormatDays, "cmbFormatDays");
            this.cmbFormatDays.Name = "cmbFormatDays";
            this.cmbFormatDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFormatDays.Properties.Buttons"))))});
            this.cmbFormatDays.EditValueChanged += new System.EventHandler(this.cmbFormatDays_EditValueChanged);
            // 
            // cmbFormatWeeks
            // 
            resources.ApplyResources(this.cmbFormatWeeks, "cmbFormatWeeks");
            this.cmbFormatWeeks.Name = "cmbFormatWeeks";
            this.cmbFormatWeeks.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFormatWeeks.Properties.Buttons"))))});
            this.cmbFormatWeeks.EditValueChanged += new System.EventHandler(this.cmbFormatWeeks_EditValueChanged);
            // 
            // cmbFormatMonths
            // 
            resources.ApplyResources(this.cmbFormatMonths, "cmbFormatMonths");
            this.cmbFormatMonths.Name = "cmbFormatMonths";
            this.cmbFormatMonths.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFormatMonths.Properties.Buttons"))))});
            this.cmbFormatMonths.EditValueChanged += new System.EventHandler(this.cmbFormatMonths_EditValueChanged);
            // 
            // cmbFormatQuarters
            // 
            resources.ApplyResources(this.cmbFormatQuarters, "cmbFormatQuarters");
            this.cmbFormatQuarters.Name = "cmbFormatQuarters";
            this.cmbFormatQuarters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFormatQuarters.Properties.Buttons"))))});
            this.cmbFormatQuarters.EditValueChanged += new System.EventHandler(this.cmbFormatQuarters_EditValueChanged);
            // 
            // cmbFormatYears
            // 
            resources.ApplyResources(this.cmbFormatYears, "cmbFormatYears");
            this.cmbFormatYears.Name = "cmbFormatYears";
            this.cmbFormatYears.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFormatYears.Properties.Buttons"))))});
            this.cmbFormatYears.EditValueChanged += new System.EventHandler(this.cmbFormatYears_EditValueChanged);
            // 
            // uxWeekendsLabel
            // 
            this.uxWeekendsLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxWeekendsLabel.Appearance.ForeColor")));
            this.uxWeekendsLabel.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.uxWeekendsLabel, "uxWeekendsLabel");
            this.uxWeekendsLabel.Name = "uxWeekendsLabel";
            // 
            // uxMonthSep
            // 
            resources.ApplyResources(this.uxMonthSep, "uxMonthSep");
            this.uxMonthSep.Name = "uxMonthSep";
            this.uxMonthSep.Properties.Caption = resources.GetString("uxMonthSep.Properties.Caption");
            this.uxMonthSep.Properties.FullFocusRect = true;
            this.uxMonthSep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxMonthSep.Properties.GlyphAlignment")));
            this.uxMonthSep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxMonthSep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxMonthSep.CheckedChanged += new System.EventHandler(this.uxMonthSep_CheckedChanged);
            // 
            // uxHeaderShade
            // 
            this.uxHeaderShade.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxHeaderShade.Appearance.ForeColor")));
            this.uxHeaderShade.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("uxHeaderShade.Appearance.Image")));
            this.uxHeaderShade.Appearance.Options.UseForeColor = true;
            this.uxHeaderShade.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.uxHeaderShade, "uxHeaderShade");
            this.uxHeaderShade.Name = "uxHeaderShade";
            // 
            // uxYearsColor
            // 
            resources.ApplyResources(this.uxYearsColor, "uxYearsColor");
            this.uxYearsColor.Name = "uxYearsColor";
            this.uxYearsColor.ShowAutoOption = false;
            this.uxYearsColor.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxYearsColor_ValueChanged);
            // 
            // uxYearsColorAuto
            // 
            resources.ApplyResources(this.uxYearsColorAuto, "uxYearsColorAuto");
            this.uxYearsColorAuto.Name = "uxYearsColorAuto";
            this.uxYearsColorAuto.Properties.AutoWidth = true;
            this.uxYearsColorAuto.Properties.Caption = resources.GetString("uxYearsColorAuto.Properties.Caption");
            this.uxYearsColorAuto.Properties.FullFocusRect = true;
            this.uxYearsColorAuto.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxYearsColorAuto.Properties.GlyphAlignment")));
            this.uxYearsColorAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxYearsColorAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxYearsColorAuto.CheckedChanged += new System.EventHandler(this.uxYearsColorAuto_CheckedChanged);
            // 
            // uxQuartersColor
            // 
            resources.ApplyResources(this.uxQuartersColor, "uxQuartersColor");
            this.uxQuartersColor.Name = "uxQuartersColor";
            this.uxQuartersColor.ShowAutoOption = false;
            this.uxQuartersColor.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxQuartersColor_ValueChanged);
            // 
            // uxMonthsColor
            // 
            resources.ApplyResources(this.uxMonthsColor, "uxMonthsColor");
            this.uxMonthsColor.Name = "uxMonthsColor";
            this.uxMonthsColor.ShowAutoOption = false;
            this.uxMonthsColor.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxMonthsColor_ValueChanged);
            // 
            // uxWeeksColor
            // 
            resources.ApplyResources(this.uxWeeksColor, "uxWeeksColor");
            this.uxWeeksColor.Name = "uxWeeksColor";
            this.uxWeeksColor.ShowAutoOption = false;
            this.uxWeeksColor.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxWeeksColor_ValueChanged);
            // 
            // uxDaysColor
            // 
            resources.ApplyResources(this.uxDaysColor, "uxDaysColor");
            this.uxDaysColor.Name = "uxDaysColor";
            this.uxDaysColor.ShowAutoOption = false;
            this.uxDaysColor.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxDaysColor_ValueChanged);
            // 
            // uxQuartersColorAuto
            // 
            resources.ApplyResources(this.uxQuartersColorAuto, "uxQuartersColorAuto");
            this.uxQuartersColorAuto.Name = "uxQuartersColorAuto";
            this.uxQuartersColorAuto.Properties.AutoWidth = true;
            this.uxQuartersColorAuto.Properties.Caption = resources.GetString("uxQuartersColorAuto.Properties.Caption");
            this.uxQuartersColorAuto.Properties.FullFocusRect = true;
            this.uxQuartersColorAuto.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxQuartersColorAuto.Properties.GlyphAlignment")));
            this.uxQuartersColorAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxQuartersColorAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxQuartersColorAuto.CheckedChanged += new System.EventHandler(this.uxQuartersColorAuto_CheckedChanged);
            // 
            // uxMonthsColorAuto
            // 
            resources.ApplyResources(this.uxMonthsColorAuto, "uxMonthsColorAuto");
            this.uxMonthsColorAuto.Name = "uxMonthsColorAuto";
            this.uxMonthsColorAuto.Properties.AutoWidth = true;
            this.uxMonthsColorAuto.Properties.Caption = resources.GetString("uxMonthsColorAuto.Properties.Caption");
            this.uxMonthsColorAuto.Properties.FullFocusRect = true;
            this.uxMonthsColorAuto.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxMonthsColorAuto.Properties.GlyphAlignment")));
            this.uxMonthsColorAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxMonthsColorAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxMonthsColorAuto.CheckedChanged += new System.EventHandler(this.uxMonthsColorAuto_CheckedChanged);
            // 
            // uxWeeksColorAuto
            // 
            resources.ApplyResources(this.uxWeeksColorAuto, "uxWeeksColorAuto");
            this.uxWeeksColorAuto.Name = "uxWeeksColorAuto";
            this.uxWeeksColorAuto.Properties.AutoWidth = true;
            this.uxWeeksColorAuto.Properties.Caption = resources.GetString("uxWeeksColorAuto.Properties.Caption");
            this.uxWeeksColorAuto.Properties.FullFocusRect = true;
            this.uxWeeksColorAuto.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxWeeksColorAuto.Properties.GlyphAlignment")));
            this.uxWeeksColorAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxWeeksColorAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxWeeksColorAuto.CheckedChanged += new System.EventHandler(this.uxWeeksColorAuto_CheckedChanged);
            // 
            // uxDaysColorAuto
            // 
            resources.ApplyResources(this.uxDaysColorAuto, "uxDaysColorAuto");
            this.uxDaysColorAuto.Name = "uxDaysColorAuto";
            this.uxDaysColorAuto.Properties.AutoWidth = true;
            this.uxDaysColorAuto.Properties.Caption = resources.GetString("uxDaysColorAuto.Properties.Caption");
            this.uxDaysColorAuto.Properties.FullFocusRect = true;
            this.uxDaysColorAuto.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxDaysColorAuto.Properties.GlyphAlignment")));
            this.uxDaysColorAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxDaysColorAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxDaysColorAuto.CheckedChanged += new System.EventHandler(this.uxDaysColorAuto_CheckedChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl7.Appearance.ForeColor")));
            this.labelControl7.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.Image")));
            this.labelControl7.Appearance.Options.UseForeColor = true;
            this.labelControl7.Appearance.Options.UseImage = true;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl6.Appearance.ForeColor")));
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Name = "labelControl6";
            // 
            // uxZebraLabel
            // 
            resources.ApplyResources(this.uxZebraLabel, "uxZebraLabel");
            this.uxZebraLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxZebraLabel.Appearance.ForeColor")));
            this.uxZebraLabel.Appearance.Options.UseForeColor = true;
            this.uxZebraLabel.Name = "uxZebraLabel";
            // 
            // uxHeaderColor
            // 
            resources.ApplyResources(this.uxHeaderColor, "uxHeaderColor");
            this.uxHeaderColor.Name = "uxHeaderColor";
            this.uxHeaderColor.ShowAutoOption = false;
            this.uxHeaderColor.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxHeaderColor_ValueChanged);
            // 
            // uxHeaderColorAuto
            // 
            resources.ApplyResources(this.uxHeaderColorAuto, "uxHeaderColorAuto");
            this.uxHeaderColorAuto.Name = "uxHeaderColorAuto";
            this.uxHeaderColorAuto.Properties.AutoWidth = true;
            this.uxHeaderColorAuto.Properties.Caption = resources.GetString("uxHeaderColorAuto.Properties.Caption");
            this.uxHeaderColorAuto.Properties.FullFocusRect = true;
            this.uxHeaderColorAuto.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxHeaderColorAuto.Properties.GlyphAlignment")));
            this.uxHeaderColorAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxHeaderColorAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxHeaderColorAuto.CheckedChanged += new System.EventHandler(this.uxHeaderColorAuto_CheckedChanged);
            // 
            // uxZebraColorAuto
            // 
            resources.ApplyResources(this.uxZebraColorAuto, "uxZebraColorAuto");
            this.uxZebraColorAuto.Name = "uxZebraColorAuto";
            this.uxZebraColorAuto.Properties.AutoWidth = true;
            this.uxZebraColorAuto.Properties.Caption = resources.GetString("uxZebraColorAuto.Properties.Caption");
            this.uxZebraColorAuto.Properties.FullFocusRect = true;
            this.uxZebraColorAuto.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxZebraColorAuto.Properties.GlyphAlignment")));
            this.uxZebraColorAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxZebraColorAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxZebraColorAuto.CheckedChanged += new System.EventHandler(this.uxColorZebraAuto_CheckedChanged);
            // 
            // uxGridlinesLabel
            // 
            resources.ApplyResources(this.uxGridlinesLabel, "uxGridlinesLabel");
            this.uxGridlinesLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxGridlinesLabel.Appearance.ForeColor")));
            this.uxGridlinesLabel.Appearance.Options.UseForeColor = true;
            this.uxGridlinesLabel.Name = "uxGridlinesLabel";
            // 
            // uxZebraColor
            // 
            resources.ApplyResources(this.uxZebraColor, "uxZebraColor");
            this.uxZebraColor.Name = "uxZebraColor";
            this.uxZebraColor.ShowAutoOption = false;
            this.uxZebraColor.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxColorZebra_ValueChanged);
            // 
            // uxGridlinesColor
            // 
            resources.ApplyResources(this.uxGridlinesColor, "uxGridlinesColor");
            this.uxGridlinesColor.Name = "uxGridlinesColor";
            this.uxGridlinesColor.ShowAutoOption = false;
            this.uxGridlinesColor.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxColorSeparator_ValueChanged);
            // 
            // uxGridlinesColorAuto
            // 
            resources.ApplyResources(this.uxGridlinesColorAuto, "uxGridlinesColorAuto");
            this.uxGridlinesColorAuto.Name = "uxGridlinesColorAuto";
            this.uxGridlinesColorAuto.Properties.AutoWidth = true;
            this.uxGridlinesColorAuto.Properties.Caption = resources.GetString("uxGridlinesColorAuto.Properties.Caption");
            this.uxGridlinesColorAuto.Properties.FullFocusRect = true;
            this.uxGridlinesColorAuto.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxGridlinesColorAuto.Properties.GlyphAlignment")));
            this.uxGridlinesColorAuto.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxGridlinesColorAuto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxGridlinesColorAuto.CheckedChanged += new System.EventHandler(this.uxColorSeparatorAuto_CheckedChanged);
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl8.Appearance.ForeColor")));
            this.labelControl8.Appearance.Options.UseForeColor = true;
            this.labelControl8.Name = "labelControl8";
            // 
            // uxDateRangeGroup
            // 
            resources.ApplyResources(this.uxDateRangeGroup, "uxDateRangeGroup");
            this.uxDateRangeGroup.Controls.Add(this.tableLayoutPanel1);
            this.uxDateRangeGroup.Name = "uxDateRangeGroup";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uxAutoDateRange, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.uxStartDate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxEndDate, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.uxCalendar, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // uxAutoDateRange
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.uxAutoDateRange, 3);
            resources.ApplyResources(this.uxAutoDateRange, "uxAutoDateRange");
            this.uxAutoDateRange.Name = "uxAutoDateRange";
            this.uxAutoDateRange.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxAutoDateRange.Properties.Appearance.BackColor")));
            this.uxAutoDateRange.Properties.Appearance.Options.UseBackColor = true;
            this.uxAutoDateRange.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxAutoDateRange.Properties.Columns = 1;
            this.uxAutoDateRange.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxAutoDateRange.Properties.Items"), resources.GetString("uxAutoDateRange.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxAutoDateRange.Properties.Items2"), resources.GetString("uxAutoDateRange.Properties.Items3"))});
            this.uxAutoDateRange.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.uxAutoDateRange.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAutoDateRange.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxAutoDateRange.SelectedIndexChanged += new System.EventHandler(this.uxAutoDateRange_SelectedIndexChanged);
            // 
            // uxStartDate
            // 
            resources.ApplyResources(this.uxStartDate, "uxStartDate");
            this.uxStartDate.Name = "uxStartDate";
            this.uxStartDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.uxStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxStartDate.Properties.Buttons"))))});
            this.uxStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxStartDate.Properties.CalendarTimeProperties.Buttons"))))});
            this.uxStartDate.Properties.ShowOk = DevExpress.Utils.DefaultBoolean.False;
            this.uxStartDate.Properties.ShowToday = false;
            this.uxStartDate.Properties.ShowWeekNumbers = true;
            this.uxStartDate.Properties.ShowYearNavigationButtons = DevExpress.Utils.DefaultBoolean.True;
            this.uxStartDate.EditValueChanged += new System.EventHandler(this.uxDateFrom_EditValueChanged);
            // 
            // uxEndDate
            // 
            resources.ApplyResources(this.uxEndDate, "uxEndDate");
            this.uxEndDate.Name = "uxEndDate";
            this.uxEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.uxEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxEndDate.Properties.Buttons"))))});
            this.uxEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxEndDate.Properties.CalendarTimeProperties.Buttons"))))});
            this.uxEndDate.Properties.ShowOk = DevExpress.Utils.DefaultBoolean.False;
            this.uxEndDate.Properties.ShowToday = false;
            this.uxEndDate.Properties.ShowWeekNumbers = true;
            this.uxEndDate.Properties.ShowYearNavigationButtons = DevExpress.Utils.DefaultBoolean.True;
            this.uxEndDate.EditValueChanged += new System.EventHandler(this.uxDateTo_EditValueChanged);
            // 
            // uxCalendar
            // 
            this.uxCalendar.Image = ((System.Drawing.Image)(resources.GetObject("uxCalendar.Image")));
            this.uxCalendar.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            resources.ApplyResources(this.uxCalendar, "uxCalendar");
            this.uxCalendar.Name = "uxCalendar";
            this.uxCalendar.Click += new System.EventHandler(this.uxCalendar_Click);
            // 
            // _ucTimelinesAreaSettingsFull
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxTimelineAreaGroup);
            this.Controls.Add(this.uxDateRangeGroup);
            this.Name = "_ucTimelinesAreaSettingsFull";
            ((System.ComponentModel.ISupportInitialize)(this.uxTimelineAreaGroup)).EndInit();
            this.uxTimelineAreaGroup.ResumeLayout(false);
            this.uxTimelineAreaGroup.PerformLayout();
            this.tableLayoutTimeSettings.ResumeLayout(false);
            this.tableLayoutTimeSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMonthShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxYearsShade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxYearsSep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHightlightWeekends.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDaysShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuartersShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxYearsShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDaysSep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksSep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuartersSep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDaysShade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksShade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMonthShade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuartersShade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatWeeks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatMonths.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatQuarters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormatYears.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMonthSep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxYearsColorAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxQuartersColorAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMonthsColorAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxWeeksColorAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDaysColorAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHeaderColorAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxZebraColorAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGridlinesColorAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDateRangeGroup)).EndInit();
            this.uxDateRangeGroup.ResumeLayout(false);
            this.uxDateRangeGroup.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxAutoDateRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStartDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEndDate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutTimeSettings;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit uxDaysShow;
        private DevExpress.XtraEditors.CheckEdit uxMonthShow;
        private DevExpress.XtraEditors.CheckEdit uxWeeksShow;
        private DevExpress.XtraEditors.CheckEdit uxQuartersShow;
        private DevExpress.XtraEditors.CheckEdit uxYearsShow;
        private DevExpress.XtraEditors.CheckEdit uxDaysSep;
        private DevExpress.XtraEditors.CheckEdit uxWeeksSep;
        private DevExpress.XtraEditors.CheckEdit uxMonthSep;
        private DevExpress.XtraEditors.CheckEdit uxQuartersSep;
        private DevExpress.XtraEditors.CheckEdit uxYearsSep;
        private DevExpress.XtraEditors.CheckEdit uxDaysShade;
        private DevExpress.XtraEditors.CheckEdit uxWeeksShade;
        private DevExpress.XtraEditors.CheckEdit uxMonthShade;
        private DevExpress.XtraEditors.CheckEdit uxQuartersShade;
        private DevExpress.XtraEditors.CheckEdit uxYearsShade;
        private DevExpress.XtraEditors.CheckEdit uxHightlightWeekends;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbFormatDays;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbFormatWeeks;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbFormatMonths;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbFormatQuarters;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbFormatYears;
        private DevExpress.XtraEditors.LabelControl uxWeekendsLabel;
        private DevExpress.XtraEditors.LabelControl uxHeaderSep;
        private ColorComboBox uxGridlinesColor;
        private DevExpress.XtraEditors.LabelControl uxGridlinesLabel;
        private DevExpress.XtraEditors.LabelControl uxZebraLabel;
        private ColorComboBox uxZebraColor;
        private DevExpress.XtraEditors.CheckEdit uxGridlinesColorAuto;
        private DevExpress.XtraEditors.CheckEdit uxZebraColorAuto;
        private DevExpress.XtraEditors.SimpleButton uxCalendar;
        private DevExpress.XtraEditors.RadioGroup uxAutoDateRange;
        private DevExpress.XtraEditors.DateEdit uxEndDate;
        private DevExpress.XtraEditors.DateEdit uxStartDate;
        private DevExpress.XtraEditors.GroupControl uxDateRangeGroup;
        private DevExpress.XtraEditors.GroupControl uxTimelineAreaGroup;
        private DevExpress.XtraEditors.LabelControl uxHeaderShade;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private ColorComboBox uxYearsColor;
        private DevExpress.XtraEditors.CheckEdit uxYearsColorAuto;
        private ColorComboBox uxQuartersColor;
        private ColorComboBox uxMonthsColor;
        private ColorComboBox uxWeeksColor;
        private ColorComboBox uxDaysColor;
        private DevExpress.XtraEditors.CheckEdit uxQuartersColorAuto;
        private DevExpress.XtraEditors.CheckEdit uxMonthsColorAuto;
        private DevExpress.XtraEditors.CheckEdit uxWeeksColorAuto;
        private DevExpress.XtraEditors.CheckEdit uxDaysColorAuto;
        private DevExpress.XtraEditors.CheckEdit uxHeaderColorAuto;
        private ColorComboBox uxHeaderColor;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
    }
}
