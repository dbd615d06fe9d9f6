namespace Wizard2004
{
    public static class FunctionsUtil
    {
        /// <summary>
        /// The user-interface text of the given name.
        /// </summary>
        public static string GetResource(string name)
        {
            return WizardResourceManager.String(name);
        }
    }
}
