/*
 * Maps each file and folder the wizard uses to a full path, built on two roots from the
 * wizard-path service: the application folder (GetWizardPath(false), the loading location or "C:")
 * and the user files folder (GetWizardPath(true), an application-data folder). Every property
 * recomputes its path on each read, so the root lookups and their folder checks run again each
 * time. A few getters also create or hide folders on disk, so reading them can do I/O.
 */
namespace Wizard2004
{
    using System.IO;
    using Microsoft.VisualBasic;

    public class MGFiles: IMGFiles
    {
        #region Methods

        #endregion

        #region Properties
        public string ApplicationFolder
        {
            get
            {
                // Yields "C:" when the loading location is empty or resolving the folder throws.
                return Settings.WizardPath.GetWizardPath(false);
            }
        }

        public string UserFilesFolder
        {
            get
            {
                // The per-user or all-users application-data folder, depending on the installation
                // type, created if it is missing.
                return Settings.WizardPath.GetWizardPath(true);
            }
        }

        public string ApplicationPalettesFolder
        {
            get
            {
                return Path.Combine(this.ApplicationFolder, "Palettes");
            }
        }

        public string ApplicationPalettesListFile
        {
            get
            {
                // Same file as UIThemes.xml inside ApplicationPalettesFolder; the three-part
                // Combine yields root\Palettes\UIThemes.xml.
                return Path.Combine(this.ApplicationFolder, "Palettes", "UIThemes.xml");
            }
        }

        public string UserPalettesFolder
        {
            get
            {
                return Path.Combine(this.UserFilesFolder, "Palettes");
            }
        }

        public string UserPalettesListFile
        {
            get
            {
                return Path.Combine(this.UserFilesFolder, "Palettes", "UIThemes.xml");
            }
        }

        public string SampleChartsFolder
        {
            get
            {
                return Path.Combine(this.ApplicationFolder, "SampleCharts");
            }
        }

        public string SampleChartsDescriptionFile
        {
            get
            {
                return Path.Combine(this.SampleChartsFolder, "Description.xml");
            }
        }

        public string UserSettingsFile
        {
            get
            {
                return Path.Combine(this.UserFilesFolder, "UserSettings.xml");
            }
        }

        public string LogFile
        {
            get
            {
                // Callers receive an empty string here rather than a path.
                return string.Empty;
            }
        }

        public string UserMGSettingsFile
        {
            get
            {
                // Reading this property creates the Settings subfolder under the user files folder
                // if absent, so a caller can write the returned file at once; the file itself is
                // not created.
                string path = Path.Combine(this.UserFilesFolder, "Settings");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return Path.Combine(path, "MGUserSettings.xml");
            }
        }

        public string MGSettingsFile
        {
            get
            {
                return Path.Combine(this.ApplicationFolder, "Settings", "MGSettings.xml");
            }
        }

        public string ClientSettingsFile
        {
            get
            {
                return Path.Combine(this.ApplicationFolder, "Settings", "ClientSettings.xml");
            }
        }

        public string CustomSettingsFile
        {
            get
            {
                // Same side effect as UserMGSettingsFile: the Settings folder is created on read.
                string path = Path.Combine(this.UserFilesFolder, "Settings");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return Path.Combine(path, "CustomSettings.xml");
            }
        }

        public string GanttDictionaryFile
        {
            get
            {
                string file = Path.Combine(this.ApplicationFolder, "Dictionary.xml");
                // Returns null instead of a path when the dictionary file is absent, so callers
                // must check for null before opening it.
                if (!File.Exists(file))
                {
                    return null;
                }
                return file;
            }
        }

        public string LayoutFileName
        {
            get
            {
                return Path.Combine(this.UserFilesFolder, "wizardlayout.wiz");
            }
        }

        public string LayoutFileNameM6
        {
            get
            {
                return Path.Combine(this.UserFilesFolder, "wizardlayoutM6.wiz");
            }
        }

        public string LayoutExcelFileNameM6
        {
            get
            {
                return Path.Combine(this.UserFilesFolder, "wizardExcellayoutM6.wiz");
            }
        }

        public string LicenseSecurityFolder
        {
            get
            {
                // Shares the user files folder rather than using a subfolder of its own.
                return this.UserFilesFolder;
            }
        }

        public string ConfigSecurityFolder
        {
            get
            {
                try
                {
                    // Parent of the user files folder; CreateSubdirectory returns the existing
                    // folder when it is already there, so repeated reads do not fail.
                    var parent = new DirectoryInfo(this.UserFilesFolder).Parent;
                    var dir = parent.CreateSubdirectory("PriravioGraphics");
                    if (dir != null)
                    {
                        // Adds the Hidden flag only when it is missing, and the OR keeps the other
                        // attributes.
                        if ((dir.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                        {
                            dir.Attributes |= FileAttributes.Hidden;
                        }
                        return dir.FullName;
                    }
                }
                catch
                {
                }
                // Any exception above, such as a null Parent at a drive root or denied access,
                // falls back to the user files folder itself.
                return this.UserFilesFolder;
            }
        }
        #endregion
    }   
}
