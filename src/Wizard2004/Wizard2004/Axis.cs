/*
 * Defines the abstract base for a chart axis: it holds the axis end points, an array of tick
 * marks, a title label and a set of display flags, and it draws, hit-tests and lays out those
 * parts. Drawing starts in Draw, which paints grid lines before the axis line, tick marks,
 * selection markers and automatic tick labels; manual labels are drawn in a separate DrawLabels
 * pass. Layout methods read margin values from an IChartLayout and the per-dimension preferences
 * in Settings.Current to place the title rectangle and tick-mark labels. TickMarkSpace and
 * TickMarkLength must be set through calculateTickmarkSpaceAndLength before the label placement
 * and Contains results are meaningful. Serialization, default detection and equality logging each
 * walk a fixed subset of the fields.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Collections;

namespace Wizard2004 {
    /// <summary>
    /// Base class for chart axes.
    /// </summary>
    [Serializable()]
    public abstract partial class Axis : ISerializable, ICloneable, ISelectable {
        /// <summary>
        /// Where the axis crosses the other one: its start point; a linear axis gives the point of
        /// value zero.
        /// </summary>
        public virtual PointF ZeroPosition
        {
            get { return StartPoint; }
        }

        /// <summary>
        /// When true, X and X2 axes exchange their top and bottom sides for tick labels, tick-label
        /// anchoring and the title rectangle in horizontal charts; it is also passed to each tick
        /// mark when it is drawn.
        /// </summary>
        private bool swapSide = false;
        public bool SwapSide {
            get { return swapSide; }
            set { swapSide = value; }
        }

        protected DimensionEnum dimension;
        protected int angle;
        protected IWizLabel label;
        protected string title;
        /// <summary>
        /// Shared by drawing, hit testing, hidden-label listing and label layout; most of those
        /// loops index or enumerate it directly, so it is expected to be non-null once the axis is
        /// in use.
        /// </summary>
        protected TickMark[] tickMarks;
        /// <summary>
        /// Stored and serialized, but drawing uses only majorTickMarkPosition for every tick mark.
        /// </summary>
        protected TickMarkPositionEnum minorTickMarkPosition;
        protected TickMarkPositionEnum majorTickMarkPosition;
        protected TickMarkLabelPositionEnum tickMarkLabelPosition;
        protected bool visible;
        protected bool areTickMarksHidden;
        protected bool areLabelsHidden;
        protected LineStyleEnum lineStyle;
        protected bool majorGridLinesVisible;
        protected bool isLineHidden;
        protected WizLineStyle axisLineStyle;
        protected AxisType type;
        /// <summary>
        /// Starts at 0 and is replaced by the label factory's default rotation for the label type
        /// whenever ResetLabel runs.
        /// </summary>
        private int axisLabelRotation = 0;
        public int AxisLabelRotation {
            get { return axisLabelRotation; }
            set { axisLabelRotation = value; }
        }

        public WizLineStyle AxisLineStyle {
            get { return axisLineStyle; }
        }
        // Remember to update EqualsTo if this list changes.

        protected PointF startPoint;
        /// <summary>
        /// startPoint and endPoint define the axis segment in chart units; Length, Contains,
        /// IntersectsWith and the selection markers are all computed from them.
        /// </summary>
        protected PointF endPoint;
        protected bool selected;
        /// <summary>
        /// Set only by calculateTickmarkSpaceAndLength; Contains sizes its hit box in multiples of
        /// this value, so it stays 0 (and the box collapses) until that method runs.
        /// </summary>
        protected float TickMarkLength;
        public const float FTickMarkSpace = 303.39F; // Constant for 1/80 th of an inch.
        /// <summary>
        /// Gap between the axis and its tick-mark labels, scaled to the chart height; every
        /// tick-label size and location formula subtracts or adds it.
        /// </summary>
        protected float tickMarkSpace;
        public static string XAxisType;
        public static string YAxisType;
        public static string Y2AxisType;
        public static string SpiderAxisType;

        /// <summary>
        /// Reads the localized axis names from Resources once per type load; Name returns these
        /// strings by AxisType.
        /// </summary>
        static Axis() {
            XAxisType = Resources.X_Axis;
            YAxisType = Resources.Y_Axis;
            Y2AxisType = Resources._2Y_Axis;
            SpiderAxisType = Resources.Axis;
        }

        public abstract object Clone();

        //---------------------------  Protected Methods -------------------------------//


		protected IWizLabel DefaultAxisLabel() {
			// The alignment is computed without a layout, so the horizontal-orientation case in
			// GetLabelAlignment is skipped here and the Settings preference is always used.
			System.Drawing.ContentAlignment labelAlignment = GetLabelAlignment();
			return new CenteredWizLabel(LabelType(), this, this.title,WizColor.FieldColor,labelAlignment);
		}

        public float TickMarkSpace {
            get { return tickMarkSpace; }
            set { tickMarkSpace = value; }
        }


        /// <summary>
        /// Returns true only when this axis matches the given reference axis on the visibility
        /// flags and the title, its own line style is in its default state, and none of its labels
        /// are user modified. The line style is checked on this axis alone rather than compared
        /// with the other one.
        /// </summary>
        public virtual bool IsDefault(Axis axis) {
            if (AreLabelsHidden != axis.AreLabelsHidden) {
                return false;
            }
            if (AreTickMarksHidden != axis.AreTickMarksHidden) {
                return false;
            }
            if (IsAxisLabelHidden != axis.IsAxisLabelHidden) {
                return false;
            }
            if (isLineHidden != axis.isLineHidden) {
                return false;
            }
            if (Visible != axis.Visible) {
                return false;
            }
            if (Title != axis.Title) {
                return false;
            }
            if (!AxisLineStyle.IsDefault) {
                return false;
            }
            // The scale checks apply only when both axes are LinearAxis; for any other pair they
            // are skipped.
            LinearAxis linearAxis = this as LinearAxis;
            LinearAxis otherLinearAxis = axis as LinearAxis;

            if (linearAxis != null && otherLinearAxis != null) {
                if (linearAxis.IsZeroLineVisible != otherLinearAxis.IsZeroLineVisible) {
                    return false;
                }
                if (linearAxis.IsScaleComputed != otherLinearAxis.IsScaleComputed) {
                    return false;
                }
                if (linearAxis.IsScaleReversed != otherLinearAxis.IsScaleReversed) {
                    return false;
                }
                // Explicit scale bounds and interval matter only when the scale is set by hand; a
                // computed scale is judged by IsScaleComputed alone.
                if (!linearAxis.IsScaleComputed) {
                    if (linearAxis.ScaleMaxValue != otherLinearAxis.ScaleMaxValue) {
                        return false;
                    }
                    if (linearAxis.ScaleMinValue != otherLinearAxis.ScaleMinValue) {
                        return false;
                    }
                    if (linearAxis.MajorScaleInterval != otherLinearAxis.MajorScaleInterval) {
                        return false;
                    }
                }
                if (!linearAxis.NumberFormat.Equals(otherLinearAxis.NumberFormat)) {
                    return false;
                }
            }
            // Any user-edited label, including tick labels that subclasses add to GetAllLabels,
            // makes the axis non-default.
            foreach (IWizLabel label in GetAllLabels()) {
                if (label.IsUserModified) {
                    return false;
                }
            }
            return true;
        }

        /// <param name="info">The SerializationInfo to populate with data.
        /// This is an "out" paremeter.</param>
        /// <param name="context">The destination for this serialization.</param>	
        /// <remarks> This method will be called when this object is serialized.</remarks>	
        public virtual void GetObjectData(SerializationInfo info, StreamingContext content) {
            // The first entry is a version value of 1; the rest follow in a fixed order under keys
            // produced by Ext.Start. StartPoint, EndPoint, SwapSide, angle and the axis line style
            // are not written here.
            info.AddValue(Ext.Start(0x35BC0), 1);
            info.AddValue(Ext.Start(0x356FC), this.dimension);
            info.AddValue(Ext.Start(0x35718), this.title);
            info.AddValue(Ext.Start(0x35736), this.tickMarks);
            info.AddValue(Ext.Start(0x3574E), this.majorTickMarkPosition);
            info.AddValue(Ext.Start(0x35786), this.minorTickMarkPosition);
            info.AddValue(Ext.Start(0x35798), this.tickMarkLabelPosition);
            info.AddValue(Ext.Start(0x357BA), this.visible);
            info.AddValue(Ext.Start(0x357C8), this.areTickMarksHidden);
            info.AddValue(Ext.Start(0x357DC), this.areLabelsHidden);
            info.AddValue(Ext.Start(0x357F6), this.lineStyle);
            info.AddValue(Ext.Start(0x35818), label);
            info.AddValue(Ext.Start(0x35830), this.type);
            info.AddValue(Ext.Start(0x35844), this.majorGridLinesVisible);

        }

        public virtual bool EqualsTo(object obj) {
            // Each field pair is logged inside the EqLogger scope, and the overall result is read
            // from EqLogger.LastResult only after that scope is disposed. The object passed in is
            // cast to Axis and its fields are read directly.
            using (new EqLogger(typeof(Axis))) {
                Axis axis = obj as Axis;
                EqLogger.Log("dimension  ", this.dimension, axis.dimension);
                EqLogger.Log("title  ", this.title, axis.title);
                EqLogger.Log("tickMarks  ", this.tickMarks, axis.tickMarks);
                EqLogger.Log("majorTickMarkPosition  ", this.majorTickMarkPosition, axis.majorTickMarkPosition);
                EqLogger.Log("minorTickMarkPosition  ", this.minorTickMarkPosition, axis.minorTickMarkPosition);
                EqLogger.Log("tickMarkLabelPosition  ", this.tickMarkLabelPosition, axis.tickMarkLabelPosition);
                EqLogger.Log("visible  ", this.visible, axis.visible);
                EqLogger.Log("areTickMarksHidden  ", this.areTickMarksHidden, axis.areTickMarksHidden);
                EqLogger.Log("areLabelsHidden  ", this.areLabelsHidden, axis.areLabelsHidden);
                EqLogger.Log("lineStyle  ", this.lineStyle, axis.lineStyle);
                EqLogger.Log("label  ", this.label, axis.label);
                EqLogger.Log("type  ", this.type, axis.type);
                EqLogger.Log("majorGridLinesVisible  ", this.majorGridLinesVisible, axis.majorGridLinesVisible);
            }
            return EqLogger.LastResult;
        }

        /// <summary>
        /// Draws the grid lines and, if visible, the axis.
        /// </summary>
        public virtual void Draw(Graphics g) {
            // Grid lines are painted first so that the axis line and tick marks drawn afterwards
            // sit on top of them.
            DrawVerticalLines(g);
            if (visible) {
                DrawAxis(g, true);
            }
        }

        protected void DrawTickMarks(Graphics g) {
            try {
                if (!areTickMarksHidden) {
                    // Each tick mark gets its own try block and its own pen, so one tick that
                    // fails to draw is reported and the rest are still drawn. The major tick
                    // position is used for every tick.
                    for (int i = 0; i < tickMarks.Length; i++) {
                        try {
                            using (Pen pen = this.AxisPen) {
                                tickMarks[i].Draw(g, majorTickMarkPosition, this.dimension, pen, this.SwapSide);
                            }
                        }
                        catch (Exception error) {
                            WizDrawingUtilities.DrawingError(error);
                        }
                    }
                }
            }
            catch (Exception error) {
                WizDrawingUtilities.DrawingError(error);
            }
        }

        /// <summary>
        /// Builds a new Pen on every read, so each caller owns it and must dispose it, as the using
        /// blocks here do. Square caps extend both ends by half the pen width, so the line fully
        /// covers its end points.
        /// </summary>
        protected Pen AxisPen {
            get {
                Pen pen = new Pen(axisLineStyle.Color.Value.Color, axisLineStyle.Width.Value);
                pen.StartCap = pen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                return pen;
            }
        }

        /// <summary>
        /// Draws an axis at the indicated points with the indicated color.
        /// </summary>
        /// <param name="g"></param>
        protected virtual void DrawAxisLine(Graphics g) {
            try {
                if (!isLineHidden) {
                    using (Pen pen = AxisPen) {
                        WizDrawingUtilities.DrawLine(g, pen, startPoint, endPoint);
                    }
                }
            }
            catch (Exception error) {
                WizDrawingUtilities.DrawingError(error);
            }
        }

        protected void DrawAxis(Graphics g, bool drawAutoLabels) {
            try {
                // Order matters: line, then ticks, then selection ghost points, then labels, so
                // the labels are painted last and stay readable over the line.
                if (!visible) return;
                DrawAxisLine(g);
                DrawTickMarks(g);
                DrawSelectionMarkers(g);
                if (drawAutoLabels) {
                    // Only automatic tick labels are drawn in this pass; manual tick labels wait
                    // for DrawLabels with DrawManualLabelsOnly.
                    DrawTickMarkLabels(g, DrawLabelTypeEnum.DrawAutomaticLabelsOnly);
                }
            }
            catch (Exception error) {
                WizDrawingUtilities.DrawingError(error);
            }
        }


        /// <summary>
        /// Draws the horizontal lines from the Y axis.
        /// </summary>
        public virtual void DrawVerticalLines(Graphics g) {
        }
        /// <summary>
        /// Marks both ends of the axis with ghost points, and only while the axis is selected.
        /// </summary>
        public virtual void DrawSelectionMarkers(Graphics g) {
            if (!selected) return;
            ObjectSelectionGraphics.DrawSelectionGhostPoints(g, new PointF[] { startPoint, endPoint });
        }

        /// <summary>
        /// Builds a box centred on p, 200 wide and 400 tall; for example p = (1000, 500) gives a
        /// box from (900, 300) to (1100, 700).
        /// </summary>
        private RectangleF GetResizeRectangle(PointF p) {
            float xDelta = 100;
            float yDelta = 200;
            return new RectangleF(p.X - xDelta,
                p.Y - yDelta, xDelta * 2, yDelta * 2);
        }
        public virtual void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw) {
            // The axis title is handled on every call; tick-mark labels are drawn here only in the
            // manual-only pass, because the automatic ones are already drawn by DrawAxis.
            DrawAxisLabel(g, labelsToDraw);
            if (labelsToDraw != DrawLabelTypeEnum.DrawManualLabelsOnly) {
                return;
            }
            DrawTickMarkLabels(g, labelsToDraw);
        }

        protected virtual void DrawAxisLabel(Graphics g, DrawLabelTypeEnum labelsToDraw) {
            try {
                if (!visible) {
                    return;
                }
                // In the manual pass only a manual title label is drawn. In the DrawBoth pass only
                // an automatic one is drawn. Any other mode draws no title, so each title is
                // painted in exactly one of these two passes.
                if (labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly) {
                    // Draw w/e we're told to draw...if we hit this case the user's asking specifically for manual labels
                    if (label.IsManualLabel) {
                        label.Draw(g);
                    }
                }
                else if (labelsToDraw == DrawLabelTypeEnum.DrawBoth && !label.IsManualLabel) {
                    label.Draw(g);
                }
            }
            catch (Exception error) {
                WizDrawingUtilities.DrawingError(error);
            }
        }

        /// <summary>
        /// Each tick mark decides which of its labels match labelsToDraw. A failure on one tick is
        /// reported without stopping the loop.
        /// </summary>
        protected virtual void DrawTickMarkLabels(Graphics g, DrawLabelTypeEnum labelsToDraw) {
            if (this.visible) {
                try {
                    for (int i = 0; i < tickMarks.Length; i++) {
                        try {
                            tickMarks[i].DrawLabels(g, labelsToDraw);
                        }
                        catch (Exception error) {
                            WizDrawingUtilities.DrawingError(error);
                        }
                    }
                }
                catch (Exception error) {
                    WizDrawingUtilities.DrawingError(error);
                }
            }
        }
        /// <summary>
        /// The layout argument is optional; when it is null or not a ChartPolicy, the orientation
        /// check is skipped and the alignment comes from the Settings preferences.
        /// </summary>
        protected ContentAlignment GetLabelAlignment(IChartLayout chartLayout = null) {
            ChartPolicy chartPolicy = chartLayout as ChartPolicy;

            if (chartPolicy != null && chartPolicy.ChartOrientation == ChartOrientation.Horizontal && dimension == DimensionEnum.Y) {
                // Swap the x and y axes, text should be a y axis not a x axis
                return ContentAlignment.BottomLeft;
            }
            // X2 has no preference entry of its own and shares the X axis title preferences.
            AxisTitleSetting setting = Settings.Current.AxisTitlePreferences[(dimension == DimensionEnum.X2) ? DimensionEnum.X : dimension];
            return setting.LabelAlignment;
        }

        public bool MajorGridLines {
            get { return this.majorGridLinesVisible; }
            set { this.majorGridLinesVisible = value; }
        }

        /// <summary>
        /// Sets the appropriate context menu for the Axis.
        /// </summary>
        public void SetContextMenu() {
            // Associates this axis with the menu registered under the name "AxisContextMenu" in
            // the shell window.
            Shell.Window.SetContextMenuFor(this, "AxisContextMenu");
        }

        /// <summary>
        /// Adds all labels to a single container.
        /// </summary>
        /// <returns>An ArrayList containing all the labels including
        /// the axis label and the tick mark labels. Do not alter the container without
        /// altering the axis object.</returns>
        public virtual ArrayList GetAllLabels() {
            // The base version returns at most the title label, and an empty list when there is
            // none. Subclasses can extend the list, and HitTestLabels and IsDefault pick those
            // additions up.
            ArrayList labels = new ArrayList();
            if (label == null) {
                return labels;
            }
            labels.Add(label);
            return labels;
        }

        /// <summary>
        /// Gets all hidden tick mark labels.
        /// </summary>
        /// <returns>An ArrayList containing all hidden tick mark labels.</returns>
        public virtual ArrayList GetHiddenLabels() {
            ArrayList labels = new ArrayList();

            // The title label counts as hidden when its text is empty or only whitespace, not when
            // its Visible flag is off.
            if (label != null && label.Text.Trim().CompareTo("") == 0) {
                labels.Add(label);
            }
            // Tick marks without a label are skipped.
            foreach (TickMark selectedTickMark in tickMarks) {
                if (selectedTickMark.Label == null) continue;
                if (!selectedTickMark.Label.Visible) {
                    labels.Add(selectedTickMark.Label);
                }
            }
            return labels;
        }

        /// <summary>
        /// HitTestLabels checks if a point has hit a label.
        /// </summary>
        /// <param name="point">point being checked</param>
        /// <returns>returns the label if there is a label
        /// at the point. Otherwise null is returned.</returns>
        public IWizLabel HitTestLabels(PointF point) {
            IWizLabel hitLabel;
            // Returns the first selectable label whose bounds contain the point, in GetAllLabels
            // order. Labels that are not selectable are passed over even when the point is on
            // them.
            foreach (IWizLabel label in GetAllLabels()) {
                hitLabel = (IWizLabel)label;
                if (hitLabel.IsSelectable && WizDrawingUtilities.HitTest(hitLabel, point)) {
                    return hitLabel;
                }
            }
            return null;
        }

        /// <summary>
        /// HitTestAxisLabel checks if the axis label is hit.
        /// </summary>
        /// <param name="point">point being checked.</param>
        /// <returns>returns a reference to the axis label if
        /// the point is hitting it, otherwise null is returned.</returns>
        public virtual IWizLabel HitTestAxisLabel(PointF point) {
            // An invisible axis or a non-selectable title never reports a hit. When the axis is
            // visible, the title label must exist, because its IsSelectable flag is read.
            if (!visible || !label.IsSelectable)
                return null;
            else if (WizDrawingUtilities.HitTest(label, point)) {
                return label;
            }
            return null;
        }

        /// <summary>
        /// HitTestTickMarkLabels check if the tick mark labels have been hit.
        /// </summary>
        /// <param name="point">Point being checked</param>
        /// <returns>returns null if tick mark labels are hidden, if none are hit, 
        /// or if the tick number to hit is out of range. Otherwise a reference to the
        /// tick mark label that was hit is returned.</returns>
        public virtual IWizLabel HitTestTickMarkLabels(PointF point) {
            // Hidden tick labels or a hidden axis yield null before any tick is tested. After
            // that, the first selectable tick label hit in array order wins.
            if (this.areLabelsHidden) {
                return null;
            }
            else if (!this.visible) {
                return null;
            }
            if (tickMarks != null) {
                foreach (TickMark tmrk in tickMarks) {
                    if (tmrk.Label != null && tmrk.Label.IsSelectable && WizDrawingUtilities.HitTest(tmrk.Label, point)) {
                        return tmrk.Label;
                    }
                }
            }
            return null;
        }

        public virtual bool Selected {
            get { return this.selected; }
            set { this.selected = value; }
        }

        public bool IntersectsWith(Rectangle rect) {
            // The box starts 5 units up and left of startPoint and spans the end-point difference
            // plus 5. For example, start (100, 100) and end (100, 900) give the rectangle (95, 95,
            // 5, 805).
            RectangleF thisRect = new RectangleF(
                this.startPoint.X - 5, this.startPoint.Y - 5,
                endPoint.X - startPoint.X + 5, endPoint.Y - startPoint.Y + 5);
            return thisRect.IntersectsWith(rect);
        }

        /// <summary>
        /// Builds a hit box from startPoint that runs toward larger X or Y, with a depth sized from
        /// TickMarkLength. The known tick positions all yield the same corner, and an unknown
        /// position anchors the box at the origin.
        /// </summary>
        public virtual bool Contains(PointF pt) {
            PointF location;
            RectangleF r;
            switch (this.dimension) {
                case DimensionEnum.Y:
                    switch (this.majorTickMarkPosition) {
                        case TickMarkPositionEnum.Outside:
                            location = new PointF(this.startPoint.X - this.TickMarkLength, this.startPoint.Y);
                            break;
                        case TickMarkPositionEnum.Cross: // Tick marks are drawn half on either side of the axis.
                            location = new PointF(this.startPoint.X - this.TickMarkLength, this.startPoint.Y);
                            break;
                        case TickMarkPositionEnum.Inside:
                            location = new PointF(this.startPoint.X - this.TickMarkLength, this.startPoint.Y);
                            break;
                        default:
                            location = new PointF(0, 0);
                            break;
                    }
                    // For Y the box is three tick lengths wide. For example, start (1000, 500),
                    // TickMarkLength 100 and Length 4000 give X from 900 to 1200 and Y from 500 to
                    // 4500.
                    r = new RectangleF(location, new SizeF(this.TickMarkLength * 3, this.Length));
                    break;
                case DimensionEnum.Y2:
                    switch (this.majorTickMarkPosition) {
                        case TickMarkPositionEnum.Inside:
                            location = new PointF(this.startPoint.X - this.TickMarkLength, this.startPoint.Y);
                            break;
                        case TickMarkPositionEnum.Cross: // Tick marks are drawn half on either side of the axis.
                            location = new PointF(this.startPoint.X - this.TickMarkLength, this.startPoint.Y);
                            break;
                        case TickMarkPositionEnum.Outside:
                            location = new PointF(this.startPoint.X - this.TickMarkLength, this.startPoint.Y);
                            break;
                        default:
                            location = new PointF(0, 0);
                            break;
                    }

                    // Y2 uses a box two tick lengths wide, starting one tick length to the left of
                    // the axis.
                    r = new RectangleF(location, new SizeF(this.TickMarkLength * 2, this.Length));
                    break;
                case DimensionEnum.X:
                case DimensionEnum.X2:
                    r = new RectangleF();
                    switch (this.majorTickMarkPosition) {
                        case TickMarkPositionEnum.Inside:
                            location = new PointF(this.startPoint.X, this.startPoint.Y - this.TickMarkLength);
                            break;
                        case TickMarkPositionEnum.Cross: // Tick marks are drawn half on either side of the axis.
                            location = new PointF(this.startPoint.X, this.startPoint.Y - this.TickMarkLength);
                            break;
                        case TickMarkPositionEnum.Outside:
                            location = new PointF(this.startPoint.X, this.startPoint.Y - this.TickMarkLength);
                            break;
                        default:
                            location = new PointF(0, 0);
                            break;
                    }
                    // Horizontal axes get a band Length wide and two tick lengths tall, starting
                    // one tick length above startPoint.
                    r = new RectangleF(location, new SizeF(this.Length, this.TickMarkLength * 2));
                    break;
                default:
                    // Any other dimension yields an empty rectangle, so Contains returns false for
                    // it.
                    r = new RectangleF();
                    break;
            }
            return r.Contains(pt);
        }

        //---------------------------  Properties -------------------------------//

        public DimensionEnum Dimension {
            get { return this.dimension; }
            set { this.dimension = value; }
        }

        /// <summary>
        /// Counts only tick marks whose Visible flag is set; a null array gives 0, and hidden ticks
        /// are left out of the count.
        /// </summary>
        public int TickMarkCount {
            get {
                int tickMarkCount = 0;
                if (tickMarks == null) {
                    return tickMarkCount;
                }
                else {
                    foreach (TickMark tickMark in tickMarks) {
                        if (tickMark.Visible) {
                            tickMarkCount++;
                        }
                    }
                    return tickMarkCount;
                }
            }
        }

        public IWizLabel Label {
            get { return this.label; }
            set { this.label = value; }
        }

        public string Title {
            get { return this.title; }
            set { this.title = value; }
        }

        public TickMarkPositionEnum MajorTickMarkPosition {
            get { return this.majorTickMarkPosition; }
            set { this.majorTickMarkPosition = value; }
        }

        public TickMarkPositionEnum MinorTickMarkPosition {
            get { return this.minorTickMarkPosition; }
            set { this.minorTickMarkPosition = value; }
        }

        public TickMarkLabelPositionEnum TickMarkLabelPosition {
            get { return tickMarkLabelPosition; }
            set { this.tickMarkLabelPosition = value; }
        }

        public PointF EndPoint {
            get { return endPoint; }
            set { endPoint = value; }
        }

        public PointF StartPoint {
            get { return startPoint; }
            set { startPoint = value; }
        }

        /// <summary>
        /// Straight-line distance between the two end points, recomputed on every read.
        /// </summary>
        public float Length {
            get {
                return WizardMath.Distance(this.startPoint, this.endPoint);
            }
        }

        public TickMark[] TickMarks {
            get { return tickMarks; }
            set { tickMarks = value; }
        }

        public LineStyleEnum LineStyle {
            get { return lineStyle; }
            set { lineStyle = value; }
        }

        public bool Visible {
            get { return this.visible; }
            set { this.visible = value; }
        }

        public bool AreTickMarksHidden {
            get { return this.areTickMarksHidden; }
            set { this.areTickMarksHidden = value; }
        }

        public bool IsLineHidden {
            get { return this.isLineHidden; }
            set { this.isLineHidden = value; }
        }

        public bool IsAxisLabelHidden {
            // The getter reads the label's Status, while the setter writes its Visible flag; the
            // setter does nothing when there is no label.
            get { return this.label.Status == LabelStatusEnum.Hidden; }
            set {
                if (this.label != null) {
                    this.label.Visible = !value;
                }
            }
        }
        public bool AreLabelsHidden {
            get { return this.areLabelsHidden; }
            set {
                // Propagates the flag to every existing tick label's Visible property, skipping
                // ticks with no label, so later per-label changes can diverge from this field.
                this.areLabelsHidden = value;
                if (this.tickMarks != null) {
                    foreach (TickMark tmrk in tickMarks) {
                        if (tmrk.Label != null)
                            tmrk.Label.Visible = !value;
                    }
                }
            }
        }
        public string Name {
            get {
                // Any unlisted AxisType falls back to the X axis name.
                switch (this.Type()) {
                    case AxisType.XAxis:
                        return XAxisType;
                    case AxisType.YAxis:
                        return YAxisType;
                    case AxisType.Y2Axis:
                        return Y2AxisType;
                    case AxisType.SpiderAxis:
                        return SpiderAxisType;
                    default:
                        return XAxisType;
                }
            }
        }
        //---------------------------  Public methods for this class -------------------------------//

        public AxisType Type() {
            return this.type;
        }

        public LabelTypeEnum LabelType() {
            // Picks the title label kind from the axis type, so DefaultAxisLabel builds the
            // matching label; unlisted types fall back to the X title kind.
            switch (this.Type()) {
                case AxisType.XAxis:
                    return LabelTypeEnum.X_Axis_Title_Label;
                case AxisType.YAxis:
                    return LabelTypeEnum.Y_Axis_Title_Label;
                case AxisType.Y2Axis:
                    return LabelTypeEnum.Y2_Axis_Title_Label;
                case AxisType.SpiderAxis:
                    return LabelTypeEnum.Spider_Axis_Title_Label;
                default:
                    return LabelTypeEnum.X_Axis_Title_Label;
            }
        }


        /// <summary>
        /// Causes the label to reconstruct its text from the axis title if the
        /// label has not been user modified.
        /// </summary>
        public void SetLabelText() {
            // Text the user has edited is left alone. Y and Y2 title labels take their text from
            // the linear axis, and all others copy the title.
            if (label.IsTextChanged) return;
            if (label.LabelType == LabelTypeEnum.Y_Axis_Title_Label || label.LabelType == LabelTypeEnum.Y2_Axis_Title_Label) {
                // An axis carrying a Y or Y2 title label is expected to be a LinearAxis, since the
                // cast result is used without a check.
                LinearAxis thisAxis = this as LinearAxis;
                label.Text = thisAxis.GetLabelTextForAxisTitle();
            }
            else {
                label.Text = title;
            }
        }

        public void SetLabelTextColor() {
            // The color is reset to the field color only for an automatic label whose color the
            // user has not changed.
            if (label.IsColorChanged) return;
            if (label.IsManualLabel) return;
            label.Color = WizColor.FieldColor;
        }

        /// <summary>
        /// Updates the axis label to reflect the values set in the Settings page.
        /// </summary>
        public void UpdateAxisLabelSettings(IChartLayout chartLayout) {
            // A null title leaves the label untouched. Otherwise text, color, alignment and home
            // rectangle are applied inside one BeginUpdate/EndUpdate bracket.
            if (title == null) return;

            label.BeginUpdate();
            SetLabelText();
            SetLabelTextColor();
            label.ContentAlignment = GetLabelAlignment(chartLayout);
            label.HomeRect = GetAxisLabelRect(chartLayout);
            label.EndUpdate();
        }

        /// <summary>
        /// Covers the top band from the left edge to the middle of the plot. For example, LeftInner
        /// 1000 and RightInner 9000 give a width of 1000 + 4000 = 5000 and a height of
        /// TopOuterMarginChartValue.
        /// </summary>
        private RectangleF GetTopLeftRect(IChartLayout chart) {
            float width = chart.ChartLayout.LeftInnerMarginChartValue + (chart.ChartLayout.RightInnerMarginChartValue - chart.ChartLayout.LeftInnerMarginChartValue) / 2f;
            float height = chart.ChartLayout.TopOuterMarginChartValue;
            return new RectangleF(0, 0, width, height);
        }

        /// <summary>
        /// Spans the plot width, starting at the bottom title line and ending at the bottom outer
        /// margin.
        /// </summary>
        private RectangleF GetBottomRect(IChartLayout chart) {
            float width = chart.ChartLayout.RightInnerMarginChartValue - chart.ChartLayout.LeftInnerMarginChartValue;
            float height = chart.ChartLayout.BottomOuterMarginChartValue - chart.ChartLayout.BottomTitleChartValue;
            float x = chart.ChartLayout.LeftInnerMarginChartValue;
            float y = chart.ChartLayout.BottomTitleChartValue;
            return new RectangleF(x, y, width, height);
        }

        /// <summary>
        /// Spans the plot width across the top band, from 0 down to the top outer margin.
        /// </summary>
        private RectangleF GetTopRect(IChartLayout chart) {
            float width = chart.ChartLayout.RightInnerMarginChartValue - chart.ChartLayout.LeftInnerMarginChartValue;
            float height = chart.ChartLayout.TopOuterMarginChartValue;
            float x = chart.ChartLayout.LeftInnerMarginChartValue;
            float y = 0;
            return new RectangleF(x, y, width, height);
        }

        /// <summary>
        /// Starts at the plot midpoint that ends GetTopLeftRect and runs to the chart's right edge.
        /// With the numbers above, x = 5000 and the width is ChartRect.Width − 5000.
        /// </summary>
        private RectangleF GetTopRightRect(IChartLayout chart) {
            float width, x, height;
            x = chart.ChartLayout.LeftInnerMarginChartValue + (chart.ChartLayout.RightInnerMarginChartValue - chart.ChartLayout.LeftInnerMarginChartValue) / 2f;
            width = chart.ChartRect.Width - x;
            height = chart.ChartLayout.TopOuterMarginChartValue;
            return new RectangleF(x, 0, width, height);
        }

        /// <summary>
        /// Runs from the right title margin to the right outer margin, at full chart height.
        /// </summary>
        private RectangleF GetRightRect(IChartLayout chart) {
            float x = chart.ChartLayout.RightTitleMarginChartValue;
            float width = chart.ChartLayout.RightOuterMarginChartValue - chart.ChartLayout.RightTitleMarginChartValue;
            float height = chart.ChartRect.Height;
            return new RectangleF(x, 0, width, height);
        }

        public void ResetLabel(IChartLayout chart) {
            // The label is replaced first, so the settings update acts on the new label. The
            // rotation comes last, from the new label's type.
            label = DefaultAxisLabel();
            UpdateAxisLabelSettings(chart);
            AxisLabelRotation = LabelFactory.GetDefaultRotation(label.LabelType);
        }

        /// <summary>
        /// Gets the rectangle in which the axis title will be displayed.
        /// </summary>
        protected RectangleF GetAxisLabelRect(IChartLayout chart) {
            // In a horizontal ChartPolicy chart the Y title goes top-left, and X and X2 take the
            // bottom or top band as SwapSide dictates. Every other case follows the home alignment
            // in Settings.
            ChartPolicy chartPolicy = chart as ChartPolicy;
            if (chartPolicy != null && chartPolicy.ChartOrientation == ChartOrientation.Horizontal && dimension == DimensionEnum.Y) {
                return GetTopLeftRect(chart);
            }
            if (chartPolicy != null && chartPolicy.ChartOrientation == ChartOrientation.Horizontal) {
                if (dimension == DimensionEnum.X) {
                    if (!SwapSide) {
                        return GetBottomRect(chart);
                    }
                    else {
                        return GetTopRect(chart);
                    }
                }
                if (dimension == DimensionEnum.X2) {
                    if (!SwapSide) {
                        return GetTopRect(chart);
                    }
                    else {
                        return GetBottomRect(chart);
                    }
                }
            }
        
            AxisTitleSetting setting = Settings.Current.AxisTitlePreferences[(dimension == DimensionEnum.X2) ? DimensionEnum.X : dimension];
            ContentAlignment alignment = setting.HomeRectAlignment;
            switch (alignment) {
                case ContentAlignment.TopLeft:
                    return GetTopLeftRect(chart);
                case ContentAlignment.TopRight:
                    return GetTopRightRect(chart);
                case ContentAlignment.BottomCenter:
                    return GetBottomRect(chart);
                case ContentAlignment.MiddleLeft:
                    return chart.ChartLayout.GetLeftAxisTitleRect();
                case ContentAlignment.TopCenter:
                    // For TopCenter, a vertical orientation puts the Y title in the left title
                    // area and any other axis in the right band. A horizontal orientation uses the
                    // bottom band.
                    if (setting.Orientation == OrientationEnum.Vertical) {
                        if (dimension == DimensionEnum.Y) {
                            return chart.ChartLayout.GetLeftAxisTitleRect();
                        }
                        else {
                            return GetRightRect(chart);
                        }
                    }
                    else {
                        return GetBottomRect(chart);
                    }
                case ContentAlignment.MiddleRight:
                    return GetRightRect(chart);
                // Any unlisted alignment falls back to the bottom band.
                default:
                    return GetBottomRect(chart);
            }
        }
        /// <summary>
        /// Smallest gap between neighbouring tick marks, measured along X for X and X2 and along Y
        /// otherwise, starting from the axis length. For example, ticks at X 100, 250 and 330 on a
        /// 1000-long axis give min(1000, 150, 80) = 80. With fewer than two ticks the result is
        /// Length.
        /// </summary>
        private float GetTickMarkMinSpace() {
            float minSpace = Length;
            for (int i = 0; i < tickMarks.Length - 1; i++) {
                TickMark tick1 = tickMarks[i];
                TickMark tick2 = tickMarks[i + 1];
                switch (dimension) {
                    case DimensionEnum.X:
                    case DimensionEnum.X2:
                        minSpace = Math.Min(minSpace, Math.Abs(tick1.Location.X - tick2.Location.X));
                        break;
                    default:
                        minSpace = Math.Min(minSpace, Math.Abs(tick1.Location.Y - tick2.Location.Y));
                        break;
                }
            }
            return minSpace;
        }
        /// <summary>
        /// Takes into account direction and location when determining the width
        /// of a tick mark, but only takes into account the location when determining
        /// height of the tickmark.
        /// 
        /// The width and height passed through into a rectangle are
        /// used when determining tick mark maximum widths.
        /// </summary>
        public SizeF GetTickMarkLabelSize(IChartLayout chartPolicy) {
            float width;
            float height;
            switch (dimension) {
                case (DimensionEnum.X):
                    width = GetTickMarkMinSpace();
                    // The label height is the margin band outside the plot minus the tick gap.
                    // With SwapSide the top band is used instead of the bottom.
                    height = chartPolicy.ChartLayout.BottomOuterMarginChartValue - chartPolicy.ChartLayout.BottomInnerMarginChartValue - TickMarkSpace;
                    if (SwapSide) {
                        height = chartPolicy.ChartLayout.TopInnerMarginChartValue - chartPolicy.ChartLayout.TopOuterMarginChartValue - TickMarkSpace;
                    }
                    break;
                case (DimensionEnum.X2):
                    width = GetTickMarkMinSpace();
                    height = chartPolicy.ChartLayout.TopInnerMarginChartValue - chartPolicy.ChartLayout.TopOuterMarginChartValue - TickMarkSpace;
                    if (SwapSide) {
                        height = chartPolicy.ChartLayout.BottomOuterMarginChartValue - chartPolicy.ChartLayout.BottomInnerMarginChartValue - TickMarkSpace;
                    }
                    break;
                case (DimensionEnum.Y):
                    // The margins are truncated to int before subtracting. For example, LeftInner
                    // 1500.7 and LeftOuter 200.3 give 1500 − 200 = 1300, minus TickMarkSpace.
                    int charPlotStart = (int)chartPolicy.LeftInnerMarginChartValue;
                    int charPlotEnd = (int)chartPolicy.LeftOuterMarginChartValue;
                    width = charPlotStart - charPlotEnd - TickMarkSpace;
                    height = GetTickMarkMinSpace();
                    break;
                case (DimensionEnum.Y2):
                    int rchartstart = (int)chartPolicy.RightInnerMarginChartValue;
                    int rchartpend = (int)chartPolicy.RightOuterMarginChartValue;
                    width = rchartpend - rchartstart - TickMarkSpace;
                    height = GetTickMarkMinSpace();
                    break;
                default:
                    width = 0;
                    height = 0;
                    break;
            }
            return new SizeF(width, height);
        }
        /// <summary>
        /// Positions the label for the tick at tickIndex. An index past the end and the X2
        /// dimension both give (0, 0). This overload places X labels below the plot, starting from
        /// the bottom inner margin, without consulting SwapSide.
        /// </summary>
        public PointF GetTickMarkLabelLocation(int tickIndex, SizeF labelSize, IChartLayout chartLayout) {
            float locationX;
            float locationY;

            if (tickIndex >= tickMarks.Length) {
                locationX = 0;
                locationY = 0;
            }
            else {
                TickMark tick = tickMarks[tickIndex];

                switch (dimension) {
                    case (DimensionEnum.X):
                        // Centres the label horizontally on the tick.
                        locationX = tick.Location.X - labelSize.Width / 2;
                        locationY = chartLayout.BottomInnerMarginChartValue + TickMarkSpace;
                        break;
                    case (DimensionEnum.Y):
                        locationX = chartLayout.LeftOuterMarginChartValue;
                        locationY = tick.Location.Y - labelSize.Height / 2;
                        break;
                    case (DimensionEnum.Y2):
                        locationX = chartLayout.RightInnerMarginChartValue + TickMarkSpace;
                        locationY = tick.Location.Y - labelSize.Height / 2;
                        break;
                    default:
                        locationX = 0;
                        locationY = 0;
                        break;
                }
            }
            return new PointF(locationX, locationY);
        }
        /// <summary>
        /// Places a label next to the given tick mark. For X, with the tick at (500, 4000), a label
        /// size of (200, 150) and TickMarkSpace 30, the result is (400, 4030), or (400, 3820) when
        /// SwapSide puts the label above the tick.
        /// </summary>
        public PointF GetTickMarkLabelLocation(TickMark tickMark, SizeF labelSize, IChartLayout chartLayout) {
            float locationX;
            float locationY;
            PointF location;
            switch (dimension) {
                case (DimensionEnum.X):
                    location = tickMark.Location;
                    locationX = location.X - labelSize.Width / 2;
                    if (SwapSide) {
                        location = tickMark.Location;
                        locationY = location.Y - labelSize.Height - TickMarkSpace;
                    }
                    else {
                        location = tickMark.Location;
                        locationY = location.Y + TickMarkSpace;
                    }
                    break;
                case (DimensionEnum.Y):
                    // Y labels start at the left outer margin and are centred vertically on the
                    // tick; Y2 labels start one tick gap to the right of the plot.
                    locationX = chartLayout.LeftOuterMarginChartValue;
                    location = tickMark.Location;
                    locationY = location.Y - labelSize.Height / 2;
                    break;
                case (DimensionEnum.Y2):
                    locationX = chartLayout.RightInnerMarginChartValue + TickMarkSpace;
                    location = tickMark.Location;
                    locationY = location.Y - labelSize.Height / 2;
                    break;
                // X2 mirrors X: by default the label sits above the tick, and with SwapSide it
                // sits below.
                case (DimensionEnum.X2):
                    location = tickMark.Location;
                    locationX = location.X - labelSize.Width / 2;
                    if (SwapSide) {
                        location = tickMark.Location;
                        locationY = location.Y + TickMarkSpace;
                    }
                    else {
                        location = tickMark.Location;
                        locationY = location.Y - labelSize.Height - TickMarkSpace;
                    }
                    break;
                default:
                    locationX = 0;
                    locationY = 0;
                    break;
            }
            return new PointF(locationX, locationY);
        }

        /// <summary>
        /// Gives the label edge that faces the axis, matching GetTickMarkLabelLocation. For
        /// example, labels below an X axis anchor at TopCenter, and labels left of a Y axis anchor
        /// at MiddleRight.
        /// </summary>
        public ContentAlignment TickMarkAnchoring() {
            switch (dimension) {
                case (DimensionEnum.X):
                    if (SwapSide) {
                        return ContentAlignment.BottomCenter;
                    }
                    else {
                        return ContentAlignment.TopCenter;
                    }
                case (DimensionEnum.Y):
                    return ContentAlignment.MiddleRight;
                case (DimensionEnum.Y2):
                    return ContentAlignment.MiddleLeft;
                case (DimensionEnum.X2):
                    if (SwapSide) {
                        return ContentAlignment.TopCenter;
                    }
                    else {
                        return ContentAlignment.BottomCenter;
                    }
                default:
                    return ContentAlignment.MiddleRight;
            }
        }
        /// <summary>
        /// Calculates the tick mark space and length according to the height
        /// of the chart. The tickmark space and length were empirically shown
        /// to contain the following relationship: 
        /// 
        /// tickmark space (dimensions of a 1920*1440 chart area) = 16034 * tickmark space (any dimension) / actual chart height
        /// tickmark length (dimesnions of 1920*1440 chart area) = 16034 * tickmark length (any dimension) / actual chart height
        /// 
        /// Optmization:
        /// tickmark space (any dimension) = tickmarkspace = 1/80th of an inch * chart height / 1440 pixels
        /// </summary>
        public void calculateTickmarkSpaceAndLength(float chartHeight) {
            // Both values scale linearly with chart height. A height of 16034 gives a space of
            // 303.39 and a length of 215.19, and a height of 8017 halves both, to 151.695 and
            // 107.595.
            double fraction = chartHeight / 16034d;
            TickMarkSpace = FTickMarkSpace * (float)fraction;
            TickMarkLength = 215.19F * (float)fraction;
        }

        #region Axis Dragging functions
        /// <summary>
        /// Drag state is held here for subclasses; the base mouse handlers do not touch it.
        /// </summary>
        private bool showResizeHandles = false;
        protected bool ShowResizeHandles {
            get { return showResizeHandles; }
            set { showResizeHandles = value; }
        }
        private float dragOffset = 0;
        protected float DragOffset {
            get { return dragOffset; }
            set { dragOffset = value; }
        }
        /// <summary>
        /// X and X2 axes get the east–west resize cursor, and every other dimension gets the
        /// north–south one.
        /// </summary>
        protected MGCursor ResizeCursor {
            get {
                if (!Dimension.IsXorX2()) {
                    return MGCursor.SizeNS;
                }
                else {
                    return MGCursor.SizeWE;
                }
            }
        }
        /// <summary>
        /// A point inside the Contains hit box yields a HoverResult built with null; any other
        /// point yields null.
        /// </summary>
        public virtual HoverResult MouseHover(PointF pt) {
            if (Contains(pt)) {
                HoverResult res = new HoverResult(null);
                System.Text.StringBuilder b = new System.Text.StringBuilder();
                b.Append(Dimension.GetDescriptionString());
                b.Append(string.Format(" {0}", Resources.Axis));
                return res;
            }
            return null;
        }

        /// <summary>
        /// The base axis takes no action on mouse up or down and reports false; subclasses override
        /// these handlers to support dragging.
        /// </summary>
        public virtual bool MouseUp(PointF pt, MGMouseButtons mouseButton) {
            return false; 
        }

        public virtual bool MouseDown(PointF pt, MGMouseButtons mouseButton) {
            return false;
        }

        /// <summary>
        /// The base axis ignores drags and returns no hover result.
        /// </summary>
        public virtual HoverResult MouseDrag(PointF pt, MGMouseButtons mouseButton, ArrayList barsToDisplay) {
            return null;
        }

        /// <summary>
        /// Builds text such as the dimension's description followed by the localized word for axis,
        /// separated by a space.
        /// </summary>
        protected virtual string GetAxisToolTip() {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            b.Append(Dimension.GetDescriptionString());
            b.Append(string.Format(" {0}", Resources.Axis));
            return b.ToString();
        }

        #endregion
    }
}
