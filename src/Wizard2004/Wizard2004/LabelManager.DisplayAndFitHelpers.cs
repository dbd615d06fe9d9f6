using System;
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public abstract partial class LabelManager
    {
        /// <summary>
        /// Labels were changed elsewhere (another label manager or a label): show the new state.
        /// </summary>
        private void OnLabelsChanged(object sender, EventArgs e)
        {
            if (sender != this)
                UpdateUIDisplay();
        }

        private void RefreshListViewsDisplay()
        {
            UpdateLabelManager(true);
        }

        private void RefreshLabelsDisplay()
        {
            if (chart != null)
                chart.Invalidate();
        }

        private static void CalculateSelectedLabels()
        {
            selectedLabelsCount = selectedLabels.Count;
        }

        /// <summary>
        /// The font colour tool shows the colour the selected labels share.
        /// </summary>
        private static void UpdateColor()
        {
            if (selectedLabelsColor != null)
                Shell.Window.SetImageColor(LabelManagerMenuItems.FONT_COLOR, selectedLabelsColor);
        }

        private static bool IsOtherSeries(IChartPolicy chart)
        {
            return chart is IOtherSeries;
        }

        /// <summary>
        /// A label can go to the Other series when it is a bar segment's label not yet there.
        /// </summary>
        private static bool AllowMoveToOther(IChartPolicy chart, IWizLabel label)
        {
            IBarSegment segment = label.Parent as IBarSegment;
            return chart is IOtherSeries && segment != null && !segment.Label.IsInOther;
        }

        /// <summary>
        /// Fits and smart-places the given labels; true when any of them was placed.
        /// </summary>
        protected bool SmartPlaceLabels(ArrayList labels)
        {
            return labels.Count > 0 && FitTestLabels(labels);
        }

        protected void AddUnplacedLabel(ArrayList list, IWizLabel label)
        {
            if (label.Visible && !label.IsPlaced)
                list.Add(label);
        }

        protected void SetLabelSelected(IWizLabel label, bool selected)
        {
            label.Selected = selected;
        }

        protected void RelayoutLabels()
        {
            RelocateLabels();
        }

        protected void RefreshLabelLayout()
        {
            chart.RefreshChartLabels();
        }

        protected void RepositionBarLabels(IChartPolicy chartPolicy)
        {
            RelocateLabels();
        }

        /// <summary>
        /// The chart's generic labels: its legend's and its axes'.
        /// </summary>
        protected virtual void CalculateChartLabels()
        {
            if (chart is ILegend)
                CalculateLegendLabels((ILegend)chart);
            CalculateAxesLabels(chart);
        }

        protected virtual void RelocateChartLabels()
        {
            if (chart is ILineChart)
                LocateLineLabels((ILineChart)chart);
        }

        private void UpdateLegend()
        {
            CalculateLegendLabels((ILegend)chart);
        }

        private void AutoFit()
        {
            FitTestLabels(selectedLabels);
            OnLabelsChanged();
        }

        protected void OrganizePriravioLabels(ArrayList labels)
        {
            FitTestLabels(labels);
        }

        /// <summary>
        /// Smart-placed labels the fit left unplaced are placed where they are.
        /// </summary>
        private static void PlaceRemainingLabels()
        {
            foreach (IWizLabel label in allLabels)
            {
                if (label.Visible && label.IsSmartPlaced && !label.IsPlaced)
                    label.MakePlaced();
            }
        }

        /// <summary>
        /// Moves a series label that another label overlaps; its annotation line follows it.
        /// </summary>
        private static void RelocateSeriesLabelAndShiftLine(IWizLabel label, PointF location)
        {
            label.Move(location);
        }

        /// <summary>
        /// The point to move a label to so that its rectangle's corner lands on pt; a zero
        /// coordinate keeps the label's own.
        /// </summary>
        private static PointF LabelCorner(PointF pt, IWizLabel label)
        {
            RectangleF rect = label.LabelRect;
            PointF location = label.Location;
            return new PointF(pt.X == 0 ? location.X : location.X + pt.X - rect.X,
                              pt.Y == 0 ? location.Y : location.Y + pt.Y - rect.Y);
        }

        private static bool IsAutoRecalcEnabled(IChartPolicy chart)
        {
            return chart != null && !chart.LabelsLocked;
        }

        /// <summary>
        /// Fits a label of the given chart, as the overload without a chart does.
        /// </summary>
        public static bool FitTestLabel(IWizLabel label, int fontPointMax, int fontPointMin, int fontPointDecrement, int fontPointSmartPlaceMin,
            ref int fitCount, ref int totalCount, ChartPolicy chartPolicy)
        {
            return FitTestLabel(label, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount, false);
        }

        private void FitTestFontSizeTable(OrientationEnum orientation, ArrayList entries, int entryCount)
        {
            int fitCount = 0, totalCount = 0;
            DoDataTableFitTest(orientation, entries, chart.MaximumFontPoint, chart.FitTestMinimumFontSize, chart.FitTestFontSizeDecrement,
                chart.FitTestSmartPlaceMinimumFontSize, ref fitCount, ref totalCount);
        }

        private void FitTestFontSizeSmartPlacementMinimum(OrientationEnum orientation, ArrayList entries, int fontPointMax, int fontPointMin,
            int fontPointDecrement, int fontPointSmartPlaceMin)
        {
            int fitCount = 0, totalCount = 0;
            DoDataTableFitTest(orientation, entries, fontPointMax, fontPointMin, fontPointDecrement, fontPointSmartPlaceMin, ref fitCount, ref totalCount);
        }
    }

    internal static class LabelFitExtensions
    {
        /// <summary>
        /// Fits the chart's labels again (recalculating them first unless only the fit is asked for).
        /// </summary>
        public static void AutoRecalcFitTest(this IChartPolicy chart, bool recalcLabelFitOnly)
        {
            if (!recalcLabelFitOnly)
                chart.LabelManager.CalculateLabels();
            chart.MaximumFontPoint = chart.LabelManager.FitTestLabels();
            chart.Invalidate();
        }
    }

    /// <summary>
    /// The legend swatch of a legend item's label: the style the item stands for.
    /// </summary>
    public interface LegendLabel
    {
        object GetLegendSwatch();
    }

    /// <summary>
    /// A data label of a bar chart.
    /// </summary>
    public interface IWizBarLabel : IWizLabel
    {
    }

    /// <summary>
    /// The brush kinds a pattern fills with.
    /// </summary>
    public static class BrushTypeEnum
    {
        public const BrushClass Brush1 = BrushClass.Solid;
    }
}
