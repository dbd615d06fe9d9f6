/*
 * Runs a scatter chart whose plotted objects are data sets, each carrying a regression line and
 * four regression labels for slope, intercept, R² and observation count. CalculateChartPicture
 * does the base layout and then recalculates every set against the current axes and connection
 * type. Mouse hits, drawing, colour assignment and legend ordering all go through the shared
 * dataSets collection. Selection lives in selectedSegments, which is filled by hit testing and
 * read by GetSelectedDataSet and the style-applying methods; each of these decides from the first
 * entry whether the list holds data sets or regression lines. The four include flags choose which
 * regression labels are gathered and shown, and they are saved and compared together with dataSets
 * and the number format.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Wizard2004;
using DataSet = Wizard2004.DataSets.DataSet;

namespace Wizard2004
{
    /// <summary>
    ///  ScatterChartPolicy is a policy class for a scatter chart
    /// </summary>
    [Serializable]
    public partial class ScatterChartPolicy : XYChartPolicy, IHideShowSeries, IDataSets, IRegressionLines, IScatterChart, IXYChartPolicy, ISeriesChart,
                                       IFormatAxes, IConvertableXAxis, ILinearXAxis, IQuadrantLines, IConvertableYAxis, ILinearYAxis
    {
        /// <summary>
        /// Format handed to every data set by SetRegressionLineLabelText.
        /// RegressionLineNumberFormat writes into it in place, so it must already hold a value
        /// before that method is called.
        /// </summary>
        protected NumberFormat regressionNumberFormat;
        /// <summary>
        /// The four include flags gate GetRegressionLabels and ShowRegressionLineLabels. They are
        /// changed through the Include properties, whose setters also push the new value to every
        /// data set.
        /// </summary>
        protected bool includeR2Label;
        protected bool includeSlopeLabel;
        protected bool includeInterceptLabel;
        protected bool includeObsLabel;

        /// <summary>
        /// Starts false and is only read and written through UseBackgroundColor.
        /// ChartBackgroundColor returns its fixed colour whatever this flag holds.
        /// </summary>
        private bool useBackgroundColor = false;

        /// <summary>
        /// Gets the type of chart used to instantiate ChartPolicies
        /// </summary>
        /// <value>A ChartSubTypeEnum with an enumerated value of ScatterChart.</value>
        public override GeneralizedType GeneralizedType
        {
            // Stays ScatterChart for every axis combination, unlike ChartType, which splits by log
            // axes.
            get { return GeneralizedType.ScatterChart; }
        }

        /// <summary>
        /// Gets the enumerated specifier of the chart type associated with this policy class.
        /// This specifier is used to determine the policy class defining chart behavior.
        /// </summary>
        /// <value>A ChartSubTypeEnum with an enumerated value of ScatterChart.</value>
        public override ChartSubTypeEnum ChartType
        {
            get
            {
                // The combined log-log test has to come first. Without it a chart with both axes
                // logarithmic would stop at the XisLog branch and be reported as ScatterChartLogX.
                // For example, XisLog true and YisLog false returns ScatterChartLogX, and both
                // true returns ScatterChartLogXLogY.
                if (YisLog && XisLog)
                {
                    return ChartSubTypeEnum.ScatterChartLogXLogY;
                }
                if (XisLog)
                {
                    return ChartSubTypeEnum.ScatterChartLogX;
                }
                if (YisLog)
                {
                    return ChartSubTypeEnum.ScatterChartLogY;
                }

                // Reached only when neither axis is logarithmic.
                return ChartSubTypeEnum.ScatterChart;
            }
        }

        // Methods
        /// <summary>
        /// Used only for serializers when saving and loading RenreTra.
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="content">StreamingContext</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            try
            {
                // Base fields are written first, then this class adds its own entries to the same
                // SerializationInfo.
                base.GetObjectData(info, content);

                // The "Num Ranges" entry is written as a constant 0, whatever the chart holds.
                info.AddValue("Num Ranges", 0);
                info.AddValue("dataSets", this.dataSets);
                // Short keys map to fields as follows: IL to intercept, OL to observation count,
                // RL to R² and SL to slope. EqualsTo logs under the same names, so a rename has to
                // be made in both places.
                info.AddValue("includeIL", this.includeInterceptLabel);
                info.AddValue("includeOL", this.includeObsLabel);
                info.AddValue("includeRL", this.includeR2Label);
                info.AddValue("includeSL", this.includeSlopeLabel);
                info.AddValue("regressionNumberFormat", this.regressionNumberFormat);
            }
            catch (SerializationException ex)
            {
                throw ex;
            }
        }

       [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EqualsTo(object obj)
        {
            ScatterChartPolicy chart = default(ScatterChartPolicy);
            using (EqLogger log = new EqLogger(typeof(ScatterChartPolicy)))
            {
                // The "as" cast gives null when obj is not a ScatterChartPolicy, and the objects
                // are then not equal. Otherwise the base comparison runs first, and the fields of
                // this class are then logged against it.
                chart = obj as ScatterChartPolicy;
                if (chart == null)
                {
                    return false;
                }
                // The result returned below is read from EqLogger.LastResult after all the Log
                // calls. A field added to this class therefore needs its own Log line here to take
                // part in the comparison at all.
                EqLogger.BaseResult = base.EqualsTo(obj);
                EqLogger.Log("dataSets", this.dataSets, chart.dataSets);
                EqLogger.Log("includeIL", this.includeInterceptLabel, chart.includeInterceptLabel);
                EqLogger.Log("includeOL", this.includeObsLabel, chart.includeObsLabel);
                EqLogger.Log("includeRL", this.includeR2Label, chart.includeR2Label);
                EqLogger.Log("includeSL", this.includeSlopeLabel, chart.includeSlopeLabel);
                EqLogger.Log("regressionNumberFormat", this.regressionNumberFormat, chart.regressionNumberFormat);

                return EqLogger.LastResult;
            }
        }

        #region Regression Line Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideShowRegressionLine()
        {
            // GetSelectedDataSet returns null when nothing is selected, so this method expects a
            // selection to exist. It toggles whether the line is shown.
            IDataSet selectedDataSet = GetSelectedDataSet();
            // When the selection is a regression line, GetDataSet resolves it to its parent set,
            // so the toggle lands on that set. RecalculateChart then carries the change into the
            // drawn picture.
            selectedDataSet.ShowRegressionLine = !selectedDataSet.ShowRegressionLine;
            RecalculateChart();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDataSet GetSelectedDataSet()
        {
            return this.GetDataSet(this.selectedSegments);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDataSet GetDataSet(System.Collections.ArrayList selectedSegments)
        {
            IDataSet dataSet = null;
            string dataSetName;

            // Only the first selected entry is examined. A RegressionLine is resolved to its
            // parent through ParentDataSetKey. Any other entry is cast straight to IDataSet, so an
            // entry that is neither type fails the cast. For example, a selection of [line of set
            // "A"] returns dataSets.GetDataSet("A"), and a selection of [set B, set C] returns B.
            if (this.selectedSegments.Count == 0)
            {
                return null;
            }
            else
            {
                dataSet = null;
                if (this.selectedSegments[0] is RegressionLine)
                {
                    dataSetName = ((RegressionLine)this.selectedSegments[0]).ParentDataSetKey;
                }
                else
                {
                    dataSet = (IDataSet)this.selectedSegments[0];
                    return dataSet;
                }

                // Reached only for a regression line selection. The key lookup is done on the
                // chart's own collection.
                dataSet = this.dataSets.GetDataSet(dataSetName);

                return dataSet;
            }

        }
        #endregion Regression Line Methods

        #region Drawing and Interaction Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void HandleChartMouseDown(PointF pt, MGMouseButtons mouseButton, ref bool handled)
        {
            // Handlers run in a fixed order: axis breaks, axes, chart objects, then the base
            // class. Each stage runs only while no earlier stage has set handled.
            if (!handled)
            {
                MouseDownAxisBreak(pt, mouseButton, ref handled);
            }
            if (!handled)
            {
                this.MouseDownAxes(pt, mouseButton, ref handled);
            }

            // A hit on a data set or regression line returns before the base handler, so the base
            // class never sees those clicks.
            if (!handled && this.HitTestChartObjects(pt))
            {
                handled = true;
                return;
            }

            base.HandleChartMouseDown(pt, mouseButton, ref handled);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool HitTestChartObjects(PointF pt)
        {
            ISelectable segmentFound;
            // HitTestChart is given first claim on the point. When it reports a hit, the method
            // returns true without touching the selection.
            if (HitTestChart(pt))
            {
                return true;
            }

            segmentFound = (ISelectable)HitTestSegments(pt);
            if (segmentFound != null)
            {
                // Deselecting first leaves selectedSegments holding only the item just hit.
                // GetDataSet and the style methods read index 0 of that list. The item is then
                // marked selected, recorded and given its context menu, in that order.
                this.DeselectAll();
                segmentFound.Selected = true;
                this.AddSelectedSegmentOrSeries(segmentFound);
                segmentFound.SetContextMenu();
                return true;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ISelectable HitTestSegments(PointF pt)
        {
            ISelectable segmentFound = null;

            // Data sets are tested before regression lines, so a point lying on both resolves to
            // the data set. The collection is copied into an ArrayList because that is the list
            // type HitTestObjects is given.
            ArrayList dataSetsAndRegressionLines =
                                    new System.Collections.ArrayList(this.dataSets);

            segmentFound = WizDrawingUtilities.HitTestObjects(pt,
                                                        dataSetsAndRegressionLines);

            if (segmentFound != null)
            {
                return segmentFound;
            }

            dataSetsAndRegressionLines = new ArrayList();
            // Second pass, run only when no data set was hit. Lines of sets with
            // ShowRegressionLine off are left out, so hidden lines cannot be clicked.
            foreach (DataSet ds in this.dataSets)
            {
                if (ds.ShowRegressionLine)
                {
                    dataSetsAndRegressionLines.Add(ds.RegressionLine);
                }
            }

            return WizDrawingUtilities.HitTestObjects(pt, dataSetsAndRegressionLines);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawSeries(Graphics g)
        {
            // Each set is drawn inside its own try. A set that throws is reported through
            // DrawingError and the loop carries on with the next set.
            foreach (DataSet ds in this.dataSets)
            {
                try
                {
                    ds.Draw(g);
                }
                catch (Exception ex)
                {
                    WizDrawingUtilities.DrawingError(ex);
                    continue;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawSelectedChartObjects(Graphics g)
        {
            // The outer try covers failures while enumerating dataSets itself. The inner try keeps
            // one set's marker error from stopping the others.
            try
            {
                foreach (DataSet dataset in dataSets)
                {
                    try
                    {
                        dataset.DrawSelectionMarkers(g);
                    }
                    catch (Exception ex)
                    {
                        WizDrawingUtilities.DrawingError(ex);
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }
        #endregion Drawing and Interaction Methods

        /// <summary>
        /// Create a new instance of the ScatterSeries class using passed in parameters
        /// </summary>
        /// <param name="name">string of text name of the series</param>
        /// <param name="rowIndex">int</param>
        /// <returns>An instance of ISeries</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ISeries CreateSeries(string name, int rowIndex)
        {
            // Scatter charts build their series as ScatterSeries keyed by name and spreadsheet
            // row.
            return new ScatterSeries(name, rowIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void GetSeriesForDisplay()
        {
            // The base call fills this.series first. dataSets.Refresh then receives that freshly
            // produced list, so the two calls must stay in this order.
            base.GetSeriesForDisplay();
            this.dataSets.Refresh(this.series);
        }

        /// <summary>
        /// Reset the chart color sheme
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ResetChartColorDisplay()
        {
            // Every set and its regression line are put back on automatic styling, walked in
            // spreadsheet order.
            foreach (DataSet ds in this.dataSets.SpreadSheetOrder)
            {
                ds.SetToAutoStyle();
                ds.RegressionLine.LineStyleInfo.SetToAutoStyle();
            }
        }

        /// <summary>
        /// Reset the chart color sheme
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateChartColorDisplay()
        {
            try
            {
                SortedList markers;
                ArrayList drawableDataSets = new ArrayList();
                ArrayList emptyDataSets = new ArrayList();

                // Sets are split into drawable and empty ones, each group keeping its spreadsheet
                // order. The two groups are styled from separate marker orders that both start at
                // index 0, so an empty set can receive the same colour and marker as a drawable
                // one. For example, three drawable and two empty sets take entries 0–2 of the
                // first order and entries 0–1 of the second.
                foreach (DataSet ds in this.dataSets.SpreadSheetOrder)
                {
                    if (ds.HasDrawableData())
                    {
                        drawableDataSets.Add(ds);
                    }
                    else
                    {
                        emptyDataSets.Add(ds);
                    }
                }

                // Drawable sets follow the chart's own style. The colour passed in is the dark
                // substitute for the chart's data set line colour.
                markers = Settings.Current.SetDataSetMarkerOrder(drawableDataSets.Count,
                                                    this.chartStyle,
                                                    WizDrawingExtensions.GetDarkColorSubstitute(this.ChartAppearance.ChartLines.DataSetLines));

                for (int i = 0; i < drawableDataSets.Count; i++)
                {
                    DataSet ds = (DataSet)drawableDataSets[i];
                    // markers[i] looks up the SortedList entry whose key is the integer i. This
                    // relies on SetDataSetMarkerOrder keying its entries 0 to count-1. A missing
                    // key yields null, and the style update then fails.
                    LineDrawOrder lod = (LineDrawOrder)markers[i];
                    ds.UpdateStyleSettings(lod.Color,
                                          lod.LineStyle,
                                          lod.Marker.Type);
                }

                // Empty sets are always given the NoShading order, whatever chartStyle holds.
                markers = Settings.Current.SetDataSetMarkerOrder(emptyDataSets.Count,
                                                    FormatChartStyleEnum.NoShading,
                                                    WizDrawingExtensions.GetDarkColorSubstitute(this.ChartAppearance.ChartLines.DataSetLines));

                for (int i = 0; i < emptyDataSets.Count; i++)
                {
                    DataSet ds = (DataSet)emptyDataSets[i];
                    LineDrawOrder lod = (LineDrawOrder)markers[i];
                    ds.UpdateStyleSettings(lod.Color,
                                          lod.LineStyle,
                                          lod.Marker.Type);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CalculateChartPicture()
        {
            // Data sets are calculated after the base pass, so each set is computed with xAxis and
            // yAxis as that pass left them.
            base.CalculateChartPicture();
            this.CalculateDataSets();
        }

        /// <summary>
        /// The empty override stops the base class from computing series home rectangles for this
        /// chart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CalculateSeriesHomeRects()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ResetSeriesLabels()
        {
            // Each series label is rebuilt between BeginUpdate and EndUpdate. The steps are text,
            // text colour, home rectangle, no word wrap, then a recalculation against the new home
            // rectangle.
            for (int i = 0; i < this.seriesDisplayOrder.Count; i++)
            {
                ISeriesPlotData s = (ISeriesPlotData)this.seriesDisplayOrder[i];
                s.Label.BeginUpdate();
                s.SetLabelText();
                s.SetLabelTextColor();

                s.ResetLabelHomeRect();

                s.Label.WordWrap = false;

                s.Label.Recalculate(s.LabelHomeRect);
                // Labels that are smart-placed or placed by hand keep their position. All other
                // labels are reset to unplaced after the recalculation.
                if (!s.Label.IsSmartPlaced)
                {
                    if (!s.Label.IsManualLabel)
                    {
                        s.Label.MakeUnplaced();
                    }
                }
                s.Label.EndUpdate();
            }
        }

        /// <summary>
        /// Draw the Scatter chart labels.
        /// </summary>
        /// <param name="g">The Graphics instance used for drawing.</param>
        /// <param name="labelsToDraw">Indicates which labels should be drawn.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
        {
            // Regression labels are drawn after the base labels, so they appear above them. A
            // failure while drawing them is reported and not rethrown.
            base.DrawLabels(g, labelsToDraw);
            try
            {
                dataSets.DrawRegressionLabels(g, labelsToDraw);
            }
            catch (Exception e)
            {
                WizDrawingUtilities.DrawingError(e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DrawChartObjects(Graphics g)
        {
            // The order is base objects, then every data set, then every series in display order.
            // The data set loop has no try of its own, so an exception from one set skips the
            // remaining sets and all series and lands in the outer catch.
            base.DrawChartObjects(g);
            try
            {
                foreach (DataSet ds in this.dataSets)
                {
                    ds.Draw(g);
                }
                foreach (ISelectable selectable in this.seriesDisplayOrder)
                {
                    try
                    {
                        selectable.Draw(g);
                    }
                    catch (Exception ex)
                    {
                        WizDrawingUtilities.DrawingError(ex);
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        /// <summary>
        /// Post Conversion supporting setting of Iso Template properties of this instance.
        /// </summary>
        /// <param name="originalChart">original chart that is being converted from an Iso chart to an MFC m_chart.</param>
        /// <param name="prm">Additional information to do the conversion</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm)
        {
            // This will allow the axis to pass the convertability test
            // performed by the base class PostConversion method.
            this.XAxis.Convertable = true;
            this.YAxis.Convertable = true;

            // Both axes are marked convertible before this call, which is what lets them pass the
            // base class test.
            base.PostConversion(originalChart, prm);

            // When converting from a bubble chart, its grouping column is copied into column 3 of
            // this chart's data. The loop starts at row 1, leaving row 0 (the one header row
            // PredefinedHeaderRows reports) untouched, and skips rows whose column 0 is null.
            // Column 4 is read only when the bubble data has an index 4, meaning an upper bound of
            // at least 4; otherwise the group is Resources.Ungrouped. For example, bubble row 3
            // holding "East" in column 4 produces a cell at [3, 3] with value "East". This chart's
            // array must have at least as many rows as the bubble array.
            if (originalChart is BubbleChartPolicy)
            {
                BubbleChartPolicy oldBubble = originalChart as BubbleChartPolicy;
                int cols = oldBubble.ChartDataArray.Data.GetUpperBound(1);
                
                for (int i = 1; i < oldBubble.ChartDataArray.Data.GetUpperBound(0) + 1; i++)
                {
                    if (oldBubble.ChartDataArray.Data[i, 0] != null)
                    {
                        string group = Resources.Ungrouped;
                        if (cols >= 4 && oldBubble.ChartDataArray.Data[i, 4] != null)
                        {
                            group = oldBubble.ChartDataArray.Data[i, 4].Value.ToString();
                        }
                        this.chartDataArray.Data[i, 3] = new DataCell(i, 3, string.Empty, group);
                    }
                }
            }

            // The base call's return value is not consulted here; this method returns true.
            return true;
        }


        /// <summary>
        /// Update the regression line labels based on the current settings.
        /// </summary>  
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRegressionLineLabelText()
        {
            bool useBainSlope;
            // The flag is true only when both axes are LogAxis instances. A chart with a single
            // log axis passes false.
            if (xAxis is LogAxis && yAxis is LogAxis)
            {
                useBainSlope = true;
            }
            else
            {
                useBainSlope = false;
            }

            foreach (DataSet ds in this.dataSets)
            {
                // The cast requires yAxis to be a LinearAxis or a subclass of it; any other axis
                // type throws InvalidCastException here.
                ds.SetLabelText(regressionNumberFormat, ((LinearAxis)yAxis).NumberFormat, useBainSlope);
            }
        }

        /// <summary>
        /// Returns an ArrayList that contains the labels and their info (value and visibility)
        /// so a user can determine what should be displayed and what should not.
        /// </summary>
        /// <returns>
        /// Returns an ArrayList that contains the labels
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArrayList GetRegressionLabels()
        {
            ArrayList regressionLabels;
            regressionLabels = new ArrayList();
            foreach (DataSet ds in this.dataSets)
            {
                // A set contributes labels only when its labels are switched on, its line is shown
                // and the line is valid. Within a set the order is slope, intercept, R²,
                // observations, each gated by its include flag. For example, with slope and R²
                // included and two qualifying sets A and B, the list is [A slope, A R², B slope, B
                // R²].
                if (ds.ShowRegressionLineLabels && ds.ShowRegressionLine &&
                    !ds.RegressionLine.InvalidRegressionLine)
                {
                    if (this.includeSlopeLabel)
                    {
                        regressionLabels.Add(ds.RegressionLabelSlope);
                    }
                    if (this.includeInterceptLabel)
                    {
                        regressionLabels.Add(ds.RegressionLabelIntercept);
                    }
                    if (this.includeR2Label)
                    {
                        regressionLabels.Add(ds.RegressionLabelR2);
                    }
                    if (this.includeObsLabel)
                    {
                        regressionLabels.Add(ds.RegressionLabelNumOfObs);
                    }
                }
            }
            return regressionLabels;
        }


        /// <summary>
        /// Returns an ArrayList that contains the visible labels
        /// so a user can determine what should be and what should not be drawn.
        /// </summary>
        /// <returns>
        /// Returns an ArrayList that contains the visible regression labels
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArrayList GetVisibleRegressionLabels()
        {
            ArrayList visibleLabels;
            visibleLabels = new ArrayList();
            // A label here has to pass the set-level gates, its include flag and its own Visible
            // property.
            foreach (IWizLabel wl in this.GetRegressionLabels())
            {
                if (wl.Visible)
                {
                    visibleLabels.Add(wl);
                }
            }
            return visibleLabels;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArrayList GetAllRegressionLabels()
        {
            ArrayList arList;
            arList = new ArrayList();
            // No flags or visibility are checked, so the list always holds four labels per set in
            // slope, intercept, R², observations order. For example, three sets give twelve
            // entries.
            foreach (DataSet ds in this.dataSets)
            {
                arList.Add(ds.RegressionLabelSlope);
                arList.Add(ds.RegressionLabelIntercept);
                arList.Add(ds.RegressionLabelR2);
                arList.Add(ds.RegressionLabelNumOfObs);
            }
            return arList;
        }

        /// <summary>
        /// Recalculate the slope and intercept for each dataset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateDataSets()
        {
            // For each set, the regression is computed from the current connection type and axes,
            // and only then is its graph line built. CreateGraphLine works from the freshly
            // calculated RegressionLine.
            foreach (DataSet ds in this.dataSets)
            {
                ds.Calculate(this.dataSets.ConnectionType, this.xAxis, this.yAxis);
                this.CreateGraphLine(ds.RegressionLine);
            }
        }

        public NumberFormat RegressionNumberFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.regressionNumberFormat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigning a format here does not reformat existing label text. That happens the
                // next time SetRegressionLineLabelText passes the format to each set.
                this.regressionNumberFormat = value;
            }
        }

        public bool IncludeSlope
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.includeSlopeLabel;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Each Include setter stores its flag and then pushes it to every data set. The
                // stored flag also decides what GetRegressionLabels gathers and what
                // ShowRegressionLineLabels touches.
                this.includeSlopeLabel = value;
                this.dataSets.ShowSlopeLabel(this.includeSlopeLabel);
            }
        }

        public bool IncludeIntercept
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.includeInterceptLabel;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.includeInterceptLabel = value;
                this.dataSets.ShowInterceptLabel(this.includeInterceptLabel);
            }
        }

        public bool IncludeR2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.includeR2Label;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.includeR2Label = value;
                this.dataSets.ShowR2Label(this.includeR2Label);
            }
        }

        public bool IncludeObjectCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.includeObsLabel;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.includeObsLabel = value;
                this.dataSets.ShowNumOfObsLabel(this.includeObsLabel);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowRegressionLineLabels(string dataSet, bool show)
        {
            DataSet ds = this.dataSets.GetDataSet(dataSet) as DataSet;
            if (ds != null)
            {
                // The set-level switch is always stored. Visible is changed only on labels whose
                // include flag is on, so excluded labels keep whatever visibility they had. An
                // unknown key changes nothing.
                ds.ShowRegressionLineLabels = show;

                if (this.includeSlopeLabel)
                {
                    ds.RegressionLabelSlope.Visible = show;
                }
                if (this.includeR2Label)
                {
                    ds.RegressionLabelR2.Visible = show;
                }
                if (this.includeObsLabel)
                {
                    ds.RegressionLabelNumOfObs.Visible = show;
                }
                if (this.includeInterceptLabel)
                {
                    ds.RegressionLabelIntercept.Visible = show;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRegressionLine(string dataSet, bool showLine, bool showLineLabel)
        {
            DataSet ds = this.dataSets.GetDataSet(dataSet) as DataSet;
            if (ds != null)
            {
                ds.ShowRegressionLine = showLine;
                // The label switch is applied only when the line is being shown. For example,
                // SetRegressionLine("A", false, true) hides A's line and leaves its label setting
                // as it was.
                if (showLine)
                {
                    ds.ShowRegressionLineLabels = showLineLabel;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegressionLineNumberFormat(bool isPercent, int decimalPlaces)
        {
            // Both values are written into the stored format in place. Label text shows them only
            // after the next SetRegressionLineLabelText.
            this.regressionNumberFormat.ShowAsPercentage = isPercent;
            this.regressionNumberFormat.DecimalPlaces = decimalPlaces;
        }

        /// <summary>
        /// Gets the Data Set name associated with the series
        /// </summary>
        /// <param name="rowIndex">int</param>
        /// <returns>Returns a string</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetDataSetName(int rowIndex)
        {
            // The entry at rowIndex is cast to ScatterSeries, so any other series type throws
            // here. The empty string is returned only when that entry is null.
            ScatterSeries ts = (ScatterSeries)this.series[rowIndex];
            if (ts != null)
            {
                return ts.DataSetKey;
            }

            return "";
        }

        /// <summary>
        /// Connect the data set with lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConnectDataSetWithLines(string key, bool connect)
        {
            DataSet dataSet;
            dataSet = this.dataSets.GetDataSet(key) as DataSet;
            if (dataSet != null)
            {
                // An unknown key leaves every set unchanged.
                dataSet.ShowConnectionLine = connect;
            }
        }

        public DataSetLineEnum DataSetConnectionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dataSets.ConnectionType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The connection type is stored on the collection. CalculateDataSets passes it
                // into every set's Calculate, so a change shows up after the next recalculation.
                this.dataSets.ConnectionType = value;
            }
        }

        public ICollection DataSets
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dataSets;
            }
            set
            {
                // A value that is not a DataSets instance throws InvalidCastException. Null passes
                // the cast and is stored as the collection.
                this.dataSets = (DataSets)value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCustomColor(string key, int colorIndex)
        {
            DataSet ds;

            // Only positive indexes are acted on; 0 or a negative index returns with nothing
            // changed. For example, 3 looks up the third colour in UI display order through
            // GetByDisplayOrderUI.
            if (colorIndex > 0)
            {
            }
            else
            {
                return;
            }

            ds = this.dataSets.GetDataSet(key) as DataSet;
            if (ds != null)
            {
                // The index counts positions in the colour list's UI display order and is
                // unrelated to the set's own position.
                WizColor wzColor = WizColor.WizardColors.GetByDisplayOrderUI(colorIndex);
                ds.SetColor(wzColor, true);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCustomColor(string key, WizColor wColor)
        {
            DataSet ds;

            ds = this.dataSets.GetDataSet(key) as DataSet;
            if (ds != null)
            {
                // Same as the index overload, but the colour is passed straight through, with no
                // positivity check.
                ds.SetColor(wColor, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCustomLineStyle(string key, int lineStyleIndex, double lineWidth)
        {
            DataSet ds = this.dataSets.GetDataSet(key) as DataSet;
            if (ds != null)
            {
					// The index selects a dash style by UI display order. The width is narrowed
					// from double to float for SetLine.
					DashStyle dStyle = LineStyle.WizardLines.GetByDisplayOrderUI(lineStyleIndex).DashStyle;
                ds.SetLine(dStyle, (float)lineWidth, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCustomMarkerStyle(string key, int markerStyleIndex, double markerSize)
        {
            DataSet ds = this.dataSets.GetDataSet(key) as DataSet;
            if (ds != null)
            {
                // The index selects a marker type by UI display order. The size is narrowed from
                // double to float for SetMarker.
                MarkerStyleEnum markType = MarkerStyle.WizardMarkers.GetByDisplayOrderUI(markerStyleIndex).Type;
                ds.SetMarker(markType, (float)markerSize, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ArrayList GetSelectedLegendItmes()
        {
            ArrayList dsList;

            dsList = new ArrayList();

            // Legend items are visited in the order the legend yields them. Null items, unselected
            // items and keys with no matching data set are skipped. Each key is converted to a
            // string before the lookup.
            IEnumerator e = legend.GetLegendItems().GetEnumerator();
            while (e.MoveNext())
            {
                Legend.LegendItem li = (Legend.LegendItem)e.Current;
                if (null == li || !li.Selected)
                {
                    continue;
                }
                IDataSet ds = this.dataSets.GetDataSet(Convert.ToString(li.Key));
                if (ds == null)
                {
                    continue;
                }
                dsList.Add(ds);
            }

            return dsList;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ILegendItemStyle GetObjectForLegend(Object key)
        {
            // Legend keys are stored as objects, so the key is converted to a string before the
            // data set lookup.
            return this.dataSets.GetDataSet(System.Convert.ToString(key));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ArrayList GetItemsInUserOrder()
        {
            ArrayList displayItemList;
            displayItemList = new ArrayList();

            // Create a sorted list of the legend items in the correct order.
            SortedList selectedItems = new SortedList();
            // Legend items are keyed by DisplayIndex, so SortedList.Add throws if two items share
            // an index. Items then come out in ascending index order.
            foreach (Legend.LegendItem li in legend.GetLegendItems())
            {
                selectedItems.Add(li.DisplayIndex, li);
            }

            // Add the objects in the requested order to the list.
            foreach (Legend.LegendItem li in selectedItems.Values)
            {
                displayItemList.Add(this.GetObjectForLegend(li.Key));
            }

            // Add the remainder of the objects onto the list.
            foreach (ILegendItemStyle li in this.dataSets)
            {
                if (displayItemList.Contains(li))
                {
                    continue;
                }
                displayItemList.Add(li);
            }

            // Return the objects in the requested display order.
            return displayItemList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SortedList GetOrderedItemList(LegendItemOrderEnum itemOrder, SortTypeEnum sortType)
        {
            SortedList retList;
            

            try
            {
                ArrayList sheetOrder;
                retList = new SortedList();

                // LeftToRight uses the user legend order and SpreadSheetOrder uses the sheet
                // order; every other value uses the sheet order reversed. The result maps each
                // ObjectKey to its position. For example, with sheet order A, B, C the reversed
                // case gives C→0, B→1, A→2.
                if (itemOrder == LegendItemOrderEnum.LeftToRight)
                {
                    sheetOrder = this.GetItemsInUserOrder();
                }
                else if (itemOrder == LegendItemOrderEnum.SpreadSheetOrder)
                {
                    sheetOrder = new ArrayList(this.dataSets.SpreadSheetOrder);
                }
                else
                {
                    sheetOrder = new ArrayList(this.dataSets.SpreadSheetOrder);
                    sheetOrder.Reverse();
                }

                int i = 0;
                // Every item must implement ISeriesLineStyle or the foreach cast throws. A
                // repeated ObjectKey makes SortedList.Add throw, and the catch below handles both
                // cases.
                foreach (ISeriesLineStyle sls in sheetOrder)
                {
                    retList.Add(sls.ObjectKey, i);
                    i++;
                }

                return retList;
            }
            catch (Exception e)
            {
                // Any exception is logged, and the caller then receives an empty list rather than
                // an error.
                Shell.Logger.LogError("EEXX001:Error in ScatterChartPolicy -> GetOrderedItemList", e);
            }
            return new SortedList();
        }

        /// <summary>
        /// Applies the style to enabled properties on the selected Datasets.  This is calls for MultiselectDataSetStyle.
        /// </summary>
        /// <param name="style">Style whose enabled properties are applied.</param>
        public void ApplyStyleToSelectedSeries(DataSetStyleMultiselect style, ApplyStyleOptions opt)
        {
            // The current selection is passed as is. When it holds regression lines, the
            // first-entry check in ApplyStyleToSeries skips the whole list.
            ApplyStyleToSeries(this.selectedSegments, style, opt);
        }

        /// <summary>
        /// Applies the style to enabled properties on the selected Datasets.
        /// </summary>
        /// <param name="dataSetsList">List of DataSets to apply the style (enabled) properties</param>
        /// <param name="style">Style whose enabled properties are applied.</param>
        public void ApplyStyleToSeries(ArrayList dataSetsList, DataSetStyleMultiselect style, ApplyStyleOptions opt)
        {
            //Check to ensure the list contains IDataSet versus IRegressionLine
				if (dataSetsList == null || dataSetsList.Count == 0)
				{
		 		return;
				}

            // Only the first entry's type is checked. The loop then casts every entry to IDataSet,
            // so a list mixing types fails partway through.
            if (dataSetsList[0] is IDataSet)
            {
                foreach (IDataSet ds in dataSetsList)
                {
                    // An auto option is applied to each data set, which then moves on to the next
                    // selected set. The auto options are checked
                    // in order of priority, and the first one found wins.
                    if ((opt & ApplyStyleOptions.ApplyAutoStyle) == ApplyStyleOptions.ApplyAutoStyle)
                    {
		ds.SeriesStyle.SetAutoColor();
                        ds.SeriesStyle.SetAutoLine();
                        ds.SeriesStyle.SetAutoMarker();
			continue;
                    }
                    else if ((opt & ApplyStyleOptions.ApplyAutoColor) == ApplyStyleOptions.ApplyAutoColor)
                    {
                        ds.SeriesStyle.SetAutoColor();
                        continue;
                    }
                    else if ((opt & ApplyStyleOptions.ApplyLineAutoStyle) == ApplyStyleOptions.ApplyLineAutoStyle)
                    {
                        ds.SeriesStyle.SetAutoLine();
                        continue;
                    }
                    else if ((opt & ApplyStyleOptions.ApplyMarkerAutoStyle) == ApplyStyleOptions.ApplyMarkerAutoStyle)
                    {
                        ds.SeriesStyle.SetAutoMarker();
                        continue;
                    }
                    else
                    {
                        //Apply the styles as needed
                        if ((opt & ApplyStyleOptions.UseColor) == ApplyStyleOptions.UseColor)
                        {
                            // Each set receives the result of its own Clone call rather than the
                            // style's colour instance. Line style and width below also mark the
                            // set's line as custom.
                            ds.SeriesStyle.SetColor((WizColor)style.Series.Color.Clone(), true);
                        }
                        if ((opt & ApplyStyleOptions.UseLineStyle) == ApplyStyleOptions.UseLineStyle)
                        {
                            ds.SeriesStyle.LineDashStyle = style.Series.Line.Style.Value;
                            ds.SeriesStyle.IsLineStyleCustom = true;
                        }
                        if ((opt & ApplyStyleOptions.UseLineWidth) == ApplyStyleOptions.UseLineWidth)
                        {
                            ds.SeriesStyle.LineWidth = style.Series.Line.Width.Value;
                            ds.SeriesStyle.IsLineStyleCustom = true;
                        }
                    }
                    // The marker, connection line and regression line options are reached only
                    // when no auto option matched, because each auto branch ends with continue.
                    // For example, ApplyAutoColor combined with UseMarkerStyle applies auto colour
                    // and leaves the marker type unchanged.
                    if ((opt & ApplyStyleOptions.UseMarkerStyle) == ApplyStyleOptions.UseMarkerStyle)
                    {
                        ds.SeriesStyle.MarkerType = style.Series.Marker.Style.Value;
                        ds.SeriesStyle.IsMarkerStyleCustom = true;
                    }
                    if ((opt & ApplyStyleOptions.UseMarkerSize) == ApplyStyleOptions.UseMarkerSize)
                    {
                        ds.SeriesStyle.MarkerSize = style.Series.Marker.Size.Value;
                        ds.SeriesStyle.IsMarkerStyleCustom = true;
                    }
                    if ((opt & ApplyStyleOptions.UseShowLine) == ApplyStyleOptions.UseShowLine)
                    {
                        ds.ShowConnectionLine = style.ShowConnectionLine;
                    }
                    if ((opt & ApplyStyleOptions.UseShowRegressionLine) == ApplyStyleOptions.UseShowRegressionLine)
                    {
                        ds.ShowRegressionLine = style.ShowRegressionLine;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the style to enabled properties on the selected regression lines.
        /// </summary>
        /// <param name="style">Regression line styel that is to be applied.</param>
        /// <param name="opt">Selected options of enabled properties to apply</param>
        public void ApplyStyleToSelectedRegressionLines(LineStyleMultiselect style, ApplyStyleOptions opt,
                                                        bool? showRegressionLine,bool? showRegressionLabels)
        {
            // Nothing is done for a null or empty selection. Otherwise the type of the first entry
            // chooses which branch handles the whole list.
            if (this.selectedSegments == null || this.selectedSegments.Count == 0)
            {
                return;
            }

            if (this.selectedSegments[0] is IDataSet)
            {
                foreach (DataSet ds in this.selectedSegments)
                {
                    //Check masks
                    if ((opt & ApplyStyleOptions.ApplyAutoStyle) == ApplyStyleOptions.ApplyAutoStyle)
                    {
			ds.RegressionLineStyle.SetToAutoStyle();
			return;
                    }
                    
                    if ((opt & ApplyStyleOptions.UseColor) == ApplyStyleOptions.UseColor)
                    {
                        // In this branch a data set's regression line style is changed. A colour
                        // change sets IsColorCustom, and a dash or width change sets IsCustom. A
                        // null nullable argument leaves that setting unchanged.
                        ds.RegressionLineStyle.Color = (WizColor)style.Color.Clone();
                        ds.RegressionLineStyle.IsColorCustom = true;
                    }
                    if ((opt & ApplyStyleOptions.UseLineStyle) == ApplyStyleOptions.UseLineStyle)
                    {
                        ds.RegressionLineStyle.DashStyle = style.Style.Value;
                        ds.RegressionLineStyle.IsCustom = true;
                    }
                    if ((opt & ApplyStyleOptions.UseLineWidth) == ApplyStyleOptions.UseLineWidth)
                    {
                        ds.RegressionLineStyle.Width = style.Width.Value;
                        ds.RegressionLineStyle.IsCustom = true;
                    }
                    if (showRegressionLine != null)
                    {
                        ds.ShowRegressionLine = showRegressionLine.Value;
                    }
                    if (showRegressionLabels != null)
                    {
                        // Labels go through ShowRegressionLineLabels, so only labels whose include
                        // flag is on have their visibility changed.
                        this.ShowRegressionLineLabels(ds.Name, showRegressionLabels.Value);
                    }

                }
            }
            else if (this.selectedSegments[0] is RegressionLine)
            {
                // Here the selection holds the lines themselves. Visibility is set on the line
                // through Visible rather than on its parent set's ShowRegressionLine.
                foreach (RegressionLine ds in this.selectedSegments)
                {
                    //Check masks
                    if ((opt & ApplyStyleOptions.ApplyAutoStyle) == ApplyStyleOptions.ApplyAutoStyle)
                    {
                        ds.LineStyleInfo.SetToAutoStyle();
			return;
                    }
                    
                    if ((opt & ApplyStyleOptions.UseColor) == ApplyStyleOptions.UseColor)
                    {
                        ds.LineStyleInfo.Color = (WizColor)style.Color.Clone();
                        ds.LineStyleInfo.IsColorCustom = true;
                    }
                    if ((opt & ApplyStyleOptions.UseLineStyle) == ApplyStyleOptions.UseLineStyle)
                    {
                        ds.LineStyleInfo.DashStyle = style.Style.Value;
                        ds.LineStyleInfo.IsCustom = true;
                    }
                    if ((opt & ApplyStyleOptions.UseLineWidth) == ApplyStyleOptions.UseLineWidth)
                    {
                        ds.LineStyleInfo.Width = style.Width.Value;
                        ds.LineStyleInfo.IsCustom = true;
                    }
                    if (showRegressionLine != null)
                    {
                        ds.Visible = showRegressionLine.Value;
                    }
                    if (showRegressionLabels != null)
                    {
                        ds.ShowLabels = showRegressionLabels.Value;
                        //find the dataset and call showregressionlabels.
                        DataSet d = this.dataSets[ds.ParentDataSetKey] as DataSet;
                        if (d != null)
                        {
                            this.ShowRegressionLineLabels(d.Name, showRegressionLabels.Value);
                        }
                    }

                }
            }
        }


        public override int PredefinedHeaderRows
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Scatter data has one predefined header row.
                return 1;
            }
        }

        public override WizColor ChartBackgroundColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The colour is fixed and does not depend on useBackgroundColor.
                return WizColor.BubblesScattersChartBackgroundColor;
            }
        }

        public override bool UseBackgroundColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.useBackgroundColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.useBackgroundColor = value;
            }
        }

        #region Mouse hover methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override HoverResult ChartMouseHover(PointF pt)
        {
            ISelectable selected;
            DataSet ds;

            selected = this.HitTestSegments(pt);
            // Only data set hits get a tooltip, showing the set name through Resources.Data_Set_0.
            // Regression line hits and misses go to the base handler; the is test already rules
            // out null.
            if (selected != null && selected is DataSet)
            {
                ds = selected as DataSet;
                HoverResult hr = new HoverResult(null);
                hr.Sender = selected;
                hr.ToolTipText = string.Format(Resources.Data_Set_0, ds.Name);
                return hr;
            }


            return base.ChartMouseHover(pt);
        }
        #endregion Mouse hover methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Copying is delegated to the copy constructor.
            return new ScatterChartPolicy(this);
        }

        public double VerticalLineValue
        {
            get
            {
                return QuadrantLines.VerticalLine.Value;
            }
            set
            {
                // Rounding to 13 decimal places strips binary floating-point noise from the stored
                // value. For example, 0.1 + 0.2, which is 0.30000000000000004, is stored as 0.3.
                // The getter returns the stored value unchanged.
                QuadrantLines.VerticalLine.Value = Math.Round(value, 13);
            }
        }

        public double HorizontalLineValue
        {
            get
            {
                return QuadrantLines.HorizontalLine.Value;
            }
            set
            {
                // Same 13-place rounding as the vertical line, so both quadrant values are stored
                // the same way.
                QuadrantLines.HorizontalLine.Value = Math.Round(value, 13);
            }
        }

        public bool VerticalLineVisible
        {
            get
            {
                // The visibility properties pass straight through to the QuadrantLines object
                // without extra checks.
                return QuadrantLines.VerticalLine.Visible;
            }
            set
            {
                QuadrantLines.VerticalLine.Visible = value;
            }
        }

        public bool HorizontalLineVisible
        {
            get
            {
                return QuadrantLines.HorizontalLine.Visible;
            }
            set
            {
                QuadrantLines.HorizontalLine.Visible = value;
            }
        }
    }
}
