/*
 * Wraps registry reads, writes and deletes for the wizard, and gives fixed default values for
 * paths, browser, Excel version and list widths through virtual members that subclasses can
 * replace. Each key operation goes through the custom Registry class, whose keys come from
 * SettingsLoader rather than the Windows registry. Open and delete choose between the CurrentUser
 * and LocalMachine roots using isLoadingDefaults, the per-user flag and whether the user settings
 * file exists. Because CurrentUser returns the LocalMachine instance, both branches reach the same
 * key object.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Wizard2004
{
    public partial class WizardPath
    {
        protected string registryPath;
        public const string REGISTRY_PATH_BIT64 = @"Software\Wow6432Node\Knowledge Management\Slide Wizard";
        public const string REGISTRY_PATH_BIT32 = @"Software\Knowledge Management\Slide Wizard";
        public const string APPLICATION_FILE_PATH = @"Knowledge Management\Priravio Graphics";
        public const string CHARTCREATOR_KEY = @"\ChartCreator";
        public const string RG_PATH = "Path";
        public const string RG_INSTALLERPATH = "InstallerPath";
        protected Boolean? isPerUserInstallation = null;
        protected bool isLoadingDefaults;

        /// <summary>
        /// Returns the same text as REGISTRY_PATH_BIT64.
        /// </summary>
        public virtual string REGISTRY_PATH => "Software\\Wow6432Node\\Knowledge Management\\Slide Wizard";

        /// <summary>
        /// With this base value of false, the delete methods always take the LocalMachine branch.
        /// </summary>
        public virtual bool IsPerUserInstallation => false;

        public virtual bool IsLoadingDefaults
        {
            get
            {
                return isLoadingDefaults;
            }
            set
            {
                isLoadingDefaults = value;
            }
        }

        /// <summary>
        /// Returns an empty string whatever forLogFiles is.
        /// </summary>
        public virtual String GetWizardPath(bool forLogFiles)
        {
            string str = string.Empty;
            return str;
        }

        /// <summary>
        /// Returns the named value from aKey, or defaultValue when aKey is null or the read throws,
        /// so callers never see an exception from here.
        /// </summary>
        public virtual object aKeyGetValue(RegistryKey aKey, string name, object defaultValue = null)
        {
            object result;
            if (aKey == null)
            {
                result = defaultValue;
            }
            else
            {
                try
                {
                    object value;
                    if (defaultValue != null)
                    {
                        value = aKey.GetValue(name, defaultValue);
                    }
                    else
                    {
                        value = aKey.GetValue(name, null);
                    }
                    result = value;
                }
                catch (Exception)
                {
                    result = defaultValue;
                }
            }
            return result;
        }

        /// <summary>
        /// Creates the key under LocalMachine only. If that fails it logs the error and returns
        /// null, so callers must check for null.
        /// </summary>
        public virtual RegistryKey WizardCreateSubKey(string subKey, bool enforceLocalUser = false)
        {
            RegistryKey result;
            try
            {
                result = Registry.LocalMachine.CreateSubKey(subKey);
            }
            catch (Exception e)
            {
                Shell.Logger.LogError("Unable to access windows registry Path:" + subKey, e);
                result = null;
            }
            return result;
        }

        public RegistryKey Root
        {
            get
            {
                RegistryKey result;
                try
                {
                    // The catch also covers a failure in Registry's static constructor, which
                    // reaches this access as a TypeInitializationException.
                    result = Registry.LocalMachine;
                }
                catch (Exception e)
                {
                    Shell.Logger.LogError("Unable to access windows registry", e);
                    result = null;
                }
                return result;
            }
        }

        public virtual RegistryKey WizardOpenSubKey(string subKey, bool writable = false, bool enforceLocalUser = false)
        {
            RegistryKey result;
            try
            {
                // isLoadingDefaults is checked first and forces LocalMachine. Otherwise any one of
                // the other three conditions selects CurrentUser. For example, enforceLocalUser
                // false, no per-user install, but an existing user settings file still gives
                // CurrentUser.
                if (!isLoadingDefaults && (enforceLocalUser || IsPerUserInstallation || File.Exists(Settings.Current.MGFiles.UserMGSettingsFile)))
                {
                    result = Registry.CurrentUser.OpenSubKey(subKey, writable);
                }
                else
                {
                    result = Registry.LocalMachine.OpenSubKey(subKey, writable);
                }
            }
            catch (Exception e)
            {
                Shell.Logger.LogError("Unable to access windows sub-key registry Path:" + subKey, e);
                result = null;
            }
            return result;
        }

        public virtual void DeleteSubKey(string subkey, bool throwOnMissingSubKey)
        {
            // This needs all three conditions, which is stricter than the open method. Exceptions
            // are not caught here and reach the caller.
            if (IsPerUserInstallation && !isLoadingDefaults && File.Exists(Settings.Current.MGFiles.UserMGSettingsFile))
            {
                Registry.CurrentUser.DeleteSubKey(subkey, throwOnMissingSubKey);
            }
            else
            {
                Registry.LocalMachine.DeleteSubKey(subkey, throwOnMissingSubKey);
            }
        }

        public virtual void DeleteSubKeyTree(string subkey)
        {
            if (IsPerUserInstallation && !isLoadingDefaults && File.Exists(Settings.Current.MGFiles.UserMGSettingsFile))
            {
                Registry.CurrentUser.DeleteSubKeyTree(subkey);
            }
            else
            {
                Registry.LocalMachine.DeleteSubKeyTree(subkey);
            }
        }

        public virtual String GetRegistryDefaultBrowser()
        {
            string str = "SlideWizardInternalBrowser";
            return str;
        }

        /// <summary>
        /// Fixed default of 14.0 that subclasses may override.
        /// </summary>
        public virtual double GetDefaultExcelVersion()
        {
            return 14.0;
        }

        /// <summary>
        /// Returns 0 for any key, and SaveListViewWidth stores nothing, so a saved width does not
        /// come back here.
        /// </summary>
        public virtual double GetListViewWidth(String key)
        {
            return 0;
        }

        public virtual void SaveListViewWidth(String key, double val)
        {
        }

        public virtual bool IsNet4FullInstalled()
        {
            return false;
        }
    }

    public class Registry
    {
        public static RegistryKey LocalMachine { get; private set; }

        /// <summary>
        /// Computed on each access, so it follows LocalMachine after every reload.
        /// </summary>
        public static RegistryKey CurrentUser => LocalMachine;

        /// <summary>
        /// Runs the first load when the class is first used.
        /// </summary>
        static Registry()
        {
            ReloadRegistryKeyFiles();
        }

        /// <summary>
        /// Replaces LocalMachine with a newly loaded key. Key objects already held by callers keep
        /// pointing to the earlier load.
        /// </summary>
        public static void ReloadRegistryKeyFiles()
        {
            LocalMachine = (RegistryKey)SettingsLoader.Load(true, null);
        }
    }
}
