/*
 * A stacked bar chart that also draws line series and net line series on top of its bars.
 * GetSeriesForDisplay sorts the chart's series into a display order list, a line series list and a
 * net line list. The calculation, drawing, label and hit-test methods then walk those lists after
 * the base stacked bar work, so they reflect the most recent GetSeriesForDisplay call.
 * Serialization stores line styles, bar sort order, net line value inclusion and the marker
 * setting under the same keys it reads them back with.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace Wizard2004
{
	[Serializable]
	public class StackedBarLineChartPolicy : StackedBarChartPolicy, IHideShowBars, ILineChart, ISegmentValues, IOtherSeries, IBarSorting, IBarChartPolicy, IStackedBars, IGrowthLines, IBarComparisonLines, ISegmentComparisonLines, ISeriesAsNetLine, ISeriesDisplay, ISupportAutomaticAnnotation
	{
		/// <summary>
		/// A copy of the given one (its fields).
		/// </summary>
		public StackedBarLineChartPolicy(StackedBarLineChartPolicy other)
		{
		    // The base default constructor runs first, since no base constructor is named; the
		    // field copy happens after it.
		    FieldCopy.CopyAll(this, other, typeof(StackedBarLineChartPolicy));
		}

		/// <summary>
		/// A chart read back: its line styles, bar sort order, net line values and marker setting.
		/// </summary>
		protected StackedBarLineChartPolicy( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
			// These keys must match the ones GetObjectData writes; the version number it also
			// writes is not read here.
			useLineStyles = info.GetBoolean( StringTable.PropertyUseLineStyles );
			BarSortOrder = (SortTypeEnum)info.GetValue( StringTable.ConstBarSortOrder, typeof( SortTypeEnum ) );
			includeNetLineValues = info.GetBoolean( StringTable.ConstIncludeLineValues );
			useMarkersOnly = info.GetBoolean( StringTable.PropertyUseMarkersOnly );
		}

		/// <summary>
		/// A new chart with no line series shown yet.
		/// </summary>
		public StackedBarLineChartPolicy()
		{
			// The deserializing constructor does not assign this list; GetSeriesForDisplay
			// replaces it with a fresh one on each call.
			lineSeriesForDisplay = new ArrayList();
		}

		protected bool useLineStyles = false;
		protected ArrayList lineSeriesForDisplay;
		/// <summary>
		/// The new modifier hides base constants of the same name, so callers going through this
		/// type see these values.
		/// </summary>
		public new const SortTypeEnum DefaultBarSortOrder = SortTypeEnum.NoSort;
		public new const bool DefaultUseLineStyles = false;
		/// <summary>
		/// The UseMarkersOnly setter pushes this flag into the ShowLine style of each current line
		/// series.
		/// </summary>
		private bool useMarkersOnly = false;

		public override ChartSubTypeEnum ChartType
        {
			get
            {
                return ChartSubTypeEnum.StackedBarLine;
            }
		}

		public override void GetObjectData( SerializationInfo info, StreamingContext content )
		{
			try
			{
				base.GetObjectData( info, content );

				// The version value is written with 0 and is not checked by the reading
				// constructor.
				info.AddValue( StringTable.ConstStackedBarLineVersion, 0 );
				info.AddValue( StringTable.PropertyUseLineStyles, useLineStyles );
				info.AddValue( StringTable.ConstBarSortOrder, (object)BarSortOrder );
				info.AddValue( StringTable.ConstIncludeLineValues, includeNetLineValues );
				info.AddValue( StringTable.PropertyUseMarkersOnly, UseMarkersOnly );
			}
			catch( System.Runtime.Serialization.SerializationException err )
			{
				throw err;
			}
		}

		public override bool EqualsTo( object obj )
		{
			using( EqLogger eq = new EqLogger( typeof( StackedBarLineChartPolicy ) ) )
			{
				// The base comparison is logged first; the four calls below then compare the
				// fields this type adds.
				EqLogger.BaseResult = base.EqualsTo( obj );

				StackedBarLineChartPolicy barLine = obj as StackedBarLineChartPolicy;

				EqLogger.Log( StringTable.PropertyUseLineStyles, useLineStyles, barLine.useLineStyles );
				EqLogger.Log( StringTable.ConstBarSortOrder, BarSortOrder, barLine.BarSortOrder );
				EqLogger.Log( StringTable.ConstIncludeLineValues, includeNetLineValues, barLine.includeNetLineValues );
				EqLogger.Log( StringTable.PropertyUseMarkersOnly, UseMarkersOnly, barLine.UseMarkersOnly );
			}

			// The result is read after the using block has disposed the logger.
			return EqLogger.LastResult;
		}

		public bool SupportAutomaticAnnotation()
		{
			return true;
		}
		#region Drawing functions

		protected override void DrawChartObjects( Graphics g )
		{
			// The order is bars, then net lines, then line series, then axes last. An exception in
			// one line series skips the rest of the loop, but the axes are still drawn.
			base.DrawChartObjects( g );
			DrawNetLineSeries( g );
			try
			{
				foreach( LineSeries line in lineSeriesForDisplay )
				{
					line.Draw( g );
				}
			}
			catch( Exception er )
			{
				WizDrawingUtilities.DrawingError( er );
			}
			DrawAxes( g );
		}

		protected override void DrawSelectedChartObjects( Graphics g )
		{
			// Only line series marked Selected are redrawn over the base selection drawing.
			base.DrawSelectedChartObjects( g );

			LineSeries series;
			try
			{
				foreach( ISeries selectedSegment in lineSeriesForDisplay )
				{
					series = (LineSeries)selectedSegment;
					if( series.Selected )
					{
						series.Draw( g );
					}
				}
			}
			catch( Exception er )
			{
				WizDrawingUtilities.DrawingError( er );
			}
		}

		protected override void DrawLabels( Graphics g, DrawLabelTypeEnum labelsToDraw )
		{
			base.DrawLabels( g, labelsToDraw );
			
            try
            {
				foreach (LineSeries series in lineSeriesForDisplay)
				{
					series.DrawLabels( g, labelsToDraw );
				}
			}
			catch( Exception er )
			{
				WizDrawingUtilities.DrawingError( er );
			}

			// Net line labels are drawn after the line series labels.
			DrawNetLineLabels( g, labelsToDraw );
        }

		public override object Clone()
		{
			return new StackedBarLineChartPolicy( this );
		}

		#endregion

		#region Calculations

		public override void CalculateChartPicture()
		{
			base.CalculateChartPicture();
			// Uses lineSeriesForDisplay as GetSeriesForDisplay last filled it.
			CalculateSeriesShapes();
			CalculateNetLines();
		}

		protected void CalculateSeriesShapes()
		{
			for( int i = 0; i < lineSeriesForDisplay.Count; ++i )
			{
				((LineSeries)this.lineSeriesForDisplay[i]).CalculateSeriesShape();
			}
		}

		#endregion

		#region User interfaces functions

		public override ISelectable HitTestSegments( PointF pt )
		{
			ISelectable selObj = null;

			// With nothing selected, line series are tested, then net lines, then the base
			// segments. If the first selected item is a line series, only lines and net lines are
			// tested. If something else is selected, only the base is tested.
			bool testOthers = true;
			if( selectedSegments.Count > 0 && selectedSegments[0] is LineSeries )
			{
				testOthers = false;
			}
            // We only want to do special hit testing if we know we don't have anything else selected
			if( selectedSegments.Count == 0 || !testOthers )
			{
				selObj = (ISelectable)WizDrawingUtilities.HitTestObjects( pt, lineSeriesForDisplay );
				if( selObj != null )
				{
					return selObj;
				}
				selObj = (ISelectable)WizDrawingUtilities.HitTestObjects( pt, netLineSeries );
				if( selObj != null )
				{
					return selObj;
				}
			}
			// When a line series is selected and no line was hit, null is returned without falling
			// back to the bars.
			if( !testOthers )
			{
				return null;
			}
			return base.HitTestSegments( pt );
		}

		public void UpdateUseLineStyles( bool useLineStyles )
		{
			this.useLineStyles = useLineStyles;
			// Unlike the UseLineStyles setter, which only stores the flag, this method also
			// recolors and repaints.
			UpdateChartColorDisplay();
			Invalidate();
		}

		public void HideShowLineSegmentLabels( bool show )
		{
			for( int i = 0; i < seriesDisplayOrder.Count; ++i )
			{
				// The as cast skips entries in the display order that are not line series.
				LineSeries series = seriesDisplayOrder[i] as LineSeries;
				if( series == null )
				{
					continue;
				}
				series.HideShowSegmentLabels( show );
			}
		}

		public bool UseLineStyles
		{
			get
			{
				return useLineStyles;
			}
			set
			{
				useLineStyles = value;
			}
		}

		public void HideShowLineLabels( bool show, bool refresh )
		{
			HideShowLineLabels( lineSeriesForDisplay, show, refresh );
		}

		public void SetCustomSeriesLineStyle( int rowIndex, int lineStyleIndex, double lineWidth )
		{
			// An index of zero or below means no change; the same applies to series that do not
			// implement ISeriesLineStyle.
			if( lineStyleIndex <= 0 )
			{
				return;
			}
			DashStyle dashStyle = DashStyle.Solid;
			ISeries currentSeries = (ISeries)series[rowIndex];
			if( !( currentSeries is ISeriesLineStyle ) )
			{
				return;
			}
			// The UI index is mapped through the display order of the wizard line list to a dash
			// style.
			dashStyle = LineStyle.WizardLines.GetByDisplayOrderUI( lineStyleIndex ).DashStyle;
			((ISeriesLineStyle)currentSeries).SetLine( dashStyle, (float)lineWidth, true );
		}

		public void SetCustomSeriesMarkerStyle( int rowIndex, int markerStyleIndex, double markerSize )
		{
			if( markerStyleIndex <= 0 )
			{
				return;
			}
			ISeries currentSeries = (ISeries)series[rowIndex];
			MarkerStyleEnum markerStyle = MarkerStyleEnum.None;
			if( !( currentSeries is ISeriesLineStyle ) )
			{
				return;
			}
			// The UI index is mapped through the display order of the wizard marker list to a
			// marker type.
			markerStyle = MarkerStyle.WizardMarkers.GetByDisplayOrderUI( markerStyleIndex ).Type;
			((ISeriesLineStyle)currentSeries).SetMarker( markerStyle, (float)markerSize, true );
		}

		public IList LineSeries
		{
			// Each read builds a new list, so callers get a snapshot of the order.
			get { return OrderSeriesForDisplay(); }
		}

		private ArrayList OrderSeriesForDisplay()
		{
			// order the series by their last visible segment, from the largest to the smallest
			ArrayList lineSegs = new ArrayList();
			foreach( LineSeries line in lineSeriesForDisplay )
			{
				// Each series is represented by its last visible segment. For example, last values
				// 5, 12 and 8 sort to 12, 8, 5, and each segment's Series gives back its owner.
				lineSegs.Add( line.LastVisibleSegment() );
			}
			lineSegs.Sort( new Segment.ValueComparer( MGSortOrder.Descending ) );
            ArrayList orderedSeries = new ArrayList();
            foreach( ISegment seg in lineSegs )
            {
                orderedSeries.Add( seg.Series );
            }
            return orderedSeries;
		}

		public bool HitTestLineSeries( PointF pt )
		{
			return HitTestISegments( pt, lineSeriesForDisplay );
		}

        public void ApplyStyleToSelectedSeries( SeriesLineStyleMultiselect style, ApplyStyleOptions options )
        {
            // Only forwards to the base implementation.
            base.ApplyStyleToSelectedSeries( style, options );
        }

		public bool UseMarkersOnly
		{
			get
			{
				return useMarkersOnly;
			}
			set
			{
				useMarkersOnly = value;
				// Only series in the current list are updated; a later GetSeriesForDisplay builds
				// new line series objects that this loop never touched.
				foreach( LineSeries line in lineSeriesForDisplay )
				{
					line.SeriesStyle.ShowLine = !useMarkersOnly;
				}
			}
		}

		// fills in series order, series visibility and series display order
		public override void GetSeriesForDisplay()
		{
			// All three lists and other are reset on each call, so stale series never carry over.
			lineSeriesForDisplay = new ArrayList();

			netLineSeries = new ArrayList();
			other = null;
			seriesDisplayOrder = new ArrayList();
			foreach( ISeries iSeries in series.Values )
			{
				iSeries.RefreshSeriesData();
				// Series without drawable data are left out of every list.
				if( iSeries.HasDrawableData() )
				{
					seriesDisplayOrder.Add( iSeries );
					// NetLineSeries is tested before LineSeries, and the else keeps each series in
					// at most one of the two lists.
					if( iSeries is NetLineSeries )
					{
						netLineSeries.Add( iSeries );
					}
					else if( iSeries is LineSeries )
					{
						lineSeriesForDisplay.Add( iSeries );
					}
				}
				// An OtherSeries is picked up even when it has no drawable data; if several are
				// found, the last one wins.
				if( iSeries is OtherSeries )
				{
					other = (OtherSeries)iSeries;
				}
			}

			UpdateOtherSeries( other );
			// The display order is sorted by row, descending.
			seriesDisplayOrder.Sort( new RowComparer( MGSortOrder.Descending ) );
			this.chartLayout.ShowHorizontalDataTable = BarChartUtilities.DataRowExists( this );
		}

		#endregion

		#region Axis Break Funcs

		public override AxisBreak.StyleEnum GetDefaultAxisBreakStyle()
		{
			// Horizontal is the default break style, and SupportsAxisBreakStyles reports that no
			// other style can be chosen.
			return AxisBreak.StyleEnum.Horizontal;
		}

		public override bool SupportsAxisBreakStyles()
		{
			return false;
		}

		#endregion
	}
}
