namespace Wizard2004.Properties
{
    /// <summary>
    /// The core's resources as Properties.Resources: the same members as Wizard2004.Resources.
    /// </summary>
    public class Resources : global::Wizard2004.Resources
    {
    }
}
