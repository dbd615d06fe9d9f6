/*
 * Draws a grid of hue and saturation swatches and lets the user pick one by clicking or dragging.
 * Mouse events on the marker are shifted into panel coordinates and re-raised on the panel, so
 * both paths end in TrackPosition, which moves the marker, converts the point with PosToHSL and
 * raises ValueChanged. Setting HSL from outside only moves the marker and raises nothing; picked
 * values always carry L of 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RGBHSL = AColorDialogPM.RGBHSL;

namespace AColorDialog
{
    /// <summary>
    /// 彩色版Ｈ＆Ｓ调色板(包装自Panel).
    /// </summary>
    class HSPanel : Panel
    {

	#region event ValueChanged

	public event EventHandler ValueChanged;

	#endregion

        private Panel pnlMarker;

	private RGBHSL.HSL hsl;

	/// <summary>
	/// Starts far outside the grid so the first click never matches it and is always handled.
	/// </summary>
	private Point lastMouseLocation = new Point(9999, 9999);

	/// <summary>
	/// Pixel extent used by both directions of the mapping; it matches where FillHS ends, with the
	/// last swatch at (168, 132).
	/// </summary>
	private int maxX = 168;
	private int maxY = 132;
	private Point max;

	public HSPanel()
	{
	    pnlMarker = new MarkerPanel();
	    pnlMarker.Size = new Size(19, 19);
	    pnlMarker.ForeColor = Color.White;

	    pnlMarker.MouseDown += new MouseEventHandler(pnlMarker_MouseDown);
	    pnlMarker.MouseMove += new MouseEventHandler(pnlMarker_MouseMove);

	    MouseDown += new MouseEventHandler(HSLPanel_MouseDown);
	    MouseMove += new MouseEventHandler(HSLPanel_MouseMove);

	    Controls.Add(pnlMarker);
	}

	void HSLPanel_MouseMove(object sender, MouseEventArgs e)
	{
	    // Only a held left button drags; plain hovering changes nothing.
	    if (e.Button == MouseButtons.Left)
	    {
		TrackPosition(e);
	    }
	}

	void pnlMarker_MouseDown(object sender, MouseEventArgs e)
	{
	    // The marker sits over the grid, so its events must reach the panel for clicks and drags
	    // on top of it to work.
	    OnMouseDown(Transform(e));
	}

	void pnlMarker_MouseMove(object sender, MouseEventArgs e)
	{
	    OnMouseMove(Transform(e));
	}

	private MouseEventArgs Transform(MouseEventArgs e)
	{
	    int x = e.X + pnlMarker.Location.X;
	    int y = e.Y + pnlMarker.Location.Y;
	    return new MouseEventArgs(e.Button, e.Clicks, x, y, e.Delta);
	}

	private void HSLPanel_MouseDown(object sender, MouseEventArgs e)
	{
	    TrackPosition(e);
	}

	private void TrackPosition(MouseEventArgs e)
	{
	    //当前坐标与上一次坐标相同, 既认为光标没有移动
	    if (lastMouseLocation == e.Location)
	    {
		return;
	    }

	    lastMouseLocation = e.Location;

	    SetMarkerPos(e.Location);

	    HSL = PosToHSL(e.Location);

	    OnValueChanged();
	}

	private void SetMarkerPos(Point p)
	{
	    // These center the 19-pixel marker on the point (-19 / 2 is -9 in integer division); the
	    // center is then kept within 0..maxY and 0..maxX+4, so (200, 50) becomes location (163,
	    // 41).
	    int dx = -pnlMarker.Width / 2;
	    int dy = -pnlMarker.Height / 2;

	    p.Offset(dx, dy);
	    if (p.Y < dy)
		p.Y = dy;
	    if (p.Y > maxY + dy)
		p.Y = maxY + dy;
	    if (p.X < dx)
		p.X = dx;
	    if (p.X > maxX + dx + 4)
		p.X = maxX + dx + 4;

	    pnlMarker.Location = p;
	}

	private void OnValueChanged()
	{
	    if (ValueChanged != null)
		ValueChanged(this, new EventArgs());
	}

	public RGBHSL.HSL HSL
	{
	    get { return hsl; }
	    set
	    {
		hsl = value;

		Point p = new Point();
		// H 0.5 and S 0.25 place the marker's center at (84, 99).
		p.X = (int)(hsl.H * maxX);
		p.Y = (int)((1d - hsl.S) * maxY);
		SetMarkerPos(p);

	    }
	}

	/// <summary>
	/// 将给定坐标点转化为hsl.
	/// </summary>
	private RGBHSL.HSL PosToHSL(Point p)
	{
	    // This is the inverse of the HSL setter, and L is always 0. H and S are clamped to 0..1,
	    // so a point outside the grid maps to the nearest edge.
	    double h = Math.Max(0d, Math.Min(1d, (double)p.X / maxX));
	    double s = Math.Max(0d, Math.Min(1d, 1 - (double)p.Y / maxY));
	    return new RGBHSL.HSL(h, s, 0);
	}

	protected override void OnPaint(PaintEventArgs e)
	{
	    base.OnPaint(e);
	    FillHS(e.Graphics);
	}

	private void FillHS(Graphics g)
	{
	    Rectangle r = new Rectangle();
	    // 43 columns (h 0 to 252 in steps of 6) of 33 rows (s 256 down to 0 in steps of 8), each
	    // swatch 4 pixels square, so saturation falls from top to bottom.
	    for (int h = 0; h <= 256; h += 6)
	    {
		r = new Rectangle(4 * (h / 6), 0, 4, 4);
		for (int s = 256; s >= 0; s -= 8)
		{
		    using (Brush b = new SolidBrush(RGBHSL.HSL_to_RGB(new RGBHSL.HSL(h / 255F, s / 255F, 0.50196078F))))
		    {
			g.FillRectangle(b, r);
		    }
		    r.Offset(0, 4);
		}
	    }
	    max = r.Location;
	}

	private void DrawLbar(Graphics g, double h, double s)
	{
	    Rectangle rec = new Rectangle(max, new Size(4, 4));
	    rec.Offset(12, 0);
	    rec.Width = 12;

	    for (int l = 0; l <= 256; l += 8)
	    {
		rec.Offset(0, -4);
		using (Brush b = new SolidBrush(RGBHSL.HSL_to_RGB(new RGBHSL.HSL(h, s, l / 256F))))
		{
		    g.FillRectangle(b, rec);
		}
	    }

	}

    }
}
