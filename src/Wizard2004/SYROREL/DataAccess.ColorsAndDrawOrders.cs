/*
 * Stores color definitions in the registry and reads them back, and reads draw orders and chart
 * colors from the registry or from XML settings documents. SaveColorData gives each named color of
 * a WizardColors list its own registry subkey. CreateWizColor rebuilds one WizColor from such a
 * subkey. The GetRegistryDrawOrder overloads and GetXMLDrawOrder return SortedLists that map a
 * position number to a color name, keeping only names that the given WizardColors list knows. The
 * Gantt, chart-line and no-shading getters all read XML attributes through RGBColorFromRegistry,
 * and most methods turn failures into false, null or an empty string rather than throwing.
 */
#pragma warning disable 1591, 1573, 0219, 0162, 0414
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Runtime.CompilerServices;
using Wizard2004;
using RegistryValueKind = Microsoft.Win32.RegistryValueKind;

namespace SYROREL
{
	public partial class DataAccess
	{
		/// <summary>
		/// Save all the color from the WizardColors list in the registry
		/// all the sub colors are save in the same time
		/// </summary>
		/// <param name="wcs">the wizard colors list </param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]public bool SaveColorData(WizardColors wcs)
		{
			// Any exception during deletion or writing ends the method with false, and registry
			// changes already made by that point are kept.
			try
			{
				//delete first all old colors Colors exemple : Colors\ Colors.Groups\
                string path = Settings.WizardPath.REGISTRY_PATH + EncodedStrings.Get(2246);

				// When the list is empty none of the steps below run, so the registry is left as
				// it is and the method still returns true.
				RegistryKey rk;
				string colorPath;

				//create the directiory count on the number of colors

				if (wcs.Count > 0)
				{
					
					// The sorted list fixes the order in which color subkeys are written.
					WizColor[] list = wcs.SortedItemList;
					
					colorPath = Settings.WizardPath.REGISTRY_PATH + EncodedStrings.Get(2354);
					
					// The old subtree is deleted and then recreated before any writing, so colors
					// missing from the current list do not survive from an earlier save.
					rk = Settings.WizardPath.WizardOpenSubKey(colorPath, true, false);
					if (rk != null)
						rk.DeleteSubKeyTree(EncodedStrings.Get(2446)); //if exists delete it
					
                    rk.CreateSubKey(EncodedStrings.Get(2462));
					rk.Close();

					// Only colors with a non-empty Name are written, because the name becomes the
					// last part of the subkey path.
					foreach (WizColor c in list)
						if (c.Name != "") //only colors with a name can be save
						{
							// This runs before any Sub*BW property is read below, so those reads
							// see whatever state it leaves.
							c.FillBWSUB();

							// The subkey is named after the color, so two colors with the same
							// name write into the same key and the later one overwrites the values
							// they share.
							string colorKeyPath = path + EncodedStrings.Get(2478) + c.Name;
							
							//create the color key as subkey
							rk = Settings.WizardPath.WizardCreateSubKey(colorKeyPath, false);
							
							//set the sub colors for each color
							if (c.SubBackgroundColorBW != null)
                                rk.SetValue(EncodedStrings.Get(2484), c.SubBackgroundColorBW, RegistryValueKind.String);

							// Each optional sub-style value is written only when it is set. Values
							// left out are later read back by CreateWizColor with its defaults.
							if (c.SubForegroundColorBW != null)
                                rk.SetValue(EncodedStrings.Get(2532), c.SubForegroundColorBW, RegistryValueKind.String);
							
							// The null test is on SubLineColorBW, but the value stored is its
							// string form, SubLineColorToString.
							if (c.SubLineColorBW != null)
                                rk.SetValue(EncodedStrings.Get(2580), c.SubLineColorToString, RegistryValueKind.String);

							if (c.SubLineStyleBW != null)
                                rk.SetValue(EncodedStrings.Get(2616), c.SubLineStyleBW, RegistryValueKind.String);
							
							// A line width of 0 counts as unset and is not written.
							if (c.SubLineWidthBW != 0)
                                rk.SetValue(EncodedStrings.Get(2652), c.SubLineWidthBW, RegistryValueKind.String);

                            if (c.SubPatternBW != null)
                                rk.SetValue(EncodedStrings.Get(2690), c.SubPatternBW, RegistryValueKind.String);

                            // Highlight colors get two fixed marker values, which the reader uses
                            // to set IsHighlightColor and the group.
                            if (c.IsHighlightColor)
                            {
                                rk.SetValue(EncodedStrings.Get(2730), EncodedStrings.Get(2756), RegistryValueKind.String);
                                rk.SetValue(EncodedStrings.Get(2768), EncodedStrings.Get(2794), RegistryValueKind.String);
                            }

                            // Only group 2 gets this extra marker. Any other group ID leaves it
                            // out.
                            if (c.GroupID == 2)
                                rk.SetValue(EncodedStrings.Get(2808), EncodedStrings.Get(2834), RegistryValueKind.String);
							
							// These four values are always written, because the reader returns
							// null when its name, intensity, color or order value is empty.
							rk.SetValue(EncodedStrings.Get(2846), c.Name, RegistryValueKind.String);
							rk.SetValue(EncodedStrings.Get(2870), c.Intensity.ToString(), RegistryValueKind.String);
							rk.SetValue(EncodedStrings.Get(2892), c.ColorToString, RegistryValueKind.String);
							// DisplayOrderUI is stored as text, and the reader accepts it back
							// only as a positive integer.
							rk.SetValue(EncodedStrings.Get(2902), c.DisplayOrderUI.ToString(), RegistryValueKind.String);

							rk.Close();
						}
				}

				return true;
			}
			catch
			{
				return false;
			}
		}


        /// <summary>
        /// Create a color object from registry
        /// </summary>
        /// <param name="path">registry key path containing the color information</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]public WizColor CreateWizColor(string path)
        {
            // Any exception raised while opening, reading or parsing the key makes the method
            // return null instead of passing the exception on.
            try
            {
                WizColor c;
                RegistryKey rk = Settings.WizardPath.WizardOpenSubKey(path, false, false);
                // A missing value becomes an empty string, except Groups, line width and
                // highlight, which have their own defaults. The casts to string mean a value of
                // another registry type throws and leads to null.
                string Name = (string)rk.GetValue(EncodedStrings.Get(2938), "");
                string Intensity = (string)rk.GetValue(EncodedStrings.Get(2962), "");
                string Color = (string)rk.GetValue(EncodedStrings.Get(2984), "");
                string Groups = (string)rk.GetValue(EncodedStrings.Get(2994), EncodedStrings.Get(3020));
                string Order = (string)rk.GetValue(EncodedStrings.Get(3034), "");
                string PatternBW = (string)rk.GetValue(EncodedStrings.Get(3070), "");

                string subBackgroundColorBW = (string)rk.GetValue(EncodedStrings.Get(3110), "");
                string subForegroundColorBW = (string)rk.GetValue(EncodedStrings.Get(3158), "");
                string subLineColorBW = (string)rk.GetValue(EncodedStrings.Get(3206), "");
                string subLineStyleBW = (string)rk.GetValue(EncodedStrings.Get(3242), "");
                string subLineWidthStringBW = (string)rk.GetValue(EncodedStrings.Get(3278), EncodedStrings.Get(3316));
                string hightlight = (string)rk.GetValue(EncodedStrings.Get(3322), EncodedStrings.Get(3348));

                // The key is closed before validation because all the needed values are already
                // held in locals.
                rk.Close();
               
                // A color needs a name, intensity, RGB text and order, and an empty value for any
                // of them rejects the whole key.
                if (Name == "" || Intensity == "" || Color == "" || Order == "" )
                    return null;
                
                c = new WizColor();

                c.Name = Name;

                // NumberFromColor extracts components 1 to 3 from the color text, and -1 for any
                // of them rejects the color.
                int red = NumberFromColor(Color, 1);
                int green = NumberFromColor(Color, 2);
                int blue = NumberFromColor(Color, 3);

                if (red == -1 || green == -1 || blue == -1)
                    return null;

                // With three arguments FromArgb gives a fully opaque color. A component outside
                // 0–255 throws and is caught as null.
                c.Color = System.Drawing.Color.FromArgb(red, green, blue);
				// Only an exact match on the grey marker gives GREY. Any other text, including
				// unexpected text, gives COLOR.
				c.Intensity = Intensity == EncodedStrings.Get(3362) ? ColorIntensityEnum.GREY : ColorIntensityEnum.COLOR;
				c.IsHighlightColor = Groups == EncodedStrings.Get(3374);

                // The group defaults to 1 and stays 1 for highlight colors. Otherwise a lowercased
                // highlight value matching the marker gives group 2.
                int groupID = 1;
                if (c.IsHighlightColor)
                    groupID = 1;
                else if (hightlight.ToLower() == EncodedStrings.Get(3386))
                    groupID = 2;

				c.GroupID = groupID;

                try
                {
                    // Order must parse as a positive integer: "5" gives 5, while "0", "-3" or
                    // "abc" reject the whole color.
                    c.DisplayOrderUI = System.Convert.ToInt32(Order);
                    if (c.DisplayOrderUI <= 0)
                        return null;
                }
                catch
                {
                    return null;
                }

				// The sub-style objects are created holding only their stored names, which are
				// empty when the value was missing.
				c.SubPatternBW = new PatternStyle();
				c.SubPatternBW.Name = PatternBW;

				c.SubBackgroundColorBW = new WizColor();
                c.SubBackgroundColorBW.Name = subBackgroundColorBW;

                c.SubForegroundColorBW = new WizColor();
                c.SubForegroundColorBW.Name = subForegroundColorBW;

                c.SubLineColorBW = new WizColor();
                c.SubLineColorBW.Name = subLineColorBW;

                c.SubLineStyleBW = new LineStyle();
                c.SubLineStyleBW.Name = subLineStyleBW;

                // The width is parsed with the invariant culture and then rounded with
                // Math.Round's default to-even rule: "2.5" gives 2, "3.5" gives 4. Text that
                // cannot be parsed throws and leads to null.
                c.SubLineWidthBW = (int)Math.Round(float.Parse(subLineWidthStringBW, System.Globalization.CultureInfo.InvariantCulture));

                return c;
            }
            catch (Exception)
            {
                return null;
            }
        }

		/// <summary>
		/// Get the draw Order from the given key
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]public SortedList GetRegistryLinesStyleOnDrawOrder(WizardColors wcs)
		{
            // Each of these wrappers only picks a fixed key name and hands it to the two-argument
            // overload.
            return GetRegistryDrawOrder(wcs, EncodedStrings.Get(3398));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]public SortedList GetRegistryDrawOrder(WizardColors wcs)
        {
            return GetRegistryDrawOrder(wcs, EncodedStrings.Get(3478));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]public SortedList GetRegistryDrawOrderLines(WizardColors wcs)
        {
            return GetRegistryDrawOrder(wcs, EncodedStrings.Get(3544));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]public SortedList GetRegistryDrawOrderBW(WizardColors wcs)
        {
            return GetRegistryDrawOrder(wcs, EncodedStrings.Get(3624));
        }

		/// <summary>
		/// Get the draw Order from the given key
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]public SortedList GetRegistryDrawOrder(WizardColors wcs, string key)
		{
            string path = "";

			RegistryKey rkMain = null;
			SortedList colors = null;
			
			try
			{
                // The registry path is the wizard root, a fixed prefix, the key and a fixed
                // suffix.
                path = Settings.WizardPath.REGISTRY_PATH + EncodedStrings.Get(3686) + key + EncodedStrings.Get(3736);
				if (path != "")
				{
					rkMain = Settings.WizardPath.WizardOpenSubKey(path, false, false);
					// Each value name holds a position number, and its data is a color name.
					string[] values = rkMain.GetValueNames();
					
					colors = new SortedList(values.GetUpperBound(0));
					string colorName;
					int place = 0;

					for (int i = 0 ; i <= values.GetUpperBound(0) ; i ++)
					{
						// The data is turned into text and looked up by name in wcs.
						colorName = Settings.WizardPath.aKeyGetValue(rkMain, values[i], null).ToString();
						WizColor wc = wcs.GetByName(colorName);
						// The fixed text is removed from the value name and the rest is parsed as
						// the position. A value name that leaves something other than an integer
						// throws, so the whole call returns null.
						place = Int32.Parse(values[i].Replace(EncodedStrings.Get(3756), ""));
						// Colors unknown to wcs are dropped after their position was parsed. A
						// repeated position makes SortedList.Add throw, which also gives null.
						if (wc != null)
							colors.Add(place, colorName);
					}
				}
				

				// The SortedList keeps its keys in ascending position order, so enumerating it
				// yields the draw order.
				return colors;
			}
			catch
			{
				return null;
			}
			finally
			{
				// The finally block closes the key whether the method returns a list or null.
				if (rkMain != null)
					rkMain.Close();
			}
		}

        /// <summary>
        /// Returns the attribute of the first node matched by the formatted XPath, relative to
        /// root. It returns "" when root is null, nothing matches, or anything throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]private string RGBColorFromRegistry(XPathNavigator root, string key)
        {
            string path;
            XPathNodeIterator nodeiter;

            try
            {
                if (root == null)
                    return "";

                // The key is put into a format pattern, so the key text becomes part of the XPath
                // expression.
                path = string.Format(EncodedStrings.Get(3772), key);
                nodeiter = root.Select(path);

                // The loop returns inside its first pass, so only the first matching node is ever
                // used.
                while (nodeiter.MoveNext())
                {
                    return nodeiter.Current.GetAttribute(EncodedStrings.Get(3808), "");
                }
            }
            catch
            { }

            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]public Dictionary<GanttColorsEnum, string> GetGantColors(XPathDocument xmldoc)
        {
            XPathNavigator root = xmldoc.CreateNavigator();
            XPathNodeIterator nodeiter;

            // The dictionary is sized by the match count, and every lookup below is relative to
            // the node that MoveNext reaches.
            nodeiter = root.Select(EncodedStrings.Get(3822));
            Dictionary<GanttColorsEnum, string> colors = new Dictionary<GanttColorsEnum, string>(nodeiter.Count);

            nodeiter.MoveNext();

            // Each Gantt entry is looked up by its own fixed key, and a key with no matching
            // attribute maps to "".
            colors[GanttColorsEnum.HeaderBackground] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4166));
            colors[GanttColorsEnum.BorderAndLines] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4204));
            colors[GanttColorsEnum.TaskShading] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4236));
            colors[GanttColorsEnum.TaskSeparators] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4264));
            colors[GanttColorsEnum.TaskList] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4298));
            colors[GanttColorsEnum.TaskGridlines] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4320));
            colors[GanttColorsEnum.TimePeriodHightlight] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4352));
            colors[GanttColorsEnum.TimeShading] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4398));
            colors[GanttColorsEnum.TimeSeparators] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4426));
            colors[GanttColorsEnum.DateShading] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4460));
            colors[GanttColorsEnum.DateShadingBorder] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4488));
            colors[GanttColorsEnum.LineBracket] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4530));
            colors[GanttColorsEnum.Milestone] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4566));
            colors[GanttColorsEnum.Dateline] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4588));
            colors[GanttColorsEnum.ProcessBackground] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4608));
            colors[GanttColorsEnum.ProcessBorder] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4648));
            colors[GanttColorsEnum.BarBackground] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4680));
            colors[GanttColorsEnum.BarBorder] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4712));
            colors[GanttColorsEnum.ProcessBackgroundAlt] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4736));
            colors[GanttColorsEnum.ProcessBorderAlt] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4784));
            colors[GanttColorsEnum.BarBackgroundAlt] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4824));
            colors[GanttColorsEnum.BarBorderAlt] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4864));
            colors[GanttColorsEnum.DateShadingAlt] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4896));
            colors[GanttColorsEnum.DateShadingBorderAlt] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4932));
            colors[GanttColorsEnum.LineBracketAlt] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(4982));
            colors[GanttColorsEnum.MilestoneAlt] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(5026));
            colors[GanttColorsEnum.DatelineAlt] = RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(5056));

            return colors;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]public Dictionary<ChartLineType, string> GetChartLinesColors(XPathDocument xmldoc)
        {
            XPathNavigator root = xmldoc.CreateNavigator();
            XPathNodeIterator nodeiter;

            nodeiter = root.Select(EncodedStrings.Get(5084));
            Dictionary<ChartLineType, string> colors = new Dictionary<ChartLineType,string>(nodeiter.Count);

            nodeiter.MoveNext();
            // The enum member names are used as the XML keys, so renaming a ChartLineType member
            // changes which entry is read.
            foreach (ChartLineType cl in Enum.GetValues(typeof(ChartLineType)))
                colors[cl] = RGBColorFromRegistry(nodeiter.Current, cl.ToString());
            
            return colors;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]public string GetNoShadingColor(XPathDocument xmldoc)
        {
            XPathNavigator root = xmldoc.CreateNavigator();
            XPathNodeIterator nodeiter;

            nodeiter = root.Select(EncodedStrings.Get(5424));

            // An empty key is passed to the lookup, and "" is returned when the selection matches
            // nothing.
            if (nodeiter.MoveNext())
                return RGBColorFromRegistry(nodeiter.Current, "");
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]public string GetNoShadingLinesColor(XPathDocument xmldoc)
        {
            XPathNavigator root = xmldoc.CreateNavigator();
            XPathNodeIterator nodeiter;

            nodeiter = root.Select(EncodedStrings.Get(5776));

            // Like GetNoShadingColor, but the lookup uses a fixed key, and "" is returned when
            // nothing matches.
            if (nodeiter.MoveNext())
                return RGBColorFromRegistry(nodeiter.Current, EncodedStrings.Get(6230));
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]public SortedList GetXMLDrawOrder(XPathDocument xmldoc, WizardColors wcs)
        {
            string colorName;
            int place = 0;
            // The list starts empty, so a document with no matching rows gives an empty list,
            // while a parse failure gives null.
            SortedList colors = new SortedList();
            try
            {
                XPathNavigator root = xmldoc.CreateNavigator();
                XPathNodeIterator nodeiter;
                XPathNodeIterator row;
                XPathNavigator currentTreeNode;

                //Create the path for searching the tree node 
                //that we want to select.

                double version = GetSettingVersion(xmldoc);
                // The XPath used to find draw-order rows depends on the settings version: one for
                // versions below 4.0 and another from 4.0 on.
                root.MoveToRoot();

                if (version < 4.0)
                {
                    nodeiter = root.Select(EncodedStrings.Get(6250));
                }
                else
                {
                    nodeiter = root.Select(EncodedStrings.Get(6678));
                }

                // A clone is walked so that the original iterator keeps its position.
                row = nodeiter.Clone();
                while (row.MoveNext())
                {
                    // Each row is cloned before the navigator moves to its children, so moving
                    // among the children does not disturb the row iterator.
                    currentTreeNode = ((XPathNavigator) row.Current).Clone();
                    currentTreeNode.MoveToFirstChild();

                    do
                    {
                        // Every child supplies a color name attribute and a position attribute.
                        colorName = (string) currentTreeNode.GetAttribute(EncodedStrings.Get(7098), "");
                        WizColor wc = wcs.GetByName(colorName);
                        // The fixed text is removed from the position attribute before parsing. A
                        // missing attribute gives "", which fails to parse, so the whole call
                        // returns null.
                        place =
                            Int32.Parse(currentTreeNode.GetAttribute(EncodedStrings.Get(7112), "").Replace(EncodedStrings.Get(7124), ""));

                        // As in the registry version, unknown colors are skipped and a repeated
                        // position throws, so the whole call returns null.
                        if (wc != null)
                            colors.Add(place, colorName);
                    } while (currentTreeNode.MoveToNext());
                }
						
                return colors;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
