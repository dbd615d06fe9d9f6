using System;
using System.Collections;
using System.Data;
using System.Drawing;

namespace Wizard2004
{
    public partial class WizDictionary
    {
        /// <summary>
        /// The dictionary read from the given XML file; a missing file gives an empty one (a language
        /// index with no languages, so every word stays untranslated).
        /// </summary>
        public WizDictionary(string fileName)
        {
            file = new DataSet();
            if (System.IO.File.Exists(fileName))
                Open(fileName);
            else
                file.Tables.Add("LanguageIndex").Columns.AddRange(new[] { new DataColumn("language", typeof(int)), new DataColumn("ShortName") });
        }
    }
}
