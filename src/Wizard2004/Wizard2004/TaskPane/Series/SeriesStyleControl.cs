/*
 * Lists a chart's series or data sets in a grid and lets the user edit colour, pattern, line,
 * marker and font settings for the selected rows. SetControls tests the inherited fb against chart
 * interfaces, fills the DataTable dt with one row per style object and chooses which option groups
 * show. Each selection change runs SetSelectedRows to rebuild the parallel
 * selectedRows/selectedSeries lists, then an UpdateSelection overload loads the combined style
 * into the option controls. Edit handlers loop over selectedRows, write to the style objects or to
 * fb, recompute each row's Automatic flag through UpdateAutoCheck and finish with OnValueChanged,
 * using the inherited initializing flag to block re-entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;


using Wizard2004;

namespace Wizard2004.TaskPane.Series
{ 
	public class SeriesStyleControl : StyleColorControl
	{
		/// <summary>
		/// Collection whose items become grid rows; SetControls replaces it on each call.
		/// </summary>
		private ICollection series;
		/// <summary>
		/// Grid row handle that SelectRowFromPreviousTab selects again; set only through
		/// FocusedDataRow.
		/// </summary>
		private int selectedRowIdx;
		/// <summary>
		/// Backing table of the grid; Add writes its columns by position, so column order here and
		/// in the constructor must stay matched.
		/// </summary>
		private DataTable dt;
		/// <summary>
		/// Scratch row shared by the getters and the selection handler; its value is overwritten on
		/// each use.
		/// </summary>
		private DataRow row;
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraGrid.GridControl grShowMode;
		private DevExpress.XtraGrid.Views.Grid.GridView gvShowMode;
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colAuto;
		private DevExpress.XtraGrid.Columns.GridColumn colPreview;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchbAuto;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rPopupFormat;
		private DevExpress.XtraEditors.GroupControl groupC;
		private ColorOptions colorOptions;
        private DevExpress.XtraEditors.CheckEdit checkBoxAutoColor;
		private DevExpress.XtraEditors.GroupControl groupPatterns;
		private PatternOptions patternOptions;
        private DevExpress.XtraEditors.CheckEdit checkBoxAutoPattern;
		private DevExpress.XtraEditors.GroupControl groupBoxMarker;
		private MarkerStyleOptions markerStyleOptions;
		private DevExpress.XtraEditors.GroupControl groupBoxLineStyle;
		private LineStyleOptions lineStyleOptions;
		private ucWesternLatinFontControl ucSeriesFontControl;
		private DevExpress.XtraEditors.GroupControl groupSeriesFont;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;

		/// <summary>
		/// row index of the serie from which the style control was summoned
		/// </summary>
		public int FocusedDataRow
		{
			set
			{
				this.selectedRowIdx = value;
			}
		}

		public DevExpress.XtraGrid.Views.Grid.GridView GridView
		{
			get
			{
				return this.gvShowMode;
			}
		}

		/// <summary>
		/// Returns false, changing nothing, when fb is not an ISeriesChart; otherwise it resets
		/// every palette and rebuilds all rows from scratch.
		/// </summary>
		protected override bool SetControls()
		{
			ISeriesChart seriesChart = this.fb as ISeriesChart;
			if (seriesChart != null)
			{
				this.colorOptions.InitThePalette(WizColor.WizardColors, null);
				this.patternOptions.InitThePalette(PatternStyle.WizardPatterns, null);
				this.lineStyleOptions.Initialize(LineStyle.WizardLines);
				this.markerStyleOptions.Initialize(MarkerStyle.WizardMarkers);
				bool hasSeries = false;
				bool automatic = false;
				IStyle style = null;
				// Data-set charts show line and marker groups and take their captions from the
				// data-set resource string.
				if (seriesChart is IDataSets)
				{
					this.colName.Caption = Resources.Data_Set;
					this.series = (seriesChart as IDataSets).DataSets;
					this.groupBoxLineStyle.Visible = true;
					this.groupPatterns.Visible = false;
					this.groupBoxMarker.Visible = true;
					hasSeries = (this.series.Count > 0);
				}
				else
				{
					this.series = seriesChart.SeriesToDisplay;
					// Area charts list their area series first, then the line series from the
					// ILineChart view of the same object, in one combined list.
					if (seriesChart is AreaChartPolicy)
					{
						ArrayList allSeries = new ArrayList();
						allSeries.AddRange(this.series);
						allSeries.AddRange((ICollection)(seriesChart as ILineChart).LineSeries);
						this.series = allSeries;
					}
					hasSeries = (this.series.Count > 0);
					// Group visibility is only fixed here when the list is empty; with rows
					// present, UpdateSelection sets it when a row is selected.
					if (!hasSeries)
					{
						if (seriesChart is ILineChart)
						{
							this.groupBoxLineStyle.Visible = true;
							this.groupPatterns.Visible = false;
							this.groupBoxMarker.Visible = true;
						}
						else
						{
							this.groupBoxLineStyle.Visible = false;
							this.groupPatterns.Visible = true;
							this.groupBoxMarker.Visible = false;
						}
					}
				}
				this.groupSeriesFont.Visible = (!(this.fb is BubbleChartPolicy));
				// Bubble charts always show the pattern group and hide the font group; hasSeries
				// is forced true so the controls stay enabled even without rows.
				if (this.fb is BubbleChartPolicy)
				{
					this.groupBoxLineStyle.Visible = false;
					this.groupPatterns.Visible = true;
					this.groupBoxMarker.Visible = false;
					hasSeries = true;
				}
				this.groupBoxLineStyle.Enabled = hasSeries;
				this.groupPatterns.Enabled = hasSeries;
				this.groupBoxMarker.Enabled = hasSeries;
				base.Enabled = hasSeries;
				this.groupC.Enabled = hasSeries;
				// Old rows are dropped before refilling, so repeated calls do not duplicate
				// series; Begin/EndUpdate batch the grid redraw.
				this.dt.Rows.Clear();
				this.gvShowMode.BeginUpdate();
				foreach (object item in this.series)
				{
					// ICustomStyle is tested first, so an item that implements both interfaces
					// takes the area route; items matching neither get no row.
					if (item is ICustomStyle)
					{
						style = (item as ICustomStyle);
						automatic = (!(style as ICustomStyle).Style.IsColorCustom && !(style as ICustomStyle).Style.IsPatternCustom);
						this.Add(item.ToString(), automatic, style as IStyle, (style as ICustomStyle).ObjectKey, item as ISeries);
					}
					else if (item is ISeriesLineStyle)
					{
						style = (item as ISeriesLineStyle);
						automatic = !(style as ISeriesLineStyle).SeriesStyle.CustomSettings;
						this.Add(item.ToString(), automatic, style as ISeriesLineStyle, (style as ISeriesLineStyle).ObjectKey, item as ISeriesLineStyle);
					}
				}
                this.gvShowMode.EndUpdate();
				// Runs after EndUpdate so the grid rows exist; UpdateAutoCheck overwrites the
				// provisional Automatic value with one that also considers fonts.
				for (int i = 0; i < this.gvShowMode.RowCount; i++)
				{
					DataRow dRow = this.gvShowMode.GetDataRow(i);
					this.UpdateAutoCheck(dRow);
				}
				return true;
			}
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeriesStyleControl));
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.grShowMode = new DevExpress.XtraGrid.GridControl();
			this.gvShowMode = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colAuto = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rchbAuto = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPreview = new DevExpress.XtraGrid.Columns.GridColumn();
			this.groupBoxMarker = new DevExpress.XtraEditors.GroupControl();
			this.markerStyleOptions = new MarkerStyleOptions();
			this.groupBoxLineStyle = new DevExpress.XtraEditors.GroupControl();
			this.lineStyleOptions = new LineStyleOptions();
			this.groupPatterns = new DevExpress.XtraEditors.GroupControl();
			this.patternOptions = new PatternOptions();
			this.checkBoxAutoPattern = new DevExpress.XtraEditors.CheckEdit();
			this.groupC = new DevExpress.XtraEditors.GroupControl();
			this.colorOptions = new ColorOptions();
			this.checkBoxAutoColor = new DevExpress.XtraEditors.CheckEdit();
			this.groupSeriesFont = new DevExpress.XtraEditors.GroupControl();
			this.ucSeriesFontControl = new ucWesternLatinFontControl();
			this.rPopupFormat = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grShowMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvShowMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rchbAuto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxMarker)).BeginInit();
			this.groupBoxMarker.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxLineStyle)).BeginInit();
			this.groupBoxLineStyle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupPatterns)).BeginInit();
			this.groupPatterns.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoPattern.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupC)).BeginInit();
			this.groupC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoColor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupSeriesFont)).BeginInit();
			this.groupSeriesFont.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rPopupFormat)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainerControl1
			// 
			resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
			this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
			this.splitContainerControl1.Name = "splitContainerControl1";
			// 
			// splitContainerControl1.Panel1
			// 
			this.splitContainerControl1.Panel1.Controls.Add(this.grShowMode);
			resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
			// 
			// splitContainerControl1.Panel2
			// 
			this.splitContainerControl1.Panel2.Controls.Add(this.groupSeriesFont);
			this.splitContainerControl1.Panel2.Controls.Add(this.groupBoxMarker);
			this.splitContainerControl1.Panel2.Controls.Add(this.groupBoxLineStyle);
			this.splitContainerControl1.Panel2.Controls.Add(this.groupPatterns);
			this.splitContainerControl1.Panel2.Controls.Add(this.groupC);
			resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
			this.splitContainerControl1.Panel2.MinSize = 150;
			this.splitContainerControl1.SplitterPosition = 246;
			// 
			// grShowMode
			// 
			resources.ApplyResources(this.grShowMode, "grShowMode");
			this.grShowMode.MainView = this.gvShowMode;
			this.grShowMode.Name = "grShowMode";
			this.grShowMode.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rchbAuto});
			this.grShowMode.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvShowMode});
			// 
			// gvShowMode
			// 
			this.gvShowMode.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.FocusedRow.BackColor")));
			this.gvShowMode.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.FocusedRow.ForeColor")));
			this.gvShowMode.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gvShowMode.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gvShowMode.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.BackColor")));
			this.gvShowMode.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.ForeColor")));
			this.gvShowMode.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.gvShowMode.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.gvShowMode.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.SelectedRow.BackColor")));
			this.gvShowMode.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.SelectedRow.ForeColor")));
			this.gvShowMode.Appearance.SelectedRow.Options.UseBackColor = true;
			this.gvShowMode.Appearance.SelectedRow.Options.UseForeColor = true;
			this.gvShowMode.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAuto,
            this.colName,
            this.colPreview});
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
			this.gvShowMode.OptionsSelection.MultiSelect = true;
			this.gvShowMode.OptionsSelection.UseIndicatorForSelection = false;
			this.gvShowMode.OptionsView.ShowGroupPanel = false;
			this.gvShowMode.OptionsView.ShowIndicator = false;
			this.gvShowMode.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
			this.gvShowMode.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvShowMode_CustomDrawCell);
			this.gvShowMode.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvShowMode_SelectionChanged);
			// 
			// colAuto
			// 
			this.colAuto.AppearanceHeader.Options.UseTextOptions = true;
			this.colAuto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colAuto, "colAuto");
			this.colAuto.ColumnEdit = this.rchbAuto;
			this.colAuto.FieldName = "Automatic";
			this.colAuto.MinWidth = 40;
			this.colAuto.Name = "colAuto";
			this.colAuto.OptionsColumn.AllowMove = false;
			this.colAuto.OptionsColumn.AllowSize = false;
			this.colAuto.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colAuto.OptionsColumn.ShowInCustomizationForm = false;
			this.colAuto.OptionsFilter.AllowFilter = false;
			// 
			// rchbAuto
			// 
			resources.ApplyResources(this.rchbAuto, "rchbAuto");
			this.rchbAuto.Name = "rchbAuto";
			this.rchbAuto.CheckedChanged += new System.EventHandler(this.rchbAuto_CheckedChanged);
			// 
			// colName
			// 
			this.colName.AppearanceHeader.Options.UseTextOptions = true;
			this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colName, "colName");
			this.colName.FieldName = "Name";
			this.colName.MinWidth = 60;
			this.colName.Name = "colName";
			this.colName.OptionsColumn.AllowEdit = false;
			this.colName.OptionsColumn.AllowMove = false;
			this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.colName.OptionsColumn.ReadOnly = true;
			this.colName.OptionsColumn.ShowInCustomizationForm = false;
			this.colName.OptionsFilter.AllowFilter = false;
			// 
			// colPreview
			// 
			this.colPreview.AppearanceCell.Options.UseTextOptions = true;
			this.colPreview.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colPreview.AppearanceHeader.Options.UseTextOptions = true;
			this.colPreview.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colPreview, "colPreview");
			this.colPreview.FieldName = "StylePreview";
			this.colPreview.MinWidth = 60;
			this.colPreview.Name = "colPreview";
			this.colPreview.OptionsColumn.AllowEdit = false;
			this.colPreview.OptionsColumn.AllowMove = false;
			this.colPreview.OptionsColumn.AllowSize = false;
			this.colPreview.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colPreview.OptionsColumn.ReadOnly = true;
			this.colPreview.OptionsColumn.ShowInCustomizationForm = false;
			this.colPreview.OptionsFilter.AllowFilter = false;
			this.colPreview.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			// 
			// groupBoxMarker
			// 
			this.groupBoxMarker.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupBoxMarker.Appearance.BackColor")));
			this.groupBoxMarker.Appearance.Options.UseBackColor = true;
			this.groupBoxMarker.Controls.Add(this.markerStyleOptions);
			resources.ApplyResources(this.groupBoxMarker, "groupBoxMarker");
			this.groupBoxMarker.Name = "groupBoxMarker";
			// 
			// markerStyleOptions
			// 
			resources.ApplyResources(this.markerStyleOptions, "markerStyleOptions");
			this.markerStyleOptions.Name = "markerStyleOptions";
			this.markerStyleOptions.MarkerChange += new MarkerStyleOptions.MarkerChanged(this.markerStyleOptions_MarkerChange);
			// 
			// groupBoxLineStyle
			// 
			this.groupBoxLineStyle.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupBoxLineStyle.Appearance.BackColor")));
			this.groupBoxLineStyle.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.groupBoxLineStyle, "groupBoxLineStyle");
			this.groupBoxLineStyle.Controls.Add(this.lineStyleOptions);
			this.groupBoxLineStyle.Name = "groupBoxLineStyle";
			// 
			// lineStyleOptions
			// 
			resources.ApplyResources(this.lineStyleOptions, "lineStyleOptions");
			this.lineStyleOptions.Name = "lineStyleOptions";
			this.lineStyleOptions.LineChange += new LineStyleOptions.LineChanged(this.lineStyleOptions_LineChange);
			// 
			// groupPatterns
			// 
			this.groupPatterns.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupPatterns.Appearance.BackColor")));
			this.groupPatterns.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.groupPatterns, "groupPatterns");
			this.groupPatterns.Controls.Add(this.patternOptions);
			this.groupPatterns.Controls.Add(this.checkBoxAutoPattern);
			this.groupPatterns.Name = "groupPatterns";
			// 
			// patternOptions
			// 
			resources.ApplyResources(this.patternOptions, "patternOptions");
			this.patternOptions.Name = "patternOptions";
			this.patternOptions.Pattern = null;
			this.patternOptions.PatternClicked += new PatternOptions.PatternSingleClicked(this.patternOptions_PatternClicked);
			// 
			// checkBoxAutoPattern
			// 
			resources.ApplyResources(this.checkBoxAutoPattern, "checkBoxAutoPattern");
			this.checkBoxAutoPattern.Name = "checkBoxAutoPattern";
			this.checkBoxAutoPattern.Properties.Caption = resources.GetString("checkBoxAutoPattern.Properties.Caption");
			this.checkBoxAutoPattern.CheckedChanged += new System.EventHandler(this.checkBoxAutoPattern_CheckedChanged);
			// 
			// groupC
			// 
			this.groupC.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupC.Appearance.BackColor")));
			this.groupC.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.groupC, "groupC");
			this.groupC.Controls.Add(this.colorOptions);
			this.groupC.Controls.Add(this.checkBoxAutoColor);
			this.groupC.Name = "groupC";
			// 
			// colorOptions
			// 
			this.colorOptions.AutoHeight = true;
			this.colorOptions.Color = null;
			resources.ApplyResources(this.colorOptions, "colorOptions");
			this.colorOptions.Name = "colorOptions";
			this.colorOptions.ColorClicked += new ColorOptions.ColorSingleClicked(this.colorOptions_ColorClicked);
			// 
			// checkBoxAutoColor
			// 
			resources.ApplyResources(this.checkBoxAutoColor, "checkBoxAutoColor");
			this.checkBoxAutoColor.Name = "checkBoxAutoColor";
			this.checkBoxAutoColor.Properties.Caption = resources.GetString("checkBoxAutoColor.Properties.Caption");
			this.checkBoxAutoColor.CheckedChanged += new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
			// 
			// groupSeriesFont
			// 
			resources.ApplyResources(this.groupSeriesFont, "groupSeriesFont");
			this.groupSeriesFont.Controls.Add(this.ucSeriesFontControl);
			this.groupSeriesFont.Name = "groupSeriesFont";
			// 
			// ucSeriesFontControl
			// 
			resources.ApplyResources(this.ucSeriesFontControl, "ucSeriesFontControl");
			this.ucSeriesFontControl.FontMultiselect = null;
			this.ucSeriesFontControl.Name = "ucSeriesFontControl";
			this.ucSeriesFontControl.ShowAuto = true;
			this.ucSeriesFontControl.ValueChanged += new System.EventHandler<System.EventArgs>(this.ucSeriesFontControl_ValueChanged);
			// 
			// rPopupFormat
			// 
			resources.ApplyResources(this.rPopupFormat, "rPopupFormat");
			this.rPopupFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rPopupFormat.Buttons"))))});
			this.rPopupFormat.Name = "rPopupFormat";
			// 
			// SeriesStyleControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.splitContainerControl1);
			this.Name = "SeriesStyleControl";
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grShowMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvShowMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rchbAuto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxMarker)).EndInit();
			this.groupBoxMarker.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBoxLineStyle)).EndInit();
			this.groupBoxLineStyle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupPatterns)).EndInit();
			this.groupPatterns.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoPattern.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupC)).EndInit();
			this.groupC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkBoxAutoColor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupSeriesFont)).EndInit();
			this.groupSeriesFont.ResumeLayout(false);
			this.groupSeriesFont.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rPopupFormat)).EndInit();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Columns are defined before InitializeComponent and bound after it, so the grid's field
		/// names (Automatic, Name, StylePreview) resolve against an existing schema.
		/// </summary>
		public SeriesStyleControl()
		{
			this.dt = new DataTable();
			this.dt.Columns.Add("Automatic", typeof(bool));
			this.dt.Columns.Add("Name", typeof(string));
			this.dt.Columns.Add("StylePreview", typeof(string));
			this.dt.Columns.Add("Style", typeof(IStyle));
			this.dt.Columns.Add("ObjectKey", typeof(object));
			this.dt.Columns.Add("Object", typeof(object));
			this.InitializeComponent();
			this.grShowMode.DataSource = this.dt;
		}

        /// <summary>
        /// selectedRows holds DataRow objects and selectedSeries the matching "Object" values, in
        /// the same order; SetSelectedRows rebuilds both together.
        /// </summary>
        ArrayList selectedRows = new ArrayList();
        ArrayList selectedSeries = new ArrayList();
		/// <summary>
		/// Selects a row in the grid control which displays 
		/// the sets of data existing in the graph
		/// </summary>
		public void SelectRowFromPreviousTabByObjectIndex(int serie)
		{
			// Selected handles are copied into s before any UnselectRow call, so unselecting
			// cannot shift the list being read.
			selectedRows.Clear();
			int nr = this.gvShowMode.SelectedRowsCount;
			int[] s = new int[nr];
			for (int i = 0; i < nr; i++)
			{
				s[i] = this.gvShowMode.GetSelectedRows()[i];
			}
			for (int i = 0; i < nr; i++)
			{
				this.gvShowMode.UnselectRow(s[i]);
			}
			for (int i = 0; i < this.gvShowMode.RowCount; i++)
			{
				// ObjectKey is read as a string and parsed with Convert.ToInt32, so a key "3"
				// matches serie 3; only the first match is selected and focused, and no match
				// leaves nothing selected.
				string key = (string)this.gvShowMode.GetDataRow(i)["ObjectKey"];

				if (serie == Convert.ToInt32(key))
				{
					this.gvShowMode.SelectRow(i);
					this.gvShowMode.FocusedRowHandle = i;
					this.FocusedDataRow = i;
					break;
				}
			}
		}

		/// <summary>
		/// Selects a row in the grid control which displays 
		/// the sets of data existing in the graph
		/// </summary>
		public void SelectRowFromPreviousTabByObjectName(string serie)
		{
			selectedRows.Clear();
			int nr = this.gvShowMode.SelectedRowsCount;
			int[] s = new int[nr];
			for (int i = 0; i < nr; i++)
			{
				s[i] = this.gvShowMode.GetSelectedRows()[i];
			}
			for (int i = 0; i < nr; i++)
			{
				this.gvShowMode.UnselectRow(s[i]);
			}
			for (int i = 0; i < this.gvShowMode.RowCount; i++)
			{
				string key = (string)this.gvShowMode.GetDataRow(i)["ObjectKey"];

				// Plain string equality against the stored key; the name variant is meant for keys
				// that are not numeric.
				if (serie == key)
				{
					this.gvShowMode.SelectRow(i);
					this.gvShowMode.FocusedRowHandle = i;
					this.FocusedDataRow = i;
					break;
				}
			}
		}

		/// <summary>
		/// Reads the focused row, not the selected rows, so the result can differ from
		/// GetSelectedSeries when several rows are selected.
		/// </summary>
		public string GetSelectedSeriesName()
		{
			this.row = this.gvShowMode.GetFocusedDataRow();
			return (string)this.row["ObjectKey"];
		}
		public int GetSelectedSeriesIndex()
		{
			this.row = this.gvShowMode.GetFocusedDataRow();
			// Same focused-row key as GetSelectedSeriesName, parsed as an integer; "2" returns 2.
			return Convert.ToInt32((string)this.row["ObjectKey"]);
		}
		public object GetSelectedSeries()
		{
			// Uses GetFirstSelectedRow, which falls back to handle 0, so with no selection this
			// returns the first row's object; it returns null when the grid has no data row at
			// that handle.
			this.row = this.gvShowMode.GetDataRow(this.GetFirstSelectedRow());
			if (this.row != null)
			{
				return this.row["Object"];
			}
			return null;
		}

		/// <summary>
		///Used on switching tabs
		///Selects the first row from the grid control
		/// </summary>
		public void SelectFirstRow()
		{
			selectedRows.Clear();
			int nr = this.gvShowMode.SelectedRowsCount;
			int[] s = new int[nr];
			for (int i = 0; i < nr; i++)
			{
				s[i] = this.gvShowMode.GetSelectedRows()[i];
			}
			for (int i = 0; i < nr; i++)
			{
				this.gvShowMode.UnselectRow(s[i]);
			}
			// Selection, focus and the stored index all move to handle 0, which is the last series
			// enumerated, because Add inserts at the top.
			this.gvShowMode.SelectRow(0);
			this.gvShowMode.FocusedRowHandle = 0;
			this.FocusedDataRow = 0;
		}
		/// <summary>
		/// Selets a row from the grid control.
		///Used when switching tabs after the selection has been made
		///in another tab.
		/// Sets the last selected row in this tab
		/// </summary>
		public void SelectRowFromPreviousTab()
		{
			selectedRows.Clear();
			int nr = this.gvShowMode.SelectedRowsCount;
			int[] s = new int[nr];
			for (int i = 0; i < nr; i++)
			{
				s[i] = this.gvShowMode.GetSelectedRows()[i];
			}
			for (int i = 0; i < nr; i++)
			{
				this.gvShowMode.UnselectRow(s[i]);
			}
			// Only selection is restored, not focus; SetSelectedRows then refreshes the cached
			// lists and mixed flags to match.
			this.gvShowMode.SelectRow(this.selectedRowIdx);
			this.SetSelectedRows();
		}

		public int GetFirstSelectedRow()
		{
			int[] sel = this.gvShowMode.GetSelectedRows();
			// An empty selection or a negative first handle both yield 0; for example {-1, 3}
			// gives 0, not 3.
			if (sel.Length == 0 || sel[0] < 0)
			{
				return 0;
			}
			else
			{
				return sel[0];
			}

		}
		/// <summary>
		/// Adds the new row with the given values
		/// </summary>
		/// <param name="text">text displayed into the first column</param>
		private void Add(string text, bool automaticStyle, IStyle seriesStyle, object objKey, object series)
		{
			// Each row is inserted at index 0, so rows appear in reverse enumeration order: series
			// A, B, C show as C, B, A. StylePreview stays empty because gvShowMode_CustomDrawCell
			// draws that cell.
			DataRow row = this.dt.NewRow();
			row[0] = automaticStyle;
			row[1] = text;
			row[2] = string.Empty;
			row[3] = seriesStyle;
			row[4] = objKey;
			row[5] = series;

			this.dt.Rows.InsertAt(row, 0);
		}
		/// <summary>
		/// When a row is focused, we check if it has been set to mixed
		/// </summary>

		public bool ShowMixed
		{
			get;
			set;
		}
		public bool ShowMixedLine
		{
			get;
			set;
		}
		/// <summary>
		/// Stores the series ordinals which are selected in the grid control in an array list
		/// </summary>
		private void SetSelectedRows()
		{
			selectedRows.Clear();
			// A new list is assigned rather than cleared.
			selectedSeries = new ArrayList();
			bool isLine = false;
			bool isStacked = false;
			bool isCustomLine = false;
			this.ShowMixedLine = false;
			this.ShowMixed = false;
			for (int i = 0; i < this.gvShowMode.SelectedRowsCount; i++)
			{
				// Negative handles carry no data row and are skipped.
				if (this.gvShowMode.GetSelectedRows()[i] >= 0)
				{
					DataRow r = this.gvShowMode.GetDataRow(this.gvShowMode.GetSelectedRows()[i]);
					this.selectedRows.Add(r);
					this.selectedSeries.Add(r["Object"]);
					object series = r["Object"];
					if (series is StackedBarSeries)
					{
						isStacked = true;
					}
					// NetLineSeries counts as a custom line, not a plain line, so one series never
					// sets both flags.
					if (series is LineSeries && !(series is NetLineSeries))
					{
						isLine = true;
					}
					if (series is NetLineSeries)
					{
						isCustomLine = true;
					}
				}
			}
			// && binds looser than |, so this reads isStacked && (isLine | isCustomLine): a
			// stacked bar selected with any kind of line. Example: stacked + NetLine gives true.
			this.ShowMixed = isStacked && isLine | isCustomLine;
			// True only with no stacked bar and both a plain LineSeries and a NetLineSeries
			// selected; it and ShowMixed can never both be true, since one needs isStacked and the
			// other !isStacked.
			this.ShowMixedLine = !isStacked & isLine & isCustomLine;
		}
		/// <summary>
		/// update ui controls
		/// </summary>
		/// <param name="s">styling options</param>
		private void UpdateSelection(AreaStyleMuliselect s)
		{
			// The handler is detached while Checked is set from the model so that loading values
			// does not run the apply logic; removal with a new delegate works because delegates
			// compare by target and method.
			this.checkBoxAutoPattern.CheckedChanged -= new System.EventHandler(this.checkBoxAutoPattern_CheckedChanged);
			this.checkBoxAutoPattern.Checked = !s.IsPatternCustom;
			this.checkBoxAutoPattern.CheckedChanged += new System.EventHandler(this.checkBoxAutoPattern_CheckedChanged);
			this.checkBoxAutoColor.CheckedChanged -= new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
			this.checkBoxAutoColor.Checked = !s.IsColorCustom; ;
			this.checkBoxAutoColor.CheckedChanged += new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
			this.colorOptions.SetSelection(GetStyleColor(s.Color, s.IsColorCustom));
			this.patternOptions.PatternForeColor = GetPatternColor(s.Color, s.IsColorCustom);
			this.patternOptions.SetSelection(GetStylePattern(s.Pattern, s.IsPatternCustom));
			// Area styles use the pattern group and hide line and marker groups.
			this.groupBoxLineStyle.Visible = false;
			this.groupPatterns.Visible = true;
			this.groupBoxMarker.Visible = false;

		}
		/// <summary>
		/// update ui controls
		/// </summary>
		/// <param name="s">styling options</param>

		private void UpdateSelection(SeriesLineStyleMultiselect s, bool ShowMixedLine = false)
		{
			this.checkBoxAutoColor.CheckedChanged -= new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
			this.checkBoxAutoColor.Checked = !s.ColorIsCustom;
			this.checkBoxAutoColor.CheckedChanged += new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
			this.colorOptions.SetSelection(s.Color);
			this.groupBoxLineStyle.Visible = true;
			this.groupPatterns.Visible = false;
			// Markers are hidden for a mixed line selection or when the first selected series is a
			// NetLineSeries; selectedSeries[0] is safe because callers run only with at least one
			// selected row.
			this.groupBoxMarker.Visible = !ShowMixedLine && !(this.selectedSeries[0] is NetLineSeries);
			this.lineStyleOptions.DisplayColor = s.Color;
			this.lineStyleOptions.RefreshSettingsMultiselect(s.Line.Style, s.Line.Width, s.Line.IsStyleCustom);
			this.markerStyleOptions.DisplayColor = s.Marker.Color;
			this.markerStyleOptions.RefreshSettingsMultiselect(s.Marker.Style, s.Marker.Size, s.Marker.IsStyleCustom);
		}
		/// <summary>
		/// update ui controls
		/// </summary>
		/// <param name="s">styling options</param>

		private void UpdateSelection(DataSetStyleMultiselect s)
		{
			this.checkBoxAutoColor.CheckedChanged -= new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
			this.checkBoxAutoColor.Checked = !s.Series.ColorIsCustom;
			this.checkBoxAutoColor.CheckedChanged += new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
			this.colorOptions.SetSelection(GetStyleColor(s.Series.Color, s.Series.ColorIsCustom));
			this.groupBoxLineStyle.Visible = true;
			this.groupPatterns.Visible = false;
			this.groupBoxMarker.Visible = true;
			this.lineStyleOptions.DisplayColor = s.Series.Color;
			this.lineStyleOptions.RefreshSettingsMultiselect(s.Series.Line.Style, s.Series.Line.Width, s.Series.Line.IsStyleCustom);
			this.markerStyleOptions.DisplayColor = s.Series.Marker.Color;
			this.markerStyleOptions.RefreshSettingsMultiselect(s.Series.Marker.Style, s.Series.Marker.Size, s.Series.Marker.IsStyleCustom);
		}
        /// <summary>
        /// Used for a stacked-bar-plus-line mix: only the colour group stays visible, and a null
        /// combinedColor is passed through GetStyleColor for a selection without one shared colour.
        /// </summary>
        private void UpdateSelection(WizColor combinedColor, bool IsCombinedColorCustom)
        {
            this.checkBoxAutoColor.CheckedChanged -= new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
            this.checkBoxAutoColor.Checked = !IsCombinedColorCustom;
            this.checkBoxAutoColor.CheckedChanged += new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
            this.groupBoxLineStyle.Visible = false;
            this.groupPatterns.Visible = false;
            this.groupBoxMarker.Visible = false;
            this.colorOptions.SetSelection(GetStyleColor(combinedColor, IsCombinedColorCustom));
        }
		/// <summary>
		/// after any series style change we need to check if the style
		/// the datarow belongs to, this datarow is no longer automatic
		/// </summary>
		/// <param name="dRow"></param>

		private void UpdateAutoCheck(DataRow dRow)
		{
			// Automatic becomes true only when the font has no bold, italic or underline, uses
			// auto colour and auto Western and Asian fonts, and the style is not custom; autoCheck
			// here means custom.
			IStyle series = dRow["Style"] as IStyle;
			FontMultiselect fontMulti = null;
			bool autoCheck = false;
			ArrayList AL = new ArrayList(); AL.Add(dRow["Object"]);
			if (series is ICustomStyle)
			{
				if (this.fb is BubbleChartPolicy)
				{
					// Bubble rows take their font from the DataPointSeries label instead of the
					// series font.
					fontMulti = this.fb.GetFont(new List<IWizLabel>() { ((DataPointSeries)(dRow["Object"])).Label });
				}
				else
				{
					fontMulti = this.fb.GetSeriesFont(AL);
				}
				autoCheck = ((series as ICustomStyle).Style.IsColorCustom || (series as ICustomStyle).Style.IsPatternCustom);
			}
			else if (series is ISeriesLineStyle && !(this.fb is IDataSets))
			{
				fontMulti = this.fb.GetSeriesFont(AL);
				autoCheck = (series as ISeriesLineStyle).SeriesStyle.CustomSettings;
			}
			else if (this.fb is IDataSets)
			{
				fontMulti = (this.fb as XYChartPolicy).GetDataSetsFont(AL);
				// Data-set rows read their font from XYChartPolicy; only an ISeriesLineStyle row
				// can count as custom.
				autoCheck = (series is ISeriesLineStyle) && (series as ISeriesLineStyle).SeriesStyle.CustomSettings;
			}
			// Example: a non-custom style whose font is bold yields false; the same style with a
			// plain auto font yields true.
			dRow["Automatic"] = !(fontMulti.Bold != true && fontMulti.Italic != true && fontMulti.Underline != true && fontMulti.ColorIsAuto == true
				&& fontMulti.WesternFontIsAuto == true && fontMulti.AsianFontIsAuto == true) ? false : !autoCheck;
			// Both refreshes are needed so the open checkbox editor and the cell values reflect
			// the new flag.
			this.gvShowMode.RefreshEditor(true);
			this.gvShowMode.RefreshData();
		}

		/// <summary>
		/// Only the StylePreview column is drawn by hand; the other cells keep default drawing.
		/// </summary>
		private void gvShowMode_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.Column.FieldName == "StylePreview")
			{
				DataRow rowHandle = this.gvShowMode.GetDataRow(e.RowHandle);

				// Insets the cell by 2 px at left and top and 4 px at right and bottom: a 100×20
				// cell at (0,0) gives (2,2,94,14).
				Rectangle bounds = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width - 6, e.Bounds.Height - 6);

				IStyle s = rowHandle["Style"] as IStyle;

				ISeriesLineStyle line = s as ISeriesLineStyle;
				if (line != null)
				{
					line.SeriesStyle.DrawPreview(e.Graphics, bounds, 1f);
				}
				else
				{
					ICustomStyle block = s as ICustomStyle;
					if (block != null && block.Style.Color != null)
					{
						// Drawing uses a clone, so substituting the default pattern colour does
						// not alter the series' real style.
						ICustomStyle block1 = block.Clone() as ICustomStyle;
						bool customColor = IsStyleCustomColor(block.Style.IsColorCustom);
						// A preview is drawn when the colour is custom, or when GetStyleColor
						// returns null but a pattern is set; in the latter case the clone gets
						// WizColor.DefaultPatternColor.
						bool hasLayout = customColor || (GetStyleColor(block.Style.Color, block.Style.IsColorCustom) == null && GetStylePattern(block.Style.Pattern, block.Style.IsPatternCustom) != null);
						if (!customColor && hasLayout)
						{
							block1.Style.SetColor(WizColor.DefaultPatternColor, false);
						}

						if (hasLayout)
						{
							block1.Style.DrawPreview(e.Graphics, bounds);
						}
					}
				}

				// Marks the cell as drawn so the grid does not paint its empty text over the
				// preview.
				e.Handled = true;
			}
		}
		/// <summary>
		/// Stores all selected rows in an array list and updates the UI controls
		/// to the properties of the focused row
		/// </summary>
		private void gvShowMode_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			this.SetSelectedRows();
			if (this.selectedRows.Count > 0)
			{
				// Only one of the two flags can be true, so at most one of the mixed branches
				// below runs.
				if (this.ShowMixed || this.ShowMixedLine)
				{
					if (this.ShowMixed)
					{
						row = ((DataRow)this.selectedRows[0]);
						IStyle firstSelectedSeriesStyle = row["Style"] as IStyle;
						WizColor firstColor = null;
						WizColor colorToShow = null;
						bool ColorIsCustom = false;
						bool IsCombinedColorCustom = false;
						// The first selected row supplies the reference colour, read from its bar
						// or line style.
						if (firstSelectedSeriesStyle is ICustomStyle)
							firstColor = ((StackedBarSeries)firstSelectedSeriesStyle).Style.Color;
						if (firstSelectedSeriesStyle is ISeriesLineStyle && !(this.fb is IDataSets))
							firstColor = ((LineSeries)firstSelectedSeriesStyle).SeriesStyle.Color;
						foreach (DataRow r in this.selectedRows)
						{
							IStyle series = r["Style"] as IStyle;
							if (series is ICustomStyle)
							{
								colorToShow = ((StackedBarSeries)series).Style.Color;
								ColorIsCustom = ((StackedBarSeries)series).Style.IsColorCustom;
							}
							else if (series is ISeriesLineStyle && !(this.fb is IDataSets))
							{
								colorToShow = ((LineSeries)series).SeriesStyle.Color;
								ColorIsCustom = ((LineSeries)series).SeriesStyle.IsColorCustom;
							}
							// colorToShow is reassigned per row, so after the loop it reflects the
							// last row: null when that row differs from the first.
							// IsCombinedColorCustom stays true once any differing row had a custom
							// colour.
							if (!object.Equals(firstColor, colorToShow))
							{
								colorToShow = null;
								if (ColorIsCustom)
									IsCombinedColorCustom = true;
							}
						}

                            this.ucSeriesFontControl.FontMultiselect = this.fb.GetSeriesFont(this.selectedSeries);
                        UpdateSelection(colorToShow, IsCombinedColorCustom);
					}
					if (this.ShowMixedLine)
					{
						SeriesLineStyleMultiselect mix_s = (SeriesLineStyleMultiselect)(this.fb.GetSeriesStyle(this.selectedSeries));
						this.ucSeriesFontControl.FontMultiselect = this.fb.GetSeriesFont(this.selectedSeries);
						UpdateSelection(mix_s, this.ShowMixedLine);
					}
				}
				else
				{
					// Without a mix, the first selected row's style type chooses which multiselect
					// style fb builds and which option groups show.
					row = ((DataRow)this.selectedRows[0]);
					IStyle s = row["Style"] as IStyle;
					if (s is ICustomStyle)
					{
						// The style object returned is cast to the area multiselect type; bubble
						// charts gather label fonts, other charts series fonts.
						AreaStyleMuliselect st = (AreaStyleMuliselect)(this.fb.GetSeriesStyle(this.selectedSeries));
						if (this.fb is BubbleChartPolicy)
						{
							List<IWizLabel> wizardLabels = new List<IWizLabel>();
							foreach (object label in selectedSeries)
							{
								wizardLabels.Add(((DataPointSeries)label).Label);
							}
							this.ucSeriesFontControl.FontMultiselect = this.fb.GetFont(wizardLabels);
						}
						else
						{
							this.ucSeriesFontControl.FontMultiselect = this.fb.GetSeriesFont(this.selectedSeries);
						}
						UpdateSelection(st);
					}
					if (s is ISeriesLineStyle && !(this.fb is IDataSets))
					{
						SeriesLineStyleMultiselect st = (SeriesLineStyleMultiselect)(this.fb.GetSeriesStyle(this.selectedSeries));
						this.ucSeriesFontControl.FontMultiselect = this.fb.GetSeriesFont(this.selectedSeries);
						UpdateSelection(st, false);
					}
					if (this.fb is IDataSets)
					{
						// Data sets take their combined style from GetSegmentsStyle and their font
						// from XYChartPolicy.
						DataSetStyleMultiselect st = (DataSetStyleMultiselect)(this.fb.GetSegmentsStyle(this.selectedSeries));
						this.ucSeriesFontControl.FontMultiselect = (this.fb as XYChartPolicy).GetDataSetsFont(this.selectedSeries);
						UpdateSelection(st);
					}
				}
			}
		}

		private void checkBoxAutoColor_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checked resets each selected style to its automatic colour; unchecked only marks the
			// colour custom, keeping the current colour.
			foreach (DataRow r in this.selectedRows)
			{
				string key = (string)r["ObjectKey"];
				IStyle series = r["Style"] as IStyle;
				if (series is ICustomStyle)
				{
					AreaStyle customStyle = (series as ICustomStyle).Style;
					if (this.checkBoxAutoColor.Checked)
					{
						customStyle.SetAutoColor();
						//Check if we have a stacked series, so we apply the format to all the segments
						if (r["Style"] is StackedBarSeries)
						{
							// Stacked bars copy the reset colour into every segment that supports
							// custom styles, marked non-custom.
							foreach (ISegment segment in (r["Style"] as StackedBarSeries).SegmentList.Values)
							{
								if (segment is ICustomStyle)
								{
									(segment as ICustomStyle).SetColor(customStyle.Color, false);
								}
							}
						}
						this.colorOptions.SetSelection(GetStyleColor(customStyle.Color, false));
					}
					else
					{
						customStyle.IsColorCustom = true;
					}
				}
				else if (series is ISeriesLineStyle)
				{
					if (this.checkBoxAutoColor.Checked)
					{
						(series as ISeriesLineStyle).SeriesStyle.SetAutoColor();
						this.colorOptions.SetSelection((series as ISeriesLineStyle).SeriesStyle.Color);
					}
					else
					{
						(series as ISeriesLineStyle).SeriesStyle.IsColorCustom = true;
					}
				}
				this.UpdateAutoCheck(r);
			}
			// Pattern fore colour and line/marker preview colours follow the palette's colour,
			// with the custom flag taken from the checkbox.
			this.gvShowMode.Invalidate();
			this.patternOptions.PatternForeColor = GetPatternColor(this.colorOptions.Color, !this.checkBoxAutoColor.Checked);
			this.markerStyleOptions.DisplayColor = this.lineStyleOptions.DisplayColor = GetStyleColor(this.colorOptions.Color, !this.checkBoxAutoColor.Checked);
			OnValueChanged();
		}

		private void checkBoxAutoPattern_CheckedChanged(object sender, System.EventArgs e)
		{
			// Starts true and is ANDed with IsColorCustom for each row switched to auto pattern;
			// two rows, one with custom colour and one without, give false. With no rows processed
			// it stays true.
			bool noCustomColor = true;
			foreach (DataRow r in this.selectedRows)
			{
				string key = (string)r["ObjectKey"];
				IStyle series = r["Style"] as IStyle;
				if (series is ICustomStyle)
				{
					AreaStyle customStyle = (series as ICustomStyle).Style;
					if (this.checkBoxAutoPattern.Checked)
					{
						customStyle.SetAutoPattern();
						//Check if we have a stacked series, so we apply the format to all the segments
						if (r["Style"] is StackedBarSeries)
						{
							foreach (ISegment segment in (r["Style"] as StackedBarSeries).SegmentList.Values)
							{
								if (segment is ICustomStyle)
								{
									(segment as ICustomStyle).SetPattern(customStyle.Pattern, false);
								}
							}
						}
						this.patternOptions.SetSelection(GetStylePattern(customStyle.Pattern, customStyle.IsPatternCustom));
						noCustomColor &= customStyle.IsColorCustom;
					}
					else
					{
						customStyle.IsPatternCustom = true;
					}
				}
				this.UpdateAutoCheck(r);
			}
			this.gvShowMode.Invalidate();
			this.lineStyleOptions.DisplayColor = this.patternOptions.PatternForeColor = GetPatternColor(this.colorOptions.Color, noCustomColor);
			OnValueChanged();
		}
		/// <summary>
		/// After a color is selected, a  serie style will no longer be auto
		/// </summary>
		private void colorOptions_ColorClicked(object sender, ColorOptions.ColorEventArgs e)
		{
			// Writes the clicked colour to fb for each selected row, then unchecks the auto box
			// without running its handler.
			foreach (DataRow r in this.selectedRows)
			{
				string key = (string)r["ObjectKey"];
				IDataSets dataSet = this.fb as IDataSets;
				if (dataSet != null)
				{
					// A negative Index passes the WizColor object itself; otherwise its palette
					// position DisplayOrderUI is passed. Data-set keys stay strings, while series
					// keys are parsed to int.
					if (e.NewColor.Index < 0)
					{
						dataSet.SetCustomColor(key, e.NewColor);
					}
					else
					{
						dataSet.SetCustomColor(key, e.NewColor.DisplayOrderUI);
					}
				}
				else
				{
					ICustomSeriesColor custom = this.fb as ICustomSeriesColor;
					if (custom != null)
					{
						if (e.NewColor.Index < 0)
						{
							custom.SetCustomSeriesColor(Convert.ToInt32(key), e.NewColor);
						}
						else
						{
							custom.SetCustomSeriesColor(Convert.ToInt32(key), e.NewColor.DisplayOrderUI);
						}
					}
				}
				this.checkBoxAutoColor.CheckedChanged -= new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
				this.checkBoxAutoColor.Checked = false;
				this.checkBoxAutoColor.CheckedChanged += new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
				this.UpdateAutoCheck(r);
			}
			this.gvShowMode.Invalidate();
			// The palette and preview colours are set from the clicked colour as custom,
			// independent of the per-row writes.
			this.colorOptions.SetSelection(GetStyleColor(e.NewColor, true));
			this.patternOptions.PatternForeColor = GetStyleColor(e.NewColor, true);
			this.markerStyleOptions.DisplayColor = this.lineStyleOptions.DisplayColor = GetStyleColor(e.NewColor, true);
			OnValueChanged();
		}

		private void patternOptions_PatternClicked(object sender, PatternOptions.PatternEventArgs e)
		{
			foreach (DataRow r in this.selectedRows)
			{
				string key = (string)r["ObjectKey"];
				// Only fb that implement ICustomSeriesPattern receive the pattern, always by
				// DisplayOrderUI; the auto box is unchecked per row either way.
				ICustomSeriesPattern custom = this.fb as ICustomSeriesPattern;
				if (custom != null)
				{
					custom.SetCustomSeriesPattern(Convert.ToInt32(key), e.NewPattern.DisplayOrderUI);
				}
				this.checkBoxAutoPattern.CheckedChanged -= new System.EventHandler(this.checkBoxAutoPattern_CheckedChanged);
				this.checkBoxAutoPattern.Checked = false;
				this.checkBoxAutoPattern.CheckedChanged += new System.EventHandler(this.checkBoxAutoPattern_CheckedChanged);
				this.UpdateAutoCheck(r);
			}
			this.gvShowMode.Invalidate();
			OnValueChanged();
		}

		private void markerStyleOptions_MarkerChange(object sender, System.EventArgs e)
		{
			// Any MarkerChange raised while this loop runs returns at once, so refreshing the
			// marker controls below does not re-enter.
			if (this.initializing)
			{
				return;
			}
			this.initializing = true;
			foreach (DataRow r in this.selectedRows)
			{
				string key = (string)r["ObjectKey"];
				IStyle series = r["Style"] as IStyle;
				if (series is ISeriesLineStyle)
				{
					ISeriesLineStyle lineStyle = (ISeriesLineStyle)series;
					// Not custom resets each line style to its automatic marker and shows those
					// values; custom applies the control's type and size to each series as custom.
					if (!this.markerStyleOptions.IsCustom)
					{
						lineStyle.SeriesStyle.SetAutoMarker();
						this.markerStyleOptions.RefreshSettings(lineStyle.SeriesStyle.MarkerType, lineStyle.SeriesStyle.MarkerSize, false);
					}
					else
					{
						lineStyle.SetMarker(markerStyleOptions.MarkerType, this.markerStyleOptions.MarkerSize, true);
					}
				}
				this.UpdateAutoCheck(r);
			}
			this.initializing = false;
			this.gvShowMode.Invalidate();
			OnValueChanged();
		}

		private void lineStyleOptions_LineChange(object sender, System.EventArgs e)
		{
			// Same re-entry guard as the marker handler.
			if (this.initializing)
			{
				return;
			}
			this.initializing = true;
			foreach (DataRow r in this.selectedRows)
			{
				string key = (string)r["ObjectKey"];
				IStyle series = r["Style"] as IStyle;
				if (series is ISeriesLineStyle)
				{
					ISeriesLineStyle lineStyle = (ISeriesLineStyle)series;
					// Not custom restores the automatic line and shows it; custom applies the
					// chosen dash style and weight as custom.
					if (!this.lineStyleOptions.IsCustom)
					{
						lineStyle.SetAutoLine();
						this.lineStyleOptions.RefreshSettings(lineStyle.SeriesStyle.LineDashStyle, lineStyle.SeriesStyle.LineWidth, false);
					}
					else
					{
						lineStyle.SeriesStyle.SetLine(this.lineStyleOptions.DashStyle, this.lineStyleOptions.Weight, true);
					}
				}
				this.UpdateAutoCheck(r);
			}
			this.initializing = false;
			this.gvShowMode.Invalidate();
			OnValueChanged();
		}

		private void rchbAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			// The auto/custom switch is applied to the focused row's style, while fonts are
			// applied to every selected series.
			IStyle series = this.gvShowMode.GetFocusedDataRow()["Style"] as IStyle;
			if (series != null)
			{
				CheckEdit edit = this.gvShowMode.ActiveEditor as CheckEdit;
				// Only a CheckEdit active editor proceeds; otherwise the handler returns before
				// clearing selection or raising OnValueChanged.
				if (edit == null)
				{
					return;
				}
				DefaultFontWithAttributes defaultFontWithAttribut = new DefaultFontWithAttributes();
				// The font control is reset to default attributes first, so checking auto also
				// pushes that default font to the selected series.
				this.ucSeriesFontControl.FontMultiselect = new FontMultiselect(defaultFontWithAttribut, this.fb.DefaultFontName, this.fb.DefaultAsianFontName, this.fb.EnableAsianFont);
				if (edit.Checked)
				{

					series.SetToAutoStyle();
					if (this.fb is IDataSets)
					{
						(this.fb as XYChartPolicy).ApplyFontToDataSets(this.selectedSeries, this.ucSeriesFontControl.FontMultiselect);
					}
					else if (this.fb is ICustomSeriesColor && !(this.fb is BubbleChartPolicy))
					{
						this.fb.ApplyFontToSeries(this.selectedSeries, this.ucSeriesFontControl.FontMultiselect);
					}
					else if (this.fb is BubbleChartPolicy)
					{
						// Bubble charts restore each selected label instead of applying a font.
						foreach (object label in selectedSeries)
						{
							((DataPointSeries)label).Label.Restore();
						}
					}
				}
				else
				{
					series.SetToCustomStyle();
				}
			}
			// Selection is cleared after each toggle, so the next edit needs a fresh selection.
			this.gvShowMode.ClearSelection();
			this.gvShowMode.Invalidate();
			OnValueChanged();
		}
		private void ucSeriesFontControl_ValueChanged(object sender, EventArgs e)
		{
			// Bubble charts are skipped here because their labels are handled by the
			// label-specific handlers below.
			if (initializing || this.fb is BubbleChartPolicy)
				return;
			if (this.fb is IDataSets)
			{
				(this.fb as XYChartPolicy).ApplyFontToDataSets(this.selectedSeries, this.ucSeriesFontControl.FontMultiselect);
			}
			else if (this.fb is ICustomSeriesColor)
			{
				this.fb.ApplyFontToSeries(this.selectedSeries, this.ucSeriesFontControl.FontMultiselect);
			}
			// initializing is held while the flags are recomputed so font events raised meanwhile
			// are ignored.
			this.initializing = true;
			foreach (DataRow r in this.selectedRows)
			{
				this.UpdateAutoCheck(r);
			}
			this.initializing = false;
			OnValueChanged();
		}
		private void ucSeriesFontControl_FontColorChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;
			// Each selected series is cast to DataPointSeries to collect its label; the colour is
			// then applied to all labels at once.
			List<IWizLabel> wizardLabels = new List<IWizLabel>();
			foreach (object label in selectedSeries)
			{
				wizardLabels.Add(((DataPointSeries)label).Label);
			}
			this.fb.ApplyFontColor(wizardLabels, this.ucSeriesFontControl.FontMultiselect);
			this.initializing = true;
			foreach (DataRow r in this.selectedRows)
			{
				this.UpdateAutoCheck(r);
			}
			this.initializing = false;
			OnValueChanged();
		}
		private void ucSeriesFontControl_FontStyleChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;
			// Same label collection as the colour handler, applying bold, italic and underline
			// settings.
			List<IWizLabel> wizardLabels = new List<IWizLabel>();
			foreach (object label in selectedSeries)
			{
				wizardLabels.Add(((DataPointSeries)label).Label);
			}
			this.fb.ApplyFontStyle(wizardLabels, this.ucSeriesFontControl.FontMultiselect);
			this.initializing = true;
			foreach (DataRow r in this.selectedRows)
			{
				this.UpdateAutoCheck(r);
			}
			this.initializing = false;
			OnValueChanged();
		}
		private void ucSeriesFontControl_AsianFontFamilyChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;
			// Same label collection, applying the Asian font family.
			List<IWizLabel> wizardLabels = new List<IWizLabel>();
			foreach (object label in selectedSeries)
			{
				wizardLabels.Add(((DataPointSeries)label).Label);
			}
			this.fb.ApplyAsianFont(wizardLabels, this.ucSeriesFontControl.FontMultiselect);
			this.initializing = true;
			foreach (DataRow r in this.selectedRows)
			{
				this.UpdateAutoCheck(r);
			}
			this.initializing = false;
			OnValueChanged();
		}
		private void ucSeriesFontControl_LatinFontFamilyChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;
			// Same label collection, applying the Latin font family.
			List<IWizLabel> wizardLabels = new List<IWizLabel>();
			foreach (object label in selectedSeries)
			{
				wizardLabels.Add(((DataPointSeries)label).Label);
			}
			this.fb.ApplyLatinFont(wizardLabels, this.ucSeriesFontControl.FontMultiselect);
			this.initializing = true;
			foreach (DataRow r in this.selectedRows)
			{
				this.UpdateAutoCheck(r);
			}
			this.initializing = false;
			OnValueChanged();
		}
		private void ucSeriesFontControl_LabelRestored(object sender, EventArgs e)
		{
            // Restores each selected label and resets the font control to defaults before
            // recomputing that row's Automatic flag, with initializing held so font events are
            // ignored.
            initializing = true;
            foreach (DataRow r in this.selectedRows)
            {
                ((DataPointSeries)r["Object"]).Label.Restore();
                this.ucSeriesFontControl.FontMultiselect = new FontMultiselect(new DefaultFontWithAttributes(), this.fb.DefaultFontName, this.fb.DefaultAsianFontName, this.fb.EnableAsianFont);
                this.UpdateAutoCheck(r);
            }
            this.initializing = false;
            OnValueChanged();
        }
	}
}
