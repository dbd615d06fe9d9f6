using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Reflection;
using SYROREL.Utils.Debugging;
using Microsoft.Office.Interop.Word;

namespace Wizard2004 {
	/// <summary>
	/// Implementation of the ISpellChecker interface. Wraps
	/// Microsoft Word's spell checking into an easier to use class
	/// for all the application.
	/// </summary>
	public class SpellChecker : ISpellChecker {

		public enum InitializationStatus {
			NotInitialized,
			Initialized,
			WordIsNotInstalled,
			WordInitializationError
		}

		private static InitializationStatus status = InitializationStatus.Initialized;
		public static InitializationStatus Status {
			get { return status; }
		}
		private static _Application wordApp;
		private static _Document wordDoc;

		#region ISpellChecker Members

		protected static object missing = Type.Missing;

		private ArrayList stringMap = new ArrayList();

		public SpellChecker()
		{}

		public void SetLanguage(int id) {
		    if(Session.Presentation != null) {
				Session.Presentation.LanguageID = SpellCheckLanguage.GetLanguageFromID(id);
				Session.Presentation.LangID = id;
            } else {
                Logger.LogInfo("SetLanguage", "function failes because presentation was null");
            }
		}

		public static void SetLanguage(SpellCheckLanguage lang) {
            if (Session.Presentation != null) {
                Session.Presentation.LanguageID = lang.LanguageID;
            } else {
                Logger.LogInfo("SetLanguage", "function failes because presentation was null");
            }
		}

		public static string GetLanguageName() {

            if (Session.Presentation != null) {
                SpellCheckLanguage lang = SpellCheckLanguage.GetLanguageFromID(Session.Presentation.LanguageID);
                if (lang == null) return "";
                return lang.NameLocal;
			} else {
                Logger.LogInfo("SetLanguage", "function failes because presentation was null");
                return "";
            }
		}

		/// <summary>
		/// Creates the wordApp and wordDoc objects if not done
		/// so already. Call this method before each spell check to avoid
		/// "document closed" errors on the Word-wrapper
		/// </summary>
		public static bool InitSpellCheck() {
			try {
				object isVisible = false;
				if(wordApp==null) { 
					// make sure to select the "Microsoft Word 9.0 Object Library" in your project references.
                    wordApp = (Microsoft.Office.Interop.Word.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046")));
                    wordDoc = wordApp.Documents.Add(ref missing, ref missing, ref missing, ref missing);

                    wordDoc = wordApp.Documents.Add(ref missing, ref missing, ref missing, ref isVisible);
				}

				if (wordDoc==null) {
					wordDoc = wordApp.Documents.Add(ref missing, ref missing, ref missing, ref isVisible);
				}
				status = InitializationStatus.Initialized;
				return true;
			}
			catch(COMException ce) {
				if(ce.ErrorCode == unchecked((int)0x80040154) ) {
					// Microsoft Word not installed
					status = InitializationStatus.WordIsNotInstalled;
					Logger.LogError("InitSpellCheck", "This application requires Microsoft Word to be installed for spelling functionality. " +
						"Since Word can't be located, the spelling functionality is disabled.");
					Logger.LogError("InitSpellCheck", ce);
				}
				else {
					// Other problem
					status = InitializationStatus.WordInitializationError;
					Logger.LogError("InitSpellCheck", "Unexpected initialization error. " +
						ce.Message + "\n\nDetails:\n" + ce.ToString());
				}
				return false;
			}
			catch(Exception ex) {
				// Other problem
				status = InitializationStatus.WordInitializationError;
				Logger.LogError("InitSpellCheck", "Unexpected initialization error. " +
					ex.Message + "\n\nDetails:\n" + ex.ToString());
				return false;
			}
		}

		static SpellCheckLanguage currentLanguage = null;

        public static SpellCheckLanguage CurrentLanguage {
			get {
				if(currentLanguage == null) {
					InitLanguageList();
				}

				return currentLanguage;
			}
			set {
				if (displayLanguages.ContainsValue(value)) {
					currentLanguage = value;
				}
			}
		}
		
		static SortedList displayLanguages = new SortedList();

		public static SortedList DisplayLanguages 
		{
			get 
			{
				if (displayLanguages.Count == 0) {
					InitLanguageList();
				}
				return displayLanguages;
			}
		}

		private static void InitLanguageList() {
			bool _CurrentLanguageInitialized = false;
			try {
				displayLanguages.Clear();
				// This is the name of the SetUp Language like it is stored in COM and INI
				// It may be a different language in the Spell Check (i.e. dic) Language List.
                string currdoc = GetLanguageName();

                // This is the name of the SetUp Language like it is stored in COM and INI
                // It may be a different language in the SpellCheck (i.e. dic) Language List.
                string currpow = "";
                if (SpellCheckLanguage.GetLanguage(Convert.ToInt32(Session.Presentation.PPLangID)) != null)
                    currpow = SpellCheckLanguage.GetLanguage(Convert.ToInt32(Session.Presentation.PPLangID)).NameLocal;
				
				SortedList restricted = SpellCheckLanguage.GetRestrictedLanguageList();

				SpellCheckLanguage spowerpoint = null;

				foreach(SpellCheckLanguage lang in restricted.Values) {
					if(lang.Enabled) {
						displayLanguages.Add(lang.NameLocal, lang);
					}
				}

				SpellCheckLanguage enlang = null;

				foreach(SpellCheckLanguage lang in displayLanguages.Values) {
					// keep us-english language....
					if(lang.ID == 1033) {
						enlang = lang;
				}
					
					if(lang.NameLocal.Equals(currdoc)) {
						_CurrentLanguageInitialized = true;
						currentLanguage = lang;
					} else if(lang.NameLocal.Equals(currpow)) {
						spowerpoint = lang;
					}
				}

				// if we didn't find the language we where looking for...
				if(_CurrentLanguageInitialized == false) {
					// if we found currpow ==> power point language is available 
					if(spowerpoint != null) {
						// the language found inside power point exists in this language list
						currentLanguage = spowerpoint;
						Session.SpellChecker.SetLanguage(Convert.ToInt32(Session.Presentation.PPLangID));
					} else if(displayLanguages.Count > 0) {
						// finaly = if all else failed, we use the us-english language...
						Session.SpellChecker.SetLanguage(1033);
						currentLanguage = enlang;
					}
				}
			}
			catch(Exception e) {
				Logger.LogError("InitLangList", e.Message);				
				displayLanguages.Clear();
				currentLanguage = null;
			}
		}

		/// <summary>
		/// Puts all strings of the stringmap into the Word document, separated by
		/// separators, and runs Word's spell check on them. Returns the checked
		/// strings, or null if there were no spelling errors.
		/// </summary>
		/// <returns></returns>
		public SpellCheckString[] RunSpellCheck(out int errorCount)
		{
            errorCount = 0;
            // First we need to initialize MS Word via the MS Word 9 Object Library.
            if(!InitSpellCheck())
                return null;

			try 
			{
				string langName;
                if (!IsDictionaryInstalled(Convert.ToInt32(Session.Presentation.LangID), out langName)) {
					// Tell the user that they don't have the correct dictionary installed.
                    RuntimeUserMessage.DisplayInformationMessage(SessionUI.MainWindow, string.Format(Resources.The_Wizard_couldn_t_find_the_s, langName));
					return null;
				}
				wordDoc.Content.Text = "";
				wordDoc.FormattingShowParagraph = true;
					
				// Add all of the strings
				StringBuilder sb = new StringBuilder();
				foreach(SpellCheckString checkString in stringMap) {
					sb.Append(checkString.Text).Append("\r\f");
				}

				// Insert all strings with separators... will replace later.
				wordDoc.Content.Text = sb.ToString();
				string txt = wordDoc.Content.Text;

				//Set counters
				if(stringMap.Count > 0) {
					wordDoc.Content.LanguageID = Session.Presentation.LanguageID;
                    ProofreadingErrors oPE = wordDoc.SpellingErrors;
					errorCount = oPE.Count;
					
                    wordDoc.CheckSpelling(ref missing, ref missing,
                        ref missing, ref missing, ref missing, 
                        ref missing, ref missing, ref missing, 
                        ref missing, ref missing, ref missing, 
                        ref missing);

					if(errorCount == 0)
                        return null; //we are done...
                    else
                        return CheckedStrings();

				}
				return null;
			}
			catch(Exception e) {
				throw e;
			}
			finally {
				if(wordApp!=null) {
					if(!wordApp.UserControl) {
						object noSave = null;
						object oFalse = false;
						wordApp.Quit(ref oFalse, ref noSave, ref noSave);
					}
                    Marshal.ReleaseComObject(wordApp);
					wordApp = null;
				}

				if(wordDoc != null) {
                    Marshal.ReleaseComObject(wordDoc);
					wordDoc = null;
				}
				stringMap = new ArrayList();
			}
		}

		/// <summary>
		/// Checks whether the language exists and has a dictionary.
		/// </summary>
		/// <param name="ID"></param>
		/// <param name="langName"></param>
		/// <returns></returns>
		private static bool IsDictionaryInstalled(int ID, out string langName) {
			langName = "";
			SpellCheckLanguage lang = SpellCheckLanguage.GetLanguage(ID);
			if(lang != null) {
				langName = lang.NameLocal;
				return lang.HasDictionary;
			}
			return false;
		}

		private static void GetObjectInfo(Type dlgType) {
			
			StringBuilder sb = new StringBuilder();
			
			// Methods
			MethodInfo[] mi = dlgType.GetMethods(BindingFlags.Instance | BindingFlags.Public);
			sb.Append("Methods:").Append(Environment.NewLine);
			for (int i=0; i<mi.Length; i++){
				MethodInfo m = (MethodInfo) mi.GetValue(i);
				sb.Append(m.Name).Append(Environment.NewLine);
			}
			MessageBox.Show(sb.ToString());
			sb = new StringBuilder();
			
			// Properties
			PropertyInfo[] pi = dlgType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
			sb.Append("Properties:").Append(Environment.NewLine);
			for (int i=0; i<pi.Length; i++){
				PropertyInfo p = (PropertyInfo) pi.GetValue(i);
				sb.Append(p.Name).Append(Environment.NewLine);
			}
			MessageBox.Show(sb.ToString());
			sb = new StringBuilder();
			
			// Members
			MemberInfo[] membInfo = dlgType.GetMembers(BindingFlags.Instance | BindingFlags.Public);
			sb.Append("Members:").Append(Environment.NewLine);
			for (int i=0; i<membInfo.Length; i++){
				MemberInfo memb = (MemberInfo) membInfo.GetValue(i);
				sb.Append(memb.Name).Append(Environment.NewLine);
			}
			MessageBox.Show(sb.ToString());
			sb = new StringBuilder();

			// Constructors
			ConstructorInfo[] cInfo = dlgType.GetConstructors(BindingFlags.Instance | BindingFlags.Public);
			sb.Append("Constructors:").Append(Environment.NewLine);
			for (int i=0; i<cInfo.Length; i++){
				ConstructorInfo cons = (ConstructorInfo) cInfo.GetValue(i);
				sb.Append(cons.Name).Append(Environment.NewLine);
			}
			MessageBox.Show(sb.ToString());
		}

		private static void CheckLanguage() {
			if(Session.Presentation.LanguageID != wordDoc.Content.LanguageID &&
				SpellCheckLanguage.LanguageIsEnabled(wordDoc.Content.LanguageID)) {
				Session.Presentation.LanguageID = wordDoc.Content.LanguageID;
			}
		}

        public void QuitSpellCheck() {
		    Quit();
		}

		public static void Quit() {
			object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
			object originalFormat = Type.Missing; 
			object routeDocument = Type.Missing;
			
			try {
				int nbrDoc = 0;
                if (wordApp != null) nbrDoc = wordApp.Documents.Count;

                if (wordDoc != null) {
                    wordDoc.Close(ref saveChanges, ref originalFormat, ref routeDocument);
                    wordDoc = null;
                }

                if (wordApp != null && nbrDoc <= 2) {
                    wordApp.Quit(ref saveChanges, ref originalFormat, ref routeDocument);
                    wordApp = null;
                }
			} catch (Exception ex) {
                Logger.LogError("QuitSpelChecker", ex);
                wordDoc = null;
                wordApp = null;
			}
		}

		/// <summary>
		/// Builds the checked strings from the text of the document
		/// </summary>
		private SpellCheckString[] CheckedStrings() {
			string separator = "\r\f";
			int end = 0, start = 0, count = 0;
			string text = wordDoc.Content.Text;
			SpellCheckString[] strings = new SpellCheckString[stringMap.Count];
			while(start < text.Length-1) {
				SpellCheckString oldStr = (SpellCheckString)stringMap[count];
				end = text.IndexOf(separator, start);
				SpellCheckString newStr = new SpellCheckString(count, text.Substring(start, end-start), oldStr.Parent);
				string nstr = newStr.Text.Replace("\r", "\n");
				newStr.Text = nstr;				
				newStr.Modified = (oldStr.Text.CompareTo(newStr.Text)!=0);
				strings[newStr.ID] = newStr;
				start = end + separator.Length;
				count++;
			}
			return strings;
		}

		public void AddToStringMap(string text, object parent) {
			if(stringMap == null) {
				stringMap = new ArrayList();
			}
			if(text == null || text.Length == 0) {
				return;
			}
			SpellCheckString str = new SpellCheckString(stringMap.Count, text, parent);
			stringMap.Add(str);
		}

		public ArrayList StringMap {
			get {
				return stringMap;
			}
		}

		#endregion

        public class SpellCheckLanguage {

            int id = -1;

            static SortedList languages;
            string name;
            string nameLocal;
            bool enabled;


            WdLanguageID languageID;
            bool hasDictionary;

            /**
             * Constructors 
             * 
             */
            public SpellCheckLanguage(int id, string name, bool hasDictionary) {
                this.id = id;
                this.languageID = (WdLanguageID)id;
                this.name = name;
                this.nameLocal = name;
                this.hasDictionary = hasDictionary;
            }

            public SpellCheckLanguage(Microsoft.Office.Interop.Word.Language lang) {
                this.id = Convert.ToInt32(lang.ID);
                this.languageID = lang.ID;
                this.name = lang.Name;
                this.nameLocal = lang.NameLocal;
                this.hasDictionary = (lang.ActiveSpellingDictionary != null);
            }

            /**
             * Public Methods
             * 
             */
            public int ID {
                get { return id; }
            }

            public override string ToString() {
                return nameLocal;
            }

            public string NameLocal {
                get { return nameLocal; }
            }

            public bool Enabled { 
                get { return enabled; }
            }

            public WdLanguageID LanguageID {
                get { return languageID; }
            }

            public bool HasDictionary {
                get { return hasDictionary; }
                set { hasDictionary = value; }
            }

            /**
             * Static methods
             * 
             */
			public static SpellCheckLanguage GetLanguage(int id) {
				if(id == 0) return null;
				if(languages == null) {
					InitLangList();
				}
				if(languages.Contains(id)) {
					return (SpellCheckLanguage)languages[id];
				} else {
					return null;
				}
	        }

		    public static WdLanguageID GetLanguageFromID(int id) {
			    if(languages == null)
			    {
				    InitLangList();
			    }
			    if(languages.Contains(id)) {
					return ((SpellCheckLanguage)languages[id]).LanguageID;
			    } else {
				    return WdLanguageID.wdLanguageNone;
			    }
		    }

		    public static SpellCheckLanguage GetLanguageFromID(WdLanguageID langID) {
			    if(languages == null) {
				    InitLangList();
			    }
			    int id = Convert.ToInt32(langID);
			    if(languages.ContainsKey(id)) {
				    return (SpellCheckLanguage) languages[id];
			    } else {
				    return null;
			    }
		    }

		    private static void EnableLanguage(int id) {
			    if(languages.ContainsKey(id)) {
				    ((SpellCheckLanguage)languages[id]).enabled = true;
			    }
		    }

		    public static bool LanguageIsEnabled(WdLanguageID langID) {
			    if(languages == null) {
				    InitLangList();
			    }
			    SpellCheckLanguage lang = GetLanguageFromID(langID);
			    if(lang == null) return false;
			    return lang.Enabled;
		    }

		    private static void InitLangList() {
			    languages = CreateLangFileAndList();
		    }

		    public static SortedList CreateLangFileAndList() {
			    string separator = "{~!@#}";
			    SortedList lngs = new SortedList();
			    SortedList dics = new SortedList();
			    SortedList ret = new SortedList();
			    string path = Path.Combine(Settings.Current.CustomDataPath, "WordLanguages.lng");
			    try {
				    if (File.Exists(path)) {
					    TextReader reader1 = new StreamReader(path);
					    try {
						    string line;
						    while((line = reader1.ReadLine()) != null) {
							    try {
								    int id = 0;
								    string name = "";
								    bool hasDic = false;
								    if(!line.StartsWith("***")) {
								        var value=line.Split(new string[]{separator}, StringSplitOptions.None);
								        id = Convert.ToInt32(value[0]);
								        name = value[1];
								        hasDic = value[2].Trim().ToLower()=="true";
									    lngs.Add(id.ToString(), name);
									    dics.Add(id.ToString(), hasDic);
									    SpellCheckLanguage scl = new SpellCheckLanguage(id, name, hasDic);
									    scl.enabled = true;
									    ret.Add(id, scl);
								    }
							    } catch (Exception e) {
								    Logger.LogError("WordLanguages.lng", "Error processing line:\n"+line+"\n"+e.Message);				
							    }
						    }
					    } finally {
						    reader1.Close();
					    }
					    return ret;
				    } else {
				        try {
						    if (SpellChecker.InitSpellCheck()) {
						        foreach (Microsoft.Office.Interop.Word.Language lang in SpellChecker.wordApp.Languages) {
						            if (lang.ActiveSpellingDictionary != null ||
						                lang.ActiveGrammarDictionary != null ||
						                lang.ActiveHyphenationDictionary != null) {
						                lngs.Add(Convert.ToInt32(lang.ID).ToString(), lang.NameLocal);
						                dics.Add(Convert.ToInt32(lang.ID).ToString(), true);
						            }
						        }
						    }
						} catch(Exception ex) {
						    Logger.LogError("Create File and List", ex);
                        } finally {
							SpellChecker.Quit();
						}
						
					    TextWriter writer = null;
					    try {
						    writer = new StreamWriter(path);
						    writer.WriteLine("*** Please do not edit this file manualy ***");
					    } catch {
						    writer = null;
                        }

					    for (int i= 0;i<lngs.Values.Count;i++) {
						    int key = Convert.ToInt32(lngs.GetKey(i).ToString());
						    SpellCheckLanguage scl = new SpellCheckLanguage(key, (string)lngs[key.ToString()], (bool)dics[key.ToString()]);
						    scl.enabled = true;
						    ret.Add(scl.id, scl);
						    if(writer != null) {
                                writer.WriteLine(new StringBuilder(scl.ID.ToString()).Append(separator).Append(scl.NameLocal).Append(separator).Append(scl.hasDictionary).ToString());
						    }
					    }
					    if(writer != null) {
						    writer.Close();
					    }
					    return ret;
				    }
		        } catch {
				    return null;
			    }
		    }

            private static string GetName(string name) {
                if (name.Equals("English (United States)"))
                    return "English (U.S.)";
                if (name.Equals("English (United Kingdom)"))
                    return "English (U.K.)";
                return name;
            }

            public static SortedList GetRestrictedLanguageList() {
			    if(languages == null)
			    {
				    InitLangList();
			    }
           
                return languages;
            }
        }
    }
}
