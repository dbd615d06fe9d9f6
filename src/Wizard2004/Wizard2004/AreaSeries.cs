/*
 * Represents one area series in a chart: it builds a closed polygon from its stacked and base
 * points, then fills, borders and hit-tests that polygon and places one series label either inside
 * or outside the area. CreateSeriesShape must run before Draw, DrawBorder, DrawSelectionMarkers,
 * Contains or CalculateSeriesLabelPostion, because they read the shape and stacked points it
 * stores. The label field must be assigned before the label, serialization and equality members
 * are used, since they dereference it directly. LabelInside chooses which of the two computed
 * label rectangles LabelRect and LabelHomeRect return, and SetLabelTextColor also reads it to pick
 * the label colour.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Timers;
using System.Diagnostics;
using System.CodeDom;

namespace Wizard2004
{
    [Serializable]
    public partial class AreaSeries : BarChartSeries, ISelectable, ISeriesAxis, ILabelParent, ISeriesLabel
    {

        #region Fields

        /// <summary>
        /// Created by DefaultSeriesLabel or assigned through Label; it stays null until one of
        /// these is done.
        /// </summary>
        private IWizLabel label = null;

        private bool selected;

        private LinearAxis axis;

        /// <summary>
        /// Built by CreateSeriesShape; drawing, border, selection and hit-testing all use this one
        /// path.
        /// </summary>
        private GraphicsPath shape = null;
        private PointF innerLabelLocation;
        private SizeF innerLabelSize;

        private PointF outerLabelLocation;
        private SizeF outerLabelSize;

        /// <summary>
        /// True puts the label in the inner rectangle at the chart's left edge; false uses the
        /// outer rectangle to the right of the last stacked point.
        /// </summary>
        private bool useInnerRect = false;

        private PointF[] basePoints;
        private PointF[] stackedPoints;

        #endregion

        #region Methods

        /// <summary>
        /// Starts with empty text and the field colour, centred, with the series' custom font
        /// applied so it matches the series.
        /// </summary>
        protected IWizLabel DefaultSeriesLabel()
		{
           
            CenteredWizLabel seriesLabel = new CenteredWizLabel(LabelTypeEnum.Series_Label,
                this, "", WizColor.FieldColor, ContentAlignment.MiddleCenter);
            seriesLabel.SetDefaultFontAndAttributes (CustomFont);
            return seriesLabel;
        }

        /// <summary>
        /// Writes a version number of 0 plus the label and axis, and sets the label's Parent to
        /// this series before it is stored.
        /// </summary>
        [DebuggerStepThrough]
        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            try
            {
                base.GetObjectData(info, content);
                info.AddValue("Version", 0);
			    label.Parent = this;
                info.AddValue("Label", label);
                info.AddValue("Axis", axis);
            }
            catch (SerializationException sex)							
            {
                throw sex;																
            }
        }

        /// <summary>
        /// The base comparison and the label comparison are both logged inside the EqLogger scope,
        /// and the combined outcome is read from LastResult once that scope has closed.
        /// </summary>
        [DebuggerStepThrough]
        public override bool EqualsTo(object obj)
        {
            using (new EqLogger(typeof(AreaSeries)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);

                AreaSeries ser = obj as AreaSeries;

                EqLogger.Log ( "label: ", label, ser.label);
            }

            return EqLogger.LastResult;
        }

        public override object Clone()
        {
            return new AreaSeries(this);
        }

        [DebuggerStepThrough]
        public void SetContextMenu()
        {
            Shell.Window.SetContextMenuFor(this, "Area_Series");
        }

        /// <summary>
        /// A hidden series never registers a hit, even when the point lies inside its polygon.
        /// </summary>
        public bool Contains(PointF point)
        {
            return visible && shape.IsVisible(point);
        }

        #endregion

        #region Properties

        //used by serialization to restore Axis
        public LinearAxis Axis
        {
            [DebuggerStepThrough]
            get { return axis ; }
            [DebuggerStepThrough]
            set { axis = value; }
        }
 
        public bool Selected
        {
            [DebuggerStepThrough]
            get
            {
                return this.selected;
            }
            [DebuggerStepThrough]
            set { this.selected = value;}
        }

        #region ISelectable Members

        public void SetLabelSelected(bool selected)
        {
            label.Selected = selected;
        }

        #endregion

        #region ISelectable Members


        /// <summary>
        /// Returns true whatever the visible field holds.
        /// </summary>
        public bool IsVisible()
        {
            return true;
        }

        #endregion

        public void HideShowLabel(bool show)
        {
            // Hiding also locks the visibility so the label stays hidden; showing unlocks it.
            label.IsVisibilityLocked = !show;
            label.Visible = show;
        }

        public void SetLabelTextColor()
        {
            // The automatic colour is applied only when the custom font has no colour and the
            // label is neither manual nor recoloured by the user.
            if (CustomFont.FontColor == null)
            {
                if (!(label.IsManualLabel || label.IsColorChanged))
                {
                    if (useInnerRect)
                    {
                        // An inner label sits on the fill, so it takes a colour that contrasts
                        // with the style; an outer label uses the field colour.
                        label.Color = style.GetContrastColor();
                    }
                    else
                    {
                        label.Color = WizColor.FieldColor;
                    }
                }
            }

            // Opacity is set only for inside, non-manual labels, because only those are drawn over
            // the filled area.
            if (useInnerRect && !label.IsManualLabel)
            {
                label.Opaque = style.IsLabelBackgroundOpaque();
            }
        }

        #region ISelectable Members


        public RectangleF LabelHomeRect
        {
            [DebuggerStepThrough]
            get
            {
                if (useInnerRect == true)
                    return InnerLabelRect;
                else
                    return OuterLabelRect;
            }
            // The setter writes to the label's own HomeRect and leaves the inner and outer
            // rectangles that the getter reads unchanged.
            [DebuggerStepThrough]
            set { this.label.HomeRect = value; }
        }
    #endregion

        public void SetLabelText()
        {
            // The label text follows the series name until the user edits the text.
            if (label.IsTextChanged == false)
            {
                label.Text = this.name;
            }
        }

        [DebuggerStepThrough]
        public void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
        {
            // A hidden series draws no labels at all, manual ones included.
            if (!visible)
                return;
            try
            {
                // Manual and non-manual labels are drawn in separate passes; any other enum value
                // draws nothing here.
                if (labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly)
                {
                    if (label.IsManualLabel)
                    {
                        label.Draw(g);
                    }
                    return;
                }
                if (labelsToDraw == DrawLabelTypeEnum.DrawNonManualLabelsOnly &&
                    label.IsManualLabel == false)
                {
                    label.Draw(g);
                }
            }
            catch (Exception ex)
            {
                // Drawing errors are passed to DrawingError instead of propagating, so one faulty
                // series does not stop the rest of the chart being drawn.
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        public IWizLabel Label
        {
            [DebuggerStepThrough]
            get
            {
                return this.label;
            }
            [DebuggerStepThrough]
            set { this.label = value; }
        }

        [DebuggerStepThrough]
        public void Draw(Graphics g)
        {
            if (!visible)							
                return;																				
                                                                                                    
            try																		
            {																		//*explicitly put border outside using/EndUsing so simplify debug
                // The fill is done first and the border afterwards, so the border is painted on
                // top; the brush is disposed as soon as the fill is complete.
                using (Brush b = style.GetFillBrush())
                {
                    WizDrawingUtilities.FillPath(g, b, shape);
                }
                DrawBorder(g);

            }																		
            catch (Exception ex)													
            {																		
                WizDrawingUtilities.DrawingError(ex);								
            }
        }

        [DebuggerStepThrough]
        public void DrawSelectionMarkers(Graphics g)															
        {																
            try
            {
                ObjectSelectionGraphics.DrawSelectionGhostBorder(g, shape, true);
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
        }

        [DebuggerStepThrough]
        public void DrawBorder(Graphics g)
        {
		    // The false argument is passed through to the border's Draw together with the series
		    // shape.
		    Style.Border.Draw(g,shape,false);
 
        }

        public GraphicsPath Shape
        {
            [DebuggerStepThrough]
            get { return shape; }
            [DebuggerStepThrough]
            set { shape = value; }
        }

        #region ILabelParent Members

        public SizeF InnerLabelSize
        {
            [DebuggerStepThrough]
            get { return innerLabelSize; }
            [DebuggerStepThrough]
            set { innerLabelSize = value; }
        }

        public PointF InnerLabelLocation
        {
            [DebuggerStepThrough]
            get { return innerLabelLocation; }
            [DebuggerStepThrough]
            set { innerLabelLocation = value; }
        }

        public RectangleF InnerLabelRect
        {
            [DebuggerStepThrough]
            get { return new RectangleF(innerLabelLocation, innerLabelSize); }
        }

        public SizeF OuterLabelSize
        {
            [DebuggerStepThrough]
            get { return outerLabelSize; }
            [DebuggerStepThrough]
            set { outerLabelSize = value; }
        }

        public PointF OuterLabelLocation
        {
            [DebuggerStepThrough]
            get { return outerLabelLocation; }
            [DebuggerStepThrough]
            set { outerLabelLocation = value; }
        }

        public RectangleF OuterLabelRect
        {
            [DebuggerStepThrough]
            get { return new RectangleF(outerLabelLocation, outerLabelSize); }
        }

        public RectangleF LabelRect
        {
            [DebuggerStepThrough]
            get
            {
                if (useInnerRect == true)
                    return InnerLabelRect;
                else
                    return OuterLabelRect;
            }
        }

        public bool LabelInside
        {
            [DebuggerStepThrough]
            get
            {
                return this.useInnerRect;
            }
            [DebuggerStepThrough]
            set
            {
                useInnerRect = value;
            }
        }

        public PointF[] BasePoints
        {
            [DebuggerStepThrough]
            get { return basePoints; }
        }

        public PointF[] StackedPoints
        {
            [DebuggerStepThrough]
            get { return stackedPoints; }
        }

        #endregion

        [DebuggerStepThrough]
        public override void AddSegmentToSeries(ISegment sgmt)
        {
            base.AddSegmentToSeries(sgmt);
            // The label's font and attributes are reapplied from the series font after each
            // segment is added.
            this.Label.SetDefaultFontAndAttributes(CustomFont);
        }

        /// <summary>
        /// The inner label is placed at the chart's left X and at the middle height of the stacked
        /// points. With 5 points, midIndex is 2 and stackedPoints[2].Y is used; with 4 points,
        /// midIndex is 2 and the Y values of points 2 and 1 are averaged. At least one stacked
        /// point is required, since an empty array gives index -1.
        /// </summary>
        public void CalculateSeriesLabelPostion(int barCount, PointF leftChartPt, PointF rightChartPt)
        {
            if (stackedPoints.Length % 2 == 1) //odd number of stacked points
            {
                int midIndex = stackedPoints.Length / 2;
                PointF midPoint = stackedPoints[midIndex];
                innerLabelLocation = new PointF(leftChartPt.X, midPoint.Y);
            }
            else //diff for even
            {
                int midIndex = stackedPoints.Length / 2;
                PointF pt1 = stackedPoints[midIndex];
                PointF pt2 = stackedPoints[midIndex - 1];
                innerLabelLocation = new PointF(leftChartPt.X, (pt1.Y + pt2.Y) / 2.0f);
            }

            // The outer label takes the Y of the last stacked point, with its X set a fixed 88.2
            // to the right of rightChartPt.
            PointF rightPoint = stackedPoints[ stackedPoints.Length - 1 ];
            rightPoint.X = rightChartPt.X + 88.2f;

            OuterLabelLocation = rightPoint;
            // With only one bar, the outer label shares the inner label's height rather than using
            // the last point's Y.
            if (barCount == 1)
            {
                outerLabelLocation.Y = InnerLabelLocation.Y;
            }
        }

        [DebuggerStepThrough]
        public void CreateSeriesShape(PointF[] basePts, PointF[] stackedPts)
        {
            PointF[] pts;
            // Both arrays are kept by reference, so later changes to them are seen through
            // BasePoints and StackedPoints but leave the path unchanged.
            basePoints = basePts;
            stackedPoints = stackedPts;
            pts = new PointF[basePts.Length + stackedPts.Length];
            // The vertices are the stacked points followed by the base points, so 3 stacked and 3
            // base points give a 6-vertex polygon whose closing edge runs from the last base point
            // back to the first stacked point.
            Array.Copy(stackedPts, pts, stackedPts.Length);
            Array.Copy(basePts, 0, pts, stackedPts.Length, basePts.Length);
            shape = new GraphicsPath();
            shape.StartFigure();
            shape.AddPolygon(pts);
            shape.CloseFigure();
        }

        #endregion
    }
}
