/*
 * Represents a chart adornment line drawn at the average of the chart's visible data, plus the
 * label that shows that value. GetCalculatedValue averages data by chart type and by the axis
 * stored in yAxis. UpdateLineValue and Initialize keep chartType, the value and the label text in
 * step, in that order. GetLabelInfo places the label's home rectangle in the margin beside the
 * matching axis. The remaining members handle serialization, field-by-field comparison, dragging
 * and restoring the line to the chart defaults.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Text;

namespace Wizard2004
{
    [Serializable]
    public partial class AverageLine : WizardAdornmentLine, ISerializable, ISelectable
    {
        public const string Y_AXIS = "Y";
        public const string Y2_AXIS = "2Y";

        #region Properties

        /// <summary>
        /// Axis dimension the line belongs to. It selects which segments GetCalculatedValue
        /// averages and whether the Y or Y2 axis number format is used. UpdateLineValue remaps it
        /// between X and Y names when the chart orientation changes.
        /// </summary>
        private DimensionEnum yAxis;

        public DimensionEnum YAxis
        {
            get { return yAxis; }
            set
            {
                yAxis = value;
            }
        }

        private DimensionEnum oldYAxis;
        public DimensionEnum OldYAxis
        {
            get { return oldYAxis; }
            set { oldYAxis = value; }
        }

        public PointF StartPoint
        {
            get { return startPoint; }
            set { startPoint = value; }
        }

        public PointF EndPoint
        {
            get { return endPoint; }
            set { endPoint = value; }
        }

        #endregion Properties

        /// <summary>
        /// Sets the style, chart type and calculated value in that order, then builds the default
        /// label from numericalValue and numFormat. With a null chart only a plain WizLineStyle is
        /// set, and the label uses whatever value and format the line already holds.
        /// </summary>
        public override void Initialize(IChartPolicy chart)
        {
            if (chart != null)
            {
                Style = ((ChartPolicy)chart).ChartAppearance.ChartLines.AverageLines.GetDarkColorSubstituteWizLineStyle();

                chartType = GetChartType(chart);

                Value = GetCalculatedValue(chart);
            }
            else
                Style = new WizLineStyle();

            valueLabel = DefaultLabel(LabelTypeEnum.Average_Line_Label,
              numFormat.FormattedString(numericalValue, true));

            visible = true;
        } //Initialize()

        /// <summary>
        /// Writes a version 2 record. The line style is stored as its DisplayOrderUI index, found
        /// by looking up the current dash style, and the color index is written only when the color
        /// is not the default.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            try
            {
                info.AddValue("Version", 2);
                info.AddValue("Value", numericalValue);
                int displayOrderLine = LineStyle.WizardLines.GetByDashStyle(Style.Style.Value).DisplayOrderUI;
                info.AddValue("LineStyle", displayOrderLine);

                info.AddValue("HasColor", Style.Color.Value);
                info.AddValue("isColorDefault", !Style.Color.IsDefault);

                if (!Style.Color.IsDefault)
                    info.AddValue("Color", Style.Color.Value.DisplayOrderUI);

                info.AddValue("ValueLabel", valueLabel);
                info.AddValue("YAxis", yAxis);
                info.AddValue("Title", title);
            }
            catch (SerializationException e)
            {
                throw e;
            }
        } //GetObjectData()

        /// <summary>
        /// Compares each persisted field with obj through EqLogger and returns the logger's last
        /// result. Line style and color are compared by their UI display-order indexes, the same
        /// way GetObjectData stores them.
        /// </summary>
        public virtual bool EqualsTo(object obj)
        {
            using (new EqLogger(typeof(AverageLine)))
            {
                AverageLine a = obj as AverageLine;

                EqLogger.Log("Value", numericalValue, a.numericalValue);

                int displayOrderLine1 = LineStyle.WizardLines.GetByDashStyle(Style.Style.Value).DisplayOrderUI;
                int displayOrderLine2 = LineStyle.WizardLines.GetByDashStyle(((WizLineStyle)a.Style).Style.Value).DisplayOrderUI;
                EqLogger.Log("LineStyle", displayOrderLine1, displayOrderLine2);

                EqLogger.Log("Width", Style.Width.Value, a.Style.Width.Value);

                EqLogger.Log("Color", Style.Color.Value, ((WizLineStyle)a.Style).Color.Value);

                EqLogger.Log("isColorDefault", !Style.Color.IsDefault, !a.Style.Color.IsDefault);

                if (!Style.Color.IsDefault)
                    EqLogger.Log("Value", Style.Color.Value.DisplayOrderUI, ((WizLineStyle)a.Style).Color.Value.DisplayOrderUI);

                EqLogger.Log("ValueLabel", valueLabel, a.valueLabel);
                EqLogger.Log("yAxis", yAxis, a.yAxis);
                EqLogger.Log("Title", title, a.title);

                return EqLogger.LastResult;
            }
        }

        public override object Clone()
        {
            return new AverageLine(this);
        }

        public override void SetContextMenu()
        {
            Shell.Window.SetContextMenuFor(this, "AverageLineContextMenu");
        } //SetContextMenu()

        /// <summary>
        /// A value of double.MaxValue acts as the "not supplied" sentinel and makes the stored
        /// numericalValue be used. For example, with title "Avg" and both value and title flags on,
        /// the result is "Avg " plus the formatted value. With the value flag off, only the title
        /// is returned, which may be empty.
        /// </summary>
        protected override string GetLabelText(double value = double.MaxValue, double pctValue = double.MaxValue)
        {
            StringBuilder textBuilder = new StringBuilder();
            double valueToUse;
            if (value == double.MaxValue)
                valueToUse = numericalValue;
            else
                valueToUse = value;

            if (valueInLabelText)
            {
                // The title and its trailing space are prepended only when title text is wanted
                // and non-empty; otherwise only the formatted number is shown.
                if (titleInLabelText && title != string.Empty)
                {
                    textBuilder.Append(title).Append(" ");
                    textBuilder.Append(numFormat.FormattedString(
                      valueToUse, true));
                }
                else
                {
                    textBuilder.Append(numFormat.FormattedString(
                      valueToUse, true));
                }
            }
            else
            {
                textBuilder.Append(title);
            }
            return textBuilder.ToString();
        } //GetLabelText()

        public override void SetLabelText()
        {
            // Text the user has edited is left alone. Any exception while building the text leaves
            // the label's current text in place.
            if (!valueLabel.IsTextChanged)
            {
                try
                {
                    valueLabel.Text = GetLabelText();
                }
                catch
                {
                }
            }
        } //SetLabelText()

        /// <summary>
        /// Computes where the label sits and how it is aligned, based on the axis dimension after
        /// the SwapSide flip. Size starts with height 10000 so that the Y cases, which never set a
        /// height, center a very tall box on the line's end point.
        /// </summary>
        public void GetLabelInfo(IChartLayout chartLayout, LinearAxis axis,
          out ContentAlignment contentAlignment,
          out TextAlignment lineAlignment, out RectangleF homeRect)
        {
            float width = chartLayout.RightOuterMarginChartValue -
              chartLayout.LeftOuterMarginChartValue;
            DimensionEnum labelDimension = axis.Dimension;
            SizeF size = new SizeF(0f, 10000f);
            PointF position;

            // SwapSide exchanges only the X and X2 placements; Y and Y2 are not flipped.
            if (axis.SwapSide)
            {
                if (labelDimension == DimensionEnum.X)
                {
                    labelDimension = DimensionEnum.X2;
                }
                else if (labelDimension == DimensionEnum.X2)
                {
                    labelDimension = DimensionEnum.X;
                }
            }
            switch (labelDimension)
            {
                case DimensionEnum.X:
                    contentAlignment = ContentAlignment.BottomCenter;
                    lineAlignment = TextAlignment.Center;
                    // Sizes the box so it stays within the outer margins while centered on
                    // endPoint.X. Example: outer margins 50 and 650 (width 600) and endPoint.X 500
                    // give offset 450 ≥ 300, so Width = 2 × 150 = 300 and X = 500 − 150 = 350,
                    // ending exactly at 650. With endPoint.X 200, offset 150 gives Width = (600 −
                    // 150) / 2 = 225 and X = 87.5.
                    if ((endPoint.X - chartLayout.LeftOuterMarginChartValue) >=
                      width / 2)
                        size.Width = 2 * (width - (endPoint.X -
                          chartLayout.LeftOuterMarginChartValue));
                    else
                        size.Width = (width - (endPoint.X -
                          chartLayout.LeftOuterMarginChartValue)) / 2f;

                    // The X label fills the band between the top outer and top inner margins,
                    // bottom-aligned against the plot.
                    size.Height = chartLayout.TopInnerMarginChartValue -
                      chartLayout.TopOuterMarginChartValue;
                    position = new PointF(endPoint.X,
                      chartLayout.TopOuterMarginChartValue);
                    position.X -= size.Width / 2;
                    break;

                case DimensionEnum.X2:
                    contentAlignment = ContentAlignment.TopCenter;
                    lineAlignment = TextAlignment.Center;
                    if ((endPoint.X - chartLayout.LeftOuterMarginChartValue) >=
                      width / 2)
                        size.Width = 2 * (width - (endPoint.X -
                          chartLayout.LeftOuterMarginChartValue));
                    else
                        size.Width = (width - (endPoint.X -
                          chartLayout.LeftOuterMarginChartValue)) / 2f;

                    // The X2 label fills the band from the bottom inner margin down to the bottom
                    // title, top-aligned against the plot.
                    size.Height = chartLayout.ChartLayout.BottomTitleChartValue - chartLayout.BottomInnerMarginChartValue;
                    position = new PointF(endPoint.X,
                      chartLayout.BottomInnerMarginChartValue);
                    position.X -= size.Width / 2;
                    break;

                // The Y2 label goes in the left margin, right-aligned toward the plot. Its width
                // is the left margin band reduced by the fixed 88.2 inset.
                case DimensionEnum.Y2:
                    contentAlignment = ContentAlignment.MiddleRight;
                    lineAlignment = TextAlignment.Right;
                    position = new PointF(chartLayout.LeftOuterMarginChartValue,
                      endPoint.Y);
                    size.Width = chartLayout.LeftInnerMarginChartValue -
                      chartLayout.LeftOuterMarginChartValue - 88.2f;
                    // Subtracting half of the 10000 height centers the box vertically on
                    // endPoint.Y.
                    position.Y -= size.Height / 2;
                    break;

                // The Y label starts 88.2 past the right inner margin and is left-aligned. Its
                // width is the rest of the right margin band.
                default://ie DimensionEnum.Y	
                    contentAlignment = ContentAlignment.MiddleLeft;
                    lineAlignment = TextAlignment.Left;
                    position = new PointF(chartLayout.RightInnerMarginChartValue +
                      88.2f, endPoint.Y);
                    size.Width = chartLayout.RightOuterMarginChartValue -
                      chartLayout.RightInnerMarginChartValue - 88.2f;
                    position.Y -= size.Height / 2;
                    break;
            } //endswitch (labelDimension)

            homeRect = new RectangleF(position, size);
        } //GetLabelInfo()

        /// <summary>
        /// Averages visible data point values for the chart type. It supports the same twelve types
        /// that ChartSupportCalculation accepts and returns double.MaxValue for any other. When
        /// nothing is counted, the floating-point division is 0/0 and the result is NaN.
        /// </summary>
        public double GetCalculatedValue(IChartPolicy chartPolicy)
        {
            double valueSum = 0;
            int valueCount = 0;
            int barCount = 0;
            // Line charts average only the segments whose series axis dimension equals yAxis.
            if (chartPolicy.ChartType == ChartSubTypeEnum.Line ||
                chartPolicy.ChartType == ChartSubTypeEnum.LineWithLogAxis)
            {
                foreach (LineSeries line in ((ILineChart)chartPolicy).LineSeries)
                {
                    foreach (DataPointSegment segment in line.VisibleSegments)
                    {
                        ISeriesAxis seriesAxis = segment.Series as ISeriesAxis;
                        if (seriesAxis != null && seriesAxis.Axis.Dimension == yAxis)
                        {
                            valueCount++;
                            valueSum += segment.Value;
                        }
                    }
                }
                return valueSum / valueCount;
            }
            else if (chartPolicy.ChartType == ChartSubTypeEnum.BarClusteredOnPlotted ||
                     chartPolicy.ChartType == ChartSubTypeEnum.HorizontalBarClusteredOnPlotted ||
                     chartPolicy.ChartType == ChartSubTypeEnum.BarClustered ||
                     chartPolicy.ChartType == ChartSubTypeEnum.HorizontalBarClustered ||
                     chartPolicy.ChartType == ChartSubTypeEnum.BarGroups)
            {
                // For BarGroups, every segment is counted whatever its axis. Example: segments 4
                // and 6 on Y and 10 on Y2, with yAxis Y, give (4 + 6) / 2 = 5 for clustered types
                // but (4 + 6 + 10) / 3 ≈ 6.67 for BarGroups.
                foreach (ClusterBar bar in ((IClusterBars)chartPolicy).BarsDisplayOrder)
                {
                    foreach (DataPointSegment segment in bar.VisibleSegments)
                    {
                        ISeriesAxis seriesAxis = segment.Series as ISeriesAxis;
                        if (seriesAxis == null)
                            continue;

                        if (seriesAxis.Axis.Dimension == yAxis ||
                            chartPolicy.ChartType == ChartSubTypeEnum.BarGroups)
                        {
                            valueCount++;
                            valueSum += segment.Value;
                        }
                    }
                }
                return valueSum / valueCount;
            }
            else if (chartPolicy.ChartType == ChartSubTypeEnum.BarStacked100Pct ||
                chartPolicy.ChartType == ChartSubTypeEnum.HorizontalBarStacked100Pct ||
                chartPolicy.ChartType == ChartSubTypeEnum.BarStackedOnPlotted ||
                chartPolicy.ChartType == ChartSubTypeEnum.BarStacked ||
                chartPolicy.ChartType == ChartSubTypeEnum.HorizontalBarStacked)
            {
                // When yAxis is not X or Y, the average is taken over the line series values on
                // that axis instead of over the stacked bars.
                if (!yAxis.IsXorY())
                {
                    foreach (LineSeries line in ((ILineChart)chartPolicy).LineSeries)
                    {
                        foreach (DataPointSegment segment in line.VisibleSegments)
                        {
                            ISeriesAxis seriesAxis = segment.Series as ISeriesAxis;
                            if (seriesAxis == null)
                                continue;

                            if (seriesAxis.Axis.Dimension == yAxis)
                            {
                                valueCount++;
                                valueSum += segment.Value;
                            }
                        }
                    }
                    return valueSum / valueCount;
                }

                // Otherwise each non-placeholder bar adds its Total, so the result is the mean
                // stack height, not the mean segment value.
                foreach (StackedBar bar in ((IStackedBars)chartPolicy).BarsDisplayOrder)
                {
                    if (bar.IsPlaceholderBar)
                        continue;

                    valueSum += bar.Total;
                    barCount++;
                }
                return valueSum / barCount;
            }

            return double.MaxValue;
        }//GetCalculatedValue()

        public static bool ChartSupportCalculation(IChartPolicy chartPolicy)
        {
            switch (chartPolicy.ChartType)
            {

                case ChartSubTypeEnum.Line:
                case ChartSubTypeEnum.LineWithLogAxis:
                case ChartSubTypeEnum.BarClustered:
                case ChartSubTypeEnum.BarClusteredOnPlotted:
                case ChartSubTypeEnum.HorizontalBarClustered:
                case ChartSubTypeEnum.HorizontalBarClusteredOnPlotted:
                case ChartSubTypeEnum.BarStacked:
                case ChartSubTypeEnum.BarStacked100Pct:
                case ChartSubTypeEnum.BarStackedOnPlotted:
                case ChartSubTypeEnum.HorizontalBarStacked:
                case ChartSubTypeEnum.HorizontalBarStacked100Pct:
                case ChartSubTypeEnum.BarGroups:
                    return true;
                default:
                    return false;
            }
        }//ChartSupportCalculation()

        /// <summary>
        /// Refreshes the line after a chart change. It recomputes the value only while status is
        /// None, so a line whose value was set by hand keeps it.
        /// </summary>
        public void UpdateLineValue(IChartPolicy chartPolicy)
        {
            chartType = GetChartType(chartPolicy);

            // Horizontal charts put values on the X axes, so the stored dimension is renamed
            // between Y/Y2 and X/X2 to match the orientation.
            if (chartPolicy.ChartOrientation == ChartOrientation.Horizontal)
            {
                if (YAxis == DimensionEnum.Y)
                    YAxis = DimensionEnum.X;
                else if (yAxis == DimensionEnum.Y2)
                    YAxis = DimensionEnum.X2;
            }
            else
            {
                if (YAxis == DimensionEnum.X)
                    YAxis = DimensionEnum.Y;
                else if (yAxis == DimensionEnum.X2)
                    YAxis = DimensionEnum.Y2;
            }

            // While the line uses the default number format, it tracks a clone of the matching
            // axis format.
            if (defaultNumberFormat)
            {
                if (Ext2.IsX2orY2(YAxis))
                    numFormat = (NumberFormat)(chartPolicy as ILinearY2Axis).Y2Axis.NumberFormat.Clone();
                else
                    numFormat = (NumberFormat)(chartPolicy as ILinearYAxis).YAxis.NumberFormat.Clone();
            }

            if (status == AdornmentLineStatus.None)
            {
                numericalValue = GetCalculatedValue(chartPolicy);

                // A label the user has moved keeps its text; otherwise the text is rebuilt from
                // the new value.
                if (valueLabel.Status != LabelStatusEnum.Moved)
                    SetLabelText();
            }
        }

        /// <summary>
        /// Sets the value explicitly and marks the line Modified, which the other overload reads to
        /// skip recalculating.
        /// </summary>
        public void UpdateLineValue(IChartPolicy chartPolicy, double newValue)
        {
            chartType = GetChartType(chartPolicy);
            LineStatus = AdornmentLineStatus.Modified;
            numericalValue = newValue;
            if (valueLabel.Status != LabelStatusEnum.Moved)
                SetLabelText();
        }

        /// <summary>
        /// The offset is positive for upward and rightward drags, because screen Y grows downward.
        /// Example: startPoint.Y 200 and point.Y 150 give ghostOffset 50.
        /// </summary>
        public override void GhostLinePosition(PointF point)
        {
            if (moveAction == AdornmentLineActions.MoveUpDown)
                ghostOffset = startPoint.Y - point.Y;
            else if (moveAction == AdornmentLineActions.MoveLeftRight)
                ghostOffset = point.X - startPoint.X;
            SetMovingState(moveAction);
        } //GhostLinePosition()

        /// <summary>
        /// A drag is accepted only while the point stays inside the inner plot margins along the
        /// current move direction; both bounds are inclusive. Any action other than up/down or
        /// left/right is rejected.
        /// </summary>
        public override bool ValidMovingArea(PointF point, IChartPolicy chartPolicy)
        {
            AdornmentLineActions action = moveAction;

            switch (action)
            {
                case AdornmentLineActions.MoveUpDown:
                    if (point.Y < chartPolicy.TopInnerMarginChartValue ||
                      point.Y > chartPolicy.BottomInnerMarginChartValue)
                        return false;
                    else
                        return true;

                case AdornmentLineActions.MoveLeftRight:
                    if (point.X < chartPolicy.LeftInnerMarginChartValue ||
                      point.X > chartPolicy.RightInnerMarginChartValue)
                        return false;
                    else
                        return true;

                default: return false;
            }
        } //ValidMovingArea()

        /// <summary>
        /// Selection handles and the line body both yield the SizeAll cursor; NotSet means the
        /// point misses the line.
        /// </summary>
        public override MGCursor CursorCheck(PointF pt)
        {
            AdornmentLineActions action;
            // check handles first
            if (HitSelectionMarkers(pt, out action))
                return MGCursor.SizeAll;

            if (Contains(pt))
                return MGCursor.SizeAll;
            else
                return MGCursor.NotSet;
        } //CursorCheck()

        protected override void DefaultLineAppearance(IChartPolicy chart)
        {
            DefaultLineAppearance(((ChartPolicy)chart).ChartAppearance.ChartLines.AverageLines);
            // be sure to set this AFTER the default line and appearance
            // has been set or the values will be overwritten with defaults
            if (Ext2.IsX2orY2(YAxis))
                numFormat = (NumberFormat)(chart as ILinearY2Axis).Y2Axis.NumberFormat.Clone();
            else
                numFormat = (NumberFormat)(chart as ILinearYAxis).YAxis.NumberFormat.Clone();
        }//DefaultLineAppearance

        /// <summary>
        /// Reapplies the default appearance and number format, then restores the label to its own
        /// defaults.
        /// </summary>
        public override void Restore(IChartPolicy chart)
        {
            DefaultLineAppearance(chart);
            valueLabel.Restore();
        }

    } //endclass AverageLine
} //endnamespace Wizard2004
