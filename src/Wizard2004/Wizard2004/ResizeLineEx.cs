/*
 * Builds hover feedback for resize lines: tooltip text giving the line's position in percent, plus
 * a cursor chosen from the line's state and whether the point lies on it. The list overload merges
 * all tooltips, then defers to the single-line overload using the first line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Wizard2004
{
    public static class ResizeLineEx
    {

        public static HoverResult GetHoverResult(this List<ResizeLine> lines, PointF point)
        {
            // An empty list yields no result at all.
            if (lines.Count == 0)
                return null;
            string text = null;
            if (lines.Count > 1)
            {
                text = "";
                lines.ForEach(l => text += "; " + l.ToolTip);
                // Drops the leading "; ", so tooltips "A" and "B" become "A; B".
                text = text.Substring(2);
            }
            return GetHoverResult(lines[0], point, text);
        }


        public static HoverResult GetHoverResult(this ResizeLine line, PointF point, string text = null)
        {
            HoverResult res = new HoverResult();
            double val = line.PercentValue;
            string s = "";
            if (val >= 0)
            {
                val *= 100;
                // For example, 0.12345 becomes 12.345, rounded to 12.3 and shown as "12.3%".
                val = Math.Round(val, 1);
                s = "\r\n";

                if (text == null)
                {
                    if (line.ToolTip != "")
                        text = line.ToolTip + s;
                }
                else
                    text = "\"" + text + "\"" + s;

                text = text + val.ToString() + "%";
            }
            else
                text = "";

            res.ToolTipText = text;

            // A disabled line shows the No cursor wherever the point is.
            if (!line.Enabled)
            {
                res.Cursor = MGCursor.No;
                return res;
            }
            if (line.IsOutlineVisible(point))
                if (line.Orientation == OrientationEnum.Horizontal)
                    res.Cursor = MGCursor.HSplit;
                else
                    res.Cursor = MGCursor.VSplit;
            else
                res.Cursor = MGCursor.Default;

            return res;
        }

    }
}
