using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Globalization;

namespace Wizard2004
{
	/// <summary>
	/// The base policy class for X-Y charts.
	/// </summary>
	[Serializable()]
	public abstract class XYChartPolicy :
		BarBubbleScatterChartPolicy,
		ILinearXAxis,		
		IAverageLines,
		ILinearYAxis,
		IFormatAxes,
		IHideShowSeries,
		IAxisBreak,
		IXYChartPolicy,
		ISeriesChart
	{
		/// <summary>
		/// A chart read back, no series to draw yet and no data sets: its axes, growth share
		/// lines, quadrant lines, normative band and growth line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected XYChartPolicy(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			this.seriesDrawOrder = new ArrayList();
			this.dataSets = new DataSets();
			this.yAxis = (LinearAxis)info.GetValue("YAxis", typeof(LinearAxis));
			this.xAxis = (LinearAxis)info.GetValue("XAxis", typeof(LinearAxis));
			this.growthShareLines = (GrowthShareLines)info.GetValue("GrowthShareLines", typeof(GrowthShareLines));
			this.quadrantLines = (QuadrantLines)info.GetValue("QuadrantLines", typeof(QuadrantLines));
			this.normativeBand = (NormativeBand)info.GetValue("NormativeBand", typeof(NormativeBand));
			this.growthLine = (WizLine)info.GetValue("GrowthLine", typeof(WizLine));
		}

		#region Serialize support

		/// <summary>
		/// Populates the serialization info with the data of this chart.
		/// </summary>
		/// <param name="info">The info.</param>
		/// <param name="content">The context.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				base.GetObjectData(info, content);
				info.AddValue("Version", 1);
				info.AddValue("YAxis", this.yAxis);
				info.AddValue("XAxis", this.xAxis);
				info.AddValue("GrowthShareLines", this.GrowthShareLines);
				info.AddValue("QuadrantLines", this.QuadrantLines);
				info.AddValue("NormativeBand", this.NormativeBand);
				info.AddValue("GrowthLine", this.GrowthLine);
			}
			catch (SerializationException)
			{
				throw;
			}
		}

		/// <summary>
		/// Check equality for the two chart policies.
		/// </summary>
		/// <param name="obj">The object to compare</param>
		/// <returns>true if they are equal</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool EqualsTo(object obj)
		{
			XYChartPolicy xyChartPolicy = obj as XYChartPolicy;

			using (EqLogger eqLogger = new EqLogger(typeof(XYChartPolicy)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);
				EqLogger.Log("y axis comparison:", this.yAxis, xyChartPolicy.yAxis);
				EqLogger.Log("PlotData eqlaity comparison:", this.xAxis, xyChartPolicy.xAxis);
				EqLogger.Log("QuadrantLines comparison:", this.GrowthShareLines, xyChartPolicy.GrowthShareLines);
				EqLogger.Log("GrowthShareLines comparison:", this.QuadrantLines, xyChartPolicy.QuadrantLines);
				EqLogger.Log("NormativeBand comparison:", this.NormativeBand, xyChartPolicy.NormativeBand);
				EqLogger.Log("Growth lines comparison:", this.GrowthLine, xyChartPolicy.GrowthLine);
			}
			return EqLogger.LastResult;
		}

		#endregion

		#region Constants

		/// <summary>  
		/// Constant ColumnIndex for x
		/// </summary>
		public const int XColumnIndex = 1;

		/// <summary> 
		/// Constant ColumnIndex for y
		/// </summary>
		public const int YColumnIndex = 2;

		/// <summary>
		/// Constant ColumnIndex for v
		/// </summary>
		public const int VColumnIndex = 3;

		/// <summary> 
		/// Constant ColumnIndex for z
		/// </summary>
		public const int ZColumnIndex = 4;

		#endregion

		#region Constructors

		/// <summary>
		/// A new X-Y chart: the label manager of X-Y charts (the bubble one, which also serves
		/// scatter charts), linear X and Y axes from DefaultXAxis and DefaultYAxis, no series to
		/// draw yet and no data sets. Quadrant, growth-share and growth lines and the normative
		/// band are made by the chart types that have them.
		/// </summary>
		protected XYChartPolicy()
		{
			this.labelManager = new BubbleChartLabelManager(this);
			this.yAxis = DefaultYAxis();
			this.xAxis = DefaultXAxis();
			this.seriesDrawOrder = new ArrayList();
			this.dataSets = new DataSets();
		}

		#endregion

		#region Instance Variables

		/// <summary> 
		/// YAxis of the plot area 
		///</summary>
		protected LinearAxis yAxis;

		/// <summary> 
		/// XAxis of the plot area 
		///</summary>
		protected LinearAxis xAxis;

		/// <summary>
		/// Quadrant Lines for chart (Both Vertical and Horizontal lines)
		/// </summary>
		private QuadrantLines quadrantLines;

		/// <summary>
		/// Normative Band for chart
		/// </summary>
		private NormativeBand normativeBand;

		/// <summary>
		/// Growth Share Lines for chart (Both Vertical and Horizontal lines)
		/// </summary>
		private GrowthShareLines growthShareLines;

		/// <summary>
		/// Growth Lines for chart 
		/// </summary>
		private WizLine growthLine;

		/// <summary>
		/// The order in which the series are drawn.
		/// </summary>
		protected System.Collections.ArrayList seriesDrawOrder;

		/// <summary>
		/// The data sets
		/// </summary>
		public DataSets dataSets;

		/// <summary>
		/// The global scale (power of ten) of the series data.
		/// </summary>
		private int globalDataScale;

		/// <summary>
		/// Whether the data sets are used.
		/// </summary>
		protected bool useDataSets;

		#endregion

		#region Properties

		/// <summary>
		/// QuadrantLines Property
		/// </summary>
		public QuadrantLines QuadrantLines
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.quadrantLines;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
				this.quadrantLines = value;
			}
		}

		/// <summary>
		/// NormativeBand Property
		/// </summary>
		public NormativeBand NormativeBand
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.normativeBand;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
				this.normativeBand = value;
			}
		}

		/// <summary>
		/// GrowthShareLines Property
		/// </summary>
		public GrowthShareLines GrowthShareLines
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.growthShareLines;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
				this.growthShareLines = value;
			}
		}

		/// <summary>
		/// Gets or sets the growth line.
		/// </summary>
		/// <value>The growth line.</value>
		public WizLine GrowthLine
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.growthLine;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
				this.growthLine = value;
			}
		}
		#endregion

		#region Abstract Methods

		/// <summary>
		/// Updates the home rects of the chart series.
		/// </summary>
		protected abstract void CalculateSeriesHomeRects();

		/// <summary>
		/// Resets the series labels for layout.
		/// </summary>
		protected abstract void ResetSeriesLabels();

		#endregion

		#region Methods

		/// <summary>
		/// Gets or sets the global series data scale.
		/// </summary>
		/// <value>
		/// The global scale of the series data.
		/// </value>
		public int GlobalDataScalePow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.globalDataScale;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.globalDataScale = value;
			}
		}

		/// <summary>
		/// Defaults the Y axis.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected LinearAxis DefaultYAxis()
		{
			return new LinearAxis(DimensionEnum.Y, false, AxisType.YAxis)
			{
				HasSeriesAssigned = true,
				IsZeroLineVisible = true
			};
		}

		/// <summary>
		/// Defaults the X axis.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected LinearAxis DefaultXAxis()
		{
			return new LinearAxis(DimensionEnum.X, false, AxisType.XAxis)
			{
				HasSeriesAssigned = true,
				IsZeroLineVisible = true
			};
		}

		/// <summary>
		/// Contains the default quadrant lines display style.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected WizLineStyle GetDefaultQuadrantLinesStyle()
		{
			return WizDrawingExtensions.GetDarkColorSubstituteWizLineStyle(this.ChartAppearance.ChartLines.QuadrantLines);
		}

		/// <summary>
		/// Contains the default growth growth lines display style.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected WizLineStyle GetDefaultGrowthGrowthLineStyle()
		{
			return WizDrawingExtensions.GetDarkColorSubstituteWizLineStyle(this.ChartAppearance.ChartLines.GrowthGrowthLines);
		}

		/// <summary>
		/// Contains the default normative band lines display style.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected WizLineStyle GetDefaultNormativeBandLinesStyle()
		{
			return WizDrawingExtensions.GetDarkColorSubstituteWizLineStyle(this.ChartAppearance.ChartLines.NormativeBandLines);
		}

		/// <summary>
		/// Contains the default growth share lines display style.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected WizLineStyle GetDefaultGrowthShareLinesStyle()
		{
			return WizDrawingExtensions.GetDarkColorSubstituteWizLineStyle(this.ChartAppearance.ChartLines.GrowthShareLines);
		}

		/// <summary>
		/// Gets the validator for the chart spreadsheet data.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override SpreadSheetValidator GetDataValidator()
		{
			return new SpreadSheetValidator()
			{
				DisplayNegativesRed = false,
				ShowWarningsInStatusBar = true,
				ShowMessageBox = true,
				ValidatorOn = true
			};
		}

		/// <summary>
		/// Updates the label display.
		/// </summary>
		/// <param name="refresh">if set to <c>true</c> [refresh].</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void UpdateLabelDisplay(bool refresh)
		{
			try
			{
				SeriesLabelDisplayEnum tmp = this.seriesLabelDisplay;
				switch (tmp)
				{
					case SeriesLabelDisplayEnum.ShowAll:
						this.RefreshSeriesLabelDisplay(refresh, true, false);
						break;
					case SeriesLabelDisplayEnum.HideAll:
						this.RefreshSeriesLabelDisplay(true, false, false);
						break;
					default:
						this.SetDefaultLabelDisplay();
						// Any other display mode is first reset to the default. The method then
						// calls itself once with refresh = true. This ends only if
						// SetDefaultLabelDisplay leaves the mode at ShowAll or HideAll.
						this.UpdateLabelDisplay(true);
						break;
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Creates a segment for the specified cell.
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="columnIndex"></param>
		/// <param name="text"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ISegment CreateSegment(int rowIndex, int columnIndex, string text, double val)
		{
			return new Segment(rowIndex, columnIndex, text, val);
		}

		/// <summary>
		/// Deselect all chart objects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DeselectAllChartObjects()
		{
			base.DeselectAllChartObjects();
			yAxis.Selected = false;
			xAxis.Selected = false;
			yAxis.AxisBreaks.ClearSelection();
			xAxis.AxisBreaks.ClearSelection();
		}

		/// <summary>
		/// Gets a value indicating whether the chart has non-label and non-legend chart objects selected.
		/// </summary>
		/// <value>
		/// <c>true</c> if [non label and legend chart objects selected]; otherwise, <c>false</c>.
		/// </value>
		public override bool NonLabelAndLegendChartObjectsSelected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (base.NonLabelAndLegendChartObjectsSelected)
				{
					return true;
				}
				if (yAxis.Selected || xAxis.Selected)
				{
					return true;
				}
				if (yAxis.AxisBreaks.Selected != null)
				{
					return true;
				}
				return xAxis.AxisBreaks.Selected != null;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance has a non-label chart object selected.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance has non-label chart objects selected; otherwise, <c>false</c>.
		/// </value>
		public override bool NonLabelChartObjectsSelected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (base.NonLabelChartObjectsSelected)
				{
					return true;
				}
				if (yAxis.Selected || xAxis.Selected)
				{
					return true;
				}
				if (yAxis.AxisBreaks.Selected != null)
				{
					return true;
				}
				return xAxis.AxisBreaks.Selected != null;
			}
		}

		/// <summary>
		/// Hit tests the series, topmost first.
		/// </summary>
		/// <param name="pt"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ISelectable HitTestSegments(PointF pt)
		{
			// The list is reversed from the draw order, so the series drawn last, which is on top,
			// is hit first. A copy is reversed, so seriesDrawOrder itself keeps its order.
			ArrayList arrayList = new ArrayList(this.seriesDrawOrder);
			arrayList.Reverse();
			return WizDrawingUtilities.HitTestObjects(pt, arrayList);
		}

		/// <summary>
		/// Tests whether the label rect intersects a chart object.
		/// </summary>
		/// <param name="lbl">The label.</param>
		/// <returns>
		/// <c>true</c> if the label intersects another label or a series; <c>false</c> if it does not
		/// or if it lies outside the plot area.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IntersectsChartObject(IWizLabel lbl)
		{
			RectangleF lblRect = lbl.LabelRect;
			RectangleF plotAreaRect = this.chartLayout.ChartPlotAreaRect;
			// A label that is not fully inside the plot area counts as not intersecting. Callers
			// get false both for "clear" and for "outside".
			if (!plotAreaRect.Contains(lblRect))
			{
				return false;
			}
			if (this.labelManager.IntersectsALabel(lbl))
			{
				return true;
			}
			foreach (ISeriesPlotData data in this.seriesDisplayOrder)
			{
				if (data.Intersects(lbl.LabelRect))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Tests the point against the chart and selects the axis that was hit.
		/// </summary>
		/// <param name="pt">The point to be tested</param>
		/// <returns>True if a hit occurred</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool HitTestChart(PointF pt)
		{
			if (base.HitTestChart(pt))
			{
				return true;
			}
			// Selected labels or segments take precedence. The axes are not hit-tested and keep
			// their selection.
			if (Wizard2004.LabelManager.SelectedLabels.Count > 0)
			{
				return false;
			}
			if (selectedSegments.Count != 0)
			{
				return false;
			}
			// Both axes are deselected before testing, so a click that misses them clears any
			// earlier axis selection.
			yAxis.Selected = false;
			xAxis.Selected = false;
			if (WizDrawingUtilities.HitTest(yAxis, pt))
			{
				// Deselecting everything first makes an axis selection exclusive. If
				// yAxis.Selected were set before this call, it would be cleared again.
				DeselectAllChartObjects();
				yAxis.Selected = true;
				yAxis.SetContextMenu();
				return true;
			}
			if (WizDrawingUtilities.HitTest(xAxis, pt))
			{
				DeselectAllChartObjects();
				xAxis.Selected = true;
				xAxis.SetContextMenu();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Updates the series, the segments, the displayed series and the legend.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void UpdateChartObjects()
		{
			// The order matters: series first, then the values read into them, then the displayed
			// list filtered on those values, then the legend built from that list.
			UpdateSeries();
			UpdateSegments();
			GetSeriesForDisplay();
			RefreshLegendSeries();
		}

		/// <summary>
		/// Of the chart objects, only TableChart and MatrixOfBubbleCharts policies support modifying the range names.
		/// The underlying ChartDataArray module doesn't track named ranges that only reference chart elements, e.g., Chart1_Series1_Labels.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ArrayList GetNamedRamgedObjects()
		{
			return null;
		}

		/// <summary>
		/// Gets the cell value.
		/// </summary>
		/// <param name="rowIndex">Index of the row.</param>
		/// <param name="colIndex">Index of the col.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected object GetCellValue(int rowIndex, int colIndex)
		{
			DataCell cell = this.chartDataArray[rowIndex, colIndex];
			if (cell != null)
			{
				return cell.Value;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Returns a double value for the specified cell value.
		/// </summary>
		/// <remarks>
		/// A date is returned as its day number counted from 1900-01-01 plus two.
		/// A value that is not numeric is read as a date when useDates is set, otherwise NaN is returned.
		/// </remarks>
		/// <param name="val">The cell value.</param>
		/// <param name="useDates">if set to <c>true</c> this value will be returned as a date.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double GetValue(object val, bool useDates)
		{
			double v = double.NaN;
			if (val == null)
			{
				return v;
			}
			try
			{
				if (val is System.DateTime)
				{
					// DateTime is turned into a day serial: the whole days since 1900-01-01, plus
					// 2. Example: 1900-01-03 gives 2 + 2 = 4. Partial days are dropped because
					// TimeSpan.Days truncates.
					v = ((DateTime)val - new System.DateTime(1900, 1, 1)).Days + 2;
				}
				else
				{
					try
					{
						// Numbers and numeric strings are parsed with the invariant culture, so
						// "1.5" reads as 1.5 whatever the user's locale. A string that is not
						// numeric throws here and falls through to the date attempt below.
						v = Convert.ToDouble(val, CultureInfo.InvariantCulture);
					}
					catch
					{
						if (useDates)
						{
							// Convert.ToDateTime uses the current culture, unlike the numeric
							// parse above. A string that is neither a number nor a date throws,
							// and the outer catch turns that into NaN.
							val = Convert.ToDateTime(val);
							v = ((DateTime) val - new System.DateTime(1900, 01, 01)).Days + 2;
						}
						else
						{
							v = double.NaN;
						}
					}
				}
			}
			catch
			{
				// Any failure, including an invalid date string, gives NaN instead of an
				// exception. Callers see such cells as missing values.
				v = double.NaN;
			}
			return v;
		}

		/// <summary>
		/// Updates the segments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void UpdateSegments()
		{
			// Each axis has its own scale power. The V value uses the chart-level
			// GlobalDataScalePow. A power of 0 means the values are left as they are.
			bool xDataScaled = this.xAxis.GlobalDataScalePow != 0;
			bool yDataScaled = this.yAxis.GlobalDataScalePow != 0;
			bool zDataScaled = this.GlobalDataScalePow != 0;
			float xScale = (float)Math.Pow(10, (double)this.xAxis.GlobalDataScalePow);
			float yScale = (float)Math.Pow(10, (double)this.yAxis.GlobalDataScalePow);
			float zScale = (float)Math.Pow(10, (double)this.GlobalDataScalePow);
			bool firstRow = true;
			bool xContainsDates = false;
			bool yContainsDates = false;
			try
			{
				bool allDefaultLabels = true;
				foreach (ISeriesPlotData data in this.series.Values)
				{
					object val = null;
					double x = double.NaN;
					double y = double.NaN;
					val = GetCellValue(data.RowIndex, XColumnIndex);
					// Only the first series row decides whether the X column holds dates. Later
					// rows are parsed as dates only if that first cell was a DateTime. The axis
					// takes its number format from the first cell's format.
					if (firstRow && val is DateTime)
					{
						xContainsDates = true;
						DataCell cell = this.chartDataArray[data.RowIndex, XColumnIndex];
						// cell is not null here, because GetCellValue returned a DateTime from
						// this same cell.
						this.xAxis.NumberFormat.CustomFormat = cell.CellFormat.ToString();
					}
					x = GetValue(val, xContainsDates);
					// Scaling divides by 10^pow. Example: pow 3 and a cell of 25000 give x = 25.
					// Date serials are never scaled, because that would break the date axis.
					if (xDataScaled && !xContainsDates)
					{
						x = x / xScale;
					}
					val = GetCellValue(data.RowIndex, YColumnIndex);
					if (firstRow && val is DateTime)
					{
						yContainsDates = true;
						DataCell cell = this.chartDataArray[data.RowIndex, YColumnIndex];
						this.yAxis.NumberFormat.CustomFormat = cell.CellFormat.ToString();
					}
					y = GetValue(val, yContainsDates);
					if (yDataScaled && !yContainsDates)
					{
						y = y / yScale;
					}
					data.UpdateLocation(x,y);

					val = GetCellValue(data.RowIndex, VColumnIndex);
					try
					{
						// The V value is only rescaled when a scale is set and the cell parses as
						// a number. Otherwise the raw cell object, which may be text or null, is
						// passed on unchanged.
						if (val != null && zDataScaled)
						{
							double zTemp;
							if (double.TryParse(val.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out zTemp))
							{
								val = zTemp / zScale;
							}
						}
					}
					catch
					{
					}

					data.UpdateValue(val);

					if (this is BubbleChartPolicy)
					{
						string labelText = null;
						// The label comes from the Z column only when the sheet has a column
						// beyond index 4. ColumnCount is compared with >, so a sheet whose last
						// column is Z at index 4 is never read here.
						if (this.chartDataArray.ColumnCount > ZColumnIndex)
						{
							val = GetCellValue(data.RowIndex, ZColumnIndex);
							if (val != null)
							{
								string str = val.ToString().Trim();
								if (str != "")
								{
									labelText = str;
								}
							}
						}

						if (labelText == null)
						{
							// A blank or missing label gets a generated name that is unique per
							// row. Such rows are counted as default labels, which affects
							// UseDataSets below.
							labelText = "bubbleChartSeries" + data.RowIndex;
						}
						else
						{
							allDefaultLabels = false;
						}
						((BubbleSeries) data).UpdateDataSet(labelText);
					}
					firstRow = false;
				}
				// after the loop is completed, set the UseDataSets flag accordingly
				if (this is BubbleChartPolicy)
				{
					((BubbleChartPolicy) this).UseDataSets = !allDefaultLabels;
				}
				// The axes are set after the loop because the date flags are only known once the
				// first row has been read. When an axis does not use dates, a date format left
				// over from earlier data is cleared.
				this.xAxis.UseDates = xContainsDates;
				if (!xAxis.UseDates)
				{
					this.xAxis.NumberFormat.CustomFormat = null;
				}
				this.yAxis.UseDates = yContainsDates;
				if (!yAxis.UseDates)
				{
					this.yAxis.NumberFormat.CustomFormat = null;
				}
			}
			catch (Exception ex)
			{
				Shell.Logger.LogError("UpdateSegments:", ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// Builds the list of the series to display.
		/// </summary>
		/// <remarks>
		/// Only series with drawable data that are valid for the axes are taken; the list is sorted by row in descending order.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetSeriesForDisplay()
		{
			seriesDisplayOrder = new ArrayList();
			foreach (DataPointSeries dataSeries in this.series.Values)
			{
				dataSeries.RefreshSeriesData();
				// Series whose values are not positive on a log axis are left out of the display
				// list and so are never plotted. Calling RefreshSeriesData before the checks makes
				// them see the current values.
				if (dataSeries.HasDrawableData() && ValidateX(dataSeries.XValue) && ValidateY(dataSeries.YValue))
				{
					seriesDisplayOrder.Add(dataSeries);
				}
			}
			// The sort is descending by row, which sets both the display order and, through
			// CalculateDrawOrder, the drawing order. The last row ends up drawn first.
			seriesDisplayOrder.Sort(new RowComparer(MGSortOrder.Descending));
		}

		/// <summary>
		/// Validates for log axes.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected bool ValidateForLogAxes(out string message)
		{
			message = "";
			bool hasXLogAxis = xAxis is LogAxis;
			bool hasYLogAxis = yAxis is LogAxis;
			// Data is only checked against an axis that is currently logarithmic. A linear axis
			// accepts any value.
			if (hasXLogAxis && !ValidateDataForXAxis(out message))
			{
				return false;
			}
			if (hasYLogAxis && !ValidateDataForYAxis(out message))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Validates the X axis data.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ValidateDataForXAxis(out string message)
		{
			message = "";
			for (int i = 0; i < series.Count; i++)
			{
				ISeriesPlotData data = (ISeriesPlotData)series.GetByIndex(i);
				// This checks every series, not just the displayed ones. A single non-positive
				// value fails a log axis. NaN passes here.
				if (ValidateX(data.XValue)) continue;
				message = Resources.X_values_in_0_charts_must_be_g;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Validates the Y axis data.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ValidateDataForYAxis(out string message)
		{
			message = "";
			for (int i = 0; i < series.Count; i++)
			{
				ISeriesPlotData data = (ISeriesPlotData)series.GetByIndex(i);
				if (ValidateY(data.YValue)) continue;
				message = Resources.Y_values_in_0_charts_must_be_g;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Validates that the segments are all within axis limits
		/// </summary>
		/// <param name="message">The message.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected bool ValidateDataPositions(out string message)
		{
			message = "";
			// When both scales are automatic, every point fits by definition. Only a fixed,
			// user-set scale needs checking.
			if (xAxis.IsScaleComputed && yAxis.IsScaleComputed)
			{
				return true;
			}
			// The warning is set before the loop so an early return carries it. It is cleared
			// again when every displayed series fits.
			message = WizardResourceManager.String("Scaled_series_will_not_be_emitt");
			for (int i = 0; i < seriesDisplayOrder.Count; i++)
			{
				ISeriesPlotData scaledData = (ISeriesPlotData)seriesDisplayOrder[i];
				if (!xAxis.IsScaleComputed && !scaledData.ValidXValue(xAxis.ScaleMinValue, xAxis.ScaleMaxValue))
				{
					return false;
				}
				if (!yAxis.IsScaleComputed && !scaledData.ValidYValue(yAxis.ScaleMinValue, yAxis.ScaleMaxValue))
				{
					return false;
				}
			}
			message = "";
			return true;
		}

		/// <summary>
		/// Validates the spread sheet data for the X and Y axes.
		/// Overrides the base class Validate method when data is changed.
		/// </summary>
		///<param name="message">Returns an error message if any</param>
		///<returns>True if data are valid</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool ValidateSpreadSheetData(out string message)
		{
			message = "";
			if (!ValidateForLogAxes(out message))
			{
				return false;
			}
			if (!ValidateDataPositions(out message))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Creates the chart data from the series and segments of this chart.
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override ChartData CreateDataArrayFromExistingChart()
		{
			ChartData chartData = new ChartData();
			DataCell[,] dataArray = null;
			try
			{
				long maxRowIndex;
				long maxColIndex;
				ChartPolicy.GetMaxRowColumnIndex(this.series.Values, this.segments.Values, out maxRowIndex, out maxColIndex);
				// The column count is fixed at 4 whatever GetMaxRowColumnIndex reports, so columns
				// 0 to 3 fit. A cell at ZColumnIndex (4) would throw, and the catch would leave
				// the array partly filled.
				maxColIndex = 4L;
				dataArray = new DataCell[maxRowIndex + 1, maxColIndex];
				foreach (ICellData data in this.series.Values)
				{
					dataArray[data.RowIndex, data.ColumnIndex] = new DataCell(data.RowIndex, data.ColumnIndex, string.Empty, data.Text);
				}
				foreach (ISegment segment in this.segments.Values)
				{
					dataArray[segment.RowIndex, segment.ColumnIndex] = new DataCell(segment.RowIndex, segment.ColumnIndex, segment.Text, segment.Value);
				}
			}
			catch (Exception ex)
			{
				Shell.Logger.LogError("XYChartPolicy:CreateDataArrayFromExistingChart", ex.Message);
			}
			finally
			{
				// The array is assigned even after a failure, so the caller may get partial data
				// or null. Errors are logged, not thrown.
				chartData.Data = dataArray;
			}
			return chartData;
		}

		/// <summary>
		/// Used to calculate the axes for any XYChartPolicy (BubbleChartPolicy, ScatterChartPolicy).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CalculateAxes()
		{
			// The scale values are cloned before CalculateAxis and cleaned afterwards. The two
			// calls must stay paired, with the calculations between them.
			YAxis.CloneScaleValues();
			XAxis.CloneScaleValues();
			ISeriesPlotData[] seriesData = GetSeriesForAxisCalculation();
			ISeriesPlotData[] seriesList = (ISeriesPlotData[])seriesDisplayOrder.ToArray(typeof(ISeriesPlotData));
			yAxis.CalculateAxis(seriesData, ChartPlotAreaRect, seriesList);
			xAxis.CalculateAxis(seriesData, ChartPlotAreaRect, seriesList);
			// Each axis's breaks are sized from the other axis's length, so both axes must be
			// calculated before this.
			yAxis.AxisBreaks.SetResizeWidth(xAxis.Length);
			xAxis.AxisBreaks.SetResizeWidth(yAxis.Length);
			CalculateAxisOffsets();
			CalculateChartAdornments();
			yAxis.CleanClonedScaleValues();
			this.xAxis.CleanClonedScaleValues();
		}

		/// <summary>
		/// Gets the series data used for axis calculation.
		/// Called from CalculateAxes()
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual ISeriesPlotData[] GetSeriesForAxisCalculation()
		{
			return (ISeriesPlotData[])seriesDisplayOrder.ToArray(typeof(ISeriesPlotData));
		}

		/// <summary>
		/// Calculates the axis offsets.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CalculateAxisOffsets()
		{
		}

		/// <summary>
		/// Called from CalculateAxes()
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CalculateChartAdornments()
		{
			CalculateQuadrantLines();
		}

		/// <summary>
		/// Calculates the normative band.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CalculateNormativeBand()
		{
			if (this.NormativeBand == null)
			{
				return;
			}
			if (!this.NormativeBand.CanDisplay(this.seriesDisplayOrder))
			{
				return;
			}
			if (this.NormativeBand.Automatic)
			{
				bool oldNormativeVisible = this.NormativeBand.Visible;
				this.NormativeBand.Calculate(this.seriesDisplayOrder);
				if (oldNormativeVisible && !this.NormativeBand.Visible)
				{
					// The warning appears only when an automatic recalculation hides a band that
					// was visible before. The wording depends on whether the chart is in preview.
					if (!inPreview)
					{
						Shell.SysMessage.DisplayWarningMessage(WizardResourceManager.String("NormativeBand_Hidden_Warning"), null);
					}
					else
					{
						Shell.SysMessage.DisplayWarningMessage(WizardResourceManager.String("NormativeBand_Hidden_Preview_Warning"), null);
					}
				}
			}
			// Both band lines are offset by the same amount from the centre intercept, so the band
			// is symmetric about the fitted line.
			double calcLineOffset = this.GetOffsetIntercept(this.NormativeBand.Slope, this.NormativeBand.Intercept, this.NormativeBand.Width);
			CreateGraphLine(this.NormativeBand.Line1, this.NormativeBand.Slope, this.NormativeBand.Intercept + calcLineOffset);
			CreateGraphLine(this.NormativeBand.Line2, this.NormativeBand.Slope, this.NormativeBand.Intercept - calcLineOffset);
		}

		/// <summary>
		/// Gets or sets the quadrant lines style.
		/// </summary>
		public WizLineStyle QuadrantLinesStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.QuadrantLines != null)
				{
					return this.QuadrantLines.Style;
				}
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (this.QuadrantLines != null)
				{
					this.QuadrantLines.Style = value;
				}
			}
		}

		/// <summary>
		/// Calculates the quadrant lines.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CalculateQuadrantLines()
		{
			if (this.QuadrantLines == null)
			{
				return;
			}
			if (this.QuadrantLines.HorizontalLine.Visible)
			{
				// The stored value is replaced with the axis-adjusted value, so the line value
				// persists in its clamped form.
				this.QuadrantLines.HorizontalLine.Value = yAxis.AdjustValue(this.QuadrantLines.HorizontalLine.Value);
				float yLoc = this.yAxis.GetYLocationOfValue(this.QuadrantLines.HorizontalLine.Value, false);
				this.QuadrantLines.HorizontalLine.SetPoints(new PointF(this.xAxis.StartPoint.X, yLoc),
					new PointF(this.xAxis.EndPoint.X, yLoc));
			}
			if (this.QuadrantLines.VerticalLine.Visible)
			{
				this.QuadrantLines.VerticalLine.Value = xAxis.AdjustValue(this.QuadrantLines.VerticalLine.Value);
				float x = xAxis.GetXLocationOfValue(this.QuadrantLines.VerticalLine.Value);
				this.QuadrantLines.VerticalLine.SetPoints(new PointF(x, this.yAxis.StartPoint.Y),
					new PointF(x, this.yAxis.EndPoint.Y));
			}
		}

		/// <summary>
		/// Calculates the growth share lines.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CalculateGrowthShareLines()
		{
			if (this.GrowthShareLines == null)
			{
				return;
			}
			PointF start = new PointF();
			PointF end = new PointF();
			this.GrowthShareLines.HorizontalLine.Value = this.yAxis.AdjustValue(this.GrowthShareLines.HorizontalLine.Value);
			start.X = this.yAxis.StartPoint.X;
			start.Y = this.yAxis.GetYLocationOfValue(this.GrowthShareLines.HorizontalLine.Value, false);
			end.X = this.xAxis.EndPoint.X;
			end.Y = start.Y;
			this.GrowthShareLines.HorizontalLine.SetPoints(start, end);

			this.GrowthShareLines.VerticalLine.Value = this.xAxis.AdjustValue(this.GrowthShareLines.VerticalLine.Value);
			start.X = this.xAxis.GetXLocationOfValue(this.GrowthShareLines.VerticalLine.Value);
			start.Y = this.yAxis.StartPoint.Y;
			end.X = start.X;
			end.Y = this.yAxis.EndPoint.Y;
			this.GrowthShareLines.VerticalLine.SetPoints(start, end);

			this.GrowthShareLines.CompetitiveLine.Value = this.xAxis.AdjustValue(this.GrowthShareLines.CompetitiveLine.Value);
			start.X = this.xAxis.GetXLocationOfValue(this.GrowthShareLines.CompetitiveLine.Value);
			start.Y = this.xAxis.StartPoint.Y;
			end.X = start.X;
			// The competitive line goes from the x axis up only to the horizontal growth-share
			// line. That horizontal line must be placed first, as above.
			end.Y = this.GrowthShareLines.HorizontalLine.StartPoint.Y;
			this.GrowthShareLines.CompetitiveLine.SetPoints(start, end);
		}

		/// <summary>
		/// Calculates the draw order, the axes and the series, then the rest of the chart picture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CalculateChartPicture()
		{
			// The draw order copies seriesDisplayOrder. Axes must be computed before series
			// positions, because locations come from the axis scales.
			CalculateDrawOrder();
			CalculateAxes();
			CalculateSeries();
			base.CalculateChartPicture();
		}

		/// <summary>
		/// Calculates the location of each displayed series.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CalculateSeries()
		{
			PointF location = new PointF(Single.NaN, Single.NaN);
			foreach (ISeriesPlotData series in seriesDisplayOrder)
			{
				location.Y = this.yAxis.GetYLocationOfValue(series.YValue, false);
				location.X = this.xAxis.GetXLocationOfValue(series.XValue);
				series.CalculateSeries(location);
				// The label home is reset to the default after every calculation, so manual label
				// positions are not kept here.
				series.LabelHomeRect = series.DefaultLabelRect;
			}
		}

		/// <summary>
		/// Called by policies for conversion
		/// </summary>
		/// <param name="originalChart"></param>
		/// <param name="prm"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm)
		{
			base.PostConversion(originalChart, prm);
			if (originalChart is XYChartPolicy)
			{
				this.UpdateLinearAxisProperties(originalChart, new DimensionEnum[] {DimensionEnum.Y, DimensionEnum.X}, true, true);
			}
			Session.AutoFitColumnHeaders = true;
			return true;
		}
		#endregion

		#region Drawing

		/// <summary>
		/// Draws the quadrant lines.
		/// </summary>
		/// <param name="g">The g.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void DrawQuadrantLines(Graphics g)
		{
			try
			{
				if (this.QuadrantLines != null)
				{
					if (QuadrantLinesAvailable)
					{
						this.QuadrantLines.Draw(g);
					}
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		/// <summary>
		/// Draws the growth growth line.
		/// </summary>
		/// <param name="g">The g.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void DrawGrowthGrowthLine(Graphics g)
		{
			try
			{
				if (GrowthLine != null)
				{
					using (System.Drawing.Pen pen = WizDrawingExtensions.GetPen(GetDefaultGrowthGrowthLineStyle()))
					{
						this.GrowthLine.Draw(g, pen);
					}
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		/// <summary>
		/// Draws the normative band.
		/// </summary>
		/// <param name="g">The g.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void DrawNormativeBand(Graphics g)
		{
			try
			{
				if (this.NormativeBand != null)
				{
					this.NormativeBand.Draw(g, GetDefaultNormativeBandLinesStyle(), this.ChartAppearance.NormativeBandPathColor);
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		/// <summary>
		/// Draws the growth share lines.
		/// </summary>
		/// <param name="g">The g.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void DrawGrowthShareLines(Graphics g)
		{
			try
			{
				if (this.GrowthShareLines != null)
				{
					using (System.Drawing.Pen pen = WizDrawingExtensions.GetPen(GetDefaultGrowthShareLinesStyle()))
					{
						this.GrowthShareLines.Draw(g, pen);
					}
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		/// <summary>
		/// Draws the series in draw order.
		/// </summary>
		/// <param name="g"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawSeries(Graphics g)
		{
			foreach (ISelectable selectable in this.seriesDrawOrder)
			{
				try
				{
					selectable.Draw(g);
				}
				catch (Exception ex)
				{
					WizDrawingUtilities.DrawingError(ex);
				}
			}
		}

		/// <summary>
		/// Draws the chart objects.
		/// </summary>
		/// <param name="g">The g.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DrawChartObjects(Graphics g)
		{
			LinearAxis firstAxis, secondAxis;
			try
			{
				if (this.yAxis.Selected)
				{
					// The selected axis is drawn second, so it sits on top of the other axis.
					secondAxis = this.yAxis;
					firstAxis = this.xAxis;
				}
				else
				{
					secondAxis = this.xAxis;
					firstAxis = this.yAxis;
				}
				// Paint order runs from back to front: grid, reference lines, borders, zero lines,
				// axes, series, then axis breaks over the series.
				this.yAxis.DrawGridLines(g);
				this.xAxis.DrawGridLines(g);
				DrawGrowthShareLines(g);
				DrawQuadrantLines(g);
				DrawGrowthGrowthLine(g);
				DrawNormativeBand(g);
				this.DrawChartBorders(g);
				this.yAxis.DrawZeroLine(g, this.xAxis.StartPoint);
				this.xAxis.DrawZeroLine(g, this.yAxis.StartPoint);
				firstAxis.Draw(g, !inPreview);
				secondAxis.Draw(g, !inPreview);
				this.DrawSeries(g);
				yAxis.DrawBreaksOnAxes(g);
				this.xAxis.DrawBreaksOnAxes(g);
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		/// <summary>
		/// Draws the selected chart objects.
		/// </summary>
		/// <param name="g">The g.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DrawSelectedChartObjects(Graphics g)
		{
			try
			{
				foreach (ISelectable selectable in this.seriesDrawOrder)
				{
					try
					{
						if (selectable.Selected)
						{
							selectable.DrawSelectionMarkers(g);
						}
					}
					catch (Exception ex)
					{
						WizDrawingUtilities.DrawingError(ex);
					}
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		/// <summary>
		/// Draws the labels.
		/// </summary>
		/// <param name="g">The g.</param>
		/// <param name="labelsToDraw">The labels to draw.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			this.xAxis.DrawLabels(g, labelsToDraw);
			this.yAxis.DrawLabels(g, labelsToDraw);
			try
			{
				foreach (ISeriesLabel seriesLabel in this.seriesDrawOrder)
				{
					seriesLabel.DrawLabels(g, labelsToDraw);
				}
			}
			catch (Exception ex)
			{
				WizDrawingUtilities.DrawingError(ex);
			}
		}

		/// <summary>
		/// Draws the chart borders.
		/// </summary>
		/// <param name="g">The g.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void DrawChartBorders(Graphics g)
		{
			if (this.chartBorder == null)
			{
				return;
			}
			GraphicsPath borderPath = new GraphicsPath();
			// Only the top and right borders are drawn here. The left and bottom edges are where
			// the axes are drawn.
			if (this.chartBorder.Top.Visible)
			{
				borderPath.AddLine(this.chartLayout.ChartPlotAreaRect.Location,
									new PointF(this.chartLayout.ChartPlotAreaRect.Right,
												this.chartLayout.ChartPlotAreaRect.Top));
			}
			if (this.chartBorder.Right.Visible)
			{
				borderPath.AddLine(new PointF(this.chartLayout.ChartPlotAreaRect.Right,
											this.chartLayout.ChartPlotAreaRect.Top),
					new PointF(this.chartLayout.ChartPlotAreaRect.Right,
											this.chartLayout.ChartPlotAreaRect.Bottom));
			}
			if (borderPath.PointCount > 0)
			{
				this.chartBorder.Draw(g, borderPath, false);
			}
		}

		#endregion

		#region XAxis and YAxis

		/// <summary>
		/// Gets the Y axis.
		/// </summary>
		public LinearAxis YAxis
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.yAxis; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.yAxis = value; }
		}

		/// <summary>
		/// Gets the X axis.
		/// </summary>
		public LinearAxis XAxis
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.xAxis;  }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.xAxis = value; }
		}

		/// <summary>
		/// Calculates the draw order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CalculateDrawOrder()
		{
			this.seriesDrawOrder = new ArrayList(this.seriesDisplayOrder);
		}

		/// <summary>
		/// Gets the line offset intercept. NB: This method should only be called from UI or Engine XYChartPolicy
		/// code where the scale values are valid and don't require validation
		/// </summary>
		/// <param name="slope">The slope.</param>
		/// <param name="intercept">The intercept.</param>
		/// <param name="offset">The offset.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double GetOffsetIntercept(double slope, double intercept, double offset)
		{
			double tickWidthPercent = 0;
			// The ratio of y to x units per tick converts the offset into the other axis's units.
			// The result is sqrt((slope*t)^2 + offset^2). Example: slope 1, offset 1, equal tick
			// units gives sqrt(2) ≈ 1.414.
			tickWidthPercent = offset * this.yAxis.GetUnitsPerTickMark() / this.xAxis.GetUnitsPerTickMark();
			return Math.Sqrt(slope * tickWidthPercent * (slope * tickWidthPercent) + offset * offset);
		}

		/// <summary>
		/// Calculates the point of the line at the specified x value, with the y value clamped to the y axis scale
		/// </summary>
		/// <param name="x"></param>
		/// <param name="slope"></param>
		/// <param name="intercept"></param>
		/// <param name="xVal"></param>
		/// <param name="yVal"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateLine(double x, double slope, double intercept, out double xVal, out double yVal)
		{
			yVal = CalculateYOnLine(x, slope, intercept);
			// y is clamped to the y scale, and x is then solved back from the clamped y, so the
			// returned point stays on the line inside the scale.
			if (slope >= 0)
			{
				if (yVal < yAxis.ScaleMinValue)
				{
					yVal = yAxis.ScaleMinValue;
				}
				if (yVal > yAxis.ScaleMaxValue)
				{
					yVal = yAxis.ScaleMaxValue;
				}
			}
			else
			{
				if (yVal > yAxis.ScaleMaxValue)
				{
					yVal = yAxis.ScaleMaxValue;
				}
				if (yVal < yAxis.ScaleMinValue)
				{
					yVal = yAxis.ScaleMinValue;
				}
			}
			// A slope within about ±1e-4 counts as flat. x is kept as given, to avoid dividing by
			// a near-zero slope.
			if (slope < 9.999999747378752E-05 && slope > -9.999999747378752E-05)
			{
				xVal = x;
				return;
			}
			if (this.yAxis is LogAxis)
			{
				// On a log y axis the line is linear in log10(y), so the inverse uses log10. A log
				// x axis maps the result back with 10^x.
				xVal = (Math.Log10(yVal) - intercept) / slope;
			}
			else
			{
				xVal = (yVal - intercept) / slope;
			}
			if (this.xAxis is LogAxis)
			{
				xVal = WizardMath.Exp10(xVal);
			}
		}

		/// <summary>
		/// Calculates the line's x value at the specified y value
		/// </summary>
		/// <param name="y"></param>
		/// <param name="slope"></param>
		/// <param name="intercept"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double CalculateXOnLine(double y, double slope, double intercept)
		{
			double x;
			if (this.yAxis is LogAxis)
			{
				x = (Math.Log10(y) - intercept) / slope;
			}
			else
			{
				x = (y - intercept) / slope;
			}
			if (this.xAxis is LogAxis)
			{
				x = WizardMath.Exp10(x);
			}
			return x;
		}

		/// <summary>
		/// Calculates the line's y value at the specified x value
		/// </summary>
		/// <param name="x"></param>
		/// <param name="slope"></param>
		/// <param name="intercept"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double CalculateYOnLine(double x, double slope, double intercept)
		{
			double y;
			if (this.xAxis is LogAxis)
			{
				// On a log x axis the line is in log10(x), and on a log y axis the result is 10^y.
				// Example: slope 1, intercept 0, both axes log, x = 100 gives y = 100.
				y = slope * Math.Log10(x) + intercept;
			}
			else
			{
				y = slope * x + intercept;
			}
			if (this.yAxis is LogAxis)
			{
				y = WizardMath.Exp10(y);
			}
			return y;
		}

		/// <summary>
		/// Gets the point on line.
		/// </summary>
		/// <param name="x">The x.</param>
		/// <param name="slope">The slope.</param>
		/// <param name="intercept">The intercept.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private PointF GetPointOnLine(double x, double slope, double intercept)
		{
			double yVal;
			double xVal;
			CalculateLine(x, slope, intercept, out xVal, out yVal);
			PointF location = new PointF();
			location.X = this.xAxis.GetXLocationOfValue(xVal);
			location.Y = this.yAxis.GetYLocationOfValue(yVal, false);
			return location;
		}

		/// <summary>
		/// Sets the points of the regression line between its maximum and minimum x values.
		/// </summary>
		/// <param name="line">The line.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CreateGraphLine(RegressionLine line)
		{
			double maxX = line.MaxX;
			double minX = line.MinX;
			line.SetPoints(GetPointOnLine(maxX, line.Slope, line.Intercept), GetPointOnLine(minX, line.Slope, line.Intercept));
		}

		/// <summary>
		/// Sets the points of the line across the x axis scale, or hides the line when it lies outside the y axis scale.
		/// </summary>
		/// <param name="line">The line.</param>
		/// <param name="slope">The slope.</param>
		/// <param name="intercept">The intercept.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CreateGraphLine(WizLine line, double slope, double intercept)
		{
			double xMin = xAxis.ScaleMinValue;
			double xMax = xAxis.ScaleMaxValue;
			double yAtMin;
			double yAtMax;
			double yLineMin = CalculateYOnLine(xMin, slope, intercept);
			double yLineMax = CalculateYOnLine(xMax, slope, intercept);
			CalculateLine(xMin, slope, intercept, out xMin, out yAtMin);
			CalculateLine(xMax, slope, intercept, out xMax, out yAtMax);
			if (slope >= 0)
			{
				// With a rising line, the line is hidden when even its left end is above the scale
				// or its right end is below it. A falling line checks the mirror case.
				if (yLineMin > yAxis.ScaleMaxValue || yLineMax < yAxis.ScaleMinValue)
				{
					line.Visible = false;
					return;
				}
			}
			else
			{
				if (yLineMin < yAxis.ScaleMinValue || yLineMax > yAxis.ScaleMaxValue)
				{
					line.Visible = false;
					return;
				}
			}
			line.Visible = true;
			line.SetPoints(GetPointOnLine(xMin, slope, intercept), GetPointOnLine(xMax, slope, intercept));
		}

		/// <summary>
		/// Calculates the series labels.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CalculateSeriesLabels()
		{
			bool saveFlag = Session.IgnoreOnLabelsChanged;
			// Label-change notifications are suppressed during the reset and the previous flag is
			// restored afterwards. An exception would leave the flag set.
			Session.IgnoreOnLabelsChanged = true;
			this.ResetSeriesLabels();
			Session.IgnoreOnLabelsChanged = saveFlag;
			this.CalculateSeriesHomeRects();
		}

		#endregion

		#region Hit testing
		/// <summary>
		/// XCoordinate of the X-axis max value
		/// </summary>
		public double XAxisMaxValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.xAxis.ScaleMaxValue;
			}
		}

		/// <summary>
		/// XCoordinate of the X-axis min value
		/// </summary>
		public double XAxisMinValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.xAxis.ScaleMinValue;
			}
		}

		/// <summary>
		/// YCoordinate of the Y-axis max value
		/// </summary>
		public double YAxisMaxValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.yAxis.ScaleMaxValue;
			}
		}

		/// <summary>
		/// YCoordinate of the Y-axis min value
		/// </summary>
		public double YAxisMinValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.yAxis.ScaleMinValue;
			}
		}

		/// <summary>
		/// Validates the Y-value in the spreadsheet against the chart policy scale and axis policy
		/// </summary>
		/// <param name="y">The y.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ValidateY(double y)
		{
			// A linear axis accepts any value. A log axis accepts only positive values or NaN.
			if (!(this.yAxis is LogAxis) || this.ValidForLogAxis(y)) return true;
			return false;
		}

		/// <summary>
		/// Validates a value for a log axis
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected bool ValidForLogAxis(double d)
		{
			if (Double.IsNaN(d))
				return true; // dont worry this will be caught later by general bounds checking

			return (d > 0);
		}
		/// <summary>
		/// Validates the X-value in the spreadsheet against the chart policy scale and axis policy
		/// </summary>
		/// <param name="x">The x.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ValidateX(double x)
		{
			if (!(this.xAxis is LogAxis) || this.ValidForLogAxis(x)) return true;
			return false;
		}
		#endregion

		#region DataSets

		/// <summary>
		/// Gets or sets a value indicating whether [use data sets].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [use data sets]; otherwise, <c>false</c>.
		/// </value>
		public bool UseDataSets
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.useDataSets;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Setting false clears every data set's area style and custom font. Setting true
				// keeps the current ones.
				this.useDataSets = value;
				if (!this.useDataSets)
				{
					ResetDataSets();
				}
			}
		}

		/// <summary>
		/// Resets the Data Sets to their defaults.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetDataSets()
		{
			foreach (DataSets.DataSet dataSet in dataSets)
			{
				dataSet.AreaStyle = new AreaStyle(1.0f);
				// The null names and colour mean automatic font settings for each data set.
				dataSet.CustomFont = new DefaultFontWithAttributes((string)null, (string)null, FontStyle.Regular, (WizColor)null);
			}
		}

		/// <summary>
		/// Converts the YAxis to log axis.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ConvertYAxisToLogAxis()
		{
			yAxis = new LogAxis(yAxis, yAxis.NumberFormat);
		}

		/// <summary>
		/// Converts the X axis to log axis.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ConvertXAxisToLogAxis()
		{
			xAxis = new LogAxis(xAxis, xAxis.NumberFormat);
		}

		/// <summary>
		/// Gets the selected data sets.
		/// </summary>
		public virtual ArrayList SelectedDataSets
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return selectedSegments;
			}
		}

		/// <summary>
		/// Gets the selected data sets font. If the fonts of all the selected data sets are the same, it is set in the FontMultiselect.
		/// </summary>
		/// <returns>The shared DataSets font or null if the fonts are different and can not be merged </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FontMultiselect GetSelectedDataSetsFont()
		{
			if (this.selectedSegments == null ||
				this.selectedSegments.Count == 0)
			{
				return null;
			}

			return GetDataSetsFont(this.SelectedDataSets);
		}

		/// <summary>
		/// Gets the data sets font. If the fonts of all the specified data sets are the same, it is set in the FontMultiselect.
		/// </summary>
		/// <param name="dataSetsList">The data sets list.</param>
		/// <returns>The shared DataSets font or null if the fonts are different and can not be merged</returns>
		/// <exception cref="T:System.InvalidCastException">
		/// 	<paramref name="dataSetsList"/> has an element of a type that cannot be cast to <see cref="T:Wizard2004.XYChartPolicy.DataSets.DataSet"/>.
		/// </exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FontMultiselect GetDataSetsFont(ArrayList dataSetsList)
		{
			if (dataSetsList.Count == 0)
			{
				return null;
			}
			// Only the first element is null-checked. A later null element in the loop would
			// throw.
			if ((DataSets.DataSet) dataSetsList[0] == null)
			{
				return null;
			}
			FontMultiselect font = null;
			// The result starts from the first data set's font and merges every data set,
			// including the first, so fonts that differ are marked as mixed.
			font = new FontMultiselect(((DataSets.DataSet) dataSetsList[0]).CustomFont, this.DefaultFontName, this.DefaultAsianFontName, this.EnableAsianFont);
			foreach (DataSets.DataSet dataSet in dataSetsList)
			{
				font.Merge(dataSet.CustomFont);
			}
			return font;
		}

		/// <summary>
		/// Applies the specified font to the Data Sets.
		/// </summary>
		/// <param name="font">The font.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyFontToSelectedDataSets(FontMultiselect font)
		{
			this.ApplyFontToDataSets(this.SelectedDataSets, font);
		}

		/// <summary>
		/// Applies the specified font to the Data Sets.
		/// </summary>
		/// <param name="dataSetsList">The data sets list.</param>
		/// <param name="newFont">The font.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyFontToDataSets(ArrayList dataSetsList, FontMultiselect newFont)
		{
			foreach (DataSets.DataSet dataSet in dataSetsList)
			{
				DefaultFontWithAttributes font = dataSet.CustomFont;
				// Each attribute is applied only when it has a value. A null value means mixed or
				// untouched and keeps the existing setting. Auto clears the setting to null.
				if (newFont.WesternFontIsAuto.HasValue)
				{
					if (newFont.WesternFontIsAuto.Value)
					{
						font.WesternFontName = null;
					}
					else if (!String.IsNullOrEmpty(newFont.WesternFontName))
					{
						font.WesternFontName = newFont.WesternFontName;
					}
				}
				if (newFont.AsianFontIsAuto.HasValue)
				{
					if (newFont.AsianFontIsAuto.Value)
					{
						font.AsianFontName = null;
					}
					else if (!String.IsNullOrEmpty(newFont.AsianFontName))
					{
						font.AsianFontName = newFont.AsianFontName;
					}
				}
				if (newFont.ColorIsAuto.HasValue)
				{
					if (newFont.ColorIsAuto.Value)
					{
						font.FontColor = null;
					}
					else if (newFont.Color != null)
					{
						font.FontColor = newFont.Color;
					}
				}
				if (newFont.Bold.HasValue)
				{
					if (newFont.Bold.Value)
					{
						font.FontStyle |= FontStyle.Bold;
					}
					else
					{
						font.FontStyle &= ~FontStyle.Bold;
					}
				}
				if (newFont.Italic.HasValue)
				{
					if (newFont.Italic.Value)
					{
						font.FontStyle |= FontStyle.Italic;
					}
					else
					{
						font.FontStyle &= ~FontStyle.Italic;
					}
				}
				if (newFont.Underline.HasValue)
				{
					if (newFont.Underline.Value)
					{
						font.FontStyle |= FontStyle.Underline;
					}
					else
					{
						font.FontStyle &= ~FontStyle.Underline;
					}
				}
				dataSet.UpdateCustomFontForSeries(font);

				IDictionaryEnumerator dataSetEnum = dataSet.DataSetItemsList.GetEnumerator();
				try
				{
					while (dataSetEnum.MoveNext())
					{
						DictionaryEntry entry = (DictionaryEntry)dataSetEnum.Current;
						((DataPointSeries)entry.Value).Label.ResetLabelFontAndAttributes(font);
					}
				}
				finally
				{
					IDisposable disposable = dataSetEnum as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			// The chart objects are rebuilt once, after all data sets have been updated, not once
			// per data set.
			UpdateChartObjects();
		}

		/// <summary>
		/// Updates the border colors.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void UpdateBordersColors()
		{
			if (chartBorder == null)
			{
				return;
			}
			if (!chartBorder.IsCustom)
			{
				// Only a border that is not custom follows the default colour. The colour is
				// cloned so the default instance is not shared.
				chartBorder.Color = (WizColor) DefaultCharBorderColor.Clone();
			}
		}

		/// <summary>
		/// Calculates the axis breaks shapes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void CalculateAxisBreaksShapes()
		{
			yAxis.AxisBreaks.CreateItemsFromIntervals();
			xAxis.AxisBreaks.CreateItemsFromIntervals();
		}

		/// <summary>
		/// Gets or sets a value indicating whether the XAxis is a log axis.
		/// </summary>
		/// <value><c>true</c> if [X is log]; otherwise, <c>false</c>.</value>
		public bool XisLog
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (this.xAxis is LogAxis); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (XisLog == value)
				{
					return;
				}
				xAxis = CreateAxis(xAxis, value);
				// Both setters call OnAxisTypeChanged with the y axis, even when only the x axis
				// was changed.
				this.OnAxisTypeChanged(this.yAxis);
			}
		}

		/// <summary>
		/// Determines whether [contains valid x values] [the specified msg].
		/// </summary>
		/// <param name="msg">The msg.</param>
		/// <returns>
		/// 	<c>true</c> if [contains valid x values] [the specified msg]; otherwise, <c>false</c>.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CanConvertX(out string msg)
		{
			msg = null;
			// An axis that is already logarithmic needs no check. Otherwise every series must be
			// positive before conversion. msg stays null on success.
			if (this.XisLog) return true;
			return this.ValidateDataForXAxis(out msg);

		}

		/// <summary>
		/// Gets or sets a value indicating whether the YAxis is a log axis.
		/// </summary>
		/// <value><c>true</c> if [Y is log]; otherwise, <c>false</c>.</value>
		public bool YisLog
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (this.yAxis is LogAxis); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (YisLog == value)
				{
					return;
				}
				yAxis = CreateAxis(yAxis, value);
				OnAxisTypeChanged(yAxis);
			}
		}

		/// <summary>
		/// Determines whether the chart spreadsheet values satisfy the Y axis constraints.
		/// </summary>
		/// <param name="msg">The msg.</param>
		/// <returns>
		/// 	<c>true</c> if [contains valid y values] [the specified msg]; otherwise, <c>false</c>.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CanConvertY(out string msg)
		{
			msg = null;
			if (this.YisLog) return true;
			return this.ValidateDataForYAxis(out msg);

		}

		/// <summary>
		/// Creates a new axis with a the specified role/logarithmic status.
		/// </summary>
		/// <param name="axis">The old axis.</param>
		/// <param name="useLog">if set to <c>true</c> [use log].</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected LinearAxis CreateAxis(LinearAxis axis, bool useLog)
		{
			if (useLog)
			{
				if (!(axis is LogAxis))
				{
					// The new axis is built from the old one and its number format, so its
					// settings carry over. Converting to the type it already has returns the same
					// instance.
					return new LogAxis(axis, axis.NumberFormat);
				}
			}
			else if (axis is LogAxis)
			{
				return new LinearAxis(axis, axis.NumberFormat);
			}
			return axis;
		}

		/// <summary>
		/// Called when [axis type changed].
		/// </summary>
		/// <param name="axis">The axis.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnAxisTypeChanged(LinearAxis axis)
		{
		}

		/// <summary>
		/// Determines whether [quadrant lines available].
		/// </summary>
		public virtual bool QuadrantLinesAvailable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return !XisLog && !YisLog; }
		}

		/// <summary>
		/// Gets the series draw order.
		/// </summary>
		public System.Collections.ArrayList SeriesDrawOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return seriesDrawOrder; }
		}
		#endregion
	}
}
