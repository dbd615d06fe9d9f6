/*
 * Keeps a label at a user-chosen place. Four boundary points, listed upper-left, lower-left,
 * lower-right, upper-right, are rebuilt from the measured display string, the stored upper-left
 * anchor and the rotation. TransferFrom turns another label into this kind, copying its corners
 * and display string and remembering an automatic label's area and alignment as the place it came
 * from. RepositionLabel moves the label into an area by a ContentAlignment or to a point, and
 * CheckFit remeasures the text, optionally letting the fitter wrap it. previousDrawingArea holds
 * the path rectangle from the last fit or point move.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	[Serializable]
	public abstract class ManualLabel : Label
	{
		/// <summary>
		/// Fitter used by CheckFit when word wrap is on; TransferFrom sets it, and CheckFit skips
		/// it when null.
		/// </summary>
		protected ILabelFitter labelFitter;

		/// <summary>
		/// Area the label was placed from: the automatic label's area after a transfer, or the area
		/// given to the area overload of RepositionLabel.
		/// </summary>
		protected RectangleF originalDrawingArea;

		/// <summary>
		/// Path rectangle stored by TransferFrom, a wrapped CheckFit or the point overload of
		/// RepositionLabel; CheckFit without wrap tests against it.
		/// </summary>
		protected RectangleF previousDrawingArea;

		protected ContentAlignment originalAlignment;

		protected PointF originalRotationPoint;

		protected PlacedLabelAlignment originalPlacedLabelAlignment;

		protected ManualLabel()
		{
		}

		/// <summary>
		/// Takes over another label's corners, text, fonts and flags for a converted label; an
		/// automatic label's place is kept as the place to return to.
		/// </summary>
		protected void TransferFrom(Label label, bool asianVertical)
		{
			// Allocated before GetManualLabelProperties, which writes all four slots.
			boundaryPoints = new PointF[4];
			GetManualLabelProperties(label);
			// The display string is converted only when the requested orientation differs from the
			// source's; otherwise it is cloned.
			bool fromAsian = label.currentDisplayString is AsianVerticalDisplayString;
			if (asianVertical && !fromAsian)
				ConvertFromWesternDisplayString(label);
			else if (!asianVertical && fromAsian)
				ConvertFromAsianDisplayString(label);
			else
				CloneDisplayString(label);
			// An automatic source's area and alignment are recorded; any other label leaves these
			// fields unchanged.
			CenteredAutomaticLabel centered = label as CenteredAutomaticLabel;
			if (centered != null)
				UpdateFromParent(centered.DrawingArea, centered.Alignment);
			PlacedAutomaticLabel placed = label as PlacedAutomaticLabel;
			if (placed != null)
				UpdateFromParent(placed.DrawingArea, placed.Alignment, placed.Position);
			previousDrawingArea = GetPathRect();
			labelFitter = new ManualHorizLeftVertCenter(this);
		}

		public RectangleF OriginalDrawingArea
		{
			get
			{
				return originalDrawingArea;
			}
			set
			{
				originalDrawingArea = value;
			}
		}

		public RectangleF PreviousDrawingArea
		{
			get
			{
				return previousDrawingArea;
			}
		}

		protected void GetManualLabelProperties(Label label)
		{
			boundaryPoints[0] = label.UpperLeft;
			boundaryPoints[1] = label.LowerLeft;
			boundaryPoints[2] = label.LowerRight;
			boundaryPoints[3] = label.UpperRight;
			rotation = label.Rotation;
			cjkvFamily = label.CJKVFamily;
			nonCJKVFamily = label.NonCJKVFamily;
			stringAlignment = Label.ConvertToStringAlignment(label.TextAlignment);
			visible = label.Visible;
			selected = label.Selected;
			opaque = label.Opaque;
			isMovable = label.IsMovable;
		}

		public bool CheckFit(Graphics g, float fontSizeInPoints, bool wordWrap)
		{
			// Throws while editing, before any display string is touched.
			if (editing)
			{
				throw new WizardEditedLabelException(this, WizardResourceManager.String("Label_Method_Error"));
			}
			// A size of zero or less keeps the original string's font size.
			if (fontSizeInPoints > 0f)
			{
				originalDisplayString.SetFontSize(fontSizeInPoints);
			}
			// Each fit starts from a fresh copy of the original, so earlier wrapping does not
			// build up.
			currentDisplayString = (DisplayString)originalDisplayString.Clone();
			RecalculatePosition(g);
			// Without wrap the result comes from the base CheckFit against the last stored area,
			// and previousDrawingArea is not updated.
			if (!wordWrap)
			{
				return CheckFit(previousDrawingArea);
			}
			// If the fitter reports failure, its changes are discarded by recloning the original;
			// the method still returns true.
			if (labelFitter != null && !labelFitter.DoFit(g, fontSizeInPoints))
			{
				currentDisplayString = (DisplayString)originalDisplayString.Clone();
			}
			RecalculatePosition(g);
			previousDrawingArea = GetPathRect();
			return true;
		}

		public void RepositionLabel(Graphics g, RectangleF drawingArea, ContentAlignment anchoring, int rotation)
		{
			// Accepts -359 to 359; the rotation is stored before the string is measured.
			if (System.Math.Abs(rotation) >= 360)
			{
				throw new ArgumentOutOfRangeException("rotation", "Rotation must be between -359 and 359 degrees");
			}
			this.rotation = rotation;
			currentDisplayString.CalculateLinesAndMeasureString(g, stringAlignment);
			SizeF stringSize = currentDisplayString.StringSize;
			float x = 0f;
			float y = 0f;
			originalDrawingArea = drawingArea;
			// Picks the unrotated upper-left corner. Example: area Left 10, Width 100, text width
			// 40 with TopCenter gives x = 10 + (100 - 40) / 2 = 40; right and bottom alignments
			// subtract a further 0.01 from the edge.
			switch (anchoring)
			{
			case ContentAlignment.TopLeft:
				x = drawingArea.Left;
				y = drawingArea.Top;
				break;
			case ContentAlignment.TopCenter:
				x = drawingArea.Left + (drawingArea.Width - stringSize.Width) / 2f;
				y = drawingArea.Top;
				break;
			case ContentAlignment.TopRight:
				x = drawingArea.Right - stringSize.Width - 0.01f;
				y = drawingArea.Top;
				break;
			case ContentAlignment.MiddleLeft:
				x = drawingArea.Left;
				y = drawingArea.Top + (drawingArea.Height - stringSize.Height) / 2f;
				break;
			case ContentAlignment.MiddleCenter:
				x = drawingArea.Left + (drawingArea.Width - stringSize.Width) / 2f;
				y = drawingArea.Top + (drawingArea.Height - stringSize.Height) / 2f;
				break;
			case ContentAlignment.MiddleRight:
				x = drawingArea.Right - stringSize.Width - 0.01f;
				y = drawingArea.Top + (drawingArea.Height - stringSize.Height) / 2f;
				break;
			case ContentAlignment.BottomLeft:
				x = drawingArea.Left;
				y = drawingArea.Bottom - stringSize.Height - 0.01f;
				break;
			case ContentAlignment.BottomCenter:
				x = drawingArea.Left + (drawingArea.Width - stringSize.Width) / 2f - 0.0001f;
				y = drawingArea.Bottom - stringSize.Height - 0.01f;
				break;
			case ContentAlignment.BottomRight:
				x = drawingArea.Right - stringSize.Width - 0.01f;
				y = drawingArea.Bottom - stringSize.Height - 0.01f;
				break;
			default:
				throw new ArgumentException("The passed in ContentAlignment constant is not recognized.", anchoring.ToString());
			}
			RectangleF homeRect = new RectangleF(x, y, stringSize.Width, stringSize.Height);
			boundaryPoints[0] = new PointF(homeRect.Left, homeRect.Top);
			boundaryPoints[1] = new PointF(homeRect.Left, homeRect.Bottom);
			boundaryPoints[2] = new PointF(homeRect.Right, homeRect.Bottom);
			boundaryPoints[3] = new PointF(homeRect.Right, homeRect.Top);
			// Corners are rotated about the unrotated upper-left corner; unlike the point
			// overload, previousDrawingArea is left as it was.
			if (rotation != 0)
			{
				Matrix matrix = new Matrix();
				WizDrawingUtilities.RotateAt(g, matrix, rotation, boundaryPoints[0], MatrixOrder.Append);
				matrix.TransformPoints(boundaryPoints);
			}
		}

		public void RepositionLabel(Graphics g, PointF upperLeft, int rotation)
		{
			if (System.Math.Abs(rotation) >= 360)
			{
				throw new ArgumentOutOfRangeException("rotation", "Rotation must be between -359 and 359 degrees");
			}
			this.rotation = rotation;
			// Only the anchor is set; RecalculatePosition rebuilds the other three corners from
			// the measured size and rotation.
			boundaryPoints[0] = upperLeft;
			RecalculatePosition(g);
			previousDrawingArea = GetPathRect();
		}

		protected internal override void RecalculatePosition(Graphics g)
		{
			// Builds an axis-aligned box of the measured size at boundaryPoints[0] and rotates it,
			// so only the box size follows changes in the text.
			currentDisplayString.CalculateLinesAndMeasureString(g, stringAlignment);
			SizeF stringSize = currentDisplayString.StringSize;
			// The anchor is used as stored, so repeated calls leave the label in place.
			Matrix transform = new Matrix();
			PointF[] pts = new PointF[1];
			pts[0] = boundaryPoints[0];
			transform.TransformPoints(pts);
			PointF anchor = pts[0];
			RectangleF homeRect = new RectangleF(anchor.X, anchor.Y, stringSize.Width, stringSize.Height);
			PointF[] corners = new PointF[4];
			corners[0] = new PointF(homeRect.Left, homeRect.Top);
			corners[1] = new PointF(homeRect.Left, homeRect.Bottom);
			corners[2] = new PointF(homeRect.Right, homeRect.Bottom);
			corners[3] = new PointF(homeRect.Right, homeRect.Top);
			// The pivot is the upper-left corner.
			if (rotation != 0)
			{
				Matrix matrix = new Matrix();
				matrix.Reset();
				WizDrawingUtilities.RotateAt(g, matrix, rotation, corners[0], MatrixOrder.Append);
				matrix.TransformPoints(corners);
			}
			for (int i = 0; i < 4; i++)
			{
				boundaryPoints[i] = corners[i];
			}
		}

		/// <summary>
		/// Only records where an automatic label sat; the corners are not moved.
		/// </summary>
		public void UpdateFromParent(RectangleF AutomaticDrawArea, ContentAlignment AutomaticContentAlignment)
		{
			originalDrawingArea = AutomaticDrawArea;
			originalAlignment = AutomaticContentAlignment;
		}

		/// <summary>
		/// Placed-label variant that also keeps the point and corner alignment the automatic label
		/// was positioned by.
		/// </summary>
		public void UpdateFromParent(RectangleF AutomaticDrawArea, PlacedLabelAlignment alignment, PointF rotationPoint)
		{
			originalDrawingArea = AutomaticDrawArea;
			originalPlacedLabelAlignment = alignment;
			originalRotationPoint = rotationPoint;
		}
	}
}
