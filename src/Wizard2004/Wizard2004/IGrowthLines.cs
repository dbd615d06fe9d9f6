/*
 * Manages a chart's growth lines: the collection and the selected line, number formats, insertion,
 * removal and restore, label display toggles, and mouse down, hover, move and up handlers that
 * work from a point.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Wizard2004
{
	public interface IGrowthLines
	{
		ArrayList GrowthLines { get; set; }
		WizardGrowthLine SelectedGrowthLine { get; set; }
		NumberFormat GrowthLinesFormatNumber { get; set; }
		NumberFormat GrowthLinesPercentNumberFormat { get; set; }
		/// <summary>
		/// The need-conversion flag is a nullable bool.
		/// </summary>
		bool? GrowthLinesNumberFormatNeedsConversion { get; set; }
		void UpdateGrowthLines(bool InsOrDelEmptyBar, bool removeModified);
		AreaStyle GetBackgroundByLocationForGrwLineLabels(PointF location, IWizLabel label);
		/// <summary>
		/// selectLabelsOnly defaults to false, and the call returns a bool.
		/// </summary>
		bool RemoveGrowthLines(bool clearCollection, bool selectLabelsOnly = false);
		void RestoreGrowthLines(bool restoreCollection);
		/// <summary>
		/// refreshChart defaults to true; gl is typed as object.
		/// </summary>
		void InsertGrowthLine(object gl, bool refreshChart = true);
		void ChangeLineDirection();
		void ShowGrowthTitleAndValue(bool showTitle, bool showValue = false);
		void ShowGrowthLineNumberAndPercent(bool showNumber, bool showPercent = false, bool showTitle = false);
		/// <summary>
		/// handle is passed by ref, so the callee can change the caller's flag.
		/// </summary>
		void MouseDownGrowthLines(PointF pt, ref bool handle);
		HoverResult MouseHoverGrowthLines(PointF pt);
		void MouseUpGrowthLines(PointF pt);
		HoverResult HandleMouseMoveGrowthLines(PointF pt);
		WizardGrowthLine GrowthLinesContains(PointF pt);

		void CheckGrowthLinesUI();
		
		void ClearAllSelectedGrowthLines();
	}
}
