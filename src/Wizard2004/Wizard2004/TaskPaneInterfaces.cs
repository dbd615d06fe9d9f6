namespace Wizard2004
{
  public struct LineStyleData
  {
    public short LineStyleIndex;
    public string LineStyleName;
  }

  /// <summary>
  /// Each pattern carries both a GDI number and a separate number, so the same pattern can be
  /// looked up in either numbering.
  /// </summary>
  public struct PatternData
  {
    public short GDIPatternNumber;
    public short F1PatternNumber;
    public string PatternName;
  }

  public struct MarkerData
  {
    public short MarkerIndex;
    public string MarkerName;
  }
}
