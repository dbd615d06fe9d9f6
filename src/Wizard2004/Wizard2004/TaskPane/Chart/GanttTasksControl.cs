/*
 * Shows the chart policy's tasks in a grid with a check column, and turns each task's shading on
 * (WizColor.GanttTaskShading) or off (null) as rows are checked or buttons are pressed, then
 * reports the change through OnValueChanged. SetControls rebuilds the rows from Chart.Tasks,
 * checking a row when its task already has shading. Each button's numeric Tag picks the action:
 * 0–3 shade tasks by ColumnIndex, 4 shades all and 5 clears all. badInternalChange is raised while
 * the batch methods rewrite check cells, so the check handler ignores those edits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using DevExpress.XtraEditors;
using System.Resources;

namespace Wizard2004.TaskPane.Chart
{
	public class GanttTasksControl : BaseValueChangedControl
	{
		/// <summary>
		/// Row values are added as name, shading flag and task, in the order AddRow passes them.
		/// </summary>
		private DataTable dtData;
		/// <summary>
		/// Kept current by FocusedRowChanged; the check handler writes the edited value into this
		/// row.
		/// </summary>
		private DataRow drFocused;
		/// <summary>
		/// True only while SelectByColumn or SelectAll are rewriting cells.
		/// </summary>
		private bool badInternalChange;
		private IContainer components;
		private GroupControl groupControl1;
		private PanelControlEx panelControlEx1;
		private DevExpress.XtraGrid.GridControl gridControlTasks;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewTasks;
		private GridColumn colName;
		private GridColumn colSelected;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
		private LabelControl label1;
		private SimpleButton btnSelectAll;
		private SimpleButton btnSelectOrder;
		private SimpleButton btnSelectPosition;
		private SimpleButton btnSelectWatfall;
		private SimpleButton btnSelectShading;
		private SimpleButton btnDeSelectAll;

		/// <summary>
		/// Null when chartPolicy is not a Gantt policy; SetControls and both batch selectors then
		/// do nothing.
		/// </summary>
		private IGanttChartPolicy Chart
		{
			get { return this.chartPolicy as IGanttChartPolicy; }
		}

		private void AddRow(WizTask t, string name, bool isHl)
		{
			dtData.Rows.Add(name, isHl, t);
		}

		private void gridViewFiles_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			drFocused = gridViewTasks.GetFocusedDataRow();
		}

		/// <summary>
		/// With three tasks, one of them shaded, this yields three rows with one checked; returns
		/// false when there is no chart.
		/// </summary>
		protected override bool SetControls()
		{
			if (this.Chart == null)
			{
				return false;
			}

			dtData.Rows.Clear();

			foreach (WizTask t in this.Chart.Tasks.Values)
			{
				AddRow(t, t.Name, t.ShadingColor != null);
			}

			return true;
		}

		private void CheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			// Skips edits made during initialization or batch updates, so shading is not set a
			// second time.
			if (initializing) return;
			if (badInternalChange) return;

			drFocused[(string)colSelected.FieldName] = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;

			var t = (WizTask)drFocused[(string)colName.FieldName];
			t.ShadingColor = (bool)drFocused[(string)colSelected.FieldName] ? WizColor.GanttTaskShading : null;

			OnValueChanged();
		}

		/// <summary>
		/// Only adds shading; tasks in other columns keep their state. Tasks are updated from the
		/// chart first, then visible rows' check cells are set to match.
		/// </summary>
		private void SelectByColumn(int columnIndex)
		{
			if (this.Chart == null) return;

			badInternalChange = true;
			foreach (WizTask t in this.Chart.Tasks.Values)
			{
				if (t.ColumnIndex == columnIndex) SetTaskHighlite(t, true);
			}
			DataRow dr;
			int hr = gridViewTasks.GetVisibleRowHandle(0);
			while (hr != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
			{
				dr = gridViewTasks.GetDataRow(hr);
				if (dr[colName.FieldName] != null)
				{
					WizTask t = (WizTask)dr[colName.FieldName];
					if (t.ColumnIndex == columnIndex) dr[colSelected.FieldName] = true;
				}
				hr = gridViewTasks.GetNextVisibleRow(hr);
			}
			// Repaints the cells changed through the data rows.
			gridViewTasks.Invalidate();
			badInternalChange = false;
		}

		private void SelectAll(bool select)
		{
			if (this.Chart == null) return;

			badInternalChange = true;
			foreach (WizTask t in this.Chart.Tasks.Values)
			{
				SetTaskHighlite(t, select);
			}

			DataRow dr;
			int hr = gridViewTasks.GetVisibleRowHandle(0);
			while (hr != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
			{
				dr = gridViewTasks.GetDataRow(hr);
				if (dr[colSelected.FieldName] != null) dr[colSelected.FieldName] = select;
				hr = gridViewTasks.GetNextVisibleRow(hr);
			}
			gridViewTasks.Invalidate();
			badInternalChange = false;
		}

		private void SetTaskHighlite(WizTask t, bool val)
		{
			t.ShadingColor = val ? WizColor.GanttTaskShading : null;
		}

		private void ButtonClick(object sender, EventArgs e)
		{
			int nCol;
			// Non-numeric tags end the click early; for example Tag "3" runs SelectByColumn(3) and
			// Tag "5" runs SelectAll(false).
			if (!int.TryParse(((DevExpress.XtraEditors.SimpleButton)sender).Tag.ToString(), out nCol))
				return;

			switch (nCol)
			{
				case 0:
				case 1:
				case 2:
				case 3:
					SelectByColumn(nCol);
					break;

				case 4:
					SelectAll(true);
					break;

				case 5:
					SelectAll(false);
					break;
			}
			// Raised for every numeric tag, including values outside 0–5.
			OnValueChanged();
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GanttTasksControl));
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.gridControlTasks = new DevExpress.XtraGrid.GridControl();
			this.gridViewTasks = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.panelControlEx1 = new DevExpress.XtraEditors.PanelControlEx();
			this.label1 = new DevExpress.XtraEditors.LabelControl();
			this.btnSelectAll = new DevExpress.XtraEditors.SimpleButton();
			this.btnSelectOrder = new DevExpress.XtraEditors.SimpleButton();
			this.btnSelectPosition = new DevExpress.XtraEditors.SimpleButton();
			this.btnSelectWatfall = new DevExpress.XtraEditors.SimpleButton();
			this.btnSelectShading = new DevExpress.XtraEditors.SimpleButton();
			this.btnDeSelectAll = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlTasks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewTasks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlEx1)).BeginInit();
			this.panelControlEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupControl1
			// 
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Controls.Add(this.gridControlTasks);
			this.groupControl1.Controls.Add(this.panelControlEx1);
			this.groupControl1.Name = "groupControl1";
			// 
			// gridControlTasks
			// 
			resources.ApplyResources(this.gridControlTasks, "gridControlTasks");
			this.gridControlTasks.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlTasks.EmbeddedNavigator.AccessibleDescription");
			this.gridControlTasks.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlTasks.EmbeddedNavigator.AccessibleName");
			this.gridControlTasks.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControlTasks.EmbeddedNavigator.AllowHtmlTextInToolTip")));
			this.gridControlTasks.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlTasks.EmbeddedNavigator.Anchor")));
			this.gridControlTasks.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlTasks.EmbeddedNavigator.BackgroundImage")));
			this.gridControlTasks.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControlTasks.EmbeddedNavigator.BackgroundImageLayout")));
			this.gridControlTasks.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlTasks.EmbeddedNavigator.ImeMode")));
			this.gridControlTasks.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlTasks.EmbeddedNavigator.TextLocation")));
			this.gridControlTasks.EmbeddedNavigator.ToolTip = resources.GetString("gridControlTasks.EmbeddedNavigator.ToolTip");
			this.gridControlTasks.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlTasks.EmbeddedNavigator.ToolTipIconType")));
			this.gridControlTasks.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlTasks.EmbeddedNavigator.ToolTipTitle");
			this.gridControlTasks.MainView = this.gridViewTasks;
			this.gridControlTasks.Name = "gridControlTasks";
			this.gridControlTasks.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit});
			this.gridControlTasks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTasks});
			// 
			// gridViewTasks
			// 
			this.gridViewTasks.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewTasks.Appearance.FocusedRow.BackColor")));
			this.gridViewTasks.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewTasks.Appearance.FocusedRow.ForeColor")));
			this.gridViewTasks.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewTasks.Appearance.FocusedRow.GradientMode")));
			this.gridViewTasks.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("gridViewTasks.Appearance.FocusedRow.Image")));
			this.gridViewTasks.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gridViewTasks.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gridViewTasks.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewTasks.Appearance.HideSelectionRow.BackColor")));
			this.gridViewTasks.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewTasks.Appearance.HideSelectionRow.ForeColor")));
			this.gridViewTasks.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewTasks.Appearance.HideSelectionRow.GradientMode")));
			this.gridViewTasks.Appearance.HideSelectionRow.Image = ((System.Drawing.Image)(resources.GetObject("gridViewTasks.Appearance.HideSelectionRow.Image")));
			this.gridViewTasks.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.gridViewTasks.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.gridViewTasks.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewTasks.Appearance.SelectedRow.BackColor")));
			this.gridViewTasks.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewTasks.Appearance.SelectedRow.ForeColor")));
			this.gridViewTasks.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewTasks.Appearance.SelectedRow.GradientMode")));
			this.gridViewTasks.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("gridViewTasks.Appearance.SelectedRow.Image")));
			this.gridViewTasks.Appearance.SelectedRow.Options.UseBackColor = true;
			this.gridViewTasks.Appearance.SelectedRow.Options.UseForeColor = true;
			resources.ApplyResources(this.gridViewTasks, "gridViewTasks");
			this.gridViewTasks.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colSelected});
			this.gridViewTasks.GridControl = this.gridControlTasks;
			this.gridViewTasks.Name = "gridViewTasks";
			this.gridViewTasks.OptionsCustomization.AllowColumnMoving = false;
			this.gridViewTasks.OptionsCustomization.AllowFilter = false;
			this.gridViewTasks.OptionsCustomization.AllowGroup = false;
			this.gridViewTasks.OptionsMenu.EnableColumnMenu = false;
			this.gridViewTasks.OptionsMenu.EnableFooterMenu = false;
			this.gridViewTasks.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridViewTasks.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewTasks.OptionsSelection.UseIndicatorForSelection = false;
			this.gridViewTasks.OptionsView.ShowGroupPanel = false;
			this.gridViewTasks.OptionsView.ShowIndicator = false;
			this.gridViewTasks.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
			this.gridViewTasks.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewFiles_FocusedRowChanged);
			// 
			// colName
			// 
			this.colName.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colName.AppearanceHeader.GradientMode")));
			this.colName.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colName.AppearanceHeader.Image")));
			this.colName.AppearanceHeader.Options.UseTextOptions = true;
			this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colName, "colName");
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.OptionsColumn.AllowMove = false;
			this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.colName.OptionsColumn.ReadOnly = true;
			this.colName.OptionsColumn.ShowInCustomizationForm = false;
			this.colName.OptionsFilter.AllowFilter = false;
			this.colName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// colSelected
			// 
			this.colSelected.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colSelected.AppearanceHeader.GradientMode")));
			this.colSelected.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colSelected.AppearanceHeader.Image")));
			this.colSelected.AppearanceHeader.Options.UseTextOptions = true;
			this.colSelected.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colSelected, "colSelected");
			this.colSelected.ColumnEdit = this.repositoryItemCheckEdit;
			this.colSelected.FieldName = "Selected";
			this.colSelected.MaxWidth = 70;
			this.colSelected.MinWidth = 70;
			this.colSelected.Name = "colSelected";
			this.colSelected.OptionsColumn.AllowMove = false;
			this.colSelected.OptionsColumn.AllowSize = false;
			this.colSelected.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colSelected.OptionsColumn.FixedWidth = true;
			this.colSelected.OptionsColumn.ShowInCustomizationForm = false;
			this.colSelected.OptionsFilter.AllowFilter = false;
			this.colSelected.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
			// 
			// repositoryItemCheckEdit
			// 
			resources.ApplyResources(this.repositoryItemCheckEdit, "repositoryItemCheckEdit");
			this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
			this.repositoryItemCheckEdit.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
			// 
			// panelControlEx1
			// 
			resources.ApplyResources(this.panelControlEx1, "panelControlEx1");
			this.panelControlEx1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControlEx1.Appearance.BackColor")));
			this.panelControlEx1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControlEx1.Appearance.GradientMode")));
			this.panelControlEx1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControlEx1.Appearance.Image")));
			this.panelControlEx1.Appearance.Options.UseBackColor = true;
			this.panelControlEx1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControlEx1.Controls.Add(this.label1);
			this.panelControlEx1.Controls.Add(this.btnSelectAll);
			this.panelControlEx1.Controls.Add(this.btnSelectOrder);
			this.panelControlEx1.Controls.Add(this.btnSelectPosition);
			this.panelControlEx1.Controls.Add(this.btnSelectWatfall);
			this.panelControlEx1.Controls.Add(this.btnSelectShading);
			this.panelControlEx1.Controls.Add(this.btnDeSelectAll);
			this.panelControlEx1.Name = "panelControlEx1";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// btnSelectAll
			// 
			resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Tag = "4";
			this.btnSelectAll.Click += new System.EventHandler(this.ButtonClick);
			// 
			// btnSelectOrder
			// 
			resources.ApplyResources(this.btnSelectOrder, "btnSelectOrder");
			this.btnSelectOrder.Name = "btnSelectOrder";
			this.btnSelectOrder.Tag = "0";
			this.btnSelectOrder.Click += new System.EventHandler(this.ButtonClick);
			// 
			// btnSelectPosition
			// 
			resources.ApplyResources(this.btnSelectPosition, "btnSelectPosition");
			this.btnSelectPosition.Name = "btnSelectPosition";
			this.btnSelectPosition.Tag = "1";
			this.btnSelectPosition.Click += new System.EventHandler(this.ButtonClick);
			// 
			// btnSelectWatfall
			// 
			resources.ApplyResources(this.btnSelectWatfall, "btnSelectWatfall");
			this.btnSelectWatfall.Name = "btnSelectWatfall";
			this.btnSelectWatfall.Tag = "3";
			this.btnSelectWatfall.Click += new System.EventHandler(this.ButtonClick);
			// 
			// btnSelectShading
			// 
			resources.ApplyResources(this.btnSelectShading, "btnSelectShading");
			this.btnSelectShading.Name = "btnSelectShading";
			this.btnSelectShading.Tag = "2";
			this.btnSelectShading.Click += new System.EventHandler(this.ButtonClick);
			// 
			// btnDeSelectAll
			// 
			resources.ApplyResources(this.btnDeSelectAll, "btnDeSelectAll");
			this.btnDeSelectAll.Name = "btnDeSelectAll";
			this.btnDeSelectAll.Tag = "5";
			this.btnDeSelectAll.Click += new System.EventHandler(this.ButtonClick);
			// 
			// GanttTasksControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupControl1);
			this.Name = "GanttTasksControl";
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlTasks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewTasks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlEx1)).EndInit();
			this.panelControlEx1.ResumeLayout(false);
			this.panelControlEx1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


	}
}
