/*
 * Cluster bar chart policy with a second linear value axis, y2Axis, kept next to the inherited
 * yAxis and xAxis. Series are bound to one of the two value axes through SetSeriesAxis and
 * UpdateSeriesAxis. CalculateAxes scales y2Axis after the base axes are calculated. Hit testing,
 * selection, drawing, equality and serialization each run the base behaviour and also handle
 * y2Axis, so these paths expect the field to be set. Clone passes this instance to a
 * TwoYClusterBarChartPolicy constructor.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Wizard2004
{
    [Serializable()]
    public partial class TwoYClusterBarChartPolicy : ClusterBarChartPolicy,
        IFormatAxes,
        ILinearY2Axis,
        ISupportAutomaticAnnotation,
        IVerticalLines,
        IOtherSeries
    {


        /// <summary>
        /// Second value axis. UpdateSeriesAxis rebinds series whose axis has this axis's Dimension
        /// to this object.
        /// </summary>
        protected LinearAxis y2Axis;

        #region public_properties

        public override GeneralizedType GeneralizedType
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return GeneralizedType.CategoryVertical;
            }
        }

        public override ChartSubTypeEnum ChartType
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return ChartSubTypeEnum.TwoYCluster;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LinearAxis DefaultY2Axis()
        {
            // Starts with HasSeriesAssigned false. CalculateAxes later sets it from
            // HasDataPlotted.
            return new LinearAxis(DimensionEnum.Y2,
                false,
                AxisType.Y2Axis) { HasSeriesAssigned = false };
        }
        #endregion

        #region initialize_deserialize_clone

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            try
            {
                base.GetObjectData(info, content);

                info.AddValue(
                    T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(273490),
                    0
                );

                // The axis object is stored as a single entry, after the base entries and the
                // entry holding 0.
                info.AddValue(
                    T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(273558),
                    (object)y2Axis
                );
            }
            catch (SerializationException exc)
            {
                throw exc;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EqualsTo(object obj)
        {
            TwoYClusterBarChartPolicy a = obj as TwoYClusterBarChartPolicy;

            using (new EqLogger(typeof(TwoYClusterBarChartPolicy)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);
                // Compares this y2Axis with the other policy's y2Axis inside the same logger scope
                // as the base comparison.
                EqLogger.Log(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(273574), y2Axis, a.y2Axis);
            }
            return EqLogger.LastResult;
        }
        #endregion

        #region deselect_all_charobjects
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DeselectAllChartObjects()
        {
            // Cleared along with the base's chart objects, so a full deselect also drops a
            // selected Y2 axis.
            y2Axis.Selected = false;
            base.DeselectAllChartObjects();
        }

        public override bool NonLabelAndLegendChartObjectsSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A selected Y2 axis on its own makes this true, even when nothing in the base is
                // selected.
                return (base.NonLabelAndLegendChartObjectsSelected ||
                    y2Axis.Selected);
            }
        }

        public override bool NonLabelChartObjectsSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (base.NonLabelChartObjectsSelected ||
                    y2Axis.Selected);
            }
        }
        #endregion

        #region hittest
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool HitTestChart(PointF pt)
        {
            // Reset first, so a hit on a base object or on a Y2 average line leaves the Y2 axis
            // unselected. Only the final axis test can set it again.
            y2Axis.Selected = false;

            // The order sets priority. Base chart objects win over Y2 average lines, and those win
            // over the Y2 axis body.
            if (base.HitTestChart(pt))
            {
                return true;
            }

            if (y2Axis.HitTestAverageLines(pt))
            {
                return true;
            }

            y2Axis.Selected = WizDrawingUtilities.HitTest(y2Axis, pt);

            if (y2Axis.Selected)
            {
                // The context menu is set only when the axis itself was hit, not an average line.
                y2Axis.SetContextMenu();

                return true;
            }

            return false;
        }
        #endregion

        #region FormattingAndAnnotation
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SupportAutomaticAnnotation() { return false; }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CalculateAxes()
        {
            base.CalculateAxes();
            // Each value axis is marked as having series only if data was plotted on it.
            // DrawChartObjects reads the Y2 flag to decide whether to draw Y2 grid lines.
            yAxis.HasSeriesAssigned = yAxis.HasDataPlotted;
            // CloneScaleValues and CleanClonedScaleValues bracket the Y2 scale calculation. The
            // axis-break resize width is taken from xAxis.Length.
            y2Axis.CloneScaleValues();
            CalculateYAxis((LinearAxis)(this.y2Axis));
            y2Axis.HasSeriesAssigned = y2Axis.HasDataPlotted;
            y2Axis.AxisBreaks.SetResizeWidth(xAxis.Length);
            y2Axis.CleanClonedScaleValues();
        }

        #region layout_and_draw
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawChartObjects(Graphics g)
        {
            // Y2 grid lines are drawn before the base chart objects, so the later drawing lands on
            // top of them.
            if (y2Axis.HasSeriesAssigned)
            {
                y2Axis.DrawGridLines(g);
            }

            base.DrawChartObjects(g);
            y2Axis.DrawBreaksOnSegments(g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawAxes(Graphics g)
        {
            base.DrawAxes(g);
            // The second argument is false while inPreview is set.
            y2Axis.Draw(g, !inPreview);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
        {
            try
            {
                base.DrawLabels(g, labelsToDraw);
                y2Axis.DrawLabels(g, labelsToDraw);
            }
            catch (Exception exc)
            {
                // An exception from either label pass is reported and not rethrown. If the base
                // pass fails, the Y2 labels are not drawn.
                WizDrawingUtilities.DrawingError(exc);
                return;
            }
        }
        #endregion




        #region clone
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new TwoYClusterBarChartPolicy(this);
        }
        #endregion

        #region ILinearY2Axis_members

        public LinearAxis Y2Axis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return y2Axis;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                y2Axis = value;
            }
        }

        public bool RestrictY2AxisToLineSeries
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns false unconditionally.
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSeriesAxis(int rowIndex,
            DimensionEnum dimension)
        {
            // The entry for rowIndex must implement ISeriesAxis for the cast to succeed. A null
            // entry makes the method return without changes.
            ISeriesAxis axisSeries = (ISeriesAxis)this.series[rowIndex];

            if (axisSeries == null)
                return;

            // Only DimensionEnum.Y2 selects y2Axis. For example, DimensionEnum.Y, or any other
            // value, binds the series to yAxis.
            if (dimension == DimensionEnum.Y2)
                axisSeries.Axis = this.y2Axis;
            else axisSeries.Axis = this.yAxis;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateSeriesAxis()
        {
            // Rebinds every series to this instance's own axis objects. A null axis goes to yAxis.
            // An axis whose Dimension equals y2Axis.Dimension goes to y2Axis, and any other axis
            // goes to yAxis, so each series keeps its Y or Y2 choice.
            foreach (var en in this.series.Values)
            {
                var sa = (ISeriesAxis)en;

                if (sa.Axis == null)
                    sa.Axis = this.yAxis;
                else
                    if (sa.Axis.Dimension == this.y2Axis.Dimension)
                        sa.Axis = this.y2Axis;
                    else
                        sa.Axis = this.yAxis;
            }
        }
        #endregion
    }
}
