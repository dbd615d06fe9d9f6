using System.Drawing;

namespace Wizard2004
{
  /// <summary>
  /// TextSizeUsed and TextPlacementRect hold the measured result; change the text segments or the
  /// mode and they must be measured again.
  /// </summary>
  public struct LabelDrawInfo
  {
    public string[] TextSegments;
    public LabelTextMode TextLabelMode;
    public Size TextSizeUsed;
    public Rectangle TextPlacementRect;
    public TextAttr TextDrawMode;
    public int LightColor;
    public int DarkColor;
  }

  public struct LabelPlacementInfo
  {
    public short LabelType;
    /// <summary>
    /// origAssignementState keeps the starting state so the current assignementState can be
    /// compared with it or put back.
    /// </summary>
    public short assignementState;
    public int RowNumber;
    public int ColumnNumber;
    public short DisplayBarId;
    public short dataEntrySegment;
    public LabelDrawInfo LabelDrawInstructions;
    public short textPlacementRectSeries;
    public short riserChannel;
    public short alignment;
    public short origAssignementState;
    public bool omitAnnotations;
    /// <summary>
    /// Each isCurrent...UserSpec flag marks a property the user overrode, and user overrides should
    /// survive automatic relayout.
    /// </summary>
    public bool isCurrentFontUserSpec;
    public bool isCurrentLocationUserSpec;
    public bool isCurrentTextUserSpec;
    public bool isCurrentTextAttrUserSpec;
    public bool isCurrentTextJustificationUserSpec;
    public short Justification;
  }

  public struct LabelTextMode
  {
    /// <summary>
    /// Font handles are stored as plain ints; the struct does not own them or free them.
    /// </summary>
    public int FontHandle;
    public short Orientation;
    public int FarEastFontHandle;
    public bool VerticalStyle;
    public bool LeftToRightDirection;
  }

  public struct TextAttr
  {
    public int TextColor;
    public int TextBkgColor;
    public short TextBkgMode;
  }
}
