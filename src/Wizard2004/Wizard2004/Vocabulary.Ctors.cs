using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Drawing;

namespace Wizard2004
{
    public partial class Vocabulary
    {
        /// <summary>
        /// Looks phrases of the first set up (lower-cased) and gives the second set's text of the same
        /// key.
        /// </summary>
        private Vocabulary(ResourceSet lookedUp, ResourceSet replacements)
        {
            keyToString = new Dictionary<string, string>();
            stringToKey = new Dictionary<string, string>();
            if (lookedUp == null || replacements == null)
                return;
            foreach (System.Collections.DictionaryEntry e in lookedUp)
            {
                string key = e.Key as string;
                string phrase = e.Value as string;
                if (key == null || phrase == null)
                    continue;
                keyToString[phrase.ToLower()] = key;
                string replacement = replacements.GetString(key);
                if (replacement != null)
                    stringToKey[key] = replacement;
            }
        }
    }
}
