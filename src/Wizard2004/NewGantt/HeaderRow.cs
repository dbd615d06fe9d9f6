/*
 * Paints a header row as a solid fill of its appearance's back color within the bounds in Rect.
 * The appearance is built from a style controller's header appearance, and cloning copies both the
 * appearance and the bounds.
 */
using System.Drawing;

namespace NewGantt
{
	public partial class HeaderRow
	{
		private RectangleF rect;
		private Appearance appearance;

		public RectangleF Rect
		{
			get { return rect; }
			set { rect = value; }
		}

		public Appearance Appearance
		{
			get { return appearance; }
			protected set { appearance = value; }
		}

		public HeaderRow(StyleController styleController)
		{
			Appearance = new Appearance(styleController.Appearances.Header);
		}

		public HeaderRow(HeaderRow src, StyleController styleController)
		{
			Appearance = src.Appearance.Clone(styleController.Appearances.Header);
			Rect = src.Rect;
		}

		public HeaderRow Clone(StyleController styleController)
		{
			return new HeaderRow(this, styleController);
		}

		/// <summary>
		/// Does no layout, so Rect comes only from its setter or a clone.
		/// </summary>
		public void Calculate()
		{
			// do nothing
		}

		public void Draw(Graphics g)
		{
			using (Brush brush = new SolidBrush(this.Appearance.BackColor.Color))
				Wizard2004.WizDrawingUtilities.FillRectangle(g, brush, this.Rect);
		}
	}
}
