/*
 * Static helpers that take their target as object, cast it with as to a concrete type and forward
 * to one property or method, plus thin wrappers over Math and double. Because as yields null on a
 * type mismatch, passing the wrong kind of object makes the member access throw
 * NullReferenceException, not InvalidCastException. No helper holds state, so they can be called
 * in any order.
 */
#define TRACE
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Security;
using Wizard2004;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Wizard2004
{
    public partial class LinearAxis : Axis
    {
        /// <summary>
        /// The four modes are None, Max, Min and Tick, with None as the default value of the enum.
        /// </summary>
        public enum AxisDragMode { None, Max, Min, Tick }

        internal static void SetTickMarkLocation(object a, PointF value)
        { (a as TickMark).Location = value; }

        internal static PointF GetTickMarkLocation(object a)
        { return (a as TickMark).Location; }

        internal static double GetAdornmentLineValue(object a)
        { return (a as WizardAdornmentLine).Value; }

        internal static void SetAverageLineStartPoint(object a, PointF value)
        { (a as AverageLine).StartPoint = value; }

        /// <summary>
        /// Reads Count from the list, so an empty break list gives 0.
        /// </summary>
        internal static int GetAxisBreakCount(object a)
        { return (a as List<AxisBreak>).Count; }

        internal static SizeF GetLabelSize(object a)
        { return (a as IWizLabel).Size; }

        /// <summary>
        /// Returns the logarithm of a in base b, for example LogBase(1000, 10) gives 3; a zero a
        /// gives negative infinity and a negative a gives NaN.
        /// </summary>
        internal static double LogBase(double a, double b)
        { return Math.Log(a, b); }

        internal static bool IsLabelColorChanged(object a)
        { return (a as IWizLabel).IsColorChanged; }

        internal static void SetTickMarkLabelText(object a, object b)
        { (a as TickMark).SetLabelTextWithFormat(b as NumberFormat); }

        internal static double GetPlotYValue(object a)
        { return (a as ISeriesPlotData).YValue; }

        internal static void SetAxisBreaksAxis(object a, object b)
        { (a as AxisBreaksCollection).Axis = (b as LinearAxis); }

        internal static void ClearAxisBreakItems(object a)
        { (a as AxisBreak).ClearItems(); }

        /// <summary>
        /// Returns the list's non-generic IEnumerator typed as object, so callers must cast it back
        /// before calling MoveNext.
        /// </summary>
        internal static object GetListEnumerator(object a)
        { return (a as ArrayList).GetEnumerator(); }

        internal static double GetSegmentStackedValue(object a)
        { return (a as DataPointSegment).StackedValue; }

        internal static void SetAxisBreakMin(object a, double value)
        { (a as AxisBreak).Min = value; }

        internal static double GetBarSegmentStackedValue(object a)
        { return (a as IBarSegment).StackedValue; }

        internal static void SetAxisBreakMax(object a, double value)
        { (a as AxisBreak).Max = value; }

        /// <summary>
        /// Needed because NaN compares unequal to every value, itself included, so a test such as a
        /// == double.NaN is always false.
        /// </summary>
        internal static bool IsNotANumber(double a)
        { return double.IsNaN(a); }

        internal static double GetPercentOfNetTotal(object a, double val)
        { return (a as StackedBar).PercentOfNetTotal(val); }

        internal static int GetBarSegmentCount(object a)
        { return (a as List<IBarSegment>).Count; }

        internal static double GetClusterBarWidth(object a)
        { return (a as ClusterBar).Width; }

        internal static bool IsBarVisible(object a)
        { return (a as Bar).Visible; }

        internal static bool IsSegmentInOther(object a)
        { return (a as BarSegment).IsInOther; }

        internal static double GetAxisBreaksSum(object a)
        { return (a as AxisBreaksCollection).GetSum(); }

        /// <summary>
        /// RemoveAt shifts later breaks down by one index and throws ArgumentOutOfRangeException
        /// when b is negative or not below Count.
        /// </summary>
        internal static void RemoveAxisBreakAt(object a, int b)
        { (a as List<AxisBreak>).RemoveAt(b); }

        internal static void CreateAxisTickMarks(object a)
        { (a as LinearAxis).CreateTickMarks(); }

        /// <summary>
        /// Math.Round with only a digit count rounds midpoints to the even neighbour, so
        /// RoundTo(0.125, 2) gives 0.12; b outside 0 to 15 throws ArgumentOutOfRangeException.
        /// </summary>
        internal static double RoundTo(double a, int b)
        { return Math.Round(a, b); }

        internal static void SetSelectableContextMenu(object a)
        { (a as ISelectable).SetContextMenu(); }

        internal static void SetLinePoints(object a, PointF startPt, PointF endPt)
        { (a as WizLine).SetPoints(startPt, endPt); }

        internal static void FillRectangleWith(object a, object b, RectangleF rect)
        { WizDrawingUtilities.FillRectangle(a as Graphics, b as Brush, rect); }

        internal static double GetRoundedValueOf(object a, double val)
        { return (a as LinearAxis).GetRoundedValue(val); }

        internal static double GetValueAtPoint(object a, PointF pt)
        { return (a as LinearAxis).GetValueAt(pt); }

        internal static object GetMinResource()
        { return Resources.Min; }

        internal static object GetTickMarkLabel(object a)
        { return (a as TickMark).Label; }
    }
}
