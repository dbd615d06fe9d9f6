/*
 * Defines segment comparison lines: a list with one selected line, number and percent formats, and
 * mouse handling that hit-tests and selects lines. Mouse input arrives as down, then hover or
 * move, then up.
 */
using System.Collections;
using System.Drawing;

namespace Wizard2004
{
	public interface ISegmentComparisonLines
	{
		#region Properties
		ArrayList SegmentComparisonLines { get; set; }

		SegmentComparisonLine SelectedSegmentComparisonLine { get; set; }

		NumberFormat SegmentComparisonLinesFormatNumber { get; set; }

		NumberFormat SegmentComparisonLinesPercentNumberFormat { get; set; }
		#endregion
		#region Methods
		void UpdateSegmentComparisonLines(bool InsOrDelEmptyBar, bool removeModified);

		AreaStyle GetBackgroundByLocationForSegmentComparisonLineLabels(PointF location, IWizLabel label);

		/// <summary>
		/// selectLabelsOnly defaults to false, so existing two-argument callers keep the full
		/// behaviour.
		/// </summary>
		bool RemoveSegmentComparisonLines(bool clearCollection, bool selectLabelsOnly = false);

		/// <summary>
		/// restoreCollection mirrors the clearCollection flag of RemoveSegmentComparisonLines.
		/// </summary>
		void RestoreSegmentComparisonLines(bool restoreCollection);

		/// <summary>
		/// refreshChart defaults to true, so a caller inserting several lines can pass false and
		/// refresh once at the end.
		/// </summary>
		void InsertSegmentComparisonLine(SegmentComparisonLine line, bool refreshChart = true);

		void ChangeSegmentComparisonLineDirection();

		void ShowSegmentComparisonLineTitleAndValue(bool showTitle, bool showValue = false);

		void ShowSegmentComparisonLineNumberAndPercent(bool showNumber, bool showPercent, bool showTitle);

		/// <summary>
		/// handle is passed by ref so the implementer can tell the caller that the click was
		/// consumed.
		/// </summary>
		void MouseDownSegmentComparisonLines(PointF pt, ref bool handle);

		HoverResult MouseHoverSegmentComparisonLines(PointF pt);

		void MouseUpSegmentComparisonLines(PointF pt);

		HoverResult HandleMouseMoveSegmentComparisonLines(PointF pt);

		/// <summary>
		/// Returns the line under the point as a SegmentComparisonLine for the caller to act on.
		/// </summary>
		SegmentComparisonLine SegmentComparisonLinesContains(PointF pt);

		void CheckSegmentComparisonLinesUI();

		void ClearAllSelectedSegmentComparisonLines();
		#endregion
	}
}
