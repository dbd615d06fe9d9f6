/*
 * Extension helpers for the Gantt chart. They hit-test draggable items against their body and
 * resize edges, and build edge strips, corner points and square handles from a RectangleF. They
 * also snap a DateTime back to the start of its week, month, quarter or year, and convert between
 * ContentAlignment, TextAlignment and the Alignment values used for labels. All are static and
 * need no call order. Only ForEach, ForEachExceptLast and UpdateLabelColor have side effects: the
 * first two run the caller's action, and UpdateLabelColor writes to the label passed in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Wizard2004;
using System.Runtime.CompilerServices;

namespace NewGantt
{
    public static class Ext
    {
        /// <summary>
        /// The name of a theme is its file name without the extension.
        /// </summary>
        public static string GetThemeName(this System.IO.FileInfo file)
        {
            // Only the last extension is removed, so "Blue.theme" gives "Blue" and "a.b.xml" gives
            // "a.b".
            return System.IO.Path.GetFileNameWithoutExtension(file.Name);
        }

        /// <summary>
        /// True when pt is on the draggable's body or on one of the edges it can be resized by.
        /// </summary>
        public static bool MouseOver(this IDraggable draggable, PointF pt)
        {
            // && binds tighter than ||, so the edge tests count only when the matching CanResize
            // flag is set, while the body always counts.
            return draggable.Contains(pt)
                || draggable.CanResizeDates && (draggable.OverLeftEdge(pt) || draggable.OverRightEdge(pt))
                || draggable.CanResizeVertically && draggable.OverBottomEdge(pt);
        }

        /// <summary>
        /// True when pt is on a resize handle or edge of a selected draggable object, so the handle can be
        /// grabbed before anything that lies under it.
        /// </summary>
        public static bool Hitness(this IHSelectable obj, AbsoluteGantChartPolicy_New policy, PointF pt)
        {
            // Unlike MouseOver, the body itself does not count, and the policy argument is not
            // read. Objects that are not IDraggable never hit.
            IDraggable draggable = obj as IDraggable;
            if (draggable == null)
                return false;
            return draggable.CanResizeDates && (draggable.OverLeftEdge(pt) || draggable.OverRightEdge(pt))
                || draggable.CanResizeVertically && draggable.OverBottomEdge(pt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ForEach<T>(this IEnumerable list, Action<T> action)
        {
            // A foreach with an explicit T casts each element, so an element of another type
            // throws InvalidCastException. For an IEnumerable<T>, overload resolution picks the
            // generic overload below.
            foreach (T obj in list)
                action(obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ForEach<T>(this IEnumerable<T> list, Action<T> action)
        {
            foreach (T obj in list)
                action(obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ForEachExceptLast<T>(this IEnumerable<T> list, Action<T> action)
        {
            // Calls action on every element but the last, and stops at the first null. The element
            // just before a null is skipped too: for [a, b, c] only a and b are passed, and for
            // [a, null, b] nothing is.
            IEnumerator<T> enumerator = list.GetEnumerator();
            bool more = enumerator.MoveNext();
            while (more && enumerator.Current != null)
            {
                T t = enumerator.Current;
                more = enumerator.MoveNext();
                if (more && enumerator.Current != null)
                    action(t);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Quarter(this DateTime dt)
        {
            // Integer division groups months in threes: May (5) gives 4 / 3 + 1 = 2.
            return (dt.Month - 1) / 3 + 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime FirstDayOfQuarter(this DateTime dt)
        {
            // (Month - 1) / 3 * 3 + 1 rounds down to the quarter's first month: May gives 4 / 3 *
            // 3 + 1 = 4, so April 1. The time of day is dropped.
            return new DateTime(dt.Year, (dt.Month - 1) / 3 * 3 + 1, 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime FirstDayOfYear(this DateTime dt)
        {
            return new DateTime(dt.Year, 1, 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime FirstDayOfMonth(this DateTime dt)
        {
            return new DateTime(dt.Year, dt.Month, 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Between(this float val, float min, float max)
        {
            // The range is half-open: min is inside and max is not, so adjacent ranges never both
            // match one value.
            return val >= min && val < max;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ContainsY(this RectangleF rect, float y)
        {
            // Unlike Between, both edges are inclusive.
            return y >= rect.Top && y <= rect.Bottom;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PointF MidPoint(this RectangleF rect)
        {
            return new PointF(rect.X + rect.Width / 2f, rect.Y + rect.Height / 2f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime FirstDateOfWeek(this DateTime dt, DayOfWeek firstDayOfWeek)
        {
            // This is the number of days back to the chosen first day, wrapped into 0..6. With
            // Wednesday (3) and Monday (1) it goes back 2 days. With Wednesday and Saturday (6), 3
            // - 6 = -3 becomes 4, back to the previous Saturday. AddDays keeps the time of day.
            int num = dt.DayOfWeek - firstDayOfWeek;
            if (num < 0)
                num = 7 + num;
            return dt.AddDays(-num);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDateFormat(this string format)
        {
            // Maps lower-case m to M and upper-case D and Y to lower case, so "dd/mm/YYYY" becomes
            // "dd/MM/yyyy". Every lower-case m is changed, whatever it stood for.
            return format.Replace('m', 'M').Replace('D', 'd').Replace('Y', 'y');
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawRectangle(this Graphics g, Pen pen, RectangleF rect)
        {
            // The casts truncate toward zero, so a left edge of 10.7 is drawn at 10 and the size
            // loses its fraction the same way.
            WizDrawingUtilities.DrawRectangle(g, pen, new Rectangle((int)rect.Left, (int)rect.Top, (int)rect.Width, (int)rect.Height), false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PointF BottomLeft(this RectangleF r)
        {
            return new PointF(r.Left, r.Bottom);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PointF BottomRight(this RectangleF r)
        {
            return new PointF(r.Right, r.Bottom);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PointF TopRight(this RectangleF r)
        {
            return new PointF(r.Right, r.Top);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PointF TopLeft(this RectangleF r)
        {
            return new PointF(r.Left, r.Top);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RectangleF LeftLine(this RectangleF r, float width = 0.0f)
        {
            // The strip straddles the edge, a quarter outside and three quarters inside: width 8
            // at Left 100 spans 98 to 106. The default width of 0 gives an empty strip on the
            // edge.
            return new RectangleF(r.Left - width * 0.25f, r.Top, width, r.Height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RectangleF RightLine(this RectangleF r, float width = 0.0f)
        {
            // This mirrors LeftLine, with three quarters inside and a quarter outside the right
            // edge: width 8 at Right 200 spans 194 to 202.
            return new RectangleF(r.Right - width * 0.75f, r.Top, width, r.Height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RectangleF BottomLine(this RectangleF r, float height = 0.0f)
        {
            // Three quarters of the height lies above the bottom edge, inside the rectangle, and a
            // quarter below it.
            return new RectangleF(r.Left, r.Bottom - height * 0.75f, r.Width, height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RectangleF TopLine(this RectangleF r, float height = 0.0f)
        {
            // A quarter of the height lies above the top edge and three quarters inside, mirroring
            // BottomLine.
            return new RectangleF(r.Left, r.Top - height * 0.25f, r.Width, height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RectangleF LeftHandle(this RectangleF Rect, float halfSize)
        {
            // A 1x1 rectangle at the left edge's midpoint is inflated on every side, giving a
            // square of side 1 + 2 * halfSize. With halfSize 3 and the midpoint at (100, 50), it
            // is 7x7 from (97, 47). The other handles are built the same way.
            RectangleF rectangleF = new RectangleF(Rect.Left, Rect.Y + Rect.Height / 2f, 1f, 1f);
            rectangleF.Inflate(halfSize, halfSize);
            return rectangleF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RectangleF RightHandle(this RectangleF Rect, float halfSize)
        {
            RectangleF rectangleF = new RectangleF(Rect.Right, Rect.Y + Rect.Height / 2f, 1f, 1f);
            rectangleF.Inflate(halfSize, halfSize);
            return rectangleF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RectangleF BottomHandle(this RectangleF Rect, float halfSize)
        {
            RectangleF rectangleF = new RectangleF(Rect.Left + Rect.Width / 2f, Rect.Bottom, 1f, 1f);
            rectangleF.Inflate(halfSize, halfSize);
            return rectangleF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IWizLabel GetLabel(this IHSelectable obj)
        {
            // Returns the object itself when it is a label, or the WLabel of an ILabel. Anything
            // else, including null, gives null.
            IWizLabel wizLabel = null;
            if (obj is IWizLabel)
                wizLabel = obj as IWizLabel;
            else if (obj is ILabel)
                wizLabel = (obj as ILabel).WLabel;
            return wizLabel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ContentAlignment Update(this ContentAlignment contentAlignment, Alignment update)
        {
            // Replaces one axis and keeps the other. A horizontal update keeps the current
            // vertical part, and a vertical update keeps the horizontal part. Any other update
            // leaves None, so only the update itself is converted.
            Alignment alignment = Alignment.None;
            if (update == Alignment.Left || update == Alignment.Center || update == Alignment.Right)
                alignment = contentAlignment.GetVerticalAlignment();
            if (update == Alignment.Top || update == Alignment.Middle || update == Alignment.Bottom)
                alignment = contentAlignment.GetHorizontalAlignment();
            // The combined flags are turned into a ContentAlignment by name through Convert.
            return (alignment | update).Convert();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ContentAlignment Convert(this Alignment value)
        {
            try
            {
                // The Alignment value's text is matched to a ContentAlignment member name,
                // ignoring case.
                return (ContentAlignment)Enum.Parse(typeof(ContentAlignment), value.ToString(), true);
            }
            catch
            {
                // Any text that is not a ContentAlignment name falls back to MiddleCenter rather
                // than throwing.
                return ContentAlignment.MiddleCenter;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Alignment GetVerticalAlignment(this ContentAlignment contentAlignment)
        {
            Alignment none;
            // Only the top and bottom rows are matched; the middle row and any other value give
            // Middle.
            switch (contentAlignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    none = Alignment.Top;
                    break;
                default:
                    switch (contentAlignment)
                    {
                        case ContentAlignment.BottomLeft:
                        case ContentAlignment.BottomCenter:
                        case ContentAlignment.BottomRight:
                            none = Alignment.Bottom;
                            break;
                        default:
                            none = Alignment.Middle;
                            break;
                    }
                    break;
            }
            return none;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Alignment GetHorizontalAlignment(this ContentAlignment contentAlignment)
        {
            Alignment none;
            // Only the left and right columns are matched; the centre column and any other value
            // give Center.
            switch (contentAlignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    none = Alignment.Left;
                    break;
                default:
                    switch (contentAlignment)
                    {
                        case ContentAlignment.TopRight:
                        case ContentAlignment.MiddleRight:
                        case ContentAlignment.BottomRight:
                            none = Alignment.Right;
                            break;
                        default:
                            none = Alignment.Center;
                            break;
                    }
                    break;
            }
            return none;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Alignment GetHorizontalLineAlignment(this TextAlignment lineAlignment)
        {
            Alignment none;
            // Left, Right and Center map straight across; any other TextAlignment gives None.
            switch (lineAlignment)
            {
                case TextAlignment.Left:
                    none = Alignment.Left;
                    break;
                case TextAlignment.Right:
                    none = Alignment.Right;
                    break;
                case TextAlignment.Center:
                    none = Alignment.Center;
                    break;
                default:
                    none = Alignment.None;
                    break;
            }
            return none;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Alignment GetVerticalLineAlignment(this TextAlignment lineAlignment)
        {
            Alignment none;
            // The mapping is turned a quarter: Left maps to Bottom and Right to Top. Center gives
            // Middle and any other value gives None.
            switch (lineAlignment)
            {
                case TextAlignment.Left:
                    none = Alignment.Bottom;
                    break;
                case TextAlignment.Right:
                    none = Alignment.Top;
                    break;
                case TextAlignment.Center:
                    none = Alignment.Middle;
                    break;
                default:
                    none = Alignment.None;
                    break;
            }
            return none;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool WidthIsFit(this IWizLabel label, int fontSize)
        {
            // A label that has been resized is tested at its own font size, and otherwise at the
            // size passed in.
            bool flag = label.FitInRange(label.IsResized ? (int)label.FontSize : fontSize);
            // The width still counts as fitting when the label's home rectangle is wider than its
            // current rectangle, even if FitInRange failed.
            if (!flag && label.HomeRect.Width > label.LabelRect.Width)
                flag = true;
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateLabelColor(this IWizLabel label, Appearance Appearance)
        {
            if (Appearance != null)
            {
                // The colour is overwritten only while IsColorChanged is false, so a colour the
                // user set survives. Opacity is always reset.
                if (!label.IsColorChanged)
                    label.Color = Appearance.GetContrastColor();
                label.Opaque = Appearance.IsLabelBackgroundOpaque;
            }
            else
            {
                // With no Appearance, the label falls back to WizColor.FieldColor and a
                // transparent background.
                if (!label.IsColorChanged)
                    label.Color = WizColor.FieldColor;
                label.Opaque = false;
            }
        }
    }
}
