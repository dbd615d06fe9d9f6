/*
 * Sets the pattern or color of one segment, found by row and column index, or applies a
 * multiselect area style to the selected segments or to a given set.
 */
using System.Collections;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	public interface ICustomSegmentStyle
	{
		void SetCustomSegmentPattern(int rowIndex, int columnIndex, int patternIndex);
		void SetCustomSegmentColor(int rowIndex, int columnIndex, int colorIndex);
		void ApplyStyleToSelectedSegments(AreaStyleMuliselect style, ApplyStyleOptions styleOptions);
		void ApplyStyleToSegments(ArrayList segmentsSet, AreaStyleMuliselect style, ApplyStyleOptions styleOptions);
	}
}
