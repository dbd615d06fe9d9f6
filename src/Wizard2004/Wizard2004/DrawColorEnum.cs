namespace Wizard2004
{
    /// <summary>
    /// Names of the drawing colours the settings default to (System.Drawing colour names).
    /// </summary>
    public enum DrawColorEnum
    {
        DodgerBlue,
        MediumBlue,
        Cornsilk,
        FireBrick,
        Moccasin
    }
}
