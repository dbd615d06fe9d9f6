/*
 * Settles a chart label's font size and placement, and draws its edit marks. FitOrSmartPlace
 * drives the work. It leaves manual, text-changed and annotated labels alone and refits resized
 * labels at their current size. Otherwise it walks font sizes downward through FitInRange and
 * falls back to SmartPlace with a descending size list when nothing fits. Each fit attempt first
 * refreshes the manual or automatic label geometry from rect, and CheckFit records the last
 * fitting size in maxFontSize. The placed, smartPlaced, resized and annotated flags are shared by
 * these methods, and most changes to them are followed by SetStatus.
 */
namespace Wizard2004 {
	using System;
	using System.Drawing.Text;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Runtime.CompilerServices;

	public abstract partial class WizLabel : IWizLabel {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AdjustLabelPosition(SizeF oldsize, SizeF newSize) {
			// Only a moved label is rescaled, and its corner keeps the same proportion of the
			// area. For example, (50,20) in a 100x100 area becomes (100,10) in a 200x50 area.
			if (status == LabelStatusEnum.Moved) {
				PointF ul = ManualLabel.UpperLeft;
				PointF newPoint = new PointF(ul.X / oldsize.Width * newSize.Width, ul.Y / oldsize.Height * newSize.Height);
				Move(newPoint);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SmartPlace(int MaxFontSize, int MinFontSize) {
			Graphics Graphics = Session.MetafileGraphics.Graphics;
			if (MaxFontSize < MinFontSize)
				MaxFontSize = MinFontSize;

			// Builds the sizes from largest to smallest. For example, Max 12 and Min 8 give count
			// 5 and the sizes [12,11,10,9,8]. When Max is below Min it was clamped above, so only
			// Min is tried.
			int count = MaxFontSize - MinFontSize + 1;
			float[] fontSizes = new float[count];

			int index = MaxFontSize;
			while (index >= MinFontSize) {
				fontSizes[MaxFontSize - index] = index;
				index--;
			}

			// Automatic placement is skipped only for a moved label whose text-changed marks are
			// suppressed. The flags below still mark it as smart placed.
			if (!DoNotDrawTextChangedMarks || status != LabelStatusEnum.Moved) {
				RefreshAutoLabel();
				AutomaticLabel.SmartPlace(Graphics, fontSizes, wordWrap && !WordWrapManual);
			}
			placed = true;
			smartPlaced = true;
			annotated = false;
			resized = false;
			SetStatus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Restore() {
			WordWrapManual = false;
			if (parent is ILabelParent)
				((ILabelParent)parent).ResetLabelFormat(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RestoreKeepText() {
			fontStyleChanged = false;
			colorChanged = false;
			cjkvFamilyChanged = false;
			nonCJKVFamilyChanged = false;
			color = WizColor.FieldColor;
			resized = false;
			rotated = false;
			Bold = false;
			Italic = false;
			Underline = false;
			Strikeout = false;
			SetStatus();
			SetDefaultFontFamily(LabelFactory.DefaultFontName);
			SetDefaultCJKVFontFamily(LabelFactory.DefaultAsianFontName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FitOrSmartPlace(int fontPointMax, int fontPointMin, int fontPointDecrement, int fontSpread, int fontPointSmartPlaceMin) {
			// The fit loop stops this many points above the minimum, but never below it. For
			// example, max 14, spread 4 and min 8 give 10, while max 14 and spread 10 give 8.
			int fontPointLabelMax = Math.Max(fontPointMax - fontSpread, fontPointMin);

			// These early returns leave placed untouched and do not call SetStatus.
			if (IsManualLabel || textChanged) {
				smartPlaced = false;
				return;
			}

			if (resized) {
				// Tries only the current FontSize, truncated to an int, without updating flags.
				// The result is ignored and the label is treated as placed anyway.
				FitInRange((int)FontSize);

				placed = true;
				smartPlaced = false;
				return;
			} else if (annotated) {
				smartPlaced = false;
				return;
			}

			// Legend items skip the fit loop and go straight to smart placement.
			if (Parent is Legend.LegendItem) {
				SmartPlace(fontPointLabelMax - 1, fontPointSmartPlaceMin);
				return;
			}

			if (!FitInRange(fontPointMax, fontPointLabelMax, fontPointDecrement)) {
				// Smart placement starts one point below fontPointLabelMax, so it does not retry
				// the sizes the fit loop already tried.
				SmartPlace(fontPointLabelMax - 1, fontPointSmartPlaceMin);
			} else {
				placed = true;
				smartPlaced = false;
			}

			// Y and Y2 tick labels always end up flagged as placed and smart placed, whatever the
			// fit result.
			if (labelType == LabelTypeEnum.Y_Axis_Tick_Mark_Label || labelType == LabelTypeEnum.Y2_Axis_Tick_Mark_Label) {
				placed = true;
				smartPlaced = true;
			}
			SetStatus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected bool CheckFit(Graphics g, int fontPoint) {
			bool result;
			if (IsAutomaticLabel) {
				// Automatic labels also lose word wrap once their text has been edited.
				result = AutomaticLabel.CheckFit(g, fontPoint, WordWrap && !WordWrapManual && !textChanged);
			} else {
				result = ManualLabel.CheckFit(g, fontPoint, WordWrap);
			}
			// maxFontSize keeps the last size that fit and is not cleared when a check fails.
			if (result)
				maxFontSize = fontPoint;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool FitInRange(int fontPoint) {
			return FitInRange(fontPoint, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool FitLabelInRange(int fontPoint, bool updateLabel) {
			Graphics Graphics = GetGraphics();

			bool result = CheckFit(Graphics, fontPoint);

			// With updateLabel false, no flags change. On failure, placed is cleared only if the
			// label was not smart placed and is not an annotated label in edit mode.
			if (updateLabel) {
				if (result) {
					placed = true;
					SetStatus();
					return true;
				} else if (!smartPlaced && (!EditMode || !Annotated)) {
					placed = false;
					SetStatus();
				}
				return false;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void RefreshManualLabel() {
			if (IsManualLabel) {
				ManualLabel.UpdateFromParent(rect, labelAlignment);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void RefreshAutoLabel() {
			Graphics Graphics = GetGraphics();
			if (IsCenteredAutomaticLabel) {
				CenteredAutomaticLabel.ResetAlignment(Graphics, rect, labelAlignment);
			} else if (IsPlacedAutomaticLabel) {
				CenteredAnchoredWizLabel anchoredLabel = this as CenteredAnchoredWizLabel;
				// Rotation alignment and point come from this label viewed as a
				// CenteredAnchoredWizLabel.
				PlacedAutomaticLabel.ResetAlignment(Graphics, rect, anchoredLabel.RotationAlignment, anchoredLabel.RotationPoint);
			}
		}

		// set the RECTF if something changed
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool FitInRange(int fontPoint, bool updateLabel) {
			// A manual label with edited text reports a fit without being measured.
			if (IsManualLabel) {
				if (textChanged)
					return true;
				RefreshManualLabel();
			} else
				RefreshAutoLabel();

			return FitLabelInRange(fontPoint, updateLabel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool FitInRange(int fontPointMax, int fontPointMin, int fontPointDecrement) {
			if (IsManualLabel) {
				if (textChanged)
					return true;
				RefreshManualLabel();
			} else
				RefreshAutoLabel();

			// Edited automatic text is measured once at its current size and reported as fitting.
			// NaN becomes 0, and Convert.ToInt32 rounds halves to even.
			if (textChanged) {
				FitLabelInRange(float.IsNaN(FontSize) ? 0 : Convert.ToInt32(FontSize), false);
				return true;
			}

			bool found = false;
			// Max 14, min 8 and decrement 2 try 14, 12, 10 and 8, stopping at the first fit. Each
			// failed size may clear placed through FitLabelInRange.
			for (int fontPoint = fontPointMax; fontPoint >= fontPointMin; fontPoint -= fontPointDecrement) {
				found = FitLabelInRange(fontPoint, true);
				if (found)
					break;
			}
			return found;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetColor() {
			SetColor(WizColor.FieldColor);
			colorChanged = false;
			SetStatus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Reset() {
			maxFontSize = 0f;
			// Legend items keep their placed flag across a reset.
			if (!(Parent is Legend.LegendItem))
				placed = false;
			smartPlaced = false;
			resized = false;
			annotated = false;
			rotated = false;
			fontStyleChanged = false;
			alignmentChanged = false;
			colorChanged = false;
			textChanged = false;
			rotated = false;
			elbow = WizDrawingUtilities.SIDE_ELBOW_SIZE;
			cjkvFamilyChanged = false;
			nonCJKVFamilyChanged = false;
			color = WizColor.FieldColor;
			Bold = false;
			Italic = false;
			Underline = false;
			Strikeout = false;
			SetStatus();

			// Axis labels also restore the axis rotation to the default for this label type.
			if (Parent is Axis)
				((Axis)Parent).AxisLabelRotation = LabelFactory.GetDefaultRotation(LabelType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MakeUnplaced() {
			placed = false;
			SetStatus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MakePlaced() {
			placed = true;
			// A resized label keeps its annotated flag.
			if (!resized)
				annotated = false;
			smartPlaced = false;
			SetStatus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Annotate(int MaxFontSize, int MinFontSize) {
			// Manual labels are smart placed first. Listeners are notified whether or not
			// Annotated was set.
			if (IsManualLabel)
                SmartPlace(MaxFontSize, MinFontSize);

			if (status != LabelStatusEnum.Moved)
				Annotated = true;

			Session.RaiseLabelsChanged(this);
		}

		public float Elbow { get { return elbow; } set { elbow = value; } }
		public bool ShowAnnotationLine { get { return showAnnotationLine; } set { showAnnotationLine = value; } }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void DrawLabelMarks(Graphics g) {
			RectangleF rect = label.GetPathRect();
			// In edit mode the marks sit 100 units outside each side of the path bounds.
			if (EditMode)
				rect.Inflate(100, 100);
			float mark;
			// Mark size is a quarter of the tallest text line. If reading that throws, it falls
			// back to a quarter of the rectangle height.
			try {
				mark = label.currentDisplayString.GetMaxLineHeight() / 4f;
			} catch {
				mark = rect.Height / 4f;
			}

			// upper left
			DrawLabelMark(g, new PointF[]{
				new PointF(rect.X, rect.Y),
				new PointF(rect.X + mark, rect.Y),
				new PointF(rect.X, rect.Y + mark),
				new PointF(rect.X, rect.Y)});

			// upper right
			DrawLabelMark(g, new PointF[]{
				new PointF(rect.Right, rect.Y),
				new PointF(rect.Right - mark, rect.Y),
				new PointF(rect.Right, rect.Y + mark),
				new PointF(rect.Right, rect.Y)});

			// lower left
			DrawLabelMark(g, new PointF[]{
				new PointF(rect.X, rect.Bottom),
				new PointF(rect.X + mark, rect.Bottom),
				new PointF(rect.X, rect.Bottom - mark),
				new PointF(rect.X, rect.Bottom)});

			// lower right
			DrawLabelMark(g, new PointF[]{
				new PointF(rect.Right, rect.Bottom),
				new PointF(rect.Right - mark, rect.Bottom),
				new PointF(rect.Right, rect.Bottom - mark),
				new PointF(rect.Right, rect.Bottom)});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawLabelMark(Graphics g, PointF[] points) {
			GraphicsPath path = new GraphicsPath();
			Brush brush = null;
			Pen pen;

			Color markColor = System.Drawing.Color.Yellow;
			// Red flags edited text unless those marks are suppressed; otherwise the outline is
			// blue.
			Color penColor = (textChanged && !DoNotDrawTextChangedMarks) ? System.Drawing.Color.Red : System.Drawing.Color.Blue;

			path.AddLines(points);
			brush = new SolidBrush(markColor);

			try {
				WizDrawingUtilities.FillPath(g, brush, path);
			} finally {
				if (brush != null)
					brush.Dispose();
			}

			pen = new Pen(penColor);
			try {
				// Pen width scales with FontSize divided by CHART_SCALE_FACTOR but never drops
				// below 1.
				pen.Width = FontSize / WizDrawingUtilities.CHART_SCALE_FACTOR >= 1 ? FontSize / WizDrawingUtilities.CHART_SCALE_FACTOR : 1;
				pen.StartCap = LineCap.Round;
				pen.EndCap = LineCap.Round;
				WizDrawingUtilities.DrawLines(g, pen, points, true);
			} finally {
				pen.Dispose();
			}
		}

		public bool NeedsAnnotationLine {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				RectangleF parentRect;

				// Edge-anchored labels on a parent implementing IAnnotationLine measure from the
				// parent's bounds; other labels use HomeRect.
				if (annotationAnchorType == AnnotationAnchorTypeEnum.ParentEdge && Parent is IAnnotationLine) {
					parentRect = new RectangleF(((IAnnotationLine)Parent).Location, ((IAnnotationLine)Parent).Size);
				} else {
					parentRect = this.HomeRect;
				}

				// An annotated label always needs a line. Otherwise a line is needed only when the
				// overlap check, using elbow and the anchor type, reports overlap.
				if (!annotated)
					return OverlapDetector.IsOverlapping(parentRect, this.LabelRect, elbow, annotationAnchorType);
				return true;
			}
		}
	}
}
