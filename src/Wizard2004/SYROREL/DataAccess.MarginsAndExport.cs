/*
 * Loads chart margin settings (a BarsBubbles group and a Gantt group, each entry with a name, a
 * percent value and an enable flag) from the registry or from an XML document into a Margins
 * object. It can also write those settings back to the registry and export registry data as XML.
 * All paths go through Wizard2004.Settings.WizardPath and start at REGISTRY_PATH. Read and write
 * failures are mostly swallowed, so callers get a Margins object that is default-filled or only
 * partly filled rather than an exception. RegistryKeyToXml and GetTokenAt are private helpers and
 * are not called from the other methods here.
 */
using System;
using System.Xml;
using System.IO;
using Wizard2004;
using Wizard2004.Properties;
using System.Xml.XPath;
using System.Globalization;

namespace SYROREL
{
public partial class DataAccess
{
/// <summary>
/// Builds a new Margins and overwrites entries from the registry, so any missing key or value
/// leaves that entry at whatever default Margins supplies.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(
	System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

	public Wizard2004.Margins GetRegistryMargins()
	{
		Wizard2004.Margins MarginsList = new Wizard2004.Margins();
		String sKey = "";

		try
		{
			// The path is REGISTRY_PATH with a fixed suffix appended; the empty check only returns
			// early when both parts are empty.
			sKey = Wizard2004.Settings.WizardPath.REGISTRY_PATH + T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(78466);
			if (sKey.CompareTo("") == 0)
			{
				return MarginsList;
			}

			// A null key means the margins branch does not exist, and the defaults are returned
			// unchanged.
			Wizard2004.RegistryKey key = Wizard2004.Settings.WizardPath.WizardOpenSubKey(sKey, false, false);
			if (key == null)
			{
				return MarginsList;
			}

			Wizard2004.RegistryKey key2;
			object value;
			string[] valueNames;
			// Only two subkey names are recognised, one per group; any other subkey under the
			// margins key is ignored.
			foreach (string Key in key.GetSubKeyNames())
			{
				if (Key == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(78576))
				{
					foreach (string sName in Wizard2004.Settings.WizardPath.WizardOpenSubKey(sKey + T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(78622), false, false).GetSubKeyNames())
					{
						// Each item subkey's name is also the indexer key into BarsBubbles. Value
						// names are compared exactly, so unrecognised values are skipped.
						key2 = Wizard2004.Settings.WizardPath.WizardOpenSubKey(sKey + T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(78656) + sName, false, false);
						valueNames = key2.GetValueNames();
						for (int i = 0; i <= valueNames.GetUpperBound(0); i++)
						{
							value = key2.GetValue(valueNames[i], null);
							if (valueNames[i] == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(78692))
							{
								// Each field is set inside its own try, so an indexer miss or a
								// failed conversion leaves only that field unset and the loop goes
								// on.
								try
								{
									MarginsList.BarsBubbles[sName].Name = Convert.ToString(value);
								}
								catch
								{
								}   
							}
							else if (valueNames[i] == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(78718))
							{
								try
								{
									// Parsing with InvariantCulture reads a stored "12.5" as 12.5
									// even when the user's locale uses a decimal comma.
									MarginsList.BarsBubbles[sName].PercentValue = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
								}
								catch
								{
								}   
							}
							else if (valueNames[i] == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(78746))
							{
								try
								{
									MarginsList.BarsBubbles[sName].Enable = StringToBool(value.ToString());
								}
								catch
								{
								}
							}
						}
					} 
				}
				else if (Key == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(78608))
				{
					// Mirrors the BarsBubbles branch, but reads the Gantt item subkeys and fills
					// MarginsList.Gantt.
					foreach (string sName in Wizard2004.Settings.WizardPath.WizardOpenSubKey(sKey + T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(78766), false, false).GetSubKeyNames())
					{
						key2 = Wizard2004.Settings.WizardPath.WizardOpenSubKey(sKey + T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(78782) + sName, false, false);
						valueNames = key2.GetValueNames();
						for (int i = 0; i <= valueNames.GetUpperBound(0); i++)
						{
							value = key2.GetValue(valueNames[i], null);
							if (valueNames[i] == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(78800))
							{
								try
								{
									MarginsList.Gantt[sName].Name = Convert.ToString(value);
								}
								catch
								{
								}
							}
							else if (valueNames[i] == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(78826))
							{
								try
								{
									MarginsList.Gantt[sName].PercentValue = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
								}
								catch
								{
								}
							}
							else if (valueNames[i] == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(78854))
							{
								try
								{
									MarginsList.Gantt[sName].Enable = StringToBool(value.ToString());
								}
								catch
								{
								}
							}
						}
					}
				}
			}

			// The top key is closed here, after both groups have been read.
			Wizard2004.Settings.WizardPath.WizardCloseKey(key);
			return MarginsList;
		}
		catch
		{
			// An exception outside the per-field tries, for example a failed subkey open, returns
			// the list as filled up to that point.
			return MarginsList;
		}
	}
 
[System.Runtime.CompilerServices.MethodImpl(
	System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

	public Margins GetXMLMargins(XPathDocument xmldoc)
	{
		XPathNavigator nav = null;
		Margins tmpMarginsList = null;
		Wizard2004.Margins MarginsList = new Wizard2004.Margins();
		try
		{
			// Each selected node is expected to hold child elements whose name attribute says
			// which of the key, the percent value or the enable flag that child carries.
			XPathNavigator xnav = xmldoc.CreateNavigator();
			xnav.MoveToRoot();
			// These three strings are declared outside the node loop, so a node that lacks one of
			// the children reuses the value read from the previous node.
			string sKey = "";
			string sValue = "";
			string sEnable = "";
            
			for (XPathNodeIterator xnit = xnav.Select(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(78874)); xnit.MoveNext(); )
			{
				nav = xnit.Current.Clone();
				nav.MoveToFirstChild();
				do
				{
					string sName = nav.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79196), "");
					if (sName == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79208))
					{
						sValue = nav.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79282), "");
					}
					else if (sName == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79236))
					{
						sEnable = nav.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79296), "");
					}
					else if (sName == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79256))
					{
						sKey = nav.GetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79310), "");
					}
				}
				while (nav.MoveToNext());

				// The captured key is checked against eleven names for the BarsBubbles group and
				// seven for Gantt; a node with any other key is ignored.
				if (sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79324)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79358)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79384)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79410)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79432)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79472)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79494)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79526)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79550)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79574)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79594))
				{
					// A value such as "7.5" becomes 7.5. A parse failure throws to the outer
					// catch, which ends the whole loop, and nodes already applied keep their
					// values.
					MarginsList.BarsBubbles[sKey].PercentValue = Convert.ToDouble(sValue, System.Globalization.CultureInfo.InvariantCulture);
					MarginsList.BarsBubbles[sKey].Enable = StringToBool(sEnable);
				}
				else if (sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79614)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79626)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79636)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79652)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79668)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79680)
					|| sKey == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79694))
				{
					MarginsList.Gantt[sKey].PercentValue = Convert.ToDouble(sValue, System.Globalization.CultureInfo.InvariantCulture);
					MarginsList.Gantt[sKey].Enable = StringToBool(sEnable);
				}
			}
 
			// Both the success path and the catch path return the same object, so the result is
			// never null.
			tmpMarginsList = MarginsList;
 
		}
		catch
		{
			tmpMarginsList = MarginsList;
		}
 
		return tmpMarginsList;
	}
 
[System.Runtime.CompilerServices.MethodImpl(
	System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

	public bool SaveRegistryMargins(Wizard2004.Margins MarginsList)
	{
		String sKey1;
		String sKey2;

		// A null argument is replaced by a fresh Margins, so the default values get written.
		if (MarginsList == null)
		{
			MarginsList = new Wizard2004.Margins();
		}
		
		sKey1 = Wizard2004.Settings.WizardPath.REGISTRY_PATH + T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79714);
		sKey2 = Wizard2004.Settings.WizardPath.REGISTRY_PATH + T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79854);

		Wizard2004.RegistryKey key1;
		Wizard2004.RegistryKey key2;
 
		try
		{
			key1 = Wizard2004.Settings.WizardPath.WizardCreateSubKey(sKey1, false);
			key2 = Wizard2004.Settings.WizardPath.WizardCreateSubKey(sKey2, false);
			// If either key cannot be created or opened, nothing is written and the method still
			// reports true.
			if ((key1 == null) || (key2 == null))
			{
				return true;
			}

			Wizard2004.RegistryKey key3;
			string[] valueNames;
			// Only subkeys and value names already in the registry are updated; this loop adds no
			// new items or values.
			foreach (string sName in key1.GetSubKeyNames())
			{
				key3 = Wizard2004.Settings.WizardPath.WizardCreateSubKey(sKey1 + T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79976) + sName, false);
				valueNames = key3.GetValueNames();
				for (int i = 0; i <= valueNames.GetUpperBound(0); i++)
				{
					if (valueNames[i] == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(79982))
					{
						try
						{
							// PercentValue is written as an invariant-culture string, so 12.5 is
							// stored as "12.5" and reads back through GetRegistryMargins
							// unchanged.
							key3.SetValue((valueNames[i]), Convert.ToDouble(MarginsList.BarsBubbles[sName].PercentValue).ToString(System.Globalization.CultureInfo.InvariantCulture), Microsoft.Win32.RegistryValueKind.String);
						}
						catch
						{
						}
					}
					else if (valueNames[i] == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80010))
					{
						try
						{
							key3.SetValue((valueNames[i]), MarginsList.BarsBubbles[sName].Enable.ToString(), Microsoft.Win32.RegistryValueKind.String);
						}
						catch
						{
						}
					}
					else if (valueNames[i] == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80030))
					{
						try
						{
							key3.SetValue((valueNames[i]), MarginsList.BarsBubbles[sName].Name.ToString(), Microsoft.Win32.RegistryValueKind.String);
						}
						catch
						{
						}
					}
				}
			} 
 
			foreach (string sName in key2.GetSubKeyNames())
			{
				key3 = Wizard2004.Settings.WizardPath.WizardCreateSubKey(sKey2 + T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80056) + sName, false);
				valueNames = key3.GetValueNames();
				for (int i = 0; i <= valueNames.GetUpperBound(0); i++)
				{
					if (valueNames[i] == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80062))
					{
						try
						{
							key3.SetValue((valueNames[i]), Convert.ToDouble(MarginsList.Gantt[sName].PercentValue).ToString(System.Globalization.CultureInfo.InvariantCulture), Microsoft.Win32.RegistryValueKind.String);
						}
						catch
						{
						}
					}
					else if (valueNames[i] == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80090))
					{
						try
						{
							key3.SetValue((valueNames[i]), MarginsList.Gantt[sName].Enable.ToString(), Microsoft.Win32.RegistryValueKind.String);
						}
						catch
						{
						}
					}
					else if (valueNames[i] == T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80110))
					{
						try
						{
							key3.SetValue((valueNames[i]), MarginsList.Gantt[sName].Name.ToString(), Microsoft.Win32.RegistryValueKind.String);
						}
						catch
						{
						}
					}
				}
			}

            // False is returned only when an exception escapes the per-value tries, such as a
            // failure while listing subkeys.
            return true;
		}
		catch
		{
			return false;
		}
	}
 
[System.Runtime.CompilerServices.MethodImpl(
	System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

	public void SaveToFile()
	{
		String tmpFile;
		XmlWriter xmlWriter;
		// The user settings file is created, if missing, by copying MGSettingsFile, so a file
		// exists at that path before it is written.
		tmpFile = ((IMGFiles)Wizard2004.Settings.Current.MGFiles).UserMGSettingsFile;
		if (!(System.IO.File.Exists(tmpFile)))
		{
			System.IO.File.Copy(Wizard2004.Settings.Current.MGFiles.MGSettingsFile, tmpFile);
		}

		try
		{
			XmlWriterSettings xmlSettings = new XmlWriterSettings();
			xmlSettings.Indent = true;
			// Turning off CheckCharacters lets registry strings with characters invalid in XML be
			// written without the writer throwing.
			xmlSettings.CheckCharacters = false;
			xmlWriter = XmlWriter.Create(tmpFile, xmlSettings);
			// Registry.CurrentUser is serialised into the file and then closed before the writer
			// is closed; XmlWriter.Create replaces the file's earlier contents.
			Wizard2004.Registry.CurrentUser.Write(xmlWriter);
			Wizard2004.Registry.CurrentUser.Close();
			xmlWriter.Close();
		}
		catch (System.Exception ex)
		{
			// Failures are logged and not rethrown, so callers cannot tell whether the save
			// succeeded.
			Shell.Logger.LogError(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80136), ex);
		}
	}
 
[System.Runtime.CompilerServices.MethodImpl(
	System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

	private int GetTokenAt(string s, short t)
	{
		// Splits s at the first two occurrences of the delimiter and returns token t (1, 2 or 3)
		// as an integer from 0 to 255, or -1 otherwise. For example, with delimiter d, "10d20d30"
		// and t = 2 gives 20.
		String delim = T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80174);
		int nextSep = s.IndexOf(delim, 0);
		int secondSep = s.IndexOf(delim, (nextSep + 1));
		// A string that starts with the delimiter has an empty first token, and it is rejected.
		if (nextSep == 0)
		{
			return -1;
		}
		if (secondSep == 0)
		{
			return -1;
		}
		try
		{
			String stringValue = "";
			// A t outside 1–3 leaves stringValue empty, and Convert.ToInt32 on an empty string
			// throws, so the result is -1.
			if (1 == t)
			{
				stringValue = s.Substring(0, nextSep);
			}
			else
			{
				if (2 == t)
				{
					stringValue = s.Substring(nextSep + 1, secondSep - nextSep - 1);
				}
				else if (3 == t)
				{
					stringValue = s.Substring(secondSep + 1, s.Length - secondSep - 1);
				}
			}
			int intVal = Convert.ToInt32(stringValue);
			// The check limits results to one byte, so "300" or "-5" gives -1.
			if ((intVal < 0) || (intVal > 255))
			{
				return -1;
			}
			return intVal;
		}
		catch (Exception)
		{
			return -1;
		}
	}
 
[System.Runtime.CompilerServices.MethodImpl(
	System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

	private void RegistryKeyToXml(XmlDocument doc, string combinedKeyValue, XmlNode node)
	{
		XmlElement elt;
		// A key ending in either suffix is skipped together with its whole subtree, because the
		// recursion stops here.
		if (combinedKeyValue.EndsWith(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80180)) || combinedKeyValue.EndsWith(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80226)))
		{
			return;
		}

		String combinedKeyValueLocal = combinedKeyValue;
		elt = doc.CreateElement(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80282));
		// Removing REGISTRY_PATH from the path attribute stores the key location relative to the
		// application root.
		elt.SetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80296), combinedKeyValueLocal.Replace(Wizard2004.Settings.WizardPath.REGISTRY_PATH, T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80308)));
		XmlNode keyNode = node.AppendChild(elt);
		Wizard2004.RegistryKey regKey = Wizard2004.Settings.WizardPath.WizardOpenSubKey(combinedKeyValueLocal, false, false);

		string[] valueNames = regKey.GetValueNames();
		for (int i = 0; i <= valueNames.GetUpperBound(0); i++)
		{
			object tmpObj = Wizard2004.Settings.WizardPath.aKeyGetValue(regKey, valueNames[i], null);
			string values = tmpObj.ToString();
			// Values whose string form is empty produce no element.
			if (values != "")
			{
				elt = doc.CreateElement(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80396));
				elt.SetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80406), valueNames[i]);
				// Every value element gets the same constant type attribute, whatever the registry
				// value kind.
				elt.SetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80418), T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80430));
				elt.SetAttribute(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80436), values);
				keyNode.AppendChild(elt);
			}
		}
		string[] subKeys = regKey.GetSubKeyNames();
		for (int i = 0; i <= subKeys.GetUpperBound(0); i++)
		{
			// The recursion is depth-first. Each subkey's element is appended under this key's
			// element, after its values, so the XML nesting follows the key hierarchy.
			RegistryKeyToXml(doc, combinedKeyValueLocal + T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(80450) + subKeys[i], keyNode);
		}

		// The key is closed only after all its subkeys have been exported.
		regKey.Close();
	}
}
}
