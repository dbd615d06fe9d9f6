/*
 * Builds the pens used for lasso selection, Gantt chart borders, lines and timeline, connection
 * points, selection outlines, hit testing and resize lines. Getters that call new Pen return a
 * fresh pen on each read, which the caller then owns and should dispose. The Gantt pens instead
 * come from LineStyle.GetPen, with a colour from WizColor and a width constant from LineStyle.
 * Most pens then get flat start, end and dash caps, so strokes stop exactly at their endpoints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Policy;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    public class WizardPens
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WizardPens() { }

        public static Pen LassoPen
        {
            // A plain red pen with the default width of 1 and no cap settings.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new Pen(Color.Red); }
        }

        public static Pen GanttBorderPen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Pen ganttHeaderBorderPen = LineStyle.GetPen(WizColor.GanttHeaderBackground, LineStyle.GANTT_CHART_PEN_WIDTH, DashStyle.Solid);
                // Flat caps are set after GetPen so the line ends and dashes do not reach past the
                // drawn segment.
                ganttHeaderBorderPen.SetLineCap(LineCap.Flat, LineCap.Flat, DashCap.Flat);
                return ganttHeaderBorderPen;
            }
        }

        [Obsolete("Used only in old Gantt Charts")]
        public static Pen GanttHeaderBorderPen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Pen ganttHeaderBorderPen = LineStyle.GetPen(WizColor.GanttBorderAndLinesColor, LineStyle.GANTT_CHART_PEN_WIDTH, DashStyle.Solid);
                ganttHeaderBorderPen.SetLineCap(LineCap.Flat, LineCap.Flat, DashCap.Flat);
                return ganttHeaderBorderPen;
            }
        }

        #region static pens

        public static Pen GanttChartPen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Pen ganttChartPen = LineStyle.GetPen(WizColor.FieldColor, LineStyle.GANTT_CHART_PEN_WIDTH, DashStyle.Solid);
                ganttChartPen.SetLineCap(LineCap.Flat, LineCap.Flat, DashCap.Flat);
                return ganttChartPen;
            }
        }

        public static Pen GanttTimelinePen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same colour as GanttChartPen but the separate timeline width constant,
                // so only the width tells the two apart.
                Pen ganttTimelinePen = LineStyle.GetPen(WizColor.FieldColor, LineStyle.GANTT_TIMELINE_PEN_WIDTH, DashStyle.Solid);
                ganttTimelinePen.SetLineCap(LineCap.Flat, LineCap.Flat, DashCap.Flat);
                return ganttTimelinePen;
            }
        }

        public static Pen ConnectionPointPen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The width comes from ObjectSelectionGraphics.SELECTION_PEN_WIDTH, so connection
                // points are stroked as thick as the selection graphics.
                Pen connectionPointPen = new Pen(WizColor.FieldColor.Color, ObjectSelectionGraphics.SELECTION_PEN_WIDTH);
                connectionPointPen.DashStyle = DashStyle.Solid;
                connectionPointPen.SetLineCap(LineCap.Flat, LineCap.Flat, DashCap.Flat);
                return connectionPointPen;
            }
        }

        public static Pen SelectionDashPen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // No width is passed, so this dashed outline uses the default width of 1 in the
                // current page unit.
                Pen pen = new Pen(WizColor.FieldColor.Color);
                pen.DashStyle = DashStyle.Dash;
                pen.SetLineCap(LineCap.Flat, LineCap.Flat, DashCap.Flat);
                return pen;
            }
        }

        public static Pen HitTestPen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The value 5 is passed through Conv.ToHiMetrics, so the width follows that
                // conversion instead of being a raw 5.
                float PEN_WIDTH = Conv.ToHiMetrics(5f);
                Pen pen = new Pen(Color.White, PEN_WIDTH);
                pen.SetLineCap(LineCap.Flat, LineCap.Flat, DashCap.Flat);
                return pen;
            }
        }

        public static Pen ResizeLinePen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Both resize pens share this fixed width and the dash style and differ only in
                // colour, so the selected state shows through colour alone.
                return new Pen(Color.SlateGray, 26.46f) { DashStyle = DashStyle.Dash };
            }
        }

        public static Pen ResizeLineSelectedPen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Pen(Color.LightSteelBlue, 26.46f) { DashStyle = DashStyle.Dash };
            }
        }

        #endregion
    }
}
