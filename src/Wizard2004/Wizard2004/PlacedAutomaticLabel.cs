/*
 * Places an automatic label by a point and a corner. ResetAlignment stores the area, the corner
 * alignment and the point, then CalculateLabelPosition measures the text and lays its box so the
 * chosen corner sits on the point. The box is rotated about that point and its four corners are
 * written to boundaryPoints; RecalculatePosition simply reruns this.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	[Serializable]
	public abstract class PlacedAutomaticLabel : AutomaticLabel
	{
		protected PlacedLabelAlignment alignment;

		protected PointF position;

		internal PlacedLabelAlignment Alignment
		{
			get
			{
				return alignment;
			}
		}

		internal PointF Position
		{
			get
			{
				return position;
			}
		}

		protected PlacedAutomaticLabel(RectangleF homeRect, int rotation, TextAlignment textAlignment, bool visible)
			: base(homeRect, rotation, textAlignment, visible)
		{
		}

		protected PlacedAutomaticLabel()
		{
		}

		public void ResetAlignment(Graphics g, RectangleF homeRect, PlacedLabelAlignment alignment, PointF position)
		{
			drawingArea = homeRect;
			this.alignment = alignment;
			this.position = position;
			CalculateLabelPosition(g);
		}

		protected internal override void CalculateLabelPosition(Graphics g)
		{
			// While editing, the stored corners are left untouched.
			if (editing)
			{
				return;
			}
			if (System.Math.Abs(rotation) >= 360)
			{
				throw new ArgumentOutOfRangeException("rotation", "Rotation must be between -359 and 359 degrees");
			}
			currentDisplayString.CalculateLinesAndMeasureString(g, stringAlignment);
			SizeF stringSize = currentDisplayString.StringSize;
			float left = position.X;
			float top = position.Y;
			// Example: LowerRight at point (100, 50) with text 40 by 10 gives left 60, top 40, so
			// the box's lower-right corner is the point; UpperLeft keeps the point as the
			// upper-left.
			switch (alignment)
			{
			case PlacedLabelAlignment.LowerLeft:
				left = position.X;
				top = position.Y - stringSize.Height;
				break;
			case PlacedLabelAlignment.LowerRight:
				left = position.X - stringSize.Width;
				top = position.Y - stringSize.Height;
				break;
			case PlacedLabelAlignment.UpperLeft:
				break;
			case PlacedLabelAlignment.UpperRight:
				left = position.X - stringSize.Width;
				top = position.Y;
				break;
			default:
				throw new ArgumentException("The value of PlacedLabelAlignment passed in is not a recognized element of the PlacedLabelAlignment enumeration.", alignment.ToString());
			}
			RectangleF homeRect = new RectangleF(left, top, stringSize.Width, stringSize.Height);
			PointF[] corners = new PointF[4];
			corners[0] = new PointF(homeRect.Left, homeRect.Top);
			corners[1] = new PointF(homeRect.Left, homeRect.Bottom);
			corners[2] = new PointF(homeRect.Right, homeRect.Bottom);
			corners[3] = new PointF(homeRect.Right, homeRect.Top);
			// The pivot is the placement point, not the box's corner, so the chosen corner stays
			// on the point under any rotation.
			if (rotation != 0)
			{
				Matrix matrix = new Matrix();
				matrix.Reset();
				WizDrawingUtilities.RotateAt(g, matrix, rotation, position, MatrixOrder.Append);
				matrix.TransformPoints(corners);
			}
			for (int i = 0; i < 4; i++)
			{
				boundaryPoints[i] = corners[i];
			}
		}

		protected internal override void RecalculatePosition(Graphics g)
		{
			CalculateLabelPosition(g);
		}
	}
}
