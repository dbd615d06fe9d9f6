/*
 * Returns a new list holding, in the same order, each CharPos element's own Clone() result.
 */
using System.Collections.Generic;

namespace Wizard2004
{
    public static class Ex
    {
        public static List<CharPos> Clone(this List<CharPos> list)
        {
            List<CharPos> outlist = new List<CharPos>();
            foreach(var c in list)
            {
                outlist.Add((CharPos)c.Clone());
            }
            return outlist;
        }
    }
}
