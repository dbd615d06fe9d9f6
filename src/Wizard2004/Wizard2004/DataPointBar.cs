/*
 * A chart bar that holds a list of visible segments and one bar label, anchored at the bar's top,
 * or at its right end when the bar is horizontal. It stacks segment values into running sums,
 * either over all segments or only over those not from line series. It can turn those sums into
 * fractions of the positive or negative totals, and it reports min and max plot values for an
 * axis. The horizontal flag sets the label's alignment and anchor, and it decides whether
 * RefreshBarData rebuilds the data table entry. The percent methods divide by the shared
 * positiveTotal and negativeTotal fields, so those totals must be filled first.
 */
using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Drawing;
using Wizard2004;

namespace Wizard2004
{
	// This is a bar that has a point at the top, or the right if it's horizontal.
	// Note that this sits on top of the line in a stacked chart.
	
	[Serializable]
	public partial class DataPointBar : Bar, IBarLabel, IDataPointBar, IAnnotationLine
	{
		#region Protected Fields
    
        /// <summary>
        /// Table and CAGR make HasDrawableData return false; the reset methods put it back to
        /// Graph.
        /// </summary>
        protected DataTableFormatEnum dataTableFormat;
		protected bool includeBarLabel;
		protected IWizLabel label;
		/// <summary>
		/// Rebuilt by ResetDataTableForBar on every call, but by RefreshBarData only for horizontal
		/// bars.
		/// </summary>
		protected DataTableBar dataTableEntry;
		protected SizeF size;
		protected PointF location;
		protected float width;
		/// <summary>
		/// Holds the last running sum after stacking, and is set to 1 once values have been turned
		/// into fractions.
		/// </summary>
		protected double stackedBarSegmentsTotal;
		/// <summary>
		/// Reset to the bar location each time Location is set; it can be changed through its own
		/// property only after that.
		/// </summary>
		protected PointF barTickMarkLocation;
		#endregion
		
		private const AnnotationAnchorTypeEnum HorizontalAnchorType = AnnotationAnchorTypeEnum.anchorRight;
		private const AnnotationAnchorTypeEnum VerticalAnchorType = AnnotationAnchorTypeEnum.anchorTop;
		private const ContentAlignment HorizontalContentAlignment = ContentAlignment.MiddleRight;
		private const ContentAlignment VerticalContentAlignment = ContentAlignment.TopCenter;
		private const PlacedLabelAlignment HorizontalLabelAlignment = PlacedLabelAlignment.LowerRight;
		private const PlacedLabelAlignment VerticalLabelAlignment = PlacedLabelAlignment.UpperRight;
		/// <summary>
		/// Returns a label with empty text in the field color at the origin. Horizontal bars get
		/// middle-right content anchored right, and vertical bars get top-center content anchored
		/// top. The Horizontal setter reapplies these same values, so the two places must be
		/// changed together.
		/// </summary>
		protected IWizLabel DefaultBarLabel()
		{
			IWizLabel res;
			
			// This is not a bug. I want it to be an empty instead of null.
			if (horizontal) {
				res = new CenteredAnchoredWizLabel (LabelTypeEnum.Bar_Label, this, "", WizColor.FieldColor, ContentAlignment.MiddleRight, PlacedLabelAlignment.LowerRight, new PointF(0,0));
				res.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorRight;
			} else {
				res = new CenteredAnchoredWizLabel (LabelTypeEnum.Bar_Label, this, "", WizColor.FieldColor, ContentAlignment.TopCenter, PlacedLabelAlignment.UpperRight, new PointF(0,0));
				res.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorTop;
			}
			
			return res;
		}

		#region ISerializable Interface
		/// <summary>
		/// Writes the base data first, then version 2 and four fields under fixed key names, which
		/// any reader of the stream matches by name.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try {
				base.GetObjectData (info, content);
				
				info.AddValue ("Version", 2);
				info.AddValue ("DataTableFormat", dataTableFormat);
				info.AddValue ("Label", label);
				info.AddValue ("IncludeBarLabel", includeBarLabel);
				info.AddValue ("DataTableEntry", dataTableEntry);
			}		
		    catch (SerializationException e)
		    {
		        throw e;
		    }
		}	
		
		#endregion
		/// <summary>
		/// Logs the base comparison and then each of the four fields in the EqLogger scope. It
		/// returns what EqLogger.LastResult holds once that scope is disposed.
		/// </summary>
		public override bool EqualsTo (object obj)
		{
		    DataPointBar dpbObj;
		    
		    using (new EqLogger (typeof (DataPointBar)))
			{
				EqLogger.BaseResult = base.EqualsTo (obj);

                EqLogger.Log("dataTableFormat", dataTableFormat, (dpbObj = obj as DataPointBar).dataTableFormat);
                EqLogger.Log("label", this.label, dpbObj.label);
                EqLogger.Log("includeBarLabel", this.includeBarLabel, dpbObj.includeBarLabel);
				EqLogger.Log ("dataTableEntry", this.dataTableEntry, dpbObj.dataTableEntry);
			} // eqlogger
			return EqLogger.LastResult;
	    }
		public override object Clone ()
		{
			return new DataPointBar (this);
		}
		#region Public Properties
		public override bool Horizontal
		{
			get {return base.Horizontal;}
			set {
				CenteredAnchoredWizLabel centeredAnchoredLabel;
				
				// Sets the base value first, so the horizontal field below already holds the new
				// orientation.
				base.Horizontal = value;
				
				centeredAnchoredLabel = this.label as CenteredAnchoredWizLabel;
				// A label of any other type keeps its current alignment and anchor.
				if (centeredAnchoredLabel != null) {
					// BeginUpdate and EndUpdate bracket the three property changes.
					centeredAnchoredLabel.BeginUpdate ();
					
					if (horizontal) {
						centeredAnchoredLabel.ContentAlignment = ContentAlignment.MiddleRight;
						centeredAnchoredLabel.RotationAlignment = PlacedLabelAlignment.LowerRight;
						centeredAnchoredLabel.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorRight;
					} else {
						centeredAnchoredLabel.ContentAlignment = ContentAlignment.TopCenter;
						centeredAnchoredLabel.RotationAlignment = PlacedLabelAlignment.UpperRight;
						centeredAnchoredLabel.AnnotationAnchorType = AnnotationAnchorTypeEnum.anchorTop;
					}
				
					centeredAnchoredLabel.EndUpdate ();
				}
			}
		}
		public void SetLabelTextColor ()
		{
			// Resets the color only when the color has not been changed and the label is not
			// manual, so choices made by the user survive.
			if (!(label.IsColorChanged || label.IsManualLabel)) {
				label.Color = WizColor.FieldColor;
			}
		}	
		public void SetLabelText ()
		{
			// The text follows the bar's name until someone edits the text.
			if (!label.IsTextChanged)
			   label.Text = name;
		}
		public virtual IWizLabel HitTestBarLabels(PointF point)
		{
			// Returns null when the label cannot be selected or the point misses it.
			if (label.IsSelectable && WizDrawingUtilities.HitTest(label, point))
				return label;
			
			return null;
		}
		/// <summary>
		/// Reads and writes the label's visibility, so label must not be null here.
		/// </summary>
		public virtual bool IncludeBarLabel 
		{
			get {return label.Visible;}
			set {label.Visible = value;}
		}
		public virtual PointF Location 
		{
		    get {return location;}
			set {
				location = value;
				// BarTickMarkLocation is almost always Bar.Location.
				// However, it can be centered by OverlappingBarSeries.
				barTickMarkLocation = value;
			}
		}
		public PointF BarTickMarkLocation 
		{
			get {return barTickMarkLocation;}
			set {barTickMarkLocation = value;}
		}
        public IWizLabel Label 
        {
            get {return label;}
            set {label = value;}
        }

        public SizeF Size 
        {
            get {return size;}
            set {size = value;}
        }
		#endregion
		
		#region BarPlotData Overridden Methods
		
		/// <summary>
		/// Walks the visible segments from last to first and returns the first one whose RowIndex
		/// is at most rowIndex. With rows 0, 2, 5 in that order and rowIndex 3, row 5 is passed
		/// over and row 2 is returned. Gives null if nothing matches, or if every match is a line
		/// series and those are excluded.
		/// </summary>
		public ISegment GetBestSegmentMatch(int rowIndex, bool excludeLineSeries = false) 
		{
			ISegment segment;
			for (int i=visibleSegments.Count-1; i>=0; i--) {
				segment = (ISegment) visibleSegments[i];
				
				if (excludeLineSeries && segment.Series as LineSeries != null) continue;
				
				if (segment.RowIndex <= rowIndex) 
				    return segment;
			}
			return null;
		}
		
        #region Stacked Values
	    public virtual void SetSegmentStackedValues()
	    {
         	// Running sum in list order: values 3, -1, 4 give stacked values 3, 2, 6, and the
         	// total becomes 6.
         	double stackedValue = 0;

			foreach (DataPointSegment segment in visibleSegments) {
				stackedValue += segment.Value;
				segment.StackedValue = stackedValue;
			}
            
            stackedBarSegmentsTotal = stackedValue;
	    }
	    /// <summary>
	    /// Positive stacked values are divided by positiveTotal and negative ones by negativeTotal;
	    /// zero stays zero. With positiveTotal 7, a stacked value of 6 becomes about 0.857.
	    /// </summary>
	    public virtual void SetSegmentStackedValuesAsPercent()
	    {
			foreach (DataPointSegment segment in visibleSegments) {
				if (segment.StackedValue > 0) {
					segment.StackedValue /= positiveTotal;
				} else if (segment.StackedValue < 0) {
					segment.StackedValue /= negativeTotal;
				}
			}

            stackedBarSegmentsTotal = 1;
	    }
	    #endregion
	    
	    #region Stacked values for non-lines
	    
	    // These methods are the same as above, excluding
	    // line segments from Overlapping line bar charts
	    public void CalculateBarForNonLines()
	    {
            // The totals are rebuilt from non-line segments only. negativeTotal adds up
            // magnitudes, so it is never negative, and a value of zero goes to the negative branch
            // and adds nothing.
            total = 0;
            negativeTotal = 0;
            absoluteTotal = 0;
            positiveTotal = 0;
            double totalForAreaAndTextSegment = 0;

            for (int i=0; i<visibleSegments.Count; i++) {
                ISegment seg = (ISegment)visibleSegments[i];
                if (seg.Series as LineSeries == null) {
                    total += seg.Value;
                    absoluteTotal += Math.Abs (seg.Value);
                    if (seg.Value > 0) positiveTotal += seg.Value;
                    else negativeTotal += Math.Abs (seg.Value);
                }
            }
            absoluteTotal += Math.Abs (totalForAreaAndTextSegment);

            stackedBarSegmentsTotal = 1;
            double stackedValue = 0;
            // Line segments keep whatever StackedValue they already had and are left out of the
            // running sum.
            foreach (DataPointSegment segment in visibleSegments) {
                if (segment.Series as LineSeries == null) {
                    stackedValue += segment.Value;
                    segment.StackedValue = stackedValue;
                }
            }
            stackedBarSegmentsTotal = stackedValue;
		}
	    public void SetSegmentStackedValuesAsPercentForNonLines()
	    {
			// Same division as the method above, but line segments keep their values as they are.
			foreach (DataPointSegment segment in visibleSegments) {
				if (segment.Series as LineSeries == null) {
					if (segment.StackedValue > 0) {
						segment.StackedValue /= positiveTotal;
					} else if (segment.StackedValue < 0) {
						segment.StackedValue /= negativeTotal;
					}
				}
			}

            stackedBarSegmentsTotal = 1;
	    }
	    #endregion
	    
	    /// <summary>
	    /// min starts at double.MaxValue and max at double.MinValue; when the result is false,
	    /// nothing has changed them. NaN values are skipped.
	    /// </summary>
	    public virtual bool GetMinMaxPlotValue(DimensionEnum axisDimension, out double min, out double max, out bool hasLineSeries) 
	    {	
		    bool hasMinMaxData = false;
	    	
            min = double.MaxValue;
            max = double.MinValue;

            hasLineSeries = false;

            foreach (DataPointSegment segment in visibleSegments) {
                if (double.IsNaN (segment.Value)) continue;
                // On the depth axis every segment counts, using its raw Value rather than its
                // stacked value.
                if (axisDimension == DimensionEnum.Depth) {
                    // This handles the case where multiple bars are stacked in the z dimension
                    hasMinMaxData = true;
			        min = Math.Min (segment.Value, min);
			        max = Math.Max (segment.Value, max);
				    continue;
                }
                ISeriesAxis seriesAxis = segment.Series as ISeriesAxis;
                // On other axes only series that carry an axis of the requested dimension count,
                // and they use StackedValue.
                if (seriesAxis == null || seriesAxis.Axis.Dimension != axisDimension) continue;
                hasMinMaxData = true;

			    // This case occurs with a line series on a bar graph
			    min = Math.Min (segment.StackedValue, min);
			    max = Math.Max (segment.StackedValue, max);
			    hasLineSeries = true;
            }
	        return (hasMinMaxData);
	    }
		#endregion
		
		#region Text and Area Overridden Group
		
	    public virtual void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{	
			// An invisible bar draws nothing, not even a manual label.
			if (!Visible) return;

            try {
                // Each drawing pass draws the label only if its manual flag matches the requested
                // kind; other enum values draw nothing. Any exception goes to DrawingError instead
                // of reaching the caller.
                if (IncludeBarLabel) {
                        switch (labelsToDraw) {
                            case DrawLabelTypeEnum.DrawAutomaticLabelsOnly:
                                if (!label.IsManualLabel) label.Draw(g);
                                break;
                            case DrawLabelTypeEnum.DrawManualLabelsOnly:
                                if (label.IsManualLabel) label.Draw(g);
                                break;
                        }
				}
			} catch (Exception e) {
			    WizDrawingUtilities.DrawingError(e);
			}
		}
		#endregion
		#region Protected Methods
		public ArrayList SortLineSegmentsForDisplay()
		{		
			// Sorts the bar's own visibleSegments in place, largest value first, and returns that
			// same list, so later stacking follows this new order.
			visibleSegments.Sort (new Segment.ValueComparer (MGSortOrder.Descending));
			return visibleSegments;
		}
		#endregion
		#region Data table group
		
		protected void ResetDataTable()
		{
			// Vertical bars keep their existing format and entry.
			if (horizontal) {
				dataTableFormat = DataTableFormatEnum.Graph;
				dataTableEntry = new DataTableBar (this);
			}
		}
		
		public override  void ResetDataTableForBar ()
		{
			dataTableFormat = DataTableFormatEnum.Graph;
			dataTableEntry = new DataTableBar (this);
		}
		public override  void RefreshBarData ()
		{
			// The data table is reset before the base refresh runs.
			ResetDataTable ();
			base.RefreshBarData ();
		}
	    public override bool HasDrawableData()
	    {
	        // These formats report no drawable data whatever the segments hold.
	        if (dataTableFormat == DataTableFormatEnum.Table || dataTableFormat == DataTableFormatEnum.CAGR) {
				return false;
			}
			return base.HasDrawableData ();
		}		
		#region IDataBarTableEntryParent Properties and methods
		public DataTableFormatEnum DataTableFormat 
		{
		    get {return dataTableFormat;}
			set {dataTableFormat = value;}
		}
		public DataTableBar DataTableBarEntry 
		{
		    get {return dataTableEntry;}
			set {dataTableEntry = value;}
		}
		public DataTableEntry DataTableEntry 
		{
		    get {return dataTableEntry;}
		}
		public string GetDTHeaderText () 
		{
			// The data table header is the bar's name.
			return name;
		}
		public SortedList DTSegmentList
		{
			get {
				// A new list is built on every get and keyed by segment key; SortedList.Add throws
				// if two segments share a key.
				SortedList dtSegmentList = new SortedList ();
				DataTableEntry.DataTableValueEntry dataTableValueEntry;
				// This processing is done primarily because the segment list may be adding
				// empty segments into the datatableentry
				for (int i=0; i<segmentList.Count; i++) {
					ISegment segment = (ISegment) segmentList.GetByIndex (i);
					// A segment is skipped unless its series exists, has visible segments, has
					// drawable data and has segments visible on the chart.
					if (segment.Series != null && segment.Series.VisibleSegmentsCount > 0 && segment.Series.HasDrawableData () && segment.Series.HasSegmentsVisibleOnChart ()) {
					    PointF barLocation = new PointF ();
					    SizeF barSize = new SizeF ();
					    // Segments that are not bar segments get an empty location and size.
					    if (segment as IBarSegment != null) {
					        barLocation = ((IBarSegment)segment).Location;
					        barSize = ((IBarSegment)segment).Size;
					    }
					   	dataTableValueEntry = new DataTableEntry.DataTableValueEntry (segment.Key, segment, barLocation, barSize, null);
					   	dtSegmentList.Add (dataTableValueEntry.Key, dataTableValueEntry);
					}
				}
				return dtSegmentList;
			}
		}
		#endregion
    	#endregion 
	}
}
