using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public partial class ChartLayout
    {
        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public ChartLayout(ChartLayout other)
        {
            FieldCopy.CopyAll(this, other, typeof(ChartLayout));
        }

        /// <summary>
        /// A layout with every margin line: the horizontal ones from top to bottom, the vertical
        /// ones from left to right, the bottom and right ones on the far edge.
        /// </summary>
        public ChartLayout()
        {
            topOuterLine = new ResizeLine(ResizeLineEnum.TopMargin, OrientationEnum.Horizontal, 1, false);
            topInnerLine = new ResizeLine(ResizeLineEnum.TopChartArea, OrientationEnum.Horizontal, 2, false);
            bottomInnerLine = new ResizeLine(ResizeLineEnum.BottomChartArea, OrientationEnum.Horizontal, 3, true);
            bottomAxisTitleLine = new ResizeLine(ResizeLineEnum.BottomAxisTitle, OrientationEnum.Horizontal, 4, true);
            bottomLegendLine = new ResizeLine(ResizeLineEnum.BottomLegend, OrientationEnum.Horizontal, 5, true);
            bottomOuterLine = new ResizeLine(ResizeLineEnum.BottomDataRow, OrientationEnum.Horizontal, 6, true);
            leftOuterLine = new ResizeLine(ResizeLineEnum.LeftMargin, OrientationEnum.Vertical, 1, false);
            leftInnerLine = new ResizeLine(ResizeLineEnum.LeftChartArea, OrientationEnum.Vertical, 2, false);
            leftResourceLine = new ResizeLine(ResizeLineEnum.LeftResourceColumn, OrientationEnum.Vertical, 3, false);
            rightInnerLine = new ResizeLine(ResizeLineEnum.RightChartArea, OrientationEnum.Vertical, 4, true);
            rightAxisTitleLine = new ResizeLine(ResizeLineEnum.RightAxisTitle, OrientationEnum.Vertical, 5, true);
            rightOuterLine = new ResizeLine(ResizeLineEnum.RightDataColumn, OrientationEnum.Vertical, 6, true);
            FillArray();
        }

        /// <summary>
        /// A layout read back: its margin lines at their saved places, the custom layout and data
        /// table flags and the chart type it was laid out for.
        /// </summary>
        protected ChartLayout(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : this()
        {
            viewChartLayout = info.GetBoolean(ViewChartLayoutKey);
            topInnerLine.PercentValue = info.GetDouble(TopInnerMarginKey);
            leftInnerLine.PercentValue = info.GetDouble(LeftInnerMarginKey);
            rightInnerLine.PercentValue = info.GetDouble(RightInnerMarginKey);
            bottomInnerLine.PercentValue = info.GetDouble(BottomInnerMarginKey);
            topOuterLine.PercentValue = info.GetDouble(TopOuterMarginKey);
            leftOuterLine.PercentValue = info.GetDouble(LeftOuterMarginKey);
            rightOuterLine.PercentValue = info.GetDouble(RightOuterMarginKey);
            bottomOuterLine.PercentValue = info.GetDouble(BottomOuterMarginKey);
            bottomAxisTitleLine.PercentValue = info.GetDouble(BottomTitleMarginKey);
            customLayout = info.GetBoolean(CustomLayoutKey);
            showVerticalDataTable = info.GetBoolean(ShowVerticalDataTableKey);
            showHorizontalDataTable = info.GetBoolean(ShowHorizontalDataTableKey);
            rightAxisTitleLine.PercentValue = info.GetDouble(RightTitleMarginKey);
            chartType = (ChartSubTypeEnum)info.GetValue(ChartTypeKey, typeof(ChartSubTypeEnum));
            leftResourceLine.PercentValue = info.GetDouble(LeftResourceMarginKey);
            bottomLegendLine.PercentValue = info.GetDouble(BottomLegendMarginKey);
        }
    }
}
