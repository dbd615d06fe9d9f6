/*
 * Edits a single bar comparison line in place. The line's end points are two stacked bars when the
 * line is stacked, and two cluster-bar segments otherwise. The constructor copies the line's
 * color, dash style, width, arrow size, number format and label text into the controls. It also
 * fills the start and end combos from the policy's bar display order and snapshots the current
 * selection. Change handlers clear the follows-defaults flags and repaint the preview. On OK,
 * input is validated, the line is moved between bar or segment containers when a boundary changed,
 * and every control value is written back onto the same line object. suppressEvents must be true
 * whenever code, rather than the user, sets controls.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

#endregion

namespace Wizard2004
{
    /// <summary>
    /// BarComparisonLineDlg
    /// </summary>
    public class BarComparisonLineDlg : System.Windows.Forms.Form
    {
		#region Instance Variables

		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Button OKBtn;

		private System.ComponentModel.Container components;
		/// <summary>
		/// The line being edited, which OKBtn_Click modifies directly; GetSelectedLine returns this
		/// same instance.
		/// </summary>
		private BarComparisonLine line;
		/// <summary>
		/// Working copy of the number format, cloned so that edits never touch the policy default
		/// or the line until OK.
		/// </summary>
		private NumberFormat NumberFormat;
		/// <summary>
		/// Set only inside OKBtn_Click when the start or end selection differs from the snapshot;
		/// read through BoundariesChanged.
		/// </summary>
		private bool lineBoundariesChanged = false;
		/// <summary>
		/// Snapshot of the start selection taken right after the combos are filled. It holds a
		/// StackedBar for stacked lines and a ComboBoxItems.BarSegmentItem otherwise, and OK
		/// compares it with the new selection.
		/// </summary>
		private object objStartBar;
		private object objEndBar;
        private IChartPolicy policy;
        /// <summary>
        /// Combo items keyed by segment Key, so the constructor can find the entries matching the
        /// line's StartSegment and EndSegment; Dictionary.Add throws if two segments share a key.
        /// </summary>
        private Dictionary<string, ComboBoxItems.BarSegmentItem> segmentItems;

		private NumberFormatEditor NumberFormatEditorCtl;
		private System.Windows.Forms.GroupBox NumberFormatGroupBox;
		private System.Windows.Forms.GroupBox CreateLineGroupBox;
		private System.Windows.Forms.GroupBox BarComparisonBoundariesGroupBox;
		private System.Windows.Forms.ComboBox EndBarComboBox;
		private System.Windows.Forms.ComboBox StartBarComboBox;
		private System.Windows.Forms.Label EndBarLabel;
		private System.Windows.Forms.Label StartBarLabel;
		private System.Windows.Forms.GroupBox LinePropertiesGroupBox;
		private System.Windows.Forms.NumericUpDown LineArrowSizeNumericUpDown;
		private System.Windows.Forms.Label LineArrowSizeLabel;
		private LineStyleComboBox LineStyleComboBox;
		private System.Windows.Forms.NumericUpDown LineThicknessNumericUpDown;
		private System.Windows.Forms.Label LineThicknessLabel;
		private ColorComboBox LineColorComboBox;
		private System.Windows.Forms.Label LineStyleLabel;
		private System.Windows.Forms.Label LineColorLabel;
		private System.Windows.Forms.GroupBox LinePreviewGroupBox;
		private System.Windows.Forms.Panel previewPanel;

		/// <summary>
		/// Passed by ref to the number format editor and later handed to
		/// NumberFormat.AddNewUnitsAndCurrencies on OK.
		/// </summary>
		private System.Collections.SortedList arrayListUnits = new SortedList();
		private System.Collections.SortedList arrayListCurrencies = new SortedList();

		private System.Windows.Forms.Button ResetBtn;
		/// <summary>
		/// True while code sets controls, so change handlers skip clearing the follows-defaults
		/// flags and skip extra repaints.
		/// </summary>
		private bool suppressEvents;
		/// <summary>
		/// Becomes AdornmentLineStatus.Default when true and Modified when false on OK; any user
		/// edit to a line property clears it.
		/// </summary>
		private bool lineFollowsDefaults;
		private System.Windows.Forms.GroupBox LineTextGroupBox;
		private System.Windows.Forms.RadioButton lineTextTitleAndValueRadioButton;
		private System.Windows.Forms.RadioButton lineTextValueOnlyRadioButton;
		private System.Windows.Forms.RadioButton lineTextTitleOnlyRadioButton;
		private System.Windows.Forms.TextBox lineTextTextBox;
		private System.Windows.Forms.Label lineTextTextLabel;
        /// <summary>
        /// When still true at OK, the line's format is re-cloned from the policy default instead of
        /// taken from the working copy.
        /// </summary>
        private bool numberFormatFollowsDefaults;
		#endregion

		#region Constructor, Destructor, Initalization and Dispose Methods

		/// <summary>
		/// Create a new BarComparisonLineDlg
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public BarComparisonLineDlg( IChartPolicy chartPolicy, BarComparisonLine gl, string dialogTitle = "Edit" )
		{
			InitializeComponent();

			Icon = ( Icon )( WizardResourceManager.FormIcon );
			ApplyResources();
			// The title text only chooses between two resource strings; any value other than
			// "Edit" gives the value comparison title, and this replaces the Text set by
			// ApplyResources.
			if ( dialogTitle == "Edit" )
			{
				Text = WizardResourceManager.String( "CreateEditComparisonLine" );
			}
			else
			{
				Text = WizardResourceManager.String( "CreateValueComparisonLine" );
			}
			if ( gl != null )
			{
				this.line = gl;
			}

			// Non-stacked lines pick segments, so the captions set by ApplyResources are replaced.
			if ( !line.isStacked )
			{
				StartBarLabel.Text = WizardResourceManager.String( "StartSegment" );
				EndBarLabel.Text = WizardResourceManager.String( "EndSegment" );
			}

			if ( chartPolicy != null )
			{
				this.policy = chartPolicy;
			}
			// The working number format is created only when the policy implements
			// IBarComparisonLines; both sources are cloned so the editor cannot change them.
			if ( policy is IBarComparisonLines )
			{
				if ( line.NumberFormatFollowsDefaults )
				{
					NumberFormat = ( NumberFormat )( ( policy as IBarComparisonLines ).BarComparisonLinesFormatNumber.Clone() );
				}
				else
				{
					NumberFormat = ( NumberFormat )( ( NumberFormat )( line.ValueNumberFormat ) ).Clone();
				}
			}
			LineColorComboBox.SelectedColor = line.Color;
			LineStyleComboBox.Initialize( LineStyle.WizardLines.SortedItemList, line.Color.Color, 2 );

			LineStyleComboBox.SelectedItem = line.LineDashStyle;
			// Width is converted to points for display; OKBtn_Click multiplies it by
			// WizDrawingUtilities.HimetricsPerPoint to store it back.
			LineThicknessNumericUpDown.Value = LineStyle.GetWidthInPoints( line.LineWidth );
			LineArrowSizeNumericUpDown.Value = ( decimal )( float )line.ArrowSize;
			NumberFormatEditorCtl.Enabled = true;
			// The editor receives the currency and unit lists before it is given a format to show.
			NumberFormatEditorCtl.InitializeFormatEditor( ref arrayListCurrencies, ref arrayListUnits );
			NumberFormatEditorCtl.RefreshNumberFormat( NumberFormat, true );
			NumberFormatEditorCtl.RefreshCombos();

			// Fills both combos and selects the line's current boundaries; the policy is expected
			// to implement IBarChartPolicy.
			PopulateBarComparisonBoundariesGroup( ( policy as IBarChartPolicy ).BarsDisplayOrder );

			// Taken after population so the snapshot matches exactly the item objects OK will
			// compare against.
			if ( line.isStacked )
			{
				objStartBar = ( StackedBar )StartBarComboBox.SelectedItem;
				objEndBar = ( StackedBar )EndBarComboBox.SelectedItem;
			}
			else
			{
				objStartBar = ( ComboBoxItems.BarSegmentItem )StartBarComboBox.SelectedItem;
				objEndBar = ( ComboBoxItems.BarSegmentItem )( EndBarComboBox.SelectedItem );
			}

			// Assigned after all controls are loaded, because any change handler that fired during
			// loading (suppressEvents was still false) cleared these flags; this restores the
			// line's real state.
			numberFormatFollowsDefaults = line.NumberFormatFollowsDefaults;
			lineFollowsDefaults = line.LineStatus == AdornmentLineStatus.Default;

			// Radio changes below would otherwise reach
			// lineTextTitleOnlyRadioButton_CheckedChanged and mark the line modified.
			suppressEvents = true;
			// Title and value maps to both; title alone maps to title only; every other case,
			// including neither flag, falls back to value only.
			if ( line.TitleInLabelText && line.ValueInLabelText )
			{
				lineTextTitleAndValueRadioButton.Checked = true;
			}
			else if ( line.TitleInLabelText )
			{
				lineTextTitleOnlyRadioButton.Checked = true;
			}
			else
			{
				lineTextValueOnlyRadioButton.Checked = true;
			}
			lineTextTextBox.Text = line.Title;

			suppressEvents = false;
			previewPanel.Invalidate();
		}

		/// <summary>
		/// Sets control captions from resource strings; the constructor overrides Text and possibly
		/// the start and end labels afterwards, so it must run first.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private void ApplyResources()
		{
			Text = WizardResourceManager.String( "ComparisonLine" );
			CreateLineGroupBox.Text = WizardResourceManager.String( "CreateLine" );
			BarComparisonBoundariesGroupBox.Text = WizardResourceManager.String( "BarComparisonBoundaries2" );
			LineColorLabel.Text = WizardResourceManager.String( "LineProperties" );
			LineStyleLabel.Text = WizardResourceManager.String( "Preview" );
			LineThicknessLabel.Text = WizardResourceManager.String( "LineColor" );
			OKBtn.Text = WizardResourceManager.String( "OK" );
			CancelBtn.Text = WizardResourceManager.String( "Cancel" );
			LineArrowSizeLabel.Text = WizardResourceManager.String( "LineArrowSize" );
			StartBarLabel.Text = WizardResourceManager.String( "StartBar" );
			EndBarLabel.Text = WizardResourceManager.String( "EndBar" );
			LinePropertiesGroupBox.Text = WizardResourceManager.String( "ProPerties" );
			LinePreviewGroupBox.Text = WizardResourceManager.String( "Assignments" );
			NumberFormatGroupBox.Text = WizardResourceManager.String( "NumberFormat" );
		}

		/// <summary>
		/// Disposes the designer component container when disposing explicitly, then lets the base
		/// form release its controls.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
				{
				    components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Builder generated code

		/// <summary>
		/// Designer layout and event wiring. The arrow size and thickness spinners get a minimum
		/// and initial value of 0.1 (decimal bits 1 with scale 1), and Tag holds the help topic
		/// number read by BarComparisonLineDlg_HelpRequested.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( BarComparisonLineDlg ) );
			this.CancelBtn = new System.Windows.Forms.Button();
			this.OKBtn = new System.Windows.Forms.Button();
			this.NumberFormatGroupBox = new System.Windows.Forms.GroupBox();
			this.NumberFormatEditorCtl = new NumberFormatEditor();
			this.CreateLineGroupBox = new System.Windows.Forms.GroupBox();
			this.LineTextGroupBox = new System.Windows.Forms.GroupBox();
			this.lineTextTitleAndValueRadioButton = new System.Windows.Forms.RadioButton();
			this.lineTextValueOnlyRadioButton = new System.Windows.Forms.RadioButton();
			this.lineTextTitleOnlyRadioButton = new System.Windows.Forms.RadioButton();
			this.lineTextTextBox = new System.Windows.Forms.TextBox();
			this.lineTextTextLabel = new System.Windows.Forms.Label();
			this.LinePropertiesGroupBox = new System.Windows.Forms.GroupBox();
			this.LinePreviewGroupBox = new System.Windows.Forms.GroupBox();
			this.previewPanel = new System.Windows.Forms.Panel();
			this.LineArrowSizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.LineArrowSizeLabel = new System.Windows.Forms.Label();
			this.LineStyleComboBox = new LineStyleComboBox();
			this.LineThicknessNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.LineThicknessLabel = new System.Windows.Forms.Label();
			this.LineColorComboBox = new ColorComboBox();
			this.LineStyleLabel = new System.Windows.Forms.Label();
			this.LineColorLabel = new System.Windows.Forms.Label();
			this.BarComparisonBoundariesGroupBox = new System.Windows.Forms.GroupBox();
			this.EndBarComboBox = new System.Windows.Forms.ComboBox();
			this.StartBarComboBox = new System.Windows.Forms.ComboBox();
			this.EndBarLabel = new System.Windows.Forms.Label();
			this.StartBarLabel = new System.Windows.Forms.Label();
			this.ResetBtn = new System.Windows.Forms.Button();
			this.NumberFormatGroupBox.SuspendLayout();
			this.CreateLineGroupBox.SuspendLayout();
			this.LineTextGroupBox.SuspendLayout();
			this.LinePropertiesGroupBox.SuspendLayout();
			this.LinePreviewGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LineArrowSizeNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LineThicknessNumericUpDown)).BeginInit();
			this.BarComparisonBoundariesGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// CancelBtn
			// 
			resources.ApplyResources( this.CancelBtn, "CancelBtn" );
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Name = "CancelBtn";
			// 
			// OKBtn
			// 
			resources.ApplyResources( this.OKBtn, "OKBtn" );
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Click += new System.EventHandler( this.OKBtn_Click );
			// 
			// NumberFormatGroupBox
			// 
			resources.ApplyResources( this.NumberFormatGroupBox, "NumberFormatGroupBox" );
			this.NumberFormatGroupBox.Controls.Add( this.NumberFormatEditorCtl );
			this.NumberFormatGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.NumberFormatGroupBox.Name = "NumberFormatGroupBox";
			this.NumberFormatGroupBox.TabStop = false;
			// 
			// NumberFormatEditorCtl
			// 
			resources.ApplyResources( this.NumberFormatEditorCtl, "NumberFormatEditorCtl" );
			this.NumberFormatEditorCtl.Name = "NumberFormatEditorCtl";
			this.NumberFormatEditorCtl.ValueChange += new NumberFormatEditor.ValueChanged( this.NumberFormatEditorCtl_ValueChange );
			// 
			// CreateLineGroupBox
			// 
			resources.ApplyResources( this.CreateLineGroupBox, "CreateLineGroupBox" );
			this.CreateLineGroupBox.Controls.Add( this.LineTextGroupBox );
			this.CreateLineGroupBox.Controls.Add( this.LinePropertiesGroupBox );
			this.CreateLineGroupBox.Controls.Add( this.NumberFormatGroupBox );
			this.CreateLineGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CreateLineGroupBox.Name = "CreateLineGroupBox";
			this.CreateLineGroupBox.TabStop = false;
			// 
			// LineTextGroupBox
			// 
			resources.ApplyResources( this.LineTextGroupBox, "LineTextGroupBox" );
			this.LineTextGroupBox.Controls.Add( this.lineTextTitleAndValueRadioButton );
			this.LineTextGroupBox.Controls.Add( this.lineTextValueOnlyRadioButton );
			this.LineTextGroupBox.Controls.Add( this.lineTextTitleOnlyRadioButton );
			this.LineTextGroupBox.Controls.Add( this.lineTextTextBox );
			this.LineTextGroupBox.Controls.Add( this.lineTextTextLabel );
			this.LineTextGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.LineTextGroupBox.Name = "LineTextGroupBox";
			this.LineTextGroupBox.TabStop = false;
			// 
			// lineTextTitleAndValueRadioButton
			// 
			resources.ApplyResources( this.lineTextTitleAndValueRadioButton, "lineTextTitleAndValueRadioButton" );
			this.lineTextTitleAndValueRadioButton.Name = "lineTextTitleAndValueRadioButton";
			this.lineTextTitleAndValueRadioButton.TabStop = true;
			this.lineTextTitleAndValueRadioButton.UseVisualStyleBackColor = true;
			// 
			// lineTextValueOnlyRadioButton
			// 
			resources.ApplyResources( this.lineTextValueOnlyRadioButton, "lineTextValueOnlyRadioButton" );
			this.lineTextValueOnlyRadioButton.Name = "lineTextValueOnlyRadioButton";
			this.lineTextValueOnlyRadioButton.TabStop = true;
			this.lineTextValueOnlyRadioButton.UseVisualStyleBackColor = true;
			// 
			// lineTextTitleOnlyRadioButton
			// 
			resources.ApplyResources( this.lineTextTitleOnlyRadioButton, "lineTextTitleOnlyRadioButton" );
			this.lineTextTitleOnlyRadioButton.Name = "lineTextTitleOnlyRadioButton";
			this.lineTextTitleOnlyRadioButton.TabStop = true;
			this.lineTextTitleOnlyRadioButton.UseVisualStyleBackColor = true;
			this.lineTextTitleOnlyRadioButton.CheckedChanged += new System.EventHandler( this.lineTextTitleOnlyRadioButton_CheckedChanged );
			// 
			// lineTextTextBox
			// 
			resources.ApplyResources( this.lineTextTextBox, "lineTextTextBox" );
			this.lineTextTextBox.Name = "lineTextTextBox";
			// 
			// lineTextTextLabel
			// 
			resources.ApplyResources( this.lineTextTextLabel, "lineTextTextLabel" );
			this.lineTextTextLabel.Name = "lineTextTextLabel";
			// 
			// LinePropertiesGroupBox
			// 
			resources.ApplyResources( this.LinePropertiesGroupBox, "LinePropertiesGroupBox" );
			this.LinePropertiesGroupBox.Controls.Add( this.LinePreviewGroupBox );
			this.LinePropertiesGroupBox.Controls.Add( this.LineArrowSizeNumericUpDown );
			this.LinePropertiesGroupBox.Controls.Add( this.LineArrowSizeLabel );
			this.LinePropertiesGroupBox.Controls.Add( this.LineStyleComboBox );
			this.LinePropertiesGroupBox.Controls.Add( this.LineThicknessNumericUpDown );
			this.LinePropertiesGroupBox.Controls.Add( this.LineThicknessLabel );
			this.LinePropertiesGroupBox.Controls.Add( this.LineColorComboBox );
			this.LinePropertiesGroupBox.Controls.Add( this.LineStyleLabel );
			this.LinePropertiesGroupBox.Controls.Add( this.LineColorLabel );
			this.LinePropertiesGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.LinePropertiesGroupBox.Name = "LinePropertiesGroupBox";
			this.LinePropertiesGroupBox.TabStop = false;
			// 
			// LinePreviewGroupBox
			// 
			resources.ApplyResources( this.LinePreviewGroupBox, "LinePreviewGroupBox" );
			this.LinePreviewGroupBox.Controls.Add( this.previewPanel );
			this.LinePreviewGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.LinePreviewGroupBox.Name = "LinePreviewGroupBox";
			this.LinePreviewGroupBox.TabStop = false;
			// 
			// previewPanel
			// 
			resources.ApplyResources( this.previewPanel, "previewPanel" );
			this.previewPanel.Name = "previewPanel";
			this.previewPanel.Paint += new System.Windows.Forms.PaintEventHandler( this.previewPanel_Paint );
			// 
			// LineArrowSizeNumericUpDown
			// 
			resources.ApplyResources( this.LineArrowSizeNumericUpDown, "LineArrowSizeNumericUpDown" );
			this.LineArrowSizeNumericUpDown.Minimum = new decimal( new int[] 
			{
				1,
				0,
				0,
				65536
			} );
			this.LineArrowSizeNumericUpDown.Name = "LineArrowSizeNumericUpDown";
			this.LineArrowSizeNumericUpDown.Value = new decimal( new int[] 
			{
				1,
				0,
				0,
				65536
			} );
			this.LineArrowSizeNumericUpDown.ValueChanged += new System.EventHandler( this.LineArrowSizeNumericUpDown_ValueChanged );
			// 
			// LineArrowSizeLabel
			// 
			resources.ApplyResources( this.LineArrowSizeLabel, "LineArrowSizeLabel" );
			this.LineArrowSizeLabel.Name = "LineArrowSizeLabel";
			// 
			// LineStyleComboBox
			// 
			resources.ApplyResources( this.LineStyleComboBox, "LineStyleComboBox" );
			this.LineStyleComboBox.BackColor = System.Drawing.Color.FromArgb( ( ( System.Int32 )( ( ( System.Byte )( 255 ) ) ) ), ( ( System.Int32 )( ( ( System.Byte )( 255 ) ) ) ), ( ( System.Int32 )( ( ( System.Byte )( 255 ) ) ) ) );
			this.LineStyleComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.LineStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LineStyleComboBox.ForeColor = System.Drawing.Color.FromArgb( ( ( System.Int32 )( ( ( System.Byte )( 0 ) ) ) ), ( ( System.Int32 )( ( ( System.Byte )( 0 ) ) ) ), ( ( System.Int32 )( ( ( System.Byte )( 0 ) ) ) ) );
			this.LineStyleComboBox.Name = "LineStyleComboBox";
			this.LineStyleComboBox.SelectedValueChanged += new System.EventHandler( this.LineStyleComboBox_SelectedValueChanged );
			// 
			// LineThicknessNumericUpDown
			// 
			resources.ApplyResources( this.LineThicknessNumericUpDown, "LineThicknessNumericUpDown" );
			this.LineThicknessNumericUpDown.Minimum = new decimal( new int[] 
			{
				1,
				0,
				0,
				65536
			} );
			this.LineThicknessNumericUpDown.Name = "LineThicknessNumericUpDown";
			this.LineThicknessNumericUpDown.Value = new decimal( new int[] 
			{
				1,
				0,
				0,
				65536
			} );
			this.LineThicknessNumericUpDown.ValueChanged += new System.EventHandler( this.LineThicknessNumericUpDown_ValueChanged );
			// 
			// LineThicknessLabel
			// 
			resources.ApplyResources( this.LineThicknessLabel, "LineThicknessLabel" );
			this.LineThicknessLabel.Name = "LineThicknessLabel";
			// 
			// LineColorComboBox
			// 
			resources.ApplyResources( this.LineColorComboBox, "LineColorComboBox" );
			this.LineColorComboBox.Colors = null;
			this.LineColorComboBox.Name = "LineColorComboBox";
			this.LineColorComboBox.SelectedColor = null;
			this.LineColorComboBox.ColorChange += new ColorComboBox.ColorChanged( this.LineColorComboBox_ColorChange );
			// 
			// LineStyleLabel
			// 
			resources.ApplyResources( this.LineStyleLabel, "LineStyleLabel" );
			this.LineStyleLabel.Name = "LineStyleLabel";
			// 
			// LineColorLabel
			// 
			resources.ApplyResources( this.LineColorLabel, "LineColorLabel" );
			this.LineColorLabel.Name = "LineColorLabel";
			// 
			// BarComparisonBoundariesGroupBox
			// 
			resources.ApplyResources( this.BarComparisonBoundariesGroupBox, "BarComparisonBoundariesGroupBox" );
			this.BarComparisonBoundariesGroupBox.Controls.Add( this.EndBarComboBox );
			this.BarComparisonBoundariesGroupBox.Controls.Add( this.StartBarComboBox );
			this.BarComparisonBoundariesGroupBox.Controls.Add( this.EndBarLabel );
			this.BarComparisonBoundariesGroupBox.Controls.Add( this.StartBarLabel );
			this.BarComparisonBoundariesGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.BarComparisonBoundariesGroupBox.Name = "BarComparisonBoundariesGroupBox";
			this.BarComparisonBoundariesGroupBox.TabStop = false;
			// 
			// EndBarComboBox
			// 
			resources.ApplyResources( this.EndBarComboBox, "EndBarComboBox" );
			this.EndBarComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.EndBarComboBox.Name = "EndBarComboBox";
			// 
			// StartBarComboBox
			// 
			resources.ApplyResources( this.StartBarComboBox, "StartBarComboBox" );
			this.StartBarComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StartBarComboBox.Name = "StartBarComboBox";
			// 
			// EndBarLabel
			// 
			resources.ApplyResources( this.EndBarLabel, "EndBarLabel" );
			this.EndBarLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.EndBarLabel.Name = "EndBarLabel";
			// 
			// StartBarLabel
			// 
			resources.ApplyResources( this.StartBarLabel, "StartBarLabel" );
			this.StartBarLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.StartBarLabel.Name = "StartBarLabel";
			// 
			// ResetBtn
			// 
			resources.ApplyResources( this.ResetBtn, "ResetBtn" );
			this.ResetBtn.Name = "ResetBtn";
			this.ResetBtn.Click += new System.EventHandler( this.ResetBtn_Click );
			// 
			// This
			// 
			this.AcceptButton = this.OKBtn;
			resources.ApplyResources( this, "$this" );
			this.CancelButton = this.CancelBtn;
			this.Controls.Add( this.ResetBtn );
			this.Controls.Add( this.BarComparisonBoundariesGroupBox );
			this.Controls.Add( this.CreateLineGroupBox );
			this.Controls.Add( this.CancelBtn );
			this.Controls.Add( this.OKBtn );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BarComparisonLineDlg";
			this.ShowInTaskbar = false;
			this.Tag = "30240";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler( this.BarComparisonLineDlg_HelpRequested );
			this.NumberFormatGroupBox.ResumeLayout( false );
			this.CreateLineGroupBox.ResumeLayout( false );
			this.LineTextGroupBox.ResumeLayout( false );
			this.LineTextGroupBox.PerformLayout();
			this.LinePropertiesGroupBox.ResumeLayout( false );
			this.LinePropertiesGroupBox.PerformLayout();
			this.LinePreviewGroupBox.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize )( this.LineArrowSizeNumericUpDown ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.LineThicknessNumericUpDown ) ).EndInit();
			this.BarComparisonBoundariesGroupBox.ResumeLayout( false );
			this.ResumeLayout( false );
		}
		#endregion
		#endregion

		#region Public Methods

		/// <summary>
		/// Pass-through to the color combo's palette; it can be set after construction to change
		/// the offered colors.
		/// </summary>
		public WizardColors Colors
		{
			get
			{
				return LineColorComboBox.Colors;
			}
			set
			{
				LineColorComboBox.Colors = value;
			}
		}

		/// <summary>
		/// Returns the instance given to the constructor, which OK has already updated in place.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public BarComparisonLine GetSelectedLine()
		{
			return line;
		}

		/// <summary>
		/// Meaningful only after OK; stays false when the dialog is cancelled or the selection did
		/// not move.
		/// </summary>
		public bool BoundariesChanged
		{
			get
			{
				return lineBoundariesChanged;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// OKBtn_Click
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private void OKBtn_Click( object sender, System.EventArgs e )
		{
			// On failed validation a message has already been shown and the dialog stays open.
			if ( ValidateInput() == true )
			{
                    if (line.isStacked)
                    {
                        // New bars are written to the line first so the comparisons and container
                        // lookups below use the new values.
                        line.StartBar = (Bar)StartBarComboBox.SelectedItem;
                        line.EndBar = (Bar)EndBarComboBox.SelectedItem;
                        // Without a snapshot the containers are not touched at all for stacked
                        // lines.
                        if (objStartBar != null && objEndBar != null)
                        {
                            // Containers are found by locating each bar in BarsDisplayOrder with
                            // IndexOf, so every compared bar must be in that list.
                            ArrayList localLineBars = ((IBarChartPolicy)policy).BarsDisplayOrder;
                            bool startBarUnchanged = ((StackedBar)objStartBar).Equals((StackedBar)line.StartBar);
                            bool endBarUnchanged = ((StackedBar)objEndBar).Equals((StackedBar)line.EndBar);
                            // A moved start removes the line from the old bar's container and
                            // inserts it into the new one; the end is handled the same way.
                            if (!startBarUnchanged)
                            {
                                ((IBarComparisonLinesContainer)(localLineBars[localLineBars.IndexOf(objStartBar)])).RemoveLine(line);
                                ((IBarComparisonLinesContainer)(localLineBars[localLineBars.IndexOf(line.StartBar)])).InsertLine(line);
                            }

                            if (!endBarUnchanged)
                            {
                                ((IBarComparisonLinesContainer)(localLineBars[localLineBars.IndexOf(objEndBar)])).RemoveLine(line);
                                ((IBarComparisonLinesContainer)(localLineBars[localLineBars.IndexOf(line.EndBar)])).InsertLine(line);
                            }

                            lineBoundariesChanged = (startBarUnchanged == false) || (endBarUnchanged == false);

                            // Both new end containers rebuild their comparison line collections
                            // once any boundary moved.
                            if (lineBoundariesChanged)
                            {
                                ((IBarComparisonLinesContainer)(localLineBars[localLineBars.IndexOf(line.StartBar)])).UpdateBarComparisonLinesCollection();
                                ((IBarComparisonLinesContainer)(localLineBars[localLineBars.IndexOf(line.EndBar)])).UpdateBarComparisonLinesCollection();
                            }
                        }
                    }
					else
					{
						//Prior to updating the bars check to see if we need to move the line.
						ComboBoxItems.BarSegmentItem lineSegmentStart = ( ComboBoxItems.BarSegmentItem )( StartBarComboBox.SelectedItem );
						ComboBoxItems.BarSegmentItem lineSegmentEnd = ( ComboBoxItems.BarSegmentItem )( EndBarComboBox.SelectedItem );

						// Default to false so a line with no snapshot is inserted into both new
						// segments below.
						bool startBarUnchanged = false;
						bool endBarUnchanged = false;

						// Will be null initialy if starting new line element...
						if ( objStartBar != null && objEndBar != null )
						{
							startBarUnchanged = ( ( ComboBoxItems.BarSegmentItem )( objStartBar ) ).Equals( lineSegmentStart );
							endBarUnchanged = ( ( ComboBoxItems.BarSegmentItem )( objEndBar ) ).Equals( lineSegmentEnd );
							// Removal uses line.StartSegment and EndSegment before they are
							// overwritten below; reversing the order would remove the line from
							// the new segments.
							if ( !startBarUnchanged )
							{
								( ( IBarComparisonLinesContainer )( ( line.StartSegment ) ) ).RemoveLine( line );
							}

							if ( !endBarUnchanged )
							{
								( ( IBarComparisonLinesContainer )( ( line.EndSegment ) ) ).RemoveLine( line );
							}

							lineBoundariesChanged = ( startBarUnchanged == false ) || ( endBarUnchanged == false );
						}

						// The bar is found by ColumnIndex and the segment by SegmentIndex, which
						// is the position recorded in VisibleBarSegmentsAndOtherSegments when the
						// combo was filled.
						line.StartBar = ( line.GetBar( lineSegmentStart.ColumnIndex, ( ( IClusterBars )( policy ) ).BarsDisplayOrder ) );
						line.EndBar = ( line.GetBar( lineSegmentEnd.ColumnIndex, ( ( IClusterBars )( policy ) ).BarsDisplayOrder ) );
						line.StartSegment = ( DataPointSegment )( ( ( ClusterBar )( line.StartBar ) ).VisibleBarSegmentsAndOtherSegments[lineSegmentStart.SegmentIndex] );
						line.EndSegment = ( DataPointSegment )( ( ( ClusterBar )( line.EndBar ) ).VisibleBarSegmentsAndOtherSegments[lineSegmentEnd.SegmentIndex] );

						// Inserts only on changed ends, so an unchanged segment does not receive
						// the line twice.
						if ( !startBarUnchanged )
						{
							( ( IBarComparisonLinesContainer )( line.StartSegment ) ).InsertLine( line );
						}
						if ( !endBarUnchanged )
						{
                            ((IBarComparisonLinesContainer)(line.EndSegment)).InsertLine(line);
						}

						if ( lineBoundariesChanged )
						{
							( ( IBarComparisonLinesContainer )( line.StartSegment ) ).UpdateBarComparisonLinesCollection();
							( ( IBarComparisonLinesContainer )( line.EndSegment ) ).UpdateBarComparisonLinesCollection();
						}
					}

				if ( lineFollowsDefaults )
				{
					line.LineStatus = AdornmentLineStatus.Default;
				}
				else
				{
					line.LineStatus = AdornmentLineStatus.Modified;
				}

				// A default format is refreshed from the policy at OK time rather than kept from
				// the dialog's copy.
				line.NumberFormatFollowsDefaults = numberFormatFollowsDefaults;
				if ( !line.NumberFormatFollowsDefaults )
				{
					line.ValueNumberFormat = ( NumberFormat )NumberFormat.Clone();
				}
				else
				{
					line.ValueNumberFormat = ( NumberFormat )( ( IBarComparisonLines )policy ).BarComparisonLinesFormatNumber.Clone();
				}

				( ( WizardGrowthLine )line ).showCAGR = false;

				// Merges units and currencies the user added in the editor back into the format's
				// shared lists.
				NumberFormat.AddNewUnitsAndCurrencies( arrayListCurrencies, arrayListUnits );
				line.Color = LineColorComboBox.SelectedColor;
				line.LineDashStyle = ( DashStyle )LineStyleComboBox.SelectedItem;
				line.LineWidth = ( float )( float )( LineThicknessNumericUpDown.Value ) * WizDrawingUtilities.HimetricsPerPoint;
				line.ArrowSize = ( float )( float )( LineArrowSizeNumericUpDown.Value );
				line.Title = lineTextTextBox.Text.ToString();
				// Title and value sets both flags; title only sets just the title flag; value only
				// sets just the value flag.
				line.TitleInLabelText = ( lineTextTitleAndValueRadioButton.Checked || lineTextTitleOnlyRadioButton.Checked );
				line.ValueInLabelText = ( ( lineTextTitleAndValueRadioButton.Checked ) || ( lineTextValueOnlyRadioButton.Checked ) );
				// AllowBackward is true only for a begin-to-end line whose start bar is displayed
				// after its end bar, for example display order 5 to 2.
				line.LineFromBeginToEnd = line.FromStartToEnd( ( ( IBarChartPolicy )( policy ) ).BarsDisplayOrder );

				if ( line.LineFromBeginToEnd )
				{
					line.AllowBackward = line.StartBar.DisplayOrder > line.EndBar.DisplayOrder;
				}
				else
				{
					line.AllowBackward = false;
				}

				// Setting DialogResult closes the modal dialog with OK.
				DialogResult = System.Windows.Forms.DialogResult.OK;
				base.OnClick( e );
			}
		}

		/// <summary>
		/// Checks run in order and stop at the first failure, each showing its own message. A
		/// cluster line is rejected when both segments share a column, for example two segments of
		/// column 2, even if the segments differ. Any exception during the checks shows a generic
		/// message and returns false.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private bool ValidateInput()
		{
			bool retVal;
			try
			{
				if ( lineTextTitleOnlyRadioButton.Checked && lineTextTextBox.Text.ToString().Length == 0 )
				{
					RuntimeUserMessage.DisplayInformationMessage( this, WizardResourceManager.String( "EnterLineText" ) );
					retVal = false;
				}
				else if ( LineThicknessNumericUpDown.Text.ToString().Length == 0 ||
					( LineArrowSizeNumericUpDown.Text.ToString().Length == 0 ) )
				{
					RuntimeUserMessage.DisplayInformationMessage( this, WizardResourceManager.String( "EnterLineThicknessAndSize" ) );
					retVal = false;
				}
				else if ( line.isStacked )
                {
                    // Stacked lines need two different bars, each accepted by ValidBar.
                    if (StartBarComboBox.SelectedIndex != EndBarComboBox.SelectedIndex)
                    {
                        if (((WizardAdornmentLine)line).ValidBar((Bar)StartBarComboBox.SelectedItem))
                        {
                            if (((WizardAdornmentLine)line).ValidBar((Bar)EndBarComboBox.SelectedItem))
                            {
                                retVal = true;
                            }
                            else
                            {
                                RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("InvalidEndPosition"));
                                retVal = false;
                            }
                        }
                        else
                        {
                            RuntimeUserMessage.DisplayInformationMessage(this, WizardResourceManager.String("InvalidStartPosition"));
                            retVal = false;
                        }
                    }
                    else
                    {
                        RuntimeUserMessage.DisplayInformationMessage(this, (string)(WizardResourceManager.String("InvalidBarSelection")));
                        retVal = false;
                    }
				}
				else if ( ( ( ComboBoxItems.BarSegmentItem )( StartBarComboBox.SelectedItem ) ).ColumnIndex == ( ( ComboBoxItems.BarSegmentItem )( EndBarComboBox.SelectedItem ) ).ColumnIndex ||
					StartBarComboBox.SelectedIndex == EndBarComboBox.SelectedIndex )
				{
					RuntimeUserMessage.DisplayInformationMessage( this, WizardResourceManager.String( "SelectValidComparisonBoundaries" ) );
					retVal = false;

				}
				else
				{
					retVal = true;
				}
			}
			catch ( Exception )
			{
				RuntimeUserMessage.DisplayInformationMessage( this, WizardResourceManager.String( "UnableToValidateLineBoundaries" ) );
				retVal = false;
			}
			return retVal;
		}

		/// <summary>
		/// Stacked lines list each non-placeholder bar once, and the same object goes into both
		/// combos. Cluster lines list one item per visible segment of each non-placeholder bar.
		/// Selection uses IndexOf, so a bar missing from the list leaves the combo at index -1. A
		/// segment key missing from segmentItems throws KeyNotFoundException.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private void PopulateBarComparisonBoundariesGroup( System.Collections.ArrayList orderedBars )
		{
			if ( line.isStacked )
			{
				for ( int barIndex = 0; barIndex < orderedBars.Count; barIndex++ )
				{
					Bar localBar = ( Bar )orderedBars[barIndex];
					if ( localBar != null && !( ( StackedBar )localBar ).IsPlaceholderBar )
					{
						StartBarComboBox.Items.Add( localBar );
						EndBarComboBox.Items.Add( localBar );
					}
				}

				StartBarComboBox.SelectedIndex = StartBarComboBox.Items.IndexOf( line.StartBar );
				EndBarComboBox.SelectedIndex = EndBarComboBox.Items.IndexOf( line.EndBar );
				return;
			}

			segmentItems = new Dictionary<string, ComboBoxItems.BarSegmentItem>();

			for ( int barIndex = 0; barIndex < orderedBars.Count; barIndex++ )
			{
				ClusterBar localClusterBar = ( ClusterBar )orderedBars[barIndex];
				if ( localClusterBar != null && !localClusterBar.IsPlaceholderBar )
				{
					foreach ( ClusterBarSegment localSegment in localClusterBar.VisibleBarSegmentsAndOtherSegments )
					{
						ComboBoxItems.BarSegmentItem tmpStruct;
                        tmpStruct = new ComboBoxItems.BarSegmentItem();

						tmpStruct.Segment = localSegment;
						tmpStruct.ColumnIndex = localClusterBar.ColumnIndex;
						// The position within the same list OKBtn_Click indexes later, keeping the
						// two lookups consistent.
						tmpStruct.SegmentIndex = localClusterBar.VisibleBarSegmentsAndOtherSegments.IndexOf( localSegment );
						segmentItems.Add( localSegment.Key, tmpStruct );
						StartBarComboBox.Items.Add(tmpStruct );
						EndBarComboBox.Items.Add(tmpStruct );

					}
				}
			}

			StartBarComboBox.SelectedIndex = StartBarComboBox.Items.IndexOf( segmentItems[( string )( line.StartSegment.Key )] );
			EndBarComboBox.SelectedIndex = EndBarComboBox.Items.IndexOf( segmentItems[line.EndSegment.Key] );
		}

		/// <summary>
		/// Also recolors the dash-style samples so the style combo matches the chosen color.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private void LineColorComboBox_ColorChange( object sender, System.EventArgs e )
		{
			if ( suppressEvents == false )
			{
				LineStyleComboBox.SetLineColor( LineColorComboBox.SelectedColor.Color );
				lineFollowsDefaults = false;
				previewPanel.Invalidate();
			}
		}

		/// <summary>
		/// The form Tag is parsed as the help topic number; any failure is ignored, and the event
		/// is always marked handled so no default help appears.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private void BarComparisonLineDlg_HelpRequested( object sender, System.Windows.Forms.HelpEventArgs e )
		{
			try
			{
				SessionUI.ShowHelpTopic( this, Convert.ToInt32( Tag ) );
			}
			catch
			{
			}
			finally
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// The preview draws from the current control values rather than the line, so it shows
		/// unsaved edits. Drawing is scaled by 0.05, so the clip is enlarged by the inverse; a
		/// 100-pixel-wide panel gives a 2000-unit clip. The pen is disposed in finally even if
		/// drawing throws.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private void previewPanel_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
		{
			RectangleF unscaledClip = new RectangleF( this.previewPanel.ClientRectangle.X, this.previewPanel.ClientRectangle.Y, ( ( this.previewPanel.ClientSize.Width / 0.05f ) ), ( ( this.previewPanel.ClientSize.Height / 0.05f ) ) );
			e.Graphics.ScaleTransform( 0.05f, 0.05f );
			Pen localPen = line.GetPen( ( DashStyle )LineStyleComboBox.SelectedItem, LineColorComboBox.SelectedColor, ( float )( float )( LineThicknessNumericUpDown.Value ) * WizDrawingUtilities.HimetricsPerPoint, ( float )LineArrowSizeNumericUpDown.Value );
			try
			{
				line.DrawPreview( e.Graphics, unscaledClip, localPen );
			}
			finally
			{
				if ( localPen != null )
				{
				    ( ( IDisposable )( localPen ) ).Dispose();
				}
			}
		}

		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private void LineStyleComboBox_SelectedValueChanged( object sender, System.EventArgs e )
		{
			if ( suppressEvents == false )
			{
				previewPanel.Invalidate();
				lineFollowsDefaults = false;
			}
		}

		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private void LineThicknessNumericUpDown_ValueChanged( object sender, System.EventArgs e )
		{
			if ( suppressEvents == false )
			{
				previewPanel.Invalidate();
				lineFollowsDefaults = false;
			}
		}

		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private void LineArrowSizeNumericUpDown_ValueChanged( object sender, System.EventArgs e )
		{
			if ( suppressEvents == false )
			{
				previewPanel.Invalidate();
				lineFollowsDefaults = false;
			}
		}

		/// <summary>
		/// Any user edit takes a fresh clone of the editor's format and detaches both the format
		/// and the line from defaults.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private void NumberFormatEditorCtl_ValueChange( object sender, EventArgs e )
		{
			if ( suppressEvents == false )
			{
				lineFollowsDefaults = false;
				numberFormatFollowsDefaults = false;
				NumberFormat = ( NumberFormat )( NumberFormatEditorCtl.NumberFormat.Clone() );
			}
		}

		/// <summary>
		/// Restores default color, dash style, width, arrow size, number format and title-and-value
		/// text with events suppressed, then marks the line as following defaults. The editor ends
		/// up showing a clone, so later edits cannot change the policy's format.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private void ResetBtn_Click( object sender, System.EventArgs e )
		{
			suppressEvents = true;
			NumberFormatEditorCtl.RefreshNumberFormat( ( ( IBarComparisonLines )policy ).BarComparisonLinesFormatNumber, true );
			LineColorComboBox.SelectedColor = WizColor.FieldColor;
			LineStyleComboBox.SetLineColor( LineColorComboBox.SelectedColor.Color );
			LineStyleComboBox.SelectedItem = line.DefaultLineDashStyle();
			LineThicknessNumericUpDown.Value = LineStyle.GetWidthInPoints( line.DefaultLineWidth() );
			LineArrowSizeNumericUpDown.Value = ( decimal )( ( float )( line.DefaultArrowSize() ) );
			NumberFormat = ( NumberFormat )( ( policy as IBarComparisonLines ).BarComparisonLinesFormatNumber.Clone() );
			NumberFormatEditorCtl.RefreshNumberFormat( NumberFormat, true );
			lineFollowsDefaults = true;

			lineTextTitleAndValueRadioButton.Checked = true;
			suppressEvents = false;
			previewPanel.Invalidate();
		}

		/// <summary>
		/// CheckedChanged fires both when this button is checked and when it is unchecked, so any
		/// move onto or off title only counts as a user change.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private void lineTextTitleOnlyRadioButton_CheckedChanged( object sender, System.EventArgs e )
		{
			if ( suppressEvents ) return;
			lineFollowsDefaults = false;
		}

		#endregion
	}
}
