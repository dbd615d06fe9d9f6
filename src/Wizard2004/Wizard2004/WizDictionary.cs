/*
 * Translates words through tables held in a shared DataSet. A language ID is mapped to a short
 * name through LanguageIndex. That name selects a column of MasterSentenceList, whose row is found
 * by matching the word in the input-language column. A lookup that finds nothing, or finds an
 * empty cell, returns the input word unchanged.
 */
using System;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Data;

namespace Wizard2004
{
    public partial class WizDictionary
    {
        /// <summary>
        /// Built on first use of the type from a path under the installation folder. Create swaps
        /// in another instance, and every static lookup goes to whichever instance is current.
        /// </summary>
        private static WizDictionary currentDictionary = new WizDictionary(System.IO.Path.Combine(Settings.Current.InstallationPath, @"Wizard2004\WizDictionary.dll"));
        private DataSet file;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Open(string Filename)
        {
            file.ReadXml(Filename, XmlReadMode.InferSchema);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Create(string Filename)
        {
            currentDictionary = new WizDictionary(Filename);
        }


        /// <summary>
        /// Filters on the language column, for example "language = 3", and returns ShortName from
        /// the first matching row. It returns null when no row matches or when the value is not a
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetLanguageAbbreviation(int languageId)
        {
            DataTable masterSentences = file.Tables["LanguageIndex"];
            DataColumn idField = masterSentences.Columns["ShortName"];
            DataRow[] foundRow = masterSentences.Select(string.Format("language = {0}", languageId));

            if (foundRow.Length == 0)
            {
                return null;
            }
            return foundRow[0][idField] as String;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Translate(string word, int LanguageID)
        {
            return GetTranslatedWord("English", word, LanguageID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTranslatedWord(string inputLanguage, string word, int LanguageID)
        {
            string abbreviation = currentDictionary.GetLanguageAbbreviation(LanguageID);
            if (abbreviation == null)
            {
                return word;
            }

            return GetTranslatedWord(inputLanguage, word, abbreviation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTranslatedWord(string inputLanguage, string word, string outputLanguage)
        {
            DataTable masterSentences = currentDictionary.file.Tables["MasterSentenceList"];

            // outputLanguage is used as a column name, so an unknown name gives a null column and
            // the word comes back unchanged.
            DataColumn idField = masterSentences.Columns[outputLanguage];
            if (idField == null)
            {
                return word;
            }

            // Doubling apostrophes keeps the word inside the quoted literal of the Select filter,
            // so don't becomes 'don''t'. A null word is searched as empty text. Only the first
            // matching row is used.
            DataRow[] foundRow = masterSentences.Select(string.Format("{0} = '{1}'", inputLanguage, (word ?? string.Empty).Replace("'", "''")));
            if (foundRow.Length == 0)
            {
                return word;
            }
            string theValue = foundRow[0][idField] as string;
            if (theValue != null && theValue.Length > 0)
            {
                return theValue;
            }

            return word;
        }
    }
}
