using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    /// <summary>
    /// This class is the super class for BarChart, BubbleChart and ScatterPointLineChart.
    /// In MeasureChartObjects(), we check to see if this chart uses axes. This subclass uses the axes we created in ChartPolicy.
    /// We use the axes only to draw the ticks and tick labels.
    /// Provides support for serialization
    /// </summary>
    [Serializable]
    public abstract partial class BarBubbleScatterChartPolicy : ChartPolicy, ICustomSeriesColor, ICustomSeriesStyle, ILegend, IHideShowSeries, IAxesStyle, IAxesProperties, ISeriesChart, IChartStyle
    {
        /// <summary>
        /// The legend to display. This chart type supports legend labels to be numbers from the spreadsheet.
        /// null if its not being displayed.
        /// </summary>
        [ChartProperty(XmlType.Legend, GuiType.LEGEND)]
        protected Legend legend;

        /// <summary>
        /// The Y series to draw.
        /// A sorted list of ChartSeries objects, indexed by the first SheetReference's string form.
        /// </summary>
        [ChartProperty(XmlType = XmlType.YSeries, GuiType = GuiType.SERIES)]
        protected System.Collections.SortedList series;

        /// <summary>
        /// Every series of the chart, in the order of the series list. The chart menus (CP) read
        /// it by reflection, as a non-public instance property, to check all series at once.
        /// </summary>
        protected ArrayList SeriesCollection
        {
            get { return new ArrayList(series.Values); }
        }

        /// <summary>
        /// For sophisticated label displays, here are segment ref's keyed by string value, used to resolve source sheet
        /// and sheet reference
        /// </summary>
        protected SortedList segments;

        /// <summary>
        /// How to format labels, whether to show "No balance due", "no values", etc.
        /// Value of type FormatSegmentLabelsEnum
        /// </summary>
        protected FormatSegmentLabelsEnum segmentLabelsFormat;

        /// <summary>
        /// Number format for the segment labels.
        /// </summary>
        [ChartProperty(XmlType.SegmentNumberFormat, GuiType.NUMBERFORMAT)]
        protected NumberFormat segmentNumberFormat;

        /// <summary>
        /// Number format for the percents of segment labels.
        /// </summary>
        protected NumberFormat segmentPercentFormat;

        /// <summary>
        /// Number format for the secondary segments of the secondary Y axis in combiination charts.
        /// </summary>
        [ChartProperty(XmlType.SegmentY2NumberFormat, GuiType.NONE)]
        public NumberFormat SegmentY2NumberFormat { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Number format for the percents of secondary segments of the secondary Y axis in combiination charts.
        /// </summary>
        [ChartProperty(XmlType.SegmentY2PercentFormat, GuiType.NONE)]
        public NumberFormat SegmentY2PercentFormat { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// In a label that is a number from the spreadsheet, we can display the value, the series string, or the percent
        /// </summary>
        [ChartProperty(XmlType = XmlType.ShowSegmentLabelValues, GuiType = GuiType.SHOW_LABELS_VALUE, FormatterType = FormatterType.BoolFormatter)]
        protected bool showLabelValues;

        /// <summary>
        /// default value of show label values.
        /// </summary>
        public const SeriesLabelDisplayEnum DefaultLabelDisplayFormat = SeriesLabelDisplayEnum.ShowAll;

        /// <summary>
        /// default value of the segment labels format.
        /// </summary>
        public const FormatSegmentLabelsEnum DefaultSegmentLabelsFormat = FormatSegmentLabelsEnum.ShowNoValues;

        /// <summary>
        /// show label series text
        /// </summary>
        [ChartProperty(XmlType = XmlType.ShowSegmentLabelSeriesText, GuiType = GuiType.SHOW_LABELS_SERIES_TEXT, FormatterType = FormatterType.BoolFormatter)]
        protected bool showLabelSeriesText;

        /// <summary>
        /// show label value part option available from the GUI
        /// </summary>
        [ChartProperty(XmlType = XmlType.ShowLabelValuePart, GuiType = GuiType.SHOW_LABELS_VALUE_PART)]
        protected bool showLabelValuePart;

        /// <summary>
        /// show label percent part option from GUI
        /// </summary>
        [ChartProperty(XmlType = XmlType.ShowLabelPercentPart, GuiType = GuiType.SHOW_LABELS_PERCENT_PART)]
        protected bool showLabelPercentPart;

        /// <summary>
        /// show line segment values from GUI
        /// </summary>
        [ChartProperty(XmlType = XmlType.ShowLineSegmentValues, GuiType = GuiType.SHOW_LINE_SEGMENT_VALUES)]
        protected bool showLineSegmentValues;

        /// <summary>
        /// we can have number of lines displayed in the adornement-part of chart as "n x m" strings.
        /// Set this threshold to customize when that happens. For example, if you plot 5 lines, then instead display 5x1.
        /// </summary>
        protected const int AdornmentLineCountThreshold = 5;

        /// <summary>
        /// variable to display line values as percentages
        /// </summary>
        [ChartProperty(XmlType = XmlType.ShowSegmentLabelValuesAsPercents, GuiType = GuiType.SHOW_LABELS_AS_PERCENT, FormatterType = FormatterType.BoolFormatter)]
        protected bool showSegLabelsAsPercent;

        /// <summary>
        /// we use spreadsheet's color scheme or the ones given from charts args
        /// </summary>
        [ChartProperty(XmlType = XmlType.UseColorsFromSpreadsheet, GuiType = GuiType.NONE, FormatterType = FormatterType.BoolFormatter)]
        protected bool? useColorsFromSpreadsheet;

        /// <summary>
        /// the way in which labels should be displayed.
        /// </summary>
        [ChartProperty(XmlType = XmlType.SeriesLabelDisplay, GuiType = GuiType.SHOW_LABELS, FormatterType = FormatterType.EnumFormatter)]
        protected SeriesLabelDisplayEnum seriesLabelDisplay;

        /// <summary>
        /// the order in which we should display the segments
        /// </summary>
        [ChartProperty(XmlType = XmlType.SeriesDisplayOrder, GuiType = GuiType.FLOAT)]
        protected ArrayList seriesDisplayOrder;

        #region subclass methods

        /// <summary>
        /// draw all the chart objects
        /// </summary>	
        protected abstract void DrawChartObjects(Graphics g);

        /// <summary>
        /// we can draw only the selected items.
        /// </summary>
        /// <param name="g"></param>
        protected abstract void DrawSelectedChartObjects(Graphics g);

		#endregion subclass methods

        #region private members

        /// <summary>
        /// Average Line for the chart
        /// </summary>
        [ChartProperty(XmlType.AverageLine, GuiType.AVG_LINE, FormatterType = FormatterType.AverageLineFormatter)]
        private AverageLine averageLineObj;

        /// <summary>
        /// Vertical line for the chart
        /// </summary>
        [ChartProperty(XmlType.VerticalLine, GuiType.VT_LINE, FormatterType = FormatterType.VerticalLineFormatter)]
        private VerticalLine verticalLineObj;

        /// <summary>
        /// used to resize individual axis breaks.
        /// </summary>
        protected PointF startAxisBreakResizing;

        /// <summary>
        /// The class is [Serializable], but this list is left out of binary serialization. After
        /// deserialization it is null until something rebuilds it, so any code that reads it must
        /// allow for null.
        /// </summary>
        [NonSerialized]
        private List<Axis> axesWithBreaks;

        /// <summary>
        /// Unlike axesWithBreaks, this list is not marked [NonSerialized]. It is written out with
        /// the chart, so every LinearAxis it holds must itself be serializable or serialization of
        /// the whole policy fails.
        /// </summary>
        private List<LinearAxis> xAxesWithBreaks;

        /// <summary>
        /// The custom line style overrides any series style. Check how it is applied before
        /// treating a default value as "unset".
        /// </summary>
        private WizLineStyle customLineStyle;

        /// <summary>
        /// This is nullable so that null can mean "no custom width chosen", kept apart from an
        /// explicit width such as 0 or 1.5.
        /// </summary>
        private float? customLineWidth;

        #endregion private members

		/// <summary>
		/// The base version does nothing. Subclasses that need a particular drawing order override
		/// it, and a subclass that does not override it keeps whatever order it already had.
		/// NoInlining stops the JIT from inlining this method, so it always stays a real call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CalculateDrawOrder()
        {
        }
        /// <summary>
        /// Initializes the chart data and updates the chart colors.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override void InitializeChartData()
        {
            // The base class must load the chart data first. The colour update below works from
            // the loaded series, so running it earlier would colour the previous or empty data.
            base.InitializeChartData();
            // This runs on every data initialization, so colours follow the current series each
            // time data is reloaded. A subclass that overrides InitializeChartData must still call
            // this base method, or its colours will not be refreshed.
            this.UpdateChartColorDisplay();
        }
    }
}
