namespace Wizard2004
{
    partial class VisibilityCtrlGrid
    {
        #region Component Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisibilityCtrlGrid));
            this.ItemGrid = new DevExpress.XtraGrid.GridControl();
            this.ItemsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.NameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.VisibleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MakePublicVisCheckbox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.IsFixed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EditFixedCheckBox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Sum_Checkbox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.Format = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FormatButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.Properties = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ReadOnlyTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MakePublicVisCheckbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFixedCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Sum_Checkbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormatButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReadOnlyTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // ItemGrid
            // 
            resources.ApplyResources(this.ItemGrid, "ItemGrid");
            this.ItemGrid.EmbeddedNavigator.AccessibleDescription = resources.GetString("ItemGrid.EmbeddedNavigator.AccessibleDescription");
            this.ItemGrid.EmbeddedNavigator.AccessibleName = resources.GetString("ItemGrid.EmbeddedNavigator.AccessibleName");
            this.ItemGrid.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("ItemGrid.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.ItemGrid.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ItemGrid.EmbeddedNavigator.Anchor")));
            this.ItemGrid.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ItemGrid.EmbeddedNavigator.BackgroundImage")));
            this.ItemGrid.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("ItemGrid.EmbeddedNavigator.BackgroundImageLayout")));
            this.ItemGrid.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ItemGrid.EmbeddedNavigator.ImeMode")));
            this.ItemGrid.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("ItemGrid.EmbeddedNavigator.TextLocation")));
            this.ItemGrid.EmbeddedNavigator.ToolTip = resources.GetString("ItemGrid.EmbeddedNavigator.ToolTip");
            this.ItemGrid.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("ItemGrid.EmbeddedNavigator.ToolTipIconType")));
            this.ItemGrid.EmbeddedNavigator.ToolTipTitle = resources.GetString("ItemGrid.EmbeddedNavigator.ToolTipTitle");
            this.ItemGrid.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.ItemGrid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ItemGrid.MainView = this.ItemsView;
            this.ItemGrid.Name = "ItemGrid";
            this.ItemGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.EditFixedCheckBox,
            this.MakePublicVisCheckbox,
            this.Sum_Checkbox,
            this.FormatButton,
            this.ReadOnlyTextEdit});
            this.ItemGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ItemsView});
            // 
            // ItemsView
            // 
            this.ItemsView.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("ItemsView.Appearance.FocusedRow.BackColor")));
            this.ItemsView.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("ItemsView.Appearance.FocusedRow.ForeColor")));
            this.ItemsView.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ItemsView.Appearance.FocusedRow.GradientMode")));
            this.ItemsView.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("ItemsView.Appearance.FocusedRow.Image")));
            this.ItemsView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ItemsView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ItemsView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("ItemsView.Appearance.HideSelectionRow.BackColor")));
            this.ItemsView.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("ItemsView.Appearance.HideSelectionRow.ForeColor")));
            this.ItemsView.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ItemsView.Appearance.HideSelectionRow.GradientMode")));
            this.ItemsView.Appearance.HideSelectionRow.Image = ((System.Drawing.Image)(resources.GetObject("ItemsView.Appearance.HideSelectionRow.Image")));
            this.ItemsView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.ItemsView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.ItemsView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
            this.ItemsView.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
            this.ItemsView.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode")));
            this.ItemsView.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.ItemsView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.ItemsView.Appearance.SelectedRow.Options.UseForeColor = true;
            resources.ApplyResources(this.ItemsView, "ItemsView");
            this.ItemsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.NameColumn,
            this.VisibleColumn,
            this.IsFixed,
            this.Total,
            this.Format,
            this.Properties});
            this.ItemsView.GridControl = this.ItemGrid;
            this.ItemsView.Name = "ItemsView";
            this.ItemsView.OptionsCustomization.AllowColumnMoving = false;
            this.ItemsView.OptionsCustomization.AllowFilter = false;
            this.ItemsView.OptionsCustomization.AllowGroup = false;
            this.ItemsView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ItemsView.OptionsView.ShowGroupPanel = false;
            this.ItemsView.OptionsView.ShowIndicator = false;
            this.ItemsView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.ItemsView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.FocuedRowChanged);
            // 
            // NameColumn
            // 
            resources.ApplyResources(this.NameColumn, "Name");
            this.NameColumn.FieldName = "Name";
            this.NameColumn.Name = "Name";
            this.NameColumn.OptionsColumn.AllowMove = false;
            this.NameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.NameColumn.OptionsColumn.ReadOnly = true;
            this.NameColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.NameColumn.OptionsFilter.AllowFilter = false;
            // 
            // VisibleColumn
            // 
            this.VisibleColumn.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("Visible.AppearanceHeader.GradientMode")));
            this.VisibleColumn.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("Visible.AppearanceHeader.Image")));
            this.VisibleColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.VisibleColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.VisibleColumn, "Visible");
            this.VisibleColumn.ColumnEdit = this.MakePublicVisCheckbox;
            this.VisibleColumn.FieldName = "Visible";
            this.VisibleColumn.MaxWidth = 60;
            this.VisibleColumn.MinWidth = 60;
            this.VisibleColumn.Name = "Visible";
            this.VisibleColumn.OptionsColumn.AllowMove = false;
            this.VisibleColumn.OptionsColumn.AllowSize = false;
            this.VisibleColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.VisibleColumn.OptionsColumn.FixedWidth = true;
            this.VisibleColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.VisibleColumn.OptionsFilter.AllowFilter = false;
            this.VisibleColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // MakePublicVisCheckbox
            // 
            resources.ApplyResources(this.MakePublicVisCheckbox, "MakePublicVisCheckbox");
            this.MakePublicVisCheckbox.Name = "MakePublicVisCheckbox";
            this.MakePublicVisCheckbox.CheckedChanged += new System.EventHandler(this.VisibleCheckedChanged);
            // 
            // IsFixed
            // 
            this.IsFixed.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("IsFixed.AppearanceHeader.GradientMode")));
            this.IsFixed.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("IsFixed.AppearanceHeader.Image")));
            this.IsFixed.AppearanceHeader.Options.UseTextOptions = true;
            this.IsFixed.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.IsFixed, "IsFixed");
            this.IsFixed.ColumnEdit = this.EditFixedCheckBox;
            this.IsFixed.FieldName = "Editable";
            this.IsFixed.Name = "IsFixed";
            this.IsFixed.OptionsColumn.AllowMove = false;
            this.IsFixed.OptionsColumn.AllowSize = false;
            this.IsFixed.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.IsFixed.OptionsColumn.FixedWidth = true;
            this.IsFixed.OptionsColumn.ShowInCustomizationForm = false;
            this.IsFixed.OptionsFilter.AllowFilter = false;
            // 
            // EditFixedCheckBox
            // 
            resources.ApplyResources(this.EditFixedCheckBox, "EditFixedCheckBox");
            this.EditFixedCheckBox.Name = "EditFixedCheckBox";
            this.EditFixedCheckBox.CheckedChanged += new System.EventHandler(this.IsFixedCheckedChanged);
            // 
            // Total
            // 
            this.Total.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("Total.AppearanceHeader.GradientMode")));
            this.Total.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("Total.AppearanceHeader.Image")));
            this.Total.AppearanceHeader.Options.UseTextOptions = true;
            this.Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.Total, "Total");
            this.Total.ColumnEdit = this.Sum_Checkbox;
            this.Total.FieldName = "Sum";
            this.Total.Name = "Total";
            this.Total.OptionsColumn.AllowMove = false;
            this.Total.OptionsColumn.AllowSize = false;
            this.Total.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Total.OptionsColumn.FixedWidth = true;
            this.Total.OptionsColumn.ShowInCustomizationForm = false;
            this.Total.OptionsFilter.AllowFilter = false;
            // 
            // Sum_Checkbox
            // 
            resources.ApplyResources(this.Sum_Checkbox, "Sum_Checkbox");
            this.Sum_Checkbox.Name = "Sum_Checkbox";
            this.Sum_Checkbox.CheckedChanged += new System.EventHandler(this.SumCheckedChanged);
            // 
            // Format
            // 
            this.Format.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("Format.AppearanceCell.GradientMode")));
            this.Format.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("Format.AppearanceCell.Image")));
            this.Format.AppearanceCell.Options.UseTextOptions = true;
            this.Format.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Format.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("Format.AppearanceHeader.GradientMode")));
            this.Format.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("Format.AppearanceHeader.Image")));
            this.Format.AppearanceHeader.Options.UseTextOptions = true;
            this.Format.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.Format, "Format");
            this.Format.ColumnEdit = this.FormatButton;
            this.Format.FieldName = "Format";
            this.Format.MinWidth = 110;
            this.Format.Name = "Format";
            this.Format.OptionsColumn.AllowMove = false;
            this.Format.OptionsColumn.AllowSize = false;
            this.Format.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Format.OptionsColumn.FixedWidth = true;
            this.Format.OptionsColumn.ShowInCustomizationForm = false;
            this.Format.OptionsFilter.AllowFilter = false;
            this.Format.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.Format.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // FormatButton
            // 
            resources.ApplyResources(this.FormatButton, "FormatButton");
            this.FormatButton.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("FormatButton.Appearance.GradientMode")));
            this.FormatButton.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("FormatButton.Appearance.Image")));
            this.FormatButton.Appearance.Options.UseTextOptions = true;
            this.FormatButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.FormatButton.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("FormatButton.AppearanceReadOnly.BackColor")));
            this.FormatButton.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("FormatButton.AppearanceReadOnly.GradientMode")));
            this.FormatButton.AppearanceReadOnly.Image = ((System.Drawing.Image)(resources.GetObject("FormatButton.AppearanceReadOnly.Image")));
            this.FormatButton.AppearanceReadOnly.Options.UseBackColor = true;
            this.FormatButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.FormatButton.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("resource.AutoComplete")));
            this.FormatButton.Mask.BeepOnError = ((bool)(resources.GetObject("resource.BeepOnError")));
            this.FormatButton.Mask.EditMask = resources.GetString("FormatButton.Mask.EditMask");
            this.FormatButton.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("FormatButton.Mask.IgnoreMaskBlank")));
            this.FormatButton.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("FormatButton.Mask.MaskType")));
            this.FormatButton.Mask.PlaceHolder = ((char)(resources.GetObject("resource.PlaceHolder")));
            this.FormatButton.Mask.SaveLiteral = ((bool)(resources.GetObject("FormatButton.Mask.SaveLiteral")));
            this.FormatButton.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("FormatButton.Mask.ShowPlaceHolders")));
            this.FormatButton.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("FormatButton.Mask.UseMaskAsDisplayFormat")));
            this.FormatButton.Name = "FormatButton";
            this.FormatButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.FormatButton.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.FormatButtonClick);
            // 
            // Properties
            // 
            this.Properties.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("Properties.AppearanceCell.GradientMode")));
            this.Properties.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("Properties.AppearanceCell.Image")));
            this.Properties.AppearanceCell.Options.UseTextOptions = true;
            this.Properties.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Properties.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("Properties.AppearanceHeader.GradientMode")));
            this.Properties.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("Properties.AppearanceHeader.Image")));
            this.Properties.AppearanceHeader.Options.UseTextOptions = true;
            this.Properties.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.Properties, "Properties");
            this.Properties.ColumnEdit = this.ReadOnlyTextEdit;
            this.Properties.FieldName = "Properties";
            this.Properties.MinWidth = 80;
            this.Properties.Name = "Properties";
            this.Properties.OptionsColumn.AllowMove = false;
            this.Properties.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Properties.OptionsColumn.ShowInCustomizationForm = false;
            this.Properties.OptionsFilter.AllowFilter = false;
            this.Properties.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // ReadOnlyTextEdit
            // 
            resources.ApplyResources(this.ReadOnlyTextEdit, "ReadOnlyTextEdit");
            this.ReadOnlyTextEdit.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ReadOnlyTextEdit.Appearance.GradientMode")));
            this.ReadOnlyTextEdit.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ReadOnlyTextEdit.Appearance.Image")));
            this.ReadOnlyTextEdit.Appearance.Options.UseTextOptions = true;
            this.ReadOnlyTextEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ReadOnlyTextEdit.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("ReadOnlyTextEdit.Mask.AutoComplete")));
            this.ReadOnlyTextEdit.Mask.BeepOnError = ((bool)(resources.GetObject("resource.BeepOnError1")));
            this.ReadOnlyTextEdit.Mask.EditMask = resources.GetString("ReadOnlyTextEdit.Mask.EditMask");
            this.ReadOnlyTextEdit.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("ReadOnlyTextEdit.Mask.IgnoreMaskBlank")));
            this.ReadOnlyTextEdit.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("ReadOnlyTextEdit.Mask.MaskType")));
            this.ReadOnlyTextEdit.Mask.PlaceHolder = ((char)(resources.GetObject("resource.PlaceHolder2")));
            this.ReadOnlyTextEdit.Mask.SaveLiteral = ((bool)(resources.GetObject("ReadOnlyTextEdit.Mask.SaveLiteral")));
            this.ReadOnlyTextEdit.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("ReadOnlyTextEdit.Mask.ShowPlaceHolders")));
            this.ReadOnlyTextEdit.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("ReadOnlyTextEdit.Mask.UseMaskAsDisplayFormat")));
            this.ReadOnlyTextEdit.Name = "ReadOnlyTextEdit";
            this.ReadOnlyTextEdit.EditValueChanged += new System.EventHandler(this.PropertiesTotalTextChanged);
            // 
            // VisibilityCtrlGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ItemGrid);
            this.Name = "VisibilityCtrlGrid";
            ((System.ComponentModel.ISupportInitialize)(this.ItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MakePublicVisCheckbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditFixedCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Sum_Checkbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormatButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReadOnlyTextEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl ItemGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView ItemsView;
        private DevExpress.XtraGrid.Columns.GridColumn NameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn VisibleColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit MakePublicVisCheckbox;
        private DevExpress.XtraGrid.Columns.GridColumn IsFixed;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit EditFixedCheckBox;
        private DevExpress.XtraGrid.Columns.GridColumn Total;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit Sum_Checkbox;
        private DevExpress.XtraGrid.Columns.GridColumn Format;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit FormatButton;
        private DevExpress.XtraGrid.Columns.GridColumn Properties;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ReadOnlyTextEdit;

    }
}
