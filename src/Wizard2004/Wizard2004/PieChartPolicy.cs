/*
 * Builds a single pie from one data column: each series becomes one slice. GetSeriesForDisplay
 * reads each series' value from the first displayed bar column, applies the power-of-ten scale,
 * keeps series with drawable data and sorts them by row in descending order. CalculateChartPicture
 * then sums the absolute values into total, sizes the number formats, builds slice paths and label
 * rectangles, shifts highlighted slices outward, and fills the legend and draw order. The drawing,
 * hit-test and label methods all walk seriesDisplayOrder or linesDrawOrder, so they see only what
 * the last calculation produced. The total, diameter and startAngle fields are shared between
 * these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using Wizard2004;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	//	PieChartPolicy
	/// <summary>
	/// PieChartPolicy is used for the Pie Chart charts
	/// </summary>
	[Serializable]
	public partial class PieChartPolicy : BarChartPolicy, IHideShowSeries, ICustomSeriesPattern, IPieChart, ISegmentValues, ICustomSeriesBorder, ISupportAutomaticAnnotation, ICustomSeriesStyle, ISeriesChart
	{
		#region Variables
		/// <summary>
		/// Set by CalculateSeriesShapes to the width of the centered square; ExplodedPiePaths reads
		/// it to size the outward shift of highlighted slices.
		/// </summary>
		private float diameter;
		/// <summary>
		/// User rotation in degrees, added to the -90 base in CalculateSeriesShapes, so 0 puts the
		/// first slice edge at 12 o'clock.
		/// </summary>
		private float startAngle;
        
		/// <summary>
		/// Fraction of the diameter that a highlighted slice moves outward: a 200 unit diameter
		/// gives a 25 unit shift. CalcLabelOffset uses 2 × radius × this value, which is the same
		/// distance, so labels follow their slice.
		/// </summary>
		private const float ExplodedOffset = 0.125f;

		public const SeriesLabelDisplayEnum DefaultLabelDisplayFormat = SeriesLabelDisplayEnum.ShowAllOutside;
		public const LegendItemOrderEnum DefaultLegendItemOrder = LegendItemOrderEnum.ReversedSpreadSheetOrder;

		/// <summary>
		/// Guards against running the base Dispose twice from both Dispose and the finalizer.
		/// </summary>
		private bool disposed = false;
		/// <summary>
		/// Sum of the absolute values of the displayed series, rebuilt by GetPieTotal; it holds the
		/// previous result until CalculateChartPicture runs again.
		/// </summary>
		private double total;

		#endregion

		/// <summary>
		/// Power of ten that GetSeriesForDisplay divides each value by; 0 turns scaling off, and 3
		/// turns 12500 into 12.5.
		/// </summary>
		int globalDataScalePow;


		#region Properties
		/// <summary>
		/// Returns chart type
		/// </summary>
		public override Wizard2004.GeneralizedType GeneralizedType { [MethodImpl( MethodImplOptions.NoInlining)] get { return GeneralizedType.Pie; } }

		/// <summary>
		/// Returns chart type
		/// </summary>
		public override ChartSubTypeEnum ChartType { [MethodImpl( MethodImplOptions.NoInlining)] get { return ChartSubTypeEnum.Pie_Spreadsheet; } }
		#endregion

		#region implemention of ISerializable interface

		/// <summary>
		/// GetObjectData2 populates a SerializationInfo with the data needed to serialize the target object
		/// </summary>
		/// <param name="info">The SerializationInfo to populate with data.</param>
		/// <param name="content">The destination for this serialization.</param>
		[MethodImpl( MethodImplOptions.NoInlining)]
		public override void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				base.GetObjectData(info, content);

				// The diameter is recomputed from the layout on every calculation, so only
				// startAngle carries state through serialization.
				info.AddValue("diameter", 0); // this is to unclutter serialization logic
				info.AddValue("startAngle", startAngle);
			}
			catch(SerializationException se )
			{
				throw se;
			}
		}

		#endregion

		#region Comparing
		[MethodImpl( MethodImplOptions.NoInlining)]
		public override bool EqualsTo(Object obj)
		{
			PieChartPolicy dState = obj as PieChartPolicy;
			using (EqLogger debug = new EqLogger(typeof(PieChartPolicy)))
			{
				// The base comparison is recorded first and then the startAngle pair is logged;
				// the result comes from EqLogger.LastResult after the logger scope is closed.
				EqLogger.BaseResult = base.EqualsTo(obj);

				EqLogger.Log("startAngle", startAngle, (dState).startAngle); 
			}
			return EqLogger.LastResult;
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Destructor - to prevent GDI+ leaks, which will crash WizChart's host application (e.g Excel).
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining)]
		~PieChartPolicy()
		{
			// The finalizer path releases resources only if Dispose has not already done so.
			if (!disposed)
			{
				Disposing();
			}
		}

		/// <summary>
		/// Releases the resources used by this instance, unless already released.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (disposed == false)
			{
				Disposing();
				// Suppressing finalization here stops the finalizer from running after an explicit
				// Dispose.
				GC.SuppressFinalize(this);
			}
		}
        
        [MethodImpl( MethodImplOptions.NoInlining)]
        private void Disposing()
        {
            base.Dispose();
            // The flag is set only after the base release returns, so if base.Dispose throws, a
            // later call tries again.
            disposed = true;
        }
		#endregion

		/// <summary>
		/// Gets value indicating whether X grid lines are enabled. Always returns false.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [X grid lines enabled]; otherwise, <c>false</c>.
		/// </value>
		public override bool XGridLinesEnabled { [MethodImpl( MethodImplOptions.NoInlining)] get { return false; } }

		#region SetDefaultLabelDisplay
		/// <summary>
        /// Set the default value for LabelDisplay
        /// </summary>
		[MethodImpl( MethodImplOptions.NoInlining)]
        protected override void SetDefaultLabelDisplay()
        {
			// With ShowAllOutside, ShowLabelsInside is false, so labels use the outside
			// rectangles.
			seriesLabelDisplay = DefaultLabelDisplayFormat;
        }
		#endregion

		#region CreateBar
		[MethodImpl( MethodImplOptions.NoInlining)]
		public override IBar CreateBar(string name, int columnIndex)
		{
			return new Bar(name, columnIndex);
		}
		#endregion

		#region CreateSeries
		[MethodImpl( MethodImplOptions.NoInlining)]
		public override ISeries CreateSeries(string name, int rowIndex)
		{
			// Every new pie series starts with partial borders turned off, so each slice outline
			// is drawn whole.
			return new PieSeries(name, rowIndex)
				       {
					       Style =
						       {
							       Border =
								       {
									       AllowPartialBorder = false
								       }
						       }
				       };
		}
		#endregion

		#region PostConversion
		[MethodImpl( MethodImplOptions.NoInlining)]
		public override bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm)
		{
			// Orientation is forced to vertical before the base conversion runs. The chart
			// objects, axis gap placeholders and adornment lines are then rebuilt, and partial
			// borders are turned off again. The method reports success unconditionally.
			this.ChartOrientation = Wizard2004.ChartOrientation.Vertical;
			VerticalAxisTitleOrientation = Settings.Current.VerticalAxisTitleOrientation;
			
			base.PostConversion(originalChart, prm);
			UpdateChartObjects();
			UpdateAxisGapPlaceholders(true);
			UpdateAdornmentLines(originalChart);
			AllowParialBorders(false);
			return true;
		}
		#endregion

		#region CreateSegment
		[MethodImpl( MethodImplOptions.NoInlining)]
		public override ISegment CreateSegment(int rowIndex, int columnIndex, string text, double val)
		{
			return new Segment(rowIndex, columnIndex, text, val);
		}
		#endregion

		#region RefreshSeriesLabelDisplay
		/// <summary>
        /// Refreshes Series Label Display
        /// </summary>
        /// <remarks>
        /// For pie, this method updates the series and refreshes the labels on that series
        /// </remarks>
		[MethodImpl( MethodImplOptions.NoInlining)]
		protected override void RefreshSeriesLabelDisplay(bool refresh, bool visible, bool lockVisibility)
        {
            // Read once for the loop. Every display mode except ShowAllOutside counts as inside.
            bool showInsideLabels = ShowLabelsInside;
            for (int sIdx = 0; sIdx < series.Values.Count; sIdx++)
            {
                PieSeries ser = (PieSeries)series.GetByIndex(sIdx);
                // All series get the same inside/outside flag and a label colour refresh; their
                // visibility changes only when refresh is true.
                ser.UseInnerRect = showInsideLabels;
                ser.SetLabelTextColor();

                if (refresh)
                    ser.HideShowLabel(visible);
            }
        }
		#endregion

		#region UpdateLabelDisplay
		/// <summary>
		/// Updates LabelDisplay
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining)]
		public override void UpdateLabelDisplay(bool refresh)
		{
			// ShowAll and ShowAllOutside both show labels. HideAll always passes refresh as true,
			// so hiding takes effect even when the caller passed false.
			switch (seriesLabelDisplay)
			{
				case SeriesLabelDisplayEnum.ShowAll:
				case SeriesLabelDisplayEnum.ShowAllOutside:
					RefreshSeriesLabelDisplay(refresh, true, false);
					break;
				case SeriesLabelDisplayEnum.HideAll:
					RefreshSeriesLabelDisplay(true, false, false);
					break;
				default:
					// An unknown mode is reset to ShowAllOutside; the recursive call then hits the
					// second case, so it recurses only once.
					SetDefaultLabelDisplay();
					UpdateLabelDisplay(true);
					break;
			}
		}
		#endregion

		#region HitTestSegments
		[MethodImpl( MethodImplOptions.NoInlining)]
		public override ISelectable HitTestSegments(PointF pt)
		{
			// Only series in seriesDisplayOrder can be hit, so series filtered out for lacking
			// drawable data are never selected.
			return WizDrawingUtilities.HitTestObjects(pt, seriesDisplayOrder);
		}
		#endregion

		#region SupportAutomaticAnnotation
		/// <summary>
        /// Pie and doughnut charts don't support automatic annotation
        /// </summary>
        /// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining)]
		public bool SupportAutomaticAnnotation()
        {
            return false;
        }
		#endregion

		#region DrawSelectedChartObjects
		/// <summary>
		/// Draws selected ChartObjects
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining)]
		protected override void DrawSelectedChartObjects(Graphics g)
		{
			try
			{
				// Any exception goes to DrawingError instead of propagating. Markers after the
				// failing series are then skipped for this pass.
				foreach (ISelectable sel in seriesDisplayOrder)
				{
					if (sel.Selected)
					{
						sel.DrawSelectionMarkers(g);
					}
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}
		#endregion

		#region DrawChartObjects
		/// <summary>
		/// Draw all chart objects
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining)]
		protected override void DrawChartObjects(Graphics g)
		{
			ArrayList drawObjList;
			// Prefers the order built by CalculateDrawOrder and falls back to the display order
			// when that list is still empty.
			if (linesDrawOrder.Count > 0)
			{
				drawObjList = linesDrawOrder;
			}
			else
			{
				drawObjList = seriesDisplayOrder;
			}

			try
			{
				foreach (PieSeries obj in drawObjList)
				{
					obj.Draw(g);
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}
		#endregion

		/// <summary>
		/// Draws Labels
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining)]
		protected override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			try
			{
				foreach (PieSeries seg in seriesDisplayOrder)
				{
					seg.DrawLabels(g, labelsToDraw);
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		#region ShowValueLabels property
		/// <summary>
		/// Gets or sets a value indicating whether [show value labels].
		/// </summary>
		/// <value><c>true</c> if [show value labels]; otherwise, <c>false</c>.</value>
		public bool ShowValueLabels { [MethodImpl( MethodImplOptions.NoInlining)] get { return showLabelValues; } [MethodImpl( MethodImplOptions.NoInlining)] set { showLabelValues = value; } }
		#endregion

		#region ShowValuePartLabels property
		/// <summary>
		/// Gets or sets a value indicating whether [show value part labels].
		/// </summary>
		/// <value><c>true</c> if [show value part labels]; otherwise, <c>false</c>.</value>
		public bool ShowValuePartLabels { [MethodImpl( MethodImplOptions.NoInlining)] get { return showLabelValuePart; } [MethodImpl( MethodImplOptions.NoInlining)] set { showLabelValuePart = value; } }
		#endregion

		#region ShowPercentPartLabels property
		/// <summary>
		/// Gets or sets a value indicating whether [show percent part labels].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [show percent part labels]; otherwise, <c>false</c>.
		/// </value>
		public bool ShowPercentPartLabels { [MethodImpl( MethodImplOptions.NoInlining)] get { return showLabelPercentPart; } [MethodImpl( MethodImplOptions.NoInlining)] set { showLabelPercentPart = value; } }
		#endregion

		#region Methods:GetPlotValueData,GetPercentValueData
		[MethodImpl( MethodImplOptions.NoInlining)]
		public override List<double> GetPlotValueData(AxisType axisType = AxisType.YAxis)
		{
			// Returns absolute values in display order; axisType is not consulted.
			List<double> data = new List<double>();
			foreach (PieSeries pieSeries in seriesDisplayOrder)
			{
				data.Add(pieSeries.AbsValue);
			}
			return data;
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		public override List<double> GetPercentValueData(AxisType axisType = AxisType.YAxis)
		{
			List<double> data = new List<double>();
			foreach (PieSeries pieSeries in seriesDisplayOrder)
			{
				// Percentages are taken against Total, so GetPieTotal must already have run for
				// the current series.
				data.Add(pieSeries.GetDisplayValue(segmentPercentFormat, Total));
			}
			return data;
		}
		#endregion

		#region SegmentNumberFormat property
		/// <summary>
		/// Gets or sets the segment numberformat.
		/// </summary>
		/// <value>The segment numberformat.</value>
		public NumberFormat SegmentNumberFormat { [MethodImpl( MethodImplOptions.NoInlining)] get { return segmentNumberFormat; } [MethodImpl( MethodImplOptions.NoInlining)] set { segmentNumberFormat = value; } }
		#endregion

		#region SegmentPercentFormat property
		/// <summary>
		/// Gets or sets the segment percent format.
		/// </summary>
		/// <value>The segment percent format.</value>
		public NumberFormat SegmentPercentFormat { [MethodImpl( MethodImplOptions.NoInlining)] get { return segmentPercentFormat; } [MethodImpl( MethodImplOptions.NoInlining)] set { segmentPercentFormat = value; } }
		#endregion

		/// <summary>
		/// Return a copy of the object
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new PieChartPolicy(this);
		}

		#region ShowLabelsInside property
		/// <summary>
		/// Gets a value indicating whether [show labels inside].
		/// </summary>
		/// <value><c>true</c> if [show labels inside]; otherwise, <c>false</c>.</value>
		public bool ShowLabelsInside { [MethodImpl( MethodImplOptions.NoInlining)] get { return seriesLabelDisplay != SeriesLabelDisplayEnum.ShowAllOutside; } }
		#endregion

		#region Charting methods
		#region GetPieTotal
		[MethodImpl( MethodImplOptions.NoInlining)]
		private void GetPieTotal()
		{
			// Magnitudes are summed, so values 30, -10 and 60 give a total of 100, and negative
			// entries still get a slice.
			total = 0.0;
			
			foreach (PieSeries dSeries in seriesDisplayOrder)
			{
				total += dSeries.AbsValue;
			}
		}
		#endregion

		#region CalculateChartPicture
		[MethodImpl( MethodImplOptions.NoInlining)]
		public override void CalculateChartPicture()
		{
			// Must run first, because the percent data below and the slice angles in
			// CalculateSeriesShapes both divide by total.
			GetPieTotal();

			// The value format takes its decimal places from percentages or raw values, depending
			// on ShowAsPercentage. The percent format always uses the percentages.
			segmentNumberFormat.CalculateNumberOfDecimalPlaces(
				segmentNumberFormat.ShowAsPercentage ? GetPercentValueData(AxisType.YAxis) : GetPlotValueData(AxisType.YAxis)
				);
			segmentPercentFormat.CalculateNumberOfDecimalPlaces(GetPercentValueData(AxisType.YAxis));

			// Slice shapes need total and the display order. The legend and draw order are built
			// afterwards from the same series list.
			CalculateSeriesShapes();

			CalculateChartLegend();
			CalculateDrawOrder();
		}
		#endregion

        #region GetSeriesForDisplay
        [MethodImpl( MethodImplOptions.NoInlining)]
        public override void GetSeriesForDisplay()
        {
            bool scaleOn;
            float dataScalFactor;

            // A power of 0 means no scaling. A negative power makes the factor below 1, so -2
            // multiplies values by 100.
            scaleOn = GlobalDataScalePow != 0;
            dataScalFactor = (float)Math.Pow(10, GlobalDataScalePow);

            seriesDisplayOrder = new ArrayList();

            // With no displayed bar column the display order stays empty, so total becomes 0 and
            // no slices are built.
            if (barsDisplayOrder.Count > 0)
            {
                IBar b = (IBar)barsDisplayOrder[0];		// pie charts only have one column

				foreach (PieSeries ser in series.Values)
				{
					// A series without a segment in this column gets the value 0 instead of
					// keeping its old one.
					ISegment hd = ser.GetSegment(b.ColumnIndex);
					if (hd != null)
					{
						if (scaleOn)
							ser.Value = hd.Value / dataScalFactor;
						else
							ser.Value = hd.Value;
					}
					else
					{
						ser.Value = 0.0;
					}
					// The series data is refreshed after the value is set, and only series that
					// then report drawable data are displayed.
					ser.RefreshSeriesData();

					if (ser.HasDrawableData())
						seriesDisplayOrder.Add(ser);
				}

				// Sorted by row in descending order; CalculateSeriesShapes walks the list from the
				// end, so slices run clockwise in ascending row order.
				seriesDisplayOrder.Sort(new RowComparer(MGSortOrder.Descending));
            }
        }
        #endregion
		#endregion

		#region CalculateSeriesShapes
		[MethodImpl( MethodImplOptions.NoInlining)]
		private void CalculateSeriesShapes()
		{
			RectangleF pieRect;
			// A centered square keeps the pie circular, and its width becomes the diameter.
			pieRect = this.ChartLayout.GetCenteredSquare();

			diameter = pieRect.Width;
			PointF pieCenter = WizDrawingUtilities.CenterOfRectangle(pieRect);
			// GDI+ pie angles start at 3 o'clock and grow clockwise, so subtracting 90 moves the
			// zero point to 12 o'clock.
			float currAngle = startAngle - 90;

			for (int i = seriesDisplayOrder.Count - 1; i >= 0; i--)
			{
				PieSeries ps = (PieSeries)seriesDisplayOrder[i];
				// The sweep works out to 360 × AbsValue / total: with a total of 200 and a value
				// of 50, the scale is 4 and the angle is 90 degrees.
				float fScaleAngle = (float)(total / ps.AbsValue);
				ps.StartAngle = currAngle;
				ps.Angle = 360 / fScaleAngle;
				// The bisector drives both label placement and the quadrant: a start of -90 with a
				// sweep of 90 gives -45, which is Northeast.
				float labelBisectAngle = ps.StartAngle + ps.Angle / 2f;
				ps.Quadrant = CalcQuadrant(labelBisectAngle);

				float radius = pieRect.Width / 2f;
				// Label rectangles take the highlight offset, so labels of exploded slices move
				// with them.
				ps.InnerRect = CalcInsideLabelRect(pieCenter, labelBisectAngle, radius, ps.IsHighlighted);
				ps.OuterRect = CalcOutsideLabelRect(pieCenter, labelBisectAngle, radius, ps.Quadrant, ps.IsHighlighted);
				ps.AnnotationAnchor = GetAnchorPoint(pieCenter, labelBisectAngle, radius,
				                                     CalcLabelOffset(labelBisectAngle, radius,
				                                                     ps.IsHighlighted));

				GraphicsPath slicePath = new GraphicsPath();
				// Each slice is a fresh path on the unexploded square. Highlighted slices are
				// shifted afterwards by ExplodedPiePaths.
				slicePath.AddPie(pieRect.X, pieRect.Y, pieRect.Width, pieRect.Height, ps.StartAngle, ps.Angle);
				// Accumulating the sweep makes each slice begin where the previous one ended.
				currAngle += ps.Angle;
				ps.Shape = slicePath;

				ps.Center = pieCenter;
			}

			ExplodedPiePaths();
		}
		#endregion

		#region CalcInsideLabelRect
		[MethodImpl( MethodImplOptions.NoInlining)]
		private static RectangleF CalcInsideLabelRect(PointF pieCenter, float bisectAngle, float radius,
		                                              bool isHighlighted)
		{
			// A fixed 3000 × 750 box centered two thirds of the way out along the bisector.
			RectangleF tempRect = new RectangleF(new PointF(0, 0), new SizeF(3000, 750));
			PointF offset = CalcLabelOffset(bisectAngle, radius, isHighlighted);
			PointF labelCenter = GetAnchorPoint(pieCenter, bisectAngle, 0.667F * radius, offset);
			tempRect.Location = new PointF(labelCenter.X - tempRect.Size.Width / 2, labelCenter.Y - tempRect.Size.Height / 2);
			return tempRect;
		}
		#endregion

		#region CalcOutsideLabelRect
		/// <summary>
		/// Calc the outside label size
		/// </summary>
		/// <param name="pieCenter"></param>
		/// <param name="bisectAngle"></param>
		/// <param name="radius"></param>
		/// <param name="quadrant"></param>
		/// <param name="isHighlighted"></param>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining)]
		private static RectangleF CalcOutsideLabelRect(PointF pieCenter, float bisectAngle, float radius,
		                                               PieQuadrantEnum quadrant, bool isHighlighted)
		{
			PointF offset = CalcLabelOffset(bisectAngle, radius, isHighlighted);

			RectangleF tempRect = new RectangleF(new PointF(0, 0), new SizeF(3000, 750));
			// The anchor sits at 1.2 radii, just past the rim. The box is attached by its corner
			// nearest the pie so the text extends away from it. Southwest places the box left and
			// below, Northwest left and above, Northeast right and above, and Southeast right and
			// below, since screen y grows downward.
			PointF labelCenter = GetAnchorPoint(pieCenter, bisectAngle, 1.20F * radius, offset);

			switch (quadrant)
			{
				case PieQuadrantEnum.Southwest:
					tempRect.Location = new PointF(labelCenter.X - tempRect.Size.Width,
					                               labelCenter.Y);
					break;
				case PieQuadrantEnum.Northwest:
					tempRect.Location = new PointF(labelCenter.X - tempRect.Size.Width,
					                               labelCenter.Y - tempRect.Size.Height);
					break;
				case PieQuadrantEnum.Northeast:
					tempRect.Location = new PointF(labelCenter.X,
					                               labelCenter.Y - tempRect.Size.Height);
					break;
				case PieQuadrantEnum.Southeast:
					tempRect.Location = new PointF(labelCenter.X, labelCenter.Y);
					break;
			}
			return tempRect;
		}
		#endregion

		#region CalcLabelOffset
		[MethodImpl( MethodImplOptions.NoInlining)]
		private static PointF CalcLabelOffset(float bisectAngle, float radius, bool isHighlighted)
		{
			PointF offset;

			// Only highlighted slices move their labels. With a radius of 100 and a bisector of 0
			// degrees, the offset is (25, 0).
			if (!isHighlighted)
			{
				offset = new PointF(0, 0);
			}
			else
			{
				double bisectAngleRad = WizDrawingUtilities.RadiansFromDegrees(bisectAngle);
				float nudgeX = (float)Math.Cos(bisectAngleRad) * 2f * radius * ExplodedOffset;
				float nudgeY = (float)Math.Sin(bisectAngleRad) * 2f * radius * ExplodedOffset;
				offset = new PointF(nudgeX, nudgeY);
			}

			return offset;
		}
		#endregion
        
		#region GetAnchorPoint
		/// <summary>
		/// Calc based on unexploded pie.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining)]
		private static PointF GetAnchorPoint(PointF pieCenter,
		                                     float bisectAngle,
		                                     float radius,
		                                     PointF offset)
		{
			// Projects radius units along the bisector from the center and then adds the offset.
			// Because screen y grows downward, a positive sine moves the point down, matching the
			// clockwise GDI+ angles.
			double bisectAngleRad = WizDrawingUtilities.RadiansFromDegrees(bisectAngle);
			float cosVal = Convert.ToSingle(radius * Math.Cos(bisectAngleRad) +
			                                pieCenter.X);
			float sinVal = Convert.ToSingle(radius * Math.Sin(bisectAngleRad) +
			                                pieCenter.Y);
			return new PointF(cosVal + offset.X, sinVal + offset.Y);
		}
		#endregion

		#region CalcQuadrant
		[MethodImpl( MethodImplOptions.NoInlining)]
		private static PieQuadrantEnum CalcQuadrant(float angle)
		{
			// A single wrap is applied, so 315 becomes -45, which is Northeast. Any angle still
			// outside -90 to 180 afterwards falls through to Northwest.
			if (angle > 270)
			{
				angle -= 360;
			}

			if (angle >= -90 && angle < 0)
			{
				return PieQuadrantEnum.Northeast;
			}

			if (angle >= 0 && angle < 90)
			{
				return PieQuadrantEnum.Southeast;
			}

			if (angle >= 90 && angle < 180)
			{
				return PieQuadrantEnum.Southwest;
			}

			return PieQuadrantEnum.Northwest;
		}
		#endregion

		[MethodImpl( MethodImplOptions.NoInlining)]
        private void ExplodedPiePaths()
        {
            float maxX = 0;
            float maxY = 0;
            float minX = 0;
            float minY = 0;
            foreach (PieSeries ps in seriesDisplayOrder)
            {
                if (ps.IsHighlighted)
                {
                    // The shift is diameter × ExplodedOffset along the bisector: a 200 unit
                    // diameter at 90 degrees gives (0, 25), which is straight down.
                    double bisectAngle = WizDrawingUtilities.RadiansFromDegrees(ps.StartAngle + (ps.Angle / 2f));
                    float nudgeX = (float)Math.Cos(bisectAngle) * diameter* ExplodedOffset;
                    float nudgeY = (float)Math.Sin(bisectAngle) * diameter* ExplodedOffset;

                    if (nudgeX > maxX)
                        maxX = nudgeX;
                    if (nudgeY > maxY)
                        maxY = nudgeY;
                    if (nudgeX < minX)
                        minX = nudgeX;
                    if (nudgeY < minY)
                        minY = nudgeY;

                    Matrix m = new Matrix();
                    // The translation is built through WizDrawingUtilities.Translate, using the
                    // session's metafile flag. The slice's own path is transformed in place, so
                    // this must run once per fresh set of paths from CalculateSeriesShapes;
                    // running it again would double the shift.
                    WizDrawingUtilities.Translate(Session.DrawingToEmfMetafile, m, nudgeX,
                                                  nudgeY);
                    GraphicsPath gp = ps.Shape;
                    gp.Transform(m);
                }
            }
        }

		#region CalculateDrawOrder
		[MethodImpl( MethodImplOptions.NoInlining)]
		public override void CalculateDrawOrder()
		{
			// The list is reused across calculations and refilled with the display order,
			// unchanged.
			if (linesDrawOrder == null)
			{
				linesDrawOrder = new ArrayList();
			}
			else
			{
				linesDrawOrder.Clear();
			}
			
			IEnumerator seriesEnumerator = seriesDisplayOrder.GetEnumerator();
			while (seriesEnumerator.MoveNext())
			{
				PieSeries ps = (PieSeries)seriesEnumerator.Current;
				linesDrawOrder.Add(ps);
			}
		}
		#endregion

		#region GetTickMarkLabelLocation
		[MethodImpl( MethodImplOptions.NoInlining)]
		private PointF GetTickMarkLabelLocation(TickMark tickMark, SizeF tickMarkLabelSize)
		{
			// The label is placed at the left outer margin and centered vertically on the tick
			// mark.
			float tickMarkLabelXLocation = (float)this.LeftOuterMarginChartValue;
			float tickMarkLabelYLocation = tickMark.Location.Y - tickMarkLabelSize.Height / 2;
			return new PointF(tickMarkLabelXLocation, tickMarkLabelYLocation);
		}
		#endregion

		#region Total property
		public double Total { [MethodImpl( MethodImplOptions.NoInlining)] get { return total; } }
		#endregion

		#region GetBackgroundByLocation
		[MethodImpl( MethodImplOptions.NoInlining)]
		protected override AreaStyle GetBackgroundByLocation(PointF location, WizLabel label)
		{
			AreaStyle result = null;
			// Only series labels get a slice background: the first displayed slice containing the
			// location. Anything else returns null.
			if (label.LabelType == LabelTypeEnum.Series_Label)
			{
				for (int i = 0; i < seriesDisplayOrder.Count; i++)
				{
					PieSeries dseries = (PieSeries)seriesDisplayOrder[i];
					if (WizDrawingUtilities.HitTest(dseries, location))
					{
						result = dseries.Style;
						break;
					}
				}
			}
			return result;
		}
		#endregion


		public int GlobalDataScalePow { [MethodImpl( MethodImplOptions.NoInlining)] get { return globalDataScalePow; } [MethodImpl( MethodImplOptions.NoInlining)] set { globalDataScalePow = value; } }

		/// <summary>
		/// Gets or sets the start angle.
		/// </summary>
		/// <value>The start angle.</value>
		public float StartAngle { [MethodImpl( MethodImplOptions.NoInlining)] get { return startAngle; } [MethodImpl( MethodImplOptions.NoInlining)] set { startAngle = value; } }

		#region IHideShowSeries Members

		[MethodImpl( MethodImplOptions.NoInlining)]
		public void HighlightSeries(int rowIndex, bool isHighlighted)
		{
			PieSeries ser = null;
			// The flag only records the request; the slice moves and its labels follow at the next
			// CalculateChartPicture.
			ser = (PieSeries)series[rowIndex];
			if (ser != null)
			{
				ser.IsHighlighted = isHighlighted;
			}
		}

		#endregion

		#region ICustomSeriesPattern Members

		[MethodImpl( MethodImplOptions.NoInlining)]
		public void SetCustomSeriesPattern(int rowIndex, int patternIndex)
		{
			CustomSeriesPattern(rowIndex, patternIndex);
		}
		#endregion

		#region ICustomSeriesBorder Members

		[MethodImpl( MethodImplOptions.NoInlining)]
		public void SetCustomSeriesBorder(int rowIndex, int borderStyleIndex)
		{
			// An index of 0 or below leaves the border unchanged. A positive index is looked up in
			// UI display order, and only its dash style is applied.
			if (borderStyleIndex > 0)
			{
				ISeries ser = (ISeries)series[rowIndex];
				if (ser is ICustomStyle)
				{
					LineStyle b =
						((LineStyle) LineStyle.WizardBorderLines.GetByDisplayOrderUI(borderStyleIndex));
					DashStyle dstyle = b.DashStyle;
					((ICustomStyle)ser).SetBorder(dstyle, true);
				}
			}
		}
		#endregion
    }
}
