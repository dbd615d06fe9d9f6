using System.Resources;

namespace Wizard2004
{
    /// <summary>
    /// The resource sets of the toolbar button images, in the program's resource assembly.
    /// </summary>
    public static class ResourceRetriever
    {
        public static ResourceManager MGXtraBarButtonImages()
        {
            return new ResourceManager("XBarImages", Settings.MGResourceAssembly);
        }

        public static ResourceManager MGXtraBarButtonImagesLarge()
        {
            return new ResourceManager("XBarImagesLarge", Settings.MGResourceAssembly);
        }
    }
}
