/*
 * Draws a palette of hexagon cells: rings around a centre cell, two large grey cells and a zigzag
 * row of small grey ones. The user picks a cell by clicking or by dragging with the left button.
 * Every cell is kept in the wheel list, which OnPaint fills and TrackMousePosition searches. A
 * small framed panel marks the chosen cell, and mouse events over it are passed back into this
 * control's own handlers. Setting Color only moves the marker; picking also raises ValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

namespace AColorDialogPM
{
	public class ucRGB : System.Windows.Forms.UserControl
	{
		private static System.Random r = new Random();
		private Color color;		

		/// <summary>
		/// Horizontal half-step and vertical step between neighbouring cell centres, and the radius
		/// of a normal cell.
		/// </summary>
		private int offsetX = 7;
		private int offsetY = 12;
		private int size = 9;
		
		private List<ColorHexagon> wheel = new System.Collections.Generic.List<ColorHexagon>();		

		/// <summary>
		/// Starts far outside the control, so the first mouse event is not taken as a repeat.
		/// </summary>
		private Point lastMouseLocation = new Point(9999, 9999);

        private System.ComponentModel.IContainer components;
        private Panel panel1;

		public event System.EventHandler ValueChanged;

		public System.Drawing.Color Color
		{
			get
			{
				return color;
			}
			// The marker is shown only when some cell has exactly the same ARGB value; otherwise
			// it stays hidden. ValueChanged is not raised.
			set
			{
				color = value;

				panel1.Visible = false;
				foreach(AColorDialogPM.ColorHexagon hex in wheel)
				{
					if(hex.Color.ToArgb() == color.ToArgb())
					{
						SetMarkerPosition(hex);
						break;
					}
				}
			}
		}		

		public ucRGB()
		{
			InitializeComponent();			
			CreateWheel();

			panel1.Width = size * 2;
			panel1.Height = size * 2;
			panel1.BackColor = Color.FromArgb(0);
			panel1.MouseDown += new MouseEventHandler(panel1_MouseDown);
			panel1.MouseMove +=new MouseEventHandler(panel1_MouseMove);
			panel1.Paint += new PaintEventHandler(panel1_Paint);
            panel1.Visible = false;
		}		
		
		private void panel1_Paint(object sender, PaintEventArgs e)
		{
			AColorDialogPM.ColorHexagon hex = new ColorHexagon(Color.Transparent, new Point(panel1.Size.Width / 2, panel1.Size.Height / 2), panel1.Size.Height / 2 - 2);

			// Black frame on light colours (brightness 0.5 or more), white on dark ones.
			using(Pen pen = new Pen(Color.GetBrightness() >= 0.5 ? System.Drawing.Color.Black : System.Drawing.Color.White, 2))
			{
				hex.DrawFrame(e.Graphics, pen);
			}
		}
		

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
		
			foreach(ColorHexagon hex in wheel)
			{
				hex.Fill(e.Graphics);
			}
		}

		private void panel1_MouseMove(object sender, MouseEventArgs e)
		{			
            // Adds the panel's location to convert panel coordinates into this control's: (3,4) on
            // a marker at (91,41) becomes (94,45).
            int X = e.X + panel1.Location.X;
            int Y = e.Y + panel1.Location.Y;
            MouseEventArgs e2 = new MouseEventArgs(e.Button, e.Clicks, X, Y, e.Delta);
			OnMouseMove(e2);
		}


		private void panel1_MouseDown(object sender, MouseEventArgs e)
		{
			int X = e.X + panel1.Location.X;
            int Y = e.Y + panel1.Location.Y;
            MouseEventArgs e2 = new MouseEventArgs(e.Button, e.Clicks, X, Y, e.Delta);
			OnMouseDown(e2);
		}	

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			TrackMousePosition(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if(e.Button == MouseButtons.Left)
			{
				TrackMousePosition(e);
			}		
		}

		private void TrackMousePosition(MouseEventArgs e)
		{
            // Ignores a repeat at the same point, including a second press without moving.
            if (lastMouseLocation == e.Location)
            {
                return;
            }

            lastMouseLocation = e.Location;
			
            ColorHexagon hexFounded = null;
			double minDistance = 999999;
				
			// Keeps the closest cell whose centre lies within its Edge of the pointer. A point
			// between cells matches none and leaves the colour unchanged.
			foreach(ColorHexagon hex in wheel)
			{				
				double distance = hex.Distance(e.Location);				
				if(minDistance > distance && distance <= hex.Edge)
				{
					minDistance = distance;
					hexFounded = hex;					
				}
			}

			if(null != hexFounded)
			{
				SetMarkerPosition(hexFounded);
				this.color = hexFounded.Color;
				OnValueChanged();
			}		
			
		}

		private void OnValueChanged()
		{
			if(ValueChanged != null)
			{
				ValueChanged(this, new System.EventArgs());
			}
		}

		private void SetMarkerPosition(ColorHexagon hex)
		{
			panel1.Visible = true;
				
			Point p = hex.Center;			
			// Top-left is the centre minus Edge on both axes, and the side is 2·Edge+1: centre
			// (100,50) with Edge 9 gives location (91,41) and a 19×19 panel.
			p.Offset(-hex.Edge, -hex.Edge);
			panel1.Location = p;
			panel1.Width = hex.Edge * 2 + 1;
			panel1.Height = hex.Edge * 2 + 1;
		}

		private void CreateWheel()
		{			
			ColorHexagon.ColorIdx = 0;

			// rect is (98, 81), so the centre cell sits at (98, 81) and rings 6 down to 1 are laid
			// around it.
			Size rect = new Size(offsetX * 7 * 2, (int)(size * 1.5 * 6));
			Point start = new Point(rect);
			Point center = start;
			Point labelCenter = start;
						
			AddHex(start, size);
			for(int i = 6; i >= 1; i--)
			{				
				AddHSeq(i, size, start);
			}
			
			// Moves to (22, 189) for the large cell with the first GrayScale entry. The last entry
			// goes 151 pixels to the right, at (173, 189). GrayScale needs at least 16 entries.
			center.Offset(-rect.Width + (int)(size * 2.5), rect.Height + size * 3);
			labelCenter = center;
						
			int v;

			v = ColorHexagon.GrayScale[0];
			wheel.Add(new ColorHexagon(Color.FromArgb(v, v, v), center, size * 2));

			int x = rect.Width * 2 - (size * 5);	
			center.Offset(x, 0);

			v = ColorHexagon.GrayScale[ColorHexagon.GrayScale.Length - 1];
			wheel.Add(new ColorHexagon(Color.FromArgb(v, v, v), center, size * 2));

			// The small grey row starts at (48, 185) and uses entries 1 to 15. It steps 7 to the
			// right each time, alternating between y 197 and y 185.
			labelCenter.Offset((x - offsetX * 2 * 7) / 2, -(size / 2));									
			
			for (int i = 1; i < 16; i++)
			{
				v = ColorHexagon.GrayScale[i];
				wheel.Add(new ColorHexagon(Color.FromArgb(v, v, v), labelCenter, size));
				labelCenter.Offset(offsetX, offsetY * ((i % 2 == 0) ? -1 : 1));
			}
		}

		/// <summary>
		/// center arrives by value, so every ring starts from the field's centre. It then moves
		/// left by 14·count and walks six sides: up-right, right, down-right, down-left, left and
		/// up-left.
		/// </summary>
		private void AddHSeq(int count, int size, Point center)
		{
			center.Offset(-offsetX * 2 * count, 0);
			AddSeq(ref center, count    , size, offsetX, -offsetY);
			AddSeq(ref center, count    , size, offsetX * 2    , 0);
			AddSeq(ref center, count    , size, offsetX,  offsetY);
			AddSeq(ref center, count    , size, -offsetX,  offsetY);
			AddSeq(ref center, count    , size, -offsetX * 2    , 0);
			AddSeq(ref center, count + 1, size, -offsetX, -offsetY);
		}

		private void AddSeq(ref Point start, int count, int size, int offsetX, int offsetY)
		{
			for(int i = 0; i < count; i++)
			{
				AddHex(start, size);		
				start.Offset(offsetX, offsetY);
			}
		}		

		private void AddHex(Point center, int radius)
		{			
			Color c = Color.FromArgb((int)(0xff000000 + r.Next(0xFFFFFF)));
			wheel.Add(new ColorHexagon(c, center, radius));
		}

		#region Vom Kомpоnten-Designer generierter Code		
		/// <summary> 
		/// Die verwendeten Ressourcen frei geben.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Designer generierter Код
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf не mit dem Codeeditor geändert werden.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucRGB));
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();

            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ucRGB
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ucRGB";
            this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
