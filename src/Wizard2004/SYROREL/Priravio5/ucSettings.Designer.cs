namespace SYROREL.Priravio5
{
	partial class ucSettings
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSettings));
			this.btnSetDefaults = new DevExpress.XtraEditors.SimpleButton();
			this.btnFromFile = new DevExpress.XtraEditors.SimpleButton();
			this.gbMargins = new System.Windows.Forms.GroupBox();
			this.gridMargins = new DevExpress.XtraGrid.GridControl();
			this.gridViewMargins = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colMarginName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPercentValue = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPercentValue = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEditEx();
			this.colIsEnable = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEnable = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnResetMargins = new DevExpress.XtraEditors.SimpleButton();
			this.btnShowAll = new DevExpress.XtraEditors.SimpleButton();
			this.uxAutoAdjustLeftChartMargin = new DevExpress.XtraEditors.CheckEdit();
			this.groupBoxMarginsLayout = new System.Windows.Forms.GroupBox();
			this.rgMarginsLayout = new DevExpress.XtraEditors.RadioGroup();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label8_ = new DevExpress.XtraEditors.LabelControl();
			this.btnRestoreFontSizes = new DevExpress.XtraEditors.SimpleButton();
			this.label9_ = new DevExpress.XtraEditors.LabelControl();
			this.numSPFont = new DevExpress.XtraEditors.SpinEdit();
			this.label10_ = new DevExpress.XtraEditors.LabelControl();
			this.numMaxFont = new DevExpress.XtraEditors.SpinEdit();
			this.numMinFont = new DevExpress.XtraEditors.SpinEdit();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.uxNumberFormat = new Wizard2004.ucNumberFormatSettings();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			this.chbRotateFlipJapanese = new DevExpress.XtraEditors.CheckEdit();
			this.uxUsePPTLatin = new DevExpress.XtraEditors.CheckEdit();
			this.uxDefaultFont = new DevExpress.XtraEditors.ImageComboBoxEditEx();
			this.label11_ = new DevExpress.XtraEditors.LabelControl();
			this.label1_ = new DevExpress.XtraEditors.LabelControl();
			this.uxUsePPTAsian = new DevExpress.XtraEditors.CheckEdit();
			this.uxDefaultFarEastFont = new DevExpress.XtraEditors.ImageComboBoxEditEx();
			this.lblFontErr = new System.Windows.Forms.Label();
			this.uxAsianEnabled = new DevExpress.XtraEditors.CheckEdit();
			this.btnToFile = new DevExpress.XtraEditors.SimpleButton();
			this.err = new System.Windows.Forms.ErrorProvider(this.components);
			this.uxSettings = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.rbgPatternStyle = new DevExpress.XtraEditors.RadioGroup();
			this.rbgChartStyle = new DevExpress.XtraEditors.RadioGroup();
			this.label2_ = new DevExpress.XtraEditors.LabelControl();
			this.label4_ = new DevExpress.XtraEditors.LabelControl();
			this.uxColoringMode = new DevExpress.XtraEditors.RadioGroup();
			this.uxDrawSegmentBorders = new DevExpress.XtraEditors.CheckEdit();
			this.label3_ = new DevExpress.XtraEditors.LabelControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.uxVAxisPreferences = new Wizard2004.ucVAxisPreferences();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
			this.label12_ = new DevExpress.XtraEditors.LabelControl();
			this.chbUseEmptyNames = new DevExpress.XtraEditors.CheckEdit();
			this.label15_ = new DevExpress.XtraEditors.LabelControl();
			this.chbSmartPlaceAllUnplaced = new DevExpress.XtraEditors.CheckEdit();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.uxRestoreLinesDefaults = new DevExpress.XtraEditors.SimpleButton();
			this.uxChartLines = new ucChartLines();
			this.gbMargins.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridMargins)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewMargins)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPercentValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEnable)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxAutoAdjustLeftChartMargin.Properties)).BeginInit();
			this.groupBoxMarginsLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rgMarginsLayout.Properties)).BeginInit();
			this.groupBox5.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSPFont.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaxFont.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinFont.Properties)).BeginInit();
			this.groupBox9.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.tableLayoutPanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbRotateFlipJapanese.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxUsePPTLatin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxDefaultFont.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxUsePPTAsian.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxDefaultFarEastFont.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAsianEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxSettings)).BeginInit();
			this.uxSettings.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbgPatternStyle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbgChartStyle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxColoringMode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxDrawSegmentBorders.Properties)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tableLayoutPanel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbUseEmptyNames.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbSmartPlaceAllUnplaced.Properties)).BeginInit();
			this.xtraTabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSetDefaults
			// 
			resources.ApplyResources(this.btnSetDefaults, "btnSetDefaults");
			this.btnSetDefaults.Name = "btnSetDefaults";
			this.btnSetDefaults.Click += new System.EventHandler(this.btnSetDefaults_Click);
			// 
			// btnFromFile
			// 
			resources.ApplyResources(this.btnFromFile, "btnFromFile");
			this.btnFromFile.Name = "btnFromFile";
			this.btnFromFile.Click += new System.EventHandler(this.btnFromFile_Click);
			// 
			// gbMargins
			// 
			this.gbMargins.Controls.Add(this.gridMargins);
			this.gbMargins.Controls.Add(this.panel1);
			this.gbMargins.Controls.Add(this.uxAutoAdjustLeftChartMargin);
			resources.ApplyResources(this.gbMargins, "gbMargins");
			this.gbMargins.Name = "gbMargins";
			this.gbMargins.TabStop = false;
			// 
			// gridMargins
			// 
			resources.ApplyResources(this.gridMargins, "gridMargins");
			this.gridMargins.EmbeddedNavigator.TextStringFormat = resources.GetString("gridMargins.EmbeddedNavigator.TextStringFormat");
			this.gridMargins.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.gridMargins.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gridMargins.MainView = this.gridViewMargins;
			this.gridMargins.Name = "gridMargins";
			this.gridMargins.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemCheckEnable,
			this.repositoryItemPercentValue});
			this.gridMargins.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridViewMargins});
			// 
			// gridViewMargins
			// 
			this.gridViewMargins.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMargins.Appearance.FocusedRow.BackColor")));
			this.gridViewMargins.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMargins.Appearance.FocusedRow.ForeColor")));
			this.gridViewMargins.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gridViewMargins.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gridViewMargins.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMargins.Appearance.HideSelectionRow.BackColor")));
			this.gridViewMargins.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMargins.Appearance.HideSelectionRow.ForeColor")));
			this.gridViewMargins.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.gridViewMargins.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.gridViewMargins.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMargins.Appearance.SelectedRow.BackColor")));
			this.gridViewMargins.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMargins.Appearance.SelectedRow.ForeColor")));
			this.gridViewMargins.Appearance.SelectedRow.Options.UseBackColor = true;
			this.gridViewMargins.Appearance.SelectedRow.Options.UseForeColor = true;
			this.gridViewMargins.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colMarginName,
			this.colPercentValue,
			this.colIsEnable});
			this.gridViewMargins.GridControl = this.gridMargins;
			resources.ApplyResources(this.gridViewMargins, "gridViewMargins");
			this.gridViewMargins.Name = "gridViewMargins";
			this.gridViewMargins.OptionsCustomization.AllowColumnMoving = false;
			this.gridViewMargins.OptionsCustomization.AllowFilter = false;
			this.gridViewMargins.OptionsCustomization.AllowGroup = false;
			this.gridViewMargins.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewMargins.OptionsView.ShowGroupPanel = false;
			this.gridViewMargins.OptionsView.ShowIndicator = false;
			// 
			// colMarginName
			// 
			resources.ApplyResources(this.colMarginName, "colMarginName");
			this.colMarginName.FieldName = "DisplayName";
			this.colMarginName.Name = "colMarginName";
			this.colMarginName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colMarginName.OptionsColumn.AllowMove = false;
			this.colMarginName.OptionsColumn.ReadOnly = true;
			this.colMarginName.OptionsFilter.AllowFilter = false;
			// 
			// colPercentValue
			// 
			this.colPercentValue.AppearanceCell.Options.UseTextOptions = true;
			this.colPercentValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.colPercentValue, "colPercentValue");
			this.colPercentValue.ColumnEdit = this.repositoryItemPercentValue;
			this.colPercentValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPercentValue.FieldName = "Percent";
			this.colPercentValue.Name = "colPercentValue";
			this.colPercentValue.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colPercentValue.OptionsColumn.AllowMove = false;
			this.colPercentValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.colPercentValue.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			// 
			// repositoryItemPercentValue
			// 
			this.repositoryItemPercentValue.Appearance.Options.UseTextOptions = true;
			this.repositoryItemPercentValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.repositoryItemPercentValue, "repositoryItemPercentValue");
			this.repositoryItemPercentValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemPercentValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemPercentValue.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemPercentValue.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.repositoryItemPercentValue.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemPercentValue.Mask.AutoComplete")));
			this.repositoryItemPercentValue.Mask.EditMask = resources.GetString("repositoryItemPercentValue.Mask.EditMask");
			this.repositoryItemPercentValue.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemPercentValue.Mask.UseMaskAsDisplayFormat")));
			this.repositoryItemPercentValue.MaxLength = 4;
			this.repositoryItemPercentValue.MaxValue = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.repositoryItemPercentValue.Name = "repositoryItemPercentValue";
			this.repositoryItemPercentValue.EditValueChanged += new System.EventHandler(this.repositoryItemPercentValue_EditValueChanged);
			// 
			// colIsEnable
			// 
			resources.ApplyResources(this.colIsEnable, "colIsEnable");
			this.colIsEnable.ColumnEdit = this.repositoryItemCheckEnable;
			this.colIsEnable.FieldName = "Enable";
			this.colIsEnable.Name = "colIsEnable";
			this.colIsEnable.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colIsEnable.OptionsColumn.AllowMove = false;
			this.colIsEnable.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			// 
			// repositoryItemCheckEnable
			// 
			resources.ApplyResources(this.repositoryItemCheckEnable, "repositoryItemCheckEnable");
			this.repositoryItemCheckEnable.Name = "repositoryItemCheckEnable";
			this.repositoryItemCheckEnable.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEnable_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnResetMargins);
			this.panel1.Controls.Add(this.btnShowAll);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// btnResetMargins
			// 
			resources.ApplyResources(this.btnResetMargins, "btnResetMargins");
			this.btnResetMargins.Name = "btnResetMargins";
			this.btnResetMargins.Click += new System.EventHandler(this.btnResetMargins_Click);
			// 
			// btnShowAll
			// 
			resources.ApplyResources(this.btnShowAll, "btnShowAll");
			this.btnShowAll.Name = "btnShowAll";
			this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
			// 
			// uxAutoAdjustLeftChartMargin
			// 
			resources.ApplyResources(this.uxAutoAdjustLeftChartMargin, "uxAutoAdjustLeftChartMargin");
			this.uxAutoAdjustLeftChartMargin.Name = "uxAutoAdjustLeftChartMargin";
			this.uxAutoAdjustLeftChartMargin.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxAutoAdjustLeftChartMargin.Properties.Appearance.ForeColor")));
			this.uxAutoAdjustLeftChartMargin.Properties.Appearance.Options.UseForeColor = true;
			this.uxAutoAdjustLeftChartMargin.Properties.AutoHeight = ((bool)(resources.GetObject("uxAutoAdjustLeftChartMargin.Properties.AutoHeight")));
			this.uxAutoAdjustLeftChartMargin.Properties.Caption = resources.GetString("uxAutoAdjustLeftChartMargin.Properties.Caption");
			this.uxAutoAdjustLeftChartMargin.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxAutoAdjustLeftChartMargin.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxAutoAdjustLeftChartMargin.CheckedChanged += new System.EventHandler(this.uxAutoAdjustLeftMargin_CheckedChanged);
			// 
			// groupBoxMarginsLayout
			// 
			this.groupBoxMarginsLayout.Controls.Add(this.rgMarginsLayout);
			resources.ApplyResources(this.groupBoxMarginsLayout, "groupBoxMarginsLayout");
			this.groupBoxMarginsLayout.Name = "groupBoxMarginsLayout";
			this.groupBoxMarginsLayout.TabStop = false;
			// 
			// rgMarginsLayout
			// 
			resources.ApplyResources(this.rgMarginsLayout, "rgMarginsLayout");
			this.rgMarginsLayout.Name = "rgMarginsLayout";
			this.rgMarginsLayout.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rgMarginsLayout.Properties.Appearance.BackColor")));
			this.rgMarginsLayout.Properties.Appearance.Options.UseBackColor = true;
			this.rgMarginsLayout.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rgMarginsLayout.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgMarginsLayout.Properties.Items"), resources.GetString("rgMarginsLayout.Properties.Items1")),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgMarginsLayout.Properties.Items2"), resources.GetString("rgMarginsLayout.Properties.Items3"))});
			this.rgMarginsLayout.EditValueChanged += new System.EventHandler(this.xtraEditValueChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.label8_, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.btnRestoreFontSizes, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.label9_, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.numSPFont, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.label10_, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.numMaxFont, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.numMinFont, 1, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// label8_
			// 
			resources.ApplyResources(this.label8_, "label8_");
			this.label8_.Appearance.Options.UseFont = true;
			this.label8_.Name = "label8_";
			// 
			// btnRestoreFontSizes
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.btnRestoreFontSizes, 2);
			resources.ApplyResources(this.btnRestoreFontSizes, "btnRestoreFontSizes");
			this.btnRestoreFontSizes.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.btnRestoreFontSizes.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnRestoreFontSizes.Name = "btnRestoreFontSizes";
			this.btnRestoreFontSizes.Click += new System.EventHandler(this.btnRestoreFontSizes_Click);
			// 
			// label9_
			// 
			resources.ApplyResources(this.label9_, "label9_");
			this.label9_.Appearance.Options.UseFont = true;
			this.label9_.Name = "label9_";
			// 
			// numSPFont
			// 
			resources.ApplyResources(this.numSPFont, "numSPFont");
			this.numSPFont.Name = "numSPFont";
			this.numSPFont.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("numSPFont.Properties.Appearance.Font")));
			this.numSPFont.Properties.Appearance.Options.UseFont = true;
			this.numSPFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.numSPFont.Properties.IsFloatValue = false;
			this.numSPFont.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.numSPFont.Properties.Mask.EditMask = resources.GetString("numSPFont.Properties.Mask.EditMask");
			this.numSPFont.Properties.MaxValue = new decimal(new int[] {
			40,
			0,
			0,
			0});
			this.numSPFont.Properties.MinValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numSPFont.EditValueChanged += new System.EventHandler(this.xtraEditValueChanged);
			// 
			// label10_
			// 
			resources.ApplyResources(this.label10_, "label10_");
			this.label10_.Appearance.Options.UseFont = true;
			this.label10_.Name = "label10_";
			// 
			// numMaxFont
			// 
			resources.ApplyResources(this.numMaxFont, "numMaxFont");
			this.numMaxFont.Name = "numMaxFont";
			this.numMaxFont.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("numMaxFont.Properties.Appearance.Font")));
			this.numMaxFont.Properties.Appearance.Options.UseFont = true;
			this.numMaxFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.numMaxFont.Properties.IsFloatValue = false;
			this.numMaxFont.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.numMaxFont.Properties.Mask.EditMask = resources.GetString("numMaxFont.Properties.Mask.EditMask");
			this.numMaxFont.Properties.MaxValue = new decimal(new int[] {
			40,
			0,
			0,
			0});
			this.numMaxFont.Properties.MinValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numMaxFont.EditValueChanged += new System.EventHandler(this.xtraEditValueChanged);
			// 
			// numMinFont
			// 
			resources.ApplyResources(this.numMinFont, "numMinFont");
			this.numMinFont.Name = "numMinFont";
			this.numMinFont.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("numMinFont.Properties.Appearance.Font")));
			this.numMinFont.Properties.Appearance.Options.UseFont = true;
			this.numMinFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.numMinFont.Properties.IsFloatValue = false;
			this.numMinFont.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.numMinFont.Properties.Mask.EditMask = resources.GetString("numMinFont.Properties.Mask.EditMask");
			this.numMinFont.Properties.MaxValue = new decimal(new int[] {
			40,
			0,
			0,
			0});
			this.numMinFont.Properties.MinValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numMinFont.EditValueChanged += new System.EventHandler(this.xtraEditValueChanged);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.uxNumberFormat);
			resources.ApplyResources(this.groupBox9, "groupBox9");
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.TabStop = false;
			// 
			// uxNumberFormat
			// 
			resources.ApplyResources(this.uxNumberFormat, "uxNumberFormat");
			this.uxNumberFormat.DecimalSeparator = "";
			this.uxNumberFormat.IsCustom = true;
			this.uxNumberFormat.Name = "uxNumberFormat";
			this.uxNumberFormat.NegativeNumberFormat = Wizard2004.NegativeNumberFormatStyleEnum.Parentheses;
			this.uxNumberFormat.ShowAuto = false;
			this.uxNumberFormat.ShowUseSystemSettings = true;
			this.uxNumberFormat.ThousandsSeparator = "";
			this.uxNumberFormat.UseSystemSettings = false;
			this.uxNumberFormat.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxNumberFormat_ValueChanged);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.tableLayoutPanel6);
			resources.ApplyResources(this.groupBox8, "groupBox8");
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.TabStop = false;
			// 
			// tableLayoutPanel6
			// 
			resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
			this.tableLayoutPanel6.Controls.Add(this.chbRotateFlipJapanese, 0, 7);
			this.tableLayoutPanel6.Controls.Add(this.uxUsePPTLatin, 1, 0);
			this.tableLayoutPanel6.Controls.Add(this.uxDefaultFont, 1, 1);
			this.tableLayoutPanel6.Controls.Add(this.label11_, 0, 3);
			this.tableLayoutPanel6.Controls.Add(this.label1_, 0, 0);
			this.tableLayoutPanel6.Controls.Add(this.uxUsePPTAsian, 1, 4);
			this.tableLayoutPanel6.Controls.Add(this.uxDefaultFarEastFont, 1, 5);
			this.tableLayoutPanel6.Controls.Add(this.lblFontErr, 1, 7);
			this.tableLayoutPanel6.Controls.Add(this.uxAsianEnabled, 1, 3);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			// 
			// chbRotateFlipJapanese
			// 
			resources.ApplyResources(this.chbRotateFlipJapanese, "chbRotateFlipJapanese");
			this.tableLayoutPanel6.SetColumnSpan(this.chbRotateFlipJapanese, 2);
			this.chbRotateFlipJapanese.Name = "chbRotateFlipJapanese";
			this.chbRotateFlipJapanese.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("chbRotateFlipJapanese.Properties.Appearance.ForeColor")));
			this.chbRotateFlipJapanese.Properties.Appearance.Options.UseForeColor = true;
			this.chbRotateFlipJapanese.Properties.Appearance.Options.UseTextOptions = true;
			this.chbRotateFlipJapanese.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.chbRotateFlipJapanese.Properties.Caption = resources.GetString("chbRotateFlipJapanese.Properties.Caption");
			this.chbRotateFlipJapanese.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chbRotateFlipJapanese.Properties.GlyphAlignment")));
			this.chbRotateFlipJapanese.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.chbRotateFlipJapanese.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.chbRotateFlipJapanese.CheckedChanged += new System.EventHandler(this.ux_CheckedChanged);
			// 
			// uxUsePPTLatin
			// 
			resources.ApplyResources(this.uxUsePPTLatin, "uxUsePPTLatin");
			this.uxUsePPTLatin.Name = "uxUsePPTLatin";
			this.uxUsePPTLatin.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxUsePPTLatin.Properties.Appearance.ForeColor")));
			this.uxUsePPTLatin.Properties.Appearance.Options.UseForeColor = true;
			this.uxUsePPTLatin.Properties.AutoWidth = true;
			this.uxUsePPTLatin.Properties.Caption = resources.GetString("uxUsePPTLatin.Properties.Caption");
			this.uxUsePPTLatin.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("uxUsePPTLatin.Properties.GlyphAlignment")));
			this.uxUsePPTLatin.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxUsePPTLatin.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxUsePPTLatin.CheckedChanged += new System.EventHandler(this.uxUsePPTLatin_CheckedChanged);
			// 
			// uxDefaultFont
			// 
			resources.ApplyResources(this.uxDefaultFont, "uxDefaultFont");
			this.uxDefaultFont.Name = "uxDefaultFont";
			this.uxDefaultFont.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxDefaultFont.Properties.Appearance.Font")));
			this.uxDefaultFont.Properties.Appearance.Options.UseFont = true;
			this.uxDefaultFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDefaultFont.Properties.Buttons"))))});
			this.uxDefaultFont.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxDefaultFont.SelectedValueChanged += new System.EventHandler(this.cmbDefaultFont_SelectedValueChanged);
			// 
			// label11_
			// 
			resources.ApplyResources(this.label11_, "label11_");
			this.label11_.Appearance.Options.UseFont = true;
			this.label11_.Name = "label11_";
			// 
			// label1_
			// 
			resources.ApplyResources(this.label1_, "label1_");
			this.label1_.Appearance.Options.UseFont = true;
			this.label1_.Name = "label1_";
			// 
			// uxUsePPTAsian
			// 
			resources.ApplyResources(this.uxUsePPTAsian, "uxUsePPTAsian");
			this.uxUsePPTAsian.Name = "uxUsePPTAsian";
			this.uxUsePPTAsian.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxUsePPTAsian.Properties.Appearance.ForeColor")));
			this.uxUsePPTAsian.Properties.Appearance.Options.UseForeColor = true;
			this.uxUsePPTAsian.Properties.Caption = resources.GetString("uxUsePPTAsian.Properties.Caption");
			this.uxUsePPTAsian.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxUsePPTAsian.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxUsePPTAsian.CheckedChanged += new System.EventHandler(this.uxUsetPPTAsian_CheckedChanged);
			// 
			// uxDefaultFarEastFont
			// 
			resources.ApplyResources(this.uxDefaultFarEastFont, "uxDefaultFarEastFont");
			this.uxDefaultFarEastFont.Name = "uxDefaultFarEastFont";
			this.uxDefaultFarEastFont.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uxDefaultFarEastFont.Properties.Appearance.Font")));
			this.uxDefaultFarEastFont.Properties.Appearance.Options.UseFont = true;
			this.uxDefaultFarEastFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("uxDefaultFarEastFont.Properties.Buttons"))))});
			this.uxDefaultFarEastFont.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxDefaultFarEastFont.SelectedValueChanged += new System.EventHandler(this.cmbDefaultFarEastFont_SelectedValueChanged);
			// 
			// lblFontErr
			// 
			resources.ApplyResources(this.lblFontErr, "lblFontErr");
			this.tableLayoutPanel6.SetColumnSpan(this.lblFontErr, 2);
			this.lblFontErr.ForeColor = System.Drawing.Color.Red;
			this.lblFontErr.Name = "lblFontErr";
			// 
			// uxAsianEnabled
			// 
			resources.ApplyResources(this.uxAsianEnabled, "uxAsianEnabled");
			this.uxAsianEnabled.Name = "uxAsianEnabled";
			this.uxAsianEnabled.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxAsianEnabled.Properties.Appearance.ForeColor")));
			this.uxAsianEnabled.Properties.Appearance.Options.UseForeColor = true;
			this.uxAsianEnabled.Properties.Caption = resources.GetString("uxAsianEnabled.Properties.Caption");
			this.uxAsianEnabled.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxAsianEnabled.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxAsianEnabled.CheckedChanged += new System.EventHandler(this.uxAsianEnabled_CheckedChanged);
			// 
			// btnToFile
			// 
			resources.ApplyResources(this.btnToFile, "btnToFile");
			this.btnToFile.Name = "btnToFile";
			this.btnToFile.Click += new System.EventHandler(this.btnToFile_Click);
			// 
			// err
			// 
			this.err.ContainerControl = this;
			// 
			// uxSettings
			// 
			resources.ApplyResources(this.uxSettings, "uxSettings");
			this.uxSettings.Name = "uxSettings";
			this.uxSettings.SelectedTabPage = this.xtraTabPage1;
			this.uxSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.xtraTabPage1,
			this.xtraTabPage2});
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.btnSetDefaults);
			this.xtraTabPage1.Controls.Add(this.btnFromFile);
			this.xtraTabPage1.Controls.Add(this.btnToFile);
			this.xtraTabPage1.Controls.Add(this.groupBox7);
			this.xtraTabPage1.Controls.Add(this.groupBoxMarginsLayout);
			this.xtraTabPage1.Controls.Add(this.groupBox1);
			this.xtraTabPage1.Controls.Add(this.groupBox5);
			this.xtraTabPage1.Controls.Add(this.groupBox2);
			this.xtraTabPage1.Controls.Add(this.gbMargins);
			this.xtraTabPage1.Controls.Add(this.groupBox8);
			this.xtraTabPage1.Controls.Add(this.groupBox9);
			this.xtraTabPage1.Name = "xtraTabPage1";
			resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.tableLayoutPanel4);
			resources.ApplyResources(this.groupBox7, "groupBox7");
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.rbgPatternStyle, 1, 1);
			this.tableLayoutPanel4.Controls.Add(this.rbgChartStyle, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.label2_, 0, 2);
			this.tableLayoutPanel4.Controls.Add(this.label4_, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.uxColoringMode, 2, 3);
			this.tableLayoutPanel4.Controls.Add(this.uxDrawSegmentBorders, 0, 4);
			this.tableLayoutPanel4.Controls.Add(this.label3_, 0, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// rbgPatternStyle
			// 
			resources.ApplyResources(this.rbgPatternStyle, "rbgPatternStyle");
			this.rbgPatternStyle.Name = "rbgPatternStyle";
			this.rbgPatternStyle.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rbgPatternStyle.Properties.Appearance.BackColor")));
			this.rbgPatternStyle.Properties.Appearance.Options.UseBackColor = true;
			this.rbgPatternStyle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rbgPatternStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rbgPatternStyle.Properties.Items"), resources.GetString("rbgPatternStyle.Properties.Items1")),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rbgPatternStyle.Properties.Items2"), resources.GetString("rbgPatternStyle.Properties.Items3"))});
			this.rbgPatternStyle.EditValueChanged += new System.EventHandler(this.xtraEditValueChanged);
			// 
			// rbgChartStyle
			// 
			resources.ApplyResources(this.rbgChartStyle, "rbgChartStyle");
			this.rbgChartStyle.Name = "rbgChartStyle";
			this.rbgChartStyle.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rbgChartStyle.Properties.Appearance.BackColor")));
			this.rbgChartStyle.Properties.Appearance.Options.UseBackColor = true;
			this.rbgChartStyle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rbgChartStyle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rbgChartStyle.Properties.Items"), resources.GetString("rbgChartStyle.Properties.Items1")),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rbgChartStyle.Properties.Items2"), resources.GetString("rbgChartStyle.Properties.Items3"))});
			this.rbgChartStyle.EditValueChanged += new System.EventHandler(this.xtraEditValueChanged);
			// 
			// label2_
			// 
			this.label2_.Appearance.Options.UseFont = true;
			this.tableLayoutPanel4.SetColumnSpan(this.label2_, 2);
			resources.ApplyResources(this.label2_, "label2_");
			this.label2_.Name = "label2_";
			// 
			// label4_
			// 
			resources.ApplyResources(this.label4_, "label4_");
			this.label4_.Appearance.Options.UseFont = true;
			this.label4_.Name = "label4_";
			// 
			// uxColoringMode
			// 
			resources.ApplyResources(this.uxColoringMode, "uxColoringMode");
			this.uxColoringMode.Name = "uxColoringMode";
			this.uxColoringMode.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("uxColoringMode.Properties.Appearance.BackColor")));
			this.uxColoringMode.Properties.Appearance.Options.UseBackColor = true;
			this.uxColoringMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.uxColoringMode.Properties.Columns = 1;
			this.uxColoringMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxColoringMode.Properties.Items"), resources.GetString("uxColoringMode.Properties.Items1")),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxColoringMode.Properties.Items2"), resources.GetString("uxColoringMode.Properties.Items3")),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxColoringMode.Properties.Items4"), resources.GetString("uxColoringMode.Properties.Items5")),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("uxColoringMode.Properties.Items6"), resources.GetString("uxColoringMode.Properties.Items7"))});
			this.uxColoringMode.EditValueChanged += new System.EventHandler(this.xtraEditValueChanged);
			// 
			// uxDrawSegmentBorders
			// 
			this.tableLayoutPanel4.SetColumnSpan(this.uxDrawSegmentBorders, 2);
			resources.ApplyResources(this.uxDrawSegmentBorders, "uxDrawSegmentBorders");
			this.uxDrawSegmentBorders.Name = "uxDrawSegmentBorders";
			this.uxDrawSegmentBorders.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("uxDrawSegmentBorders.Properties.Appearance.ForeColor")));
			this.uxDrawSegmentBorders.Properties.Appearance.Options.UseForeColor = true;
			this.uxDrawSegmentBorders.Properties.AutoWidth = true;
			this.uxDrawSegmentBorders.Properties.Caption = resources.GetString("uxDrawSegmentBorders.Properties.Caption");
			this.uxDrawSegmentBorders.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.uxDrawSegmentBorders.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.uxDrawSegmentBorders.CheckedChanged += new System.EventHandler(this.ux_CheckedChanged);
			// 
			// label3_
			// 
			resources.ApplyResources(this.label3_, "label3_");
			this.label3_.Appearance.Options.UseFont = true;
			this.label3_.Name = "label3_";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.uxVAxisPreferences);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// uxVAxisPreferences
			// 
			resources.ApplyResources(this.uxVAxisPreferences, "uxVAxisPreferences");
			this.uxVAxisPreferences.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
			this.uxVAxisPreferences.Name = "uxVAxisPreferences";
			this.uxVAxisPreferences.TitleOrientation = Wizard2004.OrientationEnum.Vertical;
			this.uxVAxisPreferences.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxVAxisPreferences_ValueChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.tableLayoutPanel7);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// tableLayoutPanel7
			// 
			resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
			this.tableLayoutPanel7.Controls.Add(this.label12_, 0, 1);
			this.tableLayoutPanel7.Controls.Add(this.chbUseEmptyNames, 1, 0);
			this.tableLayoutPanel7.Controls.Add(this.label15_, 0, 0);
			this.tableLayoutPanel7.Controls.Add(this.chbSmartPlaceAllUnplaced, 1, 1);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			// 
			// label12_
			// 
			resources.ApplyResources(this.label12_, "label12_");
			this.label12_.Appearance.Options.UseFont = true;
			this.label12_.Name = "label12_";
			// 
			// chbUseEmptyNames
			// 
			resources.ApplyResources(this.chbUseEmptyNames, "chbUseEmptyNames");
			this.chbUseEmptyNames.Name = "chbUseEmptyNames";
			this.chbUseEmptyNames.Properties.Caption = resources.GetString("chbUseEmptyNames.Properties.Caption");
			this.chbUseEmptyNames.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chbUseEmptyNames.Properties.GlyphAlignment")));
			this.chbUseEmptyNames.CheckedChanged += new System.EventHandler(this.ux_CheckedChanged);
			// 
			// label15_
			// 
			resources.ApplyResources(this.label15_, "label15_");
			this.label15_.Appearance.Options.UseFont = true;
			this.label15_.Name = "label15_";
			// 
			// chbSmartPlaceAllUnplaced
			// 
			resources.ApplyResources(this.chbSmartPlaceAllUnplaced, "chbSmartPlaceAllUnplaced");
			this.chbSmartPlaceAllUnplaced.Name = "chbSmartPlaceAllUnplaced";
			this.chbSmartPlaceAllUnplaced.Properties.Caption = resources.GetString("chbSmartPlaceAllUnplaced.Properties.Caption");
			this.chbSmartPlaceAllUnplaced.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chbSmartPlaceAllUnplaced.Properties.GlyphAlignment")));
			this.chbSmartPlaceAllUnplaced.CheckedChanged += new System.EventHandler(this.ux_CheckedChanged);
			// 
			// xtraTabPage2
			// 
			this.xtraTabPage2.Controls.Add(this.uxRestoreLinesDefaults);
			this.xtraTabPage2.Controls.Add(this.uxChartLines);
			this.xtraTabPage2.Name = "xtraTabPage2";
			resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
			// 
			// uxRestoreLinesDefaults
			// 
			resources.ApplyResources(this.uxRestoreLinesDefaults, "uxRestoreLinesDefaults");
			this.uxRestoreLinesDefaults.Name = "uxRestoreLinesDefaults";
			this.uxRestoreLinesDefaults.Click += new System.EventHandler(this.uxRestoreLinesDefaults_Click);
			// 
			// uxChartLines
			// 
			this.uxChartLines.AnnotationLinesDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.AnnotationLinesWidth = 0.5F;
			this.uxChartLines.AverageLineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.AverageLineWidth = 0.5F;
			this.uxChartLines.AxisBreakLinesDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.AxisBreakLinesWidth = 0.5F;
			this.uxChartLines.BarComparisonLineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.BarComparisonLineWidth = 0.5F;
			this.uxChartLines.CategoricalAxisDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.CategoricalAxisWidth = 0.5F;
			this.uxChartLines.ChartBorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.ChartBorderWidth = 0.5F;
			this.uxChartLines.DataSetLinesDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.DataSetLinesWidth = 0.5F;
			resources.ApplyResources(this.uxChartLines, "uxChartLines");
			this.uxChartLines.GridLinesDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.GridLinesWidth = 0.5F;
			this.uxChartLines.Group1Width = 0.5F;
			this.uxChartLines.Group2Width = 0.5F;
			this.uxChartLines.Group3Width = 0.5F;
			this.uxChartLines.Group4Width = 0.5F;
			this.uxChartLines.Group5Width = 0.5F;
			this.uxChartLines.GrowthGrowthLineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.GrowthGrowthLineWidth = 0.5F;
			this.uxChartLines.GrowthLinesDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.GrowthLinesWidth = 0.5F;
			this.uxChartLines.GrowthShareLinesDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.GrowthShareLinesWidth = 0.5F;
			this.uxChartLines.LegendBorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.LegendBorderWidth = 0.5F;
			this.uxChartLines.LineBelowDataColumnDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.LineBelowDataColumnWidth = 0.5F;
			this.uxChartLines.LineSeriesDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.LineSeriesWidth = 0.5F;
			this.uxChartLines.Name = "uxChartLines";
			this.uxChartLines.NetLineSeriesDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.NetLineSeriesWidth = 0.5F;
			this.uxChartLines.NormativeBandLinesDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.NormativeBandLinesWidth = 0.5F;
			this.uxChartLines.QuadrantLinesDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.QuadrantLinesWidth = 0.5F;
			this.uxChartLines.ReferenceBubbleBorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.ReferenceBubbleBorderWidth = 0.5F;
			this.uxChartLines.SegmentBorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.SegmentBorderWidth = 0.5F;
			this.uxChartLines.SegmentComparisonLineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.SegmentComparisonLineWidth = 0.5F;
			this.uxChartLines.SegmentComparisonProjectingLinesDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.SegmentComparisonProjectingLinesWidth = 0.5F;
			this.uxChartLines.SegmentLinksDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.SegmentLinksWidth = 0.5F;
			this.uxChartLines.ValueAxesDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.ValueAxesWidth = 0.5F;
			this.uxChartLines.VerticalLinesDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.uxChartLines.VerticalLinesWidth = 0.5F;
			// 
			// ucSettings
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uxSettings);
			this.Name = "ucSettings";
			this.gbMargins.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridMargins)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewMargins)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPercentValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEnable)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uxAutoAdjustLeftChartMargin.Properties)).EndInit();
			this.groupBoxMarginsLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rgMarginsLayout.Properties)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSPFont.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaxFont.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinFont.Properties)).EndInit();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.tableLayoutPanel6.ResumeLayout(false);
			this.tableLayoutPanel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbRotateFlipJapanese.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxUsePPTLatin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxDefaultFont.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxUsePPTAsian.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxDefaultFarEastFont.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxAsianEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxSettings)).EndInit();
			this.uxSettings.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbgPatternStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbgChartStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxColoringMode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxDrawSegmentBorders.Properties)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tableLayoutPanel7.ResumeLayout(false);
			this.tableLayoutPanel7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbUseEmptyNames.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbSmartPlaceAllUnplaced.Properties)).EndInit();
			this.xtraTabPage2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private DevExpress.XtraEditors.SimpleButton btnSetDefaults;
		private DevExpress.XtraEditors.SimpleButton btnFromFile;
		private System.Windows.Forms.GroupBox gbMargins;
		private DevExpress.XtraGrid.GridControl gridMargins;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewMargins;
		private DevExpress.XtraGrid.Columns.GridColumn colMarginName;
		private DevExpress.XtraGrid.Columns.GridColumn colPercentValue;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEditEx repositoryItemPercentValue;
		private DevExpress.XtraGrid.Columns.GridColumn colIsEnable;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEnable;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label lblFontErr;
		private DevExpress.XtraEditors.SimpleButton btnToFile;
		private System.Windows.Forms.ErrorProvider err;
		private DevExpress.XtraEditors.SimpleButton btnShowAll;
		private DevExpress.XtraEditors.SimpleButton btnResetMargins;
		private DevExpress.XtraEditors.SpinEdit numMaxFont;
		private DevExpress.XtraEditors.SimpleButton btnRestoreFontSizes;
		private DevExpress.XtraEditors.SpinEdit numSPFont;
		private DevExpress.XtraEditors.SpinEdit numMinFont;
		private DevExpress.XtraEditors.ImageComboBoxEditEx uxDefaultFarEastFont;
		private DevExpress.XtraEditors.ImageComboBoxEditEx uxDefaultFont;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
		private DevExpress.XtraEditors.CheckEdit uxUsePPTLatin;
		private DevExpress.XtraEditors.CheckEdit uxUsePPTAsian;
		private Wizard2004.ucNumberFormatSettings uxNumberFormat;
		private DevExpress.XtraEditors.CheckEdit chbRotateFlipJapanese;
		private DevExpress.XtraEditors.CheckEdit uxAsianEnabled;
		private System.Windows.Forms.GroupBox groupBoxMarginsLayout;
		private DevExpress.XtraEditors.RadioGroup rgMarginsLayout;
		private DevExpress.XtraTab.XtraTabControl uxSettings;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private DevExpress.XtraEditors.RadioGroup rbgPatternStyle;
		private DevExpress.XtraEditors.RadioGroup rbgChartStyle;
		private DevExpress.XtraEditors.RadioGroup uxColoringMode;
		private DevExpress.XtraEditors.CheckEdit uxDrawSegmentBorders;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
		private DevExpress.XtraEditors.CheckEdit chbUseEmptyNames;
		private DevExpress.XtraEditors.CheckEdit chbSmartPlaceAllUnplaced;
		private System.Windows.Forms.GroupBox groupBox1;
		private Wizard2004.ucVAxisPreferences uxVAxisPreferences;
		private ucChartLines uxChartLines;
		private DevExpress.XtraEditors.SimpleButton uxRestoreLinesDefaults;
		private DevExpress.XtraEditors.LabelControl label3_;
		private DevExpress.XtraEditors.LabelControl label12_;
		private DevExpress.XtraEditors.LabelControl label15_;
		private DevExpress.XtraEditors.LabelControl label2_;
		private DevExpress.XtraEditors.LabelControl label4_;
		private DevExpress.XtraEditors.LabelControl label8_;
		private DevExpress.XtraEditors.LabelControl label9_;
		private DevExpress.XtraEditors.LabelControl label10_;
		private DevExpress.XtraEditors.LabelControl label11_;
		private DevExpress.XtraEditors.LabelControl label1_;
		private DevExpress.XtraEditors.CheckEdit uxAutoAdjustLeftChartMargin;
	}
}
