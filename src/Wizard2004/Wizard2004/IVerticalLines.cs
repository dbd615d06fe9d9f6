/*
 * Defines vertical lines on a categorical axis: insertion at a point or in the middle, selection,
 * removal and restoring, label backgrounds, and mouse handling ordered as down, then hover or
 * move, then up.
 */
using System.Drawing;

namespace Wizard2004
{
	public interface IVerticalLines 
	{
		VerticalLine SelectedVerticalLine { get; set; }

		/// <summary>
		/// handle is passed by ref so the implementer can report that it took the click.
		/// </summary>
		void MouseDownVerticalLines(PointF pt, ref bool handle);

		HoverResult MouseHoverVerticalLines(PointF pt);

		HoverResult HandleMouseMoveVerticalLines(PointF pt);

		void MouseUpVerticalLines(PointF pt);

		AreaStyle GetBackgroundByLocationForVerticalLineLabels(PointF location, IWizLabel label);

		/// <summary>
		/// selectLabelsOnly defaults to false, so the one-argument call keeps the plain behaviour.
		/// </summary>
		bool RemoveVerticalLines(bool removeAll, bool selectLabelsOnly = false);

		void RestoreVerticalLines(bool restoreAll);

		void InsertVerticalLine(PointF pt, bool putInTheMiddle = false);

		void UpdateVerticalLines(CategoricalAxis axis, PointF pt);

		/// <summary>
		/// arrowsKeyUsed defaults to false and roundUp to true; the result is the point the line
		/// moves to.
		/// </summary>
		PointF GetVerticalLineMovingPoint(CategoricalAxis xAxis, PointF pt, bool arrowsKeyUsed = false, bool roundUp = true);

		bool VerticalLinesAvailable { get; }
	}
}
