/*
 * Lays out and draws a radar (spider) chart on top of the bar chart policy. Each data column gets
 * its own linear axis around a centered square, and each row is drawn as a polygon series across
 * those axes. CalculateChartPicture runs the steps in order. UpdateAxes fills the axis slots from
 * the bars, and CalculateAxes spaces them at equal angles. Only axis 0 computes a scale from the
 * plot data, and the others copy it. Series polygons are then shaped against the axes, and the
 * draw order is copied from seriesDisplayOrder. Drawing paints all axes before the polygons, while
 * labels, hit testing and selection markers walk seriesDisplayOrder.
 */
#region using ...

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

#endregion using ...

namespace Wizard2004
{
    [Serializable]
    public partial class RadarChartPolicy : BarChartPolicy, ILinearYAxis, IFormatAxes, ISpiderChart
    {
        #region Constants

        /// <summary>
        /// Column index of the first axis, which fits the i + 1 offset UpdateAxes uses when it
        /// reads bars for slot i.
        /// </summary>
        protected const int FirstAxisCol = 1;
        /// <summary>
        /// Number of axis slots UpdateAxes creates and titles on each pass, so columns past the
        /// tenth get no axis.
        /// </summary>
        protected const int AxisMaxCount = 10;
        public const SeriesLabelDisplayEnum DefaultLabelDisplayFormat = SeriesLabelDisplayEnum.ShowAllOutside;
        public const LegendItemOrderEnum DefaultLegendItemOrder = LegendItemOrderEnum.ReversedSpreadSheetOrder;

        #endregion Constants

        #region Members

        /// <summary>
        /// Slot 0 doubles as YAxis and is the only axis whose scale is calculated. Empty slots are
        /// filled with new spider axes by UpdateAxes.
        /// </summary>
        LinearAxis[] axes;

        /// <summary>
        /// Count of bars found by the last UpdateAxes call. CalculateAxes and GetAxesLabels treat
        /// the first this-many slots as the visible axes.
        /// </summary>
        protected int visibleAxesCount;

        #endregion Members

        #region Constructors

        #endregion Constructors

        #region Properties

        #region Public Properties

        #region IChartPolicy Properties

        public override ChartSubTypeEnum ChartType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ChartSubTypeEnum.Radar; }
        }

        #endregion IChartPolicy Properties

        #region ILinearYAxis Members

        /// <summary>
        /// Get the set the Y axis property of the chart.
        /// </summary>
        public LinearAxis YAxis
        {
            // The Y axis is axis slot 0, so replacing it also replaces the axis that every other
            // axis copies its scale from.
            get { return axes[0]; }
            set { axes[0] = value; }
        }

        #endregion ILinearYAxis Members

        #region Public Properties

        #endregion Public Properties

        #region Protected Properties

        #endregion Protected Properties

        #endregion Public Properties

        #endregion Properties

        #region Methods

        // ISerializable Implementation
        #region ISerializable Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            // Base data is written first, then the axes array and an "lc" entry that is always 0.
            try
            {
                base.GetObjectData(info, content);
                info.AddValue("axes", axes);
                info.AddValue("lc", 0);
            }
            catch (SerializationException ex)
            {
                throw ex;
            }
        }

        #endregion ISerializable Methods

        #region Object Overrides

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool EqualsTo(object obj)
        {
            // The base comparison is stored before the axes are logged. The result is read from
            // EqLogger.LastResult after the logger has been disposed.
            using (EqLogger logger = new EqLogger(typeof(RadarChartPolicy))) {
                EqLogger.BaseResult = base.EqualsTo(obj);
                RadarChartPolicy obj2 = obj as RadarChartPolicy;
                EqLogger.Log("axes", axes, obj2.axes);
            }
            return EqLogger.LastResult;
        }

        #endregion Object Overrides

        #region IChartPolicy Interface

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void SetDefaultLabelDisplay()
        {
            // Same value as DefaultLabelDisplayFormat, and UpdateLabelDisplay falls back to it for
            // any unhandled display setting.
            seriesLabelDisplay = SeriesLabelDisplayEnum.ShowAllOutside;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override IBar CreateBar(string name, int columnIndex)
        {
            IBar bar = new DataPointBar(name, columnIndex, false);
            return bar;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ISeries CreateSeries(string name, int rowIndex)
        {
            // Partial borders are turned off for every new polygon series, and PostConversion
            // turns them off again for converted charts.
            PolygonSeries series = new PolygonSeries(name, rowIndex);
            series.Style.Border.AllowPartialBorder = false;
            return series;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool PostConversion(IChartPolicy originalChart, Dictionary<string,object> prm)
        {
            // Base conversion runs first, then adornment lines are taken from the original chart
            // and partial borders are disabled. The method returns true whatever the base call
            // returned.
            base.PostConversion(originalChart, prm);
            this.UpdateAdornmentLines(originalChart);
            AllowParialBorders(false);

            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ISegment CreateSegment(int rowIndex, int columnIndex, string text, double val)
        {
            return new DataPointSegment(rowIndex, columnIndex, text, val);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void RefreshSeriesLabelDisplay(bool refresh, bool visible, bool lockVisibility)
        {
            ISeriesLabel label;
            // Every series is cast to ISeriesLabel. Its text color is always reset, but its
            // visibility changes only when refresh is true.
            for (int i = 0; i < series.Values.Count; i++)
            {
                label = (ISeriesLabel) series.GetByIndex(i);
                label.SetLabelTextColor();
                if (refresh)
                {
                    label.HideShowLabel(visible);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void UpdateLabelDisplay(bool refresh)
        {
            switch (seriesLabelDisplay)
            {
                // HideAll always forces a refresh so the labels really disappear, while the two
                // show modes pass the caller's refresh flag through.
                case SeriesLabelDisplayEnum.HideAll:
                    RefreshSeriesLabelDisplay(true, false, false);
                    break;
                case SeriesLabelDisplayEnum.ShowAll:
                case SeriesLabelDisplayEnum.ShowAllOutside:
                    RefreshSeriesLabelDisplay(refresh, true, false);
                    break;
                // An unknown mode is reset to ShowAllOutside and handled again with a forced
                // refresh. The recursion stops after one level because that mode has its own case.
                default:
                    SetDefaultLabelDisplay();
                    UpdateLabelDisplay(true);
                    break;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ISelectable HitTestSegments(PointF pt)
        {
            // Only series in seriesDisplayOrder can be hit, so series without drawable data cannot
            // be selected.
            return WizDrawingUtilities.HitTestObjects(pt,seriesDisplayOrder);
        }

        //<summary>
        //Draws selection markers for chart objects of this chart.
        //</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawSelectedChartObjects(Graphics g)
        {
            // Drawing errors are passed to DrawingError instead of propagating out of the paint
            // path.
            try
            {
                foreach (ISelectable selObject in seriesDisplayOrder)
                {
                    if (selObject.Selected)
                    {
                        selObject.DrawSelectionMarkers(g);
                    }
                }
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawChartObjects(Graphics g)
        {
            ArrayList drawOrder;
            // linesDrawOrder is used when it has entries. After CalculateDrawOrder it holds the
            // same series, in the same order, as seriesDisplayOrder.
            if (linesDrawOrder.Count > 0)
            {
                drawOrder = linesDrawOrder;
            }
            else
            {
                drawOrder = seriesDisplayOrder;
            }

            try
            {
                int i;
                // Every axis slot is drawn before any polygon, so the series shapes paint over the
                // axis lines.
                for (i = 0; i < axes.Length; i++)
                {
                    axes[i].Draw(g);
                }

                // Each entry is cast to PolygonSeries, and a failed cast is caught below like any
                // other drawing error.
                foreach (PolygonSeries line in drawOrder)
                {
                    line.Draw(g);
                }
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
        {
            try
            {
                foreach (PolygonSeries line in seriesDisplayOrder)
                {
                    line.DrawLabels(g, labelsToDraw);
                }
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone() {
            // Cloning goes through the constructor that takes an existing policy.
            return new RadarChartPolicy(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void UpdateAxes() {
            int i;
            visibleAxesCount = 0;
            for (i = 0; i < AxisMaxCount; i++) {
                if (axes[i] == null) {
                    axes[i] = new LinearAxis(DimensionEnum.Angle,
                        false,
                        AxisType.SpiderAxis);
                }

                IBar bar = (IBar)bars[(i + 1)];

                if (bar != null) {
                    axes[i].Title = bar.Name;
                    axes[i].HasSeriesAssigned = bar.HasDrawableData();
                    // Only axis 0 shows tick labels, because the other axes share its scale.
                    axes[i].EnableTickLabels = ((i == 0) ? true : false);
                    visibleAxesCount++;
                } else {
                    axes[i].HasSeriesAssigned = false;
                    axes[i].Title = string.Empty;
                }
            }
        }

        public ArrayList GetAxesLabels() {
            ArrayList labels;
            labels = new ArrayList();

            // Labels are gathered in slot order from the first visibleAxesCount axes only.
            for (int i = 0; i < visibleAxesCount; i++) {
                LinearAxis axis = axes[i];
                labels.AddRange(axis.GetAllLabels());
            }

            return labels;
        }

        public void CalculateAxesLabels() {
            for (int i = 0; i < axes.Length; i++) {
                LinearAxis axis = axes[i];

                // Axes whose bar has no drawable data, or that have no bar, are skipped, so their
                // label settings are left unchanged.
                if (axis.HasSeriesAssigned == false) {
                    continue;
                }

                axis.UpdateAxisLabelSettings(this);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CalculateAxes() {
            RectangleF chartBounds;
            int colWidth;
            int i;

            // UpdateAxes runs first so titles and visibleAxesCount are current. With no bars, the
            // method returns and leaves the previous layout alone.
            UpdateAxes();

            if (visibleAxesCount == 0) {
                return;
            }

            chartBounds = chartLayout.GetCenteredSquare();
            // Integer division spaces the axes. With 5 axes the step is 72 degrees. With 7 it is
            // 51, so the last gap closes at 360 - 6 * 51 = 54 degrees.
            colWidth = 360 / visibleAxesCount;

            IBarPlotData[] plotData = (IBarPlotData[])barsDisplayOrder.ToArray(typeof(IBarPlotData));

            // The scale is computed once from all displayed bars' plot data on axis 0. Each other
            // visible axis copies it after its own layout.
            axes[0].CalculateAxis(plotData);

            for (i = 0; i < visibleAxesCount; i++) {
                int startAngle;

                // The -90 offset shifts every axis a quarter turn. For example, 4 axes start at
                // -90, 0, 90 and 180.
                startAngle = (i * colWidth) - 90;

                axes[i].CalculateLayout(chartBounds,
                    startAngle);

                if (i > 0) {
                    axes[i].CopyAxisScale(axes[0]);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CalculateChartPicture() {
            // Order matters here. Series shapes need the laid-out axes, and the draw order copies
            // seriesDisplayOrder, which must already be filled by GetSeriesForDisplay.
            CalculateAxes();
            CalculateSeriesShapes();
            CalculateChartLegend();
            CalculateDrawOrder();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void GetSeriesForDisplay() {
            IBar primaryBar;

            // The list is rebuilt on each call, and it stays empty when no bars are displayed.
            seriesDisplayOrder = new ArrayList();

            if (barsDisplayOrder.Count > 0) {
                primaryBar = (IBar)barsDisplayOrder[0];

                // Each series refreshes its data before the check, so only series that currently
                // have drawable data are kept. The kept series are then sorted by row in
                // descending order.
                foreach (ISeries line in series.Values) {
                    line.RefreshSeriesData();

                    if (line.HasDrawableData() == false) {
                        continue;
                    }

                    seriesDisplayOrder.Add(line);
                }
            }

            seriesDisplayOrder.Sort(new RowComparer(MGSortOrder.Descending));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CalculateSeriesShapes() {
            // Each polygon is shaped against the whole axes array, including slots without a bar.
            foreach (PolygonSeries line in seriesDisplayOrder) {
                line.CalculateSeriesShape(axes);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CalculateDrawOrder() {
            IEnumerator drawEnum;
            ISelectable drawable;

            // The existing list is cleared and reused when present, then refilled with the display
            // order item by item.
            if (linesDrawOrder != null) {
                linesDrawOrder.Clear();
            } else {
                linesDrawOrder = new ArrayList();
            }

            drawEnum = seriesDisplayOrder.GetEnumerator();

            while (drawEnum.MoveNext()) {
                drawable = (ISelectable)drawEnum.Current;

                linesDrawOrder.Add(drawable);
            }
        }

        /// <summary>
        /// Change the pattern of a series
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetCustomSeriesPattern(int rowIndex, int patternIndex) {
            CustomSeriesPattern(rowIndex,patternIndex);
        }

        /// <summary>
        /// Sets the border style of a data point series
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetCustomSeriesBorder(int rowIndex, int borderStyleIndex) {
            ISeries series;

            // The series is looked up by row index. Series without ICustomStyle, and style indexes
            // of zero or below, leave the border unchanged.
            series = (ISeries)this.series[rowIndex];

            if ((series is ICustomStyle) == false) {
                return;
            }

            if (borderStyleIndex <= 0) {
                return;
            }

            // The dash style comes from the wizard border list by its display order in the UI, and
            // it is applied with the second argument set to true.
            DashStyle borderDashStyle = LineStyle.WizardBorderLines.GetByDisplayOrderUI(borderStyleIndex).DashStyle;
            ((ICustomStyle)series).SetBorder(borderDashStyle, true);
        }

        #endregion IChartPolicy Interface

        #endregion Methods
    }
}
