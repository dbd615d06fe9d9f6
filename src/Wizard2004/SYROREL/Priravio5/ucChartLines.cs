using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Wizard2004;

namespace SYROREL.Priravio5 {

	/// <summary>
	/// LineWidths selector and line styles selector.
	/// </summary>
	public partial class ucChartLines : UserControl, IChartLinesWidthStyleControl {
		/// <summary>
		/// Raised for every line width or dash style edit. It is not raised for the five group
		/// width boxes, which raise GroupValueChanged instead.
		/// </summary>
		public event EventHandler<EventArgs> ValueChanged;

		public ucChartLines() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region update
		/// <summary>
		/// Starts to update values for the values.
		/// </summary>
		public void BeginUpdate() {
			// A single flag, not a counter. Nested BeginUpdate/EndUpdate pairs do not stack, so
			// the first EndUpdate resumes events.
			updating = true;
		}
		/// <summary>
		/// Stops updating the values
		/// </summary>
		public void EndUpdate() {
			// Edits made while paused are dropped, not queued. Nothing fires here, so callers that
			// need the final state must read the properties themselves.
			updating = false;
		}
		#endregion

		/// <summary>
		/// Shared handler for every per-line width and style editor. The group width editors are
		/// wired to their own handlers and never come through here.
		/// </summary>
		private void EditValueChanged(object sender, EventArgs e) {
			// The sender passed on is the editor that changed, not this control, so subscribers
			// can tell which line moved.
			if ( !updating && ValueChanged != null ) {
				ValueChanged(sender, e);
			}
		}

		#region Axes
		/// <summary>
		/// Gets / sets the Value Axes' Width.
		/// </summary>
		public float ValueAxesWidth {
			// Every width editor accepts 0.25 to 50 in steps of 0.25. The decimal scale word
			// 131072 is 2 << 16, so 25 with scale 2 gives 0.25. Setting EditValue raises the
			// editor's EditValueChanged, so ValueChanged fires unless BeginUpdate is in effect.
			get { return this.uxValueAxesWidth.ValueAsFloat;}
			set { this.uxValueAxesWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Value Axes' Style.
		/// </summary>
		public DashStyle ValueAxesDashStyle {
			get { return this.uxValueAxesStyle.Value; }
			set { this.uxValueAxesStyle.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the AVerage Line's Width.
		/// </summary>
		public float AverageLineWidth {
			get { return this.uxAverageLineWidth.ValueAsFloat; }
			set { this.uxAverageLineWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the AVerage Line's Style.
		/// </summary>
		public DashStyle AverageLineDashStyle {
			get { return this.uxAverageLineStyle.Value; }
			set { this.uxAverageLineStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Categorical Axis's Width.
		/// </summary>
		public float CategoricalAxisWidth {
			get { return this.uxCategoricalAxesWidth.ValueAsFloat; }
			set { this.uxCategoricalAxesWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Categorcial Axis Style.
		/// </summary>
		public DashStyle CategoricalAxisDashStyle {
			get { return this.uxCategoricalAxisStyle.Value; }
			set { this.uxCategoricalAxisStyle.Value = value; }
		}
		#endregion

		#region Quadrant
		/// <summary>
		/// Gets / sets the Quadrant Lines' Width.
		/// </summary>
		public float QuadrantLinesWidth {
			get { return this.uxQuadrantLinesWidth.ValueAsFloat; }
			set { this.uxQuadrantLinesWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Quadrant Lines' Style.
		/// </summary>
		public DashStyle QuadrantLinesDashStyle {
			get { return this.uxQuadrantLinesStyle.Value; }
			set { this.uxQuadrantLinesStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Normative Band Lines' Width.
		/// </summary>
		public float NormativeBandLinesWidth {
			get { return this.uxNormativeBandWidth.ValueAsFloat; }
			set { this.uxNormativeBandWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Normative Band Lines' Style.
		/// </summary>
		public DashStyle NormativeBandLinesDashStyle {
			get { return this.uxNormativeBandStyle.Value; }
			set { this.uxNormativeBandStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Growth &amp; Share Lines' Width.
		/// </summary>
		public float GrowthShareLinesWidth {
			get { return this.uxGrowthShareLinesWidth.ValueAsFloat; }
			set { this.uxGrowthShareLinesWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Growth &amp; Share Lines' Style.
		/// </summary>
		public DashStyle GrowthShareLinesDashStyle {
			get { return this.uxGrowthShareLinesStyle.Value; }
			set { this.uxGrowthShareLinesStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Growth-Growth Line's Width.
		/// </summary>
		public float GrowthGrowthLineWidth {
			get { return this.uxGrowthGrowthLineWidth.ValueAsFloat; }
			set { this.uxGrowthGrowthLineWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Growth-Growth Line's Style.
		/// </summary>
		public DashStyle GrowthGrowthLineDashStyle {
			get { return this.uxGrowthGrowthLineStyle.Value; }
			set { this.uxGrowthGrowthLineStyle.Value = value; }
		}
		#endregion

		#region Grid & Lines
		/// <summary>
		/// Gets / sets the Line Below Data Column's Width.
		/// </summary>
		public float LineBelowDataColumnWidth {
			get { return this.uxLineBelowDataColumnWidth.ValueAsFloat; }
			set { this.uxLineBelowDataColumnWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Line Below Data Column's Dash Style.
		/// </summary>
		public DashStyle LineBelowDataColumnDashStyle {
			get { return this.uxLineBelowDataColumnStyle.Value; }
			set { this.uxLineBelowDataColumnStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Grid Lines' Width.
		/// </summary>
		public float GridLinesWidth {
			get { return this.uxGridLinesWidth.ValueAsFloat; }
			set { this.uxGridLinesWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Grid Lines' Style.
		/// </summary>
		public DashStyle GridLinesDashStyle {
			get { return this.uxGridLinesStyle.Value; }
			set { this.uxGridLinesStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Line Series' Width.
		/// </summary>
		public float LineSeriesWidth {
			get { return this.uxLineSeriesWidth.ValueAsFloat; }
			set { this.uxLineSeriesWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Line Series' Style
		/// </summary>
		public DashStyle LineSeriesDashStyle {
			get { return this.uxLineSeriesStyle.Value; }
			set { this.uxLineSeriesStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Net Line Series' Width.
		/// </summary>
		public float NetLineSeriesWidth {
			get { return this.uxNetLineSeriesWidth.ValueAsFloat; }
			set { this.uxNetLineSeriesWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Net Line Series' Style
		/// </summary>
		public DashStyle NetLineSeriesDashStyle {
			get { return this.uxNetLineSeriesStyle.Value; }
			set { this.uxNetLineSeriesStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Data Set Lines' Width.
		/// </summary>
		public float DataSetLinesWidth {
			get { return this.uxDataSetLinesWidth.ValueAsFloat; }
			set { this.uxDataSetLinesWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Data Set Lines' Style.
		/// </summary>
		public DashStyle DataSetLinesDashStyle {
			get { return this.uxDataSetLinesStyle.Value; }
			set { this.uxDataSetLinesStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Vertical Lines' Width.
		/// </summary>
		public float VerticalLinesWidth {
			get { return this.uxVerticalLinesWidth.ValueAsFloat; }
			set { this.uxVerticalLinesWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Vertical Lines' Style.
		/// </summary>
		public DashStyle VerticalLinesDashStyle {
			get { return this.uxVerticalLinesStyle.Value; }
			set { this.uxVerticalLinesStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Growth Lines' Width.
		/// </summary>
		public float GrowthLinesWidth {
			get { return this.uxGrowthLinesWidth.ValueAsFloat; }
			set {
				this.uxGrowthLinesWidth.EditValue = value;
			}
		}
		/// <summary>
		/// Gets / sets the Growth Lines' Style.
		/// </summary>
		public DashStyle GrowthLinesDashStyle {
			get { return this.uxGrowthLinesStyle.Value; }
			set { this.uxGrowthLinesStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Bar Comparison Line's Width.
		/// </summary>
		public float BarComparisonLineWidth {
			get { return this.uxBarComparisonLineWidth.ValueAsFloat; }
			set { this.uxBarComparisonLineWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Bar Comparison's Line Style.
		/// </summary>
		public DashStyle BarComparisonLineDashStyle {
			get { return this.uxBarComparisonLineStyle.Value; }
			set { this.uxBarComparisonLineStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Segment Comparison Line's Width.
		/// </summary>
		public float SegmentComparisonLineWidth {
			get { return this.uxSegmentComparisonLineWidth.ValueAsFloat; }
			set { this.uxSegmentComparisonLineWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Segment Comparison Line's Style.
		/// </summary>
		public DashStyle SegmentComparisonLineDashStyle {
			get { return this.uxSegmentComparisonLineStyle.Value; }
			set { this.uxSegmentComparisonLineStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Segment Comparison Projecting Line's Width.
		/// </summary>
		public float SegmentComparisonProjectingLinesWidth {
			get { return this.uxSegmentComparisonProjectingLinesWidth.ValueAsFloat; }
			set {this.uxSegmentComparisonProjectingLinesWidth.EditValue = value;  }
		}
		/// <summary>
		/// Gets / sets the SegmentComparison Projecting Line's Style
		/// </summary>
		public DashStyle SegmentComparisonProjectingLinesDashStyle {
			get { return this.uxSegmentComparisonProjectingLinesStyle.Value; }
			set { this.uxSegmentComparisonProjectingLinesStyle.Value = value; }
		}
		#endregion

		#region Borders
		/// <summary>
		/// Gets / sets the Chart Border's Width.
		/// </summary>
		public float ChartBorderWidth {
			get { return this.uxChartBorderWidth.ValueAsFloat; }
			set { this.uxChartBorderWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Chart Border's Style.
		/// </summary>
		public DashStyle ChartBorderDashStyle {
			get { return this.uxChartBorderStyle.Value; }
			set { this.uxChartBorderStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Segment Border's Width.
		/// </summary>
		public float SegmentBorderWidth {
			get { return this.uxSegmentBorderWidth.ValueAsFloat; }
			set { this.uxSegmentBorderWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Segment Border's Style.
		/// </summary>
		public DashStyle SegmentBorderDashStyle {
			get { return this.uxSegmentBorderStyle.Value; }
			set { this.uxSegmentBorderStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Legend Border's Width.
		/// </summary>
		public float LegendBorderWidth {
			get { return this.uxLegendBorderWidth.ValueAsFloat; }
			set { this.uxLegendBorderWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Legend Border's Style.
		/// </summary>
		public DashStyle LegendBorderDashStyle {
			get { return this.uxLegendBorderStyle.Value; }
			set { this.uxLegendBorderStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Reference Bubble Border's Width.
		/// </summary>
		public float ReferenceBubbleBorderWidth {
			get { return this.uxReferenceBubbleBorderWidth.ValueAsFloat; }
			set { this.uxReferenceBubbleBorderWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Reference Bubble Border's Style.
		/// </summary>
		public DashStyle ReferenceBubbleBorderDashStyle {
			get { return this.uxReferenceBubbleBorderStyle.Value; }
			set { this.uxReferenceBubbleBorderStyle.Value = value; }
		}
		#endregion

		#region Links & Annotation
		/// <summary>
		/// Gets / sets the Segment Links' Width.
		/// </summary>
		public float SegmentLinksWidth {
			get { return this.uxSegmentLinksWidth.ValueAsFloat; }
			set { this.uxSegmentLinksWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Segment Links' Style.
		/// </summary>
		public DashStyle SegmentLinksDashStyle {
			get { return this.uxSegmentLinksStyle.Value; }
			set { this.uxSegmentLinksStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the Annotation Lines' Width.
		/// </summary>
		public float AnnotationLinesWidth {
			get { return this.uxAnnotationLinesWidth.ValueAsFloat; }
			set { this.uxAnnotationLinesWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Annotation Line's Style.
		/// </summary>
		public DashStyle AnnotationLinesDashStyle {
			get { return this.uxAnnotationLinesStyle.Value; }
			set { this.uxAnnotationLinesStyle.Value = value; }
		}
		/// <summary>
		/// Gets / sets the AxisBreak Lines' Width.
		/// </summary>
		public float AxisBreakLinesWidth {
			get { return this.uxAxisBreakLinesWidth.ValueAsFloat; }
			set { this.uxAxisBreakLinesWidth.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the AxisBreak Line's Style.
		/// </summary>
		public DashStyle AxisBreakLinesDashStyle {
			get { return this.uxAxisBreakLinesStyle.Value; }
			set { this.uxAxisBreakLinesStyle.Value = value; }
		}
		#endregion

		/// <summary>
		/// Gets / sets the Width for Group 1
		/// </summary>
		public float? Group1Width {
			// Group 1 covers the value and categorical axes, grid lines, axis break lines and the
			// line below data columns. The box does not set those widths itself.
			get { return this.uxGroup1Width.ValueAsFloat; }
			set { this.uxGroup1Width.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Width for Group 2
		/// </summary>
		public float? Group2Width {
			// Group 2 covers the line series, net line series and data set lines.
			get { return this.uxGroup2Width.ValueAsFloat; }
			set { this.uxGroup2Width.EditValue = value;	}
		}
		/// <summary>
		/// Gets / sets the Width for Group 3
		/// </summary>
		public float? Group3Width {
			// Group 3 covers the average, vertical, growth, bar comparison and segment comparison
			// lines.
			get { return this.uxGroup3Width.ValueAsFloat; }
			set { this.uxGroup3Width.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Width for Group 4
		/// </summary>
		public float? Group4Width {
			// Group 4 covers the chart, segment, legend and reference bubble borders.
			get { return this.uxGroup4Width.ValueAsFloat; }
			set { this.uxGroup4Width.EditValue = value; }
		}
		/// <summary>
		/// Gets / sets the Width for Group 5
		/// </summary>
		public float? Group5Width {
			// Group 5 covers the quadrant lines, normative band, growth and share lines and the
			// growth-growth line. Segment links, annotation lines and projecting lines have no
			// group box.
			get { return this.uxGroup5Width.ValueAsFloat; }
			set { this.uxGroup5Width.EditValue = value; }
		}

		/// <summary>
		/// groupID is 1 to 5 and matches the GroupNWidth box that changed. Applying the value to
		/// that group's lines is left to the subscriber. This path ignores the updating flag, so
		/// setting a group width inside BeginUpdate/EndUpdate still raises GroupValueChanged.
		/// </summary>
		protected void OnGroupValueChaged(int groupID, object value) {
			// A cleared or unset group box raises nothing, so subscribers never receive a null
			// value.
			if ( value == null )
				return;

			// The handler is copied to a local so that an unsubscribe between the check and the
			// call cannot leave a null delegate to invoke.
			var handler = GroupValueChanged;
			if ( handler != null ) {
				handler(this, new GroupValueChangedEventArgs(groupID, value));
			}
		}
		/// <summary>
		/// Raised when the value of one of the Group Width values is changed.
		/// </summary>
		public event EventHandler<GroupValueChangedEventArgs> GroupValueChanged;

		/// <summary>
		/// Each handler passes the editor's raw EditValue rather than ValueAsFloat. Subscribers
		/// therefore get whatever type the editor holds and must convert it themselves.
		/// </summary>
		private void uxGroup1Width_EditValueChanged(object sender, EventArgs e) {
			OnGroupValueChaged(1, uxGroup1Width.EditValue);
		}

		private void uxGroup2Width_EditValueChanged_1(object sender, EventArgs e) {
			OnGroupValueChaged(2, uxGroup2Width.EditValue);
		}

		private void uxGroup3Width_EditValueChanged(object sender, EventArgs e) {
			OnGroupValueChaged(3, uxGroup3Width.EditValue);
		}

		private void uxGroup4Width_EditValueChanged(object sender, EventArgs e) {
			OnGroupValueChaged(4, uxGroup4Width.EditValue);
		}

		private void uxGroup5Width_EditValueChanged(object sender, EventArgs e) {
			OnGroupValueChaged(5, uxGroup5Width.EditValue);
		}
	}
}
