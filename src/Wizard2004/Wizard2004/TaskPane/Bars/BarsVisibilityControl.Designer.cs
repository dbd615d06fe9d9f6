using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Drawing;
using DevExpress.Utils;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Wizard2004.TaskPane.Bars
{
    partial class BarsVisibilityControl
    {
        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::Wizard2004.TaskPane.Bars.BarsVisibilityControl));
            this.rchbChart = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rchbData = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rchbPlaceholder = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rchbTotalBar = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rchbIncludeInSort = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rchbBarLabels = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rchbCAGR = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rPopupFormat = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.rteTotalLabel = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rchbAutoTotal = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grShowMode = new DevExpress.XtraGrid.GridControl();
            this.gvShowMode = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlaceholder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSetAsTotalBar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPreviousBar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricbPreviousBar = new DevExpress.XtraEditors.Repository.RepositoryItemComboBoxEx();
            this.colExclFromSortPos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicbExcludedFromSort = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colBarLabels = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colData = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCAGR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFormat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpceNFormat = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupNFormat = new DevExpress.XtraEditors.PopupContainerControl();
            this.ucDataNFormat = new ucDataFormat();
            this.colTotalAuto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.numericUpDownShowEvery = new DevExpress.XtraEditors.SpinEditEx();
            this.checkBoxDataTableEvenlySpaced = new DevExpress.XtraEditors.CheckEdit();
            this.panel1 = new DevExpress.XtraEditors.PanelControlEx();
            ((System.ComponentModel.ISupportInitialize)(this.rchbChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbPlaceholder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbTotalBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbIncludeInSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbBarLabels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbCAGR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rPopupFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rteTotalLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbAutoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grShowMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvShowMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbPreviousBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbExcludedFromSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpceNFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupNFormat)).BeginInit();
            this.popupNFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownShowEvery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDataTableEvenlySpaced.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rchbChart
            // 
            resources.ApplyResources(this.rchbChart, "rchbChart");
            this.rchbChart.Name = "rchbChart";
            this.rchbChart.CheckedChanged += new System.EventHandler(this.rchbChart_CheckedChanged);
            // 
            // rchbData
            // 
            resources.ApplyResources(this.rchbData, "rchbData");
            this.rchbData.Name = "rchbData";
            this.rchbData.CheckedChanged += new System.EventHandler(this.rchbData_CheckedChanged);
            // 
            // rchbPlaceholder
            // 
            resources.ApplyResources(this.rchbPlaceholder, "rchbPlaceholder");
            this.rchbPlaceholder.Name = "rchbPlaceholder";
            this.rchbPlaceholder.CheckedChanged += new System.EventHandler(this.rchbPlaceholder_CheckedChanged);
            // 
            // rchbTotalBar
            // 
            resources.ApplyResources(this.rchbTotalBar, "rchbTotalBar");
            this.rchbTotalBar.Name = "rchbTotalBar";
            this.rchbTotalBar.CheckedChanged += new System.EventHandler(this.rchbTotalBar_CheckedChanged);
            // 
            // rchbIncludeInSort
            // 
            resources.ApplyResources(this.rchbIncludeInSort, "rchbIncludeInSort");
            this.rchbIncludeInSort.Name = "rchbIncludeInSort";
            // 
            // rchbBarLabels
            // 
            resources.ApplyResources(this.rchbBarLabels, "rchbBarLabels");
            this.rchbBarLabels.Name = "rchbBarLabels";
            this.rchbBarLabels.CheckedChanged += new System.EventHandler(this.rchbBarLabels_CheckedChanged);
            // 
            // rchbCAGR
            // 
            resources.ApplyResources(this.rchbCAGR, "rchbCAGR");
            this.rchbCAGR.Name = "rchbCAGR";
            this.rchbCAGR.CheckedChanged += new System.EventHandler(this.rchbCAGR_CheckedChanged);
            // 
            // rPopupFormat
            // 
            resources.ApplyResources(this.rPopupFormat, "rPopupFormat");
            this.rPopupFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rPopupFormat.Buttons")))),
            });
            this.rPopupFormat.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("rPopupFormat.Mask.AutoComplete")));
            this.rPopupFormat.Mask.BeepOnError = ((bool)(resources.GetObject("rPopupFormat.Mask.BeepOnError")));
            this.rPopupFormat.Mask.EditMask = resources.GetString("rPopupFormat.Mask.EditMask");
            this.rPopupFormat.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("rPopupFormat.Mask.IgnoreMaskBlank")));
            this.rPopupFormat.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("rPopupFormat.Mask.MaskType")));
            this.rPopupFormat.Mask.PlaceHolder = ((char)(resources.GetObject("rPopupFormat.Mask.PlaceHolder")));
            this.rPopupFormat.Mask.SaveLiteral = ((bool)(resources.GetObject("rPopupFormat.Mask.SaveLiteral")));
            this.rPopupFormat.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("rPopupFormat.Mask.ShowPlaceHolders")));
            this.rPopupFormat.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("rPopupFormat.Mask.UseMaskAsDisplayFormat")));
            this.rPopupFormat.Name = "rPopupFormat";
            // 
            // rteTotalLabel
            // 
            resources.ApplyResources(this.rteTotalLabel, "rteTotalLabel");
            this.rteTotalLabel.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("rteTotalLabel.Mask.AutoComplete")));
            this.rteTotalLabel.Mask.BeepOnError = ((bool)(resources.GetObject("rteTotalLabel.Mask.BeepOnError")));
            this.rteTotalLabel.Mask.EditMask = resources.GetString("rteTotalLabel.Mask.EditMask");
            this.rteTotalLabel.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("rteTotalLabel.Mask.IgnoreMaskBlank")));
            this.rteTotalLabel.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("rteTotalLabel.Mask.MaskType")));
            this.rteTotalLabel.Mask.PlaceHolder = ((char)(resources.GetObject("rteTotalLabel.Mask.PlaceHolder")));
            this.rteTotalLabel.Mask.SaveLiteral = ((bool)(resources.GetObject("rteTotalLabel.Mask.SaveLiteral")));
            this.rteTotalLabel.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("rteTotalLabel.Mask.ShowPlaceHolders")));
            this.rteTotalLabel.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("rteTotalLabel.Mask.UseMaskAsDisplayFormat")));
            this.rteTotalLabel.Name = "rteTotalLabel";
            this.rteTotalLabel.EditValueChanged += new System.EventHandler(this.rteTotalLabel_EditValueChanged);
            // 
            // rchbAutoTotal
            // 
            resources.ApplyResources(this.rchbAutoTotal, "rchbAutoTotal");
            this.rchbAutoTotal.Name = "rchbAutoTotal";
            this.rchbAutoTotal.CheckedChanged += new System.EventHandler(this.rchbAutoTotal_CheckedChanged);
            // 
            // grShowMode
            // 
            resources.ApplyResources(this.grShowMode, "grShowMode");
            this.grShowMode.EmbeddedNavigator.AccessibleDescription = resources.GetString("grShowMode.EmbeddedNavigator.AccessibleDescription");
            this.grShowMode.EmbeddedNavigator.AccessibleName = resources.GetString("grShowMode.EmbeddedNavigator.AccessibleName");
            this.grShowMode.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grShowMode.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grShowMode.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grShowMode.EmbeddedNavigator.Anchor")));
            this.grShowMode.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grShowMode.EmbeddedNavigator.BackgroundImage")));
            this.grShowMode.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grShowMode.EmbeddedNavigator.BackgroundImageLayout")));
            this.grShowMode.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grShowMode.EmbeddedNavigator.ImeMode")));
            this.grShowMode.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("grShowMode.EmbeddedNavigator.MaximumSize")));
            this.grShowMode.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grShowMode.EmbeddedNavigator.TextLocation")));
            this.grShowMode.EmbeddedNavigator.ToolTip = resources.GetString("grShowMode.EmbeddedNavigator.ToolTip");
            this.grShowMode.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grShowMode.EmbeddedNavigator.ToolTipIconType")));
            this.grShowMode.EmbeddedNavigator.ToolTipTitle = resources.GetString("grShowMode.EmbeddedNavigator.ToolTipTitle");
            this.grShowMode.MainView = this.gvShowMode;
            this.grShowMode.Name = "grShowMode";
            this.grShowMode.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rchbData,
            this.rchbChart,
            this.rchbPlaceholder,
            this.rchbTotalBar,
            this.rchbIncludeInSort,
            this.rchbBarLabels,
            this.rchbCAGR,
            this.rteTotalLabel,
            this.rchbAutoTotal,
            this.rpceNFormat,
            this.riicbExcludedFromSort,
            this.ricbPreviousBar});
            this.grShowMode.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvShowMode});
            // 
            // gvShowMode
            // 
            this.gvShowMode.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.FocusedRow.BackColor")));
            this.gvShowMode.Appearance.FocusedRow.FontSizeDelta = ((int)(resources.GetObject("gvShowMode.Appearance.FocusedRow.FontSizeDelta")));
            this.gvShowMode.Appearance.FocusedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gvShowMode.Appearance.FocusedRow.FontStyleDelta")));
            this.gvShowMode.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.FocusedRow.ForeColor")));
            this.gvShowMode.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gvShowMode.Appearance.FocusedRow.GradientMode")));
            this.gvShowMode.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("gvShowMode.Appearance.FocusedRow.Image")));
            this.gvShowMode.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvShowMode.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvShowMode.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.BackColor")));
            this.gvShowMode.Appearance.HideSelectionRow.FontSizeDelta = ((int)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.FontSizeDelta")));
            this.gvShowMode.Appearance.HideSelectionRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.FontStyleDelta")));
            this.gvShowMode.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.ForeColor")));
            this.gvShowMode.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.GradientMode")));
            this.gvShowMode.Appearance.HideSelectionRow.Image = ((System.Drawing.Image)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.Image")));
            this.gvShowMode.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gvShowMode.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gvShowMode.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.SelectedRow.BackColor")));
            this.gvShowMode.Appearance.SelectedRow.FontSizeDelta = ((int)(resources.GetObject("gvShowMode.Appearance.SelectedRow.FontSizeDelta")));
            this.gvShowMode.Appearance.SelectedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gvShowMode.Appearance.SelectedRow.FontStyleDelta")));
            this.gvShowMode.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.SelectedRow.ForeColor")));
            this.gvShowMode.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gvShowMode.Appearance.SelectedRow.GradientMode")));
            this.gvShowMode.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("gvShowMode.Appearance.SelectedRow.Image")));
            this.gvShowMode.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvShowMode.Appearance.SelectedRow.Options.UseForeColor = true;
            resources.ApplyResources(this.gvShowMode, "gvShowMode");
            this.gvShowMode.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colChart,
            this.colPlaceholder,
            this.colSetAsTotalBar,
            this.colPreviousBar,
            this.colExclFromSortPos,
            this.colBarLabels,
            this.colData,
            this.colCAGR,
            this.colFormat,
            this.colTotalAuto,
            this.colLabel});
            this.gvShowMode.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvShowMode.GridControl = this.grShowMode;
            this.gvShowMode.Name = "gvShowMode";
            this.gvShowMode.OptionsCustomization.AllowColumnMoving = false;
            this.gvShowMode.OptionsCustomization.AllowFilter = false;
            this.gvShowMode.OptionsCustomization.AllowGroup = false;
            this.gvShowMode.OptionsMenu.EnableColumnMenu = false;
            this.gvShowMode.OptionsMenu.EnableFooterMenu = false;
            this.gvShowMode.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvShowMode.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvShowMode.OptionsSelection.UseIndicatorForSelection = false;
            this.gvShowMode.OptionsView.ShowGroupPanel = false;
            this.gvShowMode.OptionsView.ShowIndicator = false;
            this.gvShowMode.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvShowMode.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvShowMode_RowCellStyle);
            this.gvShowMode.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvShowMode_FocusedRowChanged);
            this.gvShowMode.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gvShowMode_FocusedColumnChanged);
            // 
            // colName
            // 
            this.colName.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colName.AppearanceHeader.FontSizeDelta")));
            this.colName.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colName.AppearanceHeader.FontStyleDelta")));
            this.colName.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colName.AppearanceHeader.GradientMode")));
            this.colName.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colName.AppearanceHeader.Image")));
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.OptionsColumn.ShowInCustomizationForm = false;
            this.colName.OptionsFilter.AllowFilter = false;
            // 
            // colChart
            // 
            this.colChart.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colChart.AppearanceHeader.FontSizeDelta")));
            this.colChart.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colChart.AppearanceHeader.FontStyleDelta")));
            this.colChart.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colChart.AppearanceHeader.GradientMode")));
            this.colChart.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colChart.AppearanceHeader.Image")));
            this.colChart.AppearanceHeader.Options.UseTextOptions = true;
            this.colChart.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colChart, "colChart");
            this.colChart.ColumnEdit = this.rchbChart;
            this.colChart.FieldName = "ShowOnChart";
            this.colChart.MinWidth = 80;
            this.colChart.Name = "colChart";
            this.colChart.OptionsColumn.AllowMove = false;
            this.colChart.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colChart.OptionsColumn.ShowInCustomizationForm = false;
            this.colChart.OptionsFilter.AllowFilter = false;
            // 
            // colPlaceholder
            // 
            this.colPlaceholder.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colPlaceholder.AppearanceHeader.FontSizeDelta")));
            this.colPlaceholder.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colPlaceholder.AppearanceHeader.FontStyleDelta")));
            this.colPlaceholder.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colPlaceholder.AppearanceHeader.GradientMode")));
            this.colPlaceholder.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colPlaceholder.AppearanceHeader.Image")));
            this.colPlaceholder.AppearanceHeader.Options.UseTextOptions = true;
            this.colPlaceholder.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPlaceholder, "colPlaceholder");
            this.colPlaceholder.ColumnEdit = this.rchbPlaceholder;
            this.colPlaceholder.FieldName = "BarAsPlaceholder";
            this.colPlaceholder.MinWidth = 65;
            this.colPlaceholder.Name = "colPlaceholder";
            this.colPlaceholder.OptionsColumn.AllowMove = false;
            this.colPlaceholder.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPlaceholder.OptionsColumn.ShowInCustomizationForm = false;
            this.colPlaceholder.OptionsFilter.AllowFilter = false;
            // 
            // colSetAsTotalBar
            // 
            this.colSetAsTotalBar.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colSetAsTotalBar.AppearanceHeader.FontSizeDelta")));
            this.colSetAsTotalBar.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colSetAsTotalBar.AppearanceHeader.FontStyleDelta")));
            this.colSetAsTotalBar.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colSetAsTotalBar.AppearanceHeader.GradientMode")));
            this.colSetAsTotalBar.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colSetAsTotalBar.AppearanceHeader.Image")));
            this.colSetAsTotalBar.AppearanceHeader.Options.UseTextOptions = true;
            this.colSetAsTotalBar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colSetAsTotalBar, "colSetAsTotalBar");
            this.colSetAsTotalBar.ColumnEdit = this.rchbTotalBar;
            this.colSetAsTotalBar.FieldName = "SetAsTotalBar";
            this.colSetAsTotalBar.MinWidth = 70;
            this.colSetAsTotalBar.Name = "colSetAsTotalBar";
            this.colSetAsTotalBar.OptionsColumn.AllowMove = false;
            this.colSetAsTotalBar.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSetAsTotalBar.OptionsColumn.ShowInCustomizationForm = false;
            this.colSetAsTotalBar.OptionsFilter.AllowFilter = false;
            // 
            // colPreviousBar
            // 
            this.colPreviousBar.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colPreviousBar.AppearanceHeader.FontSizeDelta")));
            this.colPreviousBar.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colPreviousBar.AppearanceHeader.FontStyleDelta")));
            this.colPreviousBar.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colPreviousBar.AppearanceHeader.GradientMode")));
            this.colPreviousBar.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colPreviousBar.AppearanceHeader.Image")));
            this.colPreviousBar.AppearanceHeader.Options.UseTextOptions = true;
            this.colPreviousBar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPreviousBar, "colPreviousBar");
            this.colPreviousBar.ColumnEdit = this.ricbPreviousBar;
            this.colPreviousBar.FieldName = "SetPreviousBar";
            this.colPreviousBar.MinWidth = 80;
            this.colPreviousBar.Name = "colPreviousBar";
            this.colPreviousBar.OptionsColumn.AllowMove = false;
            this.colPreviousBar.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPreviousBar.OptionsColumn.ShowInCustomizationForm = false;
            this.colPreviousBar.OptionsFilter.AllowFilter = false;
            this.colPreviousBar.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // ricbPreviousBar
            // 
            resources.ApplyResources(this.ricbPreviousBar, "ricbPreviousBar");
            this.ricbPreviousBar.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricbPreviousBar.Buttons"))))});
            this.ricbPreviousBar.DropDownRows = 10;
            this.ricbPreviousBar.Name = "ricbPreviousBar";
            this.ricbPreviousBar.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // colExclFromSortPos
            // 
            this.colExclFromSortPos.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colExclFromSortPos.AppearanceHeader.FontSizeDelta")));
            this.colExclFromSortPos.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colExclFromSortPos.AppearanceHeader.FontStyleDelta")));
            this.colExclFromSortPos.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colExclFromSortPos.AppearanceHeader.GradientMode")));
            this.colExclFromSortPos.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colExclFromSortPos.AppearanceHeader.Image")));
            this.colExclFromSortPos.AppearanceHeader.Options.UseTextOptions = true;
            this.colExclFromSortPos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colExclFromSortPos, "colExclFromSortPos");
            this.colExclFromSortPos.ColumnEdit = this.riicbExcludedFromSort;
            this.colExclFromSortPos.FieldName = "IncludeInSort";
            this.colExclFromSortPos.MinWidth = 78;
            this.colExclFromSortPos.Name = "colExclFromSortPos";
            this.colExclFromSortPos.OptionsColumn.AllowMove = false;
            this.colExclFromSortPos.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colExclFromSortPos.OptionsColumn.ShowInCustomizationForm = false;
            this.colExclFromSortPos.OptionsFilter.AllowFilter = false;
            this.colExclFromSortPos.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // riicbExcludedFromSort
            // 
            resources.ApplyResources(this.riicbExcludedFromSort, "riicbExcludedFromSort");
            this.riicbExcludedFromSort.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicbExcludedFromSort.Buttons"))))});
            this.riicbExcludedFromSort.Name = "riicbExcludedFromSort";
            this.riicbExcludedFromSort.EditValueChanged += new System.EventHandler(this.riicbExcludedFromSort_EditValueChanged);
            // 
            // colBarLabels
            // 
            this.colBarLabels.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colBarLabels.AppearanceHeader.FontSizeDelta")));
            this.colBarLabels.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colBarLabels.AppearanceHeader.FontStyleDelta")));
            this.colBarLabels.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colBarLabels.AppearanceHeader.GradientMode")));
            this.colBarLabels.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colBarLabels.AppearanceHeader.Image")));
            this.colBarLabels.AppearanceHeader.Options.UseTextOptions = true;
            this.colBarLabels.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colBarLabels, "colBarLabels");
            this.colBarLabels.ColumnEdit = this.rchbBarLabels;
            this.colBarLabels.FieldName = "ShowBarLabels";
            this.colBarLabels.MinWidth = 60;
            this.colBarLabels.Name = "colBarLabels";
            this.colBarLabels.OptionsColumn.AllowMove = false;
            this.colBarLabels.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colBarLabels.OptionsColumn.ShowInCustomizationForm = false;
            this.colBarLabels.OptionsFilter.AllowFilter = false;
            // 
            // colData
            // 
            this.colData.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colData.AppearanceHeader.FontSizeDelta")));
            this.colData.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colData.AppearanceHeader.FontStyleDelta")));
            this.colData.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colData.AppearanceHeader.GradientMode")));
            this.colData.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colData.AppearanceHeader.Image")));
            this.colData.AppearanceHeader.Options.UseTextOptions = true;
            this.colData.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colData, "colData");
            this.colData.ColumnEdit = this.rchbData;
            this.colData.FieldName = "ShowInData";
            this.colData.MaxWidth = 40;
            this.colData.Name = "colData";
            this.colData.OptionsColumn.AllowMove = false;
            this.colData.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colData.OptionsColumn.ShowInCustomizationForm = false;
            this.colData.OptionsFilter.AllowFilter = false;
            // 
            // colCAGR
            // 
            this.colCAGR.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colCAGR.AppearanceHeader.FontSizeDelta")));
            this.colCAGR.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colCAGR.AppearanceHeader.FontStyleDelta")));
            this.colCAGR.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colCAGR.AppearanceHeader.GradientMode")));
            this.colCAGR.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colCAGR.AppearanceHeader.Image")));
            this.colCAGR.AppearanceHeader.Options.UseTextOptions = true;
            this.colCAGR.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCAGR, "colCAGR");
            this.colCAGR.ColumnEdit = this.rchbCAGR;
            this.colCAGR.FieldName = "ShowInCAGR";
            this.colCAGR.MinWidth = 40;
            this.colCAGR.Name = "colCAGR";
            this.colCAGR.OptionsColumn.AllowMove = false;
            this.colCAGR.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCAGR.OptionsColumn.ShowInCustomizationForm = false;
            this.colCAGR.OptionsFilter.AllowFilter = false;
            // 
            // colFormat
            // 
            this.colFormat.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("colFormat.AppearanceCell.FontSizeDelta")));
            this.colFormat.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colFormat.AppearanceCell.FontStyleDelta")));
            this.colFormat.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFormat.AppearanceCell.GradientMode")));
            this.colFormat.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("colFormat.AppearanceCell.Image")));
            this.colFormat.AppearanceCell.Options.UseTextOptions = true;
            this.colFormat.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colFormat.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colFormat.AppearanceHeader.FontSizeDelta")));
            this.colFormat.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colFormat.AppearanceHeader.FontStyleDelta")));
            this.colFormat.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colFormat.AppearanceHeader.GradientMode")));
            this.colFormat.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colFormat.AppearanceHeader.Image")));
            this.colFormat.AppearanceHeader.Options.UseTextOptions = true;
            this.colFormat.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFormat, "colFormat");
            this.colFormat.ColumnEdit = this.rpceNFormat;
            this.colFormat.FieldName = "NumberFormatSample";
            this.colFormat.MinWidth = 82;
            this.colFormat.Name = "colFormat";
            this.colFormat.OptionsColumn.AllowMove = false;
            this.colFormat.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colFormat.OptionsColumn.ShowInCustomizationForm = false;
            this.colFormat.OptionsFilter.AllowFilter = false;
            this.colFormat.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colFormat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // rpceNFormat
            // 
            resources.ApplyResources(this.rpceNFormat, "rpceNFormat");
            this.rpceNFormat.Appearance.FontSizeDelta = ((int)(resources.GetObject("rpceNFormat.Appearance.FontSizeDelta")));
            this.rpceNFormat.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("rpceNFormat.Appearance.FontStyleDelta")));
            this.rpceNFormat.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("rpceNFormat.Appearance.GradientMode")));
            this.rpceNFormat.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("rpceNFormat.Appearance.Image")));
            this.rpceNFormat.Appearance.Options.UseTextOptions = true;
            this.rpceNFormat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rpceNFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpceNFormat.Buttons"))))});
            this.rpceNFormat.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("rpceNFormat.Mask.AutoComplete")));
            this.rpceNFormat.Mask.BeepOnError = ((bool)(resources.GetObject("rpceNFormat.Mask.BeepOnError")));
            this.rpceNFormat.Mask.EditMask = resources.GetString("rpceNFormat.Mask.EditMask");
            this.rpceNFormat.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("rpceNFormat.Mask.IgnoreMaskBlank")));
            this.rpceNFormat.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("rpceNFormat.Mask.MaskType")));
            this.rpceNFormat.Mask.PlaceHolder = ((char)(resources.GetObject("rpceNFormat.Mask.PlaceHolder")));
            this.rpceNFormat.Mask.SaveLiteral = ((bool)(resources.GetObject("rpceNFormat.Mask.SaveLiteral")));
            this.rpceNFormat.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("rpceNFormat.Mask.ShowPlaceHolders")));
            this.rpceNFormat.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("rpceNFormat.Mask.UseMaskAsDisplayFormat")));
            this.rpceNFormat.Name = "rpceNFormat";
            this.rpceNFormat.PopupControl = this.popupNFormat;
            this.rpceNFormat.PopupSizeable = false;
            this.rpceNFormat.ShowPopupCloseButton = false;
            // 
            // popupNFormat
            // 
            resources.ApplyResources(this.popupNFormat, "popupNFormat");
            this.popupNFormat.Controls.Add(this.ucDataNFormat);
            this.popupNFormat.Name = "popupNFormat";
            // 
            // ucDataNFormat
            // 
            resources.ApplyResources(this.ucDataNFormat, "ucDataNFormat");
            this.ucDataNFormat.DefaultFormat = null;
            this.ucDataNFormat.IsCustomFormat = true;
            this.ucDataNFormat.Name = "ucDataNFormat";
            this.ucDataNFormat.NumberFormat = null;
            this.ucDataNFormat.ValueChanged += new System.EventHandler<System.EventArgs>(this.ucDataNFormat_ValueChanged);
            // 
            // colTotalAuto
            // 
            this.colTotalAuto.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colTotalAuto.AppearanceHeader.FontSizeDelta")));
            this.colTotalAuto.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colTotalAuto.AppearanceHeader.FontStyleDelta")));
            this.colTotalAuto.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colTotalAuto.AppearanceHeader.GradientMode")));
            this.colTotalAuto.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colTotalAuto.AppearanceHeader.Image")));
            this.colTotalAuto.AppearanceHeader.Options.UseTextOptions = true;
            this.colTotalAuto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTotalAuto, "colTotalAuto");
            this.colTotalAuto.ColumnEdit = this.rchbAutoTotal;
            this.colTotalAuto.FieldName = "AutoTotal";
            this.colTotalAuto.MinWidth = 40;
            this.colTotalAuto.Name = "colTotalAuto";
            this.colTotalAuto.OptionsColumn.AllowMove = false;
            this.colTotalAuto.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTotalAuto.OptionsColumn.ShowInCustomizationForm = false;
            this.colTotalAuto.OptionsFilter.AllowFilter = false;
            this.colTotalAuto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colLabel
            // 
            this.colLabel.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("colLabel.AppearanceCell.FontSizeDelta")));
            this.colLabel.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colLabel.AppearanceCell.FontStyleDelta")));
            this.colLabel.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colLabel.AppearanceCell.GradientMode")));
            this.colLabel.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("colLabel.AppearanceCell.Image")));
            this.colLabel.AppearanceCell.Options.UseTextOptions = true;
            this.colLabel.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colLabel.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colLabel.AppearanceHeader.FontSizeDelta")));
            this.colLabel.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colLabel.AppearanceHeader.FontStyleDelta")));
            this.colLabel.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colLabel.AppearanceHeader.GradientMode")));
            this.colLabel.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colLabel.AppearanceHeader.Image")));
            this.colLabel.AppearanceHeader.Options.UseTextOptions = true;
            this.colLabel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colLabel, "colLabel");
            this.colLabel.ColumnEdit = this.rteTotalLabel;
            this.colLabel.FieldName = "TotalLabel";
            this.colLabel.MinWidth = 40;
            this.colLabel.Name = "colLabel";
            this.colLabel.OptionsColumn.AllowMove = false;
            this.colLabel.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLabel.OptionsColumn.ShowInCustomizationForm = false;
            this.colLabel.OptionsFilter.AllowFilter = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // numericUpDownShowEvery
            // 
            resources.ApplyResources(this.numericUpDownShowEvery, "numericUpDownShowEvery");
            this.numericUpDownShowEvery.Name = "numericUpDownShowEvery";
            this.numericUpDownShowEvery.Properties.AccessibleDescription = resources.GetString("numericUpDownShowEvery.Properties.AccessibleDescription");
            this.numericUpDownShowEvery.Properties.AccessibleName = resources.GetString("numericUpDownShowEvery.Properties.AccessibleName");
            this.numericUpDownShowEvery.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("numericUpDownShowEvery.Properties.AppearanceDisabled.BackColor")));
            this.numericUpDownShowEvery.Properties.AppearanceDisabled.FontSizeDelta = ((int)(resources.GetObject("numericUpDownShowEvery.Properties.AppearanceDisabled.FontSizeDelta")));
            this.numericUpDownShowEvery.Properties.AppearanceDisabled.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("numericUpDownShowEvery.Properties.AppearanceDisabled.FontStyleDelta")));
            this.numericUpDownShowEvery.Properties.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("numericUpDownShowEvery.Properties.AppearanceDisabled.ForeColor")));
            this.numericUpDownShowEvery.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("numericUpDownShowEvery.Properties.AppearanceDisabled.GradientMode")));
            this.numericUpDownShowEvery.Properties.AppearanceDisabled.Image = ((System.Drawing.Image)(resources.GetObject("numericUpDownShowEvery.Properties.AppearanceDisabled.Image")));
            this.numericUpDownShowEvery.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numericUpDownShowEvery.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numericUpDownShowEvery.Properties.AutoHeight = ((bool)(resources.GetObject("numericUpDownShowEvery.Properties.AutoHeight")));
            this.numericUpDownShowEvery.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.numericUpDownShowEvery.Properties.IsFloatValue = false;
            this.numericUpDownShowEvery.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("numericUpDownShowEvery.Properties.Mask.AutoComplete")));
            this.numericUpDownShowEvery.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("numericUpDownShowEvery.Properties.Mask.BeepOnError")));
            this.numericUpDownShowEvery.Properties.Mask.EditMask = resources.GetString("numericUpDownShowEvery.Properties.Mask.EditMask");
            this.numericUpDownShowEvery.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("numericUpDownShowEvery.Properties.Mask.IgnoreMaskBlank")));
            this.numericUpDownShowEvery.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("numericUpDownShowEvery.Properties.Mask.MaskType")));
            this.numericUpDownShowEvery.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("numericUpDownShowEvery.Properties.Mask.PlaceHolder")));
            this.numericUpDownShowEvery.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("numericUpDownShowEvery.Properties.Mask.SaveLiteral")));
            this.numericUpDownShowEvery.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("numericUpDownShowEvery.Properties.Mask.ShowPlaceHolders")));
            this.numericUpDownShowEvery.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("numericUpDownShowEvery.Properties.Mask.UseMaskAsDisplayFormat")));
            this.numericUpDownShowEvery.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownShowEvery.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownShowEvery.Properties.NullValuePrompt = resources.GetString("numericUpDownShowEvery.Properties.NullValuePrompt");
            this.numericUpDownShowEvery.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("numericUpDownShowEvery.Properties.NullValuePromptShowForEmptyValue")));
            this.numericUpDownShowEvery.ValueChanged += new System.EventHandler(this.numericUpDownShowEvery_ValueChanged);
            this.numericUpDownShowEvery.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.numericUpDownShowEvery_EditValueChanging);
            // 
            // checkBoxDataTableEvenlySpaced
            // 
            resources.ApplyResources(this.checkBoxDataTableEvenlySpaced, "checkBoxDataTableEvenlySpaced");
            this.checkBoxDataTableEvenlySpaced.Name = "checkBoxDataTableEvenlySpaced";
            this.checkBoxDataTableEvenlySpaced.Properties.AccessibleDescription = resources.GetString("checkBoxDataTableEvenlySpaced.Properties.AccessibleDescription");
            this.checkBoxDataTableEvenlySpaced.Properties.AccessibleName = resources.GetString("checkBoxDataTableEvenlySpaced.Properties.AccessibleName");
            this.checkBoxDataTableEvenlySpaced.Properties.AutoHeight = ((bool)(resources.GetObject("checkBoxDataTableEvenlySpaced.Properties.AutoHeight")));
            this.checkBoxDataTableEvenlySpaced.Properties.Caption = resources.GetString("checkBoxDataTableEvenlySpaced.Properties.Caption");
            this.checkBoxDataTableEvenlySpaced.Properties.DisplayValueChecked = resources.GetString("checkBoxDataTableEvenlySpaced.Properties.DisplayValueChecked");
            this.checkBoxDataTableEvenlySpaced.Properties.DisplayValueGrayed = resources.GetString("checkBoxDataTableEvenlySpaced.Properties.DisplayValueGrayed");
            this.checkBoxDataTableEvenlySpaced.Properties.DisplayValueUnchecked = resources.GetString("checkBoxDataTableEvenlySpaced.Properties.DisplayValueUnchecked");
            this.checkBoxDataTableEvenlySpaced.CheckedChanged += new System.EventHandler(this.checkBoxDataTableEvenlySpaced_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
            this.panel1.Appearance.FontSizeDelta = ((int)(resources.GetObject("panel1.Appearance.FontSizeDelta")));
            this.panel1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panel1.Appearance.FontStyleDelta")));
            this.panel1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panel1.Appearance.GradientMode")));
            this.panel1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panel1.Appearance.Image")));
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.checkBoxDataTableEvenlySpaced);
            this.panel1.Controls.Add(this.numericUpDownShowEvery);
            this.panel1.Name = "panel1";
            // 
            // BarsVisibilityControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupNFormat);
            this.Controls.Add(this.grShowMode);
            this.Controls.Add(this.panel1);
            this.Name = "BarsVisibilityControl";
            ((System.ComponentModel.ISupportInitialize)(this.rchbChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbPlaceholder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbTotalBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbIncludeInSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbBarLabels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbCAGR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rPopupFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rteTotalLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbAutoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grShowMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvShowMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbPreviousBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbExcludedFromSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpceNFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupNFormat)).EndInit();
            this.popupNFormat.ResumeLayout(false);
            this.popupNFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownShowEvery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDataTableEvenlySpaced.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private global::DevExpress.XtraEditors.Repository.RepositoryItemComboBoxEx ricbPreviousBar;

        #endregion

        #region Designer variables

        private IContainer components;
        private GridControl grShowMode;
        private GridView gvShowMode;
        private GridColumn colName;
        private GridColumn colChart;
        private GridColumn colData;
        private GridColumn colCAGR;
        private GridColumn colFormat;
        private GridColumn colLabel;
        private GridColumn colPlaceholder;
        private GridColumn colBarLabels;
        private GridColumn colSetAsTotalBar;
        private GridColumn colTotalAuto;
        private RepositoryItemCheckEdit rchbChart;
        private RepositoryItemCheckEdit rchbData;
        private RepositoryItemCheckEdit rchbPlaceholder;
        private RepositoryItemCheckEdit rchbTotalBar;
        private RepositoryItemCheckEdit rchbIncludeInSort;
        private RepositoryItemCheckEdit rchbBarLabels;
        private RepositoryItemCheckEdit rchbCAGR;
        private RepositoryItemPopupContainerEdit rPopupFormat;
        private RepositoryItemTextEdit rteTotalLabel;
        private RepositoryItemCheckEdit rchbAutoTotal;
        private DevExpress.XtraEditors.PopupContainerControl popupNFormat;
        private RepositoryItemPopupContainerEdit rpceNFormat;
        private ucDataFormat ucDataNFormat;
        private LabelControl labelControl1;
        private SpinEditEx numericUpDownShowEvery;
        private CheckEdit checkBoxDataTableEvenlySpaced;
        private PanelControlEx panel1;
        private GridColumn colExclFromSortPos;
        private RepositoryItemImageComboBox riicbExcludedFromSort;
        private GridColumn colPreviousBar;
        #endregion

        #region Local properties

        #endregion

    }
}
