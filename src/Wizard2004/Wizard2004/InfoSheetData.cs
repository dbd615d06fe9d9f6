namespace Wizard2004
{
  /// <summary>
  /// Per-cell flags for the data sheet; link targets hold row and column indexes that are used only
  /// when the matching IsTopLinked or IsBottomLinked flag is set.
  /// </summary>
  public struct InfoSheetData
  {
    public string CellType;
    public bool IsInOther;
    public bool IsPartialMember;
    public string PartialLabel;
    public bool IsPartialLegend;
    public bool IsOtherIncludeList;
    public short CustomPattern;
    public short CustomColor;
    public short CustomMarker;
    public int MarkerSize;
    public short LineType;
    public int LineWidth;
    public short BorderType;
    public bool IsHidden;
    public bool IsHighlighted;
    public bool IsOther;
    public bool IsLinked;
    public short SeriesType;
    public bool IsLabelHidden;
    public bool IsTopLinked;
    /// <summary>
    /// TopLinktoRow and TopLinktoColumn are read together as one cell reference, and so are the
    /// bottom pair.
    /// </summary>
    public int TopLinktoRow;
    public int TopLinktoColumn;
    public bool IsTopLinkedtoTop;
    public bool IsBottomLinked;
    public int BottomLinktoRow;
    public int BottomLinktoColumn;
    public bool IsBottomLinkedtoTop;
    /// <summary>
    /// IsCAGRBar and IsNonCagrBar are separate flags, so nothing here stops both from being set at
    /// once.
    /// </summary>
    public bool IsCAGRBar;
    public bool IsNonCagrBar;
    public string nonCAGRTotalLabel;
    public string CAGRTotalLabel;
    public bool IsInNormative;
    public bool IsOutlier;
    public bool IsRegressionLineDrawn;
    public bool IsRegressionLabelHidden;
    public bool IsOutsideSegmentBarLabelHidden;
    public bool IsPlaceHolder;
    public bool IsTotalCascadeBar;
    public short LinkBetweenBarType;
    public short DisplayStyle;
    public short SeriesAxis;
    public short ShowAsTable;
    public NumberFormatInfo TableFormat;
    public bool RemoveBarFromSort;
    public int SeriesId;
    public int BarId;
    /// <summary>
    /// Nested value struct, so assigning SegmentInfo copies its fields and leaves the shared Label
    /// string reference as is.
    /// </summary>
    public SegmentStyleInfo SegmentInfo;
    public int Width;
    public int Height;
    public short Bar_Type;
    public bool IsManualAdjustHeight;
    public short BulletLevel;
  }

  public struct SegmentStyleInfo
  {
    public int segmentPattern;
    public int Color;
    public string Label;
    public bool IsLabelHidden;
  }
}
