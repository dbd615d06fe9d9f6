/*
 * Joins the selection, drag, date-text and vertical-resize contracts with read-only dates and
 * duration, three settable Outside flags, and an appearance style that is read as a property but
 * set through a method.
 */
using System.Drawing;

namespace NewGantt
{
	public interface ITimeLinesAreaItem: Wizard2004.ISelectable,Wizard2004.IHSelectable, IDraggable, IShowDateText, IVerticalResizable
	{
		System.DateTime StartDate { get; }
		/// <summary>
		/// The dates the item covers on the chart.
		/// </summary>
		DateRange DisplayRange { get; }
		int Duration { get; }
		bool StartDateOutside { get; set; }
		bool EndDateOutside { get; set; }
		bool CompletelyOutside { get; set; }

		AppearanceStyle AppearanceStyle { get; }
		void SetAppearanceStyle( AppearanceStyle appearanceStyle);

		/// <summary>
		/// Takes only a RectangleF; ITimelineRowItem adds an overload that also takes the Timeline
		/// neighbours on each side.
		/// </summary>
		void Calculate( RectangleF rect);

		void DrawLabel( System.Drawing.Graphics g);

		Appearance Appearance { get;}
	}
}
