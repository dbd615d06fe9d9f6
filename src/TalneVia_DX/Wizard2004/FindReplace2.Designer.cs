using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace Wizard2004
{
    partial class FindReplace2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindReplace2));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.txtReplaceWith = new DevExpress.XtraEditors.MRUEdit();
            this.rbLookInFormulas = new System.Windows.Forms.RadioButton();
            this.rbLookInValues = new System.Windows.Forms.RadioButton();
            this.rbSearchByRows = new System.Windows.Forms.RadioButton();
            this.rbSearchByColumns = new System.Windows.Forms.RadioButton();
            this.replaceLabel = new System.Windows.Forms.Label();
            this.chbCaseSensitive = new System.Windows.Forms.CheckBox();
            this.pnlSearchOptions = new System.Windows.Forms.Panel();
            this.matchGroup = new System.Windows.Forms.GroupBox();
            this.chbEntireCell = new System.Windows.Forms.CheckBox();
            this.lookInGroup = new System.Windows.Forms.GroupBox();
            this.searchOrderGroup = new System.Windows.Forms.GroupBox();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.pnlReplaceContainer = new System.Windows.Forms.Panel();
            this.pnlReplace = new System.Windows.Forms.Panel();
            this.pnlFind = new System.Windows.Forms.Panel();
            this.txtFindWhat = new DevExpress.XtraEditors.MRUEdit();
            this.findLabel = new System.Windows.Forms.Label();
            this.findReplaceTabs = new System.Windows.Forms.TabControl();
            this.tabFind = new System.Windows.Forms.TabPage();
            this.tabReplace = new System.Windows.Forms.TabPage();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnFindNext = new System.Windows.Forms.Button();
            this.btnFindAll = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnReplaceAll = new System.Windows.Forms.Button();
            this.pnlCmd = new System.Windows.Forms.Panel();
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.gview = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFormula = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCmd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbeCmd = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ricmbOrder = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rleSortBy = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplaceWith.Properties)).BeginInit();
            this.pnlSearchOptions.SuspendLayout();
            this.matchGroup.SuspendLayout();
            this.lookInGroup.SuspendLayout();
            this.searchOrderGroup.SuspendLayout();
            this.pnlAll.SuspendLayout();
            this.pnlReplaceContainer.SuspendLayout();
            this.pnlReplace.SuspendLayout();
            this.pnlFind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFindWhat.Properties)).BeginInit();
            this.findReplaceTabs.SuspendLayout();
            this.tabFind.SuspendLayout();
            this.pnlCmd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbeCmd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rleSortBy)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtReplaceWith
            // 
            resources.ApplyResources(this.txtReplaceWith, "txtReplaceWith");
            this.txtReplaceWith.Name = "txtReplaceWith";
            this.txtReplaceWith.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtReplaceWith.Properties.Buttons"))))
            });
            this.txtReplaceWith.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txtReplaceWith.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtReplaceWith.Properties.MaxItemCount = 20;
            // 
            // rbLookInFormulas
            // 
            resources.ApplyResources(this.rbLookInFormulas, "rbLookInFormulas");
            this.rbLookInFormulas.Checked = true;
            this.rbLookInFormulas.Name = "rbLookInFormulas";
            this.rbLookInFormulas.TabStop = true;
            this.rbLookInFormulas.UseVisualStyleBackColor = true;
            // 
            // rbLookInValues
            // 
            resources.ApplyResources(this.rbLookInValues, "rbLookInValues");
            this.rbLookInValues.Name = "rbLookInValues";
            this.rbLookInValues.UseVisualStyleBackColor = true;
            // 
            // rbSearchByRows
            // 
            resources.ApplyResources(this.rbSearchByRows, "rbSearchByRows");
            this.rbSearchByRows.Checked = true;
            this.rbSearchByRows.Name = "rbSearchByRows";
            this.rbSearchByRows.TabStop = true;
            this.rbSearchByRows.UseVisualStyleBackColor = true;
            // 
            // rbSearchByColumns
            // 
            resources.ApplyResources(this.rbSearchByColumns, "rbSearchByColumns");
            this.rbSearchByColumns.Name = "rbSearchByColumns";
            this.rbSearchByColumns.UseVisualStyleBackColor = true;
            // 
            // replaceLabel
            // 
            resources.ApplyResources(this.replaceLabel, "label2");
            this.replaceLabel.Name = "label2";
            // 
            // chbCaseSensitive
            // 
            resources.ApplyResources(this.chbCaseSensitive, "chbCaseSensitive");
            this.chbCaseSensitive.Name = "chbCaseSensitive";
            this.chbCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // pnlSearchOptions
            // 
            this.pnlSearchOptions.Controls.Add(this.matchGroup);
            this.pnlSearchOptions.Controls.Add(this.lookInGroup);
            this.pnlSearchOptions.Controls.Add(this.searchOrderGroup);
            resources.ApplyResources(this.pnlSearchOptions, "pnlSearchOptions");
            this.pnlSearchOptions.Name = "pnlSearchOptions";
            this.pnlSearchOptions.TabStop = true;
            // 
            // matchGroup
            // 
            this.matchGroup.Controls.Add(this.chbEntireCell);
            this.matchGroup.Controls.Add(this.chbCaseSensitive);
            resources.ApplyResources(this.matchGroup, "groupBox3");
            this.matchGroup.Name = "groupBox3";
            this.matchGroup.TabStop = false;
            // 
            // chbEntireCell
            // 
            resources.ApplyResources(this.chbEntireCell, "chbEntireCell");
            this.chbEntireCell.Name = "chbEntireCell";
            this.chbEntireCell.UseVisualStyleBackColor = true;
            // 
            // lookInGroup
            // 
            this.lookInGroup.Controls.Add(this.rbLookInValues);
            this.lookInGroup.Controls.Add(this.rbLookInFormulas);
            resources.ApplyResources(this.lookInGroup, "groupBox1");
            this.lookInGroup.Name = "groupBox1";
            this.lookInGroup.TabStop = false;
            // 
            // searchOrderGroup
            // 
            this.searchOrderGroup.Controls.Add(this.rbSearchByRows);
            this.searchOrderGroup.Controls.Add(this.rbSearchByColumns);
            resources.ApplyResources(this.searchOrderGroup, "groupBox2");
            this.searchOrderGroup.Name = "groupBox2";
            this.searchOrderGroup.TabStop = false;
            // 
            // pnlAll
            // 
            this.pnlAll.Controls.Add(this.pnlSearchOptions);
            this.pnlAll.Controls.Add(this.pnlReplaceContainer);
            this.pnlAll.Controls.Add(this.pnlFind);
            resources.ApplyResources(this.pnlAll, "pnlAll");
            this.pnlAll.Name = "pnlAll";
            // 
            // pnlReplaceContainer
            // 
            this.pnlReplaceContainer.Controls.Add(this.pnlReplace);
            resources.ApplyResources(this.pnlReplaceContainer, "pnlReplaceContainer");
            this.pnlReplaceContainer.Name = "pnlReplaceContainer";
            // 
            // pnlReplace
            // 
            this.pnlReplace.Controls.Add(this.txtReplaceWith);
            this.pnlReplace.Controls.Add(this.replaceLabel);
            resources.ApplyResources(this.pnlReplace, "pnlReplace");
            this.pnlReplace.Name = "pnlReplace";
            this.pnlReplace.TabStop = true;
            // 
            // pnlFind
            // 
            this.pnlFind.Controls.Add(this.txtFindWhat);
            this.pnlFind.Controls.Add(this.findLabel);
            resources.ApplyResources(this.pnlFind, "pnlFind");
            this.pnlFind.Name = "pnlFind";
            // 
            // txtFindWhat
            // 
            resources.ApplyResources(this.txtFindWhat, "txtFindWhat");
            this.txtFindWhat.Name = "txtFindWhat";
            this.txtFindWhat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtFindWhat.Properties.Buttons"))))
            });
            this.txtFindWhat.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txtFindWhat.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtFindWhat.Properties.MaxItemCount = 20;
            // 
            // findLabel
            // 
            resources.ApplyResources(this.findLabel, "label5");
            this.findLabel.Name = "label5";
            // 
            // findReplaceTabs
            // 
            this.findReplaceTabs.Controls.Add(this.tabFind);
            this.findReplaceTabs.Controls.Add(this.tabReplace);
            resources.ApplyResources(this.findReplaceTabs, "tabControl1");
            this.findReplaceTabs.Name = "tabControl1";
            this.findReplaceTabs.SelectedIndex = 0;
            this.findReplaceTabs.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabFind
            // 
            this.tabFind.Controls.Add(this.pnlAll);
            resources.ApplyResources(this.tabFind, "tabFind");
            this.tabFind.Name = "tabFind";
            this.tabFind.UseVisualStyleBackColor = true;
            this.tabFind.Enter += new System.EventHandler(this.tabFind_Enter);
            // 
            // tabReplace
            // 
            resources.ApplyResources(this.tabReplace, "tabReplace");
            this.tabReplace.Name = "tabReplace";
            this.tabReplace.UseVisualStyleBackColor = true;
            this.tabReplace.Enter += new System.EventHandler(this.tabReplace_Enter);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFindNext
            // 
            resources.ApplyResources(this.btnFindNext, "btnFindNext");
            this.btnFindNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            // 
            // btnFindAll
            // 
            resources.ApplyResources(this.btnFindAll, "btnFindAll");
            this.btnFindAll.Name = "btnFindAll";
            this.btnFindAll.Click += new System.EventHandler(this.btnFindAll_Click);
            // 
            // btnReplace
            // 
            resources.ApplyResources(this.btnReplace, "btnReplace");
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnReplaceAll
            // 
            resources.ApplyResources(this.btnReplaceAll, "btnReplaceAll");
            this.btnReplaceAll.Name = "btnReplaceAll";
            this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
            // 
            // pnlCmd
            // 
            this.pnlCmd.Controls.Add(this.btnReplaceAll);
            this.pnlCmd.Controls.Add(this.btnCancel);
            this.pnlCmd.Controls.Add(this.btnFindAll);
            this.pnlCmd.Controls.Add(this.btnFindNext);
            this.pnlCmd.Controls.Add(this.btnReplace);
            resources.ApplyResources(this.pnlCmd, "pnlCmd");
            this.pnlCmd.Name = "pnlCmd";
            // 
            // grid
            // 
            resources.ApplyResources(this.grid, "grid");
            this.grid.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.grid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grid.MainView = this.gview;
            this.grid.Name = "grid";
            this.grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rbeCmd,
            this.ricmbOrder,
            this.rleSortBy});
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gview});
            this.grid.Enter += new System.EventHandler(this.grid_Enter);
            this.grid.Leave += new System.EventHandler(this.grid_Leave);
            // 
            // gview
            // 
            this.gview.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gview.Appearance.EvenRow.BackColor")));
            this.gview.Appearance.EvenRow.Options.UseBackColor = true;
            this.gview.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gview.Appearance.HideSelectionRow.BackColor")));
            this.gview.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gview.Appearance.HideSelectionRow.ForeColor")));
            this.gview.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gview.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gview.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gview.Appearance.OddRow.BackColor")));
            this.gview.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gview.Appearance.OddRow.GradientMode")));
            this.gview.Appearance.OddRow.Options.UseBackColor = true;
            this.gview.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAddress,
            this.colValue,
            this.colFormula,
            this.colCmd});
            this.gview.GridControl = this.grid;
            this.gview.IndicatorWidth = 18;
            this.gview.Name = "gview";
            this.gview.OptionsBehavior.Editable = false;
            this.gview.OptionsCustomization.AllowColumnMoving = false;
            this.gview.OptionsCustomization.AllowFilter = false;
            this.gview.OptionsCustomization.AllowGroup = false;
            this.gview.OptionsMenu.EnableColumnMenu = false;
            this.gview.OptionsMenu.EnableFooterMenu = false;
            this.gview.OptionsMenu.EnableGroupPanelMenu = false;
            this.gview.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gview.OptionsView.EnableAppearanceEvenRow = true;
            this.gview.OptionsView.EnableAppearanceOddRow = true;
            this.gview.OptionsView.ShowGroupPanel = false;
            this.gview.PaintStyleName = "Style3D";
            this.gview.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gview.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gview_FocusedRowChanged);
            // 
            // colAddress
            // 
            this.colAddress.AppearanceHeader.Options.UseTextOptions = true;
            this.colAddress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAddress, "colAddress");
            this.colAddress.FieldName = "Cell";
            this.colAddress.Name = "colAddress";
            this.colAddress.OptionsColumn.AllowMove = false;
            this.colAddress.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colAddress.OptionsColumn.ReadOnly = true;
            this.colAddress.OptionsColumn.ShowInCustomizationForm = false;
            this.colAddress.OptionsFilter.AllowFilter = false;
            // 
            // colValue
            // 
            this.colValue.AppearanceCell.Options.UseTextOptions = true;
            this.colValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colValue, "colValue");
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowMove = false;
            this.colValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colValue.OptionsColumn.ReadOnly = true;
            this.colValue.OptionsColumn.ShowInCustomizationForm = false;
            this.colValue.OptionsFilter.AllowAutoFilter = false;
            this.colValue.OptionsFilter.AllowFilter = false;
            // 
            // colFormula
            // 
            this.colFormula.AppearanceCell.Options.UseTextOptions = true;
            this.colFormula.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colFormula.AppearanceHeader.Options.UseTextOptions = true;
            this.colFormula.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFormula, "colFormula");
            this.colFormula.FieldName = "Formula";
            this.colFormula.Name = "colFormula";
            this.colFormula.OptionsColumn.AllowMove = false;
            this.colFormula.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFormula.OptionsColumn.ReadOnly = true;
            this.colFormula.OptionsColumn.ShowInCustomizationForm = false;
            this.colFormula.OptionsFilter.AllowAutoFilter = false;
            this.colFormula.OptionsFilter.AllowFilter = false;
            // 
            // colCmd
            // 
            this.colCmd.AppearanceCell.Options.UseTextOptions = true;
            this.colCmd.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCmd.AppearanceHeader.Options.UseTextOptions = true;
            this.colCmd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCmd, "colCmd");
            this.colCmd.ColumnEdit = this.rbeCmd;
            this.colCmd.FieldName = "NumberFormatSample";
            this.colCmd.Name = "colCmd";
            this.colCmd.OptionsColumn.AllowMove = false;
            this.colCmd.OptionsColumn.AllowSize = false;
            this.colCmd.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCmd.OptionsColumn.FixedWidth = true;
            this.colCmd.OptionsColumn.ShowCaption = false;
            this.colCmd.OptionsColumn.ShowInCustomizationForm = false;
            this.colCmd.OptionsFilter.AllowFilter = false;
            this.colCmd.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // rbeCmd
            // 
            this.rbeCmd.Appearance.Options.UseTextOptions = true;
            this.rbeCmd.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rbeCmd.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("rbeCmd.AppearanceReadOnly.BackColor")));
            this.rbeCmd.AppearanceReadOnly.Options.UseBackColor = true;
            resources.ApplyResources(this.rbeCmd, "rbeCmd");
            this.rbeCmd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rbeCmd.Buttons"))), resources.GetString("rbeCmd.Buttons1"), ((int)(resources.GetObject("rbeCmd.Buttons2"))), ((bool)(resources.GetObject("rbeCmd.Buttons3"))), ((bool)(resources.GetObject("rbeCmd.Buttons4"))), ((bool)(resources.GetObject("rbeCmd.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("rbeCmd.Buttons6"))), global::Wizard2004.IMGResources._Replace, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("rbeCmd.Buttons7"), resources.GetObject("rbeCmd.Buttons8"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("rbeCmd.Buttons9"))), ((bool)(resources.GetObject("rbeCmd.Buttons10"))))});
            this.rbeCmd.Name = "rbeCmd";
            this.rbeCmd.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ricmbOrder
            // 
            resources.ApplyResources(this.ricmbOrder, "ricmbOrder");
            this.ricmbOrder.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricmbOrder.Buttons"))))});
            this.ricmbOrder.DropDownRows = 2;
            this.ricmbOrder.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbOrder.Items"), resources.GetObject("ricmbOrder.Items1"), ((int)(resources.GetObject("ricmbOrder.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricmbOrder.Items3"), resources.GetObject("ricmbOrder.Items4"), ((int)(resources.GetObject("ricmbOrder.Items5"))))});
            this.ricmbOrder.Name = "ricmbOrder";
            // 
            // rleSortBy
            // 
            resources.ApplyResources(this.rleSortBy, "rleSortBy");
            this.rleSortBy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rleSortBy.Buttons"))))});
            this.rleSortBy.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("rleSortBy.Columns"), resources.GetString("rleSortBy.Columns1"))});
            this.rleSortBy.DisplayMember = "Name";
            this.rleSortBy.Name = "rleSortBy";
            this.rleSortBy.ShowFooter = false;
            this.rleSortBy.ShowHeader = false;
            this.rleSortBy.ValueMember = "Index";
            // 
            // statusStrip
            // 
            this.statusStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.statusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            resources.ApplyResources(this.statusLabel, "statusLabel");
            // 
            // FindReplace2
            // 
            this.AcceptButton = this.btnFindNext;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.pnlCmd);
            this.Controls.Add(this.findReplaceTabs);
            this.Controls.Add(this.statusStrip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindReplace2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.FindReplace_Activated);
            this.Deactivate += new System.EventHandler(this.FindReplace_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindReplace_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FindReplace_FormClosed);
            this.Load += new System.EventHandler(this.FindReplace_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtReplaceWith.Properties)).EndInit();
            this.pnlSearchOptions.ResumeLayout(false);
            this.matchGroup.ResumeLayout(false);
            this.matchGroup.PerformLayout();
            this.lookInGroup.ResumeLayout(false);
            this.lookInGroup.PerformLayout();
            this.searchOrderGroup.ResumeLayout(false);
            this.searchOrderGroup.PerformLayout();
            this.pnlAll.ResumeLayout(false);
            this.pnlReplaceContainer.ResumeLayout(false);
            this.pnlReplace.ResumeLayout(false);
            this.pnlFind.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFindWhat.Properties)).EndInit();
            this.findReplaceTabs.ResumeLayout(false);
            this.tabFind.ResumeLayout(false);
            this.pnlCmd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbeCmd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rleSortBy)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.MRUEdit txtReplaceWith;
        private System.Windows.Forms.RadioButton rbLookInFormulas;
        private System.Windows.Forms.RadioButton rbLookInValues;
        private System.Windows.Forms.RadioButton rbSearchByRows;
        private System.Windows.Forms.RadioButton rbSearchByColumns;
        private System.Windows.Forms.Label replaceLabel;
        private System.Windows.Forms.CheckBox chbCaseSensitive;
        private System.Windows.Forms.Panel pnlSearchOptions;
        private System.Windows.Forms.Panel pnlAll;
        private System.Windows.Forms.TabControl findReplaceTabs;
        private System.Windows.Forms.TabPage tabFind;
        private System.Windows.Forms.TabPage tabReplace;
        private System.Windows.Forms.Panel pnlReplace;
        private System.Windows.Forms.Panel pnlFind;
        private DevExpress.XtraEditors.MRUEdit txtFindWhat;
        private System.Windows.Forms.Label findLabel;

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnFindNext;
        private System.Windows.Forms.Button btnReplaceAll;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnFindAll;

        private System.Windows.Forms.Panel pnlCmd;
        private System.Windows.Forms.Panel pnlReplaceContainer;
        private System.Windows.Forms.CheckBox chbEntireCell;

        private DevExpress.XtraGrid.GridControl grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gview;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rleSortBy;
        private DevExpress.XtraGrid.Columns.GridColumn colCmd;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rbeCmd;
        private DevExpress.XtraGrid.Columns.GridColumn colFormula;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricmbOrder;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.GroupBox searchOrderGroup;
        private System.Windows.Forms.GroupBox lookInGroup;
        private System.Windows.Forms.GroupBox matchGroup;

        public event System.EventHandler DataReplaced;
        
    }
}
