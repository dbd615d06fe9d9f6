namespace Wizard2004
{
    public partial class WizardPath
    {
        /// <summary>
        /// The installation folder: the RG_PATH value of the CHARTCREATOR_KEY under REGISTRY_PATH,
        /// or an empty string when the key or the value is missing.
        /// </summary>
        public virtual object GetRegistryInstallPath(bool enforceLocalUser)
        {
            RegistryKey key = WizardOpenSubKey(REGISTRY_PATH + CHARTCREATOR_KEY, false, enforceLocalUser);
            object path = aKeyGetValue(key, RG_PATH, string.Empty);
            WizardCloseKey(key);
            return path;
        }

        /// <summary>
        /// Closes a key opened by WizardOpenSubKey or WizardCreateSubKey; a null key is ignored.
        /// </summary>
        public virtual void WizardCloseKey(RegistryKey key)
        {
            if (key != null)
            {
                key.Close();
            }
        }
    }
}
