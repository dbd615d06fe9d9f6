/*
 * Lets the user select, drag and drop the margin lines of a chart layout. Select hit-tests the
 * visible lines at a point, records the starting percent, and computes the range allowed between
 * neighbouring lines. Drag turns the pointer position into a fraction of the chart size. For a
 * single line it moves that line live through the layout; when several lines overlap it moves a
 * copy drawn on top instead. Drop commits the copy's position to one selected line, chosen by drag
 * direction, and Cancel then releases capture. Select must run before Drag, Drop or SetLine, which
 * read SelectedLines and startPcnt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Wizard2004
{
    public class MarginsController
    {
        protected ChartLayout layout;
        /// <summary>
        /// Percent of the first selected line when Select ran; GetLineFromDirection compares
        /// against it to tell whether the drag went up or down in Order.
        /// </summary>
        protected double startPcnt;
        /// <summary>
        /// Reads -1 when nothing is selected; setting applies the value to every selected line
        /// through the layout.
        /// </summary>
        public float SelectedPercentValue
        {
            get
            {
                return (float)(SelectedLines.Count == 0 ? -1.0 : SelectedLines[0].PercentValue);
            }
            set
            {
                float value2 = value;
                SelectedLines.ForEach(delegate(ResizeLine line)
                {
                    layout.SetLinePct(line, value2);
                });
            }
        }

        private List<ResizeLine> selectedLines;
        public List<ResizeLine> SelectedLines
        {
            get
            {
                return selectedLines;
            }
            protected set
            {
                selectedLines = value;
            }
        }

        /// <summary>
        /// Lower and upper bounds, as fractions, from GetMotionRange; Drag ignores copy positions
        /// outside them.
        /// </summary>
        private Tuple<double, double> availableMotionRange;
        public Tuple<double, double> AvailableMotionRange
        {
            get
            {
                return availableMotionRange;
            }
            protected set
            {
                availableMotionRange = value;
            }
        }

        private ResizeLine draggedLineValue;
        protected ResizeLine draggedLine
        {
            get
            {
                return draggedLineValue;
            }
            set
            {
                draggedLineValue = value;
            }
        }

        public bool Captured
        {
            get
            {
                // A null list counts as zero, so this is false until Select finds a line.
                return (SelectedLines?.Count ?? 0) > 0;
            }
        }

        public void Draw(Graphics pGraphics)
        {
            layout.Draw(pGraphics);
            // The copy is drawn after the layout so it appears over the real lines.
            ResizeLine resizeLine = draggedLine;
            if (resizeLine != null)
            {
                resizeLine.Draw(pGraphics, layout.ChartSize);
            }
        }

        public HoverResult Hover(PointF pt)
        {
            return ResizeLineEx.GetHoverResult(HitTestLines(pt), pt);
        }

        public bool Select(PointF pt)
        {
            SelectedLines = HitTestLines(pt);
            if (SelectedLines.Count == 0)
            {
                return false;
            }
            // When the left chart area is hit while the left margin is hidden, the margin joins
            // the selection. GetLineFromDirection skips invisible lines, so the margin is never
            // the line a drop commits to.
            if (SelectedLines.Contains(layout.MarginLines[ResizeLineEnum.LeftChartArea] as ResizeLine))
            {
                ResizeLine resizeLine = (ResizeLine)layout.MarginLines[ResizeLineEnum.LeftMargin];
                if (!resizeLine.Visible)
                {
                    SelectedLines.Add(resizeLine);
                }
            }
            ResizeLineEx.GetHoverResult(SelectedLines, pt);
            // With several overlapping lines a captured copy of the first is dragged and the real
            // lines stay put until Drop; with one line, that line itself is captured and moved
            // live.
            if (SelectedLines.Count > 1)
            {
                draggedLine = new ResizeLine(SelectedLines[0])
                {
                    Capture = true,
                    ToolTip = "墱敢映呎堠玍夌他堠類煢堠赵伶"
                };
            }
            else
            {
                draggedLine = null;
                SelectedLines[0].Capture = true;
            }
            startPcnt = SelectedLines[0].PercentValue;
            AvailableMotionRange = GetMotionRange(SelectedLines);
            return true;
        }

        public HoverResult Drag(PointF pt)
        {
            double height = layout.ChartSize.Height;
            double width = layout.ChartSize.Width;
            double x = pt.X;
            double y = pt.Y;
            ResizeLine resizeLine = SelectedLines?[0];
            if (resizeLine == null)
            {
                return null;
            }
            // Vertical lines use x over the width, horizontal lines y over the height. For
            // example, x=300 on a width of 800 gives 0.375, while x=-20 is clamped to 0. The value
            // is then rounded to three decimals.
            float num = (float)((resizeLine.Orientation == OrientationEnum.Vertical) ? (x / width) : (y / height));
            if (num < 0f)
            {
                num = 0f;
            }
            if (num > 1f)
            {
                num = 1f;
            }
            num = (float)Math.Round(num, 3);
            if (draggedLine == null)
            {
                layout.SetLinePct(resizeLine, num);
            }
            else if (AvailableMotionRange.Item1 <= num && num <= AvailableMotionRange.Item2)
            {
                draggedLine.ToolTip = GetLineFromDirection(num)?.ToolTip ?? "";
                resizeLine = draggedLine;
                draggedLine.PercentValue = num;
            }
            return ResizeLineEx.GetHoverResult(resizeLine, pt, null);
        }

        public void Cancel()
        {
            // Capture is cleared on every margin line, hidden ones included.
            layout.MarginLines.Values.OfType<ResizeLine>().ToList().ForEach(delegate(ResizeLine line)
            {
                line.Capture = false;
            });
            SelectedLines.Clear();
            draggedLine = null;
        }

        public void Drop()
        {
            // Single-line drags need nothing here because Drag already moved the line.
            if (draggedLine != null)
            {
                float pct = (float)draggedLine.PercentValue;
                ResizeLine lineFromDirection = GetLineFromDirection(pct);
                // A hidden left margin lying beyond the new chart-area position is pulled back to
                // it. For example, a margin at 0.2 with a drop at 0.15 becomes 0.15.
                if (draggedLine.MarginType == ResizeLineEnum.LeftChartArea)
                {
                    ResizeLine obj = (ResizeLine)layout.MarginLines[ResizeLineEnum.LeftMargin];
                    if (!obj.Visible && obj.PercentValue > pct)
                    {
                        obj.PercentValue = pct;
                    }
                }
                layout.SetLinePct(lineFromDirection, pct);
            }
            Cancel();
        }

        /// <summary>
        /// Picks the target line by comparing with startPcnt and applies the value. It then leaves
        /// that line as the sole selection and drops any copy.
        /// </summary>
        public void SetLine(float percentValue)
        {
            ResizeLine lineFromDirection = GetLineFromDirection(percentValue);
            layout.SetLinePct(lineFromDirection, percentValue);
            SelectedLines.Clear();
            SelectedLines.Add(lineFromDirection);
            draggedLine = null;
        }

        protected List<ResizeLine> HitTestLines(PointF p)
        {
            // Only visible lines whose outline contains the point count as hits.
            return layout.MarginLines.Values.OfType<ResizeLine>().Where((ResizeLine line) => line.Visible && line.IsOutlineVisible(p))
                .ToList();
        }

        /// <summary>
        /// Looks among same-orientation lines that are visible or are the left margin. It takes the
        /// nearest Order above the highest hit line and the nearest below the lowest, and their
        /// percents bound the motion, defaulting to 0 and 1. For example, hits at Order 2 and 3
        /// with Order 1 at 0.1 and Order 4 at 0.8 give (0.1, 0.8).
        /// </summary>
        protected Tuple<double, double> GetMotionRange(List<ResizeLine> hitResizeLines)
        {
            OrientationEnum orientation = hitResizeLines[0].Orientation;
            IEnumerable<ResizeLine> source = from line in layout.MarginLines.Values.OfType<ResizeLine>()
                                             where line.Visible || line.MarginType == ResizeLineEnum.LeftMargin
                                             where line.Orientation == orientation
                                             select line;
            ResizeLine maxLine = hitResizeLines.OrderByDescending((ResizeLine line) => line.Order).FirstOrDefault();
            ResizeLine minLine = hitResizeLines.OrderBy((ResizeLine line) => line.Order).FirstOrDefault();
            ResizeLine resizeLine = source.Where((ResizeLine line) => line.Order > maxLine.Order).OrderBy((ResizeLine line) => line.Order)
                                     .FirstOrDefault();
            ResizeLine resizeLine2 = source.Where((ResizeLine ln) => ln.Order < minLine.Order).OrderByDescending((ResizeLine ln) => ln.Order)
                                      .FirstOrDefault();
            double item = resizeLine?.PercentValue ?? 1.0;
            double item2;
            if (resizeLine2 != null)
            {
                item2 = resizeLine2.PercentValue;
            }
            else
            {
                item2 = 0.0;
            }
            return new Tuple<double, double>(item2, item);
        }

        /// <summary>
        /// At or past the start it returns the visible selected line with the highest Order, and
        /// below the start the lowest. It returns null if no selected line is visible.
        /// </summary>
        protected ResizeLine GetLineFromDirection(float pct)
        {
            ResizeLine result;
            if (pct >= startPcnt)
            {
                result = (from ln in SelectedLines.OrderByDescending((ResizeLine ln) => ln.Order)
                          where ln.Visible
                          select ln).FirstOrDefault();
            }
            else
            {
                result = (from ln in SelectedLines.OrderBy((ResizeLine ln) => ln.Order)
                          where ln.Visible
                          select ln).FirstOrDefault();
            }
            return result;
        }
    }
}
