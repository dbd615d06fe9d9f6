/*
 * Keeps a ChartLines style model and a width-and-dash-style editing view in step. UpdateView
 * copies every line kind's width and dash style from Data into the view and then derives the group
 * widths, while UpdateData copies the per-line values back into Data. View edits mark the
 * controller Modified and raise ValueChanged. A group edit pushes one width to every line in that
 * group. Group widths are always derived from the view's current per-line widths, never from Data,
 * so the view is the shared state between the handlers and both copy directions.
 */
using System;
using System.Linq;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
    /// <summary>
    /// This class is the view controller for modifying chart line widths and styles.
    /// </summary>
    public class ChartLinesViewController
    {
        /// <summary>
        /// Raised with this controller as sender after any view edit, including a group edit, which
        /// re-raises it through View_ValueChanged.
        /// </summary>
        public event EventHandler<EventArgs> ValueChanged;
        /// <summary>
        /// Set true by any view edit and cleared by both UpdateView and UpdateData, so it means the
        /// view holds edits not yet loaded from or written to Data.
        /// </summary>
        private bool modified = false;

        /// <summary>
        /// Stays null until Data is assigned; UpdateView and UpdateData both dereference it.
        /// </summary>
        protected ChartLines data;

        private IChartLinesWidthStyleControl view;

        /// <summary>
        /// The view must be non-null, because the handlers are attached to it right away.
        /// </summary>
        public ChartLinesViewController(IChartLinesWidthStyleControl view)
        {
            this.View = view;
            this.View.ValueChanged += new EventHandler<EventArgs>(View_ValueChanged);
            this.View.GroupValueChanged += new EventHandler<GroupValueChangedEventArgs>(View_GroupValueChanged);
        }

        public bool Modified
        {
            get
            {
                return this.modified;
            }
            protected set
            {
                this.modified = value;
            }
        }

        public ChartLines Data
        {
            get
            {
                return this.data;
            }
            // Assigning Data refreshes the whole view at once, which also clears Modified.
            set
            {
                this.data = value;
                this.UpdateView();
            }
        }

        public IChartLinesWidthStyleControl View
        {
            get
            {
                return this.view;
            }
            protected set
            {
                this.view = value;
            }
        }

        /// <summary>
        /// Every pair is copied inside a BeginUpdate/EndUpdate bracket, and EndUpdate sits in
        /// finally so the bracket is closed even when a copy throws. Any exception, such as a null
        /// Data, is swallowed. The view then keeps the values copied before the failure, and
        /// Modified keeps its earlier value.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                this.View.BeginUpdate();

                this.View.ValueAxesWidth = this.Data.ValueAxes.Width;
                this.View.ValueAxesDashStyle = this.Data.ValueAxes.DashStyle;

                this.View.AverageLineWidth = this.Data.AverageLines.Width;
                this.View.AverageLineDashStyle = this.Data.AverageLines.DashStyle;

                this.View.CategoricalAxisWidth = this.Data.CategoricalAxes.Width;
                this.View.CategoricalAxisDashStyle = this.Data.CategoricalAxes.DashStyle;

                this.View.QuadrantLinesWidth = this.Data.QuadrantLines.Width;
                this.View.QuadrantLinesDashStyle = this.Data.QuadrantLines.DashStyle;

                this.View.NormativeBandLinesWidth = this.Data.NormativeBandLines.Width;
                this.View.NormativeBandLinesDashStyle = this.Data.NormativeBandLines.DashStyle;

                this.View.GrowthShareLinesWidth = this.Data.GrowthShareLines.Width;
                this.View.GrowthShareLinesDashStyle = this.Data.GrowthShareLines.DashStyle;

                this.View.GrowthGrowthLineWidth = this.Data.GrowthGrowthLines.Width;
                this.View.GrowthGrowthLineDashStyle = this.Data.GrowthGrowthLines.DashStyle;

                this.View.LineBelowDataColumnWidth = this.Data.LineBelowDataColumn.Width;
                this.View.LineBelowDataColumnDashStyle = this.Data.LineBelowDataColumn.DashStyle;

                this.View.GridLinesWidth = this.Data.GridLines.Width;
                this.View.GridLinesDashStyle = this.Data.GridLines.DashStyle;

                this.View.LineSeriesWidth = this.Data.LineSeries.Width;
                this.View.LineSeriesDashStyle = this.Data.LineSeries.DashStyle;

                this.View.NetLineSeriesWidth = this.Data.NetLineSeries.Width;
                this.View.NetLineSeriesDashStyle = this.Data.NetLineSeries.DashStyle;

                this.View.DataSetLinesWidth = this.Data.DataSetLines.Width;
                this.View.DataSetLinesDashStyle = this.Data.DataSetLines.DashStyle;

                this.View.VerticalLinesWidth = this.Data.VerticalLines.Width;
                this.View.VerticalLinesDashStyle = this.Data.VerticalLines.DashStyle;

                this.View.GrowthLinesWidth = this.Data.GrowthLines.Width;
                this.View.GrowthLinesDashStyle = this.Data.GrowthLines.DashStyle;

                this.View.BarComparisonLineWidth = this.Data.BarComparisonLines.Width;
                this.View.BarComparisonLineDashStyle = this.Data.BarComparisonLines.DashStyle;

                this.View.SegmentComparisonLineWidth = this.Data.SegmentComparisonLines.Width;
                this.View.SegmentComparisonLineDashStyle = this.Data.SegmentComparisonLines.DashStyle;

                this.View.SegmentComparisonProjectingLinesWidth = this.Data.SegmentComparisonProjectingLines.Width;
                this.View.SegmentComparisonProjectingLinesDashStyle = this.Data.SegmentComparisonProjectingLines.DashStyle;

                this.View.ChartBorderWidth = this.Data.ChartBorder.Width;
                this.View.ChartBorderDashStyle = this.Data.ChartBorder.DashStyle;

                this.View.SegmentBorderWidth = this.Data.SegmentBorder.Width;
                this.View.SegmentBorderDashStyle = this.Data.SegmentBorder.DashStyle;

                this.View.LegendBorderWidth = this.Data.LegendBorder.Width;
                this.View.LegendBorderDashStyle = this.Data.LegendBorder.DashStyle;

                this.View.ReferenceBubbleBorderWidth = this.Data.ReferenceBubbleBorder.Width;
                this.View.ReferenceBubbleBorderDashStyle = this.Data.ReferenceBubbleBorder.DashStyle;

                this.View.SegmentLinksWidth = this.Data.SegmentLinks.Width;
                this.View.SegmentLinksDashStyle = this.Data.SegmentLinks.DashStyle;

                this.View.AnnotationLinesWidth = this.Data.AnnotationLines.Width;
                this.View.AnnotationLinesDashStyle = this.Data.AnnotationLines.DashStyle;

                this.View.AxisBreakLinesWidth = this.Data.AxisBreakLines.Width;
                this.View.AxisBreakLinesDashStyle = this.Data.AxisBreakLines.DashStyle;

                // Runs after all per-line values are loaded, because group widths are computed
                // from the view's per-line widths. Its own BeginUpdate/EndUpdate pair nests inside
                // this method's pair.
                this.SetGroupValues();

                // Cleared last, so the freshly loaded state counts as unmodified whatever the view
                // reports while it is being filled.
                this.Modified = false;
            }
            catch
            {
            }
            finally
            {
                this.View.EndUpdate();
            }
        }

        /// <summary>
        /// Writes only per-line widths and dash styles; group widths are never stored, since they
        /// are recomputed from the lines. Unlike UpdateView, nothing here catches, so a null Data
        /// throws before any value is written.
        /// </summary>
        public void UpdateData()
        {
            // value axes
            this.Data.ValueAxes.Width = this.View.ValueAxesWidth;
            this.Data.ValueAxes.DashStyle = this.View.ValueAxesDashStyle;

            // categorical axis
            this.Data.CategoricalAxes.Width = this.View.CategoricalAxisWidth;
            this.Data.CategoricalAxes.DashStyle = this.View.CategoricalAxisDashStyle;

            // average line
            this.Data.AverageLines.Width = this.View.AverageLineWidth;
            this.Data.AverageLines.DashStyle = this.View.AverageLineDashStyle;

            // quadrant lines
            this.Data.QuadrantLines.Width = this.View.QuadrantLinesWidth;
            this.Data.QuadrantLines.DashStyle = this.View.QuadrantLinesDashStyle;

            // normative band lines
            this.Data.NormativeBandLines.Width = this.View.NormativeBandLinesWidth;
            this.Data.NormativeBandLines.DashStyle = this.View.NormativeBandLinesDashStyle;

            // growth share lines
            this.Data.GrowthShareLines.Width = this.View.GrowthShareLinesWidth;
            this.Data.GrowthShareLines.DashStyle = this.View.GrowthShareLinesDashStyle;

            // growth growth line
            this.Data.GrowthGrowthLines.Width = this.View.GrowthGrowthLineWidth;
            this.Data.GrowthGrowthLines.DashStyle = this.View.GrowthGrowthLineDashStyle;

            // line below data column
            this.Data.LineBelowDataColumn.Width = this.View.LineBelowDataColumnWidth;
            this.Data.LineBelowDataColumn.DashStyle = this.View.LineBelowDataColumnDashStyle;

            // grid lines
            this.Data.GridLines.Width = this.View.GridLinesWidth;
            this.Data.GridLines.DashStyle = this.View.GridLinesDashStyle;

            // line series
            this.Data.LineSeries.Width = this.View.LineSeriesWidth;
            this.Data.LineSeries.DashStyle = this.View.LineSeriesDashStyle;

            // net line series
            this.Data.NetLineSeries.Width = this.View.NetLineSeriesWidth;
            this.Data.NetLineSeries.DashStyle = this.View.NetLineSeriesDashStyle;

            // dataset lines
            this.Data.DataSetLines.Width = this.View.DataSetLinesWidth;
            this.Data.DataSetLines.DashStyle = this.View.DataSetLinesDashStyle;

            // vertical lines
            this.Data.VerticalLines.Width = this.View.VerticalLinesWidth;
            this.Data.VerticalLines.DashStyle = this.View.VerticalLinesDashStyle;

            // growth lines
            this.Data.GrowthLines.Width = this.View.GrowthLinesWidth;
            this.Data.GrowthLines.DashStyle = this.View.GrowthLinesDashStyle;

            // bar comparison line
            this.Data.BarComparisonLines.Width = this.View.BarComparisonLineWidth;
            this.Data.BarComparisonLines.DashStyle = this.View.BarComparisonLineDashStyle;

            // segment comparison line
            this.Data.SegmentComparisonLines.Width = this.View.SegmentComparisonLineWidth;
            this.Data.SegmentComparisonLines.DashStyle = this.View.SegmentComparisonLineDashStyle;

            // segment comparison projecting lines
            this.Data.SegmentComparisonProjectingLines.Width = this.View.SegmentComparisonProjectingLinesWidth;
            this.Data.SegmentComparisonProjectingLines.DashStyle = this.View.SegmentComparisonProjectingLinesDashStyle;

            // chart border
            this.Data.ChartBorder.Width = this.View.ChartBorderWidth;
            this.Data.ChartBorder.DashStyle = this.View.ChartBorderDashStyle;

            // segment border
            this.Data.SegmentBorder.Width = this.View.SegmentBorderWidth;
            this.Data.SegmentBorder.DashStyle = this.View.SegmentBorderDashStyle;

            // legend border
            this.Data.LegendBorder.Width = this.View.LegendBorderWidth;
            this.Data.LegendBorder.DashStyle = this.View.LegendBorderDashStyle;

            // reference bubble border
            this.Data.ReferenceBubbleBorder.Width = this.View.ReferenceBubbleBorderWidth;
            this.Data.ReferenceBubbleBorder.DashStyle = this.View.ReferenceBubbleBorderDashStyle;

            // segment links
            this.Data.SegmentLinks.Width = this.View.SegmentLinksWidth;
            this.Data.SegmentLinks.DashStyle = this.View.SegmentLinksDashStyle;

            // annotation lines
            this.Data.AnnotationLines.Width = this.View.AnnotationLinesWidth;
            this.Data.AnnotationLines.DashStyle = this.View.AnnotationLinesDashStyle;

            // axis break lines
            this.Data.AxisBreakLines.Width = this.View.AxisBreakLinesWidth;
            this.Data.AxisBreakLines.DashStyle = this.View.AxisBreakLinesDashStyle;

            this.Modified = false;
        }

        /// <summary>
        /// Each group width is the single width shared by all of its lines, or null when they
        /// differ. For example, line, net line and dataset widths of 2, 2, 2 give Group2Width 2,
        /// but 2, 3, 2 give null. Groups 1 and 5 use the property getters, and groups 2 to 4 are
        /// listed inline; each list must match the lines the group handler sets.
        /// </summary>
        protected void SetGroupValues()
        {
            this.View.BeginUpdate();

            this.View.Group1Width = this.Group1WidthControls;

            this.View.Group2Width = this.GetGroupWidth(
                 this.View.LineSeriesWidth,
                 this.View.NetLineSeriesWidth,
                 this.View.DataSetLinesWidth);

            this.View.Group3Width = this.GetGroupWidth(
                this.View.AverageLineWidth,
                this.View.VerticalLinesWidth,
                this.View.GrowthLinesWidth,
                this.View.BarComparisonLineWidth,
                this.View.SegmentComparisonLineWidth);

            this.View.Group4Width = this.GetGroupWidth(
                this.View.ChartBorderWidth,
                this.View.SegmentBorderWidth,
                this.View.LegendBorderWidth,
                this.View.ReferenceBubbleBorderWidth);

            this.View.Group5Width = this.Group5WidthControls;

            this.View.EndUpdate();
        }

        #region Events and Delegates

        /// <summary>
        /// Modified is set even with no subscribers. Group widths are only recomputed when
        /// ValueChanged has at least one subscriber, so with none the group boxes keep their old
        /// values.
        /// </summary>
        private void View_ValueChanged(object sender, EventArgs e)
        {
            this.Modified = true;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
                this.SetGroupValues();
            }
        }

        /// <summary>
        /// Applies a width typed into a group control to every line in that group, then runs the
        /// normal value-changed path.
        /// </summary>
        private void View_GroupValueChanged(object sender, GroupValueChangedEventArgs e)
        {
            float value;

            // A null group value means no common width, so there is nothing to apply and the view
            // is left untouched.
            if (e.Value == null)
            {
                return;
            }

            this.View.BeginUpdate();

            // Only a boxed decimal is applied; it is unboxed and then converted, so 1.5m becomes
            // 1.5f. Any other type skips the whole block, changing no widths and leaving Modified
            // unset, but EndUpdate below still closes the bracket.
            if (e.Value is decimal)
            {
                value = (float) (decimal) e.Value;

                // IDs 1 to 5 match the groups in SetGroupValues. Any other ID changes no widths
                // but still reaches View_ValueChanged below and marks the controller modified.
                if (e.GroupID == 1)
                {
                    this.Group1WidthControls = value;
                }
                else if (e.GroupID == 2)
                {
                    this.View.LineSeriesWidth = value;
                    this.View.NetLineSeriesWidth = value;
                    this.View.DataSetLinesWidth = value;
                }
                else if (e.GroupID == 3)
                {
                    this.View.AverageLineWidth = value;
                    this.View.VerticalLinesWidth = value;
                    this.View.GrowthLinesWidth = value;
                    this.View.BarComparisonLineWidth = value;
                    this.View.SegmentComparisonLineWidth = value;
                }
                else if (e.GroupID == 4)
                {
                    this.View.ChartBorderWidth = value;
                    this.View.SegmentBorderWidth = value;
                    this.View.LegendBorderWidth = value;
                    this.View.ReferenceBubbleBorderWidth = value;
                }
                else if (e.GroupID == 5)
                {
                    this.Group5WidthControls = value;
                }

                // Reuses the single-value path so a group edit marks Modified, raises ValueChanged
                // and recomputes the groups. The edited group then reports the value just applied,
                // because all its lines now share it.
                this.View_ValueChanged(sender, e);
            }

            this.View.EndUpdate();
        }

        #endregion
        #region Methods

        /// <summary>
        /// Returns the common width when every value is equal, otherwise null. For (1, 1, 1) there
        /// is one distinct key, so the result is 1; for (1, 2, 1) there are two, so the result is
        /// null. Comparison is exact float equality, so 1.0 and 1.0000001 count as different. An
        /// empty array gives zero groups and returns null.
        /// </summary>
        protected float? GetGroupWidth(params float[] values)
        {
            if (values.GroupBy(f => f).Count() == 1)
            {
                // Safe to index because one group implies at least one element.
                return values[0];
            }

            return null;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Group 1 covers value axes, categorical axis, grid lines, the line below the data column,
        /// and axis break lines. The getter and setter list them in different orders, which does
        /// not matter because the width is uniform.
        /// </summary>
        protected float? Group1WidthControls
        {
            get
            {
                return this.GetGroupWidth(
                    this.View.ValueAxesWidth,
                    this.View.CategoricalAxisWidth,
                    this.View.GridLinesWidth,
                    this.View.LineBelowDataColumnWidth,
                    this.View.AxisBreakLinesWidth
                );
            }
            set
            {
                // A null value, meaning no common width, is ignored, so mixed widths are never
                // overwritten by clearing the group.
                if (value.HasValue)
                {
                    float width = value.Value;
                    this.View.ValueAxesWidth = width;
                    this.View.CategoricalAxisWidth = width;
                    this.View.LineBelowDataColumnWidth = width;
                    this.View.GridLinesWidth = width;
                    this.View.AxisBreakLinesWidth = width;
                }
            }
        }

        /// <summary>
        /// Group 5 covers quadrant, normative band, growth-growth and growth-share lines, with the
        /// same rules as group 1: the getter yields the shared width or null, and the setter
        /// ignores null.
        /// </summary>
        protected float? Group5WidthControls
        {
            get
            {
                return this.GetGroupWidth(
                    this.View.QuadrantLinesWidth,
                    this.View.NormativeBandLinesWidth,
                    this.View.GrowthGrowthLineWidth,
                    this.View.GrowthShareLinesWidth
                );
            }
            set
            {
                // Setting each line separately means the getter reports this width immediately
                // afterwards, which SetGroupValues relies on when it refreshes Group5Width.
                if (value.HasValue)
                {
                    float width = value.Value;
                    this.View.QuadrantLinesWidth = width;
                    this.View.NormativeBandLinesWidth = width;
                    this.View.GrowthGrowthLineWidth = width;
                    this.View.GrowthShareLinesWidth = width;
                }
            }
        }

        #endregion
    }
}
