namespace Wizard2004
{
    public static class GlobalMembers
    {
        /// <summary>
        /// The text of the given number (a hidden text: its number's text).
        /// </summary>
        public static string LocalizedString(int id)
        {
            return WizardResourceManager.String(id);
        }
    }
}
