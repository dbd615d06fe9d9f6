/*
 * Stores renderer settings in the registry through Settings.WizardPath and the
 * aKeyGetValue/aKeysetValue helpers, and moves them to and from XML. These settings are draw
 * orders, palette names, the segment border colour, Gantt and chart line colours, and no-shading
 * colours. Each draw order is a SortedList whose keys become value names and whose values are
 * stored as strings. The multi-path saves chain with &&, so the first failing path stops the rest.
 * Export fills a settingsRoot element with two registry subtrees. Import replaces each listed
 * subtree, runs template updates chosen by the file's version, and always ends with
 * ChangeRegistrySaveLocation.
 */
using System;
using System.Collections;
using System.Xml;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using Wizard2004;
using RegistryValueKind = Microsoft.Win32.RegistryValueKind;

namespace SYROREL
{
    /// <summary>
    /// Handles data interactions for the application
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>
        /// Save text box on renderer's draw order
        /// </summary>
        public bool SaveDrawOrder(SortedList sList, string path)
        {
            // A null or empty path returns false before any registry key is deleted or created.
            if (string.IsNullOrEmpty(path))
                return false;
            try
            {
                RegistryKey rKey = null;
                // The old subkey is deleted and recreated so that value names from an earlier,
                // longer list do not survive next to the new entries.
                Settings.WizardPath.DeleteSubKey(path, false);
                rKey = Settings.WizardPath.WizardCreateSubKey(path, false);
                
				// A SortedList enumerates in key order, and each key is formatted as the value
				// name, so key 1 holding "Red" becomes value "1" = "Red". Any exception, including
				// one from a null list, is caught and reported as false.
				foreach (DictionaryEntry i in sList)
                {
                    rKey.SetValue(string.Format("{0}", i.Key), i.Value.ToString(), RegistryValueKind.String);
                }
                rKey.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Save text box on renderer's draw order
        /// </summary>
        public bool SaveDrawOrderBW(SortedList sList)
        {
            return SaveDrawOrder(sList, Settings.WizardPath.REGISTRY_PATH + "\\Line2BlackAndWhite\\DrawOrder");
        }

        /// <summary>
        /// Save text box on renderer's draw order
        /// </summary>
        public bool SaveDrawOrder(SortedList sList)
        {
            // The same list goes to three subkeys in turn. If one write fails, the later ones are
            // skipped and the earlier ones stay written.
            return SaveDrawOrder(sList, Settings.WizardPath.REGISTRY_PATH + "\\ColorLineBlackAndWhite\\DrawOrder")
                && SaveDrawOrder(sList, Settings.WizardPath.REGISTRY_PATH + "\\ColorLinePercentNoShadng\\DrawOrder")
                && SaveDrawOrder(sList, Settings.WizardPath.REGISTRY_PATH + "\\NoShading\\DrawOrder");        
        }

        /// <summary>
        /// Save text box on renderer's draw order
        /// </summary>
        public bool SaveDrawOrderLines(SortedList sList)
        {
            // Same chaining as the overload above, applied to the three line-renderer subkeys.
            return SaveDrawOrder(sList, Settings.WizardPath.REGISTRY_PATH + "\\Lines\\DrawOrder")
                && SaveDrawOrder(sList, Settings.WizardPath.REGISTRY_PATH + "\\LinesColorBackground\\DrawOrder")
                && SaveDrawOrder(sList, Settings.WizardPath.REGISTRY_PATH + "\\NoShadingLines\\DrawOrder");
        }
        
        #region Color Palettes

        public ArrayList GetPaletteNames()
        {
            try
            {
                ArrayList ret = new ArrayList();
                // If the folder is missing, the result is an empty list. If an exception occurs,
                // the result is null, so callers must handle null and empty differently.
                DirectoryInfo palettePath = new DirectoryInfo(ColorPaletteFolder);
                if (palettePath.Exists)
                {
                    // The last four characters, ".mcp", are cut from each file name, so
                    // "Ocean.mcp" is listed as "Ocean".
                    foreach (FileInfo i in palettePath.GetFiles("*.mcp"))
                        ret.Add(i.Name.Substring(0, i.Name.Length - 4));
                }
                return ret;
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region Segment Border Colors

        public string GetSegmentBorderColor()
        {
            return aKeyGetValue<string>(Settings.WizardPath.REGISTRY_PATH + @"\SegmentBorder", "Color Name", "");
        }

        /// <summary>
        /// Save segment border color
        /// </summary>
        public bool SaveSegmentBorderColor(string colorName)
        {
            // Any exception from creating the subkey or writing the value is turned into false.
            try
            {
                string p = Settings.WizardPath.REGISTRY_PATH + @"\SegmentBorder";
                RegistryKey r = Settings.WizardPath.WizardCreateSubKey(p, false);
                // The colour is written under the SegmentBorder subkey that GetSegmentBorderColor
                // reads.
                r.SetValue("Color Name", colorName, RegistryValueKind.String);
                r.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Colors for Gantt Chart 

        /// <summary>
        /// Reads one named value from the ganttColorsKey location, with "" passed as the fallback
        /// argument.
        /// </summary>
        private string GetRegistryValue(string name)
        {
            return aKeyGetValue<string>(ganttColorsKey, name, "");
        }

        /// <summary>
        /// The value name is the enum member's name, so each ChartLineType member is read from a
        /// value spelled exactly like it.
        /// </summary>
        private string GetChartLineColor(ChartLineType lineType)
        {
            return aKeyGetValue<string>(chartLinesColorsKey, lineType.ToString(), "");
        }

        /// <summary>
        /// Gets the colors of every chart line type
        /// </summary>
        public Dictionary<ChartLineType, string> GetChartLinesColors()
        {
            Dictionary<ChartLineType, string> ret = new Dictionary<ChartLineType, string>();
            // Enum.GetValues yields every defined member. Assigning through the indexer means
            // members that share a number overwrite one key rather than throwing.
            foreach (ChartLineType i in Enum.GetValues(typeof(ChartLineType)))
                ret[i] = GetChartLineColor(i);
            return ret;
        }

        /// <summary>
        /// Gets the gantt chart specific colors
        /// </summary>
        public Dictionary<GanttColorsEnum, string> GetGantColors()
        {
            // The same 27 value names, spelled exactly as stored (including
            // "TimePeriodHightlight"), appear in SaveGanttColors, so a dictionary from here
            // round-trips. A new colour must be added to both lists.
            return new Dictionary<GanttColorsEnum, string>()
                {
                    {GanttColorsEnum.HeaderBackground, GetRegistryValue("HeaderBackground")},
                    {GanttColorsEnum.BorderAndLines, GetRegistryValue("BorderAndLines")},
                    {GanttColorsEnum.TaskShading, GetRegistryValue("TaskShading")},
                    {GanttColorsEnum.TimePeriodHightlight, GetRegistryValue("TimePeriodHightlight")},
                    {GanttColorsEnum.TimeShading,GetRegistryValue("TimeShading")},
                    {GanttColorsEnum.TimeSeparators, GetRegistryValue("TimeSeparators")},
                    {GanttColorsEnum.TaskSeparators, GetRegistryValue("TaskSeparators")},
                    { GanttColorsEnum.TaskList,GetRegistryValue("TaskList")},
                    { GanttColorsEnum.TaskGridlines, GetRegistryValue("TaskGridlines")},
                    { GanttColorsEnum.DateShading, GetRegistryValue("DateShading")},
                    { GanttColorsEnum.DateShadingBorder, GetRegistryValue("DateShadingBorder")},
                    { GanttColorsEnum.LineBracket, GetRegistryValue("LineBracket")},
                    { GanttColorsEnum.Milestone, GetRegistryValue("Milestone")},
                    { GanttColorsEnum.Dateline, GetRegistryValue("Dateline")},
                    { GanttColorsEnum.ProcessBackground, GetRegistryValue("ProcessBackground")},
                    { GanttColorsEnum.ProcessBorder, GetRegistryValue("ProcessBorder")},
                    { GanttColorsEnum.BarBackground, GetRegistryValue("BarBackground")},
                    { GanttColorsEnum.BarBorder, GetRegistryValue("BarBorder")},
                    { GanttColorsEnum.ProcessBackgroundAlt, GetRegistryValue("ProcessBackgroundAlt")},
                    { GanttColorsEnum.ProcessBorderAlt, GetRegistryValue("ProcessBorderAlt")},
                    { GanttColorsEnum.BarBackgroundAlt, GetRegistryValue("BarBackgroundAlt")},
                    { GanttColorsEnum.BarBorderAlt, GetRegistryValue("BarBorderAlt")},
                    { GanttColorsEnum.DateShadingAlt, GetRegistryValue("DateShadingAlt")},
                    { GanttColorsEnum.DateShadingBorderAlt, GetRegistryValue("DateShadingBorderAlt")},
                    { GanttColorsEnum.LineBracketAlt, GetRegistryValue("LineBracketAlt")},
                    { GanttColorsEnum.MilestoneAlt, GetRegistryValue("MilestoneAlt")},
                    { GanttColorsEnum.DatelineAlt, GetRegistryValue("DatelineAlt")},
                };
        }

        /// <summary>
        /// Saves gantt colors
        /// </summary>
        public bool SaveGanttColors(Dictionary<GanttColorsEnum, string> gantColors)
        {
            // The indexer throws KeyNotFoundException if any of the 27 keys is missing, and
            // nothing here catches it. Writes run in order, and the first false stops the chain
            // with earlier values already saved.
            return aKeysetValue(ganttColorsKey, "HeaderBackground",gantColors[GanttColorsEnum.HeaderBackground])
                && aKeysetValue(ganttColorsKey, "BorderAndLines",gantColors[GanttColorsEnum.BorderAndLines])
                && aKeysetValue(ganttColorsKey, "TaskShading",gantColors[GanttColorsEnum.TaskShading])
				&& aKeysetValue(ganttColorsKey, "TaskSeparators",gantColors[GanttColorsEnum.TaskSeparators])
				&& aKeysetValue(ganttColorsKey, "TaskList",gantColors[GanttColorsEnum.TaskList])
				&& aKeysetValue(ganttColorsKey, "TaskGridlines",gantColors[GanttColorsEnum.TaskGridlines])
				&& aKeysetValue(ganttColorsKey, "TimeSeparators", gantColors[GanttColorsEnum.TimeSeparators])
				&& aKeysetValue(ganttColorsKey, "TimePeriodHightlight",gantColors[GanttColorsEnum.TimePeriodHightlight])
				&& aKeysetValue(ganttColorsKey, "TimeShading",gantColors[GanttColorsEnum.TimeShading])
				&& aKeysetValue(ganttColorsKey, "DateShading",gantColors[GanttColorsEnum.DateShading])
                && aKeysetValue(ganttColorsKey, "DateShadingBorder",gantColors[GanttColorsEnum.DateShadingBorder])
				&& aKeysetValue(ganttColorsKey, "LineBracket",gantColors[GanttColorsEnum.LineBracket])
				&& aKeysetValue(ganttColorsKey, "Milestone",gantColors[GanttColorsEnum.Milestone])
				&& aKeysetValue(ganttColorsKey, "Dateline",gantColors[GanttColorsEnum.Dateline])
				&& aKeysetValue(ganttColorsKey, "ProcessBackground",gantColors[GanttColorsEnum.ProcessBackground])
				&& aKeysetValue(ganttColorsKey, "ProcessBorder",gantColors[GanttColorsEnum.ProcessBorder])
				&& aKeysetValue(ganttColorsKey, "BarBackground",gantColors[GanttColorsEnum.BarBackground])
				&& aKeysetValue(ganttColorsKey, "BarBorder",gantColors[GanttColorsEnum.BarBorder])
				&& aKeysetValue(ganttColorsKey, "ProcessBackgroundAlt",gantColors[GanttColorsEnum.ProcessBackgroundAlt])
				&& aKeysetValue(ganttColorsKey, "ProcessBorderAlt",gantColors[GanttColorsEnum.ProcessBorderAlt])
				&& aKeysetValue(ganttColorsKey, "BarBackgroundAlt",gantColors[GanttColorsEnum.BarBackgroundAlt])
				&& aKeysetValue(ganttColorsKey, "BarBorderAlt",gantColors[GanttColorsEnum.BarBorderAlt])
				&& aKeysetValue(ganttColorsKey, "LineBracketAlt",gantColors[GanttColorsEnum.LineBracketAlt])
				&& aKeysetValue(ganttColorsKey, "MilestoneAlt",gantColors[GanttColorsEnum.MilestoneAlt])
				&& aKeysetValue(ganttColorsKey, "DatelineAlt",gantColors[GanttColorsEnum.DatelineAlt])
				&& aKeysetValue(ganttColorsKey, "DateShadingAlt",gantColors[GanttColorsEnum.DateShadingAlt])
                && aKeysetValue(ganttColorsKey, "DateShadingBorderAlt",gantColors[GanttColorsEnum.DateShadingBorderAlt]);
        }        

        #endregion

        #region Color Options for "No Shading"

        public string GetNoShadingColor()
        {
            // The colour sits under a null value name on noShadingKey, and SaveNoShading writes
            // that same null name, so the two must stay paired.
            return aKeyGetValue<string>(noShadingKey, null, "");
        }

        public string GetNoShadingLinesColor(WizardColors wcs)
        {
			// A null or empty draw order yields "". Otherwise l[1] is a lookup by key 1, not by
			// position, which matches the single entry SaveNoShadingLines stores under key 1.
			SortedList l = GetRegistryDrawOrder(wcs, "BackgroundNoShading");
            if (l == null || l.Count == 0)
                return "";
            return l[1].ToString();
        }

        public bool SaveNoShading(string color)
        {
            return aKeysetValue(noShadingKey, null, color);
        }

        #endregion

        #region Save DrawOrder to XML registry file

        public bool SaveNoShadingLines(string color)
        {
			string path = Settings.WizardPath.REGISTRY_PATH +  @"\NoShadingLines\DrawOrder";
            SortedList sList = new SortedList();
            // SaveDrawOrder clears the subkey first, so this one-entry list replaces any earlier
            // entries under that path.
            sList.Add(1, color);
            if (!SaveDrawOrder(sList, path))
                return false;
			// The same list is written to the black-and-white lines path only if the first save
			// succeeded.
			string path2 =  Settings.WizardPath.REGISTRY_PATH +  @"\BlackAndWhiteLines\DrawOrder";
            return SaveDrawOrder(sList, path2);
        }
		
        #endregion

        #region Data import and export

        public void ExportToFile(XmlDocument xDoc, bool NoColors=false)
        {

            // XmlDocument allows one document element, so xDoc must be empty or AppendChild
            // throws.
            XmlElement xRoot = xDoc.CreateElement("settingsRoot");
            xRoot.SetAttribute("version", "6.0.0.0");
            xDoc.AppendChild(xRoot);

            // color settings first by rendrerer
            XmlElement xReg = xDoc.CreateElement("Colors6");
            xReg.SetAttribute("name", "L3");
            xRoot.AppendChild(xReg);
            // ChildNodes[0] is xReg because it was the first child appended, so the order of these
            // appends decides which element receives which subtree.
            RegistryKeyToXml(xDoc, Settings.WizardPath.REGISTRY_PATH, xRoot.ChildNodes[0]);

            XmlElement xBw = xDoc.CreateElement("Colors8");
            xBw.SetAttribute("name", "L5");
            xRoot.AppendChild(xBw);
            // ChildNodes[1] is xBw, the second child appended, and it receives only the
            // Line2BlackAndWhite subtree.
            RegistryKeyToXml(xDoc, Settings.WizardPath.REGISTRY_PATH + @"\Line2BlackAndWhite", xRoot.ChildNodes[1]);
        }

        public bool SaveImportedData(XmlDocument xDoc)
        {
            try
            {
                // Every "Color" element anywhere in the document is handled. Its first child must
                // carry a "path" attribute; if it is missing, the null value throws and the import
                // returns false.
                foreach (XmlNode i in xDoc.GetElementsByTagName("Color"))
                {
                    string path = ((XmlNode)i.ChildNodes[0].Attributes["path"]).Value;
                    // The fixed prefix is swapped for this install's root, so
                    // "Software\SYROREL\Priravio 6\NoShading" becomes REGISTRY_PATH +
                    // "\NoShading". Paths without that exact, case-sensitive prefix pass through
                    // unchanged.
                    path = path.Replace(@"Software\SYROREL\Priravio 6", Settings.WizardPath.REGISTRY_PATH);
                    if (path != "")
                        Settings.WizardPath.DeleteSubKeyTree(path);
                    Save(i.ChildNodes[0]);
                }
                // The updates build on each other. A file at 4.0 runs the 4.5 update and then the
                // 6.0 update, a file at 5 runs only the 6.0 update, and a file at 6 or above runs
                // neither.
                double v = GetSettingVersion(xDoc);
                if (v < 4.5)
                    UpdateWith45Changes();
                if (v < 6)
                    UpdateWith60Changes();
                return true;
            }
            catch (Exception)
            { return false; }
            finally
            {
	            // Runs after success and after a caught failure alike. A failure partway through
	            // leaves the Color subtrees already replaced before it in place.
	            ChangeRegistrySaveLocation();
            }
        }

        public bool UpdateWith60Changes()
        {
            // The 6.0 templates are applied with false as UpdateWith's second argument, while both
            // 4.5 calls pass true.
            string path = Settings.Current.InstallationPath + @"\Templates\Underscore\DrawOrder6.0\";
            return UpdateWith(path, false);
        }

        public bool UpdateWith45Changes()
        {
            string path = Settings.Current.InstallationPath + @"\Templates\Underscore\DrawOrder";
            // The plain DrawOrder folder is tried first. Only if that returns false is
            // DrawOrder4.5 tried, and its result becomes the return value.
            if (!UpdateWith(path, true))
                return UpdateWith(Settings.Current.InstallationPath + @"\Templates\Underscore\DrawOrder4.5", true);
            return true;
        }

        #endregion
    }
}
