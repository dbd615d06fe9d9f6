/*
 * Draws a line chart with a second linear vertical axis (Y2) beside the inherited Y axis. Each
 * series is bound to either yAxis or y2Axis, based on its axis dimension or an explicit call to
 * SetSeriesAxis. CalculateAxes scales Y2 after the base axes are scaled. Drawing puts Y2 grid
 * lines beneath the base chart objects and the Y2 axis above them, and selection and hit testing
 * also take Y2 into account. Almost every member reads the y2Axis field without a null check, so
 * it must be assigned before use.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Collections.Generic;


namespace Wizard2004
{
    [Serializable]
    public partial class TwoYLineChartPolicy : LineChartPolicy, ILinearY2Axis, IFormatAxes, ISupportAutomaticAnnotation
    {
        #region Serialization Constructors and GetData
        /// <summary>
        /// The Y2 axis shared by selection, hit testing, scaling and drawing; it is never
        /// null-checked, so set it through DefaultY2Axis or the Y2Axis setter first.
        /// </summary>
        private LinearAxis y2Axis;

        public override GeneralizedType GeneralizedType
        {
            get { return GeneralizedType.LineChart; }
        }

        /// <summary>
        /// Returns ChartSubType.TwoYLineChart.
        /// </summary>
        public override ChartSubTypeEnum ChartType
        {
            get { return ChartSubTypeEnum.TwoYLineChart; }
        }

        /// <summary>
        /// Returns a new Y2 axis that is convertible and starts with no series; CalculateAxes later
        /// sets HasSeriesAssigned from HasDataPlotted.
        /// </summary>
        public static LinearAxis DefaultY2Axis()
        {
            LinearAxis axis = new LinearAxis(DimensionEnum.Y2, false, AxisType.Y2Axis);
            axis.Convertable = true;
            axis.HasSeriesAssigned = false;
            return axis;
        }

        // during deserialization the series indexer might throw an index out of range exception because the 
        // deserializer calls  this GetObjectData after getting the series. therefore we have to 
        // get this value firstand after getting the series (a bit complicated but it works)
        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            // The base data is written first, followed by a fixed integer 0 and the Y2 axis under
            // their own keys; a SerializationException is rethrown to the caller.
            try
            {
                base.GetObjectData(info, content);

                info.AddValue("xq6fEoIhHacWKRTSwo", 0);
                info.AddValue("1UbTkn8nsxR6EAMk2q", y2Axis);
            }
            catch (SerializationException e)
            {
                throw e;
            }
        }

        #endregion

        #region IChartPolicy Members

        /// <summary>
        /// Any object that is not a TwoYLineChartPolicy compares as unequal; otherwise the base
        /// comparison and the y2Axis comparison are logged, and EqLogger's combined last result is
        /// returned.
        /// </summary>
        public override bool EqualsTo(object obj)
        {
            TwoYLineChartPolicy rightChart = null;
            using (EqLogger log = new EqLogger(typeof(TwoYLineChartPolicy)))
            {
                rightChart = obj as TwoYLineChartPolicy;
                if (rightChart == null)
                {
                    return false;
                }
                EqLogger.BaseResult = base.EqualsTo(obj);
                EqLogger.Log("y2Axis", y2Axis, rightChart.y2Axis);

                return EqLogger.LastResult;
            }
        }

        public override void DeselectAllChartObjects()
        {
            // Y2 is cleared here because the base call only knows about its own chart objects.
            y2Axis.Selected = false;

            base.DeselectAllChartObjects();
        }

        public override bool NonLabelAndLegendChartObjectsSelected
        {
            get
            {
                return (base.NonLabelAndLegendChartObjectsSelected ||
                        y2Axis.Selected);
            }
        }

        /// <summary>
        /// Indicates if any chart object  is currently selected
        /// </summary>
        public override bool NonLabelChartObjectsSelected
        {
            get { return (base.NonLabelChartObjectsSelected || y2Axis.Selected); }
        }

        protected override bool HitTestChart(PointF pt)
        {
            // The Y2 selection is reset first so that it does not survive a click that lands
            // somewhere else.
            y2Axis.Selected = false;
            // Tests run in order (base objects, then Y2 average lines, then the Y2 axis body), and
            // the first hit ends the test.
            if (base.HitTestChart(pt))
            {
                return true;
            }
            // if the Y2 axis has been assigned series, we should test it to see if it has been clicked on
			if (y2Axis.HitTestAverageLines(pt)) return true;
            if (y2Axis.HasSeriesAssigned)
            {
                // The Y2 axis body can only be hit when it carries series; a hit selects it and
                // gives it its context menu.
                y2Axis.Selected = WizDrawingUtilities.HitTest(y2Axis, pt);
                if (y2Axis.Selected)
                {
                    y2Axis.SetContextMenu();
                    return true;
                }
            }
            return false;
        }


        public bool SupportAutomaticAnnotation()
        {
            return false;
        }


        public override object Clone()
        {
            return new TwoYLineChartPolicy(this);
        }

        protected override void UpdateSeriesAxis()
        {
            // A series with no axis is bound to yAxis, a series whose axis dimension matches Y2 is
            // bound to this instance's y2Axis, and every other series is bound to yAxis.
            foreach (ISeriesAxis seriesAxis in series.Values)
            {
                if (seriesAxis.Axis == null)
                {
                    seriesAxis.Axis = yAxis;
                }
                else
                {
                    if (seriesAxis.Axis.Dimension == y2Axis.Dimension)
                    {
                        seriesAxis.Axis = y2Axis;
                    }
                    else
                    {
                        seriesAxis.Axis = yAxis;
                    }
                }
            }
        }

        public override void CalculateAxes()
        {
            base.CalculateAxes();

            // For both axes, HasSeriesAssigned reflects whether data was actually plotted on them,
            // so hit testing and grid drawing skip an empty Y2.
            yAxis.HasSeriesAssigned = yAxis.HasDataPlotted;

            // first we make copies of all of the axis data in case 
            // we need to reformat the data.
            y2Axis.CloneScaleValues();

            // then we calculate the Y2 axis
            CalculateYAxis(y2Axis);
            // The axis breaks use the X axis length as their resize width.
            y2Axis.HasSeriesAssigned = y2Axis.HasDataPlotted;

            // calculate breaks
            y2Axis.AxisBreaks.SetResizeWidth(xAxis.Length);

            // then we clean up the cloned array data
            y2Axis.CleanClonedScaleValues();
        }

        protected override void DrawChartObjects(Graphics g)
        {
            // The Y2 grid lines are drawn before the base objects so that the series appear on top
            // of them.
            if (y2Axis.HasSeriesAssigned)
            {
                y2Axis.DrawGridLines(g);
            }

            base.DrawChartObjects(g);

            yAxis.DrawBreaksOnSegments(g);

            // The Y2 axis is drawn last, above everything else; inPreview is passed in negated.
            y2Axis.Draw(g, !inPreview);
        }

        protected override void DrawLabels(Graphics g,
                                           DrawLabelTypeEnum labelsToDraw)
        {
            // The Y2 labels are drawn before the base labels.
            y2Axis.DrawLabels(g, labelsToDraw);
            base.DrawLabels(g, labelsToDraw);
        }

        public LinearAxis Y2Axis
        {
            get { return y2Axis; }
            set { y2Axis = value; }
        }

        public bool RestrictY2AxisToLineSeries
        {
            // Always reports false.
            get { return false; }
        }

        public void SetSeriesAxis(int rowIndex, DimensionEnum dimension)
        {
            // A row whose series entry is null is left unchanged; any dimension other than Y2
            // binds the series to yAxis.
            ISeriesAxis array = (ISeriesAxis)series[rowIndex];
            if (array != null)
            {
                if (dimension == DimensionEnum.Y2)
                {
                    array.Axis = y2Axis;
                }
                else
                {
                    array.Axis = yAxis;
                }
            }
        }

        public override bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm)
        {
            // Vertical orientation and the current settings' title orientation are set before base
            // post-conversion runs, and true is returned whatever the base returns.
            ChartOrientation = ChartOrientation.Vertical;
            VerticalAxisTitleOrientation = Settings.Current.VerticalAxisTitleOrientation;
            base.PostConversion(originalChart, prm);
            return true;
        }
        #endregion
    }
}
