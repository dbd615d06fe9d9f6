/*
 * Lists a chart policy's data sets in a grid and edits the color, pattern and font of the selected
 * series. Each row shows an automatic-style checkbox, a name and a drawn style preview.
 * SetControls fills the backing DataTable from the policy's data sets. When the grid selection
 * changes, the selected DataRows are copied into selectedRows and the last one's style is loaded
 * into the color, pattern and font editors. Each editor handler then writes its value into the
 * style of every row in selectedRows, refreshes the chart through the policy, repaints the
 * previews and raises OnValueChanged. Other tabs can restore a selection by object key or by the
 * remembered row index.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using RenreTra;
using Wizard2004.Controls;

namespace Wizard2004.TaskPane.Series
{
	public class DataSetStyleControl
		: BaseValueChangedControl
	{
		//Fields
		ArrayList selectedRows = new ArrayList();
		/// <summary>
		/// Row handle stored through FocusedDataRow; SelectRowFromPreviousTab selects this handle
		/// again.
		/// </summary>
		int selectedRowIdx;

		#region Fields => related to BaseValueChangedControl
		/// <summary>
		/// Data sets taken from the policy in SetControls; each one that has an AreaStyle becomes
		/// one grid row.
		/// </summary>
		ICollection dataSets;
		/// <summary>
		/// Backing table of the grid; Add writes its columns by position, so the column order set
		/// in the constructor must not change.
		/// </summary>
		DataTable dt;
		/// <summary>
		/// Last DataRow read by a getter or by the selection handler, shared between them.
		/// </summary>
		DataRow row;
		#endregion
		#region Fields => Windows.Forms components
		private System.ComponentModel.IContainer components;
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
		public int FocusedDataRow
		{
			// Write-only; it only records the index and does not move the grid focus.
			set => this.selectedRowIdx = value;
		}

		public DevExpress.XtraGrid.Views.Grid.GridView GridView
		{
			get => this.gvShowMode;
		}
		#endregion

		/// <summary>
		/// Used to set the control with the current value of the policy object
		/// </summary>
		protected override bool SetControls()
		{
			// Any policy other than BubbleChartPolicy leaves the grid untouched and reports false.
			BubbleChartPolicy p = fb as BubbleChartPolicy;
			if (p == null)
                return false;

            colorOptions.InitThePalette(WizColor.WizardColors, null);
            patternOptions.InitThePalette(PatternStyle.WizardPatterns, null);

			{
				// The same policy object is read through its XYChartPolicy view to reach dataSets.
				XYChartPolicy xyp = (XYChartPolicy)p;

				this.dataSets = xyp.dataSets;

                // Only the font and pattern groups apply to this kind of chart; the line and
                // marker groups stay hidden.
                this.groupSeriesFont.Visible = true;
                this.groupBoxLineStyle.Visible = false;
				this.groupPatterns.Visible = true;
                this.groupBoxMarker.Visible = false;

			}
			bool custom=false;
			AreaStyle s = null;

			// Rows are rebuilt from scratch on each call; BeginUpdate/EndUpdate repaint the grid
			// once instead of once per row.
			dt.Rows.Clear();
			gvShowMode.BeginUpdate();

			if (this.dataSets != null)
			{
				// init values array
				foreach(DataSets.DataSet ds in this.dataSets)
				{
					s = ds.AreaStyle;
					if (s!=null)
					{
						string name = ds.ToString();
						// Names beginning with "/a" are swapped for the display name the data set
						// provides.
						if (ds.ToString().StartsWith("/a"))
						{
							name=ds.GetNameForDisplay();
						}

						// The Automatic column is true only when neither color nor pattern is
						// custom; a custom color alone clears it.
						custom = !s.IsColorCustom && !s.IsPatternCustom;
						// Add inserts at index 0, so grid order is the reverse of dataSets: data
						// sets A, B, C give rows C, B, A.
						this.Add(name, custom, s,ds.ObjectKey,ds);
					}
				}
			}

			// SelectFirstRow then selects row 0, which is the last data set in dataSets.
			gvShowMode.EndUpdate();
			//Select first row
			this.SelectFirstRow();

			return true;

		}
		#region Constructor
		public DataSetStyleControl()
		{
			// Required for Windows Form Designer support
			dt = new DataTable();

			// Indices 0 to 5 here match the positional writes in Add.
			dt.Columns.Add("Automatic", typeof(bool));
			dt.Columns.Add("Name", typeof(string));
			dt.Columns.Add("StylePreview", typeof(string));
			dt.Columns.Add("Style", typeof(AreaStyle));
			dt.Columns.Add("ObjectKey", typeof(object));
			dt.Columns.Add("Object", typeof(object));

			this.InitializeComponent();

			// The DataSource is bound after InitializeComponent because the grid does not exist
			// before it.
			this.grShowMode.DataSource = dt;
		}
		#endregion
		/// <summary>
		/// Select the nth series from the preview area
		/// </summary>       
		public void SelectRowFromPreviousTabByObjectIndex(Int32 serie)
		{
			// Selected handles are copied into an array first, because unselecting rows changes
			// what GetSelectedRows returns.
			this.selectedRows.Clear();
			var rowCount = this.gvShowMode.SelectedRowsCount;
			var deselectIndx = new Int32[rowCount];
			for (var indexCounter = 0; indexCounter < rowCount; indexCounter++)
			{
				deselectIndx[indexCounter] = this.gvShowMode.GetSelectedRows()[indexCounter];
			}
			for (var indexCounter = 0; indexCounter < rowCount; indexCounter++)
			{
				this.gvShowMode.UnselectRow(deselectIndx[indexCounter]);
			}
			for (var x = 0; x < this.gvShowMode.RowCount; x++)
			{
				// ObjectKey is read as a string and parsed, so key "2" matches serie 2; the first
				// match is selected and focused and the scan stops.
				var key = (string)gvShowMode.GetDataRow(x)["ObjectKey"];
				if (Convert.ToInt32(key)!=serie)
					continue;

				this.gvShowMode.SelectRow(x);
				gvShowMode.FocusedRowHandle = x;
				this.FocusedDataRow = x;
				return;
			}
		}
		/// <summary>
		/// Select the nth series from the preview area
		/// </summary>
		public void SelectRowFromPreviousTabByObjectName(string serie)
		{
			this.selectedRows.Clear();
			var rowCount = this.gvShowMode.SelectedRowsCount;
			var deselectIndx = new Int32[rowCount];
			for (var indexCounter = 0; indexCounter < rowCount; indexCounter++)
			{
				deselectIndx[indexCounter] = this.gvShowMode.GetSelectedRows()[indexCounter];
			}
			for (var indexCounter = 0; indexCounter < rowCount; indexCounter++)
			{
				this.gvShowMode.UnselectRow(deselectIndx[indexCounter]);
			}
			for (var x = 0; x < this.gvShowMode.RowCount; x++)
			{
				var key = (string)gvShowMode.GetDataRow(x)["ObjectKey"];
				// Plain string equality against ObjectKey; if no row matches, the grid is left
				// with nothing selected.
				if (serie!=key)
					continue;

				this.gvShowMode.SelectRow(x);
				gvShowMode.FocusedRowHandle = x;
				this.FocusedDataRow = x;
				return;
			}
		}


		// returns the text of the selected item
		public string GetSelectedSeriesName()
		{
			// Uses the focused row, not the selected one, and stores it in the shared row field.
			this.row = this.gvShowMode.GetFocusedDataRow();
			return (string)row["ObjectKey"];
		}
		public int GetSelectedSeriesIndex()
		{
			this.row = this.gvShowMode.GetFocusedDataRow();
			return Convert.ToInt32((string)row["ObjectKey"]);
		}
		public object GetSelectedSeries()
		{
			// GetFirstSelectedRow falls back to handle 0, so with no selection the first row's
			// series is returned; null only when no data row exists there.
			this.row = this.gvShowMode.GetDataRow(this.GetFirstSelectedRow());

			if (row != null)	
				return row["Object"];

			return null;
		}
		#region Select rows methods

		/// <summary>
		/// Selects the first row which is default to have automatic color/pattern
		/// </summary>       
		public void SelectFirstRow()
		{
			this.selectedRows.Clear();
			int rowCount = this.gvShowMode.SelectedRowsCount;
			int[] deselectIndx = new int[rowCount];
			for (int indexCounter = 0; indexCounter < rowCount; indexCounter++)
			{
				deselectIndx[indexCounter] = this.gvShowMode.GetSelectedRows()[indexCounter];
			}
			for (int indexCounter = 0; indexCounter < rowCount; indexCounter++)
			{
                this.gvShowMode.UnselectRow(deselectIndx[indexCounter]);
			}

                // Handle 0 is the last data set because Add prepends; the focus and FocusedDataRow
                // are moved with the selection.
                this.gvShowMode.SelectRow(0);
                this.gvShowMode.FocusedRowHandle = 0;
                this.FocusedDataRow = 0;

		}
		// Select the selected rows in the previous tab
		public void SelectRowFromPreviousTab()
		{
			this.selectedRows.Clear();
			int rowCount = this.gvShowMode.SelectedRowsCount;
			int[] deselectIndx = new int[rowCount];
			for (int indexCounter = 0; indexCounter < rowCount; indexCounter++)
			{
				deselectIndx[indexCounter] = this.gvShowMode.GetSelectedRows()[indexCounter];
			}
			for (int indexCounter = 0; indexCounter < rowCount; indexCounter++)
			{
				this.gvShowMode.UnselectRow(deselectIndx[indexCounter]);
			}				
                // Restores the handle last given to FocusedDataRow, then rebuilds selectedRows so
                // the editor handlers act on it; the focus is not moved.
                this.gvShowMode.SelectRow(this.selectedRowIdx);

			this.SetSelectedRows();
		}
		#endregion

		#region Used to get the selected text and related value
		public int GetFirstSelectedRow()
		{
			int[] sRows = this.gvShowMode.GetSelectedRows();

			// Returns 0 when nothing is selected or the first handle is negative, since negative
			// handles are not data rows.
			if (sRows.Length == 0 || sRows[0] < 0)
				return 0;

			return (int)sRows[0];
		}
		#endregion

		#region Used to add and remove values to and from listbox
		void Add(string text, bool automaticStyle, AreaStyle seriesStyle, object objKey,object series)
		{
			DataRow newrow= dt.NewRow();

			newrow[0] = automaticStyle;
			newrow[1] = text;
			newrow[2] = string.Empty;
			newrow[3] = seriesStyle;
			newrow[4] = objKey;
			newrow[5] = series; //store series object for easy reach.

			// Prepending reverses the input order of the rows.
			dt.Rows.InsertAt(newrow, 0);


		}


		#endregion


		#region Helper routines

		#region Evaluates selected rows
		/// <summary>
		/// Initializes the field "selectedRows" with the selected rows
		/// </summary>
		void SetSelectedRows()
		{
            selectedRows.Clear();
			for (int i = 0; i < this.gvShowMode.SelectedRowsCount; ++i)
			{
				// Negative handles are skipped, so selectedRows holds data rows only, in the order
				// of the grid's selection list.
				if (gvShowMode.GetSelectedRows()[i] >= 0)
					selectedRows.Add(this.gvShowMode.GetDataRow(gvShowMode.GetSelectedRows()[i]));
			}
		}
		#endregion
		#region Updating controls

		void UpdateFonts()
		{
			var oneSeries = GetSelectedSeries();
			var ds = oneSeries as DataSets.DataSet;
			if(oneSeries!=null && ds != null)
			{
				// The font editor gets the data set's own font along with the policy's default
				// Western and Asian font names and its Asian-font switch.
				ucSeriesFontControl.FontMultiselect = new FontMultiselect(ds.CustomFont, ((IChartPolicyBase)this.fb).DefaultFontName, ((IChartPolicyBase)fb).DefaultAsianFontName, ((IChartPolicyBase)fb).EnableAsianFont);
			}			
		}
		void UpdateSelection(AreaStyle s)
		{

			// Each handler is detached while Checked is set from the style, so loading a row does
			// not rewrite the styles of all selected rows.
			checkBoxAutoPattern.CheckedChanged -= new System.EventHandler(this.checkBoxAutoPattern_CheckedChanged);
			checkBoxAutoPattern.Checked = !s.IsPatternCustom;
			this.checkBoxAutoPattern.CheckedChanged += new System.EventHandler(this.checkBoxAutoPattern_CheckedChanged);

			checkBoxAutoColor.CheckedChanged -= new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
			checkBoxAutoColor.Checked = !s.IsColorCustom;
			this.checkBoxAutoColor.CheckedChanged += new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);

			colorOptions.SetSelection(s.Color);
			// Pattern swatches are drawn in the series color.
			patternOptions.PatternForeColor = s.Color;
			patternOptions.SetSelection(s.Pattern);	     

            this.groupBoxLineStyle.Visible = false;
            this.groupPatterns.Visible = true;
            this.groupBoxMarker.Visible = false;

		}

		void UpdateAutoCheck(DataRow dRow)
		{
			var s = (AreaStyle)dRow["Style"];
			if (s != null)
			{
                // Automatic mirrors CustomSettings, so the checkbox cell follows changes made
                // through the editors.
                dRow["Automatic"] = !s.CustomSettings;
			}
		}
		#endregion
		#endregion
		#region Events

		#region Drawing the style preview inclusively markers
		private void gvShowMode_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			if (e.Column.FieldName == "StylePreview")
			{
				DataRow row = this.gvShowMode.GetDataRow(e.RowHandle);
				// The preview is inset by 2 on the left and top and shrunk by 6: bounds
				// (10,5,100,20) become (12,7,94,14).
				Rectangle r = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width - 6, e.Bounds.Height - 6);
				var style = (AreaStyle)row["Style"];

				// A line style draws its series preview; any other style that has a custom style
				// draws that.
				var sLS = style as ISeriesLineStyle;
			    if (sLS != null)
					sLS.SeriesStyle.DrawPreview(e.Graphics, r, 1f);
				else
				{
					var cst = style as ICustomStyle;
					if (cst != null)
						cst.Style.DrawPreview(e.Graphics, r);
				}

				// For bubble policies the AreaStyle also draws its own preview on the same
				// rectangle.
				if (this.fb is BubbleChartPolicy)
                {
                    var aStyle = style;
                    // logic related to Bubble chart for its own style
                    aStyle?.DrawPreview(e.Graphics, r);
                }

                // Marks the cell as drawn so the grid does not paint the empty StylePreview text
                // over the preview.
                e.Handled = true;
			}
		}
		#endregion


		private void gvShowMode_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			//get all selected items - save them to list to have an updated list
			//savd values in the list are for update if an option changed
			this.SetSelectedRows();

			if (this.selectedRows.Count > 0)
			{
				// With several rows selected, the last entry in selectedRows decides what the
				// editors show.
				this.row = (DataRow)this.selectedRows[(this.selectedRows).Count - 1];
				//use its style values to "initialize" user control
				if (this.fb is BubbleChartPolicy)
				{
					var st = (AreaStyle)this.row["Style"];
					if (st != null)
					{
						UpdateSelection(st);
						UpdateFonts();
					}
				}
			}
		}
		//Update automatic check if user
		private void checkBoxAutoColor_CheckedChanged(object sender, System.EventArgs e)
		{
			foreach (DataRow row in selectedRows)//iterate over values of properties for "Bubble chart"
			{
				var sKey = (string) row["ObjectKey"];
				var s = (AreaStyle)row["Style"];

				//set style of style preview
				if (fb is XYChartPolicy)
				{
					// Checked: the style computes its automatic color and the palette shows it.
					// Unchecked: the current color is kept and only marked custom.
					if (checkBoxAutoColor.Checked == true)
					{
						s.SetAutoColor();
						this.colorOptions.SetSelection(s.Color);
						
					}
					else
					{
						s.IsColorCustom = true;
					}

                    // Runs once per selected row, so the chart is recalculated once for each of
                    // them.
                    RecalculateBubbleChart();
				}
				UpdateAutoCheck(row);
                
			}
			this.gvShowMode.Invalidate();
			// Keeps the pattern swatches in the color now shown by the color editor.
			patternOptions.PatternForeColor = this.colorOptions.Color;
			OnValueChanged();

		}

		private void RecalculateBubbleChart()
		{
			// Chart objects are updated from the styles before the chart is recalculated.
			fb.UpdateChartObjects();
			((IChartPolicyBase)fb).RecalculateChart();
		}

		private void checkBoxAutoPattern_CheckedChanged(object sender, System.EventArgs e)
		{
			foreach (DataRow row in selectedRows)
			{
				var sKey = (string)row["ObjectKey"];
				var s = (AreaStyle)row["Style"];

				//set style of style preview
				if (fb is XYChartPolicy)
				{
					// Checked restores the automatic pattern and shows it; unchecked keeps the
					// current pattern marked as custom.
					if (checkBoxAutoPattern.Checked == true)
					{
						//set "auto" settings for automatic
						s.SetAutoPattern();
						patternOptions.SetSelection(s.Pattern);
					}
					else
					{
						//remove from "auto settings"
						s.IsPatternCustom = true;
					}
					RecalculateBubbleChart();
				}
				UpdateAutoCheck(row);

			}
			this.gvShowMode.Invalidate();

			OnValueChanged();
		}

		//inserted for "icon / line" in wizard; 
		private void colorOptions_ColorClicked(object sender, ColorOptions.ColorEventArgs e)
		{
			foreach (DataRow row in selectedRows)
			{
				var sKey = (string)row["ObjectKey"];
				var s = (AreaStyle)row["Style"];

				if(fb is BubbleChartPolicy)
				{
					// The clicked color is set on the style and marked custom; this only happens
					// under a bubble policy.
					s.SetColor(e.NewColor, true);										

					//propertypage problem with change of color
					RecalculateBubbleChart();
				}
				//remove old values when user set new color
				checkBoxAutoColor.CheckedChanged -= new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);
				checkBoxAutoColor.Checked = false;//must be unchecked, or user made automatic selection is not set correct
				this.checkBoxAutoColor.CheckedChanged += new System.EventHandler(this.checkBoxAutoColor_CheckedChanged);

				UpdateAutoCheck(row);
			}
			this.gvShowMode.Invalidate();

			// The editors are synced once after the loop, whatever the number of selected rows.
			this.colorOptions.SetSelection(e.NewColor);

			patternOptions.PatternForeColor = e.NewColor;

			OnValueChanged();
		}


		private void patternOptions_PatternClicked(object sender, PatternOptions.PatternEventArgs e)
		{		 
			foreach (DataRow row in selectedRows)
			{
				var sKey = (string)row["ObjectKey"];
				var s = (AreaStyle)row["Style"];
				if (fb is XYChartPolicy)
				{
					// Applied under any XYChartPolicy, unlike the color handler, which requires
					// BubbleChartPolicy.
					s.SetPattern(e.NewPattern, true);
					//propertypage problem with change of color
					RecalculateBubbleChart();
				}

				checkBoxAutoPattern.CheckedChanged -= new System.EventHandler(this.checkBoxAutoPattern_CheckedChanged);
				checkBoxAutoPattern.Checked = false;//must be unchecked, or user made automatic selection is not set correct
				this.checkBoxAutoPattern.CheckedChanged += new System.EventHandler(this.checkBoxAutoPattern_CheckedChanged);

				UpdateAutoCheck(row);
			}

			this.gvShowMode.Invalidate();

			OnValueChanged();
		}



		private void markerStyleOptions_MarkerChange(object sender, EventArgs e)
		{
			// initializing blocks re-entry, so a marker change raised while the rows are being
			// updated is ignored.
			if (initializing) return;

			initializing = true;

			foreach (DataRow row in selectedRows)
			{
				var sKey = (string)row["ObjectKey"];
				IStyle s = (IStyle)row["Style"];

				if (s is ISeriesLineStyle)
				{
					ISeriesLineStyle lNs = (ISeriesLineStyle)s;
					// Not custom: the series gets its automatic marker, which is pushed back into
					// the editor. Custom: the editor's type and size are applied. Rows without a
					// line style only refresh Automatic.
					if (!this.markerStyleOptions.IsCustom)
					{
						//set lineStyle by select respective setting, which  is AutomaticStyle
						lNs.SeriesStyle.SetAutoMarker();
						this.markerStyleOptions.RefreshSettings(lNs.SeriesStyle.MarkerType, lNs.SeriesStyle.MarkerSize, false);
						
					}
					else
					{
						lNs.SetMarker(this.markerStyleOptions.MarkerType, markerStyleOptions.MarkerSize, true);
                    }
				}
				UpdateAutoCheck(row);
			}
			initializing = false;
			this.gvShowMode.Invalidate();
			OnValueChanged();
		}

		private void lineStyleOptions_LineChange(object sender, EventArgs e)
		{
			// Same re-entry guard as the marker handler.
			if (initializing) return;

			initializing = true;

			foreach (DataRow row in selectedRows)
			{
				var sKey = (string)row["ObjectKey"];
				IStyle s = (IStyle)row["Style"];
				

				if (s is ISeriesLineStyle)
				{
					ISeriesLineStyle lNs = (ISeriesLineStyle)s;
					// Not custom: the automatic line is restored and its dash style and width are
					// shown. Custom: the editor's values are written to the series style.
					if (!this.lineStyleOptions.IsCustom)
					{
						//set lineStyle by select respective setting, which  is AutomaticStyle
						lNs.SetAutoLine();
						this.lineStyleOptions.RefreshSettings(lNs.SeriesStyle.LineDashStyle, lNs.SeriesStyle.LineWidth, false);
					}
					else
					{
						lNs.SeriesStyle.SetLine(this.lineStyleOptions.DashStyle, lineStyleOptions.Weight, true);
					}
				}
				UpdateAutoCheck(row);
			}
			initializing = false;
			this.gvShowMode.Invalidate();
			OnValueChanged();
		}

		private void gvShowMode_MouseDown(object sender, MouseEventArgs e)
		{
			GridHitInfo hitInfo = gvShowMode.CalcHitInfo(e.Location);
			// Handles a click on a checkbox cell of a data row, so one click toggles it without
			// first focusing the row.
			if (hitInfo.InRowCell && hitInfo.Column.RealColumnEdit is RepositoryItemCheckEdit && hitInfo.RowHandle >= 0)
			{
				gvShowMode.FocusedColumn = hitInfo.Column;
				gvShowMode.FocusedRowHandle = hitInfo.RowHandle;
				this.gvShowMode.ShowEditor();
				DevExpress.XtraEditors.CheckEdit edit = this.gvShowMode.ActiveEditor as DevExpress.XtraEditors.CheckEdit;
				if (edit == null) return;

				// The editor toggles the cell value; marking the mouse event handled stops the
				// grid from processing the same click again.
				edit.Toggle();
				DXMouseEventArgs.GetMouseArgs(e).Handled = true;

				//save the changes to the underlying object
				var style=(AreaStyle)gvShowMode.GetDataRow(hitInfo.RowHandle)["Style"];

				//update style and save the changes, respectively.
				if (edit.Checked)
				{
					// Checked restores the automatic style; unchecked marks both color and pattern
					// custom, keeping their current values.
					style.SetToAutoStyle();
				}
				else
				{
					style.IsColorCustom = true;
					style.IsPatternCustom = true;
				}

				// Any multi-selection is replaced by the clicked row.
				this.gvShowMode.ClearSelection();
				this.gvShowMode.SelectRow(hitInfo.RowHandle);
				this.gvShowMode.Invalidate();
				OnValueChanged();
			}
		}

		#endregion

		#region Clean up
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not from the
			// finalizer.
			if( disposing )
			{
				if( this.components != null )
					this.components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void ucSeriesFontControl_ValueChanged(object sender, EventArgs e)
		{
			var oneSeries = GetSelectedSeries();
			var ds = oneSeries as DataSets.DataSet;
			// Only the first selected series receives the font, even when several rows are
			// selected; OnValueChanged is raised in every case.
			if(oneSeries != null && ds != null)				
			{
				//apply font per dataset
				var dss = new ArrayList();
				dss.Add(oneSeries);
				
				if (fb is  BubbleChartPolicy)
					((XYChartPolicy)(fb as BubbleChartPolicy)).ApplyFontToDataSets(dss, this.ucSeriesFontControl.FontMultiselect);
			}

			OnValueChanged();
		
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Designer layout: the grid sits in the left panel and the style groups in the fixed-size
		/// right panel. Multi-selection is on, and the grid, checkbox and option events are wired
		/// to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSetStyleControl));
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
			this.splitContainerControl1.Panel1.Controls.Add(this.grShowMode);
			resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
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
			this.gvShowMode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvShowMode_MouseDown);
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
			this.groupBoxLineStyle.Controls.Add(this.lineStyleOptions);
			resources.ApplyResources(this.groupBoxLineStyle, "groupBoxLineStyle");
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
			// DataSetStyleControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.splitContainerControl1);
			this.Name = "DataSetStyleControl";
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grShowMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvShowMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rchbAuto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxMarker)).EndInit();
			this.groupBoxMarker.ResumeLayout(false);
			this.groupBoxMarker.PerformLayout();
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
		#endregion
	}
}
