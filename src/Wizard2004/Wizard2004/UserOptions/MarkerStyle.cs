/*
 * Paints four short inward tick marks, one centred on each edge, in the control's foreground
 * colour with a 3-pixel pen over a transparent background.
 */
namespace Wizard2004.UserOptions
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Resources;

	internal class MarkerStyle : Panel
	{
		public MarkerStyle()
		{ }

		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics G;
			Pen Lijn;

			int hx, hy, breed;


			this.BackColor = Color.Transparent;

			base.OnPaint (pe);

			// Integer halves locate the centre: a 40x20 panel gives hx=20 and hy=10, so the left
			// tick runs from x=0 to x=5 at y=10.
			hx = (int)((Width / 2));
			hy = (int)((Height / 2));
			breed = 5;
			
			G = pe.Graphics; 
			Lijn = new Pen(this.ForeColor, 3);
			try
			{
				G.DrawLine(Lijn, 0, hy, breed, hy);
				G.DrawLine(Lijn, this.Width, hy, this.Width - breed, hy);
				G.DrawLine(Lijn, hx, 0, hx, breed);
				G.DrawLine(Lijn, hx, this.Height, hx, this.Height - breed);
			}
			finally
			{
				if(Lijn != null)
					((IDisposable)Lijn).Dispose();
			}
		}
	}
}
