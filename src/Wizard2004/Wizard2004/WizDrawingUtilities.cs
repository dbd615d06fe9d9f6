/*
 * Wraps GDI+ drawing calls and supplies the layout geometry for labels, leader lines and arrows on
 * a chart surface whose coordinates are treated as himetrics. Every drawing wrapper follows one
 * pattern. It saves the pen width and converts it from points unless told it is already himetric,
 * calls the matching hook delegate when DrawToPP is set, and then, locked on the Graphics, draws
 * directly or, under a Display page unit, converts pen, coordinates and fonts to pixels through
 * Conv first. Annotation drawing classifies where a label sits against its base, builds a
 * connection path from that class and strokes it through DrawPath. Public static fields set in the
 * static constructor hold the layout sizes all of this shares.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Input;

namespace Wizard2004
{
	public class WizDrawingUtilities
	{
		/// <summary>
		/// Holds the same value as the arrow tip length written as a literal in DrawArrow.
		/// </summary>
		private const float ImpulseDivider = 564.444f;

		private const double CHART_BLACK_CRITERIA = 0.5;

		private const double CHART_WHITE_CRITERIA = 0.2;

		/// <summary>
		/// Its value matches the literal step used by NudgeItem.
		/// </summary>
		private const float ARROW_SHIFT = 17.64f;

		public static bool UseBWSubstitution;

		/// <summary>
		/// Gate read by the drawing wrappers: while true, each wrapper also forwards its call to
		/// its PP hook. It is set through DrawToPP.
		/// </summary>
		private static bool _drawToPP;

		/// <summary>
		/// Minimum gap, 50 by default, that NeedAnnotationLines requires between a label and a base
		/// above or below it before a leader line is wanted.
		/// </summary>
		public static int AnnotationDelta;

		/// <summary>
		/// Defaults to 120. In CreateConnectionPath a shown pin moves the base end of the
		/// connection by this amount, but only on a base wider (for horizontal ends) or taller (for
		/// vertical ends) than it.
		/// </summary>
		public static int ANCHOR_SIZE;

		/// <summary>
		/// Defaults to 200. It is the smallest elbow DrawAnnotationLines accepts, and the
		/// horizontal margin the RelativePosition methods require before they call a label left or
		/// right of its base.
		/// </summary>
		public static float SIDE_ELBOW_SIZE;

		public static float ELBOWS_DISTANCE;

		public const float HimetricsPerPt = 35.27778f;

		/// <summary>
		/// Divisor of HimetricsPerPoint, 1 by default, so the property then equals HimetricsPerPt.
		/// A zero value makes the float division give infinity rather than throw.
		/// </summary>
		public static float CHART_SCALE_FACTOR;

		public static float CHART_SCALE_WIDTH_FACTOR;

		public static float CHART_SCALE_HEIGHT_FACTOR;

		/// <summary>
		/// Hook delegates for PP output. Each wrapper calls its hook with the arguments it
		/// received: the pen width already converted to himetrics where that applies, and the
		/// coordinates not yet converted to pixels. The calls have no null check, so an unassigned
		/// hook reached while DrawToPP is true throws NullReferenceException.
		/// </summary>
		public static WizDrawingUtilities.PPDrawRectangleMethod1 PPDrawRectangle1;

		public static WizDrawingUtilities.PPDrawRectangleMethod2 PPDrawRectangle2;

		public static WizDrawingUtilities.PPDrawRectangleMethod3 PPDrawRectangle3;

		public static WizDrawingUtilities.PPDrawRectangleMethod4 PPDrawRectangle4;

		public static WizDrawingUtilities.PPFillRectangleMethod1 PPFillRectangle1;

		public static WizDrawingUtilities.PPFillRectangleMethod2 PPFillRectangle2;

		public static WizDrawingUtilities.PPFillRectangleMethod3 PPFillRectangle3;

		public static WizDrawingUtilities.PPFillRectangleMethod4 PPFillRectangle4;

		public static WizDrawingUtilities.PPDrawLineMethod1 PPDrawLine1;

		public static WizDrawingUtilities.PPDrawLineMethod2 PPDrawLine2;

		public static WizDrawingUtilities.PPDrawLineMethod3 PPDrawLine3;

		public static WizDrawingUtilities.PPDrawLineMethod4 PPDrawLine4;

		public static WizDrawingUtilities.PPDrawLinesMethod1 PPDrawLines1;

		public static WizDrawingUtilities.PPDrawLinesMethod2 PPDrawLines2;

		public static WizDrawingUtilities.PPDrawPathMethod PPDrawPath;

		public static WizDrawingUtilities.PPFillPathMethod PPFillPath;

		public static WizDrawingUtilities.PPFillRegionMethod PPFillRegion;

		public static WizDrawingUtilities.PPDrawEllipseMethod1 PPDrawEllipse1;

		public static WizDrawingUtilities.PPDrawEllipseMethod2 PPDrawEllipse2;

		public static WizDrawingUtilities.PPDrawEllipseMethod3 PPDrawEllipse3;

		public static WizDrawingUtilities.PPDrawEllipseMethod4 PPDrawEllipse4;

		public static WizDrawingUtilities.PPFillEllipseMethod1 PPFillEllipse1;

		public static WizDrawingUtilities.PPFillEllipseMethod2 PPFillEllipse2;

		public static WizDrawingUtilities.PPFillEllipseMethod3 PPFillEllipse3;

		public static WizDrawingUtilities.PPFillEllipseMethod4 PPFillEllipse4;

		public static WizDrawingUtilities.PPDrawStringMethod1 PPDrawString1;

		public static WizDrawingUtilities.PPDrawStringMethod2 PPDrawString2;

		public static WizDrawingUtilities.PPDrawStringMethod3 PPDrawString3;

		public static WizDrawingUtilities.PPDrawStringMethod4 PPDrawString4;

		public static WizDrawingUtilities.PPDrawStringMethod5 PPDrawString5;

		public static WizDrawingUtilities.PPDrawStringMethod6 PPDrawString6;

		/// <summary>
		/// Recomputed on every read, so a change to CHART_SCALE_FACTOR applies at once. Example: a
		/// factor of 2 gives 35.27778 / 2 = 17.63889.
		/// </summary>
		public static float HimetricsPerPoint
		{
			get
			{
				return 35.27778f / WizDrawingUtilities.CHART_SCALE_FACTOR;
			}
		}

		/// <summary>
		/// Setting this turns hook forwarding on or off for every later wrapper call in the
		/// process, because the backing field is static.
		/// </summary>
		public static bool DrawToPP
		{
			get
			{
				return WizDrawingUtilities._drawToPP;
			}
			set
			{
				WizDrawingUtilities._drawToPP = value;
			}
		}

		/// <summary>
		/// Sets the defaults the layout code relies on. These are public static fields, so any
		/// caller can change them later, and the change reaches every later layout and drawing
		/// call.
		/// </summary>
		static WizDrawingUtilities()
		{
			WizDrawingUtilities.UseBWSubstitution = false;
			WizDrawingUtilities.AnnotationDelta = 50;
			WizDrawingUtilities.ANCHOR_SIZE = 120;
			WizDrawingUtilities.SIDE_ELBOW_SIZE = 200f;
			WizDrawingUtilities.ELBOWS_DISTANCE = 100f;
			WizDrawingUtilities.CHART_SCALE_FACTOR = 1f;
			WizDrawingUtilities.CHART_SCALE_WIDTH_FACTOR = 1f;
			WizDrawingUtilities.CHART_SCALE_HEIGHT_FACTOR = 1f;
		}

		/// <summary>
		/// The result is container.Contains(item): true only when item lies wholly inside, with
		/// touching edges allowed. newLocation is not read.
		/// </summary>
		public static bool ValidMoveLocation(PointF newLocation, RectangleF item, RectangleF container)
		{
			return container.Contains(item);
		}

		/// <summary>
		/// Moves a point one fixed step of 17.64 per multiplier in the arrow-key direction; Up
		/// subtracts from Y and Down adds to it. Example: Key.Left with NudgeMultiplier 5 moves X
		/// from 1000 to 911.8. Any other key returns the point unchanged. A zero multiplier gives
		/// no move, and a negative one moves the opposite way.
		/// </summary>
		public static PointF NudgeItem(Key keyCode, PointF oldLocation, int NudgeMultiplier = 1)
		{
			PointF newLocation = oldLocation;
			switch (keyCode)
			{
				case Key.Left:
				{
					newLocation.X = newLocation.X - 17.64f * (float)NudgeMultiplier;
					break;
				}
				case Key.Up:
				{
					newLocation.Y = newLocation.Y - 17.64f * (float)NudgeMultiplier;
					break;
				}
				case Key.Right:
				{
					newLocation.X = newLocation.X + 17.64f * (float)NudgeMultiplier;
					break;
				}
				case Key.Down:
				{
					newLocation.Y = newLocation.Y + 17.64f * (float)NudgeMultiplier;
					break;
				}
				default:
				{
					newLocation = oldLocation;
					break;
				}
			}
			return newLocation;
		}

		/// <summary>
		/// Checks one axis only. With byHeight, each rect's top and bottom must lie within rect's
		/// top and bottom; otherwise each rect's left and right must lie within rect's left and
		/// right, and the other axis is ignored. It returns false at the first rect that sticks
		/// out, and true for an empty array.
		/// </summary>
		public static bool RectsInBounds(RectangleF[] rects, RectangleF rect, bool byHeight)
		{
			float left;
			float top;
			float right;
			float bottom;
			int i;
			left = rect.X;
			top = rect.Y;
			right = rect.Right;
			bottom = rect.Bottom;
			for (i = 0; i < rects.Length; i++)
			{
				RectangleF rectangleF = rects[i];
				if (byHeight)
				{
					if (rectangleF.Y < top || rectangleF.Bottom > bottom)
					{
						return false;
					}
				}
				else if (rectangleF.X < left || rectangleF.Right > right)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Location plus half the size; a negative width or height puts the center left of or above
		/// Location.
		/// </summary>
		public static PointF CenterOfRectangle(RectangleF rect)
		{
			float x = rect.Location.X + rect.Width / 2f;
			float y = rect.Location.Y + rect.Height / 2f;
			return new PointF(x, y);
		}

		/// <summary>
		/// Sends drawing exceptions to Shell.Logger with a fixed message and rethrows nothing, so
		/// the caller carries on after logging.
		/// </summary>
		public static void DrawingError(Exception ex)
		{
			Shell.Logger.LogError("Drawing error.", ex);
		}

		/// <summary>
		/// Walks the list in order and returns the first object HitTest accepts, so among
		/// overlapping objects the earlier entry wins; null means no hit. Each element is cast to
		/// ISelectable, so an element of another type throws InvalidCastException when the loop
		/// reaches it.
		/// </summary>
		public static ISelectable HitTestObjects(PointF pt, ArrayList selectableObjs)
		{
			int i;
			for (i = 0; i < selectableObjs.Count; i++)
			{
				ISelectable item = (ISelectable)selectableObjs[i];
				if (WizDrawingUtilities.HitTest(item, pt))
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Places a copy of rect, keeping its size, so that the side named by achorPt meets
		/// targetPt; unlisted anchors leave rect as it was. A result not wholly inside boundingRect
		/// is clipped to it, which shrinks it rather than moving it, and gives an empty rect when
		/// the two don't overlap. Example: a 400 by 200 rect with target (1000, 500) and
		/// MiddleCenter gives (800, 400, 400, 200).
		/// </summary>
		public static RectangleF AlignRect(RectangleF rect, PointF targetPt, RectPointEnum achorPt, RectangleF boundingRect)
		{
			RectangleF empty = rect;
			switch (achorPt)
			{
				// BottomCenter puts the top edge on the target Y, centered on the target X, so the
				// rect lies below the target.
				case RectPointEnum.BottomCenter:
				{
					empty.X = targetPt.X - rect.Width / 2f;
					empty.Y = targetPt.Y;
					break;
				}
				// CenterLeft puts the right edge on the target X, centered vertically, so the rect
				// lies left of the target.
				case RectPointEnum.CenterLeft:
				{
					empty.X = targetPt.X - rect.Width;
					empty.Y = targetPt.Y - (rect.Bottom - rect.Top) / 2f;
					break;
				}
				// CenterRight puts the left edge on the target X, so the rect lies right of the
				// target.
				case RectPointEnum.CenterRight:
				{
					empty.X = targetPt.X;
					empty.Y = targetPt.Y - (rect.Bottom - rect.Top) / 2f;
					break;
				}
				// TopCenter puts the bottom edge on the target Y, so the rect lies above the
				// target.
				case RectPointEnum.TopCenter:
				{
					empty.X = targetPt.X - rect.Width / 2f;
					empty.Y = targetPt.Y - rect.Height;
					break;
				}
				case RectPointEnum.MiddleCenter:
				{
					empty.X = targetPt.X - (rect.Right - rect.Left) / 2f;
					empty.Y = targetPt.Y - (rect.Bottom - rect.Top) / 2f;
					break;
				}
				default:
				{
					empty = rect;
					break;
				}
			}
			if (!boundingRect.Contains(empty))
			{
				empty.Intersect(boundingRect);
			}
			return empty;
		}

		/// <summary>
		/// Places the rect exactly as the other overload does, but the bounding step runs only for
		/// SideEnum.Top. For that side the rect is first slid up so its bottom is not below
		/// boundingRect's bottom, and then clipped if it is still outside. For any other
		/// shiftDirection the placed rect comes back unchanged, even when it leaves boundingRect.
		/// </summary>
		public static RectangleF AlignRect(RectangleF rect, PointF targetPt, RectPointEnum achorPt, RectangleF boundingRect, SideEnum shiftDirection)
		{
			RectangleF empty = rect;
			switch (achorPt)
			{
				case RectPointEnum.BottomCenter:
				{
					empty.X = targetPt.X - rect.Width / 2f;
					empty.Y = targetPt.Y;
					break;
				}
				case RectPointEnum.CenterLeft:
				{
					empty.X = targetPt.X - rect.Width;
					empty.Y = targetPt.Y - (rect.Bottom - rect.Top) / 2f;
					break;
				}
				case RectPointEnum.CenterRight:
				{
					empty.X = targetPt.X;
					empty.Y = targetPt.Y - (rect.Bottom - rect.Top) / 2f;
					break;
				}
				case RectPointEnum.TopCenter:
				{
					empty.X = targetPt.X - rect.Width / 2f;
					empty.Y = targetPt.Y - rect.Height;
					break;
				}
				case RectPointEnum.MiddleCenter:
				{
					empty.X = targetPt.X - (rect.Right - rect.Left) / 2f;
					empty.Y = targetPt.Y - (rect.Bottom - rect.Top) / 2f;
					break;
				}
				default:
				{
					empty = rect;
					break;
				}
			}
			if (shiftDirection == SideEnum.Top)
			{
				// Example: with a bounding bottom of 1000, a placed rect at Y 900 with height 200
				// ends at 1100, so Y becomes 800. A rect taller than the bounds then overflows at
				// the top and is clipped by the Intersect below.
				if (empty.Bottom > boundingRect.Bottom)
				{
					empty.Y = boundingRect.Bottom - empty.Height;
				}
				if (!boundingRect.Contains(empty))
				{
					empty.Intersect(boundingRect);
				}
			}
			return empty;
		}

		/// <summary>
		/// Top, Left and Right map to the side of the same name. Every other value, Bottom
		/// included, falls through to Bottom.
		/// </summary>
		public static SideEnum GetSideFromSearchDirection(ReduceSideEnum searchDirection)
		{
			switch (searchDirection)
			{
				case ReduceSideEnum.Top:
				{
					return SideEnum.Top;
				}
				case ReduceSideEnum.Left:
				{
					return SideEnum.Left;
				}
				case ReduceSideEnum.Right:
				{
					return SideEnum.Right;
				}
			}
			return SideEnum.Bottom;
		}

		/// <summary>
		/// The region is cloned so the caller's region stays unchanged, and the clone is
		/// intersected with rect. The intersection is then compared on g with rect's own region.
		/// Equal means rect lies wholly inside region, which gives false. The result is true
		/// whenever any part of rect is outside region, and that includes a rect that does not
		/// touch region at all.
		/// </summary>
		public static bool RectIntersectsOccupiedArea(Region region, RectangleF rect, Graphics g)
		{
			bool isInside;
			Region overlap = region.Clone();
			overlap.Intersect(rect);
			isInside = (new Region(rect)).Equals(overlap, g);
			return !isInside;
		}

		/// <summary>
		/// A point counts as a hit when it lies on the outline widened to the resize-line pen's
		/// width, or anywhere inside the path's fill. The pen from WizardPens.ResizeLinePen is
		/// disposed once the test is done.
		/// </summary>
		public static bool HitTestResizeLine(GraphicsPath path, PointF pt)
		{
			bool hit;
			using (Pen resizeLinePen = WizardPens.ResizeLinePen)
			{
				hit = (path.IsOutlineVisible(pt, resizeLinePen) ? true : path.IsVisible(pt));
			}
			return hit;
		}

		/// <summary>
		/// Hidden objects never hit. Contains is consulted only when Visible is true.
		/// </summary>
		public static bool HitTest(ISelectable selectableObj, PointF pt)
		{
			if (!selectableObj.Visible || !selectableObj.Contains(pt))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Follows RectangleF.Contains, so a test rect touching the outer edges still counts as
		/// contained.
		/// </summary>
		public static bool IsRectContained(RectangleF testRect, RectangleF outerRect)
		{
			return outerRect.Contains(testRect);
		}

		/// <summary>
		/// Only the four corners are tested for visibility in the path, and points between them are
		/// not checked. The first corner that fails ends the test with false.
		/// </summary>
		public static bool IsRectContained(RectangleF testRect, GraphicsPath path)
		{
			if (path.IsVisible(new PointF(testRect.Right, testRect.Top)) && path.IsVisible(new PointF(testRect.Left, testRect.Top)) && path.IsVisible(new PointF(testRect.Left, testRect.Bottom)))
			{
				if (!path.IsVisible(new PointF(testRect.Right, testRect.Bottom)))
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Draws a straight leader from a round shape to its label. Without isScatter, no line is
		/// drawn when the label overlaps basePath's area at all. With isScatter,
		/// NeedAnnotationLines decides, using basePath's bounds and the center-ellipse anchor. The
		/// line runs to the label point that faces the shape, and starts radius away from center
		/// toward that point, so it leaves from the circle's edge rather than from its center.
		/// </summary>
		public static void DrawAnnotationLines(Graphics g, Pen p, GraphicsPath basePath, PointF center, float radius, RectangleF labelRect, bool isScatter = false)
		{
			RectangleF rectangleF;
			Region region;
			RectPointEnum rectPointEnum;
			PointF footPoint;
			SmoothingMode smoothingMode;
			rectangleF = basePath.GetBounds();
			// The path's region intersected with the label rect; an empty result, measured on g,
			// means the two do not overlap.
			region = new Region(basePath);
			region.Intersect(labelRect);
			if (!isScatter && !region.IsEmpty(g) || isScatter && !WizDrawingUtilities.NeedAnnotationLines(rectangleF, labelRect, 0f, AnnotationAnchorTypeEnum.anchorCenterEllipse))
			{
				return;
			}
			// RelativePosition with elbow size 0 gives where the label lies against the shape's
			// bounds. FlipRelativePosition turns that into the label's side facing the shape; a
			// label above, for example, yields its BottomCenter point.
			rectPointEnum = WizDrawingUtilities.FlipRelativePosition(WizDrawingUtilities.RelativePosition(rectangleF, labelRect, 0f));
			footPoint = WizDrawingUtilities.PerpendicularFootPoint(center, ObjectSelectionGraphics.CalculatePoint(labelRect, rectPointEnum), radius);
			// The smoothing mode is saved here and restored in finally, so an exception in
			// DrawLine cannot leave g antialiased.
			smoothingMode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			try
			{
				WizDrawingUtilities.DrawLine(g, p, footPoint, ObjectSelectionGraphics.CalculatePoint(labelRect, rectPointEnum), false);
			}
			finally
			{
				g.SmoothingMode = smoothingMode;
			}
		}

		/// <summary>
		/// Draws a leader from a fixed basePoint to the label, skipped when basePath's bounds
		/// wholly contain the label. The base is modeled as a label-sized rectangle built from
		/// basePoint, and the line runs from basePoint to the label point that faces it.
		/// </summary>
		public static void DrawAnnotationLines(Graphics g, Pen p, GraphicsPath basePath, PointF basePoint, RectangleF labelRect, AnnotationAnchorTypeEnum anchorBase)
		{
			RectPointEnum rectPointEnum;
			if (!WizDrawingUtilities.IsLinesToBeDrawn(basePath, labelRect))
			{
				return;
			}
			rectPointEnum = WizDrawingUtilities.FlipRelativePosition(WizDrawingUtilities.RelativePosition(ObjectSelectionGraphics.ConvertPointToRect(basePoint, labelRect.Size), labelRect, 0f));
			WizDrawingUtilities.DrawLine(g, p, basePoint, ObjectSelectionGraphics.CalculatePoint(labelRect, rectPointEnum), false);
		}

		/// <summary>
		/// Uses the default SIDE_ELBOW_SIZE elbow with the proximity check on.
		/// </summary>
		public static void DrawAnnotationLines(Graphics g, Pen p, RectangleF baseRect, RectangleF labelRect, AnnotationAnchorTypeEnum anchorBase, float labelLineHeight, bool showPin)
		{
			WizDrawingUtilities.DrawAnnotationLines(g, p, baseRect, labelRect, anchorBase, labelLineHeight, showPin, WizDrawingUtilities.SIDE_ELBOW_SIZE, true);
		}

		/// <summary>
		/// Uses the caller's elbow size with the proximity check on; the full overload raises sizes
		/// below SIDE_ELBOW_SIZE.
		/// </summary>
		public static void DrawAnnotationLines(Graphics g, Pen p, RectangleF baseRect, RectangleF labelRect, AnnotationAnchorTypeEnum anchorBase, float labelLineHeight, bool showPin, float elbowSize)
		{
			WizDrawingUtilities.DrawAnnotationLines(g, p, baseRect, labelRect, anchorBase, labelLineHeight, showPin, elbowSize, true);
		}

		/// <summary>
		/// Draws an elbowed leader between a base rectangle and its label. elbowSize is clamped up
		/// to SIDE_ELBOW_SIZE, so 150 becomes 200 with the defaults. With useAnnotationDelta true,
		/// NeedAnnotationLines can veto the line; with it false, the path is always built. Nothing
		/// is drawn if g or p is null, or if the path is null, which CreateConnectionPath returns
		/// when the label is classified as Contains.
		/// </summary>
		public static void DrawAnnotationLines(Graphics g, Pen p, RectangleF baseRect, RectangleF labelRect, AnnotationAnchorTypeEnum anchorBase, float labelLineHeight, bool showPin, float elbowSize, bool useAnnotationDelta)
		{
			GraphicsPath graphicsPath;
			if (elbowSize < WizDrawingUtilities.SIDE_ELBOW_SIZE)
			{
				elbowSize = WizDrawingUtilities.SIDE_ELBOW_SIZE;
			}
			if (useAnnotationDelta && !WizDrawingUtilities.NeedAnnotationLines(baseRect, labelRect, elbowSize, anchorBase))
			{
				return;
			}
			graphicsPath = WizDrawingUtilities.CreateConnectionPath(baseRect, labelRect, anchorBase, showPin, elbowSize, labelLineHeight);
			if (g != null && graphicsPath != null && p != null)
			{
				WizDrawingUtilities.DrawPath(g, p, graphicsPath, false);
			}
		}

		private static PointF[] CreateConnectionElbow(PointF start, PointF end, float xDelta, float elbowSize)
		{
			return WizDrawingUtilities.CreateConnectionElbow(start, end, xDelta, elbowSize, false);
		}

		/// <summary>
		/// Builds a four-point polyline from end (the label point): out horizontally by xDelta,
		/// vertically to start's Y, then horizontally to start. The jog goes right of end when
		/// start is at or right of end, or when forceDefaultStart is set, and left otherwise.
		/// Example: start (1000, 500), end (200, 100) and xDelta 200 give (200, 100), (400, 100),
		/// (400, 500), (1000, 500).
		/// </summary>
		private static PointF[] CreateConnectionElbow(PointF start, PointF end, float xDelta, float elbowSize, bool forceDefaultStart)
		{
			PointF[] pointFArray = new PointF[4];
			int index = 0;
			float xOffset = (start.X - end.X >= 0f | forceDefaultStart ? xDelta : -xDelta);
			pointFArray.SetValue(end, index++);
			pointFArray.SetValue(new PointF(end.X + xOffset, end.Y), index++);
			pointFArray.SetValue(new PointF(end.X + xOffset, start.Y), index++);
			pointFArray.SetValue(new PointF(start.X, start.Y), index++);
			return pointFArray;
		}

		/// <summary>
		/// Builds the leader for a label tied to one side of its base, starting at the label and
		/// ending at the base's anchor point for anchorBase. If that point's X lies strictly
		/// between the label's left and right X, the result is a two-point vertical line from the
		/// label's top or bottom edge straight to the anchor. Otherwise a three-point elbow leaves
		/// the label's nearer side at its top plus half of elbowSize, runs horizontally to the
		/// anchor's X, and then goes to the anchor. Relations outside the listed cases, such as
		/// Contains, return null.
		/// </summary>
		private static PointF[] CreateConnectionSideCaseElbow(RectangleF baseRect, RectangleF labelRect, RelativePositionEnum baseLabelRelation, AnnotationAnchorTypeEnum anchorBase, float elbowSize)
		{
			PointF[] pointFArray;
			PointF pointOnRect;
			float labelEdgeY;
			int index = 0;
			switch (anchorBase)
			{
				case AnnotationAnchorTypeEnum.anchorTop:
				{
					pointOnRect = ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.TopCenter);
					break;
				}
				case AnnotationAnchorTypeEnum.anchorBottom:
				{
					pointOnRect = ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.BottomCenter);
					break;
				}
				case AnnotationAnchorTypeEnum.anchorRight:
				{
					pointOnRect = ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.CenterRight);
					break;
				}
				case AnnotationAnchorTypeEnum.anchorLeft:
				{
					pointOnRect = ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.CenterLeft);
					break;
				}
				// Anchors without a side of their own fall back to the origin as the base point.
				default:
				{
					pointOnRect = new PointF(0f, 0f);
					break;
				}
			}
			// A label above the base meets the line at its bottom edge; every other listed
			// relation uses the top edge.
			switch (baseLabelRelation)
			{
				case RelativePositionEnum.Top:
				case RelativePositionEnum.TopLeft:
				case RelativePositionEnum.TopRight:
				{
					labelEdgeY = ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.BottomCenter).Y;
					break;
				}
				case RelativePositionEnum.Bottom:
				case RelativePositionEnum.Left:
				case RelativePositionEnum.Right:
				case RelativePositionEnum.BottomLeft:
				case RelativePositionEnum.BottomRight:
				{
					labelEdgeY = ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopCenter).Y;
					break;
				}
				default:
				{
					return null;
				}
			}
			if (pointOnRect.X > ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopLeft).X && pointOnRect.X < ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopRight).X)
			{
				pointFArray = new PointF[2];
				pointFArray.SetValue(new PointF(pointOnRect.X, labelEdgeY), index++);
				pointFArray.SetValue(new PointF(pointOnRect.X, pointOnRect.Y), index++);
				return pointFArray;
			}
			pointFArray = new PointF[3];
			// An anchor at or left of the label's left X uses the label's left side; otherwise the
			// right side is used. The middle point's X works out to pointOnRect.X, because the
			// side X cancels. Example with elbowSize 200: a label whose top is at 1000 puts the
			// horizontal run at Y 1100.
			if (pointOnRect.X - labelRect.Location.X <= 0f)
			{
				pointFArray.SetValue(new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterLeft).X, ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopLeft).Y + elbowSize / 2f), index++);
				pointFArray.SetValue(new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterLeft).X - (ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterLeft).X - pointOnRect.X), ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopLeft).Y + elbowSize / 2f), index++);
			}
			else
			{
				pointFArray.SetValue(new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).X, ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopRight).Y + elbowSize / 2f), index++);
				pointFArray.SetValue(new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).X - (ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).X - pointOnRect.X), ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopRight).Y + elbowSize / 2f), index++);
			}
			pointFArray.SetValue(pointOnRect, index++);
			return pointFArray;
		}

		/// <summary>
		/// Turns the label's position relative to the base into the label point that faces the
		/// base. A label above returns BottomCenter, any left position returns CenterRight, and any
		/// right position returns CenterLeft. Everything else, Bottom and Contains included,
		/// returns TopCenter.
		/// </summary>
		private static RectPointEnum FlipRelativePosition(RelativePositionEnum relativePos)
		{
			switch (relativePos)
			{
				case RelativePositionEnum.Top:
				{
					return RectPointEnum.BottomCenter;
				}
				case RelativePositionEnum.Left:
				case RelativePositionEnum.TopLeft:
				case RelativePositionEnum.BottomLeft:
				{
					return RectPointEnum.CenterRight;
				}
				case RelativePositionEnum.Right:
				case RelativePositionEnum.TopRight:
				case RelativePositionEnum.BottomRight:
				{
					return RectPointEnum.CenterLeft;
				}
			}
			return RectPointEnum.TopCenter;
		}

		/// <summary>
		/// The angle is in whole degrees, measured from the positive X axis toward growing Y.
		/// Example: center (100, 100), angle 90 and radius 50 give (100, 150), up to float rounding
		/// of cos 90°.
		/// </summary>
		public static PointF GetPointOnCircle(PointF center, int angle, float radius)
		{
			float x;
			float y;
			double radians = WizDrawingUtilities.RadiansFromDegrees((double)angle);
			x = Convert.ToSingle((double)radius * Math.Cos(radians) + (double)center.X);
			y = Convert.ToSingle((double)radius * Math.Sin(radians) + (double)center.Y);
			return new PointF(x, y);
		}

		/// <summary>
		/// Example: 180 gives π, and 45 gives about 0.7854.
		/// </summary>
		public static double RadiansFromDegrees(double angle)
		{
			return angle * 3.1415926535897931 / 180;
		}

		/// <summary>
		/// Returns the point at distance length from pt on the line toward ptOnLine. Vertical and
		/// horizontal lines are handled first, so no slope is divided by zero. Otherwise dx =
		/// sqrt(length² / (1 + slope²)) is the X offset for that length, and of the two candidates
		/// pt ± (dx, slope·dx) the one nearer ptOnLine wins. Example: pt (0, 0), ptOnLine (3, 4)
		/// and length 5 give slope 4/3, dx 3, candidates (3, 4) and (-3, -4), and the result (3,
		/// 4).
		/// </summary>
		private static PointF PerpendicularFootPoint(PointF pt, PointF ptOnLine, float length)
		{
			double slope;
			double dx;
			// When the two points coincide, this branch is taken and returns pt with length
			// subtracted from Y.
			if (ptOnLine.X - pt.X == 0f)
			{
				if (pt.Y < ptOnLine.Y)
				{
					return new PointF(pt.X, pt.Y + length);
				}
				return new PointF(pt.X, pt.Y - length);
			}
			if (ptOnLine.Y - pt.Y == 0f)
			{
				if (pt.X < ptOnLine.X)
				{
					return new PointF(pt.X + length, pt.Y);
				}
				return new PointF(pt.X - length, pt.Y);
			}
			slope = Convert.ToDouble(ptOnLine.Y - pt.Y) / Convert.ToDouble(ptOnLine.X - pt.X);
			dx = Math.Sqrt(Math.Pow((double)length, 2) / (1 + Convert.ToDouble(Math.Pow(slope, 2))));
			PointF plusPoint = new PointF(Convert.ToSingle((double)pt.X + dx), Convert.ToSingle((double)pt.Y + slope * dx));
			PointF minusPoint = new PointF(Convert.ToSingle((double)pt.X - dx), Convert.ToSingle((double)pt.Y - slope * dx));
			double plusDistance = Math.Sqrt(Math.Pow((double)(ptOnLine.X - plusPoint.X), 2) + Math.Pow((double)(ptOnLine.Y - plusPoint.Y), 2));
			// The comparison is strict, so at equal distances minusPoint, the minus-side candidate,
			// is returned.
			if (Math.Sqrt(Math.Pow((double)(ptOnLine.X - minusPoint.X), 2) + Math.Pow((double)(ptOnLine.Y - minusPoint.Y), 2)) > plusDistance)
			{
				return plusPoint;
			}
			return minusPoint;
		}

		/// <summary>
		/// No line is drawn when the label sits wholly inside the bounding box of the path; a label
		/// that only overlaps the box still gets one.
		/// </summary>
		private static bool IsLinesToBeDrawn(GraphicsPath e, RectangleF labelRect)
		{
			if (e.GetBounds().Contains(labelRect))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// For the four side anchors, a line is unwanted when the label covers the base's anchor
		/// point, or when base and label share that edge after rounding to two decimals; tops of
		/// 100.004 and 100.001, for example, both round to 100.00. Other anchors fall through to
		/// the geometry tests below.
		/// </summary>
		public static bool NeedAnnotationLines(RectangleF baseRect, RectangleF labelRect, float elbowSize, AnnotationAnchorTypeEnum anchorBase)
		{
			switch (anchorBase)
			{
				case AnnotationAnchorTypeEnum.anchorTop:
				{
					if (labelRect.Contains(ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.TopCenter)))
					{
						return false;
					}
					return !(Math.Round((double)baseRect.Top, 2) == Math.Round((double)labelRect.Top, 2));
				}
				case AnnotationAnchorTypeEnum.anchorBottom:
				{
					if (labelRect.Contains(ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.BottomCenter)))
					{
						return false;
					}
					return !(Math.Round((double)baseRect.Bottom, 2) == Math.Round((double)labelRect.Bottom, 2));
				}
				case AnnotationAnchorTypeEnum.anchorRight:
				{
					if (labelRect.Contains(ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.CenterRight)))
					{
						return false;
					}
					return !(Math.Round((double)baseRect.Right, 2) == Math.Round((double)labelRect.Right, 2));
				}
				case AnnotationAnchorTypeEnum.anchorLeft:
				{
					if (labelRect.Contains(ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.CenterLeft)))
					{
						return false;
					}
					return !(Math.Round((double)baseRect.Left, 2) == Math.Round((double)labelRect.Left, 2));
				}
			}
			// No line is needed when the label, or its top-left Location, is inside the base.
			if (baseRect.Contains(labelRect) || baseRect.Contains(labelRect.Location))
			{
				return false;
			}
			// A label above or below the base, but closer than AnnotationDelta, needs no line.
			// Example with the default 50: a base TopCenter Y of 1000 and a label BottomCenter Y
			// of 960 give 960 > 950, so false; a label BottomCenter Y of 940 keeps the line.
			if (WizDrawingUtilities.RelativePosition(baseRect, labelRect, elbowSize) == RelativePositionEnum.Top)
			{
				if (ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.BottomCenter).Y > ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.TopCenter).Y - (float)WizDrawingUtilities.AnnotationDelta)
				{
					return false;
				}
			}
			if (WizDrawingUtilities.RelativePosition(baseRect, labelRect, elbowSize) == RelativePositionEnum.Bottom)
			{
				if (ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopCenter).Y < ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.BottomCenter).Y + (float)WizDrawingUtilities.AnnotationDelta)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Builds the leader path for DrawAnnotationLines, with the label's relation to the base
		/// choosing the shape. Contains gives null. Any anchor other than anchorNone goes to the
		/// side-case elbow, with labelLineHeight as its vertical offset, and yields an empty path
		/// when that returns null. For anchorNone the line meets the label half of labelLineHeight
		/// below the label's top. Relations without a case also give an empty path.
		/// </summary>
		private static GraphicsPath CreateConnectionPath(RectangleF baseRect, RectangleF labelRect, AnnotationAnchorTypeEnum anchorBase, bool showPin, float xDelta, float labelLineHeight)
		{
			GraphicsPath graphicsPath;
			RelativePositionEnum relativePositionEnum;
			float pinOffset;
			float labelY;
			PointF point;
			PointF elbowStart;
			PointF elbowEnd;
			PointF[] pointFArray;
			graphicsPath = new GraphicsPath();
			relativePositionEnum = WizDrawingUtilities.RelativePosition(baseRect, labelRect, anchorBase, xDelta);
			if (relativePositionEnum == RelativePositionEnum.Contains)
			{
				return null;
			}
			if (anchorBase != AnnotationAnchorTypeEnum.anchorNone)
			{
				pointFArray = WizDrawingUtilities.CreateConnectionSideCaseElbow(baseRect, labelRect, relativePositionEnum, anchorBase, labelLineHeight);
				if (pointFArray != null)
				{
					graphicsPath.AddLines(pointFArray);
				}
				return graphicsPath;
			}
			// With showPin and a base wider than ANCHOR_SIZE, the base end moves ANCHOR_SIZE
			// inward along X; a narrower base gets 0. Example with the default 120: a 500-wide
			// base gets 120, and a 100-wide base gets 0.
			pinOffset = (showPin && baseRect.Width > (float)WizDrawingUtilities.ANCHOR_SIZE ? (float)WizDrawingUtilities.ANCHOR_SIZE : 0f);
			switch (relativePositionEnum)
			{
				case RelativePositionEnum.Top:
				{
					// The Top case tries three routes in order. First, a hook from the label's
					// left side, if a drop point xDelta left of the label still lies right of the
					// base's TopLeft X. Second, a hook from the label's right side, if a drop
					// point xDelta right of the label stays left of the base's right edge. Third,
					// an elbow from the base's right side.
					elbowEnd = new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterLeft).X - xDelta, ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.TopCenter).Y);
					if (elbowEnd.X > ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.TopLeft).X)
					{
						labelY = ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopLeft).Y + labelLineHeight / 2f;
						elbowStart = new PointF(elbowEnd.X, labelY);
						graphicsPath.AddLine(new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterLeft).X, labelY), elbowStart);
					}
					else if (labelRect.Right + xDelta < baseRect.Right)
					{
						elbowEnd = new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).X + xDelta, ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.TopCenter).Y);
						labelY = ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopRight).Y + labelLineHeight / 2f;
						elbowStart = new PointF(elbowEnd.X, labelY);
						graphicsPath.AddLine(new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).X, labelY), elbowStart);
					}
					else
					{
						// elbowStart set to the empty point marks that the elbow was already
						// added, so the IsEmpty check below skips the separate vertical segment.
						elbowStart = new PointF(0f, 0f);
						point = ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.CenterRight);
						graphicsPath.AddLines(WizDrawingUtilities.CreateConnectionElbow(new PointF(point.X - pinOffset, point.Y), new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).X, ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopRight).Y + labelLineHeight / 2f), xDelta, labelLineHeight, true));
					}
					// With a shown pin on a base taller than ANCHOR_SIZE, the vertical segment's
					// end Y grows by ANCHOR_SIZE.
					if (showPin && baseRect.Height > (float)WizDrawingUtilities.ANCHOR_SIZE)
					{
						elbowEnd.Y = elbowEnd.Y + (float)WizDrawingUtilities.ANCHOR_SIZE;
					}
					if (!elbowStart.IsEmpty)
					{
						graphicsPath.AddLine(elbowStart, elbowEnd);
					}
					break;
				}
				case RelativePositionEnum.Bottom:
				{
					// Takes the same three routes as the Top case, but the vertical segment ends
					// at the base's bottom Y, and the pin adjustment subtracts ANCHOR_SIZE instead
					// of adding it.
					elbowEnd = new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterLeft).X - xDelta, ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.BottomCenter).Y);
					if (elbowEnd.X > ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.TopLeft).X)
					{
						labelY = ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopLeft).Y + labelLineHeight / 2f;
						elbowStart = new PointF(elbowEnd.X, labelY);
						graphicsPath.AddLine(new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterLeft).X, labelY), elbowStart);
					}
					else if (labelRect.Right + xDelta < baseRect.Right)
					{
						elbowEnd = new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).X + xDelta, ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.BottomCenter).Y);
						labelY = ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopRight).Y + labelLineHeight / 2f;
						elbowStart = new PointF(elbowEnd.X, labelY);
						graphicsPath.AddLine(new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).X, labelY), elbowStart);
					}
					else
					{
						elbowStart = new PointF(0f, 0f);
						point = ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.CenterRight);
						graphicsPath.AddLines(WizDrawingUtilities.CreateConnectionElbow(new PointF(point.X - pinOffset, point.Y), new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).X, ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopRight).Y + labelLineHeight / 2f), xDelta, labelLineHeight, true));
					}
					if (showPin && baseRect.Height > (float)WizDrawingUtilities.ANCHOR_SIZE)
					{
						elbowEnd.Y = elbowEnd.Y - (float)WizDrawingUtilities.ANCHOR_SIZE;
					}
					if (!elbowStart.IsEmpty)
					{
						graphicsPath.AddLine(elbowStart, elbowEnd);
					}
					break;
				}
				// The label lies level with the base on its left. One horizontal line at the
				// label's mid-line Y runs from the base's left side, moved in by the pin offset,
				// to the label's right side.
				case RelativePositionEnum.Left:
				{
					graphicsPath.AddLine(new PointF(ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.CenterLeft).X + pinOffset, ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopRight).Y + labelLineHeight / 2f), new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).X, ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopRight).Y + labelLineHeight / 2f));
					break;
				}
				case RelativePositionEnum.Right:
				{
					graphicsPath.AddLine(new PointF(ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.CenterRight).X - pinOffset, ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopLeft).Y + labelLineHeight / 2f), new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterLeft).X, ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopLeft).Y + labelLineHeight / 2f));
					break;
				}
				// Diagonal relations use a four-point elbow from the base's facing side to the
				// label's facing side, half a line height below the label's top; xDelta sets how
				// far the jog sits from the label.
				case RelativePositionEnum.TopLeft:
				case RelativePositionEnum.BottomLeft:
				{
					point = ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.CenterLeft);
					graphicsPath.AddLines(WizDrawingUtilities.CreateConnectionElbow(new PointF(point.X + pinOffset, point.Y), new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).X, ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopRight).Y + labelLineHeight / 2f), xDelta, labelLineHeight));
					break;
				}
				case RelativePositionEnum.TopRight:
				case RelativePositionEnum.BottomRight:
				{
					point = ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.CenterRight);
					graphicsPath.AddLines(WizDrawingUtilities.CreateConnectionElbow(new PointF(point.X - pinOffset, point.Y), new PointF(ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterLeft).X, ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopLeft).Y + labelLineHeight / 2f), xDelta, labelLineHeight));
					break;
				}
				default:
				{
					break;
				}
			}
			return graphicsPath;
		}

		/// <summary>
		/// anchorNone and anchorCenterEllipse classify by the layout of the two rectangles; side
		/// anchors compare the matching anchor points instead.
		/// </summary>
		private static RelativePositionEnum RelativePosition(RectangleF baseRect, RectangleF labelRect, AnnotationAnchorTypeEnum anchorBase, float elbowSize)
		{
			switch (anchorBase)
			{
				case AnnotationAnchorTypeEnum.anchorNone:
				case AnnotationAnchorTypeEnum.anchorCenterEllipse:
				{
					return WizDrawingUtilities.RelativePosition(baseRect, labelRect, elbowSize);
				}
			}
			return WizDrawingUtilities.AnchorRelativePosition(baseRect, labelRect, anchorBase, elbowSize);
		}

		/// <summary>
		/// A label whose TopLeft Y is at or above the base's TopCenter Y is a Top case. Otherwise,
		/// a label whose CenterRight Y is at or below the base's BottomCenter Y is a Bottom case.
		/// Within each, a horizontal gap of at least SIDE_ELBOW_SIZE makes it a right or left
		/// diagonal. A label whose middle Y is within the base's height and that sits wholly to one
		/// side is Left or Right, and anything else is Contains. Example with 200: a base right X
		/// of 1000 and a label left X of 1300 give 1100 &gt;= 1000, so TopRight.
		/// </summary>
		private static RelativePositionEnum RelativePosition(RectangleF baseRect, RectangleF labelRect, float elbowSize)
		{
			if (ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.TopLeft).Y <= ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.TopCenter).Y)
			{
				if (ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterLeft).X - WizDrawingUtilities.SIDE_ELBOW_SIZE >= ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.TopRight).X)
				{
					return RelativePositionEnum.TopRight;
				}
				if (ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).X + WizDrawingUtilities.SIDE_ELBOW_SIZE <= ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.TopLeft).X)
				{
					return RelativePositionEnum.TopLeft;
				}
				return RelativePositionEnum.Top;
			}
			if (ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).Y >= ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.BottomCenter).Y)
			{
				if (ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterLeft).X - WizDrawingUtilities.SIDE_ELBOW_SIZE >= ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.BottomRight).X)
				{
					return RelativePositionEnum.BottomRight;
				}
				if (ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).X + WizDrawingUtilities.SIDE_ELBOW_SIZE <= ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.BottomLeft).X)
				{
					return RelativePositionEnum.BottomLeft;
				}
				return RelativePositionEnum.Bottom;
			}
			if (ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).Y >= ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.TopLeft).Y && ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).Y <= ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.BottomLeft).Y && ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterRight).X <= ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.TopLeft).X)
			{
				return RelativePositionEnum.Left;
			}
			if (ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterLeft).Y >= ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.TopRight).Y && ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterLeft).Y <= ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.BottomRight).Y && ObjectSelectionGraphics.CalculatePoint(labelRect, RectPointEnum.CenterLeft).X >= ObjectSelectionGraphics.CalculatePoint(baseRect, RectPointEnum.TopRight).X)
			{
				return RelativePositionEnum.Right;
			}
			return RelativePositionEnum.Contains;
		}

		/// <summary>
		/// anchorLeft, and every anchor without its own case (anchorNone included), gives
		/// CenterLeft.
		/// </summary>
		private static PointF GetPointOnRect(RectangleF rect, AnnotationAnchorTypeEnum anchorBase)
		{
			switch (anchorBase)
			{
				case AnnotationAnchorTypeEnum.anchorTop:
				{
					return ObjectSelectionGraphics.CalculatePoint(rect, RectPointEnum.TopCenter);
				}
				case AnnotationAnchorTypeEnum.anchorBottom:
				{
					return ObjectSelectionGraphics.CalculatePoint(rect, RectPointEnum.BottomCenter);
				}
				case AnnotationAnchorTypeEnum.anchorRight:
				{
					return ObjectSelectionGraphics.CalculatePoint(rect, RectPointEnum.CenterRight);
				}
			}
			return ObjectSelectionGraphics.CalculatePoint(rect, RectPointEnum.CenterLeft);
		}

		/// <summary>
		/// Compares the same anchor point on base and label. A label point lower in Y gives
		/// BottomLeft, BottomRight or Bottom, depending on a horizontal gap beyond SIDE_ELBOW_SIZE.
		/// Exactly level gives Contains, so CreateConnectionPath then returns null. A label point
		/// higher in Y gives Left, TopRight or Top. Example: base point (1000, 500) and label point
		/// (1300, 300) is above, and 1300 - 200 = 1100 &gt; 1000, so TopRight.
		/// </summary>
		private static RelativePositionEnum AnchorRelativePosition(RectangleF baseRect, RectangleF labelRect, AnnotationAnchorTypeEnum anchorBase, float elbowSize)
		{
			PointF basePoint = WizDrawingUtilities.GetPointOnRect(baseRect, anchorBase);
			PointF labelPoint = WizDrawingUtilities.GetPointOnRect(labelRect, anchorBase);
			bool isBelow = labelPoint.Y > basePoint.Y;
			bool isAbove = labelPoint.Y < basePoint.Y;
			bool isRight = labelPoint.X - WizDrawingUtilities.SIDE_ELBOW_SIZE > basePoint.X;
			bool isLeft = labelPoint.X + WizDrawingUtilities.SIDE_ELBOW_SIZE < basePoint.X;
			if (isBelow)
			{
				if (isLeft)
				{
					return RelativePositionEnum.BottomLeft;
				}
				if (isRight)
				{
					return RelativePositionEnum.BottomRight;
				}
				return RelativePositionEnum.Bottom;
			}
			if (!isAbove)
			{
				return RelativePositionEnum.Contains;
			}
			if (isLeft)
			{
				return RelativePositionEnum.Left;
			}
			if (isRight)
			{
				return RelativePositionEnum.TopRight;
			}
			return RelativePositionEnum.Top;
		}

		/// <summary>
		/// Finds the leftover strip of rect to keep once rectToExclude is cut out, and reports the
		/// side opposite the kept strip. Each gap is measured only where rectToExclude lies inside
		/// rect on that side, so a gap that would be negative stays 0 and its strip stays Empty. No
		/// overlap returns None, with newRect equal to rect.
		/// </summary>
		public static ReduceSideEnum ExcludeRect(RectangleF rect, RectangleF rectToExclude, out RectangleF newRect)
		{
			ReduceSideEnum side = ReduceSideEnum.None;
			float leftGap = 0f;
			float rightGap = 0f;
			float topGap = 0f;
			float bottomGap = 0f;
			RectangleF leftStrip = RectangleF.Empty;
			RectangleF rightStrip = RectangleF.Empty;
			RectangleF topStrip = RectangleF.Empty;
			RectangleF bottomStrip = RectangleF.Empty;
			newRect = rect;
			if (!rect.IntersectsWith(rectToExclude))
			{
				return side;
			}
			if (rectToExclude.Left >= rect.Left)
			{
				leftGap = rectToExclude.Left - rect.Left;
			}
			if (rect.Right >= rectToExclude.Right)
			{
				rightGap = rect.Right - rectToExclude.Right;
			}
			if (rectToExclude.Top >= rect.Top)
			{
				topGap = rectToExclude.Top - rect.Top;
			}
			if (rect.Bottom >= rectToExclude.Bottom)
			{
				bottomGap = rect.Bottom - rectToExclude.Bottom;
			}
			if (leftGap > 0f)
			{
				leftStrip = new RectangleF(rect.X, rect.Y, leftGap, rect.Height);
			}
			if (rightGap > 0f)
			{
				rightStrip = new RectangleF(rectToExclude.Right, rect.Y, rightGap, rect.Height);
			}
			if (topGap > 0f)
			{
				topStrip = new RectangleF(rect.X, rect.Y, rect.Width, topGap);
			}
			if (bottomGap > 0f)
			{
				bottomStrip = new RectangleF(rect.X, rectToExclude.Bottom, rect.Width, bottomGap);
			}
			// Pick order: the wider of the left and right strips (right on a tie), then the top
			// strip if its height is at least that width, then the bottom strip on the same test,
			// so bottom beats top when both qualify. Example: rect (0, 0, 1000, 1000) minus (100,
			// 100, 200, 200) gives left 100, right 700, top 100 and bottom 700. The result is (0,
			// 300, 1000, 700) with Top. If rectToExclude covers rect, every strip is empty and Top
			// comes back with an empty rect.
			if (leftStrip.Width <= rightStrip.Width)
			{
				newRect = rightStrip;
				side = ReduceSideEnum.Left;
				if (topStrip.Height >= rightStrip.Width)
				{
					newRect = topStrip;
					side = ReduceSideEnum.Bottom;
				}
				if (bottomStrip.Height >= rightStrip.Width)
				{
					newRect = bottomStrip;
					side = ReduceSideEnum.Top;
				}
			}
			else
			{
				newRect = leftStrip;
				side = ReduceSideEnum.Right;
				if (topStrip.Height >= leftStrip.Width)
				{
					newRect = topStrip;
					side = ReduceSideEnum.Bottom;
				}
				if (bottomStrip.Height >= leftStrip.Width)
				{
					newRect = bottomStrip;
					side = ReduceSideEnum.Top;
				}
			}
			return side;
		}

		/// <summary>
		/// Draws an arrow from location: a shaft of 282.222, then a triangular head whose tip is
		/// 564.444 away and whose base reaches 112.888794 to each side of the shaft. Diagonal
		/// directions apply each length divided by √2 on both axes, so the diagonal covers the same
		/// distance. The path is stroked with pen, using isHimetrics for its width, then filled
		/// with a solid brush of the pen's color. A direction without a case draws nothing.
		/// </summary>
		public static void DrawArrow(Pen pen, Graphics g, PointF location, OutlierDirectionEnum direction, bool isHimetrics = false)
		{
			PointF[] end = new PointF[3];
			GraphicsPath graphicsPath = new GraphicsPath();
			float headHalfWidth = 112.888794f;
			float shaftLength = 282.222f;
			// sqrt(v² · 2) / 2 equals v / √2: about 399.12 for the tip, 199.56 for the shaft and
			// 79.82 for the head half width.
			float diagonalTip = (float)Math.Sqrt(Math.Pow(564.4439697265625, 2) * 2) / 2f;
			float diagonalShaft = (float)Math.Sqrt(Math.Pow((double)shaftLength, 2) * 2) / 2f;
			float diagonalHeadHalfWidth = (float)Math.Sqrt(Math.Pow((double)headHalfWidth, 2) * 2) / 2f;
			switch (direction)
			{
				case OutlierDirectionEnum.CenterRight:
				{
					graphicsPath.AddLine(location, new PointF(location.X + shaftLength, location.Y));
					end[0].X = location.X + shaftLength;
					end[0].Y = location.Y - headHalfWidth;
					end[1].X = location.X + 564.444f;
					end[1].Y = location.Y;
					end[2].X = location.X + shaftLength;
					end[2].Y = location.Y + headHalfWidth;
					graphicsPath.AddPolygon(end);
					break;
				}
				case OutlierDirectionEnum.CenterLeft:
				{
					graphicsPath.AddLine(location, new PointF(location.X - shaftLength, location.Y));
					end[0].X = location.X - shaftLength;
					end[0].Y = location.Y - headHalfWidth;
					end[1].X = location.X - 564.444f;
					end[1].Y = location.Y;
					end[2].X = location.X - shaftLength;
					end[2].Y = location.Y + headHalfWidth;
					graphicsPath.AddPolygon(end);
					break;
				}
				case OutlierDirectionEnum.TopCenter:
				{
					graphicsPath.AddLine(location, new PointF(location.X, location.Y - shaftLength));
					end[0].X = location.X + headHalfWidth;
					end[0].Y = location.Y - shaftLength;
					end[1].X = location.X;
					end[1].Y = location.Y - 564.444f;
					end[2].X = location.X - headHalfWidth;
					end[2].Y = location.Y - shaftLength;
					graphicsPath.AddPolygon(end);
					break;
				}
				case OutlierDirectionEnum.BottomCenter:
				{
					graphicsPath.AddLine(location, new PointF(location.X, location.Y + shaftLength));
					end[0].X = location.X + headHalfWidth;
					end[0].Y = location.Y + shaftLength;
					end[1].X = location.X;
					end[1].Y = location.Y + 564.444f;
					end[2].X = location.X - headHalfWidth;
					end[2].Y = location.Y + shaftLength;
					graphicsPath.AddPolygon(end);
					break;
				}
				case OutlierDirectionEnum.BottomRight:
				{
					graphicsPath.AddLine(location, new PointF(location.X + diagonalShaft, location.Y + diagonalShaft));
					end[0].X = location.X + diagonalShaft + diagonalHeadHalfWidth;
					end[0].Y = location.Y + diagonalShaft - diagonalHeadHalfWidth;
					end[1].X = location.X + diagonalTip;
					end[1].Y = location.Y + diagonalTip;
					end[2].X = location.X + diagonalShaft - diagonalHeadHalfWidth;
					end[2].Y = location.Y + diagonalShaft + diagonalHeadHalfWidth;
					graphicsPath.AddPolygon(end);
					break;
				}
				case OutlierDirectionEnum.BottomLeft:
				{
					graphicsPath.AddLine(location, new PointF(location.X - diagonalShaft, location.Y + diagonalShaft));
					end[0].X = location.X - diagonalShaft + diagonalHeadHalfWidth;
					end[0].Y = location.Y + diagonalShaft + diagonalHeadHalfWidth;
					end[1].X = location.X - diagonalTip;
					end[1].Y = location.Y + diagonalTip;
					end[2].X = location.X - diagonalShaft - diagonalHeadHalfWidth;
					end[2].Y = location.Y + diagonalShaft - diagonalHeadHalfWidth;
					graphicsPath.AddPolygon(end);
					break;
				}
				case OutlierDirectionEnum.TopRight:
				{
					graphicsPath.AddLine(location, new PointF(location.X + diagonalShaft, location.Y - diagonalShaft));
					end[0].X = location.X + diagonalShaft + diagonalHeadHalfWidth;
					end[0].Y = location.Y - diagonalShaft + diagonalHeadHalfWidth;
					end[1].X = location.X + diagonalTip;
					end[1].Y = location.Y - diagonalTip;
					end[2].X = location.X + diagonalShaft - diagonalHeadHalfWidth;
					end[2].Y = location.Y - diagonalShaft - diagonalHeadHalfWidth;
					graphicsPath.AddPolygon(end);
					break;
				}
				case OutlierDirectionEnum.TopLeft:
				{
					graphicsPath.AddLine(location, new PointF(location.X - diagonalShaft, location.Y - diagonalShaft));
					end[0].X = location.X - diagonalShaft - diagonalHeadHalfWidth;
					end[0].Y = location.Y - diagonalShaft + diagonalHeadHalfWidth;
					end[1].X = location.X - diagonalTip;
					end[1].Y = location.Y - diagonalTip;
					end[2].X = location.X - diagonalShaft + diagonalHeadHalfWidth;
					end[2].Y = location.Y - diagonalShaft - diagonalHeadHalfWidth;
					graphicsPath.AddPolygon(end);
					break;
				}
				default:
				{
					return;
				}
			}
			WizDrawingUtilities.DrawPath(g, pen, graphicsPath, isHimetrics);
			// The brush is disposed in finally, even if FillPath throws.
			Brush solidBrush = new SolidBrush(pen.Color);
			try
			{
				WizDrawingUtilities.FillPath(g, solidBrush, graphicsPath);
			}
			finally
			{
				if (solidBrush != null)
				{
					((IDisposable)solidBrush).Dispose();
				}
			}
		}

		/// <summary>
		/// The pen width is saved first and restored last, because the steps below change the
		/// caller's pen in place; isHimetrics true means p.Width is already in himetrics, so the
		/// point conversion is skipped. The hook runs before the lock, with unconverted
		/// coordinates. Under the lock, non-Display page units draw directly, while Display
		/// converts the pen and every coordinate to pixels. Locking on g serializes this with any
		/// other code that locks the same Graphics.
		/// </summary>
		public static void DrawRectangle(Graphics g, Pen p, float x, float y, float width, float height, bool isHimetrics = false)
		{
			float width1;
			width1 = p.Width;
			if (!isHimetrics)
			{
				p.Width = Conv.PointToHimetrics(p.Width);
			}
			if (WizDrawingUtilities._drawToPP)
			{
				WizDrawingUtilities.PPDrawRectangle2(p, x, y, width, height);
			}
			lock (g)
			{
				if (g.PageUnit != GraphicsUnit.Display)
				{
					g.DrawRectangle(p, x, y, width, height);
				}
				else
				{
					Conv.HimetricsToPixel(p);
					x = Conv.HiMetricsToPixel(x);
					y = Conv.HiMetricsToPixel(y);
					width = Conv.HiMetricsToPixel(width);
					height = Conv.HiMetricsToPixel(height);
					g.DrawRectangle(p, x, y, width, height);
				}
				p.Width = width1;
			}
		}

		/// <summary>
		/// Follows the float overload's steps, but converts the width with Conv.ToHiMetrics and
		/// restores it after the lock.
		/// </summary>
		public static void DrawRectangle(Graphics g, Pen p, Rectangle rect, bool isHimetrics = false)
		{
			float width;
			width = p.Width;
			if (!isHimetrics)
			{
				p.Width = Conv.ToHiMetrics(p.Width);
			}
			if (WizDrawingUtilities._drawToPP)
			{
				WizDrawingUtilities.PPDrawRectangle3(p, rect);
			}
			lock (g)
			{
				if (g.PageUnit != GraphicsUnit.Display)
				{
					g.DrawRectangle(p, rect);
				}
				else
				{
					Conv.HimetricsToPixel(p);
					rect = Conv.HimetricsToPixel(rect);
					g.DrawRectangle(p, rect);
				}
			}
			p.Width = width;
		}

		/// <summary>
		/// Outside Display units the rectangle is truncated to whole numbers (X 10.7 becomes 10,
		/// for example) and handed to the Rectangle overload with isHimetrics true, so the
		/// converted width is not converted again; that overload also calls the hook. The Display
		/// branch draws in pixels directly and calls no hook.
		/// </summary>
		public static void DrawRectangle(Graphics g, Pen p, RectangleF rect, bool isHimetrics = false)
		{
			float width1;
			Rectangle rectangle;
			width1 = p.Width;
			if (!isHimetrics)
			{
				p.Width = Conv.PointToHimetrics(p.Width);
			}
			if (g.PageUnit != GraphicsUnit.Display)
			{
				rectangle = new Rectangle((int)rect.X, (int)rect.Y, (int)rect.Width, (int)rect.Height);
				WizDrawingUtilities.DrawRectangle(g, p, rectangle, true);
			}
			else
			{
				lock (g)
				{
					Conv.HimetricsToPixel(p);
					g.DrawRectangle(p, Conv.HiMetricsToPixel(rect.X), Conv.HiMetricsToPixel(rect.Y), Conv.HiMetricsToPixel(rect.Width), Conv.HiMetricsToPixel(rect.Height));
				}
			}
			p.Width = width1;
		}

		/// <summary>
		/// Fills take no pen, so there is no width to save; the hook, the lock and the Display
		/// conversion follow the drawing wrappers.
		/// </summary>
		public static void FillRectangle(Graphics g, Brush brush, float x, float y, float width, float height)
		{
			if (WizDrawingUtilities._drawToPP)
			{
				WizDrawingUtilities.PPFillRectangle2(brush, x, y, width, height);
			}
			lock (g)
			{
				if (g.PageUnit != GraphicsUnit.Display)
				{
					g.FillRectangle(brush, x, y, width, height);
				}
				else
				{
					x = Conv.HiMetricsToPixel(x);
					y = Conv.HiMetricsToPixel(y);
					width = Conv.HiMetricsToPixel(width);
					height = Conv.HiMetricsToPixel(height);
					g.FillRectangle(brush, x, y, width, height);
				}
			}
		}

		public static void FillRectangle(Graphics g, Brush brush, Rectangle rect)
		{
			if (WizDrawingUtilities._drawToPP)
			{
				WizDrawingUtilities.PPFillRectangle3(brush, rect);
			}
			lock (g)
			{
				if (g.PageUnit != GraphicsUnit.Display)
				{
					g.FillRectangle(brush, rect);
				}
				else
				{
					rect = Conv.HimetricsToPixel(rect);
					g.FillRectangle(brush, rect);
				}
			}
		}

		public static void FillRectangle(Graphics g, Brush brush, RectangleF rect)
		{
			if (WizDrawingUtilities._drawToPP)
			{
				WizDrawingUtilities.PPFillRectangle4(brush, rect);
			}
			lock (g)
			{
				if (g.PageUnit != GraphicsUnit.Display)
				{
					g.FillRectangle(brush, rect);
				}
				else
				{
					rect = Conv.HimetricsToPixel(rect);
					g.FillRectangle(brush, rect);
				}
			}
		}

		public static void DrawLine(Graphics g, Pen p, Point pt1, Point pt2, bool isHimetrics = false)
		{
			float width;
			width = p.Width;
			if (!isHimetrics)
			{
				p.Width = Conv.PointToHimetrics(p.Width);
			}
			if (WizDrawingUtilities._drawToPP)
			{
				WizDrawingUtilities.PPDrawLine1(p, pt1, pt2);
			}
			lock (g)
			{
				if (g.PageUnit != GraphicsUnit.Display)
				{
					g.DrawLine(p, pt1, pt2);
				}
				else
				{
					Conv.HimetricsToPixel(p);
					pt1 = Conv.HimetricsToPixel(pt1);
					pt2 = Conv.HimetricsToPixel(pt2);
					g.DrawLine(p, pt1, pt2);
				}
			}
			p.Width = width;
		}

		/// <summary>
		/// Antialiasing is switched on only for sloped lines, where both the X span and the Y span
		/// exceed 0.1; (0, 0) to (100, 0.05), for example, keeps g's current mode. The width and
		/// the smoothing mode are both restored in finally, so they come back even if drawing
		/// throws.
		/// </summary>
		public static void DrawLine(Graphics g, Pen p, PointF pt1, PointF pt2, bool isHimetrics = false)
		{
			SmoothingMode smoothingMode;
			float width;
			smoothingMode = g.SmoothingMode;
			if (Math.Abs(pt1.X - pt2.X) > 0.1f && Math.Abs(pt1.Y - pt2.Y) > 0.1f)
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
			}
			width = p.Width;
			try
			{
				if (!isHimetrics)
				{
					p.Width = Conv.PointToHimetrics(p.Width);
				}
				if (WizDrawingUtilities._drawToPP)
				{
					WizDrawingUtilities.PPDrawLine2(p, pt1, pt2);
				}
				lock (g)
				{
					if (g.PageUnit != GraphicsUnit.Display)
					{
						g.DrawLine(p, pt1, pt2);
					}
					else
					{
						Conv.HimetricsToPixel(p);
						pt1 = Conv.HimetricsToPixel(pt1);
						pt2 = Conv.HimetricsToPixel(pt2);
						g.DrawLine(p, pt1, pt2);
					}
				}
			}
			finally
			{
				p.Width = width;
				g.SmoothingMode = smoothingMode;
			}
		}

		/// <summary>
		/// The converted values are assigned back to ints, so the pixel coordinates are whole
		/// numbers.
		/// </summary>
		public static void DrawLine(Graphics g, Pen p, int x1, int y1, int x2, int y2, bool isHimetrics = false)
		{
			float width;
			Graphics graphic;
			width = p.Width;
			if (!isHimetrics)
			{
				p.Width = Conv.PointToHimetrics(p.Width);
			}
			if (WizDrawingUtilities._drawToPP)
			{
				WizDrawingUtilities.PPDrawLine3(p, x1, y1, x2, y2);
			}
			graphic = g;
			lock (graphic)
			{
				if (g.PageUnit != GraphicsUnit.Display)
				{
					g.DrawLine(p, x1, y1, x2, y2);
				}
				else
				{
					Conv.HimetricsToPixel(p);
					x1 = Conv.HiMetricsToPixel(x1);
					x2 = Conv.HiMetricsToPixel(x2);
					y1 = Conv.HiMetricsToPixel(y1);
					y2 = Conv.HiMetricsToPixel(y2);
					g.DrawLine(p, x1, y1, x2, y2);
				}
			}
			p.Width = width;
		}

		public static void DrawLine(Graphics g, Pen p, float x1, float y1, float x2, float y2, bool isHimetrics = false)
		{
			float width;
			width = p.Width;
			if (!isHimetrics)
			{
				p.Width = Conv.PointToHimetrics(p.Width);
			}
			if (WizDrawingUtilities._drawToPP)
			{
				WizDrawingUtilities.PPDrawLine4(p, x1, y1, x2, y2);
			}
			lock (g)
			{
				if (g.PageUnit != GraphicsUnit.Display)
				{
					g.DrawLine(p, x1, y1, x2, y2);
				}
				else
				{
					Conv.HimetricsToPixel(p);
					x1 = Conv.HiMetricsToPixel(x1);
					x2 = Conv.HiMetricsToPixel(x2);
					y1 = Conv.HiMetricsToPixel(y1);
					y2 = Conv.HiMetricsToPixel(y2);
					g.DrawLine(p, x1, y1, x2, y2);
				}
			}
			p.Width = width;
		}

		/// <summary>
		/// Points are converted in a clone, so the caller's array keeps its himetric values.
		/// </summary>
		public static void DrawLines(Graphics g, Pen p, Point[] pts, bool isHimetrics = false)
		{
			float width;
			Point[] pixelPoints;
			int i;
			width = p.Width;
			if (!isHimetrics)
			{
				p.Width = Conv.PointToHimetrics(p.Width);
			}
			if (WizDrawingUtilities._drawToPP)
			{
				WizDrawingUtilities.PPDrawLines1(p, pts);
			}
			lock (g)
			{
				if (g.PageUnit != GraphicsUnit.Display)
				{
					g.DrawLines(p, pts);
				}
				else
				{
					Conv.HimetricsToPixel(p);
					pixelPoints = (Point[])pts.Clone();
					for (i = 0; i < pixelPoints.Length; i++)
					{
						pixelPoints[i] = Conv.HimetricsToPixel(pixelPoints[i]);
					}
					g.DrawLines(p, pixelPoints);
				}
			}
			p.Width = width;
		}

		/// <summary>
		/// Always antialiased, unlike the PointF DrawLine; the previous mode and width are restored
		/// in finally.
		/// </summary>
		public static void DrawLines(Graphics g, Pen p, PointF[] pts, bool isHimetrics = false)
		{
			SmoothingMode smoothingMode;
			PointF[] pixelPoints;
			float width;
			int i;
			smoothingMode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			width = p.Width;
			try
			{
				if (!isHimetrics)
				{
					p.Width = Conv.PointToHimetrics(p.Width);
				}
				if (WizDrawingUtilities._drawToPP)
				{
					WizDrawingUtilities.PPDrawLines2(p, pts);
				}
				lock (g)
				{
					if (g.PageUnit == GraphicsUnit.Display)
					{
						Conv.HimetricsToPixel(p);
						pixelPoints = (PointF[])pts.Clone();
						for (i = 0; i < pixelPoints.Length; i++)
						{
							pixelPoints[i] = Conv.HimetricsToPixel(pixelPoints[i]);
						}
						g.DrawLines(p, pixelPoints);
					}
					else
					{
						g.DrawLines(p, pts);
					}
				}
			}
			finally
			{
				p.Width = width;
				g.SmoothingMode = smoothingMode;
			}
		}

		/// <summary>
		/// An empty path is drawn as it is, even in Display units, with no rebuild. Otherwise a
		/// pixel copy is built from the converted points and the original point types, so curves
		/// and closed figures keep their shape; the copy is disposed once drawn, and the caller's
		/// path is not altered.
		/// </summary>
		public static void DrawPath(Graphics g, Pen p, GraphicsPath path, bool isHimetrics = false)
		{
			SmoothingMode smoothingMode;
			float width;
			smoothingMode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			width = p.Width;
			try
			{
				if (!isHimetrics)
				{
					p.Width = Conv.PointToHimetrics(p.Width);
				}
				if (WizDrawingUtilities._drawToPP)
				{
					WizDrawingUtilities.PPDrawPath(p, path, g);
				}
				lock (g)
				{
					if (g.PageUnit != GraphicsUnit.Display || path.PathData.Points.Length == 0)
					{
						g.DrawPath(p, path);
					}
					else
					{
						PointF[] pixelPoints = (PointF[])path.PathPoints.Clone();
						for (int i = 0; i < pixelPoints.Length; i++)
						{
							pixelPoints[i] = Conv.HimetricsToPixel(pixelPoints[i]);
						}
						GraphicsPath graphicsPath = new GraphicsPath(pixelPoints, path.PathTypes);
						try
						{
							Conv.HimetricsToPixel(p);
							g.DrawPath(p, graphicsPath);
						}
						finally
						{
							if (graphicsPath != null)
							{
								graphicsPath.Dispose();
							}
						}
					}
				}
			}
			finally
			{
				p.Width = width;
				g.SmoothingMode = smoothingMode;
			}
		}

		/// <summary>
		/// The pixel copy keeps the path's FillMode, so an alternate or winding fill covers the
		/// same inside area after conversion. The smoothing mode is forced to antialias here and
		/// restored in finally.
		/// </summary>
		public static void FillPath(Graphics g, Brush brush, GraphicsPath path)
		{
			SmoothingMode smoothingMode;
			smoothingMode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			try
			{
				if (WizDrawingUtilities._drawToPP)
				{
					WizDrawingUtilities.PPFillPath(brush, path, g);
				}
				lock (g)
				{
					if (g.PageUnit != GraphicsUnit.Display)
					{
						g.FillPath(brush, path);
					}
					else
					{
						PointF[] pixelPoints = new PointF[path.PathData.Points.Length];
						for (int i = 0; i < path.PathData.Points.Length; i++)
						{
							pixelPoints[i] = path.PathPoints[i];
							pixelPoints[i] = Conv.HimetricsToPixel(pixelPoints[i]);
						}
						using (GraphicsPath graphicsPath = new GraphicsPath(pixelPoints, path.PathTypes, path.FillMode))
						{
							g.FillPath(brush, graphicsPath);
						}
					}
				}
			}
			finally
			{
				g.SmoothingMode = smoothingMode;
			}
		}

		/// <summary>
		/// Measures directly in g's current page units with no conversion, so with a Display page
		/// unit the size comes back in pixels.
		/// </summary>
		public static SizeF MeasureString(Graphics g, string s, Font font, int width, StringFormat fmt)
		{
			return g.MeasureString(s, font, width, fmt);
		}

		/// <summary>
		/// Unlike the other wrappers, this one calls its hook inside the lock. In Display units,
		/// pxDown moves the point 15 down in Y before conversion (Y 1000 becomes 1015); in other
		/// units it has no effect. The converted font is disposed after drawing.
		/// </summary>
		public static void DrawString(Graphics g, string s, Font font, Brush brush, PointF pt, StringFormat fmt, bool pxDown = false)
		{
			lock (g)
			{
				if (WizDrawingUtilities._drawToPP)
				{
					WizDrawingUtilities.PPDrawString3(g, s, font, brush, pt, fmt);
				}
				if (g.PageUnit != GraphicsUnit.Display)
				{
					g.DrawString(s, font, brush, pt, fmt);
				}
				else
				{
					if (pxDown)
					{
						pt.Y = pt.Y + 15f;
					}
					using (Font pixelFont = Conv.HimetricsToPixel(font))
					{
						pt = Conv.HimetricsToPixel(pt);
						g.DrawString(s, pixelFont, brush, pt, fmt);
					}
				}
			}
		}

		/// <summary>
		/// Same as the format overload without pxDown, but the hook runs before the lock.
		/// </summary>
		public static void DrawString(Graphics g, string s, Font font, Brush brush, PointF pt)
		{
			if (WizDrawingUtilities._drawToPP)
			{
				WizDrawingUtilities.PPDrawString5(g, s, font, brush, pt);
			}
			lock (g)
			{
				if (g.PageUnit != GraphicsUnit.Display)
				{
					g.DrawString(s, font, brush, pt);
				}
				else
				{
					using (Font pixelFont = Conv.HimetricsToPixel(font))
					{
						pt = Conv.HimetricsToPixel(pt);
						g.DrawString(s, pixelFont, brush, pt);
					}
				}
			}
		}

		/// <summary>
		/// Follows the DrawRectangle pattern for a RectangleF ellipse and forwards to
		/// PPDrawEllipse4.
		/// </summary>
		public static void DrawEllipse(Graphics g, Pen p, RectangleF rect, bool isHimetrics = false)
		{
			float width;
			Graphics graphic;
			width = p.Width;
			if (!isHimetrics)
			{
				p.Width = Conv.PointToHimetrics(p.Width);
			}
			if (WizDrawingUtilities._drawToPP)
			{
				WizDrawingUtilities.PPDrawEllipse4(p, rect);
			}
			graphic = g;
			lock (graphic)
			{
				if (g.PageUnit != GraphicsUnit.Display)
				{
					g.DrawEllipse(p, rect);
				}
				else
				{
					Conv.HimetricsToPixel(p);
					rect = Conv.HimetricsToPixel(rect);
					g.DrawEllipse(p, rect);
				}
			}
			p.Width = width;
		}

		public static void FillEllipse(Graphics g, Brush brush, RectangleF rect)
		{
			if (WizDrawingUtilities._drawToPP)
			{
				WizDrawingUtilities.PPFillEllipse4(brush, rect);
			}
			lock (g)
			{
				if (g.PageUnit != GraphicsUnit.Display)
				{
					g.FillEllipse(brush, rect);
				}
				else
				{
					rect = Conv.HimetricsToPixel(rect);
					g.FillEllipse(brush, rect);
				}
			}
		}

		/// <summary>
		/// Fills the polygon through the points, not a Region object. X and Y are converted one by
		/// one in a clone, leaving the caller's array as given.
		/// </summary>
		public static void FillRegion(Graphics g, Brush brush, params PointF[] pts)
		{
			if (WizDrawingUtilities._drawToPP)
			{
				WizDrawingUtilities.PPFillRegion(brush, pts);
			}
			lock (g)
			{
				if (g.PageUnit != GraphicsUnit.Display)
				{
					g.FillPolygon(brush, pts);
				}
				else
				{
					PointF[] pixelPoints = (PointF[])pts.Clone();
					for (int i = 0; i < pixelPoints.Length; i++)
					{
						pixelPoints[i].X = Conv.HiMetricsToPixel(pixelPoints[i].X);
						pixelPoints[i].Y = Conv.HiMetricsToPixel(pixelPoints[i].Y);
					}
					g.FillPolygon(brush, pixelPoints);
				}
			}
		}

		/// <summary>
		/// Fills a triangular head at end that points along the line from start. The head is built
		/// at the origin with its tip at (shift, 0) and its back corners at (-length + shift,
		/// ±width), then rotated by the line's angle and moved to end. Rotate prepends to the
		/// Translate added with Append, so points rotate first. Example: start (0, 0), end (100,
		/// 0), length 50, width 20 and shift 0 give (50, 20), (100, 0), (50, -20).
		/// </summary>
		public static void DrawEndArrowCap(Graphics g, Brush br, PointF start, PointF end, float length, float width, float shift)
		{
			SmoothingMode smoothingMode;
			Matrix matrix;
			double angle;
			PointF[] headPoints;
			GraphicsPath graphicsPath;
			smoothingMode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			try
			{
				matrix = new Matrix();
				matrix.Translate(end.X, end.Y, MatrixOrder.Append);
				// Atan only spans -90 to 90 degrees, so 180 is added when the line runs right to
				// left. A vertical line makes the ratio infinite, and Atan then gives ±90.
				angle = Math.Atan((double)((end.Y - start.Y) / (end.X - start.X))) * 180 / 3.1415926535897931;
				if (start.X > end.X)
				{
					angle = angle + 180;
				}
				matrix.Rotate((float)angle);
				headPoints = new PointF[] { new PointF(-length + shift, width), new PointF(shift, 0f), new PointF(-length + shift, -width) };
				matrix.TransformPoints(headPoints);
				graphicsPath = new GraphicsPath();
				graphicsPath.AddLines(headPoints);
				graphicsPath.CloseFigure();
				WizDrawingUtilities.FillPath(g, br, graphicsPath);
			}
			finally
			{
				g.SmoothingMode = smoothingMode;
			}
		}

		/// <summary>
		/// In Display units the pivot is converted to pixels, so it matches the pixel-converted
		/// drawing; the angle needs no conversion.
		/// </summary>
		public static void RotateAt(Graphics g, Matrix m, float angle, PointF point)
		{
			if (g.PageUnit == GraphicsUnit.Display)
			{
				point = new PointF(Conv.HiMetricsToPixel(point.X), Conv.HiMetricsToPixel(point.Y));
			}
			m.RotateAt(angle, point);
		}

		public static void RotateAt(Graphics g, Matrix m, float angle, PointF point, MatrixOrder order)
		{
			if (g.PageUnit == GraphicsUnit.Display)
			{
				point = new PointF(Conv.HiMetricsToPixel(point.X), Conv.HiMetricsToPixel(point.Y));
			}
			m.RotateAt(angle, point, order);
		}

		/// <summary>
		/// The offsets follow the same unit rule as the drawing wrappers: pixels under a Display
		/// page unit.
		/// </summary>
		public static void Translate(Graphics g, Matrix m, float offsetX, float offsetY)
		{
			if (g.PageUnit == GraphicsUnit.Display)
			{
				offsetX = Conv.HiMetricsToPixel(offsetX);
				offsetY = Conv.HiMetricsToPixel(offsetY);
			}
			m.Translate(offsetX, offsetY);
		}

		/// <summary>
		/// Same as the Graphics overload, except that the caller's flag, not g.PageUnit, decides
		/// the pixel conversion.
		/// </summary>
		public static void Translate(bool DrawingPicture, Matrix m, float offsetX, float offsetY)
		{
			if (DrawingPicture)
			{
				offsetX = Conv.HiMetricsToPixel(offsetX);
				offsetY = Conv.HiMetricsToPixel(offsetY);
			}
			m.Translate(offsetX, offsetY);
		}

		/// <summary>
		/// The new clip replaces g's current clip; in Display units its rectangle is converted to
		/// pixels first.
		/// </summary>
		public static void SetClip(Graphics g, RectangleF rect)
		{
			if (g.PageUnit == GraphicsUnit.Display)
			{
				rect = new RectangleF(Conv.HiMetricsToPixel(rect.X), Conv.HiMetricsToPixel(rect.Y), Conv.HiMetricsToPixel(rect.Width), Conv.HiMetricsToPixel(rect.Height));
			}
			g.SetClip(rect);
		}

		/// <summary>
		/// Graphics.Transform returns a copy, so changing the returned matrix has no effect on g
		/// until it is assigned back.
		/// </summary>
		public static Matrix GetTransform(Graphics g)
		{
			return g.Transform;
		}

		/// <summary>
		/// Orders PointF values by X for IComparer-based sorts such as ArrayList.Sort; any pair
		/// that is not two PointF values compares as equal (0) rather than throwing.
		/// </summary>
		public class XComparer : IComparer
		{
			public XComparer()
			{
			}

			public int Compare(object obj1, object obj2)
			{
				if (!(obj1 is PointF) || !(obj2 is PointF))
				{
					return 0;
				}
				PointF pointF = (PointF)obj1;
				PointF pointF1 = (PointF)obj2;
				return pointF.X.CompareTo(pointF1.X);
			}
		}

		/// <summary>
		/// Orders by Y, with the same rule for values that are not PointF.
		/// </summary>
		public class YComparer : IComparer
		{
			public YComparer()
			{
			}

			public int Compare(object obj1, object obj2)
			{
				if (!(obj1 is PointF) || !(obj2 is PointF))
				{
					return 0;
				}
				PointF pointF = (PointF)obj1;
				PointF pointF1 = (PointF)obj2;
				return pointF.Y.CompareTo(pointF1.Y);
			}
		}

		/// <summary>
		/// Signatures of the hook fields; the path and string forms also receive the Graphics being
		/// drawn on.
		/// </summary>
		public delegate void PPDrawEllipseMethod1(Pen pen, int x, int y, int w, int h);

		public delegate void PPDrawEllipseMethod2(Pen pen, Rectangle rect);

		public delegate void PPDrawEllipseMethod3(Pen pen, float x, float y, float h, float w);

		public delegate void PPDrawEllipseMethod4(Pen pen, RectangleF rect);

		public delegate void PPDrawLineMethod1(Pen pen, Point pt1, Point pt2);

		public delegate void PPDrawLineMethod2(Pen pen, PointF pt1, PointF pt2);

		public delegate void PPDrawLineMethod3(Pen p, int x1, int y1, int x2, int y2);

		public delegate void PPDrawLineMethod4(Pen p, float x1, float y1, float x2, float y2);

		public delegate void PPDrawLinesMethod1(Pen p, Point[] pts);

		public delegate void PPDrawLinesMethod2(Pen p, PointF[] pts);

		public delegate void PPDrawPathMethod(Pen p, GraphicsPath path, Graphics g);

		public delegate void PPDrawRectangleMethod1(Pen p, int x, int y, int width, int height);

		public delegate void PPDrawRectangleMethod2(Pen p, float x, float y, float width, float height);

		public delegate void PPDrawRectangleMethod3(Pen p, Rectangle rect);

		public delegate void PPDrawRectangleMethod4(Pen p, RectangleF rect);

		public delegate void PPDrawStringMethod1(Graphics g, string s, Font font, Brush brush, RectangleF RFl, StringFormat fmt);

		public delegate void PPDrawStringMethod2(Graphics g, string s, Font font, Brush brush, RectangleF RFl);

		public delegate void PPDrawStringMethod3(Graphics g, string s, Font font, Brush brush, PointF pt, StringFormat fmt);

		public delegate void PPDrawStringMethod4(Graphics g, string s, Font font, Brush brush, float x, float y, StringFormat fmt);

		public delegate void PPDrawStringMethod5(Graphics g, string s, Font font, Brush brush, PointF pt);

		public delegate void PPDrawStringMethod6(Graphics g, string s, Font font, Brush brush, float x, float y);

		public delegate void PPFillEllipseMethod1(Brush brush, int x, int y, int w, int h);

		public delegate void PPFillEllipseMethod2(Brush brush, Rectangle rect);

		public delegate void PPFillEllipseMethod3(Brush brush, float x, float y, float h, float w);

		public delegate void PPFillEllipseMethod4(Brush brush, RectangleF rect);

		public delegate void PPFillPathMethod(Brush brush, GraphicsPath path, Graphics g);

		public delegate void PPFillRectangleMethod1(Brush brush, int x, int y, int width, int height);

		public delegate void PPFillRectangleMethod2(Brush brush, float x, float y, float width, float height);

		public delegate void PPFillRectangleMethod3(Brush brush, Rectangle rect);

		public delegate void PPFillRectangleMethod4(Brush brush, RectangleF rect);

		public delegate void PPFillRegionMethod(Brush brush, params PointF[] pts);
	}
}
