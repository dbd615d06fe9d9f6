/*
 * Reads and writes each application's default fonts and Y-axis display settings, either in
 * registry keys under the wizard's registry root or in an XPathDocument configuration. Each method
 * builds a key path or XPath from the office argument. It then creates or opens the key through
 * WizardPath helpers, writes or reads values, and closes the key. Every method catches all
 * exceptions: the save methods return false, and the getters return false or an empty string, so a
 * missing key reads the same as an unset option.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.Runtime.CompilerServices;
using RegistryKey = Wizard2004.RegistryKey;
using RegistryValueKind = Microsoft.Win32.RegistryValueKind;

namespace SYROREL
{
    public partial class DataAccess
    {
        // per office application, save office default Far East font.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveDefaultFarEastFont(string office, string font)
        {
			// Stays false unless key creation, the write and the close all complete.
			bool rValue = false;
            // The application-specific prefix and the office name come before WORD_CONFIGURATION
            // here, whereas the other methods place the office name after it.
            string registryPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH + Help.OF_FIRST_LETTER_OF_OFFICE(office) + "\\" + office + "\\" + Help.WORD_CONFIGURATION;

            try
            {
                RegistryKey newSubKeys = Wizard2004.Settings.WizardPath.WizardCreateSubKey(registryPath + Help.KEY_PHONETIC_POINT_DEFAULT);
                // The font is stored under an empty value name on the KEY_PHONETIC_POINT_DEFAULT
                // subkey.
                newSubKeys.SetValue(string.Empty, font, RegistryValueKind.String);

                // close the registry
                newSubKeys.Close();

                rValue = true;
            }
            catch (Exception)
            {
                rValue = false;
            }

            return rValue;
        }
        
        // per office application, save office default font.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveDefaultFont(string office, string font)
        {
            bool rValue = false;

            // set registry path
            string registryPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH + Help.WORD_CONFIGURATION;

            try
            {
                // concatenate the registry path
                if ((office == Source.OFFICE_WORD) || (office == Source.OFFICE_EXCEL) || 
                    (office == Source.OFFICE_POWERPOINT) || (office == Source.OFFICE_OUTLOOK))
                {
                    registryPath += Source.PRIRAVIO + office +
                        Help.WORD_FEW_DEFAULT;
                }
                else if (office == Source.OFFICE_OUTLOOK_BODY)
                {
                    // Outlook body text maps to a path built from OFFICE_OUTLOOK followed by
                    // PRIRAVIO_OUTLOOK_BODY_REG.
                    registryPath += Source.OFFICE_OUTLOOK + Source.PRIRAVIO_OUTLOOK_BODY_REG + 
                        Help.WORD_FEW_DEFAULT;
                }
                else
                {
					// Any other office value, including null, falls back to the shared WORD_COMMON
					// branch.
					registryPath = registryPath + Source.PRIRAVIO + Help.WORD_COMMON + Help.WORD_FEW_DEFAULT;
                }

                // Set fet and few registries to the customized value. 
                RegistryKey fet = Wizard2004.Settings.WizardPath.WizardCreateSubKey(registryPath + Help.WORD_DEFAULT_FET);
                fet.SetValue(string.Empty, font, RegistryValueKind.String);
                fet.Close();

                RegistryKey few = Wizard2004.Settings.WizardPath.WizardCreateSubKey(registryPath + Help.WORD_DEFAULT_FEW);
                few.SetValue(string.Empty, font, RegistryValueKind.String);
                few.Close();
                
                rValue = true;
            }
            catch (Exception)
            {
                rValue = false;
            }

            return rValue;
        }

        // Get the registry value of office y axis unit
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetRegistryShowAllYAxisUnit(string office)
        {
			try
			{

				bool showAllYAxisUnit = false;
				string regKeyPath = "";
				RegistryKey rKey = null;


				// Office names containing OFFICE_2003 use the "Microsoft Office\<office>\Wizard"
				// layout. A null office throws at Contains, and the catch turns that into false.
				if (office.Contains(Source.OFFICE_2003))
				{
					regKeyPath = (Wizard2004.Settings.WizardPath.REGISTRY_PATH + @"Microsoft Office\" + office + @"\Wizard");
				}
				else
				{
					if (office == Source.OFFICE_OUTLOOK_BODY)
					{
						regKeyPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH + Help.WORD_CONFIGURATION + Source.PRIRAVIO + Source.OFFICE_OUTLOOK + Source.PRIRAVIO_OUTLOOK_BODY_REG + Help.KEY_SHOW_ALL_Y_AXIS_UNIT_DEFAULT;
					}
					else
					{
						regKeyPath = (Wizard2004.Settings.WizardPath.REGISTRY_PATH + Help.WORD_CONFIGURATION + Source.PRIRAVIO + office + Help.KEY_SHOW_ALL_Y_AXIS_UNIT_DEFAULT);
					}
				}
				// The key is opened with both flags false, unlike SaveShowAllYAxisUnit, which
				// passes true for the second.
				rKey = Wizard2004.Settings.WizardPath.WizardOpenSubKey(regKeyPath, false, false);

				// Only an exact match with YSUT_SHOW_ALL_Y_AXIS_UNIT gives 1; any other stored
				// string gives 0. If the helper returns null, ToString throws and the method
				// returns false.
				int isShowAllYAxisUnit = Wizard2004.Settings.WizardPath.aKeyGetValue(rKey, Source.SHOW_ALL_UNIT_KEY, null).ToString() == Source.YSUT_SHOW_ALL_Y_AXIS_UNIT ? 1 : 0;

				//Close the registry
				rKey.Close();

				// The int step only carries the string comparison through, so the result equals
				// that match.
				showAllYAxisUnit = (isShowAllYAxisUnit != 0);


				bool rValue = showAllYAxisUnit;



				return rValue;

			}
			catch (Exception)
			{
				return false;
			}
        }


        // Get the configuration xml value of office y axis unit
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetXMLShowAllYAxisUnit(string office, XPathDocument xmldoc)
        {
			try
			{


				bool bitShowAllYAxisUnit = false;
				string xmlPath = "";

				// Only Word, Excel, PowerPoint and Outlook get an XPath; any other office,
				// including Outlook body, leaves xmlPath empty.
				if (office == Source.OFFICE_WORD)
				{
					xmlPath = "/Priravio9/YSUT/" + Help.WORD_WORD + "/node";
				}
				else if (office == Source.OFFICE_EXCEL)
				{
					xmlPath = "/Priravio9/YSUT/" + Help.WORD_EXCEL + "/node";
				}
				else if (office == Source.OFFICE_POWERPOINT)
				{
					xmlPath = "/Priravio9/YSUT/" + Help.WORD_POWERPOINT + "/node";
				}
				else if (office == Source.OFFICE_OUTLOOK)
				{
					xmlPath = "/Priravio9/YSUT/" + Help.WORD_OUTLOOK + "/node";
				}

				XPathNavigator nav = xmldoc.CreateNavigator();

				nav.MoveToRoot();
				XPathNodeIterator iterator = nav.Select(xmlPath).Clone();

				// Each matched node overwrites the flag, so only the last match decides the
				// result, and no matches leave it false. For example, two nodes whose first
				// children hold "True" then "False" give false.
				while (iterator.MoveNext())
				{
					XPathNavigator navChildDoc = iterator.Current.Clone();
					navChildDoc.MoveToFirstChild();
					// The attribute is compared case-sensitively, so "true" counts as false.
					if (navChildDoc.GetAttribute("ATTRIBUTE_ID", "") == "True")
					{
						bitShowAllYAxisUnit = true;
					}
					else
					{
						bitShowAllYAxisUnit = false;
					}
				}

				// The nullable always has a value here, so the return gives bitShowAllYAxisUnit.
				bool? rValue = bitShowAllYAxisUnit;

				return rValue.HasValue ? (bool) rValue : false;


			}
			catch
			{
				return false;
			}
			
        }

        // Save the registry value of office y axis unit
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveShowAllYAxisUnit(string office, bool isShowOnlyTopUnit)
        {
            bool rValue = false;
            string regKeyPath = "";

			try
			{
				if (office.Contains(Source.OFFICE_2003))
				{
					regKeyPath = (Wizard2004.Settings.WizardPath.REGISTRY_PATH + @"Microsoft Office\" + office + @"\Wizard");
				}
				else
				{
					if (office == Source.OFFICE_OUTLOOK_BODY)
					{
						regKeyPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH + Help.WORD_CONFIGURATION + Source.PRIRAVIO + Source.OFFICE_OUTLOOK + Source.PRIRAVIO_OUTLOOK_BODY_REG + Help.KEY_SHOW_ALL_Y_AXIS_UNIT_DEFAULT;
					}
					else
					{
						regKeyPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH + Help.WORD_CONFIGURATION + Source.PRIRAVIO + office + Help.KEY_SHOW_ALL_Y_AXIS_UNIT_DEFAULT;
					}
				}
				// Opened with true as the second flag, since this key is written to.
				RegistryKey rKey = Wizard2004.Settings.WizardPath.WizardOpenSubKey(regKeyPath, true, false);

				// The flag reads opposite to the method name: true stores YSUT_SHOW_ONLY_TOP_UNIT
				// and false stores YSUT_SHOW_ALL_Y_AXIS_UNIT. So SaveShowAllYAxisUnit(office,
				// false) makes GetRegistryShowAllYAxisUnit(office) return true.
				rKey.SetValue(Source.SHOW_ALL_UNIT_KEY, isShowOnlyTopUnit ? Source.YSUT_SHOW_ONLY_TOP_UNIT : Source.YSUT_SHOW_ALL_Y_AXIS_UNIT, RegistryValueKind.String);
				rKey.Close();

				rValue = true;
			}
			catch
			{
				rValue = false;
			}
            return rValue;
        }

        /// <summary>
        /// Turns the four stored label-orientation values into one title orientation constant, and
        /// returns an empty string on any failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetRegistryYAxisTitleOrientation(string office)
        {
			try
			{

				string regKeyPath = "";

				if (office.Contains(Source.OFFICE_2003))
				{
					regKeyPath = (Wizard2004.Settings.WizardPath.REGISTRY_PATH + @"Microsoft Office\" + office + @"\Wizard");
				}
				else
				{
					if (office == Source.OFFICE_OUTLOOK_BODY)
					{
						// These subkey names are written out in full here instead of using
						// KEY_SHOW_ALL_Y_AXIS_UNIT_DEFAULT as the other Y-axis methods do.
						regKeyPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH + Help.WORD_CONFIGURATION + Source.PRIRAVIO + Source.OFFICE_OUTLOOK + Source.PRIRAVIO_OUTLOOK_BODY_REG + @"\OutlookYAxisUnitDefault";
					}
					else
					{
						regKeyPath = (Wizard2004.Settings.WizardPath.REGISTRY_PATH + Help.WORD_CONFIGURATION + Source.PRIRAVIO + office + @"\YAxisUnitDefault");
					}
				}
				RegistryKey rKey = Wizard2004.Settings.WizardPath.WizardOpenSubKey(regKeyPath, false, false);

				// The four values are lowercased and joined in a fixed order (orientation, degree,
				// vertical, style), and the whole string is compared against the constants. A null
				// from any read throws, and the catch returns "".
				string strNextAxisLabelOrientation = string.Concat(Wizard2004.Settings.WizardPath.aKeyGetValue(rKey, "nextAxisLabelOrientation", null).ToString().ToLower(), Wizard2004.Settings.WizardPath.aKeyGetValue(rKey, "nextAxisLabelOrientationDegree", null).ToString().ToLower(),
					Wizard2004.Settings.WizardPath.aKeyGetValue(rKey, "nextAxisLabelOrientationVertical", null).ToString().ToLower(), Wizard2004.Settings.WizardPath.aKeyGetValue(rKey, "nextAxisLabelStyle", null).ToString().ToLower());
				rKey.Close();

				// Word only ever gets TD180 or TD90. TD180 needs the joined string to equal
				// XL_ROTATION_DEGREE exactly.
				if (office == Source.OFFICE_WORD)
				{
					if (strNextAxisLabelOrientation == Source.XL_ROTATION_DEGREE)
					{
						return Source.TD180;
					}
					else
					{
						return Source.TD90;
					}
				}

                // Every other application gets TD90_VERTICAL_NORMAL on an exact
                // XL_ROTATION_VERTICAL match, and HORIZONTAL otherwise.
                if (Source.XL_ROTATION_VERTICAL == strNextAxisLabelOrientation)
				{
					return Source.TD90_VERTICAL_NORMAL;
				}
				else
				{
					return Source.HORIZONTAL;
				}
			}
			catch 
			{
				return "";
			}
		}


        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetXMLYAxisTitleOrientation(string office, XPathDocument xmldoc)
        {

			try
			{


				string xmlPath = "";
				string strNextAxisLabelOrientation;
				string rValue;
				// Keyed by ATTRIBUTE_NAME. Add throws on a repeated name, including names repeated
				// across several matched nodes, and the method then returns "".
				SortedList storeParams = new SortedList(4);
				if (office == Source.OFFICE_WORD)
				{
					xmlPath = "/Priravio9/DefY/" + Help.WORD_WORD + "/node";
				}
				else if (office == Source.OFFICE_EXCEL)
				{
					xmlPath = "/Priravio9/DefY/" + Help.WORD_EXCEL + "/node";
				}
				else if (office == Source.OFFICE_POWERPOINT)
				{
					xmlPath = "/Priravio9/DefY/" + Help.WORD_POWERPOINT + "/node";
				}
				else if (office == Source.OFFICE_OUTLOOK)
				{
					xmlPath = "/Priravio9/DefY/" + Help.WORD_OUTLOOK + "/node";
				}
				XPathNavigator nav = xmldoc.CreateNavigator();
				nav.MoveToRoot();
				XPathNodeIterator iterator = nav.Select(xmlPath).Clone();
				while (iterator.MoveNext())
				{
					XPathNavigator navChildDoc = iterator.Current.Clone();
					navChildDoc.MoveToFirstChild();
					// The do-while records the first child and then each following sibling,
					// pairing each ATTRIBUTE_NAME with its ATTRIBUTE_ID.
					do
					{
						storeParams.Add(navChildDoc.GetAttribute("ATTRIBUTE_NAME", ""), navChildDoc.GetAttribute("ATTRIBUTE_ID", ""));
					} while (navChildDoc.MoveToNext());
				}

				// A name absent from the XML makes the indexer return null, so ToString throws and
				// the result is "". The join order matches the registry variant, so both produce
				// the same constants.
				strNextAxisLabelOrientation = storeParams["nextAxisLabelOrientation"].ToString().ToLower() + storeParams["nextAxisLabelOrientationDegree"].ToString().ToLower() +
											  storeParams["nextAxisLabelOrientationVertical"].ToString().ToLower() + storeParams["nextAxisLabelStyle"].ToString().ToLower();

				// The mapping below mirrors GetRegistryYAxisTitleOrientation, with Word limited to
				// TD180 or TD90.
				if (office == Source.OFFICE_WORD)
				{
					if (strNextAxisLabelOrientation == Source.XL_ROTATION_DEGREE)
					{
						rValue = Source.TD180;
					}
					else
					{
						rValue = Source.TD90;
					}

					return rValue;
				}


                if (Source.XL_ROTATION_VERTICAL == strNextAxisLabelOrientation)
				{
					rValue = Source.TD90_VERTICAL_NORMAL;
				}
				else
				{
					rValue = Source.HORIZONTAL;
				}
				
				return rValue;
			}
			catch
			{
				return "";
			}
		}


    }//end of class DataAccess






}//end of namespace SYROREL
