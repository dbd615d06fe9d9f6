namespace SYROREL.Priravio5
{
    partial class ucThemes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucThemes));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.colDefault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.reDefault = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.dsThemes = new DsThemes();
            this.themesBindingSource = new System.Windows.Forms.BindingSource();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRename = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveToFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewFromFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnSetAsDefault = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.grpThemes = new System.Windows.Forms.GroupBox();
            this.gcThemes = new DevExpress.XtraGrid.GridControl();
            this.gvThemes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGroupNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.reUI = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colColors = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.reDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsThemes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.themesBindingSource)).BeginInit();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpThemes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcThemes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvThemes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reUI)).BeginInit();
            this.SuspendLayout();
            // 
            // colDefault
            // 
            resources.ApplyResources(this.colDefault, "colDefault");
            this.colDefault.ColumnEdit = this.reDefault;
            this.colDefault.FieldName = "Default";
            this.colDefault.Name = "colDefault";
            this.colDefault.OptionsColumn.AllowEdit = false;
            this.colDefault.OptionsColumn.AllowFocus = false;
            this.colDefault.OptionsColumn.AllowMove = false;
            this.colDefault.OptionsColumn.AllowSize = false;
            this.colDefault.OptionsColumn.FixedWidth = true;
            this.colDefault.OptionsColumn.ReadOnly = true;
            this.colDefault.OptionsFilter.AllowFilter = false;
            // 
            // reDefault
            // 
            resources.ApplyResources(this.reDefault, "reDefault");
            this.reDefault.Name = "reDefault";
            // 
            // dsThemes
            // 
            this.dsThemes.DataSetName = "DsPalettes";
            this.dsThemes.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // themesBindingSource
            // 
            this.themesBindingSource.DataMember = "Themes";
            this.themesBindingSource.DataSource = this.dsThemes;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnRename, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSaveToFile, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnEdit, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnNewFromFile, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.btnSetAsDefault, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnNew, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnDelete, 0, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnRename
            // 
            resources.ApplyResources(this.btnRename, "btnRename");
            this.btnRename.Name = "btnRename";
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnSaveToFile
            // 
            resources.ApplyResources(this.btnSaveToFile, "btnSaveToFile");
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Click += new System.EventHandler(this.btnSaveToFile_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNewFromFile
            // 
            resources.ApplyResources(this.btnNewFromFile, "btnNewFromFile");
            this.btnNewFromFile.Name = "btnNewFromFile";
            this.btnNewFromFile.Click += new System.EventHandler(this.btnNewFromFile_Click);
            // 
            // btnSetAsDefault
            // 
            resources.ApplyResources(this.btnSetAsDefault, "btnSetAsDefault");
            this.btnSetAsDefault.Name = "btnSetAsDefault";
            this.btnSetAsDefault.Click += new System.EventHandler(this.btnSetAsDefault_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // grpThemes
            // 
            this.grpThemes.Controls.Add(this.gcThemes);
            resources.ApplyResources(this.grpThemes, "grpThemes");
            this.grpThemes.Name = "grpThemes";
            this.grpThemes.TabStop = false;
            // 
            // gcThemes
            // 
            this.gcThemes.DataSource = this.themesBindingSource;
            resources.ApplyResources(this.gcThemes, "gcThemes");
            this.gcThemes.MainView = this.gvThemes;
            this.gcThemes.Name = "gcThemes";
            this.gcThemes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reDefault,
            this.reUI});
            this.gcThemes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvThemes});
            this.gcThemes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcThemes_KeyDown);
            // 
            // gvThemes
            // 
            this.gvThemes.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvThemes.Appearance.EvenRow.BackColor")));
            this.gvThemes.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvThemes.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gvThemes.Appearance.FocusedCell.BackColor")));
            this.gvThemes.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvThemes.Appearance.FocusedCell.ForeColor")));
            this.gvThemes.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvThemes.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gvThemes.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("gvThemes.Appearance.GroupRow.Font")));
            this.gvThemes.Appearance.GroupRow.Options.UseFont = true;
            this.gvThemes.Appearance.GroupRow.Options.UseTextOptions = true;
            this.gvThemes.Appearance.GroupRow.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvThemes.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvThemes.Appearance.OddRow.BackColor")));
            this.gvThemes.Appearance.OddRow.Options.UseBackColor = true;
            this.gvThemes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGroupNo,
            this.colGroupName,
            this.colFileName,
            this.colVisible,
            this.colDefault,
            this.colColors});
            this.gvThemes.FooterPanelHeight = 10;
            styleFormatCondition1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colDefault;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            this.gvThemes.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.gvThemes.GridControl = this.gcThemes;
            this.gvThemes.GroupCount = 1;
            resources.ApplyResources(this.gvThemes, "gvThemes");
            this.gvThemes.LevelIndent = 0;
            this.gvThemes.Name = "gvThemes";
            this.gvThemes.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.gvThemes.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvThemes.OptionsDetail.EnableMasterViewMode = false;
            this.gvThemes.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvThemes.OptionsView.ShowGroupPanel = false;
            this.gvThemes.RowHeight = 14;
            this.gvThemes.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colGroupNo, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvThemes.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvThemes_CustomDrawCell);
            this.gvThemes.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gvThemes_CustomDrawGroupRow);
            this.gvThemes.GroupRowCollapsing += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.gvThemes_GroupRowCollapsing);
            this.gvThemes.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvThemes_FocusedRowChanged);
            this.gvThemes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvThemes_MouseDown);
            this.gvThemes.DoubleClick += new System.EventHandler(this.gvThemes_DoubleClick);
            // 
            // colGroupNo
            // 
            this.colGroupNo.FieldName = "GroupNo";
            this.colGroupNo.Name = "colGroupNo";
            // 
            // colGroupName
            // 
            this.colGroupName.FieldName = "GroupName";
            this.colGroupName.Name = "colGroupName";
            // 
            // colFileName
            // 
            resources.ApplyResources(this.colFileName, "colFileName");
            this.colFileName.FieldName = "Name";
            this.colFileName.Name = "colFileName";
            this.colFileName.OptionsColumn.AllowEdit = false;
            this.colFileName.OptionsColumn.AllowFocus = false;
            this.colFileName.OptionsColumn.AllowMove = false;
            this.colFileName.OptionsFilter.AllowFilter = false;
            // 
            // colVisible
            // 
            resources.ApplyResources(this.colVisible, "colVisible");
            this.colVisible.ColumnEdit = this.reUI;
            this.colVisible.FieldName = "Visible";
            this.colVisible.Name = "colVisible";
            this.colVisible.OptionsColumn.AllowMove = false;
            this.colVisible.OptionsColumn.FixedWidth = true;
            this.colVisible.OptionsFilter.AllowFilter = false;
            // 
            // reUI
            // 
            resources.ApplyResources(this.reUI, "reUI");
            this.reUI.Name = "reUI";
            this.reUI.CheckedChanged += new System.EventHandler(this.reUI_CheckedChanged);
            // 
            // colColors
            // 
            resources.ApplyResources(this.colColors, "colColors");
            this.colColors.Name = "colColors";
            this.colColors.OptionsColumn.AllowEdit = false;
            this.colColors.OptionsColumn.AllowFocus = false;
            this.colColors.OptionsColumn.AllowMove = false;
            this.colColors.OptionsColumn.ReadOnly = true;
            this.colColors.OptionsColumn.ShowCaption = false;
            this.colColors.OptionsFilter.AllowAutoFilter = false;
            this.colColors.OptionsFilter.AllowFilter = false;
            // 
            // ucThemes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpThemes);
            this.Controls.Add(this.panel3);
            this.Name = "ucThemes";
            ((System.ComponentModel.ISupportInitialize)(this.reDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsThemes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.themesBindingSource)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpThemes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcThemes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvThemes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reUI)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DsThemes dsThemes;
        private System.Windows.Forms.BindingSource themesBindingSource;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.SimpleButton btnSaveToFile;
        private DevExpress.XtraEditors.SimpleButton btnNewFromFile;
        private DevExpress.XtraEditors.SimpleButton btnSetAsDefault;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnRename;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private System.Windows.Forms.GroupBox grpThemes;
        private DevExpress.XtraGrid.GridControl gcThemes;
        private DevExpress.XtraGrid.Views.Grid.GridView gvThemes;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupNo;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn colFileName;
        private DevExpress.XtraGrid.Columns.GridColumn colVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit reUI;
        private DevExpress.XtraGrid.Columns.GridColumn colDefault;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit reDefault;
        private DevExpress.XtraGrid.Columns.GridColumn colColors;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
