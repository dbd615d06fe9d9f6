/*
 * Positions a chart's margin, plot-area, axis-title, legend, data-table and Gantt column lines,
 * each stored as a fraction of the chart size, where 0 is the left or top edge and 1 the right or
 * bottom edge. SetToDefault writes default fractions from Settings.Current: Gantt and PSA charts
 * use absolute Gantt sizes divided by ChartSize, and other types use BarsBubbles or Narrow
 * fractions. Initialize then sets each line's enabled, visible and tooltip state and, for
 * non-Gantt charts, ValidateMargins repairs lines that are out of order. Drags reach SetLinePct,
 * whose guarded setters keep each line between its visible neighbours and silently drop any other
 * value, while SetLinePctDirect writes with no check. The ChartValue properties multiply fractions
 * by ChartSize, and the rectangle getters combine them into plot, border, Gantt and data-table
 * areas; ChartSize must be set first, and FillArray must build resizeLines before Draw,
 * MouseHover, HitTestLines or Adjust run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Wizard2004;

namespace Wizard2004
{
	/// <summary>
	/// Summary description for ChartLayout.
	/// </summary>
	[Serializable]
	public partial class ChartLayout : ISerializable, ICloneable
	{
		/// <summary>
		/// Legend width in the units of ChartSize; AdjustToLegend divides it by ChartSize.Width to
		/// get the fraction by which the right plot edge moves left when a legend sits at the
		/// right.
		/// </summary>
		public const float DefaultLegendWidth = 1728.61f;

		#region Chart Layout Properties

		/// <summary>
		/// When set, rightOuterLine marks the left edge of a data column on the right;
		/// ValidateMargins and the ShowVerticalDataTable setter keep rightAxisTitleLine and
		/// rightInnerLine left of it.
		/// </summary>
		protected bool showVerticalDataTable = false;			// Either WORKSHEET or TABLE
		/// <summary>
		/// Read by SetBottomMarginsLayout, ValidateMargins and DefaultPercent to decide whether
		/// bottomOuterLine leaves a data row above the legend line or sits on it.
		/// </summary>
		protected bool showHorizontalDataTable = false;		// Only WORKSHEET

		/// <summary>
		/// SetToDefault and SetBottomMarginsLayout read this to put bottomLegendLine at the
		/// LegendAndLabel default when true, or at 1, the bottom edge, when false.
		/// </summary>
		protected bool showLegendBottom = false;					// Only visible if the Legend is at the bottom of the Chart
		/// <summary>
		/// Written by GetObjectData and compared by EqualsTo.
		/// </summary>
		protected bool viewChartLayout = false;					


		#endregion
		
		#region ResizeLines

		/// <summary>
		/// The guarded setters keep these orders, some comparisons strict and some allowing
		/// equality: top to bottom topOuter, topInner, bottomInner, bottomAxisTitle, bottomOuter,
		/// bottomLegend; left to right leftOuter, leftInner, leftResource, rightInner,
		/// rightAxisTitle, rightOuter. Hidden lines are skipped when a bound is chosen, and hidden
		/// Gantt resource lines are kept on top of their left neighbour, so their column has zero
		/// width.
		/// </summary>
		protected ResizeLine topOuterLine;
		protected ResizeLine topInnerLine;
		protected ResizeLine bottomInnerLine;
		protected ResizeLine bottomAxisTitleLine;
		protected ResizeLine bottomOuterLine;
		protected ResizeLine bottomLegendLine;
		protected ResizeLine leftOuterLine;
		protected ResizeLine leftInnerLine;
		protected ResizeLine rightInnerLine;
		protected ResizeLine rightAxisTitleLine;
		protected ResizeLine rightOuterLine;
		protected ResizeLine leftResourceLine;

		/// <summary>
		/// SetLinePct clears this when the user drags the left chart-area line.
		/// </summary>
		public bool LeftInnerMarginAutoAdjust { get; set; }

		/// <summary>
		/// Static and read from Settings.Current on every access, so it is shared by all layouts;
		/// InitResizeLines and ValidateMargins pick up a changed setting the next time they run.
		/// </summary>
		public static bool ShowRightTitleMargin
		{
			get { return Settings.Current.ShowRightTitleMargin; }
		}

		public static bool ShowLeftTitleMargin
		{
			get { return Settings.Current.ShowLeftTitleMargin; }
		}

		/// <summary>
		/// SetToDefault reads this to choose the BarsBubbles or Narrow margin table for non-Gantt
		/// charts; the validation, bottom-layout and DefaultPercent code uses the BarsBubbles table
		/// regardless.
		/// </summary>
		private MarginsLayoutEnum marginsLayout = MarginsLayoutEnum.BarsBubbles;
		public MarginsLayoutEnum MarginsLayout
		{
			get { return marginsLayout; } 
			set { marginsLayout = value; }
		}

		#endregion

		/// <summary>
		/// Cleared by SetToDefault, set from the isCustom argument of SetChartLayout, and
		/// serialized and compared with the other flags.
		/// </summary>
		protected bool customLayout = false;

		#region Array Construction

		/// <summary>
		/// SortedList keyed by each line's MarginType, so Values enumerate in ascending key order;
		/// Draw, MouseHover, HitTestLines and Adjust iterate it, and it stays null until FillArray
		/// runs.
		/// </summary>
		protected SortedList resizeLines = null; 
		/// <summary>
		/// GANTT and PSA take the Gantt paths throughout; PIE, MEKKO and DOUGHNUT hide the left and
		/// right axis-title lines.
		/// </summary>
		protected ChartSubTypeEnum chartType;

		public SortedList MarginLines { get { return resizeLines; } }

		/// <summary>
		/// Pixel size that every fraction is multiplied by; the Gantt defaults and Adjust divide by
		/// it, so a zero width or height gives infinite or NaN fractions rather than an exception.
		/// </summary>
		private SizeF chartSize;
		public SizeF ChartSize 
		{ 
			get { return chartSize; } 
			set { chartSize = value; }
		}

		/// <summary>
		/// SortedList.Add throws ArgumentException on a duplicate key, so each of the twelve lines
		/// needs a distinct MarginType, and every line field must be non-null when this runs.
		/// </summary>
		private void FillArray()
		{
			// DO NOT CHANGE ORDER OF MARGIN LINES
			resizeLines = new SortedList();

			resizeLines.Add(topInnerLine.MarginType, topInnerLine);
			resizeLines.Add(topOuterLine.MarginType, topOuterLine);

			resizeLines.Add(bottomInnerLine.MarginType, bottomInnerLine);
			resizeLines.Add(bottomOuterLine.MarginType, bottomOuterLine);
			resizeLines.Add(bottomAxisTitleLine.MarginType, bottomAxisTitleLine);

			resizeLines.Add(leftInnerLine.MarginType, leftInnerLine);
			resizeLines.Add(leftOuterLine.MarginType, leftOuterLine);

			resizeLines.Add(rightInnerLine.MarginType, rightInnerLine);
			resizeLines.Add(rightOuterLine.MarginType, rightOuterLine);
			resizeLines.Add(rightAxisTitleLine.MarginType, rightAxisTitleLine);

			resizeLines.Add(leftResourceLine.MarginType, leftResourceLine);
			resizeLines.Add(bottomLegendLine.MarginType, bottomLegendLine);

		}

		/// <summary>
		/// Sets the size and type but no line positions; positions come from SetToDefault, which
		/// calls this last so that visibility and validation act on the new fractions.
		/// </summary>
		public void Initialize(ChartSubTypeEnum chartType, SizeF containerSize)
		{
			ChartSize = containerSize;

			this.chartType = chartType;

			InitializeMarginStatus(chartType);
		}

		public void ValidateMargins()														// puts chart layout into VALID state
		{
			// These three types get no axis-title lines, so both title lines are hidden whatever
			// the settings say.
			bool NO_TOP_ROW = (chartType == ChartSubTypeEnum.PIE || chartType == ChartSubTypeEnum.MEKKO || chartType == ChartSubTypeEnum.DOUGHNUT);

			rightAxisTitleLine.Visible = ChartLayout.ShowRightTitleMargin && !NO_TOP_ROW;
			if(ChartLayout.ShowRightTitleMargin)
			{
				// A zero fraction means the title line was never placed, so it takes the RightSide
				// default; a title at or left of rightInnerLine is moved right of it. When
				// rightInnerLine is at least the RightSide default, the title goes midway to the
				// right edge: a rightInner of 0.8 gives 0.8 + 0.2 / 2 = 0.9.
				if(rightAxisTitleLine.PercentValue == 0)
					rightAxisTitleLine.PercentValue = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.RightSide].PercentValue;
				else if(rightAxisTitleLine.PercentValue <= rightInnerLine.PercentValue) 
				{
					//-------------- test for small space -- minimal constraints

					if (rightInnerLine.PercentValue < Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.RightSide].PercentValue)		// if the chart is too small to show the right margin
					{
						rightAxisTitleLine.PercentValue = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.LeftSide].PercentValue;
					}
					else
						rightAxisTitleLine.PercentValue = rightInnerLine.PercentValue + (1 - rightInnerLine.PercentValue)/2;
				}
			}

			leftOuterLine.Visible = ChartLayout.ShowLeftTitleMargin && !NO_TOP_ROW;
			if(ChartLayout.ShowLeftTitleMargin)
			{
				// The left title gets the same repair: zero takes the LeftSide default, and a
				// title at or right of leftInnerLine goes back to the default when it lies beyond
				// it, otherwise to half of leftInner, e.g. a leftInner of 0.12 gives 0.06.
				double defaultLeftTitlePct = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.LeftSide].PercentValue;
				if(leftOuterLine.PercentValue == 0)
					leftOuterLine.PercentValue = defaultLeftTitlePct;
				else if(leftOuterLine.PercentValue >= leftInnerLine.PercentValue)
				{
					double inner = leftInnerLine.PercentValue;
					if(leftOuterLine.PercentValue > defaultLeftTitlePct)
						leftOuterLine.PercentValue = defaultLeftTitlePct;
					else
						leftOuterLine.PercentValue = inner/2;
				}
			}

			//--------------

			if (showHorizontalDataTable)
			{
				// With a horizontal data table, the title and bottom-inner lines must stay above
				// bottomOuterLine, the top of the table row; a line that crosses it falls back to
				// its BottomLabel or BottomSide default rather than being clamped.
				if(BottomTitlePct > bottomOuterLine.PercentValue)											// constrain bottom inner margin to minimal size
					bottomAxisTitleLine.PercentValue = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.BottomLabel].PercentValue;

				if (bottomInnerLine.PercentValue > bottomOuterLine.PercentValue)			// constrain bottom inner margin to fit margin to its right
					bottomInnerLine.PercentValue = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.BottomSide].PercentValue;
			}


			if(showVerticalDataTable)
			{
				// With a vertical data table, rightOuterLine is the left edge of the table, so the
				// title (checked only when visible) and the plot's right edge are reset to the
				// RightSide default when they cross it.
				if(rightAxisTitleLine.Visible && rightAxisTitleLine.PercentValue > rightOuterLine.PercentValue)
				{
					rightAxisTitleLine.PercentValue = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.RightSide].PercentValue;
				}
				if (rightInnerLine.PercentValue > rightOuterLine.PercentValue)
				{
					rightInnerLine.PercentValue = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.RightSide].PercentValue;
				}
			}


		}

		#endregion
		#region Methods to Initialize Resize Lines
		
		/// <summary>
		/// Dispatches on the chartType field, which Initialize and SetToDefault assign first. Gantt
		/// and PSA charts only get their line states; other types also run ValidateMargins, whose
		/// rules concern the axis-title and data-table lines.
		/// </summary>
		public void InitializeMarginStatus(ChartSubTypeEnum chartType)
		{
			switch(this.chartType)
			{
				case ChartSubTypeEnum.GANTT:
				case ChartSubTypeEnum.PSA:
					InitResizeLinesForGantt();
					break;

				default:
					InitResizeLines();
					ValidateMargins();							// if everything checks out
					break;
			}
		}

		/// <summary>
		/// Largest square centred in the plot area: for a plot of 400 by 300 at (50, 20) the side
		/// is 300 and the square sits at (100, 20). Crossed lines give a negative side.
		/// </summary>
		public RectangleF GetCenteredSquare()
		{
			float sideLength;
			if (ChartPlotAreaRect.Width > ChartPlotAreaRect.Height)
				sideLength = ChartPlotAreaRect.Height;
			else
				sideLength = ChartPlotAreaRect.Width;

			float xVal = ChartPlotAreaRect.X + (ChartPlotAreaRect.Width-sideLength)/2;
			float yVal = ChartPlotAreaRect.Y + (ChartPlotAreaRect.Height-sideLength)/2;
			return new RectangleF(xVal,yVal,sideLength,sideLength);
		}

		#region VISIBILITY
		/// <summary>
		/// Stores the flag, then SetBottomMarginsLayout recomputes the legend and data-row lines.
		/// </summary>
		public bool ShowLegendBottom
		{
			get { return showLegendBottom; }
			set
			{
				showLegendBottom = value;
				if (value)
					SetBottomMarginsLayout();
				else
					SetBottomMarginsLayout();
			}
		}

		/// <summary>
		/// Stores the flag, then SetBottomMarginsLayout moves bottomOuterLine to open or close the
		/// data-table row.
		/// </summary>
		public bool ShowHorizontalDataTable
		{
			get { return showHorizontalDataTable; }
			set
			{
				showHorizontalDataTable = value;
				SetBottomMarginsLayout();
			}
		}

		/// <summary>
		/// Gantt and PSA charts have no legend or data-table rows, so their lines are left
		/// untouched.
		/// </summary>
		private void SetBottomMarginsLayout()
		{
			if (chartType == ChartSubTypeEnum.GANTT || chartType == ChartSubTypeEnum.PSA)
				return;

			#region BOTTOM LEGEND LINE POSITION

			// The legend line is repositioned only while it sits exactly at one of its two
			// automatic positions, the LegendAndLabel default or 1, so a line the user dragged
			// elsewhere keeps its place. The comparison is exact, so a value rescaled by Adjust no
			// longer counts as automatic.
			if (bottomLegendLine.PercentValue == Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.LegendAndLabel].PercentValue ||
				bottomLegendLine.PercentValue == 1)
			{
				// A hidden legend puts the line at the bottom edge; a shown legend puts it at the
				// LegendAndLabel default, with or without a data table.
				if (!showLegendBottom)
					bottomLegendLine.PercentValue = 1;
				else if (showHorizontalDataTable)										// BEHAVIOR 16
					bottomLegendLine.PercentValue = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.LegendAndLabel].PercentValue;
				else
					bottomLegendLine.PercentValue = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.LegendAndLabel].PercentValue;

				if (bottomAxisTitleLine.PercentValue > bottomLegendLine.PercentValue)		// Limit Bottom Axis Title to Legend
					bottomAxisTitleLine.PercentValue = bottomLegendLine.PercentValue;
			}
			#endregion

			#region BOTTOM OUTER LINE POSITION

			// A bottomOuterLine at any custom value (not BottomData, LegendAndLabel or 1) is only
			// clamped above the legend and otherwise kept.
			if (bottomOuterLine.PercentValue != Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.BottomData].PercentValue &&			// there are different values for each ChartType in settings
				bottomOuterLine.PercentValue != Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.LegendAndLabel].PercentValue &&
				bottomOuterLine.PercentValue != 1.0) 
			{
				if (bottomOuterLine.PercentValue > bottomLegendLine.PercentValue)			// Limit Bottom Outer Margin to Legend
					bottomOuterLine.PercentValue = bottomLegendLine.PercentValue;
				return;
			}

			if (showHorizontalDataTable)												// BEHAVIOR 16, 
			{
				// With a data table, the row starts just below the title line when the title sits
				// below the BottomSide default, e.g. a title at 0.9 gives 0.91; otherwise it
				// starts at the BottomData default. Without a table, the outer line sits on the
				// legend line, giving the row zero height.
				if(bottomAxisTitleLine.PercentValue > Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.BottomSide].PercentValue)
					bottomOuterLine.PercentValue = bottomAxisTitleLine.PercentValue + 0.01;
				else
					bottomOuterLine.PercentValue = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.BottomData].PercentValue;			// default
			}
			else
				bottomOuterLine.PercentValue = bottomLegendLine.PercentValue;

			// This final clamp covers the +0.01 case: a title at 0.995 would give 1.005, beyond a
			// legend line at 1, so the outer line is pulled back to 1.
			if (bottomOuterLine.PercentValue > bottomLegendLine.PercentValue)			// Limit Bottom Outer Margin to Legend
				bottomOuterLine.PercentValue = bottomLegendLine.PercentValue;
			#endregion
		}
		#endregion


		public bool ShowVerticalDataTable
		{
			get { return showVerticalDataTable; }
			set
			{
				// Only a change from false to true opens the column: rightOuterLine goes to the
				// RightData default and the title and plot edge are pushed left of it. A change
				// from true to false returns rightOuterLine to the right edge only when it still
				// holds exactly that default; setting the same value again just stores it.
				if(!showVerticalDataTable && value == true)													// testing for change
				{
					rightOuterLine.PercentValue = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.RightData].PercentValue;
					if(rightAxisTitleLine.Visible && rightAxisTitleLine.PercentValue > rightOuterLine.PercentValue)
						rightAxisTitleLine.PercentValue = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.RightSide].PercentValue;

					if(rightInnerLine.PercentValue > rightOuterLine.PercentValue)				// provide pct for AXIS TITLE
						rightInnerLine.PercentValue = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.RightSide].PercentValue;
				}
				else if (showVerticalDataTable && !value && rightOuterLine.PercentValue == Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.RightData].PercentValue)
					rightOuterLine.PercentValue = 1;

				showVerticalDataTable = value; 
			}
		}
		public double TopInnerMarginPct
		{
			get { return topInnerLine.PercentValue; }
			// Accepts a value only if it is strictly greater than topOuterLine and below the first
			// visible line among bottomInner, bottomAxisTitle and bottomOuter, or at most 1 when
			// none is visible; any other value is ignored without notice. Example: with topOuter
			// at 0.05 and a visible bottomInner at 0.85, 0.9 is ignored and 0.1 is stored.
			set
			{
				if (value <= topOuterLine.PercentValue)
					return;

				if (bottomInnerLine.Visible)
				{
					if (value < bottomInnerLine.PercentValue)
						topInnerLine.PercentValue = value;
				}
				else if (bottomAxisTitleLine.Visible)
				{
					if (value < bottomAxisTitleLine.PercentValue)
						topInnerLine.PercentValue = value;
				}
				else if (bottomOuterLine.Visible)
				{
					if (value < bottomOuterLine.PercentValue)
						topInnerLine.PercentValue = value;
				}
				else if (value <= 1)
					topInnerLine.PercentValue = value;
			}
		}
		public double TopOuterMarginPct
		{
			get { return topOuterLine.PercentValue; }
			set
			{
				// Accepts only values from 0 up to, but not including, the current top inner line;
				// other values are ignored.
				if (value < 0)
					return;
				else if (value < TopInnerMarginPct)
					topOuterLine.PercentValue = value;
			}
		}
		//---------------------
		public double BottomInnerMarginPct
		{
			get { return bottomInnerLine.PercentValue; }
			// The lower bound is the top inner line, with equality allowed; the upper bound is the
			// first visible line of bottomAxisTitle and bottomOuter, inclusive, or else 1. Values
			// out of range are ignored.
			set
			{
				if (value < TopInnerMarginPct)
					return;

				if (bottomAxisTitleLine.Visible)
				{
					if (value <= bottomAxisTitleLine.PercentValue)
						bottomInnerLine.PercentValue = value;
				}
				else if (bottomOuterLine.Visible)
				{
					if (value <= bottomOuterLine.PercentValue)
						bottomInnerLine.PercentValue = value;
				}
				else if (value <= 1)
					bottomInnerLine.PercentValue = value;
			}
		}
		public double BottomTitlePct
		{
			get 
			{
				return bottomAxisTitleLine.PercentValue; 
			}
			// Kept between the bottom inner and outer lines inclusive, whatever their visibility;
			// out-of-range values are ignored.
			set
			{
				if (value < bottomInnerLine.PercentValue)
					return;
				else if (value > bottomOuterLine.PercentValue)
					return;
				else
					bottomAxisTitleLine.PercentValue = value;
			}
		}


		public double BottomLegendPct
		{
			get { return bottomLegendLine.PercentValue; }
			// Only the lower bound is checked: the legend may not rise above bottomOuterLine.
			set 
			{ 
				if(value >= bottomOuterLine.PercentValue)
					bottomLegendLine.PercentValue = value; 
			}
		}
		//-------------------
		public double BottomOuterMarginPct
		{
			get { return bottomOuterLine.PercentValue; }
			// Values above 1 are ignored. The first visible line of bottomAxisTitle, bottomInner,
			// topInner and topOuter sets the lower bound, and with the title visible the legend
			// line also caps it; if that check fails, the value is dropped rather than tested
			// against the next line. With none of them visible, any value from 0 to 1 is taken.
			set
			{
				if (value > 1)
					return;

				if (bottomAxisTitleLine.Visible)
				{
					if (value >= bottomAxisTitleLine.PercentValue &&
						value <= bottomLegendLine.PercentValue)
					{
						bottomOuterLine.PercentValue = value;
						return;
					}
				}
				else if (bottomInnerLine.Visible)
				{
					if (value >= bottomInnerLine.PercentValue)
					{
						bottomOuterLine.PercentValue = value;
						return;
					}
				}
				else if (topInnerLine.Visible)
				{
					if (value >= TopInnerMarginPct)
					{
						bottomOuterLine.PercentValue = value;
						return;
					}
				}
				else if (topOuterLine.Visible)
				{
					if (value >= topOuterLine.PercentValue)
					{
						bottomOuterLine.PercentValue = value;
						return;
					}
				}
				else if (value >= 0)
				{
					bottomOuterLine.PercentValue = value;
					return;
				}
			}
		}
		//--------------------

		public double LeftInnerMarginPct
		{
			get { return leftInnerLine.PercentValue; }
			// The lower bound is leftOuterLine; the upper bound is the first visible line of
			// leftResource, rightInner, rightAxisTitle and rightOuter, or else 1. Hidden lines
			// between leftInner and that bound move with it, so collapsed Gantt resource columns
			// keep zero width: with both resource lines hidden, 0.3 moves leftInner, leftResource
			// and rightInner to 0.3.
			set
			{
				if (value < leftOuterLine.PercentValue)	// Tight
					return;

				if (leftResourceLine.Visible)
				{
					if (value <= leftResourceLine.PercentValue)
						leftInnerLine.PercentValue = value;
				}
				else if (rightInnerLine.Visible)
				{
					if (value <= rightInnerLine.PercentValue)
					{
						leftInnerLine.PercentValue = value;
						leftResourceLine.PercentValue = value;
					}
				}
				else if (rightAxisTitleLine.Visible)
				{
					if (value <= rightAxisTitleLine.PercentValue)
					{
						leftInnerLine.PercentValue = value;
						rightInnerLine.PercentValue = value;
						leftResourceLine.PercentValue = value;
					}
				}
				else if (rightOuterLine.Visible)
				{
					if (value <= rightOuterLine.PercentValue)
					{
						leftInnerLine.PercentValue = value;
						rightInnerLine.PercentValue = value;
						leftResourceLine.PercentValue = value;
					}
				}
				else if (value <= 1)
				{
					leftInnerLine.PercentValue = value;
					rightInnerLine.PercentValue = value;
					leftResourceLine.PercentValue = value;
				}
			}
		}
		private double LeftOuterMarginPct
		{
			get { return leftOuterLine.PercentValue; }
			// Private, and reached through SetLinePct. Values below 0, or at or right of
			// leftInnerLine, are ignored.
			set
			{
				if (value < 0)
					return;
				if (value >= leftInnerLine.PercentValue)
					return;
				else
					leftOuterLine.PercentValue = value;
			}
		}
		#region RIGHT LINES

		public double RightInnerMarginPct
		{
			get { return rightInnerLine.PercentValue; }
			// Must lie strictly right of leftResourceLine, which tracks leftInnerLine while
			// hidden, and strictly left of the title line when visible, else left of
			// rightOuterLine when that is visible, else at most 1.
			set
			{
				if (value <= leftResourceLine.PercentValue)
					return;

				if (rightAxisTitleLine.Visible)
				{
					if (value < rightAxisTitleLine.PercentValue)
						rightInnerLine.PercentValue = value;
				}
				else if (rightOuterLine.Visible)
				{
					if (value < rightOuterLine.PercentValue)
						rightInnerLine.PercentValue = value;
				}
				else if (value <= 1)
					rightInnerLine.PercentValue = value;
			}
		}
		public double RightOuterMarginPct
		{
			get { return rightOuterLine.PercentValue; }
			// Values above 1 are ignored. The lower bound is the first visible line of
			// rightAxisTitle, rightInner, leftInner and leftOuter, or else 0, so callers such as
			// SetToDefault only move the line if the new value clears those lines.
			set
			{
				if (value <= 1)
				{
					if (rightAxisTitleLine.Visible)
					{
						if (value >= rightAxisTitleLine.PercentValue)
						{
							rightOuterLine.PercentValue = value;
							return;
						}
					}
					else if(rightInnerLine.Visible)
					{
						if (value >= rightInnerLine.PercentValue)
							rightOuterLine.PercentValue = value;
					}
					else if(leftInnerLine.Visible)
					{
						if(value >= leftInnerLine.PercentValue)
							rightOuterLine.PercentValue = value;
					}
					else if(leftOuterLine.Visible)
					{
						if(value >= leftOuterLine.PercentValue)
							rightOuterLine.PercentValue = value;
					}
					else if (value >= 0)
					{
						rightOuterLine.PercentValue = value;
						return;
					}
				}

			}
		}
		//--------------------
		public double RightTitleMarginPct
		{
			get { return rightAxisTitleLine.PercentValue; }
			// Kept strictly between the plot's right edge and rightOuterLine, whatever their
			// visibility; other values are ignored.
			set
			{
				if (value >= rightOuterLine.PercentValue)
					return;

				if (value > rightInnerLine.PercentValue)
					rightAxisTitleLine.PercentValue = value;
				
				return;
			}
		}

		/// <summary>
		/// Fraction times width: 0.9 on an 800-wide chart is 720.
		/// </summary>
		public float RightTitleMarginChartValue
		{
			get { return ((float) rightAxisTitleLine.PercentValue) * ChartSize.Width; }
		}
		#endregion

		
		/// <summary>
		/// Sets only enabled, visible and tooltip state from the Gantt settings, not positions. The
		/// axis-title, bottom-inner and legend lines are hidden and disabled; both resource lines
		/// take their enabled state from the ResourceColumn entry.
		/// </summary>
		private void InitResizeLinesForGantt()
		{
			#region  TOP ROW MARGINS
			topOuterLine.Enabled = Settings.Current.ChartMargins.Gantt[MarginTypeEnum.TopSide].Enable;		// Type of margin
			topOuterLine.Visible = true;																										// Line Visible?
			topOuterLine.ToolTip = Resources.Top_Margin;																					// ToolTip for resizeLines

			topInnerLine.Enabled = Settings.Current.ChartMargins.Gantt[MarginTypeEnum.ColumnHeaders].Enable;	   
			topInnerLine.Visible = true;
			topInnerLine.ToolTip = Resources.Header_Margin;
			#endregion

			#region LEFT MARGINS
			leftOuterLine.Enabled = Settings.Current.ChartMargins.Gantt[MarginTypeEnum.LeftSide].Enable;		// Type of margin
			leftOuterLine.Visible = true;																										// Line Visible?
			leftOuterLine.ToolTip = Resources.Left_Margin;																						// ToolTip for resizeLines

			leftInnerLine.Enabled = Settings.Current.ChartMargins.Gantt[MarginTypeEnum.TaskNameColumn].Enable;	// Type of margin
			leftInnerLine.Visible = true;
			leftInnerLine.ToolTip = Resources.Task_Column;

			// the following are initialized and validated
			rightInnerLine.Enabled = Settings.Current.ChartMargins.Gantt[MarginTypeEnum.ResourceColumn].Enable;
			rightInnerLine.Visible = true;
			rightInnerLine.ToolTip = Resources.Resource2_Column;

			rightAxisTitleLine.Enabled = false;
			rightAxisTitleLine.Visible = false;
			rightAxisTitleLine.ToolTip = Resources.Right;

			rightOuterLine.Enabled = Settings.Current.ChartMargins.Gantt[MarginTypeEnum.RightSide].Enable;
			rightOuterLine.Visible = true;
			rightOuterLine.ToolTip = Resources.Right_Margin;
			#endregion

			#region BOTTOM ROW MARGINS
			bottomInnerLine.Enabled = false;																									// Type of margin
			bottomInnerLine.Visible = false;																									// Line Visible?
			bottomInnerLine.ToolTip = Resources.Bottom;																							// ToolTip for resizeLines

			bottomAxisTitleLine.Enabled = false;																								// Type of margin
			bottomAxisTitleLine.Visible = false;																								// Line Visible?
			bottomAxisTitleLine.ToolTip = "";																									// ToolTip for resizeLines

			bottomOuterLine.Enabled = Settings.Current.ChartMargins.Gantt[MarginTypeEnum.BottomSide].Enable;		// Type of margin
			bottomOuterLine.Visible = true;																										// Line Visible?
			bottomOuterLine.ToolTip = Resources.Bottom_Margin;																					// ToolTip for resizeLines

			// the following are initialized and validated
			leftResourceLine.Enabled = Settings.Current.ChartMargins.Gantt[MarginTypeEnum.ResourceColumn].Enable;
			leftResourceLine.Visible = true;
			leftResourceLine.ToolTip = Resources.Resource1_Column;

			// the following are initialized and validated
			bottomLegendLine.Enabled = false;
			bottomLegendLine.Visible = false;
			bottomLegendLine.ToolTip = Resources.Legend;

			#endregion

		}
		/// <summary>
		/// Initialize all of the resize lines. This initialization is controlled 
		/// by the getter and setter values on the Settings object.
		/// </summary>
		private void InitResizeLines()
		{
			// Enabled state comes from the BarsBubbles table; the left title's visibility follows
			// both the setting and the chart type here, while the chart-type rule for the right
			// title is applied by the ValidateMargins call that follows.
			bool NO_TOP_ROW = (chartType == ChartSubTypeEnum.PIE || chartType == ChartSubTypeEnum.MEKKO || chartType == ChartSubTypeEnum.DOUGHNUT);

			#region  TOP ROW MARGINS
			topOuterLine.Enabled = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.TopSide].Enable;		// Type of margin
			topOuterLine.Visible = true;
			topOuterLine.ToolTip = Resources.Top_Margin;
		
			topInnerLine.Enabled = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.TopData].Enable;	   
			topInnerLine.Visible = true;
			topInnerLine.ToolTip = Resources.Top;
			#endregion

			#region LEFT MARGINS									// leftInnerLine is DATA, rightInnerLine is CHART

			leftOuterLine.Enabled = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.LeftSide].Enable;		// Type of margin
			leftOuterLine.Visible = ChartLayout.ShowLeftTitleMargin && !NO_TOP_ROW;
			leftOuterLine.ToolTip = Resources.Vertical_Axis_Title;

			leftInnerLine.Enabled = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.LeftData].Enable;	
			leftInnerLine.Visible = true;
			leftInnerLine.ToolTip = Resources.Left;

			rightInnerLine.Enabled = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.RightSide].Enable;
			rightInnerLine.Visible = true;
			rightInnerLine.ToolTip = Resources.Right;

			rightAxisTitleLine.Enabled = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.RightSide].Enable;
			rightAxisTitleLine.Visible = ShowRightTitleMargin;
			rightAxisTitleLine.ToolTip = Resources.Vertical_Axis_Title;

			rightOuterLine.Enabled = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.RightData].Enable;	// 10
			rightOuterLine.Visible = true;
			rightOuterLine.ToolTip = Resources.Data_Column_Margin;
			#endregion

			#region BOTTOM ROW MARGINS
			bottomInnerLine.Enabled = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.BottomSide].Enable;					// 13
			bottomInnerLine.Visible = true;
			bottomInnerLine.ToolTip = Resources.Bottom;	

			bottomAxisTitleLine.Enabled = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.BottomLabel].Enable;				// 14

			bottomAxisTitleLine.Visible = true;
			// The bottom title tooltip names the Y axis for pie, Mekko and doughnut charts and the
			// X axis otherwise.
			if(NO_TOP_ROW)
				bottomAxisTitleLine.ToolTip = Resources.Y_Axis_Title_Margin;
			else
				bottomAxisTitleLine.ToolTip = Resources.X_Axis_Title_Margin;

			bottomOuterLine.Enabled = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.BottomData].Enable;				// 15
			bottomOuterLine.Visible = true;
			bottomOuterLine.ToolTip = Resources.Data_Row_Margin;

			// the following are initialized and validated
			leftResourceLine.Enabled = false;
			// Non-Gantt charts have no resource column, so this line stays hidden;
			// RightInnerMarginPct still uses its position as a lower bound.
			leftResourceLine.Visible = false;
			bottomLegendLine.Enabled = true;
			bottomLegendLine.Visible = true;
			bottomLegendLine.ToolTip = Resources.Legend;
			
			#endregion

		}


		/// <summary>
		/// Set the default values based on the View values.
		/// Called after the ChartView is set.
		/// </summary>
 		private void SetGanttDefaults()
		{
			#region OUTER MARGINS
			// Gantt margin settings are absolute sizes, turned into fractions by dividing by the
			// chart size: a LeftSide of 20 on an 800-wide chart gives 0.025, and a RightSide of 20
			// gives 1 - 0.025 = 0.975. The outer lines are set first because the inner columns
			// below are sized from the span between them.
			leftOuterLine.PercentValue = (double) Settings.Current.ChartMargins.Gantt[MarginTypeEnum.LeftSide].PercentValue / ChartSize.Width;
			topOuterLine.PercentValue = (double) Settings.Current.ChartMargins.Gantt[MarginTypeEnum.TopSide].PercentValue / ChartSize.Height;
			rightOuterLine.PercentValue = 1 - (double) Settings.Current.ChartMargins.Gantt[MarginTypeEnum.RightSide].PercentValue / ChartSize.Width;
			bottomOuterLine.PercentValue = 1 - (double) Settings.Current.ChartMargins.Gantt[MarginTypeEnum.BottomSide].PercentValue / ChartSize.Height;
			#endregion

			#region INNER MARGINS
			// Column settings are fractions of the span between the outer lines: leftOuter 0.025
			// and rightOuter 0.975 on 800 give a span of 760, so a TaskNameColumn of 0.3 adds 0.3
			// × 760 / 800 = 0.285, placing leftInner at 0.31.
			leftInnerLine.PercentValue = leftOuterLine.PercentValue + Settings.Current.ChartMargins.Gantt[MarginTypeEnum.TaskNameColumn].PercentValue * (RightOuterMarginChartValue - LeftOuterMarginChartValue) / ChartSize.Width;
			topInnerLine.PercentValue = TopOuterMarginPct + (double) Settings.Current.ChartMargins.Gantt[MarginTypeEnum.ColumnHeaders].PercentValue / ChartSize.Height;
			// Visibility comes from earlier calls such as ShowResourceColumns, since SetToDefault
			// runs this before Initialize; a hidden column collapses onto the line to its left.
			if(leftResourceLine.Visible)
				leftResourceLine.PercentValue = leftInnerLine.PercentValue + Settings.Current.ChartMargins.Gantt[MarginTypeEnum.ResourceOneColumn].PercentValue * (RightOuterMarginChartValue - LeftOuterMarginChartValue) / ChartSize.Width;
			else
				leftResourceLine.PercentValue = leftInnerLine.PercentValue;
			if (rightInnerLine.Visible)
				rightInnerLine.PercentValue = leftResourceLine.PercentValue + Settings.Current.ChartMargins.Gantt[MarginTypeEnum.ResourceTwoColumn].PercentValue * (RightOuterMarginChartValue - LeftOuterMarginChartValue) / ChartSize.Width;
			else
				rightInnerLine.PercentValue = leftResourceLine.PercentValue;
			#endregion
		}

		/// <summary>
		/// Called after the ChartView is set.
		/// </summary>
		public void ShowResourceColumns(bool Column1Visible, bool Column2Visible)
		{
			// The old positions are captured so that the second column can be shifted by however
			// far the first column's edge moves.
			double leftResource = leftResourceLine.PercentValue;
			double rightResource = rightInnerLine.PercentValue;

			leftResourceLine.Visible = Column1Visible;

			// Left resource column.
			if (!Column1Visible)
			{
				// Hiding the first column collapses it onto the task column's edge.
				leftResource = leftInnerLine.PercentValue;
			}
			else
			{
				// Showing a column that is currently collapsed opens it to its default width,
				// capped at rightOuterLine; a column that already has width keeps it.
				if (leftResourceLine.PercentValue == leftInnerLine.PercentValue)
					leftResource = Math.Min(
						leftInnerLine.PercentValue + Settings.Current.ChartMargins.Gantt[MarginTypeEnum.ResourceOneColumn].PercentValue * (RightOuterMarginChartValue - LeftOuterMarginChartValue) / ChartSize.Width,
						rightOuterLine.PercentValue);
			}
			// The second column keeps its width by moving with the first column's edge: if
			// leftResource moves from 0.3 to 0.395, a rightInner of 0.5 becomes 0.595, capped at
			// rightOuterLine.
			rightResource = rightInnerLine.PercentValue + (leftResource - leftResourceLine.PercentValue);
			rightResource = Math.Min(rightResource, rightOuterLine.PercentValue);

			rightInnerLine.Visible = Column2Visible;
			// Right resource column.
			if (Column2Visible)
			{
				// Compares against the old leftResourceLine position, still unchanged here, to
				// detect a collapsed second column and open it to its default width from the new
				// first-column edge.
				if (rightInnerLine.PercentValue == leftResourceLine.PercentValue)
					rightResource = Math.Min(
						leftResource + Settings.Current.ChartMargins.Gantt[MarginTypeEnum.ResourceTwoColumn].PercentValue * (RightOuterMarginChartValue - LeftOuterMarginChartValue) / ChartSize.Width,
						rightOuterLine.PercentValue);
			}
			else
			{
				rightResource = leftResource;
			}

			// Both lines are written only at the end, so every comparison above sees the positions
			// from before the call.
			leftResourceLine.PercentValue = leftResource;
			rightInnerLine.PercentValue = rightResource;
		}
		/// <summary>
		/// Adjust the ResizeLines to the new chartSize
		/// </summary>
		/// <param name="savedSize"></param>
		public void Adjust(SizeF savedSize)
		{
			// Keeps each line the same pixel distance from its own edge after ChartSize has
			// changed to the new size; savedSize is the old one. A near-edge line at 0.1 going
			// from 800 to 1000 wide becomes 0.1 × 800 / 1000 = 0.08, still 80 pixels in, and a
			// far-edge line at 0.9 becomes 1 - 0.1 × 0.8 = 0.92.
			foreach (ResizeLine line in resizeLines.Values)
			{
				switch (line.Orientation)
				{
					case OrientationEnum.Vertical:
						if (line.IsOnFarEdge == false)
							line.PercentValue *= (savedSize.Width / chartSize.Width);
						else
							line.PercentValue = 1 - ((1 - line.PercentValue) * savedSize.Width / chartSize.Width);
						break;
					case OrientationEnum.Horizontal:
						if (line.IsOnFarEdge == false)
							line.PercentValue *= (savedSize.Height / chartSize.Height);
						else
							line.PercentValue = 1 - ((1 - line.PercentValue) * savedSize.Height / chartSize.Height);
						break;
				}
			}
			// Rescaling can push lines out of order, so the margins are validated again; this also
			// runs for Gantt charts.
			ValidateMargins();
		}
		/// <summary>
		/// Adjust the ChartRect to take into account the size of the legend.
		/// </summary>
		/// <param name="legend"></param>
		public void AdjustToLegend(Legend legend)
		{
			// value is the default right plot edge, and percent is that edge moved left by the
			// legend width as a fraction, rounded to four places; a chart twenty times
			// DefaultLegendWidth wide shifts it by 0.05.
			double value = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.RightSide].PercentValue;	// chose overlay

			double percent = Math.Round(value - ChartLayout.DefaultLegendWidth / ChartSize.Width,4);

			// A visible legend at the right (any position other than Top, Bottom or Left) moves
			// the plot edge from its default to the shifted value; otherwise, an edge at exactly
			// the shifted value goes back. An edge the user moved matches neither value and is
			// left alone.
			if (legend.Visible && legend.DefaultPosition != LegendDefaultPositionEnum.Top &&
				legend.DefaultPosition != LegendDefaultPositionEnum.Bottom &&
				legend.DefaultPosition != LegendDefaultPositionEnum.Left)
			{
				if (rightInnerLine.PercentValue == value)		// if legend has moved, then move chart
					rightInnerLine.PercentValue = percent;
			}
			else if (rightInnerLine.PercentValue == percent)
				rightInnerLine.PercentValue = value;
		}
		private double GetDefaultLeftInnerPct()
		{
			// Landscape charts use the LeftData default; square and portrait charts use
			// ManyColumnData.
			if (ChartSize.Width > ChartSize.Height)
				return Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.LeftData].PercentValue;
			else
				return Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.ManyColumnData].PercentValue;
		}
		
		/// <summary>
		/// Gives the default fraction for one line. Gantt and PSA values come from absolute Gantt
		/// sizes divided by ChartSize, or from the current outer and column lines; other types use
		/// the BarsBubbles table or 1. Enum values without a case of their own, such as
		/// BottomLegend, take the TopMargin branch.
		/// </summary>
		public double DefaultPercent(ChartSubTypeEnum chartType, ResizeLineEnum line)
		{
			switch (line)
			{
				case ResizeLineEnum.TopMargin:
				default:
					if (chartType == ChartSubTypeEnum.GANTT || chartType == ChartSubTypeEnum.PSA)
						return (double) Settings.Current.ChartMargins.Gantt[MarginTypeEnum.ColumnHeaders].PercentValue / ChartSize.Height;
					else
						return Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.TopSide].PercentValue;

				case ResizeLineEnum.TopChartArea:
					if (chartType == ChartSubTypeEnum.GANTT || chartType == ChartSubTypeEnum.PSA)
						return topOuterLine.PercentValue + (double) Settings.Current.ChartMargins.Gantt[MarginTypeEnum.HeaderTimescale].PercentValue / ChartSize.Height;
					else
						return Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.TopData].PercentValue;

				case ResizeLineEnum.BottomChartArea:
					return Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.BottomSide].PercentValue;

				case ResizeLineEnum.BottomDataRow:
					// The data-row line defaults to the BottomData value only while a horizontal
					// data table is shown; without one, it sits on the bottom edge.
					if (chartType == ChartSubTypeEnum.GANTT || chartType == ChartSubTypeEnum.PSA)
						return 1 - (double) Settings.Current.ChartMargins.Gantt[MarginTypeEnum.BottomSide].PercentValue / ChartSize.Height;
					else
						if (ShowHorizontalDataTable)
							return Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.BottomData].PercentValue;
						else
							return 1;

				case ResizeLineEnum.BottomAxisTitle:
					return Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.BottomLabel].PercentValue;

				case ResizeLineEnum.LeftChartArea:
					if (chartType == ChartSubTypeEnum.GANTT || chartType == ChartSubTypeEnum.PSA)
						return leftOuterLine.PercentValue + Settings.Current.ChartMargins.Gantt[MarginTypeEnum.TaskNameColumn].PercentValue * (RightOuterMarginChartValue - LeftOuterMarginChartValue) / ChartSize.Width;
					else
						return GetDefaultLeftInnerPct();

				case ResizeLineEnum.LeftMargin:
					if (chartType == ChartSubTypeEnum.GANTT || chartType == ChartSubTypeEnum.PSA)
						return (double) Settings.Current.ChartMargins.Gantt[MarginTypeEnum.LeftSide].PercentValue / ChartSize.Width;
					else
						return Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.LeftSide].PercentValue;

				case ResizeLineEnum.LeftResourceColumn:
					// Non-Gantt charts have no resource column, so 0 is returned.
					if (chartType == ChartSubTypeEnum.GANTT || chartType == ChartSubTypeEnum.PSA)
					{
						if (leftResourceLine.Visible)
							return leftInnerLine.PercentValue + Settings.Current.ChartMargins.Gantt[MarginTypeEnum.ResourceOneColumn].PercentValue * (RightOuterMarginChartValue - LeftOuterMarginChartValue) / ChartSize.Width;
						else
							return leftInnerLine.PercentValue;
					}
					else
						return 0;

				case ResizeLineEnum.RightChartArea:
					if (chartType == ChartSubTypeEnum.GANTT || chartType == ChartSubTypeEnum.PSA)
					{
						if (rightInnerLine.Visible)
							return leftResourceLine.PercentValue + Settings.Current.ChartMargins.Gantt[MarginTypeEnum.ResourceTwoColumn].PercentValue * (RightOuterMarginChartValue - LeftOuterMarginChartValue) / ChartSize.Width;
						else
							return leftResourceLine.PercentValue;
					}
					else
						return Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.RightSide].PercentValue;

				case ResizeLineEnum.RightAxisTitle:
					return Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.RightSide].PercentValue;
				

				case ResizeLineEnum.RightDataColumn:
					if (chartType == ChartSubTypeEnum.GANTT || chartType == ChartSubTypeEnum.PSA)
					{
						return 1 - (double) Settings.Current.ChartMargins.Gantt[MarginTypeEnum.RightSide].PercentValue / ChartSize.Width;
					}
					else
					{
						// The same rule applies on the right: the RightData default while a
						// vertical data table is shown, otherwise the right edge.
						if(ShowVerticalDataTable)
							return Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.RightData].PercentValue;
						else
							return 1;
					}
			}
		}

		#endregion

		#region Methods to Set the Chart Type
		/// <summary>
		/// Resets every line to its default for the given type and size, and clears customLayout.
		/// Positions are written first and Initialize runs last, because visibility, enabled state
		/// and validation depend on the new fractions and on ChartSize.
		/// </summary>
		public void SetToDefault(ChartSubTypeEnum chartType, SizeF containerSize)
		{
			ChartSize = containerSize;

			this.chartType = chartType;
			customLayout = false;
			switch(this.chartType)
			{
				case ChartSubTypeEnum.GANTT:
				case ChartSubTypeEnum.PSA:
					SetGanttDefaults();
					break;

				default:
					// marginSizes supplies every other position in this branch; the legend default
					// below still comes from BarsBubbles.
					SortedList<string, Margin> marginSizes = MarginsLayout == MarginsLayoutEnum.BarsBubbles ? Settings.Current.ChartMargins.BarsBubbles : Settings.Current.ChartMargins.Narrow;

					#region TOP MARGINS

					topInnerLine.PercentValue = marginSizes[MarginTypeEnum.TopData].PercentValue;
					topOuterLine.PercentValue = marginSizes[MarginTypeEnum.TopSide].PercentValue;

					#endregion

					#region LEFT MARGINS

					// Same orientation rule as GetDefaultLeftInnerPct, applied to the chosen
					// table.
					if (ChartSize.Width > ChartSize.Height)
						leftInnerLine.PercentValue = marginSizes[MarginTypeEnum.LeftData].PercentValue;
					else
						leftInnerLine.PercentValue = marginSizes[MarginTypeEnum.ManyColumnData].PercentValue;

					rightInnerLine.PercentValue = marginSizes[MarginTypeEnum.RightData].PercentValue;

					leftOuterLine.PercentValue = ShowLeftTitleMargin ? leftOuterLine.PercentValue = marginSizes[MarginTypeEnum.LeftSide].PercentValue : 0;

					#endregion

					#region RIGHT MARGINS
					rightOuterLine.PercentValue = marginSizes[MarginTypeEnum.RightSide].PercentValue;
					#endregion

					#region BOTTOM MARGINS

					bottomInnerLine.PercentValue = marginSizes[MarginTypeEnum.BottomSide].PercentValue;

					// The legend and data-row lines follow the same rules as
					// SetBottomMarginsLayout: the legend at its default or at the bottom edge, and
					// the data row at BottomData with a table or on the legend line without one.
					if (showLegendBottom == true)
						bottomLegendLine.PercentValue = Settings.Current.ChartMargins.BarsBubbles[MarginTypeEnum.LegendAndLabel].PercentValue;					// default
					else
						bottomLegendLine.PercentValue = 1;

					if(showHorizontalDataTable)
					{
						bottomOuterLine.PercentValue = marginSizes[MarginTypeEnum.BottomData].PercentValue;
					}
					else
						bottomOuterLine.PercentValue = bottomLegendLine.PercentValue;


					// Goes through the guarded RightOuterMarginPct setter, so the new value is
					// dropped when it lies left of the current visible title or right plot edge.
					if (showVerticalDataTable)
						RightOuterMarginPct = marginSizes[MarginTypeEnum.RightData].PercentValue;
					else
						RightOuterMarginPct = 1;

					bottomAxisTitleLine.PercentValue = marginSizes[MarginTypeEnum.BottomLabel].PercentValue;
					#endregion
					break;
			}
				// Have to initialize after Chart Size is set -- some lines are dependent on ChartSize
				Initialize(this.chartType, containerSize);
		}
		#endregion

		/// <summary>
		/// Gets/Sets whether chart is using customized layout. 
		/// True = custom, False = no custom.
		/// </summary>
		public bool CustomLayout
		{
			get 
			{ 
				return customLayout; 
			}
			set
			{
				customLayout = value;
			}
		}

		/// <summary>
		/// Draws the line around the whole chart area
		/// </summary>
		/// <param name="p"></param>
		/// <param name="g"></param>
		public void DrawChartFrame(Pen p, Graphics g)
		{
			// Strokes the plot area between the four inner lines.
			RectangleF cf = ChartPlotAreaRect;
			WizDrawingUtilities.DrawRectangle(g, p, cf.X, cf.Y, cf.Width, cf.Height, false);
		}

		/// <summary>
		/// Draws the chartborder line.
		/// </summary>
		/// <param name="p"></param>
		/// <param name="g"></param>
		public void DrawChartBorder(Pen p, Graphics g)
		{
			// Strokes the rectangle between the four outer lines.
			RectangleF cf = ChartBorder;
			WizDrawingUtilities.DrawRectangle(g, p, cf.X, cf.Y, cf.Width, cf.Height, false);
		}


		/// <summary>
		/// Pixel positions are the fraction times the matching ChartSize dimension, e.g. 0.25 on an
		/// 800-wide chart is 200.
		/// </summary>
		public float RightInnerMarginChartValue { get { return ((float) rightInnerLine.PercentValue) * ChartSize.Width; } }
		public float LeftResourceLineMarginChartValue { get { return ((float) leftResourceLine.PercentValue) * ChartSize.Width; } }
		public float RightOuterMarginChartValue { get { return ((float) rightOuterLine.PercentValue) * ChartSize.Width; } }

		public float BottomInnerMarginChartValue { get { return ((float) bottomInnerLine.PercentValue) * ChartSize.Height; } }
		public float BottomOuterMarginChartValue { get { return ((float) bottomOuterLine.PercentValue) * ChartSize.Height; } }
		public float BottomTitleChartValue { get { return ((float) bottomAxisTitleLine.PercentValue) * ChartSize.Height; } }
		public float BottomLegendChartValue { get { return ((float) bottomLegendLine.PercentValue) * ChartSize.Height; } }

		public float LeftInnerMarginChartValue
		{
			get 
			{ 
				return ((float) leftInnerLine.PercentValue) * ChartSize.Width; 
			}
			set
			{
				// Inverse of the getter: 200 on an 800-wide chart stores 0.25. It writes the line
				// directly, skipping the LeftInnerMarginPct bounds.
				leftInnerLine.PercentValue = (value / ChartSize.Width);
			}
		}
		public float LeftOuterMarginChartValue { get { return ((float) leftOuterLine.PercentValue) * ChartSize.Width; } }

		/// <summary>
		/// Reads the TopInnerMarginPct getter, which returns the top inner fraction unchanged.
		/// </summary>
		public float TopInnerMarginChartValue { get { return ((float) TopInnerMarginPct) * ChartSize.Height; } }
		public float TopOuterMarginChartValue { get { return ((float) topOuterLine.PercentValue) * ChartSize.Height; } }


		public RectangleF ChartBorder
		{
			get
			{
				// Rectangle between the outer lines: left 0.05, right 0.95, top 0.05 and bottom
				// 0.9 on an 800 by 600 chart give (40, 30, 720, 510).
				float chartWidthAsPoints = RightOuterMarginChartValue - LeftOuterMarginChartValue;
				float chartHeightAsPoints = BottomOuterMarginChartValue - TopOuterMarginChartValue;

				return new RectangleF(LeftOuterMarginChartValue,
					TopOuterMarginChartValue,
					chartWidthAsPoints,
					chartHeightAsPoints);
			}
		}
		public RectangleF ChartPlotAreaRect
		{
			get
			{
				// Same rectangle as InnerChartRect; its width or height turns negative if opposite
				// lines cross.
				float chartWidthAsPoints = RightInnerMarginChartValue - LeftInnerMarginChartValue;
				float chartHeightAsPoints = BottomInnerMarginChartValue - TopInnerMarginChartValue;

				RectangleF rc = new RectangleF(LeftInnerMarginChartValue,
					TopInnerMarginChartValue,
					chartWidthAsPoints,
					chartHeightAsPoints);

				return rc;
			}
		} 
		public RectangleF ChartRect
		{
			get
			{
				// The whole chart from the origin, ignoring all lines.
				return new RectangleF(new PointF(0,0), ChartSize);
			}
		}
		public RectangleF InnerChartRect
		{
			get
			{
				return new RectangleF(LeftInnerMarginChartValue,
					TopInnerMarginChartValue,
					RightInnerMarginChartValue - LeftInnerMarginChartValue,
					BottomInnerMarginChartValue - TopInnerMarginChartValue);
			}
		}


		#region SetChartLayout method:  set margins to a custom layout
		public void SetChartLayout(bool isCustom,	
			double xChartOriginPct, double yChartOriginPct,
			double xExtentPct, double yExtentPct, double rightColWidthPct,
			double bottomRowWidthPct)
		{
			// Takes positions as fractions: rightColWidthPct becomes the right outer line itself,
			// and the plot's right edge is the origin plus the extent, e.g. 0.1 + 0.7 = 0.8.
			customLayout = isCustom;
			leftInnerLine.PercentValue = xChartOriginPct;
			rightOuterLine.PercentValue = rightColWidthPct;
			rightInnerLine.PercentValue = leftInnerLine.PercentValue + xExtentPct;

			// The top edge goes through the guarded setter, tested against the current bottom
			// inner line, and is ignored when out of range; the bottom inner edge is then derived
			// from whatever top value is in place, plus yExtentPct.
			TopInnerMarginPct = yChartOriginPct;
			// bottomRowWidthPct is a height measured from the bottom edge: 0.15 puts the outer
			// line at 0.85.
			bottomOuterLine.PercentValue = 1 - bottomRowWidthPct;
			bottomInnerLine.PercentValue = TopInnerMarginPct + yExtentPct;
		}
		#endregion

		#region ICloneable Members

		public object Clone()
		{
            // Copies through the copy constructor.
            return new ChartLayout(this);
		}

		#endregion
	
		#region ISerializable Implementation

		public bool ShouldSerialize()
		{
			return true;	// always serialize ChartLayout
		}

		/// <summary>
		/// Used for Serialize/Deserializing the object.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Each fraction and flag goes under its own key, with version 7; ChartSize,
			// showLegendBottom, marginsLayout and line visibility are not written. The inner
			// values are read through the properties, whose getters return the raw fractions.
			info.AddValue("version" , (int)7);

			info.AddValue(ViewChartLayoutKey, viewChartLayout);
			info.AddValue(TopInnerMarginKey, topInnerLine.PercentValue);	
			info.AddValue(LeftInnerMarginKey, LeftInnerMarginPct);
			info.AddValue(RightInnerMarginKey, RightInnerMarginPct);
			info.AddValue(BottomInnerMarginKey, BottomInnerMarginPct);

			info.AddValue(TopOuterMarginKey, topOuterLine.PercentValue);
			info.AddValue(LeftOuterMarginKey, leftOuterLine.PercentValue);
			info.AddValue(RightOuterMarginKey, rightOuterLine.PercentValue);
			info.AddValue(BottomOuterMarginKey, bottomOuterLine.PercentValue);
			info.AddValue(BottomTitleMarginKey, bottomAxisTitleLine.PercentValue);


			info.AddValue(CustomLayoutKey, customLayout);
			info.AddValue(ShowVerticalDataTableKey, showVerticalDataTable);
			info.AddValue(ShowHorizontalDataTableKey, showHorizontalDataTable);

			info.AddValue(RightTitleMarginKey, rightAxisTitleLine.PercentValue);
			info.AddValue(ChartTypeKey, chartType);

			info.AddValue(LeftResourceMarginKey, leftResourceLine.PercentValue);
			info.AddValue(BottomLegendMarginKey, bottomLegendLine.PercentValue);
		}

		public bool EqualsTo(Object obj)
		{
			// A null or non-ChartLayout argument leaves chartLayout null, so the first field
			// access throws NullReferenceException. Each pair is logged under its key, and the
			// outcome is read from EqLogger.LastResult once the using block has disposed the
			// logger.
			ChartLayout chartLayout = obj as ChartLayout;
			using (EqLogger logger = new EqLogger(typeof(ChartLayout)))
			{
				EqLogger.Log(ViewChartLayoutKey, viewChartLayout, chartLayout.viewChartLayout);
				EqLogger.Log(MarginLinesKey, MarginLines, chartLayout.MarginLines);
				EqLogger.Log(CustomLayoutKey, customLayout, chartLayout.customLayout);
				EqLogger.Log(ShowVerticalDataTableKey, showVerticalDataTable, chartLayout.showVerticalDataTable);
				EqLogger.Log(ShowHorizontalDataTableKey, showHorizontalDataTable, chartLayout.showHorizontalDataTable);
				EqLogger.Log(ChartTypeKey, chartType, chartLayout.chartType);
			}
			return EqLogger.LastResult;
		}
		#endregion
		
		#region Draw Method
		public void Draw(Graphics g)
		{
			// Draws only the visible lines, in key order, each given ChartSize.
			foreach (ResizeLine line in resizeLines.Values)
				if (line.Visible == true)
					line.Draw(g, ChartSize);
		}
		#endregion
		#region HitTest

		/// <summary>
		/// Test if any of the ResizeLines were selected at the mouse position.
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		public HoverResult MouseHover(PointF p)
		{
			// Returns the hover result for the first visible line, in key order, whose outline
			// contains p, and null when none does.
			foreach (ResizeLine line in resizeLines.Values)
			{
				if (line.IsOutlineVisible(p) && line.Visible)
				{
					HoverResult hr = ResizeLineEx.GetHoverResult(line, p, null);
					return hr;
				}
			}
			return null;
		}

		/// <summary>
		/// Return the lines based on the P value
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		public List<ResizeLine> HitTestLines(PointF p)
		{
			// Returns every visible line under p rather than only the first; the list is empty
			// when no line is hit.
			return resizeLines.Values.OfType<ResizeLine>()
			  .Where(line => line.Visible && line.IsOutlineVisible(p))
			  .ToList();
		}

		// used for Gray Bar Drags
		public void SetLinePctDirect(ResizeLineEnum lineEnum, float pct)
		{
			// Writes the fraction with no bounds or visibility checks; LeftResourceColumn and any
			// other value without a case do nothing.
			switch (lineEnum)
			{
				case ResizeLineEnum.TopMargin:
					topOuterLine.PercentValue = pct; break;

				case ResizeLineEnum.TopChartArea:
					topInnerLine.PercentValue = pct; break;

				case ResizeLineEnum.BottomChartArea:
					bottomInnerLine.PercentValue = pct; break;

				case ResizeLineEnum.BottomAxisTitle:
					bottomAxisTitleLine.PercentValue = pct;
					break;

				case ResizeLineEnum.BottomLegend:
					bottomLegendLine.PercentValue = pct; break;

				case ResizeLineEnum.BottomDataRow:
					bottomOuterLine.PercentValue = pct; break;

				case ResizeLineEnum.LeftChartArea:
					leftInnerLine.PercentValue = pct; break;

				case ResizeLineEnum.LeftMargin:
					leftOuterLine.PercentValue = pct; break;

				case ResizeLineEnum.RightChartArea:
					rightInnerLine.PercentValue = pct; break;

				case ResizeLineEnum.RightAxisTitle:
					rightAxisTitleLine.PercentValue = pct; break;

				case ResizeLineEnum.RightDataColumn:
					rightOuterLine.PercentValue = pct; break;
				default:
					break;
			}
		}

		// used by Resize Lines to move lines
		public void SetLinePct(ResizeLine line, float pct)
		{
			// Routes a drag to the guarded setter for the line's type, so an out-of-range position
			// is silently dropped and the line stays where it was.
			ResizeLineEnum type = line.MarginType;
			switch (type)
			{
				case ResizeLineEnum.TopMargin:
					TopOuterMarginPct = pct; return;

				case ResizeLineEnum.TopChartArea:
					TopInnerMarginPct = pct; return;

				case ResizeLineEnum.BottomChartArea:
					BottomInnerMarginPct = pct; return;

				case ResizeLineEnum.BottomAxisTitle:
					BottomTitlePct = pct; return;

				case ResizeLineEnum.BottomLegend:
					BottomLegendPct = pct; return;

				case ResizeLineEnum.BottomDataRow:
					BottomOuterMarginPct = pct; return;

				case ResizeLineEnum.LeftChartArea:
					LeftInnerMarginPct = pct;
					LeftInnerMarginAutoAdjust = false;		// User is making an adjust, don't let LeftInner track DataRow

					return;

				case ResizeLineEnum.LeftMargin:
					LeftOuterMarginPct = pct; return;

				case ResizeLineEnum.RightChartArea:
					RightInnerMarginPct = pct; return;

				case ResizeLineEnum.RightAxisTitle:
					RightTitleMarginPct = pct; return;

				case ResizeLineEnum.RightDataColumn:
					RightOuterMarginPct = pct; return;

				case ResizeLineEnum.LeftResourceColumn:			// BarHor Full
					// The first resource column's edge must stay right of leftInnerLine. With the
					// second column visible, it must also stay left of rightInnerLine; with it
					// hidden, both lines move together so the hidden column keeps zero width.
					if (pct > leftInnerLine.PercentValue)
					{
						if (rightInnerLine.Visible)
						{
							if (pct < rightInnerLine.PercentValue)
								leftResourceLine.PercentValue = pct;
						}
						else
						{
							leftResourceLine.PercentValue = pct;
							rightInnerLine.PercentValue = pct;
						}
					}
					return;

				default:
					break;
			}
		}
		#endregion

		private float GetMarginValue(ResizeLine line)
		{
			// Horizontal lines are measured against the height, vertical ones against the width.
			if(line.Orientation == OrientationEnum.Horizontal)
				return ((float) line.PercentValue) * ChartSize.Height;
			else
				return ((float) line.PercentValue) * ChartSize.Width;
		}
		private RectangleF GetRectangleF(ResizeLine left, ResizeLine top, ResizeLine right, ResizeLine bottom)
		{
			// Builds a rectangle from four lines; its width and height are the differences between
			// opposite lines.
			return new RectangleF(GetMarginValue(left),
				GetMarginValue(top),
				GetMarginValue(right) - GetMarginValue(left),
				GetMarginValue(bottom) - GetMarginValue(top));
		}

		/// <summary>
		/// Returns the rectable for the Gantt Task/Resource Rounded rect header.
		/// </summary>
		/// <returns></returns>
		public RectangleF GetGanttTimeHeaderRect()
		{
			ResizeLine left, top, right, bottom;
			// Time-scale header: from the last resource column edge to the right outer line,
			// between the top outer and top inner lines.
			left = rightInnerLine;
			
			top = topOuterLine;
			right = rightOuterLine;
			bottom = topInnerLine;
			return GetRectangleF(left, top, right, bottom);
		}

		/// <summary>
		/// Returns the Rectangle for the whole Gantt data rect
		/// </summary>
		/// <returns></returns>
		public RectangleF GetGanttPlotRect()
		{
			ResizeLine left,top,right,bottom;
			// Gantt bar area: the same columns as the time header, from the top inner line down to
			// the bottom outer line.
			bottom = bottomOuterLine;
			left = rightInnerLine;
			right = rightOuterLine; ;
			top = topInnerLine;
			return GetRectangleF(left, top, right, bottom);
		}
		/// <summary>
		/// Returns the rectable for the Gantt Task/Resource Rounded rect header.
		/// </summary>
		/// <returns></returns>
		public RectangleF GetGanttTaskHeaderRect()
		{
			// Task header cell: from the left outer line to the left inner line, above the top
			// inner line.
			return new RectangleF(new PointF(LeftOuterMarginChartValue, TopOuterMarginChartValue), 
				new SizeF(LeftInnerMarginChartValue - LeftOuterMarginChartValue, TopInnerMarginChartValue - TopOuterMarginChartValue));
		}
		/// <summary>
		/// return the whole Gantt data rect (Task + Seq rect)
		/// </summary>
		/// <returns></returns>
		public RectangleF GetGanttDataRect()
		{
			float X;
			float Y;
			float width;
			float height;
			// Spans the task, resource and bar columns together, from the left outer line to the
			// right outer line and from the top inner line to the bottom outer line.
			X = LeftOuterMarginChartValue;
			Y = TopInnerMarginChartValue;
			width = RightOuterMarginChartValue - X;
			height = BottomOuterMarginChartValue - Y;
			return new RectangleF(new PointF(X, Y), 
				new SizeF(width, height));
		}
		/// <summary>
		/// return the task col rect ( the full col without the top row)
		/// </summary>
		/// <returns></returns>
		public RectangleF GetGanttTaskColRect()
		{
			// Task column below the header, from the left outer line to the left inner line.
			return new RectangleF(new PointF(LeftOuterMarginChartValue, TopInnerMarginChartValue), 
				new SizeF(LeftInnerMarginChartValue - LeftOuterMarginChartValue, BottomOuterMarginChartValue - TopInnerMarginChartValue));
		}
		/// <summary>
		/// Returns the rectable for the Gantt Task/Resource Rounded rect header.
		/// </summary>
		/// <returns></returns>
		public RectangleF GetGanttResourceHeaderRect(int resIndex)
		{
			ResizeLine left, top, right, bottom;
			// Index 0 selects the first resource column, between the task column's edge and
			// leftResourceLine; any other index selects the second, from leftResourceLine to
			// rightInnerLine. A collapsed column gives zero width.
			if (resIndex == 0) // when it is the firstres resIndex = 0
			{
				left = leftInnerLine;
				right = leftResourceLine;
			}
			else // second res
			{
				left = leftResourceLine;
				right = rightInnerLine;
			}
			top = topOuterLine;
			bottom = topInnerLine;
			return GetRectangleF(left, top, right, bottom);

		}
		/// <summary>
		/// Returns the Rectangle for the Gantt res Col.
		/// </summary>
		/// <returns></returns>
		public RectangleF GetGanttResourceColRect(int resIndex)
		{
			ResizeLine left, top, right, bottom;
			// Same column choice as the header, spanning from the top inner line to the bottom
			// outer line.
			if (resIndex == 0) // for  the firstres column resIndex = 0
			{
				left = leftInnerLine;
				right = leftResourceLine;
			}
			else // for second res column
			{
				left = leftResourceLine;
				right = rightInnerLine;
			}
			top = topInnerLine;
			bottom = bottomOuterLine;
			return GetRectangleF(left, top, right, bottom);
		}

		/// <summary>
		/// Return the horizontal data table rectangle, anchored to the left margin,
		/// bottom margin and the right inner margin.
		/// </summary>
		/// <returns></returns>
		public RectangleF GetHorizontalDataTableRect()
		{
			// Runs from the left outer line to the plot's right edge, and from bottomOuterLine
			// down to the legend line, so it has zero height while the data-row line sits on the
			// legend line.
			return new RectangleF(new PointF(LeftOuterMarginChartValue, BottomOuterMarginChartValue),
				new SizeF(RightInnerMarginChartValue - LeftOuterMarginChartValue, BottomLegendChartValue - BottomOuterMarginChartValue));
		}
		/// <summary>
		/// Return the horizontal data table rectangle, anchored to the bottom margin, right margin
		/// and the Top inner
		/// </summary>
		/// <returns></returns>
		public RectangleF GetVerticalDataTableRect()
		{
			// Column from rightOuterLine to the chart's right edge, from the top outer line down
			// to the bottom title line; it has zero width while rightOuterLine sits at 1.
			return new RectangleF(new PointF(RightOuterMarginChartValue, TopOuterMarginChartValue),
				new SizeF(ChartRect.Width - RightOuterMarginChartValue, BottomTitleChartValue - TopOuterMarginChartValue));
		}
		/// <summary>
		/// Return the rect for the values of the vertical datatable.
		/// </summary>
		/// <returns></returns>
		public RectangleF GetVerticalDataTableValueRect()
		{
			// Value cells of that column, between the top inner and bottom inner lines.
			return new RectangleF(new PointF(RightOuterMarginChartValue, TopInnerMarginChartValue),
				new SizeF(ChartRect.Width - RightOuterMarginChartValue, BottomInnerMarginChartValue - TopInnerMarginChartValue));
		}
		/// <summary>
		/// returns the rect for the header of the verticall data table.
		/// </summary>
		/// <returns></returns>
		public RectangleF GetVerticalDataTableHeaderRect()
		{
			// Header cells, between the top outer and top inner lines.
			return new RectangleF(new PointF(RightOuterMarginChartValue, TopOuterMarginChartValue),
				new SizeF(ChartRect.Width - RightOuterMarginChartValue, TopInnerMarginChartValue - TopOuterMarginChartValue));
		}
		/// <summary>
		/// Return the total rect for the vertical data table
		/// </summary>
		/// <returns></returns>
		public RectangleF GetVerticalDataTableTotalRect()
		{
			// Totals cells, between the bottom inner and bottom title lines.
			return new RectangleF(new PointF(RightOuterMarginChartValue,BottomInnerMarginChartValue),
				new SizeF(ChartRect.Width - RightOuterMarginChartValue, BottomTitleChartValue - BottomInnerMarginChartValue));
		}
		/// <summary>
		/// Returns the rect taht contains the VerticalAxis Title
		/// </summary>
		/// <returns></returns>
		public RectangleF GetLeftAxisTitleRect()
		{
			// Full-height strip from the chart's left edge to the left outer line.
			float width = GetMarginValue(leftOuterLine);

			return (new RectangleF(0,0,width,chartSize.Height));
		}
	}
}
