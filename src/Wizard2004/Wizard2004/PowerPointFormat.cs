namespace Wizard2004
{
  public struct PresentationInfo
  {
    public string Office;
    public string PresentationType;
    public string PaperSize;
    public int BackgroundRGB;
    public short BackgroundIntensity;
    public string SpecPresentationType;
    public short PreferredShading;
  }

  /// <summary>
  /// UseComputedDecimalPlaces chooses ComputedDecimalPlaces over UserDefinedDecimalPlaces, so only
  /// one of the two counts applies at a time.
  /// </summary>
  public struct NumberFormatInfo
  {
    public short ComputedDecimalPlaces;
    public bool UseComputedDecimalPlaces;
    public short UserDefinedDecimalPlaces;
    public bool ThousandSeparator;
    public NumberFormat.Currency CurrencyType;
    public NumberFormat.Unit UnitType;
    public short Format;
  }

  /// <summary>
  /// IsBefore sets the side of the number where the currency text goes, and Spaces is the gap
  /// between the text and the number.
  /// </summary>
  public struct CurrencyFormatInfo
  {
    public string text;
    public bool IsBefore;
    public short Spaces;
  }

  public struct UnitFormatInfo
  {
    public string text;
    public short SpacesBefore;
    public short SpacesBetweenUnitsCurrency;
  }
}
