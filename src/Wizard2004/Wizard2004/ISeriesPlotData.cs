/*
 * Defines a plotted series point that holds X and Y values, a location and a group, draws itself
 * and places its label. Placement starts from a home rectangle and can search outward side by
 * side, with NextSearchDirection giving the next side to try.
 */
using System.Drawing;

namespace Wizard2004
{
	public interface ISeriesPlotData : ISeriesLabel, ILabelParent
	{
		bool HasDrawableData();

		/// <summary>
		/// Updates X and Y together, since XValue and YValue are read-only.
		/// </summary>
		void UpdateLocation(double xVal, double yVal);
		void UpdateValue(object obj);
		void UpdateGroup(Group group);

		Group Group { get; }
		PointF Location { get; }
		double XValue { get; }
		double YValue { get; }

		void Draw(Graphics g);
		void CalculateSeries(PointF pt);

		RectangleF DefaultLabelRect { get; }

		RectangleF GetOutSideLabelRect(SideEnum side, SizeF labelSize, RectangleF boundingRect);

		void ResetLabelHomeRect();

		void EmptyLabelHomeRect();

		bool LabelInside { get; set; }

		/// <summary>
		/// Intersects and Region support overlap tests when labels are placed.
		/// </summary>
		bool Intersects(RectangleF rect);

		Region Region { get; }

		ReduceSideEnum NextSearchDirection(ReduceSideEnum lastSearchDirection);

		RectangleF GetOutLabelSearchRegion(ReduceSideEnum searchDirection, SizeF labelSize, RectangleF boundingRect);

		bool ValidValueData();

		/// <summary>
		/// These check a value against a min and max pair supplied by the caller.
		/// </summary>
		bool ValidXValue(double min, double max);

		bool ValidYValue(double min, double max);
	}
}
