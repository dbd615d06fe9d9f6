namespace Wizard2004
{
  /// <summary>
  /// Plain value record of chart-wide settings; copying it copies the numeric fields, while the
  /// arrays and strings stay shared references.
  /// </summary>
  public struct ChartInfo
  {
    public short Class;
    public short Instance;
    public bool barTotals;
    public short BarTotalsFormat;
    public short BarTotalsSuffix;
    public NumberFormatInfo BarTotalsNumberFormat;
    public short BarWidthType;
    public bool GrandTotals;
    public short GrandTotalsFormat;
    public short GrandTotalsSuffix;
    public string GrandTotalsSuperscript;
    public NumberFormatInfo GrandTotalsNumberFormat;
    public short Shading;
    public bool BarSort;
    public short BarSortEx;
    public short Sort;
    public bool AreSeriesLinked;
    public short HiddenLabels;
    public short DisplaySegmentValues;
    public bool IsTotalBar;
    public bool UseLineStyles;
    public bool IsUserReferenceBubble;
    public bool ShowFullFrame;
    public bool DisplayNetLineValue;
    /// <summary>
    /// The three NBUser values form one user-entered regression line and are read together, so
    /// change them as a set.
    /// </summary>
    public double NBUserSlope;
    public double NBUserIntercept;
    public double NBUserStandardError;
    public bool UseManualAdjustedBands;
    public double StartAngle;
    public int SlopeFormat;
    public int SlopeNumDecimals;
    public NumberFormatInfo SegmentValuesNumberFormat;
    public short SegmentValuesFormat;
    public short SegmentValuesSuffix;
    public bool AreDataSetLabelsDisplayedAsLegends;
    public short NumberofCAGRDecimalPlaces;
    public string CAGRTotalLabel;
    public int BackgroundRGB;
    public short BackgroundIntensity;
    public bool IsLayoutUserSpec;
    /// <summary>
    /// Layout fractions are shares of the available area, so each is expected between 0 and 1; they
    /// take effect only when IsLayoutUserSpec is set.
    /// </summary>
    public double ChartXExtentFraction;
    public double ChartYExtentFraction;
    public double ChartXOriginFraction;
    public double ChartYOriginFraction;
    public double LeftColumnTableWidthFraction;
    public double RightColumnTableWidthFraction;
    public double BottomRowTableHeightFraction;
    public double TopRowTableHeightFraction;
    public bool UseVaryingColumnTableWidths;
    public bool UseVaryingRowTableHeights;
    /// <summary>
    /// Expected to hold at most AverageLineInfo.NUMBER_AVERAGE_LINES entries; a default struct
    /// leaves this null, so readers must check for null.
    /// </summary>
    public AverageLineInfo[] theAverageLines;
    public short ZeroDisplay;
    /// <summary>
    /// Gantt dates are kept as strings, so any parsing and culture handling is left to the code
    /// that reads them.
    /// </summary>
    public string GanttChartStartDate;
    public string GanttChartEndDate;
    public GanttTimeScaleInfo SummaryUnit;
    public GanttTimeScaleInfo BasicUnit;
    public StubDataSection StubDataArea;
    /// <summary>
    /// Sized by TextDataSection.NUMBER_GANTT_TEXTCOLUMNS; it is null until assigned.
    /// </summary>
    public TextDataSection[] TextDataArea;
    public TimelineDataSection TimelineDataArea;
  }
}
