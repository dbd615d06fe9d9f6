/*
 * Resolves the wizard's base folders and reads or writes a few registry values. GetWizardPath
 * picks an application-data folder for user files or the loading location for the application,
 * creating the folder and, for machine-wide installs, granting built-in Users modify rights on
 * files within it. IsPerUserInstallation, computed once and cached, steers both that folder choice
 * and which registry hive the browser lookup falls back to. The browser, framework and list-view
 * methods catch registry failures and return a default (a fixed executable name, false or 0) or do
 * nothing.
 */
namespace Wizard2004
{
    using System;
	using System.Globalization;
	using System.IO;
	using System.Security;
	using System.Security.AccessControl;
	using System.Security.Permissions;
	using System.Security.Principal;
	using Microsoft.Win32;
    using SYROREL.Utils.Debugging;
    /// <summary>
	/// Resolves application folders and reads registry values used by the wizard.
	/// </summary>
	public class WinWizardPath : WizardPath
	{
		#region Variables
		/// <summary>
		/// Registry path to user default browser name
		/// </summary>
		const string RG_USER_DEFAULT_BROWSER  = @"http\shell\open\command";
		/// <summary>
		/// Registry path to machine default browser name
		/// </summary>
		const string RG_MACHINE_DEFAULT_BROWSER  = @"Software\Classes\http\shell\open\command";
        const string CHARTOPTIONS_KEY = "\\ChartOptions";
		#endregion

		public override bool IsPerUserInstallation
		{
			get
			{
				// Evaluated only once per instance, with the nullable field caching the answer; it
				// is set to false first so a missing key leaves false.
				if (!this.isPerUserInstallation.HasValue)
				{
					this.isPerUserInstallation = false;

					RegistryKey rgkey = Registry.CurrentUser.OpenSubKey("Software\\Knowledge Management\\Slide Wizard\\ChartCreator");
					if (rgkey != null)
					{
						string strWizardRootDirectory = (string)rgkey.GetValue("InstallerPath", "");
						// Per-user only when the InstallerPath value is non-empty and names an
						// existing directory.
						this.isPerUserInstallation = strWizardRootDirectory != "" && Directory.Exists(strWizardRootDirectory);
					}
				}
				return this.isPerUserInstallation.Value;
			}
		}

		public override string GetWizardPath(bool forLogFiles)
		{
            // Fallback root, also returned when anything below throws.
            string defaultWizardPath = "C:";
			string fileFolder = Settings.LoadingLocation;
            try
            {
                // Retrieve Wizard path
                if (forLogFiles)
                {
                    // Per-user installs use the roaming application data of the current user,
                    // others the all-users application data.
                    string logFileFolder = this.IsPerUserInstallation
                        ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Knowledge Management\\Priravio Graphics")
                        : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Knowledge Management\\Priravio Graphics");

                    fileFolder = logFileFolder;
                }
                else
                {
                    fileFolder = string.IsNullOrEmpty(fileFolder) ? defaultWizardPath : fileFolder;
                }
                if (!Directory.Exists(fileFolder))
                {
                    Directory.CreateDirectory(fileFolder);

                    // Access rules are added only when the folder is newly created and the install
                    // is machine-wide; an existing folder keeps its rules.
                    if (!this.IsPerUserInstallation)
                    {
                        //Users to be provided full access for this folder
                        DirectoryInfo directory = new DirectoryInfo(fileFolder);
                        DirectorySecurity directorySecurity = directory.GetAccessControl();
                        // Keeps inheritance from the parent enabled; the second argument matters
                        // only when protection is turned on.
                        directorySecurity.SetAccessRuleProtection(false, false);
                        // ObjectInherit with InheritOnly makes the Modify grant apply to files
                        // created in the folder, not to the folder itself, so Users can edit the
                        // files written there.
                        FileSystemAccessRule fileSystemAccessRule = new FileSystemAccessRule(
                            new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null),
                            FileSystemRights.Modify, InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow);
                        directorySecurity.AddAccessRule(fileSystemAccessRule);
                        directory.SetAccessControl(directorySecurity);
                        Directory.SetAccessControl(fileFolder, directorySecurity);
                    }
                }
                return fileFolder;
            }
            catch
            {
                return defaultWizardPath;
            }
        }

        #region Registry
        /// <summary>
        /// Returns Browser application name defined by windows.
        /// </summary>
        /// <returns>Browser default path</returns>
        public override string GetRegistryDefaultBrowser()
        {
            try
            {
                // Reads the default value of the http open command under ClassesRoot; a missing
                // key makes OpenSubKey return null, and the catch below supplies the fallback.
                object result = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(RG_USER_DEFAULT_BROWSER, false).GetValue("");
                if ((string)result != string.Empty)
                {
                    // Takes the text between the first pair of quotes: for "\"C:\\b.exe\" %1" the
                    // closing quote is at index 9, so Substring(1, 8) gives C:\b.exe.
                    return ((string)result).Substring(1, ((string)result).IndexOf('"', 1) - 1);
                }
                // The second attempt reads the same subkey from the current-user hive for per-user
                // installs, otherwise from the local-machine hive.
                result = (Settings.WizardPath.IsPerUserInstallation
                        ? Registry.CurrentUser.OpenSubKey(RG_MACHINE_DEFAULT_BROWSER, false)
                        : Registry.LocalMachine.OpenSubKey(RG_MACHINE_DEFAULT_BROWSER, false)).GetValue("");
                if ((string)result != string.Empty)
                {
                    return ((string)result).Substring(1, ((string)result).IndexOf('"', 1) - 1);
                }

                Logger.LogError("No Default Browser", "IExplore used");
                return "IExplore.exe";
            }
            catch (Exception err)
            {
                Logger.LogError("No Default Browser", err.Message);
                return "IExplore.exe";
            }
        }
        
        public override double GetDefaultExcelVersion()
        {
            using (Microsoft.Win32.RegistryKey rgKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Excel.Application\\CurVer", false))
            {
                // The default value is split on dots and its third part is parsed, so a value such
                // as "A.B.16" yields 16; a missing key or a value with fewer than three parts
                // throws to the caller.
                return (Double.Parse((rgKey.GetValue("", string.Empty) as string).Split(new char[] { '.' })[2]));
            }
        }

		public override bool IsNet4FullInstalled()
		{
			bool isInstalled = false;
			try
			{
				RegistryKey installed_versions = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full");
				if (installed_versions != null)
				{
					// Equals(1) compares against a boxed int, so only a DWORD value of 1 counts;
					// the default 0 or a value of any other type gives false.
					isInstalled = installed_versions.GetValue("Install", 0).Equals(1);
				}
			}
			catch { }

			return isInstalled;
		}

        public override double GetListViewWidth(string key)
        {
            try
            {
                // Widths live under the ChartOptions subkey of the base registry path in the
                // current-user hive.
                RegistryKey rgkey = Registry.CurrentUser.OpenSubKey(REGISTRY_PATH + CHARTOPTIONS_KEY, false);
                if (rgkey != null)
                {
                    object val = rgkey.GetValue(key, "");
                    if (val != null && !"".Equals(val))
                    {
                        // Parsed with invariant culture to match how SaveListViewWidth writes it,
                        // so "120.5" reads back as 120.5 on any locale; missing, empty or
                        // unparsable values give 0.
                        return Convert.ToDouble(val, CultureInfo.InvariantCulture);
                    }
                }
                return 0;
            }
            catch 
            {
                return 0;
            }
        }

        public override void SaveListViewWidth(string key, double val)
        {
            try
            {
                // CreateSubKey opens the key or creates it if missing; the width is stored as an
                // invariant-culture string, not as a number.
                RegistryKey rgkey = Registry.CurrentUser.CreateSubKey(REGISTRY_PATH + CHARTOPTIONS_KEY);
                rgkey.SetValue(key, val.ToString(CultureInfo.InvariantCulture));
            }
            catch { }
        }
        #endregion
	}
}
