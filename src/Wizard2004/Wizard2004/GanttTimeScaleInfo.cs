namespace Wizard2004
{
  /// <summary>
  /// TimeUnitsSlots is null in a default instance; each slot marks a right tick position together
  /// with its label.
  /// </summary>
  public struct GanttTimeScaleInfo
  {
    public short Units;
    public TimeUnitSlotInfo[] TimeUnitsSlots;
    public bool ShowUnitsTics;
    public short TicStyle;
    public short UnitsFormat;
    public short UnitsHorzPlacement;
    public short UnitsVertPlacement;
    public short UnitsAlignment;
  }
}
