/*
 * Moves office-selection and number-format settings between the wizard's registry area under
 * Settings.WizardPath.REGISTRY_PATH and XML documents. UpdateWith applies an XML file child node
 * by child node through UpdateFromNode, and can clear each node's registry subtree first. The
 * default-office methods read the selected office from the registry or from an XPathDocument, and
 * SaveDefaultOffice writes it back. The number-format methods build a SortedList seeded with a
 * "General" entry from registry values or XML attributes, choosing a key or node by office name
 * with fallbacks, and SaveNumberFormat writes such a list back. Every public method catches
 * exceptions and returns false, null or an empty string instead of throwing.
 */
using System;
using System.IO;
using System.Windows;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

using Wizard2004;
using RegistryValueKind = Microsoft.Win32.RegistryValueKind;

namespace SYROREL
{
	public partial class DataAccess
	{
		/// <summary>
		/// Returns false when the file does not exist or when loading or applying any node throws.
		/// Nodes applied before the failure stay applied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool UpdateWith(string filePath, bool deleteSubKeys)
		{
			try
			{
				if (!File.Exists(filePath))
				{
					return false;
				}
				XmlDocument xmlDocument = new XmlDocument();
				// With no resolver, Load does not fetch external resources such as DTDs or
				// external entities.
				xmlDocument.XmlResolver = null;
                xmlDocument.Load(filePath);
                foreach (XmlNode xmlNode in xmlDocument.DocumentElement.ChildNodes)
                {
                    // Each child node must carry this attribute, which holds a registry path
                    // relative to Settings.WizardPath. A node without it throws here, and the
                    // whole update returns false.
                    string regPath = xmlNode.Attributes.GetNamedItem("ab2NAn2RCtFtrGwkv").Value;
                    if (regPath != "")
                    {
                        // Any failure while deleting the subtree is ignored, so the node is still
                        // applied.
                        try
                        {
                            if (deleteSubKeys)
                            {
                                Settings.WizardPath.DeleteSubKeyTree(regPath);
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Runs even when the path is empty, in which case nothing was deleted first.
                    UpdateFromNode(xmlNode);
                }
                return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Reads the unnamed default value of the "Default Office" subkey. Returns null if opening
		/// or reading the key throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetRegistryDefaultOffice()
		{
			string text;
			string result;
			RegistryKey registryKey;
			try
			{
				text = Settings.WizardPath.REGISTRY_PATH + "\\Default Office";
				if (text != "")
				{
					registryKey = Settings.WizardPath.WizardOpenSubKey(text, false, false);
					text = Settings.WizardPath.aKeyGetValue(registryKey, "", null).ToString();
					registryKey.Close();
				}
				result = text;
			}
			catch (Exception ex)
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Because the [1] predicate applies along the descendant axis, only the first
		/// Default_Office_Selection element in document order is used. Each pass of the inner loop
		/// overwrites text, so the attribute of its last child wins. For children carrying "x", "y"
		/// and "z", the result is "z". The result is "" when nothing matches or on error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetXMLDefaultOffice(XPathDocument xmldoc)
		{
			string result;
			XPathNavigator xPathNavigator;
			string text;
			try
			{
				text = "";
				XPathNavigator xPathNavigator2 = xmldoc.CreateNavigator();
				xPathNavigator2.MoveToRoot();
				XPathNodeIterator xPathNodeIterator = xPathNavigator2.Select("descendant::Default_Office_Selection[1]").Clone();
                while (xPathNodeIterator.MoveNext())
                {
                    // The clone moves across children without disturbing the iterator's position.
                    xPathNavigator = xPathNodeIterator.Current.Clone();
                    xPathNavigator.MoveToFirstChild();
                    do
                    {
                        text = xPathNavigator.GetAttribute("4h0xQpBw7ltfe0dOWq", "");
                    }
                    while (xPathNavigator.MoveToNext());
                }
				result = text;
			}
			catch
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Deleting the subkey before recreating it drops any other values it held, so only the new
		/// default value remains. If the write throws after the delete, the method returns false
		/// and the old value is already gone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SaveDefaultOffice(string office)
		{
			bool result;
			string text;
			RegistryKey registryKey;
			try
			{
				text = Settings.WizardPath.REGISTRY_PATH + "\\Default Office";
				if (text != "")
				{
					Settings.WizardPath.DeleteSubKey(text, false);
					registryKey = Settings.WizardPath.WizardCreateSubKey(text, false);
					registryKey.SetValue("", office, RegistryValueKind.String);
					registryKey.Close();
				}
				result = true;
			}
			catch (Exception ex)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The office name selects a primary key and a fallback key. "Number Format" is the last
		/// resort. For "MS Word", the primary key is REGISTRY_PATH + "\OptionsMS Word\Formatting"
		/// and the fallback is "\Options". The InfoPath names fall back to Options15 or Options16
		/// instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SortedList GetRegistryNumberFormat(string office)
		{
			SortedList result;
			RegistryKey registryKey;
			SortedList sortedList = new SortedList();
			sortedList.Add("General", "General");
			string text = "";
			string text2 = "";
			string text4 = Settings.WizardPath.REGISTRY_PATH + "\\Number Format";
			string text3 = "";
			try
			{
				if (office == "PowerPoint")
				{
					text = Settings.WizardPath.REGISTRY_PATH + "\\Options" + office + "\\Formatting";
					text2 = Settings.WizardPath.REGISTRY_PATH + "\\Options";
				}
				else if (office == "MS Word")
				{
					text = Settings.WizardPath.REGISTRY_PATH + "\\Options" + office + "\\Formatting";
					text2 = Settings.WizardPath.REGISTRY_PATH + "\\Options";
				}
				else if (office == "InfoPath 2013")
				{
					text = Settings.WizardPath.REGISTRY_PATH + "\\Options" + office + "\\Formatting";
					text2 = Settings.WizardPath.REGISTRY_PATH + "\\Options15";
				}
				else if (office == "InfoPath 2016")
				{
					text = Settings.WizardPath.REGISTRY_PATH + "\\Options" + office + "\\Formatting";
					text2 = Settings.WizardPath.REGISTRY_PATH + "\\Options16";
				}
				else if (office == "VBA")
				{
					text = Settings.WizardPath.REGISTRY_PATH + "\\Options" + office + "\\Formatting";
					text2 = Settings.WizardPath.REGISTRY_PATH + "\\VBA";
				}
				else
				{
					text = Settings.WizardPath.REGISTRY_PATH + "\\Options\\Formatting";
					text2 = Settings.WizardPath.REGISTRY_PATH + "\\Options";
				}
                registryKey = Settings.WizardPath.WizardOpenSubKey(text, false, false);
                // A missing primary key marks "None" as "" before the fallback is tried. A "Key"
                // value in the fallback key may then overwrite it.
                if (registryKey == null)
                {
                    sortedList["None"] = "";
                    registryKey = Settings.WizardPath.WizardOpenSubKey(text2, false, false);
                }
                if (registryKey == null)
                {
                    registryKey = Settings.WizardPath.WizardOpenSubKey(text4, false, false);
                }
                // If all three keys are missing, registryKey is null here, and the resulting
                // exception makes the method return null.
                string[] valueNames = registryKey.GetValueNames();
                for (int i = 0; i <= valueNames.GetUpperBound(0); i++)
                {
                    text3 = Settings.WizardPath.aKeyGetValue(registryKey, valueNames[i], null).ToString();
                    // A value named "Key" is stored under "None". Every other value is added under
                    // its own name. Add throws on a name already in the list, such as "General",
                    // and the method then returns null.
                    if (valueNames[i] != "Key")
                    {
                        sortedList.Add(valueNames[i], text3);
                    }
                    else
                    {
                        sortedList["None"] = text3;
                    }
                }
                registryKey.Close();
                result = sortedList;
            }
            catch (Exception ex)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Mirrors the registry reader, but uses XPath per office. A path must match exactly one
        /// node to be used; zero or several matches both move to the next path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public SortedList GetXMLNumberFormat(string office, XPathDocument xmldoc)
		{
			SortedList result;
			string text;
			string text3;
			string text4;
            SortedList sortedList = new SortedList();
            sortedList.Add("General", "General");
			text = "";
			text4 = "";
			text3 = "descendant::PowerPoint_2003_PowerPoint_2007";
			try
			{
				if (office == "PowerPoint")
				{
					text = "descendant::COMMON_OPTIONS/Visual_Basic_for_Applications/PowerPoint";
					text4 = "descendant::COMMON_OPTIONS/PowerPoint";
				}
				else if (office == "MS Word")
				{
					text = "descendant::COMMON_OPTIONS/Visual_Basic_for_Applications/Word";
					text4 = "descendant::COMMON_OPTIONS/Word";
				}
				else if (office == "InfoPath 2013")
				{
					text = "descendant::Visual_Basic_for_Applications/Options15/MS_Word";
					text4 = "descendant::COMMON_OPTIONS/Options15/MS_Word";
				}
				else if (office == "InfoPath 2016")
				{
					text = "descendant::COMMON_OPTIONS/Options2016/MS_Word";
					text4 = "descendant::Visual_Basic_for_Applications/Options16/MS_Word";
				}
				else if (office == "VBA")
				{
					text = "descendant::COMMON_OPTIONS/General_Settings/VBA";
					text4 = "descendant::Visual_Basic_for_Applications/General_Settings/VBA";
				}
				else
				{
					text = "descendant::Visual_Basic_for_Applications/General_Settings";
					text4 = "descendant::Visual_Basic_for_Applications/General_Settings";
				}
				XPathNavigator xPathNavigator = xmldoc.CreateNavigator();
				xPathNavigator.MoveToRoot();
				XPathNodeIterator xPathNodeIterator = xPathNavigator.Select(text);
                if (xPathNodeIterator.Count != 1)
                {
                    // As in the registry reader, falling back marks "None" as empty.
                    sortedList["None"] = "";
                    xPathNodeIterator = xPathNavigator.Select(text4);
                }
                if (xPathNodeIterator.Count != 1)
                {
                    // The last path is used whatever its count. If it matches nothing, the list
                    // holds only "General" and possibly "None".
                    xPathNodeIterator = xPathNavigator.Select(text3);
                }
				XPathNodeIterator xPathNodeIterator2 = xPathNodeIterator.Clone();
				while (xPathNodeIterator2.MoveNext())
                {
                    XPathNavigator xPathNavigator2 = xPathNodeIterator2.Current.Clone();
                    xPathNavigator2.MoveToFirstChild();
                    do
                    {
                        // Each child's two attributes become key and value. A missing attribute
                        // reads as "". The indexer overwrites, so a later child with the same key
                        // replaces an earlier one.
                        sortedList[xPathNavigator2.GetAttribute("JDoQTk01szCRPhlqLK", "")] = xPathNavigator2.GetAttribute("GmFxwbGNyZUTolgAO", "");
                    }
                    while (xPathNavigator2.MoveToNext());
                }
                result = sortedList;
			}
			catch
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Writes to the same primary key that GetRegistryNumberFormat reads first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SaveNumberFormat(string office, SortedList slist)
		{
			bool result;
			DictionaryEntry dictionaryEntry;
            string text = "";
			RegistryKey registryKey;
			try
			{
                if (office == "PowerPoint")
				{
					text = Settings.WizardPath.REGISTRY_PATH + "\\Options" + office + "\\Formatting";
				}
				else if (office == "MS Word")
				{
					text = Settings.WizardPath.REGISTRY_PATH + "\\Options" + office + "\\Formatting";
				}
				else if (office == "InfoPath 2013")
				{
					text = Settings.WizardPath.REGISTRY_PATH + "\\Options" + office + "\\Formatting";
				}
				else if (office == "InfoPath 2016")
				{
					text = Settings.WizardPath.REGISTRY_PATH + "\\Options" + office + "\\Formatting";
				}
				else if (office == "VBA")
				{
					text = Settings.WizardPath.REGISTRY_PATH + "\\Options" + office + "\\Formatting";
				}
				else
				{
					text = Settings.WizardPath.REGISTRY_PATH + "\\Options\\Formatting";
				}
				// A list without a "None" entry yields null here, so ToString throws and the
				// method returns false. An empty "None" only deletes the key, so later reads fall
				// back to the other keys.
				if (slist["None"].ToString() == "")
				{
					Settings.WizardPath.DeleteSubKey(text, false);
				}
				else
				{
					// Recreating the key ensures that entries removed from the list do not linger
					// as stale values.
					Settings.WizardPath.DeleteSubKey(text, false);
					registryKey = Settings.WizardPath.WizardCreateSubKey(text, false);
					IDictionaryEnumerator enumerator = slist.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        dictionaryEntry = (DictionaryEntry)enumerator.Current;
                        // "General" is skipped because both readers re-seed it on every read.
                        if (dictionaryEntry.Key.ToString() != "General")
                        {
							registryKey.SetValue(dictionaryEntry.Key.ToString(), dictionaryEntry.Value.ToString(), RegistryValueKind.String);
                        }
                    }
					registryKey.Close();
				}
				result = true;
			}
			catch (Exception ex)
			{
				result = false;
			}
			return result;
		}
	}
}
