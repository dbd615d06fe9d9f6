using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	/// <summary>
	/// An automatic label placed by one of its corners at a given point and rotated about that
	/// point.
	/// </summary>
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

		/// <summary>
		/// Stores the new area, alignment and anchor point, then recalculates the corners at once.
		/// </summary>
		public void ResetAlignment(Graphics g, RectangleF homeRect, PlacedLabelAlignment alignment, PointF position)
		{
			drawingArea = homeRect;
			this.alignment = alignment;
			this.position = position;
			CalculateLabelPosition(g);
		}

		protected internal override void CalculateLabelPosition(Graphics g)
		{
			// While editing, the corners are left as they are so edits are not overwritten.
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
			float num = position.X;
			float num2 = position.Y;
			// Moves the top-left corner so the chosen corner lands on position; e.g. LowerRight at
			// (100,50) with text 40x10 starts at (60,40).
			switch (alignment)
			{
			case PlacedLabelAlignment.LowerLeft:
				num = position.X;
				num2 = position.Y - stringSize.Height;
				break;
			case PlacedLabelAlignment.LowerRight:
				num = position.X - stringSize.Width;
				num2 = position.Y - stringSize.Height;
				break;
			// position is already the top-left corner.
			case PlacedLabelAlignment.UpperLeft:
				break;
			case PlacedLabelAlignment.UpperRight:
				num = position.X - stringSize.Width;
				num2 = position.Y;
				break;
			default:
				throw new ArgumentException("The value of PlacedLabelAlignment passed in is not a recognized element of the PlacedLabelAlignment enumeration.", alignment.ToString());
			}
			RectangleF homeRect = new RectangleF(num, num2, stringSize.Width, stringSize.Height);
			PointF[] array = new PointF[4];
			PointF[] array2 = array;
			array2[0] = new PointF(homeRect.Left, homeRect.Top);
			array2[1] = new PointF(homeRect.Left, homeRect.Bottom);
			array2[2] = new PointF(homeRect.Right, homeRect.Bottom);
			array2[3] = new PointF(homeRect.Right, homeRect.Top);
			if (rotation != 0)
			{
				Matrix matrix = new Matrix();
				matrix.Reset();
				// Rotation is about position, so the anchored corner stays fixed.
				WizDrawingUtilities.RotateAt(g, matrix, rotation, position, MatrixOrder.Append);
				matrix.TransformPoints(array2);
			}
			for (int i = 0; i < 4; i++)
			{
				boundaryPoints[i] = array2[i];
			}
		}

		/// <summary>
		/// Placed labels always take their corners from the alignment and anchor point.
		/// </summary>
		protected internal override void RecalculatePosition(Graphics g)
		{
			CalculateLabelPosition(g);
		}
	}
}
