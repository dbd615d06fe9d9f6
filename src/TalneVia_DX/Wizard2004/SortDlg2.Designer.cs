namespace Wizard2004
{
    partial class SortDlg2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SortDlg2));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.optionsPanel = new System.Windows.Forms.Panel();
            this.rbSortLeftRight = new System.Windows.Forms.RadioButton();
            this.rbSortTopBotoom = new System.Windows.Forms.RadioButton();
            this.chbDataHasHeaders = new System.Windows.Forms.CheckBox();
            this.chbCaseSensitive = new System.Windows.Forms.CheckBox();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.gview = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rleSortBy = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colCmd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbeCmd = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colSortOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricmbOrder = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.sortOrderImages = new System.Windows.Forms.ImageList(this.components);
            this.levelImages = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.mnuAdd = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDelete = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuUp = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDown = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.optionsPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rleSortBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbeCmd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            // 
            // optionsPanel
            // 
            resources.ApplyResources(this.optionsPanel, "panel1");
            this.optionsPanel.Controls.Add(this.rbSortLeftRight);
            this.optionsPanel.Controls.Add(this.rbSortTopBotoom);
            this.optionsPanel.Controls.Add(this.chbDataHasHeaders);
            this.optionsPanel.Controls.Add(this.chbCaseSensitive);
            this.optionsPanel.Name = "panel1";
            // 
            // rbSortLeftRight
            // 
            resources.ApplyResources(this.rbSortLeftRight, "rbSortLeftRight");
            this.rbSortLeftRight.Name = "rbSortLeftRight";
            this.rbSortLeftRight.UseVisualStyleBackColor = true;
            this.rbSortLeftRight.CheckedChanged += new System.EventHandler(this.rbSortLeftRight_CheckedChanged);
            // 
            // rbSortTopBotoom
            // 
            resources.ApplyResources(this.rbSortTopBotoom, "rbSortTopBotoom");
            this.rbSortTopBotoom.Checked = true;
            this.rbSortTopBotoom.Name = "rbSortTopBotoom";
            this.rbSortTopBotoom.TabStop = true;
            this.rbSortTopBotoom.UseVisualStyleBackColor = true;
            this.rbSortTopBotoom.CheckedChanged += new System.EventHandler(this.rbSortTopBotoom_CheckedChanged);
            // 
            // chbDataHasHeaders
            // 
            resources.ApplyResources(this.chbDataHasHeaders, "chbDataHasHeaders");
            this.chbDataHasHeaders.Checked = true;
            this.chbDataHasHeaders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbDataHasHeaders.Name = "chbDataHasHeaders";
            this.chbDataHasHeaders.UseVisualStyleBackColor = true;
            this.chbDataHasHeaders.CheckedChanged += new System.EventHandler(this.chbDataHasHeaders_CheckedChanged);
            // 
            // chbCaseSensitive
            // 
            resources.ApplyResources(this.chbCaseSensitive, "chbCaseSensitive");
            this.chbCaseSensitive.Name = "chbCaseSensitive";
            this.chbCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // buttonPanel
            // 
            resources.ApplyResources(this.buttonPanel, "panel2");
            this.buttonPanel.Controls.Add(this.buttonCancel);
            this.buttonPanel.Controls.Add(this.buttonOK);
            this.buttonPanel.Name = "panel2";
            // 
            // grid
            // 
            resources.ApplyResources(this.grid, "grid");
            this.grid.EmbeddedNavigator.AccessibleDescription = resources.GetString("grid.EmbeddedNavigator.AccessibleDescription");
            this.grid.EmbeddedNavigator.AccessibleName = resources.GetString("grid.EmbeddedNavigator.AccessibleName");
            this.grid.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grid.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grid.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grid.EmbeddedNavigator.Anchor")));
            this.grid.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grid.EmbeddedNavigator.BackgroundImage")));
            this.grid.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grid.EmbeddedNavigator.BackgroundImageLayout")));
            this.grid.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grid.EmbeddedNavigator.ImeMode")));
            this.grid.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("grid.EmbeddedNavigator.MaximumSize")));
            this.grid.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grid.EmbeddedNavigator.TextLocation")));
            this.grid.EmbeddedNavigator.ToolTip = resources.GetString("grid.EmbeddedNavigator.ToolTip");
            this.grid.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grid.EmbeddedNavigator.ToolTipIconType")));
            this.grid.EmbeddedNavigator.ToolTipTitle = resources.GetString("grid.EmbeddedNavigator.ToolTipTitle");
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
            this.grid.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.grid_ProcessGridKey);
            // 
            // gview
            // 
            this.gview.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gview.Appearance.EvenRow.BackColor")));
            this.gview.Appearance.EvenRow.FontSizeDelta = ((int)(resources.GetObject("gview.Appearance.EvenRow.FontSizeDelta")));
            this.gview.Appearance.EvenRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gview.Appearance.EvenRow.FontStyleDelta")));
            this.gview.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gview.Appearance.EvenRow.GradientMode")));
            this.gview.Appearance.EvenRow.Image = ((System.Drawing.Image)(resources.GetObject("gview.Appearance.EvenRow.Image")));
            this.gview.Appearance.EvenRow.Options.UseBackColor = true;
            this.gview.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gview.Appearance.HideSelectionRow.BackColor")));
            this.gview.Appearance.HideSelectionRow.FontSizeDelta = ((int)(resources.GetObject("gview.Appearance.HideSelectionRow.FontSizeDelta")));
            this.gview.Appearance.HideSelectionRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gview.Appearance.HideSelectionRow.FontStyleDelta")));
            this.gview.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gview.Appearance.HideSelectionRow.ForeColor")));
            this.gview.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gview.Appearance.HideSelectionRow.GradientMode")));
            this.gview.Appearance.HideSelectionRow.Image = ((System.Drawing.Image)(resources.GetObject("gview.Appearance.HideSelectionRow.Image")));
            this.gview.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gview.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gview.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gview.Appearance.OddRow.BackColor")));
            this.gview.Appearance.OddRow.FontSizeDelta = ((int)(resources.GetObject("gview.Appearance.OddRow.FontSizeDelta")));
            this.gview.Appearance.OddRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gview.Appearance.OddRow.FontStyleDelta")));
            this.gview.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gview.Appearance.OddRow.GradientMode")));
            this.gview.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("gview.Appearance.OddRow.Image")));
            this.gview.Appearance.OddRow.Options.UseBackColor = true;
            resources.ApplyResources(this.gview, "gview");
            this.gview.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrder,
            this.colName,
            this.colCmd,
            this.colSortOrder});
            this.gview.GridControl = this.grid;
            this.gview.Name = "gview";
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
            this.gview.RowCountChanged += new System.EventHandler(this.gview_RowCountChanged);
            // 
            // colOrder
            // 
            resources.ApplyResources(this.colOrder, "colOrder");
            this.colOrder.FieldName = "Order";
            this.colOrder.Name = "colOrder";
            this.colOrder.OptionsColumn.ReadOnly = true;
            this.colOrder.OptionsColumn.ShowCaption = false;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.ColumnEdit = this.rleSortBy;
            this.colName.FieldName = "Index";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colName.OptionsColumn.ShowInCustomizationForm = false;
            this.colName.OptionsFilter.AllowAutoFilter = false;
            this.colName.OptionsFilter.AllowFilter = false;
            this.colName.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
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
            // colCmd
            // 
            this.colCmd.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("colCmd.AppearanceCell.FontSizeDelta")));
            this.colCmd.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colCmd.AppearanceCell.FontStyleDelta")));
            this.colCmd.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colCmd.AppearanceCell.GradientMode")));
            this.colCmd.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("colCmd.AppearanceCell.Image")));
            this.colCmd.AppearanceCell.Options.UseTextOptions = true;
            this.colCmd.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCmd.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colCmd.AppearanceHeader.FontSizeDelta")));
            this.colCmd.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colCmd.AppearanceHeader.FontStyleDelta")));
            this.colCmd.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colCmd.AppearanceHeader.GradientMode")));
            this.colCmd.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colCmd.AppearanceHeader.Image")));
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
            resources.ApplyResources(this.rbeCmd, "rbeCmd");
            this.rbeCmd.Appearance.FontSizeDelta = ((int)(resources.GetObject("rbeCmd.Appearance.FontSizeDelta")));
            this.rbeCmd.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("rbeCmd.Appearance.FontStyleDelta")));
            this.rbeCmd.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("rbeCmd.Appearance.GradientMode")));
            this.rbeCmd.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("rbeCmd.Appearance.Image")));
            this.rbeCmd.Appearance.Options.UseTextOptions = true;
            this.rbeCmd.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rbeCmd.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("rbeCmd.AppearanceReadOnly.BackColor")));
            this.rbeCmd.AppearanceReadOnly.FontSizeDelta = ((int)(resources.GetObject("rbeCmd.AppearanceReadOnly.FontSizeDelta")));
            this.rbeCmd.AppearanceReadOnly.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("rbeCmd.AppearanceReadOnly.FontStyleDelta")));
            this.rbeCmd.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("rbeCmd.AppearanceReadOnly.GradientMode")));
            this.rbeCmd.AppearanceReadOnly.Image = ((System.Drawing.Image)(resources.GetObject("rbeCmd.AppearanceReadOnly.Image")));
            this.rbeCmd.AppearanceReadOnly.Options.UseBackColor = true;
            resources.ApplyResources(serializableAppearanceObject3, "serializableAppearanceObject3");
            resources.ApplyResources(serializableAppearanceObject4, "serializableAppearanceObject4");
            this.rbeCmd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rbeCmd.Buttons"))), resources.GetString("rbeCmd.Buttons1"), ((int)(resources.GetObject("rbeCmd.Buttons2"))), ((bool)(resources.GetObject("rbeCmd.Buttons3"))), ((bool)(resources.GetObject("rbeCmd.Buttons4"))), ((bool)(resources.GetObject("rbeCmd.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("rbeCmd.Buttons6"))), IMGResources._copy, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("rbeCmd.Buttons7"), resources.GetObject("rbeCmd.Buttons8"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("rbeCmd.Buttons9"))), ((bool)(resources.GetObject("rbeCmd.Buttons10")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rbeCmd.Buttons11"))), resources.GetString("rbeCmd.Buttons12"), ((int)(resources.GetObject("rbeCmd.Buttons13"))), ((bool)(resources.GetObject("rbeCmd.Buttons14"))), ((bool)(resources.GetObject("rbeCmd.Buttons15"))), ((bool)(resources.GetObject("rbeCmd.Buttons16"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("rbeCmd.Buttons17"))), IMGResources._del, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("rbeCmd.Buttons18"), resources.GetObject("rbeCmd.Buttons19"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("rbeCmd.Buttons20"))), ((bool)(resources.GetObject("rbeCmd.Buttons21"))))});
            this.rbeCmd.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("rbeCmd.Mask.AutoComplete")));
            this.rbeCmd.Mask.BeepOnError = ((bool)(resources.GetObject("rbeCmd.Mask.BeepOnError")));
            this.rbeCmd.Mask.EditMask = resources.GetString("rbeCmd.Mask.EditMask");
            this.rbeCmd.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("rbeCmd.Mask.IgnoreMaskBlank")));
            this.rbeCmd.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("rbeCmd.Mask.MaskType")));
            this.rbeCmd.Mask.PlaceHolder = ((char)(resources.GetObject("rbeCmd.Mask.PlaceHolder")));
            this.rbeCmd.Mask.SaveLiteral = ((bool)(resources.GetObject("rbeCmd.Mask.SaveLiteral")));
            this.rbeCmd.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("rbeCmd.Mask.ShowPlaceHolders")));
            this.rbeCmd.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("rbeCmd.Mask.UseMaskAsDisplayFormat")));
            this.rbeCmd.Name = "rbeCmd";
            this.rbeCmd.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.rbeCmd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rbeCmd_ButtonClick);
            // 
            // colSortOrder
            // 
            this.colSortOrder.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("colSortOrder.AppearanceCell.FontSizeDelta")));
            this.colSortOrder.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colSortOrder.AppearanceCell.FontStyleDelta")));
            this.colSortOrder.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colSortOrder.AppearanceCell.GradientMode")));
            this.colSortOrder.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("colSortOrder.AppearanceCell.Image")));
            this.colSortOrder.AppearanceCell.Options.UseTextOptions = true;
            this.colSortOrder.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colSortOrder.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colSortOrder.AppearanceHeader.FontSizeDelta")));
            this.colSortOrder.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colSortOrder.AppearanceHeader.FontStyleDelta")));
            this.colSortOrder.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colSortOrder.AppearanceHeader.GradientMode")));
            this.colSortOrder.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colSortOrder.AppearanceHeader.Image")));
            this.colSortOrder.AppearanceHeader.Options.UseTextOptions = true;
            this.colSortOrder.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colSortOrder, "colSortOrder");
            this.colSortOrder.ColumnEdit = this.ricmbOrder;
            this.colSortOrder.FieldName = "SortOrder";
            this.colSortOrder.Name = "colSortOrder";
            this.colSortOrder.OptionsColumn.AllowMove = false;
            this.colSortOrder.OptionsColumn.AllowSize = false;
            this.colSortOrder.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSortOrder.OptionsColumn.FixedWidth = true;
            this.colSortOrder.OptionsColumn.ShowInCustomizationForm = false;
            this.colSortOrder.OptionsFilter.AllowAutoFilter = false;
            this.colSortOrder.OptionsFilter.AllowFilter = false;
            this.colSortOrder.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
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
            this.ricmbOrder.SmallImages = this.sortOrderImages;
            // 
            // sortOrderImages
            // 
            this.sortOrderImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.sortOrderImages.TransparentColor = System.Drawing.Color.Transparent;
            this.sortOrderImages.Images.SetKeyName(0, "_AZ.bmp");
            this.sortOrderImages.Images.SetKeyName(1, "_ZA.bmp");
            this.sortOrderImages.Images.SetKeyName(2, "_copy.bmp");
            this.sortOrderImages.Images.SetKeyName(3, "_del.bmp");
            // 
            // levelImages
            // 
            this.levelImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.levelImages.TransparentColor = System.Drawing.Color.Transparent;
            this.levelImages.Images.SetKeyName(0, "_AddLevel.ico");
            this.levelImages.Images.SetKeyName(1, "_CopyLevel.ico");
            this.levelImages.Images.SetKeyName(2, "_LevelDelete.ico");
            this.levelImages.Images.SetKeyName(3, "_UpLevel.ico");
            this.levelImages.Images.SetKeyName(4, "_DownLevel.ico");
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.levelImages;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuAdd,
            this.mnuDelete,
            this.mnuCopy,
            this.mnuUp,
            this.mnuDown});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 5;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDown)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // mnuAdd
            // 
            resources.ApplyResources(this.mnuAdd, "mnuAdd");
            this.mnuAdd.Id = 0;
            this.mnuAdd.ImageIndex = 0;
            this.mnuAdd.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Add));
            this.mnuAdd.Name = "mnuAdd";
            this.mnuAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.mnuAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAdd_ItemClick);
            // 
            // mnuDelete
            // 
            resources.ApplyResources(this.mnuDelete, "mnuDelete");
            this.mnuDelete.Id = 1;
            this.mnuDelete.ImageIndex = 2;
            this.mnuDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete));
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.mnuDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDelete_ItemClick);
            // 
            // mnuCopy
            // 
            resources.ApplyResources(this.mnuCopy, "mnuCopy");
            this.mnuCopy.Id = 2;
            this.mnuCopy.ImageIndex = 1;
            this.mnuCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
            // 
            // mnuUp
            // 
            resources.ApplyResources(this.mnuUp, "mnuUp");
            this.mnuUp.Id = 3;
            this.mnuUp.ImageIndex = 3;
            this.mnuUp.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up));
            this.mnuUp.Name = "mnuUp";
            this.mnuUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuUp_ItemClick);
            // 
            // mnuDown
            // 
            resources.ApplyResources(this.mnuDown, "mnuDown");
            this.mnuDown.Id = 4;
            this.mnuDown.ImageIndex = 4;
            this.mnuDown.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down));
            this.mnuDown.Name = "mnuDown";
            this.mnuDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDown_ItemClick);
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            this.barAndDockingController1.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
            this.barAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlTop.Appearance.FontSizeDelta")));
            this.barDockControlTop.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlTop.Appearance.FontStyleDelta")));
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlBottom.Appearance.FontSizeDelta")));
            this.barDockControlBottom.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlBottom.Appearance.FontStyleDelta")));
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlLeft.Appearance.FontSizeDelta")));
            this.barDockControlLeft.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlLeft.Appearance.FontStyleDelta")));
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlRight.Appearance.FontSizeDelta")));
            this.barDockControlRight.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlRight.Appearance.FontStyleDelta")));
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            // 
            // SortDlg2
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.optionsPanel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SortDlg2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Sort_FormClosing);
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rleSortBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbeCmd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricmbOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Panel optionsPanel;
        private System.Windows.Forms.RadioButton rbSortLeftRight;
        private System.Windows.Forms.RadioButton rbSortTopBotoom;
        private System.Windows.Forms.CheckBox chbCaseSensitive;
        private System.Windows.Forms.Panel buttonPanel;
        private DevExpress.XtraGrid.GridControl grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gview;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colCmd;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rbeCmd;
        private DevExpress.XtraGrid.Columns.GridColumn colSortOrder;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricmbOrder;
        private System.Windows.Forms.ImageList levelImages;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rleSortBy;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem mnuAdd;
        private DevExpress.XtraBars.BarButtonItem mnuDelete;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuUp;
        private DevExpress.XtraBars.BarButtonItem mnuDown;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private System.Windows.Forms.ImageList sortOrderImages;
        private DevExpress.XtraGrid.Columns.GridColumn colOrder;
        private System.Windows.Forms.CheckBox chbDataHasHeaders;
    }
}
