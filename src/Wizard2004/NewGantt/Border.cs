/*
 * Holds a line style (dash pattern, width, color) and builds a GDI+ Pen from it; the copy
 * constructor and Clone reuse the already-scaled width.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NewGantt
{
	public partial class Border
	{
		public Border(Border src)
		{
			DashStyle = src.DashStyle;
			Width = src.Width;
			Color = (Wizard2004.WizColor)src.Color.Clone();
		}

		public DashStyle DashStyle {
			get;
			protected set;
		}

		public Wizard2004.WizColor Color {
			get;
			protected set;
		}

		public float Width {
			get;
			protected set;
		}

		public Border(DashStyle dashStyle, float width, float rowHeight, Wizard2004.WizColor color)
		{
			DashStyle = dashStyle;
			// Width is relative to row height, so 0.1 with rowHeight 20 gives 2.
			this.Width = width * rowHeight;
			Color = (Wizard2004.WizColor)color.Clone();
		}

		public Border Clone()
		{
			return new Border(this);
		}

		public Pen GetPen()
		{
			// Each call makes a new Pen, which the caller must dispose.
			return new Pen(Color.Color)
			{
				Width = Width,
				DashStyle = DashStyle
			};
		}
	}
}
