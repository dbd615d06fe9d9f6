/*
 * A tabbed dialog for editing the bar settings of one chart policy: placeholder bars, cascade
 * totals, gaps and clustering, sort order, bar labels and totals, the width source and the data
 * table. Each Set*Data method checks whether the policy implements the interface its tab needs and
 * removes the tab if it does not; otherwise it loads the tab's controls from the policy and sizes
 * the tab's thumbnail through AdjustVisibilityCtrlGrid. The event handlers write user edits
 * straight into the shared _chartPolicy, call RecalculatePreviewChart and repaint that tab's
 * ChartControl. Code that sets control values itself either sets _firing or detaches handlers
 * first, so loading a control does not write back to the policy. Switching tabs rebuilds the check
 * lists through RefreshLists, so a change made on one tab shows on the others.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard2004
{
	/// <summary>
	/// Dialog for formatting the bars of a chart.
	/// </summary>
	public class FormatBars : Form
	{
		/// <summary>
		/// Chosen in SetDataTableData: DataTable for transposed IDataTable charts, Visibility
		/// otherwise. dataTableNumberFormatCtrl_ItemChanged reads it to decide whether to write the
		/// bar's data table format.
		/// </summary>
		private VisibilityCtrlTypeEnum _visibilityCtrlType;
		private System.Windows.Forms.TabControl tabCtrl;
		private System.Windows.Forms.TabPage tabBars;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radReferenceOrder;
		private System.Windows.Forms.RadioButton radBiggestLeft;
		private System.Windows.Forms.RadioButton radBiggestRight;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox grpBiggestRow;
		private System.Windows.Forms.CheckedListBox barSortCheckBox;
		private System.Windows.Forms.TabPage tabDataTable;
		private System.Windows.Forms.TabPage tabOP;
		private System.Windows.Forms.TabPage tabWidths;
		/// <summary>
		/// Set while the dialog fills its own controls. Handlers that test it return early, so
		/// values loaded from the policy are not written back to it and previews are not
		/// recalculated.
		/// </summary>
		private bool _firing = false;
		private System.Windows.Forms.GroupBox grpDataTable;
		private System.Windows.Forms.GroupBox gbPlaceholderBars;
		private System.Windows.Forms.GroupBox grpWidthGraph;
		private System.Windows.Forms.Label lblWidths;
		private System.Windows.Forms.GroupBox gbOP;
		private System.Windows.Forms.GroupBox grpDataTablePreview;
		private System.Windows.Forms.GroupBox grpWidths;
		private System.Windows.Forms.GroupBox grpTotalsRow;
		private System.Windows.Forms.Panel pnOP;
		private ChartControl chPreviewOP;
		private System.Windows.Forms.Panel pnDataTable;
		private ChartControl chPreviewDataTable;
		private System.Windows.Forms.Panel pnWidths;
		private ChartControl chPreviewWidths;
		private System.Windows.Forms.Panel pnBarTotals;
		private ChartControl chPreviewTotals;
		private FormatTotalsCtrl totalsCtrl;
		/// <summary>
		/// SetDataTableData lists its values, cast to IBar, as the rows of the data table grid.
		/// </summary>
		private SortedList barsSortedList;
		private System.Windows.Forms.TabPage tabCascade;
		private System.Windows.Forms.GroupBox grpCascadePreview;
		private System.Windows.Forms.Panel pnCascade;
		private ChartControl chPreviewCascade;
		private System.Windows.Forms.GroupBox grpCascadeBars;
		private System.Windows.Forms.CheckedListBox lstCascadeBars;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TabPage tabSpacing;
		private System.Windows.Forms.ComboBox cbWidthGraph;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// The policy being edited. Every handler changes it directly, every preview renders it,
		/// and Chart exposes it.
		/// </summary>
		private IChartPolicy _chartPolicy;
		private System.Windows.Forms.Label lblGapSize;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox grpSpacingPreview;
		private System.Windows.Forms.Panel pnSpacing;
		private ChartControl chPreviewSpacing;
		private System.Windows.Forms.NumericUpDown numGapSize;
		private System.Windows.Forms.CheckBox chkGapType;
		/// <summary>
		/// Text of the first cbWidthGraph entry. Choosing it means the bar widths do not come from
		/// any series.
		/// </summary>
		private static string automatic;
		/// <summary>
		/// Created by SetTotalsData and filled through ref by totalsCtrl.Intitialize; btnOK_Click
		/// passes it on to NumberFormat.AddNewUnitsAndCurrencies. It stays null when the policy is
		/// not IBarTotals, which is why btnOK_Click uses it only in that case.
		/// </summary>
		private SortedList unitsSortedList;
		private System.Windows.Forms.GroupBox grpLabelDisplay;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numLabelThreshold;
		private System.Windows.Forms.CheckedListBox barLabelCheckBox;
		private System.Windows.Forms.TabPage tabLabels;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numClusterByCount;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckedListBox cblBarPlaceholders;
		private System.Windows.Forms.CheckBox chkFixedWidthDataTable;
		private VisibilityCtrlGrid dataTableNumberFormatCtrl;
		/// <summary>
		/// Paired with unitsSortedList, with the same lifetime and consumer.
		/// </summary>
		private SortedList currencySortedList;

		static FormatBars()
		{
			// Runs once per process, so every dialog shares the same Automatic text.
			automatic = Resources.Automatic;
		}

		public IChartPolicy Chart
		{
			get {return _chartPolicy;}
		}

		/// <summary>
		/// Sets the localized texts of the dialog and its controls.
		/// </summary>
		private void SetLabelTab()
		{
			// Loads the dialog texts by resource key. SetBarSortData later overwrites the texts of
			// the two "biggest" radio buttons, and SetDataTableData overwrites tabDataTable.Text,
			// to suit the policy.
			this.Text = WizardResourceManager.String("DialogFormatBarsLabel");

			this.tabOP.Text = WizardResourceManager.String("LabelsAndTotalsLabel");
			this.tabCascade.Text = WizardResourceManager.String("SortOrderBarsLabel");
			this.tabSpacing.Text = WizardResourceManager.String("SpacingLabel");
			this.tabBars.Text = WizardResourceManager.String("BarWidthSizingLabel");
			this.tabLabels.Text = WizardResourceManager.String("OrderBarsLabel");
			this.tabWidths.Text = WizardResourceManager.String("DataGridLabel");
			this.tabDataTable.Text = WizardResourceManager.String("AxisPanelButton");
			this.gbPlaceholderBars.Text = WizardResourceManager.String("PlaceholderBarsLabel");

			this.gbOP.Text = WizardResourceManager.String("SpreadBarsLabel");
			this.grpCascadeBars.Text = WizardResourceManager.String("Placeholder");

			this.grpCascadePreview.Text = WizardResourceManager.String("CascadePlannedLabel");
			this.groupBox4.Text = WizardResourceManager.String("BarsOverlapGroup");
			this.grpSpacingPreview.Text = WizardResourceManager.String("BarGap");
			this.chkGapType.Text = WizardResourceManager.String("CascadePlannedProportional");

			this.lblGapSize.Text = WizardResourceManager.String("LabelSeriesNameLabel");
			this.label2.Text = WizardResourceManager.String("ChooseHowOften");
			this.label4.Text = WizardResourceManager.String("bars_will_have_labels");
			this.groupBox1.Text = WizardResourceManager.String("LabelPositionLabel");
			this.grpBiggestRow.Text = WizardResourceManager.String("LabelsForTopBars");
			this.grpTotalsRow.Text = WizardResourceManager.String("LabelDisplayGroup");
			this.radBiggestRight.Text = WizardResourceManager.String("Biggest_on_Right");
			this.radBiggestLeft.Text = WizardResourceManager.String("Biggest_on_Left");
			this.radReferenceOrder.Text = WizardResourceManager.String("Reference_Order");
			this.grpLabelDisplay.Text = WizardResourceManager.String("LabelDisplayBarLabelGroup");
			this.label1.Text = WizardResourceManager.String("LabelDisplayEvery");

			this.grpWidthGraph.Text = WizardResourceManager.String("WidthCtrlGroup");
			this.grpWidths.Text = WizardResourceManager.String("DataTableGroup");
			this.label3.Text = WizardResourceManager.String("WidthCtrlutilize");
			this.grpDataTable.Text = WizardResourceManager.String("LabelManipulate");
			this.grpDataTablePreview.Text = WizardResourceManager.String("Default");
			this.chkFixedWidthDataTable.Text = WizardResourceManager.String("FixedRowHeightandColumnWidth");
			this.lblWidths.Text = WizardResourceManager.String("DataTableRow");
			this.btnOK.Text = WizardResourceManager.String("OKEnter");
			this.btnCancel.Text = WizardResourceManager.String("Cancel");
		}

		/// <summary>
		/// Set the active tab in the tabCtrl.
		/// </summary>
		/// <param name="tab">tab to set as the default active tab.</param>
		public void SetDefaultTab(FormatBarTabs tab)
		{
			// _firing keeps tabCtrl_SelectedIndexChanged from rebuilding the lists while the tab
			// is selected in code. Order and Sort both open tabBars, and Totals opens tabLabels;
			// any other value selects the first remaining tab.
			try
			{
				_firing = true;
				switch (tab)
				{
					case FormatBarTabs.Width:
						this.tabCtrl.SelectedTab = this.tabWidths;
						break;
					case FormatBarTabs.Order:
						this.tabCtrl.SelectedTab = this.tabBars;
						break;
					case FormatBarTabs.Sort:
						this.tabCtrl.SelectedTab = this.tabBars;
						break;
					case FormatBarTabs.Totals:
						this.tabCtrl.SelectedTab = this.tabLabels;
						break;
					case FormatBarTabs.Cascade:
						this.tabCtrl.SelectedTab = this.tabCascade;
						break;
					case FormatBarTabs.BarGaps:
						this.tabCtrl.SelectedTab = this.tabSpacing;
						break;
					case FormatBarTabs.BarDataTable:
						this.tabCtrl.SelectedTab = this.tabDataTable;
						break;
					default:
						this.tabCtrl.SelectedIndex = 0;
						break;
				}
				_firing = false;
			}
			catch(Exception)
			{
				// default behaviour if the selected tab is not valid 
				this.tabCtrl.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Sizes and centres a thumbnail inside a preview group box and attaches the shared policy
		/// to it. With the 10-pixel inset, a 200x150 box gives a 180x130 area. If
		/// CalculateChartSize fits the aspect ratio at 180x120, the panel is placed at Left
		/// (200-180)/2 = 10 and Top (150-120)/2 = 15. Each call also sets InPreview and
		/// recalculates the preview chart.
		/// </summary>
		private void AdjustVisibilityCtrlGrid(Panel thumbnailCtrl, ChartControl chPreview, GroupBox settingsCtrl)
		{
			int inset = 10;

			// The box is moved to a fixed spot (Top 10, Left 240) before its size is used for the
			// thumbnail area.
			settingsCtrl.FlatStyle = FlatStyle.System;
			settingsCtrl.Top = 10;
			settingsCtrl.Left = 240;

			int w = settingsCtrl.Width - (2 * inset);
			int h = settingsCtrl.Height - (2 * inset);
			thumbnailCtrl.Size = Presentation.CalculateChartSize(new Size(w, h), _chartPolicy.AspectRatio);

			thumbnailCtrl.Top = (settingsCtrl.Height - thumbnailCtrl.Height)/2;
			thumbnailCtrl.Left = (settingsCtrl.Width - thumbnailCtrl.Width)/2;  

			// The chart fills the centred panel, so the panel's computed size is the size the
			// preview draws at.
			chPreview.Dock = DockStyle.Fill;
			chPreview.ChartPolicy = _chartPolicy;
			chPreview.BackColor = Session.Presentation.WizardBackgroundColor.Color;
			chPreview.Thumbnail = true; 
			_chartPolicy.InPreview = true; 
			_chartPolicy.RecalculatePreviewChart();

			chPreview.Invalidate();
		}

		/// <summary>
		/// The OK button's DialogResult closes the dialog; this handler only registers the units
		/// and currencies that totalsCtrl collected, and does so only for IBarTotals policies.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (_chartPolicy is IBarTotals)
			{
				object barTotals = totalsCtrl.BarTotals;
				NumberFormat.AddNewUnitsAndCurrencies(unitsSortedList, currencySortedList);
			}
		}

		/// <summary>
		/// Reloads the check lists without firing the change handlers.
		/// </summary>
		private void RefreshLists()
		{
			// Rebuilds the label, placeholder, sort and cascade lists from the policy and resets
			// the label threshold. This keeps them current after edits on other tabs. _firing
			// silences the sort and cascade handlers, while the placeholder and label lists detach
			// their own handlers.
			_firing = true;

			SetBarLabelData();
			FillPlaceholderList();
			FillBarSortList();
			FillCascadeList();
			SetLabelPosControl();

			_firing = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer components container is disposed here; the controls go through
			// base.Dispose.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-style layout. Positions and sizes come from the form's resources, and every
		/// event handler in the class is wired here. numGapSize steps by 10 up to 500 in percent,
		/// and numLabelThreshold is read-only, so only its arrows change it. OK and Cancel are the
		/// form's Accept and Cancel buttons.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatBars));
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.tabOP = new System.Windows.Forms.TabPage();
			this.gbOP = new System.Windows.Forms.GroupBox();
			this.pnOP = new System.Windows.Forms.Panel();
			this.chPreviewOP = new ChartControl();
			this.gbPlaceholderBars = new System.Windows.Forms.GroupBox();
			this.cblBarPlaceholders = new System.Windows.Forms.CheckedListBox();
			this.tabCascade = new System.Windows.Forms.TabPage();
			this.grpCascadeBars = new System.Windows.Forms.GroupBox();
			this.lstCascadeBars = new System.Windows.Forms.CheckedListBox();
			this.grpCascadePreview = new System.Windows.Forms.GroupBox();
			this.pnCascade = new System.Windows.Forms.Panel();
			this.chPreviewCascade = new ChartControl();
			this.tabSpacing = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.numClusterByCount = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.chkGapType = new System.Windows.Forms.CheckBox();
			this.lblGapSize = new System.Windows.Forms.Label();
			this.numGapSize = new System.Windows.Forms.NumericUpDown();
			this.grpSpacingPreview = new System.Windows.Forms.GroupBox();
			this.pnSpacing = new System.Windows.Forms.Panel();
			this.chPreviewSpacing = new ChartControl();
			this.tabBars = new System.Windows.Forms.TabPage();
			this.grpTotalsRow = new System.Windows.Forms.GroupBox();
			this.pnBarTotals = new System.Windows.Forms.Panel();
			this.chPreviewTotals = new ChartControl();
			this.grpBiggestRow = new System.Windows.Forms.GroupBox();
			this.barSortCheckBox = new System.Windows.Forms.CheckedListBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radReferenceOrder = new System.Windows.Forms.RadioButton();
			this.radBiggestLeft = new System.Windows.Forms.RadioButton();
			this.radBiggestRight = new System.Windows.Forms.RadioButton();
			this.tabLabels = new System.Windows.Forms.TabPage();
			this.grpLabelDisplay = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.numLabelThreshold = new System.Windows.Forms.NumericUpDown();
			this.barLabelCheckBox = new System.Windows.Forms.CheckedListBox();
			this.totalsCtrl = new FormatTotalsCtrl();
			this.tabWidths = new System.Windows.Forms.TabPage();
			this.grpWidths = new System.Windows.Forms.GroupBox();
			this.pnWidths = new System.Windows.Forms.Panel();
			this.chPreviewWidths = new ChartControl();
			this.lblWidths = new System.Windows.Forms.Label();
			this.grpWidthGraph = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbWidthGraph = new System.Windows.Forms.ComboBox();
			this.tabDataTable = new System.Windows.Forms.TabPage();
			this.chkFixedWidthDataTable = new System.Windows.Forms.CheckBox();
			this.grpDataTablePreview = new System.Windows.Forms.GroupBox();
			this.pnDataTable = new System.Windows.Forms.Panel();
			this.chPreviewDataTable = new ChartControl();
			this.grpDataTable = new System.Windows.Forms.GroupBox();
			this.dataTableNumberFormatCtrl = new VisibilityCtrlGrid();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tabCtrl.SuspendLayout();
			this.tabOP.SuspendLayout();
			this.gbOP.SuspendLayout();
			this.pnOP.SuspendLayout();
			this.gbPlaceholderBars.SuspendLayout();
			this.tabCascade.SuspendLayout();
			this.grpCascadeBars.SuspendLayout();
			this.grpCascadePreview.SuspendLayout();
			this.pnCascade.SuspendLayout();
			this.tabSpacing.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numClusterByCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numGapSize)).BeginInit();
			this.grpSpacingPreview.SuspendLayout();
			this.pnSpacing.SuspendLayout();
			this.tabBars.SuspendLayout();
			this.grpTotalsRow.SuspendLayout();
			this.pnBarTotals.SuspendLayout();
			this.grpBiggestRow.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabLabels.SuspendLayout();
			this.grpLabelDisplay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLabelThreshold)).BeginInit();
			this.tabWidths.SuspendLayout();
			this.grpWidths.SuspendLayout();
			this.pnWidths.SuspendLayout();
			this.grpWidthGraph.SuspendLayout();
			this.tabDataTable.SuspendLayout();
			this.grpDataTablePreview.SuspendLayout();
			this.pnDataTable.SuspendLayout();
			this.grpDataTable.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabCtrl
			// 
			resources.ApplyResources(this.tabCtrl, "tabCtrl");
			this.tabCtrl.Controls.Add(this.tabOP);
			this.tabCtrl.Controls.Add(this.tabCascade);
			this.tabCtrl.Controls.Add(this.tabSpacing);
			this.tabCtrl.Controls.Add(this.tabBars);
			this.tabCtrl.Controls.Add(this.tabLabels);
			this.tabCtrl.Controls.Add(this.tabWidths);
			this.tabCtrl.Controls.Add(this.tabDataTable);
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_SelectedIndexChanged);
			// 
			// tabOP
			// 
			resources.ApplyResources(this.tabOP, "tabOP");
			this.tabOP.Controls.Add(this.gbOP);
			this.tabOP.Controls.Add(this.gbPlaceholderBars);
			this.tabOP.Name = "tabOP";
			// 
			// gbOP
			// 
			resources.ApplyResources(this.gbOP, "gbOP");
			this.gbOP.Controls.Add(this.pnOP);
			this.gbOP.Name = "gbOP";
			this.gbOP.TabStop = false;
			// 
			// pnOP
			// 
			resources.ApplyResources(this.pnOP, "pnOP");
			this.pnOP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnOP.Controls.Add(this.chPreviewOP);
			this.pnOP.Name = "pnOP";
			// 
			// chPreviewOP
			// 
			resources.ApplyResources(this.chPreviewOP, "chPreviewOP");
			this.chPreviewOP.ChartPolicy = null;
			this.chPreviewOP.IsEnabled = true;
			this.chPreviewOP.Name = "chPreviewOP";
			this.chPreviewOP.ResizeMode = false;
			this.chPreviewOP.Thumbnail = false;
			this.chPreviewOP.ZoomPercentage = 1D;
			// 
			// gbPlaceholderBars
			// 
			resources.ApplyResources(this.gbPlaceholderBars, "gbPlaceholderBars");
			this.gbPlaceholderBars.Controls.Add(this.cblBarPlaceholders);
			this.gbPlaceholderBars.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbPlaceholderBars.Name = "gbPlaceholderBars";
			this.gbPlaceholderBars.TabStop = false;
			// 
			// cblBarPlaceholders
			// 
			resources.ApplyResources(this.cblBarPlaceholders, "cblBarPlaceholders");
			this.cblBarPlaceholders.Name = "cblBarPlaceholders";
			this.cblBarPlaceholders.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.BarPlaceholders_CheckedChanged);
			// 
			// tabCascade
			// 
			resources.ApplyResources(this.tabCascade, "tabCascade");
			this.tabCascade.Controls.Add(this.grpCascadeBars);
			this.tabCascade.Controls.Add(this.grpCascadePreview);
			this.tabCascade.Name = "tabCascade";
			// 
			// grpCascadeBars
			// 
			resources.ApplyResources(this.grpCascadeBars, "grpCascadeBars");
			this.grpCascadeBars.Controls.Add(this.lstCascadeBars);
			this.grpCascadeBars.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpCascadeBars.Name = "grpCascadeBars";
			this.grpCascadeBars.TabStop = false;
			// 
			// lstCascadeBars
			// 
			resources.ApplyResources(this.lstCascadeBars, "lstCascadeBars");
			this.lstCascadeBars.Name = "lstCascadeBars";
			this.lstCascadeBars.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstCascadeBars_ItemCheck);
			// 
			// grpCascadePreview
			// 
			resources.ApplyResources(this.grpCascadePreview, "grpCascadePreview");
			this.grpCascadePreview.Controls.Add(this.pnCascade);
			this.grpCascadePreview.Name = "grpCascadePreview";
			this.grpCascadePreview.TabStop = false;
			// 
			// pnCascade
			// 
			resources.ApplyResources(this.pnCascade, "pnCascade");
			this.pnCascade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnCascade.Controls.Add(this.chPreviewCascade);
			this.pnCascade.Name = "pnCascade";
			// 
			// chPreviewCascade
			// 
			resources.ApplyResources(this.chPreviewCascade, "chPreviewCascade");
			this.chPreviewCascade.ChartPolicy = null;
			this.chPreviewCascade.IsEnabled = true;
			this.chPreviewCascade.Name = "chPreviewCascade";
			this.chPreviewCascade.ResizeMode = false;
			this.chPreviewCascade.Thumbnail = false;
			this.chPreviewCascade.ZoomPercentage = 1D;
			// 
			// tabSpacing
			// 
			resources.ApplyResources(this.tabSpacing, "tabSpacing");
			this.tabSpacing.Controls.Add(this.groupBox4);
			this.tabSpacing.Controls.Add(this.grpSpacingPreview);
			this.tabSpacing.Name = "tabSpacing";
			// 
			// groupBox4
			// 
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.numClusterByCount);
			this.groupBox4.Controls.Add(this.label2);
			this.groupBox4.Controls.Add(this.chkGapType);
			this.groupBox4.Controls.Add(this.lblGapSize);
			this.groupBox4.Controls.Add(this.numGapSize);
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// numClusterByCount
			// 
			resources.ApplyResources(this.numClusterByCount, "numClusterByCount");
			this.numClusterByCount.Name = "numClusterByCount";
			this.numClusterByCount.ValueChanged += new System.EventHandler(this.numClusterByCount_ValueChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Name = "label2";
			// 
			// chkGapType
			// 
			resources.ApplyResources(this.chkGapType, "chkGapType");
			this.chkGapType.Name = "chkGapType";
			this.chkGapType.CheckedChanged += new System.EventHandler(this.chkGapType_CheckedChanged);
			// 
			// lblGapSize
			// 
			resources.ApplyResources(this.lblGapSize, "lblGapSize");
			this.lblGapSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblGapSize.Name = "lblGapSize";
			// 
			// numGapSize
			// 
			resources.ApplyResources(this.numGapSize, "numGapSize");
			this.numGapSize.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.numGapSize.Maximum = new decimal(new int[] {
			500,
			0,
			0,
			0});
			this.numGapSize.Name = "numGapSize";
			this.numGapSize.ValueChanged += new System.EventHandler(this.numGapSize_ValueChanged);
			this.numGapSize.Validated += new System.EventHandler(this.numGapSize_Validated);
			// 
			// grpSpacingPreview
			// 
			resources.ApplyResources(this.grpSpacingPreview, "grpSpacingPreview");
			this.grpSpacingPreview.Controls.Add(this.pnSpacing);
			this.grpSpacingPreview.Name = "grpSpacingPreview";
			this.grpSpacingPreview.TabStop = false;
			// 
			// pnSpacing
			// 
			resources.ApplyResources(this.pnSpacing, "pnSpacing");
			this.pnSpacing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnSpacing.Controls.Add(this.chPreviewSpacing);
			this.pnSpacing.Name = "pnSpacing";
			// 
			// chPreviewSpacing
			// 
			resources.ApplyResources(this.chPreviewSpacing, "chPreviewSpacing");
			this.chPreviewSpacing.ChartPolicy = null;
			this.chPreviewSpacing.IsEnabled = true;
			this.chPreviewSpacing.Name = "chPreviewSpacing";
			this.chPreviewSpacing.ResizeMode = false;
			this.chPreviewSpacing.Thumbnail = false;
			this.chPreviewSpacing.ZoomPercentage = 1D;
			// 
			// tabBars
			// 
			resources.ApplyResources(this.tabBars, "tabBars");
			this.tabBars.Controls.Add(this.grpTotalsRow);
			this.tabBars.Controls.Add(this.grpBiggestRow);
			this.tabBars.Controls.Add(this.groupBox1);
			this.tabBars.Name = "tabBars";
			// 
			// grpTotalsRow
			// 
			resources.ApplyResources(this.grpTotalsRow, "grpTotalsRow");
			this.grpTotalsRow.Controls.Add(this.pnBarTotals);
			this.grpTotalsRow.Name = "grpTotalsRow";
			this.grpTotalsRow.TabStop = false;
			// 
			// pnBarTotals
			// 
			resources.ApplyResources(this.pnBarTotals, "pnBarTotals");
			this.pnBarTotals.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnBarTotals.Controls.Add(this.chPreviewTotals);
			this.pnBarTotals.Name = "pnBarTotals";
			// 
			// chPreviewTotals
			// 
			resources.ApplyResources(this.chPreviewTotals, "chPreviewTotals");
			this.chPreviewTotals.ChartPolicy = null;
			this.chPreviewTotals.IsEnabled = true;
			this.chPreviewTotals.Name = "chPreviewTotals";
			this.chPreviewTotals.ResizeMode = false;
			this.chPreviewTotals.Thumbnail = false;
			this.chPreviewTotals.ZoomPercentage = 1D;
			// 
			// grpBiggestRow
			// 
			resources.ApplyResources(this.grpBiggestRow, "grpBiggestRow");
			this.grpBiggestRow.Controls.Add(this.barSortCheckBox);
			this.grpBiggestRow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpBiggestRow.Name = "grpBiggestRow";
			this.grpBiggestRow.TabStop = false;
			// 
			// barSortCheckBox
			// 
			resources.ApplyResources(this.barSortCheckBox, "barSortCheckBox");
			this.barSortCheckBox.Name = "barSortCheckBox";
			this.barSortCheckBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.BarSortIncludeRowMetrics_ItemCheck);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.radReferenceOrder);
			this.groupBox1.Controls.Add(this.radBiggestLeft);
			this.groupBox1.Controls.Add(this.radBiggestRight);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// radReferenceOrder
			// 
			resources.ApplyResources(this.radReferenceOrder, "radReferenceOrder");
			this.radReferenceOrder.Name = "radReferenceOrder";
			this.radReferenceOrder.CheckedChanged += new System.EventHandler(this.barSortRadio_CheckedChanged);
			// 
			// radBiggestLeft
			// 
			resources.ApplyResources(this.radBiggestLeft, "radBiggestLeft");
			this.radBiggestLeft.Name = "radBiggestLeft";
			this.radBiggestLeft.CheckedChanged += new System.EventHandler(this.barSortRadio_CheckedChanged);
			// 
			// radBiggestRight
			// 
			resources.ApplyResources(this.radBiggestRight, "radBiggestRight");
			this.radBiggestRight.Name = "radBiggestRight";
			this.radBiggestRight.CheckedChanged += new System.EventHandler(this.barSortRadio_CheckedChanged);
			// 
			// tabLabels
			// 
			resources.ApplyResources(this.tabLabels, "tabLabels");
			this.tabLabels.Controls.Add(this.grpLabelDisplay);
			this.tabLabels.Controls.Add(this.totalsCtrl);
			this.tabLabels.Name = "tabLabels";
			// 
			// grpLabelDisplay
			// 
			resources.ApplyResources(this.grpLabelDisplay, "grpLabelDisplay");
			this.grpLabelDisplay.Controls.Add(this.label1);
			this.grpLabelDisplay.Controls.Add(this.numLabelThreshold);
			this.grpLabelDisplay.Controls.Add(this.barLabelCheckBox);
			this.grpLabelDisplay.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLabelDisplay.Name = "grpLabelDisplay";
			this.grpLabelDisplay.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Name = "label1";
			// 
			// numLabelThreshold
			// 
			resources.ApplyResources(this.numLabelThreshold, "numLabelThreshold");
			this.numLabelThreshold.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.numLabelThreshold.Name = "numLabelThreshold";
			this.numLabelThreshold.ReadOnly = true;
			this.numLabelThreshold.ValueChanged += new System.EventHandler(this.numLabelThreshold_ValueChanged);
			// 
			// barLabelCheckBox
			// 
			resources.ApplyResources(this.barLabelCheckBox, "barLabelCheckBox");
			this.barLabelCheckBox.Name = "barLabelCheckBox";
			this.barLabelCheckBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.barLabelCheckBox_ItemCheck);
			// 
			// totalsCtrl
			// 
			resources.ApplyResources(this.totalsCtrl, "totalsCtrl");
			this.totalsCtrl.Name = "totalsCtrl";
			// 
			// tabWidths
			// 
			resources.ApplyResources(this.tabWidths, "tabWidths");
			this.tabWidths.Controls.Add(this.grpWidths);
			this.tabWidths.Controls.Add(this.lblWidths);
			this.tabWidths.Controls.Add(this.grpWidthGraph);
			this.tabWidths.Name = "tabWidths";
			// 
			// grpWidths
			// 
			resources.ApplyResources(this.grpWidths, "grpWidths");
			this.grpWidths.Controls.Add(this.pnWidths);
			this.grpWidths.Name = "grpWidths";
			this.grpWidths.TabStop = false;
			// 
			// pnWidths
			// 
			resources.ApplyResources(this.pnWidths, "pnWidths");
			this.pnWidths.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnWidths.Controls.Add(this.chPreviewWidths);
			this.pnWidths.Name = "pnWidths";
			// 
			// chPreviewWidths
			// 
			resources.ApplyResources(this.chPreviewWidths, "chPreviewWidths");
			this.chPreviewWidths.ChartPolicy = null;
			this.chPreviewWidths.IsEnabled = true;
			this.chPreviewWidths.Name = "chPreviewWidths";
			this.chPreviewWidths.ResizeMode = false;
			this.chPreviewWidths.Thumbnail = false;
			this.chPreviewWidths.ZoomPercentage = 1D;
			// 
			// lblWidths
			// 
			resources.ApplyResources(this.lblWidths, "lblWidths");
			this.lblWidths.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblWidths.Name = "lblWidths";
			// 
			// grpWidthGraph
			// 
			resources.ApplyResources(this.grpWidthGraph, "grpWidthGraph");
			this.grpWidthGraph.Controls.Add(this.label3);
			this.grpWidthGraph.Controls.Add(this.cbWidthGraph);
			this.grpWidthGraph.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpWidthGraph.Name = "grpWidthGraph";
			this.grpWidthGraph.TabStop = false;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label3.Name = "label3";
			// 
			// cbWidthGraph
			// 
			resources.ApplyResources(this.cbWidthGraph, "cbWidthGraph");
			this.cbWidthGraph.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbWidthGraph.Name = "cbWidthGraph";
			this.cbWidthGraph.SelectionChangeCommitted += new System.EventHandler(this.cbWidthGraph_SelectionChangeCommitted);
			// 
			// tabDataTable
			// 
			resources.ApplyResources(this.tabDataTable, "tabDataTable");
			this.tabDataTable.Controls.Add(this.chkFixedWidthDataTable);
			this.tabDataTable.Controls.Add(this.grpDataTablePreview);
			this.tabDataTable.Controls.Add(this.grpDataTable);
			this.tabDataTable.Name = "tabDataTable";
			// 
			// chkFixedWidthDataTable
			// 
			resources.ApplyResources(this.chkFixedWidthDataTable, "chkFixedWidthDataTable");
			this.chkFixedWidthDataTable.Name = "chkFixedWidthDataTable";
			this.chkFixedWidthDataTable.CheckedChanged += new System.EventHandler(this.chkFixedWidthDataTable_CheckedChanged);
			// 
			// grpDataTablePreview
			// 
			resources.ApplyResources(this.grpDataTablePreview, "grpDataTablePreview");
			this.grpDataTablePreview.Controls.Add(this.pnDataTable);
			this.grpDataTablePreview.Name = "grpDataTablePreview";
			this.grpDataTablePreview.TabStop = false;
			// 
			// pnDataTable
			// 
			resources.ApplyResources(this.pnDataTable, "pnDataTable");
			this.pnDataTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnDataTable.Controls.Add(this.chPreviewDataTable);
			this.pnDataTable.Name = "pnDataTable";
			// 
			// chPreviewDataTable
			// 
			resources.ApplyResources(this.chPreviewDataTable, "chPreviewDataTable");
			this.chPreviewDataTable.ChartPolicy = null;
			this.chPreviewDataTable.IsEnabled = true;
			this.chPreviewDataTable.Name = "chPreviewDataTable";
			this.chPreviewDataTable.ResizeMode = false;
			this.chPreviewDataTable.Thumbnail = false;
			this.chPreviewDataTable.ZoomPercentage = 1D;
			// 
			// grpDataTable
			// 
			resources.ApplyResources(this.grpDataTable, "grpDataTable");
			this.grpDataTable.Controls.Add(this.dataTableNumberFormatCtrl);
			this.grpDataTable.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpDataTable.Name = "grpDataTable";
			this.grpDataTable.TabStop = false;
			// 
			// dataTableNumberFormatCtrl
			// 
			resources.ApplyResources(this.dataTableNumberFormatCtrl, "dataTableNumberFormatCtrl");
			this.dataTableNumberFormatCtrl.DataTableNumberFormat = null;
			this.dataTableNumberFormatCtrl.Name = "dataTableNumberFormatCtrl";
			this.dataTableNumberFormatCtrl.NameColumnCaption = "Name";
			this.dataTableNumberFormatCtrl.ItemChanged += new ItemChangedHandler(this.dataTableNumberFormatCtrl_ItemChanged);
			this.dataTableNumberFormatCtrl.TotalTextChanged += new TotalTextChangedHandler(this.dataTableNumberFormatCtrl_TotalTextChanged);
			this.dataTableNumberFormatCtrl.NumberFormatChanged += new NumberFormatChangedHandler(this.dataTableNumberFormatCtrl_NumberFormatChanged);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			// 
			// FormatBars
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabCtrl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormatBars";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.FormatBars_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormatBars_HelpRequested);
			this.tabCtrl.ResumeLayout(false);
			this.tabOP.ResumeLayout(false);
			this.gbOP.ResumeLayout(false);
			this.pnOP.ResumeLayout(false);
			this.gbPlaceholderBars.ResumeLayout(false);
			this.tabCascade.ResumeLayout(false);
			this.grpCascadeBars.ResumeLayout(false);
			this.grpCascadePreview.ResumeLayout(false);
			this.pnCascade.ResumeLayout(false);
			this.tabSpacing.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numClusterByCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numGapSize)).EndInit();
			this.grpSpacingPreview.ResumeLayout(false);
			this.pnSpacing.ResumeLayout(false);
			this.tabBars.ResumeLayout(false);
			this.grpTotalsRow.ResumeLayout(false);
			this.pnBarTotals.ResumeLayout(false);
			this.grpBiggestRow.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tabLabels.ResumeLayout(false);
			this.grpLabelDisplay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numLabelThreshold)).EndInit();
			this.tabWidths.ResumeLayout(false);
			this.grpWidths.ResumeLayout(false);
			this.pnWidths.ResumeLayout(false);
			this.grpWidthGraph.ResumeLayout(false);
			this.tabDataTable.ResumeLayout(false);
			this.grpDataTablePreview.ResumeLayout(false);
			this.pnDataTable.ResumeLayout(false);
			this.grpDataTable.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Sets the formatted data table control.
		/// </summary>
		private void SetDataTableData()
		{
			// The data table tab needs IHideShowBars; without it the tab is removed.
			if (!(_chartPolicy is IHideShowBars))
			{
				tabCtrl.TabPages.Remove(this.tabDataTable);
				return;
			}

			_firing = true;
			dataTableNumberFormatCtrl.Clear();

			IDataTable dataTable = _chartPolicy as IDataTable;
			// A transposed IDataTable chart gets the wide, column-oriented grid with number
			// formats and total texts and no preview. Any other chart gets a narrow
			// visibility-only grid beside a preview. The cast to IBarChartPolicy requires the
			// policy to implement it in this branch.
			if (dataTable != null && ((IBarChartPolicy)_chartPolicy).ChartOrientation == ChartOrientation.Transpose)
			{
				// Adds default and custom rowHeight options
				tabDataTable.Text = WizardResourceManager.String("DataTableColumn");
				this.grpDataTable.Size = new Size(482, 251);
				grpDataTablePreview.Visible = false;
				chkFixedWidthDataTable.Visible = true;
				// The handler is detached while the stored value is loaded, so loading does not
				// write FixedWidthDataTable back.
				this.chkFixedWidthDataTable.CheckedChanged -= new System.EventHandler(this.chkFixedWidthDataTable_CheckedChanged);
				chkFixedWidthDataTable.Checked = dataTable.FixedWidthDataTable;
				this.chkFixedWidthDataTable.CheckedChanged += new System.EventHandler(this.chkFixedWidthDataTable_CheckedChanged);
				_visibilityCtrlType = VisibilityCtrlTypeEnum.DataTable;
				dataTableNumberFormatCtrl.SetControlType(_visibilityCtrlType);
				dataTableNumberFormatCtrl.DataTableNumberFormat = (NumberFormat)((NumberFormat)dataTable.DataTableNumberFormat).Clone();
			}
			else
			{
				tabDataTable.Text = WizardResourceManager.String("DataTableRow");
				this.grpDataTable.Size = new Size(210, 286);
				grpDataTablePreview.Visible = true;
				chkFixedWidthDataTable.Visible = false;
				_visibilityCtrlType = VisibilityCtrlTypeEnum.Visibility;
				dataTableNumberFormatCtrl.SetControlType(_visibilityCtrlType);
			}

			// In DataTable mode each bar must also be an IDataPointBar, since its data table
			// format, number format and total text are read from it.
			foreach (IBar bar in barsSortedList.Values)
			{
				if (_visibilityCtrlType == VisibilityCtrlTypeEnum.DataTable)
				{
					IDataPointBar barPoint = bar as IDataPointBar;
					dataTableNumberFormatCtrl.Add(bar, bar.ToString(), bar.Visible, barPoint.DataTableFormat, barPoint.DataTableEntry.NumberFormat, barPoint.DataTableEntry.IsCustomNumberFormat, barPoint.DataTableBarEntry.TotalText);
				}
				else
					dataTableNumberFormatCtrl.Add(bar, bar.ToString(), bar.Visible);
			}

			// The preview is sized in both modes, even when its group box is hidden.
			AdjustVisibilityCtrlGrid(pnDataTable, chPreviewDataTable, grpDataTablePreview);
		}

		/// <summary>
		/// Ignored while _firing is set. A visibility change can change how many bars can be
		/// clustered. For example, if hiding bars drops MaxClusterByCount from 4 to 2 while
		/// ClusterByCount is 3, the spinner maximum becomes 2 and its value is clamped to 2.
		/// Through numClusterByCount_ValueChanged that clamp reaches the policy. The lists are then
		/// rebuilt to match the new visibility.
		/// </summary>
		private void dataTableNumberFormatCtrl_ItemChanged(object sender, ItemChangedEventArgs e)
		{
			if (!_firing)
			{
				IBar bar = (IBar)e.Item;
				IDataPointBar barPoint = bar as IDataPointBar;

				bar.Visible = e.NewVisibility;

				// Only the DataTable grid edits the data table format, so visibility-only mode
				// leaves it untouched.
				if (_visibilityCtrlType != VisibilityCtrlTypeEnum.Visibility)
					barPoint.DataTableFormat = e.NewDataTableFormat;	

				IStackedClusterBarGaps clusterGaps = _chartPolicy as IStackedClusterBarGaps;
				if (clusterGaps != null)
				{
					_chartPolicy.RecalculatePreviewChart();
					// Max with 1 keeps the maximum at or above the spinner's minimum of 1, even
					// when no bar can be clustered.
					numClusterByCount.Maximum = System.Math.Max(clusterGaps.MaxClusterByCount, 1);
					if (clusterGaps.ClusterByCount > clusterGaps.MaxClusterByCount)
						numClusterByCount.Value = numClusterByCount.Maximum;
				}
				else
					_chartPolicy.RecalculatePreviewChart();

				chPreviewDataTable.InvalidateChart();
				RefreshLists();
			}
		}

		/// <summary>
		/// Sets the number format of the bar's data table entry.
		/// </summary>
		private void dataTableNumberFormatCtrl_NumberFormatChanged(object sender, NumberFormatChangedEventArgs e)
		{
			// A null item is ignored, and a null new format leaves the bar's current format and
			// custom flag as they are.
			IDataPointBar iBar = (IDataPointBar)e.Item;
			if (iBar == null)
				return;

			if (e.NewNumberFormat != null)
			{
				iBar.DataTableEntry.NumberFormat = e.NewNumberFormat;
				iBar.DataTableEntry.IsCustomNumberFormat = e.IsCustom;
			}
		}

		private void dataTableNumberFormatCtrl_TotalTextChanged(object sender, TotalTextChangedEventArgs e)
		{
			// Writes the edited total text straight to the bar's data table entry; it is not
			// guarded by _firing.
			IDataPointBar series = (IDataPointBar)e.Item;
			series.DataTableBarEntry.TotalText = e.NewTotalText;
		}

		/// <summary>
		/// The ordering tab needs IBarSorting. For horizontal charts the two "biggest" radios are
		/// relabelled top and bottom instead of right and left.
		/// </summary>
		private void SetBarSortData()
		{
			IBarSorting ibs;

			if (_chartPolicy is IBarSorting)
				ibs = (IBarSorting)_chartPolicy;
			else
			{
				tabCtrl.TabPages.Remove(this.tabBars);
				return;
			}

			if (ibs.Dimension == DimensionEnum.Horizontal)
			{
				this.radBiggestRight.Text = Resources.Biggest_on_Top1;
				this.radBiggestLeft.Text = Resources.Biggest_on_Bottom1;
			}
			else
			{
				this.radBiggestRight.Text = Resources.Biggest_on_Right1;
				this.radBiggestLeft.Text = Resources.Biggest_on_Left1;
			}
			
			// Sorting
			this.radBiggestRight.Tag = SortTypeEnum.Biggest_To_Smallest_Reversed;
			this.radBiggestLeft.Tag = SortTypeEnum.Biggest_To_Smallest;
			this.radReferenceOrder.Tag = SortTypeEnum.Reference;

			// The radio whose Tag matches the stored order is checked. Any other order value
			// leaves all three radios as they were.
			switch (ibs.BarSortOrder)
			{
				case SortTypeEnum.Reference:
					this.radReferenceOrder.Checked = true;
					break;
				case SortTypeEnum.Biggest_To_Smallest:
					this.radBiggestLeft.Checked = true;
					break;
				case SortTypeEnum.Biggest_To_Smallest_Reversed:
					this.radBiggestRight.Checked = true;
					break;
			}

			FillBarSortList();
			AdjustVisibilityCtrlGrid(pnBarTotals, chPreviewTotals, grpTotalsRow);
		}

		/// <summary>
		/// Lists the bars in display order, each checked if IncludeInSort is set. Every entry must
		/// be an IStackedBar.
		/// </summary>
		private void FillBarSortList()
		{
			if (!(_chartPolicy is IBarSorting))
				return;

			IBarSorting ibs = (IBarSorting)_chartPolicy;

			barSortCheckBox.BeginUpdate();
			barSortCheckBox.Items.Clear();

			for (int i = 0; i < ibs.BarsDisplayOrder.Count; i++)
			{
				IStackedBar series = (IStackedBar)ibs.BarsDisplayOrder[i];
				barSortCheckBox.Items.Add(series, series.IncludeInSort);
			}

			barSortCheckBox.EndUpdate();
		}

		/// <summary>
		/// BarSortRadio Changed Handler.
		/// </summary>
		private void barSortRadio_CheckedChanged(object sender, EventArgs e)
		{
			// Any click on the order radios first removes the policy's segment links. The order is
			// written, and the preview recalculated, only when the sender's Tag differs from the
			// stored order.
			if (_firing)
				return;

			// Remove the segment links when the order boxes are interacted with.
			if (_chartPolicy is ISegmentLinks)
			{
				((ISegmentLinks)_chartPolicy).RemoveSegmentLinks();
			}

			SortTypeEnum newSortType = (SortTypeEnum)((RadioButton)sender).Tag;
			if (((IBarSorting)_chartPolicy).BarSortOrder != newSortType)
			{
				((IBarSorting)_chartPolicy).BarSortOrder = newSortType;
				_chartPolicy.RecalculatePreviewChart();
				chPreviewTotals.Invalidate();

				// The per-bar inclusion list is enabled for any sorted order and disabled for
				// Reference order.
				grpBiggestRow.Enabled = (((IBarSorting)_chartPolicy).BarSortOrder != SortTypeEnum.Reference);
			}
		}

		/// <summary>
		/// BarSort ItemCheck Changed Handler
		/// </summary>
		private void BarSortIncludeRowMetrics_ItemCheck(Object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// ItemCheck fires before the item's state changes, so e.NewValue, not the list's
			// current state, gives the inclusion to apply. The bar is identified to the policy by
			// its ColumnIndex.
			if (_firing) 
				return;	

			// Remove the segment links when the order boxes are interacted with.
			if (_chartPolicy is ISegmentLinks)
			{
				((ISegmentLinks)_chartPolicy).RemoveSegmentLinks();
			}

			IStackedBar series = (IStackedBar)barSortCheckBox.Items[e.Index];
			((IBarSorting)_chartPolicy).IncludeBarInSort(series.ColumnIndex, e.NewValue == CheckState.Checked);
			_chartPolicy.RecalculatePreviewChart();
			chPreviewTotals.InvalidateChart();
		}

		/// <summary>
		/// Sets up the placeholder bars tab.
		/// </summary>
		private void SetPlaceholderData()
		{
			// The placeholder tab is kept only when the policy is both IPlaceHolderBars and a
			// BarMekkoChartPolicy.
			if (!(_chartPolicy is IPlaceHolderBars) || !(_chartPolicy is BarMekkoChartPolicy))
			{
				tabCtrl.TabPages.Remove(this.tabOP);
				return;
			}

			FillPlaceholderList();

			// Thumbnails
			AdjustVisibilityCtrlGrid(pnOP, chPreviewOP, gbOP);
		}

		private void FillPlaceholderList()
		{
			if (!(_chartPolicy is IPlaceHolderBars))
				return;

			// This handler does not test _firing, so it is detached while the list is rebuilt.
			// CheckOnClick makes one click toggle an item.
			cblBarPlaceholders.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.BarPlaceholders_CheckedChanged);
			cblBarPlaceholders.BeginUpdate();
			cblBarPlaceholders.CheckOnClick = true;
			cblBarPlaceholders.Items.Clear();

			foreach (IStackedBar series in ((IBarChartPolicy)_chartPolicy).BarsDisplayOrder)
				cblBarPlaceholders.Items.Add(series, series.IsPlaceholderBar);

			cblBarPlaceholders.EndUpdate();
			cblBarPlaceholders.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.BarPlaceholders_CheckedChanged);
		}

		/// <summary>
		/// Placeholder bars Checked Change Handler.
		/// </summary>
		private void BarPlaceholders_CheckedChanged(object sender, ItemCheckEventArgs e)
		{
			// get series that corresponds to this item
			IBar bar= (IBar)cblBarPlaceholders.Items[e.Index];
			((IPlaceHolderBars)_chartPolicy).SetPlaceHolderBar(bar.ColumnIndex, (e.NewValue == CheckState.Checked));
			// Placeholder bars are left out of the label list by SetBarLabelData; the tab change
			// that follows rebuilds that list through RefreshLists.
			_chartPolicy.RecalculatePreviewChart();
			chPreviewOP.InvalidateChart();
		}

		private void FillCascadeList()
		{
			if (!(_chartPolicy is ICascadeBars))
				return;

			lstCascadeBars.BeginUpdate();
			lstCascadeBars.Items.Clear();

			// The loop starts at 1, so the first bar in display order is never listed. With 5
			// bars, items 1 to 4 are shown. Every listed bar must be a CascadeBar, and its check
			// state comes from IsTotalCascadeBar.
			for (int i=1; i < ((IBarChartPolicy)_chartPolicy).BarsDisplayOrder.Count; i++)
			{
				CascadeBar series = (CascadeBar)((IBarChartPolicy)_chartPolicy).BarsDisplayOrder[i];
				this.lstCascadeBars.Items.Add(series, series.IsTotalCascadeBar);
			}

			lstCascadeBars.EndUpdate();
		}

		/// <summary>
		/// Sets up the cascade controls.
		/// </summary>
		private void SetCascadePlannedData()
		{
			// The cascade tab needs ICascadeBars.
			if (!(_chartPolicy is ICascadeBars))
			{
				tabCtrl.TabPages.Remove(this.tabCascade);
				return;
			}

			lstCascadeBars.CheckOnClick = true;
			FillCascadeList();

			// Thumbnails
			AdjustVisibilityCtrlGrid(pnCascade, chPreviewCascade, grpCascadePreview);
		}

		/// <summary>
		/// Handles changes to the checked boxes. This will determine which
		/// bars will be totals/cascades/subtotals.
		/// </summary>
		private void lstCascadeBars_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// As with the sort list, e.NewValue is the state about to be applied, and the bar is
			// passed to the policy by ColumnIndex.
			if (_firing)
				return;	

			// bar is the series associated with the index selected.
			IBar bar= (IBar)lstCascadeBars.Items[e.Index];
			((ICascadeBars)_chartPolicy).SetIsTotalBar(bar.ColumnIndex, (e.NewValue == CheckState.Checked));
			_chartPolicy.RecalculatePreviewChart();
			chPreviewCascade.InvalidateChart();
		}

		/// <summary>
		/// Sets the Width Control
		/// </summary>
		private void SetWidthData()
		{
			// Entry 0 of the combo is Automatic, and entry k is the k-th series of ubw.Series. The
			// width row is found by key: if the Series keys are {2,5,7} and BarWidthRowIndex is 5,
			// IndexOfKey gives 1 and entry 2 is selected. A missing key gives -1+1 = 0, which
			// selects Automatic.
			IBarUserWidths ubw = _chartPolicy as IBarUserWidths;

			if (ubw == null) 
			{
				tabCtrl.TabPages.Remove(this.tabWidths);
				return;
			}

			cbWidthGraph.SelectionChangeCommitted  -= new System.EventHandler(this.cbWidthGraph_SelectionChangeCommitted);
			cbWidthGraph.Items.Clear();
			cbWidthGraph.Items.Add(automatic);

			foreach(ISeries s in ubw.Series.Values)
				cbWidthGraph.Items.Add(s.Description);

			if (ubw.BarWidthType == BarWidthTypeEnum.Data)
				cbWidthGraph.SelectedIndex = 0;
			else
				cbWidthGraph.SelectedIndex = ubw.Series.IndexOfKey(ubw.BarWidthRowIndex) + 1;

			cbWidthGraph.SelectionChangeCommitted  += new System.EventHandler(this.cbWidthGraph_SelectionChangeCommitted);
			
			// Thumbnails
			AdjustVisibilityCtrlGrid(pnWidths, chPreviewWidths, grpWidths);
		}

		/// <summary>
		/// If a series currently drives the widths, its UseAsBarWidths flag is cleared first, so
		/// only the new choice keeps it. Entry 0 passes row 0; any other entry maps back by
		/// position, so entry 3 uses GetByIndex(2).RowIndex.
		/// </summary>
		private void cbWidthGraph_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IBarUserWidths ubw = _chartPolicy as IBarUserWidths;
			if (ubw == null)
				return;

			if (ubw.BarWidthType == BarWidthTypeEnum.Series)
			{
				// Turn the current width series off
				StackedBarSeries bwseries = (StackedBarSeries)ubw.Series[ubw.BarWidthRowIndex];
				bwseries.UseAsBarWidths = false;
			}

			if (cbWidthGraph.SelectedIndex == 0)
				ubw.SetUserBarWidthRow(0);
			else
			{
				ISeries s = (ISeries)ubw.Series.GetByIndex(cbWidthGraph.SelectedIndex - 1); 
				ubw.SetUserBarWidthRow(s.RowIndex);
			}
			
			_chartPolicy.RecalculatePreviewChart();
			chPreviewWidths.InvalidateChart();
		}

		/// <summary>
		/// Sets the spacing and cluster controls
		/// </summary>
		private void SetSpacingData()
		{
			// The gap is stored as a fraction and shown in percent, so 0.25 shows as 25. Assigning
			// a Value outside the spinner's range throws, so with Maximum 500 the stored gap must
			// not exceed 5.
			_firing = true;

			if (!(_chartPolicy is IBarGaps))
			{
				tabCtrl.TabPages.Remove(this.tabSpacing);
				return;
			}

			AdjustVisibilityCtrlGrid(pnSpacing, chPreviewSpacing, grpSpacingPreview);

			// Adjust the gapValue control
			numGapSize.Value = Convert.ToDecimal(((IBarGaps)_chartPolicy).BarGapValue * 100);

			// The checkbox is checked when the gap type is Data.
			chkGapType.Checked = ((IBarGaps)_chartPolicy).BarGapType == BarWidthTypeEnum.Data;

			// Cluster controls appear only for stacked-cluster policies that are not cascades.
			// Minimum is set before Maximum, and Maximum before Value, so the stored count is
			// assigned to a range that already holds it.
			if (_chartPolicy is IStackedClusterBarGaps && !(_chartPolicy is ICascadeBars))
			{
				IStackedClusterBarGaps ic = _chartPolicy as IStackedClusterBarGaps;
				numClusterByCount.Minimum = 1;
				numClusterByCount.Maximum = System.Math.Max(ic.MaxClusterByCount, 1);
				numClusterByCount.Value = ic.ClusterByCount;
				label4.Text = (numClusterByCount.Value > 1) ? Resources.bars : Resources.bar1;
			}
			else
			{
				this.label2.Visible = false;
				this.label4.Visible = false;
				this.numClusterByCount.Visible = false;
			}
		}

		/// <summary>
		/// Handles UD changes.
		/// </summary>
		private void numGapSize_ValueChanged(object sender, System.EventArgs e)
		{
			// Converts percent back to a fraction, so 30 becomes 0.3. Typing a gap clears the Data
			// checkbox. If the box was checked, chkGapType_CheckedChanged then switches the type
			// to Series and reloads the gap value under _firing.
			if (_firing)
				return;	

			((IBarGaps)_chartPolicy).BarGapValue = (float)numGapSize.Value / 100f;
			chkGapType.Checked = false;
			_chartPolicy.RecalculatePreviewChart();
			chPreviewSpacing.InvalidateChart();
		}

		private void chkGapType_CheckedChanged(object sender, EventArgs e)
		{
			if (_firing) 
				return;	

			// _firing stops the numGapSize assignment below from re-entering
			// numGapSize_ValueChanged, which would clear the checkbox again.
			_firing = true;

			((IBarGaps)_chartPolicy).BarGapType = chkGapType.Checked ? BarWidthTypeEnum.Data : BarWidthTypeEnum.Series;
			// The preview is recalculated before the gap is read, because a gap type change can
			// change the stored gap value the spinner shows.
			_chartPolicy.RecalculatePreviewChart();
			numGapSize.Value = Convert.ToDecimal(((IBarGaps)_chartPolicy).BarGapValue * 100);

			chPreviewSpacing.InvalidateChart();
			_firing = false;
		}

		/// <summary>
		/// Validation event.
		/// </summary>
		private void numGapSize_Validated(object sender, System.EventArgs e)
		{
			// Reading Value makes NumericUpDown parse any typed text, and assigning it back
			// displays the committed number.
			numGapSize.Value = numGapSize.Value;
		}

		/// <summary>
		/// Populates the dropdowns and displays the proper totals.
		/// </summary>
		private void SetTotalsData()
		{
			_firing = true;

			if (_chartPolicy is IBarTotals)
			{
				// Fresh lists are made on each call and filled by totalsCtrl through ref.
				// btnOK_Click later hands them on.
				unitsSortedList = new SortedList();
				currencySortedList = new SortedList();
				totalsCtrl.Intitialize((IBarTotals)_chartPolicy, ref unitsSortedList, ref currencySortedList);
			}
			else
			{
				this.totalsCtrl.Visible = false;
			}

			// The label group gets a fixed height whether or not totalsCtrl is shown.
			grpLabelDisplay.Height = 283;
			barLabelCheckBox.CheckOnClick = true;
			SetBarLabelData();
		}

		/// <summary>
		/// Lists every bar that can take a label except stacked placeholder bars; bars that are not
		/// IStackedBar are always listed. The handler is detached so loading check states does not
		/// change any Label.Visible.
		/// </summary>
		private void SetBarLabelData()
		{
			// remove association with these methods
			this.barLabelCheckBox.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.barLabelCheckBox_ItemCheck);

			barLabelCheckBox.BeginUpdate();
			barLabelCheckBox.Items.Clear();

			foreach (IBarLabel seriesLabel in ((IBarChartPolicy)_chartPolicy).BarsDisplayOrder)
				if (!(seriesLabel is IStackedBar) || !((IStackedBar)seriesLabel).IsPlaceholderBar)
					barLabelCheckBox.Items.Add(seriesLabel, seriesLabel.IncludeBarLabel);

			barLabelCheckBox.EndUpdate();

			// add association with these methods
			this.barLabelCheckBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.barLabelCheckBox_ItemCheck);
		}

		/// <summary>
		/// Re-reads each listed bar's IncludeBarLabel into its check box, for example after
		/// ShowEveryNthBarLabel changed them. The handler is detached so the re-read does not write
		/// back.
		/// </summary>
		private void SetLabelDataControl()
		{
			barLabelCheckBox.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.barLabelCheckBox_ItemCheck);
			barLabelCheckBox.BeginUpdate();
			for(int index = 0; index < barLabelCheckBox.Items.Count; index++)
				barLabelCheckBox.SetItemChecked(index, ((IBarLabel)barLabelCheckBox.Items[index]).IncludeBarLabel);
			barLabelCheckBox.EndUpdate();
			barLabelCheckBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.barLabelCheckBox_ItemCheck);
		}

		/// <summary>
		/// Resets the threshold to 1 with the handler detached. The matching fore and back colours
		/// hide the digit until the user changes the value.
		/// </summary>
		private void SetLabelPosControl()
		{
			numLabelThreshold.ValueChanged -= new System.EventHandler(this.numLabelThreshold_ValueChanged);

			numLabelThreshold.Value = 1;
			numLabelThreshold.BackColor = SystemColors.InactiveBorder;
			numLabelThreshold.ForeColor = SystemColors.InactiveBorder;
			numLabelThreshold.ValueChanged += new System.EventHandler(this.numLabelThreshold_ValueChanged);
		}

		/// <summary>
		/// Changes the number per group of labels displayed for removing clumped labels.
		/// </summary>
		private void numLabelThreshold_ValueChanged(object sender, System.EventArgs e)
		{
			// The first user change restores normal colours. A value of 3 calls
			// ShowEveryNthBarLabel(3, true), and the check boxes are then refreshed from the
			// policy. The policy must implement IFormatBars here.
			numLabelThreshold.BackColor = SystemColors.Window;
			numLabelThreshold.ForeColor = SystemColors.ControlText;
			IFormatBars formatBars = _chartPolicy as IFormatBars;
			formatBars.ShowEveryNthBarLabel(Convert.ToInt32(numLabelThreshold.Value), true);

			SetLabelDataControl();
		}

		/// <summary>
		/// BarLabel Changed Handler.
		/// </summary>
		private void barLabelCheckBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck reports the state about to be applied, so the label's visibility follows
			// the new state, not the old one.
			IBarLabel item = (IBarLabel)barLabelCheckBox.Items[e.Index];
			item.Label.Visible = (e.NewValue == CheckState.Checked);
		}

		private void tabCtrl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Tab changes made by SetDefaultTab are skipped through _firing; user tab changes
			// rebuild the lists.
			if (_firing)
				return;

			RefreshLists();
		}

		/// <summary>
		/// Cluster By Count Handler.
		/// </summary>
		private void numClusterByCount_ValueChanged(object sender, EventArgs e)
		{
			// shouldn't be firing on load/open sessions/etc.
			if (_firing)
				return;

			// The label text switches between singular and plural, and the count is written to the
			// policy before the preview is recalculated.
			label4.Text = (numClusterByCount.Value > 1) ? Resources.bars : Resources.bar1;
			((IStackedClusterBarGaps)_chartPolicy).ClusterByCount = (int)numClusterByCount.Value;
			_chartPolicy.RecalculatePreviewChart();
			chPreviewSpacing.InvalidateChart();
		}

		private void chkFixedWidthDataTable_CheckedChanged(object sender, EventArgs e)
		{
			// Stores the checkbox state only when the policy implements IDataTable.
			if (_chartPolicy is IDataTable)
				((IDataTable)_chartPolicy).FixedWidthDataTable = chkFixedWidthDataTable.Checked;
		}

		private void FormatBars_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Open the correct help topic for this page.
		/// </summary>
		private void FormatBars_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// The help topic is chosen by the selected tab's Name, and tabOP falls to the default
			// topic. Any exception from showing help is swallowed, and Handled is set in finally
			// so no further help processing runs for this request.
			try
			{
				int topicId;
				switch (this.tabCtrl.SelectedTab.Name)
				{
					case "tabLabels":
						topicId = 120;
						break;
					case "tabBars":
						topicId = 243;
						break;
					case "tabDataTable":
						topicId = 118;
						break;
					case "tabWidths":
						topicId = 251;
						break;
					case "tabSpacing":
						topicId = 147;
						break;
					case "tabCascade":
						topicId = 209;
						break;
					default:
						topicId = 152;
						break;
				}
				SessionUI.ShowHelpTopic(this, topicId);
			}
			catch
			{}
			finally
			{
				hlpevent.Handled=true;
			}
		}
	}
}
