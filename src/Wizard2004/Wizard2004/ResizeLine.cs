using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	#region ResizeLine

	/// <summary>
	/// Represents one line on resize area of survey page. 
	/// <seealso cref="SurveyPageMargin"/> defines list of <see cref="ResizeLine"/>
	/// </summary>
	[DebuggerDisplay("#{Order} {PercentValue} '{MarginType}' visible={Visible}")]
	public class ResizeLine
	{
		#region Fields

		/// <summary> Sets order of resize line. 1 is top line </summary>
		private int _iOrder;
		private bool      _bIsOnFarEdge = false;

		private static Single _flHeight = 423.33f;
		/// <summary>
		/// Handle thickness is half the handle length: 423.33 / 2 = 211.665. It depends on
		/// _flHeight, so _flHeight must stay declared above it for static initialization order.
		/// </summary>
		private static Single _flWidth = _flHeight / 2f;
		private static Single _flCenter = _flHeight / 2f;
		/// <summary>
		/// Half the thickness (about 105.83), used to center each handle across the line.
		/// </summary>
		private static Single _flMargin = _flWidth / 2f;

		private static RectangleF _noRectangle = new RectangleF(0, 0, 0, 0);

		/// <summary>Can be set to suppress drawing</summary>
		private bool _bVisible = false;
		/// <summary>Can move/resize this line?</summary>
		private bool _bEnabled = false;

		
		/// <summary>Type of the line</summary>
		private ResizeLineEnum _eMarginType;
		/// <summary>Orientation of the line</summary>
		private OrientationEnum _Orientation;

		/// <summary> Tool tip for resize line</summary>
		private string _sToolTip = "";

		/// <summary>Percent Margin of the line in band of resize</summary>
		private double _dbPercentValue = 0;
		private bool _fIsNew;
		private bool _captured;

		/// <summary>Outline path of resize line, for mouse hittest </summary>
		GraphicsPath _Outline =  new GraphicsPath();


		#endregion

		/// <summary>
		/// A margin line of the given kind and orientation; order counts the lines of one
		/// orientation from the top or left, and a line on the far edge keeps its distance from
		/// the bottom or right when the chart is resized. It starts hidden and fixed.
		/// </summary>
		public ResizeLine(ResizeLineEnum marginType, OrientationEnum orientation, int order, bool isOnFarEdge)
		{
			_eMarginType = marginType;
			_Orientation = orientation;
			_iOrder = order;
			_bIsOnFarEdge = isOnFarEdge;
		}

		/// <summary>
		/// A copy of the given line, with an outline of its own.
		/// </summary>
		public ResizeLine(ResizeLine other)
		{
			FieldCopy.CopyAll(this, other, typeof(ResizeLine));
			_Outline = new GraphicsPath();
		}

		
		#region Properties
		/// <summary> Sets order of resize line. 0 is top line </summary>
		public int Order
		{
			get { return _iOrder; }
			set { _iOrder = value; }
		}
		
		public bool IsOnFarEdge
		{
			get { return _bIsOnFarEdge; }
			set { _bIsOnFarEdge = value; }
		}

		public bool IsNew
		{
			get { return _fIsNew; }
			set { _fIsNew = value; }
		}

		public double PercentValue
		{
			get { return _dbPercentValue; }
			// Rounded to 5 decimals, so 0.1234567 is stored as 0.12346. Equality checks in
			// EqualsTo compare the rounded value.
			set { _dbPercentValue = Math.Round(value, 5); }
		}

		public string ToolTip
		{
			get { return _sToolTip; }
			set { _sToolTip = value; }
		}

		public bool Capture
		{
			get
			{
				return _captured;
			}
			set
			{
				_captured = value;
			}
		}

		/// <summary>Can be set to suppress drawing</summary>
		public bool Visible
		{
			get { return _bVisible; }
			set { _bVisible = value; }
		}

		/// <summary>Can move/resize this line?</summary>
		public bool Enabled
		{
			get { return _bEnabled; }
			set { _bEnabled = value; }
		}

		/// <summary>Type of the line</summary>
		public ResizeLineEnum MarginType
		{
			get { return _eMarginType; }
		}

		/// <summary>Orientation of the line</summary>
		public OrientationEnum Orientation
		{
			get { return _Orientation; }
		}

		#endregion

		#region Drawing
		/// <summary>
		/// Renders the line in graphics
		/// </summary>
		public void Draw(Graphics g, SizeF size)
		{
			PointF p1 = new PointF();
			PointF p2 = new PointF();
			
			if (_Orientation == OrientationEnum.Vertical)
			{
				// PercentValue is a fraction of the area, so 0.25 on a width of 800 puts the line
				// at X = 200. It is not limited to 0..1 here.
				p1.X = (Single)PercentValue * size.Width;
				p1.Y = 0;
				p2.X = (Single)PercentValue * size.Width;
				p2.Y = size.Height;
			}
			else
			{
				p1.X = 0;
				p1.Y = (Single)PercentValue * size.Height;
				p2.X = size.Width;
				p2.Y = (Single)PercentValue * size.Height;
			}

			DrawResizeLine(g, p1, p2);
		}

		/// <summary>
		/// Draw Resize line
		/// </summary>
		/// <param name="p1">Point Start</param>
		/// <param name="p2">Point End</param>
		private void DrawResizeLine(Graphics g, PointF p1, PointF p2)
		{
			if (!Visible)
				return;

			// if line is captured
			if (Capture)
			{
				// A new pen is assumed on each access, because the using block disposes it after
				// the line is drawn.
				using (Pen p = WizardPens.ResizeLineSelectedPen)
					WizDrawingUtilities.DrawLine(g, p, p1, p2, true);
			}
			else
			{
				using (Pen defPen = WizardPens.ResizeLinePen)
					WizDrawingUtilities.DrawLine(g, defPen, p1, p2, true);
			}

			// Disabled lines skip the handles and keep their old outline. IsOutlineVisible rejects
			// them anyway.
			if (!Enabled)
				return;

			// Get the path of resize element
			RectangleF pg1 = _noRectangle;
			RectangleF pg2 = _noRectangle;
			if (_Orientation == OrientationEnum.Horizontal)
			{
				SizeF ps = new SizeF(_flHeight, _flWidth);
				
				pg1 = new RectangleF(new PointF(p1.X, p1.Y - _flMargin), ps);
				// The far handle ends exactly at p2, so both handles lie inside the line's span.
				pg2 = new RectangleF(new PointF(p2.X - _flHeight, p2.Y - _flMargin), ps);
			}
			else if (_Orientation == OrientationEnum.Vertical)
			{
				SizeF ps = new SizeF(_flWidth, _flHeight);
				pg1 = new RectangleF(new PointF(p1.X - _flMargin, p1.Y), ps);
				// Vertical handles swap the dimensions: they are _flWidth wide and _flHeight tall.
				pg2 = new RectangleF(new PointF(p2.X - _flMargin, p2.Y - _flHeight), ps);
			}

			// Draw hatched rectangles on the resize parts
			try
			{
				if (Capture)
				{
					// Blue hatch
					using (Brush dark = new HatchBrush(HatchStyle.SmallCheckerBoard, Color.SteelBlue, Color.DarkGray))
					{
						WizDrawingUtilities.FillRectangle(g, dark, pg1);
						WizDrawingUtilities.FillRectangle(g, dark, pg2);
					}
				}
				else
				{
					// Gray
					using (Brush light = new HatchBrush(HatchStyle.SmallCheckerBoard, Color.SlateGray, Color.DarkGray))
					{
						WizDrawingUtilities.FillRectangle(g, light, pg1);
						WizDrawingUtilities.FillRectangle(g, light, pg2);
					}
				}
			}
			catch (Exception ex)
			{
				Shell.Logger.LogError(Wizard2003.MessagesEn.ResizeLine_DrawResizeLine_An_error_occured, ex);
			}

			// The outline is rebuilt on every enabled draw, so hit tests use the last drawn size.
			// Before the first draw it is an empty path.
			_Outline = null;
			_Outline = new GraphicsPath();
			_Outline.StartFigure();
			// If a drawing error was logged above, the handles are still added, so hit testing
			// keeps working.
			_Outline.AddRectangle(pg1);
			_Outline.AddRectangle(pg2);
			_Outline.CloseFigure();
		}
		#endregion

		#region OutlineHit test

		/// <summary>
		/// Hit test outline path of resize element
		/// </summary>
		/// <returns>True if resize line outline visible in area</returns>
		public bool IsOutlineVisible(PointF point)
		{
			// Hidden but enabled lines can still hit using their last outline.
			if (!Enabled)
				return false;

			return WizDrawingUtilities.HitTestResizeLine(_Outline, point);
		}
		#endregion

		#region Debug
		/// <summary>
		/// Writes mismatches to debug output
		/// </summary>
		public bool EqualsTo(object obj)
		{
			// If obj is not a ResizeLine, a is null and the field access below throws
			// NullReferenceException.
			ResizeLine a = obj as ResizeLine;

			EqLogger l = new EqLogger(typeof(ResizeLine));
			try
			{
				// Fields are compared only when at least one line is enabled. Two disabled lines
				// log nothing.
				if (_bEnabled || a._bEnabled)
				{
					EqLogger.Log("_bEnabled", _bEnabled, a._bEnabled);
					EqLogger.Log("_dbPercentValue", _dbPercentValue, a._dbPercentValue);
					EqLogger.Log("_eMarginType", _eMarginType, a._eMarginType);
				}
			}
			finally
			{
				((IDisposable)l).Dispose();
			}

			// The result is whatever EqLogger.LastResult holds after disposal. With both lines
			// disabled, no comparison runs here.
			return EqLogger.LastResult;
		}		
		#endregion
	}
	#endregion


}
