/*
 * Shows a vertical lightness bar for the current hue and saturation, with a small marker beside it
 * that the user drags to pick L. Callers push H and S with SetHS, or all three with SetHSL, which
 * also moves the marker; neither raises ValueChanged, which only mouse input fires after
 * TrackPosition updates L. Both directions of the mapping use the band from y = 4 to Height - 5.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using RGBHSL = AColorDialogPM.RGBHSL;

namespace AColorDialog
{
    /// <summary>
    /// 彩色L调色板
    /// </summary>
    class LPanel : Panel
    {
	private MarkerPanelT pnlMarker = new MarkerPanelT();

	public RGBHSL.HSL HSL
	{
	    get { return hs; }
	}
	/// <summary>
	/// Repaints the bar for the new hue and saturation but leaves L and the marker as they were.
	/// </summary>
	public void SetHS(RGBHSL.HSL HSL)
	{
	    hs.H = HSL.H;
	    hs.S = HSL.S;
	    Invalidate();
	}
	public void SetHSL(RGBHSL.HSL HSL)
	{
	    hs.H = HSL.H;
	    hs.S = HSL.S;
	    hs.L = HSL.L;
	    Invalidate();
	    // Inverse of the mapping in TrackPosition: with Height 150, L 0.5 gives 0.5 * 141 + 4,
	    // which becomes 74 after truncation.
	    SetMarkerPos((int)((1 - hs.L) * (Height - 4 - 5) + 4));
	}

	private RGBHSL.HSL hs = new RGBHSL.HSL(.5, .5, .5);//请保证修改在AColorDialog操作完之后再调用.
	public event EventHandler ValueChanged;

	private void OnValueChanged()
	{
	    if (ValueChanged != null)
		ValueChanged(this, new EventArgs());
	}
	public LPanel()
	{
	    pnlMarker.Size = new Size(9, 9);
	    pnlMarker.Location = new Point(12, 12);
	    pnlMarker.ForeColor = Color.Black;

	    pnlMarker.MouseDown += new MouseEventHandler(pnlMarker_MouseDown);
	    pnlMarker.MouseMove += new MouseEventHandler(pnlMarker_MouseMove);

	    MouseDown += new MouseEventHandler(LPanel_MouseDown);
	    MouseMove += new MouseEventHandler(LPanel_MouseMove);

	    Controls.Add(pnlMarker);
	}

	void pnlMarker_MouseDown(object sender, MouseEventArgs e)
	{
	    // Forwarded in panel coordinates so that dragging the marker itself keeps moving it.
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

	/// <summary>
	///  拖动时进行的动作.
	/// </summary>
	void LPanel_MouseMove(object sender, MouseEventArgs e)
	{
	    if (e.Button == MouseButtons.Left)
	    {
		TrackPosition(e);
	    }
	}
	/// <summary>
	/// 按下鼠标时的动作.
	/// </summary>
	void LPanel_MouseDown(object sender, MouseEventArgs e)
	{
	    TrackPosition(e);
	}

	/// <summary>
	///  跟踪鼠标.
	/// </summary>
	private void TrackPosition(MouseEventArgs e)
	{
	    int y = e.Y;
	    if (y > Height - 5)
		y = Height - 5;
	    if (y < 4)
		y = 4;

	    SetMarkerPos(y);
	    // y is clamped like the marker, so L stays within 0..1. With Height
	    // 150, y = 4 gives 1 and y = 145 gives 0.
	    hs.L = 1 - (double)(y - 4) / (Height - 4 - 5);

	    OnValueChanged();
	}

	/// <summary>
	/// 设置游标的位置.
	/// </summary>
	private void SetMarkerPos(int y)
	{
	    if (y > Height - 5)
		y = Height - 5;
	    if (y < 4)
		y = 4;

	    // Centers the 9-pixel marker on y, just right of the 12-pixel-wide bar.
	    pnlMarker.Location = new Point(12, y - pnlMarker.Height / 2);
	}

	#region overrie OnPaint

	protected override void OnPaint(PaintEventArgs e)
	{
	    base.OnPaint(e);
	    DrawLbar(e.Graphics, HSL.H, HSL.S);
	}

	/// <summary>
	///  绘制 L 条.   h: 0~1   s: 0~1
	/// </summary>
	private void DrawLbar(Graphics g, double h, double s)
	{
	    // Starts below the bottom strip; each step moves up 4 before filling, so 33 strips run
	    // from L 0 at the bottom to L 1 at the top, 132 pixels in all.
	    Rectangle rec = new Rectangle(new Point(0, Height - 4), new Size(12, 4));
	    for (int l = 0; l <= 256; l += 8)
	    {
		rec.Offset(0, -4);
		using (Brush b = new SolidBrush(RGBHSL.HSL_to_RGB(new RGBHSL.HSL(h, s, l / 256F))))
		{
		    g.FillRectangle(b, rec);
		}
	    }
	}

	#endregion

    }
}
