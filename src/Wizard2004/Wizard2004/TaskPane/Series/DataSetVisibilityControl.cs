/*
 * Shows each data set of the chart held in fb as a grid row with check boxes for its connection
 * line, regression line and regression line labels, and writes each toggle made outside
 * initialization straight back to that data set. SetControls fills a DataTable bound to the grid
 * and keeps each data set object in a hidden column. The focus handler stores the focused row in
 * the row field, and the check box handlers then write to it. After each write the row is redrawn,
 * the labels column is locked or unlocked by the regression flag, and OnValueChanged is raised.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;



namespace Wizard2004.TaskPane.Series
{
	/// <summary>
	/// Lets the user toggle line, regression line and regression label visibility per data set.
	/// </summary>
	public class DataSetVisibilityControl : BaseValueChangedControl
	{
		#region Data Members
		DataSets chartDataSets;
		#endregion

        #region Properties
        /// <summary>
        /// The as cast yields null instead of throwing when fb does not implement IScatterChart, so
        /// every use must check for null first, as SetControls does.
        /// </summary>
        private IScatterChart scatterChart
        {
            get
            {
                return fb as IScatterChart;
            }
        }
		#endregion

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Backing table for the grid; Add fills its rows by position, so the order of columns
		/// added in the constructor must match the array built there.
		/// </summary>
		private DataTable dt;
		/// <summary>
		/// Focused data row, read by EnableColumns and written to by the check box handlers; it is
		/// refreshed on every focus change and by GetSelectedSeriesName, and is null when no data
		/// row is focused.
		/// </summary>
		private DataRow row;
		private DevExpress.XtraGrid.GridControl grShowMode;
		private DevExpress.XtraGrid.Views.Grid.GridView gvShowMode;
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colShowDSLines;
		private DevExpress.XtraGrid.Columns.GridColumn colRegressionLines;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchbDSLines;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchbRegressionLines;
		private RepositoryItemPopupContainerEdit rPopupFormat;
        private RepositoryItemCheckEdit rchbRegressionLinesLabels;
        private GridColumn colRegressionLinesLabels;

		/// <summary>
		/// Gives callers direct access to the view, for example to hook further grid events.
		/// </summary>
		public GridView GridView
		{
			get { return gvShowMode; }
		}

		protected override bool SetControls()
		{
			// Returns false when fb is not a scatter chart.
			if(scatterChart == null)
				return false;

			// The rows hold the live data sets of the chart, not this clone, so every toggle is
			// written straight to the chart; the clone is kept in chartDataSets.
			chartDataSets = (DataSets)((DataSets)scatterChart.DataSets).Clone();
			// Rows are cleared first so that calling SetControls again rebuilds the list instead
			// of appending duplicates.
			dt.Rows.Clear();
			foreach (DataSets.DataSet ds in scatterChart.DataSets)
				Add(ds, ds.Name, ds.ShowConnectionLine, ds.ShowRegressionLine, ds.ShowRegressionLineLabels);

			// Runs after the rows are in, so the column widths fit the names just loaded.
			gvShowMode.BestFitColumns();

			return true;
		}

		public DataSetVisibilityControl()
		{
			dt = new DataTable();
			dt.Columns.Add("Name", typeof(string));
			dt.Columns.Add("ShowLines", typeof(bool));
			dt.Columns.Add("ShowRegressionLines", typeof(bool));
            dt.Columns.Add("ShowRegressionLinesLabels", typeof(bool));
			// Holds the DataSet itself; no grid column is bound to it, and the handlers cast it
			// back to write the new flag.
			dt.Columns.Add("Object", typeof(object));


			InitializeComponent();
			// The grid only exists after InitializeComponent, so binding must come after it.
			grShowMode.DataSource = dt;

			gvShowMode.MouseWheel += new MouseEventHandler(gvShowMode_MouseWheel);
		}

        /// <summary>
        /// The values go in the same order as the table columns: name, three flags, then the data
        /// set object itself.
        /// </summary>
        private void Add(object obj, string dataSetName, bool showLines, bool showRegressionLines, bool showRegressionLinesLabels)
		{
			dt.Rows.Add(new object[] {dataSetName, showLines, showRegressionLines,showRegressionLinesLabels, obj});
		}

		private void EnableColumns()
		{
            // For example, if the focused row has its regression line unchecked, the labels cell
            // cannot be focused or edited, while its stored labels flag keeps its old value.
            if (row != null)
            {
                // This is a column option, so it follows only the focused row and is set again on
                // every focus change and every toggle.
                colRegressionLinesLabels.OptionsColumn.AllowFocus = colRegressionLinesLabels.OptionsColumn.AllowEdit = (bool)row["ShowRegressionLines"];
            }
		}

        /// <summary>
        /// Clears any multi-selection, then selects and focuses row handle 0, which is the first
        /// row in the view's current sort order.
        /// </summary>
        public void SelectFirstRow()
        {
            int numSelectedRow = gvShowMode.SelectedRowsCount;
            int[] selectedItemIndex = new int[numSelectedRow];

            // Handles are copied before unselecting, because unselecting changes what
            // GetSelectedRows returns.
            for (int i = 0; i < numSelectedRow; i++)
                selectedItemIndex[i] = gvShowMode.GetSelectedRows()[i];

            for (int i = 0; i < numSelectedRow; i++)
                gvShowMode.UnselectRow(selectedItemIndex[i]);

            gvShowMode.SelectRow(0);
            // Setting the focus raises FocusedRowChanged when the focus moves, which updates row
            // and the labels column lock.
            gvShowMode.FocusedRowHandle = 0;
        }

        private void gvShowMode_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            row = gvShowMode.GetFocusedDataRow();
            EnableColumns();
        }

        /// <summary>
        /// Uses the same copy-then-unselect steps as SelectFirstRow before searching for the name.
        /// </summary>
        public void SelectRowFromPreviousTabByObjectName(string serie)
        {
            int numSelectedRow = gvShowMode.SelectedRowsCount;
            int[] selectedItemIndex = new int[numSelectedRow];

            for (int i = 0; i < numSelectedRow; i++)
                selectedItemIndex[i] = gvShowMode.GetSelectedRows()[i];

            for (int i = 0; i < numSelectedRow; i++)
                gvShowMode.UnselectRow(selectedItemIndex[i]);
            
            // Series are matched by name and the first match wins; if none matches, no row is
            // selected and focus stays where it was.
            for (int i = 0; i < gvShowMode.RowCount; i++)
            {
                // Every row built by SetControls holds a data set in the hidden Object column, so
                // this cast relies on rows coming only from there.
                DataSets.DataSet ds = (DataSets.DataSet)gvShowMode.GetDataRow(i)["Object"];
                string objectName = ds.Name;

                if (serie == objectName)
                {
                    gvShowMode.SelectRow(i);
                    gvShowMode.FocusedRowHandle = i;
                    return;
                }
            }


        }

        public string GetSelectedSeriesName()
        {
            // This also updates the row field the handlers write to; with no focused data row it
            // returns an empty string.
            row = gvShowMode.GetFocusedDataRow();
            if (row == null)
                return "";
                // A row whose Object value is null also yields an empty string.
                DataSets.DataSet ds = (DataSets.DataSet)row["Object"];
            if(ds != null)
                return ds.Name;
            return "";
        }

        private void OnVisibilityChanged()
        {
            // EnableColumns must run after the row value is written, so the labels column is
            // locked or unlocked according to the new regression setting.
            this.gvShowMode.RefreshRow(this.gvShowMode.FocusedRowHandle);
            this.EnableColumns();
            // Raised last, so listeners see both the data set and the grid row already updated.
            this.OnValueChanged();
        }


        private void rchbRegressionLines_CheckedChanged(object sender, EventArgs e)
        {
            // Changes are ignored while the base control is initializing, so loading values does
            // not write back to the data sets.
            if (initializing)
                return;
            // The grid value is written first and then copied to the data set, so the row and the
            // chart hold the same flag; the editor belongs to the focused row, which row points
            // to.
            this.row["ShowRegressionLines"] = ((CheckEdit)sender).Checked;
            ((DataSets.DataSet)this.row["Object"]).ShowRegressionLine = (bool)this.row["ShowRegressionLines"];
            OnVisibilityChanged();
        }

        private void rchbDSLines_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            // Same steps as the regression handler, applied to the connection line flag.
            this.row["ShowLines"] = ((CheckEdit)sender).Checked;
            ((DataSets.DataSet)this.row["Object"]).ShowConnectionLine = (bool)this.row["ShowLines"];
            this.OnVisibilityChanged();
        }

        private void rchbRegressionLinesLabels_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;

            // This editor can only be changed while the regression line is on, because
            // EnableColumns locks the column otherwise.
            this.row["ShowRegressionLinesLabels"] = ((CheckEdit)sender).Checked;
            ((DataSets.DataSet)this.row["Object"]).ShowRegressionLineLabels = (bool)this.row["ShowRegressionLinesLabels"];
            this.OnVisibilityChanged();
        }


		/// <summary>
		/// Scrolls exactly one row per wheel event whatever the Delta size; the open editor is
		/// closed first and the default grid scrolling is suppressed.
		/// </summary>
		private void gvShowMode_MouseWheel(object sender, MouseEventArgs e)
		{
			GridView view = sender as GridView;
			view.CloseEditor();
			// For example, a Delta of -120 moves the top row down by one and +120 moves it up by
			// one; a Delta of 0 leaves the view unchanged.
			if (e.Delta < 0)
			{
				view.TopRowIndex += 1;
			}
			else if (e.Delta > 0)
			{
				view.TopRowIndex -= 1;
			}
			DXMouseEventArgs.GetMouseArgs(e).Handled = true;
		}
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components are released, and only when called from Dispose rather than
            // from a finalizer.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSetVisibilityControl));
			this.rchbDSLines = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.rchbRegressionLines = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.rPopupFormat = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.grShowMode = new DevExpress.XtraGrid.GridControl();
			this.gvShowMode = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colShowDSLines = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRegressionLines = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegressionLinesLabels = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rchbRegressionLinesLabels = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.rchbDSLines)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rchbRegressionLines)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rPopupFormat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grShowMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvShowMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbRegressionLinesLabels)).BeginInit();
			this.SuspendLayout();
			// 
			// rchbDSLines
			// 
			resources.ApplyResources(this.rchbDSLines, "rchbDSLines");
			this.rchbDSLines.Name = "rchbDSLines";
			this.rchbDSLines.CheckedChanged += new System.EventHandler(this.rchbDSLines_CheckedChanged);
			// 
			// rchbRegressionLines
			// 
			resources.ApplyResources(this.rchbRegressionLines, "rchbRegressionLines");
			this.rchbRegressionLines.Name = "rchbRegressionLines";
			this.rchbRegressionLines.CheckedChanged += new System.EventHandler(this.rchbRegressionLines_CheckedChanged);
			// 
			// rPopupFormat
			// 
			resources.ApplyResources(this.rPopupFormat, "rPopupFormat");
			this.rPopupFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rPopupFormat.Buttons"))))}
			);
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
			// grShowMode
			// 
			resources.ApplyResources(this.grShowMode, "grShowMode");
			// 
			// grShowMode.EmbeddedNavigator
			// 
			this.grShowMode.EmbeddedNavigator.AccessibleDescription = resources.GetString("grShowMode.EmbeddedNavigator.AccessibleDescription");
			this.grShowMode.EmbeddedNavigator.AccessibleName = resources.GetString("grShowMode.EmbeddedNavigator.AccessibleName");
			this.grShowMode.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grShowMode.EmbeddedNavigator.AllowHtmlTextInToolTip")));
			this.grShowMode.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grShowMode.EmbeddedNavigator.Anchor")));
			this.grShowMode.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grShowMode.EmbeddedNavigator.BackgroundImage")));
			this.grShowMode.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grShowMode.EmbeddedNavigator.BackgroundImageLayout")));
			this.grShowMode.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grShowMode.EmbeddedNavigator.ImeMode")));
			this.grShowMode.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grShowMode.EmbeddedNavigator.TextLocation")));
			this.grShowMode.EmbeddedNavigator.ToolTip = resources.GetString("grShowMode.EmbeddedNavigator.ToolTip");
			this.grShowMode.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grShowMode.EmbeddedNavigator.ToolTipIconType")));
			this.grShowMode.EmbeddedNavigator.ToolTipTitle = resources.GetString("grShowMode.EmbeddedNavigator.ToolTipTitle");
			this.grShowMode.MainView = this.gvShowMode;
			this.grShowMode.Name = "grShowMode";
			this.grShowMode.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rchbRegressionLines,
            this.rchbDSLines,
            this.rchbRegressionLinesLabels});
			this.grShowMode.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gvShowMode});
			// 
			// gvShowMode
			this.gvShowMode.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.FocusedRow.BackColor")));
			this.gvShowMode.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.FocusedRow.ForeColor")));
			this.gvShowMode.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gvShowMode.Appearance.FocusedRow.GradientMode")));
			this.gvShowMode.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("gvShowMode.Appearance.FocusedRow.Image")));
			this.gvShowMode.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gvShowMode.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gvShowMode.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.BackColor")));
			this.gvShowMode.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.ForeColor")));
			this.gvShowMode.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.GradientMode")));
			this.gvShowMode.Appearance.HideSelectionRow.Image = ((System.Drawing.Image)(resources.GetObject("gvShowMode.Appearance.HideSelectionRow.Image")));
			this.gvShowMode.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.gvShowMode.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.gvShowMode.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.SelectedRow.BackColor")));
			this.gvShowMode.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvShowMode.Appearance.SelectedRow.ForeColor")));
			this.gvShowMode.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gvShowMode.Appearance.SelectedRow.GradientMode")));
			this.gvShowMode.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("gvShowMode.Appearance.SelectedRow.Image")));
			this.gvShowMode.Appearance.SelectedRow.Options.UseBackColor = true;
			this.gvShowMode.Appearance.SelectedRow.Options.UseForeColor = true;
			resources.ApplyResources(this.gvShowMode, "gvShowMode");
			this.gvShowMode.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
			this.colShowDSLines,
			this.colRegressionLines,
            this.colRegressionLinesLabels});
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
			this.gvShowMode.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvShowMode_FocusedRowChanged);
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
			this.colName.OptionsColumn.AllowEdit = false;
			this.colName.OptionsColumn.AllowMove = false;
			this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.colName.OptionsColumn.ReadOnly = true;
			this.colName.OptionsColumn.ShowInCustomizationForm = false;
			this.colName.OptionsFilter.AllowFilter = false;
			// 
			// colShowDSLines
			// 
			this.colShowDSLines.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colShowDSLines.AppearanceHeader.GradientMode")));
			this.colShowDSLines.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colShowDSLines.AppearanceHeader.Image")));
			this.colShowDSLines.AppearanceHeader.Options.UseTextOptions = true;
			this.colShowDSLines.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colShowDSLines, "colShowDSLines");
			this.colShowDSLines.ColumnEdit = this.rchbDSLines;
			this.colShowDSLines.FieldName = "ShowLines";
			this.colShowDSLines.MinWidth = 40;
			this.colShowDSLines.Name = "colShowDSLines";
			this.colShowDSLines.OptionsColumn.AllowMove = false;
			this.colShowDSLines.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colShowDSLines.OptionsColumn.ShowInCustomizationForm = false;
			this.colShowDSLines.OptionsFilter.AllowFilter = false;
			// 
			// colRegressionLines
			// 
			this.colRegressionLines.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colRegressionLines.AppearanceHeader.GradientMode")));
			this.colRegressionLines.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colRegressionLines.AppearanceHeader.Image")));
			this.colRegressionLines.AppearanceHeader.Options.UseTextOptions = true;
			this.colRegressionLines.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.colRegressionLines, "colRegressionLines");
			this.colRegressionLines.ColumnEdit = this.rchbRegressionLines;
			this.colRegressionLines.FieldName = "ShowRegressionLines";
			this.colRegressionLines.MinWidth = 110;
			this.colRegressionLines.Name = "colRegressionLines";
			this.colRegressionLines.OptionsColumn.AllowMove = false;
			this.colRegressionLines.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colRegressionLines.OptionsColumn.ShowInCustomizationForm = false;
			this.colRegressionLines.OptionsFilter.AllowFilter = false;
            // 
            // colRegressionLinesLabels
            // 
            this.colRegressionLinesLabels.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colRegressionLinesLabels.AppearanceHeader.GradientMode")));
            this.colRegressionLinesLabels.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colRegressionLinesLabels.AppearanceHeader.Image")));
            this.colRegressionLinesLabels.AppearanceHeader.Options.UseTextOptions = true;
            this.colRegressionLinesLabels.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRegressionLinesLabels, "colRegressionLinesLabels");
            this.colRegressionLinesLabels.ColumnEdit = this.rchbRegressionLinesLabels;
            this.colRegressionLinesLabels.FieldName = "ShowRegressionLinesLabels";
            this.colRegressionLinesLabels.MinWidth = 175;
            this.colRegressionLinesLabels.Name = "colRegressionLinesLabels";
            this.colRegressionLinesLabels.OptionsColumn.AllowMove = false;
            this.colRegressionLinesLabels.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRegressionLinesLabels.OptionsColumn.ShowInCustomizationForm = false;
            this.colRegressionLinesLabels.OptionsFilter.AllowFilter = false;
            // 
            // rchbRegressionLinesLabels
            // 
            resources.ApplyResources(this.rchbRegressionLinesLabels, "rchbRegressionLinesLabels");
            this.rchbRegressionLinesLabels.Name = "rchbRegressionLinesLabels";
            this.rchbRegressionLinesLabels.CheckedChanged += new System.EventHandler(this.rchbRegressionLinesLabels_CheckedChanged);
            // 
			// DataSetVisibilityControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grShowMode);
			this.Name = "DataSetVisibilityControl";
			((System.ComponentModel.ISupportInitialize)(this.rchbDSLines)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rchbRegressionLines)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rPopupFormat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grShowMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvShowMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchbRegressionLinesLabels)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
