using System.Collections.Generic;

namespace Wizard2004
{
    public partial class ThemesList
    {
        /// <summary>
        /// The themes of the program's (system) folder and of the user's (custom) folder, with the
        /// files that name each folder's default theme.
        /// </summary>
        public ThemesList(string systemFolder, string customFolder, string defaultThemeConfigFile, string userDefaultThemeConfigFile)
        {
            sysFolder = systemFolder;
            this.customFolder = customFolder;
            folderDefaultThemeConfigFile = defaultThemeConfigFile;
            folderUserDefaultThemeConfigFile = userDefaultThemeConfigFile;
            allFilesList = new Dictionary<string, ThemeFile>();
            errorFiles = new Dictionary<string, string>();
        }
    }
}
