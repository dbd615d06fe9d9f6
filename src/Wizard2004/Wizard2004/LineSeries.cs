/*
 * A line-type chart series that keeps a line and marker style, a value axis and a series label,
 * turns its visible data-point segments into a sorted array of points, and draws and hit-tests
 * those points. CalculateSeriesShape fills the points field; Draw, Contains, MarkerContains,
 * CalculateAxisBreaksShapes and DrawSelectionMarkers all read it, and it starts null, so the shape
 * must be calculated before any of them runs. The style setters pass straight through to the
 * SeriesLineStyle object. Label methods act either on the series label or on each segment's own
 * label. Serialization stores the label, axis and line style under fixed names that the reading
 * constructor looks up.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Wizard2004 {
	/// <summary>
	///   the base class for all line type series
	///   inherits from Series
	/// </summary>
	[Serializable]
	public class LineSeries : Series, IStyle, ISeriesLineStyle,
		ISeriesAxis, ISelectable, ILegendItemStyle, ILabelParent, ISeriesLabel {
		/// <summary>
		/// The line series that replaces another kind of series of the same row: name, row,
		/// visibility and named range are kept; the segments are converted by the caller.
		/// </summary>
		public LineSeries(ISeries other, LinearAxis axis, bool useMarkersOnly)
			: this(other.Name, other.RowIndex, axis, useMarkersOnly)
		{
			// The chained constructor has already built the style and label, so only visibility
			// and the named range are taken over from the other series.
			this.visible = other.Visible;
			this.namedRange = other.NamedRange;
		}

		/// <summary>
		/// A stacked bar series is converted using the axis it was already drawn against.
		/// </summary>
		public LineSeries(StackedBarSeries other, bool useMarkersOnly)
			: this(other, other.Axis, useMarkersOnly)
		{
		}

		/// <summary>
		/// A series drawn against the given axis with its default style and label; with markers
		/// only (the chart's choice) its line is not shown.
		/// </summary>
		public LineSeries(string name, int rowIndex, LinearAxis axis, bool useMarkersOnly)
			: base(name, rowIndex)
		{
			// With useMarkersOnly true, ShowLine becomes false: Draw then skips the line, and
			// Contains only tests the markers.
			this.axis = axis;
			this.seriesStyle = new SeriesLineStyle();
			this.seriesStyle.ShowLine = !useMarkersOnly;
			// The label starts with empty text; SetLabelText later puts the series name into it.
			this.label = DefaultSeriesLabel();
		}

		/// <summary>
		/// This constructor leaves the style, axis and label null, so callers must assign them
		/// before drawing or hit-testing.
		/// </summary>
		public LineSeries()
		{
		}

		/// <summary>
		/// A copy of the given one (its fields).
		/// </summary>
		public LineSeries(LineSeries other)
		    : base(other)
		{
		    // The base constructor copies the base fields first; this call then copies the fields
		    // declared on LineSeries.
		    FieldCopy.Copy(this, other, typeof(LineSeries));
		}


		/// <summary>
		/// A series read back: its label, axis and line style.
		/// </summary>
		protected LineSeries(SerializationInfo info, StreamingContext content)
			: base(info, content)
		{
			// These keys must match the names written in GetObjectData; the style is read from
			// "lineStyle", and the "seriesStyle" entry is ignored.
			label = (IWizLabel)info.GetValue("label", typeof(IWizLabel));
			axis = (LinearAxis)info.GetValue("axis", typeof(LinearAxis));
			seriesStyle = (SeriesLineStyle)info.GetValue("lineStyle", typeof(SeriesLineStyle));
		}


		protected SeriesLineStyle seriesStyle;
		protected LinearAxis axis;             //the axis object for calculating values to pixels

		private IWizLabel label = null;        //Label of the object

		protected bool selected = false;       //is the series selected
		protected PointF[] points = null;      //all the intermediate shapes of the series
		protected RectangleF defaultLabelRect; //the label default Rect

		//**************PROTECTED METHODS***************
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected IWizLabel DefaultSeriesLabel() {
			// A centered series label in the field color, with its font defaults taken from the
			// series' CustomFont.
			CenteredWizLabel label =
				new CenteredWizLabel(LabelTypeEnum.Series_Label, this, "",
				WizColor.FieldColor,
				ContentAlignment.MiddleCenter);
			label.SetDefaultFontAndAttributes(CustomFont);
			return label;
		}

		#region Serialization Methods

		//----------GET OBJECT DATA------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetObjectData(SerializationInfo info, StreamingContext content) {
			try {
				base.GetObjectData(info, content);
				info.AddValue("label", label);
				info.AddValue("axis", axis);
				// keep this next line to maintain compatibility with 8.1.1
				info.AddValue("seriesStyle", 0);
				info.AddValue("lineStyle", seriesStyle);
			}
			catch (SerializationException e) {
				// The serialization error is rethrown to the caller.
				throw e;
			}
		}

		#endregion

		#region Equals Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool EqualsTo(object obj) {
			using (new EqLogger(typeof(LineSeries))) {
				// The base comparison result is recorded first, and the line style is always
				// compared.
				EqLogger.BaseResult = base.EqualsTo(obj);
				LineSeries objectToCompare = obj as LineSeries;
				EqLogger.Log("seriesStyle", seriesStyle, objectToCompare.seriesStyle);
				// The series label only takes part in the comparison when the data table format is
				// GraphAndTable or LegendOnly.
				if (dataTableFormat == DataTableFormatEnum.GraphAndTable ||
				    dataTableFormat == DataTableFormatEnum.LegendOnly)
					EqLogger.Log("label", label, objectToCompare.label);
			}
			return EqLogger.LastResult;
		}

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone() {
			// Cloning goes through the copy constructor, so it copies the same fields.
			return new LineSeries(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AddSegmentToSeries(ISegment sgmt) {
			base.AddSegmentToSeries(sgmt);
			// After each new segment, the series label's default font is reapplied from
			// CustomFont.
			Label.SetDefaultFontAndAttributes(CustomFont);
		}

		//-----------------PUBLIC METHODS-----------------
		#region Line Series Methods and Properties

		#region Property Set Methods (public)

		public LinearAxis Axis {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return axis; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { axis = value; }
		}

		public SeriesLineStyle SeriesStyle {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return seriesStyle; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { seriesStyle = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetColor(WizColor color, bool isCustom) {
			seriesStyle.SetColor(color, isCustom);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetMarker(MarkerStyleEnum markerType, float size, bool isCustom) {
			seriesStyle.SetMarker(markerType, size, isCustom);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLine(System.Drawing.Drawing2D.DashStyle dashStyle, float width, bool isCustom) {
			seriesStyle.SetLine(dashStyle, width, isCustom);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLine(LineStyleMultiselect style, ApplyStyleOptions opt) {
			// Only the parts whose option flags are set are changed. The style is still marked
			// custom even when no flag is set. For example, with only UseLineWidth set, the width
			// changes, the dash style stays the same, and IsLineStyleCustom becomes true.
			if ((opt & ApplyStyleOptions.UseLineStyle) == ApplyStyleOptions.UseLineStyle)
				seriesStyle.LineDashStyle = style.Style.Value;
			if ((opt & ApplyStyleOptions.UseLineWidth) == ApplyStyleOptions.UseLineWidth)
				seriesStyle.LineWidth = style.Width.Value;
			seriesStyle.IsLineStyleCustom = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetMarker(MarkerStyleMultiselect style, ApplyStyleOptions opt) {
			// Works the same way as the line version: the style and the size are each applied only
			// under their own flag.
			if ((opt & ApplyStyleOptions.UseMarkerStyle) == ApplyStyleOptions.UseMarkerStyle)
				seriesStyle.MarkerType = style.Style.Value;
			if ((opt & ApplyStyleOptions.UseMarkerSize) == ApplyStyleOptions.UseMarkerSize)
				seriesStyle.MarkerSize = style.Size.Value;
			seriesStyle.IsMarkerStyleCustom = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetAutoMarker() {
			seriesStyle.SetAutoMarker();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetAutoLine() {
			seriesStyle.SetAutoLine();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetAutoColor() {
			seriesStyle.SetAutoColor();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetToAutoStyle() {
				// These three calls are virtual, so a subclass's own auto rules apply here too.
				SetAutoColor();
				SetAutoLine();
				SetAutoMarker();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetToCustomStyle() {
			//make the flags for all of the style types True...
			seriesStyle.IsColorCustom = true;
			seriesStyle.IsLineStyleCustom = true;
			seriesStyle.IsMarkerStyleCustom = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetContextMenu() {
			Shell.Window.SetContextMenuFor(this, "lineshape");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool Contains(PointF point) {
			// A hidden series is never hit. Markers are tested first, so a hit on a marker counts
			// even when the line is hidden.
			if (!visible)
				return false;
			using (var path = new GraphicsPath()) {
				if (MarkerContains(point))
					return true;
				if (!seriesStyle.ShowLine)
					return false;
				// A line test needs at least two points.
				if (points.Length <= 1)
					return false;

				// Check to see if all the points are the same. If so, return false. Otherwise
				// we might hog any mouse click
				bool fAllPointsTheSame = true;
				PointF ptCompare = points[0];
				// The loop compares every point with the first; one difference is enough to allow
				// the line test.
				for (int i = 1; i < points.Length; ++i) {
					if (ptCompare != points[i])
						fAllPointsTheSame = false;
				}
				if (fAllPointsTheSame)
					return false;

				path.AddLines(points);
				if (!path.IsEmpty()) {
					using (Pen testpen = seriesStyle.GetPen()) {
						if (points.Length > 1) {
							// The pen width is converted with Conv.ToHiMetrics before widening, so
							// the hit band follows the drawn thickness of the line.
							testpen.Width = Conv.ToHiMetrics(testpen.Width);
							path.Widen(testpen);
						}
					}
				}
				// The point hits when it lies on the outline of the widened path, traced with the
				// hit-test pen, or inside it, measured on the session's metafile graphics.
				using (Pen pen = WizardPens.HitTestPen)
					return path.IsOutlineVisible(point, pen, Session.MetafileGraphics.Graphics) ||
					       path.IsVisible(point, Session.MetafileGraphics.Graphics);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool MarkerContains(PointF point) {
			if (seriesStyle.MarkerType != MarkerStyleEnum.None)
				foreach (PointF pt in points) {
					// The hit box is a square of side 2 × MarkerSize, centered on the point, which
					// is the same size Draw uses. For example, MarkerSize 3 at (10,10) gives a box
					// from (7,7) to (13,13).
					SizeF defaultStyle =
						new SizeF(seriesStyle.MarkerSize * 2, seriesStyle.MarkerSize * 2);
					RectangleF hitArea =
						new RectangleF(pt.X - defaultStyle.Width / 2,
						               pt.Y - defaultStyle.Height / 2,
						               defaultStyle.Width, defaultStyle.Height);
					if (hitArea.Contains(point))
						return true;
				}
			return false;
		}

		public bool Selected {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return selected; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { selected = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLabelSelected(bool selected) {
			label.Selected = selected;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsVisible() {
			return true;
		}

		public RectangleF LabelHomeRect {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return label.HomeRect; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { label.HomeRect = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetLabelHomeRect(PointF location, float height, float width) {
			// The label is recalculated toward the left unless it is aligned TopRight, in which
			// case it goes toward the right.
			ContentAlignment direction = ContentAlignment.MiddleLeft;
			if (label.ContentAlignment == ContentAlignment.TopRight)
				direction = ContentAlignment.MiddleRight;
			defaultLabelRect = new RectangleF(location.X, location.Y,
			                                  width, height);
			label.Recalculate(defaultLabelRect, direction);
		}

		//------HideShowLabel-----------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void HideShowLabel(bool show) {
			// Hiding also locks the label's visibility; showing it unlocks it.
			label.IsVisibilityLocked = !show;
			label.Visible = show;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSegmentLabelText(NumberFormat nf) {
			foreach (DataPointSegment segment in segmentList.Values)
				segment.SetLabelText(nf);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArrayList GetSegmentLabels() {
			// Returns null, not an empty list, while the series is hidden.
			ArrayList labels = null;
			if (this.visible) {
				labels = new ArrayList();
				foreach (DataPointSegment sgmt in visibleSegments)
					labels.Add(sgmt.Label);
			}
			return labels;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArrayList GetSegmentsForLabelPlacement() {
			ArrayList segmentList = null;
			if (visible) {
				segmentList = new ArrayList();
				foreach (DataPointSegment sgmt in visibleSegments) {
					// Only automatic labels that are visible are handed over for placement; manual
					// labels keep their position.
					if (!(sgmt.Label as IWizLabel).IsManualLabel)
						if ((sgmt.Label as IWizLabel).Visible)
							segmentList.Add(sgmt);
				}
			}
			return segmentList;
		}

		#region SetLabelText
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLabelText() {
			// The series name is copied in only while the user has not edited the label text.
			if (!label.IsTextChanged)
				label.Text = this.name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLabelTextColor() {
			// Manual labels and labels whose color was changed by the user keep their color.
			if (!label.IsManualLabel && !label.IsColorChanged)
				label.Color = WizColor.FieldColor;
		}

		public IWizLabel Label {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return label; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { label = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DrawSegmentLabels(Graphics g, DrawLabelTypeEnum labelsToDraw) {
			if (!visible)
				return;
			try {
				// Any drawing exception is reported through DrawingError instead of stopping the
				// chart.
				foreach (DataPointSegment segment in visibleSegments)
					segment.DrawLabels(g, labelsToDraw);
			}
			catch (Exception ex) {
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw) {
			if (!visible)
				return;
			try {
				// A manual label is drawn only in the manual-only pass, and an automatic one only
				// in the all-labels pass. Any other pass value draws nothing.
				if (labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly) {
					if (label.IsManualLabel)
						label.Draw(g);
				}
				else if (labelsToDraw == DrawLabelTypeEnum.DrawAllLabels &&
				         !label.IsManualLabel)
					label.Draw(g);
			}
			catch (Exception ex) {
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HideShowSegmentLabels(bool show) {
			// Unlike the label getters, this covers every segment in segmentList, including hidden
			// ones.
			foreach (DataPointSegment segment in segmentList.Values)
				segment.Label.Visible = show;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void CalculateSeriesShape() {
			//create an array list
			ArrayList shapes = new ArrayList();
			float locVal = 0f;

			//create the shapes from the data segments on this series;
			//go through the segments, and create the shape on the line series
			for (int i = 0; i < visibleSegments.Count; i++) {
				DataPointSegment seg = (DataPointSegment)visibleSegments[i];

				// When the value axis is X or X2, the value sets x and the bar's tick mark sets y;
				// otherwise the value sets y and the tick mark sets x. For example, value 50
				// mapping to x 120 with tick y 40 gives the point (120,40).
				if (axis.Dimension.IsXorX2()) {
					locVal = axis.GetXLocationOfValue(seg.Value);
					// Values the axis maps to NaN get no point, and their segment keeps its old
					// location.
					if (!float.IsNaN(locVal)) {
						seg.Location = new PointF(locVal, ((DataPointBar)seg.Bar).BarTickMarkLocation.Y);
						shapes.Add(seg.Location);
					}
				}

				//the case where the axis is on the side
				else {
					locVal = axis.GetYLocationOfValue(seg.Value, false);
					if (!float.IsNaN(locVal)) {
						seg.Location = new PointF(((DataPointBar)seg.Bar).BarTickMarkLocation.X, locVal);
						shapes.Add(seg.Location);
					}
				}
			}

			// Points are sorted along the category direction: by Y for a horizontal value axis, by
			// X otherwise. This makes the line join categories in order rather than in value
			// order.
			if (axis.Dimension.IsXorX2())
				shapes.Sort(new WizDrawingUtilities.YComparer());
			else
				shapes.Sort(new WizDrawingUtilities.XComparer());

			points = (PointF[])shapes.ToArray(typeof(PointF));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void CalculateAxisBreaksShapes() {
			foreach (AxisBreak ab in axis.AxisBreaks) {
				// Each pair of neighbouring points forms one interval, so four points give three
				// intervals for each axis break.
				for (int i = 0; i < points.Length - 1; i++)
					ab.AddInterval(points[i], points[i + 1]);
				ab.CreateItemsFromIntervals();
			}
		}

		//-------Draw-----------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Draw(Graphics g) {
			if (!visible)
				return;
			try {
				// An empty shape draws nothing. A single point still gets its marker but no line.
				if (points.Length == 0)
					return;

				if (seriesStyle.ShowLine && points.Length > 1)
					using (Pen p = seriesStyle.GetPen())
						WizDrawingUtilities.DrawLines(g, p, points, false);

				if (seriesStyle.MarkerType != MarkerStyleEnum.None)
					foreach (PointF pt in points) {
						// The marker box is 2 × MarkerSize on each side, which matches the hit
						// area in MarkerContains.
						SizeF size = new SizeF(seriesStyle.MarkerSize * 2, seriesStyle.MarkerSize * 2);
						MarkerStyle.Draw(g, seriesStyle.MarkerType, seriesStyle.Color, pt, size);
					}
				// When the series is selected, ghost points are drawn over every point.
				if (selected)
					ObjectSelectionGraphics.DrawSelectionGhostPoints(g, points);
			}
			catch (Exception ex) {
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DrawSelectionMarkers(Graphics g) {
			try {
				if (selected)
					ObjectSelectionGraphics.DrawSelectionGhostPoints(g, points);
			}
			catch (Exception ex) {
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ISegment LastVisibleSegment() {
			ISegment sgmt = null;
			// visibleSegments is sorted in place, which changes its order for every later reader.
			if (Axis.Dimension.IsXorX2())
				visibleSegments.Sort(new DataPointSegment.YLocationComparer());
			else
				visibleSegments.Sort(new DataPointSegment.XLocationComparer());

			// The loop walks back from the far end, skips segments whose bar is hidden, and stops
			// at the first one with a non-empty location. If none qualifies, the segment at index
			// 0 is returned, and null only when the list is empty.
			for (int i = visibleSegments.Count - 1; i >= 0; i--) {
				sgmt = (ISegment)visibleSegments[i];
				if (!((IBar)sgmt.Bar).Visible)
					continue;
				PointF lastVisibleSegmentLoc = ((DataPointSegment)sgmt).Location;
				if (!lastVisibleSegmentLoc.IsEmpty)
					break;
			}
			return sgmt;
		}

		public PointF[] Points {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				// A hidden series reports no points, but the setter stores the array whatever the
				// visibility.
				if (Visible)
					return points;
				return new PointF[0];
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { points = value; }
		}

		//-----DrawPreviewInHimetrics-----------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DrawPreviewInHimetrics(Graphics g, RectangleF rect) {
			// The preview is drawn entirely by the line style into the given rectangle.
			seriesStyle.DrawPreviewInHimetrics(g, rect);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DrawPreviewInHimetrics(Graphics g, RectangleF rect, bool useCustomPen) {
			seriesStyle.DrawPreviewInHimetrics(g, rect, useCustomPen);
		}
		#endregion
		#endregion
		#endregion
	}
}
