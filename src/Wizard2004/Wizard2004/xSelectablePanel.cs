/*
 * Base for palette swatches: it paints a one-pixel border and, when selected, a highlight ring,
 * while subclasses paint the interior through PaintInsideRect. Focus and selection are bits of one
 * State value, and changing that value invalidates the panel. Transparent panels get neither
 * border nor ring.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Wizard2004
{
	public class xSelectablePanel : Panel
	{
		/// <summary>
		/// Bit flags: Deselected is the empty set, so a panel can be Focused and Selected at once.
		/// </summary>
		public enum StateEnum { Deselected = 0, Focused = 0x01, Selected = 0x02, NotFocused = 0x04 }

		private StateEnum state = StateEnum.Deselected;
		public int RowIndex {get; set;}
		public int ColIndex { get; set; }

		public StateEnum State
		{
			get { return state; }
			set
			{
				if (state != value)
				{
					if (state != value)
						Invalidate();

					state = value;
				}
			}
		}

		public bool IsFocused
		{
			get { return ((State & StateEnum.Focused) != 0); }
			set
			{
				if (value)
					State |= StateEnum.Focused;
				else
					State &= ~StateEnum.Focused;
			}
		}

		public bool IsSelected
		{
			get { return ((State & StateEnum.Selected) != 0); }
			set
			{
				if (value)
					State |= StateEnum.Selected;
				else
					State &= ~StateEnum.Selected;
			}
		}

		public xSelectablePanel()
		{
			this.Paint += new PaintEventHandler(xPanel_Paint);

		}

		protected virtual void PaintInsideRect(Rectangle insideRect, Graphics g)
		{

		}

		private void xPanel_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle partialRect = this.ClientRectangle;
			Rectangle wholeRect = partialRect;
			Pen border_pen = null;

			if (this.BackColor != Color.Transparent)
			{
				if ((State & StateEnum.Focused) != 0) 
					border_pen = new Pen(Color.OrangeRed);
				else
					border_pen = new Pen(SystemColors.ControlDarkDark);
			}

			PaintInsideRect(wholeRect, g);
			
			// DrawRectangle covers Width+1 by Height+1 pixels, so shrinking by one keeps the
			// border inside the client area.
			wholeRect.Height -= 1;
			wholeRect.Width -= 1;

			if ((State & StateEnum.Selected) != 0)
			{
				// The ring is drawn on the parent's surface, outside this panel. For a 14-pixel
				// panel at (20,20), the rectangle (-2,-2,18,18) becomes (18,18,18,18) in parent
				// coordinates.
				partialRect.Inflate(2, 2);
				xSelectablePanel panelDouble = (xSelectablePanel)sender;
				Graphics gNotSelected = panelDouble.Parent.CreateGraphics();
				partialRect.Offset(panelDouble.Location);

				if (this.BackColor != Color.Transparent)
				{
					using (Pen selectedHighlight = new Pen(SystemColors.Highlight, 2))
					{
						gNotSelected.DrawRectangle(selectedHighlight, partialRect);
					}

				}
			}

			if (border_pen != null)
			{
				using (border_pen)
				{
					g.DrawRectangle(border_pen, wholeRect);
				}
			}
		}
	}
}
