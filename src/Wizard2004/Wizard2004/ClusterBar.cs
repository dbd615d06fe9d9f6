/*
 * Holds one bar of a stacked or clustered bar chart: the segments for one category, plus an
 * optional Other segment that stands in for the series grouped into Other. RefreshBarData filters
 * segmentList into visibleSegments, lets the OtherSeries refresh for this bar, and then calls
 * GetBarSegmentsForDisplay. That call rebuilds three lists: barsSegmentsDisplayOrder for bar
 * segments that are drawn on their own, visibleBarsSegments which also keeps the IsInOther
 * segments, and visibleLineSegments. CalculateBarTotals then sums the display list. The layout,
 * drawing, hit-test and connection-point methods all walk barsSegmentsDisplayOrder, so they only
 * reflect current data after that rebuild has run. Comparison lines attached to the bar share the
 * bar's extent, with spacing set by their position in attachedBarComparisonLines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Wizard2004
{
	[Serializable()]
	public partial class ClusterBar : DataPointBar, ISerializable, ICloneable, IComparable, IStackedBar, IBarLabel, IBar, ICellData, ICustomStyle, IStyle, ILegendItemStyle, IBarPlotData, IAnnotationLine, IBarComparisonLinesContainer
	{
		//
		// properties
		//

		
		// Display the OtherSeries segments at the beginning of the bar
		private bool displayOtherSeriesFirst;

		// Display a zero total value for the bar
		private bool showZeroTotalValue;

		/// <summary>
		/// Bar width, written by GetObjectData under "WidthPct" and read and written through the
		/// Width property.
		/// </summary>
		protected double widthPct;
		/// <summary>
		/// When set, hit testing, drawing, connection-point drawing and label drawing all return
		/// early for this bar.
		/// </summary>
		protected bool isPlaceholderBar;
		/// <summary>
		/// Setting IncludeInSort to true through the property also resets excludedFromSortPosition
		/// to 0.
		/// </summary>
		protected bool includeInSort;
		protected int excludedFromSortPosition;
		protected bool showBarSegmentLabels;

		/// <summary>
		/// Bar-level style; when its colour is custom, AddSegmentToBar pushes its colour and
		/// pattern onto each segment that is added.
		/// </summary>
		protected AreaStyle style;

		/// <summary>
		/// The three totals below are rebuilt from zero by each CalculateBarTotals call, from the
		/// segments in barsSegmentsDisplayOrder.
		/// </summary>
		protected double absoluteBarSegmentsTotal;
		protected double negativeBarSegmentsTotal;
		protected double positiveBarSegmentsTotal;

		/// <summary>
		/// Optional. When null, no Other segment is ever added to the display lists and IsInOther
		/// segments are not registered anywhere.
		/// </summary>
		protected OtherSeries otherSeries;
		protected int sortOrder;

		/// <summary>
		/// Only read here through Rect; no method in this class assigns it.
		/// </summary>
		protected RectangleF rect;
		protected bool selected;

		/// <summary>
		/// BAR SEGMENTS TO DISPLAY; DOES NOT INCLUDE LINE SEGMENTS!!
		/// </summary>
		protected ArrayList visibleBarsSegments;

		/// <summary>
		/// LINE SEGMENTS TO DISPLAY
		/// </summary>
		protected ArrayList visibleLineSegments;

		/// <summary>
		/// BAR SEGMENTS TO DISPLAY ORDERED FOR DISPLAY; DOES NOT INCLUDE LINE SEGMENTS!!
		/// MASTER COLLECTIION OF ALL BAR SEGMENTS (SERIES + OTHER SERIES) TPO DISPLAY!!
		/// </summary>
		protected ArrayList barsSegmentsDisplayOrder;	// VISIBLE SEGMENTS ONLY.

		/// <summary>
		/// Link list stored by CalculateConnectionPoints and ResetConnectionPoints, and passed
		/// again by DrawValidConnectionPoints when it recalculates points.
		/// </summary>
		private ArrayList segmentLinks;

		/// <summary>
		/// Order matters: a line's index in this list sets its offset in GetDrawingPoint, and
		/// UpdateBarComparisonLinesCollection re-sorts it.
		/// </summary>
		protected ArrayList attachedBarComparisonLines;

		protected bool serie100PercentInUse;
		protected double serie100PercentValue;

		#region Serialization
		/// <summary>
		/// GetBarSegmentsForDisplay(bool) writes this flag, so the parameterless overload and
		/// RefreshBarData reuse whichever placement was chosen last.
		/// </summary>
		public bool DisplayOtherSeriesFirst
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.displayOtherSeriesFirst; }
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { this.displayOtherSeriesFirst = value; }
		}

		/// <summary>
		/// When false, RefreshBarData drops segments whose AbsValue is not above zero; zero and NaN
		/// values both fail that test.
		/// </summary>
		public bool ShowZeroTotalValue
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.showZeroTotalValue; }
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { this.showZeroTotalValue = value; }
		}

        /// <summary>
        /// 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="content"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            // Base class data is written first, and this class adds its own keys after it.
            base.GetObjectData(info, content);
            try
            {
                //
                // WidthPct
                // WAS ONLY SERIALIZED FOR CUSTOM BAR SIZES, BUT IS NOW!!
                //
                info.AddValue("Width", 0);
                // The "Width" key above is always written as 0, so the bar's width is carried only
                // by this key.
                info.AddValue("WidthPct", this.widthPct);
                info.AddValue("IsPlaceholderBar", this.isPlaceholderBar);

                //
                // Include In Sort
                //
                info.AddValue("IncludeInSort", this.includeInSort);

                //
                // ShowBarSegmentLabels
                //
                info.AddValue("ShowBarSegmentLabels", this.showBarSegmentLabels);
            }
            catch (SerializationException e)
            {
                throw e;
            }  
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current instance.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object" /> to compare with the current instance.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EqualsTo(object obj)
        {
            // Fields are compared whenever the argument is a ClusterBar; any other argument is not
            // equal.
            using (new EqLogger(typeof (ClusterBar)))
            {
                // Only a ClusterBar is compared field by field; otherSeries, the totals and the
                // segment lists take no part in the comparison.
                ClusterBar cb = obj as ClusterBar;

                if (cb != null)
                {
                    // The base comparison is recorded in the logger before this class's own fields
                    // are logged.
                    EqLogger.BaseResult = base.EqualsTo(obj);

                    EqLogger.Log("widthPct", this.widthPct, cb.widthPct);
                    EqLogger.Log("isPlaceholderBar", this.isPlaceholderBar, cb.isPlaceholderBar);
                    EqLogger.Log("includeInSort", this.includeInSort, cb.includeInSort);
                    EqLogger.Log("showBarSegmentLabels", this.showBarSegmentLabels, cb.showBarSegmentLabels);
                    EqLogger.Log("style", this.style, cb.style);
                }
            }
            // Any argument that is not a ClusterBar gives false; otherwise the outcome is the
            // result EqLogger recorded over the base comparison and the logged fields.
            return (obj as ClusterBar) != null && EqLogger.LastResult;
        }

        /// <summary>
        /// Creates a new object that is a deep copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a deep copy of this instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // How deep the copy goes is decided by the copy constructor.
            return new ClusterBar(this);
        }
		#endregion

		#region IBar Members
		public override bool IncludeBarLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return base.IncludeBarLabel; }
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { base.IncludeBarLabel = value; }
		}
		#endregion

		#region IStackedBar Members
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddSegmentToBar(ISegment sgmt)
		{
            ICustomStyle customSgmt = null;
            // A segment whose key is already present replaces the old entry, so segmentList keeps
            // one segment per key and the latest one added wins.
            if (this.segmentList.Contains(sgmt.Key))
            {
                // remove
                this.segmentList.Remove(sgmt.Key);
            }
            this.SegmentList.Add(sgmt.Key, sgmt);
            // Gives the segment a back reference to this bar.
            sgmt.SetBar(this);

            if (sgmt is IBarSegment)
            {
                IBarSegment bSgmt = sgmt as IBarSegment;
                // Segments that belong to Other, or that belong to the Other series itself, are
                // also registered with otherSeries; with no otherSeries they are only kept in
                // segmentList.
                if (bSgmt.IsInOther || bSgmt.SeriesIsTheOtherSeries)
                {
                    if (this.otherSeries != null)
                        this.otherSeries.AddSegmentToOtherSeries(bSgmt);
                }
            }

            // A custom bar colour overrides the style of each added segment that implements
            // ICustomStyle; other segments keep their own style.
            if (this.style.IsColorCustom)
            {
                customSgmt = sgmt as ICustomStyle;
                if (customSgmt != null)
                {
                    customSgmt.UpdateStyleSettings(this.style.Color, this.style.Pattern);
                }
            }
        }
		#endregion

		#region 100% Serie
		public bool Serie100PercentInUse
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return serie100PercentInUse; }
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { serie100PercentInUse = value; }
		}

		public double Serie100PercentValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {return this.serie100PercentValue;}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { this.serie100PercentValue = value; }
		}

		#endregion

		#region IDataTableEntry Members
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool HasDrawableData()
		{
			// Table and CAGR formats never have graph data, so both return false.
			if (this.dataTableFormat != DataTableFormatEnum.Table)
			{
				if (this.dataTableFormat != DataTableFormatEnum.CAGR)
				{
					if (!this.visible)
					{
						return false;
					}
					// A non-empty visibleSegments list from the last RefreshBarData is enough to
					// report drawable data.
					if (this.visibleSegments.Count > 0)
					{
						return true;
					}
					// Otherwise all segments are scanned. One is enough if its series is visible,
					// its format is Graph or GraphAndTable, and its value is at least 0. A
					// negative or NaN value does not count in this scan.
					IEnumerator mEnumerator = this.segmentList.Values.GetEnumerator();
					try
					{
						while (mEnumerator.MoveNext())
						{
							ISegment sgmt = (ISegment)mEnumerator.Current;
							if (((ISeries)sgmt.Series).Visible &&
								(sgmt.Value >= 0.0) &&
								((((IDataTableEntryParent)sgmt.Series).DataTableFormat == DataTableFormatEnum.Graph) ||
								 (((IDataTableEntryParent)sgmt.Series).DataTableFormat == DataTableFormatEnum.GraphAndTable)))
							{
								return true;
							}
						}
						return false;
					}
					finally
					{
						IDisposable disposable = mEnumerator as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}
				}
			}
			return false;
		}
		#endregion

		#region Properties

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void HideShowBarTotalLabels(bool show)
		{
			// Walks visibleBarsSegments, which includes IsInOther segments and any Other segment.
			// Each entry must be a ClusterBarSegment for the cast to succeed.
			IEnumerator ie = this.visibleBarsSegments.GetEnumerator();
			try
			{
				while (ie.MoveNext())
				{
					((ClusterBarSegment)ie.Current).TotalLabel.Visible = show;
				}
			}
			finally
			{
				IDisposable disposable = ie as IDisposable;
				if (disposable != null) disposable.Dispose();
			}
		}

		/// <summary>
		/// StackedBarSegmentsTotal
		/// </summary>
		public double StackedBarSegmentsTotal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.stackedBarSegmentsTotal; }
		}

		/// <summary>
		/// AbsoluteBarSegmentsTotal
		/// </summary>
		public double AbsoluteBarSegmentsTotal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.absoluteBarSegmentsTotal; }
		}

		/// <summary>
		/// PositiveBarSegmentsTotal
		/// </summary>
		public double PositiveBarSegmentsTotal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.positiveBarSegmentsTotal; }
		}

		/// <summary>
		/// NegativeBarSegmentsTotal
		/// </summary>
		public double NegativeBarSegmentsTotal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.negativeBarSegmentsTotal; }
		}

		/// <summary>
		/// OtherSeries
		/// </summary>
		public OtherSeries Other
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.otherSeries; }
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { this.otherSeries = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double OtherSeriesTotal()
		{
			// NaN marks "no contributing segment", which is kept apart from a real sum of 0. For
			// example, visible Other values 3, NaN and -1 give 2, while having none gives NaN.
			// GetBarSegmentsForDisplay relies on that NaN to leave out the Other segment.
			double dVal = Double.NaN;
			for (int i = 0; i < this.segmentList.Count; i++)
			{
				if (this.segmentList.GetByIndex(i) is IBarSegment)
				{
					IBarSegment sgmt = (IBarSegment)this.segmentList.GetByIndex(i);
					if (!double.IsNaN(sgmt.Value))
					{
						if (sgmt.IsInOther && sgmt.Series.Visible)
						{
							if (Double.IsNaN(dVal))
							{
								dVal = 0.0;
							}
							dVal += sgmt.Value;
						}
					}
				}
			}
			return dVal;
		}

		/// <summary>
		/// Gets the label hit.
		/// </summary>
		/// <param name="point">The point.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IWizLabel HitTestSegmentLabels(PointF point)
		{
			// Segments are tested in display-list order and the first hit is returned; for each
			// segment the value label is tested before the total label.
			foreach (ClusterBarSegment bs in this.barsSegmentsDisplayOrder)
			{
				if (bs.Label.IsSelectable && WizDrawingUtilities.HitTest(bs.Label, point))
				{
					return bs.Label;
				}
				if (bs.TotalLabel.IsSelectable && WizDrawingUtilities.HitTest(bs.TotalLabel, point))
				{
					return bs.TotalLabel;
				}
			}
			return null;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ISelectable HitTestConnectionPoints(PointF point, bool categoricalIsReverse)
		{
			ISelectable sgmt;
			IEnumerator e = this.barsSegmentsDisplayOrder.GetEnumerator();
			ConnectionPoint cp;
			try
			{
				while (e.MoveNext())
				{
					sgmt = (ISelectable)e.Current;
					// Each segment checks its connection points only on the side
					// GetSegmentAllowedSide permits for this bar's position and axis direction.
					cp = ((BarSegment)(object) sgmt).ContainsConnectionPoints(point,
					                                                             GetSegmentAllowedSide(
					                                                                 ((BarSegment)(object) sgmt).
					                                                                     IsHorizontalBar,
					                                                                 categoricalIsReverse));
					// The first point found is made visible before it is returned, so it will be
					// drawn by DrawConnectionPoints.
					if (cp != null)
					{
						cp.Visible = true;
						return cp;
					}
				}
			}
			finally
			{
				IDisposable disposable = (object) e as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			return null;
		}

		/// <summary>
		/// Segment is linking into this segment on the side
		/// </summary>
		/// <param name="point"></param>
		/// <param name="index"></param>
		/// <param name="side"></param>
		/// <param name="categoricalIsReversed"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ISelectable HitTestValidConnectionPoints(PointF point, int index, LinkSegmentSideEnum side, bool categoricalIsReversed)
		{
			int displayOrder;
			ConnectionPoint cp;

			IEnumerator e = barsSegmentsDisplayOrder.GetEnumerator();
			try
			{
				while (e.MoveNext())
				{
					ISelectable sgmt = (ISelectable)e.Current;
					// displayOrder is the bar's own position, not the segment's, so on a given
					// call the condition below has the same result for every segment in this bar.
					displayOrder = this.displayOrder;
					cp = null;
					//	HANDLE LinkToSegment/LinkFromSegment
					//	Only the ConnectionPoints that can link to the given LineSegment are viable connection point.
					if (!categoricalIsReversed)
					{
						//	FOR A NON-REVERSED CATEGORICAL
						//	The BarSegment displayOrder is lower than the LineSegment
						if (side == LinkSegmentSideEnum.Left && displayOrder + 1 == index)
						{
							cp = ((BarSegment)(object)sgmt).ContainsConnectionPoints(point, InverseSide(side));
						}
						//	The BarSegment displayOrder is higher than the LineSegment
						else if (side == LinkSegmentSideEnum.Right && displayOrder - 1 == index)
						{
							cp = ((BarSegment)(object)sgmt).ContainsConnectionPoints(point, InverseSide(side));
						}
						//	Similar to Right to Left
						else if (side == LinkSegmentSideEnum.Bottom && displayOrder + 1 == index)
						{
							cp = ((BarSegment)(object)sgmt).ContainsConnectionPoints(point, InverseSide(side));
						}
						else if (side == LinkSegmentSideEnum.Top && displayOrder - 1 == index)
						{
							cp = ((BarSegment)(object)sgmt).ContainsConnectionPoints(point, InverseSide(side));
						}
					}
					else
					{
						//	FOR A REVERSED CATEGORICAL
						//	The BarSegment displayOrder is lower than the LineSegment
						if (side == LinkSegmentSideEnum.Right && displayOrder + 1 == index)
						{
							cp = ((BarSegment)(object)sgmt).ContainsConnectionPoints(point, InverseSide(side));
						}
						//	The BarSegment displayOrder is higher than the LineSegment
						else if (side == LinkSegmentSideEnum.Left && displayOrder - 1 == index)
						{
							cp = ((BarSegment)(object) sgmt).ContainsConnectionPoints(point, InverseSide(side));
						}
						else if (side == LinkSegmentSideEnum.Top && displayOrder + 1 == index)
						{
							cp = ((BarSegment)(object) sgmt).ContainsConnectionPoints(point, InverseSide(side));
						}
						else if (side == LinkSegmentSideEnum.Bottom && displayOrder - 1 == index)
						{
							cp = ((BarSegment)(object) sgmt).ContainsConnectionPoints(point, InverseSide(side));
						}
					}

					// Only the first matching point is returned, after being made visible; if the
					// bar is not the neighbour on that side, the result is null.
					if (cp != null)
					{
						cp.Visible = true;
						return cp;
					}
				}
			}
			finally
			{
				IDisposable disposable = (object)e as IDisposable;
				if (disposable != null) disposable.Dispose();
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearSelectedConnectionPoints()
		{
			IEnumerator e = this.barsSegmentsDisplayOrder.GetEnumerator();
			try
			{
				while (e.MoveNext())
				{
					ISelectable sgmt = (ISelectable)e.Current;
					// Entries that are not BarSegment are skipped.
					if ((object)sgmt is BarSegment)
						((BarSegment)(object)sgmt).ClearSelectedConnectionPoints();
				}
			}
			finally
			{
				IDisposable disposable = (object)e as IDisposable;
				if (disposable != null) disposable.Dispose();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearConnectionPoints()
		{
			IEnumerator e = barsSegmentsDisplayOrder.GetEnumerator();
			try
			{
				while (e.MoveNext())
				{
					ISelectable sgmt = (ISelectable)e.Current;
					if ((object)sgmt is BarSegment)
						((BarSegment)(object)sgmt).ClearConnectionPoints();
				}
			}
			finally
			{
				IDisposable disposable = (object)e as IDisposable;
				if (disposable != null) disposable.Dispose();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private LinkSegmentSideEnum GetSegmentAllowedSide(bool isHorizontal, bool isCategoricalAxisReversed)
		{
			// Chooses which side of the bar's segments may carry connection points, based on the
			// bar's position. On a vertical, non-reversed chart the first bar gets Right only, the
			// last gets Left only, and bars in between get Both. A single bar has position 0, so
			// it takes the first-bar answer.
			int displayOrder = this.displayOrder;
			if (isHorizontal)
			{
				if (!isCategoricalAxisReversed)
				{
					if (displayOrder == 0)
					{
						return LinkSegmentSideEnum.Top;
					}
					if (displayOrder == this.BarCount - 1)
					{
						return LinkSegmentSideEnum.Bottom;
					}
					return LinkSegmentSideEnum.Both;
				}
				if (displayOrder == 0)
				{
					return LinkSegmentSideEnum.Bottom;
				}
				if (displayOrder == this.BarCount - 1)
				{
					return LinkSegmentSideEnum.Top;
				}
				return LinkSegmentSideEnum.Both;
			}
			if (!isCategoricalAxisReversed)
			{
				if (displayOrder == 0)
				{
					return LinkSegmentSideEnum.Right;
				}
				if (displayOrder == this.BarCount - 1)
				{
					return LinkSegmentSideEnum.Left;
				}
				return LinkSegmentSideEnum.Both;
			}
			if (displayOrder == 0)
			{
				return LinkSegmentSideEnum.Left;
			}
			if (displayOrder == this.BarCount - 1)
			{
				return LinkSegmentSideEnum.Right;
			}
			return LinkSegmentSideEnum.Both;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ISelectable HitTestBarSegments(PointF point)
		{
			// This overload passes true for selectSegment.
			return HitTestBarSegments(point, true);
		}

		/// <summary>
		/// Check the hit on the barSegments with out displaying connectivity points
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ISelectable HitTestBarSegments(PointF point, bool selectSegment)
		{
			// Placeholder bars and hidden bars never report a hit.
			if (this.IsPlaceholderBar)
			{
				return null;
			}
			if (!this.Visible)
			{
				return null;
			}
			IEnumerator e = barsSegmentsDisplayOrder.GetEnumerator();
			try
			{
				while (e.MoveNext())
				{
					ISelectable sgmt = (ISelectable)e.Current;
					// Segments are tested in display-list order and the first one hit is returned.
					if (WizDrawingUtilities.HitTest(sgmt, point))
					{
						return sgmt;
					}
				}
			}
			finally
			{
				IDisposable disposable = e as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			return null;
		}
		#endregion

		#region Label properties

		public bool ShowBarSegmentLabels
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.showBarSegmentLabels; }
			[MethodImpl(MethodImplOptions.NoInlining)]
            set 
			{
				// The lock is set only while labels are hidden, and only segments now in
				// visibleBarsSegments are updated. Segments that become visible later keep their
				// own label state until this property is set again.
				showBarSegmentLabels = value;
				IEnumerator ie = visibleBarsSegments.GetEnumerator();
				try
				{
					while (ie.MoveNext())
					{
						IBarSegment bSgmt = (IBarSegment)ie.Current;
						bSgmt.Label.IsVisibilityLocked = !showBarSegmentLabels;
						bSgmt.Label.Visible = showBarSegmentLabels;
					}
				}
				finally
				{
					IDisposable disposable = ie as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		public bool IsPlaceholderBar
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.isPlaceholderBar; }
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { this.isPlaceholderBar = value; }
		}

		public bool IncludeInSort
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.includeInSort; }
			[MethodImpl(MethodImplOptions.NoInlining)]
            set 
			{
				// Re-including the bar clears its remembered position in the excluded-from-sort
				// order.
				this.includeInSort = value;
				if (this.includeInSort)
				{
					this.excludedFromSortPosition = 0;
				}
			}
		}

		public int ExcludedFromSortPosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.excludedFromSortPosition; }
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { this.excludedFromSortPosition = value; }
		}
		#endregion

        #region IPlotData Members

        /// <summary>
        /// The getter comes from the base class, while the setter writes the location field
        /// directly.
        /// </summary>
        public override PointF Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return base.Location; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.location = value; }
        }
		#endregion

		#region IBarData Members
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void RefreshBarData()
		{
			// Data-table state is reset before the visible list is rebuilt.
			this.ResetDataTable();
			// A new list is created rather than the old one being cleared, so any caller still
			// holding the previous list keeps a stale copy.
			this.visibleSegments = new ArrayList();
			IEnumerator me = this.segmentList.Values.GetEnumerator();
			try
			{
				while (me.MoveNext())
				{
					ISegment sgmt = (ISegment)me.Current;
					if (!sgmt.Series.Visible)
					{
						continue;
					}
					if (!this.ShowZeroTotalValue && !(sgmt.AbsValue > 0.0))
					{
						continue;
					}
					// Only Graph and GraphAndTable series are kept; series shown in the table
					// alone are left out of the graph lists.
					if ((sgmt.Series.DataTableFormat == DataTableFormatEnum.Graph)
						|| (sgmt.Series.DataTableFormat == DataTableFormatEnum.GraphAndTable))
					{
						this.visibleSegments.Add(sgmt);
					}
				}
			}
			finally
			{
				IDisposable disposable = me as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			// The Other series is refreshed before the display lists are rebuilt, because
			// GetBarSegmentsForDisplay asks it for this bar's Other display segment.
			if (this.otherSeries != null)
			{
				this.otherSeries.RefreshOtherSeriesForBar(this);
			}
			this.GetBarSegmentsForDisplay(this.DisplayOtherSeriesFirst);
			// Totals come last because they are summed from the display list that was just
			// rebuilt.
			this.CalculateBarTotals();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateStyleSettings(WizColor color, PatternStyle pattern)
		{
			this.style.UpdateStyleSettings(color, pattern);
		}

		/// <summary>
		/// Gets the min and max bar segment total values displayed 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool GetMinMaxPlotValue(DimensionEnum axisDimension, out double min, out double max, out bool hasLineSeries)
		{
			bool hasBarSegments;
			IEnumerator enumerator;
			hasLineSeries = false;
			// Seeding with the opposite extremes means any matching value replaces them. If
			// nothing matches, they stay at those extremes and the false return value is the
			// signal to ignore them.
			max = double.MinValue;
			min = double.MaxValue;
			hasBarSegments = false;
			enumerator = this.barsSegmentsDisplayOrder.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					// First pass: bar segments in display order whose StackedValue is a number and
					// whose series axis has the requested dimension.
					DataPointSegment sgmt = (DataPointSegment)enumerator.Current;
					if (double.IsNaN(sgmt.StackedValue) ||
						(((ISeriesAxis) (object) sgmt.Series).Axis.Dimension != axisDimension))
					{
						continue;
					}
					hasBarSegments = true;
					min = Math.Min(sgmt.StackedValue, min);
					max = Math.Max(sgmt.StackedValue, max);
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			// Second pass: only line-series segments from visibleSegments. They widen the range
			// and set hasLineSeries. For example, stacked values 10 and 25 with a line at 40 on
			// the same axis give min 10, max 40 and hasLineSeries true.
			enumerator = this.visibleSegments.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					DataPointSegment sgmt = (DataPointSegment)enumerator.Current;
					if (double.IsNaN(sgmt.StackedValue) ||
						(((ISeriesAxis) (object) sgmt.Series).Axis.Dimension != axisDimension) ||
						!((object) sgmt.Series is LineSeries))
					{
						continue;
					}
					hasBarSegments = true;
					min = Math.Min(sgmt.StackedValue, min);
					max = Math.Max(sgmt.StackedValue, max);
					hasLineSeries = true;
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			// Also true when only line segments matched.
			return hasBarSegments;
		}
		#endregion

		#region Draw methods
		/// <summary>
		/// Resets the Order that a bar segment is displayed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetBarSegmentsForDisplay()
		{
			// Reuses the last stored Other-first placement.
			this.GetBarSegmentsForDisplay(this.DisplayOtherSeriesFirst);
		}

		/// <summary>
		/// Resets the Order that a bar segment is displayed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void GetBarSegmentsForDisplay(bool displayOtherSeriesFirst)
		{
			ISegment sgmt;

			try
			{
				// Stored so that later parameterless rebuilds keep this placement.
				this.DisplayOtherSeriesFirst = displayOtherSeriesFirst;
				// All lists are replaced rather than cleared.
				this.barsSegmentsDisplayOrder = new ArrayList();
				this.visibleBarsSegments = new ArrayList();
				this.visibleLineSegments = new ArrayList();
				this.visibleLineSegments = new ArrayList();
				IEnumerator e = this.visibleSegments.GetEnumerator();
				try
				{
					while (e.MoveNext())
					{
						sgmt = (ISegment)e.Current;
						if (sgmt is IBarSegment)
						{
							// Segments of the Other series itself are skipped here; the Other bar
							// appears through the single display segment added below.
							if (((IBarSegment)sgmt).SeriesIsTheOtherSeries)
							{
								continue;
							}
							// IsInOther segments go into visibleBarsSegments but not into the
							// display order, because the Other segment stands in for them when
							// drawing.
							this.visibleBarsSegments.Add(sgmt);
							if (!((IBarSegment) sgmt).IsInOther)
							{
								this.barsSegmentsDisplayOrder.Add(sgmt);
							}
						}
						else if (sgmt is DataPointSegment)
						{
							this.visibleLineSegments.Add(sgmt);
						}
					}
				}
				finally
				{
					IDisposable disposable = (object) e as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				// Series segments are ordered by RowComparer before the Other segment is placed,
				// so the Other segment stays first or last whatever the sort does.
				this.barsSegmentsDisplayOrder.Sort(new RowComparer(MGSortOrder.Ascending));
				// The Other segment is added only when otherSeries exists, is visible, and at
				// least one visible IsInOther segment has a numeric value.
				if ((this.otherSeries != null) && (this.otherSeries.Visible && !double.IsNaN(this.OtherSeriesTotal())))
				{
					// The display segment is looked up by this bar's column index.
					IBarSegment sgmtOther = (IBarSegment)this.otherSeries.OtherDisplaySegment(this.ColumnIndex);
					if (!this.DisplayOtherSeriesFirst)
					{
						this.barsSegmentsDisplayOrder.Add(sgmtOther);
						this.visibleBarsSegments.Add(sgmtOther);
					}
					else
					{
						// Place the Other series at the front if the bar
						this.barsSegmentsDisplayOrder.Insert(0, sgmtOther);
						this.visibleBarsSegments.Insert(0, sgmtOther);
					}
				}
			}
			catch (System.Exception)
			{
				// On any failure all three lists are left empty, so the bar draws and hit-tests
				// nothing rather than working from half-built lists.
				this.barsSegmentsDisplayOrder = new ArrayList();
				this.visibleBarsSegments = new ArrayList();
				this.visibleLineSegments = new ArrayList();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CalculateBarTotals()
		{
			ISegment sgmt;
			// The base totals are computed first; this class then recomputes its own totals from
			// zero.
			base.CalculateBarTotals();
			this.total = 0.0;
			stackedBarSegmentsTotal = 0.0;
			absoluteBarSegmentsTotal = 0.0;
			this.positiveBarSegmentsTotal = 0.0;
			this.negativeBarSegmentsTotal = 0.0;
			IEnumerator enu = this.barsSegmentsDisplayOrder.GetEnumerator();
			try
			{
				while (enu.MoveNext())
				{
					sgmt = (ISegment)enu.Current;
					// Series excluded from totals affect none of the sums.
					if (!sgmt.Series.IncludeInTotal)
					{
						continue;
					}
					// A LineSegment counts toward total but not toward the stacked, absolute,
					// positive or negative sums.
					this.total = this.total + sgmt.Value;
					if (sgmt is LineSegment)
					{
						continue;
					}
					stackedBarSegmentsTotal = stackedBarSegmentsTotal + sgmt.Value;
					// With the absolute setting on, values 5 and -3 give 8; with it off they give
					// 2, the same as the stacked total.
					absoluteBarSegmentsTotal = (Settings.Current.UseAbsoluteValuesForTotal)
						? absoluteBarSegmentsTotal + Math.Abs(sgmt.Value)
						: absoluteBarSegmentsTotal + sgmt.Value;
					// Zero goes to the negative branch but adds nothing. So 5 and -3 give positive
					// 5 and negative -3.
					if (sgmt.Value > 0.0)
					{
						this.positiveBarSegmentsTotal = this.positiveBarSegmentsTotal + sgmt.Value;
					}
					else
					{
						this.negativeBarSegmentsTotal = this.negativeBarSegmentsTotal + sgmt.Value;
					}
				}
			}
			finally
			{
				IDisposable disposable = enu as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		#endregion

		#region IDrawable Members

		#region Segment Drawing
		/// <summary>
		/// Bar segments displayed in the order that they are to be displayed. ie the grey screen from back to front.
		/// </summary>
		public ArrayList VisibleBarSegments
		{
			// Returns barsSegmentsDisplayOrder, which leaves out IsInOther segments;
			// VisibleBarSegmentsAndOtherSegments returns the list that keeps them.
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.barsSegmentsDisplayOrder; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetInSegmentBarLabelColors()
		{
			IEnumerator ie = this.barsSegmentsDisplayOrder.GetEnumerator();
			try
			{
				while (ie.MoveNext())
				{
					((IBarSegment)ie.Current).SetLabelTextColor();
				}
			}
			finally
			{
				IDisposable disposable = ie as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetTotalLabelTextColor()
		{
			ClusterBarSegment sgmt;
			IEnumerator ie = barsSegmentsDisplayOrder.GetEnumerator();
			try
			{
				while (ie.MoveNext())
				{
					sgmt = (ClusterBarSegment)ie.Current;
					// Labels the user recoloured or placed by hand keep their colour; all other
					// total labels are reset to the field colour.
					if (sgmt.TotalLabel.IsColorChanged || sgmt.TotalLabel.IsManualLabel)
					{
						continue;
					}
					sgmt.TotalLabel.Color = WizColor.FieldColor;
				}
			}
			finally
			{
				IDisposable disposable = ie as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		/// <summary>
		/// Visible Bar Segments and Other Segments.
		/// </summary>
		public ArrayList VisibleBarSegmentsAndOtherSegments
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.visibleBarsSegments; }
		}

		public ArrayList VisibleLineSegments
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.visibleLineSegments; }
		}

		public ArrayList VisibleDataPointSegments
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Line segments come first, followed by bar segments.
				ArrayList dPSgmts = new ArrayList();
				dPSgmts.AddRange(this.VisibleLineSegments);
				// Without an Other series the display order is used. With one, the fuller
				// visibleBarsSegments list is used, filtered to visible segments, so it includes
				// IsInOther segments and the Other segment.
				if (this.otherSeries == null)
				{
					dPSgmts.AddRange(this.VisibleBarSegments);
				}
				else
				{
					IEnumerator e = this.VisibleBarSegmentsAndOtherSegments.GetEnumerator();
					try
					{
						while (e.MoveNext())
						{
							DataPointSegment dPSgmt = (DataPointSegment)e.Current;
							if (dPSgmt.Visible)
							{
								dPSgmts.Add(dPSgmt);
							}
						}
					}
					finally
					{
						IDisposable disposable = e as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}
				}
				return dPSgmts;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Draw(Graphics g)
		{
			// Hidden bars, placeholder bars and the Table and CAGR formats draw nothing.
			if (!this.Visible)
			{
				return;
			}
			if (this.isPlaceholderBar || this.dataTableFormat == DataTableFormatEnum.Table)
			{
				return;
			}
			if (this.dataTableFormat == DataTableFormatEnum.CAGR)
			{
				return;
			}
			try
			{
				// The sort is done in place, so the shared display list keeps this order for later
				// hit tests and layout until GetBarSegmentsForDisplay rebuilds it.
				this.barsSegmentsDisplayOrder.Sort(new CustomStyleComparer());
				for (int j = 0; j < this.barsSegmentsDisplayOrder.Count; j++)
				{
					((IBarSegment)this.barsSegmentsDisplayOrder[j]).Draw(g);
				}
			}
			catch (Exception ex)
			{
				// Errors are reported rather than rethrown; because the loop sits inside the try,
				// a failing segment stops the segments after it from being drawn.
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		/// <summary>
		/// DrawSelectedSegments method is to draw all the selected
		/// segments regardless if it's visibility.
		/// </summary>
		/// <param name="g"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DrawSelectedSegments(Graphics g)
		{
			// The bar-level guards still apply; only the visibility of individual segments goes
			// unchecked.
			if (!this.Visible)
			{
				return;
			}
			if (this.isPlaceholderBar || this.dataTableFormat == DataTableFormatEnum.Table)
			{
				return;
			}
			if (this.dataTableFormat == DataTableFormatEnum.CAGR)
			{
				return;
			}
			try
			{
				for (int integerValue8 = 0; integerValue8 < this.barsSegmentsDisplayOrder.Count; integerValue8++)
				{
					// Each segment has its own try, so one failing selection marker does not stop
					// the rest.
					try
					{
						IBarSegment sgmt = (IBarSegment)this.barsSegmentsDisplayOrder[integerValue8];
						if (sgmt.Selected)
						{
							sgmt.DrawSelectionMarkers(g);
						}
					}
					catch (Exception exSgmts)
					{
						WizDrawingUtilities.DrawingError(exSgmts);
					}
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}
		#endregion

		#region Connectivity Drawing
		/// <summary>
		/// 
		/// </summary>
		/// <param name="segmentLinks"></param>
		/// <param name="isHorizontal"></param>
		/// <param name="isCategoricalAxisReversed"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CalculateConnectionPoints(ArrayList segmentLinks, bool isHorizontal, bool isCategoricalAxisReversed)
		{
			IEnumerator e;
			// Kept so that DrawValidConnectionPoints can recalculate points against the same
			// links.
			this.segmentLinks = segmentLinks;
			e = this.barsSegmentsDisplayOrder.GetEnumerator();
			try
			{
				// The allowed side depends only on the bar's position, so every segment in the bar
				// gets the same side. Every entry must be a BarSegment.
				while (e.MoveNext())
				{
					((BarSegment)e.Current).CalculateConnectionPoints(this.GetSegmentAllowedSide(isHorizontal, isCategoricalAxisReversed), segmentLinks);
				}
			}
			finally
			{
				IDisposable disposable = e as IDisposable;
				if (disposable != null)
					disposable.Dispose();
			}
		}

		/// <summary>
		/// ResetConnectionPoints
		/// </summary>
		/// <param name="segmentLinks"></param>
		/// <param name="isHorizontal"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetConnectionPoints(ArrayList segmentLinks, bool isHorizontal, bool categoricalIsReversed)
		{
			IEnumerator e;
			ISelectable sgmt;
			this.segmentLinks = segmentLinks;
			e = this.barsSegmentsDisplayOrder.GetEnumerator();
			try
			{
				while (e.MoveNext())
				{
					sgmt = (ISelectable)e.Current;
					// Unlike CalculateConnectionPoints, entries that are not BarSegment are
					// skipped.
					if (!((object)sgmt is BarSegment))
					{
						continue;
					}
					((BarSegment)(object)sgmt).ResetConnectionPoints(this.GetSegmentAllowedSide(isHorizontal, categoricalIsReversed), segmentLinks);
				}
			}
			finally
			{
				IDisposable disposable = e as IDisposable;
				if (disposable != null)
					disposable.Dispose();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="g"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DrawConnectionPoints(Graphics g)
		{
			ConnectionPoint cp;
			if (!this.Visible)
			{
				return;
			}
			if (this.isPlaceholderBar || this.dataTableFormat == DataTableFormatEnum.Table)
			{
				return;
			}
			if (this.dataTableFormat == DataTableFormatEnum.CAGR)
			{
				return;
			}
			try
			{
				IEnumerator e = barsSegmentsDisplayOrder.GetEnumerator();
				try
				{
					while (e.MoveNext())
					{
						BarSegment sgmt = (BarSegment)e.Current;
						// Hidden and out-of-range segments are skipped, and of the remaining
						// points only those marked visible are drawn.
						if (sgmt.Visible && !sgmt.OutOfRange)
						{
							try
							{
								IEnumerator cpe = sgmt.ConnectionPoints.GetEnumerator();
								try
								{
									while (cpe.MoveNext())
									{
										cp = (ConnectionPoint)cpe.Current;
										if (cp.Visible)
										{
											cp.Draw(g);
										}
									}
								}
								finally
								{
									IDisposable disposable = cpe as IDisposable;
									if (disposable != null)
									{
										disposable.Dispose();
									}
								}
							}
							catch (Exception exSgmts)
							{
								WizDrawingUtilities.DrawingError(exSgmts);
							}
						}
					}
				}
				finally
				{
					IDisposable disposable = e as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			catch (System.Exception axisEx)
			{
				WizDrawingUtilities.DrawingError(axisEx);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DrawValidConnectionPoints(Graphics g, int index, LinkSegmentSideEnum side, bool categoricalIsReversed)
		{
			int displayOrder;
			if (!this.Visible)
			{
				return;
			}
			if (this.isPlaceholderBar)
			{
				return;
			}
			if (this.dataTableFormat == DataTableFormatEnum.Table || this.dataTableFormat == DataTableFormatEnum.CAGR)
			{
				return;
			}
			try
			{
				IEnumerator e = barsSegmentsDisplayOrder.GetEnumerator();
				BarSegment sgmt;
				try
				{
					while (e.MoveNext())
					{
						sgmt = (BarSegment)e.Current;
						try
						{
							if (!sgmt.Visible || sgmt.OutOfRange)
							{
								continue;
							}
							// Uses the same neighbour rules as HitTestValidConnectionPoints, so
							// the points drawn are the ones that can then be hit.
							displayOrder = this.displayOrder;
							if (!categoricalIsReversed)
							{
								if (side == LinkSegmentSideEnum.Left && displayOrder + 1 == index)
								{
									sgmt.CalculateConnectionPoints(this.InverseSide(side), this.segmentLinks);
								}
								else if (side == LinkSegmentSideEnum.Right && displayOrder - 1 == index)
								{
									sgmt.CalculateConnectionPoints(this.InverseSide(side), this.segmentLinks);
								}
								else if (side == LinkSegmentSideEnum.Bottom && displayOrder + 1 == index)
								{
									sgmt.CalculateConnectionPoints(this.InverseSide(side), this.segmentLinks);
								}
								else if (side == LinkSegmentSideEnum.Top && displayOrder - 1 == index)
								{
									sgmt.CalculateConnectionPoints(this.InverseSide(side), this.segmentLinks);
								}
								else
								{
									// A bar that is not the neighbour on the requested side clears
									// its segments' points, so none remain to be drawn or hit.
									sgmt.ConnectionPoints.Clear();
									continue;
								}
							}
							else
							{
								if (side == LinkSegmentSideEnum.Right && displayOrder + 1 == index)
								{
									sgmt.CalculateConnectionPoints(this.InverseSide(side), this.segmentLinks);
								}
								else if (side == LinkSegmentSideEnum.Left && displayOrder - 1 == index)
								{
									sgmt.CalculateConnectionPoints(this.InverseSide(side), this.segmentLinks);
								}
								else if (side == LinkSegmentSideEnum.Top && displayOrder + 1 == index)
								{
									sgmt.CalculateConnectionPoints(this.InverseSide(side), this.segmentLinks);
								}
								else if (side == LinkSegmentSideEnum.Bottom && displayOrder - 1 == index)
								{
									sgmt.CalculateConnectionPoints(this.InverseSide(side), this.segmentLinks);
								}
								else
								{
									sgmt.ConnectionPoints.Clear();
									continue;
								}
							}
							// Every recalculated point is drawn whatever its Visible flag.
							IEnumerator cpe = sgmt.ConnectionPoints.GetEnumerator();
							try
							{
								while (cpe.MoveNext())
								{
									((ConnectionPoint)cpe.Current).Draw(g);
								}
							}
							finally
							{
								IDisposable disposable = cpe as IDisposable;
								if (disposable != null)
								{
									disposable.Dispose();
								}
							}
						}
						catch (Exception exSgmts)
						{
							WizDrawingUtilities.DrawingError(exSgmts);
						}
					}
				}
				finally
				{
					IDisposable disposable = e as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			catch (System.Exception axisEx)
			{
				WizDrawingUtilities.DrawingError(axisEx);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private LinkSegmentSideEnum InverseSide(LinkSegmentSideEnum side)
		{
			// Both, and any value other than the four sides, are returned unchanged.
			switch (side)
			{
				case LinkSegmentSideEnum.Right:
					return LinkSegmentSideEnum.Left;
				case LinkSegmentSideEnum.Left:
					return LinkSegmentSideEnum.Right;
				case LinkSegmentSideEnum.Top:
					return LinkSegmentSideEnum.Bottom;
				case LinkSegmentSideEnum.Bottom:
					return LinkSegmentSideEnum.Top;
				default:
					return side;
			}
		}
		#endregion

		#region Label Drawing
		/// <summary>
		/// DrawLabels
		/// </summary>
		/// <param name="g"></param>
		/// <param name="labelsToDraw"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			// Placeholder bars skip the base labels as well.
			if (this.isPlaceholderBar)
			{
				return;
			}
			// The base class labels are drawn first, so segment labels are drawn over them.
			base.DrawLabels(g, labelsToDraw);
			IEnumerator ie = this.barsSegmentsDisplayOrder.GetEnumerator();
			try
			{
				while (ie.MoveNext())
				{
					// Entries that are not bar segments, and segments clipped as out of range, get
					// no label.
					IBarSegment sgmt = (ISegment)ie.Current as IBarSegment;
					if (sgmt == null || sgmt.OutOfRange)
					{
						continue;
					}
					try
					{
						// Zero-valued segments get no label. Any labelsToDraw value other than the
						// two handled below draws nothing.
						if (sgmt.Value != 0.0)
						{
							if (labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly)
							{
								if (sgmt.Label.IsManualLabel)
								{
									sgmt.Label.Draw(g);
								}
							}
							else if (labelsToDraw == DrawLabelTypeEnum.DrawAutoLabelsOnly && !sgmt.Label.IsManualLabel)
							{
								sgmt.Label.Draw(g);
							}
						}
					}
					catch (Exception exSgmts)
					{
						WizDrawingUtilities.DrawingError(exSgmts);
					}
				}
			}
			finally
			{
				IDisposable disposable = ie as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}

			// Line segments follow the same zero-value and manual-or-auto rules.
			ie = this.visibleLineSegments.GetEnumerator();
			try
			{
				while (ie.MoveNext())
				{
					DataPointSegment sgmt = (DataPointSegment)ie.Current;
					if (sgmt.OutOfRange)
					{
						continue;
					}
					try
					{
						if (sgmt.Value != 0.0)
						{
							if (labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly)
							{
								if (sgmt.Label.IsManualLabel)
								{
									sgmt.Label.Draw(g);
								}
							}
							else if (labelsToDraw == DrawLabelTypeEnum.DrawAutoLabelsOnly && !sgmt.Label.IsManualLabel)
							{
								sgmt.Label.Draw(g);
							}
						}
					}
					catch (Exception exSgmts)
					{
						WizDrawingUtilities.DrawingError(exSgmts);
					}
				}
			}
			finally
			{
				IDisposable disposable = ie as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void DrawTotalLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			ClusterBarSegment sgmt;
			if (!this.Visible)
			{
				return;
			}
			if (this.isPlaceholderBar)
			{
				return;
			}
			if (dataTableFormat == DataTableFormatEnum.Table || dataTableFormat == DataTableFormatEnum.CAGR)
			{
				return;
			}
			try
			{
				IEnumerator e = this.barsSegmentsDisplayOrder.GetEnumerator();
				try
				{
					while (e.MoveNext())
					{
						// Total labels are drawn for each segment in range, with no zero-value
						// check; each entry must be a ClusterBarSegment.
						sgmt = (ClusterBarSegment)e.Current;
						if (sgmt.OutOfRange)
						{
							continue;
						}
						if (labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly)
						{
							if (sgmt.TotalLabel.IsManualLabel)
							{
								sgmt.TotalLabel.Draw(g);
							}
						}
						else if (labelsToDraw == DrawLabelTypeEnum.DrawAutoLabelsOnly && !sgmt.TotalLabel.IsManualLabel)
						{
							sgmt.TotalLabel.Draw(g);
						}
					}
				}
				finally
				{
					IDisposable disposable = e as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}
		#endregion

		/// <summary>
		/// ISelectable Members: Summary description
		/// </summary>
		public bool Selected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.selected; }
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { this.selected = value; }
		}
		#endregion

		#region IPlotData Members
		public int SortOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.sortOrder; }
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { this.sortOrder = value; }
		}

		/// <summary>
		/// Width reads and writes widthPct directly.
		/// </summary>
		public double Width
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.widthPct; }
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { this.widthPct = value; }
		}

		public RectangleF Rect
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.rect; }
		}

		public ArrayList SegmentLinks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.segmentLinks; }
		}

		public int VisibleBarSegmentsCount
		{
			// Counts visibleBarsSegments, so IsInOther segments and the Other segment are
			// included.
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.visibleBarsSegments.Count; }
		}

		#endregion

		#region IDataEntities Members

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CalculateHorizontalSegmentDisplay()
		{
			PointF barLocation = this.Location;
			// Starts at the bar's bottom edge. Each segment is moved up by its own height before
			// it is placed, so segments sit one above another within the bar while their lengths
			// run along the value axis.
			float y = barLocation.Y + this.Size.Height;
			IEnumerator e = this.barsSegmentsDisplayOrder.GetEnumerator();
			try
			{
				while (e.MoveNext())
				{
					IBarSegment sgmt = (IBarSegment)e.Current;
					ISeriesAxis axis = sgmt.Series as ISeriesAxis;
					float loc;
					float size;
					// A negative segment runs from its value's x position to the zero line.
					if (sgmt.Value < 0.0)
					{
						loc = axis.Axis.GetXLocationOfValue(sgmt.Value);
						size = axis.Axis.ZeroZeroPoint.X - loc;
					}
					else
					{
						// A positive segment starts at zero when the scale reaches below zero, and
						// otherwise at the scale minimum. For example, with minimum 0 and value 30
						// it spans from x(0) to x(30).
						if (axis.Axis.ScaleMinValue < 0.0)
						{
							loc = axis.Axis.ZeroZeroPoint.X;
						}
						else
						{
							loc = axis.Axis.GetXLocationOfValue(axis.Axis.ScaleMinValue);
						}
						size = axis.Axis.GetXLocationOfValue(sgmt.Value) - loc;
					}
					// The segment keeps its current height; only its position and length are
					// recomputed.
					float height = sgmt.Size.Height;
					// UpdateSegmentScale can rewrite loc and size when the value lies outside the
					// axis scale, and it reports that through the segment's OutOfRange flag.
					IBarSegment tSgmt = sgmt;
					sgmt.OutOfRange = false;
					this.UpdateSegmentScale(axis.Axis, ref tSgmt, ref loc, ref size);
					sgmt.OutOfRange = tSgmt.OutOfRange;
					y -= sgmt.Size.Height;
					sgmt.Location = new PointF(loc, y);
					sgmt.Size = new SizeF(size, height);
				}
			}
			finally
			{
				IDisposable disposable = e as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CalculateVerticalSegmentDisplay()
		{
			// Segments are placed side by side from the bar's left edge, each moving the next
			// along by its own width.
			float hn = this.Location.X;
			IEnumerator e = this.barsSegmentsDisplayOrder.GetEnumerator();
			try
			{
				while (e.MoveNext())
				{
					BarSegment sgmt = (BarSegment)e.Current;
					sgmt.OutOfRange = false;
					ISeriesAxis axis = sgmt.Series as ISeriesAxis;
					float loc;
					float size;
					if (sgmt.Value < 0.0)
					{
						// A negative segment starts at the zero line and its size reaches to the
						// value's position.
						loc = axis.Axis.ZeroZeroPoint.Y;
						size = axis.Axis.GetYLocationOfValue(sgmt.Value, false) - loc;
					}
					else
					{
						// A positive segment starts at its value's position and reaches down to
						// zero, or to the scale minimum when the scale does not go below zero.
						loc = axis.Axis.GetYLocationOfValue(sgmt.Value, false);
						float bottom;
						if (axis.Axis.ScaleMinValue < 0.0)
						{
							bottom = axis.Axis.ZeroZeroPoint.Y;
						}
						else
						{
							bottom = axis.Axis.GetYLocationOfValue(axis.Axis.ScaleMinValue, false);
						}
						size = bottom - loc;
					}
					float width = sgmt.Size.Width;
					IBarSegment tSgmt = sgmt;
					this.UpdateSegmentScale(axis.Axis, ref tSgmt, ref loc, ref size);
					sgmt.OutOfRange = tSgmt.OutOfRange;
					sgmt.Location = new PointF(hn, loc);
					sgmt.Size = new SizeF(width, size);
					hn += sgmt.Size.Width;
				}
			}
			finally
			{
				IDisposable disposable = e as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IBarSegment UpdateSegmentScale(LinearAxis axis, ref IBarSegment sgmt, ref float loc,
		                                      ref float size)
		{
			bool within;
			bool tooClose;
			bool diffTooClose;
			// Returns the segment only when it had to be clipped to fit the scale, and null
			// otherwise: when it already fits, when it is fully out of range, or when the axis is
			// a 100% axis, which is left untouched.
			if (axis.IsHundredPercent)
			{
				return null;
			}
			sgmt.OutOfRange = false;
			if (sgmt.Value >= 0.0)
			{
				// tooClose: the scale spans zero and the value is at or above the minimum. within:
				// the value lies between the minimum and the maximum.
				tooClose = (axis.ScaleMaxValue >= 0.0) && (axis.ScaleMinValue <= 0.0) && (sgmt.Value >= axis.ScaleMinValue);
				within = (axis.ScaleMaxValue >= 0.0) && (sgmt.Value <= axis.ScaleMaxValue) && (sgmt.Value >= axis.ScaleMinValue);
				diffTooClose = (axis.ScaleMaxValue >= 0.0) && (sgmt.Value > Math.Abs(axis.ScaleMaxValue - axis.ScaleMinValue));
				// A value inside a scale that spans zero keeps the loc and size the caller
				// computed.
				if (within && tooClose)
				{
					return null;
				}
				// Value above the maximum on a scale that spans zero. For example, with min -10,
				// max 50 and value 80, the segment is clipped to a length of 50.
				if (tooClose)
				{
					if (axis.Dimension == DimensionEnum.Y)
					{
						loc = axis.GetLocationOfValue(axis.ScaleMaxValue);
					}
					else
					{
						loc = axis.GetLocationOfValue(axis.ScaleMinValue < 0.0 ? 0.0 : axis.ScaleMinValue);
					}
					double diff = sgmt.Value - axis.ScaleMaxValue;
					// sgmt.Value - diff equals ScaleMaxValue, so the size is the length of the
					// maximum.
					size = axis.GetHeightOrWidthForValue(sgmt.Value - diff);
					return sgmt;
				}
				// Scale that does not span zero, such as min 20 and max 100: the value 60 is drawn
				// with the length of 60 - 20 = 40.
				if (within)
				{
					double nValue = sgmt.Value - axis.ScaleMinValue;
					if (axis.Dimension == DimensionEnum.Y)
					{
						loc = axis.GetLocationOfValue(sgmt.Value);
					}
					else
					{
						loc = axis.GetLocationOfValue(axis.ScaleMinValue < 0.0 ? 0.0 : axis.ScaleMinValue);
					}
					size = axis.GetHeightOrWidthForValue(nValue);
					return null;
				}
				// Value beyond the whole span, such as 150 with min 20 and max 100: the segment is
				// drawn at the full span of 80 and returned as clipped.
				if (diffTooClose)
				{
					if (axis.Dimension == DimensionEnum.Y)
					{
						loc = axis.GetLocationOfValue(axis.ScaleMaxValue);
					}
					else
					{
						loc = axis.GetLocationOfValue(axis.ScaleMinValue < 0.0 ? 0.0 : axis.ScaleMinValue);
					}
					size = axis.GetHeightOrWidthForValue(axis.ScaleMaxValue - axis.ScaleMinValue);
					return sgmt;
				}
				// What remains is a value below a positive minimum, such as 10 with min 20 and max
				// 100; it is flagged out of range and not clipped.
				sgmt.OutOfRange = true;
				return null;
			}

			// Negative values are handled by magnitude. num2 is how far the top of the scale lies
			// below zero (0 when the maximum is positive), and num3 is how far the bottom lies
			// below zero.
			double val = Math.Abs(sgmt.Value);
			double num2 = Math.Abs(axis.ScaleMaxValue > 0.0 ? 0.0 : axis.ScaleMaxValue);
			double num3 = Math.Abs(axis.ScaleMinValue);
			within = (axis.ScaleMaxValue >= 0.0) && (axis.ScaleMinValue < 0.0);
			tooClose = (axis.ScaleMinValue < 0.0) && ((val <= num3) && (val >= num2));
			diffTooClose = (axis.ScaleMinValue < 0.0) && (val > Math.Abs(Math.Abs(axis.ScaleMaxValue) - Math.Abs(axis.ScaleMinValue)));
			// Scale that spans zero with the value inside it. For example, -30 with min -50 and
			// max 100 is left as the caller computed it.
			if (within && tooClose)
			{
				return null;
			}
			// Scale that lies wholly below zero. For example, -30 with min -50 and max -10 starts
			// at -10 and gets the length of -(30 - 10) = -20.
			if (tooClose)
			{
				loc = axis.GetLocationOfValue(axis.ScaleMaxValue);
				double nValue = val - num2;
				size = axis.GetHeightOrWidthForValue(-nValue);
				return sgmt;
			}
			// Scale that spans zero, with the value below its minimum. For example, -80 with min
			// -50 gives diff 30 and the length of -50, so the segment is clipped to the minimum.
			if (within)
			{
				double diff = val - num3;
				if (axis.Dimension == DimensionEnum.Y)
				{
					loc = axis.GetLocationOfValue(axis.ScaleMaxValue > 0.0 ? 0.0 : axis.ScaleMaxValue);
					if (axis.ScaleMinValue > 0.0)
					{
						sgmt.OutOfRange = true;
					}
				}
				else
				{
					loc = axis.GetLocationOfValue(axis.ScaleMinValue);
				}
				size = axis.GetHeightOrWidthForValue(-(val - diff));
				return null;
			}
			// Scale below zero with a value beyond its span. For example, -60 with min -50 and max
			// -10 is drawn at the full span of 40.
			if (diffTooClose)
			{
				if (axis.Dimension == DimensionEnum.Y)
				{
					loc = axis.GetLocationOfValue(axis.ScaleMaxValue > 0.0 ? 0.0 : axis.ScaleMaxValue);
				}
				else
				{
					loc = axis.GetLocationOfValue(axis.ScaleMinValue);
				}
				size = axis.GetHeightOrWidthForValue(axis.ScaleMaxValue - axis.ScaleMinValue);
				return sgmt;
			}
			// Remaining cases, such as -5 with min -50 and max -10, or any negative value when the
			// minimum is not below zero, are flagged out of range.
			sgmt.OutOfRange = true;
			return null;
		}
		#endregion

        #region IBar Members

        // BarSegments to display
        public ArrayList BarsSegmentsDisplayOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.barsSegmentsDisplayOrder; }
        }

		// BarSegments to display
		public SortedList BarsSegmentsDisplayOrderAsList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				IBarSegment sgmt;
				// Keyed by segment Key, so the list is in key order rather than display order, and
				// a repeated key keeps its first segment.
				SortedList retList = new SortedList();
				try
				{
					IEnumerator enBarSgmts = barsSegmentsDisplayOrder.GetEnumerator();
					try
					{
						while (enBarSgmts.MoveNext())
						{
							sgmt = (IBarSegment)enBarSgmts.Current;
							if (!retList.Contains(sgmt.Key))
							{
								retList.Add(sgmt.Key, sgmt);
							}
						}
					}
					finally
					{
						IDisposable disposable = enBarSgmts as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}
				}
				catch (Exception ex)
				{
					// On failure the error is logged and whatever was collected so far is
					// returned.
					Shell.Logger.LogError("ClusterBar.BarsSegmentsDisplayOrderAsList", ex.Message);
				}
				return retList;
			}
		}

		public AreaStyle Style
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.style; }
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { this.style = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetColor(WizColor color, bool isCustom)
		{
			this.style.SetColor(color, isCustom);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPattern(PatternStyle pattern, bool isCustom)
		{
			this.style.SetPattern(pattern, isCustom);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetBorder(DashStyle borderStyle, bool isCustom)
		{
			this.style.SetBorder(borderStyle, isCustom);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetToAutoStyle()
		{
			this.style.SetToAutoStyle();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetToCustomStyle()
		{
			// Marks colour and pattern as custom without changing their values; the border setting
			// is not touched.
			this.style.IsColorCustom = true;
			this.style.IsPatternCustom = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DrawPreviewInHimetrics(Graphics g, RectangleF rect)
		{
			this.style.DrawPreviewInHimetrics(g, rect);
		}

		/// <summary>
		/// DrawPreviewInHimetrics
		/// </summary>
		/// <param name="g"></param>
		/// <param name="rect"></param>
		/// <param name="useCustomPen"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DrawPreviewInHimetrics(Graphics g, RectangleF rect, bool useCustomPen)
		{
			this.style.DrawPreviewInHimetrics(g, rect);
		}

        #endregion

        #region IBarComparisonLinesContainer Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetDrawingPoint(BarComparisonLine bcLine, float drawingArea, float startingPoint)
		{
			// Finds the line's slot by LineId; a line that is not attached gives -1.
			int pointsAttached = -1;
			float sharedDistance;
			for (int i = 0; i < this.attachedBarComparisonLines.Count; i++)
			{
				if (((BarComparisonLine)this.attachedBarComparisonLines[i]).LineId == bcLine.LineId)
				{
					pointsAttached = i;
					break;
				}
			}
			if (pointsAttached == -1)
			{
				return -1f;
			}
			// The drawing area is split into Count + 1 equal gaps. For example, 3 lines over 120
			// give gaps of 30, so the line in slot 1 sits at startingPoint + 60 on a vertical
			// chart and at startingPoint - 60 otherwise.
			sharedDistance = drawingArea / ((float)(this.attachedBarComparisonLines.Count + 1));
			if (bcLine.IsVerticalChart)
			{
				return startingPoint + (sharedDistance * (pointsAttached + 1));
			}
			return startingPoint - (sharedDistance * (pointsAttached + 1));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int LineIsAttached(BarComparisonLine bcLine)
		{
			// Lines are matched by LineId, not by reference.
			for (int i = 0; i < this.attachedBarComparisonLines.Count; i++)
			{
				if (((BarComparisonLine)this.attachedBarComparisonLines[i]).LineId == bcLine.LineId)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="bcLine"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveLine(BarComparisonLine bcLine)
		{
			// Removing a line moves every later line up one slot, which changes their
			// GetDrawingPoint offsets.
			int position = this.LineIsAttached(bcLine);
			if (position != -1)
			{
				this.attachedBarComparisonLines.RemoveAt(position);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="bcLine"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InsertLine(BarComparisonLine bcLine)
		{
			// Lines whose LineId is not positive are ignored, and a line that is already attached
			// is not added twice.
			if (bcLine.LineId > 0L)
			{
				if (this.LineIsAttached(bcLine) == -1)
				{
					this.attachedBarComparisonLines.Add(bcLine);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateBarComparisonLinesCollection()
		{
			// Re-sorting reassigns slots, and so moves where each line is drawn.
			this.attachedBarComparisonLines.Sort(new BarComparisonLinesComparer(this));
		}

		#endregion
    }
}
