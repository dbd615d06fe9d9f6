/*
 * Models one Gantt timeline covering an inclusive span of days and draws it as a process shape,
 * bar, line or bracket. The Style setter switches the appearance to match the style while keeping
 * a custom back color and any label alignment the user has changed. Calculate must run before
 * Draw. It orders the dates, fits Rect into the given cell, builds the per-style GraphicsPath
 * fields (path, pathBorder, pathBr) and places the label. Draw and DrawLabel then read those paths
 * together with the outside-of-area flags. Bar reuses the process geometry and painting, and an
 * auto-range timeline with an empty range is drawn dotted or hatched.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using Wizard2004;

namespace NewGantt {
	/// <summary>
	/// All timeline styles ara based on this class.
	/// </summary>
	[DebuggerDisplay("{Style} {Range.StartDate.ToShortDateString()} - {Range.EndDate.ToShortDateString()} = {Range.Duration} days")]
	public partial class Timeline : RectWithLabelAndDates, ISelectable, IShowDateText, IHSelectable, ITimelineRowItem, ITimeLinesAreaItem, IDraggable, IStartEndDates, ICloneable, IVerticalResizable, IDraggableBetweenTimeRows, ITLRowParented {

		/// <summary>
		/// Both dates are inclusive, so equal dates give one day. Calculate swaps them when the end
		/// falls before the start.
		/// </summary>
		private DateTime startDate;
		private DateTime endDate;
		protected TimelineStyle style;
		/// <summary>
		/// The setter keeps this between 0 and 10, and only changes it for the Process style.
		/// </summary>
		protected int heightExtension;
		private bool autoRange;
		private TimelineRow parentRow;

		#region Properties

		public override bool CanMoveRange {
			get { return true; }
		}

		public override bool CanResizeDates {
			get { return true; }
		}

		public override bool CanResizeVertically {
			// Only the Process style can be resized vertically, and the HeightExtension setter
			// ignores writes for every other style.
			get { return this.Style == TimelineStyle.Process; }
		}

		/// <summary>
		/// Defines the start date of the timeline.
		/// </summary>
		[Serialize((string)null)]
		public DateTime StartDate {
			get { return this.startDate; }
			protected set { this.startDate = value; }
		}

		[Serialize((string)null)]
		public DateTime EndDate {
			get {return this.endDate;}
			protected set {this.endDate = value;}
		}

		/// <summary>
		/// Duration in days.
		/// </summary>
		public int Duration { get {return (this.endDate - this.startDate).Days + 1;} set { if (value > 0) { this.EndDate = this.StartDate.AddDays(value - 1); } else if( value == 0 ) { this.EndDate = this.StartDate; } else { this.StartDate = this.endDate.AddDays(value + 1); } } }

		/// <summary>
		/// Style of this timeline.
		/// </summary>
		[Serialize((string)null)]
		public TimelineStyle Style {
			get { return this.style; }
			set {
				// The early return applies only once an Appearance exists, so the first assignment
				// in the constructor always builds the appearance.
				if (this.style == value && this.Appearance != null)
					return;
				// Read before the style changes, so the label is realigned only if it still sits
				// at the old style's default and was not moved by the user.
				var defaultLabelAlignment = this.GetDefaultLabelAlignment();
				this.style = value;
				// A custom back color is saved here and put back after the appearance is replaced,
				// so switching style does not lose it.
				WizColor customBackColor = null;
				if (this.Appearance != null && this.Appearance.BackColorIsCustom)
					customBackColor = this.Appearance.BackColor; 
				// Called after the new style is stored, so whatever it derives from the style sees
				// the new value.
				this.SetAppearanceStyle(this.AppearanceStyle);
				if (this.WLabel.ContentAlignment == defaultLabelAlignment)
					this.ResetLabelAlignment();
				if (customBackColor != null)
					this.Appearance.BackColor = customBackColor; 
			}
		}

		public TimelineAppearance TLAppearance
		{
			get { return Appearance as TimelineAppearance; }
		}
		
		/// <summary>
		/// Extension of the height.
		/// </summary>
		[Serialize(0)]
		public int HeightExtension {
			get { return heightExtension; }
			set {
				// For example, 15 is stored as 10 and -3 as 0. For styles other than Process the
				// value is ignored entirely.
				if (!this.CanResizeVertically)
					return;
				heightExtension = value;
				if (heightExtension < 0)
					heightExtension = 0;
				else if (heightExtension > 10)
					heightExtension = 10;
			}
		}

		[Serialize((string)null)]
		public bool AutoRange {
			get { return autoRange; }
			set { autoRange = value; }
		}

		
		public bool AutoRangeIsEmpty {
			get;
			set;
		}

		public TimelineRow ParentRow {
			get { return this.parentRow; }
			set {this.parentRow = value;}
		}

		public DateRange Range
		{
			// A new DateRange is built on each read, so changing the returned value does not
			// change this timeline.
			get { return new DateRange(this.StartDate, this.EndDate); }
			set {
				// A reversed range is accepted and swapped, so (10th, 5th) is stored as start 5th
				// and end 10th. UpdateText then refreshes the date text shown in the label.
				if (value.StartDate<=value.EndDate)
				{
					this.StartDate = value.StartDate;
					this.EndDate = value.EndDate;
				}
				else
				{
					this.EndDate = value.StartDate;
					this.StartDate = value.EndDate;
				}
				UpdateText();
			}
		}

		protected float HalfDayWidth
		{
			// This is the pixel width of half a day. For example, 300 units spanning the 1st to
			// the 3rd (3 days) gives 300 / 3 / 2 = 50.
			get { return this.Rect.Width / ((this.EndDate - this.StartDate).Days + 1) / 2f; }
		}

		#endregion

		#region Display

		/// <summary>
		/// Used for drawing.
		/// </summary>
		protected GraphicsPath pathBorder;
		/// <summary>
		/// Used for drawing.
		/// </summary>
		protected GraphicsPath path;
		/// <summary>
		/// Used for drawing.
		/// </summary>
		protected GraphicsPath pathBr;

		protected bool BracketUp {
			// This and the accessors below read style flags and sizes from the timeline-specific
			// appearance.
			get { return (Appearance as TimelineAppearance).BracketUp; }
		}

		protected Line Line {
			get { return (Appearance as TimelineAppearance).Line; }
		}

		protected Marker StartMarker {
			get { return (Appearance as TimelineAppearance).StartMarker; }
		}

		protected Marker EndMarker {
			get { return (Appearance as TimelineAppearance).EndMarker; }
		}

		/// <summary>
		/// True when tip should be drawn at the start of the timeline, false otherwise.
		/// </summary>
		protected bool StartTip {
			get { return (Appearance as TimelineAppearance).StartTip; }
		}

		/// <summary>
		/// True when tip should be drawn at the end of the timeline, false otherwise.
		/// </summary>
		protected bool EndTip
		{
			get { return (Appearance as TimelineAppearance).EndTip; }
		}

		/// <summary>
		/// Percentual height of rectangle, value from 0 to 1.
		/// </summary>
		public float HeightPcnt {
			// CreateProcessPath uses this fraction to inset the process or bar shape vertically
			// inside Rect.
			get { return (Appearance as TimelineAppearance).Height; }
		}
		
		#endregion

		#region Constructors

		/// <summary>
		/// Leaves the dates and style at their defaults, for callers that fill them in afterwards.
		/// </summary>
		protected Timeline(StyleController styleController) : base(styleController) {
		}

		public Timeline(DateTime startDate, DateTime endDate, TimelineStyle style, StyleController styleController) : base(styleController) {
			this.startDate = startDate;
			this.endDate = endDate;
			// Goes through the Style setter rather than the field, so the appearance and label
			// alignment are set up. UpdateText runs last because it depends on the dates.
			this.Style = style;
			UpdateText();
		}

		public Timeline(Timeline src, StyleController styleController) : base(src, styleController) {
			// Fields are copied directly, without going through the Style setter. The parent row
			// is not copied, so the copy starts unparented.
			this.startDate = src.startDate;
			this.endDate = src.endDate;
			this.style = src.style;
			this.heightExtension = src.heightExtension;
			this.autoRange = src.autoRange;
		}

		protected override Appearance GetParentAppearance(StyleController styleController, SelectableRectWithLabel hintObject) {
			// A style taken from the hint timeline wins over this object's own style. Any style
			// other than Bar, Bracket or Line falls through to the Process appearances.
			Timeline timeline = hintObject as Timeline;
			var style = timeline == null ? this.style : timeline.Style; 
			var alternative = this.AppearanceStyle == AppearanceStyle.Alternative;
			if (style == TimelineStyle.Bar)
				return alternative ? styleController.Appearances.BarAlt : ((ChartAppearances) styleController.Appearances).Bar;
			else if (style == TimelineStyle.Bracket)
				return alternative ? styleController.Appearances.BracketAlt : styleController.Appearances.Bracket;
			else if (style == TimelineStyle.Line)
				return alternative ? styleController.Appearances.LineAlt : styleController.Appearances.Line;
			else
				return alternative ? styleController.Appearances.ProcessAlt : styleController.Appearances.Process;
		}

		public Timeline Clone(StyleController newStyleController) {
			return new Timeline(this, newStyleController);
		}

		public object Clone() {
			// The ICloneable version keeps the same StyleController. Use Clone(StyleController) to
			// move the copy to another one.
			return new Timeline(this, this.StyleController);
		}

		#endregion

		#region Creating and Resizing

		protected override void CreateLabel() {
			// The label is created centered, and ResetLabelAlignment then applies the
			// style-specific alignment.
			CenteredWizLabel label = new CenteredWizLabel(LabelTypeEnum.TimeLine_Label, this, this.Text, WizColor.FieldColor, ContentAlignment.MiddleCenter);
			label.DoNotDrawTextChangedMarks = true;
			WLabel = label;
			ResetLabelAlignment();
		}

		public override IHSelectable CheckObject(PointF pt) {
			if (this.Range.IsEmpty)
				return null;
			return base.CheckObject(pt);
		}

		public override void ResetLabelAlignment() {
			// Line alignment only varies by style when the label is rotated -90 degrees. Otherwise
			// it is always centered.
			WLabel.ContentAlignment = GetDefaultLabelAlignment();
			if (WLabel.Rotation != -90) {
				WLabel.LineAlignment = TextAlignment.Center;
				return;
			}
			if (Style == TimelineStyle.Process) {
				WLabel.LineAlignment = TextAlignment.Center;
				return;
			}
			if (Style == TimelineStyle.Bar) {
				WLabel.LineAlignment = TextAlignment.Center;
				return;
			}
			// When rotated, a line label goes to the Left line side, and a bracket label goes to
			// Right or Left depending on BracketUp. For any other style the previous LineAlignment
			// is kept.
			if (this.Style == TimelineStyle.Line) {
				WLabel.LineAlignment = TextAlignment.Left;
				return;
			}
			if (this.Style == TimelineStyle.Bracket) {
				if (BracketUp)
					WLabel.LineAlignment = TextAlignment.Right;
				else
					WLabel.LineAlignment = TextAlignment.Left;
			}
		}

		/// <summary>
		/// Line and bracket labels sit beside the stroke, so they get top or bottom alignment.
		/// Filled shapes center their label.
		/// </summary>
		protected ContentAlignment GetDefaultLabelAlignment() {
			if (Style == TimelineStyle.Process)
				return ContentAlignment.MiddleCenter;
			if (Style == TimelineStyle.Bar)
				return ContentAlignment.MiddleCenter;
			if (Style == TimelineStyle.Line)
				return ContentAlignment.BottomCenter;
			if (Style == TimelineStyle.Bracket)
				return BracketUp ? ContentAlignment.TopCenter : ContentAlignment.BottomCenter;
			return ContentAlignment.MiddleCenter;
		}

		/// <summary>
		/// Calculates Rect and path to be drawn. Also calculates label position and handles.
		/// NOTE: onTheLeft and onTheRight parameters refer to the objects left and right, but those objects must not intersect with this object (then we don't care anymore).
		/// </summary>
		public void Calculate(RectangleF rect, Timeline onTheLeft, Timeline onTheRight) {
			// If the user edited the text so that it no longer contains one of the last date
			// strings, only the remaining date is shown. For example, removing the end date
			// switches StartEnd to Start.
			if (this.textToShow == TextToShow.StartEnd) {
				bool start = Text.Contains(lastDateText1);
				bool end = Text.Contains(lastDateText2);
				if (!start & end)
					textToShow = TextToShow.End;
				else if (start && !end)
					textToShow = TextToShow.Start;
				else if (!start && !end)
					textToShow = TextToShow.None;
			}
			// Dates are put in order before the range is read, so everything below can assume
			// start <= end.
			if (this.EndDate < this.StartDate) {
				DateTime t = this.EndDate;
				this.EndDate = this.StartDate;
				this.StartDate = t;
			}
			var range = Range;
			// An empty range clears both rects and returns before any paths are built. Draw and
			// CheckObject also bail out on an empty range, so the stale paths are never used.
			if (range.IsEmpty) {
				this.Rect = this.FullHeighRect = new RectangleF();
				return;
			}
			float halfBorder = this.StyleController.ChartBorderWidth / 2f;
			// The shape is inset by half the chart border, so it does not overlap the grid line it
			// sits on.
			rect.Inflate(-halfBorder, -halfBorder);
			this.Rect = rect;
			this.FullHeighRect = rect;
			RectangleF rr = this.Rect;
			// This starts as the text indent. For Process and Bar with a border it grows by the
			// border width, and at the end it shrinks the label rect.
			float halfAutoRange = this.StyleController.TextIndentInBoxes;
			this.pathBorder = new GraphicsPath();
			this.path = new GraphicsPath();
			this.pathBr = new GraphicsPath();
			if (Style == TimelineStyle.Process) {
				this.CreateProcessPath(onTheLeft, onTheRight);
				// For filled styles the label area is the bounds of the fill shape.
				rr = this.path.GetBounds();
				if (this.Appearance.DrawBorder)
					halfAutoRange += Conv.PointToHimetrics(this.Appearance.BorderWidth);
			}
			else if (this.Style == TimelineStyle.Bar) {
				this.CreateBarPath(onTheLeft, onTheRight);
				rr = this.path.GetBounds();
				if (this.Appearance.DrawBorder)
					halfAutoRange += Conv.PointToHimetrics(this.Appearance.BorderWidth);
			}
			else if (this.Style == TimelineStyle.Line) {
				this.CreateLinePath();
				float lineHalfW = Conv.PointToHimetrics(TLAppearance.Line.Width / 2.0f);
				// A Line label takes the upper half of the cell, minus half the line width, so the
				// text sits above the stroke.
				rr = new RectangleF(new PointF(rect.X, rect.Y), new SizeF(rect.Width, rect.Height / 2f - lineHalfW));
			}
			else if (this.Style == TimelineStyle.Bracket) {
				this.CreateBracketPath();
				// For an upward bracket the label goes below the bar. For a downward bracket it
				// goes above the bar.
				if (BracketUp) {
					float lineHalfWidth = Conv.PointToHimetrics(TLAppearance.Line.Width / 2.0f);
					rr = new RectangleF(new PointF(rect.X, rect.Y + rect.Height / 2f + lineHalfWidth), new SizeF(rect.Width, rect.Height / 2f));
				}
				else {
					float lineHalfWidth = Conv.PointToHimetrics(TLAppearance.Line.Width / 2.0f);
					rr = new RectangleF(new PointF(rect.X, rect.Y), new SizeF(rect.Width, rect.Height / 2f - lineHalfWidth));
				}
			}
			// For Bracket the selection area combines the bar with the end ticks and is widened by
			// the selection width, so the thin shape is easier to hit.
			RectangleF selectionRect = this.path.GetBounds();
			if (this.Style == TimelineStyle.Bracket) {
				RectangleF b = this.pathBr.GetBounds();
				if (selectionRect.IsEmpty)
					selectionRect = b;
				else
					selectionRect = RectangleF.Union(selectionRect, b);
				float dw = this.StyleController.SelectionWidth;
				selectionRect.Inflate(dw, dw);
			}
			// Rect keeps its horizontal extent but takes its vertical extent from the selection
			// bounds. Values are rounded to 2 decimals to avoid float drift. The handles and label
			// that follow are computed from this Rect.
			this.Rect = new RectangleF((float) Math.Round(this.Rect.X, 2), (float) Math.Round(selectionRect.Y, 2), (float) Math.Round(this.Rect.Width, 2), (float) Math.Round(selectionRect.Height, 2)); //http://stackoverflow.com/questions/18108818/c-sharp-rectanglef-giving-rounding-errors
			this.CalulateResizingHandles();
			this.CalculateLabel();
			// The label home rect is shrunk by the indent, plus the border width where that
			// applies.
			rr.Inflate(-halfAutoRange, -halfAutoRange);
			WLabel.HomeRect = rr;
		}

		private void CreateBracketPath() {
			// pathBr is a horizontal bar of line thickness at mid-height that grows up when
			// BracketUp is set and down otherwise. y is stepped one unit back before drawing it
			// and restored afterwards. Each end gets a small triangular tick pointing the same
			// way, but only if that date lies inside the visible area.
			float halfBorder = this.StyleController.ChartBorderWidth / 2f;
			float y = this.Rect.Top + this.Rect.Height / 2f;
			float lineWidth = Conv.PointToHimetrics(this.Line.Width);
			float direction = BracketUp ? -1f : 1f;
			y -= direction;
			// An edge that continues outside the area runs to the full Rect edge. An inside edge
			// is inset by half the border.
			float left = this.Rect.Left + (this.StartDateOutside ? 0f : halfBorder);
			float right = this.Rect.Right - (this.EndDateOutside ? 0f : halfBorder);
			this.pathBr.AddLines(new PointF[] {
				new PointF(left, y),
				new PointF(right, y),
				new PointF(right, y + lineWidth * direction),
				new PointF(left, y + lineWidth * direction),
				new PointF(left, y)
			});
			this.pathBr.CloseFigure();
			y += direction;
			float markerWeight = Conv.PointToHimetrics(this.StartMarker.Weight);
			if (!this.StartDateOutside) {
				float x = this.Rect.Left + halfBorder;
				List<PointF> points = new List<PointF>();
				points.Add(new PointF(x, y + direction * markerWeight));
				points.Add(new PointF(x, y));
				points.Add(new PointF(x + markerWeight / 2f, y));
				this.path.AddLines(points.ToArray());
				this.path.CloseFigure();
			}
			if (!this.EndDateOutside) {
				float x = this.Rect.Right - halfBorder;
				List<PointF> points = new List<PointF>();
				points.Add(new PointF(x, y + direction * markerWeight));
				points.Add(new PointF(x, y));
				points.Add(new PointF(x - markerWeight / 2f, y));
				this.path.AddLines(points.ToArray());
				this.path.CloseFigure();
			}
		}

		private void CreateLinePath() {
			// The path is a thin band through mid-height, inflated vertically by half the larger
			// of marker weight and line width plus the selection width. DrawLine strokes directly,
			// so this path only sets the selection and hit bounds.
			TimelineAppearance appearance = Appearance as TimelineAppearance;
			float halfHeight = Conv.PointToHimetrics(Math.Max(appearance.StartMarker.Weight, appearance.Line.Width)) / 2f;
			halfHeight += this.StyleController.SelectionWidth;
			float halfBorder = this.StyleController.ChartBorderWidth / 2f;
			RectangleF lineRect = new RectangleF(this.Rect.X, this.Rect.Y + this.Rect.Height / 2f, this.Rect.Width, 1f);
			lineRect.Inflate(-halfBorder, halfHeight);
			this.path.AddRectangle(lineRect);
		}

		private void CreateBarPath(Timeline onTheLeft, Timeline onTheRight) {
			this.CreateProcessPath(onTheLeft, onTheRight);
		}

		private void CreateProcessPath(Timeline onTheLeft, Timeline onTheRight) {
			RectangleF shapeRect = this.Rect;
			// The inset leaves a shape that is HeightPcnt of Rect tall. For example, height 100
			// with 0.6 gives an inset of 20 at the top and bottom.
			float verticalInset = (this.Rect.Height - this.Rect.Height * HeightPcnt) / 2f;
			shapeRect.Inflate(-Conv.ToHiMetrics(0f), -verticalInset);
			this.path = this.CreateTimelinePath(shapeRect, onTheLeft, onTheRight);
			if (!TLAppearance.DrawBorder)
				return;
			if (TLAppearance.BorderWidth > 0) {
				// The border path is inset by half the border width, so the stroke stays within
				// the filled outline.
				float halfBorderWidth = Conv.PointToHimetrics(TLAppearance.BorderWidth) / 2f;
				shapeRect.Inflate(-halfBorderWidth, -halfBorderWidth);
				this.pathBorder = this.CreateTimelinePath(shapeRect, onTheLeft, onTheRight);
			}
		}

		private GraphicsPath CreateTimelinePath(RectangleF rect, Timeline onTheLeft, Timeline onTheRight) {
			// Builds a closed outline from the top-left corner clockwise. The end tip is a point
			// jutting right, and the start tip is a notch cut inward, each drawn only when that
			// date is inside the area. Tip width is at least 5.
			GraphicsPath result = new GraphicsPath();
			float tipWidth = Conv.ToHiMetrics(TLAppearance.TipWidth);
			if (tipWidth < 5f)
				tipWidth = 5f;
			float halfHeight = rect.Height / 2f;
			List<PointF> points = new List<PointF>();
			PointF topLeft = new PointF(rect.Left, rect.Top);
			float width = rect.Width;
			bool startTip = StartTip && !StartDateOutside;
			bool endTip = EndTip && !EndDateOutside;
			bool extendToLeft = onTheLeft != null && onTheLeft.TLAppearance.EndTip && startTip;
			float tipDistance = Conv.ToHiMetrics(TLAppearance.TipDistance);
			// When the left neighbour ends in a tip and this shape starts with a notch, the shape
			// is stretched left so the notch wraps the neighbour's point. For example, border 10,
			// tipWidth 20 and tipDistance 5 give a shift of 5 + 20 - 5 = 20.
			if (extendToLeft) {
				float shift = this.StyleController.ChartBorderWidth / 2.0f + tipWidth - tipDistance;
				topLeft.X -= shift;
				width += shift;
			}
			// The tip's width is reserved from the body, so the point ends at the right edge of
			// rect.
			if (endTip)
				width -= tipWidth;
			points.Add(topLeft);
			points.Add(new PointF(topLeft.X + width, topLeft.Y));
			if (endTip)
				points.Add(new PointF(topLeft.X + width + tipWidth, topLeft.Y + halfHeight));
			points.Add(new PointF(topLeft.X + width, topLeft.Y + rect.Height));
			points.Add(new PointF(topLeft.X, topLeft.Y + rect.Height));
			if (startTip)
				points.Add(new PointF(topLeft.X + tipWidth, topLeft.Y + halfHeight));
			result.AddLines(points.ToArray());
			result.CloseFigure();
			return result;
		}

		public override void Draw(Graphics g) {

			if (this.Range.IsEmpty)
				return;
			// On screen (Display units) an empty auto-range timeline is hidden entirely. Other
			// page units still draw it in its empty-range style.
			if (g.PageUnit == GraphicsUnit.Display && this.AutoRange && this.AutoRangeIsEmpty)
				return;
			if (!this.CompletelyOutside) {
				if (this.Style == TimelineStyle.Line)
					this.DrawLine(g);
				else if (this.Style == TimelineStyle.Bracket)
					this.DrawBracket(g);
				else if (this.Style == TimelineStyle.Process)
					this.DrawProcess(g);
				else if (this.Style == TimelineStyle.Bar)
					this.DrawBar(g);
			}
			// Outside-of-area triangles are placed just beyond the left or right edge of Rect, in
			// the appearance's back color or the default line color.
			WizColor c = this.Appearance.BackColor;
			if (c == null)
				c = WizColor.GanttBorderAndLinesColor;
			float triangleSize = Conv.PointToHimetrics(this.StyleController.OutsideOfAreaMarkerSize);
			if (this.StartDateOutside && !this.CompletelyOutside)
				MarkerStyle.Draw(g, this.StyleController.OutsideOfAreaLeft, c, new PointF(this.Rect.Left - triangleSize, this.Rect.Top + this.Rect.Height / 2), new SizeF(triangleSize, triangleSize));
			if (this.EndDateOutside && !this.CompletelyOutside)
				MarkerStyle.Draw(g, this.StyleController.OutsideOfAreaRight, c, new PointF(this.Rect.Right + triangleSize, this.Rect.Top + this.Rect.Height / 2), new SizeF(triangleSize, triangleSize));
		}

		protected void DrawLine(Graphics g) {
			WizColor color = this.Appearance.BackColor;
			if (color == null) 
				color = WizColor.GanttBorderAndLinesColor;
			// An empty auto range overrides the marker color and draws the line dotted in the same
			// color.
			if (this.AutoRange && this.AutoRangeIsEmpty)
				color = new WizColor(this.StyleController.EmptyAutoRangeColor);
			using (var pen = this.Appearance.GetPen()) {
				pen.Width = this.Line.Width;
				if (this.AutoRange && this.AutoRangeIsEmpty) {
					pen.Color = this.StyleController.EmptyAutoRangeColor;
					pen.DashStyle = DashStyle.Dot;
				}
				else
					pen.DashStyle = this.Line.DashStyle;
				WizDrawingUtilities.DrawLine(g, pen, this.Rect.Left, this.Rect.Top + this.Rect.Height / 2f, this.Rect.Right, this.Rect.Top + this.Rect.Height / 2f, false);
			}


			// End markers are drawn only for dates inside the visible area, centered on the line
			// ends.
			if (!this.StartDateOutside)
				MarkerStyle.Draw(g, this.StartMarker.Style, color, new PointF(this.Rect.Left + (this.StartDateOutside ? -Conv.PointToHimetrics(this.StartMarker.Weight) / 2 : 0), this.Rect.Top + this.Rect.Height / 2), new SizeF(Conv.PointToHimetrics(this.StartMarker.Weight), Conv.PointToHimetrics(this.StartMarker.Weight)));
			if (!this.EndDateOutside)
				MarkerStyle.Draw(g, this.EndMarker.Style, color, new PointF(this.Rect.Right, this.Rect.Top + this.Rect.Height / 2), new SizeF(Conv.PointToHimetrics(this.EndMarker.Weight), Conv.PointToHimetrics(this.EndMarker.Weight)));
		}

		protected void DrawBracket(Graphics g) {
			using (Pen pen = this.Appearance.GetPen()) {
				pen.Width = this.Line.Width;
				pen.DashStyle = this.Line.DashStyle;

				if (this.AutoRange && this.AutoRangeIsEmpty) {
					pen.Color = StyleController.EmptyAutoRangeColor;
					pen.DashStyle = DashStyle.Dot;
				}

				// Only the first two points of pathBr are stroked, which is the edge of the bar
				// along the bracket line. The end ticks come from filling path below.
				WizDrawingUtilities.DrawLine(g, pen, this.pathBr.PathPoints[0], this.pathBr.PathPoints[1], false);
			}

			if (this.AutoRange && this.AutoRangeIsEmpty) {
				// An empty auto range fills the ticks with a red and gold hatch instead of the
				// appearance brush.
				Brush brush = new HatchBrush(HatchStyle.DarkVertical, Color.Red, Color.Gold);
				using (brush)
					WizDrawingUtilities.FillPath(g, brush, this.path);
			}
			else {
				Brush brush = this.Appearance.GetBrush();
				using (brush)
					WizDrawingUtilities.FillPath(g, brush, this.path);
			}
		}

		protected void DrawProcess(Graphics g) {

			// The same hatch marks an empty auto range here, and in that case the border is
			// skipped.
			if (this.AutoRange && this.AutoRangeIsEmpty) {
				Brush brush = new HatchBrush(HatchStyle.DarkVertical, Color.Red, Color.Gold);
				using (brush)
					WizDrawingUtilities.FillPath(g, brush, this.path);
			}
			else {
				Brush brush = this.Appearance.GetBrush();
				using (brush)
					WizDrawingUtilities.FillPath(g, brush, this.path);
			}
			if (this.AutoRange && this.AutoRangeIsEmpty)
				return;
			if (!this.Appearance.DrawBorder)
				return;

			Pen pen;
			// pathBorder is only rebuilt by CreateProcessPath when the border is drawn with a
			// positive width, which matches this check.
			if (this.Appearance.BorderWidth > 0) {
				pen = this.Appearance.GetBorderPen();
				using (pen)
					WizDrawingUtilities.DrawPath(g, pen, this.pathBorder, false);
			}
		}

		protected void DrawBar(Graphics g) { 
			// Bar shares the process painting, as it shares the process geometry.
			this.DrawProcess(g); 
		}

		public override void DrawLabel(Graphics g) {
			// The label is hidden when either date runs outside the area, or when the auto range
			// is empty.
			if (this.EndDateOutside)
				return;
			if (this.AutoRange && this.AutoRangeIsEmpty)
				return;
			if (this.StartDateOutside)
				return;
			base.DrawLabel(g);
		}
		
		#endregion
	}
}
