/*
 * Edits a chart's legend through the policy's ILegend interface. SetChartPolicy copies the
 * legend's current state into the check boxes, combo boxes and child controls while the
 * initializing flag is set, so their change events do not write back. After that, the event
 * handlers write each user change to the Legend object and call SaveAndRecalculate. Legends with
 * newLegend set show the position, alignment and display-order combos; other legends show the
 * automatic placement and size group instead. SetChartPolicy must run before any handler, because
 * the handlers cast chartPolicy to ILegend and use it without a null check.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace Wizard2004.TaskPane.Legend
{
	/// <summary>
	/// TaskPane Control for formatting the chart's legend
	/// </summary>
	public class FormatLegend
	    : BaseTaskPaneControl, IChartEditorTaskPaneControl
	{
	    // This field is true during the update of controls by the SetChartPolicy method.  Control event
		// handlers with write side effects should not excute while initializing is true.
		private bool initializing = false;
		/// <summary>
		/// Labels returned by GetAllLabels(true) during SetChartPolicy; they are handed to the font
		/// control so that its settings apply to them.
		/// </summary>
		private System.Collections.ArrayList legendLabels;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private XtraScrollableControlEx xtraScrollableControl1;
		private PanelControlEx panel5;
		private SimpleButton buttonResetLegend;
		private LegendItemsVisibility ucLegendItemsVisibility;
		private GroupControl groupBox3;
		private CheckEdit checkBoxAutoSize;
		private CheckEdit checkBoxAutoItemPlacement;
		private DevExpress.XtraTab.XtraTabControl xtraTabControlLegend;
		private DevExpress.XtraTab.XtraTabPage tabGeneral;
		private DevExpress.XtraTab.XtraTabPage tabOrder;
		private DevExpress.XtraTab.XtraTabPage tabVisibility;
		private GroupControl groupSettings;
		private ComboBoxEditEx cmbPosition;
		private LabelControl labelControl2;
		private ComboBoxEditEx cmbDisplayOrder;
		private LabelControl labelControl3;
		private ComboBoxEditEx cmbValign;
		private LabelControl labelControl4;
		private ComboBoxEditEx cmbHAlign;
		private LabelControl labelControl1;
		private LegendItemsOrder ucLegendItemsOrder;
		private ucFormatFont ucFormatLegendFont;
		private GroupControl groupBackground;
		private CheckEdit checkBorder;
		private CheckEdit checkBoxTransparent;
		private TableLayoutPanel tableLayoutPanel2;
		private TableLayoutPanel tableLayoutPanel1;
		private TableLayoutPanel tableLayoutPanel3;

		#region Initialization

		/// <summary>
		/// Default constructor
		/// </summary>
        public FormatLegend()
        {
            // Must run first, because LoadStringResources and the subscriptions below use control
            // fields that InitializeComponent creates.
            InitializeComponent();
            LoadStringResources();
            // The order and visibility child controls report their changes through the inherited
            // ValueChanged handler rather than through a handler in this class.
            ucLegendItemsOrder.ValueChanged += this.ValueChanged;
            ucLegendItemsVisibility.ValueChanged += this.ValueChanged;

        }

		/// <summary>
		/// Undo category reported for edits made from this pane.
		/// </summary>
		protected override UndoOperationEnum UndoOperation
		{
			get { return UndoOperationEnum.ModifyLegend; }
		}
		#endregion

        /// <summary>
        /// Returns false without loading any control when cp is not an ILegend or its legend is
        /// hidden; chartPolicy is still assigned in that case. The vertical alignment combo and its
        /// label are hidden on every call, yet the combo is still filled below.
        /// </summary>
        public bool SetChartPolicy(object cp, TaskPaneEnum pane)
        {
            cmbValign.Visible = false;
            labelControl4.Visible = false;
            this.chartPolicy = cp as IChartPolicy;
            ILegend ilp = this.chartPolicy as ILegend;
            if (ilp == null || !ilp.Legend.Visible)
                return false;

            // Setting Checked and SelectedIndex below raises the change events; this flag makes
            // their handlers return instead of writing back to the legend.
            this.initializing = true;

            this.checkBoxTransparent.Checked = ilp.Legend.Transparent;
            this.checkBoxAutoItemPlacement.Checked = ilp.Legend.AutomaticItemPosition;
            // Don't allow AutomaticItemPosition to be enabled if some items are already moved - it would be undone by fitTest at best in detailed chart.
            this.checkBoxAutoItemPlacement.Enabled = !ilp.Legend.HasMovedItems();
            this.checkBoxAutoSize.Checked = ilp.Legend.AutomaticLegendSize;
            this.checkBorder.Checked = ilp.Legend.HasBorder;

            this.ucLegendItemsOrder.SetChartPolicy(cp as IChartPolicy);
            this.ucLegendItemsVisibility.SetChartPolicy(cp as IChartPolicy);

            // Kept in a field for later use, and passed on together with the fixed fit-test font
            // size.
            this.legendLabels = ilp.Legend.GetAllLabels(true);
            this.ucFormatLegendFont.InitLabelFont(cp as IChartPolicy, this.legendLabels, ilp.Legend.FitTestFixedFont,
                ilp.Legend.newLegend ? ilp : null); // Pass ILegend when Legend Designer Available to provide placeholder text when blank (not for LabelSettings).

            // newLegend decides which settings group is visible.
            if (ilp.Legend.newLegend)
            {
                groupBox3.Visible = false;
                groupSettings.Visible = true;
                #region Initialise Controls

                // Lists are cleared before refilling because SetChartPolicy can run again on the
                // same control. Each match is selected as Count - 1 right after it is added, so
                // the selection matches its position in the list.
                cmbDisplayOrder.Properties.Items.Clear();
                foreach (LegendDisplayOrder itemEnum in Enum.GetValues(typeof(LegendDisplayOrder)))
                {
                    cmbDisplayOrder.Properties.Items.Add(new EnumForDevXDropdown(itemEnum));
                    if (ilp.Legend.DisplayOrder == itemEnum)
                    {
                        cmbDisplayOrder.SelectedIndex = cmbDisplayOrder.Properties.Items.Count - 1;
                    }
                }

                cmbPosition.Properties.Items.Clear();
                // Starting at -1 lets the check after the loop detect that no automatic position
                // matched.
                cmbPosition.SelectedIndex = -1;
                foreach (LegendDefaultPositionEnum itemEnum in Enum.GetValues(typeof(LegendDefaultPositionEnum)))
                {
                    // Enum values whose name or dropdown text is blank are not offered.
                    if (itemEnum.ToString().Trim() != "")
                    {
                        EnumForDevXDropdown dropDownItemEnum = new EnumForDevXDropdown(itemEnum);
                        if (dropDownItemEnum.ToString().Trim() != "")
                        {
                            // Above is listed only when cp is a BarChartPolicy whose
                            // CagrColumnExists returns true.
                            if (itemEnum == LegendDefaultPositionEnum.Above)
                            {
                                if (cp is BarChartPolicy && (cp as BarChartPolicy).CagrColumnExists())
                                    cmbPosition.Properties.Items.Add(dropDownItemEnum);
                            }
                            else
                            {
                                cmbPosition.Properties.Items.Add(dropDownItemEnum);
                            }
                            if (ilp.Legend.AutomaticPosition && ilp.Legend.DefaultPosition == itemEnum)
                            {
                                cmbPosition.SelectedIndex = cmbPosition.Properties.Items.Count - 1;
                            }
                        }
                    }
                }
                // A manual position, or AutomaticPosition off, matches no entry, so a Manual
                // string is appended and selected; cmbPosition_SelectedIndexChanged ignores that
                // entry.
                if (cmbPosition.SelectedIndex == -1)
                {
                    cmbPosition.Properties.Items.Add(Resources.Manual);
                    cmbPosition.SelectedIndex = cmbPosition.Properties.Items.Count - 1;
                }

                cmbHAlign.Properties.Items.Clear();
                foreach (LegendItemsHAlignment itemEnum in Enum.GetValues(typeof(LegendItemsHAlignment)))
                {
                    EnumForDevXDropdown dropDownItemEnum = new EnumForDevXDropdown(itemEnum);
                    cmbHAlign.Properties.Items.Add(dropDownItemEnum);
                    if (ilp.Legend.LegendItemsHAlignment == itemEnum)
                    {
                        cmbHAlign.SelectedIndex = cmbHAlign.Properties.Items.Count - 1;
                    }
                }
                // Enabled when the position is manual, or when the automatic position is none of
                // None, Bottom, Above, Below or Right. For example, automatic Left enables it and
                // automatic Bottom disables it.
                cmbHAlign.Enabled = !ilp.Legend.AutomaticPosition
                        || (ilp.Legend.DefaultPosition != LegendDefaultPositionEnum.None
                            && ilp.Legend.DefaultPosition != LegendDefaultPositionEnum.Bottom
                            && ilp.Legend.DefaultPosition != LegendDefaultPositionEnum.Above
                            && ilp.Legend.DefaultPosition != LegendDefaultPositionEnum.Below
                            && !(ilp.Legend.DefaultPosition == LegendDefaultPositionEnum.Right));

                cmbValign.Properties.Items.Clear();
                // Items are enum names stored as plain strings and parsed back with Enum.Parse.
                // With automatic position Above only Middle is kept; in every other case Middle is
                // the one name left out.
                foreach (string itemName in Enum.GetNames(typeof(LegendItemsVAlignment)))
                {
                    if (ilp.Legend.AutomaticPosition && ilp.Legend.DefaultPosition == LegendDefaultPositionEnum.Above)
                    { // Middle only
                        if (itemName != LegendItemsVAlignment.Middle.ToString())
                            continue;
                    }
                    else if (itemName == LegendItemsVAlignment.Middle.ToString() && !(ilp.Legend.AutomaticPosition && ilp.Legend.DefaultPosition == LegendDefaultPositionEnum.Above))
                    {
                        continue;
                    }
                    cmbValign.Properties.Items.Add(itemName);
                    if (ilp.Legend.LegendItemsVAlignment.ToString() == itemName)
                    {
                        cmbValign.SelectedIndex = cmbValign.Properties.Items.Count - 1;
                    }
                }
                // If filtering leaves a single entry, for example Middle alone for Above, select
                // it even when the legend's current value differs.
                // cmbLegendSetting_SelectedIndexChanged writes the alignment only while cmbValign
                // has a selection.
                if (cmbValign.Properties.Items.Count == 1)
                    cmbValign.SelectedIndex = 0;

                #endregion
            }
            else
            {
                // Other legends show the automatic item placement and automatic size check boxes.
                groupBox3.Visible = true;
                groupSettings.Visible = false;
            }

            // Cleared only here, at the end of a successful load; true tells the caller that the
            // pane was filled.
            this.initializing = false;
            return true;
        }

		/// <summary>
		/// Loads string resources for the localizable strings specific to this user control
		/// </summary>
		private void LoadStringResources()
		{
		    // Replaces the designer resource texts with WizardResourceManager strings, so it must
		    // follow InitializeComponent.
		    groupBackground.Text = WizardResourceManager.String("FormatLegendGroupBackground");
		    groupBox3.Text = WizardResourceManager.String("FormatLegendGroupBox3");
		    checkBoxTransparent.Text = WizardResourceManager.String("FormatLegendCheckBoxTransparent");
            checkBorder.Text = WizardResourceManager.String("FormatLegendCheckBorder");
            checkBoxAutoItemPlacement.Text = WizardResourceManager.String("FormatLegendCheckBoxAutoItemPlacement");
            checkBoxAutoSize.Text = WizardResourceManager.String("FormatLegendCheckBoxAutoSize");
            buttonResetLegend.Text = WizardResourceManager.String("FormatLegendButtonResetLegend");		
		}

		#region Event Handlers

		/// <summary>
		/// Changes the legend's Transparent flag.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxTransparent_CheckedChanged(object sender, EventArgs e)
		{
			// Same guard as in the other check box handlers: changes made by SetChartPolicy are
			// not written back.
			if(this.initializing)
				return;

			(chartPolicy as ILegend).Legend.Transparent = this.checkBoxTransparent.Checked;
			SaveAndRecalculate();
		}

		/// <summary>
		/// Writes checkBorder.Checked straight to HasBorder, so a checked box means the legend has
		/// a border.
		/// </summary>
		private void checkNoBorder_CheckedChanged(object sender, EventArgs e)
		{
			if(this.initializing)
				return;

			(chartPolicy as ILegend).Legend.HasBorder = this.checkBorder.Checked;
			SaveAndRecalculate();
		}

		/// <summary>
		/// This box is disabled by SetChartPolicy when the legend already has moved items.
		/// </summary>
		private void checkBoxAutoItemPlacement_CheckedChanged(object sender, EventArgs e)
		{
			if(this.initializing)
				return;

			(chartPolicy as ILegend).Legend.AutomaticItemPosition = this.checkBoxAutoItemPlacement.Checked;
			SaveAndRecalculate();
		}

		private void checkBoxAutoSize_CheckedChanged(object sender, EventArgs e)
		{
			if(this.initializing)
				return;

			(chartPolicy as ILegend).Legend.AutomaticLegendSize = this.checkBoxAutoSize.Checked;
			SaveAndRecalculate();
		}

		/// <summary>
		/// Has no initializing guard. It restores the legend, recalculates the legend layout, then
		/// saves.
		/// </summary>
		private void buttonResetLegend_Click(object sender, EventArgs e)
		{
			ILegend ilp = chartPolicy as ILegend;

			ilp.Legend.Restore();
			ilp.CalculateChartLegend();
			SaveAndRecalculate();
		}

		/// <summary>
		/// Has no initializing guard. The font size, converted to an int, is written only when it
		/// differs from FitTestFixedFont, for example 9 against 8; in that case the font is also
		/// marked enforced and the font size reset. The fit test and the label update run on every
		/// call.
		/// </summary>
		private void ucFormatLegendFont_ValueChanged(object sender, EventArgs e)
		{
			ILegend ilp = chartPolicy as ILegend;
            int tmpSize = Convert.ToInt32(ucFormatLegendFont.FontSizeInPoints);
            if (tmpSize != ilp.Legend.FitTestFixedFont)  // Make sure equal to the set text size
            {
                ilp.Legend.FitTestFixedFont = tmpSize;
                ilp.Legend.LegendFontEnforced = true;
                ilp.Legend.ResetFontSize();
            }
            chartPolicy.LabelManager.FitTestLegend(true); // Calls CalculateChartLegend() to reapply sizes
            chartPolicy.LabelManager.OnLabelsChanged(); // Ensure the policy's labels are updated
			SaveAndRecalculate(); // will call CalculateChartLegend if no labels were changed
		}

        /// <summary>
        /// Shared by the display-order, horizontal and vertical alignment combos; it rewrites all
        /// three values from the current selections. It expects cmbHAlign and cmbDisplayOrder to
        /// hold EnumForDevXDropdown items.
        /// </summary>
        private void cmbLegendSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.initializing)
                return;

            ILegend ilp = chartPolicy as ILegend;
            ilp.Legend.LegendItemsHAlignment = (LegendItemsHAlignment)(cmbHAlign.SelectedItem as EnumForDevXDropdown).GetEnumValue();
            // Vertical alignment is written only when the filtered list has a selection.
            if (cmbValign.SelectedItem != null)
                ilp.Legend.LegendItemsVAlignment = (LegendItemsVAlignment)Enum.Parse(typeof(LegendItemsVAlignment), cmbValign.SelectedItem.ToString());
            ilp.Legend.DisplayOrder = (LegendDisplayOrder)(cmbDisplayOrder.SelectedItem as EnumForDevXDropdown).GetEnumValue();
            SaveAndRecalculate();
        }

        private void cmbPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Manual entry is a plain string naming no position, so picking it moves nothing.
            if (this.initializing || !(cmbPosition.SelectedItem is EnumForDevXDropdown))
                return;

            ILegend ilp = chartPolicy as ILegend;
            // Picking a listed position also turns automatic position and automatic legend size
            // back on.
            ilp.Legend.DefaultPosition = (LegendDefaultPositionEnum)(cmbPosition.SelectedItem as EnumForDevXDropdown).GetEnumValue();
            ilp.Legend.AutomaticPosition = true;
            ilp.Legend.AutomaticLegendSize = true;
            SaveAndRecalculate();
        }
		#endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container only for an explicit Dispose; the base
            // call handles the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
	    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatLegend));
	    this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControlEx();
            this.xtraTabControlLegend = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.ucLegendItemsOrder = new Wizard2004.TaskPane.Legend.LegendItemsOrder();
            this.panel5 = new DevExpress.XtraEditors.PanelControlEx();
            this.buttonResetLegend = new DevExpress.XtraEditors.SimpleButton();
            this.groupSettings = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cmbDisplayOrder = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.cmbHAlign = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cmbValign = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.cmbPosition = new DevExpress.XtraEditors.ComboBoxEditEx();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox3 = new DevExpress.XtraEditors.GroupControl();
            this.checkBoxAutoSize = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxAutoItemPlacement = new DevExpress.XtraEditors.CheckEdit();
            this.tabOrder = new DevExpress.XtraTab.XtraTabPage();
            this.ucFormatLegendFont = new Wizard2004.TaskPane.ucFormatFont();
            this.groupBackground = new DevExpress.XtraEditors.GroupControl();
            this.checkBorder = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxTransparent = new DevExpress.XtraEditors.CheckEdit();
            this.tabVisibility = new DevExpress.XtraTab.XtraTabPage();
            this.ucLegendItemsVisibility = new Wizard2004.TaskPane.Legend.LegendItemsVisibility();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlLegend)).BeginInit();
            this.xtraTabControlLegend.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel5)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupSettings)).BeginInit();
            this.groupSettings.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDisplayOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHAlign.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbValign.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoItemPlacement.Properties)).BeginInit();
            this.tabOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackground)).BeginInit();
            this.groupBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxTransparent.Properties)).BeginInit();
            this.tabVisibility.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraScrollableControl1
            // 
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Controls.Add(this.xtraTabControlLegend);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // xtraTabControlLegend
            // 
            this.xtraTabControlLegend.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabControlLegend.Appearance.BackColor")));
            this.xtraTabControlLegend.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.xtraTabControlLegend, "xtraTabControlLegend");
            this.xtraTabControlLegend.Name = "xtraTabControlLegend";
            this.xtraTabControlLegend.SelectedTabPage = this.tabGeneral;
            this.xtraTabControlLegend.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral,
            this.tabOrder,
            this.tabVisibility});
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.ucLegendItemsOrder);
            this.tabGeneral.Controls.Add(this.panel5);
            this.tabGeneral.Controls.Add(this.groupSettings);
            this.tabGeneral.Controls.Add(this.groupBox3);
            this.tabGeneral.Name = "tabGeneral";
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            // 
            // ucLegendItemsOrder
            // 
            resources.ApplyResources(this.ucLegendItemsOrder, "ucLegendItemsOrder");
            this.ucLegendItemsOrder.Name = "ucLegendItemsOrder";
            // 
            // panel5
            // 
            this.panel5.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel5.Appearance.BackColor")));
            this.panel5.Appearance.Options.UseBackColor = true;
            this.panel5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel5.Controls.Add(this.buttonResetLegend);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // buttonResetLegend
            // 
            resources.ApplyResources(this.buttonResetLegend, "buttonResetLegend");
            this.buttonResetLegend.Name = "buttonResetLegend";
            this.buttonResetLegend.Click += new System.EventHandler(this.buttonResetLegend_Click);
            // 
            // groupSettings
            // 
            resources.ApplyResources(this.groupSettings, "groupSettings");
            this.groupSettings.Controls.Add(this.tableLayoutPanel2);
            this.groupSettings.Name = "groupSettings";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbDisplayOrder, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.cmbHAlign, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cmbValign, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.cmbPosition, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 0, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // cmbDisplayOrder
            // 
            resources.ApplyResources(this.cmbDisplayOrder, "cmbDisplayOrder");
            this.cmbDisplayOrder.Name = "cmbDisplayOrder";
            this.cmbDisplayOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbDisplayOrder.Properties.Buttons"))))});
            this.cmbDisplayOrder.SelectedIndexChanged += new System.EventHandler(this.cmbLegendSetting_SelectedIndexChanged);
            // 
            // cmbHAlign
            // 
            resources.ApplyResources(this.cmbHAlign, "cmbHAlign");
            this.cmbHAlign.Name = "cmbHAlign";
            this.cmbHAlign.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbHAlign.Properties.Buttons"))))});
            this.cmbHAlign.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbHAlign.SelectedIndexChanged += new System.EventHandler(this.cmbLegendSetting_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // cmbValign
            // 
            resources.ApplyResources(this.cmbValign, "cmbValign");
            this.cmbValign.Name = "cmbValign";
            this.cmbValign.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbValign.Properties.Buttons"))))});
            this.cmbValign.SelectedIndexChanged += new System.EventHandler(this.cmbLegendSetting_SelectedIndexChanged);
            // 
            // cmbPosition
            // 
            resources.ApplyResources(this.cmbPosition, "cmbPosition");
            this.cmbPosition.Name = "cmbPosition";
            this.cmbPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbPosition.Properties.Buttons"))))});
            this.cmbPosition.Properties.NullText = resources.GetString("cmbPosition.Properties.NullText");
            this.cmbPosition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbPosition.SelectedIndexChanged += new System.EventHandler(this.cmbPosition_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            // 
            // checkBoxAutoSize
            // 
            resources.ApplyResources(this.checkBoxAutoSize, "checkBoxAutoSize");
            this.checkBoxAutoSize.Name = "checkBoxAutoSize";
            this.checkBoxAutoSize.Properties.Appearance.Options.UseTextOptions = true;
            this.checkBoxAutoSize.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkBoxAutoSize.Properties.AutoWidth = true;
            this.checkBoxAutoSize.Properties.Caption = resources.GetString("checkBoxAutoSize.Properties.Caption");
            this.checkBoxAutoSize.CheckedChanged += new System.EventHandler(this.checkBoxAutoSize_CheckedChanged);
            // 
            // checkBoxAutoItemPlacement
            // 
            resources.ApplyResources(this.checkBoxAutoItemPlacement, "checkBoxAutoItemPlacement");
            this.checkBoxAutoItemPlacement.Name = "checkBoxAutoItemPlacement";
            this.checkBoxAutoItemPlacement.Properties.Appearance.Options.UseTextOptions = true;
            this.checkBoxAutoItemPlacement.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkBoxAutoItemPlacement.Properties.Caption = resources.GetString("checkBoxAutoItemPlacement.Properties.Caption");
            this.checkBoxAutoItemPlacement.CheckedChanged += new System.EventHandler(this.checkBoxAutoItemPlacement_CheckedChanged);
            // 
            // tabOrder
            // 
            this.tabOrder.Controls.Add(this.ucFormatLegendFont);
            this.tabOrder.Controls.Add(this.groupBackground);
            this.tabOrder.Name = "tabOrder";
            resources.ApplyResources(this.tabOrder, "tabOrder");
            // 
            // ucFormatLegendFont
            // 
            resources.ApplyResources(this.ucFormatLegendFont, "ucFormatLegendFont");
            this.ucFormatLegendFont.Name = "ucFormatLegendFont";
            this.ucFormatLegendFont.ValueChanged += new System.EventHandler<System.EventArgs>(this.ucFormatLegendFont_ValueChanged);
            // 
            // groupBackground
            // 
            resources.ApplyResources(this.groupBackground, "groupBackground");
            this.groupBackground.Controls.Add(this.tableLayoutPanel1);
            this.groupBackground.Name = "groupBackground";
            // 
            // checkBorder
            // 
            resources.ApplyResources(this.checkBorder, "checkBorder");
            this.checkBorder.Name = "checkBorder";
            this.checkBorder.Properties.AutoWidth = true;
            this.checkBorder.Properties.Caption = resources.GetString("checkBorder.Properties.Caption");
            this.checkBorder.CheckedChanged += new System.EventHandler(this.checkNoBorder_CheckedChanged);
            // 
            // checkBoxTransparent
            // 
            resources.ApplyResources(this.checkBoxTransparent, "checkBoxTransparent");
            this.checkBoxTransparent.Name = "checkBoxTransparent";
            this.checkBoxTransparent.Properties.AutoWidth = true;
            this.checkBoxTransparent.Properties.Caption = resources.GetString("checkBoxTransparent.Properties.Caption");
            this.checkBoxTransparent.CheckedChanged += new System.EventHandler(this.checkBoxTransparent_CheckedChanged);
            // 
            // tabVisibility
            // 
            this.tabVisibility.Controls.Add(this.ucLegendItemsVisibility);
            this.tabVisibility.Name = "tabVisibility";
            resources.ApplyResources(this.tabVisibility, "tabVisibility");
            // 
            // ucLegendItemsVisibility
            // 
            resources.ApplyResources(this.ucLegendItemsVisibility, "ucLegendItemsVisibility");
            this.ucLegendItemsVisibility.Name = "ucLegendItemsVisibility";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.checkBorder, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxTransparent, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.checkBoxAutoSize, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.checkBoxAutoItemPlacement, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // FormatLegend
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "FormatLegend";
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlLegend)).EndInit();
            this.xtraTabControlLegend.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel5)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupSettings)).EndInit();
            this.groupSettings.ResumeLayout(false);
            this.groupSettings.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDisplayOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHAlign.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbValign.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoItemPlacement.Properties)).EndInit();
            this.tabOrder.ResumeLayout(false);
            this.tabOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackground)).EndInit();
            this.groupBackground.ResumeLayout(false);
            this.groupBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxTransparent.Properties)).EndInit();
            this.tabVisibility.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
