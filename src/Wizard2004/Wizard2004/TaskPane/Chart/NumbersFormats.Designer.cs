using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wizard2004.Properties;

namespace Wizard2004.TaskPane.Chart
{
	public partial class NumbersFormats
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			// Clean up any resources being used.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard2004.TaskPane.Chart.NumbersFormats));
			this.uxNumberFormat = new Wizard2004.TaskPane.ucNumberFormat();
			this.uxAvailableFormats = new DevExpress.XtraGrid.GridControl();
			this.viewAvailableFormats = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFormat = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.uxBoxNumberFormat = new DevExpress.XtraEditors.GroupControl();
			this.uxNumberFormatSettings = new ucNumberFormatSettings();
			this.uxScaleBox = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.uxGlobalDataScaleLabel = new DevExpress.XtraEditors.LabelControl();
			this.uxGlobalDataScaleValueLabel = new DevExpress.XtraEditors.LabelControl();
			this.uxGlobalDataScale = new DevExpress.XtraEditors.SpinEditEx();
			this.uxGlobalDataScale2 = new DevExpress.XtraEditors.SpinEditEx();
			this.uxGlobalDataScale2Label = new DevExpress.XtraEditors.LabelControl();
			this.uxGlobalDataScaleValue = new DevExpress.XtraEditors.SpinEditEx();
			this.ucSerie100Percent = new Wizard2004.TaskPane.Series.ucPercentageCalculationOptions();
			this.ucBarWidth = new Wizard2004.TaskPane.Bars.BarWidth2();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.uxAvailableFormats)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewAvailableFormats)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxBoxNumberFormat)).BeginInit();
			this.uxBoxNumberFormat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxScaleBox)).BeginInit();
			this.uxScaleBox.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxGlobalDataScale.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxGlobalDataScale2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxGlobalDataScaleValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// uxNumberFormat
			// 
			resources.ApplyResources(this.uxNumberFormat, "uxNumberFormat");
			this.uxNumberFormat.Name = "uxNumberFormat";
			// 
			// uxAvailableFormats
			// 
			resources.ApplyResources(this.uxAvailableFormats, "uxAvailableFormats");
			// 
			// uxAvailableFormats.EmbeddedNavigator
			// 
			this.uxAvailableFormats.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("uxAvailableFormats.EmbeddedNavigator.AllowHtmlTextInToolTip")));
			this.uxAvailableFormats.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uxAvailableFormats.EmbeddedNavigator.Anchor")));
			this.uxAvailableFormats.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("uxAvailableFormats.EmbeddedNavigator.BackgroundImageLayout")));
			this.uxAvailableFormats.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uxAvailableFormats.EmbeddedNavigator.ImeMode")));
			this.uxAvailableFormats.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("uxAvailableFormats.EmbeddedNavigator.TextLocation")));
			this.uxAvailableFormats.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("uxAvailableFormats.EmbeddedNavigator.ToolTipIconType")));
			this.uxAvailableFormats.MainView = this.viewAvailableFormats;
			this.uxAvailableFormats.Name = "uxAvailableFormats";
			this.uxAvailableFormats.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewAvailableFormats});
			// 
			// viewAvailableFormats
			// 
			this.viewAvailableFormats.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.viewAvailableFormats.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colFormat,
            this.gridColumn1});
			this.viewAvailableFormats.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.viewAvailableFormats.GridControl = this.uxAvailableFormats;
			this.viewAvailableFormats.Name = "viewAvailableFormats";
			this.viewAvailableFormats.OptionsBehavior.Editable = false;
			this.viewAvailableFormats.OptionsBehavior.ReadOnly = true;
			this.viewAvailableFormats.OptionsCustomization.AllowColumnMoving = false;
			this.viewAvailableFormats.OptionsCustomization.AllowFilter = false;
			this.viewAvailableFormats.OptionsCustomization.AllowGroup = false;
			this.viewAvailableFormats.OptionsMenu.EnableColumnMenu = false;
			this.viewAvailableFormats.OptionsMenu.EnableFooterMenu = false;
			this.viewAvailableFormats.OptionsMenu.EnableGroupPanelMenu = false;
			this.viewAvailableFormats.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.viewAvailableFormats.OptionsSelection.MultiSelect = true;
			this.viewAvailableFormats.OptionsSelection.UseIndicatorForSelection = false;
			this.viewAvailableFormats.OptionsView.ShowGroupPanel = false;
			this.viewAvailableFormats.OptionsView.ShowIndicator = false;
			this.viewAvailableFormats.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.viewAvailableFormats.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvShowMode_SelectionChanged);
			// 
			// colName
			// 
			resources.ApplyResources(this.colName, "colName");
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.OptionsColumn.AllowMove = false;
			this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colName.OptionsColumn.ReadOnly = true;
			this.colName.OptionsColumn.ShowInCustomizationForm = false;
			this.colName.OptionsFilter.AllowFilter = false;
			// 
			// colFormat
			// 
			this.colFormat.AppearanceCell.Options.UseTextOptions = true;
			this.colFormat.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colFormat.AppearanceHeader.Options.UseTextOptions = true;
			this.colFormat.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colFormat, "colFormat");
			this.colFormat.FieldName = "Sample";
			this.colFormat.Name = "colFormat";
			this.colFormat.OptionsColumn.AllowMove = false;
			this.colFormat.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colFormat.OptionsColumn.ReadOnly = true;
			this.colFormat.OptionsColumn.ShowInCustomizationForm = false;
			this.colFormat.OptionsFilter.AllowFilter = false;
			this.colFormat.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
			// 
			// gridColumn1
			// 
			resources.ApplyResources(this.gridColumn1, "gridColumn1");
			this.gridColumn1.FieldName = "SortOrder";
			this.gridColumn1.Name = "gridColumn1";
			// 
			// uxBoxNumberFormat
			// 
			resources.ApplyResources(this.uxBoxNumberFormat, "uxBoxNumberFormat");
			this.uxBoxNumberFormat.Controls.Add(this.uxNumberFormatSettings);
			this.uxBoxNumberFormat.Name = "uxBoxNumberFormat";
			this.uxBoxNumberFormat.TabStop = true;
			this.uxBoxNumberFormat.Tag = "";
			// 
			// uxNumberFormatSettings
			// 
			resources.ApplyResources(this.uxNumberFormatSettings, "uxNumberFormatSettings");
			this.uxNumberFormatSettings.DecimalSeparator = "";
			this.uxNumberFormatSettings.IsCustom = true;
			this.uxNumberFormatSettings.Name = "uxNumberFormatSettings";
			this.uxNumberFormatSettings.NegativeNumberFormat = NegativeNumberFormatStyleEnum.NegativeSign;
			this.uxNumberFormatSettings.ShowAuto = true;
			this.uxNumberFormatSettings.ShowUseSystemSettings = false;
			this.uxNumberFormatSettings.ThousandsSeparator = "";
			this.uxNumberFormatSettings.UseSystemSettings = false;
			this.uxNumberFormatSettings.ValueChanged += new System.EventHandler<System.EventArgs>(this.uxNumberFormatSettings_ValueChanged);
			// 
			// uxScaleBox
			// 
			resources.ApplyResources(this.uxScaleBox, "uxScaleBox");
			this.uxScaleBox.Controls.Add(this.tableLayoutPanel2);
			this.uxScaleBox.Name = "uxScaleBox";
			this.uxScaleBox.TabStop = true;
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.uxGlobalDataScaleLabel, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.uxGlobalDataScaleValueLabel, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.uxGlobalDataScale, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.uxGlobalDataScale2, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.uxGlobalDataScale2Label, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.uxGlobalDataScaleValue, 1, 2);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// uxGlobalDataScaleLabel
			// 
			resources.ApplyResources(this.uxGlobalDataScaleLabel, "uxGlobalDataScaleLabel");
			this.uxGlobalDataScaleLabel.Name = "uxGlobalDataScaleLabel";
			// 
			// uxGlobalDataScaleValueLabel
			// 
			resources.ApplyResources(this.uxGlobalDataScaleValueLabel, "uxGlobalDataScaleValueLabel");
			this.uxGlobalDataScaleValueLabel.Name = "uxGlobalDataScaleValueLabel";
			// 
			// uxGlobalDataScale
			// 
			resources.ApplyResources(this.uxGlobalDataScale, "uxGlobalDataScale");
			this.uxGlobalDataScale.Name = "uxGlobalDataScale";
			this.uxGlobalDataScale.Properties.AutoHeight = ((bool)(resources.GetObject("uxGlobalDataScale.Properties.AutoHeight")));
			this.uxGlobalDataScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.uxGlobalDataScale.Properties.IsFloatValue = false;
			this.uxGlobalDataScale.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.uxGlobalDataScale.Properties.Mask.EditMask = resources.GetString("uxGlobalDataScale.Properties.Mask.EditMask");
			this.uxGlobalDataScale.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("uxGlobalDataScale.Properties.Mask.IgnoreMaskBlank")));
			this.uxGlobalDataScale.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("uxGlobalDataScale.Properties.Mask.MaskType")));
			this.uxGlobalDataScale.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("uxGlobalDataScale.Properties.Mask.SaveLiteral")));
			this.uxGlobalDataScale.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("uxGlobalDataScale.Properties.Mask.ShowPlaceHolders")));
			this.uxGlobalDataScale.Properties.MaxLength = 3;
			this.uxGlobalDataScale.Properties.MaxValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.uxGlobalDataScale.Properties.MinValue = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
			this.uxGlobalDataScale.Properties.NullValuePrompt = resources.GetString("uxGlobalDataScale.Properties.NullValuePrompt");
			this.uxGlobalDataScale.EditValueChanged += new System.EventHandler(this.uxGlobalDataScale_EditValueChanged);
			// 
			// uxGlobalDataScale2
			// 
			resources.ApplyResources(this.uxGlobalDataScale2, "uxGlobalDataScale2");
			this.uxGlobalDataScale2.Name = "uxGlobalDataScale2";
			this.uxGlobalDataScale2.Properties.AutoHeight = ((bool)(resources.GetObject("uxGlobalDataScale2.Properties.AutoHeight")));
			this.uxGlobalDataScale2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.uxGlobalDataScale2.Properties.IsFloatValue = false;
			this.uxGlobalDataScale2.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.uxGlobalDataScale2.Properties.Mask.EditMask = resources.GetString("uxGlobalDataScale2.Properties.Mask.EditMask");
			this.uxGlobalDataScale2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("uxGlobalDataScale2.Properties.Mask.IgnoreMaskBlank")));
			this.uxGlobalDataScale2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("uxGlobalDataScale2.Properties.Mask.MaskType")));
			this.uxGlobalDataScale2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("uxGlobalDataScale2.Properties.Mask.SaveLiteral")));
			this.uxGlobalDataScale2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("uxGlobalDataScale2.Properties.Mask.ShowPlaceHolders")));
			this.uxGlobalDataScale2.Properties.MaxLength = 3;
			this.uxGlobalDataScale2.Properties.MaxValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.uxGlobalDataScale2.Properties.MinValue = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
			this.uxGlobalDataScale2.Properties.NullValuePrompt = resources.GetString("uxGlobalDataScale2.Properties.NullValuePrompt");
			this.uxGlobalDataScale2.EditValueChanged += new System.EventHandler(this.uxGlobalDataScale2_EditValueChanged);
			// 
			// uxGlobalDataScale2Label
			// 
			resources.ApplyResources(this.uxGlobalDataScale2Label, "uxGlobalDataScale2Label");
			this.uxGlobalDataScale2Label.Name = "uxGlobalDataScale2Label";
			// 
			// uxGlobalDataScaleValue
			// 
			resources.ApplyResources(this.uxGlobalDataScaleValue, "uxGlobalDataScaleValue");
			this.uxGlobalDataScaleValue.Name = "uxGlobalDataScaleValue";
			this.uxGlobalDataScaleValue.Properties.AutoHeight = ((bool)(resources.GetObject("uxGlobalDataScaleValue.Properties.AutoHeight")));
			this.uxGlobalDataScaleValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.uxGlobalDataScaleValue.Properties.IsFloatValue = false;
			this.uxGlobalDataScaleValue.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.uxGlobalDataScaleValue.Properties.Mask.EditMask = resources.GetString("uxGlobalDataScaleValue.Properties.Mask.EditMask");
			this.uxGlobalDataScaleValue.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("uxGlobalDataScaleValue.Properties.Mask.IgnoreMaskBlank")));
			this.uxGlobalDataScaleValue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("uxGlobalDataScaleValue.Properties.Mask.MaskType")));
			this.uxGlobalDataScaleValue.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("uxGlobalDataScaleValue.Properties.Mask.SaveLiteral")));
			this.uxGlobalDataScaleValue.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("uxGlobalDataScaleValue.Properties.Mask.ShowPlaceHolders")));
			this.uxGlobalDataScaleValue.Properties.MaxLength = 3;
			this.uxGlobalDataScaleValue.Properties.MaxValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.uxGlobalDataScaleValue.Properties.MinValue = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
			this.uxGlobalDataScaleValue.Properties.NullValuePrompt = resources.GetString("uxGlobalDataScaleValue.Properties.NullValuePrompt");
			this.uxGlobalDataScaleValue.EditValueChanged += new System.EventHandler(this.uxGlobalDataScaleValue_EditValueChanged);
			// 
			// ucSerie100Percent
			// 
			resources.ApplyResources(this.ucSerie100Percent, "ucSerie100Percent");
			this.ucSerie100Percent.Name = "ucSerie100Percent";
			// 
			// ucBarWidth
			// 
			resources.ApplyResources(this.ucBarWidth, "ucBarWidth");
			this.ucBarWidth.Name = "ucBarWidth";
			// 
			// groupControl1
			// 
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Controls.Add(this.groupBox1);
			this.groupControl1.Controls.Add(this.uxAvailableFormats);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.TabStop = true;
			this.groupControl1.Tag = "";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.uxNumberFormat);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.groupBox1.Tag = "NoSkin";
			// 
			// NumbersFormats
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ucBarWidth);
			this.Controls.Add(this.ucSerie100Percent);
			this.Controls.Add(this.uxScaleBox);
			this.Controls.Add(this.uxBoxNumberFormat);
			this.Controls.Add(this.groupControl1);
			this.Name = "NumbersFormats";
			((System.ComponentModel.ISupportInitialize)(this.uxAvailableFormats)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.viewAvailableFormats)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxBoxNumberFormat)).EndInit();
			this.uxBoxNumberFormat.ResumeLayout(false);
			this.uxBoxNumberFormat.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxScaleBox)).EndInit();
			this.uxScaleBox.ResumeLayout(false);
			this.uxScaleBox.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxGlobalDataScale.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxGlobalDataScale2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxGlobalDataScaleValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #region "Controls"
        private ucNumberFormat uxNumberFormat;
		private DevExpress.XtraGrid.GridControl uxAvailableFormats;
		private DevExpress.XtraGrid.Views.Grid.GridView viewAvailableFormats;
		private DevExpress.XtraEditors.GroupControl uxBoxNumberFormat;
		private DevExpress.XtraEditors.GroupControl uxScaleBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private DevExpress.XtraEditors.SpinEditEx uxGlobalDataScale;
		private DevExpress.XtraEditors.SpinEditEx uxGlobalDataScale2;
		private DevExpress.XtraEditors.SpinEditEx uxGlobalDataScaleValue;
		private DevExpress.XtraEditors.LabelControl uxGlobalDataScaleLabel;
		private DevExpress.XtraEditors.LabelControl uxGlobalDataScale2Label;
		private DevExpress.XtraEditors.LabelControl uxGlobalDataScaleValueLabel;

        private Series.ucPercentageCalculationOptions ucSerie100Percent;
        private ucNumberFormatSettings uxNumberFormatSettings;
        private Bars.BarWidth2 ucBarWidth;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.GroupBox groupBox1;
        #endregion
    }
}
