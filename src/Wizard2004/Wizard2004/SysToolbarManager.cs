namespace Wizard2004
{
    /// <summary>
    /// The toolbar manager the application window gives the Shell.
    /// </summary>
    public class SysToolbarManager : EngineToolbarManager
    {
    }
}
