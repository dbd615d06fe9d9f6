/*
 * Defines a Marimekko chart policy on top of the bar-mekko policy. It keeps the Y axis, and the X
 * axis when a linear X axis is used, on a 0-100% scale. After conversion from a chart that is not
 * a line chart, it turns lines on Y into bars. It stretches axis-break shapes across the area
 * covered by the visible bars. New instances get their Y axis from DefaultYAxis; cloning and
 * deserialization only pass through to the base constructors.
 */
using System;
using Wizard2004;
using System.Drawing;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Wizard2004
{
    [Serializable]
    public class MarimekkoChartPolicy : BarMekkoChartPolicy, ISupportAutomaticAnnotation
    {
        /// <summary>
        /// A new chart: its Y axis is the 0-100% scale of a Marimekko.
        /// </summary>
        public MarimekkoChartPolicy()
        {
            // Replaces the Y axis left by the base constructor with the percent axis built by
            // DefaultYAxis.
            yAxis = DefaultYAxis();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LinearAxis DefaultYAxis()
        {
            LinearAxis yAxis = new LinearAxis(DimensionEnum.Y, true, AxisType.YAxis)
            {
                HasSeriesAssigned = true,
            };
            // Turns the new linear Y axis into the 0-100% scale before it is handed out.
            yAxis.SetAxis100Percent();
            return yAxis;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected MarimekkoChartPolicy(MarimekkoChartPolicy cp)
            : base(cp)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected MarimekkoChartPolicy(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override GeneralizedType GeneralizedType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GeneralizedType.KG_MARIMEKKO; }
        }
        public override ChartSubTypeEnum ChartType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ChartSubTypeEnum.MARIMEKKO; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ValidateChartConversion(out string msg)
        {
            msg = string.Empty;
            bool result = base.ValidateChartConversion(out msg);
            // The percent scale is set again after base validation, so a converted chart always
            // ends with a 0-100% Y axis; the base result alone decides the return value.
            yAxis.SetAxis100Percent();
            if (useLinearXAxis)
            {
                ((ILinearXAxis)this).XAxis.SetAxis100Percent();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm)
        {
            // When the source is a line chart, its lines are left as they are; any other source
            // has its Y lines turned into bars before the base step runs.
            if (!(originalChart is LineChartPolicy))
            {
                ConvertAllLinesOnYtoBars();
            }
            return base.PostConversion(originalChart, prm);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SupportAutomaticAnnotation()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                // Adds an InterfaceVersion entry of 0 after the base data.
                info.AddValue("InterfaceVersion", 0);
            }
            catch (SerializationException ex)
            {
                throw ex;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EqualsTo(object obj)
        {
            using (new EqLogger(typeof(MarimekkoChartPolicy)))
            {
                // The base comparison is stored in EqLogger inside the logger scope, and the
                // return value is read from EqLogger.LastResult after that scope ends.
                EqLogger.BaseResult = base.EqualsTo(obj);
            }
            return EqLogger.LastResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new MarimekkoChartPolicy(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CalculateAxisBreaksShapesY()
        {
            // Tracks the right edge of the furthest visible, non-placeholder bar, starting at 0.
            // For example, bars at X 10 with width 30 and X 50 with width 20 give 70.
            float num = 0.0f;
            foreach (ClusterBar current in BarsDisplayOrder)
            {
                if (!current.IsPlaceholderBar && current.Visible && num < current.Location.X + current.Size.Width)
                {
                    num = current.Location.X + current.Size.Width;
                }
            }
            foreach (AxisBreak current in yAxis.AxisBreaks)
            {
                // Each Y-axis break gets an interval from the X-axis start to that right edge,
                // then builds its shapes from its intervals.
                current.AddInterval(xAxis.StartPoint.X, num);
                current.CreateItemsFromIntervals();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CalculateAxisBreaksShapesX()
        {
            // Same search as for Y, but for the lowest bottom edge (Location.Y plus Height),
            // starting at 0.
            float num = 0.0f;
            foreach (ClusterBar current in BarsDisplayOrder)
            {
                if (!current.IsPlaceholderBar && current.Visible && num < current.Location.Y + current.Size.Height)
                {
                    num = current.Location.Y + current.Size.Height;
                }
            }
            // Only a linear X axis has breaks; with any other X axis, nothing is added.
            if (xAxis is LinearAxis)
            {
                foreach (AxisBreak current in ((LinearAxis)xAxis).AxisBreaks)
                {
                    current.AddInterval(yAxis.StartPoint.Y, num);
                    current.CreateItemsFromIntervals();
                }
            }
        }
    }
}
