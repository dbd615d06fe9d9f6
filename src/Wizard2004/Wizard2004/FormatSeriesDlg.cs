/*
 * Holds the series-formatting dialog's tab selection, its localized captions and the logic of its
 * series grid, which runs either as a plain hide/show list or as a data-table editor.
 * SetDefaultTab picks a tab, runs the setup that some tabs need, and then calls the tab-change
 * handler itself. InitVisibilityTab chooses the grid mode from the chart policy, lays out the
 * group box and check boxes for that mode, and fills the grid through GetIterator. The grid's
 * ItemChanged handler writes each edit back to its series and redraws the preview through
 * chartPolicy, using the same m_visibilityType that GetIterator read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using Wizard2004;
using DevExpress.XtraBars;

namespace Wizard2004
{
	public partial class FormatSeriesDlg : WizardFormatDialog
	{
		#region Visibility Specific Properties
		/// <summary>
		/// Grid mode chosen by InitVisibilityTab. GetIterator reads it to decide which columns each
		/// row gets, and the ItemChanged handler reads it to decide whether DataTableFormat is
		/// written back, so it must be set before the grid is filled.
		/// </summary>
		private VisibilityCtrlTypeEnum m_visibilityType = VisibilityCtrlTypeEnum.Visibility;
		/// <summary>
		/// SetDefaultTab sets this to false before and after switching tabs, and again when setup
		/// fails.
		/// </summary>
		private bool m_bProcessChangeEvents = false;
		private System.Windows.Forms.TabPage SeriesAxesTab;
		private System.Windows.Forms.GroupBox gbxAxisMin;
		private System.Windows.Forms.CheckBox cbAutoScaleXMinimum;
		private PatternOptions patternOptions1;
		private System.Windows.Forms.GroupBox gbxPattern;
		private MarkerStyleOptions markerStyleOptions1;
		private System.Windows.Forms.GroupBox gbxMarkers;
		private System.Windows.Forms.CheckBox cbAutoScaleXMaximum;
		private ColorOptions markerColorOptions;
		private System.Windows.Forms.GroupBox gbxAxisMax;
		private System.Windows.Forms.GroupBox gbxAxisUnit;
		private LineStyleOptions lineStyleOptions1;
		private System.Windows.Forms.TabPage ExtrasTab;
		private System.Windows.Forms.GroupBox gbAddlChartOptions;
		private System.Windows.Forms.CheckBox cbAutoScaleYAxis;
		private System.Windows.Forms.CheckedListBox lbSelectSeriesX;
		private System.Windows.Forms.TabPage XValuesTab;
		private Wizard2004.Controls.OtherSeriesCtrl cntlOtherSeries;
		private System.Windows.Forms.TabPage TextTab;
		private BorderOptions borderOptions1;
		private System.Windows.Forms.ListBox lbSelectSeriesNames;
		private System.Windows.Forms.TabPage SeriesLabelTab;
		private System.Windows.Forms.CheckBox cbRoundAxis1Automatic;
		private System.Windows.Forms.GroupBox gbxDisRound;
		private System.Windows.Forms.TabPage tabSeriesOverlap;
		private System.Windows.Forms.GroupBox gbxSpacing;
		private System.Windows.Forms.CheckedListBox lbSelectSeriesLabel;
		private System.Windows.Forms.TabPage tabDataLabelPosition;
		private System.Windows.Forms.CheckedListBox lbTextOptions;
		private System.Windows.Forms.TabPage tab100PercentChart;
		private System.Windows.Forms.GroupBox gbx100Percent;
		private System.Windows.Forms.CheckedListBox cbOverlap;
		private System.Windows.Forms.TabPage tab3D;
		private System.Windows.Forms.CheckBox cbView3D;
		private System.Windows.Forms.TabPage tabSeriesColorPattern;
		private System.Windows.Forms.GroupBox gbxOrderOfColor;
		private System.Windows.Forms.RadioButton rbLightAndSaturation;
		private System.Windows.Forms.RadioButton rbSaturation;
		private System.Windows.Forms.RadioButton rbLight;
		private System.Windows.Forms.TabPage tabDataTable;
		private System.Windows.Forms.GroupBox gbxUnhide;
		private DialogChartPreview previewTopPage;
		private DialogChartPreview previewAxis;
		private DialogChartPreview previewMarker;
		private DialogChartPreview previewTextOptions;
		private DialogChartPreview previewLabelPosition;
		private DialogChartPreview previewOverlap;
		private DialogChartPreview previewOrder;
		private System.Windows.Forms.TabPage TreeMapTab;
		private DialogChartPreview previewTreeMap;
		private System.Windows.Forms.GroupBox gbxColorsTreeMap;
		private System.Windows.Forms.CheckedListBox lbTreeColumnNames;
		private System.Windows.Forms.TabPage BubbleTab;
		private System.Windows.Forms.GroupBox gbxBubbleSizeRange;
		private System.Windows.Forms.CheckedListBox lbBubbleSeries;
		private System.Windows.Forms.TabPage tabSeriesStyles;
		private DialogChartPreview previewStyles;
		private System.Windows.Forms.GroupBox gbxStyles;
		private System.Windows.Forms.CheckedListBox lbStyleSeries;
		private Wizard2004.Controls.StyleGridCtrl styleGridCtrl1;
		private System.Windows.Forms.GroupBox gbxRows;
		private System.Windows.Forms.RadioButton rbTreeMapFill;
		private System.Windows.Forms.RadioButton rbTreeMapFit;
		private System.Windows.Forms.GroupBox gbxSubSubRows;
		private LineStyleOptions lineStyleSubSub;
		private System.Windows.Forms.GroupBox gbxSubRows;
		private ColorOptions colorSubSub;
		private System.Windows.Forms.GroupBox gbxSubSubColor;
		private LineStyleOptions lineStyleSub;
		private System.Windows.Forms.CheckedListBox lbSubSubRows;
		private System.Windows.Forms.CheckBox cbShowSubSubRows;
		private System.Windows.Forms.GroupBox gbxSubSubLines;
		private System.Windows.Forms.TabPage tabSubSubRows;
		private System.Windows.Forms.GroupBox gbxBorders;
		private System.Windows.Forms.CheckedListBox lbBorders;
		private System.Windows.Forms.Label lbErrorHalf;
		private System.Windows.Forms.Label lbErrorQuarter;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbDataTableSymbols;
		private VisibilityCtrlGrid visibilityCtrlGrid1;
		private System.Windows.Forms.CheckBox cbReverseOrder;
		private bool m_boolPaintData;
		#endregion

		/// <summary>
		/// Assigns localized captions to the form, its tabs and its controls. SeriesLabelTab's
		/// caption and cbRoundAxis1Automatic's text set here or in the designer are replaced by
		/// InitVisibilityTab whenever the data table page is set up. gbxAxisMax and gbxSubSubLines
		/// share the Linestyle_ resource.
		/// </summary>
		private void SetLanguage()
		{
			this.Text = WizardResourceManager.String(WizardResourceGlobals.FormatSeriesCaption);
			this.SeriesAxesTab.Text = WizardResourceManager.String(WizardResourceGlobals.SeriesAndAxesTab);
			this.ExtrasTab.Text = WizardResourceManager.String(WizardResourceGlobals.Extras);
			this.XValuesTab.Text = WizardResourceManager.String(WizardResourceGlobals.XValues);
			this.TextTab.Text = WizardResourceManager.String(WizardResourceGlobals.Borders);
			this.SeriesLabelTab.Text = WizardResourceManager.String(WizardResourceGlobals.SeriesLabels);
			this.tabSeriesOverlap.Text = WizardResourceManager.String(WizardResourceGlobals.SeriesOverlap);
			this.tabDataLabelPosition.Text = WizardResourceManager.String(WizardResourceGlobals.DataLabelPosition);
			this.tab100PercentChart.Text = WizardResourceManager.String(WizardResourceGlobals.Percent_Chart);
			this.tab3D.Text = WizardResourceManager.String(WizardResourceGlobals.View_Point);
			this.tabSeriesColorPattern.Text = WizardResourceManager.String(WizardResourceGlobals.Variations);
			this.tabSubSubRows.Text = WizardResourceManager.String(WizardResourceGlobals.Rows);
			this.TreeMapTab.Text = WizardResourceManager.String(WizardResourceGlobals.Tree_Map);
			this.tabDataTable.Text = WizardResourceManager.String(WizardResourceGlobals.Data_Table_Symbols);
			this.gbxPattern.Text = WizardResourceManager.String(WizardResourceGlobals.Pattern_Options);
			this.gbxMarkers.Text = WizardResourceManager.String(WizardResourceGlobals.This_new_element);
			this.gbxAxisMax.Text = WizardResourceManager.String(WizardResourceGlobals.Linestyle_);
			this.gbxAxisUnit.Text = WizardResourceManager.String(WizardResourceGlobals.Axis_Hash_Style);
			this.gbxSubSubLines.Text = WizardResourceManager.String(WizardResourceGlobals.Linestyle_);
			this.cbAutoScaleXMaximum.Text = WizardResourceManager.String(WizardResourceGlobals.Maximum);
			this.gbAddlChartOptions.Text = WizardResourceManager.String(WizardResourceGlobals.Additional_Chart_Options_);
			this.cbAutoScaleYAxis.Text = WizardResourceManager.String(WizardResourceGlobals.MinPlusMax);
			this.gbxUnhide.Text = WizardResourceManager.String(WizardResourceGlobals.Display_Order);
			this.gbxOrderOfColor.Text = WizardResourceManager.String(WizardResourceGlobals.Order_of_color_change);
			this.rbLight.Text = WizardResourceManager.String(WizardResourceGlobals.Lightness);
			this.rbLightAndSaturation.Text = WizardResourceManager.String(WizardResourceGlobals.Light_and_saturation);
			this.rbSaturation.Text = WizardResourceManager.String(WizardResourceGlobals.Saturation);
			this.gbxColorsTreeMap.Text = WizardResourceManager.String(WizardResourceGlobals.This_new_element_);
			this.BubbleTab.Text = WizardResourceManager.String(WizardResourceGlobals.Bubble_chart);
			this.gbxBubbleSizeRange.Text = WizardResourceManager.String(WizardResourceGlobals.Define_the_bubble_size_range_a);
			this.gbxRows.Text = WizardResourceManager.String(WizardResourceGlobals.ColumnFormats);
			this.rbTreeMapFit.Text = WizardResourceManager.String(WizardResourceGlobals.Try_to_fit_data_labels_in_shapes);
			this.rbTreeMapFill.Text = WizardResourceManager.String(WizardResourceGlobals.Make_all_rectangles_the_same_size);
		}

		#region Public Methods
		/// <summary>
		/// Selects the tab that matches the requested value; any value not handled falls to the
		/// first tab. The TreeMap, DataTable and SubSubRows cases run their setup before the tab is
		/// selected, so that tab is filled when it becomes current.
		/// </summary>
		public void SetDefaultTab(FormatSeriesTabs tab)
		{
			try
			{
				m_bProcessChangeEvents = false;
				switch (tab)
				{
				case FormatSeriesTabs.SeriesAndAxes:
					tabControl.SelectedTab = this.SeriesAxesTab;
					break;
				case FormatSeriesTabs.SeriesLabels:
					tabControl.SelectedTab = this.SeriesLabelTab;
					break;
				case FormatSeriesTabs.XValues:
					tabControl.SelectedTab = this.XValuesTab;
					break;
				case FormatSeriesTabs.SeriesColorPattern:
					tabControl.SelectedTab = this.tabSeriesColorPattern;
					break;
				case FormatSeriesTabs.Percent100:
					tabControl.SelectedTab = this.tab100PercentChart;
					break;
				case FormatSeriesTabs.MisterDataLabelPosition:
					tabControl.SelectedTab = this.tabDataLabelPosition;
					break;
				case FormatSeriesTabs.MisterOverlaps:
					tabControl.SelectedTab = this.tabSeriesOverlap;
					break;
				case FormatSeriesTabs.PlotView:
					tabControl.SelectedTab = this.tab3D;
					break;
				case FormatSeriesTabs.Extras:
					tabControl.SelectedTab = this.ExtrasTab;
					break;
				case FormatSeriesTabs.PlotTexts:
					tabControl.SelectedTab = this.TextTab;
					break;
				case FormatSeriesTabs.TreeMap:
					InitTreeMapTab();
					tabControl.SelectedTab = this.TreeMapTab;
					break;
				case FormatSeriesTabs.DataTable:
					// InitDataTablePage rebuilds the grid and re-attaches the check box handlers,
					// so calling SetDefaultTab again with DataTable refreshes the page without
					// adding handlers twice.
					InitDataTablePage();
					tabControl.SelectedTab = this.tabDataTable;
					break;
				case FormatSeriesTabs.SubSubRows:
					InitSubSubRowsTab();
					tabControl.SelectedTab = this.tabSubSubRows;
					break;
				case FormatSeriesTabs.Bubble:
					tabControl.SelectedTab = this.BubbleTab;
					break;
				case FormatSeriesTabs.SeriesStyles:
					tabControl.SelectedTab = this.tabSeriesStyles;
					break;
				default:
					tabControl.SelectedIndex = 0;
					break;
				}
				m_bProcessChangeEvents = false;
				// WinForms raises SelectedIndexChanged only when the selection really changes. The
				// direct call runs the handler for the chosen tab even when that tab was already
				// selected.
				TabControlSelectedIndexChanged(this, new EventArgs());
			}
			catch (Exception)
			{
				// An exception from any tab setup or from the handler is swallowed here, and the
				// dialog opens on the first tab.
				tabControl.SelectedIndex = 0;
				m_bProcessChangeEvents = false;
			}
		}

		/// <summary>
		/// Fills visibilityCtrlGrid1 from the given series, leaving out a row that the chart uses
		/// as a setting rather than as data. Example: a bar policy whose widths come from row 2 and
		/// no 100% row gives barWidthRow 2 and percentRow -1, so series in rows 0, 1, 2 and 3 show
		/// up as 0, 1 and 3. Every item must be an ISeries, or the foreach cast throws.
		/// </summary>
		private void GetIterator(System.Collections.ICollection iter)
		{
			// -1 means the policy takes no row for this purpose, so the skip test matches only a
			// series whose row index is -1.
			int barWidthRow = -1;
			int percentRow = -1;

			if (chartPolicy is IBarUserWidths)
			{
				IBarUserWidths barUserPolicy = chartPolicy as IBarUserWidths;
				if (barUserPolicy.BarWidthType == BarWidthTypeEnum.FromRowIndex)
				{
					barWidthRow = barUserPolicy.BarWidthRowIndex;
				}
			}

			// For 100% chart, we need to get the row index
			if (chartPolicy is ISerie100Percent)
			{
				ISerie100Percent serie100Percent = chartPolicy as ISerie100Percent;
				if (serie100Percent.Serie100PercentType == Serie100PercentTypeEnum.RowIndex)
				{
					percentRow = serie100Percent.Serie100PercentRowIndex;
				}
			}

			// Existing rows are cleared first, so calling this again replaces the list instead of
			// appending to it.
			visibilityCtrlGrid1.Clear();
			foreach (ISeries series in iter)
			{
				if (series.RowIndex == barWidthRow || ((ICellData)series).RowIndex == percentRow)
					continue;
				// Data-table mode also carries each series' table format, number format,
				// custom-format flag and entry text. This requires DataTableEntry to be a
				// DataTableEntry instance, or the cast throws.
				if (m_visibilityType != VisibilityCtrlTypeEnum.Visibility)
					visibilityCtrlGrid1.Add(series, series.ToString(), series.Visible, series.DataTableFormat, series.DataTableEntry.NumberFormat, ((DataTableEntry)series.DataTableEntry).IsCustomNumberFormat, series.DataTableEntry.Text);
				else
					visibilityCtrlGrid1.Add(series, series.ToString(), series.Visible);
			}
		}

		/// <summary>
		/// Sets up the grid page for the current chart policy. A policy that implements IDataTable
		/// gets data-table mode: a larger group box, the preview hidden, and the two check boxes
		/// shown and bound to the policy. Any other policy gets a hide/show list with the preview
		/// shown. m_visibilityType is set before GetIterator runs because GetIterator reads it. A
		/// policy that is not an ISeriesChart leaves the grid as it was.
		/// </summary>
		private void InitVisibilityTab()
		{
			IDataTable iDataTable = chartPolicy as IDataTable;
			if (iDataTable != null)
			{
				gbxDisRound.Size = new Size(382, 298);
				m_visibilityType = VisibilityCtrlTypeEnum.DataTable;
				visibilityCtrlGrid1.SetControlType(m_visibilityType);
				// The grid gets the result of Clone on the policy's number format, not the
				// policy's own reference.
				visibilityCtrlGrid1.DataTableNumberFormat = (NumberFormat) iDataTable.DataTableNumberFormat.Clone();
				previewTopPage.Visible = false;
				cbRoundAxis1Automatic.Visible = true;
				cbReverseOrder.Visible = true;
				// Setting Checked raises CheckedChanged, so the handler is removed while the value
				// is loaded from the policy and added back afterwards. Removing it first also
				// keeps repeated calls from attaching it more than once. The cast below throws if
				// a data-table policy is not also an IBarChartPolicy.
				cbRoundAxis1Automatic.CheckedChanged -= new EventHandler(FixedDataTable_OnOk);
				// The checkbox means different things by orientation. With row orientation it
				// mirrors FixedHeightDataTable. Otherwise it mirrors FixedWidthDataTable.
				if (((IBarChartPolicy)iDataTable).ChartOrientation == ChartOrientation.Row)
				{
					SeriesLabelTab.Text = WizardResourceManager.String(WizardResourceGlobals.Data_Table_Data_Columns);
					cbRoundAxis1Automatic.Text = Resources.Make_all_data_rows_the_same_he;
					cbRoundAxis1Automatic.Checked = iDataTable.FixedHeightDataTable;
				}
				else
				{
					SeriesLabelTab.Text = WizardResourceManager.String(WizardResourceGlobals.Data_Table_Data_Rows);
					cbRoundAxis1Automatic.Text = Resources.Make_all_data_columns_the_same;
					cbRoundAxis1Automatic.Checked = iDataTable.FixedWidthDataTable;
				}
				cbRoundAxis1Automatic.CheckedChanged += new EventHandler(FixedDataTable_OnOk);
				// The same detach-load-reattach order keeps loading DataRowsOrderIsReverse from
				// calling ReverseData_OnOk.
				this.cbReverseOrder.CheckedChanged -= new System.EventHandler(this.ReverseData_OnOk);
				this.cbReverseOrder.Checked = iDataTable.DataRowsOrderIsReverse;
				this.cbReverseOrder.CheckedChanged += new System.EventHandler(this.ReverseData_OnOk);
			}
			else
			{
				// In hide/show mode both check boxes are hidden and the caption of
				// cbRoundAxis1Automatic is cleared, so a mode left over from an earlier data-table
				// policy does not show through.
				SeriesLabelTab.Text = WizardResourceManager.String(WizardResourceGlobals.Data_Table_Hide_Show);
				gbxDisRound.Size = new Size(253, 338);
				cbRoundAxis1Automatic.Location = new Point(267, 323);
				cbRoundAxis1Automatic.Text = "";
				cbRoundAxis1Automatic.Visible = false;
				cbReverseOrder.Visible = false;
				gbxDisRound.Text = Resources.Hide_Show_Series;
				m_visibilityType = VisibilityCtrlTypeEnum.Visibility;
				visibilityCtrlGrid1.SetControlType(m_visibilityType);
				previewTopPage.Visible = true;
			}
			ISeriesChart seriesChart = chartPolicy as ISeriesChart;
			if (seriesChart != null)
				GetIterator((System.Collections.ICollection)seriesChart.SeriesList);
		}
		#endregion

		/// <summary>
		/// Rebuilds the grid page and then initializes previewTopPage with the current policy. The
		/// preview is initialized even in data-table mode, where InitVisibilityTab has hidden it.
		/// </summary>
		private void InitDataTablePage()
		{
			InitVisibilityTab();
			previewTopPage.InitChartPreview(chartPolicy);
		}

		/// <summary>
		/// Applies one grid edit to its series. e.Item must be an ISeries. The series' table format
		/// is written only in data-table mode, because in hide/show mode the grid has no such
		/// column.
		/// </summary>
		private void visibilityCtrlGrid1_ItemChanged(object sender, ItemChangedEventArgs e)
		{
			ISeries series = (ISeries)e.Item;
			series.Visible = e.NewVisibility;
			if (m_visibilityType != VisibilityCtrlTypeEnum.Visibility)
			{
				series.DataTableFormat = e.NewDataTableFormat;
			}
			// A series that is hidden, or that is drawn as a new chart, has its table entry reset,
			// so the text and number format edited for it are cleared.
			if(!series.Visible ||series.DataTableFormat== DataTableFormatEnum.NewChart)
				series.DataTableEntry.Reset();

			// The policy recalculates before the preview redraws, so the preview reflects the edit
			// just applied.
			chartPolicy.RecalculatePreviewChart();
			previewTopPage.RefreshChart();
		}
	}
}
