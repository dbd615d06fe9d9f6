/*
 * Holds a chart legend's state: its items keyed by their text, its location and size with flags
 * that let them be computed automatically, border and transparency settings, and selection state.
 * CalculateLegend fits the box into a region, Draw paints it, and MouseHoverLegend hit-tests the
 * pointer. GetObjectData, Clone and EqualsTo write, copy and compare roughly the same set of
 * fields. Draw and Clone both rely on the items' Selected flags agreeing with the selectedItems
 * list, since selected items are drawn from that list rather than from legendItems.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Wizard2004
{
    [Serializable]
    public partial class Legend : ISerializable, ICloneable, ISelectable
    {
        public const bool DefaultBorder = true;
        public const bool DefaultTransparent = true;
        public const LegendItemOrderEnum DefaultItemOrder = LegendItemOrderEnum.ReversedSpreadSheetOrder;

        private LineStyleEnum borderStyle = LineStyleEnum.None; // serialized
        private bool visible = false; // serialized
        /// <summary>
        /// Keyed by item text, so enumerating Values yields items in the sorted order of their text
        /// rather than in insertion order, and two items cannot share the same text.
        /// </summary>
        private SortedList legendItems; // serialized
        private WizColor backgroundColor;
        private HorizontalAnchorEnum horizontalAnchor = DEFAULT_HORIZONTAL; // serialized
        private VerticalAnchorEnum verticalAnchor = DEFAULT_VERTICAL; // serialized
        private bool selected = false;
        public bool invisibleItems = false;
        private DataTableEntry alignedCAGR = null;
        private bool captured = false;
        private bool transparent = DefaultTransparent; // serialized
        private bool automaticPosition = true; // serialized
        private bool automaticItemPosition = true; // serialized
        private bool automaticLegendSize = true; // serialized
        private bool resizing = false;
        private bool moving = false;
        private bool movingOutOfRange = false;
        private RectangleF legendHomeRect;
        private bool hasBorder = DefaultBorder; // serialized
        private PointF mouseOffset;
        private int fitTestFixedFont = 0; // serialized
        private float automaticItemSpacing = 0; // serialized
        private LegendFitter fitter;
        /// <summary>
        /// Items drawn in a second pass after the unselected ones; Clone fills it from the items'
        /// Selected flags.
        /// </summary>
        private ArrayList selectedItems;
        private bool legendFontEnforced = false;
        private bool itemsCaptured = false;
        private SizeF maxLegendBoxSize;
        private LegendItemOrderEnum legendItemOrder = DefaultItemOrder; // serialized
        private MGCursor currentCursor = MGCursor.Default;
        private ResizeBorder resizeBorder;
        private SizeF size; // serialized
        private PointF location; // serialized
        private LegendDefaultPositionEnum defaultPosition;
        private float itemHeight;

        public const float LEFT_MARGIN = 10;
        public const float RIGHT_MARGIN = 0;
        /// <summary>
        /// Each of these three getters divides by the chart scale factor on every read, so they
        /// follow the current value of CHART_SCALE_FACTOR instead of a fixed constant.
        /// </summary>
        public static float MIN_HEIGHT { [MethodImpl(MethodImplOptions.NoInlining)] get { return 500 / WizDrawingUtilities.CHART_SCALE_FACTOR; } }
        public static float MIN_WIDTH { [MethodImpl(MethodImplOptions.NoInlining)]get { return 100 / WizDrawingUtilities.CHART_SCALE_FACTOR; } }
        public static float TOP_BOTTOM_MARGIN { [MethodImpl(MethodImplOptions.NoInlining)] get { return 100 / WizDrawingUtilities.CHART_SCALE_FACTOR; } }
        public bool newLegend = false;
        private const HorizontalAnchorEnum DEFAULT_HORIZONTAL = HorizontalAnchorEnum.Left;
        private const VerticalAnchorEnum DEFAULT_VERTICAL = VerticalAnchorEnum.Bottom;
        private UndoOperationEnum lastUndoOperation = UndoOperationEnum.Untouched;

        private LegendDisplayOrder displayOrder;
        private LegendItemsVAlignment legendItemsVAlignment;
        private LegendItemsHAlignment legendItemsHAlignment;
        private bool bold;
        private bool italic;
        private bool underline;
        private bool strikeOut;
        private bool isNonCJKVFamilyChanged = false;
        private bool isCJKVFamilyChanged = false;
        private string cJKVFontFamily;
        private string fontFamily;
        private bool isColorChanged = false;
        private WizColor color;
        
        public const float AllocatedWidth = 1728.61f;       

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SubscribeToEvents()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnsubscribeToEvents()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LabelsChangedEvent(Object sender, EventArgs e)
        {
        }
     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateLegend(RectangleF availableRegion, SizeF MaxLegendBoxSize)
        {
            // A hidden legend keeps its current size and location, but the maximum box size below
            // is still recorded.
            if (visible)
            {
                // Sizing runs before positioning, so any size change made by
                // SetAutomaticLegendSize is already in place when PositionLegendWithinRegion runs.
                if (AutomaticLegendSize)
                    this.SetAutomaticLegendSize(availableRegion);
                if (AutomaticPosition)
                    this.PositionLegendWithinRegion(availableRegion);
            }
            this.maxLegendBoxSize = MaxLegendBoxSize;
        }

        public event PositionChangedMethod PositionChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~Legend()
        {
            UnsubscribeToEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            // The key names written here must match those used when the data is read back, so
            // renaming one stops stored legends from loading that value. Selection, drag state,
            // background color and the font settings are not written and are lost on a round trip.
            info.AddValue("Version", 2);
            info.AddValue("borderStyle", borderStyle);
            info.AddValue("visible", visible);
            info.AddValue("transparent", transparent);
            info.AddValue("automaticPosition", automaticPosition);
            info.AddValue("automaticItemPosition", automaticItemPosition);
            info.AddValue("automaticLegendSize", automaticLegendSize);
            info.AddValue("verticalAnchor", verticalAnchor);
            info.AddValue("horizontalAnchor", horizontalAnchor);
            info.AddValue("location", location);
            info.AddValue("size", size);
            info.AddValue("legendItems", legendItems);
            info.AddValue("legendItemOrder", legendItemOrder);
            info.AddValue("hasBorder", hasBorder);
            info.AddValue("fitTestFixedFont", fitTestFixedFont);
            info.AddValue("automaticItemSpacing", automaticItemSpacing);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EqualsTo(object obj)
        {
            // obj must be a Legend: the as cast yields null for anything else, and the field reads
            // below need a real instance.
            Legend legend = obj as Legend;

            using(EqLogger _ = new EqLogger(typeof(Legend)))
            {
                // Visibility, border style and transparency are compared only when at least one
                // legend is visible, so two hidden legends that differ only in these fields still
                // compare as equal.
                if (visible || legend.visible)
                {
                    EqLogger.Log("visible", this.visible, legend.visible);
                    EqLogger.Log("borderStyle", this.borderStyle, legend.borderStyle);
                    EqLogger.Log("transparent", this.transparent, legend.transparent);
                }
                EqLogger.Log("automaticPosition", this.automaticPosition, legend.automaticPosition);
                EqLogger.Log("automaticItemPosition", this.automaticItemPosition, legend.automaticItemPosition);
                EqLogger.Log("automaticLegendSize", this.automaticLegendSize, legend.automaticLegendSize);
                EqLogger.Log("verticalAnchor", this.verticalAnchor, legend.verticalAnchor);
                EqLogger.Log("horizontalAnchor", this.horizontalAnchor, legend.horizontalAnchor);
                EqLogger.Log("location", this.location, legend.location);
                EqLogger.Log("size", this.size, legend.size);
                EqLogger.Log("legendItems", this.legendItems, legend.legendItems);
                EqLogger.Log("legendItemOrder", this.legendItemOrder, legend.legendItemOrder);
                EqLogger.Log("hasBorder", this.hasBorder, legend.hasBorder);
                EqLogger.Log("fitTestFixedFont", this.fitTestFixedFont, legend.fitTestFixedFont);
                EqLogger.Log("automaticItemSpacing", this.automaticItemSpacing, legend.automaticItemSpacing);

                // The outcome is whatever EqLogger gathered from the Log calls made inside this
                // using block.
                return EqLogger.LastResult;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object Clone()
        {
            // The Add calls below need the new instance's legendItems and selectedItems lists to
            // exist once construction has finished.
            Legend legend = new Legend();
            legend.borderStyle = borderStyle;
            legend.backgroundColor = backgroundColor;
      
            legend.visible = visible;
            legend.transparent = transparent;
            legend.automaticPosition = automaticPosition;
            legend.automaticItemPosition = automaticItemPosition;
            legend.automaticLegendSize = automaticLegendSize;
            legend.automaticItemSpacing = automaticItemSpacing;
            legend.verticalAnchor = verticalAnchor;
            legend.horizontalAnchor = horizontalAnchor;
            legend.location = location;
            legend.size = size;
      
            // Transient interaction state such as capture, selection, cursor and resize border is
            // copied too, so the clone behaves like the source in the middle of an interaction.
            legend.captured = captured;
            legend.selected = selected;
            legend.legendHomeRect = legendHomeRect;
            legend.hasBorder = hasBorder;
            legend.currentCursor = currentCursor;
            legend.legendItemOrder = legendItemOrder;
            legend.resizing = resizing;
            legend.resizeBorder = resizeBorder;
 
            legend.itemHeight = itemHeight;
            legend.fitTestFixedFont = fitTestFixedFont;
            legend.verticalAnchor = verticalAnchor;
            legend.horizontalAnchor = horizontalAnchor;
            legend.itemsCaptured = itemsCaptured;

            // Items are keyed by their text in a SortedList, so two items with the same Text
            // make Add throw. Copies of selected items also go into the new legend's
            // selectedItems, so the copy draws its selection the same way.
            foreach (LegendItem item in legendItems.Values)
            {
                // Each item is cloned, so editing an item in the copy leaves the source legend's
                // items unchanged.
                LegendItem copyItem = (LegendItem)item.Clone();
                legend.legendItems.Add(item.Text, copyItem);
                if (item.Selected) legend.selectedItems.Add(copyItem);
            }
            
            // Fitter, font, color, alignment and display order settings are copied only when
            // newLegend is set; otherwise the clone keeps whatever the constructor gave it for
            // these fields.
            if (newLegend)
            {
                // The fitter is built from the clone and the source's fitter, and its fit method
                // is then copied explicitly further down.
                legend.fitter = new LegendFitter(legend, this.Fitter);
                legend.bold = bold;
                legend.italic = italic;
                legend.underline = underline;
                legend.strikeOut = strikeOut;
                legend.isNonCJKVFamilyChanged = isNonCJKVFamilyChanged;
                legend.cJKVFontFamily = cJKVFontFamily;
                legend.fontFamily = fontFamily;
                legend.isCJKVFamilyChanged = isCJKVFamilyChanged;
                legend.isColorChanged = isColorChanged;
                legend.color = color;
                // The default position is carried over only when both position and size are
                // automatic; in any other case the clone keeps its own value.
                if (automaticPosition && this.automaticLegendSize)
                    legend.defaultPosition = this.defaultPosition;
                legend.legendItemsVAlignment = legendItemsVAlignment;
                legend.displayOrder = displayOrder;
                legend.legendFontEnforced = legendFontEnforced;
                legend.Fitter.setFitMethod(fitter.getFitMethod());
                legend.legendItemsHAlignment = legendItemsHAlignment;
                return legend;
            }
            return legend;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Draw(Graphics g)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Draw(Graphics g, WizLineStyle borderStyle)
        {
            // Nothing is drawn for a hidden legend, and the clip is left untouched because the
            // early return comes before the saved region.
            if (!visible) return;
            // The clip is saved here and restored in the finally block, so any clip change made
            // while drawing does not reach the caller, even if drawing throws.
            Region prevRegion = g.Clip;
            try
            {
                RectangleF bounds = new RectangleF(location, size);

                // The fill uses the wizard background color, so an opaque legend hides whatever
                // lies beneath it.
                if (!transparent)
                {
                    using (SolidBrush legendBrushWhite = new SolidBrush(Session.Presentation.WizardBackgroundColor.Color))
                    {
                        WizDrawingUtilities.FillRectangle(g, legendBrushWhite, bounds.X, bounds.Y,
                            bounds.Width, bounds.Height); // opaque background underneath
                    }
                }
                if (hasBorder)
                {
                    // The pen comes from the borderStyle parameter, which hides the borderStyle
                    // field of the same name, and it is disposed once the rectangle is drawn.
                    Pen borderPen = borderStyle.GetPen();
                    try
                    {
                        WizDrawingUtilities.DrawRectangle(g, borderPen, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                    }
                    finally
                    {
                        borderPen.Dispose();
                    }
                }
                if (selected)
                {
                    // With a border, selection is shown as ghost points on the box itself. Without
                    // one, a rectangle is grown around the box so the selection stays visible.
                    if (hasBorder)
                    {
                        ObjectSelectionGraphics.DrawSelectionGhostPoints(g, bounds);
                    }
                    else
                    {
                        // The rectangle starts LEFT_MARGIN (10) to the left and half of
                        // TOP_BOTTOM_MARGIN above the box. It is 20 wider and TOP_BOTTOM_MARGIN
                        // taller, so it sticks out by equal amounts on every side. For X=100 and
                        // Width=200 it runs from 90 to 310.
                        PointF p = new PointF(bounds.X - LEFT_MARGIN, bounds.Y - TOP_BOTTOM_MARGIN / 2);
                        RectangleF selectionBorder = new RectangleF(p, new SizeF(bounds.Size.Width + 20, bounds.Size.Height + TOP_BOTTOM_MARGIN));
                        ObjectSelectionGraphics.DrawSelectionGhostRect(g, selectionBorder, LEFT_MARGIN);                        
                    }
                }
                else if (!hasBorder && selectedItems.Count > 0)
                {
                    ObjectSelectionGraphics.DrawSelectionGhostRect(g, bounds, 0);
                }
                // The invisible-item marks are skipped when drawing into an EMF metafile.
                if (!Session.DrawingToEmfMetafile && invisibleItems) DrawInvisibleItemsMarks(g);
                try
                {
                    // Each item has its own try block, so one item that fails to draw is reported
                    // through DrawingError and the loop carries on with the rest.
                    foreach (LegendItem item in legendItems.Values)
                    {
                        try
                        {
                            // Selected items are skipped in this pass and drawn by the next loop,
                            // so they end up painted over the unselected ones.
                            if (!item.Selected) item.Draw(g); 
                        }
                        catch (Exception ex)
                        {
                            WizDrawingUtilities.DrawingError(ex);
                        }
                    }
                }
                catch (Exception ex1)
                {
                    WizDrawingUtilities.DrawingError(ex1);
                }
                try
                {
                    // Items drawn in this pass come from selectedItems, not from legendItems, so
                    // an item only appears here if it is in that list.
                    foreach (LegendItem item in selectedItems)
                    {
                        try
                        {
                            item.Draw(g);
                        }
                        catch (Exception ex2)
                        {
                            WizDrawingUtilities.DrawingError(ex2);
                        }
                    }
                }
                catch (Exception ex1)
                {
                    WizDrawingUtilities.DrawingError(ex1);
                }
            }
            catch (Exception ex)
            {
                WizDrawingUtilities.DrawingError(ex);
            }
            finally
            {
                g.Clip = prevRegion;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HoverResult MouseHoverLegend(PointF pt)
        {
            // Hover feedback is given only when the legend has invisible items; in every other
            // case the method returns null at once.
            if (!invisibleItems) return null;
            RectangleF legendBox = new RectangleF(location, size);  
            PointF pnt = new PointF(legendBox.X - LEFT_MARGIN, legendBox.Y - TOP_BOTTOM_MARGIN / 2);
            // The hit area is the same enlarged rectangle that Draw uses for the selection border
            // of a legend without a border, so hover and selection cover the same area.
            RectangleF bounds = new RectangleF(pnt, new SizeF(legendBox.Size.Width + 20, legendBox.Size.Height + TOP_BOTTOM_MARGIN)); 

            if (bounds.Contains(pt))
            {
                return new HoverResult(null) { Sender = this, 
                    Text = (invisibleItems)?Resources.Legend_Has_Invisible_Items:Resources.Legend , 
                    Cursor = (selected || LegendItemsSelected) ? CursorCheck(pt): MGCursor.Default };
            }
            else foreach (PointF[] mark in GetInvisibleMarks())
                {
                    // The invisible marks are tested only when the pointer is outside the enlarged
                    // box. The first mark that contains the point ends the search.
                    if (OverInvisibleMark(pt, mark))
                        return new HoverResult(null) { Sender = this, Text = Resources.Legend_Has_Invisible_Items, Cursor = MGCursor.Default };
                }            
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool OverInvisibleMark(PointF pt, PointF[] mark)
        {
            // Each mark is filled as a closed polygon, and IsVisible reports whether the point
            // falls inside that shape, so a hit is registered anywhere within the mark and not
            // only along its outline.
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(mark);
            return path.IsVisible(pt);
        }
    }
}
