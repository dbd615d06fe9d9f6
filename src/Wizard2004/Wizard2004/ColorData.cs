namespace Wizard2004
{
  /// <summary>
  /// Red, Green and Blue are held as ints, so staying within 0 to 255 is up to whoever writes them.
  /// </summary>
  public struct ColorData
  {
    public int Red;
    public int Green;
    public int Blue;

    public short Intensity;
    public string ColorName;

    public int UIDisplayOrder;

    /// <summary>
    /// Black-and-white substitutes are kept both by name and by numeric code; keep each pair
    /// consistent when you change one.
    /// </summary>
    public string BWSubPatternName;
    public string BWSubForeColorName;
    public string BWSubBackColorName;
    public string BWSubLineColorName;
    public string BWSubLineStyleName;

    public int BWSubPattern;
    public int BWSubForeColor;
    public int BWSubBackColor;
    public int BWSubLineColor;
    public int BWSubLineStyle;
    public int BWSubLineWeight;
  }
}
