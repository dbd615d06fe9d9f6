/*
 * Adds stacked-bar state to a bar chart series: flags for sorting categories, for marking the
 * series as the Other series, for using its values as bar widths or as the 100-percent reference,
 * plus an optional linear axis. The includeInSort, isOtherSeries and useAsBarWidths flags are
 * written after the base data during serialization and compared one by one in EqualsTo. The
 * drawable-data checks read the Other flag, so an Other series counts its segments even when they
 * are folded into Other. Colour and pattern changes go only to the series style object, while
 * border and auto-style changes are also pushed down to each segment that has its own style.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.ConstrainedExecution;

namespace Wizard2004
{
    [Serializable]
    public partial class StackedBarSeries : BarChartSeries, ISeriesAxis
    {
        #region Members -----------------------------------------------------------------------------

        private bool includeInSort = false;
        private bool isOtherSeries = false;
        private bool useAsBarWidths = false;
        private bool useAsSerie100Percent = false;
        /// <summary>
        /// Sort position for the series; the IncludeInSort setter resets it to 0 whenever sorting
        /// is switched off.
        /// </summary>
        int excludedFromSortPosition = 0;
        #endregion

        #region Serialization ---------------------------------------------------------------------

        /// <summary>
        /// Gets object data.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="content"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext content)
        {
            try
            {
                // Base series data is written first, and the entries below go into the same
                // SerializationInfo. AddValue throws SerializationException on a duplicate name,
                // so these names must not clash with names the base class writes.
                base.GetObjectData(info, content);

                info.AddValue("useAsBarWidths", useAsBarWidths);
                info.AddValue("myVersion", 1);
                info.AddValue("includeInSort", includeInSort);
                info.AddValue("isOtherSeries", isOtherSeries);
                info.AddValue("axis", axis);
            }
            catch (SerializationException ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Version 9 -----------------------------------------------------------------------------

        /// <summary>
        /// Is Equals to test.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EqualsTo(object obj)
        {
            // The comparisons below are recorded through the static EqLogger inside this scope.
            // The method returns EqLogger.LastResult after the scope is disposed, not a value
            // computed in this method.
            using (var logger = new EqLogger(typeof(StackedBarSeries)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);

                var other = obj as StackedBarSeries;

                EqLogger.Log("IncludeInSort", includeInSort, other.includeInSort);
                EqLogger.Log("IsOtherSeries", isOtherSeries, other.isOtherSeries);

                EqLogger.Log("UseAsBarWidths", useAsBarWidths, other.useAsBarWidths);
            }
            return EqLogger.LastResult;
        }

        /// <summary>
        /// Clones the object.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Builds the copy with the copy constructor, using this instance as the source. The
            // declared return type is object, so callers cast the result back.
            return new StackedBarSeries(this);
        }

        /// <summary>
        /// Has drawable data.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool HasDrawableData()
        {
            // A series in table format or not visible has nothing to draw. Visible also reads
            // false for a 100-percent reference series, so such a series is excluded here too.
            if (dataTableFormat == DataTableFormatEnum.Table || !Visible)
                return false;

            foreach (ISegment segment in segmentList.Values)
            {
                // A segment counts when it is a bar segment with a visible bar that either belongs
                // to an Other series or is not folded into Other. For example, a visible bar with
                // IsInOther true counts only when isOtherSeries is set.
                if (segment is IBarSegment && ((IBarSegment)segment).Bar.Visible)
                    if(isOtherSeries || !((IBarSegment)segment).IsInOther)
                        return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool HasSegmentsVisibleOnChart()
        {
            // An Other series reports visible segments without looking at VisibleSegments at all.
            if (isOtherSeries)
                return true;

            // Each item in VisibleSegments is taken as an IBarSegment, and the first one with
            // drawable data ends the search. An empty collection gives false.
            foreach (IBarSegment bs in VisibleSegments)
            {
                if (bs.HasDrawableData)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Axis ---------------------------------------------------------------------

        /// <summary>
        /// Optional axis for this series. It stays null until assigned and is written to
        /// serialization as it is.
        /// </summary>
        LinearAxis axis = null;

        public LinearAxis Axis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return axis; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { axis = value; }
        }
        #endregion

        #region IStyle Members

        /// <summary>
        /// Updates the style settings.
        /// </summary>
        /// <param name="color"></param>
        /// <param name="pattern"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateStyleSettings(WizColor color, PatternStyle pattern)
        {
            // Colour and pattern changes reach only the series style object here. Segments that
            // carry their own style keep their settings.
            style.UpdateStyleSettings(color, pattern);
        }

        /// <summary>
        /// Sets the border style.
        /// </summary>
        /// <param name="border"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetBorderStyle(WizBorder border)
        {
            // Unlike the series-level setters, the border goes only to segments that implement
            // ICustomStyle, not to the series style. Each of those segments is given
            // border.Clone() rather than the passed instance.
            foreach (ISegment segment in segmentList.Values)
            {
                if (segment is ICustomStyle)
                    ((ICustomStyle)segment).Style.Border = (WizBorder)border.Clone();
            }
        }

        /// <summary>
        /// Sets the pattern.
        /// </summary>
        /// <param name="pattern"></param>
        /// <param name="isCustom"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPattern(PatternStyle pattern, bool isCustom)
        {
            style.SetPattern(pattern, isCustom);
        }

        /// <summary>
        /// Sets to auto style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetToAutoStyle()
        {
            // The series style is reset first, then each segment with a custom style, so no
            // segment keeps a style override after the reset.
            style.SetToAutoStyle();

            foreach (ISegment segment in segmentList.Values)
            {
                if (segment is ICustomStyle)
                    ((ICustomStyle)segment).SetToAutoStyle();
            }
        }

        /// <summary>
        /// Sets the color.
        /// </summary>
        /// <param name="color"></param>
        /// <param name="isCustom"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetColor(WizColor color, bool isCustom)
        {
            style.SetColor(color, isCustom);
        }

        #endregion

        #region Other Serializable ---------------------------------------------------------------------

        /// <summary>
        /// Excludes the specified value from Sort.
        /// </summary>
        public int ExcludedFromSortPosition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return excludedFromSortPosition;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Stored without any range check, so any int is accepted.
                excludedFromSortPosition = value;
            }
        }

        /// <summary>
        /// Sets or gets UseAsBarWidths.
        /// </summary>
        public bool UseAsBarWidths
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return useAsBarWidths;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                useAsBarWidths = value;
            }
        }

        /// <summary>
        /// Sets or gets UseAsSerie100Percent.
        /// </summary>
        public bool UseAsSerie100Percent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return useAsSerie100Percent;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                useAsSerie100Percent = value;
            }
        }

        /// <summary>
        /// Sets or gets the visibility.
        /// </summary>
        public override bool Visible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A series used as the 100-percent reference always reads as hidden, whatever was
                // stored through the setter. The stored value shows again once the flag is
                // cleared.
                return base.Visible && !useAsSerie100Percent;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The value is stored unchanged, so setting true on a reference series does not
                // make the getter return true.
                base.Visible = value;
            }
        }
        /// <summary>
        /// Is the serie an Other-serie or not.
        /// </summary>
        public bool IsOtherSeries
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isOtherSeries;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isOtherSeries = value;
            }
        }

        /// <summary>
        /// Sets or gets if the series should be included in sort for categories.
        /// </summary>
        public bool IncludeInSort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return includeInSort;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                includeInSort = value;
                // Turning sorting off clears the stored position to 0. Turning it on leaves the
                // position as it was.
                if (!includeInSort)
                {
                    excludedFromSortPosition = 0;
                }
            }
        }
        #endregion
    }
}
