/*
 * Builds the cursor and tooltip shown while the pointer hovers over or drags a margin line.
 */
using System.Drawing;
using Wizard2004;
using System.Runtime.CompilerServices;

namespace NewGantt
{
    public static class ResizeLineEx
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HoverResult GetHoverResult(this MarginLine line, PointF point, bool captured = false)
        {
            HoverResult hoverResult = new HoverResult((object)null);
            if (line.Enabled)
            {
                // While captured, the split cursor stays even off the line. A line that is not
                // horizontal gets VSplit.
                if (captured || line.IsOutlineVisible(point))
                    hoverResult.Cursor = line.Orientation != LineOrientationEnum.Horizontal ? MGCursor.VSplit : MGCursor.HSplit;
                else
                    hoverResult.Cursor = MGCursor.Default;
            }
            else
                hoverResult.Cursor = MGCursor.No;
            // The tooltip is built even for a disabled line, and a negative value leaves it empty.
            double num = line.Value;
            string str = "";
            if (num >= 0.0)
            {
                // The value is rounded to three decimals and then scaled by 100, so 0.12345
                // becomes 0.123 and shows as about 12.3. The line's own tooltip, if any, comes
                // first, followed by the text fetched for field 391310.
                num = System.Math.Round(num, 3);
                num *= 100.0;
                if (line.ToolTip != "")
                    str = line.ToolTip + " ";
                string ncsFieldId1 = Strings.GetNCSFieldID(391310);
                str = str + num.ToString() + ncsFieldId1;
            }
            hoverResult.ToolTipText = str;
            return hoverResult;
        }
    }
}
