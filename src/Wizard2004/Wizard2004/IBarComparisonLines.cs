/*
 * Defines how a chart manages bar comparison lines. It holds the list and the selected line and
 * two NumberFormat properties. It handles insertion, removal, restore, direction and label content
 * changes, and pointer down, hover, move and up input. BarComparisonLinesContains returns the line
 * found at a point.
 */
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
    public interface IBarComparisonLines
    {
        ArrayList BarComparisonLines { get; set; }
        BarComparisonLine SelectedBarComparisonLine { get; set; }
        NumberFormat BarComparisonLinesFormatNumber { get; set; }
        NumberFormat BarComparisonLinesPercentNumberFormat { get; set; }
        /// <summary>
        /// This is a nullable bool, so it has three states: true, false or not set.
        /// </summary>
        bool? BarComparisonLinesNumberFormatNeedsConversion { get; set; }
        void UpdateBarComparisonLines(bool InsOrDelEmptyBar, bool removeModified);
        AreaStyle GetBackgroundByLocationForBarComparisonLineLabels(PointF location, IWizLabel label);
        /// <summary>
        /// selectLabelsOnly is optional and false when omitted.
        /// </summary>
        bool RemoveBarComparisonLines(bool clearCollection, bool selectLabelsOnly = false);
        void RestoreBarComparisonLines(bool restoreCollection);
        /// <summary>
        /// refreshChart is optional and true when omitted.
        /// </summary>
        void InsertBarComparisonLine(BarComparisonLine line, bool refreshChart = true);
        void ChangeBarComparisonLineDirection();
        void ShowBarComparisonLineTitleAndValue(bool showTitle, bool showValue = false);
        void ShowBarComparisonLineNumberAndPercent(bool showNumber, bool showPercent = false, bool showTitle = false);
        /// <summary>
        /// handle is passed by ref, so the implementer can change the caller's flag.
        /// </summary>
        void MouseDownBarComparisonLines(PointF pt, ref bool handle);
        HoverResult MouseHoverBarComparisonLines(PointF pt);
        void MouseUpBarComparisonLines(PointF pt);
        HoverResult HandleMouseMoveBarComparisonLines(PointF pt);
        BarComparisonLine BarComparisonLinesContains(PointF pt);
        void CheckBarComparisonLinesUI();
        void ClearAllSelectedBarComparisonLines();
    }
}
