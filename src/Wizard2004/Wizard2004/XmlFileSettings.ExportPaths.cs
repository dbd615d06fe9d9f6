using System;
using System.Collections;
using System.Globalization;
using Microsoft.Win32;
using System.Text;
using System.Security.Cryptography;
using Wizard2004;

namespace Wizard2004
{
	/// <summary>
	/// Summary description for XmlFileSettings.
	/// </summary>
	public partial class XmlFileSettings : Settings

	{


		//Helper Methods
		/// <summary>
		/// Determine the DisableInterop property settings and set the class variables accordingly.
		/// </summary>
		private void SetDisabledStatus()
		{
			// Each flag defaults to false when its registry value is missing, so interop behaviour
			// stays enabled unless explicitly disabled.
			DisableSlideSelection = GetIsTrue(settingsKeyPath, ClassResources.DisableSlideSelection, false);
			
			DisableWindowsActivate = GetIsTrue(settingsKeyPath, ClassResources.DisableWindowsActivate, false);
			DisableWindowsSelection = GetIsTrue(settingsKeyPath, ClassResources.DisableWindowsSelection, false);
            DisableRefreshAfterWindowsSelection = GetIsTrue(settingsKeyPath, ClassResources.DisableRefreshAfterWindowsSelection, false);
            DisableRefreshAfterWindowsActivate = GetIsTrue(settingsKeyPath, ClassResources.DisableRefreshAfterWindowsActivate, false);
            DisableShapesOnSlideSelection = GetIsTrue(settingsKeyPath, ClassResources.DisableShapesOnSlideSelection, false);
		}
	
		/// <summary>
		/// Send a message to the user.  Title and message are prepended with preferences.
		/// </summary>
		/// <param name="messageString">Message to user.</param>
		private void DisplayUserMessage(string messageString)
		{
			// The prefix string is added before the message text; the second value is passed on as
			// the title.
			Shell.SysMessage.DisplayUserMessage(messagePrefix + messageString, messageCaption);
		}


		/// <summary>
		/// Log an exception.
		/// </summary>
		/// <param name="e">The exception.</param>
		/// <param name="location">Where the exception occurred.</param>
		private void DisplayUserMessage(Exception e, string location)
		{
			LogError(Ext.GenerateExceptionMessage(e), location);
		}

		private bool ConvertToInt32ObjWithErrorHandling(object obj, ref int result, string location)
		{
			bool convertSuccessful;
			try
			{
				// On failure the caller's result is left unchanged, so its prior value acts as the
				// default.
				result = Convert.ToInt32(obj);
				convertSuccessful = true;
			}
			catch (Exception e)
			{
				DisplayUserMessage(e, location);
				LogError("Exception type: ", location);
				convertSuccessful = false;
			}
			return convertSuccessful;
		}
		
		private bool ConvertToDoubleObjWithErrorHandling(object obj, ref double result, string location)
		{
			bool convertSuccessful;
			try
			{
				// Invariant culture makes "1.5" parse the same on every locale; a comma-decimal
				// locale would otherwise read it differently.
				result = Convert.ToDouble(obj, CultureInfo.InvariantCulture);
				convertSuccessful = true;
			}
			catch (Exception e)
			{
				DisplayUserMessage(e, location);
				LogError("Exception type: ", location);
				convertSuccessful = false;
			}
			return convertSuccessful;

		}

		private void LogError(string s1, string s2)
		{
			// Logged as "s1: s2", e.g. "Exception type: : location" for the conversion failure
			// lines.
			Shell.Logger.LogError("Wizard2004.XmlFileSettings", s1 + ": " + s2);
		}
		/// <summary>
		/// Must run after settings load. Each colour's BW references are swapped for the instance
		/// with the same name in the main lists, so edits through either reference reach the same
		/// object.
		/// </summary>
		private void ResetColorsAndLineStyles() 
		{
			//reset all color array references in the list of colors so that they point to
			//the Instances of objects in the main list.  The base settings create a new instance
			//of wizard types when doing a deepCopy so there will be 2 instances of every item
			//after it's deserialized.

			WizColor[] tempColors = WizColor.WizardColors.SortedItemList;
			for (int i=0; i < tempColors.Length; i++)
			{
				WizColor tempColor = tempColors[i];
				//for each of the following, a reference object that is null
				//is skipped.
				if (tempColor.SubLineColorBW != null)
				{
					// If the main list has no colour with this name, the reference is replaced by
					// whatever GetByName returns for a missing name.
					tempColor.SubLineColorBW = WizColor.WizardColors.GetByName(tempColor.SubLineColorBW.Name);
				}
				if (tempColor.SubBackgroundColorBW != null)
				{
					tempColor.SubBackgroundColorBW = WizColor.WizardColors.GetByName( tempColor.SubBackgroundColorBW.Name);
				}
				if (tempColor.SubForegroundColorBW != null)
				{
					tempColor.SubForegroundColorBW = WizColor.WizardColors.GetByName( tempColor.SubForegroundColorBW.Name);
				}
				if (tempColor.SubPatternBW != null)
				{
					tempColor.SubPatternBW = PatternStyle.WizardPatterns.GetByName((tempColor.SubPatternBW).Name);
				}
				if (tempColor.SubLineStyleBW != null)
				{
					tempColor.SubLineStyleBW = (LineStyle) (LineStyle.WizardLines.GetByName(tempColor.SubLineStyleBW.Name));
				}

			}
		}


        private string[] ExportSettingsName(string path)
		{
			string exportName = Settings.WizardPath.REGISTRY_PATH + BRANCH_EXPORTS + FOLDER_RESOURCES + path + FOLDER_NAME;
			RegistryKey resourcesKey = Settings.WizardPath.WizardOpenSubKey( exportName,false,false);
			ArrayList proNames = new ArrayList();

			if (resourcesKey != null)
			{
				string [] proList = resourcesKey.GetSubKeyNames();
				for (int count=0;count<proList.Length;count++)
				{
					string name = proList[count];
					string fullname = exportName + "\\" + name + "\\";
					RegistryKey proNameKey = Settings.WizardPath.WizardOpenSubKey(fullname,false,false);
					// Collects the names two levels below the resources key, e.g. two child keys
					// with three and two subkeys give five names. Duplicates are kept.
					proNames.AddRange(proNameKey.GetSubKeyNames());
				}
				resourcesKey.Close();
			}

			// Returns an empty array, never null, when the resources key is missing or has no
			// children.
			return (string[]) proNames.ToArray(typeof(string));
		}
	
		
		private void CreateTransportDataTable(string name, string path, out string origPath, out string expName)
		{
			origPath = ""; 
			expName = "";

			RegistryKey TransportDataTable;
			// With no path and no default office there is nothing to look up; both outputs stay
			// empty and nothing is logged.
			if ((path == "") && (defaultOffice == ""))
			{
				return;
			}
			// Leading backslashes are dropped so that "\Node" compares equal to the registry
			// subkey name "Node".
			path = path.TrimStart('\\');
			string REGISTRY_EXPORT = Settings.WizardPath.REGISTRY_PATH + BRANCH_EXPORTS + SUBPATH_XML + name + NAME_REGISTRY;
			TransportDataTable = Settings.WizardPath.WizardOpenSubKey(REGISTRY_EXPORT,false,false);
			if ((TransportDataTable == null) || (TransportDataTable.GetSubKeyNames() == null))
			{
				if (TransportDataTable != null)
				{
					TransportDataTable.Close();
				}
				return;
			}
			string [] exportNames = TransportDataTable.GetSubKeyNames();
			for (int count=0;count<=exportNames.GetUpperBound(0);count++)
			{
				StringBuilder exportPath = new StringBuilder(REGISTRY_EXPORT);
				exportPath.Append("\\").Append(exportNames[count]).Append("\\");
				TransportDataTable = Settings.WizardPath.WizardOpenSubKey(exportPath.ToString(),false,false);
				if (TransportDataTable == null)
				{
					// An export subkey that cannot be opened ends the search early, keeping any
					// match found in earlier subkeys.
					return;
				}
				if (TransportDataTable.GetSubKeyNames() == null)
				{
					TransportDataTable.Close();
					return;
				}
				string [] oldNames = TransportDataTable.GetSubKeyNames();
				for (int index=0;index<=oldNames.GetUpperBound(0);index++)
				{
					// Matching is case-insensitive. A later export subkey with the same path
					// overwrites an earlier match, so the last match wins.
					if (oldNames[index].ToUpper() == path.ToUpper())
					{
						origPath = "\\" + oldNames[index];
						expName = "\\" + exportNames[count];
					}
				}
			}
			// Only the key opened last is closed here; keys opened for earlier export subkeys
			// inside the loop are not closed by this method.
			TransportDataTable.Close();
			// Both outputs are set together on a match, so either one empty means no export subkey
			// held the path, which is logged.
			if ((origPath == "") || (expName == ""))
			{
				Shell.Logger.LogError("Wizard2004Xml.Settings.CreateTransportDataTable(String path, String originalPath, System.String)",
					ClassResources.StandardExportConditionFailed);
			}
		}

		/// <summary>
		/// Searches the export subkeys in the registry for the given office
		/// and reads a value from the office subkey.
		/// </summary>
		/// <param name="officeName">The office subkey being searched for.</param>
		/// <param name="valueName">Name of the value to read.</param>
		/// <returns>The value found.  Will be empty if not found.</returns>
		private string GetDefaultOffice(string officeName, string valueName)
		{
			string sDefaultOfficExchange = "";

			string location = String.Concat(Settings.WizardPath.REGISTRY_PATH, BRANCH_EXPORTS, PATH_BUILD);
			RegistryKey oe = Settings.WizardPath.WizardOpenSubKey(location,false,false);
			if ( oe == null || oe.GetSubKeyNames() == null)
			{
				if ( oe != null)
				{
					// A match whose office subkey cannot be opened falls back to the parent export
					// subkey and reads the value there instead.
					oe.Close();
				}
				return sDefaultOfficExchange;
			}

			string[] theSubKeys = oe.GetSubKeyNames();
			for ( int i = 0; i <= theSubKeys.GetUpperBound(0); i++)
			{
				StringBuilder subKeyPath = new StringBuilder(location);
				subKeyPath.Append("\\").Append(theSubKeys[i]).Append("\\");
				oe = Settings.WizardPath.WizardOpenSubKey(subKeyPath.ToString(), false, false);
				if (oe == null)
				{
					return sDefaultOfficExchange;
				}
				if (oe.GetSubKeyNames() == null)
				{
					oe.Close();
					return sDefaultOfficExchange;
				}
				string[] officeKeys = oe.GetSubKeyNames();
				for (int j = 0; j <= officeKeys.GetUpperBound(0); j++)
				{
					if (officeKeys[j].ToUpper() == officeName.ToUpper())
					{
						oe = Settings.WizardPath.WizardOpenSubKey(String.Concat(subKeyPath.ToString(), "\\", officeKeys[j], "\\"), false, false);
						if (oe == null)
						{
							oe = Settings.WizardPath.WizardOpenSubKey(String.Concat(location, "\\", theSubKeys[i], "\\"), false, false);
						}
						if (oe != null)
						{
							// Returns on the first office match across all export subkeys, so a
							// later export subkey holding the same office is never read.
							sDefaultOfficExchange = Settings.WizardPath.aKeyGetValue(oe, valueName, null).ToString();
							oe.Close();
						}
						return sDefaultOfficExchange;
					}
				}
			}
			oe.Close();

			return sDefaultOfficExchange;
		}

		/// <summary>
		/// Searches the office subkeys in the registry for the given office and
		/// reads its source and target paths.
		/// </summary>
		/// <param name="officeName">The office subkey being searched for.</param>
		/// <param name="sourcePath">The source path found, empty if not found.</param>
		/// <param name="targetPath">The target path found, empty if not found.</param>
		private void GetOfficeExportPaths(string officeName, out string sourcePath, out string targetPath)
		{
			sourcePath = "";
			targetPath = "";
			string location = String.Concat(Settings.WizardPath.REGISTRY_PATH, BRANCH_OFFICES);
			RegistryKey officeKey = Settings.WizardPath.WizardOpenSubKey(location, false, false);
			if (officeKey == null || officeKey.GetSubKeyNames() == null)
			{
				if (officeKey != null)
				{
					officeKey.Close();
				}
				return;
			}
			string[] groupNames = officeKey.GetSubKeyNames();
			for (int i = 0; i <= groupNames.GetUpperBound(0); i++)
			{
				StringBuilder groupPath = new StringBuilder(location);
				groupPath.Append("\\").Append(groupNames[i]).Append("\\");
				officeKey = Settings.WizardPath.WizardOpenSubKey(groupPath.ToString(), false, false);
				if (officeKey == null || officeKey.GetSubKeyNames() == null)
				{
					if (officeKey != null)
					{
						officeKey.Close();
					}
					// An unreadable group ends the whole search, so groups after it are never
					// checked and both paths stay empty.
					return;
				}
				string[] officeNames = officeKey.GetSubKeyNames();
				for (int j = 0; j <= officeNames.GetUpperBound(0); j++)
				{
					if (officeNames[j].ToUpper() == officeName.ToUpper())
					{
						// The office name is appended as found in the registry, not as passed in,
						// so the path keeps the registry's own casing.
						groupPath.Append("\\").Append(officeNames[j]).Append("\\");
						officeKey = Settings.WizardPath.WizardOpenSubKey(String.Concat(groupPath.ToString(), SUBKEY_SOURCE), false, false);
						if (officeKey != null)
						{
							// Reads the default (unnamed) value of the source subkey. The target
							// subkey is opened next even if the source one was missing.
							sourcePath = Settings.WizardPath.aKeyGetValue(officeKey, "", null).ToString();
						}
						officeKey = Settings.WizardPath.WizardOpenSubKey(String.Concat(groupPath.ToString(), SUBKEY_TARGET), false, false);
						if (officeKey != null)
						{
							targetPath = Settings.WizardPath.aKeyGetValue(officeKey, "", null).ToString();
							officeKey.Close();
						}
						// Only the first group holding the office is used; later groups are not
						// searched.
						return;
					}
				}
			}
			officeKey.Close();
		}

		/// <summary>
		/// Search the reg keys to determine if this export node exists.
		/// </summary>
		/// <remarks>If a user has nodes that do not exist in Office
		/// And they are exported, then the user's XSLT file will fail 
		/// during export.</remarks>
		/// <param name="origPath">Original node path prior to office
		/// replacement.</param>
		/// <param name="officeName">Name of the office used to select the
		/// translated path.</param>
		/// <returns>The translated path.</returns>
		private string GetTranslatedPath(string origPath, string officeName)
		{
			StringBuilder basePath = new StringBuilder();
			string translatedPath = "";
			basePath.Append(Settings.WizardPath.REGISTRY_PATH).Append(BRANCH_TRANSLATIONS).Append("\\").Append(origPath).Append(FOLDER_TRANSLATIONS).Append(FOLDER_OFFICES);
			RegistryKey translationsKey = Settings.WizardPath.WizardOpenSubKey(basePath.ToString(), false, false);
			if (translationsKey != null && translationsKey.GetSubKeyNames() != null)
			{
				string[] translationNames = translationsKey.GetSubKeyNames();
				for (int i = 0; i <= translationNames.GetUpperBound(0); i++)
				{
					StringBuilder translationPath = new StringBuilder(basePath.ToString());
					translationPath.Append("\\").Append(translationNames[i]).Append("\\");
					RegistryKey officesKey = Settings.WizardPath.WizardOpenSubKey(translationPath.ToString(), false, false);
					if (officesKey != null && officesKey.GetSubKeyNames() != null)
					{
						string[] officeNames = officesKey.GetSubKeyNames();
						for (int j = 0; j <= officeNames.GetUpperBound(0); j++)
						{
							if (officeNames[j].ToUpper() == officeName.ToUpper())
							{
								translatedPath = translationNames[i];
								// Stops at the first translation whose office list holds the
								// office (compared case-insensitively); the name of that
								// translation subkey is the result.
								break;
							}
						}
					}
					if (officesKey != null)
					{
						officesKey.Close();
					}
					// Leaves the outer loop once a translation is found, after closing the offices
					// key for that entry.
					if (translatedPath != "")
					{
						break;
					}
				}
			}
			if (translationsKey != null)
			{
				translationsKey.Close();
			}
			// Empty when no translation lists the office or the translations key does not exist.
			return translatedPath;
		}

		/// <summary>
		/// Determine whether the registry key for the given branch, section, subsection and key exists.
		/// </summary>
		private bool RegistryPathExists(string branchName, string section, string subSection, string keyName, RegistryBranchEnum branchEnum)
		{
			string branchPath;
			if (branchEnum == RegistryBranchEnum.Template)
			{
				branchPath = BRANCH_TEMPLATE;
			}
			else
			{
				branchPath = BRANCH_USER + branchName;
			}
			// Checks only the most specific section/subsection path, unlike FindRegistryPath,
			// which also tries the broader levels.
			string fullPath = Settings.WizardPath.REGISTRY_PATH + branchPath + FOLDER_SECTION + section + FOLDER_SUBSECTION + subSection + FOLDER_KEY + keyName;
			RegistryKey testKey = Settings.WizardPath.WizardOpenSubKey(fullPath, false, false);
			if (testKey == null)
			{
				return false;
			}
			testKey.Close();
			return true;
		}

		/// <summary>
		/// Find the first existing registry path for the key, going from the most to the least specific path.
		/// </summary>
		/// <returns>The path found, empty if none exists.</returns>
		private string FindRegistryPath(string branchName, string section, string subSection, string keyName, RegistryBranchEnum branchEnum)
		{
			string fullPath = "";
			string branchPath;
			RegistryKey testKey;
			// With neither section nor subsection given, only the default key path is tried and
			// the branch is ignored.
			if (string.IsNullOrEmpty(section) && string.IsNullOrEmpty(subSection))
			{
				string defaultPath = String.Concat(DEFAULT_KEY_PATH, keyName);
				testKey = Settings.WizardPath.WizardOpenSubKey(defaultPath, false, false);
				if (testKey == null)
				{
					return "";
				}
				testKey.Close();
				return defaultPath;
			}
			if (branchEnum == RegistryBranchEnum.Template)
			{
				branchPath = BRANCH_TEMPLATE;
			}
			else
			{
				branchPath = String.Concat(BRANCH_USER, branchName);
			}
			// Tries section plus subsection first, then section only, then the branch root, and
			// returns the first path that opens.
			for (int level = 1; level <= 3; level++)
			{
				// With only one of section and subsection empty, level 1 or 2 builds a path with
				// an empty segment, which must still exist in the registry to match.
				switch (level)
				{
					case 1:
						fullPath = String.Concat(new string[] { Settings.WizardPath.REGISTRY_PATH, branchPath, FOLDER_SECTION, section, FOLDER_SUBSECTION, subSection, FOLDER_KEY, keyName });
						break;
					case 2:
						fullPath = String.Concat(new string[] { Settings.WizardPath.REGISTRY_PATH, branchPath, FOLDER_SECTION, section, FOLDER_KEY, keyName });
						break;
					case 3:
						fullPath = String.Concat(Settings.WizardPath.REGISTRY_PATH, branchPath, FOLDER_KEY, keyName);
						break;
				}
				testKey = Settings.WizardPath.WizardOpenSubKey(fullPath, false, false);
				if (testKey != null)
				{
					testKey.Close();
					return fullPath;
				}
			}
			return "";
		}
	}//end class
}//end Namespace
