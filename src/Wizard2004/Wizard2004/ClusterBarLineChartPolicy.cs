/*
 * Adds line series to a clustered bar chart, drawing them over the bars. CalculateChartPicture
 * rebuilds lineSeriesForDisplay, and drawing, labels, hit testing, HitTestLineSeries and the
 * UseMarkersOnly setter all loop over that list, so they rely on it having run. Serialization and
 * EqualsTo cover the line-style flag, bar sort order and markers-only flag on top of the base
 * state. Hit testing chooses between lines and bar borders according to what is already selected.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Collections;
using System.Drawing.Drawing2D;

namespace Wizard2004
{
	/// <summary>
	/// ClusterBarLineChartPolicy provides the drawing policy for ClusterBarLineCharts.
	/// </summary>
	[Serializable]
	public partial class ClusterBarLineChartPolicy : ClusterBarChartPolicy, IHideShowBars, ISeriesDisplay, IBarSorting, IBarChartPolicy, ISupportAutomaticAnnotation, IOtherSeries, ILineChart, ISegmentValues {
		private bool useLineStyles;
		/// <summary>
		/// The series that are LineSeries and have drawable data, rebuilt by each
		/// CalculateChartPicture call.
		/// </summary>
		private ArrayList lineSeriesForDisplay;
		public override ChartSubTypeEnum ChartType => ChartSubTypeEnum.ClusterBarLine;

		public override GeneralizedType GeneralizedType => GeneralizedType.ClusterBarLine;

		public const SortTypeEnum DefaultBarSortOrder = SortTypeEnum.NoSort;
		public const bool DefaultUseLineStyles = false;

		/// <summary>
		/// Saves the three extra settings under these key names, after the base class data.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext content) {
			try {
				base.GetObjectData(info, content);
				info.AddValue("UseLineStyles", useLineStyles);
				info.AddValue("BarSortOrder", BarSortOrder);
				info.AddValue("UseMarkersOnly", UseMarkersOnly);
			}
			catch (SerializationException exc) {
				throw exc;
			}
		}

		public override bool EqualsTo(object obj) {
			using (new EqLogger(typeof(ClusterBarLineChartPolicy))) {
				ClusterBarLineChartPolicy e = obj as ClusterBarLineChartPolicy;
				if (e == null)
					return false;
				// A non-ClusterBarLineChartPolicy argument returns false at once; otherwise the
				// base result and three field comparisons are logged, and EqLogger.LastResult is
				// read after the using scope closes.
				EqLogger.BaseResult = base.EqualsTo(obj);

				EqLogger.Log("UseLineStyles", useLineStyles, e.useLineStyles);
				EqLogger.Log("BarSortOrder", BarSortOrder, e.BarSortOrder);
				EqLogger.Log("UseMarkersOnly", UseMarkersOnly, e.UseMarkersOnly);
			}
			return EqLogger.LastResult;
		}

		public bool SupportAutomaticAnnotation() {
			return false;
		}

		protected override void DrawSelectedChartObjects(Graphics g) {
			LineSeries lineSeries;
			base.DrawSelectedChartObjects(g);

			try {
				foreach (object obj in lineSeriesForDisplay) {
					lineSeries = (LineSeries)obj;
					if (lineSeries.Selected == true)
						lineSeries.Draw(g);
				}
			}
			catch (Exception exc) {
				WizDrawingUtilities.DrawingError(exc);
			}
		}

		//draw the chart onto the graph
		protected override void DrawChartObjects(System.Drawing.Graphics g) {
			// Layering order: bars, then their borders, then lines, then axis breaks and growth
			// lines, with axes last so they sit on top. An exception in any step skips the
			// remaining steps and goes to DrawingError.
			base.DrawChartObjects(g);
			try {
				foreach (object obj in barsDisplayOrder)
					((ClusterBar)obj).Draw(g);

				foreach (object obj in barsDrawOrder)
					((BorderLine)obj).Draw(g, false);

				foreach (object obj in lineSeriesForDisplay)
					((LineSeries)obj).Draw(g);

				//draw the breaks
				yAxis.DrawBreaksOnSegments(g);
				for (int i = 0; i < growthLines.Count; i++) {
					((WizardGrowthLine)growthLines[i]).Draw(g);
				}

				//draw the axes last
				DrawAxes(g);
			}
			catch (Exception exc) {
				WizDrawingUtilities.DrawingError(exc);
			}
		}

		protected override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw) {
			base.DrawLabels(g, labelsToDraw);

			try {
				foreach (LineSeries l in lineSeriesForDisplay)
					l.DrawLabels(g, labelsToDraw);
			}
			catch (Exception exc) {
				WizDrawingUtilities.DrawingError(exc);
			}
		}

		public override object Clone() {
			return new ClusterBarLineChartPolicy(this);
		}

		public override ISelectable HitTestSegments(PointF pt) {
			// We don't want to hit test the borders if we've got any lines!
			bool hitTestBorders = true;

			// With nothing selected, lines are tested first and the base is tried if no line is
			// hit. If a LineSeries is selected, only lines are tested and a miss returns null. If
			// anything else is selected, only the base test runs.
			if (selectedSegments.Count > 0 && (selectedSegments[0] is LineSeries))
				hitTestBorders = false;
			if (selectedSegments.Count == 0 || !hitTestBorders) {
				ISelectable test = WizDrawingUtilities.HitTestObjects(pt, lineSeriesForDisplay);
				if (test != null)
					return test;
			}
			if (hitTestBorders)
				return base.HitTestSegments(pt);
			else
				return null;
		}

		public override void CalculateChartPicture() {
			//set the chart object locations
			base.CalculateChartPicture();
			// The base lays out the chart first; then the line list is rebuilt and each line's
			// shape is computed.
			lineSeriesForDisplay = GetLineSeriesForDisplay();
			CalculateSeriesShapes();
		}

		private void CalculateSeriesShapes() {
			foreach (object obj in lineSeriesForDisplay) {
				LineSeries l = (LineSeries)obj;
				l.CalculateSeriesShape();
			}
		}

		private ArrayList GetLineSeriesForDisplay() {
			ArrayList al = new ArrayList();
			foreach (ISeries chartSeries in series.Values) {
				// Line series without drawable data are left out, so they are never drawn,
				// labelled or hit tested here.
				if (chartSeries is LineSeries && chartSeries.HasDrawableData()) {
					al.Add(chartSeries);
				}
			}

			return al;
		}

		#region Line Style Flags
		public bool UseLineStyles {
			get {
				return useLineStyles;
			}
			set {
				useLineStyles = value;
			}
		}


		/// <summary>
		/// Unlike the UseLineStyles setter, which only stores the flag, this method also refreshes
		/// chart colors and invalidates the picture.
		/// </summary>
		public void UpdateUseLineStyles(bool useLineStyles) {
			//this must invalidate the picture
			this.useLineStyles = useLineStyles;
			UpdateChartColorDisplay();
			Invalidate();
		}
		#endregion

		#region Hide More Values
		private bool useMarkersOnly = false;

		public void HideShowLineSegmentLabels(bool show) {
			LineSeries lineSeries;
			// Walks seriesDisplayOrder rather than lineSeriesForDisplay, so line series without
			// drawable data are also reached.
			for (int ii = 0; ii < seriesDisplayOrder.Count; ii++) {
				lineSeries = seriesDisplayOrder[ii] as LineSeries;
				if (lineSeries != null)
					lineSeries.HideShowSegmentLabels(show);
			}
		}

		public void HideShowLineLabels(bool show, bool refresh) {
			HideShowLineLabels(lineSeriesForDisplay, show, refresh);
		}

		public bool UseMarkersOnly {
			get { return useMarkersOnly; }
			// ShowLine is changed only on series in the current lineSeriesForDisplay; series that
			// join the list after a later recalculation are not touched by this setter.
			set {
				useMarkersOnly = value;
				foreach (LineSeries lineSeries in lineSeriesForDisplay) {
					lineSeries.SeriesStyle.ShowLine = !useMarkersOnly;
				}
			}
		}


		#endregion

		public bool HitTestLineSeries(PointF pt) {
			return HitTestISegments(pt, lineSeriesForDisplay);
		}

		public IList LineSeries {
			get {
				return OrderSeriesForDisplay();
			}
		}

		/// <summary>
		/// Orders line series by the value of their last visible segment, highest first. For
		/// example, line A ending at 10 and line B ending at 30 give [B, A].
		/// </summary>
		private ArrayList OrderSeriesForDisplay() {
			ArrayList uSegs = new ArrayList();
			foreach (object obj in seriesDisplayOrder) {
				if (obj is LineSeries) {
					LineSeries l = obj as LineSeries;
					uSegs.Add(l.LastVisibleSegment());
				}
			}

			uSegs.Sort(new Segment.ValueComparer(MGSortOrder.Descending));
			// Get the display order for just the line series
			ArrayList displayList = new ArrayList();
			IEnumerator eumSeries = uSegs.GetEnumerator();
			while (eumSeries.MoveNext()) {
				ISegment seg = eumSeries.Current as ISegment;
				displayList.Add(seg.Series);
			}
			return displayList;
		}


		#region Line Style Methods
		public void SetCustomSeriesLineStyle(int rowIndex, int lineStyleIndex, double lineWidth) {
			// Set the row's line style
			ISeries s = series[rowIndex] as ISeries;
			// A style index of 0 or below, or a series without ISeriesLineStyle, leaves the series
			// unchanged; the same rule applies to markers below.
			if ((s is ISeriesLineStyle) && (lineStyleIndex > 0)) {
				DashStyle dS = LineStyle.WizardLines.GetByDisplayOrderUI(lineStyleIndex).DashStyle;
				(s as ISeriesLineStyle).SetLine(dS, (float)lineWidth, true);
			}
		}

		public void SetCustomSeriesMarkerStyle(int rowIndex, int markerStyleIndex, double markerSize) {
			ISeries s = series[rowIndex] as ISeries;
			// set the row's marker style
			if ((s is ISeriesLineStyle) && (markerStyleIndex > 0)) {
				MarkerStyleEnum markerType = ((MarkerStyle)MarkerStyle.WizardMarkers.GetByDisplayOrderUI(markerStyleIndex)).Type;
				(s as ISeriesLineStyle).SetMarker(markerType, (float)markerSize, true);
			}
		}
		#endregion

		/// <summary>
		/// Hides the base method with new and passes both arguments straight to it.
		/// </summary>
		public new void ApplyStyleToSelectedSeries(SeriesLineStyleMultiselect style,
			ApplyStyleOptions options) {
			base.ApplyStyleToSelectedSeries(style, options);
		}
	}
}
