/*
 * Holds the area style of a bar chart series and keeps its segments in step with it. Adding a
 * segment registers it under its key and pushes the series colour and pattern into it. Assigning a
 * new style copies that style's border into each bar segment. Colour, pattern, border and
 * auto/custom changes are passed straight to the style object, and serialization and equality
 * comparison extend the base series with that style.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
    /// <summary>
    /// Class for Bar chart Series
    /// </summary>
    [Serializable]
    public partial class BarChartSeries : Series, ICustomStyle 
    {
        // Data
        protected AreaStyle style;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            // Base fields are written first, so the series data comes before the two values added
            // here.
            base.GetObjectData(info, content);

            try
            {
                // A fixed integer 0 is stored under its own key ahead of the style.
                info.AddValue("禘考礝礦耨礜", 0);

                info.AddValue("礂砊穸礜砊礛礎穐砊礆礎礐礌", style); 
            }
            catch (SerializationException)
            {
                throw;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool EqualsTo(object obj)
        {
            using (EqLogger logger = new EqLogger(typeof(BarChartSeries)))
            {
                // The base comparison is recorded before the style is compared. The combined
                // result is read from EqLogger.LastResult only after the using block has closed
                // the logger.
                EqLogger.BaseResult = base.EqualsTo(obj);

                BarChartSeries s;

                s = obj as BarChartSeries;
                EqLogger.Log("湸沟洸潌渞沘沀派汸", style, s.style);
            }

            return EqLogger.LastResult;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            // Copying is done by the constructor that takes another BarChartSeries.
            return new BarChartSeries(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void AddSegmentToSeries(ISegment sgmt)
        {
            // Any entry with the same key is removed first, so adding a segment under an existing
            // key replaces the old entry instead of colliding with it in Add.
            if (segmentList.Contains(sgmt.Key))
                segmentList.Remove(sgmt.Key);
            segmentList.Add(sgmt.Key, sgmt);
            // Points the segment back at this series.
            sgmt.SetSeries(this);

            // Only segments that implement ICustomStyle take on the series colour and pattern;
            // other segments keep their own.
            if (sgmt is ICustomStyle)
                (sgmt as ICustomStyle).UpdateStyleSettings(style.Color, style.Pattern); 
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void UpdateStyleSettings(WizColor color, PatternStyle pattern)
        {
            // Only the series style changes here; segments already in the list are not updated.
            style.UpdateStyleSettings(color, pattern); 
        }

        public virtual AreaStyle Style
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return style; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // The new style is stored before the loop, so Style inside the loop returns the
                // value just assigned.
                style = value;

                // A null or empty segment list means only the style is replaced.
                if (segmentList != null)
                {
                    if (segmentList.Count > 0)
                    {
                        foreach (ISegment sgmt in segmentList.Values)
                        {
                            if (sgmt is IBarSegment)
                            {
                                IBarSegment barSgmt = (IBarSegment)(sgmt);
                                // Each bar segment gets its own clone of the border, so a later
                                // change to one segment's border does not reach the series or the
                                // other segments. The copy is then flagged as not custom.
                                barSgmt.Style.Border = (WizBorder)Style.Border.Clone();
                                barSgmt.Style.Border.IsCustom = false;
                            }
                        }
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetColor(WizColor color, bool isCustom)
        {
            style.SetColor(color, isCustom); 
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetPattern(PatternStyle pattern, bool isCustom)
        {
            style.SetPattern(pattern, isCustom); 
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetBorder(System.Drawing.Drawing2D.DashStyle borderStyle, bool isCustom)
        {
            this.style.SetBorder(borderStyle, isCustom);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetToAutoStyle()
        {
            style.SetToAutoStyle(); 
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetToCustomStyle()
        {
            // Only the colour and pattern flags are set; the border's custom flag is left
            // unchanged.
            style.IsColorCustom = true;
            style.IsPatternCustom = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DrawPreviewInHimetrics(System.Drawing.Graphics g, System.Drawing.RectangleF rect)
        {
            // All drawing is handed to the style.
            style.DrawPreviewInHimetrics(g, rect); 
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DrawPreviewInHimetrics(System.Drawing.Graphics g, System.Drawing.RectangleF rect, bool useCustomPen)
        {
            // This overload draws the same way as the two-argument one.
            style.DrawPreviewInHimetrics(g, rect);
        }
    }
}
