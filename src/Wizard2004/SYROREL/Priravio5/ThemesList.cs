/*
 * Collects palette XML files from three folders into a DsThemes table, then marks which rows are
 * visible and which is the default from a saved selection file. Load stores the table in
 * m_dsThemes and clears it, fillTheme adds rows to it, and SelectThemesThatAllreadySelected then
 * sets flags on those rows, so this order must hold. GetUIPalettes runs Load on a fresh table,
 * records the default row's path in a static field, and returns the visible files sorted by file
 * name.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.IO;
using System.Data;

namespace SYROREL.Priravio5
{
    public class ThemesList
    {
        /// <summary>
        /// Set by Load; fillTheme and the selection step write into this table, so neither may run
        /// before Load.
        /// </summary>
        private DsThemes m_dsThemes;
        /// <summary>
        /// Maps file name to exception text for each XML file that could not be added; cleared on
        /// every Load.
        /// </summary>
        private Dictionary<string, string> m_dicWrongThemesFiles = new Dictionary<string, string>();

        public static string PALETTES_STANDARD_FOLDER = "Palettes Standard";
        public static string PALETTES_PREINSTALLED_CUSTOM_FOLDER = "Palettes Preinstalled Custom";
        public static string THEMES_FOLDER = "Palettes";
        public static string ThemesCustomFolder = Path.Combine(Wizard2004.Settings.Current.MGFiles.UserMGSettingsFile, ThemesList.THEMES_FOLDER);

        /// <summary>
        /// Stays null until GetUIPalettes runs.
        /// </summary>
        private static string defaultThemeFilePath = null;
        public static string DefaultThemeFilePath
        {
            get { return defaultThemeFilePath; }
        }

        private static string defaultThemeFileName = "Empty presentation";
        /// <summary>
        /// The selection file shares the base name that fillTheme skips, so it is read as settings
        /// and never listed as a theme.
        /// </summary>
        private static string DEFAULT_PALETTE_FILE_NAME = defaultThemeFileName + ".xml";

        public static FileInfo[] GetUIPalettes()
        {
            List<FileInfo> filesList = new List<FileInfo>();
            DsThemes dsThemes = new DsThemes();
            ThemesList themesList = new ThemesList();
            themesList.Load(dsThemes);
            DsThemes.ThemesRow[] rows = (DsThemes.ThemesRow[])dsThemes.Themes.Select("Default=true");
            // Empty string when no row is the default.
            defaultThemeFilePath = rows.Length > 0 ? rows[0].Path : "";

            DataRow[] enabledRows = dsThemes.Themes.Select("Visible = true");
            for (int i = 0; i < enabledRows.Length; i++)
            {
                DsThemes.ThemesRow row = (DsThemes.ThemesRow)enabledRows[i];
                filesList.Add(new FileInfo(row.Path));
            }
            // Sorts by file name alone, ignoring group, so standard and custom palettes are
            // interleaved.
            filesList.Sort(CompareFilesByName);
            return filesList.ToArray();
        }

        public void Load(DsThemes themes)
        {
            this.m_dsThemes = themes;
            // Clearing first keeps repeated loads from stacking duplicate rows.
            m_dsThemes.Themes.Clear();
            m_dicWrongThemesFiles.Clear();

            string patchTheInstallFolder = Wizard2004.Settings.Current.InstallationPath;

            string usersFolder = Path.Combine(Wizard2004.Settings.Current.MGFiles.UserMGSettingsFile, ThemesList.THEMES_FOLDER);
            // Folder order decides duplicates: fillTheme skips names already present, so if
            // "Blue.xml" exists in both the standard and user folders, only the standard row
            // (group 3) is kept.
            fillTheme(Path.Combine(patchTheInstallFolder, PALETTES_STANDARD_FOLDER), 3, "Standard"); // Fill Standard
            fillTheme(usersFolder, 2, "Custom"); // Fill SPECIAL
            fillTheme(Path.Combine(patchTheInstallFolder, PALETTES_PREINSTALLED_CUSTOM_FOLDER), 2, "Custom"); // Fill SPECIAL

            // Runs last because it looks rows up by name and needs every folder filled.
            SelectThemesThatAllreadySelected();
        }

        private static int CompareFilesByName(FileInfo info1, FileInfo info2)
        {
            // Compares Name, which includes the extension, using culture-sensitive string
            // comparison.
            return info1.Name.CompareTo(info2.Name);
        }

        private void fillTheme(string folder, int GroupNo, string themeGroup)
        {
            // A missing folder adds no rows and raises no error.
            if (Directory.Exists(folder))
            {
                DirectoryInfo themesFolder = new DirectoryInfo(folder);
                FileInfo[] themesFiles = themesFolder.GetFiles("*.xml", SearchOption.TopDirectoryOnly);
                foreach (FileInfo file in themesFiles)
                {
                    try
                    {
                        string baseName = Path.GetFileNameWithoutExtension(file.Name);
                        if (baseName == defaultThemeFileName)//Ignore "Empty presentation.xml" theme
                            continue;
                        if (m_dsThemes.Themes.FindByName(baseName) != null)
                            continue;
                        // New rows start hidden and not default; the selection step decides both
                        // flags.
                        m_dsThemes.Themes.AddThemesRow(
                            GroupNo,
                            themeGroup,
                            baseName,
                            false,
                            false,
                            file.FullName);
                    }
                    catch (Exception ex)
                    {
                        // move the mistakable file to "wrong" section
                        m_dicWrongThemesFiles.Add(file.Name, ex.ToString());
                    }
                }
            }
        }

        private void SelectThemesThatAllreadySelected()
        {
            bool selectionLoaded = false;
            try
            {
                // The user's copy of the selection file takes precedence over the preinstalled
                // one.
                string path = Path.Combine(Wizard2004.Settings.Current.MGFiles.UserMGSettingsFile, DEFAULT_PALETTE_FILE_NAME);
                if (!File.Exists(path))
                    path = Path.Combine(Wizard2004.Settings.Current.InstallationPath, PALETTES_PREINSTALLED_CUSTOM_FOLDER, DEFAULT_PALETTE_FILE_NAME);
                if (File.Exists(path))
                {
                    XPathDocument doc = new XPathDocument(path);
                    XPathNavigator nav = doc.CreateNavigator();
                    XPathNodeIterator iterator = (XPathNodeIterator)nav.Select("/settings/themef");
                    // Only the first matching DEFAULT entry becomes default; later DEFAULT entries
                    // are just made visible.
                    bool setDefault = false;

                    while (iterator.MoveNext())
                    {
                        string selectName = iterator.Current.GetAttribute("selectname", "");
                        DsThemes.ThemesRow row = m_dsThemes.Themes.FindByName(selectName);
                        if (row != null)
                        {
                            row.Visible = true;
                            string selectType = iterator.Current.GetAttribute("selectType", "");
                            if (!setDefault && selectType.Equals("DEFAULT"))
                            {
                                row.Default = true;
                                setDefault = true;
                            }
                        }
                    }
                    // Stays false if no selection file exists or reading it throws, which triggers
                    // the fallback below.
                    selectionLoaded = true;
                }
            }
            catch (Exception)
            {
            }

            // Fallback shows every theme outside group 3, that is, all custom palettes, and sets
            // no default.
            if (!selectionLoaded)
            {
                foreach (DsThemes.ThemesRow row in m_dsThemes.Themes)
                    if (row.GroupNo != 3)
                        row.Visible = true;
            }
        }
    }
}
