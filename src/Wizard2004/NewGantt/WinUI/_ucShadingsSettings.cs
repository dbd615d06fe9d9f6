/*
 * Mirrors a chart policy's display flags in a grid of checkboxes: separator and zebra-shading
 * toggles for five timeline intervals, one weekend toggle, and separator and zebra toggles for
 * task-list levels 1 to 3. SetControls pulls every flag from chartPolicy into the boxes, and each
 * CheckedChanged handler pushes one box back to its flag and then calls OnChanged. chartPolicy,
 * init and OnChanged come from GanttUserControlBase and are shared by every method here. The
 * handlers need init to be true whenever SetControls assigns the boxes; otherwise each box whose
 * value changes writes back to the policy and calls OnChanged once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;

using DevEx = DevExpress.XtraEditors;
using DevEx_Utils = DevExpress.Utils;

namespace NewGantt.WinUI
{
/// <summary>
/// Settings panel for separators and zebra shading on the timeline rows and task-list levels, plus
/// weekend highlighting, all read from and written to chartPolicy.
/// </summary>
public class _ucShadingsSettings : GanttUserControlBase
{
	#region Constructors and Destructors

	/// <summary>
	/// InitializeComponent subscribes every CheckedChanged handler; the checkboxes keep their
	/// designer values until SetControls runs.
	/// </summary>
	public _ucShadingsSettings()
	{
		// InitializeComponent creates every control field that SetControls and the handlers
		// dereference, so neither may run before this call.
		InitializeComponent();
	}

	#endregion

	#region Methods

	/// <summary>
	/// Copies the current policy into the checkboxes. It writes only to the controls and never to
	/// the policy; the reverse direction is handled by the CheckedChanged handlers below.
	/// </summary>
	protected override void SetControls()
	{
		// Each separator flag is read from the TimelinesHeader entry keyed by IntervalType. The
		// five reads are independent, so their order does not matter.
		this.uxDaysSep.Checked = this.chartPolicy.TimelinesHeader[IntervalType.Day].ShowSeparators;
		this.uxWeeksSep.Checked = this.chartPolicy.TimelinesHeader[IntervalType.Week].ShowSeparators;
		this.uxMonthSep.Checked = this.chartPolicy.TimelinesHeader[IntervalType.Month].ShowSeparators;
		this.uxQuartersSep.Checked = this.chartPolicy.TimelinesHeader[IntervalType.Quarter].ShowSeparators;
		this.uxYearsSep.Checked = this.chartPolicy.TimelinesHeader[IntervalType.Year].ShowSeparators;

		// Timeline shading reads ShowZebraShading on the same per-interval entries, while the
		// task-list levels below use a differently named member, ShowZebra.
		this.uxDaysShade.Checked = this.chartPolicy.TimelinesHeader[IntervalType.Day].ShowZebraShading;
		this.uxWeeksShade.Checked = this.chartPolicy.TimelinesHeader[IntervalType.Week].ShowZebraShading;
		this.uxMonthShade.Checked = this.chartPolicy.TimelinesHeader[IntervalType.Month].ShowZebraShading;
		this.uxQuartersShade.Checked = this.chartPolicy.TimelinesHeader[IntervalType.Quarter].ShowZebraShading;
		this.uxYearsShade.Checked = this.chartPolicy.TimelinesHeader[IntervalType.Year].ShowZebraShading;

		this.uxHightlightWeekends.Checked = this.chartPolicy.TimelinesHeader.HightlightWeekends;

		// Task-list levels are addressed as 1, 2 and 3, and each checkbox pair is bound to that
		// exact index.
		this.uxLevel1Sep.Checked = this.chartPolicy.TasksListArea.Levels[1].ShowSeparators;
		this.uxLevel1Shade.Checked = this.chartPolicy.TasksListArea.Levels[1].ShowZebra;

		this.uxLevel2Sep.Checked = this.chartPolicy.TasksListArea.Levels[2].ShowSeparators;
		this.uxLevel2Shade.Checked = this.chartPolicy.TasksListArea.Levels[2].ShowZebra;

		this.uxLevel3Sep.Checked = this.chartPolicy.TasksListArea.Levels[3].ShowSeparators;
		this.uxLevel3Shade.Checked = this.chartPolicy.TasksListArea.Levels[3].ShowZebra;

	}

	/// <summary>
	/// Each handler below writes one checkbox to one policy flag and then raises OnChanged. A new
	/// checkbox needs its own handler, the same init guard and a matching read in SetControls, or
	/// it will show a stale value after a refresh.
	/// </summary>
	private void uxDaysSep_CheckedChanged(object sender, System.EventArgs e)
	{
		// Assigning Checked raises CheckedChanged, and SetControls assigns every checkbox, so this
		// guard stops a refresh from writing the same values back into the policy and reporting a
		// change to the host while init is set.
		if (this.init)
			return;

		// Example: with init false, unchecking uxDaysSep sets the Day entry's ShowSeparators to
		// false and then calls OnChanged once.
		this.chartPolicy.TimelinesHeader[IntervalType.Day].ShowSeparators = this.uxDaysSep.Checked;

		// The policy is updated before the host is notified, so the host always reads the new
		// value.
		this.OnChanged();
	}

	/// <summary>
	/// The week, month, quarter and year separator handlers differ from the day handler only in the
	/// IntervalType key and the box they read. If a key here does not match the one SetControls
	/// uses for the same box, the box and the policy disagree after a refresh.
	/// </summary>
	private void uxWeeksSep_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		this.chartPolicy.TimelinesHeader[IntervalType.Week].ShowSeparators = this.uxWeeksSep.Checked;

		this.OnChanged();
	}

	private void uxMonthSep_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		this.chartPolicy.TimelinesHeader[IntervalType.Month].ShowSeparators = this.uxMonthSep.Checked;

		this.OnChanged();
	}

	private void uxQuartersSep_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		this.chartPolicy.TimelinesHeader[IntervalType.Quarter].ShowSeparators = this.uxQuartersSep.Checked;

		this.OnChanged();
	}

	private void uxYearsSep_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		this.chartPolicy.TimelinesHeader[IntervalType.Year].ShowSeparators = this.uxYearsSep.Checked;

		this.OnChanged();
	}

	/// <summary>
	/// The shading handlers follow the separator handlers but write ShowZebraShading. Each handler
	/// uses the same interval key and box pair that SetControls reads.
	/// </summary>
	private void uxDaysShade_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		this.chartPolicy.TimelinesHeader[IntervalType.Day].ShowZebraShading = this.uxDaysShade.Checked;

		this.OnChanged();
	}

	private void uxWeeksShade_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		this.chartPolicy.TimelinesHeader[IntervalType.Week].ShowZebraShading = this.uxWeeksShade.Checked;

		this.OnChanged();
	}

	private void uxMonthShade_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		this.chartPolicy.TimelinesHeader[IntervalType.Month].ShowZebraShading = this.uxMonthShade.Checked;

		this.OnChanged();
	}

	private void uxQuartersShade_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		this.chartPolicy.TimelinesHeader[IntervalType.Quarter].ShowZebraShading = this.uxQuartersShade.Checked;

		this.OnChanged();
	}

	private void uxYearsShade_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		this.chartPolicy.TimelinesHeader[IntervalType.Year].ShowZebraShading = this.uxYearsShade.Checked;

		this.OnChanged();
	}

	private void uxHightlightWeekends_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		// Weekend highlighting is a single flag on the whole timeline header, not a per-interval
		// setting.
		this.chartPolicy.TimelinesHeader.HightlightWeekends = this.uxHightlightWeekends.Checked;

		// The handler does not compare the box with the previous policy value. Any CheckedChanged
		// outside init leads to exactly one OnChanged call.
		this.OnChanged();
	}

	/// <summary>
	/// The level handlers index Levels with the literals 1, 2 and 3, the same indices SetControls
	/// reads. Index 0 is never read or written by this control.
	/// </summary>
	private void uxLevel1Sep_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		this.chartPolicy.TasksListArea.Levels[1].ShowSeparators = this.uxLevel1Sep.Checked;

		this.OnChanged();
	}

	private void uxLevel1Shade_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		this.chartPolicy.TasksListArea.Levels[1].ShowZebra = this.uxLevel1Shade.Checked;

		this.OnChanged();
	}

	private void uxLevel2Sep_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		this.chartPolicy.TasksListArea.Levels[2].ShowSeparators = this.uxLevel2Sep.Checked;

		this.OnChanged();
	}

	private void uxLevel2Shade_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		this.chartPolicy.TasksListArea.Levels[2].ShowZebra = this.uxLevel2Shade.Checked;

		this.OnChanged();
	}

	private void uxLevel3Sep_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		this.chartPolicy.TasksListArea.Levels[3].ShowSeparators = this.uxLevel3Sep.Checked;

		this.OnChanged();
	}

	private void uxLevel3Shade_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.init)
			return;

		this.chartPolicy.TasksListArea.Levels[3].ShowZebra = this.uxLevel3Shade.Checked;

		this.OnChanged();
	}

	#endregion

	#region Protected

	protected override void Dispose(bool disposing)
    {
        // Managed members are released only on an explicit Dispose; the finalizer path passes
        // false and must not touch them.
        if (disposing)
        {
            // components can be null when no designer component was ever created.
            if (components != null)
            {
				components.Dispose();
            }
        }
        // The base call runs on both the dispose and finalizer paths. On an explicit Dispose it
        // also releases the child controls in Controls, including the table and every checkbox.
        base.Dispose(disposing);
    }

	#endregion

	#region Private
	
	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
      
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ucShadingsSettings));
      this.tableLayoutTimeSettings = new System.Windows.Forms.TableLayoutPanel();
      this.uxLevel3Shade = new DevExpress.XtraEditors.CheckEdit();
      this.uxLevel2Shade = new DevExpress.XtraEditors.CheckEdit();
      this.uxLevel1Sep = new DevExpress.XtraEditors.CheckEdit();
      this.uxLevel3Label = new DevExpress.XtraEditors.LabelControl();
      this.uxYearsShade = new DevExpress.XtraEditors.CheckEdit();
      this.uxLevel2Label = new DevExpress.XtraEditors.LabelControl();
      this.uxYearsSep = new DevExpress.XtraEditors.CheckEdit();
      this.uxLevel1Label = new DevExpress.XtraEditors.LabelControl();
      this.uxHightlightWeekends = new DevExpress.XtraEditors.CheckEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.uxDaysSep = new DevExpress.XtraEditors.CheckEdit();
      this.uxWeeksSep = new DevExpress.XtraEditors.CheckEdit();
      this.uxQuartersSep = new DevExpress.XtraEditors.CheckEdit();
      this.uxDaysShade = new DevExpress.XtraEditors.CheckEdit();
      this.uxWeeksShade = new DevExpress.XtraEditors.CheckEdit();
      this.uxMonthShade = new DevExpress.XtraEditors.CheckEdit();
      this.uxQuartersShade = new DevExpress.XtraEditors.CheckEdit();
      this.uxWeekendsLabel = new DevExpress.XtraEditors.LabelControl();
      this.uxMonthSep = new DevExpress.XtraEditors.CheckEdit();
      this.uxLevel1Shade = new DevExpress.XtraEditors.CheckEdit();
      this.uxLevel2Sep = new DevExpress.XtraEditors.CheckEdit();
      this.uxLevel3Sep = new DevExpress.XtraEditors.CheckEdit();
      this.uxHeaderSep = new DevExpress.XtraEditors.LabelControl();
      this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
      this.tableLayoutTimeSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel3Shade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel2Shade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel1Sep.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxYearsShade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxYearsSep.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxHightlightWeekends.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxDaysSep.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxWeeksSep.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxQuartersSep.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxDaysShade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxWeeksShade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxMonthShade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxQuartersShade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxMonthSep.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel1Shade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel2Sep.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel3Sep.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // tableLayoutTimeSettings
      // 
      resources.ApplyResources(this.tableLayoutTimeSettings, "tableLayoutTimeSettings");
      this.tableLayoutTimeSettings.Controls.Add(this.uxLevel3Shade, 3, 10);
      this.tableLayoutTimeSettings.Controls.Add(this.uxLevel2Shade, 3, 9);
      this.tableLayoutTimeSettings.Controls.Add(this.uxLevel1Sep, 2, 8);
      this.tableLayoutTimeSettings.Controls.Add(this.uxLevel3Label, 0, 10);
      this.tableLayoutTimeSettings.Controls.Add(this.uxYearsShade, 3, 1);
      this.tableLayoutTimeSettings.Controls.Add(this.uxLevel2Label, 0, 9);
      this.tableLayoutTimeSettings.Controls.Add(this.uxYearsSep, 2, 1);
      this.tableLayoutTimeSettings.Controls.Add(this.uxLevel1Label, 0, 8);
      this.tableLayoutTimeSettings.Controls.Add(this.uxHightlightWeekends, 3, 6);
      this.tableLayoutTimeSettings.Controls.Add(this.labelControl1, 0, 5);
      this.tableLayoutTimeSettings.Controls.Add(this.labelControl2, 0, 4);
      this.tableLayoutTimeSettings.Controls.Add(this.labelControl3, 0, 3);
      this.tableLayoutTimeSettings.Controls.Add(this.labelControl4, 0, 2);
      this.tableLayoutTimeSettings.Controls.Add(this.labelControl5, 0, 1);
      this.tableLayoutTimeSettings.Controls.Add(this.uxDaysSep, 2, 5);
      this.tableLayoutTimeSettings.Controls.Add(this.uxWeeksSep, 2, 4);
      this.tableLayoutTimeSettings.Controls.Add(this.uxQuartersSep, 2, 2);
      this.tableLayoutTimeSettings.Controls.Add(this.uxDaysShade, 3, 5);
      this.tableLayoutTimeSettings.Controls.Add(this.uxWeeksShade, 3, 4);
      this.tableLayoutTimeSettings.Controls.Add(this.uxMonthShade, 3, 3);
      this.tableLayoutTimeSettings.Controls.Add(this.uxQuartersShade, 3, 2);
      this.tableLayoutTimeSettings.Controls.Add(this.uxWeekendsLabel, 0, 6);
      this.tableLayoutTimeSettings.Controls.Add(this.uxMonthSep, 2, 3);
      this.tableLayoutTimeSettings.Controls.Add(this.uxLevel1Shade, 3, 8);
      this.tableLayoutTimeSettings.Controls.Add(this.uxLevel2Sep, 2, 9);
      this.tableLayoutTimeSettings.Controls.Add(this.uxLevel3Sep, 2, 10);
      this.tableLayoutTimeSettings.Controls.Add(this.uxHeaderSep, 2, 0);
      this.tableLayoutTimeSettings.Controls.Add(this.labelControl6, 3, 0);
      this.tableLayoutTimeSettings.Name = "tableLayoutTimeSettings";
      // 
      // uxLevel3Shade
      // 
      resources.ApplyResources(this.uxLevel3Shade, "uxLevel3Shade");
      this.uxLevel3Shade.Name = "uxLevel3Shade";
      this.uxLevel3Shade.Properties.Caption = resources.GetString("uxLevel3Shade.Properties.Caption");
      this.uxLevel3Shade.Properties.FullFocusRect = true;
      this.uxLevel3Shade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxLevel3Shade.Properties.GlyphAlignment")));
      this.uxLevel3Shade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxLevel3Shade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxLevel3Shade.CheckedChanged += new System.EventHandler(this.uxLevel3Shade_CheckedChanged);
      // 
      // uxLevel2Shade
      // 
      resources.ApplyResources(this.uxLevel2Shade, "uxLevel2Shade");
      this.uxLevel2Shade.Name = "uxLevel2Shade";
      this.uxLevel2Shade.Properties.Caption = resources.GetString("uxLevel2Shade.Properties.Caption");
      this.uxLevel2Shade.Properties.FullFocusRect = true;
      this.uxLevel2Shade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxLevel2Shade.Properties.GlyphAlignment")));
      this.uxLevel2Shade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxLevel2Shade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxLevel2Shade.CheckedChanged += new System.EventHandler(this.uxLevel2Shade_CheckedChanged);
      // 
      // uxLevel1Sep
      // 
      resources.ApplyResources(this.uxLevel1Sep, "uxLevel1Sep");
      this.uxLevel1Sep.Name = "uxLevel1Sep";
      this.uxLevel1Sep.Properties.Caption = resources.GetString("uxLevel1Sep.Properties.Caption");
      this.uxLevel1Sep.Properties.FullFocusRect = true;
      this.uxLevel1Sep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxLevel1Sep.Properties.GlyphAlignment")));
      this.uxLevel1Sep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxLevel1Sep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxLevel1Sep.CheckedChanged += new System.EventHandler(this.uxLevel1Sep_CheckedChanged);
      // 
      // uxLevel3Label
      // 
      resources.ApplyResources(this.uxLevel3Label, "uxLevel3Label");
      this.uxLevel3Label.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxLevel3Label.Appearance.ForeColor")));
      this.uxLevel3Label.Appearance.Options.UseForeColor = true;
      this.uxLevel3Label.Name = "uxLevel3Label";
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
      // uxLevel2Label
      // 
      resources.ApplyResources(this.uxLevel2Label, "uxLevel2Label");
      this.uxLevel2Label.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxLevel2Label.Appearance.ForeColor")));
      this.uxLevel2Label.Appearance.Options.UseForeColor = true;
      this.uxLevel2Label.Name = "uxLevel2Label";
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
      // uxLevel1Label
      // 
      resources.ApplyResources(this.uxLevel1Label, "uxLevel1Label");
      this.uxLevel1Label.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxLevel1Label.Appearance.ForeColor")));
      this.uxLevel1Label.Appearance.Options.UseForeColor = true;
      this.uxLevel1Label.Name = "uxLevel1Label";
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
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
      this.labelControl1.Appearance.Options.UseForeColor = true;
      this.labelControl1.Name = "labelControl1";
      // 
      // labelControl2
      // 
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
      this.labelControl2.Appearance.Options.UseForeColor = true;
      this.labelControl2.Name = "labelControl2";
      // 
      // labelControl3
      // 
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
      this.labelControl3.Appearance.Options.UseForeColor = true;
      this.labelControl3.Name = "labelControl3";
      // 
      // labelControl4
      // 
      resources.ApplyResources(this.labelControl4, "labelControl4");
      this.labelControl4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl4.Appearance.ForeColor")));
      this.labelControl4.Appearance.Options.UseForeColor = true;
      this.labelControl4.Name = "labelControl4";
      // 
      // labelControl5
      // 
      resources.ApplyResources(this.labelControl5, "labelControl5");
      this.labelControl5.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl5.Appearance.ForeColor")));
      this.labelControl5.Appearance.Options.UseForeColor = true;
      this.labelControl5.Name = "labelControl5";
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
      // uxWeekendsLabel
      // 
      resources.ApplyResources(this.uxWeekendsLabel, "uxWeekendsLabel");
      this.uxWeekendsLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxWeekendsLabel.Appearance.ForeColor")));
      this.uxWeekendsLabel.Appearance.Options.UseForeColor = true;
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
      // uxLevel1Shade
      // 
      resources.ApplyResources(this.uxLevel1Shade, "uxLevel1Shade");
      this.uxLevel1Shade.Name = "uxLevel1Shade";
      this.uxLevel1Shade.Properties.Caption = resources.GetString("uxLevel1Shade.Properties.Caption");
      this.uxLevel1Shade.Properties.FullFocusRect = true;
      this.uxLevel1Shade.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxLevel1Shade.Properties.GlyphAlignment")));
      this.uxLevel1Shade.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxLevel1Shade.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxLevel1Shade.CheckedChanged += new System.EventHandler(this.uxLevel1Shade_CheckedChanged);
      // 
      // uxLevel2Sep
      // 
      resources.ApplyResources(this.uxLevel2Sep, "uxLevel2Sep");
      this.uxLevel2Sep.Name = "uxLevel2Sep";
      this.uxLevel2Sep.Properties.Caption = resources.GetString("uxLevel2Sep.Properties.Caption");
      this.uxLevel2Sep.Properties.FullFocusRect = true;
      this.uxLevel2Sep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxLevel2Sep.Properties.GlyphAlignment")));
      this.uxLevel2Sep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxLevel2Sep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxLevel2Sep.CheckedChanged += new System.EventHandler(this.uxLevel2Sep_CheckedChanged);
      // 
      // uxLevel3Sep
      // 
      resources.ApplyResources(this.uxLevel3Sep, "uxLevel3Sep");
      this.uxLevel3Sep.Name = "uxLevel3Sep";
      this.uxLevel3Sep.Properties.Caption = resources.GetString("uxLevel3Sep.Properties.Caption");
      this.uxLevel3Sep.Properties.FullFocusRect = true;
      this.uxLevel3Sep.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxLevel3Sep.Properties.GlyphAlignment")));
      this.uxLevel3Sep.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxLevel3Sep.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxLevel3Sep.CheckedChanged += new System.EventHandler(this.uxLevel3Sep_CheckedChanged);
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
      // labelControl6
      // 
      this.labelControl6.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl6.Appearance.ForeColor")));
      this.labelControl6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.Image")));
      this.labelControl6.Appearance.Options.UseForeColor = true;
      this.labelControl6.Appearance.Options.UseImage = true;
      resources.ApplyResources(this.labelControl6, "labelControl6");
      this.labelControl6.Name = "labelControl6";
      // 
      // _ucShadingsSettings
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutTimeSettings);
      this.Name = "_ucShadingsSettings";
      this.tableLayoutTimeSettings.ResumeLayout(false);
      this.tableLayoutTimeSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel3Shade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel2Shade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel1Sep.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxYearsShade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxYearsSep.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxHightlightWeekends.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxDaysSep.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxWeeksSep.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxQuartersSep.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxDaysShade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxWeeksShade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxMonthShade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxQuartersShade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxMonthSep.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel1Shade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel2Sep.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLevel3Sep.Properties)).EndInit();
      this.ResumeLayout(false);

    }
		#endregion

	private System.ComponentModel.IContainer components;
	/// <summary>
	/// In this grid, column 0 holds row labels, column 2 holds separator boxes and column 3 holds
	/// shading boxes. Row 0 holds the two column headings.
	/// </summary>
	private System.Windows.Forms.TableLayoutPanel tableLayoutTimeSettings;
	/// <summary>
	/// labelControl1 to labelControl5 sit in rows 5 down to 1. labelControl1 is therefore beside
	/// the day boxes and labelControl5 beside the year boxes.
	/// </summary>
	private DevExpress.XtraEditors.LabelControl labelControl1;
	private DevExpress.XtraEditors.LabelControl labelControl5;
	private DevExpress.XtraEditors.LabelControl labelControl4;
	private DevExpress.XtraEditors.LabelControl labelControl3;
	private DevExpress.XtraEditors.LabelControl labelControl2;
	/// <summary>
	/// The interval boxes run from the year row at 1 down to the day row at 5, in the reverse of
	/// their declaration order here.
	/// </summary>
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
	/// <summary>
	/// This box sits alone in column 3 of row 6, next to uxWeekendsLabel in column 0. Column 2 of
	/// that row is left empty.
	/// </summary>
	private DevExpress.XtraEditors.CheckEdit uxHightlightWeekends;
	private DevExpress.XtraEditors.LabelControl uxWeekendsLabel;
	/// <summary>
	/// The task-list level boxes occupy rows 8, 9 and 10 for levels 1, 2 and 3. No control is
	/// placed in row 7.
	/// </summary>
	private DevExpress.XtraEditors.CheckEdit uxLevel3Shade;
	private DevExpress.XtraEditors.CheckEdit uxLevel2Shade;
	private DevExpress.XtraEditors.CheckEdit uxLevel1Sep;
	private DevExpress.XtraEditors.LabelControl uxLevel3Label;
	private DevExpress.XtraEditors.LabelControl uxLevel2Label;
	private DevExpress.XtraEditors.LabelControl uxLevel1Label;
	private DevExpress.XtraEditors.CheckEdit uxLevel1Shade;
	private DevExpress.XtraEditors.CheckEdit uxLevel2Sep;
	private DevExpress.XtraEditors.CheckEdit uxLevel3Sep;
	/// <summary>
	/// uxHeaderSep and labelControl6 head columns 2 and 3. Both take a fore color and an image from
	/// resources; the other labels take only a fore color.
	/// </summary>
	private DevExpress.XtraEditors.LabelControl uxHeaderSep;
	private DevExpress.XtraEditors.LabelControl labelControl6;

	#endregion
}
}
