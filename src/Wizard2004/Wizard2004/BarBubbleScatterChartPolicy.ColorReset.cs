/*
 * Resets a bar, bubble or scatter chart policy to automatic styling, fills in data table totals,
 * and drives preview recalculation, deselection and default layout margins. ResetCustomColors
 * recomputes the default border colors and hands that segment border color to series, bar
 * segments, stacked bars, policy segments and XY data sets. It then marks axis lines, grid lines,
 * adornment lines, segment links and quadrant lines as default, and restores reference bubble,
 * legend and label colors. UpdateTableEntryTotalText writes each data table entry's total as a
 * plain sum or as a compound growth rate across the bars. RecalculatePreviewChart runs series
 * selection, color update and picture calculation in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Wizard2004
{
	public abstract partial class BarBubbleScatterChartPolicy : ChartPolicy, ICustomSeriesColor, ICustomSeriesStyle, ILegend, IHideShowSeries, IAxesStyle, IAxesProperties, ISeriesChart, IChartStyle
	{
		#region public methods
		#region implements IChartStyle
		/// <summary>
		/// Resets all custom colors in the Policy.  Including Series Styles, Borders, ect.
		/// Call before recalculating the ChartPolicy.
		/// </summary>
		public override void ResetCustomColors()
		{
			// The defaults must be recomputed first, because SegmentBorderColor, assigned from
			// them, is copied onto every series, segment and data-set border below.
			this.DefaultCharBorderColor = GetDefaultChartBorderColor();
			DefaultSegmentBorderColor = GetDefaultBorderColor();
			SegmentBorderColor = DefaultSegmentBorderColor;
			// Read once here and used at the end for the reference bubble border and the legend
			// border colors.
			var chartLines = ChartAppearance.ChartLines;
			if (chartBorder != null)
			{
				chartBorder.Color = (WizColor)this.DefaultCharBorderColor.Clone();			// Reset the border with new border colors
			}
			// The type checks below are separate ifs rather than else-ifs, so a series matching
			// several types (for example an AreaSeries that is also ICustomStyle) is reset by each
			// matching branch.
			foreach (ISeries series in this.series.Values)
			{
				if (series is AreaSeries)
				{
					(series as AreaSeries).Style.SetAutoColor();
					(series as AreaSeries).Style.SetAutoPattern();

					var borderStyle = (series as AreaSeries).Style.Border;
					borderStyle.Color = SegmentBorderColor;
				}
				if (series is PieSeries)
				{
					(series as PieSeries).Style.SetAutoColor();
					(series as PieSeries).Style.SetAutoPattern();
					(series as PieSeries).Style.Border.Color = SegmentBorderColor;
				}

				if (series is LineSeries)
				{
					(series as LineSeries).SetAutoColor();
				}

				if (series is NetLineSeries)
				{
					(series as NetLineSeries).SetAutoColor();
				}

				if (series is ICustomStyle)
				{
					(series as ICustomStyle).Style.SetAutoColor();
					(series as ICustomStyle).Style.SetAutoPattern();
					((series as ICustomStyle).Style.Border).Color = SegmentBorderColor;
				}

				// Only segments that implement IBarSegment are reset here; OfType silently skips
				// the others.
				IEnumerator iterator = series.SegmentList.Values.OfType<IBarSegment>().GetEnumerator();
				while (iterator.MoveNext())
				{
					IBarSegment barSegment = (IBarSegment)iterator.Current;
					barSegment.Style.SetAutoColor();
					barSegment.Style.SetAutoPattern();
					barSegment.Style.Border.Color = SegmentBorderColor;
				}

				if (series is OtherSeries)
				{
					OtherSeries os = series as OtherSeries;
					os.Style.SetAutoColor();
					os.Style.SetAutoPattern();
					os.Style.Border.Color = SegmentBorderColor;
					// Every display segment of an OtherSeries is cast to IBarSegment, so each one
					// is expected to be a bar segment.
					IEnumerator OtherSegements = os.DisplaySegments.Values.GetEnumerator();
					while (OtherSegements.MoveNext())
					{
						
						IBarSegment barSegment = (IBarSegment)OtherSegements.Current;
						barSegment.Style.SetAutoColor();
						barSegment.Style.SetAutoPattern();
						barSegment.Style.Border.Color = SegmentBorderColor;
					}
				}
				// On XY charts the label font color lives on the data set, not the series, and the
				// series is expected to be a DataPointSeries so its DataSetKey can be read.
				if (this is XYChartPolicy)
				{
					DataSets.DataSet dataSet = (this as XYChartPolicy).dataSets.GetDataSet((series as DataPointSeries).DataSetKey);
					if ((dataSet != null) && (dataSet.CustomFont != null) && (dataSet.CustomFont.FontColor != null))
					{
						// The font color is cleared, the series font is rebuilt from the data set
						// font, and then every item's label receives the now-null color.
						dataSet.CustomFont.FontColor = null;
						dataSet.UpdateCustomFontForSeries(new DefaultFontWithAttributes(dataSet.CustomFont));
						foreach (DictionaryEntry de in dataSet.DataSetItemsList)
						{
							((DataPointSeries)de.Value).Label.Color = dataSet.CustomFont.FontColor;
						}
					}
				}
				else if ((series.CustomFont != null) && (series.CustomFont.FontColor != null))
				{
					// The custom font color is cleared first, so each label assignment below
					// copies a null color.
					series.CustomFont.FontColor = null;
					if (series is PieSeries)
					{
						(series as PieSeries).Label.Color = series.CustomFont.FontColor;
					}
					else if (series is AreaSeries)
					{
						(series as AreaSeries).Label.Color = series.CustomFont.FontColor;
					}
					else
					{
						// A LineSeries sets its own label and then falls through to the
						// per-segment labels, each of which is cast to DataPointSegment.
						if (series is LineSeries)
						{
							(series as LineSeries).Label.Color = series.CustomFont.FontColor;
						}
						IEnumerator IterEp = series.SegmentList.Values.GetEnumerator();
						while (IterEp.MoveNext())
						{
							DataPointSegment tierEp = (DataPointSegment)IterEp.Current;
							tierEp.Label.Color = series.CustomFont.FontColor;
						}
					}
				}
			}
			// Only bars implementing ICustomStyle are visited, so the ICustomStyle check inside
			// always holds, and stacked bars are reached only if they are also ICustomStyle.
			if (this is BarChartPolicy)
			{
				BarChartPolicy bcp = this as BarChartPolicy;

				foreach (IBar bar in bcp.Bars.Values.OfType<ICustomStyle>())
				{
					if (bar is ICustomStyle)
					{
						(bar as ICustomStyle).Style.SetAutoColor();
						(bar as ICustomStyle).Style.SetAutoPattern();

					}
					if (bar is IStackedBar)
					{
						// Each stacked segment gets the new border color, and its owning series is
						// returned to automatic color and pattern.
						foreach (IBarSegment b in (bar as IStackedBar).BarsSegmentsDisplayOrder.OfType<IBarSegment>())
						{
							b.Style.Border.Color = SegmentBorderColor;
							if (b.Series is ICustomStyle)
							{
								(b.Series as ICustomStyle).Style.SetAutoColor();
								(b.Series as ICustomStyle).Style.SetAutoPattern();
							}
						}
					}
				}
				
			}
			// Segments held directly by the policy are reset as well as those reached through
			// series and bars.
			foreach (IBarSegment segment in Segments.Values.OfType<IBarSegment>())
			{
				segment.Style.SetAutoColor();
				segment.Style.SetAutoPattern();
				segment.Style.Border.Color = SegmentBorderColor;
			}
			
			// For data sets, the area style gets color, pattern and border reset, while the series
			// and regression line styles only get their color reset.
			if (this is XYChartPolicy)
			{
				IEnumerator en = ((IEnumerable)((XYChartPolicy)(this)).dataSets).GetEnumerator();
				while (en.MoveNext())
				{
					var dataSet = (DataSets.DataSet)en.Current;
					dataSet.AreaStyle.SetAutoColor();
					dataSet.AreaStyle.SetAutoPattern();
					dataSet.AreaStyle.Border.Color = SegmentBorderColor;
					dataSet.SeriesStyle.SetAutoColor();
					dataSet.RegressionLineStyle.SetAutoColor();
				}
			}

			// The shared default axis line style is flagged before each axis updates its own
			// color.
			this.DefaultAxisLineStyle.Color.IsDefault = true;
			foreach (Axis axis in this.Axes)
			{
				this.UpdateDefaultAxisColor(axis);
			}

			// Grid and axis-break line colors are reset for each linear axis the policy has. The
			// null checks allow a policy to implement an axis interface without having that axis.
			if (this is ILinearYAxis)
			{
				if ((this as ILinearYAxis).YAxis != null)
				{
					(this as ILinearYAxis).YAxis.GridLinesStyle.Color.IsDefault = true;
					(this as ILinearYAxis).YAxis.AxisBreakLinesStyle.Color.IsDefault = true;
				}
			}

			if (this is ILinearY2Axis)
			{
				if ((this as ILinearY2Axis).Y2Axis != null)
				{
					(this as ILinearY2Axis).Y2Axis.GridLinesStyle.Color.IsDefault = true;
					(this as ILinearY2Axis).Y2Axis.AxisBreakLinesStyle.Color.IsDefault = true;
				}
			}

			if (this is ILinearXAxis)
			{
				if ((this as ILinearXAxis).XAxis != null)
				{
					(this as ILinearXAxis).XAxis.GridLinesStyle.Color.IsDefault = true;
					(this as ILinearXAxis).XAxis.AxisBreakLinesStyle.Color.IsDefault = true;
				}
			}

			// Comparison lines carry a second, projecting line style that is reset alongside the
			// main one.
			foreach (WizardAdornmentLine line in GetAdornmentLines())
			{
				line.Style.Color.IsDefault = true;
				if (line is SegmentComparisonLine)
					(line as SegmentComparisonLine).ProjectingLineStyle.Color.IsDefault = true;
			}

			// Segment links are reset only when the policy is also a BarChartPolicy.
			if (this is ISegmentLinks)
			{
				if (this is BarChartPolicy)
				{
					var bcp = this as BarChartPolicy;
					if (bcp != null)
					{
						bcp.SegmentLinksLineStyle.Color.IsDefault = true;
						foreach (SegmentLink link in bcp.SegmentLinks)
						{
							link.SegmentLinkStyle.Color.IsDefault = true;
						}
					}
				}
			}

			if (this is BubbleChartPolicy)
			{
				// The reference bubble's default border takes the theme color, and the bubble and
				// border are then set back to their defaults.
				var rBubble = (this as BubbleChartPolicy).ReferenceBubble;
				rBubble.DefaultBorderStyle.Color = chartLines.ReferenceBubbleBorder.Color;
				rBubble.SetBubbleColor(rBubble.DefaultBubbleColor, false);
				rBubble.SetBubbleBorderColor(rBubble.DefaultBorderStyle.Color, false);
			}

			if (this is IQuadrantLines)
			{
				(this as IQuadrantLines).QuadrantLinesStyle.Color.IsDefault = true;
			}

			var legend = this as ILegend;
			if (legend != null)
			{
				// Clearing IsColorChanged marks the legend color as not customized before the
				// theme's legend border color is applied.
				legend.Legend.IsColorChanged = false;
				legend.Legend.Color = chartLines.LegendBorder.Color;
			}

#pragma warning disable CS0612
			// Each global label loses its changed flag and has its color recomputed from a point
			// derived from its rectangle.
			var enumerator = Wizard2004.LabelManager.Labels.GetEnumerator();
			while (enumerator.MoveNext())
			{
				var label = (IWizLabel)enumerator.Current;
				label.IsColorChanged = false;
				UpdateLabelColorAtLocation(WizLabel.CreateColorLocationPoint(label.LabelRect), label);
			}
#pragma warning restore CS0612
		}

		/// <summary>
		/// Calculates the sum of the unscaled segment data values for the visible segments on a bar,
		/// counting only the segments whose series is an axis series.
		/// </summary>
		protected double GetUnscaledSegmentsTotal(Bar b)
		{
			// Null segments and segments of non-axis series are skipped; for example visible axis
			// segments 10 and 20 plus a non-axis segment 5 give 30.
			double sum = 0.0;
			foreach (ISegment s in b.VisibleSegments)
			{
				if (s != null && s.Series is ISeriesAxis)
					sum += s.UnscaledValue;
			}

			return sum;
		}

		/// <summary>
		/// Updates the automatic total text of the data table entries.  For bars shown as CAGR
		/// the compound rate of change from the first to the last bar is calculated.
		/// </summary>
		private void UpdateTableEntryTotalText()
		{
			// The method does nothing unless the policy implements IDataTable.
			if (this is IDataTable)
			{
				ArrayList dataTableEntrySeries = (this as IDataTable).GetTableEntriesSeries();
				ArrayList dataTableEntryBars = (this as IDataTable).GetTableEntriesBars();
				// for bars first:
				double total = 0.0;
				foreach (DataTableEntry dte in dataTableEntryBars)
				{
					// Each entry is guarded separately, so a failure leaves that entry's text
					// unchanged and the loop moves on.
					try
					{
						total = 0.0;
						if (dte.Parent is Bar)
						{
							// The CAGR uses the first and last bars in display order with periods
							// equal to the bar count minus one. For three bars totalling 100 and
							// 121, (121/100)^(1/2) - 1 = 0.1. Every CAGR entry gets the same
							// value, and it is 0 when there is one bar or the first total is 0.
							if (dte.ShowAsCagr)
							{
								double initialTotal = 0.0, finalTotal = 0.0;
								int periods = 0;
								IBarChartPolicy bcp = this as IBarChartPolicy;
								if (bcp != null)
								{
									total = 0.0;
									if (bcp.BarsDisplayOrder.Count > 1)
									{
										for (int i = 0; i < bcp.BarsDisplayOrder.Count; i++)
											if (i == 0)
												initialTotal = GetUnscaledSegmentsTotal(bcp.BarsDisplayOrder[i] as Bar);
											else
											{
												periods++;
												if (i == bcp.BarsDisplayOrder.Count - 1)
													finalTotal = GetUnscaledSegmentsTotal(bcp.BarsDisplayOrder[i] as Bar);
											}

										if (initialTotal != 0 && periods != 0)
											total = Math.Pow(finalTotal / initialTotal, 1 / ((float)periods)) - 1;
									}
								}
								else
									continue;
							}
							else
								total = GetUnscaledSegmentsTotal(dte.Parent as Bar);
							dte.AutoTotalText = dte.NumberFormat.FormattedString(total, true);
						}
					}
					catch
					{
					}
				}
				total = 0.0;
				// Series totals add every segment in SegmentList, unlike bar totals, which count
				// only visible segments of axis series.
				foreach (DataTableEntry dte in dataTableEntrySeries)
				{
					try
					{
						if (dte.Parent is Series)
						{
							total = 0.0;
							foreach (Segment seg in (dte.Parent as Series).SegmentList.Values)
							{
								total += seg.UnscaledValue;
							}
							dte.AutoTotalText = dte.NumberFormat.FormattedString(total, true);
						}
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Recalculates the chart appearance for the policy without calculating
		/// the X and Y coordinates or the MaxValue.  ReCalculates the 
		/// PolicyPicture to be drawn on the screen.
		/// </summary>
		public override void RecalculatePreviewChart()
		{
			try
			{
				// The series to display must be chosen before colors are applied and the picture
				// is drawn. Any exception is shown to the user instead of being propagated.
				GetSeriesForDisplay();
				UpdateChartColorDisplay();
				CalculateChartPicture();
			}
			catch (Exception e)
			{
				Shell.SysMessage.DisplayErrorMessage(e);
			}
		}
		#endregion
		#region implements ICustomSeriesStyle, ICustomSeriesColor, ILegend , IHideShowSeries, IAxesStyle, IAxesProperties
		/// <summary>
		/// Deselect all objects on the chart. Always called before recalculating the chart.
		/// </summary>
		public override void DeselectAllChartObjects()
		{
			// The legend is deselected only when visible, then average line selections are cleared
			// before the base deselection runs.
			if (legend.Visible)
			{
				legend.DeselectLegend();
			}
			ClearAllSelectedAverageLines();
			base.DeselectAllChartObjects();
		}

		/// <summary>
		/// Returns whether or not there are Series Segments in the ChartPolicyToDisplay
		/// </summary>
		/// <returns></returns>
		public override bool ChartHasDrawableData()
		{
			// True when at least one series is in the display order, even if it has no segments.
			return (seriesDisplayOrder.Count > 0);
		}
	
		/// <summary>
		/// Sets the ChartPolicy component to its default layout margins. Override this method to change
		/// the default margins
		/// </summary>
		public override void SetDefaultLayoutMargins()
		{
			// Base defaults are set first so the legend adjustment is applied on top of them.
			base.SetDefaultLayoutMargins();
			chartLayout.AdjustToLegend(legend);
		}

		#endregion
		#endregion
	}
}
