/*
 * Handles menu and toolbar commands for the border, sort order and comparison lines of the
 * selected series or segments of a chart. Each border handler writes the chosen values into one of
 * two shared style objects, selectedSegmentsStyle or selectedAreaSeriesStyle, and then applies
 * that object to the current chartPolicy through an interface cast. The init methods show or hide
 * menu items according to which interfaces chartPolicy implements, and fill in captions, tags and
 * check marks from the policy's current sort settings. Sort and comparison-line changes go through
 * RecalculateAndPushIntoUndoStack, but the border handlers here do not.
 */
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
	public partial class CP
	{
		/// <summary>
		/// Applies a border dash style to the selected segments. Bubble chart policies read the
		/// style from toolManager, change nothing unless it differs, and apply it as a series
		/// style. Every other policy overwrites the segment border on each call and applies it
		/// through ICustomSegmentStyle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SegmentBorderStyleChanged()
		{
			// While borderStyleUpdating is set, the change is ignored and neither style object is
			// rewritten.
			if (this.borderStyleUpdating)
			{
				return;
			}
			// Nothing is applied when this item holds no value.
			if (Shell.Window[Resources.strCP_literal_7].Value == null)
			{
				return;
			}
			if (this.chartPolicy is BubbleChartPolicy)
			{
				DashStyle dashStyle = (DashStyle)this.toolManager[Resources.WasBorderImg].Value;
				// Picking the style that is already current does nothing, so no style is applied
				// again.
				if (dashStyle != this.selectedSegmentsStyle.Border.Style)
				{
					this.selectedSegmentsStyle.Border.IsCustom = true;
					this.selectedSegmentsStyle.Border.Style = dashStyle;
					// The All line is rebuilt from its current state before it is made visible, so
					// the visibility is set on the new line object.
					this.selectedSegmentsStyle.Border.All = new BorderLine(this.selectedSegmentsStyle.Border.All);
					this.selectedSegmentsStyle.Border.All.Visible = true;
					(this.chartPolicy as ICustomSeriesStyle).ApplyStyleToSelectedSeries(this.selectedSegmentsStyle, ApplyStyleOptions.UseBorderStyle, true);
				}
				return;
			}
			// Unlike the bubble path, there is no comparison here, so IsCustom is set and the
			// style is reapplied even when it is unchanged.
			this.selectedSegmentsStyle.Border.Style = (DashStyle)Shell.Window[Resources.strCP_literal_8].Value;
			this.selectedSegmentsStyle.Border.All = new BorderLine(true, this.selectedSegmentsStyle.Border.Style);
			this.selectedSegmentsStyle.Border.IsCustom = true;
			(this.chartPolicy as ICustomSegmentStyle).ApplyStyleToSelectedSegments(this.selectedSegmentsStyle, ApplyStyleOptions.UseBorderStyle);
		}

		/// <summary>
		/// Sets which edges of the selected series' border are visible. A true or false argument
		/// first forces four check items to that value, while null leaves them as they are. The
		/// four edge items are then read into Top, Bottom, Left and Right, and the result is
		/// applied with border, color and style options.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSeriesBorderEdges(bool? allChecked)
		{
			if (allChecked != null)
			{
				UIToolItem uitoolItem = Shell.Window[Resources.strCP_literal_9];
				UIToolItem uitoolItem2 = Shell.Window[Resources.strCP_literal_10];
				bool @bool;
				// The chained assignment writes allChecked.Value to the two inner items and to
				// @bool, and the next two lines copy @bool to the rest. As a result, all four
				// items end up with the same value.
				Shell.Window[Resources.strCP_literal_13].Checked = (@bool = (Shell.Window[Resources.strCP_literal_12].Checked = allChecked.Value));
				uitoolItem2.Checked = @bool;
				uitoolItem.Checked = @bool;
			}
			this.selectedAreaSeriesStyle.Border.IsCustom = true;
			// This item is unchecked on every call before the edge states are read.
			Shell.Window[Resources.strCP_literal_14].Checked = false;
			this.selectedAreaSeriesStyle.Border.Top.Visible = Shell.Window[Resources.strCP_literal_15].Checked;
			this.selectedAreaSeriesStyle.Border.Bottom.Visible = Shell.Window[Resources.strCP_literal_16].Checked;
			this.selectedAreaSeriesStyle.Border.Left.Visible = Shell.Window[Resources.strCP_literal_17].Checked;
			this.selectedAreaSeriesStyle.Border.Right.Visible = Shell.Window[Resources.strCP_literal_18].Checked;
			(this.chartPolicy as ICustomSeriesStyle).ApplyStyleToSelectedSeries(this.selectedAreaSeriesStyle, ApplyStyleOptions.UseBorder | ApplyStyleOptions.UseBorderColor | ApplyStyleOptions.UseBorderStyle, false);
			// The menus are refreshed after the style is applied, so they show the new border
			// state.
			this.SetSelectedNonLabelItemMenus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SeriesBorderAuto()
		{
			// When this item is checked, Reset clears the custom border. Otherwise the border is
			// only marked custom. In both cases the style is applied with the same three options.
			if (Shell.Window[Resources.strCP_literal_19].Checked)
			{
				this.selectedAreaSeriesStyle.Border.Reset();
			}
			else
			{
				this.selectedAreaSeriesStyle.Border.IsCustom = true;
			}
			(this.chartPolicy as ICustomSeriesStyle).ApplyStyleToSelectedSeries(this.selectedAreaSeriesStyle, ApplyStyleOptions.UseBorder | ApplyStyleOptions.UseBorderColor | ApplyStyleOptions.UseBorderStyle, false);
		}

		/// <summary>
		/// SeriesBorderNone, SeriesBorderAll and SeriesBorder differ only in the argument they
		/// pass. False hides the forced edges, true shows them, and null keeps the user's
		/// individual edge choices.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SeriesBorderNone()
		{
			this.SetSeriesBorderEdges(new bool?(false));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SeriesBorderAll()
		{
			this.SetSeriesBorderEdges(new bool?(true));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SeriesBorder()
		{
			this.SetSeriesBorderEdges(null);
		}

		/// <summary>
		/// Works like the bubble path of SegmentBorderStyleChanged, but acts on the area series
		/// style. It reads the style from Shell.Window, applies border, color and style together,
		/// and refreshes the menus.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SeriesBorderStyleChanged()
		{
			if (this.borderStyleUpdating)
			{
				return;
			}
			if (Shell.Window[Resources.strCP_literal_7].Value == null)
			{
				return;
			}
			DashStyle dashStyle = (DashStyle)Shell.Window[Resources.WasBorderImg].Value;
			if (dashStyle != this.selectedAreaSeriesStyle.Border.Style)
			{
				this.selectedAreaSeriesStyle.Border.IsCustom = true;
				this.selectedAreaSeriesStyle.Border.Style = dashStyle;
				this.selectedAreaSeriesStyle.Border.All = new BorderLine(this.selectedAreaSeriesStyle.Border.All);
				this.selectedAreaSeriesStyle.Border.All.Visible = true;
				(this.chartPolicy as ICustomSeriesStyle).ApplyStyleToSelectedSeries(this.selectedAreaSeriesStyle, ApplyStyleOptions.UseBorder | ApplyStyleOptions.UseBorderColor | ApplyStyleOptions.UseBorderStyle, false);
				this.SetSelectedNonLabelItemMenus();
			}
		}

		/// <summary>
		/// Raises OnInitFormatSeriesMenu first, then sets each item's visibility from an interface
		/// test on chartPolicy. A policy that implements several interfaces shows several items.
		/// The sort items are set up last.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void initFormatSeriesMenus()
		{
			if (this.OnInitFormatSeriesMenu != null)
			{
				this.OnInitFormatSeriesMenu();
			}
			this.toolManager[Resources.NeedAnExplanationCheckPropertiesImg].Visible = (this.chartPolicy is IDataTable);
			Shell.Window[Resources.strCP_literal_21].Visible = (this.chartPolicy is ISeriesSorting);
			Shell.Window[Resources.strCP_literal_22].Visible = (this.chartPolicy is IOtherSeries);
			Shell.Window[Resources.strCP_literal_23].Visible = (this.chartPolicy is ISeriesChart);
			Shell.Window[Resources.strCP_literal_24].Visible = (this.chartPolicy is IBubbleChart);
			// The chained assignment shows both items only for IScatterChart policies.
			Shell.Window[Resources.shrinkImg].Visible = (Shell.Window[Resources.strCP_literal_20].Visible = (this.chartPolicy is IScatterChart));
			this.toolManager[Resources.strCP_literal_28].Visible = (this.chartPolicy is IPieChart);
			this.toolManager[Resources.strCP_literal_25].Visible = (this.chartPolicy is ISeriesComparisonLines);
			Shell.Window[Resources.strCP_literal_26].Visible = (this.chartPolicy is IScatterChart);
			Shell.Window[Resources.strCP_literal_27].Visible = (this.chartPolicy is INormativeBand);
			Shell.Window[Resources.growImg].Visible = (this.chartPolicy is ILinearY2Axis);
			Shell.Window[Resources.strCP_literal_29].Visible = (this.chartPolicy is ISeriesDisplay);
			this.toolManager[Resources.strCP_literal_30].Visible = (this.chartPolicy is ISeriesAsNetLine);
			this.InitSeriesSortMenus();
		}

		/// <summary>
		/// Does nothing for the sort menus unless chartPolicy is ISeriesSorting. A Dimension of X
		/// gives the captions left and right wording, and any other dimension gives top and bottom
		/// wording. Each of the five checked items compares SeriesSortOrder with a different
		/// SortTypeEnum value, so at most one of them is checked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitSeriesSortMenus()
		{
			ISeriesSorting seriesSorting = this.chartPolicy as ISeriesSorting;
			if (seriesSorting != null)
			{
				if (seriesSorting.Dimension == DimensionEnum.X)
				{
					Shell.Window[Resources.strCP_literal_34].Caption = Resources.Biggest_on_Right1;
					Shell.Window[Resources.strCP_literal_33].Caption = Resources.Biggest_on_Left1;
					Shell.Window[Resources.strCP_literal_37].Caption = Resources.First_on_Left;
					Shell.Window[Resources.strCP_literal_35].Caption = Resources.First_on_Right;
				}
				else
				{
					Shell.Window[Resources.strCP_literal_32].Caption = Resources.Biggest_on_Top1;
					Shell.Window[Resources.strCP_literal_36].Caption = Resources.Кратко;
					Shell.Window[Resources.strCP_literal_38].Caption = Resources.First_on_Bottom;
					Shell.Window[Resources.strCP_literal_31].Caption = Resources.First_on_Top;
				}
				// The Tag carries the SortTypeEnum that the item stands for.
				this.toolManager[Resources.strCP_literal_39].Tag = SortTypeEnum.BiggestOnRightTop;
				Shell.Window[Resources.strCP_literal_40].Tag = SortTypeEnum.BiggestOnLeftBottom;
				Shell.Window[Resources.strCP_literal_41].Tag = SortTypeEnum.NoSort;
				Shell.Window[Resources.strCP_literal_42].Tag = SortTypeEnum.ReverseOrder;
				Shell.Window[Resources.НужнаПомощьСЧитывмСвойствИзИмпортаImg].Tag = SortTypeEnum.Custom;
				Shell.Window[Resources.strCP_literal_45].Checked = (seriesSorting.SeriesSortOrder == SortTypeEnum.BiggestOnRightTop);
				Shell.Window[Resources.НеЯнеШагнулImg].Checked = (seriesSorting.SeriesSortOrder == SortTypeEnum.BiggestOnLeftBottom);
				Shell.Window[Resources.близкIg3from].Checked = (seriesSorting.SeriesSortOrder == SortTypeEnum.NoSort);
				Shell.Window[Resources.ВродеНичегоВообщеНеМенялImg].Checked = (seriesSorting.SeriesSortOrder == SortTypeEnum.ReverseOrder);
				Shell.Window[Resources.Check2LightImg].Checked = (seriesSorting.SeriesSortOrder == SortTypeEnum.Custom);
				// This item is shown only for StackedBarChartPolicy.
				Shell.Window[Resources.ArrowRIGHT_063].Visible = (this.chartPolicy is StackedBarChartPolicy);
				Shell.Window[Resources.ArrowDOWN_134_Amber].Checked = seriesSorting.PositiveNumbersReversedOrder;
			}
			// This check runs whether or not the policy supports sorting.
			if (this.chartPolicy is ISeriesComparisonLines)
			{
				Shell.Window[Resources.strCP_literal_44].Checked = (this.chartPolicy as ISeriesComparisonLines).ShowComparisonLines;
			}
		}

		/// <summary>
		/// The sort order is assigned only when it differs, but the recalculation and undo push
		/// happen on every call. For example, choosing the current order again still records a
		/// Series_Sort_Order undo step. PositiveNumbersReversedOrder is always taken from the
		/// toolManager item. The menus are then rebuilt to match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SeriesSort(SortTypeEnum newValue)
		{
			ISeriesSorting seriesSorting = this.chartPolicy as ISeriesSorting;
			if (seriesSorting.SeriesSortOrder != newValue)
			{
				seriesSorting.SeriesSortOrder = newValue;
			}
			seriesSorting.PositiveNumbersReversedOrder = this.toolManager[Resources.ArrowDOWN_134_Amber].Checked;
			this.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Series_Sort_Order);
			this.InitSeriesSortMenus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SeriesComparisonLinesChanged()
		{
			// The direct cast throws InvalidCastException unless chartPolicy implements
			// ISeriesComparisonLines, so callers must only invoke this for such policies.
			ISeriesComparisonLines seriesComparisonLines = (ISeriesComparisonLines)this.chartPolicy;
			seriesComparisonLines.ShowComparisonLines = Shell.Window[Resources.диапазонNewImg].Checked;
			this.RecalculateAndPushIntoUndoStack(UndoOperationEnum.Series_Show_Comparision_Lines);
		}

		/// <summary>
		/// Raises OnInitSelectedSeriesMenu, then sets item visibility by policy type. For sorting
		/// policies only, it sets the captions from the orientation: Vertical gives top and bottom
		/// wording, and any other orientation gives right and left wording.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitSelectedSeriesMenu()
		{
			if (this.OnInitSelectedSeriesMenu != null)
			{
				this.OnInitSelectedSeriesMenu();
			}
			// Both items share one visibility, which is true for line charts and net-line series.
			Shell.Window[Resources.ЧтениеДаннихУЖедановраздеImg].Visible = (Shell.Window[Resources.应用WasHasNotImg].Visible = (this.chartPolicy is ILineChart || this.chartPolicy is ISeriesAsNetLine));
			Shell.Window[Resources.ЕщеМолодецИмпортПоправилImg].Visible = (this.chartPolicy is IPieChart);
			Shell.Window[Resources.ИмпортПовторно41FINALImg].Visible = (this.chartPolicy is BarMekkoChartPolicy);
			Shell.Window[Resources.ВродеНадоБыТолькоНаHasВЗапросахImg].Visible = (this.chartPolicy is ISeriesSorting);
			if (!(this.chartPolicy is ISeriesSorting))
			{
				return;
			}
			if (this.chartPolicy.ChartOrientation == ChartOrientation.Vertical)
			{
				this.toolManager[Resources.strCP_literal_43].Caption = Resources.On_the_Top;
				Shell.Window[Resources.NotReadImg2].Caption = Resources.On_the_Bottom;
				return;
			}
			Shell.Window[Resources.On_the_Right].Caption = Resources.On_the_Right;
			Shell.Window[Resources.LookIVNowImg].Caption = Resources.On_the_Left;
		}
	}
}
