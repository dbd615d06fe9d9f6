/*
 * Defines a series label bound to a row: a settable label, a home rectangle for its placement, and
 * drawing that can be limited by label type.
 */
using System.Drawing;

namespace Wizard2004
{
	public interface ISeriesLabel : ILabelParent
	{
		int RowIndex { get; }
		IWizLabel Label { get; set; }
		bool Visible { get; }	
		void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw);
		void SetLabelText();
		void HideShowLabel(bool show);
		string Name { get; }

		RectangleF LabelHomeRect { get; set; }
	}
}
