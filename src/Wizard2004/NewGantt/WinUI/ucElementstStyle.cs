/*
 * Edits the styles of seven chart elements in two sets, default and alternative, each set on its
 * own tab. Each element pairs a style combo, loaded from the appearances field, with an auto box
 * that shows the inverse of that appearance's IsCustomized. SetChartPolicy loads the combos first
 * and then the boxes. A combo edit reports the change and resyncs every box. A box toggle writes
 * IsCustomized, reports the change, reloads every combo and passes the appearance to that combo's
 * property editor. The shared initializing flag stays raised during each bulk reload, so the auto
 * handlers ignore the Checked changes that the reload itself makes.
 */
using RenreTra;
using NewGantt.WinUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Web.Services.Description;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Wizard2004;
using Wizard2004.TaskPane;
using Label = System.Windows.Forms.Label;

namespace NewGantt.WinUI
{
    /// <summary>
    /// This control edits the default and alternative appearance of seven chart elements. Each
    /// element has a style combo and an automatic box, and every change raises OnValueChanged.
    /// </summary>
    public class ucElementstStyle : BaseGanttValueChangedControl
    {

        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Default Bar combo in row 1, column 1 of uxTableDefault. It shares the
        /// ProcessStyleComboBox type with uxProcess and is loaded with true as the second
        /// SetControl argument.
        /// </summary>
        private ProcessStyleComboBox uxBar;
        private LineStyleComboBox uxLine;
        /// <summary>
        /// Default-tab table. Its first column is the one that FirstColumnWidth reads and writes.
        /// </summary>
        private TableLayoutPanel uxTableDefault;
        private ProcessStyleComboBox uxProcess;
        private Label label1;
        /// <summary>
        /// The auto boxes are public, unlike the combos and labels. Each one's CheckedChanged
        /// handler writes the negated Checked value into the matching appearance's IsCustomized.
        /// </summary>
        public CheckEdit uxAutoLine;
        private Label label3;
        private Label label2;
        public CheckEdit uxAutoBar;
        public CheckEdit uxAutoProcess;
        public CheckEdit uxAutoMilestone;
        private Label label4;
        private MilestoneComboBox uxMilestone;
        public CheckEdit uxAutoBracket;
        private Label label5;
        private BracketComboBox uxBracket;
        public CheckEdit uxAutoDateline;
        private Label label6;
        private DatelineComboBox uxDateline;
        /// <summary>
        /// Alternative-tab auto boxes. Each is bound to the Alt appearance of the same element.
        /// </summary>
        public CheckEdit uxAutoDatelineAlt;
        public CheckEdit uxAutoBracketAlt;
        public CheckEdit uxAutoMilestoneAlt;
        public CheckEdit uxAutoLineAlt;
        public CheckEdit uxAutoBarAlt;
        public CheckEdit uxAutoProcessAlt;
        private Label label12;
        private DatelineComboBox uxDatelineAlt;
        private Label label11;
        private BracketComboBox uxBracketAlt;
        private Label label10;
        private MilestoneComboBox uxMilestoneAlt;
        private Label label9;
        private LineStyleComboBox uxLineAlt;
        private Label label8;
        private Label label7;
        private ProcessStyleComboBox uxBarAlt;
        private ProcessStyleComboBox uxProcessAlt;
        /// <summary>
        /// Two-page tab control. Page 1 hosts uxTableDefault, page 2 hosts uxTableAlt, and page 1
        /// is selected initially.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl uxTab;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        /// <summary>
        /// Alternative-tab table. FirstColumnWidth keeps its first column matched to uxTableDefault
        /// when setting, but the getter never reads it.
        /// </summary>
        private TableLayoutPanel uxTableAlt;
        public CheckEdit uxAutoDatesShading;
        private Label label13;
        public CheckEdit uxAutoDatesShadingAlt;
        private Label label14;
        /// <summary>
        /// Date-shading combos sit in row 6 of both tables. Their appearances expose IsCustomized
        /// without the Appearance cast that the other elements need.
        /// </summary>
        private DateShadingStyleComboBox uxDatesShading;
        private DateShadingStyleComboBox uxDatesShadingAlt;

        /// <summary>
        /// This width applies to the first column of both tabs' tables. A value above 10 becomes an
        /// absolute width: 120 gives both first columns 120 pixels. A value of 10 or less,
        /// including 0 and negatives, restores a default ColumnStyle. After that the getter, which
        /// reads only the default tab's table, returns that style's width of 0.
        /// </summary>
        public float FirstColumnWidth
        {
            get
            {
                // Column 0 of the default table only. After the setter runs, both tables hold
                // equal styles, so this also reflects uxTableAlt.
                return (float)this.uxTableDefault.ColumnStyles[0].Width;
            }
            set
            {
                // The threshold is strict, so 10.5 sets absolute widths while exactly 10 resets
                // both columns.
                if (value > 10f)
                {
                    // A new ColumnStyle object replaces the old one rather than changing the old
                    // one's Width, and each table gets its own instance.
                    this.uxTableDefault.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, value);
                    this.uxTableAlt.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, value);
                    return;
                }
                // The parameterless ColumnStyle uses SizeType.AutoSize, so the column then sizes
                // to its content.
                this.uxTableDefault.ColumnStyles[0] = new ColumnStyle();
                this.uxTableAlt.ColumnStyles[0] = new ColumnStyle();
            }
        }

        /// <summary>
        /// Combo edits are wired here. The auto boxes get their CheckedChanged handlers in
        /// InitializeComponent through ConfigureAutoCheck.
        /// </summary>
        public ucElementstStyle()
        {
            // Must run first, because every combo referenced below is created inside
            // InitializeComponent and is null until then.
            this.InitializeComponent();
            // All fourteen combo edits go through the one handler, whichever tab or element raised
            // them.
            this.uxProcess.ValueChanged += new EventHandler<EventArgs>(this.control_ValueChanged);
            this.uxBar.ValueChanged += new EventHandler<EventArgs>(this.control_ValueChanged);
            this.uxLine.ValueChanged += new EventHandler<EventArgs>(this.control_ValueChanged);
            this.uxMilestone.ValueChanged += new EventHandler<EventArgs>(this.control_ValueChanged);
            this.uxBracket.ValueChanged += new EventHandler<EventArgs>(this.control_ValueChanged);
            this.uxDateline.ValueChanged += new EventHandler<EventArgs>(this.control_ValueChanged);
            this.uxDatesShading.ValueChanged += new EventHandler<EventArgs>(this.control_ValueChanged);
            this.uxBarAlt.ValueChanged += new EventHandler<EventArgs>(this.control_ValueChanged);
            this.uxProcessAlt.ValueChanged += new EventHandler<EventArgs>(this.control_ValueChanged);
            this.uxMilestoneAlt.ValueChanged += new EventHandler<EventArgs>(this.control_ValueChanged);
            this.uxDatelineAlt.ValueChanged += new EventHandler<EventArgs>(this.control_ValueChanged);
            this.uxLineAlt.ValueChanged += new EventHandler<EventArgs>(this.control_ValueChanged);
            this.uxBracketAlt.ValueChanged += new EventHandler<EventArgs>(this.control_ValueChanged);
            this.uxDatesShadingAlt.ValueChanged += new EventHandler<EventArgs>(this.control_ValueChanged);
        }

        /// <summary>
        /// Any policy that is not an AbsoluteGantChartPolicy_New leaves chartPolicy null, and the
        /// method still returns true. Combos are loaded before the auto boxes.
        /// </summary>
        public override bool SetChartPolicy(IChartPolicyBase cp)
        {
            // The cast result is stored but not read by the two loaders that follow. They read
            // this.appearances, so that field must already hold the appearances to show.
            this.chartPolicy = cp as AbsoluteGantChartPolicy_New;
            // Each loader raises and clears initializing itself, so neither leaves the flag raised
            // for the other.
            this.SetComboBoxes();
            this.SetAutoCheckBoxes();
            // The result depends only on the loaders returning without an exception, never on
            // whether the cast succeeded.
            return true;
        }

        /// <summary>
        /// Process and Bar share ProcessStyleComboBox. They differ by the second SetControl
        /// argument and by the ElementName set in InitializeComponent.
        /// </summary>
        protected void SetComboBoxes()
        {
            // While the flag is up, any CheckedChanged that fires during the reload of all
            // fourteen combos returns early.
            this.initializing = true;
            // Only Process, Bar and their Alt forms are cast to Appearance here. The other combos
            // take their appearance directly.
            this.uxProcess.SetControl((Appearance)this.appearances.Process, false);
            this.uxBar.SetControl((Appearance)this.appearances.Bar, true);
            this.uxLine.SetControl(this.appearances.Line);
            this.uxBracket.SetControl(this.appearances.Bracket);
            this.uxMilestone.SetControl(this.appearances.Milestone);
            this.uxDateline.SetControl(this.appearances.DateLine);
            // The Alt order differs from the default order. Order does not matter, since each
            // combo gets only its own appearance.
            this.uxBarAlt.SetControl((Appearance)this.appearances.BarAlt, true);
            this.uxProcessAlt.SetControl((Appearance)this.appearances.ProcessAlt, false);
            this.uxMilestoneAlt.SetControl(this.appearances.MilestoneAlt);
            this.uxDatelineAlt.SetControl(this.appearances.DateLineAlt);
            this.uxLineAlt.SetControl(this.appearances.LineAlt);
            this.uxBracketAlt.SetControl(this.appearances.BracketAlt);
            // Date shading loads last in both sets and takes its appearance without a cast.
            this.uxDatesShading.SetControl(this.appearances.DateShading);
            this.uxDatesShadingAlt.SetControl(this.appearances.DateShadingAlt);
            this.initializing = false;
        }

        /// <summary>
        /// Called from SetChartPolicy and after every combo edit, so the fourteen boxes are
        /// rewritten in full each time rather than only the one that changed.
        /// </summary>
        protected void SetAutoCheckBoxes()
        {
            // Raising initializing before setting Checked makes every auto CheckedChanged handler
            // return early. Copying IsCustomized onto the boxes therefore never writes it back or
            // raises OnValueChanged again. A checked box means the appearance is not customized.
            this.initializing = true;
            // Example: if Line.IsCustomized is true, uxAutoLine becomes unchecked. If it is false,
            // the box becomes checked.
            this.uxAutoLine.Checked = !((Appearance)this.appearances.Line).IsCustomized;
            this.uxAutoBar.Checked = !((Appearance)this.appearances.Bar).IsCustomized;
            this.uxAutoProcess.Checked = !((Appearance)this.appearances.Process).IsCustomized;
            this.uxAutoMilestone.Checked = !((Appearance)this.appearances.Milestone).IsCustomized;
            this.uxAutoBracket.Checked = !((Appearance)this.appearances.Bracket).IsCustomized;
            this.uxAutoLineAlt.Checked = !((Appearance)this.appearances.LineAlt).IsCustomized;
            this.uxAutoBarAlt.Checked = !((Appearance)this.appearances.BarAlt).IsCustomized;
            this.uxAutoProcessAlt.Checked = !((Appearance)this.appearances.ProcessAlt).IsCustomized;
            this.uxAutoMilestoneAlt.Checked = !((Appearance)this.appearances.MilestoneAlt).IsCustomized;
            this.uxAutoBracketAlt.Checked = !((Appearance)this.appearances.BracketAlt).IsCustomized;
            this.uxAutoDateline.Checked = !((Appearance)this.appearances.DateLine).IsCustomized;
            this.uxAutoDatelineAlt.Checked = !((Appearance)this.appearances.DateLineAlt).IsCustomized;
            // The two date-shading appearances need no Appearance cast to reach IsCustomized.
            this.uxAutoDatesShading.Checked = !this.appearances.DateShading.IsCustomized;
            this.uxAutoDatesShadingAlt.Checked = !this.appearances.DateShadingAlt.IsCustomized;
            // Cleared unconditionally, so a later user click on any box is handled normally.
            this.initializing = false;
        }

        /// <summary>
        /// All fourteen combos share this handler. After reporting the change it copies every
        /// IsCustomized into the auto boxes, so the boxes follow whatever state the edit left.
        /// </summary>
        private void control_ValueChanged(object sender, EventArgs e)
        {
            // Listeners are notified before the boxes are resynced, so they observe the new value
            // while the boxes may still show the previous auto state.
            this.OnValueChanged();
            // Example: if an edit leaves Bar.IsCustomized true, uxAutoBar turns unchecked here.
            // Because the flag is raised, uxAutoBar_CheckedChanged does not write it back.
            this.SetAutoCheckBoxes();
        }

        /// <summary>
        /// All the auto handlers follow this order. The box sets IsCustomized, where checked means
        /// the built-in style, and the change is reported. Then all combos are reloaded, and only
        /// after that is this appearance handed to the combo's property editor, so the editor shows
        /// the appearance as it stands after the reload.
        /// </summary>
        private void uxAutoProcess_CheckedChanged(object sender, EventArgs e)
        {
            // True while SetComboBoxes or SetAutoCheckBoxes is running. The handler then skips
            // writing, reporting and reloading.
            if (this.initializing)
            {
                return;
            }
            ((Appearance)this.appearances.Process).IsCustomized = !this.uxAutoProcess.Checked;
            // Reported after IsCustomized is written, so listeners see the new auto state.
            this.OnValueChanged();
            // Reloads all fourteen combos, not just Process. The auto boxes are left as they are,
            // since the user has just set this one.
            this.SetComboBoxes();
            // Example: unchecking uxAutoProcess sets Process.IsCustomized to true, reloads the
            // combos, and then shows the Process appearance in uxProcess's editor.
            this.uxProcess.uxProperties.Value = this.appearances.Process;
        }

        /// <summary>
        /// Same sequence for Bar. The reload passes true as uxBar's second SetControl argument.
        /// </summary>
        private void uxAutoBar_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
            {
                return;
            }
            ((Appearance)this.appearances.Bar).IsCustomized = !this.uxAutoBar.Checked;
            this.OnValueChanged();
            this.SetComboBoxes();
            this.uxBar.uxProperties.Value = this.appearances.Bar;
        }

        /// <summary>
        /// Same sequence for Line. Its combo takes the appearance without the Appearance cast used
        /// when loading.
        /// </summary>
        private void uxAutoLine_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
            {
                return;
            }
            ((Appearance)this.appearances.Line).IsCustomized = !this.uxAutoLine.Checked;
            this.OnValueChanged();
            this.SetComboBoxes();
            this.uxLine.uxProperties.Value = this.appearances.Line;
        }

        /// <summary>
        /// Same sequence for the default Milestone, which sits in row 4 of uxTableDefault.
        /// </summary>
        private void uxAutoMilestone_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
            {
                return;
            }
            ((Appearance)this.appearances.Milestone).IsCustomized = !this.uxAutoMilestone.Checked;
            this.OnValueChanged();
            this.SetComboBoxes();
            this.uxMilestone.uxProperties.Value = this.appearances.Milestone;
        }

        /// <summary>
        /// Same sequence for the default Bracket, which sits in row 3.
        /// </summary>
        private void uxAutoBracket_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
            {
                return;
            }
            ((Appearance)this.appearances.Bracket).IsCustomized = !this.uxAutoBracket.Checked;
            this.OnValueChanged();
            this.SetComboBoxes();
            this.uxBracket.uxProperties.Value = this.appearances.Bracket;
        }

        /// <summary>
        /// Same sequence for the default Dateline, which sits in row 5.
        /// </summary>
        private void uxAutoDateline_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
            {
                return;
            }
            ((Appearance)this.appearances.DateLine).IsCustomized = !this.uxAutoDateline.Checked;
            this.OnValueChanged();
            this.SetComboBoxes();
            this.uxDateline.uxProperties.Value = this.appearances.DateLine;
        }

        /// <summary>
        /// Alternative-tab Process. It changes ProcessAlt and never the default Process appearance.
        /// </summary>
        private void uxAutoProcessAlt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
            {
                return;
            }
            ((Appearance)this.appearances.ProcessAlt).IsCustomized = !this.uxAutoProcessAlt.Checked;
            this.OnValueChanged();
            this.SetComboBoxes();
            this.uxProcessAlt.uxProperties.Value = this.appearances.ProcessAlt;
        }

        /// <summary>
        /// Alternative-tab Bar. The reload passes true for uxBarAlt, as it does for uxBar.
        /// </summary>
        private void uxAutoBarAlt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
            {
                return;
            }
            ((Appearance)this.appearances.BarAlt).IsCustomized = !this.uxAutoBarAlt.Checked;
            this.OnValueChanged();
            this.SetComboBoxes();
            this.uxBarAlt.uxProperties.Value = this.appearances.BarAlt;
        }

        /// <summary>
        /// Alternative-tab Line, bound to LineAlt.
        /// </summary>
        private void uxAutoLineAlt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
            {
                return;
            }
            ((Appearance)this.appearances.LineAlt).IsCustomized = !this.uxAutoLineAlt.Checked;
            this.OnValueChanged();
            this.SetComboBoxes();
            this.uxLineAlt.uxProperties.Value = this.appearances.LineAlt;
        }

        /// <summary>
        /// Alternative-tab Milestone, bound to MilestoneAlt.
        /// </summary>
        private void uxAutoMilestoneAlt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
            {
                return;
            }
            ((Appearance)this.appearances.MilestoneAlt).IsCustomized = !this.uxAutoMilestoneAlt.Checked;
            this.OnValueChanged();
            this.SetComboBoxes();
            this.uxMilestoneAlt.uxProperties.Value = this.appearances.MilestoneAlt;
        }

        /// <summary>
        /// Alternative-tab Bracket, bound to BracketAlt.
        /// </summary>
        private void uxAutoBracketAlt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
            {
                return;
            }
            ((Appearance)this.appearances.BracketAlt).IsCustomized = !this.uxAutoBracketAlt.Checked;
            this.OnValueChanged();
            this.SetComboBoxes();
            this.uxBracketAlt.uxProperties.Value = this.appearances.BracketAlt;
        }

        /// <summary>
        /// Alternative-tab Dateline, bound to DateLineAlt.
        /// </summary>
        private void uxAutoDatelineAlt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
            {
                return;
            }
            ((Appearance)this.appearances.DateLineAlt).IsCustomized = !this.uxAutoDatelineAlt.Checked;
            this.OnValueChanged();
            this.SetComboBoxes();
            this.uxDatelineAlt.uxProperties.Value = this.appearances.DateLineAlt;
        }

        private void uxAutoDatesShading_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
            {
                return;
            }
            // DateShading exposes IsCustomized without the Appearance cast that the other handlers
            // use.
            this.appearances.DateShading.IsCustomized = !this.uxAutoDatesShading.Checked;
            this.OnValueChanged();
            this.SetComboBoxes();
            this.uxDatesShading.uxProperties.Value = this.appearances.DateShading;
        }

        /// <summary>
        /// Alternative-tab date shading. Its box is configured after uxTableAlt is filled and has
        /// its own BeginInit and EndInit, but it follows the same handler sequence.
        /// </summary>
        private void uxAutoDatesShadingAlt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializing)
            {
                return;
            }
            // Like the default date-shading handler, this needs no Appearance cast.
            this.appearances.DateShadingAlt.IsCustomized = !this.uxAutoDatesShadingAlt.Checked;
            this.OnValueChanged();
            this.SetComboBoxes();
            // Set after the reload, so the editor shows DateShadingAlt as SetComboBoxes left it.
            this.uxDatesShadingAlt.uxProperties.Value = this.appearances.DateShadingAlt;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on explicit disposal. On finalization only
            // the base runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // Runs in every case, after the container, so the child controls are disposed by the
            // base class.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resources are applied under the given name, and the caption is read from the
        /// "&lt;name&gt;.Properties.Caption" key. Setting UseDefaultLookAndFeel to false is what
        /// lets the flat style replace the application default. The handler is attached last.
        /// </summary>
        private void ConfigureAutoCheck(ComponentResourceManager resources, CheckEdit check, string name, EventHandler handler)
        {
            // Applied before Name and Caption are set, so the values set below take precedence
            // over any that the resources carry for the same properties.
            resources.ApplyResources(check, name);
            check.Name = name;
            check.Properties.AutoWidth = true;
            // If the key is missing, GetString returns null and the caption is left empty.
            check.Properties.Caption = resources.GetString(name + ".Properties.Caption");
            check.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            check.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // Attached last, after resources and styling are in place, so any Checked value set
            // during setup does not run the handler.
            check.CheckedChanged += handler;
        }

        /// <summary>
        /// Each tab holds a table of seven rows by three columns: the label in column 0, the style
        /// combo in column 1 and the auto box in column 2. On both tabs the rows run Process, Bar,
        /// Line, Bracket, Milestone, Dateline and dates shading. The default table sits on the
        /// first tab and the alternative table on the second. uxAutoDatesShadingAlt is not in the
        /// checks array and gets its own BeginInit and EndInit. Every BeginInit pairs with an
        /// EndInit after layout resumes.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucElementstStyle));
            this.uxTableDefault = new TableLayoutPanel();
            this.uxDatesShading = new DateShadingStyleComboBox();
            this.uxAutoDatesShading = new CheckEdit();
            this.label13 = new Label();
            this.uxAutoDateline = new CheckEdit();
            this.label6 = new Label();
            this.uxAutoBracket = new CheckEdit();
            this.label5 = new Label();
            this.uxAutoMilestone = new CheckEdit();
            this.label4 = new Label();
            this.uxAutoLine = new CheckEdit();
            this.label3 = new Label();
            this.uxLine = new LineStyleComboBox();
            this.label2 = new Label();
            this.uxAutoBar = new CheckEdit();
            this.uxBar = new ProcessStyleComboBox();
            this.uxAutoProcess = new CheckEdit();
            this.uxProcess = new ProcessStyleComboBox();
            this.label1 = new Label();
            this.uxMilestone = new MilestoneComboBox();
            this.uxBracket = new BracketComboBox();
            this.uxDateline = new DatelineComboBox();
            this.uxAutoDatelineAlt = new CheckEdit();
            this.uxAutoBracketAlt = new CheckEdit();
            this.uxAutoMilestoneAlt = new CheckEdit();
            this.uxAutoLineAlt = new CheckEdit();
            this.uxAutoBarAlt = new CheckEdit();
            this.uxAutoProcessAlt = new CheckEdit();
            this.label12 = new Label();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.uxDatelineAlt = new DatelineComboBox();
            this.uxBracketAlt = new BracketComboBox();
            this.uxMilestoneAlt = new MilestoneComboBox();
            this.uxLineAlt = new LineStyleComboBox();
            this.uxBarAlt = new ProcessStyleComboBox();
            this.uxProcessAlt = new ProcessStyleComboBox();
            this.uxTab = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.uxTableAlt = new TableLayoutPanel();
            this.uxDatesShadingAlt = new DateShadingStyleComboBox();
            this.uxAutoDatesShadingAlt = new CheckEdit();
            this.label14 = new Label();

            CheckEdit[] checks = new CheckEdit[]
            {
                this.uxAutoDatesShading, this.uxAutoDateline, this.uxAutoBracket, this.uxAutoMilestone,
                this.uxAutoLine, this.uxAutoBar, this.uxAutoProcess, this.uxAutoDatelineAlt,
                this.uxAutoBracketAlt, this.uxAutoMilestoneAlt, this.uxAutoLineAlt, this.uxAutoBarAlt,
                this.uxAutoProcessAlt
            };

            this.uxTableDefault.SuspendLayout();
            foreach (CheckEdit check in checks)
            {
                ((ISupportInitialize)(check.Properties)).BeginInit();
            }
            ((ISupportInitialize)(this.uxTab)).BeginInit();
            this.uxTab.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.uxTableAlt.SuspendLayout();
            ((ISupportInitialize)(this.uxAutoDatesShadingAlt.Properties)).BeginInit();
            this.SuspendLayout();

            // uxTableDefault
            resources.ApplyResources(this.uxTableDefault, "uxTableDefault");
            this.uxTableDefault.BackColor = Color.Transparent;
            this.uxTableDefault.Controls.Add(this.uxDatesShading, 1, 6);
            this.uxTableDefault.Controls.Add(this.uxAutoDatesShading, 2, 6);
            this.uxTableDefault.Controls.Add(this.label13, 0, 6);
            this.uxTableDefault.Controls.Add(this.uxAutoDateline, 2, 5);
            this.uxTableDefault.Controls.Add(this.label6, 0, 5);
            this.uxTableDefault.Controls.Add(this.uxAutoBracket, 2, 3);
            this.uxTableDefault.Controls.Add(this.label5, 0, 3);
            this.uxTableDefault.Controls.Add(this.uxAutoMilestone, 2, 4);
            this.uxTableDefault.Controls.Add(this.label4, 0, 4);
            this.uxTableDefault.Controls.Add(this.uxAutoLine, 2, 2);
            this.uxTableDefault.Controls.Add(this.label3, 0, 2);
            this.uxTableDefault.Controls.Add(this.uxLine, 1, 2);
            this.uxTableDefault.Controls.Add(this.label2, 0, 1);
            this.uxTableDefault.Controls.Add(this.uxAutoBar, 2, 1);
            this.uxTableDefault.Controls.Add(this.uxBar, 1, 1);
            this.uxTableDefault.Controls.Add(this.uxAutoProcess, 2, 0);
            this.uxTableDefault.Controls.Add(this.uxProcess, 1, 0);
            this.uxTableDefault.Controls.Add(this.label1, 0, 0);
            this.uxTableDefault.Controls.Add(this.uxMilestone, 1, 4);
            this.uxTableDefault.Controls.Add(this.uxBracket, 1, 3);
            this.uxTableDefault.Controls.Add(this.uxDateline, 1, 5);
            this.uxTableDefault.Name = "uxTableDefault";

            // uxDatesShading
            resources.ApplyResources(this.uxDatesShading, "uxDatesShading");
            this.uxDatesShading.Name = "uxDatesShading";

            this.ConfigureAutoCheck(resources, this.uxAutoDatesShading, "uxAutoDatesShading", new EventHandler(this.uxAutoDatesShading_CheckedChanged));
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";

            this.ConfigureAutoCheck(resources, this.uxAutoDateline, "uxAutoDateline", new EventHandler(this.uxAutoDateline_CheckedChanged));
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";

            this.ConfigureAutoCheck(resources, this.uxAutoBracket, "uxAutoBracket", new EventHandler(this.uxAutoBracket_CheckedChanged));
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";

            this.ConfigureAutoCheck(resources, this.uxAutoMilestone, "uxAutoMilestone", new EventHandler(this.uxAutoMilestone_CheckedChanged));
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";

            this.ConfigureAutoCheck(resources, this.uxAutoLine, "uxAutoLine", new EventHandler(this.uxAutoLine_CheckedChanged));
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";

            // uxLine
            resources.ApplyResources(this.uxLine, "uxLine");
            this.uxLine.Name = "uxLine";

            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            this.ConfigureAutoCheck(resources, this.uxAutoBar, "uxAutoBar", new EventHandler(this.uxAutoBar_CheckedChanged));

            // uxBar
            this.uxBar.ElementName = "Bar";
            resources.ApplyResources(this.uxBar, "uxBar");
            this.uxBar.Name = "uxBar";

            this.ConfigureAutoCheck(resources, this.uxAutoProcess, "uxAutoProcess", new EventHandler(this.uxAutoProcess_CheckedChanged));

            // uxProcess
            this.uxProcess.ElementName = "Process";
            resources.ApplyResources(this.uxProcess, "uxProcess");
            this.uxProcess.Name = "uxProcess";

            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";

            // uxMilestone
            resources.ApplyResources(this.uxMilestone, "uxMilestone");
            this.uxMilestone.Name = "uxMilestone";

            // uxBracket
            resources.ApplyResources(this.uxBracket, "uxBracket");
            this.uxBracket.Name = "uxBracket";

            // uxDateline
            resources.ApplyResources(this.uxDateline, "uxDateline");
            this.uxDateline.Name = "uxDateline";

            this.ConfigureAutoCheck(resources, this.uxAutoDatelineAlt, "uxAutoDatelineAlt", new EventHandler(this.uxAutoDatelineAlt_CheckedChanged));
            this.ConfigureAutoCheck(resources, this.uxAutoBracketAlt, "uxAutoBracketAlt", new EventHandler(this.uxAutoBracketAlt_CheckedChanged));
            this.ConfigureAutoCheck(resources, this.uxAutoMilestoneAlt, "uxAutoMilestoneAlt", new EventHandler(this.uxAutoMilestoneAlt_CheckedChanged));
            this.ConfigureAutoCheck(resources, this.uxAutoLineAlt, "uxAutoLineAlt", new EventHandler(this.uxAutoLineAlt_CheckedChanged));
            this.ConfigureAutoCheck(resources, this.uxAutoBarAlt, "uxAutoBarAlt", new EventHandler(this.uxAutoBarAlt_CheckedChanged));
            this.ConfigureAutoCheck(resources, this.uxAutoProcessAlt, "uxAutoProcessAlt", new EventHandler(this.uxAutoProcessAlt_CheckedChanged));

            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";

            // uxDatelineAlt
            resources.ApplyResources(this.uxDatelineAlt, "uxDatelineAlt");
            this.uxDatelineAlt.Name = "uxDatelineAlt";

            // uxBracketAlt
            resources.ApplyResources(this.uxBracketAlt, "uxBracketAlt");
            this.uxBracketAlt.Name = "uxBracketAlt";

            // uxMilestoneAlt
            resources.ApplyResources(this.uxMilestoneAlt, "uxMilestoneAlt");
            this.uxMilestoneAlt.Name = "uxMilestoneAlt";

            // uxLineAlt
            resources.ApplyResources(this.uxLineAlt, "uxLineAlt");
            this.uxLineAlt.Name = "uxLineAlt";

            // uxBarAlt
            this.uxBarAlt.ElementName = "Bar";
            resources.ApplyResources(this.uxBarAlt, "uxBarAlt");
            this.uxBarAlt.Name = "uxBarAlt";

            // uxProcessAlt
            this.uxProcessAlt.ElementName = "Process";
            resources.ApplyResources(this.uxProcessAlt, "uxProcessAlt");
            this.uxProcessAlt.Name = "uxProcessAlt";

            // uxTab
            resources.ApplyResources(this.uxTab, "uxTab");
            this.uxTab.Name = "uxTab";
            this.uxTab.SelectedTabPage = this.xtraTabPage1;
            this.uxTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2 });

            // xtraTabPage1
            this.xtraTabPage1.Controls.Add(this.uxTableDefault);
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Name = "xtraTabPage1";

            // xtraTabPage2
            this.xtraTabPage2.Controls.Add(this.uxTableAlt);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");

            // uxTableAlt
            resources.ApplyResources(this.uxTableAlt, "uxTableAlt");
            this.uxTableAlt.Controls.Add(this.uxDatesShadingAlt, 1, 6);
            this.uxTableAlt.Controls.Add(this.uxAutoDatesShadingAlt, 2, 6);
            this.uxTableAlt.Controls.Add(this.label14, 0, 6);
            this.uxTableAlt.Controls.Add(this.uxAutoDatelineAlt, 2, 5);
            this.uxTableAlt.Controls.Add(this.label7, 0, 0);
            this.uxTableAlt.Controls.Add(this.uxAutoBracketAlt, 2, 3);
            this.uxTableAlt.Controls.Add(this.label12, 0, 5);
            this.uxTableAlt.Controls.Add(this.label8, 0, 1);
            this.uxTableAlt.Controls.Add(this.uxAutoMilestoneAlt, 2, 4);
            this.uxTableAlt.Controls.Add(this.label9, 0, 2);
            this.uxTableAlt.Controls.Add(this.uxAutoLineAlt, 2, 2);
            this.uxTableAlt.Controls.Add(this.uxAutoProcessAlt, 2, 0);
            this.uxTableAlt.Controls.Add(this.uxAutoBarAlt, 2, 1);
            this.uxTableAlt.Controls.Add(this.label11, 0, 3);
            this.uxTableAlt.Controls.Add(this.label10, 0, 4);
            this.uxTableAlt.Controls.Add(this.uxProcessAlt, 1, 0);
            this.uxTableAlt.Controls.Add(this.uxDatelineAlt, 1, 5);
            this.uxTableAlt.Controls.Add(this.uxBarAlt, 1, 1);
            this.uxTableAlt.Controls.Add(this.uxMilestoneAlt, 1, 4);
            this.uxTableAlt.Controls.Add(this.uxLineAlt, 1, 2);
            this.uxTableAlt.Controls.Add(this.uxBracketAlt, 1, 3);
            this.uxTableAlt.Name = "uxTableAlt";

            // uxDatesShadingAlt
            resources.ApplyResources(this.uxDatesShadingAlt, "uxDatesShadingAlt");
            this.uxDatesShadingAlt.Name = "uxDatesShadingAlt";

            this.ConfigureAutoCheck(resources, this.uxAutoDatesShadingAlt, "uxAutoDatesShadingAlt", new EventHandler(this.uxAutoDatesShadingAlt_CheckedChanged));
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";

            // ucElementstStyle
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.uxTab);
            this.Name = "ucElementstStyle";

            this.uxTableDefault.ResumeLayout(false);
            this.uxTableDefault.PerformLayout();
            foreach (CheckEdit check in checks)
            {
                ((ISupportInitialize)(check.Properties)).EndInit();
            }
            ((ISupportInitialize)(this.uxTab)).EndInit();
            this.uxTab.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            this.uxTableAlt.ResumeLayout(false);
            this.uxTableAlt.PerformLayout();
            ((ISupportInitialize)(this.uxAutoDatesShadingAlt.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
