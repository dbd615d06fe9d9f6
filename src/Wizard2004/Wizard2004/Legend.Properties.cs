using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Wizard2004;

namespace Wizard2004
{
    /// <summary>
    /// A type for storing Legend properties.
    /// </summary>
    public partial class Legend : ISerializable, ICloneable, ISelectable
    {
        /// <summary>
        /// Gets the marks drawn at the corners of the legend.
        /// </summary>
        /// <returns></returns>
        protected List<System.Drawing.PointF[]> GetInvisibleMarks()
        {
            // This returns four point arrays, one per corner, in legend coordinates. Nothing is
            // drawn here.
            List<PointF[]> mlist = new List<PointF[]>(4);
            RectangleF rect = new RectangleF(this.location, this.size);
            // The marks sit on a rectangle that is wider than the legend by LEFT_MARGIN on each
            // side and taller by half of TOP_BOTTOM_MARGIN at top and bottom. This puts them on
            // the outer edge of the margins, not on the item area.
            RectangleF r = new RectangleF(new PointF(rect.X - LEFT_MARGIN, rect.Y - TOP_BOTTOM_MARGIN/2), new SizeF(rect.Size.Width + LEFT_MARGIN*2, rect.Size.Height + TOP_BOTTOM_MARGIN));
            // Each mark is two thirds of the key width, capped at half the legend's width and half
            // its height so that marks in opposite corners cannot overlap. For example, a legend
            // 10 high gives a cap of 5. A zero or negative size skips the cap.
            float mSize = Legend.LegendItem.KEY_WIDTH * 2 / 3;
            if (this.size.Width > 0 && mSize > this.size.Width / 2)
                mSize = this.size.Width / 2;
            if (this.size.Height > 0 && mSize > this.size.Height / 2)
                mSize = this.size.Height / 2;
            // Each array is a closed right triangle: the corner, a point along the horizontal
            // edge, a point along the vertical edge, then the corner again. The order is top-left,
            // top-right, bottom-left, bottom-right.
            mlist.Add(new PointF[] { new PointF(r.X, r.Y), new PointF(r.X + mSize, r.Y), new PointF(r.X, r.Y + mSize), new PointF(r.X, r.Y) });
            mlist.Add(new PointF[] { new PointF(r.Right, r.Y), new PointF(r.Right - mSize, r.Y), new PointF(r.Right, r.Y + mSize), new PointF(r.Right, r.Y) });
            mlist.Add(new PointF[] { new PointF(r.X, r.Bottom), new PointF(r.X + mSize, r.Bottom), new PointF(r.X, r.Bottom - mSize), new PointF(r.X, r.Bottom) });
            mlist.Add(new PointF[] { new PointF(r.Right, r.Bottom), new PointF(r.Right - mSize, r.Bottom), new PointF(r.Right, r.Bottom - mSize), new PointF(r.Right, r.Bottom) });
            return mlist;
        }

        /// <summary>
        /// Draws the marks at the corners of the legend.
        /// </summary>
        /// <param name="g"></param>
        protected void DrawInvisibleItemsMarks(Graphics g)
        {
            // One mark is drawn at every corner. Whether any items are hidden is not checked here,
            // so callers decide when to call this.
            foreach (PointF[] marks in GetInvisibleMarks())
            {
                DrawInvisibleMark(g, marks);
            }
        }

        /// <summary>
        /// Draws an invisible mark.
        /// </summary> 
        /// <param name="g"></param>
        /// <param name="points"></param>
        private void DrawInvisibleMark(Graphics g, PointF[] points)
        {
            // The triangle is filled first and then outlined, so the outline stays on top of the
            // fill.
            GraphicsPath gp = new GraphicsPath();
            gp.AddLines(points);
            Brush brush = new SolidBrush(System.Drawing.Color.SpringGreen);
            try
            {

                WizDrawingUtilities.FillPath(g, brush, gp);
            }
            finally { if (brush != null) brush.Dispose(); }
            Pen p = new Pen(System.Drawing.Color.DarkGreen);
            try
            {
                // The outline width follows fitTestFixedFont divided by the chart scale factor,
                // with a floor of 1. This keeps the outline visible at small scales.
                p.Width = fitTestFixedFont / WizDrawingUtilities.CHART_SCALE_FACTOR >= 1 ? (fitTestFixedFont / WizDrawingUtilities.CHART_SCALE_FACTOR) : 1;
                // Round caps and the closed polyline make the triangle's corners join without
                // gaps.
                p.StartCap = p.EndCap = LineCap.Round;
                WizDrawingUtilities.DrawLines(g, p, points, true);
            }
            finally { if (p != null) p.Dispose(); }
        }


        /// <summary>
        /// Draws the selection markers of the legend.
        /// </summary>
        /// <param name="g"></param>
        public void DrawSelectionMarkers(Graphics g)
        {
        }
        #region Properties

        /// <summary>
        /// The LegendFitter object used for the legend.
        /// </summary>
        public LegendFitter Fitter
        {
            get
            {
                return fitter;
            }
        }

        /// <summary>
        /// Gets and Sets AlignedCAGR property.
        /// </summary>
        public DataTableEntry AlignedCAGR
        {
            get
            {
                return alignedCAGR;
            }
            set
            {
                this.alignedCAGR = value;
            }
        }

        /// <summary>
        /// Gets and Sets LegendItemOrder property.
        /// </summary>
        public LegendItemOrderEnum LegendItemOrder
        {
            get
            {
                return legendItemOrder;
            }
            set
            {
                legendItemOrder = value;
            }
        }

        /// <summary>
        /// Gets and Sets DefaultPosition property.
        /// </summary>
        public LegendDefaultPositionEnum DefaultPosition
        {
            get
            {
                return defaultPosition;
            }
            set
            {
                // Moving between the Top/Top1/Bottom/Bottom1 group while size and position are
                // both automatic keeps the current alignment, display order, fit method and item
                // order. Only the position is stored and the change is raised. Any other change,
                // including one out of that group, goes on to apply the stored defaults for the
                // new position.
                if (AutomaticLegendSize && AutomaticPosition &&
                    (defaultPosition == LegendDefaultPositionEnum.Bottom && value == LegendDefaultPositionEnum.Top || defaultPosition == LegendDefaultPositionEnum.Top && value == LegendDefaultPositionEnum.Bottom ||
                    defaultPosition == LegendDefaultPositionEnum.Bottom1 && value == LegendDefaultPositionEnum.Top || defaultPosition == LegendDefaultPositionEnum.Top1 && value == LegendDefaultPositionEnum.Bottom1 ||
                    defaultPosition == LegendDefaultPositionEnum.Bottom1 && value == LegendDefaultPositionEnum.Top1 || defaultPosition == LegendDefaultPositionEnum.Bottom1 && value == LegendDefaultPositionEnum.Bottom ||
                    defaultPosition == LegendDefaultPositionEnum.Bottom && value == LegendDefaultPositionEnum.Bottom1 || defaultPosition == LegendDefaultPositionEnum.Top1 && value == LegendDefaultPositionEnum.Top ||
                    defaultPosition == LegendDefaultPositionEnum.Top && value == LegendDefaultPositionEnum.Top1 || defaultPosition == LegendDefaultPositionEnum.Top && value == LegendDefaultPositionEnum.Bottom1))
                {
                    defaultPosition = value;            // don't update the position by applying legend defaults...
                    OnPositionChanged();
                    return;
                }
                // The defaults for the old position must be read before defaultPosition is
                // overwritten. They are needed below to tell whether the item order was ever
                // changed away from its default.
                LegendDefault defaultLegend = Settings.Current.LegendDefaults.GetLegendDefaultsForPosition(defaultPosition);
                defaultPosition = value;
                LegendDefault rowLegend = Settings.Current.LegendDefaults.GetLegendDefaultsForPosition(value);
                legendItemsHAlignment = rowLegend.HAlignment;
                legendItemsVAlignment = rowLegend.VAlignment;
                displayOrder = rowLegend.DisplayOrder;
                fitter.setFitMethod(rowLegend.FitMethod);
                // The item order is replaced only when it still equals the old position's default.
                // An order the user chose stays as it is across a position change.
                if (defaultLegend.ItemOrder == LegendItemOrder)
                {
                    LegendItemOrder = rowLegend.ItemOrder;
                }
                // This is raised on both paths, so listeners always see the new position even when
                // no defaults were applied.
                OnPositionChanged();
            }
        }

        /// <summary>
        /// Gets and Sets Transparent property.
        /// </summary>
        public bool Transparent
        {
            get
            {
                return this.transparent;
            }
            set
            {
                this.transparent = value;
            }
        }

        /// <summary>
        /// Gets and Sets Captured property.
        /// </summary>
        public bool Captured
        {
            get
            {
                return this.captured;
            }
            set
            {
                this.captured = value;
            }
        }

        /// <summary>
        /// Gets and Sets Selected property.
        /// </summary>
        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                this.selected = value;
            }
        }

        /// <summary>
        /// Gets if any items are selected
        /// </summary>
        public bool LegendItemsSelected
        {
            get
            {
                // This is true when at least one legend item is selected, whether or not the
                // legend itself is selected.
                return selectedItems.Count > 0;
            }
        }

        /// <summary>
        /// Gets the number of selected legend items.
        /// </summary>
        public int LegendItemsSelectedCount
        {
            get
            {
                return selectedItems.Count;
            }
        }

        /// <summary>
        /// Gets and Sets BorderStyle property.
        /// </summary>
        public LineStyleEnum BorderStyle
        {
            get
            {
                return this.borderStyle;
            }
            set
            {
                this.borderStyle = value;
            }
        }

        /// <summary>
        /// Gets and Sets Visible property.
        /// </summary>
        public bool Visible
        {
            get
            {
                // A legend with no items reports itself as hidden even when the visible flag is
                // set. The stored flag is left unchanged.
                return this.visible && legendItems.Count > 0;
            }
            set
            {
                this.visible = value;

                // deselect itself if to be invisible
                if (this.visible != true)
                {
                    this.DeselectLegend();
                }
            }
        }

        /// <summary>
        /// Gets and Sets HorizontalAnchor property.
        /// </summary>
        public HorizontalAnchorEnum HorizontalAnchor
        {
            get
            {
                return horizontalAnchor;
            }
            set
            {
                horizontalAnchor = value;
            }
        }

        /// <summary>
        /// Gets and Sets VerticalAnchor property.
        /// </summary>
        public VerticalAnchorEnum VerticalAnchor
        {
            get
            {
                return verticalAnchor;
            }
            set
            {
                verticalAnchor = value;
            }
        }

        /// <summary>
        /// Gets and Sets Size property.
        /// </summary>
        public SizeF Size
        {
            get
            {
                return this.size;
            }
            set
            {
                this.size = value;
            }
        }

        /// <summary>
        /// Gets and Sets Location property.
        /// </summary>
        public PointF Location
        {
            get
            {
                return this.location;
            }
            set
            {
                this.location = value;
            }
        }

        /// <summary>
        /// Moves the Legend to the specified location.
        /// </summary>
        /// <param name="newLocation"></param>
        public void Move(PointF newLocation)
        {
            // Moving by hand turns off automatic position and size. A later DefaultPosition change
            // then always applies the stored defaults, because the shortcut above needs both flags
            // set.
            this.RepositionLegend(newLocation);
            this.automaticPosition = false;
            this.automaticLegendSize = false;
        }

        /// <summary>
        /// Gets and Sets DisplayOrder property.
        /// </summary>
        public LegendDisplayOrder DisplayOrder
        {
            get
            {
                return displayOrder;
            }
            set
            {
                displayOrder = value;
            }
        }

        /// <summary>
        /// Gets and Sets LegendItemsVAlignment property.
        /// </summary>
        public LegendItemsVAlignment LegendItemsVAlignment
        {
            get
            {
                return legendItemsVAlignment;
            }
            set
            {
                legendItemsVAlignment = value;
            }
        }

        /// <summary>
        /// Gets and Sets LegendItemsHAlignment property.
        /// </summary>
        public LegendItemsHAlignment LegendItemsHAlignment
        {
            get
            {
                return legendItemsHAlignment;
            }
            set
            {
                legendItemsHAlignment = value;
            }
        }

        /// <summary>
        /// Gets or sets the Bold property
        /// </summary>
        public bool Bold
        {
            get { return bold; }
            set
            {
                // The style is stored for the legend and also pushed to every item label that
                // exists now. Each item's own setting is overwritten.
                bold = value;
                foreach (LegendItem legendItem in legendItems.Values)
                    legendItem.Label.Bold = value;
            }
        }

        /// <summary>
        /// Gets or sets the Italic property
        /// </summary>
        public bool Italic
        {
            get { return italic; }
            set
            {
                italic = value;
                foreach (LegendItem legendItem in legendItems.Values)
                    legendItem.Label.Italic = value;
            }
        }

        /// <summary>
        /// Gets or sets the Underline property
        /// </summary>
        public bool Underline
        {
            get { return underline; }
            set
            {
                underline = value;
                foreach (LegendItem legendItem in legendItems.Values)
                    legendItem.Label.Underline = value;
            }
        }

        /// <summary>
        /// Gets or sets the Strikeout property
        /// </summary>
        public bool Strikeout
        {
            get { return strikeOut; }
            set
            {
                strikeOut = value;
                foreach (LegendItem legendItem in legendItems.Values)
                    legendItem.Label.Strikeout = value;
            }
        }

        public bool IsNonCJKVFamilyChanged
        {
            get { return this.isNonCJKVFamilyChanged; }
            set { this.isNonCJKVFamilyChanged = value; }
        }
        public bool IsCJKVFamilyChanged
        {
            get { return this.isCJKVFamilyChanged; }
            set { this.isCJKVFamilyChanged = value; }
        }
        public string CJKVFontFamily
        {
            get
            {
                if (this.cJKVFontFamily == null)
                {
                    int dummyInt;
                    bool dummyBool, dummyIsTransparent;
                    TextAlignment dummyTextAlignment;
                    // Both family fields are loaded together from the label defaults the first
                    // time either one is read, but a non-CJKV family the caller set is kept. The
                    // other out values are thrown away.
                    string defaultFontFamily;
                    LabelFactory.GetLabelDefaults(LabelTypeEnum.Legend_Item_Label, out dummyIsTransparent, out this.cJKVFontFamily, out defaultFontFamily, out dummyInt, out dummyTextAlignment, out dummyBool);
                    if (!this.isNonCJKVFamilyChanged)
                        this.fontFamily = defaultFontFamily;
                }
                return this.cJKVFontFamily;
            }
            set
            {
                // Setting the family marks it as changed and pushes it to every existing item
                // label. The flag is never cleared here.
                this.isCJKVFamilyChanged = true;
                this.cJKVFontFamily = value;
                foreach (LegendItem legendItem in legendItems.Values)
                    legendItem.Label.SetDefaultCJKVFontFamily(value);
            }
        }
        public string FontFamily
        {
            get
            {
                // The check is on the CJKV family even for the non-CJKV getter, because both are
                // filled in by the same call. If a caller has set FontFamily but CJKVFontFamily is
                // still null, the value that was set is kept.
                if (this.cJKVFontFamily == null)
                {
                    int dummyInt;
                    bool dummyBool, dummyIsTransparent;
                    TextAlignment dummyTextAlignment;
                    string defaultFontFamily;
                    LabelFactory.GetLabelDefaults(LabelTypeEnum.Legend_Item_Label, out dummyIsTransparent, out this.cJKVFontFamily, out defaultFontFamily, out dummyInt, out dummyTextAlignment, out dummyBool);
                    if (!this.isNonCJKVFamilyChanged)
                        this.fontFamily = defaultFontFamily;
                }
                return this.fontFamily;
            }
            set
            {
                // The non-CJKV family has its own changed flag, so each script group can be
                // tracked apart.
                this.fontFamily = value;
                this.isNonCJKVFamilyChanged = true;
                foreach (LegendItem legendItem in legendItems.Values)
                    legendItem.Label.SetDefaultFontFamily(value);
            }
        }
        #endregion Properties


    }//End of Legend class
}//End of namespace
