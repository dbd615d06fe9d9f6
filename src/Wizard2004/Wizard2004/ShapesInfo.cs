namespace Wizard2004
{
  public struct LineStyleInfo
  {
    public int LineType;
    public short LineWidth;
    public int Color;
  }

  /// <summary>
  /// NUMBER_AVERAGE_LINES caps how many average lines a chart holds in ChartInfo.theAverageLines.
  /// </summary>
  public struct AverageLineInfo
  {
    public const short NUMBER_AVERAGE_LINES = 5;

    public string Label;
    public short yaxis;
    /// <summary>
    /// Position is measured on the axis chosen by yaxis, so changing yaxis alone moves the line to
    /// the other scale.
    /// </summary>
    public double Position;
    public int Color;
    public int LineType;
    public int LineWidth;
  }

  public struct AxisInfo
  {
    public short Dimension;
    public short ScaleFormat;
    public short ScaleSuffix;
    /// <summary>
    /// Scale values are the displayed range, while DataMin and DataMax record the data extent; with
    /// ScaleComputed set, the scale is derived from the data rather than entered.
    /// </summary>
    public double ScaleMin;
    public double ScaleMax;
    public double ScaleInterval;
    public double MinorScaleInterval;
    public double DataMin;
    public double DataMax;
    /// <summary>
    /// Plus and minus division counts split the scale on each side of zero.
    /// </summary>
    public int PlusDivisions;
    public int MinusDivisions;
    public bool ScaleComputed;
    public short TitleOrientation;
    public string Title;
    public double ReferenceBubbleValue;
    public string ReferenceBubbleText;
    public bool IsReferenceBubbleHidden;
    public int ReferenceBubbleColor;
    public int ReferenceBubblePattern;
    public int ReferenceBubbleBorderType;
    public short ScaleType;
    public bool DisplayGrowthShareLines;
    public double GrowthShareLinePosition;
    public bool DisplayCompetitiveAreaLine;
    public double CompetitiveAreaLinePosition;
    public bool DisplayNetLine;
    public double NetLinePosition;
    public string NetLineText;
    public double MaxValue;
    public NumberFormatInfo NumberFormat;
    public short ScaleNumberFormatDisplay;
    public bool HideValueLabels;
    public short HideTickMarks;
    public short TicMarkLabels;
    public short MajorTicMarks;
    public short MinorTicMarks;
    public bool MajorGridlines;
    public bool MinorGridLines;
    public bool ReverseScale;
    /// <summary>
    /// The log exponent limits apply to a logarithmic scale: exponents 0 to 3 give a range from 1
    /// to 1000.
    /// </summary>
    public int MinLogExponent;
    public int MaxLogExponent;
    /// <summary>
    /// The Split fields mirror the main scale fields and describe the second segment; they are used
    /// only while IsScaleSplit is set.
    /// </summary>
    public bool IsScaleSplit;
    public double SplitScaleMin;
    public double SplitScaleMax;
    public double SplitScaleInterval;
    public double SplitMinorScaleInterval;
    public double SplitDataMin;
    public double SplitDataMax;
    public int SplitPlusDivisions;
    public int SplitMinusDivisions;
    public int SplitMinLogExponent;
    public int SplitMaxLogExponent;
    public bool HideAxisLine;
    public bool HasSeriesAssigned;
    /// <summary>
    /// The reference bubble rectangle is stored as four ints, left, top, right and bottom, rather
    /// than as a Rectangle.
    /// </summary>
    public int ReferenceBubbleRectLeft;
    public int ReferenceBubbleRectTop;
    public int ReferenceBubbleRectRight;
    public int ReferenceBubbleRectBottom;
    public short ZeroLineStyle;
  }

  public struct StubDataSection
  {
    public bool IsHorizontalGridline;
    public LineStyleInfo StubGridLine;
  }

  public struct TextDataSection
  {
    /// <summary>
    /// NUMBER_GANTT_TEXTCOLUMNS bounds the length of ChartInfo.TextDataArea.
    /// </summary>
    public const short NUMBER_GANTT_TEXTCOLUMNS = 3;
    public int ColumnNumber;
    public bool IsHorizontalGridline;
    public LineStyleInfo StubGridLine;
  }

  public struct TimelineDataSection
  {
    public bool IsHorizontalGridline;
    public bool IsVerticalGridline;
    public LineStyleInfo HorizontalGridline;
    public LineStyleInfo VerticalGridline;
    public bool IsShading;
  }

  public struct TimeUnitSlotInfo
  {
    /// <summary>
    /// Each tick position is the slot's right edge, so a slot spans from the previous slot's
    /// position to this one.
    /// </summary>
    public int rightTicMarkPosition;
    public string slotLabel;
  }
}
