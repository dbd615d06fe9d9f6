// DataAccess.cs

using System;
using System.Collections;
using System.Drawing;

using System.Xml;


using RegistryKey = Wizard2004.RegistryKey;

namespace SYROREL
{
	public partial class DataAccess
	{
		//DataAccess.GetRegistryDefaultNumberFormat  Overloaded. Get default number format
		public SortedList GetRegistryDefaultNumberFormat(string office)
		{
			// Builds a SortedList of number formats keyed by registry value name. The "223" entry
			// is seeded first so it is present even when the registry supplies nothing. Any
			// exception returns null instead of a partial list.
			SortedList dsNm = null;
			// Fallback key that is read only when the per-option key at sPath cannot be opened.
			string sRoot = Wizard2004.Settings.WizardPath.REGISTRY_PATH + "\\Wizard\\Microsoft Products\\" + "MS_WIZARD_TRANSFORM" + "\\Settings\\IME";
			string sPath = "";
			string[] TaskNms = null;
			String val;

			dsNm = new System.Collections.SortedList();
			dsNm.Add("223", "#,##0.00");

			// 準備

			try
			{
				// Each option picks a version-numbered Common\Setting key under REGISTRY_PATH.
				// WORD2010 is based on REGISTRY_PATH_BIT32 instead. Any unrecognised value,
				// including null, falls into the final else branch.
				if (office == "MEKKO")//最上位のキーの参照先の違いで分岐
				{
					sPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH + "\\Product\\Wizard2013\\Setting\\IME";
				}
				else if (office == "WORD")
				{
					sPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH + "\\Software\\Microsoft\\Office\\12.0\\Common\\Setting";
				}
				else if (office == "WORD2010")
				{
					sPath = Wizard2004.WizardPath.REGISTRY_PATH_BIT32 + "\\Software\\Microsoft\\Office\\14.0\\Common\\Setting";
				}
				else if (office == "WORD2013")
				{
					sPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH + "\\Software\\Microsoft\\Office\\15.0\\Common\\Setting";
				}
				else if (office == "WORD2016")
				{
					sPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH + "\\Software\\Microsoft\\Office\\16.0\\Common\\Setting";
				}
				else
				{
					sPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH + "\\Software\\Microsoft\\Office\\16.0\\Common\\Setting"; //2021以降はデフォルト参照先.
				}

				// Opened read-only. If this returns null, the sRoot key is tried next. If the
				// sRoot key cannot be opened either, GetValueNames throws and the catch returns
				// null.
				RegistryKey DataKey = Wizard2004.Settings.WizardPath.WizardOpenSubKey(sPath, false, false);
				if (DataKey == null)
				{
					DataKey = Wizard2004.Settings.WizardPath.WizardOpenSubKey(sRoot, false, false);
				}
				TaskNms = DataKey.GetValueNames();

				// Goes through every value name, from 0 to the upper bound inclusive. The
				// SortedList indexer adds a new key or replaces an existing one, so duplicate
				// names cannot throw here.
				for (int j = 0; j <= (TaskNms.GetUpperBound(0)); j++)
				{
					val = Wizard2004.Settings.WizardPath.aKeyGetValue(DataKey, TaskNms[j], null).ToString();

					// Empty strings are skipped, so an empty registry value never clears the
					// seeded "#,##0.00".
					if (val != "")
					{
						// A registry value named "223" overrides the seeded default.
						dsNm[TaskNms[j]] = val;
					}
				}

				//閉じる
				DataKey.Close();


				return dsNm;
			}
			catch (System.Exception e)
			{
				//エラー処理
				dsNm = null;
				return dsNm;
			}

		}


		//DataAccess.GetXMLDefaultNumberFormat  Overloaded. Get default number format
		public SortedList GetXMLDefaultNumberFormat(string office, System.Xml.XPath.XPathDocument xmldoc)
		{
			SortedList dsNm = null;
			// Fallback XPath used when the option-specific path does not match exactly one node.
			string pathD = "/wd:Wizard/wd:OptionSetting/wd:Group[wd:Id='Autocorrect']/wd:Settings";

			dsNm = new System.Collections.SortedList();
			dsNm.Add("223", "#,##0.00");

			string sPath = "";
			// 準備
			try
			{
				// MEKKO looks inside an extra nested group. Every other option, WORD2016 included,
				// uses the same IME Settings path.
				if (office == "MEKKO")//最上位のキーの参照先の違いで分岐
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='公開データ']/wd:Group[wd:Id='IME']/wd:Settings";
				}
				else if (office == "WORD")
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='IME']/wd:Settings";

				}
				else if (office == "WORD2010")
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='IME']/wd:Settings";
				}
				else if (office == "WORD2013")
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='IME']/wd:Settings";
				}
				else
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='IME']/wd:Settings";
				}

				System.Xml.XPath.XPathNavigator Navigator = xmldoc.CreateNavigator();
				Navigator.MoveToRoot();
				System.Xml.XPath.XPathNodeIterator NodeIterator = Navigator.Select(sPath, CreateWdNamespaceManager(Navigator));
				// A count of zero or of two or more both switch to pathD. The loop below then
				// reads every node pathD matches.
				if (NodeIterator.Count != 1)
				{
					NodeIterator = Navigator.Select(pathD, CreateWdNamespaceManager(Navigator));
				}

				// Cloned so that iterating does not advance NodeIterator itself.
				System.Xml.XPath.XPathNodeIterator nodeF = NodeIterator.Clone();
				while (nodeF.MoveNext())
				{
					System.Xml.XPath.XPathNavigator nodeD = nodeF.Current.Clone();
					// Each child element of a Settings node contributes one Key/Value pair. For
					// example, a child with Key="223" and Value="0.0" leaves {"223": "0.0"} in the
					// list.
					nodeD.MoveToFirstChild();
					do
					{
						// A Key attribute "223" overrides the seeded default.
						dsNm[nodeD.GetAttribute("Key", "")] = nodeD.GetAttribute("Value", "");
					} while (nodeD.MoveToNext());
				}
				//閉じる


				return dsNm;
			}
			catch
			{
				//エラー処理
				dsNm = null;
				return dsNm;
			}
		}



		//DataAccess.GetRegistryOutputFont  Get font
		public string GetRegistryOutputFont(string office)
		{
			// The final key path depends on office. For example, WORD2013 gives
			// REGISTRY_PATH\Settings\IME\Initialize\WORD2013\OutputFont.
			string Registory = Wizard2004.Settings.WizardPath.REGISTRY_PATH + "\\Settings\\IME";
			string sValue;

			try
			{
				if ((office == "WORD") || (office == "WORD2010") || (office == "WORD2013") || (office == "WORD2016"))
				{
					Registory = Registory + "\\Initialize\\" + office + "\\OutputFont";
				}
				else if (office == "MEKKO")
				{
					Registory += "\\OutputFont";
				}
				else
				{
					Registory += "\\Initialize\\OutputFont";
				}

				RegistryKey KEY = Wizard2004.Settings.WizardPath.WizardOpenSubKey(Registory, false, false);
				// Reads the key's default (unnamed) value. Any exception in this block makes the
				// method return null.
				sValue = Wizard2004.Settings.WizardPath.aKeyGetValue(KEY, "", null).ToString();
				KEY.Close();

				return sValue;
			}
			catch (System.Exception e)
			{
				sValue = null;
				return sValue;
			}
		}


		//DataAccess.GetRegistryAsianOutputFont  Overloaded. Get Asian font
		public string GetRegistryAsianOutputFont(string office)
		{
			// Delegates to SearchRegistryFont, which returns defaultName when no listed font is
			// installed or the lookup fails.
			string name = "OutputFontFarEast";
			string defaultName = "ΞА©яХ©·ЬГж";

			return SearchRegistryFont(office, name, defaultName);
		}

		//レジストリからフォント名をサーチ
		private static string SearchRegistryFont(string office, string name, string defaultName)
		{
			string target = "";
			string val;
			string[] names;
			int j;

			//実行中officeバージョンレジストリの末端を取得
			target = Wizard2004.Settings.WizardPath.REGISTRY_PATH + "\\Wizard\\Microsoft Products" + GetOfficeCommonVer(office) + "\\Common\\" + office + "\\" + name;
			// Starts from the fallback name, so the method returns defaultName if the key is
			// missing or none of its candidates match.
			val = defaultName;

			try
			{
				if (target != "")
				{
					//実行environment用キー
					RegistryKey KEY = Wizard2004.Settings.WizardPath.WizardOpenSubKey(target, false, false);
					if (KEY != null)
					{
						// The default value holds a semicolon-separated list of candidate font
						// names.
						names = Wizard2004.Settings.WizardPath.aKeyGetValue(KEY, "", null).ToString().Split(new char[] { ';' });

						// The first candidate installed on the machine wins. For example, "A;B"
						// with only B installed returns "B".
						for (j = 0; j < names.Length; j++)
						{
							if (SearchRegistryFontList(names[j]) == true)
							{
								val = names[j];
								return val;
							}
						}
					}
				}

				return val;
			}
			catch (System.Exception err)
			{
				Wizard2004.Shell.Logger.LogInfo("SearchRegistryFont::", err.ToString());
				// Exceptions are logged, and the caller still receives the fallback name.
				return defaultName;
			}
		}


		private static bool SearchRegistryFontList(string FontName)
		{
			FontFamily[] familyL;
			int i;

			// Linear scan over the installed font families. The name comparison is exact and
			// case-sensitive.
			familyL = FontFamily.Families;
			i = 0;
			while (i <= familyL.GetUpperBound(0))
			{
				if (familyL[i].Name == FontName)
				{
					return true;
				}
				i++;
			}

			return false;
		}

		/// <summary>
		/// Finds which product subkey under Microsoft Products has a Common\&lt;office&gt; child.
		/// Returns "\" plus that product name, or "" when none matches, so the caller's path simply
		/// omits the segment.
		/// </summary>
		private static string GetOfficeCommonVer(string office)
		{
			string Common = "";
			string KeyPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH + "\\Wizard\\" + "Microsoft Products";
			string[] Products;
			string[] SubKeys;
			int i;
			int j;

			RegistryKey Key = Wizard2004.Settings.WizardPath.WizardOpenSubKey(KeyPath.ToString(), false, false);

			if (Key != null && Key.GetSubKeyNames() != null)
			{
				//カレントユーザキーをget
				Products = Key.GetSubKeyNames();

				// The loop does not break on a match, so the last matching product wins. If
				// products X and Y both contain Common\WORD, the result is "\Y".
				for (j = 0; j <= Products.GetUpperBound(0); j++)
				{
					System.Text.StringBuilder Str = new System.Text.StringBuilder(KeyPath.ToString());
					Str.Append("\\").Append(Products[j]).Append("\\Common");
					Key = Wizard2004.Settings.WizardPath.WizardOpenSubKey(Str.ToString(), false, false);
					if (Key != null && Key.GetSubKeyNames() != null)
					{
						SubKeys = Key.GetSubKeyNames();
						for (i = 0; i <= SubKeys.GetUpperBound(0); i++)
						{
							// Both sides are upper-cased, so "word" matches a subkey named "WORD".
							if (SubKeys[i].ToUpper() == office.ToUpper())
							{
								Common = "\\" + Products[j];
							}
						}
					}
					else if (Key != null)
					{
						Key.Close();
					}
				}

				if (Key != null)
				{
					Key.Close();
				}
			}
			else if (Key != null)
			{
				Key.Close();
			}

			return Common;
		}


		//DataAccess.GetXMLInputFont  Get input font
		public string GetXMLInputFont(string office, System.Xml.XPath.XPathDocument xmldoc)
		{
			string fontName = "";
			string sPath = "";
			string result;

			try
			{
				if (office == "MEKKO")
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='公開データ']/wd:Group[wd:Id='IME']/wd:InputFont";
				}
				else if (office == "WORD")
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='IME']/wd:InputFont";
				}
				else if (office == "WORD2010")
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='IME']/wd:InputFont";
				}
				else if (office == "WORD2013")
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='IME']/wd:InputFont";
				}
				else if (office == "WORD2016")
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='IME']/wd:InputFont";
				}
				else
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='IME']/wd:InputFont";
				}

				// Every node that matches the path is visited. The Value of each node's first
				// child overwrites fontName, so the last match determines the result.
				System.Xml.XPath.XPathNavigator Navigator = xmldoc.CreateNavigator();
				Navigator.MoveToRoot();
				System.Xml.XPath.XPathNodeIterator NodeIterator = Navigator.Select(sPath, CreateWdNamespaceManager(Navigator)).Clone();
				while (NodeIterator.MoveNext())
				{
					System.Xml.XPath.XPathNavigator nodeD = NodeIterator.Current.Clone();
					nodeD.MoveToFirstChild();
					fontName = nodeD.GetAttribute("Value", "");
				}

				// Returns "" when nothing matches and null when an exception occurs, so callers
				// can tell the two cases apart.
				result = fontName;
			}
			catch
			{
				result = null;
			}
			return result;
		}


		//DataAccess.GetXMLFarEastInputFont  Get Asian input font
		public string GetXMLFarEastInputFont(string office, System.Xml.XPath.XPathDocument xmldoc)
		{
			string fontName = "";
			string sPath = "";
			string result;

			try
			{
				if (office == "MEKKO")
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='公開データ']/wd:Group[wd:Id='IME']/wd:InputFontFarEast";
				}
				else if (office == "WORD")
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='IME']/wd:InputFontFarEast";
				}
				else if (office == "WORD2010")
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='IME']/wd:InputFontFarEast";
				}
				else if (office == "WORD2013")
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='IME']/wd:InputFontFarEast";
				}
				else if (office == "WORD2016")
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='IME']/wd:InputFontFarEast";
				}
				else
				{
					sPath = "//wd:Section[wd:Id='body']/wd:OptionSetting/wd:Group[wd:Id='IME']/wd:InputFontFarEast";
				}

				// Unlike GetXMLInputFont, only the first matching node is read.
				System.Xml.XPath.XPathNodeIterator NodeIterator = xmldoc.CreateNavigator().Select(sPath, CreateWdNamespaceManager(xmldoc.CreateNavigator()));
				if (NodeIterator.MoveNext())
				{
					System.Xml.XPath.XPathNavigator nodeD = NodeIterator.Current.Clone();
					nodeD.MoveToFirstChild();
					fontName = nodeD.GetAttribute("Value", "");
				}

				result = fontName;
			}
			catch
			{
				result = null;
			}
			return result;
		}



		//ユーティリティ

		private static System.Xml.XmlNamespaceManager CreateWdNamespaceManager(System.Xml.XPath.XPathNavigator navigator)
		{
			// Binds the "wd" prefix used by every XPath in this class. It takes the document
			// element's own declaration of "wd" if there is one, and otherwise that element's
			// namespace URI.
			System.Xml.XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(navigator.NameTable);
			System.Xml.XPath.XPathNavigator root = navigator.Clone();
			root.MoveToRoot();
			if (root.MoveToChild(System.Xml.XPath.XPathNodeType.Element))
			{
				string uri = root.LookupNamespace("wd") ?? root.NamespaceURI;
				// When no URI is found, "wd" stays unregistered. Selecting a "wd:" path then
				// raises an XPath exception, which the callers' catch blocks turn into null.
				if (!string.IsNullOrEmpty(uri))
				{
					nsmgr.AddNamespace("wd", uri);
				}
			}
			return nsmgr;
		}

		/// <summary>
		/// Opens each segment of the path for writing, creating any segment that is missing. It
		/// returns the last segment's key, or null on any exception.
		/// </summary>
		private RegistryKey RegistryOpenOrCreateKey(string path)
		{
			string newKeyPath = "";
			string[] keys = null;
			int i;
			RegistryKey newKey = null;

			try
			{
				// Accepts the path either with or without the REGISTRY_PATH prefix.
				if (path.StartsWith(Wizard2004.Settings.WizardPath.REGISTRY_PATH))
				{
					path = path.Substring(Wizard2004.Settings.WizardPath.REGISTRY_PATH.Length);
				}

				keys = path.Split(new char[] { '\\' });
				newKeyPath = Wizard2004.Settings.WizardPath.REGISTRY_PATH;

				// Each iteration extends the path by one segment. For example, "A\B" opens or
				// creates REGISTRY_PATH\A, then REGISTRY_PATH\A\B.
				for (i = 0; i < keys.Length; i++)
				{
					string tempSubKey = keys[i];
					newKeyPath = newKeyPath + "\\" + tempSubKey;
					newKey = Wizard2004.Settings.WizardPath.WizardOpenSubKey(newKeyPath, true, false);
					if (newKey == null)
					{
						newKey = Wizard2004.Settings.WizardPath.WizardCreateSubKey(newKeyPath, false);
					}
				}

				return newKey;

			}
			catch
			{
				return null;
			}

		}
	}
}
