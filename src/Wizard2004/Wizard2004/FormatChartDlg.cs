/*
 * A chart formatting dialog whose many tab pages, group boxes and preview chart controls are
 * declared as fields. Localizable fills in the dialog caption and the visible text of several
 * tabs, groups, labels and buttons from two string sources. SetLayoutPreview sizes and centres a
 * panel inside a group box and wires a preview chart into that panel. The preview chart is bound
 * to the one chart policy held in m_pChartPolicy. That field must be assigned before
 * SetLayoutPreview runs, because the method dereferences it. Dispose releases the components
 * container and then hands off to the base form's cleanup.
 */
#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Wizard2004.Controls;

#endregion

namespace Wizard2004
{
	/// <summary>
	/// Summary description for FormatChartDlg.
	/// </summary>
	public partial class FormatChartDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl	tabControl;
		private System.Windows.Forms.TabPage		tabLayout;
		/// <summary>
		/// Starts as null and is disposed only when it has been assigned, so a form that never
		/// fills it can still be disposed without error.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.RadioButton orientationLandscape;
		private System.Windows.Forms.RadioButton orientationPortrait;
		private System.Windows.Forms.RadioButton orientationAuto;
		private System.Windows.Forms.Button buttonPageSetup;

		/// <summary>
		/// One policy object shared by every preview chart passed through SetLayoutPreview, so the
		/// preview flag and recalculation requested there act on this single object.
		/// </summary>
		private IChartPolicy		m_pChartPolicy;

		private System.Windows.Forms.GroupBox groupBoxLayout;
		private System.Windows.Forms.Panel panelLayout;
		private ChartControl chartPreviewLayout;
		private System.Windows.Forms.GroupBox groupBoxOrientation;
		private System.Windows.Forms.TabPage tabMain;
		private FitTestCtrl fitTestCtrl;
		private System.Windows.Forms.TabPage tabDataTable;
		private System.Windows.Forms.TabPage tabBorders;
		private System.Windows.Forms.GroupBox groupBoxText;
		private System.Windows.Forms.Button buttonTextEditor;
		private System.Windows.Forms.Button buttonTextBold;
		private System.Windows.Forms.Button buttonTextItalic;
		private System.Windows.Forms.ListView textListView;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.GroupBox dataTableLayoutGroup;
		private FormatTotalsCtrl dataTableLayoutCtrl;
		private System.Collections.SortedList m_paperSizes;
		private WizNumericUpDown legendWidthNUD;
		private System.Windows.Forms.TabPage tabText;
		private System.Windows.Forms.GroupBox groupBoxAttribs;
		private System.Windows.Forms.CheckBox checkBoxDataTableOutline;
		private System.Windows.Forms.CheckBox checkBoxLegendOutline;
		private System.Windows.Forms.CheckBox checkBoxGraphicOutline;
		private System.Windows.Forms.TabPage tabChartArea;
		private System.Windows.Forms.GroupBox charsAreaLayoutGroup;
		private System.Windows.Forms.GroupBox plotAreaLayoutGroup;
		private System.Windows.Forms.Panel plotLayoutPanel;
		private ChartControl plotPreviewLayout;
		private System.Windows.Forms.CheckBox charAreaOverlapLegend;
		private WizNumericUpDown plotAreaYGap;
		private WizNumericUpDown plotAreaXGap;
		private WizNumericUpDown charsAreaYGap;
		private System.Windows.Forms.Label charsAreaYGapText;
		private System.Windows.Forms.Label charsAreaXGapText;
		private System.Windows.Forms.Label plotAreaYGapLabel;
		private System.Windows.Forms.TabPage tabTitle;
		private System.Windows.Forms.GroupBox groupBoxChartTitle;
		private System.Windows.Forms.Panel titlePanel;
		private ChartControl titilePrewiew;
		private System.Windows.Forms.GroupBox groupBoxChartTitleText;
		private System.Windows.Forms.TabPage tabChartOptions;
		private System.Windows.Forms.GroupBox groupBoxChartOptions;
		private System.Windows.Forms.Label labelOption1;
		private System.Windows.Forms.Label labelOption2;
		private System.Windows.Forms.Label labelOption3;
		private System.Windows.Forms.GroupBox groupBoxOptionsPreview;
		private System.Windows.Forms.Panel panelOptionsPreview;
		private ChartControl optionsPreview;
		private System.Windows.Forms.CheckBox checkBoxOption;
		private WizNumericUpDown optionsNUD1;
		private WizNumericUpDown optionsNUD2;
		private WizNumericUpDown optionsNUD3;
		private System.Windows.Forms.GroupBox groupBoxTitleFormat;
		private NumberFormatEditor titleNumberFormat;
		private System.Windows.Forms.GroupBox groupBoxShow;
		private System.Windows.Forms.CheckBox checkBoxTitleAutoScale;
		private System.Windows.Forms.TabPage tabLegendKey;
		private System.Windows.Forms.GroupBox groupBoxLegend;
		private System.Windows.Forms.TabPage tabLegend;
		private System.Windows.Forms.GroupBox groupBoxLegendPosition;
		private ChartControl chartPreviewLegend;
		private System.Windows.Forms.GroupBox groupBoxLegendFormat;
		private System.Windows.Forms.Label labelLegendFirst;
		private System.Windows.Forms.Label labelLegendSecond;
		private System.Windows.Forms.ComboBox comboBoxLegendFirst;
		private System.Windows.Forms.ComboBox comboBoxLegendSecond;
		private ChartControl chartPreviewLegendKey;
		private System.Windows.Forms.GroupBox groupBoxLegendTitle;
		private System.Windows.Forms.Panel panelLegend;
		private System.Windows.Forms.Panel panelLegendChart;
		private System.Windows.Forms.GroupBox groupBoxLegendAutoScale;
		private WizNumericUpDown legendTitleLeftIndent;
		private System.Windows.Forms.Label labelLeftIndent;
		private System.Windows.Forms.CheckBox checkBoxLegendAutoScaleFont;
		private System.Windows.Forms.GroupBox groupBoxCaptionIndent;
		private System.Windows.Forms.Label labelCaptionIndent;
		private WizNumericUpDown captionIndentNUD;
		private System.Windows.Forms.CheckBox checkBoxCaptionIndent;
		private System.Windows.Forms.CheckBox checkBoxCaptionOption;
		private System.Windows.Forms.GroupBox groupBoxDataLabels;
		private Wizard2004.Controls.ResourcesCtrl resourcesCtrl;
		private Wizard2004.Controls.DateLineAbsoluteCtrl endDateCtrl;
		private Wizard2004.Controls.GridLinesCtrl gridLinesCtrl;
		private DateLineRelativeCtrl startDateCtrl;
		private Wizard2004.Controls.ShadingCtrl shadingCtrl;
		private System.Windows.Forms.Panel panel1;
		private Wizard2004.Controls.AlignmentCtrl horAlignmentCtrl;
		private Wizard2004.Controls.AlignmentCtrl vertAlignmentCtrl;
		private System.Windows.Forms.Label startDateDisableLabel;
		private System.Windows.Forms.GroupBox groupBoxView;
		private System.Windows.Forms.CheckBox checkBoxView;
		private System.Windows.Forms.ComboBox dataLabelsDigitsAfterDot;
		private System.Windows.Forms.CheckBox dataLabelsUseThousendsSeparator;
		private System.Windows.Forms.Label categoryAxisMetricLabel;
		private System.Windows.Forms.Label labelDigitsAfterDot;
		private System.Windows.Forms.TabPage tabFonts;
		private System.Windows.Forms.TextBox textFontWestern;
		private System.Windows.Forms.TextBox textFontAsian;
		private System.Windows.Forms.Label logFontAsian;
		private System.Windows.Forms.Label logFontWestern;
		private System.Windows.Forms.ListBox listBoxFontWestern;
		private System.Windows.Forms.ListBox listBoxFontAsian;
		private System.Windows.Forms.Label labelTextFonts;
		private System.Collections.SortedList italicFontFamilies;
		private string m_initialWesternFontFamily;
		private System.Windows.Forms.PictureBox pictureBoxTextWestern;
		private System.Windows.Forms.Label textFontWesternDemo;
		private string m_initialAsianFontFamily;
		private bool initAsianFont;
		private bool initWesternFont;
		private bool initialized;
		private System.Windows.Forms.PictureBox pictureBoxText;
		private System.Windows.Forms.Label labelTextStyles;
		private System.Windows.Forms.TabPage tabTitleSuper;
		private BorderOptions borderOptionsCtrl;
		private System.Windows.Forms.GroupBox groupBoxCtrlText;
		private System.Windows.Forms.Panel panelPrviewTitleSuper;
		private ChartControl titlePrewiewSuper;
		private System.Windows.Forms.TabPage tabTextColor;
		private System.Windows.Forms.GroupBox groupBoxColor;
		private System.Windows.Forms.Button buttonMore;
		private System.Windows.Forms.Button buttonFill;
		private System.Windows.Forms.Button buttonNone;
		private System.Windows.Forms.GroupBox groupBoxLines;
		private System.Windows.Forms.Panel panelColorPrewiew;
		private ChartControl colorPrewiew;
		private System.Windows.Forms.ListView axisTitleItemList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.Button buttonTitleTextEditor;
		private System.Windows.Forms.Button buttonSuperTitle;
		private System.Windows.Forms.Button buttonAxisTitle;
		private System.Windows.Forms.Button buttonCategoryTitle;
		private System.Windows.Forms.Button buttonTitleMore;
		private System.Windows.Forms.Button buttonTitleLess;
		private System.Windows.Forms.TabPage tabAxisTitle;
		private System.Windows.Forms.GroupBox groupBoxTitleText;
		private System.Windows.Forms.Button buttonAxisTextEditor;
		private System.Windows.Forms.Button buttonAxisTextBold;
		private System.Windows.Forms.Button buttonAxisTextItalic;
		private System.Windows.Forms.ListView axisTextListView;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.GroupBox groupBoxAxes;
		private System.Windows.Forms.Panel panelAxesPreview;
		private ChartControl axesPrewiew;
		private System.Windows.Forms.Button linesLess;
		private System.Windows.Forms.Button lineMore;
		private System.Windows.Forms.Button linesNone;

		/// <summary>
		/// Plain pass-through to m_initialWesternFontFamily with no validation, so null or any
		/// string is stored and returned unchanged.
		/// </summary>
		public string InitialWesternFontFamily
		{
			set
			{
				m_initialWesternFontFamily = value;
			}
			get
			{
				return m_initialWesternFontFamily;
			}
		}
		/// <summary>
		/// Same pattern as InitialWesternFontFamily, backed by m_initialAsianFontFamily, with no
		/// checks on the value.
		/// </summary>
		public string InitialAsianFontFamily
		{
			set
			{
				m_initialAsianFontFamily = value;
			}
			get
			{
				return m_initialAsianFontFamily;
			}
		}

		#region Form designer
		/// <summary>
		/// Each line dereferences a control field, so this must run only after those controls have
		/// been created; a control that is still null here would throw a NullReferenceException.
		/// Most captions come from keyed lookups in WizardResourceManager, while the orientation
		/// group and the two buttons at the end take their text from numeric StringTable entries.
		/// Only seven tab pages get their text here; the rest keep whatever text they already had.
		/// </summary>
		private void Localizable ()
		{
			this.Text						= WizardResourceManager.String( "FormatChart.Box.Title" );
			tabLayout.Text			= WizardResourceManager.String( "FormatChart.LayoutTab" );
			tabChartArea.Text			= WizardResourceManager.String( "FormatChart.ChartAreaTab" );
			tabText.Text				= WizardResourceManager.String( "FormatChart.TextTab" );
			tabBorders.Text			= WizardResourceManager.String( "FormatChart.BordersTab" );
			tabDataTable.Text		= WizardResourceManager.String( "FormatChart.DataTableTab" );
			tabTitle.Text			= WizardResourceManager.String( "FormatChart.TitleTab" );
			tabMain.Text			= WizardResourceManager.String( "FormatChart.MainTab" );
			// This caption comes from a numeric StringTable entry rather than a
			// WizardResourceManager key, so changing it means editing that table, not the resource
			// keys.
			groupBoxOrientation.Text	= StringTable.Get(225666);
			dataTableLayoutGroup.Text	= WizardResourceManager.String( "FormatChart.DataTable.Layout.Groupbox" );
			charsAreaLayoutGroup.Text	= WizardResourceManager.String( "FormatChart.ChartArea.Layout.Groupbox" );
			plotAreaLayoutGroup.Text	= WizardResourceManager.String( "FormatChart.PlotArea.Layout.Groupbox" );
			charAreaOverlapLegend.Text	= WizardResourceManager.String( "FormatChart.ChartArea.Legend_Overlaps" );
			charsAreaYGapText.Text		= WizardResourceManager.String( "FormatChart.ChartArea.VerticalGap" );
			plotAreaYGapLabel.Text		= WizardResourceManager.String( "FormatChart.PlotArea.VerticalGap" );
			groupBoxAttribs.Text		= WizardResourceManager.String( "FormatChart.Options.TextAttrib.Groupbox" );  
			groupBoxText.Text			= WizardResourceManager.String( "FormatChart.Title.Text.Groupbox" );
			groupBoxChartTitle.Text		= WizardResourceManager.String( "FormatChart.Title.Groupbox" );
			groupBoxLegendAutoScale.Text= WizardResourceManager.String( "FormatChart.Legend.Show.Ttile.Groupbox" );
			// Assignment split over two lines; the key's text becomes the check box label just
			// like the neighbouring lines.
			checkBoxLegendAutoScaleFont.Text 
										= WizardResourceManager.String( "FormatChart.Legend.Show.Autoscale" );
			labelLeftIndent.Text		= WizardResourceManager.String( "FormatChart.Legend.Show.BorderDistance" );
			buttonPageSetup.Text		= StringTable.Get(225676);
			buttonHelp.Text				= StringTable.Get(225396);
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed members such as the components container are released only on an explicit
			// dispose, not when the call comes from finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Called on both paths so the base Form performs its own cleanup, which includes
			// disposing its child controls.
			base.Dispose( disposing );
		}

		#region Code
		/// <summary>
		/// Places panel centred in group with the size Presentation.CalculateChartSize returns for
		/// the group's inner area and Chart.AspectRatio, then docks previewChart into it and
		/// refreshes the shared policy's preview. For a 300 by 200 group, the size offered is 280
		/// by 180; if the call returns 240 by 180, the panel goes to Top (200-180)/2 = 10 and Left
		/// (300-240)/2 = 30.
		/// </summary>
		private void SetLayoutPreview( System.Windows.Forms.Panel panel, ChartControl previewChart , System.Windows.Forms.GroupBox group )
		{
			// Margin removed from each side, so the size offered to the chart is 20 pixels
			// narrower and 20 pixels shorter than the group.
			const int GROUP_BORDERS = 10;

			// The system style draws the group box with the operating system's own rendering
			// instead of the WinForms-drawn frame.
			group.FlatStyle = FlatStyle.System;

			// Fixed coordinates within the group's parent override any designer position; the
			// group's width and height are kept and drive the calculation below.
			group.Top		= 16;
			group.Left		= 208;
			int gWidth		= group.Width  - 2 * GROUP_BORDERS;
			int gHeight	    = group.Height - 2 * GROUP_BORDERS;
			// The panel takes whatever size this returns; the code does not clamp it to the inner
			// area.
			Size sz			= Presentation.CalculateChartSize( new Size(gWidth,gHeight), Chart.AspectRatio );
			panel.Size		= sz;
			// Centring uses the group's full size, not the reduced inner size. Top and Left are
			// relative to the panel's parent, so the panel is centred only when it sits inside
			// group. Integer division rounds down, so an odd amount of slack leaves the extra
			// pixel on the bottom or right.
			panel.Top		= (group.Height - panel.Height) / 2;
			panel.Left		= (group.Width  - panel.Width)  / 2;

			// Filling the panel makes the chart take exactly the aspect-ratio size computed above
			// and follow the panel if it is resized later.
			previewChart.Dock = System.Windows.Forms.DockStyle.Fill;

			// Every preview set up here receives the same policy instance, so the chart draws from
			// the shared state rather than from its own copy.
			previewChart.ChartPolicy		= m_pChartPolicy;
			previewChart.BackColor			= Session.Presentation.WizardBackgroundColor.Color;
			// Uses the presentation's wizard background colour so the thumbnail blends with the
			// dialog behind it.
			previewChart.Thumbnail			= true;

			// The flag is set before the recalculation is requested, so the recalculation runs
			// with preview mode already on; nothing here switches it off again.
			m_pChartPolicy.InPreview = true;
			m_pChartPolicy.RecalculatePreviewChart();

			// Queues a repaint so the chart redraws with its new policy, size and colour without
			// waiting for another event to trigger painting.
			previewChart.Invalidate();
		}

		#endregion

	}
}
