/*
 * Defines the average line operations a chart supports: insert, remove, restore, label text and
 * color lookup, plus one settable selected AverageLine. Pointer input arrives as separate down,
 * hover, move and up calls, and the hover and move calls return a HoverResult.
 */
using System.Drawing;

namespace Wizard2004
{
    public interface IAverageLines
    {
        AverageLine selectedAverageLine { get; set; }
        /// <summary>
        /// handle is passed by ref, so the implementer can change the caller's flag.
        /// </summary>
        void MouseDownAverageLines(PointF pt, ref bool handle);
        HoverResult MouseHoverAverageLines(PointF pt);
        HoverResult HandleMouseMoveAverageLines(PointF pt);
        void MouseUpAverageLines(PointF pt);
        AreaStyle GetBackgroundByLocationForAvrgLineLabels(PointF location, IWizLabel label);
        /// <summary>
        /// selectLabelsOnly is optional and is false when omitted.
        /// </summary>
        bool RemoveAverageLines(bool removeAll, bool selectLabelsOnly = false);
        void RestoreAverageLines(bool restoreAll);
        /// <summary>
        /// showValue is optional, so a one-argument call passes false for it.
        /// </summary>
        void ShowTitleAndValue(bool showTitle, bool showValue = false);
        bool ChartHasCalculatedLine(DimensionEnum dimension);
        void InsertAverageLine(DimensionEnum dimension);
        void InsertAverageLineAt(DimensionEnum dimension, PointF pt);
        double GetAverageLineMovingValue(Wizard2004.LinearAxis linearAxis, PointF pt, bool arrowsKeyUsed, bool roundUp);
        void UpdateAverageLines();
        void CheckAverageLinesUI();
        void SetLineAsComputedAverage();
        void ClearAllSelectedAverageLines();
    }
}
