using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace Wizard2004
{
    /// <summary>
    /// The user's choices in the data sheet and the label manager (status-bar function, find
    /// window place and recent searches, label-manager filter and buttons), kept per user in
    /// SystemOptions.xml of the user's application-data folder.
    /// </summary>
    public static class SystemOptions
    {
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private static bool loaded;

        private static string FileName
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    WizardPath.APPLICATION_FILE_PATH), "SystemOptions.xml");
            }
        }

        public static void LoadSettings()
        {
            values.Clear();
            loaded = true;
            try
            {
                if (!File.Exists(FileName))
                    return;
                foreach (XElement e in XElement.Load(FileName).Elements("option"))
                    values[(string)e.Attribute("name")] = (string)e.Attribute("value");
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("SystemOptions", ex);
            }
        }

        private static void Save()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                XElement root = new XElement("options");
                foreach (KeyValuePair<string, string> v in values)
                    root.Add(new XElement("option", new XAttribute("name", v.Key), new XAttribute("value", v.Value)));
                root.Save(FileName);
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("SystemOptions", ex);
            }
        }

        private static string Get(string name)
        {
            if (!loaded)
                LoadSettings();
            string value;
            return values.TryGetValue(name, out value) ? value : null;
        }

        private static void Set(string name, string value, bool save = true)
        {
            if (!loaded)
                LoadSettings();
            if (value == null)
                values.Remove(name);
            else
                values[name] = value;
            if (save)
                Save();
        }

        private static T GetEnum<T>(string name, T defaultValue) where T : struct
        {
            T value;
            return Enum.TryParse(Get(name), out value) ? value : defaultValue;
        }

        /// <summary>
        /// The function the data sheet's status bar shows for the selection.
        /// </summary>
        public static SpreadsheetFunctionTypeEnum FunctionType
        {
            get { return GetEnum("FunctionType", SpreadsheetFunctionTypeEnum.Sum); }
            set { Set("FunctionType", value.ToString()); }
        }

        /// <summary>
        /// Where the find window was last shown; null before it was ever shown.
        /// </summary>
        public static Point? FindWindowLocation
        {
            get
            {
                string[] xy = (Get("FindWindowLocation") ?? string.Empty).Split(',');
                int x, y;
                if (xy.Length == 2 && int.TryParse(xy[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out x)
                    && int.TryParse(xy[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out y))
                    return new Point(x, y);
                return null;
            }
            set { Set("FindWindowLocation", value.HasValue ? string.Format(CultureInfo.InvariantCulture, "{0},{1}", value.Value.X, value.Value.Y) : null); }
        }

        /// <summary>
        /// The recent search texts, as the find window joins them.
        /// </summary>
        public static string FindReplaceMRU
        {
            get { return Get("FindReplaceMRU") ?? string.Empty; }
            set { Set("FindReplaceMRU", value); }
        }

        public static LabelManagerStatusFilterEnum LabelManagerStatusFilter
        {
            get { return GetEnum("LabelManagerStatusFilter", LabelManagerStatusFilterEnum.ShowAll); }
            set { Set("LabelManagerStatusFilter", value.ToString()); }
        }

        /// <summary>
        /// Whether the label manager shows the button with this caption (it does until hidden).
        /// </summary>
        public static bool isButtonVisible(string caption)
        {
            return Get("LabelMgrButton." + caption) != bool.FalseString;
        }

        public static void SaveLablelMgrButtonState(string caption, bool visible, string group)
        {
            Set("LabelMgrButton." + caption, visible.ToString(), false);
        }

        public static int GetLablelMgrMaxButtons()
        {
            int count;
            return int.TryParse(Get("LabelMgrMaxButtons"), out count) ? count : 4;
        }

        public static void SaveLablelMgrMaxButtons(int count)
        {
            Set("LabelMgrMaxButtons", count.ToString(CultureInfo.InvariantCulture), false);
        }

        /// <summary>
        /// Writes the label manager's button states and count.
        /// </summary>
        public static void SaveLablelMgrLayout()
        {
            if (!loaded)
                LoadSettings();
            Save();
        }
    }
}
