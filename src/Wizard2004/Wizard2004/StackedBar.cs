using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
	[Serializable]
    public class StackedBar : ClusterBar, IStackedBar
	{
    	/// <summary>
    	/// A bar with its default total labels (positive and negative).
    	/// </summary>
    	public StackedBar(string name, int columnIndex, bool horizontal)
    		: base(name, columnIndex, horizontal)
    	{
    		labelTotal = DefaultTotalLabel();
    		labelNegTotal = DefaultNegativeTotalLabel();
    	}

    	/// <summary>
    	/// A bar that shows the given "other" series.
    	/// </summary>
    	public StackedBar(string name, int columnIndex, OtherSeries other, bool horizontal)
    		: this(name, columnIndex, horizontal)
    	{
    		this.otherSeries = other;
    	}

        public StackedBar()
        {
        }

        /// <summary>
        /// A bar read back: its total labels (positive and negative).
        /// </summary>
        protected StackedBar(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            labelTotal = (IWizLabel)info.GetValue("labelTotal", typeof(IWizLabel));
            labelNegTotal = (IWizLabel)info.GetValue("labelNegTotal", typeof(IWizLabel));
        }

        /// <summary>
        /// A copy of the given one (its fields).
        /// </summary>
        public StackedBar(StackedBar other)
        {
            FieldCopy.CopyAll(this, other, typeof(StackedBar));
        }

		#region Private class data
		
		// True to show segment total, sum overrides negative segment labels
		protected bool showTotalAsSumWithNegative;
		
		// If segment values net negative, show negative label above plot bottom
		protected bool showNegativeTotalAbove;
		#endregion
		#region Private fields

		// The total label which will be displayed above the bar for stacked bars
		IWizLabel labelTotal;

		IWizLabel labelNegTotal;

		// The total of the positive stacked bar segments
		protected double postiveStackedBarSegmentsTotal = 0;

		private const AnnotationAnchorTypeEnum TotalHorizontalAnchorType = AnnotationAnchorTypeEnum.anchorLeft;
		private const AnnotationAnchorTypeEnum TotalVerticalAnchorType = AnnotationAnchorTypeEnum.anchorBottom;

		private const ContentAlignment TotalHorizontalContentAlignment = ContentAlignment.MiddleLeft;
		private const ContentAlignment TotalVerticalContentAlignment = ContentAlignment.BottomCenter;

		private const PlacedLabelAlignment TotalHorizontalLabelAlignment = PlacedLabelAlignment.UpperLeft;
		private const PlacedLabelAlignment TotalVerticalLabelAlignment = PlacedLabelAlignment.LowerLeft;

		private const AnnotationAnchorTypeEnum NegativeHorizontalAnchorType = AnnotationAnchorTypeEnum.anchorRight;
		private const AnnotationAnchorTypeEnum NegativeVerticalAnchorType = AnnotationAnchorTypeEnum.anchorTop;

		private const ContentAlignment NegativeHorizontalContentAlignment = ContentAlignment.MiddleRight;
		private const ContentAlignment NegativeVerticalContentAlignment = ContentAlignment.TopCenter;

		private const PlacedLabelAlignment NegativeHorizontalLabelAlignment = PlacedLabelAlignment.LowerRight;
		private const PlacedLabelAlignment NegativeVerticalLabelAlignment = PlacedLabelAlignment.UpperRight;

		#endregion
		#region Default Labels

		protected IWizLabel DefaultTotalLabel()
		{
			IWizLabel label;

			if (this.horizontal)
			{
				label = new CenteredAnchoredWizLabel(LabelTypeEnum.Bar_Total_Label, this, "",
													 WizColor.FieldColor, ContentAlignment.MiddleLeft,
													 PlacedLabelAlignment.UpperLeft, new PointF(0, 0));
				label.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorLeft;
			}
			else
			{
				label = new CenteredAnchoredWizLabel(LabelTypeEnum.Bar_Total_Label, this, "",
													 WizColor.FieldColor, ContentAlignment.BottomCenter,
													 PlacedLabelAlignment.LowerLeft, new PointF(0, 0));
				label.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorBottom;
			}

			return label;
		}

		protected IWizLabel DefaultNegativeTotalLabel()
		{
			IWizLabel label;

			if (this.horizontal)
			{
				label = new CenteredAnchoredWizLabel(LabelTypeEnum.Bar_Total_Label, this, "",
													 WizColor.FieldColor, ContentAlignment.MiddleRight,
													 PlacedLabelAlignment.LowerRight, new PointF(0, 0));
				label.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorRight;
			}
			else
			{
				label = new CenteredAnchoredWizLabel(LabelTypeEnum.Bar_Total_Label, this, "",
													 WizColor.FieldColor, ContentAlignment.TopCenter,
													 PlacedLabelAlignment.UpperRight, new PointF(0, 0));
				label.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorTop;
			}

			return label;
		}
		#endregion
		#region Serialization

		public new void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				// save base class data
				base.GetObjectData(info, content);

				info.AddValue("labelTotal", labelTotal);
				info.AddValue("labelNegTotal", labelNegTotal);
				info.AddValue("StackedBar.serializationVersion",0);
			}
			catch (SerializationException) { throw; }
		}
		#endregion
		#region Equals
		// Called by Plot::EqualsTo()
		public override bool EqualsTo(Object obj) //IBar
		{
			StackedBar stackedBar = obj as StackedBar;

			using (EqLogger log = new EqLogger(typeof(StackedBar)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);

				// stackedBar is used without a null check, so comparing against anything that is
				// not a StackedBar throws. The negative label is compared only when this bar would
				// show it.
				if (!this.isPlaceholderBar && !stackedBar.isPlaceholderBar)
				{
					EqLogger.Log("labelTotal", labelTotal, stackedBar.labelTotal);

					if (this.IncludeNegativeTotalLabel)
					{
						EqLogger.Log("labelNegTotal", labelNegTotal, stackedBar.labelNegTotal);
					}
				}
			}
				
			return EqLogger.LastResult;
		}
		#endregion
		#region Clone
		// Clone is used by the undo/redo classes
		public override object Clone()
		{
			StackedBar barClone = new StackedBar(this);

			return barClone;
		}
		#endregion
		#region labels
		public override void HideShowBarTotalLabels(bool show)
		{
			// Both labels must exist before this is called, since neither is checked for null.
			labelTotal.Visible = show;
			labelNegTotal.Visible = show;
		}

		public override IWizLabel HitTestSegmentLabels(PointF point)
		{
			// Hit test each of the individual segments
			foreach (BarSegment barSegment in barsSegmentsDisplayOrder)
			{
				if(barSegment.Label.IsSelectable && WizDrawingUtilities.HitTest(barSegment.Label, point))
				{
					return barSegment.Label;
				}
			}

			return null;
		}
		public override IWizLabel HitTestBarLabels(PointF point)
		{
			if ((this.Label.IsSelectable) && (WizDrawingUtilities.HitTest(this.Label, point)))
			{
				return this.Label;
			}

			// The bar label is tested first, then the positive total, then the negative total, so
			// the first hit in that order wins where labels overlap.
			if ((labelTotal.IsSelectable) && (WizDrawingUtilities.HitTest(labelTotal, point)))
			{
				return labelTotal;
			}

			if ((labelNegTotal.IsSelectable) && (WizDrawingUtilities.HitTest(labelNegTotal, point)))
			{
				return labelNegTotal;
			}

			return null;
		}
		#endregion
		#region Properties
		/// <summary>
		/// OVERRIDE!!
		/// </summary>
		public override bool Horizontal
		{
			get
			{
				return base.Horizontal;
			}
			set
			{
				CenteredAnchoredWizLabel caLabel;

				base.Horizontal = value;

				caLabel = labelTotal as CenteredAnchoredWizLabel;
				if (caLabel != null)
				{
					caLabel.BeginUpdate();
					// This reads the horizontal field, which base.Horizontal has just set, so the
					// labels follow the new orientation. These settings must match
					// DefaultTotalLabel and DefaultNegativeTotalLabel.
					if (horizontal)
					{
						caLabel.ContentAlignment = ContentAlignment.MiddleLeft;
						caLabel.RotationAlignment = PlacedLabelAlignment.UpperLeft;
						caLabel.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorLeft;
					}
					else
					{
						caLabel.ContentAlignment = ContentAlignment.BottomCenter;
						caLabel.RotationAlignment = PlacedLabelAlignment.LowerLeft;
						caLabel.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorBottom;
					}
					caLabel.EndUpdate();
				}
				caLabel = labelNegTotal as CenteredAnchoredWizLabel;
				if (caLabel != null)
				{
					caLabel.BeginUpdate();
					if (horizontal)
					{
						caLabel.ContentAlignment = ContentAlignment.MiddleRight;
						caLabel.RotationAlignment = PlacedLabelAlignment.LowerRight;
						caLabel.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorRight;
					}
					else
					{
						caLabel.ContentAlignment = ContentAlignment.TopCenter;
						caLabel.RotationAlignment = PlacedLabelAlignment.UpperRight;
						caLabel.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorTop;
					}
					caLabel.EndUpdate();
				}
			}
		}
		#endregion
		#region RefreshBarData

		public override void RefreshBarData()
		{
			ResetDataTable();

			visibleSegments = new ArrayList();
			foreach (ISegment segment in this.segmentList.Values)
			{
				if (segment.Series.Visible)
				{
					// Zero-valued segments are kept only when ShowZeroTotalValue is set. Segments
					// whose series is table-only are left out.
					if ((this.ShowZeroTotalValue) || (segment.AbsValue > 0))
					{
						if ((segment.Series.DataTableFormat == DataTableFormatEnum.None) || (((IDataTableEntryParent)segment.Series).DataTableFormat == DataTableFormatEnum.GraphAndTable))
						{
							visibleSegments.Add(segment);
						}
					}
				}
			}

			if (otherSeries != null)
			{
				// The other series must be refreshed before the display order is rebuilt, because
				// GetBarSegmentsForDisplay reads its total.
				otherSeries.RefreshOtherSeriesForBar(this);
			}

			GetBarSegmentsForDisplay(DisplayOtherSeriesFirst);

			// Totals are computed last, from the display order that was just built.
			CalculateBarTotals();
		}
		#endregion
		
		#region OtherSeriesTotal
		public override double OtherSeriesTotal()
		{
			double otherTotal = base.OtherSeriesTotal();
			return double.IsNaN(otherTotal) ? 0 : otherTotal;
		}
		#endregion
		#region GetBarSegmentsForDisplay()
		public override void GetBarSegmentsForDisplay(bool displayOtherSeriesFirst)
		{
			try
			{
				this.DisplayOtherSeriesFirst = displayOtherSeriesFirst;

				barsSegmentsDisplayOrder = new ArrayList();

				visibleBarsSegments = new ArrayList();
				visibleLineSegments = new ArrayList();

				foreach (ISegment segment in visibleSegments)
				{
					if (segment is IBarSegment)
					{
						// The other series' own segments are left out. It is shown only through
						// the single display segment that OtherDisplaySegment returns.
						if (!((IBarSegment)segment).SeriesIsTheOtherSeries)
						{
							visibleBarsSegments.Add(segment);

							// Segments folded into the other segment stay in visibleBarsSegments
							// but are not placed in the stack.
							if (!((IBarSegment)segment).IsInOther)
							{
								barsSegmentsDisplayOrder.Add(segment);
							}
						}
					}
					else if (segment is DataPointSegment)
					{
						visibleLineSegments.Add(segment);
					}
				}
				// the barsSegmentsDisplayOrder will always be used to set the order of
				// floating bar segments, so we add them here in order of series
				barsSegmentsDisplayOrder.Sort(new RowComparer(MGSortOrder.Ascending));

				// if we're supposed to show other series, add the "Other" bar segment to the end and set it's visiblility accordingly
				if (otherSeries != null && otherSeries.Visible &&
					otherSeries.DataTableFormat != DataTableFormatEnum.Table)
				{	// Check the data value
					double otherTotal = this.OtherSeriesTotal();

					// The other segment is added only when its total is nonzero. OtherSeriesTotal
					// already turns NaN into 0, so an empty other series adds no segment.
					if (!double.IsNaN(otherTotal) && Math.Abs(otherTotal) > 0)
					{
						IBarSegment otherBarSegment = otherSeries.OtherDisplaySegment(ColumnIndex);
						barsSegmentsDisplayOrder.Add(otherBarSegment);
						visibleBarsSegments.Add(otherBarSegment);
					}
				}
			}
			catch (Exception)
			{
				barsSegmentsDisplayOrder = new ArrayList();
				visibleBarsSegments = new ArrayList();
				visibleLineSegments = new ArrayList();
			}
		}
		#endregion
		#region GetBestSegmentMatch
		// This is used by Divide By Other Series
		public BarSegment GetBestSegmentMatch(BarSegment barSegment)
		{
			// Get all segments with the same row index
			for (int i=0; i<barsSegmentsDisplayOrder.Count; i++)
			{
				BarSegment otherBarSegment = (BarSegment)barsSegmentsDisplayOrder[i];
				if (otherBarSegment.RowIndex == barSegment.RowIndex)
					return otherBarSegment;
			}

			// For bar segments that do not have a match within this bar
			// We can use any segment in the bar as the matching target

			if (barsSegmentsDisplayOrder.Count != 0)
			{
				if (!barSegment.SeriesIsTheOtherSeries)
				{
					BarSegment matchSegment = (BarSegment)barsSegmentsDisplayOrder[0];
					for (int i=barsSegmentsDisplayOrder.Count-1; i>=0; i--)
					{
						matchSegment = (BarSegment)barsSegmentsDisplayOrder[i];
						if (matchSegment.RowIndex >= barSegment.RowIndex)
							break;
					}
					return matchSegment;
				}

				if (barSegment.Value < 0)
					return (BarSegment)barsSegmentsDisplayOrder[barsSegmentsDisplayOrder.Count - 1];
				else
					return (BarSegment)barsSegmentsDisplayOrder[0];
			}

			return null;
		}
		#endregion
		#region SetLabelTotalText()

		public void SetLabelTotalText(NumberFormat nf, bool showTotalAsSumWithNegative, bool showNegativeTotalAbove)
		{
			this.showTotalAsSumWithNegative = showTotalAsSumWithNegative;
			this.showNegativeTotalAbove = showNegativeTotalAbove;

			// If text hasn't been changed and the label is visible
			if ((this.IncludePositiveTotalLabel) && (labelTotal.IsTextChanged == false))
			{
				// In sum mode both labels show the net Total. Otherwise each one shows its own
				// side's total.
				string totalString = nf.FormattedString(showTotalAsSumWithNegative ? this.Total : positiveBarSegmentsTotal, true);
				labelTotal.Text = totalString;
			}
			if ((this.IncludeNegativeTotalLabel) && (labelNegTotal.IsTextChanged == false))
			{
				string totalString = nf.FormattedString(showTotalAsSumWithNegative ? this.Total : negativeBarSegmentsTotal, true);
				labelNegTotal.Text = totalString;
			}
		}
		public override void SetTotalLabelTextColor()
		{
			// Each total label that is neither color changed nor manual gets the field color
			if ((this.labelNegTotal.IsColorChanged == false) && (this.labelNegTotal.IsManualLabel == false))
			{
				this.labelNegTotal.Color = WizColor.FieldColor;
			}

			if ((this.labelTotal.IsColorChanged == false) && (this.labelTotal.IsManualLabel == false))
			{
				this.labelTotal.Color = WizColor.FieldColor;
			}
		}
		#endregion
		#region DrawLabels()

		public override void DrawTotalLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			int segmentOutOfRangeCount = 0;

			if (this.Visible == false)
			{
				return;
			}

			if (IsPlaceholderBar == true)
			{
				return;
			}

			// Fix tick 3127 (corner case)
			if (this.barsSegmentsDisplayOrder.Count == 0)
			{
				return;
			}

			foreach (ISegment segment in visibleSegments)
			{
				if (segment.OutOfRange)
				{
					segmentOutOfRangeCount++;
				}
			}

			// If every visible segment is out of range, no total labels are drawn. This check runs
			// only after the empty display order has already returned.
			if (segmentOutOfRangeCount == visibleSegments.Count)
			{
				return;
			}

			try
			{
				if (this.IncludePositiveTotalLabel)
				{
					// Manual labels are drawn only in the manual pass, and automatic ones only in
					// the all-labels pass, so neither kind is drawn twice.
					if ((labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly) && (labelTotal.IsManualLabel))
					{
						labelTotal.Draw(g);
					}
					else if ((labelsToDraw == DrawLabelTypeEnum.DrawAllLabels) && (labelTotal.IsManualLabel == false))
					{
						labelTotal.Draw(g);
					}
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}

			// Each label has its own try block, so a failure drawing one still lets the other be
			// drawn.
			try
			{
				if (this.IncludeNegativeTotalLabel)
				{
					if ((labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly) && (labelNegTotal.IsManualLabel))
					{
						labelNegTotal.Draw(g);
					}
					else if ((labelsToDraw == DrawLabelTypeEnum.DrawAllLabels) && (labelNegTotal.IsManualLabel == false))
					{
						labelNegTotal.Draw(g);
					}
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}
		#endregion
		#region Properties

		public IWizLabel LabelTotal { get { return labelTotal; } set { labelTotal = value; } }

		public IWizLabel LabelNegTotal { get { return labelNegTotal; } set { labelNegTotal = value; } }

		public bool IncludePositiveTotalLabel 
		{ 
			// The positive label shows in four cases: when there are positive segments and sum
			// mode is off; when both side totals are zero, so an empty bar still gets a label; in
			// sum mode with a net total of zero or more; or in sum mode when a negative net total
			// is set to show above.
			get 
			{
				if ((this.showTotalAsSumWithNegative == false) && (this.positiveBarSegmentsTotal > 0))
				{
					return true;
				}

				if ((positiveBarSegmentsTotal == 0) && (negativeBarSegmentsTotal == 0))
				{
					return true;
				}

				if (this.showTotalAsSumWithNegative == false)
				{
					return false;
				}

				if (this.Total >= 0)
				{
					return true;
				}

				if (this.showNegativeTotalAbove)
				{
					return true;
				}

				return false;
			}
		}

		public bool IncludeNegativeTotalLabel 
		{ 
			get 
			{
				// The negative label shows either for a negative side outside sum mode, or in sum
				// mode when the net total is negative and is not moved above.
				if (this.showTotalAsSumWithNegative == false)
				{
					// Only negative total shown
					if (this.negativeBarSegmentsTotal < 0)
					{
						return true;
					}

					return false;
				}

				// Showing sum with negative and neg on top
				if ((this.showTotalAsSumWithNegative == true) && (this.showNegativeTotalAbove == true))
				{
					return false;
				}

				if (this.Total < 0)
				{
					return true;
				}

				return false;
			}
		}
		#endregion
		#region SegmentStackedValue / GetBestSegmentMatch
		/// <summary>
		/// Encapsulates setting up the stacked segment value for each of this bar's BarSegments
		/// The stacked value is where each segment begins within the stacked bar.  The first segment
		/// starts at the zero line of the bar with subsequent segments starting where the last one ended
		/// </summary>
		public override void SetSegmentStackedValues()
		{
			double posValue, negValue;
			int i;

			// get totals for positive and negative segments
			// calculate stacked values
			postiveStackedBarSegmentsTotal = 0;
			negativeBarSegmentsTotal = 0;
			for(i = 0; i < barsSegmentsDisplayOrder.Count; i++)
			{
				ISegment segment = (ISegment)barsSegmentsDisplayOrder[i];
				// Zero-valued segments count with the negative side here. In the placement loop
				// below they count with the positive side and add nothing to it.
				if(segment.Value > 0)
				{
					postiveStackedBarSegmentsTotal += segment.Value;
				}
				else
				{
					negativeBarSegmentsTotal += segment.Value;
				}
			}

			// Fix rounding error
			postiveStackedBarSegmentsTotal = Math.Round(postiveStackedBarSegmentsTotal, 14);
			negativeBarSegmentsTotal = Math.Round(negativeBarSegmentsTotal, 14);

			// Negative starts begin at the full negative total and move back toward zero. With
			// values -2 then -3 taken from the end of the display order, the total is -5, so the
			// starts are -5 and then -3.
			negValue = negativeBarSegmentsTotal;
			posValue = 0;
			// Positive starts build upward in reverse display order: values 5, 3 from the end give
			// starts 5 then 8, so a positive segment's StackedValue is its top end, not its base.
			for(i = barsSegmentsDisplayOrder.Count - 1; i >= 0; i--)
			{
				IBarSegment seg = (IBarSegment)barsSegmentsDisplayOrder[i];
				// set start value of segment
                if (seg.Value < 0)
				{
					seg.StackedValue = negValue;
					negValue -= seg.Value;
				}
				else
				{
					posValue += seg.Value;
					seg.StackedValue = posValue;
				}
			}
		}

		public override void SetSegmentStackedValuesAsPercent()
		{
			stackedBarSegmentsTotal = 0;
			for (int i = 0; i < barsSegmentsDisplayOrder.Count; i++)
			{
				DataPointSegment segment = (DataPointSegment)barsSegmentsDisplayOrder[i];

				// A zero net total falls back to absoluteTotal. Stacked values must already be set
				// by SetSegmentStackedValues before this runs, because it divides them in place,
				// so running it twice divides twice.
				if (total != 0)
				{
					// Dividing by the magnitude keeps each segment's sign. For example, with a net
					// total of -4, a stacked value of -2 becomes -0.5.
					segment.StackedValue /= Math.Abs(total);
				}
				else
				{
					segment.StackedValue = segment.StackedValue / absoluteTotal;
				}

				stackedBarSegmentsTotal += segment.StackedValue;
			}

			stackedBarSegmentsTotal = Math.Round(stackedBarSegmentsTotal, 14);
		}

		public void SetSegmentStackedValuesAsPercentOfAbsTotal()
		{
			stackedBarSegmentsTotal = 0;
			for (int i = 0; i < barsSegmentsDisplayOrder.Count; i++)
			{
				DataPointSegment segment = (DataPointSegment)barsSegmentsDisplayOrder[i];
				// If absoluteTotal is zero this gives NaN or infinity. Only PercentOfNetTotal and
				// PercentOfAbsTotal return early, and only when the value itself is zero.
				segment.StackedValue = segment.StackedValue / absoluteTotal;
				stackedBarSegmentsTotal += segment.StackedValue;
			}

			stackedBarSegmentsTotal = Math.Round(stackedBarSegmentsTotal, 14);
		}

		public double PercentOfNetTotal(double val)
		{
			double temp = val;

			// A zero value always gives 0, even when both totals are zero. This avoids 0/0.
			if (val == 0)
			{
				return 0;
			}

			// When positive and negative segments cancel out, the percentage is taken of the
			// absolute total instead.
			if (total == 0)
			{
				return Math.Abs(temp) / absoluteTotal;
			}

			return Math.Abs(temp) / Math.Abs(total);
		}

		public double PercentOfAbsTotal(double val)
		{
			double temp = val;

			if (val == 0)
			{
				return 0;
			}

			return Math.Abs(temp) / absoluteTotal;
		}
		public double PostiveStackedBarSegmentsTotal { get { return postiveStackedBarSegmentsTotal; } }
		#endregion

		/// <summary>
		/// Sort the display order of segments by size
		/// </summary>
		/// <param name="displayOtherSeriesFirst"></param>
		public void SetBarSegmentsOrder(bool displayOtherSeriesFirst)
		{
			// If this bar has an other segment, get it so it can be placed after the sort
			IBarSegment otherSegment = null;

			if (otherSeries != null && otherSeries.Visible)
			{
				otherSegment = otherSeries.OtherDisplaySegment(ColumnIndex);
				
				// Remove the other segment from the display order if it is not 0
				// We only do this to get the sort to work correctly
				// It is inserted again after the sort
				if (otherSegment.Value != 0)
				{
					// The other segment is taken out before the size sort so that the comparer
					// never places it. It is put back at an explicit position below.
					barsSegmentsDisplayOrder.Remove(otherSegment);
				}
				else
				{
					otherSegment = null;
				}
			}

			// Sort by size
			barsSegmentsDisplayOrder.Sort(new BarSegment.StackedSegmentComparer(this));

			// Get the number of segments
			int otherSegmentIndex = barsSegmentsDisplayOrder.Count;

				// Find the first non-positive segment in the sort order.. this is where to insert
				// the other segment because it needs to be at the end of the sort for the graph
				// display to handle floating bars correctly.
				for (int i = 0; i < barsSegmentsDisplayOrder.Count; i++)
				{
					BarSegment tempSegment = barsSegmentsDisplayOrder[i] as BarSegment;

					// The insert point is the first segment with a value of zero or less. If every
					// segment is positive, it stays at Count, which appends the other segment.
					if (tempSegment.Value <= 0)
					{
						otherSegmentIndex = i;
						break;
					}
				}

			// Insert the other segment at the end of the display order specified by displayOtherSeriesFirst
			if (otherSeries != null && otherSeries.Visible)
			{
				if ((otherSeries.DataTableFormat == DataTableFormatEnum.None) ||
					(otherSeries.DataTableFormat == DataTableFormatEnum.GraphAndTable))
				{
					// With displayOtherSeriesFirst set, the other segment goes at the
					// positive/negative boundary whatever its sign. Otherwise a positive other
					// segment goes first and a negative one goes last.
					if (otherSegment != null)
					{
						if (otherSegment.Value > 0)
						{
							if (displayOtherSeriesFirst)
							{
								barsSegmentsDisplayOrder.Insert(otherSegmentIndex, otherSegment);
							}
							else
							{
								barsSegmentsDisplayOrder.Insert(0, otherSegment);
							}
						}
						else
						{
							if (displayOtherSeriesFirst)
							{
								barsSegmentsDisplayOrder.Insert(otherSegmentIndex, otherSegment);
							}
							else
							{
								barsSegmentsDisplayOrder.Add(otherSegment);
							}
						}
					}
				}
			}

			// Set the stack value start for each segment and set the stackTotal
			SetSegmentStackedValues();
			// stackedBarSegmentsTotal here holds only the positive side of the stack, not the net
			// total.
			stackedBarSegmentsTotal = postiveStackedBarSegmentsTotal;
		}
	}
}
