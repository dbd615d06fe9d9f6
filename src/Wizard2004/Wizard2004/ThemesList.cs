/*
 * Builds a catalog of theme JSON files from a system folder and a custom folder, keyed by file
 * name without extension. Load rebuilds the catalog by scanning the system folder (group 3) and
 * then the custom folder (group 2), and a name already present is skipped, so the system copy
 * wins. LoadDisplayConfig then reads an XML config to mark files visible, pick one default and
 * assign display order. The default's path is cached for DefaultThemeFilePath. GetFilePath
 * resolves single files independently, checking the custom folder first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Versioning;
using System.Xml.XPath;

namespace Wizard2004
{
    public class ShapesRegistryDrawOrder : ICloneable
    {
        public SortedList Colors { get; set; }

        public SortedList Patterns { get; set; }

        public ShapesRegistryDrawOrder()
        {
        }

        /// <summary>
        /// The new instance receives the results of CloneWithItems for both lists rather than
        /// having the lists assigned as they are.
        /// </summary>
        public object Clone()
        {
            return new ShapesRegistryDrawOrder()
            {
                Colors = Colors.CloneWithItems(),
                Patterns = Patterns.CloneWithItems()
            };
        }


    }

    [Serializable]
    public struct Bullet
    {
        public string Text;
        public string FontFamily;

        public Bullet(string text, string fontFamily)
        {
            this.Text = text;
            this.FontFamily = fontFamily;
        }

        /// <summary>
        /// Because Bullet is a struct holding two string fields, this field-by-field copy gives the
        /// same result as assigning the value.
        /// </summary>
        public Bullet Clone()
        {
            Bullet re = new Bullet();

            re.Text = this.Text;
            re.FontFamily = this.FontFamily;

            return re;
        }
    }

    public partial class ThemesList
    {
        /// <summary>
        /// The internal name of a group of theme files.
        /// </summary>
        private static class Resource
        {
            public const string ShortName = "Themes";
        }

        /// <summary>
        /// themePath holds the path of the theme marked Default during Load, or an empty string
        /// when no theme is marked.
        /// </summary>
        string sysFolder, customFolder, folderDefaultThemeConfigFile, folderUserDefaultThemeConfigFile, themePath;
        /// <summary>
        /// Keyed by theme file name without extension, so a name can appear only once across both
        /// folders.
        /// </summary>
        Dictionary<string, ThemesList.ThemeFile> allFilesList;
        Dictionary<string, string> errorFiles;

        public string CustomFolder
        {
            get
            {
                return customFolder;
            }
        }

        public string SystemFolder
        {
            get
            {
                return sysFolder;
            }
        }

        public string DefaultThemeFilePath
        {
            get { return themePath; }
        }

        public FileInfo[] VisibleThemeFiles
        {
            get
            {
                // The default theme is excluded. Without a config every shown file has
                // DisplayOrder 0, so the order falls back to Name alone.
                var files = allFilesList.Values.Where(f => !f.Default && f.Visible).OrderBy(f => f.DisplayOrder).ThenBy(f => f.Name).Select(f => new FileInfo(f.Path)).ToArray();
                return files;
            }
        }

        public FileInfo[] AllFiles
        {
            get
            {
                var files = allFilesList.Values.Select(f => f).ToList();
                List<FileInfo> flist = new List<FileInfo>();
                foreach (var f in files)
                {
                    flist.Add(new FileInfo(f.Path));
                }

                // Sorts by FileInfo.Name, which includes the .json extension, using a
                // culture-sensitive string comparison.
                flist.Sort((x, y) => { return x.Name.CompareTo(y.Name); });

                return flist.ToArray();
            }
        }

        public List<ThemeFile> AllThemeFiles
        {
            get { return this.allFilesList.Values.ToList<ThemeFile>(); }
        }

        public void Load()
        {
            // A fresh dictionary is created, so lists already returned by AllThemeFiles keep the
            // old ThemeFile objects.
            allFilesList = new Dictionary<string, ThemesList.ThemeFile>();

            allFilesList.Clear();
            this.errorFiles.Clear();
            // The system folder loads before the custom folder, so a custom file with the same
            // name as a system file is ignored.
            LoadFilesFromFolder(sysFolder, 3, Resource.ShortName);

            LoadFilesFromFolder(customFolder, 2, Resource.ShortName);

            LoadDisplayConfig();

            // At most one file can be Default, because LoadDisplayConfig marks only the first
            // matching entry.
            var defaultTheme = this.allFilesList.Values.Where(f => f.Default).FirstOrDefault();

            themePath = defaultTheme != null ? defaultTheme.Path : "";
        }


        /// <summary>
        /// 加载配置文件，并更新显示顺序
        /// </summary>
        void LoadDisplayConfig()
        {
            bool configLoaded = false;
            try
            {
                // A user config takes precedence, and the shipped default config is used only when
                // the user file does not exist.
                string pathDefaultConfig = folderUserDefaultThemeConfigFile;
                if (!File.Exists(pathDefaultConfig))
                    pathDefaultConfig = folderDefaultThemeConfigFile;

                if (File.Exists(pathDefaultConfig))
                {
                    XPathDocument xpath = new XPathDocument(pathDefaultConfig);
                    XPathNavigator nav = xpath.CreateNavigator();

                    // New format: when any File element has displayOrder, orders are assigned
                    // sequentially to matched files in document order. For example, entries a,
                    // unknown, b get a=1 and b=2.
                    bool isNewVersion = nav.Select("/DefaultThemes/Files/File/@displayOrder").Count > 0;
                    int maxId = 0;

                    XPathNodeIterator it = nav.Select("/DefaultThemes/Files/File");
                    bool isDefaultInited = false;

                    while (it.MoveNext())
                    {
                        string id = it.Current.GetAttribute("id", "");

                        if (this.allFilesList.ContainsKey(id))
                        {
                            ThemeFile f = this.allFilesList[id];

                            // Every file listed in the config becomes visible, whatever its group.
                            f.Visible = true;

                            string isDefault = it.Current.GetAttribute("default", "");
                            // Only the first entry whose default attribute is exactly "true" wins.
                            // Later "true" entries are ignored.
                            if (!isDefaultInited && isDefault.Equals("true"))
                            {
                                f.Default = true;
                                isDefaultInited = true;
                            }

                            if (!isNewVersion)
                            {
                                // Old format: the order comes from the id attribute through
                                // NodeExt.Get, with 999 as the fallback.
                                int order = NodeExt.Get<int>(it, "id", 999);
                                maxId = order;
                            }
                            else
                            {
                                maxId++;
                            }

                            f.DisplayOrder = maxId;


                        }
                    }

                    // This is set only after the whole loop succeeds. An exception partway through
                    // keeps the visibility already applied and also triggers the fallback below.
                    configLoaded = true;
                }
            }
            catch (Exception)
            {
            }

            if (!configLoaded)
            {
                foreach (ThemeFile f in allFilesList.Values)
                {
                    switch (f.GroupNo)
                    {
                        // Without a config, group 3 (system) themes stay hidden, while custom
                        // themes become visible.
                        case 3:
                            break;
                        default:
                            f.Visible = true;
                            break;
                    }
                }

            }
        }

        /// <summary>
        /// 加载指定文件夹的主题配置文件
        /// </summary>
        void LoadFilesFromFolder(string folder, int groupNo, string groupInternalName)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(folder);
            if (!dirInfo.Exists)
            {
                return;
            }

            var cfgs = dirInfo.GetFiles("*.json", SearchOption.TopDirectoryOnly);

            if (cfgs.Length < 1)
            {
                return;
            }

            foreach (FileInfo cfg in cfgs)
            {
                try
                {

                    string name = System.IO.Path.GetFileNameWithoutExtension(cfg.Name);

                    // A JSON file sharing the default config's base name is skipped so it is not
                    // catalogued as a theme.
                    string defaultThemeName = System.IO.Path.GetFileNameWithoutExtension(folderDefaultThemeConfigFile);

                    if (name == defaultThemeName)
                        continue;

                    if (allFilesList.ContainsKey(name))
                        continue;

                    allFilesList.Add(name, new ThemeFile(groupNo, groupInternalName, name, false, false, cfg.FullName));
                }
                catch (Exception ex)
                {
                    // A file that fails is recorded by name with its exception text, and the loop
                    // continues with the next file.
                    errorFiles.Add(cfg.Name, ex.ToString());
                }
            }

        }

        public string GetFilePath(string fileName)
        {
            string fullPath = null;
            try
            {
                // The custom folder is checked before the system folder, which is the reverse of
                // the precedence used in Load.
                fullPath = Path.Combine(customFolder, fileName);
                if (!File.Exists(fullPath))
                {
                    fullPath = Path.Combine(sysFolder, fileName);
                }
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("检索文件失败。", ex);
                fullPath = null;
            }

            // Returns null when neither folder holds the file or when path building threw.
            // File.Exists returns false for a null path.
            return File.Exists(fullPath) ? fullPath : null;
        }

        public partial class ThemeFile
        {
            public int GroupNo { get; set; }
            public string GroupName { get; set; }
            public string Name { get; set; }
            public bool Visible { get; set; }
            public bool Default { get; set; }
            public string Path { get; set; }

            public int DisplayOrder { get; set; }

            public ThemeFile(int groupNo, string groupName, string name, bool visible, bool isDefault, string path)
            {
                GroupNo = groupNo;
                GroupName = groupName;
                Name = name;
                Visible = visible;
                Default = isDefault;
                Path = path;
            }
        }
    }
}
