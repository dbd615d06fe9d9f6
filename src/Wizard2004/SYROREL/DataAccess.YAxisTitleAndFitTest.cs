/*
 * Keeps chart wizard settings in the registry under REGISTRY_PATH plus "KB-SYROREL-Wizard", and
 * reads other settings from the XmlSettings elements of an XPath document.
 * SaveYAxisTitleOrientation rewrites two subkeys so the stored XPath expressions point at either
 * the horizontal-axis test profile or the plain one. GetRegistryFitTestParameters reads the fit
 * test values under FormatSettings. SaveFitTestParameters writes them back and shifts each
 * per-profile subkey by the same difference. The XML readers take attributes from the children of
 * XmlSettings and fall back to a default when the value is missing or cannot be parsed. Every
 * public method here catches its own exceptions and returns false, null or a default instead of
 * throwing.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Xml.XPath;
using Wizard2004;
using RegistryValueKind = Microsoft.Win32.RegistryValueKind;

namespace SYROREL
{
	public partial class DataAccess
	{

		#region XML Access

		/// <summary>
		/// SaveYAxisTitleOrientation() - store the registry settings that depend on the Y axis title orientation
		///	
		/// </summary>
		/// <param name="office">office adapted by user</param>
		/// <param name="orientation">Y axis title orientation selected</param>
		/// <returns>true if the settings were stored</returns>
		public bool SaveYAxisTitleOrientation(string office, string orientation)
		{
			RegistryKey key;
			string regPath, wizSubKey, delKey;
			bool success = false;
			key = null;

			regPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH + @"KB-SYROREL-Wizard";

			wizSubKey = "";
			delKey = "";

			try
			{
				// Each known office value gets a suffixed key. Any other value, including null,
				// uses the unsuffixed SYRORELDefaultXMLIni path.
				if (office == "default")
				{
					// "default" and "2007" build the same shape, so office "2007" gives regPath +
					// "-2007\KMAXMLIni".
					wizSubKey = regPath + @"-" + office + @"\KMAXMLIni";
				}
				else if (office == "2007")
				{
					wizSubKey = regPath + @"-" + office + @"\KMAXMLIni";
				}
				else if (office == "2003")
				{
					wizSubKey = regPath + @"-" + office + @"\SYRORELDefaultXMLIni";
				}
				else
				{
					wizSubKey = regPath + @"\SYRORELDefaultXMLIni";
				}

				// ConfigPointers holds the XPath expressions that locate nodes in the test profile
				// XML.
				delKey = wizSubKey + @"\ConfigPointers";
				// The key is deleted before it is created again, so values left from the other
				// orientation never survive. The false argument means a missing key is not an
				// error.
				Wizard2004.Settings.WizardPath.DeleteSubKey(delKey, false);
				key = Wizard2004.Settings.WizardPath.WizardCreateSubKey(delKey, false);

				// Only "2003" uses the RenreTra-2003 data folder and the SYROREL\Wizard2004 report
				// files. Every other office value uses the templates\D\Mekko files.
				if (office == "2003")
				{
					// Only the exact string "h" selects the TestProfile with horizontalYAxis='1'.
					// Any other value, null included, selects profiles that lack the attribute.
					// The expressions starting with "//" match TestProfiles anywhere in the
					// document, while those starting with "/" match it only as the root element.
					if (orientation == "h")
					{
						key.SetValue(@"CriteriaSetNode", @"//TestProfiles/TestProfile[@horizontalYAxis='1']/ChartData/CriteriaSetDefaults/CriteriaSet[@Selected=1]", RegistryValueKind.String);
						key.SetValue(@"GraphSetNode", @"//TestProfiles/TestProfile[@horizontalYAxis='1']/ChartData/GraphSetDefaults", RegistryValueKind.String);
						key.SetValue(@"FactorsNode", @"/TestProfiles/TestProfile[@horizontalYAxis='1']/ChartData/FactorDefaults", RegistryValueKind.String);
						key.SetValue(@"TestProfileNode", @"/TestProfiles/TestProfile[@horizontalYAxis='1']", RegistryValueKind.String);
					}
					else
					{
						key.SetValue(@"CriteriaSetNode", @"//TestProfiles/TestProfile[not(@horizontalYAxis)]/ChartData/CriteriaSetDefaults/CriteriaSet[@Selected=1]", RegistryValueKind.String);
						key.SetValue(@"GraphSetNode", @"//TestProfiles/TestProfile[not(@horizontalYAxis)]/ChartData/GraphSetDefaults", RegistryValueKind.String);
						key.SetValue(@"FactorsNode", @"/TestProfiles/TestProfile[not(@horizontalYAxis)]/ChartData/FactorDefaults", RegistryValueKind.String);
						key.SetValue(@"TestProfileNode", @"/TestProfiles/TestProfile[not(@horizontalYAxis)]", RegistryValueKind.String);
					}
					key.Close();

					// This subkey sits under wizSubKey, so for office "default" the full path ends
					// in \KMAXMLIni\KMAXMLIni.
					delKey = wizSubKey + @"\KMAXMLIni";
					Wizard2004.Settings.WizardPath.DeleteSubKey(delKey, false);
					key = Wizard2004.Settings.WizardPath.WizardCreateSubKey(delKey, false);

					// Both orientation branches write the same values, so only ConfigPointers
					// differs between orientations.
					if (orientation == "h")
					{
						key.SetValue("XmlFilePath", @"C:\SYROREL\RenreTra-2003", RegistryValueKind.String);
						key.SetValue("ConfigFile", @"wizard-config.xml", RegistryValueKind.String);
						key.SetValue("ReportConfig", @"SYROREL\Wizard2004\Data\ReportConfig.xml", RegistryValueKind.String);
						key.SetValue("ReportSchema", @"SYROREL\Wizard2004\Data\ReportSchema.xml", RegistryValueKind.String);
					}
					else
					{
						key.SetValue("XmlFilePath", @"C:\SYROREL\RenreTra-2003", RegistryValueKind.String);
						key.SetValue("ConfigFile", @"wizard-config.xml", RegistryValueKind.String);
						key.SetValue("ReportConfig", @"SYROREL\Wizard2004\Data\ReportConfig.xml", RegistryValueKind.String);
						key.SetValue("ReportSchema", @"SYROREL\Wizard2004\Data\ReportSchema.xml", RegistryValueKind.String);
					}
					key.Close();
				}
				else
				{
					if (orientation == "h")
					{
						key.SetValue(@"CriteriaSetNode", @"//TestProfiles/TestProfile[@horizontalYAxis='1']/ChartData/CriteriaSetDefaults/CriteriaSet[@Selected=1]", RegistryValueKind.String);
						key.SetValue(@"GraphSetNode", @"//TestProfiles/TestProfile[@horizontalYAxis='1']/ChartData/GraphSetDefaults", RegistryValueKind.String);
						key.SetValue(@"FactorsNode", @"/TestProfiles/TestProfile[@horizontalYAxis='1']/ChartData/FactorDefaults", RegistryValueKind.String);
						key.SetValue(@"TestProfileNode", @"/TestProfiles/TestProfile[@horizontalYAxis='1']", RegistryValueKind.String);
					}
					else
					{
						key.SetValue(@"CriteriaSetNode", @"//TestProfiles/TestProfile[not(@horizontalYAxis)]/ChartData/CriteriaSetDefaults/CriteriaSet[@Selected=1]", RegistryValueKind.String);
						key.SetValue(@"GraphSetNode", @"//TestProfiles/TestProfile[not(@horizontalYAxis)]/ChartData/GraphSetDefaults", RegistryValueKind.String);
						key.SetValue(@"FactorsNode", @"/TestProfiles/TestProfile[not(@horizontalYAxis)]/ChartData/FactorDefaults", RegistryValueKind.String);
						key.SetValue(@"TestProfileNode", @"/TestProfiles/TestProfile[not(@horizontalYAxis)]", RegistryValueKind.String);
					}
					key.Close();

					delKey = wizSubKey + @"\KMAXMLIni";
					Wizard2004.Settings.WizardPath.DeleteSubKey(delKey, false);
					key = Wizard2004.Settings.WizardPath.WizardCreateSubKey(delKey, false);

					if (orientation == "h")
					{
						key.SetValue(@"XmlFilePath", @"C:\SYROREL\RenreTra", RegistryValueKind.String);
						key.SetValue(@"ConfigFile", @"wizard-config.xml", RegistryValueKind.String);
						key.SetValue(@"ReportConfig", @"templates\D\Mekko\ReportConfig.xml", RegistryValueKind.String);
						key.SetValue(@"ReportSchema", @"templates\D\Mekko\ReportSchema.xml", RegistryValueKind.String);
					}
					else
					{
						key.SetValue(@"XmlFilePath", @"C:\SYROREL\RenreTra", RegistryValueKind.String);
						key.SetValue(@"ConfigFile", @"wizard-config.xml", RegistryValueKind.String);
						key.SetValue(@"ReportConfig", @"templates\D\Mekko\ReportConfig.xml", RegistryValueKind.String);
						key.SetValue(@"ReportSchema", @"templates\D\Mekko\ReportSchema.xml", RegistryValueKind.String);
					}
					key.Close();
				}

				// Reached only when every delete, create and write has completed. An exception
				// partway through leaves the keys already rewritten in place and returns false.
				success = true;
			}
			catch
			{
				success = false;
			}
			return success;
		}
			/// <summary>
			/// GetRegistryFitTestParameters() - read the current wizard user / chart type / persons registry fit test parameters if they exist
			///	
			/// </summary>
			/// <returns>the fit test parameters found in the registry, or null</returns>
			public SortedList GetRegistryFitTestParameters()
			{
				RegistryKey key = null;
				string regPath = "";
				string[] subkeyNames;
				int val = 0;
				SortedList slistParms = null;
				try
				{
					regPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH + @"KB-SYROREL-Wizard\FormatSettings";
					if (regPath != "")
					{
						// The key is opened read-only. Any failure in the read returns null, and
						// the finally block still closes the key.
						key = Wizard2004.Settings.WizardPath.WizardOpenSubKey(regPath, false, false);
						//'if the key exists, return that as our found value
						subkeyNames = key.GetValueNames();
						slistParms = new SortedList(4);

						for (int i = 0; i <= subkeyNames.GetUpperBound(0); i++)
						{
							// Name matching is case-sensitive. TextSize, MarkerSize and Gridlines
							// must match exactly, but any name containing "DataLabel", such as
							// "DataLabelFont", is also taken.
							if (subkeyNames[i] == "TextSize" || subkeyNames[i].Contains("DataLabel") || subkeyNames[i] == "MarkerSize" || subkeyNames[i] == "Gridlines")
							{
								// Values are stored as strings and converted to int here. A single
								// non-numeric value throws, and the whole method returns null
								// rather than skipping that entry.
								val = Convert.ToInt32(Wizard2004.Settings.WizardPath.aKeyGetValue(key, subkeyNames[i], null).ToString());
								slistParms.Add(subkeyNames[i], val);
							}
						}
					}
					return slistParms;
				}
				catch (System.Exception)
				{
					return null;
				}
				finally
				{
					if (key != null)
					{
						key.Close();
					}
				}

			}

			/// <summary>
			/// GetXMLFitTestParameters() - read the current fit test parameters if they exist
			///	
			/// </summary>
			/// <param name="xmldoc">xpath document</param>
			/// <returns>the fit test parameters found in the document, or null</returns>
			public SortedList GetXMLFitTestParameters(XPathDocument xmldoc)
			{

				SortedList slist;
				XPathNavigator nav, nav2;
				string tempstr;
				SortedList slistParms;

				slistParms = new SortedList(3);

				try
				{
					nav = xmldoc.CreateNavigator();
					nav.MoveToRoot();
					// Every XmlSettings element in the document is scanned, and each one's child
					// nodes are walked in turn.
					XPathNodeIterator it = nav.Select("//XmlSettings").Clone();

					//' Loop through each node reading the values if some can be used for settings. 
					while (it.MoveNext())
					{
						nav2 = it.Current.Clone();
						nav2.MoveToFirstChild();
						do
						{
							// GetAttribute returns an empty string for nodes without the
							// attribute, such as text or comment nodes, so those nodes fall
							// through both tests.
							tempstr = Convert.ToString(nav2.GetAttribute("concept", ""));

							// Concepts are matched in upper case, and the values are kept as
							// strings. Unlike the registry reader, no int conversion happens.
							if (tempstr == "TEXTSIZE" || tempstr == "DATALABEL" || tempstr == "MARKERSIZE")
							{
								// A concept that appears twice, whether in one XmlSettings or
								// across several, makes SortedList.Add throw, and the method then
								// returns null.
								slistParms.Add(nav2.GetAttribute("concept", ""), nav2.GetAttribute("val", ""));
							}
							else if (tempstr == "GRIDLINES")
							{
								slistParms.Add(nav2.GetAttribute("concept", ""), nav2.GetAttribute("val", ""));
							}
						} while (nav2.MoveToNext());
					}

					slist = slistParms;
					return slist;
				}
				catch
				{
					return null;
				}
			}

			/// <summary>
			/// GetXMLDefaultChartStyle() - read the current wizard user / chart type default chart style
			///	
			/// </summary>
			/// <returns>the default chart style if defined - default MultiColor by wizard</returns>
			public FormatChartStyleEnum GetXMLDefaultChartStyle(XPathDocument xmldoc)
			{
				FormatChartStyleEnum ofmt;
				string temp;
				XPathNavigator nav, navTmpl;

				temp = "";

				try
				{
					nav = xmldoc.CreateNavigator();
					nav.MoveToRoot();
					// Only the first XmlSettings element and its first child are consulted,
					// because the style lives on that single node.
					XPathNodeIterator it = nav.Select("//XmlSettings").Clone();
					it.MoveNext();

					navTmpl = it.Current.Clone();
					navTmpl.MoveToFirstChild();
					temp = navTmpl.GetAttribute("StyleFmt", "");

					// A missing or empty StyleFmt attribute gives MultiColor without parsing.
					if (temp == "")
					{
						ofmt = FormatChartStyleEnum.MultiColor;
					}
					else
					{
						// Enum.Parse accepts a case-sensitive member name or a numeric string. A
						// numeric string such as "3" is cast even if no member has that value.
						ofmt = (FormatChartStyleEnum)System.Enum.Parse(typeof(Wizard2004.FormatChartStyleEnum), temp);
					}

				}
				catch
				{
					// A numeric StyleFmt would already have parsed above, so this path nearly
					// always gets a non-numeric or empty temp and uses 4. For example, "Foo" fails
					// both parses and gives 4.
					int val;
					if (!int.TryParse(temp, out val))
						val = 4;
					ofmt = (FormatChartStyleEnum)val;
				}

				return ofmt;
			}

		/// <summary>
		/// GetXMLPatternAlgorithm() - read the current wizard user / chart type pattern algorithm if it exists
		///	
		/// </summary>
		/// <returns>the pattern algorithm if defined - default New</returns>
		public PatternAlgorithmEnum GetXMLPatternAlgorithm(XPathDocument xmldoc)
			{
				PatternAlgorithmEnum pattFmt;
				String patternAlg = "";


			try
			{
				XPathNavigator nav = xmldoc.CreateNavigator();
				nav.MoveToRoot();
				XPathNodeIterator it = nav.Select("//XmlSettings").Clone();
				it.MoveNext();

				XPathNavigator navTmpl = it.Current.Clone();
				navTmpl.MoveToFirstChild();
				patternAlg = navTmpl.GetAttribute("PatternAlg", "");

				// A missing or empty PatternAlg attribute gives New without parsing.
				if (patternAlg == "")
				{
					pattFmt = PatternAlgorithmEnum.New;
				}
				else

					pattFmt = (PatternAlgorithmEnum)System.Enum.Parse(typeof(PatternAlgorithmEnum), patternAlg);
				
			}
			catch
			{
				int val;
				// As with the chart style, an unknown name such as "Foo" fails both parses, so the
				// result becomes value 1.
				if (!int.TryParse(patternAlg, out val))
					val = 1;  //default
				pattFmt = (PatternAlgorithmEnum)val;
			}
					
				
				return pattFmt;
			}




	
		#endregion

		/// <summary>
		/// SaveFitTestParameters() - store defaults for fit test parameters
		///	
		/// </summary>
		/// <param name="slist">list parameter containing the fit test parameter key and default value</param>
		public bool SaveFitTestParameters(SortedList slist)
			{
				DictionaryEntry de;
				object tempVal;
				int val, slistCurrentVal;
				RegistryKey key;
				string regPath;

				try
				{
                regPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH + @"KB-SYROREL-Wizard\FormatSettings";
				if (regPath != "")
					{
						// The key is opened writable. Its subkeys are the per-profile copies of
						// the same value names, and they are adjusted below.
						key = Wizard2004.Settings.WizardPath.WizardOpenSubKey(regPath, true, false);
						string[] subkeyNames = key.GetSubKeyNames();

						foreach (DictionaryEntry de_loopVariable in slist)
						{
							de = de_loopVariable;
							// The old value is read before it is overwritten, because the
							// difference between old and new drives the profile adjustment. A
							// missing value gives "".
							tempVal = Wizard2004.Settings.WizardPath.aKeyGetValue(key, de.Key.ToString(), "");
							//'       set the new value in the main registry section as the new default
							key.SetValue(de.Key.ToString(), de.Value.ToString(), RegistryValueKind.String);

							val = 0;
							slistCurrentVal = 0;
							// val stays 0, and no profile is touched, unless the new value is a
							// positive integer and the old value also parses as one.
							if (int.TryParse(de.Value.ToString(), out slistCurrentVal))
							{

								if (slistCurrentVal > 0)
								{
									if (int.TryParse(tempVal.ToString(), out val))
									{
									}
								}
							}

							if (val > 0)
							{
								// Profiles shift only when the default actually changed. For
								// example, TextSize changing from 10 to 12 gives a delta of +2 for
								// every profile.
								if (val != slistCurrentVal)
								{
									//' adjust every saved test profile by the same amount
									for (int i = 0; i < subkeyNames.Length; i++)
									{
										var currentValue = 0;
										RegistryKey tpKey = Wizard2004.Settings.WizardPath.WizardOpenSubKey("" + regPath + @"\" + subkeyNames[i], true, false); ;
                                        // A missing value in a profile reads as "0", so missing,
                                        // zero, negative or non-numeric profile values are left as
                                        // they are.
                                        if (int.TryParse(tpKey.GetValue(de.Key.ToString(), "0").ToString(), out currentValue))
                                        {
                                            if (currentValue > 0)
                                            {

                                                // The difference is added and the result is clamped
                                                // to at least 1. For example, with old 10 and new 2,
                                                // a profile value of 3 becomes 3 + (2 - 10) = -5,
                                                // which is then raised to 1.
                                                currentValue += slistCurrentVal - val;
                                                if (currentValue < 1)
                                                {
                                                    currentValue = 1;
                                                }
                                                tpKey.SetValue(de.Key.ToString(), currentValue.ToString(), RegistryValueKind.String);

                                            }
                                        }
                                        tpKey.Close();
									}
								}
							}
						}
						key.Close();
					}
					// An empty slist still returns true. A null slist, or any failure, returns
					// false, and writes already made are kept.
					return true;
				}
				catch
				{
					return false;
				}

			}
    }
}
